namespace ALTENIX.PL.StockStatment
{
    partial class frmItemProfit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemProfit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTabName5 = new System.Windows.Forms.Label();
            this.lblTabName4 = new System.Windows.Forms.Label();
            this.lblTabName3 = new System.Windows.Forms.Label();
            this.lblTabName2 = new System.Windows.Forms.Label();
            this.lblTabName1 = new System.Windows.Forms.Label();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ChkUnit3 = new System.Windows.Forms.CheckBox();
            this.ChkUnit2 = new System.Windows.Forms.CheckBox();
            this.btnFalg = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.btnDrawGraphCurve = new System.Windows.Forms.Button();
            this.btnDrawPieCurve = new System.Windows.Forms.Button();
            this.lblAcc = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(402, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 20);
            this.label2.TabIndex = 130;
            this.label2.Text = "التبويبات";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTabName5
            // 
            this.lblTabName5.Location = new System.Drawing.Point(593, 213);
            this.lblTabName5.Name = "lblTabName5";
            this.lblTabName5.Size = new System.Drawing.Size(106, 21);
            this.lblTabName5.TabIndex = 140;
            this.lblTabName5.Text = "label1";
            // 
            // lblTabName4
            // 
            this.lblTabName4.Location = new System.Drawing.Point(593, 173);
            this.lblTabName4.Name = "lblTabName4";
            this.lblTabName4.Size = new System.Drawing.Size(106, 21);
            this.lblTabName4.TabIndex = 139;
            this.lblTabName4.Text = "label1";
            // 
            // lblTabName3
            // 
            this.lblTabName3.Location = new System.Drawing.Point(593, 127);
            this.lblTabName3.Name = "lblTabName3";
            this.lblTabName3.Size = new System.Drawing.Size(106, 21);
            this.lblTabName3.TabIndex = 138;
            this.lblTabName3.Text = "label1";
            // 
            // lblTabName2
            // 
            this.lblTabName2.Location = new System.Drawing.Point(593, 86);
            this.lblTabName2.Name = "lblTabName2";
            this.lblTabName2.Size = new System.Drawing.Size(106, 21);
            this.lblTabName2.TabIndex = 137;
            this.lblTabName2.Text = "label1";
            // 
            // lblTabName1
            // 
            this.lblTabName1.Location = new System.Drawing.Point(593, 45);
            this.lblTabName1.Name = "lblTabName1";
            this.lblTabName1.Size = new System.Drawing.Size(106, 21);
            this.lblTabName1.TabIndex = 136;
            this.lblTabName1.Text = "label1";
            // 
            // btnKey1
            // 
            this.btnKey1.Location = new System.Drawing.Point(424, 45);
            this.btnKey1.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(161, 23);
            this.btnKey1.TabIndex = 135;
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // btnKey2
            // 
            this.btnKey2.Location = new System.Drawing.Point(424, 87);
            this.btnKey2.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(161, 23);
            this.btnKey2.TabIndex = 131;
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // btnKey3
            // 
            this.btnKey3.Location = new System.Drawing.Point(424, 129);
            this.btnKey3.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(161, 23);
            this.btnKey3.TabIndex = 132;
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // btnKey4
            // 
            this.btnKey4.Location = new System.Drawing.Point(424, 171);
            this.btnKey4.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(161, 23);
            this.btnKey4.TabIndex = 133;
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // btnKey5
            // 
            this.btnKey5.Location = new System.Drawing.Point(424, 213);
            this.btnKey5.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(161, 23);
            this.btnKey5.TabIndex = 134;
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(402, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(307, 221);
            this.panel4.TabIndex = 141;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(5, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 21);
            this.label1.TabIndex = 36;
            this.label1.Text = "وحدات القياس";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChkUnit3
            // 
            this.ChkUnit3.AutoSize = true;
            this.ChkUnit3.Location = new System.Drawing.Point(73, 176);
            this.ChkUnit3.Name = "ChkUnit3";
            this.ChkUnit3.Size = new System.Drawing.Size(94, 21);
            this.ChkUnit3.TabIndex = 34;
            this.ChkUnit3.Text = "الوحدة الثالثة";
            this.ChkUnit3.UseVisualStyleBackColor = true;
            // 
            // ChkUnit2
            // 
            this.ChkUnit2.AutoSize = true;
            this.ChkUnit2.Location = new System.Drawing.Point(73, 149);
            this.ChkUnit2.Name = "ChkUnit2";
            this.ChkUnit2.Size = new System.Drawing.Size(94, 21);
            this.ChkUnit2.TabIndex = 33;
            this.ChkUnit2.Text = "الوحدة الثانية";
            this.ChkUnit2.UseVisualStyleBackColor = true;
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(310, 4);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 127;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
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
            this.tabControl2.TabIndex = 126;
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
            this.toolStrip2.TabIndex = 125;
            this.toolStrip2.Text = "toolStrip2";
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 84);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 406);
            this.tabControl1.TabIndex = 119;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(825, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الكشف";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(823, 370);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.lblTabName5);
            this.tabPage6.Controls.Add(this.lblTabName4);
            this.tabPage6.Controls.Add(this.lblTabName3);
            this.tabPage6.Controls.Add(this.lblTabName2);
            this.tabPage6.Controls.Add(this.lblTabName1);
            this.tabPage6.Controls.Add(this.btnKey1);
            this.tabPage6.Controls.Add(this.btnKey2);
            this.tabPage6.Controls.Add(this.btnKey3);
            this.tabPage6.Controls.Add(this.btnKey4);
            this.tabPage6.Controls.Add(this.btnKey5);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Controls.Add(this.label1);
            this.tabPage6.Controls.Add(this.ChkUnit3);
            this.tabPage6.Controls.Add(this.ChkUnit2);
            this.tabPage6.Controls.Add(this.rdbLastPrice);
            this.tabPage6.Controls.Add(this.rdbAvg);
            this.tabPage6.Controls.Add(this.label27);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.panel2);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Size = new System.Drawing.Size(825, 376);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "خيارات";
            // 
            // rdbLastPrice
            // 
            this.rdbLastPrice.AutoSize = true;
            this.rdbLastPrice.Location = new System.Drawing.Point(103, 67);
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.Size = new System.Drawing.Size(121, 21);
            this.rdbLastPrice.TabIndex = 22;
            this.rdbLastPrice.Text = "آخـر سعــر الشــراء";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbAvg
            // 
            this.rdbAvg.AutoSize = true;
            this.rdbAvg.Checked = true;
            this.rdbAvg.Location = new System.Drawing.Point(90, 40);
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.Size = new System.Drawing.Size(134, 21);
            this.rdbAvg.TabIndex = 21;
            this.rdbAvg.TabStop = true;
            this.rdbAvg.Text = "متوسط سعــر الشــراء";
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(4, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(242, 21);
            this.label27.TabIndex = 14;
            this.label27.Text = "اعتمـاد سعـر الكلفـة";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(4, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 62);
            this.panel1.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(5, 117);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 120);
            this.panel2.TabIndex = 38;
            // 
            // lblData
            // 
            this.lblData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblData.BackColor = System.Drawing.SystemColors.Control;
            this.lblData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.Location = new System.Drawing.Point(1, 54);
            this.lblData.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(831, 19);
            this.lblData.TabIndex = 129;
            this.lblData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(267, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 124;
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
            this.button4.Location = new System.Drawing.Point(77, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 121;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(39, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 122;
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
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 123;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى ملف اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnAccStatment
            // 
            this.btnAccStatment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccStatment.Image = ((System.Drawing.Image)(resources.GetObject("btnAccStatment.Image")));
            this.btnAccStatment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccStatment.Location = new System.Drawing.Point(115, 0);
            this.btnAccStatment.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.Size = new System.Drawing.Size(39, 35);
            this.btnAccStatment.TabIndex = 128;
            this.btnAccStatment.TabStop = false;
            this.btnAccStatment.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnAccStatment, "حركة المادة");
            this.btnAccStatment.UseVisualStyleBackColor = true;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            // 
            // btnShowCurve
            // 
            this.btnShowCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCurve.Image")));
            this.btnShowCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowCurve.Location = new System.Drawing.Point(153, 0);
            this.btnShowCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnShowCurve.Name = "btnShowCurve";
            this.btnShowCurve.Size = new System.Drawing.Size(39, 35);
            this.btnShowCurve.TabIndex = 167;
            this.btnShowCurve.TabStop = false;
            this.btnShowCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnShowCurve, "رسم مخطط بياني للعلاقة بين التكلفة والمبيع");
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
            // 
            // btnDrawGraphCurve
            // 
            this.btnDrawGraphCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrawGraphCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawGraphCurve.Image")));
            this.btnDrawGraphCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDrawGraphCurve.Location = new System.Drawing.Point(229, 0);
            this.btnDrawGraphCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnDrawGraphCurve.Name = "btnDrawGraphCurve";
            this.btnDrawGraphCurve.Size = new System.Drawing.Size(39, 35);
            this.btnDrawGraphCurve.TabIndex = 169;
            this.btnDrawGraphCurve.TabStop = false;
            this.btnDrawGraphCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnDrawGraphCurve, "رسم مخطط بياني غرافيتي");
            this.btnDrawGraphCurve.UseVisualStyleBackColor = true;
            this.btnDrawGraphCurve.Click += new System.EventHandler(this.btnDrawGraphCurve_Click);
            // 
            // btnDrawPieCurve
            // 
            this.btnDrawPieCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrawPieCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawPieCurve.Image")));
            this.btnDrawPieCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDrawPieCurve.Location = new System.Drawing.Point(191, 0);
            this.btnDrawPieCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnDrawPieCurve.Name = "btnDrawPieCurve";
            this.btnDrawPieCurve.Size = new System.Drawing.Size(39, 35);
            this.btnDrawPieCurve.TabIndex = 168;
            this.btnDrawPieCurve.TabStop = false;
            this.btnDrawPieCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnDrawPieCurve, "رسم مخطط بياني باي");
            this.btnDrawPieCurve.UseVisualStyleBackColor = true;
            this.btnDrawPieCurve.Click += new System.EventHandler(this.btnDrawPieCurve_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 34);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(831, 19);
            this.lblAcc.TabIndex = 120;
            this.lblAcc.Text = "ارباح المواد";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // panel3
            // 
            this.panel3.Controls.Add(this.btnExportToExel);
            this.panel3.Controls.Add(this.btnAccStatment);
            this.panel3.Controls.Add(this.btnDrawGraphCurve);
            this.panel3.Controls.Add(this.btnPrint);
            this.panel3.Controls.Add(this.btnDrawPieCurve);
            this.panel3.Controls.Add(this.lblData);
            this.panel3.Controls.Add(this.lblAcc);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Controls.Add(this.btnShowCurve);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.btnFalg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(833, 84);
            this.panel3.TabIndex = 170;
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
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 171;
            // 
            // frmItemProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmItemProfit";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "ارباح المواد";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemProfit_FormClosing);
            this.Shown += new System.EventHandler(this.frmItemProfit_Shown);
            this.Enter += new System.EventHandler(this.frmItemProfit_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemProfit_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTabName5;
        private System.Windows.Forms.Label lblTabName4;
        private System.Windows.Forms.Label lblTabName3;
        private System.Windows.Forms.Label lblTabName2;
        private System.Windows.Forms.Label lblTabName1;
        private System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.Button btnKey2;
        private System.Windows.Forms.Button btnKey3;
        private System.Windows.Forms.Button btnKey4;
        private System.Windows.Forms.Button btnKey5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ChkUnit3;
        private System.Windows.Forms.CheckBox ChkUnit2;
        private System.Windows.Forms.Button btnFalg;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.RadioButton rdbLastPrice;
        private System.Windows.Forms.RadioButton rdbAvg;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnShowCurve;
        private System.Windows.Forms.Button btnDrawGraphCurve;
        private System.Windows.Forms.Button btnDrawPieCurve;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
