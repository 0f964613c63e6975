/*
 * Wraps the subcontract stored procedures. Each method creates its own DataAccessLayer, opens it,
 * fills a SqlParameter array and calls either SelectData, which returns a DataTable, or
 * ExecuteCommand, which returns nothing, and then closes it. The class has no fields, so no state
 * carries from one call to the next. String arguments are put straight into parameters typed Int,
 * Money or Date, so ADO.NET converts them to those types when the command runs. Only a few
 * parameters turn an empty string into DBNull.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields and keeps no connection between calls, so one instance can be reused or
    /// created per call. Nothing in it enforces an order between the add, update and delete
    /// methods. Any ordering is up to the callers and the stored procedures.
    /// </summary>
    class SubContractor
    {
        /// <summary>
        /// Passes null instead of a parameter array because the procedure takes no inputs. The rows
        /// and columns of the result come entirely from the procedure.
        /// </summary>
        public System.Data.DataTable getLastSubContractorNo()
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            // The table made here is replaced by the result of SelectData on the next line, so the
            // caller gets whatever table the data layer builds.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("getLastSubContractorNo", null);
            objDAL.close();
            return dt;
        }
        /// <summary>
        /// Same shape as getLastSubContractorNo but calls a different procedure. Callers must use
        /// the name whose result columns they read, because the three lookups are not
        /// interchangeable.
        /// </summary>
        public System.Data.DataTable get_last_SubContractor_ID()
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("get_last_SubContractor_ID", null);
            objDAL.close();
            return dt;
        }
        /// <summary>
        /// A third parameterless lookup with the same open, select and close sequence. It is
        /// separate from the two above only by the procedure name.
        /// </summary>
        public System.Data.DataTable get_last_SubContractor_No()
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("get_last_SubContractor_No", null);
            objDAL.close();
            return dt;
        }
        /// <summary>
        /// Fetches the detail rows for one contract. An empty ContID is sent as SQL NULL rather
        /// than as an Int that cannot be converted. For example, "" is sent as NULL, and "15" is
        /// sent as 15 when the command runs.
        /// </summary>
        public System.Data.DataTable getSupContractorDetales(string ContID)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            // This check catches only the empty string. Any other non-numeric text still reaches
            // the Int parameter unchanged.
            if (ContID != string.Empty)
                param[0].Value = ContID;
            else
                param[0].Value = System.DBNull.Value;
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("getSupContractorDetales", param);
            objDAL.close();
            return dt;
        }
        public void AddSubContractorNo(string ContID, string ContNo, string ContractorID, string HajezID, 
            string txtPrj, string txtWorType, string txtRemarks, 
            DateTime dtpContDate, DateTime dtpContStartDate, DateTime dtpContEndDate, 
            DateTime dtpPrjStartDate, DateTime dtpPrjEndDate,
            bool rdbQty, bool chkAmtIncTax, string txtHajezPercent,
            string txtPrintfieled1,string txtPrintfieled2,string txtPrintfieled3,string txtPrintfieled4,string txtPrintfieled5)
        {

            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            // The array length must equal the number of slots filled below. If a parameter is
            // added, both the size and the indexes have to be extended together.
            SqlParameter[] param = new SqlParameter[20];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            param[0].Value = ContID;
            param[1] = new SqlParameter("@ContNo", System.Data.SqlDbType.Int);
            param[1].Value = ContNo;
            param[2] = new SqlParameter("@ContractorID", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = ContractorID;
            param[3] = new SqlParameter("@HajezID", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = HajezID;
            param[4] = new SqlParameter("@txtPrj", System.Data.SqlDbType.NVarChar, 100);
            param[4].Value = txtPrj;
            param[5] = new SqlParameter("@txtWorType", System.Data.SqlDbType.NVarChar, 200);
            param[5].Value = txtWorType;
            param[6] = new SqlParameter("@txtRemarks", System.Data.SqlDbType.NVarChar, 200);
            param[6].Value = txtRemarks;
            // SqlDbType.Date carries only the calendar date, so any time of day on the DateTime
            // pickers is dropped for all five date parameters.
            param[7] = new SqlParameter("@dtpContDate", System.Data.SqlDbType.Date);
            param[7].Value = dtpContDate;
            param[8] = new SqlParameter("@dtpContStartDate", System.Data.SqlDbType.Date);
            param[8].Value = dtpContStartDate;
            param[9] = new SqlParameter("@dtpContEndDate", System.Data.SqlDbType.Date);
            param[9].Value = dtpContEndDate;

            param[10] = new SqlParameter("@dtpPrjStartDate", System.Data.SqlDbType.Date);
            param[10].Value = dtpPrjStartDate;
            param[11] = new SqlParameter("@dtpPrjEndDate", System.Data.SqlDbType.Date);
            param[11].Value = dtpPrjEndDate;

            // The two bools are sent as Bit, so true becomes 1 and false becomes 0.
            param[12] = new SqlParameter("@rdbQty", System.Data.SqlDbType.Bit);
            param[12].Value = rdbQty;
            param[13] = new SqlParameter("@chkAmtIncTax", System.Data.SqlDbType.Bit);
            param[13].Value = chkAmtIncTax;
            // The percentage goes to a Money parameter. An empty text box becomes NULL. Text such
            // as "10" or "7.5" is converted to a money value when the command executes.
            param[14] = new SqlParameter("@txtHajezPercent", System.Data.SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                param[14].Value = txtHajezPercent;
            else
                param[14].Value = System.DBNull.Value;
            param[15] = new SqlParameter("@txtPrintfieled1", System.Data.SqlDbType.NVarChar, 200);
            param[15].Value = txtPrintfieled1;
            param[16] = new SqlParameter("@txtPrintfieled2", System.Data.SqlDbType.NVarChar, 200);
            param[16].Value = txtPrintfieled2;
            param[17] = new SqlParameter("@txtPrintfieled3", System.Data.SqlDbType.NVarChar, 200);
            param[17].Value = txtPrintfieled3;
            param[18] = new SqlParameter("@txtPrintfieled4", System.Data.SqlDbType.NVarChar, 200);
            param[18].Value = txtPrintfieled4;
            param[19] = new SqlParameter("@txtPrintfieled5", System.Data.SqlDbType.NVarChar, 200);
            param[19].Value = txtPrintfieled5;
            // ExecuteCommand gives no result back, so a caller cannot read a new key or a row
            // count from this method.
            objDAL.ExecuteCommand("AddSubContractorNo", param);
            objDAL.close();
        }
        /// <summary>
        /// Inserts one detail line of a contract per call, keyed by ContID, ContNo and RowID.
        /// Saving several lines therefore takes one connection open and close per line.
        /// </summary>
        public void AddSupContractorDetales(string ContID, string ContNo, string RowID, string WorkType, string Unit, string price, string Remarks)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            SqlParameter[] param = new SqlParameter[7];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            param[0].Value = ContID;
            param[1] = new SqlParameter("@ContNo", System.Data.SqlDbType.Int);
            param[1].Value = ContNo;
            param[2] = new SqlParameter("@RowID", System.Data.SqlDbType.Int);
            param[2].Value = RowID;

            // WorkType allows up to 900 characters, much wider than the 200 used for the other
            // text fields. The declared Size is the most text sent for a variable-length
            // parameter.
            param[3] = new SqlParameter("@WorkType", System.Data.SqlDbType.NVarChar, 900);
            param[3].Value = WorkType;
            param[4] = new SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Unit;
            // An empty price is sent as NULL, the same way the hajez percentage is handled. Any
            // other text must convert to money.
            param[5] = new SqlParameter("@price", System.Data.SqlDbType.Money);
            if (price != string.Empty)
                param[5].Value = price;
            else
                param[5].Value = System.DBNull.Value;

            param[6] = new SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 200);
            param[6].Value = Remarks;

            objDAL.ExecuteCommand("AddSupContractorDetales", param);
            objDAL.close();
        }

        /// <summary>
        /// Removes detail lines by contract id through deleteSupContractorDetalesUpdate. Unlike the
        /// getters, it does not map an empty ContID to NULL.
        /// </summary>
        public void deleteSupContractorDetalesUpdate(string ContID)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            param[0].Value = ContID;
            objDAL.ExecuteCommand("deleteSupContractorDetalesUpdate", param);
            objDAL.close();
        }
        /// <summary>
        /// Updates a contract. The first twenty parameters have the same names, types, sizes and
        /// order as AddSubContractorNo. Six more follow: the conditions text, three licence-related
        /// numbers, the licence expiry date and ContActive. A change to the shared fields usually
        /// has to be made in both methods.
        /// </summary>
        public void UpdateSubContractorNo(string ContID, string ContNo, string ContractorID, string HajezID,
            string txtPrj, string txtWorType, string txtRemarks,
            DateTime dtpContDate, DateTime dtpContStartDate, DateTime dtpContEndDate,
            DateTime dtpPrjStartDate, DateTime dtpPrjEndDate,
            bool rdbQty, bool chkAmtIncTax, string txtHajezPercent,
            string txtPrintfieled1, string txtPrintfieled2, string txtPrintfieled3, string txtPrintfieled4, string txtPrintfieled5,
            string ConrtCond, string txtContLicNo, string txtContFacilityNo, string txtContLabNo, 
            DateTime dtpContLicExpire, string ContActive)
        {

            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            // Twenty-six slots: indexes 0 to 19 mirror the insert, and 20 to 25 are the extra
            // update fields.
            SqlParameter[] param = new SqlParameter[26];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            param[0].Value = ContID;
            param[1] = new SqlParameter("@ContNo", System.Data.SqlDbType.Int);
            param[1].Value = ContNo;
            param[2] = new SqlParameter("@ContractorID", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = ContractorID;
            param[3] = new SqlParameter("@HajezID", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = HajezID;
            param[4] = new SqlParameter("@txtPrj", System.Data.SqlDbType.NVarChar, 100);
            param[4].Value = txtPrj;
            param[5] = new SqlParameter("@txtWorType", System.Data.SqlDbType.NVarChar, 200);
            param[5].Value = txtWorType;
            param[6] = new SqlParameter("@txtRemarks", System.Data.SqlDbType.NVarChar, 200);
            param[6].Value = txtRemarks;
            param[7] = new SqlParameter("@dtpContDate", System.Data.SqlDbType.Date);
            param[7].Value = dtpContDate;
            param[8] = new SqlParameter("@dtpContStartDate", System.Data.SqlDbType.Date);
            param[8].Value = dtpContStartDate;
            param[9] = new SqlParameter("@dtpContEndDate", System.Data.SqlDbType.Date);
            param[9].Value = dtpContEndDate;
            param[10] = new SqlParameter("@dtpPrjStartDate", System.Data.SqlDbType.Date);
            param[10].Value = dtpPrjStartDate;
            param[11] = new SqlParameter("@dtpPrjEndDate", System.Data.SqlDbType.Date);
            param[11].Value = dtpPrjEndDate;
            param[12] = new SqlParameter("@rdbQty", System.Data.SqlDbType.Bit);
            param[12].Value = rdbQty;
            param[13] = new SqlParameter("@chkAmtIncTax", System.Data.SqlDbType.Bit);
            param[13].Value = chkAmtIncTax;
            param[14] = new SqlParameter("@txtHajezPercent", System.Data.SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                param[14].Value = txtHajezPercent;
            else
                param[14].Value = System.DBNull.Value;
            param[15] = new SqlParameter("@txtPrintfieled1", System.Data.SqlDbType.NVarChar, 200);
            param[15].Value = txtPrintfieled1;
            param[16] = new SqlParameter("@txtPrintfieled2", System.Data.SqlDbType.NVarChar, 200);
            param[16].Value = txtPrintfieled2;
            param[17] = new SqlParameter("@txtPrintfieled3", System.Data.SqlDbType.NVarChar, 200);
            param[17].Value = txtPrintfieled3;
            param[18] = new SqlParameter("@txtPrintfieled4", System.Data.SqlDbType.NVarChar, 200);
            param[18].Value = txtPrintfieled4;
            param[19] = new SqlParameter("@txtPrintfieled5", System.Data.SqlDbType.NVarChar, 200);
            param[19].Value = txtPrintfieled5;
            // ConrtCond uses SqlDbType.Text with no size, so the length of the conditions text is
            // not capped on the client side.
            param[20] = new SqlParameter("@ConrtCond", System.Data.SqlDbType.Text);
            param[20].Value = ConrtCond;
            param[21] = new SqlParameter("@txtContLicNo", System.Data.SqlDbType.NVarChar, 50);
            param[21].Value = txtContLicNo;
            param[22] = new SqlParameter("@txtContFacilityNo", System.Data.SqlDbType.NVarChar, 50);
            param[22].Value = txtContFacilityNo;
            param[23] = new SqlParameter("@txtContLabNo", System.Data.SqlDbType.NVarChar, 50);
            param[23].Value = txtContLabNo;
            param[24] = new SqlParameter("@dtpContLicExpire", System.Data.SqlDbType.Date);
            param[24].Value = dtpContLicExpire;
            // ContActive is sent as text of up to 100 characters, not as a Bit. Whatever string
            // the caller passes is stored as is.
            param[25] = new SqlParameter("@ContActive", System.Data.SqlDbType.NVarChar, 100);
            param[25].Value = ContActive;

            objDAL.ExecuteCommand("UpdateSubContractorNo", param);
            objDAL.close();
        }
        public System.Data.DataTable getHajezIDfromContractorID(string ContractorID)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ContractorID", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = ContractorID;
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("getHajezIDfromContractorID", param);
            objDAL.close();
            return dt;
        }
        /// <summary>
        /// Returns the procedure's result for a subcontractor name. The caller decides from the
        /// returned rows whether the name is taken, and the match rule is defined by the procedure.
        /// </summary>
        public System.Data.DataTable chkSubContractorNameExist(string AccName)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@AccName", System.Data.SqlDbType.NVarChar, 100);
            param[0].Value = AccName;
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("chkSubContractorNameExist", param);
            objDAL.close();
            return dt;
        }
        /// <summary>
        /// Returns what the procedure reports about whether a contract may be deleted or edited. An
        /// empty ContID becomes NULL, as in getSupContractorDetales.
        /// </summary>
        public System.Data.DataTable chkContractToDeleteOrEdit(string ContID)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            if (ContID != string.Empty)
                param[0].Value = ContID;
            else
                param[0].Value = System.DBNull.Value;
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("chkContractToDeleteOrEdit", param);
            objDAL.close();
            return dt;
        }

        /// <summary>
        /// Deletes a contract header by ContID. The id goes to an Int parameter with no
        /// empty-string check, so callers must pass a numeric id.
        /// </summary>
        public void DeleteSubContractorNo(string ContID)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ContID", System.Data.SqlDbType.Int);
            param[0].Value = ContID;
            objDAL.ExecuteCommand("DeleteSubContractorNo", param);
            objDAL.close();
        }

        /// <summary>
        /// Reads the subcontract settings with no parameters. Which row or rows come back is
        /// decided by the procedure.
        /// </summary>
        public System.Data.DataTable getSubContractExtractSetting()
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("getSubContractExtractSetting", null);
            objDAL.close();
            return dt;
        }

        /// <summary>
        /// Writes the subcontract settings: two account ids, two flags, the owner's licence,
        /// facility and lab numbers, the licence expiry, the conditions text and OwnerActive. No
        /// key parameter is sent, so the procedure alone decides which settings row changes.
        /// </summary>
        public void UpdateSubContractSetting(string MainSubAccID, string MainHajezAccID, bool chkCreateHajezAcc,bool chkErasCon,
            string txtOwnerLicNo, string txtOnerFacilityNo, string txtOwnerLabNo, DateTime dtpOwnerLicExpire, string rtbDifCond, string OwnerActive)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            objDAL.open();
            SqlParameter[] param = new SqlParameter[10];
            param[0] = new SqlParameter("@MainSubAccID", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = MainSubAccID;
            param[1] = new SqlParameter("@MainHajezAccID", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = MainHajezAccID;
            param[2] = new SqlParameter("@chkCreateHajezAcc", System.Data.SqlDbType.Bit);
            param[2].Value = chkCreateHajezAcc;
            param[3] = new SqlParameter("@chkErasCon", System.Data.SqlDbType.Bit);
            param[3].Value = chkErasCon;
            param[4] = new SqlParameter("@txtOwnerLicNo", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = txtOwnerLicNo;
            param[5] = new SqlParameter("@txtOnerFacilityNo", System.Data.SqlDbType.NVarChar, 50);
            param[5].Value = txtOnerFacilityNo;
            param[6] = new SqlParameter("@txtOwnerLabNo", System.Data.SqlDbType.NVarChar, 50);
            param[6].Value = txtOwnerLabNo;
            param[7] = new SqlParameter("@dtpOwnerLicExpire", System.Data.SqlDbType.Date);
            param[7].Value = dtpOwnerLicExpire;
            // Like ConrtCond in UpdateSubContractorNo, the conditions text uses SqlDbType.Text
            // with no length limit.
            param[8] = new SqlParameter("@rtbDifCond", System.Data.SqlDbType.Text);
            param[8].Value = rtbDifCond;
            param[9] = new SqlParameter("@OwnerActive", System.Data.SqlDbType.NVarChar, 100);
            param[9].Value = OwnerActive;
            objDAL.ExecuteCommand("UpdateSubContractSetting", param);

            objDAL.close();
        }

        public System.Data.DataTable getPrjStartEndDtae(string ProjectName)
        {
            DataAccessLayer objDAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@ProjectName", System.Data.SqlDbType.NVarChar, 100);
            param[0].Value = ProjectName;
            objDAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = objDAL.SelectData("getPrjStartEndDtae", param);
            objDAL.close();
            return dt;
        }
    }
}
