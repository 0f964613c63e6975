/*
 * Wraps stored procedures for purchase credit-note books, the notes in those books and each note's
 * detail lines, keyed by book number or by the document key Doc. Every method builds its own
 * DataAccessLayer, opens it and fills a SqlParameter array whose names, SQL types and sizes must
 * match the procedure it calls. Writes go through ExecuteCommand and reads through SelectData,
 * which returns a DataTable to the caller. The class keeps no fields, so nothing is shared between
 * calls except the database itself, and any ordering, such as inserting a note before its detail
 * lines, is up to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields or constructor logic, so a fresh instance works as well as a reused one, and
    /// one instance can serve several screens.
    /// </summary>
    class crnPurshas
    {
        /// <summary>
        /// Sends the book number, name and start number to the update procedure. StartNo goes as
        /// NVarChar(50) text here, while sort_CrnPurchase_no takes its start number as an int, so a
        /// caller holding one form must convert it for the other.
        /// </summary>
        public void update_CrnPurchase_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            param[0].Value = EntBookNo;
            param[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            param[1].Value = EntBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            dal.ExecuteCommand("update_CrnPurchase_book", param);
            dal.close();
        }

        /// <summary>
        /// The procedure takes no arguments, so null is passed in place of a parameter array. The
        /// empty table created first is replaced by whatever SelectData returns.
        /// </summary>
        public DataTable get_CrnPurchase_book()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_CrnPurchase_book", null);
            dal.close();
            return tbl;
        }

        public void create_new_CrnPurchase_book(int RecNotBookNo, string RecNotBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            param[1] = new SqlParameter("@RecNotBookName", SqlDbType.NVarChar, 50);
            param[1].Value = RecNotBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            dal.ExecuteCommand("create_new_CrnPurchase_book", param);
            dal.close();
        }

        /// <summary>
        /// Sends only the document key. Which rows go for that Doc is decided entirely by the
        /// stored procedure.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            dal.ExecuteCommand("delete_ent_for_update", param);
        }

        public void updat_CrnPurchase_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo , string error, string Sno)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[8];
            param[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[0].Value = RecNotNo;
            param[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            param[1].Value = RecNotDate;
            // NChar is fixed length, so SQL Server pads remarks shorter than 200 characters with
            // trailing spaces.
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
            dal.ExecuteCommand("updat_CrnPurchase_no", param);
        }

        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            param[0].Value = Acc;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // Read at call time, not cached, so a settings change takes effect on the next call.
            param[1].Value = Properties.Settings.Default.language;
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_prj_Acc_in_Dely_in", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// Builds the parameter before opening the connection, so the connection is held only for
        /// the query itself.
        /// </summary>
        public DataTable get_last_CrnPurchase_no(int RecNotBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_last_CrnPurchase_no", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// Takes the same single book-number parameter as get_last_CrnPurchase_no but calls a
        /// different procedure, so the two results can differ in rows and columns.
        /// </summary>
        public DataTable get_CrnPurchase_no(int RecNotBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_CrnPurchase_no", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// Looks up by document key rather than by book.
        /// </summary>
        public DataTable get_last_CrnPurchase_ID(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            // No size is given, so SqlClient infers the parameter size from the length of the
            // string value.
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            param[0].Value = Doc;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_last_CrnPurchase_ID", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// Inserts one note with ten values, including the book name and start number alongside the
        /// book number. RecNotID comes from the caller and is not generated here.
        /// </summary>
        public void add_CrnPurchase_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string Inrecyle, int RecNotID, string BookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[10];
            param[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            param[0].Value = RecNotNo;
            param[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            param[1].Value = RecNotDate;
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
            dal.ExecuteCommand("add_CrnPurchase_no", param);
        }

        /// <summary>
        /// Inserts one detail line of a note. Empty strings are translated before sending: AccID,
        /// CostID, Prj and CurrencyID become database NULL, the two currency amounts become 0, and
        /// CurrenctEq becomes 1. For example, a line with AccID "A1", CurrencyID "", DebitCurrency
        /// "", CreditCurrency "" and CurrenctEq "" sends "A1", NULL, 0, 0 and 1.
        /// </summary>
        public void add_CrnPurchase_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string AccBook)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[20];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            // Only an exactly empty string maps to NULL. A value made of spaces is not equal to
            // string.Empty and is sent unchanged.
            if (AccID != string.Empty)
                param[0].Value = AccID;
            else
                param[0].Value = DBNull.Value;


            // Debit and Credit arrive as double and are sent as the SQL money type, which keeps
            // four decimal places.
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
            if (CostID != string.Empty)
                param[10].Value = CostID;
            else
                param[10].Value = DBNull.Value;

            // Project codes get a wider field, NVarChar(100), than the other text keys, which are
            // mostly 50.
            param[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 100);
            if (Prj != string.Empty)
                param[11].Value = Prj;
            else
                param[11].Value = DBNull.Value;


            param[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            param[12].Value = OtherAccID;

            param[13] = new SqlParameter("@OP", SqlDbType.Money);
            param[13].Value = OP;

            param[14] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            param[14].Value = Sno;

            param[15] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                param[15].Value = CurrencyID;
            else
                param[15].Value = DBNull.Value;

            // Currency amounts arrive as strings and are given a Money parameter type. An empty
            // string is replaced by the number 0 rather than by NULL.
            param[16] = new SqlParameter("@DebitCurrency", SqlDbType.Money);

            if (DebitCurrency != string.Empty)
                param[16].Value = DebitCurrency;
            else
                param[16].Value = 0;

            param[17] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                param[17].Value = CreditCurrency;
            else
                param[17].Value = 0;

            param[18] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            // The empty-string default here is 1, not the 0 used for the two currency amounts just
            // above.
            if (CurrenctEq != string.Empty)
                param[18].Value = CurrenctEq;
            else
                param[18].Value = 1;

            param[19] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            param[19].Value = AccBook;
            dal.ExecuteCommand("add_CrnPurchase_deteles", param);
            dal.close();
        }

        /// <summary>
        /// Sets the post value for the detail lines of one Doc. post_CrnPurchase_no takes the same
        /// Doc and post pair for its own procedure.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
            dal.ExecuteCommand("post_ent_deteles", param);
            dal.close();
        }

        /// <summary>
        /// Same two arguments as post_ent_deteles. The procedure name, not the parameters, decides
        /// which rows the post value is written to.
        /// </summary>
        public void post_CrnPurchase_no(string Doc, string post)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
            dal.ExecuteCommand("post_CrnPurchase_no", param);
            dal.close();
        }

        /// <summary>
        /// Both the book and the start number go as integers here, whereas chck_CrnPurchase_sort
        /// and the post and unpost readers send the book as NVarChar(50) text.
        /// </summary>
        public void sort_CrnPurchase_no(int book, int startBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@book", SqlDbType.Int);
            param[0].Value = book;
            param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            param[1].Value = startBookNo;
            dal.ExecuteCommand("sort_CrnPurchase_no", param);
            dal.close();
        }

        /// <summary>
        /// Passes only the document key. The procedure decides how the detail lines for that Doc
        /// are marked or moved.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            dal.ExecuteCommand("sent_ent_detles_to_recycle", param);
        }

        /// <summary>
        /// Mirrors sent_ent_detles_to_recycle with the same Doc parameter, but calls the procedure
        /// for the note rather than its detail lines.
        /// </summary>
        public void sent_CrnPurchase_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            dal.ExecuteCommand("sent_CrnPurchase_to_recycle", param);
        }

        public DataTable get_last_CrnPurchase_deteles(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_last_CrnPurchase_deteles", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// The book is sent as text, so a caller holding an int book number must convert it, for
        /// example to "3" for book 3.
        /// </summary>
        public DataTable chck_CrnPurchase_sort(string book)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("chck_CrnPurchase_sort", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// The book and the two range bounds no1 and no2 are all sent as NVarChar(50) text rather
        /// than int. How the bounds are compared is left to the procedure.
        /// </summary>
        public DataTable get_CrnPurchase_post(string book, string no1, string no2)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_CrnPurchase_post", param);
            dal.close();
            return tbl;
        }

        /// <summary>
        /// Takes the same three text parameters as get_CrnPurchase_post and differs only in the
        /// procedure called, so both can be driven by the same book and range inputs.
        /// </summary>
        public DataTable get_CrnPurchase_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            dal.open();
            DataTable tbl = new DataTable();
            tbl = dal.SelectData("get_CrnPurchase_Unpost", param);
            dal.close();
            return tbl;
        }
    }
}
