using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AllDocument
{
    partial class frmAllCash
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllCash));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnShowAttach = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnToggelCheck = new System.Windows.Forms.Button();
            this.btnUnChekedAll = new System.Windows.Forms.Button();
            this.btnChekAll = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbSort2 = new System.Windows.Forms.RadioButton();
            this.rdbSort3 = new System.Windows.Forms.RadioButton();
            this.rdbSort1 = new System.Windows.Forms.RadioButton();
            this.ChkUnPost = new System.Windows.Forms.CheckBox();
            this.ChkPost = new System.Windows.Forms.CheckBox();
            this.chkRows = new System.Windows.Forms.CheckBox();
            this.chkselect = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnFalg = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAcc = new System.Windows.Forms.TextBox();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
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
            this.tabControl2.TabIndex = 221;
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
            this.toolStrip2.TabIndex = 220;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(2, 0);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 216;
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
            this.btnPrint.Location = new System.Drawing.Point(78, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 215;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(116, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 214;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(268, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 218;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnShowAttach
            // 
            this.btnShowAttach.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowAttach.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowAttach.BackgroundImage")));
            this.btnShowAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowAttach.Location = new System.Drawing.Point(40, 0);
            this.btnShowAttach.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnShowAttach.Name = "btnShowAttach";
            this.btnShowAttach.Size = new System.Drawing.Size(39, 35);
            this.btnShowAttach.TabIndex = 34;
            this.toolTip1.SetToolTip(this.btnShowAttach, "عرض المرفقات");
            this.btnShowAttach.UseVisualStyleBackColor = false;
            this.btnShowAttach.Click += new System.EventHandler(this.btnShowAttach_Click);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintGroup.Image")));
            this.btnPrintGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrintGroup.Location = new System.Drawing.Point(306, 0);
            this.btnPrintGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Size = new System.Drawing.Size(39, 35);
            this.btnPrintGroup.TabIndex = 226;
            this.btnPrintGroup.TabStop = false;
            this.btnPrintGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnPrintGroup, "طباعة جماعية لمرفقات التقرير");
            this.btnPrintGroup.UseVisualStyleBackColor = true;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnToggelCheck
            // 
            this.btnToggelCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToggelCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnToggelCheck.Image")));
            this.btnToggelCheck.Location = new System.Drawing.Point(230, 0);
            this.btnToggelCheck.Name = "btnToggelCheck";
            this.btnToggelCheck.Size = new System.Drawing.Size(39, 35);
            this.btnToggelCheck.TabIndex = 229;
            this.toolTip1.SetToolTip(this.btnToggelCheck, "عكس التحديد");
            this.btnToggelCheck.UseVisualStyleBackColor = true;
            this.btnToggelCheck.Click += new System.EventHandler(this.btnToggelCheck_Click);
            // 
            // btnUnChekedAll
            // 
            this.btnUnChekedAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnChekedAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnChekedAll.Image")));
            this.btnUnChekedAll.Location = new System.Drawing.Point(192, 0);
            this.btnUnChekedAll.Name = "btnUnChekedAll";
            this.btnUnChekedAll.Size = new System.Drawing.Size(39, 35);
            this.btnUnChekedAll.TabIndex = 228;
            this.toolTip1.SetToolTip(this.btnUnChekedAll, "الغاء تحديد الكل");
            this.btnUnChekedAll.UseVisualStyleBackColor = true;
            this.btnUnChekedAll.Click += new System.EventHandler(this.btnUnChekedAll_Click);
            // 
            // btnChekAll
            // 
            this.btnChekAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChekAll.Image = ((System.Drawing.Image)(resources.GetObject("btnChekAll.Image")));
            this.btnChekAll.Location = new System.Drawing.Point(154, 0);
            this.btnChekAll.Name = "btnChekAll";
            this.btnChekAll.Size = new System.Drawing.Size(39, 35);
            this.btnChekAll.TabIndex = 227;
            this.toolTip1.SetToolTip(this.btnChekAll, "تحديد الكل");
            this.btnChekAll.UseVisualStyleBackColor = true;
            this.btnChekAll.Click += new System.EventHandler(this.btnChekAll_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(825, 372);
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 2);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(819, 368);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 88);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 402);
            this.tabControl1.TabIndex = 213;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.ChkUnPost);
            this.tabPage2.Controls.Add(this.ChkPost);
            this.tabPage2.Controls.Add(this.chkRows);
            this.tabPage2.Controls.Add(this.chkselect);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(155, 44);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "خيارات";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(20, 86);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 23);
            this.label5.TabIndex = 95;
            this.label5.Text = "الترتيب تصاعدياً حسب";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rdbSort2);
            this.panel4.Controls.Add(this.rdbSort3);
            this.panel4.Controls.Add(this.rdbSort1);
            this.panel4.Location = new System.Drawing.Point(20, 109);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(184, 135);
            this.panel4.TabIndex = 96;
            // 
            // rdbSort2
            // 
            this.rdbSort2.AutoSize = true;
            this.rdbSort2.Location = new System.Drawing.Point(103, 28);
            this.rdbSort2.Name = "rdbSort2";
            this.rdbSort2.Size = new System.Drawing.Size(72, 21);
            this.rdbSort2.TabIndex = 69;
            this.rdbSort2.Text = "رقم السند";
            this.rdbSort2.UseVisualStyleBackColor = true;
            // 
            // rdbSort3
            // 
            this.rdbSort3.AutoSize = true;
            this.rdbSort3.Location = new System.Drawing.Point(124, 55);
            this.rdbSort3.Name = "rdbSort3";
            this.rdbSort3.Size = new System.Drawing.Size(51, 21);
            this.rdbSort3.TabIndex = 70;
            this.rdbSort3.Text = "الاسم";
            this.rdbSort3.UseVisualStyleBackColor = true;
            // 
            // rdbSort1
            // 
            this.rdbSort1.AutoSize = true;
            this.rdbSort1.Checked = true;
            this.rdbSort1.Location = new System.Drawing.Point(93, 3);
            this.rdbSort1.Name = "rdbSort1";
            this.rdbSort1.Size = new System.Drawing.Size(82, 21);
            this.rdbSort1.TabIndex = 68;
            this.rdbSort1.TabStop = true;
            this.rdbSort1.Text = "تاريخ السند";
            this.rdbSort1.UseVisualStyleBackColor = true;
            // 
            // ChkUnPost
            // 
            this.ChkUnPost.AutoSize = true;
            this.ChkUnPost.Location = new System.Drawing.Point(187, 46);
            this.ChkUnPost.Name = "ChkUnPost";
            this.ChkUnPost.Size = new System.Drawing.Size(123, 21);
            this.ChkUnPost.TabIndex = 91;
            this.ChkUnPost.Text = "السندات غير مرحّلة";
            this.ChkUnPost.UseVisualStyleBackColor = true;
            // 
            // ChkPost
            // 
            this.ChkPost.AutoSize = true;
            this.ChkPost.Checked = true;
            this.ChkPost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkPost.Location = new System.Drawing.Point(201, 26);
            this.ChkPost.Name = "ChkPost";
            this.ChkPost.Size = new System.Drawing.Size(109, 21);
            this.ChkPost.TabIndex = 90;
            this.ChkPost.Text = "السندات المرحّلة";
            this.ChkPost.UseVisualStyleBackColor = true;
            // 
            // chkRows
            // 
            this.chkRows.AutoSize = true;
            this.chkRows.Location = new System.Drawing.Point(24, 46);
            this.chkRows.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkRows.Name = "chkRows";
            this.chkRows.Size = new System.Drawing.Size(128, 21);
            this.chkRows.TabIndex = 32;
            this.chkRows.Text = "فقط الأسطر المؤشرة";
            this.chkRows.UseVisualStyleBackColor = true;
            // 
            // chkselect
            // 
            this.chkselect.AutoSize = true;
            this.chkselect.Location = new System.Drawing.Point(23, 26);
            this.chkselect.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.chkselect.Name = "chkselect";
            this.chkselect.Size = new System.Drawing.Size(129, 21);
            this.chkselect.TabIndex = 31;
            this.chkselect.Text = "عرض عامود التحديد";
            this.chkselect.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(182, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 44);
            this.panel1.TabIndex = 92;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(-1, -1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(135, 44);
            this.panel2.TabIndex = 93;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(20, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(135, 44);
            this.panel3.TabIndex = 94;
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(350, 2);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 222;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(1, 36);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(832, 20);
            this.lblTitle.TabIndex = 217;
            this.lblTitle.Text = "استعراض يومية الصندوق";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.Color.Yellow;
            this.lblAcc.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcc.Location = new System.Drawing.Point(1, 60);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.ReadOnly = true;
            this.lblAcc.Size = new System.Drawing.Size(832, 22);
            this.lblAcc.TabIndex = 225;
            this.lblAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Customers Report";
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
            // panel5
            // 
            this.panel5.Controls.Add(this.btnExportToExel);
            this.panel5.Controls.Add(this.btnFalg);
            this.panel5.Controls.Add(this.btnToggelCheck);
            this.panel5.Controls.Add(this.btnExit);
            this.panel5.Controls.Add(this.btnUnChekedAll);
            this.panel5.Controls.Add(this.lblTitle);
            this.panel5.Controls.Add(this.button4);
            this.panel5.Controls.Add(this.lblAcc);
            this.panel5.Controls.Add(this.btnChekAll);
            this.panel5.Controls.Add(this.btnPrint);
            this.panel5.Controls.Add(this.btnPrintGroup);
            this.panel5.Controls.Add(this.btnShowAttach);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(833, 88);
            this.panel5.TabIndex = 230;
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
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 231;
            // 
            // frmAllCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAllCash";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "استعراض يومية الصندوق";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAllCash_FormClosing);
            this.Shown += new System.EventHandler(this.frmAllCash_Shown);
            this.Enter += new System.EventHandler(this.frmAllCash_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAllCash_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
