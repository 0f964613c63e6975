/*
 * Runs a modal dialog that gathers what is needed to start a subcontractor contract: either a new
 * contractor name, or an existing contractor account with an optional Hajez account, plus a
 * project. The constructor fills autocomplete lists from tables cached on the main form. Leave
 * handlers, search buttons and the Enter key check what is typed against account and project
 * lookups, and copy the chosen ID and name into paired text boxes. btnOk_Click validates the
 * inputs in a fixed order and then closes the form. The caller then reads IsDone, ContractorName
 * and the public text boxes and fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    public class frmAddNewContract : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown and never changed here. When true,
        /// btnOk_Click requires a Hajez account ID while the existing-contractor option is checked.
        /// </summary>
        public bool AddHajezAcc;
        private Label label2;
        private TextBox txtContractorName;
        private Label label1;
        private Button btnSearchContractor;
        private Label label3;
        private Button btnSearchPrj;
        private Button btnOk;
        private Button btnCancel;
        private Label label4;
        public RadioButton rdbNewContractor;
        public RadioButton rdbExistContractor;
        public TextBox txtPrj;
        private Label label5;
        public TextBox txtHajezAccID;
        private Button btnSearchHajez;
        public TextBox txtExistContractID;
        public TextBox txtExistContractName;
        public TextBox txtHajezAccName;
        private Label label6;
        private Label label7;
        /// <summary>
        /// These strings and dtpContLicExpire are written only by getContDetales, from the first
        /// row returned for the chosen contractor. Until then they keep these defaults, so the
        /// licence expiry defaults to the moment the form was constructed.
        /// </summary>
        public string txtContLicNo = "";
        public string txtContFacilityNo = "";
        public string txtContLabNo = "";
        public string ContActive = "";
        public DateTime dtpContLicExpire = DateTime.Now;
        readonly ALTENIX.BL.SubContractor Sub = new ALTENIX.BL.SubContractor();
        readonly ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// Becomes true only after btnOk_Click passes every check. Escape, Cancel or closing the
        /// window leave it false, so callers should test it before trusting ContractorName.
        /// </summary>
        public bool IsDone = false;
        public string ContractorName = "";
        private System.ComponentModel.IContainer components = null;

        public frmAddNewContract()
        {
            // Must run first, because auto and the loop below use the controls it creates.
            InitializeComponent();

            auto();
            // Every TextBox, including read-only and nested ones, turns yellow while it has focus
            // and white again when it loses focus.
            foreach (Control c in GetAll(this, typeof(TextBox)))
            {
                if (c is TextBox)
                {
                    (c as TextBox).LostFocus += new EventHandler(txt_leave);
                    (c as TextBox).Enter += new EventHandler(txt_enter);
                }
            }
        }

        /// <summary>
        /// Both account ID boxes share one list built from column 1 of each account row. txtPrj
        /// gets a separate list built from column 0 of each project row.
        /// </summary>
        private void auto()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();

            DataTable dtacc = new DataTable();
            DataTable dtPrj = new DataTable();
            dtacc = ALTENIX.PL.frmMain.get_main.AccCard;
            dtPrj = ALTENIX.PL.frmMain.get_main.prjCard;
            AutoCompleteStringCollection Source = new AutoCompleteStringCollection();
            AutoCompleteStringCollection PrjSource = new AutoCompleteStringCollection();
            foreach (DataRow row in dtacc.Rows)
            {
                Source.Add(row[1].ToString());

            }

            foreach (DataRow row in dtPrj.Rows)
            {

                PrjSource.Add(row[0].ToString());
            }



            txtExistContractID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtExistContractID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtExistContractID.AutoCompleteCustomSource = Source;

            txtHajezAccID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtHajezAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtHajezAccID.AutoCompleteCustomSource = Source;

            txtPrj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = PrjSource;
        }

        /// <summary>
        /// Recurses into each child first and then appends the direct children, keeping only
        /// controls whose runtime type equals type exactly, so subclasses are skipped. For example,
        /// a TextBox inside a Panel is yielded by the recursive call made for that Panel.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

        private void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }

        /// <summary>
        /// The two radio handlers keep the buttons opposite each other. Assigning a Checked value
        /// equal to the current one raises no event, so the handlers do not call each other
        /// endlessly.
        /// </summary>
        private void rdbNewContractor_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNewContractor.Checked)
            {
                rdbExistContractor.Checked = false;
                txtContractorName.Enabled = true;
                txtContractorName.Focus();
            }
            else
            {
                rdbExistContractor.Checked = true;
                txtContractorName.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking disables the existing-contractor fields but leaves their text in place.
        /// btnOk_Click checks those boxes only while this option is checked.
        /// </summary>
        private void rdbExistContractor_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbExistContractor.Checked)
            {
                rdbNewContractor.Checked = false;
                txtExistContractName.Enabled = true;
                btnSearchContractor.Enabled = true;
                btnSearchHajez.Enabled = true;
                txtHajezAccID.Enabled = true;
                txtExistContractID.Enabled = true;
                txtHajezAccName.Enabled = true;
                txtExistContractID.Focus();
            }
            else
            {
                rdbNewContractor.Checked = true;
                txtExistContractName.Enabled = false;
                btnSearchContractor.Enabled = false;
                btnSearchHajez.Enabled = false;
                txtHajezAccID.Enabled = false;
                txtExistContractID.Enabled = false;
                txtHajezAccName.Enabled = false;

            }
        }

        /// <summary>
        /// With KeyPreview on, the form's KeyDown sees keys before the focused control does. Escape
        /// and Enter handling depend on this.
        /// </summary>
        private void frmAddNewContract_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
        }
        //This Function used to get Acc Name
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            // Acts only on the pair whose ID box has focus, so calling it for both pairs from
            // KeyDown affects at most one pair. A single match fills the name from column 1 and
            // replaces the ID with column 0. The account is then rejected, with both boxes
            // cleared, unless column 2 of searach_acc_by_ID equals a fixed account-type text. If
            // that lookup has no row, the Rows[0] access throws and both boxes are cleared.
            try
            {
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear();
                            txtAccID.Clear();
                        }
                    }
                    else
                    {
                        // Zero or several matches for non-empty text open the shared account
                        // search dialog, prefilled with what was typed. Cells 0 and 1 of the
                        // selected row are copied back only when select is 1.
                        if (txtAccID.Text != string.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }

                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escape closes without setting IsDone. KeyData matches Enter only when no modifier key is
        /// held.
        /// </summary>
        private void frmAddNewContract_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();


            if (e.KeyData == Keys.Return)
            {

                getAccKey(txtExistContractID, txtExistContractName);
                getAccKey(txtHajezAccID, txtHajezAccName);


            }


            // Comes after the lookups because getAccKey acts only on the focused box. Moving focus
            // also fires the Leave handler of the box being left. SuppressKeyPress stops the
            // focused control from handling the same Enter key.
            if (e.KeyData == Keys.Return)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Only the first failing check is reported, in the shared frmOK dialog, and focus moves to
        /// the offending box. The name-exists query runs on every click because it is the left
        /// operand. The project check applies to both options, and the Hajez check applies only
        /// when AddHajezAcc is set.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Sub.chkSubContractorNameExist(txtContractorName.Text.Trim()).Rows.Count > 0 && rdbNewContractor.Checked)
            {

                frmOK.get_Ok.lblText.Text = "اسم مقاول الباطن موجود بالفعل ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtContractorName.Focus();
            }
            else if (string.IsNullOrEmpty(txtContractorName.Text.Trim()) && rdbNewContractor.Checked)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المقاول الباطن الجديد ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtContractorName.Focus();

            }
            else if (string.IsNullOrEmpty(txtExistContractID.Text.Trim()) && rdbExistContractor.Checked)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد حساب مقاول الباطن  ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtExistContractID.Focus();

            }
            else if (string.IsNullOrEmpty(txtHajezAccID.Text.Trim()) && AddHajezAcc && rdbExistContractor.Checked)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد حساب حجوزات حسن التفبذ لمقاول الباطن  ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtHajezAccID.Focus();

            }
            else if (string.IsNullOrEmpty(txtPrj.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المشروع ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtPrj.Focus();
            }
            else
            {
                // The radio handlers keep exactly one option checked, so exactly one of these two
                // assignments runs.
                if (rdbNewContractor.Checked) ContractorName = txtContractorName.Text;
                if (rdbExistContractor.Checked) ContractorName = txtExistContractName.Text;
                IsDone = true;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the shared project search instance and copies prjName only when select is 1.
        /// Exceptions are ignored, leaving txtPrj unchanged.
        /// </summary>
        private void btnSearchPrj_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                    txtPrj.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the first row for the current contractor ID: columns 2 to 4 go into the licence,
        /// facility and lab strings, and column 6 goes into ContActive. Column 5 is parsed with
        /// Convert.ToDateTime only when it is non-empty, and text that does not parse throws. With
        /// no rows, all these fields keep whatever they held before.
        /// </summary>
        private void getContDetales()
        {

            DataTable dt = new DataTable();
            dt = Sub.getHajezIDfromContractorID(txtExistContractID.Text);
            if (dt.Rows.Count > 0)
            {
                txtContLicNo = dt.Rows[0][2].ToString();
                txtContFacilityNo = dt.Rows[0][3].ToString();
                txtContLabNo = dt.Rows[0][4].ToString();
                if (dt.Rows[0][5].ToString() != string.Empty)
                    dtpContLicExpire = Convert.ToDateTime(dt.Rows[0][5].ToString());
                ContActive = dt.Rows[0][6].ToString();
            }


        }
        /// <summary>
        /// Opens a new search dialog each time. Any current ID is stored in
        /// Properties.Settings.Default.AccID before the dialog is shown.
        /// </summary>
        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (txtExistContractID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtExistContractID.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtExistContractID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtExistContractName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // Fills the Hajez account from the contractor's row only when the Hajez box is
                // empty, so an account already chosen is kept.
                if (Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows.Count > 0 && txtHajezAccID.Text == string.Empty)
                {
                    txtHajezAccID.Text = Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows[0][0].ToString();
                    txtHajezAccName.Text = Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows[0][1].ToString();
                }

                getContDetales();
            }
        }

        /// <summary>
        /// Same flow as the contractor search, but it only copies cells 0 and 1 and loads no
        /// further details.
        /// </summary>
        private void btnSearchHajez_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            if (txtHajezAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtHajezAccID.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtHajezAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtHajezAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// If no account matches, both boxes are cleared. The Hajez lookup and getContDetales still
        /// run afterwards, using whatever ID text remains.
        /// </summary>
        private void txtExistContractID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtExistContractID.Text).Rows.Count == 0)
            {
                txtExistContractID.Clear();
                txtExistContractName.Clear();
            }
            if (Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows.Count > 0 && txtHajezAccID.Text == string.Empty)
            {
                txtHajezAccID.Text = Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows[0][0].ToString();
                txtHajezAccName.Text = Sub.getHajezIDfromContractorID(txtExistContractID.Text).Rows[0][1].ToString();
            }
            getContDetales();
        }

        /// <summary>
        /// An ID with no matching account is cleared together with its name, so a free-typed value
        /// cannot stay.
        /// </summary>
        private void txtHajezAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtHajezAccID.Text).Rows.Count == 0)
            {
                txtHajezAccID.Clear();
                txtHajezAccName.Clear();
            }
        }

        /// <summary>
        /// A project name is kept only if get_prj_in_voucher returns at least one row for it. An
        /// empty name is also passed to that query.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }

        /// <summary>
        /// Puts initial focus on the new-contractor name box, which matches the new-contractor
        /// option being checked by default.
        /// </summary>
        private void frmAddNewContract_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtContractorName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout starts with rdbNewContractor checked and the existing-contractor fields and
        /// their search buttons disabled, which matches the state the radio handlers produce. The
        /// inputs have TabIndex values 0 to 3, while the search and action buttons have TabStop set
        /// to false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNewContract));
            this.rdbNewContractor = new RadioButton();
            this.label2 = new Label();
            this.txtContractorName = new TextBox();
            this.label1 = new Label();
            this.txtExistContractName = new TextBox();
            this.rdbExistContractor = new RadioButton();
            this.btnSearchContractor = new Button();
            this.label3 = new Label();
            this.txtPrj = new TextBox();
            this.btnSearchPrj = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.label5 = new Label();
            this.txtHajezAccID = new TextBox();
            this.btnSearchHajez = new Button();
            this.txtHajezAccName = new TextBox();
            this.txtExistContractID = new TextBox();
            this.label4 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.SuspendLayout();
            // 
            // rdbNewContractor
            // 
            this.rdbNewContractor.AutoSize = true;
            this.rdbNewContractor.Checked = true;
            this.rdbNewContractor.Location = new Point(39, 28);
            this.rdbNewContractor.Name = "rdbNewContractor";
            this.rdbNewContractor.Size = new Size(81, 21);
            this.rdbNewContractor.TabIndex = 0;
            this.rdbNewContractor.TabStop = true;
            this.rdbNewContractor.Text = "مقاول جديد";
            this.rdbNewContractor.UseVisualStyleBackColor = true;
            this.rdbNewContractor.CheckedChanged += new EventHandler(this.rdbNewContractor_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(57, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(137, 17);
            this.label2.TabIndex = 73;
            this.label2.Text = "اسم المقاول الباطن الجديد";
            // 
            // txtContractorName
            // 
            this.txtContractorName.BackColor = Color.White;
            this.txtContractorName.Location = new Point(100, 69);
            this.txtContractorName.Margin = new Padding(3, 2, 3, 2);
            this.txtContractorName.Name = "txtContractorName";
            this.txtContractorName.Size = new Size(572, 25);
            this.txtContractorName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(57, 139);
            this.label1.Name = "label1";
            this.label1.Size = new Size(108, 17);
            this.label1.TabIndex = 76;
            this.label1.Text = "حساب مقاول الباطن";
            // 
            // txtExistContractName
            // 
            this.txtExistContractName.BackColor = Color.White;
            this.txtExistContractName.Enabled = false;
            this.txtExistContractName.Location = new Point(259, 158);
            this.txtExistContractName.Margin = new Padding(3, 2, 3, 2);
            this.txtExistContractName.Name = "txtExistContractName";
            this.txtExistContractName.ReadOnly = true;
            this.txtExistContractName.Size = new Size(413, 25);
            this.txtExistContractName.TabIndex = 75;
            // 
            // rdbExistContractor
            // 
            this.rdbExistContractor.AutoSize = true;
            this.rdbExistContractor.Location = new Point(39, 115);
            this.rdbExistContractor.Name = "rdbExistContractor";
            this.rdbExistContractor.Size = new Size(119, 21);
            this.rdbExistContractor.TabIndex = 10000;
            this.rdbExistContractor.Text = "مقاول معرًف مسبقاُ";
            this.rdbExistContractor.UseVisualStyleBackColor = true;
            this.rdbExistContractor.CheckedChanged += new EventHandler(this.rdbExistContractor_CheckedChanged);
            // 
            // btnSearchContractor
            // 
            this.btnSearchContractor.BackgroundImage = ((Image)(resources.GetObject("btnSearchContractor.BackgroundImage")));
            this.btnSearchContractor.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearchContractor.Enabled = false;
            this.btnSearchContractor.Location = new Point(67, 158);
            this.btnSearchContractor.Margin = new Padding(3, 2, 3, 2);
            this.btnSearchContractor.Name = "btnSearchContractor";
            this.btnSearchContractor.Size = new Size(27, 25);
            this.btnSearchContractor.TabIndex = 77;
            this.btnSearchContractor.TabStop = false;
            this.btnSearchContractor.UseVisualStyleBackColor = true;
            this.btnSearchContractor.Click += new EventHandler(this.btnSearchContractor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 268);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 17);
            this.label3.TabIndex = 80;
            this.label3.Text = "المشروع";
            // 
            // txtPrj
            // 
            this.txtPrj.BackColor = Color.White;
            this.txtPrj.Location = new Point(100, 264);
            this.txtPrj.Margin = new Padding(3, 2, 3, 2);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.Size = new Size(572, 25);
            this.txtPrj.TabIndex = 3;
            this.txtPrj.Leave += new EventHandler(this.txtPrj_Leave);
            // 
            // btnSearchPrj
            // 
            this.btnSearchPrj.BackgroundImage = ((Image)(resources.GetObject("btnSearchPrj.BackgroundImage")));
            this.btnSearchPrj.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearchPrj.Location = new Point(67, 264);
            this.btnSearchPrj.Margin = new Padding(3, 2, 3, 2);
            this.btnSearchPrj.Name = "btnSearchPrj";
            this.btnSearchPrj.Size = new Size(27, 25);
            this.btnSearchPrj.TabIndex = 79;
            this.btnSearchPrj.TabStop = false;
            this.btnSearchPrj.UseVisualStyleBackColor = true;
            this.btnSearchPrj.Click += new EventHandler(this.btnSearchPrj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.None;
            this.btnOk.BackgroundImage = ((Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.Image = ((Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOk.ImeMode = ImeMode.NoControl;
            this.btnOk.Location = new Point(184, 296);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 39);
            this.btnOk.TabIndex = 4;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "انشاء العقد";
            this.btnOk.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(349, 296);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 39);
            this.btnCancel.TabIndex = 110;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(57, 186);
            this.label5.Name = "label5";
            this.label5.Size = new Size(218, 17);
            this.label5.TabIndex = 217;
            this.label5.Text = "حساب حجوزات حسن التفيذ لمقاول الباطن";
            // 
            // txtHajezAccID
            // 
            this.txtHajezAccID.BackColor = Color.White;
            this.txtHajezAccID.Enabled = false;
            this.txtHajezAccID.Location = new Point(100, 206);
            this.txtHajezAccID.Name = "txtHajezAccID";
            this.txtHajezAccID.Size = new Size(159, 25);
            this.txtHajezAccID.TabIndex = 2;
            this.txtHajezAccID.Leave += new EventHandler(this.txtHajezAccID_Leave);
            // 
            // btnSearchHajez
            // 
            this.btnSearchHajez.BackgroundImage = ((Image)(resources.GetObject("btnSearchHajez.BackgroundImage")));
            this.btnSearchHajez.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearchHajez.Enabled = false;
            this.btnSearchHajez.Location = new Point(67, 206);
            this.btnSearchHajez.Margin = new Padding(3, 2, 3, 2);
            this.btnSearchHajez.Name = "btnSearchHajez";
            this.btnSearchHajez.Size = new Size(27, 25);
            this.btnSearchHajez.TabIndex = 215;
            this.btnSearchHajez.TabStop = false;
            this.btnSearchHajez.UseVisualStyleBackColor = true;
            this.btnSearchHajez.Click += new EventHandler(this.btnSearchHajez_Click);
            // 
            // txtHajezAccName
            // 
            this.txtHajezAccName.BackColor = Color.White;
            this.txtHajezAccName.Enabled = false;
            this.txtHajezAccName.Location = new Point(259, 206);
            this.txtHajezAccName.Margin = new Padding(3, 2, 3, 2);
            this.txtHajezAccName.Name = "txtHajezAccName";
            this.txtHajezAccName.ReadOnly = true;
            this.txtHajezAccName.Size = new Size(413, 25);
            this.txtHajezAccName.TabIndex = 214;
            // 
            // txtExistContractID
            // 
            this.txtExistContractID.BackColor = Color.White;
            this.txtExistContractID.Enabled = false;
            this.txtExistContractID.Location = new Point(100, 158);
            this.txtExistContractID.Name = "txtExistContractID";
            this.txtExistContractID.Size = new Size(159, 25);
            this.txtExistContractID.TabIndex = 1;
            this.txtExistContractID.Leave += new EventHandler(this.txtExistContractID_Leave);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Lime;
            this.label4.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(-4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(684, 26);
            this.label4.TabIndex = 113;
            this.label4.Text = "عقد مقاول باطن جديد";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Location = new Point(0, 96);
            this.label6.Name = "label6";
            this.label6.Size = new Size(680, 10);
            this.label6.TabIndex = 10001;
            // 
            // label7
            // 
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Location = new Point(-2, 248);
            this.label7.Name = "label7";
            this.label7.Size = new Size(680, 10);
            this.label7.TabIndex = 10002;
            // 
            // frmAddNewContract
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 340);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rdbNewContractor);
            this.Controls.Add(this.txtHajezAccID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSearchHajez);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtHajezAccName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtExistContractID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSearchContractor);
            this.Controls.Add(this.rdbExistContractor);
            this.Controls.Add(this.txtExistContractName);
            this.Controls.Add(this.txtPrj);
            this.Controls.Add(this.btnSearchPrj);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtContractorName);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddNewContract";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "انشاء عقد جديد";
            this.Load += new EventHandler(this.frmAddNewContract_Load);
            this.Shown += new EventHandler(this.frmAddNewContract_Shown);
            this.KeyDown += new KeyEventHandler(this.frmAddNewContract_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
