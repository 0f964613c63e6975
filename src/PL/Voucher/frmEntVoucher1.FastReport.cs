/*
 * Prints or previews the open entry voucher through a FastReport template, and also handles the
 * grid's full-screen toggle, the checked flag and form disposal. PrintFastReport collects company
 * details, the logo, the journal number and the barcode through gen. It writes the logo to disk so
 * the template can load it by path, then builds a string-only table with one row per voucher grid
 * line, repeating the header values on every row. It then prints silently or opens a preview,
 * depending on PrintMode. The full-screen handler keeps IsFallScreen and the saved grid geometry
 * in step across clicks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using PopupControl;
using FastReport;
using System.IO;


namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    {
        #region Methods

        /// <summary>
        /// Output depends on PrintMode being exactly "print" or "prevew". Any other value still
        /// builds the table and loads the template, but nothing is printed or shown.
        /// </summary>
        private void PrintFastReport()
        {
            
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            DataTable CompanyName = new DataTable();
            // Only columns 0 to 6 and column 15 of the first row are read later. If this table is
            // empty, the loop throws as soon as the grid has a row to copy.
            CompanyName = gen.get_owner();
            FastReport.Report report = new FastReport.Report();
            DataTable dt = new DataTable();

            DataTable logo = new DataTable();
            // The first cell holds the logo as a byte array, or DBNull when none is stored.
            logo = gen.get_logo();
            String logoPath = "";

            //save image from db to path
            try { if (File.Exists("logo.png") == true)File.Delete("logo.png"); }
            catch { }
            // Every failure here is swallowed: no row, a value that is not a byte array, or a
            // locked file. The report still receives logoPath even if no file was written. Because
            // the old file is deleted first, a stored DBNull leaves no logo at all rather than a
            // stale one.
            try
            {
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    // Relative "logo.png" resolves against the process's current directory,
                    // whereas logoPath is built from BaseDirectory. They point at the same file
                    // only when those two directories match.
                    byte[] MyData = (byte[])logo.Rows[0][0];
                    MemoryStream stream = new MemoryStream(MyData);
                    // FileMode.Create truncates any existing file of that name before the bytes
                    // are written.
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fs);
                    fs.Close(); stream.Close(); 
                }
            }
            catch { }

            try
            {
                // The path is set whether or not the file exists. BaseDirectory normally ends in a
                // separator, so the result has a doubled backslash, which Windows path handling
                // accepts.
                logoPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch
            {
                logoPath = "";
            }



            // The field stays empty when the query returns no rows.
            string journalVocherOP= "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalVocherOP= gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            string barcode;
            // Unlike the journal number, this read is not guarded, so an empty result throws
            // IndexOutOfRangeException out of the method.
            barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            dt.Rows.Clear();
            dt.Columns.Clear();
            // Every column is typed string, so amounts and dates reach the report as text already
            // formatted by the form, not as numbers.
            dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt.Columns.Add("التلفون Tel", typeof(string));
            dt.Columns.Add("الفاكس Fax", typeof(string));
            dt.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt.Columns.Add("شعار المنشأة Logo", typeof(string));
            
            dt.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
            dt.Columns.Add("ملاخظات Remarks", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("باركود السند Document Barcode", typeof(string));
            dt.Columns.Add("الدفتر Book", typeof(string));
            dt.Columns.Add("مجموع مدين Debit Total", typeof(string));
            dt.Columns.Add("مجموع دائن Credit Total", typeof(string));
            dt.Columns.Add("مدين Debit", typeof(string));
            dt.Columns.Add("دائن Credit", typeof(string));
            dt.Columns.Add("رمز الحساب AccID", typeof(string));
            dt.Columns.Add("اسم الحساب AccName", typeof(string));
            dt.Columns.Add("بيان القيد المالي details", typeof(string));
            dt.Columns.Add("المستند Document", typeof(string));
            dt.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            dt.Columns.Add("المشروع Project", typeof(string));
            dt.Columns.Add("رمز المادة PrdID", typeof(string));
            dt.Columns.Add("اسم المادة PrdName", typeof(string));
            dt.Columns.Add("الوحدة Unit", typeof(string));
            dt.Columns.Add("كمية1 Qty1", typeof(string));
            dt.Columns.Add("كمية2 Qty2", typeof(string));
            dt.Columns.Add("كمية3 Qty3", typeof(string));
            dt.Columns.Add("السعر Price", typeof(string));
            dt.Columns.Add("القيمة Total", typeof(string));
            dt.Columns.Add("الرف Rack", typeof(string));
            dt.Columns.Add("المستودع Warehouse", typeof(string));
            dt.Columns.Add("نوع الضريبة Tax Type", typeof(string));
            dt.Columns.Add("نوع المادة Prd Type", typeof(string));
            dt.Columns.Add("المنشأ Origin", typeof(string));
            dt.Columns.Add("الرقم الضريبي1 Tax No1", typeof(string));
            dt.Columns.Add("الحسم Descount", typeof(string));
            dt.Columns.Add("التاريخ1 Date1", typeof(string));
            dt.Columns.Add("العملة Currency", typeof(string));
            dt.Columns.Add("التعادل CurrencyEQ", typeof(string));
            dt.Columns.Add("مدين عملة ثانية Debit Currency", typeof(string));
            dt.Columns.Add("دائن عملة ثانية Credit Currency", typeof(string));

            // The loop stops one short of the grid's row count: 5 grid rows give table rows 0 to
            // 3. With one or zero grid rows the table stays empty. dt.Rows[i] lines up with grid
            // row i because exactly one row is added per pass.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                dt.Rows.Add();
                // Company, user, date and voucher header values are copied into every row, so the
                // template can show them from whatever row it is bound to.
                dt.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = CompanyName.Rows[0][0].ToString(); 
                dt.Rows[i]["اسم المنشأة انجليزي Company Name English"] = CompanyName.Rows[0][1].ToString();
                dt.Rows[i]["التلفون Tel"] = CompanyName.Rows[0][2].ToString();
                dt.Rows[i]["الفاكس Fax"] = CompanyName.Rows[0][3].ToString();
                dt.Rows[i]["العنوان عربي Adress Arabic"] = CompanyName.Rows[0][4].ToString();
                dt.Rows[i]["العنوان انجليزي Adress Engilish"] = CompanyName.Rows[0][5].ToString();
                dt.Rows[i]["صندوق البريد PoBox"] = CompanyName.Rows[0][6].ToString();
                dt.Rows[i]["الرقم الضريبي Tax No"] = CompanyName.Rows[0][15].ToString();

                dt.Rows[i]["شعار المنشأة Logo"] = logoPath;
                // The user name comes from the application settings, not from the voucher itself.
                dt.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dt.Rows[i]["ملاخظات Remarks"] = txtRemarks.Text;                
                dt.Rows[i]["التاريخ Date"] = dtpDate.Text;

                dt.Rows[i]["رقم قيد اليومية Journal entry number"] = journalVocherOP;
                dt.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt.Rows[i]["باركود السند Document Barcode"] = barcode;
                dt.Rows[i]["الدفتر Book"] = txtBook.Text;
                
                dt.Rows[i]["مجموع مدين Debit Total"] = txtDebitTotal.Text;
                dt.Rows[i]["مجموع دائن Credit Total"] = txtCreditTotal.Text;

                // Grid column 0 is not copied; cells 1 to 29 map in order onto the remaining
                // columns. FormattedValue gives the text as displayed, so the grid's formatting
                // carries into the report.
                dt.Rows[i]["مدين Debit"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                dt.Rows[i]["دائن Credit"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                dt.Rows[i]["رمز الحساب AccID"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                dt.Rows[i]["اسم الحساب AccName"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                dt.Rows[i]["بيان القيد المالي details"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                dt.Rows[i]["المستند Document"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                dt.Rows[i]["رمز مركز الكلفة Cost Center ID"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                dt.Rows[i]["اسم مركز الكلفة Cost Center Name"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                dt.Rows[i]["المشروع Project"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                dt.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                dt.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();
                dt.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString();
                dt.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[13].FormattedValue.ToString();
                dt.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[14].FormattedValue.ToString();
                dt.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[15].FormattedValue.ToString();
                dt.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[16].FormattedValue.ToString();
                dt.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[17].FormattedValue.ToString();
                dt.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[18].FormattedValue.ToString();
                dt.Rows[i]["المستودع Warehouse"] = DGV_voucher.Rows[i].Cells[19].FormattedValue.ToString();
                dt.Rows[i]["نوع الضريبة Tax Type"] = DGV_voucher.Rows[i].Cells[20].FormattedValue.ToString();
                dt.Rows[i]["نوع المادة Prd Type"] = DGV_voucher.Rows[i].Cells[21].FormattedValue.ToString();
                dt.Rows[i]["المنشأ Origin"] = DGV_voucher.Rows[i].Cells[22].FormattedValue.ToString();
                dt.Rows[i]["الرقم الضريبي1 Tax No1"] = DGV_voucher.Rows[i].Cells[23].FormattedValue.ToString();
                dt.Rows[i]["الحسم Descount"] = DGV_voucher.Rows[i].Cells[24].FormattedValue.ToString();
                dt.Rows[i]["التاريخ1 Date1"] = DGV_voucher.Rows[i].Cells[25].FormattedValue.ToString();
                dt.Rows[i]["العملة Currency"] = DGV_voucher.Rows[i].Cells[26].FormattedValue.ToString();
                dt.Rows[i]["التعادل CurrencyEQ"] = DGV_voucher.Rows[i].Cells[27].FormattedValue.ToString();
                dt.Rows[i]["مدين عملة ثانية Debit Currency"] = DGV_voucher.Rows[i].Cells[28].FormattedValue.ToString();
                dt.Rows[i]["دائن عملة ثانية Credit Currency"] = DGV_voucher.Rows[i].Cells[29].FormattedValue.ToString();

            }
            // The template file name comes from the first cell returned for "EntryVoucher" and the
            // book number, so different books can use different layouts. If no row comes back,
            // this line throws.
            report.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("EntryVoucher", txtBookNo.Text).Rows[0][0]);
            
            // The report reads this table under the name "ALTENIX", and its fields are bound by
            // these exact column names. Renaming a column, even to fix spelling such as "Adress
            // Engilish" or "Descount", breaks the binding in every template.
            report.RegisterData(dt, "ALTENIX");
            // With the dialog turned off, Print sends the report straight to the printer using the
            // copy count set below.
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // printGroup decides which form supplies the copy count. Empty or non-numeric text
                // makes Convert.ToInt32 throw FormatException before anything is printed.
                if (printGroup == false)
                    report.PrintSettings.Copies =Convert.ToInt32( frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup == true)
                    report.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();
            }

            // The preview control is assigned before Prepare so the prepared pages go to that
            // form. ShowDialog is re-enabled so printing from the preview asks for a printer.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = frm.preview1;
                report.Prepare();
                report.ShowPrepared();
                frm.Show();
            }
        }

        /// <summary>
        /// Each click flips between filling the form and restoring the grid's earlier bounds.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (IsFallScreen == false)
            {
                // Size and location are saved before docking, because Fill overwrites them and the
                // restore branch needs the originals.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;

                DGV_voucher.Dock = DockStyle.Fill;
                // BringToFront keeps the filled grid above the other controls on the form.
                DGV_voucher.BringToFront();IsFallScreen = true;
                // The tooltip and icon switch to describe the opposite action, the one the next
                // click performs.
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Docking is cleared before size and location are restored; while Fill is active,
                // explicit bounds would be overridden.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX,dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
            
        }

        /// <summary>
        /// This fires for programmatic changes to Checked as well as user clicks, so setting the
        /// box in code also writes the flag to the database.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            
            if (chkChecked.Checked==true)
            {
                // The label and the green background mirror the checked state, giving a visible
                // marker on the form.
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
              
                lblChecked.Visible = false; 
                chkChecked.BackColor = Color.Transparent;
            }
            // The form's Name is passed with the voucher's document, entry and book numbers, so
            // the stored flag identifies this voucher and this screen.
            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text,txtEntNo.Text,txtBookNo.Text);
        }

        /// <summary>
        /// Designer-style disposal: components is released only on an explicit dispose, then the
        /// base Form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods
    }
}
