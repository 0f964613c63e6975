/*
 * Handles browsing, creating and editing subcontractor extract documents on a WinForms form, plus
 * its keyboard shortcuts and Enter-key movement inside the detail grid. The form-level table dt
 * lists the extracts and position is a zero-based index into it. Every navigation handler sets
 * position, updates txtPosition (one-based) and the four navigation buttons, then reloads the
 * shown record by calling getLastSubContcractorNo and get_last_Subcontractor_deteles. The edit
 * flag (1 while a record is being entered or changed) gates the grid key handling, the exit prompt
 * and the close prompt. dt1 is the table bound to dataGridView1, and stopCol and IsFree decide how
 * Enter moves between cells.
 */
using System;
using System.Data;
using Aladdin.HASP;
using FastReport;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Subcontractor;
using System.Drawing.Printing;
using System.Drawing;
using ALTENIX.PL.Account;
using ALTENIX.PL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {
        #region Control Function
        /// <summary>
        /// Opens the shared go-to-record dialog prefilled with the current position, then clamps
        /// the entered number into 1..dt.Rows.Count and sets the buttons. With 5 rows, an entry of
        /// 9 becomes "5" (Next/Last off, Back/First on, position 4), and an entry of 0 becomes "1"
        /// (Back/First off, Next/Last on, position 0). Non-numeric text makes Convert throw, and
        /// the empty catch leaves position and the shown record as they were.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select of 0 from the dialog leaves the form untouched.
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                if (!(Convert.ToInt32(txtPosition.Text) > 1))
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }

                // The box is one-based and position is zero-based, so "3" selects row index 2.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                // The two reload calls must follow the position update, because they read
                // position.
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the first extract. The catch swallows any failure from the reload calls.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                // Here txtPosition is "1" and position + 2 is 2, so this test is always true and
                // Next/Last are re-enabled whatever the row count.
                if (!(Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();

                // Position is 0 at this point, so Back/First end disabled after the reload.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps back one record. Position is decremented first while txtPosition still holds the
        /// old one-based value, so that value equals position + 2 and the test at the next line is
        /// true: from record 3 (position 2), position becomes 1, "3" is not greater than 3, and
        /// Next/Last are enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (!(Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                // The box is rewritten only after the button checks that rely on its old value.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps forward one record and resets mode to 0. Position and the box both advance by one,
        /// so they stay one apart.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Reaching the last index disables forward movement: with 5 rows, moving from
                // position 3 to 4 gives 4 < 4 false, so Next/Last turn off.
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the last extract at index Rows.Count - 1. With an empty list, position becomes
        /// -1, the box shows "0" and Next/Last are disabled.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }
        }
         
        #endregion

        #region Function

        /// <summary>
        /// Loads a contract's header (dt) and its detail lines (dt1) for a new extract and returns
        /// true on success. If either query returns no rows, it shows a message and returns false,
        /// and AddNew then stops. Header columns are read by position: 0 contract, 1 contractor id,
        /// 2 contractor name, 3 Hajez id, 4 project, 5 and 6 boolean flags, 7 Hajez percent, 8
        /// extract number, 9 start date.
        /// </summary>
        private bool getContractDetales(string ID)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This local dt hides the form's dt field, so the navigation list is not replaced
            // here.
            DataTable dt = new DataTable();
            dt = Extract.getSubContractorNoInExtract(ID);
            DataTable dt1 = new DataTable();
            dt1 = Extract.getSubContractorDetalesInExtract(ID);
            if (dt.Rows.Count == 0 || dt1.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم اجد بيانات للعقد على حسب المدخلات";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return false;
            }
            else
            {
                clearText();
                contID = dt.Rows[0][0].ToString();
                txtContNo.Text = contID;
                ContractorID = dt.Rows[0][1].ToString();
                txtContractorName.Text = dt.Rows[0][2].ToString();
                HajezID = dt.Rows[0][3].ToString();
                txtPrj.Text = dt.Rows[0][4].ToString();
                // Convert.ToBoolean on a string accepts only "True"/"False" (any case), and other
                // text throws here.
                rdbQty =Convert.ToBoolean(dt.Rows[0][5].ToString());
                chkAmtIncTax = Convert.ToBoolean(dt.Rows[0][6].ToString());
                // The percent is read only when a Hajez id exists, and otherwise HajezPercent
                // keeps its current value.
                if (HajezID != string.Empty)
                    HajezPercent = dt.Rows[0][7].ToString();
                txtHajezPersent.Text = HajezPercent;
                txtExtraxtNo.Text = dt.Rows[0][8].ToString();
                if(dt.Rows[0][9].ToString()!=string.Empty)
                 dtpStartDate.Text = dt.Rows[0][9].ToString();
                // An empty extract number from the query defaults to "1".
                if (txtExtraxtNo.Text == string.Empty)
                    txtExtraxtNo.Text = "1";

                // A blank row is appended after the loaded lines. AddNew's save loop stops one row
                // before the end of the grid.
                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                }
                else
                    dt1.Rows.Add();

                dataGridView1.DataSource = dt1;
                row_num(dataGridView1);

                // The form is put into editing state before call_balance runs.
                edit = 1;
                call_balance();

                return true;
            }
        }

        /// <summary>
        /// Creates a new extract from a chosen contract. Users whose admin-user row has column 4
        /// true are stopped as read-only. The header is inserted into storage immediately, each
        /// grid row is inserted as a detail line, and the form then switches to editing with
        /// navigation locked.
        /// </summary>
        void AddNew()
        {
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
                return;
            }
            frmSearchContract c = new frmSearchContract();
            c.ShowDialog();
            if (!c.select)
                return;
            // The contract id comes from the first cell of the row picked in the search dialog. A
            // false result from getContractDetales ends creation before anything is stored.
            if(!getContractDetales(c.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()))
                return;

            // Column 12 of the owner settings decides whether the extract date resets to now.
            if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;

            mode=0;
            edit = 1;
            // The next number and ID are fetched before the insert. For number 15 and extract
            // number 3, the document reference ends in "/15/3".
            txtNo.Text = Extract.get_last_Extract_No().Rows[0][0].ToString();
            txtID.Text = Extract.get_last_Extract_ID().Rows[0][0].ToString();
            txtDoc.Text = "المستخلص/" + txtNo.Text + "/" + txtExtraxtNo.Text;
            IsFree = false;
            Extract.AddExtractNo(txtID.Text, txtNo.Text, contID,
                    dtpDate.Value, dtpStartDate.Value, dtpEndDate.Value, txtDoc.Text,
                    txtExtraxtNo.Text,
                    ContractorID, HajezID, txtPrj.Text, txtRemarks.Text,
                    txtDetales.Text, txtPrintfieled1.Text,
                    txtPrintfieled2.Text, txtPrintfieled3.Text,
                    txtPrintfieled4.Text, txtPrintfieled5.Text,
                    txtCostID.Text, rdbQty, chkAmtIncTax, HajezPercent
                    ,lblNet.Text,lblTotal.Text,lblHajezTotal.Text,lblTaxTotal.Text,IsFree);
            Cursor.Current = Cursors.WaitCursor;
            chkChecked.Checked = false;
            // The list is reloaded after the insert, so its row count can be shown as the new
            // record's position.
            dt = Extract.getLastExtractNo();

            // Saves grid rows 0 to Count - 2 with cells 1 to 8 of each row. Cell 0 is not saved.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                Extract.addExtractDetales(txtID.Text, txtNo.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
            }
            resize_dgv(dataGridView1);
            row_num(dataGridView1);

            write();
            try
            {
                // If reading dt fails, the catch shows "1" instead.
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch
            {
                txtPosition.Text = "1";
            }
            // Navigation stays off while the new record is being edited.
            txtPosition.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;

            enable_btn();
            // When the attachment tab is visible, it is rebound to the new document reference.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.isCash = false;
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// If UserCmdMsg returns true for command 37, action 2, nothing happens. Otherwise the
        /// add-new context menu opens at the button, offset by its width on both axes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("37", 2))
                return;
            contextMenuAddNew.Show(btnNew, new System.Drawing.Point(btnNew.Width, btnNew.Width));

        }

        /// <summary>
        /// Switches the current extract into editing after a chain of guards, each of which shows a
        /// message and stops. In order: command permission, read-only user, document reserved by
        /// another device, extract ordering, checked-document permission, and posted state.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("37", 3))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
                return;
            }
            // ChkDocRes is queried a second time to read the reserving device's name from column
            // 0.
            if (gen.ChkDocRes(txtID.Text, "ExtractNo").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtID.Text, "ExtractNo").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A contract-linked extract (IsFree false) can be edited only when the ordering check
            // returns exactly one row.
            if (Extract.ChkExtractDeleteOrEdit(txtExtraxtNo.Text, contID).Rows.Count != 1 && !IsFree)
            {
                frmOK.get_Ok.lblText.Text = "تعذر تعديل المستخلص لأنه يوحد مستخلصات تليه أو تسبقه بالترتيب";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // An extract marked as checked needs column 6 of the admin-user row to be true.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
                return;
            }
            // A posted extract must be unposted before editing. Confirming needs column 3
            // permission, after which "not posted" is written to the header (by ID) and to the
            // detail entries (by document reference), and the label turns yellow. Declining ends
            // the edit attempt.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "المستخلص مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل المستخلص رقم " + txtNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        
                        return;
                    }
                    Extract.postExtractN(txtID.Text, "غير مرحل");
                    Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
                else
                    return;
            }

            // An empty grid gets ten blank rows so lines can be typed in.
            if (dataGridView1.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();

                dataGridView1.DataSource = dt1;
            }

            Cursor.Current = Cursors.WaitCursor;
            dt = Extract.getLastExtractNo();
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
           
            edit = 1;
            write();
            enable_btn();
            mode = 0; edit = 1;
        }

        /// <summary>
        /// While editing, asks before discarding changes. On confirmation it rereads the controls,
        /// recomputes position from the box, sets the buttons and reloads the record. When not
        /// editing, it closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1; //input row
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // The second check runs after this one and can re-enable the buttons: with 5
                    // rows and box "4", this test disables Next/Last, then 4 > 4 is false, so they
                    // end enabled.
                    if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    edit = 0;
                    getLastSubContcractorNo();
                    get_last_Subcontractor_deteles();
                }
                else
                {
                }
            }
            else
                Close();
        }
        /// <summary>
        /// Writes the tax account, tax, origin, tax type and English flag to the extract settings.
        /// It is called on reload and on closing.
        /// </summary>
        void set_option()
        {
            Extract.UpdateExtractSetting(txtTaxID.Text, txtTax.Text, txtOrgin.Text, txtTaxType.Text, chkEnglish.Checked);
         
        }

        /// <summary>
        /// Refreshes the owner settings into Point_DT and saves the options. The extract list is
        /// reloaded only when not editing, so unsaved edits are kept.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            Point_DT = gen.get_owner();
            set_option();

            if (edit == 0)
                load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0); 
        }
        #endregion

        #region GetAccount
        /// <summary>
        /// Resolves an account id typed into txtAccID, and only when that box has focus. An exact
        /// single match fills the canonical id and the name, then rejects and clears accounts whose
        /// type is not the detail type. Any other non-empty text opens the account search dialog in
        /// mode 1 and copies the picked row. An exception while checking the type clears both
        /// boxes.
        /// </summary>
        void getAccKey(TextBox txtAccID, TextBox txtAccName)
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
                            if (rec.searach_acc_by_ID(txtAccID.Text, string.Empty).Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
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

        #endregion

        #region Event

        /// <summary>
        /// Form-level key handling. Enter outside the grid resolves the tax account, and also the
        /// cost center when editing, moves focus to the next control and is suppressed. Enter
        /// inside the grid is suppressed so the grid's own handler does the movement. F10, Escape,
        /// F6, F7 and F8 click print, exit, new, edit and save. Right and Left click Next and Back
        /// when those are enabled.
        /// </summary>
        private void frmSubcontractorCont_KeyDown(object sender, KeyEventArgs e)
        {
          

            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                getAccKey(txtTaxID, txtTaxName);

                if (txtCostID.Focused && edit==1)
                {
                    // The cost-center search is run up to three times here, and only an exact
                    // single match with non-empty text is taken directly.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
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
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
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
            if (e.KeyCode == Keys.Right && this.btnNext.Enabled == true)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && this.btnBack.Enabled == true)
            {
                btnBack.PerformClick();
            }
            // When not editing, arrow keys are marked handled after the navigation clicks.
            if (e.KeyCode == Keys.Left && this.edit == 0 || e.KeyCode == Keys.Right && this.edit == 0)
                e.Handled = true;
        }

        /// <summary>
        /// The options are saved even when the close ends up cancelled. While editing, the form
        /// closes only if the discard prompt is confirmed, which also clears edit.
        /// </summary>
        private void frmSubcontractorCont_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (!(frmTowBtn.get_TowBtn.select == 1))
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        private void frmSubcontractorCont_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);

        }

        /// <summary>
        /// DoEvents lets the form paint before load runs.
        /// </summary>
        private void frmSubcontractorCont_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            load();
            TabControl tabtemp = new TabControl();
            // Without column 5 permission for command 37, tabPage2 is moved into an unused
            // TabControl, which removes it from tabControl1.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("37").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tabtemp;
                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// DataGridView reuses its editing control, so the handler is removed before it is added to
        /// avoid stacking duplicate subscriptions.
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
        /// Grid key handling, used only while editing. F4 deletes a row, F12 acts as a double-click
        /// on the current cell, Ctrl+S sets stopCol, and Enter moves to the next cell according to
        /// IsFree.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (edit == 0) return;
           
            int row,row1,col;
            try
            {
                row = dataGridView1.CurrentCell.RowIndex;
                row1 = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                // With no current cell, the indexes fall back to 0.
                row = 0; row1 = 0;
                col = 0;
            }
            if (e.KeyCode == Keys.F4)
            { btnDelRow.PerformClick(); }
           
            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();

            if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs
                    (dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }

            #region Ctrl+s
            // Ctrl+S makes the current column the stop column: every column is reset to white,
            // then the columns after it turn orange, and Enter then wraps to the next row sooner.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {

                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }
            }
            #endregion

            #region Enter
            // Contract-linked extracts: Enter moves right within the limit a (all columns when
            // stopCol is 0, else stopCol + 1), or else to column 1 of the next row. With 9 columns
            // and no stop column, column 3 moves to 4 and column 7 wraps. This does not apply on
            // the grid's last row.
            if (e.KeyData == Keys.Return && edit == 1
                && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                && !IsFree)
            {
                dataGridView1.EndEdit();
                int a; 
                if (stopCol == 0)
                    a = dataGridView1.ColumnCount;
                else
                    a = stopCol + 1;

                int cc = dataGridView1.CurrentCell.ColumnIndex;
                int r = dataGridView1.CurrentCell.RowIndex;

                if (cc < a - 2)
                {
                    // Each pass tests the column after cc and steps over it if hidden, so cc lands
                    // on a visible column or the end.
                    for (int i = cc; i < dataGridView1.ColumnCount - 2; i++)
                        if (!dataGridView1.Columns[cc + 1].Visible) { cc++; }
                    cc++;
                }
                else
                {
                    cc = 1;
                    r++;
                }
                // Moving past the last data row wraps back to row 0, so no rows are added.
                if (!(r < dataGridView1.Rows.Count - 1))
                    r = 0;
                dataGridView1.CurrentCell = dataGridView1[cc, r];
            }

            // Free extracts: the column limit is one wider (a - 1), and reaching the grid's last
            // row appends a blank row to dt1 and rebinds instead of wrapping.
            if (e.KeyData == Keys.Return && edit == 1
                && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1
                && IsFree)
            {
                dataGridView1.EndEdit();
                int a;
                if (stopCol == 0)
                    a = dataGridView1.ColumnCount;
                else
                    a = stopCol + 1;

                int cc = dataGridView1.CurrentCell.ColumnIndex;
                int r = dataGridView1.CurrentCell.RowIndex;
                int rr = dataGridView1.CurrentCell.RowIndex;

                if (cc < a -1)
                {
                    for (int i = cc; i < dataGridView1.ColumnCount-1; i++)
                        if (!dataGridView1.Columns[cc + 1].Visible) { cc++; }
                    cc++;
                }
                else
                {
                    cc = 1;
                    r++;
                }
                
                if (r == dataGridView1.RowCount-1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                // If the target cell cannot be selected, a row is added when the starting row was
                // second-to-last, and the cursor goes to column 1 of the following row.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[cc, r];
                }
                catch
                {
                    if (rr == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                        dataGridView1.CurrentCell = dataGridView1[1, r+1];
                }

            }
            #endregion
            // Return always ends the pending cell edit at the end, whichever branch ran above.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }
        #endregion
    }
}
