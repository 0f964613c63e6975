/*
 * Lets the user pick a voucher book and a range of voucher numbers, then closes with `select` set
 * to 1 so the form that opened it can read the range. The public `voucher` string chooses which
 * kind of book picker `txtBookNo_Click` opens and which business object it asks for the book's
 * voucher numbers. That click fills `txtBookNo` and two limit labels (`lblFrom1`, `lblEntCount`),
 * then empties the range boxes. Ticking `chkAll` copies those labels into the boxes. `btnOk_Click`
 * checks that a book and a numeric range are present before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmSelectRangeToPrintGroup : Form
    {
        //متغيرات عامة
        public string voucher;

        frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Result flag for the caller: set to 1 only in `btnOk_Click` after all checks pass.
        /// Cancel, Escape or the window's close box leave it at its current value (0 on a new
        /// form).
        /// </summary>
        public int select = 0;
        /// <summary>
        /// One shared message dialog, reused for every validation message; its label text and
        /// colours are overwritten before each `ShowDialog`.
        /// </summary>
        frmOK ok = new frmOK();
        frmLoading1 loading = new frmLoading1();

        /// <summary>
        /// Business objects that look up the voucher numbers recorded in a book, one per voucher
        /// kind handled in `txtBookNo_Click`.
        /// </summary>
        BL.entvoucher ent = new BL.entvoucher();
        BL.ChequeIN chicIn = new BL.ChequeIN();
        BL.ChecqueOut chicOut = new BL.ChecqueOut();
        BL.RecNotVoucher rec = new BL.RecNotVoucher();
        BL.PayNotVoucher pay = new BL.PayNotVoucher();
        BL.Pruch pruch = new BL.Pruch();
        BL.Sales sales = new BL.Sales();
        BL.records rec1 = new BL.records();
        BL.DelyOrder dely = new BL.DelyOrder();
        BL.Sreturn sreturn = new BL.Sreturn();
        BL.Preturn preturn = new BL.Preturn();
        BL.DelyIn delyIn = new BL.DelyIn();



        /// <summary>
        /// Book pickers, one per voucher kind, created once with this form. Reopening the same kind
        /// shows the same instance again. Each exposes `select` and `dataGridView1`, and the chosen
        /// row is read from the grid's current row.
        /// </summary>
        Voucher.frmRecNotBook RecBook = new Voucher.frmRecNotBook();
        Voucher.frmPayNotBook payBook = new Voucher.frmPayNotBook();
        ALTENIX.PL.frmEntBook EntBook = new ALTENIX.PL.frmEntBook();
        Voucher.frmChequeINBook chicInBook = new Voucher.frmChequeINBook();
        Voucher.frmChequeOutBook chicOutBook = new Voucher.frmChequeOutBook();
        Stock.frmPruchBook pruchBook = new Stock.frmPruchBook();
        Stock.frmSalesBook salesBook = new Stock.frmSalesBook();
        Stock.frmDelyBook delyBook = new Stock.frmDelyBook();
        Stock.frmSreturnBook SreturnBook = new Stock.frmSreturnBook();
        Stock.frmPreturnBook PreturnBook = new Stock.frmPreturnBook();
        Stock.frmDelyInBook delyinbook = new Stock.frmDelyInBook();
        BL.STransfer strans = new BL.STransfer();
        Stock.frmSTransferBook StransBook = new Stock.frmSTransferBook();



        Stock.frmStorInBook storinBook = new Stock.frmStorInBook();
        BL.StorIn storin = new BL.StorIn();


        Stock.frmStorOutBook storOutBook = new Stock.frmStorOutBook();
        BL.StorOut storout = new BL.StorOut();

        BL.ServiceVoucher service = new BL.ServiceVoucher();
        Stock.frmServiceVocherBook ServiceBook = new Stock.frmServiceVocherBook();

        //*************************************************************

        public frmSelectRangeToPrintGroup()
        {
            // Builds the controls from the designer half of this partial class; `voucher` must be
            // set by the caller before the book button is clicked, or no picker opens.
            InitializeComponent();
        }





        //---قفل النموذج
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching `select`, so the caller sees no confirmed range.
            Close();
        }
        /// <summary>
        /// Handler of the book button. It dispatches on the exact, case-sensitive `voucher` key
        /// among fifteen fixed strings, and at most one branch can run.
        /// </summary>
        private void txtBookNo_Click(object sender, EventArgs e)
        {
            // Each branch follows the same steps. It shows its picker modally and continues only
            // if the picker set `select` to 1. It then copies cell 0 of the picker's current row
            // (the book number) into this button's text. It converts that text to an int for the
            // lookup, reads cell 2 as the first number, and takes the first column of the lookup's
            // last row as the last number.
            if (voucher == "rec")
            {
                RecBook.ShowDialog();
                // Picker closed without a choice: nothing in this branch runs, but the reset at
                // the end of the method still runs.
                if (RecBook.select == 1)
                {
                    DataTable dt = new DataTable();

                    // `Convert.ToInt32` on the next line needs this cell to hold digits only; any
                    // other text throws `FormatException` out of the click handler.
                    this.txtBookNo.Text = RecBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    // An empty result means the book has no vouchers. Both limits become "0" and
                    // the method returns early, which skips the final reset.
                    dt = rec.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    // Worked example: current row cell 0 = 5 and cell 2 = 101, last lookup row =
                    // 150. This gives `txtBookNo` "5", `lblFrom1` "101" and `lblEntCount` "150".
                    txtFrom.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    // Only the last row's first column is used. Whatever row order the lookup
                    // returns decides which value is treated as the upper limit.
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }

            } 
            // Same steps as above, for the "pay" key, with its own picker and lookup.
            if (voucher == "pay")
            {
                payBook.ShowDialog();
                if (payBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = payBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = pay.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }

            }
            // The "ent" branch uses the picker from the `ALTENIX.PL` namespace; the others come
            // from `Voucher` or `Stock`.
            if (voucher == "ent")
            {
                EntBook.ShowDialog();
                if (EntBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    //---اظهار الفترة 
                    this.txtBookNo.Text = EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = ent.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "chicin")
            {
                chicInBook.ShowDialog();
                if (chicInBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = chicInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = chicIn.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "chicout")
            {
                chicOutBook.ShowDialog();
                if (chicOutBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = chicOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = chicOut.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // The key here is the literal "prush". Callers must pass exactly that spelling, since
            // the comparison is exact.
            if (voucher == "prush")
            {
                pruchBook.ShowDialog();
                if (pruchBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = pruchBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = pruch.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "sales")
            {
                salesBook.ShowDialog();
                if (salesBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = salesBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = sales.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "dely")
            {
                delyBook.ShowDialog();
                if (delyBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = delyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = dely.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = delyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = delyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Sreturn")
            {
                SreturnBook.ShowDialog();
                if (SreturnBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = sreturn.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    //---اظهار الفترة 
                    txtFrom.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }


            }
            if (voucher == "Preturn")
            {
                PreturnBook.ShowDialog();
                if (PreturnBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = PreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = preturn.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }

            }
            if (voucher == "DelyIn")
            {
                delyinbook.ShowDialog();
                if (delyinbook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = delyinbook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = delyIn.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = delyinbook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = delyinbook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }

            }
            if (voucher == "Strans")
            {
                StransBook.ShowDialog();
                if (StransBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = StransBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    // The storage-transfer, store-in, store-out and service branches follow the
                    // same steps. They differ only in the lookup method each calls.
                    dt = strans.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Storin")
            {
                storinBook.ShowDialog();
                if (storinBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = storinBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = storin.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            if (voucher == "Storout")
            {
                storOutBook.ShowDialog();
                if (storOutBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = storOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = storout.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // Last key checked. An unknown or null `voucher` matches no branch, and control falls
            // straight through to the reset below.
            if (voucher == "ServiceVoucher")
            {
                ServiceBook.ShowDialog();
                if (ServiceBook.select == 1)
                {
                    DataTable dt = new DataTable();
                    this.txtBookNo.Text = ServiceBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dt = service.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text));
                    if (dt.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";
                        return;
                    }

                    txtFrom.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblFrom1.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                }
            }
            // Reached on every path that did not return early. Unchecking `chkAll` here raises
            // `chkAll_CheckedChanged` if it was ticked, which re-enables the boxes.
            chkAll.Checked = false;
            // The range boxes are left empty while the labels keep the book's limits. The user
            // then either types a range or ticks `chkAll` to copy the limits in.
            txtFrom.Clear();
            txtTo.Clear();
            // Enables both boxes directly as well, because `CheckedChanged` does not fire when
            // `chkAll` was already unchecked.
            txtTo.Enabled = true;
            txtFrom.Enabled = true; 
        }

        /// <summary>
        /// Validation runs in a fixed order: book chosen, then both range boxes filled, then each
        /// box numeric. Only when all pass does it set `select` and close.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The book button's text stays empty until a picker returns a choice, so empty text
            // means no book was picked yet.
            if (txtBookNo.Text == string.Empty)
            {
                ok.lblText.Text = "يجب تحديد الدفتر";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                // Reopens the book picker right after the message, using the same path as a mouse
                // click on the button.
                txtBookNo.PerformClick();



            }
            else if (txtFrom.Text == string.Empty || txtTo.Text == string.Empty)
            {
                // Either box empty stops here; the dialog stays open with its current values.
                ok.lblText.Text = "يجب تحديد مجال ارقام السندات لتنفيذ الإجراء";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();

            }
            else
            {
                // The parse result is discarded. The call is made only so that non-numeric or
                // out-of-range text such as "12a" throws, which the catch turns into a message.
                try
                {
                    // Any exception from `Convert.ToInt32` (format or overflow) lands in the catch
                    // below. There the message is shown and focus returns to this box.
                    if (txtFrom.Text != string.Empty) Convert.ToInt32(txtFrom.Text);
                }
                catch
                {
                    ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtFrom.Focus();
                    return;
                }
                try
                {
                    // Same numeric check for the upper limit, with focus sent to `txtTo` on
                    // failure.
                    if (txtTo.Text != string.Empty) Convert.ToInt32(txtTo.Text);
                }
                catch
                {
                    ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtTo.Focus();
                    return;
                }


                // Reached only when a book is set and both boxes hold text that parses as int. The
                // range order and bounds are not compared here.
                select = 1;
                // The caller reads `select`, `txtFrom` and `txtTo` after `ShowDialog` returns,
                // since those members are public.
                this.Close();
            }
        }

        /// <summary>
        /// Ticked, it fills the range with the whole book. For example, `lblFrom1` "101" and
        /// `lblEntCount` "150" give From 101 and To 150, and both boxes are locked.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked == true)
            {
                // The copied values are the ones set by the last successful book selection, or
                // "0"/"0" when that book had no vouchers.
                this.txtFrom.Text = lblFrom1.Text;
                this.txtTo.Text = lblEntCount.Text;
                this.txtFrom.Enabled = false;
                this.txtTo.Enabled = false;
            }
            else
            {
                // Unticking only unlocks the boxes; the copied numbers stay in them until edited
                // or cleared.
                this.txtFrom.Enabled = true;
                this.txtTo.Enabled = true;
            }
        }

        /// <summary>
        /// Brings the dialog to the front and gives it focus when it first appears.
        /// </summary>
        private void frmSelectRangeToPrintGroup_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // With `KeyPreview` on, the form's `KeyDown` sees keys before the focused control, so
            // Escape works even while typing in a range box.
            this.KeyPreview = true;
        }

        /// <summary>
        /// Highlights the box that has focus; the matching `Leave` handler restores white.
        /// </summary>
        private void txtFrom_Enter(object sender, EventArgs e)
        {
            this.txtFrom.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Sets white rather than the previous colour, so the box ends white whatever colour it had
        /// before being entered.
        /// </summary>
        private void txtFrom_Leave(object sender, EventArgs e)
        {
            this.txtFrom.BackColor = System.Drawing.Color.White;
        }

        private void txtTo_Enter(object sender, EventArgs e)
        {
            this.txtTo.BackColor = System.Drawing.Color.Yellow;
        }

        private void txtTo_Leave(object sender, EventArgs e)
        {
            this.txtTo.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Runs for every key press because `KeyPreview` was set in the load handler.
        /// </summary>
        private void frmSelectRangeToPrintGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // `KeyData` includes modifier keys, so Shift+Escape or Ctrl+Escape do not match and do
            // not close the form.
            if (e.KeyData == Keys.Escape)
            {
                // Same as Cancel: closes without setting `select` to 1.
                this.Close();
            }
        }
    }
}
