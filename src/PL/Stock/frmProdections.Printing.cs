/*
 * Fills and prints a production voucher held in three grids: materials (DGV_voucher), products
 * (DGV_voucher1) and side entries (dgvSideEnt). The btnStnPR handler copies the rows chosen in
 * frmStnPR into the first free rows of each grid, prices any material that lacks a price, and sets
 * the product line's total and unit cost from materials plus side-entry amounts. Printing either
 * calls PrintFastReport or refills the Print table row by row and opens an Access report; that
 * path runs through a background worker whose work is sent back to the UI thread while a modal
 * loading form is shown. The btnPrdPross handler spreads one material line's cost over product
 * rows that the user fills in a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using ALTENIX.DAL;
using System.ComponentModel;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        //------------------------------------------------------------

        private void btnStnPR_Click(object sender, EventArgs e)
        {
            // Returns before anything changes when getCostNameInVocher returns true for this book
            // number; txtCostID, passed in here, is later sent to every price lookup.
            if (gen.getCostNameInVocher("Production", txtBookNo.Text, txtCostID, txtCostName)) return;

            // Reset, then set to the index of the first free material row; that index string goes
            // into cell 11 of every material row added by this click, so all of them share it.
            ProdecicionSessionID = "";
            // materialCost collects quantity times price for the materials; ProdectionCost starts
            // with the side-entry amounts and has materialCost added at the end, giving the
            // product line's total cost.
            decimal materialCost = 0, ProdectionCost = 0;
            frmStnPR frm = new frmStnPR();
            frm.ShowDialog();
            int i = 0;
            int j = 0;
            int x = 0;
            // Continues only when the dialog set select to 1 and returned at least one material
            // row; otherwise no grid or table is touched.
            if (frm.select == 1 && frm.dt.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The blank row added to dt1 gives the scan a free row to find; the scan stops one
                // short of the grid's last row, and if no row has an empty item code, i stays 0
                // and writing starts at the top row.
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                for (int y = 0; y < DGV_voucher.Rows.Count - 1; y++)
                {
                    if (DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].FormattedValue.ToString() == string.Empty)
                    {
                        i = y;
                        ProdecicionSessionID = y.ToString();
                        break;
                    }
                }

                // The same free-row search for the product grid, keyed on cell 1; j is where the
                // product line is written later.
                dt2.Rows.Add();
                DGV_voucher1.DataSource = dt2;
                for (int y = 0; y < DGV_voucher1.Rows.Count - 1; y++)
                {
                    if (DGV_voucher1.Rows[y].Cells[1].FormattedValue.ToString() == string.Empty)
                    {
                        j = y;
                        break;
                    }
                }
                // The same search for the side-entry grid, keyed on the account-number column; x
                // is where the copied rows start.
                SideEntDt.Rows.Add();
                dgvSideEnt.DataSource = SideEntDt;
                for (int y = 0; y < dgvSideEnt.Rows.Count - 1; y++)
                {
                    if (dgvSideEnt.Rows[y].Cells[(int)Ent.ColAccNum].FormattedValue.ToString() == string.Empty)
                    {
                        x = y;
                        break;
                    }
                }
                // Each dialog row first adds a blank data row, is then written into grid row x,
                // and x moves on, so rows keep their order. Source column 1 is summed into
                // ProdectionCost, e.g. rows of 100 and 50 give 150; an empty value there is
                // skipped rather than converted.
                for (int ix = 0; ix < frm.ProdectionExDT.Rows.Count; ix++)
                {
                    SideEntDt.Rows.Add();
                    dgvSideEnt.DataSource = SideEntDt;
                    dgvSideEnt.Rows[x].Cells[1].Value = frm.ProdectionExDT.Rows[ix][1].ToString();
                    dgvSideEnt.Rows[x].Cells[2].Value = frm.ProdectionExDT.Rows[ix][2].ToString();
                    dgvSideEnt.Rows[x].Cells[(int)Ent.ColAccNum].Value = frm.ProdectionExDT.Rows[ix][3].ToString();
                    dgvSideEnt.Rows[x].Cells[(int)Ent.ColAccName].Value = frm.ProdectionExDT.Rows[ix][4].ToString();
                    dgvSideEnt.Rows[x].Cells[5].Value = frm.ProdectionExDT.Rows[ix][5].ToString();
                    dgvSideEnt.Rows[x].Cells[(int)Ent.ColCoastDawrNum].Value = frm.ProdectionExDT.Rows[ix][6].ToString();
                    dgvSideEnt.Rows[x].Cells[(int)Ent.ColCoastDawrName].Value = frm.ProdectionExDT.Rows[ix][7].ToString();
                    if (frm.ProdectionExDT.Rows[ix][1].ToString() != string.Empty) ProdectionCost += Convert.ToDecimal(frm.ProdectionExDT.Rows[ix][1].ToString());
                    x++;
                }
                // Resizes, renumbers and rebalances the side-entry grid once all its rows are in.
                auto_size_col(dgvSideEnt, 0);
                row_num(dgvSideEnt);
                SideEntBlance();
              
                // Materials are written from row i onwards the same way, each adding a blank data
                // row first. Source columns 1 to 7 fill the item code, cells 2 and 3, the quantity
                // and cells 5 to 7; column 9 goes to cell 10, and column 8 is not copied.
                for (int k = 0; k < frm.dt.Rows.Count; k++)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].Value = frm.dt.Rows[k][1].ToString();
                    DGV_voucher.Rows[i].Cells[2].Value = frm.dt.Rows[k][2].ToString();
                    DGV_voucher.Rows[i].Cells[3].Value = frm.dt.Rows[k][3].ToString();
                    DGV_voucher.Rows[i].Cells[(int)col.ColQty].Value = frm.dt.Rows[k][4].ToString();
                    DGV_voucher.Rows[i].Cells[5].Value = frm.dt.Rows[k][5].ToString();
                    DGV_voucher.Rows[i].Cells[6].Value = frm.dt.Rows[k][6].ToString();
                    DGV_voucher.Rows[i].Cells[7].Value = frm.dt.Rows[k][7].ToString();
                    DGV_voucher.Rows[i].Cells[10].Value = frm.dt.Rows[k][9].ToString();
                    DGV_voucher.Rows[i].Cells[11].Value = ProdecicionSessionID;
                    // A material that arrives with both quantity and price adds to the cost here,
                    // e.g. 4 × 12.5 adds 50; rows missing either are left for the pricing pass
                    // below.
                    if (frm.dt.Rows[k][4].ToString() != string.Empty && frm.dt.Rows[k][7].ToString() != string.Empty) materialCost += Convert.ToDecimal(frm.dt.Rows[k][4].ToString()) * Convert.ToDecimal(frm.dt.Rows[k][7].ToString());
                    i++; 
                }
                #region  التكلفة من المستودع
                // Second pass over every material row, but only rows whose price cell 7 is still
                // empty are filled: an empty store cell 10 on an item row takes
                // btnStorExport.Text, units are recomputed and a price is looked up.
                for (int y = 0; y < DGV_voucher.Rows.Count - 1; y++)
                {
                    if (DGV_voucher.Rows[y].Cells[7].FormattedValue.ToString() == string.Empty)
                    {
                        if (DGV_voucher.Rows[y].Cells[10].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[y].Cells[10].Value = btnStorExport.Text;

                        // FNgetUnitIndex sets the shared UnitIndex and UnitRdb fields from the
                        // row's unit and item, and that UnitIndex is then handed to FNgetPrdUnits
                        // with row y and columns 3 to 6, so the two calls must stay in this order.
                        str.FNgetUnitIndex(DGV_voucher.Rows[y].Cells[3].Value.ToString(), DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].Value.ToString(), ref UnitIndex, ref UnitRdb);
                        str.FNgetPrdUnits(DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].Value.ToString(), UnitIndex, DGV_voucher.Rows[y].Cells[(int)col.ColQty].Value.ToString(), DGV_voucher, y, 3, 4, 5, 6, 1);
                        // Both branches make the same call, passing rdbAvg.Checked and its
                        // negation as the two flags, so the lookup mode follows that button. If
                        // none of the four pricing buttons is checked, no price is fetched and the
                        // row stays unpriced.
                        if (rdbAvg.Checked)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            if (DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[y].Cells[7].Value = prd.get_avg_last_price_Prodection(DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].Value.ToString(), rdbAvg.Checked, !rdbAvg.Checked, DGV_voucher.Rows[y].Cells[3].Value.ToString(), txtCostID.Text , DGV_voucher.Rows[y].Cells[10].Value.ToString()).Rows[0][0].ToString();

                        }
                        if (rdbLastPrice.Checked || rdbFIFO.Checked || rdbLIFO.Checked)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            if (DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty) DGV_voucher.Rows[y].Cells[7].Value = prd.get_avg_last_price_Prodection(DGV_voucher.Rows[y].Cells[(int)col.ColItemCode].Value.ToString(), rdbAvg.Checked, !rdbAvg.Checked, DGV_voucher.Rows[y].Cells[3].Value.ToString(), txtCostID.Text , DGV_voucher.Rows[y].Cells[10].Value.ToString()).Rows[0][0].ToString();


                        }
                        if (DGV_voucher.Rows[y].Cells[7].Value.ToString() != string.Empty && DGV_voucher.Rows[y].Cells[(int)col.ColQty].Value.ToString() != string.Empty)
                        {

                            // A row priced by the lookup adds quantity × price only when column 10
                            // of the first get_storSetting row is false; when it is true the cost
                            // comes from Call_continue_jard below instead.
                            if (!Convert.ToBoolean(str.get_storSetting().Rows[0][10])) materialCost += Convert.ToDecimal(DGV_voucher.Rows[y].Cells[7].Value.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[y].Cells[(int)col.ColQty].Value.ToString());

                        }
                    }
                    // These four formatting calls run for every row, priced in this pass or not;
                    // cell 7 uses 18 where the others use ColType.PointAmount.
                    Decimal_Point_AddGrp(DGV_voucher, 4, (int)ColType.PointAmount, y);
                    Decimal_Point_AddGrp(DGV_voucher, 5, (int)ColType.PointAmount, y);
                    Decimal_Point_AddGrp(DGV_voucher, 6, (int)ColType.PointAmount, y);
                    Decimal_Point_AddGrp(DGV_voucher, 7, 18, y);
                }
                #endregion
                #region تكلفة اخرى
                // With that setting on, SaveTemp runs first and Call_continue_jard's result
                // replaces materialCost outright, including the amounts summed from the dialog
                // rows.
                if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                {
                    SaveTemp();
                    materialCost = Call_continue_jard(); 
                }
                #endregion
                // The store buttons are set only after the pricing pass, so that pass filled empty
                // store cells with the button text from before this click. The export store comes
                // from the first material row's column 9, the import store from the dialog's
                // current row.
                btnStorExport.Text = frm.dt.Rows[0][9].ToString();
                btnStorImport.Text = frm.dataGridView1.CurrentRow.Cells[4].FormattedValue.ToString();

                // The product cost is side entries plus materials, e.g. 150 + 600 = 750.
                ProdectionCost += materialCost;
                DGV_voucher1.DataSource = dt2;
                // The product line takes the dialog's qty and the item code, name and unit from
                // the dialog's current row; its store is the import store set just above.
                DGV_voucher1.Rows[j].Cells[(int)col1.Qty].Value = frm.qty;
                DGV_voucher1.Rows[j].Cells[1].Value = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                DGV_voucher1.Rows[j].Cells[(int)col1.ColItemName].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                DGV_voucher1.Rows[j].Cells[10].Value = btnStorImport.Text;
                DGV_voucher1.Rows[j].Cells[3].Value = frm.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString();

                // The same unit-index-then-units sequence as for the materials, here on product
                // row j.
                str.FNgetUnitIndex(DGV_voucher1.Rows[j].Cells[3].Value.ToString(), DGV_voucher1.Rows[j].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                str.FNgetPrdUnits(DGV_voucher1.Rows[j].Cells[1].Value.ToString(), UnitIndex, DGV_voucher1.Rows[j].Cells[(int)col1.Qty].Value.ToString(), DGV_voucher1, j, 3, 4, 5, 6, 1);

                // Unit cost is total over quantity, e.g. 750 over 25 gives 30; an empty or zero
                // quantity makes the conversion or the division throw.
                DGV_voucher1.Rows[j].Cells[(int)col1.ColAmount].Value = ProdectionCost;
                DGV_voucher1.Rows[j].Cells[7].Value = ProdectionCost / Convert.ToDecimal(DGV_voucher1.Rows[j].Cells[(int)col1.Qty].FormattedValue.ToString());
                // Point_DT.Rows[0][18] supplies the fractional part of the pattern: if it holds
                // "00", 750 becomes "750.00" and 12345.5 becomes "12,345.50". The cell then holds
                // the formatted text.
                if (DGV_voucher1.Rows[j].Cells[(int)col1.ColAmount].FormattedValue.ToString() != string.Empty) DGV_voucher1.Rows[j].Cells[(int)col1.ColAmount].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher1.Rows[j].Cells[(int)col1.ColAmount].Value.ToString())));
                if (DGV_voucher1.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty) DGV_voucher1.Rows[j].Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher1.Rows[j].Cells[7].Value.ToString())));
                Decimal_Point_AddGrp(DGV_voucher1, 4, (int)ColType.PointAmount, j);
                Decimal_Point_AddGrp(DGV_voucher1, 5, (int)ColType.PointAmount, j);
                Decimal_Point_AddGrp(DGV_voucher1, 6, (int)ColType.PointAmount, j);
                Decimal_Point_AddGrp(DGV_voucher1, 7, 18, j);
                // Balances are recalculated, the grids resized and renumbered, and the balance
                // calls run once more after focus moves to the product grid.
                call_balance();
                call_balance1(); 
                auto_size_col(DGV_voucher, 0);
                row_num(DGV_voucher);
                //-----------------------------------------------
                auto_size_col(DGV_voucher1, 0);
                row_num(DGV_voucher1); 
                //------------------------------------------------ 
                DGV_voucher1.Focus();
                call_balance();
                call_balance1(); 

            }
        }
        
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // On the first tab the materials or products grid is summed, whichever has focus, and
            // neither is summed if neither has it; on the second tab the side-entry grid is
            // summed.
            Gen gen = new Gen();
            if (tabControl1.SelectedIndex ==0)
            {
                if (DGV_voucher.Focused) gen.col_sum(DGV_voucher);
                if (DGV_voucher1.Focused) gen.col_sum(DGV_voucher1);
            }
            if (tabControl1.SelectedIndex ==1) gen.col_sum(dgvSideEnt); 
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A voucher whose status label shows the frozen text gets a message and is not
            // printed; the match is on the exact label text.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Clears group mode and selects print rather than preview before the printer
                // dialog; print() reads both flags later. callPrint runs only if the dialog set
                // select to 1.
                printGroup = false;
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
        }
        public void callPrint()
        {
            // Refuses to print when admin option column 2 is false and the status label shows the
            // unposted text. Otherwise column 0 of getFastReportRpt chooses between the Access
            // path and PrintFastReport.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); 
            }
            else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // DoWork sends print() straight back to the UI thread, so the report is built
                // while the modal loading form's message loop runs; Print_DoWork closes that form
                // at the end, which ends ShowDialog. Visible is set false first because ShowDialog
                // cannot be called on a form that is already visible.
                BackgroundWorker worker = null;
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(Print_DoWork);
                worker.RunWorkerAsync();
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();
                // This Update runs only after the loading dialog has closed.
                frmLoading1.get_loading.Update();  
            }
            else
            {
                try
                {
                    // Any exception from PrintFastReport shows one fixed error message.
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }

        }

        
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the UI thread through Invoke because print() reads and writes controls; the
            // worker thread only waits. An exception shows the fixed error message, and the
            // loading form is closed in either case so the modal wait ends.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.Close();
            }));
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes empty text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private void print()
        {
              //---------------------------------------------------
            string journalNo = "";
            // The journal number comes from the first row of the lookup and stays empty when there
            // is none; the lookup is made twice.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string rptPath = "";
            //---------------------------------------------------
            Microsoft.Office.Interop.Access.Application ap1 = new Microsoft.Office.Interop.Access.Application();
            Gen repGen = new Gen(); 
            //-----------------------
            if (btnSelectReport.Text == string.Empty) rptPath = repGen.get_report().Rows[45][1].ToString(); else rptPath = btnSelectReport.Text;
            //---------------------------------
            string barcodPath = AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png";
            string vouchcode;
            try
            {
                // An image is drawn only for a 12-character voucher code, as Code 39 with the code
                // as a label underneath. Any failure, including in the lookup, is swallowed and
                // printing goes on with whatever file is at the path.
                vouchcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (vouchcode.Length == 12)
                {
                    if (System.IO.File.Exists("BarCode.png")) System.IO.File.Delete("BarCode.png");
                    BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                    barcode.EncodedType = BarcodeLib.TYPE.CODE39;
                    barcode.Height = 50;
                    barcode.BackColor = Color.White;
                    barcode.ForeColor = Color.Black;
                    barcode.IncludeLabel = true;
                    barcode.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    barcode.AlternateLabel = vouchcode;
                    barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                    System.Drawing.Image img = barcode.Encode(BarcodeLib.TYPE.CODE39, vouchcode);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + @"\BarCode.png");
                }
            }
            catch
            {
            }
            //------------------
            DataAccessLayer1 da = new DataAccessLayer1();

            // If the connection cannot open, Access is shut without saving and nothing is printed;
            // Print_DoWork still closes the loading form.
            repGen.add_owner_to_rep();
            try
            {
                da.open();
            }
            catch
            {
                ap1.CloseCurrentDatabase();
                ap1.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                ap1 = null;
                return;
            }

            // The Print table is emptied first, so the report reads only this voucher's rows.
            da.ExecuteCommand("DELETE FROM Print");
            //---------------------------------------
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            //-------------------------------------
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                // Before the first material row a heading row goes in, with a caption in F3, the
                // header fields in F12 to F19, the image path and the journal number in f80; only
                // this heading carries the journal number.
                if (i == 0)
                {
                    da.ExecuteCommand("INSERT INTO Print(F3,F12,F13,F14,F15,F16,F17,F18,F19,PIc2,f80)" +
                   "VALUES(' Materials    المــواد','" + SqlEscape(txtEntNo.Text) + "','" + SqlEscape(dtpDate.Text) + "','" + SqlEscape(txtBook.Text) + "','" + SqlEscape(txtRemarks.Text) + "','" + SqlEscape(lblQtyCount.Text) + "','" + SqlEscape(lblQtyCount1.Text) + "','" + SqlEscape(lblSubTotal.Text) + "','" + SqlEscape(lblSubTotal1.Text) + "','" + SqlEscape(barcodPath) + "','" + SqlEscape(journalNo) + "')");
                }
                // Each material row stores eleven of its cells in F1 to F11, followed by the same
                // header fields, every value passed through SqlEscape. A null cell Value makes
                // ToString throw here.
                da.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,PIc2)" +
                "VALUES('" + SqlEscape(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','"
                + SqlEscape(DGV_voucher.Rows[i].Cells[(int)col.ColQty].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','"
                + SqlEscape(DGV_voucher.Rows[i].Cells[(int)col.ColAmount].Value.ToString()) + "','" + SqlEscape(DGV_voucher.Rows[i].Cells[9].Value.ToString()) +"','"+ SqlEscape(DGV_voucher.Rows[i].Cells[10].Value.ToString()) +"','"+
                SqlEscape(txtEntNo.Text) + "','" + SqlEscape(dtpDate.Text) + "','" + SqlEscape(txtBook.Text) + "','" + SqlEscape(txtRemarks.Text) + "','" + SqlEscape(lblQtyCount.Text) + "','" + SqlEscape(lblQtyCount1.Text) + "','" + SqlEscape(lblSubTotal.Text) + "','" + SqlEscape(lblSubTotal1.Text) + "','" + SqlEscape(barcodPath) + "')");
                frmLoading1.get_loading.progressBar1.Value = (i + 1);
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The product grid goes through the same steps with its own heading row, which has no
            // journal number.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            for (int i = 0; i < DGV_voucher1.RowCount - 1; i++)
            {
                if (i == 0)
                {
                    da.ExecuteCommand("INSERT INTO Print(F3,F12,F13,F14,F15,F16,F17,F18,F19,PIc2)" +
                   "VALUES(' Products    المنتجـــات','" + SqlEscape(txtEntNo.Text) + "','" + SqlEscape(dtpDate.Text) + "','" + SqlEscape(txtBook.Text) + "','" + SqlEscape(txtRemarks.Text) + "','" + SqlEscape(lblQtyCount.Text) + "','" + SqlEscape(lblQtyCount1.Text) + "','" + SqlEscape(lblSubTotal.Text) + "','" + SqlEscape(lblSubTotal1.Text) + "','" + SqlEscape(barcodPath) + "')");
              
                }
                da.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,PIc2)" +
                  "VALUES('" + SqlEscape(DGV_voucher1.Rows[i].Cells[0].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[1].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[(int)col1.ColItemName].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[3].Value.ToString()) + "','"
                  + SqlEscape(DGV_voucher1.Rows[i].Cells[(int)col1.Qty].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[5].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[6].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[7].Value.ToString()) + "','"
                  + SqlEscape(DGV_voucher1.Rows[i].Cells[(int)col1.ColAmount].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[9].Value.ToString()) + "','" + SqlEscape(DGV_voucher1.Rows[i].Cells[10].Value.ToString()) +"','"+
                  SqlEscape(txtEntNo.Text) + "','" + SqlEscape(dtpDate.Text) + "','" + SqlEscape(txtBook.Text) + "','" + SqlEscape(txtRemarks.Text) + "','" + SqlEscape(lblQtyCount.Text) + "','" + SqlEscape(lblQtyCount1.Text) + "','" + SqlEscape(lblSubTotal.Text) + "','" + SqlEscape(lblSubTotal1.Text) + "','" + SqlEscape(barcodPath) +"')");
                frmLoading1.get_loading.progressBar1.Value = (i + 1);
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            da.close();

            // In print mode Access opens the report database named in settings, shows the report
            // in a hidden preview and prints it as many times as the copies box says. A
            // non-integer copies value throws, and the catch below then skips the rest of the
            // printing.
            if (PrintMode == "print")
            {
                ap1.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                ap1.DoCmd.OpenReport(rptPath, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                ap1.Visible = false;
                try
                {
                    if (!printGroup)
                    {
                        for (int r = 0; r < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);r++ )
                        ap1.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        // When the side-entry debit total is above zero, the debit and credit
                        // totals go into that grid's last row and the grid is printed directly,
                        // titled with the voucher number and book; DateTitle is set only for that
                        // print and then cleared.
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                            dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                            PrintDGV.DateTitle = dtpDate.Text;
                            PrintDGV.DirectPrint(dgvSideEnt, "قائمة المصاريف الصناعية لأمر الانتاج رقم " + txtEntNo.Text + "\n" + txtBook.Text, this.Name, Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text));
                            PrintDGV.DateTitle = "";
                        }
                            
                    }
                    // In group mode the report's copy count comes from the print-all form, while
                    // the side-entry grid still uses the printer dialog's copies box.
                    if (printGroup)
                    {
                        for (int r = 0; r < Convert.ToInt32(Voucher.frmPrintAll.get_printAll.txtCopies.Text); r++)
                            ap1.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                        {
                        dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                        dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value =  txtCreditTotal1.Text;
                        PrintDGV.DateTitle = dtpDate.Text;
                        PrintDGV.DirectPrint(dgvSideEnt, "قائمة المصاريف الصناعية لأمر الانتاج رقم " + txtEntNo.Text + "\n" + txtBook.Text, this.Name, Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text));
                        PrintDGV.DateTitle = "";
                        }
                    }
                }
                catch { } 
                ap1.CloseCurrentDatabase();
                ap1.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                ap1 = null;
            }
            else
            {
                // In any other mode the report opens visibly in a maximised preview and Access is
                // left open for the user.
                ap1.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                ap1.Visible = true;
                ap1.DoCmd.OpenReport(rptPath, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
                ap1.DoCmd.Maximize();
            }
        } 

        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frm = new frmBookPassword();
            // Nothing opens without a book number; otherwise the password dialog runs in set mode
            // for this book and the voucher key "Prodaction".
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "Prodaction";
            frm.ShowDialog();
        }

        private void btnPrdPross_Click(object sender, EventArgs e)
        {
            // The line total in cell 8 and a non-zero quantity in cell 4 are required because the
            // split price is built from them.
            decimal qtyValue;
            if (DGV_voucher.CurrentRow.Cells[(int)col.ColAmount].FormattedValue.ToString() == string.Empty
                || !decimal.TryParse(DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString(), out qtyValue)
                || qtyValue == 0)
            {
                frmOK.get_Ok.lblText.Text = "بيانات المادة في السطر المشار اليه غير مكتملة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
               // The dialog gets the line's quantity, a per-unit price and a total, both of which
               // include the side-entry debit total.
               frmProdectionPross frm = new frmProdectionPross();
               frm.Text = "معالج تجزيئ المواد";
               frm.lblTitle.Text = "تجزيئ المادة " + DGV_voucher.CurrentRow.Cells[2].FormattedValue.ToString();
               frm.txtQty.Text = DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString();
               // Price per unit is the line total plus the expense debit total, over the line
               // quantity; for example, 600 plus 150 over 25 gives 30.
               frm.txtPrice.Text = ((Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColAmount].FormattedValue.ToString()) + Convert.ToDecimal(txtDebitTotal1.Text)) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString())).ToString();
               // The total is the same sum, e.g. 600 + 150 = 750; price and total are then
               // re-formatted with the Point_DT fraction pattern.
               frm.txtTotal.Text = (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColAmount].FormattedValue.ToString()) + Convert.ToDecimal(txtDebitTotal1.Text)).ToString();
               frm.txtPrice.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(frm.txtPrice.Text)));
               frm.txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(frm.txtTotal.Text)));

               // The dialog grid lists the product names in grid order, plus one blank row; the
               // copy-back below relies on dialog row i lining up with product row i.
               for (int i = 0; i < DGV_voucher1.Rows.Count - 1; i++)
               {
                   frm.dataGridView1.Rows.Add();
                   frm.dataGridView1.Rows[i].Cells[0].Value = DGV_voucher1.Rows[i].Cells[(int)col1.ColItemName].FormattedValue.ToString();
               }
               frm.dataGridView1.Rows.Add();
                frm.ShowDialog();
               // A select of 0 means the dialog was dismissed, and nothing is copied back.
               if (frm.select == 0) return;
               // A dialog row is copied back only where its name still matches product row i, and
               // only into an empty quantity or price cell, so values already entered are kept.
               // Dialog column 2 goes to the quantity, column 3 to cell 7.
               for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
               {
                   
                   if (frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() == DGV_voucher1.Rows[i].Cells[(int)col1.ColItemName].FormattedValue.ToString())
                 {
                     if (DGV_voucher1.Rows[i].Cells[(int)col1.Qty].FormattedValue.ToString() == string.Empty) DGV_voucher1.Rows[i].Cells[(int)col1.Qty].Value = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                     if (DGV_voucher1.Rows[i].Cells[7].FormattedValue.ToString() == string.Empty) DGV_voucher1.Rows[i].Cells[7].Value = frm.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                 }
                }
                // Both balances are recalculated twice after the copy-back.
                call_balance();
                call_balance1(); 
                call_balance();
                call_balance1(); 
            }
         
        }

    }
}
