/*
 * Builds the search dialog for contract lists, laying out rows of checkboxes, date pickers and
 * text boxes from top to bottom by a running y position. The period and single-date pickers are
 * enabled only while their checkboxes are ticked. The party's account number is checked against
 * the accounts when the box is left, and the "..." buttons fill the account and the project from
 * picker windows. select is reset on every load and set to true only by OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    /// <summary>
    /// Search options of the subcontractor contracts list (frmContList) and the owner contracts list: a period or a date or a
    /// month, a contract number, the subcontractor's account and a project. select is true only
    /// after OK; the list reads the controls.
    /// </summary>
    public class frmConExtrarctSerachOptions : Form
    {
        public bool select = false;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpSpFrom, DtpSpTo, dtpDate;
        public CheckBox chkPeriod, chkDate;
        public TextBox txtMonth, txtContNo, txtContractID, txtContractName, txtPrj;
        Button btnOK, btnCancel;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// y is the top of the row being built. Each helper places its control at the current y,
        /// and next() moves down 32 pixels.
        /// </summary>
        int y = 12;

        /// <summary>
        /// The parameterless constructor uses the contractor caption for the party field.
        /// </summary>
        public frmConExtrarctSerachOptions() : this("المقاول") { }

        /// <summary>
        /// party: the caption of the contract's party (the owner contracts list passes the owner).
        /// </summary>
        public frmConExtrarctSerachOptions(string party)
        {
            chkPeriod = check("خلال الفترة");
            // date subtracts 120 from the given x, so the From and To pickers share the first row
            // at x 210 and x 60.
            DtpSpFrom = date(330); DtpSpTo = date(180);
            next();
            chkDate = check("بتاريخ");
            dtpDate = date(330);
            next();
            txtMonth = field("الشهر", 330, 60);
            next();
            txtContNo = field("رقم العقد", 330, 100);
            next();
            // The party box is 120 wide with x 330, so it spans 230 to 350, beside its label at
            // 360. The read-only name box follows at x 40.
            txtContractID = field(party, 330, 120);
            txtContractName = new TextBox { Location = new Point(40, y), Size = new Size(200, 24), ReadOnly = true };
            Controls.Add(txtContractName);
            button("...", 8, 30, delegate { search_contractor(); });
            next();
            txtPrj = field("المشروع", 330, 200);
            button("...", 96, 30, delegate { search_prj(); });
            next();
            btnOK = button("موافق", 250, 90, delegate { select = true; Close(); });
            btnCancel = button("الغاء", 150, 90, delegate { Close(); });
            // After the buttons' row, y is 204; adding 40 gives 244, which becomes the client
            // height.
            y += 40;

            // The pickers start disabled and then follow their checkboxes.
            DtpSpFrom.Enabled = DtpSpTo.Enabled = dtpDate.Enabled = false;
            chkPeriod.CheckedChanged += delegate { DtpSpFrom.Enabled = DtpSpTo.Enabled = chkPeriod.Checked; };
            chkDate.CheckedChanged += delegate { dtpDate.Enabled = chkDate.Checked; };
            txtContractID.Leave += delegate
            {
                // An account number with no match clears both the id and the name. A matching
                // number leaves the name box as it was, so only the picker fills in the name.
                if (rec.Search_acc_name(txtContractID.Text).Rows.Count == 0) { txtContractID.Clear(); txtContractName.Clear(); }
            };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(480, y);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "خيارات البحث في العقود";
            Load += delegate
            {
                // select is reset on every load, so a dialog reused after an earlier OK reports
                // false until OK is pressed again.
                select = false;
                // A picker showing the all-zero placeholder text, or no text at all, gets the
                // current date and time.
                if (DtpSpFrom.Text == "00/00/0000" || DtpSpFrom.Text == string.Empty) DtpSpFrom.Value = DateTime.Now;
                if (DtpSpTo.Text == "00/00/0000" || DtpSpTo.Text == string.Empty) DtpSpTo.Value = DateTime.Now;
                if (dtpDate.Text == "00/00/0000" || dtpDate.Text == string.Empty) dtpDate.Value = DateTime.Now;
            };
        }

        void next() { y += 32; }

        CheckBox check(string caption)
        {
            CheckBox c = new CheckBox { Text = caption, Location = new Point(360, y), Size = new Size(110, 22) };
            Controls.Add(c);
            return c;
        }

        CompleteDateTimePicker.CompleteDateTimePickerControl date(int x)
        {
            var d = new CompleteDateTimePicker.CompleteDateTimePickerControl { Location = new Point(x - 120, y), Size = new Size(140, 24) };
            Controls.Add(d);
            return d;
        }

        TextBox field(string caption, int x, int width)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(360, y + 2), Size = new Size(110, 22) });
            // Right-aligns the box so it ends 20 pixels past x: left = x + 20 - width, so x 330
            // with width 60 gives a left edge of 290.
            TextBox t = new TextBox { Location = new Point(x + 20 - width, y), Size = new Size(width, 24) };
            Controls.Add(t);
            return t;
        }

        Button button(string caption, int x, int width, EventHandler click)
        {
            Button b = new Button { Text = caption, Location = new Point(x, y - 2), Size = new Size(width, 28) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        void search_contractor()
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            // Storing the current id in the AccID setting lets the account search start from it.
            // An empty box leaves the setting as it was.
            if (txtContractID.Text != string.Empty) ALTENIX.Properties.Settings.Default.AccID = txtContractID.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtContractID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        void search_prj()
        {
            // The project picker is a shared instance; its prjName is copied only when select is
            // 1.
            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
            if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
        }
    }
}
