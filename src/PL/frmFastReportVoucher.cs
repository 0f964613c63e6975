/*
 * Shows which FastReport layout files are stored for the voucher and book named by `voucher` and
 * `book`, and lets the user change or open them. Load reads up to three stored file names through
 * Gen.getFastReportVoucher and reveals only the rows whose RptNum flag is set. The browse buttons
 * replace a row's file name. OK writes all three names back through Gen.updateFastReportVoucher.
 * The design buttons first check the current user's permission, then open the named file from the
 * FastReport folder in the report designer.
 */
#region using
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using System.Data.SqlClient;
#endregion

namespace ALTENIX.PL
{
    public partial class frmFastReportVoucher : Form
    {

        #region start
        /// <summary>
        /// Shared by all three browse buttons, so each click sets its filter again before showing
        /// it.
        /// </summary>
        OpenFileDialog dir = new OpenFileDialog();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// The caller must set these before the form loads, because Load and OK pass them to Gen as
        /// the key of the stored record.
        /// </summary>
        public string  voucher = "", book = "";
        /// <summary>
        /// Set by the caller before showing the form; a false flag leaves that row's title, file
        /// label and both buttons hidden.
        /// </summary>
        public bool RptNum1=false,RptNum2=false, RptNum3 = false;
        public frmFastReportVoucher()
        {
            InitializeComponent();
        }
        #endregion

        #region function

        #endregion

        #region method
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmFastReportVoucher_Load(object sender, EventArgs e)
        {
          this.BringToFront();
          this.Focus();
          // Lets the form's KeyDown handler see Escape before the focused control does.
          this.KeyPreview = true;
          DataTable dt = new DataTable();
          // The result must have at least one row with at least three columns: columns 0, 1 and 2
          // hold the file names for rows 1, 2 and 3.
          dt = gen.getFastReportVoucher(voucher, book);

          // All three labels are filled even when their rows stay hidden, so OK later writes the
          // stored values of hidden rows back unchanged.
          lblRpt1.Text = dt.Rows[0][0].ToString();
          lblRpt2.Text = dt.Rows[0][1].ToString();
          lblRpt3.Text = dt.Rows[0][2].ToString();

          if (RptNum1)
          {
              lblRbtTitle1.Visible = true;
              lblRpt1.Visible = true;
              btnSearch1.Visible = true;
              btnDesgin1.Visible = true;
          }
          if (RptNum2)
          {
              lblRbtTitle2.Visible = true;
              lblRpt2.Visible = true;
              btnSearch2.Visible = true;
              btnDesgin2.Visible = true;
          }
          if (RptNum3)
          {
              lblRbtTitle3.Visible = true;
              lblRpt3.Visible = true;
              btnSearch3.Visible = true;
              btnDesgin3.Visible = true;
          }
        }
        private void frmFastReportVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
   
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            dir.Filter = " التقارير|*.frx";
            // Any result other than Cancel replaces the name; closing the dialog leaves the label
            // as it was.
            if (dir.ShowDialog() != DialogResult.Cancel)
            {
                // Only the bare file name is kept. For example, picking D:\Layouts\Sale.frx stores
                // Sale.frx, and the design button then opens it from the FastReport folder under
                // the application directory, so the file must be placed there.
                lblRpt1.Text = Path.GetFileName(dir.FileName);
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
           
                    // Saves all three labels in one call and then closes, whether or not the user
                    // changed anything.
                    gen.updateFastReportVoucher(voucher, lblRpt1.Text, lblRpt2.Text,lblRpt3.Text, book);
                    this.Close();
        }
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            dir.Filter = " التقارير|*.frx";
            if (dir.ShowDialog() != DialogResult.Cancel)
            {
                lblRpt2.Text = Path.GetFileName(dir.FileName);
            }
        }
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            dir.Filter = " التقارير|*.frx";
            if (dir.ShowDialog() != DialogResult.Cancel)
            {
                lblRpt3.Text = Path.GetFileName(dir.FileName);
            }
        }

        private void btnDesgin1_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 4 of the user's first row is parsed as a boolean. A true value means
                // read-only access: the message is shown and the designer does not open. A value
                // that does not parse throws and falls to the catch below.
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                // Shown while the report file is loaded and the designer starts.
                Cursor.Current = Cursors.WaitCursor;
                FastReport.Report r = new FastReport.Report();
                // The path is the application base directory plus FastReport plus the label text;
                // an empty or missing name makes Load throw, which the catch reports.
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + lblRpt1.Text);
                r.Design(); 
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        private void btnDesgin2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same permission check and error handling as the first design button, applied to
                // the second file name.
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                { 
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                FastReport.Report r = new FastReport.Report();
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + lblRpt2.Text);
                r.Design();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        private void btnDesgin3_Click(object sender, EventArgs e)
        {
            try
            {
                // Same permission check and error handling as the first design button, applied to
                // the third file name.
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                FastReport.Report r = new FastReport.Report();
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + lblRpt3.Text);
                r.Design();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        #endregion

    }
}
