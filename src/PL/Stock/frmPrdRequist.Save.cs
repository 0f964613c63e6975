/*
 * Handles keyboard editing, saving, deleting, renumbering and printing of a product request held
 * in the DGV_voucher grid, whose rows are bound to dt1. Key handling in the grid looks up product
 * codes typed in column 1, fills the code, name, quantity and price cells, and moves the cursor
 * across columns, adding a blank row to dt1 when the cursor reaches the end. Saving runs
 * btnSave_Click, then call_save, then worker_DoWork, then save; the worker hands straight back to
 * the UI thread through Invoke, so save runs there while the modal loading form is open. save
 * rewrites the header, deletes and re-adds the detail rows, then reloads the request and resets
 * the navigation buttons from position, txtPosition and dt. Group printing moves through the book
 * with the Next button and prints each request until the entry number reaches the chosen end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FastReport;
namespace ALTENIX.PL.Stock
{
    public partial class frmPrdRequist : Form
    {
        /// <summary>
        /// Does nothing unless edit is non-zero. F12 reuses the double-click handler, F4, F5 and
        /// Insert press the delete-row, duplicate and insert-row buttons, Ctrl+S sets a stop
        /// column, and Return commits the edit, resolves a product code typed in column 1 and moves
        /// to the next cell. pgroup is read before EndEdit runs, and the default price in column 7
        /// is filled only when column 1 after the lookup differs from that earlier text.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
            if (edit == 0)return;
              string pgroup="";
                  
            pgroup =DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
            int row;
            int rowp;
                   int colp; 
                   try 
            {
                
            // row, rowp and colp record the cell that had focus when the key was pressed; rowp is
            // the row every lookup below writes into, and colp decides whether a lookup happens at
            // all.
            row = DGV_voucher.CurrentCell.RowIndex;         
             rowp =DGV_voucher.CurrentCell.RowIndex;
              colp = DGV_voucher.CurrentCell.ColumnIndex;
               
            }
            catch 
            {
                row = 0;
                rowp = 0;
                colp = 0;
            }
       
          // The current cell's column and row are passed as if that cell had been double-clicked.
          if (e.KeyCode == Keys.F12)
            {
                dataGridView1_CellDoubleClick(DGV_voucher, new DataGridViewCellEventArgs(DGV_voucher.CurrentCell.ColumnIndex, DGV_voucher.CurrentRow.Index));   
            }
            if (e.KeyCode == Keys.F4)
            {
               btnDelRow.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
               btnDuplicate.PerformClick();
            
            }
            if (e.KeyCode == Keys.Insert)
            {
              btnInertRow.PerformClick();
            }

            // Every Return commits the pending cell edit first, so the FormattedValue reads that
            // follow see the typed text rather than the old value.
            if (e.KeyCode == Keys.Return)
               DGV_voucher.EndEdit();
           
            // A product lookup runs only when Return was pressed while column 1 had focus and that
            // column now holds text.
            if (e.KeyCode == Keys.Return && colp == 1 && edit == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                DGV_voucher.EndEdit();
                // Exactly one match from search_get_prd fills the row directly; zero or several
                // matches open the search dialog instead. The same query runs again for each value
                // taken from its first row: column 0 gives the code, column 1 the name and column
                // 3 the unit index.
                if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty))
                {

                    // UnitIndex is kept in the form field and passed to both FNgetPrdUnits and
                    // get_Price_For_Multi_Units for this row.
                    UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                    DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    // An empty quantity cell in column 4 starts at 1, so the row never goes on
                    // with a blank quantity.
                    if (DGV_voucher.Rows[rowp].Cells[4].FormattedValue.ToString() == string.Empty)
                        DGV_voucher.Rows[rowp].Cells[4].Value = "1";
                    // FNgetPrdUnits is handed the grid, this row, column indexes 3, 4, 5 and 6 and
                    // the unit index found above.
                    str.FNgetPrdUnits(DGV_voucher.Rows[rowp].Cells[1].Value.ToString(), UnitIndex, "1", DGV_voucher, rowp, 3, 4, 5, 6, 1);
                    // cmbDefultPrice index 0 leaves the price cell alone; index n reads column n-1
                    // of the first price row for this product and unit. Example: index 2 copies
                    // column 1 of that row into cell 7.
                    if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowp].Cells[1].FormattedValue.ToString() != pgroup)
                    {
                        DGV_voucher.Rows[rowp].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                    }  
                    // The row numbers are redone and column widths refitted before focus moves on.
                    row_num(DGV_voucher);
                    auto_size_col(DGV_voucher, 0);
                    // After a lookup the cursor moves to column 3 of the same row, skipping the
                    // name cell.
                    DGV_voucher.CurrentCell = DGV_voucher[3, rowp];
                }
                else
                {
                    if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        // The search dialog opens with the typed text already in its search box;
                        // select == 1 means a row was picked, and that row's columns 0 and 1 give
                        // the code and name.
                        frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                        frmPrdSearch.get_PrdSearch.ShowDialog();
                        if (frmPrdSearch.get_PrdSearch.select == 1)
                        {
                            DGV_voucher.Rows[rowp].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            DGV_voucher.Rows[rowp].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (DGV_voucher.Rows[rowp].Cells[4].FormattedValue.ToString() == string.Empty)
                                DGV_voucher.Rows[rowp].Cells[4].Value = "1";
                            // On this path the unit index is fixed at 1 for both the unit call and
                            // the price lookup, unlike the direct match above.
                            str.FNgetPrdUnits(DGV_voucher.Rows[rowp].Cells[1].Value.ToString(), 1, "1", DGV_voucher, rowp, 3, 4, 5, 6, 1);
                             if (cmbDefultPrice.SelectedIndex != 0 && DGV_voucher.Rows[rowp].Cells[1].FormattedValue.ToString() != pgroup)
                            {
                                DGV_voucher.Rows[rowp].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][cmbDefultPrice.SelectedIndex-1].ToString();
                            }  
                            row_num(DGV_voucher);
                            auto_size_col(DGV_voucher, 0);
                            DGV_voucher.CurrentCell = DGV_voucher[3, rowp];
                        }
                    }
                }

            }
             // Ctrl+S stores the current column in stopCol, resets every column to white and
             // shades every later column orange. Return then wraps to the next row after stopCol
             // instead of after the last column. If the shading throws, stopCol goes back to 0,
             // which means no stop column.
             if (e.KeyData ==(Keys.S  | Keys.Control )&& edit == 1)
            {
                stopCol = DGV_voucher.CurrentCell.ColumnIndex;
             for (int j = 0; j < DGV_voucher.ColumnCount; j++)
             {
                 DGV_voucher.Columns[j].DefaultCellStyle.BackColor = Color.White;
             }
               try
               {
                   for (int ss = stopCol + 1; ss < DGV_voucher.ColumnCount; ss++)
                       DGV_voucher.Columns[ss].DefaultCellStyle.BackColor = Color.Orange;
               }
                catch
               {
               stopCol = 0; 
               }

            }
             // Cursor movement on Return runs only while the current row is not the grid's last
             // row.
             if (e.KeyData ==Keys.Return && edit == 1&& DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
             {
                DGV_voucher.EndEdit();
                int colnum = 0;
                // colnum is the column limit: the full column count when stopCol is 0, otherwise
                // stopCol + 1. Example: stopCol 5 gives colnum 6, so Return in column 5 wraps to
                // column 1 of the next row.
                if (stopCol == 0)
                    colnum = DGV_voucher.ColumnCount;
                else
                    colnum = stopCol + 1;
                int Col = DGV_voucher.CurrentCell.ColumnIndex;
                int Row = DGV_voucher.CurrentCell.RowIndex;
                int Row1 = DGV_voucher.CurrentCell.RowIndex;

                // Moving right, each hidden column just after Col is skipped in turn, then Col
                // steps once more. Example: Col 2, column 3 hidden, column 4 visible: the loop
                // raises Col to 3 and the final step gives 4.
                if (Col < colnum - 1)
                {
                    for (int sss = Col; sss < DGV_voucher.ColumnCount - 1; sss++)
                        if (!DGV_voucher.Columns[Col + 1].Visible)
                        {
                            Col++;
                        }
                    Col++;
                }
                else
                {
                    // Past the limit the cursor wraps to column 1 of the next row; column 0 is
                    // never a target.
                    Col = 1;
                    Row++;
                }

                // When the target row is the grid's last row, a blank row is added to dt1 and dt1
                // is bound again, so there is always a row to move into; row_num then renumbers
                // the rows.
                if (Row == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();                   
                       DGV_voucher.DataSource  = dt1 ;
                   row_num(DGV_voucher);

               }

               // Setting CurrentCell throws for an index past the grid or for a hidden cell. In
               // that case the cursor goes to column 1 of the row after Row, after adding a row to
               // dt1 when the starting row was second from last.
               try
                {
                    DGV_voucher.CurrentCell = DGV_voucher[Col, Row];
                }
                catch
                {
                    if (Row1 == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();                    
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, Row + 1];
                }


            }         

             // A final EndEdit commits anything left open by the steps above.
             if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
             {
                   DGV_voucher.EndEdit(); 
             }
        }

        /// <summary>
        /// Column widths are refitted every time the cursor leaves a row.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }

        /// <summary>
        /// Row deletion from the keyboard is always cancelled; rows are removed only through
        /// btnDelRow, which F4 also presses.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The checks run in order: call_balance, then the operation count check for dtpDate, then
        /// the licence check, then the document name, source store and target store. call_save runs
        /// only when every check passes, and each failure except the first shows its message in
        /// frmOK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            call_balance();
            BL.DonglePermmision dp = new BL.DonglePermmision();
            // When chk_OP_Count returns true the save stops without any message from this method.
            if (dp.chk_OP_Count(dtpDate.Value))
                return; 
             // The save is refused with a message when Stock() is false and trial() is true.
             if (!dp.Stock() && dp.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
          
             else if (btnSrcStor.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد مستودع المصدر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (btnTrgStor.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد مستودع الهدف";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
          
            else
               

          call_save();  
        }

        /// <summary>
        /// The BackgroundWorker's only job is to raise worker_DoWork. ShowDialog blocks here until
        /// the loading form is closed, which save does on success and worker_DoWork does on an
        /// exception.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            backgroundWorker1.RunWorkerAsync();

             frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }

        /// <summary>
        /// The worker thread hands all its work to the UI thread through Invoke, because save reads
        /// and writes form controls. Any exception from save closes the loading form and shows the
        /// exception's message; the form is not reloaded on that path.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
           this.Invoke((MethodInvoker)delegate()
           {
               frmLoading1.get_loading.Update();
               try
               {
                   save();
               }
               catch (Exception ex)
               {
                   frmLoading1.get_loading.Close();
                   frmOK.get_Ok.lblText.Text = ex.Message;
                   frmOK.get_Ok.lblText.ForeColor = Color.Red;
                   frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                   frmOK.get_Ok.ShowDialog();
               }

              
           });

        }

        /// <summary>
        /// The order matters: the header is updated first, then every stored detail row for
        /// txtLastIntID is deleted, then each grid row with a code is inserted again, so the
        /// details are rebuilt from the grid rather than merged. The loop stops one short of
        /// Rows.Count and leaves out the grid's last row, and the progress bar's maximum uses the
        /// same count.
        /// </summary>
        private void save()
        {
                string note_save = "";
                int checkerr = 0;
               acc.UpdatePrdRequestNo(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text, txtBookNo.Text, txtLastIntID.Text, btnSrcStor.Text, btnTrgStor.Text, txtBookName.Text,txtStartNo.Text);
              acc.deletePrdRecuestDetalesUpdate(txtLastIntID.Text);
              frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
              frmLoading1.get_loading.progressBar1.Value = 0;
              frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
              frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
              frmLoading1.get_loading.Update();

                for (int row = 0; row < DGV_voucher.Rows.Count - 1; row++)
                {
                    try
                    {
                        // Column 11 is a flag that is also passed to AddPrdRecuestDetales. When it
                        // is true, the note comes from column 10; otherwise it is a fixed text
                        // followed by dtpDate's text.
                        if (Convert.ToBoolean(DGV_voucher.Rows[row].Cells[11].FormattedValue.ToString()))
                            note_save = DGV_voucher.Rows[row].Cells[10].FormattedValue.ToString();
                        else
                            note_save = "تم الطلب في " + dtpDate.Text;
                        // A row with an empty code in column 1 is not inserted, but the progress
                        // counters still advance for it.
                        if (DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString() != string.Empty)
                            acc.AddPrdRecuestDetales(txtLastIntID.Text, DGV_voucher.Rows[row].Cells[1].FormattedValue.ToString(),DGV_voucher.Rows[row].Cells[3].FormattedValue.ToString(), 
                                DGV_voucher.Rows[row].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[row].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[row].Cells[6].FormattedValue.ToString(),DGV_voucher.Rows[row].Cells[7].FormattedValue.ToString(), txtBookNo.Text, txtDoc.Text, DGV_voucher.Rows[row].Cells[9].FormattedValue.ToString(), note_save, Convert.ToBoolean(DGV_voucher.Rows[row].Cells[11].FormattedValue.ToString()));
                        frmLoading1.get_loading.progressBar1.Value = row + 1;
                        frmLoading1.get_loading.lblCounter.Text = (row + 1).ToString();
                        frmLoading1.get_loading.Update();
                    }
                    catch
                    {
                        // A failing row is reported by its number counted from 1. While checkerr
                        // is 0 the user is also asked whether to keep seeing these reports; any
                        // answer other than select == 1 silences later ones. The loop goes on
                        // either way, and failed rows are not stored.
                        if (checkerr == 0)
                        {
                            frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (row + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                checkerr = 1;
                        }
                    }
                }                   
            
                // After the loop the loading form closes and the saved request is read back: dt is
                // reloaded for the book, position is set from the 1-based txtPosition, and the
                // header and details are fetched again before edit returns to 0.
                call_balance();
                frmLoading1.get_loading.Close();
                Disable_btn();
                gen.updateUnitIndexInTable(txtDoc.Text);
                dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
                // Edit and Delete are turned on only when stored details exist for this request.
                if (acc.get_last_PrdRecuestDetales(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                edit = 0;
                read();
                Disable_btn();
                // Back and First follow position, on when it is above 0 and off when it is 0. Next
                // and Last are set from txtPosition against dt.Rows.Count, and the second of those
                // two checks runs last.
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
                    btnNext.Enabled =true;
                    btnLastest.Enabled = true;
                }
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

            }

        /// <summary>
        /// Walks the control tree recursively and returns every descendant whose runtime type is
        /// exactly type, so subclasses do not match. Deeper controls come before direct children in
        /// the result, and nothing is walked until the sequence is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
            
        }

        /// <summary>
        /// Renumbers the book in ascending order after three checks: column 4 of the user's row
        /// from chech_admin_user must be false, the document name must not be empty, and
        /// book.recycle() must return no rows. The user must then confirm in frmTowBtn.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
          if( Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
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
                txtDocName.Focus();
            }
            else
          {
          set_optons();
          // x is the book's start number minus 1 and is passed to sort_PrdRequestNo; example:
          // start number 100 gives 99.
          int x = (Convert.ToInt32(txtStartNo.Text) - 1);
                 
          if ( book.recycle().Rows.Count > 0)
            {

                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog(); 
            }
          else
          {
              frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
            {
                 
            acc.sort_PrdRequestNo(Convert.ToInt32(txtBookNo.Text),x);
                  frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                  frmOK.get_Ok.lblText.ForeColor = Color.Black;
                  frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                  frmOK.get_Ok.ShowDialog();

               // Pressing the reload button shows the request again after renumbering.
               btnReload.PerformClick();
            }
        }
            }
        }

        /// <summary>
        /// Compares the two values in the first row of chck_PrdRequestNo for this book: equal
        /// values report the sequence as sound, different values as not. An empty dt, no result
        /// rows or an empty first value end the method without a message. The query runs again for
        /// each value it reads.
        /// </summary>
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            int chksort = 0;
            if (acc.chck_PrdRequestNo(txtBookNo.Text).Rows.Count == 0 || acc.chck_PrdRequestNo(txtBookNo.Text).Rows[0][0].ToString() == string.Empty) return;
            if (Convert.ToInt64(acc.chck_PrdRequestNo(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_PrdRequestNo(txtBookNo.Text).Rows[0][1].ToString()))
                chksort = 1;
            if (chksort == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (chksort == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the group delete form with this book number, the start number and the first column
        /// of dt's last row. Here dt is a local table, not the form field. When the form returns
        /// select == 1, all balances are updated and the form is reloaded.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // When UserCmdMsg("32", 4) returns true the handler stops before any other check.
            if (gen.UserCmdMsg("32", 4))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog(); 
            }
            else
            {

                DataTable dt = new DataTable();
                dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
                if (dt.Rows.Count == 0)return;
                Voucher.frmDeleteGroup frmde = new Voucher.frmDeleteGroup();
                frmde.lblFrom1.Text = txtStartNo.Text;
                frmde.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                frmde.txtBookNo.Text = txtBookNo.Text;
                frmde.lblVoucher.Text = "حذف جماعي للطلبيات";
                frmde.voucher = "PrdRecuest";
                frmde.chkAll.Text = "حذف كامل الدفتر";
                frmde.ShowDialog();
                if (frmde.select == 1)
                {
                    gen.update_all_balance();
                    btnReload.PerformClick();
                }

            }
        }

        /// <summary>
        /// Sends the current request to the recycle bin only after several steps pass in turn: the
        /// user check, the read-only flag, a check that ChkDocRes finds no reservation (its first
        /// column is shown otherwise), a warning that needs confirming when any row's column 11
        /// flag is set, and a final confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("32", 4))
                return;
            if( Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {

                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog(); 
            }
             else      if (gen.ChkDocRes(txtLastIntID.Text, "PrdRecuest").Rows.Count > 0)
            {
               
                    frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "PrdRecuest").Rows[0][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                   
            return;
            }
            else
            {
                // blansh counts the rows whose column 11 flag converts to true, leaving out the
                // grid's last row.
                int blansh = 0;
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    if (Convert.ToBoolean(DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString()))
                        blansh++;    
                }
                 if (blansh > 0)
                {

                    frmOK.get_Ok.lblText.Text = "بعض بنود الطلبية تمت فوترتها";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                   frmTowBtn.get_TowBtn.lblText.Text = "حذف الطلبية على مسؤليتك ؟";
                   frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                   frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                   frmTowBtn.get_TowBtn.ShowDialog();
                   if (frmTowBtn.get_TowBtn.select != 1)
                       return;
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الطلبية الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor =  SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // After deletion position steps back by one and txtPosition shows it counted
                    // from 1; balances and the book's dt are then refreshed before the buttons are
                    // set.
                    acc.sent_PrdRequestNo_to_recycle(txtDoc.Text);
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    gen.update_all_balance();
                    dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
                    if (gen.recycle().Rows.Count > 0)
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                    else
                        frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;
                    // If no earlier request remains, the position shows 1. The record buttons are
                    // disabled when no request is left in the book.
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        position = 0;
                        if (dt.Rows.Count == 0)
                        {
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnDuplicatVocher.Enabled = false;
                            btnExportToExel.Enabled = false;
                        }
                    }
                    // The navigation buttons follow the same rules as after a save, with
                    // txtPosition compared to dt.Rows.Count.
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
                    // Any exception while loading the new current request is swallowed, so the
                    // delete still completes.
                    try
                    {
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// printGroup false marks a single print, and printing runs only when the printer selection
        /// form returns select == 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            printGroup = false;
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1) callPrint();
        }

  /// <summary>
  /// Any exception from PrintFastReport is reported with the same fixed message, whatever its
  /// cause.
  /// </summary>
  public void callPrint()
        {
          
          
            try
            {
           
                PrintFastReport();

            }
            catch
            {
            
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
              
            }

        }

        /// <summary>
        /// Preview skips the printer selection form and leaves printGroup as it was.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Redoes the stop-column shading from stopCol every time binding completes, as when dt1 is
        /// bound again after a row is added; stopCol 0 leaves the column colours alone.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0)
                return;

            for (int xi = 0; xi < DGV_voucher.ColumnCount; xi++)
            {
                DGV_voucher.Columns[xi].DefaultCellStyle.BackColor = Color.White;
            }

            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }            
        }

        /// <summary>
        /// Prints a range of requests. The range form shows dt's first and last entries, the
        /// request matching txtFrom becomes the current one, and callPrint runs for it and then for
        /// each following request.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)return;
            Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لأوامر الادخال";
            Voucher.frmPrintAll.get_printAll.ShowDialog();
            if (Voucher.frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Single quotes are doubled for the DataTable filter expression. The matching
                // row's column 6 (its place in the book, from 1) becomes the starting position.
                DataRow[] rowPos = dt.Select("PruchNo = '" + Voucher.frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");
                if (rowPos.Length == 0) return;
                txtPosition.Text = rowPos[0][6].ToString();

                try
                {
                    // txtPosition is kept within 1 to dt.Rows.Count while the buttons are set.
                    // Example: with 3 requests, a value of 5 becomes 3 and Next and Last are
                    // turned off.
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
                    // position is counted from 0, one less than txtPosition, and the two get_last
                    // calls load the request at that position.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {
                }
           
                callPrint();
                // Each Next click loads the following request before it is printed; the loop ends
                // when Next is turned off at the last request or when txtEntNo reaches txtTo.
                while (btnNext.Enabled && Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(Voucher.frmPrintAll.get_printAll.txtTo.Text))
                {
                    btnNext.PerformClick();
                    callPrint();
                }
            }
        }

        /// <summary>
        /// Passes the grid to col_sum on a new BL.Gen.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen gn = new BL.Gen();
            gn.col_sum(DGV_voucher);
        }

        /// <summary>
        /// Opens the password form for the current book with SetPassord set; nothing opens when
        /// txtBookNo is empty, although the form object is created first.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {

            frmBookPassword frmBP = new frmBookPassword();
            if (txtBookNo.Text == string.Empty)return;
            frmBP.SetPassord = true;
            frmBP.BookNo = txtBookNo.Text;
            frmBP.Voucher = "PrdRecuest";
            frmBP.ShowDialog();
        }
             
    }
}
