/*
 * Wraps a set of stored procedures used by the document browsing screens: four methods run queries
 * and return a DataTable, and seven write option flags. Every method takes the same path: it
 * creates a fresh DataAccessLayer, fills an SqlParameter array sized to the exact parameter count,
 * calls the procedure whose name matches the method, then closes the connection. No state is kept
 * between calls, and each call owns its own DataAccessLayer. Some values come from the arguments,
 * while others are read at call time from check boxes on the frmAllEnt, frmAllChicOut and
 * frmAllDely forms, so those form objects must be reachable when these methods run.
 */
namespace ALTENIX.BL
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using ALTENIX.DAL;
    using ALTENIX;
    using System.Data.SqlClient;


    partial class DocumentBrows
    {
        /// <summary>
        /// Looks up rows by a document value through the search_ent_doc procedure and returns what
        /// it selects. The argument is sent as given, so an empty string goes as an empty NVarChar
        /// rather than as DBNull, unlike the filter methods further down.
        /// </summary>
        public DataTable search_ent_doc(string doc)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[1];
            // The single value is bound by name as @doc, declared NVarChar with size 50.
            param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50); param[0].Value = doc;

            DataTable table = new DataTable();
            table = dal.SelectData("search_ent_doc", param);
            // The DataTable returned by SelectData holds its rows in memory, so closing the
            // connection afterwards does not empty the result handed back to the caller.
            dal.close();
            return table;
        }

        /// <summary>
        /// Writes one check flag for a single entry: the Bit flag, the entry id and the tab name
        /// are passed together to update_acc_check, and nothing is returned to the caller.
        /// </summary>
        public void update_acc_check(bool AccstatmentCheck, string AccEntraceID, string tab)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // open() comes before ExecuteCommand and close() after it, and every update method in
            // this file uses the same open, execute, close order.
            dal.open();
            SqlParameter[] param = new SqlParameter[3];

            param[0] = new SqlParameter("@AccstatmentCheck", SqlDbType.Bit); param[0].Value = AccstatmentCheck;
            param[1] = new SqlParameter("@AccEntraceID", SqlDbType.NVarChar, 50); param[1].Value = AccEntraceID;
            param[2] = new SqlParameter("@tab", SqlDbType.NVarChar, 50); param[2].Value = tab;

            dal.ExecuteCommand("update_acc_check", param);
            dal.close();
        }

        /// <summary>
        /// Saves five Bit options through UpdateAllPrjPaymentOption, with each bool going to the
        /// parameter of the same name.
        /// </summary>
        public void UpdateAllPrjPaymentOption(bool chkselect, bool chkRows, bool chkRows1, bool ChkPost, bool ChkUnPost)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            // The array length must equal the number of slots filled below. Adding an option means
            // growing this size as well as adding an assignment, or the extra assignment throws
            // IndexOutOfRangeException.
            SqlParameter[] param = new SqlParameter[5];

            param[0] = new SqlParameter("@chkselect", SqlDbType.Bit); param[0].Value = chkselect;
            param[1] = new SqlParameter("@chkRows", SqlDbType.Bit); param[1].Value = chkRows;
            param[2] = new SqlParameter("@chkRows1", SqlDbType.Bit); param[2].Value = chkRows1;
            param[3] = new SqlParameter("@ChkPost", SqlDbType.Bit); param[3].Value = ChkPost;
            param[4] = new SqlParameter("@ChkUnPost", SqlDbType.Bit); param[4].Value = ChkUnPost;

            dal.ExecuteCommand("UpdateAllPrjPaymentOption", param);
            dal.close();
        }

        /// <summary>
        /// Saves six Bit options through UpdateAllCreditNotOption. The argument order differs from
        /// UpdateAllPrjPaymentOption because ChkPost and ChkUnPost come first here, so callers
        /// passing positional arguments must follow this signature.
        /// </summary>
        public void UpdateAllCreditNotOption(bool ChkPost, bool ChkUnPost, bool chkselect, bool chkRows, bool chkDebit, bool chkCredit)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[6];

            param[0] = new SqlParameter("@ChkPost", SqlDbType.Bit); param[0].Value = ChkPost;
            param[1] = new SqlParameter("@ChkUnPost", SqlDbType.Bit); param[1].Value = ChkUnPost;
            param[2] = new SqlParameter("@chkselect", SqlDbType.Bit); param[2].Value = chkselect;
            param[3] = new SqlParameter("@chkRows", SqlDbType.Bit); param[3].Value = chkRows;
            param[4] = new SqlParameter("@chkDebit", SqlDbType.Bit); param[4].Value = chkDebit;
            param[5] = new SqlParameter("@chkCredit", SqlDbType.Bit); param[5].Value = chkCredit;

            dal.ExecuteCommand("UpdateAllCreditNotOption", param);
            dal.close();
        }

        /// <summary>
        /// Takes the same six parameters, with the same names and order, as
        /// UpdateAllCreditNotOption; only the procedure name, UpdateAllDebitNotOption, differs.
        /// </summary>
        public void UpdateAllDebitNotOption(bool ChkPost, bool ChkUnPost, bool chkselect, bool chkRows, bool chkDebit, bool chkCredit)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[6];

            param[0] = new SqlParameter("@ChkPost", SqlDbType.Bit); param[0].Value = ChkPost;
            param[1] = new SqlParameter("@ChkUnPost", SqlDbType.Bit); param[1].Value = ChkUnPost;
            param[2] = new SqlParameter("@chkselect", SqlDbType.Bit); param[2].Value = chkselect;
            param[3] = new SqlParameter("@chkRows", SqlDbType.Bit); param[3].Value = chkRows;
            param[4] = new SqlParameter("@chkDebit", SqlDbType.Bit); param[4].Value = chkDebit;
            param[5] = new SqlParameter("@chkCredit", SqlDbType.Bit); param[5].Value = chkCredit;

            dal.ExecuteCommand("UpdateAllDebitNotOption", param);
            dal.close();
        }

        /// <summary>
        /// Saves settings for the vocher named by the first argument. Four flags come in as bool
        /// and three as strings, and a ninth flag is read from a form rather than taken as an
        /// argument.
        /// </summary>
        public void update_all_vocher_setting(string vocher, bool chk, bool Row, bool post, bool UnPost, string AllRecDebit, string AllRecCredit, string Cast)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[9];

            param[0] = new SqlParameter("@vocher", SqlDbType.NVarChar, 50); param[0].Value = vocher;
            param[1] = new SqlParameter("@chk", SqlDbType.Bit); param[1].Value = chk;
            param[2] = new SqlParameter("@Row", SqlDbType.Bit); param[2].Value = Row;
            param[3] = new SqlParameter("@post", SqlDbType.Bit); param[3].Value = post;
            param[4] = new SqlParameter("@UnPost", SqlDbType.Bit); param[4].Value = UnPost;
            // AllRecDebit, AllRecCredit and Cast arrive as strings but are bound to Bit
            // parameters. An empty string becomes DBNull. Any other text, such as "True" or
            // "False", is handed to the parameter as is and has to convert to a bit when the
            // command runs. A null string is not equal to string.Empty, so it is not turned into
            // DBNull.
            param[5] = new SqlParameter("@AllRecDebit", SqlDbType.Bit);
            if (AllRecDebit != string.Empty) param[5].Value = AllRecDebit; else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@AllRecCredit", SqlDbType.Bit);
            if (AllRecCredit != string.Empty) param[6].Value = AllRecCredit; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@Cast", SqlDbType.Bit);
            if (Cast != string.Empty) param[7].Value = Cast; else param[7].Value = DBNull.Value;

            // @AllDelychkChecked is not a method argument. It is read from the chkChecked box of
            // frmAllDely.get_all_dely at the moment of the call, so the saved value follows that
            // form's current state.
            param[8] = new SqlParameter("@AllDelychkChecked", SqlDbType.Bit); param[8].Value = PL.AllDocument.frmAllDely.get_all_dely.chkChecked.Checked;

            dal.ExecuteCommand("update_all_vocher_setting", param);
            dal.close();
        }

        /// <summary>
        /// Saves thirteen Bit options through update_allChicInOption, one parameter per argument
        /// with a matching name, ending with the sort-by-date and open flags.
        /// </summary>
        public void update_allChicInOption(bool ChicInPost, bool ChicInUnPost, bool ChicInRowSel, bool ChicInOnlyChkRow, bool ChicInDebitAcc, bool ChicInCreditAcc, bool ChicInFreeAmount, bool ChicInPayAmount, bool ChicInDaman, bool ChicInReject, bool ChicInReturn, bool chkSortDateIn, bool chkOpencheckint)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            // Thirteen slots hold thirteen arguments, and the index and name pairs below are
            // fixed, with @chkSortDateIn at 11 and @chkOpencheckint at 12.
            SqlParameter[] param = new SqlParameter[13];

            param[0] = new SqlParameter("@ChicInPost", SqlDbType.Bit); param[0].Value = ChicInPost;
            param[1] = new SqlParameter("@ChicInUnPost", SqlDbType.Bit); param[1].Value = ChicInUnPost;
            param[2] = new SqlParameter("@ChicInRowSel", SqlDbType.Bit); param[2].Value = ChicInRowSel;
            param[3] = new SqlParameter("@ChicInOnlyChkRow", SqlDbType.Bit); param[3].Value = ChicInOnlyChkRow;
            param[4] = new SqlParameter("@ChicInDebitAcc", SqlDbType.Bit); param[4].Value = ChicInDebitAcc;
            param[5] = new SqlParameter("@ChicInCreditAcc", SqlDbType.Bit); param[5].Value = ChicInCreditAcc;
            param[6] = new SqlParameter("@ChicInFreeAmount", SqlDbType.Bit); param[6].Value = ChicInFreeAmount;
            param[7] = new SqlParameter("@ChicInPayAmount", SqlDbType.Bit); param[7].Value = ChicInPayAmount;
            param[8] = new SqlParameter("@ChicInDaman", SqlDbType.Bit); param[8].Value = ChicInDaman;
            param[9] = new SqlParameter("@ChicInReject", SqlDbType.Bit); param[9].Value = ChicInReject;
            param[10] = new SqlParameter("@ChicInReturn", SqlDbType.Bit); param[10].Value = ChicInReturn;
            param[11] = new SqlParameter("@chkSortDateIn", SqlDbType.Bit); param[11].Value = chkSortDateIn;
            param[12] = new SqlParameter("@chkOpencheckint", SqlDbType.Bit); param[12].Value = chkOpencheckint;

            dal.ExecuteCommand("update_allChicInOption", param);
            dal.close();
        }
        /// <summary>
        /// Mirrors update_allChicInOption for the ChicOut side, with the same thirteen flags in the
        /// same order, Out in each name, and update_allChicOutOption as the procedure.
        /// </summary>
        public void update_allChicOutOption(bool ChicOutPost, bool ChicOutUnPost, bool ChicOutRowSel, bool ChicOutOnlyChkRow, bool ChicOutDebitAcc, bool ChicOutCreditAcc, bool ChicOutFreeAmount, bool ChicOutPayAmount, bool ChicOutDaman, bool ChicOutReject, bool ChicOutReturn, bool chkSortDateOut, bool chkOpencheckOut)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[13];

            param[0] = new SqlParameter("@ChicOutPost", SqlDbType.Bit); param[0].Value = ChicOutPost;
            param[1] = new SqlParameter("@ChicOutUnPost", SqlDbType.Bit); param[1].Value = ChicOutUnPost;
            param[2] = new SqlParameter("@ChicOutRowSel", SqlDbType.Bit); param[2].Value = ChicOutRowSel;
            param[3] = new SqlParameter("@ChicOutOnlyChkRow", SqlDbType.Bit); param[3].Value = ChicOutOnlyChkRow;
            param[4] = new SqlParameter("@ChicOutDebitAcc", SqlDbType.Bit); param[4].Value = ChicOutDebitAcc;
            param[5] = new SqlParameter("@ChicOutCreditAcc", SqlDbType.Bit); param[5].Value = ChicOutCreditAcc;
            param[6] = new SqlParameter("@ChicOutFreeAmount", SqlDbType.Bit); param[6].Value = ChicOutFreeAmount;
            param[7] = new SqlParameter("@ChicOutPayAmount", SqlDbType.Bit); param[7].Value = ChicOutPayAmount;
            param[8] = new SqlParameter("@ChicOutDaman", SqlDbType.Bit); param[8].Value = ChicOutDaman;
            param[9] = new SqlParameter("@ChicOutReject", SqlDbType.Bit); param[9].Value = ChicOutReject;
            param[10] = new SqlParameter("@ChicOutReturn", SqlDbType.Bit); param[10].Value = ChicOutReturn;
            param[11] = new SqlParameter("@chkSortDateOut", SqlDbType.Bit); param[11].Value = chkSortDateOut;
            param[12] = new SqlParameter("@chkOpencheckOut", SqlDbType.Bit); param[12].Value = chkOpencheckOut;

            dal.ExecuteCommand("update_allChicOutOption", param);
            dal.close();
        }

        /// <summary>
        /// Runs the all_ent_gen query for the frmAllEnt screen. Each text filter that is an empty
        /// string is sent as DBNull. The date range, the post flags and the row check are not taken
        /// from the arguments but are read from frmAllEnt.get_all_ent when the call is made.
        /// SortingBy and chkFreez are passed through unchanged.
        /// </summary>
        public DataTable all_ent_gen(string BookNo, DateTime date1, DateTime date2, string deteles,
                       string month, string no1, string no2, string Accid, string Doc, string Amount, int SortingBy, bool chkFreez)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[15];

            param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty) param[0].Value = BookNo; else param[0].Value = DBNull.Value;
            // date1 and date2 are used only when the form's chkDate box is checked, and otherwise
            // both go as DBNull whatever dates were passed. For example, with chkDate cleared, a
            // call with any two dates sends two DBNull values.
            param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkDate.Checked) param[1].Value = date1; else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkDate.Checked) param[2].Value = date2; else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) param[3].Value = deteles; else param[3].Value = DBNull.Value;
            param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[4].Value = month; else param[4].Value = DBNull.Value;
            param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) param[5].Value = no1; else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) param[6].Value = no2; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty) param[7].Value = Accid; else param[7].Value = DBNull.Value;
            param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) param[8].Value = Doc; else param[8].Value = DBNull.Value;
            // @Post and @UnPost are copied straight from the form's ChkPost and ChkUnPost boxes,
            // so both can be true or both false at once, and nothing here checks one against the
            // other.
            param[9] = new SqlParameter("@Post", SqlDbType.Bit); param[9].Value = PL.AllDocument.frmAllEnt.get_all_ent.ChkPost.Checked;
            param[10] = new SqlParameter("@UnPost", SqlDbType.Bit); param[10].Value = PL.AllDocument.frmAllEnt.get_all_ent.ChkUnPost.Checked;
            param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty) param[11].Value = Amount; else param[11].Value = DBNull.Value;

            // @Check is a text parameter, not a bit. When chkRows is checked it carries the string
            // "True", and when the box is cleared it is DBNull, never "False".
            param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkRows.Checked) param[12].Value = "True"; else param[12].Value = DBNull.Value;

            // SortingBy is passed as an Int with no range check here, so what each number selects
            // is decided by the all_ent_gen procedure.
            param[13] = new SqlParameter("@SortingBy", SqlDbType.Int); param[13].Value = SortingBy;

            param[14] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            param[14].Value = chkFreez;

            // The empty DataTable created here is replaced by the one SelectData returns, and
            // close() runs only after that result is held.
            DataTable table = new DataTable();
            table = dal.SelectData("all_ent_gen", param);
            dal.close();
            return table;
        }
        /// <summary>
        /// Uses the same filters as all_ent_gen, read the same way from the arguments and the
        /// frmAllEnt form, but without SortingBy, so fourteen parameters go to all_ent_gen1 instead
        /// of fifteen.
        /// </summary>
        public DataTable all_ent_gen1(string BookNo, DateTime date1, DateTime date2, string deteles,
                string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFreez)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // Index 13 here is @chkFreez, whereas in all_ent_gen index 13 is @SortingBy, so
            // copying lines between the two methods needs the indexes adjusted.
            SqlParameter[] param = new SqlParameter[14];

            param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty) param[0].Value = BookNo; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkDate.Checked) param[1].Value = date1; else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkDate.Checked) param[2].Value = date2; else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) param[3].Value = deteles; else param[3].Value = DBNull.Value;
            param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[4].Value = month; else param[4].Value = DBNull.Value;
            param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) param[5].Value = no1; else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) param[6].Value = no2; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty) param[7].Value = Accid; else param[7].Value = DBNull.Value;
            param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) param[8].Value = Doc; else param[8].Value = DBNull.Value;
            param[9] = new SqlParameter("@Post", SqlDbType.Bit);
            param[9].Value = PL.AllDocument.frmAllEnt.get_all_ent.ChkPost.Checked;

            param[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            param[10].Value = PL.AllDocument.frmAllEnt.get_all_ent.ChkUnPost.Checked;

            param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty) param[11].Value = Amount; else param[11].Value = DBNull.Value;

            param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (PL.AllDocument.frmAllEnt.get_all_ent.chkRows.Checked) param[12].Value = "True"; else param[12].Value = DBNull.Value;

            param[13] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            param[13].Value = chkFreez;

            DataTable table = new DataTable();
            table = dal.SelectData("all_ent_gen1", param);
            dal.close();
            return table;
        }

        /// <summary>
        /// Runs the all_CheckOut query for the frmAllChicOut screen. It shares its first thirteen
        /// parameters, by name and index, with all_ent_gen, but reads the date, post and row-check
        /// flags from frmAllChicOut.get_all_rec. Six more Bit flags, then SortingBy and chkFreez,
        /// follow for twenty-one in all.
        /// </summary>
        public DataTable all_CheckOut(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
            string no1, string no2, string Accid, string Doc, string Amount, bool chkFree, bool chkBalnced, bool chkDaman, bool chkReject, bool chkReturn,
            bool getOpenchic, int SortingBy, bool chkFreez)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[21];

            param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty) param[0].Value = BookNo; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Both dates depend on the chkDate box of frmAllChicOut.get_all_rec, not the one on
            // frmAllEnt, and a cleared box sends DBNull for the whole range.
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkDate.Checked) param[1].Value = date1; else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkDate.Checked) param[2].Value = date2; else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) param[3].Value = deteles; else param[3].Value = DBNull.Value;
            param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[4].Value = month; else param[4].Value = DBNull.Value;
            param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) param[5].Value = no1; else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) param[6].Value = no2; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty) param[7].Value = Accid; else param[7].Value = DBNull.Value;
            param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) param[8].Value = Doc; else param[8].Value = DBNull.Value;
            param[9] = new SqlParameter("@Post", SqlDbType.Bit); param[9].Value = PL.AllDocument.frmAllChicOut.get_all_rec.ChkPost.Checked;
            param[10] = new SqlParameter("@UnPost", SqlDbType.Bit); param[10].Value = PL.AllDocument.frmAllChicOut.get_all_rec.ChkUnPost.Checked;
            param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty) param[11].Value = Amount; else param[11].Value = DBNull.Value;
            // As in all_ent_gen, @Check is either "True" or DBNull, driven here by the chkRows box
            // on frmAllChicOut.
            param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkRows.Checked) param[12].Value = "True"; else param[12].Value = DBNull.Value;
            // The flags from chkFree to getOpenchic come from the arguments, not the form, and are
            // always sent as true or false, never as DBNull.
            param[13] = new SqlParameter("@chkFree", SqlDbType.Bit); param[13].Value = chkFree;
            param[14] = new SqlParameter("@chkBalnced", SqlDbType.Bit); param[14].Value = chkBalnced;
            param[15] = new SqlParameter("@chkDaman", SqlDbType.Bit); param[15].Value = chkDaman;
            param[16] = new SqlParameter("@chkReject", SqlDbType.Bit); param[16].Value = chkReject;
            param[17] = new SqlParameter("@chkReturn", SqlDbType.Bit); param[17].Value = chkReturn;
            param[18] = new SqlParameter("@getOpenchic", SqlDbType.Bit); param[18].Value = getOpenchic;

            // Positions 19 and 20 follow the six extra flags, and the array size of 21 must grow
            // with any parameter added after them.
            param[19] = new SqlParameter("@SortingBy", SqlDbType.Int); param[19].Value = SortingBy;

            param[20] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            param[20].Value = chkFreez;

            DataTable table = new DataTable();
            table = dal.SelectData("all_CheckOut", param);
            dal.close();
            return table;
        }
    }
}
