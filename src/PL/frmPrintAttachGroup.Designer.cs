namespace ALTENIX.PL
{
    partial class frmPrintAttachGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintAttachGroup));
            this.btnDoc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelectRange = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNine = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTow = new System.Windows.Forms.Button();
            this.btnFour = new System.Windows.Forms.Button();
            this.btnOne = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFrom1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTo1 = new System.Windows.Forms.TextBox();
            this.txtTo2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFrom2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTo3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFrom3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTo4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFrom4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDoc
            // 
            this.btnDoc.Location = new System.Drawing.Point(63, 50);
            this.btnDoc.Name = "btnDoc";
            this.btnDoc.Size = new System.Drawing.Size(159, 26);
            this.btnDoc.TabIndex = 1;
            this.btnDoc.UseVisualStyleBackColor = true;
            this.btnDoc.Click += new System.EventHandler(this.btnDoc_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "طباعة جماعية للمستند";
            // 
            // btnSelectRange
            // 
            this.btnSelectRange.Location = new System.Drawing.Point(228, 50);
            this.btnSelectRange.Name = "btnSelectRange";
            this.btnSelectRange.Size = new System.Drawing.Size(159, 26);
            this.btnSelectRange.TabIndex = 3;
            this.btnSelectRange.Text = "تحديد مجال الطباعة";
            this.btnSelectRange.UseVisualStyleBackColor = true;
            this.btnSelectRange.Click += new System.EventHandler(this.btnSelectRange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(236, 519);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 31);
            this.btnCancel.TabIndex = 124;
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
            this.btnOk.Location = new System.Drawing.Point(78, 519);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(116, 31);
            this.btnOk.TabIndex = 123;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Location = new System.Drawing.Point(65, 467);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 132;
            this.label5.Text = "3X3";
            // 
            // btnNine
            // 
            this.btnNine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNine.BackgroundImage")));
            this.btnNine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNine.Location = new System.Drawing.Point(28, 399);
            this.btnNine.Name = "btnNine";
            this.btnNine.Size = new System.Drawing.Size(102, 65);
            this.btnNine.TabIndex = 131;
            this.btnNine.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Location = new System.Drawing.Point(64, 371);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 130;
            this.label3.Text = "2X2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Location = new System.Drawing.Point(64, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 17);
            this.label2.TabIndex = 129;
            this.label2.Text = "1X2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Location = new System.Drawing.Point(75, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 17);
            this.label4.TabIndex = 128;
            this.label4.Text = "1";
            // 
            // btnTow
            // 
            this.btnTow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTow.BackgroundImage")));
            this.btnTow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTow.Location = new System.Drawing.Point(28, 204);
            this.btnTow.Name = "btnTow";
            this.btnTow.Size = new System.Drawing.Size(102, 65);
            this.btnTow.TabIndex = 127;
            this.btnTow.UseVisualStyleBackColor = true;
            // 
            // btnFour
            // 
            this.btnFour.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFour.BackgroundImage")));
            this.btnFour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFour.Location = new System.Drawing.Point(28, 303);
            this.btnFour.Name = "btnFour";
            this.btnFour.Size = new System.Drawing.Size(102, 65);
            this.btnFour.TabIndex = 126;
            this.btnFour.UseVisualStyleBackColor = true;
            // 
            // btnOne
            // 
            this.btnOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOne.BackgroundImage")));
            this.btnOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOne.Location = new System.Drawing.Point(28, 110);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(102, 65);
            this.btnOne.TabIndex = 125;
            this.btnOne.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(145, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 17);
            this.label6.TabIndex = 133;
            this.label6.Text = "في المجال من";
            // 
            // txtFrom1
            // 
            this.txtFrom1.Location = new System.Drawing.Point(226, 130);
            this.txtFrom1.Name = "txtFrom1";
            this.txtFrom1.Size = new System.Drawing.Size(67, 25);
            this.txtFrom1.TabIndex = 134;
            this.txtFrom1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrom1.Leave += new System.EventHandler(this.txtFrom1_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(299, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 17);
            this.label7.TabIndex = 135;
            this.label7.Text = "الى";
            // 
            // txtTo1
            // 
            this.txtTo1.Location = new System.Drawing.Point(329, 130);
            this.txtTo1.Name = "txtTo1";
            this.txtTo1.Size = new System.Drawing.Size(67, 25);
            this.txtTo1.TabIndex = 136;
            this.txtTo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTo1.Leave += new System.EventHandler(this.txtTo1_Leave);
            // 
            // txtTo2
            // 
            this.txtTo2.Location = new System.Drawing.Point(329, 225);
            this.txtTo2.Name = "txtTo2";
            this.txtTo2.Size = new System.Drawing.Size(67, 25);
            this.txtTo2.TabIndex = 140;
            this.txtTo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTo2.Leave += new System.EventHandler(this.txtTo2_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(299, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 17);
            this.label8.TabIndex = 139;
            this.label8.Text = "الى";
            // 
            // txtFrom2
            // 
            this.txtFrom2.Location = new System.Drawing.Point(226, 225);
            this.txtFrom2.Name = "txtFrom2";
            this.txtFrom2.Size = new System.Drawing.Size(67, 25);
            this.txtFrom2.TabIndex = 138;
            this.txtFrom2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrom2.Leave += new System.EventHandler(this.txtFrom2_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(145, 229);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 17);
            this.label9.TabIndex = 137;
            this.label9.Text = "في المجال من";
            // 
            // txtTo3
            // 
            this.txtTo3.Location = new System.Drawing.Point(329, 324);
            this.txtTo3.Name = "txtTo3";
            this.txtTo3.Size = new System.Drawing.Size(67, 25);
            this.txtTo3.TabIndex = 144;
            this.txtTo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTo3.Leave += new System.EventHandler(this.txtTo3_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(299, 328);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 17);
            this.label10.TabIndex = 143;
            this.label10.Text = "الى";
            // 
            // txtFrom3
            // 
            this.txtFrom3.Location = new System.Drawing.Point(226, 324);
            this.txtFrom3.Name = "txtFrom3";
            this.txtFrom3.Size = new System.Drawing.Size(67, 25);
            this.txtFrom3.TabIndex = 142;
            this.txtFrom3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrom3.Leave += new System.EventHandler(this.txtFrom3_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(145, 328);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 17);
            this.label11.TabIndex = 141;
            this.label11.Text = "في المجال من";
            // 
            // txtTo4
            // 
            this.txtTo4.Location = new System.Drawing.Point(329, 420);
            this.txtTo4.Name = "txtTo4";
            this.txtTo4.Size = new System.Drawing.Size(67, 25);
            this.txtTo4.TabIndex = 148;
            this.txtTo4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTo4.Leave += new System.EventHandler(this.txtTo4_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(299, 424);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 17);
            this.label12.TabIndex = 147;
            this.label12.Text = "الى";
            // 
            // txtFrom4
            // 
            this.txtFrom4.Location = new System.Drawing.Point(226, 420);
            this.txtFrom4.Name = "txtFrom4";
            this.txtFrom4.Size = new System.Drawing.Size(67, 25);
            this.txtFrom4.TabIndex = 146;
            this.txtFrom4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFrom4.Leave += new System.EventHandler(this.txtFrom4_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(145, 424);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 17);
            this.label13.TabIndex = 145;
            this.label13.Text = "في المجال من";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Location = new System.Drawing.Point(25, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(185, 23);
            this.label14.TabIndex = 149;
            this.label14.Text = "كيف تريد طباعة المرفقات ؟                  ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Location = new System.Drawing.Point(15, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 413);
            this.panel1.TabIndex = 150;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(0, 114);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(400, 3);
            this.label15.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(0, 207);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(400, 3);
            this.label16.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(16, 392);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(400, 3);
            this.label17.TabIndex = 151;
            // 
            // frmPrintAttachGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 561);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtTo4);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtFrom4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTo3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtFrom3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTo2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFrom2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTo1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFrom1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnNine);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnTow);
            this.Controls.Add(this.btnFour);
            this.Controls.Add(this.btnOne);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSelectRange);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDoc);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintAttachGroup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "طباعة جماعية للمرفقات";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintAttachGroup_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintAttachGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintAttachGroup_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnDoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelectRange;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnNine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnTow;
        private System.Windows.Forms.Button btnFour;
        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFrom1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTo1;
        private System.Windows.Forms.TextBox txtTo2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFrom2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTo3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtFrom3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTo4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFrom4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
    }
}
