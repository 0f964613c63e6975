using System;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// جدول الأرقام الضريبية: the tax-number list opened for editing from the tax menu. A name and
    /// number typed on a new row are added with the next id, an edited row is saved under its id
    /// (update_tax_list_no); a number cleared leaves the list. The pickers keep their own instance.
    /// </summary>
    public class frmTaxNoTable : frmTaxNoList
    {
        BL.Tax tax = new BL.Tax();

        public frmTaxNoTable()
        {
            if (frm == this) frm = null;
            editable = true;
            Text = "جدول الأرقام الضريبية";
        }

        protected override void Fill()
        {
            base.Fill();
            if (dataGridView1.Columns.Count > 2) dataGridView1.Columns[2].Visible = false;
        }

        protected override void Save()
        {
            int next = 0, id;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && int.TryParse(r.Cells[2].FormattedValue.ToString(), out id)) next = Math.Max(next, id);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.IsNewRow) continue;
                string ID = r.Cells[2].FormattedValue.ToString();
                if (ID == string.Empty)
                {
                    if (r.Cells[1].FormattedValue.ToString() == string.Empty) continue;
                    ID = (++next).ToString();
                }
                tax.update_tax_list_no(r.Cells[0].FormattedValue.ToString(), r.Cells[1].FormattedValue.ToString(), ID);
            }
        }
    }
}
