/*
 * Wraps the stored procedures for special prices: header records (account, project, percent,
 * active flag) and their per-product detail rows with four price tiers. Every method works the
 * same way: it creates its own DataAccessLayer, calls one procedure by name, and closes the layer
 * before returning. Lookups return the procedure's DataTable, while writes return nothing. No
 * state is kept between calls. Several methods turn an empty string into DBNull so that the
 * procedure receives SQL NULL instead of text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    class SpecialPrice
    {
        /// <summary>
        /// Loads the detail rows for one header ID. An empty ID is sent as NULL.
        /// </summary>
        public DataTable get_SpecialPrice_deteles(string ID)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            SqlParameter[] paramArr = new SqlParameter[1];
            paramArr[0] = new SqlParameter("@ID", SqlDbType.Int);
            // The ID stays a string but is bound to an Int parameter. Conversion happens only when
            // the command runs, so text such as "12" is sent as 12, while non-numeric text fails
            // at that point.
            if (ID != string.Empty) paramArr[0].Value = ID; else paramArr[0].Value = DBNull.Value;
            clsDA.open();
            DataTable dt = new DataTable();
            dt = clsDA.SelectData("get_SpecialPrice_deteles", paramArr);
            clsDA.close();
            return dt;
        }
        public DataTable get_SpecialPrice()
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();          
            clsDA.open();
            DataTable dt = new DataTable();
            dt = clsDA.SelectData("get_SpecialPrice", null);
            clsDA.close();
            return dt;
        }
        /// <summary>
        /// AccID and persent become NULL when they are empty strings. Remarks, ID and project are
        /// sent exactly as given, so an empty Remarks is stored as empty text, not NULL.
        /// </summary>
        public void Add_SpecialPrice(string AccID, string Remarks, string ID, bool Active, string persent, string project)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();            
            SqlParameter[] paramArr = new SqlParameter[6];
            paramArr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            if (AccID != string.Empty) paramArr[0].Value = AccID; else paramArr[0].Value = DBNull.Value;
            paramArr[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Remarks;
            paramArr[2] = new SqlParameter("@ID", SqlDbType.Int);
            paramArr[2].Value = ID;
            paramArr[3] = new SqlParameter("@Active", SqlDbType.Bit);
            paramArr[3].Value = Active;
            // persent is a string bound as Money. For example, "7.5" is sent as 7.5 and "" is sent
            // as NULL.
            paramArr[4] = new SqlParameter("@persent", SqlDbType.Money);
            if (persent != string.Empty) paramArr[4].Value = persent; else paramArr[4].Value = DBNull.Value;
            paramArr[5] = new SqlParameter("@project", SqlDbType.NVarChar,100);
            paramArr[5].Value = project;
            clsDA.ExecuteCommand("Add_SpecialPrice", paramArr);
            clsDA.close();
        }
        /// <summary>
        /// Uses the same six parameters, names, types and empty-string handling as
        /// Add_SpecialPrice. Only the procedure name differs, so the two must be changed together.
        /// </summary>
        public void update_SpecialPrice(string AccID, string Remarks, string ID, bool Active, string persent, string project)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();
            SqlParameter[] paramArr = new SqlParameter[6];
            paramArr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) paramArr[0].Value = AccID; else paramArr[0].Value = DBNull.Value;
            paramArr[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Remarks;
            paramArr[2] = new SqlParameter("@ID", SqlDbType.Int);
            paramArr[2].Value = ID;
            paramArr[3] = new SqlParameter("@Active", SqlDbType.Bit);
            paramArr[3].Value = Active;
            paramArr[4] = new SqlParameter("@persent", SqlDbType.Money);
            if (persent != string.Empty) paramArr[4].Value = persent; else paramArr[4].Value = DBNull.Value;
            paramArr[5] = new SqlParameter("@project", SqlDbType.NVarChar, 100);
            paramArr[5].Value = project;
            clsDA.ExecuteCommand("update_SpecialPrice", paramArr);
            clsDA.close();
        }
        /// <summary>
        /// Sends the header ID with no empty check. Which rows the procedure removes is decided on
        /// the database side.
        /// </summary>
        public void delete_SpecialPrice_deteles_update(string ID)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();
            SqlParameter[] paramArr = new SqlParameter[1];
            paramArr[0] = new SqlParameter("@ID", SqlDbType.Int);
            paramArr[0].Value = ID;
            clsDA.ExecuteCommand("delete_SpecialPrice_deteles_update", paramArr);
            clsDA.close();
        }
        /// <summary>
        /// Sends the ID the same way as the method above, but to a separate procedure.
        /// </summary>
        public void delete_s_Price(string ID)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();
            SqlParameter[] paramArr = new SqlParameter[1];
            paramArr[0] = new SqlParameter("@ID", SqlDbType.Int);
            paramArr[0].Value = ID;
            clsDA.ExecuteCommand("delete_s_Price", paramArr);
            clsDA.close();
        }
        /// <summary>
        /// Adds one product row under header ID, with four independent price tiers.
        /// </summary>
        public void add_SpecialPrice_deteles(string ID, string prd, string Price,string Price1, string Price2, string Price3)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();
            SqlParameter[] paramArr = new SqlParameter[6];
            paramArr[0] = new SqlParameter("@ID", SqlDbType.Int);
            paramArr[0].Value = ID;
            paramArr[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            paramArr[1].Value = prd;
            paramArr[2] = new SqlParameter("@Price", SqlDbType.Money);
            // Each tier is mapped to NULL on its own. For example, Price "120", Price1 "" and
            // Price2 "95" send 120, NULL and 95.
            if (Price != string.Empty) paramArr[2].Value = Price; else paramArr[2].Value = DBNull.Value;
            paramArr[3] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty) paramArr[3].Value = Price1; else paramArr[3].Value = DBNull.Value;
            paramArr[4] = new SqlParameter("@Price2", SqlDbType.Money);
            if (Price2 != string.Empty) paramArr[4].Value = Price2; else paramArr[4].Value = DBNull.Value;
            paramArr[5] = new SqlParameter("@Price3", SqlDbType.Money);
            if (Price3 != string.Empty) paramArr[5].Value = Price3; else paramArr[5].Value = DBNull.Value;
            clsDA.ExecuteCommand("add_SpecialPrice_deteles", paramArr);
            clsDA.close();

        }
        /// <summary>
        /// Calls a procedure that takes no parameters and returns whatever table it yields.
        /// </summary>
        public DataTable get_last_SpecialPrice_ID()
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            clsDA.open();
            DataTable dt = new DataTable();
            dt = clsDA.SelectData("get_last_SpecialPrice_ID", null);
            clsDA.close();
            return dt;
        }


        /// <summary>
        /// All three values are passed verbatim, with no empty-to-NULL mapping. An empty ID string
        /// is converted to Int only when the command runs.
        /// </summary>
        public DataTable CheckSpecialPriceDouplicate(string AccID, string project,string ID)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            param[0].Value = AccID;
            param[1] = new SqlParameter("@project", SqlDbType.NVarChar, 100);
            param[1].Value = project;
            param[2] = new SqlParameter("@ID", SqlDbType.Int);
            param[2].Value = ID;
            clsDA.open();
            DataTable dt = clsDA.SelectData("CheckSpecialPriceDouplicate", param);
            clsDA.close();
            return dt;
        }

        /// <summary>
        /// Empty filters become NULL. For example, AccID "" and project "P1" send NULL and "P1",
        /// and the procedure decides how it treats a NULL filter.
        /// </summary>
        public DataTable SearchSpecialPrice(string AccID, string project)
        {
            DAL.DataAccessLayer clsDA = new DAL.DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value; 
            param[1] = new SqlParameter("@project", SqlDbType.NVarChar, 100);
            if (project != string.Empty) param[1].Value = project; else param[1].Value = DBNull.Value;  
            clsDA.open();
            DataTable dt = clsDA.SelectData("SearchSpecialPrice", param);
            clsDA.close();
            return dt;
        }

    }
}
