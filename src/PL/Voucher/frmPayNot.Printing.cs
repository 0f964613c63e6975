/*
 * Runs the payment voucher form's record navigation, deletion, per-book options, search lookups,
 * autocomplete and printing. Navigation handlers turn the one-based txtPosition box into the
 * zero-based `position` field, set the first/back/next/last buttons against the row count from
 * acc.get_last_pay_not_no for the current book, then call get_last_pay_not_no and
 * get_last_pay_not_deteles to load that voucher. Printing goes through callPrint, which either
 * runs print_Pay on a BackgroundWorker (marshalled back to the UI thread) or takes the FastReport
 * path. print_Pay writes one row into the Print table and then opens an Access report, which reads
 * it. set_option and read_option save and reload settings keyed by txtBookNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.DAL;
using System.IO;
using BarcodeLib;
using System.Data.SqlClient;




namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : Form
    {
        /// <summary>
        /// On Return, clamps the typed one-based position into 1..row count, sets the navigation
        /// buttons, then loads the voucher at position - 1. Example with 5 vouchers: typing 9 gives
        /// 9 &gt;= 5, so the box becomes "5" and next/last are disabled; 5 &gt; 1 enables
        /// back/first; position becomes 4. Typing 0 resets the box to "1" and disables back/first.
        /// Non-numeric text makes Convert.ToInt32 throw, and the empty catch leaves everything as
        /// it was.
        /// </summary>
        private void txtPosition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            #region
            {
                try
                {
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;

                        txtPosition.Text = "1";
                    }
                    // Each of these checks queries acc.get_last_pay_not_no again, so the row count
                    // is fetched up to three times per keypress.
                    if (Convert.ToInt32(txtPosition.Text) < acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;

                    }

                    if (Convert.ToInt32(txtPosition.Text) >= acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count)
                    {
                        txtPosition.Text = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;

                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }



                    // The box is one-based and `position` is a zero-based row index, so they
                    // always differ by one.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    get_last_pay_not_no();
                    get_last_pay_not_deteles();
                }
                catch { }
            }
            #endregion
        }

        /// <summary>
        /// Opens the cost search in mode 1. When the dialog reports select == 1, it copies the
        /// first two cells of the grid's current row into the cost ID and name boxes. If there is
        /// no current row, the resulting exception is swallowed.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast frm = new ALTENIX.PL.Account.frmSearchCoast();
            frm.mode = 1;
            try
            {
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    txtCostID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the project search and, when select == 1, copies the chosen project name into
        /// txtPrj.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmPrjGenSearch frm = new ALTENIX.PL.frmPrjGenSearch();

            try
            {
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    txtPrj.Text = frm.prjName;

                    txtPrj.Focus();
                }
            }
            catch { }
        }
        /// <summary>
        /// When en == 1 (an edit is in progress), asks for confirmation instead of closing. On yes,
        /// it reloads the book's voucher list, restores the buttons through enableBtn, recomputes
        /// navigation from the box and clears en, so the form stays open. Any other answer does
        /// nothing. With en != 1 the form closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" +
"\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                    enableBtn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }


                    // The two checks overlap when the box equals count - 1, and the second one
                    // wins. Example with 5 rows: box 4 is disabled by the first check and
                    // re-enabled by the second; box 5 stays disabled.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    en = 0;
                }
                else { }

            }
            else Close();
        }

        /// <summary>
        /// Saves the current book's options. Cost and project flags are passed as strings, while
        /// the other flags are passed as booleans.
        /// </summary>
        private void set_option()
        {
            set.updat_pay_not_option(txtBookNo.Text, txtDocName.Text, chkCost.Checked.ToString(), chkPrj.Checked.ToString(), chkGetDeteles.Checked, btnSelectReport.Text, chkShowDesc.Checked, txtCashID.Text, chkEnglish.Checked);
        }

        /// <summary>
        /// Loads the book's options by column index 0..8; column 7 is the cash account name shown
        /// beside column 6. A missing row or a non-boolean value throws at that column, and the
        /// catch swallows it, so fields after it keep their previous values. Defaults are then
        /// applied for an empty document name or cash ID.
        /// </summary>
        private void read_option()
        {

            DataTable dt = new DataTable();
            dt = set.get_pay_not_option(txtBookNo.Text);


            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                chkCost.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                chkPrj.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                chkGetDeteles.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                btnSelectReport.Text = dt.Rows[0][4].ToString();
                chkShowDesc.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
                txtCashID.Text = dt.Rows[0][6].ToString();
                txtCashName.Text = dt.Rows[0][7].ToString();
                chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());


                // A checked cost or project option hides its group box. The discount group works
                // the other way round: checking its option shows it.
                if (chkCost.Checked)
                    grbCost.Visible = false;
                else grbCost.Visible = true;

                if (chkPrj.Checked)
                    GrbPrj.Visible = false;
                else GrbPrj.Visible = true;

                if (chkShowDesc.Checked)
                    grpDescount.Visible = true;
                else grpDescount.Visible = false;


            }
            catch { }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                // Only "ar" and "en" have a fallback name; any other language setting leaves the
                // document name empty.
                if (ALTENIX.Properties.Settings.Default.language == "ar")

                    txtDocName.Text = "س/صرف";
                if (ALTENIX.Properties.Settings.Default.language == "en")
                    txtDocName.Text = "Pay/Voucher";
            }
            if (txtCashID.Text == string.Empty)
            {
                // The default cash account comes from account setting "1": column 0 is the ID and
                // column 1 is the name.
                txtCashID.Text = rec.get_acc_setting("1").Rows[0][0].ToString();
                txtCashName.Text = rec.get_acc_setting("1").Rows[0][1].ToString();
            }

        }

        /// <summary>
        /// Runs a chain of gates before deleting; the first one that fails shows its message and
        /// stops. Order: UserCmdMsg returning true, the read-only flag in column 4 of the user row,
        /// a reservation of the document by another device, a checked voucher without the column 6
        /// permission, and a frozen status. Only after all pass does it ask for confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("4", 4))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastRecNotID.Text, "PayNot").Rows.Count > 0)
            {
                // ChkDocRes is queried again here to read the reserving device from column 0.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "PayNot").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                // A posted voucher is not blocked: the warning is shown and then the delete
                // confirmation still follows.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف السند الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // On confirmation, the document is flagged deleted and its voucher and entry
                    // details are moved to the recycle store. Both are then reset to unposted, and
                    // balances are recalculated after these writes.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_pay_not_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);

                    acc.post_pay_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    // Steps back to the previous voucher. Example: deleting the third voucher
                    // (position 2) shows the second. Deleting the first (position 0) gives -1,
                    // which is clamped to 0 while rows remain, so the new first voucher is shown.
                    position--;
                    gen.update_all_balance();
                    dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0)
                        position = 0;
                    txtPosition.Text = (position + 1).ToString();

                    // The main form's recycle button icon is chosen by whether gen.recycle()
                    // returns any rows.
                    if (gen.recycle().Rows.Count > 0)
                        ALTENIX.PL.frmMain.get_main.btnRecycle.Image
                 = global::ALTENIX.Properties.Resources.bin_blue_icon;
                    else ALTENIX.PL.frmMain.get_main.btnRecycle.Image
                  = global::ALTENIX.Properties.Resources.bin_blue_full_icon;


                    // Deleting the only voucher drives the position to 0. The box is shown as 1
                    // and record actions are disabled until a voucher is loaded.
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


                    // Same overlapping next/last checks as on exit, so a box equal to count - 1
                    // ends with next/last enabled.
                    if (Convert.ToInt32(txtPosition.Text) >= acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;

                    }
                    // Loads the voucher now at `position`; a failure, for example with no vouchers
                    // left, is swallowed.
                    try
                    {
                        get_last_pay_not_no();
                        get_last_pay_not_deteles();
                    }
                    catch { }
                }
            }
        }
        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the attachments dialog for the current document number.
        /// </summary>
        private void btnShowAttach_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = this.txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + this.txtDoc.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Frozen vouchers cannot be printed. Otherwise it sets up a single print (not group mode,
        /// mode "print") and runs callPrint only if the printer dialog returns select == 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                printGroup = false;
                PrintMode = "print";
                ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }
        /// <summary>
        /// Runs on the BackgroundWorker thread, but Invoke runs the whole body on the UI thread
        /// because print_Pay reads form controls and drives Access. In group mode the loading
        /// dialog is closed on both success and failure, which releases the ShowDialog call in
        /// callPrint.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    print_Pay();
                    if (printGroup)
                        frmLoading.get_frmLoading.Close();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                    frmOK.get_Ok.ShowDialog();
                    if (printGroup)
                        frmLoading.get_frmLoading.Close();
                }

            }));

        }
        /// <summary>
        /// Refuses to print an unposted voucher when admin option column 2 is false. Otherwise
        /// column 0 of getFastReportRpt picks the engine: false uses the Access report through
        /// print_Pay, and true loads the account summary into summry before PrintFastReport.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                System.ComponentModel.BackgroundWorker bw = null;
                bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(Print_DoWork);
                bw.RunWorkerAsync();
                // In group mode this modal loop processes the Invoke call from Print_DoWork and
                // returns when that call closes it. In single mode callPrint returns first, and
                // printing runs when the UI thread next processes messages.
                if (printGroup) frmLoading.get_frmLoading.ShowDialog();
            }
            else
            {
                try
                {
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;

                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, and turns null into
        /// empty text. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the print data for the current voucher (journal ID, report name, barcode image,
        /// amount in words), writes it as the single row of the Print table, then opens the report
        /// database at reportDir to print or preview it.
        /// </summary>
        private void print_Pay()
        {
            
            string JournaldID = "";
            // The journal lookup runs twice; with no rows, JournaldID stays empty.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournaldID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();     

            string Convert1 = "";
            string rptName = "";

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Microsoft.Office.Interop.Access.Application oAccess;
            oAccess = new Microsoft.Office.Interop.Access.Application();
            BL.Gen g = new BL.Gen();
            // With no report chosen on the button, the report name falls back to row 5, column 1
            // of g.get_report().
            if (btnSelectReport.Text == string.Empty)
                rptName = g.get_report().Rows[5][1].ToString();
            else rptName = btnSelectReport.Text;

            //BarCode
            string fl = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string barCode;
            Barcode b;
            System.Drawing.Image img;
            try
            {
                barCode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // An image is written only for a 12-character code. For any other length, or if
                // generation fails, no image is saved in this call, but the fl path is still sent
                // to the report.
                if (barCode.Length == 12)
                {
                    if (File.Exists("BarCode.png")) File.Delete("BarCode.png");
                    b = new Barcode();
                    // Encodes the code as Code 39 at height 50, with the code text printed beneath
                    // the bars.
                    b.EncodedType = TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = barCode;
                    b.LabelPosition = LabelPositions.BOTTOMCENTER;
                    img = b.Encode(TYPE.CODE39, barCode);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }

            }
            catch { }
            DataAccessLayer1 dal = new DataAccessLayer1();
            // The amount in words uses the general currency and OtherCrnTotal. It is in Arabic
            // unless chkEnglish is checked, and any conversion failure leaves Convert1 empty.
            List<BL.CurrencyInfo> currencies = new List<BL.CurrencyInfo>();
            currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                BL.ToWord objWriteMyAmount = new BL.ToWord(Convert.ToDecimal(OtherCrnTotal), currencies[0]);
                if (!chkEnglish.Checked)
                    Convert1 = objWriteMyAmount.ConvertToArabic();
                else Convert1 = objWriteMyAmount.ConvertToEnglish();

            }
            catch { }
            g.add_owner_to_rep();
            try
            {
                // Access has already been started, so if the connection cannot open, Access is
                // quit without saving and nothing is printed.
                dal.open();
            }
            catch
            {

                oAccess.CloseCurrentDatabase();
                oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                oAccess = null;
                return;
            }
            // Clearing the table first leaves the report with only this voucher's row. The amount
            // uses a format whose decimal part comes from owner column 18; if that column holds
            // "00", 1234.5 becomes "1,234.50".
            dal.ExecuteCommand("DELETE FROM Print");
            // Text fields go through SqlText, while the formatted amount and DescCrnTotal are
            // concatenated as they are. PIc2 receives the barcode file path.
            dal.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,f8,f9,PIc2,f10,f11,f12,f80)VALUES('" +
                                  SqlText(txtRecNotNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(OtherCrnTotal))) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(Convert1) + "','" + SqlText(txtDeteles.Text) + "','" +
                                  SqlText(txtAccName1.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(fl) + "','" + DescCrnTotal.ToString() + "','" + SqlText(lblLastBalance.Text) + "','" + SqlText(lblNewBalance.Text) + "','" + SqlText(JournaldID) +
                                  "')");

            dal.close();
            // In "print" mode the report opens hidden and is printed as many times as the copies
            // box says: the printer dialog's box for a single print, the print-all form's box in
            // group mode. A non-numeric count throws and is swallowed, and Access is still quit.
            // Any other mode leaves Access visible and maximized as a preview for the user.
            if (PrintMode == "print")
            {
                oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                oAccess.DoCmd.OpenReport(rptName, Microsoft.Office.Interop.Access.AcView.acViewPreview,
                    System.Type.Missing, System.Type.Missing,
                    Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);

                oAccess.Visible = false;

                try
                {
                    if (!printGroup)
                        for (int x = 0; x < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); x++)
                            oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll,
                                System.Type.Missing, System.Type.Missing,
                                Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing,
                                System.Type.Missing);

                    if (printGroup)
                        for (int x = 0; x < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); x++)
                            oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll,
                                System.Type.Missing, System.Type.Missing,
                                Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing,
                                System.Type.Missing);
                }
                catch { }
                oAccess.CloseCurrentDatabase();
                oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                oAccess = null;

            }
            else
            {
                oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                oAccess.DoCmd.OpenReport(rptName, Microsoft.Office.Interop.Access.AcView.acViewPreview,
                    System.Type.Missing, System.Type.Missing,
                    Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);

                oAccess.Visible = true;

                oAccess.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Saves the options first, so the reload reads them back, and disables every navigation
        /// button. When no edit is in progress (en == 0), it reruns the form's Shown handler;
        /// otherwise it only rereads the options. Either way it returns to the first tab.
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
            if (en == 0) frmPayNot_Shown(this, null); else
                read_option();
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Jumps to the first voucher. The check compares 1 with 2, so next/last are always enabled
        /// here, even when the book has a single voucher; back/first are disabled.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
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
                get_last_pay_not_no();
                get_last_pay_not_deteles();

            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last voucher. Example with 5 rows: position 4 and box "5", back/first
        /// enabled, next/last disabled. With no rows, position is -1 and the box shows "0".
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }


                if (position >= acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                get_last_pay_not_no();
                get_last_pay_not_deteles();
                // After loading, the box is compared with a freshly fetched count, so next/last
                // are also disabled if the book has shrunk.
                if (Convert.ToInt32(txtPosition.Text) > acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds autocomplete suggestion lists from tables cached on the main form. Remarks column
        /// 0 feeds the remarks and details boxes. Account card column 1 feeds both account boxes
        /// and the cash box, so these ID boxes suggest column 1 values. Cost card column 1 feeds
        /// the cost box and project card column 0 feeds the project box. Boxes that use the same
        /// source share one collection object.
        /// </summary>
        private void auto()
        {

            BL.records rec = new BL.records();

            DataTable dt_Remarks = new DataTable();

            DataTable accCard = new DataTable();
            DataTable coastCard = new DataTable();
            DataTable prjCard = new DataTable();

            accCard = ALTENIX.PL.frmMain.get_main.AccCard;
            dt_Remarks = ALTENIX.PL.frmMain.get_main.Remarks;

            coastCard = ALTENIX.PL.frmMain.get_main.CostCard;
            prjCard = ALTENIX.PL.frmMain.get_main.prjCard;

            System.Windows.Forms.AutoCompleteStringCollection Namecoll = new AutoCompleteStringCollection();
            System.Windows.Forms.AutoCompleteStringCollection NamecollAcc = new AutoCompleteStringCollection();

            System.Windows.Forms.AutoCompleteStringCollection coastCollAcc = new AutoCompleteStringCollection();
            System.Windows.Forms.AutoCompleteStringCollection prjCollAcc = new AutoCompleteStringCollection();

            foreach (DataRow rw in dt_Remarks.Rows)
            {
                Namecoll.Add(rw[0].ToString());
            }
            foreach (DataRow rw in accCard.Rows)
            {
                NamecollAcc.Add(rw[1].ToString());

            }

            foreach (DataRow rw in coastCard.Rows)
            {
                coastCollAcc.Add(rw[1].ToString());

            }

            foreach (DataRow rw in prjCard.Rows)
            {
                prjCollAcc.Add(rw[0].ToString());

            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = Namecoll;

            txtDeteles.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDeteles.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDeteles.AutoCompleteCustomSource = Namecoll;

            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = NamecollAcc;

            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = NamecollAcc;

            //txtCashID
            txtCashID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCashID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCashID.AutoCompleteCustomSource = NamecollAcc;
            //txtCost

            txtCostID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCostID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCostID.AutoCompleteCustomSource = coastCollAcc;

            //Txtprj
            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = prjCollAcc;
        }

        /// <summary>
        /// Leaving the options tab saves them, so the options are saved whenever the user moves off
        /// that tab.
        /// </summary>
        private void tabPage2_Leave(object sender, EventArgs e)
        {
            set_option();
        }

        /// <summary>
        /// Clears a non-numeric amount and then reformats it with the owner's decimal pattern.
        /// Empty text makes Convert.ToDecimal throw, which is swallowed, so the box stays empty.
        /// The balance is recalculated either way.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {

            chk_numiric(txtAmount);
            try
            {
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
            }
            catch { }
            call_Balance();
        }

        /// <summary>
        /// Clears the box when decimal.TryParse fails; the parsed value is not used. TryParse
        /// accepts group separators, so an amount already formatted as "1,234.50" survives a second
        /// pass.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal dummy;
            bool parse;
            parse = decimal.TryParse(txt.Text, out dummy); if (!parse) txt.Clear();
        }
        /// <summary>
        /// Resets the highlight colour, then clears the ID and name when Search_acc_name finds no
        /// matching account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }

        }

        /// <summary>
        /// Same account check as txtAccID_Leave for the second account box, without the colour
        /// reset.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }

        }

    }
}
