/*
 * Shows a small dialog where the user picks a document type and types a book number. OK reads that
 * document's taxes through Tax.get_tax and closes with select 1 only when some exist. The vouchers
 * table supplies both the names in the list and the keys sent to get_tax, matched by row index.
 * Callers read select and dt after ShowDialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Picks another document type and book whose tax settings the tax setup copies: when select
    /// is 1, dt holds that document's tax rows (as get_tax gives them).
    /// </summary>
    public class getTaxFromAnotherDoc : Form
    {
        /// <summary>
        /// Stays 0 unless OK found taxes, including when the dialog is cancelled or closed.
        /// </summary>
        public int select = 0;
        public DataTable dt = new DataTable();
        public ComboBox cmbVoucher;
        public TextBox txtBookNo;
        Button btnOK, btnCancel;
        BL.Tax tax = new BL.Tax();

        // The document types the voucher forms keep tax settings under, with their names.
        static readonly string[,] vouchers = {
            { "Sales", "فواتير المبيع" }, { "Sreturn", "مرتجعات المبيع" }, { "pruch", "فواتير الشراء" },
            { "PReturn", "مرتجعات الشراء" }, { "ServiceVoucher", "فواتير الخدمات" }, { "Dely", "سندات التسليم" },
            { "DelyIn", "سندات الاستلام" }, { "Qutation", "عروض الأسعار" }, { "InventorySettlement", "تسوية المخزون" },
            { "StockAdj", "تعديل المخزون" } };

        public getTaxFromAnotherDoc()
        {
            Label l1 = new Label() { Text = "المستند", Location = new Point(230, 15), AutoSize = true };
            cmbVoucher = new ComboBox() { Location = new Point(20, 12), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            // Names are added in table order, so a list index is also the row of that name's key.
            // DropDownList keeps the choice to these entries.
            for (int i = 0; i < vouchers.GetLength(0); i++) cmbVoucher.Items.Add(vouchers[i, 1]);
            cmbVoucher.SelectedIndex = 0;
            Label l2 = new Label() { Text = "رقم الدفتر", Location = new Point(230, 47), AutoSize = true };
            txtBookNo = new TextBox() { Location = new Point(20, 44), Width = 200 };
            btnOK = new Button() { Text = "موافق", Location = new Point(160, 84), Size = new Size(88, 30) };
            btnCancel = new Button() { Text = "الغاء", Location = new Point(60, 84), Size = new Size(88, 30) };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { l1, cmbVoucher, l2, txtBookNo, btnOK, btnCancel });
            // Pressing Enter runs OK.
            AcceptButton = btnOK;
            ClientSize = new Size(320, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false; MinimizeBox = false;
            Name = "getTaxFromAnotherDoc";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false; ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استيراد الضرائب من مستند آخر";
        }

        /// <summary>
        /// With no selection (index -1), the first type's key is used.
        /// </summary>
        public string Voucher { get { return vouchers[Math.Max(cmbVoucher.SelectedIndex, 0), 0]; } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The book number goes through as typed, without trimming. dt is replaced even when
            // empty, so callers must test select rather than dt.
            dt = tax.get_tax(Voucher, txtBookNo.Text);
            // With no taxes, the message shows and the dialog stays open with select 0, so the
            // user can change the choice or cancel.
            if (dt.Rows.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لا توجد ضرائب معرفة لهذا المستند";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            select = 1;
            Close();
        }
    }
}
