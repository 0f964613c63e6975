/*
 * Windows Forms screen for entering a project's general data and the accounts linked to it. The
 * constructor applies tooltips to the form and attaches handlers that turn text boxes and combo
 * boxes yellow while focused and white again when focus leaves. Seven Add_* methods follow one
 * shared pattern, each driven by one parent-account text box. It checks that the parent account
 * exists and, if not, asks the user to pick one. It then derives a new child account ID and
 * creates a detail account named after the project. Finally it copies the parent's record settings
 * to the new account and links that account to the project through the shared prj object with a
 * fixed code string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    public partial class frmAddNewPrjGen : Form
    {
        #region  جلب قيم العناصر النشطة (getFocused)
        /// <summary>
        /// Builds the designer controls first; the tooltip setup and the focus wiring below both
        /// need the controls that InitializeComponent creates.
        /// </summary>
        public frmAddNewPrjGen()
        {
            InitializeComponent();

            // Hands the helper this form and its ToolTip; Apply_toolTip runs only after both
            // properties are set through the object initializer.
            ALTENIX.BL.ToolTripText tool = new ALTENIX.BL.ToolTripText()
            {
                frm = this,
                tip = toolTip1
            };
            tool.Apply_toolTip();

            #region  جلب قيم العناصر النشطة (getFocused)
            //set events 
            IEnumerable<Control> myTextBoxs = GetAll(this,
            typeof(TextBox));
            // GetAll is called once per control type with the form as the root. Both loops still
            // test each item with "is" before casting, so a handler is attached only when the
            // runtime type matches.
            IEnumerable<Control> myComboBoxs = GetAll(this,
            typeof(ComboBox));
            foreach (Control item in myTextBoxs)
            {
                // Text boxes get Enter and LostFocus handlers. txt_enter and txt_leave cast the
                // sender to TextBox, so they must only ever be attached to TextBox instances, as
                // this guard ensures.
                if (item is TextBox)
                {
                    ((TextBox)item).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)item).Enter += new EventHandler(txt_enter);
                }
                if (item is ComboBox)
                {
                    ((ComboBox)item).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)item).Enter += new EventHandler(cmb_enter);
                }
            }
            // Combo boxes get the same highlight behaviour through cmb_enter and cmb_leave,
            // guarded the same way so their ComboBox cast holds.
            foreach (Control item in myComboBoxs)
            {
                if (item is ComboBox)
                {
                    ((ComboBox)item).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)item).Enter += new EventHandler(cmb_enter);
                }
            }
            #endregion
        }
        #endregion

        #region  جلب قيم العناصر النشطة (getEnter)

        /// <summary>
        /// Marks the focused text box yellow. The color is set directly, so any BackColor the
        /// designer gave the box is replaced.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        /// <summary>
        /// Resets to white on LostFocus, not to the box's earlier color, so a box designed with
        /// another background becomes white after its first visit.
        /// </summary>
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Combo-box version of the yellow focus highlight; sender is always a ComboBox because of
        /// the constructor's type check.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        /// <summary>
        /// Restores a combo box to white when it loses focus, mirroring txt_leave.
        /// </summary>
        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        #endregion
        #region Declaration
        String prjAsmID = "";
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Fields from here down are created once per form instance and shared by its methods.
        /// </summary>
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        DataTable dt = new DataTable();
        ALTENIX.BL.DonglePermmision don = new ALTENIX.BL.DonglePermmision();
        int en = 0;
        /// <summary>
        /// Public so the opening code can set or read the form's mode; none of the code shown here
        /// reads it.
        /// </summary>
        public int mode = 0;
        /// <summary>
        /// Project business object shared by every Add_* method; each one ends by calling its
        /// Update_PrjAcc to attach the new account to the project.
        /// </summary>
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        public int position = 0;
        public int add = 0;
        public int select = 0;
        ALTENIX.BL.GetAttach att = new ALTENIX.BL.GetAttach();
        DataTable dtAttach = new DataTable();
        int positionAtt = 0;
        int rotate = 0;
        /// <summary>
        /// Each Add_* method declares its own local rec, which hides this field inside those
        /// methods, so they never touch this instance.
        /// </summary>
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        #endregion

        #region Controls
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public TextBox txtPrjName;
        public TextBox txtOwner;
        public DateTimePicker dtpStart;
        public DateTimePicker dtpEnd;
        private Label label10;
        private Button btnSearch;
        private Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Button btnExit;
        public TextBox txtPrjIID;
        private Button btnLastest;
        private Button btnfirstest;
        public Button btnBack;
        public Button btnNext;
        public TextBox txtAddress;
        public TextBox txtConst;
        public TextBox txtEng;
        public TextBox txtPrjManeger;
        public TextBox txtForman;
        public ComboBox cmbStat;
        public TextBox txtRemarks;
        private Label label15;
        private Label label16;
        public Button txtPosition;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label14;
        private Label label6;
        private Label label11;
        private Label label7;
        private Label label9;
        private Label label8;
        private TabPage tabPage2;
        private Button btnSearchAcc1;
        public TextBox txtPrjAccName7;
        public TextBox txtPrjAccID7;
        private Label label18;
        private Button btnSearchAcc;
        public TextBox txtPrjAccName2;
        public TextBox txtPrjAccID2;
        private Label label17;
        private Button btnSearchAcc3;
        public TextBox txtPrjAccName9;
        public TextBox txtPrjAccID9;
        private Label label19;
        private Button btnSearchAcc2;
        public TextBox txtPrjAccName8;
        public TextBox txtPrjAccID8;
        private Label label20;
        private Label label5;
        public TextBox txtValue;
        private TabPage tabPage3;
        private PictureBox pictureBox1;
        public Button btnRelodeAttach;
        public Button btnRotate;
        private Button btnBackAtt;
        private Button btnNextAtt;
        public Button txtPositionAtt;
        public Button btnLastestAtt;
        public Button btnfirstestAtt;
        private Button btnAddAttach;
        private Button btngetAttach;
        public TextBox txtCurrentPrj;
        private TabPage tabPage4;
        private Button btnSearchAcc4;
        public TextBox txtMainPrjAccName1;
        public TextBox txtMainPrjAccID1;
        private Label label12;
        private Button btnSearchAcc5;
        public TextBox txtPrjAccName3;
        public TextBox txtPrjAccID3;
        private Label label13;
        private Button btnSearchAcc6;
        public TextBox txtPrjAccName4;
        public TextBox txtPrjAccID4;
        private Label label21;
        private Button btnSearchAcc9;
        public TextBox txtPrjAccName13;
        public TextBox txtPrjAccID13;
        private Label label24;
        private Button btnSearchAcc8;
        public TextBox txtPrjAccName12;
        public TextBox txtPrjAccID12;
        private Label label23;
        private Button btnSearchAcc7;
        public TextBox txtPrjAccName10;
        public TextBox txtPrjAccID10;
        private Label label22;
        private Button btnSearchAcc14;
        public TextBox txtMainPrjAccName6;
        public TextBox txtMainPrjAccID6;
        private Label label25;
        private Button btnSearchAcc13;
        public TextBox txtMainPrjAccName5;
        public TextBox txtMainPrjAccID5;
        private Label label26;
        private Button btnSearchAcc12;
        public TextBox txtMainPrjAccName4;
        public TextBox txtMainPrjAccID4;
        private Label label27;
        private Button btnSearchAcc11;
        public TextBox txtMainPrjAccName3;
        public TextBox txtMainPrjAccID3;
        private Label label28;
        private Button btnSearchAcc10;
        public TextBox txtMainPrjAccName2;
        public TextBox txtMainPrjAccID2;
        private Label label29;
        private CheckBox chk6;
        private CheckBox chk2;
        private CheckBox chk5;
        private CheckBox chk4;
        private CheckBox chk3;
        private CheckBox chk1;
        private Panel panel1;
        private Label label30;
        private Button btnSearchAcc15;
        public TextBox txtMainPrjAccName7;
        public TextBox txtMainPrjAccID7;
        private Label label31;
        private CheckBox chk7;
        private Button btnSearchAcc16;
        public TextBox txtPrjAccName14;
        public TextBox txtPrjAccID14;
        private Label label32;
        public Label lblAcc;
        private Panel panel2;
        private Button btnSearchAcc18;
        public TextBox txtPrjAccName6;
        public TextBox txtPrjAccID6;
        private Label label34;
        private Button btnSearchAcc17;
        public TextBox txtPrjAccName5;
        public TextBox txtPrjAccID5;
        private Label label35;
        private Label label33;
        private Button button1;
        public TextBox txtMainPrjAccName8;
        public TextBox txtMainPrjAccID8;
        private Label label36;
        private Button btnSearchAcc19;
        public TextBox txtPrjAccName11;
        public TextBox txtPrjAccID11;
        private Label label37;
        private CheckBox chk8;
        private Button btnSearchAcc20;
        public TextBox txtPrjAccName1;
        public TextBox txtPrjAccID1;
        private Label label38;
        private RadioButton rdbOnlyOne;
        private RadioButton rdbIrad;
        private RadioButton rdbDesgin;
        private Label label41;
        public TextBox txtAdvPayment;
        private Label label40;
        public TextBox txtNo;
        private Label label39;
        public TextBox txtEnName;
        private Label label42;
        public TextBox txtPrevPrec;
        private Label label43;
        public TextBox txtStageNo;
        private Button btnSearchAcc25;
        public TextBox txtMainPrjAccName9;
        public TextBox txtMainPrjAccID9;
        private Label label44;
        private CheckBox chk9;
        private Button btnSearchAcc26;
        public TextBox txtPrjAccName15;
        public TextBox txtPrjAccID15;
        private Label label45;
        public TextBox txtCurrentPrjEn;
        private Label label46;
        private Button btnPrjGroup;
        #endregion

        #region Add_AdvancePaymentAcc
        /// <summary>
        /// Creates the project's advance-payment detail account under the parent account in
        /// txtMainPrjAccID3. Nothing is written if the parent stays invalid or if ID generation
        /// throws.
        /// </summary>
        private void Add_AdvancePaymentAcc()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            // A parent ID is valid when Search_acc_name returns at least one row for it; an empty
            // or unknown ID gives zero rows and starts the correction path.
            if (rec.Search_acc_name(txtMainPrjAccID3.Text).Rows.Count == 0)
            {
                // frmOK.get_Ok is a shared dialog instance, so its label text and colors are
                // overwritten before each modal show and keep those values afterwards.
                frmOK.get_Ok.lblText.Text = "حساب الدفعة المقدمة الرئيسي غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                // Opens the account picker in mode 2. When select equals 1, cells 0 and 1 of the
                // picker's current row supply the account ID and name.
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID3.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName3.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // Re-checks the ID after the picker closes. If the user cancelled or chose
                // something still not found, the method returns before any account is created.
                if (rec.Search_acc_name(txtMainPrjAccID3.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID3.Text;
            // get_record_setting runs once for each of the four values. Columns 3, 2, 1 and 10 of
            // the parent's first settings row are later passed to Update_add_record as c4, c3, c2
            // and c1. This code is outside the try block, so an empty result throws to the caller.
            c4 = rec.get_record_setting(txtMainPrjAccID3.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID3.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID3.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID3.Text).Rows[0][10].ToString();

            try
            {

                // Derives the new child ID. search_acc_root gives max_acc_id, and the first cell
                // of check_Parent1 gives the last existing ID. If check_Parent(max_acc_id) returns
                // no rows, the ID becomes the parent ID plus "001", for example parent "1203"
                // gives "1203001". Otherwise the last ID is parsed as a decimal and increased by
                // one, for example "1203004" gives "1203005".
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                // check_Parent1 is indexed before the row-count checks, so an empty result throws
                // here and the catch returns without falling back to the "001" suffix.
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Arguments are the new ID, an Arabic name prefix plus the project name, the fixed
            // detail-account type, the parent ID, and an English name built from txtEnName.
            rec.add_new_acc(last_acc_id, "الدفعة المقدمة " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID3.Text, "Down payment " + txtEnName.Text);

            // Copies the parent's settings read earlier onto the new account. This runs after
            // add_new_acc, so the account row already exists when its settings are written.
            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Links the new account to the project by the project's name text, with code "4"
            // identifying this account slot.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "4");
        }

        #endregion
        #region Add_IradatMosahka
        /// <summary>
        /// Same flow as Add_AdvancePaymentAcc, using the parent in
        /// txtMainPrjAccID4/txtMainPrjAccName4 and linking the result with code "7".
        /// </summary>
        private void Add_IradatMosahka()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID4.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب الايرادات المستحقة الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID4.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName4.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // Abort point: an invalid parent after the picker leaves the project without this
                // account and shows no further message.
                if (rec.Search_acc_name(txtMainPrjAccID4.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID4.Text;
            // Settings come from the parent account; columns 3, 2, 1 and 10 map to c4, c3, c2 and
            // c1 exactly as in the other Add_* methods.
            c4 = rec.get_record_setting(txtMainPrjAccID4.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID4.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID4.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID4.Text).Rows[0][10].ToString();

            try
            {

                // Child ID is derived as in Add_AdvancePaymentAcc: parent plus "001" when
                // check_Parent finds no rows, otherwise the last ID plus one.
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // The new account's Arabic and English names both append the project's names to a
            // fixed prefix, so an empty txtEnName leaves only the English prefix.
            rec.add_new_acc(last_acc_id, "الايرادات المستحقة " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID4.Text, "Revenue accrued " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Code "7" is the slot under which Update_PrjAcc stores this account for the project.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "7");
        }

        #endregion
        #region Add_kafalatHosnTanfith
        /// <summary>
        /// Creates the good-execution-guarantee account under the parent in txtMainPrjAccID5,
        /// linked with code "8"; the steps match the other Add_* methods.
        /// </summary>
        private void Add_kafalatHosnTanfith()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID5.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب كفالات حسن التنفيذ الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID5.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName5.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // Returns quietly when the parent is still not found, so later steps never run
                // with an unknown parent.
                if (rec.Search_acc_name(txtMainPrjAccID5.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID5.Text;
            c4 = rec.get_record_setting(txtMainPrjAccID5.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID5.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID5.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID5.Text).Rows[0][10].ToString();

            try
            {
                // Same ID derivation, e.g. no children gives parent + "001" and last child
                // "1205002" gives "1205003"; any exception ends the method before anything is
                // written.
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Name prefixes differ per method; the parent ID comes from txtMainPrjAccID5, which
            // the picker may have just replaced.
            rec.add_new_acc(last_acc_id, "تأمين كفالات حسن التنفيذ " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID5.Text, "Good execution guarantees " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Links under code "8"; the project is identified by txtPrjName.Text at the time of
            // the call.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "8");
        }

        #endregion
        #region Add_kafalatAldafaAlmokadma
        /// <summary>
        /// Creates the down-payment-guarantee account under the parent in txtMainPrjAccID6 and
        /// links it with code "9", following the shared pattern.
        /// </summary>
        private void Add_kafalatAldafaAlmokadma()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID6.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب كفالات الدفعة المقدمة الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID6.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName6.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // The second lookup decides between continuing and returning; picking a valid row
                // in the dialog is the only way to recover from an invalid parent here.
                if (rec.Search_acc_name(txtMainPrjAccID6.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID6.Text;
            c4 = rec.get_record_setting(txtMainPrjAccID6.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID6.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID6.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID6.Text).Rows[0][10].ToString();

            try
            {
                // ID derivation identical to the other methods; check_Parent is queried twice,
                // once for each branch.
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Account type and parent are passed as in the sibling methods, so the new account
            // sits directly under txtMainPrjAccID6.
            rec.add_new_acc(last_acc_id, "تأمين كفالات الدفعة المقدمة " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID6.Text, "Down payment guarantees " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Code "9" stores this account in the project's matching slot.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "9");
        }

        #endregion
        #region Add_OwnerDebitor
        /// <summary>
        /// Creates the owner's receivable account under the parent in txtMainPrjAccID8, linked with
        /// code "13".
        /// </summary>
        private void Add_OwnerDebitor()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID8.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب ذمة المالك الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID8.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName8.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // An unresolved parent ends the method here without creating the account or
                // linking anything to the project.
                if (rec.Search_acc_name(txtMainPrjAccID8.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID8.Text;
            // Four separate settings queries on the same parent ID; the parent must have at least
            // one settings row, because this code is outside the try block.
            c4 = rec.get_record_setting(txtMainPrjAccID8.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID8.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID8.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID8.Text).Rows[0][10].ToString();

            try
            {

                // Child ID follows the same "001" or plus-one rule; a failure in any lookup
                // returns silently.
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Builds both names from the project fields as they are at call time, so those fields
            // should be filled before this runs.
            rec.add_new_acc(last_acc_id, "ذمة المالك " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID8.Text, "Owner's account " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Code "13" links this account to the project named in txtPrjName.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "13");
        }

        #endregion
        #region Add_IzaltAnkad
        /// <summary>
        /// Creates the rubble-removal deposit account under the parent in txtMainPrjAccID7 and
        /// links it with code "10".
        /// </summary>
        private void Add_IzaltAnkad()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID7.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب تأمين إزالة الأنقاض الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID7.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName7.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // Validation mirrors the other methods: one chance to correct through the picker,
                // then a silent return.
                if (rec.Search_acc_name(txtMainPrjAccID7.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID7.Text;
            c4 = rec.get_record_setting(txtMainPrjAccID7.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID7.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID7.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID7.Text).Rows[0][10].ToString();

            try
            {

                // Same child-ID rule; for a parent "1207" with no children the new ID is
                // "1207001".
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Inserts the detail account with the rubble-removal prefixes and the project names.
            rec.add_new_acc(last_acc_id, "تأمين إزالة الأنقاض " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID7.Text, "Rubble removal " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Code "10" is used for this slot when linking to the project.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "10");
        }

        #endregion
        #region Add_mokhasa_Tax
        /// <summary>
        /// Creates the deferred-tax provision account under the parent in txtMainPrjAccID9 and
        /// links it with code "15", in the same order as the sibling methods.
        /// </summary>
        private void Add_mokhasa_Tax()
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            string p_acc_id, max_acc_id;
            string last_acc_id = "", c1, c2, c3, c4;

            if (rec.Search_acc_name(txtMainPrjAccID9.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب مخصص ضرائب مؤجلة السداد الرئيسي  غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                ALTENIX.PL.Account.frmAccNameSearch acc = new frmAccNameSearch();
                acc.mode = 2;
                acc.ShowDialog();
                if (acc.select == 1)
                {
                    txtMainPrjAccID9.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName9.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                // Returns with no change when the chosen parent still has no match in
                // Search_acc_name.
                if (rec.Search_acc_name(txtMainPrjAccID9.Text).Rows.Count == 0)
                    return;
            }
            p_acc_id = txtMainPrjAccID9.Text;
            c4 = rec.get_record_setting(txtMainPrjAccID9.Text).Rows[0][3].ToString();
            c3 = rec.get_record_setting(txtMainPrjAccID9.Text).Rows[0][2].ToString();
            c2 = rec.get_record_setting(txtMainPrjAccID9.Text).Rows[0][1].ToString();
            c1 = rec.get_record_setting(txtMainPrjAccID9.Text).Rows[0][10].ToString();

            try
            {

                // Derives the ID the same way: parent plus "001" without children, otherwise the
                // last ID plus one as a decimal.
                max_acc_id = rec.search_acc_root(p_acc_id).Rows[0][0].ToString();
                last_acc_id = rec.check_Parent1(max_acc_id).Rows[0][0].ToString();
                if (rec.check_Parent(max_acc_id).Rows.Count == 0)
                    last_acc_id = p_acc_id + "001";
                if (rec.check_Parent(max_acc_id).Rows.Count > 0)
                    last_acc_id = Convert.ToString(Convert.ToDecimal(last_acc_id) + 1);
            }
            catch { return; }
            // Adds the account with the deferred-tax name prefixes under the validated parent.
            rec.add_new_acc(last_acc_id, "مخصص ضرائب مؤجلة السداد " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID9.Text, "Deferred tax " + txtEnName.Text);

            rec.Update_add_record("حساب تفصيلي", c4, c3, c2, last_acc_id, c1);
            // Code "15" records this account against the project named in txtPrjName.
            prj.Update_PrjAcc(last_acc_id, txtPrjName.Text, "15");
        }

        #endregion
    }
}
