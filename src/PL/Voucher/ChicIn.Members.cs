/*
 * Runs the cheque-in voucher form's edit and browse states, its posting checks, its per-book
 * options, its printing and its New, Edit and Save handlers. New and Edit both end in enable_btn,
 * which reserves the document for this machine and unlocks entry; Disable_btn releases the
 * reservation and returns the form to browse mode. Posting goes through post_voucher, which asks
 * for confirmation and then runs chk_date_validate before it marks the voucher's header and lines.
 * Save checks the licence, the name and the bank, and warns on a duplicate cheque number.
 * call_save then runs save on the UI thread behind the loading dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// The members of the cheque-in voucher, as on the cheque-out voucher (ChicOut): the column
    /// names of the tables it reads by position, the
    /// edit/browse button states, the book options, posting, and the New / Edit / Save handlers.
    /// </summary>
    public partial class ChicIn
    {
        // Columns of the tables read by position.
        enum PRM_ChartOfAccounts_ALTENIX2014 { read_only = 4 }                        // chech_admin_user
        enum PRM_CheckInBook { chk_no = 0, row_pos = 7 }                                // get_last_ChecueINNo_no
        enum POINT { Digits_NO = 18 }                                                 // get_owner
        /// <summary>
        /// Each value is a column index, cast to int when a DataRow is indexed. For example,
        /// (int)BRANCH.Date is 1 and (int)BRANCH.ENDDATE is 2, the start and end of the financial
        /// period in the first row of get_co_name.
        /// </summary>
        enum BRANCH { Date = 1, ENDDATE = 2 }                                         // get_co_name
        enum Pbl_admin_ALTENIX2014 { Option = 0 }                                     // get_admin_option rows
        enum PBL_admin_optoin_ALTENIX2014 { Prn_trans = 2 }                           // get_admin_option columns
        enum PRG { CheqIN = 6 }                                                       // get_report rows
        enum rep { path = 1 }                                                         // get_report columns
        enum clr_acc { from_acc = 2 }                                                 // the lines grid

        /// <summary>
        /// Switches to edit mode. It reserves the document under txtLastIntID and "ChicIn" through
        /// gen.DocRes(true), and shows this machine's name in lblRes. Another machine's
        /// btnEdit_Click then finds the reservation through ChkDocRes and refuses. Navigation,
        /// posting, printing, deleting and the book button are switched off, so a half-entered
        /// voucher cannot be left or posted. Entry fields and row tools are switched on, and the
        /// status shows unposted.
        /// </summary>
        private void enable_btn()
        {
            // Editing always starts on the first tab, where txtAmount receives focus at the end.
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            // Balances are refreshed only when MultiIssue is false.
            if (!MultiIssue)
                gen.update_all_balance();
            lblRes.Visible = true;
            btnInsertOp.Enabled = false;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // The key here must match the one btnEdit_Click checks with ChkDocRes, or the
            // reservation would not block a second editor.
            gen.DocRes(txtLastIntID.Text, "ChicIn", true);
            BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage3.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
            btnFreez.Enabled = false;
            btnDeleteAll.Enabled = false;
            btnSort.Enabled = false;
            btnChkSort.Enabled = false;
            btnPost.Enabled = false;
            btnUnPostAll.Enabled = false;
            btnPrintGroup.Enabled = false;
            btnExportToExel.Enabled = false;
            btnAddAttach.Enabled = true;
            btnPrint.Enabled = false;
            txtBankName.Enabled = true;
            btnDuplicatVocher.Enabled = false;
            btnEdit.Enabled = false;
            txtEntNo.Enabled = true;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            btnAddNewRow.Enabled = true;
            btnDelRow.Enabled = true;
            btnEmportFromExel.Enabled = true;
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            txtAmount.Enabled = true;
            txtBankID.Enabled = true;
            txtChecqueNo.Enabled = true;
            txtdeteles.Enabled = true;
            dtpChecqueDate.Enabled = true;
            btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true;
            btnMoveDown.Enabled = true;
            btnMoveUp.Enabled = true;
            btnBook.Enabled = false;
            rdbChecque.Enabled = true;
            rdbDaman.Enabled = true;
            txtPosition.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;
            btnDuplicateAll.Enabled = true;
            btnInsertTax.Enabled = true;
            btnReturnAmount.Enabled = true;
            btnIssueMultiChic.Enabled = false;
            txtAmount.Focus();
        }

        /// <summary>
        /// Returns to browse mode, with most controls in the opposite state to enable_btn. It
        /// releases the reservation with gen.DocRes(false), and hands the document code, the date
        /// and the ChkPeriod state to gen.DocPeriodAcive. A control added to one of these two
        /// methods needs its counterpart in the other.
        /// </summary>
        private void Disable_btn()
        {
            if (!MultiIssue)
                gen.update_all_balance();
            lblRes.Visible = false;
            btnInsertOp.Enabled = true;
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
            gen.DocRes(txtLastIntID.Text, "ChicIn", false);
            BackColor = SystemColors.ButtonFace;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            btnFreez.Enabled = true;
            btnDeleteAll.Enabled = true;
            btnSort.Enabled = true;
            btnChkSort.Enabled = true;
            btnPost.Enabled = true;
            btnUnPostAll.Enabled = true;
            btnPrintGroup.Enabled = true;
            btnExportToExel.Enabled = true;
            btnPrint.Enabled = true;
            txtBankName.Enabled = false;
            btnDuplicatVocher.Enabled = true;
            btnEdit.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            btnAddNewRow.Enabled = false;
            btnDelRow.Enabled = false;
            btnEmportFromExel.Enabled = false;
            btnSave.Enabled = false;
            txtAmount.Enabled = false;
            txtBankID.Enabled = false;
            txtChecqueNo.Enabled = false;
            txtdeteles.Enabled = false;
            dtpChecqueDate.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false;
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnBook.Enabled = true;
            rdbChecque.Enabled = false;
            rdbDaman.Enabled = false;
            txtPosition.Enabled = true;
            btnDuplicateAll.Enabled = false;
            btnInsertTax.Enabled = false;
            btnReturnAmount.Enabled = false;
            btnIssueMultiChic.Enabled = true;
        }

        /// <summary>The cheque amount less the lines' amounts: 0 when balanced.</summary>
        private double check_balance()
        {
            // Example: an amount of 1000 with lines of 600 and 400 gives 0, and with the 600 line
            // alone it gives 400. Cells whose formatted text is blank are skipped.
            double balance = 0;
            try
            {
                double total = dataGridView1.Rows.Cast<DataGridViewRow>()
                    .Where(row => row.Cells[1].FormattedValue.ToString() != string.Empty)
                    .Sum(row => Convert.ToDouble(row.Cells[1].FormattedValue));
                balance = Convert.ToDouble(txtAmount.Text) - total;
            }
            catch { }
            return balance;
        }

        /// <summary>1 blocks posting: no posting right, or a past date / a date outside the period refused.</summary>
        int chk_date_validate()
        {
            // Column 5 of the current user's row must be true. Otherwise the error shows and 1 is
            // returned before any date question is asked.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            bool past = false, outside = false;
            // Compares against midnight today, made by round-tripping today's short date string.
            // Any earlier day counts as past, and today at any time does not.
            if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                // Any answer other than 1 from the two-button dialog cancels posting.
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                past = true;
            }
            // The period's bounds come from columns 1 and 2 of the first get_co_name row. A date
            // on either bound is accepted.
            if (dtpDate.Value < Convert.ToDateTime(gen.get_co_name().Rows[0][(int)BRANCH.Date].ToString()) ||
                dtpDate.Value > Convert.ToDateTime(gen.get_co_name().Rows[0][(int)BRANCH.ENDDATE].ToString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                outside = true;
            }
            // Confirming is not enough. Unless column 1 of the first get_admin_option row is true,
            // a past or out-of-period date is refused after confirmation. Example: date yesterday,
            // the user confirms, the flag is false, and the method returns 1.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (past || outside))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            // 0 lets post_voucher change the status.
            return 0;
        }

        /// <summary>
        /// On a yes, runs chk_date_validate, and if that passes marks both the lines and the header
        /// posted by the txtDoc code. Any other answer marks both unposted, so declining also
        /// un-posts a posted voucher.
        /// </summary>
        private void post_voucher()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل السند رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // A refusal returns before any status write, leaving both records as they were.
                if (chk_date_validate() == 1) return;
                // Lines and header always receive the same status text in the same order in both
                // branches, so they are never left disagreeing.
                acc.post_checqueIn_deteles(txtDoc.Text, "مرحل");
                acc.post_chequeIn_no(txtDoc.Text, "مرحل");
                lblPost.Text = "مرحل"; lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                acc.post_checqueIn_deteles(txtDoc.Text, "غير مرحل");
                acc.post_chequeIn_no(txtDoc.Text, "غير مرحل");
                lblPost.Text = "غير مرحل"; lblPost.BackColor = Color.Yellow;
            }
        }

        // The grid: 5 the customer's bank, 6/7 cost centre, 8 project, 9 reference, 10 tax type,
        // 11 item type, 12 origin, 13 tax number.
        void read_col_option()
        {
            // The sense is inverted for project and cost centre: checking those boxes hides the
            // columns, while every other box shows its column when checked. The indexes follow the
            // grid's column order.
            dataGridView1.Columns[8].Visible = !chkPrj.Checked;
            dataGridView1.Columns[6].Visible = !chkCost.Checked;
            dataGridView1.Columns[7].Visible = !chkCost.Checked;
            dataGridView1.Columns[9].Visible = chkDoc.Checked;
            dataGridView1.Columns[10].Visible = chkTaxType.Checked;
            dataGridView1.Columns[11].Visible = chkPrdType.Checked;
            dataGridView1.Columns[12].Visible = chkLoc.Checked;
            dataGridView1.Columns[13].Visible = chkTaxNo.Checked;
        }

        void read_option()
        {
            // Reads the option row of the book in txtBookNo by position, columns 0 to 19.
            DataTable set_tab = set.get_checque_in_option(txtBookNo.Text);
            // A missing row or a non-boolean value stops the reads at that column. Later controls
            // then keep their previous values.
            try
            {
                txtDocName.Text = set_tab.Rows[0][0].ToString();
                chkCost.Checked = Convert.ToBoolean(set_tab.Rows[0][1].ToString());
                chkPrj.Checked = Convert.ToBoolean(set_tab.Rows[0][2].ToString());
                chkDoc.Checked = Convert.ToBoolean(set_tab.Rows[0][3].ToString());
                chkImagePrint.Checked = Convert.ToBoolean(set_tab.Rows[0][4].ToString());
                chkGetDeteles.Checked = Convert.ToBoolean(set_tab.Rows[0][5].ToString());
                btnSelectReport.Text = set_tab.Rows[0][6].ToString();
                chkExe.Checked = Convert.ToBoolean(set_tab.Rows[0][7].ToString());
                chkMultiChic.Checked = Convert.ToBoolean(set_tab.Rows[0][8].ToString());
                txtTaxID.Text = set_tab.Rows[0][9].ToString();
                txtTaxName.Text = set_tab.Rows[0][10].ToString();
                txtTax.Text = set_tab.Rows[0][11].ToString();
                chkTaxType.Checked = Convert.ToBoolean(set_tab.Rows[0][12].ToString());
                chkPrdType.Checked = Convert.ToBoolean(set_tab.Rows[0][13].ToString());
                chkLoc.Checked = Convert.ToBoolean(set_tab.Rows[0][14].ToString());
                chkTaxNo.Checked = Convert.ToBoolean(set_tab.Rows[0][15].ToString());
                chkAddTax.Checked = Convert.ToBoolean(set_tab.Rows[0][16].ToString());
                chkPrintStatement.Checked = Convert.ToBoolean(set_tab.Rows[0][17].ToString());
                chkTablePrint.Checked = Convert.ToBoolean(set_tab.Rows[0][18].ToString());
                chkEnglish.Checked = Convert.ToBoolean(set_tab.Rows[0][19].ToString());
            }
            catch { }
            // A blank or absent name falls back to a default, so btnNew_Click and btnSave_Click do
            // not reject it.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                txtDocName.Text = "ش/قبض";
        }

        void set_optons()
        {
            // Writes the current options for the book in txtBookNo. The first three flags go as
            // their string form and the rest as bools.
            set.updat_checque_in_option(txtBookNo.Text, txtDocName.Text, Convert.ToString(chkCost.Checked), Convert.ToString(chkPrj.Checked),
                Convert.ToString(chkDoc.Checked), chkImagePrint.Checked, chkGetDeteles.Checked, btnSelectReport.Text, chkExe.Checked,
                chkMultiChic.Checked, txtTaxID.Text, txtTax.Text, chkTaxType.Checked, chkPrdType.Checked, chkLoc.Checked,
                chkTaxNo.Checked, chkAddTax.Checked, chkPrintStatement.Checked, chkTablePrint.Checked, chkEnglish.Checked);
        }

        /// <summary>
        /// Prints the voucher through the FastReport file set for "ChequeIn" and its book: one row
        /// per line of the grid (its columns under their header text) with the header fields.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable table = new DataTable();
            // The nine header columns come first, so positions 0 to 8 below can be filled by
            // index. Grid columns are then added by header text, and a header already present is
            // not added twice.
            foreach (string c in new string[] { "المستند Document", "رقم السند No", "التاريخ Date", "رقم الشيك Cheque No", "تاريخ الشيك Cheque Date", "البنك Bank", "المبلغ Amount", "المبلغ كتابة Amount in words", "البيان Remarks" })
                table.Columns.Add(c);
            foreach (DataGridViewColumn col in dataGridView1.Columns)
                if (!table.Columns.Contains(col.HeaderText)) table.Columns.Add(col.HeaderText);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The grid's blank entry row is left out of the printed data.
                if (row.IsNewRow) continue;
                DataRow r = table.NewRow();
                // The header fields are repeated on every row, so the report can show them from
                // any detail row.
                r[0] = txtDoc.Text; r[1] = txtEntNo.Text; r[2] = dtpDate.Value.ToShortDateString();
                r[3] = txtChecqueNo.Text; r[4] = dtpChecqueDate.Value.ToShortDateString(); r[5] = txtBankName.Text;
                r[6] = txtAmount.Text; r[7] = txtArabicWord.Text; r[8] = txtRemarks.Text;
                // Cells are written by header text. Two grid columns with the same header share
                // one table column, and the later one's value remains.
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                    r[col.HeaderText] = row.Cells[col.Index].FormattedValue.ToString();
                table.Rows.Add(r);
            }
            FastReport.Report report = new FastReport.Report();
            // The report file name is the first cell returned for "ChequeIn" and this book, looked
            // up under the FastReport folder of the application's base directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("ChequeIn", txtBookNo.Text).Rows[0][0].ToString());
            // The report file must refer to its data source by this name.
            report.RegisterData(table, "ALTENIX");
            report.PrintSettings.ShowDialog = false;
            // PrintMode is compared against "print" and "prevew" exactly as spelled. Any other
            // value builds the table and then does nothing with it.
            if (PrintMode == "print")
            {
                // The copy count is parsed from the printer dialog's text box, so that text must
                // be an integer.
                report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                report.PrintSettings.ShowDialog = true;
                report.Preview = frm.preview1;
                report.Prepare();
                report.ShowPrepared();
                frm.Show();
            }
        }

        /// <summary>
        /// Starts a new voucher. After the permission and name checks it works out the next number
        /// and inserts the header row at once as unposted. It then binds the lines table padded
        /// with ten blank rows and enters edit mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // A true result from UserCmdMsg for command "29", action 2, stops here.
            if (gen.UserCmdMsg("29", 2)) return;
            // Column 4 of the user's row set true means read-only, so no voucher may be created.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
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
                return;
            }
            // When the flag in column 12 of Point_DT is true, the voucher date is reset to now.
            if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;
            edit = 1;
            txtRemarks.Clear();
            txtAmount.Clear();
            txtBankID.Clear();
            txtBankName.Clear();
            if (!chkGetDeteles.Checked)
                txtdeteles.Clear();
            txtChecqueNo.Clear();
            rdbChecque.Checked = true;
            // The new internal id keys the header insert, the lines query and the reservation made
            // in enable_btn.
            txtLastIntID.Text = acc.get_last_cecqueINID().Rows[0][0].ToString();
            // A value other than 1 from get_checque_no is taken as the next number. A 1 means
            // numbering starts at txtStartNo. Example: a result of 37 gives 37, and a result of 1
            // with start 500 gives 500.
            if (Convert.ToInt32(acc.get_checque_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                txtEntNo.Text = acc.get_checque_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                txtEntNo.Text = txtStartNo.Text;
            // When e-invoicing numbers documents from one, its serial for this internal id
            // replaces the book number.
            if (Einvoice.IsDocStartFromOne())
                txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
            // The document code joins the name, the book and the number. Example: name "X", book
            // 3, number 12 gives "X3/12". This code later keys posting, duplicate checks and
            // printing.
            txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
            lblPost.Text = "غير مرحل";
            // The header is stored before any line is entered, with the "no" flag and the unposted
            // status just set.
            acc.add_checqueINNo_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text, txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(txtLastIntID.Text), txtBookName.Text, txtStartNo.Text);
            ChkPeriod.Checked = false;
            chkChecked.Checked = false;
            // Rows.Clear throws while the grid is still data-bound. The exception is absorbed, and
            // unbinding happens next.
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch { }
            dataGridView1.DataSource = null;
            dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            dt1 = acc.get_last_checquIn_deteles(txtLastIntID.Text);
            // Ten blank rows give the user room to enter lines in the bound table.
            for (var i = 0; i < 10; i++)
                dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            write();
            // txtPosition is the row count from get_last_ChecueINNo_no, or "1" when there are
            // none, and position is that value minus one. Example: 8 rows give "8" and 7.
            txtPosition.Text = dt.Rows.Count > 0 ? dt.Rows.Count.ToString() : "1";
            position = Convert.ToInt32(txtPosition.Text) - 1;
            call_balance();
            // Comes last, so the reservation uses the id just placed in txtLastIntID.
            enable_btn();
        }

        /// <summary>
        /// Refuses in this order: command permission, the e-invoice lock, read-only, a reservation
        /// by another machine, frozen status, an executed cheque, and an audited voucher without
        /// the right. A posted voucher must then be un-posted, with confirmation and the right,
        /// before edit mode starts.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("29", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][(int)PRM_ChartOfAccounts_ALTENIX2014.read_only].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A reservation row means another machine is editing, and its first column names that
            // machine in the message.
            if (gen.ChkDocRes(txtLastIntID.Text, "ChicIn").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "ChicIn").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 2 of the first getCheqToExcute row holding the executed status blocks
            // editing.
            if (rec.getCheqToExcute(txtDoc.Text).Rows.Count > 0 && rec.getCheqToExcute(txtDoc.Text).Rows[0][2].ToString() == "حصّل")
            {
                frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً\nCheque Exeucted Currently";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Column 6 of the user's row must be true to edit a voucher whose checked box is
            // ticked.
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // A posted voucher cannot be edited in place. Un-posting needs confirmation first, and
            // only then is the right in column 3 of the user's row checked.
            if (lblPost.Text == "مرحل")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return;
                if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                // Both lines and header are un-posted before editing, as post_voucher does on a
                // no.
                acc.post_checqueIn_deteles(txtDoc.Text, "غير مرحل");
                acc.post_chequeIn_no(txtDoc.Text, "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
            }
            // A grid holding only its entry row gets ten blank rows appended to dt1 and bound
            // again.
            if (dataGridView1.Rows.Count <= 1)
            {
                for (var i = 0; i < 10; i++)
                    dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
            }
            dt = acc.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            edit = 1;
            write();
            enable_btn();
        }

        /// <summary>
        /// Saving goes ahead only when the licence allows the date and the feature, the name is not
        /// blank and a bank is chosen. A matching cheque number then asks for confirmation before
        /// call_save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var Dongle = new DonglePermmision();
            // A true result from chk_OP_Count returns without any message from this method.
            if (Dongle.chk_OP_Count(dtpDate.Value)) return;
            // The licence message appears only when Acc is false and trial is true, and every
            // other combination goes on to the next checks.
            if (Dongle.Acc() == false && Dongle.trial())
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
            else if (string.IsNullOrEmpty(txtBankID.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم البنك";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtBankID.Focus();
            }
            else
            {
                // Any returned row gives the cheque number, document and cheque date from its
                // columns 0 to 2 for the warning. A refusal stops the save.
                DataTable dup = rec.ChicChequeNODuplicate(txtChecqueNo.Text, txtDoc.Text);
                if (dup.Rows.Count > 0)
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "رقم الشيك " + dup.Rows[0][0].ToString() + " موجود بالسند " + dup.Rows[0][1].ToString() + "  تاريخ الشيك " + dup.Rows[0][2].ToString() + " متابعة ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return;
                }
                call_save();
            }
        }

        /// <summary>Saves on the loading dialog's message loop, then offers printing a posted voucher.</summary>
        public void call_save()
        {
            // DoWork only marshals save back onto the UI thread with Invoke. The call is carried
            // out while ShowDialog below pumps messages, so the loading dialog stays up during the
            // save.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += worker_DoWork;
            bgw.RunWorkerAsync();
            // ShowDialog throws on a form that is already visible, so it is hidden first.
            frmLoading1.get_loading.Visible = false;
            // Blocks until the loading dialog is closed. The error branch of worker_DoWork closes
            // it on failure.
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            // Printing is offered only when the flag in column 14 of Point_DT is true and the
            // voucher is posted after the save. Choosing 1 in the printer dialog prints.
            if (Convert.ToBoolean(Point_DT.Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                PrintMode = "print";
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }
        }

        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(delegate
            {
                frmLoading1.get_loading.Update();
                // Any exception from save closes the loading dialog first, so the error dialog is
                // not hidden behind it, and then shows the exception's message.
                try { save(); }
                catch (Exception ex)
                {
                    if (frmLoading1.get_loading.Visible) frmLoading1.get_loading.Close();
                    Cursor.Current = Cursors.Default;
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // The column sums are recalculated each time the grid's menu opens, through a new Gen
            // instance.
            new Gen().col_sum(dataGridView1);
        }
    }
}
