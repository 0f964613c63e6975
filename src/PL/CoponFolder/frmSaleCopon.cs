/*
 * Walks through the lines of the open sales voucher that hold coupon products and, for each one,
 * records the range of coupon numbers handed out. On load it clears earlier coupon data for the
 * voucher through DeleteCoponUpdate, then copies each qualifying grid line into CoponDt and shows
 * the first one. btnOk calls SaleCopon, which checks the typed range and saves it with
 * AddCoponSale. Only a successful save sets select, and only then does the form move on to the
 * next line. HasMorCopon and select are public so the caller can read the outcome after the form
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace ALTENIX.PL.CoponFolder
{
    public partial class frmSaleCopon : Form
    {
        /// <summary>
        /// Name, price, quantity and product code of the line on screen, copied from the current
        /// CoponDt row and passed to chkCoponSale and AddCoponSale.
        /// </summary>
        private string PrdName = "";
        /// <summary>
        /// Set to false when there are no coupon lines or the last line has been saved; Escape and
        /// Cancel close the form without changing it.
        /// </summary>
        public bool HasMorCopon = true;
        /// <summary>
        /// Index of the next CoponDt row to show. Load shows row 0 and advances it only when there
        /// are at least two rows.
        /// </summary>
        private int Next = 0;
        /// <summary>
        /// Its unnamed columns, read by index, hold: 0 grid row index, 1 product cell text, 2 name
        /// from getCoponIsCopon, 3 quantity (cell 4), 4 price (cell 7).
        /// </summary>
        private DataTable CoponDt = new DataTable();
        CoponCls cpn = new CoponCls();
        private string Price = "";
        private string Qty = "";
        private string Prd = "";
        /// <summary>
        /// True only after SaleCopon has saved a range; every failed check leaves it false.
        /// </summary>
        public bool select = false;
        public frmSaleCopon()
        {
            InitializeComponent();
            // for controls change backgroundcolor
            System.Collections.Generic.IEnumerable<Control> c = this.GetAll(this, typeof(TextBox));
            // Every TextBox found, however deeply nested, turns yellow while focused and white
            // when focus leaves.
            foreach (Control ctr in c)
                if (ctr is TextBox)
                {
                    ((TextBox)ctr).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)ctr).Enter += new EventHandler(txt_enter);
                }
        }
        void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Recursively collects descendants of control whose runtime type is exactly type;
        /// subclasses do not match because GetType() is compared for equality. Nested matches come
        /// before direct children.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        private void frmSaleCopon_Load(object sender, EventArgs e)
        {
            int j = 0;
            this.BringToFront();
            this.Focus();
            // Without KeyPreview the form's KeyDown would not see Enter or Escape pressed inside
            // child controls.
            this.KeyPreview = true;
            this.select = false;
            this.HasMorCopon = true;
            // Five unnamed columns, matching the layout described for CoponDt.
            CoponDt.Columns.Add();
            CoponDt.Columns.Add();
            CoponDt.Columns.Add();
            CoponDt.Columns.Add();
            CoponDt.Columns.Add();
            // Runs before the grid scan, so coupon data already stored for this voucher is cleared
            // and then entered again.
            cpn.DeleteCoponUpdate(ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtLastIntID.Text);
            // Stops one row before the end of the grid, so its last row is never checked.
            for (int i = 0; i < ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows.Count - 1; i++)
            {
                if (ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // A line counts as a coupon line when getCoponIsCopon returns at least one row
                    // for its product cell. The lookup is run again below to read the name.
                    if (cpn.getCoponIsCopon(ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()).Rows.Count > 0)
                    {
                        // j counts only the coupon lines, while column 0 keeps the grid index i.
                        // For example, coupon products on grid rows 0 and 3 give CoponDt rows 0
                        // and 1, holding i values 0 and 3.
                        CoponDt.Rows.Add();
                        CoponDt.Rows[j][0] = i;
                        CoponDt.Rows[j][1] = ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                        CoponDt.Rows[j][2] = cpn.getCoponIsCopon(ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                        CoponDt.Rows[j][3] = ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                        CoponDt.Rows[j][4] = ALTENIX.PL.Stock.frmSalesVoucher.get_purches.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                        j++;
                    }
                }
            }

            // Closing inside Load shuts the form before it appears. HasMorCopon tells the caller
            // that nothing was recorded.
            if (CoponDt.Rows.Count == 0)
            {
                this.HasMorCopon = false;
                this.Close();
            }
            else
            {
                if (ALTENIX.Properties.Settings.Default.language == "ar")
                    this.lblPrd.Text = " للمادة " + CoponDt.Rows[Next][2].ToString();
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    this.lblPrd.Text = " For Product " + CoponDt.Rows[Next][2].ToString();
                this.PrdName = CoponDt.Rows[Next][2].ToString();
                this.Price = CoponDt.Rows[Next][4].ToString();
                this.Qty = CoponDt.Rows[Next][3].ToString();
                this.Prd = CoponDt.Rows[Next][1].ToString();
                // The line's quantity becomes the required coupon count, which SaleCopon compares
                // with the typed range.
                this.txtCoponCount.Text = CoponDt.Rows[Next][3].ToString();
                if (CoponDt.Rows.Count > 1)
                    this.Next++;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaleCopon();

            // After a save, loads the row at Next. Trace with 3 rows: Load shows row 0 and sets
            // Next=1; the first OK shows row 1 and sets Next=2; the second shows row 2 and sets
            // Next=3; the third finds 3 > 2, so Next becomes 4, which equals Count+1, and the form
            // closes.
            if (select)
                if (this.Next <= CoponDt.Rows.Count - 1)
                {
                    if (ALTENIX.Properties.Settings.Default.language == "ar")
                        this.lblPrd.Text = " للمادة " + CoponDt.Rows[Next][2].ToString();
                    if (ALTENIX.Properties.Settings.Default.language == "en")
                        this.lblPrd.Text = " For Product " + CoponDt.Rows[Next][2].ToString();
                    this.PrdName = CoponDt.Rows[Next][2].ToString();
                    this.Price = CoponDt.Rows[Next][4].ToString();
                    this.Qty = CoponDt.Rows[Next][3].ToString();
                    this.Prd = CoponDt.Rows[Next][1].ToString();
                    this.txtCoponCount.Text = CoponDt.Rows[Next][3].ToString();
                }

            if (select)
                this.Next++;
            // With a single row Next stays 0 and never reaches Count+1, so the second condition
            // closes the form after its one save.
            if (this.Next == CoponDt.Rows.Count + 1 || (CoponDt.Rows.Count == 1 && select))
            {
                this.HasMorCopon = false;
                this.Close();
            }
        }
        private void SaleCopon()
        {
            this.select = false;
            // Checks run in order and the first failure shows the shared frmOK dialog, moves focus
            // and returns with select false. The Leave handlers clear text that is not an integer,
            // so the emptiness checks also catch input that is not numeric.
            if (this.txtCoponCount.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "عدد الكوبونات غير محدد بفاتورة المبيع\nThe number of coupons is not specified in the sales invoice";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtStartNo.Focus();
                this.select = false;
            }
            else if (this.txtStartNo.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "رقم أول كوبون غير محدد\nThe number of the first coupon is not specified";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtStartNo.Focus();
                this.select = false;
            }
            else if (this.txtEndNo.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "رقم اخر كوبون غير محدد\nThe last coupon number is not specified";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtEndNo.Focus();
                this.select = false;
            }
            else if (Convert.ToInt32(this.txtStartNo.Text) < 0)
            {
                frmOK.get_Ok.lblText.Text = "رقم أول كوبون غير مقبول\nThe number of the first coupon is not accepted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtStartNo.Focus();
                this.select = false;
            }
            else if (Convert.ToInt32(this.txtEndNo.Text) < 0)
            {
                frmOK.get_Ok.lblText.Text = "رقم اخر كوبون غير مقبول\nLast coupon number is not accepted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtEndNo.Focus();
                this.select = false;
            }
            else if (Convert.ToInt32(this.txtEndNo.Text) < Convert.ToInt32(this.txtStartNo.Text))
            {
                frmOK.get_Ok.lblText.Text = "مجال ارقام الكوبونات غير مقبول\nThe range of coupon numbers is not acceptable";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtStartNo.Focus();
                this.select = false;
            }
            else if (Convert.ToInt32(this.txtEndNo.Text) - Convert.ToInt32(this.txtStartNo.Text) + 1 != (int)Convert.ToDecimal(this.txtCoponCount.Text))
            {
                frmOK.get_Ok.lblText.Text = "عدد كوبونات التسليم لا يساوي عدد الكوبونات في الفاتورة\nThe number of delivery coupons does not equal the number of coupons in the invoice";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtStartNo.Focus();
                this.select = false;
            }
            else
            {
                DataTable dt = new DataTable();
                // Any row returned for this range and product is treated as a clash. The first
                // column of the first row is appended to the message.
                dt = cpn.chkCoponSale(txtStartNo.Text, this.txtEndNo.Text, this.PrdName);
                if (dt.Rows.Count > 0)
                {
                    if (ALTENIX.Properties.Settings.Default.language == "ar")
                        frmOK.get_Ok.lblText.Text = "ارقام الكوبونات محجوزة بالفعل بتاريخ " + dt.Rows[0][0].ToString();
                    if (ALTENIX.Properties.Settings.Default.language == "en")
                        frmOK.get_Ok.lblText.Text = "Coupon numbers are already reserved with a date " + dt.Rows[0][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    this.txtStartNo.Focus();
                    this.select = false;
                }
                else
                {
                    // Saves the range with header fields read from the open sales voucher plus
                    // this line's Price, Prd and PrdName.
                    cpn.AddCoponSale(ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtLastIntID.Text, ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtEntNo.Text, ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtDoc.Text, ALTENIX.PL.Stock.frmSalesVoucher.get_purches.dtpDate.Value, ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtAccID.Text, txtStartNo.Text, txtEndNo.Text, ALTENIX.PL.Stock.frmSalesVoucher.get_purches.txtBookNo.Text, txtRemarks.Text, Price, Prd, PrdName);
                    this.select = true;
                    // Clears the inputs for the next product. txtCoponCount is left alone because
                    // btnOk reloads it from the next row.
                    this.txtStartNo.Clear();
                    this.txtEndNo.Clear();
                    this.txtRemarks.Clear();
                    this.txtStartNo.Focus();
                }
            }
        }
        /// <summary>
        /// Clears the box when its text does not parse as an int, including text with a decimal
        /// point or out of int range.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            int a;
            var isNumeric = int.TryParse(txt.Text, out a);
            if (!isNumeric)
                txt.Clear();
        }
        private void txtStartNo_Leave(object sender, EventArgs e)
        {
            chk_numiric(this.txtStartNo);
        }

        private void txtEndNo_Leave(object sender, EventArgs e)
        {
            chk_numiric(this.txtEndNo);
        }
        private void frmSaleCopon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter in a non-empty remarks box jumps straight to OK. This path returns before
                // SuppressKeyPress is set.
                if (this.txtRemarks.Text.Trim() != string.Empty && this.txtRemarks.Focused)
                {
                    this.btnOk.Focus();
                    return;
                }
                // Otherwise Enter moves focus forward in tab order and the key press is swallowed.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void btnSearchRemarks_Click(object sender, EventArgs e)
        {
            frmRemarks2 f = new frmRemarks2();
            f.ShowDialog();
            // The remark is taken from the first cell of the dialog's current row, only when
            // frmRemarks2 reports select == 1.
            if (f.select == 1)
                this.txtRemarks.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            this.btnOk.Focus();
        }
    }
}
