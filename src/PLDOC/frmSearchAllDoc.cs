using System;
using System.Windows.Forms;

namespace ALTENIX.PLDOC
{
    /// <summary>
    /// List of the names that documents are kept for: employees (isemp "true") or general
    /// documents (isemp "false"). Column 0 is the name, read by the caller after select is 1.
    /// Typing in the search box narrows the list to the names containing the text.
    /// </summary>
    public class frmSearchAllDoc : PL.frmPickList
    {
        public Button btnNew, btnEdit;
        public string isemp = "";
        BL.Docquerey qry = new BL.Docquerey();

        public frmSearchAllDoc() : base("البحث عن الوثائق", true, false)
        {
            btnNew = new Button();
            btnNew.Text = "جديد";
            btnEdit = new Button();
            btnEdit.Text = "تعديل";
            pnlBottom.Controls.Add(btnNew);
            pnlBottom.Controls.Add(btnEdit);
        }

        protected override void Fill()
        {
            if (txtSearch.Text.Trim() == string.Empty)
                dataGridView1.DataSource = qry.search_all_doc_name(isemp);
            else
                dataGridView1.DataSource = qry.search_doc_name_by_name(txtSearch.Text.Trim(), isemp);
        }
    }
}
