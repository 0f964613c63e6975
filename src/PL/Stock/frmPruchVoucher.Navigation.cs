/*
 * Paints the purchase voucher grid, picks a voucher book, moves between that book's saved
 * vouchers, enters and leaves edit mode, and looks up accounts and cost centers. The shared state
 * is dt, the book's voucher list from acc.get_last_pruch_no; position, a zero-based index into dt,
 * which txtPosition shows one-based; and edit, which is 1 while a voucher is being edited. Each
 * navigation handler first sets position, txtPosition and the First/Back/Next/Last buttons, and
 * then calls get_last_pruch_no and get_last_pruch_deteles in that order. A book must be chosen
 * first, because dt and txtBookNo only get their values there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using ZedGraph;
using PopupControl;
using FastReport;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;

namespace ALTENIX.PL.Stock
{
    public partial class frmPruchVoucher : VoucherGridForm
    {
        #region Methods
        #region 
        /// <summary>
        /// Custom-paints three kinds of cell and sets e.Handled so the grid skips its own painting
        /// for them: header cells, column 0 of each row, and every cell of the last row, which is
        /// drawn as a totals row. Any exception is swallowed by the empty catch. For example, a
        /// null Value in column 0 throws before Handled is set, so the grid then paints that cell
        /// itself.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush B = new SolidBrush(Color.Black);

                // Reading the current cell's column index throws when the grid has no current
                // cell, and the catch then skips all custom painting for this call.
                int CurrentCell = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat F = new StringFormat();
                F.Alignment = StringAlignment.Center;
                int X1; int Y1; int Width; int Height;
                Y1 = e.CellBounds.Y;
                X1 = e.CellBounds.X;
                Width = e.CellBounds.Width;
                Height = e.CellBounds.Height;
                // The text rectangle starts 5 pixels below the cell top to lower the text. Its
                // height is not reduced, so the rectangle runs 5 pixels past the cell bottom.
                RectangleF Rect = new RectangleF(X1, Y1 + 5, Width, Height);


                // The border is redrawn in the grid's own color because setting Handled stops the
                // default border from being drawn.
                Pen P = new Pen(DGV_voucher.GridColor, 1);

                //-------------------------------
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // RowIndex below zero marks the header row, and this branch matches at most
                    // one i, the painted column.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {

                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        // The current column's header is shown in blue on the selectedColumn image
                        // only while edit is 1, so the highlight appears in edit mode alone.
                        if (i == CurrentCell && edit == 1)
                            B = new SolidBrush(Color.Blue);
                        else
                            B = new SolidBrush(Color.Black);

                        if (i == CurrentCell && edit == 1)
                            e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, Font, B, Rect, F);
                        e.Graphics.DrawRectangle(P, X1, Y1, Width, Height);
                        e.Handled = true;
                        B.Dispose();
                    }
                }

                // Column 0 of each row shows its cell value centered on the background image.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush B1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        // The full cell bounds are used here, without the 5 pixel offset that the
                        // header and totals text use.
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), Font, B1, (RectangleF)e.CellBounds, F);
                        e.Handled = true;
                        B1.Dispose();

                    }
                }

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {

                    // The last grid row is the totals row. This loop runs after the row-number
                    // loop, so for column 0 of that row the background image is drawn again over
                    // the value already drawn there.
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font Font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush B1 = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                        #region 
                        // Qty1, Qty2, Qty3, value, NetWTax1, TaxAmount1 and RowDescount1 are
                        // compared as column indexes, each paired with a prepared string amt1 to
                        // amt7. For example, if Qty1 is 3, column 3 of the last row shows amt1.
                        if (i == Qty1)
                            e.Graphics.DrawString(amt1, Font, B1, Rect, F);
                        if (i == Qty2)
                            e.Graphics.DrawString(amt2, Font, B1, Rect, F);
                        if (i == Qty3)
                            e.Graphics.DrawString(amt3, Font, B1, Rect, F);
                        if (i == value)
                            e.Graphics.DrawString(amt4, Font, B1, Rect, F);
                        if (i == NetWTax1)
                            e.Graphics.DrawString(amt5, Font, B1, Rect, F);

                        if (i == TaxAmount1)
                            e.Graphics.DrawString(amt6, Font, B1, Rect, F);
                        if (i == RowDescount1)
                            e.Graphics.DrawString(amt7, Font, B1, Rect, F);
                        #endregion
                        // Column 1 of the totals row carries the Arabic label for totals, whatever
                        // the column pairings above.
                        if (i == 1)
                            e.Graphics.DrawString("مجـــاميــع", Font, B1, Rect, F);
                        e.Graphics.DrawRectangle(P, X1, Y1, Width, Height);
                        e.Handled = true;
                        B1.Dispose();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
      
        /// <summary>
        /// The current book number is written to settings and saved before the book picker opens.
        /// If the user picks a row, its book password is checked, the book fields are filled from
        /// picker columns 0 to 2, and dt is loaded for that book. The view then jumps to the book's
        /// last voucher, and the record buttons are set by whether dt has any rows.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmPruchBook frm = new frmPruchBook();
            Settings.Default.PrchBook = txtBookNo.Text;
            Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                try
                {
                    // A failed password check returns from the whole method, so no book field,
                    // button or position is changed.
                    if (!gen.BookPasswordRequr(frm.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Purchase"))
                        return;

                    restorColName(DGV_voucher);
                    if (Settings.Default.language == "ar")
                        txtBook.Text = "دفتر :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    if (Settings.Default.language == "en")
                        txtBook.Text = "Book :" + frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                    txtBook.Text += " - " + frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = frm.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    // dt must hold the new book's vouchers before position is set from
                    // dt.Rows.Count in the block below.
                    dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    get_last_pruch_deteles();
                    read_option();
                    read_col_option();
                }
                catch
                {
                    // If reading the chosen row or loading the book throws, the user is told to
                    // choose or create at least one book, the picker is shown again, and the
                    // voucher actions are disabled.
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frm.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;

                }
            }
            try
            {
                if (frm.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;
                    // Jumps to the newest voucher. With 12 vouchers, position is 11 and
                    // txtPosition is "12". An empty book gives position -1 and "0", and the next
                    // check corrects the text to "1".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = ((position + 1)).ToString();

                    if (txtPosition.Text == "0")
                        txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;


                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;


                    // At the last voucher txtPosition equals the row count, so Next and Last stay
                    // disabled. Back and First are enabled only when there are at least 2
                    // vouchers.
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
            // When the book has vouchers, the record actions are enabled. Otherwise the header
            // fields are cleared, the pay way lists are reset to their first item, and the grid is
            // rebound to two blank rows.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnAddAttach.Enabled = false;
                txtRemarks.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                cmbPayWay.SelectedIndex = 0;
                cmbPayWayEn.SelectedIndex = 0;
                btnStor.Text = "";
                // Two blank rows are added so there is one ordinary row plus the last row, which
                // CellPainting draws as the totals row.
                dt1.Rows.Clear();
                dt1.Rows.Add();
                dt1.Rows.Add();
                call_balance();
                DGV_voucher.DataSource = dt1;
                lblPost.BackColor = Color.Yellow;
                // The Arabic text means "not posted". Other handlers compare lblPost.Text against
                // these literal strings, so the label wording acts as the status value.
                lblPost.Text = "غير مرحل";
                txtEntNo.Clear();
            }
        }
        /// <summary>
        /// Runs a chain of guards that each stop with return: a user command check, the e-invoice
        /// edit check, read-only users, a voucher reserved by another machine, checked vouchers
        /// without permission, frozen status, and posted status unless the user unposts it. Only
        /// after all of these pass does it prepare the grid and set edit to 1.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("14", 3))
                return;

            if (Einvoice.EnableEdit(this.lblPost.Text))
                return;
            // chech_admin_user returns a table whose first row holds flags parsed with
            // Convert.ToBoolean: column 4 is read-only, column 6 allows editing checked vouchers,
            // and column 3 allows unposting. Text other than true or false throws a
            // FormatException, which is not caught here.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The reservation query runs twice, and column 0 of its first row is the machine name
            // shown in the message.
            if (gen.ChkDocRes(txtLastIntID.Text, "prush").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "prush").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && this.chkChecked.Checked == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The frozen and posted checks compare the label's Arabic text, so changing that
            // wording elsewhere would bypass them.
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً" + "\n" + "Document Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                // After the posted notice, the user is offered to remove the posting. If they
                // confirm and hold the column 3 flag, both the entry details and the voucher,
                // keyed by txtDoc, are set to not posted, and the handler goes on into edit mode.
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\n" + "Delete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!Convert.ToBoolean( gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_pruch_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    lblPostEn.Text = "Not Posted";
                    lblPostEn.BackColor = Color.Yellow;
                }
                else
                    return;
            }
            // A grid with no rows gets 10 blank rows so there are lines to type into.
            if (DGV_voucher.Rows.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                    dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
            }
            // dt is reloaded so that position indexes the current list while editing.
            dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            // Setting edit to 1 also switches on the header highlight in CellPainting and the
            // discard prompts in btnExit_Click and FormClosing.
            edit = 1;
            enable_btn();
            write();

        }
        /// <summary>
        /// Jumps to the first voucher. Because txtPosition becomes "1" and position + 2 is 2, the
        /// Next/Last condition is always true, even when the book holds a single voucher.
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
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }

            }

            catch
            {
            }
        }
        /// <summary>
        /// position is decremented before txtPosition is updated, so the comparison uses the old
        /// one-based text. For example, moving from position 5 to 4 compares 6 with 6, which
        /// enables Next/Last whenever position and text were in step.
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
                get_last_pruch_no();
                get_last_pruch_deteles();
            }

            catch
            {
            }
        }
        /// <summary>
        /// Opens the go-to dialog prefilled with the current number; a select of 0 means it was
        /// cancelled. The entered number is clamped to between 1 and dt.Rows.Count. For example,
        /// with 12 vouchers an entry of 20 becomes 12, Next/Last are disabled and position becomes
        /// 11. Non-numeric text throws inside the try, so txtPosition keeps the typed text and
        /// position is left unchanged.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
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

                position = Convert.ToInt32(txtPosition.Text) - 1;

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Advances position and txtPosition by one. With 12 vouchers, moving from position 10 to
        /// 11 meets position &gt;= 11 and disables Next and Last.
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

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch
            { }
        }
        /// <summary>
        /// Jumps to position dt.Rows.Count - 1. An empty book gives position -1 and txtPosition
        /// "0".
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

                get_last_pruch_no();
                get_last_pruch_deteles();

                // This check runs after the voucher has loaded, so Next/Last are disabled again if
                // the shown number is past the row count.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {

                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Outside edit mode this closes the form. In edit mode, confirming the discard reloads dt,
        /// calls read and Disable_btn, rebuilds the navigation buttons from txtPosition, and sets
        /// edit to 0 while keeping the form open. Declining leaves everything unchanged.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));
                    read();
                    Disable_btn();

                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;

                    }
                    // The two checks together enable Next/Last only when the one-based position is
                    // at most dt.Rows.Count - 1. For example, with 12 vouchers, 11 enables them
                    // and 12 disables them.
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
                { return; }
            }
            else
                this.Close();
        }
        /// <summary>
        /// When brunchInv is false, closing skips both set_optons and the discard prompt.
        /// </summary>
        private void frmPruchVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!brunchInv)
                return;

            set_optons();
            // In edit mode a declined prompt cancels the close and keeps edit at 1. A confirmed
            // prompt leaves edit at 0 and lets the form close.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                edit = 0;
                if (frmTowBtn.get_TowBtn.select != 1)
                {
                    e.Cancel = true;
                    edit = 1;
                }
                else
                    edit = 0;
            }
            // frm is cleared even when the close has just been cancelled.
            frm = null;
        }
        /// <summary>
        /// Stores a non-empty account id in settings before the search dialog opens with mode 1. On
        /// a selection, id and name come from columns 0 and 1 of the dialog's current row.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// Acts only while CostID has focus. A single match for non-empty text fills both boxes
        /// directly, and any other result opens the cost search dialog preloaded with the typed
        /// text. The lookup runs before the empty-text test, so empty text still queries once and
        /// then opens the dialog.
        /// </summary>
        private void ApplyCostSearch(TextBox CostID , TextBox CostName)
        {
            if (CostID.Focused)
            {
                if (cst.get_coast_search(CostID.Text).Rows.Count == 1 && CostID.Text != string.Empty)
                {
                    // CostID is overwritten first, so the name lookup on the next line queries
                    // with the returned id rather than the typed text.
                    CostID.Text = cst.get_coast_search(CostID.Text).Rows[0][0].ToString();
                    CostName.Text = cst.get_coast_search(CostID.Text).Rows[0][1].ToString();
                }
                else
                {
                    PL.Account.frmSearchCoast.get_Coast.mode = 1;
                    PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = CostID.Text;
                    PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                    if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                    {
                        // FormattedValue is used here, so the boxes receive the dialog's displayed
                        // text for columns 0 and 1.
                        CostID.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        CostName.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }
            }
        }
        #endregion

    }
}
