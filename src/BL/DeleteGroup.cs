/*
 * Deletes selected records of many document kinds by calling one stored procedure per kind, each
 * named exactly like the C# method that calls it. Every method follows the same path. It creates a
 * fresh DataAccessLayer, opens it, fills an SqlParameter array with @no1, @no2 and @book, and
 * passes the array to ExecuteCommand. Most methods also send a fourth parameter, @userID, read
 * from the first row that Gen.chech_admin_user returns for the user name in
 * Properties.Settings.Default.User. No state is kept between calls, so the methods can be called
 * in any order.
 */
using System.Data.SqlClient;


namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields; each method builds and discards its own DataAccessLayer and, where needed,
    /// its own Gen, so instances hold nothing and can be reused or recreated freely.
    /// </summary>
    class DeleteGroup
    {
        /// <summary>
        /// Sends no1, no2 and book to the Delete_dely_selected procedure as Int parameters, with no
        /// user parameter. The strings are kept as given and are converted only when the command
        /// runs: "12" becomes 12, while text such as "12a" or a value past the Int32 range such as
        /// "3000000000" makes the execute step throw. Nothing is returned to the caller.
        /// </summary>
        public void Delete_dely_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            // The connection is opened on this method's own instance before any parameter is
            // built, so a failure later in the method happens with the connection already open.
            dal.open();
            // The array length matches the parameters the procedure is sent; each slot is filled
            // before the array is handed to ExecuteCommand.
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            // The procedure name is a literal that matches the method name, so renaming either one
            // means changing both.
            dal.ExecuteCommand("Delete_dely_selected", param);
        }

        /// <summary>
        /// Same three-parameter shape as Delete_dely_selected, aimed at the Delete_Qutaion_selected
        /// procedure; the procedure name keeps this spelling and must match the database exactly.
        /// </summary>
        public void Delete_Qutaion_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            dal.ExecuteCommand("Delete_Qutaion_selected", param);
        }

        public void Delete_SalesOrder_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            dal.ExecuteCommand("Delete_SalesOrder_selected", param);
        }

        /// <summary>
        /// Three-parameter call to Delete_PurchasOrder_selected, built the same way as the methods
        /// above; the three strings must each parse as a 32-bit integer when the command runs.
        /// </summary>
        public void Delete_PurchasOrder_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            dal.ExecuteCommand("Delete_PurchasOrder_selected", param);
        }

        public void Delete_Sales_selected(string no1, string no2,string book)
        {
            // Gen is created per call only to run the user lookup below.
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            // Looks up the configured user name with chech_admin_user, takes row 0, column index 2
            // (the third column), and stores it as a string that is converted to Int when the
            // command runs. For example, if that cell holds 4, @userID is sent as 4. If the
            // returned table has no rows, Rows[0] throws IndexOutOfRangeException here, and a
            // non-numeric cell makes the execute step throw instead.
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Sales_selected", param);
        }

        public void Delete_ServiceVoucher_selected( string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_ServiceVoucher_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Prush_selected; the user lookup and the integer rules for
        /// no1, no2 and book are the same as in Delete_Sales_selected.
        /// </summary>
        public void Delete_Prush_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Prush_selected", param);
        }
        public void Delete_ent_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_ent_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_chicIn_selected; it shares every step with
        /// Delete_chicOut_selected below and differs only in the procedure name.
        /// </summary>
        public void Delete_chicIn_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_chicIn_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_chicOut_selected; as with the other user-aware methods, an
        /// empty lookup result stops the call before the procedure runs.
        /// </summary>
        public void Delete_chicOut_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_chicOut_selected", param);
        }

        public void Delete_PayNot_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_PayNot_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_RecNot_selected, built the same way as
        /// Delete_PayNot_selected.
        /// </summary>
        public void Delete_RecNot_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_RecNot_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_CreditNot_selected; values such as "7", "15" and "1" for
        /// no1, no2 and book reach the procedure as 7, 15 and 1.
        /// </summary>
        public void Delete_CreditNot_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_CreditNot_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_DebitNot_selected, built the same way as
        /// Delete_CreditNot_selected.
        /// </summary>
        public void Delete_DebitNot_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_DebitNot_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Sreturn_selected; the user lookup runs on each call, with
        /// nothing cached between calls.
        /// </summary>
        public void Delete_Sreturn_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Sreturn_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_STrans_selected with the same parameter order and types as
        /// the other user-aware methods.
        /// </summary>
        public void Delete_STrans_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_STrans_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Storin_selected; it is paired in shape with
        /// Delete_Storout_selected below.
        /// </summary>
        public void Delete_Storin_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Storin_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Storout_selected; the integer conversion of every value
        /// happens only when ExecuteCommand runs, not when the values are assigned.
        /// </summary>
        public void Delete_Storout_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Storout_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Prodection_selected; the procedure name keeps this
        /// spelling and must match the database exactly.
        /// </summary>
        public void Delete_Prodection_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Prodection_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_Preturn_selected, built the same way as
        /// Delete_Sreturn_selected.
        /// </summary>
        public void Delete_Preturn_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_Preturn_selected", param);
        }

        /// <summary>
        /// Returns to the three-parameter form: Delete_DelyIn_selected gets only no1, no2 and book,
        /// with no Gen and no user lookup.
        /// </summary>
        public void Delete_DelyIn_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            dal.ExecuteCommand("Delete_DelyIn_selected", param);
        }

        public void Delete_InventorySettlement_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_InventorySettlement_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_CrnPurchase_selected; it mirrors Delete_CrnSales_selected
        /// below except for the procedure name.
        /// </summary>
        public void Delete_CrnPurchase_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_CrnPurchase_selected", param);
        }

        /// <summary>
        /// Four-parameter call to Delete_CrnSales_selected; if the settings user yields no row, the
        /// lookup throws before this procedure is reached.
        /// </summary>
        public void Delete_CrnSales_selected(string no1, string no2, string book)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            param[3] = new SqlParameter("@userID", System.Data.SqlDbType.Int);
            param[3].Value = gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            dal.ExecuteCommand("Delete_CrnSales_selected", param);
        }

        public void Delete_PrdRequestNo_selected(string no1, string no2, string book)
        {
            ALTENIX.DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@no1", System.Data.SqlDbType.Int);
            param[0].Value = no1;
            param[1] = new SqlParameter("@no2", System.Data.SqlDbType.Int);
            param[1].Value = no2;
            param[2] = new SqlParameter("@book", System.Data.SqlDbType.Int);
            param[2].Value = book;
            dal.ExecuteCommand("Delete_PrdRequestNo_selected", param);
        }
    }
}
