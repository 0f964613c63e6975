/*
 * Subcontractor extract (ExtractNo) form logic: validating the grid, saving and posting an extract
 * to the journal, deleting it, and handling the side buttons for cost centre, tax, origin,
 * attachments, contract view and printing. Saving in btnSave_Click runs chkError, rewrites the
 * extract header and all its detail rows, posts the journal entry, and then asks through
 * post_Extract whether to mark it posted; that step in turn depends on chk_date_validate. Record
 * navigation shares the fields position (0-based) and txtPosition (1-based) with the table dt from
 * Extract.getLastExtractNo, and several handlers recompute the Back/First/Next/Last buttons from
 * them. Messages reach the user through the shared dialog instances frmOK.get_Ok and
 * frmTowBtn.get_TowBtn, whose label colours are set on every use. The second dialog reports its
 * answer in select, where 1 means yes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {
        #region chkError()

        /// <summary>
        /// Returns true as soon as the first invalid row or total is found, after showing that one
        /// message; false means the extract may be saved. The loop stops before the final grid row,
        /// and a row whose column 1 is blank is skipped entirely. Any non-numeric text in a checked
        /// numeric cell makes Convert.ToDecimal throw instead of returning true.
        /// </summary>
        bool chkError()
        {
            //-------check error----------
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                // Only rows with a non-blank column 1 are validated, and the save loop uses the
                // same test to decide which rows are written.
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    // When rdbQty is false, the row needs column 4 filled, column 4 different from
                    // column 3, columns 4 and 5 in the range above 0 up to 100, and column 6
                    // filled.
                    if (rdbQty == false)
                    {
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد النسبة الحالية عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();                         
                            return true;
                        }
                        // The comparison is on the formatted text, not on numbers, so "50" and
                        // "50.00" count as different values here.
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == dataGridView1.Rows[i].Cells[3].FormattedValue.ToString())
                        {
                            frmOK.get_Ok.lblText.Text = "النسبة السابقة تساوي النسبة الحالية عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();                         
                            
                            return true;
                        }

                        if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        {
                            // The accepted range is greater than 0 and at most 100: for example
                            // 100 passes, while 0 and 100.5 are rejected. An empty column 5 skips
                            // this check.
                            if (Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) <= 0  || Convert.ToDecimal(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString()) > 100)
                            {
                                frmOK.get_Ok.lblText.Text = " النسبة الحالية غير مقبولة عند السطر رقم " + (i + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();                              
                                return true;
                            }
                        }
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        {
                            if (Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) <= 0 || Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString()) > 100)
                            {
                                frmOK.get_Ok.lblText.Text = " النسبة الحالية غير مقبولة عند السطر رقم " + (i + 1).ToString();
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }
                        // Column 6 must be non-empty in both modes; the same check is repeated in
                        // the rdbQty branch below.
                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " السعر غير محدد عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }
                        
                    }
                    // When rdbQty is true, only columns 4 and 6 must be non-empty, and no range
                    // check is applied.
                    if (rdbQty == true)
                    {
                        if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " الكمية خلال المدة غير محددة عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }
                        if (dataGridView1.Rows[i].Cells[6].FormattedValue.ToString() == string.Empty)
                        {
                            frmOK.get_Ok.lblText.Text = " السعر غير محدد عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return true;
                        }
                    }
                }
            }

            // Checked after every row has passed. btnSave_Click sets an empty lblNet to "0" before
            // calling this method, so an empty net total ends up here as an error.
            if (Convert.ToDecimal(lblNet.Text) <= 0)
            {
                frmOK.get_Ok.lblText.Text = " المستخلص بدون قيمة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                return true;
            }
            else
                return false;

        }
        #endregion
        //-----------------LOAD----------------------
        #region btnSave_Click
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the balance calculation and the database lookups that
            // follow.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            //------------------------insert IN OP & OP DETALES---------------
            call_balance();

            // Empty totals and discount are turned into "0" so that the Convert.ToDecimal calls
            // below and in chkError do not throw on empty text.
            if (lblNet.Text == string.Empty) lblNet.Text = "0";
            if (lblTotal.Text == string.Empty) lblTotal.Text = "0";
            if (lblHajezTotal.Text == string.Empty) lblHajezTotal.Text = "0";
            if (lblTaxTotal.Text == string.Empty) lblTaxTotal.Text = "0";
            if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0";


            decimal netEntryAmt = 0;
            decimal descAmt = 0;
            decimal taxAmt = 0;
            decimal hajezAmt = 0;

            string BalnceCenterParent = "";
            string opparent = "";


            // BalnceCenterParent holds the first cell of the current journal voucher for this
            // document, or stays empty when there is none. It is passed to UpdateExtractNo and to
            // CalCardValidate.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                BalnceCenterParent = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();


            // opparent reuses the existing operation for this document when one is found;
            // otherwise it takes the first cell from get_last_op. It is then passed to
            // PostExtractToJornal.
            if (gen.Chech_op_exist(txtDoc.Text).Rows.Count > 0)
                 opparent = gen.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                 opparent = gen.get_last_op().Rows[0][0].ToString();
            

            // Validation runs only after call_balance and the lookups above, but before anything
            // is deleted or written, so a failed check leaves the stored extract untouched.
            if (chkError())
                return;

            // Save works as a full rewrite: the old journal entries for the document and the old
            // detail rows are deleted first, so the inserts below do not duplicate them.
            Extract.delete_ent_for_update(Convert.ToString(txtDoc.Text));
            Extract.deleteExtractDetalesUpdate(txtID.Text);

            // The header is updated in place by txtID, carrying the totals that were normalised to
            // "0" above.
            Extract.UpdateExtractNo(txtID.Text, txtNo.Text, contID, dtpDate.Value, dtpStartDate.Value, dtpEndDate.Value, txtDoc.Text, txtExtraxtNo.Text, ContractorID, HajezID, txtPrj.Text, txtRemarks.Text, txtDetales.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text, txtPrintfieled4.Text, txtPrintfieled5.Text, txtCostID.Text, rdbQty, chkAmtIncTax, HajezPercent, lblNet.Text, lblTotal.Text, lblHajezTotal.Text, lblTaxTotal.Text, chkTax1.Checked, txtDescAmt.Text, txtDescDetales.Text, txtPayDown.Text, lblContractorNet.Text, BalnceCenterParent);

            // Detail rows are re-inserted with the same row filter chkError used, so each saved
            // row has been validated; columns 1 through 8 are passed as formatted text.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty)
                {
                    Extract.addExtractDetales(txtID.Text, txtNo.Text, dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[7].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[8].FormattedValue.ToString());
                }
            }


            //---------------دخول القيمة في الحساب-------------------------
            hajezAmt = Convert.ToDecimal(lblHajezTotal.Text);
            // The amounts for the journal come from the totals labels after call_balance has run.
            taxAmt = Convert.ToDecimal(lblTaxTotal.Text);

            // When chkAmtIncTax is set, the net total includes tax, so the tax is removed first.
            // For example, net 1000 with tax 150 gives netEntryAmt 850; without the flag,
            // netEntryAmt stays 1000.
            if (chkAmtIncTax)
                netEntryAmt = Convert.ToDecimal(lblNet.Text) - taxAmt;
            else
                netEntryAmt = Convert.ToDecimal(lblNet.Text);

            // Worked example: netEntryAmt 850, taxAmt 150 and hajezAmt 50 give descAmt 850 + 150 -
            // 50 = 950. With chkAmtIncTax off and net 1000, the result is 1100.
            descAmt = netEntryAmt + taxAmt - hajezAmt;


            string Origin = "";

            // Origin stays empty unless the origin text in txtOrgin has a match; when it does, the
            // first cell of the match is used.
            if (tax.get_item_orgin_inEnt(txtOrgin.Text).Rows.Count > 0)
                Origin = tax.get_item_orgin_inEnt(txtOrgin.Text).Rows[0][0].ToString();


            // The journal entry is written before CalCardValidate runs, so when that check returns
            // true the handler stops with the entry already written but without asking to post it.
            Extract.PostExtractToJornal(txtPrj.Text, ContractorID, HajezID, txtTaxID.Text, netEntryAmt.ToString(), descAmt.ToString(), taxAmt.ToString(), hajezAmt.ToString(), txtDetales.Text, txtDoc.Text, opparent, dtpDate.Value, txtID.Text, Origin , txtTaxType.Text, txtCostID.Text, txtDescAmt.Text, txtDescDetales.Text, DescTax.ToString());

            //---------------------------------------

            if (gen.CalCardValidate(txtDoc.Text, BalnceCenterParent))
                return;

            // Reached only when CalCardValidate returned false. The post prompt runs, then edit is
            // cleared and read() is called before the record list is reloaded.
            post_Extract();
            edit = 0;
            read();
            

            //-----------------------LOAD-----------------------
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // dt is reloaded so that the navigation buttons are computed against the current
            // record count.
            dt = Extract.getLastExtractNo();

            // txtPosition is 1-based and position is 0-based, so a displayed "3" gives position 2.
            position = Convert.ToInt32(txtPosition.Text) - 1;

            // Back and First are enabled past the first record, and disabled again further down
            // when position is 0.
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

            getLastSubContcractorNo();
            get_last_Subcontractor_deteles();
            Disable_btn();
            //-------------------PRINT ------------------
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
            {
                // Automatic printing after save happens only when column 14 of the owner row is
                // true and the extract ended up posted.
                PrintMode = "print";

                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    PrintFastReport();

            }
        }

        #region Post_VocherEnt
        /// <summary>
        /// Asks whether to post the extract. On yes, and only if chk_date_validate returns 0, both
        /// the extract and its journal entry details are set to the posted status. On no, both are
        /// set to unposted.
        /// </summary>
        private void post_Extract()
        {
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل المستخلص رقم" + txtNo.Text + "؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // A refused date or permission check returns here, so neither the extract nor its
                // entries get a new status and lblPost keeps its previous text.
                if (chk_date_validate() == 1) return;

                Extract.postExtractN(txtID.Text, "مرحل");
                Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
                lblPost.Text = "مرحل";
                lblPost.BackColor = Color.LightBlue;
            }
            else
            {

                // Declining the prompt actively writes the unposted status to both the extract and
                // its entry details, rather than leaving them as they were.
                Extract.postExtractN(txtID.Text, "غير مرحل");
                Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                lblPost.Text = "غير مرحل";
                lblPost.BackColor = Color.Yellow;
            }
        }

        //-----------------------------------------------------------------------------------
        #region chk_date_validate
        int chk_date_validate()
        {
            ALTENIX.BL.Gen coGen = new ALTENIX.BL.Gen();

            // Returns 1 to block posting and 0 to allow it. The first gate is column 5 of the
            // current user's admin row; when it is false, posting is refused without any date
            // checks.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            // fe and fexp record whether the user confirmed a back-dated posting or one outside
            // the financial period; both are used by the final check.
            bool fe = false;
            bool fexp = false;

            // The date is compared with today at midnight, so any time on today's date counts as
            // current, while any earlier day triggers the prompt.
            if (dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                fe = true;
            }
            // The financial period bounds come from columns 1 and 2 of the company row. The start
            // is compared with the full date and time value, and the end with the date part only.
            if ((dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString())) || (dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString())))
            {
                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) return 1;
                fexp = true;
            }
            // Confirming a prompt is not enough on its own: when column 1 of the admin option row
            // is false, any confirmed back-dated or out-of-period posting is still blocked here.
            if (Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) == false && (fe == true || fexp == true))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            return 0;
        }
        #endregion
        #endregion

        #endregion
        //------------------------------------------------
        #region btnSearchCostCenter_Click
        private void btnSearchCostCenter_Click(object sender, EventArgs e)
        {
            // The search form is a shared instance, so mode is set before every ShowDialog.
            PL.Account.frmSearchCoast.get_Coast.mode = 1;
            // Any exception from the dialog or from reading its current row is swallowed, and the
            // cost fields are left as they were.
            try
            {
                PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    // Column 0 of the selected row is taken as the cost centre ID and column 1 as
                    // its name.
                    txtCostID.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }

            }
            catch { }
        }

        #endregion
        //-------------------------------------------------
        #region txtCostID_Leave
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            // When the typed cost ID finds no match on leaving the field, both the ID and the name
            // are cleared, so the two never disagree.
            if (cst.get_coast_search1(txtCostID.Text).Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }

        #endregion
        //-------------------------------------------------
        #region btnTax_Click
        private void btnTax_Click(object sender, EventArgs e)
        {
            // When a tax account ID is already set, it is stored in the application setting AccID
            // before the shared search dialog opens.
            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtTaxID.Text != string.Empty)
                Properties.Settings.Default.AccID = txtTaxID.Text;
            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();

            }
        }
        #endregion
        //-------------------------------------------------
        #region btnVewJournal_Click
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            // The handler does nothing without a document number. Column 16 of the user's menu
            // permission row controls access to the journal view.
            if (txtDoc.Text == string.Empty) return;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (Convert.ToBoolean(dt.Rows[0][16].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (txtDoc.Text == string.Empty)
                return;
            // Only one journal report window is kept, on the main form. When it already exists it
            // is closed and a fresh one is created, so it always shows this document.
            if (ALTENIX.PL.frmMain.get_main.journal == null)
            {
                ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
                ALTENIX.PL.frmSearchOption.frm = null;
                ALTENIX.PL.frmMain.get_main.journal.stat = 0;
                ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
                ALTENIX.PL.frmMain.get_main.journal.MdiParent = frmMain.get_main;
                ALTENIX.PL.frmMain.get_main.journal.Show();
                return;
            }

            // The old journal form is closed before the field is overwritten, which avoids leaving
            // an orphan window under the MDI parent.
            ALTENIX.PL.frmMain.get_main.journal.Close();

            ALTENIX.PL.frmMain.get_main.journal = new ALTENIX.PL.Account.AccStatment.frmJournalReprt();
            ALTENIX.PL.frmSearchOption.frm = null;
            ALTENIX.PL.frmMain.get_main.journal.stat = 0;
            ALTENIX.PL.frmMain.get_main.journal.Doc = txtDoc.Text;
            ALTENIX.PL.frmMain.get_main.journal.MdiParent = frmMain.get_main;
            ALTENIX.PL.frmMain.get_main.journal.Show();
        }

        #endregion
        //--------------------------------   
        #region btnOrgin_Click
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.ShowDialog();
            if (ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.select == 1)
            {
                // The origin is taken from column 1 of the selected row, while the tax type below
                // is taken from column 0.
                txtOrgin.Text = ALTENIX.PL.frm_ItemOrigin.get_ItemOrigin.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }

        #endregion
        //--------------------------------  
        #region btnTaxType_Click
        private void btnTaxType_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmTaxType.get_TaxType.ShowDialog();
            if (ALTENIX.PL.frmTaxType.get_TaxType.select == 1)
            {
                txtTaxType.Text = ALTENIX.PL.frmTaxType.get_TaxType.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
        }

        #endregion
        //--------------------------------
        #region txtTax_Leave
        private void txtTax_Leave(object sender, EventArgs e)
        {
            // Non-numeric text is cleared; a valid number is reformatted with a pattern built as
            // "#,0." followed by column 18 of the owner row. If that cell held "00", 1234.5 would
            // show as "1,234.50".
            decimal outd;
            bool b = decimal.TryParse(txtTax.Text, out outd);
            if (!b)
                txtTax.Clear();

            if (txtTax.Text != string.Empty)
                txtTax.Text = Convert.ToString(String.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTax.Text)));
        }

        #endregion
        //--------------------------------
        #region txtTaxID_Leave
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            // A tax account ID that the account search does not find is cleared together with its
            // name on leaving the field.
            if (rec.Search_acc_name(txtTaxID.Text).Rows.Count == 0)
            {
                txtTaxID.Clear();
                txtTaxName.Clear();
            }
        }

        #endregion
        //--------------------------------
        #region btnDelete_Click
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // When UserCmdMsg returns true, deletion is abandoned before any other check. After
            // that, a true value in column 4 of the admin user row blocks deletion.
            if (gen.UserCmdMsg("37", 4)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtID.Text, "ExtractNo").Rows.Count > 0)
            {
                // A reservation of the document by another device blocks deletion; the first cell
                // of the reservation row is shown in the message.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtID.Text, "ExtractNo").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The posted warning is shown, and then the ordering check below runs as well.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "المستخلص مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                // Unless IsFree is set, ChkExtractDeleteOrEdit must return exactly one row for
                // deletion to continue; any other count blocks it.
                if (Extract.ChkExtractDeleteOrEdit(txtExtraxtNo.Text,contID).Rows.Count != 1 && !IsFree)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر حذف المستخلص لأنه يوحد مستخلصات تليه أو تسبقه بالترتيب";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) == false && chkChecked.Checked == true)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                else
                {
                    // When the document is marked as checked, deleting it needs column 6 of the
                    // admin user row; otherwise the user gets this confirmation prompt.
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف المستخلص الحالي";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // The document is recorded as deleted and its checked-voucher mark is
                        // removed before the extract itself is deleted.
                        gen.insertDeletedDoc(txtDoc.Text);
                        gen.deleteVocherChecked(txtDoc.Text);
                        Extract.DeleteExtractNo(txtID.Text);
                        // Stepping back one record: position 0 becomes -1 with txtPosition "0".
                        // When records remain, the next line resets this to the first record.
                        position--;
                        txtPosition.Text = (position + 1).ToString();
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        dt = Extract.getLastExtractNo();
                        if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }

                        // When no record is left, the display is held at 1 and
                        // Edit, Delete and Print are turned off.
                        if (Convert.ToInt32(txtPosition.Text) <= 0)
                        {
                            txtPosition.Text = "1";

                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;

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

                        // Any exception while loading the record after the deletion, for example
                        // when none are left, is swallowed so that the handler completes.
                        try
                        {
                            getLastSubContcractorNo();
                            get_last_Subcontractor_deteles();
                        }
                        catch
                        { }
                    }
                }
            }
        }

        #endregion
        //--------------------------------
        #region button1_Click
        private void button1_Click(object sender, EventArgs e)
        {
            // A new attachment viewer is created for each click and shown modally for the current
            // document number.
            frmGetAttachVoucher frm = new frmGetAttachVoucher();
            frm.doc = txtDoc.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;

            frm.ShowDialog();

           
        }
        #endregion
        //--------------------------------
        #region btnSwtch_Click
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            // Toggles the attachment side panel. The original tab geometry is saved before the
            // first resize so that the else branch can restore it exactly.
            if (IsShow == false)
            {
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;

                // With a width of 1000, tabControl1 shrinks to 600 and moves right by 400, because
                // subtracting a negative 400 adds it, and tabControl2 gets the freed width of 400.
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                tabControl1.Location = new Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);

                tabControl2.Size = new Size(Convert.ToInt32((tabW * 0.4)), tabControl2.Height);

                tabControl2.Visible = true;

                IsShow = true;

                // DocNovigatAttach must stop being top-level before it can be added as a child
                // control of tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;

                // The scroll position is set and the layout refreshed after the resize; the
                // attachment list is then loaded for the current document.
                this.tabPage1.HorizontalScroll.Value = 100;
                this.tabPage1.PerformLayout();

                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // Restores the saved size and location. The attachment form stays inside the
                // hidden tabControl2 for the next time the panel is shown.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;
            }

           
        }
        #endregion
        //--------------------------------
        #region btnAddAttach_Click
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // Attachments need an extract number. The side panel is refreshed only when it is
            // visible and the dialog reports that something was added.
            if (txtNo.Text == string.Empty)
                return;
            frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "Extract";
            frm.VoucherID = txtID.Text;

            frm.ShowDialog();
            if (tabControl2.Visible == true && frm.AttAppend == true)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        #endregion
        //--------------------------------
        #region btnViewCont_Click
        private void btnViewCont_Click(object sender, EventArgs e)
        {
            // No contract is opened without contID. The search key is a fixed prefix followed by
            // the contract number, and the first cell of the match is the contract's 1-based
            // position.
            if (contID == string.Empty)
                return;
            BL.DocumentBrows doc = new BL.DocumentBrows();
            try
            {
                if (doc.search_SubContractor("عقد" + txtContNo.Text).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    DataTable dt = new DataTable();
                    dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
                    // Column 225 of the user's menu permission row controls opening the contract
                    // form.
                    if (Convert.ToBoolean(dt.Rows[0][225].ToString()) == false)
                    {
                        frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // One contract form is kept on the main form. It is created directly when
                    // absent, refused while it is in edit mode, and otherwise closed and reopened
                    // at this contract.
                    if (PL.frmMain.get_main.SubcontractorCont == null)
                    {
                        PL.frmMain.get_main.SubcontractorCont = new frmSubcontractorCont();
                        PL.frmMain.get_main.SubcontractorCont.mode = 1;
                        PL.frmMain.get_main.SubcontractorCont.txtPosition.Text = doc.search_SubContractor("عقد"+ txtContNo.Text).Rows[0][0].ToString();
                        PL.frmMain.get_main.SubcontractorCont.position = Convert.ToInt32(doc.search_SubContractor("عقد" + txtContNo.Text).Rows[0][0].ToString()) - 1;
                        PL.frmMain.get_main.SubcontractorCont.MdiParent = frmMain.get_main;
                        PL.frmMain.get_main.SubcontractorCont.Show();
                        return;
                    }
                    if (PL.frmMain.get_main.SubcontractorCont.edit == 1)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    //---------------open
                    PL.frmMain.get_main.SubcontractorCont.Close();
                    PL.frmMain.get_main.SubcontractorCont = new frmSubcontractorCont();
                    PL.frmMain.get_main.SubcontractorCont.mode = 1;
                    // The same search runs again to set txtPosition and position, where position
                    // is one less because it is 0-based.
                    PL.frmMain.get_main.SubcontractorCont.txtPosition.Text = doc.search_SubContractor("عقد"+ txtContNo.Text).Rows[0][0].ToString();
                    PL.frmMain.get_main.SubcontractorCont.position = Convert.ToInt32(doc.search_SubContractor("عقد" + txtContNo.Text).Rows[0][0].ToString()) - 1;
                    PL.frmMain.get_main.SubcontractorCont.MdiParent = frmMain.get_main;
                    PL.frmMain.get_main.SubcontractorCont.Show();
                    return;

                }
            }
            catch { }
            // Exceptions from the search or from opening the form are swallowed, so a failed
            // lookup simply leaves the screen unchanged.
            return;
        }

        #endregion
        //--------------------------------
        #region btnPrint_Click
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing an unposted extract is refused when column 2 of the admin option row is
            // false.
            if (Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) == false && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // PrintMode is set before the printer dialog, and PrintFastReport runs only when a
            // printer is chosen.
            PrintMode = "print";

            try
            {
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    PrintFastReport();
            }
            catch
            {
                // Any exception from the printer dialog or from report generation ends up in this
                // single message.
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
        }

        #endregion
        //--------------------------------

    }
}
