/*
 * Handles record navigation and editing for owner extract documents. The navigation handlers set
 * the zero-based position into the header table dt. getLastSubContcractorNo then copies that row
 * into the header controls, and get_last_Subcontractor_deteles rebinds the detail grid for txtID.
 * AddNew lets the user pick a contract through a search dialog and fills the form from it with
 * getContractDetales. It then inserts a header and its detail rows and calls write and enable_btn.
 * btnEdit_Click passes through a chain of permission, reservation, ordering, checked and posted
 * guards before doing the same. The edit field is 1 while editing, and it drives the exit and
 * closing prompts and the arrow-key handling.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Data.OleDb;
using System.Data.SqlClient;
using Aladdin.HASP;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {

        /// <summary>
        /// Resets the header controls and the fields ContractorID, HajezID, IsFree and HajezPercent
        /// so the form starts blank. It also returns the status label to the unposted text on
        /// yellow.
        /// </summary>
        void clearText()
        {
            ContractorID = "";
            HajezID = "";
            txtContractorName.Clear();
            txtPrj.Clear();
            txtNo.Clear();
            txtContractorName.Clear();
            txtPrj.Clear();
            txtRemarks.Clear();
            txtPrintfieled1.Clear();
            txtPrintfieled2.Clear();
            txtPrintfieled3.Clear();
            txtPrintfieled4.Clear();
            txtPrintfieled5.Clear();
            txtDetales.Clear();
            txtRemarks.Clear();
            txtExtraxtNo.Clear();
            txtDoc.Clear();
            lblPost.Text = "غير مرحل";
            lblPost.BackColor = Color.Yellow;
            txtCostID.Clear();txtCostName.Clear();
            txtContNo.Clear();
            txtDescAmt.Clear();
            txtDescDetales.Clear();
            txtPayDown.Clear();
            txtHajezPersent.Clear();
            lblNewBalance.Text = "";
            lblLastBalance.Text = "";
            chkTax1.Checked = false;
            IsFree = false;
            HajezPercent = "";
            // The tax-account boxes are cleared only when chkErasPostInfo is checked; otherwise
            // their values carry over into the next document loaded or created.
            if (chkErasPostInfo.Checked)
            {
                txtCostTaxAccID.Clear();
                txtCostTaxAccName.Clear();
                txtCostTaxID.Clear();
                txtCostTaxName.Clear();
                txtCostTaxDetales.Clear();
            }
        }

        /// <summary>
        /// Rebinds the detail grid to the lines of the header whose ID is in txtID. The empty catch
        /// ignores any failure while clearing the grid.
        /// </summary>
        public void get_last_Subcontractor_deteles()
        {
            try
            {
                dataGridView1.Rows.Clear();
                // Clearing the columns as well as the rows lets the new DataSource rebuild them
                // from the schema of the returned table.
                dataGridView1.Columns.Clear();
            }
            catch { }
            //--------------------


            dt1 = Extract.getOwnerExtractDetales(txtID.Text);


            // An empty result gets two blank rows, and one more blank row is always appended
            // below. So a document with no lines shows three rows, and one with N lines shows N+1.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }

            dt1.Rows.Add();

            dataGridView1.DataSource = dt1;

            //---------------------
            call_balance();
            // Columns are auto-sized after the balance is recalculated, so widths fit the
            // refreshed values.
            auto_size_col(dataGridView1, 0);
        }



        /// <summary>
        /// Shows the header at index position of dt; callers must keep position inside dt's rows.
        /// Each column 0 to 42 of the row is copied by ordinal, so the column order of the query
        /// behind dt must stay matched to these indexes.
        /// </summary>
        void getLastSubContcractorNo()
        {
            // When dt has no rows the form is blanked. If the current ID also has no detail lines,
            // the grid is bound to two empty rows and all total and balance labels are emptied.
            if (dt.Rows.Count == 0)
            {

                clearText();
                // This reload only happens in the empty-table branch; the populated branch leaves
                // the grid to get_last_Subcontractor_deteles, which every navigation handler calls
                // right after this method.
                dt1 = Extract.getOwnerExtractDetales(txtID.Text);


                if (dt1.Rows.Count == 0)
                {
                    dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;

                    //-------
                    row_num(dataGridView1);
                    resize_dgv(dataGridView1);
                    //--------
                    call_balance();
                    lblContractorNet.Text = "";
                    lblNet.Text = ""; lblTotal.Text = ""; lblHajezTotal.Text = ""; lblTaxTotal.Text = ""; lblNewBalance.Text = ""; lblLastBalance.Text = "";
                    txtDescAmt.Clear(); txtDescDetales.Clear(); txtPayDown.Clear();
                    lblNewBalance.Text = "";
                    lblLastBalance.Text = "";
                    txtHajezPersent.Clear();
                }
            }
            else
            {
                //-------

                //---------------
                txtID.Text = dt.Rows[position][0].ToString();
                // The contract ID is kept in contID as well as shown in txtContNo, because
                // btnEdit_Click and AddNew read contID rather than the textbox.
                txtNo.Text = dt.Rows[position][1].ToString();
                contID = dt.Rows[position][2].ToString(); txtContNo.Text = contID;
                dtpDate.Text = dt.Rows[position][3].ToString();
                dtpStartDate.Text = dt.Rows[position][4].ToString();
                dtpEndDate.Text = dt.Rows[position][5].ToString();
                txtDoc.Text = dt.Rows[position][6].ToString();
                txtExtraxtNo.Text = dt.Rows[position][7].ToString();
                txtRemarks.Text = dt.Rows[position][8].ToString();
                txtDetales.Text = dt.Rows[position][9].ToString();
                ContractorID = dt.Rows[position][10].ToString(); txtContractorName.Text = dt.Rows[position][11].ToString();

                HajezID = dt.Rows[position][12].ToString(); txtPrj.Text = dt.Rows[position][13].ToString();
                txtPrintfieled1.Text = dt.Rows[position][14].ToString();
                txtPrintfieled2.Text = dt.Rows[position][15].ToString();
                txtPrintfieled3.Text = dt.Rows[position][16].ToString();
                txtPrintfieled4.Text = dt.Rows[position][17].ToString();
                txtPrintfieled5.Text = dt.Rows[position][18].ToString();

                txtCostID.Text = dt.Rows[position][19].ToString();
                txtCostName.Text = dt.Rows[position][20].ToString();

                lblPost.Text = dt.Rows[position][21].ToString();
                // Columns 22, 23, 29 and 36 go through Convert.ToBoolean, so they must hold "True"
                // or "False" text. Any other value, including empty text, throws a
                // FormatException.
                rdbQty = Convert.ToBoolean(dt.Rows[position][22].ToString());
                chkAmtIncTax = Convert.ToBoolean(dt.Rows[position][23].ToString());
               
                // Column 24 is only taken when HajezID is non-empty; otherwise HajezPercent is
                // emptied. Either way the value is then mirrored into txtHajezPersent.
                if (HajezID != string.Empty) HajezPercent = dt.Rows[position][24].ToString(); else HajezPercent = "";

                lblNet.Text = dt.Rows[position][25].ToString();
                lblTotal.Text = dt.Rows[position][26].ToString(); lblHajezTotal.Text = dt.Rows[position][27].ToString();
                lblTaxTotal.Text = dt.Rows[position][28].ToString();
                chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][29].ToString());
                txtDescAmt.Text = dt.Rows[position][30].ToString(); txtDescDetales.Text = dt.Rows[position][31].ToString();
                txtPayDown.Text = dt.Rows[position][32].ToString();
                op = dt.Rows[position][33].ToString(); 
                lblContractorNet.Text = dt.Rows[position][34].ToString();
                JournalVocherOP = dt.Rows[position][35].ToString();
                IsFree = Convert.ToBoolean(dt.Rows[position][36].ToString());
                IncomingAcc = dt.Rows[position][37].ToString();

                txtCostTaxAccID.Text = dt.Rows[position][38].ToString();
                txtCostTaxAccName.Text = dt.Rows[position][39].ToString();
                txtCostTaxID.Text = dt.Rows[position][40].ToString();
                txtCostTaxName.Text = dt.Rows[position][41].ToString();
                txtCostTaxDetales.Text = dt.Rows[position][42].ToString();

                txtHajezPersent.Text = HajezPercent;
                //------
                if (op != string.Empty)
                {
                    // The balance rows are fetched only when op is non-empty. If the first row's
                    // first cell is present and non-empty, it becomes the last-balance text;
                    // otherwise that label is emptied.
                    LastNewBalance = rec.getLastNewBalnceRec(ContractorID, op);
                    if (LastNewBalance.Rows.Count >= 1)
                    {
                        if (LastNewBalance.Rows[0][0].ToString() != string.Empty)
                            lblLastBalance.Text = LastNewBalance.Rows[0][0].ToString();
                        else
                            lblLastBalance.Text = "";
                    }
                    else
                        lblLastBalance.Text = "";

                    // Only a result of exactly two rows fills the new balance; any other row count
                    // empties it. If both values are present they are summed. If only the first is
                    // empty, the second is shown as stored.
                    if (LastNewBalance.Rows.Count == 2)
                    {

                        if ((LastNewBalance.Rows[0][0].ToString() != string.Empty) && (LastNewBalance.Rows[1][0].ToString() != string.Empty))
                        {
                            lblNewBalance.Text = (Convert.ToDecimal(LastNewBalance.Rows[0][0].ToString()) + Convert.ToDecimal(LastNewBalance.Rows[1][0].ToString())).ToString();
                            // The format uses thousands separators and takes its decimal pattern
                            // from column 18 of gen.get_owner(). For example, if that column holds
                            // "00", values 1500 and 250.5 give "{0:#,0.00}" and display
                            // "1,750.50".
                            lblNewBalance.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(lblNewBalance.Text)));
                        }
                        else
                            lblNewBalance.Text = "";

                        if ((LastNewBalance.Rows[0][0].ToString() == string.Empty) && (LastNewBalance.Rows[1][0].ToString() != string.Empty))
                            lblNewBalance.Text = LastNewBalance.Rows[1][0].ToString();
                    }
                    else
                        lblNewBalance.Text = "";
                }
                //------
                if (lblPost.Text == "مرحل")
                    lblPost.BackColor = Color.LightBlue;
                else
                    lblPost.BackColor = Color.Yellow;
                //---------------
                if (tabControl2.Visible)
                {
                    // The attachment navigator is refreshed only while tabControl2 is visible, and
                    // it is pointed at this document's txtDoc text.
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
                if (txtID.Text != string.Empty)
                {
                    // The checked flag comes from the first cell of gen.getVocherChecked for this
                    // form's Name, document text and number, and that cell must parse as a
                    // Boolean.
                    chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtID.Text, Name, txtDoc.Text, txtNo.Text, "0").Rows[0][0].ToString());

                }
                //-------
            }
        }

    

        /// <summary>
        /// Opens the go-to dialog prefilled with the current 1-based record number; a select of 0
        /// means the dialog was cancelled. The typed number is clamped to the range 1 to dt's row
        /// count and the four navigation buttons are set to match. It is then converted to the
        /// zero-based position and the record is loaded.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;

            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            //---------
            try
            {
                // Zero or negative input becomes 1, so First and Back are disabled. Non-numeric
                // input makes Convert.ToInt32 throw, and the empty catch then skips loading, so
                // position keeps its old value.
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }

                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                // Worked case: with 5 rows, entering 9 is clamped to 5, which disables Next and
                // Last. Back and First are enabled, and index 4 is loaded.
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                {
                    txtPosition.Text = dt.Rows.Count.ToString();
                    btnNext.Enabled = false; btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                { btnBack.Enabled = true; btnfirstest.Enabled = true; }

                position = Convert.ToInt32(txtPosition.Text) - 1;
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();

            }
            catch { }
        }

        /// <summary>
        /// Jumps to index 0. Because txtPosition is then "1" and position+2 is 2, the comparison
        /// always holds, so Next and Last are always enabled here. Back and First are disabled
        /// after loading.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Steps back one record. When the comparison runs, txtPosition still shows the old 1-based
        /// number, which equals position+2 after the decrement. For example, moving from record 4
        /// (index 3) to index 2 compares 4 &lt;= 4, which re-enables Next and Last.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                { btnNext.Enabled = true; btnLastest.Enabled = true; }
                // Reaching index 0 disables Back and First before the record is loaded.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString(); 
                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Steps forward one record and resets mode to 0. Back and First are enabled once past
        /// index 0.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++; txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                // Next and Last are disabled when the new index reaches the last row of dt. For
                // example, with 5 rows, moving to index 4 disables them.
                if (position >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false; btnLastest.Enabled = false;

                }

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }

                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
            }
            catch { }
        }

        /// <summary>
        /// Jumps to the last row of dt. Back and First are enabled only when that index is above 0,
        /// which means dt has more than one row.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();

                if (position > 0)
                { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }

                getLastSubContcractorNo();
                get_last_Subcontractor_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }
            }
            catch { }
        }

        /// <summary>
        /// Loads a contract by ID, together with its detail rows, and prepares the form for a new
        /// extract of it. Both queries must return rows; otherwise a message is shown and false
        /// tells AddNew to stop before anything is saved.
        /// </summary>
        private Boolean getContractDetales(string ID)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable conttbl = new DataTable();
            conttbl = Extract.getOwnerCotractNoInExtract(ID);

            DataTable conttbl2 = new DataTable();
            conttbl2 = Extract.getOwnerCotractDeatlesInExtract(ID);

            if (conttbl.Rows.Count == 0 || conttbl2.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم اجد بيانات للعقد على حسب المدخلات";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return false;
            }
            else
            {
                //----------------
                clearText();
                // Contract columns 0 to 10 are copied by ordinal into the fields and controls.
                // These fields are later passed unchanged to Extract.AddOwnerExtractNo.
                contID = conttbl.Rows[0][0].ToString(); txtContNo.Text = contID;
                ContractorID = conttbl.Rows[0][1].ToString();txtContractorName.Text = conttbl.Rows[0][2].ToString();
                HajezID  = conttbl.Rows[0][3].ToString();txtPrj.Text = conttbl.Rows[0][4].ToString();

                rdbQty = Convert.ToBoolean(conttbl.Rows[0][5].ToString());
                chkAmtIncTax = Convert.ToBoolean(conttbl.Rows[0][6].ToString());
                // The percentage is always stored in HajezPercent, but it is only displayed when
                // the contract has a non-empty HajezID.
                HajezPercent = conttbl.Rows[0][7].ToString(); if (HajezID != string.Empty) txtHajezPersent.Text = HajezPercent;
                txtExtraxtNo.Text = conttbl.Rows[0][8].ToString();
                // The start date is overwritten only when column 9 is non-empty, and an empty
                // extract number defaults to "1".
                if (conttbl.Rows[0][9].ToString() != string.Empty)
                    dtpStartDate.Text = conttbl.Rows[0][9].ToString();
                IncomingAcc = conttbl.Rows[0][10].ToString();
                if (txtExtraxtNo.Text == string.Empty) txtExtraxtNo.Text = "1";
                if (conttbl2.Rows.Count == 0)
                {
                    conttbl2.Rows.Add();conttbl2.Rows.Add();
                }
                else conttbl2.Rows.Add();
                // The contract lines are bound with one extra blank row at the end. AddNew's save
                // loop skips the grid's last row.
                dataGridView1.DataSource = conttbl2;
                row_num(dataGridView1);
                // edit is set to 1 before recalculating, so exit and close now ask before
                // discarding the loaded contract.
                edit = 1;
                call_balance();
                return true;
                //----------------
            }
        }

        /// <summary>
        /// Creates a new extract from a chosen contract and saves its header and lines immediately,
        /// then leaves the form in edit state.
        /// </summary>
        void AddNew()
        {
            // Column 4 of the user's row from gen.chech_admin_user marks read-only access, and
            // such users are refused before any dialog opens.
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }



            frmSearchOwnerContract frmSearchOwnerContract = new frmSearchOwnerContract();
            frmSearchOwnerContract.ShowDialog();
            // select false means the search dialog closed without a choice. Otherwise the first
            // cell of its current row is passed on as the contract ID.
            if (!frmSearchOwnerContract.select) return;

            if (!getContractDetales(frmSearchOwnerContract.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString())) return;

            // Column 12 of Point_DT decides whether the document date is reset to the current
            // time. If it is false, the date already in dtpDate is kept.
            if (Convert.ToBoolean(Point_DT.Rows[0][12].ToString()))
                dtpDate.Value = DateTime.Now;
            //---------------------------
            mode = 0; edit = 1;
            // The number must be fetched before txtDoc is built, because txtDoc joins a fixed
            // prefix, the number and the extract number. For example, number 12 with extract 3
            // ends in "12/3".
            txtNo.Text = Extract.get_last_OwnerExtract_No().Rows[0][0].ToString();
            txtID.Text = Extract.get_last_OwnerExtract_ID().Rows[0][0].ToString();
            txtDoc.Text = "مستخلص مشروع/" + txtNo.Text + "/" + txtExtraxtNo.Text;
            IsFree = false;
          

            // The header is inserted first, so the detail rows can reference the same txtID and
            // txtNo. The totals are passed as the current label texts.
            Extract.AddOwnerExtractNo(txtID.Text, txtNo.Text, contID, dtpDate.Value,
                 dtpStartDate.Value, dtpEndDate.Value, txtDoc.Text, txtExtraxtNo.Text, ContractorID, HajezID, txtPrj.Text,
                  txtRemarks.Text, txtDetales.Text, txtPrintfieled1.Text, txtPrintfieled2.Text, txtPrintfieled3.Text,
                      txtPrintfieled4.Text, txtPrintfieled5.Text, txtCostID.Text
                      , rdbQty, chkAmtIncTax, HajezPercent, lblNet.Text, lblTotal.Text, lblHajezTotal.Text, lblTaxTotal.Text, IsFree
                      , IncomingAcc);

            //---------------------------
            Cursor.Current = Cursors.WaitCursor;
            chkChecked.Checked = false;
            //-------update last-------
            dt = Extract.getLastOwnerExtractNo();
     

            // The loop stops one short of the grid's row count, so the grid's last row is not
            // saved. Cells go out in the order 1 to 6, 11, 12, then 7 to 10, matching the
            // parameter order of addOwnerExtractDetales rather than column order.
            for (int x = 0; x < dataGridView1.Rows.Count - 1; x++)
            {
                Extract.addOwnerExtractDetales(txtID.Text, txtNo.Text,
                                    dataGridView1.Rows[x].Cells[1].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[2].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[3].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[4].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[5].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[6].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[11].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[12].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[7].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[8].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[9].FormattedValue.ToString(),
                                    dataGridView1.Rows[x].Cells[10].FormattedValue.ToString()); ;
            }
            //----
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            //----

            //strart save.....................
            write();
            //------ new pointer-------
            try { txtPosition.Text = dt.Rows.Count.ToString(); }
            catch { txtPosition.Text = "1"; }
            //---position---

            txtPosition.Enabled = false; btnNext.Enabled = false;
            // txtPosition was just set to the row count of the reloaded dt, so the new document
            // maps to the last record. Navigation stays off until btnExit_Click recomputes the
            // buttons from that number.
            btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false; enable_btn();

            if (tabControl2.Visible)
            {
                // isCash is cleared before the document text is assigned and the attachment list
                // is refreshed for the new extract.
                DocNovigatAttach.isCash = false;
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }

        /// <summary>
        /// Stops when gen.UserCmdMsg returns true for these arguments. Otherwise the add-new
        /// context menu opens at an offset of btnNew's width on both axes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("36", 2))
                return;
            contextMenuAddNew.Show(btnNew, new Point(btnNew.Width, btnNew.Width));
        }

        /// <summary>
        /// Enters edit mode for the current extract only after every guard passes. Each failing
        /// guard shows a message and returns, leaving the form read-only.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gen.UserCmdMsg("36", 3))
                return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }




              // A reserved document returns rows from ChkDocRes. The query runs again to take the
              // first cell shown in the message.
              if (gen.ChkDocRes(txtID.Text, "ExtractNo").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtID.Text, "ExtractNo").Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            //---------
            if (Extract.ChkOwnerExtractDeleteOrEdit(txtExtraxtNo.Text, contID).Rows.Count != 1 && !IsFree)
            {

                // ChkOwnerExtractDeleteOrEdit must return exactly one row for this extract number
                // and contID. Any other count blocks editing unless IsFree is true.
                frmOK.get_Ok.lblText.Text = "تعذر تعديل المستخلص لأنه يوحد مستخلصات تليه أو تسبقه بالترتيب";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            //---------


            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()))
                if (chkChecked.Checked)
                {
                    // This check applies only when column 6 of the user's row is false; users with
                    // that flag may edit checked documents.
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

            if (lblPost.Text == "مرحل")
            {
                // A posted document can be edited only after unposting it. Declining the second
                // dialog returns without entering edit mode.
                frmOK.get_Ok.lblText.Text = "المستخلص مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل المستخلص رقم " + txtNo.Text + "\nDelete Doument Posting";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    //-------------------
                    if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                    {
                        // Column 3 of the user's row must be true to unpost.
                        frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }

                    //-------------------
                    Extract.postOwnerExtractNo(txtID.Text, "غير مرحل");
                    // Unposting updates the extract header by ID and the entries matched by
                    // txtDoc. The label is reset so its text no longer matches the posted value.
                    Extract.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;

                }
                else return;
            }

            if (dataGridView1.Rows.Count == 0)
            {
                // An empty grid gets ten blank rows in dt1, so lines can be typed in during
                // editing.
                for (Int32 x = 0; x < 10; x++) { dt1.Rows.Add(); }
                dataGridView1.DataSource = dt1;
            }
            Cursor.Current = Cursors.WaitCursor;
            //-------update last-------
            dt = Extract.getLastOwnerExtractNo();
            //-------------------------
            resize_dgv(dataGridView1);
            row_num(dataGridView1);
            edit = 1;
            // edit is set to 1 before write and enable_btn run, and mode and edit are set again
            // after them.
            write();
            enable_btn();
            mode = 0; edit = 1;

        }

        /// <summary>
        /// While editing, confirming the prompt discards changes. read and Disable_btn run,
        /// position is recomputed from txtPosition, the buttons are re-derived and the record is
        /// reloaded. Outside edit mode the form simply closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    //------------ 

                    if (position > 0)
                    { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                    // These two tests leave Next and Last enabled exactly when txtPosition is at
                    // most the row count minus 1. For example, with 5 rows, record 4 keeps them
                    // enabled and record 5 disables them.
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    { btnNext.Enabled = true; btnLastest.Enabled = true; }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // edit is cleared before reloading, so a later close does not prompt again.
                    edit = 0;
                    getLastSubContcractorNo();
                    get_last_Subcontractor_deteles();
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// Persists the option controls through UpdateOwnerExtractSetting. It runs on reload and at
        /// the start of every FormClosing, even when the close is then cancelled.
        /// </summary>
        void set_option()
        {
            Extract.UpdateOwnerExtractSetting(txtTaxID.Text, txtTax.Text, txtOrgin.Text, txtTaxType.Text, chkEnglish.Checked, rdbTaxOnIncoming.Checked, chkErasPostInfo.Checked);
        }

        /// <summary>
        /// Disables navigation, refreshes Point_DT from gen.get_owner and saves the options. Data
        /// is reloaded through load only when edit is 0, so unsaved edits stay on screen.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false; btnBack.Enabled = false; btnLastest.Enabled = false; btnfirstest.Enabled = false;
            Point_DT = gen.get_owner();
            set_option();
            if (edit == 0) load();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Resolves an account code typed into txtAccID, but only while that box has focus. Empty
        /// input does nothing, and any exception is swallowed.
        /// </summary>
        void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
         
                if (txtAccID.Focused)
                {

                    // A single match fills the name and replaces the ID with the matched code. The
                    // name is read first, while txtAccID still holds the typed text.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // The matched account's column 2 must equal the required type text.
                            // Otherwise a message is shown and both boxes are cleared; a failing
                            // lookup clears them too.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                txtAccName.Clear(); txtAccID.Clear();

                            }
                        }
                        catch
                        {
                            txtAccName.Clear(); txtAccID.Clear();
                        }
                    }
                    else
                    {
                        // Zero or several matches open the account search dialog preset with the
                        // typed text. A select of 1 copies the chosen row's code and name.
                        if (txtAccID.Text != string.Empty)
                        {
                            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles form-wide shortcuts. F10, Escape, F6, F7 and F8 click Print, Exit, New, Edit and
        /// Save. Right and Left click Next and Back when those buttons are enabled.
        /// </summary>
        private void frmSubcontractorCont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                // getAccKey acts only on the focused box, so at most one of these two calls
                // changes anything.
                getAccKey(txtTaxID, txtTaxName);

                getAccKey(txtCostTaxAccID, txtCostTaxAccName);

                if (txtCostID.Focused && edit == 1)
                {

                    // Cost lookups happen only in edit mode. A single match copies the code and
                    // then re-queries with that code for the name. Anything else, including empty
                    // text, opens the cost search dialog.
                    if (cst.get_coast_search(txtCostID.Text).Rows.Count == 1 && txtCostID.Text != string.Empty)
                    {
                        txtCostID.Text = cst.get_coast_search(txtCostID.Text).Rows[0][0].ToString();
                        txtCostName.Text = cst.get_coast_search(txtCostID.Text).Rows[0][1].ToString();
                    }
                    else
                    {
                        Account.frmSearchCoast.get_Coast.mode = 1;
                        Account.frmSearchCoast.get_Coast.txtSearch.Text = txtCostID.Text;
                        Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            txtCostID.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            txtCostName.Text = Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        }

                    }
                }

            }

            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                // Enter outside the grid moves focus forward in tab order after the lookups above,
                // and it is suppressed so it doesn't reach the control. Inside the grid, Enter is
                // only suppressed.
                Control nextControl = this.GetNextControl(this.ActiveControl, true);
                if (nextControl != null)
                    nextControl.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExit.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                btnNew.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                btnEdit.PerformClick();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // Outside edit mode the arrow keys are marked handled after any navigation click they
            // triggered.
            if ((e.KeyCode == Keys.Left && edit == 0))
                e.Handled = true;
            if ((e.KeyCode == Keys.Right) && edit == 0)
                e.Handled = true;
         }

        /// <summary>
        /// Saves options first. While editing, any answer other than 1 cancels the close, and
        /// confirming sets edit to 0 so the form can close.
        /// </summary>
        private void frmSubcontractorCont_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_option();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                {
                    e.Cancel = true;
                }
                else edit = 0;
            }
        }

        private void frmSubcontractorCont_Enter(object sender, EventArgs e)
        {
            // Re-fits the detail grid's columns whenever the form is entered.
            auto_size_col(dataGridView1, 0);
        }

        private void frmSubcontractorCont_Shown(object sender, EventArgs e)
        {
            // DoEvents lets pending messages, such as painting the shown form, be processed before
            // load runs.
            Application.DoEvents();
            load();
            TabControl tb=new TabControl();
            // If column 5 of the permission row for command "36" is false, tabPage2 is moved into
            // a new TabControl that is never shown. This removes the page from tabControl1.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("36").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tb;
                tabControl1.Refresh();
            }
        }

    }
}
