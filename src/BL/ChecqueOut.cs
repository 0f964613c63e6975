/*
 * Wraps the stored-procedure calls for outgoing cheques. These cover books, numbered records
 * within a book, detail lines, posting, recycling, ordering and beneficiaries. Every method
 * creates its own DataAccessLayer, opens it and builds a SqlParameter array whose names must match
 * the procedure's. It then runs one procedure by name and closes. Nothing is kept between calls,
 * so the order of calls is left to the caller. Reads return the DataTable from SelectData, writes
 * use ExecuteCommand and return nothing, and three reads also pass the configured language
 * setting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and each call works with a
    /// fresh DataAccessLayer.
    /// </summary>
    class ChecqueOut
    {
        /// <summary>
        /// Registers a cheque book by passing its number, name and starting number to
        /// create_new_checueOut_book. The book number travels as Int while StartNo travels as text,
        /// so a caller holding a numeric start converts it first.
        /// </summary>
        public void create_new_checueOut_book(int checueOutBookNo, string checueOutBookName, string StartNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            // Here open comes before the parameters are built and close after the call, so the
            // connection spans this one procedure call.
            da.open();
            SqlParameter[] sp = new SqlParameter[3];
            sp[0] = new SqlParameter("@checueOutBookNo", SqlDbType.Int);
            sp[0].Value = checueOutBookNo;
            // With Size 50, ADO.NET sends at most 50 characters of a variable-length value, so a
            // longer name reaches the procedure cut to its first 50.
            sp[1] = new SqlParameter("@checueOutBookName", SqlDbType.NVarChar, 50);
            sp[1].Value = checueOutBookName;
            sp[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            sp[2].Value = StartNo;
            da.ExecuteCommand("create_new_checueOut_book", sp);
            da.close();
        }

        /// <summary>
        /// Looks up rows for the given account through get_prj_Acc_in_Dely_in and returns whatever
        /// table SelectData produces.
        /// </summary>
        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            sp[0].Value = Acc;
            sp[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // The language is read from the application's settings at the moment of the call, so
            // changing Settings.Default.language changes the next result without any other
            // argument changing.
            sp[1].Value = Properties.Settings.Default.language;
            DataTable dt = new DataTable();
            dt = da.SelectData("get_prj_Acc_in_Dely_in", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// All three arguments are sent as NVarChar(50) text, even when they hold numbers, and the
        /// procedure decides what book, no1 and no2 select. The parameters are built before open,
        /// which changes nothing because none of them touches the connection.
        /// </summary>
        public DataTable get_chiOut_to_post(string book, string no1, string no2)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[3];
            sp[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            sp[0].Value = book;
            sp[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            sp[1].Value = no1;
            sp[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            sp[2].Value = no2;
            da.open();
            DataTable tbl = new DataTable();
            tbl = da.SelectData("get_chiOut_to_post", sp);
            da.close();
            return tbl;
        }

        /// <summary>
        /// Uses the same three text parameters as get_chiOut_to_post but sends them to
        /// get_chiOut_to_Unpost, so callers switch between the two by method alone.
        /// </summary>
        public DataTable get_chiOut_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[3];
            sp[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            sp[0].Value = book;
            sp[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            sp[1].Value = no1;
            sp[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            sp[2].Value = no2;
            da.open();
            DataTable tbl = new DataTable();
            tbl = da.SelectData("get_chiOut_to_Unpost", sp);
            da.close();
            return tbl;
        }

        /// <summary>
        /// Sends only the book, as text, to chck_chkOut_sort. By contrast, sort_checqueOut_no takes
        /// the book as Int, so the same book is passed in two forms.
        /// </summary>
        public DataTable chck_chkOut_sort(string book)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            sp[0].Value = book;
            da.open();
            DataTable tbl = new DataTable();
            tbl = da.SelectData("chck_chkOut_sort", sp);
            da.close();
            return tbl;
        }

        /// <summary>
        /// Passes null in place of a parameter array because this procedure is called with no
        /// arguments.
        /// </summary>
        public DataTable get_chqueOut_book()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_chqueOut_book", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Sends the book number as Int. The result comes back as a table, so the caller pulls the
        /// value out of its rows.
        /// </summary>
        public DataTable get_last_ChecueOutNo_no(int CecqueOutBookNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@CecqueOutBookNo", SqlDbType.Int);
            sp[0].Value = CecqueOutBookNo;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_last_ChecueOutNo_no", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// Takes no arguments, so the returned table depends on get_last_cecqueOutID alone and not
        /// on any book.
        /// </summary>
        public DataTable get_last_cecqueOutID()
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_last_cecqueOutID", null);
            da.close();
            return dt;
        }

        /// <summary>
        /// Sends the same Int book parameter as get_last_ChecueOutNo_no, but calls get_checque_no1.
        /// </summary>
        public DataTable get_checque_no1(int CecqueOutBookNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@CecqueOutBookNo", SqlDbType.Int);
            sp[0].Value = CecqueOutBookNo;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_checque_no1", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// Writes one record with ten values: CecqueOutNo, CecqueOutBookNo and CecqueOutID as Int,
        /// CecqueOutDate as Date, and the rest as text. The names must match what
        /// add_checqueOutNo_no declares.
        /// </summary>
        public void add_checqueOutNo_no(int CecqueOutNo, DateTime CecqueOutDate,
            string Remarks, string CecqueOutpost, string Doc, int CecqueOutBookNo,
            string Inrecyle, int CecqueOutID, string BookName, string StartNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[10];
            sp[0] = new SqlParameter("@CecqueOutNo", SqlDbType.Int);
            sp[0].Value = CecqueOutNo;
            // SqlDbType.Date carries only the calendar date, so any time of day on CecqueOutDate
            // does not reach the procedure.
            sp[1] = new SqlParameter("@CecqueOutDate", SqlDbType.Date);
            sp[1].Value = CecqueOutDate;
            // Remarks is declared NChar(200), a fixed-length type, while the other text values in
            // this class use NVarChar.
            sp[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            sp[2].Value = Remarks;
            sp[3] = new SqlParameter("@CecqueOutpost", SqlDbType.NVarChar, 50);
            sp[3].Value = CecqueOutpost;
            sp[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[4].Value = Doc;
            sp[5] = new SqlParameter("@CecqueOutBookNo", SqlDbType.Int);
            sp[5].Value = CecqueOutBookNo;
            sp[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            sp[6].Value = Inrecyle;
            sp[7] = new SqlParameter("@CecqueOutID", SqlDbType.Int);
            sp[7].Value = CecqueOutID;
            sp[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            sp[8].Value = BookName;
            sp[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            sp[9].Value = StartNo;
            da.ExecuteCommand("add_checqueOutNo_no", sp);
            da.close();
        }

        /// <summary>
        /// Writes one detail line with 26 values. Debit, Credit and OP go as Money, AccDate and
        /// ChequeDate as Date, CecqueOutNo and CecqueOutID as Int, and the rest as NVarChar. Only
        /// CostID and Project are switched to DBNull when empty.
        /// </summary>
        public void add_chequeOut_deteles(string AccID, double Debit, double Credit, string Deteles,
            string Doc, DateTime AccDate, string post, int CecqueOutNo, int CecqueOutID,
            string InRecycle, string ChequeNO, DateTime ChequeDate, string OtherAccID, string Isbank,
            string chequeState, string IsChecque, string ChecqueType, string CostID,string Project,
            string AccBook, string OP, string chicDoc, string TaxType,
            string PrdTyp,string LoacalizationInEnt,string TaxNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[26];
            sp[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sp[0].Value = AccID;
            // Debit and Credit arrive as double and are sent as Money, a type that keeps four
            // decimal places.
            sp[1] = new SqlParameter("@Debit", SqlDbType.Money);
            sp[1].Value = Debit;
            sp[2] = new SqlParameter("@Credit", SqlDbType.Money);
            sp[2].Value = Credit;
            sp[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            sp[3].Value = Deteles;
            sp[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[4].Value = Doc;
            sp[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            sp[5].Value = AccDate;
            sp[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            sp[6].Value = post;
            sp[7] = new SqlParameter("@CecqueOutNo", SqlDbType.Int);
            sp[7].Value = CecqueOutNo;
            sp[8] = new SqlParameter("@CecqueOutID", SqlDbType.Int);
            sp[8].Value = CecqueOutID;
            sp[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            sp[9].Value = InRecycle;
            sp[10] = new SqlParameter("@ChequeNO", SqlDbType.NVarChar, 50);
            sp[10].Value = ChequeNO;
            sp[11] = new SqlParameter("@ChequeDate", SqlDbType.Date);
            sp[11].Value = ChequeDate;
            sp[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            sp[12].Value = OtherAccID;
            sp[13] = new SqlParameter("@Isbank", SqlDbType.NVarChar, 50);
            sp[13].Value = Isbank;
            sp[14] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);
            sp[14].Value = chequeState;
            sp[15] = new SqlParameter("@IsChecque", SqlDbType.NVarChar, 50);
            sp[15].Value = IsChecque;
            sp[16] = new SqlParameter("@ChecqueType", SqlDbType.NVarChar, 50);
            sp[16].Value = ChecqueType;
            sp[17] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // An empty CostID is stored as database NULL rather than as empty text. The test
            // compares with string.Empty only, so a null CostID passes it and is assigned as it
            // is.
            if (CostID != string.Empty)
                sp[17].Value = CostID;
            else sp[17].Value = DBNull.Value;
          
            sp[18] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            // Project follows the same rule: "" becomes DBNull, and any other value, including
            // whitespace such as " ", is sent unchanged.
            if (Project != string.Empty)
                sp[18].Value = Project;
            else sp[18].Value = DBNull.Value;
         
            sp[19] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            sp[19].Value = AccBook;
            // OP is a string placed in a Money parameter, and the text is converted when the
            // command runs, so it must read as a number, for example "150.25".
            sp[20] = new SqlParameter("@OP", SqlDbType.Money);
            sp[20].Value = OP;
            sp[21] = new SqlParameter("@chicDoc", SqlDbType.NVarChar, 50);
            sp[21].Value = chicDoc;
            sp[22] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            sp[22].Value = TaxType;
            sp[23] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50);
            sp[23].Value = PrdTyp;
            sp[24] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            sp[24].Value = LoacalizationInEnt;
            sp[25] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            sp[25].Value = TaxNo;
            
            // All 26 slots are filled before this call, and the array is sent as a whole.
            da.ExecuteCommand("add_chequeOut_deteles", sp);
            da.close();

        }

        /// <summary>
        /// Deletes by CecqueOutID, sent here as NVarChar(50) text, although both add methods send
        /// the same ID as Int. A caller holding 42 passes "42".
        /// </summary>
        public void delete_checqueOut_for_update(string CecqueOutID)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@CecqueOutID", SqlDbType.NVarChar, 50);
            sp[0].Value = CecqueOutID;
            da.ExecuteCommand("delete_checqueOut_for_update", sp);
            da.close();
        }

        public void update_chic_Out_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[3];
            sp[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            sp[0].Value = EntBookNo;
            sp[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            sp[1].Value = EntBookName;
            sp[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            sp[2].Value = StartNo;
            da.ExecuteCommand("update_chic_Out_book", sp);
            da.close();
        }

        /// <summary>
        /// Updates a record with seven values. Unlike add_checqueOutNo_no, it sends no ID, recycle
        /// value, book name or start number, and it adds an error value as text.
        /// </summary>
        public void update_chequeOut_no(int CecqueOutNo, DateTime CecqueOutDate,
            string Remarks, string CecqueOutpost, string Doc, int CecqueOutBookNo, string error)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[7];
            sp[0] = new SqlParameter("@CecqueOutNo", SqlDbType.Int);
            sp[0].Value = CecqueOutNo;
            sp[1] = new SqlParameter("@CecqueOutDate", SqlDbType.Date);
            sp[1].Value = CecqueOutDate;
            sp[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            sp[2].Value = Remarks;
            sp[3] = new SqlParameter("@CecqueOutpost", SqlDbType.NVarChar, 50);
            sp[3].Value = CecqueOutpost;
            sp[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[4].Value = Doc;
            sp[5] = new SqlParameter("@CecqueOutBookNo", SqlDbType.Int);
            sp[5].Value = CecqueOutBookNo;
            sp[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            sp[6].Value = error;
            da.ExecuteCommand("update_chequeOut_no", sp);
            da.close();
        }

        /// <summary>
        /// Reads details for one CecqueOutID passed as text, together with the configured language.
        /// </summary>
        public DataTable get_last_checquOut_deteles(string CecqueOutID)
        {
            
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@CecqueOutID", SqlDbType.NVarChar, 50);
            sp[0].Value = CecqueOutID;
            sp[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sp[1].Value = Properties.Settings.Default.language;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_last_checquOut_deteles", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// Takes the same inputs as get_last_checquOut_deteles, but reads through
        /// get_last_checquOut_deteles1.
        /// </summary>
        public DataTable get_last_checquOut_deteles1(string CecqueOutID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@CecqueOutID", SqlDbType.NVarChar, 50);
            sp[0].Value = CecqueOutID;
            sp[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sp[1].Value = Properties.Settings.Default.language;
            da.open();
            DataTable dt = new DataTable();
            dt = da.SelectData("get_last_checquOut_deteles1", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// Keys on Doc, the same value taken by sent_ent_detles_to_recycle and both post methods.
        /// </summary>
        public void sent_chicOut_no_to_recycle(string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp=new SqlParameter[1];
            sp[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[0].Value = Doc;
            // The square brackets are SQL Server identifier quoting, so this names the same
            // procedure as the unbracketed form.
            da.ExecuteCommand("[sent_chicOut_no_to_recycle]", sp);
            da.close();
        }

        /// <summary>
        /// Takes the same Doc as sent_chicOut_no_to_recycle. This class calls the two separately,
        /// so a caller wanting both makes both calls.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[0].Value = Doc;
            da.ExecuteCommand("sent_ent_detles_to_recycle", sp);
            da.close();
        }

        public void post_checqueOut_deteles(string Doc, string post)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[0].Value = Doc;
            sp[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sp[1].Value = post;
            da.ExecuteCommand("post_checqueOut_deteles", sp);
            da.close();
        }

        /// <summary>
        /// Takes the same two arguments as post_checqueOut_deteles but sends them to
        /// post_chequeOut_no. The class does not call one from the other.
        /// </summary>
        public void post_chequeOut_no(string Doc, string post)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sp[0].Value = Doc;
            sp[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sp[1].Value = post;
            da.ExecuteCommand("post_chequeOut_no", sp);
            da.close();
        }

        /// <summary>
        /// Passes the book and startBookNo, both as Int, to sort_checqueOut_no and returns nothing
        /// to the caller.
        /// </summary>
        public void sort_checqueOut_no(int book,int startBookNo)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            sp[0].Value = book;
            sp[1] = new SqlParameter("@startBookNo", System.Data.SqlDbType.Int);
            sp[1].Value = startBookNo;
            da.ExecuteCommand("sort_checqueOut_no", sp);
            da.close();
        }

        /// <summary>
        /// Takes the same two Int values as sort_checqueOut_no plus startOP, and sends them to
        /// Insert_chicOut_no.
        /// </summary>
        public void Insert_chicOut_no(int book, int startBookNo,string startOP)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[3];
            sp[0] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            sp[0].Value = book;
            sp[1] = new SqlParameter("@startBookNo", System.Data.SqlDbType.Int);
            sp[1].Value = startBookNo;
            // @startOP is typed Int while startOP arrives as a string. A nonempty value is
            // converted when the command runs, so "12" is accepted and "12a" fails at that point.
            sp[2] = new SqlParameter("@startOP", System.Data.SqlDbType.Int);

            // An empty startOP is sent as database NULL; any other text goes through the
            // conversion above.
            if (startOP != string.Empty)
                sp[2].Value = startOP;
            else sp[2].Value = DBNull.Value;
        
            da.ExecuteCommand("Insert_chicOut_no", sp);
            da.close();
        }
        /// <summary>
        /// Reads the beneficiary data for one account. Building the parameter before open does not
        /// change what is sent.
        /// </summary>
        public System.Data.DataTable getBeneficiary(string AccID)
        {
            DataAccessLayer da = new DataAccessLayer();
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sp[0].Value = AccID;
            DataTable dt = new DataTable();
            da.open();
            dt = da.SelectData("getBeneficiary", sp);
            da.close();
            return dt;
        }

        /// <summary>
        /// Saves a beneficiary name for an account. With Size 50, at most 50 characters of
        /// Beneficiary are sent.
        /// </summary>
        public void UpdateBeneficiary(string AccID, string Beneficiary)
        {
            DataAccessLayer da = new DataAccessLayer();
            da.open();
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sp[0].Value = AccID;
            sp[1] = new SqlParameter("@Beneficiary", SqlDbType.NVarChar, 50);
            sp[1].Value = Beneficiary;
            da.ExecuteCommand("UpdateBeneficiary", sp);
            da.close();

        }
    }
}
