/*
 * Runs the item card. The load reads all items into dt on a worker while the modal loading dialog
 * is up. The card shows row position of dt, and txtPosition holds position + 1. read and write
 * switch between browsing and editing through set_edit, and en records which one is on. mode tells
 * Save whether to add a row or update one. Save, Delete and Exit end the same way: they reload or
 * return to browsing, then place the card with go_to_code or set_nav, which also restores the
 * navigation buttons. Finally novigate_prd fills the fields, and any failure there is swallowed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The item card's loading, browse and edit modes and its record buttons (new, edit, save,
    /// delete, search, exit) and category keys, as on the sibling cards (frmPosCard,
    /// frmAssemblyKit): mode 0 saves a new item, mode 1 updates the shown one; en is 1 while
    /// editing.
    /// </summary>
    public partial class frmStockRecord : Form
    {
        /// <summary>
        /// The order matters here: call_load must fill dt before position is taken from its row
        /// count. set_nav then sets the navigation buttons, which read leaves as they were.
        /// </summary>
        private void frmStockRecord_Load(object sender, EventArgs e)
        {
            // KeyPreview routes key presses to the form's own key handlers before the focused
            // control gets them.
            KeyPreview = true;
            // The owner row's decimal pattern (column 19) formats the unit factors.
            Point_DT = gen.get_owner();
            call_load();
            // From the menu (mode 0) the card opens on the last item; a caller that set mode 1
            // has set position and txtPosition itself.
            if (mode == 0)
            {
                // With 12 items this gives position 11 and "12". With no items it gives position
                // -1 and "0", which set_nav turns into "1".
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            read();
            set_nav();
            // A failure while filling the fields is ignored so the card still opens.
            try { novigate_prd(); }
            catch { }
            // read re-enabled Edit, Delete and Duplicate through set_edit(false), so an empty list
            // turns them off again here.
            if (dt.Rows.Count == 0)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnDuplicatVocher.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the items (dt) and the category key captions on a worker while the loading
        /// dialog is up; ShowKeyNames closes the dialog.
        /// </summary>
        public void call_load()
        {
            // The worker only reads; every change to the form goes through Invoke onto the UI
            // thread. ShowDialog below keeps pumping messages, which lets that Invoke run while
            // call_load waits. That is why callers can use dt right after call_load returns.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += delegate
            {
                DataTable items = prd.novigate_prd();
                DataTable keys = str.get_key_name();
                Invoke(new MethodInvoker(delegate
                {
                    dt = items;
                    txtDgtValue1.Clear(); txtDgtValue2.Clear(); txtDgtValue3.Clear();
                    txtDgtValue4.Clear(); txtDgtValue5.Clear(); txtDgtValue6.Clear();
                    ShowKeyNames(keys);
                }));
            };
            worker.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }

        /// <summary>
        /// Navigation buttons for the shown position (txtPosition is position + 1).
        /// </summary>
        private void set_nav()
        {
            // An empty list leaves "0" (position -1). Showing "1" makes both tests false with 0
            // rows (1 < 0 and 1 > 1), so all four buttons are off.
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            int shown = Convert.ToInt32(txtPosition.Text);
            // With 5 rows: at 1 only the forward pair works, at 5 only the back pair, and at 3
            // both.
            btnNext.Enabled = btnLastest.Enabled = shown < dt.Rows.Count;
            btnBack.Enabled = btnfirstest.Enabled = shown > 1;
        }

        /// <summary>
        /// Shows the item with code ProductCode (the last one when it is not in dt).
        /// </summary>
        private void go_to_code(string ProductCode)
        {
            // The last row is the fallback for a missing or empty code. The loop doesn't stop at a
            // match, so a repeated code shows its last row. With no rows, position stays -1 and
            // set_nav shows 1.
            position = dt.Rows.Count - 1;
            for (int i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i][0].ToString() == ProductCode) position = i;
            txtPosition.Text = (position + 1).ToString();
            set_nav();
            try { novigate_prd(); }
            catch { }
        }

        /// <summary>
        /// The field pages take input only while editing (write); browsing (read) leaves the
        /// record buttons and navigation.
        /// </summary>
        private void read()
        {
            // en = 0 tells Exit to close the card instead of asking about unsaved edits.
            en = 0;
            set_edit(false);
        }

        private void write()
        {
            en = 1;
            set_edit(true);
            // Focus goes to the code box, the first field Save checks.
            txtProductCode.Focus();
        }

        /// <summary>
        /// Leaving edit mode doesn't turn navigation back on. Callers follow read() with set_nav,
        /// either directly or through go_to_code.
        /// </summary>
        private void set_edit(bool edit)
        {
            // Only these field pages are locked. The record buttons sit outside them and are
            // switched one by one below.
            foreach (TabPage page in new TabPage[] { tabPage1, tabPage2, tabPage7, tabPage6, tabPage3, tabPage4, tabPage8 })
            {
                page.Enabled = edit;
                page.BackColor = edit ? Color.White : SystemColors.ButtonFace;
            }
            BackColor = edit ? Color.White : SystemColors.ButtonFace;
            btnSave.Enabled = edit;
            // The position box is locked while editing so the shown row can't change under unsaved
            // input.
            txtPosition.Enabled = !edit;
            btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnSearch.Enabled = !edit;
            btnDuplicatVocher.Enabled = btnTransfer.Enabled = btnAccStatment.Enabled = !edit;
            if (edit) btnNext.Enabled = btnLastest.Enabled = btnBack.Enabled = btnfirstest.Enabled = false;
            // The unit factors take input only for related units (as their radio buttons set them).
            txtUnitVal12.Enabled = txtUnitVal22.Enabled = edit && rdb2UnitsRel.Checked;
            txtUnitVal23.Enabled = txtUnitVal33.Enabled = edit && rdb3UnitsRel.Checked;
        }

        /// <summary>
        /// Returns true, after telling the user, when column 4 of chech_admin_user's first row
        /// reads true; callers then just return. Convert.ToBoolean accepts only "True" or "False"
        /// text, in any case.
        /// </summary>
        private bool read_only_user()
        {
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString())) return false;
            message("خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator");
            return true;
        }

        /// <summary>
        /// Uses the shared frmOK dialog. The colours are set on every call because the dialog keeps
        /// whatever its last caller set.
        /// </summary>
        private void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (read_only_user()) return;
            // The item's own fields are cleared; the category keys, units, store, shelf and tax
            // type keep the previous item's choice as defaults, and the code is proposed from the
            // keys (AutoCoding).
            foreach (Control c in GetAll(this, typeof(TextBox)))
            {
                string name = c.Name;
                if (name.StartsWith("txtKey") || name.StartsWith("txtDgt") || name == "txtChar" || name.StartsWith("txtPriceName")) continue;
                ((TextBox)c).Clear();
            }
            foreach (Control c in GetAll(this, typeof(CheckBox))) ((CheckBox)c).Checked = false;
            lblPrdCod.Text = lblprdName.Text = "";
            lblBalance1.Text = lblBalance2.Text = lblBalance3.Text = "";
            lblBalance1.BackColor = lblBalance2.BackColor = lblBalance3.BackColor = Color.LightSteelBlue;
            // Defaults apply only when nothing is checked: one unit and local origin.
            if (!rdbOneUnit.Checked && !rdb2UnitsRel.Checked && !rdb3UnitsRel.Checked && !rdb2units.Checked && !rdb3units.Checked)
                rdbOneUnit.Checked = true;
            if (!rdbLocal.Checked && !rdbImport.Checked) rdbLocal.Checked = true;
            // New goes one past the last row: with 10 items, position becomes 10 and the box shows
            // 11. Navigation stays off because write follows.
            position = dt.Rows.Count;
            txtPosition.Text = (position + 1).ToString();
            write();
            // If AutoCoding fails, the code box stays empty and Save will ask for a code.
            try { AutoCoding(); }
            catch { }
            // mode 0 makes Save add a row instead of updating the one txtID held.
            mode = 0;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (read_only_user()) return;
            // mode 1 makes Save update the row whose id is in txtID. Code, name and barcode are
            // then tested against the other items only.
            mode = 1;
            write();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in this order and stop at the first failure, focusing its box: empty
            // code, empty name, then code, name and barcode clashes.
            if (txtProductCode.Text.Trim() == string.Empty)
            {
                message("يجب ادخال رمز المادة\nThe item code must be entered");
                txtProductCode.Focus();
                return;
            }
            if (txtProductName.Text.Trim() == string.Empty)
            {
                message("يجب ادخال اسم المادة\nThe item name must be entered");
                txtProductName.Focus();
                return;
            }
            // A new item may not repeat another item's code, name or barcode; an edited one is
            // compared with the other items only.
            bool codeUsed, nameUsed, barcodeUsed;
            if (mode == 1)
            {
                // Convert.ToInt32 needs txtID to hold the shown item's numeric id, as it does
                // after Edit on a loaded item.
                int id = Convert.ToInt32(txtID.Text);
                codeUsed = prd.check_prd_ID1(txtProductCode.Text.Trim(), id).Rows.Count > 0;
                nameUsed = prd.check_prd_name1(txtProductName.Text.Trim(), id).Rows.Count > 0;
                // An empty barcode is never checked, so any number of items may have none.
                barcodeUsed = txtParcode.Text.Trim() != string.Empty && prd.check_prd_BarCode1(txtParcode.Text.Trim(), id).Rows.Count > 0;
            }
            else
            {
                codeUsed = prd.check_prd_ID(txtProductCode.Text.Trim()).Rows.Count > 0;
                nameUsed = prd.check_prd_name(txtProductName.Text.Trim()).Rows.Count > 0;
                barcodeUsed = txtParcode.Text.Trim() != string.Empty && prd.check_prd_BarCode(txtParcode.Text.Trim()).Rows.Count > 0;
            }
            if (codeUsed)
            {
                message("رمز المادة موجود مسبقا\nThe item code already exists");
                txtProductCode.Focus();
                return;
            }
            if (nameUsed)
            {
                message("اسم المادة موجود مسبقا\nThe item name already exists");
                txtProductName.Focus();
                return;
            }
            if (barcodeUsed)
            {
                message("الباركود موجود مسبقا لمادة اخرى\nThe barcode already exists for another item");
                txtParcode.Focus();
                return;
            }

            set_rdb_checked();
            // Import saves as "2"; local, or neither, saves as "1".
            string origin = rdbImport.Checked ? "2" : "1";
            // Both calls take the same fields, except that update also gets txtID (after the
            // unit-2 prices) and txtCurrentPrdID (before the barcode).
            if (mode == 1)
                prd.updat_prd(txtProductCode.Text.Trim(), txtProductName.Text.Trim(), txtDes.Text, txtRemarks.Text,
                    btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text,
                    txtDgt1.Text, txtDgt2.Text, txtDgt3.Text, txtDgt4.Text, txtDgt5.Text, txtDgt6.Text,
                    btnUnit1.Text, btnUnit2.Text, txtUnitVal12.Text, txtUnitVal22.Text, pakegeIndex.ToString(),
                    txtPrice1Unit1.Text, txtPrice2Unit1.Text, txtPrice3Unit1.Text, txtPrice4Unit1.Text, txtPrice5Unit1.Text,
                    txtPrice1Unit2.Text, txtPrice2Unit2.Text, txtPrice3Unit2.Text, txtPrice4Unit2.Text, txtPrice5Unit2.Text,
                    txtID.Text, btnStor.Text, btnRak.Text, cmbType.Text, btnUnit3.Text, txtUnitVal23.Text, txtUnitVal33.Text, rdb,
                    txtPrice1Unit3.Text, txtPrice2Unit3.Text, txtPrice3Unit3.Text, txtPrice4Unit3.Text, txtPrice5Unit3.Text,
                    txtmin1.Text, txtmin2.Text, txtmin3.Text, txtmax1.Text, txtmax2.Text, txtmax3.Text,
                    chkWithOutTax.Checked, chkWithOutTax1.Checked, chkWithOutTax2.Checked, chkWithOutTax3.Checked, chkWithOutTax4.Checked,
                    btnTaxType.Text, origin, txtEnName.Text, txtCurrentPrdID.Text, txtParcode.Text.Trim(), txtSize.Text,
                    chkTaxProfitmargin.Checked, txtAccIDSales.Text, txtAccIDPurchas.Text, chkTaxZero.Checked,
                    txtLength.Text, txtWidth.Text, txtHeight.Text, txtweight.Text, txtArea.Text, txtVolume.Text,
                    txtAutoPrice1.Text, txtAutoPrice2.Text, txtAutoPrice3.Text, txtAutoPrice4.Text, txtAutoPrice5.Text,
                    txtTaxPercent.Text, chkTaxIncPrice.Checked, txtMatAccID.Text, txtGoodCostAccID.Text,
                    txtParcode1.Text, txtParcode2.Text, txtPartNumer.Text, chkQtyCom.Checked, txtComAmt.Text);
            else
                prd.add_product(txtProductCode.Text.Trim(), txtProductName.Text.Trim(), txtDes.Text, txtRemarks.Text,
                    btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text,
                    txtDgt1.Text, txtDgt2.Text, txtDgt3.Text, txtDgt4.Text, txtDgt5.Text, txtDgt6.Text,
                    btnUnit1.Text, btnUnit2.Text, txtUnitVal12.Text, txtUnitVal22.Text, pakegeIndex.ToString(),
                    txtPrice1Unit1.Text, txtPrice2Unit1.Text, txtPrice3Unit1.Text, txtPrice4Unit1.Text, txtPrice5Unit1.Text,
                    txtPrice1Unit2.Text, txtPrice2Unit2.Text, txtPrice3Unit2.Text, txtPrice4Unit2.Text, txtPrice5Unit2.Text,
                    btnStor.Text, btnRak.Text, cmbType.Text, btnUnit3.Text, txtUnitVal23.Text, txtUnitVal33.Text, rdb,
                    txtPrice1Unit3.Text, txtPrice2Unit3.Text, txtPrice3Unit3.Text, txtPrice4Unit3.Text, txtPrice5Unit3.Text,
                    txtmin1.Text, txtmin2.Text, txtmin3.Text, txtmax1.Text, txtmax2.Text, txtmax3.Text,
                    chkWithOutTax.Checked, chkWithOutTax1.Checked, chkWithOutTax2.Checked, chkWithOutTax3.Checked, chkWithOutTax4.Checked,
                    btnTaxType.Text, origin, txtEnName.Text, txtParcode.Text.Trim(), txtSize.Text,
                    chkTaxProfitmargin.Checked, txtAccIDSales.Text, txtAccIDPurchas.Text, chkTaxZero.Checked,
                    txtLength.Text, txtWidth.Text, txtHeight.Text, txtweight.Text, txtArea.Text, txtVolume.Text,
                    txtAutoPrice1.Text, txtAutoPrice2.Text, txtAutoPrice3.Text, txtAutoPrice4.Text, txtAutoPrice5.Text,
                    txtTaxPercent.Text, chkTaxIncPrice.Checked, txtMatAccID.Text, txtGoodCostAccID.Text,
                    txtParcode1.Text, txtParcode2.Text, txtPartNumer.Text, chkQtyCom.Checked, txtComAmt.Text);

            // The code is kept so go_to_code can find the saved row in the reloaded dt. If it
            // isn't there, the last item shows.
            string code = txtProductCode.Text.Trim();
            call_load();
            // read() must come before go_to_code, whose set_nav restores the navigation that
            // editing turned off.
            read();
            mode = 0;
            go_to_code(code);
            // Saving the first item into an empty list turns these buttons back on.
            btnEdit.Enabled = btnDelete.Enabled = btnDuplicatVocher.Enabled = dt.Rows.Count > 0;
            select = 1;
            // The cards the documents and the point of sale read (their tax rows too) take the item, as after a new account.
            gen.call_Load_card();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (read_only_user()) return;
            // An item that documents have moved cannot be deleted.
            if (prd.check_prd_delete(txtProductCode.Text).Rows.Count > 0)
            {
                message("لا يمكن حذف المادة لوجود حركات عليها\nThe item cannot be deleted because it has transactions");
                return;
            }
            // The shared frmTowBtn asks for confirmation. select 1 means yes; any other value
            // cancels the delete.
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف البطاقة المحددة ؟\nDo you really want to delete the selected card?";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;

            prd.delete_prd(txtProductCode.Text);
            call_load();
            // The card steps back to the previous item.
            position = Math.Min(position - 1, dt.Rows.Count - 1);
            if (position < 0 && dt.Rows.Count > 0) position = 0;
            txtPosition.Text = (position + 1).ToString();
            set_nav();
            try { novigate_prd(); }
            catch { }
            // set_nav covers only navigation, so the record buttons are turned off here when
            // nothing is left.
            if (dt.Rows.Count == 0)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnDuplicatVocher.Enabled = false;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // select is 1 only when an item was chosen. The first cell of its current row holds
            // the code, which is the same column go_to_code matches.
            frmPrdSearch.get_PrdSearch.ShowDialog();
            if (frmPrdSearch.get_PrdSearch.select == 1)
                go_to_code(frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// While editing, Exit (or Escape) asks, then drops the edits and shows the item again;
        /// otherwise it closes the card.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (en != 1)
            {
                Close();
                return;
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // Edits are dropped by showing the item again by its code in txtCurrentPrdID. If New
            // cleared that box with the other text boxes, no row matches and the last item shows.
            read();
            mode = 0;
            go_to_code(txtCurrentPrdID.Text);
        }

        /// <summary>
        /// Picks the item's category of key n (the list of key n can be edited there too).
        /// </summary>
        private void pick_key(string n, Label caption, Button key)
        {
            // A new frmKeyCat opens each time, while its caption and key number are set through
            // frmKeyCat.get_key. The key button takes the first cell only when select is 1 and a
            // row is current; otherwise it keeps its text.
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += caption.Text;
            frmKeyCat.get_key.keyNo = n;
            frm.ShowDialog();
            if (frm.select == 1 && frm.dataGridView1.CurrentRow != null)
                key.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
        }

        /// <summary>
        /// Each key button passes its number as text, its caption label and itself.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e) { pick_key("1", lblKey1, btnKey1); }
        private void btnKey2_Click(object sender, EventArgs e) { pick_key("2", lblKey2, btnKey2); }
        private void btnKey3_Click(object sender, EventArgs e) { pick_key("3", lblKey3, btnKey3); }
        private void btnKey4_Click(object sender, EventArgs e) { pick_key("4", lblKey4, btnKey4); }
        private void btnKey5_Click(object sender, EventArgs e) { pick_key("5", lblKey5, btnKey5); }
    }
}
