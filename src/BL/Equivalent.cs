/*
 * Wraps stored procedures for equivalents and their detail rows in public methods. Each method
 * creates its own DataAccessLayer, opens it, runs a single named procedure and closes it, so no
 * connection or state is shared between calls. Lookups return the DataTable from SelectData, while
 * changes go through ExecuteCommand and return nothing. IDs arrive as strings and are bound to Int
 * parameters, so they must hold integer text when the command runs.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace ALTENIX.BL
{
    class Equivalent
    {

        /// <summary>
        /// Loads the detail rows for one equivalent. An empty ID is sent as DBNull rather than a
        /// number, so the procedure decides what a null ID returns.
        /// </summary>
        public DataTable get_Equivalent_deteles(string ID)
        {
            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();
            SqlParameter[] arrpara = new SqlParameter[1];
            arrpara[0] = new SqlParameter("@ID", SqlDbType.Int);
            if (ID != string.Empty)
                arrpara[0].Value = ID;
            else
                arrpara[0].Value = System.DBNull.Value;


            // The connection is opened only after the parameters are built, and it is closed
            // before the table is returned, so the caller holds the filled DataTable but no open
            // connection.
            obj.open();
            DataTable ds = new DataTable();
            ds = obj.SelectData("get_Equivalent_deteles", arrpara);
            obj.close();
            return ds;


        }
        
        public DataTable get_Equivalent()
        {
            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();


            obj.open();
            DataTable ds = new DataTable();
            // Passes null for the parameter array because this procedure is called without
            // parameters.
            ds = obj.SelectData("get_Equivalent", null);
            obj.close();
            return ds;


        }

        /// <summary>
        /// Binds Name and Remarks as NVarChar of size 50 and the ID as Int. A non-numeric or empty
        /// ID fails when ExecuteCommand sends it.
        /// </summary>
        public void Add_Equivalent(string Name, string Remarks, string ID)
        {

            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();
            obj.open();
            SqlParameter[] params1 = new SqlParameter[3];

            params1[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
            params1[0].Value = Name;

            params1[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            params1[1].Value = Remarks;

            params1[2] = new SqlParameter("@ID", SqlDbType.Int);
            params1[2].Value = ID;
            obj.ExecuteCommand("Add_Equivalent", params1);
            obj.close();
        }

        public void update_Equivalent(string Name, string Remarks, string ID)
        {

            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();
            obj.open();
            SqlParameter[] params1 = new SqlParameter[3];
           
            params1[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
            params1[0].Value = Name;

            params1[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            params1[1].Value = Remarks;

            params1[2] = new SqlParameter("@ID", SqlDbType.Int);
            params1[2].Value = ID;
            obj.ExecuteCommand("update_Equivalent", params1);
            obj.close();
        }


        public void delete_Equivalent_deteles_update(string ID)
        {

            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();
            obj.open();
            SqlParameter[] params1 = new SqlParameter[1];

            params1[0] = new SqlParameter("@ID", SqlDbType.Int);
            params1[0].Value = ID;
          
            obj.ExecuteCommand("delete_Equivalent_deteles_update", params1);
            obj.close();
        }

        public void add_Equivalent_deteles(string ID, string prd)
        {

            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();

                obj.open();
                SqlParameter[] params1 = new SqlParameter[2];

                params1[0] = new SqlParameter("@ID", SqlDbType.Int);
                params1[0].Value = ID;

                params1[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
               params1[1].Value = prd;

                obj.ExecuteCommand("add_Equivalent_deteles", params1);


                obj.close();

        }


        /// <summary>
        /// Returns the table from get_last_Equivalent_ID without reading it, so callers take the
        /// value from its rows.
        /// </summary>
        public DataTable get_last_Equivalent_ID()
        {
            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();


            obj.open();
            DataTable ds = new DataTable();
            ds = obj.SelectData("get_last_Equivalent_ID", null);
            obj.close();
            return ds;


        }

        public void DeleteEqe(string ID)
        {

            ALTENIX.DAL.DataAccessLayer obj = new DAL.DataAccessLayer();
            obj.open();
            SqlParameter[] params1 = new SqlParameter[1];

            params1[0] = new SqlParameter("@ID", SqlDbType.Int);
            params1[0].Value = ID;

            obj.ExecuteCommand("DeleteEqe", params1);
            obj.close();
        }

    }
}
