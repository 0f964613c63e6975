/*
 * A warning dialog that shows the min/max stock check for one document and returns the user's
 * choice. The caller gets the shared instance through get_MinMaxAlarm, sets Doc, then shows it.
 * When the form loads, select is reset and the grid is filled from get_min_max_qtyInVoucher(Doc),
 * so Doc must be set before the first show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Lists the items of document Doc whose quantity leaves their minimum or maximum stock
    /// (Product.get_min_max_qtyInVoucher) and asks whether to go on: select is 1 for yes.
    /// </summary>
    public class frmMinMaxAlarm : Form
    {
        public static frmMinMaxAlarm frm;

        /// <summary>
        /// Returns the cached instance, and creates a new one only when none exists yet or the last
        /// one was disposed.
        /// </summary>
        public static frmMinMaxAlarm get_MinMaxAlarm
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmMinMaxAlarm(); }
                return frm;
            }
        }

        public string Doc = "";
        /// <summary>
        /// 1 only after the continue button; 0 after cancel and at load.
        /// </summary>
        public int select = 0;
        DataGridView dataGridView1;

        public frmMinMaxAlarm()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Top;
            dataGridView1.Height = 220;
            // The grid is read-only and has no placeholder row, because it only displays the query
            // result.
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            Button btnYes = new Button();
            btnYes.Text = "متابعة";
            btnYes.Location = new Point(120, 232);
            btnYes.Click += delegate { select = 1; Close(); };
            Button btnNo = new Button();
            btnNo.Text = "الغاء";
            btnNo.Location = new Point(12, 232);
            btnNo.Click += delegate { select = 0; Close(); };
            ClientSize = new Size(520, 266);
            Controls.AddRange(new Control[] { dataGridView1, btnYes, btnNo });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تنبيه الحد الأدنى والأعلى للمواد";
            Load += delegate { select = 0; dataGridView1.DataSource = new Product().get_min_max_qtyInVoucher(Doc); };
        }
    }
}
