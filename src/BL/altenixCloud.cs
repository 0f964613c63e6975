/*
 * Wraps stored procedures on the remote database reached through RemotLicUpdate.DataAccessLayer,
 * one public method per procedure. Each method creates its own layer instance, opens it, builds a
 * SqlParameter array whose names, types and sizes must match the procedure, and then runs either
 * ExecuteCommand (no result) or SelectData (a DataTable returned to the caller) before closing. No
 * state is kept between calls, so the methods can be called in any order and on separate
 * instances. The auto-backup methods and AddALTENIXCloudMyFile take some values from application
 * settings and from the encrypted machine ID rather than from arguments, so their results depend
 * on the installation they run on.
 */
using System.Data.SqlClient;
using System.Data;
using ALTENIX.PL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so an instance can be created for each use; every method is self-contained
    /// and builds a fresh data access layer for its single stored procedure call.
    /// </summary>
    class altenixCloud
    {
        /// <summary>
        /// Stores a byte payload together with a folder path and file name through the
        /// Add_attach_over_net procedure; nothing is returned, so a failure reaches the caller only
        /// as an exception from the layer.
        /// </summary>
        public void Add_attach_over_net(byte[] Image, string ImageFolderPath, string Filename)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[3];

            // SqlDbType.Image sends the whole byte array as binary; no size is set, so the length
            // is not capped here.
            sp[0] = new SqlParameter("@Image", SqlDbType.Image);
            sp[0].Value = Image;

            // Size 1000 limits input for this variable-length type, so a longer path reaches the
            // procedure as only its first 1000 characters.
            sp[1] = new SqlParameter("@ImageFolderPath", SqlDbType.NVarChar,1000);
            sp[1].Value = ImageFolderPath;

            sp[2] = new SqlParameter("@Filename", SqlDbType.NVarChar, 1000);
            sp[2].Value = Filename;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("Add_attach_over_net", sp);
            dal.close();
        }

        /// <summary>
        /// Registers a licence number with a cloud password; both are sent exactly as given, with
        /// no transformation or checks in this method.
        /// </summary>
        public void NewAltenixCloudUser(string LicNo, string CloudPassword)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            // Size 50 caps the licence number, e.g. a 60-character value is sent as its first 50
            // characters; every LicNo parameter in this class has the same cap.
            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@CloudPassword", SqlDbType.NVarChar, 50);
            sp[1].Value = CloudPassword;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("NewAltenixCloudUser", sp);
            dal.close();
        }

        /// <summary>
        /// Sends the same parameter pair as NewAltenixCloudUser to a different procedure, so the
        /// difference between creating and changing a password is decided entirely in the database.
        /// </summary>
        public void changeCloudPassword(string LicNo, string CloudPassword)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@CloudPassword", SqlDbType.NVarChar, 50);
            sp[1].Value = CloudPassword;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("changeCloudPassword", sp);
            dal.close();
        }

        /// <summary>
        /// Returns the rows chkCloudLicExist yields for the licence; the caller decides what counts
        /// as existing, for example by looking at the row count.
        /// </summary>
        public DataTable chkCloudLicExist(string LicNo)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            // The table from SelectData replaces the empty one created on the line above, and it
            // is what gets returned.
            dt = dal.SelectData("chkCloudLicExist", sp);

            // Closing comes after SelectData has returned, so the returned DataTable is already
            // filled and can be used without the connection.
            dal.close();
            return dt;
        }

        /// <summary>
        /// Returns the procedure's rows for one licence number unchanged; the only input is LicNo.
        /// </summary>
        public DataTable getCloudUserPath(string LicNo)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getCloudUserPath", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Filters by licence and database name together; DBName allows 100 characters, twice the
        /// LicNo limit.
        /// </summary>
        public DataTable getBackupToAsyc(string LicNo, string DBName)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            sp[1].Value = DBName;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getBackupToAsyc", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Sends licence number and password to CloudLogin and returns its rows; what an empty
        /// table or a returned row means is left to the procedure and the caller.
        /// </summary>
        public DataTable CloudLogin(string LicNo, string CloudPassword)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@CloudPassword", SqlDbType.NVarChar, 50);
            sp[1].Value = CloudPassword;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("CloudLogin", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Records metadata about a stored file. The user name comes from application settings
        /// rather than an argument, so the row is attributed to whichever user is configured on
        /// this machine.
        /// </summary>
        public void AddALTENIXCloudMyFile(string LicNo, string DBName, string FileName, string DateTime,
            string FileType, string File_Size_Info)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[7];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            // Settings.Default.User is read when the method runs, so a change to that setting
            // applies from the next call.
            sp[1].Value = ALTENIX.Properties.Settings.Default.User;

            sp[2] = new SqlParameter("@DBName", SqlDbType.NVarChar, 50);
            sp[2].Value = DBName;

            sp[3] = new SqlParameter("@FileName", SqlDbType.NVarChar, 50);
            sp[3].Value = FileName;

            // The date and time travel as text (NVarChar 50), not as a date type, so their format
            // is whatever string the caller built.
            sp[4] = new SqlParameter("@DateTime", SqlDbType.NVarChar, 50);
            sp[4].Value = DateTime;

            sp[5] = new SqlParameter("@FileType", SqlDbType.NVarChar, 50);
            sp[5].Value = FileType;

            // File size info is also text, and like every other parameter in this method it is
            // capped at 50 characters.
            sp[6] = new SqlParameter("@File_Size_Info", SqlDbType.NVarChar, 50);
            sp[6].Value = File_Size_Info;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("AddALTENIXCloudMyFile", sp);
            dal.close();
        }

        /// <summary>
        /// Returns the file records for one licence number, with no further filter.
        /// </summary>
        public DataTable getALTENIXCloudMyFile(string LicNo)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getALTENIXCloudMyFile", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Builds the parameter array before opening the connection, unlike the other methods; the
        /// query and the result are the same either way.
        /// </summary>
        public DataTable get_attach_over_net(string path)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            // The path is capped at 400 characters here, while Add_attach_over_net accepts a
            // folder path of up to 1000, so a path longer than 400 is sent truncated to its first
            // 400 characters.
            sp[0] = new SqlParameter("@path", SqlDbType.NVarChar, 400);
            sp[0].Value = path;

            dal.open();
            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_attach_over_net", sp);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Narrows a licence's files by a FileType string, sent as the same 50-character text field
        /// that AddALTENIXCloudMyFile uses.
        /// </summary>
        public DataTable getALTENIXCloudMyBakupFile(string LicNo, string FileType)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            sp[1] = new SqlParameter("@FileType", SqlDbType.NVarChar, 50);
            sp[1].Value = FileType;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getALTENIXCloudMyBakupFile", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Deletes by licence number and ID together.
        /// </summary>
        public void Delete_attach_over_net(string LicNo, string ID)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            // ID arrives as a string but is typed Int, so it is converted when the command runs:
            // "42" becomes 42, while a non-numeric string makes execution throw.
            sp[1] = new SqlParameter("@ID", SqlDbType.Int);
            sp[1].Value = ID;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("Delete_attach_over_net", sp);
            dal.close();
        }

        /// <summary>
        /// Returns the procedure's rows for the licence as they are; no arithmetic on the size
        /// happens in this class.
        /// </summary>
        public DataTable getCurrentColudSize(string LicNo)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            sp[0].Value = LicNo;

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getCurrentColudSize", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Deletes by ID alone, with no licence number to narrow the match.
        /// </summary>
        public void deleteFile(string ID)
        {
            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[1];

            // The same string-to-Int conversion as in Delete_attach_over_net applies, so a
            // non-numeric ID throws when the command runs.
            sp[0] = new SqlParameter("@ID", SqlDbType.Int);
            sp[0].Value = ID;


            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("deleteFile", sp);
            dal.close();
        }

        /// <summary>
        /// Takes no arguments: the target database comes from settings and the machine from the
        /// licence helper, so it acts only on this installation's auto-backup entries.
        /// </summary>
        public void DeleteAutoBackup()
        {
            // The instance is needed only for GetPcID; Encrypt is called on the type
            // ALTENIXLicense itself.
            ALTENIXLicense lic = new ALTENIXLicense();

            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            sp[0].Value = ALTENIX.Properties.Settings.Default.DB;


            sp[1] = new SqlParameter("@MachineID", SqlDbType.NVarChar, 500);
            // The PC identifier goes through ALTENIXLicense.Encrypt before sending; each
            // auto-backup method uses the same expression, so changing how the ID is built or
            // encrypted changes what all of them send.
            sp[1].Value = ALTENIXLicense.Encrypt(lic.GetPcID());


            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("DeleteAutoBackup", sp);
            dal.close();
        }

        /// <summary>
        /// Returns the auto-backup rows the procedure selects for this database and machine; the
        /// caller receives them before any deletion happens.
        /// </summary>
        public DataTable getAutoBackupTodelete()
        {
            ALTENIXLicense lic = new ALTENIXLicense();

            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();

            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[2];

            sp[0] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            sp[0].Value = ALTENIX.Properties.Settings.Default.DB;
            
            sp[1] = new SqlParameter("@MachineID", SqlDbType.NVarChar, 500);
            // MachineID is capped at 500 characters here and in DeleteAutoBackup, while
            // chkAutoBackupExisted and AddAutoBackReg allow 4000, so an encrypted ID longer than
            // 500 would be cut only in these two methods.
            sp[1].Value = ALTENIXLicense.Encrypt(lic.GetPcID());

            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("getAutoBackupTodelete", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Queries auto-backup rows for this database and machine with the current date added as a
        /// third filter value.
        /// </summary>
        public DataTable chkAutoBackupExisted()
        {
            ALTENIXLicense lic = new ALTENIXLicense();

            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();


            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[3];

            sp[0] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            sp[0].Value = ALTENIX.Properties.Settings.Default.DB;

            sp[1] = new SqlParameter("@AddedDate", SqlDbType.Date);
            // SqlDbType.Date keeps only the day, e.g. calls at 09:10 and at 17:55 on the same
            // local day send the same value.
            sp[1].Value = System.DateTime.Now;

            sp[2] = new SqlParameter("@MachineID", SqlDbType.NVarChar, 4000);
            sp[2].Value = ALTENIXLicense.Encrypt(lic.GetPcID());


            //======================GETTING DATA
            DataTable dt = new DataTable();
            dt = dal.SelectData("chkAutoBackupExisted", sp);

            dal.close();
            return dt;
        }

        /// <summary>
        /// Registers an auto-backup by collecting the licence number, external address, company
        /// name, settings user and encrypted password, database, encrypted machine ID and the given
        /// name and size, then running AddAutoBackReg.
        /// </summary>
        public void AddAutoBackReg(string BackupName, string BackupFileSize)
        {
            // Starts empty so that a failed lookup below still leaves a string to send.
            string ipAdd = "";
            DonglePermmision dp = new DonglePermmision();
            ALTENIXLicense lic = new ALTENIXLicense();
            Gen gn = new Gen();

            try
            {
                // Downloads the external address as plain text; any exception is swallowed, so a
                // network failure records an empty address instead of stopping the registration.
                ipAdd = new System.Net.WebClient().DownloadString("http://api.whatismyip.com/ip.php?key=YOUR_API_KEY");
            }
            catch
            {

            }

            //==============OPENING DATABASE============
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new ALTENIX.PL.RemotLicUpdate.DataAccessLayer();
            dal.open();


            //======================CALLING STORED PROCEDURE
            System.Data.SqlClient.SqlParameter[] sp = new System.Data.SqlClient.SqlParameter[10];

            sp[0] = new SqlParameter("@LicNo", SqlDbType.NVarChar, 50);
            // Keeps only the first run of digits in the dongle's licence text, e.g. "LIC-00457-X2"
            // gives "00457", and later digit groups are dropped.
            sp[0].Value = System.Text.RegularExpressions.Regex.Match(dp.LicenceNo(), @"\d+").Value;


            sp[1] = new SqlParameter("@ExtrenalIP", SqlDbType.NVarChar,50);
            sp[1].Value = ipAdd;

            sp[2] = new SqlParameter("@CoName", SqlDbType.NVarChar, 100);
            // Takes the first column of the first row of the company table; an empty table throws
            // here, before the procedure is called.
            sp[2].Value = gn.get_co_name().Rows[0][0].ToString();

            sp[3] = new SqlParameter("@BackupName", SqlDbType.NVarChar, 100);
            sp[3].Value = BackupName;

            sp[4] = new SqlParameter("@AddedDate", SqlDbType.Date);
            // As in chkAutoBackupExisted, only the day of the current time is sent.
            sp[4].Value = System.DateTime.Now;

            sp[5] = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
            sp[5].Value = ALTENIX.Properties.Settings.Default.User;

            sp[6] = new SqlParameter("@UserPassword", SqlDbType.NVarChar, 100);
            // The password from settings is encrypted before sending, with the same Encrypt used
            // for the machine ID.
            sp[6].Value = ALTENIXLicense.Encrypt(ALTENIX.Properties.Settings.Default.password);

            sp[7] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            sp[7].Value = ALTENIX.Properties.Settings.Default.DB;

            sp[8] = new SqlParameter("@MachineID", SqlDbType.NVarChar, 4000);
            sp[8].Value = ALTENIXLicense.Encrypt(lic.GetPcID());

            sp[9] = new SqlParameter("@BackupFileSize", SqlDbType.NVarChar, 50);
            sp[9].Value =BackupFileSize;

            //======================CALLING STORED PROCEDURE
            dal.ExecuteCommand("AddAutoBackReg", sp);

            // Closing follows ExecuteCommand, so the registration has been sent before the
            // connection is released.
            dal.close();

        }
    }
}
