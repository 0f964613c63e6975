namespace ALTENIX.PL.Account.AccStatment
{
    partial class frmMonthlyProfitAndLost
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlyProfitAndLost));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblBalance = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.lblAcc = new System.Windows.Forms.Label();
            this.btnCrn = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.lblMenu = new System.Windows.Forms.Label();
            this.pnlMenuGroup1 = new System.Windows.Forms.Panel();
            this.chkManualPrice = new System.Windows.Forms.CheckBox();
            this.btnMunulaPriicing = new System.Windows.Forms.Button();
            this.rdbLIFO = new System.Windows.Forms.RadioButton();
            this.rdbFIFO = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.btnMenuGroup1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DtpTo = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.DtpFrom = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.lblProfirLose = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtCostCenterID = new System.Windows.Forms.TextBox();
            this.txtCostCenterName = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pnlMenuGroup1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExportToExel.Location = new System.Drawing.Point(76, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 33);
            this.btnExportToExel.TabIndex = 196;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(152, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 33);
            this.btnExit.TabIndex = 195;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBalance.Location = new System.Drawing.Point(1, 35);
            this.lblBalance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(831, 19);
            this.lblBalance.TabIndex = 194;
            this.lblBalance.Text = "صافي الأرباح الشهرية";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrint.Location = new System.Drawing.Point(38, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 33);
            this.btnPrint.TabIndex = 193;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReload.BackgroundImage")));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReload.Location = new System.Drawing.Point(0, 0);
            this.btnReload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 33);
            this.btnReload.TabIndex = 192;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.Color.Yellow;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcc.Location = new System.Drawing.Point(1, 54);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(831, 19);
            this.lblAcc.TabIndex = 197;
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAcc.Visible = false;
            // 
            // btnCrn
            // 
            this.btnCrn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCrn.Location = new System.Drawing.Point(195, 3);
            this.btnCrn.Name = "btnCrn";
            this.btnCrn.Size = new System.Drawing.Size(129, 23);
            this.btnCrn.TabIndex = 414;
            this.btnCrn.UseVisualStyleBackColor = true;
            this.btnCrn.Click += new System.EventHandler(this.btnCrn_Click);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label68.Location = new System.Drawing.Point(326, 6);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(37, 17);
            this.label68.TabIndex = 413;
            this.label68.Text = "العملة";
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMenu.ForeColor = System.Drawing.Color.White;
            this.lblMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMenu.Location = new System.Drawing.Point(0, 0);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(278, 17);
            this.lblMenu.TabIndex = 0;
            this.lblMenu.Text = "خيارات";
            this.lblMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMenuGroup1
            // 
            this.pnlMenuGroup1.Controls.Add(this.chkManualPrice);
            this.pnlMenuGroup1.Controls.Add(this.rdbLIFO);
            this.pnlMenuGroup1.Controls.Add(this.rdbFIFO);
            this.pnlMenuGroup1.Controls.Add(this.rdbLastPrice);
            this.pnlMenuGroup1.Controls.Add(this.rdbAvg);
            this.pnlMenuGroup1.Controls.Add(this.btnMenuGroup1);
            this.pnlMenuGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenuGroup1.Location = new System.Drawing.Point(0, 17);
            this.pnlMenuGroup1.Name = "pnlMenuGroup1";
            this.pnlMenuGroup1.Size = new System.Drawing.Size(278, 146);
            this.pnlMenuGroup1.TabIndex = 1;
            // 
            // chkManualPrice
            // 
            this.chkManualPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkManualPrice.AutoSize = true;
            this.chkManualPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkManualPrice.Location = new System.Drawing.Point(73, 119);
            this.chkManualPrice.Name = "chkManualPrice";
            this.chkManualPrice.Size = new System.Drawing.Size(174, 21);
            this.chkManualPrice.TabIndex = 32;
            this.chkManualPrice.Text = "تطبيق التقييم اليدوي للبضاعة";
            this.chkManualPrice.UseVisualStyleBackColor = true;
            this.chkManualPrice.Visible = false;
            // 
            // btnMunulaPriicing
            // 
            this.btnMunulaPriicing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMunulaPriicing.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnMunulaPriicing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMunulaPriicing.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMunulaPriicing.Location = new System.Drawing.Point(490, 6);
            this.btnMunulaPriicing.Name = "btnMunulaPriicing";
            this.btnMunulaPriicing.Size = new System.Drawing.Size(260, 27);
            this.btnMunulaPriicing.TabIndex = 31;
            this.btnMunulaPriicing.Text = "تقييم يدوي";
            this.btnMunulaPriicing.UseVisualStyleBackColor = true;
            this.btnMunulaPriicing.Visible = false;
            // 
            // rdbLIFO
            // 
            this.rdbLIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbLIFO.AutoSize = true;
            this.rdbLIFO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbLIFO.Location = new System.Drawing.Point(96, 92);
            this.rdbLIFO.Name = "rdbLIFO";
            this.rdbLIFO.Size = new System.Drawing.Size(150, 21);
            this.rdbLIFO.TabIndex = 30;
            this.rdbLIFO.Text = "الـداخـل أخـيراً يخرج أولاً";
            this.rdbLIFO.UseVisualStyleBackColor = true;
            // 
            // rdbFIFO
            // 
            this.rdbFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbFIFO.AutoSize = true;
            this.rdbFIFO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbFIFO.Location = new System.Drawing.Point(107, 71);
            this.rdbFIFO.Name = "rdbFIFO";
            this.rdbFIFO.Size = new System.Drawing.Size(139, 21);
            this.rdbFIFO.TabIndex = 29;
            this.rdbFIFO.Text = "الـداخـل أولاً يخرج أولاً";
            this.rdbFIFO.UseVisualStyleBackColor = true;
            // 
            // rdbLastPrice
            // 
            this.rdbLastPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbLastPrice.AutoSize = true;
            this.rdbLastPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbLastPrice.Location = new System.Drawing.Point(125, 50);
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.Size = new System.Drawing.Size(121, 21);
            this.rdbLastPrice.TabIndex = 28;
            this.rdbLastPrice.Text = "آخـر سعــر الشــراء";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbAvg
            // 
            this.rdbAvg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbAvg.AutoSize = true;
            this.rdbAvg.Checked = true;
            this.rdbAvg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbAvg.Location = new System.Drawing.Point(112, 29);
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.Size = new System.Drawing.Size(134, 21);
            this.rdbAvg.TabIndex = 27;
            this.rdbAvg.TabStop = true;
            this.rdbAvg.Text = "متوسط سعــر الشــراء";
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // btnMenuGroup1
            // 
            this.btnMenuGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenuGroup1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMenuGroup1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMenuGroup1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnMenuGroup1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnMenuGroup1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuGroup1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuGroup1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMenuGroup1.Location = new System.Drawing.Point(0, 0);
            this.btnMenuGroup1.Name = "btnMenuGroup1";
            this.btnMenuGroup1.Size = new System.Drawing.Size(280, 25);
            this.btnMenuGroup1.TabIndex = 0;
            this.btnMenuGroup1.Text = "السعر المعتمد عند التقييم الآلي للمخزون";
            this.btnMenuGroup1.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCostCenterID);
            this.panel1.Controls.Add(this.txtCostCenterName);
            this.panel1.Controls.Add(this.btnSearch3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.DtpTo);
            this.panel1.Controls.Add(this.DtpFrom);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 163);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 272);
            this.panel1.TabIndex = 5;
            // 
            // DtpTo
            // 
            this.DtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DtpTo.DateFormat = "dd/MM/yyyy";
            this.DtpTo.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpTo.Location = new System.Drawing.Point(101, 78);
            this.DtpTo.Margin = new System.Windows.Forms.Padding(4);
            this.DtpTo.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpTo.MinDate = new System.DateTime(((long)(0)));
            this.DtpTo.Name = "DtpTo";
            this.DtpTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpTo.SelectionLength = 0;
            this.DtpTo.SelectionStart = 0;
            this.DtpTo.Size = new System.Drawing.Size(106, 23);
            this.DtpTo.TabIndex = 255;
            this.DtpTo.TimeFormat = "";
            this.DtpTo.Value = new System.DateTime(((long)(0)));
            // 
            // DtpFrom
            // 
            this.DtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DtpFrom.DateFormat = "dd/MM/yyyy";
            this.DtpFrom.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFrom.Location = new System.Drawing.Point(101, 47);
            this.DtpFrom.Margin = new System.Windows.Forms.Padding(4);
            this.DtpFrom.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.DtpFrom.MinDate = new System.DateTime(((long)(0)));
            this.DtpFrom.Name = "DtpFrom";
            this.DtpFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DtpFrom.SelectionLength = 0;
            this.DtpFrom.SelectionStart = 0;
            this.DtpFrom.Size = new System.Drawing.Size(106, 23);
            this.DtpFrom.TabIndex = 254;
            this.DtpFrom.TimeFormat = "";
            this.DtpFrom.Value = new System.DateTime(((long)(0)));
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(214, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 17);
            this.label4.TabIndex = 253;
            this.label4.Text = "الى";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(214, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 17);
            this.label1.TabIndex = 251;
            this.label1.Text = "من";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(280, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "الفترة المالية";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 435);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(278, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Controls.Add(this.toolStrip1);
            this.tabControl2.Controls.Add(this.panel1);
            this.tabControl2.Controls.Add(this.pnlMenuGroup1);
            this.tabControl2.Controls.Add(this.lblMenu);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 416;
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
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 199;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnShowCurve
            // 
            this.btnShowCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCurve.Image")));
            this.btnShowCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowCurve.Location = new System.Drawing.Point(114, 0);
            this.btnShowCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnShowCurve.Name = "btnShowCurve";
            this.btnShowCurve.Size = new System.Drawing.Size(39, 33);
            this.btnShowCurve.TabIndex = 419;
            this.btnShowCurve.TabStop = false;
            this.btnShowCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnShowCurve, "رسم مخطط بياني");
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(825, 360);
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
            this.dataGridView1.Size = new System.Drawing.Size(819, 356);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 100);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 390);
            this.tabControl1.TabIndex = 417;
            // 
            // lblProfirLose
            // 
            this.lblProfirLose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProfirLose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProfirLose.Location = new System.Drawing.Point(2, 73);
            this.lblProfirLose.Name = "lblProfirLose";
            this.lblProfirLose.Size = new System.Drawing.Size(176, 26);
            this.lblProfirLose.TabIndex = 418;
            this.lblProfirLose.Text = "الاشارة السالبة دليل الخسارة";
            this.lblProfirLose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCrn);
            this.panel2.Controls.Add(this.btnMunulaPriicing);
            this.panel2.Controls.Add(this.lblProfirLose);
            this.panel2.Controls.Add(this.btnShowCurve);
            this.panel2.Controls.Add(this.btnReload);
            this.panel2.Controls.Add(this.lblBalance);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.lblAcc);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnExportToExel);
            this.panel2.Controls.Add(this.label68);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 100);
            this.panel2.TabIndex = 420;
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
            this.splitContainer1.TabIndex = 421;
            // 
            // txtCostCenterID
            // 
            this.txtCostCenterID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostCenterID.BackColor = System.Drawing.Color.White;
            this.txtCostCenterID.Location = new System.Drawing.Point(125, 150);
            this.txtCostCenterID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostCenterID.Name = "txtCostCenterID";
            this.txtCostCenterID.Size = new System.Drawing.Size(139, 25);
            this.txtCostCenterID.TabIndex = 267;
            this.txtCostCenterID.Leave += new System.EventHandler(this.txtCostCenterID_Leave);
            // 
            // txtCostCenterName
            // 
            this.txtCostCenterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCostCenterName.BackColor = System.Drawing.Color.White;
            this.txtCostCenterName.Location = new System.Drawing.Point(24, 176);
            this.txtCostCenterName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostCenterName.Name = "txtCostCenterName";
            this.txtCostCenterName.ReadOnly = true;
            this.txtCostCenterName.Size = new System.Drawing.Size(241, 25);
            this.txtCostCenterName.TabIndex = 268;
            this.txtCostCenterName.TabStop = false;
            // 
            // btnSearch3
            // 
            this.btnSearch3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch3.BackgroundImage")));
            this.btnSearch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch3.Location = new System.Drawing.Point(98, 149);
            this.btnSearch3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.Size = new System.Drawing.Size(27, 24);
            this.btnSearch3.TabIndex = 269;
            this.btnSearch3.TabStop = false;
            this.btnSearch3.UseVisualStyleBackColor = true;
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(2, 119);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(280, 25);
            this.button2.TabIndex = 266;
            this.button2.Text = "مركز الكلفة";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // frmMonthlyProfitAndLost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMonthlyProfitAndLost";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "صافي الأرباح الشهرية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMonthlyProfitAndLost_Load);
            this.Shown += new System.EventHandler(this.frmMonthlyProfitAndLost_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMonthlyProfitAndLost_KeyDown);
            this.pnlMenuGroup1.ResumeLayout(false);
            this.pnlMenuGroup1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabControl2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Button btnCrn;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.Panel pnlMenuGroup1;
        private System.Windows.Forms.CheckBox chkManualPrice;
        private System.Windows.Forms.Button btnMunulaPriicing;
        private System.Windows.Forms.RadioButton rdbLIFO;
        private System.Windows.Forms.RadioButton rdbFIFO;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Button btnMenuGroup1;
        private System.Windows.Forms.Panel panel1;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpTo;
        public CompleteDateTimePicker.CompleteDateTimePickerControl DtpFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label lblProfirLose;
        private System.Windows.Forms.Button btnShowCurve;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtCostCenterID;
        private System.Windows.Forms.TextBox txtCostCenterName;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button button2;
    }
}
