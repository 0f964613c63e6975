/*
 * Builds a report window that lists items with their expiry dates. A top panel holds the item,
 * warehouse and shelf filters, a date-range checkbox with two pickers, and Show, Print and Exit
 * buttons. A read-only grid fills the rest of the window. Show sends the three filter texts and
 * both picker dates to BL.StockStatment.ExpiryDate_list and binds whatever comes back to the grid.
 * Only one window is reachable at a time, through the static frm field, and the business layer
 * reads this form's controls through it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// Items and their expiry dates: an item, a warehouse and a shelf to narrow the list, and
    /// (chkDate, read by BL.StockStatment through get_statment) the range of expiry dates.
    /// </summary>
    public class frmExpiryDateList : Form
    {
        /// <summary>
        /// The shared instance. get_statment and the constructor set it, and closing a window that
        /// get_statment created sets it back to null.
        /// </summary>
        public static frmExpiryDateList frm;

        public static frmExpiryDateList get_statment
        {
            get
            {
                // Creates the window on first access and hooks FormClosed, so the next access
                // after a close builds a fresh window instead of returning a disposed one.
                if (frm == null) { frm = new frmExpiryDateList(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public CheckBox chkDate;
        public DateTimePicker dtpFrom, dtpTo;
        public TextBox txtPrdID, txtStor, txtRak;
        public DataGridView dataGridView1;
        Button btnShow, btnPrint, btnExit;
        BL.StockStatment str = new BL.StockStatment();

        public frmExpiryDateList()
        {
            // A window built directly with new also becomes the shared instance when none exists
            // yet, so the business layer reads its controls.
            if (frm == null) frm = this;
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 76;
            txtPrdID = new TextBox(); txtStor = new TextBox(); txtRak = new TextBox();
            chkDate = new CheckBox(); dtpFrom = new DateTimePicker(); dtpTo = new DateTimePicker();
            btnShow = new Button(); btnPrint = new Button(); btnExit = new Button();
            chkDate.Text = "تاريخ الصلاحية من";
            dtpFrom.Format = dtpTo.Format = DateTimePickerFormat.Short;
            btnShow.Text = "عرض"; btnPrint.Text = "طباعة"; btnExit.Text = "خروج";
            int x = 8;
            // Each pass places a caption and its input 200 pixels to the right of the previous
            // pair. Captions land at x 8, 208 and 408, and inputs 72 pixels further right at 80,
            // 280 and 480.
            foreach (var row in new (string, Control)[] { ("رقم المادة", txtPrdID), ("المستودع", txtStor), ("الرف", txtRak) })
            {
                Label lbl = new Label();
                lbl.Text = row.Item1;
                lbl.Location = new Point(x, 10);
                lbl.Size = new Size(70, 22);
                row.Item2.Location = new Point(x + 72, 8);
                row.Item2.Size = new Size(110, 24);
                top.Controls.Add(lbl);
                top.Controls.Add(row.Item2);
                x += 200;
            }
            chkDate.Location = new Point(8, 44); chkDate.Size = new Size(140, 24);
            dtpFrom.Location = new Point(150, 44); dtpFrom.Size = new Size(120, 24);
            dtpTo.Location = new Point(280, 44); dtpTo.Size = new Size(120, 24);
            btnShow.Location = new Point(420, 42); btnPrint.Location = new Point(510, 42); btnExit.Location = new Point(600, 42);
            btnShow.Size = btnPrint.Size = btnExit.Size = new Size(80, 28);
            top.Controls.AddRange(new Control[] { chkDate, dtpFrom, dtpTo, btnShow, btnPrint, btnExit });
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(dataGridView1);
            // The top panel is added last, so it docks first and spans the full width; the grid
            // then fills the area left below it.
            Controls.Add(top);
            btnShow.Click += new EventHandler(btnShow_Click);
            // Printing is skipped while the grid has no rows.
            btnPrint.Click += delegate { if (dataGridView1.Rows.Count > 0) BL.PrintDGV.Print_DataGridView(dataGridView1, Text, Name); };
            btnExit.Click += delegate { Close(); };
            Name = "frmExpiryDateList";
            ClientSize = new Size(900, 560);
            RightToLeft = RightToLeft.Yes;
            Text = "جدول المواد والصلاحيات";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The five empty strings and five false flags are fixed values. Both picker dates are
            // sent whether or not chkDate is ticked.
            dataGridView1.DataSource = str.ExpiryDate_list(txtPrdID.Text, txtStor.Text, txtRak.Text, "", "", "", "", "",
                false, false, false, false, false, dtpFrom.Value, dtpTo.Value);
        }
    }
}
