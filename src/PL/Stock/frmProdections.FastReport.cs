/*
 * Backs the production order form's side-entry (expense) grid, cost center lookup, repricing,
 * journal view and printing. The row insert and move helpers change dgvSideEnt only while the
 * shared edit flag equals 1, and they renumber rows through row_num afterwards. The print handlers
 * first block documents whose status label shows frozen or, when an admin option forbids it,
 * unposted text. They then set the shared PrintMode and printGroup fields before anything builds a
 * report. PrintFastReport flattens the header, both item grids and two section heading rows into
 * one DataTable, binds it to a FastReport template, and then prints or previews it according to
 * PrintMode.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ALTENIX;
using ALTENIX.BL;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.PL.Stock;
using System.IO.Ports;
using System.Drawing;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        #region Side Entries
        /// <summary>
        /// Inserts a blank row above the current cell's row. It appends a row to SideEntDt, shifts
        /// every grid row below the cursor down by one, and blanks the cursor row. Only runs in
        /// edit mode; otherwise the click does nothing.
        /// </summary>
        private void btnInertRowSideEnt_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                // Adding to the bound table first gives the grid one extra row, so the shift loop
                // below has a free slot at the bottom.
                SideEntDt.Rows.Add();
                dgvSideEnt.DataSource = SideEntDt;

                // Example: with four grid rows and the cursor on index 1, the loop sets row 3 from
                // row 2 and row 2 from row 1. Row 1 is then blanked, leaving the old row 1 content
                // at index 2.
                int index = dgvSideEnt.CurrentCell.RowIndex;
                for (int i = dgvSideEnt.RowCount - 1; i > index; i--)
                {
                    for (int j = 0; j < dgvSideEnt.Columns.Count; j++)
                    {
                        // Copies FormattedValue as a string, so shifted cells hold their displayed
                        // text rather than the original typed value.
                        dgvSideEnt.Rows[i].Cells[j].Value = dgvSideEnt.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }
                }
                // Starts at column 1 so column 0 keeps a value; row_num then rewrites the
                // numbering after the insert.
                for (int j = 1; j < dgvSideEnt.Columns.Count; j++)
                {
                    dgvSideEnt.Rows[index].Cells[j].Value = "";
                }
                row_num(dgvSideEnt);
            }
        }
        /// <summary>
        /// Swaps every cell of the selected row with the row above, then moves the selection up so
        /// repeated clicks keep moving the same entry. Needs at least one selected row; indexing
        /// SelectedRows[0] with none throws, and the calling button handler swallows the exception.
        /// </summary>
        private void row_upSideEnt()
        {
            // The top row has nothing above it, so it is left in place.
            if (dgvSideEnt.SelectedRows[0].Index != 0)
            {
                for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
                {
                    object Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value = Value;
                }
                // The index is read before ClearSelection, because after clearing, SelectedRows is
                // empty and SelectedRows[0] would fail.
                int RowPrev = dgvSideEnt.SelectedRows[0].Index;
                dgvSideEnt.ClearSelection();
                dgvSideEnt.Rows[RowPrev - 1].Selected = true;
            }

        }
        /// <summary>
        /// Mirror of row_upSideEnt: swaps the selected row's cells with the row below and moves the
        /// selection down one.
        /// </summary>
        private void row_downSideEnt()
        {
            // Stops at index Rows.Count - 2, so a row never swaps with the grid's last row. With
            // five grid rows, a selection on index 3 stays where it is.
            if (dgvSideEnt.SelectedRows[0].Index != dgvSideEnt.Rows.Count - 2)
            {
                for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
                {
                    object Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value;
                    dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value = Value;
                }
                // Captured before ClearSelection for the same reason as in row_upSideEnt.
                int RowNext = dgvSideEnt.SelectedRows[0].Index;
                dgvSideEnt.ClearSelection();
                dgvSideEnt.Rows[RowNext + 1].Selected = true;

            }
        }
        /// <summary>
        /// Moves the selected side entry up in edit mode. Exceptions, such as having no selected
        /// row, are swallowed silently.
        /// </summary>
        private void btnMoveUpSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_upSideEnt();
                // Renumbering runs even when edit is not 1, so numbering is refreshed on every
                // click.
                row_num(dgvSideEnt);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves the selected side entry down in edit mode. Errors are swallowed the same way as in
        /// the move-up handler.
        /// </summary>
        private void btnMoveDownSideEnt_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_downSideEnt();
                row_num(dgvSideEnt);
            }
            catch
            {
            }
        }

        #endregion
        /// <summary>
        /// Re-fits the side-entry grid's columns whenever the tab at index 1 is selected, so its
        /// layout matches the current content.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
                auto_size_col(dgvSideEnt, 0);
        }
        /// <summary>
        /// Prints the side-entry (expense) section. A frozen status always blocks it. An unposted
        /// status blocks it when admin option column 2 is false. Otherwise the grid is printed
        /// directly or through printExtraFinance, depending on the FastReport setting.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            // The status label's text is compared literally. The message shown pairs this status
            // with "Frozen".
            if(lblPost.Text=="مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
           else if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Nothing is printed for an empty grid or while the form is in edit mode.
                if (dgvSideEnt.Rows.Count == 0)
                    return;

                if (edit == 1)
                    return;

                // PrintMode is shared with PrintFastReport, which branches on it. It must be set
                // before any printing path runs.
                PrintMode = "print";
                // When row 0, column 0 of the FastReport setting is false, the grid is printed
                // with PrintDGV instead of a report template.
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    // The journal voucher number stays empty when no journal is found for the
                    // document. It appears in the printed title.
                    string jorVoc = "";
                    if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                        jorVoc = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

                    // The debit and credit totals are written into cells 1 and 2 of the grid's
                    // last row, so they print as a totals line.
                    dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                    dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                    // DateTitle is a static setting on PrintDGV. It is cleared after printing so
                    // later grid prints do not inherit this date.
                    PrintDGV.DateTitle = dtpDate.Text;
                    PrintDGV.Print_DataGridView(dgvSideEnt, "قائمة المصاريف الصناعية لأمر الانتاج رقم " + txtEntNo.Text +
                        "\n" + txtBook.Text + "\n رقم قيد اليومية " + jorVoc, this.Name);
                    PrintDGV.DateTitle = "";
                    
                }
                else
                {
                    try
                    {
                        // Clearing printGroup makes any FastReport print in this flow take its
                        // copy count from the printer selection dialog, not the print-all form.
                        printGroup = false;
                        ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.ShowDialog();
                        // select equal to 1 means the user confirmed a printer; anything else
                        // cancels without printing.
                        if (ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.select == 1)
                            printExtraFinance();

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
         
        }
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Opens a print preview unless the document is frozen. Unlike printing, the unposted check
        /// does not apply here. PrintMode is set to "prevew" before callPrint runs, since
        /// PrintFastReport matches that exact spelling.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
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
                PrintMode = "prevew";
                callPrint();
            }
        }
        /// <summary>
        /// Lets the user pick a report. A confirmed choice becomes the button caption, and
        /// set_optons is called. Exceptions, for example when no list item is selected, are
        /// ignored.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

            ALTENIX.PL.frmPrintDialog frm = new ALTENIX.PL.frmPrintDialog();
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
        /// Opens the cost center search in mode 1 and copies the chosen row's cells 0 and 1 into
        /// the cost ID and name boxes. Cancelling or any exception leaves both boxes unchanged.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            Account.frmSearchCoast.get_Coast.mode = 1;
            try
            {
                Account.frmSearchCoast.get_Coast.ShowDialog();
                if (Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// When the typed cost ID has no match, both cost fields are cleared, so a stale name never
        /// stays beside an unknown ID. An empty ID is cleared the same way if the lookup returns no
        /// rows for it.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
         

        }

        #region Process

        /// <summary>
        /// Opens the journal report for the current document as an MDI child of the main form. It
        /// needs a document number and permission flag 16 in the user's menu permission row.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == String.Empty)
                return;
            Gen gen = new Gen();
            DataTable tbl = new DataTable();
            tbl = gen.get_menu_permmesions(Properties.Settings.Default.User);
            // Column 16 of the first permission row must parse as a boolean. False stops the
            // action with a message.
            if (!Convert.ToBoolean(tbl.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == String.Empty)
                return;
            // The main form keeps one shared journal window. Any open one is closed and replaced,
            // so it always shows the current document. Both branches set stat to 0, reset
            // frmSearchOption.frm, and pass the document number.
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
        /// <summary>
        /// Re-prices every material row except the grid's last one, using the average or last price
        /// chosen in frmItemsRePricing. call_balance then recomputes the totals from the new
        /// prices.
        /// </summary>
        private void btnRePricing_Click(object sender, EventArgs e)
        {
            frmItemsRePricing frm = new frmItemsRePricing();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A row with an item code but no warehouse in cell 10 takes the export store's
                    // text. The price lookup below then always has a warehouse to use.
                    if (DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString() == String.Empty && DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString() != String.Empty)
                        DGV_voucher.Rows[i].Cells[10].Value = btnStorExport.Text;

                    // The rdbAvg radio passes one flag, and its inverse passes the other. Each
                    // lookup also uses the row's unit (cell 3), the cost center and the warehouse,
                    // and the price goes into cell 7 from row 0, column 0 of the result.
                    DGV_voucher.Rows[i].Cells[7].Value =
                        prd.get_avg_last_price_Prodection(DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].Value.ToString(), frm.rdbAvg.Checked, !frm.rdbAvg.Checked,
                        DGV_voucher.Rows[i].Cells[3].Value.ToString(), txtCostID.Text, DGV_voucher.Rows[i].Cells[10].Value.ToString()).Rows[0][0].ToString();

                }
                // Totals are refreshed once after the loop rather than per row.
                call_balance();
            }
        }
        /// <summary>
        /// Opens the template chooser for "Production" vouchers of the current book, offering two
        /// report slots: the production order and the industrial expenses. Does nothing when no
        /// book is selected.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == String.Empty)
                return;

            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "Production";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "أمر الانتاج";
            frm.RptNum2 = true;
            frm.lblRbtTitle2.Text = "المصاريف الصناعية";
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds one flat DataTable for the FastReport template. Every row repeats the company,
        /// document and total fields, so the template can read header data from any row. Row order
        /// is a materials heading row, one row per materials grid row except the last, a products
        /// heading row, then one row per products grid row except the last. Example: three
        /// materials and two products give 1 + 3 + 1 + 2 = 7 rows.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable CompNmTab = new DataTable();
            // Company data is read by position from row 0: columns 0 to 6 for names, phone, fax,
            // addresses and PO box, and column 15 for the tax number.
            CompNmTab = gen.get_owner();

            FastReport.Report rpt = new FastReport.Report();
            DataTable dTable = new DataTable();

            DataTable logoTabel = new DataTable();
            logoTabel = gen.get_logo();
            String Logo = "";
            int r = 0;
            #region logo
            // Any previous logo file is removed first, so a missing logo in the database does not
            // leave an older image behind. Failures are ignored.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {
            }

            try
            {
                // The logo bytes are written to "logo.png" only when the database value is not
                // null. Otherwise no file is created, but the path is still passed to the report.
                if (logoTabel.Rows[0][0] != DBNull.Value)
                {
                    byte[] img = (byte[])logoTabel.Rows[0][0];
                    MemoryStream ms = new MemoryStream(img);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);

                    fs.Close();
                    ms.Close();
                }
            }
            catch
            {

            }
            try
            {
                // The template receives the logo as a file path string under the application base
                // directory, not as image data.
                Logo = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {
            }

            #endregion

            DataTable dtEName = new DataTable();
            string prdEName = "";
            string jorVoc = "";
            // The journal number stays empty when no journal exists for the document. The barcode
            // assumes the generator returns at least one row.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                jorVoc = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string Barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            dTable.Rows.Clear();
            dTable.Columns.Clear();
            // Column names are bilingual, and the loaded template must bind to these exact
            // strings. Renaming any of them breaks the matching report field.
            dTable.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(System.String));
            dTable.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(System.String));

            dTable.Columns.Add("التلفون Tel", typeof(System.String));
            dTable.Columns.Add("الفاكس Fax", typeof(System.String));

            dTable.Columns.Add("العنوان عربي Adress Arabic", typeof(System.String));
            dTable.Columns.Add("العنوان انجليزي Adress Engilish", typeof(System.String));

            dTable.Columns.Add("صندوق البريد PoBox", typeof(System.String));
            dTable.Columns.Add("الرقم الضريبي Tax No", typeof(System.String));

            dTable.Columns.Add("شعار المنشأة Logo", typeof(System.String));
            dTable.Columns.Add("المستخدم الحالي Current user", typeof(System.String));

            dTable.Columns.Add("التاريخ Date", typeof(System.String));

            dTable.Columns.Add("المستند Document", typeof(System.String));
            dTable.Columns.Add("الرقم الخاص Sno", typeof(System.String));
            dTable.Columns.Add("ملاحظات Remarks", typeof(System.String));
            dTable.Columns.Add("بيان القيد المالي details", typeof(System.String));
            dTable.Columns.Add("الدفتر Book", typeof(System.String));
            dTable.Columns.Add("رقم قيد اليومية Journal entry number", typeof(System.String));
            dTable.Columns.Add("باركود السند Document Barcode", typeof(System.String));

            dTable.Columns.Add("الرقم No", typeof(System.String));
            dTable.Columns.Add("مجموع المواد Total articles", typeof(System.String));
            dTable.Columns.Add("مجموع المنتجات Total products", typeof(System.String));
            dTable.Columns.Add("قيمة المواد Material value", typeof(System.String));
            dTable.Columns.Add("قيمة المنتجات products Value", typeof(System.String));


            dTable.Columns.Add("مستودع الاخراج Warehouse Output", typeof(System.String));
            dTable.Columns.Add("مستودع الادخال Warehouse Input", typeof(System.String));
            dTable.Columns.Add("رمز المادة PrdID", typeof(System.String));
            dTable.Columns.Add("اسم المادة PrdName", typeof(System.String));
            dTable.Columns.Add("اسم المادة انجليزي PrdName English", typeof(System.String));

            dTable.Columns.Add("الوحدة Unit", typeof(System.String));

            dTable.Columns.Add("كمية1 Qty1", typeof(System.String));
            dTable.Columns.Add("كمية2 Qty2", typeof(System.String));
            dTable.Columns.Add("كمية3 Qty3", typeof(System.String));

            dTable.Columns.Add("السعر Price", typeof(System.String));
            dTable.Columns.Add("القيمة Total", typeof(System.String));
            dTable.Columns.Add("ملاحظات1 Remarks1", typeof(System.String));
            dTable.Columns.Add("المستودع Warehouse", typeof(System.String));
            dTable.Columns.Add("الرقم التسلسلي Serial NO", typeof(System.String));

            // Heading row for the materials section. Item fields are blank, and the name field
            // carries the section label.
            dTable.Rows.Add();
            r = dTable.Rows.Count - 1;
            dTable.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = CompNmTab.Rows[0][0].ToString();
            dTable.Rows[r]["اسم المنشأة انجليزي Company Name English"] = CompNmTab.Rows[0][1].ToString();

            dTable.Rows[r]["التلفون Tel"] = CompNmTab.Rows[0][2].ToString();
            dTable.Rows[r]["الفاكس Fax"] = CompNmTab.Rows[0][3].ToString();

            dTable.Rows[r]["العنوان عربي Adress Arabic"] = CompNmTab.Rows[0][4].ToString();
            dTable.Rows[r]["العنوان انجليزي Adress Engilish"] = CompNmTab.Rows[0][5].ToString();

            dTable.Rows[r]["صندوق البريد PoBox"] = CompNmTab.Rows[0][6].ToString();
            dTable.Rows[r]["الرقم الضريبي Tax No"] = CompNmTab.Rows[0][15].ToString();

            dTable.Rows[r]["شعار المنشأة Logo"] = Logo;
            dTable.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

            dTable.Rows[r]["التاريخ Date"] = dtpDate.Text;
            dTable.Rows[r]["المستند Document"] = txtDoc.Text;
            dTable.Rows[r]["الدفتر Book"] = txtBook.Text;
            dTable.Rows[r]["ملاحظات Remarks"] = txtRemarks.Text;
            dTable.Rows[r]["بيان القيد المالي details"] = txtVoucherInfo.Text;
            dTable.Rows[r]["رقم قيد اليومية Journal entry number"] = jorVoc;
            dTable.Rows[r]["باركود السند Document Barcode"] = Barcode;

            dTable.Rows[r]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
            dTable.Rows[r]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;

            dTable.Rows[r]["الرقم No"] = txtEntNo.Text;
            dTable.Rows[r]["مجموع المواد Total articles"] = lblQtyCount.Text;
            dTable.Rows[r]["مجموع المنتجات Total products"] = lblQtyCount1.Text;
            dTable.Rows[r]["قيمة المواد Material value"] = lblSubTotal.Text;
            dTable.Rows[r]["قيمة المنتجات products Value"] = lblSubTotal1.Text;

            dTable.Rows[r]["رمز المادة PrdID"] = "";
            dTable.Rows[r]["اسم المادة PrdName"] = " Materials    المــواد";
            dTable.Rows[r]["اسم المادة انجليزي PrdName English"] = "";
            dTable.Rows[r]["الوحدة Unit"] = "";
            dTable.Rows[r]["كمية1 Qty1"] = "";
            dTable.Rows[r]["كمية2 Qty2"] = "";
            dTable.Rows[r]["كمية3 Qty3"] = "";
            dTable.Rows[r]["السعر Price"] = "";
            dTable.Rows[r]["القيمة Total"] = "";
            dTable.Rows[r]["ملاحظات1 Remarks1"] =  "";
            dTable.Rows[r]["المستودع Warehouse"] = "";
            dTable.Rows[r]["الرقم التسلسلي Serial NO"] = "";
            r++;

            // Materials rows skip the grid's last row. Item code and quantity come through the col
            // enum, and name, unit, quantities 2 and 3, price, remarks and warehouse come from
            // fixed cell indexes.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                dTable.Rows.Add();
                dTable.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = CompNmTab.Rows[0][0].ToString();
                dTable.Rows[r]["اسم المنشأة انجليزي Company Name English"] = CompNmTab.Rows[0][1].ToString();

                dTable.Rows[r]["التلفون Tel"] = CompNmTab.Rows[0][2].ToString();
                dTable.Rows[r]["الفاكس Fax"] = CompNmTab.Rows[0][3].ToString();

                dTable.Rows[r]["العنوان عربي Adress Arabic"] = CompNmTab.Rows[0][4].ToString();
                dTable.Rows[r]["العنوان انجليزي Adress Engilish"] = CompNmTab.Rows[0][5].ToString();

                dTable.Rows[r]["صندوق البريد PoBox"] = CompNmTab.Rows[0][6].ToString();
                dTable.Rows[r]["الرقم الضريبي Tax No"] = CompNmTab.Rows[0][15].ToString();

                dTable.Rows[r]["شعار المنشأة Logo"] = Logo;
                dTable.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

                dTable.Rows[r]["التاريخ Date"] = dtpDate.Text;
                dTable.Rows[r]["المستند Document"] = txtDoc.Text;


                dTable.Rows[r]["الدفتر Book"] = txtBook.Text;
                dTable.Rows[r]["ملاحظات Remarks"] = txtRemarks.Text;
                dTable.Rows[r]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                dTable.Rows[r]["رقم قيد اليومية Journal entry number"] = jorVoc;
                dTable.Rows[r]["باركود السند Document Barcode"] = Barcode;

                dTable.Rows[r]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
                dTable.Rows[r]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;

                dTable.Rows[r]["الرقم No"] = txtEntNo.Text;
                dTable.Rows[r]["مجموع المواد Total articles"] = lblQtyCount.Text;
                dTable.Rows[r]["مجموع المنتجات Total products"] = lblQtyCount1.Text;
                dTable.Rows[r]["قيمة المواد Material value"] = lblSubTotal.Text;
                dTable.Rows[r]["قيمة المنتجات products Value"] = lblSubTotal1.Text;

                dTable.Rows[r]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString();
                dTable.Rows[r]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();


                prdEName = "";
                // The English name is looked up per item, and stays empty when the lookup returns
                // no rows.
                dtEName = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].Value.ToString());
                if (dtEName.Rows.Count > 0)
                    prdEName = dtEName.Rows[0][0].ToString();

                dTable.Rows[r]["اسم المادة انجليزي PrdName English"] = prdEName;

                dTable.Rows[r]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();

                dTable.Rows[r]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[(int)col.ColQty].FormattedValue.ToString();
                dTable.Rows[r]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dTable.Rows[r]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();

                dTable.Rows[r]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dTable.Rows[r]["القيمة Total"] = DGV_voucher.Rows[i].Cells[(int)col.ColAmount].FormattedValue.ToString();
                dTable.Rows[r]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dTable.Rows[r]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                // Serial numbers come from cell 12 in the materials grid but from cell 11 in the
                // products grid.
                dTable.Rows[r]["الرقم التسلسلي Serial NO"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                r++;

            }

            // r is recomputed from the table's row count before the products heading, rather than
            // relying on the running counter.
            dTable.Rows.Add();
            r = dTable.Rows.Count - 1;
            dTable.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = CompNmTab.Rows[0][0].ToString();
            dTable.Rows[r]["اسم المنشأة انجليزي Company Name English"] = CompNmTab.Rows[0][1].ToString();

            dTable.Rows[r]["التلفون Tel"] = CompNmTab.Rows[0][2].ToString();
            dTable.Rows[r]["الفاكس Fax"] = CompNmTab.Rows[0][3].ToString();

            dTable.Rows[r]["العنوان عربي Adress Arabic"] = CompNmTab.Rows[0][4].ToString();
            dTable.Rows[r]["العنوان انجليزي Adress Engilish"] = CompNmTab.Rows[0][5].ToString();

            dTable.Rows[r]["صندوق البريد PoBox"] = CompNmTab.Rows[0][6].ToString();
            dTable.Rows[r]["الرقم الضريبي Tax No"] = CompNmTab.Rows[0][15].ToString();

            dTable.Rows[r]["شعار المنشأة Logo"] = Logo;
            dTable.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

            dTable.Rows[r]["التاريخ Date"] = dtpDate.Text;
            dTable.Rows[r]["المستند Document"] = txtDoc.Text;
            dTable.Rows[r]["الدفتر Book"] = txtBook.Text;
            dTable.Rows[r]["ملاحظات Remarks"] = txtRemarks.Text;
            dTable.Rows[r]["بيان القيد المالي details"] = txtVoucherInfo.Text;
            dTable.Rows[r]["رقم قيد اليومية Journal entry number"] = jorVoc;
            dTable.Rows[r]["باركود السند Document Barcode"] = Barcode;

            dTable.Rows[r]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
            dTable.Rows[r]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;

            dTable.Rows[r]["الرقم No"] = txtEntNo.Text;
            dTable.Rows[r]["مجموع المواد Total articles"] = lblQtyCount.Text;
            dTable.Rows[r]["مجموع المنتجات Total products"] = lblQtyCount1.Text;
            dTable.Rows[r]["قيمة المواد Material value"] = lblSubTotal.Text;
            dTable.Rows[r]["قيمة المنتجات products Value"] = lblSubTotal1.Text;

            dTable.Rows[r]["رمز المادة PrdID"] = "";
            // Heading row for the products section. Its serial column is not assigned, so it keeps
            // the table's default value.
            dTable.Rows[r]["اسم المادة PrdName"] = " Products    المنتجـــات";
            dTable.Rows[r]["اسم المادة انجليزي PrdName English"] = "";
            dTable.Rows[r]["الوحدة Unit"] = "";
            dTable.Rows[r]["كمية1 Qty1"] = "";
            dTable.Rows[r]["كمية2 Qty2"] = "";
            dTable.Rows[r]["كمية3 Qty3"] = "";
            dTable.Rows[r]["السعر Price"] = "";
            dTable.Rows[r]["القيمة Total"] = "";
            dTable.Rows[r]["ملاحظات1 Remarks1"] = "";
            dTable.Rows[r]["المستودع Warehouse"] = "";

            r++;
            // Products rows take the item code from cell 1 and the name through col1, so the two
            // grids use different column layouts.
            for (int i = 0; i < DGV_voucher1.Rows.Count - 1; i++)
            {
                dTable.Rows.Add();
                dTable.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = CompNmTab.Rows[0][0].ToString();
                dTable.Rows[r]["اسم المنشأة انجليزي Company Name English"] = CompNmTab.Rows[0][1].ToString();

                dTable.Rows[r]["التلفون Tel"] = CompNmTab.Rows[0][2].ToString();
                dTable.Rows[r]["الفاكس Fax"] = CompNmTab.Rows[0][3].ToString();

                dTable.Rows[r]["العنوان عربي Adress Arabic"] = CompNmTab.Rows[0][4].ToString();
                dTable.Rows[r]["العنوان انجليزي Adress Engilish"] = CompNmTab.Rows[0][5].ToString();

                dTable.Rows[r]["صندوق البريد PoBox"] = CompNmTab.Rows[0][6].ToString();
                dTable.Rows[r]["الرقم الضريبي Tax No"] = CompNmTab.Rows[0][15].ToString();

                dTable.Rows[r]["شعار المنشأة Logo"] = Logo;
                dTable.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

                dTable.Rows[r]["التاريخ Date"] = dtpDate.Text;
                dTable.Rows[r]["المستند Document"] = txtDoc.Text;


                dTable.Rows[r]["الدفتر Book"] = txtBook.Text;
                dTable.Rows[r]["ملاحظات Remarks"] = txtRemarks.Text;
                dTable.Rows[r]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                dTable.Rows[r]["رقم قيد اليومية Journal entry number"] = jorVoc;
                dTable.Rows[r]["باركود السند Document Barcode"] = Barcode;

                dTable.Rows[r]["مستودع الاخراج Warehouse Output"] = btnStorExport.Text;
                dTable.Rows[r]["مستودع الادخال Warehouse Input"] = btnStorImport.Text;

                dTable.Rows[r]["الرقم No"] = txtEntNo.Text;
                dTable.Rows[r]["مجموع المواد Total articles"] = lblQtyCount.Text;
                dTable.Rows[r]["مجموع المنتجات Total products"] = lblQtyCount1.Text;
                dTable.Rows[r]["قيمة المواد Material value"] = lblSubTotal.Text;
                dTable.Rows[r]["قيمة المنتجات products Value"] = lblSubTotal1.Text;

                dTable.Rows[r]["رمز المادة PrdID"] = DGV_voucher1.Rows[i].Cells[1].FormattedValue.ToString();
                dTable.Rows[r]["اسم المادة PrdName"] = DGV_voucher1.Rows[i].Cells[(int)col1.ColItemName].FormattedValue.ToString();

                prdEName = "";
                dtEName = str.getPrdEnamePrint(DGV_voucher1.Rows[i].Cells[1].Value.ToString());

                if (dtEName.Rows.Count > 0)
                    prdEName = dtEName.Rows[0][0].ToString();

                dTable.Rows[r]["اسم المادة انجليزي PrdName English"] = prdEName;

                dTable.Rows[r]["الوحدة Unit"] = DGV_voucher1.Rows[i].Cells[3].FormattedValue.ToString();

                dTable.Rows[r]["كمية1 Qty1"] = DGV_voucher1.Rows[i].Cells[(int)col1.Qty].FormattedValue.ToString();
                dTable.Rows[r]["كمية2 Qty2"] = DGV_voucher1.Rows[i].Cells[5].FormattedValue.ToString();
                dTable.Rows[r]["كمية3 Qty3"] = DGV_voucher1.Rows[i].Cells[6].FormattedValue.ToString();

                dTable.Rows[r]["السعر Price"] = DGV_voucher1.Rows[i].Cells[7].FormattedValue.ToString();
                dTable.Rows[r]["القيمة Total"] = DGV_voucher1.Rows[i].Cells[(int)col1.ColAmount].FormattedValue.ToString();
                dTable.Rows[r]["ملاحظات1 Remarks1"] = DGV_voucher1.Rows[i].Cells[9].FormattedValue.ToString();
                dTable.Rows[r]["المستودع Warehouse"] = DGV_voucher1.Rows[i].Cells[10].FormattedValue.ToString();
                dTable.Rows[r]["الرقم التسلسلي Serial NO"] = DGV_voucher1.Rows[i].Cells[11].FormattedValue.ToString();
                r++;
            }

            // The template file name comes from the voucher type "Production" and the book number,
            // and is loaded from the FastReport folder under the base directory.
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                gen.getFastReportVoucher("Production", txtBookNo.Text).Rows[0][0].ToString());


            // The data source name "ALTENIX" must match the name the loaded template binds to.
            rpt.RegisterData(dTable, "ALTENIX");
            // Printing goes straight to the printer without FastReport's own dialog. The copy
            // count comes from an earlier form.
            rpt.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {
                // printGroup chooses the copy count source: the single printer selection dialog or
                // the print-all form. Its text must parse as an integer.
                if (!printGroup)
                    rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if(printGroup)
                rpt.PrintSettings.Copies = Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);

                rpt.Print();

                // After the main report prints, the expense report is printed as well when the
                // debit total is above zero. The text must parse as a number.
                if (Convert.ToDouble(txtDebitTotal1.Text) > 0)
                    printExtraFinance();
            }
            // Preview mode re-enables the print dialog, so printing from the preview asks for
            // printer settings. It prepares the report into the preview form's control and shows
            // that form without blocking.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frmPriview = new frmFastReportPrintPrevew();

                rpt.PrintSettings.ShowDialog = true;
                rpt.Preview = frmPriview.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();

                frmPriview.Show();
            }
        }
        #endregion

    }

}
