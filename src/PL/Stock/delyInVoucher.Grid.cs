/*
 * Holds the save path and the line-grid handlers of delyInVoucher. btnSave_Click runs its checks
 * in order and only then calls call_save, which starts a BackgroundWorker and opens frmLoading1
 * modally. The worker invokes save back on the UI thread, so save runs inside that dialog's
 * message loop and must close it on every exit. The grid handlers share edit (1 while editing),
 * UnitIndex, UnitRdb and the str, prd and acc objects. The last grid row is not a voucher line and
 * is painted as the totals row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock {

    public partial class delyInVoucher : Form {

        #region Edit Item Allocation

        /// <summary>
        /// Each check stops at its first failure, in this order: operation count, licence, document
        /// name, required store, project match, balance limit. Duplicate serial numbers are only
        /// reported.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // call_balance runs before any check below reads txtGenTotal.
            call_balance();
            // An empty Item_orgin is stored as "1", so update_dely_no and add_dely_deteles always
            // receive a value.
            if (Item_orgin == String.Empty)
                Item_orgin = "1";

            BL.DonglePermmision DP = new BL.DonglePermmision();
            // A true result from chk_OP_Count for the voucher date ends the save with no message
            // from this method.
            if (DP.chk_OP_Count(dtpDate.Value))
                return;

            // The licence message shows only when DP.Stock() is false and DP.trial() is true;
            // every other combination passes.
            if (!DP.Stock() && DP.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (String.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                 frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            // Column 7 of the first store-settings row is read as a boolean. When it is true, a
            // voucher with no store in btnStor cannot be saved.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][7]) && btnStor.Text == String.Empty)
            {
                frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            
            // When get_project_withName finds no project named btnPrj's text, the account in
            // txtAccID must match it through GetPrjAndOunerWithPrj. A project found by name skips
            // this check.
            if (acc.get_project_withName(btnPrj.Text).Rows.Count==0)
            {
                if(acc.GetPrjAndOunerWithPrj(txtAccID.Text,btnPrj.Text).Rows.Count==0){
                    frmOK.get_Ok.lblText.Text = "لا يوجد تطابق بين المشروع وبطاقة الحساب  " + txtAccName.Text;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
 	            }
 	         }
             // A true result from CalDelyOutBalanceLimt for the account and total ends the save
             // with no message from this method.
             if(gen.CalDelyOutBalanceLimt(txtAccID.Text,txtGenTotal.Text))
                 return;

            DataTable spcSNoSearch = new DataTable();
            // Looks up txtSnum through chk_sNo_inDelyIn with txtLastIntID and "DelyOut". Each row
            // found gives one notice with its voucher number (column 0) and customer (column 1),
            // and call_save still runs after them.
            spcSNoSearch = gen.chk_sNo_inDelyIn(txtSnum.Text, txtLastIntID.Text, "DelyOut");

            for (int sr = 0; sr < spcSNoSearch.Rows.Count; sr++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSnum.Text + " موجود بالسند رقم " + spcSNoSearch.Rows[sr][0].ToString() + " للعميل " + spcSNoSearch.Rows[sr][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }        

            call_save();
        }
        /// <summary>
        /// Starts the worker first and then blocks in ShowDialog. The worker's Invoke runs only
        /// once the dialog's message loop pumps, and ShowDialog returns when save closes
        /// frmLoading1.
        /// </summary>
        public void call_save() {

            System.ComponentModel.BackgroundWorker worker=null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            // The loading form is hidden first because ShowDialog throws on a form that is already
            // visible.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
 

        }
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke marshals the whole save onto the UI thread, because save reads and writes
            // controls; the worker thread only waits for it.
            this.Invoke(new MethodInvoker(() =>
            {
                frmLoading1.get_loading.Update();
                // An exception escaping save closes the loading dialog here, so ShowDialog in
                // call_save returns, and then its message is shown.
                try { save(); }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }

            }
            ));

        }
        
        /// <summary>
        /// Rewrites the voucher in order: the header, then the stored lines deleted and the grid's
        /// lines added again with progress shown. It then reloads the book's vouchers and resets
        /// the navigation buttons. Every return closes frmLoading1, which call_save depends on.
        /// </summary>
        private void save()
        {
            string cond = "";
            int msg = 0;
            // error is reset for each save; check_error and the line loop set it to 1.
            error = 0;

            // With chkGetSNo checked, an empty serial number takes the entry number.
            if (txtSnum.Text == string.Empty && chkGetSNo.Checked)
                txtSnum.Text = txtEntNo.Text;

            check_error();
            // A failed check closes the loading dialog before returning, so the modal call in
            // call_save ends.
            if (error == 1)
            {
                frmLoading1.get_loading.Close();
                return;
            }


                // The header is written before the lines. txtEntNo and txtBookNo must parse as
                // integers; otherwise Convert.ToInt32 throws, and worker_DoWork's catch shows the
                // message.
                acc.update_dely_no(Convert.ToInt32( txtEntNo.Text), dtpDate.Value, txtRemarks.Text, btnPrj.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text),txtSnum.Text, btnStor.Text, txtAccID.Text,"0", Item_orgin, txtSalerID.Text, SalesOrderID.ToString());
                // Deleting the stored lines for txtDoc before adding every grid row again keeps an
                // edited voucher from holding both old and new lines.
                acc.delete_dely_for_update(Convert.ToString(txtDoc.Text));
                // Rows.Count - 1 leaves out the last grid row. For example, four lines plus that
                // row give a maximum of 4.
                frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count -1;
                frmLoading1.get_loading.progressBar1.Value = 0;
                frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
                frmLoading1.get_loading.lblMax.Text = Convert.ToString(DGV_voucher.Rows.Count-1);
                frmLoading1.get_loading.Update();

                for (int radif = 0; radif < DGV_voucher.Rows.Count - 1; radif++)
                {
                    // Column 12, read as a boolean, chooses the text saved with the line: the text
                    // of column 11 when true, otherwise a fixed text with the voucher date.
                    if (Convert.ToBoolean(DGV_voucher.Rows[radif].Cells[12].FormattedValue.ToString()))
                        cond = DGV_voucher.Rows[radif].Cells[11].FormattedValue.ToString();
                    else
                        cond = "تم التسليم في " + dtpDate.Text;

                    try
                    {
                        // Rows with no product code are skipped but still advance the progress
                        // bar.
                        if (DGV_voucher.Rows[radif].Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            // Every line is saved with the header's store, book, date, entry,
                            // internal id, document and Item_orgin, so all lines share them.
                            acc.add_dely_deteles(DGV_voucher.Rows[radif].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[radif].Cells[3].FormattedValue.ToString(), btnStor.Text, DGV_voucher.Rows[radif].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[radif].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[radif].Cells[7].FormattedValue.ToString(), DGV_voucher.Rows[radif].Cells[6].FormattedValue.ToString(), txtBookNo.Text, DGV_voucher.Rows[radif].Cells[9].FormattedValue.ToString(), dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[radif].Cells[10].FormattedValue.ToString(), cond, DGV_voucher.Rows[radif].Cells[12].FormattedValue.ToString(),Item_orgin);
                        }
                        frmLoading1.get_loading.progressBar1.Value = radif+1;
                        frmLoading1.get_loading.lblCounter.Text = Convert.ToString(radif + 1);
                        frmLoading1.get_loading.Update();
                    }
                    catch
                    {
                        // Only the first failing row is reported unless the user chooses to keep
                        // being warned; msg set to 1 silences later notices. error is set on every
                        // failure either way.
                        if (msg == 0)
                        {
                            frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (radif + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                msg = 1;
                        }
                        error = 1;
                    }

                }
                
                // Totals and unit indexes are refreshed and the loading dialog is closed even when
                // lines failed; only the reload below is skipped.
                call_balance();
                gen.updateUnitIndexInTable(txtDoc.Text);
                frmLoading1.get_loading.Close();
                // On a line failure the form stays as it is, with the header and the lines that
                // did save already written.
                if (error == 1)
                    return;

                #region Up_no
                Disable_btn();

                // Reloads the book's voucher list into dt. txtPosition is 1-based, so position is
                // its value minus one; for example, 3 gives index 2.
                dt = acc.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();


                // Edit and delete are enabled only when the voucher has stored lines.
                if (acc.get_last_dely_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                // Setting edit back to 0 leaves edit mode, which the grid handlers check before
                // changing cells.
                edit = 0;

                read();
                Disable_btn();
                // Back and first are enabled away from the first voucher and turned off again at
                // position 0.
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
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
                #endregion


           
        }
        #endregion
        #region Search Buttons

        /// <summary>
        /// Only the customer account is required here. An empty txtAccID sets error to 1 and shows
        /// the message, and save stops on it.
        /// </summary>
        private void check_error() {
            
            if (txtAccID.Text == string.Empty)
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب العميل غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        #endregion
        #region Grid View
        /// <summary>
        /// In edit mode a click in column 0 switches the grid to full-row selection, and a click in
        /// any other column to row-header selection. Outside edit mode the selection mode is left
        /// alone.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell can be null; then i stays 0, which in edit mode selects full rows.
            int i = 0;
            try
            {
            i= DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch { }

            if (i == 0 && edit == 1)
            { DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
            else  if(edit == 1)
            { DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect; }
        }
        /// <summary>
        /// An empty grid is left alone, and a double-click on a header (RowIndex -1) does nothing.
        /// Each column below reacts only in edit mode and never on the last row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_voucher.RowCount == 0)
                return;


            int RowIndex = DGV_voucher.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {

                #region Prd Col
                if (e.ColumnIndex == 1 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {

                    try
                    {
                        // A code already in the cell is stored in Settings.Default.PrdID before
                        // the product search opens.
                        if (DGV_voucher.Rows[RowIndex].Cells[1].FormattedValue.ToString() != string.Empty)
                            ALTENIX.Properties.Settings.Default.PrdID = Convert.ToString(DGV_voucher.Rows[RowIndex].Cells[1].FormattedValue.ToString());
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            // Marking the cell dirty and ending the edit commits any typing in
                            // progress before the cells are set from the search.
                            DGV_voucher.NotifyCurrentCellDirty(true);
                            DGV_voucher.EndEdit();
                            DGV_voucher.Rows[RowIndex].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[RowIndex].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            // A blank quantity becomes 1, so FNgetPrdUnits has a value in column
                            // 4; the unit index passed is 1.
                            if (DGV_voucher.Rows[RowIndex].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[RowIndex].Cells[4].Value = "1";
                            this.str.FNgetPrdUnits(DGV_voucher.Rows[RowIndex].Cells[1].Value.ToString(), 1,DGV_voucher.Rows[RowIndex].Cells[4].FormattedValue.ToString(), DGV_voucher, RowIndex, 3, 4, 5, 6, 1);
                            
                            auto_size_col(DGV_voucher, 0);
                            // Focus moves to the quantity cell of the same row.
                            DGV_voucher.CurrentCell = DGV_voucher[4, RowIndex];

                        }
                    }
                    catch { }

                }
                else if (e.ColumnIndex == 3 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
                {

                    // Each double-click on the unit cell steps to the next unit. FNgetUnitIndex
                    // sets UnitIndex and UnitRdb from the unit text in column 3 and the code in
                    // column 1.
                    this.str.FNgetUnitIndex(DGV_voucher.Rows[RowIndex].Cells[3].Value.ToString(), DGV_voucher.Rows[RowIndex].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);

                    // UnitRdb 1 keeps the index, 2 or 4 cycle 1, 2, and 3 or 5 cycle 1, 2, 3. For
                    // example, UnitRdb 3 at index 3 goes to 4 and wraps to 1.
                    if(UnitRdb!=1)
                    UnitIndex++;

                    if ((UnitRdb == 2 || UnitRdb == 4) && UnitIndex>2)
                        UnitIndex = 1;

                    if ((UnitRdb == 3 || UnitRdb == 5) && UnitIndex > 3)
                        UnitIndex = 1;

                    // FNgetPrdUnits reworks the row for the new UnitIndex from column 4's value;
                    // Decimal_Point then reformats columns 4 to 6.
                    this.str.FNgetPrdUnits(DGV_voucher.Rows[RowIndex].Cells[1].Value.ToString(), UnitIndex,
                        DGV_voucher.Rows[RowIndex].Cells[4].Value.ToString(), DGV_voucher, RowIndex, 3, 4, 5, 6, 1);
                    // createa for Decimal
                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);

                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                #endregion
                #region Rak Col
                else if (e.ColumnIndex == 9 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {



                    // The shelf picker writes the first cell of its current row into column 9 only
                    // when its select is 1.
                    frmRak.get_Rak.ShowDialog();
                    if (frmRak.get_Rak.select == 1)
                        DGV_voucher.CurrentRow.Cells[9].Value = frmRak.get_Rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                }
                #endregion
                #region SelectPrice Col
                else if (e.ColumnIndex == 7 && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1
                    && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {

                    // The product code goes to frmSelectPrice before it opens. A chosen
                    // selectedPrice goes to column 7, and the totals are recomputed either way.
                    frmSelectPrice.get_SelectPrice.PrdCode = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmSelectPrice.get_SelectPrice.ShowDialog();
                    if (frmSelectPrice.get_SelectPrice.select == 1)
                    {
                        DGV_voucher.EndEdit();
                        DGV_voucher.CurrentRow.Cells[7].Value = frmSelectPrice.get_SelectPrice.selectedPrice;
                    }
                    call_balance();
                    auto_size_col(DGV_voucher, 0);
                }
                #endregion
            }
        }
        /// <summary>
        /// Works only in edit mode. A change to column 4, 5 or 6 is checked as numeric and pushed
        /// through FNgetPrdUnits; then row numbers, totals and number formats are refreshed.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0)
                return;


            int ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
            int RowIndex = DGV_voucher.CurrentCell.RowIndex;
            bool allow;
            if (edit == 1)
            {
                allow = ColIndex == 4 ||
                        ColIndex == 5 ||
                        ColIndex == 6;
            }
            else
                allow = false;


            if (allow)
            {
                // nIndex maps the edited column to 1, 2 or 3 (column 4 to 1, 5 to 2, 6 to 3) and
                // is passed to FNgetPrdUnits; the double-click handlers always pass 1.
                int nIndex = 0;
                if (ColIndex == 4)
                    nIndex = 1;
                if (ColIndex == 5)
                    nIndex = 2;
                if (ColIndex == 6)
                    nIndex = 3;

                this.str.FNgetUnitIndex(DGV_voucher.Rows[RowIndex].Cells[3].Value.ToString(),
                    DGV_voucher.Rows[RowIndex].Cells[1].Value.ToString(), ref UnitIndex, ref UnitRdb);
                // chk_numiric blanks a value that does not parse as a decimal before FNgetPrdUnits
                // reads it. For example, "2a" becomes empty.
                this.chk_numiric(ColIndex);
                this.str.FNgetPrdUnits(DGV_voucher.Rows[RowIndex].Cells[1].Value.ToString(),
                    UnitIndex, this.DGV_voucher.Rows[RowIndex].Cells[ColIndex].Value.ToString(),
                    DGV_voucher, RowIndex, 3, 4, 5, 6, nIndex);


            }
            // Row numbers and totals are refreshed after every edit in edit mode, whichever column
            // changed.
            row_num(DGV_voucher);
            call_balance();
            if (edit == 1)
            {
                Decimal_Point(4, 19);
                Decimal_Point(5, 19);
                Decimal_Point(6, 19);
            }
        }
        /// <summary>
        /// In edit mode the entered cell and its column header are highlighted, except in column 0;
        /// CellLeave undoes this.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            int ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
            int RowIndex = DGV_voucher.CurrentCell.RowIndex;

            if (ColIndex != 0 && edit == 1)
            {
                DataGridViewColumn a = DGV_voucher.Columns[ColIndex];
                a.HeaderCell.Style.BackColor = Color.Orange;
                a.HeaderCell.Style.ForeColor = Color.Blue;
                DGV_voucher.CurrentCell.Style.BackColor = Color.Yellow;
                DGV_voucher.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Each cell's tooltip shows its value. A null value or a header index throws inside the
        /// try and is ignored.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                
                DataGridViewCell cell = DGV_voucher.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Commits the edit and blanks the given column of the current row, not of any other row,
        /// when its formatted text is not a decimal. Group separators are accepted, so "1,250.5"
        /// stays under a culture that uses a comma for grouping, while "abc" is cleared.
        /// </summary>
        private void chk_numiric(int cell)
        {
            DGV_voucher.EndEdit();
            decimal k;
            bool kk = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out k);
            if (!kk)
                DGV_voucher.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// On leaving a cell, in this order: end editing, undo the highlight, reformat numbers in
        /// edit mode, clear every cell style, and drop a product code not found in the product
        /// card. Then blank non-numeric values in columns 4 to 8, fill the price after leaving
        /// column 1 in edit mode, and recompute totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Focusing the grid takes focus away from the editing control before EndEdit.
            if (DGV_voucher.IsCurrentCellInEditMode)
            {
                DGV_voucher.Focus();
            }
            int ColIndex = DGV_voucher.CurrentCell.ColumnIndex;
            int RowIndex = DGV_voucher.CurrentCell.RowIndex;

            DGV_voucher.EndEdit();
            try
            {
                if (ColIndex != 0)
                {
                    DataGridViewColumn a = DGV_voucher.Columns[ColIndex];
                    a.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    DGV_voucher.CurrentCell.Style.BackColor = Color.White;
                    a.HeaderCell.Style.ForeColor = Color.Black;
                    DGV_voucher.CurrentCell.Style.ForeColor = Color.Black;
                }
                if (edit == 1)
                {
                    // createa for Decimal

                    Decimal_Point(4, 19);
                    Decimal_Point(5, 19);
                    Decimal_Point(6, 19);
                    // Column 7 takes its decimals from Point_DT column 18, while columns 4 to 6
                    // use column 19.
                    Decimal_Point(7, 18);

                }
            }
            catch { }

            // Setting every styled cell's Style to null clears CellEnter's highlight and any other
            // per-cell style. The loop visits every cell, so its cost grows with rows times
            // columns.
            for (int r = 0; r < DGV_voucher.RowCount; r++)
            {
                for (int c = 0; c < DGV_voucher.ColumnCount; c++)
                {
                    if (DGV_voucher.Rows[r].Cells[c].HasStyle)
                    {
                        DGV_voucher.Rows[r].Cells[c].Style = null;
                    }
                }
            }

            // The code in column 1 is looked up in frmMain.get_main.PrdCard with a DataTable
            // filter; single quotes are doubled so a code such as O'B cannot break the expression.
            // No match, including an empty code, clears the code, name and unit.
            if (frmMain.get_main.PrdCard.Select(
                String.Format("[رمز المادة] = '{0}'", DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString().Replace("'", "''"))).Length == 0)
            {
                DGV_voucher.CurrentRow.Cells[1].Value = "";
                DGV_voucher.CurrentRow.Cells[2].Value = "";
                DGV_voucher.CurrentRow.Cells[3].Value = "";

            }
            chk_numiric(4);
            chk_numiric(5);
            chk_numiric(6);
            chk_numiric(7);
            chk_numiric(8);

            // Only leaving column 1 in edit mode looks up a price.
            if (e.ColumnIndex == 1 && edit == 1)
            {

                getPrice(RowIndex);
            }
            call_balance();
        }

        /// <summary>
        /// Fills column 7 from the first source that returns a row: special price with project and
        /// owner; special price with project; get_oter_price_in_dely; the account's special price;
        /// then the default list. The first four overwrite column 7. The default applies only when
        /// cmbDefultPrice is not on its first item and column 7 is empty; it reads column
        /// SelectedIndex - 1 of the first row for unit 1, so item 2 reads column 1.
        /// </summary>
        private void getPrice(int row)
        {
            if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() == string.Empty)
                return;

            if (prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price_withPrjAndOwner(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();

            }
            else if (prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(),btnPrj.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price_withPrj(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text).Rows[0][0].ToString();

            }
            else if (str.get_oter_price_in_dely(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(),btnPrj.Text,txtAccID.Text).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = str.get_oter_price_in_dely(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), btnPrj.Text, txtAccID.Text).Rows[0][0].ToString();

            }
            else if (prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString()).Rows.Count > 0)
            {
                DGV_voucher.Rows[row].Cells[7].Value = prd.get_special_price(txtAccID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
            }
            else if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString() == string.Empty)
                DGV_voucher.Rows[row].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(), 1).Rows[0][(cmbDefultPrice.SelectedIndex - 1)].ToString();

        }

        /// <summary>
        /// Commits the edit and, when the current row's cell parses as a decimal, rewrites it with
        /// group separators, appending Point_DT.Rows[0][col] after "0." in the format. For example,
        /// "00" there turns 1234.5 into 1,234.50. A cell that does not parse is left as it is.
        /// </summary>
        private void Decimal_Point(int cell, int col)
        {
            DGV_voucher.EndEdit();

            decimal k;
            bool kk = decimal.TryParse(DGV_voucher.CurrentRow.Cells[cell].FormattedValue.ToString(), out k);
            if (kk)
                DGV_voucher.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col] + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[cell].Value.ToString())));

        }

        /// <summary>
        /// Paints three kinds of cells itself and marks them Handled: column headers, the
        /// row-number cells of column 0, and every cell of the last row. The last row shows amt1 to
        /// amt4 under columns 4, 5, 6 and 8, with a caption under column 1. An exception, such as
        /// having no current cell, leaves the cell to the grid's own painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            #region is worked
            try
            {


                SolidBrush brush = new SolidBrush(Color.Black);
                int Col = DGV_voucher.CurrentCell.ColumnIndex;
                // This local str is a StringFormat; it hides the str field used for unit lookups
                // elsewhere in this class.
                StringFormat str = new StringFormat();
                str.Alignment = StringAlignment.Center;


                int x, y, w, h;
                y = e.CellBounds.Y;
                x = e.CellBounds.X;
                w = e.CellBounds.Width;
                h = e.CellBounds.Height;
                // Text is drawn 5 pixels below the top of the cell.
                RectangleF rect = new RectangleF(x, y + 5, w, h);
                Pen gPen = new Pen(DGV_voucher.GridColor, 1);


                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i) // draw for colum header
                    {

                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        // In edit mode the current column's header gets blue text on the
                        // selectedColumn image; other headers get black text on ColuomBackGround.
                        if (i == Col && edit == 1)
                            brush = new SolidBrush(Color.Blue);
                        else
                            brush = new SolidBrush(Color.Black);

                        if (i == Col && edit == 1)// for colm is working in this time
                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else//for coulom is not working
                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);


                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, f, brush, rect, str);
                        e.Graphics.DrawRectangle(gPen, x, y, w, h);
                        e.Handled = true;
                        brush.Dispose();

                    }

                }
                // Cells of column 0 show the row's value centred on the background image.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brush1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), f, brush1, e.CellBounds, str);
                        e.Handled = true;
                        brush1.Dispose();
                    }
                }
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {

                    // The last row is painted in every column, so whatever its cells hold is never
                    // drawn, only the totals and the caption.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush brush1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 4) e.Graphics.DrawString(this.amt1, f, brush1, rect, str);
                        if (i == 5) e.Graphics.DrawString(this.amt2, f, brush1, rect, str);
                        if (i == 6) e.Graphics.DrawString(this.amt3, f, brush1, rect, str);
                        if (i == 8) e.Graphics.DrawString(this.amt4, f, brush1, rect, str);

                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", f, brush1, rect, str);
                        e.Graphics.DrawRectangle(gPen, x, y, w, h);
                        e.Handled = true;
                        brush1.Dispose();
                    }

                }
            }
            catch { ; }

            #endregion


        }

        #endregion

        /// <summary>
        /// Opens the account search in mode 1, first storing a non-empty code in
        /// Settings.Default.AccID. A select of 1 copies the current row's code and name and returns
        /// focus to the code box.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != String.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID.Text ;

            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }
        /// <summary>
        /// Leaving the code box resets its colour, and clears the code and name when
        /// rec.Search_acc_name finds no row, so only a known account stays.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            txtAccID.BackColor = Color.White;
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }

        }

        #region Auto Sugget
        /// <summary>
        /// Whenever a cell starts editing, the PreviewKeyDown handler is attached to a text editing
        /// control. Column 1 gets a suggestion list built from the second column of every row of
        /// prd.get_prd(), and other columns have suggestions turned off.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = e.Control as DataGridViewTextBoxEditingControl;
                // The grid reuses its editing control, so the handler is removed before it is
                // added again and stays attached only once.
                dataGridViewTextBoxEditingControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                dataGridViewTextBoxEditingControl.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }



            DataTable dt = new DataTable();
            dt = prd.get_prd();

            AutoCompleteStringCollection MyCollection1 = new AutoCompleteStringCollection();
            foreach (DataRow dr in dt.Rows)
            {
                MyCollection1.Add(dr[1].ToString());
            }

            if (DGV_voucher.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = MyCollection1;
                }
            }
            else
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // Turning suggestions off matters because the reused editing control would
                    // otherwise carry column 1's list into other columns.
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }
        #endregion
    }
}
