/*
 * Wraps named database commands for payroll and attendance, one method per command. Each method
 * builds an array of SqlParameter values from its arguments and opens a new DataAccessLayer. It
 * then passes the command name and array to SelectData, which returns a DataTable for reads, or to
 * ExecuteCommand for writes, and closes the layer afterwards. No connection is kept between calls;
 * the only shared member is the gen field, which several queries use to read a year. Optional text
 * arguments become DBNull when empty, and some values come from a form or from application
 * settings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Callers create an instance and may call its methods in any order. Each call is
    /// self-contained and keeps one internal order: parameters, open, command, close.
    /// </summary>
    class Salary
    {
        /// <summary>
        /// Sends no parameters (a null array). The empty DataTable created first is replaced by the
        /// table SelectData returns, so callers only ever see the command's own result.
        /// </summary>
        public DataTable get_last_Salary_ID()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_last_Salary_ID", null);
            ds.close();
            return d;
        }

        /// <summary>
        /// Same read-only shape as get_last_Salary_ID, but for the list of work types.
        /// </summary>
        public DataTable getWorkType()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("getWorkType", null);
            ds.close();
            return d;
        }
        /// <summary>
        /// Both values arrive as strings. ID is bound to an Int parameter, so its text is converted
        /// only when ExecuteCommand runs. A non-numeric ID therefore fails at that point, after
        /// open has already been called.
        /// </summary>
        public void UpdateWorkingType(string ID, string workType)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;
            prams[1] = new SqlParameter("@workType", SqlDbType.NVarChar, 50);
            prams[1].Value = workType;

            ds.ExecuteCommand("UpdateWorkingType", prams);
            ds.close();
        }
        /// <summary>
        /// Returns the table from get_last_Salary_no with no parameters, in the same way as
        /// get_last_Salary_ID.
        /// </summary>
        public DataTable get_last_Salary_no()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_last_Salary_no", null);
            ds.close();
            return d;
        }
        public DataTable get_last_Salary_deteles(string Doc)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            prams[0].Value = Doc;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_last_Salary_deteles", prams);
            ds.close();
            return d;
        }
        /// <summary>
        /// Adds a salary header for ID together with the user name from
        /// Properties.Settings.Default.User. That setting is read at the moment of the call, so
        /// whatever it holds then is what gets sent.
        /// </summary>
        public void Add_Salary_no(string ID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;
            prams[1] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            prams[1].Value = Properties.Settings.Default.User;
            ds.ExecuteCommand("Add_Salary_no", prams);
            ds.close();
        }


        /// <summary>
        /// Sends only the integer ID. This method and Delete_Salary differ only in the command name
        /// passed, so what each one removes is decided by the database command, not here.
        /// </summary>
        public void Delete_Salary_update(string ID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;

            ds.ExecuteCommand("Delete_Salary_update", prams);
            ds.close();
        }
        /// <summary>
        /// ID is text bound to an Int parameter, converted when the command executes.
        /// </summary>
        public void Delete_Salary(string ID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;

            ds.ExecuteCommand("Delete_Salary", prams);
            ds.close();
        }
      
        /// <summary>
        /// SalaryDate is bound as Date, so only its date part fits the database type. Remarks is
        /// declared with size 100, twice the 50 used for the other text parameters in this class.
        /// </summary>
        public void update_Salary_no(string ID, DateTime SalaryDate, string Remarks)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[3];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;
            prams[1] = new SqlParameter("@SalaryDate", SqlDbType.Date);
            prams[1].Value = SalaryDate;
            prams[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            prams[2].Value = Remarks;

            ds.ExecuteCommand("update_Salary_no", prams);
            ds.close();
        }
        /// <summary>
        /// Inserts one detail row of a salary sheet. Morning, Evening, OverTime, Actions,
        /// DescountType, DescountHoure and OverTimeAmt are optional and go out as DBNull when
        /// exactly string.Empty. SalaryID, AccID, Project, SalaryDate and WorkType are always sent
        /// as given. For example, Morning "" and Evening "4" send NULL and "4".
        /// </summary>
        public void Add_Salary_deteles(string SalaryID, string AccID, string Morning, string Evening, string OverTime,
            string Project, string SalaryDate, string Actions, string DescountType, string DescountHoure,
            string WorkType, string OverTimeAmt)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[12];
            prams[0] = new SqlParameter("@SalaryID", SqlDbType.Int);
            // SalaryID is text for an Int parameter, and SalaryDate further down is text for a
            // Date parameter. Both are converted only when ExecuteCommand runs, so a malformed
            // value fails there.
            prams[0].Value = SalaryID;
            prams[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[1].Value = AccID;
            prams[2] = new SqlParameter("@Morning", SqlDbType.NVarChar, 50);
            // The comparison is with string.Empty only. A null argument is not equal to it, so
            // null is assigned as null rather than DBNull; the same holds for every such check in
            // this class.
            if (Morning != string.Empty)
                prams[2].Value = Morning;
            else prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@Evening", SqlDbType.NVarChar, 50);
            if (Evening != string.Empty)
                prams[3].Value = Evening;
            else prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@OverTime", SqlDbType.NVarChar, 50);
            if (OverTime != string.Empty)
                prams[4].Value = OverTime;
            else prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            prams[5].Value = Project;
            prams[6] = new SqlParameter("@SalaryDate", SqlDbType.Date);
            prams[6].Value = SalaryDate;
            prams[7] = new SqlParameter("@Actions", SqlDbType.NVarChar, 50);
            if (Actions != string.Empty)
                prams[7].Value = Actions;
            else prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@DescountType", SqlDbType.NVarChar, 50);
            if (DescountType != string.Empty)
                prams[8].Value = DescountType;
            else prams[8].Value = DBNull.Value;
            prams[9] = new SqlParameter("@DescountHoure", SqlDbType.NVarChar, 50);
            if (DescountHoure != string.Empty)
                prams[9].Value = DescountHoure;
            else prams[9].Value = DBNull.Value;
            prams[10] = new SqlParameter("@WorkType", SqlDbType.NVarChar, 50);
            prams[10].Value = WorkType;
            // OverTimeAmt is a Money parameter fed from text. Empty text cannot convert to money,
            // so the empty case must become DBNull here.
            prams[11] = new SqlParameter("@OverTimeAmt", SqlDbType.Money);
            if (OverTimeAmt != string.Empty)
                prams[11].Value = OverTimeAmt;
            else prams[11].Value = DBNull.Value;

            ds.ExecuteCommand("Add_Salary_deteles", prams);
            ds.close();
        }

        /// <summary>
        /// Builds every parameter before opening the connection, including the year read through
        /// gen, so a failure while reading that year happens before open is called. Empty mont,
        /// AccID or Prj become DBNull instead of empty text. The two flags are always sent as bits.
        /// </summary>
        public DataTable TimeShift(string mont, string AccID, string Prj,bool WithOutOverTime,bool WithOutPrj)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[6];
            prams[0] = new SqlParameter("@mont", SqlDbType.Int);
            if (mont != string.Empty)
                prams[0].Value = mont;
            else prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                prams[1].Value = AccID;
            else prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                prams[2].Value = Prj;
            else prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@d", SqlDbType.NVarChar, 50);
            // The year comes from the second column of the first row returned by
            // gen.get_co_name(). That cell is turned into text, parsed with DateTime.Parse in the
            // current culture, and only its Year is kept and sent as text. If the cell parses to a
            // date in year Y, @d is the text of Y whatever the month and day. An empty table or an
            // unparsable cell throws here.
            prams[3].Value = DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year.ToString();
            prams[4] = new SqlParameter("@WithOutOverTime", SqlDbType.Bit);
            prams[4].Value = WithOutOverTime;
            prams[5] = new SqlParameter("@WithOutPrj", SqlDbType.Bit);
            prams[5].Value = WithOutPrj;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("TimeShift", prams);
            ds.close();
            return d;
        }

        /// <summary>
        /// AccID is sent as given, without the empty-to-DBNull step used by the filter queries. An
        /// empty string therefore reaches the command as empty text.
        /// </summary>
        public DataTable get_em_list(string AccID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[0].Value = AccID;


            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_em_list", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// Same shape as get_em_list: one AccID sent as text, and the command's table returned
        /// unchanged.
        /// </summary>
        public DataTable get_emp_salarPay_Balance(string AccID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[0].Value = AccID;


            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_emp_salarPay_Balance", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// AccID is sent as given and the three flags always as bits. Which rows each flag selects
        /// is decided by the command.
        /// </summary>
        public DataTable get_emp_salarPay_list(string AccID, bool Debit, bool Credit,bool NotClosed)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[4];
            prams[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[0].Value = AccID;
            prams[1] = new SqlParameter("@Debit", SqlDbType.Bit);
            prams[1].Value =Debit ;
            prams[2] = new SqlParameter("@Credit", SqlDbType.Bit);
            prams[2].Value = Credit;
            prams[3] = new SqlParameter("@NotClosed", SqlDbType.Bit);
            prams[3].Value =NotClosed;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_emp_salarPay_list", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// Reads the salary settings that UpdateSalarySetting writes. It takes no parameters.
        /// </summary>
        public DataTable get_salarySetting()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_salarySetting", null);
            ds.close();
            return d;
        }

        /// <summary>
        /// Writes all salary settings in one call. Counts and rates arrive as text and are bound to
        /// Decimal, Money and Int parameters with no empty check. Every text argument must
        /// therefore hold a number the database type accepts, or the command fails when it runs.
        /// The four bools go out as bits.
        /// </summary>
        public void UpdateSalarySetting(string MonthCount, string DayCount, string HourDay
            , string BasicOverTime, string HolidayOverTime, string HolidayBasicTime, string Holiday,
            bool IsSanctions, bool ManualCalHolDay, bool DayDalary, bool chkRoundAmt)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[11];
            prams[0] = new SqlParameter("@MonthCount", SqlDbType.Decimal);
            prams[0].Value = MonthCount;
            prams[1] = new SqlParameter("@DayCount", SqlDbType.Decimal);
            prams[1].Value = DayCount;
            prams[2] = new SqlParameter("@HourDay", SqlDbType.Decimal);
            prams[2].Value = HourDay;
            prams[3] = new SqlParameter("@BasicOverTime", SqlDbType.Money);
            prams[3].Value = BasicOverTime;
            prams[4] = new SqlParameter("@HolidayOverTime", SqlDbType.Money);
            prams[4].Value = HolidayOverTime;
            prams[5] = new SqlParameter("@HolidayBasicTime", SqlDbType.Money);
            prams[5].Value = HolidayBasicTime;
            prams[6] = new SqlParameter("@Holiday", SqlDbType.Int);
            prams[6].Value = Holiday;
            prams[7] = new SqlParameter("@IsSanctions", SqlDbType.Bit);
            prams[7].Value = IsSanctions;
            prams[8] = new SqlParameter("@ManualCalHolDay", SqlDbType.Bit);
            prams[8].Value = ManualCalHolDay;
            prams[9] = new SqlParameter("@DayDalary", SqlDbType.Bit);
            prams[9].Value = DayDalary;
            prams[10] = new SqlParameter("@chkRoundAmt", SqlDbType.Bit);
            prams[10].Value = chkRoundAmt;

            ds.ExecuteCommand("UpdateSalarySetting", prams);
            ds.close();
        }
        /// <summary>
        /// Parameterless read. It is paired with updateSalaryDescount, which changes rows of the
        /// same name by ID.
        /// </summary>
        public DataTable getSalaryDescount()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("getSalaryDescount", null);
            ds.close();
            return d;
        }
        /// <summary>
        /// Parameterless read, paired with UpdateDayStateShortCut.
        /// </summary>
        public DataTable getDayStateShortCut()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("getDayStateShortCut", null);
            ds.close();
            return d;
        }
        /// <summary>
        /// Only HourDescount is optional: empty becomes DBNull. ID and DescountType are always sent
        /// as given.
        /// </summary>
        public void updateSalaryDescount(string ID,string DescountType,string HourDescount)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[3];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;
            prams[1] = new SqlParameter("@DescountType", SqlDbType.NVarChar, 50);
            prams[1].Value = DescountType;
            prams[2] = new SqlParameter("@HourDescount", SqlDbType.NVarChar, 50);
            if (HourDescount != string.Empty)
                prams[2].Value = HourDescount;
            else prams[2].Value = DBNull.Value;

            ds.ExecuteCommand("updateSalaryDescount", prams);
            ds.close();
        }

        /// <summary>
        /// ID is text converted to Int at execution; StateShortCut is sent as given, empty or not.
        /// </summary>
        public void UpdateDayStateShortCut(string ID,string StateShortCut)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter("@ID", SqlDbType.Int);
            prams[0].Value = ID;
            prams[1] = new SqlParameter("@StateShortCut", SqlDbType.NVarChar, 50);
            prams[1].Value = StateShortCut;

            ds.ExecuteCommand("UpdateDayStateShortCut", prams);
            ds.close();
        }
        /// <summary>
        /// Parameterless read of the discount types, returned unchanged.
        /// </summary>
        public DataTable getSalaryDescount_type()
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("getSalaryDescount_type", null);
            ds.close();
            return d;
        }
        public DataTable Day_salary_count(string mont, string AccID,bool WithOutOverTime)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[5];
            prams[0] = new SqlParameter("@mont", SqlDbType.Int);
            if (mont != string.Empty)
                prams[0].Value = mont;
            else prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                prams[1].Value = AccID;
            else prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@d", SqlDbType.NVarChar, 50);
            prams[2].Value = DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year.ToString();
            prams[3] = new SqlParameter("@d1", SqlDbType.NVarChar, 50);
            prams[3].Value = DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year.ToString();
            prams[4] = new SqlParameter("@WithOutOverTime", SqlDbType.Bit);
            prams[4].Value = WithOutOverTime;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("Day_salary_count", prams);
            ds.close();
            return d;

        }
        public DataTable ProjectAndSalary(string mont, string project)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[3];
            prams[0] = new SqlParameter("@mont", SqlDbType.Int);
            if (mont != string.Empty)
                prams[0].Value = mont;
            else prams[0].Value = DBNull.Value;

            prams[1] = new SqlParameter("@project", SqlDbType.NVarChar, 50);
            if (project != string.Empty)
                prams[1].Value = project;
            else prams[1].Value = DBNull.Value;

            prams[2] = new SqlParameter("@d", SqlDbType.NVarChar, 50);
            prams[2].Value = DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year.ToString();

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("ProjectAndSalary", prams);
            ds.close();
            return d;

        }

        /// <summary>
        /// Filters by month and account only and, unlike the other month queries, sends no year
        /// parameter. Empty values become DBNull.
        /// </summary>
        public DataTable getEmp_toNovigateTime(string mont, string AccID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter("@mont", SqlDbType.Int);
            if (mont != string.Empty)
                prams[0].Value = mont;
            else prams[0].Value = DBNull.Value;

            prams[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                prams[1].Value = AccID;
            else prams[1].Value = DBNull.Value;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("getEmp_toNovigateTime", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// Salary, DateOfWork and Badalat are optional and become DBNull when empty; salaryType is
        /// always sent as text. DateOfWork is text bound to a Date parameter, so a non-empty value
        /// must be a date string that converts when the command runs.
        /// </summary>
        public void UpdateEmpTable(string AccID,string Salary,string DateOfWork, string salaryType,string Badalat)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[5];
            prams[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[0].Value = AccID;
            prams[1] = new SqlParameter("@Salary", SqlDbType.Money);
            if (Salary != string.Empty)
                prams[1].Value = Salary;
            else prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@DateOfWork", SqlDbType.Date);
            if (DateOfWork != string.Empty)
                prams[2].Value = DateOfWork;
            else prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@salaryType", SqlDbType.NVarChar, 50);
            prams[3].Value = salaryType;
            prams[4] = new SqlParameter("@Badalat", SqlDbType.Money);
            if (Badalat != string.Empty)
                prams[4].Value = Badalat;
            else prams[4].Value = DBNull.Value;
            ds.ExecuteCommand("UpdateEmpTable", prams);
            ds.close();
        }
        /// <summary>
        /// Searches saved salary detail rows with many optional filters. The text filters month,
        /// AccID, Prj, NO and WorkType become DBNull when empty. The date filters ignore their
        /// arguments unless check boxes on the static frmGetAllAttendece.get_all_dely form instance
        /// are ticked, so that form instance must exist whenever this runs. The five bools are
        /// always sent.
        /// </summary>
        public DataTable get_all_last_Salary_deteles(string AccID, DateTime date1,
            DateTime date2, string month, string Prj, DateTime Date, string NO,
            string WorkType, bool A, bool M, bool H, bool F, bool OH)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[13];
            prams[0] = new SqlParameter("@month", SqlDbType.Int);
            if (month != string.Empty)
                prams[0].Value = month;
            else prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                prams[1].Value = AccID;
            else prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                prams[2].Value = Prj;
            else prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@date1", SqlDbType.Date);
            // date1 and date2 share one switch, chkDate. With it unchecked, both go out as DBNull
            // whatever dates the caller passed; with it checked, both are sent.
            if (PL.Salary.frmGetAllAttendece.get_all_dely.chkDate.Checked)
                prams[3].Value = date1;
            else prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@date2", SqlDbType.Date);
            if (PL.Salary.frmGetAllAttendece.get_all_dely.chkDate.Checked)
                prams[4].Value = date2;
            else prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@Date", SqlDbType.Date);
            // The single Date uses its own switch, chkDay. The range and the single day are
            // therefore sent or nulled independently of each other.
            if (PL.Salary.frmGetAllAttendece.get_all_dely.chkDay.Checked)
                prams[5].Value = Date;
            else prams[5].Value = DBNull.Value;
            // NO is text for an Int parameter. Empty becomes DBNull, and any other value must be
            // numeric by the time the command runs.
            prams[6] = new SqlParameter("@NO", SqlDbType.Int);
            if (NO != string.Empty)
                prams[6].Value = NO;
            else prams[6].Value = DBNull.Value;

            prams[7] = new SqlParameter("@WorkType", SqlDbType.NVarChar, 50);
            if (WorkType != string.Empty)
                prams[7].Value = WorkType;
            else prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@A", SqlDbType.Bit);
            prams[8].Value = A;
       
            prams[9] = new SqlParameter("@M", SqlDbType.Bit);
            prams[9].Value = M;
            prams[10] = new SqlParameter("@H", SqlDbType.Bit);
            prams[10].Value = H;
            prams[11] = new SqlParameter("@F", SqlDbType.Bit);
            prams[11].Value = F;
            prams[12] = new SqlParameter("@OH", SqlDbType.Bit);
            prams[12].Value = OH;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_all_last_Salary_deteles", prams);
            ds.close();
            return d;

        }
        public DataTable get_holidayNum(string mont)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter("@mont", SqlDbType.Int);
            prams[0].Value = mont;

            prams[1] = new SqlParameter("@d", SqlDbType.NVarChar, 50);
            prams[1].Value = DateTime.Parse(gen.get_co_name().Rows[0][1].ToString()).Year.ToString();

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("get_holidayNum", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// All three values are sent as text with no empty handling. An empty CostID or
        /// SanctionsAcc goes out as an empty string, not as NULL.
        /// </summary>
        public void UpdateSalarayAcc(string AccID, string CostID, string SanctionsAcc)
        {
            DataAccessLayer ds = new DataAccessLayer();
            ds.open();
            SqlParameter[] prams = new SqlParameter[3];
            prams[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prams[0].Value = AccID;
            prams[1] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            prams[1].Value =CostID;
            prams[2] = new SqlParameter("@SanctionsAcc", SqlDbType.NVarChar, 50);
            prams[2].Value =SanctionsAcc;
            ds.ExecuteCommand("UpdateSalarayAcc", prams);
            ds.close();
        }

        /// <summary>
        /// The date is typed DateTime here, so its time of day is sent too, unlike the Date
        /// parameters used elsewhere in this class.
        /// </summary>
        public DataTable checkHourCountSalary(DateTime SalaryDate)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@SalaryDate", SqlDbType.DateTime);
            prams[0].Value =SalaryDate;
           
            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("checkHourCountSalary", prams);
            ds.close();
            return d;

        }
        /// <summary>
        /// SalaryID is text for an Int parameter. The table returned is whatever
        /// checkActionSalaryCount yields for that salary.
        /// </summary>
        public DataTable checkActionSalaryCount(string SalaryID)
        {
            DataAccessLayer ds = new DataAccessLayer();
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter("@SalaryID", SqlDbType.Int);
            prams[0].Value = SalaryID;

            ds.open();
            DataTable d = new DataTable();
            d = ds.SelectData("checkActionSalaryCount",prams);
            ds.close();
            return d;

        }

        /// <summary>
        /// Created with each Salary instance by its field initializer, so it is ready before any
        /// method runs. TimeShift, Day_salary_count, ProjectAndSalary and get_holidayNum read the
        /// year through it, and it is the only state the methods share.
        /// </summary>
        Gen gen = new Gen();
    }
}
