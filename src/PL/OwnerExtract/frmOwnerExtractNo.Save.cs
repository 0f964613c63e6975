/*
 * Edits, validates, saves, deletes and posts an owner extract (a document with a header and a grid
 * of line items) and handles the grid's keyboard navigation. Saving runs in a fixed order: refresh
 * the balances, check the input with chkError, delete the old journal entries and detail rows,
 * write the header and re-add each filled grid row, post to the journal, ask whether to post the
 * extract, then reload and reset the navigation buttons. Posting and date checks go through
 * post_Extract and chk_date_validate. Deleting checks permissions, reservation by another device
 * and extract order before asking for confirmation. The handlers share form state such as edit,
 * stopCol, IsFree, rdbQty, chkAmtIncTax, TaxCost, position and dt1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using BarcodeLib;
using System.Drawing.Imaging;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {
        /// <summary>
        /// Hooks the grid's text editing control so key presses made while a cell is being edited
        /// also reach dataGridView1_PreviewKeyDown. The handler is removed before it is added, so
        /// only one subscription exists even when the same editing control is shown again for
        /// another cell.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as
                    DataGridViewTextBoxEditingControl;

                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(
                    dataGridView1_PreviewKeyDown);

                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(
                    dataGridView1_PreviewKeyDown);
            }
        }

        /// <summary>
        /// Handles keys in the grid, but only while the form is in edit mode (edit not 0). F4
        /// deletes the current row through btnDelRow, F12 acts as a double-click on the current
        /// cell, and Ctrl+S sets stopCol. Enter commits the edit and moves to the next visible
        /// cell, wrapping to column 1 of the next row. In free mode (IsFree) it adds table rows as
        /// it goes; otherwise it wraps back to row 0.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
                return;

            int rowi, col, i_o;

            // CurrentCell can be null, for example when the grid has no rows, so reading its
            // indexes can throw; the catch falls back to row 0, column 0.
            try
            {
                rowi = dataGridView1.CurrentCell.RowIndex;
                i_o = dataGridView1.CurrentCell.RowIndex;
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                rowi = 0;
                i_o = 0;
                col = 0;
            }

            if (e.KeyCode == Keys.F4)
            {
                btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();


            if (e.KeyCode == Keys.F12)
            {
                // Reuses the double-click handler with the current cell's column and row, so F12
                // does whatever a double-click on that cell does.
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }


            //الخروج من سلسلة التحرك بين الخلايا بـ "حفظ ومواصله"//
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                // Sets the last column the Enter key visits before wrapping to the next row. The
                // columns after it are painted orange to show they will be skipped. If Ctrl+S is
                // pressed in column 0, stopCol stays 0, which the Enter logic reads as "no stop
                // column".
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // Clears the colouring left by any earlier Ctrl+S before marking the new
                    // skipped range.
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }

                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }



            //--------------------------------------
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && !IsFree)
            {
                // Non-free mode: Enter never moves into the grid's last row. When the cursor
                // reaches the end of the allowed range, it wraps to row 0 instead.
                dataGridView1.EndEdit();
                int max;
                // max is the column limit for wrapping. Example: with 13 columns and no stop
                // column, max is 13, so the cursor moves right while Colx < 11. With stopCol 5,
                // max is 6, so it moves right only while Colx < 4.
                if (stopCol == 0)
                    max = dataGridView1.ColumnCount;
                else
                    max = stopCol + 1;
                int Colx = dataGridView1.CurrentCell.ColumnIndex;
                int Rowy = dataGridView1.CurrentCell.RowIndex;
                if (Colx < max - 2)
                {
                    // Steps past hidden columns that follow the current one, so the cursor lands
                    // on a visible cell. The final Colx++ then moves onto that cell.
                    for (int i = Colx; i < dataGridView1.ColumnCount - 2; i++)
                        if (!dataGridView1.Columns[Colx + 1].Visible)
                        {
                            Colx++;
                        }
                    Colx++;
                }
                else
                {
                    // Wrapping starts at column 1, not 0, so the first column is never selected by
                    // Enter.
                    Colx = 1;
                    Rowy++;
                }
                // If the next row would be the grid's last row or beyond, the cursor goes back to
                // the first row.
                if (!(Rowy < dataGridView1.Rows.Count - 1))
                    Rowy = 0;
                dataGridView1.CurrentCell = dataGridView1[Colx, Rowy];
            }
            //--------------------------------------
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && IsFree)
            {
                // Free mode: uses a limit one column wider than non-free mode. Example: with
                // stopCol 5, it moves right while Colx < 5. Reaching the grid's last row adds a
                // new row to dt1 instead of wrapping.
                dataGridView1.EndEdit();
                int max;
                if (stopCol == 0)
                    max = dataGridView1.ColumnCount;
                else
                    max = stopCol + 1;
                int Colx = dataGridView1.CurrentCell.ColumnIndex;
                int Rowy = dataGridView1.CurrentCell.RowIndex;
                int i_o1 = dataGridView1.CurrentCell.RowIndex;
                if (Colx < max - 1)
                {
                    for (int i = Colx; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[Colx + 1].Visible)
                        {
                            Colx++;
                        }
                    Colx++;
                }
                else
                {
                    Colx = 1;
                    Rowy++;
                }
                // When the target row is the grid's last row, a row is added to the bound table
                // dt1 and the table is rebound. row_num then renumbers the rows, so the target
                // cell exists before it is selected.
                if (Rowy == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                    
                }
                // If the target cell still cannot be selected, the cursor moves to column 1 of the
                // next row. A row is added first when the edited row was the second to last, so
                // that the next row exists.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[Colx, Rowy];
                }
                catch
                {
                    if (i_o1 == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                        
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, Rowy + 1];
                }
            }
            //--------------------------------------

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }

        /// <summary>
        /// Returns true and shows a message at the first problem it finds, or false when everything
        /// passes. btnSave_Click stops on true. Only rows whose column 1 is filled are checked, and
        /// the grid's last row is skipped. Percentage mode (rdbQty false) requires column 4,
        /// requires it to differ from column 3, requires columns 4 and 5 (when filled) to be above
        /// 0 and at most 100, and requires column 6. Quantity mode requires only columns 4 and 6.
        /// </summary>
        private bool chkError()
        {
            #region check Errors

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    if (!rdbQty)
                    {
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد النسبة الحالية عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }

                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == dataGridView1.Rows[i].Cells[3].FormattedValue.ToString())
                        {
                            frmOK.get_Ok.lblText.Text = "النسبة السابقة تساوي النسبة الحالية عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }

                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        {
                            // Convert.ToDecimal throws FormatException on text that is not a
                            // number, so a non-numeric percentage stops the method with an
                            // exception rather than a message.
                            if (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) <= 0 || Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) > 100)
                            {
                                frmOK.get_Ok.lblText.Text = " النسبة الحالية غير مقبولة عند السطر رقم " + (i + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }

                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        {
                            if (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) <= 0 || Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) > 100)
                            {
                                frmOK.get_Ok.lblText.Text = " النسبة الحالية غير مقبولة عند السطر رقم " + (i + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }

                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " السعر غير محدد عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }
                    }
                    //
                    if (rdbQty)
                    {
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " الكمية خلال المدة غير محددة عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }

                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " السعر غير محدد عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }
                    }
                }
            }


            // A net total of zero or less is rejected. lblNet must already hold a number, which
            // btnSave_Click ensures by replacing empty text with "0".
            if (Convert.ToDecimal(lblNet.Text) <= 0)
            {
                frmOK.get_Ok.lblText.Text = " المستخلص بدون قيمة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            else
            {
                ALTENIX.BL.PrjPayment prjPayment = new PrjPayment();
                DataTable dt = new DataTable();
                if (txtPrj.Text != string.Empty)
                {
                    dt = prjPayment.getPrjDetalesPayment(txtPrj.Text);
                    if (dt.Rows.Count > 0)
                    {
                        // When the project record has a value in column 41, a cost center is
                        // required. A tax cost center is also required if TaxCost is not zero.
                        // TaxCost is set by btnSave_Click before this check runs.
                        if (dt.Rows[0][41].ToString() != string.Empty)
                        {
                            if (txtCostID.Text == string.Empty)
                            {
                                frmOK.get_Ok.lblText.Text = " لم يتم تحديد مركز الكلفة";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }

                            if (TaxCost != 0 && txtCostTaxID.Text == string.Empty)
                            {
                                frmOK.get_Ok.lblText.Text = " لم يتم تحديد مركز كلفة الضرائب المتحملة";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            #endregion

        }

        /// <summary>
        /// Saves the extract by replacing its stored data, not by updating it in place. Old journal
        /// entries and detail rows are deleted, then the header and every filled grid row are
        /// written again before posting to the journal. Empty total labels are set to "0" first, so
        /// the later Convert.ToDecimal calls and chkError get numbers.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            call_balance();
            if (lblNet.Text == string.Empty) lblNet.Text = "0";
            if (lblTotal.Text == string.Empty) lblTotal.Text = "0";
            if (lblHajezTotal.Text == string.Empty) lblHajezTotal.Text = "0";
            if (lblTaxTotal.Text == string.Empty) lblTaxTotal.Text = "0";
            if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0";

            decimal amt = 0, amt1 = 0, taxAmt = 0, hajezAmt = 0;
            string _op = "";
            string Cost_Center = "";

            string Org = "";
            // _op is the current journal operation number for this document, if there is one. It
            // is passed to the update and to CalCardValidate.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                _op = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            // TaxCost is reset on each save and is set to the tax total only when amounts include
            // tax, because chkError checks it.
            TaxCost = 0;
            //الحصول على رقم العملية
            if (gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                Cost_Center = gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                Cost_Center = gen.get_last_op().Rows[0][0].ToString();

            // Reads the tax total only after call_balance has refreshed the labels and empty
            // labels have been set to "0".
            if (chkAmtIncTax) TaxCost = Convert.ToDecimal(lblTaxTotal.Text);
            if (chkError()) return;

            //حذف النتائج السابقة
            Extract.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            Extract.deleteOwnerExtractDetalesUpdate(txtID.Text);

            //اضافة المستخلص
            Extract.UpdateOwnerExtractNo(
            txtID.Text, //Detales
            txtNo.Text, //st.No
            contID,
            dtpDate.Value,
            dtpStartDate.Value,
            dtpEndDate.Value,
            txtDoc.Text, //Doc
            txtExtraxtNo.Text,
            ContractorID,
            HajezID,
            txtPrj.Text,
            txtRemarks.Text,
            txtDetales.Text,
            txtPrintfieled1.Text,
            txtPrintfieled2.Text,
            txtPrintfieled3.Text,
            txtPrintfieled4.Text,
            txtPrintfieled5.Text,
            txtCostID.Text,
            rdbQty,
            chkAmtIncTax,
            HajezPercent,
            lblNet.Text,
            lblTotal.Text,
            lblHajezTotal.Text,
            lblTaxTotal.Text,
            chkTax1.Checked,
            txtDescAmt.Text,
            txtDescDetales.Text,
            txtPayDown.Text,
            lblContractorNet.Text,
            _op,
            IncomingAcc,
            txtCostTaxAccID.Text,
            txtCostTaxID.Text,
            txtCostTaxDetales.Text
            );

            // Re-adds each grid row whose column 1 is filled, skipping the grid's last row.
            // Columns 11 and 12 are sent right after column 6, and columns 7 to 10 follow, so the
            // argument order here must match addOwnerExtractDetales.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    Extract.addOwnerExtractDetales(
                    txtID.Text,
                    txtNo.Text,
                    dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(),
                   dataGridView1.Rows[i].Cells[11].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[12].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[8].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[9].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[10].FormattedValue.ToString());
                }
            }


            //الحصول على اجمالي الحجز
            hajezAmt = Convert.ToDecimal(lblHajezTotal.Text);
            //الحصول على اجمالي الضرائب
            taxAmt = Convert.ToDecimal(lblTaxTotal.Text);

            //الحصول على اجمالي المستخلص
            if (chkAmtIncTax)
            {
                // Both branches take the net total as the extract amount. Only the contractor
                // amount below depends on the tax option.
                amt = Convert.ToDecimal(lblNet.Text);
            }
            else
                amt = Convert.ToDecimal(lblNet.Text);

            //الحصول على ماعلى المقاول
            if (chkAmtIncTax)
                amt1 = amt - hajezAmt;
            else
                amt1 = amt + taxAmt - hajezAmt;

            //الحصول على منشأ الارساليه الرئيسي
            if (tax.get_item_orgin_inEnt(txtOrgin.Text).Rows.Count > 0)
                Org = tax.get_item_orgin_inEnt(txtOrgin.Text).Rows[0][0].ToString();
            // TaxCost is set to taxAmt again, so the journal gets the same total that lblTaxTotal
            // held.
            if (chkAmtIncTax) TaxCost = taxAmt;
            // Posts the extract to the journal with the computed amounts. IncomingAcc is passed
            // twice, in two separate argument positions.
            Extract.PostOwnerExtractToJornal(txtPrj.Text, ContractorID, HajezID, txtTaxID.Text, amt.ToString(), amt1.ToString(), taxAmt.ToString(), hajezAmt.ToString(), txtDetales.Text,
                txtDoc.Text, Cost_Center, dtpDate.Value, txtID.Text, Org, txtTaxType.Text, txtCostID.Text, txtDescAmt.Text, txtDescDetales.Text, DescTax.ToString(), IncomingAcc, IncomingAcc, txtCostTaxID.Text, TaxCost.ToString(), txtCostTaxDetales.Text);

            // If this check returns true, the save ends before the posting prompt.
            if (gen.CalCardValidate(txtDoc.Text, _op)) return;


            // Asks whether to post the extract, then leaves edit mode and reloads the record with
            // read().
            post_Extract();
            edit = 0;
            read();
            Cursor.Current = Cursors.WaitCursor;
            dt = Extract.getLastOwnerExtractNo();
            // Sets the navigation buttons from the 1-based txtPosition and the row count of the
            // reloaded list. Example with 5 extracts: at position text 4, the first test disables
            // Next and the second turns it back on. At 5, Next stays disabled. In effect, Next is
            // enabled while the position text is at most Count - 1.
            position = (Convert.ToInt32(txtPosition.Text) - 1);
            if (position > 0)
            { btnBack.Enabled = true; btnfirstest.Enabled = true; }
            if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
            { btnNext.Enabled = false; btnLastest.Enabled = false; }
            if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
            { btnNext.Enabled = true; btnLastest.Enabled = true; }
            if (position == 0)
            { btnBack.Enabled = false; btnfirstest.Enabled = false; }

            getLastSubContcractorNo();
            get_last_Subcontractor_deteles();
            Disable_btn();
            // Offers printing right after the save only when owner setting column 14 is true and
            // the extract ended up posted.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    PrintFastReport();
            }
        }

        /// <summary>
        /// Shows a yes/no prompt. Yes marks the extract and its journal details as posted, but only
        /// if chk_date_validate allows it. If that check refuses, the method returns without
        /// changing either status. No marks both as not posted. lblPost's text and colour show the
        /// result.
        /// </summary>
        private void post_Extract()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل المستخلص رقم" + txtNo.Text + "؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1) return;//فحص التاريخ
                Extract.postOwnerExtractNo(txtID.Text, "مرحل");
                Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
                lblPost.Text = "مرحل";
                lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                Extract.postOwnerExtractNo(txtID.Text, "غير مرحل");
                Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. The user must have the posting permission
        /// (admin flag column 5). A date before today, or outside the financial period in company
        /// columns 1 and 2, needs confirmation. Even when confirmed, such a date is refused unless
        /// admin option column 1 allows it.
        /// </summary>
        private int chk_date_validate()
        {
            ALTENIX.BL.Gen gen = new Gen();
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool s = false, s1 = false;
                // ToShortDateString and the parse back remove the time of day, so any time earlier
                // today does not count as a previous date.
                if ((dtpDate.Value) < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text="حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    s = true;
                }

                if ((dtpDate.Value) < Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString()) || (dtpDate.Value.Date) > Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    s1 = true;
                }
                // s and s1 record that the user confirmed an earlier-than-today or out-of-period
                // date. Either one is enough to need the admin option.
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (s || s1))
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

        /// <summary>
        /// Opens the shared cost-center search in mode 1 and copies the chosen row's id and name.
        /// Any exception, such as no current row, is ignored and the fields stay as they were.
        /// </summary>
        private void btnSearchCostCenter_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clears the cost-center id and name when the typed id is not found, so only ids that
        /// exist are kept.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        /// <summary>
        /// Passes the current tax account id through Settings.Default.AccID before opening the
        /// account search, then takes the chosen account's id and name.
        /// </summary>
        private void btnTax_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty)
                Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Opens the journal report for this document, but only if permission column 16 allows it.
        /// An open journal child window is closed and replaced, so only one shows at a time and it
        /// shows the current document.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty)
                return;
            ALTENIX.BL.Gen gen = new Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (txtDoc.Text == string.Empty) return;
                if (ALTENIX.PL.frmMain.get_main.journal == null)
                {
                    ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                    ALTENIX.PL.frmSearchOption.frm = null;
                    ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                    ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                    ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                    ALTENIX.PL.frmMain.get_main.journal.Show();
                }
                else
                {
                    ALTENIX.PL.frmMain.get_main.journal.Close();
                    ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                    ALTENIX.PL.frmSearchOption.frm = null;
                    ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                    ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                    ALTENIX.PL.frmMain.get_main.journal.MdiParent = ALTENIX.PL.frmMain.get_main;
                    ALTENIX.PL.frmMain.get_main.journal.Show();
                }
            }
        }

        /// <summary>
        /// Fills the origin text from column 1 of the row chosen in the item-origin dialog.
        /// btnSave_Click later looks this text up to get the origin sent to the journal.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
            if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
            {
                txtOrgin.Text = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Fills the tax type from column 0 of the row chosen in the tax-type dialog. It is sent to
        /// the journal when posting.
        /// </summary>
        private void btnTaxType_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
            if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
            {
                txtTaxType.Text = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Clears the tax field if it is not a decimal. Otherwise it reformats it with thousands
        /// separators, adding owner setting column 18 after "0." in the format. Example: if that
        /// setting holds "00", then 1234.5 becomes "1,234.50".
        /// </summary>
        private void txtTax_Leave(object sender, EventArgs e)
        {
            decimal amt;
            bool r = decimal.TryParse(txtTax.Text, out amt);
            if (!r) txtTax.Clear();
            if (txtTax.Text != string.Empty)
                txtTax.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTax.Text)));
        }

        /// <summary>
        /// Clears the tax account id and name when the id is not found by the account search.
        /// </summary>
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }
        }

        /// <summary>
        /// Deletes the current extract after a series of checks, in this order: the command check,
        /// read-only users, a reservation of the document by another device, and deleting a checked
        /// document without permission. The posted message does not end the method. The order check
        /// and the confirmation prompt still follow it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (gen.UserCmdMsg("36", 4)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtID.Text, "OwnerExtractNo").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtID.Text, "OwnerExtractNo").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "المستخلص مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

                // Outside free mode, the order check must return exactly one row. Otherwise
                // another extract comes before or after this one, and the delete is refused.
                if (Extract.ChkOwnerExtractDeleteOrEdit(txtExtraxtNo.Text, contID).Rows.Count != 1 && IsFree == false)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر حذف المستخلص لأنه يوحد مستخلصات تليه أو تسبقه بالترتيب";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                }
                else
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف المستخلص الحالي";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // The document is recorded as deleted and its checked-voucher mark is
                        // removed before the extract itself is deleted.
                        gen.insertDeletedDoc(txtDoc.Text);
                        gen.deleteVocherChecked(txtDoc.Text);
                        Extract.DeleteOwnerExtractNo(txtID.Text);
                        // Moves the position back one record and clamps it to the first record
                        // when records remain. If the position text falls to zero or below, it is
                        // set to "1" and edit, delete and print are turned off.
                        position = position - 1;
                        txtPosition.Text = (position + 1).ToString();
                        Cursor.Current = Cursors.WaitCursor;
                        dt = Extract.getLastOwnerExtractNo();
                        if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                        if (!(Convert.ToInt32(txtPosition.Text) > 0))
                        { txtPosition.Text = "1"; btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false; }
                        if (position > 0)
                        { btnBack.Enabled = true; btnfirstest.Enabled = true; }

                        if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count - 1))
                        { btnNext.Enabled = false; btnLastest.Enabled = false; }
                        if (!(Convert.ToInt32(txtPosition.Text) > dt.Rows.Count - 1))
                        { btnNext.Enabled = true; btnLastest.Enabled = true; }
                        if (position == 0)
                        { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                        // Reloads the last extract and its details. Any failure, such as when no
                        // extracts remain, is ignored.
                        try
                        {
                            getLastSubContcractorNo();
                            get_last_Subcontractor_deteles();
                        }
                        catch
                        { }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the attachments dialog for the current document number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher ff = new frmGetAttachVoucher();
            ff.doc = txtDoc.Text;
            ff.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            ff.ShowDialog();
        }
    }
}
