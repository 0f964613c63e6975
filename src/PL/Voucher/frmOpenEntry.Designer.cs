namespace ALTENIX.PL.Voucher
{
    partial class frmOpenEntry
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenEntry));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.txtCloseBalance = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnImportEnt = new System.Windows.Forms.Button();
            this.btnTaxPros = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCreditTotal = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDebitTotal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblPostEn = new System.Windows.Forms.Label();
            this.txtBalance1 = new System.Windows.Forms.TextBox();
            this.lblTaxPros = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkCrn = new System.Windows.Forms.CheckBox();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ChkQty3 = new System.Windows.Forms.CheckBox();
            this.chkRak = new System.Windows.Forms.CheckBox();
            this.ChkQty = new System.Windows.Forms.CheckBox();
            this.chkOrdCard = new System.Windows.Forms.CheckBox();
            this.chkStor = new System.Windows.Forms.CheckBox();
            this.chkUnit = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDoc = new System.Windows.Forms.CheckBox();
            this.chkPrj = new System.Windows.Forms.CheckBox();
            this.chkCost = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuImprtExel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemImportTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuImprtExel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DGV_voucher, "DGV_voucher");
            this.DGV_voucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DGV_voucher.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.RowHeadersVisible = false;
            this.DGV_voucher.RowTemplate.Height = 25;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.DGV_voucher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.DGV_voucher.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.DGV_voucher.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.DGV_voucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.DGV_voucher.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowLeave);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.DGV_voucher.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            this.DGV_voucher.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // btnExportToExel
            // 
            resources.ApplyResources(this.btnExportToExel, "btnExportToExel");
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, resources.GetString("btnExportToExel.ToolTip"));
            this.btnExportToExel.UseVisualStyleBackColor = true;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDuplicateAll
            // 
            resources.ApplyResources(this.btnDuplicateAll, "btnDuplicateAll");
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.btnDuplicateAll.TabStop = false;
            this.btnDuplicateAll.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, resources.GetString("btnDuplicateAll.ToolTip"));
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // btnAddNewRow
            // 
            resources.ApplyResources(this.btnAddNewRow, "btnAddNewRow");
            this.btnAddNewRow.Name = "btnAddNewRow";
            this.btnAddNewRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAddNewRow, resources.GetString("btnAddNewRow.ToolTip"));
            this.btnAddNewRow.UseVisualStyleBackColor = true;
            this.btnAddNewRow.Click += new System.EventHandler(this.btnAddNewRow_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.TabStop = false;
            this.toolTip1.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // txtCloseBalance
            // 
            resources.ApplyResources(this.txtCloseBalance, "txtCloseBalance");
            this.txtCloseBalance.Name = "txtCloseBalance";
            this.txtCloseBalance.TabStop = false;
            this.toolTip1.SetToolTip(this.txtCloseBalance, resources.GetString("txtCloseBalance.ToolTip"));
            this.txtCloseBalance.UseVisualStyleBackColor = true;
            this.txtCloseBalance.Click += new System.EventHandler(this.txtCloseBalance_Click);
            // 
            // btnInertRow
            // 
            resources.ApplyResources(this.btnInertRow, "btnInertRow");
            this.btnInertRow.Name = "btnInertRow";
            this.btnInertRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInertRow, resources.GetString("btnInertRow.ToolTip"));
            this.btnInertRow.UseVisualStyleBackColor = true;
            this.btnInertRow.Click += new System.EventHandler(this.btnInertRow_Click);
            // 
            // btnDelRow
            // 
            resources.ApplyResources(this.btnDelRow, "btnDelRow");
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDelRow, resources.GetString("btnDelRow.ToolTip"));
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDuplicate
            // 
            resources.ApplyResources(this.btnDuplicate, "btnDuplicate");
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDuplicate, resources.GetString("btnDuplicate.ToolTip"));
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnEmportFromExel
            // 
            resources.ApplyResources(this.btnEmportFromExel, "btnEmportFromExel");
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.TabStop = false;
            this.btnEmportFromExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnEmportFromExel, resources.GetString("btnEmportFromExel.ToolTip"));
            this.btnEmportFromExel.UseVisualStyleBackColor = true;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.btnReload.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnPrintPreviw
            // 
            resources.ApplyResources(this.btnPrintPreviw, "btnPrintPreviw");
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.TabStop = false;
            this.btnPrintPreviw.Tag = "Print Preview";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, resources.GetString("btnPrintPreviw.ToolTip"));
            this.btnPrintPreviw.UseVisualStyleBackColor = true;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnImportEnt
            // 
            resources.ApplyResources(this.btnImportEnt, "btnImportEnt");
            this.btnImportEnt.Name = "btnImportEnt";
            this.btnImportEnt.TabStop = false;
            this.btnImportEnt.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnImportEnt, resources.GetString("btnImportEnt.ToolTip"));
            this.btnImportEnt.UseVisualStyleBackColor = true;
            this.btnImportEnt.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnTaxPros
            // 
            resources.ApplyResources(this.btnTaxPros, "btnTaxPros");
            this.btnTaxPros.Name = "btnTaxPros";
            this.btnTaxPros.TabStop = false;
            this.btnTaxPros.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnTaxPros, resources.GetString("btnTaxPros.ToolTip"));
            this.btnTaxPros.UseVisualStyleBackColor = true;
            this.btnTaxPros.Click += new System.EventHandler(this.btnTaxPros_Click);
            // 
            // btnFastReprt
            // 
            resources.ApplyResources(this.btnFastReprt, "btnFastReprt");
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFastReprt, resources.GetString("btnFastReprt.ToolTip"));
            this.btnFastReprt.UseVisualStyleBackColor = true;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // حشرسطرعندالمؤشرToolStripMenuItem
            // 
            resources.ApplyResources(this.حشرسطرعندالمؤشرToolStripMenuItem, "حشرسطرعندالمؤشرToolStripMenuItem");
            this.حشرسطرعندالمؤشرToolStripMenuItem.Name = "حشرسطرعندالمؤشرToolStripMenuItem";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Click += new System.EventHandler(this.حشرسطرعندالمؤشرToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأعلىToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأعلىToolStripMenuItem, "نقلالسطرإلىأعلىToolStripMenuItem");
            this.نقلالسطرإلىأعلىToolStripMenuItem.Name = "نقلالسطرإلىأعلىToolStripMenuItem";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأعلىToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأسفلToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأسفلToolStripMenuItem, "نقلالسطرإلىأسفلToolStripMenuItem");
            this.نقلالسطرإلىأسفلToolStripMenuItem.Name = "نقلالسطرإلىأسفلToolStripMenuItem";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأسفلToolStripMenuItem_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtBalance
            // 
            resources.ApplyResources(this.txtBalance, "txtBalance");
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtCreditTotal
            // 
            resources.ApplyResources(this.txtCreditTotal, "txtCreditTotal");
            this.txtCreditTotal.BackColor = System.Drawing.Color.White;
            this.txtCreditTotal.Name = "txtCreditTotal";
            this.txtCreditTotal.ReadOnly = true;
            this.txtCreditTotal.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtDebitTotal
            // 
            resources.ApplyResources(this.txtDebitTotal, "txtDebitTotal");
            this.txtDebitTotal.BackColor = System.Drawing.Color.White;
            this.txtDebitTotal.Name = "txtDebitTotal";
            this.txtDebitTotal.ReadOnly = true;
            this.txtDebitTotal.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblPost
            // 
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.lblPost, "lblPost");
            this.lblPost.Name = "lblPost";
            this.lblPost.BackColorChanged += new System.EventHandler(this.lblPost_BackColorChanged);
            this.lblPost.TextChanged += new System.EventHandler(this.lblPost_TextChanged);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.lblPostEn);
            this.tabPage1.Controls.Add(this.txtBalance1);
            this.tabPage1.Controls.Add(this.lblTaxPros);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.btnDuplicateAll);
            this.tabPage1.Controls.Add(this.btnAddNewRow);
            this.tabPage1.Controls.Add(this.btnMoveDown);
            this.tabPage1.Controls.Add(this.btnMoveUp);
            this.tabPage1.Controls.Add(this.txtCloseBalance);
            this.tabPage1.Controls.Add(this.btnInertRow);
            this.tabPage1.Controls.Add(this.btnDelRow);
            this.tabPage1.Controls.Add(this.btnDuplicate);
            this.tabPage1.Controls.Add(this.DGV_voucher);
            this.tabPage1.Controls.Add(this.lblPost);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.txtDebitTotal);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtCreditTotal);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtBalance);
            this.tabPage1.Controls.Add(this.label9);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // lblPostEn
            // 
            this.lblPostEn.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.lblPostEn, "lblPostEn");
            this.lblPostEn.Name = "lblPostEn";
            // 
            // txtBalance1
            // 
            resources.ApplyResources(this.txtBalance1, "txtBalance1");
            this.txtBalance1.BackColor = System.Drawing.Color.White;
            this.txtBalance1.Name = "txtBalance1";
            this.txtBalance1.ReadOnly = true;
            this.txtBalance1.TabStop = false;
            // 
            // lblTaxPros
            // 
            resources.ApplyResources(this.lblTaxPros, "lblTaxPros");
            this.lblTaxPros.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblTaxPros.ForeColor = System.Drawing.Color.Yellow;
            this.lblTaxPros.Name = "lblTaxPros";
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label14.Name = "label14";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.btnFastReprt);
            this.tabPage2.Controls.Add(this.chkCrn);
            this.tabPage2.Controls.Add(this.cmbDefultPrice);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.ChkQty3);
            this.tabPage2.Controls.Add(this.chkRak);
            this.tabPage2.Controls.Add(this.ChkQty);
            this.tabPage2.Controls.Add(this.chkOrdCard);
            this.tabPage2.Controls.Add(this.chkStor);
            this.tabPage2.Controls.Add(this.chkUnit);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // chkCrn
            // 
            resources.ApplyResources(this.chkCrn, "chkCrn");
            this.chkCrn.Name = "chkCrn";
            this.chkCrn.UseVisualStyleBackColor = true;
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.Color.White;
            this.cmbDefultPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefultPrice.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // ChkQty3
            // 
            resources.ApplyResources(this.ChkQty3, "ChkQty3");
            this.ChkQty3.Name = "ChkQty3";
            this.ChkQty3.UseVisualStyleBackColor = true;
            // 
            // chkRak
            // 
            resources.ApplyResources(this.chkRak, "chkRak");
            this.chkRak.Name = "chkRak";
            this.chkRak.UseVisualStyleBackColor = true;
            // 
            // ChkQty
            // 
            resources.ApplyResources(this.ChkQty, "ChkQty");
            this.ChkQty.Name = "ChkQty";
            this.ChkQty.UseVisualStyleBackColor = true;
            // 
            // chkOrdCard
            // 
            resources.ApplyResources(this.chkOrdCard, "chkOrdCard");
            this.chkOrdCard.Name = "chkOrdCard";
            this.chkOrdCard.UseVisualStyleBackColor = true;
            // 
            // chkStor
            // 
            resources.ApplyResources(this.chkStor, "chkStor");
            this.chkStor.Name = "chkStor";
            this.chkStor.UseVisualStyleBackColor = true;
            // 
            // chkUnit
            // 
            resources.ApplyResources(this.chkUnit, "chkUnit");
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label11.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkDoc);
            this.panel1.Controls.Add(this.chkPrj);
            this.panel1.Controls.Add(this.chkCost);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkDoc
            // 
            resources.ApplyResources(this.chkDoc, "chkDoc");
            this.chkDoc.Name = "chkDoc";
            this.chkDoc.UseVisualStyleBackColor = true;
            // 
            // chkPrj
            // 
            resources.ApplyResources(this.chkPrj, "chkPrj");
            this.chkPrj.Name = "chkPrj";
            this.chkPrj.UseVisualStyleBackColor = true;
            // 
            // chkCost
            // 
            resources.ApplyResources(this.chkCost, "chkCost");
            this.chkCost.Name = "chkCost";
            this.chkCost.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            // 
            // btnSumCol
            // 
            resources.ApplyResources(this.btnSumCol, "btnSumCol");
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // contextMenuImprtExel
            // 
            resources.ApplyResources(this.contextMenuImprtExel, "contextMenuImprtExel");
            this.contextMenuImprtExel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportTable,
            this.MenuItemImportColumn});
            this.contextMenuImprtExel.Name = "contextMenuStrip1";
            // 
            // MenuItemImportTable
            // 
            resources.ApplyResources(this.MenuItemImportTable, "MenuItemImportTable");
            this.MenuItemImportTable.Name = "MenuItemImportTable";
            this.MenuItemImportTable.Click += new System.EventHandler(this.MenuItemImportTable_Click);
            // 
            // MenuItemImportColumn
            // 
            resources.ApplyResources(this.MenuItemImportColumn, "MenuItemImportColumn");
            this.MenuItemImportColumn.Name = "MenuItemImportColumn";
            this.MenuItemImportColumn.Click += new System.EventHandler(this.MenuItemImportColumn_Click);
            // 
            // btnFullSecreen
            // 
            resources.ApplyResources(this.btnFullSecreen, "btnFullSecreen");
            this.btnFullSecreen.Name = "btnFullSecreen";
            this.btnFullSecreen.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFullSecreen, resources.GetString("btnFullSecreen.ToolTip"));
            this.btnFullSecreen.UseVisualStyleBackColor = true;
            this.btnFullSecreen.Click += new System.EventHandler(this.btnFullSecreen_Click);
            // 
            // frmOpenEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnTaxPros);
            this.Controls.Add(this.btnImportEnt);
            this.Controls.Add(this.btnPrintPreviw);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnEmportFromExel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnFullSecreen);
            this.MinimizeBox = false;
            this.Name = "frmOpenEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenEntry_Load);
            this.Shown += new System.EventHandler(this.frmOpenEntry_Shown);
            this.Enter += new System.EventHandler(this.frmOpenEntry_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOpenEntry_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuImprtExel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCreditTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDebitTotal;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button txtCloseBalance;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnEmportFromExel;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ChkQty3;
        private System.Windows.Forms.CheckBox ChkQty;
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkRak;
        private System.Windows.Forms.CheckBox chkUnit;
        private System.Windows.Forms.CheckBox chkStor;
        private System.Windows.Forms.CheckBox chkOrdCard;
        private System.Windows.Forms.CheckBox chkDoc;
        private System.Windows.Forms.CheckBox chkCost;
        private System.Windows.Forms.CheckBox chkPrj;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPrintPreviw;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Button btnImportEnt;
        private System.Windows.Forms.Button btnTaxPros;
        private System.Windows.Forms.Label lblTaxPros;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.TextBox txtBalance1;
        private System.Windows.Forms.CheckBox chkCrn;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.Button btnFullSecreen;
    }
}
