/*
 * Edits and runs a two-mode transfer setting. On load it reads one stored settings row from
 * dataMerrorCls and fills a send panel and a receive panel, and saving writes all six values back
 * in the same column order, while a radio button picks which panel is shown. The send and receive
 * buttons first save, then run a fixed chain of checks and stop at the first failure with a
 * message in the shared frmOK dialog. The checks are: no open windows in the main form, local
 * database reachable, remote connection open, a licence number containing digits and at most one
 * current user, plus log, licence-date and server checks on receive. Only when every check passes
 * do they call DM.Call_BackUp or DM.DownloadBackup.
 */
using ALTENIX.BL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ALTENIX.PL.ALTENIXDataMerror
{
    public class frmDataMerrorSet : Form
    {
        /// <summary>
        /// Shared instance handed out by get_DBMerror; when it is null or disposed, a new form is
        /// built on the next access.
        /// </summary>
        public static frmDataMerrorSet frm;

        private Panel panel1;
        public RadioButton rdbReceverMode;
        public RadioButton rdbSenderMode;
        private Label label1;
        private Panel pnlSender;
        private TextBox txt_S_ReceverDataBase;
        private Label label3;
        private Label label2;
        private TextBox txtReceverLicNo;
        private Label label5;
        private Label label4;
        private Button btnBrows1;
        private TextBox txt_S_SenderDataeBase;
        private Panel pnlRecever;
        private Label label7;
        private Button btnBrows2;
        private TextBox txt_R_ReceverDataBase;
        private TextBox txt_R_SenderDataeBase;
        private Label label8;
        private Label label9;
        private Button btnCancel;
        private Button btnOk;
        private Button btnSend;
        private Button btnRecive;

        /// <summary>
        /// Clears the shared instance so the next get_DBMerror call builds a fresh form instead of
        /// returning a closed one.
        /// </summary>
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Returns the shared form, creating it when none exists yet or the previous one has been
        /// disposed, so repeated opens reuse one window while it lives.
        /// </summary>
        public static frmDataMerrorSet get_DBMerror
        {
            get {
                if (frm == null || frm.IsDisposed)
                {
                    frm = new frmDataMerrorSet();
                }
                return frm;
            }
        }
        /// <summary>
        /// Helpers held by each form: don supplies the licence number and licence date, gen the
        /// current-user and remote checks, and DM the stored settings and the backup calls.
        /// </summary>
        DonglePermmision don = new DonglePermmision();
        Gen gen = new Gen();
        dataMerrorCls DM = new dataMerrorCls();
        private IContainer components = null;
        public frmDataMerrorSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick the sender database from frmGetDB; the text box changes only when the
        /// dialog's select flag is 1, otherwise the previous value stays.
        /// </summary>
        private void btnBrows1_Click(object sender, EventArgs e)
        {
            frmGetDB f = new frmGetDB();
            f.Text = "قاعدة بيانات المرسل";
            f.ShowDialog();
            if (f.select == 1)
                txt_S_SenderDataeBase.Text = f.databases.SelectedItem.ToString();
        }

        /// <summary>
        /// Same as btnBrows1_Click, but fills the receiver database of the receive panel.
        /// </summary>
        private void btnBrows2_Click(object sender, EventArgs e)
        {
            frmGetDB f = new frmGetDB();
            f.Text = "قاعدة بيانات المستقبل";
            f.ShowDialog();
            if (f.select == 1)
                txt_R_ReceverDataBase.Text = f.databases.SelectedItem.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills every field from row 0 of the stored settings: column 0 is the mode flag, columns
        /// 1 and 2 the send panel's databases, column 3 the receiver licence number, and columns 4
        /// and 5 the receive panel's databases. A table with no rows makes the Rows[0] access
        /// throw.
        /// </summary>
        private void frmDataMerrorSet_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's KeyDown handler see Escape even while a text box has
            // focus.
            this.KeyPreview = true;
            DataTable t = new DataTable();
            t = DM.getDataMerrorSet();
            // Column 0 goes through Convert.ToBoolean on its text, so only strings such as True or
            // False parse and anything else throws a FormatException. Setting the sender button
            // can raise its CheckedChanged handler, which picks the visible panel.
            rdbSenderMode.Checked = Convert.ToBoolean(t.Rows[0][0].ToString());
            rdbReceverMode.Checked = !Convert.ToBoolean(t.Rows[0][0].ToString());
            txt_S_SenderDataeBase.Text = t.Rows[0][1].ToString();
            txt_S_ReceverDataBase.Text = t.Rows[0][2].ToString();
            txtReceverLicNo.Text = t.Rows[0][3].ToString();
            txt_R_ReceverDataBase.Text = t.Rows[0][4].ToString();
            txt_R_SenderDataeBase.Text = t.Rows[0][5].ToString();

        }
        /// <summary>
        /// Writes all six values back in the order Load reads them, so each argument's position
        /// must keep matching its column index.
        /// </summary>
        void saveSet()
        {
            DM.UpdateDataMerrorSet(rdbSenderMode.Checked,
                                    txt_S_SenderDataeBase.Text,
                                    txt_S_ReceverDataBase.Text,
                                    txtReceverLicNo.Text,
                                    txt_R_ReceverDataBase.Text,
                                    txt_R_SenderDataeBase.Text);
        }

        private void frmDataMerrorSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Saves and closes; no field is validated on this path.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            saveSet();
            this.Close();
        }

        /// <summary>
        /// Shows exactly one of the two panels: the send panel while the sender button is checked,
        /// the receive panel otherwise.
        /// </summary>
        private void rdbSenderMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSenderMode.Checked)
            {
                pnlSender.Visible = true;
                pnlRecever.Visible = false;
            }
            else
            {
                pnlSender.Visible = false;
                pnlRecever.Visible = true;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // All three send fields must be non-blank after trimming, so whitespace alone counts
            // as empty.
            if (txt_S_SenderDataeBase.Text.Trim() ==string.Empty 
                || txt_S_ReceverDataBase.Text.Trim() == string.Empty
                || txtReceverLicNo.Text.Trim() == string.Empty )
            {
                frmOK.get_Ok.lblText.Text = "بيانات الارسال غير كاملة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Saving happens before the remaining checks because they read the database name back
            // from the stored settings (column 1), not from the text box.
            saveSet();
            // Any item in the main form's tlsIDs strip stops the send.
            if (frmMain.get_main.tlsIDs.Items.Count != 0)
            {
                frmOK.get_Ok.lblText.Text = "يجب اغلاق كافة النوافذ المفتوحة أولاً\nYou Have to Close All Opend Windows First";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // TryOpedCon must succeed against the stored sender database name.
            if (!DM.TryOpedCon(DM.getDataMerrorSet().Rows[0][1].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاتصال بقاعدة بيانات المرسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // A new remote DataAccessLayer is opened only to test reachability; the send stops
            // unless its connection state is Open.
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer da = new RemotLicUpdate.DataAccessLayer();
            da.Tryopen();
            if (!da.sqlconnection1.State.Equals(ConnectionState.Open))
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة الأفق بالوقت الحالي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // The licence text must contain at least one run of digits. The first match of \d+ in
            // AB12CD34 is 12 and passes, while text with no digits gives an empty match and stops.
            if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // More than one row from get_current_user on the sender database stops the send; zero
            // or one row lets it continue.
            if (gen.get_current_user(DM.getDataMerrorSet().Rows[0][1].ToString()).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Runs only after every check above has passed; the form stays open afterwards.
            DM.Call_BackUp();
        }

        private void btnRecive_Click(object sender, EventArgs e)
        {
            // Both receive fields must be non-blank after trimming.
            if (txt_R_ReceverDataBase.Text.Trim() == string.Empty
                || txt_R_SenderDataeBase.Text.Trim() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "بيانات الاستقبال غير كاملة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Saved first because the checks below read columns 4 and 5 from the stored settings
            // rather than from the text boxes.
            saveSet();
            if (frmMain.get_main.tlsIDs.Items.Count != 0)
            {
                frmOK.get_Ok.lblText.Text = "يجب اغلاق كافة النوافذ المفتوحة أولاً\nYou Have to Close All Opend Windows First";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Tests the stored receiver database name from column 4.
            if (!DM.TryOpedCon(DM.getDataMerrorSet().Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاتصال بقاعدة بيانات المستقبل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Same remote reachability check as the send path.
            ALTENIX.PL.RemotLicUpdate.DataAccessLayer da = new RemotLicUpdate.DataAccessLayer();
            da.Tryopen();
            if (!da.sqlconnection1.State.Equals(ConnectionState.Open))
            {
                frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة الأفق بالوقت الحالي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Same digit check on the licence text as the send path.
            if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }


            // The log lookup takes the stored sender database (column 5) and receiver database
            // (column 4); no rows means there is nothing to receive.
            DataTable s = new DataTable();
            s = DM.getDataMerrorSet();
            DataTable t = new DataTable();
            t = DM.getAltenixDataMerrorLogToDownLoad(s.Rows[0][5].ToString(), s.Rows[0][4].ToString());
            if (t.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم اجد بيانات خاصة بالاستقبال";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (t.Rows.Count > 0)
            {
                // Both the first log row's column 2 and the licence date from don.Date() are
                // parsed as dd/MM/yyyy with the invariant culture, so any other format throws a
                // FormatException. Only that first row is compared: a log date later than the
                // licence date stops the receive, while an equal or earlier one passes.
                if (DateTime.ParseExact(t.Rows[0][2].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture) > DateTime.ParseExact(don.Date(), "dd/MM/yyyy", CultureInfo.InvariantCulture))
                {
                    frmOK.get_Ok.lblText.Text = "مجال التاريخ خارج الفترة المسموح بها للرخصة لديكم يرجي تجديد الرخصة";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }

            // An empty result from check_remote stops the receive with a server-only message.
            if (gen.check_remote().Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "هذا الاجراء خاص بجهاز السيرفر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            // Same current-user rule as sending, applied to the receiver database.
            if (gen.get_current_user(DM.getDataMerrorSet().Rows[0][4].ToString()).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Runs only after every check has passed, then closes the form.
            DM.DownloadBackup();
            this.Close();
        }

        /// <summary>
        /// Disposes the component container when managed resources are being released, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the right-to-left layout: a mode panel with two radio buttons, the send and
        /// receive panels side by side, and the save and cancel buttons. It also wires the click,
        /// CheckedChanged, Load and KeyDown handlers used above, and loads the button images from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDataMerrorSet));
            this.panel1 = new Panel();
            this.rdbReceverMode = new RadioButton();
            this.rdbSenderMode = new RadioButton();
            this.label1 = new Label();
            this.pnlSender = new Panel();
            this.btnSend = new Button();
            this.txtReceverLicNo = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.btnBrows1 = new Button();
            this.txt_S_SenderDataeBase = new TextBox();
            this.txt_S_ReceverDataBase = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.pnlRecever = new Panel();
            this.btnRecive = new Button();
            this.label7 = new Label();
            this.btnBrows2 = new Button();
            this.txt_R_ReceverDataBase = new TextBox();
            this.txt_R_SenderDataeBase = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.panel1.SuspendLayout();
            this.pnlSender.SuspendLayout();
            this.pnlRecever.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdbReceverMode);
            this.panel1.Controls.Add(this.rdbSenderMode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(42, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(109, 68);
            this.panel1.TabIndex = 1;
            // 
            // rdbReceverMode
            // 
            this.rdbReceverMode.AutoSize = true;
            this.rdbReceverMode.Location = new Point(6, 41);
            this.rdbReceverMode.Name = "rdbReceverMode";
            this.rdbReceverMode.Size = new Size(92, 21);
            this.rdbReceverMode.TabIndex = 2;
            this.rdbReceverMode.TabStop = true;
            this.rdbReceverMode.Text = "نمط الاستقبال";
            this.rdbReceverMode.UseVisualStyleBackColor = true;
            // 
            // rdbSenderMode
            // 
            this.rdbSenderMode.AutoSize = true;
            this.rdbSenderMode.Location = new Point(13, 20);
            this.rdbSenderMode.Name = "rdbSenderMode";
            this.rdbSenderMode.Size = new Size(85, 21);
            this.rdbSenderMode.TabIndex = 1;
            this.rdbSenderMode.TabStop = true;
            this.rdbSenderMode.Text = "نمط الارسال";
            this.rdbSenderMode.UseVisualStyleBackColor = true;
            this.rdbSenderMode.CheckedChanged += new EventHandler(this.rdbSenderMode_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(224, 224, 224);
            this.label1.Location = new Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(109, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "نمط المرأة";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlSender
            // 
            this.pnlSender.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSender.Controls.Add(this.btnSend);
            this.pnlSender.Controls.Add(this.txtReceverLicNo);
            this.pnlSender.Controls.Add(this.label5);
            this.pnlSender.Controls.Add(this.label4);
            this.pnlSender.Controls.Add(this.btnBrows1);
            this.pnlSender.Controls.Add(this.txt_S_SenderDataeBase);
            this.pnlSender.Controls.Add(this.txt_S_ReceverDataBase);
            this.pnlSender.Controls.Add(this.label3);
            this.pnlSender.Controls.Add(this.label2);
            this.pnlSender.Location = new Point(35, 104);
            this.pnlSender.Name = "pnlSender";
            this.pnlSender.Size = new Size(422, 169);
            this.pnlSender.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.BackgroundImage = ((Image)(resources.GetObject("btnSend.BackgroundImage")));
            this.btnSend.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSend.FlatStyle = FlatStyle.Popup;
            this.btnSend.Image = ((Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSend.ImeMode = ImeMode.NoControl;
            this.btnSend.Location = new Point(174, 120);
            this.btnSend.Margin = new Padding(3, 2, 3, 2);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(124, 39);
            this.btnSend.TabIndex = 113;
            this.btnSend.TabStop = false;
            this.btnSend.Text = "ارسال";
            this.btnSend.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // txtReceverLicNo
            // 
            this.txtReceverLicNo.Location = new Point(174, 85);
            this.txtReceverLicNo.Name = "txtReceverLicNo";
            this.txtReceverLicNo.Size = new Size(124, 25);
            this.txtReceverLicNo.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(301, 89);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 17);
            this.label5.TabIndex = 25;
            this.label5.Text = "رقم رخصة المستقبل";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(301, 27);
            this.label4.Name = "label4";
            this.label4.Size = new Size(109, 17);
            this.label4.TabIndex = 24;
            this.label4.Text = "قاعدة بيانات المرسل";
            // 
            // btnBrows1
            // 
            this.btnBrows1.BackgroundImage = ((Image)(resources.GetObject("btnBrows1.BackgroundImage")));
            this.btnBrows1.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBrows1.ImeMode = ImeMode.NoControl;
            this.btnBrows1.Location = new Point(4, 23);
            this.btnBrows1.Margin = new Padding(3, 2, 3, 2);
            this.btnBrows1.Name = "btnBrows1";
            this.btnBrows1.Size = new Size(31, 26);
            this.btnBrows1.TabIndex = 23;
            this.btnBrows1.UseVisualStyleBackColor = true;
            this.btnBrows1.Click += new EventHandler(this.btnBrows1_Click);
            // 
            // txt_S_SenderDataeBase
            // 
            this.txt_S_SenderDataeBase.BackColor = Color.White;
            this.txt_S_SenderDataeBase.Location = new Point(35, 24);
            this.txt_S_SenderDataeBase.Margin = new Padding(3, 2, 3, 2);
            this.txt_S_SenderDataeBase.Name = "txt_S_SenderDataeBase";
            this.txt_S_SenderDataeBase.Size = new Size(263, 25);
            this.txt_S_SenderDataeBase.TabIndex = 22;
            // 
            // txt_S_ReceverDataBase
            // 
            this.txt_S_ReceverDataBase.Location = new Point(35, 54);
            this.txt_S_ReceverDataBase.Name = "txt_S_ReceverDataBase";
            this.txt_S_ReceverDataBase.Size = new Size(263, 25);
            this.txt_S_ReceverDataBase.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(301, 58);
            this.label3.Name = "label3";
            this.label3.Size = new Size(116, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "قاعدة بيانات المستقبل";
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(224, 224, 224);
            this.label2.Location = new Point(-1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(422, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "نمط الارسال";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlRecever
            // 
            this.pnlRecever.BorderStyle = BorderStyle.FixedSingle;
            this.pnlRecever.Controls.Add(this.btnRecive);
            this.pnlRecever.Controls.Add(this.label7);
            this.pnlRecever.Controls.Add(this.btnBrows2);
            this.pnlRecever.Controls.Add(this.txt_R_ReceverDataBase);
            this.pnlRecever.Controls.Add(this.txt_R_SenderDataeBase);
            this.pnlRecever.Controls.Add(this.label8);
            this.pnlRecever.Controls.Add(this.label9);
            this.pnlRecever.Location = new Point(463, 104);
            this.pnlRecever.Name = "pnlRecever";
            this.pnlRecever.Size = new Size(422, 169);
            this.pnlRecever.TabIndex = 3;
            // 
            // btnRecive
            // 
            this.btnRecive.BackgroundImage = ((Image)(resources.GetObject("btnRecive.BackgroundImage")));
            this.btnRecive.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRecive.FlatStyle = FlatStyle.Popup;
            this.btnRecive.Image = ((Image)(resources.GetObject("btnRecive.Image")));
            this.btnRecive.ImageAlign = ContentAlignment.MiddleRight;
            this.btnRecive.ImeMode = ImeMode.NoControl;
            this.btnRecive.Location = new Point(150, 120);
            this.btnRecive.Margin = new Padding(3, 2, 3, 2);
            this.btnRecive.Name = "btnRecive";
            this.btnRecive.Size = new Size(124, 39);
            this.btnRecive.TabIndex = 114;
            this.btnRecive.TabStop = false;
            this.btnRecive.Text = "استقبال";
            this.btnRecive.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRecive.UseVisualStyleBackColor = true;
            this.btnRecive.Click += new EventHandler(this.btnRecive_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(301, 27);
            this.label7.Name = "label7";
            this.label7.Size = new Size(116, 17);
            this.label7.TabIndex = 24;
            this.label7.Text = "قاعدة بيانات المستقبل";
            // 
            // btnBrows2
            // 
            this.btnBrows2.BackgroundImage = ((Image)(resources.GetObject("btnBrows2.BackgroundImage")));
            this.btnBrows2.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBrows2.ImeMode = ImeMode.NoControl;
            this.btnBrows2.Location = new Point(4, 23);
            this.btnBrows2.Margin = new Padding(3, 2, 3, 2);
            this.btnBrows2.Name = "btnBrows2";
            this.btnBrows2.Size = new Size(31, 26);
            this.btnBrows2.TabIndex = 23;
            this.btnBrows2.UseVisualStyleBackColor = true;
            this.btnBrows2.Click += new EventHandler(this.btnBrows2_Click);
            // 
            // txt_R_ReceverDataBase
            // 
            this.txt_R_ReceverDataBase.BackColor = Color.White;
            this.txt_R_ReceverDataBase.Location = new Point(35, 24);
            this.txt_R_ReceverDataBase.Margin = new Padding(3, 2, 3, 2);
            this.txt_R_ReceverDataBase.Name = "txt_R_ReceverDataBase";
            this.txt_R_ReceverDataBase.Size = new Size(263, 25);
            this.txt_R_ReceverDataBase.TabIndex = 22;
            // 
            // txt_R_SenderDataeBase
            // 
            this.txt_R_SenderDataeBase.Location = new Point(35, 54);
            this.txt_R_SenderDataeBase.Name = "txt_R_SenderDataeBase";
            this.txt_R_SenderDataeBase.Size = new Size(263, 25);
            this.txt_R_SenderDataeBase.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(301, 58);
            this.label8.Name = "label8";
            this.label8.Size = new Size(109, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "قاعدة بيانات المرسل";
            // 
            // label9
            // 
            this.label9.BackColor = Color.FromArgb(224, 224, 224);
            this.label9.Location = new Point(-1, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(422, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "نمط الاستقبال";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(505, 276);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 39);
            this.btnCancel.TabIndex = 113;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.Image = ((Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOk.ImeMode = ImeMode.NoControl;
            this.btnOk.Location = new Point(342, 278);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(124, 39);
            this.btnOk.TabIndex = 112;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "حفظ";
            this.btnOk.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmDataMerrorSet
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(935, 324);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlRecever);
            this.Controls.Add(this.pnlSender);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataMerrorSet";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مرأة البيانات";
            this.Load += new EventHandler(this.frmDataMerrorSet_Load);
            this.KeyDown += new KeyEventHandler(this.frmDataMerrorSet_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSender.ResumeLayout(false);
            this.pnlSender.PerformLayout();
            this.pnlRecever.ResumeLayout(false);
            this.pnlRecever.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
