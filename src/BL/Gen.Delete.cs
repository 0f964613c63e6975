/*
 * Calls SQL Server stored procedures that delete documents by number, restore them from a recycle
 * store, log deleted documents and cancelled cheques, record which client PC holds a terminal or
 * document, and run balance recalculations. Most methods follow one path: create a new
 * DataAccessLayer, open it, build a SqlParameter array whose names, types and sizes must match the
 * procedure, call ExecuteCommand or SelectData, then close. Instances keep no connection between
 * calls. The process and process1 flags are the only state the shown code touches, and they gate
 * the balance recalculations. Several procedures receive Environment.MachineName so the database
 * can tell client PCs apart.
 */
using System.Data;
using ALTENIX.Properties;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System;
 
 
namespace ALTENIX.BL
{
    public partial class Gen
    {
        /// <summary>
        /// Sends the terminal address, the user name and this computer's name to the
        /// set_user_terminal_Showen procedure, so the row it writes can be tied to both the user
        /// and the calling PC. Nothing is returned to the caller.
        /// </summary>
        public void set_user_terminal_Showen(string TerminalAddress,string UserName)
        {

            // A fresh data access object is made for each call, opened here and closed once the
            // procedure has returned.
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();            
                SqlParameter[] arParms = new SqlParameter[3];

                arParms[0] = new SqlParameter("@TerminalAddress", SqlDbType.NVarChar, 50);
                arParms[0].Value = TerminalAddress;
                arParms[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
                arParms[1].Value = UserName;
                arParms[2] = new SqlParameter("@ClintPC", SqlDbType.NVarChar, 100);
                // Environment.MachineName differs per client PC, so one user name signed in on two
                // machines gives two distinct @ClintPC values.
                arParms[2].Value = Environment.MachineName;
                
                // Any result of ExecuteCommand is not read here. A failure reaches the caller only
                // as an exception.
                ALTENIX.ExecuteCommand("set_user_terminal_Showen", arParms);          
           
                ALTENIX.close();
        }
        /// <summary>
        /// Passes a document's ID and Voucher to DocRes together with either this PC's name or SQL
        /// NULL, chosen by res. ChkDocRes queries the same ID and Voucher pair.
        /// </summary>
        public void DocRes(string ID,string Voucher,bool res)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();

                SqlParameter[] arParms = new SqlParameter[3];
                // ID arrives as a string but the parameter is SqlDbType.Int, so the text is
                // converted when the command runs. A non-numeric ID such as "A1" fails at that
                // point, and the exception goes to the caller.
                arParms[0] = new SqlParameter("@ID", SqlDbType.Int);
                arParms[0].Value = ID;
                arParms[1] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
                arParms[1].Value = Voucher;
                arParms[2] = new SqlParameter("@CrrentPC", SqlDbType.NVarChar, 100);
                // With res true, DocRes("12", "SV", true) sends 12, SV and this machine's name.
                // With res false it sends 12, SV and DBNull, which the procedure receives as NULL.
                if(res)
                arParms[2].Value = Environment.MachineName;
                 else
                    arParms[2].Value = DBNull.Value;
                ALTENIX.ExecuteCommand("DocRes", arParms);           

                ALTENIX.close();
        }
        /// <summary>
        /// Queries ChkDocRes with an ID, a Voucher and this PC's name, and returns the table
        /// SelectData builds, so the caller reads the rows to decide about the document.
        /// </summary>
        public DataTable ChkDocRes(string ID, string Voucher)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();

            // Here the parameters are built before open, unlike most methods in this class. The
            // order makes no difference, because nothing is sent until SelectData runs.
            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@ID", SqlDbType.Int);
            arParms[0].Value = ID;
            arParms[1] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            arParms[1].Value = Voucher;
            arParms[2] = new SqlParameter("@CrrentPC", SqlDbType.NVarChar, 100);
            arParms[2].Value = Environment.MachineName;
            ALTENIX.open();
            // This empty table is only a placeholder. The next line replaces it with the table
            // SelectData returns.
            DataTable dt = new DataTable();
            dt = ALTENIX.SelectData("ChkDocRes", arParms);
            ALTENIX.close();

            return dt;
        }
        /// <summary>
        /// Calls the Coon_desCon_User procedure with the user name, the database name from
        /// Settings.Default.DB, and NULL for the PC. Unlike DocRes and ChkDocRes, no machine name
        /// is sent.
        /// </summary>
        public void user_logOff(string CurrentUser)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();

            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            arParms[0].Value = CurrentUser;
            arParms[1] = new SqlParameter("@CurrentDB", SqlDbType.NVarChar, 50);
            // The database name is read from settings at call time, so it names whichever database
            // the application is set to when logging off.
            arParms[1].Value = Settings.Default.DB;
            arParms[2] = new SqlParameter("@CrrentPC", SqlDbType.NVarChar, 50);
            arParms[2].Value = DBNull.Value;

            ALTENIX.ExecuteCommand("Coon_desCon_User", arParms);

            ALTENIX.close();
        }

        /// <summary>
        /// Runs the aaaaaamaintanance1 procedure for the named database. The interface language is
        /// taken from Settings.Default.language.
        /// </summary>
        public void RunDBMaintenance(string DB)
        {
            // The empty catch discards every exception from creating, opening, executing or
            // closing. A caller cannot tell whether maintenance ran.
            try
            {
                DataAccessLayer ALTENIX = new DataAccessLayer();
                ALTENIX.open();
                SqlParameter[] arParms = new SqlParameter[2];
                arParms[0] = new SqlParameter("@DB", SqlDbType.NVarChar, 50);
                arParms[0].Value = DB;
                arParms[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
                arParms[1].Value = Settings.Default.language;
                ALTENIX.ExecuteCommand("aaaaaamaintanance1", arParms);
                ALTENIX.close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the AccIDMain procedure and returns its result table. Null is passed rather than
        /// an empty array, because the procedure takes no parameters.
        /// </summary>
        public DataTable AccIDMain()
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();

            DataTable dt = new DataTable();
            dt = ALTENIX.SelectData("AccIDMain", null);
            ALTENIX.close();
            return dt;
        }

        /// <summary>
        /// Same shape as AccIDMain, but against CostIDMain. The caller gets whatever table
        /// SelectData builds from that procedure.
        /// </summary>
        public DataTable CostIDMain()
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();

            DataTable dt = new DataTable();
            dt = ALTENIX.SelectData("CostIDMain", null);
            ALTENIX.close();
            return dt;
        }
        
        public void delete_ent(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
                ALTENIX.open();
                SqlParameter[] arParms = new SqlParameter[1];
                arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                arParms[0].Value = Doc;
                ALTENIX.ExecuteCommand("delete_ent", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Runs the update_Special_acc_balance procedure for one account ID while the wait cursor
        /// is shown. Any exception is swallowed once the flag is reset, so a caller cannot tell a
        /// failed run from a finished one.
        /// </summary>
        public void update_Special_acc_balance(string AccID)
        {
                // process1 makes a repeated call on this instance return at once while a
                // recalculation is marked as running. It is cleared after the procedure has
                // returned and the connection is closed, or when an exception is caught.
                if (process1) return;
                process1 = true;
                try
                {
                    // Cursor.Current is changed here and is not set back anywhere in this method.
                    Cursor.Current = Cursors.WaitCursor;
                    DataAccessLayer ALTENIX = new DataAccessLayer();
                        ALTENIX.open();                        
                            SqlParameter[] arParms = new SqlParameter[1];
                            arParms[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
                            arParms[0].Value = AccID;
                            ALTENIX.ExecuteCommand("update_Special_acc_balance", arParms);
                        
                        ALTENIX.close();
                    process1 = false;
                }
                catch
                {
                    // Resetting here stops one failed run from leaving process1 true, which would
                    // make every later call on this instance return at once.
                    process1 = false;
                }
      }

        /// <summary>
        /// Runs the update_all_balance procedure through SelectData rather than ExecuteCommand, so
        /// any rows it produces come back as a table. worker_DoWork calls it first and ignores that
        /// table.
        /// </summary>
        public DataTable update_all_Acc_balance()
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();

            DataTable dt = new DataTable();
            dt = ALTENIX.SelectData("update_all_balance", null);
            ALTENIX.close();
            return dt;
        }

        /// <summary>
        /// Runs update_Cost_balance with no parameters after switching to the wait cursor.
        /// worker_DoWork calls it second, after the account balances.
        /// </summary>
        public void update_Cost_balance()
            {
                Cursor.Current = Cursors.WaitCursor;
                DataAccessLayer ALTENIX = new DataAccessLayer();
                ALTENIX.open();             
                ALTENIX.ExecuteCommand("update_Cost_balance", null);
                ALTENIX.close();
            }
        /// <summary>
        /// Same shape as update_Cost_balance, but against update_prd_balance. It is the third step
        /// of worker_DoWork and, being public, can also be called on its own.
        /// </summary>
        public void update_prd_balance()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            ALTENIX.ExecuteCommand("update_prd_balance", null);
            ALTENIX.close();
        }
        /// <summary>
        /// Public entry for the full recalculation. It only starts background work through
        /// call_load_Balance and returns before any procedure has run. The catch covers only
        /// failures in starting the worker, because errors inside the work are caught in
        /// worker_DoWork.
        /// </summary>
        public void update_all_balance()
        {
            try
            {
                call_load_Balance();
            }
            catch
            {

            }        
        }
        /// <summary>
        /// Creates a new BackgroundWorker on each call and attaches worker_DoWork as its only
        /// handler. No completion handler is attached, so nothing is told when the work ends.
        /// </summary>
        private void call_load_Balance()
        {
            if (!process)
            {
                process = true;
                BackgroundWorker worker = null;
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                // RunWorkerAsync returns as soon as the work is queued, so process drops back to
                // false at once. The flag is true only during these few statements, not while
                // worker_DoWork runs, and a second call made meanwhile starts another worker.
                worker.RunWorkerAsync(); process = false;
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread and performs four steps in order: update_all_Acc_balance,
        /// update_Cost_balance, update_prd_balance, then call_Load_card. Each step opens and closes
        /// its own connection. An exception in one step skips every step after it and is discarded
        /// by the catch, so the worker never finishes with an error.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                 update_all_Acc_balance();
                 update_Cost_balance();
                 update_prd_balance();
                 call_Load_card();
            }
            catch
            {

            }
        }

        /// <summary>
        /// One-parameter delete like delete_ent, sent to delete_chicIn_no.
        /// </summary>
        public void delete_chicIn_no(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_chicIn_no", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Separate procedure from delete_chicIn_no, so a change to one of the pair leaves the
        /// other untouched.
        /// </summary>
        public void delete_chicout_no(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_chicout_no", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_Sreturn. Its restore counterpart is not among the
        /// restor_ methods in this class.
        /// </summary>
        public void delete_Sreturn(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Sreturn", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Sends the document number to delete_Preturn. As with delete_Sreturn, this class has no
        /// matching restor_ call.
        /// </summary>
        public void delete_Preturn(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Preturn", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Passes no parameters at all, so what delete_all removes is decided entirely by the
        /// procedure. Nothing here limits it to one document.
        /// </summary>
        public void delete_all()
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            ALTENIX.ExecuteCommand("delete_all", null);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_dely. Restoring it here takes two calls:
        /// restor_dely_no_from_recycle and restor_dely_deteles_from_recycle.
        /// </summary>
        public void delete_dely(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_dely", arParms);
            ALTENIX.close();
        }
        public void delete_SalesOrder(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_SalesOrder", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_PurchasOrder. The procedure name must keep this
        /// spelling, because it is matched as text.
        /// </summary>
        public void delete_PurchasOrder(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_PurchasOrder", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_Qotaion. No restor_ method in this class names this
        /// procedure family.
        /// </summary>
        public void delete_Qotaion(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Qotaion", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_delyIn. It is paired by name with
        /// restor_delyIn_no_from_recycle.
        /// </summary>
        public void delete_delyIn(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_delyIn", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_Strans. delete_StorIn and delete_StorOut below use
        /// the same shape with their own procedures.
        /// </summary>
        public void delete_Strans(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Strans", arParms);
            ALTENIX.close();
        }
        public void delete_StorIn(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_StorIn", arParms);
            ALTENIX.close();
        }
        public void delete_StorOut(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_StorOut", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_InventorySettlement, with no other arguments.
        /// </summary>
        public void delete_InventorySettlement(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_InventorySettlement", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_Prodection. The spelling must match the stored
        /// procedure exactly.
        /// </summary>
        public void delete_Prodection(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Prodection", arParms);
            ALTENIX.close();
        }
        public void delete_contract(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_contract", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_pay. It is paired by name with
        /// restor_pay_not_no_from_recycle.
        /// </summary>
        public void delete_pay(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_pay", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Deletes one document number through delete_cash_no. It is paired by name with
        /// restor_cash_from_recycle.
        /// </summary>
        public void delete_cash_no(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_cash_no", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Like delete_all, this passes null for the parameters, so unlike delete_cash_no just
        /// above it the call carries no document number.
        /// </summary>
        public void delete_cash_number()
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            ALTENIX.ExecuteCommand("delete_cash_number", null);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_pruch. It is paired by name with
        /// restor_pruch_no_from_recycle.
        /// </summary>
        public void delete_pruch(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_pruch", arParms);
            ALTENIX.close();
        }
        public void delete_rec_not(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_rec_not", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_CrnPurchase. delete_CrnSales and the two restor_Crn
        /// methods follow the same pattern.
        /// </summary>
        public void delete_CrnPurchase(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_CrnPurchase", arParms);
            ALTENIX.close();
        }
        public void delete_CrnSales(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_CrnSales", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Records a document number together with the current user's ID through insertDeletedDoc.
        /// </summary>
        public void insertDeletedDoc(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[2];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            arParms[1] = new SqlParameter("@userID", SqlDbType.Int);
            // The user ID is the third column of the first row that chech_admin_user returns for
            // Settings.Default.User. The lookup runs while this method's connection is already
            // open. If that table has no rows, Rows[0] throws before the procedure is called. The
            // value is turned into text and converted back to Int at execution, so a stored 7
            // arrives as 7, and non-numeric text fails there.
            arParms[1].Value = chech_admin_user(Settings.Default.User).Rows[0][2].ToString();
            ALTENIX.ExecuteCommand("insertDeletedDoc", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Uses the same user lookup as insertDeletedDoc, but sends the document number and user ID
        /// to insertCanceledChic. An empty lookup result throws the same way.
        /// </summary>
        public void insertCanceledChic(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[2];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            arParms[1] = new SqlParameter("@userID", SqlDbType.Int);
            arParms[1].Value = chech_admin_user(Settings.Default.User).Rows[0][2].ToString();
            ALTENIX.ExecuteCommand("insertCanceledChic", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_Credit_not. delete_Debit_not right after it is the
        /// same call to its own procedure.
        /// </summary>
        public void delete_Credit_not(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Credit_not", arParms);
            ALTENIX.close();
        }
        public void delete_Debit_not(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_Debit_not", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_sales. Restoring it here takes both
        /// restor_sales_no_from_recycle and restor_sales_deteles_from_recycle.
        /// </summary>
        public void delete_sales(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_sales", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to delete_serviceVoucher. It is paired by name with
        /// restor_serviceVoucher_from_recycle.
        /// </summary>
        public void delete_serviceVoucher(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("delete_serviceVoucher", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// The restor_ methods mirror the delete_ ones: each passes a document number to a
        /// procedure whose name ends in from_recycle. This one and restor_ent_no_from_recycle are
        /// separate calls for the same kind of document, so a caller has to make both.
        /// </summary>
        public void restor_ent_detles_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_ent_detles_from_recycle", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Sends the document number to restor_cash_from_recycle. It is paired by name with
        /// delete_cash_no.
        /// </summary>
        public void restor_cash_from_recycle(string Doc)

     
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_cash_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Second restore call for the delete_ent kind of document, alongside
        /// restor_ent_detles_from_recycle.
        /// </summary>
        public void restor_ent_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_ent_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_rec_not_no_from_recycle. It is paired by name with
        /// delete_rec_not.
        /// </summary>
        public void restor_rec_not_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_rec_not_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_CrnPurchase_from_recycle.
        /// restor_CrnSales_from_recycle below is its sales counterpart.
        /// </summary>
        public void restor_CrnPurchase_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_CrnPurchase_from_recycle", arParms);
            ALTENIX.close();
        }
        public void restor_CrnSales_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_CrnSales_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_Credit_not_no_from_recycle. It is paired by name
        /// with delete_Credit_not.
        /// </summary>
        public void restor_Credit_not_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_Credit_not_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_Debit_not_no_from_recycle. It is paired by name with
        /// delete_Debit_not.
        /// </summary>
        public void restor_Debit_not_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_Debit_not_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_pay_not_no_from_recycle. It is paired by name with
        /// delete_pay.
        /// </summary>
        public void restor_pay_not_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_pay_not_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// One of two restore calls for the delete_sales kind of document.
        /// restor_sales_deteles_from_recycle is the other.
        /// </summary>
        public void restor_sales_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_sales_no_from_recycle", arParms);
            ALTENIX.close();
        }

        /// <summary>
        /// Sends the document number to restor_serviceVoucher_from_recycle. It is paired by name
        /// with delete_serviceVoucher.
        /// </summary>
        public void restor_serviceVoucher_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_serviceVoucher_from_recycle", arParms);
            ALTENIX.close();
        }
        public void restor_sales_deteles_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_sales_deteles_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_pruch_no_from_recycle. It is paired by name with
        /// delete_pruch.
        /// </summary>
        public void restor_pruch_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_pruch_no_from_recycle", arParms);
            ALTENIX.close();
        }
        public void restor_dely_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_dely_no_from_recycle", arParms);
            ALTENIX.close();
        }
        public void restor_dely_deteles_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_dely_deteles_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_delyIn_no_from_recycle. It is paired by name with
        /// delete_delyIn.
        /// </summary>
        public void restor_delyIn_no_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_delyIn_no_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_SalesOrder_from_recycle. It is paired by name with
        /// delete_SalesOrder.
        /// </summary>
        public void restor_SalesOrder_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_SalesOrder_from_recycle", arParms);
            ALTENIX.close();
        }
        /// <summary>
        /// Sends the document number to restor_PurchasOrder_from_recycle, the last restore call in
        /// this class. It is paired by name with delete_PurchasOrder.
        /// </summary>
        public void restor_PurchasOrder_from_recycle(string Doc)
        {
            DataAccessLayer ALTENIX = new DataAccessLayer();
            ALTENIX.open();
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arParms[0].Value = Doc;
            ALTENIX.ExecuteCommand("restor_PurchasOrder_from_recycle", arParms);
            ALTENIX.close();
        }


    }
}
