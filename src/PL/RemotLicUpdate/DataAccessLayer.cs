// Plain stand-in for the connection to the maker's cloud server (licence updates, cloud files and
// users, the branch synchronisation queue and log, the data mirror's registrations). No such server
// is reachable here and none is granted: the connection never opens. Tryopen leaves it closed (its
// callers then give their own "can't reach the cloud" message); open, SelectData and ExecuteCommand
// refuse with an error.
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.PL.RemotLicUpdate
{
    class DataAccessLayer
    {
        public SqlConnection sqlconnection1 = new SqlConnection();

        const string refused = "سحابة البرنامج غير متاحة على هذا الجهاز";

        /// <summary>
        /// Tries the connection; the caller reads sqlconnection1.State afterwards.
        /// </summary>
        public void Tryopen() { }

        public void open() { throw new InvalidOperationException(refused); }

        public void close() { }

        public DataTable SelectData(string stored_procedure, SqlParameter[] Param) { throw new InvalidOperationException(refused); }

        public void ExecuteCommand(string stored_procedure, SqlParameter[] Param) { throw new InvalidOperationException(refused); }
    }
}
