/*
 * Saves a project card from this form and, for a new project, can build the project's accounts in
 * the chart of accounts. btnSave_Click checks the names, then inserts or updates the project row
 * and fifteen account links numbered "1" to "15" through prj. After the user confirms, it runs the
 * account builders picked by chk1 to chk9. Add_Acc_Prj and Add_hajzAcc each take a parent account
 * from a text box, derive the next child number, create the account with the parent's settings and
 * repoint a project link with Update_PrjAcc. btnNew_Click and btnEdit_Click set mode (0 add, 1
 * edit), which save reads to choose insert or update.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    public partial class frmAddNewPrjGen : Form
    {
        /// <summary>
        /// Creates one detail account under the account typed in txtMainPrjAccID2, named from the
        /// Arabic and English project names. It then points the project's link kind "3" at it. Save
        /// has already written that link from txtPrjAccID8.
        /// </summary>
        private void Add_hajzAcc()
        {
            // r serves all settings lookups and inserts, while the rec field is used here only to
            // check that the parent ID exists.
            ALTENIX.BL.records r = new ALTENIX.BL.records();
            string parent;
            string child1 = "";

            // If the ID matches no account, a message is shown and then the account search in mode
            // 2. When select is 1, the picked row's first two cells fill the ID and name. The
            // check is repeated after the dialog, so a cancelled or still invalid pick returns
            // before anything is created.
            if (rec.Search_acc_name(txtMainPrjAccID2.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب  حجوزات حسن التنفيذ الرئيسي غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

                frmAccNameSearch f = new frmAccNameSearch();
                f.mode = 2;
                f.ShowDialog();
                if (f.select == 1)
                {
                    txtMainPrjAccID2.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName2.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                if (rec.Search_acc_name(txtMainPrjAccID2.Text).Rows.Count == 0) return;
            }

            parent = txtMainPrjAccID2.Text;
            // The same settings row is read four times. Columns 3, 2, 1 and 10 give nature, sort,
            // account type and sign, which the new child copies. An empty result would throw here,
            // outside the try below, and btnSave_Click's catch would then show its incomplete-data
            // message.
            string nature = r.get_record_setting(txtMainPrjAccID2.Text).Rows[0][3].ToString();
            string sort = r.get_record_setting(txtMainPrjAccID2.Text).Rows[0][2].ToString();
            string acc_type = r.get_record_setting(txtMainPrjAccID2.Text).Rows[0][1].ToString();
            string sing = r.get_record_setting(txtMainPrjAccID2.Text).Rows[0][10].ToString();

            try
            {
                // Next child number: check_Parent says whether the parent's root already has
                // children, and check_Parent1's first cell is the last child. With no children the
                // number is the parent ID plus "001" (1201 gives 1201001). Otherwise it is the
                // last child plus one (1201004 gives 1201005). lastChild is read before either
                // test, so an empty check_Parent1 result ends up in the catch.
                string root = r.search_acc_root(parent).Rows[0][0].ToString();

                string lastChild = r.check_Parent1(root).Rows[0][0].ToString();
                if (r.check_Parent(root).Rows.Count == 0) child1 = parent + "001";
                if (r.check_Parent(root).Rows.Count > 0) child1 = Convert.ToString(Convert.ToDecimal(lastChild) + 1);

            }
            catch
            {
                // Any lookup or conversion failure leaves the method without adding an account or
                // changing a link.
                return;
            }


            // The account row must exist before Update_add_record writes its settings. Only then
            // is link kind "3" moved to the new number.
            r.add_new_acc(child1, "حجوزات حسن التنفيذ " + txtPrjName.Text, "حساب تفصيلي", txtMainPrjAccID2.Text, "Well-executed reservations " + txtEnName.Text);
            r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, child1, sing);
            prj.Update_PrjAcc(child1, txtPrjName.Text, "3");
        }

        /// <summary>
        /// Builds the project's account under txtMainPrjAccID1. With rdbOnlyOne checked, it creates
        /// one detail account, links it as kind "14" and stops. Otherwise it creates a main general
        /// account and, under it, detail accounts chosen by rdbIrad (revenue, expense) or rdbDesgin
        /// (design, supervision, tender fee, other revenue, expenses).
        /// </summary>
        private void Add_Acc_Prj()
        {
            ALTENIX.BL.records r = new ALTENIX.BL.records();

            // parent/child1 is the first level under the chosen account. parent1/child11 is the
            // second level, built under child1.
            string parent;
            string child1 = "";
            string parent1;
            string child11 = "";

            // Same validate-or-pick flow as Add_hajzAcc, using the projects parent fields.
            if (rec.Search_acc_name(txtMainPrjAccID1.Text).Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "حساب المشاريع الرئيسي غير صالح يرجى التحديد من القائمة التالية ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                frmAccNameSearch f = new frmAccNameSearch();
                f.mode = 2;
                f.ShowDialog();
                if (f.select == 1)
                {
                    txtMainPrjAccID1.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtMainPrjAccName1.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                }
                if (rec.Search_acc_name(txtMainPrjAccID1.Text).Rows.Count == 0) return;
            }

            parent = txtMainPrjAccID1.Text;
            string nature = r.get_record_setting(txtMainPrjAccID1.Text).Rows[0][3].ToString();
            string sort = r.get_record_setting(txtMainPrjAccID1.Text).Rows[0][2].ToString();
            string acc_type = r.get_record_setting(txtMainPrjAccID1.Text).Rows[0][1].ToString();
            string sing = r.get_record_setting(txtMainPrjAccID1.Text).Rows[0][10].ToString();

            // Same numbering rule as Add_hajzAcc: parent plus "001" when the root has no children,
            // otherwise the last child plus one.
            try
            {
                string root = r.search_acc_root(parent).Rows[0][0].ToString();

                string lastChild = r.check_Parent1(root).Rows[0][0].ToString();
                if (r.check_Parent(root).Rows.Count == 0) child1 = parent + "001";
                if (r.check_Parent(root).Rows.Count > 0) child1 = Convert.ToString(Convert.ToDecimal(lastChild) + 1);

            }
            catch
            {
                return;
            }

            // Both branches turn an empty nature into "0" before writing settings. Only the
            // main-account branch goes on to the second level.
            if (rdbOnlyOne.Checked == false)
            {
                r.add_new_acc(child1, txtPrjName.Text, "حساب عام رئيسي", parent, txtEnName.Text);
                if (nature == string.Empty) nature = "0";
                r.Update_add_record("حساب عام رئيسي", nature, sort, acc_type, child1, sing);
            }
            else
            {
                r.add_new_acc(child1, txtPrjName.Text, "حساب تفصيلي", parent, txtEnName.Text);
                if (nature == string.Empty) nature = "0";
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, child1, sing);
                prj.Update_PrjAcc(child1, txtPrjName.Text, "14");
                return;
            }



            // The account just created becomes the parent for the second level. If it has no
            // children yet, 1201005 gives child11 1201005001.
            parent1 = child1;
            try
            {
                string root1 = r.search_acc_root(parent1).Rows[0][0].ToString();

                string lastChild = r.check_Parent1(root1).Rows[0][0].ToString();
                if (r.check_Parent(root1).Rows.Count == 0) child11 = parent1 + "001";
                if (r.check_Parent(root1).Rows.Count > 0) child11 = Convert.ToString(Convert.ToDecimal(lastChild) + 1);

            }
            catch
            {
                return;
            }


            // rdbIrad creates the revenue account at child11, and the expense account is added at
            // child11 + 1 below.
            if (rdbIrad.Checked == true)
            {
                r.add_new_acc(child11, "ايرادات " + txtPrjName.Text, "حساب تفصيلي", parent1, "Revenue " + txtEnName.Text);

            }
            // The extra accounts are numbered by adding 1 to 3 to child11 as a decimal, so
            // 1201005001 yields 1201005002 to 1201005004. The expense account then takes child11 +
            // 4.
            if (rdbDesgin.Checked == true)
            {
                r.add_new_acc(child11, "ايرادات تصميم " + txtPrjName.Text, "حساب تفصيلي", parent1, "Design Revenue " + txtEnName.Text);
                r.add_new_acc(Convert.ToDecimal(child11) + 1 + "", "ايرادات اشراف " + txtPrjName.Text, "حساب تفصيلي", parent1, "Supervision revenue " + txtEnName.Text);
                r.add_new_acc((Convert.ToDecimal(child11) + 2) + "", "ايرادات رسوم المناقصة " + txtPrjName.Text, "حساب تفصيلي", parent1, "Tender Fee Revenue " + txtEnName.Text);
                r.add_new_acc((Convert.ToDecimal(child11) + 3) + "", "ايرادات أخرى " + txtPrjName.Text, "حساب تفصيلي", parent1, "Other Revenue " + txtEnName.Text);
            }


            // The expense number depends on the option: +1 after one revenue account, +4 after the
            // four design-option accounts.
            if (rdbIrad.Checked == true) r.add_new_acc(Convert.ToDecimal(child11) + 1 + "", "مصاريف " + txtPrjName.Text, "حساب تفصيلي", parent1, "Expense " + txtEnName.Text);
            if (rdbDesgin.Checked == true) r.add_new_acc((Convert.ToDecimal(child11) + 4) + "", "مصاريف " + txtPrjName.Text, "حساب تفصيلي", parent1, "Expenses " + txtEnName.Text);
            if (nature == string.Empty) nature = "0";
            // A settings row is written for each number created above, each copying the
            // first-level parent's nature, sort, type and sign.
            if (rdbIrad.Checked == true)
            {
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, child11, sing);
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, Convert.ToDecimal(child11) + 1 + "", sing);
            }
            if (rdbDesgin.Checked == true)
            {
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, child11, sing);
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, Convert.ToDecimal(child11) + 1 + "", sing);
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, Convert.ToDecimal(child11) + 2 + "", sing);
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, Convert.ToDecimal(child11) + 3 + "", sing);
                r.Update_add_record("حساب تفصيلي", nature, sort, acc_type, Convert.ToDecimal(child11) + 4 + "", sing);

            }
            // Link kinds are set per option: rdbIrad maps revenue to "1" and expense to "2".
            // rdbDesgin maps design to "5", supervision to "6", tender fee to "11", other revenue
            // to "12" and expenses to "2".
            if (rdbIrad.Checked == true)
            {
                prj.Update_PrjAcc(child11, txtPrjName.Text, "1");
                prj.Update_PrjAcc(Convert.ToDecimal(child11) + 1 + "", txtPrjName.Text, "2");
            }
            if (rdbDesgin.Checked == true)
            {
                prj.Update_PrjAcc(child11, txtPrjName.Text, "5");
                prj.Update_PrjAcc(Convert.ToDecimal(child11) + 1 + "", txtPrjName.Text, "6");
                prj.Update_PrjAcc((Convert.ToDecimal(child11) + 2) + "", txtPrjName.Text, "11");
                prj.Update_PrjAcc((Convert.ToDecimal(child11) + 3) + "", txtPrjName.Text, "12");
                prj.Update_PrjAcc((Convert.ToDecimal(child11) + 4) + "", txtPrjName.Text, "2");
            }


        }
        /// <summary>
        /// Checks the card, writes it, switches the form back to viewing state, recomputes the
        /// navigation buttons and reloads the data.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save is refused with a message when don.Cont() and don.Salary() both return false
            // and the first cell of getPRJIDCount is above 5.
            if (don.Cont() == false && don.Salary() == false)
                if (Convert.ToInt32(don.getPRJIDCount().Rows[0][0]) > 5)
                {
                    frmOK.get_Ok.lblText.Text = "عدد المشاريع تجاوز الحد المسموح به بالنسخة التجريبية";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

            // A blank or whitespace-only project name stops the save and returns focus to the name
            // box.
            if (string.IsNullOrEmpty(txtPrjName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المشروع ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtPrjName.Focus();
                return;
            }

            Cursor.Current = Cursors.WaitCursor; 
            // Duplicate-name check. In edit mode (1) the current ID from txtPrjIID is passed along
            // with the name; in add mode (0) only the name is passed. Any exception here, such as
            // a non-numeric txtPrjIID, is swallowed and the save goes on.
            try
            {
                if (mode == 1)
                {

                    if (prj.check_prjID_to_update(txtPrjName.Text, Convert.ToInt32(txtPrjIID.Text)).Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "اسم المشروع موجود بالفعل" + "\n" + "Project name already exists";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtPrjName.Focus();
                        return;
                    }
                }
                if (mode == 0)
                {
                    if (prj.check_prjID_to_update1(txtPrjName.Text).Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "اسم المشروع موجود بالفعل" + "\n" + "Project name already exists";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtPrjName.Focus();
                        return;
                    }
                }
            }
            catch
            { }
            // Same check for the foreign name. It runs before a blank foreign name is filled from
            // the project name further down.
            try
            {
                if (mode == 1)
                {
                    if (prj.check_prjIDForgin_to_update(txtEnName.Text, Convert.ToInt32(txtPrjIID.Text)).Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "اسم المشروع الاجنبي موجود بالفعل" + "\n" + "The foreign project name already exists";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtEnName.Focus();
                        return;
                    }
                }
                if (mode == 0)
                {
                    if (prj.check_prjIDForgin_to_update1(txtEnName.Text).Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "اسم المشروع الاجنبي موجود بالفعل" + "\n" + "The foreign project name already exists";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        txtEnName.Focus();
                        return;
                    }
                }
            }
            catch
            { }
            // The form switches to viewing state before the database writes. If those writes fail,
            // the catch below returns with the controls already locked and mode unchanged.
            this.BackColor = SystemColors.ButtonFace;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage2.BackColor = SystemColors.ButtonFace;

            btnSearchAcc20.Enabled = false;
            txtPrjAccID1.Enabled = false;
            btnSearchAcc17.Enabled = false;
            btnSearchAcc18.Enabled = false;
            txtPrjAccID5.Enabled = false;
            txtPrjAccID6.Enabled = false;
            btnSearchAcc19.Enabled = false;
            txtPrjAccID11.Enabled = false;


            btnAddAttach.Enabled = true;

            btnSearchAcc.Enabled = false;
            btnSearchAcc1.Enabled = false;
            txtPrjAccID2.Enabled = false;
            txtPrjAccID7.Enabled = false;
            btnSearchAcc5.Enabled = false;
            btnSearchAcc6.Enabled = false;
            btnSearchAcc7.Enabled = false;
            btnSearchAcc8.Enabled = false;
            btnSearchAcc9.Enabled = false;
            btnSearchAcc16.Enabled = false;
            txtPrjAccID3.Enabled = false;
            txtPrjAccID4.Enabled = false;
            txtPrjAccID10.Enabled = false;
            txtPrjAccID12.Enabled = false;
            txtPrjAccID13.Enabled = false;
            txtPrjAccID14.Enabled = false;
            btnSearchAcc2.Enabled = false;
            btnSearchAcc3.Enabled = false;
            txtPrjAccID8.Enabled = false;
            txtPrjAccID9.Enabled = false;
            txtStageNo.Enabled = false;
            txtPrevPrec.Enabled = false;

            // en = 0 marks the form as not editing. btnSave is disabled, so another save needs New
            // or Edit first.
            en = 0;
            Disable_control();
            btnNew.Enabled = true;
            btnEdit.Enabled = true;
            btnSearch.Enabled = true;
            btnDelete.Enabled = true;
            btnSave.Enabled = false;
            txtPosition.Enabled = true;
            txtPrjAccID15.Enabled = false;
            btnSearchAcc26.Enabled = false;
            // An empty value is stored as "0".
            if (txtValue.Text == string.Empty)
                txtValue.Text = "0";

            // With no status chosen, the default is the "finished" item in the current interface
            // language.
            if (ALTENIX.Properties.Settings.Default.language == "ar")
            {

                if (cmbStat.Text == string.Empty)
                    cmbStat.Text = "منتهي";

            }
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                if (cmbStat.Text == string.Empty)
                    cmbStat.Text = "Finished";

            }

            // The status is stored in Arabic. In English the two known items are mapped, and any
            // other text leaves cmbStat1 empty. In Arabic the combo text passes through as is.
            string cmbStat1 = "";
            if (ALTENIX.Properties.Settings.Default.language == "en")
            {
                if (cmbStat.Text == "In progress") cmbStat1 = "قيد العمل";
                if (cmbStat.Text == "Finished") cmbStat1 = "منتهي";
            }
            if (ALTENIX.Properties.Settings.Default.language == "ar") cmbStat1 = cmbStat.Text;

            // A blank foreign name takes the project name.
            if (string.IsNullOrEmpty(txtEnName.Text.Trim()))
                txtEnName.Text = txtPrjName.Text;


            try
            {
                // Insert path: the project row goes in first, then fifteen link rows keyed by
                // project name and kind number. Text boxes map to kinds out of order, e.g.
                // txtPrjAccID8 is kind "3" and txtPrjAccID1 is kind "14".
                if (mode == 0)
                {
                    prj.add_new_prj_gen(txtPrjName.Text.Trim(), txtOwner.Text, dtpStart.Value, dtpEnd.Value, txtValue.Text, "0", "0", txtPrjManeger.Text, txtAddress.Text, txtEng.Text, txtForman.Text, txtConst.Text, cmbStat1, txtRemarks.Text, txtNo.Text, txtEnName.Text.Trim(),txtAdvPayment.Text,txtStageNo.Text ,txtPrevPrec.Text , prjAsmID );

                    prj.Add_PrjAcc(txtPrjAccID2.Text, txtPrjName.Text, "1");
                    prj.Add_PrjAcc(txtPrjAccID7.Text, txtPrjName.Text, "2");
                    prj.Add_PrjAcc(txtPrjAccID8.Text, txtPrjName.Text, "3");
                    prj.Add_PrjAcc(txtPrjAccID9.Text, txtPrjName.Text, "4");
                    prj.Add_PrjAcc(txtPrjAccID3.Text, txtPrjName.Text, "5");
                    prj.Add_PrjAcc(txtPrjAccID4.Text, txtPrjName.Text, "6");
                    prj.Add_PrjAcc(txtPrjAccID10.Text, txtPrjName.Text, "7");
                    prj.Add_PrjAcc(txtPrjAccID12.Text, txtPrjName.Text, "8");
                    prj.Add_PrjAcc(txtPrjAccID13.Text, txtPrjName.Text, "9");
                    prj.Add_PrjAcc(txtPrjAccID14.Text, txtPrjName.Text, "10");
                    prj.Add_PrjAcc(txtPrjAccID5.Text, txtPrjName.Text, "11");
                    prj.Add_PrjAcc(txtPrjAccID6.Text, txtPrjName.Text, "12");
                    prj.Add_PrjAcc(txtPrjAccID11.Text, txtPrjName.Text, "13");
                    prj.Add_PrjAcc(txtPrjAccID1.Text, txtPrjName.Text, "14");
                    prj.Add_PrjAcc(txtPrjAccID15.Text, txtPrjName.Text, "15");



                    // On confirmation the builders run in checkbox order. Add_Acc_Prj and
                    // Add_hajzAcc repoint links with Update_PrjAcc, so the Add_PrjAcc rows above
                    // must be written first.
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد أن أضيف بطاقات المالية الى شجرة الحسابات الخاصة بهذا المشروع ؟";
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();

                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        if (chk1.Checked == true) Add_Acc_Prj();
                        if (chk2.Checked == true) Add_hajzAcc();
                        if (chk3.Checked == true) Add_AdvancePaymentAcc();
                        if (chk4.Checked == true) Add_IradatMosahka();
                        if (chk5.Checked == true) Add_kafalatHosnTanfith();
                        if (chk6.Checked == true) Add_kafalatAldafaAlmokadma();
                        if (chk7.Checked == true) Add_IzaltAnkad();
                        if (chk8.Checked == true) Add_OwnerDebitor();
                        if (chk9.Checked == true) Add_mokhasa_Tax();
                    }
                }
                else
                {
                    // Update path: the current names from txtCurrentPrj and txtCurrentPrjEn go
                    // along with the ID. txtPrjIID is then refreshed from column 5 of
                    // get__prj_gen_edit, and AddPrjAccUpdate runs before each of the fifteen link
                    // kinds is updated.
                    prj.update_prj(txtPrjName.Text.Trim(), txtOwner.Text, dtpStart.Value, dtpEnd.Value, txtValue.Text, Convert.ToInt32(txtPrjIID.Text), "0", "0", txtPrjManeger.Text, txtAddress.Text, txtEng.Text, txtForman.Text, txtConst.Text, cmbStat1, txtRemarks.Text, txtCurrentPrj.Text, txtNo.Text, txtEnName.Text.Trim(),txtAdvPayment.Text,txtStageNo.Text,txtPrevPrec.Text,txtCurrentPrjEn.Text, prjAsmID);
                    txtPrjIID.Text = prj.get__prj_gen_edit(txtPrjName.Text).Rows[0][5].ToString();
                    prj.AddPrjAccUpdate(txtPrjName.Text);

                    prj.Update_PrjAcc(txtPrjAccID2.Text, txtPrjName.Text, "1");
                    prj.Update_PrjAcc(txtPrjAccID7.Text, txtPrjName.Text, "2");
                    prj.Update_PrjAcc(txtPrjAccID8.Text, txtPrjName.Text, "3");
                    prj.Update_PrjAcc(txtPrjAccID9.Text, txtPrjName.Text, "4");
                    prj.Update_PrjAcc(txtPrjAccID3.Text, txtPrjName.Text, "5");
                    prj.Update_PrjAcc(txtPrjAccID4.Text, txtPrjName.Text, "6");
                    prj.Update_PrjAcc(txtPrjAccID10.Text, txtPrjName.Text, "7");
                    prj.Update_PrjAcc(txtPrjAccID12.Text, txtPrjName.Text, "8");
                    prj.Update_PrjAcc(txtPrjAccID13.Text, txtPrjName.Text, "9");
                    prj.Update_PrjAcc(txtPrjAccID14.Text, txtPrjName.Text, "10");
                    prj.Update_PrjAcc(txtPrjAccID5.Text, txtPrjName.Text, "11");
                    prj.Update_PrjAcc(txtPrjAccID6.Text, txtPrjName.Text, "12");
                    prj.Update_PrjAcc(txtPrjAccID11.Text, txtPrjName.Text, "13");
                    prj.Update_PrjAcc(txtPrjAccID1.Text, txtPrjName.Text, "14");
                    prj.Update_PrjAcc(txtPrjAccID15.Text, txtPrjName.Text, "15");
           
                }
            }
            catch
            {
                // Any exception in the insert or update block shows the incomplete-data message
                // and skips the reload below.
                frmOK.get_Ok.lblText.Text = "بيانات بطاقة المشروع غير مكتملة , تعذر الحفظ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            if (mode == 0)
            {
                // After an insert, position points at the last row of get_all_prj_gen and
                // txtPosition shows it 1-based: 8 projects give position 7 and "8".
                position = prj.get_all_prj_gen().Rows.Count - 1;

                txtPosition.Text = (position + 1).ToString();


            }
            // Back and First turn on when not at the first row. Next and Last turn off at the last
            // index or when the shown position is past the row count.
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (!(position < prj.get_all_prj_gen().Rows.Count - 1))
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }

            if (Convert.ToInt32(txtPosition.Text) > prj.get_all_prj_gen().Rows.Count)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            // A first-row position turns Back and First off, and a shown position below the count
            // turns Next and Last back on. Conversion errors are ignored.
            try
            {
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) < prj.get_all_prj_gen().Rows.Count)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }
            }
            catch
            { }
            // select = 1 tells the opener a save happened, and mode = 1 makes the next save an
            // update. When add is 1 the form closes.
            call_load();
            search_prj();
            select = 1;

            mode = 1;
            if (add == 1) this.Close();
        }

        /// <summary>
        /// Starts a new card. Column 4 of chech_admin_user for the current user is parsed as a
        /// boolean, and true blocks the action as read-only.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(g.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // mode 0 makes the next save an insert. The white background marks editing, and
            // attachments stay off until the card is saved.
            en = 1;
            mode = 0;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;

            btnAddAttach.Enabled = false;

            btnSearchAcc.Enabled = true;
            btnSearchAcc1.Enabled = true;
            btnSearchAcc2.Enabled = true;
            btnSearchAcc3.Enabled = true;
            btnSearchAcc17.Enabled = true;
            btnSearchAcc18.Enabled = true;
            btnSearchAcc20.Enabled = true;
            txtPrjAccID1.Enabled = true;
            txtPrjAccID5.Enabled = true;
            txtPrjAccID6.Enabled = true;

            btnSearchAcc5.Enabled = true;
            btnSearchAcc6.Enabled = true;
            btnSearchAcc7.Enabled = true;
            btnSearchAcc8.Enabled = true;
            btnSearchAcc9.Enabled = true;
            txtPrjAccID2.Enabled = true;
            txtPrjAccID7.Enabled = true;
            txtPrjAccID8.Enabled = true;
            txtPrjAccID9.Enabled = true;
            txtPrjAccID3.Enabled = true;
            txtPrjAccID4.Enabled = true;
            txtPrjAccID10.Enabled = true;
            txtPrjAccID12.Enabled = true;
            txtPrjAccID13.Enabled = true;
            btnSearchAcc19.Enabled = true;
            txtPrjAccID11.Enabled = true;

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
            txtStageNo.Enabled = true;
            txtPrevPrec.Enabled = true;
            txtPrjAccID15.Enabled = true;
            btnSearchAcc26.Enabled = true;

            // Fields are enabled, then cleared, so the new card starts empty with focus on the
            // name.
            Enable_control();
            clear_txt();
            txtPrjName.Focus();
        }

        /// <summary>
        /// Starts editing the shown card with the same read-only check as btnNew_Click. mode 1
        /// makes save update by txtPrjIID, and fields are not cleared.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen g = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(g.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام"  + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            tabPage2.BackColor = Color.White;

            btnAddAttach.Enabled = false;

            en = 1;
            mode = 1;
            btnSearchAcc.Enabled = true;
            btnSearchAcc1.Enabled = true;
            txtPrjAccID2.Enabled = true;
            txtPrjAccID7.Enabled = true;
            txtStageNo.Enabled = true;
            txtPrevPrec.Enabled = true;
            btnSearchAcc2.Enabled = true;
            btnSearchAcc3.Enabled = true;

            btnSearchAcc20.Enabled = true;
            txtPrjAccID1.Enabled = true;

            btnSearchAcc5.Enabled = true;
            btnSearchAcc6.Enabled = true;
            btnSearchAcc7.Enabled = true;
            btnSearchAcc8.Enabled = true;
            btnSearchAcc9.Enabled = true;
            btnSearchAcc16.Enabled = true;
            btnSearchAcc17.Enabled = true;
            btnSearchAcc18.Enabled = true;
            txtPrjAccID5.Enabled = true;
            txtPrjAccID6.Enabled = true;

            txtPrjAccID8.Enabled = true;
            txtPrjAccID9.Enabled = true;

            btnSearchAcc19.Enabled = true;
            txtPrjAccID11.Enabled = true;

            txtPrjAccID3.Enabled = true;
            txtPrjAccID4.Enabled = true;
            txtPrjAccID10.Enabled = true;
            txtPrjAccID12.Enabled = true;
            txtPrjAccID13.Enabled = true;
            // txtPrjAccID14 and btnSearchAcc16 are enabled here, while btnNew_Click leaves them as
            // they were.
            txtPrjAccID14.Enabled = true;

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
            txtPrjAccID15.Enabled = true;
            btnSearchAcc26.Enabled = true;

            Enable_control();
            txtPrjName.Focus();
        }

        /// <summary>
        /// Opens project search with its New and Edit buttons hidden, then restores them after the
        /// dialog closes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmPrjGenSearch f = new frmPrjGenSearch();
            f.btnEdit.Visible = false;
            f.btnNew.Visible = false;
            f.ShowDialog();
            try
            {
                // Column 1 of searach_Prj_by_ID is the 1-based position shown in txtPosition, and
                // position is kept 0-based: a value of 3 gives position 2. Navigation is then
                // recomputed as in save, but against dt's row count.
                if (f.select == 1)
                {
                    txtPosition.Text = prj.searach_Prj_by_ID(f.prjName).Rows[0][1].ToString();
                    position = Convert.ToInt32(prj.searach_Prj_by_ID(f.prjName).Rows[0][1].ToString()) - 1;


                    search_prj();

                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (!(position < prj.get_all_prj_gen().Rows.Count - 1))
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
                    catch
                    { }

                }
            }
            catch
            { }

            f.btnEdit.Visible = true;
            f.btnNew.Visible = true;
        }

        /// <summary>
        /// Enables the general project fields shared by New and Edit. Account ID boxes other than
        /// txtPrjAccID2 and txtPrjAccID7 are handled by the callers.
        /// </summary>
        private void Enable_control()
        {
            txtAddress.Enabled = true;
            txtConst.Enabled = true;
            txtEng.Enabled = true;
            txtForman.Enabled = true;
            txtOwner.Enabled = true;
            txtPrjManeger.Enabled = true;
            txtPrjName.Enabled = true;
            txtRemarks.Enabled = true;
            txtValue.Enabled = true;
            cmbStat.Enabled = true;
            dtpStart.Enabled = true;
            dtpEnd.Enabled = true;
            txtPrjAccID2.Enabled = true;
            txtPrjAccID7.Enabled = true;
            txtNo.Enabled = true;
            txtEnName.Enabled = true;
            txtAdvPayment.Enabled = true;
            btnPrjGroup.Enabled = true;
        }

        /// <summary>
        /// Locks the general fields after a save. It leaves txtPrjAccID2 and txtPrjAccID7 alone;
        /// btnSave_Click locks those itself.
        /// </summary>
        private void Disable_control()
        {
            txtAddress.Enabled = false;
            txtConst.Enabled = false;
            txtEng.Enabled = false;
            txtForman.Enabled = false;
            txtOwner.Enabled = false;
            txtPrjManeger.Enabled = false;
            txtPrjName.Enabled = false;
            txtRemarks.Enabled = false;
            txtValue.Enabled = false;
            cmbStat.Enabled = false;
            dtpStart.Enabled = false;
            dtpEnd.Enabled = false;
            txtNo.Enabled = false;
            txtEnName.Enabled = false;
            txtAdvPayment.Enabled = false;
            btnPrjGroup.Enabled = false;


        }

    }
}
