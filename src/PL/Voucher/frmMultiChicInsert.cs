/*
 * Collects the inputs for issuing a batch of cheques (total, count, two accounts, first cheque
 * number and date, spacing) and checks them; the form itself writes no records. Account ID boxes
 * are checked on Leave and on Enter through `rec` lookups and account search dialogs. Amount boxes
 * are recalculated on Leave, using a format pattern read in Load from row 0, column 18 of
 * `gen.get_owner()`. On confirmation `btnOk_Click` sets the public `ChicCount`, `diffAmt` and
 * `select` fields and closes, leaving the caller to read them and the public controls. `isRecChic`
 * must be set before the form loads, because Load reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ALTENIX.Properties;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    
    /// <summary>
    /// Dialog form; the caller reads its public text boxes, radio buttons, `btnCastBank.Text` and
    /// the result fields after it closes.
    /// </summary>
    public class frmMultiChicInsert : Form
    {
        // Fileds
        #region Fileds
        private Button btnSearch;
        private TextBox txtAccName;
        private Button button1;
        private TextBox txtAccName1;
        private Label label2;
        private Label lblBalance;
        private Label lblAcc;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private Label label8;
        private Label label9;
        private Label label10;
        private Panel panel1;
        private Label lblDayCount;
        private Label lblMounthCount;
        private Button btnCancel;
        private Button btnOk;
        private Label label13;
        private Panel panel2;
        public TextBox txtAccID1;
        public TextBox txtAccID;
        public TextBox txtAmt;
        public TextBox txtChikCount;
        public TextBox txtDetales;
        public TextBox txtRemarks;
        public TextBox txtFirstChkNo;
        public TextBox txtFirstPayAmt;
        public RadioButton rdbMounthCount;
        public RadioButton rdbDayCount;
        public RadioButton rdbWeekly;
        public RadioButton rdbFourWeeks;
        public RadioButton rdbMonthly;
        public TextBox txtDayCount;
        public TextBox txtMounthCount;
        private Label lblBankTitle;
        public Button btnCastBank;
        public Label lblTitle; 
        /// <summary>
        /// Read only in Load: true shows the customer-bank button and title with the customer
        /// label, false hides them and shows the supplier label.
        /// </summary>
        public bool isRecChic = true;
        /// <summary>
        /// Output of `btnOk_Click`: the entered count, plus one when the equal cheques leave a
        /// remainder.
        /// </summary>
        public string ChicCount = "0";
        private Gen gen = new Gen();
        /// <summary>
        /// Empty until Load fills it; row 0, column 18 supplies the decimal part of every amount
        /// format string in this form.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        private records rec = new records();
        /// <summary>
        /// Output of `btnOk_Click`: what is left of the total after the equal cheques, written as a
        /// double string, for example "0.02".
        /// </summary>
        public string diffAmt = "0";
        /// <summary>
        /// True only after the user confirms in the final dialog; Load resets it to false, so a
        /// cancelled or escaped form reports false.
        /// </summary>
        public bool select = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        // Constructor
        public frmMultiChicInsert()
        {                     
            // Must run before `auto()` and `GetAll`, which work on the controls it creates.
            InitializeComponent();
            auto();
            // Enter & Leave
            IEnumerable<Control> textboxes = GetAll(this, typeof(TextBox));
            foreach (Control txt in textboxes)
            {
                if (txt is TextBox)
                {
                    ((TextBox)txt).LostFocus += this.txt_leave;
                    ((TextBox)txt).Enter += this.txt_enter;
                }
            }
        }
        // Methods
        #region Methods
        /// <summary>
        /// Get all nested controls of the given type
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Recurses into each child first, then appends the direct children. The filter
            // compares exact types, so subclasses of `type` are not returned.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// KEY IN BOX
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            TextBox mskTxt = (TextBox)sender;
            mskTxt.BackColor = System.Drawing.Color.Yellow;
        }
        /// <summary>
        /// OUT KEY IN BOX
        /// </summary>
        private void txt_leave(object sender, EventArgs e)
        {
            TextBox mskTxt = (TextBox)sender;
            mskTxt.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// On form initialize All Autocomplete TextBox To Take Suggestions
        /// </summary>
        private void auto()
        {            
            // Both starting tables are replaced by the shared tables from `frmMain.get_main`.
            DataTable dtord = new DataTable();
            DataTable dtacc = new DataTable();
            dtacc = frmMain.get_main.AccCard;
            dtord = frmMain.get_main.Remarks;            
            //Autocomplete
            var autoCompleteStringCollection = new AutoCompleteStringCollection();
            var autoCompleteStringCollection1 = new AutoCompleteStringCollection();
            DataRow dr;
            // Column 0 of the remarks table feeds both the remarks and details boxes.
            foreach (var item in dtord.Rows)
            {
                dr = (DataRow)item;
                autoCompleteStringCollection.Add(dr[0].ToString());
            }            
            // Column 1 of the account table feeds both account ID boxes.
            foreach (var item in dtacc.Rows)
            {
                dr = (DataRow)item;
                autoCompleteStringCollection1.Add(dr[1].ToString());
            }
            //Autocomplete
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = autoCompleteStringCollection;
            //Autocomplete
            txtDetales.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtDetales.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDetales.AutoCompleteCustomSource = autoCompleteStringCollection;
            //Autocomplete
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = autoCompleteStringCollection1;
            //Autocomplete
            txtAccID1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID1.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID1.AutoCompleteCustomSource = autoCompleteStringCollection1;
        }
        #endregion
        // Events
        #region Events
        private void frmMultiChicInsert_Load(object sender, EventArgs e)
        {
            // Switches wording and the customer-bank controls between the two modes chosen by the
            // caller through `isRecChic`.
            if (isRecChic)
            {
                btnCastBank.Visible = true;
                lblAcc.Text = "حساب الزبون";
                lblBankTitle.Visible = true;
            }
            else
            {
                btnCastBank.Visible = false;
                lblAcc.Text = "حساب المورد";
                lblBankTitle.Visible = false;
            }
            select = false;
            // Loaded here, not in the constructor, so the amount Leave handlers can only format
            // after the form has loaded.
            Point_DT = gen.get_owner();
            this.BringToFront(); 
            this.Focus();
            // Lets the form's KeyDown see Escape and Enter before the focused control does.
            this.KeyPreview = true;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Treats an empty picker, or one showing zeros, as unset and puts today's date in it. The
        /// designer starts the picker at `DateTime(0)`, and Shown calls this once.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;            
        }
        private void frmMultiChicInsert_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpDate);
        }
        /// <summary>
        /// Clears the box when its text is not a decimal. Text with thousands separators, such as
        /// "1,234.50", still parses, so already formatted amounts survive.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal num;
            bool isNum = decimal.TryParse(txt.Text, out num);
            if (!isNum)
                txt.Clear(); 
        }
        /// <summary>
        /// Same check for whole numbers; a separator such as "1,000" fails here and the box is
        /// cleared.
        /// </summary>
        private void chk_Int(TextBox txt)
        {
            int num;
            bool isNum = int.TryParse(txt.Text, out num);
            if (!isNum)
                txt.Clear(); 
        }        
        private void txtAmt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt);
            try
            {
                // Rewrites the total with the configured decimals. If that cell held "00", the
                // format becomes "{0:#,0.00}" and 1234.5 shows as "1,234.50". An empty or
                // non-numeric total throws, and the empty catch leaves the text as it is.
                txtAmt.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt.Text)));
            }
            catch
            {
            }
            // Per-cheque amount is total divided by count, for example 1000 / 3 = 333.333…, later
            // shown as 333.33. A count of zero, or either box empty, clears the result instead of
            // dividing.
            if(txtChikCount.Text != string.Empty && txtAmt.Text != string.Empty)
            {
                if (Convert.ToDouble (txtChikCount.Text) == 0)
                {
                    txtFirstPayAmt.Clear();
                    return;
                }
                txtFirstPayAmt.Text = (Convert.ToDouble(txtAmt.Text) / Convert.ToDouble(txtChikCount.Text)).ToString();
            }
            else
                txtFirstPayAmt.Clear();
            if (txtFirstPayAmt.Text != string.Empty)
                txtFirstPayAmt.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtFirstPayAmt.Text)));
        }
        /// <summary>
        /// Repeats the per-cheque calculation, so the result updates whichever of the total or
        /// count is left last.
        /// </summary>
        private void txtChikCount_Leave(object sender, EventArgs e)
        {
            chk_Int(txtChikCount);
            if (txtChikCount.Text != string.Empty && txtAmt.Text != string.Empty)
            {
                if (Convert.ToDouble(txtChikCount.Text) == 0)
                {
                    txtFirstPayAmt.Clear();
                    return;
                }
                txtFirstPayAmt.Text = (Convert.ToDouble(txtAmt.Text) / Convert.ToDouble(txtChikCount.Text)).ToString();
            }
            else
                txtFirstPayAmt.Clear();
            if (txtFirstPayAmt.Text != string.Empty)
                txtFirstPayAmt.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtFirstPayAmt.Text)));
        }                
        private void txtFirstChkNo_Leave(object sender, EventArgs e)
        {
            chk_Int(txtFirstChkNo);
        }

        private void txtDayCount_Leave(object sender, EventArgs e)
        {
            chk_Int(txtDayCount);
        }
        private void txtMounthCount_Leave(object sender, EventArgs e)
        {
            chk_Int(txtMounthCount);
        }
        /// <summary>
        /// Opens a new search dialog in mode 1, seeded through `Settings.Default.AccID` with the
        /// current ID. If the user picks a row, cells 0 and 1 fill the ID and name. The balance
        /// label then shows row 0, column 0 of the account summary, with a fixed "zero balance"
        /// text when that cell is empty. Any exception, such as having no current row, is
        /// swallowed.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //Search
            PL.Account.frmAccNameSearch Show_AccNameSearch = new PL.Account.frmAccNameSearch();
            Show_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            Show_AccNameSearch.ShowDialog();
            try
            {
                if (Show_AccNameSearch.select == 1)
                {
                    txtAccID.Text = Show_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtAccName.Text = Show_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtAccID.Focus();
                    //show acc_cecility
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                            lblBalance.Text = "الرصيد صفر";
                    }
                    txtAccID1.Focus();
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// An ID with no match in `Search_acc_name` is wiped along with its name, so only matched
        /// IDs stay in the box.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        /// <summary>
        /// Escape closes the form. Enter resolves whichever account box has focus: on exactly one
        /// match it fills the name and the matched ID, then requires column 2 of
        /// `searach_acc_by_ID` to be the detail-account kind. Otherwise it opens the shared search
        /// dialog with the typed text. After this, focus moves to the next control.
        /// </summary>
        private void frmMultiChicInsert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
            if (e.KeyData == Keys.Return)
            {
                #region acc 1
                try
                {
                    if (txtAccID.Focused )
                    {
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            // The name is looked up from the typed text before the ID box is
                            // overwritten with the matched ID.
                            this.txtAccName.Text = rec.Search_acc_name(this.txtAccID.Text).Rows[0][1].ToString();
                            this.txtAccID.Text = rec.Search_acc_name(this.txtAccID.Text).Rows[0][0].ToString();
                            #region chk
                            try
                            {
                                // A non-detail account shows an error and is cleared. A failing
                                // lookup, for example one with no row, also clears it, through the
                                // catch.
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
                            #endregion
                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                // Reached on zero or several matches; the typed text becomes the
                                // search term, and only `select == 1` copies the chosen row back.
                                PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    this.txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    this.txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                    // Sits outside the focus check, so every Enter press refreshes the first
                    // account's balance while its ID has a summary row.
                    if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
                    {
                        lblBalance.Visible = true;
                        lblBalance.Text = "الرصيد " + rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString();
                        if (rec.Get_Acc_Summry(txtAccID.Text).Rows[0][0].ToString() == string.Empty)
                            lblBalance.Text = "الرصيد صفر";
                    }
                }
                catch
                {
                }
                #endregion
                #region acc 2
                // Same resolution for the second account, without a balance refresh.
                try
                {
                    if (txtAccID1.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            this.txtAccName1.Text = rec.Search_acc_name(this.txtAccID1.Text).Rows[0][1].ToString();
                            this.txtAccID1.Text = rec.Search_acc_name(this.txtAccID1.Text).Rows[0][0].ToString();
                            #region chk
                            try
                            {
                                if (rec.searach_acc_by_ID(txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName1.Clear();
                                    txtAccID1.Clear();
                                }
                            }
                            catch
                            {
                                txtAccName1.Clear();
                                txtAccID1.Clear();
                            }
                            #endregion
                        }
                        else
                        {
                            if (txtAccID1.Text != string.Empty)
                            {
                                PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    this.txtAccID1.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    this.txtAccName1.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                #endregion
                // Moves to the next control in tab order, if there is one. Suppressing the key
                // stops the focused control from also receiving Enter.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Searches for the second account through the shared `get_AccNameSearch` dialog, saving
        /// the current ID to settings first. A pick fills ID and name and moves on to the details
        /// box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //Search
            if (txtAccID1.Text != string.Empty)
                Settings.Default.AccID = txtAccID1.Text;
            Settings.Default.Save();
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;            
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID1.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtDetales.Focus();
            }
        }

        /// <summary>
        /// Hiding also clears the day count, so an old value is not left behind, and `btnOk_Click`
        /// only requires it while this option is checked.
        /// </summary>
        private void rdbDayCount_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDayCount.Checked)
            {
                lblDayCount.Visible = true;
                txtDayCount.Visible = true;
                txtDayCount.Focus();
            }
            else
            {
                lblDayCount.Visible = false;
                txtDayCount.Visible = false;
                txtDayCount.Clear();
            }
        }

        /// <summary>
        /// Same show, focus and clear handling for the month count.
        /// </summary>
        private void rdbMounthCount_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMounthCount.Checked)
            {
                lblMounthCount.Visible = true;
                txtMounthCount.Visible = true;
                txtMounthCount.Focus();
            }
            else
            {
                lblMounthCount.Visible = false;
                txtMounthCount.Visible = false;
                txtMounthCount.Clear();
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, focusing the offending box. The
        /// per-cheque amount is checked first and is empty whenever the total or count is empty, so
        /// those cases show the "could not compute" message.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            #region Check
            if (txtFirstPayAmt.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم اتمكن من حساب مبلغ القسط الواحد ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtAmt.Focus();
                return;
            }
            if (txtAmt.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "اجمالي المبلغ غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtAmt.Focus();
                return;
            }
            if (txtChikCount.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "عدد الشيكات غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtChikCount.Focus();
                return;
            }
            if (txtDayCount.Text == string.Empty && rdbDayCount.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "عدد الايام غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtDayCount.Focus();
                return;
            }
            if (txtMounthCount.Text == string.Empty && rdbMounthCount.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "عدد الأشهر غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtMounthCount.Focus();
                return;
            }           
            if (txtAccID.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "الحساب غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtAccID.Focus();
                return;
            }
            if (txtAccID1.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب البنك غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtAccID1.Focus();
                return;
            }
            // The two accounts must differ.
            if (txtAccID1.Text == txtAccID.Text)
            {
                frmOK.get_Ok.lblText.Text = "حساب البنك مكرر في الحساب المقابل ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                this.txtAccID1.Focus();
                return;
            }
            #endregion
            //Calc chk num
            decimal totalAmt = Convert.ToDecimal(txtAmt.Text);
            // The per-cheque amount is read back from its formatted text, so it carries the
            // rounding of the display. For 1000 over 3 it is 333.33, leaving 1000 − 999.99 = 0.01.
            decimal payAmt = Convert.ToDecimal(txtFirstPayAmt.Text);
            decimal leftAmt = totalAmt - payAmt * Convert.ToDecimal(txtChikCount.Text);
            // For 2000 over 3 the display shows 666.67, so 2000 − 2000.01 = −0.01 and this branch
            // runs.
            if (leftAmt < 0)
            {
                // The shown amount was rounded upward; round it down to the same decimals.
                decimal step = 1m;
                // Bits 16–23 of element 3 of `decimal.GetBits` hold the decimal scale; 666.67 has
                // scale 2, so `step` becomes 0.01. Flooring 666.666… to 0.01 gives 666.66, and the
                // leftover becomes 2000 − 1999.98 = 0.02.
                for (int i = (decimal.GetBits(payAmt)[3] >> 16) & 0xFF; i > 0; i--)
                    step /= 10;
                payAmt = Math.Floor(totalAmt / Convert.ToDecimal(txtChikCount.Text) / step) * step;
                txtFirstPayAmt.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", payAmt));
                leftAmt = totalAmt - payAmt * Convert.ToDecimal(txtChikCount.Text);
            }
            diffAmt = ((double)leftAmt).ToString();
            // Only a zero leftover keeps the count. Any other leftover, which is never negative,
            // adds one cheque: 1000 over 3 becomes 4 cheques, and 1000 over 6 becomes 7.
            if (leftAmt == 0)
                ChicCount = txtChikCount.Text;
            else
                ChicCount = (Convert.ToInt32(txtChikCount.Text) + 1).ToString();
            #region Insert
            // An empty first number defaults to "1" and is written back, so the caller reads it
            // from the box.
            if (txtFirstChkNo.Text == string.Empty)
                txtFirstChkNo.Text = "1";
            // The confirmation shows the final cheque count. Only `select == 1` marks the form
            // accepted and closes it; any other answer leaves the form open.
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اصدار جماعي لشيكات عدد " + ChicCount;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1)
                return;
            select = true;
            this.Close();
            #endregion
        }

        /// <summary>
        /// Needs the first account's ID. It lists that account's banks, and the picked row's cell 0
        /// becomes the button's text, which the caller can read. A missing row is swallowed.
        /// </summary>
        private void btnCastBank_Click(object sender, EventArgs e)
        {
            if (txtAccID.Text != string.Empty)
            {
                PL.Account.frmCastBank Show_CastBank = new PL.Account.frmCastBank();
                Show_CastBank.ID = txtAccID.Text;
                Show_CastBank.Text = "البنوك الخاصة بالعميل " + txtAccName.Text;
                Show_CastBank.ShowDialog();
                if (Show_CastBank.select == 1)
                {
                    try
                    {
                        btnCastBank.Text = Show_CastBank.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their handlers. The tab indexes put the total
        /// (0), count (1), first account (2) and second account (3) first, which orders the
        /// Enter-key focus moves. The five spacing radio buttons share `panel1`, so only one can be
        /// checked, with monthly checked at start.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiChicInsert));
            this.btnSearch = new Button();
            this.txtAccName = new TextBox();
            this.button1 = new Button();
            this.txtAccName1 = new TextBox();
            this.txtAccID1 = new TextBox();
            this.label2 = new Label();
            this.lblBalance = new Label();
            this.lblAcc = new Label();
            this.txtAccID = new TextBox();
            this.txtAmt = new TextBox();
            this.label3 = new Label();
            this.txtChikCount = new TextBox();
            this.label4 = new Label();
            this.txtDetales = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtRemarks = new TextBox();
            this.label7 = new Label();
            this.txtFirstChkNo = new TextBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.label8 = new Label();
            this.txtFirstPayAmt = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.panel1 = new Panel();
            this.rdbMounthCount = new RadioButton();
            this.rdbDayCount = new RadioButton();
            this.rdbWeekly = new RadioButton();
            this.rdbFourWeeks = new RadioButton();
            this.rdbMonthly = new RadioButton();
            this.txtDayCount = new TextBox();
            this.lblDayCount = new Label();
            this.txtMounthCount = new TextBox();
            this.lblMounthCount = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.label13 = new Label();
            this.panel2 = new Panel();
            this.lblBankTitle = new Label();
            this.btnCastBank = new Button();
            this.lblTitle = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearch.Location = new Point(176, 77);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(27, 23);
            this.btnSearch.TabIndex = 161;
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = Color.White;
            this.txtAccName.Location = new Point(176, 104);
            this.txtAccName.Margin = new Padding(3, 2, 3, 2);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.Size = new Size(270, 25);
            this.txtAccName.TabIndex = 160;
            this.txtAccName.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.Location = new Point(176, 183);
            this.button1.Margin = new Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(27, 23);
            this.button1.TabIndex = 165;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // txtAccName1
            // 
            this.txtAccName1.BackColor = Color.White;
            this.txtAccName1.Location = new Point(176, 210);
            this.txtAccName1.Margin = new Padding(3, 2, 3, 2);
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.ReadOnly = true;
            this.txtAccName1.Size = new Size(270, 25);
            this.txtAccName1.TabIndex = 164;
            this.txtAccName1.TabStop = false;
            // 
            // txtAccID1
            // 
            this.txtAccID1.BackColor = Color.White;
            this.txtAccID1.Location = new Point(208, 181);
            this.txtAccID1.Margin = new Padding(3, 2, 3, 2);
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Size = new Size(237, 25);
            this.txtAccID1.TabIndex = 3;
            this.txtAccID1.Leave += new EventHandler(this.txtAccID1_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(205, 162);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 17);
            this.label2.TabIndex = 163;
            this.label2.Text = "حساب البنك";
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new Point(172, 131);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(189, 23);
            this.lblBalance.TabIndex = 166;
            this.lblBalance.Text = "Balance";
            this.lblBalance.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBalance.Visible = false;
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new Point(205, 56);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new Size(76, 17);
            this.lblAcc.TabIndex = 159;
            this.lblAcc.Text = "حساب الزبون";
            // 
            // txtAccID
            // 
            this.txtAccID.BackColor = Color.White;
            this.txtAccID.Location = new Point(208, 75);
            this.txtAccID.Margin = new Padding(3, 2, 3, 2);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Size = new Size(237, 25);
            this.txtAccID.TabIndex = 2;
            this.txtAccID.Leave += new EventHandler(this.txtAccID_Leave);
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = Color.White;
            this.txtAmt.Location = new Point(12, 75);
            this.txtAmt.Margin = new Padding(3, 2, 3, 2);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new Size(115, 25);
            this.txtAmt.TabIndex = 0;
            this.txtAmt.TextAlign = HorizontalAlignment.Center;
            this.txtAmt.Leave += new EventHandler(this.txtAmt_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(26, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 17);
            this.label3.TabIndex = 168;
            this.label3.Text = "المبلغ الاجمالي";
            // 
            // txtChikCount
            // 
            this.txtChikCount.BackColor = Color.White;
            this.txtChikCount.Location = new Point(12, 131);
            this.txtChikCount.Margin = new Padding(3, 2, 3, 2);
            this.txtChikCount.Name = "txtChikCount";
            this.txtChikCount.Size = new Size(115, 25);
            this.txtChikCount.TabIndex = 1;
            this.txtChikCount.TextAlign = HorizontalAlignment.Center;
            this.txtChikCount.Leave += new EventHandler(this.txtChikCount_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(29, 112);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 17);
            this.label4.TabIndex = 170;
            this.label4.Text = "عدد الشيكات";
            // 
            // txtDetales
            // 
            this.txtDetales.BackColor = Color.White;
            this.txtDetales.Location = new Point(68, 264);
            this.txtDetales.Margin = new Padding(3, 2, 3, 2);
            this.txtDetales.Name = "txtDetales";
            this.txtDetales.Size = new Size(378, 25);
            this.txtDetales.TabIndex = 4;
            this.txtDetales.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(65, 245);
            this.label5.Name = "label5";
            this.label5.Size = new Size(36, 17);
            this.label5.TabIndex = 172;
            this.label5.Text = "البيان";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(65, 306);
            this.label6.Name = "label6";
            this.label6.Size = new Size(52, 17);
            this.label6.TabIndex = 174;
            this.label6.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = Color.White;
            this.txtRemarks.Location = new Point(67, 325);
            this.txtRemarks.Margin = new Padding(3, 2, 3, 2);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new Size(378, 25);
            this.txtRemarks.TabIndex = 5;
            this.txtRemarks.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(65, 364);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 17);
            this.label7.TabIndex = 176;
            this.label7.Text = "رقم أول شيك";
            // 
            // txtFirstChkNo
            // 
            this.txtFirstChkNo.BackColor = Color.White;
            this.txtFirstChkNo.Location = new Point(68, 383);
            this.txtFirstChkNo.Margin = new Padding(3, 2, 3, 2);
            this.txtFirstChkNo.Name = "txtFirstChkNo";
            this.txtFirstChkNo.Size = new Size(101, 25);
            this.txtFirstChkNo.TabIndex = 6;
            this.txtFirstChkNo.TabStop = false;
            this.txtFirstChkNo.TextAlign = HorizontalAlignment.Center;
            this.txtFirstChkNo.Leave += new EventHandler(this.txtFirstChkNo_Leave);
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Location = new Point(314, 383);
            this.dtpDate.Margin = new Padding(4);
            this.dtpDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new DateTime(0L);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.RightToLeft = RightToLeft.No;
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.Size = new Size(131, 23);
            this.dtpDate.TabIndex = 177;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new DateTime(0L);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(311, 364);
            this.label8.Name = "label8";
            this.label8.Size = new Size(81, 17);
            this.label8.TabIndex = 178;
            this.label8.Text = "تاريخ أول شيك";
            // 
            // txtFirstPayAmt
            // 
            this.txtFirstPayAmt.BackColor = Color.White;
            this.txtFirstPayAmt.Location = new Point(494, 77);
            this.txtFirstPayAmt.Margin = new Padding(3, 2, 3, 2);
            this.txtFirstPayAmt.Name = "txtFirstPayAmt";
            this.txtFirstPayAmt.ReadOnly = true;
            this.txtFirstPayAmt.Size = new Size(119, 25);
            this.txtFirstPayAmt.TabIndex = 100;
            this.txtFirstPayAmt.TextAlign = HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(491, 58);
            this.label9.Name = "label9";
            this.label9.Size = new Size(99, 17);
            this.label9.TabIndex = 180;
            this.label9.Text = "مبلغ القسط الواحد";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(498, 116);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 17);
            this.label10.TabIndex = 181;
            this.label10.Text = "طريقة التوزيع";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbMounthCount);
            this.panel1.Controls.Add(this.rdbDayCount);
            this.panel1.Controls.Add(this.rdbWeekly);
            this.panel1.Controls.Add(this.rdbFourWeeks);
            this.panel1.Controls.Add(this.rdbMonthly);
            this.panel1.Location = new Point(494, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 154);
            this.panel1.TabIndex = 182;
            // 
            // rdbMounthCount
            // 
            this.rdbMounthCount.AutoSize = true;
            this.rdbMounthCount.Location = new Point(69, 114);
            this.rdbMounthCount.Name = "rdbMounthCount";
            this.rdbMounthCount.Size = new Size(107, 21);
            this.rdbMounthCount.TabIndex = 4;
            this.rdbMounthCount.Text = "عدد أشهر محددة";
            this.rdbMounthCount.UseVisualStyleBackColor = true;
            this.rdbMounthCount.CheckedChanged += new EventHandler(this.rdbMounthCount_CheckedChanged);
            // 
            // rdbDayCount
            // 
            this.rdbDayCount.AutoSize = true;
            this.rdbDayCount.Location = new Point(78, 87);
            this.rdbDayCount.Name = "rdbDayCount";
            this.rdbDayCount.Size = new Size(98, 21);
            this.rdbDayCount.TabIndex = 3;
            this.rdbDayCount.Text = "عدد أيام محددة";
            this.rdbDayCount.UseVisualStyleBackColor = true;
            this.rdbDayCount.CheckedChanged += new EventHandler(this.rdbDayCount_CheckedChanged);
            // 
            // rdbWeekly
            // 
            this.rdbWeekly.AutoSize = true;
            this.rdbWeekly.Location = new Point(102, 60);
            this.rdbWeekly.Name = "rdbWeekly";
            this.rdbWeekly.Size = new Size(74, 21);
            this.rdbWeekly.TabIndex = 2;
            this.rdbWeekly.Text = "كل أسبوع";
            this.rdbWeekly.UseVisualStyleBackColor = true;
            // 
            // rdbFourWeeks
            // 
            this.rdbFourWeeks.AutoSize = true;
            this.rdbFourWeeks.Location = new Point(77, 33);
            this.rdbFourWeeks.Name = "rdbFourWeeks";
            this.rdbFourWeeks.Size = new Size(99, 21);
            this.rdbFourWeeks.TabIndex = 1;
            this.rdbFourWeeks.Text = "كل أربع أسابيع";
            this.rdbFourWeeks.UseVisualStyleBackColor = true;
            // 
            // rdbMonthly
            // 
            this.rdbMonthly.AutoSize = true;
            this.rdbMonthly.Checked = true;
            this.rdbMonthly.Location = new Point(80, 6);
            this.rdbMonthly.Name = "rdbMonthly";
            this.rdbMonthly.Size = new Size(96, 21);
            this.rdbMonthly.TabIndex = 0;
            this.rdbMonthly.TabStop = true;
            this.rdbMonthly.Text = "التوزيع شهرياً";
            this.rdbMonthly.UseVisualStyleBackColor = true;
            // 
            // txtDayCount
            // 
            this.txtDayCount.BackColor = Color.White;
            this.txtDayCount.Location = new Point(545, 325);
            this.txtDayCount.Margin = new Padding(3, 2, 3, 2);
            this.txtDayCount.Name = "txtDayCount";
            this.txtDayCount.Size = new Size(119, 25);
            this.txtDayCount.TabIndex = 183;
            this.txtDayCount.TextAlign = HorizontalAlignment.Center;
            this.txtDayCount.Visible = false;
            this.txtDayCount.Leave += new EventHandler(this.txtDayCount_Leave);
            // 
            // lblDayCount
            // 
            this.lblDayCount.AutoSize = true;
            this.lblDayCount.Location = new Point(485, 328);
            this.lblDayCount.Name = "lblDayCount";
            this.lblDayCount.Size = new Size(54, 17);
            this.lblDayCount.TabIndex = 184;
            this.lblDayCount.Text = "عدد الأيام";
            this.lblDayCount.Visible = false;
            // 
            // txtMounthCount
            // 
            this.txtMounthCount.BackColor = Color.White;
            this.txtMounthCount.Location = new Point(545, 361);
            this.txtMounthCount.Margin = new Padding(3, 2, 3, 2);
            this.txtMounthCount.Name = "txtMounthCount";
            this.txtMounthCount.Size = new Size(119, 25);
            this.txtMounthCount.TabIndex = 185;
            this.txtMounthCount.TextAlign = HorizontalAlignment.Center;
            this.txtMounthCount.Visible = false;
            this.txtMounthCount.Leave += new EventHandler(this.txtMounthCount_Leave);
            // 
            // lblMounthCount
            // 
            this.lblMounthCount.AutoSize = true;
            this.lblMounthCount.Location = new Point(476, 364);
            this.lblMounthCount.Name = "lblMounthCount";
            this.lblMounthCount.Size = new Size(63, 17);
            this.lblMounthCount.TabIndex = 186;
            this.lblMounthCount.Text = "عدد الأشهر";
            this.lblMounthCount.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(386, 428);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 31);
            this.btnCancel.TabIndex = 188;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.ImeMode = ImeMode.NoControl;
            this.btnOk.Location = new Point(227, 428);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 31);
            this.btnOk.TabIndex = 8;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "موافق";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label13
            // 
            this.label13.Location = new Point(-3, 3);
            this.label13.Name = "label13";
            this.label13.Size = new Size(718, 17);
            this.label13.TabIndex = 189;
            this.label13.Text = "اضافة جماعية لعدة شيكات";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblBankTitle);
            this.panel2.Controls.Add(this.btnCastBank);
            this.panel2.Location = new Point(6, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(691, 367);
            this.panel2.TabIndex = 190;
            // 
            // lblBankTitle
            // 
            this.lblBankTitle.AutoSize = true;
            this.lblBankTitle.Location = new Point(626, 110);
            this.lblBankTitle.Name = "lblBankTitle";
            this.lblBankTitle.Size = new Size(58, 17);
            this.lblBankTitle.TabIndex = 171;
            this.lblBankTitle.Text = "بنك العميل";
            // 
            // btnCastBank
            // 
            this.btnCastBank.Location = new Point(527, 130);
            this.btnCastBank.Name = "btnCastBank";
            this.btnCastBank.Size = new Size(157, 36);
            this.btnCastBank.TabIndex = 0;
            this.btnCastBank.UseVisualStyleBackColor = true;
            this.btnCastBank.Click += new EventHandler(this.btnCastBank_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.BackColor = Color.LawnGreen;
            this.lblTitle.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(0, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(715, 19);
            this.lblTitle.TabIndex = 191;
            this.lblTitle.Text = "شيك قبض";
            this.lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // frmMultiChicInsert
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(715, 475);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtMounthCount);
            this.Controls.Add(this.lblMounthCount);
            this.Controls.Add(this.txtDayCount);
            this.Controls.Add(this.lblDayCount);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtFirstPayAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFirstChkNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDetales);
            this.Controls.Add(this.txtChikCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtAccName1);
            this.Controls.Add(this.txtAccID1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtAccName);
            this.Controls.Add(this.txtAccID);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMultiChicInsert";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "اضافة جماعية لعدة شيكات";
            this.Load += new EventHandler(this.frmMultiChicInsert_Load);
            this.Shown += new EventHandler(this.frmMultiChicInsert_Shown);
            this.KeyDown += new KeyEventHandler(this.frmMultiChicInsert_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
