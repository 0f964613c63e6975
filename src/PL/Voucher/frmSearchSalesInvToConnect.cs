using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.DAL;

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
            Load += delegate
            {
                DataAccessLayer layer = new DataAccessLayer();
                SqlParameter[] param = { new SqlParameter("@AccID", SqlDbType.NVarChar, 50) };
                param[0].Value = AccID;
                layer.open();
                DataTable table = layer.SelectData("get_sales_inv_to_connect", param);
                layer.close();
                dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "اختيار" });
                dataGridView1.DataSource = table;
            };
        }
    }
}
