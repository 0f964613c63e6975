/*
 * Validates, posts, deletes, renumbers and prints stock transfer documents, and handles the grid
 * and attachment buttons on the transfer form. A single-document post first asks for confirmation.
 * chk_date_validate then checks permission and the date, and post marks the header, its entry
 * details and both detail sets with the same status text. Bulk delete, post and unpost hand the
 * book number to a dialog that does the work, then recompute all balances and reload through
 * btnReload. The text of lblPost is the shared state that most handlers read to block frozen or
 * posted documents. Printing takes either a background-worker path or a FastReport path, chosen by
 * a stored option.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using CompleteDateTimePicker;
using FastReport;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockTransfer : Form
    {
        #region التأكد من اكتمال شروط الترحيل
        //====================================================================================================================
        //التأكد من اكتمال شروط الترحيل
        //====================================================================================================================
        private void check_error()
        {
            // Checks the debit and credit account boxes only when the boolean in column 10 of the
            // first store-settings row is true. Each failing check sets this.error to 1 and shows
            // its own modal message, so one call can show several dialogs in a row. The method
            // never sets error back to 0, so any earlier value is kept.
            if (this.txtAccID1.Text == string.Empty && Convert.ToBoolean(this.str.get_storSetting().Rows[0][10]))
            {
                this.error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المدين غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            // Same rule as the debit check above, applied to the second account box, whose message
            // names the credit account.
            if (this.txtAccID.Text == string.Empty && Convert.ToBoolean(this.str.get_storSetting().Rows[0][10]))
            {
                this.error = 1;
                frmOK.get_Ok.lblText.Text = "حساب الدائن غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            // Stops one short of Rows.Count, so the grid's last row is never checked. A row is
            // flagged only when it has a product in column 1 but an empty value in column 4. Rows
            // that are fully empty pass.
            for (int index = 0; index < this.DGV_voucher.Rows.Count - 1; ++index)
            {
                if (this.DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString() == string.Empty && this.DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    this.error = 1;
                    // The message uses a 1-based row number: grid index 0 is reported as row 1.
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (index + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    int num = (int)frmOK.get_Ok.ShowDialog();
                }
            }
        }
        #endregion

        #region التأكد من صلاحية التاريخ
        //====================================================================================================================
        //التأكد من صلاحية التاريخ
        //====================================================================================================================
        private int chk_date_validate()
        {
            // Returns 1 to block posting and 0 to allow it. The blocking cases are: a missing
            // posting permission, the user declining a confirmation, or a date that needs
            // confirmation when the admin option forbids it. The permission check reads column 5
            // of the user's admin row through this.gen. The company period dates further down are
            // read through the local gen created here.
            BL.Gen gen = new BL.Gen();
            if (!Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
                return 1;
            }
            // flag1 records that the user accepted an earlier-than-today date, and flag2 that the
            // user accepted a date outside the financial period. Both are needed by the final
            // admin-option check.
            bool flag1 = false;
            bool flag2 = false;
            // The ToShortDateString round trip gives today at midnight. Any picker value before
            // that counts as earlier, even a time late yesterday. A value later today does not
            // count.
            if (this.dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return 1;
                flag1 = true;
            }
            // Column 1 of the company row is compared with the full picker value, while column 2
            // is compared with its date part only. A date on the last day of the period therefore
            // passes whatever its time of day.
            if (this.dtpDate.Value < Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString()) || this.dtpDate.Value.Date > Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return 1;
                flag2 = true;
            }
            // When column 1 of the admin options is false, a date the user already confirmed is
            // still refused. The confirmations only matter when that option is true.
            if (!Convert.ToBoolean(this.gen.get_admin_option().Rows[0][1].ToString()) && (flag1 || flag2))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
                return 1;
            }
            return 0;
        }
        #endregion

        #region ترحيل العملية
        //====================================================================================================================
        //ترحيل العملية
        //====================================================================================================================
        private void post()
        {
            // Confirmation dialog for posting the single document. Its answer decides which status
            // text is written to every table below.
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + this.txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            int num = (int)frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // A failed date or permission check returns before anything is written, so the
                // stored status stays as it was.
                if (chk_date_validate() == 1)
                    return;
                // Writes the same status to the transfer header, the entry details and the two
                // detail sets (selected by "0" and "1"), which keeps the four in step for this
                // document.
                this.acc.post_STransfer_no(Convert.ToString(this.txtDoc.Text), "مرحل");
                this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "مرحل");
                this.acc.post_STransfer_deteles(this.txtDoc.Text, "مرحل", "0");
                this.acc.post_STransfer_deteles(this.txtDoc.Text, "مرحل", "1");
            }
            else
            {
                // Declining the confirmation does not just cancel: it actively writes the
                // not-posted status to the same four places.
                this.acc.post_STransfer_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.acc.post_STransfer_deteles(this.txtDoc.Text, "غير مرحل", "0");
                this.acc.post_STransfer_deteles(this.txtDoc.Text, "غير مرحل", "1");
            }
        }
        #endregion

        #region بعد مغادرة سطر من الجدول
        //====================================================================================================================
        //بعد مغادرة سطر من الجدول
        //====================================================================================================================
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Re-fits column widths each time the user leaves a grid row, so widths follow newly
            // typed content.
            this.auto_size_col(this.DGV_voucher, 0);
        }
        #endregion

        #region استدعاء تعديل صنف
        //====================================================================================================================
        //استدعاء تعديل صنف
        //====================================================================================================================
        private void btnGetPrd_Click(object sender, EventArgs e)
        {
            // Column 59 of the user's menu-permission row allows opening the product record.
            // Without it, only a refusal message is shown.
            BL.Gen gen = new BL.Gen();
            DataTable dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][59].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Opens the product record form in mode 1 at the current row's product. The search
                // is run twice: once for the displayed position and once for the zero-based index.
                // Example: a value of "5" in column 1 of the search result shows "5" and sets
                // position to 4. Any exception, such as no current row or no matching product, is
                // swallowed and nothing opens.
                frmStockRecord frmStockRecord = new frmStockRecord();
                try
                {
                    frmStockRecord.mode = 1;
                    frmStockRecord.txtPosition.Text = this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString();
                    frmStockRecord.position = Convert.ToInt32(this.prd.searach_Prd_by_ID(this.DGV_voucher.CurrentRow.Cells[1].Value.ToString()).Rows[0][1].ToString()) - 1;
                    int num = (int)frmStockRecord.ShowDialog();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region تهيئة الحقول العشرية لقيم المجموعات
        //====================================================================================================================
        //تهيئة الحقول العشرية لقيم المجموعات
        //====================================================================================================================
        private void Decimal_Point_AddGrp(int cell, int col, int row)
        {
            // EndEdit commits a cell still being edited, so FormattedValue reflects what the user
            // typed.
            this.DGV_voucher.EndEdit();
            decimal result;
            // Reformats the cell only when its text parses as a decimal; otherwise the cell is
            // left as is. The format string is built from the decimal-places entry in Point_DT's
            // column col. Example: if that entry is "00", the pattern becomes {0:#,0.00}, and
            // 1234.5 is written as "1,234.50".
            if (decimal.TryParse(this.DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out result))
                this.DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format(string.Format("{0}{1}", "{0:#,0.", this.Point_DT.Rows[0][col]) + "}", Convert.ToDecimal(this.DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
        }
        #endregion

        #region إدراج مجموعة في الجدول
        //====================================================================================================================
        //إدراج مجموعة في الجدول
        //====================================================================================================================
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // Opens the group picker. Anything but select == 1 leaves the grid untouched.
            frmLoadStockGrp frmLoadStockGrp = new frmLoadStockGrp();
            int num2 = (int)frmLoadStockGrp.ShowDialog();
            if (frmLoadStockGrp.select != 1)
                return;
            // The three loops below first clear the selection, then select every row with no
            // product code in column 1, then remove those rows. The grid's last row is skipped so
            // it stays in place. AcceptChanges then commits the removals in the bound DataTable.
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow row in DGV_voucher.Rows)
                row.Selected = false;
            foreach (DataGridViewRow row in DGV_voucher.Rows)
            {
                if (row.Cells[1].FormattedValue.ToString() == string.Empty)
                    row.Selected = true;
            }
            foreach (DataGridViewRow selectedRow in (IEnumerable)this.DGV_voucher.SelectedRows)
            {
                if (selectedRow.Index != this.DGV_voucher.Rows.Count - 1)
                    this.DGV_voucher.Rows.Remove(selectedRow);
            }
            (this.DGV_voucher.DataSource as DataTable).AcceptChanges();
            // Makes sure a blank row is available for writing. A table with a single row gets a
            // second one. If the second-to-last grid row already holds a product, another blank
            // row is appended.
            if (this.dt1.Rows.Count == 1)
                this.dt1.Rows.Add();
            if (this.DGV_voucher.Rows[this.DGV_voucher.Rows.Count - 2].Cells[1].FormattedValue.ToString() != string.Empty)
                this.dt1.Rows.Add();
            // Writing starts at Rows.Count - 2, which is the blank row ensured above. The loop
            // writes into dt1 by index and reads back through the grid at the same index, so it
            // relies on dt1 rows and grid rows staying aligned.
            int index1 = this.DGV_voucher.Rows.Count - 2;
            for (int index2 = 0; index2 < frmLoadStockGrp.dataGridView1.Rows.Count; ++index2)
            {
                // Only rows ticked in the picker's column 0 are copied. Each gets the code and
                // name from picker columns 1 and 2 and a quantity of "1".
                if (Convert.ToBoolean(frmLoadStockGrp.dataGridView1.Rows[index2].Cells[0].FormattedValue.ToString()))
                {
                    this.dt1.Rows[index1][1] = frmLoadStockGrp.dataGridView1.Rows[index2].Cells[1].FormattedValue.ToString();
                    this.dt1.Rows[index1][2] = frmLoadStockGrp.dataGridView1.Rows[index2].Cells[2].FormattedValue.ToString();
                    this.dt1.Rows[index1][4] = "1";
                    // Fills unit columns 3 to 6 of the same grid row from the product's unit data,
                    // based on the code and the quantity just set.
                    this.str.FNgetPrdUnits(this.DGV_voucher.Rows[index1].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[index1].Cells[4].FormattedValue.ToString(), this.DGV_voucher, index1, 3, 4, 5, 6, 1);
                    // Index 0 of the default-price combo leaves column 7 alone. Any other index n
                    // reads price column n - 1. Example: index 2 takes column 1 of the first row
                    // returned for the product.
                    if (this.cmbDefultPrice.SelectedIndex != 0)
                        this.DGV_voucher.Rows[index1].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.Rows[index1].Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
                    // Quantity and unit columns take their decimals from Point_DT column 19, and
                    // the price column from column 18.
                    this.Decimal_Point_AddGrp(4, 19, index1);
                    this.Decimal_Point_AddGrp(5, 19, index1);
                    this.Decimal_Point_AddGrp(6, 19, index1);
                    this.Decimal_Point_AddGrp(7, 18, index1);
                    // Advances to the next grid row and appends a blank row, so the next picked
                    // item always has an empty row to land in.
                    ++index1;
                    this.dt1.Rows.Add();
                }
            }
            // After all inserts, the rows are renumbered, focus returns to the grid and
            // call_balance runs once for the whole batch.
            this.row_num(this.DGV_voucher);
            this.DGV_voucher.Focus();
            this.call_balance();
        }
        #endregion

        #region دخول النافذة
        //====================================================================================================================
        //دخول النافذة
        //====================================================================================================================
        private void frmStockTransfer_Enter(object sender, EventArgs e)
        {
            // Re-fits grid column widths whenever the form gains focus.
            this.auto_size_col(this.DGV_voucher, 0);
        }
        #endregion

        #region اضافة مرفق
        //====================================================================================================================
        //اضافة مرفق
        //====================================================================================================================
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // A frozen document (the status text the message calls frozen) cannot take
            // attachments.
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The attachment dialog gets the document number, the fixed voucher kind "Strans"
                // and the internal ID from txtLastIntID.
                frmAddAttachToVoucher attachToVoucher = new frmAddAttachToVoucher();
                attachToVoucher.Doc = this.txtDoc.Text;
                attachToVoucher.Voucher = "Strans";
                attachToVoucher.VoucherID = this.txtLastIntID.Text;
                int num = (int)attachToVoucher.ShowDialog();
                // The attachment navigator is refreshed only when its tab is visible and the
                // dialog reports that an attachment was actually added.
                if (this.tabControl2.Visible && attachToVoucher.AttAppend)
                {
                    this.DocNovigatAttach.Doc = this.txtDoc.Text;
                    this.DocNovigatAttach.get_attachNovigate();
                }
            }
        }
        #endregion

        #region استدعاء المرفقات
        //====================================================================================================================
        //استدعاء المرفقات
        //====================================================================================================================
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the attachment list for the current document number. The dialog's caption
            // includes that number.
            int num = (int)new frmGetAttachVoucher()
            {
                doc = this.txtDoc.Text,
                lblVoucher = {
          Text = ("المرفقات الخاصة بالسند " + this.txtDoc.Text)
        }
            }.ShowDialog();
        }
        #endregion

        #region إعادة ترقيم وتسمية المستندات
        //====================================================================================================================
        // إعادة ترقيم وتسمية المستندات
        //====================================================================================================================
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Column 4 of the user's admin row marks read-only users. For them, renumbering is
            // refused before any other check.
            if (Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // An empty or whitespace-only document name stops the renumber and puts focus back
                // on the name box.
                if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    int num = (int)frmOK.get_Ok.ShowDialog();
                    this.txtDocName.Focus();
                }
                else
                {
                    // Options are saved before the start number is read, then the start number is
                    // reduced by one before being passed on. Example: a start number of 1 sends 0
                    // to sort_Strans_no.
                    this.set_optons();
                    int Sno = Convert.ToInt32(this.txtStartNo.Text) - 1;
                    // Renumbering is refused while the recycle bin returned by book.recycle() has
                    // any rows.
                    if (this.book.recycle().Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        int num = (int)frmOK.get_Ok.ShowDialog();
                    }
                    else
                    {
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        int num = (int)frmTowBtn.get_TowBtn.ShowDialog();
                        // Only an explicit confirmation renumbers the book. After success,
                        // btnReload is clicked so the form shows the new numbers.
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            this.acc.sort_Strans_no(Convert.ToInt32(this.txtBookNo.Text), Sno);
                            frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                            frmOK.get_Ok.lblText.ForeColor = Color.Black;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                            int num1 = (int)frmOK.get_Ok.ShowDialog();
                            this.btnReload.PerformClick();
                        }
                    }
                }
            }
        }
        #endregion

        #region التأكد من تسلسل الدفتر
        //====================================================================================================================
        //التأكد من تسلسل الدفتر
        //====================================================================================================================
        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // Exits silently if no documents are loaded, the sequence check returns no rows, or
            // its first value is empty. In those cases no message is shown at all.
            if (this.dt.Rows.Count == 0 || this.acc.chck_Strans_sort(this.txtBookNo.Text).Rows.Count == 0 || this.acc.chck_Strans_sort(this.txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;
            int num = 0;
            // The sequence counts as sound only when the first two columns of the check result are
            // equal as 64-bit integers. The check query is run again for each value read.
            if (Convert.ToInt64(this.acc.chck_Strans_sort(this.txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(this.acc.chck_Strans_sort(this.txtBookNo.Text).Rows[0][1].ToString()))
                num = 1;
            if (num == 1)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num1 = (int)frmOK.get_Ok.ShowDialog();
            }
            // The flag makes the outcomes exclusive: the "unsound" message returns here, and the
            // "sound" message below is shown only when num stayed 0.
            if (num != 0)
                return;
            frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
            int num2 = (int)frmOK.get_Ok.ShowDialog();
        }
        #endregion

        #region حذف الأمر الحالي
        //====================================================================================================================
        //حذف الأمر الحالي
        //====================================================================================================================
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion checks run in a fixed order: the command gate, read-only users, a
            // reservation by another machine, checked documents without column 6 permission, and
            // frozen status. The first one that fails shows its message and stops.
            if (this.gen.UserCmdMsg("20", 4))
                return;
            if (Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (this.gen.ChkDocRes(this.txtLastIntID.Text, "STransfer").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + this.gen.ChkDocRes(this.txtLastIntID.Text, "STransfer").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && this.chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // A posted document only gets a warning here. The flow still continues to the
                // delete confirmation.
                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    int num = (int)frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الأمر الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num1 = (int)frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    return;
                // The document is flagged as deleted, its header and entry details are moved to
                // the recycle bin, and both are set to not posted, so nothing deleted stays
                // posted.
                this.gen.setDocDeleted(this.txtDoc.Text, true);
                this.acc.sent_Strans_no_to_recycle(this.txtDoc.Text);
                this.acc.sent_ent_detles_to_recycle(this.txtDoc.Text);
                this.acc.post_STransfer_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
                // Steps back one document. txtPosition shows the 1-based form: deleting at
                // position 3 gives position 2 and the text "3".
                --this.position;
                this.txtPosition.Text = (this.position + 1).ToString();
                // All balances are recomputed, and this.dt is reloaded for the book, before the
                // navigation buttons are set from its row count.
                this.gen.update_all_balance();
                this.dt = this.acc.get_last_STransferNo(Convert.ToInt32(this.txtBookNo.Text));
                if (this.gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                else
                    frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;
                // When no earlier document remains, the position text is clamped to "1" and the
                // buttons that need a loaded document are turned off.
                if (Convert.ToInt32(this.txtPosition.Text) <= 0)
                {
                    this.txtPosition.Text = "1";
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnPrint.Enabled = false;
                    this.btnDuplicatVocher.Enabled = false;
                    this.btnExportToExel.Enabled = false;
                }
                if (this.position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(this.txtPosition.Text) <= this.dt.Rows.Count - 1)
                {
                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }
                if (this.position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
                // Reloads the header and details for display. A failure, such as an empty book, is
                // ignored and leaves the form as it is.
                try
                {
                    this.get_last_pruch_no();
                    this.get_last_pruch_deteles();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region حذف جميع الأوامر
        //====================================================================================================================
        //حذف جميع الأوامر
        //====================================================================================================================
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Uses the same command gate and read-only check as single delete. The deletion itself
            // is done by the group dialog.
            if (this.gen.UserCmdMsg("20", 4))
                return;
            if (Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num1 = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // An empty book ends the handler with no message. Otherwise the count label gets
                // column 0 of the last row returned for the book.
                DataTable transferNoAndEntCount = this.acc.get_last_STransferNo(Convert.ToInt32(this.txtBookNo.Text));
                if (transferNoAndEntCount.Rows.Count == 0)
                    return;
                ALTENIX.PL.Voucher.frmDeleteGroup frmDeleteGroup = new ALTENIX.PL.Voucher.frmDeleteGroup()
                {
                    lblFrom1 = {
            Text = this.txtStartNo.Text
          },
                    lblEntCount = {
            Text = transferNoAndEntCount.Rows[transferNoAndEntCount.Rows.Count - 1][0].ToString()
          },
                    txtBookNo = {
            Text = this.txtBookNo.Text
          },
                    lblVoucher = {
            Text = "حذف جماعي لأوامر المناقلة"
          },
                    voucher = "Strans",
                    chkAll = {
            Text = "حذف كامل الدفتر"
          }
                };
                int num2 = (int)frmDeleteGroup.ShowDialog();
                // Balances are recomputed and the form reloaded only when the dialog reports a
                // confirmed run.
                if (frmDeleteGroup.select != 1)
                    return;
                this.gen.update_all_balance();
                this.btnReload.PerformClick();
            }
        }
        #endregion

        #region ترحيل جميع الأوامر
        //====================================================================================================================
        //ترحيل جميع الأوامر
        //====================================================================================================================
        private void btnPost_Click(object sender, EventArgs e)
        {
            // Bulk posting requires that the user is not read-only (column 4) and has the posting
            // right (column 5). This is the same right that chk_date_validate checks.
            if (Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num1 = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num2 = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable transferNoAndEntCount = this.acc.get_last_STransferNo(Convert.ToInt32(this.txtBookNo.Text));
                if (transferNoAndEntCount.Rows.Count == 0)
                    return;
                ALTENIX.PL.frmPostEnt frmPostEnt = new ALTENIX.PL.frmPostEnt();
                frmPostEnt.lblFrom1.Text = this.txtStartNo.Text;
                frmPostEnt.lblEntCount.Text = transferNoAndEntCount.Rows[transferNoAndEntCount.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = this.txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "ترحيل جماعي لأوامر المناقلة";
                frmPostEnt.voucher = "Strans";
                frmPostEnt.chkAll.Text = "ترحيل كامل الدفتر";
                // The same dialog serves both bulk actions. act selects the operation, and the
                // caller only refreshes balances and reloads afterwards.
                frmPostEnt.act = "post";
                int num3 = (int)frmPostEnt.ShowDialog();
                if (frmPostEnt.select != 1)
                    return;
                this.gen.update_all_balance();
                this.btnReload.PerformClick();
            }
        }
        #endregion

        #region إلغاء ترحيل جميع الأوامر
        //====================================================================================================================
        //إلغاء ترحيل جميع الأوامر
        //====================================================================================================================
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            // Bulk unposting needs column 3 of the user's admin row instead of the posting right.
            if (Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num1 = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(this.gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num2 = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                DataTable transferNoAndEntCount = this.acc.get_last_STransferNo(Convert.ToInt32(this.txtBookNo.Text));
                if (transferNoAndEntCount.Rows.Count == 0)
                    return;
                ALTENIX.PL.frmPostEnt frmPostEnt = new ALTENIX.PL.frmPostEnt();
                frmPostEnt.lblFrom1.Text = this.txtStartNo.Text;
                frmPostEnt.lblEntCount.Text = transferNoAndEntCount.Rows[transferNoAndEntCount.Rows.Count - 1][0].ToString();
                frmPostEnt.txtBookNo.Text = this.txtBookNo.Text;
                frmPostEnt.lblVoucher.Text = "الغاء ترحيل جماعي لأوامر المناقلة";
                frmPostEnt.voucher = "Strans";
                frmPostEnt.chkAll.Text = "الغاء ترحيل كامل الدفتر";
                // act "unpost" runs the same dialog in reverse. The label texts are the only other
                // difference from the posting call.
                frmPostEnt.act = "unpost";
                int num3 = (int)frmPostEnt.ShowDialog();
                if (frmPostEnt.select != 1)
                    return;
                this.gen.update_all_balance();
                this.btnReload.PerformClick();
            }
        }
        #endregion

        #region استدعاء كشف الحساب
        //====================================================================================================================
        //استدعاء كشف الحساب
        //====================================================================================================================
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region طباعة الأمر الحالي
        //====================================================================================================================
        //طباعة الأمر الحالي
        //====================================================================================================================
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Frozen documents cannot be printed.
            if (this.lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Marks this as a single print, not a group print, before the printer dialog.
                // callPrint can also be called from outside this form, so these fields are set
                // here first.
                this.printGroup = false;
                this.PrintMode = "print";
                int num = (int)frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select != 1)
                    return;
                this.callPrint();
            }
        }
        #endregion

        #region استدعاء أسلوب طباعة الأمر الحالي
        //====================================================================================================================
        //استدعاء أسلوب طباعة الأمر الحالي
        //====================================================================================================================
        public void callPrint()
        {
            // When column 2 of the admin options is false, documents with the not-posted status
            // are refused for printing.
            if (!Convert.ToBoolean(this.gen.get_admin_option().Rows[0][2].ToString()) && this.lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                int num = (int)frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(this.gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // The worker is started before the loading dialog opens. Its DoWork marshals back
                // to the UI thread with Invoke, which waits until the dialog's modal loop services
                // the call.
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += new DoWorkEventHandler(this.Print_DoWork);
                backgroundWorker.RunWorkerAsync();
                // Visible is set to false first because ShowDialog throws when the form is already
                // visible. The dialog stays open until Print_DoWork closes it.
                frmLoading1.get_loading.Visible = false;
                int num = (int)frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                // Any exception from FastReport printing ends in a single "report file could not
                // be opened" message.
                try
                {
                    this.PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    int num = (int)frmOK.get_Ok.ShowDialog();
                }
            }
        }
        #endregion
        /// <summary>
        /// Runs on the worker thread but does all its work inside Invoke, so print and its message
        /// boxes run on the UI thread.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // Any exception from print ends in the same report-file message as the
                    // FastReport path.
                    this.print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    int num = (int)frmOK.get_Ok.ShowDialog();
                }
                // Closing the loading dialog after print, whether it succeeded or failed, ends the
                // modal wait in callPrint.
                frmLoading1.get_loading.Close();
            }));
        }
    }
}
