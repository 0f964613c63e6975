/*
 * Saves a production order from this form, then optionally posts it. The header is rewritten
 * first, then the rows of the two item grids and the side-entry grid are written through acc.
 * After that come checks on accounts, cost centres, balances and quantities. When a store setting
 * flag is on, a cost journal grouped by account is built. Failed row writes and most validation
 * checks set the shared error field to 1 and show a message through the frmOK singleton, and save
 * returns before posting while error is 1. Posting goes through post, which asks the user and runs
 * chk_date_validate before marking the order posted; the other handlers validate account boxes,
 * guard closing with unsaved edits and renumber or check the book sequence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;
using System.Data;
namespace ALTENIX.PL.Stock
{
    public partial class frmProdections : Form
    {
        // ---------------------------------------------------------------------------------------------
        void save()
        {           
            // journalNo must be read before delete_ent_for_update below removes the old entries.
            // CalCardValidate near the end receives this earlier value.
            string journalNo = "";
            // Only the first cell of the first row is used; with no rows journalNo keeps its empty
            // start value.
            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
                journalNo = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
            //----------------------------------------------------------------------------------               
            DataTable dta = new DataTable();
            // dta is filled once here and searched in memory with DataTable.Select for each
            // side-entry account in the check loop, so get_acc_name runs once per save rather than
            // once per row.
            dta = rec.get_acc_name();
            // dr receives the Select matches for one side-entry account code at a time in the
            // check loop.
            DataRow[] dr;
            //----------------------------------------------------------------------------------
            string opNo = "", Unit = "", Unit1 = "";
            // count becomes 1 once the user declines further alerts. It is shared by both
            // item-grid loops, so one refusal also silences failures in the second grid, while
            // error is still set for every failed row.
            int count = 0;
            // error is a form field, so it is reset here so that only failures from this save
            // count; check_error and the checks below set it again, and it is read near the end to
            // stop posting.
            error = 0;
            //----------------------------------------------------------------------------------
            if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                opNo = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
            else
                opNo = set1.get_last_op().Rows[0][0].ToString();
            //---------------------------------------------------------------------------------------------
            acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
           
                                                           
            // The header is written up front with "1" as the thirteenth argument. Only the success
            // path near the end repeats this call with "0", so a save that returns early leaves
            // the "1" value in place.
            acc.update_Prodection_no(txtEntNo.Text, this.dtpDate.Value, txtRemarks.Text,
                          lblPost.Text, this.txtDoc.Text, txtBookNo.Text, "", "",
                          btnStorExport.Text, btnStorImport.Text, "", "","1",txtVoucherInfo.Text.ToString(),txtCostID.Text.ToString());

           //------------------------------------------------------------ الجدول الاول
           
           frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
           // The bar counts Rows.Count - 1 rows, matching the loops below, which all stop before
           // the grid's last row, so that row is never saved or checked.
           frmLoading1.get_loading.progressBar1.Value = 0;
            // The label reads "saving".
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";            
            frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
            // Update repaints the loading form at once, because the loop below runs on the UI
            // thread and would otherwise hold painting until save ends.
            frmLoading1.get_loading.Update();

            // EntSortID joins the row indexes with no separator, and the one string goes to every
            // add_Prodection_deteles call. For example, 4 grid rows give i = 0..2 and "012"; 13
            // grid rows give "01234567891011".
            string EntSortID = "";
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                EntSortID += i.ToString();               
            }

             // Each row has its own try, so one failing row does not stop the rows after it.
             for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    try
                    {
                      
                        // Cell 10 holds the row's unit; an empty cell falls back to the text of
                        // btnStorExport, the same value passed to the header as its export
                        // argument.
                        Unit = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                        if (Unit == string.Empty)
                            Unit = btnStorExport.Text;                       
                            
                        // Rows with an empty item code are skipped. The progress lines below sit
                        // outside this if, so the bar still advances for skipped rows.
                        if (DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)                        
                        acc.add_Prodection_deteles(
                       
                         DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(),
                        Unit, DGV_voucher.Rows[i].Cells[(int)col.ColQty].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(),
                        DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(),
                       txtBookNo.Text, "", this.dtpDate.Value, opNo, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text,
                        DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), "", "", "", "", EntSortID, DGV_voucher.Rows[i].Cells["الرقم التسلسلي"].FormattedValue.ToString());

                        // With 5 grid rows, Maximum is 4 and i runs 0..3, so the last value set is
                        // 4, exactly Maximum.
                        frmLoading1.get_loading.progressBar1.Value = i + 1;
                        frmLoading1.get_loading.lblCounter.Text = (i+1).ToString();
                        frmLoading1.get_loading.Update();
                                          
                    }
                    catch
                    {
                        // Only while count is 0 does the user see the one-based row number of the
                        // failure and get asked whether to keep being alerted; any answer other
                        // than 1 stops further alerts.
                        if (count == 0)
                        {
                            frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                count = 1;
                        }
                        // Whether or not an alert was shown, each failed row marks the document
                        // and its entries "غير مرحل" (not posted), turns lblPost yellow and sets
                        // error, which later stops posting.
                        acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = System.Drawing.Color.Yellow;
                        error = 1;
                    }
                }


            //------------------------------------------------------------ الجدول الثاني

             frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher1.Rows.Count - 1;
             // The second grid repeats the first grid's pattern with its own progress run; count
             // carries over from the first grid.
             frmLoading1.get_loading.progressBar1.Value = 0;
             frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
             frmLoading1.get_loading.lblMax.Text = (DGV_voucher1.Rows.Count - 1).ToString();
             frmLoading1.get_loading.Update();

             for (int i = 0; i < DGV_voucher1.Rows.Count - 1; i++)
            {
                try
                {
                                         
                    // An empty unit here falls back to btnStorImport rather than btnStorExport.
                    Unit1 = DGV_voucher1.Rows[i].Cells[10].FormattedValue.ToString();
                    if (Unit1 == string.Empty)
                        Unit1 = btnStorImport.Text;

                    // The item code is read from cell 1 by index, and add_Prodection_deteles1
                    // takes no EntSortID argument.
                    if (DGV_voucher1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)

                       acc.add_Prodection_deteles1(

                       DGV_voucher1.Rows[i].Cells[1].FormattedValue.ToString(), DGV_voucher1.Rows[i].Cells[3].FormattedValue.ToString(),
                       Unit1, DGV_voucher1.Rows[i].Cells[(int)col1.Qty].FormattedValue.ToString(), DGV_voucher1.Rows[i].Cells[5].FormattedValue.ToString(),
                       DGV_voucher1.Rows[i].Cells[6].FormattedValue.ToString(), DGV_voucher1.Rows[i].Cells[7].FormattedValue.ToString(),
                       txtBookNo.Text, "", this.dtpDate.Value, opNo, txtEntNo.Text, txtLastIntID.Text, txtDoc.Text,
                         DGV_voucher1.Rows[i].Cells[9].FormattedValue.ToString(), "", "", "", "", DGV_voucher1.Rows[i].Cells["الرقم التسلسلي"].FormattedValue.ToString());
                       frmLoading1.get_loading.progressBar1.Value = i + 1;
                        frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                        frmLoading1.get_loading.Update();
                }
                catch
                {
                    // Same alert rule as the first grid: the prompt shows only while count is 0,
                    // and the row number is one-based.
                    if (count == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            count = 1;
                    }
                    acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = System.Drawing.Color.Yellow;
                    error = 1;
                }
                }
             
             //------------------------------------------------------------ الجدول الثالث

             for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
             {

                 // Side-entry rows with an account number are written here, before the check loop
                 // below runs, so rows that fail those checks are already stored when error is
                 // set.
                 if (dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
                     acc.add_Expenis_deteles(dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].FormattedValue.ToString(),
                                            dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString(),
                                            dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString(),
                                            dgvSideEnt.Rows[i].Cells[5].FormattedValue.ToString(), txtBookNo.Text, this.dtpDate.Value, opNo,
                                            txtEntNo.Text, txtLastIntID.Text, txtDoc.Text, dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString());
             }
           

             // The second pass over the side-entry grid only checks rows and shows messages; it
             // writes nothing.
             for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
             {
                 if (dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].FormattedValue.ToString() != string.Empty)
                 {
                     // Single quotes are doubled to escape them in the DataTable filter
                     // expression, so a code O'1 becomes the filter text 'O''1'.
                     dr = dta.Select("الرمز = '" + dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].FormattedValue.ToString().Replace("'", "''") + "'");
                     // Column 2 of the matched account must be "حساب تفصيلي" (detail account); any
                     // other type sets error and names the account from the name column.
                     if (dr[0][2].ToString() != "حساب تفصيلي")
                     {
                         error = 1;
                         frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccName].FormattedValue.ToString()
                                                                     + " ليست من نوع حساب عام تفصيلي ";
                         frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                         frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                         frmOK.get_Ok.ShowDialog();
                     }
                 }

                 if (dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString() != string.Empty)
                 {
                     // The cost centre follows the same rule, read from column 2 of the first row
                     // that searach_coast_by_ID returns.
                     if (cst.searach_coast_by_ID(dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrNum].FormattedValue.ToString()).Rows[0][2].ToString()
                        != "حساب تفصيلي")
                     {
                         error = 1;
                         frmOK.get_Ok.lblText.Text = "بطاقة مركز الكلفة " + dgvSideEnt.Rows[i].Cells[(int)Ent.ColCoastDawrName].FormattedValue.ToString()
                                                         + " ليست من نوع حساب عام تفصيلي ";
                         frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                         frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                         frmOK.get_Ok.ShowDialog();
                     }
                 }

                   

                 // A row that has an account but nothing in cells 1 and 2 fails with "no value in
                 // row n", where n is one-based. These checks read Value, not FormattedValue.
                 if (dgvSideEnt.Rows[i].Cells[1].Value.ToString() == string.Empty && dgvSideEnt.Rows[i].Cells[2].Value.ToString() == string.Empty
                           && dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].Value.ToString() != string.Empty)
                 {
                     error = 1;
                     frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                     frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                     frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                     frmOK.get_Ok.ShowDialog();
                 }


                 // The reverse case: a value in cell 1 or cell 2 but no account number.
                 if ((dgvSideEnt.Rows[i].Cells[1].Value.ToString() != string.Empty || dgvSideEnt.Rows[i].Cells[2].Value.ToString() != string.Empty)
                      && dgvSideEnt.Rows[i].Cells[(int)Ent.ColAccNum].Value.ToString() == string.Empty)
                 {
                     error = 1;
                     frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                     frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                     frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                     frmOK.get_Ok.ShowDialog();
                 }
                 
             }


             // txtBalance must be exactly zero. It is read as it stands, before SideEntBlance
             // below is called, and the message reads "the industrial expenses entry is not
             // balanced".
             if (Convert.ToDouble(txtBalance.Text)!=0)
              {
                                        frmOK.get_Ok.lblText.Text = "قيد المصاريف الصناعية غير متوازن";
                                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                        frmOK.get_Ok.ShowDialog();
                                        error = 1;

                 }

             // These balance calls run after all rows are written. None of them decides whether
             // the journal block below runs; only the store flag does.
             SideEntBlance();

             call_balance();
         call_balance1();
            // check_error adds its own failures to error, and the journal block below still runs
            // when error is already 1.
            check_error();
                // Column 10 of the first store-settings row turns on journal building; check_error
                // uses the same flag to require txtAccID and txtAccID1.
                if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                {
                 

                    // EntName prefixes every journal description. With empty voucher info it
                    // becomes "امر انتاج" (production order), so document 15 gets "امر انتاج 15".
                    string EntName = txtVoucherInfo.Text;
                    string TaxID = "";
                    string AccID = "";
                    if (EntName == string.Empty) EntName = "امر انتاج";
                    // select is set from the radio buttons and passed as the first argument of
                    // every get_Cost_accProdection call.
                    get_selected_rdb();
                    DataTable dtQty;

                    dtQty = new DataTable();
                    decimal SumProdQty = 0;
                    // Columns 0, 1 and 2 of each dtQty row are passed to the cost query for that
                    // row.
                    dtQty = str.get_qty_out_continue_jard(this.txtDoc.Text);

                    DataTable dt1 = new DataTable();
                    // dt1 gets one row per cost line, holding its account and cost; the rows are
                    // grouped by account below.
                    dt1.Columns.Add("AccID", typeof(string));
                    dt1.Columns.Add("Cost", typeof(decimal));
                    int Sort = 0;
                    decimal QtySum = 0;

                    //حسابات التكاليف
                    for (int i = 0; i < dtQty.Rows.Count; i++)
                    {
                        // The cost query runs up to three times per dtQty row: once to test for
                        // rows, once for the account (column 1) and once for the cost (column 0),
                        // each taken from its first row.
                        if (str.get_Cost_accProdection(select, dtQty.Rows[i][0].ToString(), dtQty.Rows[i][1].ToString(), this.txtAccID.Text, "Prodection", this.txtCostID.Text,dtQty.Rows[i][2].ToString()).Rows.Count > 0)
                        {
                            try
                            {
                                // The row is appended empty before it is filled, so a failed cost
                                // conversion leaves a row whose Cost is DBNull.
                                dt1.Rows.Add();
                                dt1.Rows[dt1.Rows.Count - 1]["AccID"] = str.get_Cost_accProdection(select, dtQty.Rows[i][0].ToString(), dtQty.Rows[i][1].ToString(), this.txtAccID.Text, "Prodection",this.txtCostID.Text, dtQty.Rows[i][2].ToString()).Rows[0][1].ToString();
                                dt1.Rows[dt1.Rows.Count - 1]["Cost"] = Convert.ToDecimal(str.get_Cost_accProdection(select, dtQty.Rows[i][0].ToString(), dtQty.Rows[i][1].ToString(), this.txtAccID.Text, "Prodection",this.txtCostID.Text, dtQty.Rows[i][2].ToString()).Rows[0][0].ToString());
                                QtySum += Convert.ToDecimal(dt1.Rows[dt1.Rows.Count - 1]["Cost"].ToString());
                            }
                            catch
                            {
                                // The half-filled row is removed, because grouping below parses
                                // Cost with decimal.Parse, which cannot take the empty text of a
                                // DBNull.
                                if (dt1.Rows.Count > 0 && Convert.IsDBNull(dt1.Rows[dt1.Rows.Count - 1]["Cost"]))
                                    dt1.Rows.RemoveAt(dt1.Rows.Count - 1);
                            }
                        }
                    }

                    // Any failure while building the journal sets error, so nothing is posted,
                    // and the save goes on to the cost-centre step.
                    try
                    {
                        // Costs are summed per distinct AccID. For example, rows (A,100), (B,40),
                        // (A,60) give two groups, A with 160 and B with 40. The query is deferred,
                        // so each enumeration runs the grouping again.
                        var query = from tab in dt1.AsEnumerable()
                                    group tab by tab["AccID"] into groupDt
                                    select new kp<object, decimal>(groupDt.Key,
                                    groupDt.Sum(r => decimal.Parse(r["Cost"].ToString())));

                        foreach (var result in query)
                        {

                            // SumProdQty totals all the group sums, 200 in the example, and
                            // becomes the amount on the txtAccID1 line after the loop.
                            SumProdQty += result.Sum;

                            // Cost lines take Sort 0, 1, 2 and so on in group order; each line is
                            // created by add_Prodection_acc before it is updated.
                            acc.add_Prodection_acc(this.txtDoc.Text, this.dtpDate.Value, txtEntNo.Text, this.txtLastIntID.Text, Sort.ToString(), opNo, this.txtBookNo.Text);
                            // Each cost line is added and then updated twice at the same Sort,
                            // first with the grouped cost and then, when it is the only cost account,
                            // with lblSubTotal.Text. Here the
                            // amount goes in the third argument; on the txtAccID1 line it goes in
                            // the second.
                            acc.update_Prodectoin_acc(result.Group.ToString(), "0", result.Sum.ToString(), this.txtDoc.Text, this.dtpDate.Value,
                                                   EntName + " " + this.txtDoc.Text, this.txtLastIntID.Text, Sort.ToString(), this.txtAccID1.Text, "");
                            // query.Count() enumerates the deferred query again on every pass;
                            // with exactly one group the amount becomes lblSubTotal.Text.
                            acc.update_Prodectoin_acc(result.Group.ToString(), "0", query.Count() == 1 ? this.lblSubTotal.Text : result.Sum.ToString(), this.txtDoc.Text, this.dtpDate.Value,
                                                   EntName + " " + this.txtDoc.Text, this.txtLastIntID.Text, Sort.ToString(), this.txtAccID1.Text, "");
                            // AccID keeps the account of the last group, which matters only when
                            // there is a single group.
                            AccID = result.Group.ToString();
                            Sort = Sort + 1;


                        }
                        // Sort equals 1 only when there was exactly one group; TaxID then carries
                        // that account to the txtAccID1 line, and otherwise it stays empty. With
                        // groups A and B, Sort is 2 and TaxID stays empty.
                        if (Sort == 1)
                            TaxID = AccID;

                        // The closing line is placed at Sort + 1, not Sort. With two groups at 0
                        // and 1 it lands at 3, and 2 is left unused.
                        acc.add_Prodection_acc(this.txtDoc.Text, this.dtpDate.Value, txtEntNo.Text, this.txtLastIntID.Text, (Sort + 1).ToString(), opNo, this.txtBookNo.Text);
                        acc.update_Prodectoin_acc(this.txtAccID1.Text, SumProdQty.ToString(), "0", this.txtDoc.Text, this.dtpDate.Value,
                              EntName + " " + this.txtDoc.Text, this.txtLastIntID.Text, (Sort + 1).ToString(), TaxID, this.txtCostID.Text);
                        // With a single group, lblSubTotal.Text replaces SumProdQty, matching the
                        // single-group amount on the cost line above it.
                        acc.update_Prodectoin_acc(this.txtAccID1.Text, Sort == 1 ? this.lblSubTotal.Text : SumProdQty.ToString(), "0", this.txtDoc.Text, this.dtpDate.Value,
                                                               EntName + " " + this.txtDoc.Text, this.txtLastIntID.Text, (Sort + 1).ToString(), TaxID, this.txtCostID.Text);
                    }
                    catch { error = 1; }
                }
            // The loading form is closed before the cost-centre and card steps, which can end save
            // early.
            frmLoading1.get_loading.Close();

            // When getCostNameInVocher returns true, save stops here. It receives the txtCostID
            // and txtCostName controls themselves, and rows already written stay, with the header
            // still holding "1".
            if (gen.getCostNameInVocher("Production", txtBookNo.Text, txtCostID, txtCostName))
            {
                return;
            }
            // The cost centre is applied to the document's transactions before the card check.
            gen.AppltCostCenterToTansAction(txtCostID.Text, txtDoc.Text);

            // CalCardValidate gets the journal number read before the old entries were removed;
            // true ends save without posting or reloading.
            if (gen.CalCardValidate(txtDoc.Text,journalNo))
            {
                return;
            }
            //-----------------------------------------------
            if (error == 1) return;
           
            // When lblQtyCount is zero or less, the header keeps "1" and post is never offered,
            // but the reload below still runs.
            if (error != 1 && Convert.ToDecimal(lblQtyCount.Text)>0.00m)
            {
                acc.update_Prodection_no(txtEntNo.Text, this.dtpDate.Value, txtRemarks.Text,
                           lblPost.Text, this.txtDoc.Text, txtBookNo.Text, "", "",
                           btnStorExport.Text, btnStorImport.Text, "", "", "0", txtVoucherInfo.Text.ToString(), txtCostID.Text.ToString());
                // post asks the user and can still decline or fail its date checks, which leave
                // the order not posted.
                post();          
            }
            
            // The buttons are disabled before the record is reloaded, then set again further down.
            Disable_btn();
            //-----------------------------------------------      
            dt = acc.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));
            // txtPosition is one-based and position zero-based, so text 5 gives position 4.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            get_last_pruch_no();
            get_last_pruch_deteles();
            //--------------------------------
            if (acc.get_last_Prodection_deteles(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0
                ||
                acc.get_last_Prodection_deteles1(Convert.ToString(txtLastIntID.Text)).Rows.Count > 0)
            {
                // Edit and Delete are enabled only when either detail table has rows for
                // txtLastIntID; otherwise they keep the state Disable_btn left.
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            //--------------------------------
            edit = 0;
            // edit is cleared before the grids are read again, so closing right after a save does
            // not ask about unsaved changes.
            read(DGV_voucher);
            read(DGV_voucher1);
           
            Disable_btn();

            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }

            // Both ifs below run in order. With 10 rows, position text 9 first disables and then
            // enables Next and Last, and only text 10 or more leaves them disabled.
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            
            // At the first record this overrides the enabling above and disables Back and First.
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }



            
        }

        //-----------------------------------------------------------
        private void get_selected_rdb()
        {
            // The radio buttons are tested in turn, so a later checked one wins; with none
            // checked, select keeps its previous value.
            if (rdbAvg.Checked)
                select = "1";
            if (rdbLastPrice.Checked)
                select = "2";
            if (rdbFIFO.Checked)
                select = "3";
            if (rdbLIFO.Checked)
                select = "4";

        }


        private void check_error()
        {
            // Both account checks apply only when the store flag is on. The messages say the debit
            // account for stock, then the credit account for stock, is not set.
            if (txtAccID1.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب المدين للمخزون غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            if (txtAccID.Text == string.Empty && Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
            {
                error = 1;
                frmOK.get_Ok.lblText.Text = "حساب الدائن للمخزون غير محدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            // A row with an item code but an empty quantity fails, with a one-based row number.
            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                if (DGV_voucher.Rows[i].Cells[(int)col.ColQty].FormattedValue.ToString() == string.Empty
                    && DGV_voucher.Rows[i].Cells[(int)col.ColItemCode].FormattedValue.ToString() != string.Empty)
                {
                    error = 1;
                    frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        //-----------------------------------------------------------
        private int chk_date_validate()
        {
            // ch is a separate Gen instance, used only for the financial-period dates; permissions
            // come through gen.
            Gen ch = new Gen();
            // Column 5 of the user's row must be true to allow posting; otherwise the method
            // returns 1 and post stops.
            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool chDate = false;
                bool chDatePay = false;
                //===تسجيل قيد في تاريخ سابق ===========
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1)                       
                        return 1;                
                    chDate = true;
                }
                //==========================
                if (dtpDate.Value < Convert.ToDateTime(ch.get_co_name().Rows[0][1].ToString())
                    || dtpDate.Value.Date > Convert.ToDateTime(ch.get_co_name().Rows[0][2].ToString()))
                {
                    // The period start is column 1 and the end column 2 of get_co_name. The start
                    // is compared with the full value and the end with the date only, so a late
                    // time on the last day still passes.
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select !=1)
                        return 1;                    
                    chDatePay = true;
                }
                //==========================
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString())
                                       && (chDate || chDatePay))
                {
                    // Confirming a past date or an out-of-period date is not enough: column 1 of
                    // get_admin_option must also be true, or the method returns 1.
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else return 0;
            }

           
        }
       
        void post()
        {
            // Yes runs chk_date_validate first, and on its failure the status is left as it was;
            // no marks the order and entries "غير مرحل".
            frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
            frmTowBtn.get_TowBtn.lblText.Text = "ترحيل امر الانتاج  رقم " + txtEntNo.Text;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
          
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                if (chk_date_validate() == 1) return;                                                                                                                                
                // Both the header and the entries are marked "مرحل" (posted), so they always carry
                // the same status.
                acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مرحل");
                
            }
            else
            {
                acc.post_Prodection_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
            }
        }
        //--------------------------------------------------------------------------
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            // An account ID with no match clears both the ID and the name, so a name never stays
            // beside an unknown ID.
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear(); txtAccName.Clear();
            }
        }
        //-----------------------------------------------------------------------------------------------------
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID1.Text).Rows.Count == 0)
            {
                txtAccID1.Clear();
                txtAccName1.Clear();
            }
        }

        private void btnSearch1_Click(object sender, EventArgs e)
        {
            // mode is set before the dialog is shown; select equal to 1 means the user picked a
            // row, whose cell 0 gives the ID and cell 1 the name.
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // set_optons runs after each pick, as it does in the other search handler and on
                // closing.
                set_optons();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_optons();
            }
        }



        /// <summary>
        /// set_optons runs on every close, even when the close is cancelled below.
        /// </summary>
        private void frmProdections_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            // Only when edit is 1 is the user asked; refusing cancels the close, while agreeing
            // clears edit.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                    edit = 0;
            }
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            // Column 4 of the user's row marks read-only users, and they cannot renumber.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txtDocName.Focus();
                }
                else
                {
                    set_optons();
                    // start_id is one less than the typed start, so 1 gives 0, and it is passed to
                    // sort_Prodection_no.
                    int start_id = Convert.ToInt32(txtStartNo.Text) - 1;

                    // Renumbering is refused while book.recycle returns any rows, meaning the
                    // recycle bin is not empty.
                    if (book.recycle().Rows.Count > 0)
                    {
                        frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();

                    }
                    else
                    {
                        frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                        frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();

                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            // After renumbering, the form is reloaded by clicking btnReload so
                            // that it shows the new numbers.
                            acc.sort_Prodection_no(Convert.ToInt32(txtBookNo.Text), start_id);

                            frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmOK.get_Ok.ShowDialog();
                            //---------------------------------------------------------

                            btnReload.PerformClick();
                            //---------------------------------------------------------

                        }

                    }
                }
            }
        }

        private void btnChkSort_Click(object sender, EventArgs e)
        {
            // With no records loaded, or with an empty first cell from chck_prodection_sort, the
            // check ends silently with no message.
            if (dt.Rows.Count == 0) return;
            int check = 0;
            if (acc.chck_prodection_sort(txtBookNo.Text).Rows.Count == 0
               || acc.chck_prodection_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
                return;

            // The book is reported in order only when the first two cells of the first row are
            // equal as Int64 values; the query runs again for each read.
            if (Convert.ToInt64(acc.chck_prodection_sort(txtBookNo.Text).Rows[0][0].ToString())
                != Convert.ToInt64(acc.chck_prodection_sort(txtBookNo.Text).Rows[0][1].ToString()))
                check = 1;
            if (check == 1)
            {

                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }

            if (check == 0)
            {
                frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
    }
}
