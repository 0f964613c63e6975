/*
 * Shows a modal two-button question and reports the choice through select. Callers set lblText,
 * call ShowDialog and read select afterwards. Enter and Escape map to the two buttons, which swap
 * images under the mouse. A static frm holds a shared instance, which get_TowBtn creates on
 * demand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public class frmTowBtn : Form
    {
        /// <summary>
        /// Holds the first constructed instance, or the one get_TowBtn builds; frm_closed resets it
        /// to null.
        /// </summary>
        public static frmTowBtn frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Returns the shared instance, building a new form only when frm is null.
        /// </summary>
        public static frmTowBtn get_TowBtn
        {
            get
            {
                if (frm == null) { frm = new frmTowBtn(); }
                return frm;
            }
        }

        /// <summary>
        /// select is 1 only after OK and 0 after Cancel. Escape acts as Cancel, so it also sets
        /// select to 0.
        /// </summary>
        public int select = 0;
        public Button btnOK;
        public Label lblText;
        public Button btnCancel;
        private IContainer components = null;

        public frmTowBtn()
        {
            InitializeComponent();
            // Only an instance built while frm is null registers itself; later ones, such as a
            // caller's own field, leave frm unchanged.
            if (frm == null) frm = this;
        }

        private void frmTowBtn_Load(object sender, EventArgs e)
        {
            BringToFront();
            KeyPreview = true;
            // Removing the control box drops the title-bar close button, leaving the buttons,
            // Enter and Escape to close the dialog.
            ControlBox = false;
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            select = 1;
            Close();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            select = 0;
            Close();
        }

        private void btn1_MouseEnter(object sender, EventArgs e)
        {
            btnOK.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btn1_MouseLeave(object sender, EventArgs e)
        {
            btnOK.BackgroundImage = ALTENIX.Properties.Resources.yes3;
        }

        private void btn2_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btn2_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes3;
        }

        private void frmTowBtn_Shown(object sender, EventArgs e)
        {
            // Focusing OK makes a bare Enter accept, and TopMost with BringToFront keeps the
            // question above other forms.
            ActiveControl = btnOK;
            TopMost = true;
            BringToFront();
            Focus();
        }

        private void frmTowBtn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnOK.PerformClick();
            // Escape calls the Cancel handler directly instead of PerformClick, which sets select
            // to 0 just the same.
            if (e.KeyCode == Keys.Escape)
                btn2_Click(sender, e);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTowBtn));
            btnOK = new Button();
            lblText = new Label();
            btnCancel = new Button();
            SuspendLayout();
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.BackColor = SystemColors.ButtonFace;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btn1_Click);
            btnOK.MouseEnter += new EventHandler(btn1_MouseEnter);
            btnOK.MouseLeave += new EventHandler(btn1_MouseLeave);
            resources.ApplyResources(lblText, "lblText");
            lblText.BackColor = SystemColors.ButtonFace;
            lblText.BorderStyle = BorderStyle.Fixed3D;
            lblText.Name = "lblText";
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btn2_Click);
            btnCancel.MouseEnter += new EventHandler(btn2_MouseEnter);
            btnCancel.MouseLeave += new EventHandler(btn2_MouseLeave);
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ButtonFace;
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblText);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTowBtn";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = true;
            Load += new EventHandler(frmTowBtn_Load);
            Shown += new EventHandler(frmTowBtn_Shown);
            KeyDown += new KeyEventHandler(frmTowBtn_KeyDown);
            ResumeLayout(false);
        }
    }
}
