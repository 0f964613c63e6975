using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Picker of the standard production cards (SearchStnPrd: id, product code, product name,
    /// remarks, production store, unit). From the card form (IsFromSearch) it only picks a card.
    /// From the production order it also takes the quantity to produce (qty) and, once a card is
    /// picked, gives the card's materials (dt, as get_last_StnPR_deteles) and its expense lines
    /// (ProdectionExDT, as getSTRCostAcc) for that quantity: the card holds one unit of the product.
    /// </summary>
    public class frmStnPR : frmPickList
    {
        public bool IsFromSearch = false;
        public string qty = "1";
        public DataTable dt = new DataTable();
        public DataTable ProdectionExDT = new DataTable();
        TextBox txtQty;
        Label lblQty;
        StandaredProdection stn = new StandaredProdection();

        public frmStnPR() : base("بطاقات الانتاج المعيارية", true, false)
        {
            lblQty = new Label();
            lblQty.Text = "الكمية المنتجة";
            lblQty.AutoSize = true;
            txtQty = new TextBox();
            txtQty.Width = 80;
            txtQty.Text = qty;
            pnlTop.Controls.Add(lblQty);
            pnlTop.Controls.Add(txtQty);
        }

        protected override void Fill()
        {
            lblQty.Visible = txtQty.Visible = !IsFromSearch;
            dataGridView1.DataSource = stn.SearchStnPrd(txtSearch.Text);
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.IsNewRow) return;
            if (!IsFromSearch)
            {
                decimal n;
                if (!decimal.TryParse(txtQty.Text, out n) || n <= 0)
                {
                    frmOK.get_Ok.lblText.Text = "الكمية غير صالحة\nThe quantity is invalid";
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                qty = txtQty.Text;
                string id = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                dt = stn.get_last_StnPR_deteles(id, Properties.Settings.Default.language);
                ProdectionExDT = stn.getSTRCostAcc(id);
                scale(dt, n, 4, 5, 6);
                scale(ProdectionExDT, n, 1, 2);
            }
            base.Pick();
        }

        /// <summary>Multiplies the given columns of every row by the quantity produced.</summary>
        static void scale(DataTable t, decimal n, params int[] cols)
        {
            foreach (DataRow r in t.Rows)
                foreach (int c in cols)
                {
                    decimal v;
                    if (c < t.Columns.Count && decimal.TryParse(r[c].ToString(), out v))
                        r[c] = Convert.ChangeType(v * n, t.Columns[c].DataType);
                }
        }
    }
}
