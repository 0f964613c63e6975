using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The tax reports' window (the VAT return, the input / output / paid tax). The period comes from
    /// the search options (chkSp: from DtpSpFrom to DtpSpTo; chkDate: the period of that kind holding
    /// dtpDate, or up to it; the month), with the document, the account, the project and the book;
    /// the bar holds the kind of period (rdb1 monthly, rdb2 quarterly, rdb3 four-monthly, rdb4 yearly,
    /// rdb6 half-yearly, chkWithOut: without a period; with none of them the period due now), the
    /// options tab the tax type, the origin and the books of each document kind. The BL (Tax) reads
    /// the switches here through each form's get_Tax. The kind of period opens as the VAT return's
    /// options keep it (get_Tax_option_in_tax_list).
    /// </summary>
    public class frmTaxOptions : frmSearchReport
    {
        public CheckBox chkSp, chkDate, chkWithOut;
        public RadioButton rdb1, rdb2, rdb3, rdb4, rdb6;
        public ComboBox cmbTaxType, cmbLoc;
        /// <summary>
        /// The books of the purchase returns, sales, sales returns, stock adjustments, service
        /// invoices, receipt notes, journal vouchers, cash journal, cheques in, cheques out, debit
        /// notes, credit notes and project payments, in the order the BL takes them.
        /// </summary>
        public TextBox[] books = new TextBox[13];
        protected FlowLayoutPanel options;
        internal BL.Tax tax = new BL.Tax();

        protected frmTaxOptions(string title) : base(title)
        {
            chkSp = search.chkSp;
            chkDate = search.chkDate;
            top.AutoSize = true;
            ClientSize = new Size(1250, 600);
            print_button();
            rdb1 = period("شهري");
            rdb2 = period("ربع سنوي");
            rdb3 = period("ثلث سنوي");
            rdb6 = period("نصف سنوي");
            rdb4 = period("سنوي");
            chkWithOut = option("بدون فترة");

            options = new FlowLayoutPanel();
            options.Dock = DockStyle.Top;
            options.AutoSize = true;
            cmbTaxType = new ComboBox();
            cmbLoc = new ComboBox();
            cmbTaxType.DropDownStyle = cmbLoc.DropDownStyle = ComboBoxStyle.DropDownList;
            field("نوع الضريبة", cmbTaxType);
            field("المنشأ", cmbLoc);
            string[] captions = { "دفتر مرتجعات الشراء", "دفتر المبيعات", "دفتر مرتجعات المبيع", "دفتر تسوية المخزون",
                "دفتر فواتير الخدمات", "دفتر سندات الاستلام", "دفتر سندات القيد", "دفتر يومية الصندوق", "دفتر الشيكات الواردة",
                "دفتر الشيكات الصادرة", "دفتر الاشعارات المدينة", "دفتر الاشعارات الدائنة", "دفتر دفعات المشاريع" };
            for (int i = 0; i < books.Length; i++)
            {
                books[i] = new TextBox();
                field(captions[i], books[i]);
            }
            tabControl1.TabPages[1].Controls.Add(options);
        }

        /// <summary>
        /// The lists and the kept kind of period come before the form's Load (a report shown at
        /// once from its Load runs with them).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            DataTable type = tax.get_tax_type();
            type.Rows.InsertAt(type.NewRow(), 0);
            cmbTaxType.DataSource = type;
            cmbTaxType.DisplayMember = "نوع الضريبة";
            DataTable origin = tax.get_item_Origin();
            origin.Rows.InsertAt(origin.NewRow(), 0);
            cmbLoc.DataSource = origin;
            cmbLoc.DisplayMember = "المنشأ";
            cmbLoc.ValueMember = "الرمز";
            DataTable option = tax.get_Tax_option_in_tax_list();
            if (option.Rows.Count > 0)
            {
                chkWithOut.Checked = Convert.ToBoolean(option.Rows[0][3]);
                rdb1.Checked = Convert.ToBoolean(option.Rows[0][4]);
                rdb2.Checked = Convert.ToBoolean(option.Rows[0][5]);
                rdb3.Checked = Convert.ToBoolean(option.Rows[0][6]);
                rdb4.Checked = Convert.ToBoolean(option.Rows[0][7]);
                rdb6.Checked = Convert.ToBoolean(option.Rows[0][10]);
            }
            base.OnLoad(e);
        }

        RadioButton period(string text)
        {
            RadioButton r = new RadioButton();
            r.Text = text;
            r.AutoSize = true;
            r.Margin = new Padding(6, 8, 6, 0);
            top.Controls.Add(r);
            return r;
        }

        protected void field(string caption, Control c)
        {
            Label l = new Label();
            l.Text = caption;
            l.Width = 130;
            l.Margin = new Padding(6, 8, 0, 0);
            c.Width = 150;
            c.Margin = new Padding(3, 4, 30, 4);
            options.Controls.Add(l);
            options.Controls.Add(c);
            options.SetFlowBreak(c, options.Controls.Count % 4 == 0);
        }

        /// <summary>
        /// The origin chosen (its number), empty for any.
        /// </summary>
        protected string loc()
        {
            return cmbLoc.SelectedValue == null ? "" : cmbLoc.SelectedValue.ToString();
        }

        /// <summary>
        /// The period on the line above the grid: the dates given, else the period of the kind chosen
        /// that is due now (TaxReturnDateTitle).
        /// </summary>
        protected string period_title()
        {
            if (chkSp.Checked) return Text + " من " + search.DtpSpFrom.Value.ToShortDateString() + " الى " + search.DtpSpTo.Value.ToShortDateString();
            if (chkDate.Checked || chkWithOut.Checked) return Text;
            DataTable title = tax.TaxReturnDateTitle(rdb1.Checked, rdb2.Checked, rdb3.Checked, rdb4.Checked, rdb6.Checked);
            if (title.Rows.Count == 0) return Text;
            return Text + " " + title.Rows[0][2] + " من " + Convert.ToDateTime(title.Rows[0][0]).ToShortDateString()
                + " الى " + Convert.ToDateTime(title.Rows[0][1]).ToShortDateString();
        }

        /// <summary>
        /// The tax, the taxable amount and the amount with the tax of the rows.
        /// </summary>
        protected override string totals(DataTable dt)
        {
            return "    مجموع المبلغ الخاضع " + sum(dt, "المبلغ الخاضع").ToString("#,0.00") + "    مجموع الضريبة "
                + sum(dt, "الضريبة").ToString("#,0.00") + "    المجموع مع الضريبة " + sum(dt, "المبلغ مع الضريبة").ToString("#,0.00");
        }
    }
}
