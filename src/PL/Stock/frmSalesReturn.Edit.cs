/*
 * Drives the sales-return voucher screen. load picks a voucher book, checks its password, loads
 * the book's return headers into dt and shows the last one. The navigation handlers move a
 * zero-based position over dt and reload the header and the detail grid. btnNew_Click and
 * btnEdit_Click open a voucher for change after permission, reservation and posting checks, and
 * cal_tax fills the five tax labels. Shared form state ties these together: position indexes dt
 * while txtPosition shows position+1, mode decides whether load jumps to the last record, and edit
 * is set to 1 when a voucher opens. Each navigation handler calls get_last_pruch_no before
 * get_last_pruch_deteles, and both editing paths call enable_btn, which reserves the voucher for
 * this machine and locks navigation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Drawing;
using System.Drawing.Drawing2D;
using ALTENIX.PL.Stock;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Fills lblTax1Value to lblTax5Value for the five configured taxes. For tax n,
        /// TaxAmt..TaxAmt4 are the bases in percentage mode and TaxAmt00..TaxAmt44 are the
        /// multipliers in fixed mode. For example, a 15 percent tax on base 200 gives 30, and a
        /// fixed 2.5 with multiplier 4 gives 10. The PorFix, PercentValue, FixValue, TaxType, taxID
        /// and enable fields are only read here.
        /// </summary>
        private void cal_tax(double TaxAmt, double TaxAmt1, double TaxAmt2, double TaxAmt3, double TaxAmt4, double TaxAmt00, double TaxAmt11, double TaxAmt22, double TaxAmt33, double TaxAmt44)
        {
            // The value is computed only while the tax is enabled and its box is unticked. If
            // PorFix1 matches neither mode, or the matching value is empty, the label keeps
            // whatever text it had from the previous call.
            if (chkTax1.Checked == false && tax1Enable == true)
            {
                if (PorFix1 == "نسبة مئوية" && PercentValue1 != string.Empty)
                {
                    lblTax1Value.Text = (TaxAmt * (Convert.ToDouble(PercentValue1) / 100)).ToString();
                }

                // Fixed mode scales the fixed amount by TaxAmt00, not by TaxAmt; for example, a
                // fixed 2.5 with TaxAmt00 of 3 gives 7.5.
                if (PorFix1 == "مبلغ ثابت" && FixValue1 != string.Empty)
                {
                    lblTax1Value.Text = (Convert.ToDouble(FixValue1) * Convert.ToDouble(TaxAmt00)).ToString();
                }
            }

            // A ticked box excludes this tax; the blank it leaves is turned into "0" further down.
            if (chkTax1.Checked == true)
                lblTax1Value.Text = string.Empty;

            // Tax 2 repeats the tax 1 rules, with TaxAmt1 as the percentage base and TaxAmt11 as
            // the fixed multiplier.
            if (chkTax2.Checked == false && tax2Enable == true)
            {
                if (PorFix2 == "نسبة مئوية" && PercentValue2 != string.Empty)
                {
                    lblTax2Value.Text = (TaxAmt1 * (Convert.ToDouble(PercentValue2) / 100)).ToString();
                }

                if (PorFix2 == "مبلغ ثابت" && FixValue2 != string.Empty)
                {
                    lblTax2Value.Text = (Convert.ToDouble(FixValue2) * Convert.ToDouble(TaxAmt11)).ToString();
                }
            }

            if (chkTax2.Checked == true)
                lblTax2Value.Text = string.Empty;

            // Tax 3 uses TaxAmt2 as the percentage base and TaxAmt22 as the fixed multiplier.
            if (chkTax3.Checked == false && tax3Enable == true)
            {
                if (PorFix3 == "نسبة مئوية" && PercentValue3 != string.Empty)
                {
                    lblTax3Value.Text = (TaxAmt2 * (Convert.ToDouble(PercentValue3) / 100)).ToString();

                }

                if (PorFix3 == "مبلغ ثابت" && FixValue3 != string.Empty)
                {
                    lblTax3Value.Text = (Convert.ToDouble(FixValue3) * Convert.ToDouble(TaxAmt22)).ToString();
                }
            }

            if (chkTax3.Checked == true)
                lblTax3Value.Text = string.Empty;

            // Tax 4 uses TaxAmt3 as the percentage base and TaxAmt33 as the fixed multiplier.
            if (chkTax4.Checked == false && tax4Enable == true)
            {
                if (PorFix4 == "نسبة مئوية" && PercentValue4 != string.Empty)
                {
                    lblTax4Value.Text = (TaxAmt3 * (Convert.ToDouble(PercentValue4) / 100)).ToString();
                }

                if (PorFix4 == "مبلغ ثابت" && FixValue4 != string.Empty)
                {
                    lblTax4Value.Text = (Convert.ToDouble(FixValue4) * Convert.ToDouble(TaxAmt33)).ToString();
                }
            }

            if (chkTax4.Checked == true)
                lblTax4Value.Text = string.Empty;

            // Tax 5 uses TaxAmt4 as the percentage base and TaxAmt44 as the fixed multiplier.
            if (chkTax5.Checked == false && tax5Enable == true)
            {
                if (PorFix5 == "نسبة مئوية" && PercentValue5 != string.Empty)
                {
                    lblTax5Value.Text = (TaxAmt4 * (Convert.ToDouble(PercentValue5) / 100)).ToString();
                }

                if (PorFix5 == "مبلغ ثابت" && FixValue5 != string.Empty)
                {
                    lblTax5Value.Text = (Convert.ToDouble(FixValue5) * Convert.ToDouble(TaxAmt44)).ToString();
                }
            }

            if (chkTax5.Checked == true)
                lblTax5Value.Text = string.Empty;

            if (lblTax1Value.Text == string.Empty) lblTax1Value.Text = "0";
            if (lblTax2Value.Text == string.Empty) lblTax2Value.Text = "0";
            if (lblTax3Value.Text == string.Empty) lblTax3Value.Text = "0";
            if (lblTax4Value.Text == string.Empty) lblTax4Value.Text = "0";
            if (lblTax5Value.Text == string.Empty) lblTax5Value.Text = "0";

            // Deduction-type taxes are negated, so 30 becomes -30. Other types are round-tripped
            // through double, which rewrites the text in the default double format, for example
            // "030" becomes "30".
            if (TaxType1 == "حسم الضريبة") lblTax1Value.Text = (Convert.ToDouble(lblTax1Value.Text) * -1).ToString(); else lblTax1Value.Text = Convert.ToDouble(lblTax1Value.Text).ToString();
            if (TaxType2 == "حسم الضريبة") lblTax2Value.Text = (Convert.ToDouble(lblTax2Value.Text) * -1).ToString(); else lblTax2Value.Text = Convert.ToDouble(lblTax2Value.Text).ToString();
            if (TaxType3 == "حسم الضريبة") lblTax3Value.Text = (Convert.ToDouble(lblTax3Value.Text) * -1).ToString(); else lblTax3Value.Text = Convert.ToDouble(lblTax3Value.Text).ToString();
            if (TaxType4 == "حسم الضريبة") lblTax4Value.Text = (Convert.ToDouble(lblTax4Value.Text) * -1).ToString(); else lblTax4Value.Text = Convert.ToDouble(lblTax4Value.Text).ToString();
            if (TaxType5 == "حسم الضريبة") lblTax5Value.Text = (Convert.ToDouble(lblTax5Value.Text) * -1).ToString(); else lblTax5Value.Text = Convert.ToDouble(lblTax5Value.Text).ToString();

            // This step runs last, so a tax with no ID or one that is disabled shows "0" whatever
            // the steps above produced, including a value left over from an earlier call.
            if ((taxID1 == string.Empty) || (tax1Enable == false)) lblTax1Value.Text = "0";
            if ((taxID2 == string.Empty) || (tax2Enable == false)) lblTax2Value.Text = "0";
            if ((taxID3 == string.Empty) || (tax3Enable == false)) lblTax3Value.Text = "0";
            if ((taxID4 == string.Empty) || (tax4Enable == false)) lblTax4Value.Text = "0";
            if ((taxID5 == string.Empty) || (tax5Enable == false)) lblTax5Value.Text = "0";
        }

        /// <summary>
        /// Prepares the form on open: it picks or confirms the voucher book, checks the book's
        /// password, loads the book's return list into dt and, when there is at least one return,
        /// shows the record at txtPosition. It returns early when no book is chosen, when the
        /// password check fails (closing the form) or when the book has no returns.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Column 6 of the user's permission row is the same flag btnEdit_Click checks before
            // editing a checked voucher; users without it cannot toggle chkChecked.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;

            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                lblPostEn.Visible = true;
                cmbPayWayEn.Visible = true;
            }

            // The cost-by-serial and tax tables are taken from the main form instance rather than
            // queried here.
            CostBySerialDT = frmMain.get_main.CostBySerialDT;
            taxDT = frmMain.get_main.taxDT;

            Point_DT = gen.get_owner();
            // The default-price picker lists price names and uses the name as both display text
            // and value.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            this.BringToFront();
            this.Focus();
            KeyPreview = true;

            WindowState = FormWindowState.Maximized;

            // The simplified edition skips book selection and works on book "1" with start number
            // "1".
            if (gen.IsSimpyfiedEddition() == false)
            {
                // Because && binds tighter than ||, the picker opens whenever column 1 of the
                // first book row is empty, or when owner column 8 is "True" while mode is 0 and no
                // document is loaded. Otherwise the first book is used directly.
                if (book.get_books("9").Rows[0][1].ToString() == string.Empty || set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty)
                {
                    // The picker is a shared instance. Its select field is tested for 1, which
                    // reads the chosen row, and for 0, which aborts with a message.
                    frmSreturnBook.get_SreturnBook.ShowDialog();
                    if (frmSreturnBook.get_SreturnBook.select == 1)
                    {
                        try
                        {
                            // Cells 0, 1 and 2 of the picker's current row fill the book fields.
                            // With no current row, CurrentRow is null, the access throws, and the
                            // catch reports that a book must be chosen.
                            if (ALTENIX.Properties.Settings.Default.language == "ar") txtBook.Text = "دفتر :" + frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            if (ALTENIX.Properties.Settings.Default.language == "en") txtBook.Text = "Book :" + frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmSreturnBook.get_SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;

                            // Details are loaded here for the picked book; header and details are
                            // loaded again at the end of load once dt is known.
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            // Same abort path as a cancelled picker: the user is told a book is
                            // needed, and New, Edit, Delete, Print, Duplicate and Attach are
                            // disabled before returning.
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                    }

                    if (frmSreturnBook.get_SreturnBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // In mode 0 the first book row fills the book fields. In other modes the book
                    // fields already hold the voucher's book, and only the caption is rebuilt.
                    if (mode == 0)
                    {
                        if (ALTENIX.Properties.Settings.Default.language == "ar") txtBook.Text = "دفتر :" + book.get_books("9").Rows[0][0].ToString();
                        if (ALTENIX.Properties.Settings.Default.language == "en") txtBook.Text = "Book :" + book.get_books("9").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("9").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("9").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("9").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("9").Rows[0][1].ToString();
                    }
                    else
                    {
                        if (ALTENIX.Properties.Settings.Default.language == "ar") txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                        if (ALTENIX.Properties.Settings.Default.language == "en") txtBook.Text = "Book :" + txtBookNo.Text + " - " + txtBookName.Text;
                    }

                    read_option();
                }
            }
            else
            {
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }
            // If the book's password check fails, the form closes before any records are read.
            if (gen.BookPasswordRequr(txtBookNo.Text, "RSales") == false)
            {
                Close();
                return;
            }
            // dt holds the book's return headers; position is the zero-based row index into dt and
            // txtPosition shows position+1.
            dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
            // In mode 0 the last voucher is shown, so 12 rows give position 11 and txtPosition
            // "12". In other modes txtPosition keeps the value set before load.
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }

            // An empty book gives position -1 and txtPosition "0", which is then shown as "1".
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            // Next and Last are enabled only when rows exist after the current one; Back and First
            // only past the first row.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }

            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            // With no returns, the record-level buttons are disabled and nothing is loaded,
            // leaving an empty form.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                return;
            }

            // Header first, then details, then grid layout and column options; each navigation
            // handler calls the same header and detail pair.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();
        }

        /// <summary>
        /// Jumps to the first voucher. Any exception during loading is caught and ignored, leaving
        /// the controls as they were when it was thrown.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                // With position 0 this compares 1 with 2, so Next and Last are always enabled
                // here.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();

                // Back and First are disabled after the load because position is 0.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps back one voucher; errors are caught and ignored as in btnfirstest_Click.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;

                // txtPosition still holds the old one-based index, which equals the new
                // position+2, so a backward step always re-enables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // txtPosition is updated only after the button states are set, because the check
                // above relies on the old value.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user type a record number in a shared go-to dialog; a select of 0 means cancel
        /// and leaves the current record unchanged.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // The typed number is clamped to 1..dt.Rows.Count. With 5 vouchers, 9 becomes 5
                // (Next and Last off, Back and First on) and 0 becomes 1. A non-numeric entry
                // throws and is caught, so no record is loaded.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }

                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // position is derived from the clamped text, so the index and the displayed number
                // agree.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one voucher and resets mode to 0.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                // txtPosition is incremented from its own text rather than from position, so the
                // two agree afterwards only if they agreed before.
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // Next and Last turn off once position reaches the last index, for example 4 when
                // there are 5 rows.
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                // A second guard on the displayed number, in case it has passed the row count.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last voucher; as in the other navigation handlers, errors are caught and
        /// ignored.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the live detail grid and the form title to the export dialog.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmExportToExel f = new frmExportToExel();
            f.dgv = DGV_voucher;
            f.titl = this.Text;
            f.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import menu opens at an offset equal to the button's width on both axes.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point((btnEmportFromExel.Width), (btnEmportFromExel.Width)));
        }

        /// <summary>
        /// Opens the displayed voucher for editing. The guards run in order, and each failing guard
        /// returns before anything changes: gen.UserCmdMsg("13", 3), the e-invoice check on the
        /// post status, read-only users, a reservation held by another machine, checked vouchers
        /// without the permission flag, and frozen vouchers. A posted voucher can first be unposted
        /// if the user agrees and holds the unpost permission.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;

            // Column 4 of the permission row marks a read-only user, as the message text states.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A row from ChkDocRes means another machine holds this voucher, and its name in
            // column 0 is shown. The query runs twice, once to test and once to build the message.
            if (gen.ChkDocRes(txtLastIntID.Text, "SReturn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "SReturn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Uses the same permission column 6 that load uses to lock chkChecked.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A posted voucher first shows its status, then asks whether to unpost; declining
            // returns without editing.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // Column 3 of the permission row governs unposting.
                    if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // The entry details and the return header are both set to not posted before
                    // the labels change, so the voucher then continues into edit mode as not
                    // posted.
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_Sreturn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                }
                else
                {
                    return;
                }
            }

            // An empty grid gets ten blank rows in dt1, so there are lines to type into.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int c = 0; c < 10; c++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }

            // dt is reloaded so the navigation index matches the current list once editing starts.
            dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            enable_btn();
            write();
        }

        /// <summary>
        /// Switches the form into editing. It refreshes balances, records a reservation of this
        /// voucher for the current machine, shows it in lblRes, and enables entry controls. It
        /// disables navigation, New, Edit, Delete, Print, Post and sorting. btnNew_Click and
        /// btnEdit_Click both call it once the voucher is ready.
        /// </summary>
        private void enable_btn()
        {
            // Editing always starts on the first tab.
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            Gen c = new Gen();
            c.update_all_balance();
            btnAddPrdSerial.Enabled = true;
            btnAsmKit.Enabled = true;
            lblRes.Visible = true;
            cmbPayWayEn.Enabled = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // This reservation, keyed by txtLastIntID, is what ChkDocRes in btnEdit_Click finds
            // when another machine tries to edit the same voucher.
            c.DocRes(txtLastIntID.Text, "SReturn", true);
            btnOrgin.Enabled = true;
            btnFreez.Enabled = false;
            txtVoucherInfo.Enabled = true;
            txtSno.Enabled = true;
            btnAddGroup.Enabled = true;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            btnStor.Enabled = true;
            btnSearch.Enabled = true;
            cmbPayWay.Enabled = true;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            // The white background on the form, its tabs and the grid marks edit mode.
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            tabPage2.BackColor = Color.White;
            DGV_voucher.BackgroundColor = Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnAmtIncTax.Enabled = true;
            txtAccID.Focus();
            btnImportFrmOther.Enabled = true;
            btnSearchCost.Enabled = true;
            txtCostCenterID.Enabled = true;
        }

        /// <summary>
        /// Creates a new return voucher in the current book and opens it for editing. After the
        /// permission and document-name checks, it allocates an internal ID and an entry number and
        /// writes the header at once. It then rebuilds the grid over the new voucher's empty
        /// details and calls enable_btn.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 2)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Column 12 of the owner row decides whether the date is reset to now.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
            edit = 1;
            printed = false;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            lblPostEn.Text = "Not Posted";
            lblPostEn.BackColor = Color.Yellow;
            // The new internal ID from get_last_Sreturn_ID keys the header, the details query and
            // the reservation.
            txtLastIntID.Text = acc.get_last_Sreturn_ID().Rows[0][0].ToString();

            // A result of 1 from get_Sreturn_no is replaced by the book's start number, so start
            // 100 gives entry 100. Any other result, such as 57, is used as is, and the query then
            // runs a second time to read it.
            if (Convert.ToInt32(acc.get_Sreturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_Sreturn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                txtEntNo.Text = txtStartNo.Text;

            // When e-invoicing numbers documents from one, its serial for this ID overrides the
            // book-based number.
            if (Einvoice.IsDocStartFromOne()) txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);

            // The document code joins document name, book number and entry number, so "SR", 2 and
            // 57 give "SR2/57".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // The header is inserted before the form fields are cleared. update_Sreturn_no below
            // then writes the cleared state, payment way, store, taxes and totals onto it.
            acc.add_Sreturn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);

            chkChecked.Checked = false;
            txtRemarks.Clear();
            // chkSaveCast keeps the previous account, and chkSaveStor the previous store, across
            // new vouchers.
            if (chkSaveCast.Checked == false)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
            cmbPayWay.SelectedIndex = 0;
            if (chkSaveStor.Checked == false) btnStor.Text = "";
            txtCostCenterID.Clear();
            txtCostCenterName.Clear();

            acc.update_Sreturn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(), TaxMetgaenPersentTotal.ToString());

            // Clearing rows or columns of a data-bound grid can throw; the exception is ignored,
            // and the DataSource is detached below anyway.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {
            }

            DGV_voucher.DataSource = null;
            // dt is reloaded after the insert, so the new voucher is its last row.
            dt = acc.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_Sreturn_deteles(txtLastIntID.Text);
            // Ten blank lines are appended to the new voucher's details for entry.
            for (int c = 0; c < 10; c++) dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();

            try
            {
                // The position shows the row count, that is, the new voucher as the last record;
                // if that fails it falls back to "1".
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }

            call_balance();
            enable_btn();
            // English column headers are applied after the grid is rebuilt, because clearing the
            // columns and rebinding replaced them.
            if (ALTENIX.Properties.Settings.Default.language == "en") En_colName();
            // When the attachment tab is visible, its navigator is pointed at the new document
            // code.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
    }
}
