/*
 * Lists the units of another database named in the text box, then copies the new ones into this
 * database's unit list. Show binds the grid to the table from Import_Units_from_DB and reports any
 * exception in the shared message box. Import reads that bound table, so it does nothing until
 * Show has succeeded. Units are matched by trimmed name against str.get_unit, and each added unit
 * gets the next number after the highest existing one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Imports the unit list of another company database (ImportFromDB.Import_Units_from_DB, with
    /// the program's login): Show lists that database's units, Import adds to this database's
    /// units those whose name it lacks, numbered after the last unit.
    /// </summary>
    public class frmImportUnits : Form
    {
        TextBox txtDB;
        DataGridView dataGridView1;
        Button btnShow, btnImport, btnClose;
        ImportFromDB import = new ImportFromDB();
        Stor str = new Stor();

        public frmImportUnits()
        {
            Label lblDB = new Label();
            lblDB.Text = "قاعدة البيانات";
            lblDB.Location = new Point(340, 15);
            lblDB.AutoSize = true;
            txtDB = new TextBox();
            txtDB.Location = new Point(130, 12);
            txtDB.Width = 200;
            btnShow = button("عرض الوحدات", new Point(12, 10), btnShow_Click);
            dataGridView1 = new DataGridView();
            dataGridView1.Location = new Point(12, 44);
            dataGridView1.Size = new Size(416, 260);
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            btnImport = button("استيراد", new Point(340, 314), btnImport_Click);
            btnClose = button("خروج", new Point(246, 314), delegate { Close(); });
            Controls.AddRange(new Control[] { lblDB, txtDB, dataGridView1 });
            ClientSize = new Size(440, 354);
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استيراد الوحدات";
        }

        /// <summary>
        /// Creates, sizes, wires and adds a button to the form in one call, which is why the
        /// buttons are absent from the AddRange list.
        /// </summary>
        Button button(string text, Point at, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = at;
            b.Size = new Size(88, 28);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed database name is passed with the saved DbUser and DbPassword
                // settings. On failure the grid keeps its previous contents and the error text is
                // shown.
                dataGridView1.DataSource = import.Import_Units_from_DB(txtDB.Text.Trim(), Properties.Settings.Default.DbUser, Properties.Settings.Default.DbPassword);
            }
            catch (Exception ex)
            {
                frmOK.get_Ok.lblText.Text = "تعذر قراءة الوحدات من قاعدة البيانات المحددة\nThe units of the chosen database could not be read\n" + ex.Message;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            DataTable units = dataGridView1.DataSource as DataTable;
            if (units == null) return;
            DataTable current = str.get_unit();
            int next = 0;
            // Numbering starts after the highest value in the second column: with units numbered
            // 1, 2 and 5, the first import gets 6. An empty list starts at 0, so the first import
            // gets 1.
            foreach (DataRow r in current.Rows) next = Math.Max(next, Convert.ToInt32(r[1]));
            int added = 0;
            foreach (DataRow r in units.Rows)
            {
                string name = r[0].ToString().Trim();
                // Blank names are skipped, as are names already in the first column. Single quotes
                // are doubled because the name sits inside a quoted DataTable.Select filter.
                if (name == string.Empty || current.Select("[" + current.Columns[0].ColumnName + "] = '" + name.Replace("'", "''") + "'").Length > 0) continue;
                str.add_unit(name, ++next);
                // Adding the unit to the local table as well stops a repeated name later in the
                // same run from being imported twice.
                current.Rows.Add(name, next);
                added++;
            }
            frmOK.get_Ok.lblText.Text = "تم استيراد " + added + " وحدة\n" + added + " units imported";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
        }
    }
}
