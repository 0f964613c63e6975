/*
 * Loads the options saved for the sales-return book in txtBookNo into the form's controls, filling
 * blank texts with defaults, and sets up five tax slots from that book's tax settings. It then
 * fills the header and the line grid of one return voucher. read_option reads the options row,
 * then calls get_tax_option and grt_acc_info. get_last_pruch_no reads row position of the
 * form-level table dt into the header controls, and sets txtLastIntID. get_last_pruch_deteles uses
 * txtLastIntID to load the lines, so the header must be loaded before the lines.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;


using ALTENIX.BL;
using FastReport;
using System.Management;
using System.Security.Cryptography;

namespace ALTENIX.PL.Stock
{
    public partial class frmSalesReturn : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the first row returned by set.get_Sreturn_option for the current book. Every
        /// assignment sits in one try block, so the first failure stops the rest. That failure can
        /// be an empty table or a flag column whose text Convert.ToBoolean cannot parse, such as an
        /// empty string. Controls set before the failure keep their new values, and later ones keep
        /// whatever they held before. Columns are read out of order: 6 comes before 5, and column 4
        /// is not read.
        /// </summary>
        private void read_option()
        {
            DataTable dtInfo = new DataTable();
            dtInfo = set.get_Sreturn_option(txtBookNo.Text);
            try
            {
                txtDocName.Text = dtInfo.Rows[0][0].ToString();
                chkRak.Checked = Convert.ToBoolean(dtInfo.Rows[0][1].ToString());
                chkRemarks.Checked = Convert.ToBoolean(dtInfo.Rows[0][2].ToString());
                txtDetles.Text = dtInfo.Rows[0][3].ToString();
                chkDelyNo.Checked = Convert.ToBoolean(dtInfo.Rows[0][6].ToString());
                txtRound.Text = dtInfo.Rows[0][5].ToString();
                ChkQty.Checked = Convert.ToBoolean(dtInfo.Rows[0][7].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dtInfo.Rows[0][8].ToString());
                chkDelyDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][9].ToString());
                chkCastPrj.Checked = Convert.ToBoolean(dtInfo.Rows[0][10].ToString());
                txtDetles1.Text = dtInfo.Rows[0][11].ToString();
                txtDetles2.Text = dtInfo.Rows[0][12].ToString();
                chkTaxFact.Checked = Convert.ToBoolean(dtInfo.Rows[0][13].ToString());
                chkTax.Checked = Convert.ToBoolean(dtInfo.Rows[0][14].ToString());
                chkNetWtax.Checked = Convert.ToBoolean(dtInfo.Rows[0][15].ToString());
                txtDetles3.Text = dtInfo.Rows[0][16].ToString();
                btnSelectReport.Text = dtInfo.Rows[0][17].ToString();
                chkStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][18].ToString());
                chkExpiryDate.Checked = Convert.ToBoolean(dtInfo.Rows[0][19].ToString());
                chkSN.Checked = Convert.ToBoolean(dtInfo.Rows[0][20].ToString());
                txtDetles4.Text = dtInfo.Rows[0][21].ToString();
                txtDetles5.Text = dtInfo.Rows[0][22].ToString();
                // select holds a code from column 23 that picks one of four radio buttons. Codes 1
                // to 4 map to average, last price, FIFO and LIFO. Any other value leaves all four
                // radio buttons unchanged.
                select = dtInfo.Rows[0][23].ToString();
                cmbDefultPrice.Text = dtInfo.Rows[0][24].ToString();
                chkSaveCast.Checked = Convert.ToBoolean(dtInfo.Rows[0][25].ToString());
                chkSaveStor.Checked = Convert.ToBoolean(dtInfo.Rows[0][26].ToString());
                chkPartNum.Checked = Convert.ToBoolean(dtInfo.Rows[0][27].ToString());

                if (select == "1")
                    rdbAvg.Checked = true;

                if (select == "2")
                    rdbLastPrice.Checked = true;

                if (select == "3")
                    rdbFIFO.Checked = true;

                if (select == "4")
                    rdbLIFO.Checked = true;
            }
            catch
            {

            }
            // These defaults run after the try block, so they apply both when the stored text is
            // blank or only whitespace and when the read failed before reaching that control.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "م/مبيع";
            }
            if (string.IsNullOrEmpty(txtDetles.Text.Trim()))
            {
                txtDetles.Text = "مرتجع مبيع ";
            }
            if (string.IsNullOrEmpty(txtDetles1.Text.Trim()))
            {
                txtDetles1.Text = "مرتجع مبيع ";
            }
            if (string.IsNullOrEmpty(txtDetles2.Text.Trim()))
            {
                txtDetles2.Text = "خصم مكتسب ";
            }
            if (string.IsNullOrEmpty(txtDetles3.Text.Trim()))
            {
                txtDetles3.Text = "خصم مكتسب للتدوير ";
            }
            // Tax slots and account info are loaded only after the book's options, and both depend
            // on the same txtBookNo.
            get_tax_option();
            grt_acc_info();
            // When the default-price combo is at index 0, its text is replaced by column 8 of the
            // first store-settings row.
            if (cmbDefultPrice.SelectedIndex==0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        
        }
        /// <summary>
        /// Reads the Sreturn tax settings for the current book. Row i describes tax slot i+1, so a
        /// non-empty result must have at least five rows. With fewer rows, indexing rows 1 to 4
        /// throws, and nothing here catches it. When the result is empty, all five slots are
        /// hidden, their value labels and the total are set to "0", and every taxNEnable flag is
        /// cleared.
        /// </summary>
        private void get_tax_option()
        {
            Tax tx = new Tax();
            DataTable dt = new DataTable();
            dt = tx.get_tax_setting("Sreturn", txtBookNo.Text);
            if (dt.Rows.Count == 0)
            {
                chkTax1.Visible = false;
                lblTax1Name.Visible = false;
                lblTax1Value.Visible = false;
                chkTax2.Visible = false;
                lblTax2Name.Visible = false;
                lblTax2Value.Visible = false;
                chkTax3.Visible = false;
                lblTax3Name.Visible = false;
                lblTax3Value.Visible = false;
                chkTax4.Visible = false;
                lblTax4Name.Visible = false;
                lblTax4Value.Visible = false;
                chkTax5.Visible = false;
                lblTax5Name.Visible = false;
                lblTax5Value.Visible = false;
                lblTaxAmount.Text = "0";
                lblTax1Value.Text = "0";
                lblTax2Value.Text = "0";
                lblTax3Value.Text = "0";
                lblTax4Value.Text = "0";
                lblTax5Value.Text = "0";
                tax1Enable = false;
                tax2Enable = false;
                tax3Enable = false;
                tax4Enable = false;
                tax5Enable = false;
            }


            else
            {
                // The five tax IDs are read from column 1 whether or not a slot is enabled.
                // TaxTotal is read only from row 0, column 8.
                taxID1 = dt.Rows[0][1].ToString();
                taxID2 = dt.Rows[1][1].ToString();
                taxID3 = dt.Rows[2][1].ToString();
                taxID4 = dt.Rows[3][1].ToString();
                taxID5 = dt.Rows[4][1].ToString();
                TaxTotal = Convert.ToBoolean(dt.Rows[0][8].ToString());
                // Column 7 is the slot's enabled flag. When it is true, the slot is shown and its
                // rate data is stored: PorFix from column 3, percent from 4, fixed amount from 5
                // and type from 6. When it is false, the name label is still filled but hidden.
                // The slot's PorFix, PercentValue, FixValue and TaxType fields then keep whatever
                // values they held before.
                if (Convert.ToBoolean(dt.Rows[0][7]))
                {
                    chkTax1.Visible = true;
                    lblTax1Name.Visible = true;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = true;
                    tax1Enable = true;
                    PorFix1 = dt.Rows[0][3].ToString();
                    PercentValue1 = dt.Rows[0][4].ToString();
                    FixValue1 = dt.Rows[0][5].ToString();
                    TaxType1 = dt.Rows[0][6].ToString();
                }
                else
                {
                    tax1Enable = false;
                    chkTax1.Visible = false;
                    lblTax1Name.Visible = false;
                    lblTax1Name.Text = dt.Rows[0][0].ToString();
                    lblTax1Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[1][7]))
                {
                    chkTax2.Visible = true;
                    lblTax2Name.Visible = true;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = true;
                    tax2Enable = true;
                    PorFix2 = dt.Rows[1][3].ToString();
                    PercentValue2 = dt.Rows[1][4].ToString();
                    FixValue2 = dt.Rows[1][5].ToString();
                    TaxType2 = dt.Rows[1][6].ToString();
                }
                else
                {
                    tax2Enable = false;
                    chkTax2.Visible = false;
                    lblTax2Name.Visible = false;
                    lblTax2Name.Text = dt.Rows[1][0].ToString();
                    lblTax2Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[2][7]))
                {
                    chkTax3.Visible = true;
                    lblTax3Name.Visible = true;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = true;
                    tax3Enable = true;
                    PorFix3 = dt.Rows[2][3].ToString();
                    PercentValue3 = dt.Rows[2][4].ToString();
                    FixValue3 = dt.Rows[2][5].ToString();
                    TaxType3 = dt.Rows[2][6].ToString();

                }
                else
                {
                    tax3Enable = false;
                    chkTax3.Visible = false;
                    lblTax3Name.Visible = false;
                    lblTax3Name.Text = dt.Rows[2][0].ToString();
                    lblTax3Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[3][7]))
                {
                    chkTax4.Visible = true;
                    lblTax4Name.Visible = true;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = true;
                    tax4Enable = true;
                    PorFix4 = dt.Rows[3][3].ToString();
                    PercentValue4 = dt.Rows[3][4].ToString();
                    FixValue4 = dt.Rows[3][5].ToString();
                    TaxType4 = dt.Rows[3][6].ToString();
                }
                else
                {
                    tax4Enable = false;
                    chkTax4.Visible = false;
                    lblTax4Name.Visible = false;
                    lblTax4Name.Text = dt.Rows[3][0].ToString();
                    lblTax4Value.Visible = false;
                }
                if (Convert.ToBoolean(dt.Rows[4][7]))
                {
                    chkTax5.Visible = true;
                    lblTax5Name.Visible = true;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = true;
                    tax5Enable = true;
                    PorFix5 = dt.Rows[4][3].ToString();
                    PercentValue5 = dt.Rows[4][4].ToString();
                    FixValue5 = dt.Rows[4][5].ToString();
                    TaxType5 = dt.Rows[4][6].ToString();
                }
                else
                {
                    tax5Enable = false;
                    chkTax5.Visible = false;
                    lblTax5Name.Visible = false;
                    lblTax5Name.Text = dt.Rows[4][0].ToString();
                    lblTax5Value.Visible = false;
                }
            }
        }
        /// <summary>
        /// Copies row position of the form-level table dt into the header controls. The caller must
        /// set dt and keep position inside its row range, or the indexer throws. Column 6 is the
        /// internal ID that get_last_pruch_deteles uses next.
        /// </summary>
        public void  get_last_pruch_no()
        {
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtAccID.Text = dt.Rows[position][8].ToString();
            txtAccName.Text = dt.Rows[position][9].ToString();
            lblDescountTotal.Text = dt.Rows[position][10].ToString();
            cmbPayWay.Text = dt.Rows[position][11].ToString();
            btnStor.Text = dt.Rows[position][12].ToString();
            lblRDescount.Text = dt.Rows[position][25].ToString();
            txtVoucherInfo.Text = dt.Rows[position][26].ToString();
            txtSno.Text = dt.Rows[position][27].ToString();
            Item_orgin = dt.Rows[position][28].ToString();
            btnOrgin.Text = dt.Rows[position][29].ToString();
            TaxMetgaenPersent =Convert.ToDouble( dt.Rows[position][31].ToString());
            // A voucher with no stored item origin is treated as origin "1".
            if (Item_orgin == string.Empty)
                Item_orgin = "1";
            // Any status other than the posted text gets the yellow "Not Posted" colour. The
            // frozen test runs afterwards and overrides that. For example, a frozen voucher is
            // first painted yellow and then ControlDark with "Frozen".
            if (lblPost.Text == "مرحل")
            {
                lblPost.BackColor = Color.LightBlue;
                lblPostEn.BackColor = Color.LightBlue;
                lblPostEn.Text = "Posted";
            }
            else
            {
                lblPost.BackColor = Color.Yellow;
                lblPostEn.BackColor = Color.Yellow;
                lblPostEn.Text = "Not Posted";
            }

            if (lblPost.Text == "مجمّد")
            {
                lblPost.BackColor = SystemColors.ControlDark;
                lblPostEn.BackColor = SystemColors.ControlDark;
                lblPostEn.Text = "Frozen";
            }

            // Only the two known pay-way texts set an English value. Any other text leaves
            // cmbPayWayEn as it was from the previous voucher.
            if (cmbPayWay.Text == "نقداً")
                cmbPayWayEn.Text = "Cash";
            if (cmbPayWay.Text == "على الحساب")
                cmbPayWayEn.Text = "Credit";

            // The attachment navigator is refreshed for this document only while its tab is
            // visible.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
                
            // The tax check boxes are set in one try block. If one flag fails to parse, that box
            // and the boxes after it keep their previous checked state.
            try
            {
                chkTax1.Checked = Convert.ToBoolean(dt.Rows[position][14].ToString());
                chkTax2.Checked = Convert.ToBoolean(dt.Rows[position][15].ToString());
                chkTax3.Checked = Convert.ToBoolean(dt.Rows[position][16].ToString());
                chkTax4.Checked = Convert.ToBoolean(dt.Rows[position][17].ToString());
                chkTax5.Checked = Convert.ToBoolean(dt.Rows[position][18].ToString());


            }
            catch { }
            // The tax amounts are copied as text from columns 19 to 24 whatever the check boxes
            // hold, so the labels show the saved figures rather than recalculated ones.
            lblTax1Value.Text = dt.Rows[position][19].ToString();
            lblTax2Value.Text = dt.Rows[position][20].ToString();
            lblTax3Value.Text = dt.Rows[position][21].ToString();
            lblTax4Value.Text = dt.Rows[position][22].ToString();
            lblTax5Value.Text = dt.Rows[position][23].ToString();
            lblTaxAmount.Text = dt.Rows[position][24].ToString();
            // printed falls back to false when column 13 is not a parsable boolean, for example
            // when it is empty.
            try
            {
                printed = Convert.ToBoolean(dt.Rows[position][13].ToString());
            }
            catch
            {
                printed = false;
            }
            // The cost center is looked up by document number, and only its first row is used.
            // When there are no rows, both boxes are cleared so the previous voucher's cost center
            // is not left showing.
            DataTable dtCost = new DataTable();
            dtCost = gen.getCostCenterInVocher(txtDoc.Text);
            if (dtCost.Rows.Count > 0)
            {
                txtCostCenterID.Text = dtCost.Rows[0][0].ToString();
                txtCostCenterName.Text = dtCost.Rows[0][1].ToString();
            }
            else
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }

            // The checked flag is fetched only when an internal ID exists. The query key includes
            // the form's Name, so renaming the form changes which rows match.
            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());

            }
        }
        // Get last Voucher deteles
        
        public void get_last_pruch_deteles()
        {
            // Clearing the rows of a data-bound DataGridView throws, and the empty catch absorbs
            // that. The grid is rebound to dt1 below anyway.
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {

            }
            // The lines are loaded by txtLastIntID, which get_last_pruch_no fills. Calling this
            // method first would load lines for a stale or empty ID.
            dt1 = acc.get_last_Sreturn_deteles(txtLastIntID.Text);
            // When the voucher has no lines, two blank rows are added and row_num runs before
            // binding. One more blank row is then added in every case, so an empty voucher shows
            // three blank rows and a voucher with n lines shows n+1.
            if (dt1.Rows.Count == 0)
            {

                dt1.Rows.Add(new Object[] { });
                dt1.Rows.Add(new Object[] { });
                row_num(DGV_voucher);
            }
            dt1.Rows.Add(new Object[] { });
            // After binding, call_balance runs, then the columns and grid are sized. English
            // column headers are applied only when the language setting is "en".
            DGV_voucher.DataSource = dt1;
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
            if (global::ALTENIX.Properties.Settings.Default.language == "en")
                En_colName();
        }
    }
}
