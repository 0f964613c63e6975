/*
 * Extends the sales voucher form with three jobs: inserting a voucher into the middle of a book,
 * keeping per-book column captions and display order stored through set, and copying a voucher
 * into a branch purchase invoice and a centre sales invoice. The transfer runs brunchINV on the UI
 * thread behind a modal progress dialog. During it, Properties.Settings.Default.DB is repeatedly
 * pointed at the database chosen in txtPrevewDB, and the previous value is saved and restored
 * around each block. Most handlers share the form's dt (voucher headers of the current book), dt1
 * (detail rows bound to DGV_voucher), position and txtLastIntID, so header data must be loaded
 * before the insert, search or transfer paths run. Errors are mostly reported through the shared
 * frmOK dialog rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using ALTENIX.BL;
using System.Management;
using System.Data.SqlClient;
using PopupControl;
using CompleteDateTimePicker;
using ALTENIX.PL.Account;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        /// <summary>
        /// Inserts a new voucher right after the current entry number. The guards run in order:
        /// nothing loaded, a gen.UserCmdMsg veto, a read-only user (column 4 of the admin row), an
        /// empty document name, and a non-empty recycle bin. Each failing check stops before
        /// anything is written.
        /// </summary>
        private void btnInsertOp_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            // A true result from gen.UserCmdMsg("12", 2) ends the handler with no further message
            // here.
            if (gen.UserCmdMsg("12", 2)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {//فقط قراءة 
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else if (book.recycle().Rows.Count > 0)
            {
                // Insertion is refused while the recycle-bin query returns rows; the message says
                // an operation can't be inserted because the bin isn't empty.
                frmOK.get_Ok.lblText.Text = "تعذر حشر عملية لأن سلة المحذوفات ليست فارغة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // The proposed location is the current entry number plus one, so with txtEntNo "14"
            // the prompt offers location 15. txtEntNo must hold an integer or Convert throws.
            frmTowBtn.get_TowBtn.lblText.Text = "حشر عملية في الموقع رقم " + (Convert.ToInt32(txtEntNo.Text) + 1).ToString()
                + "\n Insert A Operation in Location Number " + (Convert.ToInt32(txtEntNo.Text) + 1).ToString();
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Only the first button of the two-button dialog (select == 1) goes on.
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // Column 12 of the owner settings row decides whether the new voucher is dated now or
            // keeps the date already shown.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;
            // Marks the form as editing an unprinted, unposted voucher before any header rows are
            // written.
            edit = 1;
            printed = false;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            lblPostEn.Text = "Not Posted";
            lblPostEn.BackColor = Color.Yellow;
            // The new voucher takes the last sales ID returned here as its internal ID, and the
            // same value keys the detail load below.
            txtLastIntID.Text = acc.get_last_salesID().Rows[0][0].ToString();
            txtEntNo.Text = (Convert.ToInt32(txtEntNo.Text) + 1).ToString();
            // The document code is name + book + "/" + entry, so name "SV", book "3" and entry
            // "15" give "SV3/15".
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            // Passes the book's start number minus one, together with the new entry number, to
            // Insert_sales_no; txtStartNo must be numeric.
            int no_N = Convert.ToInt32(txtStartNo.Text) - 1;
            acc.Insert_sales_no(Convert.ToInt32(txtBookNo.Text), no_N, txtEntNo.Text);
            // Blanks the balance, remarks, account, payment and store fields so the header written
            // next starts empty.
            lblLastBalance.Text = "";
            lblNewBalance.Text = "";
            txtRemarks.Clear();
            txtAccID.Clear();
            txtAccName.Clear();
            cmbPayWay.SelectedIndex = 0;
            cmbPayWayEn.SelectedIndex = 0;
            btnStor.Text = "";
            // Writes the header row first with add_sales_no. update_sales_no then fills every
            // remaining header field from the now-cleared controls, tax flags and cash values.
            acc.add_sales_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            acc.update_sales_no(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, txtBookNo.Text, btnStor.Text, cmbPayWay.Text, txtAccID.Text, "1", lblDescountTotal.Text, lblLastBalance.Text, chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value.Text, lblTax2Value.Text, lblTax3Value.Text, lblTax4Value.Text, lblTax5Value.Text, lblTaxAmount.Text, lblRDescount.Text, txtVoucherInfo.Text, txtSno.Text, Item_orgin, TaxMetgaenPersent.ToString(),TaxMetgaenPersentTotal.ToString(),cashPay,CashRet,CashDes,txtPoitDesc.Text, btnCrn.Text, txtCrnEq.Text, txtSalerID.Text);
            // Clearing a grid that is still bound to a DataSource throws, so failures are
            // swallowed and the binding is dropped right after.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }catch{}
            DGV_voucher.DataSource = null;
            Cursor.Current = Cursors.WaitCursor;
            // Reloads the book's headers and the detail rows of the new ID, then appends ten blank
            // lines for entry.
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_sales_deteles(txtLastIntID.Text, Properties.Settings.Default.language);
            for (int y = 0; y < 10; y++)
                dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            resize_dgv(DGV_voucher);
            row_num(DGV_voucher);
            write();
            // Moves the record position one forward so it points at the inserted voucher.
            txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
            call_balance();
            enable_btn();
            tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// Paints every column white, then paints the columns after stopCol orange; stopCol 0 turns
        /// the shading off. With stopCol 5 and 12 columns, columns 6 to 11 are orange. If indexing
        /// fails, stopCol is reset to 0 so later bindings skip the shading.
        /// </summary>
        private void DGV_voucher_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int x = 0; x < DGV_voucher.ColumnCount; x++)
            {
                DGV_voucher.Columns[x].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < DGV_voucher.ColumnCount; i++)
                    DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }
        /// <summary>
        /// When the special number field is left, lists the invoices that gen.chk_sNo_inDelyIn
        /// reports for this number. The call gets the number, this voucher's internal ID and
        /// "Sales". Each returned row (invoice number in column 0, customer in column 1) raises its
        /// own message.
        /// </summary>
        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable Ins_DT_sno = new DataTable();
            Ins_DT_sno = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastIntID.Text, "Sales");
            for (int x = 0; x < Ins_DT_sno.Rows.Count; x++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + Ins_DT_sno.Rows[x][0].ToString() + " للعميل " + Ins_DT_sno.Rows[x][1].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        #region colName
        /// <summary>
        /// Syncs the grid with the captions and order stored for this book under VoucherColOrder.
        /// Grid columns beyond the stored row count are first registered with their header, an
        /// empty custom name, their index and their display index; for example, 10 stored rows and
        /// 12 columns add rows for columns 10 and 11. Each header then takes the custom name in
        /// column 1, or the default in column 0 when that is empty.
        /// </summary>
        public void getColName(DataGridView dgv)
        {
            // Without a book or columns there is nothing to key the captions on, so the cached
            // name table is emptied.
            if (txtBookNo.Text == string.Empty || dgv.Columns.Count == 0)
            {
                ColNameDT.Rows.Clear();
                ColNameDT.Columns.Clear();
            }
            else
            {
                int DBColCount = set.GetColName(VoucherColOrder, txtBookNo.Text).Rows.Count;
                for (int x = DBColCount; x < dgv.Columns.Count; x++)
                    set.AddColName(VoucherColOrder, txtBookNo.Text, dgv.Columns[x].HeaderText, "", x.ToString(), dgv.Columns[x].DisplayIndex.ToString());
                ColNameDT = set.GetColName(VoucherColOrder, txtBookNo.Text);
                ColOrderDT = set.GetColOrer(VoucherColOrder, txtBookNo.Text);
                for (int x = 0; x < ColNameDT.Rows.Count; x++)
                {
                    if (ColNameDT.Rows[x][1].ToString() == string.Empty)
                        dgv.Columns[x].HeaderText = ColNameDT.Rows[x][0].ToString();
                    else
                        dgv.Columns[x].HeaderText = ColNameDT.Rows[x][1].ToString();
                }
                // Auto-generation is switched off so later DataSource changes keep these columns
                // and their captions.
                dgv.AutoGenerateColumns = false;
                // Each order row maps a column index (column 2) to a display position (column 1).
                // Both must parse as integers, and the index must exist in the grid.
                for (int x = 0; x < ColOrderDT.Rows.Count; x++)
                    dgv.Columns[Convert.ToInt32(ColOrderDT.Rows[x][2].ToString())].DisplayIndex = Convert.ToInt32(ColOrderDT.Rows[x][1].ToString());
            }
        }
        /// <summary>
        /// Reapplies stored captions and order without registering new columns. When the book has
        /// no stored order, the columns fall back to their natural order (DisplayIndex = index) and
        /// the headers are left as they are.
        /// </summary>
        public void ApplyColName(DataGridView dgv)
        {
            // Both cached tables are emptied when there is no book or DGV_voucher has no columns.
            if (txtBookNo.Text == string.Empty || DGV_voucher.Columns.Count == 0)
            {
                ColNameDT.Rows.Clear();
                ColNameDT.Columns.Clear();
                ColOrderDT.Rows.Clear();
                ColOrderDT.Columns.Clear();
            }
            else
            {
                ColOrderDT = set.GetColOrer(VoucherColOrder, txtBookNo.Text);
                ColNameDT = set.GetColName(VoucherColOrder, txtBookNo.Text);
                if (ColOrderDT.Rows.Count == 0)
                {
                    for (int x = 0; x < dgv.Columns.Count; x++)
                        dgv.Columns[x].DisplayIndex = x;
                }
                else
                {
                    for (int x = 0; x < ColNameDT.Rows.Count; x++)
                    {
                        if (ColNameDT.Rows[x][1].ToString() == string.Empty)
                            dgv.Columns[x].HeaderText = ColNameDT.Rows[x][0].ToString();
                        else
                            dgv.Columns[x].HeaderText = ColNameDT.Rows[x][1].ToString();
                    }
                    dgv.AutoGenerateColumns = false;
                    for (int x = 0; x < ColOrderDT.Rows.Count; x++)
                        dgv.Columns[Convert.ToInt32(ColOrderDT.Rows[x][2].ToString())].DisplayIndex = Convert.ToInt32(ColOrderDT.Rows[x][1].ToString());
                }
            }
        }
        /// <summary>
        /// Registers any unstored columns as getColName does, then sets every header back to its
        /// default name (column 0) using the ColNameDT already in memory; the table is not reread
        /// here. Does nothing on a grid without columns.
        /// </summary>
        private void restorColName(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            int DBColCount = set.GetColName(VoucherColOrder, txtBookNo.Text).Rows.Count;
            for (int x = DBColCount; x < dgv.Columns.Count; x++)
                set.AddColName(VoucherColOrder, txtBookNo.Text, dgv.Columns[x].HeaderText, "", x.ToString(), dgv.Columns[x].DisplayIndex.ToString());
            for (int x = 0; x < ColNameDT.Rows.Count; x++)
                dgv.Columns[x].HeaderText = ColNameDT.Rows[x][0].ToString();
        }
        /// <summary>
        /// Opens the caption editor on ColNameDT for this book. getColName runs before, so the
        /// table is current, and again after, so the grid shows what is stored once the dialog
        /// closes.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty || DGV_voucher.Columns.Count == 0)
            {
                ColNameDT.Rows.Clear();
                ColNameDT.Columns.Clear();
            }
            else
            {
                getColName(DGV_voucher);
                frmColName colForm = new frmColName();
                colForm.BookNo = txtBookNo.Text;
                colForm.Voucher = VoucherColOrder;
                colForm.dataGridView1.DataSource = ColNameDT;
                colForm.ShowDialog();
                getColName(DGV_voucher);
            }
        }
        #endregion
        private void DGV_voucher_DataSourceChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lets the user pick a database name, which is kept only when the dialog reports select ==
        /// 1.
        /// </summary>
        private void btnBrows4_Click(object sender, EventArgs e)
        {
            frmGetDB from = new frmGetDB();
            from.Text = "قاعدة بيانات المركز";
            from.ShowDialog();
            if (from.select == 1)
                txtPrevewDB.Text = from.databases.SelectedItem.ToString();
        }
        /// <summary>
        /// Picks the customer account for the centre's sales invoice from the database named in
        /// txtPrevewDB. The DB setting is switched and saved before the search form opens. It is
        /// restored afterwards on both the success and the error path, because the catch swallows
        /// the failure.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (txtPrevewDB.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم يتم تحديد قاعدة بيانات الفرع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            string tmp = Properties.Settings.Default.DB;
            Properties.Settings.Default.DB = txtPrevewDB.Text;
            Properties.Settings.Default.Save();
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                // An existing ID is placed in the shared AccID setting before the search form
                // opens.
                if (txtCastAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtCastAccID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtCastAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCastAccID.Focus();
                }
            }
            catch { 
                frmOK.get_Ok.lblText.Text = "لم استطع الاتصال بقاعدة بيانات الفرع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            Properties.Settings.Default.DB = tmp;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Clears the box unless its whole text parses as an Int32: "12a" and an empty box are
        /// cleared, while "-3" is kept.
        /// </summary>
        void chk_INT(TextBox txt)
        {
            int outvalue;
            bool b = int.TryParse(txt.Text, out outvalue);
            if (!b)
                txt.Clear();
        }
        private void txtBrunchBook_Leave(object sender, EventArgs e)
        {
            chk_INT(txtBrunchBook);
        }
        /// <summary>
        /// Picks the supplier account from the current database; brunchINV puts it on the branch
        /// purchase invoice.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtSupAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtSupAccID.Text;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtSupAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// Starts the transfer on a BackgroundWorker and then shows the progress form modally; the
        /// form's message loop keeps running while the worker's body executes.
        /// </summary>
        void call_laod_InvBrunch()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new BackgroundWorker();
              worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWorkInv);
            worker.RunWorkerAsync();
            // Visible is cleared first because ShowDialog refuses a form that is already visible.
            frmLoadInvPrunch.get_LoadInvPrunch.Visible = false;
            frmLoadInvPrunch.get_LoadInvPrunch.ShowDialog();
        }
        /// <summary>
        /// The worker only marshals brunchINV onto the UI thread with Invoke, so the transfer
        /// actually runs inside the progress dialog's message loop. The finally block restores the
        /// DB setting captured on entry and closes the dialog even when brunchINV throws.
        /// </summary>
        public  void worker_DoWorkInv(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                string db = Properties.Settings.Default.DB;
                try
                {
                    brunchINV();
                }
                finally
                {
                    Properties.Settings.Default.DB = db;
                    Properties.Settings.Default.Save();
                    frmLoadInvPrunch.get_LoadInvPrunch.Close();
                }
            }));
        }
        /// <summary>
        /// Copies the current sales voucher into two more invoices. Phase one creates or updates a
        /// purchase invoice in book txtBrunchBook for supplier txtSupAccID. Phase two points the DB
        /// setting at txtPrevewDB and creates or updates a sales invoice in book txtCenterBook for
        /// customer txtCastAccID. Both phases drive hidden voucher forms through PerformClick on
        /// their New and Save buttons.
        /// </summary>
        private void brunchINV()
        {
            // Columns 32 and 33 of the current header row hold the linked purchase and sales
            // document values used to find existing invoices; position must index a row of the
            // freshly read table.
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            PrushDocInv = dt.Rows[position][32].ToString();
            SalesDocInv = dt.Rows[position][33].ToString();
            ALTENIX.BL.DocumentBrows doc = new DocumentBrows();
            string ID;
            DataTable Issue_DT = new DataTable();
            DataTable search_pruch = new DataTable();
            search_pruch = doc.search_pruch_ID_brunch(PrushDocInv, txtBrunchBook.Text);
            // No matching purchase means a new invoice is issued; otherwise the existing one is
            // updated, and the progress title says which.
            if (search_pruch.Rows.Count == 0)
                frmLoadInvPrunch.get_LoadInvPrunch.lblTitle.Text = "يتم الآن اصدار فاتورة شراء في الفرع";
            else
                frmLoadInvPrunch.get_LoadInvPrunch.lblTitle.Text = "يتم الآن تعديل فاتورة الشراء في الفرع";
            frmLoadInvPrunch.get_LoadInvPrunch.Update();
            // Both invoices are built from this voucher's detail rows plus one appended blank row.
            Issue_DT = acc.get_last_sales_deteles(txtLastIntID.Text, Properties.Settings.Default.language);
            Issue_DT.Rows.Add();
            string tmp = Properties.Settings.Default.DB;
            try
            {
                // A fresh purchase form is created each time and kept minimized while it is
                // driven.
                frmPruchVoucher.frm = new frmPruchVoucher();
                frmPruchVoucher.get_purches.WindowState = FormWindowState.Minimized;
                frmPruchVoucher.get_purches.txtBookNo.Text = txtBrunchBook.Text;
                frmPruchVoucher.get_purches.txtStartNo.Text = prd.getPrushBookBrunchInv(txtBrunchBook.Text).Rows[0][1].ToString();
                frmPruchVoucher.get_purches.brunchInv = false;
                // Only a new invoice needs the form shown, its options read and New clicked;
                // prd.updatePrushDocInv then records the link.
                if (search_pruch.Rows.Count == 0)
                {
                    frmPruchVoucher.get_purches.Show();
                    frmPruchVoucher.get_purches.read_option();
                    frmPruchVoucher.get_purches.btnNew.PerformClick();
                    prd.updatePrushDocInv(txtLastIntID.Text); //تحديث قيمة فاتورة يقيم الفير موجوده
                }
                frmPruchVoucher.get_purches.txtAccID.Text = txtSupAccID.Text;
                frmPruchVoucher.get_purches.DGV_voucher.DataSource = Issue_DT;
                //==========اخر قيمة في الفرع=========
                tmp = Properties.Settings.Default.DB;
                Properties.Settings.Default.DB = txtPrevewDB.Text;
                Properties.Settings.Default.Save();
                // Unit prices in cell 7 come from the average or last price (chosen by rdbAvgInv),
                // looked up by product (cell 1) and cell 3 while the DB setting names txtPrevewDB.
                // A product with no result gets 0, and the last grid row is skipped.
                for (int x = 0; x < frmPruchVoucher.get_purches.DGV_voucher.Rows.Count - 1; x++)
                {
                    if (prd.get_last_avgPriceInvPrunch(frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[1].Value.ToString(), frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[3].Value.ToString(), rdbAvgInv.Checked).Rows.Count > 0)
                        frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[7].Value = prd.get_last_avgPriceInvPrunch(frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[1].Value.ToString(), frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[3].Value.ToString(), rdbAvgInv.Checked).Rows[0][0].ToString();
                    else
                        frmPruchVoucher.get_purches.DGV_voucher.Rows[x].Cells[7].Value = 0;
                }
                // The previous DB setting is restored before the purchase form's Save is clicked.
                Properties.Settings.Default.DB = tmp;
                Properties.Settings.Default.Save();
                frmPruchVoucher.get_purches.Item_orgin = Item_orgin;
                frmPruchVoucher.get_purches.btnStor.Text = btnStor.Text;
                frmPruchVoucher.get_purches.dtpDate.Text = dtpDate.Text;
                frmPruchVoucher.get_purches.btnSave.PerformClick();
                frmPruchVoucher.get_purches.Close();
            }
            catch
            {
                // On any failure the previous DB setting is restored first, then the error is
                // shown and the purchase form closed; the sales phase still runs.
                Properties.Settings.Default.DB = tmp;
                Properties.Settings.Default.Save();
                frmOK.get_Ok.lblText.Text = "تعذر اصدار فاتورة شراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmPruchVoucher.get_purches.Close();
            }
            // Phase two: tmp now holds the restored DB value, and the setting points at
            // txtPrevewDB for the rest of the method.
            tmp = Properties.Settings.Default.DB;
            Properties.Settings.Default.DB = txtPrevewDB.Text;
            Properties.Settings.Default.Save();
            DataTable search_sales = new DataTable();
            search_sales = doc.search_Sales_ID_brunch(SalesDocInv, txtCenterBook.Text);
            if (search_sales.Rows.Count == 0)
                frmLoadInvPrunch.get_LoadInvPrunch.lblTitle.Text = "يتم الآن اصدار فاتورة مبيع في المركز";
            else
                frmLoadInvPrunch.get_LoadInvPrunch.lblTitle.Text = "يتم الآن تعديل فاتورة المبيع في المركز";
            frmLoadInvPrunch.get_LoadInvPrunch.Update();
            try
            {
                // A new sales voucher form is assigned to frm, and get_purches is then driven
                // through the same New/fill/Save steps.
                frm = new frmSalesVoucher();
                get_purches.WindowState = FormWindowState.Minimized;
                get_purches.txtBookNo.Text = txtCenterBook.Text;
                get_purches.txtStartNo.Text = prd.getSaleBookBrunchInv(txtCenterBook.Text).Rows[0][1].ToString();
                get_purches.brunchInv = false;
               
                // For a new invoice, the last sales ID is read while the setting names
                // txtPrevewDB. The setting is then switched back just long enough for
                // prd.updateSalesDocInv to store that ID against this voucher's internal ID.
                if (search_sales.Rows.Count == 0)
                {
                    ID = acc.get_last_salesID().Rows[0][0].ToString();
                    // اعادة قاعدة البيانات للفرع
                    Properties.Settings.Default.DB = tmp;
                    Properties.Settings.Default.Save();
                    prd.updateSalesDocInv(txtLastIntID.Text,ID); //تحديث قيمة فاتورة شراء الموجوده في الفرع
                    Properties.Settings.Default.DB = txtPrevewDB.Text;
                    Properties.Settings.Default.Save();
                    get_purches.Show();
                    get_purches.read_option();
                    get_purches.btnNew.PerformClick();
                }
                get_purches.txtAccID.Text = txtCastAccID.Text;
                get_purches.DGV_voucher.DataSource = Issue_DT;
                //==========اخر قيمة في الفرع=========
               
                for (int x = 0; x < get_purches.DGV_voucher.Rows.Count - 1; x++)
                {
                    // Prices are looked up as in phase one, here with the setting still on
                    // txtPrevewDB.
                    if (prd.get_last_avgPriceInvPrunch(get_purches.DGV_voucher.Rows[x].Cells[1].Value.ToString(), get_purches.DGV_voucher.Rows[x].Cells[3].Value.ToString(), rdbAvgInv.Checked).Rows.Count > 0)
                        get_purches.DGV_voucher.Rows[x].Cells[7].Value = prd.get_last_avgPriceInvPrunch(get_purches.DGV_voucher.Rows[x].Cells[1].Value.ToString(), get_purches.DGV_voucher.Rows[x].Cells[3].Value.ToString(), rdbAvgInv.Checked).Rows[0][0].ToString();
                    else
                        get_purches.DGV_voucher.Rows[x].Cells[7].Value = 0;
                }
                get_purches.Item_orgin = Item_orgin;
                get_purches.btnStor.Text = btnStor.Text;
                get_purches.dtpDate.Text = dtpDate.Text;
                get_purches.btnSave.PerformClick();
                get_purches.Close();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر اصدار فاتورة مبيع";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                get_purches.Close();
            }
            // Restores the DB setting and rereads the headers so PrushDocInv and SalesDocInv pick
            // up any links written during the transfer.
            Properties.Settings.Default.DB = tmp;
            Properties.Settings.Default.Save();
            dt = acc.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));
            PrushDocInv = dt.Rows[position][32].ToString();
            SalesDocInv = dt.Rows[position][33].ToString();
        }
        /// <summary>
        /// Totals a column of the grid on the selected tab: tab 0 uses DGV_voucher, tab 4 uses
        /// dataGridView1, and any other tab does nothing.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new Gen();
            if (tabControl1.SelectedIndex == 0) gen.col_sum(DGV_voucher);
            if (tabControl1.SelectedIndex == 4) gen.col_sum(dataGridView1);
        }
        /// <summary>
        /// Passes the document code, the date and the checkbox state to gen.DocPeriodAcive each
        /// time the box changes.
        /// </summary>
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked );
        }
        /// <summary>
        /// Adds a product once per unit: a quantity of 3 writes three consecutive lines, each with
        /// quantity "1", the product ID and name, and the entered price.
        /// </summary>
        private void btnAddPrdSerial_Click(object sender, EventArgs e)
        {
            frmAddPrdQtySn frm = new frmAddPrdQtySn();
            frm.ShowDialog();
            int num = 0;
            // select 0 means the dialog was dismissed without a product.
            if (frm.select == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // The first line without a product code (cell 1) becomes the starting row; num stays 0
            // when none is found.
            for (int x = 0; x < DGV_voucher.Rows.Count - 1; x++)
            {
                if (DGV_voucher.Rows[x].Cells[1].FormattedValue.ToString() == string.Empty)
                {
                    num = x;
                    break;
                }
            }
            // Each pass adds a row to dt1 and rebinds before writing, so the grid keeps a spare
            // line below the one being filled; txtQty must be an integer.
            for (int x = 0; x < Convert.ToInt32(frm.txtQty.Text); x++)
            {
                dt1.Rows.Add();
                DGV_voucher.DataSource = dt1;
                
                DGV_voucher.Rows[num].Cells[1].Value = frm.txtPrdID.Text;
                DGV_voucher.Rows[num].Cells[2].Value = frm.txtPrdName.Text;
                DGV_voucher.Rows[num].Cells[4].Value = "1";
                DGV_voucher.Rows[num].Cells[7].Value = frm.txtPrice.Text;
                num++;
            }
            call_balance();
            auto_size_col(DGV_voucher, 0);
            row_num(DGV_voucher);
            DGV_voucher.Focus();
        }
        /// <summary>
        /// Follows the same flow as the caption editor, but the dialog edits ColOrderDT, the
        /// display order table.
        /// </summary>
        private void btnColOrder_Click(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty || DGV_voucher.Columns.Count == 0)
            {
                ColOrderDT.Rows.Clear();
                ColOrderDT.Columns.Clear();
            }
            else
            {
                getColName(DGV_voucher);
                frmColOrder colForm = new frmColOrder();
                colForm.BookNo = txtBookNo.Text;
                colForm.Voucher = VoucherColOrder;
                colForm.dataGridView1.DataSource = ColOrderDT;
                colForm.ShowDialog();
                getColName(DGV_voucher);
            }
        }

        /// <summary>
        /// Opens the cash payment list for sales vouchers of this book.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            frmCashPayList frm = new frmCashPayList();
            frm.Vocher = "sales";
            frm.Book = txtBookNo.Text;
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the journal report for this document after checking column 16 of the user's menu
        /// permissions. Any open journal window is closed and replaced, so the report always starts
        /// on the current txtDoc.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            System.Data.DataTable dr = new System.Data.DataTable();
            dr = gen.get_menu_permmesions(global::ALTENIX.Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dr.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty) return;
            if (frmMain.get_main.journal == null)
            {
                frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                // frmSearchOption.frm is cleared before each new report window is opened.
                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }
            else
            {
                frmMain.get_main.journal.Close();
                frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                frmSearchOption.frm = null;
                frmMain.get_main.journal.stat = 0;
                frmMain.get_main.journal.Doc = txtDoc.Text;
                frmMain.get_main.journal.MdiParent = frmMain.get_main;
                frmMain.get_main.journal.Show();
            }
        }
        void chk_Int(TextBox txt)
        {
            int outvalue;
            bool b = int.TryParse(txt.Text, out outvalue);
            if (!b)
                txt.Clear();
        }
        /// <summary>
        /// Leaving the points discount box clears a non-integer entry and recalculates the totals.
        /// </summary>
        private void txtPoitDesc_Leave(object sender, EventArgs e)
        {
            chk_Int(txtPoitDesc);
            call_balance();
        }

        /// <summary>
        /// Shows the customer's current points from acc.getCastPointInInv, falling back to "0" when
        /// no row or an empty value comes back. The format pattern is built by placing column 18 of
        /// Point_DT after "#,0.".
        /// </summary>
        private void txtAccID_TextChanged(object sender, EventArgs e)
        {
            if (acc.getCastPointInInv(txtAccID.Text).Rows.Count > 0)
                txtCurrentPoint.Text = acc.getCastPointInInv(txtAccID.Text).Rows[0][0].ToString();
            else
                txtCurrentPoint.Text = string.Empty;
            if (txtCurrentPoint.Text == string.Empty) txtCurrentPoint.Text = "0";
            txtCurrentPoint.Text=string.Format("{0:#,0."+Point_DT.Rows[0][18].ToString()+"}", txtCurrentPoint.Text);
        }
        /// <summary>
        /// Picks the account used for points. Failures in the search are ignored, and set_optons
        /// runs afterwards whether or not an account was chosen.
        /// </summary>
        private void btnSearch9_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                if (txtPointAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtPointAccID.Text;
                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    txtPointAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtPointAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch { }

            set_optons();
        }
        /// <summary>
        /// An ID that rec.Search_acc_name can't find clears both the ID and the name.
        /// </summary>
        private void txtPointAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtPointAccID.Text).Rows.Count == 0)
            {
                txtPointAccID.Clear();
                txtPointAccName.Clear();
            }
        }

        /// <summary>
        /// Turns a tax-inclusive amount in a price column (7, 8 or 9) into the pre-tax amount by
        /// dividing by 1 + rate/100; at 15%, a cell holding 115 becomes 115 / 1.15 = 100. Nothing
        /// changes for other columns, for a line without a product code, or when no rate is known.
        /// </summary>
        private void btnAmtIncTax_Click(object sender, EventArgs e)
        {
            int cellIndex = DGV_voucher.CurrentCell.ColumnIndex;
            taxDT = frmMain.get_main.taxDT;
            if (DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty) return;
            // The product's own rate is column 8 of its row in the shared tax table; without one,
            // the form's PercentValue1 is used.
            DataRow[] taxRow = taxDT.Select("ProductCode = '" + DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() + "'");
            string prdTaxPercent = taxRow.Length > 0 ? taxRow[0][8].ToString() : string.Empty;
            string taxPercent = "";
            if (prdTaxPercent == string.Empty)
                taxPercent = PercentValue1;
            else
                taxPercent = prdTaxPercent;
            chk_numiric(cellIndex);
            if (cellIndex == 7 || cellIndex == 8 || cellIndex == 9)
            {
                if (DGV_voucher.CurrentRow.Cells[cellIndex].FormattedValue.ToString() != string.Empty
                    && taxPercent != string.Empty)
                {
                    // Focus and EndEdit commit any pending edit so the value read next is the one
                    // typed.
                    DGV_voucher.Focus();
                    DGV_voucher.EndEdit();
                    DGV_voucher.CurrentRow.Cells[cellIndex].Value = Convert.ToDouble(DGV_voucher.CurrentRow.Cells[cellIndex].FormattedValue.ToString()) / ((1 + (Convert.ToDouble(taxPercent) / 100)));
                    // The converted value is passed to Decimal_Point with 18, and the totals are
                    // recalculated.
                    Decimal_Point(cellIndex, 18);
                    call_balance();
                }
            }
        }

        /// <summary>
        /// Jumps to a voucher picked in the search dialog. Does nothing while a voucher is being
        /// edited or when no book is set.
        /// </summary>
        private void btnSerachPrj_Click(object sender, EventArgs e)
        {
            if (txtBookNo.Text == string.Empty) return;
            if (edit == 1) return;
            AllDocument.frmSearchDoc frm= new AllDocument.frmSearchDoc();
            frm.Voucher = "sales";
            frm.BookNo = txtBookNo.Text;
            frm.Text = "البحث عن فواتير المبيع";
            frm.lblTableTitle.Text = "جدول الفواتير";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                // Column 31 of the matching header row holds that voucher's 1-based position in
                // the book.
                DataRow[] serch = dt.Select("SalesNo = '" + frm.searchNo + "'");
                txtPosition.Text = serch[0][31].ToString();
                try
                {
                    // Clamps the position to 1..dt.Rows.Count and enables the navigation buttons
                    // to match. For example, with 20 vouchers and position 20, Next/Last are
                    // disabled, Back/First are enabled, and position becomes index 19.
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    { }
                    else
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
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    { }
                    else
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
                    // position is the zero-based index the loaders use to fill the header and the
                    // details.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
            }
        }
    }
}
