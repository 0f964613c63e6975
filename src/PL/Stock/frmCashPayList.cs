/*
 * Edits the ordered list of account codes stored for one document kind and book. On load, the grid
 * is filled from GetCashPayMethod. Save replaces the stored list with the grid's filled rows,
 * numbering them in grid order. Vocher and Book must be set before the form is shown, because both
 * loading and saving read them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The payment-method accounts of a document kind (Vocher) and book (Book), offered when such
    /// a document is paid in cash (frmCashPay): one account per line, saved in their order.
    /// </summary>
    public class frmCashPayList : Form
    {
        public string Vocher = "";
        public string Book = "";
        DataGridView dataGridView1;
        VoucherSetting set = new VoucherSetting();

        public frmCashPayList()
        {
            dataGridView1 = new DataGridView { Location = new Point(12, 12), Size = new Size(420, 260), AllowUserToAddRows = true };
            dataGridView1.Columns.Add("AccID", "رمز الحساب");
            dataGridView1.Columns.Add("AccName", "اسم الحساب");
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[1].Width = 250;
            Button btnSave = new Button { Text = "حفظ", Location = new Point(344, 280), Size = new Size(88, 30) };
            // The list is saved and the form closed in one press; closing the window any other way
            // writes nothing.
            btnSave.Click += delegate { save(); Close(); };
            ClientSize = new Size(444, 320);
            Controls.AddRange(new Control[] { dataGridView1, btnSave });
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "طرق الدفع";
            Load += delegate
            {
                // Only the first two columns of each returned row are used, as code and name. Rows
                // are added rather than bound, so new lines can still be typed below them.
                foreach (DataRow r in set.GetCashPayMethod(Vocher, Book).Rows)
                    dataGridView1.Rows.Add(r[0].ToString(), r[1].ToString());
            };
        }

        void save()
        {
            // EndEdit commits a cell still being typed in; without it, that text would be missed
            // by the loop below.
            dataGridView1.EndEdit();
            // The stored list is removed first and then rebuilt, so rows deleted in the grid
            // disappear and the saved order follows the grid.
            set.DeleteCashPayMethodUpdate(Vocher, Book);
            // id counts only written rows: with codes in rows 1 and 3 and row 2 blank, they are
            // saved as 1 and 2.
            int id = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && Convert.ToString(r.Cells[0].Value) != string.Empty)
                    set.UpdateCashPayMethodUpdate(Vocher, Book, (++id).ToString(), r.Cells[0].Value.ToString());
        }
    }
}
