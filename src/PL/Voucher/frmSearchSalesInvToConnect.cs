using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// The sales invoices of an account, to link a receipt to one: a tick in column 0, the amount in
    /// column 6; OK sets select.
    /// </summary>
    public class frmSearchSalesInvToConnect : Form
    {
        public string AccID = "";
        public string RecID = "";
        public bool IsfromRec = false;
        public bool select = false;
        public Label lblTitle = new Label();
        public DataGridView dataGridView1 = new DataGridView();
        Button btnOK = new Button();

        public frmSearchSalesInvToConnect()
        {
            Text = "فواتير المبيع";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 400);
            lblTitle.SetBounds(10, 10, 680, 22);
            dataGridView1.SetBounds(10, 40, 680, 310);
            dataGridView1.AllowUserToAddRows = false;
            btnOK.SetBounds(10, 360, 90, 28);
            btnOK.Text = "موافق";
            btnOK.Click += delegate { select = true; Close(); };
            Controls.Add(lblTitle);
            Controls.Add(dataGridView1);
            Controls.Add(btnOK);
            // The account's invoices (getSalesInvToConnect: 0 linked to RecID, ..., 6 total, 7 ID); from a
            // receipt, a tick in column 0 links the invoice to it and no tick unlinks it.
            Load += delegate
            {
                dataGridView1.DataSource = new DocumentBrows().getSalesInvToConnect(AccID, RecID, IsfromRec, false);
                dataGridView1.Columns[7].Visible = false;
            };
            dataGridView1.CurrentCellDirtyStateChanged += delegate { dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dataGridView1.CellValueChanged += (s, e) =>
            {
                if (IsfromRec && e.ColumnIndex == 0 && e.RowIndex >= 0)
                    new DocumentBrows().setSalesInvLinked(Convert.ToBoolean(dataGridView1[0, e.RowIndex].Value), RecID,
                        dataGridView1[7, e.RowIndex].Value.ToString(), IsfromRec);
            };
        }
    }
}
