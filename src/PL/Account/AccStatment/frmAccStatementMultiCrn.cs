using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف حساب عدة عملات (multi-currency account statement): the account's lines in each currency, with
    /// the balance brought forward and the running balance per currency (BL.AccStatment.AccStatementMultiCrn).
    /// btnCrn picks the currency (or several, MultiCrn); the currency balances report opens it for a
    /// row through the main window's AccstatmentCrn slot with AccID, AccName and stat 0.
    /// </summary>
    public class frmAccStatementMultiCrn : frmSearchReport
    {
        public string AccID = "", AccName = "";
        public int stat = 1;
        public bool MultiCrn = false;
        public Button btnCrn;
        public CheckBox chkWithOutLastBalance;

        public frmAccStatementMultiCrn() : base("كشف حساب عدة عملات")
        {
            Name = "frmAccStatementMultiCrn";
            btnCrn = new Button();
            btnCrn.Size = new System.Drawing.Size(160, 28);
            btnCrn.Click += new EventHandler(btnCrn_Click);
            top.Controls.Add(btnCrn);
            chkWithOutLastBalance = option("بدون رصيد سابق");
            FormClosed += delegate { if (frmMain.frm != null && frmMain.frm.AccstatmentCrn == this) frmMain.frm.AccstatmentCrn = null; };
        }

        /// <summary>
        /// Picks one currency, or ticks several (MultiCrn), as the currency balances report does.
        /// </summary>
        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList obj = new frmCurrencyList();
            obj.querey = true;
            obj.ShowDialog();
            if (obj.select != 1) return;
            if (obj.chkMultiChk.Checked != true)
                btnCrn.Text = obj.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            else btnCrn.Text = "تحديد جماعي";
            MultiCrn = obj.chkMultiChk.Checked;
        }

        protected override bool open_at_once()
        {
            if (stat != 0 || AccID == string.Empty) return false;
            search.txtAccID.Text = AccID;
            search.txtAccName.Text = AccName;
            btnReload_Click(btnReload, EventArgs.Empty);
            return true;
        }

        protected override DataTable load_report()
        {
            caption = "كشف حساب عدة عملات " + search.txtAccID.Text + " " + search.txtAccName.Text;
            BL.AccStatment accstat = new BL.AccStatment();
            return accstat.AccStatementMultiCrn(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, search.chkSp.Checked,
                chkWithOutLastBalance.Checked, search.chkSelectedCost.Checked, search.chkDate.Checked, btnCrn.Text, MultiCrn);
        }
    }
}
