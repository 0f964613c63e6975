/*
 * Handles the stock-in voucher grid and the saving of the voucher. The grid painting, editing and
 * key handlers keep the DGV_voucher rows filled with a product code, a name, unit data, a quantity
 * and a price, and they keep the last grid row for totals. Saving starts in btnSave_Click, which
 * checks the license and the document name. call_save then shows a loading dialog while save runs
 * on the form's thread. save rewrites the header, the account rows and the detail rows, validates
 * them, updates the cost center and the cost card, and can post the voucher before the form
 * reloads it and resets the navigation buttons. The edit, stopCol, error, dt1, UnitIndex and amt1
 * to amt4 fields are shared between these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using ALTENIX.BL;
using System.Data.SqlClient;
using ALTENIX.Properties;
using System.Collections;
using FastReport;
using Aladdin.HASP;

using System.Data.OleDb;
using System.Reflection;
using System.Resources;



namespace ALTENIX.PL.Stock
{
    public partial class frmStorIn : Form
    {
        #region DataGridView Method


        /// <summary>
        /// Draws three kinds of cells: the header cells, the row-number cell in column 0 of every
        /// data row, and every cell of the last grid row, which shows the totals. Any exception is
        /// swallowed, for example when DGV_voucher.CurrentCell is null. In that case the cell gets
        /// default painting because e.Handled stays false.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                // The index of the current column decides which header gets the highlight image
                // and the blue text while the form is in edit mode (edit == 1).
                int se = DGV_voucher.CurrentCell.ColumnIndex;

                StringFormat sr = new StringFormat();
                sr.Alignment = StringAlignment.Center;

                int x, y, w, h;
                y = e.CellBounds.Y;
                x = e.CellBounds.X;
                w = e.CellBounds.Width;
                h = e.CellBounds.Height;

                // Text is drawn 5 pixels below the top of the cell. The border rectangle below
                // still uses the full, unshifted bounds.
                RectangleF r = new RectangleF(x, y + 5, w, h);
                Pen p = new Pen(DGV_voucher.GridColor, 1);

                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    // The loop only finds the column whose index equals e.ColumnIndex. A negative
                    // RowIndex means the column header row.
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        if (i == se && edit == 1)
                            sb = new SolidBrush(Color.Blue);

                        else
                            sb = new SolidBrush(Color.Black);
                        if (i == se && edit == 1)

                            e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);

                        else

                            e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, f, sb, r, sr);
                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        sb.Dispose();
                    }

                }

                // The row-number cell prints whatever value is stored in column 0, which row_num
                // fills elsewhere.
                for (int i = 0; i < DGV_voucher.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        sb = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(DGV_voucher.Rows[i].Cells[0].Value.ToString(), f, sb, e.CellBounds, sr);
                        e.Handled = true;
                        sb.Dispose();
                    }
                }


                // This block runs after the row-number block. In the last row it paints its own
                // background over column 0 as well, so that cell shows no number.
                for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                {
                    if (e.RowIndex == DGV_voucher.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                        sb = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        // The totals are placed by fixed column: amt1 in column 4, amt2 in column
                        // 5, amt3 in column 6, amt4 in column 8, and the Arabic label in column 1.
                        if (i == 4)

                            e.Graphics.DrawString(amt1, f, sb, r, sr);

                        if (i == 5)

                            e.Graphics.DrawString(amt2, f, sb, r, sr);
                        if (i == 6)

                            e.Graphics.DrawString(amt3, f, sb, r, sr);

                        if (i == 8)

                            e.Graphics.DrawString(amt4, f, sb, r, sr);

                        if (i == 1)

                            e.Graphics.DrawString("مجـــاميــع", f, sb, r, sr);

                        e.Graphics.DrawRectangle(p, x, y, w, h);
                        e.Handled = true;
                        sb.Dispose();
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Double-clicking a header opens frmColumnsSearch for that column. The dialog receives the
        /// grid, the column and the selected row, so it can work on them directly.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int columnIndex = DGV_voucher.Columns[e.ColumnIndex].Index;
                frmColumnsSearch fr = new frmColumnsSearch();


                // Columns 4 through 7 are flagged as numeric, so the dialog treats their values as
                // numbers.
                if (columnIndex == 4 || columnIndex == 5 || columnIndex == 6 || columnIndex == 7)
                    fr.isNum = true;

                if (DGV_voucher.Columns[columnIndex].ReadOnly)

                    fr.enable_replace = 1;

                fr.lblColName.Text = DGV_voucher.Columns[columnIndex].Name;

                fr.dgv = DGV_voucher;
                if (DGV_voucher.CurrentCell != null) fr.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                fr.col = DGV_voucher.Columns[e.ColumnIndex].Index;
                // Only one search dialog stays open at a time. An open instance is closed before
                // the new one is shown, owned by this form.
                Form f = Application.OpenForms["frmColumnsSearch"];
                if (f != null)
                    f.Close();
                fr.Show(this);
            }
        }


        /// <summary>
        /// The grid reuses one text box editing control across all columns. Because of that, the
        /// key handler and the autocomplete settings have to be set again each time editing starts.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (e.Control is DataGridViewTextBoxEditingControl == true)
            {
                DataGridViewTextBoxEditingControl control = e.Control as DataGridViewTextBoxEditingControl;
                // Removing the handler before adding it keeps exactly one subscription on the
                // reused control. Without this, each edit would add another handler and every key
                // would be processed several times.
                control.PreviewKeyDown -= dataGridView1_PreviewKeyDown;
                control.PreviewKeyDown += dataGridView1_PreviewKeyDown;
            }

            DataTable dt = new DataTable();

            // An empty search string loads the full product list. Column 1 of each result row, the
            // product name, becomes an autocomplete suggestion. This query runs every time any
            // cell enters edit mode.
            dt = prd.search_get_prd("");
            AutoCompleteStringCollection namesCollection = new AutoCompleteStringCollection();

            foreach (DataRow row in dt.Rows)
            {
                namesCollection.Add(row[1].ToString());
            }
            if (DGV_voucher.CurrentCell.ColumnIndex == 1)
            {
                TextBox tf = e.Control as TextBox;
                if (tf != null)
                {
                    tf.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tf.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tf.AutoCompleteCustomSource = namesCollection;
                }
            }
            else
            {
                // Other columns switch autocomplete off, because the shared control would
                // otherwise keep the product suggestions from column 1.
                TextBox tf = e.Control as TextBox;
                if (tf != null)
                {
                    tf.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }



        /// <summary>
        /// Handles keys typed in a grid cell editor: function-key shortcuts, barcode or code lookup
        /// in column 1, the Ctrl+S stop column, and Enter navigation that moves across and then
        /// down, adding rows when needed.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            // In view mode (edit == 0) every key is ignored.
            if (edit == 0) return;
            String ps = "";
            // The code text in column 1 is captured before any EndEdit. Later steps compare
            // against it to tell whether the product changed, so units and price are only reloaded
            // for a new code.
            ps = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();

            int h, c, s;
            try
            {
                h = DGV_voucher.CurrentCell.RowIndex;
                c = DGV_voucher.CurrentCell.RowIndex;
                s = DGV_voucher.CurrentCell.ColumnIndex;
            }
            catch
            {
                h = 0;
                c = 0;
                s = 0;
            }

            // F12 calls the same handler as a double-click on the current cell.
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

            if (e.KeyCode == Keys.Return)

                DGV_voucher.EndEdit();


            //---For Barcode
            if (e.KeyCode == Keys.Return && s == 1 && edit == 1)
                if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    DGV_voucher.EndEdit();
                    // An exact single match fills the row. The name goes into column 2 and the
                    // code from result column 0 replaces the typed text in column 1, so a scanned
                    // barcode becomes the product code. UnitIndex comes from result column 3.
                    if (prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        //--- لعرض اسم المادة عند الادخال بواسطة الاكواد. اذا كانت المادة موجودة في قاعدة البيانات يظهر اسمها. مالم وعند كتابة 
                        //--- اي كلمة وفي حال كانت مخزنة كبار كود لمادة ما للوحدة الكبيرة يظهرلها اسم في الادخال بواسطة الباركود
                        UnitIndex = Convert.ToInt32(prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
                        DGV_voucher.CurrentRow.Cells[2].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                        DGV_voucher.CurrentRow.Cells[1].Value = prd.search_get_prd(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                        // An empty quantity defaults to 1 before FNgetPrdUnits fills the
                        // unit-related cells from that quantity.
                        if (DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString() == string.Empty)
                            DGV_voucher.Rows[c].Cells[4].Value = "1";
                        if (DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString() != ps)

                            str.FNgetPrdUnits(DGV_voucher.Rows[c].Cells[1].Value.ToString(), UnitIndex,
                                DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString(), DGV_voucher, c, 3, 4, 5, 6, 1);
                        // cmbDefultPrice index 0 means no automatic price. Index k takes column
                        // k-1 of the price row for the unit. For example, index 2 reads price
                        // column 1 into cell 7.
                        if (cmbDefultPrice.SelectedIndex != 0)
                        {
                            if (DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString() != ps)
                                DGV_voucher.Rows[c].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(),
                                   UnitIndex).Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();
                        }

                        row_num(DGV_voucher);
                        auto_size_col(DGV_voucher, 0);

                        // Focus jumps to column 3 of the same row after a successful lookup.
                        DGV_voucher.CurrentCell = DGV_voucher[3, c];
                    }

                    else
                    {
                        // With no single match, the product search dialog opens with the typed
                        // text. If the user confirms a choice (select == 1), that product fills
                        // the row with unit index 1. Here the units are reloaded whether or not
                        // the code changed.
                        if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                        {
                            frmPrdSearch.get_PrdSearch.txtSearch.Text = DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
                            frmPrdSearch.get_PrdSearch.ShowDialog();

                            if (frmPrdSearch.get_PrdSearch.select == 1)
                            {
                                DGV_voucher.Rows[c].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                DGV_voucher.Rows[c].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                if (DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString() == string.Empty)
                                    DGV_voucher.Rows[c].Cells[4].Value = "1";

                                str.FNgetPrdUnits(DGV_voucher.Rows[c].Cells[1].Value.ToString(),
                                1, DGV_voucher.Rows[c].Cells[4].FormattedValue.ToString(), DGV_voucher, c, 3, 4, 5, 6, 1);
                                if (cmbDefultPrice.SelectedIndex != 0)
                                {
                                    if (DGV_voucher.Rows[c].Cells[1].FormattedValue.ToString() != ps)
                                        DGV_voucher.Rows[c].Cells[7].Value = str.get_Price_For_Multi_Units(DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).
                                            Rows[0][cmbDefultPrice.SelectedIndex - 1].ToString();

                                }

                                row_num(DGV_voucher);
                                auto_size_col(DGV_voucher, 0);


                                DGV_voucher.CurrentCell = DGV_voucher[3, c];

                            }
                        }
                    }
                }

            // Ctrl+S sets the stop column to the current column and paints every later column
            // orange. Enter navigation then wraps to the next row after the stop column, not after
            // the last column.
            if (e.KeyData == (Keys.S | Keys.Control))
            {
                if (edit == 1)
                {
                    stopCol = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.ColumnCount; i++)
                    {
                        DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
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
            }

            //*********************************For Enter Key Only***********************
            if (e.KeyData == Keys.Return && edit == 1 && DGV_voucher.CurrentCell.RowIndex != DGV_voucher.Rows.Count - 1)
            {
                DGV_voucher.EndEdit();
                int stop = 0;
                // A stopCol of 0 means no stop column, so navigation runs to the last column.
                // Otherwise it wraps after stopCol. For example, with stopCol 5, stop is 6, and
                // Enter in column 5 moves to column 1 of the next row.
                if (stopCol == 0)

                    stop = DGV_voucher.ColumnCount;

                else
                    stop = stopCol + 1;

                int r = DGV_voucher.CurrentCell.ColumnIndex;
                int coloumIndex = DGV_voucher.CurrentCell.ColumnIndex;
                int curntRowIndex = DGV_voucher.CurrentCell.RowIndex;
                int oldRowIndex = DGV_voucher.CurrentCell.RowIndex;

                if (coloumIndex < stop -1)
                {

                    // Hidden columns that directly follow the current one are skipped. For
                    // example, from column 2 with column 3 hidden and column 4 visible, the index
                    // ends on 4.
                    for (int j = r; j < DGV_voucher.ColumnCount - 1; j++)
                        if (!DGV_voucher.Columns[coloumIndex + 1].Visible)
                        {
                            coloumIndex++;
                        }
                    coloumIndex++;
                }

                else
                {
                    coloumIndex = 1;
                    curntRowIndex++;

                }

                //--- اللجوء الى حل مؤقت كي يضاف سطر جديد عند الضغط على انتر بعد الوصل الى نهاية العمود الاخير وعد وجود صف جديد
                //--- يتم الان اضافة سطر جديد بشكل تلقائي.
                if (curntRowIndex == DGV_voucher.RowCount - 1)
                {
                    dt1.Rows.Add();
                    DGV_voucher.DataSource = dt1;
                    row_num(DGV_voucher);
                }
                //--- مؤقت لكن ضروري جدا 

                try
                {
                    // Setting the current cell can throw, for example when the target column is
                    // past the end. The catch falls back to column 1 of the following row, adding
                    // a row first if the old row was the second-to-last one.
                    DGV_voucher.CurrentCell = DGV_voucher[coloumIndex, curntRowIndex];
                }
                catch
                {

                    if (oldRowIndex == DGV_voucher.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        DGV_voucher.DataSource = dt1;
                        row_num(DGV_voucher);
                    }
                    DGV_voucher.CurrentCell = DGV_voucher[1, curntRowIndex + 1];

                }
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DGV_voucher.EndEdit();
            }
        }



        /// <summary>
        /// Resizes the row-number column as the user leaves a row, since numbering can change its
        /// width.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            auto_size_col(DGV_voucher, 0);
        }
        /// <summary>
        /// Deleting rows with the keyboard is always canceled.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion

        #region Control

        #region Save

        /// <summary>
        /// call_balance refreshes the account balances before any checks. A true result from
        /// chk_OP_Count ends the click with no message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //***-تحديث ارصدة الحسابات في الكونترول
            call_balance();

            //---Check olds Dates
            DonglePermmision dp = new DonglePermmision();
            if (dp.chk_OP_Count(dtpDate.Value))
                return;
            // A license without the stock feature that is in trial mode gets a message instead of
            // a save.
            if (!dp.Stock() && dp.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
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
        /// Starts the background worker, then shows the loading dialog modally. ShowDialog blocks
        /// here until save or its error handler closes the dialog. The Update call runs only after
        /// that.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        /// <summary>
        /// The worker thread only marshals save back onto the form's thread through Invoke, so
        /// every control and dialog access happens on the UI thread. Any exception closes the
        /// loading dialog and shows the exception message.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {


            this.Invoke(new MethodInvoker(() =>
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
            }));
        }
        /// <summary>
        /// Rewrites the whole voucher for txtDoc. It deletes the old entries, updates the header,
        /// re-adds the two account rows and each detail row, and then runs the checks. After that
        /// come the cost center, the cost card, the optional posting and a reload of the form.
        /// </summary>
        private void save()
        {

            String op_exist;
            string opID = "";
            // The journal operation id is read before anything is deleted, so CalCardValidate
            // later gets the operation as it stood before this save.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                opID = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();


            op_exist = "";
            int stopAlerts = 0;
            // The error flag is reset here. Only check_error and failed detail rows set it again
            // during this save.
            error = 0;
            // The voucher reuses its existing operation id. A new voucher takes the last operation
            // id from set1.get_last_op.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                op_exist = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                op_exist = set1.get_last_op().Rows[0][0].ToString();
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));

            // The header is written with "1" in the same argument that is written with "0" just
            // before posting.
            acc.update_storIn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, "", btnStorImport.Text, "", btnRakImport.Text, "1", txtVoucherInfo.Text);
            // Two account rows are added, with side indexes "0" and "1". save_cont_acc later fills
            // them with amounts using the same indexes.
            for (int t = 0; t < 2; t++)
                acc.add_StorIn_acc(txtDoc.Text, dtpDate.Value, txtEntNo.Text, txtLastIntID.Text, t.ToString(), op_exist, txtBookNo.Text);

            //--Initial ProgressBar
            frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // The last grid row is the totals row and is excluded. Rows with an empty code are
            // skipped.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.add_StorIn_deteles(DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), "", DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), txtBookNo.Text, "", dtpDate.Value, op_exist, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), txtAccID.Text, btnStorImport.Text, btnRakImport.Text, txtAccID1.Text, DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString());
                    frmLoading1.get_loading.progressBar1.Value = i + 1;
                    frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {

                    // The first failure shows the row number and asks whether to keep alerting.
                    // Declining sets stopAlerts, and later failures are then silent.
                    if (stopAlerts == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) stopAlerts = 1;
                    }
                    // Any failed row marks the header, the entries and both detail sides unposted,
                    // and sets error so posting is skipped at the end.
                    acc.post_StorIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "0");
                    acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "1");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    error = 1;

                }
            }

            //-***----تحديث ارصدة الحسابات في الكونترول
            call_balance();
            // check_error runs before save_cont_acc, but the account amounts are still written
            // when it sets error.
            check_error();
            save_cont_acc();
            frmLoading1.get_loading.Close();

            // A true result from either the cost-center step or the cost-card validation ends the
            // save before posting and before the form reloads.
            if (gen.getCostNameInVocher("StorIn", txtBookNo.Text, txtCostCenterID, txtCostCenterName))
                return;
            gen.AppltCostCenterToTansAction(txtCostCenterID.Text, txtDoc.Text);


            //---تحديث سند التكلفة
            if (gen.CalCardValidate(txtDoc.Text, opID))
                return;

            if (error == 1) return;
            // Posting is offered only without errors and only when lblQtyCount is above zero.
            if (error != 1 && Convert.ToDecimal(lblQtyCount.Text) > 0)
            {
                acc.update_storIn_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, txtAccID.Text, txtAccID1.Text, "", btnStorImport.Text, "", btnRakImport.Text, "0", txtVoucherInfo.Text);
                post();
            }
            Disable_btn();
            dt = acc.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));

            // txtPosition holds a 1-based position, while position is 0-based. The list in dt is
            // reloaded first so the current record can be found again.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();


            // Edit and Delete are enabled only when the saved voucher has detail rows.
            if (acc.get_last_StorIn_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            edit = 0;
            read();


            Disable_btn();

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

            // At the first record, the Back and First buttons are disabled.
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }


        }
        /// <summary>
        /// Asks whether to post the voucher. On yes, chk_date_validate can still stop it, and the
        /// status is then left as save wrote it. Otherwise the header, the entries and both detail
        /// sides are all marked posted, or on no all marked unposted.
        /// </summary>
        private void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1)
                    return;
                acc.post_StorIn_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_StorIn_deteles(txtDoc.Text, "مرحل", "0");
                acc.post_StorIn_deteles(txtDoc.Text, "مرحل", "1");
            }
            else
            {
                acc.post_StorIn_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "0");
                acc.post_StorIn_deteles(txtDoc.Text, "غير مرحل", "1");

            }
        }
        /// <summary>
        /// Returns 1 to stop posting and 0 to allow it. Column 5 of the user's admin row must be
        /// true, or posting is refused outright.
        /// </summary>
        private int chk_date_validate()
        {
            Gen coGen = new Gen();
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
                bool earlyDate = false, outSideDate = false;

                // Today's date is rebuilt from its short date string, which gives midnight. Any
                // date earlier than today then needs confirmation.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    earlyDate = true;

                }

                // The period start is compared with the full date and time, and the period end
                // with the date part only, so any time on the last day counts as inside the
                // period.
                if (dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString()) ||
                    dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    outSideDate = true;
                }


                // Confirming an early or out-of-period date is not enough by itself. Column 1 of
                // the admin options must also be true. For example, yesterday's date confirmed
                // with that option false returns 1.
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (earlyDate || outSideDate))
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
        /// Fills the two account rows added by save with txtSubTotal. Side "0" puts the amount in
        /// the first amount argument for txtAccID1, and side "1" puts it in the second amount
        /// argument for txtAccID. Each call names the other account as its counterpart.
        /// </summary>
        private void save_cont_acc()
        {
            string voucherinfo = txtVoucherInfo.Text;
            // An empty voucher description falls back to a fixed Arabic text, followed by the
            // document number.
            if (voucherinfo == string.Empty) voucherinfo = "مناقلة مواد";

            // When setting column 10 is true, the rows are written even if an account is empty.
            // When it is false, both account ids must be filled.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                acc.update_StorIn_acc(txtAccID1.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, voucherinfo + " " + txtDoc.Text, txtLastIntID.Text, "0", txtAccID.Text);
                acc.update_StorIn_acc(txtAccID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, voucherinfo + " " + txtDoc.Text, txtLastIntID.Text, "1", txtAccID1.Text);
            }

            if (!Convert.ToBoolean(str.get_storSetting().Rows[0][10]) && txtAccID.Text != string.Empty && txtAccID1.Text != string.Empty)
            {
                acc.update_StorIn_acc(txtAccID1.Text, txtSubTotal.Text, "0", txtDoc.Text, dtpDate.Value, voucherinfo + " " + txtDoc.Text, txtLastIntID.Text, "0", txtAccID.Text);
                acc.update_StorIn_acc(txtAccID.Text, "0", txtSubTotal.Text, txtDoc.Text, dtpDate.Value, voucherinfo + " " + txtDoc.Text, txtLastIntID.Text, "1", txtAccID1.Text);

            }
        }
        /// <summary>
        /// Only sets error to 1 and never clears it. Missing accounts count only when setting
        /// column 10 is true. Each row that has a product code but no quantity gets its own
        /// message.
        /// </summary>
        private void check_error()
        {
            if (txtAccID1.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المدين غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            if (txtAccID.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب الدائن غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }

            for (int j = 0; j < DGV_voucher.Rows.Count - 1; j++)
            {
                if (DGV_voucher.Rows[j].Cells[4].FormattedValue.ToString() == string.Empty && DGV_voucher.Rows[j].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (j + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }


            }
        }

        #endregion

        /// <summary>
        /// An account id with no matching account is cleared, together with its displayed name.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();

            }
        }


        /// <summary>
        /// Returns every descendant control whose exact runtime type equals type; subclasses do not
        /// match. The results of deeper levels come before each control's direct children.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        #endregion


    }
}
