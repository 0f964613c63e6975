using System.Windows.Forms;

namespace ALTENIX.PL.AllDocument
{
    public partial class frmAllDocList : Form
    {
        /// <summary>
        /// Opens the document of a row in its form, as frmAllCash does.
        /// </summary>
        partial void open_doc(string doc)
        {
            searchDoc search = new searchDoc();
            search.search_doc(doc, this);
        }
    }
}
