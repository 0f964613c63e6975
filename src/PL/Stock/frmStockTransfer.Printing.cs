/*
 * Builds and prints or previews a stock transfer order through a Microsoft Access report, and
 * handles the form's freeze, group print, report choice, journal view and Excel import buttons.
 * print() first empties a Print table and refills it with one row per grid line, each row also
 * carrying the document header values. Access then opens the database at reportDir and either
 * prints copies or shows a preview, depending on PrintMode. btnPrintPreviw_Click and
 * btnPrintGroup_Click set PrintMode (and printGroup) before calling callPrint. The group run moves
 * through orders with the Next button, and freezing reloads the form-level dt that this navigation
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ALTENIX.BL;
using ALTENIX.DAL;
using Microsoft.Office.Interop.Access;


namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        #region Function

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built in
        /// print, and turns null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Order of work: look up the journal record set, set up the progress window, start Access,
        /// pick the report name, rebuild the barcode image and turn the subtotal into words. It
        /// then replaces the Print table's contents and finally prints or previews.
        /// </summary>
        void print()
        {

            // RecordSet stays empty when getCurrentJournalVocherOP returns no rows; its value goes
            // into the f80 column of every Print row.
            string RecordSet = "";

            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
            RecordSet = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            string report = "";
            string res = "";
            // The grid's last row is not written by the loop below, so the bar counts one less
            // than the grid; with 5 grid rows the maximum is 4.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Access is started before the database connection is tried, which is why the
            // failed-open path below has to close and quit it.
            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            Gen reportGen = new Gen();
            // An empty caption means no report was picked through btnSelectReport_Click, so a
            // fixed row of get_report's table supplies the default report name.
            if (btnSelectReport.Text == string.Empty)
                report = reportGen.get_report().Rows[28][1].ToString();
            else
                report = btnSelectReport.Text;

            // This path is written into the PIc2 column of each Print row whether or not an image
            // was created.
            string BarcodeImagePath = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            string SVC = "";
            try
            {
                // The previous image is deleted first so that a code of another length leaves no
                // file, rather than an older order's barcode. Errors in deleting, querying or
                // encoding are swallowed and printing goes on.
                if (File.Exists(BarcodeImagePath))
                    File.Delete(BarcodeImagePath);
                //------------------- create Bar Code
                SVC = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // Only a 12-character code is encoded; any other length leaves no barcode image.
                if (SVC.Length == 12)
                {


                    BarcodeLib.Barcode barC;
                    barC = new BarcodeLib.Barcode();
                    barC.EncodedType = BarcodeLib.TYPE.CODE39;

                    barC.Height = 50;
                    barC.BackColor = Color.White;
                    barC.ForeColor = Color.Black;
                    barC.IncludeLabel = true;
                    barC.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    barC.AlternateLabel = SVC;
                    barC.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    // Encode draws the Code 39 bars with the code itself as the label below them;
                    // the image is then saved under the path used in the Print rows.
                    Image image = barC.Encode(BarcodeLib.TYPE.CODE39, SVC);

                    image.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch
            {

            }
            DataAccessLayer1 d = new DataAccessLayer1();
            // ToWord receives the first and only CurrencyInfo in this list.
            List<CurrencyInfo> COLL = new List<CurrencyInfo>();
            COLL.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));

            try
            {
                // The subtotal is turned into Arabic words unless chkEnglish is checked. A
                // subtotal that is not a number throws, the exception is swallowed and res stays
                // empty, so the words column prints blank.
                ToWord TW = new ToWord(Convert.ToDecimal(txtSubTotal.Text), COLL[0]);
                if (!chkEnglish.Checked)
                    res = TW.ConvertToArabic();
                else res = TW.ConvertToEnglish();
            }
            catch { }
            reportGen.add_owner_to_rep();

            try
            {
                // If the connection cannot open, the Access instance is closed, released and
                // nothing is printed.
                d.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }
            // Emptying Print first makes each call replace the whole table, so only this
            // document's lines remain for the report.
            d.ExecuteCommand("DELETE FROM Print");
            // The bound stops before the grid's last row; with RowCount 4, rows 0 to 2 are
            // written.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {


                // F1 to F10 take grid cells 0 to 9. F11 to F18 repeat the same header values on
                // every row: both account names, entry number, date text, subtotal, amount in
                // words, book and remarks. PIc2 gets the barcode path and f80 the record set.
                string sql1 = "INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,PIc2,f80)" +
                    "VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "'"
                + ",'" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "'"
                + ",'" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "'"
                + ",'" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "'"
                    + ",'" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "'"
                    + ",'" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" + SqlText(txtAccName1.Text) + "'"
                    + ",'" + SqlText(txtAccName.Text) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtSubTotal.Text) + "'"
                    + ",'" + SqlText(res) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(BarcodeImagePath) + "','" + SqlText(RecordSet) + "')";

                d.ExecuteCommand(sql1);
                // Progress is refreshed after each insert so the loading window shows the count of
                // rows written so far.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();

            }
            // The data connection is closed before Access opens the database at reportDir.
            d.close();
            // Any other PrintMode, such as the value set by btnPrintPreviw_Click, takes the
            // visible preview branch below.
            if (PrintMode == "print")
            {

                // In print mode the report is opened in preview with Access kept hidden, then sent
                // to the printer.
                app.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                app.Visible = false;

                // printGroup decides which dialog's txtCopies gives the copy count:
                // frmSelectPrenter for a single order, frmPrintAll for a group run. A count that
                // is not a number throws and is swallowed, so nothing prints, but Access is still
                // closed below.
                try
                {            if (!printGroup)
                    {

                    for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);

                    }
                if (printGroup)
                {
                    for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                        app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);

                }
                }
                catch
                {

                }
                // After printing, Access quits without saving; the preview branch leaves Access
                // running and visible for the user.
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;



            }
            else
            {

                // The preview branch makes Access visible before opening the report, then
                // maximizes the report window.
                app.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                app.Visible = true;
                app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);

                app.DoCmd.Maximize();


            }
        }

        /// <summary>
        /// A frozen order cannot be previewed and gets an error message; otherwise PrintMode is set
        /// to the preview value before callPrint runs.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }

            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Toggles the frozen status of the current order after three guards: the book must have
        /// orders, the user must not be read-only, and the order must not be posted.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt=new DataTable();
            // This local dt shadows the form field; the field itself is reloaded through this.dt
            // after a status change.
            dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0) return;
            // A true value in column 4 of the user's row blocks the action with the read-only
            // message.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Posted orders can be neither frozen nor unfrozen.
            if (lblPost.Text == "مرحل")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // This branch handles every status except frozen, so the else-if below runs only when
            // lblPost holds the frozen text.
            if (lblPost.Text != "مجمّد")
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                // A select value of 1 is the confirm answer; any other value leaves the order
                // unchanged.
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // The frozen status is written to the order header, to the entry details, and
                    // to both detail sets "0" and "1". The label and this.dt are then refreshed so
                    // navigation and group printing see the new status.
                    acc.post_STransfer_no(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_STransfer_deteles(txtDoc.Text, "مجمّد", "0");
                    acc.post_STransfer_deteles(txtDoc.Text, "مجمّد", "1");
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = System.Drawing.SystemColors.ControlDark;
                    this.dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));

                    tabControl1.SelectedIndex = 0;

                }
            }
            else if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Unfreezing writes the same status to the same four places that a new,
                    // unposted order shows in yellow.
                    acc.post_STransfer_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_STransfer_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_STransfer_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    this.dt = acc.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The chosen report name becomes the button caption, which print reads as the report to
        /// open; cancelling leaves the caption as it was. A dialog with no selected item throws,
        /// and the exception is swallowed.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ALTENIX.PL.frmPrintDialog p = new ALTENIX.PL.frmPrintDialog();
            p.ShowDialog();
            try
            {
                if (p.select == 1)
                {
                    btnSelectReport.Text = p.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// stopCol 0 turns colouring off. Otherwise every column is reset to white and the columns
        /// after stopCol turn orange; with stopCol 3 and 8 columns, columns 4 to 7 are orange. A
        /// failure resets stopCol to 0 so later bindings skip colouring.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }

        }

        /// <summary>
        /// Group printing needs orders in dt; the dialog shows the first and last values of dt's
        /// column 0 as the available range.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
                return;
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لأوامر المناقلة";
            
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
            {
                this.printGroup = true;
                PrintMode = "print";
                DataRow[] drv;
                // PruchNo is matched as text against the From value. If no order matches, nothing
                // is printed.
                drv = dt.Select("PruchNo = '" + ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text + "'");
                if (drv.Length == 0)
                    return;
                // Column 17 of the matched row is taken as the 1-based position. It is then
                // clamped to the range 1 to dt.Rows.Count, and the navigation buttons are enabled
                // to match where it lands.
                this.txtPosition.Text = drv[0][17].ToString();
                try
                {
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                       
                        txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(this.txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // position is the zero-based index used by get_last_pruch_no and
                    // get_last_pruch_deteles to load that order into the form before it is
                    // printed.
                    this.position = Convert.ToInt32(txtPosition.Text) - 1;
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();

                }
                catch { }
                if (lblPost.Text == "مجمّد")
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    return;
                }

                callPrint();
                // Prints the chosen order, then steps forward with the Next button until the entry
                // number reaches the To value or the last order. A frozen order ends the run; orders
                // printed before it stay printed.
                while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text))
                {
                    // A disabled Next button means the last order is loaded; PerformClick would
                    // then change nothing and txtEntNo would never reach the To value, so the loop
                    // ends here.
                    if (!btnNext.Enabled)
                        break;


                    btnNext.PerformClick();
                    if (lblPost.Text == "مجمّد")
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    callPrint();



                }
            }

        }

        /// <summary>
        /// Works on the voucher grid through a fresh Gen instance rather than the form's gen field.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {

            Gen gen = new Gen();
            gen.col_sum(this.DGV_voucher);

        }

        /// <summary>
        /// Opens the book password dialog in set mode for this book under the "StockTrans" voucher
        /// type; nothing happens when no book number is entered.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmBookPassword bookPass = new ALTENIX.PL.frmBookPassword();
            if (txtBookNo.Text == string.Empty)
                return;
            bookPass.SetPassord = true;
            bookPass.BookNo = txtBookNo.Text;
            bookPass.Voucher = "StockTrans";
            bookPass.ShowDialog();
        }

        /// <summary>
        /// The journal button needs a document number and a true value in column 16 of the user's
        /// menu permissions.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty)
                return;
             ALTENIX.BL.Gen gen=new Gen();
            DataTable dt=new DataTable();
            dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][16].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty)
                return;

            // Both branches build the same new journal report for this document as an MDI child of
            // the main form. The else branch first closes the previous one, so only one journal
            // report stays open.
            if (ALTENIX.PL.frmMain.get_main.journal == null)
            {

                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                ALTENIX.PL.frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }
            else
            {
                ALTENIX.PL.frmMain.get_main.journal.Close();
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                ALTENIX.PL.frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
            }
        }



        /// <summary>
        /// Copies dt1 row by row into a table with the same number of unnamed columns and hands it,
        /// with the grid's headers, to the Excel import dialog.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {   //ImportTable
            DataTable dt = new DataTable();
            dt.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                dt.Columns.Add();
            foreach (DataRow dr in dt1.Rows)
            {
                dt.Rows.Add(dr.ItemArray);
            }
            try
            {
               

                ALTENIX.PL.frmImportFromExel frm = new ALTENIX.PL.frmImportFromExel();
                frm.dataGridView1.DataSource = dt;
                frm.colCount = dt1.Columns.Count;
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    frm.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
                {
                    frm.dataGridView1.Rows.RemoveAt(i);
                }
                frm.num[0] = 4;
                frm.num[2] = 5;
                frm.num[3] = 6;
                frm.num[4] = 7;
                frm.AccID = 0;
                frm.prdID = 1;
                frm.Cost = 0;
                frm.Prj = 0;
                frm.ShowDialog();
                // On confirm, dt1 is replaced by the imported table plus one extra empty row and
                // bound to the grid. Rows before the last whose every cell is null or empty are
                // then removed. i-- keeps the index on the row that moves up; with rows A, blank,
                // B, row 1 is removed and B is checked next at index 1.
                if (frm.select == 1)
                {
                    dt1 = frm.dt;
                    dt1.Rows.Add();


                    DGV_voucher.DataSource = dt1;
                    bool isEmpty;
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        isEmpty = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            object value = DGV_voucher.Rows[i].Cells[j].Value;
                            if (value != null && value.ToString().Length > 0)
                            {
                                isEmpty = false;
                                break;
                            }

                        }
                        if (isEmpty)
                        {
                            DGV_voucher.Rows.RemoveAt(i--);
                        }

                    }
                    // Balances, column widths and row numbers are recomputed after the grid's
                    // contents change.
                    call_balance();

                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                // Any failure during import shows the message asking the user to retry within the
                // Excel transfer rules.
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Lists visible grid columns from index 1 as "index-header" for the user to pick a target.
        /// The dialog receives the grid and dt1 themselves, so on confirm only row numbers, sizes,
        /// write and the balance are refreshed here.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            //ImportColumn

            ALTENIX.PL.frmImportSpecColExcel frm = new ALTENIX.PL.frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID = 0;
            frm.prdID = 1;
            frm.Cost = 0;
            frm.Prj = 0;
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible)
                    frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;

            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;

            frm.ShowDialog();

            if (frm.select)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }

        #endregion Function

        /// <summary>
        /// Opens the fast report dialog for stock transfer orders of the current book with the
        /// first report option turned on; an empty txtBook stops it.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty)
                return;
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.voucher = "STrans"; frm.book = txtBookNo.Text; frm.RptNum1 = true; frm.lblRbtTitle1.Text = "الأمر";
            frm.ShowDialog();
        }

    }


}
