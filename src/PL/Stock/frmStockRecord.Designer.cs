namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : System.Windows.Forms.Form
    {
        /// <summary>
        /// Control positions, sizes and texts are loaded from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockRecord));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtPartNumer = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.lblBarcodeUnit3 = new System.Windows.Forms.Label();
            this.txtParcode2 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.lblBarcodeUnit2 = new System.Windows.Forms.Label();
            this.txtParcode1 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lblBarcodeUnit1 = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnitBalance3 = new System.Windows.Forms.Label();
            this.lblUnitBalance1 = new System.Windows.Forms.Label();
            this.lblBalance3 = new System.Windows.Forms.Label();
            this.lblUnitBalance2 = new System.Windows.Forms.Label();
            this.lblBalance2 = new System.Windows.Forms.Label();
            this.lblBalance1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtParcode = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtEnName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnAutoCode = new System.Windows.Forms.Button();
            this.txtDgt4 = new System.Windows.Forms.TextBox();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.txtKey5 = new System.Windows.Forms.TextBox();
            this.txtDgt1 = new System.Windows.Forms.TextBox();
            this.txtDgt2 = new System.Windows.Forms.TextBox();
            this.txtDgt3 = new System.Windows.Forms.TextBox();
            this.txtDgt5 = new System.Windows.Forms.TextBox();
            this.txtChar = new System.Windows.Forms.TextBox();
            this.txtDgt6 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnUnit3 = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnUnit2 = new System.Windows.Forms.Button();
            this.btnUnit1 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.lblKey2 = new System.Windows.Forms.Label();
            this.lblKey3 = new System.Windows.Forms.Label();
            this.lblKey4 = new System.Windows.Forms.Label();
            this.lblKey5 = new System.Windows.Forms.Label();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.lblKey1 = new System.Windows.Forms.Label();
            this.txtDgtValue1 = new System.Windows.Forms.TextBox();
            this.txtDgtValue2 = new System.Windows.Forms.TextBox();
            this.txtDgtValue3 = new System.Windows.Forms.TextBox();
            this.txtDgtValue4 = new System.Windows.Forms.TextBox();
            this.txtDgtValue5 = new System.Windows.Forms.TextBox();
            this.txtDgtValue6 = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.الملاحظات = new System.Windows.Forms.Label();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.المواصفات = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtAutoPrice2 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice3 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice4 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice5 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice1 = new System.Windows.Forms.TextBox();
            this.pnlPrice = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLastPrice1 = new System.Windows.Forms.TextBox();
            this.txtAvg3 = new System.Windows.Forms.TextBox();
            this.txtAvg1 = new System.Windows.Forms.TextBox();
            this.txtLastPrice3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.txtLastPrice2 = new System.Windows.Forms.TextBox();
            this.txtAvg2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblUnit3InPrice = new System.Windows.Forms.Label();
            this.txtPrice2Unit3 = new System.Windows.Forms.TextBox();
            this.txtPrice3Unit3 = new System.Windows.Forms.TextBox();
            this.txtPrice4Unit3 = new System.Windows.Forms.TextBox();
            this.txtPrice5Unit3 = new System.Windows.Forms.TextBox();
            this.txtPrice1Unit3 = new System.Windows.Forms.TextBox();
            this.lblUnit2InPrice = new System.Windows.Forms.Label();
            this.lblUnit1InPrice = new System.Windows.Forms.Label();
            this.txtPrice2Unit2 = new System.Windows.Forms.TextBox();
            this.txtPrice3Unit2 = new System.Windows.Forms.TextBox();
            this.txtPrice4Unit2 = new System.Windows.Forms.TextBox();
            this.txtPrice5Unit2 = new System.Windows.Forms.TextBox();
            this.txtPrice1Unit2 = new System.Windows.Forms.TextBox();
            this.txtPriceName2 = new System.Windows.Forms.TextBox();
            this.txtPriceName3 = new System.Windows.Forms.TextBox();
            this.txtPriceName4 = new System.Windows.Forms.TextBox();
            this.txtPriceName5 = new System.Windows.Forms.TextBox();
            this.txtPriceName1 = new System.Windows.Forms.TextBox();
            this.txtPrice2Unit1 = new System.Windows.Forms.TextBox();
            this.txtPrice3Unit1 = new System.Windows.Forms.TextBox();
            this.txtPrice4Unit1 = new System.Windows.Forms.TextBox();
            this.txtPrice5Unit1 = new System.Windows.Forms.TextBox();
            this.txtPrice1Unit1 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCostPolicy = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.chkTaxIncPrice = new System.Windows.Forms.CheckBox();
            this.txtTaxPercent = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.chkTaxZero = new System.Windows.Forms.CheckBox();
            this.chkTaxProfitmargin = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rdbImport = new System.Windows.Forms.RadioButton();
            this.rdbLocal = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.btnTaxType = new System.Windows.Forms.Button();
            this.chkWithOutTax4 = new System.Windows.Forms.CheckBox();
            this.chkWithOutTax3 = new System.Windows.Forms.CheckBox();
            this.chkWithOutTax2 = new System.Windows.Forms.CheckBox();
            this.chkWithOutTax1 = new System.Windows.Forms.CheckBox();
            this.chkWithOutTax = new System.Windows.Forms.CheckBox();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape16 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape15 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape14 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblUnit3Qty = new System.Windows.Forms.Label();
            this.txtmax3 = new System.Windows.Forms.TextBox();
            this.txtmin3 = new System.Windows.Forms.TextBox();
            this.lblUnit2Qty = new System.Windows.Forms.Label();
            this.lblUnit1Qty = new System.Windows.Forms.Label();
            this.txtmax2 = new System.Windows.Forms.TextBox();
            this.txtmin2 = new System.Windows.Forms.TextBox();
            this.txtmax1 = new System.Windows.Forms.TextBox();
            this.txtmin1 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblOneUnit36 = new System.Windows.Forms.Label();
            this.lblOneUnit25 = new System.Windows.Forms.Label();
            this.lblOneUnit15 = new System.Windows.Forms.Label();
            this.rdb3units = new System.Windows.Forms.RadioButton();
            this.lblOneUnit24 = new System.Windows.Forms.Label();
            this.lblOneUnit14 = new System.Windows.Forms.Label();
            this.rdb2units = new System.Windows.Forms.RadioButton();
            this.lblOneUnit3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.rdb3UnitsRel = new System.Windows.Forms.RadioButton();
            this.lblOneUnit31 = new System.Windows.Forms.Label();
            this.lblOneUnit3_1 = new System.Windows.Forms.Label();
            this.txtUnitVal33 = new System.Windows.Forms.TextBox();
            this.txtUnitVal23 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblUnit33 = new System.Windows.Forms.Label();
            this.lblUnit23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rdb2UnitsRel = new System.Windows.Forms.RadioButton();
            this.lblOneUnit1 = new System.Windows.Forms.Label();
            this.rdbOneUnit = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.btnTherdUnit = new System.Windows.Forms.Button();
            this.lblUnit21 = new System.Windows.Forms.Label();
            this.lblUnit12 = new System.Windows.Forms.Label();
            this.txtUnitVal22 = new System.Windows.Forms.TextBox();
            this.txtUnitVal12 = new System.Windows.Forms.TextBox();
            this.lblequal2 = new System.Windows.Forms.Label();
            this.lblequal1 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSecondUnit = new System.Windows.Forms.Button();
            this.btnFirstUnit = new System.Windows.Forms.Button();
            this.shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape13 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape12 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape11 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape10 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape9 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape8 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtweight = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.btnRak = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnStor = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape7 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape6 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.chkQtyCom = new System.Windows.Forms.CheckBox();
            this.btnSearchAcc18 = new System.Windows.Forms.Button();
            this.txtGoodCostAccName = new System.Windows.Forms.TextBox();
            this.txtGoodCostAccID = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.btnSearchAcc17 = new System.Windows.Forms.Button();
            this.txtMatAccName = new System.Windows.Forms.TextBox();
            this.txtMatAccID = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.btnSearchAcc16 = new System.Windows.Forms.Button();
            this.txtAccNamePurchas = new System.Windows.Forms.TextBox();
            this.txtAccIDPurchas = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnSearchAcc9 = new System.Windows.Forms.Button();
            this.txtAccNameSales = new System.Windows.Forms.TextBox();
            this.txtAccIDSales = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRelodeAttach = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnBackAtt = new System.Windows.Forms.Button();
            this.btnNextAtt = new System.Windows.Forms.Button();
            this.txtPositionAtt = new System.Windows.Forms.Button();
            this.btnLastestAtt = new System.Windows.Forms.Button();
            this.btnfirstestAtt = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnPrintBarcode = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblPrdCod = new System.Windows.Forms.Label();
            this.lblprdName = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCurrentPrdID = new System.Windows.Forms.TextBox();
            this.txtComAmt = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.txtPartNumer);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.lblBarcodeUnit3);
            this.tabPage1.Controls.Add(this.txtParcode2);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.lblBarcodeUnit2);
            this.tabPage1.Controls.Add(this.txtParcode1);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.lblBarcodeUnit1);
            this.tabPage1.Controls.Add(this.txtSize);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.txtParcode);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.txtEnName);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.btnAutoCode);
            this.tabPage1.Controls.Add(this.txtDgt4);
            this.tabPage1.Controls.Add(this.txtKey1);
            this.tabPage1.Controls.Add(this.txtKey2);
            this.tabPage1.Controls.Add(this.txtKey3);
            this.tabPage1.Controls.Add(this.txtKey4);
            this.tabPage1.Controls.Add(this.txtKey5);
            this.tabPage1.Controls.Add(this.txtDgt1);
            this.tabPage1.Controls.Add(this.txtDgt2);
            this.tabPage1.Controls.Add(this.txtDgt3);
            this.tabPage1.Controls.Add(this.txtDgt5);
            this.tabPage1.Controls.Add(this.txtChar);
            this.tabPage1.Controls.Add(this.txtDgt6);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.btnUnit3);
            this.tabPage1.Controls.Add(this.cmbType);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.btnUnit2);
            this.tabPage1.Controls.Add(this.btnUnit1);
            this.tabPage1.Controls.Add(this.btnKey2);
            this.tabPage1.Controls.Add(this.btnKey3);
            this.tabPage1.Controls.Add(this.btnKey4);
            this.tabPage1.Controls.Add(this.btnKey5);
            this.tabPage1.Controls.Add(this.lblKey2);
            this.tabPage1.Controls.Add(this.lblKey3);
            this.tabPage1.Controls.Add(this.lblKey4);
            this.tabPage1.Controls.Add(this.lblKey5);
            this.tabPage1.Controls.Add(this.btnKey1);
            this.tabPage1.Controls.Add(this.lblKey1);
            this.tabPage1.Controls.Add(this.txtDgtValue1);
            this.tabPage1.Controls.Add(this.txtDgtValue2);
            this.tabPage1.Controls.Add(this.txtDgtValue3);
            this.tabPage1.Controls.Add(this.txtDgtValue4);
            this.tabPage1.Controls.Add(this.txtDgtValue5);
            this.tabPage1.Controls.Add(this.txtDgtValue6);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.الملاحظات);
            this.tabPage1.Controls.Add(this.txtDes);
            this.tabPage1.Controls.Add(this.المواصفات);
            this.tabPage1.Controls.Add(this.txtProductName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtProductCode);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.shapeContainer1);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // txtPartNumer
            // 
            this.txtPartNumer.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPartNumer, "txtPartNumer");
            this.txtPartNumer.Name = "txtPartNumer";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // lblBarcodeUnit3
            // 
            resources.ApplyResources(this.lblBarcodeUnit3, "lblBarcodeUnit3");
            this.lblBarcodeUnit3.Name = "lblBarcodeUnit3";
            // 
            // txtParcode2
            // 
            this.txtParcode2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtParcode2, "txtParcode2");
            this.txtParcode2.Name = "txtParcode2";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // lblBarcodeUnit2
            // 
            resources.ApplyResources(this.lblBarcodeUnit2, "lblBarcodeUnit2");
            this.lblBarcodeUnit2.Name = "lblBarcodeUnit2";
            // 
            // txtParcode1
            // 
            this.txtParcode1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtParcode1, "txtParcode1");
            this.txtParcode1.Name = "txtParcode1";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // lblBarcodeUnit1
            // 
            resources.ApplyResources(this.lblBarcodeUnit1, "lblBarcodeUnit1");
            this.lblBarcodeUnit1.Name = "lblBarcodeUnit1";
            // 
            // txtSize
            // 
            this.txtSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSize, "txtSize");
            this.txtSize.Name = "txtSize";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblUnitBalance3);
            this.panel1.Controls.Add(this.lblUnitBalance1);
            this.panel1.Controls.Add(this.lblBalance3);
            this.panel1.Controls.Add(this.lblUnitBalance2);
            this.panel1.Controls.Add(this.lblBalance2);
            this.panel1.Controls.Add(this.lblBalance1);
            this.panel1.Controls.Add(this.label29);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblUnitBalance3
            // 
            this.lblUnitBalance3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance3, "lblUnitBalance3");
            this.lblUnitBalance3.Name = "lblUnitBalance3";
            // 
            // lblUnitBalance1
            // 
            this.lblUnitBalance1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance1, "lblUnitBalance1");
            this.lblUnitBalance1.Name = "lblUnitBalance1";
            // 
            // lblBalance3
            // 
            this.lblBalance3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance3, "lblBalance3");
            this.lblBalance3.Name = "lblBalance3";
            // 
            // lblUnitBalance2
            // 
            this.lblUnitBalance2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance2, "lblUnitBalance2");
            this.lblUnitBalance2.Name = "lblUnitBalance2";
            // 
            // lblBalance2
            // 
            this.lblBalance2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance2, "lblBalance2");
            this.lblBalance2.Name = "lblBalance2";
            // 
            // lblBalance1
            // 
            this.lblBalance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance1, "lblBalance1");
            this.lblBalance1.Name = "lblBalance1";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Gray;
            this.label29.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtParcode
            // 
            this.txtParcode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtParcode, "txtParcode");
            this.txtParcode.Name = "txtParcode";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // txtEnName
            // 
            this.txtEnName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtEnName, "txtEnName");
            this.txtEnName.Name = "txtEnName";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // btnAutoCode
            // 
            this.btnAutoCode.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAutoCode, "btnAutoCode");
            this.btnAutoCode.Name = "btnAutoCode";
            this.btnAutoCode.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAutoCode, resources.GetString("btnAutoCode.ToolTip"));
            this.btnAutoCode.UseVisualStyleBackColor = false;
            this.btnAutoCode.Click += new System.EventHandler(this.btnAutoCode_Click);
            // 
            // txtDgt4
            // 
            resources.ApplyResources(this.txtDgt4, "txtDgt4");
            this.txtDgt4.Name = "txtDgt4";
            // 
            // txtKey1
            // 
            resources.ApplyResources(this.txtKey1, "txtKey1");
            this.txtKey1.Name = "txtKey1";
            // 
            // txtKey2
            // 
            resources.ApplyResources(this.txtKey2, "txtKey2");
            this.txtKey2.Name = "txtKey2";
            // 
            // txtKey3
            // 
            resources.ApplyResources(this.txtKey3, "txtKey3");
            this.txtKey3.Name = "txtKey3";
            // 
            // txtKey4
            // 
            resources.ApplyResources(this.txtKey4, "txtKey4");
            this.txtKey4.Name = "txtKey4";
            // 
            // txtKey5
            // 
            resources.ApplyResources(this.txtKey5, "txtKey5");
            this.txtKey5.Name = "txtKey5";
            // 
            // txtDgt1
            // 
            resources.ApplyResources(this.txtDgt1, "txtDgt1");
            this.txtDgt1.Name = "txtDgt1";
            // 
            // txtDgt2
            // 
            resources.ApplyResources(this.txtDgt2, "txtDgt2");
            this.txtDgt2.Name = "txtDgt2";
            // 
            // txtDgt3
            // 
            resources.ApplyResources(this.txtDgt3, "txtDgt3");
            this.txtDgt3.Name = "txtDgt3";
            // 
            // txtDgt5
            // 
            resources.ApplyResources(this.txtDgt5, "txtDgt5");
            this.txtDgt5.Name = "txtDgt5";
            // 
            // txtChar
            // 
            resources.ApplyResources(this.txtChar, "txtChar");
            this.txtChar.Name = "txtChar";
            // 
            // txtDgt6
            // 
            resources.ApplyResources(this.txtDgt6, "txtDgt6");
            this.txtDgt6.Name = "txtDgt6";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btnUnit3
            // 
            resources.ApplyResources(this.btnUnit3, "btnUnit3");
            this.btnUnit3.Name = "btnUnit3";
            this.btnUnit3.UseVisualStyleBackColor = true;
            this.btnUnit3.TextChanged += new System.EventHandler(this.btnUnit3_TextChanged);
            this.btnUnit3.Click += new System.EventHandler(this.btnUnit3_Click);
            // 
            // cmbType
            // 
            this.cmbType.BackColor = System.Drawing.Color.White;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            resources.GetString("cmbType.Items"),
            resources.GetString("cmbType.Items1"),
            resources.GetString("cmbType.Items2"),
            resources.GetString("cmbType.Items3"),
            resources.GetString("cmbType.Items4"),
            resources.GetString("cmbType.Items5"),
            resources.GetString("cmbType.Items6"),
            resources.GetString("cmbType.Items7"),
            resources.GetString("cmbType.Items8")});
            this.cmbType.Name = "cmbType";
            this.cmbType.Enter += new System.EventHandler(this.cmbType_Enter);
            this.cmbType.Leave += new System.EventHandler(this.cmbType_Leave);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gray;
            this.label13.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // btnUnit2
            // 
            resources.ApplyResources(this.btnUnit2, "btnUnit2");
            this.btnUnit2.Name = "btnUnit2";
            this.btnUnit2.UseVisualStyleBackColor = true;
            this.btnUnit2.TextChanged += new System.EventHandler(this.btnUnit2_TextChanged);
            this.btnUnit2.Click += new System.EventHandler(this.btnUnit2_Click);
            // 
            // btnUnit1
            // 
            resources.ApplyResources(this.btnUnit1, "btnUnit1");
            this.btnUnit1.Name = "btnUnit1";
            this.btnUnit1.UseVisualStyleBackColor = true;
            this.btnUnit1.TextChanged += new System.EventHandler(this.btnUnit1_TextChanged);
            this.btnUnit1.Click += new System.EventHandler(this.btnUnit1_Click);
            // 
            // btnKey2
            // 
            resources.ApplyResources(this.btnKey2, "btnKey2");
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // btnKey3
            // 
            resources.ApplyResources(this.btnKey3, "btnKey3");
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // btnKey4
            // 
            resources.ApplyResources(this.btnKey4, "btnKey4");
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // btnKey5
            // 
            resources.ApplyResources(this.btnKey5, "btnKey5");
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // lblKey2
            // 
            this.lblKey2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey2, "lblKey2");
            this.lblKey2.Name = "lblKey2";
            // 
            // lblKey3
            // 
            this.lblKey3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey3, "lblKey3");
            this.lblKey3.Name = "lblKey3";
            // 
            // lblKey4
            // 
            this.lblKey4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey4, "lblKey4");
            this.lblKey4.Name = "lblKey4";
            // 
            // lblKey5
            // 
            this.lblKey5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey5, "lblKey5");
            this.lblKey5.Name = "lblKey5";
            // 
            // btnKey1
            // 
            this.btnKey1.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnKey1, "btnKey1");
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.UseVisualStyleBackColor = false;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // lblKey1
            // 
            this.lblKey1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKey1, "lblKey1");
            this.lblKey1.Name = "lblKey1";
            // 
            // txtDgtValue1
            // 
            resources.ApplyResources(this.txtDgtValue1, "txtDgtValue1");
            this.txtDgtValue1.Name = "txtDgtValue1";
            // 
            // txtDgtValue2
            // 
            resources.ApplyResources(this.txtDgtValue2, "txtDgtValue2");
            this.txtDgtValue2.Name = "txtDgtValue2";
            // 
            // txtDgtValue3
            // 
            resources.ApplyResources(this.txtDgtValue3, "txtDgtValue3");
            this.txtDgtValue3.Name = "txtDgtValue3";
            // 
            // txtDgtValue4
            // 
            resources.ApplyResources(this.txtDgtValue4, "txtDgtValue4");
            this.txtDgtValue4.Name = "txtDgtValue4";
            // 
            // txtDgtValue5
            // 
            resources.ApplyResources(this.txtDgtValue5, "txtDgtValue5");
            this.txtDgtValue5.Name = "txtDgtValue5";
            // 
            // txtDgtValue6
            // 
            resources.ApplyResources(this.txtDgtValue6, "txtDgtValue6");
            this.txtDgtValue6.Name = "txtDgtValue6";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // الملاحظات
            // 
            resources.ApplyResources(this.الملاحظات, "الملاحظات");
            this.الملاحظات.Name = "الملاحظات";
            // 
            // txtDes
            // 
            this.txtDes.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDes, "txtDes");
            this.txtDes.Name = "txtDes";
            // 
            // المواصفات
            // 
            resources.ApplyResources(this.المواصفات, "المواصفات");
            this.المواصفات.Name = "المواصفات";
            // 
            // txtProductName
            // 
            this.txtProductName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.Name = "txtProductName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtProductCode
            // 
            this.txtProductCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.Name = "txtProductCode";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gray;
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape1
            // 
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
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
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.txtAutoPrice2);
            this.tabPage2.Controls.Add(this.txtAutoPrice3);
            this.tabPage2.Controls.Add(this.txtAutoPrice4);
            this.tabPage2.Controls.Add(this.txtAutoPrice5);
            this.tabPage2.Controls.Add(this.txtAutoPrice1);
            this.tabPage2.Controls.Add(this.pnlPrice);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.lblUnit3InPrice);
            this.tabPage2.Controls.Add(this.txtPrice2Unit3);
            this.tabPage2.Controls.Add(this.txtPrice3Unit3);
            this.tabPage2.Controls.Add(this.txtPrice4Unit3);
            this.tabPage2.Controls.Add(this.txtPrice5Unit3);
            this.tabPage2.Controls.Add(this.txtPrice1Unit3);
            this.tabPage2.Controls.Add(this.lblUnit2InPrice);
            this.tabPage2.Controls.Add(this.lblUnit1InPrice);
            this.tabPage2.Controls.Add(this.txtPrice2Unit2);
            this.tabPage2.Controls.Add(this.txtPrice3Unit2);
            this.tabPage2.Controls.Add(this.txtPrice4Unit2);
            this.tabPage2.Controls.Add(this.txtPrice5Unit2);
            this.tabPage2.Controls.Add(this.txtPrice1Unit2);
            this.tabPage2.Controls.Add(this.txtPriceName2);
            this.tabPage2.Controls.Add(this.txtPriceName3);
            this.tabPage2.Controls.Add(this.txtPriceName4);
            this.tabPage2.Controls.Add(this.txtPriceName5);
            this.tabPage2.Controls.Add(this.txtPriceName1);
            this.tabPage2.Controls.Add(this.txtPrice2Unit1);
            this.tabPage2.Controls.Add(this.txtPrice3Unit1);
            this.tabPage2.Controls.Add(this.txtPrice4Unit1);
            this.tabPage2.Controls.Add(this.txtPrice5Unit1);
            this.tabPage2.Controls.Add(this.txtPrice1Unit1);
            this.tabPage2.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // txtAutoPrice2
            // 
            this.txtAutoPrice2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAutoPrice2, "txtAutoPrice2");
            this.txtAutoPrice2.Name = "txtAutoPrice2";
            this.txtAutoPrice2.Leave += new System.EventHandler(this.txtAutoPrice2_Leave);
            // 
            // txtAutoPrice3
            // 
            this.txtAutoPrice3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAutoPrice3, "txtAutoPrice3");
            this.txtAutoPrice3.Name = "txtAutoPrice3";
            this.txtAutoPrice3.Leave += new System.EventHandler(this.txtAutoPrice3_Leave);
            // 
            // txtAutoPrice4
            // 
            this.txtAutoPrice4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAutoPrice4, "txtAutoPrice4");
            this.txtAutoPrice4.Name = "txtAutoPrice4";
            this.txtAutoPrice4.Leave += new System.EventHandler(this.txtAutoPrice4_Leave);
            // 
            // txtAutoPrice5
            // 
            this.txtAutoPrice5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAutoPrice5, "txtAutoPrice5");
            this.txtAutoPrice5.Name = "txtAutoPrice5";
            this.txtAutoPrice5.Leave += new System.EventHandler(this.txtAutoPrice5_Leave);
            // 
            // txtAutoPrice1
            // 
            this.txtAutoPrice1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAutoPrice1, "txtAutoPrice1");
            this.txtAutoPrice1.Name = "txtAutoPrice1";
            this.txtAutoPrice1.Leave += new System.EventHandler(this.txtAutoPrice1_Leave);
            // 
            // pnlPrice
            // 
            this.pnlPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrice.Controls.Add(this.label4);
            this.pnlPrice.Controls.Add(this.txtLastPrice1);
            this.pnlPrice.Controls.Add(this.txtAvg3);
            this.pnlPrice.Controls.Add(this.txtAvg1);
            this.pnlPrice.Controls.Add(this.txtLastPrice3);
            this.pnlPrice.Controls.Add(this.textBox4);
            this.pnlPrice.Controls.Add(this.textBox3);
            this.pnlPrice.Controls.Add(this.txtLastPrice2);
            this.pnlPrice.Controls.Add(this.txtAvg2);
            resources.ApplyResources(this.pnlPrice, "pnlPrice");
            this.pnlPrice.Name = "pnlPrice";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gray;
            this.label4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtLastPrice1
            // 
            this.txtLastPrice1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLastPrice1, "txtLastPrice1");
            this.txtLastPrice1.Name = "txtLastPrice1";
            this.txtLastPrice1.ReadOnly = true;
            // 
            // txtAvg3
            // 
            this.txtAvg3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAvg3, "txtAvg3");
            this.txtAvg3.Name = "txtAvg3";
            this.txtAvg3.ReadOnly = true;
            // 
            // txtAvg1
            // 
            this.txtAvg1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAvg1, "txtAvg1");
            this.txtAvg1.Name = "txtAvg1";
            this.txtAvg1.ReadOnly = true;
            // 
            // txtLastPrice3
            // 
            this.txtLastPrice3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLastPrice3, "txtLastPrice3");
            this.txtLastPrice3.Name = "txtLastPrice3";
            this.txtLastPrice3.ReadOnly = true;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.TabStop = false;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.TabStop = false;
            // 
            // txtLastPrice2
            // 
            this.txtLastPrice2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLastPrice2, "txtLastPrice2");
            this.txtLastPrice2.Name = "txtLastPrice2";
            this.txtLastPrice2.ReadOnly = true;
            // 
            // txtAvg2
            // 
            this.txtAvg2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAvg2, "txtAvg2");
            this.txtAvg2.Name = "txtAvg2";
            this.txtAvg2.ReadOnly = true;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Gray;
            this.label17.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblUnit3InPrice
            // 
            resources.ApplyResources(this.lblUnit3InPrice, "lblUnit3InPrice");
            this.lblUnit3InPrice.Name = "lblUnit3InPrice";
            // 
            // txtPrice2Unit3
            // 
            this.txtPrice2Unit3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice2Unit3, "txtPrice2Unit3");
            this.txtPrice2Unit3.Name = "txtPrice2Unit3";
            this.txtPrice2Unit3.Leave += new System.EventHandler(this.txtPrice2Unit3_Leave);
            // 
            // txtPrice3Unit3
            // 
            this.txtPrice3Unit3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice3Unit3, "txtPrice3Unit3");
            this.txtPrice3Unit3.Name = "txtPrice3Unit3";
            this.txtPrice3Unit3.Leave += new System.EventHandler(this.txtPrice3Unit3_Leave);
            // 
            // txtPrice4Unit3
            // 
            this.txtPrice4Unit3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice4Unit3, "txtPrice4Unit3");
            this.txtPrice4Unit3.Name = "txtPrice4Unit3";
            this.txtPrice4Unit3.Leave += new System.EventHandler(this.txtPrice4Unit3_Leave);
            // 
            // txtPrice5Unit3
            // 
            this.txtPrice5Unit3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice5Unit3, "txtPrice5Unit3");
            this.txtPrice5Unit3.Name = "txtPrice5Unit3";
            this.txtPrice5Unit3.Leave += new System.EventHandler(this.txtPrice5Unit3_Leave);
            // 
            // txtPrice1Unit3
            // 
            this.txtPrice1Unit3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice1Unit3, "txtPrice1Unit3");
            this.txtPrice1Unit3.Name = "txtPrice1Unit3";
            this.txtPrice1Unit3.Leave += new System.EventHandler(this.txtPrice1Unit3_Leave);
            // 
            // lblUnit2InPrice
            // 
            resources.ApplyResources(this.lblUnit2InPrice, "lblUnit2InPrice");
            this.lblUnit2InPrice.Name = "lblUnit2InPrice";
            // 
            // lblUnit1InPrice
            // 
            resources.ApplyResources(this.lblUnit1InPrice, "lblUnit1InPrice");
            this.lblUnit1InPrice.Name = "lblUnit1InPrice";
            // 
            // txtPrice2Unit2
            // 
            this.txtPrice2Unit2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice2Unit2, "txtPrice2Unit2");
            this.txtPrice2Unit2.Name = "txtPrice2Unit2";
            this.txtPrice2Unit2.Leave += new System.EventHandler(this.txtPrice2Unit2_Leave);
            // 
            // txtPrice3Unit2
            // 
            this.txtPrice3Unit2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice3Unit2, "txtPrice3Unit2");
            this.txtPrice3Unit2.Name = "txtPrice3Unit2";
            this.txtPrice3Unit2.Leave += new System.EventHandler(this.txtPrice3Unit2_Leave);
            // 
            // txtPrice4Unit2
            // 
            this.txtPrice4Unit2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice4Unit2, "txtPrice4Unit2");
            this.txtPrice4Unit2.Name = "txtPrice4Unit2";
            this.txtPrice4Unit2.Leave += new System.EventHandler(this.txtPrice4Unit2_Leave);
            // 
            // txtPrice5Unit2
            // 
            this.txtPrice5Unit2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice5Unit2, "txtPrice5Unit2");
            this.txtPrice5Unit2.Name = "txtPrice5Unit2";
            this.txtPrice5Unit2.Leave += new System.EventHandler(this.txtPrice5Unit2_Leave);
            // 
            // txtPrice1Unit2
            // 
            this.txtPrice1Unit2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice1Unit2, "txtPrice1Unit2");
            this.txtPrice1Unit2.Name = "txtPrice1Unit2";
            this.txtPrice1Unit2.Leave += new System.EventHandler(this.txtPrice1Unit2_Leave);
            // 
            // txtPriceName2
            // 
            this.txtPriceName2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName2, "txtPriceName2");
            this.txtPriceName2.Name = "txtPriceName2";
            this.txtPriceName2.ReadOnly = true;
            this.txtPriceName2.TabStop = false;
            // 
            // txtPriceName3
            // 
            this.txtPriceName3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName3, "txtPriceName3");
            this.txtPriceName3.Name = "txtPriceName3";
            this.txtPriceName3.ReadOnly = true;
            this.txtPriceName3.TabStop = false;
            // 
            // txtPriceName4
            // 
            this.txtPriceName4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName4, "txtPriceName4");
            this.txtPriceName4.Name = "txtPriceName4";
            this.txtPriceName4.ReadOnly = true;
            this.txtPriceName4.TabStop = false;
            // 
            // txtPriceName5
            // 
            this.txtPriceName5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName5, "txtPriceName5");
            this.txtPriceName5.Name = "txtPriceName5";
            this.txtPriceName5.ReadOnly = true;
            this.txtPriceName5.TabStop = false;
            // 
            // txtPriceName1
            // 
            this.txtPriceName1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName1, "txtPriceName1");
            this.txtPriceName1.Name = "txtPriceName1";
            this.txtPriceName1.ReadOnly = true;
            this.txtPriceName1.TabStop = false;
            // 
            // txtPrice2Unit1
            // 
            this.txtPrice2Unit1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice2Unit1, "txtPrice2Unit1");
            this.txtPrice2Unit1.Name = "txtPrice2Unit1";
            this.txtPrice2Unit1.Leave += new System.EventHandler(this.txtPrice2Unit1_Leave);
            // 
            // txtPrice3Unit1
            // 
            this.txtPrice3Unit1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice3Unit1, "txtPrice3Unit1");
            this.txtPrice3Unit1.Name = "txtPrice3Unit1";
            this.txtPrice3Unit1.Leave += new System.EventHandler(this.txtPrice3Unit1_Leave);
            // 
            // txtPrice4Unit1
            // 
            this.txtPrice4Unit1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice4Unit1, "txtPrice4Unit1");
            this.txtPrice4Unit1.Name = "txtPrice4Unit1";
            this.txtPrice4Unit1.Leave += new System.EventHandler(this.txtPrice4Unit1_Leave);
            // 
            // txtPrice5Unit1
            // 
            this.txtPrice5Unit1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice5Unit1, "txtPrice5Unit1");
            this.txtPrice5Unit1.Name = "txtPrice5Unit1";
            this.txtPrice5Unit1.Leave += new System.EventHandler(this.txtPrice5Unit1_Leave);
            // 
            // txtPrice1Unit1
            // 
            this.txtPrice1Unit1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrice1Unit1, "txtPrice1Unit1");
            this.txtPrice1Unit1.Name = "txtPrice1Unit1";
            this.txtPrice1Unit1.Leave += new System.EventHandler(this.txtPrice1Unit1_Leave);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblCostPolicy);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblCostPolicy
            // 
            resources.ApplyResources(this.lblCostPolicy, "lblCostPolicy");
            this.lblCostPolicy.Name = "lblCostPolicy";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage7.Controls.Add(this.chkTaxIncPrice);
            this.tabPage7.Controls.Add(this.txtTaxPercent);
            this.tabPage7.Controls.Add(this.label38);
            this.tabPage7.Controls.Add(this.chkTaxZero);
            this.tabPage7.Controls.Add(this.chkTaxProfitmargin);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.rdbImport);
            this.tabPage7.Controls.Add(this.rdbLocal);
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.btnTaxType);
            this.tabPage7.Controls.Add(this.chkWithOutTax4);
            this.tabPage7.Controls.Add(this.chkWithOutTax3);
            this.tabPage7.Controls.Add(this.chkWithOutTax2);
            this.tabPage7.Controls.Add(this.chkWithOutTax1);
            this.tabPage7.Controls.Add(this.chkWithOutTax);
            this.tabPage7.Controls.Add(this.shapeContainer5);
            this.tabPage7.Controls.Add(this.panel2);
            this.tabPage7.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            // 
            // chkTaxIncPrice
            // 
            resources.ApplyResources(this.chkTaxIncPrice, "chkTaxIncPrice");
            this.chkTaxIncPrice.Name = "chkTaxIncPrice";
            this.chkTaxIncPrice.UseVisualStyleBackColor = true;
            // 
            // txtTaxPercent
            // 
            this.txtTaxPercent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTaxPercent, "txtTaxPercent");
            this.txtTaxPercent.Name = "txtTaxPercent";
            this.txtTaxPercent.Leave += new System.EventHandler(this.txtTaxPercent_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // chkTaxZero
            // 
            resources.ApplyResources(this.chkTaxZero, "chkTaxZero");
            this.chkTaxZero.Name = "chkTaxZero";
            this.chkTaxZero.UseVisualStyleBackColor = true;
            // 
            // chkTaxProfitmargin
            // 
            resources.ApplyResources(this.chkTaxProfitmargin, "chkTaxProfitmargin");
            this.chkTaxProfitmargin.Name = "chkTaxProfitmargin";
            this.chkTaxProfitmargin.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // btnTaxType
            // 
            resources.ApplyResources(this.btnTaxType, "btnTaxType");
            this.btnTaxType.Name = "btnTaxType";
            this.btnTaxType.UseVisualStyleBackColor = true;
            this.btnTaxType.Click += new System.EventHandler(this.btnTaxType_Click);
            // 
            // chkWithOutTax4
            // 
            resources.ApplyResources(this.chkWithOutTax4, "chkWithOutTax4");
            this.chkWithOutTax4.Name = "chkWithOutTax4";
            this.chkWithOutTax4.UseVisualStyleBackColor = true;
            // 
            // chkWithOutTax3
            // 
            resources.ApplyResources(this.chkWithOutTax3, "chkWithOutTax3");
            this.chkWithOutTax3.Name = "chkWithOutTax3";
            this.chkWithOutTax3.UseVisualStyleBackColor = true;
            // 
            // chkWithOutTax2
            // 
            resources.ApplyResources(this.chkWithOutTax2, "chkWithOutTax2");
            this.chkWithOutTax2.Name = "chkWithOutTax2";
            this.chkWithOutTax2.UseVisualStyleBackColor = true;
            // 
            // chkWithOutTax1
            // 
            resources.ApplyResources(this.chkWithOutTax1, "chkWithOutTax1");
            this.chkWithOutTax1.Name = "chkWithOutTax1";
            this.chkWithOutTax1.UseVisualStyleBackColor = true;
            // 
            // chkWithOutTax
            // 
            resources.ApplyResources(this.chkWithOutTax, "chkWithOutTax");
            this.chkWithOutTax.Name = "chkWithOutTax";
            this.chkWithOutTax.UseVisualStyleBackColor = true;
            // 
            // shapeContainer5
            // 
            resources.ApplyResources(this.shapeContainer5, "shapeContainer5");
            this.shapeContainer5.Name = "shapeContainer5";
            this.shapeContainer5.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape16,
            this.rectangleShape15,
            this.rectangleShape14});
            this.shapeContainer5.TabStop = false;
            // 
            // rectangleShape16
            // 
            resources.ApplyResources(this.rectangleShape16, "rectangleShape16");
            this.rectangleShape16.Name = "rectangleShape16";
            // 
            // rectangleShape15
            // 
            resources.ApplyResources(this.rectangleShape15, "rectangleShape15");
            this.rectangleShape15.Name = "rectangleShape15";
            // 
            // rectangleShape14
            // 
            resources.ApplyResources(this.rectangleShape14, "rectangleShape14");
            this.rectangleShape14.Name = "rectangleShape14";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.lblUnit3Qty);
            this.tabPage6.Controls.Add(this.txtmax3);
            this.tabPage6.Controls.Add(this.txtmin3);
            this.tabPage6.Controls.Add(this.lblUnit2Qty);
            this.tabPage6.Controls.Add(this.lblUnit1Qty);
            this.tabPage6.Controls.Add(this.txtmax2);
            this.tabPage6.Controls.Add(this.txtmin2);
            this.tabPage6.Controls.Add(this.txtmax1);
            this.tabPage6.Controls.Add(this.txtmin1);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblUnit3Qty
            // 
            resources.ApplyResources(this.lblUnit3Qty, "lblUnit3Qty");
            this.lblUnit3Qty.Name = "lblUnit3Qty";
            // 
            // txtmax3
            // 
            this.txtmax3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmax3, "txtmax3");
            this.txtmax3.Name = "txtmax3";
            this.txtmax3.Leave += new System.EventHandler(this.txtmax3_Leave);
            // 
            // txtmin3
            // 
            this.txtmin3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmin3, "txtmin3");
            this.txtmin3.Name = "txtmin3";
            this.txtmin3.Leave += new System.EventHandler(this.txtmin3_Leave);
            // 
            // lblUnit2Qty
            // 
            resources.ApplyResources(this.lblUnit2Qty, "lblUnit2Qty");
            this.lblUnit2Qty.Name = "lblUnit2Qty";
            // 
            // lblUnit1Qty
            // 
            resources.ApplyResources(this.lblUnit1Qty, "lblUnit1Qty");
            this.lblUnit1Qty.Name = "lblUnit1Qty";
            // 
            // txtmax2
            // 
            this.txtmax2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmax2, "txtmax2");
            this.txtmax2.Name = "txtmax2";
            this.txtmax2.Leave += new System.EventHandler(this.txtmax2_Leave);
            // 
            // txtmin2
            // 
            this.txtmin2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmin2, "txtmin2");
            this.txtmin2.Name = "txtmin2";
            this.txtmin2.Leave += new System.EventHandler(this.txtmin2_Leave);
            // 
            // txtmax1
            // 
            this.txtmax1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmax1, "txtmax1");
            this.txtmax1.Name = "txtmax1";
            this.txtmax1.Leave += new System.EventHandler(this.txtmax1_Leave);
            // 
            // txtmin1
            // 
            this.txtmin1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmin1, "txtmin1");
            this.txtmin1.Name = "txtmin1";
            this.txtmin1.Leave += new System.EventHandler(this.txtmin1_Leave);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.lblOneUnit36);
            this.tabPage3.Controls.Add(this.lblOneUnit25);
            this.tabPage3.Controls.Add(this.lblOneUnit15);
            this.tabPage3.Controls.Add(this.rdb3units);
            this.tabPage3.Controls.Add(this.lblOneUnit24);
            this.tabPage3.Controls.Add(this.lblOneUnit14);
            this.tabPage3.Controls.Add(this.rdb2units);
            this.tabPage3.Controls.Add(this.lblOneUnit3);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.rdb3UnitsRel);
            this.tabPage3.Controls.Add(this.lblOneUnit31);
            this.tabPage3.Controls.Add(this.lblOneUnit3_1);
            this.tabPage3.Controls.Add(this.txtUnitVal33);
            this.tabPage3.Controls.Add(this.txtUnitVal23);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.lblUnit33);
            this.tabPage3.Controls.Add(this.lblUnit23);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.rdb2UnitsRel);
            this.tabPage3.Controls.Add(this.lblOneUnit1);
            this.tabPage3.Controls.Add(this.rdbOneUnit);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.btnTherdUnit);
            this.tabPage3.Controls.Add(this.lblUnit21);
            this.tabPage3.Controls.Add(this.lblUnit12);
            this.tabPage3.Controls.Add(this.txtUnitVal22);
            this.tabPage3.Controls.Add(this.txtUnitVal12);
            this.tabPage3.Controls.Add(this.lblequal2);
            this.tabPage3.Controls.Add(this.lblequal1);
            this.tabPage3.Controls.Add(this.lblUnit2);
            this.tabPage3.Controls.Add(this.lblUnit1);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.btnSecondUnit);
            this.tabPage3.Controls.Add(this.btnFirstUnit);
            this.tabPage3.Controls.Add(this.shapeContainer4);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // lblOneUnit36
            // 
            resources.ApplyResources(this.lblOneUnit36, "lblOneUnit36");
            this.lblOneUnit36.Name = "lblOneUnit36";
            // 
            // lblOneUnit25
            // 
            resources.ApplyResources(this.lblOneUnit25, "lblOneUnit25");
            this.lblOneUnit25.Name = "lblOneUnit25";
            // 
            // lblOneUnit15
            // 
            resources.ApplyResources(this.lblOneUnit15, "lblOneUnit15");
            this.lblOneUnit15.Name = "lblOneUnit15";
            // 
            // rdb3units
            // 
            resources.ApplyResources(this.rdb3units, "rdb3units");
            this.rdb3units.Name = "rdb3units";
            this.rdb3units.UseVisualStyleBackColor = true;
            // 
            // lblOneUnit24
            // 
            resources.ApplyResources(this.lblOneUnit24, "lblOneUnit24");
            this.lblOneUnit24.Name = "lblOneUnit24";
            // 
            // lblOneUnit14
            // 
            resources.ApplyResources(this.lblOneUnit14, "lblOneUnit14");
            this.lblOneUnit14.Name = "lblOneUnit14";
            // 
            // rdb2units
            // 
            resources.ApplyResources(this.rdb2units, "rdb2units");
            this.rdb2units.Name = "rdb2units";
            this.rdb2units.UseVisualStyleBackColor = true;
            // 
            // lblOneUnit3
            // 
            resources.ApplyResources(this.lblOneUnit3, "lblOneUnit3");
            this.lblOneUnit3.Name = "lblOneUnit3";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // rdb3UnitsRel
            // 
            resources.ApplyResources(this.rdb3UnitsRel, "rdb3UnitsRel");
            this.rdb3UnitsRel.Name = "rdb3UnitsRel";
            this.rdb3UnitsRel.UseVisualStyleBackColor = true;
            this.rdb3UnitsRel.CheckedChanged += new System.EventHandler(this.rdb3UnitsRel_CheckedChanged);
            // 
            // lblOneUnit31
            // 
            resources.ApplyResources(this.lblOneUnit31, "lblOneUnit31");
            this.lblOneUnit31.Name = "lblOneUnit31";
            // 
            // lblOneUnit3_1
            // 
            resources.ApplyResources(this.lblOneUnit3_1, "lblOneUnit3_1");
            this.lblOneUnit3_1.Name = "lblOneUnit3_1";
            // 
            // txtUnitVal33
            // 
            this.txtUnitVal33.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUnitVal33, "txtUnitVal33");
            this.txtUnitVal33.Name = "txtUnitVal33";
            this.txtUnitVal33.Leave += new System.EventHandler(this.txtUnitVal33_Leave);
            // 
            // txtUnitVal23
            // 
            this.txtUnitVal23.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUnitVal23, "txtUnitVal23");
            this.txtUnitVal23.Name = "txtUnitVal23";
            this.txtUnitVal23.Leave += new System.EventHandler(this.txtUnitVal23_Leave);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // lblUnit33
            // 
            resources.ApplyResources(this.lblUnit33, "lblUnit33");
            this.lblUnit33.Name = "lblUnit33";
            // 
            // lblUnit23
            // 
            resources.ApplyResources(this.lblUnit23, "lblUnit23");
            this.lblUnit23.Name = "lblUnit23";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // rdb2UnitsRel
            // 
            resources.ApplyResources(this.rdb2UnitsRel, "rdb2UnitsRel");
            this.rdb2UnitsRel.Name = "rdb2UnitsRel";
            this.rdb2UnitsRel.UseVisualStyleBackColor = true;
            this.rdb2UnitsRel.CheckedChanged += new System.EventHandler(this.rdb2UnitsRel_CheckedChanged);
            // 
            // lblOneUnit1
            // 
            resources.ApplyResources(this.lblOneUnit1, "lblOneUnit1");
            this.lblOneUnit1.Name = "lblOneUnit1";
            // 
            // rdbOneUnit
            // 
            resources.ApplyResources(this.rdbOneUnit, "rdbOneUnit");
            this.rdbOneUnit.Checked = true;
            this.rdbOneUnit.Name = "rdbOneUnit";
            this.rdbOneUnit.TabStop = true;
            this.rdbOneUnit.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btnTherdUnit
            // 
            this.btnTherdUnit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnTherdUnit, "btnTherdUnit");
            this.btnTherdUnit.Name = "btnTherdUnit";
            this.btnTherdUnit.UseVisualStyleBackColor = false;
            this.btnTherdUnit.Click += new System.EventHandler(this.btnTherdUnit_Click);
            // 
            // lblUnit21
            // 
            resources.ApplyResources(this.lblUnit21, "lblUnit21");
            this.lblUnit21.Name = "lblUnit21";
            // 
            // lblUnit12
            // 
            resources.ApplyResources(this.lblUnit12, "lblUnit12");
            this.lblUnit12.Name = "lblUnit12";
            // 
            // txtUnitVal22
            // 
            this.txtUnitVal22.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUnitVal22, "txtUnitVal22");
            this.txtUnitVal22.Name = "txtUnitVal22";
            this.txtUnitVal22.Leave += new System.EventHandler(this.txtUnitVal2_Leave);
            // 
            // txtUnitVal12
            // 
            this.txtUnitVal12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtUnitVal12, "txtUnitVal12");
            this.txtUnitVal12.Name = "txtUnitVal12";
            this.txtUnitVal12.Leave += new System.EventHandler(this.txtUnitVal1_Leave);
            // 
            // lblequal2
            // 
            resources.ApplyResources(this.lblequal2, "lblequal2");
            this.lblequal2.Name = "lblequal2";
            // 
            // lblequal1
            // 
            resources.ApplyResources(this.lblequal1, "lblequal1");
            this.lblequal1.Name = "lblequal1";
            // 
            // lblUnit2
            // 
            resources.ApplyResources(this.lblUnit2, "lblUnit2");
            this.lblUnit2.Name = "lblUnit2";
            // 
            // lblUnit1
            // 
            resources.ApplyResources(this.lblUnit1, "lblUnit1");
            this.lblUnit1.Name = "lblUnit1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnSecondUnit
            // 
            this.btnSecondUnit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSecondUnit, "btnSecondUnit");
            this.btnSecondUnit.Name = "btnSecondUnit";
            this.btnSecondUnit.UseVisualStyleBackColor = false;
            this.btnSecondUnit.Click += new System.EventHandler(this.btnSecondUnit_Click);
            // 
            // btnFirstUnit
            // 
            this.btnFirstUnit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnFirstUnit, "btnFirstUnit");
            this.btnFirstUnit.Name = "btnFirstUnit";
            this.btnFirstUnit.UseVisualStyleBackColor = false;
            this.btnFirstUnit.Click += new System.EventHandler(this.btnFirstUnit_Click);
            // 
            // shapeContainer4
            // 
            resources.ApplyResources(this.shapeContainer4, "shapeContainer4");
            this.shapeContainer4.Name = "shapeContainer4";
            this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape13,
            this.rectangleShape12,
            this.rectangleShape11,
            this.rectangleShape10,
            this.rectangleShape9,
            this.rectangleShape8});
            this.shapeContainer4.TabStop = false;
            // 
            // rectangleShape13
            // 
            resources.ApplyResources(this.rectangleShape13, "rectangleShape13");
            this.rectangleShape13.Name = "rectangleShape13";
            // 
            // rectangleShape12
            // 
            resources.ApplyResources(this.rectangleShape12, "rectangleShape12");
            this.rectangleShape12.Name = "rectangleShape12";
            // 
            // rectangleShape11
            // 
            resources.ApplyResources(this.rectangleShape11, "rectangleShape11");
            this.rectangleShape11.Name = "rectangleShape11";
            // 
            // rectangleShape10
            // 
            resources.ApplyResources(this.rectangleShape10, "rectangleShape10");
            this.rectangleShape10.Name = "rectangleShape10";
            // 
            // rectangleShape9
            // 
            resources.ApplyResources(this.rectangleShape9, "rectangleShape9");
            this.rectangleShape9.Name = "rectangleShape9";
            // 
            // rectangleShape8
            // 
            resources.ApplyResources(this.rectangleShape8, "rectangleShape8");
            this.rectangleShape8.Name = "rectangleShape8";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.txtVolume);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.txtArea);
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.txtweight);
            this.tabPage4.Controls.Add(this.label34);
            this.tabPage4.Controls.Add(this.label33);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.txtHeight);
            this.tabPage4.Controls.Add(this.txtWidth);
            this.tabPage4.Controls.Add(this.txtLength);
            this.tabPage4.Controls.Add(this.btnRak);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.btnStor);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.shapeContainer3);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtVolume
            // 
            this.txtVolume.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtVolume, "txtVolume");
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Leave += new System.EventHandler(this.txtVolume_Leave);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtArea
            // 
            this.txtArea.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtArea, "txtArea");
            this.txtArea.Name = "txtArea";
            this.txtArea.Leave += new System.EventHandler(this.txtArea_Leave);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtweight
            // 
            this.txtweight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtweight, "txtweight");
            this.txtweight.Name = "txtweight";
            this.txtweight.Leave += new System.EventHandler(this.txtweight_Leave);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // txtHeight
            // 
            this.txtHeight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Leave += new System.EventHandler(this.txtHeight_Leave);
            // 
            // txtWidth
            // 
            this.txtWidth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // txtLength
            // 
            this.txtLength.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLength, "txtLength");
            this.txtLength.Name = "txtLength";
            this.txtLength.Leave += new System.EventHandler(this.txtLength_Leave);
            // 
            // btnRak
            // 
            this.btnRak.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnRak, "btnRak");
            this.btnRak.Name = "btnRak";
            this.btnRak.UseVisualStyleBackColor = false;
            this.btnRak.Click += new System.EventHandler(this.brnRak_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnStor
            // 
            this.btnStor.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnStor, "btnStor");
            this.btnStor.Name = "btnStor";
            this.btnStor.UseVisualStyleBackColor = false;
            this.btnStor.Click += new System.EventHandler(this.btnStor_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // shapeContainer3
            // 
            resources.ApplyResources(this.shapeContainer3, "shapeContainer3");
            this.shapeContainer3.Name = "shapeContainer3";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape7,
            this.rectangleShape6});
            this.shapeContainer3.TabStop = false;
            // 
            // rectangleShape7
            // 
            resources.ApplyResources(this.rectangleShape7, "rectangleShape7");
            this.rectangleShape7.Name = "rectangleShape7";
            // 
            // rectangleShape6
            // 
            resources.ApplyResources(this.rectangleShape6, "rectangleShape6");
            this.rectangleShape6.Name = "rectangleShape6";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage8.Controls.Add(this.label43);
            this.tabPage8.Controls.Add(this.txtComAmt);
            this.tabPage8.Controls.Add(this.chkQtyCom);
            this.tabPage8.Controls.Add(this.btnSearchAcc18);
            this.tabPage8.Controls.Add(this.txtGoodCostAccName);
            this.tabPage8.Controls.Add(this.txtGoodCostAccID);
            this.tabPage8.Controls.Add(this.label40);
            this.tabPage8.Controls.Add(this.btnSearchAcc17);
            this.tabPage8.Controls.Add(this.txtMatAccName);
            this.tabPage8.Controls.Add(this.txtMatAccID);
            this.tabPage8.Controls.Add(this.label39);
            this.tabPage8.Controls.Add(this.btnSearchAcc16);
            this.tabPage8.Controls.Add(this.txtAccNamePurchas);
            this.tabPage8.Controls.Add(this.txtAccIDPurchas);
            this.tabPage8.Controls.Add(this.label32);
            this.tabPage8.Controls.Add(this.btnSearchAcc9);
            this.tabPage8.Controls.Add(this.txtAccNameSales);
            this.tabPage8.Controls.Add(this.txtAccIDSales);
            this.tabPage8.Controls.Add(this.label30);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            // 
            // chkQtyCom
            // 
            resources.ApplyResources(this.chkQtyCom, "chkQtyCom");
            this.chkQtyCom.Name = "chkQtyCom";
            this.chkQtyCom.UseVisualStyleBackColor = true;
            this.chkQtyCom.CheckedChanged += new System.EventHandler(this.chkQtyCom_CheckedChanged);
            // 
            // btnSearchAcc18
            // 
            resources.ApplyResources(this.btnSearchAcc18, "btnSearchAcc18");
            this.btnSearchAcc18.Name = "btnSearchAcc18";
            this.btnSearchAcc18.TabStop = false;
            this.btnSearchAcc18.UseVisualStyleBackColor = true;
            this.btnSearchAcc18.Click += new System.EventHandler(this.btnSearchAcc18_Click);
            // 
            // txtGoodCostAccName
            // 
            this.txtGoodCostAccName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtGoodCostAccName, "txtGoodCostAccName");
            this.txtGoodCostAccName.Name = "txtGoodCostAccName";
            this.txtGoodCostAccName.ReadOnly = true;
            this.txtGoodCostAccName.TabStop = false;
            // 
            // txtGoodCostAccID
            // 
            this.txtGoodCostAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtGoodCostAccID, "txtGoodCostAccID");
            this.txtGoodCostAccID.Name = "txtGoodCostAccID";
            this.txtGoodCostAccID.Leave += new System.EventHandler(this.txtGoodCostAccID_Leave);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // btnSearchAcc17
            // 
            resources.ApplyResources(this.btnSearchAcc17, "btnSearchAcc17");
            this.btnSearchAcc17.Name = "btnSearchAcc17";
            this.btnSearchAcc17.TabStop = false;
            this.btnSearchAcc17.UseVisualStyleBackColor = true;
            this.btnSearchAcc17.Click += new System.EventHandler(this.btnSearchAcc17_Click);
            // 
            // txtMatAccName
            // 
            this.txtMatAccName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMatAccName, "txtMatAccName");
            this.txtMatAccName.Name = "txtMatAccName";
            this.txtMatAccName.ReadOnly = true;
            this.txtMatAccName.TabStop = false;
            // 
            // txtMatAccID
            // 
            this.txtMatAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMatAccID, "txtMatAccID");
            this.txtMatAccID.Name = "txtMatAccID";
            this.txtMatAccID.Leave += new System.EventHandler(this.txtMatAccID_Leave);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // btnSearchAcc16
            // 
            resources.ApplyResources(this.btnSearchAcc16, "btnSearchAcc16");
            this.btnSearchAcc16.Name = "btnSearchAcc16";
            this.btnSearchAcc16.TabStop = false;
            this.btnSearchAcc16.UseVisualStyleBackColor = true;
            this.btnSearchAcc16.Click += new System.EventHandler(this.btnSearchAcc16_Click);
            // 
            // txtAccNamePurchas
            // 
            this.txtAccNamePurchas.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccNamePurchas, "txtAccNamePurchas");
            this.txtAccNamePurchas.Name = "txtAccNamePurchas";
            this.txtAccNamePurchas.ReadOnly = true;
            this.txtAccNamePurchas.TabStop = false;
            // 
            // txtAccIDPurchas
            // 
            this.txtAccIDPurchas.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccIDPurchas, "txtAccIDPurchas");
            this.txtAccIDPurchas.Name = "txtAccIDPurchas";
            this.txtAccIDPurchas.Leave += new System.EventHandler(this.txtAccIDPurchas_Leave);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // btnSearchAcc9
            // 
            resources.ApplyResources(this.btnSearchAcc9, "btnSearchAcc9");
            this.btnSearchAcc9.Name = "btnSearchAcc9";
            this.btnSearchAcc9.TabStop = false;
            this.btnSearchAcc9.UseVisualStyleBackColor = true;
            this.btnSearchAcc9.Click += new System.EventHandler(this.btnSearchAcc9_Click);
            // 
            // txtAccNameSales
            // 
            this.txtAccNameSales.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccNameSales, "txtAccNameSales");
            this.txtAccNameSales.Name = "txtAccNameSales";
            this.txtAccNameSales.ReadOnly = true;
            this.txtAccNameSales.TabStop = false;
            // 
            // txtAccIDSales
            // 
            this.txtAccIDSales.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccIDSales, "txtAccIDSales");
            this.txtAccIDSales.Name = "txtAccIDSales";
            this.txtAccIDSales.Leave += new System.EventHandler(this.txtAccIDSales_Leave);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage5.Controls.Add(this.pictureBox1);
            this.tabPage5.Controls.Add(this.btnRelodeAttach);
            this.tabPage5.Controls.Add(this.btnRotate);
            this.tabPage5.Controls.Add(this.btnBackAtt);
            this.tabPage5.Controls.Add(this.btnNextAtt);
            this.tabPage5.Controls.Add(this.txtPositionAtt);
            this.tabPage5.Controls.Add(this.btnLastestAtt);
            this.tabPage5.Controls.Add(this.btnfirstestAtt);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            // 
            // btnRelodeAttach
            // 
            resources.ApplyResources(this.btnRelodeAttach, "btnRelodeAttach");
            this.btnRelodeAttach.Name = "btnRelodeAttach";
            this.btnRelodeAttach.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRelodeAttach, resources.GetString("btnRelodeAttach.ToolTip"));
            this.btnRelodeAttach.UseVisualStyleBackColor = true;
            this.btnRelodeAttach.Click += new System.EventHandler(this.btnRelodeAttach_Click);
            // 
            // btnRotate
            // 
            resources.ApplyResources(this.btnRotate, "btnRotate");
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRotate, resources.GetString("btnRotate.ToolTip"));
            this.btnRotate.UseVisualStyleBackColor = true;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnBackAtt
            // 
            resources.ApplyResources(this.btnBackAtt, "btnBackAtt");
            this.btnBackAtt.Name = "btnBackAtt";
            this.toolTip1.SetToolTip(this.btnBackAtt, resources.GetString("btnBackAtt.ToolTip"));
            this.btnBackAtt.UseVisualStyleBackColor = true;
            this.btnBackAtt.Click += new System.EventHandler(this.btnBackAtt_Click);
            // 
            // btnNextAtt
            // 
            resources.ApplyResources(this.btnNextAtt, "btnNextAtt");
            this.btnNextAtt.Name = "btnNextAtt";
            this.toolTip1.SetToolTip(this.btnNextAtt, resources.GetString("btnNextAtt.ToolTip"));
            this.btnNextAtt.UseVisualStyleBackColor = true;
            this.btnNextAtt.Click += new System.EventHandler(this.btnNextAtt_Click);
            // 
            // txtPositionAtt
            // 
            resources.ApplyResources(this.txtPositionAtt, "txtPositionAtt");
            this.txtPositionAtt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPositionAtt.Name = "txtPositionAtt";
            this.txtPositionAtt.UseVisualStyleBackColor = false;
            // 
            // btnLastestAtt
            // 
            resources.ApplyResources(this.btnLastestAtt, "btnLastestAtt");
            this.btnLastestAtt.Name = "btnLastestAtt";
            this.btnLastestAtt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLastestAtt, resources.GetString("btnLastestAtt.ToolTip"));
            this.btnLastestAtt.UseVisualStyleBackColor = true;
            this.btnLastestAtt.Click += new System.EventHandler(this.btnLastestAtt_Click);
            // 
            // btnfirstestAtt
            // 
            resources.ApplyResources(this.btnfirstestAtt, "btnfirstestAtt");
            this.btnfirstestAtt.Name = "btnfirstestAtt";
            this.btnfirstestAtt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnfirstestAtt, resources.GetString("btnfirstestAtt.ToolTip"));
            this.btnfirstestAtt.UseVisualStyleBackColor = true;
            this.btnfirstestAtt.Click += new System.EventHandler(this.btnfirstestAtt_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage9.Controls.Add(this.btnPrintBarcode);
            this.tabPage9.Controls.Add(this.btnFastReprt);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            // 
            // btnPrintBarcode
            // 
            resources.ApplyResources(this.btnPrintBarcode, "btnPrintBarcode");
            this.btnPrintBarcode.Name = "btnPrintBarcode";
            this.btnPrintBarcode.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPrintBarcode, resources.GetString("btnPrintBarcode.ToolTip"));
            this.btnPrintBarcode.UseVisualStyleBackColor = true;
            this.btnPrintBarcode.Click += new System.EventHandler(this.btnPrintBarcode_Click);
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
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Tag = "البحث عن البطاقة المحددة";
            this.toolTip1.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Tag = "Close";
            this.toolTip1.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LimeGreen;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            // btnTransfer
            // 
            resources.ApplyResources(this.btnTransfer, "btnTransfer");
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.TabStop = false;
            this.btnTransfer.Tag = "";
            this.toolTip1.SetToolTip(this.btnTransfer, resources.GetString("btnTransfer.ToolTip"));
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // txtID
            // 
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.Name = "txtID";
            // 
            // lblPrdCod
            // 
            this.lblPrdCod.BackColor = System.Drawing.Color.Gray;
            this.lblPrdCod.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblPrdCod, "lblPrdCod");
            this.lblPrdCod.Name = "lblPrdCod";
            // 
            // lblprdName
            // 
            this.lblprdName.BackColor = System.Drawing.Color.Gray;
            this.lblprdName.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblprdName, "lblprdName");
            this.lblprdName.Name = "lblprdName";
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Name = "label14";
            // 
            // txtCurrentPrdID
            // 
            resources.ApplyResources(this.txtCurrentPrdID, "txtCurrentPrdID");
            this.txtCurrentPrdID.Name = "txtCurrentPrdID";
            // 
            // txtComAmt
            // 
            this.txtComAmt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtComAmt, "txtComAmt");
            this.txtComAmt.Name = "txtComAmt";
            this.txtComAmt.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // frmStockRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.btnAccStatment);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.txtCurrentPrdID);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblprdName);
            this.Controls.Add(this.lblPrdCod);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStockRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStockRecord_FormClosing);
            this.Load += new System.EventHandler(this.frmStockRecord_Load);
            this.Shown += new System.EventHandler(this.frmStockRecord_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStockRecord_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmStockRecord_PreviewKeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
