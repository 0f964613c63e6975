/*
 * Manages payment vouchers grouped into books: it browses a book's saved vouchers by position,
 * duplicates the displayed voucher into a new one, unlocks a posted voucher for editing, and
 * saves. Saving runs btnSave_Click → call_save → a BackgroundWorker whose handler marshals save()
 * back onto the UI thread, while a shared loading dialog shows progress until save() closes it.
 * Navigation state is shared through the field dt (the book's voucher list), the zero-based field
 * position and the one-based txtPosition text. Each view refresh must call get_last_pay_not_no
 * before get_last_pay_not_deteles, because the second reads the txtDoc value that the first fills
 * in.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : Form


    {
        /// <summary>
        /// Writes the displayed voucher's header and rebuilds its journal lines, checks the account
        /// and cost-centre cards, then either posts the voucher or marks it unposted, and finally
        /// reloads the view. It reads and writes many controls, so it has to run on the UI thread;
        /// worker_DoWork reaches it through Invoke.
        /// </summary>
        private void save()
        {
            // Read before the entry lines below are deleted and rewritten, and handed later to
            // gen.CalCardValidate. The query runs a second time to fetch the value, so the row
            // test and the read are two separate calls.
            string CurrentJournalVocherOP = "";
            if (gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows.Count > 0)
                CurrentJournalVocherOP = gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows[0][0].ToString();
            // The progress bar has two steps: step 1 after the header and lines are written, step
            // 2 after the card checks.
            frmLoading1.get_loading.progressBar1.Maximum = 2;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (2).ToString();
            frmLoading1.get_loading.Update();
            int IsInvalid = 0;
            string postedOP = "";
            // A blank or whitespace-only document name stops the save before anything is written.
            // The loading dialog is closed so that its ShowDialog call in call_save returns.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmLoading1.get_loading.Close();


                return;
            }
            if (txtAmount.Text == string.Empty) txtAmount.Text = "0";
            // If lines for this document already carry an operation number, that number is reused;
            // otherwise the value from gen.get_last_op is used. That fallback reads Rows[0][0], so
            // it needs at least one returned row.
            if (gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                postedOP = gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                postedOP = gen.get_last_op().Rows[0][0].ToString();


            // The header is rewritten with flag "1", and the entry lines for the document are
            // deleted before new ones are added. Any exception in this block sets the document and
            // its lines to the unposted status and ends the save. In that case the lines deleted
            // here may be only partly rebuilt.
            try
            {
            // الحفظ في جدول المستند
            acc.updat_pay_not_no(System.Convert.ToInt32(this.txtRecNotNo.Text), this.dtpDate.Value,
                this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, System.Convert.ToInt32(this.txtBookNo.Text), "1", this.txtSno.Text);
            //الحفظ في دليل السجل المحاسبي
            acc.delete_ent_for_update(this.txtDoc.Text);
                // The main amount becomes a balanced pair: a debit on txtAccID and a credit on
                // txtAccID1, each for OtherCrnTotal, and each line names the other account as its
                // counterpart. With txtAmount "150", the first line gets debit text "150" and
                // credit text "0", and the second line gets "0" and "150". Only the first line
                // carries the cost centre and project.
                if (System.Convert.ToDouble(txtAmount.Text) > 0)
                {
                    acc.add_pay_not_deteles(this.txtAccID.Text, this.OtherCrnTotal, 0, this.txtDeteles.Text, this.txtDoc.Text,
                        this.dtpDate.Value, this.lblPost.Text, System.Convert.ToInt32(this.txtRecNotNo.Text), System.Convert.ToInt32(this.txtLastRecNotID.Text), "NO", this.txtCostID.Text, this.txtPrj.Text,
                        this.txtAccID1.Text, postedOP, this.txtSno.Text, this.btnCrn.Text, this.txtCrnEq.Text, this.txtAmount.Text, "0", this.txtBookNo.Text);
                    acc.add_pay_not_deteles(
                        this.txtAccID1.Text, 0, this.OtherCrnTotal, this.txtDeteles.Text, this.txtDoc.Text, this.dtpDate.Value,
                         this.lblPost.Text, System.Convert.ToInt32(this.txtRecNotNo.Text), System.Convert.ToInt32(this.txtLastRecNotID.Text),
                         "NO", "", "", this.txtAccID.Text, postedOP, this.txtSno.Text, this.btnCrn.Text, this.txtCrnEq.Text, "0", this.txtAmount.Text, this.txtBookNo.Text);
                }
                if (this.txtAccIDDesc.Text != string.Empty && Convert.ToDouble(this.txtDescAmt.Text) > 0)
                {
                    acc.add_pay_not_deteles(this.txtAccID.Text, this.DescCrnTotal, 0, this.txtDeteles.Text, this.txtDoc.Text, this.dtpDate.Value,
                       this.lblPost.Text, System.Convert.ToInt32(this.txtRecNotNo.Text), System.Convert.ToInt32(this.txtLastRecNotID.Text), "NO", this.txtCostID.Text, this.txtPrj.Text,
                       this.txtAccIDDesc.Text, postedOP, this.txtSno.Text, "", "", "", "", txtBookNo.Text);
                    acc.add_pay_not_deteles(this.txtAccIDDesc.Text, 0, this.DescCrnTotal, this.txtDeteles.Text, this.txtDoc.Text, this.dtpDate.Value,
                        this.lblPost.Text, System.Convert.ToInt32(this.txtRecNotNo.Text), System.Convert.ToInt32(this.txtLastRecNotID.Text),
                        "NO", "", "", this.txtAccID.Text, postedOP, this.txtSno.Text, "", "", "", "", txtBookNo.Text);

                }

                // This is progress step 1 of 2, reached only if every write above succeeded.
                frmLoading1.get_loading.progressBar1.Value = 1;
                frmLoading1.get_loading.lblCounter.Text = (1).ToString();
                frmLoading1.get_loading.Update();
            }
            catch
            {
                // The failure path tells the user that the voucher could not be fully saved
                // because of input errors. It then sets the document header and its entry lines
                // back to the unposted status and updates the label to match.
                frmOK.get_Ok.lblText.Text = " لم اتمكن من حفظ كامل السند حيث يوجد اخطاء في الادخال ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                acc.post_pay_not_no(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");
                this.lblPost.Text = "غير مرحل";
                this.lblPost.BackColor = System.Drawing.Color.Yellow;

                frmLoading1.get_loading.Close();

                return;
            }

            /*******************************************************************/
            try
            {
                // ---------------- فحص صحة ادخال البطاقات و مراكز الكلفة -----------
                if (this.txtAccID.Text != string.Empty)
                {
                    // Each account that has been filled in must have the detail account type,
                    // which is the text in column 2 of the lookup row. A failed check shows a
                    // message and sets IsInvalid but does not stop the remaining checks, so every
                    // failing card is reported. Any exception in this block, for example a lookup
                    // that returns no rows, is swallowed and leaves IsInvalid as it was.
                    if (rec.searach_acc_by_ID(this.txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                    {

                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        IsInvalid = 1;
                    }
                }
                if (this.txtAccID1.Text != string.Empty)
                {
                    // The counter account gets the same detail-type check as the main account.
                    if (rec.searach_acc_by_ID(this.txtAccID1.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                    {
                        frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtAccName1.Text + " ليست من نوع حساب عام تفصيلي ";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        IsInvalid = 1;
                    }
                }

                if (this.txtCostID.Text != string.Empty)
                {
                    // The cost centre is checked the same way, using the cost-centre lookup
                    // instead of the account lookup.
                    if (cst.searach_coast_by_ID(this.txtCostID.Text).Rows[0][2].ToString() != "حساب تفصيلي")
                    {
                        frmOK.get_Ok.lblText.Text = "بطاقة مركز الكلفة " + this.txtCostName.Text + " ليست من نوع حساب عام تفصيلي ";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        IsInvalid = 1;
                    }
                }
            }
            catch
            {
            }

            // ------------------------------


            frmLoading1.get_loading.progressBar1.Value = 2;
            // This is progress step 2 of 2. The loading dialog is closed a few lines below.
            frmLoading1.get_loading.lblCounter.Text = (2).ToString();
            frmLoading1.get_loading.Update();


            // An empty cost-centre ID also clears the name box, so the cost-centre lookup that
            // follows does not see a leftover name.
            if (this.txtCostID.Text == string.Empty)
            {
                this.txtCostName.Clear();
            }
            // Closing the dialog here ends its modal loop in call_save, before the validations
            // below, which may show their own dialogs.
            frmLoading1.get_loading.Close();


            // Either early return skips the posting decision and the navigation refresh. The lines
            // written above stay in place, and the header keeps flag "1".
            if (gen.getCostNameInVocher("PayCachReceipt", txtBookNo.Text, txtCostID, txtCostName))
                return;
            // Applies txtCostID to the document's transaction lines. This happens after the
            // cost-centre name has been resolved above.
            gen.AppltCostCenterToTansAction(txtCostID.Text, txtDoc.Text);
            if (gen.CalCardValidate(txtDoc.Text, CurrentJournalVocherOP))
                return;




            // An invalid account or cost-centre card leaves the voucher as written but not posted,
            // and the view is not reloaded.
            if (IsInvalid == 1)
            {
                return;
            }
            else
            {
                // The zero test compares text, so only the exact strings "0" and "0.00" count as a
                // zero amount. Both accounts must also be filled in for the voucher to post.
                if (this.txtAmount.Text != "0.00" && this.txtAmount.Text != "0" && IsInvalid == 0 && this.txtAccID.Text != string.Empty && this.txtAccID1.Text != string.Empty)
                {
                    // Posts the voucher, then rewrites the header with flag "0". Flag "1" is set
                    // at the start of every save.
                    post_Rec_Not();
                    acc.updat_pay_not_no(System.Convert.ToInt32(this.txtRecNotNo.Text), this.dtpDate.Value,
              this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, System.Convert.ToInt32(this.txtBookNo.Text), "0", this.txtSno.Text);
                }
                else
                {
                    // When the voucher cannot be posted, the header and its lines are set to the
                    // unposted status, and the label turns yellow.
                    acc.post_pay_not_no(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");

                    acc.post_ent_deteles(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");

                    this.lblPost.Text = "غير مرحل";
                    this.lblPost.BackColor = System.Drawing.Color.Yellow;
                }



        // Setting en to 0 leaves edit mode. The navigation buttons are then recomputed from the
        // one-based txtPosition and the current dt row count.
        en = 0;
        if (this.dt.Rows.Count > 0)
        {
            this.btnEdit.Enabled = true;
            this.btnDelete.Enabled = true;
        }
        this.enableBtn();


        // Example: with txtPosition "3" and 5 rows, position becomes 2. Back and First turn on,
        // the test at 200 does not fire because 3 < 4, and the test at 207 turns Next and Last on.
        this.position = System.Convert.ToInt32(this.txtPosition.Text) - 1;

        if (this.position > 0)
        {
            this.btnBack.Enabled = true;
            this.btnfirstest.Enabled = true;
        }
        // At the last voucher, for example txtPosition "5" with 5 rows, 5 < 4 is false, so Next
        // and Last are turned off. The test at 207 then leaves them off because 5 > 4.
        if (!(System.Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count - 1))
        {


            this.btnNext.Enabled = false;
            this.btnLastest.Enabled = false;
        }
        if (!(System.Convert.ToInt32(this.txtPosition.Text) > this.dt.Rows.Count - 1))
        {
            this.btnNext.Enabled = true;
            this.btnLastest.Enabled = true;
        }
        // On the first voucher, Back and First are turned off again even if the test at 195 left
        // them unchanged.
        if (this.position == 0)
        {
            this.btnBack.Enabled = false;
            this.btnfirstest.Enabled = false;
        }
        if (txtAmount.Text == string.Empty) txtAmount.Text = "0";


        // Reloads the book's voucher list and redisplays the voucher at the same position, header
        // first and then lines. The button tests above used the list as it was before this reload.
        dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
        this.get_last_pay_not_no();
        this.get_last_pay_not_deteles();
            }
    }
        
        
        /// <summary>
        /// Before saving, refreshes the balance and checks the licence. chk_OP_Count returning true
        /// aborts the save, and so does a trial licence without the accounting feature. Both
        /// accounts must then be set. A repeated special number only produces warnings and does not
        /// stop the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            call_Balance();
               ALTENIX.BL.DonglePermmision d = new ALTENIX.BL.DonglePermmision();
               if (d.chk_OP_Count(dtpDate.Value))
                   return;
               if (!d.Acc() && d.trial())
               {
                   frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                   frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                   frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                   frmOK.get_Ok.ShowDialog();
                   return;
               }

           
                else if (txtAccID.Text == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "يجب تحديد الحساب";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAccID.Focus();
                    return;

                }
                else if (txtAccID1.Text == "")
                {
                    frmOK.get_Ok.lblText.Text = "يجب تحديد الحساب المقابل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtAccID1.Focus();

                    return;
                }
             
                DataTable repeat2 = new DataTable();
                // Lists other payment vouchers, excluding this one by its ID, that already use the
                // same special number. One message is shown for each match.
                repeat2 = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "pay");
                for (int i = 0; i < repeat2.Rows.Count; i++)
                {

                    frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + repeat2.Rows[i][0].ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();

                }
                // The save always proceeds once the checks above have passed, including when
                // duplicate special numbers were reported.
                call_save();
            
        }
        /// <summary>
        /// Starts save() on a worker and blocks in the modal loading dialog until save() closes it.
        /// The dialog is hidden first because WinForms refuses to show an already visible form
        /// modally.
        /// </summary>
        public void call_save()
        {
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();

            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();

            // The print prompt appears only when owner-settings column 14 is true and the save
            // left the voucher posted.
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && this.lblPost.Text == "مرحل")
            {
                PrintMode = "print";

                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();
            }


        }
        /// <summary>
        /// Invoke runs the whole save on the UI thread and blocks the worker until it finishes. The
        /// UI thread services this call from the modal loading dialog's message loop, which started
        /// in call_save.
        /// </summary>
        public void worker_DoWork(object sender,System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate ()
            {
                frmLoading1.get_loading.Update();

                save();

            });

        }
        /// <summary>
        /// Clears the header and line fields, then fills the header from dt at the current
        /// position. An out-of-range position throws, and callers catch that.
        /// </summary>
        public void get_last_pay_not_no()
        {
            this.txtRemarks.Clear();
            this.txtAccID1.Clear();
            this.txtAccName1.Clear();
            this.txtAccID.Clear();
            this.txtAccName.Clear();
            this.txtAmount.Clear();
            this.txtDeteles.Clear();

            this.txtCostID.Clear();
            this.txtCostName.Clear();
            this.txtPrj.Clear();
            this.txtDoc.Clear();

            this.txtRecNotNo.Clear();

            // The dt columns used here are 0 for the number, 1 for the date, 2 for remarks, 3 for
            // the status text, 4 for the document key, 8 for the voucher ID and 9 for the special
            // number. Column 11 feeds op.
            this.txtRecNotNo.Text = dt.Rows[position][0].ToString();
            this.dtpDate.Text = dt.Rows[position][1].ToString();
            this.txtRemarks.Text = dt.Rows[position][2].ToString();
            this.lblPost.Text = dt.Rows[position][3].ToString();
            this.txtDoc.Text = dt.Rows[position][4].ToString();
            this.txtLastRecNotID.Text = dt.Rows[position][8].ToString();
            this.txtSno.Text = dt.Rows[position][9].ToString();
            // The period checkbox is set only when a row exists for the document. Otherwise it
            // keeps the previous voucher's state.
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0) ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());
            // op is read later by get_last_pay_not_deteles to look up balances.
            op = dt.Rows[position][11].ToString();


            // A posted voucher is shown in light blue and any other status in yellow. The frozen
            // status then overrides this with dark grey.
            if (this.lblPost.Text == "مرحل")
                this.lblPost.BackColor = System.Drawing.Color.LightBlue;
            else
                this.lblPost.BackColor = System.Drawing.Color.Yellow;

            if (lblPost.Text == "مجمّد")
                this.lblPost.BackColor = System.Drawing.SystemColors.ControlDark;

            // Attachments are refreshed only when the attachment tab is visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = this.txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }


            if (this.txtLastRecNotID.Text != string.Empty)
            {

                // The audited checkbox is loaded only when a voucher ID exists. btnEdit_Click
                // reads it when deciding whether editing is allowed.
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(this.txtLastRecNotID.Text, this.Name, this.txtDoc.Text,
                this.txtRecNotNo.Text, this.txtBookNo.Text).Rows[0][0].ToString());

            }
        }
        /// <summary>
        /// Fills the line fields from the document's entry lines. Row 0 gives the main account,
        /// details, cost centre, project, currency and rate. Row 1 gives the counter account and
        /// amount. Row 3 gives the discount counter line when there are more than two rows. The
        /// local dt hides the field of the same name.
        /// </summary>
        public void get_last_pay_not_deteles()
        {


            DataTable dt = new DataTable();
            dt = acc.get_last_pay_not_deteles(this.txtDoc.Text);
            // With no lines, the method returns and leaves the fields that get_last_pay_not_no
            // cleared empty. The currency, rate and discount boxes keep their earlier values.
            if (dt.Rows.Count == 0) return;
            this.txtAccID1.Text = "";
            this.txtAccName1.Text = "";
            this.txtAccID.Text = "";
            this.txtAccName.Text = "";
            this.txtAmount.Text = "";
            // Shows row 1's column 0 value followed by the default currency's name.
            this.lblGenAmt.Text = dt.Rows[1][0].ToString() + " " + crn.getDeffultCrn().Rows[0][0].ToString();
            this.txtAccID.Text = dt.Rows[0][1].ToString();
            this.txtAccName.Text = dt.Rows[0][2].ToString();
            this.txtDeteles.Text = dt.Rows[0][3].ToString();

            this.txtAccID1.Text = dt.Rows[1][1].ToString();
            this.txtAccName1.Text = dt.Rows[1][2].ToString();
            this.txtCostID.Text = dt.Rows[0][5].ToString();
            this.txtCostName.Text = dt.Rows[0][6].ToString();
            this.txtPrj.Text = dt.Rows[0][7].ToString();
            this.txtAmount.Text = dt.Rows[1][8].ToString();
            this.btnCrn.Text = dt.Rows[0][9].ToString();
            this.lblDescCrn.Text = dt.Rows[0][9].ToString();
            // An empty stored currency falls back to DefultCrn, and the discount-currency label
            // follows it.
            if (btnCrn.Text == string.Empty)
            {
                btnCrn.Text = DefultCrn;
                lblDescCrn.Text = btnCrn.Text;
            }
            // Balances are looked up only when the header supplied an operation number. Zero rows,
            // or an empty first value, blank the last-balance label.
            if (op != string.Empty)
            {
                LastNewBalance = rec.getLastNewBalnceRec(txtAccID.Text, op);

                if (LastNewBalance.Rows.Count >= 1)
                {


                    if (LastNewBalance.Rows[0][0].ToString() != string.Empty)
                        lblLastBalance.Text = LastNewBalance.Rows[0][0].ToString();
                    else
                        lblLastBalance.Text = "";
                }
                else
                    lblLastBalance.Text = "";

                if (LastNewBalance.Rows.Count == 2)
                {

                    if (LastNewBalance.Rows[0][0].ToString() != string.Empty && LastNewBalance.Rows[1][0].ToString() != string.Empty)
                    {
                        // The new balance is the sum of the two returned values. It is formatted
                        // with owner-settings column 18 appended after the decimal point: if that
                        // column held "00", the pattern would be "{0:#,0.00}", and 1234.5 would
                        // show as "1,234.50".
                        lblNewBalance.Text = (Convert.ToDecimal(LastNewBalance.Rows[0][0].ToString()) + Convert.ToDecimal(LastNewBalance.Rows[1][0].ToString())).ToString();
                        lblNewBalance.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "" + "}", Convert.ToDecimal(lblNewBalance.Text)));
                    }
                    else
                        lblNewBalance.Text = "";
                    // If only the second value is present, it is shown unformatted in place of the
                    // sum.
                    if (LastNewBalance.Rows[0][0].ToString() == string.Empty && LastNewBalance.Rows[1][0].ToString() != string.Empty)
                        lblNewBalance.Text = LastNewBalance.Rows[1][0].ToString();

                }
                else
                    lblNewBalance.Text = "";

            }


            this.txtCrnEq.Text = dt.Rows[0][10].ToString();
            // An empty rate becomes "0" and a negative rate becomes "1". A zero rate stays zero,
            // and the division below treats a rate of zero or less as 1.
            if (this.txtCrnEq.Text == string.Empty) this.txtCrnEq.Text = "0";
            if (Convert.ToDouble(this.txtCrnEq.Text) < 0) this.txtCrnEq.Text = "1";
            string discountAmount;
            if (dt.Rows.Count > 2)
            {
                discountAmount = dt.Rows[3][8].ToString();
                if (discountAmount == string.Empty) discountAmount = "0";
                double rate = Convert.ToDouble(this.txtCrnEq.Text);
                // The stored discount is converted back by the rate. For example, a stored 50 with
                // rate 2 gives 25, and with rate 0 it stays 50.
                discountAmount = (Convert.ToDouble(discountAmount) / (rate > 0 ? rate : 1)).ToString();
                txtAccIDDesc.Text = dt.Rows[3][1].ToString();
                txtAccNameDesc.Text = dt.Rows[3][2].ToString();
                txtDescAmt.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "" + "}", Convert.ToDecimal(discountAmount)));
            }
            else
            {
                txtAccIDDesc.Clear();
                txtAccNameDesc.Clear();
                txtDescAmt.Clear();
            }
            // Recomputes the balance display after all the fields are filled.
            call_Balance();
        }
        /// <summary>
        /// Steps one voucher back and keeps txtPosition at position + 1. Any exception, for example
        /// from moving past the first row, is swallowed after position has already been
        /// decremented.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                this.position--;
                this.txtPosition.Text = System.Convert.ToInt32(this.position + 1).ToString();

                if (this.position == 0)
                {
                    this.btnBack.Enabled = false;
                    this.btnfirstest.Enabled = false;
                }
                // Since txtPosition equals position + 1 here, it is never greater than position +
                // 2, so Next and Last are always turned back on.
                if (!(System.Convert.ToInt32(this.txtPosition.Text) > this.position + 2))
                {


                    this.btnNext.Enabled = true;
                    this.btnLastest.Enabled = true;
                }

                this.get_last_pay_not_no();
                this.get_last_pay_not_deteles();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps one voucher forward. Both position and txtPosition are incremented, and the book
        /// list is queried again to find the last index.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                this.position++;
                this.txtPosition.Text = (System.Convert.ToInt32(this.txtPosition.Text) + 1).ToString();


                if (position > 0)
                {
                    this.btnBack.Enabled = true;
                    this.btnfirstest.Enabled = true;
                }
                // Example: with 4 vouchers, moving to position 3 gives 3 >= 3, so Next and Last
                // are turned off.
                if (position >= acc.get_last_pay_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count - 1)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
                this.get_last_pay_not_no();
                this.get_last_pay_not_deteles();



                // A second guard that runs after loading: Next and Last are turned off if the
                // one-based position is past the row count.
                if (System.Convert.ToInt32(this.txtPosition.Text) > acc.get_last_pay_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                }
            }
            catch
            {

            }
        }




        /// <summary>
        /// Selects a book and shows its newest voucher. The current book number is saved to
        /// settings before the chooser opens. A declined book password returns immediately and
        /// skips everything below. A chooser error, such as having no current row, disables the
        /// document buttons.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            frmPayNotBook owner = new frmPayNotBook();
           

            ALTENIX.Properties.Settings.Default.PayBook = this.txtBookNo.Text;
            ALTENIX.Properties.Settings.Default.Save();
            owner.ShowDialog();
            if (owner.select == 1)
            {

               
                try
                {
                    //-------- Book Password --------
                    if (!gen.BookPasswordRequr(owner.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Pay"))
                    {
                        return;
                    }
                    //-------------------------------
                    this.txtBook.Text = "دفتر :" + owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    this.txtBook.Text += " - " + owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    this.txtBookNo.Text = owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    this.txtStartNo.Text = owner.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    this.txtBookName.Text = owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    this.btnNew.Enabled = true;
                    this.btnPrint.Enabled = true;
                    this.btnDuplicatVocher.Enabled = true;
                    this.btnAddAttach.Enabled = true;

                    // Loads the chosen book's voucher list into dt. Every navigation handler
                    // depends on this list.
                    dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));

                    read_option();

                }
                catch
                {

                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();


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
                if (owner.select == 1)
                {
                    this.btnBack.Enabled = false;



                    this.btnNext.Enabled = false;
                    this.btnLastest.Enabled = false;
                    this.btnfirstest.Enabled = false;
                    // Moves to the last voucher. With 7 rows, position becomes 6 and txtPosition
                    // "7", so Next stays off because 7 < 7 is false, and Back turns on. With an
                    // empty book, position is -1, txtPosition is forced to "1", and the load
                    // throws; that exception is swallowed and the branch at 611 then clears the
                    // form.
                    this.position = this.dt.Rows.Count - 1;
                    this.txtPosition.Text = (this.position + 1).ToString();
                    if (this.txtPosition.Text == "0") this.txtPosition.Text = "1";
                    if (System.Convert.ToInt32(this.txtPosition.Text) < this.dt.Rows.Count)
                    {
                        this.btnNext.Enabled = true;
                        this.btnLastest.Enabled = true;
                    }
                    if (System.Convert.ToInt32(this.txtPosition.Text) > 1)
                    {
                        this.btnBack.Enabled = true;
                        this.btnfirstest.Enabled = true;
                    }
                    this.get_last_pay_not_no();
                    this.get_last_pay_not_deteles();
                }
            }
            catch
            {
            }
            // This runs even when the chooser was cancelled, so the buttons follow whatever dt
            // already held.
            if (this.dt.Rows.Count > 0)
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDuplicatVocher.Enabled = true;
                this.btnAddAttach.Enabled = true;

            }
            //------------
            else
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnDuplicatVocher.Enabled = false;
                this.btnAddAttach.Enabled = false;
                this.lblPost.Text = "غير مرحل";
                this.lblPost.BackColor = System.Drawing.Color.Yellow;
                txtRemarks.Clear();
                txtAccID1.Clear();
                txtAccName1.Clear();
                txtAccID.Clear();
                txtAccName.Clear();
                txtAmount.Clear();
                txtDeteles.Clear();
                txtCostID.Clear();
                txtCostName.Clear();
                txtPrj.Clear();
                txtRecNotNo.Clear();
            }
            //------------
        }
        /// <summary>
        /// Allows editing only after a chain of gates: the command permission, the e-invoice rule,
        /// the read-only flag in column 4 of the user row, a reservation by another machine,
        /// audited vouchers needing column 6, and the frozen status. A posted voucher must be
        /// confirmed and needs column 3 before it is unposted and all balances are recomputed.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if(gen.UserCmdMsg("4", 3))
                return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            if  (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString())       )
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // محجوز من جهاز آخر
            else if (gen.ChkDocRes(txtLastRecNotID.Text, "PayNot").Rows.Count > 0)
            {
                // The name of the machine that has reserved the voucher is read from a second call
                // to the same query.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastRecNotID.Text, "PayNot").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // محجوز تدقيق
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            //------- مجمّد ----
            else if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            //---------------------------
            else
            {

                if (this.lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";

                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل سند الصرف رقم " + txtRecNotNo.Text;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            return;
                        }
                        acc.post_pay_not_no(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");

                        acc.post_ent_deteles(System.Convert.ToString(this.txtDoc.Text), "غير مرحل");

                        this.lblPost.Text = "غير مرحل";
                        this.lblPost.BackColor = System.Drawing.Color.Yellow;
                        // After unposting, all balances are recomputed, so the removed entries
                        // stop affecting the account balances.
                        gen.update_all_balance();
                    }

                    else
                        return;
                }
                // Edit mode starts only after every gate has passed. The list is then reloaded so
                // that a later save recomputes navigation against current data.
                en = 1;
                this.btnDisable();

                dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
            }
        }

        /// <summary>
        /// Creates a new unposted voucher that keeps the field values currently displayed. Outside
        /// the simplified edition the user picks a book first, and a cancelled pick returns. The
        /// new header is added, then editing is enabled on it.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("4", 2))
                return;
            set_option();
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    if (!gen.IsSimpyfiedEddition())
                    {

                        frmPayNotBook owner = new frmPayNotBook();
                        owner.ShowDialog();
                        try
                        {
                            if (owner.select == 1)
                            {
                                //-------- Book Password --------
                                if (!gen.BookPasswordRequr(owner.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Pay"))
                                {
                                    return;
                                }
                                //-------------------------------
                                this.txtBook.Text = "دفتر :" + owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                this.txtBook.Text += " - " + owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                this.txtBookNo.Text = owner.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                                this.txtStartNo.Text = owner.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                                this.txtBookName.Text = owner.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                                read_option();
                             }
                         }
                        catch
                        {
                        }

                        if (owner.select == 0)
                            return;
                    }
                    en = 1;
                 // Owner-settings column 12 decides whether the copy takes today's date or keeps
                 // the displayed date.
                 if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) this.dtpDate.Value = DateTime.Now;
                 this.lblPost.Text = "غير مرحل";
                 this.lblPost.BackColor = System.Drawing.Color.Yellow;

                    // The next number comes from the book. A value of 1 is replaced by the book's
                    // start number, so with txtStartNo "100" the first voucher is numbered 100.
                    if (Convert.ToInt32 ( acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1) 
                    this.txtRecNotNo.Text = acc.get_payNot_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                        this.txtRecNotNo.Text = this.txtStartNo.Text;


                    // txtDoc still holds the displayed voucher's key at this point. The second
                    // call, after the new header exists, applies the checkbox state to the new
                    // key.
                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, false);


                    // The ID lookup uses txtDoc before it is rebuilt on the next lines. The
                    // e-invoice numbering option can then replace the voucher number.
                    txtLastRecNotID.Text = acc.get_last_pay_no_ID(txtDoc.Text).Rows[0][0].ToString();
                    if (Einvoice.IsDocStartFromOne()) txtRecNotNo.Text = Einvoice.LastDocSerial(txtLastRecNotID.Text);
                    // The document key is the document name, then the book number, "/" and the
                    // voucher number. For example, name "X", book "2" and number "15" give
                    // "X2/15".
                    this.txtDoc.Text = this.txtDocName.Text + txtBookNo.Text + "/" + this.txtRecNotNo.Text;

                   // Inserts the new header with flag "no". The later save rewrites it and adds
                   // its entry lines.
                   acc.add_pay_not_no(System.Convert.ToInt32(this.txtRecNotNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text,
                        System.Convert.ToInt32(this.txtBookNo.Text), "no", System.Convert.ToInt32(this.txtLastRecNotID.Text), this.txtBookName.Text, this.txtStartNo.Text);
                    this.btnDisable();

                    gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);

                    try
                    {
                        // Positions the view on the new voucher as the last one in the book. If
                        // the lookup fails, the position falls back to "1".
                        this.txtPosition.Text = acc.get_last_pay_not_no(System.Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
                    }
                    catch
                    {
                        this.txtPosition.Text = "1";
                    }
                    txtPosition.Enabled = false;
                    this.btnNext.Enabled = false;
                    this.btnBack.Enabled = false;
                    this.btnLastest.Enabled = false;
                    this.btnfirstest.Enabled = false;


                }
                // This runs whether or not the copy was confirmed. If it was declined, it rewrites
                // the displayed voucher's header with flag "1".
                acc.updat_pay_not_no(System.Convert.ToInt32(this.txtRecNotNo.Text), this.dtpDate.Value,
                       this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, System.Convert.ToInt32(this.txtBookNo.Text), "1", this.txtSno.Text);


            }
        }
    }
}
