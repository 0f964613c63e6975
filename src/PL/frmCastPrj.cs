using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Project picker of a document: the projects of the customer AccID (GetPrjAndOuner), or all
    /// projects (get_project) when no customer is given. The caller reads Cells[0], the project
    /// name, after select is 1.
    /// </summary>
    public class frmCastPrj : frmPickList
    {
        public string AccID = "";
        Qutation q = new Qutation();

        public frmCastPrj() : base("المشاريع", false, false) { }

        protected override void Fill()
        {
            dataGridView1.DataSource = AccID == string.Empty ? q.get_project() : q.GetPrjAndOuner(AccID);
        }
    }
}
