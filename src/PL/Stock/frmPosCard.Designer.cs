namespace ALTENIX.PL.Stock
{
    partial class frmPosCard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosCard));
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.btnGetPcName = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.txtPcName = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label43 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbLIFO = new System.Windows.Forms.RadioButton();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbFIFO = new System.Windows.Forms.RadioButton();
            this.label39 = new System.Windows.Forms.Label();
            this.txtStockAccID = new System.Windows.Forms.TextBox();
            this.btnSearch12 = new System.Windows.Forms.Button();
            this.txtStockAccName = new System.Windows.Forms.TextBox();
            this.txtStockDetales = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtCostAccID = new System.Windows.Forms.TextBox();
            this.btnSearch11 = new System.Windows.Forms.Button();
            this.txtCostAccName = new System.Windows.Forms.TextBox();
            this.txtCostDetales = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtSupCashAccID = new System.Windows.Forms.TextBox();
            this.btnSearch10 = new System.Windows.Forms.Button();
            this.txtSupCashAccName = new System.Windows.Forms.TextBox();
            this.txtSupCashDetales = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBaksishID = new System.Windows.Forms.TextBox();
            this.btnSearch9 = new System.Windows.Forms.Button();
            this.txtBaksishName = new System.Windows.Forms.TextBox();
            this.txtBaksishDetales = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.txtRSalesID = new System.Windows.Forms.TextBox();
            this.txtRSalesDetles = new System.Windows.Forms.TextBox();
            this.txtRSalesName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtCashCastID = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.txtCashCastName = new System.Windows.Forms.TextBox();
            this.txtCashCastDetles = new System.Windows.Forms.TextBox();
            this.txtDescounID = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.txtCashDetles = new System.Windows.Forms.TextBox();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.txtSalesID = new System.Windows.Forms.TextBox();
            this.txtDescounName = new System.Windows.Forms.TextBox();
            this.txtSalesDetles = new System.Windows.Forms.TextBox();
            this.txtCashID = new System.Windows.Forms.TextBox();
            this.txtDescoundetales = new System.Windows.Forms.TextBox();
            this.txtCashName = new System.Windows.Forms.TextBox();
            this.txtSalesName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMasterName = new System.Windows.Forms.TextBox();
            this.txtVisaName = new System.Windows.Forms.TextBox();
            this.txtMasterID = new System.Windows.Forms.TextBox();
            this.txtMasterDetles = new System.Windows.Forms.TextBox();
            this.txtVisaID = new System.Windows.Forms.TextBox();
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.txtVisaDetles = new System.Windows.Forms.TextBox();
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkPcEqualPosNo = new System.Windows.Forms.CheckBox();
            this.chkCashToCash = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMaxDesc = new System.Windows.Forms.TextBox();
            this.chkPnlPrd = new System.Windows.Forms.CheckBox();
            this.chkMerageRows = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRptPrinter = new System.Windows.Forms.Label();
            this.btnRptPrinter = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.lblPOSRpt = new System.Windows.Forms.Label();
            this.btnSearchRpt = new System.Windows.Forms.Button();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkTaxCol = new System.Windows.Forms.CheckBox();
            this.btnTaxType = new System.Windows.Forms.Button();
            this.rdbImport = new System.Windows.Forms.RadioButton();
            this.rdbLocal = new System.Windows.Forms.RadioButton();
            this.chkPriceIncTax = new System.Windows.Forms.CheckBox();
            this.btnOrgin = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTaxName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTaxPercent = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTaxDetales = new System.Windows.Forms.TextBox();
            this.btnSearch8 = new System.Windows.Forms.Button();
            this.txtTaxID = new System.Windows.Forms.TextBox();
            this.txtTaxeAccName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.rdbBarcodeValue = new System.Windows.Forms.RadioButton();
            this.rdbBarcodeQty = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.TabStop = false;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // btnLastest
            // 
            resources.ApplyResources(this.btnLastest, "btnLastest");
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLastest, resources.GetString("btnLastest.ToolTip"));
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnfirstest
            // 
            resources.ApplyResources(this.btnfirstest, "btnfirstest");
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnfirstest, resources.GetString("btnfirstest.ToolTip"));
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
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
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.MediumSpringGreen;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "البحث عن البطاقة المحددة";
            this.toolTip1.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
            // btnGetPcName
            // 
            resources.ApplyResources(this.btnGetPcName, "btnGetPcName");
            this.btnGetPcName.Name = "btnGetPcName";
            this.btnGetPcName.TabStop = false;
            this.toolTip1.SetToolTip(this.btnGetPcName, resources.GetString("btnGetPcName.ToolTip"));
            this.btnGetPcName.UseVisualStyleBackColor = true;
            this.btnGetPcName.Click += new System.EventHandler(this.btnGetPcName_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // txtID
            // 
            this.txtID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.Name = "txtID";
            this.txtID.Leave += new System.EventHandler(this.txtID_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtCardID
            // 
            resources.ApplyResources(this.txtCardID, "txtCardID");
            this.txtCardID.Name = "txtCardID";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.btnGetPcName);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.txtPcName);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.txtID);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtRemarks);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtPcName
            // 
            this.txtPcName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPcName, "txtPcName");
            this.txtPcName.Name = "txtPcName";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.panel9);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.txtStockAccID);
            this.tabPage2.Controls.Add(this.btnSearch12);
            this.tabPage2.Controls.Add(this.txtStockAccName);
            this.tabPage2.Controls.Add(this.txtStockDetales);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.txtCostAccID);
            this.tabPage2.Controls.Add(this.btnSearch11);
            this.tabPage2.Controls.Add(this.txtCostAccName);
            this.tabPage2.Controls.Add(this.txtCostDetales);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.txtSupCashAccID);
            this.tabPage2.Controls.Add(this.btnSearch10);
            this.tabPage2.Controls.Add(this.txtSupCashAccName);
            this.tabPage2.Controls.Add(this.txtSupCashDetales);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtBaksishID);
            this.tabPage2.Controls.Add(this.btnSearch9);
            this.tabPage2.Controls.Add(this.txtBaksishName);
            this.tabPage2.Controls.Add(this.txtBaksishDetales);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnSearch5);
            this.tabPage2.Controls.Add(this.txtRSalesID);
            this.tabPage2.Controls.Add(this.txtRSalesDetles);
            this.tabPage2.Controls.Add(this.txtRSalesName);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.txtCashCastID);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.btnSearch4);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.txtCashCastName);
            this.tabPage2.Controls.Add(this.txtCashCastDetles);
            this.tabPage2.Controls.Add(this.txtDescounID);
            this.tabPage2.Controls.Add(this.btnSearch3);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.btnSearch2);
            this.tabPage2.Controls.Add(this.txtCashDetles);
            this.tabPage2.Controls.Add(this.btnSearch1);
            this.tabPage2.Controls.Add(this.txtSalesID);
            this.tabPage2.Controls.Add(this.txtDescounName);
            this.tabPage2.Controls.Add(this.txtSalesDetles);
            this.tabPage2.Controls.Add(this.txtCashID);
            this.tabPage2.Controls.Add(this.txtDescoundetales);
            this.tabPage2.Controls.Add(this.txtCashName);
            this.tabPage2.Controls.Add(this.txtSalesName);
            this.tabPage2.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label43.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.rdbLIFO);
            this.panel9.Controls.Add(this.rdbAvg);
            this.panel9.Controls.Add(this.rdbLastPrice);
            this.panel9.Controls.Add(this.rdbFIFO);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // rdbLIFO
            // 
            resources.ApplyResources(this.rdbLIFO, "rdbLIFO");
            this.rdbLIFO.Name = "rdbLIFO";
            this.rdbLIFO.UseVisualStyleBackColor = true;
            // 
            // rdbAvg
            // 
            resources.ApplyResources(this.rdbAvg, "rdbAvg");
            this.rdbAvg.Checked = true;
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.TabStop = true;
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // rdbLastPrice
            // 
            resources.ApplyResources(this.rdbLastPrice, "rdbLastPrice");
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbFIFO
            // 
            resources.ApplyResources(this.rdbFIFO, "rdbFIFO");
            this.rdbFIFO.Name = "rdbFIFO";
            this.rdbFIFO.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtStockAccID
            // 
            this.txtStockAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStockAccID, "txtStockAccID");
            this.txtStockAccID.Name = "txtStockAccID";
            this.txtStockAccID.Leave += new System.EventHandler(this.txtStockAccID_Leave);
            // 
            // btnSearch12
            // 
            resources.ApplyResources(this.btnSearch12, "btnSearch12");
            this.btnSearch12.Name = "btnSearch12";
            this.btnSearch12.TabStop = false;
            this.btnSearch12.UseVisualStyleBackColor = true;
            this.btnSearch12.Click += new System.EventHandler(this.btnSearch12_Click);
            // 
            // txtStockAccName
            // 
            this.txtStockAccName.BackColor = System.Drawing.Color.White;
            this.txtStockAccName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtStockAccName, "txtStockAccName");
            this.txtStockAccName.Name = "txtStockAccName";
            this.txtStockAccName.ReadOnly = true;
            // 
            // txtStockDetales
            // 
            this.txtStockDetales.BackColor = System.Drawing.Color.White;
            this.txtStockDetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtStockDetales, "txtStockDetales");
            this.txtStockDetales.Name = "txtStockDetales";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // txtCostAccID
            // 
            this.txtCostAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCostAccID, "txtCostAccID");
            this.txtCostAccID.Name = "txtCostAccID";
            this.txtCostAccID.Leave += new System.EventHandler(this.txtCostAccID_Leave);
            // 
            // btnSearch11
            // 
            resources.ApplyResources(this.btnSearch11, "btnSearch11");
            this.btnSearch11.Name = "btnSearch11";
            this.btnSearch11.TabStop = false;
            this.btnSearch11.UseVisualStyleBackColor = true;
            this.btnSearch11.Click += new System.EventHandler(this.btnSearch11_Click);
            // 
            // txtCostAccName
            // 
            this.txtCostAccName.BackColor = System.Drawing.Color.White;
            this.txtCostAccName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCostAccName, "txtCostAccName");
            this.txtCostAccName.Name = "txtCostAccName";
            this.txtCostAccName.ReadOnly = true;
            // 
            // txtCostDetales
            // 
            this.txtCostDetales.BackColor = System.Drawing.Color.White;
            this.txtCostDetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCostDetales, "txtCostDetales");
            this.txtCostDetales.Name = "txtCostDetales";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtSupCashAccID
            // 
            this.txtSupCashAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSupCashAccID, "txtSupCashAccID");
            this.txtSupCashAccID.Name = "txtSupCashAccID";
            this.txtSupCashAccID.Leave += new System.EventHandler(this.txtSupCashAccID_Leave);
            // 
            // btnSearch10
            // 
            resources.ApplyResources(this.btnSearch10, "btnSearch10");
            this.btnSearch10.Name = "btnSearch10";
            this.btnSearch10.TabStop = false;
            this.btnSearch10.UseVisualStyleBackColor = true;
            this.btnSearch10.Click += new System.EventHandler(this.btnSearch10_Click);
            // 
            // txtSupCashAccName
            // 
            this.txtSupCashAccName.BackColor = System.Drawing.Color.White;
            this.txtSupCashAccName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSupCashAccName, "txtSupCashAccName");
            this.txtSupCashAccName.Name = "txtSupCashAccName";
            this.txtSupCashAccName.ReadOnly = true;
            // 
            // txtSupCashDetales
            // 
            this.txtSupCashDetales.BackColor = System.Drawing.Color.White;
            this.txtSupCashDetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSupCashDetales, "txtSupCashDetales");
            this.txtSupCashDetales.Name = "txtSupCashDetales";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtBaksishID
            // 
            this.txtBaksishID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtBaksishID, "txtBaksishID");
            this.txtBaksishID.Name = "txtBaksishID";
            this.txtBaksishID.Leave += new System.EventHandler(this.txtBaksishID_Leave);
            // 
            // btnSearch9
            // 
            resources.ApplyResources(this.btnSearch9, "btnSearch9");
            this.btnSearch9.Name = "btnSearch9";
            this.btnSearch9.TabStop = false;
            this.btnSearch9.UseVisualStyleBackColor = true;
            this.btnSearch9.Click += new System.EventHandler(this.btnSearch9_Click);
            // 
            // txtBaksishName
            // 
            this.txtBaksishName.BackColor = System.Drawing.Color.White;
            this.txtBaksishName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBaksishName, "txtBaksishName");
            this.txtBaksishName.Name = "txtBaksishName";
            this.txtBaksishName.ReadOnly = true;
            // 
            // txtBaksishDetales
            // 
            this.txtBaksishDetales.BackColor = System.Drawing.Color.White;
            this.txtBaksishDetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBaksishDetales, "txtBaksishDetales");
            this.txtBaksishDetales.Name = "txtBaksishDetales";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSearch5
            // 
            resources.ApplyResources(this.btnSearch5, "btnSearch5");
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.TabStop = false;
            this.btnSearch5.UseVisualStyleBackColor = true;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            // 
            // txtRSalesID
            // 
            this.txtRSalesID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRSalesID, "txtRSalesID");
            this.txtRSalesID.Name = "txtRSalesID";
            this.txtRSalesID.Leave += new System.EventHandler(this.txtRSalesID_Leave);
            // 
            // txtRSalesDetles
            // 
            this.txtRSalesDetles.BackColor = System.Drawing.Color.White;
            this.txtRSalesDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRSalesDetles, "txtRSalesDetles");
            this.txtRSalesDetles.Name = "txtRSalesDetles";
            // 
            // txtRSalesName
            // 
            this.txtRSalesName.BackColor = System.Drawing.Color.White;
            this.txtRSalesName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtRSalesName, "txtRSalesName");
            this.txtRSalesName.Name = "txtRSalesName";
            this.txtRSalesName.ReadOnly = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtCashCastID
            // 
            this.txtCashCastID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCashCastID, "txtCashCastID");
            this.txtCashCastID.Name = "txtCashCastID";
            this.txtCashCastID.Leave += new System.EventHandler(this.txtCashCastID_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // btnSearch4
            // 
            resources.ApplyResources(this.btnSearch4, "btnSearch4");
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.TabStop = false;
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtCashCastName
            // 
            this.txtCashCastName.BackColor = System.Drawing.Color.White;
            this.txtCashCastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCashCastName, "txtCashCastName");
            this.txtCashCastName.Name = "txtCashCastName";
            this.txtCashCastName.ReadOnly = true;
            // 
            // txtCashCastDetles
            // 
            this.txtCashCastDetles.BackColor = System.Drawing.Color.White;
            this.txtCashCastDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCashCastDetles, "txtCashCastDetles");
            this.txtCashCastDetles.Name = "txtCashCastDetles";
            // 
            // txtDescounID
            // 
            this.txtDescounID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDescounID, "txtDescounID");
            this.txtDescounID.Name = "txtDescounID";
            this.txtDescounID.Leave += new System.EventHandler(this.txtDescounID_Leave);
            // 
            // btnSearch3
            // 
            resources.ApplyResources(this.btnSearch3, "btnSearch3");
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // btnSearch2
            // 
            resources.ApplyResources(this.btnSearch2, "btnSearch2");
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // txtCashDetles
            // 
            this.txtCashDetles.BackColor = System.Drawing.Color.White;
            this.txtCashDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCashDetles, "txtCashDetles");
            this.txtCashDetles.Name = "txtCashDetles";
            // 
            // btnSearch1
            // 
            resources.ApplyResources(this.btnSearch1, "btnSearch1");
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.TabStop = false;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // txtSalesID
            // 
            this.txtSalesID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSalesID, "txtSalesID");
            this.txtSalesID.Name = "txtSalesID";
            this.txtSalesID.Leave += new System.EventHandler(this.txtSalesID_Leave);
            // 
            // txtDescounName
            // 
            this.txtDescounName.BackColor = System.Drawing.Color.White;
            this.txtDescounName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDescounName, "txtDescounName");
            this.txtDescounName.Name = "txtDescounName";
            this.txtDescounName.ReadOnly = true;
            // 
            // txtSalesDetles
            // 
            this.txtSalesDetles.BackColor = System.Drawing.Color.White;
            this.txtSalesDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSalesDetles, "txtSalesDetles");
            this.txtSalesDetles.Name = "txtSalesDetles";
            // 
            // txtCashID
            // 
            this.txtCashID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCashID, "txtCashID");
            this.txtCashID.Name = "txtCashID";
            this.txtCashID.Leave += new System.EventHandler(this.txtCashID_Leave);
            // 
            // txtDescoundetales
            // 
            this.txtDescoundetales.BackColor = System.Drawing.Color.White;
            this.txtDescoundetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDescoundetales, "txtDescoundetales");
            this.txtDescoundetales.Name = "txtDescoundetales";
            // 
            // txtCashName
            // 
            this.txtCashName.BackColor = System.Drawing.Color.White;
            this.txtCashName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCashName, "txtCashName");
            this.txtCashName.Name = "txtCashName";
            this.txtCashName.ReadOnly = true;
            // 
            // txtSalesName
            // 
            this.txtSalesName.BackColor = System.Drawing.Color.White;
            this.txtSalesName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSalesName, "txtSalesName");
            this.txtSalesName.Name = "txtSalesName";
            this.txtSalesName.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtMasterName);
            this.panel1.Controls.Add(this.txtVisaName);
            this.panel1.Controls.Add(this.txtMasterID);
            this.panel1.Controls.Add(this.txtMasterDetles);
            this.panel1.Controls.Add(this.txtVisaID);
            this.panel1.Controls.Add(this.btnSearch7);
            this.panel1.Controls.Add(this.txtVisaDetles);
            this.panel1.Controls.Add(this.btnSearch6);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Name = "label2";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gray;
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Name = "label4";
            // 
            // txtMasterName
            // 
            this.txtMasterName.BackColor = System.Drawing.Color.White;
            this.txtMasterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtMasterName, "txtMasterName");
            this.txtMasterName.Name = "txtMasterName";
            this.txtMasterName.ReadOnly = true;
            // 
            // txtVisaName
            // 
            this.txtVisaName.BackColor = System.Drawing.Color.White;
            this.txtVisaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtVisaName, "txtVisaName");
            this.txtVisaName.Name = "txtVisaName";
            this.txtVisaName.ReadOnly = true;
            // 
            // txtMasterID
            // 
            this.txtMasterID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMasterID, "txtMasterID");
            this.txtMasterID.Name = "txtMasterID";
            this.txtMasterID.Leave += new System.EventHandler(this.txtMasterID_Leave);
            // 
            // txtMasterDetles
            // 
            this.txtMasterDetles.BackColor = System.Drawing.Color.White;
            this.txtMasterDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtMasterDetles, "txtMasterDetles");
            this.txtMasterDetles.Name = "txtMasterDetles";
            // 
            // txtVisaID
            // 
            this.txtVisaID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtVisaID, "txtVisaID");
            this.txtVisaID.Name = "txtVisaID";
            this.txtVisaID.Leave += new System.EventHandler(this.txtVisaID_Leave);
            // 
            // btnSearch7
            // 
            resources.ApplyResources(this.btnSearch7, "btnSearch7");
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.TabStop = false;
            this.btnSearch7.UseVisualStyleBackColor = true;
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            // 
            // txtVisaDetles
            // 
            this.txtVisaDetles.BackColor = System.Drawing.Color.White;
            this.txtVisaDetles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtVisaDetles, "txtVisaDetles");
            this.txtVisaDetles.Name = "txtVisaDetles";
            // 
            // btnSearch6
            // 
            resources.ApplyResources(this.btnSearch6, "btnSearch6");
            this.btnSearch6.Name = "btnSearch6";
            this.btnSearch6.TabStop = false;
            this.btnSearch6.UseVisualStyleBackColor = true;
            this.btnSearch6.Click += new System.EventHandler(this.btnSearch6_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.chkPcEqualPosNo);
            this.tabPage3.Controls.Add(this.chkCashToCash);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.txtMaxDesc);
            this.tabPage3.Controls.Add(this.chkPnlPrd);
            this.tabPage3.Controls.Add(this.chkMerageRows);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.lblRptPrinter);
            this.tabPage3.Controls.Add(this.btnRptPrinter);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.lblPOSRpt);
            this.tabPage3.Controls.Add(this.btnSearchRpt);
            this.tabPage3.Controls.Add(this.cmbDefultPrice);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // chkPcEqualPosNo
            // 
            resources.ApplyResources(this.chkPcEqualPosNo, "chkPcEqualPosNo");
            this.chkPcEqualPosNo.Name = "chkPcEqualPosNo";
            this.chkPcEqualPosNo.UseVisualStyleBackColor = true;
            // 
            // chkCashToCash
            // 
            resources.ApplyResources(this.chkCashToCash, "chkCashToCash");
            this.chkCashToCash.Name = "chkCashToCash";
            this.chkCashToCash.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtMaxDesc
            // 
            this.txtMaxDesc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMaxDesc, "txtMaxDesc");
            this.txtMaxDesc.Name = "txtMaxDesc";
            this.txtMaxDesc.Leave += new System.EventHandler(this.txtMaxDesc_Leave);
            // 
            // chkPnlPrd
            // 
            resources.ApplyResources(this.chkPnlPrd, "chkPnlPrd");
            this.chkPnlPrd.Name = "chkPnlPrd";
            this.chkPnlPrd.UseVisualStyleBackColor = true;
            // 
            // chkMerageRows
            // 
            resources.ApplyResources(this.chkMerageRows, "chkMerageRows");
            this.chkMerageRows.Name = "chkMerageRows";
            this.chkMerageRows.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblRptPrinter
            // 
            this.lblRptPrinter.BackColor = System.Drawing.Color.White;
            this.lblRptPrinter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRptPrinter, "lblRptPrinter");
            this.lblRptPrinter.Name = "lblRptPrinter";
            // 
            // btnRptPrinter
            // 
            resources.ApplyResources(this.btnRptPrinter, "btnRptPrinter");
            this.btnRptPrinter.Name = "btnRptPrinter";
            this.btnRptPrinter.UseVisualStyleBackColor = true;
            this.btnRptPrinter.Click += new System.EventHandler(this.btnRptPrinter_Click);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // lblPOSRpt
            // 
            this.lblPOSRpt.BackColor = System.Drawing.Color.White;
            this.lblPOSRpt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblPOSRpt, "lblPOSRpt");
            this.lblPOSRpt.Name = "lblPOSRpt";
            // 
            // btnSearchRpt
            // 
            resources.ApplyResources(this.btnSearchRpt, "btnSearchRpt");
            this.btnSearchRpt.Name = "btnSearchRpt";
            this.btnSearchRpt.UseVisualStyleBackColor = true;
            this.btnSearchRpt.Click += new System.EventHandler(this.btnSearchRpt_Click);
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.FormattingEnabled = true;
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Gray;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.chkTaxCol);
            this.tabPage4.Controls.Add(this.btnTaxType);
            this.tabPage4.Controls.Add(this.rdbImport);
            this.tabPage4.Controls.Add(this.rdbLocal);
            this.tabPage4.Controls.Add(this.chkPriceIncTax);
            this.tabPage4.Controls.Add(this.btnOrgin);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.txtTaxName);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.txtTaxPercent);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.txtTaxDetales);
            this.tabPage4.Controls.Add(this.btnSearch8);
            this.tabPage4.Controls.Add(this.txtTaxID);
            this.tabPage4.Controls.Add(this.txtTaxeAccName);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.label18);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // chkTaxCol
            // 
            resources.ApplyResources(this.chkTaxCol, "chkTaxCol");
            this.chkTaxCol.Name = "chkTaxCol";
            this.chkTaxCol.UseVisualStyleBackColor = true;
            // 
            // btnTaxType
            // 
            resources.ApplyResources(this.btnTaxType, "btnTaxType");
            this.btnTaxType.Name = "btnTaxType";
            this.btnTaxType.UseVisualStyleBackColor = true;
            this.btnTaxType.Click += new System.EventHandler(this.btnTaxType_Click);
            // 
            // rdbImport
            // 
            resources.ApplyResources(this.rdbImport, "rdbImport");
            this.rdbImport.Name = "rdbImport";
            this.rdbImport.UseVisualStyleBackColor = true;
            // 
            // rdbLocal
            // 
            resources.ApplyResources(this.rdbLocal, "rdbLocal");
            this.rdbLocal.Checked = true;
            this.rdbLocal.Name = "rdbLocal";
            this.rdbLocal.TabStop = true;
            this.rdbLocal.UseVisualStyleBackColor = true;
            // 
            // chkPriceIncTax
            // 
            resources.ApplyResources(this.chkPriceIncTax, "chkPriceIncTax");
            this.chkPriceIncTax.Name = "chkPriceIncTax";
            this.chkPriceIncTax.UseVisualStyleBackColor = true;
            // 
            // btnOrgin
            // 
            this.btnOrgin.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnOrgin, "btnOrgin");
            this.btnOrgin.Name = "btnOrgin";
            this.btnOrgin.UseVisualStyleBackColor = false;
            this.btnOrgin.Click += new System.EventHandler(this.btnOrgin_Click);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtTaxName
            // 
            this.txtTaxName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTaxName, "txtTaxName");
            this.txtTaxName.Name = "txtTaxName";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtTaxPercent
            // 
            this.txtTaxPercent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTaxPercent, "txtTaxPercent");
            this.txtTaxPercent.Name = "txtTaxPercent";
            this.txtTaxPercent.Leave += new System.EventHandler(this.txtTaxPercent_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtTaxDetales
            // 
            this.txtTaxDetales.BackColor = System.Drawing.Color.White;
            this.txtTaxDetales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTaxDetales, "txtTaxDetales");
            this.txtTaxDetales.Name = "txtTaxDetales";
            // 
            // btnSearch8
            // 
            resources.ApplyResources(this.btnSearch8, "btnSearch8");
            this.btnSearch8.Name = "btnSearch8";
            this.btnSearch8.TabStop = false;
            this.btnSearch8.UseVisualStyleBackColor = true;
            this.btnSearch8.Click += new System.EventHandler(this.btnSearch8_Click);
            // 
            // txtTaxID
            // 
            this.txtTaxID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTaxID, "txtTaxID");
            this.txtTaxID.Name = "txtTaxID";
            this.txtTaxID.Leave += new System.EventHandler(this.txtTaxID_Leave);
            // 
            // txtTaxeAccName
            // 
            this.txtTaxeAccName.BackColor = System.Drawing.Color.White;
            this.txtTaxeAccName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTaxeAccName, "txtTaxeAccName");
            this.txtTaxeAccName.Name = "txtTaxeAccName";
            this.txtTaxeAccName.ReadOnly = true;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.rdbBarcodeValue);
            this.tabPage5.Controls.Add(this.rdbBarcodeQty);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // rdbBarcodeValue
            // 
            resources.ApplyResources(this.rdbBarcodeValue, "rdbBarcodeValue");
            this.rdbBarcodeValue.Name = "rdbBarcodeValue";
            this.rdbBarcodeValue.UseVisualStyleBackColor = true;
            // 
            // rdbBarcodeQty
            // 
            resources.ApplyResources(this.rdbBarcodeQty, "rdbBarcodeQty");
            this.rdbBarcodeQty.Checked = true;
            this.rdbBarcodeQty.Name = "rdbBarcodeQty";
            this.rdbBarcodeQty.TabStop = true;
            this.rdbBarcodeQty.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // frmPosCard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtCardID);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPosCard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStdRecords_FormClosing);
            this.Load += new System.EventHandler(this.frmStdRecords_Load);
            this.Shown += new System.EventHandler(this.frmStdRecords_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStdRecords_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtMasterID;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.TextBox txtMasterName;
        private System.Windows.Forms.TextBox txtMasterDetles;
        private System.Windows.Forms.TextBox txtVisaID;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.TextBox txtVisaName;
        private System.Windows.Forms.TextBox txtVisaDetles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.TextBox txtRSalesID;
        private System.Windows.Forms.TextBox txtRSalesDetles;
        private System.Windows.Forms.TextBox txtRSalesName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtCashCastID;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtCashCastName;
        private System.Windows.Forms.TextBox txtCashCastDetles;
        private System.Windows.Forms.TextBox txtDescounID;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.TextBox txtCashDetles;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.TextBox txtSalesID;
        private System.Windows.Forms.TextBox txtDescounName;
        private System.Windows.Forms.TextBox txtSalesDetles;
        private System.Windows.Forms.TextBox txtCashID;
        private System.Windows.Forms.TextBox txtDescoundetales;
        private System.Windows.Forms.TextBox txtCashName;
        private System.Windows.Forms.TextBox txtSalesName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblPOSRpt;
        private System.Windows.Forms.Button btnSearchRpt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRptPrinter;
        private System.Windows.Forms.Button btnRptPrinter;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTaxDetales;
        private System.Windows.Forms.Button btnSearch8;
        private System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.TextBox txtTaxeAccName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTaxPercent;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTaxName;
        private System.Windows.Forms.CheckBox chkPriceIncTax;
        private System.Windows.Forms.Button btnOrgin;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkMerageRows;
        private System.Windows.Forms.CheckBox chkPnlPrd;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBaksishID;
        private System.Windows.Forms.Button btnSearch9;
        private System.Windows.Forms.TextBox txtBaksishName;
        private System.Windows.Forms.TextBox txtBaksishDetales;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMaxDesc;
        private System.Windows.Forms.RadioButton rdbImport;
        private System.Windows.Forms.RadioButton rdbLocal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnTaxType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkTaxCol;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RadioButton rdbBarcodeValue;
        private System.Windows.Forms.RadioButton rdbBarcodeQty;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtSupCashAccID;
        private System.Windows.Forms.Button btnSearch10;
        private System.Windows.Forms.TextBox txtSupCashAccName;
        private System.Windows.Forms.TextBox txtSupCashDetales;
        private System.Windows.Forms.CheckBox chkCashToCash;
        private System.Windows.Forms.Button btnGetPcName;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.TextBox txtPcName;
        private System.Windows.Forms.CheckBox chkPcEqualPosNo;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtCostAccID;
        private System.Windows.Forms.Button btnSearch11;
        private System.Windows.Forms.TextBox txtCostAccName;
        private System.Windows.Forms.TextBox txtCostDetales;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtStockAccID;
        private System.Windows.Forms.Button btnSearch12;
        private System.Windows.Forms.TextBox txtStockAccName;
        private System.Windows.Forms.TextBox txtStockDetales;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbFIFO;
    }
}
