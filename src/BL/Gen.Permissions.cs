/*
 * Wraps stored procedures for user and command permissions, POS shift assignment, account
 * blocking, the report list, purchase and sales book deletion and database naming as methods of
 * Gen. Each method builds its own DataAccessLayer, opens it, passes a fixed-size array of typed
 * SqlParameters to SelectData or ExecuteCommand under the procedure's own name, then closes it.
 * Read methods return the DataTable from SelectData, and write methods return nothing. Some
 * methods fill the user parameter from Properties.Settings.Default.User, so they act for whoever
 * is stored there. UserCmdMsg is the only method with branching logic: it reads a
 * command-permission row through getUserSecureCmdPermission and shows a dialog when an action is
 * refused.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    public partial class Gen
    {
        #region public datatable get_acctreeofservices()

        /// <summary>
        /// Deletes through the delete_pruch_book procedure with one NVarChar(50) parameter, opening
        /// the connection before the parameter is built and closing it after the command.
        /// </summary>
        public void delete_pruch_book( string PruchBookNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[1];
            // An empty PruchBookNo is sent as DBNull, so the procedure receives SQL NULL rather
            // than an empty string.
            sqlParameters[0] = new SqlParameter("@PruchBookNo", System.Data.SqlDbType.NVarChar, 50); if (PruchBookNo != string.Empty) sqlParameters[0].Value = PruchBookNo; else sqlParameters[0].Value = DBNull.Value;
            PMbl.ExecuteCommand("delete_pruch_book", sqlParameters);
            PMbl.close();
        }

        /// <summary>
        /// Unlike delete_sales_book, the argument is assigned as given, so an empty SalesBookNo
        /// reaches the procedure as an empty NVarChar value, not as NULL.
        /// </summary>
        public void delete_all_sales_book(string SalesBookNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@SalesBookNo ", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = SalesBookNo;
            PMbl.ExecuteCommand("delete_all_sales_book", sqlParameters);
            PMbl.close();
        }

        /// <summary>
        /// Same shape as delete_all_sales_book but calls delete_sales_book and maps an empty
        /// SalesBookNo to DBNull, so the two procedures see different values for an empty number.
        /// </summary>
        public void delete_sales_book(string SalesBookNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[1];
            // Empty string becomes DBNull here; any other value, including one longer than 50
            // characters, goes into the parameter, where SqlParameter cuts it to the declared size
            // of 50.
            sqlParameters[0] = new SqlParameter("@SalesBookNo ", System.Data.SqlDbType.NVarChar, 50); if (SalesBookNo != string.Empty) sqlParameters[0].Value = SalesBookNo; else sqlParameters[0].Value = DBNull.Value;
            PMbl.ExecuteCommand("delete_sales_book", sqlParameters);
            PMbl.close();
        }

        /// <summary>
        /// Runs delete_all_prd with null in place of a parameter array, since the procedure takes
        /// no arguments from this method.
        /// </summary>
        public void delete_all_prd()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            PMbl.ExecuteCommand("delete_all_prd", null);
            PMbl.close();
        }

        /// <summary>
        /// Looks up through get_DB_name with the given DB name as one NVarChar(50) parameter; the
        /// parameter is built before the connection is opened, and the table SelectData returns is
        /// passed straight back to the caller.
        /// </summary>
        public DataTable get_DB_name(string DB)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            SqlParameter[] sqlParameters = new SqlParameter[1];

            sqlParameters[0] = new SqlParameter("@DB", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = DB;
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_DB_name", sqlParameters);
            PMbl.close();
            return dt;
        }
        #endregion

        #region journal To Delet
        /// <summary>
        /// Returns whatever rows Chek_journal_to_delete yields; no filter is sent, so the selection
        /// is decided entirely by the procedure.
        /// </summary>
        public DataTable Chek_journal_to_delete()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("Chek_journal_to_delete", null);
            PMbl.close();
            return dt;
        }
        #endregion

        #region Get Report
        /// <summary>
        /// Reads the report list through get_report with no parameters and returns the resulting
        /// table.
        /// </summary>
        public DataTable get_report()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_report", null);
            PMbl.close();
            return dt;
        }
        /// <summary>
        /// Stores one report entry through add_report: ID goes as an Int and Report as
        /// NVarChar(50), so report text longer than 50 characters is truncated to 50 by the
        /// parameter size.
        /// </summary>
        public void add_report(int ID, string Report)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[2];
            sqlParameters[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
            sqlParameters[0].Value = ID;

            sqlParameters[1] = new SqlParameter("@Report", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = Report;

            PMbl.ExecuteCommand("add_report", sqlParameters);
            PMbl.close();
        }
        /// <summary>
        /// Calls delete_report with no parameters, so any narrowing of what is removed happens
        /// inside the procedure, not here.
        /// </summary>
        public void delete_report()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            PMbl.ExecuteCommand("delete_report", null);
            PMbl.close();
        }
        #endregion

        /// <summary>
        /// Sends the alarm day as text, not as a date, together with the user name taken from
        /// Properties.Settings.Default.User, so the result depends on the stored user and not on an
        /// argument.
        /// </summary>
        public DataTable checque_alarm(string alarmDay)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            // Two parameters: index 0 is the caller's alarmDay and index 1 the stored user name.
            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@alarmDay", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = alarmDay;

            sqlParameters[1] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = Properties.Settings.Default.User;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("checque_alarm", sqlParameters);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Returns the table produced by get_db_logical_name, which is called with no parameters.
        /// </summary>
        public DataTable get_db_logical_name()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_db_logical_name", null);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Passes the path as NVarChar(300), a wider size than the 50 used elsewhere, so longer
        /// file paths reach get_bakup_db_name without being cut.
        /// </summary>
        public DataTable get_bakup_db_name(string pathe)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];

            sqlParameters[0] = new SqlParameter("@pathe", System.Data.SqlDbType.NVarChar, 300);
            sqlParameters[0].Value = pathe;
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_bakup_db_name", sqlParameters);
            PMbl.close();
            return dt;
        }


        /// <summary>
        /// Sends both the current and the new name to logical_db_renae as NVarChar(50); a name
        /// longer than 50 characters is truncated before it reaches the procedure.
        /// </summary>
        public void logical_db_renae(string DbName, string dbNewName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@DbName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = DbName;
            sqlParameters[1] = new SqlParameter("@dbNewName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = dbNewName;
            PMbl.ExecuteCommand("logical_db_renae", sqlParameters);
            PMbl.close();
        }

        #region get_user
        /// <summary>
        /// Returns the result of get_user, which takes no parameters.
        /// </summary>
        public DataTable get_user()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_user", null);
            PMbl.close();
            return dt;
        }
        #endregion 

        #region GetUserListForPermessions
        /// <summary>
        /// Returns the user list from GetUserListForPermessions with no filter parameters.
        /// </summary>
        public DataTable GetUserListForPermessions()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("GetUserListForPermessions", null);
            PMbl.close();
            return dt;
        }
        #endregion 

        #region Get_user_terminal
        /// <summary>
        /// Returns the rows of Get_user_terminal, called without parameters.
        /// </summary>
        public DataTable Get_user_terminal()
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("Get_user_terminal", null);
            PMbl.close();
            return dt;
        }
        #endregion

        #region get_acc_blocked
        /// <summary>
        /// Queries get_acc_blocked for one user, optionally narrowed to one account.
        /// </summary>
        public DataTable get_acc_blocked(string UserName, string AccID)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            // An empty AccID is sent as DBNull, while UserName is always passed as given, so an
            // empty user name stays an empty string.
            sqlParameters[1] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50); if (AccID != string.Empty) sqlParameters[1].Value = AccID; else sqlParameters[1].Value = DBNull.Value;
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("get_acc_blocked", sqlParameters);
            PMbl.close();
            return dt;
        }
        #endregion 

        #region getUserSecureNenue
        public DataTable getUserSecureNenue(string UserName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];

            sqlParameters[0] = new SqlParameter("@User", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("getUserSecureNenue", sqlParameters);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Reads the POS permission row or rows for the given user through getPosPermmession.
        /// </summary>
        public DataTable getPosPermmession(string UserName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("getPosPermmession", sqlParameters);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Passes the caller's UserName to getUserWardia and returns its table.
        /// </summary>
        public DataTable getUserWardia(string UserName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("getUserWardia", sqlParameters);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Same parameter shape as getUserWardia but calls AutogetUserWardia, so the two differ
        /// only in the procedure that runs.
        /// </summary>
        public DataTable AutogetUserWardia(string UserName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("AutogetUserWardia", sqlParameters);
            PMbl.close();
            return dt;
        }
        #endregion

        #region GetPosNoByMashineName
        /// <summary>
        /// Looks up by machine name, which is sized NVarChar(100) to allow longer names than the
        /// 50-character user fields.
        /// </summary>
        public DataTable GetPosNoByMashineName(string MachineName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[1];

            sqlParameters[0] = new SqlParameter("@MachineName", System.Data.SqlDbType.NVarChar, 100);
            sqlParameters[0].Value = MachineName;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("GetPosNoByMashineName", sqlParameters);
            PMbl.close();
            return dt;
        }

        /// <summary>
        /// Checks a machine name against a POS number: PosNo arrives as a string but goes into an
        /// Int parameter, so the text must hold an integer, for example "3", or the conversion
        /// fails when the command runs.
        /// </summary>
        public DataTable chkPosNoByMashineName(string MachineName,string PosNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@MachineName", System.Data.SqlDbType.NVarChar, 100);
            sqlParameters[0].Value = MachineName;

            sqlParameters[1] = new SqlParameter("@PosNo", System.Data.SqlDbType.Int);
            sqlParameters[1].Value = PosNo;
            
            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("chkPosNoByMashineName", sqlParameters);
            PMbl.close();
            return dt;
        }
        #endregion

        #region 
        /// <summary>
        /// Combines the caller's WardiaNo with the user stored in Properties.Settings.Default.User,
        /// so the check always applies to the stored user.
        /// </summary>
        public DataTable getUserWardiaPermmession(string WardiaNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@WardiaNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = WardiaNo;

            sqlParameters[1] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = Properties.Settings.Default.User;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("getUserWardiaPermmession", sqlParameters);
            PMbl.close();
            return dt;
        }
        /// <summary>
        /// Writes the user and shift number pair through UpdatePosUserWardia, both as NVarChar(50).
        /// </summary>
        public void UpdatePosUserWardia(string UserName, string WardiaNo)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();

            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            sqlParameters[1] = new SqlParameter("@WardiaNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = WardiaNo;

            PMbl.ExecuteCommand("UpdatePosUserWardia", sqlParameters);
            PMbl.close();
        }
        /// <summary>
        /// Removes the shift assignment for one user, identified only by UserName.
        /// </summary>
        public void deletePosUserWardia(string UserName)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            SqlParameter[] sqlParameters = new SqlParameter[1];

            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            PMbl.ExecuteCommand("deletePosUserWardia", sqlParameters);
            PMbl.close();
        }
        /// <summary>
        /// Sends all ten POS flags in one call, so every flag is written together; the caller must
        /// pass the current value of each flag it wants to keep unchanged.
        /// </summary>
        public void UpdatePosPermession(string UserName, Boolean PosMain, Boolean PrdSet, Boolean PosCard, Boolean PosList
            , Boolean AllowRePrice, Boolean AllowDesc, bool SuperUser, bool AllWardia, bool chkAll)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();
            // The array holds exactly ten entries, one per parameter added below; adding a flag
            // means enlarging this size as well.
            SqlParameter[] sqlParameters = new SqlParameter[10];

            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            sqlParameters[1] = new SqlParameter("@PosMain", System.Data.SqlDbType.Bit);
            sqlParameters[1].Value = PosMain;

            sqlParameters[2] = new SqlParameter("@PrdSet", System.Data.SqlDbType.Bit);
            sqlParameters[2].Value = PrdSet;

            sqlParameters[3] = new SqlParameter("@PosCard", System.Data.SqlDbType.Bit);
            sqlParameters[3].Value = PosCard;

            sqlParameters[4] = new SqlParameter("@PosList", System.Data.SqlDbType.Bit);
            sqlParameters[4].Value = PosList;

            sqlParameters[5] = new SqlParameter("@AllowRePrice", System.Data.SqlDbType.Bit);
            sqlParameters[5].Value = AllowRePrice;

            sqlParameters[6] = new SqlParameter("@AllowDesc", System.Data.SqlDbType.Bit);
            sqlParameters[6].Value = AllowDesc;

            sqlParameters[7] = new SqlParameter("@SuperUser", System.Data.SqlDbType.Bit);
            sqlParameters[7].Value = SuperUser;

            sqlParameters[8] = new SqlParameter("@AllWardia", System.Data.SqlDbType.Bit);
            sqlParameters[8].Value = AllWardia;

            sqlParameters[9] = new SqlParameter("@chkAll", System.Data.SqlDbType.Bit);
            sqlParameters[9].Value = chkAll;

            PMbl.ExecuteCommand("UpdatePosPermession", sqlParameters);
            PMbl.close();
        }
        #endregion

        #region getUserSecureCmdPermission
        /// <summary>
        /// Fetches the command-permission row for the stored user and the given voucher; VocherID
        /// is a string assigned to an Int parameter, so it must be numeric text, for example "12".
        /// </summary>
        public DataTable getUserSecureCmdPermission(string VocherID)
        {
            DataAccessLayer PMbl = new DataAccessLayer();

            SqlParameter[] sqlParameters = new SqlParameter[2];

            sqlParameters[0] = new SqlParameter("@User", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = Properties.Settings.Default.User;
            sqlParameters[1] = new SqlParameter("@VocherID", System.Data.SqlDbType.Int);
            sqlParameters[1].Value = VocherID;

            PMbl.open();
            DataTable dt = new DataTable();
            dt = PMbl.SelectData("getUserSecureCmdPermission", sqlParameters);
            PMbl.close();
            return dt;
        }
        #endregion

        #region 
        /// <summary>
        /// Returns true when the action must not go ahead, after showing a dialog; msg picks the
        /// permission column, 2 for add, 3 for edit and 4 for delete, and columns 0 and 1 supply
        /// the names used in the Arabic and English halves of the message.
        /// </summary>
        public bool UserCmdMsg(string VocherID,int msg)
        {
            DataTable dt = new DataTable();
            // The table must hold at least one row with at least msg + 1 columns; Rows[0] on an
            // empty table throws before any dialog is shown.
            dt = getUserSecureCmdPermission(VocherID);

            // The Convert call is evaluated before the msg comparison, so column msg must hold
            // text Convert.ToBoolean accepts, such as "True" or "False", for every msg value, not
            // only 2 to 4.
            if (!Convert.ToBoolean(dt.Rows[0][msg].ToString()) && msg == 2)
            {
                // Sets the shared dialog's label text; it is a single form instance, so its
                // colours are set again on every use.
                PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الصلاحية لاضافة " + dt.Rows[0][0].ToString() +"\nYou do not have permission to add "+ dt.Rows[0][1].ToString();

                PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();

                return true;
            }
             else if  (!Convert.ToBoolean (dt.Rows[0][msg].ToString()) && msg == 3) 
            {
                PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الصلاحية لتعديل " + dt.Rows[0][0].ToString() +"\nYou do not have permission to edit "+ dt.Rows[0][1].ToString();

                PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();

                return true;
            }
            else if (!Convert.ToBoolean(dt.Rows[0][msg].ToString()) && msg == 4)
            {
                PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الصلاحية لحذف " + dt.Rows[0][0].ToString() + "\nYou do not have permission to delete " + dt.Rows[0][1].ToString();

                PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();

                return true;
            }
            else if (recycle().Rows.Count > 0 && msg == 2)
            {
                PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                PL.frmTowBtn.get_TowBtn.lblText.Text = "سلة المحذوفات غير فارغة..متابعة ؟" + "\n" + "Recycle Bin is Not Empty...Continue";
                PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                PL.frmTowBtn.get_TowBtn.ShowDialog();
                // A select value of 1 means the user chose to continue, so false is returned and
                // the add proceeds; any other value stops it with true.
                if (!(PL.frmTowBtn.get_TowBtn.select == 1)) return true;
                else return false;
            }
            else if (don.ALTENIXMerrorALTENIX())
            {
                PL.frmOK.get_Ok.lblText.Text = "رخصتكم خاصة بالاطلاع على البيانات";

                PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                PL.frmOK.get_Ok.ShowDialog();

                return true;
            }
            else return false;
        }

        #endregion

        #region 
        /// <summary>
        /// Saves the two blocking flags for one account and user: TreeID goes into an Int
        /// parameter, while Block and BalanceBlock are strings placed in Bit parameters, so each
        /// must be text the client can convert to a bit when the command runs.
        /// </summary>
        public void Update_Acc_Blocked(string TreeID, string UserName, string Block, string BalanceBlock)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();

            SqlParameter[] sqlParameters = new SqlParameter[4];

            sqlParameters[0] = new SqlParameter("@TreeID", System.Data.SqlDbType.Int);
            sqlParameters[0].Value = TreeID;

            sqlParameters[1] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = UserName;

            sqlParameters[2] = new SqlParameter("@Block", System.Data.SqlDbType.Bit);
            sqlParameters[2].Value = Block;

            sqlParameters[3] = new SqlParameter("@BalanceBlock", System.Data.SqlDbType.Bit);
            sqlParameters[3].Value = BalanceBlock;

            PMbl.ExecuteCommand("Update_Acc_Blocked", sqlParameters);
            PMbl.close();
        }

        /// <summary>
        /// Writes the add, edit, delete and settings flags for one user and voucher name in a
        /// single call, so all four are replaced together.
        /// </summary>
        public void UpdateCmdSecure(string UserName, string VocherName, bool UserAdd, bool UserEdit, bool UserDelete, bool SetAndOptiion)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();

            SqlParameter[] sqlParameters = new SqlParameter[6];
            sqlParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[0].Value = UserName;

            sqlParameters[1] = new SqlParameter("@VocherName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameters[1].Value = VocherName;

            sqlParameters[2] = new SqlParameter("@UserAdd", System.Data.SqlDbType.Bit);
            sqlParameters[2].Value = UserAdd;

            sqlParameters[3] = new SqlParameter("@UserEdit", System.Data.SqlDbType.Bit);
            sqlParameters[3].Value = UserEdit;

            sqlParameters[4] = new SqlParameter("@UserDelete", System.Data.SqlDbType.Bit);
            sqlParameters[4].Value = UserDelete;

            sqlParameters[5] = new SqlParameter("@SetAndOptiion", System.Data.SqlDbType.Bit);
            sqlParameters[5].Value = SetAndOptiion;

            PMbl.ExecuteCommand("UpdateCmdSecure", sqlParameters);
            PMbl.close();
        }

        /// <summary>
        /// Creates a user with the given password and six permission flags; the password goes to
        /// add_user as passed here, in an NVarChar(500) parameter.
        /// </summary>
        public void add_user(
             string UserName
            , string Password
            , bool Unpost
            , bool ReadOnly
            , bool Post
            , bool ChkCkecked
            , bool ShowCostPrice
            , bool ModfiyCashAcc)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();

            // Eight parameters, in the same order as the method's arguments; the array size must
            // change whenever an argument is added.
            SqlParameter[] sParameters = new SqlParameter[8];

            sParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sParameters[0].Value = UserName;

            sParameters[1] = new SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 500);
            sParameters[1].Value = Password;

            sParameters[2] = new SqlParameter("@Unpost", System.Data.SqlDbType.Bit);
            sParameters[2].Value = Unpost;

            sParameters[3] = new SqlParameter("@ReadOnly", System.Data.SqlDbType.Bit);
            sParameters[3].Value = ReadOnly;

            sParameters[4] = new SqlParameter("@Post", System.Data.SqlDbType.Bit);
            sParameters[4].Value = Post;

            sParameters[5] = new SqlParameter("@ChkCkecked", System.Data.SqlDbType.Bit);
            sParameters[5].Value = ChkCkecked;

            sParameters[6] = new SqlParameter("@ShowCostPrice", System.Data.SqlDbType.Bit);
            sParameters[6].Value = ShowCostPrice;

            sParameters[7] = new SqlParameter("@ModfiyCashAcc", System.Data.SqlDbType.Bit);
            sParameters[7].Value = ModfiyCashAcc;

            PMbl.ExecuteCommand("add_user", sParameters);

            PMbl.close();
        }

        /// <summary>
        /// Adds a terminal user whose password parameter is NVarChar(50), not the 500 used by
        /// add_user, so a longer password is cut to 50 characters before it is sent.
        /// </summary>
        public void add_user_terminal(string UserName, string Password, bool Acctive, string AccID)
        {
            DataAccessLayer PMbl = new DataAccessLayer();
            PMbl.open();

            SqlParameter[] sParameters = new SqlParameter[4];

            // Each statement creates a parameter and assigns its value on the same line; AccID is
            // passed as given, and an empty value is not turned into DBNull as it is in
            // get_acc_blocked.
            sParameters[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50); sParameters[0].Value = UserName;
            sParameters[1] = new SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 50); sParameters[1].Value = Password;
            sParameters[2] = new SqlParameter("@Acctive", System.Data.SqlDbType.Bit); sParameters[2].Value = Acctive;
            sParameters[3] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50); sParameters[3].Value = AccID;

            PMbl.ExecuteCommand("add_user_terminal", sParameters);

            PMbl.close();
        }
        #endregion 
    }
}
