/*
 * Handles the editing, saving, deleting, lookup, attachment and printing side of the owner
 * contract form. While the shared edit flag is 1, grid key handling sends F4, F5, Insert and F12
 * to the row buttons or the unit picker, and moves Enter across the cells. Ctrl+S sets stopCol,
 * which limits how far Enter moves right before it wraps to the next row. Saving deletes the
 * stored detail lines for the contract ID, rewrites the header and re-adds each non-empty grid
 * row, then resets the navigation buttons from txtPosition and the list from
 * getLastOwnerCotractNo. Printing builds a flat table of strings with one row per grid line,
 * copies the header fields into each row, and passes it to a FastReport template.
 */
using Aladdin.HASP;

using FastReport;
using System;

using System.Data;


using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;




namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerContract : Form
    {

        private void frmSubcontractorCont_Enter(object sender, EventArgs e)
        {

            // Resizes the grid columns each time the form gets focus, using the same auto_size_col
            // call as the attachment panel toggle.
            auto_size_col(dataGridView1, 0);


        }

        private void frmSubcontractorCont_Shown(object sender, EventArgs e)
        {

         
            // Processes pending window messages, such as painting the newly shown form, before
            // load() fills the form.
            Application.DoEvents();
        
            load();
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

           // Only text box editors get the key hook, so cells edited through other editor types do
           // not respond to these shortcuts.
           if (e.Control is DataGridViewTextBoxEditingControl)
           {
               DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
               // The grid raises EditingControlShowing every time a cell enters edit mode and can
               // reuse the same text box, so removing the handler before adding it keeps a single
               // subscription; without the removal each edit would add another copy and one key
               // press would run the handler several times.
               tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
               tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
           }
           
        }

        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Every shortcut below is inert while edit is 0, which save() sets to put the form
            // back into view mode.
            if (edit == 0) return;
            int curRow,curRII,curCol;
            // CurrentCell can be null, for example on an empty grid, and the resulting exception
            // is caught so the indexes fall back to 0.
            try
            {
                curRow = dataGridView1.CurrentCell.RowIndex;
                curRII = dataGridView1.CurrentCell.RowIndex;
                curCol = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                curRow = 0;
                curRII = 0;
                curCol = 0;
            }

            if (e.KeyCode == Keys.F12)
            {
                // F12 reuses the double-click handler on the current cell, so pressing it in
                // column 2 opens the unit picker just as a double-click would.
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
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

            if (e.KeyCode == Keys.Return)
                dataGridView1.EndEdit();



      
            // Ctrl+S marks the current column as the last one Enter visits. All columns are reset
            // to white and those to its right turn orange; with six columns and the cursor in
            // column 3, stopCol becomes 3 and columns 4 and 5 are painted.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
             
                
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                 
                }
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;

                }
                catch
                {
                    // A failure while colouring resets stopCol to 0, which the Enter logic below
                    // reads as no limit.
                    stopCol = 0;
                    
                }
            }



            // Enter moves the cursor only when the current row is not the grid's last row.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != (dataGridView1.Rows.Count - 1))
            {
                dataGridView1.EndEdit();
                int colEnd = 0; int ct = 0;
                // colEnd is one past the last column Enter may reach. A stopCol of 0 allows the
                // full width; stopCol 3 gives colEnd 4, so Enter moves right while the current
                // column is below 3 and wraps at column 3.
                if (stopCol == 0) colEnd = dataGridView1.ColumnCount;
                else colEnd = stopCol + 1;

                int curCol2 = dataGridView1.CurrentCell.ColumnIndex;
                int curRow2 = dataGridView1.CurrentCell.RowIndex;
                int c = dataGridView1.CurrentCell.RowIndex;


                // Steps right over hidden columns before the final one-column step. From column 1,
                // with column 2 hidden and column 3 visible, the loop moves to 2 and the final
                // increment lands on 3.
                if (curCol2 < colEnd - 1)
                {
                    for (int i = curCol2; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[(curCol2 + 1)].Visible)
                        {
                            curCol2 = curCol2 + 1;
                        }

                    curCol2 = curCol2 + 1;
                }
                else
                {
                    // Wrapping goes to column 1 of the next row, so column 0 is never chosen by
                    // Enter.
                    curCol2 = 1;
                    curRow2++;
                }
                // Reaching the grid's last row appends a row to dt1, rebinds the grid and
                // renumbers it with row_num, so the cursor lands on an editable row.
                if (curRow2 == dataGridView1.RowCount - 1)
                {

                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);

                }

             


                try
                {
                    // Setting CurrentCell throws when the target cannot take the cursor, for
                    // example a column past the end. The catch then moves to column 1 of the
                    // following row, adding a row first when the original row was second to last.
                    dataGridView1.CurrentCell = dataGridView1[curCol2, curRow2];
                }

                catch
                {

                    if (c == dataGridView1.RowCount - 2)
                    {

                        dt1.Rows.Add(); dataGridView1.DataSource = dt1; row_num(dataGridView1);

                    }
                    dataGridView1.CurrentCell = dataGridView1[1, curRow2 + 1];
                }

            }
            // Enter always commits the cell being edited, even when no move happened above.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {

                dataGridView1.EndEdit();
            }
           
        }

        

        /// <summary>
        /// Save replaces the detail lines instead of merging them: the stored lines for the
        /// contract ID are deleted, the header is rewritten, and the grid rows are inserted again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
          
            Cursor.Current = Cursors.WaitCursor;

           
            // Deleting first means rows removed from the grid do not stay in storage after the
            // re-insert below.
            own.deleteOwnerCotractDeatlesUpdate( txtContID.Text);

            own.UpdateOwnerCotractNo(txtContID.Text, txtContNo.Text, txtContractorID.Text, txtHajezAccID.Text, txtPrj.Text, txtWorType.Text, txtRemarks.Text, dtpContDate.Value,
                dtpPrjStartDate.Value, dtpPrjEndDate.Value, rdbQty.Checked, chkAmtIncTax.Checked, txtHajezPercent.Text,
                                          txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text,
                                          rtbMainForm1.Rtf, "", txtIncomingAccID.Text);

            // Count - 1 leaves out the grid's new-row line, and rows with a blank column 1 are
            // skipped. The grid index i becomes the line number, so with row 1 blank the saved
            // lines are numbered 0 and 2.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                   own.AddOwnerCotractDeatles(txtContID.Text, txtContNo.Text, i.ToString(), dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(),
                    dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
            }

            // Returning to view mode disables the key shortcuts and the unit double-click until
            // editing starts again.
            edit = 0;
            read();



            Cursor.Current = Cursors.WaitCursor;

           
            // txtPosition is 1-based and position is 0-based. With txtPosition "3" and five rows
            // in dt, position is 2, Back and First are enabled, 3 >= 4 is false, and 3 <= 4
            // enables Next and Last.
            dt=own.getLastOwnerCotractNo();

            position = Convert.ToInt32(txtPosition.Text)-1;

            if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }

            if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
            { btnNext.Enabled = false; btnLastest.Enabled = false; }

            if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
            { btnNext.Enabled = true; btnLastest.Enabled = true; }

            if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }

            // Reloads the header and the detail lines for the current position so the grid shows
            // what was stored.
            getLastSubContcractorNo();
            get_last_Subcontractor_deteles();


            Disable_btn();
      

        }

        private void txtHajezPercent_Leave(object sender, EventArgs e)
        {

            decimal s;
            // Text that does not parse as a decimal is cleared, and the box is left empty.
            bool isNum = decimal.TryParse(txtHajezPercent.Text, out s);
            if (!isNum)
                txtHajezPercent.Clear();
            // The number of decimals comes from column 18 of the owner settings row, which is
            // inserted into the format string. If that cell holds "00", the input 1234.5 becomes
            // "1,234.50".
            if (txtHajezPercent.Text != string.Empty)
                txtHajezPercent.Text = Convert.ToString(string.Format( "{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtHajezPercent.Text)));
        
        }

        /// <summary>
        /// Fills the account boxes from the first row of the project's payment details, reading
        /// fixed column positions: 19 and 21 for the reservations account, and 39 and 40 for the
        /// contractor.
        /// </summary>
        private void getPrjAcc()
        {
            ALTENIX.BL.PrjPayment p = new ALTENIX.BL.PrjPayment();
            System.Data.DataTable t = new System.Data.DataTable();
            // An empty project name returns before any query, so the account boxes keep their
            // current values.
            if (txtPrj.Text == string.Empty) return;
            t = p.getPrjDetalesPayment(txtPrj.Text);
            if (t.Rows.Count > 0)
            {
                txtHajezAccID.Text = t.Rows[0][19].ToString();
                txtHajezAccName.Text = t.Rows[0][21].ToString();
                txtContractorID.Text = t.Rows[0][39].ToString();
                txtContractorName.Text = t.Rows[0][40].ToString();

            }

            if (t.Rows.Count == 0) return;

            // The incoming account comes from columns 41 and 42 when 41 is filled, otherwise from
            // 15 and 17. When both are empty, the incoming boxes keep what they held.
            if (t.Rows[0][41].ToString() != string.Empty)
            {
                txtIncomingAccID.Text = t.Rows[0][41].ToString();
                txtIncomingAccName.Text = t.Rows[0][42].ToString();
            }
            else if (t.Rows[0][15].ToString() != string.Empty)
            {
                txtIncomingAccID.Text = t.Rows[0][15].ToString();
                txtIncomingAccName.Text = t.Rows[0][17].ToString();
            }

        }

        private void btnSearchPrj_Click(object sender, EventArgs e)
        {
            try
            {
                // get_GenSearch returns a shared dialog instance, and its select field is 1 when
                // the user picked a project.
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();

                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)

                {

                    txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                    txtPrj.Focus();
                    DataTable t = new DataTable();
                    // The project's start and end dates come from columns 0 and 1 of the first
                    // returned row. Any exception in this handler is swallowed, so the boxes may
                    // be only partly filled.
                    t = own.getPrjStartEndDtae(txtPrj.Text);
                    if (t.Rows.Count > 0)
                    {
                        dtpPrjStartDate.Text = t.Rows[0][0].ToString();
                        dtpPrjEndDate.Text = t.Rows[0][1].ToString();
                    }


                    getPrjAcc();
                }
            }
            catch { }
        }

        private void btnSearchContractor_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch ser = new Account.frmAccNameSearch();
            ser.mode = 1;
            // The current ID is written into the application setting AccID before the dialog
            // opens; when the box is empty, the setting keeps its earlier value.
            if (txtContractorID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtContractorID.Text;
            ser.ShowDialog();
            if (ser.select == 1)
            {
                // Column 0 of the picked row is the account ID and column 1 is its name.
                txtContractorID.Text = ser.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtContractorName.Text = ser.dataGridView1.CurrentRow.Cells[1].Value.ToString();



            }
        }

        /// <summary>
        /// Opens the same account search as the contractor button but writes the result into the
        /// incoming account boxes.
        /// </summary>
        private void btnSearchHajez_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch ser = new Account.frmAccNameSearch();
            ser.mode = 1;
            if (txtIncomingAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtIncomingAccID.Text;
            ser.ShowDialog();
            if (ser.select == 1)
            {
                txtIncomingAccID.Text = ser.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtIncomingAccName.Text = ser.dataGridView1.CurrentRow.Cells[1].Value.ToString();



            }
        }

        private void txtContractorID_Leave(object sender, EventArgs e)
        {
            // An ID for which Search_acc_name returns no rows is cleared along with its name.
            if (rec.Search_acc_name(txtContractorID.Text).Rows.Count == 0) { txtContractorID.Clear(); txtContractorName.Clear(); }
        }

        private void txtHajezAccID_Leave(object sender, EventArgs e)
        {
            // Checks the incoming account box, clearing both ID and name when no account is found.
            if (rec.Search_acc_name(txtIncomingAccID.Text).Rows.Count == 0) { txtIncomingAccID.Clear(); txtIncomingAccName.Clear(); }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            


          
            // Double-click only acts in edit mode, and only in column 2 on a row other than the
            // grid's last one.
            if (edit == 0) return;

            if (e.ColumnIndex == 2 && dataGridView1.CurrentCell.RowIndex != (dataGridView1.Rows.Count - 1))
            {


                Unit.ShowDialog();


                if (Unit.select == 1)
                {


                    // Copies the formatted value of the picked unit's first column into the Unit
                    // cell and commits the edit.
                    dataGridView1.CurrentRow.Cells[2].Value = Unit.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView1.EndEdit();


                }
            }




        }

        private void txtPrj_Leave(object sender, EventArgs e)
        {
            // A project not found by get_prj_in_voucher is cleared. The date lookup below then
            // runs with the cleared text.
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0) { txtPrj.Clear(); }
            DataTable t = new DataTable();
            t = own.getPrjStartEndDtae(txtPrj.Text);
            // Dates and accounts are only overwritten in edit mode; in view mode, leaving the box
            // changes nothing but the validation above.
            if (t.Rows.Count > 0 && edit == 1)
            {
                dtpPrjStartDate.Text = t.Rows[0][0].ToString();
                dtpPrjEndDate.Text = t.Rows[0][1].ToString();
            }

            if (edit == 1) getPrjAcc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Three checks each show a message and stop before any change: the user's read-only
            // flag in column 4 of their user row, a reservation of the document by another device,
            // and extracts linked to the contract.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if (gen.ChkDocRes(txtContID.Text, "OwnerCont").Rows.Count > 0)
            {
                // Column 0 of the reservation row supplies the device name shown in the message.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtContID.Text, "OwnerCont").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            if (own.chkOwnerContractToDeleteOrEdit( txtContID.Text).Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حذف العقد لأنه يوحد مستخلصات مرتبطه به";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف العقد الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // select is 1 only when the user confirms in the shared two-button dialog.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                own.DeleteOwenContractorNo(txtContID.Text);
                // The form steps back one position after deleting. Deleting the first contract
                // gives -1, which becomes 0 with txtPosition "1" when contracts remain.
                position = position - 1;
                txtPosition.Text = (position + 1).ToString();

                Cursor.Current = Cursors.WaitCursor;

                dt = own.getLastOwnerCotractNo();

                if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }

                // When no contract is left, txtPosition still shows "1" and the edit, delete,
                // print and duplicate buttons are disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false; btnDelete.Enabled = false; btnPrint.Enabled = false; btnDuplicatVocher.Enabled = false;
                }

                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }

                if (Convert.ToInt32(txtPosition.Text) >= (dt.Rows.Count - 1))
                { btnNext.Enabled = false; btnLastest.Enabled = false; }

                if (Convert.ToInt32(txtPosition.Text) <= (dt.Rows.Count - 1))
                { btnNext.Enabled = true; btnLastest.Enabled = true; }

                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }


                // Exceptions from reloading are swallowed, which covers the case where no contract
                // remains to load.
                try
                {
                    getLastSubContcractorNo();
                    get_last_Subcontractor_deteles();
                }
                catch { }
            }
        }

        /// <summary>
        /// This key uses the same prefix as the attachment panel and btnAddAttach, so documents
        /// are looked up under the name they were stored with.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmGetAttachVoucher s = new frmGetAttachVoucher();
            s.doc = "عقد مشروع" + txtContNo.Text;
            s.lblVoucher.Text = "المرفقات الخاصة بالسند عقد" + txtContNo.Text;
            s.ShowDialog(); ;
        }

        private void btnSwtch_Click(object sender, EventArgs e)
        {
            // The first show saves tabControl1's original bounds in fields so hiding can restore
            // them exactly.
            if (!IsShow)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;



                // The main tab keeps 60% of its width and moves right by 40%. With width 1000 at x
                // 10 it becomes 600 wide at x 410, and tabControl2 becomes 400 wide.
                tabControl1.Size = new System.Drawing.Size(Convert.ToInt32(tabW - ((tabW) * 0.4)), tabH);
            
                tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);


                tabControl2.Size = new System.Drawing.Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
               
                tabControl2.Visible = true;
                IsShow = true;




                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection; otherwise Controls.Add throws.
                DocNovigatAttach.TopLevel = false;
                
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                // The attachment key is the Arabic prefix plus the contract number, the same key
                // used when adding attachments and building the barcode.
                DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                DocNovigatAttach.Show();
           

                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;


                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();

                DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                DocNovigatAttach.get_attachNovigate();
            }

            else
            {
                // Hiding restores the saved bounds and only hides tabControl2; the attachment form
                // stays inside it for the next show.
                tabControl1.Size = new System.Drawing.Size(tabW, tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.image_link;
            }   
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // Attachments need a contract number, because the number is part of the document key.
            if (txtContNo.Text == string.Empty) return;
            frmAddAttachToVoucher addAttach = new frmAddAttachToVoucher();
            addAttach.Doc = "عقد مشروع" + txtContNo.Text;
            addAttach.Voucher = "OwnerContract";
            addAttach.VoucherID = txtContID.Text;
            addAttach.ShowDialog();
            // The open panel is refreshed only when it is visible and the add dialog reports that
            // an attachment was appended.
            if (tabControl2.Visible && addAttach.AttAppend)
            {
                DocNovigatAttach.Doc = "عقد مشروع" + txtContNo.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmFastReportVoucher frmFastRpt =
              new frmFastReportVoucher();
            // Opens the template manager for the PrjContract voucher type, the same key
            // PrintFastReport uses to find its template file.
            frmFastRpt.voucher = "PrjContract";

            frmFastRpt.RptNum1 = true;

            frmFastRpt.lblRbtTitle1.Text = "عقد مشروع";

            frmFastRpt.ShowDialog();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // PrintMode tells PrintFastReport to print directly instead of showing a preview.
            PrintMode = "print";
            try
            {


                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                // Prints only when the printer dialog reports a selection. Any exception,
                // including one from PrintFastReport, shows the report error message.
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                   PrintFastReport();
            }
            catch { frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();}
        }

        private void PrintFastReport()
        {

            Cursor.Current = Cursors.WaitCursor;

            DataTable t = new DataTable();
            DataTable prjInf = new DataTable();
            ALTENIX.BL.PrjPayment p = new ALTENIX.BL.PrjPayment();
            prjInf = p.getPrjDetalesPayment(txtPrj.Text);
            t = gen.get_owner();


            Report report = new Report();

            DataTable voSum = new DataTable();


            DataTable logo = new DataTable();
            logo = gen.get_logo();

            string logoPath = "";
            string prjOwnerName = "";

            // Any logo.png left by an earlier print is removed first. Failures are ignored, as
            // they are in the write below.
            try
            {
                if (File.Exists("logo.png"))
                File.Delete("logo.png");
            }
            catch { }
            try
            {

                // The logo is written only when the stored value is not DBNull; otherwise no new
                // logo file is created.
                if (!(logo.Rows[0][0] == DBNull.Value))
                {
                    byte[] MyData = new byte[0];
                    MyData = (byte[])(logo).Rows[0][0];

                    MemoryStream stream = new MemoryStream(MyData);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    stream.WriteTo(fs);
                    fs.Close();
                    stream.Close();
                }
            }
            catch { }

            try
            {
                // The report receives this path as a string in its Logo column.
                logoPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            if (prjInf.Rows.Count > 0)
            {
                prjOwnerName = prjInf.Rows[0][2].ToString();
            }



            // The barcode is generated from the same document key as the attachments, and the call
            // expects at least one returned row.
            string barcode = gen.generateVoucherBarcode("عقد مشروع" + txtContNo.Text).Rows[0][0].ToString();

            DataTable dtCurAcc = new DataTable();
            string AccTel = " ";
            string AccTax = " ";
            string AccAdress = " ";
            string AccRomarks = "";
            string AccRomarks1 = "";

            // When the contractor has no contact row, the phone, tax and address fields stay
            // single spaces and the remarks stay empty.
            dtCurAcc = gen.get_cast_info_to_print(txtContractorID.Text);
            if (dtCurAcc.Rows.Count > 0)
            {
                AccTel = dtCurAcc.Rows[0][0].ToString();
                AccTax = dtCurAcc.Rows[0][1].ToString();
                AccAdress = dtCurAcc.Rows[0][2].ToString();
                AccRomarks = dtCurAcc.Rows[0][3].ToString();
                AccRomarks1 = dtCurAcc.Rows[0][4].ToString();
            }


            // FastReport templates bind to registered data columns by name, so these bilingual
            // column names must match the ones in the loaded template.
            voSum.Rows.Clear(); voSum.Columns.Clear();

            voSum.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            voSum.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            voSum.Columns.Add("التلفون Tel", typeof(string));
            voSum.Columns.Add("الفاكس Fax", typeof(string));
            voSum.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            voSum.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            voSum.Columns.Add("صندوق البريد PoBox", typeof(string));
            voSum.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            voSum.Columns.Add("شعار المنشأة Logo", typeof(string));
            voSum.Columns.Add("المستخدم الحالي Current user", typeof(string));
            voSum.Columns.Add("باركود السند Document Barcode", typeof(string));

            voSum.Columns.Add("الرقم No", typeof(string));
            voSum.Columns.Add("التاريخ Date", typeof(string));
            voSum.Columns.Add("تاريخ بداية العقد Contract starting date", typeof(string));
            voSum.Columns.Add("تاريخ نهاية العقد Contract Ending date", typeof(string));
            voSum.Columns.Add("رمز حساب حـ الايرادات المستحقة/ذمة المالك Owner AccID", typeof(string));
            voSum.Columns.Add("اسم حساب حـ الايرادات المستحقة/ذمة المالك Owner Acc Name", typeof(string));
            voSum.Columns.Add("رمز حساب الحجوزات reservations AccID", typeof(string));
            voSum.Columns.Add("اسم حساب الحجوزات reservations Acc Name", typeof(string));
            voSum.Columns.Add("رمز حساب ايرادات المشروع Prj Icoming AccID", typeof(string));
            voSum.Columns.Add("اسم حساب ايرادات المشروع Prj Icoming Acc Name", typeof(string));
            voSum.Columns.Add("المشروع Project", typeof(string));
            voSum.Columns.Add("طبيعة العمل work nature", typeof(string));
            voSum.Columns.Add("ملاخظات Remarks", typeof(string));
            voSum.Columns.Add("نسبة الحجز Reservation rate", typeof(string));
            voSum.Columns.Add("اسم مالك المشروع prj Owner Name", typeof(string));

            voSum.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            voSum.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            voSum.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            voSum.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            voSum.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));

            voSum.Columns.Add("نوع العمل WorkType", typeof(string));
            voSum.Columns.Add("الوحدة Unit", typeof(string));
            voSum.Columns.Add("السعر Price", typeof(string));
            voSum.Columns.Add("1ملاخظات Remarks1", typeof(string));
            voSum.Columns.Add("الشروط conditions", typeof(string));
            voSum.Columns.Add("حقل1 Printfieled1", typeof(string));
            voSum.Columns.Add("حقل2 Printfieled2", typeof(string));
            voSum.Columns.Add("حقل3 Printfieled3", typeof(string));
            voSum.Columns.Add("حقل4 Printfieled4", typeof(string));
            voSum.Columns.Add("حقل5 Printfieled5", typeof(string));
            // Each grid row except the last one becomes a report row that repeats all header
            // fields. Unlike Save, blank lines are included, so three lines above the new-row line
            // give three report rows.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                voSum.Rows.Add();
                voSum.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = t.Rows[0][0].ToString();
                voSum.Rows[i]["اسم المنشأة انجليزي Company Name English"] = t.Rows[0][1].ToString();
                voSum.Rows[i]["التلفون Tel"] = t.Rows[0][2].ToString();
                voSum.Rows[i]["الفاكس Fax"] = t.Rows[0][3].ToString();
                voSum.Rows[i]["العنوان عربي Adress Arabic"] = t.Rows[0][4].ToString();
                voSum.Rows[i]["العنوان انجليزي Adress Engilish"] = t.Rows[0][5].ToString();
                voSum.Rows[i]["صندوق البريد PoBox"] = t.Rows[0][6].ToString();
                voSum.Rows[i]["الرقم الضريبي Tax No"] = t.Rows[0][15].ToString();
                voSum.Rows[i]["شعار المنشأة Logo"] = logoPath;
                voSum.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                voSum.Rows[i]["باركود السند Document Barcode"] = barcode;
                voSum.Rows[i]["تلفون الحساب Acc Tel"] = AccTel;
                voSum.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = AccTax;
                voSum.Rows[i]["عنوان الحساب Acc Adress"] = AccAdress;
                voSum.Rows[i]["ملاحظات الحساب Acc Remarks"] = AccRomarks;
                voSum.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = AccRomarks1;



                voSum.Rows[i]["الرقم No"] = txtContNo.Text;
                voSum.Rows[i]["التاريخ Date"] = dtpContDate.Text;
                voSum.Rows[i]["تاريخ بداية العقد Contract starting date"] = dtpPrjStartDate.Text;
                voSum.Rows[i]["تاريخ نهاية العقد Contract Ending date"] = dtpPrjEndDate.Text;
                voSum.Rows[i]["رمز حساب حـ الايرادات المستحقة/ذمة المالك Owner AccID"] = txtContractorID.Text;
                voSum.Rows[i]["اسم حساب حـ الايرادات المستحقة/ذمة المالك Owner Acc Name"] = txtContractorName.Text;
                voSum.Rows[i]["رمز حساب الحجوزات reservations AccID"] = txtHajezAccID.Text;
                voSum.Rows[i]["اسم حساب الحجوزات reservations Acc Name"] = txtHajezAccName.Text;
                voSum.Rows[i]["المشروع Project"] = txtPrj.Text;
                voSum.Rows[i]["ملاخظات Remarks"] = txtRemarks.Text;
                voSum.Rows[i]["طبيعة العمل work nature"] = txtWorType.Text;
                voSum.Rows[i]["رمز حساب ايرادات المشروع Prj Icoming AccID"] = txtIncomingAccID.Text;
                voSum.Rows[i]["اسم حساب ايرادات المشروع Prj Icoming Acc Name"] = txtIncomingAccName.Text;
                voSum.Rows[i]["اسم مالك المشروع prj Owner Name"] = prjOwnerName;


                voSum.Rows[i]["نوع العمل WorkType"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                voSum.Rows[i]["الوحدة Unit"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                voSum.Rows[i]["السعر Price"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                voSum.Rows[i]["1ملاخظات Remarks1"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();

                voSum.Rows[i]["نسبة الحجز Reservation rate"] = txtHajezPercent.Text;
                voSum.Rows[i]["حقل1 Printfieled1"] = txtPrintfieled1.Text;
                voSum.Rows[i]["حقل2 Printfieled2"] = txtPrintfieled2.Text;
                voSum.Rows[i]["حقل3 Printfieled3"] = txtPrintfieled3.Text;
                voSum.Rows[i]["حقل4 Printfieled4"] = txtPrintfieled4.Text;
                voSum.Rows[i]["حقل5 Printfieled5"] = txtPrintfieled5.Text;
                // The conditions column receives raw RTF markup, not plain text.
                voSum.Rows[i]["الشروط conditions"] = rtbMainForm1.Rtf;


            }

            // The template file name comes from the first column of the PrjContract slot 1 entry
            // and is looked up in the FastReport folder under the application directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("PrjContract", "1").Rows[0][0].ToString());

            report.RegisterData(voSum, "ALTENIX");

            // Turning off the print dialog makes Print send output straight to the printer. The
            // copy count comes from the printer selection dialog and throws if that text is not a
            // number.
            report.PrintSettings.ShowDialog = false;


            if (PrintMode == "print")
            {
                report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report.Print();
            }

            // The mode string must be spelled "prevew" here, as btnPrintPreviw_Click sets it. The
            // report is prepared and then shown in the preview control of a new window.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew prv = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = prv.preview1;
                report.Prepare();
                report.ShowPrepared();
                prv.Show();
            }
        }

        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            // Preview skips the printer selection dialog and calls PrintFastReport directly,
            // without the error handling btnPrint_Click adds.
            PrintMode = "prevew";
            PrintFastReport();
        }

        private void UpdateFontStyle()
        {
            Font currentFont = rtbMainForm1.SelectionFont;

            // Alignment follows the radio buttons: left, then center, and right whenever neither
            // of those is checked, including when none is checked.
            if (rbMainFormLeft.Checked)
            {
                rtbMainForm1.SelectionAlignment = HorizontalAlignment.Left;
            }
            else
            {
                if (rbMainFormCenter.Checked)
                {
                    rtbMainForm1.SelectionAlignment = HorizontalAlignment.Center;
                }
                else
                {
                    rtbMainForm1.SelectionAlignment = HorizontalAlignment.Right;
                }
            }


            // Focus goes back to the rich text box so typing continues in the editor.
            rtbMainForm1.Focus();

        }

        private void frmSubcontractorCont_Load(object sender, EventArgs e)
        {
            // On load all formatting boxes are cleared, and UpdateFontStyle treats that state as
            // right alignment.
            cbMainFormBold.Checked = false;
            cbmainFormItalic.Checked = false;
            cb2MainFormUnderline.Checked = false;
            rbMainFormRight.Checked = false;
            rbMainFormLeft.Checked = false;
            rbMainFormCenter.Checked = false;
        }


        private void ChangeFont()
        {
            DialogResult dr;
            // If setting up or showing the font dialog throws, the method returns without changing
            // the text.
            try
            {
                fontDialog1.Font = rtbMainForm1.SelectionFont;
                dr = fontDialog1.ShowDialog();
            }
            catch
            {
                return;
            }

            if (dr == DialogResult.OK)
            {
                // The chosen font applies only to the current selection, and then UpdateDisplay
                // runs.
                rtbMainForm1.SelectionFont = fontDialog1.Font;
                UpdateDisplay();
            }
        }



    }
}
