/*
 * Wraps stored procedures for several kinds of settings: report names per voucher and book,
 * cost-center settings, voucher check marks, and production-request delete and restore. Two direct
 * calls also run against the server's master database. Most data methods build a typed
 * SqlParameter array, open a new DataAccessLayer, run one procedure through SelectData or
 * ExecuteCommand, and close it, so no connection is held between calls. getCostNameInVocher reads
 * through getCostSettingInVoucher and writes into two text boxes, and UpdateVocherChecked calls
 * getVocherChecked before its own update. ConnectToDB and check_DB_path_on_server build their own
 * connection from the saved server, user and password settings instead of using DataAccessLayer.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    public partial class Gen
    {
        private DonglePermmision don = new DonglePermmision();
        public bool process = false;
        public bool process1 = false;
        public string Version = "7.67";
        public string Version_Date = "31/05/2022";
        public bool PostOn = false;

        /// <summary>
        /// Returns the rows the getFastReportVoucher procedure yields for one voucher name and
        /// book. The parameters are bound before the connection is opened.
        /// </summary>
        public DataTable getFastReportVoucher(string Vocher, string book)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] param = new SqlParameter[2];

            param[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            param[0].Value = Vocher;

            param[1] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[1].Value = book;

            objcon.open();
            DataTable dt = new DataTable();


            // The empty DataTable created on the line above is replaced by the table SelectData
            // returns.
            dt = objcon.SelectData("getFastReportVoucher", param);

            objcon.close();

            return dt;
        }

        /// <summary>
        /// Stores up to three report names for one voucher and book. Each name that equals
        /// string.Empty is sent as DBNull, so the procedure receives SQL NULL instead of an empty
        /// string.
        /// </summary>
        public void updateFastReportVoucher(string Vocher, string FastReportName1, string FastReportName2, string FastReportName3, string book)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();


            SqlParameter[] param = new SqlParameter[5];

            param[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            param[0].Value = Vocher;

            param[1] = new SqlParameter("@FastReportName1", SqlDbType.NVarChar, 50);
            // Example: FastReportName1 "" goes out as NULL, while a non-empty name is sent
            // unchanged. The same rule repeats for names 2 and 3.
            if (FastReportName1 != string.Empty)
                param[1].Value = FastReportName1;
            else
                param[1].Value = DBNull.Value;

            param[2] = new SqlParameter("@FastReportName2", SqlDbType.NVarChar, 50);
            if (FastReportName2 != string.Empty)
                param[2].Value = FastReportName2;
            else
                param[2].Value = DBNull.Value;

            param[3] = new SqlParameter("@FastReportName3", SqlDbType.NVarChar, 50);
            if (FastReportName3 != string.Empty)
                param[3].Value = FastReportName3;
            else
                param[3].Value = DBNull.Value;


            param[4] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[4].Value = book;


            objcon.ExecuteCommand("updateFastReportVoucher", param);
            objcon.close();
        }

        /// <summary>
        /// Saves the report layout settings in one call: a bit flag first, then fifty names, each
        /// bound as NVarChar(50) in argument order. Unlike updateFastReportVoucher, empty names
        /// here are sent as empty strings, not NULL.
        /// </summary>
        public void updateFastReportRpt(bool IsUseFastReport, string SalesInvoice, string PurchasesInvoice, string RSalesInvoice, string RPurchasesInvoice, string Deliveryvoucher, string TransferMaterials, string MaterialsInput, string MaterialsOutput, string StartingBalances, string Quotation, string SalesOrder, string PurchaseOrder, string StockAdjustment, string Production, string OpeningEntry, string EntryVoucher, string JournalFund, string RecCachReceipt, string PayCachReceipt, string RecChkReceipt, string PayChkReceipt, string AccountStatement, string ServiceInvoice, string ChkAccountStatement, string chkList, string AccountBalance, string TrialBalance, string AsmTrialBalance, string FinalAcc, string StartChic, string MatchingBook, string DebitNot, string CreditNot, string CrnPurchases, string CrnSales, string AnalyticalProjects, string SynthesisProjects, string ProjectsResult, string CostCenterStatement, string CostCenterBalance, string ReceiptMaterials, string SupInvoice, string ProjectRec, string Attach1, string Attach2, string Attach3, string Attach4, string Timecard, string PrjOwnerInv, string PrdRecuest)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            // The size 51 must match indexes 0 to 50 below. Adding a report means growing the
            // array, adding a parameter at the next index, and giving the procedure a parameter of
            // that name, since SQL Server rejects parameter names a procedure does not declare.
            SqlParameter[] param = new SqlParameter[51];

            // The flag is the only non-text parameter and is bound as Bit.
            param[0] = new SqlParameter("@IsUseFastReport", SqlDbType.Bit);
            param[0].Value = IsUseFastReport;


            param[1] = new SqlParameter("@SalesInvoice", SqlDbType.NVarChar, 50);
            param[1].Value = SalesInvoice;

            param[2] = new SqlParameter("@PurchasesInvoice", SqlDbType.NVarChar, 50);
            param[2].Value = PurchasesInvoice;

            param[3] = new SqlParameter("@RSalesInvoice", SqlDbType.NVarChar, 50);
            param[3].Value = RSalesInvoice;

            param[4] = new SqlParameter("@RPurchasesInvoice", SqlDbType.NVarChar, 50);
            param[4].Value = RPurchasesInvoice;

            param[5] = new SqlParameter("@Deliveryvoucher", SqlDbType.NVarChar, 50);
            param[5].Value = Deliveryvoucher;

            param[6] = new SqlParameter("@TransferMaterials", SqlDbType.NVarChar, 50);
            param[6].Value = TransferMaterials;

            param[7] = new SqlParameter("@MaterialsInput", SqlDbType.NVarChar, 50);
            param[7].Value = MaterialsInput;

            param[8] = new SqlParameter("@MaterialsOutput", SqlDbType.NVarChar, 50);
            param[8].Value = MaterialsOutput;

            param[9] = new SqlParameter("@StartingBalances", SqlDbType.NVarChar, 50);
            param[9].Value = StartingBalances;

            param[10] = new SqlParameter("@Quotation", SqlDbType.NVarChar, 50);
            param[10].Value = Quotation;

            param[11] = new SqlParameter("@SalesOrder", SqlDbType.NVarChar, 50);
            param[11].Value = SalesOrder;

            param[12] = new SqlParameter("@PurchaseOrder", SqlDbType.NVarChar, 50);
            param[12].Value = PurchaseOrder;

            param[13] = new SqlParameter("@StockAdjustment", SqlDbType.NVarChar, 50);
            param[13].Value = StockAdjustment;

            param[14] = new SqlParameter("@Production", SqlDbType.NVarChar, 50);
            param[14].Value = Production;

            param[15] = new SqlParameter("@OpeningEntry", SqlDbType.NVarChar, 50);
            param[15].Value = OpeningEntry;

            param[16] = new SqlParameter("@EntryVoucher", SqlDbType.NVarChar, 50);
            param[16].Value = EntryVoucher;

            param[17] = new SqlParameter("@JournalFund", SqlDbType.NVarChar, 50);
            param[17].Value = JournalFund;

            param[18] = new SqlParameter("@RecCachReceipt", SqlDbType.NVarChar, 50);
            param[18].Value = RecCachReceipt;

            param[19] = new SqlParameter("@PayCachReceipt", SqlDbType.NVarChar, 50);
            param[19].Value = PayCachReceipt;

            param[20] = new SqlParameter("@RecChkReceipt", SqlDbType.NVarChar, 50);
            param[20].Value = RecChkReceipt;

            param[21] = new SqlParameter("@PayChkReceipt", SqlDbType.NVarChar, 50);
            param[21].Value = PayChkReceipt;

            param[22] = new SqlParameter("@AccountStatement", SqlDbType.NVarChar, 50);
            param[22].Value = AccountStatement;

            param[23] = new SqlParameter("@ServiceInvoice", SqlDbType.NVarChar, 50);
            param[23].Value = ServiceInvoice;

            param[24] = new SqlParameter("@ChkAccountStatement", SqlDbType.NVarChar, 50);
            param[24].Value = ChkAccountStatement;

            param[25] = new SqlParameter("@chkList", SqlDbType.NVarChar, 50);
            param[25].Value = chkList;

            param[26] = new SqlParameter("@AccountBalance", SqlDbType.NVarChar, 50);
            param[26].Value = AccountBalance;

            param[27] = new SqlParameter("@TrialBalance", SqlDbType.NVarChar, 50);
            param[27].Value = TrialBalance;

            param[28] = new SqlParameter("@AsmTrialBalance", SqlDbType.NVarChar, 50);
            param[28].Value = AsmTrialBalance;

            param[29] = new SqlParameter("@FinalAcc", SqlDbType.NVarChar, 50);
            param[29].Value = FinalAcc;

            param[30] = new SqlParameter("@StartChic", SqlDbType.NVarChar, 50);
            param[30].Value = StartChic;

            param[31] = new SqlParameter("@MatchingBook", SqlDbType.NVarChar, 50);
            param[31].Value = MatchingBook;

            param[32] = new SqlParameter("@DebitNot", SqlDbType.NVarChar, 50);
            param[32].Value = DebitNot;

            param[33] = new SqlParameter("@CreditNot", SqlDbType.NVarChar, 50);
            param[33].Value = CreditNot;

            param[34] = new SqlParameter("@CrnPurchases", SqlDbType.NVarChar, 50);
            param[34].Value = CrnPurchases;

            param[35] = new SqlParameter("@CrnSales", SqlDbType.NVarChar, 50);
            param[35].Value = CrnSales;

            param[36] = new SqlParameter("@AnalyticalProjects", SqlDbType.NVarChar, 50);
            param[36].Value = AnalyticalProjects;

            param[37] = new SqlParameter("@SynthesisProjects", SqlDbType.NVarChar, 50);
            param[37].Value = SynthesisProjects;

            param[38] = new SqlParameter("@ProjectsResult", SqlDbType.NVarChar, 50);
            param[38].Value = ProjectsResult;

            param[39] = new SqlParameter("@CostCenterStatement", SqlDbType.NVarChar, 50);
            param[39].Value = CostCenterStatement;

            param[40] = new SqlParameter("@CostCenterBalance", SqlDbType.NVarChar, 50);
            param[40].Value = CostCenterBalance;

            param[41] = new SqlParameter("@ReceiptMaterials", SqlDbType.NVarChar, 50);
            param[41].Value = ReceiptMaterials;

            param[42] = new SqlParameter("@SupInvoice", SqlDbType.NVarChar, 50);
            param[42].Value = SupInvoice;

            param[43] = new SqlParameter("@ProjectRec", SqlDbType.NVarChar, 50);
            param[43].Value = ProjectRec;



            param[44] = new SqlParameter("@Attach1", SqlDbType.NVarChar, 50);
            param[44].Value = Attach1;

            param[45] = new SqlParameter("@Attach2", SqlDbType.NVarChar, 50);
            param[45].Value = Attach2;

            param[46] = new SqlParameter("@Attach3", SqlDbType.NVarChar, 50);
            param[46].Value = Attach3;

            param[47] = new SqlParameter("@Attach4", SqlDbType.NVarChar, 50);
            param[47].Value = Attach4;

            param[48] = new SqlParameter("@Timecard", SqlDbType.NVarChar, 50);
            param[48].Value = Timecard;

            param[49] = new SqlParameter("@PrjOwnerInv", SqlDbType.NVarChar, 50);
            param[49].Value = PrjOwnerInv;

            param[50] = new SqlParameter("@PrdRecuest", SqlDbType.NVarChar, 50);
            param[50].Value = PrdRecuest;

            objcon.ExecuteCommand("updateFastReportRpt", param);
            objcon.close();
        }

        /// <summary>
        /// Passes null as the parameter array, so deleteFastReportRpt runs with no arguments and
        /// decides on its own what to remove.
        /// </summary>
        public void deleteFastReportRpt()
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            objcon.ExecuteCommand("deleteFastReportRpt", null);
            objcon.close();
        }


        public void delete_PrdRequestNo(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            objcon.ExecuteCommand("delete_PrdRequestNo", param);
            objcon.close();
        }
        public void restor_PrdRequestNo_from_recycle(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            objcon.ExecuteCommand("restor_PrdRequestNo_from_recycle", param);
            objcon.close();
        }

        /// <summary>
        /// Attaches a database file to the configured server by running sp_attach_db in master. The
        /// database name is the file name without folder or extension. The log path is derived from
        /// the data path, so the log file is expected beside the data file with a _log suffix.
        /// </summary>
        public void ConnectToDB(string DBName)
        {
            // Connect Timeout=0 makes SqlClient wait without limit when opening. The credentials
            // come from the saved application settings, not from DataAccessLayer.
            string connetionString = "Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";
            string str;
            SqlConnection myConn = new SqlConnection(connetionString);


            string dbname = Path.GetFileNameWithoutExtension(DBName);
            string filename1 = DBName;
            // Example: D:\Data\Shop.MDF gives dbname Shop, filename1 D:\Data\Shop.MDF and
            // filename2 D:\Data\Shop_log.LDF. Because the match ignores case, Shop.mdf yields the
            // same log file name.
            string filename2 = Regex.Replace((DBName), ".MDF", "_log.LDF", RegexOptions.IgnoreCase);


            // sp_attach_db takes named arguments; each one is filled from the command parameter of
            // the same name bound below.
            str = "EXEC sp_attach_db @dbname = @dbname, @filename1 = @filename1, @filename2 = @filename2;";
            SqlCommand myCommand = new SqlCommand(str, myConn);
            myCommand.Parameters.AddWithValue("@dbname", dbname);
            myCommand.Parameters.AddWithValue("@filename1", filename1);
            myCommand.Parameters.AddWithValue("@filename2", filename2);
            // The State checks make the open and close run only when the connection is not already
            // in that state.
            if (myConn.State != ConnectionState.Open) { myConn.Open(); }
            myCommand.ExecuteNonQuery();
            if (myConn.State == ConnectionState.Open) { myConn.Close(); }

        }

        /// <summary>
        /// Asks the SQL Server host, not the client machine, whether a path exists by running
        /// xp_fileexist in master. Returns its result set as a DataTable. Paths are resolved on the
        /// server, so a path valid on the client can still be reported missing.
        /// </summary>
        public DataTable check_DB_path_on_server(string DB_Path)
        {
            DataTable dataTable = new DataTable();

            string connetionString = "Server=" + Properties.Settings.Default.server + ";Database= master;User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";
            string str;
            SqlConnection myConn = new SqlConnection(connetionString);

            str = "EXEC xp_fileexist @path";
            SqlCommand myCommand = new SqlCommand(str, myConn);
            // A null path is sent as DBNull, because a parameter whose Value is null counts as not
            // supplied and the call would fail.
            myCommand.Parameters.AddWithValue("@path", (object)DB_Path ?? DBNull.Value);
            if (myConn.State != ConnectionState.Open) { myConn.Open(); }
            // The adapter reuses the connection opened above. Fill leaves an already-open
            // connection open, which is why the close follows explicitly.
            SqlDataAdapter dataAdapter = new SqlDataAdapter(myCommand);
            dataAdapter.Fill(dataTable);
            if (myConn.State == ConnectionState.Open) { myConn.Close(); }
            dataAdapter.Dispose();
            return dataTable;

        }

        /// <summary>
        /// Runs AdjustPrjEnArbName for one document key. There is no result and no other input.
        /// </summary>
        public void AdjustPrjEnArbName(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;


            objcon.ExecuteCommand("AdjustPrjEnArbName", param);
            objcon.close();
        }

        /// <summary>
        /// Assigns a cost center to one document's transactions through
        /// AppltCostCenterToTansAction. An empty CostID is sent as NULL instead of an empty code.
        /// </summary>
        public void AppltCostCenterToTansAction(string CostID, string Doc)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[2];

            param[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                param[0].Value = CostID;
            else
                param[0].Value = DBNull.Value;

            param[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[1].Value = Doc;

            objcon.ExecuteCommand("AppltCostCenterToTansAction", param);
            objcon.close();
        }

        public DataTable getCostCenterInVocher(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            param[1] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = Properties.Settings.Default.language;


            objcon.open();
            DataTable dt = new DataTable();
            dt = objcon.SelectData("getCostCenterInVocher", param);
            objcon.close();

            return dt;
        }

        /// <summary>
        /// Returns the cost settings for a voucher name and book. getCostNameInVocher reads column
        /// 0 as the default cost ID, column 1 as its name, and column 2 as the mandatory flag.
        /// </summary>
        public DataTable getCostSettingInVoucher(string VocherName, string BookNo)
        {
            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@VocherName", SqlDbType.NVarChar, 50);
            param[0].Value = VocherName;

            param[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            param[1].Value = BookNo;

            objcon.open();
            DataTable dt = new DataTable();
            dt = objcon.SelectData("getCostSettingInVoucher", param);
            objcon.close();

            return dt;
        }

        /// <summary>
        /// Saves the default cost center and the mandatory flag for one voucher name and book.
        /// </summary>
        public void UpdateCostSettingInVoucher(string VocherName, string BookNo, string CostID, bool ForceCostCenter)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[4];

            param[0] = new SqlParameter("@VocherName", SqlDbType.NVarChar, 50);
            param[0].Value = VocherName;

            param[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            param[1].Value = BookNo;

            param[2] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            param[2].Value = CostID;

            // The bool is bound with an NVarChar type, so it reaches the procedure as text.
            param[3] = new SqlParameter("@ForceCostCenter", SqlDbType.NVarChar, 50);
            param[3].Value = ForceCostCenter;


            objcon.ExecuteCommand("UpdateCostSettingInVoucher", param);
            objcon.close();
        }

        /// <summary>
        /// Fills an empty cost-center box from the voucher's default, then reports whether saving
        /// must stop. It returns true, after showing a red message in the shared frmOK dialog, only
        /// when the flag is set and the ID box is still empty after the default was applied. A box
        /// that already holds an ID keeps it. The settings query must return at least one row,
        /// since row 0 is read with no check.
        /// </summary>
        public bool getCostNameInVocher(string VocherName, string BookNo, TextBox CostID, TextBox CostName)
        {
            DataTable dtCost = new DataTable();
            dtCost = getCostSettingInVoucher(VocherName, BookNo);
            // Example: CostID empty and a row of 12, Main, True gives boxes 12 and Main and
            // returns false. A row of empty, empty, True leaves the box empty, shows the dialog,
            // and returns true.
            if (CostID.Text == string.Empty)
            {
                CostID.Text = dtCost.Rows[0][0].ToString();
                CostName.Text = dtCost.Rows[0][1].ToString();
            }
            // The flag goes through Convert.ToBoolean on its string form, which accepts only True
            // or False in any case. Text such as 1 or an empty value throws FormatException.
            if (Convert.ToBoolean(dtCost.Rows[0][2].ToString()) && CostID.Text == string.Empty)
            {


                // get_Ok returns a shared dialog instance, so its label text and colors are set
                // each time before ShowDialog, which blocks until the user closes it.
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "مركز الكلفة الزامي";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();

                return true;

            }

            return false;
        }

        /// <summary>
        /// Reads the check state of one voucher. voucherID, VocherNo and VocherBook arrive as
        /// strings but are bound as Int, so each must hold integer text. The conversion happens
        /// when the command runs, and empty or non-numeric text fails there.
        /// </summary>
        public DataTable getVocherChecked(string voucherID, string VocherName, string VocherDoc, string VocherNo, string VocherBook)
        {
            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] param = new SqlParameter[5];
            param[0] = new SqlParameter("@voucherID", SqlDbType.Int);
            param[0].Value = voucherID;

            param[1] = new SqlParameter("@VocherName", SqlDbType.NVarChar, 50);
            param[1].Value = VocherName;

            param[2] = new SqlParameter("@VocherDoc", SqlDbType.NVarChar, 50);
            param[2].Value = VocherDoc;

            param[3] = new SqlParameter("@VocherNo", SqlDbType.Int);
            param[3].Value = VocherNo;

            param[4] = new SqlParameter("@VocherBook", SqlDbType.Int);
            param[4].Value = VocherBook;


            objcon.open();
            DataTable dt = new DataTable();
            dt = objcon.SelectData("getVocherChecked", param);
            objcon.close();

            return dt;
        }

        /// <summary>
        /// Sets the checked flag on one voucher. An empty voucherID returns at once with no
        /// database call. Otherwise getVocherChecked runs first with all five values, so a
        /// non-integer ID, number or book fails in that read before any update. The update itself
        /// sends only the ID, name and flag, with the ID bound as NVarChar.
        /// </summary>
        public void UpdateVocherChecked(string voucherID, string VocherName, bool IsChecked, string Doc, string VocherNo, string VocherBook)
        {
            if (voucherID == string.Empty)
                return;

            getVocherChecked(voucherID, VocherName, Doc, VocherNo, VocherBook);


            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@voucherID", SqlDbType.NVarChar, 50);
            param[0].Value = voucherID;

            param[1] = new SqlParameter("@VocherName", SqlDbType.NVarChar, 50);
            param[1].Value = VocherName;


            param[2] = new SqlParameter("@IsChecked", SqlDbType.Bit);
            param[2].Value = IsChecked;


            objcon.ExecuteCommand("UpdateVocherChecked", param);
            objcon.close();
        }
        public void setLangFromPos()
        {
            Properties.Settings.Default.language = PL.frmMain.get_main.PosLang;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Removes check records keyed by document through deleteVocherChecked, whereas
        /// UpdateVocherChecked keys its change by voucher ID and name.
        /// </summary>
        public void deleteVocherChecked(string VocherDoc)
        {

            ALTENIX.DAL.DataAccessLayer objcon = new ALTENIX.DAL.DataAccessLayer();
            objcon.open();

            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@VocherDoc", SqlDbType.NVarChar, 50);
            param[0].Value = VocherDoc;

            objcon.ExecuteCommand("deleteVocherChecked", param);
            objcon.close();
        }
    }


}
