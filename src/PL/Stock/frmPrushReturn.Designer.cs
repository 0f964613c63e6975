using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Text;
namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrushReturn));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnChkSort = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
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
            this.btnPost = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnTax = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnGetPrd = new System.Windows.Forms.Button();
            this.btnFreez = new System.Windows.Forms.Button();
            this.btnAsmKit = new System.Windows.Forms.Button();
            this.btnAddPrdSerial = new System.Windows.Forms.Button();
            this.btnAmtIncTax = new System.Windows.Forms.Button();
            this.btnImportFrmOther = new System.Windows.Forms.Button();
            this.btnBookPass = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnCostSetting = new System.Windows.Forms.Button();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtDetles3 = new System.Windows.Forms.TextBox();
            this.txtDetles2 = new System.Windows.Forms.TextBox();
            this.txtDetles1 = new System.Windows.Forms.TextBox();
            this.txtDetles = new System.Windows.Forms.TextBox();
            this.txtRDescounName = new System.Windows.Forms.TextBox();
            this.txtRDescounID = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDescounName = new System.Windows.Forms.TextBox();
            this.txtDescounID = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSalesName = new System.Windows.Forms.TextBox();
            this.txtSalesID = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtCashName = new System.Windows.Forms.TextBox();
            this.txtCashID = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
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
            this.label19 = new System.Windows.Forms.Label();
            this.cmbPayWay = new System.Windows.Forms.ComboBox();
            this.btnStor = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lblGrandAmoun = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.txtBook = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkNetWtax = new System.Windows.Forms.CheckBox();
            this.chkTaxFact = new System.Windows.Forms.CheckBox();
            this.chkCastPrj = new System.Windows.Forms.CheckBox();
            this.chkTax = new System.Windows.Forms.CheckBox();
            this.chkDelyNo = new System.Windows.Forms.CheckBox();
            this.ChkQty1 = new System.Windows.Forms.CheckBox();
            this.chkDelyDate = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ChkQty = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.chkRak = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPartNum = new System.Windows.Forms.CheckBox();
            this.chkSN = new System.Windows.Forms.CheckBox();
            this.chkExpiryDate = new System.Windows.Forms.CheckBox();
            this.chkStor = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtCostCenterID = new System.Windows.Forms.TextBox();
            this.txtCostCenterName = new System.Windows.Forms.TextBox();
            this.btnSearchCost = new System.Windows.Forms.Button();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.btnOrgin = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.lblQtyStock = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVoucherInfo = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblDescountTotal = new System.Windows.Forms.Label();
            this.lblRDescount = new System.Windows.Forms.Label();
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
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnVewJournal = new System.Windows.Forms.ToolStripButton();
            this.lblRes = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.contextMenuImprtExel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemImportTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.lblChecked = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chkSaveCast = new System.Windows.Forms.CheckBox();
            this.chkSaveStor = new System.Windows.Forms.CheckBox();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuImprtExel.SuspendLayout();
            this.panel15.SuspendLayout();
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
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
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
            // btnPrintGroup
            // 
            resources.ApplyResources(this.btnPrintGroup, "btnPrintGroup");
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPrintGroup, resources.GetString("btnPrintGroup.ToolTip"));
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnChkSort
            // 
            resources.ApplyResources(this.btnChkSort, "btnChkSort");
            this.btnChkSort.Name = "btnChkSort";
            this.toolTip1.SetToolTip(this.btnChkSort, resources.GetString("btnChkSort.ToolTip"));
            this.btnChkSort.UseVisualStyleBackColor = true;
            this.btnChkSort.Click += new System.EventHandler(this.btnChkSort_Click);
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
            // btnPost
            // 
            resources.ApplyResources(this.btnPost, "btnPost");
            this.btnPost.Name = "btnPost";
            this.btnPost.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPost, resources.GetString("btnPost.ToolTip"));
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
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
            // btnSort
            // 
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.Name = "btnSort";
            this.toolTip1.SetToolTip(this.btnSort, resources.GetString("btnSort.ToolTip"));
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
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
            // btnAmtIncTax
            // 
            resources.ApplyResources(this.btnAmtIncTax, "btnAmtIncTax");
            this.btnAmtIncTax.Name = "btnAmtIncTax";
            this.btnAmtIncTax.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnAmtIncTax, resources.GetString("btnAmtIncTax.ToolTip"));
            this.btnAmtIncTax.UseVisualStyleBackColor = true;
            this.btnAmtIncTax.Click += new System.EventHandler(this.btnAmtIncTax_Click);
            // 
            // btnImportFrmOther
            // 
            resources.ApplyResources(this.btnImportFrmOther, "btnImportFrmOther");
            this.btnImportFrmOther.Name = "btnImportFrmOther";
            this.btnImportFrmOther.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnImportFrmOther, resources.GetString("btnImportFrmOther.ToolTip"));
            this.btnImportFrmOther.UseVisualStyleBackColor = true;
            this.btnImportFrmOther.Click += new System.EventHandler(this.btnImportFrmOther_Click_1);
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
            // btnFastReprt
            // 
            resources.ApplyResources(this.btnFastReprt, "btnFastReprt");
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFastReprt, resources.GetString("btnFastReprt.ToolTip"));
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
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
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.txtDetles3);
            this.tabPage2.Controls.Add(this.txtDetles2);
            this.tabPage2.Controls.Add(this.txtDetles1);
            this.tabPage2.Controls.Add(this.txtDetles);
            this.tabPage2.Controls.Add(this.txtRDescounName);
            this.tabPage2.Controls.Add(this.txtRDescounID);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.btnSearch4);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.txtDescounName);
            this.tabPage2.Controls.Add(this.txtDescounID);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.txtSalesName);
            this.tabPage2.Controls.Add(this.txtSalesID);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.txtCashName);
            this.tabPage2.Controls.Add(this.txtCashID);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.btnSearch3);
            this.tabPage2.Controls.Add(this.btnSearch2);
            this.tabPage2.Controls.Add(this.btnSearch1);
            this.tabPage2.Controls.Add(this.panel7);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // txtDetles3
            // 
            this.txtDetles3.BackColor = System.Drawing.Color.White;
            this.txtDetles3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDetles3, "txtDetles3");
            this.txtDetles3.Name = "txtDetles3";
            // 
            // txtDetles2
            // 
            this.txtDetles2.BackColor = System.Drawing.Color.White;
            this.txtDetles2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDetles2, "txtDetles2");
            this.txtDetles2.Name = "txtDetles2";
            // 
            // txtDetles1
            // 
            this.txtDetles1.BackColor = System.Drawing.Color.White;
            this.txtDetles1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDetles1, "txtDetles1");
            this.txtDetles1.Name = "txtDetles1";
            // 
            // txtDetles
            // 
            this.txtDetles.BackColor = System.Drawing.Color.White;
            this.txtDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDetles, "txtDetles");
            this.txtDetles.Name = "txtDetles";
            // 
            // txtRDescounName
            // 
            this.txtRDescounName.BackColor = System.Drawing.Color.White;
            this.txtRDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRDescounName, "txtRDescounName");
            this.txtRDescounName.Name = "txtRDescounName";
            this.txtRDescounName.ReadOnly = true;
            // 
            // txtRDescounID
            // 
            resources.ApplyResources(this.txtRDescounID, "txtRDescounID");
            this.txtRDescounID.Name = "txtRDescounID";
            this.txtRDescounID.Leave += new System.EventHandler(this.txtRDescounID_Leave);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // btnSearch4
            // 
            resources.ApplyResources(this.btnSearch4, "btnSearch4");
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.TabStop = false;
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // txtDescounName
            // 
            this.txtDescounName.BackColor = System.Drawing.Color.White;
            this.txtDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDescounName, "txtDescounName");
            this.txtDescounName.Name = "txtDescounName";
            this.txtDescounName.ReadOnly = true;
            // 
            // txtDescounID
            // 
            resources.ApplyResources(this.txtDescounID, "txtDescounID");
            this.txtDescounID.Name = "txtDescounID";
            this.txtDescounID.Leave += new System.EventHandler(this.txtDescounID_Leave);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // txtSalesName
            // 
            this.txtSalesName.BackColor = System.Drawing.Color.White;
            this.txtSalesName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSalesName, "txtSalesName");
            this.txtSalesName.Name = "txtSalesName";
            this.txtSalesName.ReadOnly = true;
            // 
            // txtSalesID
            // 
            resources.ApplyResources(this.txtSalesID, "txtSalesID");
            this.txtSalesID.Name = "txtSalesID";
            this.txtSalesID.Leave += new System.EventHandler(this.txtSalesID_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtCashName
            // 
            this.txtCashName.BackColor = System.Drawing.Color.White;
            this.txtCashName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCashName, "txtCashName");
            this.txtCashName.Name = "txtCashName";
            this.txtCashName.ReadOnly = true;
            // 
            // txtCashID
            // 
            resources.ApplyResources(this.txtCashID, "txtCashID");
            this.txtCashID.Name = "txtCashID";
            this.txtCashID.Leave += new System.EventHandler(this.txtCashID_Leave);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // btnSearch3
            // 
            resources.ApplyResources(this.btnSearch3, "btnSearch3");
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // btnSearch2
            // 
            resources.ApplyResources(this.btnSearch2, "btnSearch2");
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // btnSearch1
            // 
            resources.ApplyResources(this.btnSearch1, "btnSearch1");
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.TabStop = false;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // txtBookName
            // 
            resources.ApplyResources(this.txtBookName, "txtBookName");
            this.txtBookName.Name = "txtBookName";
            // 
            // txtLastIntID
            // 
            resources.ApplyResources(this.txtLastIntID, "txtLastIntID");
            this.txtLastIntID.Name = "txtLastIntID";
            // 
            // txtStartNo
            // 
            resources.ApplyResources(this.txtStartNo, "txtStartNo");
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.ReadOnly = true;
            // 
            // txtBookNo
            // 
            resources.ApplyResources(this.txtBookNo, "txtBookNo");
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.ReadOnly = true;
            // 
            // txtPosition
            // 
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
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
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbPayWay
            // 
            this.cmbPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbPayWay, "cmbPayWay");
            this.cmbPayWay.FormattingEnabled = true;
            this.cmbPayWay.Items.AddRange(new object[] {
            resources.GetString("cmbPayWay.Items"),
            resources.GetString("cmbPayWay.Items1"),
            resources.GetString("cmbPayWay.Items2")});
            this.cmbPayWay.Name = "cmbPayWay";
            this.cmbPayWay.TabStop = false;
            // 
            // btnStor
            // 
            this.btnStor.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnStor, "btnStor");
            this.btnStor.Name = "btnStor";
            this.btnStor.UseVisualStyleBackColor = false;
            this.btnStor.Click += new System.EventHandler(this.btnStor_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccID, "txtAccID");
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblGrandAmoun
            // 
            resources.ApplyResources(this.lblGrandAmoun, "lblGrandAmoun");
            this.lblGrandAmoun.Name = "lblGrandAmoun";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtDoc
            // 
            this.txtDoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDoc, "txtDoc");
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblPost
            // 
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.lblPost, "lblPost");
            this.lblPost.Name = "lblPost";
            // 
            // txtBook
            // 
            this.txtBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtBook, "txtBook");
            this.txtBook.Name = "txtBook";
            this.txtBook.ReadOnly = true;
            this.txtBook.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtEntNo
            // 
            this.txtEntNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtEntNo, "txtEntNo");
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            this.txtEntNo.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.tabControl3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // tabControl3
            // 
            resources.ApplyResources(this.tabControl3, "tabControl3");
            this.tabControl3.Controls.Add(this.tabPage4);
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.chkNetWtax);
            this.tabPage4.Controls.Add(this.chkTaxFact);
            this.tabPage4.Controls.Add(this.chkCastPrj);
            this.tabPage4.Controls.Add(this.chkTax);
            this.tabPage4.Controls.Add(this.chkDelyNo);
            this.tabPage4.Controls.Add(this.ChkQty1);
            this.tabPage4.Controls.Add(this.chkDelyDate);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.ChkQty);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.chkRemarks);
            this.tabPage4.Controls.Add(this.chkRak);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // chkNetWtax
            // 
            resources.ApplyResources(this.chkNetWtax, "chkNetWtax");
            this.chkNetWtax.Name = "chkNetWtax";
            this.chkNetWtax.UseVisualStyleBackColor = true;
            // 
            // chkTaxFact
            // 
            resources.ApplyResources(this.chkTaxFact, "chkTaxFact");
            this.chkTaxFact.Name = "chkTaxFact";
            this.chkTaxFact.UseVisualStyleBackColor = true;
            // 
            // chkCastPrj
            // 
            resources.ApplyResources(this.chkCastPrj, "chkCastPrj");
            this.chkCastPrj.Name = "chkCastPrj";
            this.chkCastPrj.UseVisualStyleBackColor = true;
            // 
            // chkTax
            // 
            resources.ApplyResources(this.chkTax, "chkTax");
            this.chkTax.Name = "chkTax";
            this.chkTax.UseVisualStyleBackColor = true;
            // 
            // chkDelyNo
            // 
            resources.ApplyResources(this.chkDelyNo, "chkDelyNo");
            this.chkDelyNo.Name = "chkDelyNo";
            this.chkDelyNo.UseVisualStyleBackColor = true;
            // 
            // ChkQty1
            // 
            resources.ApplyResources(this.ChkQty1, "ChkQty1");
            this.ChkQty1.Name = "ChkQty1";
            this.ChkQty1.UseVisualStyleBackColor = true;
            // 
            // chkDelyDate
            // 
            resources.ApplyResources(this.chkDelyDate, "chkDelyDate");
            this.chkDelyDate.Name = "chkDelyDate";
            this.chkDelyDate.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // ChkQty
            // 
            resources.ApplyResources(this.ChkQty, "ChkQty");
            this.ChkQty.Name = "ChkQty";
            this.ChkQty.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label29.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // chkRemarks
            // 
            resources.ApplyResources(this.chkRemarks, "chkRemarks");
            this.chkRemarks.Name = "chkRemarks";
            this.chkRemarks.UseVisualStyleBackColor = true;
            // 
            // chkRak
            // 
            resources.ApplyResources(this.chkRak, "chkRak");
            this.chkRak.Name = "chkRak";
            this.chkRak.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label28.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkPartNum);
            this.panel1.Controls.Add(this.chkSN);
            this.panel1.Controls.Add(this.chkExpiryDate);
            this.panel1.Controls.Add(this.chkStor);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkPartNum
            // 
            resources.ApplyResources(this.chkPartNum, "chkPartNum");
            this.chkPartNum.Name = "chkPartNum";
            this.chkPartNum.UseVisualStyleBackColor = true;
            // 
            // chkSN
            // 
            resources.ApplyResources(this.chkSN, "chkSN");
            this.chkSN.Name = "chkSN";
            this.chkSN.UseVisualStyleBackColor = true;
            // 
            // chkExpiryDate
            // 
            resources.ApplyResources(this.chkExpiryDate, "chkExpiryDate");
            this.chkExpiryDate.Name = "chkExpiryDate";
            this.chkExpiryDate.UseVisualStyleBackColor = true;
            // 
            // chkStor
            // 
            resources.ApplyResources(this.chkStor, "chkStor");
            this.chkStor.Name = "chkStor";
            this.chkStor.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage5.Controls.Add(this.label56);
            this.tabPage5.Controls.Add(this.panel15);
            this.tabPage5.Controls.Add(this.cmbDefultPrice);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.btnCostSetting);
            this.tabPage5.Controls.Add(this.btnFastReprt);
            this.tabPage5.Controls.Add(this.btnBookPass);
            this.tabPage5.Controls.Add(this.btnFreez);
            this.tabPage5.Controls.Add(this.txtRound);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.txtDocName);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Controls.Add(this.btnSelectReport);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.chkEnglish);
            this.tabPage5.Controls.Add(this.btnTax);
            this.tabPage5.Controls.Add(this.btnDeleteAll);
            this.tabPage5.Controls.Add(this.btnSort);
            this.tabPage5.Controls.Add(this.btnPrintGroup);
            this.tabPage5.Controls.Add(this.btnPost);
            this.tabPage5.Controls.Add(this.btnChkSort);
            this.tabPage5.Controls.Add(this.btnUnPostAll);
            this.tabPage5.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefultPrice.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtRound
            // 
            resources.ApplyResources(this.txtRound, "txtRound");
            this.txtRound.Name = "txtRound";
            this.txtRound.Leave += new System.EventHandler(this.txtRound_Leave);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label11.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtDocName
            // 
            resources.ApplyResources(this.txtDocName, "txtDocName");
            this.txtDocName.Name = "txtDocName";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label20.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btnSelectReport
            // 
            resources.ApplyResources(this.btnSelectReport, "btnSelectReport");
            this.btnSelectReport.Name = "btnSelectReport";
            this.btnSelectReport.UseVisualStyleBackColor = true;
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label12.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // chkEnglish
            // 
            resources.ApplyResources(this.chkEnglish, "chkEnglish");
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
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
            this.tabPage1.Controls.Add(this.btnAmtIncTax);
            this.tabPage1.Controls.Add(this.btnAddPrdSerial);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.btnAsmKit);
            this.tabPage1.Controls.Add(this.btnOrgin);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lblQtyStock);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txtSno);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtVoucherInfo);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.lblDescountTotal);
            this.tabPage1.Controls.Add(this.lblRDescount);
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
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtBookName);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.tabPage1.Controls.Add(this.txtLastIntID);
            this.tabPage1.Controls.Add(this.txtStartNo);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.tabPage1.Controls.Add(this.txtBookNo);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.lblGrandAmoun);
            this.tabPage1.Controls.Add(this.btnDuplicateAll);
            this.tabPage1.Controls.Add(this.btnAddNewRow);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtDoc);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblPost);
            this.tabPage1.Controls.Add(this.txtBook);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtEntNo);
            this.tabPage1.Controls.Add(this.btnMoveDown);
            this.tabPage1.Controls.Add(this.DGV_voucher);
            this.tabPage1.Controls.Add(this.btnMoveUp);
            this.tabPage1.Controls.Add(this.btnInertRow);
            this.tabPage1.Controls.Add(this.btnDelRow);
            this.tabPage1.Controls.Add(this.btnDuplicate);
            this.tabPage1.Name = "tabPage1";
            // 
            // chkChecked
            // 
            resources.ApplyResources(this.chkChecked, "chkChecked");
            this.chkChecked.BackColor = System.Drawing.Color.Transparent;
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.UseVisualStyleBackColor = false;
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // txtCostCenterID
            // 
            this.txtCostCenterID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCostCenterID, "txtCostCenterID");
            this.txtCostCenterID.Name = "txtCostCenterID";
            this.txtCostCenterID.Leave += new System.EventHandler(this.txtCostCenterID_Leave);
            // 
            // txtCostCenterName
            // 
            this.txtCostCenterName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCostCenterName, "txtCostCenterName");
            this.txtCostCenterName.Name = "txtCostCenterName";
            this.txtCostCenterName.ReadOnly = true;
            this.txtCostCenterName.TabStop = false;
            // 
            // btnSearchCost
            // 
            resources.ApplyResources(this.btnSearchCost, "btnSearchCost");
            this.btnSearchCost.Name = "btnSearchCost";
            this.btnSearchCost.TabStop = false;
            this.btnSearchCost.UseVisualStyleBackColor = true;
            this.btnSearchCost.Click += new System.EventHandler(this.btnSearchCost_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // btnOrgin
            // 
            this.btnOrgin.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnOrgin, "btnOrgin");
            this.btnOrgin.Name = "btnOrgin";
            this.btnOrgin.UseVisualStyleBackColor = false;
            this.btnOrgin.Click += new System.EventHandler(this.btnOrgin_Click);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lblQtyStock
            // 
            this.lblQtyStock.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.lblQtyStock, "lblQtyStock");
            this.lblQtyStock.Name = "lblQtyStock";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txtSno
            // 
            this.txtSno.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSno, "txtSno");
            this.txtSno.Name = "txtSno";
            this.txtSno.Leave += new System.EventHandler(this.txtSno_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtVoucherInfo
            // 
            this.txtVoucherInfo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtVoucherInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtVoucherInfo, "txtVoucherInfo");
            this.txtVoucherInfo.Name = "txtVoucherInfo";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // lblDescountTotal
            // 
            resources.ApplyResources(this.lblDescountTotal, "lblDescountTotal");
            this.lblDescountTotal.BackColor = System.Drawing.Color.White;
            this.lblDescountTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescountTotal.Name = "lblDescountTotal";
            // 
            // lblRDescount
            // 
            resources.ApplyResources(this.lblRDescount, "lblRDescount");
            this.lblRDescount.BackColor = System.Drawing.Color.White;
            this.lblRDescount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRDescount.Name = "lblRDescount";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Name = "label25";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Name = "label23";
            // 
            // lblTax5Value
            // 
            resources.ApplyResources(this.lblTax5Value, "lblTax5Value");
            this.lblTax5Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax5Value.Name = "lblTax5Value";
            // 
            // lblTax4Value
            // 
            resources.ApplyResources(this.lblTax4Value, "lblTax4Value");
            this.lblTax4Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax4Value.Name = "lblTax4Value";
            // 
            // lblTax3Value
            // 
            resources.ApplyResources(this.lblTax3Value, "lblTax3Value");
            this.lblTax3Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax3Value.Name = "lblTax3Value";
            // 
            // lblTax2Value
            // 
            resources.ApplyResources(this.lblTax2Value, "lblTax2Value");
            this.lblTax2Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax2Value.Name = "lblTax2Value";
            // 
            // lblTax1Value
            // 
            resources.ApplyResources(this.lblTax1Value, "lblTax1Value");
            this.lblTax1Value.BackColor = System.Drawing.Color.Transparent;
            this.lblTax1Value.Name = "lblTax1Value";
            // 
            // lblTax5Name
            // 
            resources.ApplyResources(this.lblTax5Name, "lblTax5Name");
            this.lblTax5Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax5Name.Name = "lblTax5Name";
            // 
            // lblTax4Name
            // 
            resources.ApplyResources(this.lblTax4Name, "lblTax4Name");
            this.lblTax4Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax4Name.Name = "lblTax4Name";
            // 
            // lblTax3Name
            // 
            resources.ApplyResources(this.lblTax3Name, "lblTax3Name");
            this.lblTax3Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax3Name.Name = "lblTax3Name";
            // 
            // lblTax2Name
            // 
            resources.ApplyResources(this.lblTax2Name, "lblTax2Name");
            this.lblTax2Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax2Name.Name = "lblTax2Name";
            // 
            // lblTax1Name
            // 
            resources.ApplyResources(this.lblTax1Name, "lblTax1Name");
            this.lblTax1Name.BackColor = System.Drawing.Color.Transparent;
            this.lblTax1Name.Name = "lblTax1Name";
            // 
            // chkTax5
            // 
            resources.ApplyResources(this.chkTax5, "chkTax5");
            this.chkTax5.Name = "chkTax5";
            this.chkTax5.UseVisualStyleBackColor = true;
            this.chkTax5.CheckedChanged += new System.EventHandler(this.chkTax5_CheckedChanged);
            // 
            // chkTax4
            // 
            resources.ApplyResources(this.chkTax4, "chkTax4");
            this.chkTax4.Name = "chkTax4";
            this.chkTax4.UseVisualStyleBackColor = true;
            this.chkTax4.CheckedChanged += new System.EventHandler(this.chkTax4_CheckedChanged);
            // 
            // chkTax3
            // 
            resources.ApplyResources(this.chkTax3, "chkTax3");
            this.chkTax3.Name = "chkTax3";
            this.chkTax3.UseVisualStyleBackColor = true;
            this.chkTax3.CheckedChanged += new System.EventHandler(this.chkTax3_CheckedChanged);
            // 
            // chkTax2
            // 
            resources.ApplyResources(this.chkTax2, "chkTax2");
            this.chkTax2.Name = "chkTax2";
            this.chkTax2.UseVisualStyleBackColor = true;
            this.chkTax2.CheckedChanged += new System.EventHandler(this.chkTax2_CheckedChanged);
            // 
            // chkTax1
            // 
            resources.ApplyResources(this.chkTax1, "chkTax1");
            this.chkTax1.Name = "chkTax1";
            this.chkTax1.UseVisualStyleBackColor = true;
            this.chkTax1.CheckedChanged += new System.EventHandler(this.chkTax1_CheckedChanged);
            // 
            // lblTaxAmount
            // 
            resources.ApplyResources(this.lblTaxAmount, "lblTaxAmount");
            this.lblTaxAmount.BackColor = System.Drawing.Color.White;
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTaxAmount.Name = "lblTaxAmount";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblQtyCount
            // 
            resources.ApplyResources(this.lblQtyCount, "lblQtyCount");
            this.lblQtyCount.BackColor = System.Drawing.Color.White;
            this.lblQtyCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyCount.Name = "lblQtyCount";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtGenTotal
            // 
            resources.ApplyResources(this.txtGenTotal, "txtGenTotal");
            this.txtGenTotal.BackColor = System.Drawing.Color.Aquamarine;
            this.txtGenTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGenTotal.Name = "txtGenTotal";
            // 
            // txtSubTotal
            // 
            resources.ApplyResources(this.txtSubTotal, "txtSubTotal");
            this.txtSubTotal.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubTotal.Name = "txtSubTotal";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Aquamarine;
            this.label16.Name = "label16";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Name = "label14";
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DGV_voucher, "DGV_voucher");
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
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnVewJournal});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnSwtch, "btnSwtch");
            this.btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnVewJournal
            // 
            this.btnVewJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnVewJournal, "btnVewJournal");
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
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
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
            // 
            // contextMenuImprtExel
            // 
            resources.ApplyResources(this.contextMenuImprtExel, "contextMenuImprtExel");
            this.contextMenuImprtExel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportTable,
            this.MenuItemImportColumn});
            this.contextMenuImprtExel.Name = "contextMenuStrip1";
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
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label56.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.chkSaveCast);
            this.panel15.Controls.Add(this.chkSaveStor);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // chkSaveCast
            // 
            resources.ApplyResources(this.chkSaveCast, "chkSaveCast");
            this.chkSaveCast.Name = "chkSaveCast";
            this.chkSaveCast.UseVisualStyleBackColor = true;
            // 
            // chkSaveStor
            // 
            resources.ApplyResources(this.chkSaveStor, "chkSaveStor");
            this.chkSaveStor.Name = "chkSaveStor";
            this.chkSaveStor.UseVisualStyleBackColor = true;
            // 
            // frmPrushReturn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblChecked);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnEmportFromExel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAccStatment);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnFullSecreen);
            this.Name = "frmPrushReturn";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrushReturn_FormClosing);
            this.Load += new System.EventHandler(this.frmPrushReturn_Load);
            this.Shown += new System.EventHandler(this.frmPrushReturn_Shown);
            this.Enter += new System.EventHandler(this.frmPrushReturn_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrushReturn_KeyDown);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuImprtExel.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
