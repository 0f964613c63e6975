using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// جدول الأرقام الضريبية: the tax-number list opened for editing from the tax menu. A name and
    /// number typed on a new row are added with the next id, an edited row is saved under its id
    /// (update_tax_list_no); a number cleared leaves the list. The pickers keep their own instance.
    /// Ten empty rows follow the list for new numbers; the id stays out of the grid (under Mono, Tab
    /// from the number went to the hidden id column instead of the next row).
    /// </summary>
    public class frmTaxNoTable : frmTaxNoList
    {
        BL.Tax tax = new BL.Tax();

        public frmTaxNoTable()
        {
            if (frm == this) frm = null;
            editable = true;
            emptyRows = 10;
            Text = "جدول الأرقام الضريبية";
        }

        protected override void Fill()
        {
            base.Fill();
            if (dataGridView1.Columns.Count > 2) dataGridView1.Columns.RemoveAt(2);
        }

        protected override void Save()
        {
            int next = 0, id;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && int.TryParse(((DataRowView)r.DataBoundItem)[2].ToString(), out id)) next = Math.Max(next, id);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.IsNewRow) continue;
                string ID = ((DataRowView)r.DataBoundItem)[2].ToString();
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
