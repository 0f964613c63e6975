/*
 * Business-layer calls for user accounts, terminal users, permissions and several document checks,
 * each built the same way. A method creates its own DataAccessLayer, calls open(), fills a
 * SqlParameter array whose names, SQL types and sizes must match the named command, then runs
 * ExecuteCommand (no result) or SelectData (a DataTable is returned) and calls close(). The
 * methods share no fields. The only calls between them are the getCurrentJournalVocherOP* readers
 * calling the matching IsertDocTemp* writer, and the updateJournalOP* writers calling
 * chech_admin_user to find the current user's id. check_remote and check_remote1 skip
 * DataAccessLayer and query the server's master database directly, using credentials from
 * application settings.
 */
using System;
using ALTENIX.DAL;
using System.Net;
using System.Net.Sockets;
using System.Data;
using System.Data.SqlClient;


namespace ALTENIX.BL
{
  public partial class Gen
    {


        /// <summary>
        /// Sends ten values to the update_user command. Each string parameter has a fixed Size, and
        /// ADO.NET sends at most that many characters. A Password longer than 500 characters, or a
        /// UserName, ID or UserName1 longer than 50, reaches the server cut to that length. The
        /// bool flags go as Bit, so true is 1 and false is 0.
        /// </summary>
        public  void update_user(string UserName, string Password, string ID, bool Unpost, bool ReadOnly, bool Post, string UserName1, bool ChkCkecked, bool ShowCostPrice, bool ModfiyCashAcc)
        {
            DataAccessLayer dc = new DataAccessLayer();
            dc.open();
            // The array length must equal the number of slots filled below. Adding a value means
            // raising this count and filling the new slot before the call.
            SqlParameter[] sqlparm = new SqlParameter[10];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            sqlparm[1] = new SqlParameter("@Password", SqlDbType.NVarChar, 500);
            sqlparm[1].Value = Password;
            sqlparm[2] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            sqlparm[2].Value = ID;
            sqlparm[3] = new SqlParameter("@Unpost", SqlDbType.Bit);
            sqlparm[3].Value = Unpost;
            sqlparm[4] = new SqlParameter("@ReadOnly", SqlDbType.Bit);
            sqlparm[4].Value = ReadOnly;
            sqlparm[5] = new SqlParameter("@Post", SqlDbType.Bit);
            sqlparm[5].Value = Post;
            sqlparm[6] = new SqlParameter("@UserName1", SqlDbType.NVarChar, 50);
            sqlparm[6].Value = UserName1;
            sqlparm[7] = new SqlParameter("@ChkCkecked", SqlDbType.Bit);
            sqlparm[7].Value = ChkCkecked;
            sqlparm[8] = new SqlParameter("@ShowCostPrice", SqlDbType.Bit);
            sqlparm[8].Value = ShowCostPrice;
            sqlparm[9] = new SqlParameter("@ModfiyCashAcc", SqlDbType.Bit);
            sqlparm[9].Value = ModfiyCashAcc;
            dc.ExecuteCommand("update_user", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Terminal-user counterpart of update_user, sending five values to update_user_terminal.
        /// Password is capped at 50 characters here, not 500, so the same password text can be cut
        /// at a different length than in update_user.
        /// </summary>
        public void update_user_terminal(string UserName, string Password, string ID, bool Acctive, string AccID)
        {
            DataAccessLayer dc = new DataAccessLayer();
            dc.open();
            SqlParameter[] sqlparm = new SqlParameter[5];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            sqlparm[1] = new SqlParameter("@Password", SqlDbType.NVarChar, 50);
            sqlparm[1].Value = Password;
            sqlparm[2] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            sqlparm[2].Value = ID;
            sqlparm[3] = new SqlParameter("@Acctive ", SqlDbType.Bit);
            sqlparm[3].Value = Acctive;
            sqlparm[4] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sqlparm[4].Value = AccID;
            dc.ExecuteCommand("update_user_terminal", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Sends only the user name to update_null_permmision. What gets changed for that user is
        /// decided by the command, not here.
        /// </summary>
        public void update_null_permmision(string UserName)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            dc.ExecuteCommand("update_null_permmision", sqlparm);
            dc.close();
        }

        public void UpdateEmptyCmdSecre(string UserName)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            dc.ExecuteCommand("UpdateEmptyCmdSecre", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Deletes through delete_user with two keys: ID plus a second user name, UserName1. Both
        /// are sent as text capped at 50 characters.
        /// </summary>
        public void delete_user(string ID, string UserName1)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[2];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = ID;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@UserName1", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[1].Value = UserName1;
            dc.ExecuteCommand("delete_user", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Terminal-user counterpart of delete_user, which needs only ID.
        /// </summary>
        public void delete_user_terminal(string ID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = ID;
            dc.ExecuteCommand("delete_user_terminal", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Runs chech_user_add for one user name and returns its rows unchanged. The caller decides
        /// from the returned table whether the name may be added; no test is made here.
        /// </summary>
        public System.Data.DataTable chech_user_add(string UserName)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            dc.open();
            // This empty DataTable is replaced at once by the table SelectData returns, so the
            // caller always gets SelectData's result.
            DataTable dt = new DataTable();
            dt = dc.SelectData("chech_user_add", sqlparm);
            dc.close();
            return dt;

        }

        /// <summary>
        /// Same lookup as chech_user_add, but run against chech_user_Terminal_add for terminal
        /// users.
        /// </summary>
        public System.Data.DataTable chech_user_Terminal_add(string UserName)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("chech_user_Terminal_add", sqlparm);
            dc.close();
            return dt;

        }


        /// <summary>
        /// Unlike the add check, the update check also sends ID, so the command can tell the record
        /// being edited apart from other records with the same name.
        /// </summary>
        public System.Data.DataTable chech_user_Update(string UserName, string ID)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[2];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            sqlparm[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            sqlparm[1].Value = ID;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("chech_user_Update", sqlparm);
            dc.close();
            return dt;

        }

        /// <summary>
        /// Terminal counterpart of chech_user_Update, passing the same two values.
        /// </summary>
        public System.Data.DataTable chech_user_terminal_Update(string UserName, string ID)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[2];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            sqlparm[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            sqlparm[1].Value = ID;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("chech_user_terminal_Update", sqlparm);
            dc.close();
            return dt;

        }



        public System.Data.DataTable get_permission(string user)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@user", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = user;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_permission", sqlparm);
            dc.close();
            return dt;
        }


        /// <summary>
        /// Returns the rows of get_menu_permmesions for one user.
        /// </summary>
        public System.Data.DataTable get_menu_permmesions(string userName)
        {
            // Sets Cursor.Current to the wait cursor before the query. This method never sets it
            // back.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@userName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = userName;
            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("get_menu_permmesions", sqlparm);
            dc.close();
            return dt;
        }
        /// <summary>
        /// Returns the rows of chech_admin_user. updateJournalOP, updateJournalOPCash and
        /// updateJournalOPOpenChic also call it, reading column index 2 of its first row as a user
        /// id. Changing the column order of this result therefore changes the id those methods
        /// send.
        /// </summary>
        public System.Data.DataTable chech_admin_user(string user)
        {
            DataAccessLayer dc = new DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@user", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = user;
            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("chech_admin_user", sqlparm);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Runs through SelectData rather than ExecuteCommand, so any result set the command
        /// produces comes back to the caller as a DataTable.
        /// </summary>
        public DataTable add_user_permissions_to_empty(string UserName)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("add_user_permissions_to_empty", sqlparm);
            dc.close();
            return dt;
        }

        public DataTable check_remote1()
        {

            // Builds its own connection string to the master database from the configured server,
            // DbUser and DbPassword. Connect Timeout=0 tells SqlClient to wait without a time
            // limit when opening.
            string constr = "Server=" + ALTENIX.Properties.Settings.Default.server + ";Database= master;User Id=" + ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";

            DataTable dt = new DataTable();
            // sys.sysprocesses lists server sessions. net_library 'LPC' marks sessions using the
            // shared-memory protocol, which works only when client and server run on the same
            // machine. A non-empty result therefore means this machine holds a local shared-memory
            // session on the server; an empty table means it does not.
            String sqlGetPermissions = "SELECT distinct hostname, net_library, net_address FROM sys.sysprocesses " +
                                 " where hostname=@hostname and net_library='LPC'";
            SqlConnection conn;
            SqlCommand selectProc;


            conn = new SqlConnection(constr);
            selectProc = new SqlCommand(sqlGetPermissions, conn);
            // Sends the local machine name as a parameter rather than splicing it into the SQL
            // text. The size of 128 matches the width of the hostname column.
            selectProc.Parameters.Add("@hostname", SqlDbType.NVarChar, 128).Value = System.Environment.MachineName;
            // The connection was created just above, so it is always closed here and this check
            // always opens it.
            if (!(conn.State == ConnectionState.Open))
                conn.Open();


            SqlDataAdapter sda = new SqlDataAdapter(selectProc);
            // Fill puts the matching rows, or none, into dt. DISTINCT collapses repeated sessions
            // from the same host into one row.
            sda.Fill(dt);

            if (conn.State == ConnectionState.Open)
                conn.Close();

            // The adapter is disposed, but dt stays usable because Fill already copied the rows
            // into it.
            sda.Dispose();
            return dt;

        }

        /// <summary>
        /// Same statements as check_remote1, line for line. A change made to one does not reach the
        /// other.
        /// </summary>
        public DataTable check_remote()
        {

            string constr = "Server=" + ALTENIX.Properties.Settings.Default.server + ";Database= master;User Id=" + ALTENIX.Properties.Settings.Default.DbUser + ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";

            DataTable dt = new DataTable();
            String sqlGetPermissions = "SELECT distinct hostname, net_library, net_address FROM sys.sysprocesses " +
                                 " where hostname=@hostname and net_library='LPC'";
            SqlConnection conn;
            SqlCommand selectProc;


            conn = new SqlConnection(constr);
            selectProc = new SqlCommand(sqlGetPermissions, conn);
            selectProc.Parameters.Add("@hostname", SqlDbType.NVarChar, 128).Value = System.Environment.MachineName;
            if (!(conn.State == ConnectionState.Open))
                conn.Open();


            SqlDataAdapter sda = new SqlDataAdapter(selectProc);
            sda.Fill(dt);

            if (conn.State == ConnectionState.Open)
                conn.Close();

            sda.Dispose();
            return dt;

        }
       
        /// <summary>
        /// Passes null instead of a parameter array because get_server_name takes no values.
        /// </summary>
        public DataTable get_server_name()
        {
            ALTENIX.DAL.DataAccessLayer Dl = new ALTENIX.DAL.DataAccessLayer();
            Dl.open();
           DataTable  dt = new DataTable();
            dt = Dl.SelectData("get_server_name", null);
            Dl.close();
            return dt;
        }

        /// <summary>
        /// An empty Book is sent as SQL NULL through DBNull. A null Book passes the != string.Empty
        /// test, so null itself is assigned to Value.
        /// </summary>
        public void delete_Sreturn_Book(string Book)
        {         
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Book", System.Data.SqlDbType.NVarChar, 50);
            if (Book != string.Empty) sqlparm[0].Value = Book; else sqlparm[0].Value =System.DBNull.Value;
            dc.ExecuteCommand("delete_Sreturn_Book", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Same empty-to-DBNull mapping as delete_Sreturn_Book, sent to delete_Preturn_Book.
        /// </summary>
        public void delete_Preturn_Book(string Book)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Book", System.Data.SqlDbType.NVarChar, 50);
            if (Book != string.Empty) sqlparm[0].Value = Book; else sqlparm[0].Value = System.DBNull.Value;
            dc.ExecuteCommand("delete_Preturn_Book", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Same pattern again, sent to delete_DelyIn_Book.
        /// </summary>
        public void delete_DelyIn_Book(string Book)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Book", System.Data.SqlDbType.NVarChar, 50);
            if (Book != string.Empty) sqlparm[0].Value = Book; else sqlparm[0].Value = System.DBNull.Value;
            dc.ExecuteCommand("delete_DelyIn_Book", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Takes no input and passes null instead of a parameter array. What delete_SupInvo removes
        /// is decided entirely by the command.
        /// </summary>
        public void delete_SupInvo()
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            dc.ExecuteCommand("delete_SupInvo", null);
            dc.close();
        }


    
        /// <summary>
        /// SourceBook and TargetBook arrive as strings but are declared Int. They must hold integer
        /// text such as "12", or the conversion fails when the command runs. Voucher is sent as
        /// text.
        /// </summary>
        public void get_book_from_another(string SourceBook, string TargetBook,string Voucher)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@SourceBook", System.Data.SqlDbType.Int);
            sqlparm[0].Value = SourceBook;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@TargetBook", System.Data.SqlDbType.Int);
            sqlparm[1].Value = TargetBook;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@Voucher", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[2].Value = Voucher;
            dc.ExecuteCommand("get_book_from_another", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Sno follows the empty-to-DBNull mapping. ID goes as Int, so it must hold integer text.
        /// Unlike the other readers, this one calls open() before building the parameters.
        /// </summary>
        public System.Data.DataTable chk_sNo_inDelyIn(string Sno, string ID, string Voucher)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            if (Sno != string.Empty) sqlparm[0].Value = Sno; else sqlparm[0].Value = System.DBNull.Value;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            sqlparm[1].Value = ID;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@Voucher", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[2].Value = Voucher;
            DataTable dt = new DataTable();
            dt = dc.SelectData("chk_sNo_inDelyIn", sqlparm);
            dc.close();
            return dt;

        }


        public void ChangeServerName()
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@IP", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = GetLocalIPAddress();
            dc.ExecuteCommand("ChangeServerName", sqlparm);
            dc.close();
        }

        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // Reached only when the list holds no IPv4 address. The exception goes to the caller,
            // including through ChangeServerName.
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }


        /// <summary>
        /// Stores the logo bytes as an Image parameter with no size limit, keyed by UserName.
        /// </summary>
        public void Add_user_logo(byte[] Logo,string UserName)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[2];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Logo", System.Data.SqlDbType.Image);
            sqlparm[0].Value = Logo;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar,50);
            sqlparm[1].Value = UserName;

            dc.ExecuteCommand("Add_user_logo", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Returns the rows of getUserLogo for one user name. Any stored image bytes sit in the
        /// returned DataTable.
        /// </summary>
        public System.Data.DataTable getUserLogo(string UserName)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = UserName;
            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("getUserLogo", sqlparm);
            dc.close();
            return dt;
        }


        /// <summary>
        /// The Date type keeps only the calendar day of ExtenCheqDate and drops the time of day.
        /// Remarks and Doc are each capped at 50 characters.
        /// </summary>
        public void ExtendChkDate(DateTime ExtenCheqDate, string Remarks, string Doc)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@ExtenCheqDate", System.Data.SqlDbType.Date);
            sqlparm[0].Value = ExtenCheqDate;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar,50);
            sqlparm[1].Value = Remarks;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[2].Value = Doc;
            dc.ExecuteCommand("ExtendChkDate", sqlparm);
            dc.close();

        }


        /// <summary>
        /// Same Date truncation: only the day part of date reaches add_openCheckNewYear, together
        /// with Remarks.
        /// </summary>
        public void add_openCheckNewYear(DateTime date, string Remarks)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[2];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            sqlparm[0].Value = date;
            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[1].Value = Remarks;
          
            dc.ExecuteCommand("add_openCheckNewYear", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Returns the rows of CheckCardValidate for one document number.
        /// </summary>
        public System.Data.DataTable CheckCardValidate(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("CheckCardValidate", sqlparm);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Returns the rows of chkSnnes for one document number. Whether the rows mean success or
        /// failure is decided by the caller.
        /// </summary>
        public DataTable chkSnnes(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("chkSnnes", sqlparm);
            dc.close();
            return dt;
        }

        /// <summary>
        /// ActBalance is text but is declared Money. A non-empty value must parse as a number, such
        /// as "1500.75", or sending fails. An empty string is sent as NULL through DBNull.
        /// </summary>
        public System.Data.DataTable CheckDelyOutBalanceLimt(string AccID, string ActBalance)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[2];
            sqlparm[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = AccID;

            sqlparm[1] = new SqlParameter("@ActBalance", System.Data.SqlDbType.Money);
            if (ActBalance!= string.Empty)
            sqlparm[1].Value = ActBalance; else sqlparm[1].Value =System.DBNull.Value;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("CheckDelyOutBalanceLimt", sqlparm);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Returns the rows of CheckCardValidateDelyIn for one document number.
        /// </summary>
        public System.Data.DataTable CheckCardValidateDelyIn(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("CheckCardValidateDelyIn", sqlparm);
            dc.close();
            return dt;
        }


        public System.Data.DataTable CheckPrjSelectInDelyIN(string Acc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Acc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Acc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("CheckPrjSelectInDelyIN", sqlparm);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Sends Doc to IsertDocTemp. getCurrentJournalVocherOP calls it right after reading the
        /// voucher.
        /// </summary>
        public void IsertDocTemp(string Doc) 
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;
            dc.ExecuteCommand("IsertDocTemp", sqlparm);
            dc.close();
        }

        /// <summary>
        /// cash_ID is sent as Int, so it must hold integer text. getCurrentJournalVocherOPCash
        /// calls this after its read.
        /// </summary>
        public void IsertDocTempCash(string cash_ID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@cash_ID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = cash_ID;
            dc.ExecuteCommand("IsertDocTempCash", sqlparm);
            dc.close();
        }

        /// <summary>
        /// OpenChicID is sent as Int, so it must hold integer text.
        /// getCurrentJournalVocherOPOpenChic calls this after its read.
        /// </summary>
        public void IsertDocTempOpenChic(string OpenChicID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@OpenChicID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = OpenChicID;
            dc.ExecuteCommand("IsertDocTempOpenChic", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Reads first, then records the id through IsertDocTempCash on a separate DataAccessLayer.
        /// The returned table shows the state before that insert. If the insert throws, the rows
        /// already read are lost to the caller.
        /// </summary>
        public System.Data.DataTable getCurrentJournalVocherOPCash(string cash_ID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@cash_ID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = cash_ID;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("getCurrentJournalVocherOPCash", sqlparm);
            dc.close();
            IsertDocTempCash(cash_ID);
            return dt;

        }


        /// <summary>
        /// Same read-then-record order as the cash variant, recording through IsertDocTempOpenChic.
        /// </summary>
        public System.Data.DataTable getCurrentJournalVocherOPOpenChic(string OpenChicID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@OpenChicID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = OpenChicID;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("getCurrentJournalVocherOPOpenChic", sqlparm);
            dc.close();
            IsertDocTempOpenChic(OpenChicID);
            return dt;

        }

        /// <summary>
        /// Same read-then-record order, keyed by the document number and recorded through
        /// IsertDocTemp.
        /// </summary>
        public System.Data.DataTable getCurrentJournalVocherOP(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("getCurrentJournalVocherOP", sqlparm);
            dc.close();
            IsertDocTemp(Doc);
            return dt;

        }

        /// <summary>
        /// Sends Doc, the voucher value and the current user's id. An empty voucher string goes as
        /// NULL; otherwise it must hold integer text.
        /// </summary>
        public void updateJournalOP(string Doc, string currentJournalVocherOP)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@currentJournalVocherOP", System.Data.SqlDbType.Int);
            if (currentJournalVocherOP != string.Empty) sqlparm[1].Value = currentJournalVocherOP; else sqlparm[1].Value = System.DBNull.Value;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@userID", System.Data.SqlDbType.Int);
            // Looks up the user named in Settings.Default.User through chech_admin_user and takes
            // column index 2 of the first row. That lookup opens its own DataAccessLayer while dc
            // is still open. If it returns no rows, Rows[0] throws before ExecuteCommand runs.
            sqlparm[2].Value = chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dc.ExecuteCommand("updateJournalOP", sqlparm);
            dc.close();
        }


        /// <summary>
        /// Cash counterpart of updateJournalOP: cash_ID goes as Int. The voucher and user id are
        /// resolved the same way, so the same no-rows exception applies.
        /// </summary>
        public void updateJournalOPCash(string cash_ID, string currentJournalVocherOP)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@cash_ID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = cash_ID;

            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@currentJournalVocherOP", System.Data.SqlDbType.Int);
            if (currentJournalVocherOP != string.Empty) sqlparm[1].Value = currentJournalVocherOP; else sqlparm[1].Value = System.DBNull.Value;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@userID", System.Data.SqlDbType.Int);
            sqlparm[2].Value = chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dc.ExecuteCommand("updateJournalOPCash", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Counterpart keyed by OpenChicID. Voucher mapping and user-id lookup are the same as in
        /// updateJournalOP.
        /// </summary>
        public void updateJournalOPOpenChic(string OpenChicID, string currentJournalVocherOP)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[3];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@OpenChicID", System.Data.SqlDbType.Int);
            sqlparm[0].Value = OpenChicID;

            sqlparm[1] = new System.Data.SqlClient.SqlParameter("@currentJournalVocherOP", System.Data.SqlDbType.Int);
            if (currentJournalVocherOP != string.Empty) sqlparm[1].Value = currentJournalVocherOP; else sqlparm[1].Value = System.DBNull.Value;
            sqlparm[2] = new System.Data.SqlClient.SqlParameter("@userID", System.Data.SqlDbType.Int);
            sqlparm[2].Value = chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dc.ExecuteCommand("updateJournalOPOpenChic", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Sends Doc to UpdateStorAndRakInVoucher. The command decides which records change.
        /// </summary>
        public void UpdateStorAndRakInVoucher(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            System.Data.SqlClient.SqlParameter[] sqlparm = new System.Data.SqlClient.SqlParameter[1];
            sqlparm[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;
            dc.ExecuteCommand("UpdateStorAndRakInVoucher", sqlparm);
            dc.close();
        }

        /// <summary>
        /// Returns the rows of ChkPostBalance for one document number. An empty table reaches the
        /// caller unchanged.
        /// </summary>
        public System.Data.DataTable ChkPostBalance(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlparm = new SqlParameter[1];
            sqlparm[0] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlparm[0].Value = Doc;

            dc.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dc.SelectData("ChkPostBalance", sqlparm);
            dc.close();
            return dt;
        }



    }
}
