/*
 * Backs a form of options: whether to insert an opening entry, its date and description, the
 * fiscal-period option, the price rule for automatic stock valuation, and manual pricing. One
 * shared instance lives in the static frm field; the constructor or get_wizard fills it, and
 * closing clears it. When shown, the form fills a blank date, loads the saved price rule and
 * manual flag from the AccFinal settings, then sets the average option's caption and enabled state
 * from the Stor settings.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    public partial class frm3 : Form
    {
        /// <summary>
        /// Shared instance; the constructor only takes the slot when it is empty, so the first form
        /// built keeps it.
        /// </summary>
        public static frm3 frm;

        public CheckBox chkInsertEnt;
        Label lblFrom;
        Label lblFile;
        public TextBox txtDeteles;
        public RadioButton rdbLIFO;
        public RadioButton rdbFIFO;
        public RadioButton rdbLastPrice;
        public RadioButton rdbAvg;
        public RadioButton rdbSelectedDuty;
        public DateTimePicker DtpSpFrom;
        public RadioButton rdbAllDuty;
        Panel pnlMenuGroup1;
        Button btnMenuGroup1;
        Panel panel1;
        Button button1;
        public Label lblAcc;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpOpenEnt;
        public CheckBox chkManualPrice;
        Button btnMunulaPriicing;
        Panel panel2;


        Button button2;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Builds the form lazily and hooks FormClosed, so the next access after a close creates a
        /// new form.
        /// </summary>
        public static frm3 get_wizard
        {
            get
            {

                if (frm == null)
                {
                    frm = new frm3();
                    // Attach Event to detect form's close, This will set frm to null on close
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }

                return frm;
            }
        }


        private System.ComponentModel.IContainer components = null;

        public frm3()
        {
            InitializeComponent();

            if (frm == null)
                frm = this;
        }

        /// <summary>
        /// Clearing the field on FormClosing empties the slot before FormClosed fires.
        /// </summary>
        private void frm3_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;

        }


        /// <summary>
        /// Both duty options sit in panel1, so checking one unchecks the other; the date picker is
        /// enabled only for the selected-date option.
        /// </summary>
        private void rdbAllDuty_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAllDuty.Checked == true)
                DtpSpFrom.Enabled = false;
        }

        private void rdbSelectedDuty_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSelectedDuty.Checked == true)
                DtpSpFrom.Enabled = true;
        }

        private void txtDeteles_Enter(object sender, EventArgs e)
        {
            txtDeteles.BackColor = System.Drawing.Color.Yellow;
        }

        private void txtDeteles_Leave(object sender, EventArgs e)
        {
            txtDeteles.BackColor = System.Drawing.Color.White;

        }

        /// <summary>
        /// Treats empty text or text that reads 00/00/0000 as no date and substitutes the current
        /// date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        private void frm3_Shown(object sender, EventArgs e)
        {
            dateTextValidate(dtpOpenEnt);
            ALTENIX.BL.AccFinal final = new ALTENIX.BL.AccFinal();
            DataTable dSettings = new DataTable();
            dSettings = final.get_AccFinalResulSetting();
            string sPrice = "";
            // Row 0, column 1 holds the manual flag; column 0 holds a code from 1 to 4 that
            // selects average, last price, FIFO or LIFO. Any other code keeps the average default.
            // The empty catch swallows a missing row or a bad flag, which leaves the defaults.
            try
            {
                chkManualPrice.Checked = Convert.ToBoolean(dSettings.Rows[0][1].ToString());
                sPrice = dSettings.Rows[0][0].ToString();
                if (sPrice == "1")
                    rdbAvg.Checked = true;
                if (sPrice == "2")
                    rdbLastPrice.Checked = true;
                if (sPrice == "3")
                    rdbFIFO.Checked = true;
                if (sPrice == "4")
                    rdbLIFO.Checked = true;
            }
            catch { }
            DataTable dStorSettings = new DataTable();
            ALTENIX.BL.Stor clsStorSettings = new ALTENIX.BL.Stor();
            dStorSettings = clsStorSettings.get_storSetting();
            // Columns 10 and 11 pick the average caption; the two tests are exact opposites. This
            // read has no guard, so an empty table throws.
            if (Convert.ToBoolean(dStorSettings.Rows[0][11]) || Convert.ToBoolean(dStorSettings.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if (!Convert.ToBoolean(dStorSettings.Rows[0][11]) && !Convert.ToBoolean(dStorSettings.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";
            // When column 26 is true, all four price options are disabled and the current choice
            // stays.
            if (Convert.ToBoolean(dStorSettings.Rows[0][26]))
            {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
                rdbLIFO.Enabled = false;
                rdbFIFO.Enabled = false;
            }

        }

        private void btnMunulaPriicing_Click(object sender, EventArgs e)
        {
            // This local frm hides the static field.
            frmParent frm = new frmParent();
            frm.loadManualPrice();
        }
    }
}
