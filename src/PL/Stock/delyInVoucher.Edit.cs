/*
 * Runs the delivery voucher form through four jobs: opening a voucher book, moving between its
 * vouchers, creating a new voucher, and switching between browse and edit states. load settles the
 * book fields first, because the book password check and get_last_dely_no both need txtBookNo, and
 * then shows the last voucher of that book. The navigation handlers move the zero-based position
 * through the list kept in dt, with txtPosition showing position plus one, and then reload the
 * header and the detail rows. btnNew_Click and btnEdit_Click check permissions before calling
 * enable_btn, which reserves the voucher for this machine. Disable_btn releases that reservation,
 * and the edit field tells btnExit_Click whether changes are unsaved.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
 
namespace ALTENIX.PL.Stock
{
    public partial class delyInVoucher : Form
    {
       /// <summary>
       /// Sets up the form when it opens. It can end early in four cases: no book is chosen, the
       /// book password check fails (the form closes), the form was opened with IsAddFromCastTree
       /// (it starts a new voucher and stops), or the book has no vouchers. Otherwise it loads the
       /// voucher at the current position.
       /// </summary>
       private void load()
        {

            Cursor.Current = Cursors.WaitCursor;
            // Column 6 of the user's admin row is parsed as a boolean. When it is false, the user
            // cannot toggle chkChecked. The same column decides in btnEdit_Click whether a checked
            // voucher may be edited.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;
            // Point_DT caches the owner settings row. add() later reads column 12 from this cached
            // copy.
            Point_DT = gen.get_owner();
            BringToFront();
            Focus();

            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            
            // Both price combos bind to different queries, but each displays the PriceName column
            // and also returns it as the value.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";

            cmbRefPrice.DataSource = str.get_price_name();
            cmbRefPrice.DisplayMember = "PriceName";
            cmbRefPrice.ValueMember = "PriceName";

            // In the simplified edition the book picker is hidden and every book field is set to
            // "1", so the password check and the numbering below still get numeric text.
            if(!gen.IsSimpyfiedEddition())
            {
                // The book picker opens in two cases: column 1 of the first row from
                // get_books("2") is empty, or owner column 8 is "True" while the form is in mode 0
                // with no document loaded.
                if(book.get_books("2").Rows[0][1].ToString() == string.Empty|| (set1.get_owner().Rows[0][8].ToString() == "True"&&mode==0&& txtDoc.Text==string.Empty))
                {
                    // get_DelyBook is a shared picker instance. Its select field reports the
                    // outcome: 1 means a book was chosen and 0 means the picker was cancelled.
                    frmDelyBook.get_DelyBook.ShowDialog();
                        if (frmDelyBook.get_DelyBook.select == 1)
                        {
                            try
                            {
                                // In the picker grid's current row, cell 0 is read as the book
                                // number, cell 1 as the book name and cell 2 as the start number.
                                // The label is built as the prefix, then the number, then " - ",
                                // then the name. Any exception here, such as having no current
                                // row, goes to the catch below.
                                txtBook.Text = "دفتر :" + frmDelyBook.get_DelyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                
                                txtBook.Text = txtBook.Text + " - " + frmDelyBook.get_DelyBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                txtBookNo.Text = frmDelyBook.get_DelyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                txtStartNo.Text = frmDelyBook.get_DelyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                txtBookName.Text = frmDelyBook.get_DelyBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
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
                                // Shows a message that a book must be chosen or created. It then
                                // disables every command that needs a book and returns without
                                // loading any voucher.
                                frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                btnNew.Enabled = false;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnPrint.Enabled = false;
                                btnDuplicatVocher.Enabled = false;
                                btnAddAttachGroup.Enabled = false;
                                btnAddAttach.Enabled = false;
                                return;
                            }
                        }
                        // Cancelling the picker gets the same lockdown as a failed read. Any other
                        // select value falls through to the password check.
                        if (frmDelyBook.get_DelyBook.select == 0)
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
                            btnAddAttachGroup.Enabled = false;
                            btnAddAttach.Enabled = false;
                            return;
                        }
                   
                }
                else
                {
                    // In mode 0 the first row of get_books("2") becomes the current book. In any
                    // other mode the book number and name already set by the caller are kept, and
                    // only the label is rebuilt from them.
                    if(mode == 0)
                    {
                        txtBook.Text = "دفتر :" + book.get_books("2").Rows[0][0].ToString();

                        txtBook.Text = txtBook.Text + " - " + book.get_books("2").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("2").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("2").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("2").Rows[0][1].ToString();
                    }
                    else
                        txtBook.Text = "دفتر :" +  txtBookNo.Text+ " - " + txtBookName.Text;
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

            // A failed password check for the book closes the form straight away, before any
            // voucher list is read.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "DelyOut"))
            {
                Close();
                return;
            }

            // dt holds one row per voucher in the book. In mode 0 the position moves to the last
            // row. For example, 5 rows give position 4 and display "5". With 0 rows the position
            // is -1 and the display "0" is corrected to "1".
            dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";

            // These checks only enable buttons. When a condition fails, Next/Last or Back/First
            // keep whatever state they already had.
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
            // This path starts a new voucher at once. The account fields are pre-filled only if
            // IsAddSec is true, which btnNew_Click sets only after a new voucher was actually
            // created. The flag is cleared so later loads take the normal path.
            if(IsAddFromCastTree)
            {
                btnNew.PerformClick();
                if(IsAddSec)
                {
                    txtAccID.Text=AccIDFromCastTree;
                    txtAccName.Text=AccNameFromCastTree;
                }
                IsAddFromCastTree=false;
                return;

            }
            // An empty book disables every command that needs an existing voucher and returns
            // before any header or detail load.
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
            // The header at the current position is loaded before its detail rows, and the grid is
            // resized only after the detail rows are in place.
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(DGV_voucher);
            read_col_option();

         
        }
       /// <summary>
       /// Reloads the current book's voucher list and jumps to its last voucher. Unlike load, it
       /// does no book selection, no password check and no option reading, and it leaves
       /// btnAddAttach as it is.
       /// </summary>
       public void load1()
       {
          
           
           dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
           // After a reload the position always points at the last row. For example, 3 rows give
           // position 2 and display "3".
           position = dt.Rows.Count - 1;
           txtPosition.Text = (position + 1).ToString();
           if (txtPosition.Text == "0")
               txtPosition.Text = "1";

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

           if (dt.Rows.Count > 0)
           {
               btnEdit.Enabled = true;
               btnDelete.Enabled = true;
               btnPrint.Enabled = true;
               btnDuplicatVocher.Enabled = true;
               btnExportToExel.Enabled = true;
               btnAccStatment.Enabled = true;
           }
           else
           {
               btnEdit.Enabled = false;
               btnDelete.Enabled = false;
               btnPrint.Enabled = false;
               btnDuplicatVocher.Enabled = false;
               btnExportToExel.Enabled = false;
               btnAccStatment.Enabled = false;
               return;
           }
           // The display now equals the row count, so the current voucher is the last one and
           // Next/Last are turned off whatever the checks above enabled.
           btnNext.Enabled = false;
           btnLastest.Enabled = false;
           get_last_pruch_no();
           get_last_pruch_deteles();
           resize_dgv(DGV_voucher);
        
       }
       /// <summary>
       /// Puts the form into edit state. It selects the first tab, recomputes balances, and marks
       /// the voucher in txtLastIntID as reserved by this machine through DocRes(..., true),
       /// showing the machine name in lblRes. It then enables the editing controls and disables
       /// navigation, new, edit, delete, book, print and export. Disable_btn reverses all of this,
       /// including releasing the reservation.
       /// </summary>
       private void enable_btn()
       {
         
if (tabControl1.SelectedIndex != 0)
                tabControl1.SelectedIndex = 0;

           // A local Gen named gen is created here. It hides any member of the same name for the
           // rest of this method.
           ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
           gen.update_all_balance();
           lblRes.Visible = true;
           lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName ;
           // This reservation is what ChkDocRes finds in btnEdit_Click, which stops another
           // machine from editing the same voucher.
           gen.DocRes(txtLastIntID.Text , "Dely",true);
           btnFromQutation.Enabled = false;
           btnAddAttachGroup.Enabled = false;
           btnInsertService.Enabled=true;
           btnSearch1.Enabled=true;
           txtSalerID.Enabled= true;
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
           BackColor = Color.White;
           tabPage1.BackColor = Color.White;
           tabPage3.BackColor = Color.White;
           DGV_voucher.BackgroundColor = Color.White;
           btnSort.Enabled = false;
           btnChkSort.Enabled = false;
           btnPrintGroup.Enabled = false;
           btnInsertOp.Enabled = false;
           txtAccID.Focus();

       }

       /// <summary>
       /// Creates a new voucher header without rebuilding the grid and without entering edit mode.
       /// It takes the next internal ID, chooses the entry number, inserts the header, clears the
       /// header fields and then saves them again. Unlike btnNew_Click, it skips the Einvoice
       /// numbering and passes an empty origin.
       /// </summary>
       public void add()
        {
            // When owner column 12 is true, the date is reset to the current time.
            if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;

            txtLastIntID.Text = acc.get_last_dely_ID().Rows[0][0].ToString();

            // Any result other than 1 from get_Dely_no becomes the entry number. A result of 1 is
            // replaced by the book's start number, so a start number of 100 gives entry 100.
            if (Convert.ToInt32(acc.get_Dely_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_Dely_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                txtEntNo.Text = txtStartNo.Text;

            // Builds the document text from the document name, the book number, "/" and the entry
            // number. For example, name "DV", book 3 and entry 100 give "DV3/100".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;

            // Inserts the header with the "no" flag. The header fields are then cleared and
            // written back through update_dely_no with "0" and an empty origin.
            acc.add_dely_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value,
                                   txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text),txtBookName.Text,txtStartNo.Text);

            txtRemarks.Clear();
            txtAccID.Clear();
            txtAccName.Clear();
            txtSalerID.Clear();
            txtSalerName.Clear();
            // When chkGetPrj or chkGetStror is checked, the previous project or store is kept for
            // the new voucher.
            if(!chkGetPrj.Checked)
                btnPrj.Text = "";
            if(!chkGetStror.Checked)
                btnStor.Text = "";
            txtSnum.Clear();
            acc.update_dely_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value,
                                   txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text ,btnStor.Text,txtAccID.Text, "0" ,"",txtSalerID.Text,SalesOrderID.ToString());

        }
        /// <summary>
        /// Checks run in a fixed order: UserCmdMsg("16",2) returning true aborts, admin column 4
        /// set to true means read-only access, and an empty document name is rejected. Only after
        /// these does it create a header as add() does, rebuild the grid, enter edit mode and save
        /// the header again. IsAddSec is false during the attempt and becomes true only on success.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            IsAddSec=false;
            if (gen.UserCmdMsg("16",2))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text ="خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if(string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Reads the owner row fresh from gen rather than from the cached Point_DT.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                    dtpDate.Value = DateTime.Now;
                // edit = 1 marks the form as holding unsaved changes. btnExit_Click checks this
                // before closing.
                edit = 1;
                // SalesOrderID is reset to 0, and that value is what update_dely_no receives for
                // the new voucher.
                SalesOrderID=0;
                txtLastIntID.Text = acc.get_last_dely_ID().Rows[0][0].ToString();

                if (Convert.ToInt32(acc.get_Dely_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                    txtEntNo.Text = acc.get_Dely_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                    txtEntNo.Text = txtStartNo.Text;
                // When Einvoice reports that numbering starts from one, LastDocSerial for the new
                // internal ID replaces the entry number taken from the book.
                if(Einvoice.IsDocStartFromOne())
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;

                acc.add_dely_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value,
                                        txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text),txtBookName.Text,txtStartNo.Text);

                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                txtSalerID.Clear();
                txtSalerName.Clear();
                if (!chkGetPrj.Checked)
                    btnPrj.Text = "";
                if (!chkGetStror.Checked)
                    btnStor.Text = "";
                txtSnum.Clear();

                // Clearing rows and columns of a data-bound DataGridView throws. That exception is
                // ignored here, and the grid is unbound next.
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();

                }
                catch { }
                DGV_voucher.DataSource = null;
                dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                // dt1 is the detail table for the new internal ID. Ten empty rows are appended as
                // blank lines for entry.
                dt1 = acc.get_last_dely_deteles(txtLastIntID.Text);
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();

                DGV_voucher.DataSource = dt1;

                resize_dgv(DGV_voucher);
                row_num(DGV_voucher);
                write();
                try
                {
                // txtPosition takes the row count of the list read after add_dely_no. If that
                // fails, it falls back to "1".
                txtPosition.Text = dt.Rows.Count.ToString();
                }
                catch  { txtPosition.Text = "1"; }
                chkChecked.BackColor = Color.Transparent;
                chkChecked.Checked = false;
                call_balance();
                enable_btn();
                // Saves the header again after enable_btn, this time passing Item_orgin and
                // SalesOrderID 0.
                acc.update_dely_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value,
                txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), txtSnum.Text, btnStor.Text, txtAccID.Text, "0",Item_orgin ,txtSalerID.Text,SalesOrderID.ToString());
                // The attachment navigator is pointed at the new document only when its tab
                // control is visible.
                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
                IsAddSec=true;
            }

        }
  
        /// <summary>
        /// Jumps to the first voucher. With position 0 the display is 1, so the check 1 &lt;= 2
        /// holds and Next/Last are enabled. Any exception is swallowed, and the form stays as it
        /// was.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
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
            catch { }
        }

        /// <summary>
        /// Position is decremented before the check, while txtPosition still holds the old display,
        /// which equals the new position plus 2. For example, display 4 and position 3 becomes 2,
        /// and 4 &lt;= 4 enables Next/Last. Back/First turn off when position reaches 0.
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

            catch { }

        }

        /// <summary>
        /// Goes to the record number typed in the go-to dialog. A select value of 0 means cancel.
        /// The number is clamped to the range 1 to the row count: with 10 rows, 15 becomes 10 and
        /// turns Next/Last off, while 0 becomes 1 and turns Back/First off. A non-numeric entry
        /// makes Convert.ToInt32 throw, and the empty catch ends the handler before position
        /// changes.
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
                // Position is derived from the clamped display only at the end, so the header and
                // detail loads use the corrected value.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Sets mode to 0 and then advances both position and the display by one. Next/Last turn
        /// off once position reaches the last index: with 5 rows, position 3 becomes 4, and 4 &gt;=
        /// 4 disables them.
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

        /// <summary>
        /// Jumps to the last index. Back/First are enabled only when the book has more than one
        /// voucher. The check after the reload turns Next/Last off again if the display exceeds the
        /// row count.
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
            catch { }
        }


        /// <summary>
        /// Runs its checks in order: UserCmdMsg("16",3), read-only access (admin column 4), a
        /// reservation held by another machine, edit permission (admin column 3), and, for a
        /// checked voucher, admin column 6. It then counts invoiced rows before entering edit mode.
        /// Each failed check shows a message and returns.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("16", 3))
            {
                return;
            }
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if(gen.ChkDocRes(txtLastIntID.Text , "Dely").Rows.Count>0)
            {
                // A row from ChkDocRes means the voucher is reserved. Its column 0 is shown as the
                // reserving machine, matching the machine name that enable_btn writes.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Dely").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل سند التسليم ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Without the column 6 right, only a voucher whose chkChecked is ticked is blocked.
            // Unchecked vouchers continue to the next step.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
            {
                if (chkChecked.Checked)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }

            // Counts rows whose cell 12 reads as true. The loop stops at Count - 1, so it skips
            // the grid's last row.
            int returns = 0;
            for (var i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                if (Convert.ToBoolean(DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString()))
                {
                    ++returns;
                }
            }
            // If any row has been invoiced, a warning is shown and then a confirmation is asked
            // for. Only a select value of 1 enters edit mode. Either way the handler returns here.
            if (returns > 0)
            {
                frmOK.get_Ok.lblText.Text = "بعض بنود سند التسليم تمت فوترتها";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmTowBtn.get_TowBtn.lblText.Text = "تعديل السند على مسؤليتك ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // An empty grid gets ten blank rows in dt1 and is rebound, so there are rows
                    // to type into in edit mode.
                    if (DGV_voucher.Rows.Count == 0)
                    {
                        for (var i = 0; i < 10; i++)
                            dt1.Rows.Add();

                        DGV_voucher.DataSource = dt1;
                    }
                    dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                    resize_dgv(DGV_voucher);
                    row_num(DGV_voucher);
                    edit = 1;
                    enable_btn();
                    write();
                }
                return;
            }

            if (DGV_voucher.Rows.Count == 0)
            {
                for (var i = 0; i < 10; i++)
                    dt1.Rows.Add();

                DGV_voucher.DataSource = dt1;
            }
            dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            edit = 1;
            enable_btn();
            write();
        }
        
      /// <summary>
      /// Returns the form to browse state. It recomputes balances, releases this voucher's
      /// reservation through DocRes(..., false), hides lblRes, and re-enables the new, edit,
      /// delete, book, print and export commands. It does not set Next, Back, First or Last, so
      /// each caller must set those itself.
      /// </summary>
      private void Disable_btn()
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            lblRes.Visible = false;
            gen.DocRes(txtLastIntID.Text, "Dely", false);
            btnFromQutation.Enabled = true;
            btnAddAttachGroup.Enabled = true;
            btnInsertService.Enabled=false;
            btnSearch1.Enabled=false;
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
            btnEmportFromExel.Enabled=false;

            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            BackColor = SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnInsertOp.Enabled = true;
        }
        /// <summary>
        /// While editing, asks whether to discard the changes. Yes reloads the voucher, releases
        /// the reservation, recomputes navigation and clears edit, and the form stays open. No
        /// keeps editing. When the form is not editing, it closes.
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
                    dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    // Both checks compare the display with the row count minus 1, so the second
                    // one decides the result. For example, with 5 rows and display 4, 4 >= 4 turns
                    // Next/Last off and then 4 <= 4 turns them back on.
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
                else return;
            }
            else Close();

        }
        /// <summary>
        /// Opens a new, non-shared book picker. Before it opens, the current book number is saved
        /// to the DelyBook user setting. If the password check fails for the chosen book, the
        /// handler returns and the previous book stays in place.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
               frmDelyBook book = new frmDelyBook();
           
            ALTENIX.Properties.Settings.Default.DelyBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            book.ShowDialog();
       
                if (book.select == 1)
                {
                    try
                    {
                        if (!gen.BookPasswordRequr(book.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "DelyOut"))
                        {
                            return;
                        }
                        txtBook.Text = "دفتر :" + book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text = txtBook.Text + " - " + book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtStartNo.Text = book.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        txtBookName.Text = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        btnNew.Enabled = true;
                        btnPrint.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        // dt is reloaded for the newly chosen book before the detail load and the
                        // repositioning below depend on its row count.
                        dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                        get_last_pruch_deteles();
                        read_option();
                        read_col_option();
                    }
                    catch
                    {
                        // After the message, the picker opens again. Its new select value is what
                        // the repositioning block below reads.
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        book.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                    }
                }
            // Moves to the last voucher of the chosen book. All four navigation buttons are reset
            // to off and then re-enabled by the same rules that load uses. Exceptions are
            // swallowed.
            try
            {
                if (book.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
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

            // The command state follows dt's row count. If the picker was cancelled, dt still
            // holds the previous book's list.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
                btnAddAttachGroup.Enabled = true;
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
                btnAddAttachGroup.Enabled = false;
                // An empty book clears the header fields and resets dt1 to two blank rows. It then
                // recomputes the balance, rebinds the grid and clears the entry number before
                // returning.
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
                return;
               
                
            }
        
    }
}
}
