/*
 * Turns report filters and option values into SqlParameter arrays and hands them to
 * DataAccessLayer. Methods that return a DataTable go through SelectData, and void methods write
 * through ExecuteCommand. No field keeps state between calls, so one instance can be reused and
 * each call builds its own connection object. Besides arguments and form checkboxes, values come
 * from Properties.Settings.Default (User, language, DB and the password). These are read at call
 * time, so a changed setting affects the next call. Report methods come in two styles: some read
 * checkboxes themselves, others take the same switches as bool arguments and can run with no form
 * open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// This is a data-access wrapper for the account-statement, trial-balance, journal, cheque and
    /// ageing reports. Each method makes its own DataAccessLayer, builds a fixed-size SqlParameter
    /// array, opens, runs one stored procedure by name, closes, and returns the DataTable or
    /// nothing. Several methods read checkbox state straight from static report forms under
    /// ALTENIX.PL.Account.AccStatment, so their result depends on those forms' current UI state as
    /// well as on their arguments. For string filters, the common rule is that String.Empty becomes
    /// DBNull, while a null string is not matched by that test and goes through as a null Value.
    /// </summary>
    class AccStatment
    {
       /// <summary>
       /// Passes null instead of a parameter array, so main_AccID runs with no arguments from this
       /// side. The table SelectData produces is handed back unchanged; this method neither filters
       /// it nor checks its row count, so an empty result reaches the caller as an empty table.
       /// </summary>
       public System.Data.DataTable main_AccID()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();

            dal.open();
            // The table created here is replaced two lines down by the one SelectData returns, so
            // the caller receives SelectData's result and not this instance. Every reading method
            // in the class repeats this pattern, so the initial allocation never changes what is
            // returned.
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("main_AccID", null);
            dal.close();
            return dt;
        }

        public System.Data.DataTable get_Acc_chic_update_bank(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = Doc;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("get_Acc_chic_update_bank", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable get_Acc_chic_update_bank1(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = Doc;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("get_Acc_chic_update_bank1", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Writes through ExecuteCommand and returns nothing, so the caller cannot learn from here
        /// how many rows changed or whether any matched. All three strings go in untested: empty
        /// stays empty text, and null becomes a null Value, for which SqlParameter lets the
        /// procedure use its declared default. The connection is opened before the array is built,
        /// unlike the report methods, but this does not change the values sent.
        /// </summary>
        public void Update_AccBank(string AccID, string Doc,string AccID1)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = Doc;

            Work[2] = new SqlParameter("@AccID1", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = AccID1;
            dal.ExecuteCommand("Update_AccBank", Work);
            dal.close();
        }
        /// <summary>
        /// Parameter list, sizes and handling match Update_AccBank exactly; only the procedure name
        /// differs. Keeping the two lists identical lets callers switch between the pair by name
        /// alone.
        /// </summary>
        public void Update_AccBank1(string AccID, string Doc, string AccID1)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = Doc;

            Work[2] = new SqlParameter("@AccID1", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = AccID1;
            dal.ExecuteCommand("Update_AccBank1", Work);
            dal.close();
        }

        /// <summary>
        /// Runs acc_table1 with no parameters. It reads neither a form nor the settings, so unlike
        /// acc_table its result depends only on what is stored in the database.
        /// </summary>
        public System.Data.DataTable acc_table1()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("acc_table1", null);
            dal.close();
            return dt;
        }
        public System.Data.DataTable get_cost_list_querey()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 50);
            // The setting is read on every call rather than cached, so a language switch made
            // while the program runs takes effect on the next call.
            Work[0].Value = Properties.Settings.Default.language;
           System.Data.DataTable dt = new System.Data.DataTable();
           dt = dal.SelectData("get_cost_list_querey", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Both arguments go in unchanged, including empty strings. A null select or cost becomes a
        /// null Value, which tells SqlParameter to let the procedure use its declared default. The
        /// write has no return value, so success is seen only through later reads.
        /// </summary>
        public void update_selected_cost_list(string select,string cost)
        {
          
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@select", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = select;
            
            Work[1] = new SqlParameter("@cost", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = cost;
            dal.ExecuteCommand("update_selected_cost_list", Work);
            dal.close();
        }

        /// <summary>
        /// Builds 33 parameters for acc_table. Three switches come from
        /// frmCurrentBalance.get_c_balance.search (chkSp, chkSelectedCost, chkDate) and two from
        /// get_c_balance itself (chkDaman, chkSelectAcc), so identical arguments can yield
        /// different rows depending on that form. The date arguments are always required by the
        /// signature but may be discarded. Remarks2 and the language use 200-character parameters;
        /// every other string uses 50.
        /// </summary>
        public System.Data.DataTable acc_table(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook, bool Balanced,bool onlyDebit, bool onlyCredit,string Remarks,bool Reject,bool Return,bool Shekaya,string Remarks2)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[33];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            // Example: AccID "" becomes DBNull, while AccID "1001" is sent as "1001". A null AccID
            // is not equal to String.Empty, so it passes the test and is placed as a null Value
            // instead of DBNull.
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // chkSp gates date1 and date2 together: checked, both dates are sent; unchecked, both
            // become DBNull whatever the caller passed. The range is therefore either fully on or
            // fully off. get_c_balance and its search member must be non-null whenever acc_table
            // runs, since the property chain is read directly.
            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.search.chkSp.Checked)
                Work[1].Value = date1;
            else
                Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.search.chkSp.Checked)
                Work[2].Value = date2;
            else
                Work[2].Value = System.DBNull.Value;
            // From here each filter string follows one pattern: a non-empty value is sent and
            // String.Empty becomes DBNull. Example: Doc "" and prdID "A1" send @Doc as DBNull and
            // @prdID as "A1", so each empty field drops out independently of the others.
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) 
                Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID;
            else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                Work[6].Value = month;
            else Work[6].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[7].Value = prdID;
            else Work[7].Value = System.DBNull.Value;
            Work[8] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[8].Value = AccBook;
            else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[9].Value = Prj; else Work[9].Value = System.DBNull.Value;
            // @CostID is filled from chkSelectedCost as the text "1" when checked and "0"
            // otherwise. It never carries an identifier from the arguments and is never DBNull, so
            // the procedure always receives one of those two strings.
            Work[10] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.search.chkSelectedCost.Checked)
                Work[10].Value = "1"; else Work[10].Value = "0";
            // @date is gated by its own checkbox, chkDate, independent of chkSp. The single date
            // and the date range can therefore be on or off separately, and with both boxes
            // checked all three dates are sent.
            Work[11] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.search.chkDate.Checked) Work[11].Value = date; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[12].Value = Debit; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[13].Value = Credit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[14].Value = prdID1; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[15].Value = deteles1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[16].Value = Tel; else Work[16].Value = System.DBNull.Value;
            // OpMax and OpMin skip the empty test: an empty string is sent as empty text, not
            // DBNull, and null becomes a null Value. Slot 17 holds @OpMax and slot 18 @OpMin, the
            // reverse of the argument order OpMin, OpMax.
            Work[17] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[17].Value = OpMax;
            Work[18] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMin;
            Work[19] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[19].Value = Stor; else Work[19].Value = System.DBNull.Value;
            Work[20] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[20].Value = Rak; else Work[20].Value = System.DBNull.Value;
            // When chkDaman on get_c_balance (not its search panel) is checked, @ChecqueType gets
            // a fixed Arabic cheque-type text; otherwise it is DBNull. No argument controls this
            // value, so only the form decides it.
            Work[21] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.chkDaman.Checked) Work[21].Value = "شيك ضمان"; else Work[21].Value = System.DBNull.Value;

            // @Selected is the inverse of chkSelectAcc: checked sends "0", unchecked sends "1".
            // Any code that compares this flag with the checkbox must account for the inversion.
            Work[22] = new SqlParameter("@Selected", System.Data.SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.Account.AccStatment.frmCurrentBalance.get_c_balance.chkSelectAcc.Checked) Work[22].Value = "0"; else Work[22].Value = "1";
            Work[23] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[23].Value = StockBook; else Work[23].Value = System.DBNull.Value;
            // The six bool arguments (Balanced, onlyDebit, onlyCredit, Reject, Return, Shekaya) go
            // straight into Bit parameters. Nothing here stops pairs such as onlyDebit and
            // onlyCredit from both being true, so how such combinations resolve is decided by the
            // procedure.
            Work[24] = new SqlParameter("@Balanced", System.Data.SqlDbType.Bit);
            Work[24].Value = Balanced;
            Work[25] = new SqlParameter("@onlyDebit", System.Data.SqlDbType.Bit);
            Work[25].Value = onlyDebit;
            Work[26] = new SqlParameter("@onlyCredit", System.Data.SqlDbType.Bit);
            Work[26].Value = onlyCredit;
            Work[27] = new SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 50);
            if (Remarks != string.Empty) Work[27].Value = Remarks; else Work[27].Value = System.DBNull.Value;
            Work[28] = new SqlParameter("@Reject", System.Data.SqlDbType.Bit);
            Work[28].Value = Reject;
            Work[29] = new SqlParameter("@Return", System.Data.SqlDbType.Bit);
            Work[29].Value = Return;
            Work[30] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            Work[30].Value = Shekaya;
            // Remarks2 has room for 200 characters against 50 for Remarks, so a longer second
            // remark reaches the procedure whole, while a Remarks value over 50 characters is cut.
            Work[31] = new SqlParameter("@Remarks2", System.Data.SqlDbType.NVarChar, 200);
            if (Remarks2 != string.Empty) Work[31].Value = Remarks2; else Work[31].Value = System.DBNull.Value;
            Work[32] = new SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 200);
            Work[32].Value = Properties.Settings.Default.language;

            // The connection opens only after all 33 slots are filled, so building the parameters
            // never holds a connection; close follows SelectData directly.
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("acc_table", Work);
            dal.close();
            return dt;


        }
        public System.Data.DataTable acc_balance(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,bool Balanced, bool Balanced1, bool Balanced2,bool Type,bool ClosedAcc,bool dateled)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[32];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // Both dates depend on frmAccBalance.get_c_balance.search.chkSp. Any two dates passed
            // while that box is clear still produce two DBNulls, so the caller's dates matter only
            // when the box is checked.
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[7].Value = prdID; else Work[7].Value = System.DBNull.Value;
            Work[8] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[8].Value = AccBook; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[9].Value = Prj; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // Same "1"/"0" text flag as in acc_table, taken from frmAccBalance's search panel, so
            // a cost selection made on the current-balance form does not carry over here.
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.search.chkSelectedCost.Checked) Work[10].Value = "1"; else Work[10].Value = "0";

            Work[11] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate on frmAccBalance's search panel decides whether @date carries the date
            // argument or DBNull, independent of the range controlled by chkSp.
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.search.chkDate.Checked) Work[11].Value = date; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[12].Value = Debit; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[13].Value = Credit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[14].Value = prdID1; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[15].Value = deteles1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[16].Value = Tel; else Work[16].Value = System.DBNull.Value;
            // As in acc_table, the operation bounds are sent raw: an empty OpMax reaches the
            // procedure as empty text rather than DBNull.
            Work[17] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[17].Value = OpMax;
            Work[18] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMin;
            Work[19] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[19].Value = Stor; else Work[19].Value = System.DBNull.Value;
            Work[20] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[20].Value = Rak; else Work[20].Value = System.DBNull.Value;
            Work[21] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            // Same fixed text or DBNull as acc_table, now taken from
            // frmAccBalance.get_c_balance.chkDaman.
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.chkDaman.Checked) 
                Work[21].Value = "شيك ضمان"; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Selected", System.Data.SqlDbType.NVarChar, 50);
            // Same inversion as acc_table: chkSelectAcc checked on frmAccBalance gives "0",
            // unchecked gives "1".
            if (ALTENIX.PL.Account.AccStatment.frmAccBalance.get_c_balance.chkSelectAcc.Checked) Work[22].Value = "0"; else Work[22].Value = "1";
            Work[23] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[23].Value = StockBook; else Work[23].Value = System.DBNull.Value;
            // @UserName carries the user stored in settings, read at call time, so results can
            // vary with that setting. acc_table sends no user value at all.
            Work[24] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
                Work[24].Value = Properties.Settings.Default.User;
            // Balanced, Balanced1 and Balanced2 are three separate bits with no dependency between
            // them here; for example, all three true are sent as three 1s.
            Work[25] = new SqlParameter("@Balanced", System.Data.SqlDbType.Bit);
            Work[25].Value = Balanced;
            Work[26] = new SqlParameter("@Balanced1", System.Data.SqlDbType.Bit);
            Work[26].Value = Balanced1;
            Work[27] = new SqlParameter("@Balanced2", System.Data.SqlDbType.Bit);
            Work[27].Value = Balanced2;
            Work[28] = new SqlParameter("@Type", System.Data.SqlDbType.Bit);
            Work[28].Value = Type;
            Work[29] = new SqlParameter("@ClosedAcc", System.Data.SqlDbType.Bit);
            Work[29].Value = ClosedAcc;
            // dateled is passed through as a bit unchanged; udate_mizan_opt stores a flag with the
            // same name, so a caller can feed a saved option straight back in here.
            Work[30] = new SqlParameter("@dateled", System.Data.SqlDbType.Bit);
            Work[30].Value = dateled;
            // The language goes last, in slot 31, as a 50-character parameter, unlike acc_table's
            // 200.
            Work[31] = new SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 50);
            Work[31].Value = Properties.Settings.Default.language;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("acc_balance", Work);
            dal.close();
            return dt;


        }
        public System.Data.DataTable acc_Mizan_Accembly(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,string AccGroup)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[26];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // Date gating reads frmAccMizanAssembly.get_c_balance.search.chkSp, so this form, and
            // not the other report forms, must be reachable when the method runs.
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[7].Value = prdID; else Work[7].Value = System.DBNull.Value;
            Work[8] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[8].Value = AccBook; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[9].Value = Prj; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // "1" or "0" from frmAccMizanAssembly's chkSelectedCost; the value is never DBNull.
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.search.chkSelectedCost.Checked) Work[10].Value = "1"; else Work[10].Value = "0";

            Work[11] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.search.chkDate.Checked) Work[11].Value = date; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[12].Value = Debit; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[13].Value = Credit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[14].Value = prdID1; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[15].Value = deteles1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[16].Value = Tel; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[17].Value = OpMax;
            Work[18] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMin;
            Work[19] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[19].Value = Stor; else Work[19].Value = System.DBNull.Value;
            Work[20] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[20].Value = Rak; else Work[20].Value = System.DBNull.Value;
            Work[21] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            // Fixed cheque-type text when frmAccMizanAssembly.get_c_balance.chkDaman is checked,
            // DBNull otherwise.
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.chkDaman.Checked) Work[21].Value = "شيك ضمان"; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Selected", System.Data.SqlDbType.NVarChar, 50);
            // This is the same checkbox Mizan_assembly_deteles reads, so both procedures receive
            // the same inverted flag when they are called with the form unchanged.
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.chkSelectAcc.Checked) Work[22].Value = "0"; else Work[22].Value = "1";
            Work[23] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[23].Value = StockBook; else Work[23].Value = System.DBNull.Value;
            Work[24] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[24].Value = Properties.Settings.Default.User;

            // AccGroup follows the empty-to-DBNull rule here, but Mizan_assembly_deteles sends the
            // same kind of value without that test. An empty group therefore reaches the two
            // procedures differently: DBNull here, empty text there.
            Work[25] = new SqlParameter("@AccGroup", System.Data.SqlDbType.NVarChar, 50);
            if (AccGroup != string.Empty) Work[25].Value = AccGroup; else Work[25].Value = System.DBNull.Value;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("acc_Mizan_Accembly", Work);
            dal.close();
            return dt;


        }
        /// <summary>
        /// Sends three values: the inverted chkSelectAcc flag from
        /// frmAccMizanAssembly.get_c_balance, the settings user, and AccGroup as given. Because it
        /// shares that checkbox with acc_Mizan_Accembly, calling the two back to back gives both
        /// the same selection state unless the form changes between the calls.
        /// </summary>
        public System.Data.DataTable Mizan_assembly_deteles(string AccGroup)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] Work = new SqlParameter[3];

            Work[0] = new SqlParameter("@Selected", System.Data.SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.Account.AccStatment.frmAccMizanAssembly.get_c_balance.chkSelectAcc.Checked) Work[0].Value = "0"; else Work[0].Value = "1";
            Work[1] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = Properties.Settings.Default.User;

            Work[2] = new SqlParameter("@AccGroup", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = AccGroup;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("Mizan_assembly_deteles", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// AccID follows the empty-to-DBNull rule, so an empty AccID sends DBNull and leaves the
        /// meaning of a missing account to acc_list_selected. A null AccID is sent as a null Value
        /// instead.
        /// </summary>
        public System.Data.DataTable acc_list_selected(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

          
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("acc_list_selected", Work);
            dal.close();
            return dt;
        }

        public System.Data.DataTable journal_reprt(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID,string month,string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook) 
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[24];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // Both range dates follow get_jornal.search.chkSp; with the box clear, the journal is
            // queried with DBNull for both ends.
            if (ALTENIX.PL.Account.AccStatment.frmJournalReprt.get_jornal.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmJournalReprt.get_jornal.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;

            // @Check comes from get_jornal.chkRows, not the search panel: the text "True" when
            // checked, DBNull otherwise. It is never the text "False" in this method.
            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.Account.AccStatment.frmJournalReprt.get_jornal.chkRows.Checked) Work[8].Value = "True"; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // The cost flag sits in slot 12 here, not slot 10 as in the account statements,
            // because the journal layout inserts @Check and the late @Rak before it.
            if (ALTENIX.PL.Account.AccStatment.frmJournalReprt.get_jornal.search.chkSelectedCost.Checked) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate on the journal's search panel gates @date separately from the range.
            if (ALTENIX.PL.Account.AccStatment.frmJournalReprt.get_jornal.search.chkDate.Checked) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            // OpMax and OpMin occupy slots 19 and 20 and, as elsewhere, are sent without the empty
            // test.
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[22].Value = StockBook; else Work[22].Value = System.DBNull.Value;
            // The settings user fills slot 23, the last index of the array, before slot 7 is
            // filled below.
            Work[23] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[23].Value = Properties.Settings.Default.User;
            // Filling slot 7 here closes the gap left after @month. Moving this block after open
            // would still fill it in time, but removing it would leave a null entry in Work when
            // the array is handed to SelectData.
            Work[7] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                Work[7].Value = Rak;
            else Work[7].Value = System.DBNull.Value;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("journal_reprt", Work);
            dal.close();
            return dt;


        }
        public System.Data.DataTable journal_reprt_offical(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[23];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // Date gating uses frmJornalOffical's search panel, separate from the frmJournalReprt
            // form used by journal_reprt.
            if (ALTENIX.PL.Account.AccStatment.frmJornalOffical.get_jornal.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmJornalOffical.get_jornal.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
          
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // "1" or "0" from frmJornalOffical's chkSelectedCost, in slot 12.
            if (ALTENIX.PL.Account.AccStatment.frmJornalOffical.get_jornal.search.chkSelectedCost.Checked) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmJornalOffical.get_jornal.search.chkDate.Checked) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            // Slots 19 and 20 hold the raw OpMax and OpMin strings.
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[22].Value = StockBook;
            else Work[22].Value = System.DBNull.Value;
            // Slots 8 and 7 are filled last, after slot 22. Together with slots 0 to 6 and 9 to
            // 22, this covers all 23 positions before open.
            Work[8] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[8].Value = Properties.Settings.Default.User;
            Work[7] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                Work[7].Value = Rak;
            else Work[7].Value = System.DBNull.Value;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("journal_reprt_offical", Work);
            dal.close();
            return dt;


        }
        /// <summary>
        /// Extends journal_reprt_offical's 23 parameters to 34 for journal_reprt_officalOP, reading
        /// frmJornalOfficalOP.get_jornal for the range, cost and single-date switches. Slots 23
        /// onward come only from arguments: the Post, UnPost, chkFreez and Deleted bits, a voucher
        /// number range, the CanceledChic bit, a user name filter and three user-action bits.
        /// </summary>
        public System.Data.DataTable journal_reprt_officalOP(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,bool Post,bool UnPost, bool chkFreez, bool Deleted, string JournalVocherOPMin,string JournalVocherOPMax,bool CanceledChic, string userName1,bool AddUser,bool EditUser,bool deleteUser)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[34];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // Both dates depend on frmJornalOfficalOP.get_jornal.search.chkSp, so this form must
            // be reachable even though the added filters come from arguments.
            if (ALTENIX.PL.Account.AccStatment.frmJornalOfficalOP.get_jornal.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmJornalOfficalOP.get_jornal.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;

            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // "1" when frmJornalOfficalOP's chkSelectedCost is checked, "0" otherwise.
            if (ALTENIX.PL.Account.AccStatment.frmJornalOfficalOP.get_jornal.search.chkSelectedCost.Checked) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmJornalOfficalOP.get_jornal.search.chkDate.Checked) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[22].Value = StockBook;
            else Work[22].Value = System.DBNull.Value;
            // As in journal_reprt_offical, the settings user and @Rak fill slots 8 and 7 after
            // slot 22, leaving no gap before slot 23.
            Work[8] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[8].Value = Properties.Settings.Default.User;
            Work[7] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                Work[7].Value = Rak;
            else Work[7].Value = System.DBNull.Value;
            // Post, UnPost, chkFreez and Deleted are forwarded as independent bits; all four true
            // or all four false are both sent as they are.
            Work[23] = new SqlParameter("@Post", System.Data.SqlDbType.Bit);
            Work[23].Value = Post;
            Work[24] = new SqlParameter("@UnPost", System.Data.SqlDbType.Bit);
            Work[24].Value = UnPost;
            Work[25] = new SqlParameter("@chkFreez", System.Data.SqlDbType.Bit);
            Work[25].Value = chkFreez;
            Work[26] = new SqlParameter("@Deleted", System.Data.SqlDbType.Bit);
            Work[26].Value = Deleted;
            // The voucher bounds arrive as strings but fill Int parameters. A non-empty value such
            // as "120" is converted to 120 when the command runs, and text that is not a whole
            // number fails at that point rather than here. An empty bound becomes DBNull, so
            // either end of the range can be left open.
            Work[27] = new SqlParameter("@JournalVocherOPMin", System.Data.SqlDbType.Int);
            if (JournalVocherOPMin != string.Empty) Work[27].Value = JournalVocherOPMin;
            else Work[27].Value = System.DBNull.Value;
            Work[28] = new SqlParameter("@JournalVocherOPMax", System.Data.SqlDbType.Int);
            if (JournalVocherOPMax != string.Empty) Work[28].Value = JournalVocherOPMax;
            else Work[28].Value = System.DBNull.Value;
            Work[29] = new SqlParameter("@CanceledChic", System.Data.SqlDbType.Bit);
            Work[29].Value = CanceledChic;
            // userName1 is a filter separate from the settings user in @UserName. It has room for
            // 100 characters and becomes DBNull when empty.
            Work[30] = new SqlParameter("@userName1", System.Data.SqlDbType.NVarChar, 100);
            if (userName1 != string.Empty) Work[30].Value = userName1;
            else Work[30].Value = System.DBNull.Value;
            // AddUser, EditUser and deleteUser are sent as independent bits, and any combination,
            // including all false, is passed on.
            Work[31] = new SqlParameter("@AddUser", System.Data.SqlDbType.Bit);
            Work[31].Value = AddUser;

            Work[32] = new SqlParameter("@EditUser", System.Data.SqlDbType.Bit);
            Work[32].Value = EditUser;

            Work[33] = new SqlParameter("@deleteUser", System.Data.SqlDbType.Bit);
            Work[33].Value = deleteUser;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("journal_reprt_officalOP", Work);
            dal.close();
            return dt;


        }
        public System.Data.DataTable current_balance(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("current_balance", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable All_Acc_statment_gen(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccID;
            Work[2] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = Properties.Settings.Default.language;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_Acc_statment_gen", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable Multi_year_statement(string AccID, DateTime date1, DateTime date2,bool PrevBalance)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[8];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmMultiYearStatment.get_statment.chkChcequeDate.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;
            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmMultiYearStatment.get_statment.chkChcequeDate.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@User", System.Data.SqlDbType.NVarChar, 50);
            Work[3].Value = Properties.Settings.Default.User;
            Work[4] = new SqlParameter("@Pass", System.Data.SqlDbType.NVarChar, 50);
            // The settings password is passed through ALTENIXLicense.Encrypt before it goes into
            // @Pass, next to the settings user in @User. The plain setting value itself is not
            // placed in any parameter.
            Work[4].Value = ALTENIXLicense.Encrypt(Properties.Settings.Default.password);
            Work[5] = new SqlParameter("@OpenEnt", System.Data.SqlDbType.Bit);
            // Example: with chkChcequeDate checked, date1, date2 and OpenEnt = 1 are sent; with it
            // clear, two DBNulls and OpenEnt = 0.
            Work[5].Value = ALTENIX.PL.Account.AccStatment.frmMultiYearStatment.get_statment.chkChcequeDate.Checked;
            Work[6] = new SqlParameter("@dateWithDetales", System.Data.SqlDbType.Bit);
            Work[6].Value = ALTENIX.PL.Account.AccStatment.frmAccStatmentGen.get_statment.dateWithDetales.Checked;
            Work[7] = new SqlParameter("@PrevBalance", System.Data.SqlDbType.Bit);
            // PrevBalance is the only bit that comes from the caller; the other two are read from
            // forms.
            Work[7].Value = (PrevBalance);

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("Multi_year_statement", Work);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Uses the same filter set as the form-driven statements, but every switch (chkSp,
        /// chkRows, chkSelectedCost, chkDate and the rest) arrives as a bool argument, so it can
        /// run with no form open. It fills slots 0 to 37 in order. After the shared filters it adds
        /// debit and credit bits, a second other-account filter, a tax number, an uncheck marker,
        /// the language, a date-detail bit and six rdb bits.
        /// </summary>
        public System.Data.DataTable All_Acc_statment_selected(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook, bool chkDebit, bool chkCredit, string OtherAccID1, string TaxNo,
                bool chkSp, bool chkWithOutLastBalance, bool chkRows, bool chkSelectedCost, bool chkDate, bool UnchkRows, bool dateWithDetales, bool rdb1, bool rdb2, bool rdb3, bool rdb4, bool rdb5, bool rdb6)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[38];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // chkSp, passed in, gates both range dates together: true sends date1 and date2, false
            // sends two DBNulls.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            // @WB inverts chkWithOutLastBalance: true sends "0" and false sends "1". For example,
            // the default false produces "1", and the flag is never DBNull.
            Work[7] = new SqlParameter("@WB", System.Data.SqlDbType.NVarChar, 50);
            if (chkWithOutLastBalance)
                Work[7].Value = "0";
            else Work[7].Value = "1";
            // @Check carries "True" when chkRows is true and DBNull otherwise. @UnCheck further
            // down carries "False" or DBNull, and the two are set independently, so both, one or
            // neither may reach the procedure.
            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
            if (chkRows)
                Work[8].Value = "True"; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // chkSelectedCost becomes "1" or "0" text, as in the form-driven methods but without
            // reading any form.
            if (chkSelectedCost)
                Work[12].Value = "1"; else Work[12].Value = "0";

            // chkDate gates @date independently of chkSp.
            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (chkDate)
                Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            // OpMax and OpMin are sent untested in slots 19 and 20, so an empty string arrives as
            // empty text.
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                Work[22].Value = Rak;
            else Work[22].Value = System.DBNull.Value;
            Work[23] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[23].Value = StockBook; else Work[23].Value = System.DBNull.Value;
            // The settings user is added even though the switches come from arguments, so the
            // result still depends on that setting.
            Work[24] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[24].Value = Properties.Settings.Default.User;
            // chkDebit and chkCredit are separate bits; nothing here keeps both from being true.
            Work[25] = new SqlParameter("@chkDebit", System.Data.SqlDbType.Bit);
            Work[25].Value = chkDebit;
            Work[26] = new SqlParameter("@chkCredit", System.Data.SqlDbType.Bit);
            Work[26].Value = chkCredit;

            // OtherAccID1 is a second other-account filter with the same empty-to-DBNull rule as
            // OtherAccID, so either, both or neither may be set.
            Work[27] = new SqlParameter("@OtherAccID1", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID1 != string.Empty) Work[27].Value = OtherAccID1; else Work[27].Value = System.DBNull.Value;

            // TaxNo becomes DBNull when empty and is otherwise sent as text of up to 50
            // characters.
            Work[28] = new SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 50);
            if (TaxNo != string.Empty) Work[28].Value = TaxNo; else Work[28].Value = System.DBNull.Value;

            Work[29] = new SqlParameter("@UnCheck", System.Data.SqlDbType.NVarChar, 50);
            if (UnchkRows)
                Work[29].Value = "False";
            else Work[29].Value = System.DBNull.Value;

            // The language setting, read at call time, goes under the lower-case name @lang.
            Work[30] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[30].Value = Properties.Settings.Default.language;

            Work[31] = new SqlParameter("@dateWithDetales", System.Data.SqlDbType.Bit);
            Work[31].Value = dateWithDetales;

            // The six rdb bits are forwarded as they arrive. No check here ensures only one is
            // true, so how several true values combine is left to the procedure.
            Work[32] = new SqlParameter("@rdb1", System.Data.SqlDbType.Bit);
            Work[32].Value = rdb1;

            Work[33] = new SqlParameter("@rdb2", System.Data.SqlDbType.Bit);
            Work[33].Value = rdb2;

            Work[34] = new SqlParameter("@rdb3", System.Data.SqlDbType.Bit);
            Work[34].Value = rdb3;

            Work[35] = new SqlParameter("@rdb4", System.Data.SqlDbType.Bit);
            Work[35].Value = rdb4;

            Work[36] = new SqlParameter("@rdb5", System.Data.SqlDbType.Bit);
            Work[36].Value = rdb5;

            Work[37] = new SqlParameter("@rdb6", System.Data.SqlDbType.Bit);
            Work[37].Value = rdb6;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_Acc_statment_selected", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable All_Acc_statment_Multy_brunch(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook, bool chkDebit, bool chkCredit, string OtherAccID1, string TaxNo,
                bool chkSp, bool chkWithOutLastBalance, bool chkRows, bool chkSelectedCost, bool chkDate, bool UnchkRows, bool dateWithDetales, bool rdb1, bool rdb2, bool rdb3, bool rdb4, bool rdb5, bool rdb6,
                bool chkCurrentDB,bool AllDoc, bool EntID, bool RecNotID, bool SalesID, bool PruchID, bool PayNotID, bool cash_ID, bool CecqueINID, bool CecqueOutID, bool SreturnID, bool PreturnID,
                bool OpenChicID, bool STransferID, bool SupVocherNo, bool DebitNotID, bool CreditNotID, bool StockInID, bool StockOutID, bool ServiceVoucheID, bool ProdectionID, bool ClaimID, bool PrjPaymentID,
                bool InventorySettlemenID, bool CrnPurchaseID, bool CrnSalesID, bool OpenEnt, bool OpenStock)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[66];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // Range dates follow the chkSp argument exactly as in All_Acc_statment_selected.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            // Same inversion as the single-branch method: chkWithOutLastBalance true sends "0".
            Work[7] = new SqlParameter("@WB", System.Data.SqlDbType.NVarChar, 50);
            if (chkWithOutLastBalance)
                Work[7].Value = "0";
            else Work[7].Value = "1";
            // @Check is the fixed text "False" in every call; All_Acc_statment_selected sends
            // "True" or DBNull in the same slot instead.
            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
                Work[8].Value = "False";
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // chkSelectedCost becomes the text "1" or "0"; it is never DBNull.
            if (chkSelectedCost)
                Work[12].Value = "1"; else Work[12].Value = "0";

            // chkDate gates @date exactly as in the single-branch method.
            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (chkDate)
                Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                Work[22].Value = Rak;
            else Work[22].Value = System.DBNull.Value;
            Work[23] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[23].Value = StockBook; else Work[23].Value = System.DBNull.Value;
            Work[24] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[24].Value = Properties.Settings.Default.User;
            // chkDebit and chkCredit are forwarded as two independent bits.
            Work[25] = new SqlParameter("@chkDebit", System.Data.SqlDbType.Bit);
            Work[25].Value = chkDebit;
            Work[26] = new SqlParameter("@chkCredit", System.Data.SqlDbType.Bit);
            Work[26].Value = chkCredit;

            Work[27] = new SqlParameter("@OtherAccID1", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID1 != string.Empty) Work[27].Value = OtherAccID1; else Work[27].Value = System.DBNull.Value;

            Work[28] = new SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 50);
            if (TaxNo != string.Empty) Work[28].Value = TaxNo; else Work[28].Value = System.DBNull.Value;

            // @UnCheck still follows UnchkRows here, "False" or DBNull, even though @Check is
            // fixed.
            Work[29] = new SqlParameter("@UnCheck", System.Data.SqlDbType.NVarChar, 50);
            if (UnchkRows)
                Work[29].Value = "False";
            else Work[29].Value = System.DBNull.Value;

            // The language setting is read at call time under @lang.
            Work[30] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[30].Value = Properties.Settings.Default.language;

            Work[31] = new SqlParameter("@dateWithDetales", System.Data.SqlDbType.Bit);
            Work[31].Value = dateWithDetales;

            Work[32] = new SqlParameter("@rdb1", System.Data.SqlDbType.Bit);
            Work[32].Value = rdb1;

            Work[33] = new SqlParameter("@rdb2", System.Data.SqlDbType.Bit);
            Work[33].Value = rdb2;

            Work[34] = new SqlParameter("@rdb3", System.Data.SqlDbType.Bit);
            Work[34].Value = rdb3;

            Work[35] = new SqlParameter("@rdb4", System.Data.SqlDbType.Bit);
            Work[35].Value = rdb4;

            Work[36] = new SqlParameter("@rdb5", System.Data.SqlDbType.Bit);
            Work[36].Value = rdb5;

            Work[37] = new SqlParameter("@rdb6", System.Data.SqlDbType.Bit);
            Work[37].Value = rdb6;

            // @DatabaseNameAscy is Properties.Settings.Default.DB when chkCurrentDB is true and an
            // empty string, not DBNull, when false. The procedure therefore receives text in both
            // cases unless the DB setting itself is null.
            Work[38] = new SqlParameter("@DatabaseNameAscy", System.Data.SqlDbType.NVarChar, 100);
            if (chkCurrentDB) Work[38].Value = Properties.Settings.Default.DB; else Work[38].Value = "";

            // AllDoc and the 26 bits after it are forwarded one per parameter, unchanged. Nothing
            // here makes AllDoc override or clear the individual document bits; that interplay is
            // left to the procedure.
            Work[39] = new SqlParameter("@AllDoc", System.Data.SqlDbType.Bit);
            Work[39].Value = AllDoc;

            Work[40] = new SqlParameter("@EntID", System.Data.SqlDbType.Bit);
            Work[40].Value = EntID;

            Work[41] = new SqlParameter("@RecNotID", System.Data.SqlDbType.Bit);
            Work[41].Value = RecNotID;

            Work[42] = new SqlParameter("@SalesID", System.Data.SqlDbType.Bit);
            Work[42].Value = SalesID;

            Work[43] = new SqlParameter("@PruchID", System.Data.SqlDbType.Bit);
            Work[43].Value = PruchID;

            Work[44] = new SqlParameter("@PayNotID", System.Data.SqlDbType.Bit);
            Work[44].Value = PayNotID;

            Work[45] = new SqlParameter("@cash_ID", System.Data.SqlDbType.Bit);
            Work[45].Value = cash_ID;

            Work[46] = new SqlParameter("@CecqueINID", System.Data.SqlDbType.Bit);
            Work[46].Value = CecqueINID;

            Work[47] = new SqlParameter("@CecqueOutID", System.Data.SqlDbType.Bit);
            Work[47].Value = CecqueOutID;

            Work[48] = new SqlParameter("@SreturnID", System.Data.SqlDbType.Bit);
            Work[48].Value = SreturnID;

            Work[49] = new SqlParameter("@PreturnID ", System.Data.SqlDbType.Bit);
            Work[49].Value = PreturnID;

            Work[50] = new SqlParameter("@OpenChicID", System.Data.SqlDbType.Bit);
            Work[50].Value = OpenChicID;

            Work[51] = new SqlParameter("@STransferID", System.Data.SqlDbType.Bit);
            Work[51].Value = STransferID;

            Work[52] = new SqlParameter("@SupVocherNo", System.Data.SqlDbType.Bit);
            Work[52].Value = SupVocherNo;

            Work[53] = new SqlParameter("@DebitNotID", System.Data.SqlDbType.Bit);
            Work[53].Value = DebitNotID;

            Work[54] = new SqlParameter("@CreditNotID", System.Data.SqlDbType.Bit);
            Work[54].Value = CreditNotID;

            Work[55] = new SqlParameter("@StockInID", System.Data.SqlDbType.Bit);
            Work[55].Value = StockInID;

            Work[56] = new SqlParameter("@StockOutID", System.Data.SqlDbType.Bit);
            Work[56].Value = StockOutID;

            Work[57] = new SqlParameter("@ServiceVoucheID", System.Data.SqlDbType.Bit);
            Work[57].Value = ServiceVoucheID;

            Work[58] = new SqlParameter("@ProdectionID", System.Data.SqlDbType.Bit);
            Work[58].Value = ProdectionID;

            Work[59] = new SqlParameter("@ClaimID", System.Data.SqlDbType.Bit);
            Work[59].Value = ClaimID;

            Work[60] = new SqlParameter("@PrjPaymentID", System.Data.SqlDbType.Bit);
            Work[60].Value = PrjPaymentID;

            Work[61] = new SqlParameter("@InventorySettlemenID", System.Data.SqlDbType.Bit);
            Work[61].Value = InventorySettlemenID;

            Work[62] = new SqlParameter("@CrnPurchaseID", System.Data.SqlDbType.Bit);
            Work[62].Value = CrnPurchaseID;

            Work[63] = new SqlParameter("@CrnSalesID", System.Data.SqlDbType.Bit);
            Work[63].Value = CrnSalesID;

            Work[64] = new SqlParameter("@OpenStock", System.Data.SqlDbType.Bit);
            Work[64].Value = OpenStock;

            Work[65] = new SqlParameter("@OpenEnt", System.Data.SqlDbType.Bit);
            Work[65].Value = OpenEnt;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_Acc_statment_Multy_brunch", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends AccID as given, with no empty-to-DBNull test, so an empty AccID reaches
        /// age_balance as empty text. The next four methods share this one-parameter shape and
        /// differ only in procedure name.
        /// </summary>
        public System.Data.DataTable age_balance(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("age_balance", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable get_afterChicBalance(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("get_afterChicBalance", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable get_acc_credit(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("get_acc_credit", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable age_checque(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("age_checque", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable checque_collection(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("checque_collection", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable All_checque_statment_selected(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak,DateTime chkdate1,DateTime chkdate2, string StockBook,bool Return, bool chkSp, bool chkRows1, bool chkSelectedCost, bool chkDate, bool chkBalnced, bool chkDaman, bool chkChcequeDate, bool chkReject,bool Shekaya)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[32];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // chkSp gates the posting-date range; the cheque-date range below has its own switch.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp)  Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
         
            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
            // chkRows1 decides @Check: "True" or DBNull, never "False".
            if (chkRows1)  Work[8].Value = "True"; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // chkSelectedCost becomes "1" or "0" text in slot 12.
            if (chkSelectedCost) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate gates the single @date, independent of both ranges.
            if (chkDate) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            // OpMax and OpMin are sent untested in slots 19 and 20.
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[22].Value = Rak; else Work[22].Value = System.DBNull.Value;
            // @chequeState receives the chkBalnced argument as a bit, under a name that differs
            // from the argument's.
            Work[23] = new SqlParameter("@chequeState", System.Data.SqlDbType.Bit);
            Work[23].Value = chkBalnced;
            // chkDaman true sends the fixed Arabic cheque-type text, and false sends DBNull; this
            // is a text parameter here, not a bit.
            Work[24] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            if (chkDaman) 
                Work[24].Value = "شيك ضمان"; else Work[24].Value = System.DBNull.Value;

            // chkChcequeDate gates chkdate1 and chkdate2 together, separately from chkSp, which
            // gates date1 and date2. Both ranges can therefore be active at once, and four dates
            // are sent.
            Work[25] = new SqlParameter("@chkdate1", System.Data.SqlDbType.Date);
            if (chkChcequeDate) Work[25].Value = chkdate1; else Work[25].Value = System.DBNull.Value;
            Work[26] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[26].Value = StockBook; else Work[26].Value = System.DBNull.Value;
            // Filling slot 7 here completes the array; together with slots 0 to 6 and 8 to 31
            // every index is set before open.
            Work[7] = new SqlParameter("@chkdate2", System.Data.SqlDbType.Date);
            if (chkChcequeDate) Work[7].Value = chkdate2; else Work[7].Value = System.DBNull.Value;
            // chkReject, Return and Shekaya are forwarded as three independent bits.
            Work[27] = new SqlParameter("@Reject", System.Data.SqlDbType.Bit);
            Work[27].Value = chkReject;
            Work[28] = new SqlParameter("@Return", System.Data.SqlDbType.Bit);
            Work[28].Value = Return;
            // The settings user and language are added after the argument-driven values, in slots
            // 29 and 30.
            Work[29] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[29].Value = Properties.Settings.Default.User;
            Work[30] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[30].Value = Properties.Settings.Default.language;
            Work[31] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            Work[31].Value = Shekaya;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_checque_statment_selected", Work);
            dal.close();
            return dt;
        }
        public System.Data.DataTable All_checque_statment_Multy_brunch(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, DateTime chkdate1, DateTime chkdate2, string StockBook, bool Return, bool chkSp, bool chkRows1, bool chkSelectedCost, bool chkDate, bool chkBalnced, bool chkDaman, bool chkChcequeDate, bool chkReject, bool Shekaya, bool chkCurrentDB,
                bool AllDoc, bool EntID, bool RecNotID, bool SalesID, bool PruchID, bool PayNotID, bool cash_ID, bool CecqueINID, bool CecqueOutID, bool SreturnID, bool PreturnID, bool OpenChicID, bool STransferID, bool SupVocherNo, bool DebitNotID, bool CreditNotID, bool StockInID, bool StockOutID, bool ServiceVoucheID, bool ProdectionID,bool ClaimID,bool PrjPaymentID, bool InventorySettlemenID, bool CrnPurchaseID, bool CrnSalesID, bool OpenEnt, bool OpenStock)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[60];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // chkSp gates date1 and date2 together, as in the single-branch cheque method.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;

            // @Check is a constant literal here; All_checque_statment_selected derives it from
            // chkRows1 instead.
            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
            Work[8].Value = "Fales";
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            if (chkSelectedCost) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (chkDate) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[22].Value = Rak; else Work[22].Value = System.DBNull.Value;
            // chkBalnced goes to @chequeState as a bit, the same mapping as the single-branch
            // method.
            Work[23] = new SqlParameter("@chequeState", System.Data.SqlDbType.Bit);
            Work[23].Value = chkBalnced;
            Work[24] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            if (chkDaman)
                Work[24].Value = "شيك ضمان"; else Work[24].Value = System.DBNull.Value;

            // chkChcequeDate gates both cheque dates; the second one again lands in slot 7.
            Work[25] = new SqlParameter("@chkdate1", System.Data.SqlDbType.Date);
            if (chkChcequeDate) Work[25].Value = chkdate1; else Work[25].Value = System.DBNull.Value;
            Work[26] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[26].Value = StockBook; else Work[26].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@chkdate2", System.Data.SqlDbType.Date);
            if (chkChcequeDate) Work[7].Value = chkdate2; else Work[7].Value = System.DBNull.Value;
            Work[27] = new SqlParameter("@Reject", System.Data.SqlDbType.Bit);
            Work[27].Value = chkReject;
            Work[28] = new SqlParameter("@Return", System.Data.SqlDbType.Bit);
            Work[28].Value = Return;
            Work[29] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[29].Value = Properties.Settings.Default.User;
            Work[30] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[30].Value = Properties.Settings.Default.language;
            Work[31] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            Work[31].Value = Shekaya;
            // Same rule as the account multi-branch method: the DB setting when chkCurrentDB is
            // true, an empty string otherwise.
            Work[32] = new SqlParameter("@DatabaseNameAscy", System.Data.SqlDbType.NVarChar, 100);
            if (chkCurrentDB) Work[32].Value = Properties.Settings.Default.DB; else Work[32].Value = "";

            // AllDoc and the 26 document bits after it are forwarded unchanged, one per parameter.
            Work[33] = new SqlParameter("@AllDoc", System.Data.SqlDbType.Bit);
            Work[33].Value = AllDoc;

            Work[34] = new SqlParameter("@EntID", System.Data.SqlDbType.Bit);
            Work[34].Value = EntID;

            Work[35] = new SqlParameter("@RecNotID", System.Data.SqlDbType.Bit);
            Work[35].Value = RecNotID;

            Work[36] = new SqlParameter("@SalesID", System.Data.SqlDbType.Bit);
            Work[36].Value = SalesID;

            Work[37] = new SqlParameter("@PruchID", System.Data.SqlDbType.Bit);
            Work[37].Value = PruchID;

            Work[38] = new SqlParameter("@PayNotID", System.Data.SqlDbType.Bit);
            Work[38].Value = PayNotID;

            Work[39] = new SqlParameter("@cash_ID", System.Data.SqlDbType.Bit);
            Work[39].Value = cash_ID;

            Work[40] = new SqlParameter("@CecqueINID", System.Data.SqlDbType.Bit);
            Work[40].Value = CecqueINID;

            Work[41] = new SqlParameter("@CecqueOutID", System.Data.SqlDbType.Bit);
            Work[41].Value = CecqueOutID;

            Work[42] = new SqlParameter("@SreturnID", System.Data.SqlDbType.Bit);
            Work[42].Value = SreturnID;

            Work[43] = new SqlParameter("@PreturnID ", System.Data.SqlDbType.Bit);
            Work[43].Value = PreturnID;

            Work[44] = new SqlParameter("@OpenChicID", System.Data.SqlDbType.Bit);
            Work[44].Value = OpenChicID;

            Work[45] = new SqlParameter("@STransferID", System.Data.SqlDbType.Bit);
            Work[45].Value = STransferID;

            Work[46] = new SqlParameter("@SupVocherNo", System.Data.SqlDbType.Bit);
            Work[46].Value = SupVocherNo;

            Work[47] = new SqlParameter("@DebitNotID", System.Data.SqlDbType.Bit);
            Work[47].Value = DebitNotID;

            Work[48] = new SqlParameter("@CreditNotID", System.Data.SqlDbType.Bit);
            Work[48].Value = CreditNotID;

            Work[49] = new SqlParameter("@StockInID", System.Data.SqlDbType.Bit);
            Work[49].Value = StockInID;

            Work[50] = new SqlParameter("@StockOutID", System.Data.SqlDbType.Bit);
            Work[50].Value = StockOutID;

            Work[51] = new SqlParameter("@ServiceVoucheID", System.Data.SqlDbType.Bit);
            Work[51].Value = ServiceVoucheID;

            Work[52] = new SqlParameter("@ProdectionID", System.Data.SqlDbType.Bit);
            Work[52].Value = ProdectionID;

            Work[53] = new SqlParameter("@ClaimID", System.Data.SqlDbType.Bit);
            Work[53].Value = ClaimID;

            Work[54] = new SqlParameter("@PrjPaymentID", System.Data.SqlDbType.Bit);
            Work[54].Value = PrjPaymentID;

            Work[55] = new SqlParameter("@InventorySettlemenID", System.Data.SqlDbType.Bit);
            Work[55].Value = InventorySettlemenID;

            Work[56] = new SqlParameter("@CrnPurchaseID", System.Data.SqlDbType.Bit);
            Work[56].Value = CrnPurchaseID;

            Work[57] = new SqlParameter("@CrnSalesID", System.Data.SqlDbType.Bit);
            Work[57].Value = CrnSalesID;

            Work[58] = new SqlParameter("@OpenStock", System.Data.SqlDbType.Bit);
            Work[58].Value = OpenStock;

            Work[59] = new SqlParameter("@OpenEnt", System.Data.SqlDbType.Bit);
            Work[59].Value = OpenEnt;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_checque_statment_Multy_brunch", Work);
            dal.close();
            return dt;
        }

        public System.Data.DataTable All_checque_statment(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, DateTime chkdate1, DateTime chkdate2, string StockBook, bool Return, bool StartChic, bool ChicIn, bool chicOut,int SortingBy,bool Shekaya,bool Holded)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[38];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // chkSp on frmAllCheque's search panel gates both range dates.
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.search.chkSp.Checked)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;

            Work[8] = new SqlParameter("@Check", System.Data.SqlDbType.NVarChar, 50);
            // @Check comes from get_statment.chkRows1: "True" or DBNull.
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkRows1.Checked) Work[8].Value = "True"; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[9].Value = prdID; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[10].Value = AccBook; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[11].Value = Prj; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // "1" or "0" from frmAllCheque's chkSelectedCost.
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.search.chkSelectedCost.Checked) Work[12].Value = "1"; else Work[12].Value = "0";

            Work[13] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate on frmAllCheque's search panel gates @date.
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.search.chkDate.Checked) Work[13].Value = date; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[14].Value = Debit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[15].Value = Credit; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[16].Value = prdID1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[17].Value = deteles1; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[18].Value = Tel; else Work[18].Value = System.DBNull.Value;
            // OpMax and OpMin are again sent raw in slots 19 and 20.
            Work[19] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMax;
            Work[20] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[20].Value = OpMin;
            Work[21] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[21].Value = Stor; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[22].Value = Rak;
            else Work[22].Value = System.DBNull.Value;
            // chkBalnced and chkDaman are sent as bits straight from the checkboxes. Neither has a
            // DBNull case, so an unchecked box always sends 0.
            Work[23] = new SqlParameter("@chequeState", System.Data.SqlDbType.Bit);
            Work[23].Value = ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkBalnced.Checked;
            Work[24] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.Bit);
            Work[24].Value = ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkDaman.Checked;


            // chkChcequeDate on get_statment gates both cheque dates; slot 7 again receives
            // @chkdate2.
            Work[25] = new SqlParameter("@chkdate1", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkChcequeDate.Checked) Work[25].Value = chkdate1; else Work[25].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@chkdate2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkChcequeDate.Checked) Work[7].Value = chkdate2; else Work[7].Value = System.DBNull.Value;
                
            // chkTahseel and chkSadad are forwarded as bits taken directly from the form, with no
            // argument override.
            Work[26] = new SqlParameter("Tahseel", System.Data.SqlDbType.Bit);
                Work[26].Value = ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkTahseel.Checked;
                Work[27] = new SqlParameter("@Sadad", System.Data.SqlDbType.Bit);
                Work[27].Value = ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkSadad.Checked;
      
            // The connection opens here, before slots 28 to 37 are filled, so it stays open while
            // the rest of the array is built. SelectData still sees all 38 slots because it runs
            // only after they are set.
            dal.open();


            Work[28] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[28].Value = StockBook; else Work[28].Value = System.DBNull.Value;
            // chkReject comes from the form, while Return comes from the argument, so the two
            // rejection-related bits have different sources.
            Work[29] = new SqlParameter("@Reject", System.Data.SqlDbType.Bit);
            Work[29].Value = ALTENIX.PL.Account.AccStatment.frmAllCheque.get_statment.chkReject.Checked;
            Work[30] = new SqlParameter("@Return", System.Data.SqlDbType.Bit);
            Work[30].Value = Return;
            // The settings user is read at call time into slot 31.
            Work[31] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[31].Value = Properties.Settings.Default.User;
            // StartChic, ChicIn and chicOut are three independent bits from the caller; all true
            // or all false are passed as they are.
            Work[32] = new SqlParameter("@StartChic", System.Data.SqlDbType.Bit);
            Work[32].Value = StartChic;
            Work[33] = new SqlParameter("@ChicIn", System.Data.SqlDbType.Bit);
            Work[33].Value = ChicIn;
            Work[34] = new SqlParameter("@chicOut", System.Data.SqlDbType.Bit);
            Work[34].Value = chicOut;
            // SortingBy is the only Int value from the caller in this method and is passed without
            // a range check; which numbers are meaningful is decided by the procedure.
            Work[35] = new SqlParameter("@SortingBy", System.Data.SqlDbType.Int);
            Work[35].Value = SortingBy;
            Work[36] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            Work[36].Value = Shekaya;
            Work[37] = new SqlParameter("@Holded", System.Data.SqlDbType.Bit);
            Work[37].Value = Holded;

            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("All_checque_statment", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read of get_final_acoount; the result depends only on stored data.
        /// </summary>
        public System.Data.DataTable get_final_acoount()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();

            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("get_final_acoount", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Writes one bit and two strings through update_acc_check. AccEntraceID and tab are sent
        /// as given, so empty strings stay empty and null becomes a null Value.
        /// </summary>
        public void update_acc_check( bool AccstatmentCheck, string AccEntraceID, string tab)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccstatmentCheck", System.Data.SqlDbType.Bit);
            Work[0].Value = AccstatmentCheck;

            Work[1] = new SqlParameter("@AccEntraceID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccEntraceID;
            Work[2] = new SqlParameter("@tab", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = tab;
            dal.ExecuteCommand("update_acc_check", Work);
            dal.close();
        }
        /// <summary>
        /// Deteles has room for 200 characters, four times the 50 of AccEntraceID. The value goes
        /// in unchanged, including empty text.
        /// </summary>
        public void update_deteles( string AccEntraceID,string Deteles)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 200);
            Work[0].Value = Deteles;
            Work[1] = new SqlParameter("@AccEntraceID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccEntraceID;
            dal.ExecuteCommand("update_deteles", Work);
            dal.close();
        }
        /// <summary>
        /// Same two parameters and sizes as update_deteles, sent to update_Acc_apply, so a caller
        /// can route the same pair to either procedure.
        /// </summary>
        public void update_Acc_apply(string AccEntraceID,string Deteles)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 200);
            Work[0].Value = Deteles;
            Work[1] = new SqlParameter("@AccEntraceID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccEntraceID;
            dal.ExecuteCommand("update_Acc_apply", Work);
            dal.close();
        }
        /// <summary>
        /// Sends the Selcted bit, AccID and List as given through Update_Acc_tree_selected.
        /// Repeated calls with the same values issue the same command each time, since nothing here
        /// tracks earlier calls.
        /// </summary>
        public void Update_Acc_tree_selected( bool Selcted,  string AccID, string List)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@Selcted", System.Data.SqlDbType.Bit);
            Work[0].Value = Selcted;

            Work[1] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AccID;
            Work[2] = new SqlParameter("@List", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = List;
            dal.ExecuteCommand("Update_Acc_tree_selected", Work);
            dal.close();
        }
        /// <summary>
        /// Saves 19 option values through Update_acc_statment_option. The first 12 are strings sent
        /// as NVarChar(50) exactly as given, and the last 7 are bits. The caller decides how each
        /// checkbox is encoded in the string slots, since this method converts nothing. The same
        /// values sent twice produce the same write twice.
        /// </summary>
        public void Update_acc_statment_option(string WB, string CheckRow, string AccID, string AccOther, string chkColom, string SchkBalnced, string SchkDaman, string Schkselect1
            , string SchkRows1, string AccStatmentchkReject, string AccStatmentchkSno, string AccStatmentchkTaxNo, bool chkReturn,bool chkDebit,bool chkCredit,bool dateWithDetales,bool Shekaya
            ,bool chkpnlAgeBalance, bool chkpnlChkBalance)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[19];
            Work[0] = new SqlParameter("@WB", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = WB;

            Work[1] = new SqlParameter("@CheckRow", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = CheckRow;
            Work[2] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = AccID;
            Work[3] = new SqlParameter("@AccOther", System.Data.SqlDbType.NVarChar, 50);
            Work[3].Value = AccOther;
            Work[4] = new SqlParameter("@chkColom", System.Data.SqlDbType.NVarChar, 50);
            Work[4].Value = chkColom;

            Work[5] = new SqlParameter("@SchkBalnced", System.Data.SqlDbType.NVarChar, 50);
            Work[5].Value = SchkBalnced;
            Work[6] = new SqlParameter("@SchkDaman", System.Data.SqlDbType.NVarChar, 50);
            Work[6].Value = SchkDaman;
            Work[7] = new SqlParameter("@Schkselect1", System.Data.SqlDbType.NVarChar, 50);
            Work[7].Value = Schkselect1;
            Work[8] = new SqlParameter("@SchkRows1", System.Data.SqlDbType.NVarChar, 50);
            Work[8].Value = SchkRows1;

            Work[9] = new SqlParameter("@AccStatmentchkReject", System.Data.SqlDbType.NVarChar, 50);
            Work[9].Value = AccStatmentchkReject;
            Work[10] = new SqlParameter("@AccStatmentchkSno", System.Data.SqlDbType.NVarChar, 50);
            Work[10].Value = AccStatmentchkSno;
            Work[11] = new SqlParameter("@AccStatmentchkTaxNo", System.Data.SqlDbType.NVarChar, 50);
            Work[11].Value = AccStatmentchkTaxNo;
            // From slot 12 on, the options switch from strings to bits, so chkReturn onward must
            // be passed as bools rather than text.
            Work[12] = new SqlParameter("@chkReturn", System.Data.SqlDbType.Bit);
            Work[12].Value = chkReturn;
            Work[13] = new SqlParameter("@chkDebit", System.Data.SqlDbType.Bit);
            Work[13].Value = chkDebit;
            Work[14] = new SqlParameter("@chkCredit", System.Data.SqlDbType.Bit);
            Work[14].Value = chkCredit;
            Work[15] = new SqlParameter("@dateWithDetales", System.Data.SqlDbType.Bit);
            Work[15].Value = dateWithDetales;
            Work[16] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            Work[16].Value = Shekaya;
            Work[17] = new SqlParameter("@chkpnlAgeBalance", System.Data.SqlDbType.Bit);
            Work[17].Value = chkpnlAgeBalance;

            Work[18] = new SqlParameter("@chkpnlChkBalance", System.Data.SqlDbType.Bit);
            Work[18].Value = chkpnlChkBalance;
            dal.ExecuteCommand("Update_acc_statment_option", Work);
            dal.close();
        }
        /// <summary>
        /// Saves 10 cheque-report options: seven strings followed by three bits, in argument order,
        /// with no empty or null handling.
        /// </summary>
        public void Update_AllChek_option(string Allchkselect,string AllSchkRows,string AllchkBalnced,string AllchkDaman,string AllchkTahseel,string AllchkSadad, string AllchkReject,bool chkReturn,bool AllChkShekaya,bool AllChkHolded)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[10];
            Work[0] = new SqlParameter("@Allchkselect", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = Allchkselect;

            Work[1] = new SqlParameter("@AllSchkRows", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = AllSchkRows;
            Work[2] = new SqlParameter("@AllchkBalnced", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = AllchkBalnced;
            Work[3] = new SqlParameter("@AllchkDaman", System.Data.SqlDbType.NVarChar, 50);
            Work[3].Value = AllchkDaman;
            Work[4] = new SqlParameter("@AllchkTahseel", System.Data.SqlDbType.NVarChar, 50);
            Work[4].Value = AllchkTahseel;

            Work[5] = new SqlParameter("@AllchkSadad", System.Data.SqlDbType.NVarChar, 50);
            Work[5].Value = AllchkSadad;
            Work[6] = new SqlParameter("@AllchkReject", System.Data.SqlDbType.NVarChar, 50);
            Work[6].Value = AllchkReject;
            Work[7] = new SqlParameter("@chkReturn", System.Data.SqlDbType.Bit);
            Work[7].Value = chkReturn;
            Work[8] = new SqlParameter("@AllChkShekaya", System.Data.SqlDbType.Bit);
            Work[8].Value = AllChkShekaya;
            Work[9] = new SqlParameter("@AllChkHolded", System.Data.SqlDbType.Bit);
            Work[9].Value = AllChkHolded;
            dal.ExecuteCommand("Update_AllChek_option", Work);
            dal.close();
        }
        /// <summary>
        /// Saves four journal options, all as NVarChar(50) strings taken as given.
        /// </summary>
        public void Update_Jornal_option(string JornalCheck, string JornalOnlyChek, string JournalRptchkSno,string JournalRptchkchkTaxNo)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[4];
            Work[0] = new SqlParameter("@JornalCheck", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = JornalCheck;
            Work[1] = new SqlParameter("@JornalOnlyChek", System.Data.SqlDbType.NVarChar, 50);
            Work[1].Value = JornalOnlyChek;
            Work[2] = new SqlParameter("@JournalRptchkSno", System.Data.SqlDbType.NVarChar, 50);
            Work[2].Value = JournalRptchkSno;
            Work[3] = new SqlParameter("@JournalRptchkchkTaxNo", System.Data.SqlDbType.NVarChar, 50);
            Work[3].Value = JournalRptchkchkTaxNo;
            dal.ExecuteCommand("Update_Jornal_option", Work);
            dal.close();
        }
        /// <summary>
        /// Parameterless read through get_acc_statmen_option; the returned table is passed straight
        /// through.
        /// </summary>
        public System.Data.DataTable get_acc_statmen_option()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dal.SelectData("get_acc_statmen_option", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read through get_mizan_current_option.
        /// </summary>
        public System.Data.DataTable get_mizan_current_option()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dal.SelectData("get_mizan_current_option", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Turns seven bools from the caller into seven bit parameters in the same order and writes
        /// them; nothing is read back here.
        /// </summary>
        public void udate_mizan_opt( bool MizanchkDaman, bool MizanchkAct, bool mizanchkBalanced, bool mizanchkBalanced1,bool chkMainAcc,bool chkClosedAcc,bool dateled)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[7];
            Work[0] = new SqlParameter("@MizanchkDaman", System.Data.SqlDbType.Bit);
            Work[0].Value = MizanchkDaman;
            Work[1] = new SqlParameter("@MizanchkAct", System.Data.SqlDbType.Bit);
            Work[1].Value = MizanchkAct;
            Work[2] = new SqlParameter("@mizanchkBalanced", System.Data.SqlDbType.Bit);
            Work[2].Value = mizanchkBalanced;
            Work[3] = new SqlParameter("@minanchkBalanced1", System.Data.SqlDbType.Bit);
            Work[3].Value = mizanchkBalanced1;
            Work[4] = new SqlParameter("@chkMainAcc", System.Data.SqlDbType.Bit);
            Work[4].Value = chkMainAcc;

            Work[5] = new SqlParameter("@chkClosedAcc", System.Data.SqlDbType.Bit);
            Work[5].Value = chkClosedAcc;
            Work[6] = new SqlParameter("@dateled", System.Data.SqlDbType.Bit);
            Work[6].Value = dateled;
            dal.ExecuteCommand("udate_mizan_opt", Work);
            dal.close();
        }
        public void udate_Current_opt( bool CurrentchkDaman, bool CurrentchkBalanced, bool onlyDebit, bool onlyCredit,bool Reject,bool Return,bool Shekaya)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[7];
            Work[0] = new SqlParameter("@CurrentchkDaman", System.Data.SqlDbType.Bit);
            Work[0].Value = CurrentchkDaman;
            Work[1] = new SqlParameter("@CurrentchkBalanced", System.Data.SqlDbType.Bit);
            Work[1].Value = CurrentchkBalanced;
            Work[2] = new SqlParameter("@onlyDebit", System.Data.SqlDbType.Bit);
            Work[2].Value = onlyDebit;
            Work[3] = new SqlParameter("@onlyCredit", System.Data.SqlDbType.Bit);
            Work[3].Value = onlyCredit;
            Work[4] = new SqlParameter("@chkReject", System.Data.SqlDbType.Bit);
            Work[4].Value = Reject;
            Work[5] = new SqlParameter("@chkReturn", System.Data.SqlDbType.Bit);
            Work[5].Value = Return;
            Work[6] = new SqlParameter("@chkShekaya", System.Data.SqlDbType.Bit);
            Work[6].Value = Shekaya;
            dal.ExecuteCommand("udate_Current_opt", Work);
            dal.close();
        }
        /// <summary>
        /// Parameterless read through chk_acc_asm_empty; the caller inspects the returned table
        /// itself.
        /// </summary>
        public System.Data.DataTable chk_acc_asm_empty()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dal.SelectData("chk_acc_asm_empty", null);
            dal.close();
            return dt;
        }
        public System.Data.DataTable MonthlyBalance(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,bool DebitCredit)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[25];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // chkSp on frmMonthlyBalance's search panel gates both range dates together.
            if (ALTENIX.PL.Account.AccStatment.frmMonthlyBalance.get_statment.search.chkSp.Checked) Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmMonthlyBalance.get_statment.search.chkSp.Checked) Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[7].Value = prdID; else Work[7].Value = System.DBNull.Value;
            Work[8] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[8].Value = AccBook; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[9].Value = Prj; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // "1" or "0" from frmMonthlyBalance's chkSelectedCost.
            if (ALTENIX.PL.Account.AccStatment.frmMonthlyBalance.get_statment.search.chkSelectedCost.Checked) Work[10].Value = "1"; else Work[10].Value = "0";

            Work[11] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate on the same panel gates @date.
            if (ALTENIX.PL.Account.AccStatment.frmMonthlyBalance.get_statment.search.chkDate.Checked) Work[11].Value = date; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[12].Value = Debit; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[13].Value = Credit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[14].Value = prdID1; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[15].Value = deteles1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[16].Value = Tel; else Work[16].Value = System.DBNull.Value;
            // OpMax and OpMin go in raw in slots 17 and 18, as in acc_table.
            Work[17] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[17].Value = OpMax;
            Work[18] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMin;
            Work[19] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[19].Value = Stor; else Work[19].Value = System.DBNull.Value;
            Work[20] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[20].Value = Rak; else Work[20].Value = System.DBNull.Value;
            Work[21] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[21].Value = StockBook; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[22].Value = Properties.Settings.Default.User;
            Work[23] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[23].Value = Properties.Settings.Default.language;
            // DebitCredit is the only switch from the caller; all the others here come from the
            // form.
            Work[24] = new SqlParameter("@DebitCredit", System.Data.SqlDbType.Bit);
            Work[24].Value = DebitCredit;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("MonthlyBalance", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends AccID and Date as given and IsDebit as a bit. Date is never gated by a checkbox,
        /// so every call passes a concrete date.
        /// </summary>
        public System.Data.DataTable AgeBalanceStatement(string AccID,DateTime Date,bool IsDebit)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@Date", System.Data.SqlDbType.Date);
            Work[1].Value = Date;
            Work[2] = new SqlParameter("@IsDebit", System.Data.SqlDbType.Bit);
            Work[2].Value = IsDebit;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AgeBalanceStatement", Work);
            dal.close();
            return dt;
        }

        public System.Data.DataTable Multi_year_Prj_statement(string Project,DateTime Date1,DateTime Date2,bool chkDate)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[4];
            Work[0] = new SqlParameter("@Project", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = Project;
            Work[1] = new SqlParameter("@Date1", System.Data.SqlDbType.Date);
            if (chkDate) Work[1].Value = Date1; else Work[1].Value = System.DBNull.Value;
            Work[2] = new SqlParameter("@Date2", System.Data.SqlDbType.Date);
            if (chkDate) Work[2].Value = Date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@chkDate", System.Data.SqlDbType.Bit);
            Work[3].Value = chkDate;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("Multi_year_Prj_statement", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Identical parameters to Multi_year_Prj_statement, sent to
        /// Multi_year_Prj_statement_detales, so the same arguments drive both calls.
        /// </summary>
        public System.Data.DataTable Multi_year_Prj_statement_detales(string Project, DateTime Date1, DateTime Date2, bool chkDate)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[4];
            Work[0] = new SqlParameter("@Project", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = Project;
            Work[1] = new SqlParameter("@Date1", System.Data.SqlDbType.Date);
            if (chkDate) Work[1].Value = Date1; else Work[1].Value = System.DBNull.Value;
            Work[2] = new SqlParameter("@Date2", System.Data.SqlDbType.Date);
            if (chkDate) Work[2].Value = Date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@chkDate", System.Data.SqlDbType.Bit);
            Work[3].Value = chkDate;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("Multi_year_Prj_statement_detales", Work);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Day arrives as a string but fills an Int parameter: "30" is sent as 30 when the command
        /// runs, while an empty or non-numeric string fails at that point. IsDebitor and ShowAllInv
        /// are forwarded as bits, and AccID is not tested for empty.
        /// </summary>
        public System.Data.DataTable dueInvRpt(string AccID, DateTime Date, string Day,bool IsDebitor,bool ShowAllInv)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[5];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@Date", System.Data.SqlDbType.Date);
            Work[1].Value = Date;
            Work[2] = new SqlParameter("@Day", System.Data.SqlDbType.Int);
            Work[2].Value = Day;
            Work[3] = new SqlParameter("@IsDebitor", System.Data.SqlDbType.Bit);
            Work[3].Value = IsDebitor;
            Work[4] = new SqlParameter("@ShowAllInv", System.Data.SqlDbType.Bit);
            Work[4].Value = ShowAllInv;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("dueInvRpt", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends three parameters: AccID as given, Date without gating, and the IsDebitor bit.
        /// </summary>
        public System.Data.DataTable AlldueInvRpt(string AccID, DateTime Date,bool IsDebitor)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@Date", System.Data.SqlDbType.Date);
            Work[1].Value = Date;
            Work[2] = new SqlParameter("@IsDebitor", System.Data.SqlDbType.Bit);
            Work[2].Value = IsDebitor;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AlldueInvRpt", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Same parameters as AlldueInvRpt, including IsDebitor, sent to AlldueInvRptCreditor; the
        /// caller still chooses the IsDebitor value.
        /// </summary>
        public System.Data.DataTable AlldueInvRptCreditor(string AccID, DateTime Date, bool IsDebitor)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@Date", System.Data.SqlDbType.Date);
            Work[1].Value = Date;
            Work[2] = new SqlParameter("@IsDebitor", System.Data.SqlDbType.Bit);
            Work[2].Value = IsDebitor;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AlldueInvRptCreditor", Work);
            dal.close();
            return dt;
        }


        /// <summary>
        /// Derives the age date from BL.Gen rather than from an argument, so the caller supplies
        /// only the account.
        /// </summary>
        public System.Data.DataTable AgeBalanceInAccStatement(string AccID)
        {
            BL.Gen GEN = new BL.Gen();
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@Date", System.Data.SqlDbType.Date);
            // When get_min_max_op_date returns rows, column 1 of row 0 is turned into text and
            // parsed back with Convert.ToDateTime; with no rows, @Date is DBNull.
            // get_min_max_op_date is called twice, once for the count and once for the value. A
            // DBNull cell turns into empty text, which Convert.ToDateTime rejects with a
            // FormatException.
            if(GEN.get_min_max_op_date().Rows.Count>0) Work[1].Value = Convert.ToDateTime(GEN.get_min_max_op_date().Rows[0][1].ToString()); 
            else Work[1].Value = System.DBNull.Value;

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AgeBalanceInAccStatement", Work);
            dal.close();
            return dt;
        }

        public System.Data.DataTable AccStatementMultiCrn(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,
          bool chkSp, bool chkWithOutLastBalance, bool chkSelectedCost, bool chkDate,string CurrencyID,bool MultiCrn)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[27];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // The chkSp argument gates both range dates together.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            // chkWithOutLastBalance true sends "0" and false sends "1", the same inversion as the
            // other statements.
            Work[7] = new SqlParameter("@WB", System.Data.SqlDbType.NVarChar, 50);
            if (chkWithOutLastBalance)
                Work[7].Value = "0";
            else Work[7].Value = "1";
            Work[8] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[8].Value = prdID; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[9].Value = AccBook; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[10].Value = Prj; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // chkSelectedCost becomes "1" or "0" text in slot 11.
            if (chkSelectedCost)
                Work[11].Value = "1"; else Work[11].Value = "0";

            // chkDate gates @date in slot 12.
            Work[12] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (chkDate)
                Work[12].Value = date; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[13].Value = Debit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[14].Value = Credit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[15].Value = prdID1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[16].Value = deteles1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[17].Value = Tel; else Work[17].Value = System.DBNull.Value;
            // OpMax and OpMin are sent raw in slots 18 and 19.
            Work[18] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMax;
            Work[19] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMin;
            Work[20] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[20].Value = Stor; else Work[20].Value = System.DBNull.Value;
            Work[21] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[21].Value = Rak; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[22].Value = StockBook; else Work[22].Value = System.DBNull.Value;
            // The settings user and language are read at call time into slots 23 and 24.
            Work[23] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[23].Value = Properties.Settings.Default.User;
            Work[24] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[24].Value = Properties.Settings.Default.language;
            Work[25] = new SqlParameter("@CurrencyID", System.Data.SqlDbType.NVarChar, 50);
            // An empty CurrencyID becomes DBNull; otherwise the text is sent, up to 50 characters.
            if (CurrencyID != string.Empty) Work[25].Value = CurrencyID; else Work[25].Value = System.DBNull.Value;
            // MultiCrn is a bool placed in an NVarChar(50) parameter, not a Bit, so it is
            // converted for that text type when the command runs.
            Work[26] = new SqlParameter("@MultiCrn", System.Data.SqlDbType.NVarChar, 50);
            Work[26].Value = MultiCrn;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AccStatementMultiCrn", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Same 27 parameters, in the same slots and with the same rules, as AccStatementMultiCrn,
        /// sent to AccMultiCrnBalance. Keeping the two lists identical lets one set of arguments
        /// feed both the statement and its balance.
        /// </summary>
        public System.Data.DataTable AccMultiCrnBalance(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook,
          bool chkSp, bool chkWithOutLastBalance, bool chkSelectedCost, bool chkDate, string CurrencyID, bool MultiCrn)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[27];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) Work[0].Value = AccID; else Work[0].Value = System.DBNull.Value;

            // chkSp gates the range dates, as in AccStatementMultiCrn.
            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (chkSp)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) Work[5].Value = OtherAccID; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[6].Value = month; else Work[6].Value = System.DBNull.Value;
            // Same inversion: chkWithOutLastBalance true sends "0".
            Work[7] = new SqlParameter("@WB", System.Data.SqlDbType.NVarChar, 50);
            if (chkWithOutLastBalance) 
                Work[7].Value = "0";
            else Work[7].Value = "1";
            Work[8] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[8].Value = prdID; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[9].Value = AccBook; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) Work[10].Value = Prj; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);

            // chkSelectedCost becomes "1" or "0" text.
            if (chkSelectedCost) Work[11].Value = "1"; else Work[11].Value = "0";

            Work[12] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            if (chkDate)
                Work[12].Value = date; else Work[12].Value = System.DBNull.Value;
            Work[13] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[13].Value = Debit; else Work[13].Value = System.DBNull.Value;
            Work[14] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[14].Value = Credit; else Work[14].Value = System.DBNull.Value;
            Work[15] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[15].Value = prdID1; else Work[15].Value = System.DBNull.Value;
            Work[16] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[16].Value = deteles1; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) Work[17].Value = Tel; else Work[17].Value = System.DBNull.Value;
            Work[18] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[18].Value = OpMax;
            Work[19] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[19].Value = OpMin;
            Work[20] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[20].Value = Stor; else Work[20].Value = System.DBNull.Value;
            Work[21] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) Work[21].Value = Rak; else Work[21].Value = System.DBNull.Value;
            Work[22] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[22].Value = StockBook; else Work[22].Value = System.DBNull.Value;
            Work[23] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            Work[23].Value = Properties.Settings.Default.User;
            Work[24] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            Work[24].Value = Properties.Settings.Default.language;
            // An empty CurrencyID becomes DBNull, matching AccStatementMultiCrn.
            Work[25] = new SqlParameter("@CurrencyID", System.Data.SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty) Work[25].Value = CurrencyID; else Work[25].Value = System.DBNull.Value;
            // As in AccStatementMultiCrn, the bool goes into a text parameter.
            Work[26] = new SqlParameter("@MultiCrn", System.Data.SqlDbType.NVarChar, 50);
            Work[26].Value = MultiCrn;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AccMultiCrnBalance", Work);
            dal.close();
            return dt;
        }

        public System.Data.DataTable AccStatement_prd(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string month, string prdID, string AccBook, DateTime date, string Debit, string Credit, string prdID1, string deteles1,
             string OpMin, string OpMax, string StockBook,string PRJ,string Stor)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[18];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;

            Work[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // chkSp on frmAccStatement_prd's search panel gates both range dates together.
            if (ALTENIX.PL.Account.AccStatment.frmAccStatement_prd.get_prd_act.search.chkSp.Checked)
                Work[1].Value = date1; else Work[1].Value = System.DBNull.Value;

            Work[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmAccStatement_prd.get_prd_act.search.chkSp.Checked)
                Work[2].Value = date2; else Work[2].Value = System.DBNull.Value;
            Work[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) Work[3].Value = Doc; else Work[3].Value = System.DBNull.Value;
            Work[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) Work[4].Value = deteles; else Work[4].Value = System.DBNull.Value;
            Work[5] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) Work[5].Value = month; else Work[5].Value = System.DBNull.Value;
            Work[6] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) Work[6].Value = prdID; else Work[6].Value = System.DBNull.Value;
            Work[7] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) Work[7].Value = AccBook; else Work[7].Value = System.DBNull.Value;
            Work[8] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // chkDate on the same panel gates the single @date in slot 8.
            if (ALTENIX.PL.Account.AccStatment.frmAccStatement_prd.get_prd_act.search.chkDate.Checked)
                Work[8].Value = date; else Work[8].Value = System.DBNull.Value;
            Work[9] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) Work[9].Value = Debit; else Work[9].Value = System.DBNull.Value;
            Work[10] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) Work[10].Value = Credit; else Work[10].Value = System.DBNull.Value;
            Work[11] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) Work[11].Value = prdID1; else Work[11].Value = System.DBNull.Value;
            Work[12] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) Work[12].Value = deteles1; else Work[12].Value = System.DBNull.Value;

            // OpMax and OpMin go in raw in slots 13 and 14.
            Work[13] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            Work[13].Value = OpMax;
            Work[14] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            Work[14].Value = OpMin;

            Work[15] = new SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            if (StockBook != string.Empty) Work[15].Value = StockBook; else Work[15].Value = System.DBNull.Value;

            // PRJ and Stor both follow the empty-to-DBNull rule, so either can be left blank to
            // drop that filter.
            Work[16] = new SqlParameter("@PRJ", System.Data.SqlDbType.NVarChar, 50);
            if (PRJ != string.Empty) Work[16].Value = PRJ; else Work[16].Value = System.DBNull.Value;
            Work[17] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) Work[17].Value = Stor; else Work[17].Value = System.DBNull.Value;


            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("AccStatement_prd", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends a single IsDebit bit with no account, date or form input, so the result depends
        /// only on that flag and the stored data.
        /// </summary>
        public System.Data.DataTable MultiProjectResult(bool IsDebit)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[1];
            Work[0] = new SqlParameter("@IsDebit", System.Data.SqlDbType.Bit);
            Work[0].Value = IsDebit;
             dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("MultiProjectResult", Work);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read through getPrjListInPrjResult.
        /// </summary>
        public System.Data.DataTable getPrjListInPrjResult()
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
         

            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("getPrjListInPrjResult", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// ID is a string but fills an Int parameter, so "7" is sent as 7 and non-numeric text
        /// fails when the command runs. isEmpty goes in as a bit and project as NVarChar(100), both
        /// as given.
        /// </summary>
        public void UpdatePrjNameList(bool isEmpty,string ID,string project)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] Work = new SqlParameter[3];
            Work[0] = new SqlParameter("@isEmpty", System.Data.SqlDbType.Bit);
            Work[0].Value = isEmpty;
            Work[1] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
            Work[1].Value = ID;
            Work[2] = new SqlParameter("@project", System.Data.SqlDbType.NVarChar, 100);
            Work[2].Value = project;
            dal.ExecuteCommand("UpdatePrjNameList", Work);
            dal.close();
        }
        /// <summary>
        /// Sends AccID as given and the IsClosed bit; both are always supplied, with no empty test
        /// on AccID.
        /// </summary>
        public System.Data.DataTable getSalesPaidPercent(string AccID, bool IsClosed)
        {
            ALTENIX.DAL.DataAccessLayer dal = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] Work = new SqlParameter[2];
            Work[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            Work[0].Value = AccID;
            Work[1] = new SqlParameter("@IsClosed", System.Data.SqlDbType.Bit);
            Work[1].Value = IsClosed;
            dal.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = dal.SelectData("getSalesPaidPercent", Work);
            dal.close();
            return dt;
        }
    }
}
