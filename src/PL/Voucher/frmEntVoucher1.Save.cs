/*
 * Saves a journal voucher held in the DGV_voucher grid, starts new vouchers and supports cell
 * editing on the same form. btnSave_Click checks operation limits, licence and document name, then
 * call_save starts a BackgroundWorker whose DoWork runs save back on the UI thread while the
 * loading form is shown modally. save clears and rewrites the document's lines, validates the
 * rows, and posts only when no row failed and call_balance returns zero; Disable_btn then puts the
 * form in view mode. The edit field ties the parts together: btnNew_Click sets it to 1, save sets
 * it to 0, and dataGridView1_CellEndEdit acts only while it is nonzero.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using CompleteDateTimePicker;
using System.Drawing;


#pragma warning disable CS0168       // Variable _ is declared but never used
#pragma warning disable CS0219       // Variable _ is assigned but its value is never used
#pragma warning disable CS0612       // _ is Obsolete
#pragma warning disable CS0618       // _ is Obsolete

namespace ALTENIX.PL.Voucher
{
    public partial class frmEntVoucher1 : Form
    { 
        private void save()
        {
            // When no current journal row exists the value stays empty and CalCardValidate
            // receives an empty string.
            string journalNo = "";
            // Read before delete_ent_for_update removes this document's lines, so journalNo holds the
            // value as stored before this save. It is passed to CalCardValidate after the rows are
            // rewritten.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();            
            Cursor.Current = Cursors.WaitCursor;
            DateTime k;
            string o = "";
            string ch = "";
            // p and r hold the grid indexes of the two columns matched by header text below; 0
            // means not found, so a matching column at index 0 would never be read.
            int p = 0,mm=0;
            int r = 0;
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            int i;
            string out45 = "0", out46 = "0", out4 = "", out5 = "", out7 = "", out8 = "", out9 = "", out10 = "";
            // Reset on every save, so a warning silenced in an earlier save is shown again, and
            // error reflects only rows of this save.
            ContWarnning = 0; ContWarnning1 = 0; error = 0;
            // out8 comes from the existing operation record when the document has one, otherwise
            // from the last operation overall; the same value goes into every detail record
            // written below.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                out8 = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                out8 = set1.get_last_op().Rows[0][0].ToString();
            // Runs after out8 is read and before the loop adds detail records, so out8 reflects
            // the stored document and every line of this save is added after this clearing step.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            // The header is rewritten with flag "1" here; only the balanced-and-posted branch near
            // the end rewrites it with "0", so a save that stops early leaves "1" in place.
            acc.update_ent_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
           Convert.ToInt32(txtBookNo.Text), "1", txtSno.Text);

            int chx = 0;
            // Scans every column, so p and r end up at the last column whose name matches; they
            // feed out5 and out7 for every row.
            for (chx = 0; chx < DGV_voucher.Columns.Count; chx++)
            {
                if (DGV_voucher.Columns[chx].Name == "ر/مـ/ الكلفة") p = chx;
                if (DGV_voucher.Columns[chx].Name == "المشروع") r = chx;
            }
            
            // Maximum is the row count less one, matching the loop bound below that leaves out the
            // last grid row.
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
             // The last grid row is left out; each other row is handled on its own, and an
             // exception inside the try block goes to the catch below without stopping the loop.
             for (mm = 0; mm < DGV_voucher.RowCount - 1; mm++)
             {
                 // This call sits before the row's try block, so an exception here, such as a null
                 // Value in cell 26 or 27, is not handled per row and leaves save through
                 // worker_DoWork's catch.
                 crn.updateCrruncyEqInEnt(DGV_voucher.Rows[mm].Cells[26].Value.ToString(), DGV_voucher.Rows[mm].Cells[27].Value.ToString());
                // Two fixed labels in cell 21 become the codes "1" and "2"; any other text is
                // passed on unchanged in o.
                o = DGV_voucher.Rows[mm].Cells[21].FormattedValue.ToString();
                if (o == "سلعة") o = "1";
                if (o == "خدمة") o = "2";
                if (tax.get_item_orgin_inEnt(DGV_voucher.Rows[mm].Cells[22].FormattedValue.ToString()).Rows.Count > 0)
                    ch = tax.get_item_orgin_inEnt(DGV_voucher.Rows[mm].Cells[22].FormattedValue.ToString()).Rows[0][0].ToString();
                // The header date replaces the line date whenever chkDate is unchecked or the cell
                // text does not parse as a date. Writing back into cell 25 also lets the
                // Convert.ToDateTime calls below read a valid date.
                if (!DateTime.TryParse(DGV_voucher.Rows[mm].Cells[25].FormattedValue.ToString(), out k) || !chkDate.Checked)
                DGV_voucher.Rows[mm].Cells[25].Value = dtpDate.Value;
                try
                {
                     out45 = DGV_voucher.Rows[mm].Cells[1].FormattedValue.ToString();
                     out46 = DGV_voucher.Rows[mm].Cells[2].FormattedValue.ToString();
                     out4 = DGV_voucher.Rows[mm].Cells[5].FormattedValue.ToString();
                    // out5 and out7 are filled only when the matching column was found; otherwise
                    // they keep their empty initial value.
                    if (p != 0) out5 = DGV_voucher.Rows[mm].Cells[p].FormattedValue.ToString();
                    if (r != 0) out7 = DGV_voucher.Rows[mm].Cells[r].FormattedValue.ToString();
                    out45 = out45.Trim(); out46 = out46.Trim(); out4 = out4.Trim();
                    if (out45 == string.Empty) out45 = "0";
                    if (out46 == string.Empty) out46 = "0";
                    // Each nonzero amount column yields its own detail record: column 2 goes in as
                    // the third numeric argument with 0 as the second, column 1 the other way
                    // round. Example: cell 1 "250" and cell 2 "" give out45 "250" and out46 "0",
                    // so only the second call runs, with 250 and 0. A row with both amounts
                    // produces two records, column 2's first.
                    if (Convert.ToDouble(out46) != 0)
                        acc.add_ent_deteles(Convert.ToString(DGV_voucher.Rows[mm].Cells[3].Value.ToString()), 0, Convert.ToDouble(out46), out4,
                     txtDoc.Text, Convert.ToDateTime(DGV_voucher.Rows[mm].Cells[25].FormattedValue.ToString()), lblPost.Text, txtEntNo.Text, txtLastIntID.Text,
                     "no", out5, out7, out9, DGV_voucher.Rows[mm].Cells[10].Value.ToString(), DGV_voucher.Rows[mm].Cells[12].Value.ToString(),
                     DGV_voucher.Rows[mm].Cells[19].Value.ToString(), DGV_voucher.Rows[mm].Cells[16].Value.ToString(),
                     DGV_voucher.Rows[mm].Cells[13].Value.ToString(), DGV_voucher.Rows[mm].Cells[14].Value.ToString(),
                     DGV_voucher.Rows[mm].Cells[15].Value.ToString(), txtBookNo.Text, out8, DGV_voucher.Rows[mm].Cells[18].Value.ToString(),

                     DGV_voucher.Rows[mm].Cells[20].FormattedValue.ToString(), o, ch, DGV_voucher.Rows[mm].Cells[23].FormattedValue.ToString(),
                      DGV_voucher.Rows[mm].Cells[24].FormattedValue.ToString(), txtSno.Text, DGV_voucher.Rows[mm].Cells[26].Value.ToString(), DGV_voucher.Rows[mm].Cells[27].Value.ToString()
                     , DGV_voucher.Rows[mm].Cells[28].Value.ToString(), DGV_voucher.Rows[mm].Cells[29].Value.ToString(), DGV_voucher.Rows[mm].Cells[30].Value.ToString());

                    if (Convert.ToDouble(out45) != 0)
                        acc.add_ent_deteles(Convert.ToString(DGV_voucher.Rows[mm].Cells[3].Value.ToString()), Convert.ToDouble(out45), 0, out4,
                            txtDoc.Text, Convert.ToDateTime(DGV_voucher.Rows[mm].Cells[25].FormattedValue.ToString()), lblPost.Text, txtEntNo.Text, txtLastIntID.Text,
                             "no", out5, out7, out10, DGV_voucher.Rows[mm].Cells[10].Value.ToString(), DGV_voucher.Rows[mm].Cells[12].Value.ToString(),
                             DGV_voucher.Rows[mm].Cells[19].Value.ToString(), DGV_voucher.Rows[mm].Cells[16].Value.ToString(),
                             DGV_voucher.Rows[mm].Cells[13].Value.ToString(), DGV_voucher.Rows[mm].Cells[14].Value.ToString(),
                             DGV_voucher.Rows[mm].Cells[15].Value.ToString(), txtBookNo.Text, out8, DGV_voucher.Rows[mm].Cells[18].Value.ToString(),

                             DGV_voucher.Rows[mm].Cells[20].FormattedValue.ToString(), o, ch, DGV_voucher.Rows[mm].Cells[23].FormattedValue.ToString(),
                              DGV_voucher.Rows[mm].Cells[24].FormattedValue.ToString(), txtSno.Text, DGV_voucher.Rows[mm].Cells[26].Value.ToString(), DGV_voucher.Rows[mm].Cells[27].Value.ToString()
                             , DGV_voucher.Rows[mm].Cells[28].Value.ToString(), DGV_voucher.Rows[mm].Cells[29].Value.ToString(), DGV_voucher.Rows[mm].Cells[30].Value.ToString());

                       // Progress advances only for rows that finish without an exception.
                       frmLoading1.get_loading.progressBar1.Value = mm;
                       frmLoading1.get_loading.lblCounter.Text = mm.ToString();
                       frmLoading1.get_loading.Update();
                }
                catch
                {
                    // The two dialogs appear for the first failing row and each later one until
                    // the user gives any answer other than select 1 on the continue prompt; then
                    // ContWarnning stays 1 and later failures are silent for the rest of this
                    // save.
                    if (ContWarnning == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (mm + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) { ContWarnning = 1; }                        
                    }
                    // Every failing row, shown or silent, marks the document header and lines with
                    // the unposted status text and sets error, which later blocks posting; records
                    // already written stay in place.
                    acc.post_ent_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;
                }
            }
            // Second pass over the same rows, validating them, with the loading form reused under
            // a new caption.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
            for (i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
                // A null cell Value makes ToString() throw; the empty catch then skips the
                // remaining checks for that row without setting error.
                try
                {
                     // Rows with text in the account cell call Add_other_acc_ent_voucher with the
                     // cell 5 text and the internal ID.
                     if (DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                     {
                         acc.Add_other_acc_ent_voucher(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), txtLastIntID.Text);
                     }

                    // Account chosen but both amount cells empty. When the grid is bound to a
                    // DataTable, as btnNew_Click sets it up, blank cells hold DBNull, whose
                    // ToString() is empty, so these tests treat them as empty.
                    if ((DGV_voucher.Rows[i].Cells[1].Value.ToString() == string.Empty && DGV_voucher.Rows[i].Cells[2].Value.ToString() == string.Empty) &&
                        DGV_voucher.Rows[i].Cells[3].Value.ToString() != string.Empty)
                    {
                        error = 1;
                        // ContWarnning1 is shared by both checks in this loop, so declining once
                        // silences both kinds of message; error is still set for every offending
                        // row.
                        if (ContWarnning1 == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1) { ContWarnning1 = 1; }                            
                        }
                    }
                    // The reverse case: amount text present but no account.
                    if ((DGV_voucher.Rows[i].Cells[1].Value.ToString() != string.Empty ||
                        DGV_voucher.Rows[i].Cells[2].Value.ToString() != string.Empty) &&
                        DGV_voucher.Rows[i].Cells[3].Value.ToString() == string.Empty)
                    {
                        error = 1;
                        if (ContWarnning1 == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1) { ContWarnning1 = 1; }                            
                        }
                    }
                }
                catch { }
            }
            // Closing the loading form here ends the ShowDialog waiting in call_save once this
            // save returns.
            frmLoading1.get_loading.Close();
            // A true result stops the save before the duplicate check, the error test and posting;
            // the loading form is already closed by then.
            if (gen.CalCardValidate(txtDoc.Text, journalNo)) return;
            // Runs whether or not rows failed, since the error test comes after it.
            chk_table_duplicate(3);
            if (error == 1)
                return;
            int cx = 0, cn = 0;
            // Counts rows with an account; unlike the loops above this one includes the last grid
            // row. A count of 0 keeps both posting branches below from running.
            for (cx = 0; cx < DGV_voucher.Rows.Count; cx++)
            {
                if (DGV_voucher.Rows[cx].Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    cn = cn + 1;
                }

            }
            // When either total box is empty or cn is 0, neither this branch nor the next runs:
            // nothing is posted and the header keeps the "1" flag written at the start.
            if (call_balance() != 0 && txtDebitTotal.Text != string.Empty && txtCreditTotal.Text != string.Empty && error == 0 && cn > 0)
            {
                frmOK.get_Ok.lblText.Text = "سند القيد غير متوازن بالعملة الأساسية";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A zero balance posts the entry, then rewrites the header with flag "0" and the
            // status now shown in lblPost.Text.
            if (call_balance() == 0 && txtDebitTotal.Text != string.Empty && txtCreditTotal.Text != string.Empty && error == 0 && cn > 0)
            {
                post_entry();
                acc.update_ent_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
             Convert.ToInt32(txtBookNo.Text), "0", txtSno.Text);
            }
            // Reloads the book's entry list and repositions; position is zero-based while
            // txtPosition shows a one-based number, so "3" gives position 2.
            dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_ent_no();
            get_last_ent_deteles();
            if (acc.get_last_ent_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            // edit 0 returns the grid to read mode for dataGridView1_CellEndEdit; read() runs
            // before Disable_btn, whose button states the navigation lines below then adjust.
            edit = 0; read(); Disable_btn();
            // Back and First follow position, while Next and Last follow txtPosition against the
            // last index of dt.
            if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false;  btnLastest.Enabled = false; }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true;  btnLastest.Enabled = true; }
            if (position == 0) { btnBack.Enabled = false;  btnfirstest.Enabled = false; }            
        }
        /// <summary>
        /// Puts the form in view mode after a save: refreshes balances, period and document state
        /// through a fresh Gen instance that shadows the gen field, then disables the editing
        /// controls and enables navigation, printing, posting and the new, edit and delete
        /// commands.
        /// </summary>
        private void Disable_btn()
        {
            Gen gen = new Gen();
            gen.update_all_balance();
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
            btnCellCopy.Enabled = false;
            txtSno.Enabled = false;
            lblRes.Visible = false;
            gen.DocRes(txtLastIntID.Text, "Ent", false);
            btnFreez.Enabled = true;
            btnDeleteAll.Enabled = true;
            btnInsertTax.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReturnAmount.Enabled = false;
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
            txtCloseBalance.Enabled = false;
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
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            lblBalance.Visible = false;
            btnInsertOp.Enabled = true;
            btnGenVocher.Enabled = false;
        }
        /// <summary>
        /// Returns 1 to block and 0 to allow. A user whose admin row has false in column 5 is
        /// refused outright; otherwise a date before today or outside the company period needs
        /// confirmation, and even a confirmed date is refused when the admin option in column 1 is
        /// false.
        /// </summary>
        private int chk_date_validate()
        {
            Gen gen2 = new Gen();            
                if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()) == false)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;                    
                    frmOK.get_Ok.lblText.BackColor =  SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else
                {
                    bool r = false, r4 = false;
                    // Today is rebuilt through ToShortDateString, giving midnight, so only earlier
                    // days prompt: a dtpDate of 09:00 today is not earlier than today at 00:00 and
                    // passes without a prompt.
                    if (dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) return 1;
                        r = true;
                    }
                    // Period bounds come from columns 1 and 2 of get_co_name. The start is
                    // compared with the full value and the end with its date part, so any time on
                    // the last day still counts as inside.
                    if (dtpDate.Value < Convert.ToDateTime(gen2.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(gen2.get_co_name().Rows[0][2].ToString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) return 1;
                        r4 = true;
                    }
                    // The confirmations only record that the user accepted; with the option false,
                    // an accepted prompt still ends in the security message. Example: yesterday's
                    // date inside the period, user confirms, r becomes true, option false, result
                    // 1.
                    if (Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) == false && (r == true || r4 == true))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return 1;
                    }
                    else return 0;
                }            
        }
        /// <summary>
        /// DoWork runs on a pool thread, but Invoke runs the whole save on the UI thread, which
        /// save needs because it reads and writes controls; the worker thread waits inside Invoke
        /// until save finishes.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {          
                this.Invoke(new MethodInvoker(() =>
                {
                    frmLoading1.get_loading.Update();
                    try { save(); }
                    catch (Exception ex)
                    {
                        // Any exception escaping save closes the loading form if it is still open,
                        // which also releases the ShowDialog in call_save, and shows the exception
                        // text.
                        if (frmLoading1.get_loading.Visible) frmLoading1.get_loading.Close();
                        Cursor.Current = Cursors.Default;
                        frmOK.get_Ok.lblText.Text = ex.Message;
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }));
        }
        /// <summary>
        /// The worker starts first, but its Invoke can only run once the UI thread pumps messages,
        /// which happens inside the ShowDialog below; save closes that dialog, so the print check
        /// after it sees the finished save.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker w = null;
            w = new System.ComponentModel.BackgroundWorker();
            w.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            w.RunWorkerAsync();          
            // Visible is set false first because ShowDialog throws on a form that is already
            // visible.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // Printing after a save happens only when the owner setting in column 14 is true and
            // lblPost shows the posted status the save left.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) == true && lblPost.Text == "مرحل")
            {
                PrintMode = "print"; frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            DonglePermmision perm = new DonglePermmision();
            // d4 is the latest date in column 25 across all rows, with 01/01/1900 used for empty
            // or null cells and for any earlier date; text that DateTime.Parse cannot read throws
            // out of this handler.
            var d4 = DGV_voucher.Rows.Cast<DataGridViewRow>().Max(row => row.Cells[25].Value != null && row.Cells[25].Value.ToString() != "" && DateTime.Parse(row.Cells[25].Value.ToString()) > Convert.ToDateTime("01/01/1900") ? DateTime.Parse(row.Cells[25].Value.ToString()) : Convert.ToDateTime("01/01/1900"));
            // chk_OP_Count checks the later of the header date and d4, and a true result cancels
            // the save. Example: a line dated five days after the header date makes d4 the checked
            // value.
            if (d4 < dtpDate.Value)
            {
                if (perm.chk_OP_Count(dtpDate.Value)) return;
            }
            else
            {
                if (perm.chk_OP_Count(d4)) return;
            }

            // The save is refused when Acc() is false while trial() is true; the document name is
            // checked here and again at the start of save.
            if (!perm.Acc() && perm.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();  
                }
                else
                    call_save();            
        }
        /// <summary>
        /// Creates a new voucher: the header record is written at once through add_ent_no, before
        /// any line is entered, and the grid is rebound to that ID's details plus ten blank rows.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A true UserCmdMsg result cancels; true in column 4 of the user's admin row means
            // read-only.
            if (gen.UserCmdMsg("1", 2)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;                
                frmOK.get_Ok.ShowDialog();
            }
            else
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    edit = 1;
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = System.DateTime.Now;
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    // txtDoc still holds the previous document's code here; it is rebuilt only
                    // after the entry number is known.
                    txtLastIntID.Text = acc.get_last_entID(txtDoc.Text).Rows[0][0].ToString();
                    // A get_ent_no result of 1 is replaced by txtStartNo; any other result is used
                    // as it is.
                    if (Convert.ToInt32(acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                        txtEntNo.Text = acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                    else
                        txtEntNo.Text = txtStartNo.Text;
                    // When Einvoice reports that documents start from one, LastDocSerial overrides
                    // the number chosen above.
                    if (Einvoice.IsDocStartFromOne())
                        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                    // The document code joins name, book number, "/" and entry number: name "JV",
                    // book "2" and entry "15" give "JV2/15".
                    txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                    acc.add_ent_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text,
                     Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
                    ChkPeriod.Checked = false;
                    chkChecked.Checked = false;
                    txtRemarks.Clear();
                    // Clearing the rows of a data-bound grid throws, so failures here are ignored;
                    // DataSource is dropped on the next line anyway.
                    try
                    {
                        DGV_voucher.Rows.Clear();
                        DGV_voucher.Columns.Clear();
                    }
                    catch { }
                    DGV_voucher.DataSource = null;
                    dt = acc.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));
                    dt1 = acc.get_last_ent_deteles(txtLastIntID.Text);
                    // Ten empty rows give the user lines to type into; rows left blank write no
                    // detail record and raise no validation message during save.
                    for (int k = 0; k < 10; k++)
                        dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    resize_dgv(DGV_voucher);
                    row_num(DGV_voucher);
                    write();
                    try
                    {
                        // txtPosition becomes the entry count, the one-based position of the last
                        // entry; on failure it falls back to "1".
                        txtPosition.Text = dt.Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    call_balance();
                    enable_btn();
                }
        }
        /// <summary>
        /// Runs only while edit is nonzero. With edit 1, finishing a cell in column 13, 14 or 15
        /// converts units: the column sets UnitNo 1 to 3, FNgetUnitIndex reads the unit index from
        /// cells 12 and 10, and FNgetPrdUnits fills the row's unit columns 12 to 15.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            int c = DGV_voucher.CurrentCell.ColumnIndex;
            int r = DGV_voucher.CurrentCell.RowIndex;
            bool fl;
            // Any edit value other than 1 makes fl true, so only numbering, balance and column
            // sizing run.
            if (edit == 1) fl = c == 13 || c == 14 || c == 15 ? false : true; else fl = true;
            if (!fl)
            {
                int UnitNo = 0;
                if (c == 13)
                    UnitNo = 1;
                if (c == 14)
                    UnitNo = 2;
                if (c == 15)
                    UnitNo = 3;
                str.FNgetUnitIndex(DGV_voucher.Rows[r].Cells[12].Value.ToString(),
                                 DGV_voucher.Rows[r].Cells[10].Value.ToString(), ref UnitIndex, ref UnitRdb);
                chk_numiric(c);
                str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[10].Value.ToString(),
                                   UnitIndex, DGV_voucher.Rows[r].Cells[c].Value.ToString(),
                                     DGV_voucher, r, 12, 13, 14, 15, UnitNo);
            }
            row_num(DGV_voucher);
            call_balance();
            // Decimal formatting runs only for edit 1.
            if (edit == 1)
            {
                Decimal_Point(13, 19);
                Decimal_Point(14, 19);
                Decimal_Point(15, 19);
                Decimal_Point(16, 18);
            }
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Prepares the editing control the grid reuses: the PreviewKeyDown handler is removed
        /// before being added so repeated edits do not stack it, and columns 5, 3, 7 and 9 get
        /// suggestion lists from their lookup tables.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {         
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            // This local dt shadows the form's dt field; for other columns it stays an empty
            // table, so the loop below adds nothing.
            DataTable dt = new DataTable();
            if (DGV_voucher.CurrentCell.ColumnIndex == 5)
                dt = rec.get_remarks();
            if (DGV_voucher.CurrentCell.ColumnIndex == 3)
                dt = rec.get_acc_name();
            if (DGV_voucher.CurrentCell.ColumnIndex == 7)
                dt = cst.get_coast();
            if (DGV_voucher.CurrentCell.ColumnIndex == 9)
                dt = prj.get_all_prj_gen();

            AutoCompleteStringCollection acs = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows)
            {
                // Suggestions come from column 0 of the lookup for grid columns 5 and 9, and from
                // column 1 for grid columns 3 and 7.
                if (DGV_voucher.CurrentCell.ColumnIndex == 5) acs.Add(row[0].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 3) acs.Add(row[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 7) acs.Add(row[1].ToString());
                if (DGV_voucher.CurrentCell.ColumnIndex == 9) acs.Add(row[0].ToString());              

            }
            if (DGV_voucher.CurrentCell.ColumnIndex == 5 || DGV_voucher.CurrentCell.ColumnIndex == 3 || DGV_voucher.CurrentCell.ColumnIndex == 7 || DGV_voucher.CurrentCell.ColumnIndex == 9)
            {
                TextBox tex = e.Control as TextBox;
                if (tex != null)
                {
                    tex.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tex.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tex.AutoCompleteCustomSource = acs; }
            }
            else {
                // Suggestions are switched off for other columns because the reused editing
                // control would otherwise keep the last list.
                TextBox tex = e.Control as TextBox;
                if (tex != null) { tex.AutoCompleteMode = AutoCompleteMode.None;                 }
            }
        }
    }
}
