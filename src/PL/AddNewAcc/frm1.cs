/*
 * Lets the user pick an existing account code, either typed into txtAcc or chosen through a search
 * dialog, and shows text for that account in lblAcc. When a code is picked in the search dialog,
 * its settings row from records.get_record_setting is copied into the shared frmParent instance.
 * Typed codes are checked against the same lookup during validation, and rejections are reported
 * in the shared frmOK dialog. One shared instance lives in the static frm, created on demand by
 * get_wizard and cleared when the form closes. Plain text boxes turn yellow while focused and
 * white after losing focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ALTENIX.PL.AddNewAcc
{
    public class frm1 : Form
    {
        /// <summary>
        /// The constructor or get_wizard sets this shared instance when it is empty, and frm_closed
        /// resets it to null, so the next get_wizard call builds a fresh form.
        /// </summary>
        public static frm1 frm;
        public Label lblAcc;
        public TextBox txtAcc;
        private Label label2;
        private Button btnSearch;
        private System.ComponentModel.IContainer components = null;
        ALTENIX.BL.records acc = new ALTENIX.BL.records();
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public static frm1 get_wizard
        {
            get
            {
                if (frm == null)
                {
                    // The constructor has already stored the new form in frm and attached
                    // frm_closed, so this line attaches frm_closed a second time; both runs only
                    // set frm to null.
                    frm = new frm1();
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
        public frm1()
        {
            InitializeComponent();
            // Only the first form constructed becomes the shared instance; a later direct
            // construction leaves frm pointing at the earlier form.
            if (frm == null)
            {
                frm = this;
                this.FormClosed += new FormClosedEventHandler(frm_closed);
            }

            // GetAll matches the exact type, so these focus-colour hooks reach every plain TextBox
            // at any nesting depth, but not subclasses of TextBox.
            var frmWithTextBoxes = GetAll(this, typeof(TextBox));
            foreach (Control co in frmWithTextBoxes)
            {
                if (co is TextBox)
                {
                    ((TextBox)co).LostFocus += new EventHandler(this.txt_leave);
                    ((TextBox)co).Enter += new EventHandler(this.txt_enter);
                }
            }

        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                // Opens the search dialog modally, so the selection check below runs only after
                // the dialog closes.
                frm.mode = 2;
                frm.ShowDialog();
                if (frm.select == 1)// اذا تم اختيار حساب واحد من نتائج البحث
                {
                    txtAcc.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblAcc.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    // Each of these lines queries get_record_setting again and reads row 0,
                    // copying columns 0, 1, 2 and 7 into type, nature, cat and final; an empty
                    // result throws, and the catch keeps whatever was assigned before the failure.
                    frmParent.get_wizard.type = acc.get_record_setting(txtAcc.Text).Rows[0][0].ToString();
                    frmParent.get_wizard.nature = acc.get_record_setting(txtAcc.Text).Rows[0][1].ToString();
                    frmParent.get_wizard.cat = acc.get_record_setting(txtAcc.Text).Rows[0][2].ToString();
                    frmParent.get_wizard.final = acc.get_record_setting(txtAcc.Text).Rows[0][7].ToString();
                }
            }
            catch { }
        }
        private void txtAcc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtAcc.Text != string.Empty)
            {
                // Empty text is skipped; a code with no settings row, or one whose first column
                // equals the literal below, is reported, cleared, and focus is sent back.
                if (acc.get_record_setting(txtAcc.Text).Rows.Count == 0)
                {
                    frmOK.get_Ok.lblText.Text = "رمز الحساب المدخل غير صالح" + "\n" + "The  account code is invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAcc.Focus();
                    txtAcc.Clear();
                    lblAcc.Text = "";
                }
                else if (acc.get_record_setting(txtAcc.Text).Rows[0][0].ToString() == "حساب تفصيلي")
                {
                    frmOK.get_Ok.lblText.Text = "يجب ادخال حساب عام رئيسي" + "\n" + "You must Select General Account";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAcc.Focus();
                    txtAcc.Clear();
                    lblAcc.Text = "";
                }
            }
        }
        private void txtAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // When Return is pressed with empty text, this clears the label and frm2's txtID,
                // then still runs the lookup with the empty code.
                if (txtAcc.Text == string.Empty)
                {
                    lblAcc.Text = "";
                    frm2.get_wizard.txtID.Clear();
                }
                if (acc.get_record_setting(txtAcc.Text).Rows.Count == 0) return;
                // lblAcc takes column 6 of the settings row, not the name column used by the
                // search path.
                lblAcc.Text = acc.get_record_setting(txtAcc.Text).Rows[0][6].ToString();

            }
        }
        /// <summary>
        /// Leave fires before Validating, so text that is not numeric is already cleared when
        /// txtAcc_Validating runs, and validation then skips it as empty.
        /// </summary>
        private void txtAcc_Leave(object sender, EventArgs e)
        {
            if (txtAcc.Text == string.Empty)
                lblAcc.Text = "";
            chk_numiric(txtAcc);
        }
        /// <summary>
        /// Keeps only text that decimal.TryParse accepts under the current culture: "105" stays,
        /// while "10A" and empty text end up cleared.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal n;
            bool iss_num = decimal.TryParse(txt.Text, out n);
            if (!iss_num) txt.Clear();

        }

        private void frm1_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtAcc;
        }
        /// <summary>
        /// Recurses into each child first and then appends the direct children, keeping only
        /// controls whose runtime type equals type exactly; for example, a TextBox inside a Panel
        /// is found, while the Panel is dropped.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        
        {
            IEnumerable<Control> q2 = control.Controls.Cast<Control>();

            return q2.SelectMany(ctrl => GetAll(ctrl, type))
                                    .Concat(q2)
                                    .Where(c => c.GetType() == type);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm1));
            this.lblAcc = new Label();
            this.txtAcc = new TextBox();
            this.label2 = new Label();
            this.btnSearch = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.lblAcc, "lblAcc");
            this.lblAcc.Name = "lblAcc";
            resources.ApplyResources(this.txtAcc, "txtAcc");
            this.txtAcc.BorderStyle = BorderStyle.FixedSingle;
            this.txtAcc.Name = "txtAcc";
            this.txtAcc.KeyDown += new KeyEventHandler(this.txtAcc_KeyDown);
            this.txtAcc.Leave += new EventHandler(this.txtAcc_Leave);
            this.txtAcc.Validating += new System.ComponentModel.CancelEventHandler(this.txtAcc_Validating);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = SystemColors.Control;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ButtonFace;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.txtAcc);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frm1";
            this.Shown += new EventHandler(this.frm1_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
