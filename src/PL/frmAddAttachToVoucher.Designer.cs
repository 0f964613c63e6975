using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


namespace ALTENIX.PL
{
   partial class frmAddAttachToVoucher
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddAttachToVoucher));
            this.btnFromFile = new System.Windows.Forms.Button();
            this.lblVoucher = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnFromScanner = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtPageWith = new System.Windows.Forms.TextBox();
            this.txtPageHigh = new System.Windows.Forms.TextBox();
            this.rdbColor = new System.Windows.Forms.RadioButton();
            this.rdbBlackWhit = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbPaperSource = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDPI = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnFromAttach = new System.Windows.Forms.Button();
            this.txtAttachID = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFromFile
            // 
            resources.ApplyResources(this.btnFromFile, "btnFromFile");
            this.btnFromFile.Name = "btnFromFile";
            this.btnFromFile.UseVisualStyleBackColor = true;
            this.btnFromFile.Click += new System.EventHandler(this.btnFromFile_Click);
            // 
            // lblVoucher
            // 
            this.lblVoucher.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblVoucher, "lblVoucher");
            this.lblVoucher.Name = "lblVoucher";
            // 
            // btnFromScanner
            // 
            resources.ApplyResources(this.btnFromScanner, "btnFromScanner");
            this.btnFromScanner.Name = "btnFromScanner";
            this.btnFromScanner.UseVisualStyleBackColor = true;
            this.btnFromScanner.Click += new System.EventHandler(this.btnFromScanner_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtPageWith
            // 
            resources.ApplyResources(this.txtPageWith, "txtPageWith");
            this.txtPageWith.Name = "txtPageWith";
            // 
            // txtPageHigh
            // 
            resources.ApplyResources(this.txtPageHigh, "txtPageHigh");
            this.txtPageHigh.Name = "txtPageHigh";
            // 
            // rdbColor
            // 
            resources.ApplyResources(this.rdbColor, "rdbColor");
            this.rdbColor.Checked = true;
            this.rdbColor.Name = "rdbColor";
            this.rdbColor.TabStop = true;
            this.rdbColor.UseVisualStyleBackColor = true;
            // 
            // rdbBlackWhit
            // 
            resources.ApplyResources(this.rdbBlackWhit, "rdbBlackWhit");
            this.rdbBlackWhit.Name = "rdbBlackWhit";
            this.rdbBlackWhit.TabStop = true;
            this.rdbBlackWhit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPageWith);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPageHigh);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbPaperSource);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.rdbBlackWhit);
            this.panel1.Controls.Add(this.rdbColor);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmbPaperSource
            // 
            this.cmbPaperSource.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbPaperSource.AutoCompleteCustomSource"),
            resources.GetString("cmbPaperSource.AutoCompleteCustomSource1")});
            this.cmbPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSource.FormattingEnabled = true;
            this.cmbPaperSource.Items.AddRange(new object[] {
            resources.GetString("cmbPaperSource.Items"),
            resources.GetString("cmbPaperSource.Items1")});
            resources.ApplyResources(this.cmbPaperSource, "cmbPaperSource");
            this.cmbPaperSource.Name = "cmbPaperSource";
            this.cmbPaperSource.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblDPI);
            this.groupBox2.Controls.Add(this.trackBar1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblDPI
            // 
            this.lblDPI.BackColor = System.Drawing.Color.White;
            this.lblDPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblDPI, "lblDPI");
            this.lblDPI.Name = "lblDPI";
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Maximum = 200;
            this.trackBar1.Minimum = 75;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 75;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btnFromAttach
            // 
            resources.ApplyResources(this.btnFromAttach, "btnFromAttach");
            this.btnFromAttach.Name = "btnFromAttach";
            this.btnFromAttach.UseVisualStyleBackColor = true;
            this.btnFromAttach.Click += new System.EventHandler(this.btnFromAttach_Click);
            // 
            // txtAttachID
            // 
            resources.ApplyResources(this.txtAttachID, "txtAttachID");
            this.txtAttachID.Name = "txtAttachID";
            this.txtAttachID.Leave += new System.EventHandler(this.txtAttachID_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtAttachID);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.btnFromAttach);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // frmAddAttachToVoucher
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnFromScanner);
            this.Controls.Add(this.lblVoucher);
            this.Controls.Add(this.btnFromFile);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAttachToVoucher";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddAttachToVoucher_FormClosing);
            this.Load += new System.EventHandler(this.frmAddAttachToVoucher_Load);
            this.Shown += new System.EventHandler(this.frmAddAttachToVoucher_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddAttachToVoucher_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFromFile;
        public System.Windows.Forms.Label lblVoucher;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnFromScanner;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtPageWith;
        private System.Windows.Forms.TextBox txtPageHigh;
        private System.Windows.Forms.RadioButton rdbColor;
        private System.Windows.Forms.RadioButton rdbBlackWhit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private Label label4;
        private ComboBox cmbPaperSource;
        private GroupBox groupBox2;
        private Label lblDPI;
        private TrackBar trackBar1;
        private Button btnFromAttach;
        private TextBox txtAttachID;
        private GroupBox groupBox3;
        private Label label5;
    }
}
