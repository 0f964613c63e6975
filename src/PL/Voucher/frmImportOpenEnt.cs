/*
 * Imports last year's closing entry or item balances as the opening entry of the current year.
 * Load switches the saved DB setting to column 20 of the owner row, and FormClosing puts the old
 * value back, so every query here runs against that database while the form is open. The import
 * button checks the account settings, asks for confirmation and then runs get_final behind a modal
 * loading dialog. get_final fills dtOpenEnt and dtOpenInventory. The form then closes, and
 * selected, which is 1 only when the table for EntType has rows, tells the code that reads these
 * public fields whether anything was loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
 
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public partial class frmImportopenEnt : Form
    {
        /// <summary>
        /// get_wizard creates the single instance on first use and hooks frm_closed, so the next
        /// access after closing builds a fresh form.
        /// </summary>
        public static frmImportopenEnt frm;
        public static frmImportopenEnt get_wizard
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmImportopenEnt();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        /// <summary>
        /// EntType is never assigned in this class; only the values "OpenEnt" and "OpenInv" change
        /// the prompt text and the value of selected.
        /// </summary>
        public string EntType = "";
        public int selected = 0;
        Gen set = new Gen();
        string currentDB = "";
        frmLoading1 loding = new frmLoading1();
        DataTable Point_DT = new DataTable();
        frmLoading loding1 = new frmLoading();
        records acc1 = new records();
        frmOK ok = new frmOK();
        Stor stor = new Stor();
        frmTowBtn btn = new frmTowBtn();
        public DataTable dtOpenEnt = new DataTable();
        public DataTable dtOpenInventory = new DataTable();
        Gen gen = new Gen();
        /// <summary>
        /// Cost method code: "1" average, "2" last purchase price, "3" FIFO, "4" LIFO, matching the
        /// four radio buttons in panel1.
        /// </summary>
        string select = "0";
        public frmImportopenEnt()
        {
            InitializeComponent();
            if (frm == null)
                frm = this;
        }

        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Each handler acts only for the radio that became checked, so the date picker is enabled
        /// just while the specific-date option is chosen.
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

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Setting "10" must be filled in before anything else runs. Settings "11" and "12" are
            // checked, each with an early return, only when the menu item is enabled and store
            // setting column 10 is false.
            if (acc1.get_acc_setting("10").Rows[0][0].ToString() == String.Empty)
            { ok.lblText.Text = "حساب الأرباح غير محدد في اعدادات المحاسبة"; ok.lblText.ForeColor = Color.Red; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.ShowDialog(); }
            else
            {
                if (frmMain.get_main.البطاقاتToolStripMenuItem1.Enabled)
                {
                    if (Convert.ToBoolean(stor.get_storSetting().Rows[0][10]) == false)
                    {
                        if (acc1.get_acc_setting("11").Rows[0][0].ToString() == String.Empty)
                        { ok.lblText.Text = "حساب مخزون أول المدة غير محدد في اعدادات المحاسبة"; ok.lblText.ForeColor = Color.Red; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.ShowDialog(); return; }
                        if (acc1.get_acc_setting("12").Rows[0][0].ToString() == String.Empty)
                        { ok.lblText.Text = "حساب مخزون آخر المدة غير محدد في اعدادات المحاسبة"; ok.lblText.ForeColor = Color.Red; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.ShowDialog(); return; }
                    }
                }
                if (EntType == "OpenEnt") btn.lblText.Text = "المباشرة في جلب القيد الافتتاحي من السنة السابقة؟";
                if (EntType == "OpenInv") btn.lblText.Text = "المباشرة في جلب أرصدة المواد من السنة السابقة؟";
                btn.lblText.ForeColor = Color.Black; btn.lblText.BackColor = SystemColors.ButtonFace; btn.ShowDialog();
                // A value of 1 means the user confirmed. The form closes after the import whether
                // or not it succeeded, and selected stays 0 if the matching table came back empty.
                if (btn.select == 1)
                {
                    call_Get_Final();
                    if (dtOpenEnt.Rows.Count > 0 && EntType == "OpenEnt")
                        selected = 1;
                    if (dtOpenInventory.Rows.Count > 0 && EntType == "OpenInv")
                            selected = 1;
                    this.Close();
                }

            }
        }
        /// <summary>
        /// The work is started before ShowDialog, and that call blocks here until the worker's
        /// delegate closes loding1.
        /// </summary>
        public void call_Get_Final()
        {
            Gen db = new Gen(); Point_DT = db.get_owner();
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork2);
            worker.RunWorkerAsync();
            loding1.Visible = false;
            loding1.ShowDialog();
        }
        public void worker_DoWork2(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke runs the whole import on the UI thread, so the worker thread only waits. On
            // any exception the dialog closes, the error message is shown, and both result tables
            // keep their earlier contents.
            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    loding1.Update();
                    get_final();
                    loding1.Close();
                }
                catch
                {
                    loding1.Close();
                    ok.lblText.Text = "تعذر تحميل القيد الافتتاحي يرجى التأكد من اتصال قاعدة بيانات السنة السابقة بالسيرفر وانها محدثة للآخر تحديث ";
                    ok.lblText.ForeColor = Color.Red; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.ShowDialog();
            
                }
            }));
        }
        /// <summary>
        /// First pass: groups 1 to 20 are each closed with amount "0". Second pass: groups 2 to 20
        /// are closed again with their balance at DtpSpFrom.Value, but only where that balance is
        /// nonzero. So group 1 only ever gets the zero entry. get_ID_to_close is queried again for
        /// the loop bound and for each cell it reads.
        /// </summary>
        private void get_final()
        {
             AccFinal set = new AccFinal();
            loding.Update();
            get_selected_rdb();
            set.delete_acc_final_tb();
            int i = 1;
            for (; i < 21; i++)
            {
                loding1.Update(); Int32 j = 0;
                for (; j < set.get_ID_to_close(i.ToString()).Rows.Count; j++)
                {
                    loding.Update();
                    set.close_final(set.get_ID_to_close(i.ToString()).Rows[j][0].ToString(), set.get_ID_to_close(i.ToString()).Rows[j][1].ToString(), "0");
                }
            }

            // Balances are taken at DtpSpFrom.Value for both period options. When the end of the
            // period is chosen, that value is whatever the picker holds.
            i = 2;
            for (; i < 21; i++)
            {
                loding1.Update(); Int32 j = 0;
                for (; j < set.get_ID_to_close(i.ToString()).Rows.Count; j++)
                {
                    loding1.Update();
                    if (Convert.ToDecimal(set.get_balance_to_closeOpenEnt(set.get_ID_to_close(i.ToString()).Rows[j][0].ToString(), DtpSpFrom.Value).Rows[0][0]) != 0)
                        set.close_final(set.get_ID_to_close(i.ToString()).Rows[j][0].ToString(), set.get_ID_to_close(i.ToString()).Rows[j][1].ToString(), set.get_balance_to_close_openEnt(set.get_ID_to_close(i.ToString()).Rows[j][0].ToString(), DtpSpFrom.Value).Rows[0][0].ToString());
                }
            }
            set.CloseBalanceFinal();
            // Inventory cost is closed into the entry only when store setting column 10 is false,
            // the same condition that made settings "11" and "12" required.
            if(Convert.ToBoolean(stor.get_storSetting().Rows[0][10])==false)
            set.close_inentory_cost_OpenEnt(select, DtpSpFrom.Value,chkManualPrice.Checked);
            // Uses row 1, column 1 of the closing accounts, so that table must have at least two
            // rows.
            dtOpenEnt = set.get_open_ent_in_OpenEnt(acc1.get_acc_closing().Rows[1][1].ToString(), DtpSpFrom.Value, select, chkManualPrice.Checked);
            dtOpenInventory = set.get_inventory_In_openInv(select, DtpSpFrom.Value);
        }

        /// <summary>
        /// Column 1 of the first row is read as the manual-price flag and column 0 as the cost
        /// code. A code outside "1" to "4" leaves the designer default, average. Any failure, such
        /// as an empty table, is swallowed and leaves the current control states.
        /// </summary>
        private void read_option()
        {
             AccFinal stor = new AccFinal();
            {
                try
                {
                    chkManualPrice.Checked =Convert.ToBoolean(stor.get_AccFinalResulSetting().Rows[0][1].ToString());
                    select = stor.get_AccFinalResulSetting().Rows[0][0].ToString();
                    if (select == "1")
                        rdbAvg.Checked = true;
                    if (select == "2")
                        rdbLastPrice.Checked = true;

                    if (select == "3")
                        rdbFIFO.Checked = true;

                    if (select == "4")
                        rdbLIFO.Checked = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// The DB setting is saved before the switch so that FormClosing can put it back. selected
        /// is reset so a reused instance starts unconfirmed.
        /// </summary>
        private void frmImportopenEnt_Load(object sender, EventArgs e)
        {
            read_option();
            currentDB = Properties.Settings.Default.DB;
            Properties.Settings.Default.DB = set.get_owner().Rows[0][20].ToString();
            Properties.Settings.Default.Save();
            selected = 0;
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
        }

        private void get_selected_rdb()
        {
            if (rdbAvg.Checked == true)
                select = "1";
            if (rdbLastPrice.Checked == true)
                select = "2";

            if (rdbFIFO.Checked == true)
                select = "3";

            if (rdbLIFO.Checked == true)
                select = "4";
        }
        private void frmImportopenEnt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void frmImportopenEnt_Shown(object sender, EventArgs e)
        {
            dateTextValidate(DtpSpFrom);
        }
        /// <summary>
        /// The designer starts the picker at tick 0. When it shows "00/00/0000" or nothing, it is
        /// set to now. This runs on Shown, after Load.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = System.DateTime.Now;
        }

        /// <summary>
        /// The cost code is refreshed from the radios first, because the pricing form receives it.
        /// The label shows column 1 of the first row of the min/max operation dates, or the picked
        /// date formatted as yyyy/MM/dd. The label is set only when that query returns rows.
        /// </summary>
        private void btnMunulaPriicing_Click(object sender, EventArgs e)
        {
            get_selected_rdb();
            ALTENIX.PL.Account.AccStatment.frmMunualInvPricing frmm = new ALTENIX.PL.Account.AccStatment.frmMunualInvPricing();
            if (gen.get_min_max_op_date().Rows.Count > 0)
            {
                if (rdbAllDuty.Checked == true)
                    frmm.lblAcc.Text = "قيمة بضاعة آخر المدة لغاية  " + gen.get_min_max_op_date().Rows[0][1].ToString();
                if (rdbAllDuty.Checked != true)
                {
                    DateTime newdate = DtpSpFrom.Value;

                    string forQeury = newdate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    frmm.lblAcc.Text = "قيمة بضاعة آخر المدة لغاية  " + forQeury;
                }
            }
            frmm.selectCost = select;
            frmm.date = DtpSpFrom.Value;
            frmm.openEnt = true;
            frmm.ShowDialog();
            // The pricing form reports 1 when values were entered, which switches manual pricing
            // on for get_final.
            if (frmm.select ==1)
                chkManualPrice.Checked = true;
        }

        /// <summary>
        /// The DB setting is restored here, whether the form closes through Escape, the exit button
        /// or after an import.
        /// </summary>
        private void frmImportopenEnt_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
            Properties.Settings.Default.DB = currentDB;
            Properties.Settings.Default.Save();
        
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmImportopenEnt_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
    }
}
