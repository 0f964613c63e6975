/*
 * Lists the supplier receipt notes that can be invoiced and turns the selected ones into supplier
 * invoices. The constructor builds a date row and the option controls on frmReportOptions, and the
 * grid fills the rest. Reload passes the account, the three dates and the number, book and month
 * filters to get_sup_dely_to_invoice, then relabels the columns. Invoicing groups the selected
 * rows by supplier and creates one invoice per group. It marks each note with that invoice's
 * number, then reloads the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// فوترة سندات الاستلام: lists the supplier receipt notes (get_sup_dely_to_invoice, whose date
    /// filters SupDely reads from this form's check boxes) and puts the ticked ones on one new
    /// supplier invoice.
    /// </summary>
    public class frmSupDelyInvoiced : frmReportOptions
    {
        public static frmSupDelyInvoiced frm;

        /// <summary>
        /// Builds a new form when none exists or the last one was closed and disposed.
        /// </summary>
        public static frmSupDelyInvoiced get_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmSupDelyInvoiced(); }
                return frm;
            }
        }

        public CheckBox chkSp, chkDate, chkShowInv;
        public DateTimePicker dtpDate, dtpDate1, dtpDate2;
        public TextBox txtAccID, txtDelyNo, txtSno, txtBook, txtMonth;
        public DataGridView dataGridView1 = new DataGridView();
        SupDely sup = new SupDely();

        public frmSupDelyInvoiced() : base("فوترة سندات الاستلام")
        {
            // A form built directly becomes the shared one only when none is held yet.
            if (frm == null) frm = this;
            // The dates sit on a row of their own, each after its caption as the delivery notes' invoicing window labels them.
            FlowLayoutPanel dates = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            dates.Controls.AddRange(new Control[] {
                new Label { Text = "يوم محدد", AutoSize = true, BackColor = Color.FromArgb(0xff, 0xff, 0xc0), TextAlign = ContentAlignment.MiddleCenter }, dtpDate = new DateTimePicker(),
                new Label { Text = "من", AutoSize = true, BackColor = SystemColors.ButtonFace }, dtpDate1 = new DateTimePicker(),
                new Label { Text = "الى", AutoSize = true, BackColor = SystemColors.ButtonFace }, dtpDate2 = new DateTimePicker() });
            Controls.Add(dates);
            option<Label>("رمز الحساب"); txtAccID = option<TextBox>("txtAccID");
            chkDate = option<CheckBox>("chkDate");
            chkSp = option<CheckBox>("chkSp");
            option<Label>("رقم السند"); txtDelyNo = option<TextBox>("txtDelyNo");
            option<Label>("الرقم الخاص"); txtSno = option<TextBox>("txtSno");
            option<Label>("رقم الدفتر"); txtBook = option<TextBox>("txtBook");
            option<Label>("الشهر"); txtMonth = option<TextBox>("txtMonth");
            chkShowInv = option<CheckBox>("chkShowInv");
            // The filter boxes start empty; their text goes to the query as typed.
            foreach (TextBox t in new[] { txtAccID, txtDelyNo, txtSno, txtBook, txtMonth }) t.Text = "";
            chkDate.Text = "بتاريخ"; chkSp.Text = "من - الى"; chkShowInv.Text = "المفوترة";
            Button b = option<Button>("btnSearch"); b.Text = "اعادة تحميل"; b.AutoSize = true; b.Click += btnSearch_Click;
            b = option<Button>("btnInvoice"); b.Text = "مباشرة الفوترة"; b.AutoSize = true; b.Click += btnInvoice_Click;
            // Docked to fill and brought to the front, the grid is laid out last and takes the
            // space the top-docked rows leave.
            dataGridView1.Dock = DockStyle.Fill;
            // With no blank entry row, the grid can't offer an empty row, whose cells hold no
            // values, for invoicing.
            dataGridView1.AllowUserToAddRows = false;
            Controls.Add(dataGridView1);
            dataGridView1.BringToFront();
            Width = 900; Height = 600;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = sup.get_sup_dely_to_invoice(txtAccID.Text, dtpDate.Value, dtpDate1.Value,
                dtpDate2.Value, txtDelyNo.Text, txtSno.Text, txtBook.Text, txtMonth.Text);
            // Headers are assigned by column position, so the query must return its columns in
            // this order and no more than seven of them.
            string[] heads = { "المستند", "الترحيل", "تاريخ السند", "رمز الحساب", "اسم الحساب", "الرقم الخاص", "القيمة" };
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.HeaderText = heads[c.Index];
        }

        /// <summary>
        /// The selected receipt notes (columns Doc, Date, AccID) go on supplier invoices, one per
        /// supplier, each taking the next number (get_Sup_dely_ID); each note is marked invoiced.
        /// </summary>
        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // Rows are grouped by their AccID text. Two notes for one supplier and one for another
            // make two invoices; an empty selection makes none.
            foreach (var sup1 in dataGridView1.SelectedRows.Cast<DataGridViewRow>().GroupBy(r => r.Cells["AccID"].Value.ToString()))
            {
                // The number is read just before each invoice is added. The same number names the
                // invoice, after the fixed prefix, and marks every note in the group.
                string no = sup.get_Sup_dely_ID().Rows[0][0].ToString();
                sup.add_sup_dely_to_invoice(no, "ف/مورد/" + no, "غير مرحل",
                    Convert.ToDateTime(sup1.First().Cells["Date"].Value), sup1.Key);
                foreach (DataGridViewRow r in sup1)
                    sup.update_dely_in_invoiced(no, r.Cells["Doc"].Value.ToString());
            }
            // Reloading with the same filters shows the notes as they now stand.
            btnSearch_Click(sender, e);
        }
    }
}
