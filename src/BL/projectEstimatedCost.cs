using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Estimated project cost cards (frmprojectEstimatedCost): one card per project, one amount per
    /// cost centre. Each call runs the stored procedure with the same name as the method.
    /// </summary>
    class projectEstimatedCost
    {
        /// <summary>
        /// The number the next card takes (row 0, column 0).
        /// </summary>
        public DataTable projectEstimatedCostNo()
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            DataTable dt = MyDAL.SelectData("projectEstimatedCostNo", null);
            MyDAL.close();
            return dt;
        }

        /// <summary>
        /// Opens card No, with no project yet.
        /// </summary>
        public void projectEstimatedCost_no(string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            MyDAL.ExecuteCommand("projectEstimatedCost_no", Params);
            MyDAL.close();
        }

        /// <summary>
        /// The cards: 0 number, 1 project, 2 remarks.
        /// </summary>
        public DataTable get_last_projectEstimatedCostNo()
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            DataTable dt = MyDAL.SelectData("get_last_projectEstimatedCostNo", null);
            MyDAL.close();
            return dt;
        }

        /// <summary>
        /// The items of card No: 0 row, 1 cost centre, 2 its name, 3 amount.
        /// </summary>
        public DataTable getLast_projectEstimatedCostDetales(string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            DataTable dt = MyDAL.SelectData("getLast_projectEstimatedCostDetales", Params);
            MyDAL.close();
            return dt;
        }

        /// <summary>
        /// The other cards already holding project Prj (column 0 their number).
        /// </summary>
        public DataTable chkPrjinprojectEstimatedCost(string Prj, string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50); Params[0].Value = Prj;
            Params[1] = new SqlParameter("@No", SqlDbType.Int); Params[1].Value = No;
            DataTable dt = MyDAL.SelectData("chkPrjinprojectEstimatedCost", Params);
            MyDAL.close();
            return dt;
        }

        /// <summary>
        /// Adds to card No every cost centre it does not list yet, with no amount.
        /// </summary>
        public void insertCosttoprojectEstimatedCostDetales(string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            MyDAL.ExecuteCommand("insertCosttoprojectEstimatedCostDetales", Params);
            MyDAL.close();
        }

        public void deleteprojectEstimatedCostDetales(string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            MyDAL.ExecuteCommand("deleteprojectEstimatedCostDetales", Params);
            MyDAL.close();
        }

        /// <summary>
        /// One item of card No: a cost centre and its amount as the grid shows it.
        /// </summary>
        public void insertprojectEstimatedCostDetales(string No, string CostID, string Amount)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[3];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            Params[1] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50); Params[1].Value = CostID;
            Params[2] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50); Params[2].Value = Amount;
            MyDAL.ExecuteCommand("insertprojectEstimatedCostDetales", Params);
            MyDAL.close();
        }

        public void UpdateprojectEstimatedCostNo(string No, string Prj, string Remarks)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[3];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            Params[1] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50); Params[1].Value = Prj;
            Params[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 250); Params[2].Value = Remarks;
            MyDAL.ExecuteCommand("UpdateprojectEstimatedCostNo", Params);
            MyDAL.close();
        }

        public void DeleteprojectEstimatedCostNo(string No)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@No", SqlDbType.Int); Params[0].Value = No;
            MyDAL.ExecuteCommand("DeleteprojectEstimatedCostNo", Params);
            MyDAL.close();
        }
    }
}
