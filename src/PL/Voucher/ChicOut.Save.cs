/*
 * The partial form class saves, posts and edits an outgoing cheque voucher held in dataGridView1.
 * save rewrites the document: it deletes the stored detail rows, writes a debit line per grid row
 * and bank credit lines, validates the rows, and checks that they balance against txtAmount. It
 * then asks post_voucher to post, and post_voucher runs chk_date_validate first. The shared flags
 * edit, number and lblPost.Text steer the flow: edit gates every grid editing handler, and
 * lblPost.Text is written into the stored header. The grid event handlers fill account, cost
 * centre, project and tax cells from picker dialogs, and they blank any code not found in the main
 * form's cached tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Account;
using ALTENIX.PL.Voucher;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Threading;
using System.Linq;
namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : Form
    {
        //حفظ السند
        #region Save Function
        public void save()
        {
            // Read before the delete and rewrite below, so this value still belongs to the
            // document as it was. It is used only at the end, where gen.updateJournalOP receives
            // it after a successful post with chkExe checked.
            string ENTregestydataset = "";
            if(!MultiIssue && chkExe.Checked)
            {
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                    ENTregestydataset = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            }
            string tax_type_= ""; 
            string y = ""; string opRef = "";
            DateTime CheckqueDate = DateTime.Now;
            int entered = 0, enteredRow = 0;
            string CheckqueSattuse = "", CheckqueSattuse1 = "";           
            int number = 0, number2 = 0, number3 = 0;
                int number4=0;
            string details, Chic_Type = "", itemOrigin="";
            // When neither radio button is checked, Chic_Type stays empty and is stored that way.
            if (rdbChecque.Checked) Chic_Type = "شيك سداد";
            if (rdbDaman.Checked) Chic_Type = "شيك ضمان";           
            // chkExe decides two things for every detail line: the status text and the line date.
            // When it is checked, lines use the cheque date and one status. Otherwise they use the
            // voucher date dtpDate and the other status.
            if (chkExe.Checked)
            {
                CheckqueSattuse = "حصّل"; CheckqueSattuse1 = "حصّل";
                CheckqueDate = dtpChecqueDate.Value;
            }
            else { CheckqueSattuse = "معلق"; CheckqueSattuse1 = "معلق"; CheckqueDate = dtpDate.Value; }
            // y is the operation reference for the document when one already exists. A new
            // document takes the first cell returned by get_last_op instead.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                y = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                y = set1.get_last_op().Rows[0][0].ToString();
            // Deleting first and then re-adding all lines makes save work as an update. Calling it
            // twice leaves one set of rows, not two.
            acc.delete_checqueOut_for_update(Convert.ToString(txtLastIntID.Text));
            // The header is stored with flag "1" during the rewrite. The same call is repeated
            // with "0" only after a successful post, or always on the MultiIssue path.
            acc.update_chequeOut_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text,
            txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "1");

            // Every row loop here stops before the grid's last row, except the account count
            // further down. The progress maximum and the label use the same Rows.Count - 1.
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            // entered counts rows with an account code in column 2, and enteredRow keeps the last
            // one. With codes in rows 0 and 2, entered is 2 and enteredRow is 2.
            for (int s = 0; s < dataGridView1.Rows.Count - 1; s++)
            {
                if (dataGridView1.Rows[s].Cells[2].FormattedValue.ToString() != string.Empty)
                { entered++; enteredRow = s; }
            }

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // A row with an empty reference cell 8 gets a default built from the document
                // number and the voucher year. For example, document 15 dated in 2023 gives
                // "15-2023".
                if (dataGridView1.Rows[i].Cells[8].FormattedValue.ToString() == string.Empty)
                {
                    opRef = txtDoc.Text + '-' + Convert.ToDateTime(dtpDate.Value).Year.ToString();
                }
                else
                    opRef = dataGridView1.Rows[i].Cells[8].FormattedValue.ToString();
                // Only the two listed type texts are turned into "1" and "2". Any other text in
                // cell 10, including empty, is passed on unchanged.
                tax_type_ = dataGridView1.Rows[i].Cells[10].FormattedValue.ToString();
                if (tax_type_ == "سلعة") tax_type_ = "1";
                if (tax_type_ == "خدمة") tax_type_ = "2";
                // Reset for each row so that a row whose origin lookup finds nothing does not
                // inherit the previous row's origin.
                itemOrigin = "";
                if (tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString()).Rows.Count > 0)
                    itemOrigin = tax.get_item_orgin_inEnt(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString()).Rows[0][0].ToString();

                try
                {
                    // A line is written only when both cell 1 (amount) and cell 0 hold text. Rows
                    // missing either are skipped here, and the validation loop below reports them.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty &&
                        dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    {
                        details = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                        if (details == string.Empty) details = txtdeteles.Text; details.Trim();
                        if (details == string.Empty) details = txtdeteles.Text; details.Trim();
                        // Debit line: the row's account in cell 2 is charged with the amount in
                        // cell 1 and a credit of 0. Cells 5, 7, 9 and 12 supply cost centre,
                        // project, tax type and tax number.
                        acc.add_chequeOut_deteles(dataGridView1.Rows[i].Cells[2].Value.ToString(), Convert.ToDouble(dataGridView1.Rows[i].Cells[1].Value.ToString()), 0, details,
                        txtDoc.Text, CheckqueDate, lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no",
                        txtChecqueNo.Text, dtpChecqueDate.Value, txtBankID.Text, "no", CheckqueSattuse,
                        "yes", Chic_Type, dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(),
                        txtBookNo.Text, y, opRef, dataGridView1.Rows[i].Cells[9].FormattedValue.ToString(), tax_type_, itemOrigin, dataGridView1.Rows[i].Cells[12].FormattedValue.ToString());
                        // In single-cheque mode each row also gets its own credit line on
                        // txtBankID for the same amount, with the row's account as the counter
                        // account. Each grid row therefore stores a balanced pair.
                        if(!chkMultiChic.Checked)
                        acc.add_chequeOut_deteles(txtBankID.Text, 0, Convert.ToDouble(dataGridView1.Rows[i].Cells[1].Value.ToString()),
                         txtdeteles.Text, txtDoc.Text, CheckqueDate,
                        lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no",
                        txtChecqueNo.Text, dtpChecqueDate.Value, dataGridView1.Rows[i].Cells[2].Value.ToString(),
                         "yes", CheckqueSattuse1, "yes", Chic_Type, "", "", txtBookNo.Text, y, opRef, dataGridView1.Rows[i].Cells[9].FormattedValue.ToString()
                         , tax_type_, itemOrigin, dataGridView1.Rows[i].Cells[12].FormattedValue.ToString());
                    }
                    frmLoading1.get_loading.progressBar1.Value = i+1;
                    frmLoading1.get_loading.lblCounter.Text = (i+1).ToString() ;
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // number3 limits the dialogs. The first failing row shows the row number, and
                    // if the user declines to keep being alerted, later failures stay silent. The
                    // status reset below still runs for every failing row.
                    if (number3 == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            number3 = 1;
                    }
                    acc.post_checqueOut_deteles(txtDoc.Text, "غير مرحل");
                    acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow; number = 1;
                }
            }
            // In multi-cheque mode one bank credit line covers the whole txtAmount instead of one
            // credit per row. An empty amount box is treated as 0.
            if (chkMultiChic.Checked)
            {
                if (txtAmount.Text == string.Empty) txtAmount.Text = "0";

                // With exactly one account row, the single credit names that row's account as its
                // counter account. It also reuses the opRef left by the last pass of the row loop.
                if (entered == 1)
                {
                acc.add_chequeOut_deteles(txtBankID.Text, 0, Convert.ToDouble(txtAmount.Text),
                       txtdeteles.Text, txtDoc.Text, CheckqueDate,
                      lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no",
                      txtChecqueNo.Text, dtpChecqueDate.Value, dataGridView1.Rows[enteredRow].Cells[2].FormattedValue.ToString(),
                       "yes", CheckqueSattuse, "yes", Chic_Type, "", "", txtBookNo.Text, y, opRef, "", "", "", ""); 
                
                }

                // With several account rows there is no single counter account, so it is left
                // empty. opRef is rebuilt as the document-year default.
                if (entered > 1)
                {
                    acc.add_chequeOut_deteles(txtBankID.Text, 0, Convert.ToDouble(txtAmount.Text),
                       txtdeteles.Text, txtDoc.Text, CheckqueDate,
                      lblPost.Text, Convert.ToInt32(txtEntNo.Text), Convert.ToInt32(txtLastIntID.Text), "no",
                      txtChecqueNo.Text, dtpChecqueDate.Value, "",
                       "yes", CheckqueSattuse, "yes", Chic_Type, "", "", txtBookNo.Text, y,
                       txtDoc.Text + '-' + Convert.ToDateTime(dtpDate.Value).Year.ToString(), "", "", "", "");
                }
                 
            }

            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update(); 

            #region Check Accounts Validate  
            // التأكد من صحة البطاقات المدخلة
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                frmLoading1.get_loading.progressBar1.Value = i+1;
                frmLoading1.get_loading.lblCounter.Text = (i+1).ToString();
                frmLoading1.get_loading.Update(); 
                try
                {
                // An account without an amount is one of the two invalid pairings. number4 plays
                // the same role for these dialogs that number3 plays for write errors.
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty &&
                    dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    number = 1;
                    if (number4 == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            number4 = 1;
                    }
                }

                // An amount without an account is the other invalid pairing, and it also sets
                // number to 1.
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty &&
                    dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() == string.Empty)
                {
                    number = 1;
                    if (number4 == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            number4 = 1;
                    }
                }
                }
                catch
                {
                }
            }
            #endregion

            // عدد أسطر السند التي تحتوي على حساب
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // number2 counts every row with an account, including the last grid row. Posting
                // needs at least one.
                if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    number2++;
                }
            }

            // call_balance refreshes the totals, including txtDebitTotal, which the posting
            // condition reads.
            call_balance();
            Thread.Sleep(100);
            frmLoading1.get_loading.Close();
            // A true result from CalCardValidate for this document stops save before any posting
            // or navigation.
            if (gen.CalCardValidate(txtDoc.Text, "fromChic"))
                return;

            // number is 1 after any write failure or invalid row. The voucher then stays as
            // written, the balance check is skipped, and the form does not move.
            if (number == 1) return;
            // Any nonzero difference between txtAmount and the sum of cell 1 counts as unbalanced,
            // with no rounding tolerance. Nothing is posted in that case.
            if (check_balance() != 0)
            {
                frmOK.get_Ok.lblText.Text = "السند غير متوازن";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (!MultiIssue)
                {

                    // Posting needs a positive debit total and at least one account row.
                    // post_voucher sets lblPost.Text, and the next header update stores that text
                    // with flag "0".
                    if (number == 0 && Convert.ToDouble(txtDebitTotal.Text) > 0 && number2 > 0)
                    {
                        post_voucher();
                        acc.update_chequeOut_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text,
                       txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "0");
                        if (chkExe.Checked)
                        {
                            // The journal operation captured at the start is linked to the
                            // document again, and only when chkExe is checked.
                            gen.updateJournalOP(txtDoc.Text, ENTregestydataset);
                        }
                    }
                }
                // A MultiIssue voucher gets the final header update without the posting prompt.
                if (MultiIssue) acc.update_chequeOut_no(Convert.ToInt32(txtEntNo.Text), dtpDate.Value, txtRemarks.Text, lblPost.Text,
                    txtDoc.Text, Convert.ToInt32(txtBookNo.Text), "0");

                #region Position Move
                // After saving, the form reloads the book's voucher list into dt and moves to the
                // saved entry. position is zero-based, so txtPosition 1 gives 0.
                dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_ent_no();
                get_last_checquOut_deteles();
                // Edit and Delete are enabled only when stored detail rows exist for txtLastIntID.
                if (acc.get_last_checquOut_deteles(txtLastIntID.Text).Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
                edit = 0;
                Disable_btn();
                read();
                // Back and First are enabled only when the entry is not the first. Next and Last
                // are set from txtPosition compared with the last index of dt.
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1) { btnNext.Enabled = false; btnLastest.Enabled = false; }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1) { btnNext.Enabled = true; btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false; btnfirstest.Enabled = false; }
                #endregion
 
            }
        }
        #endregion

        #region function check_balance
        /// <summary>
        /// Returns txtAmount minus the sum of every non-empty cell 1, so 0 means balanced. For
        /// example, an amount of 1000 with rows of 600 and 400 returns 0, and with 600 and 300 it
        /// returns 100.
        /// </summary>
        private double check_balance()
        {
            double balance = 0;
            string total_d;
            try
            {
                // FormattedValue is summed, so any row holding text, the last grid row included,
                // is counted. Text that cannot be converted throws into the catch.
                total_d = dataGridView1.Rows.Cast<DataGridViewRow>()
                  .Where(row => row.Cells[1].FormattedValue.ToString() != string.Empty)
                   .Select(row => Convert.ToDouble(row.Cells[1].FormattedValue))
                   .Sum().ToString();
                
                // When either conversion throws, balance keeps its initial 0.
                balance = Convert.ToDouble(txtAmount.Text) - Convert.ToDouble(total_d);
            }
            catch
            {
            }
            return balance;
        }
        #endregion

        #region chk_date_validate
        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. post_voucher stops on 1 without changing
        /// the status.
        /// </summary>
        int chk_date_validate()
        {
            Gen c = new Gen();
            // Column 5 of the current user's admin row decides whether this user may post at all.
            // A false value stops at once with a security message.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool x = false; bool z = false;
                // Converting through ToShortDateString gives today's date at midnight. Only a date
                // before today triggers the question, so any time on today passes.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text
                        = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // Declining either question blocks posting. Accepting records the case in x or
                    // z for the option check below.
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    x = true;
                }
                // The company row supplies the financial period, with its start in column 1 and
                // its end in column 2. The end is compared against the date part only, so any time
                // on the last day is inside the period.
                if (dtpDate.Value < Convert.ToDateTime(c.get_co_name().Rows[0][1].ToString()) ||
                    dtpDate.Value.Date > Convert.ToDateTime(c.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text
                        = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    z = true;
                }
                // Confirming a past or out-of-period date is not enough on its own. Column 1 of
                // the admin options must also be true, or posting is refused.
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (x || z))
                {
                    frmOK.get_Ok.lblText.Text
                        = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else return 0;
            }
        }
        #endregion

        #region post_voucher
        /// <summary>
        /// Asks the user to confirm posting of txtEntNo. Yes runs the date and permission check and
        /// then marks details and header posted. No marks both unposted. When the check fails it
        /// returns with neither, and lblPost keeps its earlier text.
        /// </summary>
        private void post_voucher()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل السند رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1) return;
                // Details and header are updated together so both always carry the same posting
                // status text.
                acc.post_checqueOut_deteles(txtDoc.Text, "مرحل");
                acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "مرحل");
                lblPost.Text = "مرحل"; lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                acc.post_checqueOut_deteles(txtDoc.Text, "غير مرحل");
                acc.post_chequeOut_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                lblPost.Text = "غير مرحل"; lblPost.BackColor = Color.Yellow;
            }
        }
        #endregion

        #region GetALL Controls
        /// <summary>
        /// Returns every control under the given control, at any depth, whose runtime type equals
        /// type exactly, so subclasses are excluded. Each child's descendants are listed before the
        /// direct children.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        #endregion

        #region dataGridView1_CellClick
        /// <summary>
        /// Only in edit mode: column 0 switches the grid to full-row selection, and any other
        /// column switches it back to row-header selection.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = 0;
            try
            {
                // When there is no current cell, col stays 0 and the click is handled as a column
                // 0 click.
                col = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            if (col == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
                if (edit == 1)
                {
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
        }
        #endregion

        #region dataGridView1_CellDoubleClick
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every branch below needs edit mode, a data row (e.RowIndex not -1), and a current
            // row other than the grid's last one.
            if (dataGridView1.RowCount == 0) return;
            int r = dataGridView1.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                // Column 2 opens the account search, preloaded with the existing code through the
                // AccID setting. A selection fills code (2) and name (3), plus the tax number (12)
                // when the account has one.
                if (e.ColumnIndex == 2 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                    frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dataGridView1.Rows[r].Cells[2].FormattedValue.ToString() != string.Empty)
                        Properties.Settings.Default.AccID = dataGridView1.Rows[r].Cells[2].FormattedValue.ToString();
                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // Marking the cell dirty and ending the edit commits any open edit
                            // before the values are written programmatically.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[r].Cells[2].Value
                                = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[r].Cells[3].Value
                                = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            if (gen.get_Acc_Tax_no(dataGridView1.Rows[r].Cells[2].Value.ToString()).Rows.Count > 0)
                             dataGridView1.Rows[r].Cells[12].Value =
                                 gen.get_Acc_Tax_no(dataGridView1.Rows[r].Cells[2].Value.ToString()).Rows[0][0].ToString();
                            // An account linked to exactly one project fills cell 7 automatically.
                            // With more than one link, the user is warned and may pick a project
                            // from the project search.
                            if (acc.get_prj_Acc_in_Dely_in
                                 (frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[r].Cells[7].Value
                                    = acc.get_prj_Acc_in_Dely_in
                                    (frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            // Focus moves to the details cell 4 as the next field to fill after an
                            // account is chosen.
                            dataGridView1.CurrentCell = dataGridView1[4, r];
                            if (acc.get_prj_Acc_in_Dely_in
                                              (frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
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
                                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[r].Cells[7].Value = frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(dataGridView1, 0);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            auto_size_col(dataGridView1, 0);
                        }
                        catch
                        {
                        }
                    }
                }

                // Column 5 fills the cost centre code and name from the cost search, then moves
                // focus to the reference cell 8.
                if (e.ColumnIndex == 5 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    try
                    {
                        frmSearchCoast.get_Coast.mode = 1;
                        frmSearchCoast.get_Coast.ShowDialog();
                        if (frmSearchCoast.get_Coast.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[r].Cells[5].Value
                                = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[r].Cells[6].Value
                                = frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(dataGridView1, 0);
                          dataGridView1.CurrentCell= dataGridView1[8, r];
                        }
                    }
                    catch
                    {
                    }
                }

                // Column 7 lets the user pick any project by name, without the account-based check
                // used for column 2.
                if (e.ColumnIndex == 7 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[r].Cells[7].Value = frmPrjGenSearch.get_GenSearch.prjName;
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                    catch
                    {
                    }
                }
                // Each double click cycles the shared type index through 0, 1, 2 and back to 0 and
                // shows the matching ItemType entry. From 2 it goes to 3, which resets to 0.
                if (e.ColumnIndex == 10 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    type++;
                    if (type > 2) type = 0;
                    dataGridView1.CurrentRow.Cells[10].Value = ItemType[type].ToString();
                }
                // The item origin comes either from the picker's list (its cell 1) or from its
                // Orgin value. select1 is checked second, so Orgin wins when both are set.
                if (e.ColumnIndex == 11 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.isTrans = true;
                    ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
                    if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[11].Value = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                    if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select1 == 1)
                    {
                        dataGridView1.CurrentRow.Cells[11].Value = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.Orgin;
                    }
                }
                // Column 9 takes the tax type code from the first cell of the picker's current
                // row.
                if (e.ColumnIndex == 9 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
                    if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
                    {
                        dataGridView1.CurrentRow.Cells[9].Value = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    }
                }
                // Column 12 takes the tax number from the second cell of the picker's current row,
                // after ending any open edit.
                if (e.ColumnIndex == 12 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && edit == 1)
                {
                    ALTENIX.PL.frmTaxNoList.get_TaxNoList.ShowDialog();
                    if (ALTENIX.PL.frmTaxNoList.get_TaxNoList.select == 1)
                    {
                        dataGridView1.EndEdit();
                        dataGridView1.CurrentRow.Cells[12].Value = ALTENIX.PL.frmTaxNoList.get_TaxNoList.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    }
                }

            }
        }
        #endregion

        #region dataGridView1_CellEnter
        /// <summary>
        /// Recalculates the balance whenever a cell is entered. In edit mode it highlights the
        /// column header and the cell, except in column 0.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            call_balance();
            int col = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex;
            if (col != 0 && edit == 1)
            {
                DataGridViewColumn c = dataGridView1.Columns[col];
                c.HeaderCell.Style.BackColor = Color.Orange;
                c.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }
        #endregion

        #region dataGridView_CellLeave
        /// <summary>
        /// Copies each formatted value into its cell's tooltip. A null value throws and is ignored,
        /// so that cell gets no tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Commits the edit and clears the highlight, then rounds values through Decimal_Point(1)
        /// in edit mode. It then checks the current row's codes against the main form's cached
        /// tables.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            try
            {
                int col = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;
                if (col != 0)
                {
                    DataGridViewColumn c = dataGridView1.Columns[col];
                    c.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                   dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    c.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;

                }
                if (edit == 1)
                {
                    Decimal_Point(1);
                }
            }
            catch
            {
            }
            // The account code must exist in AccCard, or both code and name are blanked. Single
            // quotes are doubled because DataTable.Select treats quotes as string delimiters.
            if (frmMain.get_main.AccCard.Select("الرمز = '" + dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[2].Value = "";
                dataGridView1.CurrentRow.Cells[3].Value = "";
            }
            // The same lookup against CostCard blanks an unknown cost centre code and its name.
            if (frmMain.get_main.CostCard.Select("[رمز مركز الكلفة] = '" + dataGridView1.CurrentRow.Cells[5].FormattedValue.ToString().Replace("'", "''") + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[5].Value = "";
                dataGridView1.CurrentRow.Cells[6].Value = "";
            }
            // A project name is kept when it matches a project exactly or matches a name with "#"
            // appended. Otherwise it is blanked.
            if (frmMain.get_main.prjCard.Select("[اسم المشروع] = '" + dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString().Replace("'", "''")
                   + "'").Length == 0 && frmMain.get_main.prjCard.Select
                   ("[اسم المشروع]+'#' = '" + dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString().Replace("'", "''")
                   + "'").Length == 0)
            {
                dataGridView1.CurrentRow.Cells[7].Value = "";
            }
            // Setting Style to null on every styled cell removes the highlights from CellEnter and
            // any other per-cell formatting.
            for (int a = 0; a < dataGridView1.RowCount; a++)
            {
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (dataGridView1.Rows[a].Cells[i].HasStyle)
                    {
                        dataGridView1.Rows[a].Cells[i].Style = null;
                    }

                }
            }
            // Runs last, so the amount in cell 1 is checked after every other correction on the
            // row.
            chk_numiric(1);
        }
        #endregion

        #region chk_numiric
        /// <summary>
        /// Clears the given cell of the current row unless its text parses as a decimal in the
        /// current culture. For example, "12.5x" is blanked, and an empty cell stays empty.
        /// </summary>
        void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal temp;
            bool IsDecimal = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out temp);
            if (!IsDecimal)
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        #endregion

    }
}
