namespace ALTENIX.PL.Account.AccStatment
{
    partial class frmChequeAlarm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChequeAlarm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnShowAttach = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnDateExtend = new System.Windows.Forms.Button();
            this.btnUpdateBank = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(807, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 106;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUnPostAll
            // 
            this.btnUnPostAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnPostAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnPostAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnPostAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnPostAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnPostAll.Image")));
            this.btnUnPostAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnPostAll.Location = new System.Drawing.Point(921, 0);
            this.btnUnPostAll.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnUnPostAll.Name = "btnUnPostAll";
            this.btnUnPostAll.Size = new System.Drawing.Size(39, 35);
            this.btnUnPostAll.TabIndex = 111;
            this.btnUnPostAll.TabStop = false;
            this.btnUnPostAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnUnPostAll, "الغاء تنفيذ الشيك المؤجل");
            this.btnUnPostAll.UseVisualStyleBackColor = false;
            this.btnUnPostAll.Click += new System.EventHandler(this.btnUnPostAll_Click);
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPost.Image = ((System.Drawing.Image)(resources.GetObject("btnPost.Image")));
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.Location = new System.Drawing.Point(959, 0);
            this.btnPost.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(39, 35);
            this.btnPost.TabIndex = 110;
            this.btnPost.TabStop = false;
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPost, "تنفيذ الشيك المؤجل");
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReload.BackgroundImage")));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Location = new System.Drawing.Point(997, 0);
            this.btnReload.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 35);
            this.btnReload.TabIndex = 109;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1035, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 112;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1111, 0);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 113;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnShowAttach
            // 
            this.btnShowAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAttach.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowAttach.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowAttach.BackgroundImage")));
            this.btnShowAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowAttach.Location = new System.Drawing.Point(1073, 0);
            this.btnShowAttach.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnShowAttach.Name = "btnShowAttach";
            this.btnShowAttach.Size = new System.Drawing.Size(39, 35);
            this.btnShowAttach.TabIndex = 114;
            this.toolTip1.SetToolTip(this.btnShowAttach, "عرض المرفقات");
            this.btnShowAttach.UseVisualStyleBackColor = false;
            this.btnShowAttach.Click += new System.EventHandler(this.btnShowAttach_Click);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintGroup.Image")));
            this.btnPrintGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrintGroup.Location = new System.Drawing.Point(769, 0);
            this.btnPrintGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Size = new System.Drawing.Size(39, 35);
            this.btnPrintGroup.TabIndex = 166;
            this.btnPrintGroup.TabStop = false;
            this.btnPrintGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPrintGroup, "طباعة جماعية لمرفقات التقرير");
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnDateExtend
            // 
            this.btnDateExtend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDateExtend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDateExtend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDateExtend.Image = ((System.Drawing.Image)(resources.GetObject("btnDateExtend.Image")));
            this.btnDateExtend.Location = new System.Drawing.Point(883, 0);
            this.btnDateExtend.Name = "btnDateExtend";
            this.btnDateExtend.Size = new System.Drawing.Size(39, 35);
            this.btnDateExtend.TabIndex = 167;
            this.btnDateExtend.TabStop = false;
            this.btnDateExtend.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnDateExtend, "تمديد تاريخ التنبيه على الشيك");
            this.btnDateExtend.UseVisualStyleBackColor = true;
            this.btnDateExtend.Click += new System.EventHandler(this.btnDateExtend_Click);
            // 
            // btnUpdateBank
            // 
            this.btnUpdateBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateBank.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateBank.Image")));
            this.btnUpdateBank.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUpdateBank.Location = new System.Drawing.Point(845, 0);
            this.btnUpdateBank.Name = "btnUpdateBank";
            this.btnUpdateBank.Size = new System.Drawing.Size(39, 35);
            this.btnUpdateBank.TabIndex = 168;
            this.toolTip1.SetToolTip(this.btnUpdateBank, "ايداع الشيك");
            this.btnUpdateBank.UseVisualStyleBackColor = true;
            this.btnUpdateBank.Click += new System.EventHandler(this.btnUpdateBank_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView2.ColumnHeadersHeight = 25;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.Location = new System.Drawing.Point(3, 62);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(1142, 424);
            this.dataGridView2.TabIndex = 107;
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.dataGridView2.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_ColumnHeaderMouseDoubleClick);
            this.dataGridView2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseClick);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 43);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1147, 17);
            this.lblTitle.TabIndex = 108;
            this.lblTitle.Text = "شيكـات اقتـرب موعـد استحقاقهـا";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // frmChequeAlarm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.btnUpdateBank);
            this.Controls.Add(this.btnDateExtend);
            this.Controls.Add(this.btnPrintGroup);
            this.Controls.Add(this.btnShowAttach);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnUnPostAll);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "frmChequeAlarm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "الشيكات المؤجلة";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmChequeAlarm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChequeAlarm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnShowAttach;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.Button btnDateExtend;
        private System.Windows.Forms.Button btnUpdateBank;
    }
}
