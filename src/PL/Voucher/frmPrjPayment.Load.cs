/*
 * Loads, shows and moves through project payment vouchers in a Windows Forms screen, and decides
 * when a voucher may be edited. Load1 picks a voucher book, applies that book's options through
 * read_option and checks the book password. It then fetches every voucher of the book into the
 * shared table dt. The shared index position selects the row that get_last_PrjPayment copies into
 * the form and whose detail lines fill the side grid. btnEdit_Click runs permission, reservation
 * and checked-status tests, optionally unposts the voucher, then calls enable_btn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ZedGraph;
using System.Drawing.Printing;
using WIA;
using System.Drawing.Imaging;
namespace ALTENIX.PL.Voucher
{
    public partial class frmPrjPayment : Form
    {
        #region EventControls


        /// <summary>
        /// After chk_numiric runs, the amount is rewritten with thousands separators and a
        /// fractional pattern taken from column 18 of the first row of Point_DT, which Load1 fills
        /// from gen.get_owner(). For example, if that cell holds "00", 1234.5 becomes "1,234.50".
        /// Any failure, such as non-numeric text or an unset table, is swallowed and the text stays
        /// as typed.
        /// </summary>
        private void txtAmt5_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt5);
            try
            {
                txtAmt5.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt5.Text)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same formatting as txtAmt5_Leave, applied to txtAmt6.
        /// </summary>
        private void txtAmt6_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAmt6);
            try
            {
                txtAmt6.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtAmt6.Text)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns at once if gen.UserCmdMsg or Einvoice.EnableEdit reports true. It then shows an
        /// error and stops if column 4 of the user's row is true, if the voucher's internal ID is
        /// reserved under "PaymentID", or if the voucher is checked and column 6 of the user's row
        /// is false. Only when all of these pass does it reach the posting check and enable_btn.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            if (gen.UserCmdMsg("35", 3)) return;
            if (Einvoice.EnableEdit(lblPost.Text)) return;
            // gen.chech_admin_user is queried again for each test; per its message, column 4 being
            // true means read-only access.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
             {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
           }
            
            else if (gen.ChkDocRes(txtLastIntID.Text, "PaymentID").Rows.Count > 0)
            {
                // The reservation lookup runs a second time to put the first column of its first
                // row into the message.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "PaymentID").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
                else
            {

            // A posted voucher must be unposted before it can be edited. The user is told it is
            // posted and is then asked through the two-button dialog. Any answer other than select
            // == 1 returns without enabling editing.
            if (lblPost.Text == "مرحل")
            {

                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        // Column 3 of the user's permission row governs unposting; without it the
                        // method stops before the ledger is changed.
                        if (!Convert .ToBoolean (gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][3].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        // Both the journal entry detail lines and the project payment record for
                        // this document number are set to the unposted status. The label then
                        // turns yellow, the colour get_last_PrjPayment uses for unposted vouchers.
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_PrjPayment_no(Convert.ToString(txtDoc.Text), "غير مرحل");

                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                    }
                    else return;

                
            }

            // Reached for unposted vouchers directly, or after a successful unpost.
            enable_btn();
           }
        }

        /// <summary>
        /// Loads the current book's options (txtBookNo) from the first row of
        /// acc.getPrjPaymentOption, so a book must already be set. An empty result throws on
        /// Rows[0]. Column 3 drives the two radio buttons as opposites. Blank settings then get
        /// fallback defaults; for example, an empty txtKafala becomes "10".
        /// </summary>
        private void read_option()
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = acc.getPrjPaymentOption(txtBookNo.Text);

            txtTaxID.Text = dt.Rows[0][0].ToString();
            txtTaxName.Text = dt.Rows[0][1].ToString();
            chkIncludeTax.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            rdbConsut.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            rdbCont.Checked = !Convert.ToBoolean(dt.Rows[0][3].ToString());
            txtKafala.Text = dt.Rows[0][4].ToString();
            txtConsPerceSet.Text = dt.Rows[0][5].ToString();
            txtsuperPerceSet.Text = dt.Rows[0][6].ToString();
            txtAllconsPerecSet.Text = dt.Rows[0][7].ToString();
            txtOrgin.Text = dt.Rows[0][8].ToString();
            txtTaxType.Text = dt.Rows[0][9].ToString();
            txtDocName.Text = dt.Rows[0][10].ToString();
            txtCostIDSet.Text = dt.Rows[0][11].ToString();
            txtCostNameSet.Text = dt.Rows[0][12].ToString();
            btnSelectReport.Text = dt.Rows[0][13].ToString();

            // The document name falls back to a fixed default when the book stores none.
            if (string .IsNullOrEmpty (txtDocName.Text.Trim())) {

                txtDocName.Text = "د/مشروع";

            }
            if (string.IsNullOrEmpty(txtTax.Text.Trim()))
            {

                txtTax.Text = "5";

            }
            if (string.IsNullOrEmpty(txtKafala.Text.Trim()))
            {

                txtKafala.Text = "10";

            }
            if (string.IsNullOrEmpty(txtConsPerceSet.Text.Trim()))
            {

                txtConsPerceSet.Text = "4";

            }
            if (string.IsNullOrEmpty(txtsuperPerceSet.Text.Trim()))
            {

                txtsuperPerceSet.Text = "2";

            }
            if (string.IsNullOrEmpty(txtAllconsPerecSet.Text.Trim()))
            {

                txtAllconsPerecSet.Text = "4";

            }
            // The working percentage boxes are seeded from the book settings after defaults are
            // applied. get_last_PrjPayment later overwrites them with a saved voucher's own
            // values.
            txtAllconsPerec.Text = txtAllconsPerecSet.Text;
            txtsuperPerce.Text = txtsuperPerceSet.Text;
            txtConsPerce.Text = txtConsPerceSet.Text;

        }


    

        /// <summary>
        /// Runs setup in a fixed order: owner settings into Point_DT, the checked-box permission,
        /// book choice, options, password, then the voucher list. It returns early, with actions
        /// disabled, when no book is chosen or the book has no vouchers. It closes the form when
        /// the book password check fails.
        /// </summary>
        private void Load1()
        {
            read();
            Point_DT = gen.get_owner();
            // Users without the column 6 permission cannot change the checked state.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            if (!gen.IsSimpyfiedEddition())
            {
                // The book chooser is shown in two cases. One is when the default book for code
                // "21" has an empty name. The other is when owner column 8 is "True", mode is 0
                // and no document is loaded. Otherwise the default book, or the book already on
                // the form, is used.
                if (book.get_books("21").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
                {

                    frmPrjPaymentBook.get_PrjPaymentBook.ShowDialog();

                    if (frmPrjPaymentBook.get_PrjPaymentBook.select == 1)
                    {
                        // Reading CurrentRow throws when the chooser grid has no current row,
                        // which lands in the catch and disables the actions.
                        try
                        {
                            txtBook.Text = "دفتر :" + frmPrjPaymentBook.get_PrjPaymentBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmPrjPaymentBook.get_PrjPaymentBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmPrjPaymentBook.get_PrjPaymentBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmPrjPaymentBook.get_PrjPaymentBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmPrjPaymentBook.get_PrjPaymentBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                           
                            btnNew.Enabled  = true;
                            btnPrint.Enabled  = true;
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
                            return;
                        }
                    }
                    // select == 0 means the chooser closed without a choice.
                    if (frmPrjPaymentBook.get_PrjPaymentBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnAddAttach.Enabled = false;

                        return;
                    }
                }
                else
                {

                    // In mode 0 the default book fills the fields. In other modes the book number
                    // and name already on the form are kept and only the caption is rebuilt.
                    if (mode == 0)
                    {
                    txtBook.Text = "دفتر :" + book.get_books("21").Rows[0][0].ToString();
                    txtBook.Text += " - " + book.get_books("21").Rows[0][1].ToString();
                    txtBookNo.Text = book.get_books("21").Rows[0][0].ToString();
                    txtStartNo.Text = book.get_books("21").Rows[0][2].ToString();
                    txtBookName.Text = book.get_books("21").Rows[0][1].ToString();

                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text  +" - " + txtBookName.Text   ;
                    read_option();

                }
            }
            else
            {

                // The simplified edition uses a single fixed book "1" and hides the book button.
                btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

             // A failed password check closes the form before any voucher is read.
             if (!gen.BookPasswordRequr(txtBookNo.Text, "Prj"))
            {
                Close();
                    return;
            }

            

            // dt holds every voucher of the book. position indexes it and is shared with
            // get_last_PrjPayment.
            dt = acc.getPrjPayment(Convert.ToInt32(txtBookNo.Text));
          
            if (mode == 0)
            {
                // Mode 0 opens on the last voucher: with 12 rows, position is 11 and the counter
                // shows 12. With no rows, position is -1 and the counter "0", which the next line
                // shows as "1".
                position = dt.Rows.Count - 1;

                txtPosition.Text = (position + 1).ToString();
            }

            if (txtPosition.Text == "0") txtPosition.Text = "1";

            // Navigation buttons follow the 1-based counter. For example, counter 3 of 12 rows
            // enables both the forward and the back buttons.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled  = true;
                btnLastest.Enabled  = true;
            }

            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled  = true;
                btnfirstest.Enabled  = true;
            }

            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled  = true;
                btnDelete.Enabled  = true;
                btnPrint.Enabled  = true;
                btnAddAttach.Enabled  = true;
            }
            else
            {

                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnAddAttach.Enabled = false;
                // Returning here with no rows keeps get_last_PrjPayment from indexing row -1.
                return;
            }


            get_last_PrjPayment();
            read();
            if (txtDoc.Text == string.Empty) btnAddAttach.Enabled = false; else btnAddAttach.Enabled = true;
            
            }

        /// <summary>
        /// Shows the English posted label when the language setting is "en". When
        /// Einvoice.EnableDelete() is true, it hides the delete, sort, check-sort, post and
        /// unpost-all buttons.
        /// </summary>
        private void frmPrjPayment_Load(object sender, EventArgs e)
        {
            if (ALTENIX.Properties.Settings.Default.language == "en") lblPostEn.Visible = true;
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }

        }

        #endregion

        #region Method

        

        /// <summary>
        /// Copies row position of dt into the form by fixed column indexes 0 to 45, so
        /// acc.getPrjPayment's column order must match these assignments. position must lie inside
        /// dt's rows.
        /// </summary>
        private void get_last_PrjPayment()
        {
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            txtDoc.Text = dt.Rows[position][3].ToString();
            txtLastIntID.Text = dt.Rows[position][4].ToString();
            btnPrj.Text = dt.Rows[position][5].ToString();
            txtOwner.Text = dt.Rows[position][6].ToString();
            txtPrjVal.Text = dt.Rows[position][7].ToString();
            txtAdv.Text = dt.Rows[position][8].ToString();
            txtStageNo.Text = dt.Rows[position][9].ToString();
            txtPrevPrec.Text = dt.Rows[position][10].ToString();
            txtCurentPrev.Text = dt.Rows[position][11].ToString();
            txtNetPerce.Text = dt.Rows[position][12].ToString();
            txtAllconsPerec.Text= dt.Rows[position][13].ToString();
            txtsuperPerce.Text = dt.Rows[position][14].ToString();
            txtconsuNet.Text = dt.Rows[position][15].ToString();
            txtConsPerce.Text = dt.Rows[position][16].ToString();
            txtContraNet.Text = dt.Rows[position][17].ToString();
            txtAccID1.Text = dt.Rows[position][18].ToString();
            txtaccName1.Text = dt.Rows[position][19].ToString();
            txtAccID2.Text = dt.Rows[position][20].ToString();
            txtaccName2.Text = dt.Rows[position][21].ToString();
            txtAccID3.Text = dt.Rows[position][22].ToString();
            txtaccName3.Text = dt.Rows[position][23].ToString();
            txtAccID4.Text = dt.Rows[position][24].ToString();
            txtaccName4.Text = dt.Rows[position][25].ToString();
            txtAccID5.Text = dt.Rows[position][26].ToString();
            txtaccName5.Text = dt.Rows[position][27].ToString();
            txtAccID6.Text = dt.Rows[position][28].ToString();
            txtaccName6.Text = dt.Rows[position][29].ToString();
            txtAmt1.Text = dt.Rows[position][30].ToString();
            txtAmt2.Text = dt.Rows[position][31].ToString();
            txtAmt3.Text = dt.Rows[position][32].ToString();
            txtAmt4.Text = dt.Rows[position][33].ToString();
            txtAmt5.Text = dt.Rows[position][34].ToString();
            txtAmt6.Text = dt.Rows[position][35].ToString();
            txtCostID.Text = dt.Rows[position][36].ToString();
            txtCostName.Text = dt.Rows[position][37].ToString();
            txtDeteles.Text = dt.Rows[position][38].ToString();
            txtDebitTotal.Text = dt.Rows[position][39].ToString();
            txtCreditTotal.Text = dt.Rows[position][40].ToString();
            txtTaxNo.Text = dt.Rows[position][41].ToString();
            lblPost.Text = dt.Rows[position][42].ToString();
            txtAccID7.Text = dt.Rows[position][43].ToString();
            txtaccName7.Text = dt.Rows[position][44].ToString();
            txtAmt7.Text = dt.Rows[position][45].ToString();

            // The checked flag is looked up for each voucher, but only when the voucher has an
            // internal ID.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean (gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text ).Rows [0][0].ToString()) ;


            }



            // Posted vouchers show light blue and all others yellow, the same colour btnEdit_Click
            // sets after unposting.
            if (lblPost.Text == "مرحل")
            {
                lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                lblPost.BackColor = Color.Yellow;
            }
            try
            {
                // Clearing both rows and columns lets the next DataSource define the grid's
                // columns.
                dgvSideEnt.Rows.Clear();
                dgvSideEnt.Columns.Clear();
            }
            catch
            {
            }
            try
            {
                dt1 = acc.getPrjPaymentTable ( txtLastIntID.Text );
            }

            catch
            {
            }


            
            // An empty detail table gets two blank rows. One more blank row is then added to every
            // table before binding, so the grid always ends with an empty row.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dgvSideEnt);
            }


            dt1.Rows.Add();
            dgvSideEnt.DataSource = dt1;

            // Totals are recalculated from the newly bound grid before its columns and size are
            // adjusted.
            call_balance();
            auto_size_col(dgvSideEnt,0);

            resize_dgv(dgvSideEnt);


        }


        #endregion
    }

   
}
