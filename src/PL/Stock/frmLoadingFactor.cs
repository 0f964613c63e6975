/*
 * Edits a grid of loading-factor names and their account codes, and writes the whole grid back on
 * save. On Load the grid is filled from getLoadingFactor, using the first three columns of each
 * returned row. Save first deletes every stored entry, then adds back each grid row that is not
 * empty, so the grid's content replaces what was stored. The form closes right after saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The landed-cost types (freight, customs, ...) with the account each is charged to, as the
    /// purchase invoice's additional-costs lines offer them: read by getLoadingFactor, saved as a
    /// whole list (DeleteLoadingFactor, then AddLoadingFacto per line).
    /// </summary>
    public class frmLoadingFactor : Form
    {
        DataGridView dataGridView1;
        Pruch bl = new Pruch();

        public frmLoadingFactor()
        {
            // Columns 0 and 1 can be edited. Column 2 is read-only and is not passed to
            // AddLoadingFacto by save.
            dataGridView1 = new DataGridView { Location = new Point(12, 12), Size = new Size(460, 260) };
            dataGridView1.Columns.Add("LoadType", "نوع التحميل");
            dataGridView1.Columns.Add("AccID", "رمز الحساب");
            dataGridView1.Columns.Add("AccName", "اسم الحساب");
            dataGridView1.Columns[0].Width = 150;
            dataGridView1.Columns[2].ReadOnly = true;
            dataGridView1.Columns[2].Width = 180;
            Button btnSave = new Button { Text = "حفظ", Location = new Point(384, 280), Size = new Size(88, 30) };
            // Saving and closing always happen together. There is no cancel button, so closing the
            // window another way discards the edits.
            btnSave.Click += delegate { save(); Close(); };
            ClientSize = new Size(484, 320);
            Controls.AddRange(new Control[] { dataGridView1, btnSave });
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "عوامل التحميل";
            Load += delegate
            {
                foreach (DataRow r in bl.getLoadingFactor().Rows)
                    dataGridView1.Rows.Add(r[0].ToString(), r[1].ToString(), r[2].ToString());
            };
        }

        void save()
        {
            // EndEdit commits the cell still being typed in; without it, that cell's last value
            // would be missing from the rows saved below.
            dataGridView1.EndEdit();
            bl.DeleteLoadingFactor();
            // Skips the new-row placeholder and any row whose first cell is empty.
            // Convert.ToString turns a null cell into an empty string, so a blank account code is
            // saved as empty text.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && Convert.ToString(r.Cells[0].Value) != string.Empty)
                    bl.AddLoadingFacto(r.Cells[0].Value.ToString(), Convert.ToString(r.Cells[1].Value));
        }
    }
}
