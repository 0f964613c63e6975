/*
 * Handles the subcontract form's attachment pane, FastReport printing and preview, and the
 * rich-text editing of contract conditions. PrintFastReport flattens several sources into one
 * table: the company record, the logo, a barcode, the contractor's details, the header fields and
 * each grid item row. Every row repeats the header values. It then loads the template file named
 * by the database and prints or previews it depending on PrintMode, which the print and preview
 * buttons set just before calling it. The formatting buttons act on rtbMainForm1's selection only
 * while edit is non-zero, and UpdateDisplay copies the selection's style back into the checkboxes
 * and radio buttons. IsShow and IsFallScreen record which layout is active, so the next click can
 * restore the geometry saved on the previous one.
 */
namespace ALTENIX.PL.Subcontractor
{
    using FastReport;
    using ALTENIX;
    using ALTENIX.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmSubcontractorCont : Form
    {
        /// <summary>
        /// Toggles an attachment pane beside the main tabs. IsShow records the current state, and
        /// the hide branch restores the geometry captured when the pane was last shown.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!this.IsShow)
            {
                // Position and size are captured before any resizing, so the hide branch returns
                // to exactly the layout seen just before this show.
                this.tabxL = this.tabControl1.Location.X;
                this.tabyL = this.tabControl1.Location.Y;
                this.tabH = this.tabControl1.Size.Height;
                this.tabW = this.tabControl1.Size.Width;
                // The main tabs shrink to 60% of their width and move right by the 40% they gave
                // up, because subtracting a negated value adds it. With a width of 1000, the
                // control becomes 600 wide and its X grows by 400, while tabControl2 gets a width
                // of 400.
                this.tabControl1.Size = new Size(Convert.ToInt32((double) (this.tabW - (this.tabW * 0.4))), this.tabH);
                this.tabControl1.Location = new Point(this.tabxL - Convert.ToInt32((double) -(this.tabW * 0.4)), this.tabyL);
                this.tabControl2.Size = new Size(Convert.ToInt32((double) (this.tabW * 0.4)), this.tabControl2.Height);
                this.tabControl2.Visible = true;
                this.IsShow = true;
                // The attachment navigator form is embedded as a child control. TopLevel must be
                // false before a form can be added to tabControl2's Controls, and Dock Fill makes
                // it follow the pane's size.
                this.DocNovigatAttach.TopLevel = false;
                this.DocNovigatAttach.Size = new Size(this.tabControl2.Size.Width, this.tabControl2.Size.Height);
                this.DocNovigatAttach.Dock = DockStyle.Fill;
                this.tabControl2.Controls.Add(this.DocNovigatAttach);
                // The document key is a fixed prefix followed by the contract number.
                // btnAddAttach_Click and the barcode lookup in PrintFastReport build the same key,
                // so attachments and barcode stay tied to this contract number.
                this.DocNovigatAttach.Doc = "عقد" + this.txtContNo.Text;
                this.DocNovigatAttach.Show();
                this.auto_size_col(this.dataGridView1, 0);
                this.btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                this.btnSwtch.Image = Resources.Hide;
                this.tabPage1.HorizontalScroll.Value = 100;
                this.tabPage1.PerformLayout();
                this.DocNovigatAttach.Doc = "عقد" + this.txtContNo.Text;
                // Loads the attachment list for the key assigned on the line above.
                this.DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Restores the size and location captured by the show branch. tabControl2 is only
                // hidden here, not emptied.
                this.tabControl1.Size = new Size(this.tabW, this.tabH);
                this.tabControl1.Location = new Point(this.tabxL, this.tabyL);
                this.tabControl2.Visible = false;
                this.IsShow = false;
                this.auto_size_col(this.dataGridView1, 0);
                this.btnSwtch.ToolTipText = "اظهار مرفقات السند";
                this.btnSwtch.Image = Resources.image_link;
            }
        }

        /// <summary>
        /// The attachment dialog opens only when a contract number exists, since the number forms
        /// the document key. VoucherID passes the record's ID text alongside it.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            if (this.txtContNo.Text != string.Empty)
            {
                frmAddAttachToVoucher voucher = new frmAddAttachToVoucher {
                    Doc = "عقد" + this.txtContNo.Text,
                    Voucher = "SubCont",
                    VoucherID = this.txtContID.Text
                };
                voucher.ShowDialog();
                // The visible pane reloads only when the dialog reports that an attachment was
                // appended. While the pane is hidden nothing reloads, and the next show loads the
                // list anyway.
                if (this.tabControl2.Visible && voucher.AttAppend)
                {
                    this.DocNovigatAttach.Doc = "عقد" + this.txtContNo.Text;
                    this.DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Opens the report-template form for this voucher type. The "SubContractor" key is the
        /// same one PrintFastReport passes to getFastReportVoucher when it looks up the template
        /// file.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher voucher = new frmFastReportVoucher {
                voucher = "SubContractor",
                RptNum1 = true,
                lblRbtTitle1 = { Text = "عقد مقاول الباطن" }
            };
            voucher.ShowDialog();
        }

        /// <summary>
        /// PrintMode must be set before PrintFastReport runs, because that method branches on it.
        /// Any exception from the dialog or the report ends in the same error message, for example
        /// a missing template file or a non-numeric copies count.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.PrintMode = "print";
            try
            {
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // The printer-selection dialog is a shared instance. A select value of 1 means
                // continue; any other value ends the click without printing or any message.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                {
                    this.PrintFastReport();
                }
            }
            catch
            {
                // The message text and colors are set on the shared message form before it is
                // shown modally. Every failure reported in this file uses this pattern.
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one flat table with a row per grid item and hands it to FastReport. Precondition:
        /// get_owner must return a row with at least 16 columns, because index 15 is read for the
        /// tax number. Exceptions here propagate to the calling button handler, which shows an
        /// error.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable table = new DataTable();
            table = this.gen.get_owner();
            Report report = new Report();
            DataTable table2 = new DataTable();
            DataTable table3 = new DataTable();
            table3 = this.gen.get_logo();
            string str = "";
            try
            {
                // The previous logo file is deleted first, so a company with no stored logo does
                // not keep an old image on disk. A failed delete is ignored.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png"))
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png");
                }
            }
            catch
            {
            }
            try
            {
                // The logo is the first cell of get_logo's first row, as raw bytes written to
                // logo.png in the application folder. A DBNull value writes no file, and an empty
                // table or a failed write is swallowed.
                if (!(table3.Rows[0][0] == DBNull.Value))
                {
                    byte[] buffer = (byte[]) table3.Rows[0][0];
                    MemoryStream stream2 = new MemoryStream(buffer);
                    FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"\logo.png", FileMode.Create, FileAccess.Write);
                    stream2.WriteTo(stream);
                    stream.Close();
                    stream2.Close();
                }
            }
            catch
            {
            }
            try
            {
                // The path is assigned whether or not a file was written, so the report receives
                // it even when no logo exists.
                str = AppDomain.CurrentDomain.BaseDirectory + @"\logo.png";
            }
            catch
            {
            }
            // The barcode text is the first cell generated for the same document key used for
            // attachments. An empty result table throws here.
            string str2 = this.gen.generateVoucherBarcode("عقد" + this.txtContNo.Text).Rows[0][0].ToString();
            DataTable table4 = new DataTable();
            // Contractor contact defaults: the first three fall back to a single space and the two
            // remarks to an empty string when get_cast_info_to_print returns no row. Only the
            // first row and its first five columns are read.
            string str3 = " ";
            string str4 = " ";
            string str5 = " ";
            string str6 = "";
            string str7 = "";
            table4 = this.gen.get_cast_info_to_print(this.txtContractorID.Text);
            if (table4.Rows.Count > 0)
            {
                str3 = table4.Rows[0][0].ToString();
                str4 = table4.Rows[0][1].ToString();
                str5 = table4.Rows[0][2].ToString();
                str6 = table4.Rows[0][3].ToString();
                str7 = table4.Rows[0][4].ToString();
            }
            // Column names are the field names the template binds to through the registered data
            // source. Renaming any of them breaks the template's references to that field.
            table2.Rows.Clear();
            table2.Columns.Clear();
            table2.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            table2.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            table2.Columns.Add("التلفون Tel", typeof(string));
            table2.Columns.Add("الفاكس Fax", typeof(string));
            table2.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            table2.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            table2.Columns.Add("صندوق البريد PoBox", typeof(string));
            table2.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            table2.Columns.Add("شعار المنشأة Logo", typeof(string));
            table2.Columns.Add("المستخدم الحالي Current user", typeof(string));
            table2.Columns.Add("باركود السند Document Barcode", typeof(string));
            table2.Columns.Add("الرقم No", typeof(string));
            table2.Columns.Add("التاريخ Date", typeof(string));
            table2.Columns.Add("تاريخ بداية العقد Contract starting date", typeof(string));
            table2.Columns.Add("تاريخ نهاية العقد Contract Ending date", typeof(string));
            table2.Columns.Add("تاريخ بداية العقد الرئيسي Main Contract starting date", typeof(string));
            table2.Columns.Add("تاريخ نهاية العقد الرئيسي Main Contract Ending date", typeof(string));
            table2.Columns.Add("رمز حساب مقاول الباطن contractor AccID", typeof(string));
            table2.Columns.Add("اسم حساب مقاول الباطن contractor Acc Name", typeof(string));
            table2.Columns.Add("رمز حساب الحجوزات reservations AccID", typeof(string));
            table2.Columns.Add("اسم حساب الحجوزات reservations Acc Name", typeof(string));
            table2.Columns.Add("المشروع Project", typeof(string));
            table2.Columns.Add("طبيعة العمل work nature", typeof(string));
            table2.Columns.Add("ملاخظات Remarks", typeof(string));
            table2.Columns.Add("نسبة الحجز Reservation rate", typeof(string));
            table2.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            table2.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            table2.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            table2.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            table2.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            table2.Columns.Add("نوع العمل WorkType", typeof(string));
            table2.Columns.Add("الوحدة Unit", typeof(string));
            table2.Columns.Add("السعر Price", typeof(string));
            table2.Columns.Add("1ملاخظات Remarks1", typeof(string));
            table2.Columns.Add("الشروط conditions", typeof(string));
            table2.Columns.Add("حقل1 Printfieled1", typeof(string));
            table2.Columns.Add("حقل2 Printfieled2", typeof(string));
            table2.Columns.Add("حقل3 Printfieled3", typeof(string));
            table2.Columns.Add("حقل4 Printfieled4", typeof(string));
            table2.Columns.Add("حقل5 Printfieled5", typeof(string));
            table2.Columns.Add("رقم الرخصة license number", typeof(string));
            table2.Columns.Add("رقم المنشأة No. facility", typeof(string));
            table2.Columns.Add("عدد العمال Number of Workers", typeof(string));
            table2.Columns.Add("تاريخ انتهاء الرخصة License Expiry Date", typeof(string));
            table2.Columns.Add("طبيعة النشاط Nature of the activity", typeof(string));
            table2.Columns.Add("1رقم الرخصة license number1", typeof(string));
            table2.Columns.Add("رقم المنشأة1 No. facility1", typeof(string));
            table2.Columns.Add("عدد العمال1 Number of Workers1", typeof(string));
            table2.Columns.Add("تاريخ انتهاء الرخصة1 License Expiry Date1", typeof(string));
            table2.Columns.Add("1طبيعة النشاط Nature of the activity1", typeof(string));
            // Produces one report row per grid row except the last, which is left out. With three
            // grid rows, two report rows are produced, and a grid with a single row yields an
            // empty table. Report row i is always filled from grid row i.
            for (int i = 0; i < (this.dataGridView1.Rows.Count - 1); i++)
            {
                table2.Rows.Add(new object[0]);
                // Every report row repeats the same header values; only the four item columns
                // taken from the grid change from row to row.
                table2.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = table.Rows[0][0].ToString();
                table2.Rows[i]["اسم المنشأة انجليزي Company Name English"] = table.Rows[0][1].ToString();
                table2.Rows[i]["التلفون Tel"] = table.Rows[0][2].ToString();
                table2.Rows[i]["الفاكس Fax"] = table.Rows[0][3].ToString();
                table2.Rows[i]["العنوان عربي Adress Arabic"] = table.Rows[0][4].ToString();
                table2.Rows[i]["العنوان انجليزي Adress Engilish"] = table.Rows[0][5].ToString();
                table2.Rows[i]["صندوق البريد PoBox"] = table.Rows[0][6].ToString();
                table2.Rows[i]["الرقم الضريبي Tax No"] = table.Rows[0][15].ToString();
                table2.Rows[i]["شعار المنشأة Logo"] = str;
                table2.Rows[i]["المستخدم الحالي Current user"] = Settings.Default.User;
                table2.Rows[i]["باركود السند Document Barcode"] = str2;
                table2.Rows[i]["تلفون الحساب Acc Tel"] = str3;
                table2.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = str4;
                table2.Rows[i]["عنوان الحساب Acc Adress"] = str5;
                table2.Rows[i]["ملاحظات الحساب Acc Remarks"] = str6;
                table2.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = str7;
                table2.Rows[i]["الرقم No"] = this.txtContNo.Text;
                // Date pickers contribute their Text, so dates print in each picker's display
                // format.
                table2.Rows[i]["التاريخ Date"] = this.dtpContDate.Text;
                table2.Rows[i]["تاريخ بداية العقد Contract starting date"] = this.dtpContStartDate.Text;
                table2.Rows[i]["تاريخ نهاية العقد Contract Ending date"] = this.dtpContEndDate.Text;
                table2.Rows[i]["تاريخ بداية العقد الرئيسي Main Contract starting date"] = this.dtpPrjStartDate.Text;
                table2.Rows[i]["تاريخ نهاية العقد الرئيسي Main Contract Ending date"] = this.dtpPrjEndDate.Text;
                table2.Rows[i]["رمز حساب مقاول الباطن contractor AccID"] = this.txtContractorID.Text;
                table2.Rows[i]["اسم حساب مقاول الباطن contractor Acc Name"] = this.txtContractorName.Text;
                table2.Rows[i]["رمز حساب الحجوزات reservations AccID"] = this.txtHajezAccID.Text;
                table2.Rows[i]["اسم حساب الحجوزات reservations Acc Name"] = this.txtHajezAccName.Text;
                table2.Rows[i]["المشروع Project"] = this.txtPrj.Text;
                table2.Rows[i]["ملاخظات Remarks"] = this.txtRemarks.Text;
                table2.Rows[i]["طبيعة العمل work nature"] = this.txtWorType.Text;
                // Grid columns 1 to 4 feed the item fields, and column 0 is not printed.
                // FormattedValue supplies the text as the grid displays it.
                table2.Rows[i]["نوع العمل WorkType"] = this.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                table2.Rows[i]["الوحدة Unit"] = this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                table2.Rows[i]["السعر Price"] = this.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                table2.Rows[i]["1ملاخظات Remarks1"] = this.dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                table2.Rows[i]["نسبة الحجز Reservation rate"] = this.txtHajezPercent.Text;
                table2.Rows[i]["حقل1 Printfieled1"] = this.txtPrintfieled1.Text;
                table2.Rows[i]["حقل2 Printfieled2"] = this.txtPrintfieled2.Text;
                table2.Rows[i]["حقل3 Printfieled3"] = this.txtPrintfieled3.Text;
                table2.Rows[i]["حقل4 Printfieled4"] = this.txtPrintfieled4.Text;
                table2.Rows[i]["حقل5 Printfieled5"] = this.txtPrintfieled5.Text;
                // This column receives the raw RTF markup of rtbMainForm1, not its plain text. A
                // template field bound to it shows RTF control words unless it renders rich text.
                table2.Rows[i]["الشروط conditions"] = this.rtbMainForm1.Rtf;
                // Columns with a 1 in their name take the txtCont* license and activity controls,
                // while the unsuffixed ones take the txtOwner* controls.
                table2.Rows[i]["1رقم الرخصة license number1"] = this.txtContLicNo.Text;
                table2.Rows[i]["رقم المنشأة1 No. facility1"] = this.txtContFacilityNo.Text;
                table2.Rows[i]["عدد العمال1 Number of Workers1"] = this.txtContLabNo.Text;
                table2.Rows[i]["تاريخ انتهاء الرخصة1 License Expiry Date1"] = this.dtpContLicExpire.Text;
                table2.Rows[i]["1طبيعة النشاط Nature of the activity1"] = this.txtContActive.Text;
                table2.Rows[i]["رقم الرخصة license number"] = this.txtOwnerLicNo.Text;
                table2.Rows[i]["رقم المنشأة No. facility"] = this.txtOnerFacilityNo.Text;
                table2.Rows[i]["عدد العمال Number of Workers"] = this.txtOwnerLabNo.Text;
                table2.Rows[i]["تاريخ انتهاء الرخصة License Expiry Date"] = this.dtpOwnerLicExpire.Text;
                table2.Rows[i]["طبيعة النشاط Nature of the activity"] = this.txtOwnerActive.Text;
            }
            // The template file name is the first cell returned for key "SubContractor" and number
            // "1", loaded from the FastReport folder under the application directory. A missing
            // row or file throws to the caller's error message.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + this.gen.getFastReportVoucher("SubContractor", "1").Rows[0][0].ToString());
            // The name "ALTENIX" must match the data source name used inside the report template.
            report.RegisterData(table2, "ALTENIX");
            // The FastReport print dialog is suppressed for direct printing, because the copy
            // count was already taken from frmSelectPrenter. Preview turns it back on.
            report.PrintSettings.ShowDialog = false;
            if (this.PrintMode == "print")
            {
                // Copies is parsed from the selection dialog's text box. Non-numeric text throws a
                // FormatException that reaches btnPrint_Click's catch.
                report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report.Print();
            }
            // Any PrintMode value other than the two literal strings builds the table and loads
            // the template, then does nothing more.
            if (this.PrintMode == "prevew")
            {
                frmFastReportPrintPrevew preview = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = preview.preview1;
                // Prepare must run before ShowPrepared, which places the pages in preview1. The
                // hosting form is then shown non-modally.
                report.Prepare();
                report.ShowPrepared();
                preview.Show();
            }
        }

        /// <summary>
        /// Sets the preview mode string, which must match PrintFastReport's comparison character
        /// for character. This path skips printer selection entirely.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            this.PrintMode = "prevew";
            try
            {
                this.PrintFastReport();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Applies an alignment to the current selection from whichever radio button is checked,
        /// with Right as the fallback when neither Left nor Center is. The alignment button
        /// handlers check the radio first and clear it afterward.
        /// </summary>
        private void UpdateFontStyle()
        {
            Font selectionFont = this.rtbMainForm1.SelectionFont;
            if (this.rbMainFormLeft.Checked)
            {
                this.rtbMainForm1.SelectionAlignment = HorizontalAlignment.Left;
            }
            else if (this.rbMainFormCenter.Checked)
            {
                this.rtbMainForm1.SelectionAlignment = HorizontalAlignment.Center;
            }
            else
            {
                this.rtbMainForm1.SelectionAlignment = HorizontalAlignment.Right;
            }
            this.rtbMainForm1.Focus();
        }

        /// <summary>
        /// All style checkboxes and alignment radios start cleared. UpdateDisplay sets them later
        /// from the selection when it is called.
        /// </summary>
        private void frmSubcontractorCont_Load(object sender, EventArgs e)
        {
            this.cbMainFormBold.Checked = false;
            this.cbmainFormItalic.Checked = false;
            this.cb2MainFormUnderline.Checked = false;
            this.rbMainFormRight.Checked = false;
            this.rbMainFormLeft.Checked = false;
            this.rbMainFormCenter.Checked = false;
        }

        /// <summary>
        /// The font dialog starts from the selection's font. Any exception while assigning it or
        /// showing the dialog abandons the change silently. Only OK applies the chosen font, after
        /// which UpdateDisplay refreshes the style controls.
        /// </summary>
        private void ChangeFont()
        {
            DialogResult result;
            try
            {
                this.fontDialog1.Font = this.rtbMainForm1.SelectionFont;
                result = this.fontDialog1.ShowDialog();
            }
            catch
            {
                return;
            }
            if (result == DialogResult.OK)
            {
                this.rtbMainForm1.SelectionFont = this.fontDialog1.Font;
                this.UpdateDisplay();
            }
        }

        /// <summary>
        /// Copies the selection's formatting into the toolbar controls. It returns false without
        /// touching them when SelectionFont is null, which RichTextBox reports when the selection
        /// spans more than one font.
        /// </summary>
        private bool UpdateDisplay()
        {
            FontStyle regular = FontStyle.Regular;
            if (this.rtbMainForm1.SelectionFont == null)
            {
                return false;
            }
            regular = this.rtbMainForm1.SelectionFont.Style;
            // FontStyle.Regular is zero, so each comparison is true exactly when that style bit is
            // set. For Bold|Underline, the bold and underline boxes are checked and italic is
            // cleared.
            if ((regular & FontStyle.Bold) > FontStyle.Regular)
            {
                this.cbMainFormBold.Checked = true;
            }
            else
            {
                this.cbMainFormBold.Checked = false;
            }
            if ((regular & FontStyle.Italic) > FontStyle.Regular)
            {
                this.cbmainFormItalic.Checked = true;
            }
            else
            {
                this.cbmainFormItalic.Checked = false;
            }
            if ((regular & FontStyle.Underline) > FontStyle.Regular)
            {
                this.cb2MainFormUnderline.Checked = true;
            }
            else
            {
                this.cb2MainFormUnderline.Checked = false;
            }
            // Any alignment other than Left or Center checks the Right radio.
            if (this.rtbMainForm1.SelectionAlignment == HorizontalAlignment.Left)
            {
                this.rbMainFormLeft.Checked = true;
            }
            else if (this.rtbMainForm1.SelectionAlignment == HorizontalAlignment.Center)
            {
                this.rbMainFormCenter.Checked = true;
            }
            else
            {
                this.rbMainFormRight.Checked = true;
            }
            // A selected embedded object shows the move cursor; any other selection restores the
            // default cursor.
            if (this.rtbMainForm1.SelectionType == RichTextBoxSelectionTypes.Object)
            {
                this.rtbMainForm1.Cursor = Cursors.SizeAll;
            }
            else
            {
                this.rtbMainForm1.Cursor = Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// The color dialog opens on the selection's current color and is owned by this form.
        /// UpdateDisplay runs even when the dialog is cancelled.
        /// </summary>
        private void ChangeColor()
        {
            this.cdwt.Color = this.rtbMainForm1.SelectionColor;
            DialogResult result = this.cdwt.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                this.rtbMainForm1.SelectionColor = this.cdwt.Color;
            }
            this.UpdateDisplay();
        }

        /// <summary>
        /// The alignment handlers act only while edit is non-zero. Each checks its radio so
        /// UpdateFontStyle picks that alignment, then clears all three so the radios carry no state
        /// into the next click.
        /// </summary>
        private void Right_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.rbMainFormRight.Checked = true;
                this.UpdateFontStyle();
                this.rbMainFormRight.Checked = false;
                this.rbMainFormLeft.Checked = false;
                this.rbMainFormCenter.Checked = false;
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.rbMainFormLeft.Checked = true;
                this.UpdateFontStyle();
                this.rbMainFormRight.Checked = false;
                this.rbMainFormLeft.Checked = false;
                this.rbMainFormCenter.Checked = false;
            }
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.rbMainFormCenter.Checked = true;
                this.UpdateFontStyle();
                this.rbMainFormRight.Checked = false;
                this.rbMainFormLeft.Checked = false;
                this.rbMainFormCenter.Checked = false;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.ChangeFont();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.ChangeColor();
            }
        }

        /// <summary>
        /// Toggles bullets from BulletFlag, a form-level flag, rather than from the selection's own
        /// bullet state. BulletIndent is set from BulletIndentSize before bullets are switched on,
        /// and rbMainFormBullets follows the flag.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                if (!this.BulletFlag)
                {
                    this.rtbMainForm1.BulletIndent = this.BulletIndentSize;
                    this.rtbMainForm1.SelectionBullet = true;
                    this.BulletFlag = true;
                    this.rtbMainForm1.Focus();
                    this.rbMainFormBullets.Checked = true;
                }
                else
                {
                    this.BulletFlag = false;
                    this.rtbMainForm1.SelectionBullet = false;
                    this.rtbMainForm1.Focus();
                    this.rbMainFormBullets.Checked = false;
                }
            }
        }

        /// <summary>
        /// Undo, cut, copy and paste act on rtbMainForm1 regardless of the edit flag.
        /// </summary>
        private void undoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.rtbMainForm1.Undo();
        }

        private void cutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.rtbMainForm1.Cut();
        }

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.rtbMainForm1.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtbMainForm1.Paste();
        }

        /// <summary>
        /// Clearing the whole conditions text is allowed only when edit is non-zero.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.rtbMainForm1.Clear();
                this.rtbMainForm1.Focus();
            }
        }

        /// <summary>
        /// Loads a file into rtbMainForm1, only when edit is non-zero. The dialog filter lists rtf,
        /// txt, tex and doc files together.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (this.edit != 0)
            {
                this.openFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
                this.openFileDialog1.Filter = "Rich Text, Text Files, MS-Word 97-03 Files (*.rtf, *.txt, *.tex, *.doc)|*.rtf;*.txt;*.tex;*.doc";
                this.openFileDialog1.FilterIndex = 1;
                if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The extension test is exact and case-sensitive, so only a lowercase .rtf
                    // goes to LoadFile. .RTF, .txt, .tex and .doc files all go through Word.
                    if (Path.GetExtension(this.openFileDialog1.FileName) == ".rtf")
                    {
                        try
                        {
                            this.rtbMainForm1.LoadFile(this.openFileDialog1.FileName);
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                        }
                    }
                    else
                    {
                        // The file is opened read-only in a hidden Word instance, and the whole
                        // document is selected and copied. The RTF version is then read back from
                        // the clipboard, replacing whatever the user had copied there.
                        try
                        {
                            object readOnly = true;
                            object isVisible = true;
                            object filename = this.openFileDialog1.FileName;
                            object oMissing = Type.Missing;
                            Microsoft.Office.Interop.Word.Application application = new Microsoft.Office.Interop.Word.Application {
                                Visible = false
                            };
                            Microsoft.Office.Interop.Word._Application application2 = application;
                            Microsoft.Office.Interop.Word._Document document = application2.Documents.Open(ref filename, ref oMissing, ref readOnly, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref isVisible, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                            document.ActiveWindow.Selection.WholeStory();
                            document.ActiveWindow.Selection.Copy();
                            IDataObject dataObject = Clipboard.GetDataObject();
                            // GetData returns null when the clipboard holds no RTF, so ToString
                            // throws and the error message is shown.
                            this.rtbMainForm1.Rtf = dataObject.GetData(DataFormats.Rtf).ToString();
                            application2.Quit(ref oMissing, ref oMissing, ref oMissing);
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SaveFile with only a path always writes RTF whatever extension is chosen, so a .txt save
        /// still contains RTF markup. Saving is not gated by the edit flag.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.rtbMainForm1.SaveFile(this.saveFileDialog1.FileName);
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء حفظ الملف";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Follows the same loading path as btnOpen_Click, but into rtbDifCond and without the edit
        /// check. set_option runs after every attempt that was not cancelled, including one that
        /// failed.
        /// </summary>
        private void btnSelectDefCon_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            this.openFileDialog1.Filter = "Rich Text, Text Files, MS-Word 97-03 Files (*.rtf, *.txt, *.tex, *.doc)|*.rtf;*.txt;*.tex;*.doc";
            this.openFileDialog1.FilterIndex = 1;
            if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Path.GetExtension(this.openFileDialog1.FileName) == ".rtf")
                {
                    try
                    {
                        this.rtbDifCond.LoadFile(this.openFileDialog1.FileName);
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
                else
                {
                    try
                    {
                        object readOnly = true;
                        object isVisible = true;
                        object filename = this.openFileDialog1.FileName;
                        object oMissing = Type.Missing;
                        Microsoft.Office.Interop.Word.Application application = new Microsoft.Office.Interop.Word.Application {
                            Visible = false
                        };
                        Microsoft.Office.Interop.Word._Application application2 = application;
                        Microsoft.Office.Interop.Word._Document document = application2.Documents.Open(ref filename, ref oMissing, ref readOnly, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref isVisible, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        document.ActiveWindow.Selection.WholeStory();
                        document.ActiveWindow.Selection.Copy();
                        IDataObject dataObject = Clipboard.GetDataObject();
                        this.rtbDifCond.Rtf = dataObject.GetData(DataFormats.Rtf).ToString();
                        application2.Quit(ref oMissing, ref oMissing, ref oMissing);
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
                this.set_option();
            }
        }

        /// <summary>
        /// Writes rtbDifCond as RTF to the chosen path. A failed write shows the error message and
        /// leaves the text unchanged.
        /// </summary>
        private void btnSaveDefCon_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.rtbDifCond.SaveFile(this.saveFileDialog1.FileName);
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء حفظ الملف";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Clears the default conditions only when the two-button dialog returns select 1, then
        /// calls set_option.
        /// </summary>
        private void btnDelDefCon_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف شروط العقد الافتراضية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                this.rtbDifCond.Clear();
                this.set_option();
            }
        }

        /// <summary>
        /// IsFallScreen toggles the grid between filling its container and its saved bounds. Size
        /// and location are captured before Dock Fill changes them. On restore, Dock must return to
        /// None first, or the layout would override the restored Size and Location.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!this.IsFallScreen)
            {
                this.dgvW = this.dataGridView1.Width;
                this.dgvH = this.dataGridView1.Height;
                this.dgvLocX = this.dataGridView1.Location.X;
                this.dgvLocY = this.dataGridView1.Location.Y;
                this.dataGridView1.Dock = DockStyle.Fill;
                this.dataGridView1.BringToFront();
                this.IsFallScreen = true;
                this.toolTip1.SetToolTip(this.btnFullSecreen, "الغاء ملئ الشاشة");
                this.btnFullSecreen.Image = Resources.window_no_full_screen_icon;
            }
            else
            {
                this.dataGridView1.Dock = DockStyle.None;
                this.IsFallScreen = false;
                this.dataGridView1.Size = new Size(this.dgvW, this.dgvH);
                this.dataGridView1.Location = new Point(this.dgvLocX, this.dgvLocY);
                this.toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
                this.btnFullSecreen.Image = Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Disposes designer-created components only on an explicit dispose, then lets the base
        /// form release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
