/*
 * Wraps the cash-voucher database calls behind plain C# methods. Each public method creates its
 * own DataAccessLayer, opens it, fills a SqlParameter array from its arguments and passes a
 * routine name with that array to DAL. Reads go through SelectData and return its DataTable;
 * writes go through ExecuteCommand and return nothing. The DAL is then closed. Voucher-level
 * writes (add_cach_no, update_cash_no) and line-level writes (add_cash_deteles) are separate calls
 * that the caller must sequence. Several methods turn blank optional strings into DBNull or 0
 * before sending.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// The class has no fields, so instances carry no state. A fresh instance behaves exactly like
    /// a reused one.
    /// </summary>
    class cach
    {
        /// <summary>
        /// Passes null instead of a parameter array, so the routine runs with no arguments.
        /// </summary>
        public DataTable get_last_cach_ID()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_cach_ID", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Sends the account code together with the language read from the application settings.
        /// The same account can therefore return differently localized rows when that setting
        /// changes.
        /// </summary>
        public DataTable get_prj_Acc_in_Dely_in(String Acc)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = Acc;
            sqlpr[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = Properties.Settings.Default.language;
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_prj_Acc_in_Dely_in", sqlpr);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// CashBook arrives as a string but is bound to an Int parameter, and ADO.NET converts it
        /// when the command runs. A value such as "3" works, while "A3" fails at execution rather
        /// than in this method.
        /// </summary>
        public DataTable get_cach_no(String CashBook)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@CashBook", SqlDbType.Int);
            sqlpr[0].Value = CashBook;
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_cach_no", sqlpr);
            DAL.close();
            return dt;
        }
        public DataTable get_last_cash_number()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_cash_number", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Inserts a voucher record from eight values. This method does not generate CachID or
        /// CashNo, so the caller must supply both. CashBook is a string bound as Int, so it must
        /// hold an integer.
        /// </summary>
        public void add_cach_no(int CachID, String Doc, DateTime CachDate, String Remarks, String post, String Inrecycle, int CashNo, String CashBook)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[8];
            sqlpr[0] = new SqlParameter("@CachID", SqlDbType.Int);
            sqlpr[0].Value = CachID;
            sqlpr[1] = new SqlParameter("@CachDate", SqlDbType.Date);
            sqlpr[1].Value = CachDate;
            // Remarks uses the fixed-length NChar type with size 200, unlike the NVarChar(50) text
            // fields around it.
            sqlpr[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            sqlpr[2].Value = Remarks;
            sqlpr[3] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlpr[3].Value = post;
            sqlpr[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[4].Value = Doc;
            sqlpr[5] = new SqlParameter("@Inrecycle", SqlDbType.NVarChar, 50);
            sqlpr[5].Value = Inrecycle;

            sqlpr[6] = new SqlParameter("@CashNo", SqlDbType.Int);
            sqlpr[6].Value = CashNo;
            sqlpr[7] = new SqlParameter("@CashBook", SqlDbType.Int);
            sqlpr[7].Value = CashBook;

            DAL.ExecuteCommand("add_cach_no", sqlpr);
            DAL.close();
        }


        /// <summary>
        /// Updates the record identified by cachID using six values. Unlike add_cach_no it sends no
        /// post, Inrecycle or CashNo value, so this call cannot change them.
        /// </summary>
        public void update_cash_no(String Doc, DateTime CachDate, String Remarks, int cachID, String AccID, String CashBook)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[6];

            sqlpr[0] = new SqlParameter("@CachDate", SqlDbType.Date);
            sqlpr[0].Value = CachDate;
            sqlpr[1] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            sqlpr[1].Value = Remarks;

            sqlpr[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[2].Value = Doc;
            // The int cachID is bound as NVarChar(50), so the routine receives its text form. For
            // example, 42 is sent as "42".
            sqlpr[3] = new SqlParameter("@cashID", SqlDbType.NVarChar, 50);
            sqlpr[3].Value = cachID;
            sqlpr[4] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // An empty AccID is sent as SQL NULL rather than an empty string. Any other text,
            // including spaces, is sent unchanged.
            if (AccID != String.Empty)
                sqlpr[4].Value = AccID;
            else
                sqlpr[4].Value = DBNull.Value;

            sqlpr[5] = new SqlParameter("@CashBook", SqlDbType.Int);
            sqlpr[5].Value = CashBook;

            DAL.ExecuteCommand("update_cash_no", sqlpr);
            DAL.close();
        }

        /// <summary>
        /// The string CachID is bound as Int, so it must be numeric text. For example, "17" is sent
        /// as 17, while a non-number fails when the command runs.
        /// </summary>
        public void delete_cash_ID(String CachID)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@CachID", SqlDbType.Int);
            sqlpr[0].Value = CachID;
            DAL.ExecuteCommand("delete_cash_ID", sqlpr);
            DAL.close();
        }
        /// <summary>
        /// CurrnentNum is a string bound as Int, so the same numeric-text rule applies: "105"
        /// becomes 105.
        /// </summary>
        public void Update_cash_current_num(String CurrnentNum)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@CurrnentNum", SqlDbType.Int);
            sqlpr[0].Value = CurrnentNum;
            DAL.ExecuteCommand("Update_cash_current_num", sqlpr);
            DAL.close();
        }
        /// <summary>
        /// Writes one detail line with 25 bound values; the chachID and cash_no arguments link it
        /// to a voucher written separately. Blank optional fields are normalised before sending.
        /// CostID, Project, CurrencyID and CurrenctEq become NULL, while DebitCurrency and
        /// CreditCurrency become 0, so a line without foreign-currency amounts still carries
        /// numeric zeros there.
        /// </summary>
        public void add_cash_deteles(
            String AccID,
            Double Debit,
            Double Credit,
            String Deteles,
            String Doc,
            DateTime AccDate,
            String post,
            int chachID,
            String inrecycle,
            int cash_no,
            String cash,
            int CashOrder,
            String OtherAccID,
            String CostID,
            String Project,
            String OP,
            String TaxType,
            String PrdTyp,
            String LoacalizationInEnt,
            String TaxNo,
            String AccBook,
            String CurrencyID,
            String CurrenctEq,
            String DebitCurrency,
            String CreditCurrency)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[25];
            sqlpr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = AccID;
            // Debit and Credit are doubles bound to the Money type, which stores four decimal
            // places.
            sqlpr[1] = new SqlParameter("@Debit", SqlDbType.Money);
            sqlpr[1].Value = Debit;
            sqlpr[2] = new SqlParameter("@Credit", SqlDbType.Money);
            sqlpr[2].Value = Credit;
            sqlpr[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            sqlpr[3].Value = Deteles;
            sqlpr[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[4].Value = Doc;
            sqlpr[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            sqlpr[5].Value = AccDate;
            sqlpr[6] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlpr[6].Value = post;
            sqlpr[7] = new SqlParameter("@chachID ", SqlDbType.Int);
            sqlpr[7].Value = chachID;
            sqlpr[8] = new SqlParameter("@inrecycle", SqlDbType.NVarChar, 50);
            sqlpr[8].Value = inrecycle;
            sqlpr[9] = new SqlParameter("@cash_no ", SqlDbType.Int);
            sqlpr[9].Value = cash_no;
            sqlpr[10] = new SqlParameter("@cash", SqlDbType.NVarChar, 50);
            sqlpr[10].Value = cash;

            sqlpr[11] = new SqlParameter("@CashOrder ", SqlDbType.Int);
            sqlpr[11].Value = CashOrder;
            sqlpr[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            sqlpr[12].Value = OtherAccID;
            sqlpr[13] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // A blank cost centre is stored as NULL, so the line is saved without one instead of
            // with an empty code.
            if (CostID != string.Empty)
            sqlpr[13].Value = CostID;
          else
            sqlpr[13].Value = DBNull.Value;
            
            sqlpr[14] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            // Project follows the same blank-to-NULL rule as CostID.
            if(Project!=string.Empty)
            sqlpr[14].Value = Project;
            else
                sqlpr[14].Value = DBNull.Value;

            sqlpr[15] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            sqlpr[15].Value = OP;
            sqlpr[16] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            sqlpr[16].Value = TaxType;
            sqlpr[17] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50);
            sqlpr[17].Value = PrdTyp;
            sqlpr[18] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            sqlpr[18].Value = LoacalizationInEnt;
            sqlpr[19] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            sqlpr[19].Value = TaxNo;
            sqlpr[20] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            sqlpr[20].Value = AccBook;
            sqlpr[21] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            // A blank CurrencyID becomes NULL, marking the line as having no foreign currency
            // code.
            if (CurrencyID != string.Empty)
            sqlpr[21].Value = CurrencyID;
            else
                sqlpr[21].Value = DBNull.Value;
            // A blank DebitCurrency becomes 0. A non-blank value is a string bound to Money, so it
            // must parse as a number: "250.75" is sent as 250.75, while "abc" fails when the
            // command runs.
            sqlpr[22] = new SqlParameter("@DebitCurrency", SqlDbType.Money);
            if (DebitCurrency != string.Empty)
                sqlpr[22].Value = DebitCurrency;
                else
                sqlpr[22].Value = 0;
            // CreditCurrency uses the same rule: blank becomes 0 and any other value must be
            // numeric text.
            sqlpr[23] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                sqlpr[23].Value = CreditCurrency;
                else
                sqlpr[23].Value = 0;
            // A blank CurrenctEq becomes NULL, not 0, unlike the two amounts above. It also sits
            // last in the array even though it comes before them in the method signature.
            sqlpr[24] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                sqlpr[24].Value = CurrenctEq;
            else
                sqlpr[24].Value = DBNull.Value;
            DAL.ExecuteCommand("add_cash_deteles", sqlpr);
            DAL.close();
        }
        /// <summary>
        /// Bound as SqlDbType.Date, so only the calendar date of the argument is kept and any time
        /// of day is dropped.
        /// </summary>
        public void add_cash_date(DateTime date)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@Date", SqlDbType.Date);
            sqlpr[0].Value = date;
            DAL.ExecuteCommand("add_cash_date", sqlpr);
            DAL.close();
        }
        /// <summary>
        /// Sends a single integer with no other key, so the routine's target is not narrowed by the
        /// caller.
        /// </summary>
        public void add_cash_number(int cashNo)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@cashNo", SqlDbType.Int);
            sqlpr[0].Value = cashNo;
            DAL.ExecuteCommand("add_cash_number", sqlpr);
            DAL.close();
        }
        /// <summary>
        /// Both arguments are strings bound as Int, so each must be numeric text. For example,
        /// ("12", "340") is sent as 12 and 340.
        /// </summary>
        public void update_cash_number(String CachID, String CashNaumber)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
             sqlpr[0] = new SqlParameter("@CachID", SqlDbType.Int);
            sqlpr[0].Value = CachID;
            sqlpr[1] = new SqlParameter("@CashNaumber", SqlDbType.Int);
            sqlpr[1].Value = CashNaumber;
            DAL.ExecuteCommand("update_cash_number", sqlpr);
            DAL.close();
        }
        
        /// <summary>
        /// Reads without parameters, so the result does not depend on caller input.
        /// </summary>
        public DataTable get_cash_date()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_cash_date", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Also parameterless; the table's ordering and content come entirely from the routine.
        /// </summary>
        public DataTable get_cash_order()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_cash_order", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Passes null for parameters, so no caller value limits what the routine removes.
        /// </summary>
        public void delete_cash_date()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DAL.ExecuteCommand("delete_cash_date", null);
            DAL.close();
        }
        /// <summary>
        /// Same shape as delete_cash_date: no arguments are sent, so the scope is fixed by the
        /// routine.
        /// </summary>
        public void delete_cash_number()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DAL.ExecuteCommand("delete_cash_number", null);
            DAL.close();
        }
        /// <summary>
        /// Sets the WinForms current cursor to the wait cursor before building and running the
        /// query. A UI caller therefore shows the busy cursor while it runs; this method does not
        /// set the cursor back.
        /// </summary>
        public DataTable get_last_cash_no(String CashBook)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@CashBook", SqlDbType.Int);
            sqlpr[0].Value = CashBook;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_cash_no", sqlpr);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// cashID is bound as NVarChar(50) here, while delete_cash_for_update binds the same name
        /// as Int, so callers pass its text form.
        /// </summary>
        public DataTable get_last_cash_deteles(String cashID)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@cashID", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = cashID;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_cash_deteles", sqlpr);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Takes an int, so no string conversion happens; the key is sent as given.
        /// </summary>
        public void delete_cash_for_update(int cashID)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@cashID", SqlDbType.Int);
            sqlpr[0].Value = cashID;
            DAL.ExecuteCommand("delete_cash_for_update", sqlpr);
            DAL.close();
        }

        /// <summary>
        /// Keyed only by the Doc text, so every row the routine matches on that document value is
        /// affected, not one ID.
        /// </summary>
        public void sent_ent_detles_to_recycle(String Doc)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = Doc;
            DAL.ExecuteCommand("sent_ent_detles_to_recycle", sqlpr);
            DAL.close();
        }

        /// <summary>
        /// Same Doc-keyed shape as sent_ent_detles_to_recycle but calls a different routine. The
        /// two are separate calls and neither invokes the other.
        /// </summary>
        public void sent_cash_to_recycle(String Doc)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[1];
            sqlpr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = Doc;
            DAL.ExecuteCommand("sent_cash_to_recycle", sqlpr);
            DAL.close();
        }

        public void post_cash_no(String CachID, String post)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = CachID;
            sqlpr[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = post;
            DAL.ExecuteCommand("post_cash_no", sqlpr);
            DAL.close();
        }
        public void post_cash_deteles(String cashID, String post)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@cashID", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = cashID;
            sqlpr[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = post;
            DAL.ExecuteCommand("post_cash_deteles", sqlpr);
            DAL.close();
        }


        /// <summary>
        /// Sends a cash number and document text; sort_cash_no1 takes identical inputs and differs
        /// only in the routine name it runs.
        /// </summary>
        public void sort_cash_no(int cash_no, String Doc)
        {

            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@cash_no", SqlDbType.Int);
            sqlpr[0].Value = cash_no;
            sqlpr[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = Doc;
            DAL.ExecuteCommand("sort_cash_no", sqlpr);
            DAL.close();
        }

        /// <summary>
        /// Same parameters and types as sort_cash_no. Which of the two a caller uses decides which
        /// routine runs.
        /// </summary>
        public void sort_cash_no1(int cash_no, String Doc)
        {

            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@cash_no", SqlDbType.Int);
            sqlpr[0].Value = cash_no;
            sqlpr[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = Doc;
            DAL.ExecuteCommand("sort_cash_no1", sqlpr);
            DAL.close();
        }


        /// <summary>
        /// Both filters are bound as NVarChar(50), so Doc and AccBook are matched as text. Here the
        /// parameters are built before opening the DAL, which has no effect on the result.
        /// </summary>
        public DataTable get_cash_print(String Doc, String AccBook)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlpr[0].Value = Doc;
            sqlpr[1] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = AccBook;

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_cash_print", sqlpr);
            DAL.close();
            return dt;
        }


        /// <summary>
        /// Parameterless read of the cash book serial data, returned as SelectData's table.
        /// </summary>
        public DataTable getCashBookSerial()
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("getCashBookSerial", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Sends a book number as Int and its name as NVarChar(50).
        /// </summary>
        public void update_Cash_book_serial(int EntBookNo, string EntBookName)
        {
            DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpr = new SqlParameter[2];
            sqlpr[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            sqlpr[0].Value = EntBookNo;
            sqlpr[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            sqlpr[1].Value = EntBookName;
            DAL.ExecuteCommand("update_Cash_book_serial", sqlpr);
            DAL.close();
        }
    }
}
