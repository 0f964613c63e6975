/*
 * Turns each checked customer row in dataGridView1 into one sales invoice built from that
 * customer's checked delivery rows in dataGridView2, showing progress on the loading form as it
 * goes. For each customer it takes the next document number and creates the unposted invoice
 * header. It then copies delivery attachments, writes one detail line per item with its tax and
 * marks each source delivery. After the items it works out totals and a rounding discount and
 * updates the header. Next it creates eighteen journal slots and fills the customer, discount,
 * cost, stock and tax slots, and may post the result. The work is carried through shared form
 * fields such as Doc, EntNo, LastIntID, OP, SubAmount, Descount, GenAmount, the lblTaxNValue
 * strings, post and count, so the steps must run in the order shown.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ALTENIX.DAL;
using FastReport;
using System.Data.SqlClient;
using ALTENIX.BL;
using System.Security.Cryptography;
using ALTENIX.Properties;
#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmDelyInInvoiced : Form
    {
        #region sales
        /// <summary>
        /// Runs over all customer rows in a single pass on the UI thread. Only rows whose column 3
        /// reads "True" produce an invoice. Every database write for one invoice uses the same Doc,
        /// EntNo and LastIntID, which are taken at the start of that customer's block.
        /// </summary>
        private void Inv()
        {
            // Clears the per-tax totals before the run; they are cleared again for each customer
            // row and each invoice.
            Tax5Amt = Tax4Amt = Tax3Amt = Tax2Amt = Tax1Amt = 0;
            // post has one slot per customer row and is indexed by i, so slots for unchecked
            // customers stay null. count is raised once for each invoice created.
            post = new string[dataGridView1.Rows.Count];
            count = 0;

            DataTable DT_Tax = new DataTable();
            // Loads per-product tax flags once for the whole run. Each item looks up its row by
            // ProductCode and reads columns 0 to 4 as the flags for taxes 1 to 5. A product code
            // with no row here makes dr[0] throw.
            DT_Tax = prd.get_prd_Tax_cheked();

            double SubGross1 = 0, SubGross2 = 0, SubGross3 = 0, SubGross4 = 0, SubGross5 = 0, SubGross6 = 0;
            double Tax1Net = 0, Tax2Net = 0, Tax3Net = 0, Tax4Net = 0, Tax5Net = 0, TaxSub = 0;
            decimal Tax1Amount = 0;
            // Each setting is read from row 0 of the sales settings for BookNo. roundUnit feeds
            // the rounding discount; AccIn, Descont, AccCost, indedit and indeddec are text
            // prefixes for the journal line descriptions below.
            string roundUnit = set.get_sales_setting(BookNo).Rows[0][5].ToString();
            string AccIn = set.get_sales_setting(BookNo).Rows[0][3].ToString();
            string AccCost = set.get_sales_setting(BookNo).Rows[0][11].ToString();
            string AccOut = set.get_sales_setting(BookNo).Rows[0][12].ToString();
            string Descont = set.get_sales_setting(BookNo).Rows[0][16].ToString();
            string indedit = set.get_sales_setting(BookNo).Rows[0][18].ToString();
            string indeddec = set.get_sales_setting(BookNo).Rows[0][19].ToString();
            // fctr holds the tax factor passed with each detail line, and it keeps its value from
            // one item to the next.
            string fctr = "";

            //start loading
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count;
            // The bar maximum equals the customer row count, so setting Value to i + 1 reaches the
            // maximum on the last row. Update repaints the form at once, because the loop does not
            // return to the message loop.
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblMax.Text = dataGridView1.Rows.Count.ToString();
            frmLoading1.get_loading.Update();

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Per-customer reset of the five tax totals read later by the header and journal
                // steps.
                Tax1Amt = Tax2Amt = Tax3Amt = Tax4Amt = Tax5Amt = 0;

                RM.FlushMemory();

                // The sub-gross and net sums start again for each customer, so nothing carries
                // over from the previous customer.
                SubGross1 = SubGross2 = SubGross3 = SubGross4 = SubGross5 = SubGross6 = 0;
                Tax1Amount = 0;
                Tax1Net = Tax2Net = Tax3Net = Tax4Net = Tax5Net = TaxSub = 0;

                //deleted variables for new customer.
                SubAmount = 0;
                // Together with SubAmount, these fields hold one customer's totals. Resetting them
                // means a customer with no matching items ends with zero totals, not the previous
                // customer's.
                Descount = 0;
                GenAmount = "0";

                // Column 1 supplies the display name shown while this row is processed.
                frmLoading1.get_loading.lblProcess.Text = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(); //account name.
                // Progress counts every customer row, checked or not.
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
                //end loading

                //get customer value.
                if (dataGridView1.Rows[i].Cells[3].Value.ToString() == "True")
                {
                    Tax5Amt = Tax4Amt = Tax3Amt = Tax2Amt = Tax1Amt = 0;

                    // OP is stamped on every detail and journal line of this invoice; LastIntID is
                    // the internal key that ties the header, details, attachments and journal
                    // lines together.
                    OP = set1.get_last_op().Rows[0][0].ToString();
                    LastIntID = acc.get_last_salesID().Rows[0][0].ToString();
                    // A returned number of 1 is treated as "no number issued yet for this book",
                    // so the book's StartNo is used instead. Any other value is used as it is; for
                    // example, a result of 57 gives EntNo "57".
                    if (Convert.ToInt32(acc.get_sales_no(Convert.ToInt32(BookNo)).Rows[0][0]) != 1)
                        EntNo = acc.get_sales_no(Convert.ToInt32(BookNo)).Rows[0][0].ToString(); //last sales document number are defined.
                    else
                        EntNo = StartNo; //last sales document number not  defined.

                    // The document number joins the prefix, the book and the entry number; for
                    // example, prefix P, book 2 and entry 57 give "P2/57".
                    Doc = Doc1 + BookNo + "/" + EntNo;

                    // Kept so the posting step at the end of this block can find this invoice by
                    // its document number.
                    post[i] = Doc; // save in array number sales invoice.
                    // The header must exist before any detail or journal line refers to Doc and
                    // LastIntID. It starts with the unposted status text, which post_sales_no
                    // later replaces with the posted text.
                    acc.add_sales_no(Convert.ToInt32(EntNo), dtpDate.Value, "", "غير مرحل", Doc, Convert.ToInt32(BookNo), "no", Convert.ToInt32(LastIntID), BookName, StartNo); //add sales invoice.

                    // The loop stops one short of Rows.Count, which leaves out the grid's last row
                    // (the new-row line when the grid allows adding rows).
                    for (int j = 0; j < dataGridView2.Rows.Count - 1; j++)
                    {
                        // Without chkPrj, an item belongs to this customer when its column 17
                        // matches the customer code in column 0. The chkPrj branch below adds a
                        // project match, and the two bodies are otherwise the same, so an edit to
                        // one must be made in the other.
                        if (!chkPrj.Checked)
                        {
                            // Comparing the cell text to "True" reads the checkbox state of the
                            // selection column selCol.
                            if (dataGridView2.Rows[j].Cells[selCol].Value.ToString() == "True" && dataGridView2.Rows[j].Cells[17].Value.ToString() == dataGridView1.Rows[i].Cells[0].Value.ToString())
                            {
                                // When add_attach is 1, each attachment of the source delivery
                                // (key in column 19) is linked to the invoice unless a file with
                                // that name is already linked to Doc. This keeps several items
                                // from one delivery from adding the same file twice.
                                if (add_attach == 1)
                                {
                                    for (int int_i = 0; int_i < att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows.Count; int_i++)
                                    {
                                        if (att.get_doc_attach_FileName(Doc, att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][0].ToString()).Rows.Count == 0)
                                            Inv_Attach(Doc, att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][1].ToString(), att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][0].ToString(), att.get_attach_ID().Rows[0][0].ToString(), LastIntID);
                                    }
                                }
                                //check tax value
                                DataRow[] dr;
                                // Per-item reset: Tax1Amount holds this item's tax and SubGross6
                                // its gross with tax.
                                Tax1Amount = 0;
                                SubGross6 = 0;
                                // Finds the tax-flag row for this item's product code in the table
                                // loaded before the loop.
                                dr = DT_Tax.Select("ProductCode = '" + dataGridView2.Rows[j].Cells[0].FormattedValue.ToString() + "'");

                                // Tax is worked out only when both the amount in column 7 and the
                                // value in column 3 are filled. Otherwise the item is written with
                                // zero tax.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty && dataGridView2.Rows[j].Cells[3].FormattedValue.ToString() != string.Empty)
                                {
                                    //tax1  
                                    if (!Convert.ToBoolean(dr[0][0].ToString()) && tax1Enable)
                                    {
                                        SubGross1 = SubGross1 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax1Net = Tax1Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 1);
                                        fctr = taxFactor1;
                                    }
                                    //tax2
                                    if (!Convert.ToBoolean(dr[0][1].ToString()) && tax2Enable)
                                    {
                                        SubGross2 = SubGross2 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax2Net = Tax2Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 2);
                                        fctr = taxFactor1;
                                    }
                                    //tax3
                                    if (!Convert.ToBoolean(dr[0][2].ToString()) && tax3Enable)
                                    {
                                        SubGross3 = SubGross3 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax3Net = Tax3Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 3);
                                        fctr = taxFactor1;
                                    }
                                    //tax4
                                    if (!Convert.ToBoolean(dr[0][3].ToString()) && tax4Enable)
                                    {
                                        SubGross4 = SubGross4 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax4Net = Tax4Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 4);
                                        fctr = taxFactor1;
                                    }
                                    //tax5
                                    if (!Convert.ToBoolean(dr[0][4].ToString()) && tax5Enable)
                                    {
                                        SubGross5 = SubGross5 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax5Net = Tax5Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 5);
                                        fctr = taxFactor1;
                                    }
                                }
                                // SubGross6 is the item amount plus its tax; for example, 200 with
                                // a tax of 30 gives 230. With no tax it is just 200. An empty
                                // amount leaves it at 0.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty)
                                {
                                    if (Tax1Amount == 0) SubGross6 = Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                    else SubGross6 = Convert.ToDouble(Tax1Amount) + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                }
                                // Writes one detail line for the item. It links the item to the
                                // header through Doc, EntNo and LastIntID, and it also passes the
                                // customer code, fctr, the item tax and the gross.
                                acc.add_seles_deteles(dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[2].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[14].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[3].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[4].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[5].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[6].FormattedValue.ToString(), BookNo, dataGridView2.Rows[j].Cells[15].FormattedValue.ToString(), dtpDate.Value, OP, EntNo, LastIntID, Doc, dataGridView2.Rows[j].Cells[13].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[10].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[12].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[11].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), fctr, Tax1Amount.ToString(), SubGross6.ToString(), "", dataGridView2.Rows[j].Cells[20].FormattedValue.ToString(), "", "", "", "", "");
                                // Writes against the source delivery (key in column 18) a note
                                // carrying this invoice number and the date text, with the flag
                                // "1".
                                dely.invoice_dely(dataGridView2.Rows[j].Cells[18].FormattedValue.ToString(), "تم اصدار ف/مبيع رقم " + EntNo + " في " + dtpDate.Text, "1");

                                // SubAmount adds up the pre-tax amounts of the items; items with
                                // an empty amount add nothing.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty) SubAmount = SubAmount + Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                            }
                        }
                        if (chkPrj.Checked)
                        {
                            // Project mode: on top of the selection and customer match, column 11
                            // of the item must equal column 2 of the customer row. Items of the
                            // same customer under another project are left for that project's row.
                            if (dataGridView2.Rows[j].Cells[selCol].Value.ToString() == "True" && dataGridView2.Rows[j].Cells[17].Value.ToString() == dataGridView1.Rows[i].Cells[0].Value.ToString() && dataGridView2.Rows[j].Cells[11].Value.ToString() == dataGridView1.Rows[i].Cells[2].Value.ToString())
                            {
                                // Attachment copying as in the branch above, skipping file names
                                // already linked to Doc.
                                if (add_attach == 1)
                                {
                                    for (int int_i = 0; int_i < att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows.Count; int_i++)
                                    {
                                        if (att.get_doc_attach_FileName(Doc, att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][0].ToString()).Rows.Count == 0)
                                            Inv_Attach(Doc, att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][1].ToString(), att.get_doc_attach(dataGridView2.Rows[j].Cells[19].Value.ToString()).Rows[int_i][0].ToString(), att.get_attach_ID().Rows[0][0].ToString(), LastIntID);
                                    }
                                }
                                //check tax value
                                DataRow[] dr;
                                Tax1Amount = 0;
                                SubGross6 = 0;
                                // Tax flags for the item's product; as above, a missing product
                                // row makes dr[0] throw.
                                dr = DT_Tax.Select("ProductCode = '" + dataGridView2.Rows[j].Cells[0].FormattedValue.ToString() + "'");

                                // Both fields must be filled before any tax is worked out, the
                                // same as in the non-project branch.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty && dataGridView2.Rows[j].Cells[3].FormattedValue.ToString() != string.Empty)
                                {
                                    //tax1  
                                    if (!Convert.ToBoolean(dr[0][0].ToString()) && tax1Enable)
                                    {
                                        SubGross1 = SubGross1 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax1Net = Tax1Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 1);
                                        fctr = taxFactor1;
                                    }
                                    //tax2
                                    if (!Convert.ToBoolean(dr[0][1].ToString()) && tax2Enable)
                                    {
                                        SubGross2 = SubGross2 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax2Net = Tax2Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 2);
                                        fctr = taxFactor1;
                                    }
                                    //tax3
                                    if (!Convert.ToBoolean(dr[0][2].ToString()) && tax3Enable)
                                    {
                                        SubGross3 = SubGross3 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax3Net = Tax3Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 3);
                                        fctr = taxFactor1;
                                    }
                                    //tax4
                                    if (!Convert.ToBoolean(dr[0][3].ToString()) && tax4Enable)
                                    {
                                        SubGross4 = SubGross4 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax4Net = Tax4Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 4);
                                        fctr = taxFactor1;
                                    }
                                    //tax5
                                    if (!Convert.ToBoolean(dr[0][4].ToString()) && tax5Enable)
                                    {
                                        SubGross5 = SubGross5 + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                        Tax5Net = Tax5Net + Convert.ToDouble(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
                                        Tax1Amount = call_tax_row(Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString()) - Convert.ToDecimal(TaxSub), Convert.ToBoolean(dr[0][0].ToString()), Convert.ToBoolean(dr[0][1].ToString()), Convert.ToBoolean(dr[0][2].ToString()), Convert.ToBoolean(dr[0][3].ToString()), Convert.ToBoolean(dr[0][4].ToString()), Convert.ToDecimal(dataGridView2.Rows[j].Cells[3].FormattedValue.ToString()), dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), 5);
                                        fctr = taxFactor1;
                                    }
                                }
                                // Gross with tax for the detail line, computed as in the other
                                // branch.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty)
                                {
                                    if (Tax1Amount == 0) SubGross6 = Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                    else SubGross6 = Convert.ToDouble(Tax1Amount) + Convert.ToDouble(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                                }
                                // Same detail write as in the other branch, under the same Doc and
                                // LastIntID.
                                acc.add_seles_deteles(dataGridView2.Rows[j].Cells[0].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[2].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[14].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[3].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[4].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[5].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[6].FormattedValue.ToString(), BookNo, dataGridView2.Rows[j].Cells[15].FormattedValue.ToString(), dtpDate.Value, OP, EntNo, LastIntID, Doc, dataGridView2.Rows[j].Cells[13].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[10].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[12].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[11].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), fctr, Tax1Amount.ToString(), SubGross6.ToString(), "", dataGridView2.Rows[j].Cells[20].FormattedValue.ToString(), "", "", "", "", "");
                                // Marks the source delivery with the invoice number and date, flag
                                // "1".
                                dely.invoice_dely(dataGridView2.Rows[j].Cells[18].FormattedValue.ToString(), "تم اصدار ف/مبيع رقم " + EntNo + " في " + dtpDate.Text, "1");

                                // Adds the item's pre-tax amount into the invoice subtotal.
                                if (dataGridView2.Rows[j].Cells[7].FormattedValue.ToString() != string.Empty) SubAmount = SubAmount + Convert.ToDecimal(dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
                            }
                        }
                    }

                    lblTax1Value = "";
                    lblTax2Value = "";
                    lblTax3Value = "";
                    lblTax4Value = "";
                    lblTax5Value = "";

                    // split total tax for tax information.
                    lblTax1Value = Tax1Amt.ToString();
                    lblTax2Value = Tax2Amt.ToString();
                    lblTax3Value = Tax3Amt.ToString();
                    lblTax4Value = Tax4Amt.ToString();
                    lblTax5Value = Tax5Amt.ToString();

                    if (lblTax1Value == string.Empty) lblTax1Value = "0";
                    if (lblTax2Value == string.Empty) lblTax2Value = "0";
                    if (lblTax3Value == string.Empty) lblTax3Value = "0";
                    if (lblTax4Value == string.Empty) lblTax4Value = "0";
                    if (lblTax5Value == string.Empty) lblTax5Value = "0";

                    // lblTaxAmount is the sum of the five tax strings; for example, 120 + 65.18 +
                    // 0 + 0 + 0 gives 185.18.
                    lblTaxAmount = (Convert.ToDecimal(lblTax1Value) + Convert.ToDecimal(lblTax2Value) + Convert.ToDecimal(lblTax3Value) + Convert.ToDecimal(lblTax4Value) + Convert.ToDecimal(lblTax5Value)).ToString();
                    
                    if (lblTaxAmount == string.Empty) lblTaxAmount = "0";

                    // Rounds by formatting and parsing back. Column 18 of Point_DT supplies the
                    // fraction part of the pattern; for example, with "00", 1234.567 becomes
                    // "1,234.57" and then 1234.57.
                    SubAmount = Convert.ToDecimal(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString()+ "}", Convert.ToDecimal(SubAmount)));
                    lblTaxAmount = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount));

                    //calculate discount value as form setting.
                    if (roundUnit != "0" && roundUnit != string.Empty)
                    {
                        double num1 = 0;
                        num1 = Convert.ToDouble(roundUnit);
                        double total = 0;
                        total = Convert.ToDouble(SubAmount) + Convert.ToDouble(lblTaxAmount);
                        double mod = 0;
                        // The remainder left after rounding the total down to a multiple of the
                        // unit in roundUnit becomes the discount. Example: a sub amount of 1,234.50
                        // plus tax of 185.18 gives 1,419.68. With a unit of 5, floor(283.936) is
                        // 283 and 283 × 5 = 1,415, so the discount is 4.68.
                        mod = total - (Math.Floor(Convert.ToDouble(total) / num1) * num1);
                        // The remainder is rounded to the same number of decimals as the totals
                        // before it is stored as the discount.
                        Descount = Convert.ToDouble(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(mod)));
                    }

                    // Continuing the example in the comment above: 1,234.50 − 4.68 + 185.18 gives
                    // 1,415.00, which is the multiple of the unit.
                    GenAmount = (Convert.ToDecimal(SubAmount) - Convert.ToDecimal(Descount) + Convert.ToDecimal(lblTaxAmount)).ToString();
                    // Passing through double drops trailing zeros, so "1,415.00" is stored as
                    // "1415".
                    GenAmount = Convert.ToDouble(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(GenAmount))).ToString();

                    //add sales invoice glonj data.
                    acc.update_sales_no(EntNo, dtpDate.Value, "", "غير مرحل", Doc, BookNo, "", "على الحساب", dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), "0", Descount.ToString(), rec.Get_Acc_Summry(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()).Rows[0][0].ToString(), chkTax1.Checked, chkTax2.Checked, chkTax3.Checked, chkTax4.Checked, chkTax5.Checked, lblTax1Value, lblTax2Value, lblTax3Value, lblTax4Value, lblTax5Value, lblTaxAmount, Descount.ToString(), "", "", "", "", "", "", "", "", "", "", "", "");

                    // The project account is used only when exactly one row comes back; otherwise
                    // it stays empty. It is passed as the counterpart on the customer's journal
                    // line.
                    string accProjID = "";
                    if (prd.getOtherSalesAccID(txtSalesID.Text, Doc).Rows.Count == 1)
                        accProjID = prd.getOtherSalesAccID(txtSalesID.Text, Doc).Rows[0][0].ToString();

                    // taxNo is the customer's tax number when one is defined, else empty. It is
                    // copied into every journal slot created below.
                    string taxNo = "";
                    string Main = "";
                    if (gen.get_Acc_Tax_no(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()).Rows.Count > 0) //if account done define tax account.
                        taxNo = gen.get_Acc_Tax_no(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString()).Rows[0][0].ToString();

                    string mainclient = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString();
                    // Creates eighteen journal slots, serials 0 to 17, before any update_sales_acc
                    // call, because those calls fill a slot by its serial. Serial 0 is the
                    // customer, 3–7 the tax accounts, 8–12 the customer's side of each tax, 13 the
                    // discount, and 16–17 cost and stock. Slots that no condition fills stay as
                    // created.
                    for (int q = 0; q < 18; q++) // for add account serial.
                        acc.add_sales_acc(Doc, dtpDate.Value, EntNo, LastIntID, q.ToString(), OP, BookNo, taxNo, "");

                    // With TaxTotal, the customer's main line leaves out the tax, because slots
                    // 8–12 carry it separately. For example, 1415 − 185.18 gives 1229.82. Without
                    // TaxTotal, the full GenAmount goes on the main line.
                    if (TaxTotal)
                    {
                        Main = (Convert.ToDecimal(GenAmount) - Convert.ToDecimal(lblTaxAmount)).ToString();
                    }
                    else
                    {
                        Main = Convert.ToDecimal(GenAmount).ToString();
                    }

                    //for calculate customer name in account.
                    if (Convert.ToDouble(Descount) > 0)
                    {
                        // Puts Main in the first amount of slot 0 on the customer's account,
                        // described with AccIn and Doc.
                        acc.update_sales_acc(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), Main, "0", Doc, dtpDate.Value, AccIn + " " + Doc, LastIntID, "0", accProjID, "", "");
                        // Puts the discount in the first amount of slot 13 on the discount
                        // account, with the customer as counterpart.
                        acc.update_sales_acc(txtRDescounID.Text, Descount.ToString(), "0", Doc, dtpDate.Value, Descont + " " + Doc, LastIntID, "13", dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), "", "");
                        // Called in both discount branches, with the cost text prefix and the
                        // customer code.
                        prd.PostSpecPrdAccSales(txtSalesID.Text, Doc, AccCost + " " + Doc, mainclient, "", "");
                    }

                    // Descount comes from a remainder, which is never negative for a positive
                    // unit, so this branch and the one above cover those cases.
                    if (Convert.ToDouble(Descount) == 0)
                    {
                        acc.update_sales_acc(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), Main, "0", Doc, dtpDate.Value, AccIn + " " + Doc, LastIntID, "0", accProjID, "", "");
                        prd.PostSpecPrdAccSales(txtSalesID.Text, Doc, AccCost + " " + Doc, mainclient, "", "");
                    }
                    //end for calculate customer name in account.

                    if (Convert.ToBoolean(str.get_storSetting().Rows[0][10]))
                    {
                        // Runs only when store setting column 10 is true and the value is
                        // positive. The cost account takes it in the first amount of slot 16 and
                        // the stock account in the second amount of slot 17, each naming the other
                        // as counterpart. Call_continue_jard is called again for each use.
                        if (Call_continue_jard() > 0)
                        {
                            acc.update_sales_acc(txtCostID.Text, Call_continue_jard().ToString(), "0", Doc, dtpDate.Value, indedit + " " + Doc, LastIntID, "16", txtStockID.Text, "", "");
                            acc.update_sales_acc(txtStockID.Text, "0", Call_continue_jard().ToString(), Doc, dtpDate.Value, indeddec + " " + Doc, LastIntID, "17", txtCostID.Text, "", "");
                        }
                    }
                    //for add tax information in account Serial.
                    if (Convert.ToDouble(lblTax1Value) > 0)
                    {
                        // A positive tax goes in the second amount of its tax account's slot (3 to
                        // 7).
                        acc.update_sales_acc(taxID1, "0", lblTax1Value, Doc, dtpDate.Value, lblTax1Name.Text + " " + Doc, LastIntID, "3", mainclient, "", "");
                    }
                    // A negative tax is flipped and goes in the first amount, so both amounts stay
                    // non-negative; for example, −12.5 is written as 12.5. A zero tax writes
                    // nothing, and the slot stays as created.
                    if (Convert.ToDouble(lblTax1Value) < 0)
                    {
                        acc.update_sales_acc(taxID1, (Convert.ToDouble(lblTax1Value) * -1).ToString(), "0", Doc, dtpDate.Value, lblTax1Name.Text + " " + Doc, LastIntID, "3", mainclient, "", "");
                    }
                    // Tax 2 follows the same sign rule in slot 4.
                    if (Convert.ToDouble(lblTax2Value) > 0)
                    {
                        acc.update_sales_acc(taxID2, "0", lblTax2Value, Doc, dtpDate.Value, lblTax2Name.Text + " " + Doc, LastIntID, "4", mainclient, "", "");
                    }
                    if (Convert.ToDouble(lblTax2Value) < 0)
                    {
                        acc.update_sales_acc(taxID2, (Convert.ToDouble(lblTax2Value) * -1).ToString(), "0", Doc, dtpDate.Value, lblTax2Name.Text + " " + Doc, LastIntID, "4", mainclient, "", "");
                    }
                    // Tax 3 follows the same sign rule in slot 5.
                    if (Convert.ToDouble(lblTax3Value) > 0)
                    {
                        acc.update_sales_acc(taxID3, "0", lblTax3Value, Doc, dtpDate.Value, lblTax3Name.Text + " " + Doc, LastIntID, "5", mainclient, "", "");
                    }
                    if (Convert.ToDouble(lblTax3Value) < 0)
                    {
                        acc.update_sales_acc(taxID3, (Convert.ToDouble(lblTax3Value) * -1).ToString(), "0", Doc, dtpDate.Value, lblTax3Name.Text + " " + Doc, LastIntID, "5", mainclient, "", "");
                    }
                    // Tax 4 follows the same sign rule in slot 6.
                    if (Convert.ToDouble(lblTax4Value) > 0)
                    {
                        acc.update_sales_acc(taxID4, "0", lblTax4Value, Doc, dtpDate.Value, lblTax4Name.Text + " " + Doc, LastIntID, "6", mainclient, "", "");
                    }
                    if (Convert.ToDouble(lblTax4Value) < 0)
                    {
                        acc.update_sales_acc(taxID4, (Convert.ToDouble(lblTax4Value) * -1).ToString(), "0", Doc, dtpDate.Value, lblTax4Name.Text + " " + Doc, LastIntID, "6", mainclient, "", "");
                    }
                    // Tax 5 follows the same sign rule in slot 7.
                    if (Convert.ToDouble(lblTax5Value) > 0)
                    {
                        acc.update_sales_acc(taxID5, "0", lblTax5Value, Doc, dtpDate.Value, lblTax5Name.Text + " " + Doc, LastIntID, "7", mainclient, "", "");
                    }
                    if (Convert.ToDouble(lblTax5Value) < 0)
                    {
                        acc.update_sales_acc(taxID5, (Convert.ToDouble(lblTax5Value) * -1).ToString(), "0", Doc, dtpDate.Value, lblTax5Name.Text + " " + Doc, LastIntID, "7", mainclient, "", "");
                    }
                    // With TaxTotal, each tax is mirrored on the customer in slots 8–12 on the
                    // opposite side from its tax account line. Together, the customer's slot 0 and
                    // slots 8–12 then add up to GenAmount; for example, 1229.82 + 185.18 = 1415.
                    if (TaxTotal)
                    {
                        // Positive tax 1 goes in the customer's first amount in slot 8, with the
                        // tax account as counterpart.
                        if (Convert.ToDouble(lblTax1Value) > 0)
                        {
                            acc.update_sales_acc(mainclient, lblTax1Value, "0", Doc, dtpDate.Value, lblTax1Name.Text + " " + Doc, LastIntID, "8", taxID1, "", "");
                        }
                        // Negative tax 1 is flipped into the customer's second amount in slot 8.
                        if (Convert.ToDouble(lblTax1Value) < 0)
                        {
                            acc.update_sales_acc(mainclient, "0", (Convert.ToDouble(lblTax1Value) * -1).ToString(), Doc, dtpDate.Value, lblTax1Name.Text + " " + Doc, LastIntID, "8", taxID1, "", "");
                        }
                        // Tax 2 mirror in slot 9, with the same sign rule.
                        if (Convert.ToDouble(lblTax2Value) > 0)
                        {
                            acc.update_sales_acc(mainclient, lblTax2Value, "0", Doc, dtpDate.Value, lblTax2Name.Text + " " + Doc, LastIntID, "9", taxID2, "", "");
                        }
                        if (Convert.ToDouble(lblTax2Value) < 0)
                        {
                            acc.update_sales_acc(mainclient, "0", (Convert.ToDouble(lblTax2Value) * -1).ToString(), Doc, dtpDate.Value, lblTax2Name.Text + " " + Doc, LastIntID, "9", taxID2, "", "");
                        }
                        // Tax 3 mirror in slot 10, with the same sign rule.
                        if (Convert.ToDouble(lblTax3Value) > 0)
                        {
                            acc.update_sales_acc(mainclient, lblTax3Value, "0", Doc, dtpDate.Value, lblTax3Name.Text + " " + Doc, LastIntID, "10", taxID3, "", "");
                        }
                        if (Convert.ToDouble(lblTax3Value) < 0)
                        {
                            acc.update_sales_acc(mainclient, "0", (Convert.ToDouble(lblTax3Value) * -1).ToString(), Doc, dtpDate.Value, lblTax3Name.Text + " " + Doc, LastIntID, "10", taxID3, "", "");
                        }
                        // Tax 4 mirror in slot 11, with the same sign rule.
                        if (Convert.ToDouble(lblTax4Value) > 0)
                        {
                            acc.update_sales_acc(mainclient, lblTax4Value, "0", Doc, dtpDate.Value, lblTax4Name.Text + " " + Doc, LastIntID, "11", taxID4, "", "");
                        }
                        if (Convert.ToDouble(lblTax4Value) < 0)
                        {
                            acc.update_sales_acc(mainclient, "0", (Convert.ToDouble(lblTax4Value) * -1).ToString(), Doc, dtpDate.Value, lblTax4Name.Text + " " + Doc, LastIntID, "11", taxID4, "", "");
                        }
                        // Tax 5 mirror in slot 12, with the same sign rule.
                        if (Convert.ToDouble(lblTax5Value) > 0)
                        {
                            acc.update_sales_acc(mainclient, lblTax5Value, "0", Doc, dtpDate.Value, lblTax5Name.Text + " " + Doc, LastIntID, "12", taxID5, "", "");
                        }
                        if (Convert.ToDouble(lblTax5Value) < 0)
                        {
                            acc.update_sales_acc(mainclient, "0", (Convert.ToDouble(lblTax5Value) * -1).ToString(), Doc, dtpDate.Value, lblTax5Name.Text + " " + Doc, LastIntID, "12", taxID5, "", "");
                        }
                    }
                    //end for tax information in account Serial.

                    if (PostPrj)
                    {
                        // With PostPrj, the invoice header and its entries are switched to the
                        // posted status text by the document number saved in post[i]. The
                        // customer's balance is then refreshed.
                        acc.post_sales_no(System.Convert.ToString((post[i])), "مرحل");
                        acc.post_ent_deteles(System.Convert.ToString((post[i])), "مرحل");
                        gen.update_Special_acc_balance(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                        
                    }
                    // These three updates run for every invoice created, posted or not. They run
                    // only after its detail and journal lines exist, because they are keyed by
                    // Doc.
                    gen.UpadteDueDateDelevry(Doc);
                    gen.updateJournalOP(Doc, "");
                    gen.updateUnitIndexInTable(Doc);
                    // count counts the invoices this call created, one per checked customer row.
                    count++;
                }
            }
        }
        #endregion
    }
}
