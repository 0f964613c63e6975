/*
 * Drives the screen that turns delivered but uninvoiced lines into sales invoices. load restores
 * six saved display options and then reloads, and btnReload fills both grids from the same filter
 * fields. Clicks and the check buttons mark lines through check_cast, so a customer's lines follow
 * its mark. btnBook must run before btnInvoice, because it sets the book number, document prefix,
 * costing method, taxes and posting accounts that invoicing reads. call_tax_row, grt_acc_info,
 * Call_continue_jard and Inv_Attach hold the tax, account, cost and attachment steps. Messages and
 * questions go through the shared OK and two-button dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The grids and buttons of فوترة سندات التسليم. dataGridView1 lists the customers of the delivery
    /// lines not yet invoiced (get_cast_dely_to_invoice: 0 account, 1 name, 2 project, 3 chosen, 4 value),
    /// dataGridView2 the lines themselves (get_dely_to_invoice: 0 item, 1 name, 2 unit, 3-5 quantities,
    /// 6 price, 7 value, 8 the note's own number, 9 customer name, 10 note number, 11 project, 12 date,
    /// 13 remarks, 14 store, 15 shelf, 16 details, 17 customer, 18 line id, 19 the note (المستند),
    /// 20 origin, 21 chosen), with a totals row last. A line goes on an invoice when it and its customer
    /// are chosen; choosing a customer chooses its lines.
    /// </summary>
    public partial class frmDelyInInvoiced
    {
        /// <summary>
        /// This is the costing method passed to get_pric_continue. It stays "1" until btnBook finds
        /// a sales-setting row and copies that row's column 20.
        /// </summary>
        string select = "1";
        /// <summary>
        /// Set to 1 or 0 from the attachment question in btnInvoice, just before Inv runs.
        /// </summary>
        int add_attach = 0;
        /// <summary>
        /// These hold one slot per tax, indexed 0-4. get_tax_option fills only the slots of taxes
        /// in use. call_tax_row reads only those slots, because a tax not in use fails its use[i]
        /// test first.
        /// </summary>
        string[] PorFix = new string[5], PercentValue = new string[5], FixValue = new string[5], TaxType = new string[5];

        /// <summary>
        /// The saved options are applied before any reload, so resize_dgv1 already sees the
        /// restored column switches when the grids are first sized.
        /// </summary>
        private void load()
        {
            Point_DT = gen.get_owner();
            DataTable op = set.getDelyOutInvOption();
            if (op.Rows.Count > 0)
            {
                // Row 0, columns 0-5, map in the same order that frmDelyInInvoiced_FormClosing
                // saves them. With no row, the designer defaults remain.
                chkQty2.Checked = Convert.ToBoolean(op.Rows[0][0]);
                chkQty3.Checked = Convert.ToBoolean(op.Rows[0][1]);
                chkDetels.Checked = Convert.ToBoolean(op.Rows[0][2]);
                chkStor.Checked = Convert.ToBoolean(op.Rows[0][3]);
                chkRak.Checked = Convert.ToBoolean(op.Rows[0][4]);
                chkOpenInvSet.Checked = Convert.ToBoolean(op.Rows[0][5]);
            }
            // With KeyPreview, the form's KeyDown handler sees Return, Tab and Escape before the
            // focused control does.
            KeyPreview = true;
            if (chkOpenInvSet.Checked)
                btnCallSearch.PerformClick();
            // The reload is skipped when a DataSource is already bound.
            if (dataGridView2.DataSource == null)
                btnReload.PerformClick();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The two date filters are exclusive, because the chkDate and chkSp handlers uncheck
            // each other. At most one of them passes values, and an unchecked filter passes nulls.
            DateTime? date = null, date1 = null, date2 = null;
            if (chkDate.Checked) date = dtpDate1.Value.Date;
            if (chkSp.Checked) { date1 = DtpSpFrom.Value.Date; date2 = DtpSpTo.Value.Date; }
            // Both queries take the same filters, so the customer list and the line list describe
            // the same set of lines. Only the customer query also takes chkPrj.
            dataGridView2.DataSource = dely.get_dely_to_invoice(txtAccID.Text, txtAccID1.Text, date, date1, date2, txtDelyNo.Text,
                txtSno.Text, txtBook.Text, txtMonth.Text, txtPrdID.Text, txtPrj.Text, chkShowInv.Checked);
            dataGridView1.DataSource = dely.get_cast_dely_to_invoice(txtAccID.Text, txtAccID1.Text, date, date1, date2, txtDelyNo.Text,
                txtSno.Text, txtBook.Text, txtMonth.Text, txtPrdID.Text, txtPrj.Text, chkShowInv.Checked, chkPrj.Checked);
            // Column 17 of dataGridView2 holds the line's customer. check_cast compares it with
            // column 0 of dataGridView1.
            castID = 17;
            // The chosen column is taken as the last one. With the 22 columns 0-21, selCol is 21.
            selCol = dataGridView2.Columns.Count - 1;
            lblAcc.Text = Text + " " + Book;
            resize_dgv(dataGridView1);
            resize_dgv1(dataGridView2);
        }

        /// <summary>
        /// The method returns early when there are fewer than 4 columns, as happens before any data
        /// is bound. Otherwise indexing column 2 would throw.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount < 4) return;
            dgv.Columns[2].Visible = chkPrj.Checked;
            fit_columns(dgv);
        }

        void resize_dgv1(DataGridView dgv)
        {
            // The 22-column guard covers every index this method uses. Columns 18 (line id) and 20
            // (origin) are always hidden, while the others follow their checkboxes.
            if (dgv.ColumnCount < 22) return;
            dgv.Columns[4].Visible = chkQty2.Checked;
            dgv.Columns[5].Visible = chkQty3.Checked;
            dgv.Columns[14].Visible = chkStor.Checked;
            dgv.Columns[15].Visible = chkRak.Checked;
            dgv.Columns[16].Visible = chkDetels.Checked;
            dgv.Columns[18].Visible = dgv.Columns[20].Visible = false;
            fit_columns(dgv);
        }

        /// <summary>
        /// Rows keep their order (the totals row stays last); the columns fill the grid when they fit in it.
        /// </summary>
        void fit_columns(DataGridView dgv)
        {
            // The row header width is counted too, so the comparison below is against the full
            // client width.
            int width = dgv.RowHeadersWidth;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Each column is first sized to its header, and only visible widths are summed.
                // For example, a 40 row header plus visible columns of 100, 200 and 150 gives 490.
                // In a 600-wide grid the columns switch to Fill. If the sum exceeds 600, they keep
                // header widths and the grid scrolls.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                if (col.Visible) width += col.Width;
            }
            if (width < dgv.ClientSize.Width)
                foreach (DataGridViewColumn col in dgv.Columns) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Customer row i chosen or not, and its lines (of its project, when invoicing per project) with it.
        /// </summary>
        void check_cast(int i, bool value)
        {
            // Column 3 is the customer's chosen cell. The loop stops one row short so the totals
            // row is never marked. A line matches when its customer equals the row's account. When
            // chkPrj is checked, its project (column 11) must also equal the row's project (column
            // 2).
            dataGridView1.Rows[i].Cells[3].Value = value;
            for (int j = 0; j < dataGridView2.Rows.Count - 1; j++)
                if (dataGridView2.Rows[j].Cells[castID].Value.ToString() == dataGridView1.Rows[i].Cells[0].Value.ToString()
                    && (!chkPrj.Checked || dataGridView2.Rows[j].Cells[11].Value.ToString() == dataGridView1.Rows[i].Cells[2].Value.ToString()))
                    dataGridView2.Rows[j].Cells[selCol].Value = value;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (RowIndex -1) is ignored. The new value is the opposite of the
            // current one, so any value other than "True" becomes true.
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
                check_cast(e.RowIndex, dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString() != "True");
        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both the header and the last (totals) row are excluded, so only real lines toggle.
            if (e.RowIndex >= 0 && e.RowIndex < dataGridView2.Rows.Count - 1 && e.ColumnIndex == selCol)
                dataGridView2.Rows[e.RowIndex].Cells[selCol].Value = dataGridView2.Rows[e.RowIndex].Cells[selCol].Value.ToString() != "True";
        }

        /// <summary>
        /// The check buttons work on the grid of the open tab: all, none, or each the other way.
        /// </summary>
        void check_all(int mode)
        {
            // Mode 1 sets true, mode 0 sets false, and mode 2 inverts. For example, mode 2 on
            // "True" gives false, and on "False" gives true. On tab 0 each customer goes through
            // check_cast, so its lines follow it. On tab 1 only lines change, and the totals row
            // is skipped.
            if (tabControl1.SelectedIndex == 0)
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    check_cast(i, mode == 1 || (mode == 2 && dataGridView1.Rows[i].Cells[3].Value.ToString() != "True"));
            if (tabControl1.SelectedIndex == 1)
                for (int j = 0; j < dataGridView2.Rows.Count - 1; j++)
                    dataGridView2.Rows[j].Cells[selCol].Value = mode == 1 || (mode == 2 && dataGridView2.Rows[j].Cells[selCol].Value.ToString() != "True");
        }

        /// <summary>
        /// Each button passes the mode that check_all expects.
        /// </summary>
        private void btnChekAll_Click(object sender, EventArgs e) { check_all(1); }
        private void btnUnChekedAll_Click(object sender, EventArgs e) { check_all(0); }
        private void btnToggelCheck_Click(object sender, EventArgs e) { check_all(2); }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one date filter unchecks the other. That fires the other handler, which
            // only disables its own pickers, so the two handlers do not loop.
            dtpDate1.Enabled = chkDate.Checked;
            if (chkDate.Checked) chkSp.Checked = false;
        }

        private void chkSp_CheckedChanged(object sender, EventArgs e)
        {
            DtpSpFrom.Enabled = DtpSpTo.Enabled = chkSp.Checked;
            if (chkSp.Checked) chkDate.Checked = false;
        }

        private void chkPrj_CheckedChanged(object sender, EventArgs e)
        {
            // The customer query depends on chkPrj, so the grids are refilled whenever it changes.
            btnReload.PerformClick();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click. A non-empty typed code is stored in
            // Settings.Default.AccID before it opens, and an empty code leaves the stored value as
            // it was.
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID.Text != string.Empty)
                Settings.Default.AccID = txtAccID.Text;
            frm.ShowDialog();
            // The fields change only when the dialog reports select == 1. They then trigger a
            // reload.
            if (frm.select == 1)
            {
                txtAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                btnReload.PerformClick();
            }
        }

        private void btnSearch2_Click(object sender, EventArgs e)
        {
            // The shared product search instance is reused and prefilled with the typed code.
            frmPrdSearch.get_PrdSearch.txtSearch.Text = txtPrdID.Text;
            frmPrdSearch.get_PrdSearch.ShowDialog();
            if (frmPrdSearch.get_PrdSearch.select == 1)
            {
                txtPrdID.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                txtPrdName.Text = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                btnReload.PerformClick();
            }
        }

        private void btnSearch3_Click(object sender, EventArgs e)
        {
            frmPrjGenSearch frm = new frmPrjGenSearch();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // Only the project name is copied. It is what btnReload passes as the project
                // filter.
                txtPrj.Text = frm.prjName;
                btnReload.PerformClick();
            }
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            frmSalesBook g = new frmSalesBook();
            g.ShowDialog();
            // The book is taken only when the user picked it and a row is current. A failed
            // password check leaves every book field as it was.
            if (g.select != 1 || g.dataGridView1.CurrentRow == null)
                return;
            string no = g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            if (!gen.BookPasswordRequr(no, "Sales"))
                return;
            DataTable s = set.get_sales_setting(no);
            // BookNo is set before get_tax_option and grt_acc_info run, because both look up
            // settings by it.
            Book = "دفتر :" + no + " - " + g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            BookNo = no;
            BookName = g.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            StartNo = g.dataGridView1.CurrentRow.Cells[2].Value.ToString();
            // If the book has no settings row, or an empty document prefix, "ف/مبيع" is used. As a
            // result Doc1 is never empty after a book is taken.
            Doc1 = s.Rows.Count > 0 ? s.Rows[0][0].ToString() : "";
            if (s.Rows.Count > 0) select = s.Rows[0][20].ToString();
            if (Doc1 == string.Empty)
                Doc1 = "ف/مبيع";
            get_tax_option();
            grt_acc_info();
            lblAcc.Text = Text + " " + Book;
            toolTip1.SetToolTip(btnBook, Book);
        }

        /// <summary>
        /// The dialog instances are shared, so the label colours are set on every call. Otherwise
        /// they would keep whatever btnInvoice last left on frmOK.
        /// </summary>
        void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        bool ask(string text)
        {
            frmTowBtn.get_TowBtn.lblText.Text = text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Only select == 1 counts as yes. Any other outcome of the dialog counts as no.
            return frmTowBtn.get_TowBtn.select == 1;
        }

        int checked_lines()
        {
            int n = 0;
            // Lines are compared as the text "True", and the totals row is never counted.
            for (int j = 0; j < dataGridView2.Rows.Count - 1; j++)
                if (dataGridView2.Rows[j].Cells[selCol].Value.ToString() == "True") n++;
            return n;
        }

        bool read_only_user()
        {
            // Column 4 of the user's admin row decides. When it is true, the user is told and the
            // caller must stop.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString())) return false;
            message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator");
            return true;
        }

        /// <summary>
        /// Each chosen customer (and project) gets one sales invoice of the chosen book, dated dtpDate,
        /// with its chosen lines (Inv); the lines are then invoiced. Posting them at once needs the book's
        /// posting accounts and a date the user may post on, as in btnRout.
        /// </summary>
        private void btnInvoice_Click(object sender, EventArgs e)
        {
            if (read_only_user()) return;
            // btnBook always leaves Doc1 non-empty, so an empty value here means no book has been
            // chosen.
            if (Doc1 == string.Empty)
            {
                message("لم يتم تحديد دفتر فواتير المبيع");
                return;
            }
            if (checked_lines() == 0)
            {
                message("لم يتم تحديد أي بند من سندات التسليم");
                return;
            }
            // The account and date checks below run only when posting. An unposted run skips
            // straight to the attachment question.
            PostPrj = ask("ترحيل الفواتير ؟");
            if (PostPrj)
            {
                // Cash, sales, discount and rounding-discount accounts are always required for
                // posting. Cost and stock are required only when column 10 of the store setting is
                // true.
                if (txtCashID.Text == string.Empty || txtSalesID.Text == string.Empty || txtDescounID.Text == string.Empty || txtRDescounID.Text == string.Empty)
                {
                    message("يرجى التأكد من معلومات الترحيل");
                    return;
                }
                if ((txtCostID.Text == string.Empty || txtStockID.Text == string.Empty) && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                {
                    message("يرجى التأكد من معلومات الترحيل الخاصة بحسابات الجرد المستمر");
                    return;
                }
                // Confirming an early or out-of-period date does not settle it. For example, with
                // today the 10th and dtpDate the 5th, early becomes true. If the user confirms and
                // admin option column 1 is false, the run is still refused.
                bool early = false, outside = false;
                if (dtpDate.Value.Date < DateTime.Now.Date)
                {
                    early = true;
                    if (!ask("حشر العملية في تاريخ سابق؟" + "\n" + "Insert Operation in A Previous Date")) return;
                }
                DataTable co = gen.get_co_name();
                // The financial period runs from column 1 to column 2 of the company row, with
                // both ends inclusive.
                if (dtpDate.Value.Date < Convert.ToDateTime(co.Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(co.Rows[0][2].ToString()))
                {
                    outside = true;
                    if (!ask("التاريخ خارج الفترة المالية ,متابعة؟" + "\n" + "Date Outside Actual Financial Period , Are You Sure")) return;
                }
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (early || outside))
                {
                    message("خطأ أمني غير مسموح بحشر عملية في تاريخ سابق" + "\n" + "Security Error Unauthorized operation");
                    return;
                }
            }
            // This question is asked whether or not the invoices are posted.
            add_attach = ask("اضافة مرفقات سندات التسليم الى فواتير المبيعات  ؟") ? 1 : 0;

            Cursor.Current = Cursors.WaitCursor;
            // The loading form stays open only while Inv runs. The grids are reloaded before count
            // is reported.
            frmLoading1.get_loading.Show();
            Inv();
            frmLoading1.get_loading.Close();
            btnReload.PerformClick();
            frmOK.get_Ok.lblText.Text = "تم اصدار " + count + " فاتورة مبيع";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// The chosen lines among the invoiced ones are taken back to invoice again: each line loses
        /// its invoice note and gets its delivery note back, as delyInVoucher writes it. The invoice
        /// itself stays, to be edited or deleted in the sales invoice.
        /// </summary>
        private void btnCancelInvo_Click(object sender, EventArgs e)
        {
            if (read_only_user()) return;
            // Chosen lines are only meaningful here when the grid lists invoiced lines, so the
            // toggle is required first.
            if (!chkShowInv.Checked)
            {
                message("يرجى عرض السندات المفوترة أولاً");
                return;
            }
            if (checked_lines() == 0)
            {
                message("لم يتم تحديد أي بند من سندات التسليم");
                return;
            }
            if (!ask("الغاء فوترة البنود المحددة ؟")) return;
            // Each chosen line is sent by its line id (column 18), along with a note built from
            // its date in column 12 and "0". The totals row is skipped.
            for (int j = 0; j < dataGridView2.Rows.Count - 1; j++)
                if (dataGridView2.Rows[j].Cells[selCol].Value.ToString() == "True")
                    dely.invoice_dely(dataGridView2.Rows[j].Cells[18].FormattedValue.ToString(), "تم التسليم في " + dataGridView2.Rows[j].Cells[12].FormattedValue, "0");
            btnReload.PerformClick();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDelyInInvoiced_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The six options are saved in the same order that load reads them back.
            set.UpdateDelyOutInvOption(chkQty2.Checked, chkQty3.Checked, chkDetels.Checked, chkStor.Checked, chkRak.Checked, chkOpenInvSet.Checked);
            frm = null;
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) { paint_header(dataGridView1, e); }
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) { paint_header(dataGridView2, e); }

        /// <summary>
        /// Header cells on the column background with their centred caption, row headers with the row's number.
        /// </summary>
        void paint_header(DataGridView dgv, DataGridViewCellPaintingEventArgs e)
        {
            // Data cells keep default painting. Only the column header row, the row headers and
            // the corner cell are drawn here.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) return;
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
            using (Font f = new Font("Times New Roman", 11, FontStyle.Bold))
            using (Pen pen = new Pen(dgv.GridColor, 1))
            {
                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                // The corner cell (both indexes -1) gets no text. Row headers are numbered from 1,
                // so row index 0 shows "1".
                string text = e.RowIndex < 0 ? (e.ColumnIndex >= 0 ? dgv.Columns[e.ColumnIndex].HeaderText : "") : (e.RowIndex + 1).ToString();
                e.Graphics.DrawString(text, f, Brushes.Black, e.CellBounds, format);
                e.Graphics.DrawRectangle(pen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
            }
            // Marking the event handled stops the grid from painting its own header over this one.
            e.Handled = true;
        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { column_search(dataGridView1, e); }
        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { column_search(dataGridView2, e); }

        void column_search(DataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            // Only a double-click on a column header acts, and only while the grid has a current
            // cell, since that cell's row is handed to the search form.
            if (e.RowIndex != -1 || dgv.CurrentCell == null) return;
            frmColumnsSearch f = new frmColumnsSearch();
            // A read-only column sets enable_replace to 1.
            if (dgv.Columns[e.ColumnIndex].ReadOnly) f.enable_replace = 1;
            f.lblColName.Text = dgv.Columns[e.ColumnIndex].HeaderText;
            f.dgv = dgv;
            f.selectedRow = dgv.CurrentCell.RowIndex;
            f.col = e.ColumnIndex;
            // Any open frmColumnsSearch is closed first, so only one is shown at a time. The new
            // one opens modeless and owned by this form.
            Form fc = Application.OpenForms["frmColumnsSearch"];
            if (fc != null) fc.Close();
            f.Show(this);
        }

        /// <summary>
        /// The book's five taxes (get_tax_setting: 0 name, 1 account, 3 percent or fixed, 4 percent,
        /// 5 fixed value, 6 type, 7 in use, 8 added to the customer on its own lines), as the sales invoice reads them.
        /// </summary>
        private void get_tax_option()
        {
            DataTable dt = new Tax().get_tax_setting("Sales", BookNo);
            CheckBox[] chk = { chkTax1, chkTax2, chkTax3, chkTax4, chkTax5 };
            Label[] name = { lblTax1Name, lblTax2Name, lblTax3Name, lblTax4Name, lblTax5Name };
            bool[] enable = new bool[5];
            // The string totals are reset to "0" each time a book is loaded.
            lblTaxAmount = lblTax1Value = lblTax2Value = lblTax3Value = lblTax4Value = lblTax5Value = "0";
            for (int i = 0; i < 5; i++)
            {
                // A tax is in use only when its row exists and column 7 is true. For example, with
                // two rows where the second is not in use, tax 1 shows, tax 2 gets its name but
                // stays hidden, and taxes 3-5 stay hidden.
                enable[i] = dt.Rows.Count > i && Convert.ToBoolean(dt.Rows[i][7]);
                chk[i].Visible = name[i].Visible = enable[i];
                if (dt.Rows.Count <= i) continue;
                name[i].Text = dt.Rows[i][0].ToString();
                if (!enable[i]) continue;
                PorFix[i] = dt.Rows[i][3].ToString();
                PercentValue[i] = dt.Rows[i][4].ToString();
                FixValue[i] = dt.Rows[i][5].ToString();
                TaxType[i] = dt.Rows[i][6].ToString();
            }
            tax1Enable = enable[0]; tax2Enable = enable[1]; tax3Enable = enable[2]; tax4Enable = enable[3]; tax5Enable = enable[4];
            // With no tax rows, taxID1-5 and TaxTotal are left untouched. Missing rows after the
            // first give empty tax ids.
            if (dt.Rows.Count == 0) return;
            taxID1 = dt.Rows[0][1].ToString();
            taxID2 = dt.Rows.Count > 1 ? dt.Rows[1][1].ToString() : "";
            taxID3 = dt.Rows.Count > 2 ? dt.Rows[2][1].ToString() : "";
            taxID4 = dt.Rows.Count > 3 ? dt.Rows[3][1].ToString() : "";
            taxID5 = dt.Rows.Count > 4 ? dt.Rows[4][1].ToString() : "";
            TaxTotal = Convert.ToBoolean(dt.Rows[0][8].ToString());
        }

        /// <summary>
        /// The taxes of one line of value TaxAmt and quantity Qty: each tax in use that the item is not
        /// exempt from (enable..enable4 are its exemptions) and not switched off on the form, a percentage
        /// of the value (the item's own percentage for the first tax when it has one) or a fixed amount per
        /// unit, negative for a deduction. Tax TaxNum is added to its total (Tax1Amt..Tax5Amt); taxFactor1
        /// holds the line's rate text; the sum of the line's taxes is returned.
        /// </summary>
        private decimal call_tax_row(decimal TaxAmt, bool enable, bool enable1, bool enable2, bool enable3, bool enable4, decimal Qty, string PRDCod, int TaxNum)
        {
            bool[] exempt = { enable, enable1, enable2, enable3, enable4 };
            // Checking a tax's box switches that tax off for the line.
            bool[] use = { tax1Enable && !chkTax1.Checked, tax2Enable && !chkTax2.Checked, tax3Enable && !chkTax3.Checked, tax4Enable && !chkTax4.Checked, tax5Enable && !chkTax5.Checked };
            decimal sum = 0;
            taxFactor1 = "";
            for (int i = 0; i < 5; i++)
            {
                if (!use[i] || exempt[i]) continue;
                string percent = PercentValue[i];
                if (i == 0)
                {
                    // Only the first tax can take the item's own rate, read from column 8 of the
                    // product's row in taxDT. The code is quote-escaped for the filter, and an
                    // empty rate keeps the book's percentage.
                    DataRow[] taxRow = frmMain.get_main.taxDT.Select("ProductCode = '" + (PRDCod ?? "").Replace("'", "''") + "'");
                    if (taxRow.Length > 0 && taxRow[0][8].ToString() != string.Empty) percent = taxRow[0][8].ToString();
                }
                bool minus = TaxType[i] == "حسم الضريبة";
                decimal d = 0;
                // Percentage: 200 at "15" gives 30. Fixed: "2" per unit times 5 gives 10. If
                // neither form applies or its value is empty, d stays 0. A deduction is negated
                // after this.
                if (PorFix[i] == "نسبة مئوية" && percent != string.Empty)
                {
                    d = TaxAmt * Convert.ToDecimal(percent) / 100;
                    // Plain percentages append to taxFactor1, so 15 and 5 give "(15%)(5%)". A
                    // deduction, or any fixed amount, replaces the text instead.
                    taxFactor1 = minus ? "(-" + percent + "%)" : taxFactor1 + "(" + percent + "%)";
                }
                if (PorFix[i] == "مبلغ ثابت" && FixValue[i] != string.Empty)
                {
                    d = Convert.ToDecimal(FixValue[i]) * Qty;
                    taxFactor1 = minus ? "(-" + FixValue[i] + ")" : "(" + FixValue[i] + ")";
                }
                if (minus) d = -d;
                // Only tax TaxNum adds to its running total, while every applied tax adds to the
                // returned sum.
                if (TaxNum == i + 1)
                    switch (i) { case 0: Tax1Amt += d; break; case 1: Tax2Amt += d; break; case 2: Tax3Amt += d; break; case 3: Tax4Amt += d; break; default: Tax5Amt += d; break; }
                sum += d;
            }
            return sum;
        }

        /// <summary>
        /// The book's posting accounts (get_Acc_setting_in_vocher slots 0-5: cash, sales, discount,
        /// rounding discount, cost, stock); the first four fall back to the general account settings.
        /// </summary>
        private void grt_acc_info()
        {
            DataTable a = rec.get_Acc_setting_in_vocher("Sales", BookNo);
            TextBox[] box = { txtCashID, txtSalesID, txtDescounID, txtRDescounID, txtCostID, txtStockID };
            string[] general = { "1", "6", "3", "14" };
            // Rows 0-5 of the setting table are read. A slot whose column 1 is empty takes its
            // general setting, but only for the first four. Cost and stock always take column 0.
            for (int i = 0; i < box.Length; i++)
            {
                if (a.Rows[i][1].ToString() == string.Empty && i < general.Length)
                    box[i].Text = rec.get_acc_setting(general[i]).Rows[0][0].ToString();
                else
                    box[i].Text = a.Rows[i][0].ToString();
            }
        }

        /// <summary>
        /// The stock's cost of the invoice's items (continuous inventory) by the book's costing method.
        /// </summary>
        private decimal Call_continue_jard()
        {
            decimal cost = 0;
            // Each out-quantity row of Doc supplies three values to the price lookup, together
            // with the book's costing method.
            DataTable q = str.get_qty_out_continue_jard(Doc);
            for (int x = 0; x < q.Rows.Count; x++)
            {
                // A row whose lookup fails adds nothing and the loop goes on. A row with no price
                // result also adds nothing, so an empty list returns 0.
                try
                {
                    DataTable p = str.get_pric_continue(select, q.Rows[x][0].ToString(), q.Rows[x][1].ToString(), "", q.Rows[x][2].ToString());
                    if (p.Rows.Count > 0) cost += Convert.ToDecimal(p.Rows[0][0].ToString());
                }
                catch { }
            }
            return cost;
        }

        /// <summary>
        /// A delivery note's attachment (file AttachName at Path) attached to sales invoice Doc of id SalesID as attachment ID.
        /// </summary>
        private void Inv_Attach(string Doc, string Path, string AttachName, string ID, string SalesID)
        {
            // The document type passed is always "Sales".
            att.add_attach_to_doc(Doc, Path, AttachName, ID, "Sales", SalesID);
        }
    }
}
