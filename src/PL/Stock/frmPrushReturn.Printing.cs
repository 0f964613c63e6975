/*
 * Runs the purchase-return voucher form's book-wide commands: renumbering, checking the sequence,
 * and posting, unposting or deleting in bulk. It also handles the exit prompt, the attachment
 * panel, printing and adding a batch of items to the grid. Printing starts in btnPrint_Click or
 * btnPrintPreviw_Click, which set PrintMode and call callPrint. callPrint applies the admin print
 * options and then uses either PrintFastReport or print(), which fills the Print table and opens
 * the report in Access. The printed flag, PrintMode and printGroup carry state between these
 * calls. After a successful bulk command, balances are updated and btnReload reloads the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using ALTENIX.BL;

using System.Reflection;



using System.Data.SqlClient;

using ALTENIX.DAL;
using DataTable = System.Data.DataTable;

 


namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {


        /// <summary>
        /// Renumbers the current book after three checks: the user is not read-only (column 4 of
        /// chech_admin_user), the document name is not blank, and book.recycle() returns no rows.
        /// The user must also confirm in the two-button dialog.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK .get_Ok .lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog ();
            }
            else
            {
                if (string.IsNullOrEmpty (txtDocName.Text.Trim ()))
                {
                    frmOK .get_Ok .lblText.Text = "اسم المستند غير صالح\n" + "The Document Name is Invalid";
                    frmOK .get_Ok .lblText.ForeColor = Color.Red;
                    frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog ();
                    txtDocName.Focus();
                }
                else
                {
                     set_optons();
                     // The start number is passed in minus one. For example, a start number of 100
                     // sends 99 to sort_Preturn_no.
                     int no = Convert.ToInt32(txtStartNo.Text) - 1;

                     // Renumbering is refused while book.recycle() returns any row; the message
                     // says the deleted-items bin must be empty first.
                     if (book.recycle().Rows.Count > 0)
                     {
                         frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة الحذوفات غير فارغة";
                         frmOK.get_Ok.lblText.ForeColor = Color.Red;
                         frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                         frmOK.get_Ok.ShowDialog();
                     }
                     else
                     {
                         frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                         frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                         frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                         frmTowBtn.get_TowBtn.ShowDialog();

                         // select == 1 means the user chose yes. Any other choice leaves the book
                         // unchanged.
                         if (frmTowBtn.get_TowBtn.select == 1)
                         {
                             acc.sort_Preturn_no(Convert.ToInt32(txtBookNo.Text), no);

                             frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\n" + "Renumber has been successful";
                             frmOK.get_Ok.lblText.ForeColor = Color.Black;
                             frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;

                             frmOK.get_Ok.ShowDialog();

                             // Reloads the form so it shows the new numbers.
                             btnReload.PerformClick();
                         }
                     }
                 }


             }
        }

        /// <summary>
        /// Checks the book's numbering by comparing the two values in the first row returned by
        /// chck_Preturn_sort. Equal values give the "sequence is sound" message and unequal values
        /// give the "sequence is not sound" message.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // With nothing in dt, no check and no message take place.
            if (dt.Rows.Count == 0) return;

            Int32 val = 0;
            // An empty result, or an empty first cell, ends the method without a message. This
            // also keeps Convert.ToInt64 below from being given an empty string.
            if (acc.chck_Preturn_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_Preturn_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            // Both cells are parsed as Int64. For example, 57 against 60 sets val to 1 and shows
            // the red message.
            if (Convert.ToInt64(acc.chck_Preturn_sort(txtBookNo.Text).Rows[0][0].ToString()) != 
                Convert.ToInt64(acc.chck_Preturn_sort(txtBookNo.Text).Rows[0][1].ToString())) 
                val = 1;

            if (val == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            if (val == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;

                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Opens frmPostEnt in "unpost" mode for the whole book. Read-only users are refused first,
        /// then users whose column 3 in chech_admin_user is false.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK .get_Ok .lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                {
                    frmOK .get_Ok .lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                    frmOK .get_Ok .lblText.ForeColor = Color.Red;
                    frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    DataTable list_rows = new DataTable();
                    // get_last_Preturn_no supplies the end of the range. Its last row's first cell
                    // becomes the count label, and txtStartNo becomes the start.
                    list_rows = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    // When the book returns no rows, the method returns without opening the
                    // dialog.
                    if (list_rows.Rows.Count == 0) return;

                    ALTENIX.PL.frmPostEnt Pnt = new ALTENIX.PL.frmPostEnt();
                    Pnt.lblFrom1.Text = txtStartNo.Text;
                    Pnt.lblEntCount.Text = list_rows.Rows[list_rows.Rows.Count - 1][0].ToString();
                    Pnt.txtBookNo.Text = txtBookNo.Text;
                    Pnt.lblVoucher.Text = "الغاء ترحيل جماعي لمرتجعات الشراء";
                    Pnt.voucher = "Preturn";
                    Pnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                    Pnt.act = "unpost";
                    Pnt.ShowDialog();

                    // Balances are updated and the form reloaded only when frmPostEnt reports
                    // select == 1.
                    if (Pnt.select == 1)
                    {
                        gen.update_all_balance();
                        btnReload.PerformClick();
                    }
                   
                }
        }

        /// <summary>
        /// set_optons runs before the edit check on every close attempt. While edit is 1, answering
        /// anything other than yes cancels the close.
        /// </summary>
        private void frmPrushReturn_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        /// <summary>
        /// Restores the field's white background. If Search_acc_name finds no account for the typed
        /// ID, it clears both the ID and the name so an unknown account is not kept.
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
        /// Toggles the attachment panel. On show, it saves tabControl1's bounds, gives tabControl1
        /// 60% of its width, gives tabControl2 40%, and docks DocNovigatAttach inside tabControl2.
        /// On hide, it restores the saved bounds.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // Example: with tabW = 1000, tabControl1 becomes 600 wide and tabControl2 400
                // wide.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.40)), tabH);
                // Subtracting the negated 40% adds it, so the left edge moves right by 400 in the
                // example above. This keeps the right edge where it was.
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.40)), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.40), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // TopLevel must be false before a Form can be added to another control's Controls
                // collection.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources .Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                // The document is set again right before get_attachNovigate, so the attachments
                // loaded belong to the current txtDoc.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();

            }
            else
            {
                // Restores the bounds saved on the last show. These are only valid after at least
                // one show has stored them.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
                
            }
        }
        /// <summary>
        /// DoEvents lets the form finish painting before loading. Columns are auto-sized only on
        /// the first Shown, because isLoading is cleared right after.
        /// </summary>
        private void frmPrushReturn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading) auto_size_col(DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
            load();
            TabControl tc = new TabControl();

            // When permission "15" has column 5 false, tabPage2 and tabPage3 are re-parented to a
            // throwaway TabControl. This removes them from tabControl1 so they cannot be seen.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("15").Rows[0][5].ToString()))
            {
                tabPage3.Parent = tc;
                tabPage2.Parent = tc;
                tabControl1.Refresh();
            }

        }

        /// <summary>
        /// Replaces a placeholder "00/00/0000" or empty date text with the current date. The single
        /// | evaluates both comparisons, but the result is the same as with ||.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Bulk delete through frmDeleteGroup. It exits first when UserCmdMsg("15", 4) returns
        /// true, then refuses read-only users, then takes its range from get_last_Preturn_no in the
        /// same way as the post and unpost commands.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("15", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK .get_Ok .lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                DataTable list_rows = new DataTable();
                list_rows = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                if (list_rows.Rows.Count == 0) return;

                Voucher.frmDeleteGroup del = new Voucher.frmDeleteGroup();
                del.lblFrom1.Text = txtStartNo.Text;
                del.lblEntCount.Text = list_rows.Rows[list_rows.Rows.Count - 1][0].ToString();
                del.txtBookNo.Text = txtBookNo.Text;
                del.lblVoucher.Text = "حذف جماعي لمرتجعات الشراء";
                del.voucher = "Preturn";
                del.chkAll.Text = "حذف كامل الدفتر";
                del.ShowDialog();
                // Balances are updated and the form reloaded only after the delete dialog reports
                // select == 1.
                if (del.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Bulk post through frmPostEnt in "post" mode. It uses a new local Gen instead of the
        /// form's gen and requires the user to be not read-only and to have column 5 of
        /// chech_admin_user set.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK .get_Ok .lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
                {
                    frmOK .get_Ok .lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                    frmOK .get_Ok .lblText.ForeColor = Color.Red;
                    frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    DataTable list_rows = new DataTable();
                    list_rows = acc.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));
                    if (list_rows.Rows.Count == 0) return;

                    ALTENIX.PL.frmPostEnt Pnt = new ALTENIX.PL.frmPostEnt();
                    Pnt.lblFrom1.Text = txtStartNo.Text;
                    Pnt.lblEntCount.Text = list_rows.Rows[list_rows.Rows.Count - 1][0].ToString();
                    Pnt.txtBookNo.Text = txtBookNo.Text;
                    Pnt.lblVoucher.Text = "ترحيل جماعي لمرتجعات الشراء";
                    Pnt.voucher = "Preturn";
                    Pnt.chkAll.Text = "ترحيل كامل الدفتر";
                    Pnt.act = "post";
                    Pnt.ShowDialog();
                    // On confirmation, balances are updated and the book reloaded, as with
                    // unposting.
                    if (Pnt.select == 1)
                    {
                        gen.update_all_balance();
                        btnReload.PerformClick();
                    }
                }
            }
        }
        /// <summary>
        /// Blocks printing while the status label reads frozen. Otherwise it marks this as a single
        /// print (printGroup false) in "print" mode and goes on to callPrint only if the printer
        /// dialog returns select == 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK .get_Ok .lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                printGroup = false;
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }
        /// <summary>
        /// Applies the admin print options and chooses the report engine. Column 2 false blocks
        /// unposted vouchers, and column 3 false blocks a second print once printed is true. Column
        /// 0 of getFastReportRpt picks FastReport when true and the Access path when false.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK .get_Ok .lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (printed && !Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
                {
                    frmOK .get_Ok .lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                    frmOK .get_Ok .lblText.ForeColor = Color.Red;
                    frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                    {
                        // The worker's Print_DoWork marshals all its work back to the UI thread.
                        // The modal loading dialog shown next keeps the message loop running until
                        // Print_DoWork closes it.
                        BackgroundWorker BackWord1 = null;

                        BackWord1 = new BackgroundWorker();
                        BackWord1.DoWork += new DoWorkEventHandler(Print_DoWork);

                        BackWord1.RunWorkerAsync();


                        // ShowDialog cannot be called on a form that is already visible, so the
                        // loading form is hidden first.
                        frmLoading1.get_loading.Visible = false;
                        frmLoading1.get_loading.ShowDialog();

                        frmLoading1.get_loading.Update();
                    }
                    else
                    {



                        try
                        {
                            // summry is loaded before PrintFastReport is called. On success, the
                            // voucher is recorded as printed in the database and in the printed
                            // flag.
                            summry = rec.Get_Acc_Summry(txtAccID.Text);
                            PrintFastReport();
                            gen.set_Vocher_printed("PReturn", txtLastIntID.Text);
                            printed = true;
                        }
                        catch
                        { 
                           
                            frmOK .get_Ok .lblText.Text = "تعذر فتح ملف التقارير";
                            frmOK .get_Ok .lblText.ForeColor = Color.Red;
                            frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                        }

                    }
                }
        }

        /// <summary>
        /// Runs on the worker thread but immediately invokes onto the UI thread, because print()
        /// reads and updates form controls. Success records the print. Any exception from print(),
        /// including the ones it rethrows after quitting Access, shows the "cannot open report
        /// file" message.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                
                
                try
                {
                    print();
                    gen.set_Vocher_printed("PReturn", txtLastIntID.Text);
                    printed = true;
                }
                catch
                {
                    frmOK .get_Ok .lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK .get_Ok .lblText.ForeColor = Color.Red;
                    frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                // Runs on both success and failure. Closing the loading dialog ends the ShowDialog
                // call that callPrint is waiting on.
                frmLoading1.get_loading.Close();

            }));
        }




        /// <summary>
        /// Builds the Access report. It gathers header values, draws an optional barcode image, and
        /// converts the total to words. It then empties the Print table, writes one row per grid
        /// line with the header values repeated, and prints or previews reportName from the
        /// database at reportDir.
        /// </summary>
        private void print()
        {
            // JournalNo stays empty when the document has no journal entry.
            string JournalNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                JournalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString(); 

            string word = "";
            string reportName = "";

            // These default to a single space when no account is selected. They are replaced by
            // the three columns of get_cast_info_to_print when there is one.
            string AccCityDist = " ";
            string AccCityReg = " ";
            string AccCountry = " ";


            if (txtAccID.Text != string.Empty)
            {
                AccCityDist = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                AccCityReg = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                AccCountry = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }

            // Rows.Count - 1 leaves out the grid's trailing new row, matching the insert loop
            // below.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();


            // Access is started before the database work. Each later failure path must Quit it and
            // set it to null.
            Microsoft.Office.Interop.Access.Application objAccess = new Microsoft.Office.Interop.Access.Application();


            ALTENIX.BL.Gen reportGen = new ALTENIX.BL.Gen();

            // With no report chosen on btnSelectReport, the name is taken from row 18, column 1 of
            // get_report.
            if (btnSelectReport.Text == string.Empty) reportName = reportGen.get_report().Rows[18][1].ToString();
            else reportName = btnSelectReport.Text;


            string barcodeFile = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string barCode;
            BarcodeLib.Barcode bar;
            System.Drawing.Image image;
            try
            {

                barCode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // An image is drawn only for a 12-character code, as CODE39 with the code printed
                // beneath it. Any error here is swallowed, and barcodeFile is still sent to the
                // report whether or not the image was written.
                if (barCode.Length == 12)
                {
                    if (File.Exists("BarCode.png")) File.Delete("BarCode.png");

                    bar = new BarcodeLib.Barcode();
                    bar.EncodedType = BarcodeLib.TYPE.CODE39;
                    bar.Height = 50;
                    bar.BackColor = Color.White;
                    bar.ForeColor = Color.Black;
                    bar.IncludeLabel = true;

                    bar.LabelFont = new Font("Times New Roman", 10.0F, FontStyle.Bold, GraphicsUnit.Point);
                    bar.AlternateLabel = barCode;
                    bar.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;

                    image = bar.Encode(BarcodeLib.TYPE.CODE39, barCode);
                    image.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            {

            }
            ALTENIX.DAL.DataAccessLayer1 dbLayer = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> cD = new List<ALTENIX.BL.CurrencyInfo>();
            cD.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            ALTENIX.BL.ToWord toWord;

            try
            {
                // The total is turned into words in Arabic, or in English when chkEnglish is
                // checked. If txtGenTotal cannot be parsed, the exception is swallowed and word
                // stays empty.
                toWord = new ALTENIX.BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), cD[0]);
                if (!chkEnglish.Checked) word = toWord.ConvertToArabic();
                else word = toWord.ConvertToEnglish();

            }
            catch { }


            reportGen.add_owner_to_rep();




            try
            {
                // If the connection cannot be opened, Access is closed without saving and the
                // exception is rethrown to the caller.
                dbLayer.open();
            }
            catch
            {
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                objAccess = null;

                throw;
            }
            // Clearing the table first means the report only sees rows from this print.
            dbLayer.ExecuteCommand("DELETE FROM Print");
            // RowCount - 1 leaves out the trailing new row. Each insert supplies 36 values: grid
            // cells 0–17 go to F1–F18 and the account and header fields go to F19–F32. Cells 18
            // and 19 go to F33 and F34, then the barcode path and JournalNo go to PIc2 and f80.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                dbLayer.ExecuteCommand("INSERT INTO Print" +
                "(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,PIc2,f80)" +
                "VALUES" +
                "('" + escapeSqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "'" +
                ",'" + escapeSqlText(txtAccName.Text) + "'" +
                ",'" + escapeSqlText(AccCityDist) + "'" +
                ",'" + escapeSqlText(AccCityReg) + "'" +
                ",'" + escapeSqlText(AccCountry) + "'" +
                ",'" + escapeSqlText(txtEntNo.Text) + "'" +
                ",'" + escapeSqlText(dtpDate.Text) + "'" +
                ",'" + escapeSqlText(txtSubTotal.Text) + "'" +
                ",'" + escapeSqlText(lblTaxAmount.Text) + "'" +
                ",'" + escapeSqlText(lblDescountTotal.Text) + "'" +
                ",'" + escapeSqlText(txtGenTotal.Text) + "'" +
                ",'" + escapeSqlText(word) + "'" +
                ",'" + escapeSqlText(cmbPayWay.Text) + "'" +
                ",'" + escapeSqlText(txtBook.Text) + "'" +
                ",'" + escapeSqlText(txtRemarks.Text) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "'" +
                ",'" + escapeSqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "'" +
                ",'" + escapeSqlText(barcodeFile) + "'" +
                ",'" + escapeSqlText(JournalNo) + "'" +
                ")");


                // Progress advances one step per inserted row, so it ends at the maximum set
                // above.
                frmLoading1.get_loading.progressBar1.Value = (i + 1);
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            } // End For
            dbLayer.close();

            // Only "print" prints and quits Access. Any other PrintMode, such as "prevew", leaves
            // Access open on a maximized preview for the user.
            if (PrintMode == "print")
            {



                objAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                objAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                // The preview window is kept hidden here because it is only used to send the
                // report to the printer.
                objAccess.Visible = false;
                try
                {
                    // The copy count comes from the single-print dialog or the group-print dialog,
                    // depending on printGroup. Print failures close Access and are passed on.
                    if (!printGroup)
                    { for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++) objAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing); }
                    // Both blocks test printGroup, so exactly one of them runs.
                    if (printGroup)
                    { for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++) objAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing); }

                }
                catch
                {
                    objAccess.CloseCurrentDatabase();
                    objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                    objAccess = null;
                    throw;
                }
                // Access is quit without saving once every copy has been sent.
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                objAccess = null;
            }
            else
            {


                objAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                // In preview mode Access is left running and visible; this method never closes it.
                objAccess.Visible = true;
                objAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                objAccess.DoCmd.Maximize();
            }//end if
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal. Null becomes empty, and each single quote
        /// is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            if (value == null) return string.Empty;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Same frozen check as printing, but it skips the printer dialog. Preview also goes
        /// through callPrint, so it is subject to the unposted and reprint rules and sets printed
        /// when it succeeds.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK .get_Ok .lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                PrintMode = "prevew";
                callPrint();
            }

        }

        /// <summary>
        /// Opens the account summary only when Get_Acc_Summry returns at least one row for the
        /// typed account.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary accSumary = new ALTENIX.PL.AccSummary();
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                accSumary.AccID = txtAccID.Text;
                accSumary.ShowDialog();
            }
        }

        /// <summary>
        /// Each tax checkbox reruns call_balance, so the totals follow the selected taxes.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax2_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax3_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax4_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        private void chkTax5_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Opens frmStockRecord on the current grid row's item. This requires column 59 of the
        /// user's menu permissions. The local rec here is a new frmStockRecord, not the form's rec.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {

            #region حساب الكمية على مركز تكلفة الصنف


            Gen gen = new Gen();

            DataTable per1 = new DataTable();
            per1 = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(per1.Rows[0][59].ToString()))
            {
                frmOK .get_Ok .lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK .get_Ok .lblText.ForeColor = Color.Red;
                frmOK .get_Ok .lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {



                frmStockRecord rec = new frmStockRecord();

                try
                {

                    rec.mode = 1;
                    rec.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    // position is zero-based: a value of 5 in column 1 of searach_Prd_by_ID gives
                    // position 4.
                    rec.position = Convert.ToInt32 (prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString())-1;
                    rec.ShowDialog();
                }
                catch
                {

                }



            }




            #endregion 


        }

        /// <summary>
        /// Commits any pending edit, then reformats one cell if its displayed text parses as a
        /// decimal. The text in Point_DT row 0, column col is placed after the decimal point of the
        /// pattern. For example, if it holds "00", 1234.5 becomes "1,234.50".
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();

            Decimal val;
            bool isDecimal;


            isDecimal = Decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out val);
            if (isDecimal)
                DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));//...data points

        }
        /// <summary>
        /// Adds the items checked in frmLoadStockGrp as new grid lines. It first drops blank lines,
        /// then fills each added line with the item's ID, name, quantity 1, units and default
        /// price. Finally it renumbers the rows and recalculates the totals.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            #region اضافة دفعة اصناف
            Int32 z = 0;

            frmLoadStockGrp g = new frmLoadStockGrp();
            g.ShowDialog();

            if (g.select != 1) return;


            Cursor.Current = Cursors.WaitCursor;

            //اولا ازالة الصف الجديد اذا لم يكن يحتوي على اصناف
            foreach (DataGridViewRow row2 in DGV_voucher.Rows) { row2.Selected = false; }

            // Every row with an empty item ID is selected, so the next loop can remove it. The
            // rows were all deselected first so that no other selected row is removed.
            foreach (DataGridViewRow row2 in DGV_voucher.Rows)
            {
                if (row2.Cells[1].FormattedValue.ToString() == string.Empty)
                    row2.Selected = true;
            }
            foreach (DataGridViewRow row2 in DGV_voucher.SelectedRows)
            {
                // The last grid row is skipped because it is the grid's new row, which cannot be
                // removed.
                if (row2.Index == DGV_voucher.Rows.Count - 1)
                {
                }
                else
                    DGV_voucher.Rows.Remove(row2);
            }

            (DGV_voucher.DataSource as DataTable).AcceptChanges();

            // Keeps at least two rows in dt1. If the second-to-last grid row already holds an
            // item, a blank row is added so that index z below points to an empty line.
            while (dt1.Rows.Count < 2)
                dt1.Rows.Add();
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();

            // z is the last row before the new row. For example, with 5 grid rows, filling starts
            // at index 3.
            z = (DGV_voucher.Rows.Count - 2);

            for (int x = 0; x < g.dataGridView1.Rows.Count; x++)
            {
                if (Convert.ToBoolean(g.dataGridView1.Rows[x].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[z][1] = g.dataGridView1.Rows[x].Cells[1].FormattedValue.ToString();//...id
                    dt1.Rows[z][2] = g.dataGridView1.Rows[x].Cells[2].FormattedValue.ToString();//...name
                    dt1.Rows[z][4] = "1";//...qnty

                    // FNgetPrdUnits fills the unit-related cells 3–6 for the row's item. These
                    // values must be in place before the price and the decimal formatting below.
                    str.FNgetPrdUnits(DGV_voucher.Rows[z].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[z].Cells[4].FormattedValue.ToString(), DGV_voucher, z, 3, 4, 5, 6, 1);
                    // Index 0 keeps the price FNgetPrdUnits set. Any other index reads the column
                    // one lower from get_Price_For_Multi_Units; for example, index 2 reads column
                    // 1.
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[z].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[z].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }

                    // The quantity cells 4–6 take their decimal places from Point_DT column 19,
                    // and the price cell 7 from column 18.
                    Decimal_Point_AddGrp(4, 19, z);
                    Decimal_Point_AddGrp(5, 19, z);
                    Decimal_Point_AddGrp(6, 19, z);
                    Decimal_Point_AddGrp(7, 18, z);

                    z++;
                    // A fresh blank row is added so the next checked item has a line at z + 1.
                    dt1.Rows.Add();

                }
            }
            // Row numbers and totals are recalculated once, after all items have been added.
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();

            #endregion


        }
    }
}
