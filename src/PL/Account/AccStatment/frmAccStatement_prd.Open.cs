/*
 * Opens a document by number through searchDoc, with this form as the owner.
 */
namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmAccStatement_prd
    {
        partial void open_doc(string doc)
        {
            ALTENIX.PL.searchDoc s = new searchDoc();
            s.search_doc(doc, this);
        }
    }
}
