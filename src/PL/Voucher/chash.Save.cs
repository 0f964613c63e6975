/*
 * Runs the cash voucher screen of the partial form `chash`, a header row plus grid lines that are
 * saved as paired entries against a cash account. `load` picks or reads a book and checks its
 * password. It then reads the book's vouchers into `dt` and shows the one at `position`. The
 * navigator buttons move `position` through `dt` and reload the header and grid through
 * `get_last_cach_no` and `get_last_cash_deteles`. `btnNew_Click` inserts a new header at once, and
 * `btnSave_Click` checks the licence and inputs before `call_save` runs `save` on the UI thread
 * behind a loading dialog. `save` deletes and rewrites every detail line, validates the grid,
 * updates the header and, if nothing failed, offers posting through `post_entry` and
 * `chk_date_validate`.
 */
namespace ALTENIX.PL.Voucher
{
    #region Declartion
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using ALTENIX.BL;
    #endregion

    public partial class chash : Form
    {
        // Load:
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Column 6 of the current user's row in `chech_admin_user` is read as text and
            // converted to bool. When it is false the user cannot tick `chkChecked`. Text other
            // than "True" or "False" makes `Convert.ToBoolean` throw here.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
            // `Point_DT` keeps the owner settings for the life of the form. `btnNew_Click` later
            // reads its column 12 to decide whether a new voucher's date is reset to now.
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;

            // Claims Book  Select Or Generation
            if (!gen.IsSimpyfiedEddition())
            {
                // The book picker opens when the default name for book kind "24" is empty. It also
                // opens when owner setting column 8 is exactly "True", the form is in mode 0 and
                // no document number is loaded yet. Otherwise the default book is used.
                if (book.get_books("24").Rows[0][1].ToString() == string.Empty
                    || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {
                    frmCashBook.get_ClaimsBook.ShowDialog();
                    // The dialog's current grid row supplies the book number in cell 0 and its
                    // name in cell 1. `txtBookNo` keeps only the number, which every later query
                    // in this form uses.
                    if (frmCashBook.get_ClaimsBook.select == 1)
                    {
                        this.txtBook.Text = "دفتر :" + frmCashBook.get_ClaimsBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        this.txtBook.Text += " - " + frmCashBook.get_ClaimsBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        this.txtBookNo.Text = frmCashBook.get_ClaimsBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    }
                    // If the picker is closed without a book, editing, printing and import are
                    // disabled and loading stops before the password check and the voucher list. A
                    // `select` value other than 0 or 1 matches neither branch and loading goes on.
                    if (frmCashBook.get_ClaimsBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        this.btnNew.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnDelete.Enabled = false;
                        this.btnPrint.Enabled = false;
                        this.btnEmportFromExel.Enabled = false;
                        this.dataGridView1.DataSource = null;
                        return;
                    }
                }
                else
                {
                    // Only mode 0 fills the book from the default. Other modes keep whatever book
                    // number the caller already put in `txtBookNo`.
                    if (mode == 0)
                    {
                        this.txtBook.Text = "دفتر :" + book.get_books("24").Rows[0][0].ToString();
                        this.txtBook.Text += " - " + book.get_books("24").Rows[0][1].ToString();
                        this.txtBookNo.Text = book.get_books("24").Rows[0][0].ToString();
                    }
                }
            }
            else
            {
                // The simplified edition always works in book "1" and hides the book button, so
                // the picker above is never shown.
                this.txtBook.Text = "1";
                this.txtBookNo.Text = "1";
                this.btnBook.Visible = false;
            }

            // Any exception from `read_option` is swallowed, and loading continues with the
            // options as they stood.
            try
            {
                read_option();
            }
            catch { }

            // The book password check needs the book number settled above. A false result closes
            // the form before any voucher of that book is read.
            if (!gen.BookPasswordRequr(this.txtBookNo.Text, "Cash"))
            {
                Close();
                return;
            }

            // Show last inovice 
            {
                // `dt` lists the vouchers of the book, and `position` is a zero-based index into
                // it while `txtPosition` shows it one-based. Example: with 5 vouchers in mode 0,
                // `position` becomes 4 and the text becomes "5".
                dt = acc.get_last_cash_no(txtBookNo.Text);
                if (mode == 0)
                {
                    position = Convert.ToInt32(dt.Rows.Count - 1);
                    txtPosition.Text = Convert.ToString(position + 1);
                } 
                // An empty book gives position -1 and text "0", so the displayed number is raised
                // to "1".
                if (txtPosition.Text == "0") txtPosition.Text = "1";

                // In mode 0 the displayed number equals the row count, so this test is false and
                // Next/Last keep their current state. It matters only when the caller set a
                // smaller position.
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
                // With no vouchers, every command that needs an existing voucher is disabled, the
                // grid is cleared, and the status is shown as unposted. The method returns before
                // any header or detail read.
                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnPrint.Enabled = true;
                    btnExportToExel.Enabled = true;
                    btnDelete.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnDelete.Enabled = false;
                    btnAddAttach.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    dataGridView1.DataSource = null;
                    txtEntNo.Clear();
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    return;
                }
                // The header is read before the details, because the detail read uses the voucher
                // fields that the header read fills.
                get_last_cach_no();
                get_last_cash_deteles();
                resize_dgv(dataGridView1);
                dateTextValidate(dtpDate);
            }
        }

        // Fill an empty date with today
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            // Treats the picker's all-zero text or empty text as no date and sets it to the
            // current date and time.
            if (dtp.Text == "00/00/0000" || dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }

        #region Navigator
        // First
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            
            // Exceptions in any navigator handler are swallowed, which can leave the buttons and
            // the shown voucher out of step.
            try
            {   
                position = 0;
                txtPosition.Text = Convert.ToString(position+1);
                // With `position` 0 the displayed number is 1, which is never more than 2, so Next
                // and Last are re-enabled on every click.
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                get_last_cach_no();
                get_last_cash_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }             
            
        }

        // Back
        private void btnBack_Click(object sender, EventArgs e)
        {
            
            try
            {     
                // `position` is lowered before `txtPosition` is rewritten, so the test below
                // compares the old displayed number. Example: text "3" and position 2 give
                // position 1, and 3 <= 3 enables Next.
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
                txtPosition.Text = Convert.ToString(position + 1);
                get_last_cach_no();
                get_last_cash_deteles();
            }
            catch { }
        }

        // Next
        private void btnNext_Click(object sender, EventArgs e)
        {
             
            try
            {
                // Moving forward sets mode 0. The displayed number is advanced from its own text,
                // not from `position`, so both must already agree.
                mode = 0;
                position++;             
                txtPosition.Text = Convert.ToString(Convert.ToInt32(txtPosition.Text) + 1);
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Next and Last turn off on reaching the last index. Example: 5 vouchers, position
                // 3 becomes 4, and 4 >= 4 disables them.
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

                get_last_cach_no();
                get_last_cash_deteles();
            } 
            catch { }

        }

        // Lastest
        private void btnLastest_Click(object sender, EventArgs e)
        {
            
            try
            {  
                // Jumps to the last index of `dt`. Back and First turn on only when there is more
                // than one voucher.
                position = Convert.ToInt32(dt.Rows.Count - 1);
                txtPosition.Text = Convert.ToString(position + 1);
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
                get_last_cach_no();
                get_last_cash_deteles();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch {}
        }

        /// <summary>
        /// Only in operation-count numbering (`rdbOp`) is `txtDoc` built as the document name plus
        /// a counter. The counter is the start number plus how many entry numbers below the current
        /// one are multiples of `txtOp`.
        /// </summary>
        private void getCashNum()
        {
            var count = 0;
            if (rdbOp.Checked)
            {
                // Example: entry 10 and step 3 count entries 3, 6 and 9, so start 1 gives "name4".
                // A zero step throws DivideByZeroException from `%`, and this method has no
                // handler.
                for (int entry = 1; entry < Convert.ToInt32(txtEntNo.Text); entry++)
                {
                    if (entry % Convert.ToInt32(txtOp.Text) == 0)
                        count++;
                }
                txtDoc.Text = txtDocName.Text + (Convert.ToInt32(txtStartNo.Text) + count).ToString();
            }
        }
        #endregion

        #region Function
        // New
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Stops when `gen.UserCmdMsg` returns true for command "2".
            if (gen.UserCmdMsg("2", 2))   // Security
                return;
           
            // Check User Permissions
            {
                // Column 4 of the user's row true means read-only access, so no voucher header is
                // inserted.
                if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                {                   
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }


            #region Checking Document Name
            // The document name must be valid before anything is written, because the header
            // insert below uses it as the document number prefix.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #endregion

            #region Setting Data
            {
                //Row=>1 Caches,
                if (txtCashID.Text == "")
                {
                    try
                    {
                        txtAccID.Text = rec.get_acc_setting("1").Rows[0][0].ToString();
                        txtAccName.Text = rec.get_acc_setting("1").Rows[0][1].ToString();
                    }
                    catch { }
                }
                else
                {
                    txtAccID.Text = txtCashID.Text;
                    txtAccName.Text = txtCashName.Text;
                }
                // Owner setting column 12 decides whether a new voucher takes today's date or
                // keeps the date already in the picker.
                if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                mode = 0;
                edit = 1;

                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;

                // The new voucher id and the book's next entry number come from the database here.
                // Both are inserted below and reused by `save` for every detail line.
                txtLastCachID.Text = Convert.ToString(acc.get_last_cach_ID().Rows[0][0]);
                txtEntNo.Text = Convert.ToString(acc.get_cach_no(txtBookNo.Text).Rows[0][0]);

                if (rdbDay.Checked)
                {
                    if (acc.get_cash_date().Rows[0][0] != DBNull.Value)
                    {
                        // Day numbering divides the days since the stored cash start date by
                        // `txtNo` and adds 1. Example: 14 days with `txtNo` 7 gives 3, and 13 days
                        // gives 2 by integer division. With no stored date the number is "1".
                        int nom = (dtpDate.Value - Convert.ToDateTime(acc.get_cash_date().Rows[0][0])).Days / Convert.ToInt32(txtNo.Text) + 1;
                        txtDoc.Text = txtDocName.Text + nom;
                    }
                    else
                        txtDoc.Text = txtDocName.Text + "1";
                }
                // Runs after day numbering and overwrites `txtDoc` only when operation-count
                // numbering is selected.
                getCashNum();
                // Insert Data
                acc.add_cach_no(Convert.ToInt32(txtLastCachID.Text),
              txtDoc.Text, dtpDate.Value,
              txtRemarks.Text, "غير مرحل", "no",
              Convert.ToInt32(txtEntNo.Text), this.txtBookNo.Text);
            }
            // The header row already exists, unposted, from the insert above. So a new voucher is
            // stored even if it is never saved, and `save` later updates that same row.
            chkChecked.Checked = false;
            txtRemarks.Clear();
            txtRemarks.Clear();                        
            #endregion

            #region Gridview Clear
            // Clearing rows can throw, for example when the grid is data-bound; any such error is
            // ignored, and the DataSource is reset below.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }
            #endregion
            // Get Data From table
            {
                dataGridView1.DataSource = null;
                // `dt` is reread so it includes the new header. `dt1` holds the new voucher's
                // lines, and ten blank rows are added for entry.
                dt = acc.get_last_cash_no(txtBookNo.Text);
                dt1 = acc.get_last_cash_deteles(txtLastCachID.Text);

                int i = 0;
                for (i = 0; i < 10; i++)
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
            }

            #region Design
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();
            #endregion

            #region position
            try
            {
                // The new voucher is shown as the last one, at a displayed number equal to the row
                // count. Navigation stays off while it is being filled in.
                txtPosition.Text = Convert.ToString(dt.Rows.Count);
            }
            catch 
            {
                txtPosition.Text = "1";
            }
            txtPosition.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            #endregion

            call_balance();

            enable_btn();
            ChkPeriod.Checked = false;

            #region Novigate
            // The attachment navigator is pointed at the new voucher id only when its tab is
            // visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.isCash = true;
                DocNovigatAttach.Doc = txtLastCachID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            #endregion
            
        }


        #region Check Date Validation
        /// <summary>
        /// Returns 1 to cancel posting and 0 to allow it. Each warning needs a confirmation, and an
        /// admin option can still refuse a confirmed warning.
        /// </summary>
        int chk_date_validate()
        {
            // This local `gen` supplies the company financial period below, while user rights and
            // admin options come from the form's `this.gen`.
            Gen gen = new Gen();

            #region User Permission
            // Does this user have a permission to approval?
            if (!Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            #endregion
            else
            {
                Boolean error1 = false, error2 = false;
                //Check if the selected date less than Today
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    else
                        error1 = true;  
                }
                
                //Check if the entry date is between start and End financial Period 

                if (dtpDate.Value < Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString()) ||
                    dtpDate.Value.Date > Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)
                        return 1;
                    else
                        error2 = true;
                }

                // Admin Options
                //if Admin Option deny entry in previous date and one of previous validation continue
                if (!Convert.ToBoolean(this.gen.get_admin_option().Rows[0][1].ToString()) && (error1 || error2))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else
                return 0;
            }
        }
        #endregion

        #region Post cash
        /// <summary>
        /// Posting is offered only when `call_balance` returns nonzero. A refused date check leaves
        /// the stored status unchanged, while declining the prompt writes the unposted status to
        /// the header and every line.
        /// </summary>
        void post_entry()
        {

            call_balance();
            if (call_balance() == 0)
                return;
            // Post to Cash
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل يومية الصندوق ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1)// check date validation
                    return;

                // The header and its lines are marked with the same status text, so they stay
                // consistent.
                acc.post_cash_no(Convert.ToString(txtLastCachID.Text), "مرحل");
                acc.post_cash_deteles(Convert.ToString(txtLastCachID.Text), "مرحل");
                lblPost.Text = "مرحل";
                lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                acc.post_cash_no(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                acc.post_cash_deteles(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Saving rewrites the voucher: its detail rows are deleted and rebuilt from the grid
        /// before the header is updated. It reaches the `frmLoading1.get_loading.Close()` call
        /// after the header update on every path that does not throw, which ends the modal dialog
        /// opened in `call_save`.
        /// </summary>
        void save()
        {

            #region declraioan

            #region JournalVoucher Deactivate(cash)
            DataTable dtJN = new DataTable();
            string OpidJN = "";

            // The journal operation id is read before the details are deleted and is passed to
            // `updateJournalOPCash` once they are rewritten.
            dtJN = gen.getCurrentJournalVocherOPCash(txtLastCachID.Text);
            if (dtJN.Rows.Count > 0)
                OpidJN = dtJN.Rows[0][0].ToString();// for increases or decreases after update
            #endregion

            string check_catalog = "";
            string item_origin = "";
            int post = 0,
                 check_ID = 0,
                 msg = 0;

            #endregion

            #region roll back to the last operation to prevent un balance click from button
            string OPid = "";
            // The voucher's existing operation id is reused for the rewritten lines; a voucher
            // without one takes the last operation id.
            if (set1.Chech_op_exist_cash(txtLastCachID.Text).Rows.Count > 0)
            {
                // OP  For deleted Deteles
                OPid = set1.Chech_op_exist_cash(txtLastCachID.Text).Rows[0][0].ToString();
            }
            else
            {
                // OP  For deleted Deteles
                OPid = set1.get_last_op().Rows[0][0].ToString();
            }
            #endregion

            #region transfer Datetime to cashNum
            // The same day-numbering rule as in `btnNew_Click` is applied again, so a changed date
            // gives a new document number.
            if (rdbDay.Checked)
            {
                if (acc.get_cash_date().Rows[0][0] != DBNull.Value)
                {
                    int nom = (dtpDate.Value - Convert.ToDateTime(acc.get_cash_date().Rows[0][0])).Days / Convert.ToInt32(txtNo.Text) + 1;
                    txtDoc.Text = txtDocName.Text + nom;
                }
                else
                    txtDoc.Text = txtDocName.Text + "1";
            }
            #endregion

            #region Data Deleted

            // Delete Cash deteles
            acc.delete_cash_for_update(Convert.ToInt32(txtLastCachID.Text));
            #endregion

            #region Data Inserted

            #region Reset Progress Bar
            // The progress maximum leaves out the grid's last row, which the loops below never
            // save.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = Convert.ToString(dataGridView1.Rows.Count - 1);
            frmLoading1.get_loading.Update();
            #endregion

            // `i` is a form field, not a local. The currency update runs outside the try below, so
            // an exception there ends `save` and is reported by `worker_DoWork`.
            for (i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                crn.updateCrruncyEqInEnt(dataGridView1.Rows[i].Cells[14].Value.ToString(),
                dataGridView1.Rows[i].Cells[15].Value.ToString());


                #region get_item_catalog
                // The displayed catalog text is mapped to "1" or "2". Any other text is passed on
                // unchanged.
                check_catalog = dataGridView1.Rows[i].Cells[11].FormattedValue.ToString();
                if (check_catalog == "سلعة")
                    check_catalog = "1";
                if (check_catalog == "خدمة")
                    check_catalog = "2";
                #endregion
                #region get_item_origin
                // The origin is looked up from the text in cell 12, and an empty string is used
                // when nothing is found.
                if (tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString()).Rows.Count > 0)
                    item_origin = tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString()).Rows[0][0].ToString();
                else
                    item_origin = "";
                #endregion


                // Cash_num
                var cash_num = this.txtDoc.Text + "-" + this.txtEntNo.Text + "-" + (i + 1).ToString() + "-" + this.txtBookNo.Text;

                try
                {
                    // Only lines with an account in cell 3 are written. The others are checked by
                    // the validation loop further on.
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // Get Data From DataGridView
                        string debitor = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                        string creditor = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                        string project = dataGridView1.Rows[i].Cells[5].FormattedValue.ToString();
                        string cache = dataGridView1.Rows[i].Cells[7].FormattedValue.ToString();
                        string cost = dataGridView1.Rows[i].Cells[9].FormattedValue.ToString();
                        debitor.Trim();
                        creditor.Trim();

                        #region int to doube
                        if (debitor == string.Empty) debitor = "0";
                        if (creditor == string.Empty) creditor = "0";
                        #endregion


                        // Add Data to Table Cash_detels

                        acc.add_cash_deteles(Convert.ToString(dataGridView1.Rows[i].Cells[3].Value.ToString()),
                           Convert.ToDouble(debitor),
                           Convert.ToDouble(creditor), project, 
                           cash_num, dtpDate.Value,
                           "غير مرحل", Convert.ToInt32(txtLastCachID.Text), "no",
                           Convert.ToInt32(txtEntNo.Text), "no",
                           Convert.ToInt32(txtEntNo.Text) + 1, txtAccID.Text,
                           cache, cost, OPid, 
                           dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(), check_catalog,
                           item_origin, dataGridView1.Rows[i].Cells[13].FormattedValue.ToString(),
                           txtBookNo.Text, dataGridView1.Rows[i].Cells[14].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[15].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[16].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[17].FormattedValue.ToString());


                        if (Convert.ToDouble(debitor) > 0)
                        {
                            acc.add_cash_deteles(txtAccID.Text, 0, Convert.ToDouble(debitor),
                                project, cash_num, dtpDate.Value,
                                "غير مرحل", Convert.ToInt32(txtLastCachID.Text), "no",
                                Convert.ToInt32(txtEntNo.Text), "yes",
                                Convert.ToInt32(txtEntNo.Text) + 1,
                                Convert.ToString(dataGridView1.Rows[i].Cells[3].Value.ToString()), "", "",
                                 OPid,
                                dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(), check_catalog,
                                item_origin, dataGridView1.Rows[i].Cells[13].FormattedValue.ToString(),
                                 txtBookNo.Text, dataGridView1.Rows[i].Cells[14].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[15].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[16].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[17].FormattedValue.ToString());

                        }

                        // A credit likewise gets a cash debit. A line with both amounts set
                        // produces two counter lines.
                        if (Convert.ToDouble(creditor) > 0)
                        {
                            acc.add_cash_deteles(txtAccID.Text, Convert.ToDouble(creditor), 0, project, cash_num, dtpDate.Value,
                                "غير مرحل", Convert.ToInt32(txtLastCachID.Text), "no",
                                Convert.ToInt32(txtEntNo.Text), "yes",
                                Convert.ToInt32(txtEntNo.Text) + 1,
                                Convert.ToString(dataGridView1.Rows[i].Cells[3].Value.ToString()), "", "",
                                 OPid,
                                dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(), check_catalog,
                                item_origin, dataGridView1.Rows[i].Cells[13].FormattedValue.ToString(),
                                 txtBookNo.Text, dataGridView1.Rows[i].Cells[14].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[15].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[16].FormattedValue.ToString(),
                           dataGridView1.Rows[i].Cells[17].FormattedValue.ToString());

                        }

                        frmLoading1.get_loading.progressBar1.Value = i;
                        frmLoading1.get_loading.lblCounter.Text = i.ToString();
                        frmLoading1.get_loading.Update();
                    }
                }
                catch
                {
                    // Only the first failure shows the line number. Declining the follow-up prompt
                    // sets `msg` and silences later failures, but every failure still marks the
                    // voucher unposted and sets `post`.
                    if (msg == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                      
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            msg = 1;
                    }

                    #region Saving Data
                    acc.post_cash_no(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                    acc.post_cash_deteles(Convert.ToString(txtLastCachID.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    #endregion
                    post = 1;
                }
            }
            #endregion

            #region Reset Progress bar
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = Convert.ToString(dataGridView1.Rows.Count - 1);
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
            #endregion

            #region Check Validations
            int c2 = 0;
            {
                // The checks run on the lines just written, after the writes, so a failed check
                // blocks posting but does not undo the writes.
                for (c2 = 0; c2 < dataGridView1.Rows.Count - 1; c2++)
                {
                    frmLoading1.get_loading.progressBar1.Value = c2 + 1;
                    frmLoading1.get_loading.lblCounter.Text = (c2 + 1).ToString();
                    frmLoading1.get_loading.Update();

                    try
                    {
                        #region No Account And There's a value in acc Row
                        // This check catches an account with neither debit nor credit. The next
                        // one catches an amount without an account. Both set `post`, and declining
                        // the prompt sets `check_ID` to silence further messages.
                        if ((dataGridView1.Rows[c2].Cells[1].Value.ToString() == string.Empty && dataGridView1.Rows[c2].Cells[2].Value.ToString() == string.Empty) && dataGridView1.Rows[c2].Cells[3].Value.ToString() != string.Empty)
                        {
                            post = 1;
                            if (check_ID == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (c2 + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();

                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();

                                if (frmTowBtn.get_TowBtn.select != 1)
                                    check_ID = 1;
                            }

                        }
                        #endregion
                        #region Account Deactivate And No ID
                        if ((dataGridView1.Rows[c2].Cells[1].Value.ToString() != string.Empty || dataGridView1.Rows[c2].Cells[2].Value.ToString() != string.Empty)
                            && dataGridView1.Rows[c2].Cells[3].Value.ToString() == string.Empty)
                        {
                            post = 1;
                            if (check_ID == 0)
                            {
                                frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (c2 + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                
                                frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();

                                if (frmTowBtn.get_TowBtn.select != 1)
                                    check_ID = 1;
                            }
                        }
                        #endregion
                    }
                    catch { }

                }
                // The header gets the final document number, date, remarks, cash account and book
                // only after all lines are written.
                acc.update_cash_no(this.txtDoc.Text, this.dtpDate.Value,
                this.txtRemarks.Text, Convert.ToInt32(txtLastCachID.Text), this.txtAccID.Text, txtBookNo.Text);
                frmLoading1.get_loading.Close();
            }
            #endregion

            //Update JournalVoucher Deactivate(cash)
            gen.updateJournalOPCash(txtLastCachID.Text, OpidJN);

            #region fisrt show view call_save

            // Lines are reread from the database. If `CalCardValidate` returns true for any line's
            // column 6, `save` returns at once, skipping posting, the reread of the list and
            // `Disable_btn`.
            dt1 = acc.get_last_cash_deteles(txtLastCachID.Text);

            #region Check Card Balance
            int pl2 = 0;
            for (pl2 = 0; pl2 < dt1.Rows.Count; pl2++)
            {
                if (gen.CalCardValidate(dt1.Rows[pl2][6].ToString() //DataGridVeiw Balance
                    , "fromChic"))
                    return;
            }
            #endregion
            // Any write failure or validation problem stops here, leaving the voucher saved but
            // unposted.
            if (post == 1)
                return;
            #endregion

            #region Post Cash
            int c = 0;

            // This loop walks every grid row, including the last one. Posting is offered only when
            // at least one row has an account.
            for (int ls = 0; ls < dataGridView1.Rows.Count; ls++)
            {
                // يوجد على الاقل حساب معرف على السطر
                if (dataGridView1.Rows[ls].Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    c++;
                }
            }


            // ترحيل اليومية اذا ممكن الترحيل اذا تأكد انه لاتوجد مشكلة واتوجد حسابات مدخلة
            if (post == 0 && c > 0)
            {
                post_entry();

            }
            #endregion
            edit = 0;
            read();

            #region Navigation
            dt = acc.get_last_cash_no(txtBookNo.Text);

            // `position` is recovered from the displayed number. Example: 5 vouchers with text "4"
            // give position 3. The test at 819 (4 >= 4) disables Next, then the test at 824 (4 <=
            // 4) enables it again, so the later test wins.
            position = Convert.ToInt32(this.txtPosition.Text) - 1;

            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (Convert.ToInt32(this.txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(this.txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }

            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            #endregion

            get_last_cach_no();
            get_last_cash_deteles();

            Disable_btn();
        }


        #region lunch save
        /// <summary>
        /// The worker's DoWork marshals `save` back onto the UI thread with Invoke. So `save` runs
        /// while the modal loading dialog pumps messages, and it closes that dialog when it
        /// finishes.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync();

            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // All grid and control access in `save` needs the UI thread, so the whole call is
            // wrapped in Invoke.
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    frmLoading1.get_loading.Update();
                    save();
                }
                catch (Exception ex)
                {
                    // On an exception the dialog is closed so that `call_save` is released, the
                    // cursor is reset, and the exception message is shown.
                    if (frmLoading1.get_loading.Visible)
                        frmLoading1.get_loading.Close();
                    Cursor.Current = Cursors.Default;
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
        #endregion
        #endregion

        // Save
        private void btnSave_Click(object sender, EventArgs e)
        {


            #region Get Dongle_Permmision
            // Licence checks come first. A true result from `chk_OP_Count` for the voucher date
            // stops the save.
            ALTENIX.BL.DonglePermmision dongle = new ALTENIX.BL.DonglePermmision();
            #endregion

            #region Version Operation Count Messages
            if (dongle.chk_OP_Count(dtpDate.Value))
                return;
            #endregion

            // A trial licence without the accounting feature cannot save.
            if (!dongle.Acc() && dongle.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                // A cash account is required, because `save` writes the counter line of every grid
                // line against it.
                if (txtAccID.Text == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد حساب الصندوق";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            call_save();
        }
        #endregion
    }
  
}
