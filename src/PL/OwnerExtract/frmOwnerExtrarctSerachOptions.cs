/*
 * Search-options dialog for owner extracts. It gathers an account, project, cost center, date or
 * period, contract number, month and extract numbers in public controls, which are read after it
 * closes; select is true only when OK was pressed. The constructor fills autocomplete lists from
 * the main form's cached account and project tables and hooks each TextBox for a yellow focus
 * highlight. On Enter, a typed account or cost-center code is resolved through BL lookups, and a
 * search dialog opens when there is not exactly one match. Leave handlers clear account,
 * cost-center or month entries that do not resolve.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtrarctSerachOptions : Form
    {
        /// <summary>
        /// auto() must run after InitializeComponent, because it sets autocomplete on txtContractID
        /// and txtPrj, which are created there.
        /// </summary>
        public frmOwnerExtrarctSerachOptions()
        {
            InitializeComponent();
            auto();
            // GetAll walks the whole control tree, so boxes nested inside containers also get the
            // Enter and LostFocus colour handlers.
            foreach (Control c in GetAll(this, typeof(TextBox)))
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(this.txt_leave);
                    ((TextBox)c).Enter += new EventHandler(this.txt_enter);
                }
            }
        }

        /// <summary>
        /// Cost-center lookups used by the Enter key handler and txtCostID_Leave.
        /// </summary>
        private ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        /// <summary>
        /// Account lookups used by getAccKey and txtExistContractID_Leave.
        /// </summary>
        private ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// Reset to false on each load and set true only by OK. Cancel, Escape and the close box
        /// leave it false.
        /// </summary>
        public bool select = false;
        private void auto()
        {
            BL.records rec = new BL.records();
            DataTable dt = new System.Data.DataTable();
            DataTable dt1 = new System.Data.DataTable();

            dt = frmMain.get_main.AccCard;
            dt1 = frmMain.get_main.prjCard;

            AutoCompleteStringCollection src = new AutoCompleteStringCollection();
            AutoCompleteStringCollection src1 = new AutoCompleteStringCollection();

            // Account suggestions come from column 1 of AccCard; project suggestions come from
            // column 0 of prjCard.
            foreach (DataRow dr in dt.Rows)
            {
                src.Add(dr[1].ToString());
            }

            foreach (DataRow dr1 in dt1.Rows)
            {
                src1.Add(dr1[0].ToString());
            }

            this.txtContractID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtContractID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtContractID.AutoCompleteCustomSource = src;

            this.txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtPrj.AutoCompleteCustomSource = src1;
        }

        /// <summary>
        /// get all controls .
        /// </summary>
        /// <param name="control">which control u need to get it's children.</param>
        /// <param name="type">just type of children u need to get.</param>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Each direct child's descendants are listed first, then the direct children, and only
            // exact runtime type matches are kept. For example, a TextBox inside a Panel is
            // returned, but the Panel is dropped and so are subclasses of type.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        #region Color Changes
        /// <summary>
        /// Highlights the box that has focus; txt_leave restores white.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        #endregion Color Changes

        #region Form Events
        private void frmConExtrarctSerachOptions_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's KeyDown see Escape and Enter before the focused box does,
            // so they work from any field.
            this.KeyPreview = true;
            select = false;

            // The designer leaves each picker's Value at tick 0. These calls replace an empty or
            // "00/00/0000" display with today's date.
            dateTextValidate(DtpSpFrom);
            dateTextValidate(DtpSpTo);
            dateTextValidate(dtpDate);
        }
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        #endregion Form Events

        #region Main Controls

        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch AccNameSearch = new PL.Account.frmAccNameSearch();
            // The typed ID is written to the AccID setting only when the box is not empty;
            // otherwise the setting keeps its earlier value.
            if (txtContractID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtContractID.Text;
            AccNameSearch.ShowDialog();
            // A select value of 1 means a row was picked. Cells 0 and 1 of that row fill the ID
            // and name boxes.
            if (AccNameSearch.select == 1)
            {
                txtContractID.Text = AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractName.Text = AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }
        private void btnSearchPrj_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();

                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    // Only the project name is copied; txtPrj holds names, which matches its
                    // autocomplete list.
                    txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                    txtPrj.Focus();
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Wired to chkPeriod, this enables or disables both period pickers together. It is
        /// independent of chkDate, so both can be checked at once.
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
        /// <summary>
        /// Clears both the ID and the name when the lookup returns no rows. One or more rows leave
        /// the text as typed.
        /// </summary>
        private void txtExistContractID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtContractID.Text).Rows.Count == 0)
            {
                txtContractID.Clear();
                txtContractName.Clear();
            }
        }
        /// <summary>
        /// Does nothing unless the ID box has focus, so it is safe to call on every Enter. With
        /// exactly one match, it fills the name from column 1 and replaces the ID with column 0.
        /// With any other count and non-empty text, it opens the shared account search prefilled
        /// with that text.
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
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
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
        private void frmConExtrarctSerachOptions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyData == Keys.Return)
            {
                // Lookups must run before focus moves (below), because both checks test Focused on
                // the box being resolved.
                getAccKey(txtContractID, txtContractName);

                if (txtCostID.Focused)
                {
                    // Unlike the account path, an empty code still opens the search dialog,
                    // because the else branch has no empty-text check.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        // This runs after the ID was replaced, so the name lookup uses the
                        // normalised column-0 value.
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }
                    }
                }
            }
            if (e.KeyData == Keys.Return)
            {
                // Moves focus to the next control; the ?. skips the call when GetNextControl
                // returns null.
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
        /// <summary>
        /// Clears the box unless int.TryParse accepts the text. For example, "7" and "-3" are kept,
        /// while "7a" is cleared.
        /// </summary>
        private void chk_Int(TextBox txt)
        {
            int n;
            bool isNumeric = int.TryParse(txt.Text, out n);
            if (isNumeric == false)
                txt.Clear();
            else
                return;
        }
        private void txtMonth_Leave(object sender, EventArgs e)
        {
            chk_Int(txtMonth);
        }
        #endregion Main Controls
        private void frmConExtrarctSerachOptions_Shown(object sender, EventArgs e)
        {
            // Puts initial focus on the account box.
            this.ActiveControl = txtContractID;
        }

        private void btnSearchCostCenter_Click(object sender, EventArgs e)
        {
            try
            {
                // The cost-center search opens without a prefill. After a pick, focus goes to
                // txtCostName.
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            { }
        }

        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // Uses get_coast_search1, not the get_coast_search used on Enter. Both ID and name are
            // cleared when it returns no rows.
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }
    }
}
