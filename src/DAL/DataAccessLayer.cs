/*
 * Provides two data gateways. DataAccessLayer runs SQL Server stored procedures over a connection
 * built from settings. SelectData and ExecuteCommand each clear the main form's AllowFeatureCall
 * flag while running and close the connection when done. DataAccessLayer1 runs raw text commands
 * against an Access file through OLE DB after stripping stray single quotes. It never opens
 * itself, so callers must call open first.
 */
using System.Data;
using System.Data.SqlClient;
using ALTENIX.PL;
using OleDb = System.Data.OleDb;

namespace ALTENIX.DAL
{
    /// <summary>
    /// Each instance owns one SqlConnection. Both run methods close it in finally, so a caller
    /// making two calls must open again before a second ExecuteCommand.
    /// </summary>
    class DataAccessLayer
    {
        //===================INITIALIZING GLOBAL VARIABLES
        public SqlConnection sqlconnection;  // public becaze we need to acsses it from the report

        //=================Constructore Fuction
        public DataAccessLayer()  //Contructor function
        {
            //Defining the connection by giving data the connection string
           sqlconnection  = new SqlConnection("Server=" + ALTENIX.Properties.Settings.Default.server + ";Database= " +
           ALTENIX.Properties.Settings.Default.DB + ";User Id=" + ALTENIX.Properties.Settings.Default.DbUser +
           ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword + ";Connect Timeout=0;"); 
        }
       
        //==========================USED TO OPEN CONNECTION
        public void open()
        {
           // Opening an already open connection would throw, hence the state test. If connecting
           // fails, a modal dialog asks the user to check the server connection details and the
           // method returns with the connection still closed.
           try
           {
               if (sqlconnection.State != ConnectionState.Open)
               {
                   sqlconnection.Open();
               }
           }
           catch
           {
               frmOK.get_Ok.lblText.Text = "انقطع الاتصال بالسيرفر الرجاء التأكد من بيانات الاتصال";                   
               frmOK.get_Ok.ShowDialog();
           }
        }

        //==========================USED TO CLOSE CONNECTION
        public void close() 
        {
            try
            {
                // Closes only when the connection is open and leaves any other state as it is.
                if (sqlconnection.State == ConnectionState.Open)
                {
                    sqlconnection.Close();
                }
            }
            catch
            {
            }

        }

        //====================================Used to select data
        public DataTable SelectData(string stored_procedure, SqlParameter[] Param)
        {
            // Created before the try so that any failure returns this empty table instead of null.
            DataTable dt = new DataTable();
            try
            {
                // Cleared for the duration of the query and restored in finally, even when the
                // query throws.
                ALTENIX.PL.frmMain.get_main.AllowFeatureCall = false;
                System.Data.SqlClient.SqlCommand sqlcmd = new SqlCommand();

                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                sqlcmd.CommandText = stored_procedure;
                sqlcmd.Connection = sqlconnection;
                // A value of 0 removes the time limit, so a long procedure blocks the caller until
                // it ends.
                sqlcmd.CommandTimeout = 0;

                //Adding parameter
                if (Param != null)
                {
                    for (int i = 0; i < Param.Length; i++)
                    {
                        // The caller's SqlParameter objects join this command's collection.
                        // SqlClient lets a parameter belong to only one collection at a time, so
                        // the same array cannot serve a second call without new parameter objects.
                        sqlcmd.Parameters.Add(Param[i]);
                    }
                }
                
                SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                // Fill opens a closed connection itself, so SelectData works even without a prior
                // open.
                da.Fill(dt);
            }
            catch
            {                
            }
            finally
            {
                ALTENIX.PL.frmMain.get_main.AllowFeatureCall = true;
                // Every call ends with the connection closed, whether or not open was called.
                close();//closing the connection
            }
            return dt;
        }

        public DataTable SelectData(string stored_procedure)
        {
            // A null array skips the parameter loop.
            return SelectData(stored_procedure, null);
        }

        public void ExecuteCommand(string stored_procedure)
        {
            ExecuteCommand(stored_procedure, null);
        }

        //===============================USED TO EXCUTE COMMAND ON THE DATA BASE ====================     
        public void ExecuteCommand(string stored_procedure, SqlParameter[] Param)
        {
            try
            {
                ALTENIX.PL.frmMain.get_main.AllowFeatureCall = false;
                //Defining object
                SqlCommand Command = new SqlCommand();     
                Command.CommandType = System.Data.CommandType.StoredProcedure;
                Command.CommandText = stored_procedure;
                Command.Connection = sqlconnection;
                Command.CommandTimeout = 0;

                //Adding parameter
                if (Param != null)
                {
                    for (int i = 0; i < Param.Length; i++)
                    {
                        Command.Parameters.Add(Param[i]);
                    }
                }
                // Unlike Fill, ExecuteNonQuery needs an open connection, so open must be called
                // before each ExecuteCommand.
                Command.ExecuteNonQuery(); 
            }
            catch
            {
            }
            finally
            {
                ALTENIX.PL.frmMain.get_main.AllowFeatureCall = true;
                close();//closing the connection
            }
        }
    }

    public class DataAccessLayer1
    {
        /// <summary>
        /// Built with an empty connection string, and the real one is set in the constructor, which
        /// runs after field initializers.
        /// </summary>
        OleDb.OleDbConnection conn = NewConnection("");       //access conncation

        /// <summary>
        /// A new OLE DB connection. Mono has no OLE DB: its connection throws from its constructor
        /// and again from its finalizer, which would end the process a while later. It is built on
        /// an uninitialised object, so when the constructor fails the finalizer of that half-made
        /// connection is suppressed and the constructor's own exception goes on to the caller.
        /// </summary>
        internal static OleDb.OleDbConnection NewConnection(string connectionString)
        {
            var cn = (OleDb.OleDbConnection)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(OleDb.OleDbConnection));
            try
            {
                typeof(OleDb.OleDbConnection).GetConstructor(new[] { typeof(string) }).Invoke(cn, new object[] { connectionString });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                System.GC.SuppressFinalize(cn);
                // Rethrows the constructor's own exception with its original stack trace, instead
                // of the reflection wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            return cn;
        }

        //==========POPUP WINDOW================================
        ALTENIX.PL.frmOK ok = new ALTENIX.PL.frmOK();
        ALTENIX.PL.frmLoading loading = new ALTENIX.PL.frmLoading();

        //======================GENERICTOR FUCTION
        public DataAccessLayer1()
        {
            // Points the ACE OLE DB provider at the file named by the reportDir setting.
            conn.ConnectionString = ("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ALTENIX.Properties.Settings.Default.reportDir + ";Persist Security Info=True");
        }

        //==========================USED TO OPEN CONNECTION
        public void open()
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
        }

        //==========================USED TO CLOSE CONNECTION
        public void close()
        {
            if (conn.State == ConnectionState.Open)
                conn.Close();
        }

        //===============================USED TO EXCUTE COMMAND ON THE DATA BASE ====================     
        public void ExecuteCommand(string querry)
        {
            // Removes every single quote except those that open a value after "(", separate values
            // as "','", or close one before ")". These three patterns are swapped for
            // placeholders, the remaining quotes are dropped, and the placeholders are restored.
            // For example, VALUES ('O'Neil','x') becomes VALUES ('ONeil','x').
            querry = querry.Replace("','", "ALTENIXQuoteCommaQuoteToken");
            querry = querry.Replace("('", "aaa");
            querry = querry.Replace("')", "bbb");
            querry = querry.Replace("'", "");
            querry = querry.Replace("ALTENIXQuoteCommaQuoteToken", "','");
            querry = querry.Replace("aaa", "('");
            querry = querry.Replace("bbb", "')");
 
            OleDb.OleDbCommand cmd = new OleDb.OleDbCommand(querry, conn);
            // Runs on conn as it stands, so open must already have been called, and nothing here
            // closes the connection afterwards.
            cmd.ExecuteNonQuery();
        }
    }

}
