namespace ALTENIX.PL.Stock
{
    partial class frmPruchVoucher
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPruchVoucher));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnChkSort = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnBook = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnTax = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnGetPrd = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnFreez = new System.Windows.Forms.Button();
            this.btnAsmKit = new System.Windows.Forms.Button();
            this.btnAddPrdSerial = new System.Windows.Forms.Button();
            this.btnColOrder = new System.Windows.Forms.Button();
            this.btnColRename = new System.Windows.Forms.Button();
            this.btnAmtIncTax = new System.Windows.Forms.Button();
            this.btnCash = new System.Windows.Forms.Button();
            this.btnImportFrmOther = new System.Windows.Forms.Button();
            this.btnDuplicateAll1 = new System.Windows.Forms.Button();
            this.btnMoveDown1 = new System.Windows.Forms.Button();
            this.btnMoveUp1 = new System.Windows.Forms.Button();
            this.btnCloseBalanceTable = new System.Windows.Forms.Button();
            this.btnInertRow1 = new System.Windows.Forms.Button();
            this.btnDelRow1 = new System.Windows.Forms.Button();
            this.btnDuplicate1 = new System.Windows.Forms.Button();
            this.btnReturnAmount = new System.Windows.Forms.Button();
            this.btnInsertTax = new System.Windows.Forms.Button();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnExportToExel1 = new System.Windows.Forms.Button();
            this.btnLoadFactor = new System.Windows.Forms.Button();
            this.btnCellCopy = new System.Windows.Forms.Button();
            this.btnBookPass = new System.Windows.Forms.Button();
            this.btnSerachPrj = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnPervEX = new System.Windows.Forms.Button();
            this.btnCostSetting = new System.Windows.Forms.Button();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.txtLastIntID = new System.Windows.Forms.TextBox();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.txtBookNo = new System.Windows.Forms.TextBox();
            this.txtPosition = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.txtBook = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtCostCenterID = new System.Windows.Forms.TextBox();
            this.txtCostCenterName = new System.Windows.Forms.TextBox();
            this.btnSearchCost = new System.Windows.Forms.Button();
            this.lblRDescount = new System.Windows.Forms.TextBox();
            this.lblcashPayVale = new System.Windows.Forms.Label();
            this.lblcashPayName = new System.Windows.Forms.Label();
            this.txtCrnEq = new System.Windows.Forms.TextBox();
            this.lblEqu = new System.Windows.Forms.Label();
            this.btnCrn = new System.Windows.Forms.Button();
            this.lblCrnName = new System.Windows.Forms.Label();
            this.cmbPayWayEn = new System.Windows.Forms.ComboBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.btnOrgin = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.lblQtyStock = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtVoucherInfo = new System.Windows.Forms.TextBox();
            this.lblDescountTotal = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblTax5Value = new System.Windows.Forms.Label();
            this.lblTax4Value = new System.Windows.Forms.Label();
            this.lblTax3Value = new System.Windows.Forms.Label();
            this.lblTax2Value = new System.Windows.Forms.Label();
            this.lblTax1Value = new System.Windows.Forms.Label();
            this.lblTax5Name = new System.Windows.Forms.Label();
            this.lblTax4Name = new System.Windows.Forms.Label();
            this.lblTax3Name = new System.Windows.Forms.Label();
            this.lblTax2Name = new System.Windows.Forms.Label();
            this.lblTax1Name = new System.Windows.Forms.Label();
            this.chkTax5 = new System.Windows.Forms.CheckBox();
            this.chkTax4 = new System.Windows.Forms.CheckBox();
            this.chkTax3 = new System.Windows.Forms.CheckBox();
            this.chkTax2 = new System.Windows.Forms.CheckBox();
            this.chkTax1 = new System.Windows.Forms.CheckBox();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblQtyCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtGenTotal = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbPayWay = new System.Windows.Forms.ComboBox();
            this.btnStor = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lblGrandAmoun = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.lblPostEn = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ChkPeriod = new System.Windows.Forms.CheckBox();
            this.chkCastPrj = new System.Windows.Forms.CheckBox();
            this.chkDelyNo = new System.Windows.Forms.CheckBox();
            this.chkDelyDate = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPartNum = new System.Windows.Forms.CheckBox();
            this.chkSN = new System.Windows.Forms.CheckBox();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.ChkQty = new System.Windows.Forms.CheckBox();
            this.chkStor = new System.Windows.Forms.CheckBox();
            this.chkExpiryDate = new System.Windows.Forms.CheckBox();
            this.chkRak = new System.Windows.Forms.CheckBox();
            this.chkOtherCrn = new System.Windows.Forms.CheckBox();
            this.ChkQty1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkNetWtax = new System.Windows.Forms.CheckBox();
            this.chkTaxFact = new System.Windows.Forms.CheckBox();
            this.chkTax = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.chkSaveStor = new System.Windows.Forms.CheckBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chkSaveCast = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.chkDescEffect = new System.Windows.Forms.CheckBox();
            this.rdbDescEffectQty = new System.Windows.Forms.RadioButton();
            this.rdbDescEffectValue = new System.Windows.Forms.RadioButton();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.txtDetles3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDetles2 = new System.Windows.Forms.TextBox();
            this.txtCashID = new System.Windows.Forms.TextBox();
            this.txtDetles1 = new System.Windows.Forms.TextBox();
            this.txtSalesID = new System.Windows.Forms.TextBox();
            this.txtDetles = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRDescounName = new System.Windows.Forms.TextBox();
            this.txtDescounID = new System.Windows.Forms.TextBox();
            this.txtRDescounID = new System.Windows.Forms.TextBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.txtDescounName = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.txtCashName = new System.Windows.Forms.TextBox();
            this.txtSalesName = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.chkVeiwPayMoth = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label40 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtCreditTotal1 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtDebitTotal1 = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.chkCrn = new System.Windows.Forms.CheckBox();
            this.chkTaxNo = new System.Windows.Forms.CheckBox();
            this.chkLoc = new System.Windows.Forms.CheckBox();
            this.chkPrdType = new System.Windows.Forms.CheckBox();
            this.chkTaxType = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txtTaxName = new System.Windows.Forms.TextBox();
            this.txtTaxID = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkAddTax = new System.Windows.Forms.CheckBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnVewJournal = new System.Windows.Forms.ToolStripButton();
            this.lblRes = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.contextMenuImprtExel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemImportTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.lblChecked = new System.Windows.Forms.Label();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuImprtExel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLastest
            // 
            resources.ApplyResources(this.btnLastest, "btnLastest");
            this.btnLastest.Name = "btnLastest";
            this.toolTip1.SetToolTip(this.btnLastest, resources.GetString("btnLastest.ToolTip"));
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnfirstest
            // 
            resources.ApplyResources(this.btnfirstest, "btnfirstest");
            this.btnfirstest.Name = "btnfirstest";
            this.toolTip1.SetToolTip(this.btnfirstest, resources.GetString("btnfirstest.ToolTip"));
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnAddAttach
            // 
            resources.ApplyResources(this.btnAddAttach, "btnAddAttach");
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAddAttach, resources.GetString("btnAddAttach.ToolTip"));
            this.btnAddAttach.UseVisualStyleBackColor = true;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btnDuplicatVocher
            // 
            resources.ApplyResources(this.btnDuplicatVocher, "btnDuplicatVocher");
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.TabStop = false;
            this.btnDuplicatVocher.Tag = "";
            this.toolTip1.SetToolTip(this.btnDuplicatVocher, resources.GetString("btnDuplicatVocher.ToolTip"));
            this.btnDuplicatVocher.UseVisualStyleBackColor = true;
            this.btnDuplicatVocher.Click += new System.EventHandler(this.btnDuplicatVocher_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnEmportFromExel
            // 
            resources.ApplyResources(this.btnEmportFromExel, "btnEmportFromExel");
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.TabStop = false;
            this.btnEmportFromExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnEmportFromExel, resources.GetString("btnEmportFromExel.ToolTip"));
            this.btnEmportFromExel.UseVisualStyleBackColor = true;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnChkSort
            // 
            resources.ApplyResources(this.btnChkSort, "btnChkSort");
            this.btnChkSort.Name = "btnChkSort";
            this.toolTip1.SetToolTip(this.btnChkSort, resources.GetString("btnChkSort.ToolTip"));
            this.btnChkSort.UseVisualStyleBackColor = true;
            this.btnChkSort.Click += new System.EventHandler(this.btnChkSort_Click);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnBook
            // 
            resources.ApplyResources(this.btnBook, "btnBook");
            this.btnBook.Name = "btnBook";
            this.btnBook.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBook, resources.GetString("btnBook.ToolTip"));
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, resources.GetString("btnBack.ToolTip"));
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExportToExel
            // 
            resources.ApplyResources(this.btnExportToExel, "btnExportToExel");
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, resources.GetString("btnExportToExel.ToolTip"));
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUnPostAll
            // 
            resources.ApplyResources(this.btnUnPostAll, "btnUnPostAll");
            this.btnUnPostAll.Name = "btnUnPostAll";
            this.btnUnPostAll.TabStop = false;
            this.toolTip1.SetToolTip(this.btnUnPostAll, resources.GetString("btnUnPostAll.ToolTip"));
            this.btnUnPostAll.UseVisualStyleBackColor = true;
            this.btnUnPostAll.Click += new System.EventHandler(this.btnUnPostAll_Click);
            // 
            // btnDuplicateAll
            // 
            resources.ApplyResources(this.btnDuplicateAll, "btnDuplicateAll");
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.btnDuplicateAll.TabStop = false;
            this.btnDuplicateAll.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, resources.GetString("btnDuplicateAll.ToolTip"));
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // btnAddNewRow
            // 
            resources.ApplyResources(this.btnAddNewRow, "btnAddNewRow");
            this.btnAddNewRow.Name = "btnAddNewRow";
            this.btnAddNewRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAddNewRow, resources.GetString("btnAddNewRow.ToolTip"));
            this.btnAddNewRow.UseVisualStyleBackColor = true;
            this.btnAddNewRow.Click += new System.EventHandler(this.btnAddNewRow_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnInertRow
            // 
            resources.ApplyResources(this.btnInertRow, "btnInertRow");
            this.btnInertRow.Name = "btnInertRow";
            this.btnInertRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInertRow, resources.GetString("btnInertRow.ToolTip"));
            this.btnInertRow.UseVisualStyleBackColor = true;
            this.btnInertRow.Click += new System.EventHandler(this.btnInertRow_Click);
            // 
            // btnDelRow
            // 
            resources.ApplyResources(this.btnDelRow, "btnDelRow");
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDelRow, resources.GetString("btnDelRow.ToolTip"));
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDuplicate
            // 
            resources.ApplyResources(this.btnDuplicate, "btnDuplicate");
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDuplicate, resources.GetString("btnDuplicate.ToolTip"));
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnPost
            // 
            resources.ApplyResources(this.btnPost, "btnPost");
            this.btnPost.Name = "btnPost";
            this.btnPost.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPost, resources.GetString("btnPost.ToolTip"));
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnSort
            // 
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.Name = "btnSort";
            this.toolTip1.SetToolTip(this.btnSort, resources.GetString("btnSort.ToolTip"));
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnPrintGroup
            // 
            resources.ApplyResources(this.btnPrintGroup, "btnPrintGroup");
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPrintGroup, resources.GetString("btnPrintGroup.ToolTip"));
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDeleteAll, resources.GetString("btnDeleteAll.ToolTip"));
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnPrintPreviw
            // 
            resources.ApplyResources(this.btnPrintPreviw, "btnPrintPreviw");
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, resources.GetString("btnPrintPreviw.ToolTip"));
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnTax
            // 
            resources.ApplyResources(this.btnTax, "btnTax");
            this.btnTax.Name = "btnTax";
            this.btnTax.TabStop = false;
            this.toolTip1.SetToolTip(this.btnTax, resources.GetString("btnTax.ToolTip"));
            this.btnTax.UseVisualStyleBackColor = true;
            this.btnTax.Click += new System.EventHandler(this.btnTax_Click);
            // 
            // btnAddGroup
            // 
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAddGroup, resources.GetString("btnAddGroup.ToolTip"));
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnGetPrd
            // 
            resources.ApplyResources(this.btnGetPrd, "btnGetPrd");
            this.btnGetPrd.Name = "btnGetPrd";
            this.btnGetPrd.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnGetPrd, resources.GetString("btnGetPrd.ToolTip"));
            this.btnGetPrd.UseVisualStyleBackColor = true;
            this.btnGetPrd.Click += new System.EventHandler(this.btnGetPrd_Click);
            // 
            // btnAccStatment
            // 
            resources.ApplyResources(this.btnAccStatment, "btnAccStatment");
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.TabStop = false;
            this.btnAccStatment.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnAccStatment, resources.GetString("btnAccStatment.ToolTip"));
            this.btnAccStatment.UseVisualStyleBackColor = true;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            // 
            // btnFreez
            // 
            resources.ApplyResources(this.btnFreez, "btnFreez");
            this.btnFreez.Name = "btnFreez";
            this.btnFreez.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFreez, resources.GetString("btnFreez.ToolTip"));
            this.btnFreez.UseVisualStyleBackColor = true;
            this.btnFreez.Click += new System.EventHandler(this.btnFreez_Click);
            // 
            // btnAsmKit
            // 
            resources.ApplyResources(this.btnAsmKit, "btnAsmKit");
            this.btnAsmKit.Name = "btnAsmKit";
            this.btnAsmKit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAsmKit, resources.GetString("btnAsmKit.ToolTip"));
            this.btnAsmKit.UseVisualStyleBackColor = true;
            this.btnAsmKit.Click += new System.EventHandler(this.btnAsmKit_Click);
            // 
            // btnAddPrdSerial
            // 
            resources.ApplyResources(this.btnAddPrdSerial, "btnAddPrdSerial");
            this.btnAddPrdSerial.Name = "btnAddPrdSerial";
            this.btnAddPrdSerial.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAddPrdSerial, resources.GetString("btnAddPrdSerial.ToolTip"));
            this.btnAddPrdSerial.UseVisualStyleBackColor = true;
            this.btnAddPrdSerial.Click += new System.EventHandler(this.btnAddPrdSerial_Click);
            // 
            // btnColOrder
            // 
            resources.ApplyResources(this.btnColOrder, "btnColOrder");
            this.btnColOrder.Name = "btnColOrder";
            this.btnColOrder.TabStop = false;
            this.toolTip1.SetToolTip(this.btnColOrder, resources.GetString("btnColOrder.ToolTip"));
            this.btnColOrder.UseMnemonic = false;
            this.btnColOrder.UseVisualStyleBackColor = true;
            this.btnColOrder.Click += new System.EventHandler(this.btnColOrder_Click);
            // 
            // btnColRename
            // 
            resources.ApplyResources(this.btnColRename, "btnColRename");
            this.btnColRename.Name = "btnColRename";
            this.btnColRename.TabStop = false;
            this.toolTip1.SetToolTip(this.btnColRename, resources.GetString("btnColRename.ToolTip"));
            this.btnColRename.UseMnemonic = false;
            this.btnColRename.UseVisualStyleBackColor = true;
            this.btnColRename.Click += new System.EventHandler(this.btnColRename_Click);
            // 
            // btnAmtIncTax
            // 
            resources.ApplyResources(this.btnAmtIncTax, "btnAmtIncTax");
            this.btnAmtIncTax.Name = "btnAmtIncTax";
            this.btnAmtIncTax.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAmtIncTax, resources.GetString("btnAmtIncTax.ToolTip"));
            this.btnAmtIncTax.UseVisualStyleBackColor = true;
            this.btnAmtIncTax.Click += new System.EventHandler(this.btnAmtIncTax_Click);
            // 
            // btnCash
            // 
            resources.ApplyResources(this.btnCash, "btnCash");
            this.btnCash.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCash.Name = "btnCash";
            this.btnCash.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCash, resources.GetString("btnCash.ToolTip"));
            this.btnCash.UseMnemonic = false;
            this.btnCash.UseVisualStyleBackColor = true;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // btnImportFrmOther
            // 
            resources.ApplyResources(this.btnImportFrmOther, "btnImportFrmOther");
            this.btnImportFrmOther.Name = "btnImportFrmOther";
            this.btnImportFrmOther.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnImportFrmOther, resources.GetString("btnImportFrmOther.ToolTip"));
            this.btnImportFrmOther.UseVisualStyleBackColor = true;
            this.btnImportFrmOther.Click += new System.EventHandler(this.btnImportFrmOther_Click);
            // 
            // btnDuplicateAll1
            // 
            resources.ApplyResources(this.btnDuplicateAll1, "btnDuplicateAll1");
            this.btnDuplicateAll1.Name = "btnDuplicateAll1";
            this.btnDuplicateAll1.TabStop = false;
            this.btnDuplicateAll1.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll1, resources.GetString("btnDuplicateAll1.ToolTip"));
            this.btnDuplicateAll1.UseVisualStyleBackColor = true;
            this.btnDuplicateAll1.Click += new System.EventHandler(this.btnDuplicateAll1_Click);
            // 
            // btnMoveDown1
            // 
            resources.ApplyResources(this.btnMoveDown1, "btnMoveDown1");
            this.btnMoveDown1.Name = "btnMoveDown1";
            this.btnMoveDown1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveDown1, resources.GetString("btnMoveDown1.ToolTip"));
            this.btnMoveDown1.UseVisualStyleBackColor = true;
            this.btnMoveDown1.Click += new System.EventHandler(this.btnMoveDown1_Click);
            // 
            // btnMoveUp1
            // 
            resources.ApplyResources(this.btnMoveUp1, "btnMoveUp1");
            this.btnMoveUp1.Name = "btnMoveUp1";
            this.btnMoveUp1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveUp1, resources.GetString("btnMoveUp1.ToolTip"));
            this.btnMoveUp1.UseVisualStyleBackColor = true;
            this.btnMoveUp1.Click += new System.EventHandler(this.btnMoveUp1_Click);
            // 
            // btnCloseBalanceTable
            // 
            resources.ApplyResources(this.btnCloseBalanceTable, "btnCloseBalanceTable");
            this.btnCloseBalanceTable.Name = "btnCloseBalanceTable";
            this.btnCloseBalanceTable.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCloseBalanceTable, resources.GetString("btnCloseBalanceTable.ToolTip"));
            this.btnCloseBalanceTable.UseVisualStyleBackColor = true;
            this.btnCloseBalanceTable.Click += new System.EventHandler(this.btnCloseBalanceTable_Click);
            // 
            // btnInertRow1
            // 
            resources.ApplyResources(this.btnInertRow1, "btnInertRow1");
            this.btnInertRow1.Name = "btnInertRow1";
            this.btnInertRow1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInertRow1, resources.GetString("btnInertRow1.ToolTip"));
            this.btnInertRow1.UseVisualStyleBackColor = true;
            this.btnInertRow1.Click += new System.EventHandler(this.btnInertRow1_Click);
            // 
            // btnDelRow1
            // 
            resources.ApplyResources(this.btnDelRow1, "btnDelRow1");
            this.btnDelRow1.Name = "btnDelRow1";
            this.btnDelRow1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDelRow1, resources.GetString("btnDelRow1.ToolTip"));
            this.btnDelRow1.UseVisualStyleBackColor = true;
            this.btnDelRow1.Click += new System.EventHandler(this.btnDelRow1_Click);
            // 
            // btnDuplicate1
            // 
            resources.ApplyResources(this.btnDuplicate1, "btnDuplicate1");
            this.btnDuplicate1.Name = "btnDuplicate1";
            this.btnDuplicate1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDuplicate1, resources.GetString("btnDuplicate1.ToolTip"));
            this.btnDuplicate1.UseVisualStyleBackColor = true;
            this.btnDuplicate1.Click += new System.EventHandler(this.btnDuplicate1_Click);
            // 
            // btnReturnAmount
            // 
            resources.ApplyResources(this.btnReturnAmount, "btnReturnAmount");
            this.btnReturnAmount.Name = "btnReturnAmount";
            this.btnReturnAmount.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReturnAmount, resources.GetString("btnReturnAmount.ToolTip"));
            this.btnReturnAmount.UseVisualStyleBackColor = true;
            this.btnReturnAmount.Click += new System.EventHandler(this.btnReturnAmount_Click);
            // 
            // btnInsertTax
            // 
            resources.ApplyResources(this.btnInsertTax, "btnInsertTax");
            this.btnInsertTax.Name = "btnInsertTax";
            this.btnInsertTax.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInsertTax, resources.GetString("btnInsertTax.ToolTip"));
            this.btnInsertTax.UseVisualStyleBackColor = true;
            this.btnInsertTax.Click += new System.EventHandler(this.btnInsertTax_Click);
            // 
            // btnPrint1
            // 
            resources.ApplyResources(this.btnPrint1, "btnPrint1");
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.TabStop = false;
            this.btnPrint1.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint1, resources.GetString("btnPrint1.ToolTip"));
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // btnExportToExel1
            // 
            resources.ApplyResources(this.btnExportToExel1, "btnExportToExel1");
            this.btnExportToExel1.Name = "btnExportToExel1";
            this.btnExportToExel1.TabStop = false;
            this.btnExportToExel1.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel1, resources.GetString("btnExportToExel1.ToolTip"));
            this.btnExportToExel1.UseVisualStyleBackColor = true;
            this.btnExportToExel1.Click += new System.EventHandler(this.btnExportToExel1_Click);
            // 
            // btnLoadFactor
            // 
            resources.ApplyResources(this.btnLoadFactor, "btnLoadFactor");
            this.btnLoadFactor.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnLoadFactor.Name = "btnLoadFactor";
            this.btnLoadFactor.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLoadFactor, resources.GetString("btnLoadFactor.ToolTip"));
            this.btnLoadFactor.UseVisualStyleBackColor = true;
            this.btnLoadFactor.Click += new System.EventHandler(this.btnLoadFactor_Click);
            // 
            // btnCellCopy
            // 
            resources.ApplyResources(this.btnCellCopy, "btnCellCopy");
            this.btnCellCopy.Name = "btnCellCopy";
            this.btnCellCopy.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCellCopy, resources.GetString("btnCellCopy.ToolTip"));
            this.btnCellCopy.UseVisualStyleBackColor = true;
            this.btnCellCopy.Click += new System.EventHandler(this.btnCellCopy_Click);
            // 
            // btnBookPass
            // 
            resources.ApplyResources(this.btnBookPass, "btnBookPass");
            this.btnBookPass.Name = "btnBookPass";
            this.btnBookPass.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBookPass, resources.GetString("btnBookPass.ToolTip"));
            this.btnBookPass.UseVisualStyleBackColor = true;
            this.btnBookPass.Click += new System.EventHandler(this.btnBookPass_Click);
            // 
            // btnSerachPrj
            // 
            resources.ApplyResources(this.btnSerachPrj, "btnSerachPrj");
            this.btnSerachPrj.Name = "btnSerachPrj";
            this.btnSerachPrj.TabStop = false;
            this.btnSerachPrj.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnSerachPrj, resources.GetString("btnSerachPrj.ToolTip"));
            this.btnSerachPrj.UseVisualStyleBackColor = true;
            this.btnSerachPrj.Click += new System.EventHandler(this.btnSerachPrj_Click);
            // 
            // btnFastReprt
            // 
            resources.ApplyResources(this.btnFastReprt, "btnFastReprt");
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFastReprt, resources.GetString("btnFastReprt.ToolTip"));
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // btnPervEX
            // 
            resources.ApplyResources(this.btnPervEX, "btnPervEX");
            this.btnPervEX.Name = "btnPervEX";
            this.btnPervEX.TabStop = false;
            this.btnPervEX.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPervEX, resources.GetString("btnPervEX.ToolTip"));
            this.btnPervEX.UseVisualStyleBackColor = true;
            this.btnPervEX.Click += new System.EventHandler(this.btnPervEX_Click);
            // 
            // btnCostSetting
            // 
            resources.ApplyResources(this.btnCostSetting, "btnCostSetting");
            this.btnCostSetting.Name = "btnCostSetting";
            this.btnCostSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.btnCostSetting, resources.GetString("btnCostSetting.ToolTip"));
            this.btnCostSetting.UseVisualStyleBackColor = true;
            this.btnCostSetting.Click += new System.EventHandler(this.btnCostSetting_Click);
            // 
            // btnFullSecreen
            // 
            resources.ApplyResources(this.btnFullSecreen, "btnFullSecreen");
            this.btnFullSecreen.Name = "btnFullSecreen";
            this.btnFullSecreen.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFullSecreen, resources.GetString("btnFullSecreen.ToolTip"));
            this.btnFullSecreen.UseVisualStyleBackColor = true;
            this.btnFullSecreen.Click += new System.EventHandler(this.btnFullSecreen_Click);
            // 
            // txtBookName
            // 
            resources.ApplyResources(this.txtBookName, "txtBookName");
            this.txtBookName.Name = "txtBookName";
            this.toolTip1.SetToolTip(this.txtBookName, resources.GetString("txtBookName.ToolTip"));
            // 
            // txtLastIntID
            // 
            resources.ApplyResources(this.txtLastIntID, "txtLastIntID");
            this.txtLastIntID.Name = "txtLastIntID";
            this.toolTip1.SetToolTip(this.txtLastIntID, resources.GetString("txtLastIntID.ToolTip"));
            // 
            // txtStartNo
            // 
            resources.ApplyResources(this.txtStartNo, "txtStartNo");
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtStartNo, resources.GetString("txtStartNo.ToolTip"));
            // 
            // txtBookNo
            // 
            resources.ApplyResources(this.txtBookNo, "txtBookNo");
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtBookNo, resources.GetString("txtBookNo.ToolTip"));
            // 
            // txtPosition
            // 
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.Name = "txtPosition";
            this.toolTip1.SetToolTip(this.txtPosition, resources.GetString("txtPosition.ToolTip"));
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // حشرسطرعندالمؤشرToolStripMenuItem
            // 
            resources.ApplyResources(this.حشرسطرعندالمؤشرToolStripMenuItem, "حشرسطرعندالمؤشرToolStripMenuItem");
            this.حشرسطرعندالمؤشرToolStripMenuItem.Name = "حشرسطرعندالمؤشرToolStripMenuItem";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Click += new System.EventHandler(this.حشرسطرعندالمؤشرToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأعلىToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأعلىToolStripMenuItem, "نقلالسطرإلىأعلىToolStripMenuItem");
            this.نقلالسطرإلىأعلىToolStripMenuItem.Name = "نقلالسطرإلىأعلىToolStripMenuItem";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأعلىToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأسفلToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأسفلToolStripMenuItem, "نقلالسطرإلىأسفلToolStripMenuItem");
            this.نقلالسطرإلىأسفلToolStripMenuItem.Name = "نقلالسطرإلىأسفلToolStripMenuItem";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأسفلToolStripMenuItem_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // txtDoc
            // 
            resources.ApplyResources(this.txtDoc, "txtDoc");
            this.txtDoc.BackColor = System.Drawing.Color.White;
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.TabStop = false;
            this.toolTip1.SetToolTip(this.txtDoc, resources.GetString("txtDoc.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // lblPost
            // 
            resources.ApplyResources(this.lblPost, "lblPost");
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            this.lblPost.Name = "lblPost";
            this.toolTip1.SetToolTip(this.lblPost, resources.GetString("lblPost.ToolTip"));
            // 
            // txtBook
            // 
            resources.ApplyResources(this.txtBook, "txtBook");
            this.txtBook.BackColor = System.Drawing.Color.White;
            this.txtBook.Name = "txtBook";
            this.txtBook.ReadOnly = true;
            this.txtBook.TabStop = false;
            this.toolTip1.SetToolTip(this.txtBook, resources.GetString("txtBook.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.chkChecked);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.txtCostCenterID);
            this.tabPage1.Controls.Add(this.txtCostCenterName);
            this.tabPage1.Controls.Add(this.btnSearchCost);
            this.tabPage1.Controls.Add(this.btnImportFrmOther);
            this.tabPage1.Controls.Add(this.lblRDescount);
            this.tabPage1.Controls.Add(this.lblcashPayVale);
            this.tabPage1.Controls.Add(this.lblcashPayName);
            this.tabPage1.Controls.Add(this.txtCrnEq);
            this.tabPage1.Controls.Add(this.lblEqu);
            this.tabPage1.Controls.Add(this.btnCrn);
            this.tabPage1.Controls.Add(this.lblCrnName);
            this.tabPage1.Controls.Add(this.btnAmtIncTax);
            this.tabPage1.Controls.Add(this.btnAddPrdSerial);
            this.tabPage1.Controls.Add(this.cmbPayWayEn);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.btnAsmKit);
            this.tabPage1.Controls.Add(this.btnOrgin);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.lblQtyStock);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txtSno);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtVoucherInfo);
            this.tabPage1.Controls.Add(this.lblDescountTotal);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.lblTax5Value);
            this.tabPage1.Controls.Add(this.lblTax4Value);
            this.tabPage1.Controls.Add(this.lblTax3Value);
            this.tabPage1.Controls.Add(this.lblTax2Value);
            this.tabPage1.Controls.Add(this.lblTax1Value);
            this.tabPage1.Controls.Add(this.lblTax5Name);
            this.tabPage1.Controls.Add(this.lblTax4Name);
            this.tabPage1.Controls.Add(this.lblTax3Name);
            this.tabPage1.Controls.Add(this.lblTax2Name);
            this.tabPage1.Controls.Add(this.lblTax1Name);
            this.tabPage1.Controls.Add(this.chkTax5);
            this.tabPage1.Controls.Add(this.chkTax4);
            this.tabPage1.Controls.Add(this.chkTax3);
            this.tabPage1.Controls.Add(this.chkTax2);
            this.tabPage1.Controls.Add(this.chkTax1);
            this.tabPage1.Controls.Add(this.lblTaxAmount);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.lblQtyCount);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.txtGenTotal);
            this.tabPage1.Controls.Add(this.txtSubTotal);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.btnAddGroup);
            this.tabPage1.Controls.Add(this.btnGetPrd);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.cmbPayWay);
            this.tabPage1.Controls.Add(this.btnStor);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.txtBookName);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtLastIntID);
            this.tabPage1.Controls.Add(this.txtStartNo);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.tabPage1.Controls.Add(this.txtBookNo);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.lblGrandAmoun);
            this.tabPage1.Controls.Add(this.btnDuplicateAll);
            this.tabPage1.Controls.Add(this.btnAddNewRow);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtDoc);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtBook);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.txtEntNo);
            this.tabPage1.Controls.Add(this.btnMoveDown);
            this.tabPage1.Controls.Add(this.DGV_voucher);
            this.tabPage1.Controls.Add(this.btnMoveUp);
            this.tabPage1.Controls.Add(this.btnInertRow);
            this.tabPage1.Controls.Add(this.btnDelRow);
            this.tabPage1.Controls.Add(this.btnDuplicate);
            this.tabPage1.Controls.Add(this.lblPostEn);
            this.tabPage1.Controls.Add(this.lblPost);
            this.tabPage1.Name = "tabPage1";
            this.toolTip1.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            // 
            // chkChecked
            // 
            resources.ApplyResources(this.chkChecked, "chkChecked");
            this.chkChecked.BackColor = System.Drawing.Color.Transparent;
            this.chkChecked.Name = "chkChecked";
            this.toolTip1.SetToolTip(this.chkChecked, resources.GetString("chkChecked.ToolTip"));
            this.chkChecked.UseVisualStyleBackColor = false;
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            this.toolTip1.SetToolTip(this.label68, resources.GetString("label68.ToolTip"));
            // 
            // txtCostCenterID
            // 
            resources.ApplyResources(this.txtCostCenterID, "txtCostCenterID");
            this.txtCostCenterID.BackColor = System.Drawing.Color.White;
            this.txtCostCenterID.Name = "txtCostCenterID";
            this.toolTip1.SetToolTip(this.txtCostCenterID, resources.GetString("txtCostCenterID.ToolTip"));
            this.txtCostCenterID.Leave += new System.EventHandler(this.txtCostCenterID_Leave);
            // 
            // txtCostCenterName
            // 
            resources.ApplyResources(this.txtCostCenterName, "txtCostCenterName");
            this.txtCostCenterName.BackColor = System.Drawing.Color.White;
            this.txtCostCenterName.Name = "txtCostCenterName";
            this.txtCostCenterName.ReadOnly = true;
            this.txtCostCenterName.TabStop = false;
            this.toolTip1.SetToolTip(this.txtCostCenterName, resources.GetString("txtCostCenterName.ToolTip"));
            // 
            // btnSearchCost
            // 
            resources.ApplyResources(this.btnSearchCost, "btnSearchCost");
            this.btnSearchCost.Name = "btnSearchCost";
            this.btnSearchCost.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearchCost, resources.GetString("btnSearchCost.ToolTip"));
            this.btnSearchCost.UseVisualStyleBackColor = true;
            this.btnSearchCost.Click += new System.EventHandler(this.btnSearchCost_Click);
            // 
            // lblRDescount
            // 
            resources.ApplyResources(this.lblRDescount, "lblRDescount");
            this.lblRDescount.BackColor = System.Drawing.Color.White;
            this.lblRDescount.Name = "lblRDescount";
            this.lblRDescount.ReadOnly = true;
            this.toolTip1.SetToolTip(this.lblRDescount, resources.GetString("lblRDescount.ToolTip"));
            this.lblRDescount.Leave += new System.EventHandler(this.lblRDescount_Leave);
            // 
            // lblcashPayVale
            // 
            resources.ApplyResources(this.lblcashPayVale, "lblcashPayVale");
            this.lblcashPayVale.BackColor = System.Drawing.Color.White;
            this.lblcashPayVale.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblcashPayVale.Name = "lblcashPayVale";
            this.toolTip1.SetToolTip(this.lblcashPayVale, resources.GetString("lblcashPayVale.ToolTip"));
            // 
            // lblcashPayName
            // 
            resources.ApplyResources(this.lblcashPayName, "lblcashPayName");
            this.lblcashPayName.Name = "lblcashPayName";
            this.toolTip1.SetToolTip(this.lblcashPayName, resources.GetString("lblcashPayName.ToolTip"));
            // 
            // txtCrnEq
            // 
            resources.ApplyResources(this.txtCrnEq, "txtCrnEq");
            this.txtCrnEq.BackColor = System.Drawing.Color.White;
            this.txtCrnEq.Name = "txtCrnEq";
            this.toolTip1.SetToolTip(this.txtCrnEq, resources.GetString("txtCrnEq.ToolTip"));
            this.txtCrnEq.Leave += new System.EventHandler(this.txtCrnEq_Leave);
            // 
            // lblEqu
            // 
            resources.ApplyResources(this.lblEqu, "lblEqu");
            this.lblEqu.Name = "lblEqu";
            this.toolTip1.SetToolTip(this.lblEqu, resources.GetString("lblEqu.ToolTip"));
            // 
            // btnCrn
            // 
            resources.ApplyResources(this.btnCrn, "btnCrn");
            this.btnCrn.Name = "btnCrn";
            this.toolTip1.SetToolTip(this.btnCrn, resources.GetString("btnCrn.ToolTip"));
            this.btnCrn.UseVisualStyleBackColor = true;
            this.btnCrn.Click += new System.EventHandler(this.btnCrn_Click);
            // 
            // lblCrnName
            // 
            resources.ApplyResources(this.lblCrnName, "lblCrnName");
            this.lblCrnName.Name = "lblCrnName";
            this.toolTip1.SetToolTip(this.lblCrnName, resources.GetString("lblCrnName.ToolTip"));
            // 
            // cmbPayWayEn
            // 
            resources.ApplyResources(this.cmbPayWayEn, "cmbPayWayEn");
            this.cmbPayWayEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayWayEn.FormattingEnabled = true;
            this.cmbPayWayEn.Items.AddRange(new object[] {
            resources.GetString("cmbPayWayEn.Items"),
            resources.GetString("cmbPayWayEn.Items1"),
            resources.GetString("cmbPayWayEn.Items2")});
            this.cmbPayWayEn.Name = "cmbPayWayEn";
            this.cmbPayWayEn.TabStop = false;
            this.toolTip1.SetToolTip(this.cmbPayWayEn, resources.GetString("cmbPayWayEn.ToolTip"));
            this.cmbPayWayEn.SelectedIndexChanged += new System.EventHandler(this.cmbPayWayEn_SelectedIndexChanged);
            // 
            // dtpDate
            // 
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(0L);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.TimeFormat = "";
            this.toolTip1.SetToolTip(this.dtpDate, resources.GetString("dtpDate.ToolTip"));
            this.dtpDate.Value = new System.DateTime(0L);
            // 
            // btnOrgin
            // 
            resources.ApplyResources(this.btnOrgin, "btnOrgin");
            this.btnOrgin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOrgin.Name = "btnOrgin";
            this.toolTip1.SetToolTip(this.btnOrgin, resources.GetString("btnOrgin.ToolTip"));
            this.btnOrgin.UseVisualStyleBackColor = false;
            this.btnOrgin.Click += new System.EventHandler(this.btnOrgin_Click);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.Name = "label24";
            this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // lblQtyStock
            // 
            resources.ApplyResources(this.lblQtyStock, "lblQtyStock");
            this.lblQtyStock.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblQtyStock.Name = "lblQtyStock";
            this.toolTip1.SetToolTip(this.lblQtyStock, resources.GetString("lblQtyStock.ToolTip"));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // txtSno
            // 
            resources.ApplyResources(this.txtSno, "txtSno");
            this.txtSno.BackColor = System.Drawing.Color.White;
            this.txtSno.Name = "txtSno";
            this.toolTip1.SetToolTip(this.txtSno, resources.GetString("txtSno.ToolTip"));
            this.txtSno.Leave += new System.EventHandler(this.txtSno_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // txtVoucherInfo
            // 
            resources.ApplyResources(this.txtVoucherInfo, "txtVoucherInfo");
            this.txtVoucherInfo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtVoucherInfo.BackColor = System.Drawing.Color.White;
            this.txtVoucherInfo.Name = "txtVoucherInfo";
            this.toolTip1.SetToolTip(this.txtVoucherInfo, resources.GetString("txtVoucherInfo.ToolTip"));
            // 
            // lblDescountTotal
            // 
            resources.ApplyResources(this.lblDescountTotal, "lblDescountTotal");
            this.lblDescountTotal.BackColor = System.Drawing.Color.White;
            this.lblDescountTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescountTotal.Name = "lblDescountTotal";
            this.toolTip1.SetToolTip(this.lblDescountTotal, resources.GetString("lblDescountTotal.ToolTip"));
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.toolTip1.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Name = "label27";
            this.toolTip1.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Name = "label25";
            this.toolTip1.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // lblTax5Value
            // 
            resources.ApplyResources(this.lblTax5Value, "lblTax5Value");
            this.lblTax5Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax5Value.Name = "lblTax5Value";
            this.toolTip1.SetToolTip(this.lblTax5Value, resources.GetString("lblTax5Value.ToolTip"));
            // 
            // lblTax4Value
            // 
            resources.ApplyResources(this.lblTax4Value, "lblTax4Value");
            this.lblTax4Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax4Value.Name = "lblTax4Value";
            this.toolTip1.SetToolTip(this.lblTax4Value, resources.GetString("lblTax4Value.ToolTip"));
            // 
            // lblTax3Value
            // 
            resources.ApplyResources(this.lblTax3Value, "lblTax3Value");
            this.lblTax3Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax3Value.Name = "lblTax3Value";
            this.toolTip1.SetToolTip(this.lblTax3Value, resources.GetString("lblTax3Value.ToolTip"));
            // 
            // lblTax2Value
            // 
            resources.ApplyResources(this.lblTax2Value, "lblTax2Value");
            this.lblTax2Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax2Value.Name = "lblTax2Value";
            this.toolTip1.SetToolTip(this.lblTax2Value, resources.GetString("lblTax2Value.ToolTip"));
            // 
            // lblTax1Value
            // 
            resources.ApplyResources(this.lblTax1Value, "lblTax1Value");
            this.lblTax1Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax1Value.Name = "lblTax1Value";
            this.toolTip1.SetToolTip(this.lblTax1Value, resources.GetString("lblTax1Value.ToolTip"));
            // 
            // lblTax5Name
            // 
            resources.ApplyResources(this.lblTax5Name, "lblTax5Name");
            this.lblTax5Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax5Name.Name = "lblTax5Name";
            this.toolTip1.SetToolTip(this.lblTax5Name, resources.GetString("lblTax5Name.ToolTip"));
            // 
            // lblTax4Name
            // 
            resources.ApplyResources(this.lblTax4Name, "lblTax4Name");
            this.lblTax4Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax4Name.Name = "lblTax4Name";
            this.toolTip1.SetToolTip(this.lblTax4Name, resources.GetString("lblTax4Name.ToolTip"));
            // 
            // lblTax3Name
            // 
            resources.ApplyResources(this.lblTax3Name, "lblTax3Name");
            this.lblTax3Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax3Name.Name = "lblTax3Name";
            this.toolTip1.SetToolTip(this.lblTax3Name, resources.GetString("lblTax3Name.ToolTip"));
            // 
            // lblTax2Name
            // 
            resources.ApplyResources(this.lblTax2Name, "lblTax2Name");
            this.lblTax2Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax2Name.Name = "lblTax2Name";
            this.toolTip1.SetToolTip(this.lblTax2Name, resources.GetString("lblTax2Name.ToolTip"));
            // 
            // lblTax1Name
            // 
            resources.ApplyResources(this.lblTax1Name, "lblTax1Name");
            this.lblTax1Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax1Name.Name = "lblTax1Name";
            this.toolTip1.SetToolTip(this.lblTax1Name, resources.GetString("lblTax1Name.ToolTip"));
            // 
            // chkTax5
            // 
            resources.ApplyResources(this.chkTax5, "chkTax5");
            this.chkTax5.Name = "chkTax5";
            this.toolTip1.SetToolTip(this.chkTax5, resources.GetString("chkTax5.ToolTip"));
            this.chkTax5.UseVisualStyleBackColor = true;
            this.chkTax5.CheckedChanged += new System.EventHandler(this.chkTax5_CheckedChanged);
            // 
            // chkTax4
            // 
            resources.ApplyResources(this.chkTax4, "chkTax4");
            this.chkTax4.Name = "chkTax4";
            this.toolTip1.SetToolTip(this.chkTax4, resources.GetString("chkTax4.ToolTip"));
            this.chkTax4.UseVisualStyleBackColor = true;
            this.chkTax4.CheckedChanged += new System.EventHandler(this.chkTax4_CheckedChanged);
            // 
            // chkTax3
            // 
            resources.ApplyResources(this.chkTax3, "chkTax3");
            this.chkTax3.Name = "chkTax3";
            this.toolTip1.SetToolTip(this.chkTax3, resources.GetString("chkTax3.ToolTip"));
            this.chkTax3.UseVisualStyleBackColor = true;
            this.chkTax3.CheckedChanged += new System.EventHandler(this.chkTax3_CheckedChanged);
            // 
            // chkTax2
            // 
            resources.ApplyResources(this.chkTax2, "chkTax2");
            this.chkTax2.Name = "chkTax2";
            this.toolTip1.SetToolTip(this.chkTax2, resources.GetString("chkTax2.ToolTip"));
            this.chkTax2.UseVisualStyleBackColor = true;
            this.chkTax2.CheckedChanged += new System.EventHandler(this.chkTax2_CheckedChanged);
            // 
            // chkTax1
            // 
            resources.ApplyResources(this.chkTax1, "chkTax1");
            this.chkTax1.Name = "chkTax1";
            this.toolTip1.SetToolTip(this.chkTax1, resources.GetString("chkTax1.ToolTip"));
            this.chkTax1.UseVisualStyleBackColor = true;
            this.chkTax1.CheckedChanged += new System.EventHandler(this.chkTax1_CheckedChanged);
            // 
            // lblTaxAmount
            // 
            resources.ApplyResources(this.lblTaxAmount, "lblTaxAmount");
            this.lblTaxAmount.BackColor = System.Drawing.Color.White;
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.toolTip1.SetToolTip(this.lblTaxAmount, resources.GetString("lblTaxAmount.ToolTip"));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // lblQtyCount
            // 
            resources.ApplyResources(this.lblQtyCount, "lblQtyCount");
            this.lblQtyCount.BackColor = System.Drawing.Color.White;
            this.lblQtyCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCount.Name = "lblQtyCount";
            this.toolTip1.SetToolTip(this.lblQtyCount, resources.GetString("lblQtyCount.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // txtGenTotal
            // 
            resources.ApplyResources(this.txtGenTotal, "txtGenTotal");
            this.txtGenTotal.BackColor = System.Drawing.Color.Aquamarine;
            this.txtGenTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGenTotal.Name = "txtGenTotal";
            this.toolTip1.SetToolTip(this.txtGenTotal, resources.GetString("txtGenTotal.ToolTip"));
            // 
            // txtSubTotal
            // 
            resources.ApplyResources(this.txtSubTotal, "txtSubTotal");
            this.txtSubTotal.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubTotal.Name = "txtSubTotal";
            this.toolTip1.SetToolTip(this.txtSubTotal, resources.GetString("txtSubTotal.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Aquamarine;
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // cmbPayWay
            // 
            resources.ApplyResources(this.cmbPayWay, "cmbPayWay");
            this.cmbPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayWay.FormattingEnabled = true;
            this.cmbPayWay.Items.AddRange(new object[] {
            resources.GetString("cmbPayWay.Items"),
            resources.GetString("cmbPayWay.Items1"),
            resources.GetString("cmbPayWay.Items2")});
            this.cmbPayWay.Name = "cmbPayWay";
            this.cmbPayWay.TabStop = false;
            this.toolTip1.SetToolTip(this.cmbPayWay, resources.GetString("cmbPayWay.ToolTip"));
            this.cmbPayWay.SelectedIndexChanged += new System.EventHandler(this.cmbPayWay_SelectedIndexChanged);
            // 
            // btnStor
            // 
            resources.ApplyResources(this.btnStor, "btnStor");
            this.btnStor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStor.Name = "btnStor";
            this.toolTip1.SetToolTip(this.btnStor, resources.GetString("btnStor.ToolTip"));
            this.btnStor.UseVisualStyleBackColor = false;
            this.btnStor.Click += new System.EventHandler(this.btnStor_Click);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAccName
            // 
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.TabStop = false;
            this.toolTip1.SetToolTip(this.txtAccName, resources.GetString("txtAccName.ToolTip"));
            // 
            // txtAccID
            // 
            resources.ApplyResources(this.txtAccID, "txtAccID");
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Name = "txtAccID";
            this.toolTip1.SetToolTip(this.txtAccID, resources.GetString("txtAccID.ToolTip"));
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // lblGrandAmoun
            // 
            resources.ApplyResources(this.lblGrandAmoun, "lblGrandAmoun");
            this.lblGrandAmoun.Name = "lblGrandAmoun";
            this.toolTip1.SetToolTip(this.lblGrandAmoun, resources.GetString("lblGrandAmoun.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txtRemarks
            // 
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Name = "txtRemarks";
            this.toolTip1.SetToolTip(this.txtRemarks, resources.GetString("txtRemarks.ToolTip"));
            // 
            // txtEntNo
            // 
            resources.ApplyResources(this.txtEntNo, "txtEntNo");
            this.txtEntNo.BackColor = System.Drawing.Color.White;
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            this.txtEntNo.TabStop = false;
            this.toolTip1.SetToolTip(this.txtEntNo, resources.GetString("txtEntNo.ToolTip"));
            // 
            // DGV_voucher
            // 
            resources.ApplyResources(this.DGV_voucher, "DGV_voucher");
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_voucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DGV_voucher.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_voucher.GridColor = System.Drawing.Color.Silver;
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.RowHeadersVisible = false;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.DGV_voucher, resources.GetString("DGV_voucher.ToolTip"));
            this.DGV_voucher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.DGV_voucher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.DGV_voucher.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.DGV_voucher.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.DGV_voucher.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DGV_voucher_DataBindingComplete);
            this.DGV_voucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.DGV_voucher.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_voucher_RowLeave);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.DGV_voucher.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // lblPostEn
            // 
            resources.ApplyResources(this.lblPostEn, "lblPostEn");
            this.lblPostEn.BackColor = System.Drawing.Color.Yellow;
            this.lblPostEn.Name = "lblPostEn";
            this.toolTip1.SetToolTip(this.lblPostEn, resources.GetString("lblPostEn.ToolTip"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.tabControl3);
            this.tabPage3.Name = "tabPage3";
            this.toolTip1.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
            // 
            // tabControl3
            // 
            resources.ApplyResources(this.tabControl3, "tabControl3");
            this.tabControl3.Controls.Add(this.tabPage4);
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl3, resources.GetString("tabControl3.ToolTip"));
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.panel8);
            this.tabPage4.Controls.Add(this.chkCastPrj);
            this.tabPage4.Controls.Add(this.chkDelyNo);
            this.tabPage4.Controls.Add(this.chkDelyDate);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Name = "tabPage4";
            this.toolTip1.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip"));
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Name = "label26";
            this.toolTip1.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.ChkPeriod);
            this.panel8.Name = "panel8";
            this.toolTip1.SetToolTip(this.panel8, resources.GetString("panel8.ToolTip"));
            // 
            // ChkPeriod
            // 
            resources.ApplyResources(this.ChkPeriod, "ChkPeriod");
            this.ChkPeriod.Name = "ChkPeriod";
            this.toolTip1.SetToolTip(this.ChkPeriod, resources.GetString("ChkPeriod.ToolTip"));
            this.ChkPeriod.UseVisualStyleBackColor = true;
            this.ChkPeriod.CheckedChanged += new System.EventHandler(this.ChkPeriod_CheckedChanged);
            // 
            // chkCastPrj
            // 
            resources.ApplyResources(this.chkCastPrj, "chkCastPrj");
            this.chkCastPrj.Name = "chkCastPrj";
            this.toolTip1.SetToolTip(this.chkCastPrj, resources.GetString("chkCastPrj.ToolTip"));
            this.chkCastPrj.UseVisualStyleBackColor = true;
            // 
            // chkDelyNo
            // 
            resources.ApplyResources(this.chkDelyNo, "chkDelyNo");
            this.chkDelyNo.Name = "chkDelyNo";
            this.toolTip1.SetToolTip(this.chkDelyNo, resources.GetString("chkDelyNo.ToolTip"));
            this.chkDelyNo.UseVisualStyleBackColor = true;
            // 
            // chkDelyDate
            // 
            resources.ApplyResources(this.chkDelyDate, "chkDelyDate");
            this.chkDelyDate.Name = "chkDelyDate";
            this.toolTip1.SetToolTip(this.chkDelyDate, resources.GetString("chkDelyDate.ToolTip"));
            this.chkDelyDate.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Name = "label29";
            this.toolTip1.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Name = "label28";
            this.toolTip1.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkPartNum);
            this.panel1.Controls.Add(this.chkSN);
            this.panel1.Controls.Add(this.chkRemarks);
            this.panel1.Controls.Add(this.ChkQty);
            this.panel1.Controls.Add(this.chkStor);
            this.panel1.Controls.Add(this.chkExpiryDate);
            this.panel1.Controls.Add(this.chkRak);
            this.panel1.Controls.Add(this.chkOtherCrn);
            this.panel1.Controls.Add(this.ChkQty1);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // chkPartNum
            // 
            resources.ApplyResources(this.chkPartNum, "chkPartNum");
            this.chkPartNum.Name = "chkPartNum";
            this.toolTip1.SetToolTip(this.chkPartNum, resources.GetString("chkPartNum.ToolTip"));
            this.chkPartNum.UseVisualStyleBackColor = true;
            // 
            // chkSN
            // 
            resources.ApplyResources(this.chkSN, "chkSN");
            this.chkSN.Name = "chkSN";
            this.toolTip1.SetToolTip(this.chkSN, resources.GetString("chkSN.ToolTip"));
            this.chkSN.UseVisualStyleBackColor = true;
            // 
            // chkRemarks
            // 
            resources.ApplyResources(this.chkRemarks, "chkRemarks");
            this.chkRemarks.Name = "chkRemarks";
            this.toolTip1.SetToolTip(this.chkRemarks, resources.GetString("chkRemarks.ToolTip"));
            this.chkRemarks.UseVisualStyleBackColor = true;
            // 
            // ChkQty
            // 
            resources.ApplyResources(this.ChkQty, "ChkQty");
            this.ChkQty.Name = "ChkQty";
            this.toolTip1.SetToolTip(this.ChkQty, resources.GetString("ChkQty.ToolTip"));
            this.ChkQty.UseVisualStyleBackColor = true;
            // 
            // chkStor
            // 
            resources.ApplyResources(this.chkStor, "chkStor");
            this.chkStor.Name = "chkStor";
            this.toolTip1.SetToolTip(this.chkStor, resources.GetString("chkStor.ToolTip"));
            this.chkStor.UseVisualStyleBackColor = true;
            // 
            // chkExpiryDate
            // 
            resources.ApplyResources(this.chkExpiryDate, "chkExpiryDate");
            this.chkExpiryDate.Name = "chkExpiryDate";
            this.toolTip1.SetToolTip(this.chkExpiryDate, resources.GetString("chkExpiryDate.ToolTip"));
            this.chkExpiryDate.UseVisualStyleBackColor = true;
            // 
            // chkRak
            // 
            resources.ApplyResources(this.chkRak, "chkRak");
            this.chkRak.Name = "chkRak";
            this.toolTip1.SetToolTip(this.chkRak, resources.GetString("chkRak.ToolTip"));
            this.chkRak.UseVisualStyleBackColor = true;
            // 
            // chkOtherCrn
            // 
            resources.ApplyResources(this.chkOtherCrn, "chkOtherCrn");
            this.chkOtherCrn.Name = "chkOtherCrn";
            this.toolTip1.SetToolTip(this.chkOtherCrn, resources.GetString("chkOtherCrn.ToolTip"));
            this.chkOtherCrn.UseVisualStyleBackColor = true;
            // 
            // ChkQty1
            // 
            resources.ApplyResources(this.ChkQty1, "ChkQty1");
            this.ChkQty1.Name = "ChkQty1";
            this.toolTip1.SetToolTip(this.ChkQty1, resources.GetString("ChkQty1.ToolTip"));
            this.ChkQty1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.chkNetWtax);
            this.panel3.Controls.Add(this.chkTaxFact);
            this.panel3.Controls.Add(this.chkTax);
            this.panel3.Name = "panel3";
            this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // chkNetWtax
            // 
            resources.ApplyResources(this.chkNetWtax, "chkNetWtax");
            this.chkNetWtax.Name = "chkNetWtax";
            this.toolTip1.SetToolTip(this.chkNetWtax, resources.GetString("chkNetWtax.ToolTip"));
            this.chkNetWtax.UseVisualStyleBackColor = true;
            // 
            // chkTaxFact
            // 
            resources.ApplyResources(this.chkTaxFact, "chkTaxFact");
            this.chkTaxFact.Name = "chkTaxFact";
            this.toolTip1.SetToolTip(this.chkTaxFact, resources.GetString("chkTaxFact.ToolTip"));
            this.chkTaxFact.UseVisualStyleBackColor = true;
            // 
            // chkTax
            // 
            resources.ApplyResources(this.chkTax, "chkTax");
            this.chkTax.Name = "chkTax";
            this.toolTip1.SetToolTip(this.chkTax, resources.GetString("chkTax.ToolTip"));
            this.chkTax.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage5.Controls.Add(this.btnCostSetting);
            this.tabPage5.Controls.Add(this.cmbDefultPrice);
            this.tabPage5.Controls.Add(this.label42);
            this.tabPage5.Controls.Add(this.label56);
            this.tabPage5.Controls.Add(this.chkSaveStor);
            this.tabPage5.Controls.Add(this.panel15);
            this.tabPage5.Controls.Add(this.btnFastReprt);
            this.tabPage5.Controls.Add(this.label41);
            this.tabPage5.Controls.Add(this.panel11);
            this.tabPage5.Controls.Add(this.btnBookPass);
            this.tabPage5.Controls.Add(this.btnColOrder);
            this.tabPage5.Controls.Add(this.btnColRename);
            this.tabPage5.Controls.Add(this.btnFreez);
            this.tabPage5.Controls.Add(this.txtRound);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.btnSelectReport);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.chkEnglish);
            this.tabPage5.Controls.Add(this.btnTax);
            this.tabPage5.Controls.Add(this.btnSort);
            this.tabPage5.Controls.Add(this.btnDeleteAll);
            this.tabPage5.Controls.Add(this.txtDocName);
            this.tabPage5.Controls.Add(this.btnPrintGroup);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.btnChkSort);
            this.tabPage5.Controls.Add(this.btnPost);
            this.tabPage5.Controls.Add(this.btnUnPostAll);
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Name = "tabPage5";
            this.toolTip1.SetToolTip(this.tabPage5, resources.GetString("tabPage5.ToolTip"));
            // 
            // cmbDefultPrice
            // 
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefultPrice.FormattingEnabled = true;
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            this.toolTip1.SetToolTip(this.cmbDefultPrice, resources.GetString("cmbDefultPrice.ToolTip"));
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label42.Name = "label42";
            this.toolTip1.SetToolTip(this.label42, resources.GetString("label42.ToolTip"));
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Name = "label56";
            this.toolTip1.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            // 
            // chkSaveStor
            // 
            resources.ApplyResources(this.chkSaveStor, "chkSaveStor");
            this.chkSaveStor.Name = "chkSaveStor";
            this.toolTip1.SetToolTip(this.chkSaveStor, resources.GetString("chkSaveStor.ToolTip"));
            this.chkSaveStor.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.chkSaveCast);
            this.panel15.Name = "panel15";
            this.toolTip1.SetToolTip(this.panel15, resources.GetString("panel15.ToolTip"));
            // 
            // chkSaveCast
            // 
            resources.ApplyResources(this.chkSaveCast, "chkSaveCast");
            this.chkSaveCast.Name = "chkSaveCast";
            this.toolTip1.SetToolTip(this.chkSaveCast, resources.GetString("chkSaveCast.ToolTip"));
            this.chkSaveCast.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Name = "label41";
            this.toolTip1.SetToolTip(this.label41, resources.GetString("label41.ToolTip"));
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.chkDescEffect);
            this.panel11.Controls.Add(this.rdbDescEffectQty);
            this.panel11.Controls.Add(this.rdbDescEffectValue);
            this.panel11.Name = "panel11";
            this.toolTip1.SetToolTip(this.panel11, resources.GetString("panel11.ToolTip"));
            // 
            // chkDescEffect
            // 
            resources.ApplyResources(this.chkDescEffect, "chkDescEffect");
            this.chkDescEffect.Name = "chkDescEffect";
            this.toolTip1.SetToolTip(this.chkDescEffect, resources.GetString("chkDescEffect.ToolTip"));
            this.chkDescEffect.UseVisualStyleBackColor = true;
            this.chkDescEffect.CheckedChanged += new System.EventHandler(this.chkDescEffect_CheckedChanged);
            // 
            // rdbDescEffectQty
            // 
            resources.ApplyResources(this.rdbDescEffectQty, "rdbDescEffectQty");
            this.rdbDescEffectQty.Name = "rdbDescEffectQty";
            this.toolTip1.SetToolTip(this.rdbDescEffectQty, resources.GetString("rdbDescEffectQty.ToolTip"));
            this.rdbDescEffectQty.UseVisualStyleBackColor = true;
            // 
            // rdbDescEffectValue
            // 
            resources.ApplyResources(this.rdbDescEffectValue, "rdbDescEffectValue");
            this.rdbDescEffectValue.Checked = true;
            this.rdbDescEffectValue.Name = "rdbDescEffectValue";
            this.rdbDescEffectValue.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbDescEffectValue, resources.GetString("rdbDescEffectValue.ToolTip"));
            this.rdbDescEffectValue.UseVisualStyleBackColor = true;
            // 
            // txtRound
            // 
            resources.ApplyResources(this.txtRound, "txtRound");
            this.txtRound.Name = "txtRound";
            this.toolTip1.SetToolTip(this.txtRound, resources.GetString("txtRound.ToolTip"));
            this.txtRound.Leave += new System.EventHandler(this.txtRound_Leave);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // btnSelectReport
            // 
            resources.ApplyResources(this.btnSelectReport, "btnSelectReport");
            this.btnSelectReport.Name = "btnSelectReport";
            this.toolTip1.SetToolTip(this.btnSelectReport, resources.GetString("btnSelectReport.ToolTip"));
            this.btnSelectReport.UseVisualStyleBackColor = true;
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.toolTip1.SetToolTip(this.label36, resources.GetString("label36.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // chkEnglish
            // 
            resources.ApplyResources(this.chkEnglish, "chkEnglish");
            this.chkEnglish.Name = "chkEnglish";
            this.toolTip1.SetToolTip(this.chkEnglish, resources.GetString("chkEnglish.ToolTip"));
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // txtDocName
            // 
            resources.ApplyResources(this.txtDocName, "txtDocName");
            this.txtDocName.Name = "txtDocName";
            this.toolTip1.SetToolTip(this.txtDocName, resources.GetString("txtDocName.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Name = "label20";
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Name = "panel4";
            this.toolTip1.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Name = "panel5";
            this.toolTip1.SetToolTip(this.panel5, resources.GetString("panel5.ToolTip"));
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Name = "panel6";
            this.toolTip1.SetToolTip(this.panel6, resources.GetString("panel6.ToolTip"));
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Name = "tabPage2";
            this.toolTip1.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label35);
            this.panel7.Controls.Add(this.txtDetles3);
            this.panel7.Controls.Add(this.label32);
            this.panel7.Controls.Add(this.btnSearch1);
            this.panel7.Controls.Add(this.label33);
            this.panel7.Controls.Add(this.label34);
            this.panel7.Controls.Add(this.txtDetles2);
            this.panel7.Controls.Add(this.txtCashID);
            this.panel7.Controls.Add(this.txtDetles1);
            this.panel7.Controls.Add(this.txtSalesID);
            this.panel7.Controls.Add(this.txtDetles);
            this.panel7.Controls.Add(this.btnSearch2);
            this.panel7.Controls.Add(this.label21);
            this.panel7.Controls.Add(this.txtRDescounName);
            this.panel7.Controls.Add(this.txtDescounID);
            this.panel7.Controls.Add(this.txtRDescounID);
            this.panel7.Controls.Add(this.btnSearch4);
            this.panel7.Controls.Add(this.txtDescounName);
            this.panel7.Controls.Add(this.btnSearch3);
            this.panel7.Controls.Add(this.txtCashName);
            this.panel7.Controls.Add(this.txtSalesName);
            this.panel7.Name = "panel7";
            this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            this.toolTip1.SetToolTip(this.label35, resources.GetString("label35.ToolTip"));
            // 
            // txtDetles3
            // 
            resources.ApplyResources(this.txtDetles3, "txtDetles3");
            this.txtDetles3.BackColor = System.Drawing.Color.White;
            this.txtDetles3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetles3.Name = "txtDetles3";
            this.toolTip1.SetToolTip(this.txtDetles3, resources.GetString("txtDetles3.ToolTip"));
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.toolTip1.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            // 
            // btnSearch1
            // 
            resources.ApplyResources(this.btnSearch1, "btnSearch1");
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch1, resources.GetString("btnSearch1.ToolTip"));
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.toolTip1.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.toolTip1.SetToolTip(this.label34, resources.GetString("label34.ToolTip"));
            // 
            // txtDetles2
            // 
            resources.ApplyResources(this.txtDetles2, "txtDetles2");
            this.txtDetles2.BackColor = System.Drawing.Color.White;
            this.txtDetles2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetles2.Name = "txtDetles2";
            this.toolTip1.SetToolTip(this.txtDetles2, resources.GetString("txtDetles2.ToolTip"));
            // 
            // txtCashID
            // 
            resources.ApplyResources(this.txtCashID, "txtCashID");
            this.txtCashID.Name = "txtCashID";
            this.toolTip1.SetToolTip(this.txtCashID, resources.GetString("txtCashID.ToolTip"));
            this.txtCashID.Leave += new System.EventHandler(this.txtCashID_Leave);
            // 
            // txtDetles1
            // 
            resources.ApplyResources(this.txtDetles1, "txtDetles1");
            this.txtDetles1.BackColor = System.Drawing.Color.White;
            this.txtDetles1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetles1.Name = "txtDetles1";
            this.toolTip1.SetToolTip(this.txtDetles1, resources.GetString("txtDetles1.ToolTip"));
            // 
            // txtSalesID
            // 
            resources.ApplyResources(this.txtSalesID, "txtSalesID");
            this.txtSalesID.Name = "txtSalesID";
            this.toolTip1.SetToolTip(this.txtSalesID, resources.GetString("txtSalesID.ToolTip"));
            this.txtSalesID.Leave += new System.EventHandler(this.txtSalesID_Leave);
            // 
            // txtDetles
            // 
            resources.ApplyResources(this.txtDetles, "txtDetles");
            this.txtDetles.BackColor = System.Drawing.Color.White;
            this.txtDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetles.Name = "txtDetles";
            this.toolTip1.SetToolTip(this.txtDetles, resources.GetString("txtDetles.ToolTip"));
            // 
            // btnSearch2
            // 
            resources.ApplyResources(this.btnSearch2, "btnSearch2");
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch2, resources.GetString("btnSearch2.ToolTip"));
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // txtRDescounName
            // 
            resources.ApplyResources(this.txtRDescounName, "txtRDescounName");
            this.txtRDescounName.BackColor = System.Drawing.Color.White;
            this.txtRDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRDescounName.Name = "txtRDescounName";
            this.txtRDescounName.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtRDescounName, resources.GetString("txtRDescounName.ToolTip"));
            // 
            // txtDescounID
            // 
            resources.ApplyResources(this.txtDescounID, "txtDescounID");
            this.txtDescounID.Name = "txtDescounID";
            this.toolTip1.SetToolTip(this.txtDescounID, resources.GetString("txtDescounID.ToolTip"));
            this.txtDescounID.Leave += new System.EventHandler(this.txtDescounID_Leave);
            // 
            // txtRDescounID
            // 
            resources.ApplyResources(this.txtRDescounID, "txtRDescounID");
            this.txtRDescounID.Name = "txtRDescounID";
            this.toolTip1.SetToolTip(this.txtRDescounID, resources.GetString("txtRDescounID.ToolTip"));
            this.txtRDescounID.Leave += new System.EventHandler(this.txtRDescounID_Leave);
            // 
            // btnSearch4
            // 
            resources.ApplyResources(this.btnSearch4, "btnSearch4");
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch4, resources.GetString("btnSearch4.ToolTip"));
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // txtDescounName
            // 
            resources.ApplyResources(this.txtDescounName, "txtDescounName");
            this.txtDescounName.BackColor = System.Drawing.Color.White;
            this.txtDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescounName.Name = "txtDescounName";
            this.txtDescounName.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtDescounName, resources.GetString("txtDescounName.ToolTip"));
            // 
            // btnSearch3
            // 
            resources.ApplyResources(this.btnSearch3, "btnSearch3");
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch3, resources.GetString("btnSearch3.ToolTip"));
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // txtCashName
            // 
            resources.ApplyResources(this.txtCashName, "txtCashName");
            this.txtCashName.BackColor = System.Drawing.Color.White;
            this.txtCashName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashName.Name = "txtCashName";
            this.txtCashName.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtCashName, resources.GetString("txtCashName.ToolTip"));
            // 
            // txtSalesName
            // 
            resources.ApplyResources(this.txtSalesName, "txtSalesName");
            this.txtSalesName.BackColor = System.Drawing.Color.White;
            this.txtSalesName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSalesName.Name = "txtSalesName";
            this.txtSalesName.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtSalesName, resources.GetString("txtSalesName.ToolTip"));
            // 
            // tabPage6
            // 
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.btnCash);
            this.tabPage6.Controls.Add(this.chkVeiwPayMoth);
            this.tabPage6.Name = "tabPage6";
            this.toolTip1.SetToolTip(this.tabPage6, resources.GetString("tabPage6.ToolTip"));
            // 
            // chkVeiwPayMoth
            // 
            resources.ApplyResources(this.chkVeiwPayMoth, "chkVeiwPayMoth");
            this.chkVeiwPayMoth.Name = "chkVeiwPayMoth";
            this.toolTip1.SetToolTip(this.chkVeiwPayMoth, resources.GetString("chkVeiwPayMoth.ToolTip"));
            this.chkVeiwPayMoth.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage7.Controls.Add(this.tabControl4);
            this.tabPage7.Name = "tabPage7";
            this.toolTip1.SetToolTip(this.tabPage7, resources.GetString("tabPage7.ToolTip"));
            // 
            // tabControl4
            // 
            resources.ApplyResources(this.tabControl4, "tabControl4");
            this.tabControl4.Controls.Add(this.tabPage9);
            this.tabControl4.Controls.Add(this.tabPage8);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl4, resources.GetString("tabControl4.ToolTip"));
            // 
            // tabPage9
            // 
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage9.Controls.Add(this.btnPervEX);
            this.tabPage9.Controls.Add(this.btnCellCopy);
            this.tabPage9.Controls.Add(this.btnExportToExel1);
            this.tabPage9.Controls.Add(this.btnPrint1);
            this.tabPage9.Controls.Add(this.label40);
            this.tabPage9.Controls.Add(this.btnReturnAmount);
            this.tabPage9.Controls.Add(this.btnInsertTax);
            this.tabPage9.Controls.Add(this.label30);
            this.tabPage9.Controls.Add(this.txtBalance);
            this.tabPage9.Controls.Add(this.label69);
            this.tabPage9.Controls.Add(this.txtCreditTotal1);
            this.tabPage9.Controls.Add(this.label70);
            this.tabPage9.Controls.Add(this.txtDebitTotal1);
            this.tabPage9.Controls.Add(this.btnDuplicateAll1);
            this.tabPage9.Controls.Add(this.btnMoveDown1);
            this.tabPage9.Controls.Add(this.btnMoveUp1);
            this.tabPage9.Controls.Add(this.btnCloseBalanceTable);
            this.tabPage9.Controls.Add(this.btnInertRow1);
            this.tabPage9.Controls.Add(this.btnDelRow1);
            this.tabPage9.Controls.Add(this.btnDuplicate1);
            this.tabPage9.Controls.Add(this.dataGridView1);
            this.tabPage9.Name = "tabPage9";
            this.toolTip1.SetToolTip(this.tabPage9, resources.GetString("tabPage9.ToolTip"));
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            this.toolTip1.SetToolTip(this.label40, resources.GetString("label40.ToolTip"));
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.toolTip1.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
            // 
            // txtBalance
            // 
            resources.ApplyResources(this.txtBalance, "txtBalance");
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.TabStop = false;
            this.toolTip1.SetToolTip(this.txtBalance, resources.GetString("txtBalance.ToolTip"));
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            this.toolTip1.SetToolTip(this.label69, resources.GetString("label69.ToolTip"));
            // 
            // txtCreditTotal1
            // 
            resources.ApplyResources(this.txtCreditTotal1, "txtCreditTotal1");
            this.txtCreditTotal1.BackColor = System.Drawing.Color.White;
            this.txtCreditTotal1.Name = "txtCreditTotal1";
            this.txtCreditTotal1.ReadOnly = true;
            this.txtCreditTotal1.TabStop = false;
            this.toolTip1.SetToolTip(this.txtCreditTotal1, resources.GetString("txtCreditTotal1.ToolTip"));
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            this.toolTip1.SetToolTip(this.label70, resources.GetString("label70.ToolTip"));
            // 
            // txtDebitTotal1
            // 
            resources.ApplyResources(this.txtDebitTotal1, "txtDebitTotal1");
            this.txtDebitTotal1.BackColor = System.Drawing.Color.White;
            this.txtDebitTotal1.Name = "txtDebitTotal1";
            this.txtDebitTotal1.ReadOnly = true;
            this.txtDebitTotal1.TabStop = false;
            this.toolTip1.SetToolTip(this.txtDebitTotal1, resources.GetString("txtDebitTotal1.ToolTip"));
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView1.GridColor = System.Drawing.Color.Silver;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip"));
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick_1);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit_1);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter_1);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting_1);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave_1);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick_1);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting_1);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick_1);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing_1);
            this.dataGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown_1);
            // 
            // tabPage8
            // 
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage8.Controls.Add(this.btnLoadFactor);
            this.tabPage8.Controls.Add(this.chkCrn);
            this.tabPage8.Controls.Add(this.chkTaxNo);
            this.tabPage8.Controls.Add(this.chkLoc);
            this.tabPage8.Controls.Add(this.chkPrdType);
            this.tabPage8.Controls.Add(this.chkTaxType);
            this.tabPage8.Controls.Add(this.label39);
            this.tabPage8.Controls.Add(this.panel10);
            this.tabPage8.Controls.Add(this.label37);
            this.tabPage8.Controls.Add(this.txtTax);
            this.tabPage8.Controls.Add(this.label38);
            this.tabPage8.Controls.Add(this.button2);
            this.tabPage8.Controls.Add(this.txtTaxName);
            this.tabPage8.Controls.Add(this.txtTaxID);
            this.tabPage8.Controls.Add(this.panel9);
            this.tabPage8.Name = "tabPage8";
            this.toolTip1.SetToolTip(this.tabPage8, resources.GetString("tabPage8.ToolTip"));
            // 
            // chkCrn
            // 
            resources.ApplyResources(this.chkCrn, "chkCrn");
            this.chkCrn.Name = "chkCrn";
            this.toolTip1.SetToolTip(this.chkCrn, resources.GetString("chkCrn.ToolTip"));
            this.chkCrn.UseVisualStyleBackColor = true;
            // 
            // chkTaxNo
            // 
            resources.ApplyResources(this.chkTaxNo, "chkTaxNo");
            this.chkTaxNo.Name = "chkTaxNo";
            this.toolTip1.SetToolTip(this.chkTaxNo, resources.GetString("chkTaxNo.ToolTip"));
            this.chkTaxNo.UseVisualStyleBackColor = true;
            // 
            // chkLoc
            // 
            resources.ApplyResources(this.chkLoc, "chkLoc");
            this.chkLoc.Name = "chkLoc";
            this.toolTip1.SetToolTip(this.chkLoc, resources.GetString("chkLoc.ToolTip"));
            this.chkLoc.UseVisualStyleBackColor = true;
            // 
            // chkPrdType
            // 
            resources.ApplyResources(this.chkPrdType, "chkPrdType");
            this.chkPrdType.Name = "chkPrdType";
            this.toolTip1.SetToolTip(this.chkPrdType, resources.GetString("chkPrdType.ToolTip"));
            this.chkPrdType.UseVisualStyleBackColor = true;
            // 
            // chkTaxType
            // 
            resources.ApplyResources(this.chkTaxType, "chkTaxType");
            this.chkTaxType.Name = "chkTaxType";
            this.toolTip1.SetToolTip(this.chkTaxType, resources.GetString("chkTaxType.ToolTip"));
            this.chkTaxType.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Name = "label39";
            this.toolTip1.SetToolTip(this.label39, resources.GetString("label39.ToolTip"));
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Name = "panel10";
            this.toolTip1.SetToolTip(this.panel10, resources.GetString("panel10.ToolTip"));
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.toolTip1.SetToolTip(this.label37, resources.GetString("label37.ToolTip"));
            // 
            // txtTax
            // 
            resources.ApplyResources(this.txtTax, "txtTax");
            this.txtTax.Name = "txtTax";
            this.toolTip1.SetToolTip(this.txtTax, resources.GetString("txtTax.ToolTip"));
            this.txtTax.Leave += new System.EventHandler(this.txtTax_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Name = "label38";
            this.toolTip1.SetToolTip(this.label38, resources.GetString("label38.ToolTip"));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.TabStop = false;
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtTaxName
            // 
            resources.ApplyResources(this.txtTaxName, "txtTaxName");
            this.txtTaxName.BackColor = System.Drawing.Color.White;
            this.txtTaxName.Name = "txtTaxName";
            this.txtTaxName.ReadOnly = true;
            this.txtTaxName.TabStop = false;
            this.toolTip1.SetToolTip(this.txtTaxName, resources.GetString("txtTaxName.ToolTip"));
            // 
            // txtTaxID
            // 
            resources.ApplyResources(this.txtTaxID, "txtTaxID");
            this.txtTaxID.BackColor = System.Drawing.Color.White;
            this.txtTaxID.Name = "txtTaxID";
            this.toolTip1.SetToolTip(this.txtTaxID, resources.GetString("txtTaxID.ToolTip"));
            this.txtTaxID.Leave += new System.EventHandler(this.txtTaxID_Leave);
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.chkAddTax);
            this.panel9.Name = "panel9";
            this.toolTip1.SetToolTip(this.panel9, resources.GetString("panel9.ToolTip"));
            // 
            // chkAddTax
            // 
            resources.ApplyResources(this.chkAddTax, "chkAddTax");
            this.chkAddTax.Name = "chkAddTax";
            this.toolTip1.SetToolTip(this.chkAddTax, resources.GetString("chkAddTax.ToolTip"));
            this.chkAddTax.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnVewJournal});
            this.toolStrip2.Name = "toolStrip2";
            this.toolTip1.SetToolTip(this.toolStrip2, resources.GetString("toolStrip2.ToolTip"));
            // 
            // btnSwtch
            // 
            resources.ApplyResources(this.btnSwtch, "btnSwtch");
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnVewJournal
            // 
            resources.ApplyResources(this.btnVewJournal, "btnVewJournal");
            this.btnVewJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVewJournal.Name = "btnVewJournal";
            this.btnVewJournal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnVewJournal.Click += new System.EventHandler(this.btnVewJournal_Click);
            // 
            // lblRes
            // 
            resources.ApplyResources(this.lblRes, "lblRes");
            this.lblRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblRes.ForeColor = System.Drawing.Color.Yellow;
            this.lblRes.Name = "lblRes";
            this.toolTip1.SetToolTip(this.lblRes, resources.GetString("lblRes.ToolTip"));
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip2, resources.GetString("contextMenuStrip2.ToolTip"));
            // 
            // btnSumCol
            // 
            resources.ApplyResources(this.btnSumCol, "btnSumCol");
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Name = "tabControl2";
            this.toolTip1.SetToolTip(this.tabControl2, resources.GetString("tabControl2.ToolTip"));
            // 
            // contextMenuImprtExel
            // 
            resources.ApplyResources(this.contextMenuImprtExel, "contextMenuImprtExel");
            this.contextMenuImprtExel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportTable,
            this.MenuItemImportColumn});
            this.contextMenuImprtExel.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuImprtExel, resources.GetString("contextMenuImprtExel.ToolTip"));
            // 
            // MenuItemImportTable
            // 
            resources.ApplyResources(this.MenuItemImportTable, "MenuItemImportTable");
            this.MenuItemImportTable.Name = "MenuItemImportTable";
            this.MenuItemImportTable.Click += new System.EventHandler(this.MenuItemImportTable_Click);
            // 
            // MenuItemImportColumn
            // 
            resources.ApplyResources(this.MenuItemImportColumn, "MenuItemImportColumn");
            this.MenuItemImportColumn.Name = "MenuItemImportColumn";
            this.MenuItemImportColumn.Click += new System.EventHandler(this.MenuItemImportColumn_Click);
            // 
            // lblChecked
            // 
            resources.ApplyResources(this.lblChecked, "lblChecked");
            this.lblChecked.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblChecked.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChecked.Name = "lblChecked";
            this.toolTip1.SetToolTip(this.lblChecked, resources.GetString("lblChecked.ToolTip"));
            // 
            // sfd
            // 
            resources.ApplyResources(this.sfd, "sfd");
            // 
            // frmPruchVoucher
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblChecked);
            this.Controls.Add(this.btnSerachPrj);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.btnEmportFromExel);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnAccStatment);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnFullSecreen);
            this.Name = "frmPruchVoucher";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPruchVoucher_FormClosing);
            this.Load += new System.EventHandler(this.frmPruchVoucher_Load);
            this.Shown += new System.EventHandler(this.frmPruchVoucher_Shown);
            this.Enter += new System.EventHandler(this.frmPruchVoucher_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPruchVoucher_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuImprtExel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
