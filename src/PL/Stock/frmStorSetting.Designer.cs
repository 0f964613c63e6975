namespace ALTENIX.PL.Stock
{
    partial class frmStorSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkAutoName = new System.Windows.Forms.CheckBox();
            this.chkKey5 = new System.Windows.Forms.CheckBox();
            this.chkKey4 = new System.Windows.Forms.CheckBox();
            this.chkKey3 = new System.Windows.Forms.CheckBox();
            this.chkKey2 = new System.Windows.Forms.CheckBox();
            this.chkKey1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.txtKey5 = new System.Windows.Forms.TextBox();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.lblOutOfRange = new System.Windows.Forms.Label();
            this.lblEx = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtChar = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nud6 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKey5 = new System.Windows.Forms.Label();
            this.lblKey4 = new System.Windows.Forms.Label();
            this.lblKey3 = new System.Windows.Forms.Label();
            this.lblKey2 = new System.Windows.Forms.Label();
            this.lblKey1 = new System.Windows.Forms.Label();
            this.nud5 = new System.Windows.Forms.NumericUpDown();
            this.nud4 = new System.Windows.Forms.NumericUpDown();
            this.nud3 = new System.Windows.Forms.NumericUpDown();
            this.nud2 = new System.Windows.Forms.NumericUpDown();
            this.nud1 = new System.Windows.Forms.NumericUpDown();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbPercentCost = new System.Windows.Forms.RadioButton();
            this.RdbFixedCost = new System.Windows.Forms.RadioButton();
            this.chkAutoPriceCardLevel = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.txtAutoPrice2 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice3 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice4 = new System.Windows.Forms.TextBox();
            this.txtAutoPrice5 = new System.Windows.Forms.TextBox();
            this.lblCostPolicy = new System.Windows.Forms.Label();
            this.chkAutoPrice = new System.Windows.Forms.CheckBox();
            this.rdb5 = new System.Windows.Forms.RadioButton();
            this.rdb4 = new System.Windows.Forms.RadioButton();
            this.rdb3 = new System.Windows.Forms.RadioButton();
            this.rdb2 = new System.Windows.Forms.RadioButton();
            this.rdb1 = new System.Windows.Forms.RadioButton();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.txtPrice2 = new System.Windows.Forms.TextBox();
            this.txtPrice3 = new System.Windows.Forms.TextBox();
            this.txtPrice4 = new System.Windows.Forms.TextBox();
            this.txtPrice5 = new System.Windows.Forms.TextBox();
            this.txtPrice1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAutoPrice1 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label43 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkForcePolicy = new System.Windows.Forms.CheckBox();
            this.rdbLIFOPolice = new System.Windows.Forms.RadioButton();
            this.rbdAvgPolicy = new System.Windows.Forms.RadioButton();
            this.rdbLastPricePolicy = new System.Windows.Forms.RadioButton();
            this.rdbFIFOPolicy = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.btnRak = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAutoFillExpiryDate = new System.Windows.Forms.CheckBox();
            this.chkForcPriceCard = new System.Windows.Forms.CheckBox();
            this.chkQtyAlarmStorLevel = new System.Windows.Forms.CheckBox();
            this.chkQtyAlarmBalance = new System.Windows.Forms.CheckBox();
            this.chkPriceWarnningBlock = new System.Windows.Forms.CheckBox();
            this.chkPriceWarnning = new System.Windows.Forms.CheckBox();
            this.chkSnNes = new System.Windows.Forms.CheckBox();
            this.chkStorLimt = new System.Windows.Forms.CheckBox();
            this.chkContenueJard = new System.Windows.Forms.CheckBox();
            this.chkStorRequment = new System.Windows.Forms.CheckBox();
            this.chkQtyAlarm = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chkIsShowBirUnit = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label9.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.chkAutoName);
            this.tabPage2.Controls.Add(this.chkKey5);
            this.tabPage2.Controls.Add(this.chkKey4);
            this.tabPage2.Controls.Add(this.chkKey3);
            this.tabPage2.Controls.Add(this.chkKey2);
            this.tabPage2.Controls.Add(this.chkKey1);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnKey5);
            this.tabPage2.Controls.Add(this.btnKey4);
            this.tabPage2.Controls.Add(this.btnKey3);
            this.tabPage2.Controls.Add(this.btnKey2);
            this.tabPage2.Controls.Add(this.btnKey1);
            this.tabPage2.Controls.Add(this.txtKey5);
            this.tabPage2.Controls.Add(this.txtKey4);
            this.tabPage2.Controls.Add(this.txtKey3);
            this.tabPage2.Controls.Add(this.txtKey2);
            this.tabPage2.Controls.Add(this.txtKey1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // chkAutoName
            // 
            resources.ApplyResources(this.chkAutoName, "chkAutoName");
            this.chkAutoName.Name = "chkAutoName";
            this.chkAutoName.UseVisualStyleBackColor = true;
            // 
            // chkKey5
            // 
            resources.ApplyResources(this.chkKey5, "chkKey5");
            this.chkKey5.Name = "chkKey5";
            this.chkKey5.UseVisualStyleBackColor = true;
            // 
            // chkKey4
            // 
            resources.ApplyResources(this.chkKey4, "chkKey4");
            this.chkKey4.Name = "chkKey4";
            this.chkKey4.UseVisualStyleBackColor = true;
            // 
            // chkKey3
            // 
            resources.ApplyResources(this.chkKey3, "chkKey3");
            this.chkKey3.Name = "chkKey3";
            this.chkKey3.UseVisualStyleBackColor = true;
            // 
            // chkKey2
            // 
            resources.ApplyResources(this.chkKey2, "chkKey2");
            this.chkKey2.Name = "chkKey2";
            this.chkKey2.UseVisualStyleBackColor = true;
            // 
            // chkKey1
            // 
            resources.ApplyResources(this.chkKey1, "chkKey1");
            this.chkKey1.Name = "chkKey1";
            this.chkKey1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnKey5
            // 
            resources.ApplyResources(this.btnKey5, "btnKey5");
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // btnKey4
            // 
            resources.ApplyResources(this.btnKey4, "btnKey4");
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // btnKey3
            // 
            resources.ApplyResources(this.btnKey3, "btnKey3");
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // btnKey2
            // 
            resources.ApplyResources(this.btnKey2, "btnKey2");
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // btnKey1
            // 
            resources.ApplyResources(this.btnKey1, "btnKey1");
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // txtKey5
            // 
            resources.ApplyResources(this.txtKey5, "txtKey5");
            this.txtKey5.Name = "txtKey5";
            this.txtKey5.Enter += new System.EventHandler(this.txtKey5_Enter);
            this.txtKey5.Leave += new System.EventHandler(this.txtKey5_Leave);
            // 
            // txtKey4
            // 
            resources.ApplyResources(this.txtKey4, "txtKey4");
            this.txtKey4.Name = "txtKey4";
            this.txtKey4.Enter += new System.EventHandler(this.txtKey4_Enter);
            this.txtKey4.Leave += new System.EventHandler(this.txtKey4_Leave);
            // 
            // txtKey3
            // 
            resources.ApplyResources(this.txtKey3, "txtKey3");
            this.txtKey3.Name = "txtKey3";
            this.txtKey3.Enter += new System.EventHandler(this.txtKey3_Enter);
            this.txtKey3.Leave += new System.EventHandler(this.txtKey3_Leave);
            // 
            // txtKey2
            // 
            resources.ApplyResources(this.txtKey2, "txtKey2");
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.Enter += new System.EventHandler(this.txtKey2_Enter);
            this.txtKey2.Leave += new System.EventHandler(this.txtKey2_Leave);
            // 
            // txtKey1
            // 
            resources.ApplyResources(this.txtKey1, "txtKey1");
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.Enter += new System.EventHandler(this.txtKey1_Enter);
            this.txtKey1.Leave += new System.EventHandler(this.txtKey1_Leave);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.lblOutOfRange);
            this.tabPage3.Controls.Add(this.lblEx);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.txtChar);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.nud6);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.lblKey5);
            this.tabPage3.Controls.Add(this.lblKey4);
            this.tabPage3.Controls.Add(this.lblKey3);
            this.tabPage3.Controls.Add(this.lblKey2);
            this.tabPage3.Controls.Add(this.lblKey1);
            this.tabPage3.Controls.Add(this.nud5);
            this.tabPage3.Controls.Add(this.nud4);
            this.tabPage3.Controls.Add(this.nud3);
            this.tabPage3.Controls.Add(this.nud2);
            this.tabPage3.Controls.Add(this.nud1);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label8.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblOutOfRange
            // 
            this.lblOutOfRange.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblOutOfRange, "lblOutOfRange");
            this.lblOutOfRange.ForeColor = System.Drawing.Color.Yellow;
            this.lblOutOfRange.Name = "lblOutOfRange";
            // 
            // lblEx
            // 
            this.lblEx.BackColor = System.Drawing.Color.White;
            this.lblEx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblEx, "lblEx");
            this.lblEx.Name = "lblEx";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtChar
            // 
            resources.ApplyResources(this.txtChar, "txtChar");
            this.txtChar.Name = "txtChar";
            this.txtChar.TextChanged += new System.EventHandler(this.txtChar_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // nud6
            // 
            resources.ApplyResources(this.nud6, "nud6");
            this.nud6.Name = "nud6";
            this.nud6.ValueChanged += new System.EventHandler(this.nud6_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblKey5
            // 
            resources.ApplyResources(this.lblKey5, "lblKey5");
            this.lblKey5.Name = "lblKey5";
            // 
            // lblKey4
            // 
            resources.ApplyResources(this.lblKey4, "lblKey4");
            this.lblKey4.Name = "lblKey4";
            // 
            // lblKey3
            // 
            resources.ApplyResources(this.lblKey3, "lblKey3");
            this.lblKey3.Name = "lblKey3";
            // 
            // lblKey2
            // 
            resources.ApplyResources(this.lblKey2, "lblKey2");
            this.lblKey2.Name = "lblKey2";
            // 
            // lblKey1
            // 
            resources.ApplyResources(this.lblKey1, "lblKey1");
            this.lblKey1.Name = "lblKey1";
            // 
            // nud5
            // 
            resources.ApplyResources(this.nud5, "nud5");
            this.nud5.Name = "nud5";
            this.nud5.ValueChanged += new System.EventHandler(this.nud5_ValueChanged);
            // 
            // nud4
            // 
            resources.ApplyResources(this.nud4, "nud4");
            this.nud4.Name = "nud4";
            this.nud4.ValueChanged += new System.EventHandler(this.nud4_ValueChanged);
            // 
            // nud3
            // 
            resources.ApplyResources(this.nud3, "nud3");
            this.nud3.Name = "nud3";
            this.nud3.ValueChanged += new System.EventHandler(this.nud3_ValueChanged);
            // 
            // nud2
            // 
            resources.ApplyResources(this.nud2, "nud2");
            this.nud2.Name = "nud2";
            this.nud2.ValueChanged += new System.EventHandler(this.nud2_ValueChanged);
            // 
            // nud1
            // 
            resources.ApplyResources(this.nud1, "nud1");
            this.nud1.Name = "nud1";
            this.nud1.ValueChanged += new System.EventHandler(this.nud1_ValueChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Controls.Add(this.chkAutoPriceCardLevel);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Controls.Add(this.txtAutoPrice2);
            this.tabPage5.Controls.Add(this.txtAutoPrice3);
            this.tabPage5.Controls.Add(this.txtAutoPrice4);
            this.tabPage5.Controls.Add(this.txtAutoPrice5);
            this.tabPage5.Controls.Add(this.lblCostPolicy);
            this.tabPage5.Controls.Add(this.chkAutoPrice);
            this.tabPage5.Controls.Add(this.rdb5);
            this.tabPage5.Controls.Add(this.rdb4);
            this.tabPage5.Controls.Add(this.rdb3);
            this.tabPage5.Controls.Add(this.rdb2);
            this.tabPage5.Controls.Add(this.rdb1);
            this.tabPage5.Controls.Add(this.cmbDefultPrice);
            this.tabPage5.Controls.Add(this.txtPrice2);
            this.tabPage5.Controls.Add(this.txtPrice3);
            this.tabPage5.Controls.Add(this.txtPrice4);
            this.tabPage5.Controls.Add(this.txtPrice5);
            this.tabPage5.Controls.Add(this.txtPrice1);
            this.tabPage5.Controls.Add(this.label10);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label16.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rdbPercentCost);
            this.panel4.Controls.Add(this.RdbFixedCost);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rdbPercentCost
            // 
            resources.ApplyResources(this.rdbPercentCost, "rdbPercentCost");
            this.rdbPercentCost.Checked = true;
            this.rdbPercentCost.Name = "rdbPercentCost";
            this.rdbPercentCost.TabStop = true;
            this.rdbPercentCost.UseVisualStyleBackColor = true;
            this.rdbPercentCost.CheckedChanged += new System.EventHandler(this.rdbPercentCost_CheckedChanged);
            // 
            // RdbFixedCost
            // 
            resources.ApplyResources(this.RdbFixedCost, "RdbFixedCost");
            this.RdbFixedCost.Name = "RdbFixedCost";
            this.RdbFixedCost.UseVisualStyleBackColor = true;
            // 
            // chkAutoPriceCardLevel
            // 
            resources.ApplyResources(this.chkAutoPriceCardLevel, "chkAutoPriceCardLevel");
            this.chkAutoPriceCardLevel.Name = "chkAutoPriceCardLevel";
            this.chkAutoPriceCardLevel.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label27.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rdbAvg);
            this.panel2.Controls.Add(this.rdbLastPrice);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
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
            // txtAutoPrice2
            // 
            resources.ApplyResources(this.txtAutoPrice2, "txtAutoPrice2");
            this.txtAutoPrice2.Name = "txtAutoPrice2";
            this.txtAutoPrice2.Leave += new System.EventHandler(this.txtAutoPrice2_Leave);
            // 
            // txtAutoPrice3
            // 
            resources.ApplyResources(this.txtAutoPrice3, "txtAutoPrice3");
            this.txtAutoPrice3.Name = "txtAutoPrice3";
            this.txtAutoPrice3.Leave += new System.EventHandler(this.txtAutoPrice3_Leave);
            // 
            // txtAutoPrice4
            // 
            resources.ApplyResources(this.txtAutoPrice4, "txtAutoPrice4");
            this.txtAutoPrice4.Name = "txtAutoPrice4";
            this.txtAutoPrice4.Leave += new System.EventHandler(this.txtAutoPrice4_Leave);
            // 
            // txtAutoPrice5
            // 
            resources.ApplyResources(this.txtAutoPrice5, "txtAutoPrice5");
            this.txtAutoPrice5.Name = "txtAutoPrice5";
            this.txtAutoPrice5.Leave += new System.EventHandler(this.txtAutoPrice5_Leave);
            // 
            // lblCostPolicy
            // 
            resources.ApplyResources(this.lblCostPolicy, "lblCostPolicy");
            this.lblCostPolicy.Name = "lblCostPolicy";
            // 
            // chkAutoPrice
            // 
            resources.ApplyResources(this.chkAutoPrice, "chkAutoPrice");
            this.chkAutoPrice.Name = "chkAutoPrice";
            this.chkAutoPrice.UseVisualStyleBackColor = true;
            // 
            // rdb5
            // 
            resources.ApplyResources(this.rdb5, "rdb5");
            this.rdb5.Name = "rdb5";
            this.rdb5.UseVisualStyleBackColor = true;
            // 
            // rdb4
            // 
            resources.ApplyResources(this.rdb4, "rdb4");
            this.rdb4.Name = "rdb4";
            this.rdb4.UseVisualStyleBackColor = true;
            // 
            // rdb3
            // 
            resources.ApplyResources(this.rdb3, "rdb3");
            this.rdb3.Name = "rdb3";
            this.rdb3.UseVisualStyleBackColor = true;
            // 
            // rdb2
            // 
            resources.ApplyResources(this.rdb2, "rdb2");
            this.rdb2.Name = "rdb2";
            this.rdb2.UseVisualStyleBackColor = true;
            // 
            // rdb1
            // 
            resources.ApplyResources(this.rdb1, "rdb1");
            this.rdb1.Checked = true;
            this.rdb1.Name = "rdb1";
            this.rdb1.TabStop = true;
            this.rdb1.UseVisualStyleBackColor = true;
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefultPrice.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            // 
            // txtPrice2
            // 
            resources.ApplyResources(this.txtPrice2, "txtPrice2");
            this.txtPrice2.Name = "txtPrice2";
            // 
            // txtPrice3
            // 
            resources.ApplyResources(this.txtPrice3, "txtPrice3");
            this.txtPrice3.Name = "txtPrice3";
            // 
            // txtPrice4
            // 
            resources.ApplyResources(this.txtPrice4, "txtPrice4");
            this.txtPrice4.Name = "txtPrice4";
            // 
            // txtPrice5
            // 
            resources.ApplyResources(this.txtPrice5, "txtPrice5");
            this.txtPrice5.Name = "txtPrice5";
            // 
            // txtPrice1
            // 
            resources.ApplyResources(this.txtPrice1, "txtPrice1");
            this.txtPrice1.Name = "txtPrice1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.txtAutoPrice1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtAutoPrice1
            // 
            resources.ApplyResources(this.txtAutoPrice1, "txtAutoPrice1");
            this.txtAutoPrice1.Name = "txtAutoPrice1";
            this.txtAutoPrice1.Leave += new System.EventHandler(this.txtAutoPrice1_Leave);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.label43);
            this.tabPage4.Controls.Add(this.panel9);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Controls.Add(this.btnRak);
            this.tabPage4.Controls.Add(this.btnUnit);
            this.tabPage4.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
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
            this.panel9.Controls.Add(this.chkForcePolicy);
            this.panel9.Controls.Add(this.rdbLIFOPolice);
            this.panel9.Controls.Add(this.rbdAvgPolicy);
            this.panel9.Controls.Add(this.rdbLastPricePolicy);
            this.panel9.Controls.Add(this.rdbFIFOPolicy);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // chkForcePolicy
            // 
            resources.ApplyResources(this.chkForcePolicy, "chkForcePolicy");
            this.chkForcePolicy.Name = "chkForcePolicy";
            this.chkForcePolicy.UseVisualStyleBackColor = true;
            // 
            // rdbLIFOPolice
            // 
            resources.ApplyResources(this.rdbLIFOPolice, "rdbLIFOPolice");
            this.rdbLIFOPolice.Name = "rdbLIFOPolice";
            this.rdbLIFOPolice.UseVisualStyleBackColor = true;
            // 
            // rbdAvgPolicy
            // 
            this.rbdAvgPolicy.Checked = true;
            resources.ApplyResources(this.rbdAvgPolicy, "rbdAvgPolicy");
            this.rbdAvgPolicy.Name = "rbdAvgPolicy";
            this.rbdAvgPolicy.TabStop = true;
            this.rbdAvgPolicy.UseVisualStyleBackColor = true;
            // 
            // rdbLastPricePolicy
            // 
            resources.ApplyResources(this.rdbLastPricePolicy, "rdbLastPricePolicy");
            this.rdbLastPricePolicy.Name = "rdbLastPricePolicy";
            this.rdbLastPricePolicy.UseVisualStyleBackColor = true;
            // 
            // rdbFIFOPolicy
            // 
            resources.ApplyResources(this.rdbFIFOPolicy, "rdbFIFOPolicy");
            this.rdbFIFOPolicy.Name = "rdbFIFOPolicy";
            this.rdbFIFOPolicy.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnRak
            // 
            resources.ApplyResources(this.btnRak, "btnRak");
            this.btnRak.Name = "btnRak";
            this.btnRak.UseVisualStyleBackColor = true;
            this.btnRak.Click += new System.EventHandler(this.btnRak_Click);
            // 
            // btnUnit
            // 
            resources.ApplyResources(this.btnUnit, "btnUnit");
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.UseVisualStyleBackColor = true;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkIsShowBirUnit);
            this.panel1.Controls.Add(this.chkAutoFillExpiryDate);
            this.panel1.Controls.Add(this.chkForcPriceCard);
            this.panel1.Controls.Add(this.chkQtyAlarmStorLevel);
            this.panel1.Controls.Add(this.chkQtyAlarmBalance);
            this.panel1.Controls.Add(this.chkPriceWarnningBlock);
            this.panel1.Controls.Add(this.chkPriceWarnning);
            this.panel1.Controls.Add(this.chkSnNes);
            this.panel1.Controls.Add(this.chkStorLimt);
            this.panel1.Controls.Add(this.chkContenueJard);
            this.panel1.Controls.Add(this.chkStorRequment);
            this.panel1.Controls.Add(this.chkQtyAlarm);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkAutoFillExpiryDate
            // 
            resources.ApplyResources(this.chkAutoFillExpiryDate, "chkAutoFillExpiryDate");
            this.chkAutoFillExpiryDate.Name = "chkAutoFillExpiryDate";
            this.chkAutoFillExpiryDate.UseVisualStyleBackColor = true;
            // 
            // chkForcPriceCard
            // 
            resources.ApplyResources(this.chkForcPriceCard, "chkForcPriceCard");
            this.chkForcPriceCard.Name = "chkForcPriceCard";
            this.chkForcPriceCard.UseVisualStyleBackColor = true;
            // 
            // chkQtyAlarmStorLevel
            // 
            resources.ApplyResources(this.chkQtyAlarmStorLevel, "chkQtyAlarmStorLevel");
            this.chkQtyAlarmStorLevel.Name = "chkQtyAlarmStorLevel";
            this.chkQtyAlarmStorLevel.UseVisualStyleBackColor = true;
            this.chkQtyAlarmStorLevel.CheckedChanged += new System.EventHandler(this.chkQtyAlarmStorLevel_CheckedChanged);
            // 
            // chkQtyAlarmBalance
            // 
            resources.ApplyResources(this.chkQtyAlarmBalance, "chkQtyAlarmBalance");
            this.chkQtyAlarmBalance.Name = "chkQtyAlarmBalance";
            this.chkQtyAlarmBalance.UseVisualStyleBackColor = true;
            this.chkQtyAlarmBalance.CheckedChanged += new System.EventHandler(this.chkQtyAlarmBalance_CheckedChanged);
            // 
            // chkPriceWarnningBlock
            // 
            resources.ApplyResources(this.chkPriceWarnningBlock, "chkPriceWarnningBlock");
            this.chkPriceWarnningBlock.Name = "chkPriceWarnningBlock";
            this.chkPriceWarnningBlock.UseVisualStyleBackColor = true;
            this.chkPriceWarnningBlock.CheckedChanged += new System.EventHandler(this.chkPriceWarnningBlock_CheckedChanged);
            // 
            // chkPriceWarnning
            // 
            resources.ApplyResources(this.chkPriceWarnning, "chkPriceWarnning");
            this.chkPriceWarnning.Name = "chkPriceWarnning";
            this.chkPriceWarnning.UseVisualStyleBackColor = true;
            this.chkPriceWarnning.CheckedChanged += new System.EventHandler(this.chkPriceWarnning_CheckedChanged);
            // 
            // chkSnNes
            // 
            resources.ApplyResources(this.chkSnNes, "chkSnNes");
            this.chkSnNes.Name = "chkSnNes";
            this.chkSnNes.UseVisualStyleBackColor = true;
            // 
            // chkStorLimt
            // 
            resources.ApplyResources(this.chkStorLimt, "chkStorLimt");
            this.chkStorLimt.Name = "chkStorLimt";
            this.chkStorLimt.UseVisualStyleBackColor = true;
            this.chkStorLimt.CheckedChanged += new System.EventHandler(this.chkStorLimt_CheckedChanged);
            // 
            // chkContenueJard
            // 
            resources.ApplyResources(this.chkContenueJard, "chkContenueJard");
            this.chkContenueJard.Name = "chkContenueJard";
            this.chkContenueJard.UseVisualStyleBackColor = true;
            this.chkContenueJard.CheckedChanged += new System.EventHandler(this.chkContenueJard_CheckedChanged);
            // 
            // chkStorRequment
            // 
            resources.ApplyResources(this.chkStorRequment, "chkStorRequment");
            this.chkStorRequment.Name = "chkStorRequment";
            this.chkStorRequment.UseVisualStyleBackColor = true;
            // 
            // chkQtyAlarm
            // 
            resources.ApplyResources(this.chkQtyAlarm, "chkQtyAlarm");
            this.chkQtyAlarm.Name = "chkQtyAlarm";
            this.chkQtyAlarm.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.dataGridView2);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label13.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            this.dataGridView2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.TabStop = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chkIsShowBirUnit
            // 
            resources.ApplyResources(this.chkIsShowBirUnit, "chkIsShowBirUnit");
            this.chkIsShowBirUnit.Name = "chkIsShowBirUnit";
            this.chkIsShowBirUnit.UseVisualStyleBackColor = true;
            // 
            // frmStorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStorSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmStorSetting_Load);
            this.Shown += new System.EventHandler(this.frmStorSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStorSetting_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnKey5;
        private System.Windows.Forms.Button btnKey4;
        private System.Windows.Forms.Button btnKey3;
        private System.Windows.Forms.Button btnKey2;
        private System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.TextBox txtKey5;
        private System.Windows.Forms.TextBox txtKey4;
        private System.Windows.Forms.TextBox txtKey3;
        private System.Windows.Forms.TextBox txtKey2;
        private System.Windows.Forms.TextBox txtKey1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nud6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblKey5;
        private System.Windows.Forms.Label lblKey4;
        private System.Windows.Forms.Label lblKey3;
        private System.Windows.Forms.Label lblKey2;
        private System.Windows.Forms.Label lblKey1;
        private System.Windows.Forms.NumericUpDown nud5;
        private System.Windows.Forms.NumericUpDown nud4;
        private System.Windows.Forms.NumericUpDown nud3;
        private System.Windows.Forms.NumericUpDown nud2;
        private System.Windows.Forms.NumericUpDown nud1;
        private System.Windows.Forms.TextBox txtChar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblEx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOutOfRange;
        private System.Windows.Forms.CheckBox chkKey5;
        private System.Windows.Forms.CheckBox chkKey4;
        private System.Windows.Forms.CheckBox chkKey3;
        private System.Windows.Forms.CheckBox chkKey2;
        private System.Windows.Forms.CheckBox chkKey1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkAutoName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnUnit;
        private System.Windows.Forms.CheckBox chkStorRequment;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox txtPrice2;
        private System.Windows.Forms.TextBox txtPrice3;
        private System.Windows.Forms.TextBox txtPrice4;
        private System.Windows.Forms.TextBox txtPrice5;
        private System.Windows.Forms.TextBox txtPrice1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Button btnRak;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox chkQtyAlarm;
        private System.Windows.Forms.RadioButton rdb5;
        private System.Windows.Forms.RadioButton rdb4;
        private System.Windows.Forms.RadioButton rdb3;
        private System.Windows.Forms.RadioButton rdb2;
        private System.Windows.Forms.RadioButton rdb1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkContenueJard;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkStorLimt;
        private System.Windows.Forms.CheckBox chkPriceWarnning;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkSnNes;
        private System.Windows.Forms.TextBox txtAutoPrice2;
        private System.Windows.Forms.TextBox txtAutoPrice3;
        private System.Windows.Forms.TextBox txtAutoPrice4;
        private System.Windows.Forms.TextBox txtAutoPrice5;
        private System.Windows.Forms.TextBox txtAutoPrice1;
        private System.Windows.Forms.CheckBox chkAutoPrice;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkAutoPriceCardLevel;
        private System.Windows.Forms.Label lblCostPolicy;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdbPercentCost;
        private System.Windows.Forms.RadioButton RdbFixedCost;
        private System.Windows.Forms.CheckBox chkPriceWarnningBlock;
        private System.Windows.Forms.CheckBox chkQtyAlarmBalance;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdbLIFOPolice;
        private System.Windows.Forms.RadioButton rbdAvgPolicy;
        private System.Windows.Forms.RadioButton rdbLastPricePolicy;
        private System.Windows.Forms.RadioButton rdbFIFOPolicy;
        private System.Windows.Forms.CheckBox chkForcePolicy;
        private System.Windows.Forms.CheckBox chkQtyAlarmStorLevel;
        private System.Windows.Forms.CheckBox chkForcPriceCard;
        private System.Windows.Forms.CheckBox chkAutoFillExpiryDate;
        private System.Windows.Forms.CheckBox chkIsShowBirUnit;
    }
}
