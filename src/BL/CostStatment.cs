/*
 * Builds parameter lists for SQL Server stored procedures about cost statements, cost balances and
 * a selected-cost list, and runs them through DataAccessLayer. Query methods return the result as
 * a DataTable; the update methods run commands and return nothing. Each method makes its own
 * DataAccessLayer, opens it, calls the procedure named after the method, closes it and returns, so
 * no state is kept between calls. The three large report methods turn empty text filters into
 * DBNull and read checkbox state straight from static members of the cost forms, so those forms
 * must already be set up before the methods run.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields; every method is independent and builds its own connection wrapper and
    /// parameters, so methods can be called in any order.
    /// </summary>
    class CostStatment
    {
        /// <summary>
        /// Runs All_cost_statment_gen with one cost identifier and returns the rows the procedure
        /// selects.
        /// </summary>
        public DataTable All_cost_statment_gen(string CostID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // Both parameters receive the same CostID value, so the procedure can compare it under
            // either name; for CostID "C1", @CostID and @ID are both "C1".
            SqlParameter[] parms ={
                                  new SqlParameter("@CostID",SqlDbType.NVarChar,50),
            new SqlParameter("@ID",SqlDbType.NVarChar,50)
                             };

            // CostID is passed as given, with no empty-string check, so "" reaches the procedure
            // as an empty string rather than DBNull.
            parms[0].Value = CostID;
            parms[1].Value = CostID;
            // The wrapper is opened only after the parameters are ready and closed right after
            // SelectData returns, so the connection stays open for a single call.
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("All_cost_statment_gen", parms);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Runs Cost_table for the current-balance cost form. Most text filters become DBNull when
        /// empty, and several switches come from checkboxes on frmCostCurrentBalance.get_c_balance
        /// rather than from the arguments, so that static instance and its search member must be
        /// non-null when this runs or a NullReferenceException is thrown.
        /// </summary>
        public DataTable Cost_table(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook, string SelectedCost)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // Values are later set by position, so index 0 is @AccID, index 17 is @OpMax and index
            // 18 is @OpMin; inserting or reordering an entry here shifts every later index and
            // sends values to the wrong names.
            SqlParameter[] parms ={
                                  new SqlParameter("@AccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date1",SqlDbType.Date),
                                  new SqlParameter("@date2",SqlDbType.Date),
                                  new SqlParameter("@Doc",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OtherAccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@month",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@AccBook",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Prj",SqlDbType.NVarChar,50),
                                  new SqlParameter("@CostID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date",SqlDbType.Date),
                                  new SqlParameter("@Debit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Credit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Tel",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMax",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMin",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Stor",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Rak",SqlDbType.NVarChar,50),
                                  new SqlParameter("@ChecqueType",SqlDbType.NVarChar,50),
                                   new SqlParameter("@Selected",SqlDbType.NVarChar,50),
                                   new SqlParameter("@StockBook",SqlDbType.NVarChar,50),
                                    new SqlParameter("@SelectedCost ",SqlDbType.NVarChar,50),
                                     new SqlParameter("@prjSelected",SqlDbType.NVarChar,50)

                             };

            // Each text filter follows one pattern: an empty string becomes DBNull so the
            // procedure can treat it as "no filter", while any other value, null included, is
            // assigned as given. For example, AccID "" gives DBNull and AccID "A1" gives "A1".
            if (AccID != string.Empty)
                parms[0].Value = AccID; else parms[0].Value = DBNull.Value;
            // The chkSp checkbox controls both range bounds together, here and on the next pair of
            // lines; when it is unchecked, @date1 and @date2 are both DBNull even if date1 and
            // date2 hold real dates.
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.search.chkSp.Checked == true)
                parms[1].Value = date1; else parms[1].Value = DBNull.Value;
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.search.chkSp.Checked == true)
                parms[2].Value = date2; else parms[2].Value = DBNull.Value;
            if (Doc != string.Empty)
                parms[3].Value = Doc; else parms[3].Value = DBNull.Value;
            if (deteles != string.Empty)
                parms[4].Value = deteles; else parms[4].Value = DBNull.Value;
            if (OtherAccID != string.Empty)
                parms[5].Value = OtherAccID; else parms[5].Value = DBNull.Value;
            if (month != string.Empty)
                parms[6].Value = month; else parms[6].Value = DBNull.Value;
            if (prdID != string.Empty)
                parms[7].Value = prdID; else parms[7].Value = DBNull.Value;
            if (AccBook != string.Empty)
                parms[8].Value = AccBook; else parms[8].Value = DBNull.Value;
            if (Prj != string.Empty)
                parms[9].Value = Prj; else parms[9].Value = DBNull.Value;
            // The @CostID slot does not carry a cost identifier here; it gets "1" when
            // chkSelectedCost is checked and "0" otherwise, and it is never DBNull.
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.search.chkSelectedCost.Checked == true)
                parms[10].Value = "1"; else parms[10].Value = "0";
            // The single @date value is sent only when chkDate is checked; the date argument is
            // otherwise ignored.
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.search.chkDate.Checked == true)
                parms[11].Value = date; else parms[11].Value = DBNull.Value;
            if (Debit != string.Empty)
                parms[12].Value = Debit; else parms[12].Value = DBNull.Value;
            if (Credit != string.Empty)
                parms[13].Value = Credit; else parms[13].Value = DBNull.Value;
            if (prdID1 != string.Empty)
                parms[14].Value = prdID1; else parms[14].Value = DBNull.Value;
            if (deteles1 != string.Empty)
                parms[15].Value = deteles1; else parms[15].Value = DBNull.Value;
            if (Tel != string.Empty)
                parms[16].Value = Tel; else parms[16].Value = DBNull.Value;
            // OpMax and OpMin skip the empty check, so "" is sent as an empty string and not as
            // DBNull. The method's signature lists OpMin before OpMax, but each value is assigned
            // to the parameter of its own name.
            parms[17].Value = OpMax;
            parms[18].Value = OpMin;
            if (Stor != string.Empty)
                parms[19].Value = Stor; else parms[19].Value = DBNull.Value;
            if (Rak != string.Empty)
                parms[20].Value = Rak; else parms[20].Value = DBNull.Value;
            // When chkDaman is checked, @ChecqueType gets the fixed Arabic literal below;
            // otherwise it is DBNull.
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.chkDaman.Checked == true)
                parms[21].Value = "شيك ضمان"; else parms[21].Value = DBNull.Value;
            // The mapping is inverted: a checked chkSelectAcc sends "0" to @Selected, and an
            // unchecked one sends "1".
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.chkSelectAcc.Checked == true)
                parms[22].Value = "0"; else parms[22].Value = "1";

            if (StockBook != string.Empty)
                parms[23].Value = StockBook; else parms[23].Value = DBNull.Value;

            if (SelectedCost != string.Empty)
                parms[24].Value = SelectedCost; else parms[24].Value = DBNull.Value;
            // The same inversion applies to projects: a checked chKPrj gives @prjSelected "0", an
            // unchecked one gives "1".
            if (ALTENIX.PL.Account.AccStatment.frmCostCurrentBalance.get_c_balance.chKPrj.Checked == true)
                parms[25].Value = "0"; else parms[25].Value = "1";

            // The result table comes from SelectData; the new DataTable made on the line before it
            // is replaced by that result.
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Cost_table", parms);
            dal.close();
            return dt;


        }

        /// <summary>
        /// Runs Cost_balance1 for the cost-balance form. The filter handling matches Cost_table,
        /// but the checkboxes are read from frmCostBalance.get_c_balance, and three more inputs are
        /// added: a Balnced flag, the UI language and a project assignment id.
        /// </summary>
        public DataTable Cost_balance1(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string StockBook, string SelectedCost, bool Balnced,string PrjAsmID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // The first 26 entries have the same order as in Cost_table; indexes 26 to 28 add
            // @Balnced, @Lang and @PrjAsmID, so new entries belong after them or the later indexes
            // must be renumbered.
            SqlParameter[] parms ={
                                  new SqlParameter("@AccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date1",SqlDbType.Date),
                                  new SqlParameter("@date2",SqlDbType.Date),
                                  new SqlParameter("@Doc",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OtherAccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@month",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@AccBook",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Prj",SqlDbType.NVarChar,50),
                                  new SqlParameter("@CostID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date",SqlDbType.Date),
                                  new SqlParameter("@Debit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Credit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Tel",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMax",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMin",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Stor",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Rak",SqlDbType.NVarChar,50),
                                  new SqlParameter("@ChecqueType",SqlDbType.NVarChar,50),
                                   new SqlParameter("@Selected",SqlDbType.NVarChar,50),
                                   new SqlParameter("@StockBook",SqlDbType.NVarChar,50),
                                    new SqlParameter("@SelectedCost ",SqlDbType.NVarChar,50),
                                     new SqlParameter("@prjSelected",SqlDbType.NVarChar,50),
                                     new SqlParameter("@Balnced ",SqlDbType.Bit),
                                        new SqlParameter("@Lang ",SqlDbType.NVarChar,50),
                                     new SqlParameter("@PrjAsmID",SqlDbType.Int)

                             };

            if (AccID != string.Empty)
                parms[0].Value = AccID; else parms[0].Value = DBNull.Value;
            // Both range bounds depend on this form's chkSp, not on the current-balance form's, so
            // the two report methods can have different date settings at the same time.
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.search.chkSp.Checked == true)
                parms[1].Value = date1; else parms[1].Value = DBNull.Value;
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.search.chkSp.Checked == true)
                parms[2].Value = date2; else parms[2].Value = DBNull.Value;
            if (Doc != string.Empty)
                parms[3].Value = Doc; else parms[3].Value = DBNull.Value;
            if (deteles != string.Empty)
                parms[4].Value = deteles; else parms[4].Value = DBNull.Value;
            if (OtherAccID != string.Empty)
                parms[5].Value = OtherAccID; else parms[5].Value = DBNull.Value;
            if (month != string.Empty)
                parms[6].Value = month; else parms[6].Value = DBNull.Value;
            if (prdID != string.Empty)
                parms[7].Value = prdID; else parms[7].Value = DBNull.Value;
            if (AccBook != string.Empty)
                parms[8].Value = AccBook; else parms[8].Value = DBNull.Value;
            if (Prj != string.Empty)
                parms[9].Value = Prj; else parms[9].Value = DBNull.Value;
            // As in Cost_table, @CostID carries "1" or "0" from chkSelectedCost and not an
            // identifier.
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.search.chkSelectedCost.Checked == true)
                parms[10].Value = "1"; else parms[10].Value = "0";
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.search.chkDate.Checked == true)
                parms[11].Value = date; else parms[11].Value = DBNull.Value;
            if (Debit != string.Empty)
                parms[12].Value = Debit; else parms[12].Value = DBNull.Value;
            if (Credit != string.Empty)
                parms[13].Value = Credit; else parms[13].Value = DBNull.Value;
            if (prdID1 != string.Empty)
                parms[14].Value = prdID1; else parms[14].Value = DBNull.Value;
            if (deteles1 != string.Empty)
                parms[15].Value = deteles1; else parms[15].Value = DBNull.Value;
            if (Tel != string.Empty)
                parms[16].Value = Tel; else parms[16].Value = DBNull.Value;
            parms[17].Value = OpMax;
            parms[18].Value = OpMin;
            if (Stor != string.Empty)
                parms[19].Value = Stor; else parms[19].Value = DBNull.Value;
            if (Rak != string.Empty)
                parms[20].Value = Rak; else parms[20].Value = DBNull.Value;
            // Cheque-type filtering, account selection and project selection below use the same
            // fixed literal and inverted "0"/"1" mappings as in Cost_table, read from this form's
            // checkboxes.
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.chkDaman.Checked == true)
                parms[21].Value = "شيك ضمان"; else parms[21].Value = DBNull.Value;
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.chkSelectAcc.Checked == true)
                parms[22].Value = "0"; else parms[22].Value = "1";

            if (StockBook != string.Empty)
                parms[23].Value = StockBook; else parms[23].Value = DBNull.Value;

            if (SelectedCost != string.Empty)
                parms[24].Value = SelectedCost; else parms[24].Value = DBNull.Value;
            if (ALTENIX.PL.Account.AccStatment.frmCostBalance.get_c_balance.chKPrj.Checked == true)
                parms[25].Value = "0"; else parms[25].Value = "1";
            // The bool goes straight into the Bit parameter, so true becomes 1 and false becomes
            // 0; it is never DBNull.
            parms[26].Value = Balnced;
            // The language setting from the application's default settings is passed on every
            // call, so the procedure receives it without the caller supplying it.
            parms[27].Value = Properties.Settings.Default.language;
            // PrjAsmID arrives as text but the parameter is Int, so a non-empty value must be
            // numeric text such as "12"; non-numeric text cannot convert when the command runs,
            // while "" becomes DBNull.
            if (PrjAsmID != string.Empty)
                parms[28].Value = PrjAsmID; else parms[28].Value = DBNull.Value;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Cost_balance1", parms);
            dal.close();
            return dt;


        }

        /// <summary>
        /// Runs Cost_list_selected with no inputs and returns its rows.
        /// </summary>
        public DataTable Cost_list_selected()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            // A null parameter array is handed to SelectData, because this procedure takes no
            // parameters.
            dt = dal.SelectData("Cost_list_selected", null);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Runs Update_Cost_tree_selected to set or clear the selected flag for one account id;
        /// nothing is returned.
        /// </summary>
        public void Update_Cost_tree_selected(Boolean Selcted, string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // Unlike the query methods, the wrapper is opened before the parameters are built;
            // both orders work, because the parameters do not depend on the connection.
            dal.open();
            SqlParameter[] parms ={
                                  new SqlParameter("@Selcted",SqlDbType.Bit),
                                  new SqlParameter("@AccID",SqlDbType.NVarChar,50)


                             }; parms[0].Value = Selcted;
            parms[1].Value = AccID;
            dal.ExecuteCommand("Update_Cost_tree_selected", parms);
            dal.close();

        }

        /// <summary>
        /// Runs update_selected_cost_list with two text values passed as given, so empty strings
        /// are sent as empty strings and not as DBNull.
        /// </summary>
        public void update_selected_cost_list(string select, string cost)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] parms ={
                                  new SqlParameter("@select",SqlDbType.NVarChar,50),
                                  new SqlParameter("@cost",SqlDbType.NVarChar,50)

                             }; parms[0].Value = select;
            parms[1].Value = cost;
            dal.ExecuteCommand("update_selected_cost_list", parms);
            dal.close();

        }
        public DataTable All_cost_statment_selected(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax, string Stor, string Rak, string CostRoot,string StockBook,string PrjAsmID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            // Because @WB and @Check sit at indexes 7 and 8, @prdID moves to index 9, @CostID to
            // index 12 and @OpMax to index 19, each two places later than in Cost_table.
            SqlParameter[] parms ={
                                  new SqlParameter("@AccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date1",SqlDbType.Date),
                                  new SqlParameter("@date2",SqlDbType.Date),
                                  new SqlParameter("@Doc",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OtherAccID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@month",SqlDbType.NVarChar,50),
                                  new SqlParameter("@WB",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Check",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@AccBook",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Prj",SqlDbType.NVarChar,50),
                                  new SqlParameter("@CostID",SqlDbType.NVarChar,50),
                                  new SqlParameter("@date",SqlDbType.Date),
                                  new SqlParameter("@Debit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Credit",SqlDbType.NVarChar,50),
                                  new SqlParameter("@prdID1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@deteles1",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Tel",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMax",SqlDbType.NVarChar,50),
                                  new SqlParameter("@OpMin",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Stor",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Rak",SqlDbType.NVarChar,50),
                                  new SqlParameter("@CostRoot",SqlDbType.NVarChar,50),
                                    new SqlParameter("@prjSelected",SqlDbType.NVarChar,50),
                                    new SqlParameter("@StockBook",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Lang",SqlDbType.NVarChar,50),
                                     new SqlParameter("@PrjAsmID",SqlDbType.Int)
                                    

                             };

            if (AccID != string.Empty)
                parms[0].Value = AccID; else parms[0].Value = DBNull.Value;
            // Both range bounds follow this form's chkSp together; unchecked, they are DBNull.
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.search.chkSp.Checked == true)
                parms[1].Value = date1; else parms[1].Value = DBNull.Value;
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.search.chkSp.Checked == true)
                parms[2].Value = date2; else parms[2].Value = DBNull.Value;
            if (Doc != string.Empty)
                parms[3].Value = Doc; else parms[3].Value = DBNull.Value;
            if (deteles != string.Empty)
                parms[4].Value = deteles; else parms[4].Value = DBNull.Value;
            if (OtherAccID != string.Empty)
                parms[5].Value = OtherAccID; else parms[5].Value = DBNull.Value;
            if (month != string.Empty)
                parms[6].Value = month; else parms[6].Value = DBNull.Value;
            // Inverted mapping: a checked chkWithOutLastBalance sends "0" to @WB, and an unchecked
            // one sends "1".
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.chkWithOutLastBalance.Checked == true)
                parms[7].Value = "0"; else parms[7].Value = "1";
            // @Check is the text "True" only when chkRows is checked and DBNull otherwise, so the
            // procedure sees a value or nothing, never "False".
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.chkRows.Checked == true)
                parms[8].Value = "True"; else parms[8].Value = DBNull.Value;
            if (prdID != string.Empty)
                parms[9].Value = prdID; else parms[9].Value = DBNull.Value;
            if (AccBook != string.Empty)
                parms[10].Value = AccBook; else parms[10].Value = DBNull.Value;
            if (Prj != string.Empty)
                parms[11].Value = Prj; else parms[11].Value = DBNull.Value;
            // @CostID again carries "1" or "0" from chkSelectedCost, while the CostRoot argument
            // goes to its own parameter below.
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.search.chkSelectedCost.Checked == true)
                parms[12].Value = "1"; else parms[12].Value = "0";
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.search.chkDate.Checked == true)
                parms[13].Value = date; else parms[13].Value = DBNull.Value;
            if (Debit != string.Empty)
                parms[14].Value = Debit; else parms[14].Value = DBNull.Value;
            if (Credit != string.Empty)
                parms[15].Value = Credit; else parms[15].Value = DBNull.Value;
            if (prdID1 != string.Empty)
                parms[16].Value = prdID1; else parms[16].Value = DBNull.Value;
            if (deteles1 != string.Empty)
                parms[17].Value = deteles1; else parms[17].Value = DBNull.Value;
            if (Tel != string.Empty)
                parms[18].Value = Tel; else parms[18].Value = DBNull.Value;
            parms[19].Value = OpMax;
            parms[20].Value = OpMin;
            if (Stor != string.Empty)
                parms[21].Value = Stor; else parms[21].Value = DBNull.Value;
            if (Rak != string.Empty)
                parms[22].Value = Rak; else parms[22].Value = DBNull.Value;
            // CostRoot follows the empty-to-DBNull rule, so "" leaves the procedure without a root
            // filter.
            if (CostRoot != string.Empty)
                parms[23].Value = CostRoot; else parms[23].Value = DBNull.Value;
            // Checked chkSelectAcc sends "0" to @prjSelected and unchecked sends "1"; in this
            // method the account checkbox fills the project-selection slot, and no @Selected
            // parameter exists.
            if (ALTENIX.PL.Account.AccStatment.frmCostStatment.get_cost.chkSelectAcc.Checked == true)
                parms[24].Value = "0"; else parms[24].Value = "1";
            if (StockBook != string.Empty)
                parms[25].Value = StockBook; else parms[25].Value = DBNull.Value;
              // The language setting is passed on every call, as in Cost_balance1.
              parms[26].Value = Properties.Settings.Default.language;
            
            // As in Cost_balance1, a non-empty PrjAsmID must be numeric text for the Int
            // parameter, and "" becomes DBNull.
            if (PrjAsmID != string.Empty)
                parms[27].Value = PrjAsmID; else parms[27].Value = DBNull.Value;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("All_cost_statment_selected", parms);
            dal.close();
            return dt;


        }

        /// <summary>
        /// Runs prjCostCompare for one project name and returns the rows the procedure selects.
        /// </summary>
        public DataTable prjCostCompare(string Project)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] parms ={new SqlParameter("@Project",SqlDbType.NVarChar,50)};

            // Project is passed without an empty check, so "" is sent as an empty string and null
            // is assigned as given.
            parms[0].Value = Project;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("prjCostCompare", parms);
            dal.close();
            return dt;
        }
    }
}
