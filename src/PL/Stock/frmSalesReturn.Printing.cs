/*
 * Handles the sales-return voucher screen's bulk actions, printing, attachment panel, group item
 * entry and account-field checks. Group post, unpost and delete first check the user's permission
 * flags. Each then opens a shared dialog over the book's voucher range and reloads balances if the
 * user confirms. For printing, a button first sets the `printGroup` and `PrintMode` fields, then
 * calls `callPrint`. `callPrint` either runs the FastReport path directly or starts a background
 * worker. That worker marshals `print()` back to the UI thread while a loading dialog is shown
 * modally. `print()` refills the Print table row by row and then prints or previews an Access
 * report. The `printed` flag is set after a successful print and blocks reprinting when the admin
 * option forbids it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.Properties;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using Control = System.Windows.Forms.Control;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewEditMode = System.Windows.Forms.DataGridViewEditMode;
using Font = System.Drawing.Font;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;
using Object = System.Object;
using RadioButton = System.Windows.Forms.RadioButton;
using TextBox = System.Windows.Forms.TextBox;

namespace ALTENIX.PL.Stock
{
    
    public partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Group unpost runs two checks in turn. A true column 4 of the admin-user row (read-only)
        /// stops it, and so does a false column 3 (unpost permission). It then opens the shared
        /// posting dialog from the start number to the book's last sales-return number.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            DataTable dt = new DataTable();
            // Each permission check and this lookup run a fresh query. The book number is parsed
            // with `Convert.ToInt32`, so the text box must hold a valid integer.
            dt = this.acc.get_last_Sreturn_no(Convert.ToInt32(this.txtBookNo.Text));
            // No rows means the book has no sales returns yet, so the action ends silently without
            // opening the dialog.
            if (dt.Rows.Count == 0) return;


            ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
            frm.lblFrom1.Text = this.txtStartNo.Text;
            // The end of the range is the first column of the last returned row.
            frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text =this.txtBookNo.Text;
            frm.lblVoucher.Text = "الغاء ترحيل جماعي لمرتجعات المبيع";
            frm.voucher = "Sreturn";
            frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
            // The same `frmPostEnt` dialog serves both directions; `btnPost_Click` passes "post"
            // and this handler passes "unpost".
            frm.act = "unpost";
            frm.ShowDialog();
            // A `select` of 1 means the user confirmed. Balances are recomputed before the reload
            // so the refreshed form shows the new posting state.
            if (frm.select == 1)
            {
                this.gen.update_all_balance();
                this.btnReload.PerformClick();
            }
        }

        /// <summary>
        /// Resets the highlight colour, then clears both the id and the name when the account
        /// lookup returns no rows. This keeps an unknown id from staying next to a stale name.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = System.Drawing.Color.White;
            if (this.rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
           
        }

        /// <summary>
        /// Toggles the attachment panel. On show, the current geometry of `tabControl1` is saved
        /// and the control shrinks to 60% of its width, moved right by 40%. `tabControl2` gets the
        /// freed 40%. For example, a width of 1000 at x=10 becomes 600 at x=410, with a 400-wide
        /// panel. On hide, the saved geometry is restored.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                this.tabxL = this.tabControl1.Location.X;
                this.tabyL = this.tabControl1.Location.Y;
                this.tabH = tabControl1.Size.Height;
                this.tabW = tabControl1.Size.Width;
                tabControl1.Size = new Size(Convert.ToInt32(this.tabW - this.tabW * 0.4), this.tabH);
                // Subtracting the negated 40% moves the control right: x - (-(0.4w)) equals x +
                // 0.4w.
                tabControl1.Location = new Point(this.tabxL - (Convert.ToInt32(-(this.tabW * 0.4))), this.tabyL);
                this.tabControl2.Size = new Size(Convert.ToInt32(this.tabW * 0.4), tabControl2.Height);
                this.tabControl2.Visible = true;
                IsShow = true;
                // A form must have `TopLevel` false before it can be added to another control's
                // `Controls` collection; otherwise WinForms throws.
                this.DocNovigatAttach.TopLevel = false;
                this.DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                this.DocNovigatAttach.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabControl2.Controls.Add(DocNovigatAttach);
                this.DocNovigatAttach.Doc = this.txtDoc.Text;

                this.DocNovigatAttach.Show();
                // The grid's width changed with the tab control, so the column widths are
                // recomputed.
                this.auto_size_col(this.DGV_voucher, 0);
             
                this.btnSwtch.ToolTipText = "اخفاء مرفقات السند";
               this.btnSwtch.Image = Resources.Hide;
               this.tabPage1.HorizontalScroll.Value = 100;
               this.tabPage1.PerformLayout();
               this.DocNovigatAttach.Doc = this.txtDoc.Text;
               // The document number is assigned before `get_attachNovigate`, so the attachments
               // loaded belong to the current voucher.
               this.DocNovigatAttach.get_attachNovigate();
            }
            else
            {
              
                // Restores the geometry saved on the last show; these fields are only filled in
                // the show branch.
                tabControl1.Size = new Size(this.tabW, this.tabH);
                tabControl1.Location = new Point(this.tabxL, this.tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                this.auto_size_col(this.DGV_voucher, 0);
                this.btnSwtch.ToolTipText = "اظهار مرفقات السند";
                this.btnSwtch.Image =Resources.image_link;
            }
         
            
        }
        /// <summary>
        /// Replaces an empty or all-zero date text with the current date, so the picker never keeps
        /// a placeholder value.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" || dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// `DoEvents` lets pending paint messages finish before the work below. Column sizing runs
        /// only on the first show, while `isLoading` is still true, and the flag is then cleared.
        /// </summary>
        private void frmSalesReturn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (isLoading)
                this.auto_size_col(this.DGV_voucher, 0);
            isLoading = false;
            dateTextValidate(dtpDate);
           load();
            // `Tbc` is never added to the form, so moving `tabPage2` and `tabPage3` into it
            // removes them from `tabControl1`. This happens when column 5 of the permission row
            // for command "13" is false.
            TabControl Tbc=new TabControl();
        if(!Convert.ToBoolean(gen.getUserSecureCmdPermission("13").Rows[0][5].ToString()))
        {
                tabPage3.Parent = Tbc;
                tabPage2.Parent = Tbc;
                this.tabControl1.Refresh();
        }
        }


        

        /// <summary>
        /// Group delete first asks `UserCmdMsg` for command "13", action 4, and stops if it returns
        /// true. It then checks only the read-only flag before opening the group-delete dialog over
        /// the same voucher range used by posting.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("13", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            DataTable dt = new DataTable();
            dt = this.acc.get_last_Sreturn_no(Convert.ToInt32(this.txtBookNo.Text));
            // An empty result means the book has no vouchers to delete, so no dialog is shown.
            if (dt.Rows.Count == 0) return;


            Voucher.frmDeleteGroup frm = new Voucher.frmDeleteGroup();
            frm.lblFrom1.Text = this.txtStartNo.Text;
            frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = this.txtBookNo.Text;
            frm.lblVoucher.Text = "حذف جماعي لمرتجعات المبيع";
            frm.voucher = "Sreturn";
            frm.chkAll.Text = "حذف كامل الدفتر";
            frm.ShowDialog();
            // After a confirmed delete, balances are rebuilt and the form reloads so deleted
            // vouchers disappear from view.
            if (frm.select == 1)
            {
                this.gen.update_all_balance();
                this.btnReload.PerformClick();
            }
            
            
        
        }

        /// <summary>
        /// Group post uses a local `Gen` instance for both the permission checks and the final
        /// balance update. Column 5 of the admin-user row is the posting permission checked here.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
             Gen gen = new Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            DataTable dt = new DataTable();
            dt = this.acc.get_last_Sreturn_no(Convert.ToInt32(this.txtBookNo.Text));
            if (dt.Rows.Count == 0) return;


          
            ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
            frm.lblFrom1.Text = this.txtStartNo.Text;
            frm.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = this.txtBookNo.Text;
            frm.lblVoucher.Text = "ترحيل جماعي لمرتجعات المبيع";
            frm.voucher = "Sreturn";
            frm.chkAll.Text = "ترحيل كامل الدفتر";
            // "post" tells the shared dialog to post the range; the unpost handler sends "unpost".
            frm.act = "post";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                gen.update_all_balance();
                this.btnReload.PerformClick();
            }
        }

        /// <summary>
        /// A frozen voucher cannot be printed. Otherwise `printGroup` is cleared, so `print()`
        /// takes the copy count from the printer dialog, and `PrintMode` is set to "print".
        /// `callPrint` runs only when the printer dialog is confirmed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        { 
                      
                    if (lblPost.Text == "مجمّد")
                    {
                        (frmOK.get_Ok).lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                        (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                        (frmOK.get_Ok).ShowDialog();
                        return;
                    }
                    
                    else
                    {
                        printGroup = false;
                        PrintMode = "print";
                        frmSelectPrenter.get_SelectPrenter.ShowDialog();
                        if (frmSelectPrenter.get_SelectPrenter.select == 1)
                           this.callPrint();

                       
                    }
        }

        /// <summary>
        /// Two admin options gate printing. Column 2 false blocks vouchers whose status label shows
        /// unposted. Column 3 false blocks a second print once `printed` is set in this form.
        /// Column 0 of the FastReport setting then picks the path: FastReport runs synchronously
        /// here, while the Access path runs through a background worker.
        /// </summary>
        public void callPrint()
        {

            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            else if (printed && !Convert.ToBoolean(gen.get_admin_option().Rows[0][3].ToString()))
            {
                (frmOK.get_Ok).lblText.Text = "خطأ أمني . غير مسموح بطباعة الفاتورة أكثر من مرة";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            ///FASTREPORT
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                   try
                       {
                         // The account summary is loaded into `summry` before `PrintFastReport` is
                         // called.
                         summry = this.rec.Get_Acc_Summry(this.txtAccID.Text);
                        PrintFastReport();
                    // The voucher is marked printed in the database under "SReturn" with the
                    // internal id from `txtLastIntID`.
                    gen.set_Vocher_printed("SReturn", txtLastIntID.Text);

                    // `printed` is set only after a successful print, so a failed attempt does not
                    // trigger the print-once rule.
                    printed = true;
                    return;
                }
                catch
                {
                   
                        (frmOK.get_Ok).lblText.Text = "تعذر فتح ملف التقارير";
                        (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                        (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                        (frmOK.get_Ok).ShowDialog();
                        return;
                    
                }
            }
            else
            {
                // The worker's `DoWork` handler is `Print_DoWork`, which does the Access report
                // work.
                System.ComponentModel.BackgroundWorker worker = null;
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Print_DoWork);
                worker.RunWorkerAsync();

                // `ShowDialog` throws if the form is already visible, so the shared loading form
                // is hidden first.
                frmLoading1.get_loading.Visible = false;
                // `ShowDialog` blocks here until `Print_DoWork` closes the loading form.
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();

            }
            
        }

        /// <summary>
        /// The whole body runs through `Invoke` on the UI thread, because `print()` reads and
        /// writes controls. The worker thread only waits for it to finish. Any exception from
        /// `print()` or the printed-flag update shows a report error instead of propagating.
        /// </summary>
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                try
                {
                    print();
                    gen.set_Vocher_printed("SReturn", txtLastIntID.Text);
                    printed = true;
                }
                catch
                {
                    

                        (frmOK.get_Ok).lblText.Text = "تعذر فتح ملف التقارير";
                        (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                        (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                        (frmOK.get_Ok).ShowDialog();
                        
                }

                // Closing the loading form ends the modal `ShowDialog` in `callPrint`. It runs
                // after both success and failure, so the dialog never stays open.
                frmLoading1.get_loading.Close();


            }

              ));



        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; null is
        /// returned unchanged. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Collects the header values, rebuilds the barcode image and converts the total to words.
        /// It then clears the Print table and inserts one row per grid row except the last. Finally
        /// it opens the Access report, either printing it hidden or previewing it visibly,
        /// depending on `PrintMode`.
        /// </summary>
        private void print()
        {
            // Stays empty when no journal voucher exists for this document, and is then stored as
            // empty in column f80.
            string currentVocher = "";
            if(gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count>0)
                 currentVocher =gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
              
            string currency = "";

                string rep = "";
                // A single space is the default for the three account fields when no account id is
                // entered.
                string AccG = " ";
                string AccT = " ";
                string AccRD = " ";

                if (this.txtAccID.Text != string.Empty)
                {
                    // The print info is queried once per field, taking columns 0, 1 and 2 of the
                    // first row.
                    AccG = gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][0].ToString();
                    AccT = gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][1].ToString();
                    AccRD = gen.get_cast_info_to_print(this.txtAccID.Text).Rows[0][2].ToString();
                }

                // The progress maximum is one less than the row count, matching the number of rows
                // the insert loop writes.
                frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count-1;
                frmLoading1.get_loading.progressBar1.Value = 0;
                frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
                frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
                frmLoading1.get_loading.Update();

                // Access is started before the data steps, so the failure branch for opening the
                // connection must quit it.
                Microsoft.Office.Interop.Access.Application accapp = new
  Microsoft.Office.Interop.Access.Application();
                ALTENIX.BL.Gen gn = new ALTENIX.BL.Gen();
                // With no report chosen, the default report name comes from row 17, column 1 of
                // the report list. Otherwise the chosen name kept in the button text is used.
                if (btnSelectReport.Text == string.Empty)
                    rep = gn.get_report().Rows[17][1].ToString();
                else
                    rep = btnSelectReport.Text;

                string tmpBarPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
                        string vouchercode;
                        try
                        {
                            // The old image is deleted first, so a barcode from an earlier voucher
                            // is never reused. The surrounding catch swallows any failure here.
                            if (System.IO.File.Exists(tmpBarPath)) System.IO.File.Delete(tmpBarPath);
                            vouchercode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

                            // The barcode image is only regenerated for a 12-character code. Any
                            // other length, or any failure, leaves no file there, and the path is
                            // still passed to the report.
                            if (vouchercode.Length == 12)
                            {
                                BarcodeLib.Barcode barCodeCreator = new BarcodeLib.Barcode();
                                barCodeCreator.EncodedType = BarcodeLib.TYPE.CODE39;
                                barCodeCreator.Height = 50;
                                barCodeCreator.BackColor = System.Drawing.Color.White;
                                barCodeCreator.ForeColor = System.Drawing.Color.Black;
                                barCodeCreator.IncludeLabel = true;
                                barCodeCreator.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                                barCodeCreator.AlternateLabel = vouchercode;
                                barCodeCreator.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                // Encodes the code as CODE39, with the voucher code printed as a
                                // label centred under the bars.
                                System.Drawing.Image imgBarCode = barCodeCreator.Encode(BarcodeLib.TYPE.CODE39, vouchercode);
                                imgBarCode.Save(System.AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");

                            }
                        }
                        catch
                        {}

                         DataAccessLayer1 d = new DataAccessLayer1();
             List<CurrencyInfo> MyUnits = new List<CurrencyInfo>();
            MyUnits.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            ToWord decConvertAr = null;
            try
            {

                // If the total text does not parse as a decimal, the catch leaves `currency`
                // empty, and the amount-in-words field is printed blank. The `chkEnglish` box
                // picks English words over Arabic.
                decConvertAr = new ToWord(Convert.ToDecimal(txtGenTotal.Text), MyUnits[0]);
                if (!chkEnglish.Checked)
                currency = decConvertAr.ConvertToArabic();
                else
                    currency = decConvertAr.ConvertToEnglish();


            }
            catch
            {
            }

            gn.add_owner_to_rep();
            try
            {
                // If the data connection cannot open, Access is quit without saving and the method
                // returns without printing.
                d.open();
            }
            catch
            {
                accapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                accapp = null;
               
                return;
            }
            // Clears all earlier rows, so the report shows only the current voucher.
            d.ExecuteCommand("DELETE FROM Print");

            int i;

            // The loop runs to `RowCount - 2`, so the last grid row is never inserted. For
            // example, 5 grid rows give inserts for i = 0 to 3.
            for (i = 0; i <= DGV_voucher.RowCount - 1 - 1; i++)
            {
                // Maps the row to the table. F1–F18 get grid cells 0–17, F19 the account name and
                // F20–F22 the account print info. F23 gets the entry number, F24 the date and
                // F25–F28 the subtotal, tax, discount and total. F29 gets the amount in words, F30
                // the pay way, F31 the book and F32 the remarks. F33–F34 get cells 18–19, PIc2 the
                // barcode path and f80 the journal voucher.
                d.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,F26,F27,F28,F29,F30,F31,F32,F33,F34,PIc2,f80)" +
               
               "VALUES('" + sqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) +
               "','" + sqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','"
               + sqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" 
               + sqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" 
               + sqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" 
               + sqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','"
               + sqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" 
               + sqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "','" 
               + sqlText(DGV_voucher.Rows[i].Cells[16].Value.ToString()) + "','" + sqlText(DGV_voucher.Rows[i].Cells[17].Value.ToString()) + "','" 
               + sqlText(txtAccName.Text) + "','" + sqlText(AccG) + "','" + sqlText(AccT) + "','" + sqlText(AccRD) + "','" + sqlText(txtEntNo.Text) + "','" + sqlText(dtpDate.Text) + "','" 
                            + sqlText(txtSubTotal.Text) + "','" + sqlText(lblTaxAmount.Text) + "','" + sqlText(lblDescountTotal.Text) + "','" + sqlText(txtGenTotal.Text) + "','" 
                            + sqlText(currency) + "','" + sqlText(cmbPayWay.Text) + "','" + sqlText(txtBook.Text) + "','" + sqlText(txtRemarks.Text) + "','" + sqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "','" 
                            + sqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "','" + sqlText(tmpBarPath) + "','" + sqlText(currentVocher) + "')");

                // Progress and the counter advance one step per inserted row.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            d.close();

            // Any `PrintMode` other than "print", such as "prevew" from the preview button, takes
            // the visible-preview branch.
            if (PrintMode == "print")
            {
                
                
                    // The report database path comes from the `reportDir` setting, trimmed of
                    // surrounding spaces.
                    accapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                    accapp.DoCmd.OpenReport(rep, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

                    // In print mode the report is opened as a hidden preview only to feed
                    // PrintOut. The copy count comes from the group-print dialog when printGroup
                    // is set, otherwise from the printer selection dialog. A PrintOut error
                    // closes the database and is passed on to the caller.
                    accapp.Visible = false;
                    // A `PrintOut` failure closes the database and quits Access before rethrowing.
                    // `Print_DoWork` catches it, shows the report error and leaves `printed`
                    // false.
                    try
                    {
                        // The two copy-count sources are exclusive: the printer selection dialog
                        // for a single print, and the print-all dialog when `printGroup` is set.
                        // Both use `Convert.ToInt32`, so a non-integer count throws.
                        if (!printGroup)
                            for (i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                                accapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        if (printGroup)
                            for (i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                                accapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);

                    }
                    catch
                    {
                        accapp.CloseCurrentDatabase();
                        accapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                        throw;
                    }
              
                // After all copies are sent, Access closes without saving and the reference is
                // dropped.
                accapp.CloseCurrentDatabase();
                accapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                accapp = null;
               
            }
            else
            {

                // The preview branch leaves Access visible, maximized and running, so the user can
                // view and close the report.
                accapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                accapp.Visible = true;
                  accapp.DoCmd.OpenReport(rep, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                accapp.DoCmd.Maximize();

            }

        }

        /// <summary>
        /// Preview skips the printer selection dialog and calls `callPrint` directly, blocked only
        /// when the voucher is frozen. `printGroup` is read only in print mode, so it is left as is
        /// here.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                (frmOK.get_Ok).lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            else
            {
                PrintMode = "prevew";
                callPrint();
                
            }

        }

        /// <summary>
        /// The account summary form opens only when the summary query returns rows for the entered
        /// account id.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary frm = new ALTENIX.PL.AccSummary();
            if (this.rec.Get_Acc_Summry(this.txtAccID.Text).Rows.Count > 0)
            {
                frm.AccID = this.txtAccID.Text;

                frm.ShowDialog();
            }
            
        }

        /// <summary>
        /// Requires column 59 of the user's menu permissions. It then opens the stock record at the
        /// current row's product. The position is the looked-up value minus one; for example, a
        /// stored "7" gives position 6. Any failure, such as no current row or an unknown product,
        /// is swallowed.
        /// </summary>
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dtPermission = new DataTable();
            dtPermission = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dtPermission.Rows[0][59].ToString()))
            {
                (frmOK.get_Ok).lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                (frmOK.get_Ok).lblText.ForeColor = System.Drawing.Color.Red;
                (frmOK.get_Ok).lblText.BackColor = SystemColors.GradientInactiveCaption;
                (frmOK.get_Ok).ShowDialog();
                return;
            }
            
                Stock.frmStockRecord frm = new Stock.frmStockRecord();
                try
                {
                    frm.mode = 1;
                    frm.txtPosition.Text = this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    frm.position = Convert.ToInt32(this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    
                    frm.ShowDialog();
                }
                catch
                {
                }
            
        }

        /// <summary>
        /// Ends the edit so the cell value is committed. If the formatted text parses as a decimal,
        /// it rewrites the value with thousands separators and the decimal pattern taken from
        /// `Point_DT` column `col`. For example, a pattern of "00" gives "#,0.00", turning 1234.5
        /// into "1,234.50". Non-numeric text is left as is.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            DGV_voucher.EndEdit();
            decimal d;
            bool isNumeric = decimal.TryParse(this.DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out d);
            if (isNumeric)
                this.DGV_voucher.Rows[row].Cells[cell].Value =
                    Convert.ToString(
                        string.Format("{0:#,0." + this.Point_DT.Rows[0][col] + "}",
                            Convert.ToDecimal(this.DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }

        

        /// <summary>
        /// Adds the products checked in the group dialog. It first removes rows with no product id,
        /// keeping the last row, and ensures the table has a blank row to fill. Each checked
        /// product is then written at index `c` with quantity 1, units, an optional default price
        /// and decimal formatting, and a new blank row is appended. Finally, rows are renumbered
        /// and totals recomputed.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int c = 0;
            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The selection is cleared first, so the next loop selects only rows whose product
                // cell is empty.
                foreach (DataGridViewRow r1 in DGV_voucher.Rows)
                {
                   
                    r1.Selected = false;
                }
                foreach (DataGridViewRow r1 in DGV_voucher.Rows)
                {
                    if (r1.Cells[1].FormattedValue.ToString() == string.Empty)
                        r1.Selected = true;
                }
                foreach (DataGridViewRow r in DGV_voucher.SelectedRows)
                {
                    // The grid's last row is never removed, so there is always a row to type into.
                    if (r.Index == DGV_voucher.Rows.Count - 1) { continue; }  

                    DGV_voucher.Rows.Remove(r);
                }
                (DGV_voucher.DataSource as DataTable).AcceptChanges();
                // At least two data rows are kept, so the `Rows.Count - 2` index used below always
                // exists.
                while (this.dt1.Rows.Count < 2)
                    this.dt1.Rows.Add();
                // If the second-to-last row already holds a product, a blank row is added so `c`
                // lands on an empty row.
                if ((this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2]).Cells[1].FormattedValue.ToString() !=
                    string.Empty)
                    this.dt1.Rows.Add();
                // The first product goes into the row just before the grid's last row.
                c = (this.DGV_voucher.Rows.Count - 2);


                for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()) == true)
                    {
                        this.dt1.Rows[c][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                        this.dt1.Rows[c][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                        dt1.Rows[c][4] = "1";
                        str.FNgetPrdUnits(DGV_voucher.Rows[c].Cells[1].Value.ToString(),
                            1, DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString(), DGV_voucher, c, 3, 4, 5, 6, 1);
                        // Index 0 means no default price. Any other index reads price column index
                        // − 1 of the product's price table; for example, index 2 reads column 1.
                        if (this.cmbDefultPrice.SelectedIndex != 0)
                        {
                            this.DGV_voucher.Rows[c].Cells[7].Value =
                                this.str.get_Price_For_Multi_Units(this.DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString(),
                                    1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                        }

                        
                        // Quantity-type cells 4–6 use decimal setting column 19, and the price
                        // cell 7 uses column 18.
                        Decimal_Point_AddGrp(4, 19, c);
                        Decimal_Point_AddGrp(5, 19, c);
                        Decimal_Point_AddGrp(6, 19, c);
                        Decimal_Point_AddGrp(7, 18, c);

                        c++;
                        // Adding a row after each product keeps `c` pointing at a fresh empty row
                        // for the next checked item.
                        this.dt1.Rows.Add();
                    }
                }
                this.row_num(this.DGV_voucher);
                this.call_balance();

                this.DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// The current discount account id, if any, is stored in the `AccID` setting before the
        /// search dialog opens. A confirmed choice fills both the id and the name. Any exception is
        /// swallowed, and `set_optons` runs either way.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (this.txtRDescounID.Text != string.Empty)
                    Properties.Settings.Default.AccID = this.txtRDescounID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    this.txtRDescounID.Text =
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    this.txtRDescounName.Text =
                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                
            }

            catch
            {
            }

            set_optons();
        }

        /// <summary>
        /// The chosen report name is stored as the button text, which `print()` later reads as the
        /// report to open. A missing selection throws inside the try and is ignored.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.PL.frmPrintDialog frm = new frmPrintDialog();
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    btnSelectReport.Text = frm.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch
            {
            }

            
        }

        /// <summary>
        /// Tax setup needs a book number. On confirmation the options are reread, so changed tax
        /// settings apply to this form.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Stock.frmTaxSetUP frm = new frmTaxSetUP();
            if (this.txtBookNo.Text == string.Empty)
                return;
            frm.Voucher = "Sreturn";
            frm.Book =this.txtBookNo.Text;
            frm.ShowDialog();
            if (frm.select == 1)
                this.read_option();
        }

        /// <summary>
        /// Each tax checkbox recomputes the totals, so the displayed tax follows the ticked boxes.
        /// </summary>
        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        private void chkTax2_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        private void chkTax3_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        private void chkTax4_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        private void chkTax5_CheckedChanged(object sender, EventArgs e)
        {
            this.call_balance();
        }

        /// <summary>
        /// Leaving a row resizes the columns to fit the edited content.
        /// </summary>
        private void DGV_voucher_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.auto_size_col(this.DGV_voucher, 0);
        }

        private void frmSalesReturn_Enter(object sender, EventArgs e)
        {
            this.auto_size_col(this.DGV_voucher, 0);
        }

        /// <summary>
        /// As with the other account fields, an id with no matching account is cleared along with
        /// its name.
        /// </summary>
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            if (this.rec.Search_acc_name(this.txtCashID.Text).Rows.Count == 0)
            {
                this.txtCashID.Clear();
                this.txtCashName.Clear();
            }
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            if (this.rec.Search_acc_name(this.txtSalesID.Text).Rows.Count == 0)
            {
                this.txtSalesID.Clear();
                this.txtSalesName.Clear();
            }
        }

        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            if (this.rec.Search_acc_name(this.txtDescounID.Text).Rows.Count == 0)
            {
                this.txtDescounID.Clear();
                this.txtDescounName.Clear();
            }
        }

        private void txtRDescounID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtRDescounID.Text).Rows.Count == 0)
            {
                txtRDescounID.Clear();
                txtRDescounName.Clear();
            }
        }

        /// <summary>
        /// On confirmation, the origin id is kept in `Item_orgin` and the origin name is shown as
        /// the button text.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin frm = new frm_ItemOrigin();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                Item_orgin = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

       
    }

  
}
