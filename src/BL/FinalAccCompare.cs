/*
 * Wraps a set of stored procedures through DataAccessLayer. Each method creates its own
 * DataAccessLayer, opens it, builds a SqlParameter array from its arguments, runs the procedure
 * with SelectData to get a DataTable or with ExecuteCommand, then closes it. No state is kept
 * between calls, so callers decide the order in which procedures run. Within the class, only
 * close_inentory_cost chains to another method. Optional cost identifiers that arrive as empty
 * strings are sent as database NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.Properties;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields, so instances are interchangeable and each call is independent of any
    /// earlier one.
    /// </summary>
    class FinalAccCompare
    {
        /// <summary>
        /// Runs the parameterless AccIDNoFinal procedure and returns whatever table SelectData
        /// yields for it.
        /// </summary>
        public DataTable AccIDNoFinal()
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("AccIDNoFinal", null);
            _dbManager.close();
            return dt;
        }

        /// <summary>
        /// Sends the two identifiers and a balance to the close_final procedure and returns
        /// nothing, so the caller gets no result count.
        /// </summary>
        public void close_final(string FinalID, string NextFinal, string Balance)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[3];
            _param[0] = new SqlParameter("@FinalID", SqlDbType.NVarChar, 50);
            _param[0].Value = FinalID;
            _param[1] = new SqlParameter("@NextFinal", SqlDbType.NVarChar, 50);
            _param[1].Value = NextFinal;
            // Balance arrives as a string but is typed as Money. SqlClient converts it when the
            // command executes, so the text must hold a number the provider can parse.
            _param[2] = new SqlParameter("@Balance", SqlDbType.Money);
            _param[2].Value = Balance;
            _dbManager.ExecuteCommand("close_final", _param);
            _dbManager.close();
        } 

        /// <summary>
        /// Does the same as close_final with one more text argument, IsprevBalance. It calls
        /// close_finalCompare, a separate procedure, so the two methods are not interchangeable.
        /// </summary>
        public void  close_finalCompare(string FinalID, string NextFinal, string Balance,string IsprevBalance)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[4];
            _param[0] = new SqlParameter("@FinalID", SqlDbType.NVarChar, 50);
            _param[0].Value = FinalID;
            _param[1] = new SqlParameter("@NextFinal", SqlDbType.NVarChar, 50);
            _param[1].Value = NextFinal;
            _param[2] = new SqlParameter("@Balance", SqlDbType.Money);
            _param[2].Value = Balance;
            // IsprevBalance is passed as text, not Bit, so whatever string the caller supplies
            // reaches the procedure unchanged.
            _param[3] = new SqlParameter("@IsprevBalance", SqlDbType.NVarChar, 50);
            _param[3].Value = IsprevBalance;
            _dbManager.ExecuteCommand("close_finalCompare", _param);
            _dbManager.close();
        }

        /// <summary>
        /// Takes a date range, a ManualPrice flag and an optional CostID, then runs
        /// close_inentory_costCompare. The array order here (date1, ManualPrice, date2) differs
        /// from the argument order, but each entry keeps its own parameter name.
        /// </summary>
        public void close_inentory_costCompare(string Select_coust, DateTime date1, DateTime date2, bool ManualPrice,string CostID)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[5];
            _param[0] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[0].Value = Select_coust;
            _param[1] = new SqlParameter("@date1", SqlDbType.Date);
            _param[1].Value = date1;
            _param[2] = new SqlParameter("@ManualPrice", SqlDbType.Bit);
            _param[2].Value = ManualPrice;
            _param[3] = new SqlParameter("@date2", SqlDbType.Date);
            _param[3].Value = date2;
            _param[4] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // Only the exact empty string becomes DBNull. For example, "" is sent as NULL and "C1"
            // as "C1". A null CostID is not equal to string.Empty, so it is assigned as null.
            if (CostID != string.Empty) _param[4].Value = CostID; else _param[4].Value = System.DBNull.Value;
            _dbManager.ExecuteCommand("close_inentory_costCompare", _param);
            _dbManager.close();
        }

        /// <summary>
        /// Runs delete_acc_final_tb with no parameters. Nothing in this class calls it, so any
        /// clearing step must be invoked by the caller at the right point.
        /// </summary>
        public void delete_acc_final_tb()
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            _dbManager.ExecuteCommand("delete_acc_final_tb",null);
            _dbManager.close();
        }

        /// <summary>
        /// Builds ten parameters and returns the table from Fill_finalCompare. Besides the caller's
        /// arguments, it adds the current user name and language read from application settings.
        /// The connection is opened before all parameters are filled, which changes nothing because
        /// no command runs until SelectData.
        /// </summary>
        public DataTable Fill_finalCompare(string ID, DateTime date1, DateTime date2, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName,string CostID)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            SqlParameter[] _param = new SqlParameter[10];
            _param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            _param[0].Value = ID;
            _param[1] = new SqlParameter("@date1", SqlDbType.Date);
            _param[1].Value = date1;
            _dbManager.open();
            _param[2] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[2].Value = Select_coust;
            _param[3] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            // User and language come from Settings.Default at call time, so changing those
            // settings changes the rows the procedure is asked for without any change to the
            // arguments.
            _param[3].Value = Settings.Default.User;
            _param[4] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _param[4].Value = Settings.Default.language;
            _param[5] = new SqlParameter("@ManualPrice", SqlDbType.Bit);
            _param[5].Value = ManualPrice;
            _param[6] = new SqlParameter("@RdbAsmAcc", SqlDbType.Bit);
            _param[6].Value = RdbAsmAcc;
            _param[7] = new SqlParameter("@CrnName", SqlDbType.NVarChar, 50);
            _param[7].Value = CrnName;
            _param[8] = new SqlParameter("@date2", SqlDbType.Date);
            _param[8].Value = date2;
            _param[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // Uses the same empty-string-to-NULL rule for CostID as the other cost-filtered
            // methods.
            if(CostID !=string.Empty) _param[9].Value = CostID;else _param[9].Value = System.DBNull.Value;
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("Fill_finalCompare", _param);
            _dbManager.close();
            return dt;
        }

        public DataTable Fill_finalCompare1(string ID, DateTime date1, DateTime date2, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName,string CostID)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            SqlParameter[] _param = new SqlParameter[10];
            _param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            _param[0].Value = ID;
            _param[1] = new SqlParameter("@date1", SqlDbType.Date);
            _param[1].Value = date1;
            _param[2] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[2].Value = Select_coust;
            _param[3] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            _param[3].Value = Settings.Default.User;
            _param[4] = new SqlParameter("@ManualPrice", SqlDbType.Bit);
            _param[4].Value = ManualPrice;
            _param[5] = new SqlParameter("@RdbAsmAcc", SqlDbType.Bit);
            _param[5].Value = RdbAsmAcc;
            _param[6] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _param[6].Value = Settings.Default.language;
            _param[7] = new SqlParameter("@CrnName", SqlDbType.NVarChar, 50);
            _param[7].Value = CrnName;
            _param[8] = new SqlParameter("@date2", SqlDbType.Date);
            _param[8].Value = date2;
            _param[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty) _param[9].Value = CostID; else _param[9].Value = System.DBNull.Value;
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("Fill_finalCompare1", _param);
            _dbManager.close();
            return dt;
        }

        /// <summary>
        /// Runs get_ID_to_close1 with no parameters and returns its table.
        /// </summary>
        public DataTable get_ID_to_close1()
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("get_ID_to_close1", null);
            _dbManager.close();
            return dt;
        }

        /// <summary>
        /// Runs the update_costing procedure, whose name is not the method's name. The Date type
        /// sends only the calendar date, so any time part of the argument is dropped.
        /// </summary>
        public void update_costingFinal(DateTime date, string Select_coust)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[2];
            _param[0] = new SqlParameter("@date", SqlDbType.Date);
            _param[0].Value = date;
            _param[1] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[1].Value = Select_coust;
            // The procedure name here is update_costing. Searching for update_costingFinal at the
            // database level finds nothing.
            _dbManager.ExecuteCommand("update_costing", _param);
            _dbManager.close();
        }
        
        /// <summary>
        /// Runs two procedures on two separate DataAccessLayer instances: first update_costing
        /// through update_costingFinal, then close_inentory_cost.
        /// </summary>
        public void close_inentory_cost(string Select_coust, DateTime date, bool ManualPrice)
        {
            // Runs before the close step, so update_costing has already completed with the same
            // date and Select_coust. If it throws, close_inentory_cost is never called.
            update_costingFinal( date,  Select_coust);
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[3];
            _param[0] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[0].Value = Select_coust;
            _param[1] = new SqlParameter("@date", SqlDbType.Date);
            _param[1].Value = date;
            _param[2] = new SqlParameter("@ManualPrice", SqlDbType.Bit);
            _param[2].Value = ManualPrice;
            _dbManager.ExecuteCommand("close_inentory_cost", _param);
            _dbManager.close();
        }

        /// <summary>
        /// Runs PrdNoItemType with no parameters and returns its table.
        /// </summary>
        public DataTable PrdNoItemType()
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("PrdNoItemType", null);
            _dbManager.close();
            return dt;
        }

        /// <summary>
        /// Returns the table from get_balance_to_closeCompare for a date range and an optional
        /// CostID. Parameters are built first and the connection is opened just before the query.
        /// </summary>
        public DataTable get_balance_to_closeCompare(DateTime date1, DateTime date2,string CostID)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            SqlParameter[] _param = new SqlParameter[3];
            _param[0] = new SqlParameter("@date1", SqlDbType.Date);
            _param[0].Value = date1;
            _param[1] = new SqlParameter("@date2", SqlDbType.Date);
            _param[1].Value = date2;
            _param[2] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // An empty CostID is sent as NULL, the same as in the other methods.
            if (CostID != string.Empty) _param[2].Value =CostID; else _param[2].Value = System.DBNull.Value;
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("get_balance_to_closeCompare", _param);
            _dbManager.close();
            return dt;
        }

        /// <summary>
        /// Runs update_costingCompare. The argument order (Select_coust, date, date1, CostRoot)
        /// differs from the array order, but the parameters are bound by name.
        /// </summary>
        public void update_costingFinalCompare(string Select_coust,DateTime date, DateTime date1,string CostRoot)
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            SqlParameter[] _param = new SqlParameter[4];
            _param[0] = new SqlParameter("@date", SqlDbType.Date);
            _param[0].Value = date;
            _param[1] = new SqlParameter("@date1", SqlDbType.Date);
            _param[1].Value = date1;
            _param[2] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[2].Value = Select_coust;
            _param[3] = new SqlParameter("@CostRoot", SqlDbType.NVarChar, 50);
            // CostRoot follows the same empty-string-to-NULL rule that the other methods apply to
            // CostID.
            if (CostRoot != string.Empty) _param[3].Value = CostRoot; else _param[3].Value = System.DBNull.Value;
            _dbManager.ExecuteCommand("update_costingCompare", _param);
            _dbManager.close();
        }

        /// <summary>
        /// Runs CloseBalanceFinalCompare with no parameters and discards any result.
        /// </summary>
        public void CloseBalanceFinalCompare()
        {
            DataAccessLayer _dbManager = new DataAccessLayer();
            _dbManager.open();
            _dbManager.ExecuteCommand("CloseBalanceFinalCompare", null);
            _dbManager.close();
        }

        // Dispaly Monthly Profit & Lost Statement
        public DataTable MonthlyProfitAndLost(string ID, DateTime date1, DateTime date2, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName,string CostID)
        {
            // Builds the same ten parameters as Fill_finalCompare1, in the same array order,
            // including the settings-derived user and language, and returns the table from
            // MonthlyProfitAndLost.
            DataAccessLayer _dbManager = new DataAccessLayer();
            SqlParameter[] _param = new SqlParameter[10];
            _param[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            _param[0].Value = ID;
            _param[1] = new SqlParameter("@date1", SqlDbType.Date);
            _param[1].Value = date1;
            _param[2] = new SqlParameter("@Select_coust", SqlDbType.NVarChar, 50);
            _param[2].Value = Select_coust;
            _param[3] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            _param[3].Value = Settings.Default.User;
            _param[4] = new SqlParameter("@ManualPrice", SqlDbType.Bit);
            _param[4].Value = ManualPrice;
            _param[5] = new SqlParameter("@RdbAsmAcc", SqlDbType.Bit);
            _param[5].Value = RdbAsmAcc;
            _param[6] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _param[6].Value = Settings.Default.language;
            _param[7] = new SqlParameter("@CrnName", SqlDbType.NVarChar, 50);
            _param[7].Value = CrnName;
            _param[8] = new SqlParameter("@date2", SqlDbType.Date);
            _param[8].Value = date2;
            _param[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // The same CostID rule applies: "" becomes NULL, and any other non-null string is sent
            // unchanged.
            if (CostID != string.Empty) _param[9].Value = CostID; else _param[9].Value = System.DBNull.Value;
            _dbManager.open();
            DataTable dt = new DataTable();
            dt = _dbManager.SelectData("MonthlyProfitAndLost", _param);
            _dbManager.close();
            return dt;
        }
    }

}
