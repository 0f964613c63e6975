/*
 * Holds most of the inventory settlement form's remaining handlers. These cover the account
 * pickers and their leave checks, the store and repricing passes that refill cost cells, group
 * printing that walks documents through the Next button, table and column import, and the
 * FastReport printout built from the grid. Grid cells are addressed by fixed index: 1 is the item
 * code, 3 the unit, 4 the theoretical balance, 5 the cost and 8 cost1. Every pass that changes
 * them ends with call_balance. Loops stop at Rows.Count - 1 because the last grid row is the empty
 * new row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    partial class frmInventorySettlement
    {
        /// <summary>
        /// A null SelectedItem throws before the caption changes, and the empty catch absorbs it,
        /// as it does any failure in set_optons.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog f = new frmPrintDialog();
            f.ShowDialog();

            try
            {
                if (f.select == 1)
                {
                    btnSelectReport.Text = f.lstARReports.SelectedItem.ToString();
                    set_optons(); // تحديث الإعدادات الجدول للتقرير المحدد
                }
            }
            catch { }


        }

        /// <summary>
        /// An account code that Search_acc_name cannot find is cleared along with its name, so
        /// leaving the box never keeps an unknown code. The other leave handlers below apply the
        /// same test to their own code and name pairs.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        /// <summary>
        /// Same check for txtAccID and txtAccName, which the printout uses as the credit account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        #region function

        /// <summary>
        /// Every column is reset to white, then each column after stopCol is painted orange;
        /// stopCol 0 skips the painting. With stopCol 4 and 21 columns, columns 5 to 20 turn
        /// orange. If painting throws, stopCol is reset to 0 so later bindings skip it.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //تلوين أعمدة نظري
            if (stopCol == 0) return;
            for (int j = 0; j < DGV_voucher.ColumnCount; j++)
            {
                DGV_voucher.Columns[j].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            try
            {
                for (int i = this.stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            }
            catch { this.stopCol = 0; }


        }
        #endregion

        /// <summary>
        /// The dialog is seeded with the first cell of dt's first and last rows. After
        /// confirmation, the row whose PruchNo equals the From number is found and its column 24
        /// becomes the position. Documents are then printed one after another, pressing Next
        /// between them.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية للتسويات الجردية";
            Voucher.frmPrintAll.get_printAll.ShowDialog();
          
            if (Voucher.frmPrintAll.get_printAll.select == 1)
            {
                // With printGroup set, PrintFastReport takes the copy count from the group dialog
                // instead of the printer dialog.
                printGroup = true; // يعني تم طلب الطباعة الجماعية
                PrintMode = "print";

                DataRow[] dr = dt.Select("PruchNo = '" + Voucher.frmPrintAll.get_printAll.txtFrom.Text + "'");
                // A From number with no matching row ends the handler with nothing printed.
                if (dr.Length == 0) return;

                txtPosition.Text = dr[0][24].ToString();
                try
                {

                    // These checks clamp the position to 1 through the row count and set the
                    // navigation buttons to match. With 10 rows and a stored position of 12,
                    // txtPosition becomes 10 and Next and Last are disabled.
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
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    // position is zero-based, one below the shown number; the two calls after it
                    // load that document's header and lines.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();



                }
                catch { }
                // A frozen first document stops the run with a message. A frozen document found
                // later also ends the run, after the earlier ones have printed.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    callPrint();
                    // Both conditions matter: a disabled Next ends the run at the last document
                    // even when To is higher. The entry number is tested before each press, so
                    // with From 3, To 5 and consecutive numbers, documents 3, 4 and 5 print.
                    while (btnNext.Enabled && Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(Voucher.frmPrintAll.get_printAll.txtTo.Text))
                    {
                        btnNext.PerformClick();
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }

                 
                
                }
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // A new Gen is made for each press; col_sum receives the grid itself.
            BL.Gen gen = new BL.Gen();
            gen.col_sum(DGV_voucher);
        }

      
        
        /// <summary>
        /// The chosen account fills txtAccIDAjez and txtAccName3, then set_optons runs again.
        /// btnSearch2, 4, 5 and 6 follow the same pattern for their own box pairs.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;        //عرض حسابات الفرعية الفعالة فقط

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccIDAjez.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName3.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccIDAjez.Focus();
                set_optons();
            }
        }

        private void btnSearch2_Click(object sender, EventArgs e)
        {

            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;        //عرض حسابات الفرعية الفعالة فقط

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccIDGoods.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName2.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccIDGoods.Focus();
                set_optons();
            }
        }
        /// <summary>
        /// Once a store is chosen, each row whose code is non-empty and found in PrdCard's item
        /// code column gets its balance and cost refilled for that store. The refill uses the
        /// average or last-price choice, the row's unit and the cost center. Other rows keep their
        /// values.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor f = new frmStor();
            f.ShowDialog();

            if (f.select == 1)
            {
                btnStor.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                        continue;
                    if (frmMain.get_main.PrdCard.Select(@"[رمز المادة] = '" + DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() + "'").Length <= 0) continue;

                    // The price query runs twice with the same arguments: column 1 of its first
                    // row goes to cell 4 and column 0 to cell 5. Both reads expect at least one
                    // row. Cell 8 then copies cell 5.
                    DGV_voucher.Rows[i].Cells[4].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[i].Cells[1].Value.ToString(), rdbAvg.Checked, rdbLastPrice.Checked, btnStor.Text, DGV_voucher.Rows[i].Cells[3].Value.ToString(), txtCostCenterID.Text).Rows[0][1].ToString();
                    DGV_voucher.Rows[i].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[i].Cells[1].Value.ToString(), rdbAvg.Checked, rdbLastPrice.Checked, btnStor.Text, DGV_voucher.Rows[i].Cells[3].Value.ToString(), txtCostCenterID.Text).Rows[0][0].ToString();
                    DGV_voucher.Rows[i].Cells[8].Value = DGV_voucher.Rows[i].Cells[5].Value.ToString();
                }
                call_balance();
            }
        }

        private void btnTax_Click(object sender, EventArgs e)
        {
            frmTaxSetUP F = new frmTaxSetUP();
            // Nothing opens without a book number. When the tax setup reports select 1,
            // read_option reloads the options.
            if (txtBookNo.Text == string.Empty) return;
            F.Voucher = "InventorySettlement";
            F.Book = txtBookNo.Text;
            F.ShowDialog();     
            if (F.select == 1)
            {
                read_option();
            }
           
        }

        /// <summary>
        /// Every tax box change reruns call_balance so the totals are recomputed at once; chkTax2
        /// through chkTax5 do the same.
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

        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin f = new frm_ItemOrigin();
            f.ShowDialog();
            if (f.select == 1)
            {
                // Item_orgin keeps the chosen origin's code from the first cell, while the button
                // shows the name from the second.
                Item_orgin = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = f.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        private void btnSearch4_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;        //عرض حسابات الفرعية الفعالة فقط

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName4.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID4.Focus();
                set_optons();
            }
        }



        /// <summary>
        /// Requires a document and a true flag in column 16 of the user's permission row, which is
        /// read fresh on each press. Otherwise a message is shown.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;

            BL.Gen gen = new BL.Gen();
            DataTable permission = new DataTable();
            permission = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(permission.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty) return;

            // Both branches build a new report with stat 0 for this document, clear
            // frmSearchOption.frm and show it inside the main window. The else branch first closes
            // the report already open, so the shown report always belongs to this document.
            if (frmMain.get_main.journal == null)
            {
                frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }
            else
            {
                frmMain.get_main.journal.Close();
                frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }

        }

        /// <summary>
        /// The check here is on txtAccIDAjez and txtAccName3, whatever the handler's name says.
        /// </summary>
        private void txtAccID3_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccIDAjez.Text).Rows.Count == 0)
            {
                txtAccIDAjez.Clear();
                txtAccName3.Clear();
            }
        }

        private void txtAccID2_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccIDGoods.Text).Rows.Count == 0)
            {
                txtAccIDGoods.Clear();
                txtAccName2.Clear();
            }
        }

        private void txtAccID4_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID4.Text).Rows.Count == 0)
            {
                txtAccID4.Clear();
                txtAccName4.Clear();
            }
        }

        /// <summary>
        /// Works like the store pass but refreshes only the cost. Cell 5 takes column 0 of the
        /// price row, using the repricing dialog's average or last-price choice rather than this
        /// form's radio buttons. Cell 8 copies it, and cell 4 is left as it is.
        /// </summary>
        private void btnRePricing_Click(object sender, EventArgs e)
        {
            frmItemsRePricing F = new frmItemsRePricing();
            F.ShowDialog();

            if (F.select == 1)
            {
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                        continue;
                    if (frmMain.get_main.PrdCard.Select(@"[رمز المادة] = '" + DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() + "'").Length <= 0) continue;

                    DGV_voucher.Rows[i].Cells[5].Value = prd.get_avg_last_price_InventorySettlement(DGV_voucher.Rows[i].Cells[1].Value.ToString(), F.rdbAvg.Checked, F.rdbLastPrice.Checked, btnStor.Text, DGV_voucher.Rows[i].Cells[3].Value.ToString(), txtCostCenterID.Text).Rows[0][0].ToString();
                    DGV_voucher.Rows[i].Cells[8].Value = DGV_voucher.Rows[i].Cells[5].Value.ToString();
                }
                call_balance();
            }
        }

        private void btnSearch5_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;        //عرض حسابات الفرعية الفعالة فقط

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccIDTalef.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName5.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccIDTalef.Focus();
                set_optons();
            }
        }

        private void btnSearch6_Click(object sender, EventArgs e)
        {

            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;        //عرض حسابات الفرعية الفعالة فقط

            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName6.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID6.Focus();
                set_optons();
            }
        }

        /// <summary>
        /// Checks txtAccIDTalef and txtAccName5.
        /// </summary>
        private void txtAccID5_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccIDTalef.Text).Rows.Count == 0)
            {
                txtAccIDTalef.Clear();
                txtAccName5.Clear();
            }
            
        }

        private void txtAccID6_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID6.Text).Rows.Count == 0)
            {
                txtAccID6.Clear();
                txtAccName6.Clear();
            }
        }

        /// <summary>
        /// Opens the password setting for the current book under the voucher name "StockAdj";
        /// nothing opens without a book number.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword F = new frmBookPassword();
            if (txtBookNo.Text == string.Empty) return;
            F.SetPassord = true;
            F.BookNo = txtBookNo.Text;
            F.Voucher = "StockAdj";
            F.ShowDialog();     
        }

        /// <summary>
        /// Copies dt1 into an untyped table with the same number of columns for the import form,
        /// then sets num, AccID, prdID, Cost and Prj on that form. If the form reports select 1,
        /// dt1 is replaced by the form's table and the grid is rebound.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable TheTable = new DataTable();
            TheTable.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                TheTable.Columns.Add();
            foreach (DataRow r in dt1.Rows)
            {
                TheTable.Rows.Add(r.ItemArray);
            }


            try
            {
                ALTENIX.PL.frmImportFromExel frm = new ALTENIX.PL.frmImportFromExel();
                frm.dataGridView1.DataSource = TheTable;
                // colCount takes dt1's column count, and col receives each grid header text at its
                // column index.
                frm.colCount = dt1.Columns.Count - 0;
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
                frm.prdID = 1; frm.Cost = 0;
                frm.Prj = 0;
                frm.ShowDialog();

                if (frm.select == 1)
                {
                    // The imported table replaces dt1 and gets a blank row appended before the
                    // grid is bound to it.
                    dt1 = frm.dt;
                    dt1.Rows.Add(); //سطر فارغ في النهاية

                    this.DGV_voucher.DataSource = this.dt1;
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        // نفترض أولاً أن السطر فارغ
                        bool emptyLine = true;

                        // فحص كل سطر عمودياً إن كانت قيمه فارغة
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            var val = DGV_voucher.Rows[i].Cells[j].Value;
                            if (val != null && val.ToString().Length > 0)
                            {
                                emptyLine = false;
                                break;
                            }
                        }

                        // A row counts as empty only when none of its cells has text. i is stepped
                        // back after a removal so the row that moves into the freed index is
                        // checked too.
                        if (emptyLine)
                        {
                            // نحذف السطر من جدول العرض
                            DGV_voucher.Rows.RemoveAt(i--);

                        }
                    }

                    // After the clean-up the totals, column widths and row numbers are refreshed
                    // in that order.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                // Any exception from building, showing or applying the import ends in this
                // message.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Offers each visible column from index 1 onward as an "index-header" target and gives the
        /// column importer the grid and dt1 themselves. On success it renumbers rows, resizes the
        /// grid, calls write and recalculates.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmImportSpecColExcel frm = new ALTENIX.PL.frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID =0;
            frm.prdID = 1; frm.Cost = 0;

            frm.Prj = 0;
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if(DGV_voucher.Columns[i].Visible)
                frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
                // Selecting index 0 needs at least one visible column after column 0.
                frm.ListColTrg.SelectedIndex = 0;
                

            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            // select on this importer is a bool, unlike the int select of the other dialogs.
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
               

                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                

                
                write();
                call_balance();

            }
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            
            // The check is on txtBook, while the report choice is keyed by txtBookNo under the
            // voucher name "StockAdjustment".
            if (txtBook.Text == string.Empty) return;

            frmFastReportVoucher F = new frmFastReportVoucher();
            F.voucher = "StockAdjustment";
            F.book = txtBookNo.Text;
            F.RptNum1 = true;
            F.lblRbtTitle1.Text = "التسوية الجردية";
            F.ShowDialog();
           
        }

        /// <summary>
        /// Builds one flat print row per grid line, repeating the company, header and totals data
        /// beside each line's own cells. The table is registered as "ALTENIX" in the report file
        /// chosen for this book, and PrintMode decides between printing and previewing.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            // This local dt is separate from the one used by group printing and holds the rows
            // returned by get_owner.
            DataTable dt = new DataTable();
            dt = gen.get_owner();

            FastReport.Report report = new FastReport.Report();
            DataTable dtPrint = new DataTable();
            DataTable theLogo = new DataTable();
            theLogo = gen.get_logo();
            string logoUrl = "";
            //حذف الصور المؤقتة القديمة

            try
            {
                // logo.png is deleted and then rewritten from the stored logo bytes when they are
                // not DBNull; errors in either step are ignored and printing continues.
                if (System.IO.File.Exists("logo.png")) System.IO.File.Delete("logo.png");
            }
            catch { }
            //تحميل الشعار
            try
            {
                if (theLogo.Rows[0][0] != DBNull.Value)
                {
                    Byte[] logoBT = (Byte[])theLogo.Rows[0][0];
                    System.IO.MemoryStream theStreamLogo = new System.IO.MemoryStream(logoBT);
                    System.IO.FileStream streamOut = new System.IO.FileStream("logo.png",
                    System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    theStreamLogo.WriteTo(streamOut);
                    streamOut.Close();
                    theStreamLogo.Close();
                }
            }
            catch { }

            try
            {
                // logoUrl is set even when no logo was written, so the report always receives the
                // path.
                logoUrl = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }

            DataTable dtEName = new DataTable();
           
            string prdEName = "";
            string journalEntry = "";
            // The journal entry number stays empty when the document has no current journal row.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalEntry = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            
            // generateVoucherBarcode must return a row; its first cell is repeated on every
            // printed row.
            string theBarcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();



            dtPrint.Rows.Clear();
            dtPrint.Columns.Clear();
            dtPrint.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dtPrint.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dtPrint.Columns.Add("التلفون Tel", typeof(string));
            dtPrint.Columns.Add("الفاكس Fax", typeof(string));
            dtPrint.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dtPrint.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dtPrint.Columns.Add("صندوق البريد PoBox", typeof(string));
            dtPrint.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dtPrint.Columns.Add("شعار المنشأة Logo", typeof(string));
            dtPrint.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dtPrint.Columns.Add("رمز الحساب المدين Debit AccID", typeof(string));
            dtPrint.Columns.Add("اسم الحساب المدين Debit AccName", typeof(string));
            dtPrint.Columns.Add("رمز الحساب الدائن Credit AccID", typeof(string));
            dtPrint.Columns.Add("اسم الحساب الدائن Credit AccName", typeof(string));
            dtPrint.Columns.Add("التاريخ Date", typeof(string));
            dtPrint.Columns.Add("المستند Document", typeof(string));
          
            dtPrint.Columns.Add("الرقم الخاص Sno", typeof(string));

            dtPrint.Columns.Add("ملاحظات Remarks", typeof(string));
            dtPrint.Columns.Add("بيان القيد المالي details", typeof(string));
            dtPrint.Columns.Add("الدفتر Book", typeof(string));
            dtPrint.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dtPrint.Columns.Add("باركود السند Document Barcode", typeof(string));
         

            dtPrint.Columns.Add("الرقم No", typeof(string));
            dtPrint.Columns.Add("الفرق السلبي Negative difference", typeof(string));
            dtPrint.Columns.Add("الفرق الايجابي Positive difference", typeof(string));
            dtPrint.Columns.Add("مجموع الضريبة Tax Amount", typeof(string));

            dtPrint.Columns.Add("رمز المادة PrdID", typeof(string));
            dtPrint.Columns.Add("اسم المادة PrdName", typeof(string));
            dtPrint.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            dtPrint.Columns.Add("الوحدة Unit", typeof(string));
            dtPrint.Columns.Add("رصيد نظري Theoretical balance", typeof(string));
            dtPrint.Columns.Add("كلفة Cost", typeof(string));
            dtPrint.Columns.Add("قيمة نظرية Theoretical value", typeof(string));
            dtPrint.Columns.Add("رصيد فعلي Actual balance", typeof(string));
            dtPrint.Columns.Add("كلفة1 Cost1", typeof(string));
            dtPrint.Columns.Add("قيمة فعلية Actual value", typeof(string));

            dtPrint.Columns.Add("+فرق كمي Qty Difference+", typeof(string));
            dtPrint.Columns.Add("-فرق كمي Qty Difference-", typeof(string));
            dtPrint.Columns.Add("+فرق مالي Fin Difference+", typeof(string));
            dtPrint.Columns.Add("-فرق مالي Fin Difference-", typeof(string));
            dtPrint.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            dtPrint.Columns.Add("تاريخ انتهاء الصلاحية Expiration date", typeof(string));
            dtPrint.Columns.Add("معامل الضريبة Tax Factor", typeof(string));
            dtPrint.Columns.Add("الضريبة Tax", typeof(string));
            dtPrint.Columns.Add("الرقم التسلسلي Serial Number", typeof(string));


            // One print row per grid line, leaving out the trailing new row; i indexes both
            // tables, so they stay aligned.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {

                dtPrint.Rows.Add();
                // Owner columns 0 to 6 and 15 are copied the same way to every row.
                dtPrint.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dt.Rows[0][0].ToString();
                dtPrint.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dt.Rows[0][1].ToString();
                dtPrint.Rows[i]["التلفون Tel"] = dt.Rows[0][2].ToString();
                dtPrint.Rows[i]["الفاكس Fax"] = dt.Rows[0][3].ToString();
                dtPrint.Rows[i]["العنوان عربي Adress Arabic"] = dt.Rows[0][4].ToString();
                dtPrint.Rows[i]["العنوان انجليزي Adress Engilish"] = dt.Rows[0][5].ToString();
                dtPrint.Rows[i]["صندوق البريد PoBox"] = dt.Rows[0][6].ToString();
                dtPrint.Rows[i]["الرقم الضريبي Tax No"] = dt.Rows[0][15].ToString();
                dtPrint.Rows[i]["شعار المنشأة Logo"] = logoUrl;
                dtPrint.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dtPrint.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dtPrint.Rows[i]["المستند Document"] = txtDoc.Text;
             
                dtPrint.Rows[i]["الدفتر Book"] = txtBook.Text;
                dtPrint.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                dtPrint.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                dtPrint.Rows[i]["رقم قيد اليومية Journal entry number"] = journalEntry;
                dtPrint.Rows[i]["باركود السند Document Barcode"] = theBarcode;
                // The debit account comes from txtAccID1 and the credit account from txtAccID.
                dtPrint.Rows[i]["رمز الحساب المدين Debit AccID"] = txtAccID1.Text;
                dtPrint.Rows[i]["اسم الحساب المدين Debit AccName"] = txtAccName1.Text;
                dtPrint.Rows[i]["رمز الحساب الدائن Credit AccID"] = txtAccID.Text;
                dtPrint.Rows[i]["اسم الحساب الدائن Credit AccName"] = txtAccName.Text;


                dtPrint.Rows[i]["الرقم No"] = txtEntNo.Text;
                dtPrint.Rows[i]["الفرق السلبي Negative difference"] = txtNegAmt.Text;
                dtPrint.Rows[i]["مجموع الضريبة Tax Amount"] = lblTaxAmount.Text;
                dtPrint.Rows[i]["الفرق الايجابي Positive difference"] = txtposAmt.Text;
                dtPrint.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dtPrint.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();

                prdEName = "";
                // The English item name is looked up for each row and left empty when nothing is
                // found.
                dtEName = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (dtEName.Rows.Count > 0)
                    prdEName = dtEName.Rows[0][0].ToString();

                dtPrint.Rows[i]["اسم المادة انجليزي PrdName English"] = prdEName;

                dtPrint.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dtPrint.Rows[i]["رصيد نظري Theoretical balance"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dtPrint.Rows[i]["كلفة Cost"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dtPrint.Rows[i]["قيمة نظرية Theoretical value"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dtPrint.Rows[i]["رصيد فعلي Actual balance"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dtPrint.Rows[i]["كلفة1 Cost1"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dtPrint.Rows[i]["قيمة فعلية Actual value"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();


                dtPrint.Rows[i]["+فرق كمي Qty Difference+"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                dtPrint.Rows[i]["-فرق كمي Qty Difference-"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString(); 
                dtPrint.Rows[i]["+فرق مالي Fin Difference+"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                dtPrint.Rows[i]["-فرق مالي Fin Difference-"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();


                dtPrint.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString(); 
                dtPrint.Rows[i]["تاريخ انتهاء الصلاحية Expiration date"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                // Grid cells 16 and 17 are not printed; the tax factor, tax and serial number come
                // from cells 18 to 20.
                dtPrint.Rows[i]["معامل الضريبة Tax Factor"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                dtPrint.Rows[i]["الضريبة Tax"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                dtPrint.Rows[i]["الرقم التسلسلي Serial Number"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();

            }

            // The report file name is the first cell returned by getFastReportVoucher for
            // StockAdjustment and this book, under the FastReport folder.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("StockAdjustment",txtBookNo.Text).Rows[0][0].ToString());
            report.RegisterData(dtPrint, "ALTENIX");
            // With ShowDialog off, printing goes straight out; the preview branch turns it back
            // on.
            report.PrintSettings.ShowDialog = false;

            //الطباعة
            if (PrintMode == "print")
            {
                // A single print takes its copy count from the printer selection dialog, and a
                // group print from the group dialog. "prevew" instead prepares the report into a
                // new preview window.
                if (!printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();

            }
            //المعاينة
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew frm = new ALTENIX.PL.frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = frm.preview1;
                report.Prepare();
                report.ShowPrepared();
                frm.Show();
            }

        }

        private void frmInventorySettlement_Load(object sender, EventArgs e)
        {
            // When Einvoice.EnableDelete returns true, the delete, sort, check-sort, post and
            // unpost-all buttons are hidden.
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }
        }


    }
}
