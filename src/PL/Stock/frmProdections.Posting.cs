/*
 * Handles the freeze, delete, post, unpost and bulk-delete buttons of the production-order form,
 * and fills the two item grids from a group picker. Each action first checks the current user's
 * permission row from gen.chech_admin_user. Then it either shows a message through the shared
 * frmOK dialog, or asks for confirmation through frmTowBtn or a dedicated bulk dialog. Confirmed
 * changes go through acc and gen against the document number in txtDoc, and the form is then
 * refreshed. txtCloseBalance_Click can save the output grid through SaveTemp before summing costs
 * with Call_continue_jard, and writes the result into the first row of DGV_voucher1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

using ALTENIX.BL;

using System.Data.OleDb;
using System.Data.SqlClient;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        void btnFreez_Click(object sender, EventArgs e)
        {

            // This local dt1 hides the dt1 field used by the group-add handlers, so checking the
            // book here does not touch that grid's table.
            DataTable dt1 = new DataTable();
            dt1 = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
            // A book with no production documents has nothing to freeze, so the handler stops
            // before any permission check or message.
            if (dt1.Rows.Count == 0) return;

            // Column 4 of the user's permission row being true means read-only access, and that
            // blocks every change. The same check opens every handler in this file.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مرحل")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Anything other than the frozen text, except the posted text already excluded
                // above, is offered a freeze.
                if (lblPost.Text != "مجمّد")
                {
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                    if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The status is written to both the document header and its detail lines,
                        // so the two stay in the same state.
                        acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "مجمّد");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = System.Drawing.SystemColors.ControlDark;
                        dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                        // The return matters because lblPost was just set to the frozen text.
                        // Without it, the unfreeze block below would match at once and offer to
                        // undo the freeze.
                        return;
                    }
                }
                if (lblPost.Text == "مجمّد")
                {
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                    if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Unfreezing writes "غير مرحل" to the header and details, the same text
                        // the delete path writes.
                        acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                        dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                    }
                }
            }
        }
        void btnDelete_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "23" with value 4 cancels the delete
            // before any other check runs.
            if (gen.UserCmdMsg("23", 4)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "Prodection").Rows.Count > 0)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Prodection").Rows[0][0].ToString();
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مجمّد")
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text == "مرحل")
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                }
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الأمر الحالي";
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmTowBtn.get_TowBtn.ShowDialog();
                if (ALTENIX.PL.frmTowBtn.get_TowBtn.select == 1)
                {
                    // The document is flagged deleted first, then its header and detail rows are
                    // moved to the recycle store, then their status text is reset.
                    gen.setDocDeleted(txtDoc.Text, true);
                    acc.sent_Prodection_no_to_recycle(txtDoc.Text);
                    acc.sent_ent_detles_to_recycle(txtDoc.Text);
                    
                    acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");

                    position--;
                    txtPosition.Text = Convert.ToString(position + 1);
                    // Balances are recomputed after the move so the deleted document's quantities
                    // no longer count.
                    gen.update_all_balance();
                    dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    // The main form's recycle button image is switched according to whether
                    // gen.recycle() returns any rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                    else frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;

                    // When no record is left, the display resets to 1 and the record
                    // actions are disabled.
                    if (!(Convert.ToInt32(txtPosition.Text) > 0))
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
                    // The two next/last checks run in order, and the second wins where both match.
                    // Example: with 3 rows and txtPosition "2", the first disables the buttons
                    // because 2 is not below 2, then the second re-enables them because 2 is not
                    // above 2.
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

                    // The reload of header and details runs in an empty catch, so a failure there
                    // leaves the buttons as set above and no message appears.
                    try
                    {
                        
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }
                }
            }
        }

        void btnPost_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // This local dt hides the form's dt field, so the field is not refreshed here; the
                // reload at the end handles that.
                DataTable dt = new DataTable();
                dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;

                ALTENIX.PL.frmPostEnt frmPost = new ALTENIX.PL.frmPostEnt();
                frmPost.lblFrom1.Text = txtStartNo.Text;
                // The bulk range runs from txtStartNo to column 0 of the last row returned for the
                // book. Example: start 1 and a last row holding 57 give a range of 1 to 57.
                frmPost.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmPost.txtBookNo.Text = txtBookNo.Text;
                frmPost.lblVoucher.Text = "ترحيل جماعي لأوامر الانتاج";
                frmPost.voucher = "Prodection";
                frmPost.chkAll.Text = "ترحيل كامل الدفتر";
                // frmPostEnt reads act to choose between posting and unposting; the unpost handler
                // sets "unpost".
                frmPost.act = "post";
                frmPost.ShowDialog();
                // Only a confirmed dialog, select 1, triggers the balance update and the full
                // reload through btnReload.
                if (frmPost.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }
        void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dt = new DataTable();
                dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;

                ALTENIX.PL.frmPostEnt frmPost = new ALTENIX.PL.frmPostEnt();
                frmPost.lblFrom1.Text = txtStartNo.Text;
                frmPost.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmPost.txtBookNo.Text = txtBookNo.Text;
                frmPost.lblVoucher.Text = "الغاء ترحيل جماعي لأوامر الاخراج";
                frmPost.voucher = "Prodection";
                frmPost.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                frmPost.act = "unpost";
                frmPost.ShowDialog();
                if (frmPost.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }
        /// <summary>
        /// Bulk delete uses the same UserCmdMsg gate as single delete but has no separate
        /// permission column check beyond read-only.
        /// </summary>
        void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("23", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable dt = new DataTable();
                dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0) return;

                // frmDeleteGroup gets the same range fields as the post dialog but no act value.
                ALTENIX.PL.Voucher.frmDeleteGroup frmPost = new ALTENIX.PL.Voucher.frmDeleteGroup();
                frmPost.lblFrom1.Text = txtStartNo.Text;
                frmPost.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmPost.txtBookNo.Text = txtBookNo.Text;
                frmPost.lblVoucher.Text = "حذف جماعي لأوامر الانتاج";
                frmPost.voucher = "Prodection";
                frmPost.chkAll.Text = "حذف كامل الدفتر";
                frmPost.ShowDialog();
                if (frmPost.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }
            }
        }
        /// <summary>
        /// Reformats one numeric grid cell using the decimal-places pattern stored in Point_DT at
        /// column col. If the cell holds "00", the pattern becomes #,0.00 and 1234.5 turns into
        /// "1,234.50". A cell whose formatted text does not parse as a decimal is left unchanged.
        /// </summary>
        void Decimal_Point_AddGrp(int cell, int col, int row, DataGridView Dgv)
        {
            // EndEdit always commits a pending edit on DGV_voucher, whichever grid is passed in,
            // before the cell is read.
            DGV_voucher.EndEdit(); decimal ss;
            bool ok = decimal.TryParse(Dgv.Rows[row].Cells[cell].FormattedValue.ToString(), out ss); if (ok) Dgv.Rows[row].Cells[cell].Value = System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", System.Convert.ToDecimal(Dgv.Rows[row].Cells[cell].Value.ToString())));
        }
        void btnAddGroup_Click(object sender, EventArgs e)
        {
            int x = 0;
            ALTENIX.PL.frmLoadStockGrp frm = new ALTENIX.PL.frmLoadStockGrp();
            frm.ShowDialog();
            if (!(frm.select == 1)) return;
            Cursor.Current = Cursors.WaitCursor;
            // Every row whose column 1 is empty is selected and removed, except the grid's last
            // row, so new items are appended after the filled rows with no gaps.
            foreach (DataGridViewRow r in DGV_voucher.Rows) { r.Selected = false; }
            foreach (DataGridViewRow r in DGV_voucher.Rows) { if(r.Cells[1].FormattedValue.ToString()==string.Empty) r.Selected=true;}
            foreach (DataGridViewRow r in DGV_voucher.SelectedRows) {
                if (r.Index == DGV_voucher.Rows.Count - 1) { } else DGV_voucher.Rows.Remove(r);
            }
            (DGV_voucher.DataSource as DataTable).AcceptChanges();

            // Rows of dt1 are written at the same index x as DGV_voucher rows, so the table and
            // grid are expected to line up row for row.
            if (dt1.Rows.Count == 1) dt1.Rows.Add();
            // An extra empty row is added when the row just above the last already holds an item,
            // so index x below lands on an empty row.
            if (DGV_voucher.Rows[DGV_voucher.Rows.Count - 2].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty) dt1.Rows.Add();
            x = DGV_voucher.Rows.Count - 2;
            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                // Only loader rows whose checkbox column 0 reads true are copied; the others are
                // skipped without moving x.
                if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt1.Rows[x][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt1.Rows[x][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    // Quantity column 4 starts at "1" for each added item, and FNgetPrdUnits then
                    // fills the unit columns 3 to 6 for that row.
                    dt1.Rows[x][4] = "1";
                    str.FNgetPrdUnits(DGV_voucher.Rows[x].Cells[(int)col.ColItemCode].Value.ToString(), 1, DGV_voucher.Rows[x].Cells[(int)col.ColQty].FormattedValue.ToString(), DGV_voucher, x, 3, 4, 5, 6, 1);
                    // Price choice index 0 leaves the price alone. Any other index picks column
                    // index-1 of the item's first price row; for example, index 2 reads column 1.
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher.Rows[x].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[x].Cells[(int)col.ColItemCode].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    Decimal_Point_AddGrp(4, (int)ColType.PointAmount, x, DGV_voucher); Decimal_Point_AddGrp(5, (int)ColType.PointAmount, x, DGV_voucher);
                    // Amount cells 4 to 6 use the amount precision, while the price in cell 7 uses
                    // the precision from column 18 of Point_DT.
                    Decimal_Point_AddGrp(6, (int)ColType.PointAmount, x, DGV_voucher); Decimal_Point_AddGrp(7, 18, x, DGV_voucher);
                    x++;
                    // A fresh empty row is added after each item so the next checked item has a
                    // row at x.
                    dt1.Rows.Add();
                }
            }
            // Row numbers and totals are recomputed once after all items are in, not per item.
            row_num(DGV_voucher); call_balance(); DGV_voucher.Focus();
        }
        /// <summary>
        /// Mirrors btnAddGroup_Click for the second grid: DGV_voucher1 backed by dt2, with the item
        /// code read from column 1 and totals from call_balance1.
        /// </summary>
        void btnAddGroup1_Click(object sender, EventArgs e)
        {
            int x = 0;
            ALTENIX.PL.frmLoadStockGrp frm = new ALTENIX.PL.frmLoadStockGrp();
            frm.ShowDialog();
            if (!(frm.select == 1)) return;
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow r in DGV_voucher1.Rows) { r.Selected = false; }
            foreach (DataGridViewRow r in DGV_voucher1.Rows) { if (r.Cells[1].FormattedValue.ToString() == string.Empty) r.Selected = true; }
            foreach (DataGridViewRow r in DGV_voucher1.SelectedRows)
            {
                if (r.Index == DGV_voucher1.Rows.Count - 1) { } else DGV_voucher1.Rows.Remove(r);
            }
            (DGV_voucher1.DataSource as DataTable).AcceptChanges();

            if (dt2.Rows.Count == 1) dt2.Rows.Add();
            if (DGV_voucher1.Rows[DGV_voucher1.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty) dt2.Rows.Add();
            x = DGV_voucher1.Rows.Count - 2;
            for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(frm.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()))
                {
                    dt2.Rows[x][1] = frm.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                    dt2.Rows[x][2] = frm.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                    dt2.Rows[x][4] = "1";
                    str.FNgetPrdUnits(DGV_voucher1.Rows[x].Cells[1].Value.ToString(), 1, DGV_voucher1.Rows[x].Cells[(int)col1.Qty].FormattedValue.ToString(), DGV_voucher1, x, 3, 4, 5, 6, 1);
                    if (cmbDefultPrice.SelectedIndex != 0)
                    {
                        DGV_voucher1.Rows[x].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher1.Rows[x].Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }
                    Decimal_Point_AddGrp(4, (int)ColType.PointAmount, x, DGV_voucher1); Decimal_Point_AddGrp(5, (int)ColType.PointAmount, x, DGV_voucher1);
                    Decimal_Point_AddGrp(6, (int)ColType.PointAmount, x, DGV_voucher1); Decimal_Point_AddGrp(7, 18, x, DGV_voucher1);
                    x++;
                    dt2.Rows.Add();
                }
            }
            row_num(DGV_voucher1); call_balance1(); DGV_voucher1.Focus();
        }
        void txtCloseBalance_Click(object sender, EventArgs e)
        {
            call_balance();
            SideEntBlance();
            string chk="";
            // When column 10 of the store settings is true, the cost comes from saving the grid
            // and pricing each output line. Otherwise the value already held in amt4 is used.
            if(Convert.ToBoolean (str.get_storSetting().Rows[0][10]))
            {
              
                SaveTemp();
                chk = Call_continue_jard().ToString();
            }
            else chk= amt4;

            // The first row of the second grid gets the cost plus the debit total. Example: a cost
            // of 100 and a debit total of 20 give 120.
            DGV_voucher1.Rows[0].Cells[(int)col1.ColAmount].Value = Convert.ToDouble(chk) + Convert.ToDouble(txtDebitTotal1.Text);
            
            // The test adds amt4, not chk, to the debit total, so in the setting-driven path the
            // guard follows amt4 even when chk differs.
            if (Convert.ToDouble(amt4) + Convert.ToDouble(txtDebitTotal1.Text) != 0)
            {
                // Unit price is the total over the first row's quantity. Example: (100 + 20) / 4
                // gives 30. A quantity of 0 throws DivideByZeroException from the decimal
                // division, which is not caught here.
                if (DGV_voucher1.Rows[0].Cells[(int)col1.Qty].Value.ToString() != string.Empty) { DGV_voucher1.Rows[0].Cells[7].Value = (Convert.ToDecimal(chk) + Convert.ToDecimal(txtDebitTotal1.Text)) / Convert.ToDecimal(DGV_voucher1.Rows[0].Cells[(int)col1.Qty].Value.ToString()); }
                Decimal_Point(8, 18, DGV_voucher1);
                Decimal_Point(7, 18, DGV_voucher1);
                call_balance1();
            }

           
        }
        /// <summary>
        /// Colors the columns of DGV_voucher after each binding: all columns white, then every
        /// column after stopCol orange. Example: stopCol 3 on a 10-column grid makes columns 4 to 9
        /// orange. A stopCol of 0 turns the coloring off.
        /// </summary>
        void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < DGV_voucher.ColumnCount; i++)
            {
                DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                // Any exception clears stopCol, so later bindings return early and leave the
                // columns white.
                stopCol = 0;
            }
        }
        /// <summary>
        /// Replaces the stored detail lines of the current document with the rows now in
        /// DGV_voucher. The last grid row and rows with no item code are skipped. It runs before
        /// Call_continue_jard, which queries by the same txtDoc value.
        /// </summary>
        void SaveTemp()
        {

            // Existing lines are deleted first so the loop below does not add to earlier rows.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            string lastOP = "", StutsEntryDate="";
            // The op value is taken from the document's existing record when one exists, otherwise
            // from the latest op row. The lookup runs twice when it succeeds.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0) lastOP = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else lastOP = set1.get_last_op().Rows[0][0].ToString();
            int i = 0;
            while (i < DGV_voucher.Rows.Count - 1)
            {
                try
                {
                    StutsEntryDate = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                    // An empty cell 10 falls back to the text of btnStorExport.
                    if (StutsEntryDate == string.Empty) StutsEntryDate = btnStorExport.Text;
                    if (DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty) acc.add_Prodection_deteles(DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), StutsEntryDate, DGV_voucher.Rows[i].Cells[(int)col.ColQty].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), txtBookNo.Text, "", dtpDate.Value, lastOP, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), "", "", "", "", DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells["الرقم التسلسلي"].FormattedValue.ToString());

                }
                catch { }
                i++;
            }
        }
        /// <summary>
        /// Sums a continuing price for each output line that get_qty_out_Prodecion returns for
        /// txtDoc and ProdecicionSessionID. get_selected_rdb is called first, and select is then
        /// passed to every lookup. Example: two lines priced 10 and 2.5 return 12.5.
        /// </summary>
        decimal Call_continue_jard()
        {
            get_selected_rdb();
            DataTable dt = new DataTable(); decimal x = 0;
            dt = str.get_qty_out_Prodecion(txtDoc.Text, ProdecicionSessionID);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Lines whose lookup returns no rows add nothing. A lookup or conversion error
                    // skips the line through the empty catch. The lookup is run twice for each
                    // line that has a result.
                    if (str.get_pric_continue(select, dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), txtCostID.Text, dt.Rows[i][2].ToString()).Rows.Count > 0) x = x + Convert.ToDecimal(str.get_pric_continue(select, dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), txtCostID.Text, dt.Rows[i][2].ToString()).Rows[0][0].ToString());
                }
                catch { }
            }
            return x;
        }
        /// <summary>
        /// Same cell formatting as the other Decimal_Point_AddGrp overload, with the grid passed
        /// first. It also always commits edits on DGV_voucher rather than on Dgv.
        /// </summary>
        void Decimal_Point_AddGrp(DataGridView Dgv, int cell, int col, int row)
        {
            DGV_voucher .EndEdit();
            decimal ss;
            bool ok = decimal.TryParse(Dgv.Rows[row].Cells[cell].FormattedValue.ToString(), out ss);
            if (ok) Dgv.Rows[row].Cells[cell].Value = System.Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", System.Convert.ToDecimal(Dgv.Rows[row].Cells[cell].Value.ToString())));
        }
    }
}
