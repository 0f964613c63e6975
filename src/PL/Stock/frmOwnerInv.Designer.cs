namespace ALTENIX.PL.Stock
{
    partial class frmOwnerInv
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOwnerInv));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.txtOurRef = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtyourRef = new System.Windows.Forms.TextBox();
            this.txtGenTotal = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPayDown = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chkTax1 = new System.Windows.Forms.CheckBox();
            this.lblTax = new System.Windows.Forms.TextBox();
            this.txtGenWithTax = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpComp = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrj = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTaxPercent = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDetales2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDetales1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSerial = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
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
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.txtOurRef);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txtyourRef);
            this.tabPage1.Controls.Add(this.txtGenTotal);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.txtPayDown);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.chkTax1);
            this.tabPage1.Controls.Add(this.lblTax);
            this.tabPage1.Controls.Add(this.txtGenWithTax);
            this.tabPage1.Controls.Add(this.txtSubTotal);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.dtpComp);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtStage);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtEntNo);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtPrj);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.btnSearch4);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.btnDuplicateAll);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.btnAddNewRow);
            this.tabPage1.Controls.Add(this.btnMoveDown);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.btnMoveUp);
            this.tabPage1.Controls.Add(this.btnInertRow);
            this.tabPage1.Controls.Add(this.btnDelRow);
            this.tabPage1.Controls.Add(this.btnDuplicate);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1346, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الفاتورة";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(644, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 17);
            this.label21.TabIndex = 410;
            this.label21.Text = "رقمنا المرجعي";
            // 
            // txtOurRef
            // 
            this.txtOurRef.BackColor = System.Drawing.Color.White;
            this.txtOurRef.Location = new System.Drawing.Point(527, 68);
            this.txtOurRef.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOurRef.Name = "txtOurRef";
            this.txtOurRef.ReadOnly = true;
            this.txtOurRef.Size = new System.Drawing.Size(111, 25);
            this.txtOurRef.TabIndex = 411;
            this.txtOurRef.TabStop = false;
            this.txtOurRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(880, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(81, 17);
            this.label19.TabIndex = 408;
            this.label19.Text = "رقمكم المرجعي";
            // 
            // txtyourRef
            // 
            this.txtyourRef.BackColor = System.Drawing.Color.White;
            this.txtyourRef.Location = new System.Drawing.Point(763, 68);
            this.txtyourRef.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtyourRef.Name = "txtyourRef";
            this.txtyourRef.ReadOnly = true;
            this.txtyourRef.Size = new System.Drawing.Size(111, 25);
            this.txtyourRef.TabIndex = 409;
            this.txtyourRef.TabStop = false;
            this.txtyourRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGenTotal
            // 
            this.txtGenTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGenTotal.BackColor = System.Drawing.Color.Aquamarine;
            this.txtGenTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGenTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtGenTotal.Location = new System.Drawing.Point(37, 426);
            this.txtGenTotal.Name = "txtGenTotal";
            this.txtGenTotal.Size = new System.Drawing.Size(132, 25);
            this.txtGenTotal.TabIndex = 407;
            this.txtGenTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.BackColor = System.Drawing.Color.Aquamarine;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(32, 423);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(261, 31);
            this.label20.TabIndex = 406;
            this.label20.Text = "صافي الفاتورة";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPayDown
            // 
            this.txtPayDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPayDown.BackColor = System.Drawing.Color.White;
            this.txtPayDown.Location = new System.Drawing.Point(36, 396);
            this.txtPayDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPayDown.Name = "txtPayDown";
            this.txtPayDown.ReadOnly = true;
            this.txtPayDown.Size = new System.Drawing.Size(132, 25);
            this.txtPayDown.TabIndex = 405;
            this.txtPayDown.TabStop = false;
            this.txtPayDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPayDown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPayDown_KeyUp);
            this.txtPayDown.Leave += new System.EventHandler(this.txtPayDown_Leave);
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(171, 401);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 17);
            this.label18.TabIndex = 404;
            this.label18.Text = "الدفعات المسددة";
            // 
            // chkTax1
            // 
            this.chkTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkTax1.AutoSize = true;
            this.chkTax1.Enabled = false;
            this.chkTax1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.chkTax1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkTax1.Location = new System.Drawing.Point(243, 340);
            this.chkTax1.Name = "chkTax1";
            this.chkTax1.Size = new System.Drawing.Size(112, 19);
            this.chkTax1.TabIndex = 403;
            this.chkTax1.Text = "بدون احتساب الضريبة";
            this.chkTax1.UseVisualStyleBackColor = true;
            this.chkTax1.CheckedChanged += new System.EventHandler(this.chkTax1_CheckedChanged);
            // 
            // lblTax
            // 
            this.lblTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTax.BackColor = System.Drawing.Color.White;
            this.lblTax.Location = new System.Drawing.Point(37, 336);
            this.lblTax.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTax.Name = "lblTax";
            this.lblTax.ReadOnly = true;
            this.lblTax.Size = new System.Drawing.Size(132, 25);
            this.lblTax.TabIndex = 341;
            this.lblTax.TabStop = false;
            this.lblTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGenWithTax
            // 
            this.txtGenWithTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGenWithTax.BackColor = System.Drawing.Color.Aquamarine;
            this.txtGenWithTax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGenWithTax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtGenWithTax.Location = new System.Drawing.Point(37, 366);
            this.txtGenWithTax.Name = "txtGenWithTax";
            this.txtGenWithTax.Size = new System.Drawing.Size(132, 25);
            this.txtGenWithTax.TabIndex = 340;
            this.txtGenWithTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSubTotal.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSubTotal.Location = new System.Drawing.Point(37, 308);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Size = new System.Drawing.Size(132, 25);
            this.txtSubTotal.TabIndex = 339;
            this.txtSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(172, 341);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 17);
            this.label6.TabIndex = 337;
            this.label6.Text = "الضريبة";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(175, 313);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 17);
            this.label5.TabIndex = 336;
            this.label5.Text = "المجموع";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.BackColor = System.Drawing.Color.Aquamarine;
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(32, 363);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(261, 31);
            this.label16.TabIndex = 338;
            this.label16.Text = "الاجمالي مع الضريبة";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpComp
            // 
            this.dtpComp.DateFormat = "dd/MM/yyyy";
            this.dtpComp.Enabled = false;
            this.dtpComp.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpComp.Location = new System.Drawing.Point(527, 43);
            this.dtpComp.Margin = new System.Windows.Forms.Padding(4);
            this.dtpComp.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpComp.MinDate = new System.DateTime(((long)(0)));
            this.dtpComp.Name = "dtpComp";
            this.dtpComp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpComp.SelectionLength = 0;
            this.dtpComp.SelectionStart = 0;
            this.dtpComp.Size = new System.Drawing.Size(111, 23);
            this.dtpComp.TabIndex = 334;
            this.dtpComp.TimeFormat = "";
            this.dtpComp.Value = new System.DateTime(((long)(0)));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(649, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 17);
            this.label4.TabIndex = 335;
            this.label4.Text = "تاريخ الانجاز";
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Enabled = false;
            this.dtpDate.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new System.Drawing.Point(118, 72);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new System.Drawing.Size(111, 23);
            this.dtpDate.TabIndex = 328;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(644, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 17);
            this.label8.TabIndex = 329;
            this.label8.Text = "رقم الدفعة";
            // 
            // txtStage
            // 
            this.txtStage.BackColor = System.Drawing.Color.White;
            this.txtStage.Location = new System.Drawing.Point(527, 12);
            this.txtStage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtStage.Name = "txtStage";
            this.txtStage.ReadOnly = true;
            this.txtStage.Size = new System.Drawing.Size(111, 25);
            this.txtStage.TabIndex = 330;
            this.txtStage.TabStop = false;
            this.txtStage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(232, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 331;
            this.label2.Text = "التاريخ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(427, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 332;
            this.label3.Text = "الرقم";
            // 
            // txtEntNo
            // 
            this.txtEntNo.BackColor = System.Drawing.Color.White;
            this.txtEntNo.Location = new System.Drawing.Point(285, 70);
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            this.txtEntNo.Size = new System.Drawing.Size(132, 25);
            this.txtEntNo.TabIndex = 333;
            this.txtEntNo.TabStop = false;
            this.txtEntNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEntNo.Leave += new System.EventHandler(this.txtEntNo_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(447, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 327;
            this.label1.Text = "المشروع";
            // 
            // txtPrj
            // 
            this.txtPrj.BackColor = System.Drawing.Color.White;
            this.txtPrj.Location = new System.Drawing.Point(7, 40);
            this.txtPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.ReadOnly = true;
            this.txtPrj.Size = new System.Drawing.Size(410, 25);
            this.txtPrj.TabIndex = 5;
            this.txtPrj.Leave += new System.EventHandler(this.txtPrj_Leave);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Enabled = false;
            this.btnSearch.Location = new System.Drawing.Point(419, 11);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 24);
            this.btnSearch.TabIndex = 326;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch4
            // 
            this.btnSearch4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch4.BackgroundImage")));
            this.btnSearch4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch4.Enabled = false;
            this.btnSearch4.Location = new System.Drawing.Point(419, 40);
            this.btnSearch4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Size = new System.Drawing.Size(27, 25);
            this.btnSearch4.TabIndex = 66;
            this.btnSearch4.TabStop = false;
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            this.txtAccName.Location = new System.Drawing.Point(7, 11);
            this.txtAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new System.Drawing.Size(313, 25);
            this.txtAccName.TabIndex = 325;
            this.txtAccName.TabStop = false;
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            this.txtAccID.Enabled = false;
            this.txtAccID.Location = new System.Drawing.Point(322, 11);
            this.txtAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new System.Drawing.Size(96, 25);
            this.txtAccID.TabIndex = 323;
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(447, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 17);
            this.label9.TabIndex = 324;
            this.label9.Text = "العميل";
            // 
            // btnDuplicateAll
            // 
            this.btnDuplicateAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAll.BackgroundImage")));
            this.btnDuplicateAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDuplicateAll.Enabled = false;
            this.btnDuplicateAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicateAll.Location = new System.Drawing.Point(252, 122);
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
            this.label14.Size = new System.Drawing.Size(1129, 20);
            this.label14.TabIndex = 161;
            this.label14.Text = "<F12>بحث <F6>جديد  <F7>تعديل  <F8>حفظ  <F10>طباعة  <ESC>خروج";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1337, 20);
            this.label7.TabIndex = 146;
            this.label7.Text = "فاتورة ضريبية";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAddNewRow
            // 
            this.btnAddNewRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewRow.Enabled = false;
            this.btnAddNewRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewRow.Image")));
            this.btnAddNewRow.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAddNewRow.Location = new System.Drawing.Point(7, 122);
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
            this.btnMoveDown.Location = new System.Drawing.Point(333, 122);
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
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(6, 147);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1334, 157);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowLeave);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(292, 122);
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
            this.btnInertRow.Location = new System.Drawing.Point(168, 122);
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
            this.btnDelRow.Location = new System.Drawing.Point(68, 122);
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
            this.btnDuplicate.Location = new System.Drawing.Point(118, 122);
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
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1354, 489);
            this.tabControl1.TabIndex = 409;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.btnFastReprt);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.lblTaxPercent);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1346, 459);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "خيارات";
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFastReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFastReprt.Image = ((System.Drawing.Image)(resources.GetObject("btnFastReprt.Image")));
            this.btnFastReprt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFastReprt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFastReprt.Location = new System.Drawing.Point(642, 23);
            this.btnFastReprt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Size = new System.Drawing.Size(169, 35);
            this.btnFastReprt.TabIndex = 228;
            this.btnFastReprt.TabStop = false;
            this.btnFastReprt.Text = "تقارير الفاست ريبورت";
            this.btnFastReprt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnFastReprt, "تقارير الفاست ريبورت");
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(230, 151);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(169, 20);
            this.label22.TabIndex = 217;
            this.label22.Text = "نسبة الضريبة على قيمة الفاتورة";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxPercent
            // 
            this.lblTaxPercent.Location = new System.Drawing.Point(233, 184);
            this.lblTaxPercent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTaxPercent.Name = "lblTaxPercent";
            this.lblTaxPercent.Size = new System.Drawing.Size(162, 25);
            this.lblTaxPercent.TabIndex = 216;
            this.lblTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblTaxPercent.Leave += new System.EventHandler(this.lblTaxPercent_Leave);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(230, 170);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(169, 54);
            this.panel5.TabIndex = 218;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnSelectReport);
            this.panel4.Controls.Add(this.label36);
            this.panel4.Controls.Add(this.chkEnglish);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Location = new System.Drawing.Point(23, 151);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 112);
            this.panel4.TabIndex = 4;
            // 
            // btnSelectReport
            // 
            this.btnSelectReport.Location = new System.Drawing.Point(14, 70);
            this.btnSelectReport.Name = "btnSelectReport";
            this.btnSelectReport.Size = new System.Drawing.Size(166, 27);
            this.btnSelectReport.TabIndex = 168;
            this.btnSelectReport.UseVisualStyleBackColor = true;
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(69, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(75, 17);
            this.label36.TabIndex = 167;
            this.label36.Text = "تقرير الطباعة";
            // 
            // chkEnglish
            // 
            this.chkEnglish.AutoSize = true;
            this.chkEnglish.Location = new System.Drawing.Point(23, 26);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Size = new System.Drawing.Size(150, 21);
            this.chkEnglish.TabIndex = 166;
            this.chkEnglish.Text = "طباعة التفقيط بالانجليزية";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(-1, -1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(200, 17);
            this.label17.TabIndex = 1;
            this.label17.Text = "خيارات الطباعة";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.chk2);
            this.panel3.Controls.Add(this.chk1);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Location = new System.Drawing.Point(23, 77);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 68);
            this.panel3.TabIndex = 3;
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(62, 42);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(79, 21);
            this.chk2.TabIndex = 3;
            this.chk2.Text = "التفاصيل2";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(62, 19);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(79, 21);
            this.chk1.TabIndex = 2;
            this.chk1.Text = "التفاصيل1";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(-1, -1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "خيارات الاظهار";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtDetales2);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtDetales1);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Location = new System.Drawing.Point(243, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(393, 94);
            this.panel2.TabIndex = 2;
            // 
            // txtDetales2
            // 
            this.txtDetales2.Location = new System.Drawing.Point(2, 58);
            this.txtDetales2.Name = "txtDetales2";
            this.txtDetales2.Size = new System.Drawing.Size(308, 25);
            this.txtDetales2.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(316, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 17);
            this.label13.TabIndex = 4;
            this.label13.Text = "التفاصبل2";
            // 
            // txtDetales1
            // 
            this.txtDetales1.Location = new System.Drawing.Point(3, 21);
            this.txtDetales1.Name = "txtDetales1";
            this.txtDetales1.Size = new System.Drawing.Size(308, 25);
            this.txtDetales1.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(317, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 17);
            this.label12.TabIndex = 2;
            this.label12.Text = "التفاصبل1";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(-1, -1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(393, 17);
            this.label11.TabIndex = 1;
            this.label11.Text = "تسمية رؤوس الأعمدة";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkSerial);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(23, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 49);
            this.panel1.TabIndex = 1;
            // 
            // chkSerial
            // 
            this.chkSerial.AutoSize = true;
            this.chkSerial.Location = new System.Drawing.Point(-1, 20);
            this.chkSerial.Name = "chkSerial";
            this.chkSerial.Size = new System.Drawing.Size(194, 21);
            this.chkSerial.TabIndex = 3;
            this.chkSerial.Text = "ترقيم الفواتير كل مشروع على حدا";
            this.chkSerial.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(-1, -1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "ترقيم الفواتير";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnfirstest
            // 
            this.btnfirstest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(1329, 0);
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
            this.btnEdit.Location = new System.Drawing.Point(1033, 0);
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
            this.btnSave.Location = new System.Drawing.Point(995, 0);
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
            this.txtPosition.Location = new System.Drawing.Point(1223, 0);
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
            this.btnDelete.Location = new System.Drawing.Point(957, 0);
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
            this.btnLastest.Location = new System.Drawing.Point(1147, 0);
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
            this.btnReload.Location = new System.Drawing.Point(843, 0);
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
            this.btnBack.Location = new System.Drawing.Point(1291, 0);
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
            this.btnNext.Location = new System.Drawing.Point(1185, 0);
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
            this.btnNew.Location = new System.Drawing.Point(1071, 0);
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
            this.btnPrint.Location = new System.Drawing.Point(919, 0);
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
            this.btnExit.Location = new System.Drawing.Point(805, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 410;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1109, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 422;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreviw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreviw.BackgroundImage")));
            this.btnPrintPreviw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreviw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreviw.Location = new System.Drawing.Point(881, 0);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Size = new System.Drawing.Size(39, 35);
            this.btnPrintPreviw.TabIndex = 423;
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, "معاينة قبل الطباعة");
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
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
            // frmOwnerInv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 533);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.btnExportToExel);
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
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmOwnerInv";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "فاتورة ضريبية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOwnerInv_FormClosing);
            this.Shown += new System.EventHandler(this.frmOwnerInv_Shown);
            this.Enter += new System.EventHandler(this.frmOwnerInv_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOwnerInv_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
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
        private System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Label label9;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpComp;
        private System.Windows.Forms.Label label4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtStage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Label txtGenWithTax;
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox lblTax;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtDetales2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDetales1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.CheckBox chkSerial;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox lblTaxPercent;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label txtGenTotal;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtPayDown;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txtOurRef;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtyourRef;
        private System.Windows.Forms.Button btnFastReprt;
    }
}
