/*
 * Extends frmBorrowLines with two status check boxes, a details text box and an invoice button,
 * and overrides Fill to choose the query from the check boxes. get_dely keeps one live instance
 * and builds a new one once the old one is disposed. Invoicing asks for confirmation, marks lines
 * through the same filters, then reloads the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// فوترة بطاقات الاستعارة: the borrow cards' lines not invoiced yet, the invoiced ones, or both
    /// (BorrowInvoiced, BorrowInvoiced1); Invoice marks the lines not invoiced that the filters find as
    /// invoiced, with the details typed (SetBorrowInvoiced). BL.Borrow reads the date filters through
    /// get_dely, the instance the menu opens.
    /// </summary>
    public class BorrowInvoiced : frmBorrowLines
    {
        public static BorrowInvoiced frm;

        public static BorrowInvoiced get_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new BorrowInvoiced(); }
                return frm;
            }
        }

        public CheckBox chkNotInvoiced, chkInvoiced;
        public TextBox txtDetles;
        public Button btnInvoice;

        public BorrowInvoiced() : base("فوترة بطاقات الاستعارة")
        {
            // The constructor registers itself only when no live instance is held, so get_dely
            // returns the first live form.
            if (frm == null || frm.IsDisposed) frm = this;
            chkNotInvoiced = check("غير المفوترة");
            chkInvoiced = check("المفوترة");
            chkNotInvoiced.Checked = true;
            txtDetles = text("البيان");
            btnInvoice = button("فوترة", btnInvoice_Click);
            // Moving search, print and exit to the end makes them the last children of filters,
            // after the controls added above.
            filters.Controls.SetChildIndex(btnSearch, filters.Controls.Count - 1);
            filters.Controls.SetChildIndex(btnPrint, filters.Controls.Count - 1);
            filters.Controls.SetChildIndex(btnExit, filters.Controls.Count - 1);
        }

        protected override DataTable Fill()
        {
            // Both boxes checked uses BorrowInvoiced1 for all lines. One box checked uses
            // BorrowInvoiced, with chkInvoiced.Checked telling which. Neither checked returns an
            // empty table, so the grid is cleared.
            if (chkNotInvoiced.Checked && chkInvoiced.Checked)
                return bl.BorrowInvoiced1(txtAccID.Text.Trim(), dtpFrom.Value.Date, dtpTo.Value.Date, txtMonth.Text.Trim(), dtpDate.Value.Date, txtPrdID.Text.Trim());
            if (chkNotInvoiced.Checked || chkInvoiced.Checked)
                return bl.BorrowInvoiced(txtAccID.Text.Trim(), dtpFrom.Value.Date, dtpTo.Value.Date, txtMonth.Text.Trim(), dtpDate.Value.Date, txtPrdID.Text.Trim(), chkInvoiced.Checked);
            return new DataTable();
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "فوترة الأسطر غير المفوترة للبحث المحدد ؟\nInvoice the lines not invoiced yet ?";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select != 1) return;
            // The same filter values as Fill are sent, with the details text as typed; load_list
            // then shows the result.
            bl.SetBorrowInvoiced(txtAccID.Text.Trim(), dtpFrom.Value.Date, dtpTo.Value.Date, txtMonth.Text.Trim(), dtpDate.Value.Date, txtPrdID.Text.Trim(), txtDetles.Text);
            load_list();
        }
    }
}
