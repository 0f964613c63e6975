namespace ALTENIX.PL
{
    partial class frmGetAttach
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetAttach));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOne = new System.Windows.Forms.Label();
            this.lblTow = new System.Windows.Forms.Label();
            this.lblFour = new System.Windows.Forms.Label();
            this.btnTow = new System.Windows.Forms.Button();
            this.btnFour = new System.Windows.Forms.Button();
            this.btnOne = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNine = new System.Windows.Forms.Button();
            this.lblNine = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Location = new System.Drawing.Point(108, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 17);
            this.label1.TabIndex = 47;
            this.label1.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(222, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 17);
            this.label2.TabIndex = 48;
            this.label2.Text = "1X2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(343, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 49;
            this.label3.Text = "2X2";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 23);
            this.label4.TabIndex = 50;
            this.label4.Text = "كيف تريد طباعة المرفقات ؟                  ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOne
            // 
            this.lblOne.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblOne.Location = new System.Drawing.Point(57, 37);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new System.Drawing.Size(110, 71);
            this.lblOne.TabIndex = 51;
            // 
            // lblTow
            // 
            this.lblTow.BackColor = System.Drawing.Color.White;
            this.lblTow.Location = new System.Drawing.Point(182, 37);
            this.lblTow.Name = "lblTow";
            this.lblTow.Size = new System.Drawing.Size(110, 71);
            this.lblTow.TabIndex = 52;
            // 
            // lblFour
            // 
            this.lblFour.BackColor = System.Drawing.Color.White;
            this.lblFour.Location = new System.Drawing.Point(303, 37);
            this.lblFour.Name = "lblFour";
            this.lblFour.Size = new System.Drawing.Size(110, 71);
            this.lblFour.TabIndex = 53;
            // 
            // btnTow
            // 
            this.btnTow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTow.BackgroundImage")));
            this.btnTow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTow.Location = new System.Drawing.Point(186, 40);
            this.btnTow.Name = "btnTow";
            this.btnTow.Size = new System.Drawing.Size(102, 65);
            this.btnTow.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnTow, "صورتين لكل صفحة");
            this.btnTow.UseVisualStyleBackColor = true;
            this.btnTow.Click += new System.EventHandler(this.btnTow_Click);
            // 
            // btnFour
            // 
            this.btnFour.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFour.BackgroundImage")));
            this.btnFour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFour.Location = new System.Drawing.Point(307, 40);
            this.btnFour.Name = "btnFour";
            this.btnFour.Size = new System.Drawing.Size(102, 65);
            this.btnFour.TabIndex = 21;
            this.toolTip1.SetToolTip(this.btnFour, "اربع صور لكل صفحة");
            this.btnFour.UseVisualStyleBackColor = true;
            this.btnFour.Click += new System.EventHandler(this.btnFour_Click);
            // 
            // btnOne
            // 
            this.btnOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOne.BackgroundImage")));
            this.btnOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOne.Location = new System.Drawing.Point(61, 40);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(102, 65);
            this.btnOne.TabIndex = 20;
            this.toolTip1.SetToolTip(this.btnOne, "صورة لكل صفحة");
            this.btnOne.UseVisualStyleBackColor = true;
            this.btnOne.Click += new System.EventHandler(this.btnOne_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(467, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 57;
            this.label5.Text = "3X3";
            // 
            // btnNine
            // 
            this.btnNine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNine.BackgroundImage")));
            this.btnNine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNine.Location = new System.Drawing.Point(430, 40);
            this.btnNine.Name = "btnNine";
            this.btnNine.Size = new System.Drawing.Size(102, 65);
            this.btnNine.TabIndex = 56;
            this.toolTip1.SetToolTip(this.btnNine, "تسع صور لكل صفحة");
            this.btnNine.UseVisualStyleBackColor = true;
            this.btnNine.Click += new System.EventHandler(this.btnNine_Click);
            // 
            // lblNine
            // 
            this.lblNine.BackColor = System.Drawing.Color.White;
            this.lblNine.Location = new System.Drawing.Point(426, 37);
            this.lblNine.Name = "lblNine";
            this.lblNine.Size = new System.Drawing.Size(110, 71);
            this.lblNine.TabIndex = 58;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(594, 17);
            this.label6.TabIndex = 93;
            this.label6.Text = "ملاحظة:يسمح البرنامج بطباعة المرفقات من نوع صورة اما امتدادات الملفات الاخرى سيتم تجاهلها أثناء عملية الطباعة";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(319, 190);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 95;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Location = new System.Drawing.Point(160, 190);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(115, 31);
            this.btnOk.TabIndex = 94;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmGetAttach
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(607, 231);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnNine);
            this.Controls.Add(this.lblNine);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTow);
            this.Controls.Add(this.btnFour);
            this.Controls.Add(this.btnOne);
            this.Controls.Add(this.lblOne);
            this.Controls.Add(this.lblTow);
            this.Controls.Add(this.lblFour);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetAttach";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "المرقات";
            this.Load += new System.EventHandler(this.frmGetAttach_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGetAttach_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Button btnFour;
        private System.Windows.Forms.Button btnTow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOne;
        private System.Windows.Forms.Label lblTow;
        private System.Windows.Forms.Label lblFour;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnNine;
        private System.Windows.Forms.Label lblNine;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
