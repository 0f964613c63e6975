/*
 * Hosts the two sync pages as child forms inside tabs, loads the stored settings into the first
 * page on Load, and writes them back on Save. LoadSettings and Save reach the settings page
 * through the same getSyncSet1 accessor the constructor used to fill the tab. Settings travel as
 * nine positional values in one fixed order, followed by one call per branch grid row, and
 * readAutoSyncOption runs after all of them. Closing the window also closes both pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AltenixSync
{
    /// <summary>
    /// Branch / head-office synchronisation: the settings page (frmSyncSet1: mode, head-office
    /// licence and database, automatic sync times, the branches' licences) and the commands page
    /// (frmSyncSet2). Save writes the settings (updateAltenixSyncSetup, one
    /// updateAltenixSyncBrunchLicNo per branch row) and applies the automatic sync timer.
    /// </summary>
    public class frmAltenixSyncSetup : Form
    {
        static frmAltenixSyncSetup frm;

        public static frmAltenixSyncSetup getAltenixSyncSetup
        {
            get
            {
                // Once the window is disposed, a new one is built, which also places fresh pages
                // in its tabs.
                if (frm == null || frm.IsDisposed) frm = new frmAltenixSyncSetup();
                return frm;
            }
        }

        AltenixSyncCls syn = new AltenixSyncCls();
        TabControl tabs;
        Button btnSave;

        public frmAltenixSyncSetup()
        {
            tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            frmSyncSet1 set1 = frmSyncSet1.getSyncSet1;
            frmSyncSet2 set2 = frmSyncSet2.getSyncSet2;
            tabs.TabPages.Add(page("الاعدادات", set1));
            tabs.TabPages.Add(page("أوامر المزامنة", set2));
            FlowLayoutPanel pnlBottom = new FlowLayoutPanel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            btnSave = new Button();
            btnSave.Text = "حفظ";
            btnSave.Size = new Size(88, 30);
            btnSave.Click += delegate { Save(); };
            pnlBottom.Controls.Add(btnSave);
            Controls.Add(tabs);
            Controls.Add(pnlBottom);
            ClientSize = new Size(690, 370);
            Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmAltenixSyncSetup";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "مزامنة الفروع والمركز";
            Load += delegate { LoadSettings(); };
            // The pages close with the window, so that the next opening builds them afresh.
            FormClosed += delegate { set1.Close(); set2.Close(); };
        }

        /// <summary>
        /// TopLevel must be false before a form can be added as a child control. Show is still
        /// needed, because a non-top-level form stays hidden until it is shown.
        /// </summary>
        static TabPage page(string caption, Form form)
        {
            TabPage p = new TabPage(caption);
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            p.Controls.Add(form);
            form.Show();
            return p;
        }

        /// <summary>
        /// Fills the settings page from getAltenixSyncSetup (columns 0..8 in the order
        /// updateAltenixSyncSetup takes them) and the branches from getAltenixSyncBrunchLicNo.
        /// </summary>
        public void LoadSettings()
        {
            frmSyncSet1 s = frmSyncSet1.getSyncSet1;
            DataTable dt = syn.getAltenixSyncSetup();
            // With no stored settings row, the controls keep their defaults; the enable states and
            // the branch grid below still load.
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                s.rdbMain.Checked = Convert.ToBoolean(r[0]);
                // The two radio buttons are kept opposite, so column 0 alone decides which of them
                // is checked.
                s.rdbBrunch.Checked = !s.rdbMain.Checked;
                s.txtMainLic.Text = r[1].ToString();
                s.chkBrunchToCenter.Checked = Convert.ToBoolean(r[2]);
                s.txtBrunchTime.Text = r[3].ToString();
                s.chkReadFromBrunch.Checked = Convert.ToBoolean(r[4]);
                s.txtCenterTime.Text = r[5].ToString();
                s.txtCenterDB.Text = r[6].ToString();
                s.chkBrunchLicNo.Checked = Convert.ToBoolean(r[7]);
                s.txtBrunchLicNo.Text = r[8].ToString();
            }
            // Each time or licence box is editable only while its check box is on. Applying this
            // after loading also covers the case with no settings row.
            s.txtBrunchTime.Enabled = s.chkBrunchToCenter.Checked;
            s.txtCenterTime.Enabled = s.chkReadFromBrunch.Checked;
            s.txtBrunchLicNo.Enabled = s.chkBrunchLicNo.Checked;
            s.dataGridView1.DataSource = syn.getAltenixSyncBrunchLicNo();
            // Branches are edited here but not added. The column names ID, LicNo, BrunchName and
            // IsActive must match what getAltenixSyncBrunchLicNo returns, or these lookups throw.
            s.dataGridView1.AllowUserToAddRows = false;
            s.dataGridView1.Columns["ID"].Visible = false;
            s.dataGridView1.Columns["LicNo"].HeaderText = "رقم رخصة الفرع";
            s.dataGridView1.Columns["BrunchName"].HeaderText = "اسم الفرع";
            s.dataGridView1.Columns["IsActive"].HeaderText = "فعال";
        }

        public void Save()
        {
            frmSyncSet1 s = frmSyncSet1.getSyncSet1;
            // EndEdit commits a cell still being edited; without it, the loop below would read the
            // old value.
            s.dataGridView1.EndEdit();
            syn.updateAltenixSyncSetup(s.rdbMain.Checked, s.txtMainLic.Text, s.chkBrunchToCenter.Checked, s.txtBrunchTime.Text,
                s.chkReadFromBrunch.Checked, s.txtCenterTime.Text, s.txtCenterDB.Text, s.chkBrunchLicNo.Checked, s.txtBrunchLicNo.Text);
            foreach (DataGridViewRow row in s.dataGridView1.Rows)
            {
                // Skips the placeholder row, which has no ID to convert.
                if (row.IsNewRow) continue;
                // An IsActive cell holding DBNull or anything other than a bool is saved as false.
                // A DBNull name or licence is sent as an empty string, because DBNull.ToString()
                // returns one.
                syn.updateAltenixSyncBrunchLicNo(Convert.ToInt32(row.Cells["ID"].Value), row.Cells["LicNo"].Value.ToString(),
                    row.Cells["BrunchName"].Value.ToString(), row.Cells["IsActive"].Value as bool? ?? false);
            }
            // Comes last, after the settings row and every branch row have been written.
            syn.readAutoSyncOption();
        }
    }
}
