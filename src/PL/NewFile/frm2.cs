/*
 * Lays out six labelled input rows on a borderless page and fills the currency list from the open
 * company file when the page loads. The folder can be chosen only through a browse dialog.
 * get_wizard builds the page once and keeps returning that instance without checking whether it
 * was disposed. The entered values are read from the public controls, and nothing is checked on
 * this page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.NewFile
{
    /// <summary>
    /// Step 2 of the new-file wizard: the company, the file (database) name and its folder, the
    /// currency and the financial year. The page in the wizard is the one get_wizard returns,
    /// until the wizard sets frm to null.
    /// </summary>
    public class frm2 : Form
    {
        public static frm2 frm;

        public static frm2 get_wizard
        {
            get
            {
                if (frm == null) { frm = new frm2(); }
                return frm;
            }
        }

        public TextBox txtCoName;
        public TextBox txtFileName;
        public TextBox txtDir;
        public ComboBox cmbCrn;
        public DateTimePicker dtpFrom;
        public DateTimePicker dtpTo;
        private Button btnDir;

        public frm2()
        {
            if (frm == null) frm = this;
            txtCoName = new TextBox();
            txtFileName = new TextBox();
            txtDir = new TextBox();
            cmbCrn = new ComboBox();
            dtpFrom = new DateTimePicker();
            dtpTo = new DateTimePicker();
            btnDir = new Button();
            // Rows start at y 16 and step by 36, putting the fields at 16, 52, 88, 124, 160 and
            // 196, each with its label 2 pixels lower.
            int y = 16;
            foreach (var row in new (string, Control)[] { ("اسم الشركة", txtCoName), ("اسم الملف", txtFileName), ("مسار الملف", txtDir),
                                                          ("العملة الافتراضية", cmbCrn), ("بداية السنة المالية", dtpFrom), ("نهاية السنة المالية", dtpTo) })
            {
                Label lbl = new Label();
                lbl.Location = new Point(400, y + 2);
                lbl.Size = new Size(150, 22);
                lbl.Text = row.Item1;
                row.Item2.Location = new Point(60, y);
                row.Item2.Size = new Size(330, 24);
                Controls.Add(lbl);
                Controls.Add(row.Item2);
                y += 36;
            }
            txtCoName.Name = "txtCoName";
            txtFileName.Name = "txtFileName";
            txtDir.Name = "txtDir";
            // Read-only so the path comes only from the browse button; the white back colour keeps
            // it looking like an ordinary input box.
            txtDir.ReadOnly = true;
            txtDir.BackColor = Color.White;
            // Sits at y 87 beside the folder row (txtDir at y 88), left of the field that starts
            // at x 60.
            btnDir.Location = new Point(20, 87);
            btnDir.Size = new Size(34, 26);
            btnDir.Text = "...";
            btnDir.Click += new EventHandler(btnDir_Click);
            Controls.Add(btnDir);
            cmbCrn.Name = "cmbCrn";
            dtpFrom.Format = dtpTo.Format = DateTimePickerFormat.Short;
            // Defaults to the current calendar year, from 1 January to 31 December.
            dtpFrom.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtpTo.Value = new DateTime(DateTime.Today.Year, 12, 31);
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
            Load += new EventHandler(frm2_Load);
        }

        /// <summary>
        /// The currencies of the open company file to choose the default one from.
        /// </summary>
        private void frm2_Load(object sender, EventArgs e)
        {
            // Cleared first so the list holds exactly the rows returned now.
            cmbCrn.Items.Clear();
            // Only column 0 of each currency row is listed, as text. An empty result leaves cmbCrn
            // with nothing to pick.
            foreach (DataRow row in new crnSetup().getCurrencyList().Rows)
                cmbCrn.Items.Add(row[0].ToString());
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Cancelling the dialog keeps the previous path.
            if (fbd.ShowDialog() == DialogResult.OK)
                txtDir.Text = fbd.SelectedPath;
        }
    }
}
