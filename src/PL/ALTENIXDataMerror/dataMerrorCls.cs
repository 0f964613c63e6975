/*
 * Mirrors a SQL Server database between licensed installations through a cloud FTP folder. On the
 * sending side, Call_BackUp runs BackUp on a background worker while a modal loading form is
 * shown. BackUp has the server write a .bak file next to its database file, and DoLocalBackup
 * pulls those bytes back over SQL into altenixDMBackup.bak beside the executable. When the worker
 * finishes, UploadBackUp zips and uploads that file, replacing the previous upload and its log
 * row. On the receiving side, DownloadBackup finds the log row addressed to this licence,
 * downloads and unzips the archive, and starts recovery; instance fields carry the query, paths
 * and names from BackUp into the later steps, so those steps must run in that order.
 */
using System;
using System.Linq;

namespace ALTENIX.PL.ALTENIXDataMerror
{
    class dataMerrorCls
    {

        /// <summary>
        /// Used only by DownloadBackup, after a downloaded archive has yielded altenixDMBackup.bak.
        /// </summary>
        private RecoveryFromDB RDM = new RecoveryFromDB();
        private ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Remote folder name used for every upload, download and FTP delete; it is passed to the
        /// upload form as LicNo and placed in the DELE path.
        /// </summary>
        private string BackupFolder = "DataMerror";

        private string SrcPath = "";
        private string FileName = "";
        private string filePath = "";

        /// <summary>
        /// These three are filled by CloudCls.ConFTP through ref parameters in DeleteftpFile, not
        /// set in this class.
        /// </summary>
        private string ftpUserName = "";
        private string ftpPassword = "";
        private string ftpAddress = "";
        /// <summary>
        /// Callers read only row 0 of this settings table: column 1 is the source database backed
        /// up here, columns 2 and 3 are logged as target database and licence, and columns 5 and 4
        /// are the source and target databases on the receiving side. An empty result makes every
        /// caller fail on Rows[0].
        /// </summary>
        public System.Data.DataTable getDataMerrorSet()
        {

            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("getDataMerrorSet", null);
            DAL.close();

            return dt;
        }

        /// <summary>
        /// Writes the mirroring settings through the UpdateDataMerrorSet procedure; SenderMode is
        /// sent as a bit and each string as an NVarChar parameter sized to 200.
        /// </summary>
        public void UpdateDataMerrorSet(bool SenderMode, String S_SenderDataeBase, String S_ReceverDataBase, String ReceverLicNo, String R_ReceverDataBase, string R_SenderDataeBase)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] parm = new System.Data.SqlClient.SqlParameter[6];
            parm[0] = new System.Data.SqlClient.SqlParameter("@SenderMode", System.Data.SqlDbType.Bit);
            parm[0].Value = SenderMode;
            parm[1] = new System.Data.SqlClient.SqlParameter("@S_SenderDataeBase", System.Data.SqlDbType.NVarChar, 200);
            parm[1].Value = S_SenderDataeBase;
            parm[2] = new System.Data.SqlClient.SqlParameter("@S_ReceverDataBase", System.Data.SqlDbType.NVarChar, 200);
            parm[2].Value = S_ReceverDataBase;
            parm[3] = new System.Data.SqlClient.SqlParameter("@ReceverLicNo", System.Data.SqlDbType.NVarChar, 200);
            parm[3].Value = ReceverLicNo;
            parm[4] = new System.Data.SqlClient.SqlParameter("@R_ReceverDataBase", System.Data.SqlDbType.NVarChar, 200);
            parm[4].Value = R_ReceverDataBase;
            parm[5] = new System.Data.SqlClient.SqlParameter("@R_SenderDataeBase", System.Data.SqlDbType.NVarChar, 200);
            parm[5].Value = R_SenderDataeBase;

            DAL.ExecuteCommand("UpdateDataMerrorSet", parm);

            DAL.close();
        }


        public void Call_BackUp()
        {

            // The worker lets the long backup and transfer run off the UI thread while the loading
            // form stays responsive.
            System.ComponentModel.BackgroundWorker bkBackup = new System.ComponentModel.BackgroundWorker();
            bkBackup.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_BackUp);
            bkBackup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BackUp_RunWorkerCompleted);

            bkBackup.RunWorkerAsync();
            ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.lblTitle.Text = "النسخ الاحتياطي لمرأة البيانات";

            // ShowDialog blocks here until BackUp_RunWorkerCompleted closes the loading form.
            ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.ShowDialog();

        }
        /// <summary>
        /// An exception thrown inside BackUp arrives here as e.Error; it is shown in red in the OK
        /// dialog and the upload is skipped.
        /// </summary>
        void BackUp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.Close();
            if (e.Error != null)
            {
                frmOK.get_Ok.lblText.Text = e.Error.Message;
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Upload happens here rather than in the worker because it opens its own dialog.
            UploadBackUp();
        }

        public void worker_BackUp(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackUp();
        }

       

        /// <summary>
        /// BackUp fills these fields for DoLocalBackup and UploadBackUp: strQuery and fileName are
        /// read by DoLocalBackup, and fileNameToCloud is read by UploadBackUp.
        /// </summary>
        String strQuery, remotePath, localPath, path, fileName, fileNameToCloud;

        public void BackUp()
        {
            // get_DB_name returns a file path for the source database, and its parent folder is
            // used as the place where the server writes tempBackUP.bak.
            string remoteDB = gen.get_DB_name(getDataMerrorSet().Rows[0][1].ToString()).Rows[0][1].ToString();

            remotePath = System.IO.Path.GetFullPath(remoteDB);
            remotePath = System.IO.Directory.GetParent(remotePath).FullName;

            // Removes the previous run's output before a new one is written.
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.bak")) System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.bak");
            string localTemp = AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup";


            // With a base directory of C:\App\, localTemp is C:\App\altenixDMBackup and localPath
            // is C:\App. So the .bak lands at C:\App\altenixDMBackup.bak, the file deleted above
            // and zipped in UploadBackUp.
            localPath = System.IO.Path.GetFullPath(localTemp);
            localPath = System.IO.Directory.GetParent(localPath).FullName;

            fileNameToCloud = localTemp;

            path = remotePath + "\\tempBackUP.bak";
            fileName = "altenixDMBackup.bak";
            // With source database My]DB and folder D:\Data, the command reads Backup database
            // [My]]DB] to Disk='D:\Data\tempBackUP.bak'with init; doubling ] and ' keeps the
            // values inside their brackets and quotes, and WITH INIT overwrites the file instead
            // of appending a backup set.
            strQuery = "Backup database [" + getDataMerrorSet().Rows[0][1].ToString().Replace("]", "]]") + "] to Disk='" + path.Replace("'", "''") + "'with init";

            // remotePath is passed as the server-side folder, and it must match the folder inside
            // strQuery.
            DoLocalBackup(remotePath, localPath);
        }

        /// <summary>
        /// Tries ##afpTempBackup1, then ##afpTempBackup2, and so on. OBJECT_ID returns NULL for an
        /// unused name, which ends the loop; an existing global table returns its id, and the
        /// counter moves on.
        /// </summary>
        protected string findUniqueTemporaryTableName()
        {
            string pollCounter = "afpTempBackup";
            int counter = 0;
            string qurey = "";
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            // _conn must already be open, so this method can only run inside DoLocalBackup.
            cmd.Connection = _conn;
            do
            {
                counter++;
                qurey = string.Format("SELECT OBJECT_ID('tempdb..##{0}') as xyz", pollCounter + counter.ToString());
                cmd.CommandText = qurey;
            } while (cmd.ExecuteScalar().ToString() != "");
            return pollCounter + counter.ToString();
        }

        /// <summary>
        /// Opened by DoLocalBackup and shared with findUniqueTemporaryTableName, so both run on one
        /// session.
        /// </summary>
        protected System.Data.SqlClient.SqlConnection _conn;
        public void DoLocalBackup(string AremoteTempPath, string AlocalPath)
        {

            // Connect Timeout=0 waits without limit for the connection; the database is the source
            // database from the settings row.
            _conn = new System.Data.SqlClient.SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + getDataMerrorSet().Rows[0][1].ToString() + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;");

            _conn.Open();
            string tempName;
            // execute backup to device on remote drive, then BINARY import to local system and save it to file

            try
            {
                if (_conn == null) return;

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = _conn;
                // Global ## tables are visible to every session, so a unique name keeps concurrent
                // runs from sharing one table.
                tempName = findUniqueTemporaryTableName();
                string qurey;
                // execute backup

                qurey = strQuery;
                cmd.CommandText = qurey;
                // The server writes the backup to its own disk, at the path held in strQuery.
                cmd.ExecuteNonQuery();
                // make temporary table

                qurey = string.Format("IF OBJECT_ID('tempdb..##{0}') IS NOT NULL DROP TABLE ##{0}", tempName);
                cmd.CommandText = qurey;
                // Clears any leftover table with this name before creating it.
                cmd.ExecuteNonQuery();
                qurey = string.Format("CREATE TABLE ##{0} (bck VARBINARY(MAX))", tempName);
                cmd.CommandText = qurey;
                cmd.ExecuteNonQuery();
                // OPENROWSET BULK with SINGLE_BLOB reads the whole file as one varbinary(max)
                // value in one row. The folder plus tempBackUP must equal the path that BackUp put
                // into strQuery, or the server reads a different or missing file.
                qurey = string.Format("INSERT INTO ##{0} SELECT bck.* FROM OPENROWSET(BULK '{1}\\{2}.bak',SINGLE_BLOB) bck", tempName, AremoteTempPath.Replace("'", "''"), "tempBackUP");
                cmd.CommandText = qurey;
                cmd.ExecuteNonQuery();

                // read the data from temp table
                qurey = string.Format("SELECT bck FROM ##{0}", tempName);
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(qurey, _conn);
                // CommandTimeout 0 removes the time limit, since the whole backup comes back in
                // this single value.
                da.SelectCommand.CommandTimeout = 0;
                System.Data.DataSet ds = new System.Data.DataSet();
                da.Fill(ds);

                //write the data to local file
                System.Data.DataRow row = ds.Tables[0].Rows[0];
                byte[] buff = new byte[0];
                buff = (byte[])row["bck"];
                int fileSize = 0;
                // GetUpperBound(0) + 1 equals the array length; a 1,048,576-byte backup has upper
                // bound 1,048,575.
                fileSize = buff.GetUpperBound(0) + 1;
                // OpenOrCreate does not truncate, so this write relies on the earlier delete of
                // altenixDMBackup.bak. Otherwise a shorter backup would leave the old file's
                // trailing bytes.
                System.IO.FileStream fs = new System.IO.FileStream(string.Format("{0}\\{1}", AlocalPath, fileName), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                fs.Write(buff, 0, fileSize);
                fs.Close();

                //drop the table
                qurey = string.Format("DROP TABLE ##{0}", tempName);
                cmd.CommandText = qurey;
                // Drops the global table so its copy of the backup does not stay in tempdb.
                cmd.ExecuteNonQuery();

                _conn.Close();
            }
            catch
            {
                // Rethrown so that the BackgroundWorker reports it to BackUp_RunWorkerCompleted as
                // e.Error.
                throw;
            }
        }


        public void UploadBackUp() 
        {
            SrcPath = AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip";
            // For source database Sales and a time of 10:15:30, the name is (Sales) followed by
            // the date with '/' turned into '-', then " - 10-15-30" and any AM/PM suffix, then
            // .zip; colons and slashes are replaced because they cannot appear in file names.
            FileName = "(" + getDataMerrorSet().Rows[0][1].ToString() + ")" + DateTime.Now.ToShortDateString().Replace('/', '-') + " - " + DateTime.Now.ToLongTimeString().Replace(':', '-') + ".zip";
            filePath = fileNameToCloud;
            
            // Deletes the old zip so the archive is built fresh and holds only this backup.
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip")) System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip");
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip"))
            {
                // The "\\" directory puts the .bak at the archive root, so extraction in
                // DownloadBackup drops it straight into the base directory.
                zip.AddFile(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.bak", "\\");
                zip.Save();
            }


            long size = 0;
            double byteSize = 0, megabyteSize = 0;
            System.IO.FileInfo fileinfo = new System.IO.FileInfo(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip");
            size = fileinfo.Length;
            byteSize = size / 1024d;
            // Bytes to megabytes: 5,242,880 bytes / 1024 = 5120, and 5120 / 1024 = 5.0.
            megabyteSize = byteSize / 1024;

            ALTENIXCloudFolder.frmUploadDownloadFile frm = new ALTENIXCloudFolder.frmUploadDownloadFile();
            frm.IsUpload = true;
            frm.LicNo = BackupFolder;
            frm.FileName = FileName;
            frm.filesize = megabyteSize;
            frm.SrcPath = SrcPath;
            frm.AllowChkFileSize = false;
            frm.ShowDialog();

            // The previous upload and its log entry are replaced only after the new file is
            // confirmed uploaded.
            if (frm.IsSuccesUplaod) 
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = getDataMerrorSet();

                System.Data.DataTable dt2 = new System.Data.DataTable();
                // Looks up the earlier log entry for this licence and source database; column 0 of
                // its first row is the remote file name.
                dt2 = getDataMerrorToDelete(dt.Rows[0][1].ToString());

                if (dt2.Rows.Count > 0) 
                {
                    // Failures in the FTP delete or the log delete are swallowed, so the new log
                    // row below is still added.
                    try
                    {
                        DeleteftpFile(dt2.Rows[0][0].ToString());
                        DeleteAltenixDataMerrorLog(dt.Rows[0][1].ToString());
                    }
                    catch { }
                }

                // Row 0 supplies the target licence (column 3), source database (column 1) and
                // target database (column 2), so the receiver can find this upload by its own
                // licence.
                AddAltenixDataMerrorLog(dt.Rows[0][3].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), FileName, megabyteSize.ToString());
            }
           
        }

        /// <summary>
        /// Issues an FTP DELE for ftpAddress/DataMerror/remoteFile using the credentials that
        /// ConFTP supplies.
        /// </summary>
        private void DeleteftpFile(String remoteFile)
        {
            ALTENIXCloudFolder.CloudCls cloud = new ALTENIXCloudFolder.CloudCls();
            cloud.ConFTP(ref ftpUserName, ref ftpPassword, ref ftpAddress);

            string uri = ftpAddress + "/" + BackupFolder + "/" + remoteFile;
            System.Net.FtpWebRequest ftpRequest = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(uri);

            ftpRequest.Method = "DELE";
            ftpRequest.Credentials = new System.Net.NetworkCredential(ftpUserName, ftpPassword);
            ftpRequest.Proxy = null;
            ftpRequest.UseBinary = false;
            ftpRequest.UsePassive = true;
            ftpRequest.KeepAlive = false;

            // GetResponse throws a WebException when the server rejects the delete; the response
            // text and status are read but not used.
            System.Net.FtpWebResponse ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
            System.IO.Stream responseStream = ftpResponse.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(responseStream);
            String result = sr.ReadToEnd();
            string status = ftpResponse.StatusDescription;
            sr.Close();
            ftpResponse.Close();

        }

        /// <summary>
        /// Logs an upload through the RemotLicUpdate data layer, keyed by this installation's
        /// licence digits and the source database.
        /// </summary>
        public void AddAltenixDataMerrorLog(string TargetLic, string SrcDB, string TargetDB, string BackupName, string BackupSize)
        {
            ALTENIX.BL.DonglePermmision DP = new ALTENIX.BL.DonglePermmision();
            PL.RemotLicUpdate.DataAccessLayer DAL = new PL.RemotLicUpdate.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] parm = new System.Data.SqlClient.SqlParameter[7];
            parm[0] = new System.Data.SqlClient.SqlParameter("@SrcLic", System.Data.SqlDbType.NVarChar, 50);
            // Keeps only the first run of digits in the licence number; for example, LIC-00123-A
            // gives 00123.
            parm[0].Value = System.Text.RegularExpressions.Regex.Match(DP.LicenceNo(), @"\d+").Value;
            parm[1] = new System.Data.SqlClient.SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 200);
            parm[1].Value = TargetLic;
            parm[2] = new System.Data.SqlClient.SqlParameter("@SrcDB", System.Data.SqlDbType.NVarChar, 200);
            parm[2].Value = SrcDB;
            parm[3] = new System.Data.SqlClient.SqlParameter("@TargetDB", System.Data.SqlDbType.NVarChar, 200);
            parm[3].Value = TargetDB;
            parm[4] = new System.Data.SqlClient.SqlParameter("@BackupName", System.Data.SqlDbType.NVarChar, 200);
            parm[4].Value = BackupName;
            parm[5] = new System.Data.SqlClient.SqlParameter("@PcTime", System.Data.SqlDbType.NVarChar, 100);
            // Local short date and short time joined by "-", stored as text.
            parm[5].Value = System.DateTime.Now.ToShortDateString() + "-" + System.DateTime.Now.ToShortTimeString();
            parm[6] = new System.Data.SqlClient.SqlParameter("@BackupSize", System.Data.SqlDbType.NVarChar, 50);
            parm[6].Value = BackupSize;


            DAL.ExecuteCommand("AddAltenixDataMerrorLog", parm);
            DAL.close();
        }

        /// <summary>
        /// Returns earlier log rows for this licence and source database; UploadBackUp deletes the
        /// file named in the first row.
        /// </summary>
        public System.Data.DataTable getDataMerrorToDelete(string SrcDB)
        {
            ALTENIX.BL.DonglePermmision DP = new ALTENIX.BL.DonglePermmision();
            PL.RemotLicUpdate.DataAccessLayer DAL = new PL.RemotLicUpdate.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] parm = new System.Data.SqlClient.SqlParameter[2];

            parm[0] = new System.Data.SqlClient.SqlParameter("@SrcLic", System.Data.SqlDbType.NVarChar, 50);
            parm[0].Value = System.Text.RegularExpressions.Regex.Match(DP.LicenceNo(), @"\d+").Value;
            parm[1] = new System.Data.SqlClient.SqlParameter("@SrcDB", System.Data.SqlDbType.NVarChar, 200);
            parm[1].Value = SrcDB;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("getDataMerrorToDelete", parm);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Removes the log entries for this licence and source database through the
        /// DeleteAltenixDataMerrorLog procedure.
        /// </summary>
        public void DeleteAltenixDataMerrorLog(string SrcDB) 
        {
            ALTENIX.BL.DonglePermmision DP = new ALTENIX.BL.DonglePermmision();
            PL.RemotLicUpdate.DataAccessLayer DAL = new PL.RemotLicUpdate.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] parm = new System.Data.SqlClient.SqlParameter[2];

            parm[0] = new System.Data.SqlClient.SqlParameter("@SrcLic", System.Data.SqlDbType.NVarChar, 50);
            parm[0].Value = System.Text.RegularExpressions.Regex.Match(DP.LicenceNo(), @"\d+").Value;
            parm[1] = new System.Data.SqlClient.SqlParameter("@SrcDB", System.Data.SqlDbType.NVarChar, 200);
            parm[1].Value = SrcDB;



            DAL.ExecuteCommand("DeleteAltenixDataMerrorLog", parm);
            DAL.close();
        }

        /// <summary>
        /// Here this installation's licence is sent as TargetLic, which selects uploads addressed
        /// to it.
        /// </summary>
        public System.Data.DataTable getAltenixDataMerrorLogToDownLoad(string SrcDB, string TargetDB)
        {
            ALTENIX.BL.DonglePermmision DP = new ALTENIX.BL.DonglePermmision();
            PL.RemotLicUpdate.DataAccessLayer DAL = new PL.RemotLicUpdate.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] parm = new System.Data.SqlClient.SqlParameter[3];

            parm[0] = new System.Data.SqlClient.SqlParameter("@TargetLic", System.Data.SqlDbType.NVarChar, 50);
            parm[0].Value = System.Text.RegularExpressions.Regex.Match(DP.LicenceNo(), @"\d+").Value;
            parm[1] = new System.Data.SqlClient.SqlParameter("@SrcDB", System.Data.SqlDbType.NVarChar, 200);
            parm[1].Value = SrcDB;
            parm[2] = new System.Data.SqlClient.SqlParameter("@TargetDB", System.Data.SqlDbType.NVarChar, 200);
            parm[2].Value = TargetDB;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("getAltenixDataMerrorLogToDownLoad", parm);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Receiving side: it downloads the backup logged for this licence, extracts it and starts
        /// recovery.
        /// </summary>
        public void DownloadBackup() 
        {
             System.Data.DataTable dt= new System.Data.DataTable();
            dt=getDataMerrorSet();

            System.Data.DataTable DmerrorLog = new System.Data.DataTable();
            // Columns 5 and 4 name the source and target databases; a returned row gives the file
            // name in column 0 and the size in megabytes in column 1.
            DmerrorLog = getAltenixDataMerrorLogToDownLoad(dt.Rows[0][5].ToString(), dt.Rows[0][4].ToString());

            // Returns with nothing changed when no backup is waiting.
            if (DmerrorLog.Rows.Count == 0) return;


            // Clearing both files means a file found later can only come from this download.
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.zip")) System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.zip");
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.bak")) System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.bak");


            new ALTENIXCloudFolder.frmUploadDownloadFile() {IsUpload= false, LicNo= BackupFolder, SrcPath = AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.zip", filesize = Convert.ToDouble(DmerrorLog.Rows[0][1].ToString()), FileName = DmerrorLog.Rows[0][0].ToString() }.ShowDialog();

            // A missing zip means the download did not finish, so nothing is extracted or
            // recovered.
            if (!System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.zip")) return;

            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "altenixDMBackup.zip"))
            {
                string extractRoot = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                // The trailing separator stops a sibling folder such as C:\AppX from passing the
                // prefix test for C:\App.
                if (!extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) extractRoot += System.IO.Path.DirectorySeparatorChar;
                foreach (Ionic.Zip.ZipEntry e in zip)
                {
                    string entryTarget = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractRoot, e.FileName));
                    // Entries that resolve outside the base directory, such as ..\x.bak or an
                    // absolute path, are skipped.
                    if (!entryTarget.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase)) continue;
                    e.Extract(AppDomain.CurrentDomain.BaseDirectory);
                }
            }


            // Recovery starts only if the zip actually contained altenixDMBackup.bak.
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\\\altenixDMBackup.bak"))
            {
                // Column 4, the target database, becomes the active DB setting, and it is saved
                // before BeginRecovery is called.
                Properties.Settings.Default.DB = getDataMerrorSet().Rows[0][4].ToString();
                Properties.Settings.Default.Save();
                RDM.BeginRecovery();
            }
        }

        /// <summary>
        /// Reports whether a connection to DBName opens within the 10-second connect timeout, using
        /// the stored server and credentials.
        /// </summary>
        public bool TryOpedCon(string DBName)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection("Server=" + Properties.Settings.Default.server + ";Database= " + DBName + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=10;");

                // A new connection starts closed, so Open always runs; a failure throws and lands
                // in the catch.
                if (con.State != System.Data.ConnectionState.Open) con.Open();

                if (con.State == System.Data.ConnectionState.Open) return true;

                return false;
            }
            catch
            {
                // Any failure, whether a bad name, an unreachable server or rejected credentials,
                // yields false rather than an exception.
                return false;
            }
        }
    }
}
