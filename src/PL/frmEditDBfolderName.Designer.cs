namespace ALTENIX.PL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmEditDBfolderName : Form
    {
        private Button btnCancel;
        private Button btnOk;
        public TextBox txtFolderName;
        private Label label1;
        private Button btnBrows1;
        private Label lblDB;
        public TextBox txtDBName;
        public bool select = false, ISBD = false;
        private IContainer components = null;

        public frmEditDBfolderName()
        {
            this.InitializeComponent();
        }

        private void btnBrows1_Click(object sender, EventArgs e)
        {
            frmGetDB bd = new frmGetDB();

            if (Properties.Settings.Default.language == "ar")
                bd.Text = " قاعدة البيانات";

            if (Properties.Settings.Default.language == "en")
                bd.Text = " Database";

            bd.ShowDialog();
            if (bd.select == 1)
                txtDBName.Text = bd.databases.SelectedItem.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEditDBfolderName_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();

            KeyPreview = true;

            if (!ISBD)
            {
                lblDB.Visible = false;
                txtDBName.Visible = false;
                btnBrows1.Visible = false;
            }
        }

        private void frmEditDBfolderName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFolderName.Text.Trim()))
            {
                PL.frmOK.Ok.lblText.Text = "يجب تحديد الاسم\nName must be specified";
                PL.frmOK.Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.Ok.ShowDialog();
                txtFolderName.Focus();
            }
            else if (string.IsNullOrEmpty(txtDBName.Text.Trim()) && ISBD)
            {
                PL.frmOK.Ok.lblText.Text = "يجب تحديد قاعدة البيانات\nThe database must be specified";
                PL.frmOK.Ok.lblText.ForeColor = Color.Red;
                PL.frmOK.Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                PL.frmOK.Ok.ShowDialog();
                txtDBName.Focus();
            }
            else
            {
                select = true;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditDBfolderName));
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.txtFolderName = new TextBox();
            this.label1 = new Label();
            this.btnBrows1 = new Button();
            this.txtDBName = new TextBox();
            this.lblDB = new Label();
            base.SuspendLayout();
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            resources.ApplyResources(this.txtFolderName, "txtFolderName");
            this.txtFolderName.Name = "txtFolderName";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.btnBrows1, "btnBrows1");
            this.btnBrows1.Name = "btnBrows1";
            this.btnBrows1.UseVisualStyleBackColor = true;
            this.btnBrows1.Click += new EventHandler(this.btnBrows1_Click);
            resources.ApplyResources(this.txtDBName, "txtDBName");
            this.txtDBName.BackColor = Color.White;
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = true;
            resources.ApplyResources(this.lblDB, "lblDB");
            this.lblDB.Name = "lblDB";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnBrows1);
            base.Controls.Add(this.txtDBName);
            base.Controls.Add(this.lblDB);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.txtFolderName);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEditDBfolderName";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.frmEditDBfolderName_Load);
            base.KeyDown += new KeyEventHandler(this.frmEditDBfolderName_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
