using System;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Picks a quotation (IsQoutation) or a sales order to bring into a document. The list
    /// (Search_Qutation_ToSalesOrder: book, date, number, account, account name, id) can be
    /// narrowed by book, number, account and period, and shows only those not carried out yet
    /// unless chkExecuted is ticked. After select is 1 the caller reads Cells[5] (id) and
    /// Cells[2] (number).
    /// </summary>
    public class frmSearchQutaionSalesOrder : frmPickList
    {
        public bool IsQoutation = true;
        TextBox txtBook, txtNo, txtAccID;
        CheckBox chkDate, chkExecuted;
        DateTimePicker dtp1, dtp2;
        Qutation q = new Qutation();

        public frmSearchQutaionSalesOrder() : base("", false, false)
        {
            txtBook = box("الدفتر");
            txtNo = box("الرقم");
            txtAccID = box("الحساب");
            chkDate = check("من تاريخ");
            dtp1 = date();
            dtp2 = date();
            chkExecuted = check("المنفذة");
            Button btnSearch = new Button();
            btnSearch.Text = "بحث";
            btnSearch.Click += delegate { Fill(); };
            pnlTop.Controls.Add(btnSearch);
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

        CheckBox check(string caption)
        {
            CheckBox c = new CheckBox();
            c.Text = caption;
            c.AutoSize = true;
            pnlTop.Controls.Add(c);
            return c;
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
            dataGridView1.DataSource = q.Search_Qutation_ToSalesOrder(txtBook.Text.Trim(), txtAccID.Text.Trim(), dtp1.Value, dtp2.Value,
                chkDate.Checked, txtNo.Text.Trim(), IsQoutation, chkExecuted.Checked);
        }
    }
}
