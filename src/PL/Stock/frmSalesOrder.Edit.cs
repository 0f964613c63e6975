/*
 * Runs the sales-order form's editing and record browsing: it switches the form between an
 * editable state and a read-only browsing state, creates new order headers, steps through the
 * orders of the chosen book, picks a book, and writes grid rows to storage. enable_btn and
 * Disable_btn toggle the controls and also set or clear the document reservation through
 * Gen.DocRes, so edit mode and reservation change together. The navigation handlers keep the
 * zero-based position field and the one-based txtPosition text in step, bound them by the row
 * count of dt, and reload through get_last_pruch_no and get_last_pruch_deteles. Saving starts a
 * BackgroundWorker whose DoWork marshals save onto the UI thread while a modal loading form is
 * open. The edit field is 1 while changes are unsaved and returns to 0 after a save with no
 * flagged error or after a confirmed exit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ALTENIX.BL;
using ALTENIX.Properties;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesOrder : Form
    {
        #region EnableAll
        /// <summary>
        /// Enters edit mode: balances are recalculated, the label shows this machine's name, and
        /// the current internal ID is marked reserved before entry controls are enabled.
        /// Navigation, New, Edit, Delete, Book and Print are disabled so the user can leave the
        /// record only through Save or Exit.
        /// </summary>
        private void enable_btn()
        {
            Gen g = new Gen();
            g.update_all_balance();
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            // Passing true reserves txtLastIntID under "SalesOrder"; btnEdit_Click refuses to edit
            // while ChkDocRes returns rows for that ID, and Disable_btn releases the reservation
            // by passing false.
            g.DocRes(txtLastIntID.Text, "SalesOrder", true);
            btnFromQutation.Enabled = false;
            btnSearch1.Enabled = true;
            txtSalerID.Enabled = true;
            btnOrgin.Enabled = true;
            btnAsmKit.Enabled = true;
            btnAddGroup.Enabled = true;
            txtAccID.Enabled = true;
            btnDeleteAll.Enabled = false;
            btnStor.Enabled = true;
            btnSearch.Enabled = true;
            btnPrj.Enabled = true;
            txtSnum.ReadOnly = false;
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnBook.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            // Navigation stays off while editing; Disable_btn does not turn it back on, so callers
            // set Next, Back, First and Last from the position afterwards.
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            txtPosition.Enabled = false;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            // White backgrounds mark edit mode; Disable_btn restores ButtonFace.
            BackColor = System.Drawing.Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage3.BackColor = System.Drawing.Color.White;
            DGV_voucher.BackgroundColor = System.Drawing.Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPrintGroup.Enabled = false;
            txtAccID.Focus();
        }
        /// <summary>
        /// Starts a new order. After the permission checks and a non-empty document name, it takes
        /// the next internal ID, chooses the entry number, writes a header row at once, clears the
        /// header fields, and binds an empty detail table padded with blank rows before entering
        /// edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // When UserCmdMsg returns true for command "18" with 2, the handler stops;
            // btnEdit_Click uses the same command with 3.
            if (gen.UserCmdMsg("18", 2))
            {
                return;
            }
            // Column 4 of the current user's row is read as a boolean; true means the user may
            // only read, so no order is created.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                // When column 12 of the owner settings is true, a new order is dated now;
                // otherwise the date picker keeps its last value.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                // edit = 1 makes btnExit_Click ask before discarding, and it enables the
                // selection-mode switch in the cell-click handler.
                edit = 1;
                txtLastIntID.Text = acc.get_last_SalesOrder_ID().Rows[0][0].ToString();
                // Any value other than 1 from get_SalesOrder_no is taken as the entry number; 1
                // falls back to the book's start number, so with start number 500 the first order
                // becomes 500.
                if (Convert.ToInt32(acc.get_SalesOrder_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_SalesOrder_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else txtEntNo.Text = txtStartNo.Text;
                // When documents must start from one, Einvoice's serial for the new internal ID
                // replaces the number chosen above.
                if (Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // Document key = name + book + "/" + entry, e.g. "SO" + "3" + "/" + "17" gives
                // "SO3/17"; save deletes and re-adds detail rows under this key, and the
                // attachment tab navigates by it.
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header is stored immediately, before any Save, so the entry number is taken
                // up even if the user later exits without saving.
                acc.add_SalesOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                txtSalerID.Clear();
                txtSalerName.Clear();
                // The two checkboxes carry the previous project and store into the new order;
                // unchecked, they are blanked.
                if (!chkGetPrj.Checked)
                    btnPrj.Text = "";
                if (!chkGetStror.Checked)
                    btnStor.Text = "";
                txtSnum.Clear();
                
                // Clearing a data-bound grid's rows throws, so the attempt is wrapped and ignored,
                // and the binding is removed on the next line.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch
                {

                }
                DGV_voucher.DataSource = null;
                // dt is reloaded for the book so that its row count bounds navigation.
                dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_SalesOrder_deteles(txtLastIntID.Text);
                // Ten blank rows give space for entry; save skips any row whose column 1 is empty,
                // so unused rows are not stored.
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                write();
                try
                {
                    // The position becomes dt's row count; if reading it fails, 1 is shown
                    // instead.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                call_balance();

                // enable_btn runs after txtLastIntID holds the new ID, so that ID is the one
                // reserved.
                enable_btn();
                // Rewrites the header with the fields just cleared and "0", before the user types
                // anything.
                acc.update_SalesOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
                btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text,
                    "0",Item_orgin,txtSalerID.Text);
                // When the attachment tab is shown, its navigator is pointed at the new document
                // key.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        #endregion
        #region Novigate
        /// <summary>
        /// Jumps to the first record: position 0 and text "1". The test 1 &lt;= 2 holds, so Next
        /// and Last are enabled, and Back and First are disabled once the record is loaded.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            // Any failure while loading is swallowed, leaving the position values already set.
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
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
        /// Steps back one record. The test uses the old text against the new position: from text 5,
        /// position goes 4 to 3, and 5 &lt;= 5 enables Next and Last before the text becomes 4.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lets the user type a record number. A dialog select of 0 leaves everything unchanged;
        /// otherwise the number is clamped to 1..row count before loading.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0)
            {
                return;
            }
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                // With 8 rows, typing 20 shows 8 and disables Next and Last; typing 0 shows 1 and
                // disables Back and First.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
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
                // position is the zero-based index of the one-based text, e.g. text 8 gives
                // position 7.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Advances one record. position and the text are each incremented by one; Next and Last go
        /// off once position reaches the last index, e.g. 7 of 8 rows.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets mode to 0 before loading the next record.
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Goes to the last record, index row count minus 1. An empty dt gives position -1 and text
        /// "0".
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
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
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
        /// <summary>
        /// Enters edit mode for the shown order after four checks in turn: command permission, the
        /// read-only flag in column 4, an existing reservation of this ID, and the edit right in
        /// column 3 of the user's row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("18", 3))
            {
                return;
            }
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "SalesOrder").Rows.Count > 0)
            {
                // The message names the machine taken from column 0 of the reservation row.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "SalesOrder").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل عرض السعر ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {


                // An empty grid gets ten blank rows so there is space to add lines.
                if (DGV_voucher.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++)
                        dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                }
                // dt is reloaded before editing so the navigation bounds match what is stored.
                dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                edit = 1;

                enable_btn();
                write();
            }
        }
        #region DisableAll
        /// <summary>
        /// Leaves edit mode: balances are recalculated, the label is hidden, the reservation is
        /// released with false, and browse, print and export controls are enabled. Back, Next,
        /// First and Last are not set here; callers set them from the position.
        /// </summary>
        private void Disable_btn()
        {
            BL.Gen g = new Gen();
            g.update_all_balance();
            lblRes.Visible = false;
            g.DocRes(txtLastIntID.Text, "SalesOrder", false);
            btnFromQutation.Enabled = true;
            btnSearch1.Enabled = false;
            txtSalerID.Enabled = false;
            btnOrgin.Enabled = false;
            btnAsmKit.Enabled = false;
            btnAddGroup.Enabled = false;
            txtAccID.Enabled = false;
            btnDeleteAll.Enabled = true;
            btnStor.Enabled = false;
            btnSearch.Enabled = false;
            btnPrj.Enabled = false;
            txtSnum.ReadOnly = true;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnBook.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnPrint.Enabled = true;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            BackColor = System.Drawing.SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPrintGroup.Enabled = true;
        }
        #endregion
        /// <summary>
        /// While editing, asks before discarding. A select of 1 reloads the stored order through
        /// read(), leaves edit mode and recomputes navigation from txtPosition. When not editing,
        /// the form is closed.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));

                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // Both tests compare the one-based text with the last index. With 8 rows, text
                    // 8 disables Next; text 7 matches both tests, so Next ends up enabled; text 3
                    // enables it.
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
                    edit = 0;
                }
                else
                {

                }
            }
            else Close();
        }
        /// <summary>
        /// Picks the book whose orders are browsed. The current book number is saved to settings
        /// before the picker opens. A chosen book is applied only after BookPasswordRequr passes;
        /// the dialog then shows its last order.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmSalesOrderBook x = new frmSalesOrderBook();
            Settings.Default.DelyBook = txtBookNo.Text;
            Settings.Default.Save();
            x.ShowDialog();
            if (x.select == 1)
            {
                try
                {
                    // A false result from the password check ends the handler with the previous
                    // book unchanged.
                    if (!gen.BookPasswordRequr(x.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "SalesOrder"))
                    {
                        return;
                    }
                    txtBook.Text = "دفتر :" + x.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + x.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    // Cells 0, 1 and 2 of the picked row supply the book number, its name and its
                    // start number, the last of which btnNew_Click uses for a book's first order.
                    txtBookNo.Text = x.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = x.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = x.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    x.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                }
            }

            try
            {
                if (x.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // The book opens on its last order; a book with no orders gives "0", which is
                    // shown as 1.
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch
            {

            }
            // Runs whether or not a book was picked, so the buttons reflect whatever dt now holds.
            // An empty book clears the header and shows two blank grid rows.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                btnStor.Text = "";
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                txtEntNo.Clear();
            }
        }
        /// <summary>
        /// Checks run in order before saving, and any failing check stops with a message: operation
        /// count for the date, a license lacking Stock while in trial, an empty document name, and
        /// a store when the store settings require one (column 7).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
           
            call_balance();

            #region Ent
            // An empty origin is stored as "1".
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            DonglePermmision d = new DonglePermmision();
            if (d.chk_OP_Count(dtpDate.Value)) return;
            if (!d.Stock() && d.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][7]) && btnStor.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #endregion
            #region Chk_Project

            // The account/project pair is checked only when get_project_withName finds no rows for
            // the project text; it must then have a match in GetPrjAndOunerWithPrj.
            if (acc.get_project_withName(btnPrj.Text).Rows.Count == 0)
            {
                if (acc.GetPrjAndOunerWithPrj(txtAccID.Text, btnPrj.Text).Rows.Count == 0)
                {
                    frmOK.get_Ok.lblText.Text = "لا يوجد تطابق بين المشروع وبطاقة الحساب  " + txtAccName.Text;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            #endregion
            // Each order under "DelyOut" already using this special number gets its own message
            // with that row's columns 0 and 1, but these are warnings only and saving continues.
            DataTable d1 = new DataTable();
            d1 = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyOut");
            for (int i = 0; i < d1.Rows.Count; i++)
            {

                frmOK.get_Ok.lblText.Text = "الرقم الخاص "
                    + txtSnum.Text + " موجود بالسند رقم " + d1.Rows[i][0].ToString()
                    + " للعميل " + d1.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            call_save();
        }
        /// <summary>
        /// The worker's DoWork marshals save onto the UI thread, and ShowDialog blocks here until
        /// save or the error path closes the loading form. The form is hidden first because
        /// ShowDialog throws on a form that is already visible.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker m_oWorker;
            m_oWorker = new System.ComponentModel.BackgroundWorker();
            m_oWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            m_oWorker.RunWorkerAsync();
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();

            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// Invoke runs the body on the UI thread, which the modal loading loop keeps pumping. If
        /// save throws, the loading form is closed and the exception message is shown.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Invoke((MethodInvoker)(() =>
            {
                frmLoading1.get_loading.Update();
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }));
        }
        /// <summary>
        /// Rewrites the order: the header is updated, every stored detail row for the document key
        /// is deleted, and one row is re-added per grid row with an item in column 1. If no error
        /// was flagged, the form then returns to browse mode on the same position.
        /// </summary>
        private void save()
        {

            int error1 = 0;
            error = 0;
            // With chkGetSNo checked, an empty special number is filled with the entry number.
            if (txtSnum.Text == string.Empty && chkGetSNo.Checked == true)
                txtSnum.Text = txtEntNo.Text;
            acc.update_SalesOrder_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text,
            btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text,
                "0",Item_orgin,txtSalerID.Text);
            acc.delete_SalesOrder_for_update(Convert.ToString(txtDoc.Text));
            // The progress range equals the rows processed: with 11 grid rows, the loop covers
            // indexes 0..9 and the bar runs to 10, leaving out the grid's last row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_SalesOrder_deteles(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), btnStor.Text, DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), txtBookNo.Text, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(),Item_orgin);
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // Only the first failing row shows its one-based number; any answer other than
                    // 1 to the follow-up sets error1 and silences later prompts. error is set for
                    // every failure.
                    if (error1 == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            error1 = 1;
                    }
                    error = 1;
                }
            }
            // check_error runs after the rows are written; an empty account sets error, so the
            // form stays in edit mode with the reservation held.
            check_error();
            call_balance();
            gen.updateUnitIndexInTable(txtDoc.Text);
            frmLoading1.get_loading.Close();
            if (error == 1)
                return;

            Disable_btn();

            // dt is reloaded and position is taken from txtPosition so that browsing resumes on
            // the saved order.
            dt = acc.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled when detail rows exist for this internal ID.
            if (acc.get_last_SalesOrder_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();
            Disable_btn();
            // Same navigation rules as the confirmed exit: with 8 rows, text 7 leaves Next
            // enabled, text 8 disables it, and position 0 disables Back and First.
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
        }
        /// <summary>
        /// Sets error and shows a message when no customer account is entered; it never resets
        /// error, so save clears it first.
        /// </summary>
        private void check_error()
        {
            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب العميل غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// In edit mode, a click in column 0 switches the grid to full-row selection and a click in
        /// any other column switches it to row-header selection. Outside edit mode the mode is left
        /// as is.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0;
            try
            {
                // With no current cell, the exception is swallowed and i stays 0, which selects
                // full rows.
                i = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {

            }
            {
                if (i == 0 && edit == 1)
                {
                    DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                else if (edit == 1)
                {
                    DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
            }
        }
    }
}
