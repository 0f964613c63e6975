/*
 * Wraps the coupon features as stored-procedure calls. Each public method turns its arguments into
 * a fixed SqlParameter array, opens its own DataAccessLayer, runs the procedure whose name matches
 * the method, and closes it. Writes go through ExecuteCommand and return nothing; reads go through
 * SelectData and hand its DataTable straight back. The class holds no fields, so the only state
 * shared between calls is the application settings, read for the current user name and the
 * language. Blank optional filters and unchecked date ranges are sent as database NULL rather than
 * as empty values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.Properties;

namespace ALTENIX.PL.CoponFolder
{
    /// <summary>
    /// Has no fields. Each method creates and closes its own DataAccessLayer, so any method can be
    /// called on any instance in any order.
    /// </summary>
    class CoponCls
    {
        #region AddCoponSale
        /// <summary>
        /// Sends one coupon sale with its range, book, remarks, price and product, plus the current
        /// user's ID, to the AddCoponSale procedure. SalesID, SalesNo and the range bounds arrive
        /// as strings but are typed Int. ADO.NET converts them when the command runs: "12" becomes
        /// 12, while "" or "abc" fails at execution rather than here.
        /// </summary>
        public void AddCoponSale(string SalesID, string SalesNo, string Doc, DateTime CoponDate, string AccID, string CoponRangeStart, string CoponRangeEnd
            , string SalesBook, string CoponRemarks, string Price, string PrdID, string PrdName)
        {
            // Gen is used here only to look up the current user's ID for @UserID.
            Gen user = new Gen();
            // The connection is opened before the parameters are built, so the user lookup below
            // runs while it is already open.
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[13];
            param[0] = new SqlParameter("@SalesID", SqlDbType.Int); param[0].Value = SalesID;
            param[1] = new SqlParameter("@SalesNo", SqlDbType.Int); param[1].Value = SalesNo;
            param[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); param[2].Value = Doc;
            param[3] = new SqlParameter("@CoponDate", SqlDbType.Date); param[3].Value = CoponDate;
            param[4] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); param[4].Value = AccID;
            param[5] = new SqlParameter("@CoponRangeStart", SqlDbType.Int); param[5].Value = CoponRangeStart;
            param[6] = new SqlParameter("@CoponRangeEnd", SqlDbType.Int); param[6].Value = CoponRangeEnd;
            param[7] = new SqlParameter("@SalesBook", SqlDbType.NVarChar, 50); param[7].Value = SalesBook;
            // @UserID is column index 2 of the first row that chech_admin_user returns for the
            // saved user name. If that lookup returns no rows, Rows[0] throws and the procedure is
            // never called. The value is passed as text and converted to Int at execution.
            param[8] = new SqlParameter("@UserID", SqlDbType.Int); param[8].Value = user.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            param[9] = new SqlParameter("@CoponRemarks", SqlDbType.NVarChar, 100); param[9].Value = CoponRemarks;
            // Only an exactly empty Price becomes NULL. A value such as "15.5" is sent and
            // converted to Money, while a string of spaces is passed as it is.
            param[10] = new SqlParameter("@Price", SqlDbType.Money); if (Price != string.Empty) param[10].Value = Price;
            else param[10].Value = DBNull.Value;
            param[11] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50); param[11].Value = PrdID;
            param[12] = new SqlParameter("@PrdName", SqlDbType.NVarChar, 100); param[12].Value = PrdName;
            // Runs the procedure once with all thirteen slots filled; nothing is returned to the
            // caller.
            DAL.ExecuteCommand("AddCoponSale", param); DAL.close();
        }
        #endregion
        #region chkCoponSale
        /// <summary>
        /// Sends a coupon range and a product name to chkCoponSale and returns the rows it finds.
        /// Unlike the write methods, it opens the connection only after the parameters are built.
        /// The bounds are strings typed Int, so "100" and "199" are converted when the command
        /// runs.
        /// </summary>
        public DataTable chkCoponSale(string CoponRangeStart, string CoponRangeEnd, string PrdName)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@CoponRangeStart", SqlDbType.Int); param[0].Value = CoponRangeStart;
            param[1] = new SqlParameter("@CoponRangeEnd", SqlDbType.Int); param[1].Value = CoponRangeEnd;
            param[2] = new SqlParameter("@PrdName", SqlDbType.NVarChar, 100); param[2].Value = PrdName;
            // The empty DataTable created here is replaced by the table SelectData returns.
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("chkCoponSale", param); DAL.close(); return dt;
        }
        #endregion
        #region getCoponToDelevery
        /// <summary>
        /// Looks up a single coupon number together with the current language and returns the
        /// procedure's rows unchanged.
        /// </summary>
        public DataTable getCoponToDelevery(string CoponNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100); param[0].Value = CoponNo;
            // @Lang is read from the saved setting on every call, so a changed language takes
            // effect on the next call without any reset.
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50); param[1].Value = Settings.Default.language;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponToDelevery", param); DAL.close(); return dt;
        }
        #endregion
        #region getCoponToBrowsList
        /// <summary>
        /// Same parameters and flow as getCoponToDelevery; only the procedure name differs.
        /// </summary>
        public DataTable getCoponToBrowsList(string CoponNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100); param[0].Value = CoponNo;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50); param[1].Value = Settings.Default.language;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponToBrowsList", param); DAL.close(); return dt;
        }
        #endregion
        #region EXEcuteCopon
        /// <summary>
        /// Sends a coupon execution to EXEcuteCopon: account, coupon number, the current user,
        /// remarks, product, price, a second coupon number, document, product name and balance. As
        /// in AddCoponSale, an empty Price becomes NULL and the user ID comes from the settings
        /// lookup.
        /// </summary>
        public void EXEcuteCopon(string AccID, string CoponNo, string CoponRemarks, string PrdID, string Price, string RealCoponNo,
            string CoponDoc, string PrdName, string CoponBalance)
        {
            Gen user = new Gen();
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[10];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); param[0].Value = AccID;
            param[1] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100); param[1].Value = CoponNo;
            // Same lookup as in AddCoponSale. An empty result throws here, after the connection
            // was opened and before the procedure runs.
            param[2] = new SqlParameter("@UserID", SqlDbType.Int); param[2].Value = user.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString();
            param[3] = new SqlParameter("@CoponRemarks", SqlDbType.NVarChar, 100); param[3].Value = CoponRemarks;
            param[4] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50); param[4].Value = PrdID;
            param[5] = new SqlParameter("@Price", SqlDbType.Money); if (Price != string.Empty) param[5].Value = Price;
            else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@RealCoponNo", SqlDbType.NVarChar, 100); param[6].Value = RealCoponNo;
            param[7] = new SqlParameter("@CoponDoc", SqlDbType.NVarChar, 100); param[7].Value = CoponDoc;
            param[8] = new SqlParameter("@PrdName", SqlDbType.NVarChar, 100); param[8].Value = PrdName;
            // CoponBalance is typed NVarChar(50), so it goes through as text with no numeric
            // conversion.
            param[9] = new SqlParameter("@CoponBalance", SqlDbType.NVarChar, 50); param[9].Value = CoponBalance;
            DAL.ExecuteCommand("EXEcuteCopon", param); DAL.close();
        }
        #endregion
        #region CoponStatement
        public DataTable CoponStatement(string AccID, DateTime date1, DateTime date2, string month, bool Executed, bool UnExecuted
        , bool ChkDate, bool chksel, string Remarks, bool WB, string PrdID, string CoponNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[11];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;
            // Both dates depend on the single ChkDate flag, so one bound can never be sent without
            // the other.
            param[1] = new SqlParameter("@date1", SqlDbType.Date); if (ChkDate) param[1].Value = date1;
            else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.Date); if (ChkDate) param[2].Value = date2;
            else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[3].Value = month; else param[3].Value = DBNull.Value;
            // When chksel is true, the Executed and UnExecuted arguments are ignored and false is
            // sent for both.
            param[4] = new SqlParameter("@Executed", SqlDbType.Bit); if (!chksel) param[4].Value = Executed;
            else param[4].Value = false;
            param[5] = new SqlParameter("@UnExecuted", SqlDbType.Bit); if (!chksel) param[5].Value = UnExecuted;
            else param[5].Value = false;
            param[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            if (Remarks != string.Empty) param[6].Value = Remarks; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@WB", SqlDbType.Bit); param[7].Value = WB;
            param[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty) param[8].Value = PrdID; else param[8].Value = DBNull.Value;
            param[9] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100);
            if (CoponNo != string.Empty) param[9].Value = CoponNo; else param[9].Value = DBNull.Value;
            // @Lang takes the last slot here. CoponTrialBalance puts it at index 9 instead.
            param[10] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50); param[10].Value = Settings.Default.language;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("CoponStatement", param); DAL.close(); return dt;
        }
        #endregion
        #region CoponTrialBalance
        /// <summary>
        /// Applies the same filter rules as CoponStatement but takes no coupon number. Instead it
        /// adds IgColsedBalance, which is passed through unchanged at the last index.
        /// </summary>
        public DataTable CoponTrialBalance(string AccID, DateTime date1, DateTime date2, string month, bool Executed, bool UnExecuted
        , bool ChkDate, bool chksel, string Remarks, bool WB, string PrdID, bool IgColsedBalance)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[11];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@date1", SqlDbType.Date); if (ChkDate) param[1].Value = date1;
            else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.Date); if (ChkDate) param[2].Value = date2;
            else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[3].Value = month; else param[3].Value = DBNull.Value;
            // Same chksel override as in CoponStatement, written on one line per flag.
            param[4] = new SqlParameter("@Executed", SqlDbType.Bit); if (!chksel) param[4].Value = Executed; else param[4].Value = false;
            param[5] = new SqlParameter("@UnExecuted", SqlDbType.Bit); if (!chksel) param[5].Value = UnExecuted; else param[5].Value = false;
            param[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            if (Remarks != string.Empty) param[6].Value = Remarks; else param[6].Value = DBNull.Value;
            param[7] = new SqlParameter("@WB", SqlDbType.Bit); param[7].Value = WB;
            param[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty) param[8].Value = PrdID; else param[8].Value = DBNull.Value;
            param[9] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50); param[9].Value = Settings.Default.language;
            param[10] = new SqlParameter("@IgColsedBalance", SqlDbType.Bit); param[10].Value = IgColsedBalance;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("CoponTrialBalance", param); DAL.close(); return dt;
        }
        #endregion
        #region DeleteCopon
        /// <summary>
        /// Removes a coupon by number and document through DeleteCopon. Unlike the other writes
        /// that create a Gen, it sends no user ID.
        /// </summary>
        public void DeleteCopon(string CoponNo, string CoponDoc)
        {
            Gen user = new Gen();
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100); param[0].Value = CoponNo;
            param[1] = new SqlParameter("@CoponDoc", SqlDbType.NVarChar, 100); param[1].Value = CoponDoc;
            DAL.ExecuteCommand("DeleteCopon", param); DAL.close();
        }
        #endregion
        #region getPrdCopon
        /// <summary>
        /// Sends five optional names and five flags to getPrdCopon. Empty names become NULL, and
        /// the flags are passed as given.
        /// </summary>
        public DataTable getPrdCopon(string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4
            , string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[10];
            // Filling starts at index 1 because index 0 is taken by @Tab5Sel further down.
            param[1] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50); if (Tab1Name1 != string.Empty)
                param[1].Value = Tab1Name1; else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50); if (Tab1Name2 != string.Empty)
                param[2].Value = Tab1Name2; else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50); if (Tab1Name3 != string.Empty)
                param[3].Value = Tab1Name3; else param[3].Value = DBNull.Value;
            param[4] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50); if (Tab1Name4 != string.Empty)
                param[4].Value = Tab1Name4; else param[4].Value = DBNull.Value;
            param[5] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50); if (Tab1Name5 != string.Empty)
                param[5].Value = Tab1Name5; else param[5].Value = DBNull.Value;
            param[6] = new SqlParameter("@Tab1Sel", SqlDbType.Bit); param[6].Value = Tab1Sel;
            param[7] = new SqlParameter("@Tab2Sel", SqlDbType.Bit); param[7].Value = Tab2Sel;
            param[8] = new SqlParameter("@Tab3Sel", SqlDbType.Bit); param[8].Value = Tab3Sel;
            param[9] = new SqlParameter("@Tab4Sel", SqlDbType.Bit); param[9].Value = Tab4Sel;
            // Index 0 is filled last, so all ten slots are set before the call and the array holds
            // no null entries.
            param[0] = new SqlParameter("@Tab5Sel", SqlDbType.Bit); param[0].Value = Tab5Sel;


            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getPrdCopon", param); DAL.close(); return dt;
        }
        #endregion
        #region getCoponIsCopon
        /// <summary>
        /// Looks up a single product code, with no language parameter, and returns the rows as they
        /// come.
        /// </summary>
        public DataTable getCoponIsCopon(string ProductCode)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50); param[0].Value = ProductCode;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponIsCopon", param); DAL.close(); return dt;
        }
        #endregion
        #region DeleteCoponUpdate
        /// <summary>
        /// Sends a sale ID, typed Int and converted from the string at execution, to
        /// DeleteCoponUpdate.
        /// </summary>
        public void DeleteCoponUpdate(string SalesID)
        {
            Gen user = new Gen();
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@SalesID", SqlDbType.Int); param[0].Value = SalesID;
            DAL.ExecuteCommand("DeleteCoponUpdate", param); DAL.close();
        }
        #endregion
        #region getCoponSetting
        public DataTable getCoponSetting()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@lang", SqlDbType.NVarChar, 50); param[0].Value = Settings.Default.language;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponSetting", param); DAL.close(); return dt;
        }
        #endregion
        #region updateCoponSetting
        /// <summary>
        /// Saves two flags and two account IDs as given. Unlike the report filters, empty account
        /// strings are sent as empty text, not NULL.
        /// </summary>
        public void updateCoponSetting(bool ChkGenJor, string AccID, string AccID1, bool PrintCopon)
        {
            Gen user = new Gen();
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@ChkGenJor", SqlDbType.Bit); param[0].Value = ChkGenJor;
            param[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); param[1].Value = AccID;
            param[2] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50); param[2].Value = AccID1;
            param[3] = new SqlParameter("@PrintCopon", SqlDbType.Bit); param[3].Value = PrintCopon;
            DAL.ExecuteCommand("updateCoponSetting", param); DAL.close();
        }
        #endregion
        #region add_Copon_Journal
        /// <summary>
        /// Writes one journal line through add_Copon_Journal. Debit and Credit are doubles typed
        /// Money. Only an empty AccID becomes NULL; an empty OtherAccID is sent as an empty string.
        /// </summary>
        public void add_Copon_Journal(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate
            , string OtherAccID, string OP)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[8];
            // No size is given for @AccID here, unlike the other account parameters, which are
            // fixed at 50.
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@Debit", SqlDbType.Money); param[1].Value = Debit;
            param[2] = new SqlParameter("@Credit", SqlDbType.Money); param[2].Value = Credit;
            param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200); param[3].Value = Deteles;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); param[4].Value = Doc;
            param[5] = new SqlParameter("@AccDate", SqlDbType.Date); param[5].Value = AccDate;
            param[6] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50); param[6].Value = OtherAccID;
            // OP arrives as a string but is typed Money, so "1" is converted to 1 at execution and
            // non-numeric text fails then.
            param[7] = new SqlParameter("@OP", SqlDbType.Money); param[7].Value = OP;
            DAL.ExecuteCommand("add_Copon_Journal", param); DAL.close();
        }
        #endregion
        #region delete_ent_for_update
        /// <summary>
        /// Sends only a document identifier to delete_ent_for_update.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); param[0].Value = Doc;
            DAL.ExecuteCommand("delete_ent_for_update", param); DAL.close();
        }
        #endregion
        #region post_ent_deteles
        /// <summary>
        /// Sends a document and a post value, both as text, to post_ent_deteles.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer DAL = new DataAccessLayer(); DAL.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50); param[1].Value = post;
            DAL.ExecuteCommand("post_ent_deteles", param); DAL.close();
        }
        #endregion
        #region getCoponToCancel
        /// <summary>
        /// Builds five filters for getCoponToCancel. AccID, month and PDRID become NULL when empty,
        /// and ChkDate false sends both dates as NULL. There are no status flags and no language
        /// parameter.
        /// </summary>
        public DataTable getCoponToCancel(string AccID, DateTime date1, DateTime date2, string month, bool ChkDate, string PDRID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[5];
            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;
            param[1] = new SqlParameter("@date1", SqlDbType.Date); if (ChkDate) param[1].Value = date1;
            else param[1].Value = DBNull.Value;
            param[2] = new SqlParameter("@date2", SqlDbType.Date); if (ChkDate) param[2].Value = date2;
            else param[2].Value = DBNull.Value;
            param[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) param[3].Value = month; else param[3].Value = DBNull.Value;
            param[4] = new SqlParameter("@PDRID", SqlDbType.NVarChar, 50);
            if (PDRID != string.Empty) param[4].Value = PDRID; else param[4].Value = DBNull.Value;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponToCancel", param); DAL.close(); return dt;
        }
        #endregion
        #region MultiCoponDelete
        /// <summary>
        /// Sends one coupon number to MultiCoponDelete. That number is the only value passed.
        /// </summary>
        public void MultiCoponDelete(string CoponNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@CoponNo", SqlDbType.NVarChar, 100); param[0].Value = CoponNo;
            DAL.ExecuteCommand("MultiCoponDelete", param); DAL.close();
        }
        #endregion
        #region getCoponToBrows
        /// <summary>
        /// Looks up rows by coupon document, unlike getCoponToBrowsList, which takes a coupon
        /// number and the language.
        /// </summary>
        public DataTable getCoponToBrows(string CoponDoc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@CoponDoc", SqlDbType.NVarChar, 100); param[0].Value = CoponDoc;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("getCoponToBrows", param); DAL.close(); return dt;
        }
        #endregion
        #region ChkCoponIsDeleverd
        /// <summary>
        /// Sends a document to ChkCoponIsDeleverd and returns the resulting table without
        /// inspecting it.
        /// </summary>
        public DataTable ChkCoponIsDeleverd(string Doc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); param[0].Value = Doc;
            DAL.open(); DataTable dt = new DataTable();
            dt = DAL.SelectData("ChkCoponIsDeleverd", param); DAL.close(); return dt;
        }
        #endregion
    }
}
