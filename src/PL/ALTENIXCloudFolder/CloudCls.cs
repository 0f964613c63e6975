using System.Drawing;

namespace ALTENIX.PL.ALTENIXCloudFolder
{
    /// <summary>
    /// The ALTENIX cloud: backups kept on the vendor's server under the copy's licence number, over
    /// FTP. No cloud server can be reached from this copy, so every request is refused the way the
    /// server refuses a copy without a cloud account: nothing is uploaded or downloaded.
    /// </summary>
    public class CloudCls
    {
        public string filePath;
        public string dbName;
        public string FileType;
        public bool IsDownLod = false;

        /// <summary>
        /// The cloud's FTP account; none is granted, so all three stay empty.
        /// </summary>
        public void ConFTP(ref string ftpUserName, ref string ftpPassword, ref string ftpAddress)
        {
            ftpUserName = "";
            ftpPassword = "";
            ftpAddress = "";
        }

        /// <summary>
        /// Uploads the backup filePath of dbName to the cloud: refused.
        /// </summary>
        public void callBackup()
        {
            Refuse();
        }

        /// <summary>
        /// Downloads a backup of type FileType from the cloud: refused, IsDownLod stays false.
        /// </summary>
        public void call_load_BackupFile()
        {
            IsDownLod = false;
            Refuse();
        }

        void Refuse()
        {
            frmOK.get_Ok.lblText.Text = "لا يوجد حساب سحابي لهذه النسخة\nNo cloud account for this copy";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }
    }
}
