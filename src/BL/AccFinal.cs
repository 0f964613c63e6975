/*
 * Wraps the stored procedures used for final-account statements, year closing, opening-entry
 * import, inventory costing and the saved preview sheet. Each method creates its own
 * DataAccessLayer, fills a SqlParameter array and runs one procedure by name, through SelectData
 * (which returns a DataTable) or ExecuteCommand (which returns nothing). Most methods that take a
 * date do not use it unconditionally. They read rdbSelectedDuty on one of three wizards
 * (frmFinalAcc, NewYear.frm3 or Voucher.frmImportopenEnt), and when it is unchecked they send the
 * third column of the first row from co.get_co_name() instead. An empty string marks a missing
 * cost center or amount and is sent as DBNull. The inventory close and manual costing methods run
 * an update_costing step on a separate connection before their own procedure.
 */
using System;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no state apart from co. Every method opens a new DataAccessLayer, so calls do not
    /// share a connection or transaction. The only ordering between methods comes from the close
    /// and manual-costing methods, which call an update_costing wrapper before running their own
    /// procedure.
    /// </summary>
    class AccFinal
    {
        /// <summary>
        /// Created once per AccFinal. It is read only through get_co_name(), whose first row's
        /// column index 2 supplies the fallback date whenever the relevant wizard's rdbSelectedDuty
        /// is unchecked. That table must have at least one row, or every such fallback fails when
        /// it indexes Rows[0].
        /// </summary>
        Gen co = new Gen();
        #region AccFinal

        //***********************************************
        //  Name : Fill_final
        //  Descrip.: Fill final accont data Grid View
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable Fill_final(string ID, DateTime date, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName, string CostID)
        {
            // Runs the Fill_final procedure with nine parameters: the account ID, a resolved date,
            // the cost-selection string, the current user and language from settings, two bit
            // flags, the currency name and an optional cost center. It returns whatever table
            // SelectData produces. Its date depends on the final-account wizard's state at call
            // time, not only on the argument.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[9];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Date choice: if the frmFinalAcc wizard's rdbSelectedDuty is checked, the caller's
            // date is sent. Otherwise the text in column index 2 of get_co_name()'s first row is
            // sent, and the date argument is ignored. That text goes into a Date parameter, so it
            // has to convert to a date when the command runs.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();


            // The connection opens here, before the remaining parameters are built. Nothing below
            // reaches the database until SelectData.
            obj.open();
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            // The user name and language are taken from application settings, not arguments. Two
            // calls with identical arguments can therefore return different rows for different
            // logged-in users or UI languages.
            ParmArr[3].Value = ALTENIX.Properties.Settings.Default.User;
            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[4].Value = ALTENIX.Properties.Settings.Default.language;
            ParmArr[5] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[5].Value = ManualPrice;
            ParmArr[6] = new System.Data.SqlClient.SqlParameter("@RdbAsmAcc", System.Data.SqlDbType.Bit);
            ParmArr[6].Value = RdbAsmAcc;
            ParmArr[7] = new System.Data.SqlClient.SqlParameter("@CrnName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[7].Value = CrnName;
            ParmArr[8] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Only the exact empty string becomes DBNull, meaning no cost center filter. A null
            // CostID is not equal to "", so it is assigned as null rather than DBNull.
            if (CostID !="")
                ParmArr[8].Value = CostID;
            else
                ParmArr[8].Value = System.DBNull.Value;


            System.Data.DataTable dt = new System.Data.DataTable();
            // The empty DataTable created on the line above is discarded and replaced by the one
            // SelectData returns.
            dt = obj.SelectData("Fill_final", ParmArr);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : Fill_finalCompare
        //  Descrip.: Fill final accont data Grid View
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable Fill_finalCompare(string ID, DateTime date1, DateTime date2, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName)
        {
            // Comparison form of Fill_final. Both dates come straight from the caller, with no
            // wizard check and no get_co_name fallback, and no cost center parameter is sent.
            // @date2 sits last in the array, at index 8, while @date1 is at index 1.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[9];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            ParmArr[1].Value = date1;

            // Connection opened before the array is complete, as in Fill_final. Only SelectData
            // uses it.
            obj.open();
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[3].Value = ALTENIX.Properties.Settings.Default.User;
            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[4].Value = ALTENIX.Properties.Settings.Default.language;
            ParmArr[5] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[5].Value = ManualPrice;
            ParmArr[6] = new System.Data.SqlClient.SqlParameter("@RdbAsmAcc", System.Data.SqlDbType.Bit);
            ParmArr[6].Value = RdbAsmAcc;
            ParmArr[7] = new System.Data.SqlClient.SqlParameter("@CrnName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[7].Value = CrnName;
            ParmArr[8] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            ParmArr[8].Value = date2;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("Fill_finalCompare", ParmArr);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : Fill_final1
        //  Descrip.: Fill final accont data 
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable Fill_final1(string ID, DateTime date, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName, string CostID)
        {
            // Takes the same inputs as Fill_final and resolves the date the same way, but runs the
            // Fill_final1 procedure. Its array order differs: @ManualPrice is at 4, @RdbAsmAcc at
            // 5 and @lang at 6. Edits made by index cannot be copied between the two methods
            // without rechecking positions.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[9];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Same date rule as Fill_final: the caller's date is used only when frmFinalAcc's
            // rdbSelectedDuty is checked, otherwise get_co_name()'s first row, column index 2.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();


            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[3].Value = ALTENIX.Properties.Settings.Default.User;
            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[4].Value = ManualPrice;
            ParmArr[5] = new System.Data.SqlClient.SqlParameter("@RdbAsmAcc", System.Data.SqlDbType.Bit);
            ParmArr[5].Value = RdbAsmAcc;
            ParmArr[6] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[6].Value = ALTENIX.Properties.Settings.Default.language;
            ParmArr[7] = new System.Data.SqlClient.SqlParameter("@CrnName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[7].Value = CrnName;
            ParmArr[8] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostID means no cost center and is sent as DBNull. Any other value, including
            // a string longer than the declared size of 50, is passed on as is.
            if (CostID != "")
                ParmArr[8].Value = CostID;
            else
                ParmArr[8].Value = System.DBNull.Value;


            // Here the connection opens only after all nine parameters are set.
            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("Fill_final1", ParmArr);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : Fill_finalCompare1
        //  Descrip.: Fill final accont data Grid View
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable Fill_finalCompare1(string ID, DateTime date1, DateTime date2, string Select_coust, bool ManualPrice, bool RdbAsmAcc, string CrnName)
        {
            // Comparison twin of Fill_final1, running Fill_finalCompare1 with the two caller dates
            // passed unchanged. It uses Fill_final1's array order, with language at index 6 and
            // @date2 at index 8.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[9];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            ParmArr[1].Value = date1;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[3].Value = ALTENIX.Properties.Settings.Default.User;
            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[4].Value = ManualPrice;
            ParmArr[5] = new System.Data.SqlClient.SqlParameter("@RdbAsmAcc", System.Data.SqlDbType.Bit);
            ParmArr[5].Value = RdbAsmAcc;
            ParmArr[6] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[6].Value = ALTENIX.Properties.Settings.Default.language;
            ParmArr[7] = new System.Data.SqlClient.SqlParameter("@CrnName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[7].Value = CrnName;
            ParmArr[8] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            ParmArr[8].Value = date2;

            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("Fill_finalCompare1", ParmArr);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : Fill_final1_new_year
        //  Descrip.: Fill final accont data 
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable Fill_final1_new_year(string ID, DateTime date, string Select_coust, bool ManualPrice)
        {
            // Year-opening variant with only four parameters. It sends no user, language, flag for
            // assembly accounts, currency or cost center. Its date follows the NewYear frm3
            // wizard's option rather than frmFinalAcc's.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Checked: the caller's date. Unchecked: get_co_name() row 0, column index 2. This
            // method therefore depends on frm3's current state.
            if (PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;

            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[3].Value = ManualPrice;

            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("Fill_final1_new_year", ParmArr);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : get_open_ent : AccFinal
        //  Descrip.: get open entry  
        //  Table : openentry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_open_ent_in_AccFinal(string ID, DateTime date, string Select_coust, bool ManualPrice, string CostID)
        {
            // Opening-entry figures for the final-account screen. It sends the account ID, a date
            // resolved through frmFinalAcc's option, the cost selection, the manual-price flag and
            // an optional cost center, where empty means DBNull.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[5];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();


            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[3].Value = ManualPrice;
            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Same empty-string rule as the other CostID parameters: "" becomes DBNull and
            // anything else is passed through.
            if (CostID != "")
                ParmArr[4].Value = CostID;
            else
                ParmArr[4].Value = System.DBNull.Value;


            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_open_ent_in_AccFinal", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : get_open_ent_in_OpenEnt
        //  Descrip.: get open entry  
        //  Table : openentry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_open_ent_in_OpenEnt(string ID, DateTime date, string Select_coust, bool ManualPrice)
        {
            // Counterpart of get_open_ent_in_AccFinal for the opening-entry import screen. It has
            // no cost center parameter, and its date follows frmImportopenEnt's rdbSelectedDuty.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // With the import wizard's option unchecked, get_co_name()'s first row, column index
            // 2, replaces the date argument.
            if (PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Select_coust;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[3].Value = ManualPrice;

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_open_ent_in_OpenEnt", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_chq_for_new_year
        //  Descrip.: get_chq_for_new_year
        //  Table : daily_transaction
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_chq_for_new_year(DateTime date, DateTime openEntDate)
        {
            // Returns cheque data for year opening. Only @date goes through the frm3 option and
            // get_co_name fallback. @openEntDate is always sent exactly as given.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@openEntDate", System.Data.SqlDbType.Date);
            ParmArr[1].Value = openEntDate;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_chq_for_new_year", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_chq_In_AccFinal
        //  Descrip.: get_chq_In_AccFinal
        //  Table : daily_transaction
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_chq_In_AccFinal(DateTime date, DateTime openEntDate)
        {
            // Same two parameters as get_chq_for_new_year, but runs get_chq_In_AccFinal and takes
            // the wizard option from a different form.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // This variant follows the final-account wizard's option, not frm3's.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@openEntDate", System.Data.SqlDbType.Date);
            ParmArr[1].Value = openEntDate;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_chq_In_AccFinal", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : final_acc
        //  Descrip.: final account attach ID is null
        //  Table : account_tree
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable final_acc(string AccClosing)
        {
            // Single-parameter lookup that passes the AccClosing string to final_acc and returns
            // its table.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@AccClosing", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = AccClosing;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("final_acc", ParmArr);
            obj.close();
            return dt;

        }

        //***********************************************
        //  Name : get_final_record
        //  Descrip.: get duty record date
        //  Table : duty_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_final_record()
        {
            // Sends only the settings language, so the returned rows depend on the UI language in
            // effect.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ALTENIX.Properties.Settings.Default.language;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_final_record", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : update_final_record
        //  Descrip.: update_final_record
        //  Table : duty_tb
        //  Select Store Procidure
        //***********************************************
        public void update_final_record(string AccID, string Final_ID)
        {
            // Write through ExecuteCommand with AccID, Final_ID and the settings language. Nothing
            // is returned, so the caller cannot tell from this method how many rows changed.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = AccID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Final_ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Final_ID;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = ALTENIX.Properties.Settings.Default.language;

            obj.ExecuteCommand("update_final_record", ParmArr);
        }
        //***********************************************
        //  Name : update_next_final_tree
        //  Descrip.: update the next year final accound tree
        //  Table : Account_tree, duty_tb
        //  Select Store Procidure
        //***********************************************
        public void update_next_final_tree(string NextFinal, string Closing)
        {
            // Passes NextFinal and Closing to update_next_final_tree through ExecuteCommand. Both
            // are plain 50-character NVarChar values, with no empty-string handling.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@NextFinal", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = NextFinal;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Closing", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Closing;

            obj.ExecuteCommand("update_next_final_tree", ParmArr);
        }
        //***********************************************
        //  Name : get_ID_to_close
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_ID_to_close(string ID)
        {
            // Returns the table from get_ID_to_close for one account ID. Unlike the balance
            // lookups, it involves no date.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_ID_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_ID_to_close1
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_ID_to_close1()
        {
            // Passes null instead of a parameter array to SelectData, so it depends on the
            // DataAccessLayer accepting a call with no parameters.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_ID_to_close1", null);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_close
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_close(string ID, DateTime date)
        {
            // Balance for one account up to a date resolved through frmFinalAcc's option. Four
            // other methods below run this same get_balance_to_close procedure and differ only in
            // which wizard decides the date.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Unchecked option: the company table's row 0, column index 2, is used instead of the
            // date argument.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_close1
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_close1(DateTime date, string CostID)
        {
            // Runs get_balance_to_close1 with a date resolved through frmFinalAcc and an optional
            // cost center. It has no account ID, unlike get_balance_to_close.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostID becomes DBNull. Any other string is sent as the cost center.
            if (CostID != "")
                ParmArr[1].Value = CostID;
            else
                ParmArr[1].Value = System.DBNull.Value;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close1", ParmArr);
            obj.close();
            return dt;
        }


        //***********************************************
        //  Name : get_balance_to_close to Compare
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_closeCompare(DateTime date1, DateTime date2)
        {
            // Two-date balance query. Both dates are sent unchanged, with no wizard option or
            // company fallback involved.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            ParmArr[0].Value = date1;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            ParmArr[1].Value = date2;

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_closeCompare", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_closeFinalCompar
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_closeFinalCompar(DateTime date)
        {
            // Runs the same get_balance_to_close1 procedure as get_balance_to_close1 above, but
            // with only @date, set directly from the argument. No @CostID is added, and no wizard
            // check or company fallback is made.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            ParmArr[0].Value = date;

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close1", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_closeOpenEnt
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_closeOpenEnt(string ID, DateTime date)
        {
            // Runs get_balance_to_close, like get_balance_to_close. Its date follows the
            // opening-entry import wizard (frmImportopenEnt) instead of the final-account wizard.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_close_new_year
        //  Descrip.: get balance to acc ID to create new year balance
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_close_new_year(string ID, DateTime date)
        {
            // Runs get_balance_to_close for year opening, with the date decided by the NewYear
            // frm3 wizard's option.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // frm3 checked: the argument is used. Unchecked: get_co_name() row 0, column index 2.
            if (PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_close_BalanceSheet
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_close_BalanceSheet(string ID, DateTime date)
        {
            // Identical in body to get_balance_to_close: same procedure, same frmFinalAcc date
            // rule. Only the method name differs.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_balance_to_close_openEnt
        //  Descrip.: get balance to acc ID
        //  Table : Account_tree,group_tb,entry_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_balance_to_close_openEnt(string ID, DateTime date)
        {
            // Identical in body to get_balance_to_closeOpenEnt: both run get_balance_to_close with
            // the date decided by frmImportopenEnt.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = ID;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_balance_to_close", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : close_final
        //  Descrip.: Close final account balance transfer to next final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_final(string FinalID, string NextFinal, string Balance)
        {
            // Runs close_final through ExecuteCommand. Balance is a string placed in a Money
            // parameter, so it must be numeric text by the time the command executes. An empty
            // string is not turned into DBNull here, unlike the amounts in save_prevSheet.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@FinalID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = FinalID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@NextFinal", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = NextFinal;

            // Money parameter holding a string value. The conversion happens when the command
            // runs, not at assignment.
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Balance", System.Data.SqlDbType.Money);
            ParmArr[2].Value = Balance;

            obj.ExecuteCommand("close_final", ParmArr);
        }

        //***********************************************
        //  Name : close_finalCompare
        //  Descrip.: Close final account balance transfer to next final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_finalCompare(string FinalID, string NextFinal, string Balance, string IsprevBalance)
        {
            // close_final plus a fourth IsprevBalance argument, sent as a 50-character NVarChar.
            // Balance follows the same string-to-Money rule as close_final.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@FinalID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = FinalID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@NextFinal", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = NextFinal;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Balance", System.Data.SqlDbType.Money);
            ParmArr[2].Value = Balance;

            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@IsprevBalance", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[3].Value = IsprevBalance;

            obj.ExecuteCommand("close_finalCompare", ParmArr);
        }
        //***********************************************
        //  Name : close_inentory_cost
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_cost(string Select_coust, DateTime date, bool ManualPrice, string CostID)
        {
            // Costing runs first, on its own connection, with the same date, selection and CostID.
            // Because both steps use frmFinalAcc's option, the date is resolved twice, and with
            // the option unchecked get_co_name() is read twice.
            update_costingFinal(date, Select_coust, CostID);
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Same rule as the costing step above, so both procedures receive the same date unless
            // the wizard option or company row changes between the two reads.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostID becomes DBNull for close_inentory_cost, matching the CostRoot that
            // update_costingFinal sent for the same empty value.
            if (CostID != "")
                ParmArr[3].Value = CostID;
            else
                ParmArr[3].Value = System.DBNull.Value;

            obj.ExecuteCommand("close_inentory_cost", ParmArr);
            obj.close();
        }

        //***********************************************
        //  Name : close_inentory_costCompare
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_costCompare(string Select_coust, DateTime date1, DateTime date2, bool ManualPrice)
        {
            // Comparison close with no costing step. date1 and date2 are sent unchanged, and no
            // CostID is sent.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            ParmArr[1].Value = date1;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            ParmArr[3].Value = date2;

            obj.ExecuteCommand("close_inentory_costCompare", ParmArr);
            obj.close();
        }

        //***********************************************
        //  Name : close_inentory_costFinalCompare
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_costFinalCompare(string Select_coust, DateTime date, bool ManualPrice)
        {
            // Costing runs with an empty cost root, so update_costingFinal sends a null @CostRoot
            // and takes its date from frmFinalAcc's option. The close below then sends the date
            // argument directly, without that option.
            update_costingFinal(date, Select_coust, "");
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            ParmArr[1].Value = date;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;

            // Runs close_inentory_cost, the same procedure as close_inentory_cost, but with three
            // parameters: no @CostID is added.
            obj.ExecuteCommand("close_inentory_cost", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : close_inentory_cost_new_year1
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_cost_new_year1(string Select_coust, DateTime date, bool ManualPrice, string CostID)
        {
            // Same steps as close_inentory_cost: update_costingFinal first, then
            // close_inentory_cost. Despite the name, both the costing step and the date below
            // follow frmFinalAcc's option, not frm3's.
            update_costingFinal(date, Select_coust, CostID);

            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostID goes out as DBNull, as in update_costingFinal above.
            if (CostID != "")
                ParmArr[3].Value = CostID;
            else
                ParmArr[3].Value = System.DBNull.Value;

            obj.ExecuteCommand("close_inentory_cost", ParmArr);
            obj.close();
        }

        //***********************************************
        //  Name : close_inentory_cost_OpenEnt
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_cost_OpenEnt(string Select_coust, DateTime date, bool ManualPrice)
        {
            // update_costingOpenEnt decides its date by the opening-entry import form's option and
            // always sends a null @CostRoot. The close below follows the same option.
            update_costingOpenEnt(date, Select_coust);

            // Fresh connection after the costing step. The two steps share no transaction.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // The import form decides this date.
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // @CostID is always DBNull here, so this close never filters by cost center.
            ParmArr[3].Value = System.DBNull.Value;

            obj.ExecuteCommand("close_inentory_cost", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : close_inentory_cost_new_year
        //  Descrip.: Close inventory final cost account last balance transfer to current final account
        //  Table : entry_tb, entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public void close_inentory_cost_new_year(string Select_coust, DateTime date, bool ManualPrice)
        {
            // The costing step receives an empty cost root, so update_costing gets a null
            // @CostRoot. Its date follows frm3, as does the close below.
            update_costingNewyear(date, Select_coust, "");
            // Close on its own connection, after update_costingNewyear has finished on a separate
            // one.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@ManualPrice", System.Data.SqlDbType.Bit);
            ParmArr[2].Value = ManualPrice;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // CostID is fixed to DBNull, matching the null @CostRoot the costing step received.
            ParmArr[3].Value = System.DBNull.Value;

            obj.ExecuteCommand("close_inentory_cost", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : get_inventory_for_new_Year : AccFinal
        //  Descrip.: get inventory data for new year final year 
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_inventory_for_new_Year(string Select_coust, DateTime date)
        {
            // Inventory figures for year opening. The connection opens before any parameter is
            // built, and the date follows frm3's option.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // frm3 checked: the argument is used. Unchecked: get_co_name() row 0, column index 2.
            if (ALTENIX.PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_inventory_for_new_Year", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_inventory_In_AccFinal : AccFinal
        //  Descrip.: get inventory data for In Account final
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_inventory_In_AccFinal(string Select_coust, DateTime date, string CostID)
        {
            // Inventory figures for the final-account screen. The date follows frmFinalAcc's
            // option, and the cost center is optional, with empty meaning DBNull.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // Empty string becomes DBNull. Other values pass through unchanged.
            if (CostID != "")
                ParmArr[2].Value = CostID;
            else
                ParmArr[2].Value = System.DBNull.Value;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_inventory_In_AccFinal", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_inventory_In_openInv
        //  Descrip.: get inventory data for In opeaning inventory
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_inventory_In_openInv(string Select_coust, DateTime date)
        {
            // Inventory figures for opening-inventory import. The date follows frmImportopenEnt's
            // option, and no cost center parameter is sent.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_inventory_In_openInv", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_attach_new_year
        //  Descrip.: get inventory attach to ent_as_purchase_tb,ent_as_consumpt_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_attach_new_year()
        {
            // Calls get_attach_new_year with a null parameter array and returns its table
            // unchanged.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_attach_new_year", null);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : get_inventory_new_year
        //  Descrip.: get inventory data for new year
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_inventory_new_year(string Select_coust, DateTime date, DateTime AccDate)
        {
            // Unlike the other year-opening reads, this one takes @date from frmFinalAcc's option.
            // @AccDate is sent exactly as the caller gives it.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[1].Value = date;
            else
                ParmArr[1].Value = co.get_co_name().Rows[0][2].ToString();

            // Second date, never replaced by the company fallback.
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            ParmArr[2].Value = AccDate;
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_inventory_new_year", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : delete_acc_final_tb
        //  Descrip.: delete final account data
        //  Select Store Procidure
        //***********************************************
        public void delete_acc_final_tb()
        {
            // Runs delete_acc_final_tb with no parameters through ExecuteCommand. Nothing is
            // returned to the caller.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_acc_final_tb", null);

        }
        //***********************************************
        //  Name : CloseBalanceFinal
        //  Descrip.: close final balance
        //  Select Store Procidure
        //***********************************************
        public void CloseBalanceFinal()
        {
            // Runs CloseBalanceFinal with no parameters. Like delete_acc_final_tb, it takes no
            // arguments and returns nothing.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("CloseBalanceFinal", null);

        }

        //***********************************************
        //  Name : save_prevSheet
        //  Descrip.: Preview final account view save
        //  Table : preview_sheet_tb
        //  Select Store Procidure
        //***********************************************

        public void save_prevSheet(string ID, string FinalAccID, string DebitAccID, string DebitAccName, string DebitAmount, string CreditAccID,
            string CreditAccName, string CreditAmount)
        {
            // Saves one preview-sheet line: ID and final account, plus debit and credit account
            // ID, name and amount. The account names allow 100 characters, while the other strings
            // are declared at 50.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[8];

            // @ID is an Int parameter holding a string, so ID must be integer text when the
            // command executes. An empty string is not mapped to DBNull.
            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@FinalAccID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = FinalAccID;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@DebitAccID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = DebitAccID;

            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@DebitAccName", System.Data.SqlDbType.NVarChar, 100);
            ParmArr[3].Value = DebitAccName;

            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@DebitAmount", System.Data.SqlDbType.Money);
            // A blank amount is stored as DBNull rather than zero. A line can therefore carry only
            // a debit side or only a credit side.
            if (DebitAmount != "")
                ParmArr[4].Value = DebitAmount;
            else
                ParmArr[4].Value = System.DBNull.Value;

            ParmArr[5] = new System.Data.SqlClient.SqlParameter("@CreditAccID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[5].Value = CreditAccID;

            ParmArr[6] = new System.Data.SqlClient.SqlParameter("@CreditAccName", System.Data.SqlDbType.NVarChar, 100);
            ParmArr[6].Value = CreditAccName;

            ParmArr[7] = new System.Data.SqlClient.SqlParameter("@CreditAmount", System.Data.SqlDbType.Money);
            // Same rule for the credit side: "" becomes DBNull, and otherwise the text is
            // converted to Money at execution.
            if (CreditAmount != "")
                ParmArr[7].Value = CreditAmount;
            else
                ParmArr[7].Value = System.DBNull.Value;

            obj.ExecuteCommand("save_prevSheet", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : AddPrevSheetSummery
        //  Descrip.: Preview final account summery save
        //  Select Store Procidure
        //***********************************************
        public void AddPrevSheetSummery(string ID, string Name, string Period, string EntryDate, string ProfitLoss)
        {
            // Saves a preview-sheet summary row. ID (Int) and EntryDate (Date) arrive as strings
            // and are converted only when the command runs, so they must be integer text and date
            // text respectively.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[5];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Name;

            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Period", System.Data.SqlDbType.NVarChar, 100);
            ParmArr[2].Value = Period;

            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@EntryDate", System.Data.SqlDbType.Date);
            // String assigned to a Date parameter. A value that does not convert makes
            // ExecuteCommand fail rather than storing a null.
            ParmArr[3].Value = EntryDate;

            ParmArr[4] = new System.Data.SqlClient.SqlParameter("@ProfitLoss", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[4].Value = ProfitLoss;

            obj.ExecuteCommand("AddPrevSheetSummery", ParmArr);
        }

        /// <summary>
        /// Parameterless read through get_PrevSheetSummery_ID. It returns whatever table that
        /// procedure yields.
        /// </summary>
        public System.Data.DataTable get_PrevSheetSummery_ID()
        {
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_PrevSheetSummery_ID", null);
            obj.close();
            return dt;

        }
        //***********************************************
        //  Name : getPrevSheetSummery
        //  Descrip.: get data from preview_sheet_summery_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable getPrevSheetSummery()
        {
            // Reads getPrevSheetSummery with no parameters and returns the table.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("getPrevSheetSummery", null);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : getPrevSheet
        //  Descrip.: get data from preview_sheet_tb
        //  Table : preview_sheet_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable getPrevSheet(string ID, string FinalAccID)
        {
            // Reads preview-sheet lines for one ID and final account. The ID is sent as Int, so it
            // must be integer text.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.DataTable dt = new System.Data.DataTable();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            ParmArr[0].Value = ID;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@FinalAccID", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = FinalAccID;

            dt = obj.SelectData("getPrevSheet", ParmArr);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : Delete_prvSheet
        //  Descrip.: Delete prev sheet
        //  Table : preview_sheet_tb
        //  Select Store Procidure
        //***********************************************
        public void Delete_prvSheet(string ID)
        {
            // Deletes through Delete_prvSheet by integer ID. The string ID is converted at
            // execution, and an empty string is not mapped to DBNull.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            ParmArr[0].Value = ID;

            obj.ExecuteCommand("Delete_prvSheet", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : manual_inv_Cousting
        //  Descrip.: manual inventory If inventory Cost catagory is not set fill manualy last period balance
        //  Table : acc_final_tb,entry_tb,entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable manual_inv_Cousting(DateTime date, string Select_coust, string CostCenter)
        {
            // Costing runs with an empty cost root (null @CostRoot) even when CostCenter is set.
            // Only the manual_inv_Cousting query below receives CostCenter. The costing step and
            // this query both resolve the date through frmFinalAcc's option.
            update_costingFinal(date, Select_coust, "");
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Checked: the caller's date. Unchecked: get_co_name() row 0, column index 2, which is
            // the same source the costing step just used.
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            // An empty CostCenter becomes a DBNull @CostRoot. A non-empty one limits the query to
            // that cost root.
            if (CostCenter != "")
                ParmArr[2].Value = CostCenter;
            else
                ParmArr[2].Value = System.DBNull.Value;

            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("manual_inv_Cousting", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : manual_inv_Cousting_newYear
        //  Descrip.: manual inventory If inventory Cost catagory is not set fill manualy last period balance
        //  Table : acc_final_tb,entry_tb,entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable manual_inv_Cousting_newYear(DateTime date, string Select_coust, string CostCenter)
        {
            // Unlike manual_inv_Cousting, the costing step here receives the same CostCenter as
            // the query, so both run with the same cost root. Both steps follow frm3's option for
            // the date.
            update_costingNewyear(date, Select_coust, CostCenter);
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // frm3 checked: the argument is used. Unchecked: the company row's column index 2.
            if (PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            if (CostCenter != "")
                ParmArr[2].Value = CostCenter;
            else
                ParmArr[2].Value = System.DBNull.Value;

            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            // Runs the same manual_inv_Cousting procedure as the final-account version. Only the
            // date rule and the costing step's cost root differ.
            dt = obj.SelectData("manual_inv_Cousting", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : manual_inv_Cousting_OpenEnt
        //  Descrip.: manual inventory If inventory Cost catagory is not set fill manualy last period balance
        //  Table : acc_final_tb,entry_tb,entry_detail_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable manual_inv_Cousting_OpenEnt(DateTime date, string Select_coust, string CostCenter)
        {
            // The costing step and this query both take their date from the opening-entry import
            // form's option. The costing step gets a null @CostRoot, as the only caller passes no
            // CostCenter.
            update_costingOpenEnt(date, Select_coust);
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            // A non-empty CostCenter is still honoured here, even though the costing step above
            // always ran with a null cost root.
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            if (CostCenter != "")
                ParmArr[2].Value = CostCenter;
            else
                ParmArr[2].Value = System.DBNull.Value;

            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            // Same procedure as the other two manual costing methods, with the date decided by the
            // import wizard.
            dt = obj.SelectData("manual_inv_Cousting", ParmArr);
            obj.close();
            return dt;
        }

        //***********************************************
        //  Name : update_costingNewyear
        //  Descrip.: update cost cost center
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public void update_costingNewyear(DateTime date, string Select_coust, string CostRoot)
        {
            // Runs update_costing with a date resolved through frm3's option, the cost selection,
            // and an optional cost root where empty means DBNull. It is called before the
            // year-opening close and manual costing.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // frm3 checked: the argument is used. Unchecked: get_co_name() row 0, column index 2.
            if (ALTENIX.PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostRoot becomes DBNull. For example, update_costingNewyear(d, s, "") sends
            // @CostRoot as DBNull.
            if (CostRoot != "")
                ParmArr[2].Value = CostRoot;
            else
                ParmArr[2].Value = System.DBNull.Value;


            obj.ExecuteCommand("update_costing", ParmArr);

            obj.close();
        }
        //***********************************************
        //  Name : update_costingFinal
        //  Descrip.: update cost cost center
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public void update_costingFinal(DateTime date, string Select_coust, string CostRoot)
        {
            // Same update_costing call as update_costingNewyear, but the date follows
            // frmFinalAcc's option. It is called by close_inentory_cost,
            // close_inentory_costFinalCompare, close_inentory_cost_new_year1 and
            // manual_inv_Cousting.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            // Empty CostRoot becomes DBNull. A non-empty value is forwarded as the cost root.
            if (CostRoot != "")
                ParmArr[2].Value = CostRoot;
            else
                ParmArr[2].Value = System.DBNull.Value;


            obj.ExecuteCommand("update_costing", ParmArr);

            obj.close();
        }
        //***********************************************
        //  Name : update_costingFinalCompare
        //  Descrip.: update cost cost center
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public void update_costingFinalCompare(string Select_coust)
        {
            // Runs the separate update_costingCompare procedure with only the cost selection, so
            // no date, wizard state or company row is involved.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[1];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = Select_coust;



            obj.ExecuteCommand("update_costingCompare", ParmArr);

            obj.close();
        }
        //***********************************************
        //  Name : update_costingOpenEnt
        //  Descrip.: update cost cost center
        //  Table : Acc_final_tb
        //  Select Store Procidure
        //***********************************************
        public void update_costingOpenEnt(DateTime date, string Select_coust)
        {
            // update_costing with the date decided by frmImportopenEnt's option and no cost-root
            // argument at all.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[3];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            if (ALTENIX.PL.Voucher.frmImportopenEnt.get_wizard.rdbSelectedDuty.Checked)
                ParmArr[0].Value = date;
            else
                ParmArr[0].Value = co.get_co_name().Rows[0][2].ToString();

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@Select_coust", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = Select_coust;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@CostRoot", System.Data.SqlDbType.NVarChar, 50);
            // Always DBNull, whatever the caller wants. Opening-entry costing is never limited to
            // a cost root.
            ParmArr[2].Value = System.DBNull.Value;


            obj.ExecuteCommand("update_costing", ParmArr);

            obj.close();
        }

        //***********************************************
        //  Name : Update_Stock_Cost_manual
        //  Descrip.: update item stock table last balance copy manual
        //  Table : item_type_tb
        //  Select Store Procidure
        //***********************************************
        public void Update_Stock_Cost_manual(string Balance, string ItemName, string Accid, string Accid1)
        {
            // Manual stock-cost write. Balance goes to a Money parameter, and an empty string
            // becomes DBNull, so a cleared field stores no value instead of failing conversion.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[4];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@Balance", System.Data.SqlDbType.Money);
            // Non-empty text must be numeric by execution time, since it is converted to Money
            // only then.
            if (Balance != "")
                ParmArr[0].Value = Balance;
            else
                ParmArr[0].Value = System.DBNull.Value;

            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@ItemName", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[1].Value = ItemName;
            ParmArr[2] = new System.Data.SqlClient.SqlParameter("@Accid", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[2].Value = Accid;
            ParmArr[3] = new System.Data.SqlClient.SqlParameter("@Accid1", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[3].Value = Accid1;
            obj.ExecuteCommand("Update_Stock_Cost_manual", ParmArr);
            obj.close();

        }

        //***********************************************
        //  Name : get_AccFinalResulSetting
        //  Descrip.: get _ AccFinalResulSetting
        //  Table : setting_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable get_AccFinalResulSetting()
        {
            // Parameterless read of the final-account result settings.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("get_AccFinalResulSetting", null);
            obj.close();
            return dt;
        }
        //***********************************************
        //  Name : updateAccFinalResulSetting
        //  Descrip.: update_ AccFinalResulSetting
        //  Table : setting_tb
        //  Select Store Procidure
        //***********************************************
        public void updateAccFinalResulSetting(string SelectInvCost, bool ManualCost)
        {
            // Saves the selected inventory-cost setting and the manual-cost bit. Together these
            // appear to be the values the final-account calls receive as Select_coust and
            // ManualPrice.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.SqlClient.SqlParameter[] ParmArr = new System.Data.SqlClient.SqlParameter[2];

            ParmArr[0] = new System.Data.SqlClient.SqlParameter("@SelectInvCost", System.Data.SqlDbType.NVarChar, 50);
            ParmArr[0].Value = SelectInvCost;
            ParmArr[1] = new System.Data.SqlClient.SqlParameter("@ManualCost", System.Data.SqlDbType.Bit);
            ParmArr[1].Value = ManualCost;


            obj.ExecuteCommand("updateAccFinalResulSetting", ParmArr);
            obj.close();
        }
        //***********************************************
        //  Name : AccIDNoFinal
        //  Descrip.: get accounts without final account
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable AccIDNoFinal()
        {
            // Parameterless read through AccIDNoFinal, returned as given.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("AccIDNoFinal", null);
            obj.close();
            return dt;
        }

        #endregion

        #region Chek Product No Item type


        //***********************************************
        //  Name : PrdNoItemType
        //  Descrip.: get _ PrdNoItemType
        //  Table : product_index_tb, item_type_tb
        //  Select Store Procidure
        //***********************************************
        public System.Data.DataTable PrdNoItemType()
        {
            // Parameterless read through PrdNoItemType. It opens and closes its own connection
            // like the other reads.
            ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = obj.SelectData("PrdNoItemType", null);
            obj.close();
            return dt;
        }

        #endregion
    }
}
