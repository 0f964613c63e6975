/*
 * Runs the quotation document screen: picking a book, paging through its quotations, switching
 * between browse and edit states, creating a new quotation header and starting the save. The form
 * fields hold shared state. `dt` holds every quotation header of the current book, and `position`
 * is a zero-based index into it, shown one-based in txtPosition. `edit` is 1 while a document is
 * open for changes. Every record display goes through get_last_pruch_no and then
 * get_last_pruch_deteles, with the header first and the lines second. Entering edit state calls
 * enable_btn, which marks the document as held by this machine; leaving it calls Disable_btn,
 * which releases that mark. Saving validates the input, then runs save() through call_save while a
 * loading dialog is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using ALTENIX;
using ALTENIX.Properties;
using ALTENIX.BL;
using System.Drawing.Drawing2D;
using System.Linq;
using BarcodeLib;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using Size = System.Drawing.Size;

namespace ALTENIX.PL.Stock
{
    public partial class frmQutation : Form
    {
        /// <summary>
        /// Prepares the form on opening. It picks the active book, checks the book password, loads
        /// the book's headers into dt, sets the navigation buttons from position and shows the
        /// current record. Several paths return early and leave the record buttons disabled.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            // The default price combo uses PriceName as both its text and its value, so the
            // selection is read back as a name, not an ID.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            #region book

            // Outside the simplified edition, the book comes from the book list or a chooser
            // dialog. The simplified edition always uses a single book numbered "1".
            if (!gen.IsSimpyfiedEddition())
            {
                // The chooser opens when the first book row has an empty value in column 1. It
                // also opens when the owner flag in column 8 is "True" while mode is 0 and no
                // document number is loaded yet.
                if (book.get_books("18").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {
                    // The chooser is a shared modal instance. Its select field is 1 when a row was
                    // picked and 0 when it was dismissed.
                    frmQutationBook.get_QutationBook.ShowDialog();
                    if (frmQutationBook.get_QutationBook.select == 1)
                    {
                        // If no row is current, reading CurrentRow fails and the catch below runs.
                        // That path locks the record buttons and stops loading.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmQutationBook.get_QutationBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmQutationBook.get_QutationBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmQutationBook.get_QutationBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmQutationBook.get_QutationBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmQutationBook.get_QutationBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                            btnNew.Enabled = true;
                            btnPrint.Enabled = true;
                            btnDuplicatVocher.Enabled = true;

                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                    }

                    // Dismissing the chooser leads to the same lockout as a failed pick, so no
                    // record is loaded without a book.
                    if (frmQutationBook.get_QutationBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // With mode 0 the form takes the first book returned. Any other mode keeps the
                    // book number and name already placed in the text boxes and only rebuilds the
                    // caption.
                    if (mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("18").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("18").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("18").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("18").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("18").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    read_option();
                }
            }
            else
            {
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            // If the book password is refused, the form closes before any quotation data is
            // queried.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Qutation"))
            {
                Close();
                return;
            }
            #endregion

            // Convert.ToInt32 throws if txtBookNo is not numeric, so every path above must leave a
            // number in it.
            dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
            // Mode 0 opens on the last record. For example, 5 headers give position 4 and
            // txtPosition "5". In other modes txtPosition keeps the value set beforehand.
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }

            // An empty book gives position -1 and the text "0". The displayed position is clamped
            // to "1" so the comparisons below stay meaningful.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // Next and Last become available only when the shown record is before the last one.
            // For example, record 3 of 5 enables them, and record 5 of 5 does not.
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

            // When the book has no quotations, the record actions are disabled and the method
            // returns before it tries to read a header or lines.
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
                return;
            }

            // The header is read before the lines, then the grid is sized and the saved column
            // options are applied to it.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();
        }

        /// <summary>
        /// Puts the form into edit state. It moves to the first tab, refreshes balances and records
        /// the reservation under txtLastIntID. It enables the editing controls and disables
        /// navigation, New, Edit, Delete and Print, so the user must finish with Save or Exit.
        /// </summary>
        private void enable_btn()
        {
            if(tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            g.update_all_balance();
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The reservation is keyed on txtLastIntID, so callers must set that ID before
            // calling. btnNew_Click does so before it reaches this call.
            g.DocRes(txtLastIntID.Text, "Qutation", true);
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
            this.BackColor = System.Drawing.Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage3.BackColor = System.Drawing.Color.White;
            DGV_voucher.BackgroundColor = System.Drawing.Color.White;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPrintGroup.Enabled = false;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            btnRevGood.Enabled = false;

            txtAccID.Focus();
        }
        /// <summary>
        /// Creates a quotation at once. It works out the next number, inserts a header row, clears
        /// the entry fields, binds an empty grid with 10 blank lines and then enters edit state.
        /// Finally it writes the cleared field values back to the new header.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("17", 2))
                return;

            // When column 4 of the user's permission row is true, the user is read-only, so only a
            // message is shown and nothing is created.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                // The document name is required because it becomes the prefix of the document
                // number built below.
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {

                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                 // When column 12 of the owner row is true, a new quotation always starts with
                 // today's date.
                 if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                edit = 1;
                // The new internal ID is read before the insert, and it links the header, its
                // lines and the reservation.
                txtLastIntID.Text = acc.get_last_Qution_ID().Rows[0][0].ToString();

                // When the book's next-number query returns 1, the book's start number is used
                // instead. For example, a result of 1 with start "100" gives "100", and a result
                // of 7 gives "7".
                if (Convert.ToInt32(acc.get_Qutaion_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_Qutaion_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtEntNo.Text = txtStartNo.Text;
                // When e-invoice numbering starts from one, that serial overrides the number
                // chosen above.
                if (Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(this.txtLastIntID.Text);
                // The number is built as name + book + "/" + number. For example, "QT", book "2"
                // and number "15" give "QT2/15".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;

                // The header row is inserted here, before the fields are cleared. The update near
                // the end of this method then writes the cleared values and tax flags into this
                // same record.
                acc.add_Qutation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);

                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                txtSalerID.Clear();
                txtSalerName.Clear();

                // Project and store are cleared unless their keep checkboxes are ticked, so they
                // can carry over from the previous quotation.
                if (!chkGetPrj.Checked)
                    btnPrj.Text = "";
                if (!chkGetStror.Checked)
                    btnStor.Text = "";
                txtSnum.Clear();
                // Failures while clearing the grid are ignored. Setting DataSource to null
                // afterwards makes the grid rebind fully to the new table.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch { }
                DGV_voucher.DataSource = null;

                // dt is reloaded so that it includes the new header. The lines table for the new
                // ID gets 10 empty rows for typing.
                dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
                dt1 = acc.get_last_Qotation_deteles(txtLastIntID.Text);
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);

                write();
                try
                {
                    // The new record is the last one in the book, so the displayed position equals
                    // the new header count.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }

                call_balance();
                enable_btn();

                // The tax flags are captured after enable_btn so the header update stores the
                // checkbox states as they are now.
                bool tax1 = chkTax1.Checked, tax2 = chkTax2.Checked, tax3 = chkTax3.Checked, tax4 = chkTax4.Checked, tax5 = chkTax5.Checked;

                acc.update_Qotation_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text, tax1, tax2, tax3, tax4, tax5, DateRevGood);

                // The attachments panel is pointed at the new document number only when its tab
                // control is visible.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }

        }

        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the first record. Since position is 0 and the text is "1", the test 1
                // <= 2 holds, so Next and Last are enabled here.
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
            catch { }



        }

        private void btnBack_Click(object sender, EventArgs e)
        {

            try
            {
                // txtPosition still shows the old value until it is updated below. Coming from
                // record 3 (position 2), position becomes 1 and "3" <= 3, so Next and Last are
                // enabled.
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                // Reaching position 0 disables Back and First, since no earlier record exists.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }

        }

        /// <summary>
        /// Opens the go-to dialog preloaded with the current position, then clamps the entered
        /// number to the range 1 to dt.Rows.Count before loading that record.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;

            frmGoToRecord.get_GoToRecord.ShowDialog();
            // A select of 0 means the dialog was cancelled, so the position and record stay
            // unchanged.
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // With 5 headers, an entry of 0 becomes "1" with Back and First disabled, and an
                // entry of 9 becomes "5" with Next and Last disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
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
                // position is taken from the clamped text, so the index always matches what the
                // box shows. Non-numeric input ends in the empty catch and no record is loaded.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();

            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {


            try
            {
                // Moving forward resets mode to 0. position and the displayed number both advance
                // by one, and reaching the last index disables Next and Last.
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
            catch { }

        }

        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last header. For example, 5 headers give position 4 and text "5",
                // and Back and First are enabled only when more than one record exists.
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
            catch { }
        }

        /// <summary>
        /// Opens the current quotation for changes after several checks: the command permission,
        /// the read-only flag, a reservation held by another machine and the edit permission. Only
        /// then does it enter edit state.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("17", 3))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator"; frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Any reservation row for this ID blocks editing. Column 0 of that row supplies
                // the machine name shown in the message.
                if (gen.ChkDocRes(txtLastIntID.Text, "Qutation").Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Qutation").Rows[0][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                // Column 3 of the user's permission row must be true to edit a quotation.
                if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل عرض السعر ,راجع مدير النظام"; frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else
                {
                    // A quotation with no lines gets 10 blank rows so there is somewhere to type.
                    if (DGV_voucher.Rows.Count == 0)
                    {
                        for (int i = 0; i < 10; i++)
                            dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                    }
                    // dt is reloaded so position checks made during editing see the book's current
                    // header count.
                    dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
                    resize_dgv(DGV_voucher);
                    row_num(DGV_voucher);
                    edit = 1;
                    enable_btn();

                    write();

                }
            }


        }

        /// <summary>
        /// Returns the form to browse state. It refreshes balances, clears the reservation under
        /// txtLastIntID and restores the browse buttons and the grey background. Back, Next, First
        /// and Last are not touched here, so callers must set them afterwards.
        /// </summary>
        private void Disable_btn()
        {
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            g.update_all_balance();
            lblRes.Visible = false;
            g.DocRes(txtLastIntID.Text, "Qutation", false);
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
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPrintGroup.Enabled = true;
            chkTax1.Enabled = false;
            chkTax2.Enabled = false;
            chkTax3.Enabled = false;
            chkTax4.Enabled = false;
            chkTax5.Enabled = false;
            btnRevGood.Enabled = true;
        }
        /// <summary>
        /// While editing, the handler asks before discarding changes. A yes reloads the stored
        /// record and restores browse state; a no keeps editing. When not editing, the handler
        /// closes the form.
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
                    // The headers and the stored record are reloaded, so unsaved edits on screen
                    // are replaced by the saved values.
                    dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // The later check below runs after this one and re-enables Next and Last
                    // whenever the position is before the last row. For example, with 5 headers
                    // and text "4", this check disables them and the next one enables them again.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;

                    }

                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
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
            else
                Close();
        }

        private void btnBook_Click(object sender, EventArgs e)
        {

            // Lets the user switch books. The current book number is saved in settings before the
            // chooser opens. After a pick, the handler runs the password check, loads the chosen
            // book and jumps to its last quotation.
            frmQutationBook frm1 = new frmQutationBook();
            Settings.Default.DelyBook = txtBookNo.Text;
            Settings.Default.Save();
            frm1.ShowDialog();
            if (frm1.select == 1)
            {
                try
                {
                    if (!gen.BookPasswordRequr(frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Qutation"))
                    {
                        // Refusing the password exits the whole handler, so the previous book and
                        // record stay shown.
                        return;
                    }
                    txtBook.Text = "دفتر :" + frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frm1.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = frm1.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm1.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = frm1.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    dt = acc.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // When reading the picked row fails, the handler shows the message and reopens
                    // the chooser once. It then disables the record actions whatever the second
                    // choice was.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frm1.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                }
            }
            try
            {
                if (frm1.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;

                    // The handler moves to the new book's last header, using the same clamping and
                    // button rules as load. An empty book gives position -1, which is shown as
                    // "1".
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
            catch { }
            // dt is unchanged when the chooser was cancelled, so this block then re-applies the
            // current book's button state.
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

                // An empty book shows two blank lines and clears the header fields, so nothing
                // from the previous book stays on screen.
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                txtEntNo.Clear();
            }
        }

        /// <summary>
        /// Validates the quotation and then starts the save. Most failing checks show a message and
        /// return, while a duplicate special number only warns. Before saving, the handler asks
        /// whether to reserve the goods and for how many days.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            call_balance();
            // An empty origin is stored as "1".
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            DonglePermmision Dongle_Per = new DonglePermmision();
            if (Dongle_Per.chk_OP_Count(dtpDate.Value))
                return;
            if (!Dongle_Per.Cont() && !Dongle_Per.Salary() && !Dongle_Per.Stock() && Dongle_Per.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (Convert.ToBoolean(str.get_storSetting().Rows[0][7]))
            {
                if (btnStor.Text == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            // The account and project match is checked only when get_project_withName returns no
            // row for the project text.
            if (acc.get_project_withName(btnPrj.Text).Rows.Count == 0)
            {
                if (acc.GetPrjAndOunerWithPrj(txtAccID.Text, btnPrj.Text).Rows.Count == 0)
                {
                    frmOK.get_Ok.lblText.Text = "لا يوجد تطابق بين المشروع وبطاقة الحساب  " + txtAccName.Text;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }

            DataTable Tb = new DataTable();
            // Each earlier document that already uses this special number produces its own
            // message. This check only informs the user, and saving goes on afterwards.
            Tb = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyOut");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSnum.Text + " موجود بالسند رقم " + Tb.Rows[i][0].ToString() + " للعميل " + Tb.Rows[i][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();

            }
            // RevGood starts false on every save and becomes true only after both dialogs are
            // confirmed.
            RevGood = false;
            frmTowBtn.get_TowBtn.lblText.Text = "حجز البضاعة الواردة في عرض السعر رقم  " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                frmSelectDayGoodRev frm = new frmSelectDayGoodRev();
                frm.lblText.Text = "عدد أيام حجز البضاعة بدءاَ من تاريخ " + dtpDate.Text;
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    DateRevGood = dtpDate.Value;
                    // The reservation ends the chosen number of days after the document date. For
                    // example, a date on the 1st with "7" ends on the 8th. If the day count is
                    // cancelled, DateRevGood keeps its previous value.
                    DateRevGood = DateRevGood.AddDays(Convert.ToDouble(frm.txt.Text));
                    RevGood = true;
                }
            }
            else
                DateRevGood = dtpDate.Value;

            call_save();



        }

        /// <summary>
        /// Starts the worker and then shows the loading form modally, so this method blocks until
        /// that form is closed. The form is hidden first because WinForms refuses to show an
        /// already visible form as a modal dialog.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker bw = null;
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerAsync();
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            // This Update runs only after the loading dialog has closed.
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// The worker only marshals save() back to the UI thread with Invoke, so it runs there
        /// while the modal loading loop keeps pumping messages. On an exception, the handler closes
        /// the loading form, which releases call_save, and shows the error text.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                frmLoading1.get_loading.Update();
                try { save(); }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));

        }
    }
       
}
