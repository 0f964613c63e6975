/*
 * Runs a series of named database calls and hands back each result as a DataTable. Every method
 * follows the same steps: it creates its own DataAccessLayer, fills a SqlParameter array from its
 * arguments, opens the layer, calls SelectData with a fixed name equal to the method's own name,
 * closes the layer and returns the table. The three-argument methods send a database name, user
 * and password. The seven-argument methods also send book and range numbers plus an @userID read
 * from the table that chech_admin_user returns for the user stored in application settings. No
 * state is kept between calls.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields, so instances carry no state and any method can be called in any order on
    /// the same or a new instance.
    /// </summary>
    class ImportFromDB
    {

        /// <summary>
        /// Sends the connection details as three NVarChar(50) parameters and returns whatever table
        /// SelectData yields for "import_prd_card_from_DB".
        /// </summary>
        public DataTable import_prd_card_from_DB(string DatabaseName,string User,string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            // The array length must match the number of slots filled below; an unfilled slot would
            // leave a null element in the array handed to SelectData.
            SqlParameter[] parameters = new SqlParameter[3];

            // With an explicit size of 50, SqlClient cuts a longer input value to 50 characters
            // when the command is sent, so a 60-character name arrives as its first 50.
            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar,50);
            parameters[2].Value = Pass;
           

            // open must come before SelectData and close after it; if SelectData throws, the
            // exception reaches the caller and the close call below is not reached.
            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_prd_card_from_DB", parameters);

            // The table is returned after closing, so the caller reads data already held in memory
            // rather than through the open layer.
            DataLayer.close();

            return dt;

        }
        public DataTable import_salesInv_from_DB(string DatabaseName, string User, string Pass,string DestBook, string TargetBook,string From,string To)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            // Eight slots: three connection strings, four Int values and the user id, filled in
            // that order.
            SqlParameter[] parameters = new SqlParameter[8];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar,50);
            parameters[2].Value = Pass;
            // A string value on an Int parameter is converted when the command runs, so "12" is
            // sent as 12 while a non-numeric string fails at SelectData, not at this assignment.
            parameters[3] = new SqlParameter("@DestBook", SqlDbType.Int);
            parameters[3].Value =DestBook;
            parameters[4] = new SqlParameter("@TargetBook", SqlDbType.Int);
            parameters[4].Value = TargetBook;
            parameters[5] = new SqlParameter("@From", SqlDbType.Int);
            parameters[5].Value = From;
            parameters[6] = new SqlParameter("@To", SqlDbType.Int);
            parameters[6].Value = To;
            // The user id comes from row 0, column index 2 of the table chech_admin_user returns
            // for the saved settings user; if that row holds 7, the string "7" is stored and sent
            // as the integer 7. An empty table throws IndexOutOfRangeException here, before any
            // connection is opened.
            parameters[7] = new SqlParameter("@userID", SqlDbType.Int);
            parameters[7].Value = gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString();
            

            // Opening after the user id lookup keeps the lookup's own database work out of this
            // layer's open span.
            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_salesInv_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Identical in shape to import_salesInv_from_DB; only the name passed to SelectData
        /// differs, so any change to parameter types or order has to be mirrored in all four range
        /// imports.
        /// </summary>
        public DataTable import_EntVoucher_from_DB(string DatabaseName, string User, string Pass, string DestBook, string TargetBook, string From, string To)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[8];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;
            parameters[3] = new SqlParameter("@DestBook", SqlDbType.Int);
            parameters[3].Value = DestBook;
            parameters[4] = new SqlParameter("@TargetBook", SqlDbType.Int);
            parameters[4].Value = TargetBook;
            parameters[5] = new SqlParameter("@From", SqlDbType.Int);
            parameters[5].Value = From;
            parameters[6] = new SqlParameter("@To", SqlDbType.Int);
            parameters[6].Value = To;
            parameters[7] = new SqlParameter("@userID", SqlDbType.Int);
            // Same row 0, column index 2 lookup as in the other range imports; a missing row stops
            // the call before the layer opens.
            parameters[7].Value = gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString();


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_EntVoucher_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Same eight-parameter shape as the other range imports, calling SelectData with
        /// "import_RecVoucher_from_DB".
        /// </summary>
        public DataTable import_RecVoucher_from_DB(string DatabaseName, string User, string Pass, string DestBook, string TargetBook, string From, string To)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[8];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;
            parameters[3] = new SqlParameter("@DestBook", SqlDbType.Int);
            parameters[3].Value = DestBook;
            parameters[4] = new SqlParameter("@TargetBook", SqlDbType.Int);
            parameters[4].Value = TargetBook;
            parameters[5] = new SqlParameter("@From", SqlDbType.Int);
            parameters[5].Value = From;
            parameters[6] = new SqlParameter("@To", SqlDbType.Int);
            parameters[6].Value = To;
            parameters[7] = new SqlParameter("@userID", SqlDbType.Int);
            parameters[7].Value = gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString();
         

            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_RecVoucher_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Same eight-parameter shape as the other range imports, calling SelectData with
        /// "import_PayVoucher_from_DB".
        /// </summary>
        public DataTable import_PayVoucher_from_DB(string DatabaseName, string User, string Pass, string DestBook, string TargetBook, string From, string To)
        {
            Gen gen = new Gen();
            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[8];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;
            parameters[3] = new SqlParameter("@DestBook", SqlDbType.Int);
            parameters[3].Value = DestBook;
            parameters[4] = new SqlParameter("@TargetBook", SqlDbType.Int);
            parameters[4].Value = TargetBook;
            parameters[5] = new SqlParameter("@From", SqlDbType.Int);
            parameters[5].Value = From;
            parameters[6] = new SqlParameter("@To", SqlDbType.Int);
            parameters[6].Value = To;
            parameters[7] = new SqlParameter("@userID", SqlDbType.Int);
            parameters[7].Value = gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString();


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_PayVoucher_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Three-parameter import like import_prd_card_from_DB; the name sent to SelectData starts
        /// with a capital I, matching the method name exactly as written.
        /// </summary>
        public DataTable Import_Cast_prj_from_DB(string DatabaseName, string User, string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[3];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("Import_Cast_prj_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Three-parameter import sending the connection details to "import_Acc_card_from_DB".
        /// </summary>
        public DataTable import_Acc_card_from_DB(string DatabaseName, string User, string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[3];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_Acc_card_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Three-parameter import sending the connection details to "import_PrgGen_card_from_DB".
        /// </summary>
        public DataTable import_PrgGen_card_from_DB(string DatabaseName, string User, string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[3];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_PrgGen_card_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Three-parameter import sending the connection details to "import_cost_card_from_DB".
        /// </summary>
        public DataTable import_cost_card_from_DB(string DatabaseName, string User, string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[3];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("import_cost_card_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Three-parameter import sending the connection details to "Import_Units_from_DB", again
        /// with a leading capital I.
        /// </summary>
        public DataTable Import_Units_from_DB(string DatabaseName, string User, string Pass)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[3];

            parameters[0] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 50);
            parameters[0].Value = DatabaseName;
            parameters[1] = new SqlParameter("@User", SqlDbType.NVarChar, 50);
            parameters[1].Value = User;
            parameters[2] = new SqlParameter("@Pass", SqlDbType.NVarChar, 50);
            parameters[2].Value = Pass;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("Import_Units_from_DB", parameters);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Takes no input and returns the table SelectData yields for "getMaxAccEntraceID".
        /// </summary>
        public DataTable getMaxAccEntraceID()
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

          

            DataLayer.open();

            DataTable dt = new DataTable();

            // null is passed instead of an empty array to signal that there are no parameters;
            // whatever SelectData does with null decides whether the call succeeds.
            dt = DataLayer.SelectData("getMaxAccEntraceID", null);

            DataLayer.close();

            return dt;

        }
        /// <summary>
        /// Takes the id as a string and binds it to a single Int parameter, so a value such as "15"
        /// is sent as 15 and a non-numeric value fails when SelectData runs.
        /// </summary>
        public DataTable checkCardImport(string AccEntraceID)
        {

            ALTENIX.DAL.DataAccessLayer DataLayer = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] parameters = new SqlParameter[1];

            parameters[0] = new SqlParameter("@AccEntraceID", SqlDbType.Int);
            parameters[0].Value = AccEntraceID;


            DataLayer.open();

            DataTable dt = new DataTable();

            dt = DataLayer.SelectData("checkCardImport", parameters);

                // Closing happens only on the success path; the returned table is independent of
                // the closed layer.
                DataLayer.close();

            return dt;

        }
    }
}
