/*
 * Drives a service sales voucher screen: it picks a voucher book, loads that book's vouchers into
 * the shared table dt, and shows the row at the shared index position in the header controls, tax
 * boxes and detail grid. load runs first: it resolves the book, then calls read_option, which
 * reads the book settings and then sets up the tax slots through get_tax_option. load then fetches
 * dt and, in mode 0, jumps to the last voucher. The navigation handlers keep position (zero-based)
 * and txtPosition (one-based) in step and then re-run get_last_pruch_no and
 * get_last_pruch_deteles. btnNew allocates numbers and stores a header row before editing starts,
 * and Disable_btn puts the controls back into view mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.DAL;

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the voucher header at dt.Rows[position] into the form by fixed column index, so
        /// the column order of get_last_service_voucher_no's result must match these indexes.
        /// position must already lie in 0..dt.Rows.Count-1; callers set it first and call
        /// get_last_pruch_deteles right after for the grid lines. It also refreshes the paid-cash
        /// labels, the period check, the status colour, attachments, tax boxes, the printed flag,
        /// the cost center and the checked flag.
        /// </summary>
        public void get_last_pruch_no()
        {
            // Column 6 is the internal voucher ID. The checked-flag lookup at the end of this
            // method and the detail loading that follows both key on it.
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccName.Text = dt.Rows[position][9].ToString();
            lblDescountTotal.Text = dt.Rows[position][10].ToString();
            cmbPayWay.Text = dt.Rows[position][11].ToString();
            lblLastBalance.Text = dt.Rows[position][13].ToString();
            lblRDescount.Text = dt.Rows[position][26].ToString();
            txtVoucherInfo.Text = dt.Rows[position][27].ToString();
            txtSno.Text = dt.Rows[position][28].ToString();
            btnOrgin.Text = dt.Rows[position][29].ToString();
            Item_orgin = dt.Rows[position][30].ToString();
            cashPay = dt.Rows[position][32].ToString();
            CashDes = dt.Rows[position][33].ToString();
            btnStor.Text = dt.Rows[position][34].ToString();
            // Both cash labels start hidden and are shown only when cashPay parses as a non-zero
            // number. For example, "150" shows them with text 150, while "0.00" or an empty value
            // leaves them hidden.
            lblcashPayName.Visible = false;
            lblcashPayVale.Visible = false;
            decimal cashValue;
            if (decimal.TryParse(cashPay, out cashValue))
            {
                if (Convert.ToDouble(cashPay) != 0)
                {
                    lblcashPayName.Visible = true;
                    lblcashPayVale.Visible = true;
                    lblcashPayVale.Text = cashPay;
                }
                else
                {
                    lblcashPayName.Visible = false;
                    lblcashPayVale.Visible = false;
                }
            }
            else
            {
                lblcashPayName.Visible = false;
                lblcashPayVale.Visible = false;
            }

            // The period lookup runs twice, once to test for a row and once to read it. When it
            // returns no rows, ChkPeriod keeps whatever state the previously shown voucher left.
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0)
                this.ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());
            // An empty origin column falls back to "1", so later code never sees an empty
            // Item_orgin.
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            
            // Yellow is the default for any status other than the first literal. The next test
            // runs afterwards, so the third status text overrides that colour with ControlDark.
            if (lblPost.Text == "مرحل") lblPost.BackColor = Color.LightBlue;
            else lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = SystemColors.ControlDark;
            // Attachments are refreshed only while the attachment tab control is visible, and they
            // are keyed by the document string in txtDoc.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            // All five conversions share one try. If, say, column 16 does not convert, chkTax1 and
            // chkTax2 are already set, but chkTax3 to chkTax5 keep their earlier states.
            try
            {
                chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());
                chkTax2.Checked = Convert.ToBoolean(dt.Rows[position][15].ToString());
                chkTax3.Checked = Convert.ToBoolean(dt.Rows[position][16].ToString());
                chkTax4.Checked = Convert.ToBoolean(dt.Rows[position][17].ToString());
                chkTax5.Checked = Convert.ToBoolean(dt.Rows[position][18].ToString());
            }
            catch
            { }

            lblTax1Value.Text = dt.Rows[position][19].ToString();
            lblTax2Value.Text = dt.Rows[position][20].ToString();
            lblTax3Value.Text = dt.Rows[position][21].ToString();
            lblTax4Value.Text = dt.Rows[position][22].ToString();
            lblTax5Value.Text = dt.Rows[position][23].ToString();
            lblTaxAmount.Text = dt.Rows[position][24].ToString();
            // A missing or non-boolean printed value is treated as not printed.
            try { printed = Convert.ToBoolean(dt.Rows[position][25].ToString()); }
            catch { printed = false; }
            DataTable dtcost = new DataTable();
            dtcost = gen.getCostCenterInVocher(txtDoc.Text);
            // Only the first cost-center row is shown. With no rows, both boxes are cleared so the
            // previous voucher's cost center does not carry over.
            if (dtcost.Rows.Count > 0)
            {
                txtCostCenterID.Text = dtcost.Rows[0][0].ToString();
                txtCostCenterName.Text = dtcost.Rows[0][1].ToString();
            }
            else
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }
            // The checked flag is read only when an internal ID exists. The lookup passes the
            // form's Name, the document, the entry number and the book, and it reads row 0 without
            // testing the row count.
            if (this.txtLastIntID.Text != string.Empty)
            {
                this.chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Loads the options of the current book (txtBookNo) into the option controls, fills in
        /// default texts for blank ones, and then sets up the tax slots and calls grt_acc_info.
        /// Callers must set txtBookNo before calling it.
        /// </summary>
        void read_option()
        {
            // This local dt hides the form's voucher table dt, so this method does not change the
            // navigation data.
            DataTable dt = new DataTable();
            dt = set.get_Service_voucher_setting(txtBookNo.Text);
            // One try covers every read. If the book has no settings row, or a column fails to
            // convert, the remaining option controls keep their previous values, and the
            // blank-text defaults below still apply.
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                txtDetles.Text = dt.Rows[0][3].ToString();
                txtRound.Text = dt.Rows[0][5].ToString();
                txtDetles1.Text = dt.Rows[0][11].ToString();
                txtDetles2.Text = dt.Rows[0][12].ToString();

                chkTaxFact.Checked = Convert.ToBoolean(dt.Rows[0][13].ToString());
                chkTax.Checked = Convert.ToBoolean(dt.Rows[0][14].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(dt.Rows[0][15].ToString());
                chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][24].ToString());
                txtDetles3.Text = dt.Rows[0][16].ToString();
                btnSelectReport.Text = dt.Rows[0][17].ToString();
                chkTaxType.Checked = Convert.ToBoolean(dt.Rows[0][21].ToString());
                chkPrdType.Checked = Convert.ToBoolean(dt.Rows[0][22].ToString());
                cmbDefultPrice.Text = dt.Rows[0][23].ToString();
                chkVeiwPayMoth.Checked = Convert.ToBoolean(dt.Rows[0][25].ToString());
                chkPrdNes.Checked = Convert.ToBoolean(dt.Rows[0][26].ToString());
            }
            catch { }
            // Each default is used only when the stored text is missing or only whitespace, so a
            // saved value is never overwritten.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                txtDocName.Text = "ف/خدمية";
            if (string.IsNullOrEmpty(txtDetles.Text.Trim()))
                txtDetles.Text = "مبيع ";

            if (string.IsNullOrEmpty(txtDetles1.Text.Trim()))
                txtDetles1.Text = "مبيع ";

            if (string.IsNullOrEmpty(txtDetles2.Text.Trim()))
                txtDetles2.Text = "خصم ممنوح ";

            if (string.IsNullOrEmpty(txtDetles3.Text.Trim()))
                txtDetles3.Text = "خصم ممنوح للتدوير ";
            // cmbDefultPrice is data-bound in load before this runs. If the combo is still on its
            // first entry, the price name comes from column 8 of the store settings instead.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
            get_tax_option();
            grt_acc_info();
        }

        /// <summary>
        /// Sets up five tax slots from the ServiceVoucher tax settings of the current book. With no
        /// settings rows, all slots are hidden, zeroed and disabled. Otherwise rows 0 to 4 are read
        /// by index, so the table must have at least five rows, one per slot in order.
        /// </summary>
        void get_tax_option()
        {
            Tax tax = new Tax();
            DataTable dt = new DataTable();
            dt = tax.get_tax_setting("ServiceVoucher", txtBookNo.Text);
            // With no tax configuration, every value label is set to "0" and every taxNEnable flag
            // is cleared, so the tax total reads as zero.
            if (dt.Rows.Count == 0)
            {
                chkTax1.Visible = false; lblTax1Name.Visible = false; lblTax1Value.Visible = false;
                chkTax2.Visible = false; lblTax2Name.Visible = false; lblTax2Value.Visible = false;
                chkTax3.Visible = false; lblTax3Name.Visible = false; lblTax3Value.Visible = false;
                chkTax4.Visible = false; lblTax4Name.Visible = false; lblTax4Value.Visible = false;
                chkTax5.Visible = false; lblTax5Name.Visible = false; lblTax5Value.Visible = false;

                lblTaxAmount.Text = "0";
                lblTax1Value.Text = "0";
                lblTax2Value.Text = "0";
                lblTax3Value.Text = "0";
                lblTax4Value.Text = "0";
                lblTax5Value.Text = "0";
                tax1Enable = false;
                tax2Enable = false;
                tax3Enable = false;
                tax4Enable = false;
                tax5Enable = false;
            }

            else
            {
                taxID1 = dt.Rows[0][1].ToString();
                taxID2 = dt.Rows[1][1].ToString();
                taxID3 = dt.Rows[2][1].ToString();
                taxID4 = dt.Rows[3][1].ToString();
                taxID5 = dt.Rows[4][1].ToString();
                // TaxTotal comes only from row 0, column 8. The matching column on the other rows
                // is not read.
                TaxTotal = Convert.ToBoolean(dt.Rows[0][8].ToString());

                // Column 7 switches a slot on. An enabled slot gets its name, its percent-or-fixed
                // selector (column 3), its percent (column 4), its fixed amount (column 5) and its
                // type (column 6).
                if (Convert.ToBoolean(dt.Rows[0][7]))
                {
                    chkTax1.Visible = true;
                    lblTax1Name.Visible = true;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = true;
                    
                    tax1Enable = true;
                   
                    PorFix1 = dt.Rows[0][3].ToString();
                    PercentValue1 = dt.Rows[0][4].ToString();
                    FixValue1 = dt.Rows[0][5].ToString();
                    TaxType1 = dt.Rows[0][6].ToString();

                }
                else
                {
                    
                    tax1Enable = false;
                    chkTax1.Visible = false;
                    lblTax1Name.Visible = false;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = false;
                }

                if (Convert.ToBoolean(dt.Rows[1][7]))
                {
                    chkTax2.Visible = true;
                    lblTax2Name.Visible = true;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = true;
                    
                    tax2Enable = true;
                    
                    PorFix2 = dt.Rows[1][3].ToString();
                    PercentValue2 = dt.Rows[1][4].ToString();
                    FixValue2 = dt.Rows[1][5].ToString();
                    TaxType2 = dt.Rows[1][6].ToString();

                }
                else
                {
                    tax2Enable = false;
                    chkTax2.Visible = false;
                    lblTax2Name.Visible = false;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = false;
                }

                if (Convert.ToBoolean(dt.Rows[2][7]))
                {
                    chkTax3.Visible = true;
                    lblTax3Name.Visible = true;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = true;
                    
                    tax3Enable = true;
                    
                    PorFix3 = dt.Rows[2][3].ToString();
                    PercentValue3 = dt.Rows[2][4].ToString();
                    FixValue3 = dt.Rows[2][5].ToString();
                    TaxType3 = dt.Rows[2][6].ToString();

                }
                else
                {
                    tax3Enable = false;
                    chkTax3.Visible = false;
                    lblTax3Name.Visible = false;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = false;
                }

                if (Convert.ToBoolean(dt.Rows[3][7]))
                {
                    chkTax4.Visible = true;
                    lblTax4Name.Visible = true;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = true;
                    
                    tax4Enable = true;
                    
                    PorFix4 = dt.Rows[3][3].ToString();
                    PercentValue4 = dt.Rows[3][4].ToString();
                    FixValue4 = dt.Rows[3][5].ToString();
                    TaxType4 = dt.Rows[3][6].ToString();

                }
                else
                {
                    tax4Enable = false;
                    chkTax4.Visible = false;
                    lblTax4Name.Visible = false;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = false;
                }

                if (Convert.ToBoolean(dt.Rows[4][7]))
                {
                    chkTax5.Visible = true;
                    lblTax5Name.Visible = true;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = true;
                    
                    tax5Enable = true;
                    
                    PorFix5 = dt.Rows[4][3].ToString();
                    PercentValue5 = dt.Rows[4][4].ToString();
                    FixValue5 = dt.Rows[4][5].ToString();
                    TaxType5 = dt.Rows[4][6].ToString();

                }
                else
                {
                    tax5Enable = false;
                    chkTax5.Visible = false;
                    lblTax5Name.Visible = false;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = false;
                }
            }

            
        }
        
        /// <summary>
        /// Opens the form. It chooses a voucher book, reads that book's options, checks the book
        /// password, fetches the book's vouchers into dt and shows the record at position. Every
        /// early return leaves the record-dependent buttons disabled.
        /// </summary>
        void load()
        {

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Column 6 of the current user's admin row decides whether the user may change the
            // checked flag.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
            Point_DT = gen.get_owner();

            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;


            // The price combo is bound before read_option runs, because read_option checks its
            // SelectedIndex and sets its Text.
            this.cmbDefultPrice.DataSource = this.str.get_price_name();
            this.cmbDefultPrice.DisplayMember = "PriceName";
            this.cmbDefultPrice.ValueMember = "PriceName";

            // In the simplified edition there is no book choice: the branch further down fixes the
            // book number, start number and name to "1".
            if(!gen.IsSimpyfiedEddition())
            {
                // && binds tighter than ||, so the book dialog opens when book 15's first name
                // field is empty, or when owner column 8 is "True" and the form is in mode 0 with
                // no document loaded.
                if (this.book.get_books("15").Rows[0][1].ToString() == string.Empty || this.set1.get_owner().Rows[0][8].ToString() == "True" && this.mode == 0 && this.txtDoc.Text == string.Empty)
                {
                    frmServiceVocherBook.get_ServiceVocherBook.ShowDialog();
                    if (frmServiceVocherBook.get_ServiceVocherBook.select == 1)
                    {
                        // Reading CurrentRow throws when the dialog grid has no current row. The
                        // catch then shows the message asking for at least one book, disables the
                        // action buttons and stops loading.
                        try
                        {
                            this.txtBook.Text = "دفتر :" + frmServiceVocherBook.get_ServiceVocherBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            TextBox txtBook = this.txtBook;
                            txtBook.Text = txtBook.Text + " - " + frmServiceVocherBook.get_ServiceVocherBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            this.txtBookNo.Text = frmServiceVocherBook.get_ServiceVocherBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.txtStartNo.Text = frmServiceVocherBook.get_ServiceVocherBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            this.txtBookName.Text = frmServiceVocherBook.get_ServiceVocherBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            this.btnNew.Enabled = true;
                            this.btnPrint.Enabled = true;
                            this.btnDuplicatVocher.Enabled = true;
                            this.btnAddAttach.Enabled = true;
                            this.get_last_pruch_deteles();
                            this.resize_dgv(this.DGV_voucher);
                            this.read_option();
                            this.read_col_option();

                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            this.btnNew.Enabled = false;
                            this.btnEdit.Enabled = false;
                            this.btnDelete.Enabled = false;
                            this.btnPrint.Enabled = false;
                            this.btnDuplicatVocher.Enabled = false;
                            this.btnAddAttach.Enabled = false;
                            return;
                        }
                    }
                    // A select of 0 means the dialog closed without a choice. The same message is
                    // shown and loading stops.
                    if (frmServiceVocherBook.get_ServiceVocherBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        this.btnNew.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnDelete.Enabled = false;
                        this.btnPrint.Enabled = false;
                        this.btnDuplicatVocher.Enabled = false;
                        this.btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // In mode 0 the first book of type 15 is used. In other modes, txtBookNo and
                    // txtBookName are expected to be set already, and only the caption is rebuilt
                    // from them.
                    if (this.mode == 0)
                    {
                        this.txtBook.Text = "دفتر :" + this.book.get_books("15").Rows[0][0].ToString();
                        TextBox txtBook = this.txtBook;
                        txtBook.Text = txtBook.Text + " - " + this.book.get_books("15").Rows[0][1].ToString();
                        this.txtBookNo.Text = this.book.get_books("15").Rows[0][0].ToString();
                        this.txtStartNo.Text = this.book.get_books("15").Rows[0][2].ToString();
                        this.txtBookName.Text = this.book.get_books("15").Rows[0][1].ToString();
                    }
                    else this.txtBook.Text = "دفتر :" + this.txtBookNo.Text + " - " + this.txtBookName.Text;

                   
                    this.read_option();
                }
            }

            else
            {
                btnBook.Visible = false;
                this.txtBookNo.Text = "1";
                this.txtStartNo.Text = "1";
                this.txtBookName.Text = "1";
                this.txtBook.Text = "1";
                this.read_option();

            }
            // If BookPasswordRequr returns false for this book, the form closes without loading
            // vouchers.
            if (!gen.BookPasswordRequr(this.txtBookNo.Text, "ServiceSales"))
            {
                Close();
                return;
            }
            // dt holds every voucher of the book, one row per voucher. position and txtPosition
            // index into it.
            this.dt = this.acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
            // In mode 0, position moves to the last row. With 8 vouchers, position is 7 and
            // txtPosition shows 8.
            if (this.mode == 0)
            {
                this.position = this.dt.Rows.Count - 1;
                this.txtPosition.Text = (this.position + 1).ToString();
            }
            // An empty book gives position -1 and txtPosition "0". The display is raised to "1",
            // and the empty-table branch below stops before any row is read.
            if (this.txtPosition.Text == "0")
                this.txtPosition.Text = "1";
            // Next/Last are enabled when records exist after the shown one, and Back/First when
            // records exist before it. The buttons are only enabled here, never disabled.
            if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
            {
                this.btnNext.Enabled = true;
                this.btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(this.txtPosition.Text) > 1)
            {
                this.btnBack.Enabled = true;
                this.btnfirstest.Enabled = true;
            }
            if (this.dt.Rows.Count > 0)
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDuplicatVocher.Enabled = true;
                this.btnExportToExel.Enabled = true;
                this.btnAccStatment.Enabled = true;
                this.btnAddAttach.Enabled = true;

            }
            else
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnDuplicatVocher.Enabled = false;
                this.btnExportToExel.Enabled = false;
                this.btnAccStatment.Enabled = false;
                this.btnAddAttach.Enabled = false;
                return;
            }
            // These four run in order: header, detail lines, grid sizing, then column options.
            this.get_last_pruch_no();
            this.get_last_pruch_deteles();
            this.resize_dgv(this.DGV_voucher);
            this.read_col_option();

        }

        /// <summary>
        /// Jumps to the first record. txtPosition becomes 1 and position + 2 is 2, so the test
        /// below is always true and Next/Last are always enabled. The catch hides any failure, for
        /// example on an empty dt.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                this.position = 0;
                this.txtPosition.Text = Convert.ToInt32((this.position + 1)).ToString();
                if (Convert.ToInt32(this.txtPosition.Text) <= this.position + 2)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
                if (this.position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }

            }
            catch { }
        }

        /// <summary>
        /// Steps back one record. The test still reads the old txtPosition: moving from display 5,
        /// position becomes 3 and 5 &lt;= 5, so Next/Last are enabled. txtPosition is updated only
        /// after the button checks.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.position--;
                if (Convert.ToInt32(this.txtPosition.Text) <= this.position + 2)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (this.position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }

                this.txtPosition.Text = Convert.ToInt32(this.position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Asks for a one-based record number and clamps it into 1..dt.Rows.Count, enabling or
        /// disabling the navigation buttons to match. It then sets position to the number minus
        /// one. Example: with 8 rows, an entry of 12 becomes 8, so position is 7, Next/Last are
        /// disabled and Back/First enabled. An entry of 0 becomes 1, so position is 0.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = this.txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select != 0)
            {
                this.txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
                // A non-numeric entry makes Convert.ToInt32 throw. The catch leaves position and
                // the loaded record unchanged, while txtPosition keeps the typed text.
                try
                {
                    if (Convert.ToInt32(this.txtPosition.Text) <= 1)
                    {
                        this.btnBack.Enabled = false;
                        this.btnfirstest.Enabled = false;
                        this.txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                    {
                        this.btnNext.Enabled = true;
                        this.btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count)
                    {
                        this.txtPosition.Text = this.dt.Rows.Count.ToString();
                        this.btnNext.Enabled = false;
                        this.btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) > 1)
                    {
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }
                    this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
                    this.get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
            }
        }

        /// <summary>
        /// Moves forward one record and resets mode to 0. position and txtPosition both go up by
        /// one. Next/Last are disabled once position reaches the last index or the display number
        /// passes the row count. Any exception, including an index past the end of dt, is ignored
        /// by the catch.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {

            try {

                this.mode = 0;
                this.position++;
                this.txtPosition.Text = (Convert.ToInt32(this.txtPosition.Text) + 1).ToString();
                if (this.position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;

                }
                if (this.position >= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(this.txtPosition.Text) > this.dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            this.get_last_pruch_no();
            this.get_last_pruch_deteles();

        }
            catch { }
        }

        /// <summary>
        /// Jumps to the last record. position = Rows.Count - 1, so with 8 rows it becomes 7 and the
        /// display shows 8. On an empty table position is -1, and the row read throws into the
        /// catch.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try {
                this.position = this.dt.Rows.Count - 1;
                this.txtPosition.Text = (this.position + 1).ToString();
                if (this.position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                if (this.position >= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                this.get_last_pruch_no();
                this.get_last_pruch_deteles();
                if (Convert.ToInt32(this.txtPosition.Text) > this.dt.Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// The export form gets a reference to the voucher grid and uses the form caption as its
        /// title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            frmExportToExel ftr = new frmExportToExel();
            ftr.dgv = this.DGV_voucher;
            ftr.titl = this.Text;
            ftr.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Opens the import menu next to the button. Both coordinates of the point are set from
            // the button's Width.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));

        }

        /// <summary>
        /// Opens the account summary only when Get_Acc_Summry returns at least one row for the
        /// account in txtAccID. Otherwise the click does nothing.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary accSummary = new ALTENIX.PL.AccSummary();
            if(rec.Get_Acc_Summry(txtAccID.Text).Rows.Count>0)
            {
                accSummary.AccID = txtAccID.Text;
                accSummary.ShowDialog();
            }
           

        }

           /// <summary>
           /// Starts a new voucher. It checks the command permission, the read-only flag (admin row
           /// column 4) and the document name, then allocates the internal ID and entry number. It
           /// stores the header row right away with "no" in the call's seventh argument, then
           /// clears the form, rebuilds the grid with 10 blank lines, recalculates the balance and
           /// switches to edit buttons.
           /// </summary>
           private void btnNew_Click(object sender, EventArgs e)
        {
            // If UserCmdMsg returns true for command "9" of the service invoice module, the new
            // voucher is not started.
            if (gen.UserCmdMsg("9", ModuleType.ServiceInvoice))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Owner column 12 decides whether a new voucher's date is reset to now or keeps the
            // date already shown.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                this.dtpDate.Value = DateTime.Now;

            this.edit = 1;

            this.printed = false;
            this.lblPost.Text = "غير مرحل";
            this.lblPost.BackColor = Color.Yellow;
            // txtLastIntID gets the value returned by get_last_service_voucher_ID. It becomes the
            // key for the header insert and for the detail lines loaded below.
            this.txtLastIntID.Text = this.acc.get_last_service_voucher_ID().Rows[0][0].ToString();
            // A next number other than 1 is used as it is. A result of 1 is replaced by the book's
            // start number, so a book starting at 100 with no vouchers gets entry 100.
            if (Convert.ToInt32(this.acc.get_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0]) != 1)
                this.txtEntNo.Text = this.acc.get_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0].ToString();
            else this.txtEntNo.Text = this.txtStartNo.Text;
            // When documents start from one, LastDocSerial for the new internal ID replaces the
            // number chosen above.
            if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
            // The document string joins name, book and number. For example, name "X", book 2 and
            // entry 15 give "X2/15".
            this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
            // The header is written to the database before any editing. This is why the reload of
            // dt below already includes the new voucher, and why txtPosition can be set to the row
            // count to point at it.
            this.acc.add_Service_voucher_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);

            ChkPeriod.Checked = false;
            chkChecked.Checked = false;
            lblLastBalance.Text = "";
            lblNewBalance.Text = "";
            this.txtRemarks.Clear();
            this.txtAccID.Clear();
            this.txtAccName.Clear();
            btnStor.Text = "";
            txtCostCenterID.Clear();
            txtCostCenterName.Clear();
            this.cmbPayWay.SelectedIndex = 0;
            this.lblLastBalance.Text = "0";
            this.lblNewBalance.Text = "0";
            lblRDescount.Text = "0";
            // Rows and columns are cleared before the grid is unbound. An exception here, for
            // example from clearing rows of a bound grid, is ignored, and the DataSource = null
            // below unbinds it anyway.
            try
            {
                this.DGV_voucher.Rows.Clear();
                this.DGV_voucher.Columns.Clear();
            }
            catch { }
            this.DGV_voucher.DataSource = null;
            this.dt = this.acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
            // The detail table comes from the database for the new ID, and 10 empty rows are added
            // so the user has entry lines. The grid is then bound to it, sized and numbered.
            this.dt1 = this.acc.get_last_service_deteles(this.txtLastIntID.Text);
            for (int i = 0; i < 10; i++)
                this.dt1.Rows.Add();
            this.DGV_voucher.DataSource = this.dt1;
            this.resize_dgv(this.DGV_voucher);
            this.row_num(this.DGV_voucher);
            this.write();
            try
            {
                this.txtPosition.Text = this.dt.Rows.Count.ToString();
            }
            catch
            {
                this.txtPosition.Text = "1";
            }
            this.call_balance();
            this.enable_btn();
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Puts the form back into view mode after an edit. It refreshes all balances, stores the
        /// document's period setting from ChkPeriod and the date, and calls DocRes with false for
        /// this voucher under "ServiceVoucher". It then locks the header and line-editing controls
        /// and enables navigation, printing and posting.
        /// </summary>
        void Disable_btn()
        {
            
            // This local Gen hides the form's gen field. The three calls below go through this new
            // instance.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
          
            gen.update_all_balance();
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
            
            this.lblRes.Visible = false;
            gen.DocRes(this.txtLastIntID.Text, "ServiceVoucher", false);
            btnFreez.Enabled = true;
            lblPrdName.Visible = false;
            txtVoucherInfo.Enabled = false;
            txtSno.Enabled = false;
            btnOrgin.Enabled = false;
            chkTax1.Enabled = false;
            chkTax2.Enabled = false;
            chkTax3.Enabled = false;
            chkTax4.Enabled = false;
            chkTax5.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtAccID.Enabled = false;
            btnPrintPreviw.Enabled = true;
            btnSearch.Enabled = false;
            cmbPayWay.Enabled = false;
            btnDuplicateAll.Enabled = false;
            lblRDescount.ReadOnly = true;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            this.btnExportToExel.Enabled = true;
            this.btnEmportFromExel.Enabled = false;
            btnPrintGroup.Enabled = true;
            // The grey ButtonFace background on the tabs, form and grid marks view mode.
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnAmtIncTax.Enabled = false;
            btnStor.Enabled = false;
            btnSearchCost.Enabled = false;
            txtCostCenterID.Enabled = false;
        }

        
    }
}
