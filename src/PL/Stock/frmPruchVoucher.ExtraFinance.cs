/*
 * Extra purchase-voucher actions: a FastReport print or preview of the voucher's financial lines,
 * cost-centre lookup and settings, a full-screen toggle for the voucher grid, and the checked
 * flag. btnPervEX_Click tests frozen and unposted status, an admin option and the FastReport
 * switch, then sets PrintMode and calls printExtraFinance. printExtraFinance flattens company
 * data, voucher header fields and every grid row into one table registered with the report as
 * ALTENIX. The cost-centre handlers keep the ID and name boxes paired and clear both when the ID
 * is unknown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        /// <summary>
        /// The report reads a single flat table, so every exported row repeats the same company and
        /// header values beside one grid row's cells. The report file used is the one
        /// getFastReportVoucher names in column 1 for Purchase and this book number.
        /// </summary>
        private void printExtraFinance()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable owner = gen.get_owner();
            FastReport.Report report = new FastReport.Report();
            DataTable reportTable = new DataTable();
            DataTable logo = gen.get_logo();
            string logoPath = "";

            // Any existing logo.png is deleted first, so a company with no stored logo does not
            // pick up the previous file. Errors while deleting or writing are swallowed, and the
            // report is built anyway.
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
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    // The logo is stored as raw bytes in the first cell of get_logo's first row
                    // and is copied unchanged into logo.png.
                    byte[] logoBytes = (byte[])logo.Rows[0][0];
                    using (MemoryStream memory = new MemoryStream(logoBytes))
                    using (FileStream file = new FileStream("logo.png", FileMode.Create, FileAccess.Write))
                    {
                        memory.WriteTo(file);
                    }
                }
            }
            catch
            {
            }

            logoPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";

            string journalNo = "";
            // When no journal row is found, the journal number stays blank in every exported row.
            DataTable journal = gen.getCurrentJournalVocherOP(txtDoc.Text);
            if (journal.Rows.Count > 0)
                journalNo = journal.Rows[0][0].ToString();
            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

            string[] headerColumns =
            {
                "اسم المنشأة عربي Company Name Arabic",
                "اسم المنشأة انجليزي Company Name English",
                "التلفون Tel",
                "الفاكس Fax",
                "العنوان عربي Adress Arabic",
                "العنوان انجليزي Adress Engilish",
                "صندوق البريد PoBox",
                "الرقم الضريبي Tax No",
                "شعار المنشأة Logo",
                "المستخدم الحالي Current user",
                "رقم الفاتورة Invoice No",
                "التاريخ Date",
                "المستند Document",
                "الدفتر Book",
                "رقم قيد اليومية Journal entry number",
                "مجموع مدين Debit Total",
                "مجموع دائن Credit Total"
            };
            // Grid cells 1..13 in order
            string[] gridColumns =
            {
                "مدين Debit",
                "دائن Credit",
                "رمز الحساب AccID",
                "اسم الحساب AccName",
                "بيان القيد المالي details",
                "نوع الضريبة Tax Type",
                "نوع المادة Prd Type",
                "المنشأ Origin",
                "1الرقم الضريبي Tax No1",
                "العملة Currency",
                "التعادل CurrencyEQ",
                "مدين عملة ثانية Debit Currency",
                "دائن عملة ثانية Credit Currency"
            };

            reportTable.Rows.Clear();
            reportTable.Columns.Clear();
            foreach (string column in headerColumns)
                reportTable.Columns.Add(column, typeof(string));
            foreach (string column in gridColumns)
                reportTable.Columns.Add(column, typeof(string));

            // The loop stops one short of Rows.Count, so the grid's last row is not exported. With
            // 5 grid rows, indices 0 to 3 are written.
            for (int rowIndex = 0; rowIndex < dataGridView1.Rows.Count - 1; rowIndex++)
            {
                DataRow row = reportTable.NewRow();
                row["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                row["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                row["التلفون Tel"] = owner.Rows[0][2].ToString();
                row["الفاكس Fax"] = owner.Rows[0][3].ToString();
                row["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                row["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                row["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                // Owner columns 0 to 6 supply the name through the PO box, and the tax number
                // comes from owner column 15.
                row["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                row["شعار المنشأة Logo"] = logoPath;
                row["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                row["التاريخ Date"] = dtpDate.Text;
                row["المستند Document"] = txtDoc.Text;
                row["الدفتر Book"] = txtBook.Text;
                row["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                row["رقم قيد اليومية Journal entry number"] = journalNo;
                row["مجموع مدين Debit Total"] = txtDebitTotal1.Text;
                row["مجموع دائن Credit Total"] = txtCreditTotal1.Text;
                // gridColumns[k] takes cell k + 1, so cell 0 is skipped: Debit comes from cell 1
                // and Credit Currency from cell 13. FormattedValue exports the text exactly as the
                // grid shows it.
                for (int cell = 0; cell < gridColumns.Length; cell++)
                    row[gridColumns[cell]] = dataGridView1.Rows[rowIndex].Cells[cell + 1].FormattedValue.ToString();
                reportTable.Rows.Add(row);
            }

            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Purchase", txtBookNo.Text).Rows[0][1].ToString());
            report.RegisterData(reportTable, "ALTENIX");
            report.PrintSettings.ShowDialog = false;

            // "print" prints with no dialog and takes the copy count from the printer-selection
            // form, or from the print-all form when printGroup is set. "prevew" prepares the
            // report into a new preview window with the print dialog turned on. Any other value
            // loads the report and outputs nothing.
            if (PrintMode == "print")
            {
                if (!printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if (printGroup)
                    report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                report.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew previewForm = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = previewForm.preview1;
                report.Prepare();
                report.ShowPrepared();
                previewForm.Show();
            }
        }

        /// <summary>
        /// Shows the message in red in the shared OK dialog and waits until it is closed.
        /// </summary>
        private void showError(string message)
        {
            frmOK.get_Ok.lblText.Text = message;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// The checks run in order. A frozen document is refused. An unposted one is refused unless
        /// admin option column 2 parses as true. An empty grid or a voucher in edit mode returns
        /// silently. A disabled FastReport switch shows a message. Any exception from
        /// printExtraFinance, such as a missing report file, is reported as a failure to open the
        /// report file.
        /// </summary>
        private void btnPervEX_Click(object sender, EventArgs e)
        {
            if (lblPost.Text == "مجمّد")
            {
                showError("السند مجمّد حالياً\nDocument Status is Frozen");
            }
            else if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
            {
                showError("خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة");
            }
            else
            {
                if (dataGridView1.Rows.Count == 0)
                    return;
                if (edit == 1)
                    return;
                // PrintMode is a form field, so it keeps this value after the preview until
                // something else sets it.
                PrintMode = "prevew";
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    showError("هذا الاجراء خاص بالفاست ريبورت");
                }
                else
                {
                    try
                    {
                        printExtraFinance();
                    }
                    catch
                    {
                        showError("تعذر فتح ملف التقارير");
                    }
                }
            }
        }

        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            // The search form is shared, so mode 1 and the costID setting are set before it is
            // shown. The current ID is stored only when one has been entered. Any exception while
            // showing the form or reading the choice is ignored.
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.costID = txtCostCenterID.Text;
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An ID for which get_coast_search1 returns no rows is cleared together with its name.
        /// </summary>
        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }
        }

        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            // A new settings dialog is created on every click and is given the voucher type
            // Purchase and the current book number.
            frmCostSettingInVoucher costSetting = new frmCostSettingInVoucher();
            costSetting.voucher = "Purchase";
            costSetting.book = txtBookNo.Text;
            costSetting.ShowDialog();
        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // The grid's size and position are saved before Dock Fill resizes it, so the other
            // branch can write them back from dgvW, dgvH, dgvLocX and dgvLocY.
            if (!IsFallScreen)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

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
            // The flag is saved on every change, and both the label and the colour follow Checked.
            // CheckedChanged also fires when code sets Checked, so such assignments are written
            // through as well.
            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
