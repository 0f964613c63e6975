using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// الاقرار الضريبي (the VAT return): per tax type the output tax then the input tax with their
    /// taxable amounts, then the net tax due (BL.Tax.Tax_list, which reads the switches here through
    /// get_Tax). Its options tab keeps the return's options (Update_tax_option_in_tax_list): the tax
    /// account, the rate, the tax authority's account and the kind of period, which the tax reports
    /// and the reminder read. The main window keeps it in its tax slot; the reminder (frmTaxAlarm)
    /// opens it with fromTaxAlarm and the due period's kind in periodNum, and it shows that period at
    /// once.
    /// </summary>
    public class frmTaxList : frmTaxOptions
    {
        public static frmTaxList frm;

        public static frmTaxList get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmTaxList(); }
                return frm;
            }
        }

        public bool fromTaxAlarm = false;
        public string periodNum = "";
        public TextBox txtTaxID, txtPersent, txtTaxburdenID;
        public Button btnSaveOption;

        public frmTaxList() : base("الاقرار الضريبي")
        {
            frm = this;
            Name = "frmTaxList";
            txtTaxID = new TextBox();
            field("حساب الضريبة", txtTaxID);
            txtPersent = new TextBox();
            field("نسبة الضريبة", txtPersent);
            txtTaxburdenID = new TextBox();
            field("حساب هيئة الضريبة", txtTaxburdenID);
            btnSaveOption = new Button();
            btnSaveOption.Text = "حفظ الخيارات";
            btnSaveOption.AutoSize = true;
            btnSaveOption.Click += delegate
            {
                tax.Update_tax_option_in_tax_list(txtTaxID.Text, txtPersent.Text, chkWithOut.Checked, rdb1.Checked, rdb2.Checked,
                    rdb3.Checked, rdb4.Checked, txtTaxburdenID.Text, rdb6.Checked);
            };
            options.Controls.Add(btnSaveOption);
            FormClosed += delegate { if (frmMain.frm != null && frmMain.frm.tax == this) frmMain.frm.tax = null; };
        }

        protected override void OnLoad(EventArgs e)
        {
            DataTable option = tax.get_Tax_option_in_tax_list();
            if (option.Rows.Count > 0)
            {
                txtTaxID.Text = option.Rows[0][0].ToString();
                txtPersent.Text = option.Rows[0][2].ToString();
                txtTaxburdenID.Text = option.Rows[0][8].ToString();
            }
            base.OnLoad(e);
        }

        protected override bool open_at_once()
        {
            if (!fromTaxAlarm) return false;
            chkSp.Checked = chkDate.Checked = chkWithOut.Checked = false;
            rdb1.Checked = periodNum == "1";
            rdb2.Checked = periodNum == "2";
            rdb3.Checked = periodNum == "3";
            rdb4.Checked = periodNum == "4";
            rdb6.Checked = periodNum == "5";
            btnReload_Click(btnReload, EventArgs.Empty);
            return true;
        }

        protected override DataTable load_report()
        {
            caption = period_title();
            return tax.Tax_list(search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtMonth.Text, cmbTaxType.Text, search.dtpDate.Value,
                txtTaxID.Text, txtPersent.Text, loc(), search.txtPrj.Text, search.txtAccBook.Text, search.txtDoc.Text, books[0].Text,
                books[1].Text, books[2].Text, books[3].Text, books[4].Text, books[5].Text, books[6].Text, books[7].Text, books[8].Text,
                books[9].Text, books[10].Text, books[11].Text, books[12].Text, true);
        }

        /// <summary>
        /// The return's rows end with the net tax due: nothing is summed.
        /// </summary>
        protected override string totals(DataTable dt)
        {
            return "";
        }
    }
}
