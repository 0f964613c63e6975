/*
 * Collects the code, name and type for a new account on a borderless form and warns about
 * duplicates as the user leaves each field. On leaving txtID, text that is not numeric is cleared
 * first, and the code is then checked with check_accID_to_update1; txtAccName is checked with
 * check_accname_to_update1 unless an admin option allows repeated names. Warnings go through the
 * shared frmOK dialog and put focus back without cancelling validation. One shared instance lives
 * in the static frm, built by get_wizard and reset to null both while closing and after closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ALTENIX.PL.AddNewAcc
{
    public class frm2 : Form
    {
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.records acc = new ALTENIX.BL.records();
        public static frm2 frm; 
        private Label label5;
        private Label label4;
        public TextBox txtID;
        private Label label3;
        public TextBox txtAccName;
        public ComboBox cmbAccType;
        public TextBox txtCheckRoot;
        public TextBox txtLastID;
        public CheckBox ChkGotoEdit;
        private System.ComponentModel.IContainer components = null;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public frm2()
        {
            InitializeComponent();
            // Unlike get_wizard, this path does not attach the static frm_closed handler; the
            // instance handlers frm2_FormClosing and frm2_FormClosed still clear frm.
            if (frm == null) frm = this;
            // Text boxes and combo boxes get the same yellow-on-focus, white-on-leave colouring;
            // GetAll's exact type match means only plain TextBox and ComboBox controls are hooked.
            var frmWithTextBoxes = GetAll(this, typeof(TextBox));
            var frmWithComboBoxes = GetAll(this, typeof(ComboBox));
            foreach (Control co in frmWithTextBoxes)
            {
                if (co is TextBox)
                {
                    ((TextBox)co).LostFocus += new EventHandler(this.txt_leave);
                    ((TextBox)co).Enter += new EventHandler(this.txt_enter);
                }
            }
            foreach (Control co in frmWithComboBoxes)
            {
                if (co is ComboBox)
                {
                    ((ComboBox)co).LostFocus += new EventHandler(this.cmb_leave);
                    ((ComboBox)co).Enter += new EventHandler(this.cmb_enter);
                }
            }
        }
        private void frm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
        public static frm2 get_wizard
        {
            get
            {
                if (frm == null)
                {
                    frm = new frm2();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.White;
        }
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = System.Drawing.Color.White;
        }
        private void txtID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Any returned row means the code is already taken; e.Cancel is never set, so the
                // warning and the Focus call are the only reaction, and any exception from the
                // lookup is swallowed.
                if (acc.check_accID_to_update1(txtID.Text).Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "رمز الحساب موجود بالفعل" + "\n" + "The account code already exists";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtID.Focus();
                }
            }
            catch { }
        }
        private void txtAccName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Because && short-circuits, admin option column 6 is read only when a duplicate
                // exists. "False" shows the warning, "True" accepts the repeated name, and any
                // other text makes Convert.ToBoolean throw, which the catch swallows with no
                // warning.
                if (acc.check_accname_to_update1(txtAccName.Text).Rows.Count > 0 && !Convert.ToBoolean(gen.get_admin_option().Rows[0][6].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم الحساب موجود بالفعل" + "\n" + "Account name already exists";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAccName.Focus();
                }
            }
            catch {  }
        }

        private void frm2_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtID;
            // Preselects the third of the three resource-loaded type items each time the form is
            // shown, overriding any earlier choice.
            cmbAccType.SelectedIndex = 2;
        }
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            IEnumerable<Control> q2 = control.Controls.Cast<Control>();

            return q2.SelectMany(ctrl => GetAll(ctrl, type))
                                    .Concat(q2)
                                    .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Return moves focus to the next field in tab order, from the last back to the first.
        /// Suppressing the key stops the focused control from handling it too.
        /// </summary>
        private void frm2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.SuppressKeyPress = true;
            }
        }

        private void frm2_Load(object sender, EventArgs e)
        {
             this.BringToFront();
            this.Focus();
            // With KeyPreview on, frm2_KeyDown sees Return before the focused control does, which
            // lets it move focus to the next field and suppress the key.
            KeyPreview = true;
        }
        /// <summary>
        /// Leave runs before Validating, so txtID_Validating checks the already-cleared empty text
        /// when the entry was not numeric.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtID);
        }
        private void chk_numiric(TextBox txt)
        {
            decimal n;
            bool iss_num = decimal.TryParse(txt.Text, out n);
            if (!iss_num) txt.Clear();
        }

        /// <summary>
        /// Handles both close events so that frm is null however the form ends, and the next
        /// get_wizard call builds a new one.
        /// </summary>
        private void frm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm2));
            this.txtAccName = new TextBox();
            this.label5 = new Label();
            this.cmbAccType = new ComboBox();
            this.label4 = new Label();
            this.txtID = new TextBox();
            this.label3 = new Label();
            this.txtCheckRoot = new TextBox();
            this.txtLastID = new TextBox();
            this.ChkGotoEdit = new CheckBox();
            this.SuspendLayout();
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.Validating += new System.ComponentModel.CancelEventHandler(this.txtAccName_Validating);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.cmbAccType, "cmbAccType");
            this.cmbAccType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAccType.FormattingEnabled = true;
            this.cmbAccType.Items.AddRange(new object[] {
            resources.GetString("cmbAccType.Items"),
            resources.GetString("cmbAccType.Items1"),
            resources.GetString("cmbAccType.Items2")});
            this.cmbAccType.Name = "cmbAccType";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.Name = "txtID";
            this.txtID.Leave += new EventHandler(this.txtID_Leave);
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.txtCheckRoot, "txtCheckRoot");
            this.txtCheckRoot.Name = "txtCheckRoot";
            resources.ApplyResources(this.txtLastID, "txtLastID");
            this.txtLastID.Name = "txtLastID";
            resources.ApplyResources(this.ChkGotoEdit, "ChkGotoEdit");
            this.ChkGotoEdit.Name = "ChkGotoEdit";
            this.ChkGotoEdit.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ButtonFace;
            this.Controls.Add(this.ChkGotoEdit);
            this.Controls.Add(this.txtCheckRoot);
            this.Controls.Add(this.txtLastID);
            this.Controls.Add(this.txtAccName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbAccType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frm2";
            this.FormClosing += new FormClosingEventHandler(this.frm2_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frm2_FormClosed);
            this.Load += new EventHandler(this.frm2_Load);
            this.Shown += new EventHandler(this.frm2_Shown);
            this.KeyDown += new KeyEventHandler(this.frm2_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
