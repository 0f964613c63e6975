/*
 * The caller sets the public fields and shows the form. Its Shown handler fetches the FTP account
 * and starts the BackgroundWorker, whose DoWork streams the file in 64 KB chunks and reports a
 * percentage against the expected size. RunWorkerCompleted marks success or shows the failure
 * message, and either way the form closes itself. The account fields are written by Shown before
 * the worker starts and are only read afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ALTENIX.PL.ALTENIXCloudFolder
{
    /// <summary>
    /// Sends file SrcPath to the cloud's FTP account (IsUpload) as LicNo/FileName, or fetches
    /// LicNo/FileName into SrcPath, showing the progress against filesize (megabytes). The account
    /// comes from CloudCls.ConFTP; without one, or when the transfer fails, the code's message is
    /// shown and IsSuccesUplaod stays false. AllowChkFileSize asks for the account's space to be
    /// checked first (the cloud account's quota).
    /// </summary>
    public class frmUploadDownloadFile : Form
    {
        public bool IsUpload;
        public string LicNo = "";
        public string FileName = "";
        public string SrcPath = "";
        /// <summary>
        /// The expected size in megabytes, used for the title and as the total for the progress
        /// percentage; the real byte count is not checked against it.
        /// </summary>
        public double filesize;
        public bool AllowChkFileSize;
        /// <summary>
        /// Reset to false on every Shown and set true only after a transfer completes without an
        /// error.
        /// </summary>
        public bool IsSuccesUplaod;

        Label lblTitle;
        ProgressBar progress;
        BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Filled by ConFTP; an empty address after that call counts as no account.
        /// </summary>
        string ftpUserName = "", ftpPassword = "", ftpAddress = "";

        public frmUploadDownloadFile()
        {
            lblTitle = new Label();
            lblTitle.Location = new Point(12, 15);
            lblTitle.Size = new Size(396, 40);
            progress = new ProgressBar();
            progress.Location = new Point(12, 65);
            progress.Size = new Size(396, 24);
            Controls.Add(lblTitle);
            Controls.Add(progress);
            ClientSize = new Size(420, 105);
            ControlBox = false;
            Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmUploadDownloadFile";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سحابة البرنامج";
            worker.WorkerReportsProgress = true;
            worker.DoWork += worker_DoWork;
            // Capped at 100, since the ProgressBar, whose default maximum is 100, rejects larger
            // values, and the real file can be bigger than filesize says.
            worker.ProgressChanged += (s, e) => progress.Value = Math.Min(100, e.ProgressPercentage);
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            Shown += frmUploadDownloadFile_Shown;
        }

        private void frmUploadDownloadFile_Shown(object sender, EventArgs e)
        {
            IsSuccesUplaod = false;
            lblTitle.Text = (IsUpload ? "رفع الملف " : "تحميل الملف ") + FileName + " (" + filesize.ToString("0.##") + " MB)";
            new CloudCls().ConFTP(ref ftpUserName, ref ftpPassword, ref ftpAddress);
            if (ftpAddress == string.Empty)
            {
                Fail();
                return;
            }
            // The transfer runs on a worker thread, so the dialog keeps painting; progress and
            // completion come back through the worker's events.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Each call builds a new binary, passive FTP request with no proxy and no kept-alive
        /// connection, using the credentials from ConFTP.
        /// </summary>
        FtpWebRequest request(string uri, string method)
        {
            FtpWebRequest r = (FtpWebRequest)WebRequest.Create(uri);
            r.Method = method;
            r.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
            r.Proxy = null;
            r.UseBinary = true;
            r.UsePassive = true;
            r.KeepAlive = false;
            return r;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The address loses any trailing slash before the licence number is added, so the
            // folder path never contains a doubled slash.
            string folder = ftpAddress.TrimEnd('/') + "/" + LicNo;
            string uri = folder + "/" + FileName;
            // Converts megabytes to bytes, at least 1 so the division cannot be by zero. For
            // example, 2.5 MB is 2621440 bytes, and 1310720 bytes sent report 50.
            long total = Math.Max(1L, (long)(filesize * 1024 * 1024));
            byte[] buffer = new byte[64 * 1024];
            long done = 0;
            int n;
            if (IsUpload)
            {
                // The licence's folder is made on first use; it may already be there.
                try { request(folder, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close(); }
                catch (WebException) { }
                FtpWebRequest r = request(uri, WebRequestMethods.Ftp.UploadFile);
                using (FileStream src = File.OpenRead(SrcPath))
                using (Stream dst = r.GetRequestStream())
                    while ((n = src.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        dst.Write(buffer, 0, n);
                        done += n;
                        worker.ReportProgress((int)(done * 100 / total));
                    }
                // The server's reply is read after the request stream closes; a rejected upload
                // throws here and reaches RunWorkerCompleted as e.Error.
                r.GetResponse().Close();
            }
            else
            {
                using (WebResponse resp = request(uri, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream src = resp.GetResponseStream())
                using (FileStream dst = File.Create(SrcPath))
                    while ((n = src.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        dst.Write(buffer, 0, n);
                        done += n;
                        worker.ReportProgress((int)(done * 100 / total));
                    }
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown in DoWork arrives here as e.Error instead of being raised.
            if (e.Error != null)
            {
                // A failed download deletes the partly written file at SrcPath; a failed upload
                // leaves the source alone.
                if (!IsUpload && File.Exists(SrcPath)) File.Delete(SrcPath);
                Fail();
                return;
            }
            IsSuccesUplaod = true;
            Close();
        }

        /// <summary>
        /// Shows the shared frmOK message modally, then closes this form, leaving IsSuccesUplaod
        /// false.
        /// </summary>
        void Fail()
        {
            frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة البرنامج بالوقت الحالي";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
            Close();
        }
    }
}
