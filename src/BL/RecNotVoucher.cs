/*
 * Every public method here wraps a single SQL Server stored procedure of the same or nearly the
 * same name. It builds typed SqlParameter objects from its arguments, opens a new DataAccessLayer,
 * and runs the procedure. Reads return the DataTable from SelectData, and writes call
 * ExecuteCommand and return nothing. No state is kept between calls and each call uses its own
 * connection, so the order of calls is left to the caller and to the procedures. Most records are
 * tied together by the Doc string, and books by an integer book number.
 */
using System;
using ALTENIX.DAL;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. Each method's parameter names,
    /// types and sizes must match the declaration of the stored procedure it calls, or the call
    /// fails when it runs.
    /// </summary>
    class RecNotVoucher
    {
        /// <summary>
        /// Returns the rows that get_rec_not_attach yields for the given Doc key, as the DataTable
        /// built by SelectData.
        /// </summary>
        public DataTable get_rec_not_attach(string Doc)
        {
            // Each method follows the same order: create the access object, open it, run exactly
            // one procedure, then close it. Two calls never share a connection or a transaction.
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            // No size is given here, so ADO.NET infers it from the length of the value, and a long
            // Doc is not cut to 50 as it is in most other methods.
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            param[0].Value = Doc;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_rec_not_attach", param);
            openConn.close();
            return dtbl;
        }
        /// <summary>
        /// Sends the account key together with the current UI language, so the same account can
        /// yield differently labelled rows after the language setting changes.
        /// </summary>
        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            param[0].Value = Acc;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // Read from application settings at call time. Changing the setting affects the next
            // call, not tables that were already returned.
            param[1].Value = Properties.Settings.Default.language;
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_prj_Acc_in_Dely_in", param);
            openConn.close();

            return dtbl;
        }

        /// <summary>
        /// Both bounds and the book are passed as strings of at most 50 characters. How the range
        /// from no1 to no2 is compared and filtered is decided inside get_rec_to_post.
        /// </summary>
        public DataTable get_rec_to_post(string book, string no1, string no2)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_rec_to_post", param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// Takes the same three arguments in the same shape as get_rec_to_post, but calls
        /// get_rec_to_Unpost. A caller picks the procedure by which way it is changing the posted
        /// state.
        /// </summary>
        public DataTable get_rec_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_rec_to_Unpost", param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// The book is sent as NVarChar here, while sort_rec_not_no takes the book as an Int.
        /// Callers holding one form must convert it to the other.
        /// </summary>
        public DataTable chck_rec_sort(string book)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("chck_rec_sort", param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// Stores a binary attachment against the Doc key in one call. Nothing is returned, so the
        /// caller gets no confirmation beyond the absence of an exception.
        /// </summary>
        public void add_attach_to_recNot(string Doc, byte[] Attach)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            // Image type with no size set, so the whole byte array is sent in one parameter and
            // its length is taken from the array.
            param[1] = new SqlParameter("@Attach", SqlDbType.Image);
            param[1].Value = Attach;
            openConn.ExecuteCommand("add_attach_to_recNot", param);
            openConn.close();
        }

        /// <summary>
        /// Looks up by integer book number and returns whatever rows get_RecNot_no yields.
        /// </summary>
        public DataTable get_RecNot_no(int RecNotBookNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_RecNot_no", param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// StartNo is sent as text of up to 50 characters, not as a number, even though the book
        /// number itself is an Int.
        /// </summary>
        public void create_new_rec_note_book(int RecNotBookNo, string RecNotBookName, string StartNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            param[1] = new SqlParameter("@RecNotBookName", SqlDbType.NVarChar, 50);
            param[1].Value = RecNotBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            openConn.ExecuteCommand("create_new_rec_note_book", param);
            openConn.close();
        }

        /// <summary>
        /// The only method that sends no parameters. It passes null in place of the array and
        /// relies on SelectData accepting that.
        /// </summary>
        public DataTable get_rec_not_book()
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();

            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_rec_not_book", null);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// Writes a header row from ten values, all passed through unchanged. Unlike
        /// add_rec_not_deteles, it never turns empty strings into NULL.
        /// </summary>
        public void add_rec_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string Inrecyle, int RecNotID, string BookName, string StartNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[10];
            param[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[0].Value = RecNotNo;
            param[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            param[1].Value = RecNotDate;
            // NChar with size 200, so remarks longer than 200 characters are cut to the first 200.
            // A 250-character remark arrives as its first 200 characters.
            param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            param[2].Value = Remarks;
            param[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            param[3].Value = RecNotpost;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[5].Value = RecNotBookNo;
            param[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            param[6].Value = Inrecyle;
            param[7] = new SqlParameter("@RecNotID", SqlDbType.Int);
            param[7].Value = RecNotID;
            param[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            param[8].Value = BookName;
            param[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[9].Value = StartNo;
            openConn.ExecuteCommand("add_rec_not_no", param);
            openConn.close();
        }
        /// <summary>
        /// Sends the Doc key and a post value as two 50-character strings. post_ent_deteles takes
        /// the same pair but runs a different procedure.
        /// </summary>
        public void post_rec_not_no(string Doc, string post)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
            openConn.ExecuteCommand("post_rec_not_no", param);
            openConn.close();
        }
        /// <summary>
        /// Same argument shape as post_rec_not_no. To change the posted state of both the header
        /// and the detail lines, a caller has to make both calls.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
            openConn.ExecuteCommand("post_ent_deteles", param);
            openConn.close();
        }

        /// <summary>
        /// Adds one detail line. Some optional text arguments are normalised before sending: AccID,
        /// CostID, Prj and CurrencyID become SQL NULL when empty, DebitCurrency and CreditCurrency
        /// become 0, and CurrenctEq becomes 1. For example, CurrencyID "", DebitCurrency "",
        /// CreditCurrency "250" and CurrenctEq "" arrive as NULL, 0, 250 and 1. Only string.Empty
        /// is mapped this way; a null string is not equal to string.Empty and is assigned as it
        /// stands.
        /// </summary>
        public void add_rec_not_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string AccBook)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[20];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            // The test is against string.Empty only, so a string of spaces is sent as it is and
            // not as NULL.
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@Debit", SqlDbType.Money);
            param[1].Value = Debit;
            param[2] = new SqlParameter("@Credit", SqlDbType.Money);
            param[2].Value = Credit;
            param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            param[3].Value = Deteles;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            param[5].Value = AccDate;
            param[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            param[6].Value = post;
            param[7] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[7].Value = RecNotNo;
            param[8] = new SqlParameter("@RecNotID", SqlDbType.Int);
            param[8].Value = RecNotID;
            param[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            param[9].Value = InRecycle;
            param[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty) param[10].Value = CostID; else param[10].Value = DBNull.Value;
            param[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 100);
            if (Prj != string.Empty) param[11].Value = Prj; else param[11].Value = DBNull.Value;
            param[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            param[12].Value = OtherAccID;
            param[13] = new SqlParameter("@OP", SqlDbType.Money);
            // OP is a string bound to a Money parameter, so it is converted to a number when the
            // command runs and must hold a numeric value.
            param[13].Value = OP;
            param[14] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            param[14].Value = Sno;
            param[15] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty) param[15].Value = CurrencyID; else param[15].Value = DBNull.Value;
            param[16] = new SqlParameter("@DebitCurrency", SqlDbType.Money);
            // These two currency amounts are strings converted to Money when the command runs.
            // Falling back to 0 lets an empty field stand for no amount instead of failing that
            // conversion.
            if (DebitCurrency != string.Empty) param[16].Value = DebitCurrency; else param[16].Value = 0;
            param[17] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty) param[17].Value = CreditCurrency; else param[17].Value = 0;
            param[18] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            // An empty rate becomes 1, so an amount with no currency rate given is treated as if
            // it were already in the base currency.
            if (CurrenctEq != string.Empty) param[18].Value = CurrenctEq; else param[18].Value = 1;
            param[19] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            param[19].Value = AccBook;
            openConn.ExecuteCommand("add_rec_not_deteles", param);
            openConn.close();
        }

        /// <summary>
        /// Updates a detail line with nine values only. Currency, cost centre, project and the
        /// other fields set by add_rec_not_deteles are not sent, and no empty-to-NULL mapping is
        /// done here.
        /// </summary>
        public void update_rec_not_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[9];
            // No size and no empty check here, so an empty AccID is sent as an empty string rather
            // than NULL as on the add path.
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            param[0].Value = AccID;
            param[1] = new SqlParameter("@Debit", SqlDbType.Money);
            param[1].Value = Debit;
            param[2] = new SqlParameter("@Credit", SqlDbType.Money);
            param[2].Value = Credit;
            // A size is set on this parameter, so details longer than 200 characters are cut to
            // 200, as on the add path.
            param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            param[3].Value = Deteles;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            param[5].Value = AccDate;
            param[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            param[6].Value = post;
            param[7] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[7].Value = RecNotNo;
            param[8] = new SqlParameter("@RecNotID", SqlDbType.Int);
            param[8].Value = RecNotID;
            openConn.ExecuteCommand("update_rec_not_deteles", param);
            openConn.close();
        }
        /// <summary>
        /// Doc is sent with no size, so its length comes from the value. The returned table holds
        /// whatever get_last_rec_no_ID selects for that key.
        /// </summary>
        public DataTable get_last_rec_no_ID(string Doc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            param[0].Value=Doc;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_last_rec_no_ID",param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// Takes the integer book number and returns the rows of get_last_rec_not_no for that book.
        /// </summary>
        public DataTable get_last_rec_not_no(int RecNotBookNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_last_rec_not_no", param);
            openConn.close();
            return dtbl;
        }

        public DataTable get_last_rec_not_deteles(string Doc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[1].Value = Properties.Settings.Default.language;
            openConn.open();
            DataTable dtbl = new DataTable();
            dtbl = openConn.SelectData("get_last_rec_not_deteles", param);
            openConn.close();
            return dtbl;
        }

        /// <summary>
        /// Updates a header with eight values. It carries error and Sno but not the Inrecyle,
        /// RecNotID, BookName and StartNo values sent when the header is added.
        /// </summary>
        public void updat_rec_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string error,string Sno)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[8];
            param[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[0].Value = RecNotNo;
            param[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            param[1].Value = RecNotDate;
            // The same 200-character NChar limit as on the add path applies to remarks here.
            param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            param[2].Value = Remarks;
            param[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            param[3].Value = RecNotpost;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[5].Value = RecNotBookNo;
            param[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            param[6].Value = error;
            param[7] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            param[7].Value = Sno;
            openConn.ExecuteCommand("updat_rec_not_no", param);
            openConn.close();
        }
        /// <summary>
        /// Runs delete_ent_for_update with only the Doc key, so whatever that procedure removes is
        /// selected by Doc alone.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            openConn.ExecuteCommand("delete_ent_for_update", param);
            openConn.close();
        }

        /// <summary>
        /// Passes only header-level values (Doc, date, post state, numbers and recycle flag) and no
        /// line amounts. Any detail data must come from rows the procedure reads itself by these
        /// keys.
        /// </summary>
        public void add_rec_not_deteles_to_acc_entracee(string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID,string InRecycle)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[6];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            param[1].Value = AccDate;
            param[2] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            param[2].Value = post;
            param[3] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[3].Value = RecNotNo;
            param[4] = new SqlParameter("@RecNotID", SqlDbType.Int);
            param[4].Value = RecNotID;
            param[5] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            param[5].Value = InRecycle;
            // The procedure called is add_rec_not_deteles_to_acc_entrace, spelled with one fewer e
            // than this method's name, so it must be looked up in the database under that
            // spelling.
            openConn.ExecuteCommand("add_rec_not_deteles_to_acc_entrace", param);
            openConn.close();
        }

        /// <summary>
        /// Acts on detail rows by Doc key alone. sent_rec_not_no_to_recycle does the same for the
        /// header, so the two are separate calls.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            openConn.ExecuteCommand("sent_ent_detles_to_recycle", param);
            openConn.close();
        }
        /// <summary>
        /// Takes the same single Doc parameter as the detail-level call above but runs a different
        /// procedure.
        /// </summary>
        public void sent_rec_not_no_to_recycle(string Doc)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            openConn.ExecuteCommand("sent_rec_not_no_to_recycle", param);
            openConn.close();
        }

        /// <summary>
        /// Both values are sent as Int. A book held as a string for chck_rec_sort must be converted
        /// before this call.
        /// </summary>
        public void sort_rec_not_no(int book, int startBookNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@book", SqlDbType.Int);
            param[0].Value = book;
            param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            param[1].Value = startBookNo;
            openConn.ExecuteCommand("sort_rec_not_no", param);
            openConn.close();
        }
        /// <summary>
        /// Updates a book's name and start number by book number. StartNo is text of up to 50
        /// characters, as in create_new_rec_note_book.
        /// </summary>
        public void update_rec_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer openConn = new DataAccessLayer();
            openConn.open();
            SqlParameter[] param = new SqlParameter[3];
            // These parameters are named EntBookNo and EntBookName rather than the RecNotBookNo
            // and RecNotBookName used by create_new_rec_note_book. They must match what
            // update_rec_book declares, not the names used elsewhere in this class.
            param[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            param[0].Value = EntBookNo;
            param[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            param[1].Value = EntBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            openConn.ExecuteCommand("update_rec_book", param);
            openConn.close();
        }
    }
}
