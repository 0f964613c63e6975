/*
 * Handles the keyboard and toolbar work of the purchase order form. Enter in the account, seller
 * and project boxes turns typed text into a record, directly when one match is found and through a
 * search dialog otherwise, then moves focus on, while function keys fire the toolbar buttons. At
 * the voucher level the code copies the shown order into a new numbered record, renumbers or
 * checks a book's sequence, and sends an order to the recycle bin. At the row level it adds,
 * inserts, deletes, copies and reorders lines of DGV_voucher; most of these act only while the
 * shared edit flag is 1, and the same flag is checked on close. The attachments panel is shown by
 * shrinking tabControl1 and hosting DocNovigatAttach inside tabControl2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using ALTENIX.PL.Account;
using FastReport;
using System.Net.NetworkInformation;

namespace ALTENIX.PL.Stock
{
    public partial class frmPurchesOrder : Form
    {
        /// <summary>
        /// Form-level key handler. Enter first resolves whichever lookup box has focus and then
        /// moves focus to the next control. The other keys are mapped to toolbar buttons through
        /// PerformClick, so each shortcut runs the same checks as clicking the button.
        /// </summary>
        private void frmSalesOrder_KeyDown( object sender, KeyEventArgs e )
        {
            // The three lookup blocks below run only for Enter. Each one tests its own box's
            // Focused, so at most one of them acts on a given key press.
            if( e.KeyData == Keys.Return )
            {
                try {
                    // Account box: a single match with non-empty text fills the name from column 1
                    // and replaces the typed text with the ID from column 0. Zero or several
                    // matches fall through to the search dialog.
                    if( txtAccID.Focused ) {
                        if( rec.Search_acc_name( txtAccID.Text ).Rows.Count == 1 && txtAccID.Text != string.Empty ) {
                            txtAccName.Text = rec.Search_acc_name( txtAccID.Text ).Rows[ 0 ][ 1 ].ToString();
                            txtAccID.Text = rec.Search_acc_name( txtAccID.Text ).Rows[ 0 ][ 0 ].ToString();
                            try {
                                // The resolved account must carry the expected type text in column
                                // 2. Otherwise a warning is shown and both boxes are cleared, so
                                // an account of another type cannot stay selected.
                                if( rec.searach_acc_by_ID(
                                    txtAccID.Text, "" ).Rows[ 0 ][ 2 ].ToString() != "حساب تفصيلي" ) {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text +
                                                                " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch {
                                // If the type lookup throws, for example because it returns no
                                // row, both boxes are cleared as well, leaving no half-resolved
                                // account.
                                txtAccName.Clear();
                                txtAccID.Clear();
                            }

                        }
                        else {
                            // With an empty box nothing happens. Otherwise the shared search
                            // dialog opens in mode 1, seeded with the typed text. Its current row
                            // is copied back only when select is 1; a cancelled search leaves the
                            // typed text as it was.
                            if( txtAccID.Text != string.Empty ) {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if( frmAccNameSearch.get_AccNameSearch.select == 1 ) {
                                    txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1
                                                                    .CurrentRow.Cells[ 0 ].FormattedValue.ToString();
                                    txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1
                                                                      .CurrentRow.Cells[ 1 ].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch {

                }

                // Seller box: the same resolve, type-check and search flow as the account box. It
                // sits in its own try so that a failure there cannot stop this block from running.
                try {
                    if( txtSalerID.Focused ) {
                        if( rec.Search_acc_name( txtSalerID.Text ).Rows.Count == 1 && txtSalerID.Text != string.Empty ) {
                            txtSalerName.Text = rec.Search_acc_name( txtSalerID.Text ).Rows[ 0 ][ 1 ].ToString();
                            txtSalerID.Text = rec.Search_acc_name( txtSalerID.Text ).Rows[ 0 ][ 0 ].ToString();
                            try {
                                if( rec.searach_acc_by_ID(
                                    txtSalerID.Text, "" ).Rows[ 0 ][ 2 ].ToString() != "حساب تفصيلي" ) {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtSalerName.Text +
                                                                " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtSalerName.Clear();
                                    txtSalerID.Clear();
                                }
                            }
                            catch {
                                txtSalerName.Clear();
                                txtSalerID.Clear();
                            }

                        }
                         else {
                            if( txtSalerID.Text != string.Empty ) {
                                frmAccNameSearch.get_AccNameSearch.mode = 1;
                                frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtSalerID.Text;
                                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if( frmAccNameSearch.get_AccNameSearch.select == 1 ) {
                                    txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1
                                                                       .CurrentRow.Cells[ 0 ].FormattedValue.ToString();
                                    txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1
                                                                        .CurrentRow.Cells[ 1 ].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch {
                }
                // Project box: this block is not wrapped in a try. A single match takes column 0
                // as the text. Otherwise the project search dialog opens, even when the box is
                // empty, and its prjName is taken only when select is 1.
                if( btnPrj.Focused ) {
                    if( prj.get_all_prj_gen_search( btnPrj.Text ).Rows.Count == 1 && btnPrj.Text != string.Empty ) {
                        btnPrj.Text = prj.get_all_prj_gen_search( btnPrj.Text ).Rows[ 0 ][ 0 ].ToString();
                    }
                    else {
                        frmPrjGenSearch.get_GenSearch.txtSearch.Text = btnPrj.Text;
                        frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if( frmPrjGenSearch.get_GenSearch.select == 1 ) {
                            btnPrj.Text = frmPrjGenSearch.get_GenSearch.prjName;
                        }
                    }
                }

                // Outside the grid, Enter moves to the next control in tab order, and
                // SuppressKeyPress stops the key from also being handled as a normal key press.
                // Inside the grid the key is only suppressed and focus stays put.
                if( e.KeyData == Keys.Return && !DGV_voucher.Focused ) {
                    GetNextControl( ActiveControl, true )?.Focus();
                    e.SuppressKeyPress = true;
                }
                if( e.KeyData == Keys.Return && DGV_voucher.Focused ) e.SuppressKeyPress = true;
            }
            // Ctrl+D is tested against KeyData, so only that exact combination copies the voucher.
            // The tests below use KeyCode and therefore match whatever modifiers are held.
            if( e.KeyData == ( Keys.Control | Keys.D ) ) btnDuplicatVocher.PerformClick();
            if( e.KeyCode == Keys.F9 ) {
                btnAddNewRow.PerformClick();
            }
            if( e.KeyCode == Keys.Escape ) {
                btnExit.PerformClick();
            }
            if( e.KeyCode == Keys.F6 ) {
                btnNew.PerformClick();
            }
            if( e.KeyCode == Keys.F7 ) {
                btnEdit.PerformClick();
            }
            if( e.KeyCode == Keys.F8 ) {
                btnSave.PerformClick();
            }
            if( e.KeyCode == Keys.F10 ) {
                btnPrint.PerformClick();
            }
            // The arrow keys step through records only while the matching navigation button is
            // enabled, so they obey the same limits as the buttons.
            if( e.KeyCode == Keys.Right && btnNext.Enabled ) {
                btnNext.PerformClick();
            }
            if( e.KeyCode == Keys.Left && btnBack.Enabled ) {
                btnBack.PerformClick();
            }
            // When not editing, the arrows are marked handled so the focused control does not also
            // move. Because && binds tighter than ||, this reads (Left and edit 0) or (Right and
            // edit 0). In edit mode the arrows keep their normal behaviour inside the controls.
            if( e.KeyCode == Keys.Left && edit == 0 || e.KeyCode == Keys.Right && edit == 0 ) e.Handled = true;
        }

        /// <summary>
        /// Opens the store picker. On a selection, column 0 becomes the store text and the caret
        /// goes to cell [1,0], the first row in column 1, so line entry can start at once.
        /// </summary>
        private void btnStor_Click( object sender, EventArgs e )
        {
            frmStor c = new frmStor();
            c.ShowDialog();
            if( c.select == 1 ) {
                btnStor.Text = c.dataGridView1.CurrentRow.Cells[ 0 ].FormattedValue.ToString();
                DGV_voucher.Focus();
                DGV_voucher.CurrentCell = DGV_voucher[ 1, 0 ];
            }
        }

        /// <summary>
        /// Opens the project picker filtered by the current account ID. After a pick, focus goes to
        /// the store button when no store is set yet, and to the first grid cell otherwise. Any
        /// failure is ignored.
        /// </summary>
        private void btnPrj_Click( object sender, EventArgs e )
        {
            try {
                frmCastPrj c = new frmCastPrj();
                c.AccID = txtAccID.Text;
                c.ShowDialog();
                if( c.select == 1 ) {
                    btnPrj.Text = c.dataGridView1.CurrentRow.Cells[ 0 ].FormattedValue.ToString();
                    if( btnStor.Text == "" ) btnStor.Focus();
                    else {
                        DGV_voucher.Focus();
                        DGV_voucher.CurrentCell = DGV_voucher[ 1, 0 ];
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Copies the shown order into a new record. UserCmdMsg returning true for command "19",
        /// action 2 ends the method. A true value in column 4 of the user's row marks a read-only
        /// user, who gets a warning and nothing else.
        /// </summary>
        private void btnDuplicatVocher_Click( object sender, EventArgs e )
        {
            if( gen.UserCmdMsg( "19", 2 ) ) return;
            set_optons();
            if( Convert.ToBoolean( gen.chech_admin_user( Properties.Settings.Default.User ).Rows[ 0 ][ 4 ].ToString() ) ) {
                frmOK.get_Ok.lblText.Text =
                    "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if( frmTowBtn.get_TowBtn.select == 1 ) {
                    // Outside the simplified edition a book must be chosen and its password
                    // accepted. The book number, name and start number are then copied into the
                    // hidden fields, and options are reread for that book.
                    if( !gen.IsSimpyfiedEddition() ) {
                        frmPurchesOrderBook listBook = new frmPurchesOrderBook();
                        listBook.ShowDialog();
                        try {
                            if( listBook.select == 1 ) {
                                if( !gen.BookPasswordRequr(
                                    listBook.dataGridView1.CurrentRow.Cells[ 0 ].Value.ToString(),
                                    "PurchaseOrder" ) )
                                {
                                    return;
                                }
                                txtBook.Text = "دفتر :" + listBook.dataGridView1.CurrentRow.Cells[ 0 ].Value.ToString();
                                txtBook.Text = txtBook.Text + " - " + listBook.dataGridView1.CurrentRow.Cells[ 1 ].Value.ToString();
                                txtBookNo.Text = listBook.dataGridView1.CurrentRow.Cells[ 0 ].Value.ToString();
                                txtStartNo.Text = listBook.dataGridView1.CurrentRow.Cells[ 2 ].Value.ToString();
                                txtBookName.Text = listBook.dataGridView1.CurrentRow.Cells[ 1 ].Value.ToString();
                                read_option();
                                read_col_option();
                                // The loop stops before the grid's last row. It resets column 12
                                // to "False" and blanks column 11 on every copied line, so the new
                                // order does not inherit those per-line values.
                                for( int i = 0; i < DGV_voucher.Rows.Count - 1; i++ ) {
                                    DGV_voucher.Rows[ i ].Cells[ 12 ].Value = "False";
                                    DGV_voucher.Rows[ i ].Cells[ 11 ].Value = "";
                                }
                            }
                        }
                        catch {
                        }

                        // Cancelling the book dialog aborts the copy before edit is set or
                        // anything is written.
                        if( listBook.select == 0 ) return;
                    }
                    // Sets edit mode first so that write() and the later steps treat the form as a
                    // record being edited.
                    edit = 1;
                    write();
                    // The owner settings row, column 12, decides whether the copy gets today's
                    // date or keeps the shown date.
                    if( Convert.ToBoolean( gen.get_owner().Rows[ 0 ][ 12 ].ToString() ) )
                        dtpDate.Value = DateTime.Now;
                    txtLastIntID.Text = acc.get_last_PurchasOrder_ID().Rows[ 0 ][ 0 ].ToString();
                    // The entry number comes from the book's counter, unless that counter returns
                    // 1; then the book's start number is used. Example: start 500 with a result of
                    // 1 gives 500, while a result of 37 gives 37.
                    if( Convert.ToInt32( acc.get_PurchasOrder_no( Convert.ToInt32( txtBookNo.Text ) ).Rows[ 0 ][ 0 ] ) !=
                        1 ) txtEntNo.Text = acc.get_PurchasOrder_no( Convert.ToInt32( txtBookNo.Text ) ).Rows[ 0 ][ 0 ].ToString();
                    else txtEntNo.Text = txtStartNo.Text;
                    // With e-invoicing numbering that starts from one, the serial is taken from
                    // LastDocSerial for the new internal ID and replaces the number chosen above.
                    if( Einvoice.IsDocStartFromOne() ) txtEntNo.Text = Einvoice.LastDocSerial( txtLastIntID.Text );
                    // The document name is the prefix, then the book number, a slash and the entry
                    // number. Example: prefix PO, book 3, entry 37 gives PO3/37.
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    // Inserts the header row with "no" and the numbering fields. The update call
                    // further down then writes the project, store, account, seller and tax values
                    // for the same document.
                    acc.add_PurchasOrder_no( Convert.ToInt32( txtEntNo.Text ), dtpDate.Value, txtRemarks.Text, txtDoc.Text,
                                          Convert.ToInt32( txtBookNo.Text ), "no", Convert.ToInt32( txtLastIntID.Text ),
                                          txtBookName.Text, txtStartNo.Text );
                    enable_btn();
                    call_balance();
                    try {
                        // The record count of the book becomes the shown position, so the new
                        // order appears as the last one; if the query fails, the position shows 1.
                        txtPosition.Text = acc.get_last_PurchasOrder_no( Convert.ToInt32( txtBookNo.Text ) ).Rows.Count
                                                  .ToString();
                    }
                    catch {
                        txtPosition.Text = "1";
                    }
                    // Position entry and back/next are disabled while the new record is in edit
                    // mode, so the user cannot leave it unsaved by navigating.
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    acc.update_PurchasOrder_no( Convert.ToInt32( txtEntNo.Text ), dtpDate.Value, txtRemarks.Text,
                                             btnPrj.Text, txtDoc.Text, Convert.ToInt32( txtBookNo.Text ), txtSnum.Text,
                                             btnStor.Text, txtAccID.Text, "0", Item_orgin, txtSalerID.Text, lblTax.Text, chkTax1.Checked );
                    // The attachments panel is refreshed for the new document name only when it is
                    // visible.
                    if( tabControl2.Visible ) {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the owner settings and disables all navigation. When not editing, load()
        /// rebuilds the whole view; in edit mode only the column options are reread, so unsaved
        /// lines stay in the grid.
        /// </summary>
        private void btnReload_Click( object sender, EventArgs e )
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if( edit == 0 ) load();
            else read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col( DGV_voucher, 0 );
        }

        /// <summary>
        /// Renumbers the current book. An empty or blank document name stops the method and puts
        /// focus back on that box.
        /// </summary>
        private void btnSort_Click( object sender, EventArgs e )
        {
            if( string.IsNullOrEmpty( txtDocName.Text.Trim() ) ) {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtDocName.Focus();
                return;
            }
            set_optons();
            // Passes one less than the start number; with a start of 100 the value handed to
            // sort_PurchasOrder_no is 99.
            int recordNum = Convert.ToInt32( txtStartNo.Text ) - 1;

            // Renumbering is refused while book.recycle() returns any rows.
            if( book.recycle().Rows.Count > 0 ) {
                frmOK.get_Ok.lblText.Text =
                    "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if( frmTowBtn.get_TowBtn.select == 1 ) {
                acc.sort_PurchasOrder_no( Convert.ToInt32( txtBookNo.Text ), recordNum );
                frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
                // After a confirmed renumber, the reload click refreshes the display with the new
                // numbers.
                btnReload.PerformClick();
            }

        }

        /// <summary>
        /// Checks the book's sequence. Nothing happens when no orders are loaded, or when the check
        /// query returns no row or an empty first value. Otherwise columns 0 and 1 of its first row
        /// are compared as 64-bit integers: if they differ the sequence is reported as broken
        /// (red), and if they are equal it is reported as sound (black).
        /// </summary>
        private void btnChkSort_Click( object sender, EventArgs e )
        {
            if( dt.Rows.Count == 0 ) return;
            int chk = 0;
            if( acc.chck_PurchasOrder_sort( txtBookNo.Text ).Rows.Count==0 || acc.chck_PurchasOrder_sort( txtBookNo.Text ).Rows[ 0 ][ 0 ].ToString() == string.Empty ) return;
            if( Convert.ToInt64( acc.chck_PurchasOrder_sort( txtBookNo.Text ).Rows[ 0 ][ 0 ].ToString() ) !=
                Convert.ToInt64( acc.chck_PurchasOrder_sort( txtBookNo.Text ).Rows[ 0 ][ 1 ].ToString() ) ) chk = 1;
            if( chk == 1 ) {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if( chk == 0 ) {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the shown order. It is blocked by the command "19", action 4 check, by read-only
        /// users, and when ChkDocRes returns a row, whose column 0 names the device holding the
        /// record.
        /// </summary>
        private void btnDelete_Click( object sender, EventArgs e )
        {
            if( gen.UserCmdMsg("19", 4 ) ) return;
            if( Convert.ToBoolean( gen.chech_admin_user( Properties.Settings.Default.User ).Rows[ 0 ][ 4 ].ToString() ) ) {
                frmOK.get_Ok.lblText.Text =
                    "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if( gen.ChkDocRes( txtLastIntID.Text, "PurchasOrder" ).Rows.Count > 0 ) {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " +
                                            gen.ChkDocRes( txtLastIntID.Text, "PurchasOrder" ).Rows[ 0 ][ 0 ].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف طلبية الشراء الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if( frmTowBtn.get_TowBtn.select == 1 ) {
                // The header and the detail lines are both sent to the recycle bin by document
                // name; nothing is removed for good here.
                acc.sent_PurchasOrder_no_to_recycle( txtDoc.Text );
                acc.sent_PurchasOrder_deteles_to_recycle( txtDoc.Text );
                // The position moves back one and the book's list is reread. If the first record
                // was deleted while others remain, the position is clamped back to the first one.
                position = position - 1;
                txtPosition.Text = ( position + 1 ).ToString();
                dt = acc.get_last_PurchasOrder_no( Convert.ToInt32( txtBookNo.Text ) );
                if( position < 0 && dt.Rows.Count > 0 ) { position = 0; txtPosition.Text = "1"; }
                // The recycle button's icon is chosen by whether gen.recycle() returns any rows.
                if( gen.recycle().Rows.Count > 0 )
                    frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;
                // Once no record is left, the display is clamped to 1 and the
                // actions that need a current record are disabled.
                if( Convert.ToInt32( txtPosition.Text ) <= 0 ) {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                }
                if( position > 0 ) {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // These two tests both compare the shown position with Count minus 1. When they
                // are equal, both pass and the later one leaves Next and Last enabled. Example: 5
                // rows with position 3 shows 4, and 4 equals 4.
                if( Convert.ToInt32( txtPosition.Text ) >= dt.Rows.Count - 1 ) {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if( Convert.ToInt32( txtPosition.Text ) <= dt.Rows.Count - 1 ) {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Back and First are enabled above when position is positive and disabled here at
                // position 0, so the final state follows the new position.
                if( position == 0 ) {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                try {
                    // Reloads the header and lines at the new position; errors such as an empty
                    // book are ignored.
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// A double-click on a column header (RowIndex -1) opens the column search tool for that
        /// column. Columns 4 to 7 are flagged as numeric, and read-only columns get enable_replace
        /// set to 1. Any open instance is closed first, so only one exists, and the new one is
        /// shown modeless with this form as owner.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick( object sender, DataGridViewCellMouseEventArgs e )
        {
            if( e.RowIndex == -1 ) {
                int selectedCol = DGV_voucher.Columns[ e.ColumnIndex ].Index;
                frmColumnsSearch c = new frmColumnsSearch();
                if( selectedCol == 4 || selectedCol == 5 || selectedCol == 6 || selectedCol == 7 )
                    c.isNum = true;
                if( DGV_voucher.Columns[ selectedCol ].ReadOnly ) c.enable_replace = 1;
                c.lblColName.Text = DGV_voucher.Columns[ selectedCol ].Name;
                c.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) c.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                c.col = DGV_voucher.Columns[ e.ColumnIndex ].Index;
                Form frm = Application.OpenForms[ "frmColumnsSearch" ];
                if( frm != null ) frm.Close();
                c.Show( this );
            }
        }

        /// <summary>
        /// Works only in edit mode. It appends a row to dt1 and rebinds it, then puts the caret in
        /// column 1 of row Count minus 2, the row just before the grid's last row. Row numbers and
        /// the balance are recomputed after the add.
        /// </summary>
        private void btnAddNewRow_Click( object sender, EventArgs e )
        {
            if( edit == 1 ) {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                DGV_voucher.CurrentCell = DGV_voucher[ 1, DGV_voucher.Rows.Count - 2 ];
                row_num( DGV_voucher );
                call_balance();
                DGV_voucher.Focus();
            }
        }

        /// <summary>
        /// Nothing happens when the grid holds a single row. The grid's last row is skipped during
        /// the loop.
        /// </summary>
        private void btnDelRow_Click( object sender, EventArgs e )
        {
            if( DGV_voucher.Rows.Count == 1 ) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if( frmTowBtn.get_TowBtn.select == 0 )
                return;
            try {
                foreach( DataGridViewRow dr in DGV_voucher.SelectedRows ) {
                    if( dr.Index == DGV_voucher.Rows.Count - 1 )
                        continue;
                    DGV_voucher.Rows.Remove( dr );
                }
                row_num( DGV_voucher );
            }
            catch {
            }
            ( (DataTable)DGV_voucher.DataSource ).AcceptChanges();
        }

        /// <summary>
        /// Fills the current cell from the nearest non-empty cell above it in the same column.
        /// Example: caret on row 5, rows 4 and 3 empty and row 2 filled: selectedRow drops to 3 and
        /// row 2's value is copied. In column 1, column 2 is copied along with it. Errors, such as
        /// reaching the top row, are ignored.
        /// </summary>
        private void btnDuplicate_Click( object sender, EventArgs e )
        {
            try {
                if( edit == 1 ) {
                    int selectedRow = DGV_voucher.CurrentCell.RowIndex;
                    int selectedcol = DGV_voucher.CurrentCell.ColumnIndex;
                    for( int i = 0; i < DGV_voucher.Rows.Count; i++ ) {
                        if( DGV_voucher.Rows[ selectedRow - 1 ].Cells[ selectedcol ].Value.ToString() == string.Empty )
                            selectedRow--;
                    }
                    DGV_voucher.CurrentRow.Cells[ selectedcol ].Value =
                        DGV_voucher.Rows[ selectedRow - 1 ].Cells[ selectedcol ].Value;
                    if( selectedcol == 1 ) {
                        DGV_voucher.CurrentRow.Cells[ selectedcol ].Value =
                            DGV_voucher.Rows[ selectedRow - 1 ].Cells[ selectedcol ].Value;
                        DGV_voucher.CurrentRow.Cells[ selectedcol + 1 ].Value =
                            DGV_voucher.Rows[ selectedRow - 1 ].Cells[ selectedcol + 1 ].Value;
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Copies the current cell's value to the same column of every row below it, down to the
        /// grid's last row. This acts only in edit mode, but CurrentCell is read before the try.
        /// </summary>
        private void btnDuplicateAll_Click( object sender, EventArgs e )
        {
            int selectedRow = DGV_voucher.CurrentCell.RowIndex;
            int selectedcol = DGV_voucher.CurrentCell.ColumnIndex;
            try {
                if( edit == 1 ) {
                    for( int i = selectedRow + 1; i < DGV_voucher.RowCount; i++ )
                        DGV_voucher.Rows[ i ].Cells[ selectedcol ].Value =
                            DGV_voucher.Rows[ selectedRow ].Cells[ selectedcol ].Value;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Inserts a blank line at the caret. A row is appended to dt1, then every row from the end
        /// down to the caret row's neighbour is shifted one step down as formatted strings. The
        /// caret row is then blanked: column 12 gets false, the other columns get an empty string,
        /// and column 0 is left for row_num to refill.
        /// </summary>
        private void btnInertRow_Click( object sender, EventArgs e )
        {
            if( edit == 1 ) {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                int selectRow = DGV_voucher.CurrentCell.RowIndex;
                for( int i = DGV_voucher.RowCount - 1; i > selectRow; i-- ) {
                    for( int j = 0; j < DGV_voucher.Columns.Count; j++ ) {
                        DGV_voucher.Rows[ i ].Cells[ j ].Value =
                            DGV_voucher.Rows[ i - 1 ].Cells[ j ].FormattedValue.ToString();
                    }
                }
                for( int i = 1; i < DGV_voucher.Columns.Count; i++ ) {
                    if( i != 12 ) DGV_voucher.Rows[ selectRow ].Cells[ i ].Value = "";
                    if( i == 12 ) DGV_voucher.Rows[ selectRow ].Cells[ i ].Value = false;
                }
                row_num( DGV_voucher );
            }
        }

        /// <summary>
        /// Moves the selected line up in edit mode. row_num runs either way, and errors such as
        /// having no selected row are ignored.
        /// </summary>
        private void btnMoveUp_Click( object sender, EventArgs e )
        {
            try {
                if( edit == 1 ) row_up();
                row_num( DGV_voucher );
            }
            catch {
            }
        }

        /// <summary>
        /// Swaps every column value of the first selected row with the row above it. Selection then
        /// moves up too, so repeated clicks keep moving the same line. On the top row nothing
        /// changes.
        /// </summary>
        private void row_up()
        {
            if( DGV_voucher.SelectedRows[ 0 ].Index != 0 ) {
                for( int i = 0; i < DGV_voucher.Columns.Count; i++ ) {
                    object temp = DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index ].Value;
                    DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index ].Value =
                        DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index - 1 ].Value;
                    DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index - 1 ].Value = temp;
                }
                int selRow = DGV_voucher.SelectedRows[ 0 ].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[ selRow - 1 ].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of row_up. It stops at Count minus 2 so that no line is swapped with the grid's
        /// last row.
        /// </summary>
        private void row_down()
        {
            if( DGV_voucher.SelectedRows[ 0 ].Index != DGV_voucher.Rows.Count - 2 ) {
                for( int i = 0; i < DGV_voucher.Columns.Count; i++ ) {
                    object temp = DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index ].Value;
                    DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index ].Value =
                        DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index + 1 ].Value;
                    DGV_voucher[ i, DGV_voucher.SelectedRows[ 0 ].Index + 1 ].Value = temp;
                }
                int selRow = DGV_voucher.SelectedRows[ 0 ].Index;
                DGV_voucher.ClearSelection();
                DGV_voucher.Rows[ selRow + 1 ].Selected = true;
            }
        }

        /// <summary>
        /// Moves the selected line down in edit mode and then renumbers the rows, with errors
        /// ignored.
        /// </summary>
        private void btnMoveDown_Click( object sender, EventArgs e )
        {
            try {
                if( edit == 1 ) row_down();
                row_num( DGV_voucher );
            }
            catch {
            }
        }

        /// <summary>
        /// The delete menu item reuses btnDelRow so the confirmation prompt also applies.
        /// </summary>
        private void toolStripMenuItem1_Click( object sender, EventArgs e )
        {
            btnDelRow.PerformClick();
        }

        /// <summary>
        /// colIndex stays 0 when there is no current cell. The row-operations menu opens only on a
        /// right-click in edit mode, on column 0, with full-row selection. The cell menu opens on a
        /// right-click on any other column whether or not editing is on.
        /// </summary>
        private void dataGridView1_MouseClick( object sender, MouseEventArgs e )
        {
            int colIndex = 0;
            try {
                colIndex = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch {
            }
            if( e.Button == MouseButtons.Right && edit == 1 && colIndex == 0 &&
                DGV_voucher.SelectionMode == DataGridViewSelectionMode.FullRowSelect ) {
                contextMenuStrip1.Show( Cursor.Position );
            }
            if( DGV_voucher.Rows.Count == 0 ) return;
            if( e.Button == MouseButtons.Right && colIndex != 0 ) {
                contextMenuStrip2.Show( Cursor.Position );
            }
        }

        /// <summary>
        /// Context menu items delegate to their buttons, so the edit-mode checks in those handlers
        /// still apply.
        /// </summary>
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click( object sender, EventArgs e )
        {
            btnInertRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click( object sender, EventArgs e )
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click( object sender, EventArgs e )
        {
            btnMoveDown.PerformClick();
        }

        /// <summary>
        /// When editing, closing asks for confirmation. Any answer other than select 1 cancels the
        /// close. Confirming resets edit to 0, so a second close event does not ask again.
        /// </summary>
        private void frmSalesOrder_FormClosing( object sender, FormClosingEventArgs e )
        {
            set_optons();
            if( edit == 1 ) {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if( frmTowBtn.get_TowBtn.select != 1 ) e.Cancel = true;
                else edit = 0;
            }
        }
        
        /// <summary>
        /// Hands the live grid and the form title to the export dialog.
        /// </summary>
        private void btnExportToExel_Click( object sender, EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel c = new frmExportToExel();
            c.dgv = DGV_voucher;
            c.titl = this.Text;
            c.ShowDialog();
        }


        /// <summary>
        /// The import menu is placed beside the button, using the button's width for both the X and
        /// Y offsets.
        /// </summary>
        private void btnEmportFromExel_Click( object sender, EventArgs e )
        {
            contextMenuImprtExel.Show( btnEmportFromExel,
                                   new Point( btnEmportFromExel.Width, btnEmportFromExel.Width ) );
        }

        /// <summary>
        /// Lists the attachments of the current document name.
        /// </summary>
        private void button1_Click( object sender, EventArgs e )
        {
            frmGetAttachVoucher c = new frmGetAttachVoucher();
            c.doc = txtDoc.Text;
            c.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            c.ShowDialog();
        }

        /// <summary>
        /// Adds an attachment keyed by document name, voucher type and internal ID. The panel is
        /// refreshed only when it is visible and the dialog reports that an attachment was
        /// appended.
        /// </summary>
        private void btnAddAttach_Click( object sender, EventArgs e )
        {
            frmAddAttachToVoucher c = new frmAddAttachToVoucher();
            c.Doc = txtDoc.Text;
            c.Voucher = "PurchasOrder";
            c.VoucherID = txtLastIntID.Text;
            c.ShowDialog();
            if( tabControl2.Visible && c.AttAppend ) {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Every user-started row deletion in the grid is cancelled, so lines are removed only
        /// through btnDelRow and its confirmation.
        /// </summary>
        private void dataGridView1_UserDeletingRow( object sender, DataGridViewRowCancelEventArgs e )
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Toggles the attachments panel. Showing it saves tabControl1's location and size, shrinks
        /// it to 60% of its width and shifts it right by 40%, and gives tabControl2 that 40%.
        /// Example: width 1000 at X 10 becomes width 600 at X 410 with a 400-wide panel. Hiding
        /// restores the saved values, which are captured only on show.
        /// </summary>
        private void btnSwtch_Click( object sender, EventArgs e )
        {
            if( IsShow == false ) {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;

                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                tabControl1.Size = new Size( Convert.ToInt32( tabW - tabW * .40 ), tabH );
                tabControl1.Location = new Point( tabxL - Convert.ToInt32( -( tabW * .40 ) ), tabyL );
                tabControl2.Size = new Size( Convert.ToInt32( tabW * .40 ), tabControl2.Height );
                tabControl2.Visible = true;
                IsShow = true;


                // DocNovigatAttach is hosted as a child form: with TopLevel off and docked to
                // fill, it can live inside tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size( tabControl2.Size.Width, tabControl2.Size.Height );
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add( DocNovigatAttach );
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col( DGV_voucher, 0 );
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                // Sets the tab page's horizontal scroll to 100 and relays it out after the resize.
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else {
                tabControl1.Size = new Size( tabW, tabH );
                tabControl1.Location = new Point( tabxL, tabyL );
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col( DGV_voucher, 0 );
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
            }
        }
    }
}
