/*
 * Runs the editing side of a production document form with two item grids, DGV_voucher and
 * DGV_voucher1. The button handlers check permissions and document status through gen, acc and
 * Einvoice, and report problems in the shared frmOK and frmTowBtn dialogs. When the checks pass,
 * they set the shared edit flag to 1 and unlock the grids with enable_btn and write. Every cell
 * handler except the tooltip formatter acts only while edit is 1. call_balance and call_balance1
 * set each row's amount to quantity times price and total the grid, using decimal places read from
 * Point_DT, so Point_DT must be loaded before they run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        /// <summary>
        /// The checks run in a fixed order and stop at the first failure with the form unchanged:
        /// command permission, the Einvoice edit lock, read-only user, reservation by another
        /// machine, permission for checked documents, then frozen status. A posted document can go
        /// on to be edited only after it is unposted. Edit mode then starts at the bottom of the
        /// method.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            #region sequrity

            // A true result from either call ends the handler at once, and this method then shows
            // no message of its own.
            if (gen.UserCmdMsg("23", 3)) { return; }
            if (Einvoice.EnableEdit(lblPost.Text)) { return; }

            // Column 4 of the current user's row is treated as a read-only flag, and a true value
            // blocks editing. Convert.ToBoolean needs the text "True" or "False"; any other text
            // throws.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // The reservation lookup is keyed by the internal ID in txtLastIntID. It runs twice,
            // once to test for a reservation and once to get the machine name shown from column 0
            // of the first row.
            if (gen.ChkDocRes(txtLastIntID.Text, "Prodection").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "Prodection").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // A document only needs column 6 to be true when its chkChecked box is ticked.
            // Unchecked documents skip this test.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
           
            // The status is read from the label text itself, so these comparisons depend on
            // lblPost always holding one of the exact status strings written in this file.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #endregion


            // For a posted document the user is warned and then asked whether to unpost it. Only
            // select == 1 goes on; any other answer returns without entering edit mode.
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                  

                    // The unpost permission in column 3 is checked only after the user has agreed
                    // to unpost.
                    if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }

                    // The entry details and the production record are both set to the not-posted
                    // status, keyed by the document code in txtDoc. The label is updated
                    // afterwards and execution then falls through into edit mode.
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
                else
                    return;
            }

           


            // An empty grid gets ten blank rows from dt1, so there are rows to type into once
            // editing starts.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }

            dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher); row_num(DGV_voucher);
            resize_dgv(DGV_voucher1); row_num(DGV_voucher1);
            // Setting edit to 1 switches the cell handlers below into their editing behaviour.
            edit = 1;
            enable_btn();
            write(DGV_voucher);
            write(DGV_voucher1);


        }

        /// <summary>
        /// Saves the current book number to settings, then opens the book picker. A chosen book
        /// with an accepted password fills the book fields and reloads the options. If reading the
        /// selection throws, the picker is offered once more. Afterwards the form moves to the
        /// book's last document.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmProdectionBook frm = new frmProdectionBook();
            // The book number is persisted before the dialog opens, so the setting is already
            // saved while the picker is shown.
            ALTENIX.Properties.Settings.Default.Prodection = txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frm.ShowDialog();

            if (frm.select == 1)
            {
                try
                {
                    // A refused password returns here. The previous book stays on the form and the
                    // positioning code below is skipped.
                    if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Prodaction"))
                    {
                        return;
                    }

                    // The picker's current row supplies the book number in cell 0, the name in
                    // cell 1 and the start number in cell 2.
                    txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option(DGV_voucher);
                    read_col_option(DGV_voucher1);
                }
                catch
                {
                    // Any exception while reading the picker's selection or loading the book ends
                    // up here.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    // The picker is shown a second time. All document buttons are disabled, and
                    // only btnNew is re-enabled if the second choice succeeds. Errors in this
                    // retry are swallowed.
                    frm.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    try
                    {
                        if (frm.select == 1 && gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Prodaction"))
                        {
                            txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            btnNew.Enabled = true;
                            dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
                            read_option();
                            read_col_option(DGV_voucher);
                            read_col_option(DGV_voucher1);
                        }
                    }
                    catch { }

                }

            }

            // Positioning runs only when a book was chosen. Exceptions here are swallowed, so the
            // button states below still get set.
            try
            {

            if (frm.select == 1)
            {
                btnBack.Enabled = false;
                btnNext.Enabled = false;
                // position is the zero-based index of the last row, and txtPosition shows it
                // one-based. With 5 rows, position is 4 and the text is "5". With no rows,
                // position is -1 and the text "0" is forced to "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (txtPosition.Text == "0") txtPosition.Text = "1";
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
                btnNext.Enabled = false;
                btnLastest.Enabled = false;

                // With 5 rows and the text "5", 5 < 5 is false, so Next and Last stay disabled,
                // while 5 > 1 enables Back and First.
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

              // This runs outside the try even when the picker was cancelled, and it sets the
              // buttons from whatever rows dt holds.
              if (dt.Rows.Count > 0)
              {
                  btnEdit.Enabled = true;
                  btnDelete.Enabled = true;
                  btnPrint.Enabled = true;
                  btnDuplicatVocher.Enabled = true;

              }

              else
              {
                  btnEdit.Enabled = false;
                  btnDelete.Enabled = false;
                  btnPrint.Enabled = false;
                  btnDuplicatVocher.Enabled = false;
                  txtRemarks.Clear(); txtAccID.Clear(); txtAccName.Clear();
                  txtAccID1.Clear(); txtAccName1.Clear();
                  btnStorExport.Text = ""; btnStorImport.Text = "";
                  // The cleared dt1 gets two blank rows and is bound to both grids, so the two
                  // grids then show the same table.
                  dt1.Rows.Clear(); dt1.Rows.Add(); dt1.Rows.Add();
                  call_balance();
                  DGV_voucher.DataSource = dt1; DGV_voucher1.DataSource = dt1;
                  lblPost.BackColor = Color.Yellow;
                  lblPost.Text = "غير مرحل";
                  txtEntNo.Clear();
              }
        }

        /// <summary>
        /// After the read-only check and a confirmation, this may switch to another book (outside
        /// the simplified edition). It then writes a new production header with a fresh internal ID
        /// and number, keeping the grid lines on screen, and leaves the form in edit mode.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("23", 2)) { return; }
            set_optons();

            #region sequrity
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            #endregion
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();

           
            if (frmTowBtn.get_TowBtn.select == 1)
            {

                // In the simplified edition no picker is shown, and the duplicate goes into the
                // current book.
                if (!gen.IsSimpyfiedEddition())
                {
                      frmProdectionBook frm = new frmProdectionBook();
                      frm.ShowDialog();

                      try
                      {
                          if (frm.select == 1)
                          {
                              // A refused password returns before any header is written.
                              if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Prodaction"))
                              {
                                  return;
                              }

                              txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                              txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                              txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                              txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                              txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                              read_option();
                              read_col_option(DGV_voucher);
                              read_col_option(DGV_voucher1);
                            }
                      }

                      catch 
                      {

                        }
                      // select == 0 means the picker was cancelled, so nothing is created.
                      // Exceptions from reading the selection were swallowed above, so the
                      // duplicate still goes ahead in the book already on the form.
                      if (frm.select == 0) return;
                }
                edit = 1;
                // When column 12 of the owner settings row is true, the duplicate is dated now.
                // Otherwise it keeps the shown document's date.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                write(DGV_voucher);
                write(DGV_voucher1);
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;

                // The new internal ID is taken from the first cell of acc.get_last_prodection_ID.
                txtLastIntID.Text = acc.get_last_prodection_ID().Rows[0][0].ToString();

                // When the returned number is not 1, it becomes the entry number. A value of 1
                // means the book's start number is used instead. With a start number of 100, a
                // result of 1 gives 100 and a result of 57 gives 57. Einvoice can still override
                // the number below.
                if (Convert.ToInt32(acc.get_Prodection_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) !=1)
                txtEntNo.Text = acc.get_Prodection_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
                else
                txtEntNo.Text = txtStartNo.Text;
                if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
                // The document code joins the document name, the book number, "/" and the entry
                // number. For example, name "PR", book 3 and number 57 give "PR3/57".
                txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
                // The header row is written at once, before the user saves any lines, so the
                // duplicate exists in the store even if editing is later abandoned.
                acc.add_Prodection_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text,
                                                txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no",
                                                Convert.ToInt32(txtLastIntID.Text),txtBookName.Text,txtStartNo.Text);
                enable_btn();
                call_balance(); call_balance1();

                try
                {
                    // The new document is placed last by setting the position to the book's
                    // document count. If that lookup throws, the position is "1".
                    txtPosition.Text = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                }
                catch
                {
                    txtPosition.Text = "1";
                }
                // Navigation stays locked while the duplicate is being edited.
                txtPosition.Enabled = false; btnNext.Enabled = false; btnBack.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads Point_DT so later formatting uses the current decimal settings, and disables
        /// navigation. In view mode it reloads the document through load(). In edit mode it only
        /// rereads the first grid's column options, so the lines being edited are kept. The second
        /// grid's options are reread in both modes.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false; btnBack.Enabled = false;
            btnLastest.Enabled = false; btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0) load();
            else read_col_option(DGV_voucher);
            read_col_option(DGV_voucher1);
            tabControl1.SelectedIndex = 0;
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// While editing, the first Exit click only cancels the edit, and only after the user
        /// confirms. It reloads the document and restores navigation. The form closes only on a
        /// click made while edit is 0.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";

                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));

                    read(DGV_voucher);
                    read(DGV_voucher1);
                    Disable_btn();
                    // position is the zero-based form of the one-based value in txtPosition.
                    position = Convert.ToInt32(txtPosition.Text)- 1;
                    if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    // The two tests run in order, and the second overrides the first when the
                    // position equals Count - 1. With 5 rows: text 3 leaves Next enabled; text 4
                    // is disabled and then re-enabled; text 5 leaves Next disabled.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                    edit = 0;
                }
            }

            else
                Close();

        }

        /// <summary>
        /// When the current cell is the amount column, the price is first worked out from the
        /// amount. Then, for each row that has an item code, the amount is rebuilt as quantity
        /// times price, and quantity, cells 5 and 6, and amount are summed. Only the quantity and
        /// amount totals go to labels. The other totals are kept in amt2 and amt3.
        /// </summary>
        private void call_balance()
        {
            decimal debt = 0;
            decimal debt1 = 0;
            decimal debt2 = 0;
            decimal debt3 = 0;
            if (edit == 1)
            {
                chk_numiric(8);
                // This runs only when the current cell is the amount column and both the amount
                // and quantity cells hold text.
                if (DGV_voucher.CurrentRow.Cells[(int)col.ColAmount].FormattedValue.ToString() != string.Empty && DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == (int)col.ColAmount
                    && Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString()) != 0)
                {
                    // Typing an amount works the price out backwards. Example: amount 150 and
                    // quantity 4 give a price of 37.5. A zero quantity leaves the price as it is.
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColAmount].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[(int)col.ColQty].FormattedValue.ToString());
                    // The decimal digits come from the text in Point_DT column 18. For instance, a
                    // value of "00" makes the format "#,0.00", so 37.5 is shown as "37.50".
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));


                }
            }
            // The loop stops before the grid's last row, so that row is never summed or
            // recalculated.
            for (int r = 0; r < DGV_voucher.Rows.Count - 1; r++)
            {
                // Text that will not convert throws, and the catch skips the rest of that row
                // only, so one bad row does not stop the totals.
                try
                {
                    if (DGV_voucher.Rows[r].Cells[(int)col.ColQty].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        debt += Convert.ToDecimal(DGV_voucher.Rows[r].Cells[(int)col.ColQty].FormattedValue.ToString());
                    if (DGV_voucher.Rows[r].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        debt1 += Convert.ToDecimal(DGV_voucher.Rows[r].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[r].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        debt2 += Convert.ToDecimal(DGV_voucher.Rows[r].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher.Rows[r].Cells[(int)col.ColAmount].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        debt3 += Convert.ToDecimal(DGV_voucher.Rows[r].Cells[(int)col.ColAmount].FormattedValue.ToString());
                    // A row with quantity 4 and price 37.5 gets the amount 150, which is then
                    // formatted by the next step. A row missing its quantity, price or item code
                    // has its amount blanked.
                    if (DGV_voucher.Rows[r].Cells[(int)col.ColQty].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[r].Cells[(int)col.ColAmount].Value = (Convert.ToDecimal(DGV_voucher.Rows[r].Cells[(int)col.ColQty].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[r].Cells[7].FormattedValue.ToString())).ToString();
                    else DGV_voucher.Rows[r].Cells[(int)col.ColAmount].Value = "";
                    if (DGV_voucher.Rows[r].Cells[(int)col.ColAmount].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[r].Cells[(int)col.ColAmount].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[r].Cells[(int)col.ColAmount].Value.ToString())));

                }

                catch { }

            }





            // The quantity and cell 5 and 6 totals use the PointAmount digits, while the amount
            // total uses column 18, the same digits used for the row amounts.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt1);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt2);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", debt3);




            lblSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;

        }

        /// <summary>
        /// Does the same work as call_balance for DGV_voucher1, using the col1 column numbers. Here
        /// the item code test reads cell 1 directly. The results go to lblSubTotal1, lblQtyCount1
        /// and the amt11 to amt44 fields.
        /// </summary>
        private void call_balance1()
        {
            decimal debt = 0;
            decimal debt1 = 0;
            decimal debt2 = 0;
            decimal debt3 = 0;
            if (edit == 1)
            {
                chk_numiric1(8);
                if (DGV_voucher1.CurrentRow.Cells[(int)col1.ColAmount].FormattedValue.ToString() != string.Empty && DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher1.CurrentCell.ColumnIndex == (int)col1.ColAmount
                    && Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString()) != 0)
                {
                    // The price in cell 7 is the amount divided by the quantity. A zero quantity
                    // was excluded above, so there is no division by zero.
                    DGV_voucher1.CurrentRow.Cells[7].Value = Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.ColAmount].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[(int)col1.Qty].FormattedValue.ToString());
                    DGV_voucher1.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher1.CurrentRow.Cells[7].Value.ToString())));


                }
            }
            for (int r = 0; r < DGV_voucher1.Rows.Count - 1; r++)
            {
                try
                {
                    if (DGV_voucher1.Rows[r].Cells[(int)col1.Qty].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        debt += Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[(int)col1.Qty].FormattedValue.ToString());
                    if (DGV_voucher1.Rows[r].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        debt1 += Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher1.Rows[r].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        debt2 += Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        debt3 += Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].FormattedValue.ToString());
                    if (DGV_voucher1.Rows[r].Cells[(int)col1.Qty].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher1.Rows[r].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].Value = (Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[(int)col1.Qty].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[7].FormattedValue.ToString())).ToString();
                    else DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].Value = "";
                    if (DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].FormattedValue.ToString() != string.Empty)
                        DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher1.Rows[r].Cells[(int)col1.ColAmount].Value.ToString())));

                }

                catch { }

            }




            amt11 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt);
            amt22 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt1);
            amt33 = string.Format("{0:#,0." + Point_DT.Rows[0][(int)ColType.PointAmount].ToString() + "}", debt2);
            amt44 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", debt3);




            lblSubTotal1.Text = amt44;
            lblQtyCount1.Text = amt11;

        }

        /// <summary>
        /// Commits the pending edit, then reformats one cell of the current row with the decimal
        /// digits from Point_DT column col. Blank cells and text that does not parse as a decimal
        /// are left as typed.
        /// </summary>
        private void Decimal_Point(int cell, int col, DataGridView dgv)
        {
            dgv.EndEdit();
            if (dgv.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty) return;
            decimal x;
            bool num = decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out x);
            if (num)
                dgv.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}",
                    Convert.ToDecimal(dgv.CurrentRow.Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// In edit mode, clicking column 0 selects whole rows and any other column allows cell
        /// selection. If there is no current cell, x stays 0 and full-row selection is used.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int x=0;
            try
            { x = DGV_voucher.CurrentCell.ColumnIndex; }
            catch { }
            if (x == 0 && edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Opens a picker chosen by column: 1 product search, 3 cycle units, 7 price list, 10
        /// store, 12 serial number. Each needs edit mode and a row other than the grid's last one.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0) return;

            int r = DGV_voucher.CurrentCell.RowIndex;
            // Header double-clicks are ignored, but r has already been read from the current cell.
            if (e.RowIndex == -1) return;

            if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                try
                {
                    // The row's current item code is stored in settings before the product search
                    // opens.
                    if (DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                        Properties.Settings.Default.PrdID = DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].FormattedValue.ToString();
                    frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (frmPrdSearch.get_PrdSearch.select == 1)
                    {
                        DGV_voucher.NotifyCurrentCellDirty(true);
                        DGV_voucher.EndEdit();
                        DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        DGV_voucher.Rows[r].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        // A row without a quantity gets 1, so the unit lookup below has a number
                        // to work with.
                        if (DGV_voucher.Rows[r].Cells[(int)col.ColQty].FormattedValue.ToString() == string.Empty) DGV_voucher.Rows[r].Cells[(int)col.ColQty].Value = "1";
                          // The unit lookup for the chosen product starts at unit 1 with quantity
                          // "1" and fills columns 3 to 6 of row r. Focus then moves to column 4.
                          str.FNgetPrdUnits(DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].Value.ToString(), 1, "1", DGV_voucher,r, 3, 4, 5, 6,1);
                        auto_size_col(DGV_voucher, 0);
                        DGV_voucher.CurrentCell = DGV_voucher[4, r];
                    }
                }
                catch
                {
                }
            }





            if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                // Each double-click moves to the next unit. When UnitRdb is 1 the index stays the
                // same. Kinds 2 and 4 wrap after 2 units, and kinds 3 and 5 wrap after 3. For
                // example, kind 3 at index 3 becomes 4 and then 1.
                str.FNgetUnitIndex( DGV_voucher.Rows[r].Cells[3].Value.ToString(),  DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].Value.ToString(),
                ref UnitIndex,ref UnitRdb);
                if (UnitRdb != 1)
                   UnitIndex = UnitIndex + 1;

                if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex > 2) UnitIndex = 1;
                if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3) UnitIndex = 1;

                str.FNgetPrdUnits( DGV_voucher.Rows[r].Cells[(int)col.ColItemCode].Value.ToString(), UnitIndex,
                                 DGV_voucher.Rows[r].Cells[(int)col.ColQty].Value.ToString(),
                                 DGV_voucher, r, 3, 4, 5, 6, 1);

                // The three quantity cells are reformatted before the totals are recalculated.
                Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher);
                Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher);
                Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher);
                call_balance();

                auto_size_col(DGV_voucher, 0);
                
            }
            ////////////////////
            //Double click in Price Colum
            //////////////////
            
            if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1 &&
                DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
            {
                

                // The price picker is told the row's product code. Totals are recalculated even
                // when the picker is cancelled.
                frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[(int)col.ColItemCode].FormattedValue.ToString();

                frmSelectPrice.get_SelectPrice.ShowDialog();
                if (frmSelectPrice.get_SelectPrice.select == 1)
                {
                    DGV_voucher.EndEdit();

                    DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                }
                call_balance();
                auto_size_col(DGV_voucher, 0);

            }



            if (e.ColumnIndex == 10 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {

                frmStor.get_Stor.ShowDialog();
                if (frmStor.get_Stor.select == 1)
                {
                    // The store code comes from the first cell of the store picker's current row.
                    DGV_voucher.CurrentRow.Cells[10].Value = frmStor.get_Stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    auto_size_col(DGV_voucher, 0);
                }

                
            }



            if (e.ColumnIndex == 12 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                        frmSearchPrdSerial frm = new frmSearchPrdSerial();
                        frm.ShowDialog();
                        // This picker reports its choice as a bool, and the serial number is taken
                        // from cell 2 of its current row.
                        if (frm.select)
                        {
                            DGV_voucher.CurrentRow.Cells[12].Value = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.EndEdit();
                        }

                 
            }


        }

        /// <summary>
        /// Runs only in edit mode. A quantity typed in column 4, 5 or 6 is converted across the
        /// product's units. The row numbers and totals are then refreshed, and the quantity cells
        /// are reformatted.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            int col = DGV_voucher.CurrentCell.ColumnIndex;
            int row = DGV_voucher.CurrentCell.RowIndex;
            bool exit;
            if (edit == 1 && (col == 4 || col == 5 || col == 6))
                exit = false;
            else exit = true;

            if (!exit)
            {
                // z tells the unit lookup which column was typed in: column 4 gives 1, column 5
                // gives 2 and column 6 gives 3.
                int z = 0;
                if (col == 4) z = 1;
                if (col == 5) z = 2;
                if (col == 6) z = 3;

                
                // The unit name in cell 3 and the item code in cell 1 must both hold values. A
                // null there throws, and nothing in this handler catches it.
                str.FNgetUnitIndex(DGV_voucher.Rows[row].Cells[3].Value.ToString(), DGV_voucher.Rows[row].Cells[1].Value.ToString(),
                    ref UnitIndex, ref UnitRdb);
                chk_numiric(col);
                str.FNgetPrdUnits(DGV_voucher.Rows[row].Cells[1].Value.ToString(), UnitIndex,
                    DGV_voucher.Rows[row].Cells[col].Value.ToString(),
                    DGV_voucher, row, 3, 4, 5, 6, z);


            }
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, (int)ColType.PointAmount, DGV_voucher);
                Decimal_Point(5, (int)ColType.PointAmount, DGV_voucher);
                Decimal_Point(6, (int)ColType.PointAmount, DGV_voucher);
            }
        }

        /// <summary>
        /// In edit mode the entered cell is shown yellow and its column header orange. Column 0 is
        /// never highlighted.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int i = DGV_voucher.CurrentCell.ColumnIndex;
            int j = DGV_voucher.CurrentCell.RowIndex;

            #region highlighted header
            if (i != 0 && edit == 1)
            {
                DataGridViewColumn col = DGV_voucher.Columns[i];
                col.HeaderCell.Style.BackColor = Color.Orange;
                col.HeaderCell.Style.ForeColor = Color.Blue;

                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
            #endregion

        }

        /// <summary>
        /// Each cell's tooltip shows its value as text. A null value throws, and the catch leaves
        /// that cell without a tooltip from this handler.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell Cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Set the ToolTipText of the cell 
                Cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }



    }
}
