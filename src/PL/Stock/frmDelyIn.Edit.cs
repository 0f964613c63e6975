/*
 * Lets a user browse, create, duplicate and edit DelyIn vouchers that belong to a chosen book. The
 * field dt holds the header rows of the current book, and position indexes into it. Every
 * navigation handler sets position, then calls get_last_pruch_no followed by
 * get_last_pruch_deteles; that order matters because the lines are loaded by the ID the header
 * step writes to txtLastIntID. New, duplicate and edit set edit to 1 and call enable_btn, which
 * reserves the voucher for this machine. Leaving edit mode through btnExit_Click reloads dt and
 * calls Disable_btn, which releases the reservation.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace ALTENIX.PL.Stock
{
    public partial class frmDelyIn : Form
    {
        #region New Stock      

        /// <summary>
        /// Copies the dt row at position into the header controls, using fixed column indexes.
        /// Column 6 goes to txtLastIntID, which get_last_pruch_deteles then uses as its key. A
        /// position outside dt's rows throws on the first read; every caller in this form wraps the
        /// call in a try.
        /// </summary>
        public void get_last_pruch_no()
        {
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccName.Text = dt.Rows[position][9].ToString();
            txtSnum.Text = dt.Rows[position][11].ToString();
            // Only "True" or "False" text is read as a flag. An empty or unreadable cell clears
            // its checkbox.
            try
            {
                chkTax1.Checked = TaxFlag(dt.Rows[position][16]);
                chkTax2.Checked = TaxFlag(dt.Rows[position][17]);
                chkTax3.Checked = TaxFlag(dt.Rows[position][18]);
                chkTax4.Checked = TaxFlag(dt.Rows[position][19]);
                chkTax5.Checked = TaxFlag(dt.Rows[position][20]);
            }
            catch
            {
            }
            // The tax value labels and lblTaxAmount get the raw cell text, with no number
            // formatting applied.
            lblTax1Value.Text = dt.Rows[position][21].ToString();
            lblTax2Value.Text = dt.Rows[position][22].ToString();
            lblTax3Value.Text = dt.Rows[position][23].ToString();
            lblTax4Value.Text = dt.Rows[position][24].ToString();
            lblTax5Value.Text = dt.Rows[position][25].ToString();
            lblTaxAmount.Text = dt.Rows[position][26].ToString();
            Item_orgin = dt.Rows[position][27].ToString();
            btnOrgin.Text = dt.Rows[position][28].ToString();
            // If column 27 is empty, Item_orgin becomes "1", so the field never stays blank.
            // btnOrgin still shows column 28 unchanged.
            if (Item_orgin == string.Empty) Item_orgin = "1";
            // The three status checks run in order, and a later one overrides an earlier one. For
            // example, column 14 "1" with column 15 "True" ends hidden, because the check at the
            // bottom runs last. If column 14 is neither "0" nor "1" and column 15 is not "True",
            // lblPost keeps the state left by the record shown before.
            if (dt.Rows[position][14].ToString() == "0")
            {
                lblPost.Visible = true; lblPost.Text = "تم الاستلام";
                lblPost.BackColor = System.Drawing.Color.SkyBlue;
            }
            if (dt.Rows[position][15].ToString() == "True")
            {
                lblPost.Visible = true;
                lblPost.Text = "تم اصدار فاتورة";
                lblPost.BackColor = System.Drawing.Color.Tan;
            }
            if (dt.Rows[position][14].ToString() == "1")
            {
                lblPost.Visible = false;
            }

            // The attachment pane is refreshed only while btnSwtch has it shown, so hidden panes
            // cause no attachment query.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// bool.TryParse ignores case and surrounding white space, so "true" and " True " both give
        /// true. A DBNull cell becomes empty text and gives false, as do "1" and "yes". A null
        /// value would throw inside ToString, and the caller's try catches it.
        /// </summary>
        private static bool TaxFlag(object value)
        {
            bool flag;
            return bool.TryParse(value.ToString(), out flag) && flag;
        }

        /// <summary>
        /// Rebuilds the grid from the detail rows stored under txtLastIntID. A blank row is always
        /// appended so the user has room to type. An empty voucher gets two extra blank rows first,
        /// so it shows three rows; a voucher with five lines shows six.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            // Clearing rows or columns of a grid that still has a DataSource can throw, so the
            // error is swallowed and rebinding goes on.
            try { DGV_voucher.Rows.Clear(); DGV_voucher.Columns.Clear(); }
            catch { }
            dt1 = acc.get_last_delyIn_deteles(txtLastIntID.Text);
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add(); dt1.Rows.Add(); row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // call_balance runs after binding, so the totals are worked out from the rows just
            // loaded, blank ones included.
            call_balance(); auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Jumps to the first record. txtPosition becomes "1" here, so the check below compares 1
        /// with 2 and always holds; Next and Last are therefore always re-enabled. Back and First
        /// are turned off only after the record has loaded.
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
                get_last_pruch_no(); get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// position is lowered before txtPosition is updated, so the text still holds the old
        /// number. For example, leaving record 3 gives position 1, and "3" &lt;= 3 holds, which
        /// re-enables Next and Last. If position drops below zero, the row read throws and the
        /// catch ends the handler.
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
                get_last_pruch_no(); get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Shows the shared go-to dialog; a select value of 0 means the user cancelled. The entered
        /// number is clamped to 1..dt.Rows.Count, and the buttons are set from the result. For
        /// example, with 10 rows an entry of 15 becomes "10", with Next and Last off, Back and
        /// First on, and position 9. Non-numeric text throws at the first conversion, so the record
        /// shown stays the same.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;

            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // The four checks run in sequence on the clamped text. For an entry of 0, the
                // first check sets "1", then 1 < count enables Next and Last, and the last check
                // leaves Back and First off.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                { btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1"; }
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                { txtPosition.Text = dt.Rows.Count.ToString(); btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no(); get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Resets mode to 0 before moving. position and the txtPosition number are each raised by
        /// one on their own, so they stay in step only if they were in step before. With 10 rows,
        /// reaching position 9 turns off Next and Last.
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
                get_last_pruch_no(); get_last_pruch_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last row, index count - 1. The check that follows always holds here, so
        /// Next and Last are always turned off. With an empty dt, position is -1 and the text is
        /// "0"; the row read then throws and the catch ends the handler.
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
                get_last_pruch_no(); get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        #endregion

        #region Button

        /// <summary>
        /// Hands the live grid and the form caption to the export dialog, which is shown modally.
        /// The wait cursor is set before the dialog opens.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel exrl = new frmExportToExel();
            exrl.dgv = DGV_voucher; exrl.titl = this.Text;
            exrl.ShowDialog();

        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Opens the import menu just beside the button; both offsets use the button's width.
            contextMenuImprtExel.Show(this.btnEmportFromExel, new Point(this.btnEmportFromExel.Width, this.btnEmportFromExel.Width));
        }

        /// <summary>
        /// Creates a new empty voucher. It first runs the permission gate (command "24", action 2),
        /// then the read-only flag in column 4 of the user row, then a non-empty document name. Any
        /// of these stops the handler before anything is written.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (gen.UserCmdMsg("24", 2))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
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

            edit = 1;
            // Column 12 of the owner row decides whether new vouchers get the current date or keep
            // the date already shown.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
            // Takes the next header ID from the database, which the detail rows will be keyed by.
            txtLastIntID.Text = acc.get_last_delyIn_ID().Rows[0][0].ToString();
            // When the book query returns 1, the book's start number is used instead. For example,
            // with a result of 1 and txtStartNo "100", the entry number is "100"; with a result of
            // 17, it is "17".
            if (Convert.ToInt32(acc.get_DelyIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1) txtEntNo.Text = acc.get_DelyIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else txtEntNo.Text = txtStartNo.Text;

            // When documents start from one, Einvoice.LastDocSerial replaces the number chosen
            // above.
            if (Einvoice.IsDocStartFromOne())
            {
                // if document start from one
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
            }


            // The document code joins name, book and number. For example, name "DI", book 3 and
            // entry 17 give "DI3/17".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // The header row is inserted right away, before any lines are typed, so its ID and
            // number are taken at once and the reload below can find it.
            acc.add_delyIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear(); txtSnum.Clear();

            try
            {
                DGV_voucher.Rows.Clear(); DGV_voucher.Columns.Clear();
            }
            catch { }
            DGV_voucher.DataSource = null;
            // dt is reloaded so the new header is part of navigation; txtPosition is then set to
            // the row count, which points at the last record.
            dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_delyIn_deteles(txtLastIntID.Text);
            // Ten blank rows give the user room to type lines into the new voucher.
            for (int i = 0; i < 10; i++) dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();

            try
            {
                // If the reload left dt unusable, the position falls back to "1".
                txtPosition.Text = dt.Rows.Count.ToString();
            }
            catch { txtPosition.Text = "1"; }


            call_balance();
            // enable_btn reserves the new voucher for this machine and switches the form into
            // editing state.
            enable_btn();

            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }

        }

        /// <summary>
        /// Puts the form into editing state. It first reserves the voucher through DocRes with true
        /// and shows this machine's name in lblRes. btnEdit_Click refuses to edit while ChkDocRes
        /// returns any row for the voucher ID, and Disable_btn lifts the reservation. Save and the
        /// row tools are enabled; navigation, New, Edit, Delete, Print and Export are disabled; the
        /// backgrounds turn white.
        /// </summary>
        private void enable_btn()
        {
            // This local Gen instance hides the form's gen field inside this method.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

            // --------------Lock Document-----------------
            gen.update_all_balance();
            // The label shows this machine's name, so users on this machine can see who holds the
            // reservation.
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            gen.DocRes(txtLastIntID.Text, "DelyIn", true);
            // -------------------------------------------

            btnOrgin.Enabled = true;
            btnAddGroup.Enabled = true;
            chkTax1.Enabled = true;
            chkTax2.Enabled = true;
            chkTax3.Enabled = true;
            chkTax4.Enabled = true;
            chkTax5.Enabled = true;
            txtAccID.Enabled = true;
            lblPost.Visible = false;
            btnDeleteAll.Enabled = false;
            txtAccID.Enabled = true;
            btnSearch.Enabled = true;
            txtSnum.Enabled = true; btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false; btnDuplicatVocher.Enabled = false;
            txtRemarks.Enabled = true; dtpDate.Enabled = true;
            btnSave.Enabled = true; btnEdit.Enabled = false; btnNew.Enabled = false;
            btnBook.Enabled = false; btnDelete.Enabled = false;
            btnDelRow.Enabled = true; btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true; btnNext.Enabled = false;
            btnBack.Enabled = false; txtPosition.Enabled = false;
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
            txtAccID.Focus();
        }

        /// <summary>
        /// Puts the shown voucher into edit mode. It checks, in order: permission (command "24",
        /// action 3), the read-only user flag, a reservation held by any machine, and whether the
        /// voucher belongs to a posted invoice. When blocked, the invoice number shown is taken
        /// from column 0 of the check's result.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (gen.UserCmdMsg("24", 3))
                return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (this.gen.ChkDocRes(this.txtLastIntID.Text, "DelyIn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = ("السند محجوز من قبل الجهاز " + this.gen.ChkDocRes(this.txtLastIntID.Text, "DelyIn").Rows[0][0].ToString());
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (this.acc.check_Cancel_delyIn_invoiced_to_edit(this.txtDoc.Text).Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = ("هذا السند جزء من الفاتورة رقم " + this.acc.check_Cancel_delyIn_invoiced_to_edit(this.txtDoc.Text).Rows[0][0].ToString() + " والفاتورة مرحلة حالياً");
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    if (DGV_voucher.Rows.Count == 0)
                    {
                        // Only dt1.Rows.Add() is inside the loop, so ten rows are added and the
                        // DataSource is assigned once afterwards.
                        for (int i = 0; i < 10; i++) dt1.Rows.Add(); DGV_voucher.DataSource = dt1;
                    }
                    // dt now holds the get_DelyIn_no result for the book; btnExit_Click reloads
                    // the header list with get_last_delyIn_no when editing ends.
                    dt = acc.get_DelyIn_no(Convert.ToInt32(txtBookNo.Text));

                    resize_dgv(DGV_voucher); row_num(DGV_voucher);
                    edit = 1; enable_btn(); write();
                }
            }
        }

        /// <summary>
        /// Lets the user pick a book. The current book number is saved to settings before the
        /// selector opens. A select value of 1 means a book was chosen. If BookPasswordRequr fails,
        /// the whole handler returns, including the button reset at the end.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmDelyInBook f = new frmDelyInBook();
            ALTENIX.Properties.Settings.Default.DelyInBook = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            f.ShowDialog();
            if (f.select == 1)
            {
                try
                {
                    //To Check If Password Entered
                    if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "DelyIn"))
                        return;

                    // Cells 0, 1 and 2 of the chosen row hold the book number, book name and start
                    // number.
                    txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true; btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true; btnAddAttach.Enabled = true;
                    // dt is loaded with the chosen book's headers before the positioning block
                    // below reads its count.
                    dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // Reached when reading the selection throws, for example when there is no
                    // current row. The selector is shown again, and any choice made there is seen
                    // only through f.select in the next block.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    f.ShowDialog();
                    btnNew.Enabled = false; btnEdit.Enabled = false;
                    btnDelete.Enabled = false; btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false; btnAddAttach.Enabled = false;
                }
            }

            try
            {
                // Moves to the last record of the book. An empty book gives position -1, and the
                // text becomes "1". The text equals the row count here, so Next and Last stay off.
                // For example, with 5 records: position 4, text "5", Back and First on, Next and
                // Last off.
                if (f.select == 1)
                {
                    btnBack.Enabled = false; btnNext.Enabled = false;
                    position = (dt.Rows.Count - 1);
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
            }
            catch { }


            // The action buttons follow whether the book has any header rows. An empty book also
            // clears the header fields and shows two blank lines.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true; btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true; btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false; btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false; btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                dt1.Rows.Clear(); dt1.Rows.Add(); dt1.Rows.Add(); call_balance();
                DGV_voucher.DataSource = dt1; lblPost.Visible = false;
                txtEntNo.Clear();
            }
        }

        /// <summary>
        /// Returns the form to browse state. It lifts this machine's reservation through DocRes
        /// with false and re-enables New, Edit, Delete, Print and Export. It locks the header
        /// fields and row tools and restores the ButtonFace background. The navigation buttons are
        /// not set here; callers set them.
        /// </summary>
        private void Disable_btn()
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();

            // --------------UnLock Document-----------------
            gen.update_all_balance();
            btnOrgin.Enabled = false; lblRes.Visible = false; gen.DocRes(txtLastIntID.Text, "DelyIn", false);
            // ----------------------------------------------

            btnAddGroup.Enabled = false;
            chkTax1.Enabled = false;
            chkTax2.Enabled = false;
            chkTax3.Enabled = false;
            chkTax4.Enabled = false;
            chkTax5.Enabled = false;
            txtAccID.Enabled = false;
            btnDeleteAll.Enabled = true;
            txtSnum.Enabled = false;
            btnSearch.Enabled = false;
            txtSnum.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            btnDuplicatVocher.Enabled = true;
            txtEntNo.Enabled = false; txtRemarks.Enabled = false; dtpDate.Enabled = false;
            btnSave.Enabled = false; btnNew.Enabled = true; btnDelete.Enabled = true;
            txtPosition.Enabled = true; btnEdit.Enabled = true; btnBook.Enabled = true;
            btnDelRow.Enabled = false; btnDuplicate.Enabled = false; btnInertRow.Enabled = false;
            btnPrint.Enabled = true; btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false;
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPrintGroup.Enabled = true;
        }

        /// <summary>
        /// In edit mode, asks whether to discard changes. On yes, it reloads dt and calls read()
        /// and Disable_btn, then recomputes navigation from txtPosition. The form stays open and
        /// edit goes back to 0, so a second click closes it. On no, nothing changes.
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
                    dt = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    // The two checks overlap, and the second wins. With 5 rows: text "3" enables
                    // Next; "4" first disables and then re-enables it; "5" leaves it disabled.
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
                    return;
                }
            }
            else Close();
        }

        /// <summary>
        /// Creates a copy of the shown voucher. The header fields and grid lines on screen are
        /// kept, while a new ID, entry number and document code are assigned. Unless
        /// IsSimpyfiedEddition is true, a book must be chosen and cancelling stops the handler; in
        /// the simplified edition the current book is kept.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("24", 2))
                return;
            set_optons();

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (!gen.IsSimpyfiedEddition())
                {
                    frmDelyInBook f = new frmDelyInBook();
                    f.ShowDialog();

                    try
                    {
                        if (f.select == 1)
                        {
                            //To Check If Password Entered
                            if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "DelyIn"))
                                return;

                            txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            read_option();
                            read_col_option();
                        }
                    }
                    catch { }
                    if (f.select == 0) return;
                }
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                edit = 1;
                // write() runs before the new ID is fetched, so the editor state is set up while
                // the copied lines are still on screen.
                write(); txtLastIntID.Text = acc.get_last_delyIn_ID().Rows[0][0].ToString();
                if (Convert.ToInt32(acc.get_DelyIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1) txtEntNo.Text = acc.get_DelyIn_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else txtEntNo.Text = txtStartNo.Text;
                if (Einvoice.IsDocStartFromOne())
                {
                    // if document start from one
                    txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                }
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;

                // Inserts the copied header at once, carrying over the remarks shown, with the
                // same arguments as btnNew_Click.
                acc.add_delyIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                enable_btn(); call_balance();

                try
                {
                    // The position is set to the book's header count, pointing at the new last
                    // record; dt itself is not reloaded here.
                    txtPosition.Text = acc.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                }
                catch { txtPosition.Text = "1"; }

                txtPosition.Enabled = false; btnNext.Enabled = false; btnBack.Enabled = false;

                if (tabControl2.Visible)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Searches the whole control tree under control and returns every descendant whose runtime
        /// type is exactly type; subclasses do not match and the root is excluded. Deeper
        /// descendants come before direct children. The result is evaluated lazily, each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(_ => GetAll(_, type)).Concat(controls)
                .Where(_ => _.GetType() == type);
        }

        /// <summary>
        /// Opens the add-attachment dialog for this voucher's code and ID. The pane is refreshed
        /// only when it is visible and the dialog reports that something was added.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher f = new frmAddAttachToVoucher();
            f.Doc = txtDoc.Text;
            f.Voucher = "Dely";
            f.VoucherID = txtLastIntID.Text;
            f.ShowDialog();
            if (tabControl2.Visible)
            {
                if (f.AttAppend)
                {
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
            }
        }

        /// <summary>
        /// Opens a viewer listing the attachments stored under the current document code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher f = new frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Toggles the attachment pane. Showing it saves tabControl1's geometry, then shrinks its
        /// width by 40% and moves it right by the same amount. For example, width 1000 at x 10
        /// becomes width 600 at x 410, and tabControl2 gets width 400. Hiding restores the saved
        /// geometry.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                // --------
                tabControl1.Size = new System.Drawing.Size(Convert.ToInt32(tabW - (tabW * 0.40)), tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.40)), tabyL);

                tabControl2.Size = new System.Drawing.Size(Convert.ToInt32(tabW * 0.40), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                //---------
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;

                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Uses the geometry saved on the last show; IsShow makes sure a show always runs
                // before this branch.
                tabControl1.Size = new System.Drawing.Size(tabW, tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false; IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;
            }
        }

        #endregion

        /// <summary>
        /// A date picker showing "00/00/0000" or nothing is reset to the current time, so later
        /// code always reads a real date.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// DoEvents lets pending paint messages run before the slower data load. Without column 5
        /// of the command "24" permission row, tabPage3 is given a new parent: an unseen
        /// TabControl. That removes the page from tabControl1.
        /// </summary>
        private void frmDelyIn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();

            //-----Date Validate-----
            dateTextValidate(dtpDate);

            Load1();
            auto_size_col(DGV_voucher, 0);
            //-----------------------
            TabControl tp = new TabControl();
            if (Convert.ToBoolean(gen.getUserSecureCmdPermission("24").Rows[0][5].ToString()) == false)
            {
                tabPage3.Parent = tp; tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Reloads the tax table from the main form and the owner row, and turns off all navigation
        /// buttons. When not editing, it fully reloads with Load1. While editing, only the column
        /// options are read again, so the lines being typed are kept.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            taxDT = frmMain.get_main.taxDT;
            Point_DT = gen.get_owner();
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0) Load1();
            else read_col_option();
            tabControl1.SelectedIndex = 0; auto_size_col(DGV_voucher, 0);
        }
    }
}
