namespace ALTENIX.PL.CoponFolder
{
    partial class frmPrdCopon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrdCopon));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnToggelCheck = new System.Windows.Forms.Button();
            this.btnUnChekedAll = new System.Windows.Forms.Button();
            this.btnChekAll = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.lblTabName5 = new System.Windows.Forms.Label();
            this.lblTabName4 = new System.Windows.Forms.Label();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.lblTabName3 = new System.Windows.Forms.Label();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.lblTabName2 = new System.Windows.Forms.Label();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.lblTabName1 = new System.Windows.Forms.Label();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnToggelCheck
            // 
            resources.ApplyResources(this.btnToggelCheck, "btnToggelCheck");
            this.btnToggelCheck.Name = "btnToggelCheck";
            this.toolTip1.SetToolTip(this.btnToggelCheck, resources.GetString("btnToggelCheck.ToolTip"));
            this.btnToggelCheck.UseVisualStyleBackColor = true;
            this.btnToggelCheck.Click += new System.EventHandler(this.btnToggelCheck_Click);
            // 
            // btnUnChekedAll
            // 
            resources.ApplyResources(this.btnUnChekedAll, "btnUnChekedAll");
            this.btnUnChekedAll.Name = "btnUnChekedAll";
            this.toolTip1.SetToolTip(this.btnUnChekedAll, resources.GetString("btnUnChekedAll.ToolTip"));
            this.btnUnChekedAll.UseVisualStyleBackColor = true;
            this.btnUnChekedAll.Click += new System.EventHandler(this.btnUnChekedAll_Click);
            // 
            // btnChekAll
            // 
            resources.ApplyResources(this.btnChekAll, "btnChekAll");
            this.btnChekAll.Name = "btnChekAll";
            this.toolTip1.SetToolTip(this.btnChekAll, resources.GetString("btnChekAll.ToolTip"));
            this.btnChekAll.UseVisualStyleBackColor = true;
            this.btnChekAll.Click += new System.EventHandler(this.btnChekAll_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnKey1);
            this.panel1.Controls.Add(this.lblTabName5);
            this.panel1.Controls.Add(this.btnKey5);
            this.panel1.Controls.Add(this.lblTabName4);
            this.panel1.Controls.Add(this.lblTabName3);
            this.panel1.Controls.Add(this.btnKey4);
            this.panel1.Controls.Add(this.lblTabName2);
            this.panel1.Controls.Add(this.btnKey3);
            this.panel1.Controls.Add(this.lblTabName1);
            this.panel1.Controls.Add(this.btnKey2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnKey1
            // 
            resources.ApplyResources(this.btnKey1, "btnKey1");
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // lblTabName5
            // 
            resources.ApplyResources(this.lblTabName5, "lblTabName5");
            this.lblTabName5.Name = "lblTabName5";
            // 
            // lblTabName4
            // 
            resources.ApplyResources(this.lblTabName4, "lblTabName4");
            this.lblTabName4.Name = "lblTabName4";
            // 
            // btnKey5
            // 
            resources.ApplyResources(this.btnKey5, "btnKey5");
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // lblTabName3
            // 
            resources.ApplyResources(this.lblTabName3, "lblTabName3");
            this.lblTabName3.Name = "lblTabName3";
            // 
            // btnKey4
            // 
            resources.ApplyResources(this.btnKey4, "btnKey4");
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // lblTabName2
            // 
            resources.ApplyResources(this.lblTabName2, "lblTabName2");
            this.lblTabName2.Name = "lblTabName2";
            // 
            // btnKey3
            // 
            resources.ApplyResources(this.btnKey3, "btnKey3");
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // lblTabName1
            // 
            resources.ApplyResources(this.lblTabName1, "lblTabName1");
            this.lblTabName1.Name = "lblTabName1";
            // 
            // btnKey2
            // 
            resources.ApplyResources(this.btnKey2, "btnKey2");
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.GridColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            // 
            // frmPrdCopon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btnToggelCheck);
            this.Controls.Add(this.btnUnChekedAll);
            this.Controls.Add(this.btnChekAll);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrdCopon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmLoadStockGrp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoadStockGrp_KeyDown);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnToggelCheck;
        private System.Windows.Forms.Button btnUnChekedAll;
        private System.Windows.Forms.Button btnChekAll;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.Button btnKey2;
        private System.Windows.Forms.Button btnKey3;
        private System.Windows.Forms.Button btnKey4;
        private System.Windows.Forms.Button btnKey5;
        private System.Windows.Forms.Label lblTabName5;
        private System.Windows.Forms.Label lblTabName4;
        private System.Windows.Forms.Label lblTabName3;
        private System.Windows.Forms.Label lblTabName2;
        private System.Windows.Forms.Label lblTabName1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
