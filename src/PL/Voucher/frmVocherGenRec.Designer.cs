namespace ALTENIX.PL.Voucher
{
    partial class frmVocherGenRec
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVocherGenRec));
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDebitName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCreditName = new System.Windows.Forms.TextBox();
            this.btnSearchAccID = new System.Windows.Forms.Button();
            this.txtDebitAccName = new System.Windows.Forms.TextBox();
            this.txtDebitAccID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearchAccID1 = new System.Windows.Forms.Button();
            this.txtCreditAccName = new System.Windows.Forms.TextBox();
            this.txtCreditAccID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFormName = new System.Windows.Forms.TextBox();
            this.txtRecID = new System.Windows.Forms.TextBox();
            this.ChkAplyTax = new System.Windows.Forms.CheckBox();
            this.RdbDebitTax = new System.Windows.Forms.RadioButton();
            this.RdbCreditTax = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAmountIncTax = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChkCostAply = new System.Windows.Forms.CheckBox();
            this.RdbCostCredit = new System.Windows.Forms.RadioButton();
            this.RdbCostDebit = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkprj = new System.Windows.Forms.CheckBox();
            this.prjCredit = new System.Windows.Forms.RadioButton();
            this.prjDebit = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPosition.Location = new System.Drawing.Point(355, 1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 135;
            this.txtPosition.TabStop = false;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // btnLastest
            // 
            this.btnLastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastest.Enabled = false;
            this.btnLastest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastest.Image = ((System.Drawing.Image)(resources.GetObject("btnLastest.Image")));
            this.btnLastest.Location = new System.Drawing.Point(279, 1);
            this.btnLastest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Size = new System.Drawing.Size(39, 35);
            this.btnLastest.TabIndex = 134;
            this.btnLastest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnfirstest
            // 
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(461, 1);
            this.btnfirstest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Size = new System.Drawing.Size(39, 35);
            this.btnfirstest.TabIndex = 133;
            this.btnfirstest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBack.Enabled = false;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(423, 1);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(39, 35);
            this.btnBack.TabIndex = 132;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(317, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 35);
            this.btnNext.TabIndex = 131;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.AccessibleName = "";
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(241, 1);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 35);
            this.btnSearch.TabIndex = 130;
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "البحث عن البطاقة المحددة";
            this.toolTip1.SetToolTip(this.btnSearch, "بحث");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(203, 1);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(39, 35);
            this.btnNew.TabIndex = 129;
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, "بطاقة جديدة");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(165, 1);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 128;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(127, 1);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 127;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(51, 1);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 126;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(13, 1);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 125;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "اغلاق");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDuplicatVocher
            // 
            this.btnDuplicatVocher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicatVocher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicatVocher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicatVocher.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicatVocher.Image")));
            this.btnDuplicatVocher.Location = new System.Drawing.Point(89, 1);
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.Size = new System.Drawing.Size(39, 35);
            this.btnDuplicatVocher.TabIndex = 393;
            this.btnDuplicatVocher.TabStop = false;
            this.btnDuplicatVocher.Tag = "ئمؤ";
            this.toolTip1.SetToolTip(this.btnDuplicatVocher, "اصدار بطاقة مماثلة");
            this.btnDuplicatVocher.UseVisualStyleBackColor = true;
            this.btnDuplicatVocher.Click += new System.EventHandler(this.btnDuplicatVocher_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 81);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 17);
            this.label1.TabIndex = 137;
            this.label1.Text = "تسمية الحساب المدين";
            // 
            // txtDebitName
            // 
            this.txtDebitName.BackColor = System.Drawing.Color.White;
            this.txtDebitName.Enabled = false;
            this.txtDebitName.ForeColor = System.Drawing.Color.Black;
            this.txtDebitName.Location = new System.Drawing.Point(137, 75);
            this.txtDebitName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDebitName.Name = "txtDebitName";
            this.txtDebitName.Size = new System.Drawing.Size(264, 25);
            this.txtDebitName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 112);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 17);
            this.label2.TabIndex = 139;
            this.label2.Text = "تسمية الحساب الدائن";
            // 
            // txtCreditName
            // 
            this.txtCreditName.BackColor = System.Drawing.Color.White;
            this.txtCreditName.Enabled = false;
            this.txtCreditName.ForeColor = System.Drawing.Color.Black;
            this.txtCreditName.Location = new System.Drawing.Point(137, 104);
            this.txtCreditName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCreditName.Name = "txtCreditName";
            this.txtCreditName.Size = new System.Drawing.Size(264, 25);
            this.txtCreditName.TabIndex = 2;
            // 
            // btnSearchAccID
            // 
            this.btnSearchAccID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchAccID.BackgroundImage")));
            this.btnSearchAccID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchAccID.Enabled = false;
            this.btnSearchAccID.Location = new System.Drawing.Point(108, 138);
            this.btnSearchAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchAccID.Name = "btnSearchAccID";
            this.btnSearchAccID.Size = new System.Drawing.Size(27, 23);
            this.btnSearchAccID.TabIndex = 161;
            this.btnSearchAccID.TabStop = false;
            this.btnSearchAccID.UseVisualStyleBackColor = true;
            this.btnSearchAccID.Click += new System.EventHandler(this.btnSearchAccID_Click);
            // 
            // txtDebitAccName
            // 
            this.txtDebitAccName.BackColor = System.Drawing.Color.White;
            this.txtDebitAccName.Location = new System.Drawing.Point(21, 162);
            this.txtDebitAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDebitAccName.Name = "txtDebitAccName";
            this.txtDebitAccName.ReadOnly = true;
            this.txtDebitAccName.Size = new System.Drawing.Size(380, 25);
            this.txtDebitAccName.TabIndex = 160;
            this.txtDebitAccName.TabStop = false;
            // 
            // txtDebitAccID
            // 
            this.txtDebitAccID.BackColor = System.Drawing.Color.White;
            this.txtDebitAccID.Enabled = false;
            this.txtDebitAccID.Location = new System.Drawing.Point(136, 133);
            this.txtDebitAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDebitAccID.Name = "txtDebitAccID";
            this.txtDebitAccID.Size = new System.Drawing.Size(265, 25);
            this.txtDebitAccID.TabIndex = 3;
            this.txtDebitAccID.Leave += new System.EventHandler(this.txtDebitAccID_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 159;
            this.label3.Text = "الحساب المدين";
            // 
            // btnSearchAccID1
            // 
            this.btnSearchAccID1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchAccID1.BackgroundImage")));
            this.btnSearchAccID1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchAccID1.Enabled = false;
            this.btnSearchAccID1.Location = new System.Drawing.Point(108, 193);
            this.btnSearchAccID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchAccID1.Name = "btnSearchAccID1";
            this.btnSearchAccID1.Size = new System.Drawing.Size(27, 23);
            this.btnSearchAccID1.TabIndex = 165;
            this.btnSearchAccID1.TabStop = false;
            this.btnSearchAccID1.UseVisualStyleBackColor = true;
            this.btnSearchAccID1.Click += new System.EventHandler(this.btnSearchAccID1_Click);
            // 
            // txtCreditAccName
            // 
            this.txtCreditAccName.BackColor = System.Drawing.Color.White;
            this.txtCreditAccName.Location = new System.Drawing.Point(21, 220);
            this.txtCreditAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCreditAccName.Name = "txtCreditAccName";
            this.txtCreditAccName.ReadOnly = true;
            this.txtCreditAccName.Size = new System.Drawing.Size(380, 25);
            this.txtCreditAccName.TabIndex = 164;
            this.txtCreditAccName.TabStop = false;
            // 
            // txtCreditAccID
            // 
            this.txtCreditAccID.BackColor = System.Drawing.Color.White;
            this.txtCreditAccID.Enabled = false;
            this.txtCreditAccID.Location = new System.Drawing.Point(136, 191);
            this.txtCreditAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCreditAccID.Name = "txtCreditAccID";
            this.txtCreditAccID.Size = new System.Drawing.Size(265, 25);
            this.txtCreditAccID.TabIndex = 4;
            this.txtCreditAccID.Leave += new System.EventHandler(this.txtCreditAccID_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 163;
            this.label4.Text = "الحساب الدائن";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 50);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 170;
            this.label5.Text = "تسمية النموذج";
            // 
            // txtFormName
            // 
            this.txtFormName.BackColor = System.Drawing.Color.White;
            this.txtFormName.Enabled = false;
            this.txtFormName.ForeColor = System.Drawing.Color.Black;
            this.txtFormName.Location = new System.Drawing.Point(137, 46);
            this.txtFormName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFormName.Name = "txtFormName";
            this.txtFormName.Size = new System.Drawing.Size(264, 25);
            this.txtFormName.TabIndex = 0;
            // 
            // txtRecID
            // 
            this.txtRecID.BackColor = System.Drawing.Color.White;
            this.txtRecID.Enabled = false;
            this.txtRecID.Location = new System.Drawing.Point(423, 59);
            this.txtRecID.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRecID.Name = "txtRecID";
            this.txtRecID.Size = new System.Drawing.Size(50, 25);
            this.txtRecID.TabIndex = 394;
            this.txtRecID.Visible = false;
            // 
            // ChkAplyTax
            // 
            this.ChkAplyTax.AutoSize = true;
            this.ChkAplyTax.Enabled = false;
            this.ChkAplyTax.Location = new System.Drawing.Point(4, 4);
            this.ChkAplyTax.Name = "ChkAplyTax";
            this.ChkAplyTax.Size = new System.Drawing.Size(168, 21);
            this.ChkAplyTax.TabIndex = 395;
            this.ChkAplyTax.Text = "فرض ضريبة القيمة المضافة";
            this.ChkAplyTax.UseVisualStyleBackColor = true;
            this.ChkAplyTax.CheckedChanged += new System.EventHandler(this.ChkAplyTax_CheckedChanged);
            // 
            // RdbDebitTax
            // 
            this.RdbDebitTax.AutoSize = true;
            this.RdbDebitTax.Checked = true;
            this.RdbDebitTax.Enabled = false;
            this.RdbDebitTax.Location = new System.Drawing.Point(34, 30);
            this.RdbDebitTax.Name = "RdbDebitTax";
            this.RdbDebitTax.Size = new System.Drawing.Size(136, 21);
            this.RdbDebitTax.TabIndex = 396;
            this.RdbDebitTax.TabStop = true;
            this.RdbDebitTax.Text = "ضريبة مدخلات (مدين)";
            this.RdbDebitTax.UseVisualStyleBackColor = true;
            // 
            // RdbCreditTax
            // 
            this.RdbCreditTax.AutoSize = true;
            this.RdbCreditTax.Enabled = false;
            this.RdbCreditTax.Location = new System.Drawing.Point(33, 57);
            this.RdbCreditTax.Name = "RdbCreditTax";
            this.RdbCreditTax.Size = new System.Drawing.Size(139, 21);
            this.RdbCreditTax.TabIndex = 397;
            this.RdbCreditTax.TabStop = true;
            this.RdbCreditTax.Text = "ضريبة مخرجات (دائن)";
            this.RdbCreditTax.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkAmountIncTax);
            this.panel1.Controls.Add(this.ChkAplyTax);
            this.panel1.Controls.Add(this.RdbCreditTax);
            this.panel1.Controls.Add(this.RdbDebitTax);
            this.panel1.Location = new System.Drawing.Point(13, 250);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(178, 111);
            this.panel1.TabIndex = 398;
            // 
            // chkAmountIncTax
            // 
            this.chkAmountIncTax.AutoSize = true;
            this.chkAmountIncTax.Enabled = false;
            this.chkAmountIncTax.Location = new System.Drawing.Point(42, 84);
            this.chkAmountIncTax.Name = "chkAmountIncTax";
            this.chkAmountIncTax.Size = new System.Drawing.Size(130, 21);
            this.chkAmountIncTax.TabIndex = 398;
            this.chkAmountIncTax.Text = "المبلغ شامل الضريبة";
            this.chkAmountIncTax.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ChkCostAply);
            this.panel2.Controls.Add(this.RdbCostCredit);
            this.panel2.Controls.Add(this.RdbCostDebit);
            this.panel2.Location = new System.Drawing.Point(192, 250);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 84);
            this.panel2.TabIndex = 399;
            // 
            // ChkCostAply
            // 
            this.ChkCostAply.AutoSize = true;
            this.ChkCostAply.Enabled = false;
            this.ChkCostAply.Location = new System.Drawing.Point(3, 4);
            this.ChkCostAply.Name = "ChkCostAply";
            this.ChkCostAply.Size = new System.Drawing.Size(121, 21);
            this.ChkCostAply.TabIndex = 395;
            this.ChkCostAply.Text = "مركز الكلفة مطلوب";
            this.ChkCostAply.UseVisualStyleBackColor = true;
            this.ChkCostAply.CheckedChanged += new System.EventHandler(this.ChkCostAply_CheckedChanged);
            // 
            // RdbCostCredit
            // 
            this.RdbCostCredit.AutoSize = true;
            this.RdbCostCredit.Enabled = false;
            this.RdbCostCredit.Location = new System.Drawing.Point(18, 57);
            this.RdbCostCredit.Name = "RdbCostCredit";
            this.RdbCostCredit.Size = new System.Drawing.Size(106, 21);
            this.RdbCostCredit.TabIndex = 397;
            this.RdbCostCredit.TabStop = true;
            this.RdbCostCredit.Text = "مركز الكلفة دائن";
            this.RdbCostCredit.UseVisualStyleBackColor = true;
            // 
            // RdbCostDebit
            // 
            this.RdbCostDebit.AutoSize = true;
            this.RdbCostDebit.Checked = true;
            this.RdbCostDebit.Enabled = false;
            this.RdbCostDebit.Location = new System.Drawing.Point(16, 30);
            this.RdbCostDebit.Name = "RdbCostDebit";
            this.RdbCostDebit.Size = new System.Drawing.Size(108, 21);
            this.RdbCostDebit.TabIndex = 396;
            this.RdbCostDebit.TabStop = true;
            this.RdbCostDebit.Text = "مركز الكلفة مدين";
            this.RdbCostDebit.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.prjCredit);
            this.panel3.Controls.Add(this.prjDebit);
            this.panel3.Location = new System.Drawing.Point(322, 250);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(167, 84);
            this.panel3.TabIndex = 400;
            // 
            // chkprj
            // 
            this.chkprj.AutoSize = true;
            this.chkprj.Enabled = false;
            this.chkprj.Location = new System.Drawing.Point(326, 254);
            this.chkprj.Name = "chkprj";
            this.chkprj.Size = new System.Drawing.Size(159, 21);
            this.chkprj.TabIndex = 395;
            this.chkprj.Text = "ايرادات/مصاريف المشاريع";
            this.chkprj.UseVisualStyleBackColor = true;
            this.chkprj.CheckedChanged += new System.EventHandler(this.chkprj_CheckedChanged);
            // 
            // prjCredit
            // 
            this.prjCredit.AutoSize = true;
            this.prjCredit.Enabled = false;
            this.prjCredit.Location = new System.Drawing.Point(64, 57);
            this.prjCredit.Name = "prjCredit";
            this.prjCredit.Size = new System.Drawing.Size(95, 21);
            this.prjCredit.TabIndex = 397;
            this.prjCredit.TabStop = true;
            this.prjCredit.Text = "المشروع دائن";
            this.prjCredit.UseVisualStyleBackColor = true;
            // 
            // prjDebit
            // 
            this.prjDebit.AutoSize = true;
            this.prjDebit.Checked = true;
            this.prjDebit.Enabled = false;
            this.prjDebit.Location = new System.Drawing.Point(62, 30);
            this.prjDebit.Name = "prjDebit";
            this.prjDebit.Size = new System.Drawing.Size(97, 21);
            this.prjDebit.TabIndex = 396;
            this.prjDebit.TabStop = true;
            this.prjDebit.Text = "المشروع مدين";
            this.prjDebit.UseVisualStyleBackColor = true;
            // 
            // frmVocherGenRec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 395);
            this.Controls.Add(this.chkprj);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtRecID);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFormName);
            this.Controls.Add(this.btnSearchAccID1);
            this.Controls.Add(this.txtCreditAccName);
            this.Controls.Add(this.txtCreditAccID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSearchAccID);
            this.Controls.Add(this.txtDebitAccName);
            this.Controls.Add(this.txtDebitAccID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCreditName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDebitName);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVocherGenRec";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بطاقات توليد سند القيد";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVocherGenRec_FormClosing);
            this.Load += new System.EventHandler(this.frmVocherGenRec_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVocherGenRec_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnfirstest;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtDebitName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtCreditName;
        private System.Windows.Forms.Button btnSearchAccID;
        private System.Windows.Forms.TextBox txtDebitAccName;
        private System.Windows.Forms.TextBox txtDebitAccID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearchAccID1;
        private System.Windows.Forms.TextBox txtCreditAccName;
        private System.Windows.Forms.TextBox txtCreditAccID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtFormName;
        private System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.TextBox txtRecID;
        private System.Windows.Forms.CheckBox ChkAplyTax;
        private System.Windows.Forms.RadioButton RdbDebitTax;
        private System.Windows.Forms.RadioButton RdbCreditTax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ChkCostAply;
        private System.Windows.Forms.RadioButton RdbCostCredit;
        private System.Windows.Forms.RadioButton RdbCostDebit;
        private System.Windows.Forms.CheckBox chkAmountIncTax;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton prjCredit;
        private System.Windows.Forms.RadioButton prjDebit;
        private System.Windows.Forms.CheckBox chkprj;


    }
}
