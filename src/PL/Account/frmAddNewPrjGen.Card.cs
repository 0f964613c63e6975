/*
 * Loads the project card, browses its projects, deletes them and handles exit and keys; this
 * partial class holds only that part of the form. The project list in dt, the shown row in
 * position, the owner's decimal pattern in Point_DT and the editing flag en are shared by every
 * handler here. Load reads the owner row first, then the list, then the main-account setup, and
 * only then picks the starting row. go is the single path for moving: it clamps the row, updates
 * the number box and buttons, then fills the card through search_prj.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The project card's loading, browsing (first / back / next / last / go to number), delete,
    /// exit and keys, as on the sibling cards (frmStockRecord): dt is the project list
    /// (get_all_prj_gen), position the shown row (txtPosition is position + 1), en is 1 while
    /// editing.
    /// </summary>
    public partial class frmAddNewPrjGen : Form
    {
        private void frmAddNewPrjGen_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees Enter, Escape, F6–F8 and the arrows
            // before the focused control does.
            KeyPreview = true;
            // The owner row's decimal pattern (column 18) formats the amounts.
            Point_DT = gen.get_owner();
            // The list must be read before the starting row is chosen, because that choice uses
            // dt.Rows.Count.
            call_load();
            read_setup();
            Disable_control();
            // From the menu (mode 0) the card opens on the last project; a caller that set mode 1
            // has set position itself.
            if (mode == 0) position = dt.Rows.Count - 1;
            // On an empty list, mode 0 gives position -1. Clamping it to 0 shows 1 in the box, and
            // search_prj's range check then leaves the card blank.
            if (position < 0) position = 0;
            txtPosition.Text = (position + 1).ToString();
            // These are called directly rather than through go, because go returns at once on an
            // empty list and would leave the box and buttons unset.
            set_nav();
            search_prj();
            btnSave.Enabled = false;
            btnEdit.Enabled = btnDelete.Enabled = dt.Rows.Count > 0;
            // From here on mode stays 1; btnExit also sets it back to 1 when it leaves editing.
            mode = 1;
        }

        /// <summary>The projects in the card's order.</summary>
        private void call_load()
        {
            // search_prj takes column 0 of the row at position as the key it passes to
            // get__prj_gen_edit.
            dt = prj.get_all_prj_gen();
        }

        /// <summary>
        /// The main accounts under which the card's accounts are made (getPrjAccSetup: 0 slot,
        /// 1 account, 2 its name) and which of them are made by default (getPrjAccChecked).
        /// </summary>
        private void read_setup()
        {
            TextBox[] ids = { txtMainPrjAccID1, txtMainPrjAccID2, txtMainPrjAccID3, txtMainPrjAccID4, txtMainPrjAccID5, txtMainPrjAccID6, txtMainPrjAccID7, txtMainPrjAccID8, txtMainPrjAccID9 };
            TextBox[] names = { txtMainPrjAccName1, txtMainPrjAccName2, txtMainPrjAccName3, txtMainPrjAccName4, txtMainPrjAccName5, txtMainPrjAccName6, txtMainPrjAccName7, txtMainPrjAccName8, txtMainPrjAccName9 };
            foreach (DataRow r in prj.getPrjAccSetup().Rows)
            {
                // Slot numbers start at 1, so slot 3 fills txtMainPrjAccID3 and
                // txtMainPrjAccName3. A slot of 0, or one above 9, is skipped.
                int i = Convert.ToInt32(r[0]) - 1;
                if (i < 0 || i >= ids.Length) continue;
                ids[i].Text = r[1].ToString();
                names[i].Text = r[2].ToString();
            }
            // Only the first row is read. Columns 0–7 set chk1–chk8, 8–10 set the three radio
            // buttons and 11 sets chk9. With no row, the switches keep their designer values.
            DataTable c = prj.getPrjAccChecked();
            if (c.Rows.Count == 0) return;
            CheckBox[] chk = { chk1, chk2, chk3, chk4, chk5, chk6, chk7, chk8 };
            for (int i = 0; i < chk.Length; i++) chk[i].Checked = Convert.ToBoolean(c.Rows[0][i]);
            rdbOnlyOne.Checked = Convert.ToBoolean(c.Rows[0][8]);
            rdbIrad.Checked = Convert.ToBoolean(c.Rows[0][9]);
            rdbDesgin.Checked = Convert.ToBoolean(c.Rows[0][10]);
            chk9.Checked = Convert.ToBoolean(c.Rows[0][11]);
        }

        /// <summary>
        /// Shows the project at position (get__prj_gen_edit by its name: its fields, its group,
        /// its fifteen account slots) and its attachments.
        /// </summary>
        private void search_prj()
        {
            // Clearing first means an out-of-range position, or a project the query no longer
            // returns, leaves an empty card rather than the last project's fields.
            clear_txt();
            if (position < 0 || position >= dt.Rows.Count) return;
            DataTable p = prj.get__prj_gen_edit(dt.Rows[position][0].ToString());
            if (p.Rows.Count == 0) return;
            DataRow r = p.Rows[0];
            txtPrjName.Text = txtCurrentPrj.Text = r[0].ToString();
            txtOwner.Text = r[1].ToString();
            // A null date keeps the date clear_txt just set, which is today.
            if (r[2] != DBNull.Value) dtpStart.Value = Convert.ToDateTime(r[2]);
            if (r[3] != DBNull.Value) dtpEnd.Value = Convert.ToDateTime(r[3]);
            txtValue.Text = amount(r[4]);
            txtPrjIID.Text = r[5].ToString();
            txtAddress.Text = r[6].ToString();
            txtEng.Text = r[7].ToString();
            txtForman.Text = r[8].ToString();
            txtConst.Text = r[9].ToString();
            string stat = r[10].ToString();
            // The status is stored in Arabic. In the English interface the two known values are
            // translated, and any other value is shown as stored.
            if (ALTENIX.Properties.Settings.Default.language == "en")
                stat = stat == "قيد العمل" ? "In progress" : stat == "منتهي" ? "Finished" : stat;
            cmbStat.Text = stat;
            txtRemarks.Text = r[11].ToString();
            txtPrjManeger.Text = r[12].ToString();
            txtNo.Text = r[13].ToString();
            txtEnName.Text = txtCurrentPrjEn.Text = r[14].ToString();
            txtAdvPayment.Text = amount(r[15]);
            txtStageNo.Text = r[16].ToString();
            txtPrevPrec.Text = amount(r[17]);
            prjAsmID = r[18].ToString();
            btnPrjGroup.Text = r[19].ToString();
            // The slots are listed in the query's column order, not by number. Column 20 fills
            // txtPrjAccID2, column 21 fills txtPrjAccID7, and on to column 34, which fills
            // txtPrjAccID15. The names follow fifteen columns later, so column 35 fills
            // txtPrjAccName2.
            TextBox[] ids = { txtPrjAccID2, txtPrjAccID7, txtPrjAccID8, txtPrjAccID9, txtPrjAccID3, txtPrjAccID4, txtPrjAccID10, txtPrjAccID12, txtPrjAccID13, txtPrjAccID14, txtPrjAccID5, txtPrjAccID6, txtPrjAccID11, txtPrjAccID1, txtPrjAccID15 };
            TextBox[] names = { txtPrjAccName2, txtPrjAccName7, txtPrjAccName8, txtPrjAccName9, txtPrjAccName3, txtPrjAccName4, txtPrjAccName10, txtPrjAccName12, txtPrjAccName13, txtPrjAccName14, txtPrjAccName5, txtPrjAccName6, txtPrjAccName11, txtPrjAccName1, txtPrjAccName15 };
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i].Text = r[20 + i].ToString();
                names[i].Text = r[35 + i].ToString();
            }
            // If reading the attachments fails, the exception is swallowed so the project's fields
            // stay on screen.
            try { get_attch_doc(); }
            catch { }
        }

        /// <summary>
        /// Builds the pattern "#,0." plus the owner's column 18. With "00" there, 1234.5 shows as
        /// "1,234.50". A null value shows as empty, and any failure, such as an owner table with no
        /// row, falls back to the value's plain text.
        /// </summary>
        private string amount(object v)
        {
            if (v == DBNull.Value) return "";
            try { return string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(v)); }
            catch { return v.ToString(); }
        }

        /// <summary>Empties the card's fields (the main accounts and their switches stay).</summary>
        private void clear_txt()
        {
            // Only exact TextBox controls are cleared. The main-account boxes filled by read_setup
            // are skipped, so they survive browsing.
            foreach (TextBox t in GetAll(this, typeof(TextBox)))
                if (!t.Name.StartsWith("txtMainPrjAcc")) t.Clear();
            cmbStat.Text = "";
            prjAsmID = "";
            btnPrjGroup.Text = "";
            dtpStart.Value = dtpEnd.Value = DateTime.Today;
        }

        /// <summary>
        /// Every control of the given exact type inside control, at any depth.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Recurses into each child before adding the direct children, then keeps only exact
            // type matches. A text box on a tab page inside a tab control is therefore found two
            // levels down.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>Navigation buttons for the shown position.</summary>
        private void set_nav()
        {
            // With a single project, all four navigation buttons are disabled.
            btnBack.Enabled = btnfirstest.Enabled = position > 0;
            btnNext.Enabled = btnLastest.Enabled = position < dt.Rows.Count - 1;
        }

        private void go(int pos)
        {
            if (dt.Rows.Count == 0) return;
            // Next on the last row asks for Rows.Count, which is clamped back to the last row, so
            // the same project is shown again.
            position = Math.Max(0, Math.Min(pos, dt.Rows.Count - 1));
            txtPosition.Text = (position + 1).ToString();
            set_nav();
            search_prj();
        }

        private void btnfirstest_Click(object sender, EventArgs e) { go(0); }

        private void btnBack_Click(object sender, EventArgs e) { go(position - 1); }

        private void btnNext_Click(object sender, EventArgs e) { go(position + 1); }

        private void btnLastest_Click(object sender, EventArgs e) { go(dt.Rows.Count - 1); }

        private void txtPosition_Click(object sender, EventArgs e)
        {
            // frmGoToRecord is one shared instance, so its label, colours and text are set afresh
            // on each use.
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            int n;
            // A non-number is ignored and out-of-range numbers are clamped by go: 0 opens the
            // first project and 999 opens the last on a shorter list.
            if (int.TryParse(frmGoToRecord.get_GoToRecord.txt.Text, out n)) go(n - 1);
        }

        /// <summary>The project's own account (slot 1), picked from the account search.</summary>
        private void btnSearchAcc_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            frm.mode = 1;
            // The current slot-1 account is placed in Settings.Default.AccID before the search
            // opens. With an empty slot, the setting keeps its earlier value.
            if (this.txtPrjAccID2.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = this.txtPrjAccID2.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // Cells 0 and 1 of the search grid's current row give the account code and its
                // name.
                txtPrjAccID2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtPrjAccName2.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Column 4 of the user's row marks a read-only user. It is checked before anything
            // else, even on an empty list.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
                return;
            }
            if (dt.Rows.Count == 0) return;
            // A project that documents have used cannot be deleted.
            if (prj.check_prj_delete(txtPrjName.Text).Rows.Count > 0)
            {
                message("لا يمكن حذف المشروع لوجود حركات عليه\nThe project cannot be deleted because it has transactions");
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة المحددة ؟\nDo you really want to delete the selected card?";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // The project is deleted by the name on screen. The list is then reread and the card
            // steps back one row: deleting position 4 shows position 3, and deleting the first
            // project clamps -1 to 0.
            prj.delete_prg(txtPrjName.Text);
            call_load();
            go(position - 1);
            // go returns early on an empty list, so the card is cleared here and Edit and Delete
            // are switched off.
            if (dt.Rows.Count == 0)
            {
                clear_txt();
                btnEdit.Enabled = btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Every message uses the shared frmOK instance, in red on the inactive-caption colour.
        /// </summary>
        private void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// While editing, Exit asks, then drops the edits and shows the project again; otherwise
        /// it closes the card.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (en != 1)
            {
                Close();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // Leaving edit mode resets the colours and locks the fields. go(position) then rereads
            // the project, so anything typed is discarded.
            en = 0;
            mode = 1;
            this.BackColor = tabPage1.BackColor = tabPage2.BackColor = SystemColors.ButtonFace;
            Disable_control();
            btnNew.Enabled = btnSearch.Enabled = txtPosition.Enabled = btnAddAttach.Enabled = true;
            btnSave.Enabled = false;
            btnEdit.Enabled = btnDelete.Enabled = dt.Rows.Count > 0;
            go(position);
        }

        private void frmAddNewPrjGen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an edit in progress asks for confirmation; answering no cancels the close.
            // btnExit already asks on its own path and only calls Close once en is 0.
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
            }
        }

        private void frmAddNewPrjGen_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, except in the remarks box.
            // Suppressing the key press stops Enter from also reaching the control.
            if (e.KeyData == Keys.Return && !txtRemarks.Focused)
            {
                Control next = this.GetNextControl(this.ActiveControl, true);
                if (next != null) next.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape) btnExit.PerformClick();
            if (e.KeyCode == Keys.F6) btnNew.PerformClick();
            if (e.KeyCode == Keys.F7) btnEdit.PerformClick();
            if (e.KeyCode == Keys.F8) btnSave.PerformClick();
            // Outside editing, Right goes to the next project and Left to the previous one.
            // Marking the key handled stops it from also moving within the focused control.
            if (e.KeyCode == Keys.Right && btnNext.Enabled && en == 0) btnNext.PerformClick();
            if (e.KeyCode == Keys.Left && btnBack.Enabled && en == 0) btnBack.PerformClick();
            if (e.KeyCode == Keys.Left && en == 0 || e.KeyCode == Keys.Right && en == 0)
                e.Handled = true;
        }

        private void frmAddNewPrjGen_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking the arrows and Tab as input keys lets them reach KeyDown instead of being
            // used up for dialog navigation.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
                e.IsInputKey = true;
        }
    }
}
