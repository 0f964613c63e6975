namespace ALTENIX.PL.AltenixSync
{
    partial class frmSyncSet2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncSet2));
            this.btnSyncCardFromCenter = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSyncRecFromBrunch = new System.Windows.Forms.Button();
            this.btnSyncCardToBrunch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSyncRecToCenter = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSyncCardFromCenter
            // 
            this.btnSyncCardFromCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSyncCardFromCenter.BackgroundImage")));
            this.btnSyncCardFromCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSyncCardFromCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncCardFromCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncCardFromCenter.Image")));
            this.btnSyncCardFromCenter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncCardFromCenter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSyncCardFromCenter.Location = new System.Drawing.Point(42, 19);
            this.btnSyncCardFromCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSyncCardFromCenter.Name = "btnSyncCardFromCenter";
            this.btnSyncCardFromCenter.Size = new System.Drawing.Size(185, 39);
            this.btnSyncCardFromCenter.TabIndex = 111;
            this.btnSyncCardFromCenter.TabStop = false;
            this.btnSyncCardFromCenter.Text = "مزامنة البطاقات من المركز";
            this.btnSyncCardFromCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncCardFromCenter.UseVisualStyleBackColor = true;
            this.btnSyncCardFromCenter.Click += new System.EventHandler(this.btnSyncCardFromCenter_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSyncRecFromBrunch);
            this.panel1.Controls.Add(this.btnSyncCardToBrunch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(77, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 118);
            this.panel1.TabIndex = 112;
            // 
            // btnSyncRecFromBrunch
            // 
            this.btnSyncRecFromBrunch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSyncRecFromBrunch.BackgroundImage")));
            this.btnSyncRecFromBrunch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSyncRecFromBrunch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncRecFromBrunch.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncRecFromBrunch.Image")));
            this.btnSyncRecFromBrunch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncRecFromBrunch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSyncRecFromBrunch.Location = new System.Drawing.Point(35, 62);
            this.btnSyncRecFromBrunch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSyncRecFromBrunch.Name = "btnSyncRecFromBrunch";
            this.btnSyncRecFromBrunch.Size = new System.Drawing.Size(190, 39);
            this.btnSyncRecFromBrunch.TabIndex = 112;
            this.btnSyncRecFromBrunch.TabStop = false;
            this.btnSyncRecFromBrunch.Text = "مزامنة السجلات من الفروع";
            this.btnSyncRecFromBrunch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncRecFromBrunch.UseVisualStyleBackColor = true;
            this.btnSyncRecFromBrunch.Click += new System.EventHandler(this.btnSyncRecFromBrunch_Click);
            // 
            // btnSyncCardToBrunch
            // 
            this.btnSyncCardToBrunch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSyncCardToBrunch.BackgroundImage")));
            this.btnSyncCardToBrunch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSyncCardToBrunch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncCardToBrunch.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncCardToBrunch.Image")));
            this.btnSyncCardToBrunch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncCardToBrunch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSyncCardToBrunch.Location = new System.Drawing.Point(35, 19);
            this.btnSyncCardToBrunch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSyncCardToBrunch.Name = "btnSyncCardToBrunch";
            this.btnSyncCardToBrunch.Size = new System.Drawing.Size(190, 39);
            this.btnSyncCardToBrunch.TabIndex = 112;
            this.btnSyncCardToBrunch.TabStop = false;
            this.btnSyncCardToBrunch.Text = "مزامنة البطاقات الى الفروع";
            this.btnSyncCardToBrunch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncCardToBrunch.UseVisualStyleBackColor = true;
            this.btnSyncCardToBrunch.Click += new System.EventHandler(this.btnSyncCardToBrunch_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "أوامر المركز";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnSyncRecToCenter);
            this.panel2.Controls.Add(this.btnSyncCardFromCenter);
            this.panel2.Location = new System.Drawing.Point(357, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 118);
            this.panel2.TabIndex = 113;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label2.Location = new System.Drawing.Point(-1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(258, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "أوامر الفروع";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSyncRecToCenter
            // 
            this.btnSyncRecToCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSyncRecToCenter.BackgroundImage")));
            this.btnSyncRecToCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSyncRecToCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSyncRecToCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnSyncRecToCenter.Image")));
            this.btnSyncRecToCenter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSyncRecToCenter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSyncRecToCenter.Location = new System.Drawing.Point(42, 62);
            this.btnSyncRecToCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSyncRecToCenter.Name = "btnSyncRecToCenter";
            this.btnSyncRecToCenter.Size = new System.Drawing.Size(185, 39);
            this.btnSyncRecToCenter.TabIndex = 111;
            this.btnSyncRecToCenter.TabStop = false;
            this.btnSyncRecToCenter.Text = "مزامنة السجلات الى المركز";
            this.btnSyncRecToCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSyncRecToCenter.UseVisualStyleBackColor = true;
            this.btnSyncRecToCenter.Click += new System.EventHandler(this.btnSyncRecToCenter_Click);
            // 
            // frmSyncSet2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 293);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmSyncSet2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "frmSyncSet2";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSyncCardFromCenter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSyncCardToBrunch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSyncRecFromBrunch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSyncRecToCenter;
    }
}
