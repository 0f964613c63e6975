/*
 * Runs a modal cash-payment dialog in which amounts can be typed either in the local currency or
 * in a second currency with exchange rate CrnEq. Shown reads the due amount from lblTotal, the
 * paid amount from txtTotal, and the rate and name from the public CrnEq and CrnName, so these
 * must hold usable values before the form is first shown. The TextChanged handlers convert between
 * the two currencies by multiplying or dividing by CrnEq and show the difference against the due
 * amount. The IsDifChange flag lets code rewrite box text without those handlers recomputing. When
 * the form closes, select, netTotal, AccID and the public difference controls carry the outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
        public partial class frmCashPay : Form
        {
                #region define

                /// <summary>
                /// Owner settings table loaded in Shown. The text in column 18 of its first row is
                /// spliced after "0." in every amount format; for example, a value of "00" would
                /// turn 1234.5 into "1,234.50". The Leave handlers wrap this formatting in try
                /// blocks, so any failure there leaves the text as it was.
                /// </summary>
                private DataTable pointDT = new DataTable();

                /// <summary>
                /// Exchange rate of the second currency, held as text; dividing a local amount by
                /// it gives the second-currency amount. Every handler that divides by it first
                /// replaces an empty or non-positive value with "1".
                /// </summary>
                public string CrnEq = "";
                /// <summary>
                /// Second currency name, written in Shown onto the four lblOtherCrn labels and the
                /// btnCrn button.
                /// </summary>
                public string CrnName = "";
                /// <summary>
                /// Currency lookup, used in Shown only to get the default currency name.
                /// </summary>
                crnSetup crn = new crnSetup();

                /// <summary>
                /// Name of the default currency, taken from the first cell of crn.getDeffultCrn()
                /// and shown on the four lblLocalCrn labels.
                /// </summary>
                private string DefultCrn = "";

                /// <summary>
                /// Guard flag. While it is true, txtTotal_TextChanged, txtReturn_TextChanged and
                /// txtReturn1_TextChanged return at once, and txtTotal1_TextChanged returns after
                /// its empty-text check, so text written by code does not set off a recalculation.
                /// </summary>
                private bool IsDifChange = false;
                /// <summary>
                /// Local difference after a return (due minus paid plus returned), kept as text.
                /// </summary>
                private string ret = "";
                /// <summary>
                /// Same as ret, but computed from the second-currency boxes.
                /// </summary>
                private string ret1 = "";
                /// <summary>
                /// Local difference before any return: due minus paid.
                /// </summary>
                private string Diff = "";
                /// <summary>
                /// Second-currency counterpart of Diff: lblTotal1 minus txtTotal1.
                /// </summary>
                private string Diff1 = "";

                /// <summary>
                /// Set only by btnOk_Click to paid minus returned in local currency; it keeps its
                /// earlier value if the dialog is closed any other way.
                /// </summary>
                public string netTotal = "";
                /// <summary>
                /// Index of the row of dt currently shown as the cash account; btnGetCash_Click
                /// advances it and wraps around.
                /// </summary>
                int possition = 0;
                /// <summary>
                /// Result flag. Load resets it to 0 and btnOk_Click sets it to 1 just before
                /// closing, so 1 means OK was accepted.
                /// </summary>
                public int select = 0;
                /// <summary>
                /// Source of the owner settings table read into pointDT in Shown.
                /// </summary>
                Gen gen = new Gen();
                /// <summary>
                /// Provides the cash account list loaded in Load.
                /// </summary>
                VoucherSetting set = new VoucherSetting();
                /// <summary>
                /// Cash accounts returned for Vocher and Book. Column 0 is copied to AccID and
                /// column 1 is shown in lblCash.
                /// </summary>
                DataTable dt = new DataTable();
                /// <summary>
                /// Account id of the selected cash row; it is only assigned when dt has at least
                /// one row.
                /// </summary>
                public string AccID = "";
                /// <summary>
                /// Vocher and Book are passed unchanged to GetCashPayMethodtoApplyPay in Load.
                /// </summary>
                public string Vocher = "";
                public string Book = "";
          

                
                #endregion  

                #region الأحداث
                /// <summary>
                /// Builds the controls, then hooks each TextBox found by GetAll so the focused box
                /// turns yellow and a box losing focus turns white.
                /// </summary>
                public frmCashPay()
                {
                        InitializeComponent();



                        var c = GetAll(this, typeof(TextBox));
                        foreach (var item in c)
                        {
                                // GetAll already filters by exact type, so this test only protects
                                // the cast.
                                if (item is TextBox)
                                {
                                        ((TextBox)item).LostFocus += new EventHandler(txt_leave);
                                        ((TextBox)item).Enter += new EventHandler(txt_enter);
                                }
                        }
                }

                /// <summary>
                /// Returns the controls of exactly the given type among the form's direct children
                /// and their children, two levels deep. Subclasses of type are skipped because
                /// GetType is compared for equality, and deeper controls are not searched.
                /// Grandchildren come first in the sequence, then direct children.
                /// </summary>
                public IEnumerable<Control> GetAll(Control control, Type type)
                {
                        var controls = control.Controls.Cast<Control>();

                        return controls.SelectMany(ctrl => ctrl.Controls.Cast<Control>())
                        .Concat(controls)
                        .Where(c => c.GetType() == type);
                }


                //-------------------------------------------

                private void txt_enter(object sender, EventArgs e)
                {
                        ((TextBox)(sender)).BackColor = System.Drawing.Color.Yellow;
                }

                //----------

                private void txt_leave(object sender, EventArgs e)
                {
                        ((TextBox)(sender)).BackColor = System.Drawing.Color.White;
                }
                //----------

                //-------------------------------------------

                //-------------------------------------------
                private void btnCancel_Click(object sender, EventArgs e)
                {
                        // Closing here leaves select at 0, so the dialog does not count as
                        // accepted.
                        this.Close();
                }

                //-------------------------------------------
                private void frmCashPay_Load(object sender, EventArgs e)
                {
               
                        // Fetches the cash accounts for this voucher and book; because possition
                        // starts at 0, the first row becomes the default account.
                        dt = set.GetCashPayMethodtoApplyPay(Vocher, Book);

                        if (dt.Rows.Count > 0)
                        {
                                AccID = dt.Rows[possition][0].ToString();
                                lblCash.Text = dt.Rows[possition][1].ToString();
                        }

                        // Cleared here so that only btnOk_Click can make it 1.
                        select = 0;
                        this.BringToFront();
                        this.Focus();
                        // KeyPreview lets frmCashPay_KeyDown see Escape and Enter before the
                        // focused control does.
                        this.KeyPreview = true;

                }

                //-------------------------------------



                void chk_numiric(TextBox txt)
                {
                        // Clears the box when its text does not parse as a decimal in the current
                        // culture; empty text also fails and stays empty. Clearing raises the
                        // box's TextChanged, so callers that must not recalculate set IsDifChange
                        // first, as btnOk_Click does.
                        decimal b;
                        bool x = Decimal.TryParse(txt.Text, out b);

                        if (!x)
                                txt.Clear();

                }


                /// <summary>
                /// On leaving, drops non-numeric text, then reformats the amount with group
                /// separators and the owner fraction pattern. An empty box makes ToDecimal throw,
                /// and the catch leaves it empty.
                /// </summary>
                private void txtTotal_Leave(object sender, EventArgs e)
                {
                        chk_numiric(txtTotal);

                        try
                        {
                                txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal.Text)));
                        }
                        catch { }
                }

                /// <summary>
                /// Recomputes Diff = due − paid whenever the paid text changes. With due 100 and
                /// paid 80 the box shows 20 and chkAddDes appears; at exactly 0 all three controls
                /// are hidden and the check is cleared. Grouped text such as "1,250.00" still
                /// parses, because decimal parsing accepts thousands separators by default.
                /// </summary>
                private void txtTotal_TextChanged(object sender, EventArgs e)
                {


                        if (IsDifChange)
                                return;

                        decimal b;

                        bool x = Decimal.TryParse(txtTotal.Text, out b);

                        if (x == true)
                        {
                                Diff = ((Convert.ToDecimal(lblTotal.Text)) - (Convert.ToDecimal(txtTotal.Text))).ToString();


                                if (Convert.ToDecimal(Diff) != 0)
                                {
                                        lblDifVal.Visible = true;
                                        lblDifName.Visible = true;
                                        lblDifVal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(Diff)));
                                        chkAddDes.Visible = true;

                                }

                                else
                                {
                                        lblDifVal.Visible = false;
                                        lblDifName.Visible = false;
                                        lblDifVal.Text = "0";
                                        chkAddDes.Visible = false;
                                        chkAddDes.Checked = false;
                                }

                        }
                        else
                        {
                                // Unparsable or empty paid text counts as nothing paid, so the
                                // whole due amount is shown as the difference.
                                lblDifVal.Visible = true;
                                lblDifName.Visible = true;
                                lblDifVal.Text = lblTotal.Text;
                                chkAddDes.Visible = true;
                        }

                }

        

                /// <summary>
                /// Loads the owner format table first, because every formatting step below reads
                /// it.
                /// </summary>
                private void frmCashPay_Shown(object sender, EventArgs e)
                {
                        pointDT = gen.get_owner();

                        lblDifVal.Visible = false;
                        lblDifName.Visible = false;
                        lblDifVal.Text = "0";

                        lblDifVal1.Visible = false;
                        lblDifName1.Visible = false;
                        lblDifVal1.Text = "0";

                        lblLocalCrn2.Visible = false;
                        lblOtherCrn2.Visible = false;

                        txtReturn.Clear();
                        txtReturn1.Clear();

                        // An empty or non-positive rate falls back to 1, so the divisions below
                        // cannot divide by zero or flip sign.
                        if (CrnEq == string.Empty) CrnEq = "1";
                        if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                        // Second-currency due amount = local due / rate; for example, 375 at rate
                        // 3.75 gives 100. Assigning txtTotal1 next, with the guard off, also runs
                        // txtTotal1_TextChanged, which writes rate × txtTotal1 back into txtTotal
                        // and updates both differences.
                        lblTotal1.Text = (Convert.ToDouble(lblTotal.Text) / Convert.ToDouble(CrnEq)).ToString();
                        txtTotal1.Text = (Convert.ToDouble(txtTotal.Text) / Convert.ToDouble(CrnEq)).ToString();

                        // Only the first cell of the first row is used; an empty table would make
                        // Rows[0] throw here.
                        DefultCrn = crn.getDeffultCrn().Rows[0][0].ToString();
                        lblLocalCrn.Text = lblLocalCrn1.Text = lblLocalCrn2.Text = lblLocalCrn3.Text = DefultCrn;
                        lblOtherCrn.Text = lblOtherCrn1.Text = lblOtherCrn2.Text = lblOtherCrn3.Text = btnCrn.Text = CrnName;

                        txtCrnEq.Text = CrnEq;

                        // The guard is raised only while txtTotal1 is reformatted, so its
                        // TextChanged does not recompute txtTotal from the formatted text.
                        // txtTotal is reformatted after the guard is lowered, which lets
                        // txtTotal_TextChanged refresh the local difference.
                        IsDifChange = true;
                        txtTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal1.Text)));
                        IsDifChange = false;
                        lblTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTotal1.Text)));
                        txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal.Text)));

                        // The second-currency paid box gets focus with its text selected, so
                        // typing replaces it.
                        this.ActiveControl = txtTotal1;
                        txtTotal1.Focus();
                        txtTotal1.SelectAll();

                }

                /// <summary>
                /// The guard stays raised for the rest of the method so the clearing and defaulting
                /// below do not run the difference handlers. It is lowered only on the rejection
                /// path, because a successful run closes the form.
                /// </summary>
                private void btnOk_Click(object sender, EventArgs e)
                {


                        IsDifChange = true;
                        chk_numiric(txtTotal);
                        chk_numiric(txtReturn);
                        chk_numiric(lblDifVal);

                        // Empty boxes become "0" so the decimal conversions below do not fail on
                        // them.
                        if (txtReturn.Text == string.Empty) txtReturn.Text = "0";
                        if (txtReturn1.Text == string.Empty) txtReturn1.Text = "0";
                        if (txtTotal.Text == string.Empty) txtTotal.Text = "0";
                        if (lblDifVal.Text == string.Empty) lblDifVal.Text = "0";

                        // A return larger than the amount paid is rejected. For example, paid 100
                        // with returned 150 shows a red message on the frmOK dialog and keeps this
                        // form open.
                        if (Convert.ToDecimal(txtReturn.Text) > Convert.ToDecimal(txtTotal.Text))
                        {
                                frmOK.get_Ok.lblText.Text = "مبلغ الاعادة أكبر من المبلغ المدفوع";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();

                                IsDifChange = false;
                                return;
                        }

                        // When the local difference box is hidden, chkAddDes is forced off so an
                        // earlier check does not survive.
                        if (!lblDifVal.Visible) chkAddDes.Checked = false;


                        // Net amount = paid − returned in local currency; for example, 120 paid
                        // and 20 returned gives 100.
                        netTotal = (Convert.ToDecimal(txtTotal.Text) - Convert.ToDecimal(txtReturn.Text)).ToString();


                        if (txtTotal.Text != string.Empty)
                        {
                                // select is set to 1 before Close so the form's public result
                                // shows that OK was accepted.
                                select = 1;
                                this.Close();
                        }
                }

                //-------------------------------------------
                private void frmCashPay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                        // Escape closes without accepting. Enter anywhere on the form acts as OK,
                        // which works even while a text box has focus because Load turned on
                        // KeyPreview.
                        if (e.KeyCode == Keys.Escape)
                                this.Close();

                        if (e.KeyCode == Keys.Return)
                                btnOk.PerformClick();
                }

                //-------------------------------------------
                private void btnGetCash_Click(object sender, EventArgs e)
                {
                        
                        // Steps to the next cash account and wraps to the first after the last.
                        // With an empty table the index resets to 0 and the displayed account is
                        // left unchanged.
                        possition += 1;

                        if (possition >= dt.Rows.Count)
                                possition = 0;

                        if (dt.Rows.Count > 0)
                        {
                                AccID = dt.Rows[possition][0].ToString();
                                lblCash.Text = dt.Rows[possition][1].ToString();
                        }
                }

             

                private void txtTotal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                        // Enter in the local paid box presses OK.
                        if (e.KeyCode == Keys.Return)
                                btnOk.PerformClick();
                }

                private void txtTotal_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                }

                /// <summary>
                /// Same clean-and-format step as txtTotal_Leave, applied to the local return box.
                /// </summary>
                private void txtReturn_Leave(object sender, EventArgs e)
                {
                        chk_numiric(txtReturn);
                        try
                        {
                                txtReturn.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtReturn.Text)));
                        }
                        catch { }
                }

                /// <summary>
                /// Recomputes the local difference once a return is typed: ret = due − paid +
                /// returned. Due 100, paid 120 and returned 20 gives 0 and hides the difference,
                /// while returned 10 shows −10.
                /// </summary>
                private void txtReturn_TextChanged(object sender, EventArgs e)
                {

                        if (IsDifChange)
                                return;

                        decimal b;

                        // b is only a parse target; x and y record whether the paid and returned
                        // texts are numeric.
                        bool x = Decimal.TryParse(txtTotal.Text, out b);
                        bool y = Decimal.TryParse(txtReturn.Text, out b);

                        if (x == true && y == true)
                        {
                                ret = ((Convert.ToDecimal(lblTotal.Text)) - (Convert.ToDecimal(txtTotal.Text)) + (Convert.ToDecimal(txtReturn.Text))).ToString();

                                if (Convert.ToDecimal(ret) != 0)
                                {
                                        lblDifVal.Visible = true;
                                        lblDifName.Visible = true;
                                        lblDifVal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(ret)));
                                        chkAddDes.Visible = true;
                                }
                                else
                                {
                                        lblDifVal.Visible = false;
                                        lblDifName.Visible = false;

                                        chkAddDes.Visible = false;
                                        chkAddDes.Checked = false;
                                }
                        }

                        else
                        {
                                lblDifVal.Visible = true;
                                lblDifName.Visible = true;
                                lblDifVal.Text = lblTotal.Text;
                                chkAddDes.Visible = true;
                        }


                        // With a numeric return but an empty paid box, the else branch above has
                        // just shown the due amount. This overrides it with due + returned, for
                        // example 100 + 10 = 110, and formats the result.
                        if (y == true && txtTotal.Text == string.Empty)
                        {
                                lblDifVal.Visible = true;
                                lblDifName.Visible = true;
                                lblDifVal.Text = (Convert.ToDecimal(lblTotal.Text) + (Convert.ToDecimal(txtReturn.Text))).ToString();
                                lblDifVal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblDifVal.Text)));
                        }
                }

                /// <summary>
                /// This difference box is an editable TextBox. Leaving it applies the same
                /// clean-and-format step, and btnOk_Click checks it again with chk_numiric.
                /// </summary>
                private void lblDifVal_Leave(object sender, EventArgs e)
                {
                        chk_numiric(lblDifVal);
                        try
                        {
                                lblDifVal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblDifVal.Text)));
                        }
                        catch { }
                }

                /// <summary>
                /// Same clean-and-format step, applied to the second-currency paid box.
                /// </summary>
                private void txtTotal1_Leave(object sender, EventArgs e)
                {
                        chk_numiric(txtTotal1);

                        try
                        {
                                txtTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal1.Text)));
                        }
                        catch { }

                }

                /// <summary>
                /// Drives the local paid amount from the second-currency paid amount. The empty
                /// check runs before the guard test, so it takes effect even while IsDifChange is
                /// true. txtTotal is cleared first, which runs txtTotal_TextChanged, and only then
                /// are the difference displays hidden.
                /// </summary>
                private void txtTotal1_TextChanged(object sender, EventArgs e)
                {
                        if (txtTotal1.Text.Trim() == string.Empty)
                        {
                                txtTotal.Clear();

                                lblDifVal.Visible = false;
                                lblDifName.Visible = false;
                                lblDifVal.Text = "0";

                                lblDifVal1.Visible = false;
                                lblDifName1.Visible = false;
                                lblDifVal1.Text = "0";

                                lblLocalCrn2.Visible = false;
                                lblOtherCrn2.Visible = false;

                                txtReturn.Clear();
                                txtReturn1.Clear();

                                return;
                        }

                        if (IsDifChange)
                                return;

                        // Same rate fallback as in Shown, because the rate may have been changed
                        // since then.
                        if (CrnEq == string.Empty) CrnEq = "1";
                        if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                        decimal b;

                        bool x = Decimal.TryParse(txtTotal1.Text, out b);




                        if (x == true)
                        {

                                // txtTotal = txtTotal1 × rate, and Diff1 = second-currency due −
                                // second-currency paid. With rate 3.75, lblTotal1 at 100 and 80
                                // typed, txtTotal becomes 300 and Diff1 20. Each write to txtTotal
                                // runs txtTotal_TextChanged, so the local difference (375 − 300 =
                                // 75) updates as well.
                                txtTotal.Text = (Convert.ToDecimal(txtTotal1.Text) * Convert.ToDecimal(CrnEq)).ToString();
                                Diff1 = ((Convert.ToDecimal(lblTotal1.Text)) - (Convert.ToDecimal(txtTotal1.Text))).ToString();

                                txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal.Text)));

                                if (Convert.ToDecimal(Diff1) != 0)
                                {
                                        lblDifVal1.Visible = true;
                                        lblDifName1.Visible = true;
                                        lblDifVal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(Diff1)));
                                        chkAddDes.Visible = true;

                                        // lblLocalCrn2 and lblOtherCrn2 are shown only together
                                        // with the second-currency difference.
                                        lblLocalCrn2.Visible = true;
                                        lblOtherCrn2.Visible = true;

                                }

                                else
                                {
                                        lblDifVal1.Visible = false;
                                        lblDifName1.Visible = false;
                                        lblDifVal1.Text = "0";
                                        chkAddDes.Visible = false;
                                        chkAddDes.Checked = false;

                                        lblLocalCrn2.Visible = false;
                                        lblOtherCrn2.Visible = false;

                                }

                        }
                        else
                        {
                                // Non-numeric text (the empty case has already returned) shows the
                                // whole second-currency due amount as the difference.
                                lblDifVal1.Visible = true;
                                lblDifName1.Visible = true;
                                lblDifVal1.Text = lblTotal1.Text;
                                chkAddDes.Visible = true;
                        }

                }

                /// <summary>
                /// Mirrors txtReturn_TextChanged for the second currency and pushes the converted
                /// return into txtReturn. Clearing txtReturn on empty text lets the local side
                /// follow, since that Clear runs txtReturn_TextChanged.
                /// </summary>
                private void txtReturn1_TextChanged(object sender, EventArgs e)
                {
                        if (IsDifChange)
                                return;

                        if (txtReturn1.Text.Trim() == string.Empty)
                        {
                                txtReturn.Clear();
                        }

                        if (CrnEq == string.Empty) CrnEq = "1";
                        if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                        decimal b;

                        bool x = Decimal.TryParse(txtTotal1.Text, out b);
                        bool y = Decimal.TryParse(txtReturn1.Text, out b);

                        if (x == true && y == true)
                        {
                                // Local return = returned × rate; for example, 10 at rate 3.75
                                // gives 37.5 before formatting. The assignment runs
                                // txtReturn_TextChanged, which refreshes the local difference.
                                txtReturn.Text = (Convert.ToDecimal(txtReturn1.Text) * Convert.ToDecimal(CrnEq)).ToString();
                                // ret1 = due − paid + returned, with all three values in the
                                // second currency.
                                ret1 = ((Convert.ToDecimal(lblTotal1.Text)) - (Convert.ToDecimal(txtTotal1.Text)) + (Convert.ToDecimal(txtReturn1.Text))).ToString();

                                txtReturn.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtReturn.Text)));

                                if (Convert.ToDecimal(ret1) != 0)
                                {
                                        lblDifVal1.Visible = true;
                                        lblDifName1.Visible = true;
                                        lblDifVal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(ret1)));
                                        chkAddDes.Visible = true;
                                }
                                else
                                {
                                        lblDifVal1.Visible = false;
                                        lblDifName1.Visible = false;

                                        chkAddDes.Visible = false;
                                        chkAddDes.Checked = false;
                                }
                        }

                        else
                        {
                                lblDifVal1.Visible = true;
                                lblDifName1.Visible = true;
                                lblDifVal1.Text = lblTotal1.Text;
                                chkAddDes.Visible = true;
                        }


                        // Same override as in txtReturn_TextChanged: a numeric return with an
                        // empty paid box shows due + returned.
                        if (y == true && txtTotal1.Text == string.Empty)
                        {
                                lblDifVal1.Visible = true;
                                lblDifName1.Visible = true;
                                lblDifVal1.Text = (Convert.ToDecimal(lblTotal1.Text) + (Convert.ToDecimal(txtReturn1.Text))).ToString();
                                lblDifVal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblDifVal1.Text)));
                        }


                }

                /// <summary>
                /// Same clean-and-format step, applied to the second-currency return box.
                /// </summary>
                private void txtReturn1_Leave(object sender, EventArgs e)
                {
                        chk_numiric(txtReturn1);

                        try
                        {
                                txtReturn1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtReturn1.Text)));
                        }
                        catch { }
                }

                /// <summary>
                /// Lets the user pick another currency from frmCurrencyList. On a confirmed pick,
                /// the first cell of the current row gives the name and the third cell gives the
                /// rate, both read as displayed text.
                /// </summary>
                private void btnCrn_Click(object sender, EventArgs e)
                {
                        frmCurrencyList frm = new frmCurrencyList();
                        frm.ShowDialog();

                        if (frm.select == 1)
                        {
                                btnCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtCrnEq.Text = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                                CrnEq = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();

                                lblOtherCrn.Text = lblOtherCrn1.Text = lblOtherCrn2.Text = lblOtherCrn3.Text = btnCrn.Text;

                                // Rate fallback, applied before the rate is used as a divisor.
                                if (CrnEq == string.Empty) CrnEq = "1";
                                if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                                // Recomputes the second-currency due amount with the new rate.
                                lblTotal1.Text = (Convert.ToDouble(lblTotal.Text) / Convert.ToDouble(CrnEq)).ToString();
                                lblTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTotal1.Text)));

                                // These handlers are called directly with null arguments, which
                                // they never read. Under the new rate they recompute txtTotal from
                                // the unchanged txtTotal1, and txtReturn from txtReturn1.
                                txtTotal1_TextChanged(this, null);
                                txtReturn1_TextChanged(this, null);

                                // An empty second-currency paid box leaves nothing to convert, so
                                // only the second-currency difference displays are hidden.
                                if (txtTotal1.Text.Trim() == string.Empty)
                                {
                                        lblDifName1.Visible = false;
                                        lblDifVal1.Visible = false;
                                        lblOtherCrn2.Visible = false;
                                        return;
                                }
                                else
                                {
                                        // Recomputing txtTotal1 from txtTotal runs
                                        // txtTotal1_TextChanged again. Tracing 80 at old rate 3.75
                                        // with new rate 4: the calls above set txtTotal to 320,
                                        // and this line gives 320 / 4 = 80. The second-currency
                                        // amount is kept and the local amount follows the new
                                        // rate.
                                        txtTotal1.Text = (Convert.ToDouble(txtTotal.Text) / Convert.ToDouble(CrnEq)).ToString();

                                        txtTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal1.Text)));
                                        txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal.Text)));

                                }





                        }
                }

                /// <summary>
                /// Leaving the rate box only drops non-numeric text; the rate itself is applied on
                /// KeyUp.
                /// </summary>
                private void txtCrnEq_Leave(object sender, EventArgs e)
                {
                        chk_numiric(txtCrnEq);
                }

                /// <summary>
                /// Applies the rate on every key release, so the totals follow each keystroke. Text
                /// that does not parse is cleared at once, and an empty or non-positive rate falls
                /// back to 1 without changing what the box shows.
                /// </summary>
                private void txtCrnEq_KeyUp(object sender, KeyEventArgs e)
                {
                        chk_numiric(txtCrnEq);

                        CrnEq = txtCrnEq.Text.Trim();
                        if (CrnEq == string.Empty) CrnEq = "1";
                        if (Convert.ToDouble(CrnEq) <= 0) CrnEq = "1";

                        // From here the steps match btnCrn_Click: refresh the due amount, rerun
                        // both second-currency handlers, and re-derive txtTotal1 from txtTotal.
                        lblTotal1.Text = (Convert.ToDouble(lblTotal.Text) / Convert.ToDouble(CrnEq)).ToString();
                        lblTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTotal1.Text)));

                        txtTotal1_TextChanged(this, null);
                        txtReturn1_TextChanged(this, null);

                        if (txtTotal1.Text.Trim() == string.Empty)
                        {
                                lblDifName1.Visible = false;
                                lblDifVal1.Visible = false;
                                lblOtherCrn2.Visible = false;
                                return;
                        }
                        else
                        {
                                txtTotal1.Text = (Convert.ToDouble(txtTotal.Text) / Convert.ToDouble(CrnEq)).ToString();
                                txtTotal1.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal1.Text)));
                                txtTotal.Text = Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtTotal.Text)));
                        }
                }

                /// <summary>
                /// Enter in the second-currency paid box presses OK.
                /// </summary>
                private void txtTotal1_KeyDown(object sender, KeyEventArgs e)
                {
                        if (e.KeyCode == Keys.Return)
                                btnOk.PerformClick();
                }




                #endregion




        }
}
