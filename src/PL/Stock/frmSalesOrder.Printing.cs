/*
 * Runs the sales order form's print path and several of its toolbar actions: group printing and
 * group deletion of vouchers, choosing the item origin, adding assembly/kit lines, importing a
 * quotation, importing a column or a whole table from Excel, and opening the book password and
 * FastReport forms. Printing always goes through callPrint, which either runs print() (the Access
 * report path) through a BackgroundWorker or calls PrintFastReport. The buttons set the shared
 * fields printGroup and PrintMode before they call callPrint, and print() reads both: printGroup
 * chooses which dialog supplies the copy count, and PrintMode chooses printing or preview. Group
 * printing moves the form from record to record with btnNext.PerformClick and calls callPrint for
 * each record, so print() always reads whatever voucher the form is showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ALTENIX.Properties;
using ZedGraph;
using Microsoft.Office.Interop.Access;
using BarcodeLib;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesOrder : Form
    {
        //   Actions Events        *******************************
        #region  player

        //group printing system
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            // An empty dt would also make the next lines fail, because they read its first and
            // last rows.
            if (dt.Rows.Count == 0) return;//no record

            //set group info
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            // The first column of dt's first and last rows is shown to the user as the range that
            // can be printed.
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لطلبيات المبيع";
            // The dialog is one shared instance; a select value of 1 after it closes is taken as
            // the user confirming the range.
            ALTENIX.PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (ALTENIX.PL.Voucher.frmPrintAll.get_printAll.select == 1)
            {
                // printGroup makes print() take its copy count from this dialog's txtCopies
                // instead of from the printer selection form, and "print" sends the report to the
                // printer instead of opening a preview.
                printGroup = true; PrintMode = "print";

                //find cooressponding From record
                DataRow[] row = dt.Select("DelyNo = '"
                    + SqlText(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text) + "'");
                // If no row's DelyNo equals the entered From value, the handler stops and nothing
                // is printed.
                if (row.Length == 0) return; // no matching From record
                // Column 18 of the matched row is used as its 1-based position in dt, since
                // position is set to this value minus one below.
                txtPosition.Text = row[0][18].ToString();

                //  check validty
                try
                {
                    // These checks clamp the position into 1..dt.Rows.Count and set the navigation
                    // buttons to match. For example, with 10 rows and a stored position of 12, the
                    // third check resets it to 10 and disables Next/Last, the fourth enables
                    // Back/First, and position becomes 9.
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

                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    // position is assigned before these two calls run. Any exception in parsing or
                    // loading is swallowed, and callPrint still runs with whatever the form shows.
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }

                //goes to printing code ** manage print prossess 
                callPrint();

                //goes to the next voucher unitl end
                while (Convert.ToInt32(txtEntNo.Text)
                    < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtTo.Text)
                    && btnNext.Enabled)
                {
                    // Each click advances the form one record and prints it. The loop stops when
                    // txtEntNo reaches the To value, or when Next is disabled at the last record,
                    // so a To value past the end stops there. This comparison is outside the try,
                    // so a non-numeric txtEntNo or To value throws out of the handler.
                    btnNext.PerformClick();//goto next record
                    callPrint();//go to printing code
                }
            }
        }

        //check if user delete group
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // A true result from the permission check ends the handler.
            if (gen.UserCmdMsg("18", ALTENIX.PL.Voucher.frmAllowUser.Delete)) return;
            // Column 4 of the current user's row is read as a read-only flag; when it is true, the
            // security message is shown and nothing is deleted.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                //o only read 
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\n"
                    + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            DataTable last = new DataTable();
            // An empty result means the current book holds no sales orders, so the delete dialog
            // is not opened.
            last = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
            if (last.Rows.Count == 0) return; // no record in this book 

            ALTENIX.PL.Voucher.frmDeleteGroup frm = new ALTENIX.PL.Voucher.frmDeleteGroup();
            frm.lblFrom1.Text = txtStartNo.Text;
            // The dialog shows the range from txtStartNo to the first column of the last returned
            // row, and it receives the voucher type and book number so it can act on this book.
            frm.lblEntCount.Text = last.Rows[last.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "حذف جماعي لطلبيات المبيع";
            frm.voucher = "SalesOrder";
            frm.chkAll.Text = "حذف كامل الدفتر";
            frm.ShowDialog();
            if (frm.select == 1) 
            {
                // A select of 1 is taken as a completed deletion. Balances are recalculated before
                // the reload, so the record that loads reflects them.
                gen.update_all_balance();
                btnReload.PerformClick();//load last record
            }
            
        }
        //open origin form
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin frm = new frm_ItemOrigin();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // Cell 0 of the chosen row is kept in Item_orgin, which is later passed to
                // update_SalesOrder_no, while cell 1 is only displayed on the button.
                Item_orgin = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }
        //open Assembly and kits form
        private void btnAsmKit_Click(object sender, EventArgs e)
        {
            frmAssemblyKitSearch frm = new frmAssemblyKitSearch();
            frm.ShowDialog();
            // i will hold the first grid row whose item cell is empty, and it stays 0 if none is
            // found.
            int i = 0;
            if ((frm.select == 1) && (frm.dt.Rows.Count > 0))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Adding a blank row first ensures there is an empty row where the kit lines can
                // start.
                dt1.Rows.Add();//Add new row
                DGV_voucher.DataSource = dt1;
                // The scan stops before the last grid row, which is the trailing blank row.
                for (int wk = 0; wk < DGV_voucher.Rows.Count - 1; wk++)
                {
                    if (DGV_voucher.Rows[wk].Cells[1].FormattedValue.ToString()
                        == string.Empty ) { i = wk; break; }
                }
                for (int w = 0; w < frm.dt.Rows.Count ; w++)
                {
                    // A row is added and the grid rebound for every kit line, so that Rows[i]
                    // exists before its cells are written; without this, the rows past the end
                    // would be out of range.
                    dt1.Rows.Add(); DGV_voucher.DataSource = dt1; // must Be!!!

                    // Kit table columns 1 to 7 are copied into grid columns with the same indexes.
                    DGV_voucher.Rows[i].Cells[1].Value = frm.dt.Rows[w][1].ToString();
                    DGV_voucher.Rows[i].Cells[2].Value = frm.dt.Rows[w][2].ToString();
                    DGV_voucher.Rows[i].Cells[3].Value = frm.dt.Rows[w][3].ToString();
                    DGV_voucher.Rows[i].Cells[4].Value = frm.dt.Rows[w][4].ToString();
                    DGV_voucher.Rows[i].Cells[5].Value = frm.dt.Rows[w][5].ToString();
                    DGV_voucher.Rows[i].Cells[6].Value = frm.dt.Rows[w][6].ToString();
                    DGV_voucher.Rows[i].Cells[7].Value = frm.dt.Rows[w][7].ToString();

                    //prices
                    if ((txtAccID.Text != string.Empty)
                        && (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty))
                    {
                        // Prices are set only when both an account and an item are present. A
                        // special price for the project wins; otherwise get_oter_price_in_dely is
                        // tried. The owner-specific price below runs last, so when it finds a row
                        // it overrides both. Each query is run twice: once to test for a row and
                        // once to read it.
                        if (prd.get_special_price_withPrj(txtAccID.Text,
                             DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                             btnPrj.Text).Rows.Count > 0)
                            DGV_voucher.Rows[i].Cells[7].Value =
                                prd.get_special_price_withPrj(txtAccID.Text,
                                DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                                btnPrj.Text).Rows[0][0].ToString();
                        else
                        {
                            if (str.get_oter_price_in_dely(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                                btnPrj.Text, txtAccID.Text).Rows.Count > 0)
                                DGV_voucher.Rows[i].Cells[7].Value =
                                    str.get_oter_price_in_dely(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(),
                                    btnPrj.Text, txtAccID.Text).Rows[0][0].ToString();
                        }

                        //first method
                        if (prd.get_special_price_withPrjAndOwner(txtAccID.Text,
                            DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
                            DGV_voucher.Rows[i].Cells[7].Value =
                                prd.get_special_price_withPrjAndOwner(txtAccID.Text,
                                DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()
                                , btnPrj.Text).Rows[0][0].ToString();
                    }
                    // Kit lines fill consecutive grid rows, starting at the first empty row found.
                    i++;
                }
                // Totals, column widths and row numbers are refreshed once, after all lines are
                // written.
                call_balance();
                auto_size_col(DGV_voucher, 0); //auto resize columns
                row_num(DGV_voucher);
                DGV_voucher.Focus();
            }
        }

        //vorder styling
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // stopCol 0 means no boundary column is set, so no coloring is done.
            if (stopCol == 0) return;  // 0 default

            // Every column is reset to white first, so orange left by an earlier stopCol
            // disappears. The columns after stopCol are then painted orange: with stopCol 2 in a
            // 10-column grid, columns 3 to 9 turn orange. Any exception resets stopCol to 0, so
            // later bindings skip the styling.
            for (int i = 0; i < DGV_voucher.ColumnCount; i++) // default
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            // start working***************
            try
            {
                //change freez color
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++) DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }
        //hide orgin color
        private void btnPrj_TextChanged(object sender, EventArgs e)
        {
            // Only an empty project resets the legend color; a non-empty project leaves the color
            // as getPrjColor set it.
            if (btnPrj.Text == "") lblPrj.BackColor = SystemColors.ButtonFace;
        }
        //total coolumn sum
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // A local Gen instance is used here instead of the form's gen field.
            BL.Gen gen = new BL.Gen();
            gen.col_sum(DGV_voucher); //calc coll sum
        }
        //from qution
        private void btnFromQutation_Click(object sender, EventArgs e)
        {
            // The same permission check as for a new voucher; a true result stops the import.
            if (gen.UserCmdMsg("18", ALTENIX.PL.Voucher.frmAllowUser.New)) return;

            BL.Qutation qutation = new BL.Qutation();
            frmSearchQutaionSalesOrder frm = new frmSearchQutaionSalesOrder();
            frm.Text = "جلب من عروض الأسعار";
            frm.IsQoutation = true;
            DataTable fromQoutation = new DataTable();
            DataTable qutations = new DataTable();
            frm.ShowDialog();
            
            if (frm.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The new voucher is started before anything is filled, so the header saved below
                // by update_SalesOrder_no takes txtEntNo and txtBookNo from the form after this
                // step.
                btnNew.PerformClick();//make new to make prossec (add-write)
                // Cell 5 of the selected quotation is the key for both the header and detail
                // queries and is stored in QotaionID. Cell 2 is used later to mark the quotation
                // executed and to release its goods. The header code reads Rows[0], so it expects
                // at least one header row.
                fromQoutation = qutation.search_Qutation_no_byID(frm.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                QotaionID = Convert.ToInt32(frm.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());

                //fill cat1
                btnPrj.Text = fromQoutation.Rows[0][3].ToString();
                txtAccID.Text = fromQoutation.Rows[0][8].ToString();
                txtAccName.Text = fromQoutation.Rows[0][9].ToString();
                btnStor.Text = fromQoutation.Rows[0][12].ToString();
                // The origin is passed to update_SalesOrder_no below, so an empty value is
                // replaced by "1".
                Item_orgin = fromQoutation.Rows[0][13].ToString();
                //default
                if (Item_orgin == string.Empty) Item_orgin =  "1"; // must not be null
                btnOrgin.Text = fromQoutation.Rows[0][17].ToString();

                txtSalerID.Text = fromQoutation.Rows[0][14].ToString();
                txtSalerName.Text = fromQoutation.Rows[0][15].ToString();

                //legend under projects button
                getPrjColor();

                //clear dgv *** special
                try
                {
                    // Any exception from clearing the grid is ignored, because the grid is rebound
                    // to the imported table a few lines below.
                    DGV_voucher.Rows.Clear(); DGV_voucher.Columns.Clear();
                } catch{}

                //dgv delyveris*** special[
                qutations = qutation.Qotation_deteles_import(frm.dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString());
                // When dt1 has no rows, two blank rows are added to the imported table before the
                // usual trailing blank row.
                if (dt1.Rows.Count == 0)
                {
                    //default rows
                    qutations.Rows.Add(); qutations.Rows.Add();
                    row_num(DGV_voucher);//mpve then = 2
                }

                //add row before last
                qutations.Rows.Add();
                // dt1 is replaced by the imported table, so later edits and write() work on the
                // quotation's lines.
                dt1 = qutations;//binding
                DGV_voucher.DataSource = dt1;

                // Balances, column widths and grid size are recalculated before the header is
                // saved and write() runs.
                call_balance();
                auto_size_col(DGV_voucher, 0); //auto resize columns
                resize_dgv(DGV_voucher);


                //***wirte busins ordert
                acc.update_SalesOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                    btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text,
                    btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text);

                //using isExecuted
                write();
                // The quotation is marked executed only after the sales order header and its lines
                // have been saved.
                qutation.setQutationIsExecuted(frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString());//set qutation executed

                //lock good recoreved from qutation
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء حجز البضاعة الواردة في المستند  " + frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Choosing the first button releases the goods held by the quotation; any other
                // choice keeps them held.
                if (frmTowBtn.get_TowBtn.select == 1) qutation.UnRevGoodQutation(frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString());

            }
        }

        //go to table fo editing
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            // Slots 0, 2, 3 and 4 of num get 4, 5, 6 and 7, and slot 1 is left at its default.
            frm.num[0] = 4; // Item Price
            frm.num[2] = 5; 
            frm.num[3] = 6; 
            frm.num[4] = 7; 
            frm.AccID = 0; frm.prdID = 1; frm.Cost = 0; frm.Prj = 0;


            // Column 0 is skipped, and only visible columns are offered, each labelled as its
            // index, a dash, then its header text.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {
                if (DGV_voucher.Columns[i].Visible) frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }
            frm.ListColTrg.SelectedIndex = 0;
            // The dialog receives the grid and dt1 themselves, not copies. After a confirmed
            // import, this form only renumbers, resizes, saves and rebalances.
            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write(); //must be
                call_balance();
            }
        }
        
        //print and preview button
        //print any time without prossing printer
        //set printGroup = false if not printGroup
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A single print clears the group flag, so print() takes its copy count from the
            // printer selection form.
            printGroup = false;

            //seting printer form with printMode ( preview or print )
            PrintMode = "print";
            //open select printer Form
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            // callPrint runs only when the printer dialog is confirmed; print() later reads
            // txtCopies from that same dialog.
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
        }
        //main printing method
        public void callPrint()
        {
            // The first cell of getFastReportRpt decides the path: false goes to the Access report
            // in print(), true goes to FastReport.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // DoWork immediately marshals print() back to the UI thread. The loading form is
                // shown modally meanwhile, and the marshalled call closes it when it finishes.
                BackgroundWorker wk = null;
                wk = new BackgroundWorker();
                wk.DoWork += new DoWorkEventHandler(Print_DoWork);
                wk.RunWorkerAsync();

                // ShowDialog cannot be called on a form that is already visible, so the form is
                // hidden first.
                frmLoading1.get_loading.Visible = false;
                frmLoading1.get_loading.ShowDialog();//show dialog agin
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    // The account summary is loaded before PrintFastReport; a failure in either
                    // shows the report file error.
                    summry = rec.Get_Acc_Summry(txtAccID.Text);
                    PrintFastReport();
                }
                catch
                {
                    //failud to open reports file
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        //bacground worker to keep forgr
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs the block on the form's thread while the worker thread waits. The
            // loading form is closed whether print() succeeds or fails.
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    print();
                }
                catch
                {
                    //failud to open reports file
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                //close forgroung
                frmLoading1.get_loading.Close();
            }));
        }

        //escape quotes for sql text
        private static string SqlText(string value)
        {
            // Each single quote is doubled, so O'Neil becomes O''Neil, and null becomes an empty
            // string. Every value put into this file's SQL strings goes through this method.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        
        //printing method
        private void print()
        {
            //Report files
            string reportName = "";//Report Name
            // spotting stays empty when the total cannot be turned into words.
            string spotting = "";//amount in words

            //read port 3 recoure 
            string accTel = " ";
            // A single space is printed for these fields when no account is chosen.
            string accTaxNo = " ";
            string accAdress = " ";

            //info for ACC and ARC
            if (txtAccID.Text != string.Empty)
            {
                // The same query runs three times, reading columns 0, 1 and 2 of its first row, so
                // it expects one row for the account.
                accTel = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                accTaxNo = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                accAdress = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
            }
           
            //prossesing progress bar when printing
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();


            // Access is started before the database connection is opened, so the failure path
            // below can quit it.
            Microsoft.Office.Interop.Access.Application objAccess = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen reportGen = new BL.Gen();

            //seting from rpt table or owen rpt file using form getRptFile
            if (btnSelectReport.Text == string.Empty) reportName = reportGen.get_report().Rows[39][1].ToString(); else reportName = btnSelectReport.Text;
            string barCodeLocation = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";


            //Create Barcode image 
            //we can pull amages from access 2007 and up ** but plan B for older versions of acccess
            string myVoucherNumber;
            try
            {
                // A barcode image is made only when the generated number has exactly 12
                // characters. Any exception is ignored, so printing goes on without a new image.
                myVoucherNumber = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                if (myVoucherNumber.Length == 12)
                {
                    //Checking if there is barcode with same name
                    if (File.Exists("BarCode.png")) File.Delete("BarCode.png");

                    //Create Barcode Object
                    Barcode b = new Barcode();

                    //Creation options
                    b.EncodedType = TYPE.CODE39;
                    b.Height = 50;
                    b.BackColor = Color.White;
                    b.ForeColor = Color.Black;
                    b.IncludeLabel = true;
                    b.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                    b.AlternateLabel = myVoucherNumber;
                    b.LabelPosition = LabelPositions.BOTTOMCENTER;

                    //Encoding and saving the barcode.
                    System.Drawing.Image img = b.Encode(TYPE.CODE39, myVoucherNumber);
                    img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                }
            }
            catch { }


            
            
            ALTENIX.DAL.DataAccessLayer1 dbLayer = new ALTENIX.DAL.DataAccessLayer1();

            List<BL.CurrencyInfo> Currencies = new List<BL.CurrencyInfo>();
            // Only the general currency is used to word the total.
            Currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));

            //get words from cunter
            try
            {
                // A total that does not parse as a decimal leaves spotting empty, so F19 prints
                // blank; chkEnglish picks the language of the words.
                BL.ToWord toWord = new BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), Currencies[0]);
                if (!chkEnglish.Checked) spotting = toWord.ConvertToArabic(); else spotting = toWord.ConvertToEnglish();
            }
            catch { }

            reportGen.add_owner_to_rep();

            //Try to open connection
            try
            {
                // If the connection fails, Access is quit and the method returns without printing
                // or showing a message.
                dbLayer.open();
            }
            catch
            {
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(AcQuitOption.acQuitSaveNone);
                objAccess = null;
                return;
            }

            //add new rpt table
            dbLayer.ExecuteCommand("DELETE FROM Print");//to clear print database
            // The Print table is emptied first, so it holds only this voucher's rows. The loop
            // skips the grid's last row. Each row carries grid cells 1 to 10 as F1 to F10, then
            // repeats the header fields F11 to F22 and the barcode path in PIc2; F12 and F21 both
            // take txtBook.
            for (int i = 0; i < DGV_voucher.RowCount - 1; i++)
            {
                dbLayer.ExecuteCommand
                    ("INSERT INTO Print"
                          + "(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,PIc2)VALUES"

                          +

                          "('" + SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString())      //F1
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString())   //F2
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString())   //F3
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString())   //F4
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString())   //F5
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString())   //F6
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString())   //F7
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString())   //F8
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString())   //F9
                          + "','" + SqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString())   //F10


                          + "','" + SqlText(txtSnum.Text)                       //F11
                          + "','" + SqlText(txtBook.Text)           //F12
                          + "','" + SqlText(accTel)                            //F13
                          + "','" + SqlText(accTaxNo)                           //F14
                          + "','" + SqlText(accAdress)                           //F15
                          + "','" + SqlText(txtEntNo.Text)                      //F16
                          + "','" + SqlText(dtpDate.Text)          //F17
                          + "','" + SqlText(txtGenTotal.Text)                   //F18
                          + "','" + SqlText(spotting)                   //F19
                          + "','" + SqlText(txtAccName.Text)                     //F20
                          + "','" + SqlText(txtBook.Text)                    //F21
                          + "','" + SqlText(txtRemarks.Text)
                          + "','" + SqlText(barCodeLocation)
                          + "')");

                //progress bar
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                // The bar and the counter advance once for each inserted row.
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            dbLayer.close();

            //Printing Or Previewing
            if (PrintMode == "print")
            {
                //open Access
                objAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");//no password
                // In print mode the report opens in preview with Access hidden, and PrintOut then
                // prints that open report once per copy.
                objAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);
                objAccess.Visible = false;
                //Printing Multiple Copies
                try
                {
                    // The copy count comes from the printer form for a single print and from the
                    // group dialog for group printing. A non-numeric count throws before any copy
                    // prints, and the catch swallows it.
                    if (!printGroup)
                        for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                            objAccess.DoCmd.PrintOut(
                                Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Type.Missing, System.Type.Missing,
                                Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);

                    if (printGroup)
                        for (int i = 0; i < Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                            objAccess.DoCmd.PrintOut(
                                Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, System.Type.Missing, System.Type.Missing,
                                Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, System.Type.Missing, System.Type.Missing);

                   

                }
                catch { }

                // Access closes the database and quits without saving after the copies are sent.
                objAccess.CloseCurrentDatabase();
                objAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                objAccess = null;
            }
            else//Preview Mode********************
            {
                //preview in access window
                objAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");//no password
                // Any PrintMode other than "print" lands here. Access stays open and visible for
                // the user and is not quit by this method.
                objAccess.Visible = true;
                objAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, System.Type.Missing);
                objAccess.DoCmd.Maximize();
            }
        }

        //preview access reort and make onlu one copy
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // This value sends print() into the preview branch; printGroup keeps its last value.
            PrintMode = "prevew";
            callPrint();
        }
        //fsat accsess report
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            // Nothing opens when the book field is empty.
            if (txtBook.Text == string.Empty) return;
            ALTENIX.PL.frmFastReportVoucher frm = new ALTENIX.PL.frmFastReportVoucher();
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "طلبية المبيع";
            // The report form receives the voucher type and the current book number.
            frm.voucher = "SalesOrder"; frm.book = txtBookNo.Text;
            frm.ShowDialog();
        }
        //book password
        private void btnBookPass_Click(object sender, EventArgs e)
        {
            frmBookPassword frm = new frmBookPassword();
            // A password can only be set when a book number is present.
            if (txtBookNo.Text == string.Empty) return;
            frm.SetPassord = true;
            frm.BookNo = txtBookNo.Text;
            frm.Voucher = "SalesOrder";
            frm.ShowDialog();
        }
        //export voucher to excell
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            // dtCopy gets the same number of untyped columns, and each row of dt1 is copied by
            // position into it.
            DataTable dtCopy = new DataTable();
            dtCopy.Columns.Clear(); //clear for new import 
            for (int i = 0; i < dt1.Columns.Count; i++)
                dtCopy.Columns.Add();

            foreach (DataRow row in dt1.Rows)
            {
                dtCopy.Rows.Add(row.ItemArray);//import dt1
            }

            //open form
            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dtCopy; //import dt cloned

                //count cloumns
                frm.colCount = dt1.Columns.Count;

                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    // frm.col receives every grid column's header text, indexed the same way as
                    // the grid columns.
                    frm.col[i] = DGV_voucher.Columns[i].HeaderText;  //import header text
                }

                //remove empty rows after import
                for (int i = frm.dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    // Rows are removed from last to first, so the indexes still to be removed do
                    // not shift.
                    frm.dataGridView1.Rows.RemoveAt(i);
                }

                frm.num[0] = 4; // Item Price
                frm.num[2] = 5;
                frm.num[3] = 6;
                frm.num[4] = 7;
                // The same num slots and settings as the column import are used.
                frm.AccID = 0; frm.prdID = 1; frm.Cost = 0; frm.Prj = 0;

                frm.ShowDialog();

                if (frm.select == 1)
                {
                    // dt1 is replaced by the dialog's table, and a blank row is added before
                    // rebinding so the grid ends with an empty row.
                    dt1 = frm.dt;//getting new DT from angine
                    dt1.Rows.Add(); // new Row before last

                    DGV_voucher.DataSource = dt1;//rebinding

                    //delete nuul or empty rows

                    for (int k = 0; k < DGV_voucher.Rows.Count - 1; k++)
                    {
                        // A row counts as empty only when every cell is null or an empty string.
                        // After a removal, k is stepped back so the row that moves into that index
                        // is checked too. The bound is re-read on every pass, so the trailing row
                        // is never tested.
                        bool emptyRow = true;
                        for (int v = 0; v < DGV_voucher.Columns.Count; v++)
                        {
                            var xy = DGV_voucher.Rows[k].Cells[v].Value;
                            if (xy != null && xy.ToString().Length > 0)
                            {
                                emptyRow = false;
                                break;
                            }
                        }
                        if (emptyRow)
                        {
                            DGV_voucher.Rows.RemoveAt(k--);
                        }
                    }

                    call_balance();
                    auto_size_col(DGV_voucher, 0); //auto resize columns
                    row_num(DGV_voucher);//add num because it is empty rows
                }
            }
            catch
            {
                // Any exception anywhere in the import, including inside the dialog, ends in this
                // message.
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }
        }

        #endregion

    }
}
