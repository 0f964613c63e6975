/*
 * Edits the rows of the delivery voucher grid, handles its context menus and close prompt, toggles
 * an embedded attachment panel, runs group deletion, and prints the voucher. Most row edits run
 * only while edit is 1, and several handlers finish with row_num on the grid. dt1 is the grid's
 * DataSource, so rows are added to the table and then filled through the grid. Printing starts in
 * btnPrint_Click, which sets PrintMode and printGroup for print() to read. callPrint then picks an
 * Access report path or the FastReport path, and the Access path fills the Print table row by row
 * before opening the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using Access = Microsoft.Office.Interop.Access;
using System.IO;
using System.Reflection;
using System.Drawing.Printing;
using System.Data.OleDb;
using ALTENIX.DAL;
using System.ComponentModel;

namespace ALTENIX.PL.Stock
{
    public partial class delyInVoucher : Form
    {
        #region table_prosseping(grid view,set grid comubox and load data)

        /// <summary>
        /// Copies into the current cell the nearest non-empty value above it in the same column.
        /// Any failure, such as a null cell or reaching the top, is swallowed by the empty catch.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    int R = DGV_voucher.CurrentCell.RowIndex, C = DGV_voucher.CurrentCell.ColumnIndex;
                    // R only moves up while the cell above is empty, and the loop never breaks.
                    // Example: from row 5 with rows 4 and 3 empty and row 2 filled, R goes 5, 4, 3
                    // and then stays, so row 2 is copied.
                    for (int i = 0; i < DGV_voucher.Rows.Count; i++)
                    {
                        if (DGV_voucher.Rows[R - 1].Cells[C].Value.ToString() == String.Empty)
                            R = R - 1;
                    }
                    DGV_voucher.CurrentRow.Cells[C].Value = DGV_voucher.Rows[R - 1].Cells[C].Value;
                    // When column 1 is copied, column 2 of the same source row is copied with it.
                    if (C == 1)
                    {
                        DGV_voucher.CurrentRow.Cells[C].Value = DGV_voucher.Rows[R - 1].Cells[C].Value;
                        DGV_voucher.CurrentRow.Cells[C + 1].Value = DGV_voucher.Rows[R - 1].Cells[C + 1].Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the current cell's value down into the same column of every row below it.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int R = DGV_voucher.CurrentCell.RowIndex, C = DGV_voucher.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    for (int i = R + 1; i < DGV_voucher.RowCount; i++)
                        DGV_voucher.Rows[i].Cells[C].Value = DGV_voucher.Rows[R].Cells[C].Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Adding a row to dt1 first makes room for the shift. Rows from the bottom up to just
        /// below the current row each take the text of the row above, so the current row's content
        /// ends up one row lower.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int R = DGV_voucher.CurrentCell.RowIndex;
                // Runs from the bottom so that each row is copied before it is overwritten.
                // Example: with R = 2, old row 2 lands in row 3 and old row 3 in row 4.
                for (int i = DGV_voucher.RowCount - 1; i > R; i--)
                {
                    for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                    {
                        DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Column 0 is left alone. Column 12 gets false rather than an empty string, and
                // every other column is cleared.
                for (int i = 1; i < DGV_voucher.Columns.Count; i++)
                {
                    if (i != 12)
                        DGV_voucher.Rows[R].Cells[i].Value = "";
                    if (i == 12)
                        DGV_voucher.Rows[R].Cells[i].Value = false;
                }
                row_num(DGV_voucher);
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                // row_num runs even when edit is not 1. An exception from row_up, such as no
                // selected row, is swallowed.
                row_num(DGV_voucher);
            }
            catch { }


        }

        /// <summary>
        /// Swaps every column value of the selected row with the row above it. It then selects the
        /// row above, so repeated clicks keep moving the same content. The top row is left as it
        /// is.
        /// </summary>
        private void row_up()
        {

            if (DGV_voucher.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
                }
                int row = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[row - 1].Selected = true;
            }
        }

        /// <summary>
        /// Swaps the selected row's values with the row below it and moves the selection down with
        /// them.
        /// </summary>
        private void row_down()
        {
            // Row Rows.Count - 2 is treated as the bottom, so the final grid row is never swapped.
            // Example: with 6 rows, row 3 can move to row 4, but row 4 stays.
            if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
            {
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    object temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
                    DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
                }
                int row = DGV_voucher.SelectedRows[0].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[row + 1].Selected = true;
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(DGV_voucher);
            }
            catch { }
        }

        /// <summary>
        /// Routes the menu item through btnDelRow so the same handler does the deletion.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }

        /// <summary>
        /// Shows one of two context menus depending on the column right-clicked.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // c stays 0 when there is no current cell, because reading CurrentCell then throws and
            // the catch ignores it.
            int c = 0;
            try { c = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }

            // The row menu needs edit mode, column 0 and full-row selection. This check comes
            // before the empty-grid check.
            if (e.Button == MouseButtons.Right && edit == 1 && c == 0 && DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            { contextMenuStrip1.Show(Cursor.Position); }
            if (DGV_voucher.Rows.Count == 0) return;
            // A right-click in any column other than 0 opens the second menu, but only when the
            // grid has rows.
            if (e.Button == MouseButtons.Right && c != 0)
            { contextMenuStrip2.Show(Cursor.Position); }
        }

        /// <summary>
        /// Forwards to btnInertRow so the edit-mode check in that handler still applies.
        /// </summary>
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }



        #endregion

        #region function(cursor check,exceptions)

        /// <summary>
        /// set_optons runs on every close attempt, including ones that are then cancelled.
        /// </summary>
        private void delyInVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Any answer other than select 1 keeps the form open. Resetting edit to 0 stops a
                // second prompt during the same close.
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                {
                    edit = 0;
                }
            }
        }

        #endregion

        #region btn_tool_Striection(move,delay,save)

        /// <summary>
        /// Hands the grid itself and the form caption to the export dialog.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = DGV_voucher;
            frm.titl = Text;
            frm.ShowDialog();
        }


        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Opens the import menu anchored to the button. Both offsets use the button's Width.
            contextMenuImprtExel.Show(btnEmportFromExel, new System.Drawing.Point(btnEmportFromExel.Width, btnEmportFromExel.Width));

        }

        #endregion

        #region tab_ppering(atachment)

        /// <summary>
        /// Opens the attachment dialog for this voucher under the type "DelyIn", keyed by
        /// txtLastIntID.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "DelyIn";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            // The embedded navigator is reloaded only if the attachment panel is showing and the
            // dialog reports that something was appended.
            if (tabControl2.Visible == true)
                if (frm.AttAppend == true)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
        }

        /// <summary>
        /// Opens the attachment list for the current document number, with that number shown in the
        /// label.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            frm.doc = txtDoc.Text;
            frm.ShowDialog();
        }


        /// <summary>
        /// Cancels every Delete-key row removal in the grid, so rows can only be removed through
        /// the delete button.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Toggles the attachment panel beside tabControl1. IsShow records which state is active,
        /// and tabxL, tabyL, tabH and tabW hold the geometry to restore.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                // Shrinks tabControl1 to 60% of its width and shifts it right by 40%. Example:
                // with a width of 1000, it becomes 600 wide, moves 400 to the right, and
                // tabControl2 gets a width of 400.
                tabControl1.Size = new System.Drawing.Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                tabControl2.Size = new System.Drawing.Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();

            }
            else
            {
                // Hiding restores the saved size and position. DocNovigatAttach stays inside
                // tabControl2, which is only hidden.
                tabControl1.Size = new System.Drawing.Size(tabW, tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
            }
        }

        #endregion

        #region postdata
        private void delyInVoucher_Shown(object sender, EventArgs e)
        {

            // Lets the form finish painting before the data loads.
            Application.DoEvents();

            dateTextValidate(dtpDate);

            load();

            TabControl tc = new TabControl();

            // Without permission column 5 for command "16", tabPage3 is moved into a TabControl
            // that is never shown, which removes the page from view.
            if (Convert.ToBoolean(gen.getUserSecureCmdPermission("16").Rows[0][5].ToString()) == false)
            {
                tabPage3.Parent = tc;
                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// An empty date, or the "00/00/0000" text, is replaced with the current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;

        }


        /// <summary>
        /// Deletes a range of vouchers in one book through frmDeleteGroup.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg ends the handler before any other check.
            if (gen.UserCmdMsg("16", 4)) return;

            // Column 4 of the user row marks read-only access, which blocks the deletion with a
            // message.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable po = new DataTable();
            po = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
            // When the book has no vouchers, nothing happens. Otherwise the dialog gets the range
            // from txtStartNo to column 0 of the last returned row.
            if (po.Rows.Count == 0) return;
            ALTENIX.PL.Voucher.frmDeleteGroup frmdel = new ALTENIX.PL.Voucher.frmDeleteGroup();
            frmdel.lblFrom1.Text = txtStartNo.Text;
            frmdel.lblEntCount.Text = po.Rows[po.Rows.Count - 1][0].ToString();
            frmdel.txtBookNo.Text = txtBookNo.Text;
            frmdel.lblVoucher.Text = "حذف جماعي لسندات التسليم";
            frmdel.voucher = "dely";
            frmdel.chkAll.Text = "حذف كامل الدفتر";
            frmdel.ShowDialog();


            // Balances are recalculated and the form reloads only after the dialog reports select
            // 1.
            if (frmdel.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // These flags tell print() to send copies to the printer instead of showing a preview,
            // with the copy count taken from the printer dialog.
            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }


        /// <summary>
        /// Column 0 of the report setting row being false selects the Access report path. Otherwise
        /// the FastReport path runs.
        /// </summary>
        public void callPrint()
        {
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
            {    /////for ms access report/// 
                // The worker's DoWork only marshals print() back to the UI thread. ShowDialog on
                // the loading form keeps messages pumping so that the invoked call can run, and
                // Print_DoWork closes the dialog when it finishes.
                BackgroundWorker bw = null;
                bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(Print_DoWork);
                bw.RunWorkerAsync();

                // ShowDialog throws if the form is already visible, so it is hidden first. The
                // Update call runs only after the dialog has closed.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    // summry is filled with the account summary before PrintFastReport runs. Any
                    // failure shows the report-file error.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                    return;
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs print() on the UI thread through Invoke because it reads and writes controls. The
        /// loading dialog closes whether or not printing fails.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        print();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    frmLoading1.get_loading.Close();
                }
            ));
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. Example: it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void print()
        {
            String prdEname = "";
            DataTable dtPrdEname = new DataTable();
            string rep_name = "";
            string translate = "";
            string accTel = " ", accTaxNo = " ", accAdress = " ";


            // Without an account, all three stay a single space.
            if (txtAccID.Text != string.Empty)
            {
                accTel = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                accTaxNo = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                accAdress = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }



            // The maximum is Rows.Count - 1 because the insert loop skips the last grid row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            Microsoft.Office.Interop.Access.Application ac = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen repGen = new ALTENIX.BL.Gen();

            // Without a chosen report, the name comes from row 26, column 1 of the report list.
            if (btnSelectReport.Text == string.Empty)
                rep_name = repGen.get_report().Rows[26][1].ToString();
            else
                rep_name = btnSelectReport.Text;

            string barCodeURL = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
            try
            {
                string barcodeVar = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                // A barcode image is made only for a 12-character code. It is saved as BarCode.png
                // in the application base directory. Any barcode failure is ignored, and the path
                // is still passed to the report.
                if (barcodeVar.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png") == true)
                        System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode BarCode = null;
                    BarCode = new BarcodeLib.Barcode();
                    BarCode.EncodedType = BarcodeLib.TYPE.CODE39;
                    BarCode.Height = 50;
                    BarCode.BackColor = System.Drawing.Color.White;
                    BarCode.ForeColor = System.Drawing.Color.Black;
                    BarCode.IncludeLabel = true;
                    BarCode.LabelFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    BarCode.AlternateLabel = barcodeVar;
                    BarCode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    System.Drawing.Image image = BarCode.Encode(BarcodeLib.TYPE.CODE39, barcodeVar);
                    image.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }
            DataAccessLayer1 con = new DataAccessLayer1();
            List<CurrencyInfo> info = new List<CurrencyInfo>();
            info.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            ToWord tw;

            // Converts the grand total to words in Arabic, or in English when chkEnglish is
            // checked. If the total cannot be parsed, translate stays empty.
            try
            {
                tw = new ToWord(Convert.ToDecimal(txtGenTotal.Text), info[0]);
                if (chkEnglish.Checked == false)
                    translate = tw.ConvertToArabic();
                else
                    translate = tw.ConvertToEnglish();
            }
            catch { }

            repGen.add_owner_to_rep();


            // If the connection cannot open, Access is shut down and nothing is printed.
            try
            {
                con.open();
            }
            catch
            {
                ac.CloseCurrentDatabase();
                ac.Quit(Access.AcQuitOption.acQuitSaveNone);
                ac = null;
                return;
            }


            // Empties Print first so that the report sees only this voucher's rows.
            con.ExecuteCommand("DELETE FROM Print");


            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                prdEname = "";
                // The lookup is keyed by the product in column 1. prdEname stays empty when no row
                // comes back.
                dtPrdEname = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (dtPrdEname.Rows.Count > 0)
                    prdEname = dtPrdEname.Rows[0][0].ToString();


                // F1-F12 take grid columns 0-11. F13-F15 take the contact data, and F16-F22 the entry
                // number, date, total, total in words, account name, book and remarks. PIc2 takes
                // the barcode path, and F23 the product name lookup. The header fields repeat on
                // every row.
                con.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,PIc2,F23)VALUES('" + SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) +
                    "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) +
                    "','" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) +
                    "','" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" + SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) +
                    "','" + SqlText(accTel) + "','" + SqlText(accTaxNo) + "','" + SqlText(accAdress) + "','" +
                SqlText(txtEntNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtGenTotal.Text) + "','" + SqlText(translate) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(txtBook.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(barCodeURL) + "','" + SqlText(prdEname) +

                    "')");
                // The progress bar advances once per inserted row, matching the maximum set above.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }

            con.close();

            if (PrintMode == "print")
            {
                // Opens the report database given by the reportDir setting, with the Access window
                // kept hidden while printing.
                ac.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");


                ac.DoCmd.OpenReport(rep_name, Access.AcView.acViewPreview, Type.Missing, Type.Missing, Access.AcWindowMode.acWindowNormal, Type.Missing);
                ac.Visible = false;

                try
                {
                    // The copy count comes from the printer dialog for a single print, or from
                    // frmPrintAll for group printing. Example: a copy count of "2" gives two
                    // PrintOut calls. Print errors are ignored.
                    if (printGroup == false)
                    {
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            ac.DoCmd.PrintOut(Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                    if (printGroup == true)
                    {
                        for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                            ac.DoCmd.PrintOut(Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                    }
                }
                catch { }
                // Access is closed without saving once printing ends.
                ac.CloseCurrentDatabase();
                ac.Quit(Access.AcQuitOption.acQuitSaveNone);
                ac = null;
            }
            else
            {

                // Any PrintMode other than "print" opens a visible, maximized preview and leaves
                // Access open for the user.
                ac.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                ac.Visible = true;
                ac.DoCmd.OpenReport(rep_name, Access.AcView.acViewPreview, Type.Missing, Type.Missing, Access.AcWindowMode.acWindowNormal, Type.Missing);
                ac.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Opens the account summary only when the account has summary rows.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary frm = new ALTENIX.PL.AccSummary();
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
               frm.AccID = txtAccID.Text;
                frm.ShowDialog();
            }
        }

        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable form_Permation = new DataTable();
            form_Permation = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Column 59 of the menu permissions row gates opening the product record.
            if (Convert.ToBoolean(form_Permation.Rows[0][59].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmStockRecord frm = new frmStockRecord();
            try
            {
                frm.mode = 1;
                frm.txtPosition.Text = prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                // position is one less than the value in column 1 of the product lookup. Example:
                // 15 gives 14. Any failure, such as no current row or no match, is ignored.
                frm.position = Convert.ToInt32(prd.searach_Prd_by_ID(DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Reformats a numeric cell with thousands separators and a decimal count taken from column
        /// col of Point_DT.
        /// </summary>
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            // Committing the pending edit first makes FormattedValue hold the typed value.
            DGV_voucher.EndEdit();

            decimal xx;
            bool b = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out xx);
            // The decimal digits go straight into the format string. Example: "00" gives
            // {0:#,0.00}, and 1234.5 becomes "1,234.50". Text that does not parse is left
            // unchanged.
            if (b == true)
                DGV_voucher.Rows[row].Cells[cell].Value = System.Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }

        /// <summary>
        /// Appends every product checked in frmLoadStockGrp to the grid, each starting with a
        /// quantity of 1.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int k = 0;
            frmLoadStockGrp frm = new frmLoadStockGrp();
            frm.ShowDialog();
            if (frm.select != 1) return;
            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow row in DGV_voucher.Rows)
            {
                row.Selected = false;
            }

            // Selects the rows with no product in column 1 and removes them. The last grid row is
            // skipped, and AcceptChanges then commits the removal in the bound table.
            foreach (DataGridViewRow row in DGV_voucher.Rows)
            { if (row.Cells[1].FormattedValue.ToString() == string.Empty) row.Selected = true; }

            foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
            {
                if (row.Index == DGV_voucher.Rows.Count - 1)
                {
                }
                else
                    DGV_voucher.Rows.Remove(row);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();

            // These added rows make sure that k, set to Rows.Count - 2, points at an empty row
            // before filling starts.
            if (dt1.Rows.Count == 1)
                dt1.Rows.Add();

            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                dt1.Rows.Add();

            k = DGV_voucher.Rows.Count - 2;

            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()) == true)
                {
                    dt1.Rows[k][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[k][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt1.Rows[k][4] = "1";
                    // Units, price and number formats are filled for row k. Columns 4 to 6 use the
                    // precision in Point_DT column 19, and column 7 uses column 18.
                    str.FNgetPrdUnits(DGV_voucher.Rows[k].Cells[1].Value.ToString(), 1, DGV_voucher.Rows[k].Cells[4].FormattedValue.ToString(), DGV_voucher, k, 3, 4, 5, 6, 1);
                    getPrice(k);


                    Decimal_Point_AddGrp(4, 19, k);
                    Decimal_Point_AddGrp(5, 19, k);
                    Decimal_Point_AddGrp(6, 19, k);
                    Decimal_Point_AddGrp(7, 18, k);


                    // A new table row is added after each product so that the next k has a row to
                    // write into.
                    k++; dt1.Rows.Add();
                }
            }

            // Renumbers and recomputes balances once, after all the products are in.
            row_num(DGV_voucher);
            call_balance();
            DGV_voucher.Focus();
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        private void delyInVoucher_Enter(object sender, EventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }


        /// <summary>
        /// Stores the current product id in the PrdID setting before opening the shared search
        /// dialog.
        /// </summary>
        private void btnPrdSearch_Click(object sender, EventArgs e)
        {
            if (txtPrdID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.PrdID = txtPrdID.Text;
            frmPrdSearch.get_PrdSearch.ShowDialog();
            // On select 1, the id and name are copied from the dialog's current row. A missing row
            // is ignored.
            if (frmPrdSearch.get_PrdSearch.select == 1)
            {
                try
                {
                    txtPrdID.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    txtPrdName.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears both the id and the name when the product lookup returns no rows.
        /// </summary>
        private void txtPrdID_Leave(object sender, EventArgs e)
        {
            if (prd.search_get_prd1(txtPrdID.Text).Rows.Count == 0)
            {
                txtPrdID.Clear(); txtPrdName.Clear();
            }
        }

        #endregion
    }

}
