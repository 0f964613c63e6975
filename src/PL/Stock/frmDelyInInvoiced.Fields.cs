/*
 * Partial form class holding the search-panel and input handlers of a delivery screen. Leave
 * handlers clean up the text boxes: an empty code box also empties its name box, and numeric boxes
 * are cleared unless they hold a whole number. Enter or Tab in either account code box resolves
 * the account, by direct lookup or through the shared account search dialog, and then reloads
 * through btnReload. The toolbar buttons export the grid on the active tab and collapse or show
 * the search panel, with IsShow tracking which state is current.
 */
using Greensoft.TlvLib;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Stock;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmDelyInInvoiced : Form
    {
        /// <summary>
        /// Recursively collects descendants of control whose runtime type equals type exactly, so
        /// subclasses are not matched and control itself is never included; a form with no such
        /// controls yields an empty sequence.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // Deeper descendants are enumerated before the direct children because the recursive
            // results come first in the Concat.
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (txtAccID.Text == string.Empty)
                txtAccName.Clear();
        }

        private void txtPrdID_Leave(object sender, EventArgs e)
        {
            if (txtPrdID.Text == string.Empty)
                txtPrdName.Clear();
        }
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Tab 0 exports dataGridView1 and tab 1 exports dataGridView2. An empty grid returns
            // before the wait cursor is set or the dialog opens.
            if (tabControl1.SelectedIndex == 0)
            {
                if (dataGridView1.Rows.Count == 0)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                frmExportToExel frm = new frmExportToExel();
                frm.dgv = this.dataGridView1;
                frm.titl = this.Text;
                frm.ShowDialog();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                if (dataGridView2.Rows.Count == 0)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                frmExportToExel frm = new frmExportToExel();
                frm.dgv = this.dataGridView2;
                frm.titl = this.Text;
                frm.ShowDialog();
            }
        }
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // IsShow records whether the search panel is visible, and each click flips it. The
            // grids are resized after Panel1Collapsed changes so they are sized for the space they
            // now have.
            if (IsShow == true)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                resize_dgv1(dataGridView2);
                IsShow = false;
                pnlMenuGroup2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                resize_dgv1(dataGridView2);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;
                pnlMenuGroup2.Visible = true;
            }
        }

        private void frmDelyInInvoiced_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the frm reference once this form has closed.
            frm = null;
        }
        private void txtMonth_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtMonth);
        }
        /// <summary>
        /// Clears txt when int.TryParse rejects its text. For example, "12.5", "abc" and
        /// "3000000000" (above int.MaxValue) are cleared, while "42" and "-5" are kept; an empty
        /// box stays empty.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            int n;
            bool isNumeric = int.TryParse(txt.Text, out n);
            if (isNumeric == false)
                txt.Clear();
        }

        private void txtDelyNo_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtDelyNo);
        }

        private void txtSno_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtSno);
        }

        private void txtBook_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtBook);
        }

        private void frmDelyInInvoiced_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+Tab or Ctrl+Enter does not trigger the
            // lookup.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Tab)
            {
                try
                {
                    // Only the focused box is resolved, so at most one of the two lookup blocks
                    // acts per key press. Each block has its own try, and any exception is
                    // silently dropped.
                    if (txtAccID.Focused == true)
                    {
                        // Search_acc_name runs again on each of the next two lines. The name is
                        // assigned first because the third call still looks up the code as typed;
                        // swapping the two lines would make it look up the code returned by the
                        // first call.
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            btnReload.PerformClick();
                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                // Not exactly one match: the shared search dialog opens pre-filled
                                // with the typed text. Only when its select field equals 1 are
                                // cells 0 and 1 of its current row copied back as code and name.
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    btnReload.PerformClick();
                                }
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (txtAccID1.Focused == true)
                    {
                        // Same resolution as above, for the second account pair, txtAccID1 and
                        // txtAccName1.
                        if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 1 && txtAccID1.Text != string.Empty)
                        {
                            txtAccName1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][1].ToString();
                            txtAccID1.Text = rec.Search_acc_name(txtAccID1.Text).Rows[0][0].ToString();
                            btnReload.PerformClick();
                        }
                        else
                        {
                            if (txtAccID1.Text != string.Empty)
                            {
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID1.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName1.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    btnReload.PerformClick();
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            // Escape closes the form whichever control has focus.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
