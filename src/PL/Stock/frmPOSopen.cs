/*
 * Collects a point-of-sale number, a Wardia and an opening cash balance, checks them against
 * business-layer lookups, and closes with select set to 1 only when every check passes. On load it
 * prefills txtWardia and txtID when a lookup for the current user or machine returns exactly one
 * row. Changing txtWardia clears the balance and, when a POS number is present, triggers
 * btnAutoCode. That autofill takes the balance and account name from the Wardia's own cash account
 * or, if that is blank, from the POS card's account. setDT is shared state: txtID_Leave and
 * btn1_Click refill it, and btnAutoCode_Click reads it, so the autofill needs an earlier POS card
 * lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL.Stock;
using ALTENIX.Properties;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace ALTENIX
{
    namespace PL
    {
        namespace Stock
        {

            /// <summary>
            /// Dialog whose txtID, txtCashBalance, txtWardia and select fields are public, so they
            /// can be read after the dialog closes.
            /// </summary>
            public class frmPosOpen : Form
            {
                private Label label7;
                private Label label1;
                private Label label2;
                public Button btn2;
                public Button btn1;
                private Button btnAutoCode;
                private ToolTip toolTip1;
                public TextBox txtID;
                public TextBox txtCashBalance;
                public TextBox txtWardia;
                private Button btnWardia;
                private Label lblAccName;
                Gen gen = new Gen();
                DataTable otherUserDT = new DataTable();
            POScls POS = new POScls();
            /// <summary>
            /// POS card settings for the current txtID, refilled by txtID_Leave and btn1_Click;
            /// column 3 feeds the account lookup and column 14 switches on the machine check.
            /// </summary>
            DataTable setDT = new DataTable();
            DataTable AccDT = new DataTable();
            DataTable WardiaDT = new DataTable();
            Tree tree = new Tree();
                /// <summary>
                /// Result flag: reset to 0 on load and set to 1 only just before btn1_Click closes
                /// after all checks pass; closing any other way leaves it 0.
                /// </summary>
                public int select = 0;
                private System.ComponentModel.IContainer components = null;
                public frmPosOpen()
                {
                    InitializeComponent();

                    // Hooks every TextBox at any depth so it turns yellow while focused and back
                    // to white when focus leaves.
                    IEnumerable<Control> ctrls = GetAll(this, typeof(TextBox));
                    foreach (Control c in ctrls)
                    {
                        if (c is TextBox)
                        {
                            (c as TextBox).LostFocus += new EventHandler(txt_leave);
                            (c as TextBox).Enter += new EventHandler(txt_enter);
                        }
                    }

                }
                void txt_enter(object sender, EventArgs e)
                {

                    ((TextBox)sender).BackColor = Color.Yellow;
                }

                void txt_leave(object sender, EventArgs e)
                {
                    ((TextBox)sender).BackColor = Color.White;
                }

            /// <summary>
            /// Recurses through all descendants, listing deeper controls before each level's direct
            /// children, and keeps only those whose runtime type equals type exactly, so subclasses
            /// of the type are not matched.
            /// </summary>
            public IEnumerable<Control> GetAll(Control control, Type type)
            {
                var controls = control.Controls.Cast<Control>();

                return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                          .Concat(controls)
                                          .Where(c => c.GetType() == type);
            }

            private void btn2_Click(object sender, EventArgs e)
                {
                    Close();
                }

                private void frmPosOpen_Load(object sender, EventArgs e)
                {
                    this.BringToFront();
                    this.Focus();
                    // KeyPreview lets frmPosOpen_KeyDown see Enter and Escape before the focused
                    // control handles them.
                    this.KeyPreview = true;
                    select = 0;
                    // A field is prefilled only when exactly one row comes back; zero or several
                    // matches leave it blank for the user to fill. Each lookup runs once for the
                    // count and again for the value.
                    if (gen.AutogetUserWardia(Settings.Default.User).Rows.Count == 1)
                        txtWardia.Text = gen.AutogetUserWardia(Settings.Default.User).Rows[0][0].ToString();
                    if (gen.GetPosNoByMashineName(System.Environment.MachineName).Rows.Count == 1)
                        txtID.Text = gen.GetPosNoByMashineName(System.Environment.MachineName).Rows[0][0].ToString();


                }

                private void btn1_Click(object sender, EventArgs e)
                {


                    // Checks run in a fixed order and each failure shows frmOK and stops: POS
                    // number, Wardia, POS card, Wardia permission, machine permission, reservation
                    // by another machine, read-only user.
                    if (string.IsNullOrEmpty(txtID.Text.Trim()))
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد رقم نقطة البيع\nThe POS number must be specified ";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        txtID.Focus();


                    }

                    else if (string.IsNullOrEmpty(txtWardia.Text.Trim()))
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد أمين الصندوق\nThe cashier  must be specified ";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();

                        // txtWardia is read-only, so the picker is the only way the user can
                        // supply it.
                        btnWardia.PerformClick();
                    }

                    else
                    {
                        // Refreshes setDT here so the checks below use the card for the number in
                        // the box now, not one from an earlier Leave.
                        setDT = POS.getPosCardSetting(txtID.Text);
                        if (setDT.Rows.Count == 0)
                        {
                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "نقطة البيع غير معرفة\nPoint of sale is unknown";
                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        DataTable dt = new DataTable();
                        dt = gen.getPosPermmession(Settings.Default.User);
                        // When column 7 of the user's POS permission row is true, the per-Wardia
                        // permission check is skipped. Otherwise the Wardia must return at least
                        // one permission row. The code reads Rows[0] as given, and
                        // Convert.ToBoolean throws unless the text is true or false.
                        if (!Convert.ToBoolean(dt.Rows[0][7].ToString()))
                        {


                            if (gen.getUserWardiaPermmession(txtWardia.Text).Rows.Count == 0)
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لديكم الاذن  لاستخدام " + txtWardia.Text + "\nYou do not have permission to use" + txtWardia.Text;
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                                return;
                            }


                        }

                        // Column 14 of the POS card turns on the check that this machine name is
                        // allowed to use this POS number.
                        bool chkforsecradePOSuser = Convert.ToBoolean(setDT.Rows[0][14].ToString());
                        if (chkforsecradePOSuser)
                        {
                            if (gen.chkPosNoByMashineName(System.Environment.MachineName, txtID.Text).Rows.Count == 0)
                            {
                                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "ليس لدى جهازكم الأذونات الكافية لاستخدام نقطة البيع رقم  " + txtID.Text + "\nYour PC do not have permission to use" + txtID.Text;
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                                return;
                            }
                        }
                        // Any row means the POS is held elsewhere; columns 0 and 1 of the first
                        // row are placed in the message.
                        otherUserDT = POS.chkIfPosOpendOtherUser(txtID.Text);
                    if (otherUserDT.Rows.Count > 0)
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "نقطة البيع محجوزة للجهاز " + otherUserDT.Rows[0][0].ToString() + " للمستخدم " + otherUserDT.Rows[0][1].ToString();
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                    }
             else if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            }
                            else
                            {
                                // An unparsable balance is cleared rather than rejected, so the
                                // dialog can still close with select = 1 and an empty balance.
                                chk_numiric(txtCashBalance);
                                select = 1;
                                Close();
                            }
                        }
                    }

                /// <summary>
                /// Leaves the text unchanged when decimal.TryParse succeeds and empties the box
                /// otherwise; for example "abc" is cleared, and an empty box stays empty.
                /// </summary>
                private void chk_numiric(TextBox txt)
                {
                    decimal a;
                    bool b = decimal.TryParse(txt.Text, out a);
                    if (!b) txt.Clear();

                }
                /// <summary>
                /// Validates on leaving the box without trimming, so whitespace-only text is still
                /// looked up. An unknown number is cleared and focus returns to the box.
                /// </summary>
                private void txtID_Leave(object sender, EventArgs e)
                {
                    if (txtID.Text != string.Empty)
                    {
                        setDT = POS.getPosCardSetting(txtID.Text);
                        if (setDT.Rows.Count == 0)
                        {
                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "نقطة البيع غير معرفة\nPoint of sale is unknown";
                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                            txtID.Clear();
                            txtID.Focus();
                            return;

                        }
                    }
                }

                /// <summary>
                /// Fills txtCashBalance and lblAccName for the chosen Wardia, using the same two
                /// presence checks as btn1_Click, and clears the balance when either field is
                /// missing.
                /// </summary>
                private void btnAutoCode_Click(object sender, EventArgs e)
                {
                    if (string.IsNullOrEmpty(txtID.Text.Trim()))
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد رقم نقطة البيع\nThe POS number must be specified ";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        txtID.Focus();
                        txtCashBalance.Clear();

                    }


                    else if (string.IsNullOrEmpty(txtWardia.Text.Trim()))
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text = "يجب تحديد أمين الصندوق\nThe cashier  must be specified ";
                        ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        txtWardia.Focus();
                        txtCashBalance.Clear();

                    }
                    else
                    {

                        WardiaDT = POS.getWardiaAccCash(txtWardia.Text);
                        // Returns silently while setDT is empty, so nothing is filled until a POS
                        // card has been looked up.
                        if (setDT.Rows.Count == 0) return;
                        AccDT = POS.getPosAccID(setDT.Rows[0][3].ToString());
                        // An empty first column means the Wardia has no cash account of its own.
                        // In that case the balance (column 3) and name (column 1) come from the
                        // POS account. Otherwise columns 1 and 2 of the Wardia row are used. Both
                        // branches read Rows[0] of their table as given.
                        if (WardiaDT.Rows[0][0].ToString() == string.Empty)
                        {
                            txtCashBalance.Text = AccDT.Rows[0][3].ToString();
                            lblAccName.Text = AccDT.Rows[0][1].ToString();

                        }
                        else
                        {

                            txtCashBalance.Text = WardiaDT.Rows[0][1].ToString();
                            lblAccName.Text = WardiaDT.Rows[0][2].ToString();

                        }
                    }
                }

                private void frmPosOpen_KeyDown(object sender, KeyEventArgs e)
                {

                    // Enter from any control submits through btn1, running the same checks as a
                    // click.
                    if (e.KeyCode == Keys.Return) btn1.PerformClick();
                    if (e.KeyCode == Keys.Escape) Close();
                }




                /// <summary>
                /// Setting txtWardia raises txtWardia_TextChanged, which already clears and may
                /// autofill. The clears here matter when the same Wardia is picked again and the
                /// text does not change.
                /// </summary>
                private void bttnWardia_Click(object sender, EventArgs e)
                {
                    frmWardiaList frm = new frmWardiaList();
                    frm.ShowDialog();
                    // The picker's own select flag is 1 only when a row was chosen; its current
                    // grid row supplies the Wardia in cell 0.
                    if (frm.select == 1)
                    {
                        txtWardia.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        txtCashBalance.Clear();
                        lblAccName.Text = "";
                    }
                }

                /// <summary>
                /// Any change to the Wardia invalidates the shown balance, so it is cleared first
                /// and recomputed only when a POS number is present.
                /// </summary>
                private void txtWardia_TextChanged(object sender, EventArgs e)
                {
                    txtCashBalance.Clear();
                    lblAccName.Text = "";
                    if (txtID.Text != string.Empty)
                        btnAutoCode.PerformClick();
                }

                protected override void Dispose(bool disposing)
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Text, positions and sizes come from the form's resource file via ApplyResources.
                /// The code wires the event handlers and makes txtWardia read-only, so it changes
                /// only through the picker or code.
                /// </summary>
                private void InitializeComponent()
                {
                    this.components = new System.ComponentModel.Container();
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALTENIX.PL.Stock.frmPosOpen));
                    this.txtID = new TextBox();
                    this.label7 = new Label();
                    this.txtWardia = new TextBox();
                    this.label1 = new Label();
                    this.txtCashBalance = new TextBox();
                    this.label2 = new Label();
                    this.btn2 = new Button();
                    this.btn1 = new Button();
                    this.btnAutoCode = new Button();
                    this.toolTip1 = new ToolTip(this.components);
                    this.btnWardia = new Button();
                    this.lblAccName = new Label();
                    this.SuspendLayout();
                    // 
                    // txtID
                    // 
                    this.txtID.BackColor = Color.White;
                    resources.ApplyResources(this.txtID, "txtID");
                    this.txtID.Name = "txtID";
                    this.txtID.Leave += new EventHandler(this.txtID_Leave);
                    // 
                    // label7
                    // 
                    resources.ApplyResources(this.label7, "label7");
                    this.label7.Name = "label7";
                    // 
                    // txtWardia
                    // 
                    this.txtWardia.BackColor = Color.White;
                    resources.ApplyResources(this.txtWardia, "txtWardia");
                    this.txtWardia.Name = "txtWardia";
                    this.txtWardia.ReadOnly = true;
                    this.txtWardia.TextChanged += new EventHandler(this.txtWardia_TextChanged);
                    // 
                    // label1
                    // 
                    resources.ApplyResources(this.label1, "label1");
                    this.label1.Name = "label1";
                    // 
                    // txtCashBalance
                    // 
                    this.txtCashBalance.BackColor = Color.White;
                    resources.ApplyResources(this.txtCashBalance, "txtCashBalance");
                    this.txtCashBalance.Name = "txtCashBalance";
                    // 
                    // label2
                    // 
                    resources.ApplyResources(this.label2, "label2");
                    this.label2.Name = "label2";
                    // 
                    // btn2
                    // 
                    resources.ApplyResources(this.btn2, "btn2");
                    this.btn2.Name = "btn2";
                    this.btn2.TabStop = false;
                    this.btn2.UseVisualStyleBackColor = true;
                    this.btn2.Click += new EventHandler(this.btn2_Click);
                    // 
                    // btn1
                    // 
                    this.btn1.BackColor = SystemColors.ButtonFace;
                    resources.ApplyResources(this.btn1, "btn1");
                    this.btn1.Name = "btn1";
                    this.btn1.TabStop = false;
                    this.btn1.UseVisualStyleBackColor = false;
                    this.btn1.Click += new EventHandler(this.btn1_Click);
                    // 
                    // btnAutoCode
                    // 
                    this.btnAutoCode.BackColor = SystemColors.Control;
                    resources.ApplyResources(this.btnAutoCode, "btnAutoCode");
                    this.btnAutoCode.Name = "btnAutoCode";
                    this.btnAutoCode.TabStop = false;
                    this.toolTip1.SetToolTip(this.btnAutoCode, resources.GetString("btnAutoCode.ToolTip"));
                    this.btnAutoCode.UseVisualStyleBackColor = false;
                    this.btnAutoCode.Click += new EventHandler(this.btnAutoCode_Click);
                    // 
                    // btnWardia
                    // 
                    this.btnWardia.BackColor = SystemColors.Control;
                    resources.ApplyResources(this.btnWardia, "btnWardia");
                    this.btnWardia.Name = "btnWardia";
                    this.btnWardia.TabStop = false;
                    this.toolTip1.SetToolTip(this.btnWardia, resources.GetString("btnWardia.ToolTip"));
                    this.btnWardia.UseVisualStyleBackColor = false;
                    this.btnWardia.Click += new EventHandler(this.bttnWardia_Click);
                    // 
                    // lblAccName
                    // 
                    resources.ApplyResources(this.lblAccName, "lblAccName");
                    this.lblAccName.Name = "lblAccName";
                    // 
                    // frmPosOpen
                    // 
                    resources.ApplyResources(this, "$this");
                    this.AutoScaleMode = AutoScaleMode.Font;
                    this.BackColor = Color.LightCyan;
                    this.Controls.Add(this.lblAccName);
                    this.Controls.Add(this.btnWardia);
                    this.Controls.Add(this.btnAutoCode);
                    this.Controls.Add(this.btn2);
                    this.Controls.Add(this.btn1);
                    this.Controls.Add(this.txtCashBalance);
                    this.Controls.Add(this.label2);
                    this.Controls.Add(this.txtWardia);
                    this.Controls.Add(this.label1);
                    this.Controls.Add(this.txtID);
                    this.Controls.Add(this.label7);
                    this.FormBorderStyle = FormBorderStyle.FixedDialog;
                    this.MaximizeBox = false;
                    this.MinimizeBox = false;
                    this.Name = "frmPosOpen";
                    this.ShowIcon = false;
                    this.Load += new EventHandler(this.frmPosOpen_Load);
                    this.KeyDown += new KeyEventHandler(this.frmPosOpen_KeyDown);
                    this.ResumeLayout(false);
                    this.PerformLayout();
                }
            }
        }
    }
}
