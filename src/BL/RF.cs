/*
 * Stored procedures for card-reader records, timing rows, device/project mapping and settings are
 * wrapped here. Each method creates its own DataAccessLayer, opens it, fills a SqlParameter array,
 * runs a procedure with the same name as the method, and closes it. Writes go through
 * ExecuteCommand and reads through SelectData, which hands a DataTable back to the caller. No
 * state is kept between calls, so the methods can be used in any order. String arguments are
 * converted to their declared SQL types when the command runs, and several methods send an empty
 * string as DBNull instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields; every method opens and closes its own DataAccessLayer, so an instance
    /// carries nothing from one call to the next.
    /// </summary>
    class RF
    {

        /// <summary>
        /// All four values are typed NVarChar(50), so the date and time parts reach the procedure
        /// exactly as the caller formatted them, with no parsing or type conversion on this side.
        /// </summary>
        public void insertRecFromRF(string CardID, string ActDateTime, string DateAct, string TimeAct)
        {
            DataAccessLayer DB = new DataAccessLayer();

            DB.open();

            SqlParameter[] param = new SqlParameter[4];

            param[0] = new SqlParameter("@CardID", SqlDbType.NVarChar, 50);
            param[0].Value = CardID;

            param[1] = new SqlParameter("@ActDateTime", SqlDbType.NVarChar, 50);
            param[1].Value = ActDateTime;

            

            param[2] = new SqlParameter("@DateAct", SqlDbType.NVarChar, 50);
            param[2].Value = DateAct;
            
            param[3] = new SqlParameter("@TimeAct", SqlDbType.NVarChar, 50);
            param[3].Value = TimeAct;

            

            DB.ExecuteCommand("insertRecFromRF", param);
            DB.close();
        }

        /// <summary>
        /// Unlike insertRecFromRF, ActDate, Time_In, Time_Out and WorkID are typed Date, Time and
        /// Int, so each string must convert to that type when the command runs; a value such as
        /// "abc" for WorkID fails at execution.
        /// </summary>
        public void insertRFTimming(string CardID, string DeviceID, string ActDate, string Time_In,string Time_Out, string WorkID)
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] param = new SqlParameter[6];

            param[0] = new SqlParameter("@CardID", SqlDbType.NVarChar, 50);
            param[0].Value = CardID;

            param[1] = new SqlParameter("@DeviceID", SqlDbType.NVarChar, 50);
            param[1].Value = DeviceID;

            param[2] = new SqlParameter("@ActDate", SqlDbType.Date);
            param[2].Value = ActDate;

            param[3] = new SqlParameter("@Time_In", SqlDbType.Time);
            // An empty Time_In becomes DBNull, so a row can be stored with only one of the two
            // times known; a null argument is not equal to string.Empty and is passed as it is.
            if (Time_In != string.Empty)
                param[3].Value = Time_In;
            else
                param[3].Value = DBNull.Value;

             param[4] = new SqlParameter("@Time_Out", SqlDbType.Time);
             // Same rule as Time_In: an empty Time_Out is stored as NULL rather than converted.
             if (Time_Out != string.Empty)
                 param[4].Value = Time_Out;
             else
                 param[4].Value = DBNull.Value;

              param[5] = new SqlParameter("@WorkID", SqlDbType.Int);
              param[5].Value = WorkID;

             

            DB.ExecuteCommand("insertRFTimming", param);
            DB.close();
        }



        /// <summary>
        /// Sends no parameters, so which rows are removed is decided entirely by the procedure.
        /// </summary>
        public void DeleteRfRecord()
        {

            DataAccessLayer DB = new DataAccessLayer();

            DB.open();
 
            DB.ExecuteCommand("DeleteRfRecord", null);
            DB.close();
        }

        /// <summary>
        /// Returns the table produced by SelectData for the parameterless procedure.
        /// </summary>
        public DataTable GetRFRecords()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("GetRFRecords", null);
            DB.close();
            return dt;
        }

        public void DeleteRFTimming()
        {
            DataAccessLayer DB = new DataAccessLayer();

            DB.open();

            DB.ExecuteCommand("DeleteRFTimming", null);

            DB.close();
        }




        public DataTable getDeviceIDAndProject()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("getDeviceIDAndProject", null);
            DB.close();
            return dt;
        }

        /// <summary>
        /// ID arrives as a string but is typed Int, so "12" is sent as 12 and a non-numeric value
        /// fails when the command runs.
        /// </summary>
        public void Update_DeviceIDAndPrj(string ID, string DeviceID, string Project)
        {
            DataAccessLayer DB = new DataAccessLayer();

            DB.open();

            SqlParameter[] param = new SqlParameter[3];

            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;

            param[1] = new SqlParameter("@DeviceID", SqlDbType.NVarChar, 50);
            param[1].Value = DeviceID;

            param[2] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            param[2].Value = Project;



            DB.ExecuteCommand("Update_DeviceIDAndPrj", param);
            DB.close();
        }

        public DataTable getRFseting()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("getRFseting", null);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Every one of the eleven settings is written in one call, so callers must pass all
        /// values, not only the ones that changed. The Money strings and the Time string are
        /// converted at execution, for example "1.5" as money 1.5 and "02:00" as a two-hour time.
        /// </summary>
        public void UpdateRFSeting(string morning, string evning, bool rounfHour, bool AddHolidayOverTime, string HolidayOvertTime, string OvertTime, string OverTimeAmt, bool chkOverTimeAmt, string DescHour, bool ChkDescHour, bool RoundNetTime)
        {
            DataAccessLayer DB = new DataAccessLayer();

            DB.open();

            SqlParameter[] param = new SqlParameter[11];

            param[0] = new SqlParameter("@morning", SqlDbType.Money);
            param[0].Value = morning;
            param[1] = new SqlParameter("@evning", SqlDbType.Money);
            param[1].Value = evning;
            param[2] = new SqlParameter("@rounfHour", SqlDbType.Bit);
            param[2].Value = rounfHour;
            param[3] = new SqlParameter("@AddHolidayOverTime", SqlDbType.Bit);
            param[3].Value = AddHolidayOverTime;
            param[4] = new SqlParameter("@HolidayOvertTime", SqlDbType.Money);
            param[4].Value = HolidayOvertTime;
            param[5] = new SqlParameter("@OvertTime", SqlDbType.Time);
            param[5].Value = OvertTime;

            param[6] = new SqlParameter("@OverTimeAmt", SqlDbType.Money);
            // Only OverTimeAmt and DescHour turn an empty string into DBNull; morning, evning,
            // HolidayOvertTime and OvertTime are sent as they are. The matching chkOverTimeAmt
            // flag is still sent when the amount is blank.
            if (OverTimeAmt != string.Empty)
                param[6].Value = OverTimeAmt;
            else
                param[6].Value = DBNull.Value;

            param[7] = new SqlParameter("@chkOverTimeAmt", SqlDbType.Bit);
            param[7].Value = chkOverTimeAmt;

            param[8] = new SqlParameter("@DescHour", SqlDbType.Money);
            // An empty DescHour is stored as NULL while ChkDescHour is still sent alongside it.
            if (DescHour != string.Empty)
                param[8].Value = DescHour;
            else
                param[8].Value = DBNull.Value;

            param[9] = new SqlParameter("@ChkDescHour", SqlDbType.Bit);
            param[9].Value = ChkDescHour;

            param[10] = new SqlParameter("@RoundNetTime", SqlDbType.Bit);
            param[10].Value = RoundNetTime;


            DB.ExecuteCommand("UpdateRFSeting", param);

            DB.close();
        }

        /// <summary>
        /// Month, AccID and AccBarcode become DBNull when empty, while the three dates and the
        /// chkDay and chkDate flags are set on every call. Which filter actually applies is left to
        /// the procedure. The parameters are built before open, so the connection is held only
        /// while the query runs.
        /// </summary>
        public DataTable getRFTimming(string Month, DateTime date, DateTime Date1, DateTime Date2,bool chkDay,bool chkDate,string AccID,string AccBarcode)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[8];


            param[0] = new SqlParameter("@Month", SqlDbType.Int);
            // Month is a string sent as Int: "7" is sent as 7, and "" is sent as NULL.
            if (Month != string.Empty)
                param[0].Value = Month;
            else
                param[0].Value = DBNull.Value;

            param[1] = new SqlParameter("@date", SqlDbType.Date);
            param[1].Value = date;

            param[2] = new SqlParameter("@Date1", SqlDbType.Date);
            param[2].Value = Date1;

            param[3] = new SqlParameter("@Date2", SqlDbType.Date);
            param[3].Value = Date2;

            param[4] = new SqlParameter("@chkDay", SqlDbType.Bit);
            param[4].Value = chkDay;

            param[5] = new SqlParameter("@chkDate", SqlDbType.Bit);
            param[5].Value = chkDate;

            param[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                param[6].Value = AccID;
            else
                param[6].Value = DBNull.Value;

            param[7] = new SqlParameter("@AccBarcode", SqlDbType.NVarChar, 50);
            if (AccBarcode != string.Empty)
                param[7].Value = AccBarcode;
            else
                param[7].Value = DBNull.Value;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("getRFTimming", param);
            DB.close();
            
            return dt;
        }


        /// <summary>
        /// Builds the same eight filters in the same way as getRFTimming and differs only in the
        /// procedure it calls, so any change to the filter set has to be made in both methods.
        /// </summary>
        public DataTable getRFTimmingToInsertToCard(string Month, DateTime date, DateTime Date1, DateTime Date2, bool chkDay, bool chkDate, string AccID, string AccBarcode)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[8];


            param[0] = new SqlParameter("@Month", SqlDbType.Int);
            if (Month != string.Empty)
                param[0].Value = Month;
            else
                param[0].Value = DBNull.Value;

            param[1] = new SqlParameter("@date", SqlDbType.Date);
            param[1].Value = date;

            param[2] = new SqlParameter("@Date1", SqlDbType.Date);
            param[2].Value = Date1;

            param[3] = new SqlParameter("@Date2", SqlDbType.Date);
            param[3].Value = Date2;

            param[4] = new SqlParameter("@chkDay", SqlDbType.Bit);
            param[4].Value = chkDay;

            param[5] = new SqlParameter("@chkDate", SqlDbType.Bit);
            param[5].Value = chkDate;

            param[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                param[6].Value = AccID;
            else
                param[6].Value = DBNull.Value;

            param[7] = new SqlParameter("@AccBarcode", SqlDbType.NVarChar, 50);
            if (AccBarcode != string.Empty)
                param[7].Value = AccBarcode;
            else
                param[7].Value = DBNull.Value;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("getRFTimmingToInsertToCard", param);
            DB.close();

            return dt;
        }



        /// <summary>
        /// Passes card, date and Time_In together with the Checked bit. Unlike insertRFTimming, an
        /// empty Time_In is not turned into DBNull here and must convert to a Time value.
        /// </summary>
        public void updateRFTimmingCheckes(string CardID, DateTime ActDate, string Time_In, bool Checked)
        {
            DataAccessLayer DB = new DataAccessLayer();

            DB.open();

            SqlParameter[] param = new SqlParameter[4];

            param[0] = new SqlParameter("@CardID", SqlDbType.NVarChar, 50);
            param[0].Value = CardID;

            param[1] = new SqlParameter("@ActDate", SqlDbType.Date);
            param[1].Value = ActDate;

            param[2] = new SqlParameter("@Time_In", SqlDbType.Time);
            param[2].Value = Time_In;

            param[3] = new SqlParameter("@Checked", SqlDbType.Bit);
            param[3].Value = Checked;


            DB.ExecuteCommand("updateRFTimmingCheckes", param);

            DB.close();
        }




    }
}
