namespace ALTENIX.PL
{
    partial class frmDocNovigatAttach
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocNovigatAttach));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRelodeAttach = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnBackAtt = new System.Windows.Forms.Button();
            this.btnNextAtt = new System.Windows.Forms.Button();
            this.txtPositionAtt = new System.Windows.Forms.Button();
            this.btnLastestAtt = new System.Windows.Forms.Button();
            this.btnfirstestAtt = new System.Windows.Forms.Button();
            this.lblMenu = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.OuterPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(359, 374);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // btnRelodeAttach
            // 
            this.btnRelodeAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRelodeAttach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRelodeAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRelodeAttach.Image = ((System.Drawing.Image)(resources.GetObject("btnRelodeAttach.Image")));
            this.btnRelodeAttach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRelodeAttach.Location = new System.Drawing.Point(64, 14);
            this.btnRelodeAttach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRelodeAttach.Name = "btnRelodeAttach";
            this.btnRelodeAttach.Size = new System.Drawing.Size(39, 35);
            this.btnRelodeAttach.TabIndex = 198;
            this.btnRelodeAttach.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRelodeAttach, "اعادة تحميل");
            this.btnRelodeAttach.UseVisualStyleBackColor = true;
            this.btnRelodeAttach.Click += new System.EventHandler(this.btnRelodeAttach_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.Image")));
            this.btnRotate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRotate.Location = new System.Drawing.Point(26, 14);
            this.btnRotate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(39, 35);
            this.btnRotate.TabIndex = 197;
            this.btnRotate.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRotate, "تدوير الصورة");
            this.btnRotate.UseVisualStyleBackColor = true;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnBackAtt
            // 
            this.btnBackAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBackAtt.Enabled = false;
            this.btnBackAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackAtt.Image = ((System.Drawing.Image)(resources.GetObject("btnBackAtt.Image")));
            this.btnBackAtt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackAtt.Location = new System.Drawing.Point(168, 14);
            this.btnBackAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBackAtt.Name = "btnBackAtt";
            this.btnBackAtt.Size = new System.Drawing.Size(39, 35);
            this.btnBackAtt.TabIndex = 194;
            this.toolTip1.SetToolTip(this.btnBackAtt, "المرفق السابق");
            this.btnBackAtt.UseVisualStyleBackColor = true;
            this.btnBackAtt.Click += new System.EventHandler(this.btnBackAtt_Click);
            // 
            // btnNextAtt
            // 
            this.btnNextAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextAtt.Enabled = false;
            this.btnNextAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextAtt.Image = ((System.Drawing.Image)(resources.GetObject("btnNextAtt.Image")));
            this.btnNextAtt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNextAtt.Location = new System.Drawing.Point(274, 14);
            this.btnNextAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNextAtt.Name = "btnNextAtt";
            this.btnNextAtt.Size = new System.Drawing.Size(39, 35);
            this.btnNextAtt.TabIndex = 195;
            this.toolTip1.SetToolTip(this.btnNextAtt, "المرفق التالي");
            this.btnNextAtt.UseVisualStyleBackColor = true;
            this.btnNextAtt.Click += new System.EventHandler(this.btnNextAtt_Click);
            // 
            // txtPositionAtt
            // 
            this.txtPositionAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPositionAtt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPositionAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPositionAtt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPositionAtt.Location = new System.Drawing.Point(206, 14);
            this.txtPositionAtt.Name = "txtPositionAtt";
            this.txtPositionAtt.Size = new System.Drawing.Size(69, 35);
            this.txtPositionAtt.TabIndex = 196;
            this.txtPositionAtt.UseVisualStyleBackColor = false;
            // 
            // btnLastestAtt
            // 
            this.btnLastestAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastestAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLastestAtt.Enabled = false;
            this.btnLastestAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastestAtt.Image = ((System.Drawing.Image)(resources.GetObject("btnLastestAtt.Image")));
            this.btnLastestAtt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLastestAtt.Location = new System.Drawing.Point(312, 14);
            this.btnLastestAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastestAtt.Name = "btnLastestAtt";
            this.btnLastestAtt.Size = new System.Drawing.Size(39, 35);
            this.btnLastestAtt.TabIndex = 192;
            this.btnLastestAtt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLastestAtt, "المرفق الأخير");
            this.btnLastestAtt.UseVisualStyleBackColor = true;
            this.btnLastestAtt.Click += new System.EventHandler(this.btnLastestAtt_Click);
            // 
            // btnfirstestAtt
            // 
            this.btnfirstestAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstestAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnfirstestAtt.Enabled = false;
            this.btnfirstestAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstestAtt.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstestAtt.Image")));
            this.btnfirstestAtt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnfirstestAtt.Location = new System.Drawing.Point(130, 14);
            this.btnfirstestAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstestAtt.Name = "btnfirstestAtt";
            this.btnfirstestAtt.Size = new System.Drawing.Size(39, 35);
            this.btnfirstestAtt.TabIndex = 193;
            this.btnfirstestAtt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnfirstestAtt, "المرفق الأول");
            this.btnfirstestAtt.UseVisualStyleBackColor = true;
            this.btnfirstestAtt.Click += new System.EventHandler(this.btnfirstestAtt_Click);
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMenu.ForeColor = System.Drawing.Color.White;
            this.lblMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMenu.Location = new System.Drawing.Point(0, 0);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(381, 17);
            this.lblMenu.TabIndex = 199;
            this.lblMenu.Text = "عارض الصور";
            this.lblMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRotate);
            this.panel1.Controls.Add(this.btnfirstestAtt);
            this.panel1.Controls.Add(this.btnRelodeAttach);
            this.panel1.Controls.Add(this.btnLastestAtt);
            this.panel1.Controls.Add(this.txtPositionAtt);
            this.panel1.Controls.Add(this.btnBackAtt);
            this.panel1.Controls.Add(this.btnNextAtt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 403);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 51);
            this.panel1.TabIndex = 200;
            // 
            // OuterPanel
            // 
            this.OuterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OuterPanel.AutoScroll = true;
            this.OuterPanel.BackColor = System.Drawing.SystemColors.Control;
            this.OuterPanel.Controls.Add(this.pictureBox1);
            this.OuterPanel.Location = new System.Drawing.Point(5, 20);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(370, 383);
            this.OuterPanel.TabIndex = 201;
            // 
            // frmDocNovigatAttach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 454);
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMenu);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmDocNovigatAttach";
            this.Text = "frmDocNovigatAttach";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDocNovigatAttach_FormClosing);
            this.Shown += new System.EventHandler(this.frmDocNovigatAttach_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.OuterPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button btnLastestAtt;
        public System.Windows.Forms.Button btnfirstestAtt;
        public System.Windows.Forms.Button btnRelodeAttach;
        public System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnBackAtt;
        private System.Windows.Forms.Button btnNextAtt;
        public System.Windows.Forms.Button txtPositionAtt;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel OuterPanel;
    }
}
