/*
 * A form that pages through the rows returned by AccFinal.get_final_record one at a time, showing
 * each row's ID and account name read-only and letting the user pick a closing account for it from
 * a combo box. The public position field is the row index shared by every handler: the navigation
 * buttons, the Load handler and the go-to-record dialog change it, then Search_acc_record fills
 * the controls from that row. Edit unlocks the combo box and locks navigation; Save writes the
 * choice back and restores navigation. Exit asks for confirmation while editing and otherwise
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using Microsoft.VisualBasic;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.BL;
using System.Drawing;




namespace ALTENIX.PL.Account
{
    public partial class frmFinal : Form
    {
        /// <summary>
        /// Edit-mode flag: 1 between Edit and Save (or a confirmed discard in Exit), 0 otherwise;
        /// Exit reads it to decide whether to confirm or close.
        /// </summary>
        int en = 0;
        records acc = new records();
         AccFinal final = new AccFinal();

        /// <summary>
        /// Row index into the final-record table; the handlers never set it below 1, so the lowest
        /// row shown is index 1.
        /// </summary>
        public int position = 0;

        public frmFinal()
        {
            InitializeComponent();
            
            // The combo lists closing accounts; it shows the Arabic or English name column by the
            // language setting and its SelectedValue is the AccID that Save writes.
            cmbFinal.DataSource = acc.get_acc_closing1();
            
            if (Properties.Settings.Default.language == "ar")
                cmbFinal.DisplayMember = "AccClosing";
            if (Properties.Settings.Default.language == "en")
                cmbFinal.DisplayMember = "AccClosingEn";
            cmbFinal.ValueMember = "AccID";

            // Only controls whose exact runtime type is TextBox or ComboBox are collected, so they
            // get yellow-on-focus and white-on-leave highlighting.
            IEnumerable<Control> textboxes = this.GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboboxes = this.GetAll(this, typeof(ComboBox));
            foreach (Control c in textboxes)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(this.txt_leave);
                    ((TextBox)c).Enter += new EventHandler(this.txt_enter);
                }
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new EventHandler(this.cmb_leave);
                    ((ComboBox)c).Enter += new EventHandler(this.cmb_enter);
                }
            }
            foreach (Control c in comboboxes)
            {

                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new EventHandler(this.cmb_leave);
                    ((ComboBox)c).Enter += new EventHandler(this.cmb_enter);
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth-first: each child's descendants come first, then the direct
        /// children, all filtered by exact type, so subclasses of the given type are skipped.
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
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }


        /// <summary>
        /// Enters edit mode: the white background marks it, and every navigation button is disabled
        /// so the row cannot change while its closing account is being altered.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            en = 1;
            btnSave.Enabled = true;
            cmbFinal.Enabled = true;
            btnEdit.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
        }

       

        /// <summary>
        /// Position 1 hides the closing-account label and combo; other rows show them. Columns 0, 2
        /// and 1 of the current row fill the ID, the name and the combo text, and an index past the
        /// table's end throws.
        /// </summary>
        private void Search_acc_record()
        {
            if (position == 1)
            {
                lblFinal.Visible = false;
                cmbFinal.Visible = false;
            }
            else
            {
                lblFinal.Visible = true;
                cmbFinal.Visible = true;
            }
            txtID.Text = final.get_final_record().Rows[position][0].ToString();
            txtAccName.Text = final.get_final_record().Rows[position][2].ToString();
            cmbFinal.Text = final.get_final_record().Rows[position][1].ToString();
        }
        /// <summary>
        /// Jumps to row 1, disabling First and Back and enabling Next and Last.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 1;
                txtPosition.Text = position.ToString();
                if (position == 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // Like every handler here, any exception is swallowed by the empty catch, so the
                // button states may stay partly updated.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                Search_acc_record();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps back one row; reaching 1 disables Back and First, and Next and Last are
        /// re-enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                txtPosition.Text = position.ToString();
                if (position == 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                Search_acc_record();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one row; with 5 rows, going from 3 to 4 hits Count - 1 and disables Next
        /// and Last.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                txtPosition.Text = position.ToString();
                if (position > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= final.get_final_record().Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                Search_acc_record();
                if (Convert.ToInt32(txtPosition.Text) > final.get_final_record().Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last row index, Count - 1, and enables Back and First when that is above 1.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = final.get_final_record().Rows.Count - 1;
                txtPosition.Text = position.ToString();
                if (position > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // This bound is taken from the account-name table, not the final-record table used
                // for position.
                if (position >= acc.get_acc_name().Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                Search_acc_record();
                if (Convert.ToInt32(txtPosition.Text) > final.get_final_record().Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// KeyPreview makes the form's KeyDown see Escape before the focused control does.
        /// </summary>
        private void frmFinal_Load(object sender, EventArgs e)
        {
            BringToFront();
            Focus();
            KeyPreview = true;

            try
            {
                position = 1;
                txtPosition.Text = position.ToString();
                if (txtPosition.Text == "0") txtPosition.Text = "1";
                // Starting at row 1, Next and Last are enabled only when at least one more row
                // exists, that is when Count is above 1.
                if (Convert.ToInt32(txtPosition.Text) < final.get_final_record().Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                Search_acc_record();
            }
            catch
            {
            }
        }
        

        /// <summary>
        /// Leaves edit mode and rebuilds the navigation state from position before writing
        /// anything.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.ButtonFace;
            en = 0;
            btnSave.Enabled = false;
            cmbFinal.Enabled = false;
            btnEdit.Enabled = true;
            if (position > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (position >= acc.get_acc_name().Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) > final.get_final_record().Rows.Count)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (position == 1)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) < final.get_final_record().Rows.Count)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }

            // Stores the selected AccID for this ID and then passes the first cell of
            // get_netx_final's first row with the same ID to update_next_final_tree; there is no
            // try here, so a null selection or an empty result throws to the caller after the
            // buttons have already changed.
            final.update_final_record(txtID.Text, cmbFinal.SelectedValue.ToString());
            final.update_next_final_tree(acc.get_netx_final(txtID.Text).Rows[0][0].ToString(), txtID.Text);

        }

        /// <summary>
        /// While editing, a shared two-button dialog asks whether to discard changes; a select
        /// value of 1 leaves edit mode but keeps the form open, any other answer changes nothing.
        /// Outside edit mode the form simply closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (en == 1)
            {

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;

                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    this.BackColor = SystemColors.ButtonFace;
                    en = 0;
                    btnSave.Enabled = false;
                    cmbFinal.Enabled = false;
                    btnEdit.Enabled = true;
                    if (position > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (position >= final.get_final_record().Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > final.get_final_record().Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    try
                    {
                        if (position == 1)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                        }
                        if (Convert.ToInt32(txtPosition.Text) < final.get_final_record().Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                    }
                    catch
                    {
                    }
                    en = 0;
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// Opens the shared go-to dialog preset with the current position; a select value of 0
        /// means cancel and leaves everything unchanged.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();


            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;



            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {



                // The typed number is clamped into 1 to Count - 1: with 5 rows, entering 9 becomes
                // 4 with Next and Last disabled, and entering 0 becomes 1 with Back and First
                // disabled. Text that is not a number throws and is swallowed, leaving txtPosition
                // holding the raw input while position keeps its old value.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < final.get_final_record().Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= final.get_final_record().Rows.Count)
                {
                    txtPosition.Text = (final.get_final_record().Rows.Count - 1).ToString();
                btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }



                // Position is taken from the clamped text only after the button states are set,
                // and then the row is displayed.
                position = Convert.ToInt32(txtPosition.Text);
                Search_acc_record();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escape closes the form even in edit mode, with no confirmation.
        /// </summary>
        private void frmFinal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        
    }
}
