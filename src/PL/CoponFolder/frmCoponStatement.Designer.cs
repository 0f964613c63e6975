namespace ALTENIX.PL.CoponFolder
{
    partial class frmCoponStatement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCoponStatement));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.dtpDateFrom = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.lblBalance = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnReload = new System.Windows.Forms.Button();
            this.btnShowAttach = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCoponNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearchPrd = new System.Windows.Forms.Button();
            this.txtPrdID = new System.Windows.Forms.TextBox();
            this.txtPrdName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearchRemarks = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtmonth = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWB = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkSel = new System.Windows.Forms.CheckBox();
            this.rdbUnExecuted = new System.Windows.Forms.RadioButton();
            this.rdbExecuted = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpDateTo = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label3 = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSumCol
            // 
            resources.ApplyResources(this.btnSumCol, "btnSumCol");
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.DateFormat = "dd/MM/yyyy";
            resources.ApplyResources(this.dtpDateFrom, "dtpDateFrom");
            this.dtpDateFrom.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDateFrom.MinDate = new System.DateTime(((long)(0)));
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.SelectionLength = 0;
            this.dtpDateFrom.SelectionStart = 0;
            this.dtpDateFrom.TimeFormat = "";
            this.dtpDateFrom.Value = new System.DateTime(((long)(0)));
            // 
            // lblBalance
            // 
            resources.ApplyResources(this.lblBalance, "lblBalance");
            this.lblBalance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Name = "lblBalance";
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Name = "lblDate";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            // btnShowAttach
            // 
            resources.ApplyResources(this.btnShowAttach, "btnShowAttach");
            this.btnShowAttach.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowAttach.Name = "btnShowAttach";
            this.toolTip1.SetToolTip(this.btnShowAttach, resources.GetString("btnShowAttach.ToolTip"));
            this.btnShowAttach.UseVisualStyleBackColor = false;
            this.btnShowAttach.Click += new System.EventHandler(this.btnShowAttach_Click);
            // 
            // btnUnPostAll
            // 
            resources.ApplyResources(this.btnUnPostAll, "btnUnPostAll");
            this.btnUnPostAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnPostAll.Name = "btnUnPostAll";
            this.btnUnPostAll.TabStop = false;
            this.toolTip1.SetToolTip(this.btnUnPostAll, resources.GetString("btnUnPostAll.ToolTip"));
            this.btnUnPostAll.UseVisualStyleBackColor = false;
            this.btnUnPostAll.Click += new System.EventHandler(this.btnUnPostAll_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Gray;
            this.label14.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.txtCoponNo);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtCoponNo
            // 
            this.txtCoponNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCoponNo, "txtCoponNo");
            this.txtCoponNo.Name = "txtCoponNo";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gray;
            this.label11.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.btnSearchPrd);
            this.panel5.Controls.Add(this.txtPrdID);
            this.panel5.Controls.Add(this.txtPrdName);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnSearchPrd
            // 
            resources.ApplyResources(this.btnSearchPrd, "btnSearchPrd");
            this.btnSearchPrd.Name = "btnSearchPrd";
            this.btnSearchPrd.TabStop = false;
            this.btnSearchPrd.UseVisualStyleBackColor = true;
            this.btnSearchPrd.Click += new System.EventHandler(this.btnSearchPrd_Click);
            // 
            // txtPrdID
            // 
            this.txtPrdID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrdID, "txtPrdID");
            this.txtPrdID.Name = "txtPrdID";
            this.txtPrdID.TabStop = false;
            this.txtPrdID.Leave += new System.EventHandler(this.txtPrdID_Leave);
            // 
            // txtPrdName
            // 
            this.txtPrdName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPrdName, "txtPrdName");
            this.txtPrdName.Name = "txtPrdName";
            this.txtPrdName.ReadOnly = true;
            this.txtPrdName.TabStop = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.btnSearchRemarks);
            this.panel4.Controls.Add(this.txtRemarks);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnSearchRemarks
            // 
            this.btnSearchRemarks.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSearchRemarks, "btnSearchRemarks");
            this.btnSearchRemarks.Name = "btnSearchRemarks";
            this.btnSearchRemarks.TabStop = false;
            this.btnSearchRemarks.UseVisualStyleBackColor = false;
            this.btnSearchRemarks.Click += new System.EventHandler(this.btnSearchRemarks_Click);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txtmonth);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label5);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // txtmonth
            // 
            this.txtmonth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtmonth, "txtmonth");
            this.txtmonth.Name = "txtmonth";
            this.txtmonth.TabStop = false;
            this.txtmonth.Leave += new System.EventHandler(this.txtmonth_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gray;
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkWB);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.chkSel);
            this.panel1.Controls.Add(this.rdbUnExecuted);
            this.panel1.Controls.Add(this.rdbExecuted);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkWB
            // 
            resources.ApplyResources(this.chkWB, "chkWB");
            this.chkWB.Name = "chkWB";
            this.chkWB.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // chkSel
            // 
            resources.ApplyResources(this.chkSel, "chkSel");
            this.chkSel.Checked = true;
            this.chkSel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSel.Name = "chkSel";
            this.chkSel.UseVisualStyleBackColor = true;
            this.chkSel.CheckedChanged += new System.EventHandler(this.chkSel_CheckedChanged);
            // 
            // rdbUnExecuted
            // 
            resources.ApplyResources(this.rdbUnExecuted, "rdbUnExecuted");
            this.rdbUnExecuted.Name = "rdbUnExecuted";
            this.rdbUnExecuted.UseVisualStyleBackColor = true;
            // 
            // rdbExecuted
            // 
            resources.ApplyResources(this.rdbExecuted, "rdbExecuted");
            this.rdbExecuted.Checked = true;
            this.rdbExecuted.Name = "rdbExecuted";
            this.rdbExecuted.TabStop = true;
            this.rdbExecuted.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gray;
            this.label13.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.btnSearch);
            this.panel7.Controls.Add(this.txtAccID);
            this.panel7.Controls.Add(this.txtAccName);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccID, "txtAccID");
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.TabStop = false;
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chkDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dtpDateTo);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dtpDateFrom);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // chkDate
            // 
            resources.ApplyResources(this.chkDate, "chkDate");
            this.chkDate.Name = "chkDate";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.DateFormat = "dd/MM/yyyy";
            resources.ApplyResources(this.dtpDateTo, "dtpDateTo");
            this.dtpDateTo.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDateTo.MinDate = new System.DateTime(((long)(0)));
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.SelectionLength = 0;
            this.dtpDateTo.SelectionStart = 0;
            this.dtpDateTo.TimeFormat = "";
            this.dtpDateTo.Value = new System.DateTime(((long)(0)));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_ColumnHeaderMouseDoubleClick);
            this.dgv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseClick);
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
            this.tabPage1.Controls.Add(this.dgv);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // frmCoponStatement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUnPostAll);
            this.Controls.Add(this.btnShowAttach);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnExportToExel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmCoponStatement";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmAgeBalanceStatement_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgeBalanceStatement_KeyDown);
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDateFrom;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAccName;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbUnExecuted;
        private System.Windows.Forms.RadioButton rdbExecuted;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label4;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDateTo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtmonth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkSel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSearchRemarks;
        public System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.CheckBox chkWB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnShowAttach;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPrdName;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSearchPrd;
        private System.Windows.Forms.TextBox txtPrdID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox txtCoponNo;
    }
}
