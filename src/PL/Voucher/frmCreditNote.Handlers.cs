/*
 * Event handlers and helpers for the credit note voucher form: printing, deleting, attachments,
 * jumping to the first or last voucher, reloading, autocomplete lists and checks run when a box
 * loses focus. Printing fills the single-row Print table through DataAccessLayer1, writes an
 * optional barcode image and the total in words, then drives Access either to print copies or to
 * show a maximized preview. Navigation and delete share the form's position field, which is
 * zero-based, while txtPosition shows it one-based; both then reload the voucher through
 * get_last_rec_not_no and get_last_rec_not_deteles. btnPrint_Click sets printGroup and PrintMode
 * before callPrint runs, and print_Rec reads both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using ALTENIX.DAL;
using CompleteDateTimePicker;


namespace ALTENIX.PL.Voucher
{
    public partial class frmCreditNote : Form
    {
        /// <summary>
        /// Turns null into an empty string and doubles every single quote, so text such as it's
        /// becomes it''s and stays inside the quoted literal it is concatenated into.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        void print_Rec()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Stays empty when the document has no journal voucher row; otherwise takes the first
            // column of the first row.
            string reqNum="";
            if(gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count>0)
            reqNum = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string word_a = "";
            string reportName="";
            string acc_tax_name = "";
            // Empty tax or amount boxes count as zero, so the net total below still parses.
            string str1 = txtTaxAmunt.Text;
                    string str2 = txtAmount.Text;
                    if (str1 == string.Empty)
                        str1 = "0";
                    if (str2 == string.Empty)
                        str2 = "0";
                    string NetAmount = (Convert.ToDecimal(str1) + Convert.ToDecimal(str2)).ToString();
                    // The decimal part of the pattern comes from column 18 of the owner row; if
                    // that held "00", a total of 1234.5 would print as 1,234.50.
                    NetAmount = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(NetAmount)));

                    if (gen.get_Acc_Tax_no(txtAccID.Text).Rows.Count > 0)
                        acc_tax_name = gen.get_Acc_Tax_no(txtAccID.Text).Rows[0][0].ToString();
            
            Cursor.Current = Cursors.WaitCursor;
            Microsoft.Office.Interop.Access.Application ap = new Microsoft.Office.Interop.Access.Application();
            Gen GN = new Gen();
            // With no report chosen, the name comes from row index 42, column 1 of the report
            // list.
            if (btnSelectReport.Text == string.Empty)
                reportName = GN.get_report().Rows[42][1].ToString();
            else reportName = btnSelectReport.Text;

            string path = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string barCode;
            try
            {
                // The old image is removed before anything else, so a voucher whose code is
                // rejected below never prints the previous voucher's barcode, even though its path
                // is still stored in PIc2.
                if (System.IO.File.Exists(path))
                    System.IO.File.Delete(path);
                barCode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // An image is only drawn for a 12-character code; any other length leaves no file
                // at the path.
                if (barCode.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png"))
                        System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode b = new BarcodeLib.Barcode();
                    b.EncodedType = BarcodeLib.TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = barCode;
                    b.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    // Encodes as Code 39 with the code printed under the bars and saves it next to
                    // the executable, the same path stored in the Print row.
                    Image img = b.Encode(BarcodeLib.TYPE.CODE39, barCode);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }

            }
            catch { }
            DataAccessLayer1 accessdb = new DataAccessLayer1();
            List<CurrencyInfo> currencies = new List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            ToWord toWord;
            try
            {
                // Uses the same unformatted sum as the net total; chkEnglish picks English words,
                // otherwise Arabic, and a failure leaves word_a empty.
                toWord = new ToWord(Convert.ToDecimal(str2) + Convert.ToDecimal(str1), currencies[0]);
                if (!chkEnglish.Checked)
                    word_a = toWord.ConvertToArabic();
                else
                    word_a = toWord.ConvertToEnglish();
            }
            catch
            {
            }
            GN.add_owner_to_rep();
            try
            {
                // If the print database cannot be opened, the Access instance is shut without
                // saving and nothing is printed.
                accessdb.open();
            }
            catch
            {
                ap.CloseCurrentDatabase(); ap.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone); ap = null;
                return;

            }
            // Clearing first leaves the Print table holding only the row inserted next.
            accessdb.ExecuteCommand("DELETE FROM Print");
            // Each field goes through SqlText because the statement is built by concatenation. F3 and
            // f10 hold the raw text of the boxes, while f11 holds the formatted total.
            accessdb.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,f7,f8,f9,f10,f11,f12,PIc2,f80)VALUES('" + SqlText(txtRecNotNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtAmount.Text) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(word_a) + "','" + SqlText(txtDeteles.Text) + "','" + SqlText(txtAccName1.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtTaxAmunt.Text) + "','" + SqlText(NetAmount) + "','" + SqlText(acc_tax_name) + "','" + SqlText(path) + "','" + SqlText(reqNum) + "')");
            // The connection is closed before Access opens its own database file.
            accessdb.close();
            // The print path hides Access, prints and quits it; any other mode leaves Access open
            // and visible with a maximized preview for the user.
            if (PrintMode == "print")
            {



                ap.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                ap.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Reflection.Missing.Value);
                ap.Visible = false;
                try
                {
                    // The copy count comes from the single-voucher printer dialog or, when
                    // printGroup is set, from the print-all dialog; a copy count that fails to
                    // parse ends the loop through the catch, and Access is still closed below.
                    if (!printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            ap.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    }
                    if (printGroup)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); i++)
                            ap.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    }

                }
                catch
                {

                }
                ap.CloseCurrentDatabase();
                ap.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                ap = null;
            }
            else
            {
                ap.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                ap.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Reflection.Missing.Value);
                ap.Visible = true;
                ap.DoCmd.Maximize();
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A frozen voucher only shows the message; nothing is printed.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }
           
            else
            {
                // Marks this as a single, non-group print before callPrint runs, so print_Rec
                // reads copies from the printer dialog.
                printGroup = false;
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();


                // Printing only goes ahead when the dialog returns 1.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The checks run in order and the first failure stops the delete: command permission,
            // read-only flag in column 4 of the user row, reservation by another machine,
            // permission in column 6 for checked vouchers, then frozen status.
            if (gen.UserCmdMsg("8", 4))
                return;
           
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (gen.ChkDocRes(txtLastRecNotID.Text, "CreditNot").Rows.Count > 0)
            {
                // Column 0 of the reservation row is added to the message.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "CreditNot").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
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
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            // Nothing is changed unless the confirmation dialog returns 1.
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف السند الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {

                // Marks the document deleted, moves the header and its detail lines to the recycle
                // tables and sets both back to the not-posted status, then refreshes balances.
                gen.setDocDeleted(txtDoc.Text, true);
                acc.sent_Credit_not_no_to_recycle(txtDoc.Text);
                acc.sent_ent_detles_to_recycle(txtDoc.Text);
                acc.post_Credit_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                // Steps back one voucher; when vouchers remain and the first was deleted, position
                // goes from -1 back to 0, while with none left it stays -1 and txtPosition shows 0
                // until the block below sets it to 1.
                position--;
                dt = acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text));
                gen.update_all_balance();
                if (position < 0 && dt.Rows.Count > 0)
                    position = 0;
                txtPosition.Text = (position + 1).ToString();
                if (gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;
                // When no voucher is left, the position shows 1 and the actions
                // that need a current voucher are disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Compares the one-based box with the last zero-based index; with 5 vouchers and
                // position 2 the box shows 3, so 3 >= 4 is false and 3 <= 4 enables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) >= acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // Reloads the voucher at the new position; a failure is ignored and the fields
                // keep their old values.
                try
                {

                    get_last_rec_not_no();
                    get_last_rec_not_deteles();

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Frozen vouchers cannot take new attachments.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmAddAttachToVoucher f = new frmAddAttachToVoucher();
            f.Doc = txtDoc.Text;
            // The voucher type and record ID are passed along with the document number to the
            // attachment dialog.
            f.Voucher = "CreditNot";
            f.VoucherID = txtLastRecNotID.Text;
            f.ShowDialog();


        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Lists the attachments stored for the current document number.
            frmGetAttachVoucher frmG = new frmGetAttachVoucher();
            frmG.doc = txtDoc.Text;
            frmG.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frmG.ShowDialog();

        }
        /// <summary>
        /// Calls set_option and disables every navigation button before reloading, then returns to
        /// the first tab.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            set_option();
            btnLastest.Enabled = false;
            btnNext.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            // When en is 0 the form's Shown handler runs again; otherwise read_option runs.
            if (en == 0)
                frmRecNote_Shown(this, null);
            else
                read_option();
            tabControl1.SelectedIndex = 0;
        }

        private void btnfirstest_Click(object sender, EventArgs e)
        {

        }

        private void btnfirstest_Click_1(object sender, EventArgs e)
        {

            try
            {
                // Jumps to the first voucher, zero-based position 0 shown as 1.
                mode = 0;
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                // With position 0 the box shows 1 and 1 <= 2 holds, so Next and Last are enabled
                // here and Back and First are disabled below.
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

                get_last_rec_not_no();
                get_last_rec_not_deteles();

            }
            catch
            {
            }

        }
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                // Moves to the last zero-based index of the current book's list; an empty list
                // gives -1, shown as 0.
                position = acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_rec_not_no();
                get_last_rec_not_deteles();
                // After loading, a box value past the row count disables Next and Last.
                if (Convert.ToInt32(txtPosition.Text) > acc.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count)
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
        /// Fills the autocomplete lists from tables held by the main form: column 0 of Remarks for
        /// remarks and details, column 1 of AccCard for both account ID boxes, column 1 of CostCard
        /// for the cost box and column 0 of prjCard for the project box.
        /// </summary>
        private void auto()
        {
            ALTENIX.BL.records al = new BL.records();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            System.Data.DataTable dt3 = new System.Data.DataTable();
            System.Data.DataTable dt4 = new System.Data.DataTable();
            dt2 = frmMain.get_main.AccCard;
            dt1 = frmMain.get_main.Remarks;
            dt3 = frmMain.get_main.CostCard;
            dt4 = frmMain.get_main.prjCard;
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col1 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col2 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection col3 = new AutoCompleteStringCollection();
            foreach (System.Data.DataRow dr in dt1.Rows)
            {


                col.Add(dr[0].ToString());
            }
            foreach (System.Data.DataRow dr in dt2.Rows)
            {


                col1.Add(dr[1].ToString());
            }
            foreach (System.Data.DataRow dr in dt3.Rows)
            {


                col2.Add(dr[1].ToString());
            }
            foreach (System.Data.DataRow dr in dt4.Rows)
            {
                col3.Add(dr[0].ToString());
            }

            this.txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Remarks and details share the same collection.
            this.txtRemarks.AutoCompleteCustomSource = col; this.txtDeteles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtDeteles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtDeteles.AutoCompleteCustomSource = col;
            this.txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtAccID.AutoCompleteCustomSource = col1; this.txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtAccID1.AutoCompleteCustomSource = col1;

            this.txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtCostID.AutoCompleteCustomSource = col2;
            this.txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtPrj.AutoCompleteCustomSource = col3;

        }
        private void frmRecNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // set_option runs on every close; when en is 1 the user must confirm leaving without
            // saving, and any answer but 1 cancels the close.
            set_option();
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = ("هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?");
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    en = 0;
            }

        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // Non-numeric text is cleared first; an empty box then fails Convert.ToDecimal and the
            // catch leaves it empty.
            chk_numiric(txtAmount);
            try
            {
                // Reformats with the owner's decimal pattern, e.g. 1234.5 becomes 1,234.50 when
                // column 18 holds "00".
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
            }
            catch
            {
            }

        }

        /// <summary>
        /// decimal.TryParse uses the current culture and accepts group separators, so an amount
        /// already formatted as 1,234.50 survives a second Leave where the comma is the group
        /// separator.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            bool isNum = decimal.TryParse(txt.Text, out num);
            if (!isNum)
                txt.Clear();
        }
        /// <summary>
        /// int.TryParse rejects decimals and group separators, so any such text is cleared.
        /// </summary>
        private void chk_int(TextBox txt)
        {
            int num;
            bool isNum = int.TryParse(txt.Text, out num);
            if (!isNum)
                txt.Clear();
        }

        private void txtAccID_Leave(object sender, EventArgs e)
        {
            // Restores the white background, then clears the ID and its name when the account
            // search finds no rows, including for an empty box.
            txtAccID.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            // Same check as txtAccID_Leave for the second account box and its name.
            txtAccID1.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // An unknown cost ID clears both the ID and the cost name.
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        private void txtPrj_Leave(object sender, EventArgs e)
        {
            // A project not found for vouchers clears the box.
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }
    }
}
