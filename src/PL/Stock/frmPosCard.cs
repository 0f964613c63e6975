/*
 * A data-entry form for POS card records. call_load reads every card into dt on a background
 * worker while a modal loading dialog blocks the UI thread. SearchPosCard then copies row
 * `position` into the controls and fetches that card's twelve account rows. The navigation
 * handlers move `position` and switch the First/Back/Next/Last buttons on or off. Edit switches to
 * write mode with mode 1 (update), and New or Duplicate switch to it with mode 0 (insert). Save
 * checks the POS number, writes the card and its twelve account slots, reloads dt and returns to
 * read mode. The handlers share dt, position, mode, en, selectCost and Item_orgin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Data;
using System.Linq;
using ALTENIX.PL.Account;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing.Printing;
using ALTENIX.Properties;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Drawing;

namespace ALTENIX.PL.Stock
{
    public partial class frmPosCard : Form
    {

        /// <summary>
        /// InitializeComponent assigns this field. The constructor hands it to ToolTripText, whose
        /// Apply_toolTip runs against this form.
        /// </summary>
        ToolTip toolTip1;
        /// <summary>
        /// Holds the costing code: "1" is rdbAvg, "2" rdbLastPrice, "3" rdbFIFO and "4" rdbLIFO.
        /// SearchPosCard loads it from column 22, and get_selected_rdb rebuilds it from the radios
        /// just before a save.
        /// </summary>
        string selectCost = "1";
        #region func controlls in yellow
        /// <summary>
        /// The constructor attaches this to the Enter event of every TextBox on the form, at any
        /// depth, so the focused box turns yellow.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        /// <summary>
        /// The constructor attaches this to LostFocus, so the box goes back to white when focus
        /// moves away.
        /// </summary>
        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Does the same yellow highlight for ComboBoxes, such as cmbDefultPrice.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        #endregion
        /// <summary>
        /// Used only to ask whether the current user is read-only: column 4 of chech_admin_user's
        /// first row is converted to a boolean.
        /// </summary>
        Gen gen = new Gen();
        DataTable WardiaDT = new DataTable();
        /// <summary>
        /// The origin key stored with the card. SearchPosCard fills it from column 13 and uses "1"
        /// when that column is empty; btnOrgin_Click replaces it. Only this key is passed to
        /// Add/Update, and the button shows the matching name.
        /// </summary>
        string Item_orgin = "";
        /// <summary>
        /// The account rows of the card on screen. Row index N is the same slot number "N" that
        /// btnSave_Click passes to UpdatePosAccID. Column 0 is the account ID, column 1 its name
        /// and column 2 the details text.
        /// </summary>
        DataTable AccDT = new DataTable();
        /// <summary>
        /// Supplies the price-name list for cmbDefultPrice and the store setting whose column 8 is
        /// the fallback default price.
        /// </summary>
        Stor str = new Stor();
        /// <summary>
        /// Account lookups by ID or name, used by getAccKey and chkAccValid.
        /// </summary>
        records rec = new records();
        /// <summary>
        /// When 1, both Load and Shown press New, so the form opens ready for a new card.
        /// </summary>
        public int add = 0;
        public int select = 0;
        /// <summary>
        /// A zero-based index into dt. txtPosition always shows position + 1, so row 0 appears as
        /// "1".
        /// </summary>
        public int position = 0;
        POScls POS = new POScls();
        /// <summary>
        /// All POS cards, replaced on every call_load. Navigation limits are taken from
        /// dt.Rows.Count.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// 0 in read mode and 1 in write mode. Exit and FormClosing ask for confirmation only when
        /// it is 1, and the arrow keys are swallowed only when it is 0.
        /// </summary>
        int en = 0;//check any change in func read
        /// <summary>
        /// Load jumps to the last card only while this is 0. Save chooses Add_pos_card or
        /// Update_pos_card from it.
        /// </summary>
        public int mode = 0;//0 for add to Database otherwise 1 for update in format  
        /// <summary>
        /// After the designer controls exist, applies the tooltip text and then wires the
        /// yellow/white focus highlight. GetAll walks the whole control tree, so boxes inside tab
        /// pages and panels are covered too.
        /// </summary>
        public frmPosCard()
        {
            InitializeComponent();
            ToolTripText tp = new ToolTripText();
            tp.frm = this; tp.tip = toolTip1;
            tp.Apply_toolTip();
          
            // Collects boxes nested at any depth, for example txtCashID inside tabPage2 inside
            // tabControl1.
            IEnumerable<Control> mc = GetAll(this, typeof(TextBox));
            IEnumerable<Control> cc = GetAll(this, typeof(ComboBox));
            foreach (Control Item in mc)
            {
                Control control = Item as TextBox;
                if ((control != null))
                    control.LostFocus += new EventHandler(txt_leave);//txt_leave ,txt_Enter
                control.Enter += new EventHandler(txt_enter);
            }
            foreach (Control Item in cc)
            {
                Control control = Item as ComboBox;
                if ((control != null))
                    control.LostFocus += new EventHandler(cmb_leave);//Item_leave , Item_enter
                control.Enter += new EventHandler(cmb_enter);
            }
        }

        #region controll find function without looking child
        /// <summary>
        /// Recursively gathers the descendants of every child, adds the direct children, and keeps
        /// only controls whose runtime type equals `type` exactly. Derived types are not matched.
        /// The query is lazy and is re-evaluated each time it is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        #endregion

        #region frmStdRecords_Load & StdDB_load

        /// <summary>
        /// Turns on KeyPreview so frmStdRecords_KeyDown sees keys before the focused control does.
        /// It waits for dt through call_load, binds the price list, shows the last card, and sets
        /// the button states.
        /// </summary>
        private void frmStdRecords_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true; // to make system know the keydown func
            // Must run before anything reads dt, because dt is filled only by the worker that
            // call_load starts.
            call_load();
            // Binds the list to the price names. DisplayMember and ValueMember are both PriceName,
            // so Text is the price name that SearchPosCard sets and Save stores.
            cmbDefultPrice.DataSource = str.get_price_name();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            // Right after binding, a non-empty list selects index 0. In that case the store's
            // default price (setting column 8) is shown instead.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
            // Any exception here, such as a bad boolean column inside SearchPosCard, is caught
            // silently, and the form stays open with whatever was already filled in.
            try
            {
                if (mode == 0)
                {
                    // In insert mode the form opens on the last card. With 5 cards, position
                    // becomes 4 and txtPosition shows "5".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }
                // An empty dt gives position -1 and the text "0", which is shown as "1" instead.
                if (txtPosition.Text == "0") txtPosition.Text = "1";

                // Next/Last are enabled only if a later row exists. Showing "5" of 5 rows leaves
                // them as they are.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                // Back/First are enabled only if an earlier row exists.
                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                SearchPosCard();
            }
            catch
            {
            }
            // An empty txtID means no card was displayed, because dt was empty or the display
            // failed. Edit, Delete and Duplicate are disabled so they cannot act on a missing
            // card.
            if (txtID.Text == string.Empty)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnDuplicatVocher.Enabled = false;
            }
            if (add == 1)
            {
                btnNew.PerformClick();
                this.ActiveControl = txtID;
            }
        }

        /// <summary>
        /// Starts the worker and then blocks in the modal loading dialog. The worker closes that
        /// dialog after filling dt, so dt holds fresh data when this returns. Save, Exit and Delete
        /// rely on this before reading dt.
        /// </summary>
        public void call_load()
        {
            System.ComponentModel.BackgroundWorker m_oWorker = null;
            m_oWorker = new System.ComponentModel.BackgroundWorker();
            m_oWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            m_oWorker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
            frmLoading.get_frmLoading.Update();
        }
        /// <summary>
        /// Runs on a thread-pool thread. The query result goes into dt, and the dialog is closed
        /// through Invoke because a WinForms form may only be touched on its own UI thread.
        /// </summary>
        public void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            dt = POS.getPosCard();
            this.Invoke(new MethodInvoker(delegate()
            {
                frmLoading.get_frmLoading.Close();
            }));
          
        }
        #endregion

        #region search
        /// <summary>
        /// Copies row `position` of dt into the controls by column index. It returns at once if dt
        /// is empty. It then reads the card's account rows into AccDT and applies the costing and
        /// default-price fallbacks.
        /// </summary>
        private void SearchPosCard()
        {
            if (dt.Rows.Count == 0)
                return;
            // Column 0 is the card key (txtCardID), which UpdatePosAccID, getPosAccID and delete
            // use. Column 1 is the POS number that the user edits in txtID.
            txtCardID.Text = dt.Rows[position][0].ToString();
            txtID.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            cmbDefultPrice.Text = dt.Rows[position][3].ToString();
            lblPOSRpt.Text = dt.Rows[position][4].ToString();
            lblRptPrinter.Text = dt.Rows[position][5].ToString();
            // Column 6 is not read here. Columns 7 to 9 hold the tax percent, tax name and the
            // price-includes-tax flag.
            txtTaxPercent.Text = dt.Rows[position][7].ToString();
            txtTaxName.Text = dt.Rows[position][8].ToString();
            // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case. Any
            // other text throws. Load and the navigation handlers catch that; Save calls this
            // method outside a try.
            chkPriceIncTax.Checked = Convert.ToBoolean(dt.Rows[position][9].ToString());
            btnOrgin.Text = dt.Rows[position][10].ToString();
            // Column 13 is the origin key and column 10 the name shown on btnOrgin. An empty key
            // falls back to "1", as btnSave_Click then stores.
            Item_orgin = dt.Rows[position][13].ToString();
            if (Item_orgin == string.Empty) Item_orgin = "1";
            btnOrgin.Text = dt.Rows[position][10].ToString();
            chkMerageRows.Checked = Convert.ToBoolean(dt.Rows[position][11].ToString());
            chkPnlPrd.Checked = Convert.ToBoolean(dt.Rows[position][12].ToString());
            // Column 14 is the maximum-discount text, which txtMaxDesc_Leave restricts to
            // decimals.
            txtMaxDesc.Text = dt.Rows[position][14].ToString();
            // Column 15 holds one of the two item-type strings that btnSave_Click writes. Any
            // other value leaves both radios as they were.
            if (dt.Rows[position][15].ToString() == "سلعة")
                rdbLocal.Checked = true;
            if (dt.Rows[position][15].ToString() == "خدمة")
                rdbImport.Checked = true;
            btnTaxType.Text = dt.Rows[position][16].ToString();
            chkTaxCol.Checked = Convert.ToBoolean(dt.Rows[position][17].ToString());
            // Column 18 sets the two barcode radios as opposites: True checks rdbBarcodeQty and
            // False checks rdbBarcodeValue.
            rdbBarcodeQty.Checked = Convert.ToBoolean(dt.Rows[position][18].ToString());
            rdbBarcodeValue.Checked = !Convert.ToBoolean(dt.Rows[position][18].ToString());
            chkCashToCash.Checked = Convert.ToBoolean(dt.Rows[position][19].ToString());
            txtPcName.Text = dt.Rows[position][20].ToString();
            chkPcEqualPosNo.Checked = Convert.ToBoolean(dt.Rows[position][21].ToString());
            // Column 22 is read now but applied to the radios only after the account rows are
            // loaded.
            selectCost = dt.Rows[position][22].ToString();
            // Rows 0 to 11 must all exist. A shorter result throws IndexOutOfRangeException
            // partway through, leaving some account boxes from the previous card.
            AccDT = POS.getPosAccID(txtCardID.Text);
            // Slot order: 0 txtCash, 1 txtSales, 2 txtRSales, 3 txtDescoun, 4 txtCashCast, 5
            // txtVisa, 6 txtMaster, 7 txtTax, 8 txtBaksish, 9 txtSupCash, 10 txtCost, 11 txtStock.
            // btnSave_Click writes the slots in the same order.
            txtCashID.Text = AccDT.Rows[0][0].ToString();
            txtCashName.Text = AccDT.Rows[0][1].ToString();
            txtCashDetles.Text = AccDT.Rows[0][2].ToString();
            txtSalesID.Text = AccDT.Rows[1][0].ToString();
            txtSalesName.Text = AccDT.Rows[1][1].ToString();
            txtSalesDetles.Text = AccDT.Rows[1][2].ToString();
            txtRSalesID.Text = AccDT.Rows[2][0].ToString();
            txtRSalesName.Text = AccDT.Rows[2][1].ToString();
            txtRSalesDetles.Text = AccDT.Rows[2][2].ToString();
            txtDescounID.Text = AccDT.Rows[3][0].ToString();
            txtDescounName.Text = AccDT.Rows[3][1].ToString();
            txtDescoundetales.Text = AccDT.Rows[3][2].ToString();
            txtCashCastID.Text = AccDT.Rows[4][0].ToString();
            txtCashCastName.Text = AccDT.Rows[4][1].ToString();
            txtCashCastDetles.Text = AccDT.Rows[4][2].ToString();
            txtVisaID.Text = AccDT.Rows[5][0].ToString();
            txtVisaName.Text = AccDT.Rows[5][1].ToString();
            txtVisaDetles.Text = AccDT.Rows[5][2].ToString();
            txtMasterID.Text = AccDT.Rows[6][0].ToString();
            txtMasterName.Text = AccDT.Rows[6][1].ToString();
            txtMasterDetles.Text = AccDT.Rows[6][2].ToString();
            txtTaxID.Text = AccDT.Rows[7][0].ToString();
            txtTaxeAccName.Text = AccDT.Rows[7][1].ToString();
            txtTaxDetales.Text = AccDT.Rows[7][2].ToString();
            txtBaksishID.Text = AccDT.Rows[8][0].ToString();
            txtBaksishName.Text = AccDT.Rows[8][1].ToString();
            txtBaksishDetales.Text = AccDT.Rows[8][2].ToString();
            txtSupCashAccID.Text = AccDT.Rows[9][0].ToString();
            txtSupCashAccName.Text = AccDT.Rows[9][1].ToString();
            txtSupCashDetales.Text = AccDT.Rows[9][2].ToString();
            txtCostAccID.Text = AccDT.Rows[10][0].ToString();
            txtCostAccName.Text = AccDT.Rows[10][1].ToString();
            txtCostDetales.Text = AccDT.Rows[10][2].ToString();
            txtStockAccID.Text = AccDT.Rows[11][0].ToString();
            txtStockAccName.Text = AccDT.Rows[11][1].ToString();
            txtStockDetales.Text = AccDT.Rows[11][2].ToString();
            // A code outside "1" to "4" leaves the radios as they were, so the previous card's
            // choice stays checked.
            if (selectCost == "1") rdbAvg.Checked = true;
            if (selectCost == "2") rdbLastPrice.Checked = true;
            if (selectCost == "3") rdbFIFO.Checked = true;
            if (selectCost == "4") rdbLIFO.Checked = true;
            // Same fallback as in Load: if the stored price name left index 0 selected, the store
            // setting's default price is shown instead.
            if (cmbDefultPrice.SelectedIndex == 0)
                cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();
        }

        /// <summary>
        /// Turns the checked costing radio into selectCost. If no radio is checked, the old value
        /// is kept. btnSave_Click calls it just before Add/Update.
        /// </summary>
        private void get_selected_rdb()
        {
            if (rdbAvg.Checked)
                selectCost = "1";
            if (rdbLastPrice.Checked)
                selectCost = "2";
            if (rdbFIFO.Checked)
                selectCost = "3";
            if (rdbLIFO.Checked)
                selectCost = "4";
        }
        /// <summary>
        /// Resolves the account ID typed into the box that has focus. KeyDown calls it for all
        /// twelve pairs, but only the focused box is processed. An exact single match fills in the
        /// name and checks the account type. Zero or several matches open the search dialog
        /// pre-filled with the text. Any exception is ignored.
        /// </summary>
        private void getAccKey(TextBox txtAccID, TextBox txtAccName)
        {
            try
            {
                if (txtAccID.Focused)
                {
                    // The count test runs before the empty-text test. An empty box therefore still
                    // queries, and then falls through to the else branch, which does nothing for
                    // empty text.
                    if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                    {
                        txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                        // The ID is overwritten with column 0 of the lookup, so the box holds the
                        // ID exactly as the account table returns it.
                        txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();

                        try
                        {
                            // Column 2 of the account-by-ID row must equal one fixed account-type
                            // string. Any other type shows a red message naming the account and
                            // clears both boxes.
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
                        catch
                        {
                            // A missing row in the type lookup, or any other failure, also clears
                            // both boxes, so a half-validated ID is never kept.
                            txtAccName.Clear();
                            txtAccID.Clear();
                        }
                    }
                    else
                    {
                        if (txtAccID.Text != string.Empty)
                        {
                            // mode 1 and the pre-filled search text go to the shared search
                            // dialog. Only when it reports select == 1 are the current grid row's
                            // formatted ID and name copied back.
                            frmAccNameSearch.get_AccNameSearch.mode = 1;
                            frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;
                            frmAccNameSearch.get_AccNameSearch.ShowDialog();
                            if (frmAccNameSearch.get_AccNameSearch.select == 1)
                            {
                                txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            }
                        }
                    }
                }
            }
            catch
            { }

        }

        #endregion//frmStdRecords_Load & StdDB_load

        #region Key Down
        /// <summary>
        /// Enter resolves the focused account box, moves focus to the next control in tab order,
        /// and suppresses the key. Esc, F6, F7 and F8 press Exit, New, Edit and Save. PerformClick
        /// raises Click only for an enabled, visible button, so F8 does nothing in read mode.
        /// </summary>
        private void frmStdRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                getAccKey(txtCashID, txtCashName);
                getAccKey(txtSalesID, txtSalesName);
                getAccKey(txtRSalesID, txtRSalesName);
                getAccKey(txtDescounID, txtDescounName);
                getAccKey(txtCashCastID, txtCashCastName);
                getAccKey(txtVisaID, txtVisaName);
                getAccKey(txtMasterID, txtMasterName);
                getAccKey(txtTaxID, txtTaxeAccName);
                getAccKey(txtBaksishID, txtBaksishName);
                getAccKey(txtSupCashAccID, txtSupCashAccName);
                getAccKey(txtCostAccID, txtCostAccName);
                getAccKey(txtStockAccID, txtStockAccName);
                // GetNextControl can return null, for example when there is no control after the
                // active one; the null-conditional then skips the focus call.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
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


            // move to next record by Right and to back record by Left
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // && binds tighter than ||, so this reads (Left and en == 0) or (Right and en == 0).
            // In read mode the arrow is marked handled after paging, so the focused control does
            // not also act on it.
            if (e.KeyCode == Keys.Left && en == 0 || e.KeyCode == Keys.Right && en == 0)
                e.Handled = true;
        }

        #endregion

        #region func read / write
        /// <summary>
        /// Puts the form in read mode: en = 0, grey backgrounds, editable fields disabled, Save
        /// off, and New/Edit/Delete/Duplicate and all four navigation buttons on. Callers such as
        /// Save and Exit then set the navigation buttons again from txtPosition.
        /// </summary>
        private void read()
        {
            en = 0;
            this.BackColor = System.Drawing.SystemColors.ButtonFace; //change form color to eny color form the tab
            txtRemarks.Enabled = false;
            txtPosition.Enabled = true;
            btnfirstest.Enabled = true;
            btnLastest.Enabled = true;
            btnNext.Enabled = true;
            btnBack.Enabled = true;
            btnNew.Enabled = true;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnSearch.Enabled = true;
            btnSave.Enabled = false;
            txtID.Enabled = false;
            txtCashID.Enabled = false;
            txtSalesID.Enabled = false;
            txtRSalesID.Enabled = false;
            txtDescounID.Enabled = false;
            txtCashCastID.Enabled = false;
            txtVisaID.Enabled = false;
            txtMasterID.Enabled = false;
            cmbDefultPrice.Enabled = false;
            btnSearch1.Enabled = false;
            btnSearch2.Enabled = false;
            btnSearch3.Enabled = false;
            btnSearch4.Enabled = false;
            btnSearch5.Enabled = false;
            btnSearch6.Enabled = false;
            btnSearch7.Enabled = false;
            btnSearchRpt.Enabled = false;
            btnRptPrinter.Enabled = false;
            txtCashDetles.Enabled = false;
            txtSalesDetles.Enabled = false;
            txtRSalesDetles.Enabled = false;
            txtDescoundetales.Enabled = false;
            txtCashCastDetles.Enabled = false;
            txtVisaDetles.Enabled = false;
            txtMasterDetles.Enabled = false;
            btnSearch8.Enabled = false;
            txtTaxID.Enabled = false;
            txtTaxName.Enabled = false;
            txtTaxPercent.Enabled = false;
            btnOrgin.Enabled = false;
            chkPriceIncTax.Enabled = false;
            txtTaxDetales.Enabled = false;
            chkMerageRows.Enabled = false;
            chkPnlPrd.Enabled = false;
            txtCardID.Enabled = false;
            txtBaksishID.Enabled = false;
            txtBaksishDetales.Enabled = false;
            btnSearch9.Enabled = false;
            txtMaxDesc.Enabled = false;
            btnDuplicatVocher.Enabled = true;
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            tabPage5.BackColor = System.Drawing.SystemColors.ButtonFace;
            chkTaxCol.Enabled = false;
            rdbLocal.Enabled = false;
            rdbImport.Enabled = false;
            btnTaxType.Enabled = false;
            rdbBarcodeQty.Enabled = false;
            rdbBarcodeValue.Enabled = false;
            txtSupCashAccID.Enabled = false;
            btnSearch10.Enabled = false;
            chkCashToCash.Enabled = false;
            btnGetPcName.Enabled = false;
            txtPcName.Enabled = false;
            txtSupCashDetales.Enabled = false;
            chkPcEqualPosNo.Enabled = false;
            btnSearch11.Enabled = false;
            btnSearch12.Enabled = false;
            txtCostAccID.Enabled = false;
            txtStockAccID.Enabled = false;
            txtCostDetales.Enabled = false;
            txtStockDetales.Enabled = false;
            rdbAvg.Enabled = false;
            rdbLastPrice.Enabled = false;
            rdbLIFO.Enabled = false;
            rdbFIFO.Enabled = false;
        }

        /// <summary>
        /// Puts the form in edit mode: en = 1, white backgrounds, editable fields and Save on,
        /// navigation, New, Edit, Delete, Search and Duplicate off. Edit sets mode 1 before calling
        /// it; New and Duplicate set mode 0 after it.
        /// </summary>
        private void write()
        {
            en = 1;
            this.BackColor = Color.White; //change form color to eny color form the tab
            txtRemarks.Enabled = true;
            txtPosition.Enabled = false;
            btnfirstest.Enabled = false;
            btnLastest.Enabled = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnSearch.Enabled = false;
            btnSave.Enabled = true;
            txtID.Enabled = true;
            txtCashID.Enabled = true;
            txtSalesID.Enabled = true;
            txtRSalesID.Enabled = true;
            txtDescounID.Enabled = true;
            txtCashCastID.Enabled = true;
            txtVisaID.Enabled = true;
            txtMasterID.Enabled = true;
            cmbDefultPrice.Enabled = true;
            btnSearch1.Enabled = true;
            btnSearch2.Enabled = true;
            btnSearch3.Enabled = true;
            btnSearch4.Enabled = true;
            btnSearch5.Enabled = true;
            btnSearch6.Enabled = true;
            btnSearch7.Enabled = true;
            btnSearchRpt.Enabled = true;
            btnRptPrinter.Enabled = true;
            txtCashDetles.Enabled = true;
            txtSalesDetles.Enabled = true;
            txtRSalesDetles.Enabled = true;
            txtDescoundetales.Enabled = true;
            txtCashCastDetles.Enabled = true;
            txtVisaDetles.Enabled = true;
            txtMasterDetles.Enabled = true;
            btnSearch8.Enabled = true;
            txtTaxID.Enabled = true;
            txtTaxName.Enabled = true;
            txtTaxPercent.Enabled = true;
            btnOrgin.Enabled = true;
            chkPriceIncTax.Enabled = true;
            txtTaxDetales.Enabled = true;
            chkMerageRows.Enabled = true;
            chkPnlPrd.Enabled = true;
            txtMaxDesc.Enabled = true;
            txtCardID.Enabled = true;
            txtBaksishID.Enabled = true;
            txtBaksishDetales.Enabled = true;
            btnSearch9.Enabled = true;
            txtSupCashAccID.Enabled = true;
            btnSearch10.Enabled = true;
            chkCashToCash.Enabled = true;
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage2.BackColor = System.Drawing.Color.White;
            tabPage3.BackColor = System.Drawing.Color.White;
            tabPage4.BackColor = System.Drawing.Color.White;
            tabPage5.BackColor = System.Drawing.Color.White;
            btnDuplicatVocher.Enabled = false;
            // Puts the caret in the POS number box, which is the first field Save checks.
            txtID.Focus();
            chkTaxCol.Enabled = true;
            rdbLocal.Enabled = true;
            rdbImport.Enabled = true;
            btnTaxType.Enabled = true;
            rdbBarcodeQty.Enabled = true;
            rdbBarcodeValue.Enabled = true;
            btnGetPcName.Enabled = true;
            txtPcName.Enabled = true;
            txtSupCashDetales.Enabled = true;
            chkPcEqualPosNo.Enabled = true;
            btnSearch11.Enabled = true;
            btnSearch12.Enabled = true;
            txtCostAccID.Enabled = true;
            txtStockAccID.Enabled = true;
            txtCostDetales.Enabled = true;
            txtStockDetales.Enabled = true;
            rdbAvg.Enabled = true;
            rdbLastPrice.Enabled = true;
            rdbLIFO.Enabled = true;
            rdbFIFO.Enabled = true;
        }

        #endregion//func read / write

        #region Botton Click
        // button edit
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // When column 4 of the current user's row converts to true, the user is refused with
            // the read-only message and the form stays in read mode. The same check guards New,
            // Delete and Duplicate.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;

                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // Marks the next save as an update of the card whose key is in txtCardID.
            mode = 1;
            write();
        }

        // btnSave
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only POS number stops the save. txtID_Leave has already
            // cleared any non-integer text, so this also catches invalid numbers.
            if (string.IsNullOrEmpty(txtID.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد رقم نقطة البيع\nThe POS number must be specified ";
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.ShowDialog();
                txtID.Focus();
                return;
            }

            if (mode == 1)
            {
                // For an update, check_PosCard_to_update receives both the POS number and the card
                // key. Any returned row blocks the save with the duplicate-number message and
                // returns focus to txtID.
                if (POS.check_PosCard_to_update(txtID.Text, txtCardID.Text).Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "رقم نقطة البيع موجود بالفعل\nPOS number already exists";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;

                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtID.Focus();
                    return;
                }
            }
            if (mode == 0)
            {
                // For an insert, only the POS number is checked. Any existing row with that number
                // blocks the save.
                if (POS.check_PosCard_to_update1(txtID.Text).Rows.Count > 0)
                {
                    frmOK.get_Ok.lblText.Text = "رقم نقطة البيع موجود بالفعل\nPOS number already exists";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;

                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtID.Focus();
                    return;
                }
            }

            // Writes one of the same two strings that SearchPosCard tests on column 15, so the
            // item-type radio round-trips.
            string ItemType = "";
            if (rdbLocal.Checked)
                ItemType = "سلعة";
            else
                ItemType = "خدمة";
            get_selected_rdb();
            // Both calls take the same argument list. The price name and its list index
            // (cmbDefultPrice.SelectedIndex as text) are passed separately, and so are the origin
            // key and the costing code.
            if (mode == 1)
                POS.Update_pos_card(txtCardID.Text.Trim(), txtID.Text.Trim(), cmbDefultPrice.Text,
                    lblPOSRpt.Text, lblRptPrinter.Text, txtRemarks.Text, cmbDefultPrice.SelectedIndex.ToString(), txtTaxPercent.Text,
                    txtTaxName.Text, chkPriceIncTax.Checked, Item_orgin, chkMerageRows.Checked, chkPnlPrd.Checked, txtMaxDesc.Text,
                    ItemType, btnTaxType.Text, chkTaxCol.Checked, rdbBarcodeQty.Checked, chkCashToCash.Checked, txtPcName.Text, chkPcEqualPosNo.Checked, selectCost);
            if (mode == 0)
            {
                POS.Add_pos_card(txtCardID.Text.Trim(), txtID.Text.Trim(), cmbDefultPrice.Text,
                    lblPOSRpt.Text, lblRptPrinter.Text, txtRemarks.Text, cmbDefultPrice.SelectedIndex.ToString(), txtTaxPercent.Text,
                    txtTaxName.Text, chkPriceIncTax.Checked, Item_orgin, chkMerageRows.Checked, chkPnlPrd.Checked, txtMaxDesc.Text,
                    ItemType, btnTaxType.Text, chkTaxCol.Checked, rdbBarcodeQty.Checked, chkCashToCash.Checked, txtPcName.Text, chkPcEqualPosNo.Checked, selectCost);
                POS.getPosAccID(txtCardID.Text);
            }
            // The twelve slots "0" to "11" are written in both modes, keyed by card ID, in the
            // order SearchPosCard reads them back. Empty ID boxes are passed as empty strings.
            POS.UpdatePosAccID(txtCardID.Text, txtCashID.Text, txtCashDetles.Text, "0");
            POS.UpdatePosAccID(txtCardID.Text, txtSalesID.Text, txtSalesDetles.Text, "1");
            POS.UpdatePosAccID(txtCardID.Text, txtRSalesID.Text, txtRSalesDetles.Text, "2");
            POS.UpdatePosAccID(txtCardID.Text, txtDescounID.Text, txtDescoundetales.Text, "3");
            POS.UpdatePosAccID(txtCardID.Text, txtCashCastID.Text, txtCashCastDetles.Text, "4");
            POS.UpdatePosAccID(txtCardID.Text, txtVisaID.Text, txtVisaDetles.Text, "5");
            POS.UpdatePosAccID(txtCardID.Text, txtMasterID.Text, txtMasterDetles.Text, "6");
            POS.UpdatePosAccID(txtCardID.Text, txtTaxID.Text, txtTaxDetales.Text, "7");
            POS.UpdatePosAccID(txtCardID.Text, txtBaksishID.Text, txtBaksishDetales.Text, "8");
            POS.UpdatePosAccID(txtCardID.Text, txtSupCashAccID.Text, txtSupCashDetales.Text, "9");
            POS.UpdatePosAccID(txtCardID.Text, txtCostAccID.Text, txtCostDetales.Text, "10");
            POS.UpdatePosAccID(txtCardID.Text, txtStockAccID.Text, txtStockDetales.Text, "11");
            // Reloads dt, returns to read mode and recomputes the navigation buttons from
            // txtPosition. For example, New on 5 cards set position 5 and the text "6". After the
            // save dt has 6 rows, so 6 < 6 keeps Next off, 6 > 1 turns Back on, and row 5 is
            // shown.
            call_load();
            read();
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
            btnBack.Enabled = false;
            btnfirstest.Enabled = false;
            if (txtPosition.Text == "0") txtPosition.Text = "1";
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
            SearchPosCard();

        }

        /// <summary>
        /// Runs after the form is first shown. When add is 1 it presses New again, after Load's own
        /// press.
        /// </summary>
        private void frmStdRecords_Shown(object sender, EventArgs e)
        {
            if (add == 1)
            {
                btnNew.PerformClick();
            }
        }

        /// <summary>
        /// Goes to row 0 and disables Back/First. txtPosition is "1" and position + 2 is 2, so the
        /// Next/Last test is always true and both are enabled.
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
                if (!(Convert.ToInt32(txtPosition.Text) > position + 2))
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
                SearchPosCard();
            }
            catch
            { }
        }
        /// <summary>
        /// Steps back one row and disables Back/First on reaching row 0. txtPosition equals
        /// position + 1, so it is never greater than position + 2, and Next/Last are always
        /// re-enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position -= 1;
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
                SearchPosCard();
            }
            catch
            { }
        }

        // btnposition goto record
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0)
                return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                // Anything at or below 1 is shown as "1", and Back/First are turned off.
                if (!(Convert.ToInt32(txtPosition.Text) > 1))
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
                // A number at or beyond the count is clamped to the last row, and Next/Last are
                // turned off. With 5 cards, entering 9 shows row 4 as "5".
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
                // The index is taken from the clamped text, so entering 0 leads to position 0.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                SearchPosCard();
            }
            catch
            { }
        }

        // btnNext position
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position += 1;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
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
                SearchPosCard();
                // A second guard after the display: if the shown number has gone past the row
                // count, Next/Last are turned off as well.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Jumps to the last row. With 5 rows position becomes 4: Back/First go on because 4 &gt;
        /// 0, and Next/Last go off because 4 &lt; 4 is false. An empty dt gives -1 and
        /// SearchPosCard returns without showing anything.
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
                if (!(position < dt.Rows.Count - 1))
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;

                }
                SearchPosCard();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            { }
        }

        // btnNew
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;

                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            txtRemarks.Clear();
            txtCashID.Clear();
            txtCashName.Clear();
            txtCashDetles.Clear();
            txtSalesID.Clear();
            txtSalesName.Clear();
            txtSalesDetles.Clear();
            txtRSalesID.Clear();
            txtRSalesName.Clear();
            txtRSalesDetles.Clear();
            txtDescounID.Clear();
            txtDescounName.Clear();
            txtDescoundetales.Clear();
            txtCashCastID.Clear();
            txtCashCastName.Clear();
            txtCashCastDetles.Clear();
            txtVisaID.Clear();
            txtVisaName.Clear();
            txtVisaDetles.Clear();
            txtMasterID.Clear();
            txtMasterName.Clear();
            txtMasterDetles.Clear();
            txtTaxID.Clear();
            txtTaxeAccName.Clear();
            txtTaxDetales.Clear();
            txtTaxName.Clear();
            txtTaxName.Clear();
            txtBaksishID.Clear();
            txtBaksishName.Clear();
            txtBaksishDetales.Clear();
            txtSupCashAccID.Clear();
            txtSupCashAccName.Clear();
            txtSupCashDetales.Clear();
            txtMaxDesc.Clear();
            txtPcName.Clear();
            txtCostAccID.Clear();
            txtStockAccID.Clear();
            txtCostDetales.Clear();
            txtStockDetales.Clear();
            txtCostAccName.Clear();
            txtStockAccName.Clear();
            // Row 0, column 0 of get_last_Pos_card_ID is used as the new ID. Copying it into
            // txtCardID gives the account slots a key before anything is saved.
            txtID.Text = POS.get_last_Pos_card_ID().Rows[0][0].ToString();
            // Counts the rows with a fresh query rather than dt. With 5 cards, position is 5 and
            // txtPosition shows "6", matching the row the card should take after Save reloads.
            position = POS.getPosCard().Rows.Count;
            txtCardID.Text = txtID.Text;
            txtPosition.Text = (position + 1).ToString();
            write();
            mode = 0;
        }
        // btnexit

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";

                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    call_load();
                    read();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    // After discarding, the last card is shown rather than the one being edited.
                    // With 5 cards that is position 4, shown as "5".
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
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
                    SearchPosCard();
                    en = 0;
                }
                else
                {
                }
            }
            else
                this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
           
        }

        // btnDelete
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;

                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (POS.ChkPosCardDelete(txtCardID.Text).Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر حذف نقطة لأنه يوجد فواتير مرتبطة بها\nA POS could not be deleted because there are invoices associated with it ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;

                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة المحددة ؟\nDo you really want to delete the selected card?";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;

            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                try
                {
                    POS.DeletePosCardDelete(Convert.ToString(txtCardID.Text));
                    // Steps back to the previous card before reloading. Deleting the first card
                    // leaves position at -1, so position is reset to 0 and the display is forced
                    // to "1". Edit/Delete are disabled once no card is left.
                    position -= 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (!(Convert.ToInt32(txtPosition.Text) > 0))
                    {
                        position = 0;
                        txtPosition.Text = "1";
                    }
                    // Only in insert mode is Back set again: on from position 1 upward, off at 0.
                    if (mode == 0)
                    {
                        if (position > 0) btnBack.Enabled = true;
                        if (position == 0) btnBack.Enabled = false;

                    }

                    // The reload leaves dt without the deleted card. If none are left, Edit and
                    // Delete are disabled and SearchPosCard shows nothing new.
                    call_load();
                    if (dt.Rows.Count == 0)
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                    SearchPosCard();
                }
                catch
                {
                }
            }
        }
        #endregion Botton Click

        #region closing & FormClosing & KeyPreview = true;

        /// <summary>
        /// Any close while en is 1, whether from the title bar or from Exit in read mode, needs a
        /// yes in the two-button dialog. Any other answer cancels the close; yes clears en so the
        /// prompt is not repeated.
        /// </summary>
        private void frmStdRecords_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (en == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    en = 0;
            }
        }

        #endregion//closing

        #region leave
        /// <summary>
        /// Clears the POS number unless it parses as an integer. Save's empty check then stops the
        /// save.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            chk_int(txtID);
        }
        /// <summary>
        /// int.TryParse with the current culture allows surrounding spaces and a sign. "12" is
        /// kept, while "12a", "1.5" and an empty box fail and are cleared (an empty box stays
        /// empty).
        /// </summary>
        private void chk_int(TextBox txt)
        {
            int x;
            bool res = int.TryParse(txt.Text, out x);
            if (!res)
                txt.Clear();
        }
        /// <summary>
        /// Same as chk_int but for decimals in the current culture. With a period as the decimal
        /// separator, "2.5" is kept and "abc" is cleared.
        /// </summary>
        private void chk_Dec(TextBox txt)
        {
            decimal x;
            bool res = decimal.TryParse(txt.Text, out x);
            if (!res)
                txt.Clear();
        }



        #region button search for account


        //search for account
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            if (txtCashID.Text != string.Empty)
                Settings.Default.AccID = txtCashID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCashID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCashName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtCashID.Focus();
            }

        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtSales pair (account slot 1).
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            if (txtSalesID.Text != string.Empty)
                Settings.Default.AccID = txtSalesID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtSalesID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtSalesName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtSalesID.Focus();
            }
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtRSales pair (account slot 2).
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            if (txtRSalesID.Text != string.Empty)
                Settings.Default.AccID = txtRSalesID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtRSalesID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtRSalesName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtRSalesID.Focus();
            }
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtDescoun pair (account slot 3).
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            if (txtDescounID.Text != string.Empty)
                Settings.Default.AccID = txtDescounID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtDescounID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtDescounName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtDescounID.Focus();
            }
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtCashCast pair (account slot 4).
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            if (txtCashCastID.Text != string.Empty)
                Settings.Default.AccID = txtCashCastID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCashCastID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCashCastName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtCashCastID.Focus();
            }
        }
        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtVisa pair (account slot 5).
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            if (txtVisaID.Text != string.Empty)
                Settings.Default.AccID = txtVisaID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtVisaID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtVisaName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtVisaID.Focus();
            }
        }
        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtMaster pair (account slot 6).
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            if (txtMasterID.Text != string.Empty)
                Settings.Default.AccID = txtMasterID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtMasterID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtMasterName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtMasterID.Focus();
            }
        }
        /// <summary>
        /// Opens a new report chooser and, if it reports select == 1, shows the chosen report's
        /// name. With no list item selected, ToString throws NullReferenceException, which is
        /// caught, and the label keeps its old text.
        /// </summary>
        private void btnSearchRpt_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog pr = new frmPrintDialog();
            pr.ShowDialog();
            try
            {
                if (pr.select == 1)
                    lblPOSRpt.Text = pr.lstARReports.SelectedItem.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Copies the chosen local printer's name into the label, which Save stores with the card.
        /// </summary>
        private void btnRptPrinter_Click(object sender, EventArgs e)
        {
            frmPosSelectPrinter pr = new frmPosSelectPrinter();
            pr.ShowDialog();
            if (pr.select == 1)
                lblRptPrinter.Text = pr.cboLocalPrinters.Text;
        }
        /// <summary>
        /// Column 0 of the picked row becomes Item_orgin, the key that Save stores. Column 1 is
        /// shown on the button only; SearchPosCard later sets the button text from column 10.
        /// </summary>
        private void btnOrgin_Click(object sender, EventArgs e)
        {
            frm_ItemOrigin frm = new frm_ItemOrigin();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                Item_orgin = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                btnOrgin.Text = frm.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
            }
        }
        /// <summary>
        /// Same flow as btnSearch1_Click, for the tax account pair (account slot 7), whose name box
        /// is txtTaxeAccName.
        /// </summary>
        private void btnSearch8_Click(object sender, EventArgs e)
        {
            if (txtTaxID.Text != string.Empty)
                Settings.Default.AccID = txtTaxID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtTaxID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtTaxeAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtTaxID.Focus();
            }
        }
        /// <summary>
        /// Only whole numbers pass: "15" stays, while "15.5" is cleared.
        /// </summary>
        private void txtTaxPercent_Leave(object sender, EventArgs e)
        {
            chk_int(txtTaxPercent);
        }
        #endregion//button for account

        #region leave and check text controll

        /// <summary>
        /// Clears both boxes when the typed ID matches no account. One or more matches leave the
        /// text as typed and do not refresh the name; getAccKey handles those cases when Enter is
        /// pressed.
        /// </summary>
        private void chkAccValid(TextBox AccID, TextBox AccName)
        {
            if (rec.Search_acc_name(AccID.Text).Rows.Count == 0)
            {
                AccID.Clear();
                AccName.Clear();
            }
        }
        /// <summary>
        /// Each ID box's Leave handler runs the same check with its own name box, so an unknown ID
        /// never stays behind when focus moves on.
        /// </summary>
        private void txtCashID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtCashID, txtCashName);
        }

        private void txtSalesID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtSalesID, txtSalesName);
        }

        private void txtRSalesID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtRSalesID, txtRSalesName);
        }

        private void txtDescounID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtDescounID,txtDescounName);
        }

        private void txtCashCastID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtCashCastID, txtCashCastName);
        }

        private void txtVisaID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtVisaID, txtVisaName);
        }

        private void txtMasterID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtMasterID, txtMasterName);
        }
        private void txtTaxID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtTaxID, txtTaxeAccName);
        }
        /// <summary>
        /// After the permission check and a confirmation, keeps every value of the card on screen,
        /// including the account boxes, but gives the form a new ID and position as New does. It
        /// then switches to edit mode as an insert, so saving creates a copy under the new key.
        /// </summary>
        private void btnDuplicatVocher_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;

                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة بطاقة نقطة بيع مماثلة ؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                txtID.Text = POS.get_last_Pos_card_ID().Rows[0][0].ToString();
                position = POS.getPosCard().Rows.Count;
                txtCardID.Text = txtID.Text;
                txtPosition.Text = (position + 1).ToString();
                write();
                mode = 0;
            }
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtBaksish pair (account slot 8).
        /// </summary>
        private void btnSearch9_Click(object sender, EventArgs e)
        {
            if (txtBaksishID.Text != string.Empty)
                Settings.Default.AccID = txtBaksishID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtBaksishID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtBaksishName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtBaksishID.Focus();
            }
        }

        private void txtBaksishID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtBaksishID, txtBaksishName);
        }
        /// <summary>
        /// The maximum discount must parse as a decimal, otherwise it is cleared when focus leaves.
        /// </summary>
        private void txtMaxDesc_Leave(object sender, EventArgs e)
        {
            chk_Dec(txtMaxDesc);
        }

        /// <summary>
        /// The tax-type dialog's first column becomes the button text, and that text is passed to
        /// Add/Update.
        /// </summary>
        private void btnTaxType_Click(object sender, EventArgs e)
        {
            frmTaxType frm = new frmTaxType();
            frm.ShowDialog();
            if (frm.select == 1)
                btnTaxType.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtSupCash pair (account slot 9).
        /// </summary>
        private void btnSearch10_Click(object sender, EventArgs e)
        {
            if (txtSupCashAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtSupCashAccID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtSupCashAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtSupCashAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtSupCashAccID.Focus();
            }
        }

        /// <summary>
        /// Fills the box with this computer's NetBIOS name from Environment.MachineName. Save
        /// stores it with the card.
        /// </summary>
        private void btnGetPcName_Click(object sender, EventArgs e)
        {
            txtPcName.Text = System.Environment.MachineName;
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtCost pair (account slot 10).
        /// </summary>
        private void btnSearch11_Click(object sender, EventArgs e)
        {
            if (txtCostAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtCostAccID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCostAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCostAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtCostAccID.Focus();
            }
        }

        /// <summary>
        /// Same flow as btnSearch1_Click, for the txtStock pair (account slot 11).
        /// </summary>
        private void btnSearch12_Click(object sender, EventArgs e)
        {
            if (txtStockAccID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtStockAccID.Text;
            ALTENIX.Properties.Settings.Default.Save();
            frmAccNameSearch.get_AccNameSearch.mode = 1;
            frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtStockAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtStockAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtStockAccID.Focus();
            }
        }

        /// <summary>
        /// Leave check for slot 9, with the same rule as chkAccValid.
        /// </summary>
        private void txtSupCashAccID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtSupCashAccID, txtSupCashAccName);
        }

        /// <summary>
        /// Leave check for slot 10.
        /// </summary>
        private void txtCostAccID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtCostAccID, txtCostAccName);
        }

        /// <summary>
        /// Leave check for slot 11.
        /// </summary>
        private void txtStockAccID_Leave(object sender, EventArgs e)
        {
            chkAccValid(txtStockAccID, txtStockAccName);
        }


        #endregion leave
    }
    #endregion
}
