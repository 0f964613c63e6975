using System.Data;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Picker of the point-of-sale shifts (getPosCardWardia: the shift's number in column 0, its cash
    /// account in column 1), and the list where they are made: Save rewrites the whole list
    /// (deleteWardiaTbUpdate, then AddPosWardia for each shift with its cash account).
    /// </summary>
    public class frmWardiaList : frmPickList
    {
        POScls pos = new POScls();

        public frmWardiaList() : base("الورديات", false, true) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = pos.getPosCardWardia();
        }

        /// <summary>
        /// Rows without a number are dropped.
        /// </summary>
        protected override void Save()
        {
            pos.deleteWardiaTbUpdate();
            foreach (DataRow r in ((DataTable)dataGridView1.DataSource).Select("", "", DataViewRowState.CurrentRows))
                if (r[0].ToString().Trim() != string.Empty)
                    pos.AddPosWardia(r[0].ToString().Trim(), r[1].ToString().Trim());
        }
    }
}
