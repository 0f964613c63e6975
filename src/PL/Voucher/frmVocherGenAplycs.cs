/*
 * Builds a batch of balanced journal entries from a voucher template picked by FormName, one
 * amount and one debit/credit account pair at a time. On load, the template row supplies the
 * captions, the default accounts and eight flags that switch tax, cost-centre and project handling
 * on or off. Each accepted entry goes through saveDT, which appends two ledger rows to the public
 * entryDT table, or three when tax is active, at the offset kept in EntryCount. btnNext keeps the
 * form open for another entry, while btnFinish saves the last entry, sets select to 1 and closes.
 * FormClosing asks for confirmation whenever entries exist and select is still 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Account;
using System.Data;
using System.Linq;
using System.Management;


namespace ALTENIX.PL.Voucher
{
    public partial class frmVocherGenAplycs : Form
    {
        /// <summary>
        /// These eight flags are read from template columns 8 to 15 in Load and stay false when the
        /// template query returns no row.
        /// </summary>
        bool IsTaxActive;
        bool DebitTax;
        bool CostActive;
        bool DebitCost;
        bool AmountIncTax;
        bool Prj;
        bool PrjDebit;
        bool PrjCredit;
        /// <summary>
        /// This is the number of ledger rows one entry takes in entryDT: 2 for debit and credit, or
        /// 3 when IsTaxActive adds a tax line. Load sets it, and btnNext, btnFinish and saveDT all
        /// rely on it to agree.
        /// </summary>
        int rowCount = 2;
        crnSetup crn = new crnSetup();
        /// <summary>
        /// Finish paths set this to 1 before closing; FormClosing treats 0 as "leaving without
        /// saving" and asks first.
        /// </summary>
        public int select=0;
        Gen gen = new Gen();
        entvoucher acc = new entvoucher();
        records rec = new records();
        Coast cst = new Coast();
        /// <summary>
        /// The tax account, tax codes and percentage are public so they can be assigned before the
        /// form is shown; nothing in this class writes them. When tax is active, both buttons
        /// refuse an entry while TaxAccID or TaxPercent is empty.
        /// </summary>
        public string TaxAccID = "";
        public string TaxAccName = "";
        public string TaxType = "";
        public string ItemType="";
        public string Orgin = "";
        public string TaxPercent = "";
        /// <summary>
        /// This holds the template's default debit and credit accounts when they are not detail
        /// accounts. The boxes then stay empty, and these values are handed to the search dialog
        /// instead.
        /// </summary>
        string DebitAccIDRoot = "";
        string DebitNameRoot = "";
        string CreditAccIDRoot = "";
        string CreditANameRoot = "";
        /// <summary>
        /// This is the index in entryDT where the next entry's first row goes. It grows by rowCount
        /// after each entry saved by btnNext, so it always equals the number of rows filled so far.
        /// </summary>
        int EntryCount = 0;
        /// <summary>
        /// This table is the form's output. Each entry adds rowCount rows, and any cell saveDT does
        /// not set stays DBNull.
        /// </summary>
        public DataTable entryDT = new DataTable();

        VoucherGenRecCLS genEnt = new VoucherGenRecCLS();
        /// <summary>
        /// Load fills this from getVoucherGenRecToAply(FormName), and only row 0 is ever read, as
        /// the template.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// This must be set before the form loads, because Load passes it to the template query.
        /// </summary>
        public string FormName = "";

        public frmVocherGenAplycs()
        {
            InitializeComponent();
            // GetAll walks nested containers too, so the text boxes inside pnlCost also get the
            // yellow highlight while focused.
            var textboxes = GetAll(this, typeof(TextBox)).Where(c => c.GetType() == typeof(TextBox));
            foreach (Control c in textboxes)
            {
                if (c is TextBox)
                {
                    (c as TextBox).LostFocus += new System.EventHandler(this.txt_leave);
                    (c as TextBox).Enter += new System.EventHandler(this.txt_enter);
                }
            }
        }
        void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }

        /// <summary>
        /// This returns every descendant of control whose runtime type is exactly type, so
        /// subclasses are left out. Grandchildren come before direct children, and the query is
        /// lazy, so it runs when it is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// This opens a fresh account search for the debit side and, on a pick, copies the grid's
        /// current row into the ID and name boxes.
        /// </summary>
        private void btnSearchAccID_Click(object sender, EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch();
            // A non-empty ID is stored in the AccID application setting before the dialog opens.
            if (txtDebitAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtDebitAccID.Text;
            frm.mode = 1;
            // When the template's default debit account was not a detail account, its ID and name
            // go to the dialog along with isFromGenEntry.
            if (DebitAccIDRoot != string.Empty) { frm.MainAccID = DebitAccIDRoot; frm.isFromGenEntry = true;frm.lblMainAccName.Text=DebitNameRoot; }
            frm.ShowDialog();
            try
            {
                // The empty catch also absorbs a pick with no current row, which leaves the boxes
                // unchanged.
                if (frm.select == 1)
                {
                    txtDebitAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtDebitAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtDebitAccID.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// This mirrors btnSearchAccID_Click for the credit side and uses the credit root account
        /// from the template.
        /// </summary>
        private void btnSearchAccID1_Click(object sender, EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch();
            if (txtCreditAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtCreditAccID.Text;
            frm.mode = 1;
            if (CreditAccIDRoot != string.Empty) { frm.MainAccID = CreditAccIDRoot; frm.isFromGenEntry = true; frm.lblMainAccName.Text = CreditANameRoot; }
            frm.ShowDialog();
            try
            {
                if (frm.select == 1)
                {
                    txtCreditAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCreditAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCreditAccID.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// This loads the template and sets up the output columns, default accounts, option flags
        /// and rows per entry.
        /// </summary>
        private void frmVocherGenAplycs_Load(object sender, EventArgs e)
        {


            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmVocherGenAplycs_KeyDown see Enter and Escape before the focused
            // control does.
            this.KeyPreview = true;
            lblCrn.Text = "المبلغ " + crn.getDeffultCrn().Rows[0][0].ToString();


            dt = genEnt.getVoucherGenRecToAply(FormName);
            // The columns are added before the empty-template return, so entryDT always has 12
            // columns even when no template row is found.
            for (int i = 0; i < 12; i++)
            {
                entryDT.Columns.Add(); //0-->vauleDebit 1-->valueCredit 2-->AccID 3-->AccName 4-->details 5-->CostID 6-->CostName 7-->prjID 8-->Type 9-->TaxType 10-->Orgin 11-->TaxFileNo
            }
            // With no template row, the captions and account boxes keep their designer values,
            // every flag stays false, rowCount stays 2, and the cost panel keeps its designer
            // visibility.
            if (dt.Rows.Count == 0) return;
            lblFormName.Text = dt.Rows[0][1].ToString();
            lblDebit.Text = dt.Rows[0][2].ToString();
            lblCredit.Text = dt.Rows[0][3].ToString();

            if (dt.Rows[0][4].ToString() != string.Empty)
            {
                // A detail account is filled into the boxes directly; any other type is kept only
                // as the root for the search dialog. The lookup is expected to return at least one
                // row.
                if (rec.searach_acc_by_ID(dt.Rows[0][4].ToString(), "").Rows[0][2].ToString() == "حساب تفصيلي")
                {
                    txtDebitAccID.Text = dt.Rows[0][4].ToString();
                    txtDebitAccName.Text = dt.Rows[0][5].ToString();
                }
                else
                {
                    DebitAccIDRoot = dt.Rows[0][4].ToString();
                    DebitNameRoot = dt.Rows[0][5].ToString();
                }
            }
            if (dt.Rows[0][6].ToString() != string.Empty)
            {
                if (rec.searach_acc_by_ID(dt.Rows[0][6].ToString(), "").Rows[0][2].ToString() == "حساب تفصيلي")
                {
                    txtCreditAccID.Text = dt.Rows[0][6].ToString();
                    txtCreditAccName.Text = dt.Rows[0][7].ToString();
                }
                else
                {
                    CreditAccIDRoot = dt.Rows[0][6].ToString();
                    CreditANameRoot = dt.Rows[0][7].ToString();
                }
            }

            // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case and
            // surrounding spaces, so a column holding "1" would throw here.
            IsTaxActive = Convert.ToBoolean(dt.Rows[0][8].ToString());
            DebitTax = Convert.ToBoolean(dt.Rows[0][9].ToString());
            CostActive = Convert.ToBoolean(dt.Rows[0][10].ToString());
            DebitCost = Convert.ToBoolean(dt.Rows[0][11].ToString());
            AmountIncTax = Convert.ToBoolean(dt.Rows[0][12].ToString());
            Prj = Convert.ToBoolean(dt.Rows[0][13].ToString());
            PrjDebit = Convert.ToBoolean(dt.Rows[0][14].ToString());
            PrjCredit = Convert.ToBoolean(dt.Rows[0][15].ToString());


            // With tax there is a third ledger line for the tax account, so each entry takes 3
            // rows.
            if (IsTaxActive)
                rowCount = 3;
            else
                rowCount = 2;

            if (CostActive) pnlCost.Visible = true; else pnlCost.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This resolves a typed account ID or fragment into a single account, but only when
        /// txtAccID has focus. That lets the KeyDown handler call it for both sides and affect only
        /// the box being edited.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    // Exactly one match is accepted outright. The name is read before the ID is
                    // overwritten, so both lookups use the text as typed.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // A resolved account that is not a detail account is rejected with a
                            // message and both boxes are cleared; a failed type lookup also clears
                            // them through the catch.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch { txtAccName.Clear(); txtAccID.Clear(); }
                    }
                    else
                    {
                        // For zero or several matches, the shared search dialog opens pre-filled
                        // with the typed text, but an empty box opens nothing.
                        if (txtAccID.Text != string.Empty)
                        {
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter first resolves whichever account or cost-centre box has focus, then moves focus to
        /// the next control in tab order; Escape closes the form.
        /// </summary>
        private void frmVocherGenAplycs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                getAccKey(txtDebitAccID, txtDebitAccName);
                getAccKey(txtCreditAccID, txtCreditAccName);
                // Unlike the account boxes, the cost box opens its search dialog whenever there is
                // not exactly one match, even when it is empty.
                if (txtCostID.Focused)
                {
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        // Here the ID is replaced first, so the name lookup on the next line runs
                        // against the resolved ID, not the typed text.
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }


                }
            }

            // This runs after the lookups above. Moving focus fires the Leave handler of the box
            // just resolved, and SuppressKeyPress stops Enter from also reaching the control.
            if (e.KeyData == Keys.Enter)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

            // Closing here goes through FormClosing, so unsaved entries still trigger the
            // confirmation.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }

        /// <summary>
        /// This validates the current entry and writes it into entryDT, then resets the inputs for
        /// another entry without closing.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The checks run in this order and stop at the first failure: amount, debit, credit,
            // cost centre when CostActive, tax settings when IsTaxActive, then project accounts
            // when Prj.
            if (string.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "المبلغ غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                txtAmount.Focus();
            }
            else
                if (string.IsNullOrEmpty(txtDebitAccID.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "الحساب المدين غير محدد";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                    txtDebitAccID.Focus();
                }
                else
                    if (string.IsNullOrEmpty(txtCreditAccID.Text.Trim()))
                    {
                        frmOK.get_Ok.lblText.Text = "الحساب الدائن غير محدد";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                        txtCreditAccID.Focus();
                    }
                    else
                        if (CostActive && string.IsNullOrEmpty(txtCostID.Text.Trim()))
                        {
                            frmOK.get_Ok.lblText.Text = "مركز الكلفة مطلوب";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                            txtCostID.Focus();
                        }
                        else
                            if ((TaxAccID == string.Empty || TaxPercent == string.Empty) && IsTaxActive)
                            {
                                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات سند القيد";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                            }
                            else
                            {
                                // With project mode on, a side flagged by PrjDebit or PrjCredit
                                // must be an account that ChkAccIdIsPrj returns rows for;
                                // otherwise the entry is refused.
                                if (Prj)
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    if (rec.ChkAccIdIsPrj(txtDebitAccID.Text).Rows.Count == 0 && PrjDebit)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب المدين يجب ان يكون ايراد/مصروف المشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                        txtDebitAccID.Focus();
                                        return;
                                    }
                                    if (rec.ChkAccIdIsPrj(txtCreditAccID.Text).Rows.Count == 0 && PrjCredit)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب الدائن يجب ان يكون ايراد/مصروف المشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                        txtCreditAccID.Focus();
                                        return;
                                    }
                                }

                                // The rows are added before saveDT because saveDT writes by index
                                // from EntryCount. For example, with tax the first entry fills
                                // rows 0 to 2 and EntryCount becomes 3; the second entry fills
                                // rows 3 to 5.
                                for (int i = 0; i < rowCount; i++)
                                    entryDT.Rows.Add();
                                saveDT(EntryCount);
                                EntryCount += rowCount;

                                // The template defaults are restored for the next entry: detail
                                // accounts are refilled and other types clear the box. When the
                                // template has no row or no default for a side, that side keeps
                                // the last account entered.
                                if (dt.Rows.Count > 0 && dt.Rows[0][4].ToString() != string.Empty)
                                {
                                    if (rec.searach_acc_by_ID(dt.Rows[0][4].ToString(), "").Rows[0][2].ToString() == "حساب تفصيلي")
                                    {
                                        txtDebitAccID.Text = dt.Rows[0][4].ToString();
                                        txtDebitAccName.Text = dt.Rows[0][5].ToString();
                                    }
                                    else
                                    {
                                        DebitAccIDRoot = dt.Rows[0][4].ToString();
                                        DebitNameRoot = dt.Rows[0][5].ToString();
                                        txtDebitAccID.Clear();
                                        txtDebitAccName.Clear();
                                    }
                                }
                                if (dt.Rows.Count > 0 && dt.Rows[0][6].ToString() != string.Empty)
                                {
                                    if (rec.searach_acc_by_ID(dt.Rows[0][6].ToString(), "").Rows[0][2].ToString() == "حساب تفصيلي")
                                    {
                                        txtCreditAccID.Text = dt.Rows[0][6].ToString();
                                        txtCreditAccName.Text = dt.Rows[0][7].ToString();
                                    }
                                    else
                                    {
                                        CreditAccIDRoot = dt.Rows[0][6].ToString();
                                        CreditANameRoot = dt.Rows[0][7].ToString();
                                        txtCreditAccID.Clear();
                                        txtCreditAccName.Clear();
                                    }
                                }
                                // The cost-centre boxes are not cleared, so the last cost centre
                                // carries into the next entry.
                                txtDetales.Clear();
                                txtAmount.Clear();
                                txtAmount.Focus();



                            }
        }

        /// <summary>
        /// This returns true only when earlier entries exist in entryDT and the user confirms
        /// keeping them while dropping the current, invalid one. With no earlier entries it returns
        /// false without asking.
        /// </summary>
        bool forceFinish()
        {
            // Rows are only added just before saveDT, so this count reflects entries already
            // accepted.
            if (entryDT.Rows.Count > 0)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حفظ القيود السابقة وتجاهل القيد الحالي ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace; frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1) //yes
                {                    
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// This runs the same checks as btnNext. On success it saves the current entry as the last
        /// block and closes with select set to 1, which skips the FormClosing prompt. On any
        /// failure it shows the error and then offers to finish with the earlier entries only.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "المبلغ غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                txtAmount.Focus();
                // If forceFinish returns false, the form stays open so the user can correct the
                // field that just got focus.
                if (forceFinish()) { select = 1; Close(); } else { ; }
            }
            else
                if (string.IsNullOrEmpty(txtDebitAccID.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "الحساب المدين غير محدد";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                    txtDebitAccID.Focus(); 
                    if (forceFinish()) { select = 1; Close(); } else { ; }
                }
                else
                    if (string.IsNullOrEmpty(txtCreditAccID.Text.Trim()))
                    {
                        frmOK.get_Ok.lblText.Text = "الحساب الدائن غير محدد";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                        txtCreditAccID.Focus(); 
                        if (forceFinish()) { select = 1; Close(); } else { ; }
                    }
                    else
                        if (CostActive && string.IsNullOrEmpty(txtCostID.Text.Trim()))
                        {
                            frmOK.get_Ok.lblText.Text = "مركز الكلفة مطلوب";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                            txtCostID.Focus(); 
                            if (forceFinish()) { select = 1; Close(); } else { ; }
                        }
                        else
                            if ((TaxAccID == string.Empty || TaxPercent == string.Empty) && IsTaxActive)
                            {
                                frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات ضريبة القيمة المضافة في خيارات سند القيد";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                if (forceFinish()) { select = 1; Close(); } else { ; }
                            }
                            else
                            {
                                // The explicit returns are needed here because the code that saves
                                // the entry follows inside the same block.
                                if (Prj)
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    if (rec.ChkAccIdIsPrj(txtDebitAccID.Text).Rows.Count == 0 && PrjDebit)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب المدين يجب ان يكون ايراد/مصروف المشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                        txtDebitAccID.Focus();
                                        if (forceFinish()) { select = 1; Close(); return; } else { ; return; }                                        
                                    }
                                    if (rec.ChkAccIdIsPrj(txtCreditAccID.Text).Rows.Count == 0 && PrjCredit)
                                    {
                                        frmOK.get_Ok.lblText.Text = "الحساب الدائن يجب ان يكون ايراد/مصروف المشروع";
                                        frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog();
                                        txtCreditAccID.Focus();
                                        if (forceFinish()) { select = 1; Close(); return; } else { ; return; }                                        
                                    }
                                }

                                // EntryCount is not advanced after this final save because the
                                // form closes straight away.
                                for (int i = 0; i < rowCount; i++)
                                    entryDT.Rows.Add();
                                saveDT(EntryCount);

                                // select is set before Close so that FormClosing sees a finished
                                // batch and does not ask.
                                select = 1;
                                Close();
                            }
        }

        /// <summary>
        /// This writes one entry into entryDT starting at row CurrentRec, which the caller must
        /// already have added. It writes 2 rows without tax and 3 with tax, and the debits always
        /// equal the credits. Any account lookup returning no row throws out to the button handler.
        /// </summary>
        void saveDT(int CurrentRec)
        {
            Gen gen = new Gen();
            DataTable dwt = new DataTable();
            // Column 18 of the owner row is appended after "0." to build the numeric format; for
            // example, "00" gives "{0:#,0.00}", so 1500.5 becomes "1,500.50".
            dwt = gen.get_owner();
            string txtAmountTax = "0";
            string txt = "0";
            string TaxAmount = "0";
            // When tax is off, the amount is used as the text currently in the box, which
            // txtAmount_Leave has already formatted.
            txt = txtAmount.Text;
            if (IsTaxActive)
            {
                // When the entered amount includes tax, the net amount is amount / (percent/100 +
                // 1). For example, 1150 at 15 percent gives 1150 / 1.15 = 1000.
                if (AmountIncTax)
                    txt = Convert.ToString(string.Format("{0:#,0." + dwt.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text) / ((Convert.ToDecimal(TaxPercent) / 100) + 1)));
                // The tax is computed from the net amount, already rounded when AmountIncTax is
                // set; for example, 1000 × 0.15 = 150.
                txtAmountTax = (Convert.ToDecimal(txt) * (Convert.ToDecimal(TaxPercent) / 100)).ToString();

                txt = Convert.ToString(string.Format("{0:#,0." + dwt.Rows[0][18].ToString() + "}", Convert.ToDecimal(txt)));
                txtAmountTax = Convert.ToString(string.Format("{0:#,0." + dwt.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmountTax)));
                // Despite its name, TaxAmount holds net plus tax, for example 1000 + 150 = 1150.
                // Because both parts are rounded first, it can differ from the entered gross
                // amount in the last decimal place.
                TaxAmount = Convert.ToString(string.Format("{0:#,0." + dwt.Rows[0][18].ToString() + "}", Convert.ToDecimal(Convert.ToDecimal(txt) + Convert.ToDecimal(txtAmountTax))));
            }
            // Without tax, row 0 debits the debit account and row 1 credits the credit account,
            // both with the same amount.
            if (!IsTaxActive)
            {
                entryDT.Rows[CurrentRec + 0][0] = txt;
                entryDT.Rows[CurrentRec + 0][2] = txtDebitAccID.Text;
                entryDT.Rows[CurrentRec + 0][3] = txtDebitAccName.Text;
                entryDT.Rows[CurrentRec + 0][4] = txtDetales.Text;
                // If the account belongs to a project per get_prj_Acc_in_Dely_in, the second
                // column of that result is stored as the row's project ID.
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 0][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                // The cost centre goes on the debit row when DebitCost is set, and on the credit
                // row otherwise.
                if (CostActive && DebitCost)
                {
                    entryDT.Rows[CurrentRec + 0][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 0][6] = txtCostName.Text;
                }


                entryDT.Rows[CurrentRec + 1][1] = txt;
                entryDT.Rows[CurrentRec + 1][2] = txtCreditAccID.Text;
                entryDT.Rows[CurrentRec + 1][3] = txtCreditAccName.Text;
                entryDT.Rows[CurrentRec + 1][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 1][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                if (CostActive && !DebitCost)
                {
                    entryDT.Rows[CurrentRec + 1][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 1][6] = txtCostName.Text;
                }
            }
            // With tax on the debit side, row 0 debits the net amount, row 1 debits the tax to
            // TaxAccID, and row 2 credits net plus tax to the credit account. For example, 1000 +
            // 150 = 1150.
            if (IsTaxActive && DebitTax)
            {
                entryDT.Rows[CurrentRec + 0][0] = txt;
                entryDT.Rows[CurrentRec + 0][2] = txtDebitAccID.Text;
                entryDT.Rows[CurrentRec + 0][3] = txtDebitAccName.Text;
                entryDT.Rows[CurrentRec + 0][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 0][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                if (CostActive && DebitCost)
                {
                    entryDT.Rows[CurrentRec + 0][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 0][6] = txtCostName.Text;
                }


                // The tax row carries the tax, item and origin codes and never a cost centre. Its
                // project ID comes from the debit account.
                entryDT.Rows[CurrentRec + 1][0] = txtAmountTax;
                entryDT.Rows[CurrentRec + 1][2] = TaxAccID;
                entryDT.Rows[CurrentRec + 1][3] = TaxAccName;
                entryDT.Rows[CurrentRec + 1][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 1][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                entryDT.Rows[CurrentRec + 1][9] = TaxType;
                entryDT.Rows[CurrentRec + 1][8] = ItemType;
                entryDT.Rows[CurrentRec + 1][10] = Orgin;
                // On a debit-side tax row, the tax file number comes from the credit account and
                // is filled only when exactly one row is found.
                if (gen.get_Acc_Tax_no(txtCreditAccID.Text).Rows.Count == 1)
                    entryDT.Rows[CurrentRec + 1][11] = gen.get_Acc_Tax_no(txtCreditAccID.Text).Rows[0][0].ToString();

                // On this path the cost centre goes on row 0 or on this credit row, depending on
                // DebitCost.
                entryDT.Rows[CurrentRec + 2][1] = TaxAmount;
                entryDT.Rows[CurrentRec + 2][2] = txtCreditAccID.Text;
                entryDT.Rows[CurrentRec + 2][3] = txtCreditAccName.Text;
                entryDT.Rows[CurrentRec + 2][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 2][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                if (CostActive && !DebitCost)
                {
                    entryDT.Rows[CurrentRec + 2][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 2][6] = txtCostName.Text;
                }
            }
            // With tax on the credit side, row 0 debits net plus tax to the debit account, row 1
            // credits the net amount, and row 2 credits the tax to TaxAccID.
            if (IsTaxActive && !DebitTax)
            {
                entryDT.Rows[CurrentRec + 0][0] = TaxAmount;
                entryDT.Rows[CurrentRec + 0][2] = txtDebitAccID.Text;
                entryDT.Rows[CurrentRec + 0][3] = txtDebitAccName.Text;
                entryDT.Rows[CurrentRec + 0][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 0][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                if (CostActive && DebitCost)
                {
                    entryDT.Rows[CurrentRec + 0][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 0][6] = txtCostName.Text;
                }


                entryDT.Rows[CurrentRec + 1][1] = txt;
                entryDT.Rows[CurrentRec + 1][2] = txtCreditAccID.Text;
                entryDT.Rows[CurrentRec + 1][3] = txtCreditAccName.Text;
                entryDT.Rows[CurrentRec + 1][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 1][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                if (CostActive && !DebitCost)
                {
                    entryDT.Rows[CurrentRec + 1][5] = txtCostID.Text;
                    entryDT.Rows[CurrentRec + 1][6] = txtCostName.Text;
                }

                // The tax row's project ID is taken from the credit account here, the reverse of
                // the debit-side case.
                entryDT.Rows[CurrentRec + 2][1] = txtAmountTax;
                entryDT.Rows[CurrentRec + 2][2] = TaxAccID;
                entryDT.Rows[CurrentRec + 2][3] = TaxAccName;
                entryDT.Rows[CurrentRec + 2][4] = txtDetales.Text;
                if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows.Count != 0)
                    entryDT.Rows[CurrentRec + 2][7] = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString()).Rows[0][1].ToString(); //PrjID
                entryDT.Rows[CurrentRec + 2][9] = TaxType;
                entryDT.Rows[CurrentRec + 2][8] = ItemType;
                entryDT.Rows[CurrentRec + 2][10] = Orgin;
                // On a credit-side tax row, the tax file number comes from the debit account.
                if (gen.get_Acc_Tax_no(txtDebitAccID.Text).Rows.Count == 1)
                    entryDT.Rows[CurrentRec + 2][11] = gen.get_Acc_Tax_no(txtDebitAccID.Text).Rows[0][0].ToString();
            }

        }

        /// <summary>
        /// This opens the shared cost-centre search and copies the picked row into the cost boxes.
        /// The empty catch absorbs a pick with no current row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmSearchCoast.get_Coast.mode = 1;
            try
            {
                frmSearchCoast.get_Coast.ShowDialog();
                if (frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostID.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// A cost ID for which get_coast_search1 returns no rows is cleared along with its name,
        /// whichever way focus leaves the box.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear(); txtCostName.Clear();
            }
        }

        /// <summary>
        /// This first clears any text that is not a decimal, then reformats the amount with the
        /// owner's format. For empty text, Convert.ToDecimal throws and the catch leaves the box
        /// empty.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmount);
            try
            {
                txtAmount.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmount.Text)));
            }
            catch { } 
            
        }

        /// <summary>
        /// decimal.TryParse with default styles accepts thousands separators, so a value already
        /// formatted by txtAmount_Leave, such as "1,500.50", is kept.
        /// </summary>
        void chk_numiric(TextBox txt)
        {
            decimal intValue;
            bool val = decimal.TryParse(txt.Text, out intValue);
            if (!val)
                txt.Clear();
        }

        /// <summary>
        /// An ID that does not name exactly one account is cleared along with its name; one that
        /// does takes that account's ID and name. Enter runs its lookup before focus leaves, but
        /// Tab or the mouse come here with the text as typed.
        /// </summary>
        private void txtDebitAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtDebitAccID.Text).Rows.Count != 1)
            {
                txtDebitAccID.Clear(); txtDebitAccName.Clear();
            }
            else
            {
                txtDebitAccName.Text = rec.Search_acc_name(txtDebitAccID.Text).Rows[0][1].ToString();
                txtDebitAccID.Text = rec.Search_acc_name(txtDebitAccID.Text).Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// This applies the same exact-one-match rule as txtDebitAccID_Leave, on the credit side.
        /// Like the debit handler, it does not check the account type the way getAccKey does.
        /// </summary>
        private void txtCreditAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtCreditAccID.Text).Rows.Count != 1)
            {
                txtCreditAccID.Clear(); txtCreditAccName.Clear();
            }
            else
            {
                txtCreditAccName.Text = rec.Search_acc_name(txtCreditAccID.Text).Rows[0][1].ToString();
                txtCreditAccID.Text = rec.Search_acc_name(txtCreditAccID.Text).Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// This covers every way of closing, including Cancel, Escape and the title bar.
        /// </summary>
        private void frmVocherGenAplycs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EntryCount only counts entries saved by btnNext, so with none saved the form closes
            // without asking.
            if (EntryCount > 0 && select == 0)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black; frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // A select of 0 from the two-button dialog cancels the close and keeps the pending
                // entries on screen.
                if (frmTowBtn.get_TowBtn.select == 0)
                    e.Cancel = true;
            }
        }
    }
}
