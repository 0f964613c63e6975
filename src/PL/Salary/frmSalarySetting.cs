/*
 * Builds a right-to-left form with a three-column table of setting rows on the right and two
 * editable grids filling the rest, and loads it all when the form loads. Each table row holds a
 * caption, a field and an optional search button. Save pushes the fields and every grid row back
 * through BL.Salary, and each Save is followed by Fill, so the form shows what was stored. Fill
 * reads the settings row by column position, so the column order of get_salarySetting's result and
 * the control order here must stay matched.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// The salary accounting settings (menu اعداداتمحاسبةالرواتب), read by get_salarySetting: the month,
    /// day and overtime figures, the weekly holiday (its day of the week, Sunday 0) and the switches
    /// (UpdateSalarySetting), the salaries account, its cost centre and the deductions account
    /// (UpdateSalarayAcc, which the payroll entry also keeps), the deduction types with their hours
    /// (updateSalaryDescount) and the day-state shortcuts (UpdateDayStateShortCut).
    /// </summary>
    public class frmSalarySetting : Form
    {
        /// <summary>
        /// One BL.Salary object serves every read and write on this form.
        /// </summary>
        BL.Salary sal = new BL.Salary();
        public TextBox txtMonthCount = new TextBox(), txtDayCount = new TextBox(), txtHourDay = new TextBox(),
            txtBasicOverTime = new TextBox(), txtHolidayOverTime = new TextBox(), txtHolidayBasicTime = new TextBox(),
            txtAccID = new TextBox(), txtAccName = new TextBox(), txtCostID = new TextBox(), txtCostName = new TextBox(),
            txtAccID1 = new TextBox(), txtAccName1 = new TextBox();
        public ComboBox cmbHoliday = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox chkIsSanctions = new CheckBox { Text = "الخصومات في حساب مستقل" }, chkManualCalHolDay = new CheckBox { Text = "احتساب العطل يدوياً" },
            chkDayDalary = new CheckBox { Text = "احتساب الراتب باليوم" }, chkRoundAmt = new CheckBox { Text = "تقريب المبالغ" };
        public DataGridView dgvDescount = new DataGridView(), dgvShortCut = new DataGridView();
        public Button btnSave = new Button { Text = "حفظ", Size = new Size(100, 30) };
        /// <summary>
        /// table grows by one row for each call to row(); its three columns hold the caption, the
        /// field and the optional button.
        /// </summary>
        TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Right, Width = 560, ColumnCount = 3, Padding = new Padding(8) };

        public frmSalarySetting()
        {
            Text = "اعدادات محاسبة الرواتب";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            ClientSize = new Size(960, 540);
            // The day names are in Sunday-first order, so an item's index is the stored holiday
            // number: index 0 is Sunday and 6 is Saturday.
            cmbHoliday.Items.AddRange(new object[] { "الأحد", "الاثنين", "الثلاثاء", "الأربعاء", "الخميس", "الجمعة", "السبت" });
            row("عدد أشهر السنة", txtMonthCount, null);
            row("عدد أيام الشهر", txtDayCount, null);
            row("ساعات العمل اليومية", txtHourDay, null);
            row("معامل الساعة الاضافية", txtBasicOverTime, null);
            row("معامل الاضافي في العطل", txtHolidayOverTime, null);
            row("معامل الساعة الأساسية في العطل", txtHolidayBasicTime, null);
            row("العطلة الأسبوعية", cmbHoliday, null);
            // An empty caption leaves the first column blank for check boxes, which carry their
            // own Text.
            row("", chkIsSanctions, null);
            row("", chkManualCalHolDay, null);
            row("", chkDayDalary, null);
            row("", chkRoundAmt, null);
            // Each code box gets a search button in the third column. The name box on the next row
            // is made read-only below, so names only come from a search or from Fill.
            row("حساب الرواتب", txtAccID, search(txtAccID, txtAccName, false));
            row("", txtAccName, null);
            row("مركز الكلفة", txtCostID, search(txtCostID, txtCostName, true));
            row("", txtCostName, null);
            row("حساب الخصومات", txtAccID1, search(txtAccID1, txtAccName1, false));
            row("", txtAccName1, null);
            txtAccName.ReadOnly = txtCostName.ReadOnly = txtAccName1.ReadOnly = true;

            TableLayoutPanel grids = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 4, ColumnCount = 1, Padding = new Padding(8) };
            grids.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The two grids split the remaining height 60:40, and the caption rows are sized to
            // their labels.
            grids.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
            grids.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            grids.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
            grids.Controls.Add(new Label { Text = "أنواع الخصم", AutoSize = true }, 0, 0);
            grids.Controls.Add(dgvDescount, 0, 1);
            grids.Controls.Add(new Label { Text = "اختصارات حالات الدوام", AutoSize = true }, 0, 2);
            grids.Controls.Add(dgvShortCut, 0, 3);
            foreach (DataGridView g in new[] { dgvDescount, dgvShortCut })
            {
                g.Dock = DockStyle.Fill;
                g.AllowUserToAddRows = g.AllowUserToDeleteRows = false;
                g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Handling DataError keeps the grid from showing its default error dialog when a
                // cell value does not match its column's type.
                g.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnExit = new Button { Text = "خروج", Size = new Size(100, 30) };
            buttons.Controls.Add(btnSave);
            buttons.Controls.Add(btnExit);
            Controls.Add(grids);
            Controls.Add(table);
            Controls.Add(buttons);
            // Fill after Save re-reads the stored values, so the form shows what was stored rather
            // than what was typed.
            btnSave.Click += delegate { Save(); Fill(); };
            btnExit.Click += delegate { Close(); };
            // Data is read on Load, not in the constructor, so building the form touches no data.
            Load += delegate { Fill(); };
        }

        /// <summary>
        /// Adds one table row: the caption label in column 0, anchored right; the field in column 1
        /// at width 220; and extra in column 2 when given. Check boxes get AutoSize, so their text
        /// is sized to fit rather than held to 220.
        /// </summary>
        void row(string caption, Control field, Control extra)
        {
            field.Width = 220;
            if (field is CheckBox) ((CheckBox)field).AutoSize = true;
            // RowCount is raised first, so RowCount - 1 is the new row's index; after three calls
            // the rows are 0, 1 and 2.
            table.RowCount++;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right }, 0, table.RowCount - 1);
            table.Controls.Add(field, 1, table.RowCount - 1);
            if (extra != null) table.Controls.Add(extra, 2, table.RowCount - 1);
        }

        /// <summary>
        /// The account (or cost-centre) search's button for a code field and its name.
        /// </summary>
        Button search(TextBox id, TextBox name, bool cost)
        {
            Button b = new Button { Text = "...", Width = 32 };
            // The handler captures id, name and cost, so each button fills only its own pair of
            // boxes.
            b.Click += delegate
            {
                // Cost centres use frmSearchCoast and accounts use frmAccNameSearch. Both are
                // created fresh on each click and opened in mode 1. Only a select of 1 copies
                // cells 0 and 1 of the current row into the code and name boxes.
                if (cost)
                {
                    Account.frmSearchCoast c = new Account.frmSearchCoast();
                    c.mode = 1;
                    c.ShowDialog();
                    if (c.select != 1) return;
                    id.Text = c.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    name.Text = c.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    return;
                }
                Account.frmAccNameSearch f = new Account.frmAccNameSearch();
                f.mode = 1;
                f.ShowDialog();
                if (f.select != 1) return;
                id.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                name.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            };
            return b;
        }

        void Fill()
        {
            // Fill expects get_salarySetting to return at least one row; only the first row is
            // read.
            DataRow s = sal.get_salarySetting().Rows[0];
            TextBox[] figures = { txtMonthCount, txtDayCount, txtHourDay, txtBasicOverTime, txtHolidayOverTime, txtHolidayBasicTime };
            // Columns 0 to 5 map in order onto the six figure boxes.
            for (int i = 0; i < figures.Length; i++) figures[i].Text = s[i].ToString();
            int day;
            // A stored holiday that is not a whole number from 0 to 6 clears the selection (-1)
            // instead of throwing. For example, "5" selects the sixth name, Friday, while "9" or
            // an empty value selects nothing.
            cmbHoliday.SelectedIndex = int.TryParse(s[6].ToString(), out day) && day >= 0 && day < 7 ? day : -1;
            // Columns 7 to 12 are the three code-and-name pairs: salaries account, cost centre and
            // deductions account.
            txtAccID.Text = s[7].ToString(); txtAccName.Text = s[8].ToString();
            txtCostID.Text = s[9].ToString(); txtCostName.Text = s[10].ToString();
            txtAccID1.Text = s[11].ToString(); txtAccName1.Text = s[12].ToString();
            // Columns 13 to 16 are the four switches. Convert.ToBoolean throws on DBNull, so these
            // columns must hold values.
            chkIsSanctions.Checked = Convert.ToBoolean(s[13]);
            chkManualCalHolDay.Checked = Convert.ToBoolean(s[14]);
            chkDayDalary.Checked = Convert.ToBoolean(s[15]);
            chkRoundAmt.Checked = Convert.ToBoolean(s[16]);
            dgvDescount.DataSource = sal.getSalaryDescount();
            dgvShortCut.DataSource = sal.getDayStateShortCut();
            // Column 0 of each grid is made read-only; Save sends it as the first argument for its
            // row.
            dgvDescount.Columns[0].ReadOnly = dgvShortCut.Columns[0].ReadOnly = true;
        }

        void Save()
        {
            // EndEdit commits a cell still being edited, so its value is in FormattedValue when
            // the rows are read below.
            dgvDescount.EndEdit();
            dgvShortCut.EndEdit();
            // Math.Max turns an unselected holiday (-1) into 0, so saving with no day chosen
            // stores Sunday.
            sal.UpdateSalarySetting(txtMonthCount.Text, txtDayCount.Text, txtHourDay.Text, txtBasicOverTime.Text, txtHolidayOverTime.Text,
                txtHolidayBasicTime.Text, Math.Max(cmbHoliday.SelectedIndex, 0).ToString(), chkIsSanctions.Checked, chkManualCalHolDay.Checked,
                chkDayDalary.Checked, chkRoundAmt.Checked);
            sal.UpdateSalarayAcc(txtAccID.Text, txtCostID.Text, txtAccID1.Text);
            // Every grid row is written back, changed or not, as the formatted text of its
            // columns. Because AllowUserToAddRows is off, there is no empty new row to skip.
            foreach (DataGridViewRow r in dgvDescount.Rows)
                sal.updateSalaryDescount(r.Cells[0].FormattedValue.ToString(), r.Cells[1].FormattedValue.ToString(), r.Cells[2].FormattedValue.ToString());
            foreach (DataGridViewRow r in dgvShortCut.Rows)
                sal.UpdateDayStateShortCut(r.Cells[0].FormattedValue.ToString(), r.Cells[1].FormattedValue.ToString());
        }
    }
}
