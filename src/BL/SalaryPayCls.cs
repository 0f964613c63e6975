/*
 * Wraps salary-payment stored procedures, one procedure per method. Each call creates its own
 * DataAccessLayer, opens it, runs the named procedure with typed SqlParameters and then closes it,
 * so no connection or other state is shared between calls. Read methods return the DataTable from
 * SelectData, and write methods go through ExecuteCommand and return nothing. IDs and amounts
 * arrive as strings and are converted to their declared SQL types when the command executes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so every method stands alone and the methods can be called in any order on
    /// one instance.
    /// </summary>
    class SalaryPayCls
    {
        /// <summary>
        /// Passing null to SelectData runs the procedure with no parameters, and its result rows
        /// are returned as they come.
        /// </summary>
        public DataTable get_last_SalaryPay_ID()
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            DataTable dt = new DataTable();
            dt = DLayer.SelectData("get_last_SalaryPay_ID", null);
            DLayer.close();
            return dt;
        }

        public void Add_SalaryPay_no(string ID)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            SqlParameter[] param = new SqlParameter[1];
            // The string ID is sent as an Int parameter, so it must hold an integer such as "42";
            // the conversion happens when ExecuteCommand runs the procedure.
            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;
            DLayer.ExecuteCommand("Add_SalaryPay_no", param);
            DLayer.close();
        }
        /// <summary>
        /// Takes an integer ID and a remarks text, sent as two parameters to the update procedure.
        /// </summary>
        public void update_SalaryPayNo_no(string ID ,string Remarks)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;
            // Remarks is declared as NVarChar with size 100.
            param[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar,100);
            param[1].Value = Remarks;
            DLayer.ExecuteCommand("update_SalaryPayNo_no", param);
            DLayer.close();
        }
        public  void Delete_SalarPayNo_update(string ID)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;
            DLayer.ExecuteCommand("Delete_SalarPayNo_update", param);
            DLayer.close();
        }

        /// <summary>
        /// Sends one detail row: a payment number as Int, an account ID as NVarChar(50) and an
        /// amount as Money.
        /// </summary>
        public void Add_SalaryPayDetales(string SalarPayNo,string AccID ,string Amount)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            
            DLayer.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@SalarPayNo", SqlDbType.Int);
            param[0].Value = SalarPayNo;
            param[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            param[1].Value = AccID;
            param[2] = new SqlParameter("@Amount", SqlDbType.Money);
            // An empty Amount is sent as SQL NULL, so "" reaches the procedure as NULL, while
            // "1500.50" is passed as money 1500.50.
            if (Amount != string.Empty) param[2].Value = Amount; else param[2].Value = DBNull.Value;
            DLayer.ExecuteCommand("Add_SalaryPayDetales", param);
            DLayer.close();
        }

        public DataTable get_last_SalaryPayNo_no( )
        {
           
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            DataTable dt = new DataTable();
            dt = DLayer.SelectData("get_last_SalaryPayNo_no", null);
            DLayer.close();
            return dt;
        }


        
        public DataTable get_last_SalaryPayDetales(string  Doc )
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            // The parameters are built before open; they do not depend on the connection, so this
            // order works the same as open-first does in the other methods.
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            DLayer.open();
            DataTable dt = new DataTable();
            dt = DLayer.SelectData("get_last_SalaryPayDetales", param);
            DLayer.close();
            return dt;
            
        }


        /// <summary>
        /// Like Delete_SalarPayNo_update, this sends one integer ID, but it calls a different
        /// procedure name.
        /// </summary>
        public  void Delete_SalaryPayNo(string ID)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;
            DLayer.ExecuteCommand("Delete_SalaryPayNo", param);
            DLayer.close();
        }
        
        public DataTable getSalaryPayAccSet()
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            DataTable dt = new DataTable();
            dt = DLayer.SelectData("getSalaryPayAccSet",null);
            DLayer.close();
            return dt;
        }

        /// <summary>
        /// Sends seven values, all typed as NVarChar, including StartNo; Detales has size 100 and
        /// the other six have size 50.
        /// </summary>
        public  void UpdateSalaryPayAccSet(string BookNo, string CardNo, string AccID, string Detales, string StartNo, string BookName, string DocName)
        {
            DataAccessLayer DLayer = new DataAccessLayer();
            DLayer.open();
            SqlParameter[] param = new SqlParameter[7];
            param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            param[0].Value = BookNo;
            param[1] = new SqlParameter("@CardNo", SqlDbType.NVarChar, 50);
            param[1].Value = CardNo;
            param[2] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            param[2].Value = AccID;
            param[3] = new SqlParameter("@Detales", SqlDbType.NVarChar, 100);
            param[3].Value = Detales;
            param[4] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[4].Value = StartNo;
            param[5] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            param[5].Value = BookName;
            param[6] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            param[6].Value = DocName;
            DLayer.ExecuteCommand("UpdateSalaryPayAccSet", param);
            DLayer.close();
        }

    }


}
