/*
 * Account-record operations against the database. Every public method creates its own
 * DataAccessLayer and opens it. It then fills a SqlParameter array with typed values and passes
 * the array with a fixed command name either to SelectData, whose DataTable goes back to the
 * caller, or to ExecuteCommand, which returns nothing to the caller. Nothing is carried from one
 * call to the next except what the database stores, so callers may use the methods in any order.
 * The current language and user come from Properties.Settings.Default at the moment of each call.
 * Cheque execution and cancellation also call Gen around their own database command.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.PL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Groups the account commands as instance methods. A caller builds one records object and
    /// calls any method on it; no call depends on an earlier one.
    /// </summary>
    public class records
    {
        frmOK ok = new frmOK();

        /// <summary>
        /// Returns the rows of get_acc_type. It sends no parameters, so the user and language
        /// settings play no part in the result.
        /// </summary>
        public DataTable get_acc_type()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            // The empty table made here is replaced by SelectData's result on the next line, so
            // the method returns exactly what SelectData produced. The same pattern appears in
            // every reader below.
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_type", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the list-display options from get_Acc_table_list_opt with no input and hands the
        /// DataTable back unchanged.
        /// </summary>
        public DataTable get_Acc_table_list_opt()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_Acc_table_list_opt", null);
            da.close();
            return dt;
        }
        public void update_acc_list_opt(bool chkName, bool chkType, bool chkRoot, bool chkFinal, bool chkCat, bool chkNat, bool chkReamrks, bool chkTel, bool chkAddress
            , bool chkTax, bool chkBalance,bool chkchqBalance,bool chkAftrechqBalance, bool chkDaman, bool chkTaxNo, bool chksel, bool DebitLimt, bool CrditLimt, bool NonRoutToFinal, bool chkRows, bool UnchkRows, bool Reject,
            bool Return, bool Shekaya, bool chkEnName, bool DebitOnly, bool CreditOnly, bool dueCheck, bool Remarks2, string printReport)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            // Thirty slots: indices 0 to 28 hold the Bit flags and index 29 holds the report name.
            // Adding an option means growing this size too, or the new assignment throws
            // IndexOutOfRangeException.
            SqlParameter[] Param = new SqlParameter[30];
            // Each bool is declared Bit, so true goes out as 1 and false as 0.
            Param[0] = new SqlParameter("@chkName", SqlDbType.Bit);
            Param[0].Value = chkName;
            Param[1] = new SqlParameter("@chkType", SqlDbType.Bit);
            Param[1].Value = chkType;
            Param[2] = new SqlParameter("@chkRoot", SqlDbType.Bit);
            Param[2].Value = chkRoot;
            Param[3] = new SqlParameter("@chkFinal", SqlDbType.Bit);
            Param[3].Value = chkFinal;
            Param[4] = new SqlParameter("@chkCat", SqlDbType.Bit);
            Param[4].Value = chkCat;
            Param[5] = new SqlParameter("@chkNat", SqlDbType.Bit);
            Param[5].Value = chkNat;
            Param[6] = new SqlParameter("@chkReamrks", SqlDbType.Bit);
            Param[6].Value = chkReamrks;
            Param[7] = new SqlParameter("@chkTel", SqlDbType.Bit);
            Param[7].Value = chkTel;
            Param[8] = new SqlParameter("@chkAddress", SqlDbType.Bit);
            Param[8].Value = chkAddress;
            Param[9] = new SqlParameter("@chkTax", SqlDbType.Bit);
            Param[9].Value = chkTax;
            Param[10] = new SqlParameter("@chkBalance", SqlDbType.Bit);
            Param[10].Value = chkBalance;
            Param[11] = new SqlParameter("@chkchqBalance", SqlDbType.Bit);
            Param[11].Value = chkchqBalance;
            Param[12] = new SqlParameter("@chkAftrechqBalance", SqlDbType.Bit);
            Param[12].Value = chkAftrechqBalance;
            Param[13] = new SqlParameter("@chkDaman", SqlDbType.Bit);
            Param[13].Value = chkDaman;
            Param[14] = new SqlParameter("@chkTaxNo", SqlDbType.Bit);
            Param[14].Value = chkTaxNo;
            Param[15] = new SqlParameter("@chksel", SqlDbType.Bit);
            Param[15].Value = chksel;
            Param[16] = new SqlParameter("@DebitLimt", SqlDbType.Bit);
            Param[16].Value = DebitLimt;
            Param[17] = new SqlParameter("@CrditLimt", SqlDbType.Bit);
            Param[17].Value = CrditLimt;
            Param[18] = new SqlParameter("@NonRoutToFinal", SqlDbType.Bit);
            Param[18].Value = NonRoutToFinal;
            Param[19] = new SqlParameter("@chkRows", SqlDbType.Bit);
            Param[19].Value = chkRows;
            Param[20] = new SqlParameter("@UnchkRows", SqlDbType.Bit);
            Param[20].Value = UnchkRows;
            Param[21] = new SqlParameter("@chkReject", SqlDbType.Bit);
            Param[21].Value = Reject;
            Param[22] = new SqlParameter("@chkReturn", SqlDbType.Bit);
            Param[22].Value = Return;
            Param[23] = new SqlParameter("@chkShekaya", SqlDbType.Bit);
            Param[23].Value = Shekaya;
            Param[24] = new SqlParameter("@chkEnName", SqlDbType.Bit);
            Param[24].Value = chkEnName;
            Param[25] = new SqlParameter("@DebitOnly", SqlDbType.Bit);
            Param[25].Value = DebitOnly;
            Param[26] = new SqlParameter("@CreditOnly", SqlDbType.Bit);
            Param[26].Value = CreditOnly;
            Param[27] = new SqlParameter("@dueCheck", SqlDbType.Bit);
            Param[27].Value = dueCheck;
            Param[28] = new SqlParameter("@Remarks2", SqlDbType.Bit);
            Param[28].Value = Remarks2;

            // The report name is the only text value here and is declared NVarChar with size 50.
            // That size is the length the parameter carries.
            Param[29] = new SqlParameter("@printReport", SqlDbType.NVarChar, 50);
            Param[29].Value = printReport;

            // The whole array goes to update_acc_list_opt in one command. No result is read back,
            // and the method gives the caller no count of affected rows.
            da.ExecuteCommand("update_acc_list_opt", Param);
        }
        /// <summary>
        /// Reads the search options from get_search_optins with no input. The caller receives the
        /// DataTable as SelectData returned it.
        /// </summary>
        public DataTable get_search_optins()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_search_optins", null);
            da.close();
            return dt;
        }
        /// <summary>
        /// Writes seven search flags, each declared Bit under the same name as its argument. The
        /// array runs in argument order, from AccNameID at index 0 to AccEnName at index 6.
        /// </summary>
        public void update_acc_search_options(bool AccNameID, bool AccName, bool AccID, bool Tel, bool BankNo, bool TaxNo, bool AccEnName)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[7];
            Param[0] = new SqlParameter("@AccNameID", SqlDbType.Bit);
            Param[0].Value = AccNameID;
            Param[1] = new SqlParameter("@AccName", SqlDbType.Bit);
            Param[1].Value = AccName;
            Param[2] = new SqlParameter("@AccID", SqlDbType.Bit);
            Param[2].Value = AccID;
            Param[3] = new SqlParameter("@Tel", SqlDbType.Bit);
            Param[3].Value = Tel;
            Param[4] = new SqlParameter("@BankNo", SqlDbType.Bit);
            Param[4].Value = BankNo;
            Param[5] = new SqlParameter("@TaxNo", SqlDbType.Bit);
            Param[5].Value = TaxNo;
            Param[6] = new SqlParameter("@AccEnName", SqlDbType.Bit);
            Param[6].Value = AccEnName;

            da.ExecuteCommand("update_acc_search_options", Param);
        }
        public void update_Prd_search_options( bool AccNameID, bool AccName, bool AccID, bool prdEnName, bool chkShowqty)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[5];
            Param[0] = new SqlParameter("@AccNameID", SqlDbType.Bit);
            Param[0].Value = AccNameID;
            Param[1] = new SqlParameter("@AccName", SqlDbType.Bit);
            Param[1].Value = AccName;
            Param[2] = new SqlParameter("@AccID", SqlDbType.Bit);
            Param[2].Value = AccID;
            Param[3] = new SqlParameter("@prdEnName", SqlDbType.Bit);
            Param[3].Value = prdEnName;
            Param[4] = new SqlParameter("@chkShowqty", SqlDbType.Bit);
            Param[4].Value = chkShowqty;

            // The connection is closed right after the command, once the five flags are sent.
            da.ExecuteCommand("update_Prd_search_options", Param);
            da.close();
        }
        /// <summary>
        /// Reads the rows of acc_table_balance with no filter. Unlike the search methods further
        /// down, neither the user nor the language setting is sent.
        /// </summary>
        public DataTable acc_table_balance()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("acc_table_balance", null);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows of get_acc_nature with no parameters.
        /// </summary>
        public DataTable get_acc_nature()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_nature", null);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows of get_acc_cat with no parameters.
        /// </summary>
        public DataTable get_acc_cat()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_cat", null);
            da.close();
            return dt;
        }
        public DataTable get_acc_closing()
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[0].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_closing", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Same family as get_acc_closing but sends no language value. Any language handling is
        /// left to the command itself.
        /// </summary>
        public DataTable get_acc_closing1()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_closing1", null);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows of get_acc_closingTable with no input.
        /// </summary>
        public DataTable get_acc_closingTable()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_closingTable", null);
            da.close();
            return dt;
        }

        public DataTable Search_acc_name(string name)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            Param[0].Value = name;
            Param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_name", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Looks up rows for one project name, declared NVarChar with size 50.
        /// </summary>
        public DataTable get_prj_in_voucher(string ProjectName)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ProjectName", SqlDbType.NVarChar, 50);
            Param[0].Value = ProjectName;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_prj_in_voucher", Param);
            da.close();
            return dt;
        }

        public DataTable get_Chic_Doc_ID(string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[0].Value = Doc;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_Chic_Doc_ID", Param);
            da.close();
            return dt;
        }

        public DataTable Search_acc_name_table(string name,
            bool ID, bool name1, bool tel, bool NameID, bool BankNo, bool Tax)
        {
            string acctName = name;
            string acctName1 = "";
            string acctName2 = "";
            string acctName3 = "";
            string acctName4 = "";

            // Only the space character splits. Tabs stay inside a word. Two spaces in a row yield
            // an empty entry, so "ab  cd" gives ["ab", "", "cd"]: @name2 is empty and "cd" lands
            // in @name3.
            char[] delimiterChars = { ' ' };
            string[] NameArr = acctName.Split(delimiterChars);

            // Each guard fills a word only when the array is long enough. "one two three four
            // five" sends "one" to "four" and drops "five". An empty string still splits into one
            // empty element, so all four values are "". A null name throws at Split.
            if (0 < NameArr.Length)
                acctName1 = NameArr[0].ToString();
            if (1 < NameArr.Length)
                acctName2 = NameArr[1].ToString();
            if (2 < NameArr.Length)
                acctName3 = NameArr[2].ToString();
            if (3 < NameArr.Length)
                acctName4 = NameArr[3].ToString();


            // The DataAccessLayer is created only after the words are ready. Nothing about the
            // split depends on the connection.
            DataAccessLayer da = new DataAccessLayer();

            // Eleven slots: the first word at 0, the six flags at 1 to 6, the user name at 7, then
            // words two to four at 8 to 10.
            SqlParameter[] Param = new SqlParameter[11];
            Param[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            Param[0].Value = acctName1;
            Param[1] = new SqlParameter("@ID", SqlDbType.Bit);
            Param[1].Value = ID;
            Param[2] = new SqlParameter("@name1", SqlDbType.Bit);
            Param[2].Value = name1;
            Param[3] = new SqlParameter("@tel", SqlDbType.Bit);
            Param[3].Value = tel;
            Param[4] = new SqlParameter("@NameID", SqlDbType.Bit);
            Param[4].Value = NameID;
            Param[5] = new SqlParameter("@BankNo", SqlDbType.Bit);
            Param[5].Value = BankNo;
            Param[6] = new SqlParameter("@Tax", SqlDbType.Bit);
            Param[6].Value = Tax;
            Param[7] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[7].Value = Properties.Settings.Default.User;
            Param[8] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            Param[8].Value = acctName2;
            Param[9] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            Param[9].Value = acctName3;
            Param[10] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            Param[10].Value = acctName4;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_name_table", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Uses the same word split, flags and user name as Search_acc_name_table. It adds MainAcc
        /// in slot 11 and the current language in slot 12, thirteen values in all.
        /// </summary>
        public DataTable Search_acc_name_table_main_acc(string name,
            bool ID, bool name1, bool tel, bool NameID, bool BankNo, bool Tax, string MainAcc)
        {
            string acctName = name;
            string acctName1 = "";
            string acctName2 = "";
            string acctName3 = "";
            string acctName4 = "";

            char[] delimiterChars = { ' ' };
            // The split mirrors Search_acc_name_table: "x y" sends "x" and "y", and the third and
            // fourth words go out as empty strings rather than NULL.
            string[] NameArr = acctName.Split(delimiterChars);

            if (0 < NameArr.Length)
                acctName1 = NameArr[0].ToString();
            if (1 < NameArr.Length)
                acctName2 = NameArr[1].ToString();
            if (2 < NameArr.Length)
                acctName3 = NameArr[2].ToString();
            if (3 < NameArr.Length)
                acctName4 = NameArr[3].ToString();


            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[13];
            Param[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            Param[0].Value = acctName1;
            Param[1] = new SqlParameter("@ID", SqlDbType.Bit);
            Param[1].Value = ID;
            Param[2] = new SqlParameter("@name1", SqlDbType.Bit);
            Param[2].Value = name1;
            Param[3] = new SqlParameter("@tel", SqlDbType.Bit);
            Param[3].Value = tel;
            Param[4] = new SqlParameter("@NameID", SqlDbType.Bit);
            Param[4].Value = NameID;
            Param[5] = new SqlParameter("@BankNo", SqlDbType.Bit);
            Param[5].Value = BankNo;
            Param[6] = new SqlParameter("@Tax", SqlDbType.Bit);
            Param[6].Value = Tax;
            Param[7] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[7].Value = Properties.Settings.Default.User;
            Param[8] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            Param[8].Value = acctName2;
            Param[9] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            Param[9].Value = acctName3;
            Param[10] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            Param[10].Value = acctName4;
            // MainAcc is sent as given. An empty MainAcc stays "" here, because this method has no
            // conversion to NULL.
            Param[11] = new SqlParameter("@MainAcc", SqlDbType.NVarChar, 50);
            Param[11].Value = MainAcc;
            Param[12] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            Param[12].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_name_table_main_acc", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Same split, flags and user name as Search_acc_name_table, eleven values sent to
        /// Search_acc_name_table_en. No language value is included.
        /// </summary>
        public DataTable Search_acc_name_table_en(string name,
            bool ID, bool name1, bool tel, bool NameID, bool BankNo, bool Tax)
        {
            string acctName = name;
            string acctName1 = "";
            string acctName2 = "";
            string acctName3 = "";
            string acctName4 = "";

            char[] delimiterChars = { ' ' };
            // A name with more than three spaces between words can push later words past the
            // fourth slot, where they are dropped, as in the other splitting searches.
            string[] NameArr = acctName.Split(delimiterChars);

            if (0 < NameArr.Length)
                acctName1 = NameArr[0].ToString();
            if (1 < NameArr.Length)
                acctName2 = NameArr[1].ToString();
            if (2 < NameArr.Length)
                acctName3 = NameArr[2].ToString();
            if (3 < NameArr.Length)
                acctName4 = NameArr[3].ToString();


            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[11];
            Param[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            Param[0].Value = acctName1;
            Param[1] = new SqlParameter("@ID", SqlDbType.Bit);
            Param[1].Value = ID;
            Param[2] = new SqlParameter("@name1", SqlDbType.Bit);
            Param[2].Value = name1;
            Param[3] = new SqlParameter("@tel", SqlDbType.Bit);
            Param[3].Value = tel;
            Param[4] = new SqlParameter("@NameID", SqlDbType.Bit);
            Param[4].Value = NameID;
            Param[5] = new SqlParameter("@BankNo", SqlDbType.Bit);
            Param[5].Value = BankNo;
            Param[6] = new SqlParameter("@Tax", SqlDbType.Bit);
            Param[6].Value = Tax;
            Param[7] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[7].Value = Properties.Settings.Default.User;
            Param[8] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            Param[8].Value = acctName2;
            Param[9] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            Param[9].Value = acctName3;
            Param[10] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            Param[10].Value = acctName4;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_name_table_en", Param);
            da.close();
            return dt;
        }
        public DataTable get_record_setting(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_record_setting", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends one account ID to check_accID_delete and returns the rows. Nothing here interprets
        /// them; the caller reads the table to decide.
        /// </summary>
        public DataTable check_accID_delete(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accID_delete", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Same one-value pattern for check_accID_chnge_type. The ID is declared NVarChar with size
        /// 50.
        /// </summary>
        public DataTable check_accID_chnge_type(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accID_chnge_type", Param);
            da.close();
            return dt;
        }

        public DataTable chk_AccID_to_import(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("chk_AccID_to_import", Param);
            da.close();
            return dt;
        }

        public DataTable chk_AccName_to_import(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("chk_AccName_to_import", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Takes no search text. It sends the current user and language and returns every row the
        /// command yields for them.
        /// </summary>
        public DataTable Search_acc_record()
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[0].Value = Properties.Settings.Default.User;
            Param[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_record", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Returns the account names for the current user and language, with both read from
        /// settings at call time.
        /// </summary>
        public DataTable get_acc_name()
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[0].Value = Properties.Settings.Default.User;
            Param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_name", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends only the current user name. The language setting is not included.
        /// </summary>
        public DataTable get_acc_name_EN()
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[0].Value = Properties.Settings.Default.User;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_name_EN", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends the given root together with the current user name.
        /// </summary>
        public DataTable get_acc_name_selected(string root)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[0].Value = root;
            Param[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.User;
            da.open();

            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_name_selected", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Takes the same root and user inputs as get_acc_name_selected but calls
        /// get_acc_name_selected_en.
        /// </summary>
        public DataTable get_acc_name_selected_en(string root)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[0].Value = root;
            Param[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.User;
            da.open();

            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_name_selected_en", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the rows for one account ID from Get_remark_alarm.
        /// </summary>
        public DataTable Get_remark_alarm(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Get_remark_alarm", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows that get_child returns for an ID, together with the current language.
        /// </summary>
        public DataTable get_child(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_child", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends the account ID and the integer TreeID. The returned rows are left for the caller
        /// to judge.
        /// </summary>
        public DataTable check_accID_to_update(string AccID, int TreeID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID ", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@TreeID ", SqlDbType.Int);
            Param[1].Value = TreeID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accID_to_update", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends only the account ID, without a TreeID.
        /// </summary>
        public DataTable check_accID_to_update1(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID ", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accID_to_update1", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// The account name is declared with size 100, twice the 50 used for IDs, and goes with the
        /// integer TreeID.
        /// </summary>
        public DataTable check_accname_to_update(string AccName, int TreeID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccName ", SqlDbType.NVarChar, 100);
            Param[0].Value = AccName;
            Param[1] = new SqlParameter("@TreeID ", SqlDbType.Int);
            Param[1].Value = TreeID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accname_to_update", Param);
            da.close();
            return dt;
        }
        public DataTable check_Barcode_to_update(string AccName, int TreeID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccName ", SqlDbType.NVarChar, 100);
            Param[0].Value = AccName;
            Param[1] = new SqlParameter("@TreeID ", SqlDbType.Int);
            Param[1].Value = TreeID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_Barcode_to_update", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Takes the same two inputs as check_Barcode_to_update but calls check_Barcode_to_update1.
        /// </summary>
        public DataTable check_Barcode_to_update1(string AccName, int TreeID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccName ", SqlDbType.NVarChar, 100);
            Param[0].Value = AccName;
            Param[1] = new SqlParameter("@TreeID ", SqlDbType.Int);
            Param[1].Value = TreeID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_Barcode_to_update1", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends only the name, size 100, with no TreeID.
        /// </summary>
        public DataTable check_accname_to_update1(string AccName)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccName ", SqlDbType.NVarChar, 100);
            Param[0].Value = AccName;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_accname_to_update1", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends the name whole, not split, with the root and five Bit flags. There is no Tax flag
        /// and no user name here.
        /// </summary>
        public DataTable Search_acc_name_selected(string name, string root,
            bool ID, bool name1, bool tel, bool NameID, bool BankNo)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[7];
            Param[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            Param[0].Value = name;
            Param[1] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[1].Value = root;
            Param[2] = new SqlParameter("@ID", SqlDbType.Bit);
            Param[2].Value = ID;
            Param[3] = new SqlParameter("@name1", SqlDbType.Bit);
            Param[3].Value = name1;
            Param[4] = new SqlParameter("@tel", SqlDbType.Bit);
            Param[4].Value = tel;
            Param[5] = new SqlParameter("@NameID", SqlDbType.Bit);
            Param[5].Value = NameID;
            Param[6] = new SqlParameter("@BankNo", SqlDbType.Bit);
            Param[6].Value = BankNo;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Search_acc_name_selected", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Creates an account from an ID, a name, a type and a root. When EnName is empty, AccName
        /// is reused as the English name: AccName "Cash" with EnName "" sends "Cash" twice.
        /// </summary>
        public void add_new_acc(string AccID, string AccName, string Type, string AccRoot, string EnName)
        {
            
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[5];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
            Param[1].Value = AccName;
            Param[2] = new SqlParameter("@Type", SqlDbType.NVarChar, 50);
            Param[2].Value = Type;
            Param[3] = new SqlParameter("@AccRoot", SqlDbType.NVarChar, 50);
            Param[3].Value = AccRoot;
            Param[4] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
            // Only the exact empty string triggers the fallback. A whitespace-only EnName such as
            // " " is sent as is.
            if (EnName != string.Empty)
                Param[4].Value = EnName;
            else
                Param[4].Value = AccName;

            // add_new_acc receives the five values. Other setup, such as add_acc_setting, is a
            // separate call the caller makes.
            da.ExecuteCommand("add_new_acc", Param);
        }
        public void trasfer_action(string ID, string ID1)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@ID1", SqlDbType.NVarChar, 50);
            Param[1].Value = ID1;

            da.ExecuteCommand("trasfer_action", Param);
        }
        /// <summary>
        /// Sends one account ID to add_acc_setting.
        /// </summary>
        public void add_acc_setting(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.ExecuteCommand("add_acc_setting", Param);
        }
        public DataTable get_acc_setting(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            // Only "" maps to DBNull.Value. A null ID is not equal to string.Empty, so it takes
            // the first branch.
            if (ID != string.Empty)
                Param[0].Value = ID;
            else
                Param[0].Value = DBNull.Value;

            Param[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_acc_setting", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the settings for a voucher and book number, together with the current language.
        /// </summary>
        public DataTable get_Acc_setting_in_vocher(string Vocher, string BookNo)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            Param[0].Value = Vocher;
            Param[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            Param[1].Value = BookNo;
            Param[2] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            Param[2].Value = Properties.Settings.Default.language;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_Acc_setting_in_vocher", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Writes one row's account for a voucher and book. An empty AccID becomes NULL.
        /// </summary>
        public void update_acc_setting_in_voucher(string Vocher, string BookNo, string AccID, string RowNum)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            Param[0].Value = Vocher;
            Param[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            Param[1].Value = BookNo;
            Param[2] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                Param[2].Value = AccID;
            else
                Param[2].Value = DBNull.Value;
            // RowNum arrives as text but is declared Int. It must hold digits such as "3" when the
            // command runs, or the conversion fails at that point.
            Param[3] = new SqlParameter("@RowNum", SqlDbType.Int);
            Param[3].Value = RowNum;

            da.ExecuteCommand("update_acc_setting_in_voucher", Param);
            da.close();
        }

        /// <summary>
        /// Reads the rows that get_netx_final returns for one account ID.
        /// </summary>
        public DataTable get_netx_final(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_netx_final", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows that getCheqToExcute returns for one document.
        /// </summary>
        public DataTable getCheqToExcute(string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[0].Value = Doc;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("getCheqToExcute", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Runs execute_cheq with the document, new state and accounting date, and closes the
        /// connection. Only after that does it update the journal through Gen, and only for one
        /// fixed state literal, so the cheque command has finished before the journal step begins.
        /// </summary>
        public void execute_cheq(string Doc, string chequeState,DateTime AccDate)
        {
            Gen gn = new Gen();
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[0].Value = Doc;
            Param[1] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);
            Param[1].Value = chequeState;
            // AccDate is declared Date, so only its date part is sent and the time of day is
            // dropped.
            Param[2] = new SqlParameter("@AccDate", SqlDbType.Date);
            Param[2].Value = AccDate;

            da.ExecuteCommand("execute_cheq", Param);
            da.close();

            // The comparison is an exact ordinal string match. Any other spelling, or added
            // whitespace, skips the journal update completely.
            if (chequeState == "حصّل")
            {
                // PrevoisDoc stays "" when getCurrentJournalVocherOP returns no rows. Otherwise it
                // is the first column of the first row as text. The query runs once for the count
                // and again for the value.
                string PrevoisDoc = "";
                if (gn.getCurrentJournalVocherOP(Doc).Rows.Count > 0)
                PrevoisDoc = gn.getCurrentJournalVocherOP(Doc).Rows[0][0].ToString();

                // updateJournalOP gets the document together with either the found value or "".
                gn.updateJournalOP(Doc, PrevoisDoc);
            }
        }
        /// <summary>
        /// For any state other than the literal tested below, Gen.insertCanceledChic records the
        /// document first. The cancel_cheq command then runs with the document, the state and a
        /// return note.
        /// </summary>
        public void cancel_cheq(string Doc, string chequeState,string RDate)
        {
            Gen gn = new Gen();


            // This test is the inverse of the one in execute_cheq. The state that triggers the
            // journal update there is the one that skips insertCanceledChic here.
            if (chequeState != "حصّل")
            {
                gn.insertCanceledChic(Doc);
            }

            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[0].Value = Doc;
            Param[1] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);
            Param[1].Value = chequeState;
            Param[2] = new SqlParameter("@RDate", SqlDbType.NVarChar, 50);
            // A non-empty RDate goes out as a fixed text prefix followed by the date text, so
            // RDate "R" becomes that prefix plus "R". An empty RDate becomes NULL. The declared
            // size of 50 covers the prefix and the date together.
            if (RDate != string.Empty)
                Param[2].Value = "تم ارجاع الشيك بتاريخ "+ RDate;
            else
                Param[2].Value = DBNull.Value;

            da.ExecuteCommand("cancel_cheq", Param);
        }
        /// <summary>
        /// Full account update with 34 values. Most text fields are sent as given, even when empty.
        /// DebitLimt, CreditLimt, AccGroup and DueDayValue turn "" into NULL. The Money and Int
        /// slots receive strings that are converted when the command runs, so "1500.75" works as a
        /// limit and "abc" fails there.
        /// </summary>
        public void Update_record(string AccID, string AccName, string Type, string Closing, string AccCat, string Nature,
            string Remarks, string Tel, string Email, string Address, int TreeID, string root, string NextFinal,
            string chkAlarm, string AccID1, string BankNo, string BankNo1, string TaxNo, string EnName, bool IncludeTax,
            string DebitLimt, string CreditLimt, string AccGroup, string AccBarcode, string AccBarcode1, string StatementRpt
            , string SalesRpt, string PurshasRpt,string DueDayValue,string Remarks2, string StatementRptFS, string SalesRptFS, string PurshasRptFS, string Beneficiary)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            // The array size of 34 must equal the number of assignments, indices 0 to 33. AccName
            // and Type are declared NChar, a fixed-length type, while the other text fields are
            // NVarChar.
            SqlParameter[] Param = new SqlParameter[34];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccName", SqlDbType.NChar, 100);
            Param[1].Value = AccName;

            Param[2] = new SqlParameter("@Type", SqlDbType.NChar, 50);
            Param[2].Value = Type;
            Param[3] = new SqlParameter("@Closing", SqlDbType.NVarChar, 50);
            Param[3].Value = Closing;
            Param[4] = new SqlParameter("@AccCat", SqlDbType.NVarChar, 50);
            Param[4].Value = AccCat;
            Param[5] = new SqlParameter("@Nature", SqlDbType.NVarChar, 50);
            Param[5].Value = Nature;
            Param[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            Param[6].Value = Remarks;
            Param[7] = new SqlParameter("@Tel", SqlDbType.NVarChar, 200);
            Param[7].Value = Tel;
            Param[8] = new SqlParameter("@Email", SqlDbType.NVarChar, 200);
            Param[8].Value = Email;
            Param[9] = new SqlParameter("@Address", SqlDbType.NVarChar, 200);
            Param[9].Value = Address;
            Param[10] = new SqlParameter("@TreeID", SqlDbType.Int);
            Param[10].Value = TreeID;
            // The root here is declared with size 200, wider than the 50 used for @AccRoot in
            // Update_record1 and add_new_acc.
            Param[11] = new SqlParameter("@root", SqlDbType.NVarChar, 200);
            Param[11].Value = root;
            Param[12] = new SqlParameter("@NextFinal", SqlDbType.NVarChar, 50);
            Param[12].Value = NextFinal;
            Param[13] = new SqlParameter("@chkAlarm", SqlDbType.NVarChar, 50);
            Param[13].Value = chkAlarm;
            Param[14] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            Param[14].Value = AccID1;
            Param[15] = new SqlParameter("@BankNo", SqlDbType.NVarChar, 50);
            Param[15].Value = BankNo;
            Param[16] = new SqlParameter("@BankNo1", SqlDbType.NVarChar, 50);
            Param[16].Value = BankNo1;
            Param[17] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            Param[17].Value = TaxNo;
            Param[18] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
            Param[18].Value = EnName;
            Param[19] = new SqlParameter("@IncludeTax", SqlDbType.Bit);
            Param[19].Value = IncludeTax;
            // An empty limit is sent as NULL, which is distinct from "0". "0" goes out as the
            // number zero after conversion.
            Param[20] = new SqlParameter("@DebitLimt", SqlDbType.Money);
            if (DebitLimt != string.Empty)
                Param[20].Value = DebitLimt;
            else
                Param[20].Value = DBNull.Value;
            Param[21] = new SqlParameter("@CreditLimt", SqlDbType.Money);
            if (CreditLimt != string.Empty)
                Param[21].Value = CreditLimt;
            else
                Param[21].Value = DBNull.Value;
            // An empty AccGroup becomes NULL. The barcodes and report names below have no such
            // rule and go out as "" when empty.
            Param[22] = new SqlParameter("@AccGroup", SqlDbType.NVarChar, 50);
            if (AccGroup != string.Empty)
                Param[22].Value = AccGroup;
            else
                Param[22].Value = DBNull.Value;

            Param[23] = new SqlParameter("@AccBarcode", SqlDbType.NVarChar, 50);
            Param[23].Value = AccBarcode;
            Param[24] = new SqlParameter("@AccBarcode1", SqlDbType.NVarChar, 50);
            Param[24].Value = AccBarcode1;

            Param[25] = new SqlParameter("@StatementRpt", SqlDbType.NVarChar, 50);
            Param[25].Value =StatementRpt;

            Param[26] = new SqlParameter("@SalesRpt", SqlDbType.NVarChar, 50);
            Param[26].Value = SalesRpt;

            Param[27] = new SqlParameter("@PurshasRpt", SqlDbType.NVarChar, 50);
            Param[27].Value = PurshasRpt;

            // DueDayValue goes into an Int slot: "30" becomes 30, "" becomes NULL, and a
            // fractional text such as "7.5" fails when the command runs.
            Param[28] = new SqlParameter("@DueDayValue", SqlDbType.Int);
            if (DueDayValue != string.Empty)
                Param[28].Value = DueDayValue;
            else
                Param[28].Value = DBNull.Value;

            Param[29] = new SqlParameter("@Remarks2", SqlDbType.NVarChar, 200);
            Param[29].Value = Remarks2;

            Param[30] = new SqlParameter("@StatementRptFS", SqlDbType.NVarChar, 50);
            Param[30].Value = StatementRptFS;

            Param[31] = new SqlParameter("@SalesRptFS", SqlDbType.NVarChar, 50);
            Param[31].Value =SalesRptFS;

            Param[32] = new SqlParameter("@PurshasRptFS", SqlDbType.NVarChar, 50);
            Param[32].Value = PurshasRptFS;

            // Beneficiary is declared with size 100, the same as the names, and is the last of the
            // 34 slots.
            Param[33] = new SqlParameter("@Beneficiary", SqlDbType.NVarChar, 100);
            Param[33].Value = Beneficiary;


            da.ExecuteCommand("Update_record", Param);
            da.close();
        }

        /// <summary>
        /// Updates type, closing, category, nature and group for one record ID. An empty Closing is
        /// sent as the text "0", while an empty AccGroup becomes NULL, so the two defaults differ.
        /// </summary>
        public void Update_add_record(string Type, string Closing, string AccCat, string Nature, string ID,string AccGroup)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[6];

            Param[0] = new SqlParameter("@Type", SqlDbType.NChar, 50);
            Param[0].Value = Type;
            Param[1] = new SqlParameter("@Closing", SqlDbType.NVarChar, 50);
            // Closing "" sends "0", and Closing "12" sends "12". No other value is changed.
            if (Closing != string.Empty)
                Param[1].Value = Closing;
            else
                Param[1].Value = "0";

            Param[2] = new SqlParameter("@AccCat", SqlDbType.NVarChar, 50);
            Param[2].Value = AccCat;
            Param[3] = new SqlParameter("@Nature", SqlDbType.NVarChar, 50);
            Param[3].Value = Nature;
            Param[4] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[4].Value = ID;
            Param[5] = new SqlParameter("@AccGroup", SqlDbType.NVarChar, 50);
            if (AccGroup != string.Empty)
                Param[5].Value = AccGroup;
            else
                Param[5].Value = DBNull.Value;

            da.ExecuteCommand("Update_add_record", Param);
            da.close();

        }
        public void Update_record1(string AccID, string AccName, string Type, string Closing, string AccCat, string Nature,
            string Remarks, string Tel, string Address, int TreeID, string AccRoot, string NextFinal, string TaxNo,string DebitLimt,string CreditLimt)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[15];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
            Param[1].Value = AccName;

            Param[2] = new SqlParameter("@Type", SqlDbType.NChar, 50);
            Param[2].Value = Type;
            Param[3] = new SqlParameter("@Closing", SqlDbType.NVarChar, 50);
            Param[3].Value = Closing;
            Param[4] = new SqlParameter("@AccCat", SqlDbType.NVarChar, 50);
            Param[4].Value = AccCat;
            Param[5] = new SqlParameter("@Nature", SqlDbType.NVarChar, 50);
            Param[5].Value = Nature;
            Param[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            Param[6].Value = Remarks;
            Param[7] = new SqlParameter("@Tel", SqlDbType.NVarChar, 200);
            Param[7].Value = Tel;
            Param[8] = new SqlParameter("@Address", SqlDbType.NVarChar, 200);
            Param[8].Value = Address;
            Param[9] = new SqlParameter("@TreeID", SqlDbType.Int);
            Param[9].Value = TreeID;
            Param[10] = new SqlParameter("@AccRoot", SqlDbType.NVarChar, 50);
            Param[10].Value = AccRoot;
            Param[11] = new SqlParameter("@NextFinal", SqlDbType.NVarChar, 50);
            Param[11].Value = NextFinal;
            Param[12] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            Param[12].Value = TaxNo;
            // Both limits follow the same rule as in Update_record: an empty string becomes NULL,
            // and other text is converted to Money when the command runs.
            Param[13] = new SqlParameter("@DebitLimt", SqlDbType.Money);
            if (DebitLimt != string.Empty)
                Param[13].Value = DebitLimt;
            else
                Param[13].Value = DBNull.Value;
            Param[14] = new SqlParameter("@CreditLimt", SqlDbType.Money);
            if (CreditLimt != string.Empty)
                Param[14].Value = CreditLimt;
            else
                Param[14].Value = DBNull.Value;

            da.ExecuteCommand("Update_record1", Param);
            da.close();
        }
        
        /// <summary>
        /// Sends one closing-account ID to set_porfit_acc. set_porfit_acc_null below is the variant
        /// without input.
        /// </summary>
        public void set_porfit_acc(string AccClosing)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccClosing", SqlDbType.NVarChar, 50);
            Param[0].Value = AccClosing;
            da.ExecuteCommand("set_porfit_acc", Param);
        }
        /// <summary>
        /// Runs set_porfit_acc_null with no parameters and closes the connection afterwards.
        /// </summary>
        public void set_porfit_acc_null()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("set_porfit_acc_null", null);
            da.close();
        }
        /// <summary>
        /// Deletes by account ID. The parameter is NVarChar with no declared size, so its size is
        /// taken from the value.
        /// </summary>
        public void delete_record(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            Param[0].Value = AccID;
            da.ExecuteCommand("delete_record", Param);
        }

        public void delet_acc_setting(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar);
            Param[0].Value = AccID;
            da.ExecuteCommand("delet_acc_setting", Param);
        }
        public DataTable get_root(string Acc)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@Acc", SqlDbType.NVarChar);
            Param[0].Value = Acc;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_root", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends five root names, each NVarChar with size 50, and returns whatever get_last_accID
        /// yields. Nothing in this method works out a next ID itself.
        /// </summary>
        public DataTable get_last_accID(string AccRootName, string AccRootName1,
            string AccRootName2, string AccRootName3, string AccRootName4)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[5];
            Param[0] = new SqlParameter("AccRootName", SqlDbType.NVarChar, 50);
            Param[0].Value = AccRootName;
            Param[1] = new SqlParameter("AccRootName1", SqlDbType.NVarChar, 50);
            Param[1].Value = AccRootName1;
            Param[2] = new SqlParameter("AccRootName2", SqlDbType.NVarChar, 50);
            Param[2].Value = AccRootName2;
            Param[3] = new SqlParameter("AccRootName3", SqlDbType.NVarChar, 50);
            Param[3].Value = AccRootName3;
            Param[4] = new SqlParameter("AccRootName4", SqlDbType.NVarChar, 50);
            Param[4].Value = AccRootName4;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_last_accID", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends one root to check_Parent and returns the rows.
        /// </summary>
        public DataTable check_Parent(string root)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[0].Value = root;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_Parent", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Takes the same root input as check_Parent but calls check_Parent1.
        /// </summary>
        public DataTable check_Parent1(string root)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[0].Value = root;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("check_Parent1", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Sends one root to search_acc_root and returns the rows.
        /// </summary>
        public DataTable search_acc_root(string root)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            Param[0].Value = root;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("search_acc_root", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Sends one account ID to add_acc_closing and closes the connection afterwards.
        /// </summary>
        public void add_acc_closing(string AccID)
        {

            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            da.ExecuteCommand("add_acc_closing", Param);
            da.close();
        }

        /// <summary>
        /// Sends three values, the account ID, AccClosing and AccClosingEn, each NVarChar with size
        /// 50.
        /// </summary>
        public void update_acc_closing(string AccID, string AccClosing, string AccClosingEn)
        {

            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccClosing", SqlDbType.NVarChar, 50);
            Param[1].Value = AccClosing;
            Param[2] = new SqlParameter("@AccClosingEn", SqlDbType.NVarChar, 50);
            Param[2].Value = AccClosingEn;

            da.ExecuteCommand("update_acc_closing", Param);
            da.close();
        }
        
        /// <summary>
        /// An empty AccID becomes NULL, while ID is sent as given. AccID "" with ID "5" sends NULL
        /// and "5".
        /// </summary>
        public void update_acc_setting(string AccID, string ID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                Param[0].Value = AccID;
            else
                Param[0].Value = DBNull.Value;

            Param[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[1].Value = ID;

            da.ExecuteCommand("update_acc_setting", Param);
            da.close();
        }

        /// <summary>
        /// Runs delete_acc_closing with no input.
        /// </summary>
        public void delete_acc_closing()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("delete_acc_closing", null);
            da.close();
        }

        /// <summary>
        /// Sends an ID and a root, both size 50, to Update_All_acc_root.
        /// </summary>
        public void Update_All_acc_root(string ID, string AccRoot)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@AccRoot", SqlDbType.NVarChar, 50);
            Param[1].Value = AccRoot;

            da.ExecuteCommand("Update_All_acc_root", Param);
            da.close();
        }

        public DataTable get_balance_with_out_post(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_balance_with_out_post", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads a summary for one account, together with the current language and user name.
        /// </summary>
        public DataTable Get_Acc_Summry(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.language;
            Param[2] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[2].Value = Properties.Settings.Default.User;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Get_Acc_Summry", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the rows of get_porfit_acc with no parameters.
        /// </summary>
        public DataTable get_porfit_acc()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            DataTable dt = new DataTable();
            dt = da.SelectData("get_porfit_acc", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// An empty root becomes NULL. The current user name is added, which searach_acc_by_Name
        /// does not do.
        /// </summary>
        public DataTable searach_acc_by_ID(string accID,string root)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;
            Param[1] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            if (root != string.Empty)
                Param[1].Value = root;
            else
                Param[1].Value = DBNull.Value;

            Param[2] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[2].Value = Properties.Settings.Default.User;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_acc_by_ID", Param);
            da.close();
            return dt;
        }

        public DataTable searach_acc_by_Name(string accID,string root)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;
            Param[1] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
            if (root != string.Empty)
                Param[1].Value = root;
            else
                Param[1].Value = DBNull.Value;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_acc_by_Name", Param);
            da.close();
            return dt;
        }
        public DataTable searach_Closing_by_ID(string accID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_Closing_by_ID", Param);
            da.close();
            return dt;
        }
        public DataTable searach_cat_by_ID(string accID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_cat_by_ID", Param);
            da.close();
            return dt;
        }
        public DataTable searach_nature_by_ID(string accID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_nature_by_ID", Param);
            da.close();
            return dt;
        }
        public DataTable searach_Type_by_ID(string accID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
            Param[0].Value = accID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("searach_Type_by_ID", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the rows of get_remarks with no input.
        /// </summary>
        public DataTable get_remarks()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_remarks", null);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows of get_remarks1 with no input.
        /// </summary>
        public DataTable get_remarks1()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_remarks1", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the rows of get_BankList with no input.
        /// </summary>
        public DataTable get_BankList()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_BankList", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Reads the rows of searach_acc_by_main_acc with no input.
        /// </summary>
        public DataTable searach_acc_by_main_acc()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            DataTable dt = new DataTable();
            dt = da.SelectData("searach_acc_by_main_acc", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Adds one remark, declared with size 50.
        /// </summary>
        public void add_remarks(string Remarks)
        {
            DataAccessLayer da = new DataAccessLayer();

            da.open();

            SqlParameter[] Param = new SqlParameter[1];

            Param[0] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            Param[0].Value = Remarks;

           
            da.ExecuteCommand("add_remarks", Param);
            da.close();
        }
        /// <summary>
        /// Adds one remark the same way, but to add_remarks1.
        /// </summary>
        public void add_remarks1(string Remarks)
        {
            DataAccessLayer da = new DataAccessLayer();

            da.open();

            SqlParameter[] Param = new SqlParameter[1];

            Param[0] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            Param[0].Value = Remarks;


            da.ExecuteCommand("add_remarks1", Param);
            da.close();
        }

        /// <summary>
        /// ID arrives as text but is declared Int, so it must hold digits when the command runs.
        /// BankName is declared with size 100.
        /// </summary>
        public void updateBankList(string BankName, string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            da.open();

            SqlParameter[] Param = new SqlParameter[2];

            Param[0] = new SqlParameter("@BankName", SqlDbType.NVarChar, 100);
            Param[0].Value = BankName;
            Param[1] = new SqlParameter("@ID", SqlDbType.Int);
            Param[1].Value = ID;


            da.ExecuteCommand("updateBankList", Param);
        }
        /// <summary>
        /// Runs delete_reamrks with no input.
        /// </summary>
        public void delete_reamrks()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("delete_reamrks", null);

        }
        /// <summary>
        /// Runs delete_reamrks1 with no input.
        /// </summary>
        public void delete_reamrks1()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("delete_reamrks1", null);

        }

        /// <summary>
        /// Runs maintenance_accRecord with no input and closes the connection afterwards.
        /// </summary>
        public void maintenance_accRecord()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("maintenance_accRecord", null);
            da.close();

        }

        /// <summary>
        /// Reads the rows that get_cast_bank returns for one ID.
        /// </summary>
        public DataTable get_cast_bank(string ID)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_cast_bank", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// An empty ID becomes NULL. Number is always sent as given.
        /// </summary>
        public void add_cast_bank(string Number,string ID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@Number", SqlDbType.NVarChar, 50);
            Param[0].Value = Number;
            Param[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            if (ID != string.Empty)
                Param[1].Value = ID;
            else
                Param[1].Value = DBNull.Value;
             da.ExecuteCommand("add_cast_bank", Param);
            da.close();
        }

        /// <summary>
        /// Sends an ID, a bank name and a number, all NVarChar with size 50. Unlike updateBankList,
        /// the ID stays text.
        /// </summary>
        public void update_acc_bank(string ID,string BankName,string number)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@BankName", SqlDbType.NVarChar, 50);
            Param[1].Value = BankName;
            Param[2] = new SqlParameter("@number", SqlDbType.NVarChar, 50);
            Param[2].Value = number;

           da.ExecuteCommand("update_acc_bank", Param);
            da.close();
        }

        /// <summary>
        /// Reads the rows of get_Acc_group with no input.
        /// </summary>
        public DataTable get_Acc_group()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_Acc_group", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// ID text goes into an Int slot, so a value such as "4" works and an empty string fails
        /// when the command runs.
        /// </summary>
        public void Update_Acc_group(string ID,string AccGroup)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@ID", SqlDbType.Int);
            Param[0].Value = ID;
            Param[1] = new SqlParameter("@AccGroup", SqlDbType.NVarChar, 50);
            Param[1].Value = AccGroup;

            da.ExecuteCommand("Update_Acc_group", Param);
            da.close();
        }

        /// <summary>
        /// An empty AccID becomes NULL. chkNonAsm is sent as Bit, and Closing is sent as given.
        /// </summary>
        public DataTable Acc_group_edit(string AccID,bool chkNonAsm,string Closing)
        {
            DataAccessLayer da = new DataAccessLayer();

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if(AccID != string.Empty)
            Param[0].Value = AccID;
            else
                Param[0].Value = DBNull.Value;

            Param[1] = new SqlParameter("@chkNonAsm", SqlDbType.Bit);
            Param[1].Value = chkNonAsm;
            Param[2] = new SqlParameter("@Closing", SqlDbType.NVarChar, 50);
            Param[2].Value = Closing;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("Acc_group_edit", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// An empty AccGroup becomes NULL. AccID is sent as given.
        /// </summary>
        public void Update_Acc_group_edit(string AccID,string AccGroup)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccGroup", SqlDbType.NVarChar, 50);
            if (AccGroup != string.Empty)
                Param[1].Value = AccGroup;
            else
                Param[1].Value = DBNull.Value;
            da.ExecuteCommand("Update_Acc_group_edit", Param);
            da.close();
        }

        /// <summary>
        /// Sends the pair AccID and AccID1, in that order, to Update_AccID_Root.
        /// </summary>
        public void Update_AccID_Root(string AccID,string AccID1)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            Param[1].Value = AccID1;
            da.ExecuteCommand("Update_AccID_Root", Param);
            da.close();
        }
        /// <summary>
        /// Returns the rows of chkAccIDAfterChange for the same pair of IDs that Update_AccID_Root
        /// takes.
        /// </summary>
        public DataTable chkAccIDAfterChange(string AccID, string AccID1)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            Param[1].Value = AccID1;
            da.open();
            DataTable dt= new DataTable();
            dt=da.SelectData("chkAccIDAfterChange", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Takes the same two IDs as chkAccIDAfterChange but calls chkAccIDAfterChange1.
        /// </summary>
        public DataTable chkAccIDAfterChange1(string AccID, string AccID1)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            Param[1].Value = AccID1;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("chkAccIDAfterChange1", Param);
            da.close();
            return dt;
        }

        /// <summary>
        /// Checks the amounts and the date in C# before sending them. Debit and Credit that do not
        /// parse as Decimal under the current culture become "0": "250.5" passes through, while ""
        /// or "n/a" become "0". An AccDate that does not parse becomes NULL.
        /// </summary>
        public void insertOtherJournal(string AccID, string Debit, string Credit, string Deteles, string AccDate, string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[6];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
         
            Param[1] = new SqlParameter("@Debit", SqlDbType.Money);

            // dmeAmount is reused for both checks. Only the success flag matters, because the
            // original text, not the parsed number, is assigned to the parameter.
            Decimal dmeAmount;
            if (Decimal.TryParse(Debit, out dmeAmount))
                Param[1].Value = Debit;
            else
                Param[1].Value = "0";

            Param[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Decimal.TryParse(Credit, out dmeAmount))
                Param[2].Value = Credit;
            else
                Param[2].Value = "0";
            Param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            Param[3].Value = Deteles;
            Param[4] = new SqlParameter("@AccDate", SqlDbType.Date);

            // A date that parses is still sent as the original string and converted again by the
            // Date parameter when the command runs.
            DateTime dtAccDtae;
            if (DateTime.TryParse(AccDate, out dtAccDtae))
                Param[4].Value = AccDate;
            else
                Param[4].Value = DBNull.Value;
            Param[5] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[5].Value = Doc;
            da.ExecuteCommand("insertOtherJournal", Param);
            da.close();

        }
        /// <summary>
        /// Runs DelectJournalOther with no input and closes the connection afterwards.
        /// </summary>
        public void DelectJournalOther()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            da.ExecuteCommand("DelectJournalOther", null);
            da.close();
        }

        /// <summary>
        /// Reads the rows that GetPrjAccCard returns for one account ID.
        /// </summary>
        public DataTable GetPrjAccCard(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("GetPrjAccCard", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// The ID text goes into an Int slot and LocalPrice is sent as Bit. Owner is declared with
        /// size 100 and Project with size 50.
        /// </summary>
        public void update_ProjectAndOwner(string ID, string AccID, string Project, string Owner, bool LocalPrice) {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[5];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@ID", SqlDbType.Int);
            Param[1].Value = ID;
            Param[2] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            Param[2].Value = Project;
            Param[3] = new SqlParameter("@Owner", SqlDbType.NVarChar, 100);
            Param[3].Value = Owner;
            Param[4] = new SqlParameter("@LocalPrice", SqlDbType.Bit);
            Param[4].Value = LocalPrice;
            da.ExecuteCommand("update_ProjectAndOwner", Param);
            da.close();
        }

        /// <summary>
        /// Sends one account ID to DeleteProjectAndOwner_tbUpdate.
        /// </summary>
        public void DeleteProjectAndOwner_tbUpdate(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[1];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            da.ExecuteCommand("DeleteProjectAndOwner_tbUpdate", Param);
            da.close();
        }
        /// <summary>
        /// OP arrives as text but is declared Int, so it must be numeric, for example "1", when the
        /// command runs.
        /// </summary>
        public DataTable getLastNewBalnceRec(string AccID,string OP)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@OP", SqlDbType.Int);
            Param[1].Value = OP;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("getLastNewBalnceRec", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// Reads the rows that getTreeIDAccUpdateMultiDB returns for one account ID.
        /// </summary>
        public DataTable getTreeIDAccUpdateMultiDB(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];

            Param[0] = new SqlParameter("@AccID ", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("getTreeIDAccUpdateMultiDB", Param);
            da.close();
            return dt;
        }
        /// <summary>
        /// TreeID text goes into an Int slot. An empty NewRoot becomes NULL, while AccRoot is sent
        /// as given even when empty.
        /// </summary>
        public void UpdateAccMultiDB(string AccID, string AccID1, string TreeID, string AccName, string AccRoot, string NewRoot)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[6];
            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;
            Param[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            Param[1].Value = AccID1;
            Param[2] = new SqlParameter("@TreeID", SqlDbType.Int);
            Param[2].Value = TreeID;
            Param[3] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
            Param[3].Value = AccName;
            Param[4] = new SqlParameter("@AccRoot", SqlDbType.NVarChar, 50);
            Param[4].Value = AccRoot;
            Param[5] = new SqlParameter("@NewRoot", SqlDbType.NVarChar, 50);
            if (NewRoot != string.Empty)
                Param[5].Value = NewRoot;
            else
                Param[5].Value = DBNull.Value;

            da.ExecuteCommand("UpdateAccMultiDB", Param);
            da.close();
        }   

        /// <summary>
        /// Reads the rows that ChkAccIdIsPrj returns for one account ID.
        /// </summary>
        public DataTable ChkAccIdIsPrj(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[1];

            Param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            Param[0].Value = AccID;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("ChkAccIdIsPrj", Param);
            da.close();
            return dt;
        }
        
        /// <summary>
        /// Sends the main account and the current user name through ExecuteCommand. The method
        /// returns nothing to its caller.
        /// </summary>
        public void GetAccNameMainAccID(string MainAcc)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = new SqlParameter("@MainAcc", SqlDbType.NVarChar, 50);
            Param[0].Value = MainAcc;
            Param[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            Param[1].Value = Properties.Settings.Default.User;
            da.ExecuteCommand("GetAccNameMainAccID", Param);
            da.close();
        }

        /// <summary>
        /// Sends a cheque number and a document and returns the rows from ChicChequeNODuplicate for
        /// the caller to inspect.
        /// </summary>
        public DataTable ChicChequeNODuplicate(string ChequeNO, string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] Param = new SqlParameter[2];

            Param[0] = new SqlParameter("@ChequeNO", SqlDbType.NVarChar, 50);
            Param[0].Value = ChequeNO;
            Param[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            Param[1].Value = Doc;

            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("ChicChequeNODuplicate", Param);
            da.close();
            return dt;
        }
    }
}
