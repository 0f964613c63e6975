using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Summary of the document's account AccID (Get_Acc_Summry: balance and totals, in the
    /// current language and for the current user), shown read-only.
    /// </summary>
    public class AccSummary : frmPickList
    {
        public string AccID = "";
        records rec = new records();

        public AccSummary() : base("ملخص الحساب", false, false)
        {
            btnCancel.Visible = false;
        }

        protected override void Fill()
        {
            Text = "ملخص الحساب " + AccID;
            dataGridView1.DataSource = rec.Get_Acc_Summry(AccID);
        }

        protected override void Pick()
        {
            Close();
        }
    }
}
