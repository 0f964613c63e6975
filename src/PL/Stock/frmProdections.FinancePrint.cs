/*
 * Builds a FastReport voucher for the production entry shown on the form, then prints it or shows
 * a preview. The event handlers guard that path, export the entry grid to Excel, open cost
 * settings and save the voucher's checked flag. printExtraFinance flattens the owner record, the
 * logo path, the header text boxes and each grid line into one DataTable and registers it with the
 * template. It reads PrintMode, so the caller must set that field before calling it, as
 * btnPervEX_Click does with "prevew".
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using FastReport;
using System.IO;
namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// Loads the template named for the "Production" voucher and the current book, then prints
        /// or previews depending on PrintMode. Company and header values are copied into every row,
        /// so the template sees one flat row per grid line. Exceptions from here are not caught
        /// locally and reach the caller's catch.
        /// </summary>
        private void printExtraFinance()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataTable dtContact = new DataTable();
            dtContact = gen.get_owner();
            FastReport.Report rpt = new FastReport.Report();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt1 = gen.get_logo();
            string logoPath = "";
            // An old logo.png is deleted first, so a null logo in the database leaves no file
            // rather than a stale one. Failures are ignored.
            try { if (File.Exists("logo.png")) File.Delete("logo.png"); }
            catch { }
            try
            {
                // An empty logo table throws on Rows[0]. The catch below swallows that, and the
                // report still gets logoPath.
                if (dt1.Rows[0][0] != DBNull.Value)
                {
                    // The BLOB is written as-is to logo.png in the current working directory.
                    byte[] MyData = new byte[0];
                    MyData = (byte[])dt1.Rows[0][0];
                    MemoryStream stmBLOBData = new MemoryStream(MyData);
                    FileStream outFile = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stmBLOBData.WriteTo(outFile);
                    outFile.Close();
                    stmBLOBData.Close();
                }
            }
            catch { }
            try
            { logoPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + "logo.png"; }
            catch { }
            string journalNo = "";
            // With no journal row, journalNo stays empty and the report shows a blank journal
            // entry number.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

            dt.Rows.Clear();
            dt.Columns.Clear();
            dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(System.String));
            dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(System.String));
            dt.Columns.Add("التلفون Tel", typeof(System.String));
            dt.Columns.Add("الفاكس Fax", typeof(System.String));
            dt.Columns.Add("العنوان عربي Adress Arabic", typeof(System.String));
            dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(System.String));
            dt.Columns.Add("صندوق البريد PoBox", typeof(System.String));
            dt.Columns.Add("الرقم الضريبي Tax No", typeof(System.String));
            dt.Columns.Add("شعار المنشأة Logo", typeof(System.String));
            dt.Columns.Add("المستخدم الحالي Current user", typeof(System.String));
            dt.Columns.Add("الرقم No", typeof(System.String));
            dt.Columns.Add("التاريخ Date", typeof(System.String));
            dt.Columns.Add("المستند Document", typeof(System.String));
            dt.Columns.Add("الدفتر Book", typeof(System.String));
            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(System.String));
            dt.Columns.Add("مجموع مدين Debit Total", typeof(System.String));
            dt.Columns.Add("مجموع دائن Credit Total", typeof(System.String));
            dt.Columns.Add("مدين Debit", typeof(System.String));
            dt.Columns.Add("دائن Credit", typeof(System.String));
            dt.Columns.Add("رمز الحساب AccID", typeof(System.String));
            dt.Columns.Add("اسم الحساب AccName", typeof(System.String));
            dt.Columns.Add("بيان القيد المالي details", typeof(System.String));
            dt.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(System.String));
            dt.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(System.String));

            // The last grid row is skipped. A grid with one row therefore adds no rows, and the
            // report gets an empty table.
            for (int i = 0; i < dgvSideEnt.Rows.Count-1; i++)
            {
                dt.Rows.Add();
                // Each row reads Rows[0] of the owner table. It uses columns 0 to 6 and 15, and an
                // empty owner table throws here.
                dt.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtContact.Rows[0][0].ToString();
                dt.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtContact.Rows[0][1].ToString();
                dt.Rows[i]["التلفون Tel"] = dtContact.Rows[0][2].ToString();
                dt.Rows[i]["الفاكس Fax"] = dtContact.Rows[0][3].ToString();
                dt.Rows[i]["العنوان عربي Adress Arabic"] = dtContact.Rows[0][4].ToString();
                dt.Rows[i]["العنوان انجليزي Adress Engilish"] = dtContact.Rows[0][5].ToString();
                dt.Rows[i]["صندوق البريد PoBox"] = dtContact.Rows[0][6].ToString();
                dt.Rows[i]["الرقم الضريبي Tax No"] = dtContact.Rows[0][15].ToString();

                dt.Rows[i]["شعار المنشأة Logo"] = logoPath;
                dt.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dt.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt.Rows[i]["المستند Document"] = txtDoc.Text;
                dt.Rows[i]["الدفتر Book"] = txtBook.Text;
                dt.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt.Rows[i]["رقم قيد اليومية Journal entry number"] = journalNo;
                dt.Rows[i]["مجموع مدين Debit Total"] = txtDebitTotal1.Text;
                dt.Rows[i]["مجموع دائن Credit Total"] = txtCreditTotal1.Text;

                // Debit, credit and details come from cells 1, 2 and 5 by fixed index. The account
                // and cost-center cells use the Ent enum, so a column reorder must update both.
                dt.Rows[i]["مدين Debit"] = dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString();
                dt.Rows[i]["دائن Credit"] = dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString();
                dt.Rows[i]["رمز الحساب AccID"] = dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].FormattedValue.ToString();
                dt.Rows[i]["اسم الحساب AccName"] = dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccName].FormattedValue.ToString();
                dt.Rows[i]["بيان القيد المالي details"] = dgvSideEnt.Rows[i].Cells[5].FormattedValue.ToString();
                dt.Rows[i]["رمز مركز الكلفة Cost Center ID"] = dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString();
                dt.Rows[i]["اسم مركز الكلفة Cost Center Name"] = dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrName].FormattedValue.ToString();

            }
            // The template file name is column 1 of the first row returned for ("Production", book
            // number). A missing row or file throws, which btnPervEX_Click reports as a
            // report-file error.
            rpt.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + gen.getFastReportVoucher("Production", txtBookNo.Text).Rows[0][1].ToString());
            // The templates must use the data source name "ALTENIX".
            rpt.RegisterData(dt, "ALTENIX");
            rpt.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {
                // The copy count comes from the single-printer dialog or from the print-all
                // dialog, depending on printGroup. Non-numeric text makes Convert.ToInt32 throw.
                if (!printGroup) rpt.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup) rpt.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                rpt.Print();
            }

            // "prevew" must match exactly the string btnPervEX_Click assigns, or nothing is shown.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frmfrp = new frmFastReportPrintPrevew();
                // In preview, the report is prepared into the preview control of a new form, which
                // is shown modelessly.
                rpt.PrintSettings.ShowDialog = true;
                rpt.Preview = frmfrp.preview1;
                rpt.Prepare();
                rpt.ShowPrepared();
                frmfrp.Show();
            }
        }
        /// <summary>
        /// Checks run in order: frozen status, permission to print unposted vouchers, an empty
        /// grid, edit mode, then the FastReport option. Only after all of them pass is the report
        /// built.
        /// </summary>
        private void btnPervEX_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 2 of the admin options is parsed as a "True"/"False" string. When it is
            // false, vouchers whose status label reads unposted may not be printed.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            { ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة"; ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red; ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ALTENIX.PL.frmOK.get_Ok.ShowDialog(); return; }
            if (dgvSideEnt.Rows.Count == 0) return;
            if (edit == 1) return;
            // PrintMode is set before the FastReport check. It stays "prevew" even when that check
            // rejects the request.
            PrintMode = "prevew";
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "هذا الاجراء خاص بالفاست ريبورت";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                return;
            }
            // Any exception during report building, such as a missing template or empty lookup
            // tables, ends in one "cannot open report file" message.
            try { printExtraFinance(); }
            catch
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Export is blocked while editing. Otherwise the live grid and the form title go to the
        /// export dialog.
        /// </summary>
        private void btnExportToExel1_Click(object sender, EventArgs e)
        {
            if (edit == 1) return;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            ALTENIX.PL.frmExportToExel f = new frmExportToExel();
            f.dgv = dgvSideEnt;
            f.titl = this.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Store settings set the caption of the average-cost option. Column 10 or 11 being true
        /// selects the moving weighted average caption, and otherwise the purchase-price average
        /// caption is used. The two conditions are exact complements, so exactly one caption is
        /// applied.
        /// </summary>
        private void frmProdections_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = str.get_storSetting();
            if (Convert.ToBoolean(dt.Rows[0][11]) || Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if (!Convert.ToBoolean(dt.Rows[0][11]) && !Convert.ToBoolean(dt.Rows[0][10]))
            rdbAvg.Text = "متوسط سعــر الشــراء";
            // When column 26 of the store settings is true, all four costing-method radio buttons
            // are locked at whatever state they already have.
            if (Convert.ToBoolean(dt.Rows[0][26]))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the cost settings dialog scoped to the Production voucher and the current book
        /// number.
        /// </summary>
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmCostSettingInVoucher f = new frmCostSettingInVoucher();
            f.voucher = "Production";
            f.book = txtBookNo.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Updates the checked label and the color, then saves the flag. The save runs on every
        /// change of Checked, including changes made by code.
        /// </summary>
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }
            // The checked state is stored per voucher, keyed by internal id, form name, document,
            // entry number and book number.
            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal. The base
            // Form is then disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
