/*
 * Backs a stock item card form: a DataTable of product rows (dt) is browsed by a zero-based index,
 * position, and novigate_prd copies the row at that index into the form's text boxes, buttons,
 * labels, check boxes and radio buttons by fixed column numbers. The navigation handlers (first,
 * back, next, last, and a record number typed or entered through a dialog) each adjust position
 * and the one-based number shown in txtPosition, enable or disable the navigation buttons, then
 * call novigate_prd. The unit, store and frmRak pickers open modal dialogs and copy the chosen
 * row's first cell into the matching controls. A form-level key handler maps Enter, Escape,
 * function keys and arrows to account lookups, focus movement and button clicks. The closing
 * handler asks for confirmation while en is 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : Form
    {
        /// <summary>
        /// Opens a new frmUnit picker modally. Only when its select field is 1 after it closes, the
        /// first cell of the picker grid's current row is copied into the labels and buttons that
        /// show the first unit's name. Any exception, for example when the grid has no current row,
        /// is swallowed and leaves those controls unchanged.
        /// </summary>
        private void btnUnit1_Click(object sender, EventArgs e)
        {
            try
            {
                frmUnit unit = new frmUnit();
                unit.ShowDialog();

                if (unit.select == 1)
                {
                    lblOneUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit3.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit31.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit31.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit14.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit15.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnFirstUnit.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit12.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit1InPrice.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit1Qty.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                }

            }
            catch { }
        }

        /// <summary>
        /// Second-unit counterpart of btnUnit1_Click: the chosen unit name goes into the controls
        /// that novigate_prd fills from column 13, and errors are swallowed the same way.
        /// </summary>
        private void btnUnit2_Click(object sender, EventArgs e)
        {
                try
                {
                frmUnit unit = new frmUnit();
                unit.ShowDialog();

                if (unit.select == 1)
                {
                            lblUnit23.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnUnit2.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblUnit23.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblOneUnit24.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblOneUnit25.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblOneUnit3_1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnSecondUnit.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblUnit2.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblUnit21.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblUnit2InPrice.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            lblUnit2Qty.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                }

            }
            catch { }
        }

        /// <summary>
        /// Second entry point for choosing the first unit. It updates the same controls as
        /// btnUnit1_Click except lblUnit1Qty, which keeps its previous text.
        /// </summary>
        private void btnFirstUnit_Click(object sender, EventArgs e)
        {

            try
            {
                frmUnit unit = new frmUnit();
                unit.ShowDialog();

                if (unit.select == 1)
                {
                    lblOneUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit3.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit31.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit31.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit14.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit15.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnFirstUnit.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit12.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit1InPrice.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                }

            }
            catch { }
        }

        /// <summary>
        /// Second entry point for choosing the second unit. Compared with btnUnit2_Click, it leaves
        /// lblUnit2Qty untouched.
        /// </summary>
        private void btnSecondUnit_Click(object sender, EventArgs e)
        {
            try
            {
                frmUnit unit = new frmUnit();
                unit.ShowDialog();

                if (unit.select == 1)
                {
                    lblUnit23.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit24.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit25.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnUnit2.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblOneUnit3_1.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    btnSecondUnit.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit2.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit21.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    lblUnit2InPrice.Text = unit.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                }

            }
            catch { }
        }

        /// <summary>
        /// Colors each of the three balance labels from its text, parsed with the current culture:
        /// positive values show lime and negative values red. Text that does not parse as a double,
        /// such as an empty cell, shows light sky blue. A value of exactly 0 matches neither
        /// comparison, so that label keeps whatever back color it had, which may be the previous
        /// record's color.
        /// </summary>
        private void colorBalance()
        {
            double x;
            if (double.TryParse(lblBalance1.Text, out x))
            {
                if (Convert.ToDouble(lblBalance1.Text) > 0) lblBalance1.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance1.Text) < 0) lblBalance1.BackColor = Color.Red;
            }
            else
                lblBalance1.BackColor = Color.LightSkyBlue;


            if (double.TryParse(lblBalance2.Text, out x))
            {
                if (Convert.ToDouble(lblBalance2.Text) > 0) lblBalance2.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance2.Text) < 0) lblBalance2.BackColor = Color.Red;
            }
            else
                lblBalance2.BackColor = Color.LightSkyBlue;


            if (double.TryParse(lblBalance3.Text, out x))
            {
                if (Convert.ToDouble(lblBalance3.Text) > 0) lblBalance3.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance3.Text) < 0) lblBalance3.BackColor = Color.Red;
            }
            else lblBalance3.BackColor = Color.LightSkyBlue;

        }

        /// <summary>
        /// Turns a DataRow cell into a bool for the check boxes. A DBNull cell's ToString is an
        /// empty string, so a missing value reads as false.
        /// </summary>
        private bool cellToBool(object cell)
        {
            string s = cell.ToString();
            if (s.Trim() == string.Empty) return false;
            return Convert.ToBoolean(s);
        }

        /// <summary>
        /// Loads the product row dt.Rows[position] into the form. position must be a valid index
        /// into dt; an out-of-range index throws once the header labels have been cleared, and
        /// every caller catches that. Column numbers are fixed: 12, 13 and 34 hold the three unit
        /// names; 17 to 26 and 38 to 42 hold the five prices per unit; 43 to 48 hold the minimums
        /// and maximums; 58 to 60 hold the three balances. It also queries prd for average and last
        /// prices, so each navigation makes a data access call.
        /// </summary>
        public void novigate_prd()
        {
            // Both header labels are cleared first, so a language setting other than "ar" or "en"
            // leaves them empty rather than showing the previous product.
            lblPrdCod.Text = "";
            lblprdName.Text = "";
            if (Properties.Settings.Default.language == "ar")
            {
                lblPrdCod.Text = "الرمز :" + dt.Rows[position][0].ToString();
                lblprdName.Text = "الاسم :" + dt.Rows[position][1].ToString();
            }
            // In English the name label reads column 56, the same column that fills txtEnName
            // below. The Arabic label and txtProductName use column 1.
            if (Properties.Settings.Default.language == "en")
            {
                lblPrdCod.Text = "ID :" + dt.Rows[position][0].ToString();
                lblprdName.Text = "Name :" + dt.Rows[position][56].ToString();
            }

            // txtCurrentPrdID and txtProductCode both take the code from column 0. txtProductCode
            // is later passed to the average and last price query.
            txtCurrentPrdID.Text = dt.Rows[position][0].ToString();
            txtProductCode.Text = dt.Rows[position][0].ToString();
            txtProductName.Text = dt.Rows[position][1].ToString();
            txtDes.Text = dt.Rows[position][2].ToString();
            txtRemarks.Text = dt.Rows[position][3].ToString();
            txtID.Text = dt.Rows[position][6].ToString();
            btnKey1.Text = dt.Rows[position][7].ToString();
            btnKey2.Text = dt.Rows[position][8].ToString();
            btnKey3.Text = dt.Rows[position][9].ToString();
            btnKey4.Text = dt.Rows[position][10].ToString();
            btnKey5.Text = dt.Rows[position][11].ToString();
            // Columns 12 and 13 are the first and second unit names. They are repeated into every
            // button and label that captions a unit-specific field, so these assignments and the
            // unit picker handlers above must stay in step.
            btnUnit1.Text = dt.Rows[position][12].ToString();
            lblUnit1Qty.Text = dt.Rows[position][12].ToString();
            btnUnit2.Text = dt.Rows[position][13].ToString();
            lblUnit2Qty.Text = dt.Rows[position][13].ToString();
            btnFirstUnit.Text = dt.Rows[position][12].ToString();
            btnSecondUnit.Text = dt.Rows[position][13].ToString();
            lblUnit1.Text = dt.Rows[position][12].ToString();
            lblUnit12.Text = dt.Rows[position][12].ToString();
            lblUnit2.Text = dt.Rows[position][13].ToString();
            lblUnit21.Text = dt.Rows[position][13].ToString();
            txtUnitVal12.Text = dt.Rows[position][14].ToString();
            txtUnitVal22.Text = dt.Rows[position][15].ToString();
            lblUnit1InPrice.Text = dt.Rows[position][12].ToString();
            lblUnit2InPrice.Text = dt.Rows[position][13].ToString();
            txtPrice1Unit1.Text = dt.Rows[position][17].ToString();
            txtPrice2Unit1.Text = dt.Rows[position][18].ToString();
            txtPrice3Unit1.Text = dt.Rows[position][19].ToString();
            txtPrice4Unit1.Text = dt.Rows[position][20].ToString();
            txtPrice5Unit1.Text = dt.Rows[position][21].ToString();
            txtPrice1Unit2.Text = dt.Rows[position][22].ToString();
            txtPrice2Unit2.Text = dt.Rows[position][23].ToString();
            txtPrice3Unit2.Text = dt.Rows[position][24].ToString();
            txtPrice4Unit2.Text = dt.Rows[position][25].ToString();
            txtPrice5Unit2.Text = dt.Rows[position][26].ToString();
            btnStor.Text = dt.Rows[position][27].ToString();
            btnRak.Text = dt.Rows[position][28].ToString();
            // cmbType gets the raw stored type text here. The loop at the end of this method may
            // replace it with the matching entry for the current language.
            cmbType.Text = dt.Rows[position][33].ToString();
            lblOneUnit1.Text = dt.Rows[position][12].ToString();
            lblOneUnit3.Text = dt.Rows[position][12].ToString();
            lblOneUnit31.Text = dt.Rows[position][12].ToString();
            lblOneUnit3_1.Text = dt.Rows[position][13].ToString();
            lblOneUnit14.Text = dt.Rows[position][12].ToString();
            lblOneUnit15.Text = dt.Rows[position][12].ToString();
            lblUnit23.Text = dt.Rows[position][13].ToString();
            lblOneUnit24.Text = dt.Rows[position][13].ToString();
            lblOneUnit25.Text = dt.Rows[position][13].ToString();
            lblUnit33.Text = dt.Rows[position][34].ToString();
            lblOneUnit36.Text = dt.Rows[position][34].ToString();
            btnTherdUnit.Text = dt.Rows[position][34].ToString();
            btnUnit3.Text = dt.Rows[position][34].ToString();
            lblUnit3InPrice.Text = dt.Rows[position][34].ToString();
            txtUnitVal23.Text = dt.Rows[position][35].ToString();
            txtUnitVal33.Text = dt.Rows[position][36].ToString();
            lblUnit3Qty.Text = dt.Rows[position][34].ToString();
            txtPrice1Unit3.Text = dt.Rows[position][38].ToString();
            txtPrice2Unit3.Text = dt.Rows[position][39].ToString();
            txtPrice3Unit3.Text = dt.Rows[position][40].ToString();
            txtPrice4Unit3.Text = dt.Rows[position][41].ToString();
            txtPrice5Unit3.Text = dt.Rows[position][42].ToString();
            txtmin1.Text = dt.Rows[position][43].ToString();
            txtmin2.Text = dt.Rows[position][44].ToString();
            txtmin3.Text = dt.Rows[position][45].ToString();
            txtmax1.Text = dt.Rows[position][46].ToString();
            txtmax2.Text = dt.Rows[position][47].ToString();
            txtmax3.Text = dt.Rows[position][48].ToString();
            lblUnitBalance1.Text = dt.Rows[position][12].ToString();
            lblUnitBalance2.Text = dt.Rows[position][13].ToString();
            lblUnitBalance3.Text = dt.Rows[position][34].ToString();
            lblBalance1.Text = dt.Rows[position][58].ToString();
            lblBalance2.Text = dt.Rows[position][59].ToString();
            lblBalance3.Text = dt.Rows[position][60].ToString();
            txtSize.Text = dt.Rows[position][61].ToString();
            txtAccIDSales.Text = dt.Rows[position][63].ToString();
            txtAccNameSales.Text = dt.Rows[position][64].ToString();
            txtAccIDPurchas.Text = dt.Rows[position][65].ToString();
            txtAccNamePurchas.Text = dt.Rows[position][66].ToString();
            // Called after lblBalance1 to 3 are set, because it reads their text.
            colorBalance();

            // Column 37 holds the unit-layout code "1" to "5", which get_rdb_checked maps to a
            // radio button; rdb1 keeps a second copy of the loaded value.
            rdb = dt.Rows[position][37].ToString();
            rdb1 = dt.Rows[position][37].ToString();
            get_rdb_checked();


            // An empty code falls back to the single-unit layout. A non-empty value outside "1" to
            // "5" checks nothing, so the radio buttons stay as the previous record left them.
            if (rdb == string.Empty) rdbOneUnit.Checked = true;


            // Convert.ToBoolean on text accepts only "True" or "False", ignoring case and
            // surrounding spaces. An empty cell reads as unchecked; any other text throws here,
            // and since the callers catch the exception, every field assigned after this point
            // keeps the previous record's value.
            chkWithOutTax.Checked = cellToBool(dt.Rows[position][49]);
            chkWithOutTax1.Checked = cellToBool(dt.Rows[position][50]);
            chkWithOutTax2.Checked = cellToBool(dt.Rows[position][51]);
            chkWithOutTax3.Checked = cellToBool(dt.Rows[position][52]);
            chkWithOutTax4.Checked = cellToBool(dt.Rows[position][53]);
            chkTaxProfitmargin.Checked = cellToBool(dt.Rows[position][62]);
            chkTaxZero.Checked = cellToBool(dt.Rows[position][67]);

            txtWidth.Text = dt.Rows[position][68].ToString();
            txtLength.Text = dt.Rows[position][69].ToString();
            txtHeight.Text = dt.Rows[position][70].ToString();
            txtweight.Text = dt.Rows[position][71].ToString();
            txtArea.Text = dt.Rows[position][72].ToString();
            txtVolume.Text = dt.Rows[position][73].ToString();


            txtAutoPrice1.Text = dt.Rows[position][80].ToString();
            txtAutoPrice2.Text = dt.Rows[position][81].ToString();
            txtAutoPrice3.Text = dt.Rows[position][82].ToString();
            txtAutoPrice4.Text = dt.Rows[position][83].ToString();
            txtAutoPrice5.Text = dt.Rows[position][84].ToString();
            txtTaxPercent.Text = dt.Rows[position][85].ToString();
            chkTaxIncPrice.Checked = cellToBool(dt.Rows[position][86]);
            txtMatAccID.Text = dt.Rows[position][87].ToString();
            txtMatAccName.Text = dt.Rows[position][88].ToString();
            txtGoodCostAccID.Text = dt.Rows[position][89].ToString();
            txtGoodCostAccName.Text = dt.Rows[position][90].ToString();

            txtParcode1.Text = dt.Rows[position][91].ToString();
            txtParcode2.Text = dt.Rows[position][92].ToString();
            txtPartNumer.Text = dt.Rows[position][93].ToString();
            chkQtyCom.Checked = cellToBool(dt.Rows[position][94]);
            txtComAmt.Text = dt.Rows[position][95].ToString();

            // The empty DataTable created here is replaced by the query result. Of that result
            // only the first row is read: its first three columns feed txtAvg1 to 3 and the next
            // three feed txtLastPrice1 to 3.
            DataTable AvgLastPrc = new DataTable();
            AvgLastPrc = prd.getAvfLastPriceInPrdCard(txtProductCode.Text);

            if (AvgLastPrc.Rows.Count > 0)
            {
                txtAvg1.Text = AvgLastPrc.Rows[0][0].ToString();
                txtAvg2.Text = AvgLastPrc.Rows[0][1].ToString();
                txtAvg3.Text = AvgLastPrc.Rows[0][2].ToString();
                txtLastPrice1.Text = AvgLastPrc.Rows[0][3].ToString();
                txtLastPrice2.Text = AvgLastPrc.Rows[0][4].ToString();
                txtLastPrice3.Text = AvgLastPrc.Rows[0][5].ToString();
            }
            else
            {
                txtAvg1.Clear();
                txtAvg2.Clear();
                txtAvg3.Clear();
                txtLastPrice1.Clear();
                txtLastPrice2.Clear();
                txtLastPrice3.Clear();
            }


            btnTaxType.Text = dt.Rows[position][54].ToString();

            // Column 55 chooses the origin radio button: "1" or an empty cell checks rdbLocal, and
            // "2" checks rdbImport. Any other value changes neither.
            if (dt.Rows[position][55].ToString() == "1" || dt.Rows[position][55].ToString() == string.Empty)
                rdbLocal.Checked = true;
            if (dt.Rows[position][55].ToString() == "2")
                rdbImport.Checked = true;

            txtEnName.Text = dt.Rows[position][56].ToString();
            txtParcode.Text = dt.Rows[position][57].ToString();


            // The two arrays are parallel: index i in one names the same item type as index i in
            // the other, so a type stored in either language is shown in the current one. Example:
            // a stored "Service Item" with language "ar" matches index 5, so cmbType shows
            // oldArry[5]. If nothing matches, cmbType keeps the text set from column 33.
            string[] newArry = { "Commercial Item", "Finshed Product", "Raw Matirial", "Under Process Item", "Semi Finished Product", "Service Item", "Without Balance", "Other Item" };
            string[] oldArry = { "مادة تجارية", "مادة تامة التصنيع", "مادة أوليًة", "مادة قيد التشغيل", "مادة نصف مصنًعة", "مادة خدميًة", "بدون رصيد", "مادة أخرى" };


            // The bound 7 is the last index of both eight-entry arrays.
            for (int i = 0; i <=7; i++)
            {
                if (Properties.Settings.Default.language == "en")
                {
                    if (dt.Rows[position][33].ToString() == newArry[i].ToString() || dt.Rows[position][33].ToString() == oldArry[i].ToString()) cmbType.Text = newArry[i].ToString();
                }
                if (Properties.Settings.Default.language == "ar")
                {
                    if (dt.Rows[position][33].ToString() == newArry[i].ToString() || dt.Rows[position][33].ToString() == oldArry[i].ToString()) cmbType.Text = oldArry[i].ToString();
                }
            }

        }

        /// <summary>
        /// Encodes the checked unit-layout radio button into rdb as "1" to "5", the inverse of
        /// get_rdb_checked and the same codes read from column 37. If several are checked, the last
        /// one in this order wins; if none is checked, rdb is left unchanged.
        /// </summary>
        private void set_rdb_checked()
        {

            if (rdbOneUnit.Checked == true)
                rdb = "1";
            if (rdb2UnitsRel.Checked == true)
                rdb = "2";
            if (rdb3UnitsRel.Checked == true)
                rdb = "3";
            if (rdb2units.Checked == true)
                rdb = "4";
            if (rdb3units.Checked == true)
                rdb = "5";
        }

        /// <summary>
        /// Checks the radio button whose code matches rdb. An empty or unknown code checks nothing.
        /// </summary>
        private void get_rdb_checked()
        {
            if (rdb == "1")
                rdbOneUnit.Checked = true;
            if (rdb == "2")
                rdb2UnitsRel.Checked = true;
            if (rdb == "3")
                rdb3UnitsRel.Checked = true;
            if (rdb == "4")
                rdb2units.Checked = true;
            if (rdb == "5")
                rdb3units.Checked = true;
        }

        /// <summary>
        /// Moves one record back. txtPosition shows position plus one, so index 0 appears as record
        /// 1, and reaching index 0 disables Back and First. Because txtPosition was just set to
        /// position + 1, the second test always holds, so Next and Last are re-enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                novigate_prd();
            }
            catch { }
        }

        /// <summary>
        /// Moves one record forward. Unlike Back, it increments the number already in txtPosition
        /// rather than recomputing it from position, so the two must agree before the click.
        /// Example: with 5 rows at index 3 (text "4"), a click gives index 4 and text "5", and 4
        /// &gt;= 5 - 1 disables Next and Last.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                novigate_prd();

                // After loading, this second check against the one-based number also disables Next
                // and Last if txtPosition has passed the row count.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// When the first unit-ratio box loses focus, the second box is set to its reciprocal so
        /// the two conversion factors stay inverse. Example: 12 gives 1/12 = 0.0833...; -4 gives
        /// -0.25, which is not above 0, so the other box becomes "1"; 0 gives positive infinity,
        /// which is above 0 and is written as text. Non-numeric text throws, and the catch leaves
        /// the other box unchanged. chk_numiric then runs on both boxes before their text is
        /// reformatted.
        /// </summary>
        private void txtUnitVal1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtUnitVal12);
            // An empty box is left as it is, and the partner box is not touched.
            if (txtUnitVal12.Text == string.Empty)
            {
            }
            else
            {
                try
                {
                    if (Convert.ToDouble(1 / Convert.ToDouble(txtUnitVal12.Text)) > 0)
                        txtUnitVal22.Text = Convert.ToDouble(1 / Convert.ToDouble(txtUnitVal12.Text)).ToString();
                    else
                        txtUnitVal22.Text = "1";
                }
                catch { }




                chk_numiric(txtUnitVal12);
                // The format pattern is built from Point_DT row 0, column 19, placed after "0.".
                // These lines are outside the try, so Point_DT must have a row here, or the
                // exception leaves the handler.
                if (txtUnitVal12.Text != string.Empty)
                    txtUnitVal12.Text = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", txtUnitVal12.Text);
                chk_numiric(txtUnitVal22);
                if (txtUnitVal22.Text != string.Empty)
                    txtUnitVal22.Text = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", txtUnitVal22.Text);
            }
        }

        /// <summary>
        /// Mirror of txtUnitVal1_Leave: the second ratio box drives the first through the same
        /// reciprocal rule, with the same outcomes for empty, zero, negative and non-numeric input.
        /// </summary>
        private void txtUnitVal2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtUnitVal22);
            if (txtUnitVal22.Text == string.Empty)
            {
            }
            else
            {
                try
                {
                    if (Convert.ToDouble(1 / Convert.ToDouble(txtUnitVal22.Text)) > 0)
                        txtUnitVal12.Text = Convert.ToDouble(1 / Convert.ToDouble(txtUnitVal22.Text)).ToString();
                    else
                        txtUnitVal12.Text = "1";
                }
                catch { }


                chk_numiric(txtUnitVal22);
                if (txtUnitVal22.Text != string.Empty)
                    txtUnitVal22.Text = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", txtUnitVal22.Text);
                chk_numiric(txtUnitVal12);
                if (txtUnitVal12.Text != string.Empty)
                    txtUnitVal12.Text = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", txtUnitVal12.Text);
            }
        }

        /// <summary>
        /// On Enter, clamps the typed record number to the range 1 to the row count and loads that
        /// record. The count comes from fresh prd.novigate_prd() calls, up to three of them, rather
        /// than from dt. Example: with 20 rows, "0" becomes "1" and disables Back, "25" becomes
        /// "20" and disables Next, and position becomes the number minus one. Non-numeric text
        /// throws in Convert.ToInt32, and the catch ignores the key.
        /// </summary>
        private void txtPosition_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        txtPosition.Text = "1";
                    }
                    if (Convert.ToInt32(txtPosition.Text) < prd.novigate_prd().Rows.Count) btnNext.Enabled = true;
                    if (Convert.ToInt32(txtPosition.Text) > prd.novigate_prd().Rows.Count)
                    {
                        txtPosition.Text = prd.novigate_prd().Rows.Count.ToString();
                        btnNext.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1) btnBack.Enabled = true;
                    position = Convert.ToInt32(txtPosition.Text) - 1;

                    novigate_prd();
                }
            }
            catch { }

        }

        /// <summary>
        /// Jumps to the last row, index Count - 1, shown as Count. With an empty table, position
        /// becomes -1 and the text "0"; Next and Last are disabled, then novigate_prd throws on the
        /// negative index and the catch hides it.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (Convert.ToInt32(position) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (position >= (dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }

                novigate_prd();

                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Jumps to index 0, shown as record 1. Back and First are disabled and Next and Last
        /// enabled, even when the table holds a single row.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
                position = 0;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                novigate_prd();
            }
            catch { }
        }

        /// <summary>
        /// While en is 1, closing is confirmed through the two-button dialog instance returned by
        /// frmTowBtn.get_TowBtn. Any select value other than 1 sets e.Cancel and keeps the form
        /// open; with any other en value the form closes without asking.
        /// </summary>
        private void frmStockRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1) e.Cancel = true;
            }
        }

        /// <summary>
        /// Lets the user enter a record number in the go-to dialog, prefilled with the current
        /// number; a select of 0 abandons the jump before txtPosition changes. Otherwise the number
        /// is clamped against dt's row count. With 10 rows: "0" becomes "1" with Back and First
        /// disabled; "10" or "15" becomes "10" with Next and Last disabled; "4" enables both sides.
        /// position is then the number minus one. Non-numeric input throws inside the try and stays
        /// in txtPosition without a record being loaded.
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

            try
            {
                if (Convert.ToInt32(txtPosition.Text) <= 1)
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
                // The negated test means a number equal to the row count also takes this branch.
                // It is rewritten to the same count, and Next and Last are disabled because it is
                // the last record.
                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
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

                position = Convert.ToInt32(txtPosition.Text) - 1;
                novigate_prd();
            }
            catch { }
        }

        /// <summary>
        /// Resolves an account ID typed into txtAccID, but only while that box has focus, so the
        /// Enter handler can call it for all four account pairs and only the focused pair reacts.
        /// If Search_acc_name returns exactly one row for a non-empty ID, column 1 fills the name
        /// and column 0 replaces the typed ID. Otherwise a non-empty ID opens the account search
        /// dialog in mode 1 with the text prefilled, and a select of 1 copies the chosen row's
        /// first two formatted cells. Empty input does nothing.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    // Search_acc_name is queried again for each value read, so one successful
                    // lookup makes three calls.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                        try
                        {
                            // The account's column 2 must equal the fixed account-type label. Any
                            // other type shows a red message through the OK dialog and clears both
                            // boxes. If the by-ID query returns no row, Rows[0] throws and the
                            // catch clears both boxes too.
                            if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                            {
                                frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();

                                txtAccName.Clear();
                                txtAccID.Clear();
                            }
                        }
                        catch { txtAccName.Clear(); txtAccID.Clear(); }
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Form-level shortcuts. Enter first tries the four account lookups. Unless txtDes or
        /// txtRemarks has focus, it then moves focus to the next control in tab order and
        /// suppresses the key; in those two boxes Enter is left to the box. Ctrl+D, Escape, F6, F7
        /// and F8 click btnDuplicatVocher, btnExit, btnNew, btnEdit and btnSave. Right and Left
        /// click Next and Back only while those buttons are enabled.
        /// </summary>
        private void frmStockRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Return))
            {
                getAccKey(txtMatAccID, txtMatAccName);
                getAccKey(txtAccIDSales, txtAccNameSales);
                getAccKey(txtAccIDPurchas, txtAccNamePurchas);
                getAccKey(txtGoodCostAccID, txtGoodCostAccName);

            }

            if ((e.KeyData == Keys.Return) && (!txtDes.Focused && !txtRemarks.Focused))
            {
                // GetNextControl returns null when there is no next control, hence the
                // null-conditional Focus call.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }

            // KeyData includes modifiers, so this matches Ctrl+D only. The KeyCode tests below
            // ignore modifiers, so, for example, Shift+F8 also clicks btnSave.
            if (e.KeyData == (Keys.D | Keys.Control))
                btnDuplicatVocher.PerformClick();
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

            // && binds tighter than ||, so this reads as (Left and en is 0) or (Right and en is
            // 0). With en at 0, arrow keys are marked handled after any navigation above has run.
            if (e.KeyCode == Keys.Left && en == 0 || e.KeyCode == Keys.Right && en == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Returns every control nested anywhere below control whose runtime type is exactly type;
        /// subclasses do not match, because GetType is compared with ==. All grandchildren and
        /// deeper descendants come before the direct children. The query is lazy, so the control
        /// tree is walked only when the result is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Marks the arrow keys and Tab as input keys, so Windows Forms raises KeyDown for them
        /// instead of using them first for focus movement.
        /// </summary>
        private void frmStockRecord_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Opens a store picker and, when select is 1, copies the current row's first formatted
        /// cell into btnStor, the button novigate_prd fills from column 27. Unlike the unit pickers
        /// there is no try here, so an exception is not caught.
        /// </summary>
        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor stor = new frmStor();
            stor.ShowDialog();
            if (stor.select == 1) btnStor.Text = stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same pattern with frmRak, writing into btnRak, which novigate_prd fills from column 28.
        /// </summary>
        private void brnRak_Click(object sender, EventArgs e)
        {
            frmRak rak = new frmRak();
            rak.ShowDialog();
            if (rak.select == 1) btnRak.Text = rak.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Highlights cmbType in yellow while it has focus; cmbType_Leave restores white.
        /// </summary>
        private void cmbType_Enter(object sender, EventArgs e)
        {
            cmbType.BackColor = Color.Yellow;

        }

        private void cmbType_Leave(object sender, EventArgs e)
        {
            cmbType.BackColor = Color.White;

        }

        /// <summary>
        /// Runs the form's chk_numiric on the first unit's first price box when focus leaves it.
        /// </summary>
        private void txtPrice1Unit1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPrice1Unit1);
        }


    }
}
