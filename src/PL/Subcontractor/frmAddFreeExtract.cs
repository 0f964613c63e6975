/*
 * A dialog for choosing a subcontractor account, a Hajez account, a project and an extract number,
 * along with a contract mode, a tax mode and a Hajez percent. Each text field is checked as it is
 * left: account and project boxes are looked up through `rec` and cleared when nothing matches,
 * and the numeric boxes are cleared when they fail to parse. Pressing Enter resolves a typed
 * account ID to its name and then moves focus forward, and Escape closes the form. OK sets `IsOk`
 * only when both the contractor and the project are filled in, so the caller should check it
 * before reading the public controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.BL;

namespace ALTENIX.PL.Subcontractor
{
    public class frmAddFreeExtract : Form
    {
        /// <summary>
        /// Set to true only in `btnOk_Click` after validation passes. Cancel, Escape and closing
        /// the window leave it false.
        /// </summary>
        public bool IsOk =false;
        Gen gen = new Gen();
        /// <summary>
        /// Used for account and project lookups by the Leave handlers and by `getAccKey`.
        /// </summary>
        private records rec = new records();
        private IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        /// <summary>
        /// These controls are public so that code outside the form can preset or read them.
        /// </summary>
        public TextBox txtHajezAccID;
        private Button btnSearchHajez;
        private Label label21;
        public TextBox txtContractorID;
        private Button btnSearchContractor;
        private Label label2;
        private Label label1;
        private Button btnSearchPrj;
        private Panel panel3;
        private Label label17;
        private Label label16;
        private Panel panel2;
        private Label label15;
        private Panel panel1;
        private RadioButton rdbValue;
        private Label label13;
        private Label label4;
        public TextBox txtPrj;
        public TextBox txtHajezPercent;
        public CheckBox chkAmtIncTax;
        public RadioButton rdbQty;
        public TextBox txtHajezAccName;
        public TextBox txtContractorName;
        public TextBox txtExtractNo;
        
        public frmAddFreeExtract()
        {
            // Must run first, because `auto` and `GetAll` work on the controls it creates.
            InitializeComponent();
            auto();
            // Collects text boxes at any depth, so `txtHajezPercent` inside `panel3` also gets the
            // yellow focus highlight.
            IEnumerable<Control> inputs = GetAll(this, typeof(TextBox));
            foreach (Control c in inputs)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }
        }
        /// <summary>
        /// Builds autocomplete lists from tables cached on `frmMain.get_main`. Column 1 of the
        /// account table feeds both account ID boxes, and column 0 of the project table feeds
        /// `txtPrj`.
        /// </summary>
        private void auto()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            System.Data.DataTable dtRemark = new System.Data.DataTable();
            System.Data.DataTable dtacc = new System.Data.DataTable();
            System.Data.DataTable dtprj = new System.Data.DataTable();
            dtacc = frmMain.get_main.AccCard;
            dtRemark = frmMain.get_main.Remarks;
            dtprj = frmMain.get_main.prjCard;
            System.Windows.Forms.AutoCompleteStringCollection col = new System.Windows.Forms.AutoCompleteStringCollection();
            System.Windows.Forms.AutoCompleteStringCollection Remarkcol = new System.Windows.Forms.AutoCompleteStringCollection();
            System.Windows.Forms.AutoCompleteStringCollection Prjcol = new System.Windows.Forms.AutoCompleteStringCollection();

            foreach (System.Data.DataRow dr in dtRemark.Rows)
            {
                Remarkcol.Add(dr[0].ToString());
            }
            foreach (System.Data.DataRow dr in dtacc.Rows)
            {
                col.Add(dr[1].ToString());
            }
            foreach (System.Data.DataRow dr in dtprj.Rows)
            {
                Prjcol.Add(dr[0].ToString());
            }
            txtContractorID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtContractorID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtContractorID.AutoCompleteCustomSource = col;

            txtHajezAccID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtHajezAccID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtHajezAccID.AutoCompleteCustomSource = col;

            txtPrj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = Prjcol;
        }
        /// <summary>
        /// Recursive: for each child it first yields that child's matching descendants, then the
        /// children themselves, and keeps only controls whose runtime type equals `type` exactly. A
        /// class derived from `TextBox` would therefore be skipped. For example, the form reaches
        /// `txtHajezPercent` through the recursion into `panel3`.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, System.Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

        #region text box stuff
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void frmAddFreeExtract_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            // Lets `frmAddFreeExtract_KeyDown` see Enter and Escape before the focused control
            // handles them.
            this.KeyPreview = true;
        }
        #endregion

        /// <summary>
        /// Opens a fresh account search dialog. A non-empty ID is stored in
        /// `Settings.Default.AccID` first. The ID (cell 0) and name (cell 1) are copied from the
        /// grid's current row only when the dialog's `select` is 1.
        /// </summary>
        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch search = new ALTENIX.PL.Account.frmAccNameSearch();
            search.mode = 1;
            if (txtContractorID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtContractorID.Text;
            search.ShowDialog();
            if (search.select == 1)
            {
                txtContractorID.Text = search.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractorName.Text = search.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same flow as `btnSearchContractor_Click`, but it fills the Hajez account boxes.
        /// </summary>
        private void btnSearchHajez_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch search = new ALTENIX.PL.Account.frmAccNameSearch();
            search.mode = 1;
            if (txtHajezAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtHajezAccID.Text;
            search.ShowDialog();
            if (search.select == 1)
            {
                txtHajezAccID.Text = search.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtHajezAccName.Text = search.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Uses the shared `frmPrjGenSearch.get_GenSearch` instance. Any exception is swallowed and
        /// leaves `txtPrj` unchanged.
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
            catch { }
        }

        #region get acctname from acctid
        /// <summary>
        /// Acts only when `txtAccID` has focus, so an Enter press resolves just the focused one of
        /// the two account boxes. If exactly one account matches, it fills the name and replaces
        /// the typed text with the row's ID, then requires column 2 of the ID lookup to equal a
        /// fixed type label; otherwise it shows a message and clears both boxes. If zero or several
        /// accounts match, it opens the shared search dialog with the text prefilled. Empty text
        /// does nothing, and any error is swallowed.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text !=string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // If this lookup throws, for example because no row comes back, the
                            // catch below clears both boxes.
                            if (rec.searach_acc_by_ID(txtAccID.Text,"").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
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
                        if (txtAccID.Text !=string.Empty)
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
            catch { }
        }
        #endregion

        /// <summary>
        /// On Enter, account resolution has to run before focus moves, because `getAccKey` checks
        /// `Focused` on the box being resolved.
        /// </summary>
        private void frmAddFreeExtract_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                getAccKey(txtContractorID, txtContractorName);
                getAccKey(txtHajezAccID, txtHajezAccName);
            }
            if (e.KeyData == Keys.Return)
            {
                // Moves forward in tab order. The null-conditional call covers the case where
                // there is no next control.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                // Stops the Enter key from also reaching the focused control.
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Text that does not parse is cleared. Parsed text is reformatted with grouping, and the
        /// owner row's column 18 is appended after the decimal point in the pattern. For example,
        /// if that column held "00", the pattern would be "{0:#,0.00}" and "1234.5" would become
        /// "1,234.50".
        /// </summary>
        private void txtHajezPercent_Leave(object sender, EventArgs e)
        {
            decimal decimalNumOut=0;
            bool isParsed = decimal.TryParse(txtHajezPercent.Text, out decimalNumOut);
            if (!isParsed) txtHajezPercent.Clear();
            if (txtHajezPercent.Text != string.Empty)
                txtHajezPercent.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPercent.Text)));
        }

        private void frmAddFreeExtract_Shown(object sender, EventArgs e)
        {
            // Done in `Shown`, after the form is visible, so the contractor ID box takes first
            // focus.
            this.ActiveControl = txtContractorID;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The contractor is checked before the project. The first empty one shows a message, gets
        /// focus and keeps the form open. Other fields are not required here.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtContractorID.Text.Trim()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text="يجب تحديد حساب مقاول الباطن  ";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtContractorID.Focus();
            }
            else if (string.IsNullOrEmpty(txtPrj.Text.Trim()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text="يجب تحديد اسم المشروع ";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                txtPrj.Focus();
            }
            else
            {
                IsOk = true;
                this.Close();
            }
        }

        /// <summary>
        /// Leaving with text that matches no account clears both the ID and the name, so no
        /// unmatched ID remains.
        /// </summary>
        private void txtContractorID_Leave(object sender, EventArgs e)
        {
            if(rec.Search_acc_name(txtContractorID.Text).Rows.Count==0)
            {
                txtContractorID.Clear();
                txtContractorName.Clear();
            }
        }

        /// <summary>
        /// Applies the same rule as `txtContractorID_Leave` to the Hajez account boxes.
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
        /// A project name is kept only if `get_prj_in_voucher` returns at least one row for it.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }

        /// <summary>
        /// Keeps only text that `int.TryParse` accepts. "7" stays, while "3.5" and "12a" are
        /// cleared. The text itself is not rewritten.
        /// </summary>
        private void txtExtractNo_Leave(object sender, EventArgs e)
        {
            int intNumOut = 0;
            bool isParsed = int.TryParse(txtExtractNo.Text, out intNumOut);
            if (!isParsed) txtExtractNo.Clear();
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
        /// Tab indexes 0 to 3 order the contractor ID, Hajez ID, project and extract number boxes,
        /// which is the order that Enter navigation follows between them. The form uses a
        /// right-to-left layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFreeExtract));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtHajezAccID = new System.Windows.Forms.TextBox();
            this.btnSearchHajez = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHajezAccName = new System.Windows.Forms.TextBox();
            this.txtContractorID = new System.Windows.Forms.TextBox();
            this.btnSearchContractor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtContractorName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrj = new System.Windows.Forms.TextBox();
            this.btnSearchPrj = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHajezPercent = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkAmtIncTax = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.rdbQty = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtExtractNo = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(344, 266);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 31);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(185, 266);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(115, 31);
            this.btnOk.TabIndex = 4;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtHajezAccID
            // 
            this.txtHajezAccID.BackColor = System.Drawing.Color.White;
            this.txtHajezAccID.Location = new System.Drawing.Point(52, 90);
            this.txtHajezAccID.Name = "txtHajezAccID";
            this.txtHajezAccID.Size = new System.Drawing.Size(159, 25);
            this.txtHajezAccID.TabIndex = 1;
            this.txtHajezAccID.Leave += new System.EventHandler(this.txtHajezAccID_Leave);
            // 
            // btnSearchHajez
            // 
            this.btnSearchHajez.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchHajez.BackgroundImage")));
            this.btnSearchHajez.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchHajez.Location = new System.Drawing.Point(19, 90);
            this.btnSearchHajez.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchHajez.Name = "btnSearchHajez";
            this.btnSearchHajez.Size = new System.Drawing.Size(27, 25);
            this.btnSearchHajez.TabIndex = 480;
            this.btnSearchHajez.TabStop = false;
            this.btnSearchHajez.UseVisualStyleBackColor = true;
            this.btnSearchHajez.Click += new System.EventHandler(this.btnSearchHajez_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(49, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(218, 17);
            this.label21.TabIndex = 479;
            this.label21.Text = "حساب حجوزات حسن التفيذ لمقاول الباطن";
            // 
            // txtHajezAccName
            // 
            this.txtHajezAccName.BackColor = System.Drawing.Color.White;
            this.txtHajezAccName.Location = new System.Drawing.Point(212, 90);
            this.txtHajezAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHajezAccName.Name = "txtHajezAccName";
            this.txtHajezAccName.ReadOnly = true;
            this.txtHajezAccName.Size = new System.Drawing.Size(280, 25);
            this.txtHajezAccName.TabIndex = 478;
            // 
            // txtContractorID
            // 
            this.txtContractorID.BackColor = System.Drawing.Color.White;
            this.txtContractorID.Location = new System.Drawing.Point(52, 37);
            this.txtContractorID.Name = "txtContractorID";
            this.txtContractorID.Size = new System.Drawing.Size(159, 25);
            this.txtContractorID.TabIndex = 0;
            this.txtContractorID.Leave += new System.EventHandler(this.txtContractorID_Leave);
            // 
            // btnSearchContractor
            // 
            this.btnSearchContractor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchContractor.BackgroundImage")));
            this.btnSearchContractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchContractor.Location = new System.Drawing.Point(19, 37);
            this.btnSearchContractor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchContractor.Name = "btnSearchContractor";
            this.btnSearchContractor.Size = new System.Drawing.Size(27, 25);
            this.btnSearchContractor.TabIndex = 477;
            this.btnSearchContractor.TabStop = false;
            this.btnSearchContractor.UseVisualStyleBackColor = true;
            this.btnSearchContractor.Click += new System.EventHandler(this.btnSearchContractor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 17);
            this.label2.TabIndex = 475;
            this.label2.Text = "حساب مقاول الباطن";
            // 
            // txtContractorName
            // 
            this.txtContractorName.BackColor = System.Drawing.Color.White;
            this.txtContractorName.Location = new System.Drawing.Point(212, 37);
            this.txtContractorName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtContractorName.Name = "txtContractorName";
            this.txtContractorName.ReadOnly = true;
            this.txtContractorName.Size = new System.Drawing.Size(280, 25);
            this.txtContractorName.TabIndex = 476;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 474;
            this.label1.Text = "المشروع";
            // 
            // txtPrj
            // 
            this.txtPrj.BackColor = System.Drawing.Color.White;
            this.txtPrj.Location = new System.Drawing.Point(52, 139);
            this.txtPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.Size = new System.Drawing.Size(439, 25);
            this.txtPrj.TabIndex = 2;
            this.txtPrj.Leave += new System.EventHandler(this.txtPrj_Leave);
            // 
            // btnSearchPrj
            // 
            this.btnSearchPrj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchPrj.BackgroundImage")));
            this.btnSearchPrj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchPrj.Location = new System.Drawing.Point(18, 139);
            this.btnSearchPrj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchPrj.Name = "btnSearchPrj";
            this.btnSearchPrj.Size = new System.Drawing.Size(27, 25);
            this.btnSearchPrj.TabIndex = 473;
            this.btnSearchPrj.TabStop = false;
            this.btnSearchPrj.UseVisualStyleBackColor = true;
            this.btnSearchPrj.Click += new System.EventHandler(this.btnSearchPrj_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.txtHajezPercent);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Location = new System.Drawing.Point(508, 137);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(155, 51);
            this.panel3.TabIndex = 483;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 17);
            this.label17.TabIndex = 74;
            this.label17.Text = "%";
            // 
            // txtHajezPercent
            // 
            this.txtHajezPercent.BackColor = System.Drawing.Color.White;
            this.txtHajezPercent.Location = new System.Drawing.Point(40, 20);
            this.txtHajezPercent.Name = "txtHajezPercent";
            this.txtHajezPercent.Size = new System.Drawing.Size(105, 25);
            this.txtHajezPercent.TabIndex = 9;
            this.txtHajezPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHajezPercent.Leave += new System.EventHandler(this.txtHajezPercent_Leave);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Silver;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(154, 17);
            this.label16.TabIndex = 72;
            this.label16.Text = "نسبة حجوزات حسن التنفيذ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chkAmtIncTax);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Location = new System.Drawing.Point(507, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(155, 51);
            this.panel2.TabIndex = 482;
            // 
            // chkAmtIncTax
            // 
            this.chkAmtIncTax.AutoSize = true;
            this.chkAmtIncTax.Location = new System.Drawing.Point(12, 20);
            this.chkAmtIncTax.Name = "chkAmtIncTax";
            this.chkAmtIncTax.Size = new System.Drawing.Size(129, 21);
            this.chkAmtIncTax.TabIndex = 73;
            this.chkAmtIncTax.Text = "السعر شامل الضريبة";
            this.chkAmtIncTax.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Silver;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(154, 17);
            this.label15.TabIndex = 72;
            this.label15.Text = "نمط الضريبة";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbValue);
            this.panel1.Controls.Add(this.rdbQty);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Location = new System.Drawing.Point(507, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 51);
            this.panel1.TabIndex = 481;
            // 
            // rdbValue
            // 
            this.rdbValue.AutoSize = true;
            this.rdbValue.Location = new System.Drawing.Point(5, 20);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.Size = new System.Drawing.Size(66, 21);
            this.rdbValue.TabIndex = 74;
            this.rdbValue.Text = "مقطوعة";
            this.rdbValue.UseVisualStyleBackColor = true;
            // 
            // rdbQty
            // 
            this.rdbQty.AutoSize = true;
            this.rdbQty.Checked = true;
            this.rdbQty.Location = new System.Drawing.Point(99, 20);
            this.rdbQty.Name = "rdbQty";
            this.rdbQty.Size = new System.Drawing.Size(47, 21);
            this.rdbQty.TabIndex = 73;
            this.rdbQty.TabStop = true;
            this.rdbQty.Text = "كميًة";
            this.rdbQty.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Silver;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 17);
            this.label13.TabIndex = 72;
            this.label13.Text = "نمط المقاولة";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 17);
            this.label4.TabIndex = 487;
            this.label4.Text = "رقم المستخلص";
            // 
            // txtExtractNo
            // 
            this.txtExtractNo.BackColor = System.Drawing.Color.White;
            this.txtExtractNo.Location = new System.Drawing.Point(52, 190);
            this.txtExtractNo.Name = "txtExtractNo";
            this.txtExtractNo.Size = new System.Drawing.Size(105, 25);
            this.txtExtractNo.TabIndex = 3;
            this.txtExtractNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtExtractNo.Leave += new System.EventHandler(this.txtExtractNo_Leave);
            // 
            // frmAddFreeExtract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 308);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtExtractNo);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtHajezAccID);
            this.Controls.Add(this.btnSearchHajez);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtHajezAccName);
            this.Controls.Add(this.txtContractorID);
            this.Controls.Add(this.btnSearchContractor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtContractorName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrj);
            this.Controls.Add(this.btnSearchPrj);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddFreeExtract";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmAddFreeExtract_Load);
            this.Shown += new System.EventHandler(this.frmAddFreeExtract_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddFreeExtract_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
