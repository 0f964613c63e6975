/*
 * Warns that a tax return period is due, opens the tax list for that period, and records that the
 * return was filed. Load reads the period from Tax_alarm into dt. Its first row gives the start
 * (column 0), the end (column 1) and the period type (column 2), and the file button appears only
 * once the end date is reached. Filing runs a confirm dialog, then a date dialog, then TotalTax.
 * TotalTax fills the two tax tables, has total sum them into Debit and Credit, and stores the
 * formatted difference in Deff for Tax_alarm_presnt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public class frmTaxAlarm : Form
    {
        private Label lblAlarm;
        public Button btn2;
        public Button btn1;
        public Button btnPresnt;

        /// <summary>
        /// set and gen are separate BL.Gen instances; set is used only to read the owner's number
        /// format in TotalTax.
        /// </summary>
        private BL.Gen set = new BL.Gen();
        /// <summary>
        /// Formatted Debit minus Credit; stays empty until TotalTax runs and is passed as the last
        /// argument of Tax_alarm_presnt.
        /// </summary>
        private string Deff = "";
        public decimal Debit = 0;
        public decimal Credit = 0;

        private BL.Tax acc = new BL.Tax();
        /// <summary>
        /// Never added to Controls and never set, so its Value stays the date and time the form was
        /// built, and TotalTax passes that one value for every date argument.
        /// </summary>
        private DateTimePicker dtp = new DateTimePicker();
        private DataTable TaxInDt = new DataTable();
        private DataTable TaxOutDt = new DataTable();
        private BL.Gen gen = new BL.Gen();

        /// <summary>
        /// The confirm and message dialogs are kept per form and reused; a form shown with
        /// ShowDialog is only hidden on Close, so the same instance can be shown again.
        /// </summary>
        private frmTowBtn btn = new frmTowBtn();
        private frmOK ok = new frmOK();
        private DataTable dt = new DataTable();
        private BL.Tax tax = new BL.Tax();
        private ALTENIX.PL.frmSelectDate SelectDate = new ALTENIX.PL.frmSelectDate();

        private IContainer components = null;

        public frmTaxAlarm()
        {
            InitializeComponent();
        }

        private void frmTaxAlarm_Load(object sender, EventArgs e)
        {
            BringToFront();
            KeyPreview = true;
            // Loaded once here; btnPresnt_Click and its label text read dt rather than querying
            // again, and row 0 is indexed without a count check, so Tax_alarm must return at least
            // one row.
            dt = tax.Tax_alarm();
            lblAlarm.Text = "الاقرار الضريبي في الفترة من " + dt.Rows[0][0].ToString() + " لغاية " + dt.Rows[0][1].ToString() + " اقترب موعد تقديمه أو حان موعد تقديمه فعلا";
            // Convert.ToDateTime parses the end date under the current culture; the file button
            // shows from that moment on, including any later day.
            if (System.DateTime.Now >= Convert.ToDateTime(dt.Rows[0][1].ToString()))
                btnPresnt.Visible = true;
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BL.Gen g = new BL.Gen();
            DataTable d = g.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
            // Column 110 of the user's menu permissions row gates opening the tax list; its text
            // must parse as a boolean.
            if (!Convert.ToBoolean(d.Rows[0][110].ToString()))
            {
                ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else
            {
                // An existing tax list is closed and replaced rather than reused, so the new one
                // always gets fromTaxAlarm and the current period number.
                if (frmMain.get_main.tax == null)
                {
                    frmMain.get_main.tax = new Account.AccStatment.frmTaxList();
                    frmMain.get_main.tax.fromTaxAlarm = true;
                    // Tax_alarm is queried twice here, once for the row count and once for the
                    // period type.
                    if (tax.Tax_alarm().Rows.Count > 0)
                    {
                        frmMain.get_main.tax.periodNum = tax.Tax_alarm().Rows[0][2].ToString();
                    }
                    frmMain.get_main.tax.MdiParent = frmMain.get_main;
                    frmMain.get_main.tabControl2.Visible = false;
                    frmMain.get_main.tax.Show();
                }
                else
                {
                    frmMain.get_main.tax.Close();
                    frmMain.get_main.tax = new Account.AccStatment.frmTaxList();
                    frmMain.get_main.tax.fromTaxAlarm = true;
                    if (tax.Tax_alarm().Rows.Count > 0)
                    {
                        frmMain.get_main.tax.periodNum = tax.Tax_alarm().Rows[0][2].ToString();
                    }
                    frmMain.get_main.tax.MdiParent = frmMain.get_main;
                    frmMain.get_main.tabControl2.Visible = false;
                    frmMain.get_main.tax.Show();
                }
                Close();
            }
        }

        private void frmTaxAlarm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through PerformClick so the permission check in btn1_Click still runs;
            // KeyPreview set in Load lets the form see keys before the focused button.
            if (e.KeyCode == Keys.Return)
                btn1.PerformClick();
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnPresnt_Click(object sender, EventArgs e)
        {
            // Column 4 of the admin-user row marks a read-only user, who is refused before any
            // dialog opens.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else
            {
                btn.lblText.Text = "تقديم الاقرار الضريبي عن الفترة " + dt.Rows[0][0].ToString() + " لغاية " + dt.Rows[0][1].ToString();
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();
                // btn.select is 1 only after OK, and SelectDate.select is read the same way, so
                // cancelling either dialog leaves the return unfiled and the alarm open.
                if (btn.select == 1)
                {
                    SelectDate.lblDate.Text = "تاريخ تقديم الاقرار";
                    SelectDate.ShowDialog();
                    if (SelectDate.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        TotalTax();
                        // The first argument joins the start and end text with no separator, so
                        // "A" and "B" give "AB"; TotalTax must run first because it fills Deff.
                        tax.Tax_alarm_presnt(dt.Rows[0][0].ToString() + dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), SelectDate.dtpDate.Value.ToShortDateString(), Deff);
                        ok.lblText.Text = "تم اقديم الاقرار الضريبي بنجاح";
                        ok.lblText.ForeColor = Color.Black;
                        ok.lblText.BackColor = SystemColors.ButtonFace;
                        ok.ShowDialog();
                        Close();
                    }
                }
            }
        }

        private void TotalTax()
        {
            string s_type2 = tax.Tax_alarm().Rows[0][2].ToString();
            bool rp1 = false;
            bool rp2 = false;
            bool rp3 = false;
            bool rp4 = false;
            bool rp5 = false;
            bool rp6 = false;
            rp5 = false;
            // Period type "1" to "4" selects rp1 to rp4 and "5" selects rp6; rp5 is always false,
            // and any other value leaves all six false.
            if (s_type2 == "1") rp1 = true;
            if (s_type2 == "2") rp2 = true;
            if (s_type2 == "3") rp3 = true;
            if (s_type2 == "4") rp4 = true;
            if (s_type2 == "5") rp6 = true;
            // Both tax queries get the same date arguments and the first and third columns of the
            // tax option row; the empty strings and true pass through unchanged.
            TaxInDt = acc.TaxIn_Alarm(dtp.Value, dtp.Value, "", "", dtp.Value, acc.get_Tax_option_in_tax_list().Rows[0][0].ToString(), acc.get_Tax_option_in_tax_list().Rows[0][2].ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", true, rp1, rp2, rp3, rp4, rp5, rp6);
            TaxOutDt = acc.TaxOut_Alarm(dtp.Value, dtp.Value, "", "", dtp.Value, acc.get_Tax_option_in_tax_list().Rows[0][0].ToString(), acc.get_Tax_option_in_tax_list().Rows[0][2].ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", true, rp1, rp2, rp3, rp4, rp5, rp6);
            total();
            // The difference goes through a string and back to decimal before formatting.
            Deff = (Debit - Credit).ToString();
            // The format is "#,0." followed by column 18 of the owner row; if that cell held "00",
            // a difference of 1234.5 would become "1,234.50".
            Deff = Convert.ToString(string.Format("{0:#,0." + set.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(Deff)));
        }

        private void total()
        {
            // Both sums restart at zero, so a second filing attempt does not add onto the first.
            Debit = 0;
            Credit = 0;
            // Any exception, such as text Convert.ToDecimal cannot parse, ends the loops silently
            // and leaves the sums as far as they had reached.
            try
            {
                int i = 0;
                for (; i < TaxInDt.Rows.Count; i++)
                {
                    // Column 5 of each row is summed and empty cells are skipped; input rows
                    // "100", "" and "50" give Debit 150, output rows "40" give Credit 40, and Deff
                    // then shows 110.
                    if (TaxInDt.Rows[i][5].ToString() != string.Empty)
                    {
                        Debit += Convert.ToDecimal(TaxInDt.Rows[i][5].ToString().ToString());
                    }
                }
                i = 0;
                for (; i < TaxOutDt.Rows.Count; i++)
                {
                    if (TaxOutDt.Rows[i][5].ToString() != string.Empty)
                    {
                        Credit += Convert.ToDecimal(TaxOutDt.Rows[i][5].ToString().ToString());
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTaxAlarm));
            lblAlarm = new Label();
            btn2 = new Button();
            btn1 = new Button();
            btnPresnt = new Button();
            SuspendLayout();
            lblAlarm.BorderStyle = BorderStyle.Fixed3D;
            lblAlarm.Location = new Point(12, 9);
            lblAlarm.Name = "lblAlarm";
            lblAlarm.Size = new Size(640, 70);
            lblAlarm.TabIndex = 0;
            lblAlarm.TextAlign = ContentAlignment.MiddleCenter;
            btn2.BackgroundImage = (Image)resources.GetObject("btn2.BackgroundImage");
            btn2.BackgroundImageLayout = ImageLayout.Stretch;
            btn2.FlatStyle = FlatStyle.Popup;
            btn2.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            btn2.ImeMode = ImeMode.NoControl;
            btn2.Location = new Point(436, 100);
            btn2.Margin = new Padding(4);
            btn2.Name = "btn2";
            btn2.Size = new Size(116, 31);
            btn2.TabIndex = 6;
            btn2.Text = "اغلاق";
            btn2.UseVisualStyleBackColor = true;
            btn2.Click += new EventHandler(btn2_Click);
            btn1.BackColor = SystemColors.ButtonFace;
            btn1.BackgroundImage = (Image)resources.GetObject("btn1.BackgroundImage");
            btn1.BackgroundImageLayout = ImageLayout.Stretch;
            btn1.FlatStyle = FlatStyle.Popup;
            btn1.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            btn1.ImeMode = ImeMode.NoControl;
            btn1.Location = new Point(109, 100);
            btn1.Margin = new Padding(4);
            btn1.Name = "btn1";
            btn1.Size = new Size(116, 31);
            btn1.TabIndex = 5;
            btn1.Text = "عرض الاقرار";
            btn1.UseVisualStyleBackColor = false;
            btn1.Click += new EventHandler(btn1_Click);
            btnPresnt.BackgroundImage = (Image)resources.GetObject("btnPresnt.BackgroundImage");
            btnPresnt.BackgroundImageLayout = ImageLayout.Stretch;
            btnPresnt.FlatStyle = FlatStyle.Popup;
            btnPresnt.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            btnPresnt.ImeMode = ImeMode.NoControl;
            btnPresnt.Location = new Point(277, 100);
            btnPresnt.Margin = new Padding(4);
            btnPresnt.Name = "btnPresnt";
            btnPresnt.Size = new Size(116, 31);
            btnPresnt.TabIndex = 7;
            btnPresnt.Text = "تقديم الاقرار";
            btnPresnt.UseVisualStyleBackColor = true;
            btnPresnt.Visible = false;
            btnPresnt.Click += new EventHandler(btnPresnt_Click);
            AutoScaleDimensions = new SizeF(9f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(664, 144);
            Controls.Add(btnPresnt);
            Controls.Add(btn2);
            Controls.Add(btn1);
            Controls.Add(lblAlarm);
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTaxAlarm";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(frmTaxAlarm_Load);
            KeyDown += new KeyEventHandler(frmTaxAlarm_KeyDown);
            ResumeLayout(false);
        }
    }
}
