/*
 * Saves a cheque-receipt voucher and handles editing of its grid. save deletes the old detail
 * rows, then writes a balancing pair of lines for each filled row, or a single combined bank line
 * when chkMultiChic is ticked. It then validates the rows, posts only when no row failed and the
 * totals balance, and reloads the navigation state. The grid handlers share the edit flag: while
 * edit is 1, double-clicks open pickers that fill a row, entering a cell highlights it, and
 * leaving a cell formats the amount and clears codes missing from the main form's cached account,
 * cost-centre and project tables. The grid's last row is a totals row that save skips and
 * CellPainting draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PopupControl;
using System.Data;

namespace ALTENIX.PL.Voucher {
	partial class ChicIn : Form {
        public void save()
        {
            string invouceid = "";
            // The journal id is read before any rows are rewritten, so an executed single-issue
            // voucher can be linked to it again after posting.
            if (MultiIssue == false && chkExe.Checked == true)
            {
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                    invouceid = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            }
            string ItemType = "";
            string ItemOrig = "";
            int wrongEntery = 0;
            string DocEx = "";
            string Status = "";
            DateTime Docdate = DateTime.Now;
            // post becomes 1 on any failed or incomplete row and then blocks posting. exit and
            // exitRow describe the rows that have accounts and are used in multi-cheque mode.
            int post = 0, accCount = 0, isvalue_empty = 0, exit = 0, exitRow = 0;
            string Check = "";
            string opid = "";
             
            // The cheque kind comes from the two radio buttons; with neither checked, Check stays
            // empty.
            if (rdbChecque.Checked == true) Check = "شيك تحصيل";
            if (rdbDaman.Checked== true) Check = "شيك ضمان";


            // An executed cheque takes the collected status and the cheque date; otherwise the
            // line is pending and dated with the voucher date. This date goes on every detail
            // line.
            if (chkExe.Checked == true) { Status = "حصّل"; Docdate = dtpChecqueDate.Value; }
            else { Status = "معلق"; Docdate = dtpDate.Value; }

            // Reuses the operation id already tied to this document; a new document takes the last
            // operation id.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count > 0) opid = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else opid = set1.get_last_op().Rows[0][0].ToString();

            // The old detail rows are deleted, and the header is rewritten with flag "1", before
            // the rows are added again, so saving twice never duplicates lines. The flag returns
            // to "0" only after a successful post.
            acc.delete_checqueIn_for_update(Convert.ToString(txtLastIntID.Text));
            acc.update_chequeIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "1");

            // Rows.Count - 1 leaves out the last grid row, which is the totals row. For example, 6
            // grid rows give 5 data rows and a progress maximum of 5.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count-1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count-1).ToString();
            frmLoading1.get_loading.Update();
            // exit counts the data rows that have an account in column 2, and exitRow keeps the
            // last of them. Multi-cheque mode uses both after the loop.
            for (int k = 0; k < dataGridView1.Rows.Count-1; k++)
            {
                if (dataGridView1.Rows[k].Cells[2].FormattedValue.ToString() != string.Empty)
                { exit++; exitRow = k; }
            }
            for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
            {
                // A row without its own reference in column 9 gets the document number, a hyphen
                // and the four-digit voucher year, so document 15 becomes "15-" followed by the
                // year.
                if (dataGridView1.Rows[i].Cells[9].FormattedValue.ToString() == string.Empty)
                {
                    DocEx = txtDoc.Text + "-" + dtpDate.Value.Year.ToString();
                }
                else DocEx = dataGridView1.Rows[i].Cells[9].FormattedValue.ToString();
                // This local string hides the class-level ItemType that the double-click handler
                // cycles through. The two captions become "1" and "2"; any other text is stored
                // unchanged.
                ItemType = dataGridView1.Rows[i].Cells[11].FormattedValue.ToString();
                if (ItemType == "سلعة") ItemType = "1";
                if (ItemType == "خدمة") ItemType = "2";
                ItemOrig = "";
                // Replaces the origin text in column 12 with the first field of its first lookup
                // match; with no match the origin stays empty.
                if (tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString()).Rows.Count > 0) ItemOrig = tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[12].FormattedValue.ToString()).Rows[0][0].ToString();
                try
                {
                    // Nothing is written for a row that lacks an amount or a column 0 value; such
                    // rows are reported in the second pass.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty
                        && dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    {
                        string Deteles = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                        // A whitespace-only detail passes the first test, trims to empty and then
                        // takes the header text, so "  " becomes the trimmed txtdeteles text.
                        if (Deteles == string.Empty) Deteles = txtdeteles.Text; ;
                        Deteles = Deteles.Trim();
                        if (Deteles == string.Empty)Deteles = txtdeteles.Text;
                        Deteles = Deteles.Trim();


                        // The row's account line carries the amount in the third argument and zero
                        // in the second. The bank line below swaps the two, so each row adds an
                        // equal pair of lines.
                        acc.add_chequeIN_deteles(dataGridView1.Rows[i].Cells[2].Value.ToString(), 0, Convert.ToDouble(dataGridView1.Rows[i].Cells[1].Value.ToString()), Deteles,
                            txtDoc.Text, Docdate, lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no", txtChecqueNo.Text, dtpChecqueDate.Value,
                            txtBankID.Text, "no", Status, "yes", dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), Check, dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[8].FormattedValue.ToString(), txtBookNo.Text, opid, DocEx, dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(), ItemType, ItemOrig, dataGridView1.Rows[i].Cells[13].FormattedValue.ToString());

                        // Outside multi-cheque mode, each row gets its own bank line, which names
                        // the row's account as the counterpart. In multi-cheque mode a single bank
                        // line is added after the loop instead.
                        if (chkMultiChic.Checked == false)
                        {

                            acc.add_chequeIN_deteles(txtBankID.Text, Convert.ToDouble(dataGridView1.Rows[i].Cells[1].Value.ToString()), 0, txtdeteles.Text,
                               txtDoc.Text, Docdate, lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no", txtChecqueNo.Text, dtpChecqueDate.Value,
                               dataGridView1.Rows[i].Cells[2].Value.ToString(), "yes", Status, "yes", dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), Check, "", "", txtBookNo.Text, opid, DocEx, dataGridView1.Rows[i].Cells[10].FormattedValue.ToString(), ItemType, ItemOrig, dataGridView1.Rows[i].Cells[13].FormattedValue.ToString());
                        }
                    }
            
                    // The counter advances only when the row is handled without an exception.
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch {
                    // Only the first failure shows the messages. Declining to continue the
                    // warnings sets wrongEntery and silences later ones, but every failure still
                    // marks the voucher unposted.
                    if (wrongEntery == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) wrongEntery = 1;
                    }
                    // Both the details and the header are marked unposted, and post becomes 1,
                    // which later stops posting.
                    acc.post_checqueIn_deteles(txtDoc.Text, "غير مرحل");
                    acc.post_chequeIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    post = 1;
                }
            }

            if (chkMultiChic.Checked == true)
            {
                // An empty total is saved as zero.
                if (txtAmount.Text == string.Empty) txtAmount.Text = "0";
                // With exactly one account row, the combined bank line names that row's account
                // and bank, and uses the DocEx left by the loop. With several account rows it
                // names no counterpart and uses the document-year reference. With none, no bank
                // line is written.
                if (exit == 1)
                {
                    acc.add_chequeIN_deteles(txtBankID.Text, Convert.ToDouble(txtAmount.Text), 0, txtdeteles.Text,
		                         txtDoc.Text, Docdate, lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text),
		                         "no", txtChecqueNo.Text, dtpChecqueDate.Value, dataGridView1.Rows[exitRow].Cells[2].FormattedValue.ToString(), "yes",
		                         Status, "yes", dataGridView1.Rows[exitRow].Cells[5].FormattedValue.ToString(), Check, "", "", txtBookNo.Text, opid, DocEx, "", "", "", "");
                }
                if (exit > 1)
                {
                    acc.add_chequeIN_deteles(txtBankID.Text, Convert.ToDouble(txtAmount.Text), 0, txtdeteles.Text,
                                            txtDoc.Text, Docdate, lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text),
                                            "no", txtChecqueNo.Text, dtpChecqueDate.Value, "","yes",
                                            Status, "yes", "", Check, "", "", txtBookNo.Text, opid, txtDoc.Text + "-" + dtpDate.Value.Year.ToString(), "", "", "", "");
                }
            }

            // The second pass only checks the rows and writes nothing; it reuses the progress
            // window.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count-1;
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count-1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
            for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
            {
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
                try
                {
                    // An account without an amount, or (in the next test) an amount without an
                    // account, sets post to 1. Unless silenced, it shows the 1-based row number;
                    // both cases share the one silence flag, isvalue_empty.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty && dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                    {
                        post = 1;
                        if (isvalue_empty == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1) isvalue_empty = 1;
                        }
                    }
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty && dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() == string.Empty)
                    {
                        post = 1;
                        if (isvalue_empty == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1) isvalue_empty = 1;
                        }
                    }
                }
                catch { }
            }
            // This count covers every row, including the totals row; only a non-empty account cell
            // is counted.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty) 
                {
                    accCount++;
                }
            }
            // call_balance runs before the loading window closes and before check_balance is read.
            call_balance();
            System.Threading.Thread.Sleep(100);
            frmLoading1.get_loading.Close();
            // A true result from CalCardValidate ends save here. So does any row error (post is
            // 1), which leaves the voucher saved but unposted.
            if (gen.CalCardValidate(txtDoc.Text, "fromChic")) return;
            if (post == 1) return;
            // A non-zero balance only shows the unbalanced message; the rows stay saved and
            // unposted.
            if (check_balance() != 0)
            {
                frmOK.get_Ok.lblText.Text = "السند غير متوازن";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (MultiIssue == false)
                {
                    // Single-issue posting also needs a positive debit total and at least one
                    // account row, so a voucher made only of blank rows is saved but never posted.
                    if (post == 0 && Convert.ToDouble(txtDebitTotal.Text) > 0 && accCount > 0)
                    {
                        post_voucher();
                        acc.update_chequeIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "0");
                        if (chkExe.Checked == true)
                        {
                            // Links the journal operation captured at the start of save back to
                            // this document.
                            gen.updateJournalOP(txtDoc.Text, invouceid);
                        }
                        
                    }
                }

                // A multi-issue voucher is not posted here; only its header flag is cleared.
                if (MultiIssue == true) acc.update_chequeIn_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "0");
                // Reloads the book's voucher list and returns to the saved voucher. position is
                // zero-based and txtPosition one-based.
                dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_ent_no();
                get_last_checquIn_deteles();
                // Edit and Delete are enabled only when the saved voucher has detail rows.
                if (acc.get_last_checquIn_deteles(txtLastIntID.Text).Rows.Count > 0) { btnEdit.Enabled = true; btnDelete.Enabled = true; }
                edit = 0;
                Disable_btn();
                // Back and First are enabled past the first voucher; the position 0 test below
                // runs last and disables them.
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Next and Last are set by comparing txtPosition with the length of the list, and
                // the second test is applied after the first.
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
            }
        }
        /// <summary>
        /// Paints the headers, column 0 and the totals row itself, and marks them Handled so the
        /// default painting is skipped. Any exception, such as having no current cell, is swallowed
        /// and leaves the default painting in place.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush drawBrush = new SolidBrush(Color.Black);
                int col = dataGridView1.CurrentCell.ColumnIndex;
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                int h;
                int y = e.CellBounds.Y;
                int height = e.CellBounds.Height; 
                int width = e.CellBounds.Width;
                 h = e.CellBounds.X;
                 // Text is drawn 5 pixels below the cell's top, inside a rectangle the size of the
                 // cell.
                 RectangleF myrectangle = new RectangleF(h, y+5,width,height);
                 Pen p = new Pen(dataGridView1.GridColor, 1);

                // The loop only matches e.ColumnIndex, so at most one header is drawn per event.
                // In edit mode, the current column's header gets the selected image and blue text.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font drawfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (i == col && edit == 1) drawBrush = new SolidBrush(Color.Blue);
                        else drawBrush = new SolidBrush(Color.Black);
                        if (i == col && edit == 1) e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, drawfont, drawBrush, myrectangle, drawFormat);
                        e.Graphics.DrawRectangle(p, h, y, width, height);
                        e.Handled = true;
                        drawBrush.Dispose();
                    }   
                }
                // Column 0 cells are drawn like headers, with their value centred; a null value
                // throws, and the cell falls back to the default painting.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font drawfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush drawBrush1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), drawfont, drawBrush1, e.CellBounds, drawFormat);
                        e.Handled = true;
                        drawBrush1.Dispose();
                    }
                }
                // The last row is drawn as the totals row: column 1 shows txtDebitTotal, column 4
                // shows the totals caption, and the other columns only the background. This block
                // also repaints column 0 over the value drawn above.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex == dataGridView1.Rows.Count-1 && e.ColumnIndex == i)
                    {
                        Font drawfont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush drawBrush1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 1) e.Graphics.DrawString(txtDebitTotal.Text, drawfont, drawBrush1, myrectangle, drawFormat);
                        if (i == 4) e.Graphics.DrawString("مجـــاميــع", drawfont, drawBrush1, myrectangle, drawFormat);
                        e.Graphics.DrawRectangle(p, h, y, width, height);
                        e.Handled = true;
                        drawBrush1.Dispose();
                    }
                }
            }
            catch {}
            // Runs on every paint event, outside the try, so the last row is set editable even
            // when the painting failed.
            dataGridView1.Rows[dataGridView1.Rows.Count-1].ReadOnly = false;
        }

        /// <summary>
        /// In edit mode, column 0 switches to full-row selection and any other column back to
        /// row-header selection. With no current cell, col stays 0, so full-row selection is
        /// chosen.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try { col = dataGridView1.CurrentCell.ColumnIndex; }
            catch { }
            if (col == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            }
            else if (edit == 1)  
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
            
        }
        /// <summary>
        /// Every branch needs edit mode and a row other than the totals row, and a double-click on
        /// a header (RowIndex -1) does nothing. The row is taken from the current cell, not from e.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0) return;
            int row = dataGridView1.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 2 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1)
                {
                    PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    // Seeds the AccID setting with the cell's account, so the search opens on that
                    // account.
                    if (dataGridView1.Rows[row].Cells[2].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.AccID = dataGridView1.Rows[row].Cells[2].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // Any edit still in progress is ended before the chosen account's code
                            // and name are written to columns 2 and 3.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[row].Cells[2].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[row].Cells[3].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        // The account's tax number goes to column 13 when it has one; otherwise
                        // column 13 keeps its value.
                        if (gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[2].Value.ToString()).Rows.Count > 0) 
                        dataGridView1.Rows[row].Cells[13].Value = gen.get_Acc_Tax_no(dataGridView1.Rows[row].Cells[2].Value.ToString()).Rows[0][0].ToString();
                            // A single linked project fills column 8. With several, the user is
                            // told and may pick one; with none, column 8 is left alone.
                            if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[row].Cells[8].Value = acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            // Moves on to the details column.
                            dataGridView1.CurrentCell = dataGridView1[4, row];
                            if (acc.get_prj_Acc_in_Dely_in(PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();

                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();

                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[row].Cells[8].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(dataGridView1, 0);
                                        }
                                    }
                                    catch { }
                                } 
                            }
                            auto_size_col(dataGridView1, 0);
                        }
                        catch { }
                    }                 
                }
                // mode is set before the cost-centre search is shown. A pick fills the code into
                // column 6 and the name into 7, then moves to the project column.
                if (e.ColumnIndex == 6 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1)
                {
                    try
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[row].Cells[6].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[row].Cells[7].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(dataGridView1, 0);
                            dataGridView1.CurrentCell = dataGridView1[8, row];
                        }
                    }
                    catch {}
                }
                // The project picker writes the chosen project name into column 8 and then resizes
                // the columns.
                if (e.ColumnIndex == 8 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1)
                {
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[row].Cells[8].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                    catch { }
                }
                // Needs an account in the current row. A new dialog is created each time, listing
                // that account's banks, and its choice goes to column 5.
                if (e.ColumnIndex == 5 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1 && dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    PL.Account.frmCastBank frmCastBank = new PL.Account.frmCastBank();
                    frmCastBank.ID = dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                    frmCastBank.Text = "البنوك الخاصة بالعميل " + dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    frmCastBank.ShowDialog();
                    if (frmCastBank.select == 1)
                    {
                        try
                        {
                            dataGridView1.CurrentRow.Cells[5].Value = frmCastBank.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        }
                        catch { }
                    }
                }
                if (e.ColumnIndex == 11 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1 && edit == 1)
                {
                    // type steps through 0, 1 and 2 and wraps round: from 2 it goes to 3 and
                    // resets to 0, and the cell gets ItemType[type].
                    type++;
                    if (type > 2) type = 0;
                    dataGridView1.CurrentRow.Cells[11].Value = ItemType[type].ToString();
                }
                if (e.ColumnIndex == 12 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1 && edit == 1)
                {
                    // A chosen list row fills column 12 from its second cell. When select1 is 1,
                    // Orgin is written afterwards and replaces it.
                    ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                    ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                    if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[12].Value = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                    if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                    {
                        dataGridView1.CurrentRow.Cells[12].Value = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.Orgin;
                    }
                }
                if (e.ColumnIndex == 10 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count-1 && edit == 1)
                {
                    // The tax type's first cell goes into column 10.
                    ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
                    if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[10].Value = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }
                if (e.ColumnIndex == 13 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    // The chosen tax number, from the list's second cell, goes into column 13 once
                    // the pending edit has ended.
                    ALTENIX.PL.frmTaxNoList.get_TaxNoList.ShowDialog();
                    if (ALTENIX.PL.frmTaxNoList.get_TaxNoList.select == 1)
                    {
                        dataGridView1.EndEdit();
                        dataGridView1.CurrentRow.Cells[13].Value = ALTENIX.PL.frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }               
                }
            }
        }
        /// <summary>
        /// call_balance runs on every cell entry. In edit mode the entered cell turns yellow with
        /// blue text and its header orange, except in column 0.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            call_balance();
            int col = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex; 

            if (col != 0 && edit == 1)
            {
                DataGridViewColumn dataGridViewColumn = dataGridView1.Columns[col];
                dataGridViewColumn.HeaderCell.Style.BackColor = Color.Orange;
                dataGridViewColumn.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;

            }
        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            // While a cell is still in edit mode the grid takes the focus, and then EndEdit
            // commits the pending value.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try{

            int col = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex;

            // Undoes the CellEnter colours on the column header; the cell styles are cleared below
            // in any case.
            if (col != 0)
            {
                DataGridViewColumn dataGridViewColumn = dataGridView1.Columns[col];
                dataGridViewColumn.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                dataGridView1.CurrentCell.Style.BackColor = Color.White;
                dataGridViewColumn.HeaderCell.Style.ForeColor = Color.Black;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
            }
            // In edit mode, the amount in column 1 is reformatted every time a cell is left.
            if (edit == 1)
            {
                Decimal_Point(1);
            }

            }
            catch { }
            // Removes every per-cell style in the grid, so no highlight survives; this walks all
            // rows and columns on each cell leave.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                {
                    if (dataGridView1.Rows[i].Cells[k].HasStyle == true)
                    { dataGridView1.Rows[i].Cells[k].Style = null; }
                }
            }

            // Codes are checked against the main form's cached tables, with quotes doubled for the
            // DataTable.Select filter, so O'B becomes O''B. An unknown cost centre clears columns
            // 6 and 7.
            if (ALTENIX.PL.frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[6].Value = "";
                dataGridView1.CurrentRow.Cells[7].Value = "";
            }
            // An unknown account clears both the code and the name, so a name is never left beside
            // a code that is not found.
            if (ALTENIX.PL.frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[2].Value = "";
                dataGridView1.CurrentRow.Cells[3].Value = "";
            }
            // A project passes when the cell matches a project name exactly, or matches a project
            // name followed by '#'; otherwise column 8 is cleared.
            if (ALTENIX.PL.frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0 &&
                ALTENIX.PL.frmMain.get_main.prjCard.Select("[اسم المشروع]+'#' = '" + dataGridView1.CurrentRow.Cells[8].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[8].Value = "";
            }
            // Runs after Decimal_Point, so a formatted amount such as "1,234.50" must still parse.
            // Decimal.TryParse accepts group separators, so only text that is not a number is
            // cleared.
            chk_numiric(1);
        }
        /// <summary>
        /// Clears the given column of the current row when its text is not a decimal in the current
        /// culture; an empty cell is set to "" again.
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal val;
            bool result = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (!result) dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        private void Decimal_Point(int cell)
        {
            dataGridView1.EndEdit();
            decimal val;
            bool result = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            // The Digits_NO text from Point_DT is appended after the decimal point as the fraction
            // part of the pattern. With "00" the format is {0:#,0.00}, and 1234.5 becomes
            // "1,234.50". Text that is not a number is left as it is.
            if (result) dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][(int)POINT.Digits_NO].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));
        }
    }
}
