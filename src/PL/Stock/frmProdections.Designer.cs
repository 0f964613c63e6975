namespace ALTENIX.PL.Stock
{
    partial class frmProdections
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProdections));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.txtVoucherInfo = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnBook = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGetPrd = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnFreez = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnChkSort = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnAddGroup1 = new System.Windows.Forms.Button();
            this.btnGetPrd1 = new System.Windows.Forms.Button();
            this.btnDuplicateAll1 = new System.Windows.Forms.Button();
            this.btnAddNewRow1 = new System.Windows.Forms.Button();
            this.btnMoveDown1 = new System.Windows.Forms.Button();
            this.btnMoveUp1 = new System.Windows.Forms.Button();
            this.btnInertRow1 = new System.Windows.Forms.Button();
            this.btnDelRow1 = new System.Windows.Forms.Button();
            this.btnDuplicate1 = new System.Windows.Forms.Button();
            this.txtCloseBalance = new System.Windows.Forms.Button();
            this.btnStnPR = new System.Windows.Forms.Button();
            this.btnBookPass = new System.Windows.Forms.Button();
            this.btnPrdPross = new System.Windows.Forms.Button();
            this.btnPrdAsm = new System.Windows.Forms.Button();
            this.btnDuplicateAllSideEnt = new System.Windows.Forms.Button();
            this.btnMoveDownSideEnt = new System.Windows.Forms.Button();
            this.btnMoveUpSideEnt = new System.Windows.Forms.Button();
            this.btnCloseBalanceTableSideEnt = new System.Windows.Forms.Button();
            this.btnInertRowSideEnt = new System.Windows.Forms.Button();
            this.btnDelRowSideEnt = new System.Windows.Forms.Button();
            this.btnDuplicateSideEnt = new System.Windows.Forms.Button();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnRePricing = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnPervEX = new System.Windows.Forms.Button();
            this.btnExportToExel1 = new System.Windows.Forms.Button();
            this.btnCostSetting = new System.Windows.Forms.Button();
            this.lblRes = new System.Windows.Forms.Label();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.txtPosition = new System.Windows.Forms.Button();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.txtLastIntID = new System.Windows.Forms.TextBox();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.txtBookNo = new System.Windows.Forms.TextBox();
            this.lblGrandAmoun = new System.Windows.Forms.Label();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ChkQty1 = new System.Windows.Forms.CheckBox();
            this.ChkQty = new System.Windows.Forms.CheckBox();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.grbCost = new System.Windows.Forms.GroupBox();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbFIFO = new System.Windows.Forms.RadioButton();
            this.rdbLIFO = new System.Windows.Forms.RadioButton();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.txtAccName1 = new System.Windows.Forms.TextBox();
            this.txtAccID1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkStor = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.txtBook = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel5 = new System.Windows.Forms.Panel();
            this.DGV_voucher1 = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.lblSubTotal1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblQtyCount1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnStorExport = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btnStorImport = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.lblQtyCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtCreditTotal1 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtDebitTotal1 = new System.Windows.Forms.TextBox();
            this.dgvSideEnt = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnVewJournal = new System.Windows.Forms.ToolStripButton();
            this.lblChecked = new System.Windows.Forms.Label();
            this.chkSN = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grbCost.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher1)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSideEnt)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(1111, 1);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(39, 35);
            this.btnNew.TabIndex = 398;
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, "اضافة");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(1073, 1);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 397;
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
            this.btnSave.Location = new System.Drawing.Point(1035, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 396;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(997, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 395;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(1160, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 17);
            this.label17.TabIndex = 311;
            this.label17.Text = "بيان القيد المالي";
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Enabled = false;
            this.btnAddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.Image")));
            this.btnAddGroup.Location = new System.Drawing.Point(367, 19);
            this.btnAddGroup.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(39, 27);
            this.btnAddGroup.TabIndex = 238;
            this.btnAddGroup.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAddGroup, "اضافة جماعية لبطاقات المخزون");
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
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
            this.btnNext.TabIndex = 404;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnDuplicatVocher
            // 
            this.btnDuplicatVocher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicatVocher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicatVocher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicatVocher.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicatVocher.Image")));
            this.btnDuplicatVocher.Location = new System.Drawing.Point(808, 1);
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.Size = new System.Drawing.Size(39, 35);
            this.btnDuplicatVocher.TabIndex = 403;
            this.btnDuplicatVocher.TabStop = false;
            this.btnDuplicatVocher.Tag = "";
            this.toolTip1.SetToolTip(this.btnDuplicatVocher, "اصدار سند مماثل");
            this.btnDuplicatVocher.UseVisualStyleBackColor = true;
            this.btnDuplicatVocher.Click += new System.EventHandler(this.btnDuplicatVocher_Click);
            // 
            // txtVoucherInfo
            // 
            this.txtVoucherInfo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtVoucherInfo.BackColor = System.Drawing.Color.White;
            this.txtVoucherInfo.Enabled = false;
            this.txtVoucherInfo.Location = new System.Drawing.Point(921, 5);
            this.txtVoucherInfo.Name = "txtVoucherInfo";
            this.txtVoucherInfo.Size = new System.Drawing.Size(237, 25);
            this.txtVoucherInfo.TabIndex = 1;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnBook
            // 
            this.btnBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
            this.btnBook.Location = new System.Drawing.Point(883, 1);
            this.btnBook.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(39, 35);
            this.btnBook.TabIndex = 401;
            this.btnBook.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBook, "دفاتر اوامر الانتاج");
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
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
            this.btnBack.TabIndex = 405;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(845, 1);
            this.btnReload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 35);
            this.btnReload.TabIndex = 402;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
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
            this.btnLastest.TabIndex = 409;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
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
            this.btnfirstest.TabIndex = 408;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(770, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 393;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnGetPrd
            // 
            this.btnGetPrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPrd.Image = ((System.Drawing.Image)(resources.GetObject("btnGetPrd.Image")));
            this.btnGetPrd.Location = new System.Drawing.Point(405, 19);
            this.btnGetPrd.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnGetPrd.Name = "btnGetPrd";
            this.btnGetPrd.Size = new System.Drawing.Size(39, 27);
            this.btnGetPrd.TabIndex = 237;
            this.btnGetPrd.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnGetPrd, "مطالعة بطاقة المادة  المشار اليها");
            this.btnGetPrd.UseVisualStyleBackColor = true;
            this.btnGetPrd.Click += new System.EventHandler(this.btnGetPrd_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(959, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 394;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreviw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreviw.BackgroundImage")));
            this.btnPrintPreviw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreviw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreviw.Location = new System.Drawing.Point(921, 1);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Size = new System.Drawing.Size(39, 35);
            this.btnPrintPreviw.TabIndex = 414;
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, "معاينة قبل الطباعة");
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnFreez
            // 
            this.btnFreez.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFreez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreez.Image = ((System.Drawing.Image)(resources.GetObject("btnFreez.Image")));
            this.btnFreez.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFreez.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFreez.Location = new System.Drawing.Point(521, 228);
            this.btnFreez.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFreez.Name = "btnFreez";
            this.btnFreez.Size = new System.Drawing.Size(169, 35);
            this.btnFreez.TabIndex = 155;
            this.btnFreez.TabStop = false;
            this.btnFreez.Text = "تجميد";
            this.btnFreez.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFreez, "تجميد");
            this.btnFreez.UseVisualStyleBackColor = true;
            this.btnFreez.Click += new System.EventHandler(this.btnFreez_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteAll.Location = new System.Drawing.Point(521, 194);
            this.btnDeleteAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(169, 35);
            this.btnDeleteAll.TabIndex = 134;
            this.btnDeleteAll.TabStop = false;
            this.btnDeleteAll.Text = "حذف جماعي";
            this.btnDeleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnDeleteAll, "حذف جماعي");
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintGroup.Image")));
            this.btnPrintGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintGroup.Location = new System.Drawing.Point(521, 160);
            this.btnPrintGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Size = new System.Drawing.Size(169, 35);
            this.btnPrintGroup.TabIndex = 125;
            this.btnPrintGroup.TabStop = false;
            this.btnPrintGroup.Text = "طباعة جماعية";
            this.btnPrintGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPrintGroup, "طباعة جماعية");
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnChkSort
            // 
            this.btnChkSort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChkSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChkSort.Image = ((System.Drawing.Image)(resources.GetObject("btnChkSort.Image")));
            this.btnChkSort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChkSort.Location = new System.Drawing.Point(521, 57);
            this.btnChkSort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnChkSort.Name = "btnChkSort";
            this.btnChkSort.Size = new System.Drawing.Size(169, 36);
            this.btnChkSort.TabIndex = 19;
            this.btnChkSort.Text = "التحقق من تسلسل الدفتر";
            this.btnChkSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnChkSort, "التحقق من تسلسل الدفتر");
            this.btnChkSort.UseVisualStyleBackColor = true;
            this.btnChkSort.Click += new System.EventHandler(this.btnChkSort_Click);
            // 
            // btnUnPostAll
            // 
            this.btnUnPostAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnPostAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnPostAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnPostAll.Image")));
            this.btnUnPostAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnPostAll.Location = new System.Drawing.Point(521, 126);
            this.btnUnPostAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUnPostAll.Name = "btnUnPostAll";
            this.btnUnPostAll.Size = new System.Drawing.Size(169, 35);
            this.btnUnPostAll.TabIndex = 111;
            this.btnUnPostAll.TabStop = false;
            this.btnUnPostAll.Text = "الغاء الترحيل جماعي";
            this.btnUnPostAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnUnPostAll, "الغاء الترحيل الجماعي");
            this.btnUnPostAll.UseVisualStyleBackColor = true;
            this.btnUnPostAll.Click += new System.EventHandler(this.btnUnPostAll_Click);
            // 
            // btnPost
            // 
            this.btnPost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPost.Image = ((System.Drawing.Image)(resources.GetObject("btnPost.Image")));
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.Location = new System.Drawing.Point(521, 92);
            this.btnPost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(169, 35);
            this.btnPost.TabIndex = 110;
            this.btnPost.TabStop = false;
            this.btnPost.Text = "ترحيل جماعي";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPost, "ترحيل جماعي");
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnSort
            // 
            this.btnSort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSort.Image = ((System.Drawing.Image)(resources.GetObject("btnSort.Image")));
            this.btnSort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSort.Location = new System.Drawing.Point(521, 22);
            this.btnSort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(169, 36);
            this.btnSort.TabIndex = 14;
            this.btnSort.Text = "اعادة ترقيم كامل الدفتر";
            this.btnSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnSort, "اعادة ترقيم كامل الدفتر");
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnDuplicateAll
            // 
            this.btnDuplicateAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAll.BackgroundImage")));
            this.btnDuplicateAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAll.Enabled = false;
            this.btnDuplicateAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAll.Location = new System.Drawing.Point(162, 19);
            this.btnDuplicateAll.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.btnDuplicateAll.Size = new System.Drawing.Size(41, 27);
            this.btnDuplicateAll.TabIndex = 145;
            this.btnDuplicateAll.TabStop = false;
            this.btnDuplicateAll.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // btnAddNewRow
            // 
            this.btnAddNewRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewRow.Enabled = false;
            this.btnAddNewRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewRow.Image")));
            this.btnAddNewRow.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddNewRow.Location = new System.Drawing.Point(0, 19);
            this.btnAddNewRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddNewRow.Name = "btnAddNewRow";
            this.btnAddNewRow.Size = new System.Drawing.Size(62, 27);
            this.btnAddNewRow.TabIndex = 142;
            this.btnAddNewRow.TabStop = false;
            this.btnAddNewRow.Text = "F9";
            this.btnAddNewRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddNewRow, "اضافة سطر جديد");
            this.btnAddNewRow.UseVisualStyleBackColor = true;
            this.btnAddNewRow.Click += new System.EventHandler(this.btnAddNewRow_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(327, 19);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(41, 27);
            this.btnMoveDown.TabIndex = 124;
            this.btnMoveDown.TabStop = false;
            this.btnMoveDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveDown, "نقل السطر الى اسفل");
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(287, 19);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(41, 27);
            this.btnMoveUp.TabIndex = 123;
            this.btnMoveUp.TabStop = false;
            this.btnMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveUp, "نقل السطر الى أعلى");
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnInertRow
            // 
            this.btnInertRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInertRow.Enabled = false;
            this.btnInertRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInertRow.Image = ((System.Drawing.Image)(resources.GetObject("btnInertRow.Image")));
            this.btnInertRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInertRow.Location = new System.Drawing.Point(202, 19);
            this.btnInertRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInertRow.Name = "btnInertRow";
            this.btnInertRow.Size = new System.Drawing.Size(85, 27);
            this.btnInertRow.TabIndex = 122;
            this.btnInertRow.TabStop = false;
            this.btnInertRow.Text = "Insert";
            this.btnInertRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnInertRow, "حشر سطر عند المؤشر");
            this.btnInertRow.UseVisualStyleBackColor = true;
            this.btnInertRow.Click += new System.EventHandler(this.btnInertRow_Click);
            // 
            // btnDelRow
            // 
            this.btnDelRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRow.BackgroundImage")));
            this.btnDelRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelRow.Enabled = false;
            this.btnDelRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelRow.Location = new System.Drawing.Point(61, 19);
            this.btnDelRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(51, 27);
            this.btnDelRow.TabIndex = 120;
            this.btnDelRow.TabStop = false;
            this.btnDelRow.Text = "F4";
            this.btnDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDelRow, "الغاء السطر عند المؤشر");
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.BackgroundImage")));
            this.btnDuplicate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDuplicate.Enabled = false;
            this.btnDuplicate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicate.Location = new System.Drawing.Point(112, 19);
            this.btnDuplicate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(51, 27);
            this.btnDuplicate.TabIndex = 121;
            this.btnDuplicate.TabStop = false;
            this.btnDuplicate.Text = "F5";
            this.btnDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDuplicate, "تكرار الحقل السابق");
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnAddGroup1
            // 
            this.btnAddGroup1.Enabled = false;
            this.btnAddGroup1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGroup1.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup1.Image")));
            this.btnAddGroup1.Location = new System.Drawing.Point(418, 19);
            this.btnAddGroup1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAddGroup1.Name = "btnAddGroup1";
            this.btnAddGroup1.Size = new System.Drawing.Size(39, 27);
            this.btnAddGroup1.TabIndex = 337;
            this.btnAddGroup1.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAddGroup1, "اضافة جماعية لبطاقات المخزون");
            this.btnAddGroup1.UseVisualStyleBackColor = true;
            this.btnAddGroup1.Click += new System.EventHandler(this.btnAddGroup1_Click);
            // 
            // btnGetPrd1
            // 
            this.btnGetPrd1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPrd1.Image = ((System.Drawing.Image)(resources.GetObject("btnGetPrd1.Image")));
            this.btnGetPrd1.Location = new System.Drawing.Point(456, 19);
            this.btnGetPrd1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnGetPrd1.Name = "btnGetPrd1";
            this.btnGetPrd1.Size = new System.Drawing.Size(39, 27);
            this.btnGetPrd1.TabIndex = 336;
            this.btnGetPrd1.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnGetPrd1, "مطالعة بطاقة المادة  المشار اليها");
            this.btnGetPrd1.UseVisualStyleBackColor = true;
            this.btnGetPrd1.Click += new System.EventHandler(this.btnGetPrd1_Click);
            // 
            // btnDuplicateAll1
            // 
            this.btnDuplicateAll1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAll1.BackgroundImage")));
            this.btnDuplicateAll1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAll1.Enabled = false;
            this.btnDuplicateAll1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAll1.Location = new System.Drawing.Point(212, 19);
            this.btnDuplicateAll1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAll1.Name = "btnDuplicateAll1";
            this.btnDuplicateAll1.Size = new System.Drawing.Size(41, 27);
            this.btnDuplicateAll1.TabIndex = 330;
            this.btnDuplicateAll1.TabStop = false;
            this.btnDuplicateAll1.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll1, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAll1.UseVisualStyleBackColor = true;
            this.btnDuplicateAll1.Click += new System.EventHandler(this.btnDuplicateAll1_Click);
            // 
            // btnAddNewRow1
            // 
            this.btnAddNewRow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewRow1.Enabled = false;
            this.btnAddNewRow1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewRow1.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewRow1.Image")));
            this.btnAddNewRow1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddNewRow1.Location = new System.Drawing.Point(0, 19);
            this.btnAddNewRow1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddNewRow1.Name = "btnAddNewRow1";
            this.btnAddNewRow1.Size = new System.Drawing.Size(62, 27);
            this.btnAddNewRow1.TabIndex = 329;
            this.btnAddNewRow1.TabStop = false;
            this.btnAddNewRow1.Text = "F9";
            this.btnAddNewRow1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddNewRow1, "اضافة سطر جديد");
            this.btnAddNewRow1.UseVisualStyleBackColor = true;
            this.btnAddNewRow1.Click += new System.EventHandler(this.btnAddNewRow1_Click);
            // 
            // btnMoveDown1
            // 
            this.btnMoveDown1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDown1.Enabled = false;
            this.btnMoveDown1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown1.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown1.Image")));
            this.btnMoveDown1.Location = new System.Drawing.Point(378, 19);
            this.btnMoveDown1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveDown1.Name = "btnMoveDown1";
            this.btnMoveDown1.Size = new System.Drawing.Size(41, 27);
            this.btnMoveDown1.TabIndex = 328;
            this.btnMoveDown1.TabStop = false;
            this.btnMoveDown1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveDown1, "نقل السطر الى اسفل");
            this.btnMoveDown1.UseVisualStyleBackColor = true;
            this.btnMoveDown1.Click += new System.EventHandler(this.btnMoveDown1_Click);
            // 
            // btnMoveUp1
            // 
            this.btnMoveUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUp1.Enabled = false;
            this.btnMoveUp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp1.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp1.Image")));
            this.btnMoveUp1.Location = new System.Drawing.Point(338, 19);
            this.btnMoveUp1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveUp1.Name = "btnMoveUp1";
            this.btnMoveUp1.Size = new System.Drawing.Size(41, 27);
            this.btnMoveUp1.TabIndex = 327;
            this.btnMoveUp1.TabStop = false;
            this.btnMoveUp1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveUp1, "نقل السطر الى أعلى");
            this.btnMoveUp1.UseVisualStyleBackColor = true;
            this.btnMoveUp1.Click += new System.EventHandler(this.btnMoveUp1_Click);
            // 
            // btnInertRow1
            // 
            this.btnInertRow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInertRow1.Enabled = false;
            this.btnInertRow1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInertRow1.Image = ((System.Drawing.Image)(resources.GetObject("btnInertRow1.Image")));
            this.btnInertRow1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInertRow1.Location = new System.Drawing.Point(253, 19);
            this.btnInertRow1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInertRow1.Name = "btnInertRow1";
            this.btnInertRow1.Size = new System.Drawing.Size(85, 27);
            this.btnInertRow1.TabIndex = 326;
            this.btnInertRow1.TabStop = false;
            this.btnInertRow1.Text = "Insert";
            this.btnInertRow1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnInertRow1, "حشر سطر عند المؤشر");
            this.btnInertRow1.UseVisualStyleBackColor = true;
            this.btnInertRow1.Click += new System.EventHandler(this.btnInertRow1_Click);
            // 
            // btnDelRow1
            // 
            this.btnDelRow1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRow1.BackgroundImage")));
            this.btnDelRow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelRow1.Enabled = false;
            this.btnDelRow1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelRow1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelRow1.Location = new System.Drawing.Point(111, 19);
            this.btnDelRow1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRow1.Name = "btnDelRow1";
            this.btnDelRow1.Size = new System.Drawing.Size(51, 27);
            this.btnDelRow1.TabIndex = 324;
            this.btnDelRow1.TabStop = false;
            this.btnDelRow1.Text = "F4";
            this.btnDelRow1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDelRow1, "الغاء السطر عند المؤشر");
            this.btnDelRow1.UseVisualStyleBackColor = true;
            this.btnDelRow1.Click += new System.EventHandler(this.btnDelRow1_Click);
            // 
            // btnDuplicate1
            // 
            this.btnDuplicate1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicate1.BackgroundImage")));
            this.btnDuplicate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDuplicate1.Enabled = false;
            this.btnDuplicate1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicate1.Location = new System.Drawing.Point(162, 19);
            this.btnDuplicate1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDuplicate1.Name = "btnDuplicate1";
            this.btnDuplicate1.Size = new System.Drawing.Size(51, 27);
            this.btnDuplicate1.TabIndex = 325;
            this.btnDuplicate1.TabStop = false;
            this.btnDuplicate1.Text = "F5";
            this.btnDuplicate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDuplicate1, "تكرار الحقل السابق");
            this.btnDuplicate1.UseVisualStyleBackColor = true;
            this.btnDuplicate1.Click += new System.EventHandler(this.btnDuplicate1_Click);
            // 
            // txtCloseBalance
            // 
            this.txtCloseBalance.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCloseBalance.BackgroundImage")));
            this.txtCloseBalance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtCloseBalance.Enabled = false;
            this.txtCloseBalance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtCloseBalance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCloseBalance.Location = new System.Drawing.Point(61, 19);
            this.txtCloseBalance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCloseBalance.Name = "txtCloseBalance";
            this.txtCloseBalance.Size = new System.Drawing.Size(51, 27);
            this.txtCloseBalance.TabIndex = 338;
            this.txtCloseBalance.TabStop = false;
            this.txtCloseBalance.Text = "F3";
            this.txtCloseBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.txtCloseBalance, "الاغلاق بالكلفة الموازية");
            this.txtCloseBalance.UseVisualStyleBackColor = true;
            this.txtCloseBalance.Click += new System.EventHandler(this.txtCloseBalance_Click);
            // 
            // btnStnPR
            // 
            this.btnStnPR.Enabled = false;
            this.btnStnPR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStnPR.Image = ((System.Drawing.Image)(resources.GetObject("btnStnPR.Image")));
            this.btnStnPR.Location = new System.Drawing.Point(494, 19);
            this.btnStnPR.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnStnPR.Name = "btnStnPR";
            this.btnStnPR.Size = new System.Drawing.Size(39, 27);
            this.btnStnPR.TabIndex = 339;
            this.btnStnPR.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnStnPR, "تحميل بطاقة انتاج معيارية");
            this.btnStnPR.UseVisualStyleBackColor = true;
            this.btnStnPR.Click += new System.EventHandler(this.btnStnPR_Click);
            // 
            // btnBookPass
            // 
            this.btnBookPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBookPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBookPass.Image = ((System.Drawing.Image)(resources.GetObject("btnBookPass.Image")));
            this.btnBookPass.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBookPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBookPass.Location = new System.Drawing.Point(521, 262);
            this.btnBookPass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBookPass.Name = "btnBookPass";
            this.btnBookPass.Size = new System.Drawing.Size(169, 35);
            this.btnBookPass.TabIndex = 210;
            this.btnBookPass.TabStop = false;
            this.btnBookPass.Text = "كلمة مرور للدفتر";
            this.btnBookPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnBookPass, "كلمة مرور للدفتر");
            this.btnBookPass.UseVisualStyleBackColor = true;
            this.btnBookPass.Click += new System.EventHandler(this.btnBookPass_Click);
            // 
            // btnPrdPross
            // 
            this.btnPrdPross.Enabled = false;
            this.btnPrdPross.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrdPross.Image = ((System.Drawing.Image)(resources.GetObject("btnPrdPross.Image")));
            this.btnPrdPross.Location = new System.Drawing.Point(443, 19);
            this.btnPrdPross.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnPrdPross.Name = "btnPrdPross";
            this.btnPrdPross.Size = new System.Drawing.Size(39, 27);
            this.btnPrdPross.TabIndex = 340;
            this.btnPrdPross.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnPrdPross, "معالج تجزيئ المواد");
            this.btnPrdPross.UseVisualStyleBackColor = true;
            this.btnPrdPross.Click += new System.EventHandler(this.btnPrdPross_Click);
            // 
            // btnPrdAsm
            // 
            this.btnPrdAsm.Enabled = false;
            this.btnPrdAsm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrdAsm.Image = ((System.Drawing.Image)(resources.GetObject("btnPrdAsm.Image")));
            this.btnPrdAsm.Location = new System.Drawing.Point(532, 19);
            this.btnPrdAsm.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnPrdAsm.Name = "btnPrdAsm";
            this.btnPrdAsm.Size = new System.Drawing.Size(39, 27);
            this.btnPrdAsm.TabIndex = 341;
            this.btnPrdAsm.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnPrdAsm, "معالج تجميع المنتجات");
            this.btnPrdAsm.UseVisualStyleBackColor = true;
            this.btnPrdAsm.Click += new System.EventHandler(this.btnPrdAsm_Click);
            // 
            // btnDuplicateAllSideEnt
            // 
            this.btnDuplicateAllSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAllSideEnt.BackgroundImage")));
            this.btnDuplicateAllSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAllSideEnt.Enabled = false;
            this.btnDuplicateAllSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAllSideEnt.Location = new System.Drawing.Point(157, 47);
            this.btnDuplicateAllSideEnt.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAllSideEnt.Name = "btnDuplicateAllSideEnt";
            this.btnDuplicateAllSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnDuplicateAllSideEnt.TabIndex = 251;
            this.btnDuplicateAllSideEnt.TabStop = false;
            this.btnDuplicateAllSideEnt.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAllSideEnt, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAllSideEnt.UseVisualStyleBackColor = true;
            this.btnDuplicateAllSideEnt.Click += new System.EventHandler(this.btnDuplicateAllSideEnt_Click);
            // 
            // btnMoveDownSideEnt
            // 
            this.btnMoveDownSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDownSideEnt.Enabled = false;
            this.btnMoveDownSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDownSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDownSideEnt.Image")));
            this.btnMoveDownSideEnt.Location = new System.Drawing.Point(318, 47);
            this.btnMoveDownSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveDownSideEnt.Name = "btnMoveDownSideEnt";
            this.btnMoveDownSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnMoveDownSideEnt.TabIndex = 250;
            this.btnMoveDownSideEnt.TabStop = false;
            this.btnMoveDownSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveDownSideEnt, "نقل السطر الى اسفل");
            this.btnMoveDownSideEnt.UseVisualStyleBackColor = true;
            this.btnMoveDownSideEnt.Click += new System.EventHandler(this.btnMoveDownSideEnt_Click);
            // 
            // btnMoveUpSideEnt
            // 
            this.btnMoveUpSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUpSideEnt.Enabled = false;
            this.btnMoveUpSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUpSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUpSideEnt.Image")));
            this.btnMoveUpSideEnt.Location = new System.Drawing.Point(278, 47);
            this.btnMoveUpSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveUpSideEnt.Name = "btnMoveUpSideEnt";
            this.btnMoveUpSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnMoveUpSideEnt.TabIndex = 249;
            this.btnMoveUpSideEnt.TabStop = false;
            this.btnMoveUpSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveUpSideEnt, "نقل السطر الى أعلى");
            this.btnMoveUpSideEnt.UseVisualStyleBackColor = true;
            this.btnMoveUpSideEnt.Click += new System.EventHandler(this.btnMoveUpSideEnt_Click);
            // 
            // btnCloseBalanceTableSideEnt
            // 
            this.btnCloseBalanceTableSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloseBalanceTableSideEnt.BackgroundImage")));
            this.btnCloseBalanceTableSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCloseBalanceTableSideEnt.Enabled = false;
            this.btnCloseBalanceTableSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseBalanceTableSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseBalanceTableSideEnt.Location = new System.Drawing.Point(5, 47);
            this.btnCloseBalanceTableSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCloseBalanceTableSideEnt.Name = "btnCloseBalanceTableSideEnt";
            this.btnCloseBalanceTableSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnCloseBalanceTableSideEnt.TabIndex = 245;
            this.btnCloseBalanceTableSideEnt.TabStop = false;
            this.btnCloseBalanceTableSideEnt.Text = "F3";
            this.btnCloseBalanceTableSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnCloseBalanceTableSideEnt, "اغلاق سند القد بالقيمة الموازنة");
            this.btnCloseBalanceTableSideEnt.UseVisualStyleBackColor = true;
            this.btnCloseBalanceTableSideEnt.Click += new System.EventHandler(this.btnCloseBalanceTableSideEnt_Click);
            // 
            // btnInertRowSideEnt
            // 
            this.btnInertRowSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInertRowSideEnt.Enabled = false;
            this.btnInertRowSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInertRowSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnInertRowSideEnt.Image")));
            this.btnInertRowSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInertRowSideEnt.Location = new System.Drawing.Point(193, 47);
            this.btnInertRowSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInertRowSideEnt.Name = "btnInertRowSideEnt";
            this.btnInertRowSideEnt.Size = new System.Drawing.Size(85, 27);
            this.btnInertRowSideEnt.TabIndex = 248;
            this.btnInertRowSideEnt.TabStop = false;
            this.btnInertRowSideEnt.Text = "Insert";
            this.btnInertRowSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnInertRowSideEnt, "حشر سطر عند المؤشر");
            this.btnInertRowSideEnt.UseVisualStyleBackColor = true;
            this.btnInertRowSideEnt.Click += new System.EventHandler(this.btnInertRowSideEnt_Click);
            // 
            // btnDelRowSideEnt
            // 
            this.btnDelRowSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRowSideEnt.BackgroundImage")));
            this.btnDelRowSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelRowSideEnt.Enabled = false;
            this.btnDelRowSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelRowSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelRowSideEnt.Location = new System.Drawing.Point(56, 47);
            this.btnDelRowSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRowSideEnt.Name = "btnDelRowSideEnt";
            this.btnDelRowSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnDelRowSideEnt.TabIndex = 246;
            this.btnDelRowSideEnt.TabStop = false;
            this.btnDelRowSideEnt.Text = "F4";
            this.btnDelRowSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDelRowSideEnt, "الغاء السطر عند المؤشر");
            this.btnDelRowSideEnt.UseVisualStyleBackColor = true;
            this.btnDelRowSideEnt.Click += new System.EventHandler(this.btnDelRowSideEnt_Click);
            // 
            // btnDuplicateSideEnt
            // 
            this.btnDuplicateSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateSideEnt.BackgroundImage")));
            this.btnDuplicateSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDuplicateSideEnt.Enabled = false;
            this.btnDuplicateSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateSideEnt.Location = new System.Drawing.Point(107, 47);
            this.btnDuplicateSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDuplicateSideEnt.Name = "btnDuplicateSideEnt";
            this.btnDuplicateSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnDuplicateSideEnt.TabIndex = 247;
            this.btnDuplicateSideEnt.TabStop = false;
            this.btnDuplicateSideEnt.Text = "F5";
            this.btnDuplicateSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDuplicateSideEnt, "تكرار الحقل السابق");
            this.btnDuplicateSideEnt.UseVisualStyleBackColor = true;
            this.btnDuplicateSideEnt.Click += new System.EventHandler(this.btnDuplicateSideEnt_Click);
            // 
            // btnPrint1
            // 
            this.btnPrint1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint1.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint1.Image")));
            this.btnPrint1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrint1.Location = new System.Drawing.Point(5, 3);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(39, 35);
            this.btnPrint1.TabIndex = 259;
            this.btnPrint1.TabStop = false;
            this.btnPrint1.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint1, "طباعة");
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // btnRePricing
            // 
            this.btnRePricing.Enabled = false;
            this.btnRePricing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRePricing.Image = ((System.Drawing.Image)(resources.GetObject("btnRePricing.Image")));
            this.btnRePricing.Location = new System.Drawing.Point(481, 19);
            this.btnRePricing.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnRePricing.Name = "btnRePricing";
            this.btnRePricing.Size = new System.Drawing.Size(39, 27);
            this.btnRePricing.TabIndex = 393;
            this.btnRePricing.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnRePricing, "اعادة تسعير كافة البنود");
            this.btnRePricing.UseVisualStyleBackColor = true;
            this.btnRePricing.Click += new System.EventHandler(this.btnRePricing_Click);
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(521, 296);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 322;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // btnPervEX
            // 
            this.btnPervEX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPervEX.BackgroundImage")));
            this.btnPervEX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPervEX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPervEX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPervEX.Location = new System.Drawing.Point(43, 3);
            this.btnPervEX.Name = "btnPervEX";
            this.btnPervEX.Size = new System.Drawing.Size(39, 35);
            this.btnPervEX.TabIndex = 260;
            this.btnPervEX.TabStop = false;
            this.btnPervEX.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPervEX, "معاينة قبل الطباعة");
            this.btnPervEX.UseVisualStyleBackColor = true;
            this.btnPervEX.Click += new System.EventHandler(this.btnPervEX_Click);
            // 
            // btnExportToExel1
            // 
            this.btnExportToExel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel1.BackgroundImage")));
            this.btnExportToExel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExportToExel1.Location = new System.Drawing.Point(81, 3);
            this.btnExportToExel1.Name = "btnExportToExel1";
            this.btnExportToExel1.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel1.TabIndex = 261;
            this.btnExportToExel1.TabStop = false;
            this.btnExportToExel1.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel1, "تصدير الى اكسل");
            this.btnExportToExel1.UseVisualStyleBackColor = true;
            this.btnExportToExel1.Click += new System.EventHandler(this.btnExportToExel1_Click);
            // 
            // btnCostSetting
            // 
            this.btnCostSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCostSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCostSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnCostSetting.Image")));
            this.btnCostSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCostSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCostSetting.Location = new System.Drawing.Point(521, 330);
            this.btnCostSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCostSetting.Name = "btnCostSetting";
            this.btnCostSetting.Size = new System.Drawing.Size(169, 35);
            this.btnCostSetting.TabIndex = 323;
            this.btnCostSetting.TabStop = false;
            this.btnCostSetting.Text = "اعدادات مركز الكلفة";
            this.btnCostSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnCostSetting, "اعدادات مركز الكلفة");
            this.btnCostSetting.UseVisualStyleBackColor = true;
            this.btnCostSetting.Click += new System.EventHandler(this.btnCostSetting_Click);
            // 
            // lblRes
            // 
            this.lblRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRes.AutoSize = true;
            this.lblRes.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.lblRes.ForeColor = System.Drawing.Color.Yellow;
            this.lblRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRes.Location = new System.Drawing.Point(767, 45);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(50, 17);
            this.lblRes.TabIndex = 415;
            this.lblRes.Text = "lblRes";
            this.lblRes.Visible = false;
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.Location = new System.Drawing.Point(1225, 1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 410;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // نقلالسطرإلىأسفلToolStripMenuItem
            // 
            this.نقلالسطرإلىأسفلToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("نقلالسطرإلىأسفلToolStripMenuItem.Image")));
            this.نقلالسطرإلىأسفلToolStripMenuItem.Name = "نقلالسطرإلىأسفلToolStripMenuItem";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.نقلالسطرإلىأسفلToolStripMenuItem.Text = "نقل السطر إلى أسفل";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأسفلToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأعلىToolStripMenuItem
            // 
            this.نقلالسطرإلىأعلىToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("نقلالسطرإلىأعلىToolStripMenuItem.Image")));
            this.نقلالسطرإلىأعلىToolStripMenuItem.Name = "نقلالسطرإلىأعلىToolStripMenuItem";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.نقلالسطرإلىأعلىToolStripMenuItem.Text = "نقل السطر إلى أعلى";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأعلىToolStripMenuItem_Click);
            // 
            // حشرسطرعندالمؤشرToolStripMenuItem
            // 
            this.حشرسطرعندالمؤشرToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("حشرسطرعندالمؤشرToolStripMenuItem.Image")));
            this.حشرسطرعندالمؤشرToolStripMenuItem.Name = "حشرسطرعندالمؤشرToolStripMenuItem";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.حشرسطرعندالمؤشرToolStripMenuItem.Text = "حشر سطر عند المؤشر";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Click += new System.EventHandler(this.حشرسطرعندالمؤشرToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "الغاء سطر/اسطر";
            this.toolStripMenuItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 92);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Location = new System.Drawing.Point(157, 437);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(1040, 20);
            this.label14.TabIndex = 183;
            this.label14.Text = "<F12>بحث <F6>جديد  <F7>تعديل  <F8>حفظ  <F10>طباعة  <ESC>خروج";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBookName
            // 
            this.txtBookName.Location = new System.Drawing.Point(466, 0);
            this.txtBookName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBookName.Name = "txtBookName";
            this.txtBookName.Size = new System.Drawing.Size(79, 25);
            this.txtBookName.TabIndex = 182;
            this.txtBookName.Visible = false;
            // 
            // txtLastIntID
            // 
            this.txtLastIntID.Location = new System.Drawing.Point(691, 1);
            this.txtLastIntID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLastIntID.Name = "txtLastIntID";
            this.txtLastIntID.Size = new System.Drawing.Size(73, 25);
            this.txtLastIntID.TabIndex = 179;
            this.txtLastIntID.Visible = false;
            // 
            // txtStartNo
            // 
            this.txtStartNo.Location = new System.Drawing.Point(466, 29);
            this.txtStartNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtStartNo.Multiline = true;
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.ReadOnly = true;
            this.txtStartNo.Size = new System.Drawing.Size(134, 22);
            this.txtStartNo.TabIndex = 181;
            this.txtStartNo.Visible = false;
            // 
            // txtBookNo
            // 
            this.txtBookNo.Location = new System.Drawing.Point(551, 0);
            this.txtBookNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.ReadOnly = true;
            this.txtBookNo.Size = new System.Drawing.Size(134, 25);
            this.txtBookNo.TabIndex = 180;
            this.txtBookNo.Visible = false;
            // 
            // lblGrandAmoun
            // 
            this.lblGrandAmoun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrandAmoun.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandAmoun.Location = new System.Drawing.Point(665, 9);
            this.lblGrandAmoun.Name = "lblGrandAmoun";
            this.lblGrandAmoun.Size = new System.Drawing.Size(84, 23);
            this.lblGrandAmoun.TabIndex = 155;
            this.lblGrandAmoun.Text = "Amount";
            this.lblGrandAmoun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrandAmoun.Visible = false;
            // 
            // btnSelectReport
            // 
            this.btnSelectReport.Location = new System.Drawing.Point(333, 158);
            this.btnSelectReport.Name = "btnSelectReport";
            this.btnSelectReport.Size = new System.Drawing.Size(166, 27);
            this.btnSelectReport.TabIndex = 164;
            this.btnSelectReport.UseVisualStyleBackColor = true;
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(333, 138);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(171, 17);
            this.label36.TabIndex = 163;
            this.label36.Text = "تقرير الطباعة الخاص بهذا الدفتر";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(327, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(179, 20);
            this.label11.TabIndex = 162;
            this.label11.Text = "خيارات الطباعة";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkEnglish
            // 
            this.chkEnglish.AutoSize = true;
            this.chkEnglish.Location = new System.Drawing.Point(342, 114);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Size = new System.Drawing.Size(150, 21);
            this.chkEnglish.TabIndex = 161;
            this.chkEnglish.Text = "طباعة التفقيط بالانجليزية";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(328, 112);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(177, 100);
            this.panel4.TabIndex = 165;
            // 
            // ChkQty1
            // 
            this.ChkQty1.AutoSize = true;
            this.ChkQty1.Location = new System.Drawing.Point(65, 27);
            this.ChkQty1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ChkQty1.Name = "ChkQty1";
            this.ChkQty1.Size = new System.Drawing.Size(131, 21);
            this.ChkQty1.TabIndex = 132;
            this.ChkQty1.Text = "اظهار عامود الكمية3";
            this.ChkQty1.UseVisualStyleBackColor = true;
            // 
            // ChkQty
            // 
            this.ChkQty.AutoSize = true;
            this.ChkQty.Location = new System.Drawing.Point(65, 5);
            this.ChkQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ChkQty.Name = "ChkQty";
            this.ChkQty.Size = new System.Drawing.Size(131, 21);
            this.ChkQty.TabIndex = 131;
            this.ChkQty.Text = "اظهار عامود الكمية2";
            this.ChkQty.UseVisualStyleBackColor = true;
            // 
            // chkRemarks
            // 
            this.chkRemarks.AutoSize = true;
            this.chkRemarks.Location = new System.Drawing.Point(78, 49);
            this.chkRemarks.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRemarks.Name = "chkRemarks";
            this.chkRemarks.Size = new System.Drawing.Size(118, 21);
            this.chkRemarks.TabIndex = 114;
            this.chkRemarks.Text = "ملاحظات لكل سطر";
            this.chkRemarks.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(42, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(241, 20);
            this.label10.TabIndex = 113;
            this.label10.Text = "خيارات الاعمدة ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.cmbDefultPrice);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.btnCostSetting);
            this.tabPage3.Controls.Add(this.btnFastReprt);
            this.tabPage3.Controls.Add(this.grbCost);
            this.tabPage3.Controls.Add(this.btnBookPass);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Controls.Add(this.btnSearch1);
            this.tabPage3.Controls.Add(this.txtAccName1);
            this.tabPage3.Controls.Add(this.txtAccID1);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.btnSearch);
            this.tabPage3.Controls.Add(this.txtAccName);
            this.tabPage3.Controls.Add(this.txtAccID);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.btnSelectReport);
            this.tabPage3.Controls.Add(this.label36);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.chkEnglish);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.btnFreez);
            this.tabPage3.Controls.Add(this.btnDeleteAll);
            this.tabPage3.Controls.Add(this.btnPrintGroup);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.btnChkSort);
            this.tabPage3.Controls.Add(this.btnUnPostAll);
            this.tabPage3.Controls.Add(this.btnPost);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.txtDocName);
            this.tabPage3.Controls.Add(this.btnSort);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1320, 461);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "خيارات";
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefultPrice.FormattingEnabled = true;
            this.cmbDefultPrice.Location = new System.Drawing.Point(532, 398);
            this.cmbDefultPrice.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            this.cmbDefultPrice.Size = new System.Drawing.Size(159, 25);
            this.cmbDefultPrice.TabIndex = 325;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(516, 377);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(201, 56);
            this.label16.TabIndex = 324;
            this.label16.Text = "السعر";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grbCost
            // 
            this.grbCost.Controls.Add(this.txtCostID);
            this.grbCost.Controls.Add(this.txtCostName);
            this.grbCost.Controls.Add(this.btnSearch3);
            this.grbCost.Location = new System.Drawing.Point(327, 218);
            this.grbCost.Name = "grbCost";
            this.grbCost.Size = new System.Drawing.Size(182, 86);
            this.grbCost.TabIndex = 321;
            this.grbCost.TabStop = false;
            this.grbCost.Text = "مركز الكلفة";
            // 
            // txtCostID
            // 
            this.txtCostID.BackColor = System.Drawing.Color.White;
            this.txtCostID.Enabled = false;
            this.txtCostID.Location = new System.Drawing.Point(44, 22);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(138, 25);
            this.txtCostID.TabIndex = 4;
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(18, 48);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(164, 25);
            this.txtCostName.TabIndex = 62;
            this.txtCostName.TabStop = false;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.Enabled = false;
            this.btnSearch3.Location = new System.Drawing.Point(17, 21);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(27, 24);
            this.btnSearch3.TabIndex = 63;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(42, 169);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(242, 21);
            this.label43.TabIndex = 199;
            this.label43.Text = "تكلفة البضاعة المخرّجة";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.rdbAvg);
            this.panel9.Controls.Add(this.rdbLastPrice);
            this.panel9.Controls.Add(this.rdbFIFO);
            this.panel9.Controls.Add(this.rdbLIFO);
            this.panel9.Location = new System.Drawing.Point(42, 191);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(241, 117);
            this.panel9.TabIndex = 204;
            // 
            // rdbAvg
            // 
            this.rdbAvg.Checked = true;
            this.rdbAvg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbAvg.Location = new System.Drawing.Point(15, 7);
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.Size = new System.Drawing.Size(216, 21);
            this.rdbAvg.TabIndex = 200;
            this.rdbAvg.TabStop = true;
            this.rdbAvg.Text = "متوسط سعــر الشــراء";
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // rdbLastPrice
            // 
            this.rdbLastPrice.AutoSize = true;
            this.rdbLastPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbLastPrice.Location = new System.Drawing.Point(110, 34);
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.Size = new System.Drawing.Size(121, 21);
            this.rdbLastPrice.TabIndex = 201;
            this.rdbLastPrice.Text = "آخـر سعــر الشــراء";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbFIFO
            // 
            this.rdbFIFO.AutoSize = true;
            this.rdbFIFO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbFIFO.Location = new System.Drawing.Point(92, 61);
            this.rdbFIFO.Name = "rdbFIFO";
            this.rdbFIFO.Size = new System.Drawing.Size(139, 21);
            this.rdbFIFO.TabIndex = 202;
            this.rdbFIFO.Text = "الـداخـل أولاً يخرج أولاً";
            this.rdbFIFO.UseVisualStyleBackColor = true;
            // 
            // rdbLIFO
            // 
            this.rdbLIFO.AutoSize = true;
            this.rdbLIFO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbLIFO.Location = new System.Drawing.Point(81, 88);
            this.rdbLIFO.Name = "rdbLIFO";
            this.rdbLIFO.Size = new System.Drawing.Size(150, 21);
            this.rdbLIFO.TabIndex = 203;
            this.rdbLIFO.Text = "الـداخـل أخـيراً يخرج أولاً";
            this.rdbLIFO.UseVisualStyleBackColor = true;
            // 
            // btnSearch1
            // 
            this.btnSearch1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch1.BackgroundImage")));
            this.btnSearch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch1.Location = new System.Drawing.Point(373, 343);
            this.btnSearch1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Size = new System.Drawing.Size(27, 24);
            this.btnSearch1.TabIndex = 197;
            this.btnSearch1.TabStop = false;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // txtAccName1
            // 
            this.txtAccName1.BackColor = System.Drawing.Color.White;
            this.txtAccName1.Location = new System.Drawing.Point(25, 343);
            this.txtAccName1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.ReadOnly = true;
            this.txtAccName1.Size = new System.Drawing.Size(249, 25);
            this.txtAccName1.TabIndex = 196;
            this.txtAccName1.TabStop = false;
            // 
            // txtAccID1
            // 
            this.txtAccID1.BackColor = System.Drawing.Color.White;
            this.txtAccID1.Location = new System.Drawing.Point(276, 343);
            this.txtAccID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Size = new System.Drawing.Size(96, 25);
            this.txtAccID1.TabIndex = 194;
            this.txtAccID1.Leave += new System.EventHandler(this.txtAccID1_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(401, 347);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 17);
            this.label9.TabIndex = 195;
            this.label9.Text = "حـ مدين للمخازن";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(373, 372);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 24);
            this.btnSearch.TabIndex = 193;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(25, 372);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(249, 25);
            this.txtAccName.TabIndex = 192;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Location = new System.Drawing.Point(276, 372);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(96, 25);
            this.txtAccID.TabIndex = 190;
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(401, 376);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 17);
            this.label15.TabIndex = 191;
            this.label15.Text = "حـ دائن للمخازن";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(327, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(178, 20);
            this.label20.TabIndex = 10;
            this.label20.Text = "تسمية المستند";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDocName
            // 
            this.txtDocName.Location = new System.Drawing.Point(331, 48);
            this.txtDocName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDocName.Name = "txtDocName";
            this.txtDocName.Size = new System.Drawing.Size(171, 25);
            this.txtDocName.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkSN);
            this.panel1.Controls.Add(this.chkStor);
            this.panel1.Controls.Add(this.chkRemarks);
            this.panel1.Controls.Add(this.ChkQty);
            this.panel1.Controls.Add(this.ChkQty1);
            this.panel1.Location = new System.Drawing.Point(43, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 121);
            this.panel1.TabIndex = 143;
            // 
            // chkStor
            // 
            this.chkStor.AutoSize = true;
            this.chkStor.Location = new System.Drawing.Point(83, 71);
            this.chkStor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkStor.Name = "chkStor";
            this.chkStor.Size = new System.Drawing.Size(113, 21);
            this.chkStor.TabIndex = 115;
            this.chkStor.Text = "مستودع لكل سطر";
            this.chkStor.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(328, 38);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(176, 49);
            this.panel3.TabIndex = 145;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(5, 312);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(509, 100);
            this.panel2.TabIndex = 198;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(133, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(241, 17);
            this.label6.TabIndex = 199;
            this.label6.Text = "حسابات المخازن في حال اعتماد الجرد المستمر";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.Aqua;
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1309, 18);
            this.label7.TabIndex = 109;
            this.label7.Text = "المواد";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(415, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 100;
            this.label8.Text = "المستند";
            // 
            // txtDoc
            // 
            this.txtDoc.BackColor = System.Drawing.Color.White;
            this.txtDoc.Location = new System.Drawing.Point(298, 35);
            this.txtDoc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.Size = new System.Drawing.Size(111, 25);
            this.txtDoc.TabIndex = 100;
            this.txtDoc.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(252, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 17);
            this.label4.TabIndex = 100;
            this.label4.Text = "الدفتر";
            // 
            // lblPost
            // 
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            this.lblPost.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPost.Location = new System.Drawing.Point(8, 3);
            this.lblPost.Name = "lblPost";
            this.lblPost.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPost.Size = new System.Drawing.Size(164, 19);
            this.lblPost.TabIndex = 100;
            this.lblPost.Text = "غير مرحل";
            this.lblPost.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtBook
            // 
            this.txtBook.BackColor = System.Drawing.Color.White;
            this.txtBook.Location = new System.Drawing.Point(8, 35);
            this.txtBook.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBook.Name = "txtBook";
            this.txtBook.ReadOnly = true;
            this.txtBook.Size = new System.Drawing.Size(241, 25);
            this.txtBook.TabIndex = 100;
            this.txtBook.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1160, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 132;
            this.label3.Text = "ملاحظات";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(413, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 100;
            this.label2.Text = "التاريخ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(253, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 100;
            this.label1.Text = "الرقم";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(921, 33);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(236, 25);
            this.txtRemarks.TabIndex = 2;
            // 
            // txtEntNo
            // 
            this.txtEntNo.BackColor = System.Drawing.Color.White;
            this.txtEntNo.Location = new System.Drawing.Point(178, 5);
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            this.txtEntNo.Size = new System.Drawing.Size(72, 25);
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
            this.DGV_voucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_voucher.GridColor = System.Drawing.Color.Silver;
            this.DGV_voucher.Location = new System.Drawing.Point(0, 45);
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.RowHeadersVisible = false;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher.Size = new System.Drawing.Size(1309, 111);
            this.DGV_voucher.TabIndex = 3;
            this.DGV_voucher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.DGV_voucher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.DGV_voucher.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.DGV_voucher.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.DGV_voucher.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.DGV_voucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.DGV_voucher.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.chkChecked);
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.lblSubTotal1);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.lblSubTotal);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.lblQtyCount1);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.btnStorExport);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.btnStorImport);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.txtVoucherInfo);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.lblQtyCount);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtDoc);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblPost);
            this.tabPage1.Controls.Add(this.txtBook);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.txtEntNo);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1320, 461);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الأمر";
            // 
            // chkChecked
            // 
            this.chkChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkChecked.BackColor = System.Drawing.Color.Transparent;
            this.chkChecked.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkChecked.Location = new System.Drawing.Point(489, 397);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Size = new System.Drawing.Size(225, 27);
            this.chkChecked.TabIndex = 424;
            this.chkChecked.Text = "تم التدقيق";
            this.chkChecked.UseVisualStyleBackColor = false;
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(8, 65);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DGV_voucher);
            this.splitContainer1.Panel1.Controls.Add(this.panel5);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DGV_voucher1);
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1309, 327);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 396;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnAddNewRow);
            this.panel5.Controls.Add(this.btnRePricing);
            this.panel5.Controls.Add(this.btnDuplicate);
            this.panel5.Controls.Add(this.btnDelRow);
            this.panel5.Controls.Add(this.btnPrdPross);
            this.panel5.Controls.Add(this.btnInertRow);
            this.panel5.Controls.Add(this.btnMoveUp);
            this.panel5.Controls.Add(this.btnMoveDown);
            this.panel5.Controls.Add(this.btnDuplicateAll);
            this.panel5.Controls.Add(this.btnGetPrd);
            this.panel5.Controls.Add(this.btnAddGroup);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1309, 45);
            this.panel5.TabIndex = 394;
            // 
            // DGV_voucher1
            // 
            this.DGV_voucher1.AllowUserToAddRows = false;
            this.DGV_voucher1.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LemonChiffon;
            this.DGV_voucher1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_voucher1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DGV_voucher1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV_voucher1.ColumnHeadersHeight = 30;
            this.DGV_voucher1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher1.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGV_voucher1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_voucher1.GridColor = System.Drawing.Color.Silver;
            this.DGV_voucher1.Location = new System.Drawing.Point(0, 45);
            this.DGV_voucher1.Name = "DGV_voucher1";
            this.DGV_voucher1.RowHeadersVisible = false;
            this.DGV_voucher1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher1.Size = new System.Drawing.Size(1309, 125);
            this.DGV_voucher1.TabIndex = 4;
            this.DGV_voucher1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.DGV_voucher1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.DGV_voucher1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.DGV_voucher1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            this.DGV_voucher1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            this.DGV_voucher1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.DGV_voucher1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            this.DGV_voucher1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.DGV_voucher1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.DGV_voucher1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView2_UserDeletingRow);
            this.DGV_voucher1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView2_PreviewKeyDown);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label25);
            this.panel6.Controls.Add(this.btnAddNewRow1);
            this.panel6.Controls.Add(this.btnPrdAsm);
            this.panel6.Controls.Add(this.btnDuplicate1);
            this.panel6.Controls.Add(this.btnStnPR);
            this.panel6.Controls.Add(this.btnDelRow1);
            this.panel6.Controls.Add(this.btnInertRow1);
            this.panel6.Controls.Add(this.txtCloseBalance);
            this.panel6.Controls.Add(this.btnMoveUp1);
            this.panel6.Controls.Add(this.btnAddGroup1);
            this.panel6.Controls.Add(this.btnMoveDown1);
            this.panel6.Controls.Add(this.btnGetPrd1);
            this.panel6.Controls.Add(this.btnDuplicateAll1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1309, 45);
            this.panel6.TabIndex = 395;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.BackColor = System.Drawing.Color.Lime;
            this.label25.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(1309, 18);
            this.label25.TabIndex = 323;
            this.label25.Text = "المنتجات";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Enabled = false;
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(298, 6);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(0L);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 1;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(2020, 6, 11, 0, 0, 0, 0);
            // 
            // lblSubTotal1
            // 
            this.lblSubTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubTotal1.BackColor = System.Drawing.Color.White;
            this.lblSubTotal1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubTotal1.Location = new System.Drawing.Point(6, 421);
            this.lblSubTotal1.Name = "lblSubTotal1";
            this.lblSubTotal1.Size = new System.Drawing.Size(132, 25);
            this.lblSubTotal1.TabIndex = 321;
            this.lblSubTotal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(144, 423);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 17);
            this.label21.TabIndex = 320;
            this.label21.Text = "قيمة المنتجات";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSubTotal.BackColor = System.Drawing.Color.White;
            this.lblSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubTotal.Location = new System.Drawing.Point(6, 396);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(132, 25);
            this.lblSubTotal.TabIndex = 319;
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(144, 398);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 17);
            this.label23.TabIndex = 318;
            this.label23.Text = "قيمة المواد";
            // 
            // lblQtyCount1
            // 
            this.lblQtyCount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQtyCount1.BackColor = System.Drawing.Color.White;
            this.lblQtyCount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCount1.Location = new System.Drawing.Point(226, 420);
            this.lblQtyCount1.Name = "lblQtyCount1";
            this.lblQtyCount1.Size = new System.Drawing.Size(132, 25);
            this.lblQtyCount1.TabIndex = 317;
            this.lblQtyCount1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(364, 422);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(91, 17);
            this.label19.TabIndex = 316;
            this.label19.Text = "مجموع المنتجات";
            // 
            // btnStorExport
            // 
            this.btnStorExport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStorExport.Enabled = false;
            this.btnStorExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStorExport.Location = new System.Drawing.Point(462, 24);
            this.btnStorExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStorExport.Name = "btnStorExport";
            this.btnStorExport.Size = new System.Drawing.Size(222, 25);
            this.btnStorExport.TabIndex = 315;
            this.btnStorExport.UseVisualStyleBackColor = false;
            this.btnStorExport.Click += new System.EventHandler(this.btnStorExport_Click);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(459, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(225, 48);
            this.label12.TabIndex = 314;
            this.label12.Text = "مستودع الاخراج";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnStorImport
            // 
            this.btnStorImport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStorImport.Enabled = false;
            this.btnStorImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStorImport.Location = new System.Drawing.Point(690, 24);
            this.btnStorImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStorImport.Name = "btnStorImport";
            this.btnStorImport.Size = new System.Drawing.Size(225, 25);
            this.btnStorImport.TabIndex = 313;
            this.btnStorImport.UseVisualStyleBackColor = false;
            this.btnStorImport.Click += new System.EventHandler(this.btnStorImport_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Location = new System.Drawing.Point(687, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(228, 48);
            this.label18.TabIndex = 312;
            this.label18.Text = "مستودع الادخال";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblQtyCount
            // 
            this.lblQtyCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQtyCount.BackColor = System.Drawing.Color.White;
            this.lblQtyCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCount.Location = new System.Drawing.Point(226, 395);
            this.lblQtyCount.Name = "lblQtyCount";
            this.lblQtyCount.Size = new System.Drawing.Size(132, 25);
            this.lblQtyCount.TabIndex = 154;
            this.lblQtyCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(364, 397);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 17);
            this.label13.TabIndex = 153;
            this.label13.Text = "مجموع المواد";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(37, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1328, 491);
            this.tabControl1.TabIndex = 392;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnExportToExel1);
            this.tabPage2.Controls.Add(this.btnPervEX);
            this.tabPage2.Controls.Add(this.btnPrint1);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label68);
            this.tabPage2.Controls.Add(this.txtBalance);
            this.tabPage2.Controls.Add(this.label69);
            this.tabPage2.Controls.Add(this.txtCreditTotal1);
            this.tabPage2.Controls.Add(this.label70);
            this.tabPage2.Controls.Add(this.txtDebitTotal1);
            this.tabPage2.Controls.Add(this.btnDuplicateAllSideEnt);
            this.tabPage2.Controls.Add(this.btnMoveDownSideEnt);
            this.tabPage2.Controls.Add(this.btnMoveUpSideEnt);
            this.tabPage2.Controls.Add(this.btnCloseBalanceTableSideEnt);
            this.tabPage2.Controls.Add(this.btnInertRowSideEnt);
            this.tabPage2.Controls.Add(this.btnDelRowSideEnt);
            this.tabPage2.Controls.Add(this.btnDuplicateSideEnt);
            this.tabPage2.Controls.Add(this.dgvSideEnt);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1320, 461);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "المصاريف الصناعية";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(435, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(276, 17);
            this.label5.TabIndex = 258;
            this.label5.Text = "مصاريف صناعية تحمًل على كلفة اجمالي كميات المنتج";
            // 
            // label68
            // 
            this.label68.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(1212, 401);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(40, 17);
            this.label68.TabIndex = 252;
            this.label68.Text = "الفارق";
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Location = new System.Drawing.Point(1157, 422);
            this.txtBalance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(159, 25);
            this.txtBalance.TabIndex = 257;
            this.txtBalance.TabStop = false;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label69
            // 
            this.label69.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(60, 401);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 17);
            this.label69.TabIndex = 253;
            this.label69.Text = "مجموع دائن";
            // 
            // txtCreditTotal1
            // 
            this.txtCreditTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCreditTotal1.BackColor = System.Drawing.Color.White;
            this.txtCreditTotal1.Location = new System.Drawing.Point(23, 422);
            this.txtCreditTotal1.Name = "txtCreditTotal1";
            this.txtCreditTotal1.ReadOnly = true;
            this.txtCreditTotal1.Size = new System.Drawing.Size(132, 25);
            this.txtCreditTotal1.TabIndex = 256;
            this.txtCreditTotal1.TabStop = false;
            this.txtCreditTotal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label70
            // 
            this.label70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(202, 401);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(70, 17);
            this.label70.TabIndex = 254;
            this.label70.Text = "مجموع مدين";
            // 
            // txtDebitTotal1
            // 
            this.txtDebitTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDebitTotal1.BackColor = System.Drawing.Color.White;
            this.txtDebitTotal1.Location = new System.Drawing.Point(170, 422);
            this.txtDebitTotal1.Name = "txtDebitTotal1";
            this.txtDebitTotal1.ReadOnly = true;
            this.txtDebitTotal1.Size = new System.Drawing.Size(132, 25);
            this.txtDebitTotal1.TabIndex = 255;
            this.txtDebitTotal1.TabStop = false;
            this.txtDebitTotal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgvSideEnt
            // 
            this.dgvSideEnt.AllowUserToAddRows = false;
            this.dgvSideEnt.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LemonChiffon;
            this.dgvSideEnt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSideEnt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSideEnt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSideEnt.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvSideEnt.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.dgvSideEnt.ColumnHeadersHeight = 30;
            this.dgvSideEnt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSideEnt.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSideEnt.GridColor = System.Drawing.Color.Silver;
            this.dgvSideEnt.Location = new System.Drawing.Point(5, 73);
            this.dgvSideEnt.Name = "dgvSideEnt";
            this.dgvSideEnt.RowHeadersVisible = false;
            this.dgvSideEnt.RowTemplate.Height = 25;
            this.dgvSideEnt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSideEnt.Size = new System.Drawing.Size(1312, 325);
            this.dgvSideEnt.TabIndex = 244;
            this.dgvSideEnt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellClick);
            this.dgvSideEnt.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellDoubleClick);
            this.dgvSideEnt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellEndEdit);
            this.dgvSideEnt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellEnter);
            this.dgvSideEnt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSideEnt_CellFormatting);
            this.dgvSideEnt.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellLeave);
            this.dgvSideEnt.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSideEnt_CellPainting);
            this.dgvSideEnt.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSideEnt_ColumnHeaderMouseDoubleClick);
            this.dgvSideEnt.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSideEnt_DataBindingComplete);
            this.dgvSideEnt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvSideEnt_EditingControlShowing);
            this.dgvSideEnt.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSideEnt_UserDeletingRow);
            this.dgvSideEnt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvSideEnt_MouseClick);
            this.dgvSideEnt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvSideEnt_PreviewKeyDown);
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
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnVewJournal});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 533);
            this.toolStrip2.TabIndex = 416;
            this.toolStrip2.Text = "toolStrip2";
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
            this.btnVewJournal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnVewJournal.ToolTipText = "يومية أمر الانتاج";
            this.btnVewJournal.Click += new System.EventHandler(this.btnVewJournal_Click);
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
            this.lblChecked.Location = new System.Drawing.Point(990, 43);
            this.lblChecked.Name = "lblChecked";
            this.lblChecked.Size = new System.Drawing.Size(157, 25);
            this.lblChecked.TabIndex = 442;
            this.lblChecked.Text = "مدقق  Adiutor Chicked";
            this.lblChecked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChecked.Visible = false;
            // 
            // chkSN
            // 
            this.chkSN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkSN.Location = new System.Drawing.Point(91, 92);
            this.chkSN.Name = "chkSN";
            this.chkSN.Size = new System.Drawing.Size(104, 24);
            this.chkSN.TabIndex = 209;
            this.chkSN.Text = "الرقم التسلسلي";
            this.chkSN.UseVisualStyleBackColor = true;
            // 
            // frmProdections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 533);
            this.Controls.Add(this.lblChecked);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.lblGrandAmoun);
            this.Controls.Add(this.txtStartNo);
            this.Controls.Add(this.txtBookName);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtLastIntID);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmProdections";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "أمر انتاج صناعي";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProdections_FormClosing);
            this.Load += new System.EventHandler(this.frmProdections_Load);
            this.Shown += new System.EventHandler(this.frmProdections_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProdections_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.grbCost.ResumeLayout(false);
            this.grbCost.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher1)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSideEnt)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
