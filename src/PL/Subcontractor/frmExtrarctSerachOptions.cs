/*
 * Collects search filters for subcontractor extracts (contractor account, project, cost center, a
 * single date or a from/to period, and contract, month, voucher and extract numbers) in a modal
 * dialog whose input controls are public fields. The caller shows the form and, after it closes,
 * reads `select` and those controls; `select` is true only when OK was pressed. The constructor
 * loads autocomplete lists from the main form's cached tables and hooks yellow/white focus
 * highlighting on every TextBox. Pressing Enter resolves a typed account or cost-center code
 * through the business-layer lookups, or opens the matching search dialog, then moves focus on.
 * Leave handlers clear codes the lookups do not find.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtrarctSerachOptions : Form
    {
        /// <summary>
        /// Used for cost-center lookups; `rec` below is used for account lookups.
        /// </summary>
        ALTENIX.BL.Coast cst = new BL.Coast();
        ALTENIX.BL.records rec = new BL.records();
        /// <summary>
        /// Set to false on Load and to true only by the OK button, so closing with Escape, Cancel
        /// or the window frame leaves it false.
        /// </summary>
        public bool select = false;
        public frmExtrarctSerachOptions()
        {
            InitializeComponent();
            auto();
            // GetAll returns only controls whose runtime type is exactly TextBox, including those
            // inside containers, so each gets the highlight handlers.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            foreach (Control ctrl in controls)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)ctrl).Enter += new EventHandler(txt_enter);
                }
            }
        }

        void auto()
        {
            ALTENIX.BL.records rec1 = new BL.records();
            DataTable dtName = new DataTable();
            DataTable dtIDPrj = new DataTable();

            // Reads the tables already cached on the main form instance, so that instance must
            // exist before this dialog is constructed; AccCard column 1 and prjCard column 0 feed
            // the suggestions.
            dtName = ALTENIX.PL.frmMain.get_main.AccCard;
            dtIDPrj = ALTENIX.PL.frmMain.get_main.prjCard;
            
            AutoCompleteStringCollection collIDName = new AutoCompleteStringCollection();
            AutoCompleteStringCollection collPrjID = new AutoCompleteStringCollection();
            
            foreach (DataRow rw in dtName.Rows)
            {
                collIDName.Add(rw[1].ToString()); 
            }

            foreach (DataRow erw in dtIDPrj.Rows)
            {
                collPrjID.Add(erw[0].ToString());
            }

            txtContractID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtContractID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtContractID.AutoCompleteCustomSource = collIDName;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = collPrjID;

        }


        /// <summary>
        /// Recurses depth-first: each child's descendants come first, then the direct children, and
        /// the result is filtered by exact type, so subclasses of `type` are excluded.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.White;
        }
        private void frmConExtrarctSerachOptions_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets the form's KeyDown handler see Escape and Enter before the focused control
            // does.
            this.KeyPreview = true;
            select = false;
            dateTextValidate(DtpSpFrom);
            dateTextValidate(DtpSpTo);
            dateTextValidate(dtpDate);
        }

        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // The designer sets each picker's Value to tick 0; when the text shows the zero date
            // or nothing, today's date replaces it.
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            // The typed code is stored in the AccID setting before the dialog opens; an empty box
            // leaves the previous setting untouched.
            if(txtContractID.Text !=string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtContractID.Text;
            frm.ShowDialog();
            // A select value of 1 means a row was chosen; cells 0 and 1 of the current row hold
            // the code and the name.
            if (frm.select == 1)
            {
                txtContractID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void btnSearchPrj_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the shared project search instance; any exception from the dialog or its
                // result is swallowed, leaving txtPrj unchanged.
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
        /// Wired to chkPeriod's CheckedChanged, despite its name; it enables both period pickers
        /// together.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPeriod.Checked)
            {
                DtpSpFrom.Enabled = true;
                DtpSpTo.Enabled = true;

            }
            else
            {
                DtpSpFrom.Enabled = false;
                DtpSpTo.Enabled = false;
            }
        }

        private void chkDate_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chkDate.Checked)
                dtpDate.Enabled = true;
            else
                dtpDate.Enabled = false;
        }

        private void txtExistContractID_Leave(object sender, EventArgs e)
        {
            // Clears both the code and the name when the account lookup returns no rows for the
            // typed text.
            if (rec.Search_acc_name(txtContractID.Text).Rows.Count == 0)
            {
                txtContractID.Clear();
                txtContractName.Clear();
            }
        }

        void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                // Acts only when the ID box has focus, so pressing Enter in any other field skips
                // the account lookup.
                if (txtAccID.Focused)
                {
                    // With exactly one match, the name and the code are both taken from the row
                    // found using the original typed text; the name is set first, before the ID
                    // box is overwritten.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                    }
                    else
                    {
                        // Several matches or none open the account search prefilled with the typed
                        // text; an empty box does nothing.
                        if (txtAccID.Text != string.Empty)
                        {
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

        private void frmConExtrarctSerachOptions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyData == Keys.Enter)
            {
                getAccKey(txtContractID, txtContractName);

                if (txtCostID.Focused)
                {
                    // An empty code fails this test and falls to the else branch, opening the cost
                    // search with an empty search box.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        // The ID is replaced first, and the next line looks up the name again
                        // using that replaced ID.
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                }
            }
            // Runs after the lookups, so focus moves to the next control in tab order only once
            // the fields are filled; suppressing the key press stops Enter from reaching the text
            // box.
            if (e.KeyData == Keys.Enter)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            select = true;
            Close();
        }

        void chk_Int(TextBox txt)
        {
            int n;
            // For example, "12" and "-3" parse and are kept, while "12a" or "1.5" clears the box.
            bool isNumeric = int.TryParse(txt.Text, out n);

            if (!isNumeric)
                txt.Clear();
        }

        private void txtMonth_Leave(object sender, EventArgs e)
        {
            chk_Int(txtMonth);
        }

        private void frmConExtrarctSerachOptions_Shown(object sender, EventArgs e)
        {
            // Starts input at the contractor code each time the form is shown.
            this.ActiveControl = txtContractID;
        }

        private void btnSearchCostCenter_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    // Reads the cells' raw Value here, whereas the Enter path reads
                    // FormattedValue.
                    txtCostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            {
            }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
              // Validates with get_coast_search1, not the get_coast_search used on Enter; no rows
              // clears both the cost code and its name.
              if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }
    }
}
