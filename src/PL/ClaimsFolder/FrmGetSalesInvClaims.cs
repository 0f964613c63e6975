/*
 * Fills a multi-select grid from Claims.get_sales_Claims using filter boxes built into the top
 * panel, and hands the chosen invoices back in dt1. Fill runs on the search button, and Pick
 * copies the chosen rows, sets select to 1 and closes. Both the constructor and Fill set the
 * shared frm to this instance, so get_all_sales reaches the dialog that is currently querying.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.ClaimsFolder
{
    /// <summary>
    /// Picks the sales invoices a claim covers (get_sales_Claims: 0 number, 1 remarks, 2 document,
    /// 3 amount, 4 id), narrowed by book, period (chkDate), month, number range, customer and item.
    /// With select 1, dt1 holds the selected rows (all listed rows when none is selected). The open
    /// dialog is also get_all_sales, whose chkDate Claims.get_sales_Claims reads.
    /// </summary>
    public class FrmGetSalesInvClaims : frmPickList
    {
        public static FrmGetSalesInvClaims frm;
        public static FrmGetSalesInvClaims get_all_sales
        {
            get { if (frm == null || frm.IsDisposed) frm = new FrmGetSalesInvClaims(); return frm; }
        }

        /// <summary>
        /// Holds rows only after a successful Pick, when select is 1.
        /// </summary>
        public DataTable dt1 = new DataTable();
        public CheckBox chkDate;
        public TextBox txtBookNo, txtMonth, txtNo1, txtNo2, txtAccID, txtPrdID;
        public DateTimePicker dtp1, dtp2;
        Claims clm = new Claims();

        public FrmGetSalesInvClaims() : base("فواتير المبيع للمطالبة", false, false)
        {
            // Set unconditionally, so the newest dialog becomes the shared one even while another
            // is still open.
            frm = this;
            txtBookNo = box("الدفتر");
            txtNo1 = box("من رقم");
            txtNo2 = box("إلى رقم");
            txtMonth = box("الشهر");
            txtAccID = box("الحساب");
            txtPrdID = box("المادة");
            chkDate = new CheckBox();
            chkDate.Text = "من تاريخ";
            chkDate.AutoSize = true;
            // The date pickers are always passed to the query. chkDate has no handler here; it is
            // read through the shared instance instead of being passed.
            pnlTop.Controls.Add(chkDate);
            dtp1 = date();
            dtp2 = date();
            Button btnSearch = new Button();
            btnSearch.Text = "بحث";
            btnSearch.Click += delegate { Fill(); };
            pnlTop.Controls.Add(btnSearch);
            dataGridView1.MultiSelect = true;
            ClientSize = new System.Drawing.Size(760, 460);
        }

        TextBox box(string caption)
        {
            Label l = new Label();
            l.Text = caption;
            l.AutoSize = true;
            TextBox t = new TextBox();
            t.Width = 70;
            pnlTop.Controls.Add(l);
            pnlTop.Controls.Add(t);
            return t;
        }

        DateTimePicker date()
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Short;
            d.Width = 100;
            pnlTop.Controls.Add(d);
            return d;
        }

        protected override void Fill()
        {
            // Reasserts this dialog as frm right before the query, because chkDate is read through
            // the shared instance. Text filters are trimmed so stray spaces do not reach the
            // query.
            frm = this;
            dataGridView1.DataSource = clm.get_sales_Claims(txtBookNo.Text.Trim(), dtp1.Value, dtp2.Value, txtMonth.Text.Trim(),
                txtNo1.Text.Trim(), txtNo2.Text.Trim(), txtAccID.Text.Trim(), txtPrdID.Text.Trim());
        }

        protected override void Pick()
        {
            // An unbound or empty grid leaves dt1 and select unchanged and keeps the dialog open.
            DataTable list = dataGridView1.DataSource as DataTable;
            if (list == null || list.Rows.Count == 0) return;
            // Clone copies only the columns, and ImportRow then copies each chosen row's values.
            // For example, with 5 rows listed and 2 selected, dt1 gets 2 rows; with none selected,
            // it gets all 5.
            dt1 = list.Clone();
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && (r.Selected || dataGridView1.SelectedRows.Count == 0))
                    dt1.ImportRow(((DataRowView)r.DataBoundItem).Row);
            select = 1;
            Close();
        }
    }
}
