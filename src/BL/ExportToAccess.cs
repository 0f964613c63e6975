/*
 * Expot only constructs a DataAccessLayer1 object and returns nothing.
 */
namespace ALTENIX.BL
{
    class ExportToAccess
    {
        public void Expot()
        {
            ALTENIX.DAL.DataAccessLayer1 obj = new DAL.DataAccessLayer1();
        }
    }
}
