/*
 * Collects the inputs for a free owner extract: a project, a contractor account, a retention
 * account and an incoming-revenue account, plus a retention percentage, an extract number, a
 * contract mode and a tax-inclusive flag. Account boxes are filled in one of three ways: by search
 * dialogs, by Enter-key lookup through getAccKey, or from the chosen project's payment details
 * through getPrjAcc. Leave handlers clear entries that cannot be found or parsed. The caller reads
 * the public controls after the form closes and should trust them only when IsOk is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmAddFreeOwnerExtract : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because auto() and GetAll work on the controls it
        /// creates. GetAll recurses into panels, so txtHajezPercent inside panel3 also gets the
        /// yellow-on-focus and white-on-blur handlers.
        /// </summary>
        public frmAddFreeOwnerExtract()
        {
            InitializeComponent();
            auto();
            var ctrls = GetAll(this, typeof(TextBox));
            foreach (var ctrl in ctrls)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += new System.EventHandler(this.txt_leave);
                    ((TextBox)ctrl).Enter += new System.EventHandler(this.txt_enter);
                }
            }
        }
        /// <summary>
        /// Set to true only by btnOk_Click after validation passes. Cancel, Escape and the window's
        /// close box all leave it false.
        /// </summary>
        public bool IsOk = false;
        Gen gen = new Gen();
        /// <summary>
        /// Shared by getAccKey and the Leave handlers for account and project lookups.
        /// </summary>
        records rec = new records();
        /// <summary>
        /// Builds autocomplete lists from the tables cached on the main form. Both account boxes
        /// share one collection built from column 1 of AccCard, and the project box uses column 0
        /// of prjCard. txtIncomingAccID gets no autocomplete here.
        /// </summary>
        void auto()
        {
            records rec = new records();
            DataTable Rem = new DataTable();
            DataTable AccName = new DataTable();
            DataTable prjCard = new DataTable();

            AccName = frmMain.get_main.AccCard;
            Rem = frmMain.get_main.Remarks;
            prjCard = frmMain.get_main.prjCard;

            AutoCompleteStringCollection AccCardCollection = new AutoCompleteStringCollection();
            AutoCompleteStringCollection remarkCollection = new AutoCompleteStringCollection();
            AutoCompleteStringCollection prjCollection = new AutoCompleteStringCollection();

            foreach (DataRow r in Rem.Rows)
                remarkCollection.Add(r[0].ToString());

            foreach (DataRow r in AccName.Rows)
                AccCardCollection.Add(r[1].ToString());

            foreach (DataRow r in prjCard.Rows)
                prjCollection.Add(r[0].ToString());

            txtContractorID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtContractorID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtContractorID.AutoCompleteCustomSource = AccCardCollection;

            txtHajezAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtHajezAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtHajezAccID.AutoCompleteCustomSource = AccCardCollection;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = prjCollection;
        }
        /// <summary>
        /// Recursively collects descendants whose runtime type equals type exactly, so subclasses
        /// of TextBox are not matched. At each level, nested results come before direct children.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        /// <summary>
        /// KeyPreview lets the form's KeyDown see Enter and Escape before the focused control
        /// handles them.
        /// </summary>
        private void frmAddFreeExtract_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }
        /// <summary>
        /// A non-empty current ID is passed to the dialog through the shared AccID setting. The
        /// grid's current row, cell 0 holding the ID and cell 1 the name, is copied back only when
        /// the dialog reports select == 1.
        /// </summary>
        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch frm = new Account.frmAccNameSearch();
            frm.mode = 1;
            if (txtContractorID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtContractorID.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtContractorID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractorName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }
        private void btnSearchHajez_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch frm = new Account.frmAccNameSearch();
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
        private void chkPrjIncomingType()
        {
            PrjPayment Prj = new PrjPayment();
            DataTable dt = new DataTable();
            if (txtPrj.Text == string.Empty)
                return;
            dt = Prj.getPrjDetalesPayment(txtPrj.Text);
            if (dt.Rows.Count == 0)
                return;
        }
        /// <summary>
        /// Fills the account boxes from the first row of the project's payment details, using fixed
        /// column positions. Columns 19 and 21 go to the retention account and columns 39 and 40 to
        /// the contractor account. The incoming account prefers columns 41 and 42 and falls back to
        /// 15 and 17 when 41 is empty. If both are empty, or no rows come back, the affected boxes
        /// keep their earlier text.
        /// </summary>
        private void getPrjAcc()
        {
            PrjPayment Prj = new PrjPayment();
            DataTable dt = new DataTable();
            if (txtPrj.Text == string.Empty)
                return;
            dt = Prj.getPrjDetalesPayment(txtPrj.Text);
            if (dt.Rows.Count > 0)
            {
                txtHajezAccID.Text = dt.Rows[0][19].ToString();
                txtHajezAccName.Text = dt.Rows[0][21].ToString();
                txtContractorID.Text = dt.Rows[0][39].ToString();
                txtContractorName.Text = dt.Rows[0][40].ToString();
                if (dt.Rows[0][41].ToString() != string.Empty)
                {
                    txtIncomingAccID.Text = dt.Rows[0][41].ToString();
                    txtIncomingAccName.Text = dt.Rows[0][42].ToString();
                }
                else if (dt.Rows[0][15].ToString() != string.Empty)
                {
                    txtIncomingAccID.Text = dt.Rows[0][15].ToString();
                    txtIncomingAccName.Text = dt.Rows[0][17].ToString();
                }
            }
        }
        /// <summary>
        /// Uses the shared project search dialog, then pulls the project's accounts at once. Any
        /// exception is silently ignored.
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
                    getPrjAcc();
                }
            }
            catch { }
        }
        /// <summary>
        /// Acts only when txtAccID has focus, so the three calls from KeyDown affect at most one
        /// pair. With exactly one match, the name is filled and the ID is rewritten from the found
        /// row. The account is then checked through column 2 of its record, and on a mismatch or a
        /// lookup error both boxes are cleared. With zero or several matches, the shared search
        /// dialog opens prefilled with the typed text. All errors are swallowed.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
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
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                        if (txtAccID.Text != string.Empty)
                        {
                            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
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
        /// On Enter, the account lookup runs first, then focus moves to the next control in tab
        /// order. SuppressKeyPress keeps the Enter from reaching the control itself. Escape closes
        /// the form with IsOk still false.
        /// </summary>
        private void frmAddFreeExtract_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                getAccKey(txtContractorID, txtContractorName);
                getAccKey(txtHajezAccID, txtHajezAccName);
                getAccKey(txtIncomingAccID, txtIncomingAccName);
            }
            if (e.KeyData == Keys.Enter)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Non-numeric text is cleared. A valid number is reformatted with a group separator and a
        /// decimal pattern taken from column 18 of the owner row. For example, if that column held
        /// "00", the pattern becomes "#,0.00" and 1234.5 is shown as "1,234.50" under a culture
        /// that uses comma grouping.
        /// </summary>
        private void txtHajezPercent_Leave(object sender, EventArgs e)
        {
            decimal aa;
            bool a = decimal.TryParse(txtHajezPercent.Text, out aa);
            if (!a)
                txtHajezPercent.Clear();
            if (txtHajezPercent.Text != string.Empty)
                txtHajezPercent.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPercent.Text)));
        }
        /// <summary>
        /// The project box gets first focus, since its Leave handler can fill the other account
        /// boxes.
        /// </summary>
        private void frmAddFreeExtract_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = this.txtPrj;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Checks the contractor account first, then the project; whitespace-only text counts as
        /// empty. Each failure shows the shared message dialog and refocuses the missing box. The
        /// retention account, incoming account, percentage and extract number are not required to
        /// close with IsOk set.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtContractorID.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد حساب مقاول الباطن  ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtContractorID.Focus();
            }
            else if (string.IsNullOrEmpty(txtPrj.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المشروع ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtPrj.Focus();
            }
            else
            {
                IsOk = true;
                this.Close();
            }
        }
        /// <summary>
        /// Clears the ID and name only when the lookup returns no rows. One or more matches leave
        /// the text as typed.
        /// </summary>
        private void txtContractorID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtContractorID.Text).Rows.Count == 0)
            {
                txtContractorID.Clear();
                txtContractorName.Clear();
            }
        }
        private void txtHajezAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtHajezAccID.Text).Rows.Count == 0)
            {
                txtHajezAccID.Clear();
                txtHajezAccName.Clear();
            }
        }
        /// <summary>
        /// Clears a project that is not found in the voucher project lookup, then always calls
        /// getPrjAcc. When the text has just been cleared, getPrjAcc returns at once and the
        /// account boxes keep their values.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
            getPrjAcc();
        }
        /// <summary>
        /// The extract number must parse as an int or it is cleared. For example, "12a" is removed,
        /// while "007" is kept as typed.
        /// </summary>
        private void txtExtractNo_Leave(object sender, EventArgs e)
        {
            int aa;
            bool a = int.TryParse(txtExtractNo.Text, out aa);
            if (!a)
                txtExtractNo.Clear();
        }
        /// <summary>
        /// Works like the contractor search, but fills the incoming-revenue account pair.
        /// </summary>
        private void btnSearchOwner_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch frm = new Account.frmAccNameSearch();
            frm.mode = 1;
            if (txtIncomingAccID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtIncomingAccID.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtIncomingAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtIncomingAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Clears the incoming account ID and name only when the lookup returns no rows.
        /// </summary>
        private void txtIncomingAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtIncomingAccID.Text).Rows.Count == 0)
            {
                txtIncomingAccID.Clear();
                txtIncomingAccName.Clear();
            }
        }
    }
}
