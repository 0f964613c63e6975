namespace ALTENIX.PL.Stock
{
    partial class frmSupVocher
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupVocher));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtVoucherInfo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.txtGenTotal = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtDescounName = new System.Windows.Forms.TextBox();
            this.txtDescounID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnVewJournal = new System.Windows.Forms.ToolStripButton();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.txtPosition = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.lblChecked = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(40, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1324, 491);
            this.tabControl1.TabIndex = 209;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.chkChecked);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txtSno);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtVoucherInfo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.lblTaxAmount);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.txtSubTotal);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtDiscount);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblPost);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtDoc);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.tabPage1.Controls.Add(this.txtGenTotal);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtEntNo);
            this.tabPage1.Controls.Add(this.DGV_voucher);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1316, 461);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الفاتورة";
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Enabled = false;
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(180, 57);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 1;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(2021, 5, 14, 0, 0, 0, 0);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(184, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(72, 17);
            this.label22.TabIndex = 348;
            this.label22.Text = "الرقم الخاص";
            // 
            // txtSno
            // 
            this.txtSno.BackColor = System.Drawing.Color.White;
            this.txtSno.Enabled = false;
            this.txtSno.Location = new System.Drawing.Point(2, 89);
            this.txtSno.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSno.Name = "txtSno";
            this.txtSno.Size = new System.Drawing.Size(176, 25);
            this.txtSno.TabIndex = 2;
            this.txtSno.TabStop = false;
            this.txtSno.Leave += new System.EventHandler(this.txtSno_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(602, 120);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 17);
            this.label12.TabIndex = 347;
            this.label12.Text = "بيان القيد المالي";
            // 
            // txtVoucherInfo
            // 
            this.txtVoucherInfo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtVoucherInfo.BackColor = System.Drawing.Color.White;
            this.txtVoucherInfo.Enabled = false;
            this.txtVoucherInfo.Location = new System.Drawing.Point(2, 117);
            this.txtVoucherInfo.Name = "txtVoucherInfo";
            this.txtVoucherInfo.Size = new System.Drawing.Size(588, 25);
            this.txtVoucherInfo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(600, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 346;
            this.label3.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(260, 88);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(329, 25);
            this.txtRemarks.TabIndex = 1;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTaxAmount.BackColor = System.Drawing.Color.White;
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTaxAmount.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmount.Location = new System.Drawing.Point(260, 409);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(127, 21);
            this.lblTaxAmount.TabIndex = 207;
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(388, 410);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 15);
            this.label17.TabIndex = 206;
            this.label17.Text = "م الضريبة";
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubTotal.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubTotal.Location = new System.Drawing.Point(29, 350);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Size = new System.Drawing.Size(132, 25);
            this.txtSubTotal.TabIndex = 190;
            this.txtSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(170, 383);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 17);
            this.label6.TabIndex = 189;
            this.label6.Text = "الحسم";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDiscount.Enabled = false;
            this.txtDiscount.Location = new System.Drawing.Point(29, 378);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(132, 25);
            this.txtDiscount.TabIndex = 188;
            this.txtDiscount.TabStop = false;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiscount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDiscount_KeyUp);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 355);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 17);
            this.label5.TabIndex = 187;
            this.label5.Text = "المجموع شامل الضريبة";
            // 
            // lblPost
            // 
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            this.lblPost.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPost.Location = new System.Drawing.Point(7, 3);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(164, 19);
            this.lblPost.TabIndex = 186;
            this.lblPost.Text = "غير مرحل";
            this.lblPost.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(471, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 185;
            this.label8.Text = "المستند";
            // 
            // txtDoc
            // 
            this.txtDoc.BackColor = System.Drawing.Color.White;
            this.txtDoc.Location = new System.Drawing.Point(356, 57);
            this.txtDoc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.Size = new System.Drawing.Size(111, 25);
            this.txtDoc.TabIndex = 184;
            this.txtDoc.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Location = new System.Drawing.Point(92, 436);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(1099, 20);
            this.label14.TabIndex = 183;
            this.label14.Text = " <F7>تعديل  <F8>حفظ  <F10>طباعة  <ESC>خروج";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(3, 27);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(397, 25);
            this.txtAccName.TabIndex = 158;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Enabled = false;
            this.txtAccID.Location = new System.Drawing.Point(406, 27);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(150, 25);
            this.txtAccID.TabIndex = 156;
            // 
            // txtGenTotal
            // 
            this.txtGenTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGenTotal.BackColor = System.Drawing.Color.Aquamarine;
            this.txtGenTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGenTotal.Location = new System.Drawing.Point(29, 409);
            this.txtGenTotal.Name = "txtGenTotal";
            this.txtGenTotal.Size = new System.Drawing.Size(132, 25);
            this.txtGenTotal.TabIndex = 152;
            this.txtGenTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(560, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(75, 17);
            this.label15.TabIndex = 157;
            this.label15.Text = "حساب المورد";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.BackColor = System.Drawing.Color.Aquamarine;
            this.label16.Location = new System.Drawing.Point(12, 406);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(227, 31);
            this.label16.TabIndex = 150;
            this.label16.Text = "صافي القيمة";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(-2, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1315, 18);
            this.label7.TabIndex = 109;
            this.label7.Text = "فاتورة مورد";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 100;
            this.label2.Text = "التاريخ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 100;
            this.label1.Text = "الرقم";
            // 
            // txtEntNo
            // 
            this.txtEntNo.BackColor = System.Drawing.Color.White;
            this.txtEntNo.Location = new System.Drawing.Point(4, 56);
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            this.txtEntNo.Size = new System.Drawing.Size(132, 25);
            this.txtEntNo.TabIndex = 100;
            this.txtEntNo.TabStop = false;
            this.txtEntNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_voucher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_voucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DGV_voucher.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV_voucher.ColumnHeadersHeight = 30;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_voucher.GridColor = System.Drawing.Color.Silver;
            this.DGV_voucher.Location = new System.Drawing.Point(3, 167);
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.ReadOnly = true;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher.Size = new System.Drawing.Size(1303, 183);
            this.DGV_voucher.TabIndex = 4;
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.btnFastReprt);
            this.tabPage3.Controls.Add(this.btnPrintGroup);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.chkEnglish);
            this.tabPage3.Controls.Add(this.btnOk);
            this.tabPage3.Controls.Add(this.txtDescounName);
            this.tabPage3.Controls.Add(this.txtDescounID);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.btnSearch3);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1316, 461);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "خيارات";
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(336, 192);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 213;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintGroup.Image")));
            this.btnPrintGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintGroup.Location = new System.Drawing.Point(336, 158);
            this.btnPrintGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Size = new System.Drawing.Size(169, 35);
            this.btnPrintGroup.TabIndex = 140;
            this.btnPrintGroup.TabStop = false;
            this.btnPrintGroup.Text = "طباعة جماعية";
            this.btnPrintGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPrintGroup, "طباعة جماعية");
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(5, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(278, 20);
            this.label4.TabIndex = 139;
            this.label4.Text = "خيارات الطباعة";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkEnglish
            // 
            this.chkEnglish.AutoSize = true;
            this.chkEnglish.Location = new System.Drawing.Point(61, 188);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Size = new System.Drawing.Size(150, 21);
            this.chkEnglish.TabIndex = 138;
            this.chkEnglish.Text = "طباعة التفقيط بالانجليزية";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.Location = new System.Drawing.Point(252, 94);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(116, 31);
            this.btnOk.TabIndex = 61;
            this.btnOk.Text = "حفظ ";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtDescounName
            // 
            this.txtDescounName.BackColor = System.Drawing.Color.White;
            this.txtDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescounName.Location = new System.Drawing.Point(18, 53);
            this.txtDescounName.Name = "txtDescounName";
            this.txtDescounName.ReadOnly = true;
            this.txtDescounName.Size = new System.Drawing.Size(290, 25);
            this.txtDescounName.TabIndex = 59;
            // 
            // txtDescounID
            // 
            this.txtDescounID.Location = new System.Drawing.Point(313, 53);
            this.txtDescounID.Name = "txtDescounID";
            this.txtDescounID.Size = new System.Drawing.Size(149, 25);
            this.txtDescounID.TabIndex = 57;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(503, 60);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 17);
            this.label32.TabIndex = 58;
            this.label32.Text = "حـ \\ الحسم المكتسب";
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.Location = new System.Drawing.Point(469, 53);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(29, 22);
            this.btnSearch3.TabIndex = 60;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(5, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(613, 120);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "معلومات الترحيل";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnfirstest
            // 
            this.btnfirstest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(1329, 1);
            this.btnfirstest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Size = new System.Drawing.Size(39, 35);
            this.btnfirstest.TabIndex = 225;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnLastest
            // 
            this.btnLastest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastest.Enabled = false;
            this.btnLastest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastest.Image = ((System.Drawing.Image)(resources.GetObject("btnLastest.Image")));
            this.btnLastest.Location = new System.Drawing.Point(1149, 1);
            this.btnLastest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Size = new System.Drawing.Size(39, 35);
            this.btnLastest.TabIndex = 226;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnAddAttach
            // 
            this.btnAddAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAttach.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAttach.Image")));
            this.btnAddAttach.Location = new System.Drawing.Point(811, 1);
            this.btnAddAttach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.Size = new System.Drawing.Size(39, 35);
            this.btnAddAttach.TabIndex = 224;
            this.btnAddAttach.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAddAttach, "اضافة مرفق");
            this.btnAddAttach.UseVisualStyleBackColor = true;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(773, 1);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 35);
            this.button1.TabIndex = 223;
            this.button1.TabStop = false;
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.button1, "عرض المرفقات");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(849, 1);
            this.btnReload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 35);
            this.btnReload.TabIndex = 219;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBack.Enabled = false;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(1291, 1);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(39, 35);
            this.btnBack.TabIndex = 222;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(1077, 1);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 214;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1039, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 213;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(963, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 211;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(697, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 210;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1115, 1);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 217;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(1187, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 35);
            this.btnNext.TabIndex = 221;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPost.Image = ((System.Drawing.Image)(resources.GetObject("btnPost.Image")));
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.Location = new System.Drawing.Point(1001, 1);
            this.btnPost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(39, 35);
            this.btnPost.TabIndex = 231;
            this.btnPost.TabStop = false;
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPost, "ترحيل");
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(887, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 232;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreviw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreviw.BackgroundImage")));
            this.btnPrintPreviw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreviw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreviw.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrintPreviw.Location = new System.Drawing.Point(925, 1);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Size = new System.Drawing.Size(39, 35);
            this.btnPrintPreviw.TabIndex = 393;
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "Print Preview";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, "معاينة قبل الطباعة");
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnFullSecreen
            // 
            this.btnFullSecreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullSecreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFullSecreen.Image = ((System.Drawing.Image)(resources.GetObject("btnFullSecreen.Image")));
            this.btnFullSecreen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFullSecreen.Location = new System.Drawing.Point(735, 1);
            this.btnFullSecreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFullSecreen.Name = "btnFullSecreen";
            this.btnFullSecreen.Size = new System.Drawing.Size(39, 35);
            this.btnFullSecreen.TabIndex = 444;
            this.btnFullSecreen.TabStop = false;
            this.btnFullSecreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
            this.btnFullSecreen.UseVisualStyleBackColor = true;
            this.btnFullSecreen.Click += new System.EventHandler(this.btnFullSecreen_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnVewJournal});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 533);
            this.toolStrip2.TabIndex = 229;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اظهار مرفقات السند";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnVewJournal
            // 
            this.btnVewJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVewJournal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnVewJournal.Image = ((System.Drawing.Image)(resources.GetObject("btnVewJournal.Image")));
            this.btnVewJournal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnVewJournal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVewJournal.Name = "btnVewJournal";
            this.btnVewJournal.Size = new System.Drawing.Size(34, 36);
            this.btnVewJournal.Text = "<<";
            this.btnVewJournal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnVewJournal.ToolTipText = "يومية الفاتورة";
            this.btnVewJournal.Click += new System.EventHandler(this.btnVewJournal_Click);
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.Location = new System.Drawing.Point(1225, 1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 227;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((System.Drawing.Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new System.Drawing.Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Location = new System.Drawing.Point(37, 1);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(28, 544);
            this.tabControl2.TabIndex = 441;
            this.tabControl2.Visible = false;
            // 
            // chkChecked
            // 
            this.chkChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkChecked.BackColor = System.Drawing.Color.Transparent;
            this.chkChecked.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkChecked.Location = new System.Drawing.Point(463, 350);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Size = new System.Drawing.Size(225, 27);
            this.chkChecked.TabIndex = 445;
            this.chkChecked.Text = "تم التدقيق";
            this.chkChecked.UseVisualStyleBackColor = false;
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            // 
            // lblChecked
            // 
            this.lblChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChecked.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblChecked.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChecked.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblChecked.Image = ((System.Drawing.Image)(resources.GetObject("lblChecked.Image")));
            this.lblChecked.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChecked.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChecked.Location = new System.Drawing.Point(1098, 42);
            this.lblChecked.Name = "lblChecked";
            this.lblChecked.Size = new System.Drawing.Size(157, 25);
            this.lblChecked.TabIndex = 446;
            this.lblChecked.Text = "مدقق  Adiutor Chicked";
            this.lblChecked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChecked.Visible = false;
            // 
            // frmSupVocher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 533);
            this.Controls.Add(this.lblChecked);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnFullSecreen);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmSupVocher";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "فواتير الموردين";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSupVocher_Load);
            this.Shown += new System.EventHandler(this.frmSupVocher_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSupVocher_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label txtGenTotal;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.SaveFileDialog sfd;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        public System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDescounName;
        private System.Windows.Forms.TextBox txtDescounID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtVoucherInfo;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRemarks;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStripButton btnVewJournal;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;
    }
}
