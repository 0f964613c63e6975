/*
 * Opens a document by number through searchDoc, passing this form.
 */
namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmAllCheque
    {
        partial void open_doc(string doc)
        {
            searchDoc find = new searchDoc();
            find.search_doc(doc, this);
        }
    }
}
