using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// The tax balance an opening entry carries (frmOpenEntry's tax button): the tax account's debit
    /// and credit totals up to the entry's date (BL.Tax.TaxTotalProcess), shown in txtDebit and
    /// txtCredit; OK sets select to 1 and the entry takes them as its tax lines.
    /// </summary>
    public class frmTaxProcess : Form
    {
        public DateTime EntDate = DateTime.Today;
        public int select = 0;
        public TextBox txtDebit = new TextBox(), txtCredit = new TextBox();

        public frmTaxProcess()
        {
            Text = "ترحيل رصيد الضريبة";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(360, 130);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Fill;
            p.Controls.Add(new Label { Text = "مدين", AutoSize = true, Margin = new Padding(6, 10, 6, 0) });
            p.Controls.Add(txtDebit);
            p.Controls.Add(new Label { Text = "دائن", AutoSize = true, Margin = new Padding(6, 10, 6, 0) });
            p.Controls.Add(txtCredit);
            Button btnOK = new Button { Text = "موافق" };
            btnOK.Click += delegate { select = 1; Close(); };
            Button btnCancel = new Button { Text = "إلغاء" };
            btnCancel.Click += delegate { Close(); };
            p.Controls.Add(btnOK);
            p.Controls.Add(btnCancel);
            Controls.Add(p);
            txtDebit.ReadOnly = txtCredit.ReadOnly = true;
            Load += delegate
            {
                BL.Tax tax = new BL.Tax();
                DataTable opt = tax.get_Tax_option_in_tax_list();
                DataTable dt = tax.TaxTotalProcess(EntDate, EntDate, "", "", EntDate, opt.Rows[0][0].ToString(),
                    opt.Rows[0][2].ToString(), "", "", "", "", "", Properties.Settings.Default.DB, EntDate);
                txtDebit.Text = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "0";
                txtCredit.Text = dt.Rows.Count > 0 ? dt.Rows[0][1].ToString() : "0";
            };
        }
    }
}
