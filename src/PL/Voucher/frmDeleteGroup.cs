/*
 * Deletes a numbered range of vouchers of one kind in a single step. The kind comes from the
 * public voucher string, which this code reads but never sets. That string picks the book picker
 * and the last-number query used when the book button is pressed, and also the DeleteGroup call
 * made on confirmation. Picking a book stores its number on the button and puts the book's first
 * and last numbers in two labels, which the all check box copies into the From and To boxes. OK
 * checks that both boxes hold integers and asks for confirmation. It then starts a
 * BackgroundWorker that runs the delete back on the UI thread and closes the form; any error comes
 * back through RunWorkerCompleted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using System.ComponentModel;

namespace ALTENIX.PL.Voucher
{
    public partial class frmDeleteGroup : Form
    {
        #region Functions
        /// <summary>
        /// One picker form and one business-layer object exist for each voucher kind, and all of
        /// them are created with this form whatever kind it is opened for. txtBookNo_Click shows
        /// only the picker and calls only the query object that match voucher.
        /// </summary>
        frmDebitNotBook DebitBook = new frmDebitNotBook();
        DebitNot Debit = new DebitNot();
        /// <summary>
        /// Performs every range delete. Each Delete_ method below passes it the From, To and book
        /// texts unchanged, as strings.
        /// </summary>
        DeleteGroup del = new DeleteGroup();
        /// <summary>
        /// Yes/no confirmation dialog. btnOk_Click treats only a select value of 1 on it as consent
        /// to delete.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Chooses the voucher kind for both the book picker and the delete. It is compared by
        /// exact, case-sensitive equality with keys such as "rec", "Debit" and "Sreturn". With any
        /// other value the book button only resets the boxes, and OK closes the form without
        /// deleting anything.
        /// </summary>
        public string voucher;
        /// <summary>
        /// Result flag. Load sets it to 0, a confirmed delete sets it to 1, and
        /// worker_RunWorkerCompleted sets it back to 0 if the background delete throws.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// A single message dialog is reused for every validation and error message. Its label text
        /// and colours are overwritten before each ShowDialog, so no earlier message leaks into the
        /// next one.
        /// </summary>
        frmOK ok = new frmOK();
        frmLoading1 loading = new frmLoading1();
        entvoucher ent = new entvoucher();
        ChequeIN chicIn = new ChequeIN();
        ChecqueOut chicOut = new ChecqueOut();
        RecNotVoucher rec = new RecNotVoucher();
        PayNotVoucher pay = new PayNotVoucher();
        Pruch pruch = new Pruch();
        Sales sales = new Sales();
        records rec1 = new records();
        DelyOrder dely = new DelyOrder();
        Sreturn sreturn = new Sreturn();
        Preturn preturn = new Preturn();
        DelyIn delyIn = new DelyIn();
        Prodection prodection = new Prodection();
        crnPurshas CRNPurshas = new crnPurshas();
        CrnSales CRNSales = new CrnSales();
        frmRecNotBook RecBook = new frmRecNotBook();
        frmPayNotBook payBook = new frmPayNotBook();
        frmEntBook EntBook = new frmEntBook();
        frmChequeINBook chicInBook = new frmChequeINBook();
        frmChequeOutBook chicOutBook = new frmChequeOutBook();
        Stock.frmPruchBook pruchBook = new Stock.frmPruchBook();
        Stock.frmSalesBook salesBook = new Stock.frmSalesBook();
        Stock.frmDelyBook delyBook = new Stock.frmDelyBook();
        Stock.frmSreturnBook SreturnBook = new Stock.frmSreturnBook();
        Stock.frmPreturnBook PreturnBook = new Stock.frmPreturnBook();
        Stock.frmDelyInBook delyinbook = new Stock.frmDelyInBook();
        STransfer strans = new STransfer();
        Stock.frmSTransferBook StransBook = new Stock.frmSTransferBook();
        Stock.frmStorInBook storinBook = new Stock.frmStorInBook();
        StorIn storin = new StorIn();
        Stock.frmStorOutBook storOutBook = new Stock.frmStorOutBook();
        StorOut storout = new StorOut();
        frmCreditNotBook creditBook = new frmCreditNotBook();
        Stock.frmProdectionBook prodectionBook = new Stock.frmProdectionBook();
        ServiceVoucher service = new ServiceVoucher();
        Stock.frmServiceVocherBook ServiceBook = new Stock.frmServiceVocherBook();
        Stock.frmQutationBook QutationBook = new Stock.frmQutationBook();
        Stock.frmSalesOrderBook SalesOrderBook = new Stock.frmSalesOrderBook();
        Stock.frmPurchesOrderBook PurchasOrderBook = new Stock.frmPurchesOrderBook();
        Qutation Qutation = new Qutation();
        PurchasOrder PurchasOrder = new PurchasOrder();
        SalesOrder SalesOrder = new SalesOrder();
        CreditNote credit = new CreditNote();
        Stock.frmInventorySettlementBook InventorySettlementBook = new Stock.frmInventorySettlementBook();
        InventorySettlement InventorySettlement = new InventorySettlement();
        frmCrnPurchaseBook CrnPurchaseBook = new frmCrnPurchaseBook();
        frmCrnSalesBook CrnSalesBook = new frmCrnSalesBook();
        #endregion

        public frmDeleteGroup()
        {
            InitializeComponent();
        }

        private void frmDeleteGroup_Load(object sender, EventArgs e)
        {
            // Runs on every load. Resetting select means a reopened form starts unconfirmed.
            // KeyPreview lets frmDeleteGroup_KeyDown see Escape and Enter before the focused
            // control does.
            Gen gen = new Gen();
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            select = 0;
            // In the simplified edition the book button cannot be clicked, so no book is picked.
            // The button keeps whatever text it had, and every delete call receives that text as
            // its book argument.
            if (gen.IsSimpyfiedEddition())
                txtBookNo.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without deleting; select keeps the 0 set in Load.
            this.Close();
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checking copies the picked book's range from the two labels into the boxes and locks
            // them, so the whole book is used. Example: labels showing 101 and 250 give From 101
            // and To 250.
            if (chkAll.Checked)
            {
                txtFrom.Text = lblFrom1.Text;
                txtTo.Text = lblEntCount.Text;
                txtFrom.Enabled = false;
                txtTo.Enabled = false;

            }
            else
            {


                // Unchecking only unlocks the boxes. The copied numbers stay until the user edits
                // them.
                txtFrom.Enabled = true;
                txtTo.Enabled = true;

            }

        }

        /// <summary>
        /// Although its name suggests a text box, txtBookNo is a Button. Each if block below
        /// handles one voucher kind, and all of them have the same shape. The keys are distinct, so
        /// at most one block runs. Every path except the early returns ends in the reset at the
        /// bottom of the method.
        /// </summary>
        private void txtBookNo_Click(object sender, EventArgs e)
        {

            DataTable dtab;
            // The "rec" block serves as the template for all the blocks that follow.
            if (voucher == "rec")
            {
                // Modal picker. Only a select value of 1 is taken as a choice; any other value
                // skips straight to the final reset.
                RecBook.ShowDialog();
                if (RecBook.select == 1)
                {
                    dtab = new DataTable();
                    // Cell 0 of the chosen row holds the book number. It is shown on the button
                    // and parsed with Convert.ToInt32, which throws if the cell text is not a
                    // whole number.
                    txtBookNo.Text = RecBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    // Only the first column of the last returned row is used below, as the end of
                    // the book's range.
                    dtab = rec.get_last_rec_not_no(Convert.ToInt32(txtBookNo.Text));
                    // No rows means nothing was found for that book. Both boxes are cleared and
                    // both labels show 0. The early return skips the final reset, so chkAll keeps
                    // its current state.
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        // Cell 2 of the chosen row gives the first number, and the query's last
                        // row gives the end. Example: cell 2 = 101 and a last row starting with
                        // 250 put 101 and 250 in the labels. txtFrom is filled here, but the reset
                        // at the bottom clears it again, so the range survives only in the labels
                        // until chkAll is ticked.
                        txtFrom.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = RecBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }

            }

            // "credit" kind: same steps using creditBook and credit.get_last_Credit_not_no.
            if (voucher == "credit")
            {
                creditBook.ShowDialog();
                if (creditBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = creditBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = credit.get_last_Credit_not_no(Convert.ToInt32(txtBookNo.Text));
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = creditBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = creditBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }

            }
            // "pay" kind: same steps using payBook and pay.get_last_pay_not_no.
            if (voucher == "pay")
            {
                payBook.ShowDialog();
                if (payBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = payBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = pay.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = payBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // The key starts with a capital D. The steps match the "rec" block, using DebitBook
            // and Debit.
            if (voucher == "Debit")
            {
                DebitBook.ShowDialog();
                if (DebitBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = DebitBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = Debit.get_last_Debit_not_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = DebitBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = DebitBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "ent" kind: same steps using EntBook and ent.get_last_ent_no.
            if (voucher == "ent")
            {
                EntBook.ShowDialog();

                if (EntBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = EntBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = ent.get_last_ent_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = EntBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "chicin" kind: same steps using chicInBook and chicIn.
            if (voucher == "chicin")
            {
                chicInBook.ShowDialog();
                if (chicInBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = chicInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = chicIn.get_last_ChecueINNo_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = chicInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "chicout" kind: same steps using chicOutBook and chicOut.
            if (voucher == "chicout")
            {
                chicOutBook.ShowDialog();
                if (chicOutBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = chicOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = chicOut.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = chicOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // The key is spelled "prush", while the picker and query object are pruchBook and
            // pruch. Delete_all uses the same spelling.
            if (voucher == "prush")
            {
                pruchBook.ShowDialog();

                if (pruchBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = pruchBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = pruch.get_last_pruch_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = pruchBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "sales" kind: same steps using salesBook and sales.get_last_sales_no.
            if (voucher == "sales")
            {
                salesBook.ShowDialog();

                if (salesBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = salesBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = sales.get_last_sales_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = salesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "dely" kind: same steps using delyBook and dely.get_last_dely_no.
            if (voucher == "dely")
            {
                delyBook.ShowDialog();
                if (delyBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = delyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = dely.get_last_dely_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = delyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = delyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Sreturn" kind: same steps using SreturnBook and sreturn.
            if (voucher == "Sreturn")
            {
                SreturnBook.ShowDialog();
                if (SreturnBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = SreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = sreturn.get_last_Sreturn_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = SreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Preturn" kind: same steps using PreturnBook and preturn.
            if (voucher == "Preturn")
            {
                PreturnBook.ShowDialog();
                if (PreturnBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = PreturnBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = preturn.get_last_Preturn_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = PreturnBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "DelyIn" kind: same steps using delyinbook and delyIn.get_last_delyIn_no.
            if (voucher == "DelyIn")
            {
                delyinbook.ShowDialog();
                if (delyinbook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = delyinbook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = delyIn.get_last_delyIn_no(Convert.ToInt32(txtBookNo.Text));


                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = delyinbook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = delyinbook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Strans" kind: same steps using StransBook and strans.get_last_STransferNo.
            if (voucher == "Strans")
            {
                StransBook.ShowDialog();
                if (StransBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = StransBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = strans.get_last_STransferNo(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = StransBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Storin" kind: same steps using storinBook and storin.get_last_StorInNo.
            if (voucher == "Storin")
            {
                storinBook.ShowDialog();
                if (storinBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = storinBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = storin.get_last_StorInNo(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = storinBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Storout" kind: same steps using storOutBook and storout.get_last_StorOutNo.
            if (voucher == "Storout")
            {
                storOutBook.ShowDialog();

                if (storOutBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = storOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = storout.get_last_StorOutNo(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = storOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "ServiceVoucher" kind: same steps using ServiceBook and the field named service.
            if (voucher == "ServiceVoucher")
            {
                ServiceBook.ShowDialog();
                if (ServiceBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = ServiceBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = service.get_last_service_voucher_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = ServiceBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Prodection" kind: same steps using prodectionBook and prodection.
            if (voucher == "Prodection")
            {
                prodectionBook.ShowDialog();

                if (prodectionBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = prodectionBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = prodection.get_last_ProdectionNo(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = prodectionBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = prodectionBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "Qutation" kind: here the field name and the type name are both Qutation.
            if (voucher == "Qutation")
            {
                QutationBook.ShowDialog();

                if (QutationBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = QutationBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = Qutation.get_last_Qutation_no(Convert.ToInt32(txtBookNo.Text));


                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = QutationBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = QutationBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "PurchasOrder" kind: the field shares its type's name, and the picker is
            // PurchasOrderBook.
            if (voucher == "PurchasOrder")
            {
                PurchasOrderBook.ShowDialog();

                if (PurchasOrderBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = PurchasOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = PurchasOrder.get_last_PurchasOrder_no(Convert.ToInt32(txtBookNo.Text));


                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = PurchasOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = PurchasOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "SalesOrder" kind: same steps using SalesOrderBook and the SalesOrder field.
            if (voucher == "SalesOrder")
            {
                SalesOrderBook.ShowDialog();
                if (SalesOrderBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = SalesOrderBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = SalesOrder.get_last_SalesOrder_no(Convert.ToInt32(txtBookNo.Text));

                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = SalesOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = SalesOrderBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "InventorySettlement" kind: same steps using InventorySettlementBook and the
            // InventorySettlement field.
            if (voucher == "InventorySettlement")
            {
                InventorySettlementBook.ShowDialog();
                if (InventorySettlementBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = InventorySettlementBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = InventorySettlement.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = InventorySettlementBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = InventorySettlementBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "CrnPurchas" kind: the picker is CrnPurchaseBook and the last numbers come from
            // CRNPurshas.
            if (voucher == "CrnPurchas")
            {
                CrnPurchaseBook.ShowDialog();

                if (CrnPurchaseBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = CrnPurchaseBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = CRNPurshas.get_last_CrnPurchase_no(Convert.ToInt32(txtBookNo.Text));
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = CrnPurchaseBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = CrnPurchaseBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // "CrnSales" kind: the picker is CrnSalesBook and the last numbers come from CRNSales.
            if (voucher == "CrnSales")
            {
                CrnSalesBook.ShowDialog();

                if (CrnSalesBook.select == 1)
                {
                    dtab = new DataTable();
                    txtBookNo.Text = CrnSalesBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    dtab = CRNSales.get_last_CrnSales_no(Convert.ToInt32(txtBookNo.Text));
                    if (dtab.Rows.Count == 0)
                    {
                        txtFrom.Clear();
                        txtTo.Clear();
                        lblFrom1.Text = "0";
                        lblEntCount.Text = "0";


                        return;
                    }
                    else
                    {
                        txtFrom.Text = CrnSalesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblFrom1.Text = CrnSalesBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        lblEntCount.Text = dtab.Rows[dtab.Rows.Count - 1][0].ToString();

                    }

                }
            }
            // Reached after a block that did not return early, after a cancelled picker, and for
            // kinds with no block above, such as "PrdRecuest". Setting Checked to false raises
            // chkAll_CheckedChanged only if the box was checked. Either way, the boxes are then
            // cleared and re-enabled explicitly.
            chkAll.Checked = false;
            txtFrom.Clear();
            txtTo.Clear();
            txtTo.Enabled = true;
            txtFrom.Enabled = true;
        }

        private void txtFrom_Leave(object sender, EventArgs e)
        {
            // Undoes the yellow set by txtFrom_Enter, then checks that the text parses as an Int32
            // and throws the value away. Empty text passes. "12a" (bad format) and "3000000000"
            // (above Int32.MaxValue) both fall into the bare catch.
            txtFrom.BackColor = System.Drawing.Color.White;
            try
            {
                if (txtFrom.Text != string.Empty)
                    Convert.ToInt32(txtFrom.Text);
            }
            catch
            {

                ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                // Focus returns to the box so the value can be corrected. btnOk_Click checks
                // again, because Enter reaches it through frmDeleteGroup_KeyDown without this box
                // losing focus.
                txtFrom.Focus();

            }
        }

        private void txtTo_Leave(object sender, EventArgs e)
        {
            // Same check as txtFrom_Leave, applied to the end of the range.
            txtTo.BackColor = System.Drawing.Color.White;
            try
            {
                if (txtTo.Text != string.Empty)
                    Convert.ToInt32(txtTo.Text);
            }
            catch
            {

                ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                txtTo.Focus();

            }
        }

        private void txtTo_Enter(object sender, EventArgs e)
        {
            // Yellow marks the range box that has focus; txtTo_Leave turns it white again.
            txtTo.BackColor = System.Drawing.Color.Yellow;
        }

        private void txtFrom_Enter(object sender, EventArgs e)
        {
            // Yellow marks the range box that has focus; txtFrom_Leave turns it white again.
            txtFrom.BackColor = System.Drawing.Color.Yellow;
        }

        private void frmDeleteGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // This works at form level only because Load sets KeyPreview. KeyData must equal the
            // bare key, so Shift+Enter or Ctrl+Escape do nothing here. Enter goes through
            // PerformClick, so it gets the same checks and confirmation as a mouse click.
            if (e.KeyData == Keys.Escape)
                this.Close();
            if (e.KeyData == Keys.Enter)
                btnOk.PerformClick();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Three gates come before any delete: both boxes non-empty, both parse as Int32, and
            // the confirmation answered with select 1. An empty box stops here with a message, and
            // nothing else runs.
            if (txtFrom.Text == string.Empty || txtTo.Text == string.Empty)
            {
                ok.lblText.Text = "يجب تحديد مجال ارقام السندات لتنفيذ الإجراء";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else
            {
                try
                {
                    // Parses again because a value can arrive without passing txtFrom_Leave, for
                    // example through Enter or chkAll. A failure refocuses the box and returns
                    // before the confirmation.
                    if (txtFrom.Text != string.Empty)
                        Convert.ToInt32(txtFrom.Text);
                }
                catch
                {

                    ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtFrom.Focus();
                    return;

                }
                try
                {
                    // Same re-check for the To box; a failure refocuses txtTo and returns.
                    if (txtTo.Text != string.Empty)
                        Convert.ToInt32(txtTo.Text);
                }
                catch
                {

                    ok.lblText.Text = "القيمة المدخلة غير صالجة لهذا الحقل";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtTo.Focus();
                    return;

                }

                // Asks for confirmation that the deletion is final. Any answer other than select 1
                // leaves the form open and deletes nothing.
                btn.lblText.Text = "حذف السجلات المحددة بشكل نهائي ولا يمكنك التراجع في حال المتابعة؟";
                btn.lblText.ForeColor = System.Drawing.Color.Red;
                btn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                btn.ShowDialog();
                if (btn.select == 1)
                {
                    // call_Delete only starts the worker and returns. select therefore becomes 1
                    // before the deletes have run, and if they later throw,
                    // worker_RunWorkerCompleted sets it back to 0.
                    call_Delete();
                    select = 1;
                    
                }
            }
        }
        public void call_Delete()
        {
            // A new worker is created on each call, so each handler is attached to it exactly
            // once. RunWorkerAsync returns at once. DoWork runs on a thread-pool thread, and
            // RunWorkerCompleted is raised back on the UI thread because the worker is started
            // from there.
            BackgroundWorker backgroundWorker1 = null;
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += new DoWorkEventHandler(worker_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            backgroundWorker1.RunWorkerAsync();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker only hands the job back. Invoke runs Delete_all on the UI thread and
            // blocks the pool thread until it returns, so the deletes and the text-box reads
            // inside them happen on the thread that owns the controls. An exception thrown there
            // is rethrown to the worker, which keeps it for RunWorkerCompleted, where it is shown
            // to the user and select is cleared.
            this.Invoke((MethodInvoker)(() =>
            {
                // The wait cursor is set on the UI thread just before the deletes. On success the
                // form closes; on failure worker_RunWorkerCompleted puts the default cursor back.
                Cursor.Current = Cursors.WaitCursor;
                Delete_all();
            }));
        }
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success returns at once because Delete_all has already closed the form. On failure
            // Close was never reached, so the form stays open with the exception message shown.
            if (e.Error == null)
                return;
            Cursor.Current = Cursors.Default;
            select = 0;
            ok.lblText.Text = e.Error.Message;
            ok.lblText.ForeColor = System.Drawing.Color.Red;
            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            ok.ShowDialog();
        }
        private void Delete_all()
        {
            // Dispatches on voucher to one Delete_ method; the keys differ, so at most one runs.
            // "PrdRecuest" is accepted here even though txtBookNo_Click has no picker for it. An
            // unknown key deletes nothing. An exception from the chosen delete skips Close and
            // travels back to the worker.
            if (voucher == "ent")
                Delete_ent();
            if (voucher == "chicin")
                Delete_chicin();
            if (voucher == "rec")
                Delete_rec();

            if (voucher == "credit")
                Delete_Credit();
            if (voucher == "Debit")
                Delete_Debit();

            if (voucher == "pay")
                Delete_pay();

            if (voucher == "chicout")
                Delete_chicout();
            if (voucher == "prush")
                Delete_pruch();
            if (voucher == "sales")
                Delete_sales();
            if (voucher == "dely")
                Delete_dely();
            if (voucher == "Sreturn")
                Delete_Sretun();
            if (voucher == "Preturn")
                Delete_Pretun();
            if (voucher == "DelyIn")
                DeleteDelyIn();
            if (voucher == "Strans")
                Delete_Trans();
            if (voucher == "Storin")
                Delete_Storin();
            if (voucher == "Storout")
                Delete_Storout();
            // ServiceVoucher here is the private method below, not the field named service.
            if (voucher == "ServiceVoucher")
                ServiceVoucher();
            if (voucher == "Prodection")
                Delete_Prodection();
            if (voucher == "Qutation")
                Delete_Qutaion();
            if (voucher == "SalesOrder")
                Delete_SalesOrder();
            if (voucher == "PurchasOrder")
                Delete_PurchasOrder();
            if (voucher == "InventorySettlement")
                Delete_InventorySettlement();
            if (voucher == "CrnPurchas")
                Delete_CrnPurchas();
            if (voucher == "CrnSales")
                Delete_CrnSales();
            if (voucher == "PrdRecuest")
                Delete_PrdRequest();

            // The form is closed inside the invoked call, before RunWorkerCompleted runs.
            this.Close();
        }
        private void DeleteDelyIn()
        {
            // Used for key "DelyIn". This and every method below pass the current texts of
            // txtFrom, txtTo and the book button, as typed, to one DeleteGroup call; example:
            // "101", "250", "4".
            del.Delete_DelyIn_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void ServiceVoucher()
        {
            // Used for key "ServiceVoucher".
            del.Delete_ServiceVoucher_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Pretun()
        {
            // Used for key "Preturn".
            del.Delete_Preturn_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Sretun()
        {
            // Used for key "Sreturn".
            del.Delete_Sreturn_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Trans()
        {
            // Used for key "Strans".
            del.Delete_STrans_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Storin()
        {
            // Used for key "Storin".
            del.Delete_Storin_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Storout()
        {
            // Used for key "Storout".
            del.Delete_Storout_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Prodection()
        {
            // Used for key "Prodection".
            del.Delete_Prodection_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_rec()
        {
            // Used for key "rec".
            del.Delete_RecNot_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Credit()
        {
            // Used for key "credit".
            del.Delete_CreditNot_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Debit()
        {
            // Used for key "Debit".
            del.Delete_DebitNot_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_ent()
        {
            // Used for key "ent".
            del.Delete_ent_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_chicin()
        {
            // Used for key "chicin".
            del.Delete_chicIn_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_pay()
        {
            // Used for key "pay".
            del.Delete_PayNot_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_chicout()
        {
            // Used for key "chicout".
            del.Delete_chicOut_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_pruch()
        {
            // Used for key "prush".
            del.Delete_Prush_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_sales()
        {
            // Used for key "sales".
            del.Delete_Sales_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_dely()
        {
            // Used for key "dely".
            del.Delete_dely_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_Qutaion()
        {
            // Used for key "Qutation".
            del.Delete_Qutaion_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_SalesOrder()
        {
            // Used for key "SalesOrder".
            del.Delete_SalesOrder_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_PurchasOrder()
        {
            // Used for key "PurchasOrder".
            del.Delete_PurchasOrder_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_InventorySettlement()
        {
            // Used for key "InventorySettlement".
            del.Delete_InventorySettlement_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_CrnPurchas()
        {
            // Used for key "CrnPurchas".
            del.Delete_CrnPurchase_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_CrnSales()
        {
            // Used for key "CrnSales".
            del.Delete_CrnSales_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
        private void Delete_PrdRequest()
        {
            // Used for key "PrdRecuest". The book text is whatever the button already held,
            // because txtBookNo_Click never sets it for this kind.
            del.Delete_PrdRequestNo_selected(txtFrom.Text, txtTo.Text, txtBookNo.Text);
        }
    }
}
