/*
 * Drives the editing side of the subcontractor-contract form. It checks read-only permission,
 * reservation by another machine and linked documents before an edit or delete. It also saves the
 * contract header and its grid lines, duplicates a contract, and resolves account and project
 * inputs. The handlers share several fields: edit marks unsaved changes and gates the grid keys
 * and the exit and closing prompts, dt holds the contract list whose row count sets the navigation
 * buttons, dt1 backs the detail grid, and stopCol limits Enter navigation. A save deletes the
 * stored lines and re-adds them from the grid after updating the header. Function keys trigger
 * button clicks, so shortcuts take the same path as mouse clicks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using Greensoft;
using ALTENIX.PL.Account;

namespace ALTENIX.PL.Subcontractor
{
    using System;
    using System.Windows.Forms;

    public partial class frmSubcontractorCont : Form
    {
        /// <summary>
        /// Enters edit mode only if three gates pass, in this order. Column 4 of the user's
        /// chech_admin_user row, parsed as a boolean, must not be true, because true means
        /// read-only. ChkDocRes must return no rows; a row means another machine has reserved the
        /// contract. chkContractToDeleteOrEdit must return no rows; a row means linked documents
        /// exist. Each failure shows the shared frmOK dialog in red and leaves edit unchanged.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Rows[0] requires the user to have a row, and Convert.ToBoolean throws
            // FormatException unless column 4's text is a boolean word such as True or False.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if(gen.ChkDocRes(txtContID.Text, "subCont").Rows.Count > 0)
            {
                // ChkDocRes is queried a second time only to read the reserving machine's name
                // from column 0.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes("" + txtContID.Text + "", "subCont").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } 
            else if (Sub.chkContractToDeleteOrEdit(txtContID.Text).Rows.Count>0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر تعديل العقد لأنه يوحد مستخلصات مرتبطه به";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // An empty grid gets ten blank rows added to dt1 and bound, so lines can be typed
                // straight away; a grid that already has rows is left as loaded.
                if (dataGridView1.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++)
                        dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                }
                Cursor.Current = Cursors.WaitCursor;
                // Refreshes the contract list in dt, whose row count the navigation code compares
                // positions against.
                dt = Sub.getLastSubContractorNo();
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                edit = 1;

                // edit is already 1 when write() and enable_btn() run, and it is set again
                // afterwards; the grid key handlers, the unit picker and both exit prompts all
                // read it.
                write();
                enable_btn();
                mode = 0;
                edit = 1;
            }
        }

        /// <summary>
        /// Asks for confirmation after the read-only check; frmTowBtn's select equal to 1 means
        /// yes. It then takes a fresh number and ID, inserts a new header with AddSubContractorNo
        /// using the values on screen, and leaves the form in edit mode on the new record. No grid
        /// lines are written here; they reach the database only when btnSave_Click runs.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة عقد مماثل للععقد المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    mode = 0;
                    edit = 1;
                    // The text boxes now carry the new number and ID, so a later save updates the
                    // copy and not the contract it was copied from.
                    txtContNo.Text = Sub.get_last_SubContractor_No().Rows[0][0].ToString();
                    txtContID.Text = Sub.get_last_SubContractor_ID().Rows[0][0].ToString();
                    // The contractor and Hajez accounts come from the ContractorID and HajezID
                    // fields, not the text boxes; these hold the values from the last pick or
                    // save.
                    Sub.AddSubContractorNo(txtContID.Text, txtContNo.Text,
                        ContractorID, HajezID, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value
                       , dtpContStartDate.Value, dtpContEndDate.Value, dtpPrjStartDate.Value, dtpPrjEndDate.Value,
                       rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text, txtPrintfieled1.Text, txtPrintfieled2.Text,
                       txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text);

                    Cursor.Current = Cursors.WaitCursor;
                    dt = Sub.getLastSubContractorNo();
                    write();

                    try
                    {
                        // The position becomes the list's row count, which is the last record; for
                        // example 7 contracts give "7". If reading dt throws, it falls back to
                        // "1".
                        txtPosition.Text = dt.Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }

                    txtPosition.Enabled = false;

                    // Record navigation stays off while the new copy is being edited, so the user
                    // can't move away from it unsaved.
                    btnNext.Enabled = false; btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false;
                    call_balance();
                    enable_btn();

                    // When the attachment tab is visible, the navigator is keyed by the same
                    // contract prefix plus number that button1_Click builds.
                    if (tabControl2.Visible == true)
                    {
                        DocNovigatAttach.isCash = false;
                        DocNovigatAttach.Doc = "عقد" + txtContNo.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// When editing, asks whether to discard the changes. Yes reverts through read(), disables
        /// the buttons, recomputes navigation and reloads the contract and its lines. Any other
        /// answer keeps editing. When not editing, the form closes, which runs the FormClosing
        /// handler.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    // txtPosition is one-based and position is zero-based; for example "3" gives
                    // position 2, which enables Back and First.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // These two checks overlap at equality. With 5 contracts and txtPosition 4,
                    // the first check disables Next and Last, and the second re-enables them
                    // because 4 <= 4. Order matters: the later check wins.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    // The first record turns Back and First off; this runs last, so it overrides
                    // the enabling at the top.
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }

                    edit = 0;
                    getLastSubContcractorNo();
                    get_last_Subcontractor_deteles();
                }
            }
            else Close();
        }

        /// <summary>
        /// Writes the form-wide settings through UpdateSubContractSetting: the main Sub and Hajez
        /// account IDs, both check boxes, the owner licence, facility and lab numbers, the expiry
        /// date, the RTF conditions text and the active text. FormClosing calls it before any
        /// prompt, so settings are stored even when the close is then cancelled.
        /// </summary>
        private void set_option()
        {
            Sub.UpdateSubContractSetting(txtMainSubAccID.Text, txtMainHajezAccID.Text, chkCreateHajezAcc.Checked,
                chkErasCon.Checked, txtOwnerLicNo.Text,txtOnerFacilityNo.Text,txtOwnerLabNo.Text,dtpOwnerLicExpire.Value,rtbDifCond.Rtf,txtOwnerActive.Text);
        }

        /// <summary>
        /// Refreshes the owner data into Point_DT, turns off navigation and stores the settings.
        /// load() runs only when not editing, so unsaved changes on screen aren't replaced.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false; btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false;
            set_option();
            if (edit == 0)
                load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Resolves a typed ID in one of the main account boxes, and acts only if that box has
        /// focus. This lets the KeyDown handler call it for several boxes while only the focused
        /// one changes. With exactly one match it fills the name from column 1 and the ID from
        /// column 0. It then rejects the account and clears both boxes if searach_acc_by_ID's
        /// column 2 equals the fixed type string. Zero or several matches open the search dialog in
        /// mode 2 with the typed text. The outer catch swallows every error.
        /// </summary>
        private void getAccKeyMain(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != String.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // A failing type lookup, such as an empty result making Rows[0] throw,
                            // also clears both boxes through the inner catch.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() == "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب" + " " + txtAccName.Text + " " + "ليست من نوع حساب عام رئيسي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear(); txtAccID.Clear(); 
                            }
                        }
                        catch
                        {
                            txtAccName.Clear(); txtAccID.Clear(); 
                        }
                    }
                    else
                    {
                        if (txtAccID.Text != String.Empty)
                        {
                            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 2;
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
        /// Mirror of getAccKeyMain for the contractor and Hajez boxes. It opens the search dialog
        /// in mode 1, and the type test is reversed.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != String.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // Here every type other than the fixed string is rejected, so these
                            // boxes accept only the accounts that getAccKeyMain refuses.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب" + " " + txtAccName.Text + " " + "ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear(); txtAccID.Clear();
                            }
                        }
                        catch
                        {
                            txtAccName.Clear(); txtAccID.Clear();
                        }
                    }
                    else
                    {
                        if (txtAccID.Text != String.Empty)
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
        /// Enter outside the grid first runs the four account lookups, each acting only on its
        /// focused box. It then moves focus forward, except in rtbMainForm1, where Enter is left to
        /// the text box. Enter inside the grid is suppressed here because
        /// dataGridView1_PreviewKeyDown handles grid movement.
        /// </summary>
        private void frmSubcontractorCont_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                getAccKeyMain(txtMainSubAccID, txtMainSubAccName);
                getAccKeyMain(txtMainHajezAccID, txtMainHajezAccName);
                getAccKey(txtContractorID, txtContractorName);
                getAccKey(txtHajezAccID, txtHajezAccName);
             }

            if (e.KeyData == Keys.Return && !dataGridView1.Focused && !rtbMainForm1.Focused)
            {
                // GetNextControl can return null at the end of the tab order; the ?. skips Focus
                // in that case.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;

            // Function keys raise the matching button clicks, so a shortcut goes through the same
            // permission and reservation checks as a mouse click.
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }

            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }

            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }


            // Right and Left move between records only while Next or Back is enabled.
            if (e.KeyCode == Keys.Right && Convert.ToBoolean(btnNext.Enabled) == true)
            {
                btnNext.PerformClick();
            }

            if (e.KeyCode == Keys.Left && Convert.ToBoolean(btnBack.Enabled) == true)
            {
                btnBack.PerformClick();
            }

            // && binds tighter than ||, so this means Left or Right while edit is 0. Marking the
            // key handled keeps it from also acting inside the focused control.
            if (e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0)
                e.Handled = true;

        }

        /// <summary>
        /// Covers every close, including the title-bar button and the Close() in btnExit_Click.
        /// When editing, any answer but yes cancels the close, and yes clears edit so the form can
        /// close.
        /// </summary>
        private void frmSubcontractorCont_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else edit = 0;
            }
        }
        
        private void frmSubcontractorCont_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Application.DoEvents lets the form finish painting before load() fills it.
        /// </summary>
        private void frmSubcontractorCont_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
        }

        /// <summary>
        /// The grid can show the same editing text box again for another cell; removing the handler
        /// before adding it keeps a single subscription.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
        }

        /// <summary>
        /// Handles keys typed inside a cell editor and does nothing outside edit mode. If there is
        /// no current cell, row, curRow and col fall back to 0.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return ;
            int row, curRow, col;
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                curRow = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }

            catch { row = 0; curRow = 0; col = 0; }

            // F12 opens the unit picker, the same as a double-click on the current cell.
            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }

            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }

            if (e.KeyCode == Keys.F5)
            {
                btnDuplicate.PerformClick();
            }
            
            if (e.KeyCode == Keys.Insert)
            {
                btnInertRow.PerformClick();
            }

            // Enter commits the cell's edit first, so the value is in dt1 before any move.
            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();

            //-->> Stop Col
            if (e.KeyData == (Keys.Control | Keys.S) && edit == 1)
            {

                // Ctrl+S sets the stop column to the current one. All columns turn white, then the
                // columns after it turn orange to show the ones Enter will skip. For example, with
                // 5 columns and stopCol 3, column 4 turns orange and Enter at column 3 wraps to
                // the next row. If anything throws, stopCol goes back to 0, which means no stop.
                stopCol = dataGridView1.CurrentCell.ColumnIndex;

                for (int r = 0; r < dataGridView1.ColumnCount; r++)
                {
                    dataGridView1.Columns[r].DefaultCellStyle.BackColor = Color.White;
                }


                try
                {
                    int r = stopCol + 1;
                    for (; r < dataGridView1.ColumnCount; r++)
                        dataGridView1.Columns[r].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            //<<-- Stop Col

            if (e.KeyData == Keys.Return
                && edit == 1 && dataGridView1.CurrentCell.RowIndex != (dataGridView1.Rows.Count - 1))
            {
                // Runs for Enter on any row but the grid's last. colcount is ColumnCount when
                // stopCol is 0, otherwise stopCol + 1. For example, with 5 columns and no stop,
                // Enter at column 2 moves to column 3. Enter at column 4, which equals colcount -
                // 1, wraps to column 1 of the next row.
                dataGridView1.EndEdit();
                int colcount = 0; if (stopCol == 0)
                    colcount = dataGridView1.ColumnCount;
                else
                    colcount = stopCol + 1;
                int ini_col = dataGridView1.CurrentCell.ColumnIndex;
                int ini_row = dataGridView1.CurrentCell.RowIndex; int colom = dataGridView1.CurrentCell.RowIndex;
                if (ini_col < colcount - 1)
                {
                    // Skips hidden columns by moving past each hidden column found next, then
                    // steps one more. For example, if column 3 is hidden and the cursor is at 2,
                    // ini_col becomes 3 and then 4.
                    for (int r = ini_col; r < dataGridView1.ColumnCount - 1; r++)
                        if (dataGridView1.Columns[ini_col + 1].Visible == false)
                        { ini_col = ini_col + 1; }
                    ini_col = ini_col + 1;
                }

                else
                {
                    ini_col = 1; ini_row = ini_row + 1;
                }
                // If the target is the grid's last row, a blank row is added to dt1 and rebound,
                // so a row always exists beyond the target.
                if (ini_row == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                // If moving to the target cell throws, the cursor goes to column 1 of the row
                // after. A row is added first when the starting row was the second-to-last.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[ini_col, ini_row];
                }
                catch
                {
                    if (colom == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, ini_row + 1];
                }
            }
            // Enter always ends the cell's edit here.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Saves in a fixed order. First it deletes every stored line for the contract ID. Then it
        /// updates the header from the text boxes, including the contractor licence fields and the
        /// RTF text. Finally it re-adds the grid lines, so the stored lines are replaced and not
        /// merged. This handler repeats none of the checks made in btnEdit_Click. Afterwards it
        /// leaves edit mode, reloads the list, recomputes navigation as btnExit_Click does, and
        /// reloads the record.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Sub.deleteSupContractorDetalesUpdate(txtContID.Text);
            // The contractor and retention accounts come from the ContractorID and HajezID fields,
            // which are taken from the text boxes here, so a typed ID is saved as shown.
            ContractorID = txtContractorID.Text;
            HajezID = txtHajezAccID.Text;
            Sub.UpdateSubContractorNo(txtContID.Text, txtContNo.Text,
                ContractorID, HajezID, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value
               , dtpContStartDate.Value, dtpContEndDate.Value, dtpPrjStartDate.Value, dtpPrjEndDate.Value,
               rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text,
               txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text,
               rtbMainForm1.Rtf, txtContLicNo.Text, txtContFacilityNo.Text, txtContLabNo.Text, dtpContLicExpire.Value, txtContActive.Text);
          // The loop stops before the grid's last row. Rows with a blank column 1 are skipped, and
          // columns 1 to 4 are saved as their formatted text. The row index is the line number, so
          // blank rows leave gaps; for example, filled rows 0 and 2 are saved as "0" and "2".
          for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
          {
              if (dataGridView1.Rows[r].Cells[1].FormattedValue.ToString().Trim() != String.Empty)
                  Sub.AddSupContractorDetales(txtContID.Text, txtContNo.Text, r.ToString(),
                      dataGridView1.Rows[r].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[r].Cells[2].FormattedValue.ToString(),
                      dataGridView1.Rows[r].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[r].Cells[4].FormattedValue.ToString());
          }

         
            // edit is cleared before read(), so the grid and exit handlers treat the form as saved
            // from here on.
            edit = 0;
            read();

            Cursor.Current = Cursors.WaitCursor;
            dt = Sub.getLastSubContractorNo();

            // Same navigation state rules as in btnExit_Click, applied to the list just refreshed.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }

            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }

            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            getLastSubContcractorNo();
            get_last_Subcontractor_deteles();
            Disable_btn();

        }

        /// <summary>
        /// Clears text that isn't a decimal, then reformats the value with a thousands separator.
        /// Column 18 of get_owner supplies the pattern after the decimal point; for example, if it
        /// holds "00", 1234.5 becomes "1,234.50". Parsing and formatting follow the current
        /// culture.
        /// </summary>
        private void txtHajezPercent_Leave(object sender, EventArgs e)
        {
            decimal d;
            Boolean isnum = decimal.TryParse(txtHajezPercent.Text, out d);
            if (!isnum) txtHajezPercent.Clear();
            if (txtHajezPercent.Text != String.Empty)
                txtHajezPercent.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPercent.Text)));
        }

        /// <summary>
        /// Each click opens a new search dialog in mode 2, the same mode getAccKeyMain uses. A
        /// non-empty current ID is first put into the AccID setting. A pick fills the ID and name
        /// from the Value of cells 0 and 1.
        /// </summary>
        private void btnSearchAcc4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch f = new ALTENIX.PL.Account.frmAccNameSearch();
            f.mode = 2;
            if (txtMainSubAccID.Text != String.Empty)
                Properties.Settings.Default.AccID = txtMainSubAccID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtMainSubAccID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainSubAccName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same as btnSearchAcc4_Click, but for the main Hajez account boxes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch f = new ALTENIX.PL.Account.frmAccNameSearch();
            f.mode = 2;
            if (txtMainHajezAccID.Text != String.Empty)
                Properties.Settings.Default.AccID = txtMainHajezAccID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtMainHajezAccID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMainHajezAccName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Clears the ID and name when Search_acc_name finds no match for the text.
        /// </summary>
        private void txtMainSubAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtMainSubAccID.Text).Rows.Count == 0)
            {
                txtMainSubAccID.Clear();
                txtMainSubAccName.Clear();
            }
        }

        /// <summary>
        /// Same check as txtMainSubAccID_Leave, for the main Hajez account boxes.
        /// </summary>
        private void txtMainHajezAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtMainHajezAccID.Text).Rows.Count == 0)
            {
                txtMainHajezAccID.Clear();
                txtMainHajezAccName.Clear();
            }
        }

        /// <summary>
        /// Fills the project name from the search dialog. It then sets the project start and end
        /// dates from the first row of getPrjStartEndDtae, columns 0 and 1, through the pickers'
        /// Text. Unlike txtPrj_Leave, this sets the dates even when not editing. Any error is
        /// swallowed.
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
                    DataTable dt_st_end_date = new DataTable();
                    dt_st_end_date = Sub.getPrjStartEndDtae(txtPrj.Text);

                    if (dt_st_end_date.Rows.Count > 0)
                    {
                        dtpPrjStartDate.Text = dt_st_end_date.Rows[0][0].ToString();
                        dtpPrjEndDate.Text = dt_st_end_date.Rows[0][1].ToString();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Picks a contractor in mode 1. If the contractor has a linked Hajez account and the Hajez
        /// box is empty, that account is filled in, so an account chosen by hand is never
        /// overwritten. Both stored IDs are then refreshed.
        /// </summary>
        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch f = new ALTENIX.PL.Account.frmAccNameSearch();
            f.mode = 1;
            if (txtContractorID.Text != String.Empty)
                Properties.Settings.Default.AccID = txtContractorID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtContractorID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractorName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                if (Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows.Count > 0
                    && txtHajezAccID.Text == string.Empty)
                {
                    txtHajezAccID.Text = Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows[0][0].ToString();
                    txtHajezAccName.Text = Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows[0][1].ToString();
                }

                // The stored IDs are refreshed when a pick is made.
                ContractorID = txtContractorID.Text;
                HajezID = txtHajezAccID.Text;
            }
        }

        /// <summary>
        /// Updates only HajezID; ContractorID keeps its last value.
        /// </summary>
        private void btnSearchHajez_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch f = new ALTENIX.PL.Account.frmAccNameSearch();
            f.mode = 1;
            if (txtHajezAccID.Text != String.Empty)
                Properties.Settings.Default.AccID = txtHajezAccID.Text;
            f.ShowDialog();
            if (f.select == 1)
            {
                txtHajezAccID.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtHajezAccName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                HajezID = txtHajezAccID.Text;
            }
        }

        /// <summary>
        /// Clears an unknown contractor, then fills the Hajez boxes from the contractor only while
        /// they are empty. This lookup still runs after the boxes have been cleared.
        /// </summary>
        private void txtContractorID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtContractorID.Text).Rows.Count == 0)
            {
                txtContractorID.Clear();
                txtContractorName.Clear();
            }

            if (Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows.Count > 0
                     && txtHajezAccID.Text == string.Empty)
            {
                txtHajezAccID.Text = Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows[0][0].ToString();
                txtHajezAccName.Text = Sub.getHajezIDfromContractorID(txtContractorID.Text).Rows[0][1].ToString();
            }
        }

        /// <summary>
        /// Clears the Hajez ID and name when Search_acc_name finds no match.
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
        /// Only in edit mode, and not on the grid's last row: double-clicking column 2 opens the
        /// Unit picker. The picked row's column 0 is written into cell 2, and the edit is
        /// committed.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;
            if (e.ColumnIndex == 2 && dataGridView1.CurrentCell.RowIndex != (dataGridView1.Rows.Count - 1))
            {
                Unit.ShowDialog();
                if (Unit.select == 1)
                {
                    dataGridView1.CurrentRow.Cells[2].Value = Unit.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView1.EndEdit();
                }
            }
        }

        /// <summary>
        /// Clears a project that get_prj_in_voucher doesn't find. The dates are then copied from
        /// getPrjStartEndDtae, but only while editing.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }

            DataTable dt_st_end_date = new DataTable();
            dt_st_end_date = Sub.getPrjStartEndDtae(txtPrj.Text);

            if (dt_st_end_date.Rows.Count > 0 && edit == 1)
            {
                dtpPrjStartDate.Text = dt_st_end_date.Rows[0][0].ToString();
                dtpPrjEndDate.Text = dt_st_end_date.Rows[0][1].ToString();
            }
        }

        /// <summary>
        /// Uses the same three gates as btnEdit_Click, then asks for confirmation before deleting.
        /// Example of the position handling: deleting the only contract moves position from 0 to -1
        /// and sets txtPosition to "0". The list is now empty, so no clamp applies; txtPosition is
        /// then set back to "1", and Edit, Delete, Print and Duplicate are disabled.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtContID.Text, "subCont").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes("" + txtContID.Text + "", "subCont").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (Sub.chkContractToDeleteOrEdit(txtContID.Text).Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حذف العقد لأنه يوحد مستخلصات مرتبطه به";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف العقد الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Sub.DeleteSubContractorNo(txtContID.Text);
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    Cursor.Current = Cursors.WaitCursor;
                    dt = Sub.getLastSubContractorNo();
                    // If records remain after deleting the first one, position is clamped to 0 so
                    // it points at the new first record.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                    }

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // The reload is wrapped because the list may now be empty; any error is
                    // swallowed.
                    try
                    {
                        getLastSubContcractorNo();
                        get_last_Subcontractor_deteles();
                    }
                    catch { }
                }


            }
        }

        /// <summary>
        /// Opens the attachment dialog keyed by the contract prefix plus number, the same key the
        /// attachment navigator uses.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher g1 = new frmGetAttachVoucher();
            g1.doc = "عقد" + txtContNo.Text;
            g1.lblVoucher.Text = "المرفقات الخاصة بالسند عقد" + txtContNo.Text;
            g1.ShowDialog();
        }
    }
}
