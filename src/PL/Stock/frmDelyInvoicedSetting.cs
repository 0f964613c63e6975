/*
 * Builds a fixed dialog of captioned rows in a three-column table, and the caller reads its public
 * fields after it closes. The book button and the two account buttons open picker forms and copy
 * cells of the chosen row into the fields. OK sets select to 1 and Cancel sets it to 0. Nothing is
 * validated here, so the caller must check whatever it reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Settings of a delivery-note invoicing run (frmDelyInInvoiced's btnCallSearch): the sales book
    /// (btnBook shows its number), the customer, the excluded account, the month, the invoices' date
    /// (or the month's last day) and one invoice per project. OK sets select to 1.
    /// </summary>
    public class frmDelyInvoicedSetting : Form
    {
        /// <summary>
        /// Stays 0 unless OK was pressed; Cancel and Escape also leave it at 0 because CancelButton
        /// is the cancel button.
        /// </summary>
        public int select = 0;
        public Button btnBook = new Button();
        public TextBox txtAccID = new TextBox(), txtAccName = new TextBox(), txtAccID1 = new TextBox(), txtAccName1 = new TextBox(), txtMonth = new TextBox();
        public CheckBox chkLastDayMonth = new CheckBox(), chkPrj = new CheckBox();
        public DateTimePicker dtpDate = new DateTimePicker();
        TableLayoutPanel table = new TableLayoutPanel();

        public frmDelyInvoicedSetting()
        {
            Text = "اعدادات فوترة سندات التسليم";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 3;
            table.Padding = new Padding(8);
            Controls.Add(table);

            row("دفتر فواتير المبيع", btnBook, null);
            btnBook.Click += delegate
            {
                frmSalesBook g = new frmSalesBook();
                g.ShowDialog();
                // The book changes only when the picker reports select 1 and has a current row;
                // that row's first cell becomes the button text.
                if (g.select == 1 && g.dataGridView1.CurrentRow != null) btnBook.Text = g.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            };
            row("رمز الحساب", txtAccID, search(txtAccID, txtAccName));
            row("اسم الحساب", txtAccName, null);
            row("الحساب المستبعد", txtAccID1, search(txtAccID1, txtAccName1));
            row("اسم الحساب", txtAccName1, null);
            row("الشهر", txtMonth, null);
            chkLastDayMonth.Text = "آخر يوم من الشهر";
            row("", chkLastDayMonth, null);
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd/MM/yyyy";
            row("تاريخ الفوترة", dtpDate, null);
            chkPrj.Text = "اصدار فاتورة لكل مشروع";
            row("", chkPrj, null);
            // The two name boxes are filled only by the search buttons.
            txtAccName.ReadOnly = txtAccName1.ReadOnly = true;

            Button ok = new Button { Text = "موافق" }, cancel = new Button { Text = "الغاء" };
            ok.Click += delegate { select = 1; Close(); };
            cancel.Click += delegate { select = 0; Close(); };
            row("", ok, cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // The height grows by 30 for each added row: the ten rows above give 30 × 10 + 24 =
            // 324.
            ClientSize = new Size(460, 30 * table.RowCount + 24);
        }

        /// <summary>
        /// Appends one row with the caption in column 0, the field widened to 220 in column 1 and
        /// an optional extra control in column 2. RowCount is raised first, so RowCount - 1 is the
        /// new row's index.
        /// </summary>
        void row(string caption, Control field, Control extra)
        {
            Label l = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right };
            field.Width = 220;
            table.RowCount++;
            table.Controls.Add(l, 0, table.RowCount - 1);
            table.Controls.Add(field, 1, table.RowCount - 1);
            if (extra != null) table.Controls.Add(extra, 2, table.RowCount - 1);
        }

        /// <summary>
        /// The account search's button for an account field and its name.
        /// </summary>
        Button search(TextBox id, TextBox name)
        {
            Button b = new Button { Text = "...", Width = 32 };
            b.Click += delegate
            {
                ALTENIX.PL.Account.frmAccNameSearch f = new ALTENIX.PL.Account.frmAccNameSearch();
                f.ShowDialog();
                // Both boxes keep their text unless the search reports select 1. The current row's
                // first cell gives the code and its second cell the name.
                if (f.select != 1) return;
                id.Text = f.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                name.Text = f.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            };
            return b;
        }
    }
}
