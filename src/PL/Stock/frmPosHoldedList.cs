/*
 * Lists the held invoices of one point of sale and lets the user pick one. The caller sets PosID
 * and PosNo before showing the form. Load queries getPosVocherHeader with the hold flag set, plus
 * the current WardiaNo and LogNo read from frmPOSVoucher.get_Pos. A double-click on a data row and
 * the recall button both go through pick. pick sets select to 1 and leaves the chosen row current
 * in DGV_voucher for the caller to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The held invoices of point of sale PosID / PosNo (getPosVocherHeader with IsHold: the invoice
    /// number in column 0, read by the caller from DGV_voucher after select is 1).
    /// </summary>
    public class frmPosHoldedList : Form
    {
        /// <summary>
        /// Stays 0 unless pick closes the form; cancel and Escape leave it as it was.
        /// </summary>
        public int select = 0;
        public string PosID = "", PosNo = "";
        public DataGridView DGV_voucher;
        Button btnOK, btnCancel;
        POScls pos = new POScls();

        public frmPosHoldedList()
        {
            DGV_voucher = new DataGridView();
            DGV_voucher.Dock = DockStyle.Fill;
            DGV_voucher.ReadOnly = true;
            DGV_voucher.AllowUserToAddRows = false;
            DGV_voucher.MultiSelect = false;
            // Full-row, single selection, so CurrentRow is the one invoice the caller reads.
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGV_voucher.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // RowIndex is -1 on the header row, so double-clicking a column header does not pick.
            DGV_voucher.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) pick(); };
            FlowLayoutPanel bottom = new FlowLayoutPanel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 40;
            btnOK = new Button();
            btnOK.Text = "استدعاء";
            btnOK.Size = new Size(88, 30);
            btnOK.Click += delegate { pick(); };
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += delegate { Close(); };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(DGV_voucher);
            Controls.Add(bottom);
            // Only Escape is bound. Enter is not an accept key here, so picking needs the button
            // or a double-click.
            CancelButton = btnCancel;
            ClientSize = new Size(560, 380);
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "الفواتير المعلقة";
            Load += delegate
            {
                DGV_voucher.DataSource = pos.getPosVocherHeader(PosID, PosNo, true, false, "", frmPOSVoucher.get_Pos.WardiaNo, frmPOSVoucher.get_Pos.LogNo);
            };
        }

        void pick()
        {
            // An empty list has no current row, so pick returns without closing and select stays
            // 0.
            if (DGV_voucher.CurrentRow == null) return;
            select = 1;
            Close();
        }
    }
}
