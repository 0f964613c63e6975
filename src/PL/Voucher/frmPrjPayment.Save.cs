/*
 * Runs the project payment voucher screen: picking a voucher book, checking amount and account
 * pairs, saving a voucher as a header plus journal lines, optionally posting it, deleting it, and
 * several small pickers and input helpers. A save starts in btnSave_Click, which checks the
 * licence and calls call_balance before save(). save() runs chkError, writes the header, deletes
 * the document's existing entry lines and writes them again from the seven amount boxes and the
 * side-entry grid. It then offers post() when the totals balance, and finally reloads dt and
 * resets navigation. The handlers share state held on the form: dt (vouchers of the current book),
 * position (zero-based index into dt), edit (nonzero while editing), AmtSelected (the amount box
 * focused last) and Point_DT (whose row 0, column 18 feeds the number format). btnBook_Click is
 * what loads dt and enables New and Print, so it has to succeed before the voucher buttons are
 * usable.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZedGraph;
using System.Drawing.Drawing2D;
using ALTENIX.Properties;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public  partial class frmPrjPayment : Form
    {
        
       
       


        /// <summary>
        /// Persists the current book number, then opens the book picker. When a row is chosen, it
        /// loads that book's vouchers into dt and moves to the last voucher. When the picker
        /// returns anything other than 1, dt keeps the book loaded earlier and only the button
        /// states at the end are refreshed.
        /// </summary>
        void btnBook_Click(object sender, EventArgs e)
        {
            frmPrjPaymentBook f = new frmPrjPaymentBook();
            Settings.Default.PrjPaymentBook = txtBookNo.Text;
            Settings.Default.Save();
            f.ShowDialog();

            if (f.select == 1)
            {
                try
                {
                    // A false result from the password check for the chosen book leaves the form
                    // exactly as it was.
                    if (!gen.BookPasswordRequr(f.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "Prj")) { return; }
                    txtBook.Text = "دفتر :" + f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtBook.Text += " - " + f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtBookNo.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtStartNo.Text = f.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    txtBookName.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();

                    btnNew.Enabled = true;
                    btnPrint.Enabled = true;

                    // txtBookNo was just filled from cell 0, so a non-numeric book number makes
                    // Convert.ToInt32 throw here, and control falls into the catch below.
                    dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
                    read_option();

                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    // Reopens the picker by calling this handler again. The loop continues until a
                    // book row is read without an exception or the user closes the picker without
                    // selecting.
                    btnBook_Click(sender, e);
                    return;
                }
            }

            #region
            try
            {
                if (f.select == 1)
                {
                    btnBack.Enabled = false;
                    btnNext.Enabled = false;

                    // Positions on the last row. With 5 vouchers, position becomes 4 and the
                    // display shows "5". With an empty book, position becomes -1 and the display
                    // would show "0", which is corrected to "1" on the next line.
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    // The displayed number equals the row count here, so Next and Last stay
                    // disabled after choosing a book. Back and First are enabled only when the
                    // book holds more than one voucher, for example display "5" with 5 rows.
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


                    // Any exception in this block is swallowed, including one from
                    // get_last_PrjPayment, so the Edit, Delete and Print states below are still
                    // applied.
                    get_last_PrjPayment();


                }
            }
            catch { }


            // Edit, Delete and Print depend only on whether the loaded book has any vouchers. An
            // empty book also clears the text fields.
            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                ClearTxt();

            }




            #endregion
        }

        /// <summary>
        /// Returns to the first tab and disables all four navigation buttons. It then writes and
        /// rereads the options. Load1 runs only when edit is 0; while editing, the field contents
        /// are left untouched.
        /// </summary>
        void btnReload_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;

            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnLastest.Enabled = false;
            btnfirstest.Enabled = false;


            set_optons();
            read_option();
            if (edit == 0)
                Load1();


        }


        bool chkError()
        {

            if (Convert.ToDouble(txtAmt1.Text) > 0 && txtAccID1.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب ايرادات مستحقة غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            if (Convert.ToDouble(txtAmt2.Text) > 0 && txtAccID2.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب حجوزات حسن التنفيذ غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            if (Convert.ToDouble(txtAmt3.Text) > 0 && txtAccID3.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب االدفعة المقدمة غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            if (Convert.ToDouble(txtAmt4.Text) > 0 && txtAccID4.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب ذمة المالك غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            if (Convert.ToDouble(txtAmt5.Text) > 0 && txtAccID5.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب ايرادات المشروع غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            if (Convert.ToDouble(txtAmt6.Text) > 0 && txtAccID6.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب الضرائب غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            // Rejects the voucher only when the previous stage percentage is strictly greater than
            // the current one. Previous 40 with current 35 fails; 40 with 40 passes.
            if (Convert.ToDouble(txtPrevPrec.Text) > Convert.ToDouble(txtCurentPrev.Text))
            {
                frmOK.get_Ok.lblText.Text = "نسبة انجاز الدفعة السابقة أصغر من نسبة الانجاز الحالية";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }

            if (Convert.ToDouble(txtAmt7.Text) > 0 && txtAccID7.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "حساب مخصص ضرائب مؤجلة السداد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }

            // btnPrj.Text carries the project identifier. save() writes it to the header and to
            // the revenue and tax lines, so an empty value stops the save.
            if (btnPrj.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "المشروع غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the voucher as a full replacement. The header is updated, every entry line of the
        /// document is deleted, and each line is written again as unposted. Posting is then offered
        /// only for a balanced voucher. Afterwards dt is refreshed and the navigation buttons are
        /// set again.
        /// </summary>
        void save()
        {
            // oldValue is read before any write, so CalCardValidate below can compare the
            // document's journal operation value as it was before this save. The lookup query runs
            // twice when it finds a row.
            string oldValue = "";

            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                oldValue = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

            // Validation runs before any database write. When chkError reports an error, nothing
            // is stored.
            if (chkError()) return;
            // The cost centre picked in the settings area is copied into txtCostID. It goes into
            // the header and only onto the Amt5 revenue line.
            txtCostID.Text = txtCostIDSet.Text;
            Cursor.Current = Cursors.WaitCursor;
            acc.UpdatePrjPayment(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text, txtLastIntID.Text, txtBookNo.Text, txtBookName.Text, txtStartNo.Text, btnPrj.Text, txtPrjVal.Text, txtAdv.Text, txtStageNo.Text, txtPrevPrec.Text, txtCurentPrev.Text, txtNetPerce.Text, txtAllconsPerec.Text, txtsuperPerce.Text, txtconsuNet.Text, txtConsPerce.Text, txtContraNet.Text, txtAccID1.Text, txtAccID2.Text, txtAccID3.Text, txtAccID4.Text, txtAccID5.Text, txtAccID6.Text, txtAmt1.Text, txtAmt2.Text, txtAmt3.Text, txtAmt4.Text, txtAmt5.Text, txtAmt6.Text, txtCostID.Text, txtDeteles.Text, txtDebitTotal.Text, txtCreditTotal.Text, txtTaxNo.Text, txtAccID7.Text, txtAmt7.Text);
            // Deleting the existing lines before re-adding them means repeated saves of the same
            // document never leave duplicate lines. The lines always mirror the current field
            // values.
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            string op = "";
            string taxOP = "";
            // Reuses the operation number already recorded for this document. A new document takes
            // the value returned by get_last_op instead.
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
            {
                op = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            }
            else
            {
                op = set1.get_last_op().Rows[0][0].ToString();
            }

            // taxOP stays empty unless txtOrgin matches an origin entry. It is passed only on the
            // tax line and on the side-grid lines.
            if (tax.get_item_orgin_inEnt(txtOrgin.Text).Rows.Count > 0)
                taxOP = tax.get_item_orgin_inEnt(txtOrgin.Text).Rows[0][0].ToString();

            if (Convert.ToDouble(txtAmt1.Text) > 0 && txtAccID1.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID1.Text, Amt1.ToString(), "0",
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل",
                                              txtLastIntID.Text, txtEntNo.Text, "", "", op, "", "", "", txtBookNo.Text, false);

            if (Convert.ToDouble(txtAmt2.Text) > 0 && txtAccID2.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID2.Text, Amt2.ToString(), "0",
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل",
                                              txtLastIntID.Text, txtEntNo.Text, "", "", op, "", "", "", txtBookNo.Text, false);


            if (Convert.ToDouble(txtAmt3.Text) > 0 && txtAccID3.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID3.Text, Amt3.ToString(), "0",
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل",
                                              txtLastIntID.Text, txtEntNo.Text, "", "", op, "", "", "", txtBookNo.Text, false);

            if (Convert.ToDouble(txtAmt4.Text) > 0 && txtAccID4.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID4.Text, Amt4.ToString(), "0",
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل",
                                              txtLastIntID.Text, txtEntNo.Text, "", "", op, "", "", "", txtBookNo.Text, false);

            if (Convert.ToDouble(txtAmt5.Text) > 0 && txtAccID5.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID5.Text, "0", Amt5.ToString(),
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل", txtLastIntID.Text, txtEntNo.Text,
                                              txtCostID.Text, btnPrj.Text, op, "", "", "", txtBookNo.Text, false);

            if (Convert.ToDouble(txtAmt6.Text) > 0 && txtAccID6.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID6.Text, "0", Amt6.ToString(),
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل", txtLastIntID.Text,
                                              txtEntNo.Text, "", btnPrj.Text, op, txtTaxType.Text, taxOP, txtTaxNo.Text, txtBookNo.Text, false);

            if (Convert.ToDouble(txtAmt7.Text) > 0 && txtAccID7.Text != string.Empty)
                acc.add_PrjPaymentAcc_deteles(txtAccID7.Text, "0", Amt7.ToString(),
                                              txtDeteles.Text, txtDoc.Text,
                                              dtpDate.Value, "غير مرحل", txtLastIntID.Text,
                                              txtEntNo.Text, "", "", op, "", "", "", txtBookNo.Text, false);



            // The loop stops before the grid's last row, which is never written. Rows whose
            // account cell (index 3) is empty are skipped. Cell 1 is the debit, cell 2 the credit
            // and cell 5 the line details. The final true argument marks these as side-entry
            // lines, unlike the false on the main lines.
            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                if (dgvSideEnt.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    acc.add_PrjPaymentAcc_deteles(dgvSideEnt.Rows[i].Cells[3].FormattedValue.ToString(),
                                         dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString(),
                                         dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString(),
                                         dgvSideEnt.Rows[i].Cells[5].FormattedValue.ToString(), txtDoc.Text, dtpDate.Value, "غير مرحل", txtLastIntID.Text, txtEntNo.Text, "", "", op, txtTaxType.Text, taxOP, txtTaxNo.Text, txtBookNo.Text, true);
                }
            }
            // This check runs only after the header and all journal lines are already stored
            // as unposted. Returning here skips the posting prompt and the navigation refresh
            // below, but it does not undo the writes above.
            if (gen.CalCardValidate(txtDoc.Text, oldValue)) return;

            // Posting is offered only when both totals are positive, the totals are equal and the
            // balance is zero. Debit 1,000 with credit 1,000 and balance 0 prompts; debit 1,000
            // with credit 999 does not, and the voucher stays unposted.
            if (Convert.ToDouble(txtDebitTotal.Text) > 0 && Convert.ToDouble(txtCreditTotal.Text) > 0)
            {
                if (Convert.ToDouble(txtDebitTotal.Text) == Convert.ToDouble(txtCreditTotal.Text) && Convert.ToDouble(txtBalance.Text) == 0)
                    post();
            }

            #region

            // Leaving edit mode and reloading dt makes a newly added voucher part of navigation. A
            // failure while loading dt1 is ignored.
            edit = 0;

            dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
            try
            {
                dt1 = acc.getPrjPaymentTable(txtLastIntID.Text);
            }
            catch { }


            // The two position checks overlap, and the later one wins. With 5 rows and display
            // "5", the first check disables Next and the second (5 <= 4) does not fire, so Next
            // stays off. With display "4", both fire and Next ends up enabled.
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
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            get_last_PrjPayment();
            #endregion
        }

        /// <summary>
        /// Returns 1 to block posting and 0 to allow it. The user must first have the posting
        /// permission (column 5 of their user row). Back-dated or out-of-period dates can each be
        /// confirmed in a dialog. When the admin option in column 1 is false, any confirmed
        /// back-dating or out-of-period date is refused anyway.
        /// </summary>
        int chk_date_validate()
        {
            ALTENIX.BL.Gen coGen = new BL.Gen();
            if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }

            bool i = false, j = false;
            // Round-tripping today's date through ToShortDateString yields today at midnight. Any
            // voucher date on an earlier day counts as back-dated, while a time later today does
            // not.
            if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                i = true;
            }
            // The period bounds come from columns 1 and 2 of the company row. The lower bound is
            // compared with the full date and time, the upper bound with the date part only.
            if (dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                j = true;
            }
            // i and j record that the user accepted a warning. With the admin option off, that
            // acceptance is overridden and posting is refused.
            if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()))
            {
                if (i || j)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Asks whether to post. On confirmation, and only if chk_date_validate allows it, both the
        /// header and its lines receive the posted status string. On refusal, both are explicitly
        /// set to the unposted string. When the date check blocks, nothing is changed and the lines
        /// keep the unposted status save() wrote.
        /// </summary>
        void post()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;

            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل السند رقم " + txtEntNo.Text + "\nPost Invoice No " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1)
                    return;
                acc.post_PrjPayment_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");

            }
            else
            {
                acc.post_PrjPayment_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }

        /// <summary>
        /// chk_OP_Count returning true aborts silently. A licence that is in trial and lacks Cont
        /// gets a message instead of a save. call_balance runs before save() so the totals and
        /// balance that save() compares are current.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.DonglePermmision d = new BL.DonglePermmision();
            if (d.chk_OP_Count(dtpDate.Value)) return;
            if (!d.Cont() && d.trial())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                call_balance();
                save();
                // The print prompt appears only when column 14 of the owner row is true and
                // lblPost shows the same status string that post() writes on confirmation.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
                {
                    PrintMode = "print";
                    PL.frmSelectPrenter.get_SelectPrenter.ShowDialog();
                    if (PL.frmSelectPrenter.get_SelectPrenter.select == 1)
                        callPrint();
                }
            }
        }

        /// <summary>
        /// The chosen origin (cell 1) goes into txtOrgin, which save() uses to look up taxOP.
        /// </summary>
        void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
            if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
            {
                txtOrgin.Text = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// The chosen tax type (cell 0) is passed on the tax line and on every side-grid line.
        /// </summary>
        void btnTaxType_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
            if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
            {
                txtTaxType.Text = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// Clears the box when its text is not a whole number. "12" stays, while "12.5" or "" is
        /// cleared.
        /// </summary>
        void chk_Int(TextBox txt)
        {
            int i = 0;
            bool r = int.TryParse(txt.Text, out i);
            if (!r)
                txt.Clear();
        }
        /// <summary>
        /// After validation, the text is reformatted with thousands separators. The value in
        /// Point_DT row 0, column 18 is inserted after "0." in the format string; if it were "00",
        /// 1234.5 would display as "1,234.50". A parse failure is swallowed and the text is left as
        /// it is.
        /// </summary>
        void txtCurentPrev_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtCurentPrev);
            try
            {
                txtCurentPrev.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtCurentPrev.Text)));
            }
            catch { }


        }
        /// <summary>
        /// These Leave handlers only validate through chk_numiric and do not reformat the text.
        /// </summary>
        void txtAllconsPerec_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAllconsPerec);
        }

        void txtsuperPerce_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtsuperPerce);
        }

        void txtConsPerce_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtConsPerce);
        }

        void txtDocName_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtDocName);
        }

        void txtTax_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTax);
        }

        void txtConsPerceSet_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtConsPerceSet);
        }

        void txtKafala_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtKafala);
        }

        void txtAllconsPerecSet_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAllconsPerecSet);
        }

        void txtsuperPerceSet_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtsuperPerceSet);
        }

        /// <summary>
        /// The checks run in this order: the command permission, the e-invoice edit lock, read-only
        /// users (column 4), a reservation of the voucher by another device, and checked vouchers,
        /// which need the permission in column 6. A posted voucher only triggers an informational
        /// message before the delete confirmation.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("35", 4)) return;

            if (Einvoice.EnableEdit(this.lblPost.Text)) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "PaymentID").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "PaymentID").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف السند الحالي";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // On confirmation, the document is logged as deleted and its checked marks are
                    // removed before the voucher itself is deleted. All balances are then
                    // recomputed and dt is reloaded.
                    gen.insertDeletedDoc(txtDoc.Text);
                    gen.deleteVocherChecked(txtDoc.Text);
                    acc.DeletePrjPayment(txtLastIntID.Text);
                    // Moves to the previous voucher. Deleting the first one (position 0) gives -1,
                    // which is reset to 0 if rows remain. With 3 rows and position 0, the display
                    // becomes "1" on the remaining 2. If no rows remain, the display "0" is turned
                    // into "1" below and Edit, Delete, Print and Attach are disabled.
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    gen.update_all_balance();
                    dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
                    if (position < 0 && dt.Rows.Count > 0)
                    {
                        position = 0;
                        txtPosition.Text = "1";
                    }

                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnAddAttach.Enabled = false;
                    }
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
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    try
                    {
                        get_last_PrjPayment();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The tax number picker opens only while editing. The chosen value is taken from cell 1.
        /// </summary>
        void txtTaxNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (edit == 0) return;
            ALTENIX.PL.frmTaxNoList f = new ALTENIX.PL.frmTaxNoList();
            f.ShowDialog();
            if (f.select == 1)
            {
                txtTaxNo.Text = f.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        void txtPrevPrec_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrevPrec);
        }

        void txtStageNo_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtStageNo);
        }

        /// <summary>
        /// Opens the cost centre search in mode 1. The selected id and name fill the settings
        /// fields, and save() copies the id into txtCostID. Errors from the dialog are swallowed.
        /// </summary>
        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            PL.Account.frmSearchCoast.get_Coast.mode = 1;
            try
            {
                PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostIDSet.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostNameSet.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
            }
            catch { }

        }

        /// <summary>
        /// Passes the document number, the voucher kind "prjPayment" and the internal id, so
        /// attachments are linked to this voucher.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            frmAddAttachToVoucher f = new frmAddAttachToVoucher();
            f.Doc = txtDoc.Text;
            f.Voucher = "prjPayment";
            f.VoucherID = txtLastIntID.Text;
            f.ShowDialog();
        }
        /// <summary>
        /// Lists the attachments stored under the current document number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmGetAttachVoucher f = new PL.frmGetAttachVoucher();
            f.doc = txtDoc.Text;
            f.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
            f.ShowDialog();
        }

        /// <summary>
        /// Closes the balance by adjusting the amount box focused last by txtDiff. Debit boxes 1 to
        /// 4 subtract the difference, and credit boxes 5 to 7 add it. call_balance runs first so
        /// txtDiff is current, and again after the change so the totals follow. With txtDiff 50 and
        /// AmtSelected 1 holding 1,050, txtAmt1 becomes 1,000.
        /// </summary>
        private void txtCloseBalance_Click(object sender, EventArgs e)
        {
            call_balance();
            if (AmtSelected == 1)
            {
                txtAmt1.Text = (Convert.ToDouble(txtAmt1.Text) - Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt1.Focus();
                call_balance();
                txtAmt1.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt1.Text)));
            }
            if (AmtSelected == 2)
            {
                txtAmt2.Text = (Convert.ToDouble(txtAmt2.Text) - Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt2.Focus();
                call_balance();
                txtAmt2.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt2.Text)));

            }
            if (AmtSelected == 3)
            {
                txtAmt3.Text = (Convert.ToDouble(txtAmt3.Text) - Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt3.Focus();
                call_balance();
                txtAmt3.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt3.Text)));

            }
            if (AmtSelected == 4)
            {
                txtAmt4.Text = (Convert.ToDouble(txtAmt4.Text) - Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt4.Focus();
                call_balance();
                txtAmt4.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt4.Text)));
            }
            if (AmtSelected == 5)
            {
                txtAmt5.Text = (Convert.ToDouble(txtAmt5.Text) + Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt5.Focus();
                call_balance();
                txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt5.Text)));

            }
            if (AmtSelected == 6)
            {
                txtAmt6.Text = (Convert.ToDouble(txtAmt6.Text) + Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt6.Focus();
                call_balance();
                txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt6.Text)));

            }
            if (AmtSelected == 7)
            {
                txtAmt7.Text = (Convert.ToDouble(txtAmt7.Text) + Convert.ToDouble(txtDiff.Text)).ToString();
                txtAmt7.Focus();
                call_balance();
                txtAmt7.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt7.Text)));

            }
        }

        /// <summary>
        /// Each Enter handler records which amount box the close-balance button should adjust.
        /// </summary>
        private void txtAmt1_Enter(object sender, EventArgs e)
        {
            AmtSelected = 1;
        }

        private void txtAmt2_Enter(object sender, EventArgs e)
        {
            AmtSelected = 2;
        }

        private void txtAmt3_Enter(object sender, EventArgs e)
        {
            AmtSelected = 3;
        }

        private void txtAmt4_Enter(object sender, EventArgs e)
        {
            AmtSelected = 4;
        }

        private void txtAmt5_Enter(object sender, EventArgs e)
        {
            AmtSelected = 5;
        }

        private void txtAmt6_Enter(object sender, EventArgs e)
        {
            AmtSelected = 6;
        }
        /// <summary>
        /// Shows the wait cursor and the report picker. The chosen report name is stored in the
        /// button text and set_optons is called. An exception such as no item being selected is
        /// swallowed, leaving the previous report.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.PL.frmPrintDialog f = new PL.frmPrintDialog();
            f.ShowDialog();
            try
            {
                if (f.select == 1)
                {
                    btnSelectReport.Text = f.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }
        }

    }
}
