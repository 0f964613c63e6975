namespace ALTENIX.PL.Account
{
    public partial class frmAddNewPrjGen : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNewPrjGen));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.txtOwner = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtPrjIID = new System.Windows.Forms.TextBox();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtConst = new System.Windows.Forms.TextBox();
            this.txtEng = new System.Windows.Forms.TextBox();
            this.txtPrjManeger = new System.Windows.Forms.TextBox();
            this.txtForman = new System.Windows.Forms.TextBox();
            this.cmbStat = new System.Windows.Forms.ComboBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRelodeAttach = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnBackAtt = new System.Windows.Forms.Button();
            this.btnNextAtt = new System.Windows.Forms.Button();
            this.btnLastestAtt = new System.Windows.Forms.Button();
            this.btnfirstestAtt = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btngetAttach = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.btnPrjGroup = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPrevPrec = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtStageNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAdvPayment = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtEnName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSearchAcc26 = new System.Windows.Forms.Button();
            this.txtPrjAccName15 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID15 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.btnSearchAcc20 = new System.Windows.Forms.Button();
            this.txtPrjAccName1 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.btnSearchAcc19 = new System.Windows.Forms.Button();
            this.txtPrjAccName11 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID11 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.btnSearchAcc18 = new System.Windows.Forms.Button();
            this.txtPrjAccName6 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID6 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.btnSearchAcc17 = new System.Windows.Forms.Button();
            this.txtPrjAccName5 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID5 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btnSearchAcc16 = new System.Windows.Forms.Button();
            this.txtPrjAccName14 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID14 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnSearchAcc9 = new System.Windows.Forms.Button();
            this.txtPrjAccName13 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID13 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnSearchAcc8 = new System.Windows.Forms.Button();
            this.txtPrjAccName12 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID12 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnSearchAcc7 = new System.Windows.Forms.Button();
            this.txtPrjAccName10 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID10 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnSearchAcc6 = new System.Windows.Forms.Button();
            this.txtPrjAccName4 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID4 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnSearchAcc5 = new System.Windows.Forms.Button();
            this.txtPrjAccName3 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSearchAcc3 = new System.Windows.Forms.Button();
            this.txtPrjAccName9 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID9 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnSearchAcc2 = new System.Windows.Forms.Button();
            this.txtPrjAccName8 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID8 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnSearchAcc1 = new System.Windows.Forms.Button();
            this.txtPrjAccName7 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID7 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSearchAcc = new System.Windows.Forms.Button();
            this.txtPrjAccName2 = new System.Windows.Forms.TextBox();
            this.txtPrjAccID2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnSearchAcc25 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName9 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID9 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName8 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID8 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.btnSearchAcc15 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName7 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID7 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.btnSearchAcc14 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName6 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID6 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnSearchAcc13 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName5 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID5 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnSearchAcc12 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName4 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID4 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnSearchAcc11 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName3 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID3 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnSearchAcc10 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName2 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnSearchAcc4 = new System.Windows.Forms.Button();
            this.txtMainPrjAccName1 = new System.Windows.Forms.TextBox();
            this.txtMainPrjAccID1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chk9 = new System.Windows.Forms.CheckBox();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbOnlyOne = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.rdbIrad = new System.Windows.Forms.RadioButton();
            this.rdbDesgin = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtPositionAtt = new System.Windows.Forms.Button();
            this.txtCurrentPrj = new System.Windows.Forms.TextBox();
            this.lblAcc = new System.Windows.Forms.Label();
            this.txtCurrentPrjEn = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPrjName
            // 
            this.txtPrjName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjName, "txtPrjName");
            this.txtPrjName.ForeColor = System.Drawing.Color.Black;
            this.txtPrjName.Name = "txtPrjName";
            // 
            // txtOwner
            // 
            this.txtOwner.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtOwner, "txtOwner");
            this.txtOwner.Name = "txtOwner";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dtpStart
            // 
            resources.ApplyResources(this.dtpStart, "dtpStart");
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Name = "dtpStart";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // dtpEnd
            // 
            resources.ApplyResources(this.dtpEnd, "dtpEnd");
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Name = "dtpEnd";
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
            // txtPrjIID
            // 
            resources.ApplyResources(this.txtPrjIID, "txtPrjIID");
            this.txtPrjIID.Name = "txtPrjIID";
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
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            // 
            // txtConst
            // 
            this.txtConst.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtConst, "txtConst");
            this.txtConst.Name = "txtConst";
            // 
            // txtEng
            // 
            this.txtEng.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtEng, "txtEng");
            this.txtEng.Name = "txtEng";
            // 
            // txtPrjManeger
            // 
            this.txtPrjManeger.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjManeger, "txtPrjManeger");
            this.txtPrjManeger.Name = "txtPrjManeger";
            // 
            // txtForman
            // 
            this.txtForman.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtForman, "txtForman");
            this.txtForman.Name = "txtForman";
            // 
            // cmbStat
            // 
            this.cmbStat.BackColor = System.Drawing.Color.White;
            this.cmbStat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStat, "cmbStat");
            this.cmbStat.FormattingEnabled = true;
            this.cmbStat.Items.AddRange(new object[] {
            resources.GetString("cmbStat.Items"),
            resources.GetString("cmbStat.Items1"),
            resources.GetString("cmbStat.Items2")});
            this.cmbStat.Name = "cmbStat";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label16.Name = "label16";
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
            // btnAddAttach
            // 
            resources.ApplyResources(this.btnAddAttach, "btnAddAttach");
            this.btnAddAttach.Name = "btnAddAttach";
            this.toolTip1.SetToolTip(this.btnAddAttach, resources.GetString("btnAddAttach.ToolTip"));
            this.btnAddAttach.UseVisualStyleBackColor = true;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btngetAttach
            // 
            resources.ApplyResources(this.btngetAttach, "btngetAttach");
            this.btngetAttach.Name = "btngetAttach";
            this.toolTip1.SetToolTip(this.btngetAttach, resources.GetString("btngetAttach.ToolTip"));
            this.btngetAttach.UseVisualStyleBackColor = true;
            this.btngetAttach.Click += new System.EventHandler(this.btngetAttach_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.btnPrjGroup);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.txtPrevPrec);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.txtStageNo);
            this.tabPage1.Controls.Add(this.label41);
            this.tabPage1.Controls.Add(this.txtAdvPayment);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.txtNo);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.txtEnName);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtForman);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtPrjName);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtOwner);
            this.tabPage1.Controls.Add(this.dtpStart);
            this.tabPage1.Controls.Add(this.cmbStat);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.dtpEnd);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtValue);
            this.tabPage1.Controls.Add(this.txtAddress);
            this.tabPage1.Controls.Add(this.txtPrjManeger);
            this.tabPage1.Controls.Add(this.txtConst);
            this.tabPage1.Controls.Add(this.txtEng);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // btnPrjGroup
            // 
            resources.ApplyResources(this.btnPrjGroup, "btnPrjGroup");
            this.btnPrjGroup.Name = "btnPrjGroup";
            this.btnPrjGroup.UseVisualStyleBackColor = true;
            this.btnPrjGroup.Click += new System.EventHandler(this.btnPrjGroup_Click);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // txtPrevPrec
            // 
            this.txtPrevPrec.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrevPrec, "txtPrevPrec");
            this.txtPrevPrec.Name = "txtPrevPrec";
            this.txtPrevPrec.Leave += new System.EventHandler(this.txtPrevPrec_Leave);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // txtStageNo
            // 
            this.txtStageNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStageNo, "txtStageNo");
            this.txtStageNo.Name = "txtStageNo";
            this.txtStageNo.Leave += new System.EventHandler(this.txtStageNo_Leave);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // txtAdvPayment
            // 
            this.txtAdvPayment.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAdvPayment, "txtAdvPayment");
            this.txtAdvPayment.Name = "txtAdvPayment";
            this.txtAdvPayment.Leave += new System.EventHandler(this.txtAdvPayment_Leave);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // txtNo
            // 
            this.txtNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtNo, "txtNo");
            this.txtNo.ForeColor = System.Drawing.Color.Black;
            this.txtNo.Name = "txtNo";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtEnName
            // 
            this.txtEnName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtEnName, "txtEnName");
            this.txtEnName.ForeColor = System.Drawing.Color.Black;
            this.txtEnName.Name = "txtEnName";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnSearchAcc26);
            this.tabPage2.Controls.Add(this.txtPrjAccName15);
            this.tabPage2.Controls.Add(this.txtPrjAccID15);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.btnSearchAcc20);
            this.tabPage2.Controls.Add(this.txtPrjAccName1);
            this.tabPage2.Controls.Add(this.txtPrjAccID1);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.btnSearchAcc19);
            this.tabPage2.Controls.Add(this.txtPrjAccName11);
            this.tabPage2.Controls.Add(this.txtPrjAccID11);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.btnSearchAcc18);
            this.tabPage2.Controls.Add(this.txtPrjAccName6);
            this.tabPage2.Controls.Add(this.txtPrjAccID6);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.btnSearchAcc17);
            this.tabPage2.Controls.Add(this.txtPrjAccName5);
            this.tabPage2.Controls.Add(this.txtPrjAccID5);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.btnSearchAcc16);
            this.tabPage2.Controls.Add(this.txtPrjAccName14);
            this.tabPage2.Controls.Add(this.txtPrjAccID14);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.btnSearchAcc9);
            this.tabPage2.Controls.Add(this.txtPrjAccName13);
            this.tabPage2.Controls.Add(this.txtPrjAccID13);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.btnSearchAcc8);
            this.tabPage2.Controls.Add(this.txtPrjAccName12);
            this.tabPage2.Controls.Add(this.txtPrjAccID12);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.btnSearchAcc7);
            this.tabPage2.Controls.Add(this.txtPrjAccName10);
            this.tabPage2.Controls.Add(this.txtPrjAccID10);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.btnSearchAcc6);
            this.tabPage2.Controls.Add(this.txtPrjAccName4);
            this.tabPage2.Controls.Add(this.txtPrjAccID4);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.btnSearchAcc5);
            this.tabPage2.Controls.Add(this.txtPrjAccName3);
            this.tabPage2.Controls.Add(this.txtPrjAccID3);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.btnSearchAcc3);
            this.tabPage2.Controls.Add(this.txtPrjAccName9);
            this.tabPage2.Controls.Add(this.txtPrjAccID9);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.btnSearchAcc2);
            this.tabPage2.Controls.Add(this.txtPrjAccName8);
            this.tabPage2.Controls.Add(this.txtPrjAccID8);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.btnSearchAcc1);
            this.tabPage2.Controls.Add(this.txtPrjAccName7);
            this.tabPage2.Controls.Add(this.txtPrjAccID7);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.btnSearchAcc);
            this.tabPage2.Controls.Add(this.txtPrjAccName2);
            this.tabPage2.Controls.Add(this.txtPrjAccID2);
            this.tabPage2.Controls.Add(this.label17);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // btnSearchAcc26
            // 
            resources.ApplyResources(this.btnSearchAcc26, "btnSearchAcc26");
            this.btnSearchAcc26.Name = "btnSearchAcc26";
            this.btnSearchAcc26.TabStop = false;
            this.btnSearchAcc26.UseVisualStyleBackColor = true;
            this.btnSearchAcc26.Click += new System.EventHandler(this.btnSearchAcc26_Click);
            // 
            // txtPrjAccName15
            // 
            this.txtPrjAccName15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName15, "txtPrjAccName15");
            this.txtPrjAccName15.Name = "txtPrjAccName15";
            this.txtPrjAccName15.ReadOnly = true;
            this.txtPrjAccName15.TabStop = false;
            // 
            // txtPrjAccID15
            // 
            this.txtPrjAccID15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID15, "txtPrjAccID15");
            this.txtPrjAccID15.Name = "txtPrjAccID15";
            this.txtPrjAccID15.Leave += new System.EventHandler(this.txtAccID26_Leave);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // btnSearchAcc20
            // 
            resources.ApplyResources(this.btnSearchAcc20, "btnSearchAcc20");
            this.btnSearchAcc20.Name = "btnSearchAcc20";
            this.btnSearchAcc20.TabStop = false;
            this.btnSearchAcc20.UseVisualStyleBackColor = true;
            this.btnSearchAcc20.Click += new System.EventHandler(this.btnSearchAcc20_Click);
            // 
            // txtPrjAccName1
            // 
            this.txtPrjAccName1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName1, "txtPrjAccName1");
            this.txtPrjAccName1.Name = "txtPrjAccName1";
            this.txtPrjAccName1.ReadOnly = true;
            this.txtPrjAccName1.TabStop = false;
            // 
            // txtPrjAccID1
            // 
            this.txtPrjAccID1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID1, "txtPrjAccID1");
            this.txtPrjAccID1.Name = "txtPrjAccID1";
            this.txtPrjAccID1.Leave += new System.EventHandler(this.txtAccID20_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // btnSearchAcc19
            // 
            resources.ApplyResources(this.btnSearchAcc19, "btnSearchAcc19");
            this.btnSearchAcc19.Name = "btnSearchAcc19";
            this.btnSearchAcc19.TabStop = false;
            this.btnSearchAcc19.UseVisualStyleBackColor = true;
            this.btnSearchAcc19.Click += new System.EventHandler(this.btnSearchAcc19_Click);
            // 
            // txtPrjAccName11
            // 
            this.txtPrjAccName11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName11, "txtPrjAccName11");
            this.txtPrjAccName11.Name = "txtPrjAccName11";
            this.txtPrjAccName11.ReadOnly = true;
            this.txtPrjAccName11.TabStop = false;
            // 
            // txtPrjAccID11
            // 
            this.txtPrjAccID11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID11, "txtPrjAccID11");
            this.txtPrjAccID11.Name = "txtPrjAccID11";
            this.txtPrjAccID11.Leave += new System.EventHandler(this.txtAccID19_Leave);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // btnSearchAcc18
            // 
            resources.ApplyResources(this.btnSearchAcc18, "btnSearchAcc18");
            this.btnSearchAcc18.Name = "btnSearchAcc18";
            this.btnSearchAcc18.TabStop = false;
            this.btnSearchAcc18.UseVisualStyleBackColor = true;
            this.btnSearchAcc18.Click += new System.EventHandler(this.btnSearchAcc18_Click);
            // 
            // txtPrjAccName6
            // 
            this.txtPrjAccName6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName6, "txtPrjAccName6");
            this.txtPrjAccName6.Name = "txtPrjAccName6";
            this.txtPrjAccName6.ReadOnly = true;
            this.txtPrjAccName6.TabStop = false;
            // 
            // txtPrjAccID6
            // 
            this.txtPrjAccID6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID6, "txtPrjAccID6");
            this.txtPrjAccID6.Name = "txtPrjAccID6";
            this.txtPrjAccID6.Leave += new System.EventHandler(this.txtAccID17_Leave);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // btnSearchAcc17
            // 
            resources.ApplyResources(this.btnSearchAcc17, "btnSearchAcc17");
            this.btnSearchAcc17.Name = "btnSearchAcc17";
            this.btnSearchAcc17.TabStop = false;
            this.btnSearchAcc17.UseVisualStyleBackColor = true;
            this.btnSearchAcc17.Click += new System.EventHandler(this.btnSearchAcc17_Click);
            // 
            // txtPrjAccName5
            // 
            this.txtPrjAccName5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName5, "txtPrjAccName5");
            this.txtPrjAccName5.Name = "txtPrjAccName5";
            this.txtPrjAccName5.ReadOnly = true;
            this.txtPrjAccName5.TabStop = false;
            // 
            // txtPrjAccID5
            // 
            this.txtPrjAccID5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID5, "txtPrjAccID5");
            this.txtPrjAccID5.Name = "txtPrjAccID5";
            this.txtPrjAccID5.Leave += new System.EventHandler(this.txtAccID16_Leave);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // btnSearchAcc16
            // 
            resources.ApplyResources(this.btnSearchAcc16, "btnSearchAcc16");
            this.btnSearchAcc16.Name = "btnSearchAcc16";
            this.btnSearchAcc16.TabStop = false;
            this.btnSearchAcc16.UseVisualStyleBackColor = true;
            this.btnSearchAcc16.Click += new System.EventHandler(this.btnSearchAcc16_Click);
            // 
            // txtPrjAccName14
            // 
            this.txtPrjAccName14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName14, "txtPrjAccName14");
            this.txtPrjAccName14.Name = "txtPrjAccName14";
            this.txtPrjAccName14.ReadOnly = true;
            this.txtPrjAccName14.TabStop = false;
            // 
            // txtPrjAccID14
            // 
            this.txtPrjAccID14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID14, "txtPrjAccID14");
            this.txtPrjAccID14.Name = "txtPrjAccID14";
            this.txtPrjAccID14.Leave += new System.EventHandler(this.txtAccID15_Leave);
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
            // txtPrjAccName13
            // 
            this.txtPrjAccName13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName13, "txtPrjAccName13");
            this.txtPrjAccName13.Name = "txtPrjAccName13";
            this.txtPrjAccName13.ReadOnly = true;
            this.txtPrjAccName13.TabStop = false;
            // 
            // txtPrjAccID13
            // 
            this.txtPrjAccID13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID13, "txtPrjAccID13");
            this.txtPrjAccID13.Name = "txtPrjAccID13";
            this.txtPrjAccID13.Leave += new System.EventHandler(this.txtAccID8_Leave);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // btnSearchAcc8
            // 
            resources.ApplyResources(this.btnSearchAcc8, "btnSearchAcc8");
            this.btnSearchAcc8.Name = "btnSearchAcc8";
            this.btnSearchAcc8.TabStop = false;
            this.btnSearchAcc8.UseVisualStyleBackColor = true;
            this.btnSearchAcc8.Click += new System.EventHandler(this.btnSearchAcc8_Click);
            // 
            // txtPrjAccName12
            // 
            this.txtPrjAccName12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName12, "txtPrjAccName12");
            this.txtPrjAccName12.Name = "txtPrjAccName12";
            this.txtPrjAccName12.ReadOnly = true;
            this.txtPrjAccName12.TabStop = false;
            // 
            // txtPrjAccID12
            // 
            this.txtPrjAccID12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID12, "txtPrjAccID12");
            this.txtPrjAccID12.Name = "txtPrjAccID12";
            this.txtPrjAccID12.Leave += new System.EventHandler(this.txtAccID7_Leave);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // btnSearchAcc7
            // 
            resources.ApplyResources(this.btnSearchAcc7, "btnSearchAcc7");
            this.btnSearchAcc7.Name = "btnSearchAcc7";
            this.btnSearchAcc7.TabStop = false;
            this.btnSearchAcc7.UseVisualStyleBackColor = true;
            this.btnSearchAcc7.Click += new System.EventHandler(this.btnSearchAcc7_Click);
            // 
            // txtPrjAccName10
            // 
            this.txtPrjAccName10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName10, "txtPrjAccName10");
            this.txtPrjAccName10.Name = "txtPrjAccName10";
            this.txtPrjAccName10.ReadOnly = true;
            this.txtPrjAccName10.TabStop = false;
            // 
            // txtPrjAccID10
            // 
            this.txtPrjAccID10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID10, "txtPrjAccID10");
            this.txtPrjAccID10.Name = "txtPrjAccID10";
            this.txtPrjAccID10.Leave += new System.EventHandler(this.txtAccID6_Leave);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // btnSearchAcc6
            // 
            resources.ApplyResources(this.btnSearchAcc6, "btnSearchAcc6");
            this.btnSearchAcc6.Name = "btnSearchAcc6";
            this.btnSearchAcc6.TabStop = false;
            this.btnSearchAcc6.UseVisualStyleBackColor = true;
            this.btnSearchAcc6.Click += new System.EventHandler(this.btnSearchAcc6_Click);
            // 
            // txtPrjAccName4
            // 
            this.txtPrjAccName4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName4, "txtPrjAccName4");
            this.txtPrjAccName4.Name = "txtPrjAccName4";
            this.txtPrjAccName4.ReadOnly = true;
            this.txtPrjAccName4.TabStop = false;
            // 
            // txtPrjAccID4
            // 
            this.txtPrjAccID4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID4, "txtPrjAccID4");
            this.txtPrjAccID4.Name = "txtPrjAccID4";
            this.txtPrjAccID4.Leave += new System.EventHandler(this.txtAccID5_Leave);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // btnSearchAcc5
            // 
            resources.ApplyResources(this.btnSearchAcc5, "btnSearchAcc5");
            this.btnSearchAcc5.Name = "btnSearchAcc5";
            this.btnSearchAcc5.TabStop = false;
            this.btnSearchAcc5.UseVisualStyleBackColor = true;
            this.btnSearchAcc5.Click += new System.EventHandler(this.btnSearchAcc5_Click);
            // 
            // txtPrjAccName3
            // 
            this.txtPrjAccName3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName3, "txtPrjAccName3");
            this.txtPrjAccName3.Name = "txtPrjAccName3";
            this.txtPrjAccName3.ReadOnly = true;
            this.txtPrjAccName3.TabStop = false;
            // 
            // txtPrjAccID3
            // 
            this.txtPrjAccID3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID3, "txtPrjAccID3");
            this.txtPrjAccID3.Name = "txtPrjAccID3";
            this.txtPrjAccID3.Leave += new System.EventHandler(this.txtAccID4_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnSearchAcc3
            // 
            resources.ApplyResources(this.btnSearchAcc3, "btnSearchAcc3");
            this.btnSearchAcc3.Name = "btnSearchAcc3";
            this.btnSearchAcc3.TabStop = false;
            this.btnSearchAcc3.UseVisualStyleBackColor = true;
            this.btnSearchAcc3.Click += new System.EventHandler(this.btnSearchAcc3_Click);
            // 
            // txtPrjAccName9
            // 
            this.txtPrjAccName9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName9, "txtPrjAccName9");
            this.txtPrjAccName9.Name = "txtPrjAccName9";
            this.txtPrjAccName9.ReadOnly = true;
            this.txtPrjAccName9.TabStop = false;
            // 
            // txtPrjAccID9
            // 
            this.txtPrjAccID9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID9, "txtPrjAccID9");
            this.txtPrjAccID9.Name = "txtPrjAccID9";
            this.txtPrjAccID9.Leave += new System.EventHandler(this.txtAccID3_Leave);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // btnSearchAcc2
            // 
            resources.ApplyResources(this.btnSearchAcc2, "btnSearchAcc2");
            this.btnSearchAcc2.Name = "btnSearchAcc2";
            this.btnSearchAcc2.TabStop = false;
            this.btnSearchAcc2.UseVisualStyleBackColor = true;
            this.btnSearchAcc2.Click += new System.EventHandler(this.btnSearchAcc2_Click);
            // 
            // txtPrjAccName8
            // 
            this.txtPrjAccName8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName8, "txtPrjAccName8");
            this.txtPrjAccName8.Name = "txtPrjAccName8";
            this.txtPrjAccName8.ReadOnly = true;
            this.txtPrjAccName8.TabStop = false;
            // 
            // txtPrjAccID8
            // 
            this.txtPrjAccID8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID8, "txtPrjAccID8");
            this.txtPrjAccID8.Name = "txtPrjAccID8";
            this.txtPrjAccID8.Leave += new System.EventHandler(this.txtAccID2_Leave);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btnSearchAcc1
            // 
            resources.ApplyResources(this.btnSearchAcc1, "btnSearchAcc1");
            this.btnSearchAcc1.Name = "btnSearchAcc1";
            this.btnSearchAcc1.TabStop = false;
            this.btnSearchAcc1.UseVisualStyleBackColor = true;
            this.btnSearchAcc1.Click += new System.EventHandler(this.btnSearchAcc1_Click);
            // 
            // txtPrjAccName7
            // 
            this.txtPrjAccName7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName7, "txtPrjAccName7");
            this.txtPrjAccName7.Name = "txtPrjAccName7";
            this.txtPrjAccName7.ReadOnly = true;
            this.txtPrjAccName7.TabStop = false;
            // 
            // txtPrjAccID7
            // 
            this.txtPrjAccID7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID7, "txtPrjAccID7");
            this.txtPrjAccID7.Name = "txtPrjAccID7";
            this.txtPrjAccID7.Leave += new System.EventHandler(this.txtAccID1_Leave);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btnSearchAcc
            // 
            resources.ApplyResources(this.btnSearchAcc, "btnSearchAcc");
            this.btnSearchAcc.Name = "btnSearchAcc";
            this.btnSearchAcc.TabStop = false;
            this.btnSearchAcc.UseVisualStyleBackColor = true;
            this.btnSearchAcc.Click += new System.EventHandler(this.btnSearchAcc_Click);
            // 
            // txtPrjAccName2
            // 
            this.txtPrjAccName2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccName2, "txtPrjAccName2");
            this.txtPrjAccName2.Name = "txtPrjAccName2";
            this.txtPrjAccName2.ReadOnly = true;
            this.txtPrjAccName2.TabStop = false;
            // 
            // txtPrjAccID2
            // 
            this.txtPrjAccID2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrjAccID2, "txtPrjAccID2");
            this.txtPrjAccID2.Name = "txtPrjAccID2";
            this.txtPrjAccID2.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.btnSearchAcc25);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName9);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID9);
            this.tabPage4.Controls.Add(this.label44);
            this.tabPage4.Controls.Add(this.button1);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName8);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID8);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.btnSearchAcc15);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName7);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID7);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.chk6);
            this.tabPage4.Controls.Add(this.chk2);
            this.tabPage4.Controls.Add(this.chk5);
            this.tabPage4.Controls.Add(this.chk4);
            this.tabPage4.Controls.Add(this.chk3);
            this.tabPage4.Controls.Add(this.chk1);
            this.tabPage4.Controls.Add(this.btnSearchAcc14);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName6);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID6);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.btnSearchAcc13);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName5);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID5);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.btnSearchAcc12);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName4);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID4);
            this.tabPage4.Controls.Add(this.label27);
            this.tabPage4.Controls.Add(this.btnSearchAcc11);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName3);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID3);
            this.tabPage4.Controls.Add(this.label28);
            this.tabPage4.Controls.Add(this.btnSearchAcc10);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName2);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID2);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.btnSearchAcc4);
            this.tabPage4.Controls.Add(this.txtMainPrjAccName1);
            this.tabPage4.Controls.Add(this.txtMainPrjAccID1);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // btnSearchAcc25
            // 
            resources.ApplyResources(this.btnSearchAcc25, "btnSearchAcc25");
            this.btnSearchAcc25.Name = "btnSearchAcc25";
            this.btnSearchAcc25.TabStop = false;
            this.btnSearchAcc25.UseVisualStyleBackColor = true;
            this.btnSearchAcc25.Click += new System.EventHandler(this.btnSearchAcc25_Click);
            // 
            // txtMainPrjAccName9
            // 
            this.txtMainPrjAccName9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName9, "txtMainPrjAccName9");
            this.txtMainPrjAccName9.Name = "txtMainPrjAccName9";
            this.txtMainPrjAccName9.ReadOnly = true;
            this.txtMainPrjAccName9.TabStop = false;
            // 
            // txtMainPrjAccID9
            // 
            this.txtMainPrjAccID9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID9, "txtMainPrjAccID9");
            this.txtMainPrjAccID9.Name = "txtMainPrjAccID9";
            this.txtMainPrjAccID9.Leave += new System.EventHandler(this.txtAccID25_Leave);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtMainPrjAccName8
            // 
            this.txtMainPrjAccName8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName8, "txtMainPrjAccName8");
            this.txtMainPrjAccName8.Name = "txtMainPrjAccName8";
            this.txtMainPrjAccName8.ReadOnly = true;
            this.txtMainPrjAccName8.TabStop = false;
            // 
            // txtMainPrjAccID8
            // 
            this.txtMainPrjAccID8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID8, "txtMainPrjAccID8");
            this.txtMainPrjAccID8.Name = "txtMainPrjAccID8";
            this.txtMainPrjAccID8.Leave += new System.EventHandler(this.txtAccID18_Leave);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // btnSearchAcc15
            // 
            resources.ApplyResources(this.btnSearchAcc15, "btnSearchAcc15");
            this.btnSearchAcc15.Name = "btnSearchAcc15";
            this.btnSearchAcc15.TabStop = false;
            this.btnSearchAcc15.UseVisualStyleBackColor = true;
            this.btnSearchAcc15.Click += new System.EventHandler(this.btnSearchAcc15_Click);
            // 
            // txtMainPrjAccName7
            // 
            this.txtMainPrjAccName7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName7, "txtMainPrjAccName7");
            this.txtMainPrjAccName7.Name = "txtMainPrjAccName7";
            this.txtMainPrjAccName7.ReadOnly = true;
            this.txtMainPrjAccName7.TabStop = false;
            // 
            // txtMainPrjAccID7
            // 
            this.txtMainPrjAccID7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID7, "txtMainPrjAccID7");
            this.txtMainPrjAccID7.Name = "txtMainPrjAccID7";
            this.txtMainPrjAccID7.Leave += new System.EventHandler(this.txtAccID14_Leave);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // chk6
            // 
            resources.ApplyResources(this.chk6, "chk6");
            this.chk6.Name = "chk6";
            this.chk6.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            resources.ApplyResources(this.chk2, "chk2");
            this.chk2.Name = "chk2";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            resources.ApplyResources(this.chk5, "chk5");
            this.chk5.Name = "chk5";
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            resources.ApplyResources(this.chk4, "chk4");
            this.chk4.Name = "chk4";
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            resources.ApplyResources(this.chk3, "chk3");
            this.chk3.Name = "chk3";
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            resources.ApplyResources(this.chk1, "chk1");
            this.chk1.Name = "chk1";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // btnSearchAcc14
            // 
            resources.ApplyResources(this.btnSearchAcc14, "btnSearchAcc14");
            this.btnSearchAcc14.Name = "btnSearchAcc14";
            this.btnSearchAcc14.TabStop = false;
            this.btnSearchAcc14.UseVisualStyleBackColor = true;
            this.btnSearchAcc14.Click += new System.EventHandler(this.btnSearchAcc14_Click);
            // 
            // txtMainPrjAccName6
            // 
            this.txtMainPrjAccName6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName6, "txtMainPrjAccName6");
            this.txtMainPrjAccName6.Name = "txtMainPrjAccName6";
            this.txtMainPrjAccName6.ReadOnly = true;
            this.txtMainPrjAccName6.TabStop = false;
            // 
            // txtMainPrjAccID6
            // 
            this.txtMainPrjAccID6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID6, "txtMainPrjAccID6");
            this.txtMainPrjAccID6.Name = "txtMainPrjAccID6";
            this.txtMainPrjAccID6.Leave += new System.EventHandler(this.txtAccID13_Leave);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // btnSearchAcc13
            // 
            resources.ApplyResources(this.btnSearchAcc13, "btnSearchAcc13");
            this.btnSearchAcc13.Name = "btnSearchAcc13";
            this.btnSearchAcc13.TabStop = false;
            this.btnSearchAcc13.UseVisualStyleBackColor = true;
            this.btnSearchAcc13.Click += new System.EventHandler(this.btnSearchAcc13_Click);
            // 
            // txtMainPrjAccName5
            // 
            this.txtMainPrjAccName5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName5, "txtMainPrjAccName5");
            this.txtMainPrjAccName5.Name = "txtMainPrjAccName5";
            this.txtMainPrjAccName5.ReadOnly = true;
            this.txtMainPrjAccName5.TabStop = false;
            // 
            // txtMainPrjAccID5
            // 
            this.txtMainPrjAccID5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID5, "txtMainPrjAccID5");
            this.txtMainPrjAccID5.Name = "txtMainPrjAccID5";
            this.txtMainPrjAccID5.Leave += new System.EventHandler(this.txtAccID12_Leave);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // btnSearchAcc12
            // 
            resources.ApplyResources(this.btnSearchAcc12, "btnSearchAcc12");
            this.btnSearchAcc12.Name = "btnSearchAcc12";
            this.btnSearchAcc12.TabStop = false;
            this.btnSearchAcc12.UseVisualStyleBackColor = true;
            this.btnSearchAcc12.Click += new System.EventHandler(this.btnSearchAcc12_Click);
            // 
            // txtMainPrjAccName4
            // 
            this.txtMainPrjAccName4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName4, "txtMainPrjAccName4");
            this.txtMainPrjAccName4.Name = "txtMainPrjAccName4";
            this.txtMainPrjAccName4.ReadOnly = true;
            this.txtMainPrjAccName4.TabStop = false;
            // 
            // txtMainPrjAccID4
            // 
            this.txtMainPrjAccID4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID4, "txtMainPrjAccID4");
            this.txtMainPrjAccID4.Name = "txtMainPrjAccID4";
            this.txtMainPrjAccID4.Leave += new System.EventHandler(this.txtAccID11_Leave);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // btnSearchAcc11
            // 
            resources.ApplyResources(this.btnSearchAcc11, "btnSearchAcc11");
            this.btnSearchAcc11.Name = "btnSearchAcc11";
            this.btnSearchAcc11.TabStop = false;
            this.btnSearchAcc11.UseVisualStyleBackColor = true;
            this.btnSearchAcc11.Click += new System.EventHandler(this.btnSearchAcc11_Click);
            // 
            // txtMainPrjAccName3
            // 
            this.txtMainPrjAccName3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName3, "txtMainPrjAccName3");
            this.txtMainPrjAccName3.Name = "txtMainPrjAccName3";
            this.txtMainPrjAccName3.ReadOnly = true;
            this.txtMainPrjAccName3.TabStop = false;
            // 
            // txtMainPrjAccID3
            // 
            this.txtMainPrjAccID3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID3, "txtMainPrjAccID3");
            this.txtMainPrjAccID3.Name = "txtMainPrjAccID3";
            this.txtMainPrjAccID3.Leave += new System.EventHandler(this.txtAccID10_Leave);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // btnSearchAcc10
            // 
            resources.ApplyResources(this.btnSearchAcc10, "btnSearchAcc10");
            this.btnSearchAcc10.Name = "btnSearchAcc10";
            this.btnSearchAcc10.TabStop = false;
            this.btnSearchAcc10.UseVisualStyleBackColor = true;
            this.btnSearchAcc10.Click += new System.EventHandler(this.btnSearchAcc10_Click);
            // 
            // txtMainPrjAccName2
            // 
            this.txtMainPrjAccName2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName2, "txtMainPrjAccName2");
            this.txtMainPrjAccName2.Name = "txtMainPrjAccName2";
            this.txtMainPrjAccName2.ReadOnly = true;
            this.txtMainPrjAccName2.TabStop = false;
            // 
            // txtMainPrjAccID2
            // 
            this.txtMainPrjAccID2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID2, "txtMainPrjAccID2");
            this.txtMainPrjAccID2.Name = "txtMainPrjAccID2";
            this.txtMainPrjAccID2.Leave += new System.EventHandler(this.txtAccID9_Leave);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // btnSearchAcc4
            // 
            resources.ApplyResources(this.btnSearchAcc4, "btnSearchAcc4");
            this.btnSearchAcc4.Name = "btnSearchAcc4";
            this.btnSearchAcc4.TabStop = false;
            this.btnSearchAcc4.UseVisualStyleBackColor = true;
            this.btnSearchAcc4.Click += new System.EventHandler(this.btnSearchAcc4_Click);
            // 
            // txtMainPrjAccName1
            // 
            this.txtMainPrjAccName1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccName1, "txtMainPrjAccName1");
            this.txtMainPrjAccName1.Name = "txtMainPrjAccName1";
            this.txtMainPrjAccName1.ReadOnly = true;
            this.txtMainPrjAccName1.TabStop = false;
            // 
            // txtMainPrjAccID1
            // 
            this.txtMainPrjAccID1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMainPrjAccID1, "txtMainPrjAccID1");
            this.txtMainPrjAccID1.Name = "txtMainPrjAccID1";
            this.txtMainPrjAccID1.Leave += new System.EventHandler(this.txtMainPrjAccID_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chk9);
            this.panel1.Controls.Add(this.chk8);
            this.panel1.Controls.Add(this.chk7);
            this.panel1.Controls.Add(this.label30);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chk9
            // 
            resources.ApplyResources(this.chk9, "chk9");
            this.chk9.Name = "chk9";
            this.chk9.UseVisualStyleBackColor = true;
            // 
            // chk8
            // 
            resources.ApplyResources(this.chk8, "chk8");
            this.chk8.Name = "chk8";
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            resources.ApplyResources(this.chk7, "chk7");
            this.chk7.Name = "chk7";
            this.chk7.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Gray;
            this.label30.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rdbOnlyOne);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.rdbIrad);
            this.panel2.Controls.Add(this.rdbDesgin);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rdbOnlyOne
            // 
            resources.ApplyResources(this.rdbOnlyOne, "rdbOnlyOne");
            this.rdbOnlyOne.Name = "rdbOnlyOne";
            this.rdbOnlyOne.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label33.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // rdbIrad
            // 
            resources.ApplyResources(this.rdbIrad, "rdbIrad");
            this.rdbIrad.Checked = true;
            this.rdbIrad.Name = "rdbIrad";
            this.rdbIrad.TabStop = true;
            this.rdbIrad.UseVisualStyleBackColor = true;
            // 
            // rdbDesgin
            // 
            resources.ApplyResources(this.rdbDesgin, "rdbDesgin");
            this.rdbDesgin.Name = "rdbDesgin";
            this.rdbDesgin.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.btnRelodeAttach);
            this.tabPage3.Controls.Add(this.btnRotate);
            this.tabPage3.Controls.Add(this.btnBackAtt);
            this.tabPage3.Controls.Add(this.btnNextAtt);
            this.tabPage3.Controls.Add(this.txtPositionAtt);
            this.tabPage3.Controls.Add(this.btnLastestAtt);
            this.tabPage3.Controls.Add(this.btnfirstestAtt);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            // 
            // txtPositionAtt
            // 
            this.txtPositionAtt.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.txtPositionAtt, "txtPositionAtt");
            this.txtPositionAtt.Name = "txtPositionAtt";
            this.txtPositionAtt.UseVisualStyleBackColor = false;
            // 
            // txtCurrentPrj
            // 
            resources.ApplyResources(this.txtCurrentPrj, "txtCurrentPrj");
            this.txtCurrentPrj.Name = "txtCurrentPrj";
            // 
            // lblAcc
            // 
            this.lblAcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblAcc, "lblAcc");
            this.lblAcc.Name = "lblAcc";
            // 
            // txtCurrentPrjEn
            // 
            resources.ApplyResources(this.txtCurrentPrjEn, "txtCurrentPrjEn");
            this.txtCurrentPrjEn.Name = "txtCurrentPrjEn";
            // 
            // frmAddNewPrjGen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtCurrentPrjEn);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.txtCurrentPrj);
            this.Controls.Add(this.btngetAttach);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtPrjIID);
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
            this.Name = "frmAddNewPrjGen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddNewPrjGen_FormClosing);
            this.Load += new System.EventHandler(this.frmAddNewPrjGen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddNewPrjGen_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmAddNewPrjGen_PreviewKeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
