/*
 * Saves the stock-out voucher shown on the form and handles the events of its detail grid. save()
 * takes an operation number, rewrites the voucher header with flag "1", writes two account rows,
 * then writes one detail row per filled grid row. Any row that throws marks the voucher unposted
 * and sets the shared error field. After balance, validation and account-amount steps, it stops
 * early on cost-center, card or error checks; otherwise, with a positive quantity total, it
 * rewrites the header with flag "0" and calls post(), which asks the user and runs
 * chk_date_validate. The grid handlers fill unit quantities, show stock balances, custom-paint
 * headers, row numbers and a totals row, and add product autocomplete to column 1.
 */
using PopupControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorOut : Form
    {
        /// <summary>
        /// Order matters: account rows and details are written before save_cont_acc updates them,
        /// and posting happens only after all checks pass. The method then reloads the voucher list
        /// and resets the navigation buttons.
        /// </summary>
        void save() {
            // Read before delete_ent_for_update and the rewrites below run, so CalCardValidate
            // later gets the journal number as it was before this save. It stays empty when the
            // query returns no rows.
            string journalNo = "";
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            // Reuses the first cell of Chech_op_exist when the document already has a row;
            // otherwise it takes the first cell of get_last_op. The same value is stored on every
            // detail row.
            string nw_no="";
            int stopAlerts=0;
            // error is a form field that the catch block and check_error set to 1; save checks it
            // before posting.
            error = 0;
            //get new no///////
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
            {
                nw_no = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();//check no op for olde op
            }
            else
            { nw_no = set1.get_last_op().Rows[0][0].ToString(); }
            //checking_entry_for_update
            acc.delete_ent_for_update(System.Convert.ToString(txtDoc.Text));
            //update op_no
            acc.update_StorOut_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, btnStorExport.Text, "", btnRakExport.Text, "", "1",txtVoucherInfo.Text,txtCostID.Text,txtPrj.Text);
            // Writes exactly two account rows, indexed "0" and "1". save_cont_acc later passes the
            // same indices to update_StorOut_acc.
            for (int i = 0; i < 2; i++)
            {
                acc.add_StorOut_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, i.ToString(), nw_no, txtBookNo.Text);
            }
            //add deteles
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            // The grid's last row is left out of the count because it is the totals row drawn in
            // CellPainting; with 6 grid rows the bar runs from 0 to 5.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // The same bound skips the totals row, so with 6 grid rows only rows 0 to 4 are saved.
            for (int R = 0; R < DGV_voucher.Rows.Count - 1; R++)
            {
                try
                {
                    // A row with an empty column 1 writes nothing but still advances the progress
                    // bar. Columns 3 to 7 and 9 to 11 are passed from their formatted text, so
                    // blank cells arrive as empty strings.
                    if (DGV_voucher.Rows[R].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_StorOut_deteles(DGV_voucher.Rows[R].Cells[1].FormattedValue.ToString(),
                   DGV_voucher.Rows[R].Cells[3].FormattedValue.ToString(),btnStorExport.Text, DGV_voucher.Rows[R].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[R].Cells[5].FormattedValue.ToString(),
                               DGV_voucher.Rows[R].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[R].Cells[7].FormattedValue.ToString(),
                               txtBookNo.Text, btnRakExport.Text, dtpDate.Value, nw_no, txtEntNo.Text, txtLastIntID.Text,
                            txtDoc.Text, DGV_voucher.Rows[R].Cells[9].FormattedValue.ToString(),
                            txtAccID.Text, "", "", txtAccID1.Text,txtCostID.Text, txtPrj.Text, 

                            DGV_voucher.Rows[R].Cells[10].FormattedValue.ToString(),
                            DGV_voucher.Rows[R].Cells[11].FormattedValue.ToString()
                            );
              
                    // Moves the bar to R + 1, so after the last saved row it equals Maximum (5 of
                    // 5 in the example above).
                    frmLoading1.get_loading.progressBar1.Value = R + 1;
                    frmLoading1.get_loading.lblCounter.Text = (R + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // Only the first failing row shows the dialogs. If the user declines to keep
                    // being warned, stopAlerts stays 1 and later failures are handled silently.
                    if (stopAlerts==0)
                    {
                        // The row number is one-based to match the numbers painted in column 0.
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (R + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                        {
                            stopAlerts = 1;
                        }
                    }
                    // These status writes run for every failing row, including silent ones. They
                    // cover the header, the entries and both detail sides "0" and "1", and they
                    // set error so save returns before posting.
                    acc.post_StorOut_no(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    error = 1;
                }
            }
            // check_error only sets error and shows dialogs. save_cont_acc still runs afterwards,
            // so account amounts are written even when validation fails; only posting is skipped.
            call_balance();
            check_error();
            save_cont_acc();
            // The loading form is closed before the checks below, which can end save early.
            frmLoading1.get_loading.Close();
            // getCostNameInVocher receives the cost ID and cost name text boxes. A true result
            // ends save here, with no posting and no navigation refresh.
            if (gen.getCostNameInVocher("StorOut", txtBookNo.Text, txtCostID, txtCostName)) return;
            gen.AppltCostCenterToTansAction(txtCostID.Text, txtDoc.Text);
            // Uses the journal number captured at the start of save. A true result ends save
            // without posting.
            if (gen.CalCardValidate(txtDoc.Text, journalNo)) return;
            if (error == 1) return;
            // Posting also needs a quantity total above zero in lblQtyCount. The header is
            // rewritten with flag "0", replacing the "1" written at the start, and lblPost still
            // holds its earlier status text.
            if (error != 1 && System.Convert.ToDecimal(lblQtyCount.Text)>0)
            {
                acc.update_StorOut_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text,
                txtAccID.Text, txtAccID1.Text, btnStorExport.Text,"", btnRakExport.Text,"", "0",txtVoucherInfo.Text, txtCostID.Text, txtPrj.Text);
                post();
            }
            
            // Reloads the voucher numbers for the current book. position is taken from txtPosition
            // before read() runs.
            Disable_btn();
            dt = acc.get_last_StorOutNo(System.Convert.ToInt32(txtBookNo.Text));
            position = System.Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            // Edit and Delete are enabled only when detail rows exist for txtLastIntID.
            if (acc.get_last_storOut_deteles(System.Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            { btnEdit.Enabled = true; btnDelete.Enabled = true; }
            // edit = 0 leaves edit mode; the grid handlers below check this field before
            // highlighting, recalculating or opening menus.
            edit = 0;
            read();
            Disable_btn();
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // The second check runs after this one, and both hold when txtPosition equals
            // dt.Rows.Count - 1. So Next and Last stay disabled only when txtPosition is greater
            // than that: with 5 rows, a position of 4 leaves them enabled and 5 disables them.
            if (System.Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (System.Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            // Uses position as computed before read(), while the checks above read txtPosition
            // after it.
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
        }
        /// <summary>
        /// Writes the amounts of the two account rows. Row "0" puts the amount in the first amount
        /// argument under txtAccID1, with txtAccID as counterpart and the cost and project values.
        /// Row "1" mirrors it under txtAccID, with empty cost and project.
        /// </summary>
        void save_cont_acc()
        {
            string info = txtVoucherInfo.Text;
            // An empty voucher text falls back to a fixed description; the document number is
            // appended in both cases.
            if (info == string.Empty) info = "اخراج مواد";
              // Column 10 of the first store-settings row picks the amount source. When true, the
              // amount comes from Call_continue_jard, called once per row. The settings table is
              // queried again at each check.
              if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]) == true)
              {
                  acc.update_StorOut_acc(txtAccID1.Text, Call_continue_jard().ToString(), "0", txtDoc.Text, dtpDate.Value, info + " " + txtDoc.Text,
                      txtLastIntID.Text, "0", txtAccID.Text,txtCostID.Text,txtPrj.Text);
                  acc.update_StorOut_acc(txtAccID.Text, "0", Call_continue_jard().ToString(), txtDoc.Text, dtpDate.Value, info + " " + txtDoc.Text,
                     txtLastIntID.Text, "1", txtAccID1.Text,"","");
              }
              // When the setting is false, the subtotal is used, and both accounts must be filled
              // or nothing is written. With a subtotal of 250, row "0" gets ("250", "0") and row
              // "1" gets ("0", "250").
              if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]) == false)
              {
                  if (txtAccID.Text!= string.Empty && txtAccID1.Text!= string.Empty)
                  {
                      acc.update_StorOut_acc(txtAccID1.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, info + " " + txtDoc.Text,
                          txtLastIntID.Text, "0", txtAccID.Text, txtCostID.Text, txtPrj.Text);
                      acc.update_StorOut_acc(txtAccID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, info + " " + txtDoc.Text,
                          txtLastIntID.Text, "1", txtAccID1.Text, "", "");
                  }
              }
        }
        /// <summary>
        /// Every failed check shows its own dialog and sets error to 1; nothing stops at the first
        /// failure.
        /// </summary>
        void check_error()
        {
            // The account checks apply only when store setting column 10 is true. When it is
            // false, save_cont_acc skips writing if an account is empty.
            if (txtAccID1.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]) == true) 
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المدين غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (txtAccID.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]) == true)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب الدائن غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // Flags each product row (column 1 filled) whose column 4 is empty, one dialog per
            // row. The totals row is excluded.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString()!=string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. The user's permission flag in column 5 is
        /// checked first, then each date prompt.
        /// </summary>
        int chk_date_validate()
        {
            // G1 is a new Gen used only for the company period; the other lookups use the gen
            // field.
            ALTENIX.BL.Gen G1 = new ALTENIX.BL.Gen();
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString())) 
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool b1 = false; bool b2 = false;
                // Rounding today's date through ToShortDateString gives midnight today, so only
                // dates before today trigger this prompt. Declining returns 1; confirming sets b1.
                if (dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                {
                     frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                     frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                     frmTowBtn.get_TowBtn.ShowDialog();
                     if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    b1 = true;
                }
                // The start of the period is compared with the full date and time, the end with
                // the date part only. A time later than midnight on the last period day still
                // passes.
                if (dtpDate.Value < Convert.ToDateTime(G1.get_co_name().Rows[0][1].ToString())  ||
                    dtpDate.Value.Date > Convert.ToDateTime(G1.get_co_name().Rows[0][2].ToString()))
                {
                     frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                     frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                     frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    b2 = true;
                }
                // Confirming a prompt is not enough: unless admin option column 1 is true, any
                // confirmed back-dated or out-of-period date is still blocked.
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (b1 == true || b2 == true))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Asks the user whether to post entry txtEntNo. Yes runs chk_date_validate and writes the
        /// posted status to all four targets. No writes the unposted status instead.
        /// </summary>
        void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black; 
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // When validation fails, the method returns without writing any status, so the
                // voucher keeps what save wrote.
                if (chk_date_validate() == 1) return;
                acc.post_StorOut_no(System.Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(System.Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_storOut_deteles(txtDoc.Text, "مرحل", "0");
                acc.post_storOut_deteles(txtDoc.Text, "مرحل", "1");
            }
            else
            {
                acc.post_StorOut_no(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(System.Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "0");
                acc.post_storOut_deteles(txtDoc.Text, "غير مرحل", "1");
            }
        }
        /// <summary>
        /// Toggles an attachment panel beside the voucher tabs, using IsShow as state. The bounds
        /// of tabControl1 are saved in fields on show and restored on hide.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {

            if (IsShow == false)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;


                // The tabs shrink by 40% and shift right by the same amount. With width 1000 at X
                // 10, tabControl1 becomes 600 wide at X 410, and tabControl2 becomes 400 wide.
                tabControl1.Size = new System.Drawing.Size(System.Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                tabControl1.Location = new Point(tabxL - System.Convert.ToInt32((-(tabW * 0.4))), tabyL);

                tabControl2.Size = new System.Drawing.Size((System.Convert.ToInt32(tabW * 0.4)), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;

                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = System.Windows.Forms.DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Resources.Hide;

                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                // Doc is set again just before get_attachNovigate, so that call sees the current
                // document number.
                DocNovigatAttach.Doc = txtDoc.Text; 
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                tabControl1.Size = new System.Drawing.Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);

                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(DGV_voucher, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Resources.image_link;
            }
        }

        /// <summary>
        /// Column 0 holds the painted row numbers. In edit mode, clicking it switches to full-row
        /// selection, which the right-click menu in CellMouseClick requires. Outside edit mode, the
        /// selection mode is left unchanged.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            int ii = 0;
            try
            {
                // If CurrentCell is null the exception is swallowed and ii stays 0.
                ii = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }

            if (ii == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
                if (edit == 1)
                {
                    DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }

        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Outside edit mode nothing is recalculated.
            if (edit == 0) return;
            int ii = DGV_voucher.CurrentCell.ColumnIndex;
            int jj = DGV_voucher.CurrentCell.RowIndex;
            // Columns 4 to 6 hold the same quantity in three units. typedUnit tells FNgetPrdUnits which
            // one was typed (1 to 3), with column 3 holding the unit, so the other two can be
            // filled.
            if ((edit == 1 && (ii == 4 || ii == 5 || ii == 6)))
            {
                int typedUnit = 0;
                if (ii == 4) typedUnit = 1;
                if (ii == 5) typedUnit = 2;
                if (ii == 6) typedUnit = 3;
                // Unit conversion needs both the product (column 1) and its unit (column 3).
                // FNgetUnitIndex fills the UnitIndex and UnitRdb fields by ref before
                // FNgetPrdUnits uses UnitIndex.
                bool hasUnit = DGV_voucher.Rows[jj].Cells[3].Value != null && DGV_voucher.Rows[jj].Cells[1].Value != null;
                if (hasUnit)
                    str.FNgetUnitIndex(DGV_voucher.Rows[jj].Cells[3].Value.ToString(), DGV_voucher.Rows[jj].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // chk_numiric runs before the typed value is read and passed to FNgetPrdUnits.
                chk_numiric(ii);
                if (hasUnit)
                    str.FNgetPrdUnits(DGV_voucher.Rows[jj].Cells[1].Value.ToString(), UnitIndex, DGV_voucher.Rows[jj].Cells[ii].Value.ToString(), DGV_voucher, jj, 3, 4, 5, 6, typedUnit);
            }
            // Row numbers and balances are refreshed after any edited column, not only the
            // quantity columns.
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                // Applies Decimal_Point with argument 19 to each of the three quantity columns.
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }
        }
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int ii = DGV_voucher.CurrentCell.ColumnIndex;
            int jj = DGV_voucher.CurrentCell.RowIndex;

            // Column 0 is never highlighted; in edit mode the entered column header and cell are
            // recolored.
            if (ii != 0 && edit == 1)
            {
                DataGridViewColumn c = DGV_voucher.Columns[ii];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;

                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
            // Needs more than one row because the last row is the totals row. The stock query runs
            // twice when it finds a row.
            if (DGV_voucher.Rows.Count>1)
            {
                string s;
                if (str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count>0 && edit==1)
            {
                    s= str.get_prd_qty(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    lblQtyStock.Visible = true;
                    // A positive balance is shown in black, zero or negative in red. An empty
                    // value gets its own separate message.
                    if (s!= string.Empty)
                    {
                        if (Convert.ToDouble(s) > 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Black;
                            lblQtyStock.Text = "الرصيد " + s;
                        }
                        if (Convert.ToDouble(s) < 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Red;
                            lblQtyStock.Text = "الرصيد " + s;
                        }
                        if (Convert.ToDouble(s) == 0)
                        {
                            lblQtyStock.ForeColor = System.Drawing.Color.Red;
                            lblQtyStock.Text = "الرصيد صفر" ;
                        }
                        
                    }
                    if (s == string.Empty)
                    {
                        lblQtyStock.ForeColor = System.Drawing.Color.Red;
                        lblQtyStock.Text = "الرصيد مغلق" ;
                    }
                }
            else lblQtyStock.Visible = false;
            }

        }

        /// <summary>
        /// Copies each cell's text into its tooltip. Null values or invalid indices throw, and the
        /// empty catch leaves the tooltip unchanged.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell CurrentCell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                CurrentCell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// ii is the current cell's column, not necessarily the clicked one.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int ii = 0;
            try
            {
                ii = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }

            // The row menu opens only on column 0 in edit mode, after CellClick has switched to
            // full-row selection.
            if (e.Button == MouseButtons.Right && edit == 1 && ii == 0 && DGV_voucher.SelectionMode==DataGridViewSelectionMode.FullRowSelect)
            {
                contextMenuStrip1.Show(Control.MousePosition);
            }
            if (DGV_voucher.Rows.Count == 0) return;
            // The cell menu opens on a right click in any other column, even outside edit mode,
            // once the grid has rows.
            if (e.Button == MouseButtons.Right && ii!= 0)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Custom-draws three kinds of cells and sets e.Handled so the grid skips its own painting.
        /// Any exception, such as a null CurrentCell or cell value, is swallowed, and cells not yet
        /// marked Handled get default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {

                SolidBrush ss = new SolidBrush(Color.Black);
                // Holds the current cell's column index, used to mark the selected header.
                int rowSelectedIndex = DGV_voucher.CurrentCell.ColumnIndex;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;

                int y = e.CellBounds.Y;
                int x;
                    x = e.CellBounds.X;
                int w = e.CellBounds.Width;
                int h = e.CellBounds.Height;
                // The text rectangle is shifted 5 pixels down inside the cell.
                RectangleF rectangleF = new RectangleF(x, y + 5, w, h);
                Pen p = new Pen(DGV_voucher.GridColor, 1);
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    //Header 
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {

                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        // In edit mode, the current column's header gets the selected image and
                        // blue text; all others get the plain background and black text.
                        if (i == rowSelectedIndex && edit == 1)
                            ss = new SolidBrush(Color.Blue);
                        else
                            ss = new SolidBrush(Color.Black);
                        if (i == rowSelectedIndex && edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, font, ss, rectangleF, sf);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        ss.Dispose();
                    }
                }
                // add ROw numbers//

                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    // Row numbers come from Cells[0].Value, which row_num fills.
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush bs = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), font, bs, e.CellBounds, sf);

                        e.Handled = true;
                        bs.Dispose();
                    }
                }
                //////////////////// sum (-1) row ////////////////////////
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The last grid row is drawn as totals: amt1 to amt3 under columns 4 to 6,
                    // amt4 under column 8, and a label in column 1. This pass runs after the
                    // row-number pass, so column 0 of this row is drawn with the background only.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {

                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush bs = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        if (i == 4) e.Graphics.DrawString(amt1, font, bs, rectangleF, sf);
                        if (i == 5) e.Graphics.DrawString(amt2, font, bs, rectangleF, sf);
                        if (i == 6) e.Graphics.DrawString(amt3, font, bs, rectangleF, sf);
                        if (i == 8) e.Graphics.DrawString(amt4, font, bs, rectangleF, sf);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", font, bs, rectangleF, sf);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        bs.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the column search form for the double-clicked header. Columns 4 to 7 are searched
        /// as numbers, and read-only columns set enable_replace to 1.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int ss = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                if (ss == 4 || ss == 5 || ss == 6 || ss == 7) 
                    f.isNum = true;
                if (DGV_voucher.Columns[ss].ReadOnly)
                    f.enable_replace = 1;
                f.lblColName.Text = DGV_voucher.Columns[ss].Name;
                f.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) f.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                f.col = DGV_voucher.Columns[e.ColumnIndex].Index;




                // OpenForms is looked up by form name, so an earlier search form is closed before
                // the new one is shown, owned by this form.
                Form fo = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (fo != null)
                    fo.Close();
                f.Show(this);
            }
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The grid reuses its editing control, so the handler is removed before it is
                // added again; this keeps it to a single subscription.
                DataGridViewTextBoxEditingControl txt = e.Control as DataGridViewTextBoxEditingControl;
                txt.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                txt.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }
            DataTable dt = new DataTable();
            // The product name list (column 1 of search_get_prd) is rebuilt each time any editor
            // opens, but it is used only for column 1.
            dt = prd.search_get_prd("");
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
     
            foreach (DataRow dr in dt.Rows)
            {
                col.Add(dr[1].ToString());
            }

           
            if (DGV_voucher.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txt.AutoCompleteCustomSource = col;
                }
            }
            else
            {
                // The same TextBox is reused across columns, so autocomplete must be switched off
                // outside column 1.
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    txt.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

       
    }
}
