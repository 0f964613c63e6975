namespace ALTENIX.PL.Account.AccStatment
{
    partial class frmAccMultiCuurncyBalance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccMultiCuurncyBalance));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFalg = new System.Windows.Forms.Button();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblData = new System.Windows.Forms.Label();
            this.lblAcc = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chkWithOutLastBalance = new System.Windows.Forms.CheckBox();
            this.btnCrn = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFalg.Location = new System.Drawing.Point(196, 0);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(222, 31);
            this.btnFalg.TabIndex = 119;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // btnColleps
            // 
            this.btnColleps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColleps.Image = ((System.Drawing.Image)(resources.GetObject("btnColleps.Image")));
            this.btnColleps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColleps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColleps.Name = "btnColleps";
            this.btnColleps.Size = new System.Drawing.Size(34, 36);
            this.btnColleps.Text = "toolStripButton1";
            this.btnColleps.ToolTipText = "تجميع خيارات البحث";
            this.btnColleps.Click += new System.EventHandler(this.btnColleps_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(34, 36);
            this.btnExpandAll.Text = "toolStripButton1";
            this.btnExpandAll.ToolTipText = "توسيع كافة خيارات البحث";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSwtch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwtch.Image")));
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.Text = "<<";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اخفاء خبارات البحث";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 118;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnExpandAll,
            this.btnColleps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 117;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // lblData
            // 
            this.lblData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblData.BackColor = System.Drawing.SystemColors.Control;
            this.lblData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblData.Location = new System.Drawing.Point(1, 62);
            this.lblData.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(831, 18);
            this.lblData.TabIndex = 116;
            this.lblData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcc.Location = new System.Drawing.Point(1, 36);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(831, 22);
            this.lblAcc.TabIndex = 115;
            this.lblAcc.Text = "أرصدة العملات";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(153, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 114;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4.Location = new System.Drawing.Point(77, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 110;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrint.Location = new System.Drawing.Point(39, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 111;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 112;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // button8
            // 
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(115, 0);
            this.button8.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(39, 35);
            this.button8.TabIndex = 120;
            this.button8.Tag = "كشف حساب عدة عملات";
            this.toolTip1.SetToolTip(this.button8, "كشف حساب");
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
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
            // chkWithOutLastBalance
            // 
            this.chkWithOutLastBalance.AutoSize = true;
            this.chkWithOutLastBalance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkWithOutLastBalance.Location = new System.Drawing.Point(45, 3);
            this.chkWithOutLastBalance.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkWithOutLastBalance.Name = "chkWithOutLastBalance";
            this.chkWithOutLastBalance.Size = new System.Drawing.Size(128, 21);
            this.chkWithOutLastBalance.TabIndex = 1;
            this.chkWithOutLastBalance.Text = "بدون الرصيد السابق";
            this.chkWithOutLastBalance.UseVisualStyleBackColor = true;
            // 
            // btnCrn
            // 
            this.btnCrn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCrn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCrn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCrn.Location = new System.Drawing.Point(21, 45);
            this.btnCrn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCrn.Name = "btnCrn";
            this.btnCrn.Size = new System.Drawing.Size(210, 25);
            this.btnCrn.TabIndex = 166;
            this.btnCrn.UseVisualStyleBackColor = false;
            this.btnCrn.Click += new System.EventHandler(this.btnCrn_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(18, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(213, 48);
            this.label18.TabIndex = 165;
            this.label18.Text = "العملة";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(257, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(177, 21);
            this.label27.TabIndex = 27;
            this.label27.Text = "خيارات";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkWithOutLastBalance);
            this.panel1.Location = new System.Drawing.Point(257, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 34);
            this.panel1.TabIndex = 28;
            this.panel1.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnCrn);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(825, 372);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "خيارات";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 34;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(823, 366);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(825, 372);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الكشف";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 88);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 402);
            this.tabControl1.TabIndex = 109;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 121;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExportToExel);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.btnFalg);
            this.panel2.Controls.Add(this.lblData);
            this.panel2.Controls.Add(this.lblAcc);
            this.panel2.Controls.Add(this.button8);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 88);
            this.panel2.TabIndex = 122;
            // 
            // frmAccMultiCuurncyBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAccMultiCuurncyBalance";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "أرصدة العملات";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmAccMultiCuurncyBalance_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccMultiCuurncyBalance_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnFalg;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        public System.Windows.Forms.CheckBox chkWithOutLastBalance;
        private System.Windows.Forms.Button btnCrn;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
    }
}
