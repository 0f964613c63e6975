namespace ALTENIX.PL.Stock
{
    partial class frmStandardProdection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStandardProdection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnUnit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnStor = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrdSearch = new System.Windows.Forms.Button();
            this.txtPrdName = new System.Windows.Forms.TextBox();
            this.txtPrdID = new System.Windows.Forms.TextBox();
            this.btnGetPrd = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtCreditTotal1 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtDebitTotal1 = new System.Windows.Forms.TextBox();
            this.btnDuplicateAllSideEnt = new System.Windows.Forms.Button();
            this.btnMoveDownSideEnt = new System.Windows.Forms.Button();
            this.btnMoveUpSideEnt = new System.Windows.Forms.Button();
            this.btnCloseBalanceTableSideEnt = new System.Windows.Forms.Button();
            this.btnInertRowSideEnt = new System.Windows.Forms.Button();
            this.btnDelRowSideEnt = new System.Windows.Forms.Button();
            this.btnDuplicateSideEnt = new System.Windows.Forms.Button();
            this.dgvSideEnt = new System.Windows.Forms.DataGridView();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.btnSerachStr = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSideEnt)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "الغاء سطر/اسطر";
            this.toolStripMenuItem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // حشرسطرعندالمؤشرToolStripMenuItem
            // 
            this.حشرسطرعندالمؤشرToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("حشرسطرعندالمؤشرToolStripMenuItem.Image")));
            this.حشرسطرعندالمؤشرToolStripMenuItem.Name = "حشرسطرعندالمؤشرToolStripMenuItem";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.حشرسطرعندالمؤشرToolStripMenuItem.Text = "حشر سطر عند المؤشر";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Click += new System.EventHandler(this.حشرسطرعندالمؤشرToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأعلىToolStripMenuItem
            // 
            this.نقلالسطرإلىأعلىToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("نقلالسطرإلىأعلىToolStripMenuItem.Image")));
            this.نقلالسطرإلىأعلىToolStripMenuItem.Name = "نقلالسطرإلىأعلىToolStripMenuItem";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.نقلالسطرإلىأعلىToolStripMenuItem.Text = "نقل السطر إلى أعلى";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأعلىToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأسفلToolStripMenuItem
            // 
            this.نقلالسطرإلىأسفلToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("نقلالسطرإلىأسفلToolStripMenuItem.Image")));
            this.نقلالسطرإلىأسفلToolStripMenuItem.Name = "نقلالسطرإلىأسفلToolStripMenuItem";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.نقلالسطرإلىأسفلToolStripMenuItem.Text = "نقل السطر إلى أسفل";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأسفلToolStripMenuItem_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.btnUnit);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnStor);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnPrdSearch);
            this.tabPage1.Controls.Add(this.txtPrdName);
            this.tabPage1.Controls.Add(this.txtPrdID);
            this.tabPage1.Controls.Add(this.btnGetPrd);
            this.tabPage1.Controls.Add(this.btnDuplicateAll);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.btnAddNewRow);
            this.tabPage1.Controls.Add(this.btnMoveDown);
            this.tabPage1.Controls.Add(this.DGV_voucher);
            this.tabPage1.Controls.Add(this.btnMoveUp);
            this.tabPage1.Controls.Add(this.btnInertRow);
            this.tabPage1.Controls.Add(this.btnDelRow);
            this.tabPage1.Controls.Add(this.btnDuplicate);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1356, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "البطاقة";
            // 
            // btnUnit
            // 
            this.btnUnit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnit.Enabled = false;
            this.btnUnit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUnit.Location = new System.Drawing.Point(7, 11);
            this.btnUnit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(210, 25);
            this.btnUnit.TabIndex = 246;
            this.btnUnit.UseVisualStyleBackColor = false;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 17);
            this.label4.TabIndex = 245;
            this.label4.Text = "الوحدة";
            // 
            // btnStor
            // 
            this.btnStor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStor.Enabled = false;
            this.btnStor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnStor.Location = new System.Drawing.Point(825, 35);
            this.btnStor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStor.Name = "btnStor";
            this.btnStor.Size = new System.Drawing.Size(210, 25);
            this.btnStor.TabIndex = 244;
            this.btnStor.UseVisualStyleBackColor = false;
            this.btnStor.Click += new System.EventHandler(this.btnStor_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(822, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(213, 48);
            this.label18.TabIndex = 243;
            this.label18.Text = "مستودع الانتاج";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(764, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 17);
            this.label1.TabIndex = 242;
            this.label1.Text = "المنتج";
            // 
            // btnPrdSearch
            // 
            this.btnPrdSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrdSearch.BackgroundImage")));
            this.btnPrdSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrdSearch.Enabled = false;
            this.btnPrdSearch.Location = new System.Drawing.Point(730, 11);
            this.btnPrdSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrdSearch.Name = "btnPrdSearch";
            this.btnPrdSearch.Size = new System.Drawing.Size(27, 24);
            this.btnPrdSearch.TabIndex = 241;
            this.btnPrdSearch.TabStop = false;
            this.btnPrdSearch.UseVisualStyleBackColor = true;
            this.btnPrdSearch.Click += new System.EventHandler(this.btnPrdSearch_Click);
            // 
            // txtPrdName
            // 
            this.txtPrdName.BackColor = System.Drawing.Color.White;
            this.txtPrdName.Location = new System.Drawing.Point(276, 10);
            this.txtPrdName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrdName.Name = "txtPrdName";
            this.txtPrdName.ReadOnly = true;
            this.txtPrdName.Size = new System.Drawing.Size(299, 25);
            this.txtPrdName.TabIndex = 240;
            this.txtPrdName.TabStop = false;
            // 
            // txtPrdID
            // 
            this.txtPrdID.BackColor = System.Drawing.Color.White;
            this.txtPrdID.Enabled = false;
            this.txtPrdID.Location = new System.Drawing.Point(574, 10);
            this.txtPrdID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrdID.Name = "txtPrdID";
            this.txtPrdID.Size = new System.Drawing.Size(150, 25);
            this.txtPrdID.TabIndex = 239;
            this.txtPrdID.Leave += new System.EventHandler(this.txtPrdID_Leave);
            // 
            // btnGetPrd
            // 
            this.btnGetPrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPrd.Image = ((System.Drawing.Image)(resources.GetObject("btnGetPrd.Image")));
            this.btnGetPrd.Location = new System.Drawing.Point(373, 93);
            this.btnGetPrd.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnGetPrd.Name = "btnGetPrd";
            this.btnGetPrd.Size = new System.Drawing.Size(39, 26);
            this.btnGetPrd.TabIndex = 238;
            this.btnGetPrd.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnGetPrd, "مطالعة بطاقة المادة  المشار اليها");
            this.btnGetPrd.UseVisualStyleBackColor = true;
            this.btnGetPrd.Click += new System.EventHandler(this.btnGetPrd_Click);
            // 
            // btnDuplicateAll
            // 
            this.btnDuplicateAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAll.BackgroundImage")));
            this.btnDuplicateAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAll.Enabled = false;
            this.btnDuplicateAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAll.Location = new System.Drawing.Point(252, 93);
            this.btnDuplicateAll.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.btnDuplicateAll.Size = new System.Drawing.Size(41, 26);
            this.btnDuplicateAll.TabIndex = 162;
            this.btnDuplicateAll.TabStop = false;
            this.btnDuplicateAll.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Location = new System.Drawing.Point(96, 434);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(1139, 20);
            this.label14.TabIndex = 161;
            this.label14.Text = "<F12>بحث <F6>جديد  <F7>تعديل  <F8>حفظ  <F10>طباعة  <ESC>خروج";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1347, 20);
            this.label7.TabIndex = 146;
            this.label7.Text = "بطاقات الانتاج المعيارية";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(760, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 151;
            this.label3.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(7, 40);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(750, 25);
            this.txtRemarks.TabIndex = 148;
            this.txtRemarks.TabStop = false;
            // 
            // btnAddNewRow
            // 
            this.btnAddNewRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewRow.Enabled = false;
            this.btnAddNewRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewRow.Image")));
            this.btnAddNewRow.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddNewRow.Location = new System.Drawing.Point(7, 93);
            this.btnAddNewRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddNewRow.Name = "btnAddNewRow";
            this.btnAddNewRow.Size = new System.Drawing.Size(62, 26);
            this.btnAddNewRow.TabIndex = 142;
            this.btnAddNewRow.TabStop = false;
            this.btnAddNewRow.Text = "F9";
            this.btnAddNewRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddNewRow, "اضافة سطر جديد");
            this.btnAddNewRow.UseVisualStyleBackColor = true;
            this.btnAddNewRow.Click += new System.EventHandler(this.btnAddNewRow_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(333, 93);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(41, 26);
            this.btnMoveDown.TabIndex = 124;
            this.btnMoveDown.TabStop = false;
            this.btnMoveDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveDown, "نقل السطر الى ااسفل");
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_voucher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_voucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DGV_voucher.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV_voucher.ColumnHeadersHeight = 30;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_voucher.Location = new System.Drawing.Point(6, 118);
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.RowHeadersVisible = false;
            this.DGV_voucher.RowTemplate.Height = 25;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher.Size = new System.Drawing.Size(1344, 314);
            this.DGV_voucher.TabIndex = 0;
            this.DGV_voucher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.DGV_voucher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.DGV_voucher.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.DGV_voucher.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.DGV_voucher.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.DGV_voucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.DGV_voucher.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(292, 93);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(41, 26);
            this.btnMoveUp.TabIndex = 123;
            this.btnMoveUp.TabStop = false;
            this.btnMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveUp, "نقل السطر الى اعلى");
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnInertRow
            // 
            this.btnInertRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInertRow.Enabled = false;
            this.btnInertRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInertRow.Image = ((System.Drawing.Image)(resources.GetObject("btnInertRow.Image")));
            this.btnInertRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInertRow.Location = new System.Drawing.Point(168, 93);
            this.btnInertRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInertRow.Name = "btnInertRow";
            this.btnInertRow.Size = new System.Drawing.Size(84, 26);
            this.btnInertRow.TabIndex = 122;
            this.btnInertRow.TabStop = false;
            this.btnInertRow.Text = "Insert";
            this.btnInertRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnInertRow, "حشر سطر عند المؤشر");
            this.btnInertRow.UseVisualStyleBackColor = true;
            this.btnInertRow.Click += new System.EventHandler(this.btnInertRow_Click);
            // 
            // btnDelRow
            // 
            this.btnDelRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRow.BackgroundImage")));
            this.btnDelRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelRow.Enabled = false;
            this.btnDelRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelRow.Location = new System.Drawing.Point(68, 93);
            this.btnDelRow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(51, 26);
            this.btnDelRow.TabIndex = 120;
            this.btnDelRow.TabStop = false;
            this.btnDelRow.Text = "F4";
            this.btnDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDelRow, "الغاء السطر المحدد");
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.BackgroundImage")));
            this.btnDuplicate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDuplicate.Enabled = false;
            this.btnDuplicate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicate.Location = new System.Drawing.Point(118, 93);
            this.btnDuplicate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(51, 26);
            this.btnDuplicate.TabIndex = 121;
            this.btnDuplicate.TabStop = false;
            this.btnDuplicate.Text = "F5";
            this.btnDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDuplicate, "تكرار الحقل السابق");
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(1, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1364, 489);
            this.tabControl1.TabIndex = 409;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label68);
            this.tabPage2.Controls.Add(this.txtBalance);
            this.tabPage2.Controls.Add(this.label69);
            this.tabPage2.Controls.Add(this.txtCreditTotal1);
            this.tabPage2.Controls.Add(this.label70);
            this.tabPage2.Controls.Add(this.txtDebitTotal1);
            this.tabPage2.Controls.Add(this.btnDuplicateAllSideEnt);
            this.tabPage2.Controls.Add(this.btnMoveDownSideEnt);
            this.tabPage2.Controls.Add(this.btnMoveUpSideEnt);
            this.tabPage2.Controls.Add(this.btnCloseBalanceTableSideEnt);
            this.tabPage2.Controls.Add(this.btnInertRowSideEnt);
            this.tabPage2.Controls.Add(this.btnDelRowSideEnt);
            this.tabPage2.Controls.Add(this.btnDuplicateSideEnt);
            this.tabPage2.Controls.Add(this.dgvSideEnt);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1356, 459);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "المصاريف الصناعية";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(433, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 17);
            this.label2.TabIndex = 243;
            this.label2.Text = "مصاريف صناعية تحمًل على كلفة الكمية الواحدة من المنتج";
            // 
            // label68
            // 
            this.label68.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(1219, 406);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(40, 17);
            this.label68.TabIndex = 167;
            this.label68.Text = "الفارق";
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Location = new System.Drawing.Point(1164, 427);
            this.txtBalance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(159, 25);
            this.txtBalance.TabIndex = 172;
            this.txtBalance.TabStop = false;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label69
            // 
            this.label69.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(58, 406);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 17);
            this.label69.TabIndex = 168;
            this.label69.Text = "مجموع دائن";
            // 
            // txtCreditTotal1
            // 
            this.txtCreditTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCreditTotal1.BackColor = System.Drawing.Color.White;
            this.txtCreditTotal1.Location = new System.Drawing.Point(21, 427);
            this.txtCreditTotal1.Name = "txtCreditTotal1";
            this.txtCreditTotal1.ReadOnly = true;
            this.txtCreditTotal1.Size = new System.Drawing.Size(132, 25);
            this.txtCreditTotal1.TabIndex = 171;
            this.txtCreditTotal1.TabStop = false;
            this.txtCreditTotal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label70
            // 
            this.label70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(200, 406);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(70, 17);
            this.label70.TabIndex = 169;
            this.label70.Text = "مجموع مدين";
            // 
            // txtDebitTotal1
            // 
            this.txtDebitTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDebitTotal1.BackColor = System.Drawing.Color.White;
            this.txtDebitTotal1.Location = new System.Drawing.Point(168, 427);
            this.txtDebitTotal1.Name = "txtDebitTotal1";
            this.txtDebitTotal1.ReadOnly = true;
            this.txtDebitTotal1.Size = new System.Drawing.Size(132, 25);
            this.txtDebitTotal1.TabIndex = 170;
            this.txtDebitTotal1.TabStop = false;
            this.txtDebitTotal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDuplicateAllSideEnt
            // 
            this.btnDuplicateAllSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAllSideEnt.BackgroundImage")));
            this.btnDuplicateAllSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAllSideEnt.Enabled = false;
            this.btnDuplicateAllSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAllSideEnt.Location = new System.Drawing.Point(155, 54);
            this.btnDuplicateAllSideEnt.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDuplicateAllSideEnt.Name = "btnDuplicateAllSideEnt";
            this.btnDuplicateAllSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnDuplicateAllSideEnt.TabIndex = 166;
            this.btnDuplicateAllSideEnt.TabStop = false;
            this.btnDuplicateAllSideEnt.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAllSideEnt, "تكرار الحقل المشار اليه الى اخر الجدول");
            this.btnDuplicateAllSideEnt.UseVisualStyleBackColor = true;
            this.btnDuplicateAllSideEnt.Click += new System.EventHandler(this.btnDuplicateAllSideEnt_Click);
            // 
            // btnMoveDownSideEnt
            // 
            this.btnMoveDownSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDownSideEnt.Enabled = false;
            this.btnMoveDownSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDownSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDownSideEnt.Image")));
            this.btnMoveDownSideEnt.Location = new System.Drawing.Point(316, 54);
            this.btnMoveDownSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveDownSideEnt.Name = "btnMoveDownSideEnt";
            this.btnMoveDownSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnMoveDownSideEnt.TabIndex = 165;
            this.btnMoveDownSideEnt.TabStop = false;
            this.btnMoveDownSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveDownSideEnt, "نقل السطر الى اسفل");
            this.btnMoveDownSideEnt.UseVisualStyleBackColor = true;
            this.btnMoveDownSideEnt.Click += new System.EventHandler(this.btnMoveDownSideEnt_Click);
            // 
            // btnMoveUpSideEnt
            // 
            this.btnMoveUpSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUpSideEnt.Enabled = false;
            this.btnMoveUpSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUpSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUpSideEnt.Image")));
            this.btnMoveUpSideEnt.Location = new System.Drawing.Point(276, 54);
            this.btnMoveUpSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMoveUpSideEnt.Name = "btnMoveUpSideEnt";
            this.btnMoveUpSideEnt.Size = new System.Drawing.Size(41, 27);
            this.btnMoveUpSideEnt.TabIndex = 164;
            this.btnMoveUpSideEnt.TabStop = false;
            this.btnMoveUpSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMoveUpSideEnt, "نقل السطر الى أعلى");
            this.btnMoveUpSideEnt.UseVisualStyleBackColor = true;
            this.btnMoveUpSideEnt.Click += new System.EventHandler(this.btnMoveUpSideEnt_Click);
            // 
            // btnCloseBalanceTableSideEnt
            // 
            this.btnCloseBalanceTableSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloseBalanceTableSideEnt.BackgroundImage")));
            this.btnCloseBalanceTableSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCloseBalanceTableSideEnt.Enabled = false;
            this.btnCloseBalanceTableSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseBalanceTableSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseBalanceTableSideEnt.Location = new System.Drawing.Point(3, 54);
            this.btnCloseBalanceTableSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCloseBalanceTableSideEnt.Name = "btnCloseBalanceTableSideEnt";
            this.btnCloseBalanceTableSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnCloseBalanceTableSideEnt.TabIndex = 160;
            this.btnCloseBalanceTableSideEnt.TabStop = false;
            this.btnCloseBalanceTableSideEnt.Text = "F3";
            this.btnCloseBalanceTableSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnCloseBalanceTableSideEnt, "اغلاق سند القد بالقيمة الموازنة");
            this.btnCloseBalanceTableSideEnt.UseVisualStyleBackColor = true;
            this.btnCloseBalanceTableSideEnt.Click += new System.EventHandler(this.btnCloseBalanceTableSideEnt_Click);
            // 
            // btnInertRowSideEnt
            // 
            this.btnInertRowSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInertRowSideEnt.Enabled = false;
            this.btnInertRowSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInertRowSideEnt.Image = ((System.Drawing.Image)(resources.GetObject("btnInertRowSideEnt.Image")));
            this.btnInertRowSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInertRowSideEnt.Location = new System.Drawing.Point(191, 54);
            this.btnInertRowSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInertRowSideEnt.Name = "btnInertRowSideEnt";
            this.btnInertRowSideEnt.Size = new System.Drawing.Size(85, 27);
            this.btnInertRowSideEnt.TabIndex = 163;
            this.btnInertRowSideEnt.TabStop = false;
            this.btnInertRowSideEnt.Text = "Insert";
            this.btnInertRowSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnInertRowSideEnt, "حشر سطر عند المؤشر");
            this.btnInertRowSideEnt.UseVisualStyleBackColor = true;
            this.btnInertRowSideEnt.Click += new System.EventHandler(this.btnInertRowSideEnt_Click);
            // 
            // btnDelRowSideEnt
            // 
            this.btnDelRowSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRowSideEnt.BackgroundImage")));
            this.btnDelRowSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelRowSideEnt.Enabled = false;
            this.btnDelRowSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelRowSideEnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelRowSideEnt.Location = new System.Drawing.Point(54, 54);
            this.btnDelRowSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelRowSideEnt.Name = "btnDelRowSideEnt";
            this.btnDelRowSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnDelRowSideEnt.TabIndex = 161;
            this.btnDelRowSideEnt.TabStop = false;
            this.btnDelRowSideEnt.Text = "F4";
            this.btnDelRowSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDelRowSideEnt, "الغاء السطر عند المؤشر");
            this.btnDelRowSideEnt.UseVisualStyleBackColor = true;
            this.btnDelRowSideEnt.Click += new System.EventHandler(this.btnDelRowSideEnt_Click);
            // 
            // btnDuplicateSideEnt
            // 
            this.btnDuplicateSideEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateSideEnt.BackgroundImage")));
            this.btnDuplicateSideEnt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDuplicateSideEnt.Enabled = false;
            this.btnDuplicateSideEnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateSideEnt.Location = new System.Drawing.Point(105, 54);
            this.btnDuplicateSideEnt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDuplicateSideEnt.Name = "btnDuplicateSideEnt";
            this.btnDuplicateSideEnt.Size = new System.Drawing.Size(51, 27);
            this.btnDuplicateSideEnt.TabIndex = 162;
            this.btnDuplicateSideEnt.TabStop = false;
            this.btnDuplicateSideEnt.Text = "F5";
            this.btnDuplicateSideEnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDuplicateSideEnt, "تكرار الحقل السابق");
            this.btnDuplicateSideEnt.UseVisualStyleBackColor = true;
            this.btnDuplicateSideEnt.Click += new System.EventHandler(this.btnDuplicateSideEnt_Click);
            // 
            // dgvSideEnt
            // 
            this.dgvSideEnt.AllowUserToAddRows = false;
            this.dgvSideEnt.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LemonChiffon;
            this.dgvSideEnt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSideEnt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSideEnt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSideEnt.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvSideEnt.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.dgvSideEnt.ColumnHeadersHeight = 30;
            this.dgvSideEnt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSideEnt.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSideEnt.GridColor = System.Drawing.Color.Silver;
            this.dgvSideEnt.Location = new System.Drawing.Point(3, 80);
            this.dgvSideEnt.Name = "dgvSideEnt";
            this.dgvSideEnt.RowHeadersVisible = false;
            this.dgvSideEnt.RowTemplate.Height = 25;
            this.dgvSideEnt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSideEnt.Size = new System.Drawing.Size(1343, 316);
            this.dgvSideEnt.TabIndex = 159;
            this.dgvSideEnt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellClick);
            this.dgvSideEnt.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellDoubleClick);
            this.dgvSideEnt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellEndEdit);
            this.dgvSideEnt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellEnter);
            this.dgvSideEnt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSideEnt_CellFormatting);
            this.dgvSideEnt.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSideEnt_CellLeave);
            this.dgvSideEnt.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSideEnt_CellPainting);
            this.dgvSideEnt.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSideEnt_ColumnHeaderMouseDoubleClick);
            this.dgvSideEnt.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSideEnt_DataBindingComplete);
            this.dgvSideEnt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvSideEnt_EditingControlShowing);
            this.dgvSideEnt.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSideEnt_UserDeletingRow);
            this.dgvSideEnt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvSideEnt_MouseClick);
            this.dgvSideEnt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvSideEnt_PreviewKeyDown);
            // 
            // btnfirstest
            // 
            this.btnfirstest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(1330, -1);
            this.btnfirstest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Size = new System.Drawing.Size(39, 35);
            this.btnfirstest.TabIndex = 418;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(1072, -1);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 413;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1034, -1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 412;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(444, 12);
            this.txtID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 25);
            this.txtID.TabIndex = 408;
            this.txtID.Visible = false;
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.Location = new System.Drawing.Point(1224, -1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 420;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(996, -1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 421;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLastest
            // 
            this.btnLastest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastest.Enabled = false;
            this.btnLastest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastest.Image = ((System.Drawing.Image)(resources.GetObject("btnLastest.Image")));
            this.btnLastest.Location = new System.Drawing.Point(1148, -1);
            this.btnLastest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Size = new System.Drawing.Size(39, 35);
            this.btnLastest.TabIndex = 419;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(882, -1);
            this.btnReload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(39, 35);
            this.btnReload.TabIndex = 415;
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, "اعادة تحميل");
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBack.Enabled = false;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(1292, -1);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(39, 35);
            this.btnBack.TabIndex = 417;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(1186, -1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 35);
            this.btnNext.TabIndex = 416;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(1110, -1);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(39, 35);
            this.btnNew.TabIndex = 414;
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, "اضافة");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(920, -1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 411;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(768, -1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 410;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDuplicatVocher
            // 
            this.btnDuplicatVocher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicatVocher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicatVocher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicatVocher.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicatVocher.Image")));
            this.btnDuplicatVocher.Location = new System.Drawing.Point(844, -1);
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.Size = new System.Drawing.Size(39, 35);
            this.btnDuplicatVocher.TabIndex = 422;
            this.btnDuplicatVocher.TabStop = false;
            this.btnDuplicatVocher.Tag = "";
            this.btnDuplicatVocher.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDuplicatVocher, "اصدار بطاقة مماثلة");
            this.btnDuplicatVocher.UseVisualStyleBackColor = true;
            this.btnDuplicatVocher.Click += new System.EventHandler(this.btnDuplicatVocher_Click);
            // 
            // btnSerachStr
            // 
            this.btnSerachStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSerachStr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerachStr.Image = ((System.Drawing.Image)(resources.GetObject("btnSerachStr.Image")));
            this.btnSerachStr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSerachStr.Location = new System.Drawing.Point(958, -1);
            this.btnSerachStr.Name = "btnSerachStr";
            this.btnSerachStr.Size = new System.Drawing.Size(39, 35);
            this.btnSerachStr.TabIndex = 440;
            this.btnSerachStr.TabStop = false;
            this.btnSerachStr.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnSerachStr, "البحث عن بطاقات الانتاج المعيارية");
            this.btnSerachStr.UseVisualStyleBackColor = true;
            this.btnSerachStr.Click += new System.EventHandler(this.btnSerachStr_Click);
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
            // btnFullSecreen
            // 
            this.btnFullSecreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullSecreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFullSecreen.Image = ((System.Drawing.Image)(resources.GetObject("btnFullSecreen.Image")));
            this.btnFullSecreen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFullSecreen.Location = new System.Drawing.Point(806, -1);
            this.btnFullSecreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFullSecreen.Name = "btnFullSecreen";
            this.btnFullSecreen.Size = new System.Drawing.Size(39, 35);
            this.btnFullSecreen.TabIndex = 446;
            this.btnFullSecreen.TabStop = false;
            this.btnFullSecreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFullSecreen, "ملئ الشاشة");
            this.btnFullSecreen.UseVisualStyleBackColor = true;
            this.btnFullSecreen.Click += new System.EventHandler(this.btnFullSecreen_Click);
            // 
            // frmStandardProdection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 533);
            this.Controls.Add(this.btnSerachStr);
            this.Controls.Add(this.btnDuplicatVocher);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnFullSecreen);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmStandardProdection";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "بطاقات الانتاج المعيارية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStandardProdection_FormClosing);
            this.Shown += new System.EventHandler(this.frmStandardProdection_Shown);
            this.Enter += new System.EventHandler(this.frmStandardProdection_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStandardProdection_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSideEnt)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtID;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLastest;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrdSearch;
        public System.Windows.Forms.TextBox txtPrdName;
        public System.Windows.Forms.TextBox txtPrdID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtCreditTotal1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtDebitTotal1;
        private System.Windows.Forms.Button btnDuplicateAllSideEnt;
        private System.Windows.Forms.Button btnMoveDownSideEnt;
        private System.Windows.Forms.Button btnMoveUpSideEnt;
        private System.Windows.Forms.Button btnCloseBalanceTableSideEnt;
        private System.Windows.Forms.Button btnInertRowSideEnt;
        private System.Windows.Forms.Button btnDelRowSideEnt;
        private System.Windows.Forms.Button btnDuplicateSideEnt;
        private System.Windows.Forms.DataGridView dgvSideEnt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnStor;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button btnSerachStr;
        private System.Windows.Forms.Button btnUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnFullSecreen;
    }
}
