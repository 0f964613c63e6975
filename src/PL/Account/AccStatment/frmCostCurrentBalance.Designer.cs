namespace ALTENIX.PL.Account.AccStatment
{
    partial class frmCostCurrentBalance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCostCurrentBalance));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnFalg = new System.Windows.Forms.Button();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chKPrj = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkSelectAcc = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkDaman = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.lblData = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(236, 0);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 116;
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
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.toolStrip2.TabIndex = 114;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // button8
            // 
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(153, 0);
            this.button8.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(39, 35);
            this.button8.TabIndex = 113;
            this.button8.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.button8, "كشف حساب");
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(191, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 112;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 110;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(39, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 109;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(115, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 108;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreviw.BackgroundImage")));
            this.btnPrintPreviw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreviw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreviw.Location = new System.Drawing.Point(77, 0);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Size = new System.Drawing.Size(39, 35);
            this.btnPrintPreviw.TabIndex = 214;
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, "معاينة قبل الطباعة");
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(7, 124);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 328;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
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
            this.tabControl2.TabIndex = 115;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(1, 37);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(828, 18);
            this.lblTitle.TabIndex = 111;
            this.lblTitle.Text = "أرصدة مراكز الكلفة";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 92);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(830, 398);
            this.tabControl1.TabIndex = 107;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(822, 368);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "التقرير";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 2);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(816, 364);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnFastReprt);
            this.tabPage2.Controls.Add(this.chKPrj);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.txtCostName);
            this.tabPage2.Controls.Add(this.btnSearch5);
            this.tabPage2.Controls.Add(this.txtCostID);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.chkSelectAcc);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnSearch);
            this.tabPage2.Controls.Add(this.chkDaman);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(820, 376);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "خيارات";
            // 
            // chKPrj
            // 
            this.chKPrj.AutoSize = true;
            this.chKPrj.Location = new System.Drawing.Point(186, 87);
            this.chKPrj.Name = "chKPrj";
            this.chKPrj.Size = new System.Drawing.Size(15, 14);
            this.chKPrj.TabIndex = 136;
            this.chKPrj.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 17);
            this.label3.TabIndex = 135;
            this.label3.Text = "مجموعة مشاريع محددة";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(147, 81);
            this.button1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 23);
            this.button1.TabIndex = 134;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(254, 125);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(227, 25);
            this.txtCostName.TabIndex = 125;
            this.txtCostName.TabStop = false;
            // 
            // btnSearch5
            // 
            this.btnSearch5.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch5.BackgroundImage")));
            this.btnSearch5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch5.Location = new System.Drawing.Point(303, 73);
            this.btnSearch5.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Size = new System.Drawing.Size(27, 23);
            this.btnSearch5.TabIndex = 126;
            this.btnSearch5.TabStop = false;
            this.btnSearch5.UseVisualStyleBackColor = false;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            // 
            // txtCostID
            // 
            this.txtCostID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCostID.Location = new System.Drawing.Point(331, 73);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(149, 25);
            this.txtCostID.TabIndex = 124;
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label21.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label21.Location = new System.Drawing.Point(398, 53);
            this.label21.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 18);
            this.label21.TabIndex = 127;
            this.label21.Text = "رمز مركز الكلفة";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label22.Location = new System.Drawing.Point(396, 103);
            this.label22.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(85, 17);
            this.label22.TabIndex = 128;
            this.label22.Text = "اسم مركز الكلفة";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(250, 26);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(252, 21);
            this.label27.TabIndex = 122;
            this.label27.Text = "استعلام مراكز الكلفة (فرعي رئيسي)";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSelectAcc
            // 
            this.chkSelectAcc.AutoSize = true;
            this.chkSelectAcc.Location = new System.Drawing.Point(186, 59);
            this.chkSelectAcc.Name = "chkSelectAcc";
            this.chkSelectAcc.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAcc.TabIndex = 103;
            this.chkSelectAcc.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 17);
            this.label1.TabIndex = 102;
            this.label1.Text = "مجموعة مراكز كلفة محددة";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Location = new System.Drawing.Point(147, 53);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 23);
            this.btnSearch.TabIndex = 101;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkDaman
            // 
            this.chkDaman.AutoSize = true;
            this.chkDaman.Location = new System.Drawing.Point(15, 27);
            this.chkDaman.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkDaman.Name = "chkDaman";
            this.chkDaman.Size = new System.Drawing.Size(140, 21);
            this.chkDaman.TabIndex = 41;
            this.chkDaman.Text = "استبعاد شيكات الضمان";
            this.chkDaman.UseVisualStyleBackColor = true;
            this.chkDaman.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(251, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 112);
            this.panel2.TabIndex = 137;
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
            // lblData
            // 
            this.lblData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblData.BackColor = System.Drawing.SystemColors.Control;
            this.lblData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.Location = new System.Drawing.Point(1, 62);
            this.lblData.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(828, 19);
            this.lblData.TabIndex = 215;
            this.lblData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 216;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFalg);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnPrintPreviw);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnExportToExel);
            this.panel1.Controls.Add(this.lblData);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 92);
            this.panel1.TabIndex = 217;
            // 
            // frmCostCurrentBalance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCostCurrentBalance";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "أرصدة مراكز الكلفة";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCostCurrentBalance_FormClosed);
            this.Shown += new System.EventHandler(this.frmCostCurrentBalance_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCostCurrentBalance_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnFalg;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.CheckBox chkSelectAcc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.CheckBox chkDaman;
        public System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnSearch5;
        public System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.CheckBox chKPrj;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
    }
}
