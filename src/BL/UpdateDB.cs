/*
 * Wraps version and maintenance stored procedures: reading the stored version, recording a new
 * version string, deleting a version entry by ID, clearing update data and running an adjustment
 * procedure. Each method opens its own DataAccessLayer for one call and closes it, so the calls
 * share no state.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Data;


namespace ALTENIX.BL
{
    public class UpdateDB
    {
        public DataTable version_get()
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            // Uses the parameterless SelectData overload and returns the version rows unchanged.
            dt = DAL.SelectData("version_get");
            DAL.close();
            return dt;

        }
        public void delete_all_data_update()
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DAL.ExecuteCommand("delete_all_data_update");
            DAL.close();
        }
        public void update_ver(string Version)
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            SqlParameter[] arParam = new SqlParameter[1];

            arParam[0] = new SqlParameter("@Version",SqlDbType.NVarChar,50);
            arParam[0].Value = Version;
            // The version text is sent as NVarChar(50), and the procedure returns no rows.
            DAL.ExecuteCommand("update_ver",arParam);
            DAL.close();

        }
        public void delete_ver(string ID)
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            SqlParameter[] arParam = new SqlParameter[1];

            arParam[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            arParam[0].Value = ID;
            DAL.ExecuteCommand("delete_ver", arParam);
            DAL.close();

        }
        public void AdjustPrjEnCostENupdate()
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DAL.ExecuteCommand("AdjustPrjEnCostENupdate");
            DAL.close();
        }
    }
}
