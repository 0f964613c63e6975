/*
 * Lets the user browse, add, edit, delete and search general-document records, shown one row at a
 * time in the name and remarks boxes. The rows come from BL.Docs.get_gen_doc into the DataTable
 * dt. The zero-based index position picks the row, search_doc copies that row into the boxes, and
 * the txtPosition button shows position + 1. The navigation, save, exit and search handlers each
 * work out again which navigation buttons are enabled. New and Edit set mode (0 adds, 1 updates)
 * and en = 1, which locks navigation until Save writes through BL.Docs or Exit cancels; dt is
 * reloaded after each write, and closing while en is 1 asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ALTENIX.PLDOC
{
    /// <summary>
    /// A fixed-size, right-to-left dialog; mode, add and select are public fields, so they can be
    /// set before the form loads and read after it closes.
    /// </summary>
    public class frmAddGenDoc : Form
    {
        private ToolTip toolTip1;
        private Button btnLastest;
        private Button btnfirstest;
        public Button btnBack;
        public Button btnNext;
        private Button btnSearch;
        private Button btnNew;
        public Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Button btnExit;
        private Label label4;
        public TextBox txtRemarks;
        public TextBox txtDocID;
        private Label label1;
        public TextBox txtDocName;
        /// <summary>
        /// Despite its name this is a Button, so the yellow focus highlight hooked in the
        /// constructor never reaches it; its text is the one-based record number, and clicking it
        /// opens the go-to-record dialog.
        /// </summary>
        public Button txtPosition;

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// The go-to-record dialog is created once and reused; its select is 0 when the user
        /// cancels, and its txt holds the number typed.
        /// </summary>
        ALTENIX.PL.frmGoToRecord getRec = new ALTENIX.PL.frmGoToRecord();

        /// <summary>
        /// 0 means Save inserts a new row and Load starts on the last row; 1 means Save updates the
        /// row whose ID is in txtDocID.
        /// </summary>
        public int mode = 0;
        /// <summary>
        /// Is 1 while a new or edited record is unsaved; Exit and FormClosing ask before discarding
        /// when it is 1.
        /// </summary>
        public int en = 0;
        /// <summary>
        /// When 1, Load starts a new record at once and a successful Save closes the form.
        /// </summary>
        public int add = 0;
        public int select = 0;
        /// <summary>
        /// Zero-based row index into dt; txtPosition normally shows position + 1, for example 4
        /// shows as "5".
        /// </summary>
        public int position = 0;

        /// <summary>
        /// ok is a one-button message dialog; btn is a confirmation dialog whose select is 1 when
        /// the user agrees and 0 when the user declines.
        /// </summary>
        PL.frmOK ok = new PL.frmOK();
        DataTable dt = new DataTable();
        PL.frmTowBtn btn = new PL.frmTowBtn();
        BL.Docs doc = new BL.Docs();

        private IContainer components = null;

        public frmAddGenDoc()
        {
            InitializeComponent();
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();

            // GetAll matches the exact runtime type, so only plain TextBox and ComboBox controls
            // get the yellow highlight while focused.
            IEnumerable<Control> controls1 = this.GetAll(this, typeof(TextBox));
            IEnumerable<Control> controls2 = this.GetAll(this, typeof(ComboBox));

            foreach (Control item in controls1) { if (item is TextBox) { ((TextBox)item).LostFocus += new EventHandler(txt_leave); ((TextBox)item).Enter += new EventHandler(txt_enter); } }
            foreach (Control item in controls2) { if (item is ComboBox) { ((ComboBox)item).LostFocus += new EventHandler(cmb_leave); ((ComboBox)item).Enter += new EventHandler(cmb_enter); } }
        }

        /// <summary>
        /// Copies columns 0, 1 and 2 (ID, name, remarks) of row position into the boxes. An
        /// out-of-range position, such as -1 on an empty table, throws, and the empty catch then
        /// leaves the boxes as they were.
        /// </summary>
        private void search_doc()
        {
            try
            {
                txtDocID.Text = dt.Rows[position][0].ToString();
                txtDocName.Text = dt.Rows[position][1].ToString();
                txtRemarks.Text = dt.Rows[position][2].ToString();
            }
            catch
            {
            }
        }

        private void frmAddGenDoc_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmAddGenDoc_KeyDown see keys before the focused control does.
            this.KeyPreview = true;
            dt = doc.get_gen_doc();

            try
            {
                if (mode == 0)
                {
                    // Starts on the last row: with 5 rows position becomes 4 and the button shows
                    // "5"; with no rows position is -1 and the text "0" is changed to "1" below.
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }

                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";

                // With 5 rows and "5" shown, 5 < 5 fails, so Next and Last keep their disabled
                // designer state while Back and First are enabled.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                search_doc();

            }
            catch
            {
            }

            // An empty name means no record was shown, so there is nothing to edit or delete.
            if (txtDocName.Text == string.Empty)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }

            if (add == 1)
            {
                btnNew.PerformClick();
                ActiveControl = txtDocName;
            }
        }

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
                // Because the text was just set to position + 1, this test never passes its inner
                // check as false, so Next and Last are always enabled here, even with a single
                // row.
                if (!(Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                search_doc();
            }
            catch { }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Back can only be clicked while enabled, and it is disabled at position 0, which
                // keeps position from going below 0 through this button.
                position--;
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();

                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                if (!(Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                search_doc();
            }
            catch { }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                // The shown number is incremented from its own text rather than rebuilt from
                // position, so it stays in step only while the two already agree.
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // Once position reaches the last row index (count - 1), Next and Last are
                // disabled; for example, with 5 rows this happens at position 4.
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                search_doc();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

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
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                search_doc();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch { }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Switches to entry state: all navigation is locked so position keeps pointing at the
            // row shown before New, which Exit can redisplay if the entry is cancelled.
            en = 1;
            this.BackColor = Color.White;
            mode = 0;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnSearch.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = true;

            btnBack.Enabled = false;
            btnfirstest.Enabled = false;
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
            txtPosition.Enabled = false;

            txtDocName.Enabled = true;
            txtRemarks.Enabled = true;

            // Only the name and remarks are cleared; txtDocID keeps the previous value, and the
            // add call below is passed only name and remarks.
            txtDocName.Clear();
            txtRemarks.Clear();

            txtDocName.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            en = 1;
            this.BackColor = Color.White;
            // Same locking as New, but the boxes keep the current row's values and Save will
            // update by txtDocID.
            mode = 1;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnSearch.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = true;

            btnBack.Enabled = false;
            btnfirstest.Enabled = false;
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
            txtPosition.Enabled = false;

            txtDocName.Enabled = true;
            txtRemarks.Enabled = true;
            txtDocName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as blank; the message is shown and nothing is
            // written.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                ok.lblText.Text = "يجب تحديد اسم السند ";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                txtDocName.Focus();
            }
            else
            {
                if (mode == 0)
                {
                    // Any row returned means the name is already taken, and Save stops before
                    // writing; the update check also passes the current ID.
                    if (doc.chek_name_add(txtDocName.Text, false).Rows.Count > 0)
                    {
                        ok.lblText.Text = "اسم السند موجود بالفعل"; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.lblText.ForeColor = Color.Red; ok.ShowDialog(); txtDocName.Focus(); return;
                    }
                }

                if (mode == 1)
                {
                    if (doc.chek_name_update(txtDocName.Text, txtDocID.Text, false).Rows.Count > 0)
                    {
                        ok.lblText.Text = "اسم السند موجود بالفعل"; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.lblText.ForeColor = Color.Red; ok.ShowDialog(); txtDocName.Focus(); return;
                    }
                }

                if (mode == 0) doc.add_gen_doc(txtDocName.Text, txtRemarks.Text);
                if (mode == 1) doc.update_gen_doc(txtDocName.Text, txtRemarks.Text, txtDocID.Text);

                this.BackColor = SystemColors.ButtonFace;
                en = 0;
                btnNew.Enabled = true;
                if (txtDocName.Text != string.Empty)
                    btnEdit.Enabled = true;
                btnSearch.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = false;
                txtPosition.Enabled = true;

                txtDocName.Enabled = false;
                txtRemarks.Enabled = false;

                // Reloads so dt includes the row just written; after an add, position moves to the
                // last row to show it.
                dt = doc.get_gen_doc();

                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                // These checks are repeated inside a try because Convert.ToInt32 throws on a
                // non-numeric button text.
                try
                {
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                }
                catch { }

                search_doc();
                // mode is set to 1 so that a further Save of the same record goes through the
                // update path. en is already 0, so Close here does not trigger the discard prompt
                // in FormClosing.
                select = 1;
                mode = 1;
                if (add == 1)
                    Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // With en at 0 the form closes without a prompt. The en == 1 branch below is skipped
            // because en is unchanged.
            if (en == 0)
                Close();

            if (en == 1)
            {
                btn.lblText.Text = "هل تريد فعلاً الانسحاب"; btn.lblText.BackColor = SystemColors.ButtonFace; btn.lblText.ForeColor = Color.Black; btn.ShowDialog();
                if (btn.select == 1)
                {
                    // Confirming discards the unsaved entry. search_doc refills the boxes from the
                    // reloaded row at the unchanged position, so after a cancelled New the record
                    // shown before it comes back.
                    dt = doc.get_gen_doc();

                    this.BackColor = SystemColors.ButtonFace;
                    en = 0;
                    btnNew.Enabled = true;
                    btnSearch.Enabled = true;
                    btnDelete.Enabled = true;
                    btnSave.Enabled = false;
                    txtPosition.Enabled = true;

                    txtDocName.Enabled = false;
                    txtRemarks.Enabled = false;

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (!(position < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    try
                    {
                        if (position == 0)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                        }
                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                    }
                    catch { }

                    search_doc();
                    if (txtDocName.Text != string.Empty)
                        btnEdit.Enabled = true;
                }
            }
        }

        private void frmAddGenDoc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers closing by the title bar or by code while editing; answering no sets Cancel
            // and keeps the form open.
            if (en == 1)
            {
                btn.lblText.Text = "هل تريد فعلاً الانسحاب"; btn.lblText.BackColor = SystemColors.ButtonFace; btn.lblText.ForeColor = Color.Black; btn.ShowDialog();
                if (btn.select == 0)
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BL.Docquerey qry = new BL.Docquerey();
            frmSearchAllDoc srch = new frmSearchAllDoc();
            srch.btnEdit.Visible = false; srch.btnNew.Visible = false; srch.isemp = "false";
            srch.dataGridView1.DataSource = qry.search_all_doc_name("false");
            srch.ShowDialog();
            try
            {
                if (srch.select == 1)
                {
                    // search_name_by_name is called twice with the same selected name. Column 1 of
                    // its first row is read as a one-based record number, so position becomes that
                    // number minus 1. If no row or no current grid row exists, the outer catch
                    // leaves everything unchanged.
                    txtPosition.Text = doc.search_name_by_name(srch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(), "false").Rows[0][1].ToString();
                    position = (Convert.ToInt32(doc.search_name_by_name(srch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(), "false").Rows[0][1].ToString()) - 1);
                    search_doc();

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (!(position < dt.Rows.Count - 1))
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                    try
                    {
                        if (position == 0)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                        }
                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any row returned blocks the delete and only shows a message; otherwise the user is
            // asked to confirm.
            if (doc.check_doc_to_delete(txtDocID.Text).Rows.Count > 0)
            {
                ok.lblText.Text = "تعذر حذف البطاقة لأنه يوجد سجلات أخرى مرتبطه بهذه البطاقة"; ok.lblText.BackColor = SystemColors.GradientInactiveCaption; ok.lblText.ForeColor = Color.Red; ok.ShowDialog();
            }
            else
            {
                btn.lblText.Text = "هل تريد فعلا حذف البطاقة المحددة ؟\nDo you really want to delete the selected card?"; btn.lblText.BackColor = SystemColors.GradientInactiveCaption; btn.lblText.ForeColor = Color.Red; btn.ShowDialog();
                try
                {
                    if (btn.select == 1)
                    {
                        doc.delete_name(txtDocID.Text);
                        // After a delete the view steps back one record, or stays on the first
                        // record while rows remain. If the shown number drops below 1, it shows 1
                        // and Edit and Delete are disabled because nothing is left to act on.
                        position--;
                        if (position < 0 && doc.get_gen_doc().Rows.Count > 0)
                            position = 0;
                        txtPosition.Text = (position + 1).ToString();
                        if (!(Convert.ToInt32(txtPosition.Text) > 0))
                        {
                            txtPosition.Text = "1";
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                        }
                        if (mode == 0)
                        {
                            if (position > 0) btnBack.Enabled = true;
                            if (position == 0) btnBack.Enabled = false;
                        }
                        // dt is reloaded after position is set so search_doc indexes the rows that
                        // remain. For example, with 5 rows, deleting the one shown as "4" leaves
                        // position 2 and shows "3" from 4 rows. Deleting the only row leaves
                        // position -1, so search_doc leaves the boxes unchanged.
                        dt = doc.get_gen_doc();
                        search_doc();
                    }
                }
                catch { }
            }
        }

        private void frmAddGenDoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves focus forward, and suppressing the key press stops it from reaching
                // the control, so the multiline remarks box gets no new line.
                this.GetNextControl(this.ActiveControl, true).Focus();
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.Escape)
            {
                // PerformClick on a button does nothing while it is disabled, so the shortcuts
                // follow the current button states.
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
            // While browsing, arrow keys are marked handled so they only navigate. While editing,
            // the navigation buttons are disabled, so the arrows reach the text boxes.
            if ((e.KeyCode == Keys.Left && en == 0) || (e.KeyCode == Keys.Right && en == 0))
                e.Handled = true;
        }

        private void txtPosition_Click(object sender, EventArgs e)
        {
            getRec.lblText.Text = "الذهاب الى السجل رقم";
            getRec.lblText.BackColor = SystemColors.ButtonFace;
            getRec.lblText.ForeColor = Color.Black;
            getRec.txt.Text = txtPosition.Text;
            getRec.ShowDialog();

            if (getRec.select == 0)
                return;

            // The typed text is shown first and then clamped to 1..row count. For example, with 5
            // rows, 9 becomes "5" with Next disabled, and 0 becomes "1" with Back disabled.
            // Non-numeric text makes Convert throw, so the catch leaves the raw text shown and
            // position unchanged.
            txtPosition.Text = getRec.txt.Text;
            try
            {
                if (!(Convert.ToInt32(txtPosition.Text) > 1))
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                if (Convert.ToInt32(txtPosition.Text) < doc.get_gen_doc().Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                if (!(Convert.ToInt32(txtPosition.Text) < doc.get_gen_doc().Rows.Count))
                {
                    txtPosition.Text = doc.get_gen_doc().Rows.Count.ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                position = (Convert.ToInt32(txtPosition.Text) - 1);
                search_doc();
            }
            catch { }
        }

        /// <summary>
        /// Recurses through every child container; each level yields nested matches before its own
        /// direct children, filtered by exact type.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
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
        /// Sets the starting state: the navigation and save buttons and all text boxes start
        /// disabled, and the ID box is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddGenDoc));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtDocID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.txtPosition = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLastest
            // 
            this.btnLastest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLastest.Enabled = false;
            this.btnLastest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastest.Image = ((System.Drawing.Image)(resources.GetObject("btnLastest.Image")));
            this.btnLastest.Location = new System.Drawing.Point(237, 1);
            this.btnLastest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Size = new System.Drawing.Size(39, 35);
            this.btnLastest.TabIndex = 134;
            this.btnLastest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLastest, "السجل الأخير");
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnfirstest
            // 
            this.btnfirstest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfirstest.Enabled = false;
            this.btnfirstest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfirstest.Image = ((System.Drawing.Image)(resources.GetObject("btnfirstest.Image")));
            this.btnfirstest.Location = new System.Drawing.Point(419, 1);
            this.btnfirstest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Size = new System.Drawing.Size(39, 35);
            this.btnfirstest.TabIndex = 133;
            this.btnfirstest.TabStop = false;
            this.toolTip1.SetToolTip(this.btnfirstest, "السجل الأول");
            this.btnfirstest.UseVisualStyleBackColor = true;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBack.Enabled = false;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(381, 1);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(39, 35);
            this.btnBack.TabIndex = 131;
            this.btnBack.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBack, "السابق");
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(275, 1);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 35);
            this.btnNext.TabIndex = 130;
            this.btnNext.TabStop = false;
            this.toolTip1.SetToolTip(this.btnNext, "التالي");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.AccessibleName = "";
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(199, 1);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 35);
            this.btnSearch.TabIndex = 129;
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "البحث عن البطاقة المحددة";
            this.toolTip1.SetToolTip(this.btnSearch, "بحث");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(161, 1);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(39, 35);
            this.btnNew.TabIndex = 128;
            this.btnNew.TabStop = false;
            this.btnNew.Tag = "اضافة بطاقة جديدة";
            this.toolTip1.SetToolTip(this.btnNew, "بطاقة جديدة");
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(123, 1);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(39, 35);
            this.btnEdit.TabIndex = 127;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(85, 1);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(39, 35);
            this.btnSave.TabIndex = 126;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(47, 1);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(39, 35);
            this.btnDelete.TabIndex = 125;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "حذف";
            this.toolTip1.SetToolTip(this.btnDelete, "حذف");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(9, 1);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 124;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "اغلاق");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 131);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 142;
            this.label4.Text = "ملاحظات";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(41, 150);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(264, 119);
            this.txtRemarks.TabIndex = 1;
            // 
            // txtDocID
            // 
            this.txtDocID.BackColor = System.Drawing.Color.White;
            this.txtDocID.Enabled = false;
            this.txtDocID.Location = new System.Drawing.Point(369, 109);
            this.txtDocID.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDocID.Name = "txtDocID";
            this.txtDocID.Size = new System.Drawing.Size(50, 25);
            this.txtDocID.TabIndex = 137;
            this.txtDocID.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 17);
            this.label1.TabIndex = 136;
            this.label1.Text = "اسم الوثيقة";
            // 
            // txtDocName
            // 
            this.txtDocName.BackColor = System.Drawing.Color.White;
            this.txtDocName.Enabled = false;
            this.txtDocName.ForeColor = System.Drawing.Color.Black;
            this.txtDocName.Location = new System.Drawing.Point(41, 79);
            this.txtDocName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDocName.Name = "txtDocName";
            this.txtDocName.Size = new System.Drawing.Size(264, 25);
            this.txtDocName.TabIndex = 0;
            // 
            // txtPosition
            // 
            this.txtPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtPosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPosition.Location = new System.Drawing.Point(313, 1);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(69, 35);
            this.txtPosition.TabIndex = 157;
            this.txtPosition.TabStop = false;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // frmAddGenDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 326);
            this.Controls.Add(this.txtPosition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtDocID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDocName);
            this.Controls.Add(this.btnLastest);
            this.Controls.Add(this.btnfirstest);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddGenDoc";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "الوثائق العامة";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddGenDoc_FormClosing);
            this.Load += new System.EventHandler(this.frmAddGenDoc_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddGenDoc_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
