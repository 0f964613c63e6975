namespace ALTENIX.PL
{
    partial class frmRecovery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecovery));
            this.button1 = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.databases = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnRestorFromCloud = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(421, 273);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 36);
            this.button1.TabIndex = 5;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(42, 273);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(373, 25);
            this.txtFolder.TabIndex = 4;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gray;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(38, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(424, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "استعادة النسخ الاحتياطي لقاعدة البيانات";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(39, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 16);
            this.label1.TabIndex = 45;
            this.label1.Text = "من الملف";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // databases
            // 
            this.databases.FormattingEnabled = true;
            this.databases.ItemHeight = 17;
            this.databases.Location = new System.Drawing.Point(39, 27);
            this.databases.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.databases.Name = "databases";
            this.databases.Size = new System.Drawing.Size(424, 225);
            this.databases.TabIndex = 44;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(110, 382);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(271, 28);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "الغـــاء            Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter_1);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave_1);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(110, 342);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(271, 28);
            this.btnOk.TabIndex = 47;
            this.btnOk.Text = "الاستعادة  الآن    Recovery Now  ";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
            this.btnOk.MouseEnter += new System.EventHandler(this.btnOk_MouseEnter_1);
            this.btnOk.MouseLeave += new System.EventHandler(this.btnOk_MouseLeave_1);
            // 
            // btnRestorFromCloud
            // 
            this.btnRestorFromCloud.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnRestorFromCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRestorFromCloud.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestorFromCloud.Image = ((System.Drawing.Image)(resources.GetObject("btnRestorFromCloud.Image")));
            this.btnRestorFromCloud.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestorFromCloud.Location = new System.Drawing.Point(110, 303);
            this.btnRestorFromCloud.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRestorFromCloud.Name = "btnRestorFromCloud";
            this.btnRestorFromCloud.Size = new System.Drawing.Size(271, 28);
            this.btnRestorFromCloud.TabIndex = 49;
            this.btnRestorFromCloud.Text = "الاستعادة من سحابة زمرد";
            this.btnRestorFromCloud.UseVisualStyleBackColor = true;
            this.btnRestorFromCloud.Click += new System.EventHandler(this.btnRestorFromCloud_Click);
            // 
            // frmRecovery
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(500, 420);
            this.Controls.Add(this.btnRestorFromCloud);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.databases);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtFolder);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRecovery";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "استعادة النسخ الاحتياطي";
            this.Load += new System.EventHandler(this.frmRecovery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox databases;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnRestorFromCloud;
    }
}
