/*
 * Builds a small fixed dialog that defaults the month to the current one and the day range to 1 to
 * 1. Each time the dialog becomes visible it resets select to 0 and shows the day-range controls
 * only when the caller set selDay beforehand. When those controls are hidden, rdbAll is forced. OK
 * validates before setting select, and Escape closes with select still 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// Asks for a month (txtMonth, 1 to 12) and, when selDay, whether the whole month (rdbAll) or
    /// the days txtFrom to txtToo. select is 1 once confirmed with a month given.
    /// </summary>
    public class frmSeectMonth : Form
    {
        public int select = 0;
        public bool selDay = false;
        public TextBox txtMonth, txtFrom, txtToo;
        public RadioButton rdbAll, rdbDays;
        Button btnOK;

        public frmSeectMonth()
        {
            Label l1 = new Label() { Text = "الشهر", Location = new Point(250, 15), AutoSize = true };
            txtMonth = new TextBox() { Location = new Point(150, 12), Width = 90, Text = DateTime.Now.Month.ToString() };
            rdbAll = new RadioButton() { Text = "كامل الشهر", Location = new Point(200, 48), AutoSize = true, Checked = true };
            rdbDays = new RadioButton() { Text = "من يوم", Location = new Point(120, 48), AutoSize = true };
            txtFrom = new TextBox() { Location = new Point(80, 46), Width = 36, Text = "1" };
            Label l2 = new Label() { Text = "الى", Location = new Point(50, 49), AutoSize = true };
            txtToo = new TextBox() { Location = new Point(12, 46), Width = 36, Text = "1" };
            btnOK = new Button() { Text = "موافق", Location = new Point(110, 84), Size = new Size(88, 30) };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { l1, txtMonth, rdbAll, rdbDays, txtFrom, l2, txtToo, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(310, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            // Doing this on VisibleChanged rather than in the constructor lets one instance be
            // shown with a different selDay each time; the caller must set selDay before showing
            // it.
            VisibleChanged += delegate
            {
                if (!Visible) return;
                select = 0;
                rdbAll.Visible = rdbDays.Visible = txtFrom.Visible = txtToo.Visible = l2.Visible = selDay;
                // Forcing rdbAll stops a day range chosen on an earlier showing from applying
                // while the range controls are hidden.
                if (!selDay) rdbAll.Checked = true;
            };
            MaximizeBox = false; MinimizeBox = false;
            Name = "frmSeectMonth";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false; ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اختيار الشهر";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int m, d1, d2;
            // The month must parse as 1 to 12. For example, "13" or "x" keeps the dialog open with
            // focus on txtMonth.
            if (!int.TryParse(txtMonth.Text, out m) || m < 1 || m > 12) { txtMonth.Focus(); return; }
            // The day boxes are checked only when rdbDays is selected, and only for parsing as
            // whole numbers; an empty From box blocks OK when the range is chosen.
            if (rdbDays.Checked && (!int.TryParse(txtFrom.Text, out d1) || !int.TryParse(txtToo.Text, out d2))) { txtFrom.Focus(); return; }
            select = 1;
            Close();
        }
    }
}
