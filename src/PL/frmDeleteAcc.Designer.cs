namespace ALTENIX.PL
{
    partial class frmDeleteAcc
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
            this.lblEntBook = new System.Windows.Forms.Label();
            this.lblRecBook = new System.Windows.Forms.Label();
            this.lblPayBook = new System.Windows.Forms.Label();
            this.lblAllEntBook = new System.Windows.Forms.Label();
            this.lblAllBook = new System.Windows.Forms.Label();
            this.lblAllPayBook = new System.Windows.Forms.Label();
            this.lblAllrecBook = new System.Windows.Forms.Label();
            this.lblAccRecord = new System.Windows.Forms.Label();
            this.lblCash = new System.Windows.Forms.Label();
            this.lblAllChicInBook = new System.Windows.Forms.Label();
            this.lblChicInBook = new System.Windows.Forms.Label();
            this.lblAllChicOutBook = new System.Windows.Forms.Label();
            this.lblChicOutBook = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEntBook
            // 
            this.lblEntBook.AutoSize = true;
            this.lblEntBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblEntBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEntBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEntBook.Location = new System.Drawing.Point(24, 29);
            this.lblEntBook.Name = "lblEntBook";
            this.lblEntBook.Size = new System.Drawing.Size(94, 17);
            this.lblEntBook.TabIndex = 0;
            this.lblEntBook.Text = "دفاتر سندات القيد";
            this.lblEntBook.Click += new System.EventHandler(this.lblEntBook_Click);
            // 
            // lblRecBook
            // 
            this.lblRecBook.AutoSize = true;
            this.lblRecBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblRecBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRecBook.Location = new System.Drawing.Point(24, 47);
            this.lblRecBook.Name = "lblRecBook";
            this.lblRecBook.Size = new System.Drawing.Size(105, 17);
            this.lblRecBook.TabIndex = 1;
            this.lblRecBook.Text = "دفاتر سندات القبض";
            this.lblRecBook.Click += new System.EventHandler(this.lblRecBook_Click);
            // 
            // lblPayBook
            // 
            this.lblPayBook.AutoSize = true;
            this.lblPayBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblPayBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPayBook.Location = new System.Drawing.Point(24, 65);
            this.lblPayBook.Name = "lblPayBook";
            this.lblPayBook.Size = new System.Drawing.Size(109, 17);
            this.lblPayBook.TabIndex = 2;
            this.lblPayBook.Text = "دفاتر سندات الصرف";
            this.lblPayBook.Click += new System.EventHandler(this.lblPayBook_Click);
            // 
            // lblAllEntBook
            // 
            this.lblAllEntBook.AutoSize = true;
            this.lblAllEntBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllEntBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllEntBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllEntBook.Location = new System.Drawing.Point(175, 29);
            this.lblAllEntBook.Name = "lblAllEntBook";
            this.lblAllEntBook.Size = new System.Drawing.Size(167, 17);
            this.lblAllEntBook.TabIndex = 3;
            this.lblAllEntBook.Text = "تفريغ جماعي لدفاتر سندات القيد";
            this.lblAllEntBook.Click += new System.EventHandler(this.lblAllEntBook_Click);
            // 
            // lblAllBook
            // 
            this.lblAllBook.AutoSize = true;
            this.lblAllBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllBook.Location = new System.Drawing.Point(84, 177);
            this.lblAllBook.Name = "lblAllBook";
            this.lblAllBook.Size = new System.Drawing.Size(214, 17);
            this.lblAllBook.TabIndex = 4;
            this.lblAllBook.Text = "تفريغ جماعي لكل الدفاتر المحاسبة المالية";
            this.lblAllBook.Click += new System.EventHandler(this.lblAllBook_Click);
            // 
            // lblAllPayBook
            // 
            this.lblAllPayBook.AutoSize = true;
            this.lblAllPayBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllPayBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllPayBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllPayBook.Location = new System.Drawing.Point(175, 65);
            this.lblAllPayBook.Name = "lblAllPayBook";
            this.lblAllPayBook.Size = new System.Drawing.Size(186, 17);
            this.lblAllPayBook.TabIndex = 5;
            this.lblAllPayBook.Text = "تفريغ جماعي لدفاتر لسندات الصرف";
            this.lblAllPayBook.Click += new System.EventHandler(this.lblAllPayBook_Click);
            // 
            // lblAllrecBook
            // 
            this.lblAllrecBook.AutoSize = true;
            this.lblAllrecBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllrecBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllrecBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllrecBook.Location = new System.Drawing.Point(175, 47);
            this.lblAllrecBook.Name = "lblAllrecBook";
            this.lblAllrecBook.Size = new System.Drawing.Size(182, 17);
            this.lblAllrecBook.TabIndex = 6;
            this.lblAllrecBook.Text = "تفريغ جماعي لدفاتر لسندات القبض";
            this.lblAllrecBook.Click += new System.EventHandler(this.lblAllrecBook_Click);
            // 
            // lblAccRecord
            // 
            this.lblAccRecord.AutoSize = true;
            this.lblAccRecord.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAccRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAccRecord.Location = new System.Drawing.Point(84, 194);
            this.lblAccRecord.Name = "lblAccRecord";
            this.lblAccRecord.Size = new System.Drawing.Size(167, 17);
            this.lblAccRecord.TabIndex = 25;
            this.lblAccRecord.Text = "تفريغ جماعي لبطاقات الحسابات";
            this.lblAccRecord.Click += new System.EventHandler(this.lblAccRecord_Click);
            // 
            // lblCash
            // 
            this.lblCash.AutoSize = true;
            this.lblCash.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCash.Location = new System.Drawing.Point(84, 160);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(114, 17);
            this.lblCash.TabIndex = 31;
            this.lblCash.Text = "تفريغ يومية الصندوق";
            this.lblCash.Click += new System.EventHandler(this.lblCash_Click);
            // 
            // lblAllChicInBook
            // 
            this.lblAllChicInBook.AutoSize = true;
            this.lblAllChicInBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllChicInBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllChicInBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllChicInBook.Location = new System.Drawing.Point(175, 83);
            this.lblAllChicInBook.Name = "lblAllChicInBook";
            this.lblAllChicInBook.Size = new System.Drawing.Size(159, 17);
            this.lblAllChicInBook.TabIndex = 34;
            this.lblAllChicInBook.Text = "تفريغ جماعي لدفاتر شيك قبض";
            this.lblAllChicInBook.Click += new System.EventHandler(this.lblAllChicInBook_Click);
            // 
            // lblChicInBook
            // 
            this.lblChicInBook.AutoSize = true;
            this.lblChicInBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblChicInBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChicInBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblChicInBook.Location = new System.Drawing.Point(24, 83);
            this.lblChicInBook.Name = "lblChicInBook";
            this.lblChicInBook.Size = new System.Drawing.Size(132, 17);
            this.lblChicInBook.TabIndex = 33;
            this.lblChicInBook.Text = "دفاتر اشعارات شيك قبض";
            this.lblChicInBook.Click += new System.EventHandler(this.lblChicInBook_Click);
            // 
            // lblAllChicOutBook
            // 
            this.lblAllChicOutBook.AutoSize = true;
            this.lblAllChicOutBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllChicOutBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllChicOutBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllChicOutBook.Location = new System.Drawing.Point(175, 101);
            this.lblAllChicOutBook.Name = "lblAllChicOutBook";
            this.lblAllChicOutBook.Size = new System.Drawing.Size(163, 17);
            this.lblAllChicOutBook.TabIndex = 38;
            this.lblAllChicOutBook.Text = "تفريغ جماعي لدفاتر شيك صرف";
            this.lblAllChicOutBook.Click += new System.EventHandler(this.lblAllChicOutBook_Click);
            // 
            // lblChicOutBook
            // 
            this.lblChicOutBook.AutoSize = true;
            this.lblChicOutBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblChicOutBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChicOutBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblChicOutBook.Location = new System.Drawing.Point(24, 101);
            this.lblChicOutBook.Name = "lblChicOutBook";
            this.lblChicOutBook.Size = new System.Drawing.Size(136, 17);
            this.lblChicOutBook.TabIndex = 37;
            this.lblChicOutBook.Text = "دفاتر اشعارات شيك صرف";
            this.lblChicOutBook.Click += new System.EventHandler(this.lblChicOutBook_Click);
            // 
            // frmDeleteAcc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(375, 270);
            this.Controls.Add(this.lblAllChicOutBook);
            this.Controls.Add(this.lblChicOutBook);
            this.Controls.Add(this.lblAllChicInBook);
            this.Controls.Add(this.lblChicInBook);
            this.Controls.Add(this.lblCash);
            this.Controls.Add(this.lblAccRecord);
            this.Controls.Add(this.lblAllrecBook);
            this.Controls.Add(this.lblAllPayBook);
            this.Controls.Add(this.lblAllBook);
            this.Controls.Add(this.lblAllEntBook);
            this.Controls.Add(this.lblPayBook);
            this.Controls.Add(this.lblRecBook);
            this.Controls.Add(this.lblEntBook);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteAcc";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تفريغ المحاسبة المالية";
            this.Load += new System.EventHandler(this.frmDeleteAcc_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeleteAcc_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEntBook;
        private System.Windows.Forms.Label lblRecBook;
        private System.Windows.Forms.Label lblPayBook;
        private System.Windows.Forms.Label lblAllEntBook;
        private System.Windows.Forms.Label lblAllBook;
        private System.Windows.Forms.Label lblAllPayBook;
        private System.Windows.Forms.Label lblAllrecBook;
        private System.Windows.Forms.Label lblAccRecord;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblAllChicInBook;
        private System.Windows.Forms.Label lblChicInBook;
        private System.Windows.Forms.Label lblAllChicOutBook;
        private System.Windows.Forms.Label lblChicOutBook;
    }
}
