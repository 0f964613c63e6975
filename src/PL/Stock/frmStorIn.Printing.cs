/*
 * Handles the toolbar actions of the stock-in voucher form: renumbering and checking the book
 * sequence, bulk and single posting, unposting and deletion, freezing, report selection and
 * printing. Most write actions first read the current user's permission row from
 * gen.chech_admin_user and stop with a message dialog when a flag forbids the action. Bulk actions
 * pass the start number, book number and last voucher number to a separate dialog. When that
 * dialog returns select 1, balances are recomputed and the form reloads through btnReload.
 * Printing goes either to PrintFastReport or to an Access report fed row by row from DGV_voucher
 * through the Print table. Messages, confirmations and progress all use the shared instances
 * reached through frmOK.get_Ok, frmTowBtn.get_TowBtn and frmLoading1.get_loading.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL;
using ALTENIX.PL.Voucher;
using ALTENIX.Properties;
using Microsoft.Office.Interop.Access;
using System.Data;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorIn : Form
    {
        /// <summary>
        /// Renumbers the vouchers of the current book. It needs a user whose read-only flag is
        /// false, a non-blank document name, an empty list from book.recycle() and a confirmed
        /// prompt. set_optons runs before numbering starts, and on success the form reloads through
        /// btnReload so the new numbers show.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Column 4 of the user's permission row acts as the read-only flag; a true value ends
            // the handler before anything is changed.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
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
                txtDocName.Focus();
                return;
            }
            set_optons();
            // The start number is passed one lower, so a txtStartNo of 100 gives num1 = 99. A
            // non-numeric start number makes Convert.ToInt32 throw here, after set_optons has
            // already run.
            int num1 = Convert.ToInt32(txtStartNo.Text) - 1;
            // Renumbering is refused while book.recycle() returns any row; the else branch reports
            // that the recycle bin is not empty.
            if (book.recycle().Rows.Count <= 0)
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Only select == 1 from the two-button dialog counts as a yes; any other value
                // leaves the book untouched without a message.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    acc.sort_StorIn_no(Convert.ToInt32(txtBookNo.Text), num1);
                    frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    // PerformClick reuses the reload handler so the grid and navigation reflect
                    // the renumbered book.
                    this.btnReload.PerformClick();
                }
            }
            else
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Reports whether the book's numbering is in order by comparing the two values in the
        /// first row returned by acc.chck_StorIn_sort: equal values give the success message,
        /// different ones the error. Nothing is shown when dt is empty, when the query returns no
        /// row, or when its first value is blank.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            int num = 0;
            // The query is executed again for every check and comparison below, up to four times
            // per click, so each read sees the database as it is at that moment.
            if (acc.chck_StorIn_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_StorIn_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;
            // Both values are parsed as Int64. For example, 25 and 25 keep num at 0 and show the
            // success text, while 25 and 24 set num to 1 and show the red error. A non-numeric
            // value throws here.
            if (Convert.ToInt64(acc.chck_StorIn_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_StorIn_sort(txtBookNo.Text).Rows[0][1].ToString()))
                num = 1;
            if (num == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // After the error dialog the handler stops, so only one of the two messages is shown
            // per click.
            if (num != 0)
                return;
            frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// Opens the bulk posting dialog for the current book, provided the read-only flag is false
        /// and column 5 of the permission row is true.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // An empty result from get_last_StorInNo means the book has no vouchers, and the
                // handler returns silently.
                DataTable dataTable = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                if (dataTable.Rows.Count == 0)
                    return;
                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = txtStartNo.Text;
                // The first column of the last returned row goes into lblEntCount, alongside
                // txtStartNo in lblFrom1 and the book number, giving the dialog its range.
                frmPostEnt.lblEntCount.Text = dataTable.Rows[dataTable.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "ترحيل جماعي لأوامر الادخال";
                // voucher and act tell the shared frmPostEnt form which document type and
                // direction to process; btnUnPostAll uses the same form with act "unpost".
                frmPostEnt.voucher = "Storin";
                frmPostEnt.chkAll.Text = "ترحيل كامل الدفتر";
                frmPostEnt.act = "post";
                frmPostEnt.ShowDialog();
                if (frmPostEnt.select == 1)
                {
                    // Balances are recomputed before the reload so the refreshed form shows totals
                    // after posting.
                    this.gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Mirrors btnPost_Click with act "unpost", gated on column 3 of the permission row instead
        /// of column 5.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dataTable = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                if (dataTable.Rows.Count == 0)
                    return;
                frmPostEnt frmPostEnt = new frmPostEnt();
                frmPostEnt.lblFrom1.Text = txtStartNo.Text;
                frmPostEnt.lblEntCount.Text = dataTable.Rows[dataTable.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "الغاء ترحيل جماعي لأوامر الادخال";
                frmPostEnt.voucher = "Storin";
                frmPostEnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frmPostEnt.act = "unpost";
                frmPostEnt.ShowDialog();
                if (frmPostEnt.select == 1)
                {
                    this.gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Opens the bulk delete dialog for the current book once gen.UserCmdMsg("21", 4) returns
        /// false and the read-only flag is false.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // A true return from UserCmdMsg ends the handler before the permission row is read.
            if (this.gen.UserCmdMsg("21", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dataTable = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));
                if (dataTable.Rows.Count == 0)
                    return;
                // frmDeleteGroup receives the same range fields as the posting dialog; a select of
                // 1 afterwards triggers the balance update and reload.
                frmDeleteGroup frmDeleteGroup = new frmDeleteGroup();
                frmDeleteGroup.lblFrom1.Text = txtStartNo.Text;
                frmDeleteGroup.lblEntCount.Text = dataTable.Rows[dataTable.Rows.Count - 1][0].ToString();
                frmDeleteGroup.txtBookNo.Text = txtBookNo.Text;
                frmDeleteGroup.lblVoucher.Text = "حذف جماعي لأوامر الادخال";
                frmDeleteGroup.voucher = "Storin";
                frmDeleteGroup.chkAll.Text = "حذف كامل الدفتر";
                frmDeleteGroup.ShowDialog();
                if (frmDeleteGroup.select == 1)
                {
                    this.gen.update_all_balance();
                    this.btnReload.PerformClick();
                }
            }
        }

        /// <summary>
        /// Deletes the displayed voucher: it flags it deleted, moves it and its entry details to
        /// the recycle list and recomputes balances. It then refreshes dt and adjusts the
        /// navigation buttons around the new position. The guards run in order: UserCmdMsg,
        /// read-only flag, reservation by another device, right to delete checked vouchers, then
        /// frozen status.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.gen.UserCmdMsg("21", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (this.gen.ChkDocRes(this.txtLastIntID.Text, "StorIn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + this.gen.ChkDocRes(this.txtLastIntID.Text, "StorIn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && this.chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A posted voucher gets only an informational dialog here; control then continues
                // to the delete confirmation below.
                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الأمر الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return;
                // After confirmation the voucher is flagged deleted, its header and entry details
                // are sent to the recycle list, and both are set back to the not-posted status.
                this.gen.setDocDeleted(this.txtDoc.Text, true);
                this.acc.sent_StorIn_no_to_recycle(this.txtDoc.Text);
                this.acc.sent_ent_detles_to_recycle(this.txtDoc.Text);
                this.acc.post_StorIn_no(this.txtDoc.Text, "غير مرحل");
                this.acc.post_ent_deteles(this.txtDoc.Text, "غير مرحل");
                // position is zero-based and txtPosition shows it plus one; deleting at position 3
                // gives position 2 and txtPosition "3".
                --this.position;
                this.txtPosition.Text = (this.position + 1).ToString();
                this.gen.update_all_balance();
                // dt is reloaded after the balance update, so the button checks below use the
                // book's voucher list as it stands after the delete.
                this.dt = this.acc.get_last_StorInNo(Convert.ToInt32(this.txtBookNo.Text));
                // The recycle button image on the main form is chosen by whether gen.recycle()
                // returns any row.
                if (this.gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
                // Deleting the voucher at position 0 gives position -1 and txtPosition "0", which
                // is clamped back to "1" while the per-voucher buttons are disabled.
                if (Convert.ToInt32(this.txtPosition.Text) <= 0)
                {
                    this.txtPosition.Text = "1";
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnPrint.Enabled = false;
                    this.btnDuplicatVocher.Enabled = false;
                    this.btnExportToExel.Enabled = false;
                }
                if (this.position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                // These two tests overlap when txtPosition equals dt.Rows.Count - 1. For 5 rows
                // and txtPosition "4" both run, and the second leaves Next and Last enabled. Only
                // a txtPosition above the last index keeps them disabled.
                if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(this.txtPosition.Text) <= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                // position 0 disables Back and First; position -1 matches neither position test
                // and leaves those buttons as they were.
                if (this.position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
                // Reloads the current voucher header and details; any exception here is swallowed
                // and leaves the fields as they were.
                try
                {
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Prints the current voucher once the printer selection dialog returns select 1; frozen
        /// vouchers are refused.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // printGroup false makes print() take the copy count from frmSelectPrenter rather
                // than frmPrintAll. PrintMode "print" sends the report to the printer instead of a
                // visible preview.
                this.printGroup = false;
                this.PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select != 1)
                    return;
                this.callPrint();
            }
        }


        /// <summary>
        /// Chooses the printing path. The admin option in column 2 decides whether not-posted
        /// vouchers may be printed. Column 0 of getFastReportRpt then picks the Access report path
        /// when false and PrintFastReport when true.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && this.lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // The worker's DoWork marshals print() straight back to the UI thread through
                // Invoke. The work therefore runs while the modal loading dialog below pumps
                // messages, and its Close ends that ShowDialog.
                var backgroundWorker = new System.ComponentModel.BackgroundWorker();
                backgroundWorker.DoWork += Print_DoWork;
                backgroundWorker.RunWorkerAsync();
                // ShowDialog throws on a form that is already visible, so the shared loading form
                // is hidden first.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                // Any exception from PrintFastReport is reported as a failure to open the report
                // file.
                try
                {
                    this.PrintFastReport();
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
        /// Runs on the worker thread but does nothing there except Invoke. Invoke blocks the worker
        /// until print() and the dialog close have finished on the UI thread.
        /// </summary>
        public void Print_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                // Close runs after both success and a caught failure, so the modal loading dialog
                // ends in either case.
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Doubles each single quote so the value sits inside the single-quoted literals of the
        /// INSERT in print(); it's becomes it''s, and null becomes an empty string.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the Access report data for the current voucher and opens the report. It prepares
        /// the barcode image and the amount in words, then clears the Print table. It inserts one
        /// row per voucher grid line with the header fields repeated on each row, and the loading
        /// dialog's progress bar counts the inserted rows.
        /// </summary>
        void print()
        {
            string text1 = "";
            // The first column of getCurrentJournalVocherOP's first row goes into f80 of every
            // inserted row; with no row it stays empty.
            if (this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows.Count > 0)
                text1 = this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows[0][0].ToString();
            string reportName = "";
            string empty = "";
            string str1;
            // The progress maximum is the grid row count minus one, matching the insert loop
            // below, which stops before the grid's last row.
            frmLoading1.get_loading.progressBar1.Maximum = this.DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (this.DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Access is started before any data is written, so the connection failure below closes
            // and quits it before returning.
            Microsoft.Office.Interop.Access.Application application = new Microsoft.Office.Interop.Access.Application();
            Gen allinone = new Gen();
            // With no report chosen through btnSelectReport, the name comes from column 1 of row
            // 29 of get_report.
            if (this.btnSelectReport.Text == string.Empty)
                reportName = allinone.get_report().Rows[29][1].ToString();
            else
                reportName = this.btnSelectReport.Text;
            // str2 is both where the image is saved and the value stored in PIc2 for every row.
            string str2 = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                // The previous image is deleted before the new code is fetched, so an earlier
                // voucher's barcode does not carry over when deletion succeeds.
                if (File.Exists(str2))
                    File.Delete(str2);
                // The code text comes from the first cell of generateVoucherBarcode's result, and
                // the image carries it as a bottom-centre label.
                str1 = gen.generateVoucherBarcode(this.txtDoc.Text).Rows[0][0].ToString();
                // The barcode image is only regenerated for a 12-character code. Any other length,
                // or a swallowed encoding error, leaves no file at str2, and that path is still
                // written into every report row.
                if (str1.Length == 12)
                {
                    BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                    barcode.EncodedType = BarcodeLib.TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new Font("Times New Roman", 10f, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = str1;
                    barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    Image img = barcode.Encode(BarcodeLib.TYPE.CODE39, str1);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            {
            }
            DataAccessLayer1 dataAccessLayer1 = new DataAccessLayer1();
            List<CurrencyInfo> currencyInfoList = new List<CurrencyInfo>();
            // A single CurrencyInfo for the general currency drives the words conversion.
            currencyInfoList.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                // txtSubTotal is converted to words in Arabic unless chkEnglish is ticked; a
                // non-numeric subtotal leaves the words empty instead of stopping the print.
                ToWord toWord = new ToWord(Convert.ToDecimal(this.txtSubTotal.Text), currencyInfoList[0]);
                empty = !this.chkEnglish.Checked ? toWord.ConvertToArabic() : toWord.ConvertToEnglish();
            }
            catch
            {
            }
            allinone.add_owner_to_rep();
            try
            {
                // If the report data connection cannot be opened, Access is closed and quit and
                // nothing is written or printed.
                dataAccessLayer1.open();
            }
            catch
            {
                application.CloseCurrentDatabase();
                application.Quit(AcQuitOption.acQuitSaveNone);
                application = null;
                return;
            }
            // The Print table is emptied on each run, so it holds only the current voucher's
            // lines.
            dataAccessLayer1.ExecuteCommand("DELETE FROM Print");
            // Cells 0 to 9 of each line fill F1 to F10. F11 to F18 take the two account names,
            // entry number, date, subtotal, words, book and remarks. PIc2 and f80 take the barcode
            // path and journal value. A grid of 4 rows inserts 3.
            for (int index = 0; index < this.DGV_voucher.RowCount - 1; ++index)
            {
                dataAccessLayer1.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,PIc2,f80)VALUES('" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[0].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[1].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[2].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[3].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[4].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[5].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[6].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[7].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[8].Value.ToString()) + "','" + QuoteSqlValue(this.DGV_voucher.Rows[index].Cells[9].Value.ToString()) + "','" + QuoteSqlValue(this.txtAccName1.Text) + "','" + QuoteSqlValue(this.txtAccName.Text) + "','" + QuoteSqlValue(this.txtEntNo.Text) + "','" + QuoteSqlValue(this.dtpDate.Text) + "','" + QuoteSqlValue(this.txtSubTotal.Text) + "','" + QuoteSqlValue(empty) + "','" + QuoteSqlValue(this.txtBook.Text) + "','" + QuoteSqlValue(this.txtRemarks.Text) + "','" + QuoteSqlValue(str2) + "','" + QuoteSqlValue(text1) + "')");
                frmLoading1.get_loading.progressBar1.Value = index + 1;
                frmLoading1.get_loading.lblCounter.Text = (index + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The data connection is closed before Access opens the report database.
            dataAccessLayer1.close();
            // In print mode the report opens in a hidden preview and is printed once per requested
            // copy, then Access quits without saving.
            if (this.PrintMode == "print")
            {
                application.OpenCurrentDatabase(Settings.Default.reportDir.Trim());
                application.DoCmd.OpenReport(reportName, AcView.acViewPreview);
                application.Visible = false;
                try
                {
                    if (!this.printGroup)
                    {
                        // A txtCopies of "2" runs PrintOut twice. A non-numeric count throws in
                        // the loop condition, and the catch below skips printing but still lets
                        // Access quit.
                        for (int index = 0; index < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ++index)
                            application.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    // Group printing reads the copy count from frmPrintAll instead.
                    if (this.printGroup)
                    {
                        for (int index = 0; index < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); ++index)
                            application.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                }
                catch
                {
                }
                application.CloseCurrentDatabase();
                application.Quit(AcQuitOption.acQuitSaveNone);
                application = null;
            }
            else
            {
                // Any other PrintMode shows Access maximized with the report preview and leaves it
                // running for the user.
                application.OpenCurrentDatabase(Settings.Default.reportDir.Trim());
                application.Visible = true;
                application.DoCmd.OpenReport(reportName, AcView.acViewPreview);
                application.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Previews the current voucher. PrintMode "prevew" makes print() take its preview branch,
        /// since only "print" goes to the printer, and printGroup keeps whatever value it already
        /// had.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                this.PrintMode = "prevew";
                this.callPrint();
            }
        }

        /// <summary>
        /// Toggles the frozen status of the displayed voucher. A voucher that is neither frozen nor
        /// posted can be frozen after confirmation, and a frozen one can be set back to not posted.
        /// Posted vouchers and read-only users are refused, and an empty book does nothing.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dataTable = this.acc.get_last_StorInNo(Convert.ToInt32(this.txtBookNo.Text));
            if (dataTable.Rows.Count == 0)
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (this.lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Freezing writes the frozen status to the voucher header, its entry details and
                // both detail groups "0" and "1". It then returns so the unfreeze prompt below is
                // not shown.
                if (this.lblPost.Text != "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.acc.post_StorIn_no(Convert.ToString(this.txtDoc.Text), "مجمّد");
                        this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "مجمّد");
                        this.acc.post_StorIn_deteles(this.txtDoc.Text, "مجمّد", "0");
                        this.acc.post_StorIn_deteles(this.txtDoc.Text, "مجمّد", "1");
                        this.lblPost.Text = "مجمّد";
                        this.lblPost.BackColor = SystemColors.ControlDark;
                        this.dt = this.acc.get_last_StorInNo(Convert.ToInt32(this.txtBookNo.Text));
                        this.tabControl1.SelectedIndex = 0;
                        return;
                    }
                }
                // Reached when the freeze prompt is declined or the voucher is already frozen;
                // only the frozen case goes on to the unfreeze prompt.
                if (!(this.lblPost.Text == "مجمّد"))
                    return;
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                // Unfreezing writes the not-posted status to the same four places and colours the
                // status label yellow.
                this.acc.post_StorIn_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.acc.post_StorIn_deteles(this.txtDoc.Text, "غير مرحل", "0");
                this.acc.post_StorIn_deteles(this.txtDoc.Text, "غير مرحل", "1");
                this.lblPost.Text = "غير مرحل";
                this.lblPost.BackColor = Color.Yellow;
                // dt is refreshed and the first tab selected so the form reflects the new status.
                this.dt = this.acc.get_last_StorInNo(Convert.ToInt32(this.txtBookNo.Text));
                this.tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lets the user pick a report name from frmPrintDialog; print() uses that name instead of
        /// the default from get_report.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var frmPrintDialog = new frmPrintDialog();
            frmPrintDialog.ShowDialog();
            try
            {
                // A select other than 1 keeps the current report. A null SelectedItem throws and
                // is swallowed, leaving it unchanged, and set_optons is then skipped.
                if (frmPrintDialog.select != 1)
                    return;
                this.btnSelectReport.Text = frmPrintDialog.lstARReports.SelectedItem.ToString();
                this.set_optons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours the voucher grid when stopCol is non-zero: every column is reset to white, then
        /// each column after index stopCol becomes orange. With stopCol 3 and six columns, columns
        /// 4 and 5 turn orange.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int Columncount;
            if (this.stopCol == 0)
                return;
            for (Columncount = 0; Columncount < this.DGV_voucher.ColumnCount; ++Columncount)
                this.DGV_voucher.Columns[Columncount].DefaultCellStyle.BackColor = Color.White;
            try
            {
                // A start index past the last column runs no iterations. A start index that makes
                // the indexer throw, such as one from a stopCol below -1, resets stopCol to 0, so
                // later bindings skip the colouring.
                for (Columncount = this.stopCol + 1; Columncount < this.DGV_voucher.ColumnCount; ++Columncount)
                    this.DGV_voucher.Columns[Columncount].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                this.stopCol = 0;
            }
        }
        
    }
}
