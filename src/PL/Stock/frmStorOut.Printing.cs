/*
 * Runs the stock-out voucher form's document actions: deleting to the recycle bin, freezing and
 * unfreezing, single, preview and batch printing, report choice, code lookups that clear unknown
 * account, cost and project IDs, and Excel import into the voucher grid. The status text in
 * lblPost guards most actions; a frozen voucher cannot be deleted or printed, and a posted one
 * cannot be frozen. Printing goes from callPrint either to FastReport or to a BackgroundWorker
 * that runs print() back on the UI thread, and print() fills a Print table and opens an Access
 * report. The handlers share position, txtPosition, dt (the current book's voucher list),
 * PrintMode and printGroup. Batch printing walks vouchers by clicking Next and calling callPrint
 * for each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using FastReport;
using System.Collections;
using System.Data;
using System.IO.Ports;
using System.Drawing;
using System.IO;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.Properties;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;
using System.Resources;
using System.Reflection;
namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        /// <summary>
        /// Runs several checks in order and stops at the first one that fails. The first is
        /// UserCmdMsg, where true means stop. Next come the read-only flag in column 4, a
        /// reservation of the document by another device, the checked-voucher delete right in
        /// column 6 when chkChecked is ticked, and the frozen status. After the user confirms, the
        /// document is marked deleted, its header and entry rows go to the recycle bin, both are
        /// reset to unposted, balances are recalculated and the navigation is rebuilt around the
        /// reloaded list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var s=gen.UserCmdMsg("22", 4);
            if (s)
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "StorOut").Rows.Count > 0)
            {
                // ChkDocRes is called a second time here, only to read the reserving device's name
                // from row 0, column 0 of the result.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "StorOut").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الأمر الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();

            // A select value of 1 means the user confirmed in the two-button dialog. Any other
            // value leaves the voucher untouched.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // The recycle copies are made from txtDoc before any reload. The position box and
                // the grid still describe the deleted voucher until get_last_pruch_no reloads them
                // below.
                gen.setDocDeleted(txtDoc.Text, true);
                acc.sent_storOut_no_to_recycle(txtDoc.Text);
                acc.sent_ent_detles_to_recycle(txtDoc.Text);
                acc.post_StorOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                // position is zero-based and txtPosition shows it plus one. For example, deleting
                // the voucher at position 2 leaves position 1 and the box at "2", so the previous
                // voucher is shown.
                position--;
                txtPosition.Text = (position + 1).ToString();
                gen.update_all_balance();
                // dt is refetched for the book in txtBookNo so that the row-count checks below see
                // the list without the deleted voucher.
                dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                // Deleting the first of several vouchers drives position to -1. Because rows
                // remain, position is pulled back to 0 so the new first voucher is loaded.
                if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                if (gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;

                // Deleting the only voucher drives position to -1 and the box to 0. The box is
                // reset to "1" and the actions that need a voucher are disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                }

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // For example, with 3 vouchers left and the box at "3", 3 >= 2 disables Next and
                // Last. When the box equals Rows.Count-1, this check and the next one both match,
                // and the later one leaves Next and Last enabled.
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

                // Both loaders read the voucher at position. Any exception, such as from an empty
                // book, is swallowed so the form stays open.
                try
                {
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }


            }

        }

        /// <summary>
        /// Searches recursively. For each direct child, its own matching descendants come first,
        /// then the direct children are appended, and everything is filtered by exact runtime type.
        /// Subclasses of type are not returned because the test is GetType() == type, not an
        /// is-check.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

        /// <summary>
        /// The preview handler sets PrintMode itself, so this one sets it to "print" and clears
        /// printGroup. The printer dialog must return select 1 before anything is printed, and its
        /// txtCopies box later gives the copy count in print().
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }

        /// <summary>
        /// Column 2 of the admin options is a flag. When it is false, unposted vouchers cannot be
        /// printed. When the FastReport setting in row 0, column 0 is true, PrintFastReport handles
        /// the job and the Access path is skipped. Any error in that path shows a single failure
        /// message.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && (lblPost.Text == "غير مرحل"))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                return;
            }


            // The worker only marshals print() back to the UI thread through Invoke. ShowDialog's
            // modal message loop processes that call while the loading dialog is open, and print()
            // closes the dialog when it finishes. callPrint therefore returns only after the
            // report has been produced.
            BackgroundWorker bg = null;
            bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(Print_DoWork);
            bg.RunWorkerAsync();
            // ShowDialog throws on a form that is already visible. The loading form is a shared
            // instance and may still be showing from earlier use, so it is hidden first.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// The work runs on the UI thread because print() reads grid cells and text boxes and
        /// updates the loading dialog. The dialog is closed in every case, including after an error
        /// message, so the modal ShowDialog in callPrint returns.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)(() =>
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
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Builds the report data in steps. It looks up the voucher's currency text, picks the
        /// report name, writes a barcode image, converts txtSubTotal to words, and then replaces
        /// the contents of the Print table with one row per grid line. Each row repeats the header
        /// fields next to that line's first ten cells. The Access report then reads the table,
        /// either printed directly and closed, or shown as a visible preview.
        /// </summary>
        private void print()
        {
            string cur = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                cur = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string RptName = "";
            string arText = "";
            // The last grid row is not sent to the table, so the progress maximum is RowCount-1.
            // With 5 grid rows the bar runs from 0 to 4.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            Microsoft.Office.Interop.Access.Application objAccess = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen get = new ALTENIX.BL.Gen();
            // An empty btnSelectReport text means no report was chosen, and the name then comes
            // from row 30, column 1 of get_report. Otherwise the text set by btnSelectReport_Click
            // is the Access report name.
            if (btnSelectReport.Text == string.Empty)
                RptName = get.get_report().Rows[30][1].ToString();
            else
                RptName = btnSelectReport.Text;
            // Any earlier image is deleted first. If no new one is written because the code is not
            // 12 characters long or encoding fails, the report does not reuse another voucher's
            // barcode. The path is still stored in PIc2 either way.
            string fullpath = AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png";
            try
            {
                if (System.IO.File.Exists(fullpath))
                    System.IO.File.Delete(fullpath);
                string barc = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (barc.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png"))
                        System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode bc = new BarcodeLib.Barcode();
                    bc.EncodedType = BarcodeLib.TYPE.CODE39;
                    bc.Height = 50;
                    bc.BackColor = Color.White;
                    bc.ForeColor = Color.Black;
                    bc.IncludeLabel = true;
                    bc.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    bc.AlternateLabel = barc;
                    bc.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    // Encodes the voucher code as Code 39 with the code itself as the label under
                    // the bars. The image is saved in the application folder under the same path
                    // written to PIc2.
                    System.Drawing.Image nimage = bc.Encode(BarcodeLib.TYPE.CODE39, barc);
                    nimage.Save(AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png");
                }
            }
            catch { }
            ALTENIX.DAL.DataAccessLayer1 d = new ALTENIX.DAL.DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> currencySingle = new List<ALTENIX.BL.CurrencyInfo>();
            // ToWord needs a CurrencyInfo, and only the general currency is used. If txtSubTotal
            // is not a decimal, the conversion throws, the catch leaves arText empty and the
            // amount-in-words field prints blank.
            currencySingle.Add(new ALTENIX.BL.CurrencyInfo(ALTENIX.BL.CurrencyInfo.Currencies1.Gencurrency));
            try
            {
                ALTENIX.BL.ToWord toWord = new ALTENIX.BL.ToWord(Convert.ToDecimal(txtSubTotal.Text), currencySingle[0]);
                if (chkEnglish.Checked == false)
                    arText = toWord.ConvertToArabic();
                else
                    arText = toWord.ConvertToEnglish();
            }
            catch { }
            get.add_owner_to_rep();
            // If the database cannot be opened, the Access instance created above is quit without
            // saving and printing stops silently. The loading dialog is still closed by
            // Print_DoWork.
            try
            {
                d.open();
            }
            catch
            {
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                objAccess = null;
                return;
            }
            // The Print table is shared scratch space. It is cleared before each voucher, so in a
            // batch run it holds only the voucher currently being printed.
            d.ExecuteCommand("DELETE FROM Print");
            int i;
            // The loop runs from 1 to RowCount-1 and reads row i-1. With 5 grid rows it inserts
            // rows 0 to 3 and leaves out the final grid row.
            for (i = 1; i <= DGV_voucher.RowCount - 1; i++)
            {
                // Every value goes through SqlText, which doubles single quotes so that text such
                // as O'Neil stays inside its quoted literal. A null cell value throws at ToString
                // before SqlText is reached, and that exception is caught in Print_DoWork.
                d.ExecuteCommand("INSERT INTO Print(" +
                    "F1,F2,F3,F4,F5,F6,F7," +
                    "F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,PIc2,f80)" +

                    "VALUES('" + SqlText(DGV_voucher.Rows[i - 1].Cells[0].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[1].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[2].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[3].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[4].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[5].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[6].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[7].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[8].Value.ToString()) + "'," +
                    "'" + SqlText(DGV_voucher.Rows[i - 1].Cells[9].Value.ToString()) + "'," +
                    "'" + SqlText(txtAccName1.Text) + "'," +
                    "'" + SqlText(txtAccName.Text) + "'," +
                    "'" + SqlText(txtEntNo.Text) + "'," +
                    "'" + SqlText(dtpDate.Text) + "'," +
                    "'" + SqlText(txtSubTotal.Text) + "'," +
                    "'" + SqlText(arText) + "'," +
                    "'" + SqlText(txtBook.Text) + "'," +
                    "'" + SqlText(txtRemarks.Text) + "'," +
                    "'" + SqlText(txtPrj.Text) + "'," +
                    "'" + SqlText(txtCostName.Text) + "'," +
                    "'" + SqlText(fullpath) + "'," +
                    "'" + SqlText(cur) + "')");

                frmLoading1.get_loading.progressBar1.Value = i;
                frmLoading1.get_loading.lblCounter.Text = i.ToString();
                frmLoading1.get_loading.Update();
            }


            d.close();
            if (PrintMode == "print")
            {
                // Access opens the report file from Settings.reportDir in preview, hidden, and
                // prints it. The copy count comes from the printer dialog for a single print, or
                // from frmPrintAll for a batch print. A non-numeric copy count throws and is
                // ignored by the catch, so nothing is printed, but Access is still closed.
                objAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                objAccess.DoCmd.OpenReport(RptName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Missing.Value, Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Missing.Value);
                objAccess.Visible = false;
                try
                {
                    if (printGroup == false)
                    {
                        for (int l = 0; l < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); l++)
                            objAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Missing.Value, Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Missing.Value, Missing.Value);
                    }
                    if (printGroup == true)
                    {
                        for (int l = 0; l < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); l++)
                            objAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Missing.Value, Missing.Value, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Missing.Value, Missing.Value);
                    }
                }
                catch { }
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                objAccess = null;
            }
            else
            {
                // In preview mode Access is left open, visible and maximized for the user. It is
                // not quit here.
                objAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
                objAccess.Visible = true;
                objAccess.DoCmd.OpenReport(RptName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Missing.Value, Missing.Value, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Missing.Value);
                objAccess.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, and returns
        /// null unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // The "prevew" spelling matters only because print() checks for exactly "print". Any
            // other value takes the preview branch. The printer dialog is skipped, so no copy
            // count is needed.
            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Toggles the frozen status. If the book has no vouchers, nothing happens. Read-only users
        /// and posted vouchers are refused. The status change is written to the header, the entries
        /// and both detail sets, flagged "0" and "1", and the label colour changes with it.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dtBook = new DataTable();
            dtBook = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
            if (dtBook.Rows.Count == 0)
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // After a confirmed freeze the method returns early, so the unfreeze check below
            // cannot immediately undo it. If the user declines, the label is unchanged and not
            // frozen, so the next block does nothing.
            if (lblPost.Text != "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    acc.post_StorOut_no(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_storOut_deteles(txtDoc.Text, "مجمّد", "0");
                    acc.post_storOut_deteles(txtDoc.Text, "مجمّد", "1");
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = SystemColors.ControlDark;
                    // dt is refetched so that later navigation and batch printing see the new
                    // status of this voucher.
                    dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    return;
                }
            }
            if (lblPost.Text == "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Unfreezing returns the voucher to unposted. It never goes straight back to
                    // posted, whatever its status was before it was frozen.
                    acc.post_StorOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    dt = acc.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The chosen list item's text becomes the button text, which print() then uses as the
        /// Access report name. set_optons runs only when a report was picked. A null selection
        /// throws and is swallowed, leaving the previous report in place.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog frpp = new frmPrintDialog();
            frpp.ShowDialog();
            try
            {
                if (frpp.select == 1)
                {
                    btnSelectReport.Text = frpp.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }
        /// <summary>
        /// Clears both the ID and the name when the typed account ID is not found, so a stale name
        /// never stays next to an unknown ID. The handler below does the same for the second
        /// account pair.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }
        /// <summary>
        /// Mode 1 is passed to the shared cost-centre search, and the current cost ID is stored in
        /// Settings.costID when one is typed. The selected row's columns 0 and 1 fill the ID and
        /// the name.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            frmSearchCoast.get_Coast.mode = 1;
            if (txtCostID.Text != string.Empty)
                Settings.Default.costID = txtCostID.Text;
            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the project name is copied back. txtPrj_Leave later checks it against the projects
        /// valid for vouchers and clears it if none match.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    txtPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                    txtPrj.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// An unknown cost ID clears both cost boxes. Only the name is written to the Print table.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }

        /// <summary>
        /// stopCol 0 turns off highlighting. Otherwise every column is reset to white and the
        /// columns after stopCol turn orange. For example, stopCol 3 with 8 columns colours columns
        /// 4 to 7. Any exception sets stopCol back to 0, so later bindings stop highlighting.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }

        /// <summary>
        /// The range dialog shows column 0 of the first and last rows of dt as the book's voucher
        /// range. The start voucher is found by PruchNo, and column 20 of its row is taken as its
        /// one-based position. That position is clamped to 1..dt.Rows.Count before the navigation
        /// buttons are set and the voucher is loaded.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لأوامر الاخراج";
            frmPrintAll.get_printAll.ShowDialog();

            if (frmPrintAll.get_printAll.select == 1)
            {
                // printGroup makes print() take the copy count from frmPrintAll instead of the
                // printer dialog. It is cleared again only by btnPrint_Click.
                printGroup = true;
                PrintMode = "print";
                DataRow[] rows;
                // When the From value matches no PruchNo, the batch ends before anything is loaded
                // or printed.
                rows = dt.Select("PruchNo = '" + SqlText(frmPrintAll.get_printAll.txtFrom.Text) + "'");
                if (rows.Length == 0)
                    return;
                txtPosition.Text = rows[0][20].ToString();
                try
                {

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
                    // position is kept zero-based. For example, a row value of 5 in a 3-voucher
                    // book is clamped to "3", which gives position 2 and disables Next and Last.
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    // Each callPrint returns only after its modal loading dialog closes, so the
                    // vouchers print one at a time. The loop stops when txtEntNo reaches the To
                    // value or Next is disabled at the end of the book. For example, From 5 and To
                    // 8 prints 5, 6, 7 and 8. A frozen voucher found on the way stops the whole
                    // run.
                    callPrint();
                    while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                    {
                        if (!btnNext.Enabled) break;
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }
                }


            }
        }

        /// <summary>
        /// col_sum receives the grid itself and works out the column totals.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            g.col_sum(DGV_voucher);
        }

        /// <summary>
        /// A book number is required. The password dialog is opened in set-password mode for this
        /// book of the "StorOut" voucher type.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frm = new frmBookPassword();
            if (txtBookNo.Text == string.Empty)
                return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "StorOut";
            frm.ShowDialog();
        }

        /// <summary>
        /// Column 16 of the user's menu permissions controls the journal report. Any open journal
        /// report is closed and replaced, so frmMain.journal always refers to a single report, for
        /// the current document, shown as an MDI child.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty)
                return;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Settings.Default.User);
            if (!(Convert.ToBoolean(dt.Rows[0][16].ToString())))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء" + "\n" + "You do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (txtDoc.Text == string.Empty)
                    return;
                if (frmMain.get_main.journal == null)
                {
                    frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
                else
                {
                    frmMain.get_main.journal.Close();
                    frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }

            }
        }

        /// <summary>
        /// Copies dt1 into a table with unnamed columns, binds it to the import form, then removes
        /// all of the grid's rows. The form therefore receives dt1's column count and this grid's
        /// header texts without any data. The num, AccID, prdID, Cost and Prj settings match those
        /// passed in MenuItemImportColumn_Click.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable dt2 = new DataTable();
            dt2.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                dt2.Columns.Add();
            foreach (DataRow dr in dt1.Rows)
            {
                dt2.Rows.Add(dr.ItemArray);
            }
            try
            {
                frmImportFromExel grid = new frmImportFromExel();
                grid.dataGridView1.DataSource = dt2;
                grid.colCount = dt1.Columns.Count;
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    grid.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                for (int i = grid.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    grid.dataGridView1.Rows.RemoveAt(i);
                }
                grid.num[0] = 4;
                grid.num[2] = 5;
                grid.num[3] = 6;
                grid.num[4] = 7;
                grid.AccID = 0;
                grid.prdID = 1;

                grid.Cost = 0;
                grid.Prj = 0;


                grid.ShowDialog();
                if (grid.select == 1)
                {
                    // The imported table replaces dt1 and gets one blank row added before binding.
                    // The cleanup loop below stops before the last grid row, so only rows above it
                    // are tested.
                    dt1 = grid.dt;
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool row_empty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            object cell_value = DGV_voucher.Rows[i].Cells[j].Value;
                            if (cell_value != null)
                            {
                                if (cell_value.ToString().Length > 0)
                                {
                                    row_empty = false;
                                    break;
                                }
                            }
                        }
                        if (row_empty)
                        {
                            // i-- makes the loop look at the same index again after the rows shift
                            // up. For example, if rows 0 and 1 are both empty, row 0 is removed, i
                            // returns to 0, and the former row 1 is tested and removed too.
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    // Runs after the empty rows are removed, so the balance, the column sizes and
                    // the row numbers reflect only the imported lines.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

        }

        /// <summary>
        /// Lists each visible column from index 1 onward as "index-header" so the user can pick a
        /// target column. The first entry is preselected. The form is given the grid and dt1
        /// directly and fills the chosen column itself. After a confirmed import the rows are
        /// renumbered, the grid is resized, write() runs and the balance is recalculated.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {

            frmImportSpecColExcel grid = new frmImportSpecColExcel();
            grid.num[0] = 4;
            grid.num[2] = 5;
            grid.num[3] = 6;
            grid.num[4] = 7;
            grid.AccID = 0;
            grid.prdID = 1;
            grid.Cost = 0;
            grid.Prj = 0;
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible)
                    grid.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            grid.ListColTrg.SelectedIndex = 0;
            grid.dgv = DGV_voucher;
            grid.dt1 = dt1;
            grid.ShowDialog();
            if (grid.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }
    }
}
