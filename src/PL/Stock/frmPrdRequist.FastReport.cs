/*
 * Covers a product-request form's Excel imports, its report printing and a full-screen toggle for
 * the voucher grid. Table import copies dt1 into a plain table and passes it, with the grid
 * headers, to an import dialog. If the user confirms, dt1 is replaced by the dialog's table, blank
 * grid rows are dropped and totals are recomputed. Column import instead hands the grid and dt1 to
 * a dialog that edits them in place. Printing builds one flat table row per grid line, with the
 * header fields repeated on each, and then prints or previews it according to the PrintMode and
 * printGroup fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Stock;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrdRequist : Form
    {
        #region===== DataGridView ImportTable ======




        

        /// <summary>
        /// Runs the whole-table import; on success the grid is rebound to a new table, so anything
        /// holding the old dt1 no longer sees the grid's data.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {

            // The copy has as many columns as dt1, but with default names and no types; ItemArray
            // copies values by position, so only column order carries over.
            System.Data.DataTable imp1 = new System.Data.DataTable();
            imp1.Columns.Clear();
            for (int i = 0; i < dt1.Columns.Count; i++)
                imp1.Columns.Add();
            foreach (System.Data.DataRow DR in dt1.Rows)
            {

                imp1.Rows.Add(DR.ItemArray);
            }



            // Any exception from here to the end, inside the dialog or in the rebinding, ends with
            // the same red failure message and leaves the grid unchanged if the rebinding was not
            // reached.
            try
            {

                frmImportFromExel f = new frmImportFromExel();
                f.dataGridView1.DataSource = imp1;
                f.colCount = dt1.Columns.Count;
                
                // The dialog gets the grid's header text by column index, so it can show familiar
                // captions instead of the copy's default column names.
                for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                {
                    f.col[i] = DGV_voucher.Columns[i].HeaderText;
                }
                for (int i = 0; i < f.dataGridView1.Rows.Count;i++ )
                {
                    f.dataGridView1.Rows.RemoveAt(i);
                }
                // These are the same fixed settings that the column import passes to its dialog.
                f.num[0] = 4;
                f.num[2] = 5;
                f.num[3] = 6;
                f.num[4] = 7;
                f.AccID = 0;
                f.prdID = 1;
                f.Cost = 0;
                f.Prj = 0;
                f.ShowDialog();
                // A select value of 1 marks a confirmed import; any other value leaves dt1 and the
                // grid as they were.
                if (f.select == 1)
                {

                    dt1 = f.dt;
                    // An empty row is appended to the imported table before binding.
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;

                    // The last grid row is never checked. Any earlier row whose cells are all null
                    // or empty text is removed, and i-- re-checks the row that moves into its
                    // place. Example: with row 0 blank and row 1 filled, row 0 is removed, i goes
                    // back to 0 and the former row 1 is checked next.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        bool IsBlankRow = true;
                        for (int j = 0; j < DGV_voucher.Columns.Count; j++)
                        {
                            object s = DGV_voucher.Rows[i].Cells[j].Value;
                            if (s != null && s.ToString().Length > 0)
                            {
                                IsBlankRow = false;
                                break;
                            }
                        }
                        if (IsBlankRow == true)
                        {
                            DGV_voucher.Rows.RemoveAt(i--);
                        }
                    }
                    // Balance, column widths and row numbers are refreshed only after the blank
                    // rows are gone, so they match the final grid.
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                    row_num(DGV_voucher);
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
            }

        }
        #endregion

        #region===== DataGridView ImportColumn =====




       

        /// <summary>
        /// Imports one chosen Excel column. The dialog writes straight into the grid and dt1, so
        /// the only work done here afterwards is refreshing.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {

            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 4;
            frm.num[2] = 5;
            frm.num[3] = 6;
            frm.num[4] = 7;
            frm.AccID = 0;
            frm.prdID = 1;
            frm.Cost = 0;
            frm.Prj = 0;

            // Column 0 and hidden columns are not offered. Each item reads "index-header", for
            // example "4-" followed by the header text, so the grid column index stays attached to
            // the choice.
            for (int i = 1; i < DGV_voucher.Columns.Count; i++)
            {

                if (DGV_voucher.Columns[i].Visible)
                    frm.ListColTrg.Items.Add(DGV_voucher.Columns[i].Index.ToString() + "-" + DGV_voucher.Columns[i].HeaderText);
            }

            // If no visible column exists beyond column 0, the list is empty and this line throws.
            frm.ListColTrg.SelectedIndex = 0;
            // References rather than copies of the grid and dt1 are passed, so changes made in the
            // dialog are already in place when it closes.
            frm.dgv = DGV_voucher;
            frm.dt1 = dt1;
            frm.ShowDialog();
            if (frm.select)
            {
                // The refresh steps run only when the dialog reports a selection; write() persists
                // the grid before call_balance() recomputes totals.
                Cursor.Current = Cursors.WaitCursor;
                row_num(DGV_voucher);
                resize_dgv(DGV_voucher);
                write();
                call_balance();
            }
        }



        #endregion


        /// <summary>
        /// Does nothing when txtBook is empty. Otherwise it opens the voucher report chooser with
        /// the "PrdRecuest" voucher key and the value of txtBookNo.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {

            if (txtBook.Text == string.Empty) return;



            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "PrdRecuest";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "الطلبية";
            frm.ShowDialog();
        }
        #region====== Fast Report ===== 



        /// <summary>
        /// Builds the report data from the form and grid and prints or previews it. The outcome
        /// depends on the PrintMode and printGroup fields set by the caller; any PrintMode other
        /// than "print" or "prevew" builds the table and then does nothing.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            System.Data.DataTable owner = new System.Data.DataTable();
            owner = gen.get_owner();

            FastReport.Report reprt = new FastReport.Report();
            System.Data.DataTable tbl = new System.Data.DataTable();
            System.Data.DataTable logo = new System.Data.DataTable();

            logo = gen.get_logo();

            string pictpath = "";
            # region ===== Picture logo =====

            // A leftover logo.png from an earlier run is deleted first, so a company with no
            // stored logo does not print an old one; deletion errors are ignored.
            try
            {
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }


            try
            {
                // If the stored logo is not null, its bytes are written out unchanged as logo.png.
                // Any failure, such as the logo table having no rows, is swallowed, and no file is
                // written.
                if (logo.Rows[0][0] != DBNull.Value)
                {

                    byte[] imageData = (byte[])logo.Rows[0][0];

                    System.IO.MemoryStream ms = new System.IO.MemoryStream(imageData);


                    System.IO.FileStream new_file = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);



                    ms.WriteTo(new_file);

                    new_file.Close();
                    ms.Close();

                }


            }
            catch
            { }

            try
            {

                // pictpath is set whether or not a logo file was written, so the report always
                // receives the path.
                pictpath = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            { }
            # endregion

            System.Data.DataTable EName = new System.Data.DataTable();

            string spotting = "";
            string PrdEName = "";
            // The barcode text is the first cell of the first row returned for the document
            // number; an empty result throws here, before any report is built.
            string DocIDBC = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();



            #region ====== Amount to Spotting ==========


            ALTENIX.DAL.DataAccessLayer1 dal = new ALTENIX.DAL.DataAccessLayer1();
            List<CurrencyInfo> cur = new List<CurrencyInfo>();

            cur.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));



            // The total in words is taken from txtSubTotal, in Arabic when the language setting is
            // "ar" and in English otherwise. A non-numeric total leaves spotting empty, and the
            // report still prints.
            try
            {

                ToWord toword = new ToWord(Convert.ToDecimal(txtSubTotal.Text), cur[0]);

                if (global::ALTENIX.Properties.Settings.Default.language == "ar")
                    spotting = toword.ConvertToArabic();
                else
                    spotting = toword.ConvertToEnglish();
            }
            catch { }

            #endregion


            tbl.Rows.Clear();
            tbl.Columns.Clear();

            // Every column is a string column, so numbers and dates go into the report as the text
            // the form shows.
            tbl.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            tbl.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            tbl.Columns.Add("التلفون Tel", typeof(string));
            tbl.Columns.Add("الفاكس Fax", typeof(string));
            tbl.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            tbl.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            tbl.Columns.Add("صندوق البريد PoBox", typeof(string));
            tbl.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            tbl.Columns.Add("شعار المنشأة Logo", typeof(string));
            tbl.Columns.Add("المستخدم الحالي Current user", typeof(string));
            tbl.Columns.Add("التاريخ Date", typeof(string));
            tbl.Columns.Add("المستند Document", typeof(string));
            tbl.Columns.Add("ملاحظات Remarks", typeof(string));
            tbl.Columns.Add("الدفتر Book", typeof(string));
            tbl.Columns.Add("باركود السند Document Barcode", typeof(string));
            tbl.Columns.Add("التفقيط Spotting", typeof(string));
            tbl.Columns.Add("الرقم No", typeof(string));
            tbl.Columns.Add("مجموع كمي Qty Total", typeof(string));
            tbl.Columns.Add("اجمالي السند Gen Total", typeof(string));
            tbl.Columns.Add("مستودع المصدر Source Warehouse", typeof(string));
            tbl.Columns.Add("مستودع الهدف Target Warehouse", typeof(string));
            tbl.Columns.Add("رمز المادة PrdID", typeof(string));
            tbl.Columns.Add("اسم المادة PrdName", typeof(string));
            tbl.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            tbl.Columns.Add("الوحدة Unit", typeof(string));
            tbl.Columns.Add("كمية1 Qty1", typeof(string));
            tbl.Columns.Add("كمية2 Qty2", typeof(string));
            tbl.Columns.Add("كمية3 Qty3", typeof(string));
            tbl.Columns.Add("السعر Price", typeof(string));
            tbl.Columns.Add("القيمة Total", typeof(string));
            tbl.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            tbl.Columns.Add("البيان details", typeof(string));


            // One report row is created per grid row, except the grid's last row. Company fields
            // come from owner row 0, with columns 0 to 6 and column 15 used, and are repeated on
            // every row with the header values.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {

                tbl.Rows.Add();

                tbl.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                tbl.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                tbl.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString();
                tbl.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                tbl.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                tbl.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                tbl.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                tbl.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                tbl.Rows[i]["شعار المنشأة Logo"] = pictpath;
                tbl.Rows[i]["المستخدم الحالي Current user"] = global::ALTENIX.Properties.Settings.Default.User;
                tbl.Rows[i]["التاريخ Date"] = dtpDate.Text;
                tbl.Rows[i]["المستند Document"] = txtDoc.Text;

                tbl.Rows[i]["الدفتر Book"] = txtBook.Text;

                tbl.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;

                tbl.Rows[i]["باركود السند Document Barcode"] = DocIDBC;
                tbl.Rows[i]["التفقيط Spotting"] = spotting;
                tbl.Rows[i]["الرقم No"] = txtEntNo.Text;
                tbl.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                tbl.Rows[i]["اجمالي السند Gen Total"] = txtSubTotal.Text;
                tbl.Rows[i]["مستودع المصدر Source Warehouse"] = btnSrcStor.Text;
                tbl.Rows[i]["مستودع الهدف Target Warehouse"] = btnTrgStor.Text;
                // FormattedValue gives the text shown in the cell, so the report matches the
                // grid's display formatting rather than the raw values.
                tbl.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                tbl.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();

                // Reset for each row so that a product with no English name gets an empty value
                // instead of the previous row's name.
                PrdEName = "";
                // The lookup uses the raw Value of cell 1, not its formatted text; an empty cell
                // makes ToString() throw.
                EName = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
                if (EName.Rows.Count > 0)
                    PrdEName = EName.Rows[0][0].ToString();
                tbl.Rows[i]["اسم المادة انجليزي PrdName English"] = PrdEName;

                tbl.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                tbl.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                tbl.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                tbl.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                tbl.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                tbl.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                tbl.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                tbl.Rows[i]["البيان details"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();


            }


            // The template file name is the first cell returned for the "PrdRecuest" voucher and
            // the book number, read from the FastReport folder under the application directory.
            reprt.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("PrdRecuest", txtBookNo.Text).Rows[0][0].ToString());

            reprt.RegisterData(tbl, "ALTENIX");
            // For direct printing the printer dialog is suppressed, and the copy count comes from
            // whichever dialog started the print.
            reprt.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {

                // printGroup chooses which dialog's copies box is read; text that is not a number
                // throws in Convert.ToInt32.
                if (!printGroup)
                    reprt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);

                if (printGroup)
                    reprt.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);

                reprt.Print();
            }

            // Preview prepares the report into the control on a new preview form and shows that
            // form without blocking this one.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                reprt.PrintSettings.ShowDialog = true;
                reprt.Preview = frm.preview1;
                reprt.Prepare();
                reprt.ShowPrepared();
                frm.Show();
            }


        }
        # endregion


        /// <summary>
        /// Switches the voucher grid between filling the form and its normal bounds, keeping the
        /// state in IsFallScreen.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // Size and location are saved before docking, because Fill takes over the grid's
                // bounds and the values are needed to restore them.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // The grid is undocked before its size and location are restored; while it is
                // docked, those assignments would not take effect.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }
    }
}
