/*
 * Reads and writes the sync setup, the branch licence list, stored sync payloads, busy and target
 * flags and sync logs, and merges incoming DataTables of accounts, cost centers, products and
 * journal rows into this database. Most methods are thin wrappers: each builds its SqlParameters,
 * opens its own data-access object, runs one stored procedure and returns the resulting DataTable.
 * readAutoSyncOption copies the stored setup into fields of the main form and starts or stops its
 * sync timer. The four UpdateData methods share one pattern on a single connection: create
 * #TmpTable, bulk-copy the DataTable into it, then run set-based SQL that updates matching rows
 * and inserts the rest, or, for journal rows, deletes stale synced rows and inserts new ones.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ALTENIX.PL.AltenixSync
{
    /// <summary>
    /// The class has no fields, so calls are independent of each other. Each method creates and
    /// opens its own data-access object or SqlConnection, and nothing carries over between calls
    /// except what the database itself stores.
    /// </summary>
    public class AltenixSyncCls
    {
        /// <summary>
        /// Returns the branch licence list. UpdateDataAccEntrace filters on that list's active
        /// entries (AltenixSyncBrunchLicNo, IsActive=1) when it deletes and inserts synced journal
        /// rows.
        /// </summary>
        public DataTable getAltenixSyncBrunchLicNo()
        {
            // A new DAL.DataAccessLayer per call means the connection is opened and closed around
            // this single query and never shared with other methods.
            DAL.DataAccessLayer ds = new DAL.DataAccessLayer();
            ds.open();
            DataTable dt = new DataTable();
            // Null is passed as the parameter array because this procedure is called without
            // arguments. The empty table created on the previous line is replaced by whatever
            // SelectData returns.
            dt = ds.SelectData("getAltenixSyncBrunchLicNo", null);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Returns the stored sync setup. readAutoSyncOption reads only the first row of this
        /// result and reads it by column position, so that method depends on at least one row being
        /// present and on the column order staying the same.
        /// </summary>
        public DataTable getAltenixSyncSetup()
        {
            DAL.DataAccessLayer ds = new DAL.DataAccessLayer();
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("getAltenixSyncSetup", null);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Writes one branch licence entry, identified by ID, with its licence number, branch name
        /// and active flag. The IsActive value set here decides whether UpdateDataAccEntrace will
        /// delete or insert journal rows whose LicSrcNo equals this licence number.
        /// </summary>
        public void updateAltenixSyncBrunchLicNo(int ID, string LicNo, string BrunchName, bool IsActive)
        {
            DAL.DataAccessLayer ds = new DAL.DataAccessLayer();
            ds.open();
        
            SqlParameter[] SqlPar = new SqlParameter[4];
            SqlPar[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
            SqlPar[0].Value = ID;
            // SqlParameter cuts string values longer than the declared Size when it sends them, so
            // LicNo keeps at most 50 characters and BrunchName at most 100.
            SqlPar[1] = new SqlParameter("@LicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[1].Value = LicNo;
            SqlPar[2] = new SqlParameter("@BrunchName", System.Data.SqlDbType.NVarChar, 100);
            SqlPar[2].Value = BrunchName;
            // IsActive is sent as a bit, so true becomes 1 and false becomes 0. That is the value
            // the IsActive=1 filters in UpdateDataAccEntrace test.
            SqlPar[3] = new SqlParameter("@IsActive", System.Data.SqlDbType.Bit);
            SqlPar[3].Value = IsActive;
            
            ds.ExecuteCommand("updateAltenixSyncBrunchLicNo", SqlPar);
        }
        /// <summary>
        /// Saves the whole sync setup in one call. Every setting is sent each time, so a caller
        /// that changes one value must still pass the current values of all the others.
        /// readAutoSyncOption later reads settings of the same names back from the setup row to
        /// decide whether the main form's sync timer runs.
        /// </summary>
        public void updateAltenixSyncSetup(bool SyncType, string MainLicNo, bool chkBrunchToCenter,
                    string txtBrunchTime, bool chkReadFromBrunch, string txtCenterTime, 
                    string CenterDbName, bool chkBrunchLicNo, string txtBrunchLicNo)
        {
            DAL.DataAccessLayer ds = new DAL.DataAccessLayer();
            ds.open();

            // The parameters are named, so their position in this array does not have to match the
            // procedure's declaration order. Only the names and types matter.
            SqlParameter[] SqlPar = new SqlParameter[9];
            SqlPar[0] = new SqlParameter("@SyncType", System.Data.SqlDbType.Bit);
            SqlPar[0].Value = SyncType;
            SqlPar[1] = new SqlParameter("@MainLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[1].Value = MainLicNo;
            SqlPar[2] = new SqlParameter("@chkBrunchToCenter", System.Data.SqlDbType.Bit);
            SqlPar[2].Value = chkBrunchToCenter;
            // The time settings travel as plain strings of up to 50 characters. No format is
            // checked here or in readAutoSyncOption, which only tests whether they are empty.
            SqlPar[3] = new SqlParameter("@txtBrunchTime", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[3].Value = txtBrunchTime;
            SqlPar[4] = new SqlParameter("@chkReadFromBrunch", System.Data.SqlDbType.Bit);
            SqlPar[4].Value = chkReadFromBrunch;
            SqlPar[5] = new SqlParameter("@txtCenterTime", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[5].Value = txtCenterTime;
            // CenterDbName accepts up to 200 characters; longer text is cut to that length when
            // the parameter is sent.
            SqlPar[6] = new SqlParameter("@CenterDbName", System.Data.SqlDbType.NVarChar, 200);
            SqlPar[6].Value = CenterDbName;
            SqlPar[7] = new SqlParameter("@chkBrunchLicNo", System.Data.SqlDbType.Bit);
            SqlPar[7].Value = chkBrunchLicNo;
            SqlPar[8] = new SqlParameter("@txtBrunchLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[8].Value = txtBrunchLicNo;
            

            ds.ExecuteCommand("updateAltenixSyncSetup", SqlPar);
        }
        /// <summary>
        /// The three parameterless fetch methods that follow return whatever their procedures
        /// select. If a result is later passed to the matching UpdateData method, its columns must
        /// come back in the same order as that method's temp table, because the bulk copy there
        /// maps columns by position.
        /// </summary>
        public DataTable getAccRecTosyc()
        {
            DAL.DataAccessLayer SqlCon = new DAL.DataAccessLayer();

            SqlCon.open();
            DataTable dt = new DataTable();
            // The DAL connection is closed right after SelectData, so the caller works with a
            // disconnected DataTable.
            dt = SqlCon.SelectData("getAccRecTosyc", null);
            SqlCon.close();
            return dt;
        }
        /// <summary>
        /// Returns the product rows picked by the getProductSync procedure. No parameters are sent,
        /// so any filtering happens inside the procedure.
        /// </summary>
        public DataTable getProductSync()
        {
            DAL.DataAccessLayer SqlCon = new DAL.DataAccessLayer();
            

            SqlCon.open();
            DataTable dt = new DataTable();
            dt = SqlCon.SelectData("getProductSync", null);
            SqlCon.close();
            return dt;
        }
        /// <summary>
        /// Returns the cost center rows picked by the getCostCenterSync procedure, again with no
        /// parameters.
        /// </summary>
        public DataTable getCostCenterSync()
        {
            DAL.DataAccessLayer SqlCon = new DAL.DataAccessLayer();
           
            SqlCon.open();
            DataTable dt = new DataTable();
            dt = SqlCon.SelectData("getCostCenterSync", null);
            SqlCon.close();
            return dt;
        }
        /// <summary>
        /// Stores one sync payload, a byte array, together with the licence and type values.
        /// getSyncFileCount, getSyncFile and DeleteAltenixSyncTbl later take the same kinds of
        /// values as parameters. Every payload, flag and log method from here on goes through
        /// ALTENIX.PL.RemotLicUpdate.DataAccessLayer rather than DAL.DataAccessLayer, so all of
        /// them reach the same store.
        /// </summary>
        public void InsertAltenixSyncTbl(string CurrentLicNo, string SourceLic, string TargetLic, byte[] SyncFile,string SyncType,string centerDbName)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();

            SqlParameter[] SqlPar = new SqlParameter[6];
            SqlPar[0] = new SqlParameter("@CurrentLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = CurrentLicNo;
            // SourceLic and TargetLic allow 1000 characters each, while CurrentLicNo allows 50;
            // any string longer than its declared Size is cut before it reaches the procedure.
            SqlPar[1] = new SqlParameter("@SourceLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[1].Value = SourceLic;
            SqlPar[2] = new SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[2].Value = TargetLic;
            // SqlDbType.Image sends the whole array as one binary value. No size is given, so the
            // length is taken from the array itself.
            SqlPar[3] = new SqlParameter("@SyncFile", System.Data.SqlDbType.Image);
            SqlPar[3].Value = SyncFile;
            SqlPar[4] = new SqlParameter("@SyncType", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[4].Value = SyncType;
            SqlPar[5] = new SqlParameter("@centerDbName", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[5].Value = centerDbName;
            
            // The procedure is named InsertAltenixSyncTbl1. The delete and read methods below
            // likewise call the "1" variants of their procedures, so all four act on the same
            // procedure family.
            ds.ExecuteCommand("InsertAltenixSyncTbl1", SqlPar);
            ds.close();
        }
        /// <summary>
        /// Removes stored payloads selected by CurrentLicNo, SyncType and centerDbName. Which rows
        /// match is decided inside DeleteAltenixSyncTbl1, not here.
        /// </summary>
        public void DeleteAltenixSyncTbl(string CurrentLicNo,string SyncType,string centerDbName)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();

            SqlParameter[] SqlPar = new SqlParameter[3];
            SqlPar[0] = new SqlParameter("@CurrentLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = CurrentLicNo;
            SqlPar[1] = new SqlParameter("@SyncType", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[1].Value = SyncType;
            SqlPar[2] = new SqlParameter("@centerDbName", System.Data.SqlDbType.NVarChar, 500);
            SqlPar[2].Value = centerDbName;

            ds.ExecuteCommand("DeleteAltenixSyncTbl1", SqlPar);
            ds.close();
        }
        /// <summary>
        /// Runs a parameterless delete procedure over the DAL connection. No licence or other
        /// filter is passed, so the scope of the delete is set entirely by the procedure.
        /// </summary>
        public void deleteAccEntraceAsync()
        {
            DAL.DataAccessLayer ds = new DAL.DataAccessLayer();
            ds.open();
            ds.ExecuteCommand("deleteAccEntraceAsync", null);
            ds.close();
        }
        /// <summary>
        /// Returns journal rows for one licence number. LicNo is cut to 50 characters like the
        /// other licence parameters.
        /// </summary>
        public DataTable getAccEntraceSync(string LicNo)
        {
            DAL.DataAccessLayer SqlCon = new DAL.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[1];
            SqlPar[0] = new SqlParameter("@LicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = LicNo;
            // The connection is opened only after the parameters are built, so it stays open just
            // for the SelectData call.
            SqlCon.open();
            DataTable dt = new DataTable();
            dt = SqlCon.SelectData("getAccEntraceSync", SqlPar);
            SqlCon.close();
            return dt;
        }
        /// <summary>
        /// Takes the same licence, type and database filters as getSyncFileCount, plus RN. RN is a
        /// string but is declared as an Int parameter; the value is converted when the command
        /// runs, so it must hold a whole number such as "3", and text that cannot be converted
        /// makes the call throw.
        /// </summary>
        public DataTable getSyncFile(string LicNo, string SyncType, string RN ,string centerDbName)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[4];
            SqlPar[0] = new SqlParameter("@LicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = LicNo;
            SqlPar[1] = new SqlParameter("@SyncType", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[1].Value = SyncType;
            SqlPar[2] = new SqlParameter("@RN", System.Data.SqlDbType.Int);
            SqlPar[2].Value = RN;
            // centerDbName allows 500 characters here, as in DeleteAltenixSyncTbl and
            // getSyncFileCount.
            SqlPar[3] = new SqlParameter("@centerDbName", System.Data.SqlDbType.NVarChar, 500);
            SqlPar[3].Value = centerDbName;
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("getSyncFile1", SqlPar);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Returns a DataTable instead of a number. The caller reads the count out of the rows that
        /// getSyncFileCount1 selects.
        /// </summary>
        public DataTable getSyncFileCount(string LicNo, string SyncType, string centerDbName)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[3];
            SqlPar[0] = new SqlParameter("@LicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = LicNo;
            SqlPar[1] = new SqlParameter("@SyncType", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[1].Value = SyncType;
            SqlPar[2] = new SqlParameter("@centerDbName", System.Data.SqlDbType.NVarChar, 500);
            SqlPar[2].Value = centerDbName;
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("getSyncFileCount1", SqlPar);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Sets or clears the busy flag stored for TargetLic. chkFileBusy reads that flag back
        /// through the same data-access layer, so calling setFileBusy(x, true) and then
        /// chkFileBusy(x) sees the new value once this command has run.
        /// </summary>
        public void setFileBusy(string TargetLic, bool IsFileBusy)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();
            SqlParameter[] SqlPar = new SqlParameter[2];
            SqlPar[0] = new SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[0].Value = TargetLic;
            SqlPar[1] = new SqlParameter("@IsFileBusy", System.Data.SqlDbType.Bit);
            SqlPar[1].Value = IsFileBusy;
            ds.ExecuteCommand("setFileBusy", SqlPar);
            ds.close();
        }
        /// <summary>
        /// setLicTarget and setSourceLic send the same three named parameters but take their first
        /// two arguments in opposite order. Swapping the arguments at a call site sends each
        /// licence under the wrong parameter name without any error here.
        /// </summary>
        public void setLicTarget(string TargetLic, string SourceLic, bool IsTarget)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();

            SqlParameter[] SqlPar = new SqlParameter[3];
            SqlPar[0] = new SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[0].Value = TargetLic;
            SqlPar[1] = new SqlParameter("@SourceLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[1].Value = SourceLic;
            SqlPar[2] = new SqlParameter("@IsTarget", System.Data.SqlDbType.Bit);
            SqlPar[2].Value = IsTarget;

            ds.ExecuteCommand("setLicTarget", SqlPar);
            ds.close();
        }
        /// <summary>
        /// Its first argument is SourceLic, unlike setLicTarget, whose first argument is TargetLic.
        /// The procedure receives both values by name, so only the C# argument order differs.
        /// </summary>
        public void setSourceLic(string SourceLic, string TargetLic, bool IsTarget)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();

            SqlParameter[] SqlPar = new SqlParameter[3];
            SqlPar[0] = new SqlParameter("@SourceLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[0].Value = SourceLic;
            SqlPar[1] = new SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[1].Value = TargetLic;
            SqlPar[2] = new SqlParameter("@IsTarget", System.Data.SqlDbType.Bit);
            SqlPar[2].Value = IsTarget;

            ds.ExecuteCommand("setSourceLic", SqlPar);
            ds.close();
        }

        /// <summary>
        /// Returns the rows the chkFileBusy procedure selects for TargetLic. The caller interprets
        /// the busy state from that table; no boolean is extracted here.
        /// </summary>
        public DataTable chkFileBusy(string TargetLic)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[1];
            SqlPar[0] = new SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[0].Value = TargetLic;
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("chkFileBusy", SqlPar);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Loads the sync setup and applies it to the main form reached through frmMain.get_main,
        /// then turns the form's SynTimer on or off. It can be called again after the setup
        /// changes, because each run overwrites the form fields and sets the timer state again from
        /// scratch.
        /// </summary>
        public void readAutoSyncOption()
        {
            DataTable dt = new DataTable();
            dt= getAltenixSyncSetup();
            // Rows[0] is indexed directly, so an empty setup table throws IndexOutOfRangeException
            // here before any field is set. Columns are read by position: 2 and 4 are the enable
            // flags, 3 and 5 their time strings, and 0 the center-mode flag. Each flag is parsed
            // from the cell's text, which for a bit column is "True" or "False"; a NULL cell gives
            // an empty string, and Convert.ToBoolean throws FormatException on it.
            frmMain.get_main.chkBrunchToCenter =Convert.ToBoolean(dt.Rows[0][2].ToString());
            // The time is copied as text. A NULL cell becomes an empty string, which the timer
            // test below treats as no time set.
            frmMain.get_main.txtBrunchTime = dt.Rows[0][3].ToString();
            frmMain.get_main.chkReadFromBrunch = Convert.ToBoolean(dt.Rows[0][4].ToString());
            frmMain.get_main.txtCenterTime = dt.Rows[0][5].ToString();
            // IsCenterMode is set but plays no part in the timer decision that follows.
            frmMain.get_main.IsCenterMode = Convert.ToBoolean(dt.Rows[0][0].ToString());
            // The timer runs if at least one direction is both enabled and has a non-empty time.
            // For example, with chkBrunchToCenter true, txtBrunchTime empty and chkReadFromBrunch
            // false, both halves are false and the timer stops. If chkReadFromBrunch is true and
            // txtCenterTime holds any non-empty text, the second half is true and the timer
            // starts.
            if ((frmMain.get_main.chkBrunchToCenter && frmMain.get_main.txtBrunchTime != string.Empty) || (frmMain.get_main.chkReadFromBrunch && frmMain.get_main.txtCenterTime != string.Empty))
            {
                // Both the Enabled flag and the Start or Stop call are applied, so the timer ends
                // up in the chosen state whatever state it was in before.
                frmMain.get_main.SynTimer.Enabled = true;
                frmMain.get_main.SynTimer.Start();
            }
            else
            {
                frmMain.get_main.SynTimer.Enabled = false;
                frmMain.get_main.SynTimer.Stop();
            }
            
        }
        /// <summary>
        /// Returns log rows for CurrentLicNo, which is limited to 50 characters.
        /// </summary>
        public DataTable getSyncLog(string CurrentLicNo)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[1];
            SqlPar[0] = new SqlParameter("@CurrentLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = CurrentLicNo;
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("getSyncLog", SqlPar);
            ds.close();
            return dt;
           
        }
        /// <summary>
        /// Works the same way as getSyncLog against the getSyncLogIn procedure, but CurrentLicNo
        /// may be up to 1000 characters here.
        /// </summary>
        public DataTable getSyncLogIn(string CurrentLicNo)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            SqlParameter[] SqlPar = new SqlParameter[1];
            SqlPar[0] = new SqlParameter("@CurrentLicNo", System.Data.SqlDbType.NVarChar, 1000);
            SqlPar[0].Value = CurrentLicNo;
            ds.open();
            DataTable dt = new DataTable();
            dt = ds.SelectData("getSyncLogIn", SqlPar);
            ds.close();
            return dt;
        }
        /// <summary>
        /// Deletes one log entry chosen by CurrentLicNo and RN. IsLogIn is passed through so the
        /// procedure can tell which log the entry belongs to. As in getSyncFile, RN is text sent as
        /// an Int, so it must convert to a whole number.
        /// </summary>
        public void DeleteSyncLog(string CurrentLicNo, string RN, bool IsLogIn)
        {
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer ds = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            ds.open();
            SqlParameter[] SqlPar = new SqlParameter[3];
            SqlPar[0] = new SqlParameter("@CurrentLicNo", System.Data.SqlDbType.NVarChar, 50);
            SqlPar[0].Value = CurrentLicNo;
            SqlPar[1] = new SqlParameter("@RN", System.Data.SqlDbType.Int);
            SqlPar[1].Value = RN;
            SqlPar[2] = new SqlParameter("@IsLogIn", System.Data.SqlDbType.Bit);
            SqlPar[2].Value = IsLogIn;
            ds.ExecuteCommand("DeleteSyncLog", SqlPar);
            ds.close();
        }

        /// <summary>
        /// Merges an incoming account table into AccountTree_tb on AccID. Matching accounts are
        /// overwritten column by column, missing accounts are inserted, and accounts absent from dt
        /// are left untouched; nothing is deleted.
        /// </summary>
        public void UpdateDataAccCard(System.Data.DataTable dt)
        {
            string conncetionString;
            // The connection string is built from the application settings. Connect Timeout=0
            // makes Open wait without a time limit.
            conncetionString = "Server=" + ALTENIX.Properties.Settings.Default.server +
                ";Database= " + ALTENIX.Properties.Settings.Default.DB + ";User Id=" +
                ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;"; 

            // A raw SqlConnection is used so that the CREATE TABLE, the bulk copy, the UPDATE and
            // the INSERT all run in one session. #TmpTable exists only for that session, and it
            // disappears when the connection closes.
            SqlConnection connection = new SqlConnection(conncetionString);
            using (SqlCommand cmd = new SqlCommand("", connection))
            {
                connection.Open();
                // Column order here must match dt, because SqlBulkCopy without ColumnMappings maps
                // columns by position. It must also match the INSERT column list below, which
                // copies with select *. The explicit Arabic_CI_AS collation sets how these strings
                // compare in the join and in the NOT IN test, instead of leaving it to the temp
                // database's default. AccID is NOT NULL, so a row with a null AccID makes the bulk
                // copy fail.
                cmd.CommandText =
                 @"CREATE TABLE #TmpTable
                                               (
   [AccID] nvarchar(50)COLLATE Arabic_CI_AS NOT NULL,
	[AccName] nvarchar(100)COLLATE Arabic_CI_AS NULL,
	[Type] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Closing] [int] NULL,
	[AccCat] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Nature] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[AccRoot] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Tel] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Remarks] [nvarchar](max) NULL,
	[Email] nvarchar(100)COLLATE Arabic_CI_AS NULL,
	[Adrees] nvarchar(100)COLLATE Arabic_CI_AS NULL,
	[NextFinal] [int] NULL,
	[final] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Balance] [money] NULL,
	[ChkBalance] [money] NULL,
	[AfterChkBalance] [money] NULL,
	[Selcted] [bit] NULL,
	[Debit1] [money] NULL,
	[Credit1] [money] NULL,
	[chkAlarm] [bit] NULL   DEFAULT ((0)),
	[Debit2] [money] NULL,
	[Credit2] [money] NULL,
	[Debit3] [money] NULL,
	[Credit3] [money] NULL,
	[BankNo] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[BankNo1] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[TaxNo] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[userBlocked] nvarchar(max)COLLATE Arabic_CI_AS NULL,
	[EnName] nvarchar(100)COLLATE Arabic_CI_AS NULL,
	[AccGroup] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[IncludeTax] [bit] NULL  DEFAULT ((0)),
	[AccEntCheck] [bit] NULL  DEFAULT ((0)),
	[Salary] [money] NULL,
	[DateOfWork] [date] NULL,
	[salaryType] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[MaxAccDate] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[Badalat] [money] NULL,
	[DebitLimt] [money] NULL   DEFAULT ((0)),
	[CreditLimt] [money] NULL   DEFAULT ((0)),
	[AccBarcode] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[AccBarcode1] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[StatementRpt] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[SalesRpt] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[PurshasRpt] nvarchar(50)COLLATE Arabic_CI_AS NULL,
	[DueDayValue] [int] NULL,
	[Remarks2] nvarchar(200)COLLATE Arabic_CI_AS NULL,
	[StatementRptFS] [nvarchar](50) NULL,
	[SalesRptFS] [nvarchar](50) NULL,
	[PurshasRptFS] [nvarchar](50) NULL,
	[UserBalanceBlock] [nvarchar](200) NULL,
	[Beneficiary] [nvarchar](100) NULL

    ) ";
                // This statement runs under the command's default timeout; the unlimited
                // CommandTimeout is set only later, before the merge statements.
                cmd.ExecuteNonQuery();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                {
                    // A BulkCopyTimeout of 0 removes the time limit, so a large table is never cut
                    // off by a timeout.
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.DestinationTableName = "#TmpTable";
                        // Every row of dt is sent. With the default SqlBulkCopyOptions, a DBNull
                        // in a column that has a DEFAULT is stored as that default, so a null
                        // chkAlarm is staged as 0. An empty dt gives an empty temp table, and both
                        // statements below then change nothing.
                        bulkCopy.WriteToServer(dt);
                        bulkCopy.Close();
                }
                //Merge
                cmd.CommandTimeout = 0;
                // The update runs first and touches only AccIDs that already exist. Every other
                // column, including balances, is overwritten with the incoming value, NULLs
                // included. If dt holds the same AccID twice, the join matches twice, and SQL
                // Server applies only one of those rows without saying which.
                cmd.CommandText = @"UPDATE AccountTree_tb SET 
      
      AccName=#TmpTable.AccName
      ,Type=#TmpTable.Type
      ,Closing=#TmpTable.Closing
      ,AccCat=#TmpTable.AccCat
      ,Nature=#TmpTable.Nature
      ,AccRoot=#TmpTable.AccRoot
      ,Tel=#TmpTable.Tel
      ,Remarks=#TmpTable.Remarks
      ,Email=#TmpTable.Email
      ,Adrees=#TmpTable.Adrees
      ,NextFinal=#TmpTable.NextFinal
      ,final=#TmpTable.final
      ,Balance=#TmpTable.Balance
      ,ChkBalance=#TmpTable.ChkBalance
      ,AfterChkBalance=#TmpTable.AfterChkBalance
      ,Selcted=#TmpTable.Selcted
      ,Debit1=#TmpTable.Debit1
      ,Credit1=#TmpTable.Credit1
      ,chkAlarm=#TmpTable.chkAlarm
      ,Debit2=#TmpTable.Debit2
      ,Credit2=#TmpTable.Credit2
      ,Debit3=#TmpTable.Debit3
      ,Credit3=#TmpTable.Credit3
      ,BankNo=#TmpTable.BankNo
      ,BankNo1=#TmpTable.BankNo1
      ,TaxNo=#TmpTable.TaxNo
      ,userBlocked=#TmpTable.userBlocked
      ,EnName=#TmpTable.EnName
      ,AccGroup=#TmpTable.AccGroup
      ,IncludeTax=#TmpTable.IncludeTax
      ,AccEntCheck=#TmpTable.AccEntCheck
      ,Salary=#TmpTable.Salary
      ,DateOfWork=#TmpTable.DateOfWork
      ,salaryType=#TmpTable.salaryType
      ,MaxAccDate=#TmpTable.MaxAccDate
      ,Badalat=#TmpTable.Badalat
      ,DebitLimt=#TmpTable.DebitLimt
      ,CreditLimt=#TmpTable.CreditLimt
      ,AccBarcode=#TmpTable.AccBarcode
      ,AccBarcode1=#TmpTable.AccBarcode1
      ,StatementRpt=#TmpTable.StatementRpt
      ,SalesRpt=#TmpTable.SalesRpt
      ,PurshasRpt=#TmpTable.PurshasRpt
      ,AccountTree_tb.DueDayValue=#TmpTable.DueDayValue
      ,Remarks2=#TmpTable.Remarks2
	,StatementRptFS=#TmpTable.StatementRptFS
	,SalesRptFS=#TmpTable.SalesRptFS
	,PurshasRptFS=#TmpTable.PurshasRptFS
	,UserBalanceBlock=#TmpTable.UserBalanceBlock
	,Beneficiary=#TmpTable.Beneficiary
     FROM  AccountTree_tb INNER JOIN #TmpTable  ON  #TmpTable.AccID=AccountTree_tb.AccID;";
                cmd.ExecuteNonQuery();
                // The insert adds only the AccIDs that are not yet present. Because the update has
                // already run, each incoming AccID is either updated or inserted, never both.
                // Example: the table has A1 and A2, dt has A2 and A3; then A2 is updated, A3 is
                // inserted, and A1 is kept. The select * relies on the temp table's column order
                // matching this column list.
                cmd.CommandText =
                @"INSERT INTO [dbo].[AccountTree_tb]
           ([AccID]
           ,[AccName]
           ,[Type]
           ,[Closing]
           ,[AccCat]
           ,[Nature]
           ,[AccRoot]
           ,[Tel]
           ,[Remarks]
           ,[Email]
           ,[Adrees]
           ,[NextFinal]
           ,[final]
           ,[Balance]
           ,[ChkBalance]
           ,[AfterChkBalance]
           ,[Selcted]
           ,[Debit1]
           ,[Credit1]
           ,[chkAlarm]
           ,[Debit2]
           ,[Credit2]
           ,[Debit3]
           ,[Credit3]
           ,[BankNo]
           ,[BankNo1]
           ,[TaxNo]
           ,[userBlocked]
           ,[EnName]
           ,[AccGroup]
           ,[IncludeTax]
           ,[AccEntCheck]
           ,[Salary]
           ,[DateOfWork]
           ,[salaryType]
           ,[MaxAccDate]
           ,[Badalat]
           ,[DebitLimt]
           ,[CreditLimt]
           ,[AccBarcode]
           ,[AccBarcode1]
           ,[StatementRpt]
           ,[SalesRpt]
           ,[PurshasRpt]
           ,[DueDayValue]
           ,[Remarks2]
           ,[StatementRptFS]
          ,[SalesRptFS]
          ,[PurshasRptFS]
          ,[UserBalanceBlock]
          ,[Beneficiary]
           )

select * from #TmpTable where AccID not in (select AccID from AccountTree_tb)
";
                cmd.ExecuteNonQuery();
                // Closing the connection ends the session, which drops #TmpTable, so the next
                // merge can create it again under the same name.
                connection.Close();
            }
        }
        //cost center
        public void UpdateDataCostCenterCard(System.Data.DataTable dt)
        {
            string conncetionString;
            conncetionString = "Server=" + ALTENIX.Properties.Settings.Default.server +
                ";Database= " + ALTENIX.Properties.Settings.Default.DB + ";User Id=" +
                ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;"; 

            // This method opens its own session as well, so its #TmpTable never collides with the
            // one in another merge method, even though both use the same name.
            SqlConnection connection = new SqlConnection(conncetionString);
            using (SqlCommand cmd = new SqlCommand("", connection))
            {
                connection.Open();
                // The staged column order puts Debit2 and Debit3 before Credit2 and Credit3. dt
                // must follow that order for the positional bulk copy, and the INSERT list below
                // repeats it, so select * lines up. CostID is NOT NULL, so a null key fails the
                // copy.
                cmd.CommandText =
                 @"CREATE TABLE #TmpTable
                                               (
   	[CostID] [nvarchar](50) NOT NULL,
	[CostName] [nvarchar](100) NULL,
	[CostRoot] [nvarchar](50) NULL,
	[Type] [nvarchar](50) NULL,
	[selCol] [bit] NULL,
	[Balance] [money] NULL,
	[ChkBalance] [money] NULL,
	[AfterChkBalance] [money] NULL,
	[Debit1] [money] NULL,
	[Credit1] [money] NULL,
	[Balance1] [money] NULL,
	[selCost] [bit] NULL,
	[Debit2] [money] NULL,
	[Debit3] [money] NULL,
	[Credit2] [money] NULL,
	[Credit3] [money] NULL,
	[EnName] [nvarchar](100) NULL

    ) ";
                cmd.ExecuteNonQuery();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                {
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.DestinationTableName = "#TmpTable";
                
                        // A DBNull in any of these columns stays NULL, because none of them has a
                        // DEFAULT. The update below then writes that NULL into Cost_tb.
                        bulkCopy.WriteToServer(dt);
                        bulkCopy.Close();
                }
                //Merge
                cmd.CommandTimeout = 0;
                // Existing cost centers take every incoming column. Example: Cost_tb has C1, dt
                // has C1 and C2; C1 is overwritten here, and the next statement inserts C2.
                cmd.CommandText = @"UPDATE Cost_tb SET 
      
      CostName=#TmpTable.CostName
      ,CostRoot=#TmpTable.CostRoot
      ,Type=#TmpTable.Type
      ,selCol=#TmpTable.selCol
      ,Balance=#TmpTable.Balance
      ,ChkBalance=#TmpTable.ChkBalance
      ,AfterChkBalance=#TmpTable.AfterChkBalance
      ,Debit1=#TmpTable.Debit1
      ,Credit1=#TmpTable.Credit1
      ,Balance1=#TmpTable.Balance1
      ,selCost=#TmpTable.selCost
      ,Debit2=#TmpTable.Debit2
      ,Debit3=#TmpTable.Debit3
      ,Credit2=#TmpTable.Credit2
      ,Credit3=#TmpTable.Credit3
      ,EnName=#TmpTable.EnName
     FROM  Cost_tb INNER JOIN #TmpTable  ON  #TmpTable.CostID=Cost_tb.CostID;";
                cmd.ExecuteNonQuery();
                cmd.CommandText =
                @"INSERT INTO [dbo].[Cost_tb]
      (CostID
      ,CostName
      ,CostRoot
      ,Type
      ,selCol
      ,Balance
      ,ChkBalance
      ,AfterChkBalance
      ,Debit1
      ,Credit1
      ,Balance1
      ,selCost
      ,Debit2
      ,Debit3
      ,Credit2
      ,Credit3
      ,EnName
           )

select * from #TmpTable where CostID not in (select CostID from Cost_tb)
";
                cmd.ExecuteNonQuery();
                // Closing the connection drops this session's #TmpTable.
                connection.Close();
            }
        }
        //Product
        public void UpdateDataPrdCard(System.Data.DataTable dt)
        {
            string conncetionString;
            conncetionString = "Server=" + ALTENIX.Properties.Settings.Default.server +
                ";Database= " + ALTENIX.Properties.Settings.Default.DB + ";User Id=" +
                ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";

            SqlConnection connection = new SqlConnection(conncetionString);
            using (SqlCommand cmd = new SqlCommand("", connection))
            {
                connection.Open();
                // Many staged columns carry DEFAULTs. With the default SqlBulkCopyOptions, a
                // DBNull is replaced by the default during the copy: a null Dgt1 is staged as 0
                // and a null UnitVal1 as '1'. Unit1, Unit2 and Unit3 have no default, which is why
                // they are normalised separately below. ProductCode is NOT NULL, and dt's columns
                // must follow this order for the positional bulk copy.
                cmd.CommandText =
                 @"CREATE TABLE #TmpTable
                                               (
  [ProductCode] [nvarchar](50) NOT NULL,
	[ProductName] [nvarchar](100) NULL,
	[Des] [nvarchar](50) NULL,
	[Remarks] [nvarchar](max) NULL,
	[Key1] [nvarchar](50) NULL,
	[Key2] [nvarchar](50) NULL,
	[Key3] [nvarchar](50) NULL,
	[Key4] [nvarchar](50) NULL,
	[Key5] [nvarchar](50) NULL,
	[Dgt1] [int] NULL CONSTRAINT [DF_Product_tb_Dgt1]  DEFAULT ((0)),
	[Dgt2] [int] NULL CONSTRAINT [DF_Product_tb_Dgt2]  DEFAULT ((0)),
	[Dgt3] [int] NULL CONSTRAINT [DF_Product_tb_Dgt3]  DEFAULT ((0)),
	[Dgt4] [int] NULL CONSTRAINT [DF_Product_tb_Dgt4]  DEFAULT ((0)),
	[Dgt5] [int] NULL CONSTRAINT [DF_Product_tb_Dgt5]  DEFAULT ((0)),
	[Dgt6] [int] NULL CONSTRAINT [DF_Product_tb_Dgt6]  DEFAULT ((0)),
	[Unit1] [nvarchar](50) NULL,
	[Unit2] [nvarchar](50) NULL,
	[UnitVal1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_UnitVal1]  DEFAULT ((1)),
	[UnitVal2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_UnitVal2]  DEFAULT ((1)),
	[PakegeType] [nvarchar](50) NULL,
	[Unit1Price] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price]  DEFAULT ((0)),
	[Unit1Price1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price1]  DEFAULT ((0)),
	[Unit1Price2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price2]  DEFAULT ((0)),
	[Unit1Price3] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price3]  DEFAULT ((0)),
	[Unit1Price4] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price4]  DEFAULT ((0)),
	[Unit2Price] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit2Price]  DEFAULT ((0)),
	[Unit2Price1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit2Price1]  DEFAULT ((0)),
	[Unit2Price2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit2Price2]  DEFAULT ((0)),
	[Unit2Price3] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit2Price3]  DEFAULT ((0)),
	[Unit2Price4] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit2Price4]  DEFAULT ((0)),
	[Stor] [nvarchar](50) NULL,
	[Rak] [nvarchar](50) NULL,
	[ItemType] [nvarchar](50) NULL,
	[Unit3] [nvarchar](50) NULL,
	[UnitVal23] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_UnitVal11]  DEFAULT ((1)),
	[UnitVal33] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_UnitVal231]  DEFAULT ((1)),
	[UnitRdb] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_UnitVal231_1]  DEFAULT ((1)),
	[Unit3Price] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price5]  DEFAULT ((0)),
	[Unit3Price1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price11]  DEFAULT ((0)),
	[Unit3Price2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price21]  DEFAULT ((0)),
	[Unit3Price3] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price31]  DEFAULT ((0)),
	[Unit3Price4] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Unit1Price41]  DEFAULT ((0)),
	[MinQty1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MinQty1]  DEFAULT ((0)),
	[MinQty2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MinQty2]  DEFAULT ((0)),
	[MinQty3] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MinQty3]  DEFAULT ((0)),
	[MaxQty1] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MaxQty1]  DEFAULT ((0)),
	[MaxQty2] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MaxQty2]  DEFAULT ((0)),
	[MaxQty3] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_MaxQty3]  DEFAULT ((0)),
	[EQID] [int] NULL,
	[WithOutTax] [bit] NULL CONSTRAINT [DF_Product_tb_WithOutTax]  DEFAULT ((0)),
	[WithOutTax1] [bit] NULL CONSTRAINT [DF_Product_tb_WithOutTax1]  DEFAULT ((0)),
	[WithOutTax2] [bit] NULL CONSTRAINT [DF_Product_tb_WithOutTax2]  DEFAULT ((0)),
	[WithOutTax3] [bit] NULL CONSTRAINT [DF_Product_tb_WithOutTax3]  DEFAULT ((0)),
	[WithOutTax4] [bit] NULL CONSTRAINT [DF_Product_tb_WithOutTax4]  DEFAULT ((0)),
	[PrdBalance] [money] NULL CONSTRAINT [DF_Product_tb_PrdBalance]  DEFAULT ((0)),
	[TaxType] [nvarchar](50) NULL,
	[Loacalization] [nvarchar](50) NULL CONSTRAINT [DF_Product_tb_Loacalization]  DEFAULT ((1)),
	[EnName] [nvarchar](100) NULL,
	[Parcode] [nvarchar](100) NULL,
	[PrdBalance1] [money] NULL CONSTRAINT [DF_Product_tb_PrdBalance1]  DEFAULT ((0)),
	[PrdBalance2] [money] NULL CONSTRAINT [DF_Product_tb_PrdBalance2]  DEFAULT ((0)),
	[ItmeSize] [nvarchar](50) NULL,
	[TaxProfitmargin] [bit] NULL CONSTRAINT [DF_Product_tb_TaxProfitmargin]  DEFAULT ((0)),
	[AccIDSales] [nvarchar](50) NULL,
	[AccIDPurchas] [nvarchar](50) NULL,
	[ChkTaxZero] [bit] NULL CONSTRAINT [DF_Product_tb_ChkTaxZero_1]  DEFAULT ((0)),
	[RestGrpID] [nvarchar](50) NULL,
	[POSGrpID] [nvarchar](50) NULL,
	[PRDLength] [decimal](18, 2) NULL,
	[Width] [decimal](18, 2) NULL,
	[Height] [decimal](18, 2) NULL,
	[PRDweight] [decimal](18, 2) NULL,
	[txtArea] [decimal](18, 2) NULL,
	[txtVolume] [decimal](18, 2) NULL,
	[Price1CostAvg] [money] NULL,
	[Price2CostAvg] [money] NULL,
	[Price3CostAvg] [money] NULL,
	[Price1CostLast] [money] NULL,
	[Price2CostLast] [money] NULL,
	[Price3CostLast] [money] NULL,
	[lastPriceDate] [date] NULL,
	[AutoPrice1] [money] NULL,
	[AutoPrice2] [money] NULL,
	[AutoPrice3] [money] NULL,
	[AutoPrice4] [money] NULL,
	[AutoPrice5] [money] NULL,
	[prdTax] [int] NULL,
	[priceIncTax] [bit] NULL CONSTRAINT [DF_Product_tb_priceIncTax]  DEFAULT ((0)),
	[MatAccID] [nvarchar](50) NULL,
	[GoodCostAccID] [nvarchar](50) NULL,
	[IsCopon] [bit] NULL CONSTRAINT [DF_Product_tb_IsCopon]  DEFAULT ((0)),
	[Avg_Cost1] [money] NULL,
	[Avg_Cost2] [money] NULL,
	[Avg_Cost3] [money] NULL,
	[Last_price1] [money] NULL,
	[Last_price2] [money] NULL,
	[Last_price3] [money] NULL,
	[Parcode1] [nvarchar](50) NULL,
	[Parcode2] [nvarchar](50) NULL,
    [PartNamber] [nvarchar](100) NULL,
    chkQtyCom bit,
    [txtComAmt] [money] NULL

    ) ";
                cmd.ExecuteNonQuery();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                {
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.DestinationTableName = "#TmpTable";

                    // Every row is staged before any change reaches Product_tb, so a failed copy
                    // leaves Product_tb unchanged.
                    bulkCopy.WriteToServer(dt);
                    bulkCopy.Close();
                }
                //Merge
                cmd.CommandTimeout = 0;
                // NULL Unit1, Unit2 and Unit3 in the staged rows become empty strings before the
                // merge. Both the update and the insert then write '' rather than NULL for these
                // three columns. No other column is changed this way.
                cmd.CommandText = @"UPDATE #TmpTable SET 
                                       Unit1=iif(Unit1 is null,'',Unit1)
                                      ,Unit2=iif(Unit2 is null,'',Unit2)
                                      ,Unit3=iif(Unit3 is null,'',Unit3)
                                       ;";
                cmd.ExecuteNonQuery();
                // ProductCode is assigned too, but the join means it already equals the existing
                // value. All other columns, including prices, balances and costs, take the
                // incoming values, NULLs included. If dt contains a ProductCode twice, only one of
                // those rows is applied.
                cmd.CommandText = @"UPDATE Product_tb SET 
      
       ProductCode=#TmpTable.ProductCode
      ,ProductName=#TmpTable.ProductName
      ,Des=#TmpTable.Des
      ,Remarks=#TmpTable.Remarks
      ,Key1=#TmpTable.Key1
      ,Key2=#TmpTable.Key2
      ,Key3=#TmpTable.Key3
      ,Key4=#TmpTable.Key4
      ,Key5=#TmpTable.Key5
      ,Dgt1=#TmpTable.Dgt1
      ,Dgt2=#TmpTable.Dgt2
      ,Dgt3=#TmpTable.Dgt3
      ,Dgt4=#TmpTable.Dgt4
      ,Dgt5=#TmpTable.Dgt5
      ,Dgt6=#TmpTable.Dgt6
      ,Unit1=#TmpTable.Unit1
      ,Unit2=#TmpTable.Unit2
      ,UnitVal1=#TmpTable.UnitVal1
      ,UnitVal2=#TmpTable.UnitVal2
      ,PakegeType=#TmpTable.PakegeType
      ,Unit1Price=#TmpTable.Unit1Price
      ,Unit1Price1=#TmpTable.Unit1Price1
      ,Unit1Price2=#TmpTable.Unit1Price2
      ,Unit1Price3=#TmpTable.Unit1Price3
      ,Unit1Price4=#TmpTable.Unit1Price4
      ,Unit2Price=#TmpTable.Unit2Price
      ,Unit2Price1=#TmpTable.Unit2Price1
      ,Unit2Price2=#TmpTable.Unit2Price2
      ,Unit2Price3=#TmpTable.Unit2Price3
      ,Unit2Price4=#TmpTable.Unit2Price4
      ,Stor=#TmpTable.Stor
      ,Rak=#TmpTable.Rak
      ,ItemType=#TmpTable.ItemType
      ,Unit3=#TmpTable.Unit3
      ,UnitVal23=#TmpTable.UnitVal23
      ,UnitVal33=#TmpTable.UnitVal33
      ,UnitRdb=#TmpTable.UnitRdb
      ,Unit3Price=#TmpTable.Unit3Price
      ,Unit3Price1=#TmpTable.Unit3Price1
      ,Unit3Price2=#TmpTable.Unit3Price2
      ,Unit3Price3=#TmpTable.Unit3Price3
      ,Unit3Price4=#TmpTable.Unit3Price4
      ,MinQty1=#TmpTable.MinQty1
      ,MinQty2=#TmpTable.MinQty2
      ,MinQty3=#TmpTable.MinQty3
      ,MaxQty1=#TmpTable.MaxQty1
      ,MaxQty2=#TmpTable.MaxQty2
      ,MaxQty3=#TmpTable.MaxQty3
      ,EQID=#TmpTable.EQID
      ,WithOutTax=#TmpTable.WithOutTax
      ,WithOutTax1=#TmpTable.WithOutTax1
      ,WithOutTax2=#TmpTable.WithOutTax2
      ,WithOutTax3=#TmpTable.WithOutTax3
      ,WithOutTax4=#TmpTable.WithOutTax4
      ,PrdBalance=#TmpTable.PrdBalance
      ,TaxType=#TmpTable.TaxType
      ,Loacalization=#TmpTable.Loacalization
      ,EnName=#TmpTable.EnName
      ,Parcode=#TmpTable.Parcode
      ,PrdBalance1=#TmpTable.PrdBalance1
      ,PrdBalance2=#TmpTable.PrdBalance2
      ,ItmeSize=#TmpTable.ItmeSize
      ,TaxProfitmargin=#TmpTable.TaxProfitmargin
      ,AccIDSales=#TmpTable.AccIDSales
      ,AccIDPurchas=#TmpTable.AccIDPurchas
      ,ChkTaxZero=#TmpTable.ChkTaxZero
      ,RestGrpID=#TmpTable.RestGrpID
      ,POSGrpID=#TmpTable.POSGrpID
      ,PRDLength=#TmpTable.PRDLength
      ,Width=#TmpTable.Width
      ,Height=#TmpTable.Height
      ,PRDweight=#TmpTable.PRDweight
      ,txtArea=#TmpTable.txtArea
      ,txtVolume=#TmpTable.txtVolume
      ,Price1CostAvg=#TmpTable.Price1CostAvg
      ,Price2CostAvg=#TmpTable.Price2CostAvg
      ,Price3CostAvg=#TmpTable.Price3CostAvg
      ,Price1CostLast=#TmpTable.Price1CostLast
      ,Price2CostLast=#TmpTable.Price2CostLast
      ,Price3CostLast=#TmpTable.Price3CostLast
      ,lastPriceDate=#TmpTable.lastPriceDate
      ,AutoPrice1=#TmpTable.AutoPrice1
      ,AutoPrice2=#TmpTable.AutoPrice2
      ,AutoPrice3=#TmpTable.AutoPrice3
      ,AutoPrice4=#TmpTable.AutoPrice4
      ,AutoPrice5=#TmpTable.AutoPrice5
      ,prdTax=#TmpTable.prdTax
      ,priceIncTax=#TmpTable.priceIncTax
      ,MatAccID=#TmpTable.MatAccID
      ,GoodCostAccID=#TmpTable.GoodCostAccID
      ,IsCopon=#TmpTable.IsCopon
      ,Avg_Cost1=#TmpTable.Avg_Cost1
      ,Avg_Cost2=#TmpTable.Avg_Cost2
      ,Avg_Cost3=#TmpTable.Avg_Cost3
      ,Last_price1=#TmpTable.Last_price1
      ,Last_price2=#TmpTable.Last_price2
      ,Last_price3=#TmpTable.Last_price3
      ,Parcode1=#TmpTable.Parcode1
      ,Parcode2=#TmpTable.Parcode2
      ,PartNamber=#TmpTable.PartNamber
      ,chkQtyCom=#TmpTable.chkQtyCom
      ,txtComAmt=#TmpTable.txtComAmt




     FROM  Product_tb INNER JOIN #TmpTable  ON  #TmpTable.ProductCode=Product_tb.ProductCode;";
                cmd.ExecuteNonQuery();
                cmd.CommandText =
                @"INSERT INTO [dbo].[Product_tb]
           ( ProductCode
      ,ProductName
      ,Des
      ,Remarks
      ,Key1
      ,Key2
      ,Key3
      ,Key4
      ,Key5
      ,Dgt1
      ,Dgt2
      ,Dgt3
      ,Dgt4
      ,Dgt5
      ,Dgt6
      ,Unit1
      ,Unit2
      ,UnitVal1
      ,UnitVal2
      ,PakegeType
      ,Unit1Price
      ,Unit1Price1
      ,Unit1Price2
      ,Unit1Price3
      ,Unit1Price4
      ,Unit2Price
      ,Unit2Price1
      ,Unit2Price2
      ,Unit2Price3
      ,Unit2Price4
      ,Stor
      ,Rak
      ,ItemType
      ,Unit3
      ,UnitVal23
      ,UnitVal33
      ,UnitRdb
      ,Unit3Price
      ,Unit3Price1
      ,Unit3Price2
      ,Unit3Price3
      ,Unit3Price4
      ,MinQty1
      ,MinQty2
      ,MinQty3
      ,MaxQty1
      ,MaxQty2
      ,MaxQty3
      ,EQID
      ,WithOutTax
      ,WithOutTax1
      ,WithOutTax2
      ,WithOutTax3
      ,WithOutTax4
      ,PrdBalance
      ,TaxType
      ,Loacalization
      ,EnName
      ,Parcode
      ,PrdBalance1
      ,PrdBalance2
      ,ItmeSize
      ,TaxProfitmargin
      ,AccIDSales
      ,AccIDPurchas
      ,ChkTaxZero
      ,RestGrpID
      ,POSGrpID
      ,PRDLength
      ,Width
      ,Height
      ,PRDweight
      ,txtArea
      ,txtVolume
      ,Price1CostAvg
      ,Price2CostAvg
      ,Price3CostAvg
      ,Price1CostLast
      ,Price2CostLast
      ,Price3CostLast
      ,lastPriceDate
      ,AutoPrice1
      ,AutoPrice2
      ,AutoPrice3
      ,AutoPrice4
      ,AutoPrice5
      ,prdTax
      ,priceIncTax
      ,MatAccID
      ,GoodCostAccID
      ,IsCopon
      ,Avg_Cost1
      ,Avg_Cost2
      ,Avg_Cost3
      ,Last_price1
      ,Last_price2
      ,Last_price3
      ,Parcode1
      ,Parcode2
      ,PartNamber
      ,chkQtyCom
	  ,txtComAmt
           )

select * from #TmpTable where ProductCode not in (select ProductCode from Product_tb)
";
                cmd.ExecuteNonQuery();
                // Closing the connection drops this session's #TmpTable.
                connection.Close();
            }
        }

        //accentrace
        public void UpdateDataAccEntrace(System.Data.DataTable dt, string LicSrcNo)
        {
            string conncetionString;
            conncetionString = "Server=" + ALTENIX.Properties.Settings.Default.server +
                ";Database= " + ALTENIX.Properties.Settings.Default.DB + ";User Id=" +
                ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";

            SqlConnection connection = new SqlConnection(conncetionString);
            using (SqlCommand cmd = new SqlCommand("", connection))
            {
                connection.Open();
                // AccEntraceID is staged first so dt's columns line up by position, but the INSERT
                // below does not copy it; each inserted row gets whatever AccEntrace itself
                // supplies for that column. DBNull values in columns with DEFAULTs take those
                // defaults during the copy, so a null IsFromSync is staged as 0.
                cmd.CommandText =
                 @"CREATE TABLE #TmpTable (
    [AccEntraceID] [int] NULL,                                         
    [InRecycle] [nvarchar](50) NULL,
	[AccID] [nvarchar](50) NULL,
	[Debit] [money] NULL CONSTRAINT [DF_accentrace_Debit]  DEFAULT ((0)),
	[Credit] [money] NULL CONSTRAINT [DF_accentrace_Credit]  DEFAULT ((0)),
	[Deteles] [nvarchar](max) NULL,
	[Doc] [nvarchar](50) NULL,
	[AccDate] [date] NULL,
	[post] [nvarchar](50) NULL,
	[EntNo] [int] NULL,
	[RecNotNo] [int] NULL,
	[SalesNo] [int] NULL,
	[Discount] [money] NULL,
	[PruchNo] [int] NULL,
	[CostID] [nvarchar](50) NULL,
	[Project] [nvarchar](100) NULL,
	[PayNotNo] [int] NULL,
	[OtherAcc] [nvarchar](50) NULL,
	[Action] [nvarchar](50) NULL,
	[cash_no] [int] NULL,
	[cash] [nvarchar](50) NULL,
	[CashOrder] [int] NULL,
	[CecqueINNo] [int] NULL,
	[ChequeNO] [nvarchar](50) NULL,
	[ChequeDate] [date] NULL,
	[OtherAccID] [nvarchar](50) NULL,
	[Isbank] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_Isbank]  DEFAULT (N'no'),
	[chequeState] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_chequeState]  DEFAULT (N'حصّل'),
	[IsChecque] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_IsChecque]  DEFAULT (N'no'),
	[CecqueOutNo] [int] NULL,
	[CastBank] [nvarchar](50) NULL,
	[ChecqueType] [nvarchar](50) NULL,
	[AccstatmentCheck] [bit] NULL CONSTRAINT [DF_accentrace_AccstatmentCheck]  DEFAULT ((0)),
	[FinalID] [nvarchar](50) NULL,
	[isFinal] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_isFinal]  DEFAULT (N'No'),
	[isNextFinal] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_isNextFinal]  DEFAULT (N'No'),
	[Final] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_Final]  DEFAULT (N'not'),
	[ContNo] [int] NULL,
	[ContID] [int] NULL,
	[RowNumCont] [int] NULL,
	[PrdID] [nvarchar](50) NULL,
	[QtyIn1] [money] NULL CONSTRAINT [DF_accentrace_QtyIn1]  DEFAULT ((0)),
	[QtyIn2] [money] NULL CONSTRAINT [DF_accentrace_QtyIn2]  DEFAULT ((0)),
	[QtyOut1] [money] NULL CONSTRAINT [DF_accentrace_QtyOut1]  DEFAULT ((0)),
	[QtyOut2] [money] NULL CONSTRAINT [DF_accentrace_QtyOut2]  DEFAULT ((0)),
	[PriceIn1] [money] NULL CONSTRAINT [DF_accentrace_PriceIn1]  DEFAULT ((0)),
	[PriceIn2] [money] NULL CONSTRAINT [DF_accentrace_PriceIn2]  DEFAULT ((0)),
	[PriceOut1] [money] NULL CONSTRAINT [DF_accentrace_PriceOut1]  DEFAULT ((0)),
	[PriceOut2] [money] NULL CONSTRAINT [DF_accentrace_PriceOut2]  DEFAULT ((0)),
	[Unit] [nvarchar](50) NULL,
	[Stor] [nvarchar](50) NULL,
	[Qty1] [money] NULL CONSTRAINT [DF_accentrace_Qty1]  DEFAULT ((0)),
	[Qty2] [money] NULL CONSTRAINT [DF_accentrace_Qty2]  DEFAULT ((0)),
	[Price1] [money] NULL CONSTRAINT [DF_accentrace_Price1]  DEFAULT ((0)),
	[Price2] [money] NULL CONSTRAINT [DF_accentrace_Price2]  DEFAULT ((0)),
	[Total1] [money] NULL CONSTRAINT [DF_accentrace_Total1]  DEFAULT ((0)),
	[Total2] [money] NULL CONSTRAINT [DF_accentrace_Total2]  DEFAULT ((0)),
	[UnitIndex] [int] NULL CONSTRAINT [DF_accentrace_UnitIndex]  DEFAULT ((0)),
	[AccBook] [nvarchar](50) NULL,
	[StockBook] [nvarchar](50) NULL,
	[journal_reprtCheck] [bit] NULL CONSTRAINT [DF_accentrace_journal_reprtCheck]  DEFAULT ((0)),
	[OP] [decimal](18, 0) NULL,
	[Rak] [nvarchar](50) NULL,
	[PrjCheck] [bit] NULL CONSTRAINT [DF_accentrace_PrjCheck]  DEFAULT ((0)),
	[CostCheck] [bit] NULL CONSTRAINT [DF_accentrace_CostCheck]  DEFAULT ((0)),
	[CheqCheck] [bit] NULL CONSTRAINT [DF_accentrace_CheqCheck]  DEFAULT ((0)),
	[CheqCheck1] [bit] NULL CONSTRAINT [DF_accentrace_CheqCheck1]  DEFAULT ((0)),
	[Remarks] [nvarchar](200) NULL,
	[DelyNo] [nvarchar](50) NULL,
	[DelyDate] [nvarchar](50) NULL,
	[CasrPrj] [nvarchar](50) NULL,
	[AccID1] [nvarchar](50) NULL,
	[openStockID] [int] NULL,
	[SreturnNo] [int] NULL,
	[PreturnNo] [int] NULL,
	[AllEntCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllEntCheck]  DEFAULT ((0)),
	[AllRecCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllRecCheck]  DEFAULT ((0)),
	[AllPayCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllPayCheck]  DEFAULT ((0)),
	[AllSalesCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllSalesCheck]  DEFAULT ((0)),
	[AlPruchCheck] [bit] NULL,
	[AllSreturnCheck] [bit] NULL,
	[AlPReturnCheck] [bit] NULL,
	[Qty3] [money] NULL CONSTRAINT [DF_accentrace_Qty3]  DEFAULT ((0)),
	[QtyIn3] [money] NULL CONSTRAINT [DF_accentrace_QtyIn3]  DEFAULT ((0)),
	[PriceIn3] [money] NULL CONSTRAINT [DF_accentrace_PriceIn3]  DEFAULT ((0)),
	[QtyOut3] [money] NULL CONSTRAINT [DF_accentrace_QtyOut3]  DEFAULT ((0)),
	[PriceOut3] [money] NULL CONSTRAINT [DF_accentrace_PriceOut3]  DEFAULT ((0)),
	[OpenChicNo] [int] NULL,
	[ChicDoc] [nvarchar](50) NULL,
	[AlCashCheck] [bit] NULL,
	[STransferNo] [int] NULL,
	[IsTransfer] [bit] NULL CONSTRAINT [DF_accentrace_IsTransfer]  DEFAULT ((0)),
	[TaxFaxtor] [nvarchar](50) NULL,
	[TaxAmount] [money] NULL,
	[NetWTax] [money] NULL,
	[RowDescount] [money] NULL,
	[SNo] [nvarchar](50) NULL,
	[TaxNo] [nvarchar](50) NULL,
	[Loacalization] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_Loacalization]  DEFAULT ((1)),
	[TaxType] [nvarchar](50) NULL,
	[PrdTyp] [nvarchar](50) NULL,
	[LoacalizationInEnt] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_LoacalizationInEnt]  DEFAULT ((1)),
	[DebitNotNo] [int] NULL,
	[CreditNotNo] [int] NULL,
	[StockInNo] [int] NULL,
	[StockOutNo] [int] NULL,
	[ServiceVoucheNo] [int] NULL,
	[ProdectionNo] [int] NULL,
	[AllChicInCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllChicInCheck]  DEFAULT ((0)),
	[AllChicOutCheck] [bit] NULL CONSTRAINT [DF_accentrace_AllChicOutCheck]  DEFAULT ((0)),
	[Apply] [nvarchar](max) NULL,
	[PrdExpiryDate] [nvarchar](50) NULL,
	[otherJournalID] [int] NULL,
	[PrjPaymentNo] [int] NULL,
	[AllCreditChk] [bit] NULL,
	[AllDebitChk] [bit] NULL,
	[SerialNumber] [nvarchar](50) NULL CONSTRAINT [DF_accentrace_SerialNumber]  DEFAULT (''),
	[IsPrjPaymentTable] [bit] NULL CONSTRAINT [DF__AccEntrac__IsPrj__1DE0E239]  DEFAULT ((0)),
	[CurrencyID] [nvarchar](50) NULL,
	[DebitCurrency] [money] NULL CONSTRAINT [DF__AccEntrac__Debit__1ED50672]  DEFAULT ((0)),
	[CreditCurrency] [money] NULL CONSTRAINT [DF__AccEntrac__Credi__1FC92AAB]  DEFAULT ((0)),
	[CurrenctEq] [money] NULL,
	[InventorySettlemenNo] [int] NULL,
	[thQty] [money] NULL,
	[ActQty] [money] NULL,
	[thAmt] [money] NULL,
	[ActAmt] [money] NULL,
	[InventorySettlementQty2] [money] NULL,
	[InventorySettlementQty3] [money] NULL,
	[IsPurchaseSide] [bit] NULL CONSTRAINT [DF_AccEntrace_IsPurchaseSide]  DEFAULT ((0)),
	[IsSalesSide] [bit] NULL CONSTRAINT [DF_AccEntrace_IsSalesSide]  DEFAULT ((0)),
	[LoadType] [nvarchar](50) NULL,
	[PriceCostSide] [money] NULL,
	[CrnPurchaseNo] [int] NULL,
	[CrnSalesNo] [int] NULL,
	[IsProdectionEnt] [bit] NULL CONSTRAINT [DF_AccEntrace_IsProdectionEnt]  DEFAULT ((0)),
	[DueDate] [date] NULL,
	[JournalVocherOP] [int] NULL,
	[AddedDate] [date] NULL,
	[AddedTime] [time](6) NULL,
	[AddedUser] [int] NULL,
	[EditDate] [date] NULL,
	[EditTime] [time](6) NULL,
	[EditUser] [int] NULL,
	[DeletedDate] [date] NULL,
	[DeletedTime] [time](6) NULL,
	[DeletedUser] [int] NULL,
	[RemarksExtendChicDate] [nvarchar](100) NULL,
	[DateExtendChicDate] [date] NULL,
	[PosVocherNo] [int] NULL,
	[OwerPrjEnName] [nvarchar](100) NULL,
	[PrdPurchaseAmount] [float] NULL,
	[PrdPurchaseAmount1] [float] NULL,
	[PrdPurchaseAmount2] [float] NULL,
	[PrdCostAmount] [float] NULL,
	[PrdCostAmount1] [float] NULL,
	[PrdCostAmount2] [float] NULL,
	[InventoryValueBalance] [float] NULL,
	[InventoryValueBalance1] [float] NULL,
	[InventoryValueBalance2] [float] NULL,
	[IsFromSync] [bit] NULL CONSTRAINT [DF_AccEntrace_IsFromSync]  DEFAULT ((0)),
    [LicSrcNo] [nvarchar](50) NULL,
    [IsRecSync] [bit] NULL CONSTRAINT [DF_AccEntrace_IsRecSync]  DEFAULT ((0)),
    [DocSynIcD] [nvarchar](200) NULL

    ) ";
                cmd.ExecuteNonQuery();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                {
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.DestinationTableName = "#TmpTable";

                    // dt must carry every column of this temp table in this order, starting with
                    // AccEntraceID and ending with DocSynIcD.
                    bulkCopy.WriteToServer(dt);
                    bulkCopy.Close();
                }
                //delete
                cmd.CommandTimeout = 0;
                // Deletes every AccEntrace row marked IsFromSync=1 whose licence is active and
                // whose DocSynIcD is absent from dt. This treats dt as the complete set of synced
                // rows for all active licences, not just the licences present in dt: if L1 and L2
                // are active and dt holds only L1 rows, every synced L2 row is removed. A stored
                // row with NULL DocSynIcD never finds a match, so it is deleted whenever its
                // licence is active.
                cmd.CommandText = @"DELETE  t  FROM AccEntrace t
                                       left join #TmpTable t1
                                        on t1.DocSynIcD=t.DocSynIcD 
                                        where t1.DocSynIcD is null and t.IsFromSync=1 and t.LicSrcNo in(select LicNo from AltenixSyncBrunchLicNo where IsActive=1) ;";
                cmd.ExecuteNonQuery();

                // Inserts staged rows whose DocSynIcD is not yet in AccEntrace and whose LicSrcNo
                // is active. Example: AccEntrace has D1 and D2 from active L1, and dt has D2 and
                // D3 from L1 plus D4 from inactive L9. The delete removed D1, this statement adds
                // D3, D2 is left as stored, and D4 is skipped.
                cmd.CommandText =
                @"INSERT INTO [dbo].[AccEntrace]
      ( [InRecycle]
      ,[AccID]
      ,[Debit]
      ,[Credit]
      ,[Deteles]
       ,Doc
      ,[AccDate]
      ,[post]
      ,[EntNo]
      ,[RecNotNo]
      ,[SalesNo]
      ,[Discount]
      ,[PruchNo]
      ,[CostID]
      ,[Project]
      ,[PayNotNo]
      ,[OtherAcc]
      ,[Action]
      ,[cash_no]
      ,[cash]
      ,[CashOrder]
      ,[CecqueINNo]
      ,[ChequeNO]
      ,[ChequeDate]
      ,[OtherAccID]
      ,[Isbank]
      ,[chequeState]
      ,[IsChecque]
      ,[CecqueOutNo]
      ,[CastBank]
      ,[ChecqueType]
      ,[AccstatmentCheck]
      ,[FinalID]
      ,[isFinal]
      ,[isNextFinal]
      ,[Final]
      ,[ContNo]
      ,[ContID]
      ,[RowNumCont]
      ,[PrdID]
      ,[QtyIn1]
      ,[QtyIn2]
      ,[QtyOut1]
      ,[QtyOut2]
      ,[PriceIn1]
      ,[PriceIn2]
      ,[PriceOut1]
      ,[PriceOut2]
      ,[Unit]
      ,[Stor]
      ,[Qty1]
      ,[Qty2]
      ,[Price1]
      ,[Price2]
      ,[Total1]
      ,[Total2]
      ,[UnitIndex]
      ,[AccBook]
      ,[StockBook]
      ,[journal_reprtCheck]
      ,[OP]
      ,[Rak]
      ,[PrjCheck]
      ,[CostCheck]
      ,[CheqCheck]
      ,[CheqCheck1]
      ,[Remarks]
      ,[DelyNo]
      ,[DelyDate]
      ,[CasrPrj]
      ,[AccID1]
      ,[openStockID]
      ,[SreturnNo]
      ,[PreturnNo]
      ,[AllEntCheck]
      ,[AllRecCheck]
      ,[AllPayCheck]
      ,[AllSalesCheck]
      ,[AlPruchCheck]
      ,[AllSreturnCheck]
      ,[AlPReturnCheck]
      ,[Qty3]
      ,[QtyIn3]
      ,[PriceIn3]
      ,[QtyOut3]
      ,[PriceOut3]
      ,[OpenChicNo]
      ,[ChicDoc]
      ,[AlCashCheck]
      ,[STransferNo]
      ,[IsTransfer]
      ,[TaxFaxtor]
      ,[TaxAmount]
      ,[NetWTax]
      ,[RowDescount]
      ,[SNo]
      ,[TaxNo]
      ,[Loacalization]
      ,[TaxType]
      ,[PrdTyp]
      ,[LoacalizationInEnt]
      ,[DebitNotNo]
      ,[CreditNotNo]
      ,[StockInNo]
      ,[StockOutNo]
      ,[ServiceVoucheNo]
      ,[ProdectionNo]
      ,[AllChicInCheck]
      ,[AllChicOutCheck]
      ,[Apply]
      ,[PrdExpiryDate]
      ,[otherJournalID]
      ,[PrjPaymentNo]
      ,[AllCreditChk]
      ,[AllDebitChk]
      ,[SerialNumber]
      ,[IsPrjPaymentTable]
      ,[CurrencyID]
      ,[DebitCurrency]
      ,[CreditCurrency]
      ,[CurrenctEq]
      ,[InventorySettlemenNo]
      ,[thQty]
      ,[ActQty]
      ,[thAmt]
      ,[ActAmt]
      ,[InventorySettlementQty2]
      ,[InventorySettlementQty3]
      ,[IsPurchaseSide]
      ,[IsSalesSide]
      ,[LoadType]
      ,[PriceCostSide]
      ,[CrnPurchaseNo]
      ,[CrnSalesNo]
      ,[IsProdectionEnt]
      ,[DueDate]
      ,[JournalVocherOP]
      ,[AddedDate]
      ,[AddedTime]
      ,[AddedUser]
      ,[EditDate]
      ,[EditTime]
      ,[EditUser]
      ,[DeletedDate]
      ,[DeletedTime]
      ,[DeletedUser]
      ,[RemarksExtendChicDate]
      ,[DateExtendChicDate]
      ,[PosVocherNo]
      ,[OwerPrjEnName]
      ,[PrdPurchaseAmount]
      ,[PrdPurchaseAmount1]
      ,[PrdPurchaseAmount2]
      ,[PrdCostAmount]
      ,[PrdCostAmount1]
      ,[PrdCostAmount2]
      ,[InventoryValueBalance]
      ,[InventoryValueBalance1]
      ,[InventoryValueBalance2]
      , IsFromSync
      ,LicSrcNo
      ,IsRecSync
      ,DocSynIcD
           )

select 
t.InRecycle
      ,t.AccID
      ,t.Debit
      ,t.Credit
      ,t.Deteles
       ,t.Doc
      ,t.AccDate
      ,t.post
      ,t.EntNo
      ,t.RecNotNo
      ,t.SalesNo
      ,t.Discount
      ,t.PruchNo
      ,t.CostID
      ,t.Project
      ,t.PayNotNo
      ,t.OtherAcc
      ,t.Action
      ,t.cash_no
      ,t.cash
      ,t.CashOrder
      ,t.CecqueINNo
      ,t.ChequeNO
      ,t.ChequeDate
      ,t.OtherAccID
      ,t.Isbank
      ,t.chequeState
      ,t.IsChecque
      ,t.CecqueOutNo
      ,t.CastBank
      ,t.ChecqueType
      ,t.AccstatmentCheck
      ,t.FinalID
      ,t.isFinal
      ,t.isNextFinal
      ,t.Final
      ,t.ContNo
      ,t.ContID
      ,t.RowNumCont
      ,t.PrdID
      ,t.QtyIn1
      ,t.QtyIn2
      ,t.QtyOut1
      ,t.QtyOut2
      ,t.PriceIn1
      ,t.PriceIn2
      ,t.PriceOut1
      ,t.PriceOut2
      ,t.Unit
      ,t.Stor
      ,t.Qty1
      ,t.Qty2
      ,t.Price1
      ,t.Price2
      ,t.Total1
      ,t.Total2
      ,t.UnitIndex
      ,t.AccBook
      ,t.StockBook
      ,t.journal_reprtCheck
      ,t.OP
      ,t.Rak
      ,t.PrjCheck
      ,t.CostCheck
      ,t.CheqCheck
      ,t.CheqCheck1
      ,t.Remarks
      ,t.DelyNo
      ,t.DelyDate
      ,t.CasrPrj
      ,t.AccID1
      ,t.openStockID
      ,t.SreturnNo
      ,t.PreturnNo
      ,t.AllEntCheck
      ,t.AllRecCheck
      ,t.AllPayCheck
      ,t.AllSalesCheck
      ,t.AlPruchCheck
      ,t.AllSreturnCheck
      ,t.AlPReturnCheck
      ,t.Qty3
      ,t.QtyIn3
      ,t.PriceIn3
      ,t.QtyOut3
      ,t.PriceOut3
      ,t.OpenChicNo
      ,t.ChicDoc
      ,t.AlCashCheck
      ,t.STransferNo
      ,t.IsTransfer
      ,t.TaxFaxtor
      ,t.TaxAmount
      ,t.NetWTax
      ,t.RowDescount
      ,t.SNo
      ,t.TaxNo
      ,t.Loacalization
      ,t.TaxType
      ,t.PrdTyp
      ,t.LoacalizationInEnt
      ,t.DebitNotNo
      ,t.CreditNotNo
      ,t.StockInNo
      ,t.StockOutNo
      ,t.ServiceVoucheNo
      ,t.ProdectionNo
      ,t.AllChicInCheck
      ,t.AllChicOutCheck
      ,t.Apply
      ,t.PrdExpiryDate
      ,t.otherJournalID
      ,t.PrjPaymentNo
      ,t.AllCreditChk
      ,t.AllDebitChk
      ,t.SerialNumber
      ,t.IsPrjPaymentTable
      ,t.CurrencyID
      ,t.DebitCurrency
      ,t.CreditCurrency
      ,t.CurrenctEq
      ,t.InventorySettlemenNo
      ,t.thQty
      ,t.ActQty
      ,t.thAmt
      ,t.ActAmt
      ,t.InventorySettlementQty2
      ,t.InventorySettlementQty3
      ,t.IsPurchaseSide
      ,t.IsSalesSide
      ,t.LoadType
      ,t.PriceCostSide
      ,t.CrnPurchaseNo
      ,t.CrnSalesNo
      ,t.IsProdectionEnt
      ,t.DueDate
      ,t.JournalVocherOP
      ,t.AddedDate
      ,t.AddedTime
      ,t.AddedUser
      ,t.EditDate
      ,t.EditTime
      ,t.EditUser
      ,t.DeletedDate
      ,t.DeletedTime
      ,t.DeletedUser
      ,t.RemarksExtendChicDate
      ,t.DateExtendChicDate
      ,t.PosVocherNo
      ,t.OwerPrjEnName
      ,t.PrdPurchaseAmount
      ,t.PrdPurchaseAmount1
      ,t.PrdPurchaseAmount2
      ,t.PrdCostAmount
      ,t.PrdCostAmount1
      ,t.PrdCostAmount2
      ,t.InventoryValueBalance
      ,t.InventoryValueBalance1
      ,t.InventoryValueBalance2
      ,t.IsFromSync
      ,t.LicSrcNo
      ,t.IsRecSync
      ,t.DocSynIcD
from #TmpTable t
left  join AccEntrace t1
on t1.DocSynIcD=t.DocSynIcD
where t1.DocSynIcD is null  and t.LicSrcNo in(select LicNo from AltenixSyncBrunchLicNo where IsActive=1)
";
                // A staged row with NULL DocSynIcD never joins, so it is inserted on every run.
                // Two staged rows sharing a new DocSynIcD are both inserted, and a NULL LicSrcNo
                // fails the IN test and is skipped. Rows are only considered by later deletes if
                // they arrive with IsFromSync=1.
                cmd.ExecuteNonQuery();
                // Closing the connection ends the session and drops #TmpTable.
                connection.Close();
            }
        }
    }
}
