namespace ALTENIX.PL
{
    partial class frmDocNovigate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocNovigate));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRelodeAttach = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnBackAtt = new System.Windows.Forms.Button();
            this.btnNextAtt = new System.Windows.Forms.Button();
            this.txtPositionAtt = new System.Windows.Forms.Button();
            this.btnLastestAtt = new System.Windows.Forms.Button();
            this.btnfirstestAtt = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.OuterPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.OuterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(717, 492);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 207;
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
            this.btnRelodeAttach.Location = new System.Drawing.Point(591, 507);
            this.btnRelodeAttach.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRelodeAttach.Name = "btnRelodeAttach";
            this.btnRelodeAttach.Size = new System.Drawing.Size(39, 35);
            this.btnRelodeAttach.TabIndex = 206;
            this.btnRelodeAttach.TabStop = false;
            this.btnRelodeAttach.UseVisualStyleBackColor = true;
            this.btnRelodeAttach.Click += new System.EventHandler(this.btnRelodeAttach_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.Image")));
            this.btnRotate.Location = new System.Drawing.Point(629, 507);
            this.btnRotate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(39, 35);
            this.btnRotate.TabIndex = 205;
            this.btnRotate.TabStop = false;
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
            this.btnBackAtt.Location = new System.Drawing.Point(388, 506);
            this.btnBackAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBackAtt.Name = "btnBackAtt";
            this.btnBackAtt.Size = new System.Drawing.Size(39, 35);
            this.btnBackAtt.TabIndex = 202;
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
            this.btnNextAtt.Location = new System.Drawing.Point(282, 506);
            this.btnNextAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNextAtt.Name = "btnNextAtt";
            this.btnNextAtt.Size = new System.Drawing.Size(39, 35);
            this.btnNextAtt.TabIndex = 203;
            this.btnNextAtt.UseVisualStyleBackColor = true;
            this.btnNextAtt.Click += new System.EventHandler(this.btnNextAtt_Click);
            // 
            // txtPositionAtt
            // 
            this.txtPositionAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPositionAtt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPositionAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPositionAtt.Location = new System.Drawing.Point(320, 506);
            this.txtPositionAtt.Name = "txtPositionAtt";
            this.txtPositionAtt.Size = new System.Drawing.Size(69, 35);
            this.txtPositionAtt.TabIndex = 204;
            this.txtPositionAtt.UseVisualStyleBackColor = false;
            // 
            // btnLastestAtt
            // 
            this.btnLastestAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastestAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLastestAtt.Enabled = false;
            this.btnLastestAtt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastestAtt.Image = ((System.Drawing.Image)(resources.GetObject("btnLastestAtt.Image")));
            this.btnLastestAtt.Location = new System.Drawing.Point(244, 506);
            this.btnLastestAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastestAtt.Name = "btnLastestAtt";
            this.btnLastestAtt.Size = new System.Drawing.Size(39, 35);
            this.btnLastestAtt.TabIndex = 200;
            this.btnLastestAtt.TabStop = false;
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
            this.btnfirstestAtt.Location = new System.Drawing.Point(426, 506);
            this.btnfirstestAtt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstestAtt.Name = "btnfirstestAtt";
            this.btnfirstestAtt.Size = new System.Drawing.Size(39, 35);
            this.btnfirstestAtt.TabIndex = 201;
            this.btnfirstestAtt.TabStop = false;
            this.btnfirstestAtt.UseVisualStyleBackColor = true;
            this.btnfirstestAtt.Click += new System.EventHandler(this.btnfirstestAtt_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(553, 507);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 208;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ الملف المحدد على جهاز الكمبيوتر");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(515, 507);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 209;
            this.btnPrint.TabStop = false;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // OuterPanel
            // 
            this.OuterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OuterPanel.AutoScroll = true;
            this.OuterPanel.BackColor = System.Drawing.SystemColors.Control;
            this.OuterPanel.Controls.Add(this.pictureBox1);
            this.OuterPanel.Location = new System.Drawing.Point(1, 2);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(720, 498);
            this.OuterPanel.TabIndex = 210;
            // 
            // frmDocNovigate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 553);
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRelodeAttach);
            this.Controls.Add(this.btnRotate);
            this.Controls.Add(this.btnBackAtt);
            this.Controls.Add(this.btnNextAtt);
            this.Controls.Add(this.txtPositionAtt);
            this.Controls.Add(this.btnLastestAtt);
            this.Controls.Add(this.btnfirstestAtt);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocNovigate";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عارض الصور";
            this.Load += new System.EventHandler(this.frmDocNovigate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDocNovigate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.OuterPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button btnRelodeAttach;
        public System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnBackAtt;
        private System.Windows.Forms.Button btnNextAtt;
        public System.Windows.Forms.Button txtPositionAtt;
        public System.Windows.Forms.Button btnLastestAtt;
        public System.Windows.Forms.Button btnfirstestAtt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Panel OuterPanel;
    }
}
