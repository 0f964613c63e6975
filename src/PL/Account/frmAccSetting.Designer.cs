namespace ALTENIX.PL.Account
{
    partial class frmAccSetting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnFinalAcc = new System.Windows.Forms.Button();
            this.cmbFinal = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.DtpSpTo = new System.Windows.Forms.DateTimePicker();
            this.DtpSpFrom = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSearch13 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAccName13 = new System.Windows.Forms.TextBox();
            this.txtAccID13 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSearch12 = new System.Windows.Forms.Button();
            this.lblCash = new System.Windows.Forms.Label();
            this.txtAccName12 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAccID12 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch11 = new System.Windows.Forms.Button();
            this.lblChic = new System.Windows.Forms.Label();
            this.txtAccName11 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccID11 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSearch10 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAccName10 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAccID10 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSearch9 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAccName9 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAccID9 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSearch8 = new System.Windows.Forms.Button();
            this.txtAccName8 = new System.Windows.Forms.TextBox();
            this.txtAccID8 = new System.Windows.Forms.TextBox();
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.txtAccName7 = new System.Windows.Forms.TextBox();
            this.txtAccID7 = new System.Windows.Forms.TextBox();
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.txtAccName6 = new System.Windows.Forms.TextBox();
            this.txtAccID6 = new System.Windows.Forms.TextBox();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.txtAccName5 = new System.Windows.Forms.TextBox();
            this.txtAccID5 = new System.Windows.Forms.TextBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.txtAccName4 = new System.Windows.Forms.TextBox();
            this.txtAccID4 = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.txtAccName3 = new System.Windows.Forms.TextBox();
            this.txtAccID3 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.txtAccName2 = new System.Windows.Forms.TextBox();
            this.txtAccID2 = new System.Windows.Forms.TextBox();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.txtAccName1 = new System.Windows.Forms.TextBox();
            this.txtAccID1 = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.btnFinalAcc);
            this.tabPage3.Controls.Add(this.cmbFinal);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.shapeContainer1);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // btnFinalAcc
            // 
            resources.ApplyResources(this.btnFinalAcc, "btnFinalAcc");
            this.btnFinalAcc.Name = "btnFinalAcc";
            this.btnFinalAcc.UseVisualStyleBackColor = true;
            this.btnFinalAcc.Click += new System.EventHandler(this.btnFinalAcc_Click);
            // 
            // cmbFinal
            // 
            this.cmbFinal.BackColor = System.Drawing.Color.White;
            this.cmbFinal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinal.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFinal, "cmbFinal");
            this.cmbFinal.Name = "cmbFinal";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape2});
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape2
            // 
            resources.ApplyResources(this.rectangleShape2, "rectangleShape2");
            this.rectangleShape2.Name = "rectangleShape2";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.btnColor);
            this.tabPage2.Controls.Add(this.txtFileName);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.DtpSpTo);
            this.tabPage2.Controls.Add(this.DtpSpFrom);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // btnColor
            // 
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.Name = "btnColor";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // DtpSpTo
            // 
            this.DtpSpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.DtpSpTo, "DtpSpTo");
            this.DtpSpTo.Name = "DtpSpTo";
            // 
            // DtpSpFrom
            // 
            this.DtpSpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.DtpSpFrom, "DtpSpFrom");
            this.DtpSpFrom.Name = "DtpSpFrom";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3});
            this.shapeContainer2.TabStop = false;
            // 
            // rectangleShape3
            // 
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.btnSearch13);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.txtAccName13);
            this.tabPage1.Controls.Add(this.txtAccID13);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.btnSearch12);
            this.tabPage1.Controls.Add(this.lblCash);
            this.tabPage1.Controls.Add(this.txtAccName12);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtAccID12);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnSearch11);
            this.tabPage1.Controls.Add(this.lblChic);
            this.tabPage1.Controls.Add(this.txtAccName11);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtAccID11);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnSearch10);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtAccName10);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtAccID10);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.btnSearch9);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtAccName9);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtAccID9);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.btnSearch8);
            this.tabPage1.Controls.Add(this.txtAccName8);
            this.tabPage1.Controls.Add(this.txtAccID8);
            this.tabPage1.Controls.Add(this.btnSearch7);
            this.tabPage1.Controls.Add(this.txtAccName7);
            this.tabPage1.Controls.Add(this.txtAccID7);
            this.tabPage1.Controls.Add(this.btnSearch6);
            this.tabPage1.Controls.Add(this.txtAccName6);
            this.tabPage1.Controls.Add(this.txtAccID6);
            this.tabPage1.Controls.Add(this.btnSearch5);
            this.tabPage1.Controls.Add(this.txtAccName5);
            this.tabPage1.Controls.Add(this.txtAccID5);
            this.tabPage1.Controls.Add(this.btnSearch4);
            this.tabPage1.Controls.Add(this.txtAccName4);
            this.tabPage1.Controls.Add(this.txtAccID4);
            this.tabPage1.Controls.Add(this.btnSearch3);
            this.tabPage1.Controls.Add(this.txtAccName3);
            this.tabPage1.Controls.Add(this.txtAccID3);
            this.tabPage1.Controls.Add(this.btnSearch2);
            this.tabPage1.Controls.Add(this.txtAccName2);
            this.tabPage1.Controls.Add(this.txtAccID2);
            this.tabPage1.Controls.Add(this.btnSearch1);
            this.tabPage1.Controls.Add(this.txtAccName1);
            this.tabPage1.Controls.Add(this.txtAccID1);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.tabPage1.Controls.Add(this.txtAccID);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // btnSearch13
            // 
            resources.ApplyResources(this.btnSearch13, "btnSearch13");
            this.btnSearch13.Name = "btnSearch13";
            this.btnSearch13.TabStop = false;
            this.btnSearch13.UseVisualStyleBackColor = true;
            this.btnSearch13.Click += new System.EventHandler(this.btnSearch13_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtAccName13
            // 
            this.txtAccName13.BackColor = System.Drawing.Color.White;
            this.txtAccName13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName13, "txtAccName13");
            this.txtAccName13.Name = "txtAccName13";
            this.txtAccName13.ReadOnly = true;
            // 
            // txtAccID13
            // 
            resources.ApplyResources(this.txtAccID13, "txtAccID13");
            this.txtAccID13.Name = "txtAccID13";
            this.txtAccID13.Leave += new System.EventHandler(this.txtRdescountID_Leave);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnSearch12
            // 
            resources.ApplyResources(this.btnSearch12, "btnSearch12");
            this.btnSearch12.Name = "btnSearch12";
            this.btnSearch12.TabStop = false;
            this.btnSearch12.UseVisualStyleBackColor = true;
            this.btnSearch12.Click += new System.EventHandler(this.btnSearch12_Click);
            // 
            // lblCash
            // 
            resources.ApplyResources(this.lblCash, "lblCash");
            this.lblCash.Name = "lblCash";
            // 
            // txtAccName12
            // 
            this.txtAccName12.BackColor = System.Drawing.Color.White;
            this.txtAccName12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName12, "txtAccName12");
            this.txtAccName12.Name = "txtAccName12";
            this.txtAccName12.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtAccID12
            // 
            resources.ApplyResources(this.txtAccID12, "txtAccID12");
            this.txtAccID12.Name = "txtAccID12";
            this.txtAccID12.Leave += new System.EventHandler(this.txtAccID12_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSearch11
            // 
            resources.ApplyResources(this.btnSearch11, "btnSearch11");
            this.btnSearch11.Name = "btnSearch11";
            this.btnSearch11.TabStop = false;
            this.btnSearch11.UseVisualStyleBackColor = true;
            this.btnSearch11.Click += new System.EventHandler(this.btnSearch11_Click);
            // 
            // lblChic
            // 
            resources.ApplyResources(this.lblChic, "lblChic");
            this.lblChic.Name = "lblChic";
            // 
            // txtAccName11
            // 
            this.txtAccName11.BackColor = System.Drawing.Color.White;
            this.txtAccName11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName11, "txtAccName11");
            this.txtAccName11.Name = "txtAccName11";
            this.txtAccName11.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtAccID11
            // 
            resources.ApplyResources(this.txtAccID11, "txtAccID11");
            this.txtAccID11.Name = "txtAccID11";
            this.txtAccID11.Leave += new System.EventHandler(this.txtAccID11_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnSearch10
            // 
            resources.ApplyResources(this.btnSearch10, "btnSearch10");
            this.btnSearch10.Name = "btnSearch10";
            this.btnSearch10.TabStop = false;
            this.btnSearch10.UseVisualStyleBackColor = true;
            this.btnSearch10.Click += new System.EventHandler(this.btnSearch10_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtAccName10
            // 
            this.txtAccName10.BackColor = System.Drawing.Color.White;
            this.txtAccName10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName10, "txtAccName10");
            this.txtAccName10.Name = "txtAccName10";
            this.txtAccName10.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtAccID10
            // 
            resources.ApplyResources(this.txtAccID10, "txtAccID10");
            this.txtAccID10.Name = "txtAccID10";
            this.txtAccID10.Leave += new System.EventHandler(this.txtAccID10_Leave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnSearch9
            // 
            resources.ApplyResources(this.btnSearch9, "btnSearch9");
            this.btnSearch9.Name = "btnSearch9";
            this.btnSearch9.TabStop = false;
            this.btnSearch9.UseVisualStyleBackColor = true;
            this.btnSearch9.Click += new System.EventHandler(this.btnSearch9_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtAccName9
            // 
            this.txtAccName9.BackColor = System.Drawing.Color.White;
            this.txtAccName9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName9, "txtAccName9");
            this.txtAccName9.Name = "txtAccName9";
            this.txtAccName9.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtAccID9
            // 
            resources.ApplyResources(this.txtAccID9, "txtAccID9");
            this.txtAccID9.Name = "txtAccID9";
            this.txtAccID9.Leave += new System.EventHandler(this.txtAccID9_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // btnSearch8
            // 
            resources.ApplyResources(this.btnSearch8, "btnSearch8");
            this.btnSearch8.Name = "btnSearch8";
            this.btnSearch8.TabStop = false;
            this.btnSearch8.UseVisualStyleBackColor = true;
            this.btnSearch8.Click += new System.EventHandler(this.btnSearch8_Click);
            // 
            // txtAccName8
            // 
            this.txtAccName8.BackColor = System.Drawing.Color.White;
            this.txtAccName8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName8, "txtAccName8");
            this.txtAccName8.Name = "txtAccName8";
            this.txtAccName8.ReadOnly = true;
            // 
            // txtAccID8
            // 
            resources.ApplyResources(this.txtAccID8, "txtAccID8");
            this.txtAccID8.Name = "txtAccID8";
            this.txtAccID8.Leave += new System.EventHandler(this.txtAccID8_Leave);
            // 
            // btnSearch7
            // 
            resources.ApplyResources(this.btnSearch7, "btnSearch7");
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.TabStop = false;
            this.btnSearch7.UseVisualStyleBackColor = true;
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            // 
            // txtAccName7
            // 
            this.txtAccName7.BackColor = System.Drawing.Color.White;
            this.txtAccName7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName7, "txtAccName7");
            this.txtAccName7.Name = "txtAccName7";
            this.txtAccName7.ReadOnly = true;
            // 
            // txtAccID7
            // 
            resources.ApplyResources(this.txtAccID7, "txtAccID7");
            this.txtAccID7.Name = "txtAccID7";
            this.txtAccID7.Leave += new System.EventHandler(this.txtAccID7_Leave);
            // 
            // btnSearch6
            // 
            resources.ApplyResources(this.btnSearch6, "btnSearch6");
            this.btnSearch6.Name = "btnSearch6";
            this.btnSearch6.TabStop = false;
            this.btnSearch6.UseVisualStyleBackColor = true;
            this.btnSearch6.Click += new System.EventHandler(this.btnSearch6_Click);
            // 
            // txtAccName6
            // 
            this.txtAccName6.BackColor = System.Drawing.Color.White;
            this.txtAccName6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName6, "txtAccName6");
            this.txtAccName6.Name = "txtAccName6";
            this.txtAccName6.ReadOnly = true;
            // 
            // txtAccID6
            // 
            resources.ApplyResources(this.txtAccID6, "txtAccID6");
            this.txtAccID6.Name = "txtAccID6";
            this.txtAccID6.Leave += new System.EventHandler(this.txtAccID6_Leave);
            // 
            // btnSearch5
            // 
            resources.ApplyResources(this.btnSearch5, "btnSearch5");
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.TabStop = false;
            this.btnSearch5.UseVisualStyleBackColor = true;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            // 
            // txtAccName5
            // 
            this.txtAccName5.BackColor = System.Drawing.Color.White;
            this.txtAccName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName5, "txtAccName5");
            this.txtAccName5.Name = "txtAccName5";
            this.txtAccName5.ReadOnly = true;
            // 
            // txtAccID5
            // 
            resources.ApplyResources(this.txtAccID5, "txtAccID5");
            this.txtAccID5.Name = "txtAccID5";
            this.txtAccID5.Leave += new System.EventHandler(this.txtAccID5_Leave);
            // 
            // btnSearch4
            // 
            resources.ApplyResources(this.btnSearch4, "btnSearch4");
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.TabStop = false;
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // txtAccName4
            // 
            this.txtAccName4.BackColor = System.Drawing.Color.White;
            this.txtAccName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName4, "txtAccName4");
            this.txtAccName4.Name = "txtAccName4";
            this.txtAccName4.ReadOnly = true;
            // 
            // txtAccID4
            // 
            resources.ApplyResources(this.txtAccID4, "txtAccID4");
            this.txtAccID4.Name = "txtAccID4";
            this.txtAccID4.Leave += new System.EventHandler(this.txtAccID4_Leave);
            // 
            // btnSearch3
            // 
            resources.ApplyResources(this.btnSearch3, "btnSearch3");
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // txtAccName3
            // 
            this.txtAccName3.BackColor = System.Drawing.Color.White;
            this.txtAccName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName3, "txtAccName3");
            this.txtAccName3.Name = "txtAccName3";
            this.txtAccName3.ReadOnly = true;
            // 
            // txtAccID3
            // 
            resources.ApplyResources(this.txtAccID3, "txtAccID3");
            this.txtAccID3.Name = "txtAccID3";
            this.txtAccID3.Leave += new System.EventHandler(this.txtAccID3_Leave);
            // 
            // btnSearch2
            // 
            resources.ApplyResources(this.btnSearch2, "btnSearch2");
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.TabStop = false;
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            // 
            // txtAccName2
            // 
            this.txtAccName2.BackColor = System.Drawing.Color.White;
            this.txtAccName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName2, "txtAccName2");
            this.txtAccName2.Name = "txtAccName2";
            this.txtAccName2.ReadOnly = true;
            // 
            // txtAccID2
            // 
            resources.ApplyResources(this.txtAccID2, "txtAccID2");
            this.txtAccID2.Name = "txtAccID2";
            this.txtAccID2.Leave += new System.EventHandler(this.txtAccID2_Leave);
            // 
            // btnSearch1
            // 
            resources.ApplyResources(this.btnSearch1, "btnSearch1");
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.TabStop = false;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            // 
            // txtAccName1
            // 
            this.txtAccName1.BackColor = System.Drawing.Color.White;
            this.txtAccName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName1, "txtAccName1");
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.ReadOnly = true;
            // 
            // txtAccID1
            // 
            resources.ApplyResources(this.txtAccID1, "txtAccID1");
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Leave += new System.EventHandler(this.txtAccID1_Leave);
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
            this.txtAccName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            // 
            // txtAccID
            // 
            resources.ApplyResources(this.txtAccID, "txtAccID");
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseEnter);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave);
            // 
            // frmAccSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAccSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccSetting_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtAccName;
        private System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSearch8;
        private System.Windows.Forms.TextBox txtAccName8;
        private System.Windows.Forms.TextBox txtAccID8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.TextBox txtAccName7;
        private System.Windows.Forms.TextBox txtAccID7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.TextBox txtAccName6;
        private System.Windows.Forms.TextBox txtAccID6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.TextBox txtAccName5;
        private System.Windows.Forms.TextBox txtAccID5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.TextBox txtAccName4;
        private System.Windows.Forms.TextBox txtAccID4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.TextBox txtAccName3;
        private System.Windows.Forms.TextBox txtAccID3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.TextBox txtAccName2;
        private System.Windows.Forms.TextBox txtAccID2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.TextBox txtAccName1;
        private System.Windows.Forms.TextBox txtAccID1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker DtpSpTo;
        private System.Windows.Forms.DateTimePicker DtpSpFrom;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSearch11;
        private System.Windows.Forms.TextBox txtAccName11;
        private System.Windows.Forms.TextBox txtAccID11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnSearch10;
        private System.Windows.Forms.TextBox txtAccName10;
        private System.Windows.Forms.TextBox txtAccID10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSearch9;
        private System.Windows.Forms.TextBox txtAccName9;
        private System.Windows.Forms.TextBox txtAccID9;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.ComboBox cmbFinal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnFinalAcc;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnSearch12;
        private System.Windows.Forms.TextBox txtAccName12;
        private System.Windows.Forms.TextBox txtAccID12;
        private System.Windows.Forms.Label lblChic;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape2;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private System.Windows.Forms.Button btnSearch13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtAccName13;
        private System.Windows.Forms.TextBox txtAccID13;
        private System.Windows.Forms.Panel panel1;
    }
}
