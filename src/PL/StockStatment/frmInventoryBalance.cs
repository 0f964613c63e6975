/*
 * Builds the inventory balance report. A borderless search-options form docked on the right
 * supplies most of the filters, and two radio buttons choose the cost basis. Show passes all of
 * this to BL.StockStatment.Inventory_Balance and binds the result to the grid. The static frm
 * field gives the business layer access to the open window, and get_statment replaces it once that
 * window has closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// ميزان المخزون (جرد المواد): the filter options (search, read by BL.StockStatment through get_statment) beside
    /// the grid; the cost method (average or last purchase price); Show runs the report.
    /// </summary>
    public class frmInventoryBalance : Form
    {
        public static frmInventoryBalance frm;

        public static frmInventoryBalance get_statment
        {
            get
            {
                // Creates the window on first use and clears frm on FormClosed, so a closed window
                // is never handed out again.
                if (frm == null) { frm = new frmInventoryBalance(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public frmSearchOption search = new frmSearchOption();
        public RadioButton rdbAvg, rdbLastPrice;
        public DataGridView dataGridView1;
        Button btnShow, btnPrint, btnExit;
        BL.StockStatment str = new BL.StockStatment();

        public frmInventoryBalance()
        {
            // Direct construction registers this window as the shared instance only when none
            // exists yet.
            if (frm == null) frm = this;
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 40;
            rdbAvg = new RadioButton();
            rdbLastPrice = new RadioButton();
            rdbAvg.Text = "متوسط سعر الشراء";
            rdbLastPrice.Text = "آخر سعر شراء";
            rdbAvg.Checked = true;
            btnShow = new Button();
            btnPrint = new Button();
            btnExit = new Button();
            btnShow.Text = "عرض";
            btnPrint.Text = "طباعة";
            btnExit.Text = "خروج";
            int x = 8;
            // Lays the three buttons and two radio buttons out on one row, each starting 8 pixels
            // after the previous one ends. Buttons are 80 wide and radio buttons 150, which gives
            // x positions 8, 96, 184, 272 and 430.
            foreach (Control c in new Control[] { btnShow, btnPrint, btnExit, rdbAvg, rdbLastPrice })
            {
                c.Location = new Point(x, 8);
                c.Size = new Size(c is Button ? 80 : 150, 26);
                x += c.Width + 8;
                top.Controls.Add(c);
            }
            // A Form can only be placed inside another control once TopLevel is false, so the
            // options form is turned into a borderless child that fills the side panel.
            search.TopLevel = false;
            search.FormBorderStyle = FormBorderStyle.None;
            search.Dock = DockStyle.Fill;
            // Hands btnShow to the options form through its btn field.
            search.btn = btnShow;
            Panel side = new Panel();
            side.Dock = DockStyle.Right;
            side.Width = 340;
            side.Controls.Add(search);
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(dataGridView1);
            Controls.Add(side);
            // The top panel is added last, so it docks first across the full width. The right
            // panel then takes 340 pixels below it, and the grid fills the remainder.
            Controls.Add(top);
            btnShow.Click += new EventHandler(btnShow_Click);
            btnPrint.Click += delegate { if (dataGridView1.Rows.Count > 0) BL.PrintDGV.Print_DataGridView(dataGridView1, Text, Name); };
            btnExit.Click += delegate { Close(); };
            // A non-top-level form stays hidden until Show is called, so the options appear when
            // this window is first displayed.
            Shown += delegate { search.Show(); };
            Name = "frmInventoryBalance";
            ClientSize = new Size(1100, 600);
            RightToLeft = RightToLeft.Yes;
            Text = "ميزان المخزون (جرد المواد)";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // "2" selects the last purchase price and "1" the average price. rdbAvg starts
            // checked, so the default is "1".
            string select = rdbLastPrice.Checked ? "2" : "1";
            // Passes the options form's texts and dates in the order Inventory_Balance expects.
            // The empty strings and the boolean flags are fixed values that this window never
            // changes.
            dataGridView1.DataSource = str.Inventory_Balance(select, search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, "", "", "", "", "", false, false, false, false, false,
                true, search.txtStockBook.Text, false);
            Cursor.Current = Cursors.Default;
        }
    }
}
