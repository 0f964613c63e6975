using System;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Project search: all projects (search_gen_prj), or those matching txtSearch
    /// (get_all_prj_gen_search). After select is 1 the caller reads prjName, the project name in
    /// column 0. btnNew and btnEdit open the project card for a new project or the chosen one;
    /// callers that are themselves the card hide them. One shared instance, through get_GenSearch.
    /// </summary>
    public class frmPrjGenSearch : frmPickList
    {
        public static frmPrjGenSearch frm;
        public static frmPrjGenSearch get_GenSearch
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmPrjGenSearch();
                return frm;
            }
        }

        public string prjName = "";
        public Button btnNew, btnEdit;
        Project prj = new Project();

        public frmPrjGenSearch() : base("البحث عن مشروع", true, false)
        {
            if (frm == null) frm = this;
            btnNew = new Button();
            btnNew.Text = "مشروع جديد";
            btnNew.AutoSize = true;
            btnNew.Click += new EventHandler(btnNew_Click);
            btnEdit = new Button();
            btnEdit.Text = "تعديل المشروع";
            btnEdit.AutoSize = true;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            pnlBottom.Controls.Add(btnNew);
            pnlBottom.Controls.Add(btnEdit);
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = txtSearch.Text == string.Empty ? prj.search_gen_prj() : prj.get_all_prj_gen_search(txtSearch.Text);
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow == null) return;
            prjName = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            base.Pick();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            openCard(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                openCard(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString());
        }

        /// <summary>
        /// Opens the project card (mode 0 new, mode 1 edit at the project's position, which
        /// searach_Prj_by_ID gives one-based in column 1) and refreshes the list afterwards. The
        /// card is looked up by name, so this picker builds without it.
        /// </summary>
        void openCard(string project)
        {
            Type card = Type.GetType("ALTENIX.PL.Account.frmAddNewPrjGen");
            if (card == null) return;
            dynamic f = Activator.CreateInstance(card);
            if (project != null)
            {
                f.mode = 1;
                f.position = Convert.ToInt32(prj.searach_Prj_by_ID(project).Rows[0][1].ToString()) - 1;
            }
            f.ShowDialog();
            Fill();
        }
    }
}
