/*
 * Wraps the database stored procedures for credit note books, credit note headers and their detail
 * lines, and hands each request to DataAccessLayer. Each method makes its own DataAccessLayer,
 * opens it, builds a SqlParameter array whose names must match the procedure's parameters, and
 * closes it before returning. Reads go through SelectData and return its DataTable; writes go
 * through ExecuteCommand and return nothing. The class holds no state between calls, and the Doc
 * string is the key shared by header and detail calls. Some optional inputs are turned from empty
 * strings into DBNull so the database stores NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.Properties;
namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so an instance can be created per use or shared without any setup or call
    /// order.
    /// </summary>
    class CreditNote
    {
        /// <summary>
        /// Passes null instead of a parameter array because this procedure takes no arguments; the
        /// table SelectData returns is handed back as is.
        /// </summary>
        public DataTable get_Credit_not_book()
        {
            DataAccessLayer con = new DataAccessLayer();
            
            con.open();
            // The empty table created here is discarded as soon as SelectData assigns its own
            // result.
            DataTable dt = new DataTable();
            dt =con.SelectData("get_Credit_not_book", null);
            con.close();
            return dt;
        }

        /// <summary>
        /// StartNo is sent as NVarChar(50) rather than a number, so any text up to 50 characters
        /// reaches the procedure unchanged.
        /// </summary>
        public void create_new_Credit_note_book(int RecNotBookNo, string RecNotBookName, string StartNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] prm = new SqlParameter[3];
            prm[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            prm[0].Value = RecNotBookNo;
            prm[1] = new SqlParameter("@RecNotBookName", SqlDbType.NVarChar, 50);
            prm[1].Value = RecNotBookName;
            prm[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prm[2].Value = StartNo;
            con.ExecuteCommand("create_new_Credit_note_book", prm);
            con.close();
        }

        public void update_Credit_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] prm = new SqlParameter[3];
            prm[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            prm[0].Value = EntBookNo;
            prm[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            prm[1].Value = EntBookName;
            prm[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prm[2].Value = StartNo;
            con.ExecuteCommand("update_Credit_book", prm);
            con.close();
        }

        /// <summary>
        /// Updates a header with nine values; unlike add_Credit_not_no it carries error, Sno and
        /// TaxAmount instead of Inrecyle, RecNotID, BookName and StartNo.
        /// </summary>
        public void updat_Credit_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string error, string Sno, string TaxAmount)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] prm = new SqlParameter[9];
            prm[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            prm[0].Value = RecNotNo;
            prm[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            prm[1].Value = RecNotDate;
            // NChar is fixed-length, so remarks shorter than 200 characters are padded with spaces
            // when stored as nchar.
            prm[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            prm[2].Value = Remarks;
            prm[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            prm[3].Value = RecNotpost;
            prm[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prm[4].Value = Doc;
            prm[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            prm[5].Value = RecNotBookNo;
            prm[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            prm[6].Value = error;
            prm[7] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            prm[7].Value = Sno;
            // TaxAmount arrives as text but is typed Money: an empty string becomes DBNull, giving
            // a NULL tax amount, while text such as "15.50" is converted to 15.50. Text that
            // cannot be read as a number makes that conversion fail when the command runs.
            prm[8] = new SqlParameter("@TaxAmount", SqlDbType.Money);
            if (TaxAmount != string.Empty)
                prm[8].Value = TaxAmount;
            else
                prm[8].Value = DBNull.Value;

            con.ExecuteCommand("updat_Credit_not_no", prm);
            con.close();
        }

        /// <summary>
        /// Sends only the document key, so whatever the procedure removes is chosen by Doc alone.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            con.ExecuteCommand("delete_ent_for_update", param);
            con.close();

        }

        /// <summary>
        /// Writes one detail line per call with 19 parameters; Debit and Credit are doubles sent as
        /// Money, so each line states its amounts on both sides, for example Debit 0 and Credit
        /// 250.
        /// </summary>
        public void add_Credit_not_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string TaxType, string LoacalizationInEnt, string TaxNo, string AccBook)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] prm = new SqlParameter[19];
            // No size is given here, unlike most text parameters, so SqlClient infers the size
            // from the value's length.
            prm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            // An empty account id is stored as NULL rather than an empty string; CostID and Prj
            // below follow the same rule.
            if (AccID != string.Empty)
                prm[0].Value = AccID;
            else
                prm[0].Value = DBNull.Value;
            prm[1] = new SqlParameter("@Debit", SqlDbType.Money);
            prm[1].Value = Debit;
            prm[2] = new SqlParameter("@Credit", SqlDbType.Money);
            prm[2].Value = Credit;
            prm[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            prm[3].Value = Deteles;
            prm[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prm[4].Value = Doc;
            prm[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            prm[5].Value = AccDate;
            prm[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            prm[6].Value = post;
            prm[7] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            prm[7].Value = RecNotNo;
            prm[8] = new SqlParameter("@RecNotID", SqlDbType.Int);
            prm[8].Value = RecNotID;
            prm[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            prm[9].Value = InRecycle;
            prm[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                prm[10].Value = CostID;
            else
                prm[10].Value = DBNull.Value;
            prm[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 100);
            if (Prj != string.Empty)
                prm[11].Value = Prj;
            else
                prm[11].Value = DBNull.Value;
            prm[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            prm[12].Value = OtherAccID;
            // OP is text typed Money with no empty-string check, unlike TaxAmount, so callers must
            // pass numeric text here.
            prm[13] = new SqlParameter("@OP", SqlDbType.Money);
            prm[13].Value = OP;
            prm[14] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            prm[14].Value = Sno;
            prm[15] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            prm[15].Value = TaxType;
	         prm[16] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            prm[16].Value = LoacalizationInEnt;
            prm[17] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            prm[17].Value = TaxNo;
            prm[18] = new SqlParameter("@AccBook",SqlDbType.NVarChar, 50);
            prm[18].Value = AccBook;
            con.ExecuteCommand("add_Credit_not_deteles", prm);
            con.close();
        }

        /// <summary>
        /// Takes the same Doc and post pair as post_Credit_not_no but sends it to the detail-side
        /// procedure.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;

            con.ExecuteCommand("post_ent_deteles", param);
            con.close();
        }

        /// <summary>
        /// Header-side counterpart of post_ent_deteles; both write the same post value keyed by
        /// Doc.
        /// </summary>
        public void post_Credit_not_no(string Doc, string post)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;

            con.ExecuteCommand("post_Credit_not_no", param);
            con.close();
        }

        /// <summary>
        /// The parameter is built before the connection opens; the order does not matter because
        /// SqlParameter objects are independent of the connection.
        /// </summary>
        public DataTable get_CreditNot_no(int RecNotBookNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;
             con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_CreditNot_no", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Doc has no declared size here, unlike the NVarChar(50) Doc used elsewhere, so its size
        /// follows the passed value.
        /// </summary>
        public DataTable get_last_Credit_no_ID(string Doc)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            param[0].Value = Doc;
            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_last_Credit_no_ID", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Inserts a header; BookName and StartNo travel with each header, and RecNotID is supplied
        /// by the caller rather than produced here.
        /// </summary>
        public void add_Credit_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string Inrecyle, int RecNotID, string BookName, string StartNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] prm = new SqlParameter[10];
            prm[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            prm[0].Value = RecNotNo;
            prm[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            prm[1].Value = RecNotDate;
            prm[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            prm[2].Value = Remarks;
            prm[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            prm[3].Value = RecNotpost;
            prm[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prm[4].Value = Doc;
            prm[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            prm[5].Value = RecNotBookNo;
            prm[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            prm[6].Value = Inrecyle;
            prm[7] = new SqlParameter("@RecNotID", SqlDbType.Int);
            prm[7].Value = RecNotID;
            prm[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            prm[8].Value = BookName;
            prm[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prm[9].Value = StartNo;
            con.ExecuteCommand("add_Credit_not_no", prm);
            con.close();
        }

        /// <summary>
        /// Looks up by the integer book number, the same key that get_CreditNot_no uses.
        /// </summary>
        public DataTable get_last_Credit_not_no(int RecNotBookNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            param[0].Value = RecNotBookNo;

            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_last_Credit_not_no", param);

            con.close();
            return dt;
        }

        /// <summary>
        /// Passes the book as NVarChar(50) text, while sort_Credit_not_no takes the book as an int.
        /// </summary>
        public DataTable chck_credit_sort(string book)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("chck_credit_sort", param);

            con.close();
            return dt;
        }

        public DataTable get_last_credit_not_deteles(string Doc)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_last_credit_not_deteles", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Besides the account it sends the language from application settings, so the same account
        /// can return different rows after that setting changes.
        /// </summary>
        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            param[0].Value = Acc;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // Read at call time, so a language change made while the program runs applies to the
            // next call.
            param[1].Value = Settings.Default.language;
            DataTable dt = new DataTable();
            dt = con.SelectData("get_prj_Acc_in_Dely_in", param);

            con.close();
            return dt;
        }
        /// <summary>
        /// Both values are ints; startBookNo is passed to the procedure as given, with no range
        /// check here.
        /// </summary>
        public void sort_Credit_not_no(int book,int startBookNo)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@book", SqlDbType.Int);
            param[0].Value = book;
            param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            param[1].Value = startBookNo;
            con.ExecuteCommand("sort_Credit_not_no", param);
            con.close();
        }

        /// <summary>
        /// Detail-side counterpart of sent_Credit_not_no_to_recycle, keyed by the same Doc.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.ExecuteCommand("sent_ent_detles_to_recycle", param);
            con.close();
        }

        /// <summary>
        /// Sends only Doc, so the header rows affected are those the procedure matches on that key.
        /// </summary>
        public void sent_Credit_not_no_to_recycle(string Doc)
        {
            DataAccessLayer con = new DataAccessLayer();
            con.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.ExecuteCommand("sent_Credit_not_no_to_recycle", param);
            con.close();
        }
        /// <summary>
        /// The range bounds no1 and no2 are text, not numbers, so how they are compared and whether
        /// the ends are included is decided inside the procedure.
        /// </summary>
        public DataTable get_Credit_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_Credit_to_Unpost", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Same parameter shape as get_Credit_to_Unpost; only the procedure name differs.
        /// </summary>
        public DataTable get_credit_to_post(string book, string no1, string no2)
        {
            DataAccessLayer con = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            con.open();
            DataTable dt = new DataTable();
            dt = con.SelectData("get_credit_to_post", param);
            con.close();
            return dt;
        }
    }
}
