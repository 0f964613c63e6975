/*
 * Wraps stored procedures about owner contracts, their detail rows, a shared extract setting and
 * project dates, each behind one method. Every method follows the same path: create its own
 * DataAccessLayer, open it, fill a SqlParameter array whose names and types must match the
 * procedure, call SelectData for reads or ExecuteCommand for writes, then close. No connection or
 * other state is kept between calls. As a result, callers can use any method alone and in any
 * order, and each call pays for its own open and close.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so any instance behaves the same as a new one.
    /// </summary>
    class OwnerContract
    {
        /// <summary>
        /// Passes null instead of a parameter array, so the procedure is called with no arguments.
        /// The columns and row count of the returned table are set entirely by the procedure.
        /// </summary>
        public DataTable getLastOwnerCotractNo()
        {
            // A fresh DataAccessLayer for this call only; nothing else shares it.
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();

            DataTable resultData = new DataTable();
            // The empty table created above is discarded here and replaced by whatever SelectData
            // returns.
            resultData = Conn1.SelectData("getLastOwnerCotractNo", null);

            Conn1.close();
            return resultData;
        }

        /// <summary>
        /// Same no-argument read as the method above, against a different procedure. The caller
        /// reads the value it needs from the returned table.
        /// </summary>
        public DataTable get_last_OwnerCotract_ID()
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();

            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("get_last_OwnerCotract_ID", null);

            Conn1.close();
            return resultData;
        }

        /// <summary>
        /// Another no-argument read. Its table is returned to the caller unchanged.
        /// </summary>
        public DataTable get_last_OwnerCotractNo_No()
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();

            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("get_last_OwnerCotractNo_No", null);

            Conn1.close();
            return resultData;
        }
        /// <summary>
        /// Reads the rows for one contract id and returns them unchanged.
        /// </summary>
        public DataTable getOwnerCotractDeatles(String ContID)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            // Only the exact empty string becomes SQL NULL. For example, "" sends NULL and "7" is
            // converted to int 7 when the command runs. A null ContID is not equal to
            // string.Empty, so it is stored as null, not DBNull.
            if (ContID != string.Empty)
                sqlParams[0].Value = ContID;
            else
                sqlParams[0].Value = DBNull.Value;

            // The connection is opened only after the parameter is built, so it stays open just
            // for the read.
            Conn1.open();
            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("getOwnerCotractDeatles", sqlParams);

            Conn1.close();
            return resultData;
        }
        

        /// <summary>
        /// Sends eighteen values to the insert procedure in one call. The order of the array does
        /// not have to match the procedure, but every name must.
        /// </summary>
        public void AddOwnerCotractNo(String ContID, String ContNo, String ContractorID, String HajezID, String txtPrj, String txtWorType, String txtRemarks, DateTime dtpContDate, DateTime dtpPrjStartDate, DateTime dtpPrjEndDate, bool rdbQty, bool chkAmtIncTax, String txtHajezPercent, String txtPrintfieled1, String txtPrintfieled2, String txtPrintfieled3, String txtPrintfieled4, String txtPrintfieled5)
        {

            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[18];

            // ContID and ContNo are strings placed in Int parameters. SqlParameter converts them
            // when the command executes. For example, "15" works, while "abc" or "" fails only at
            // ExecuteCommand, not here.
            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            sqlParams[0].Value = ContID;

            sqlParams[1] = new SqlParameter("@ContNo", SqlDbType.Int);
            sqlParams[1].Value = ContNo;

            // The sizes given to the NVarChar parameters (50, 100, 200) limit the length of the
            // value sent for each one.
            sqlParams[2] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 50);
            sqlParams[2].Value = ContractorID;

            sqlParams[3] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 50);
            sqlParams[3].Value = HajezID;

            sqlParams[4] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            sqlParams[4].Value = txtPrj;

            sqlParams[5] = new SqlParameter("@txtWorType", SqlDbType.NVarChar, 200);
            sqlParams[5].Value = txtWorType;

            sqlParams[6] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            sqlParams[6].Value = txtRemarks;

            // SqlDbType.Date carries only the calendar date. Any time of day in the DateTime is
            // not stored.
            sqlParams[7] = new SqlParameter("@dtpContDate", SqlDbType.Date);
            sqlParams[7].Value = dtpContDate;

            sqlParams[8] = new SqlParameter("@dtpPrjStartDate", SqlDbType.Date);
            sqlParams[8].Value = dtpPrjStartDate;

            sqlParams[9] = new SqlParameter("@dtpPrjEndDate", SqlDbType.Date);
            sqlParams[9].Value = dtpPrjEndDate;

            // The two bools map straight to Bit, so true is sent as 1 and false as 0.
            sqlParams[10] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            sqlParams[10].Value = rdbQty;

            sqlParams[11] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit); 
            sqlParams[11].Value = chkAmtIncTax;

            sqlParams[12] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            // An empty percentage becomes NULL. Otherwise the text is converted to money at
            // execution, for example "2.5" becomes 2.5. Text that is not a number fails at
            // ExecuteCommand.
            if (txtHajezPercent != string.Empty)
                sqlParams[12].Value = txtHajezPercent;
            else
                sqlParams[12].Value = DBNull.Value;


            // The five print fields are passed as they are. Empty strings stay empty rather than
            // becoming NULL.
            sqlParams[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar, 200);
            sqlParams[13].Value = txtPrintfieled1;


            sqlParams[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar, 200);
            sqlParams[14].Value = txtPrintfieled2;

            sqlParams[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar, 200);
            sqlParams[15].Value = txtPrintfieled3;

            sqlParams[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar, 200);
            sqlParams[16].Value = txtPrintfieled4;

            sqlParams[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar, 200);
            sqlParams[17].Value = txtPrintfieled5;

            // The write runs here, and nothing is returned to the caller.
            Conn1.ExecuteCommand("AddOwnerCotractNo", sqlParams);
            Conn1.close();


        }
        /// <summary>
        /// Sends the same eighteen parameters as AddOwnerCotractNo, with the same names, types and
        /// percentage rule, plus three more at indexes 18 to 20. That makes 21 in total, matching
        /// the array size.
        /// </summary>
        public void UpdateOwnerCotractNo(String ContID, String ContNo, String ContractorID, String HajezID, String txtPrj, String txtWorType, String txtRemarks, DateTime dtpContDate, DateTime dtpPrjStartDate, DateTime dtpPrjEndDate, bool rdbQty, bool chkAmtIncTax, String txtHajezPercent, String txtPrintfieled1, String txtPrintfieled2, String txtPrintfieled3, String txtPrintfieled4, String txtPrintfieled5, string ConrtCond, string ContActive, string IncomeAccID)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[21];

            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            sqlParams[0].Value = ContID;

            sqlParams[1] = new SqlParameter("@ContNo", SqlDbType.Int);
            sqlParams[1].Value = ContNo;

            sqlParams[2] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 50);
            sqlParams[2].Value = ContractorID;

            sqlParams[3] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 50);
            sqlParams[3].Value = HajezID;

            sqlParams[4] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            sqlParams[4].Value = txtPrj;

            sqlParams[5] = new SqlParameter("@txtWorType", SqlDbType.NVarChar, 200);
            sqlParams[5].Value = txtWorType;

            sqlParams[6] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            sqlParams[6].Value = txtRemarks;

            sqlParams[7] = new SqlParameter("@dtpContDate", SqlDbType.Date);
            sqlParams[7].Value = dtpContDate;

            sqlParams[8] = new SqlParameter("@dtpPrjStartDate", SqlDbType.Date);
            sqlParams[8].Value = dtpPrjStartDate;

            sqlParams[9] = new SqlParameter("@dtpPrjEndDate", SqlDbType.Date);
            sqlParams[9].Value = dtpPrjEndDate;

            sqlParams[10] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            sqlParams[10].Value = rdbQty;

            sqlParams[11] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit);
            sqlParams[11].Value = chkAmtIncTax;

            sqlParams[12] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                sqlParams[12].Value = txtHajezPercent;
            else
                sqlParams[12].Value = DBNull.Value;


            sqlParams[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar, 200);
            sqlParams[13].Value = txtPrintfieled1;


            sqlParams[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar, 200);
            sqlParams[14].Value = txtPrintfieled2;

            sqlParams[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar, 200);
            sqlParams[15].Value = txtPrintfieled3;

            sqlParams[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar, 200);
            sqlParams[16].Value = txtPrintfieled4;

            sqlParams[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar, 200);
            sqlParams[17].Value = txtPrintfieled5;

            // ConrtCond uses SqlDbType.Text with no size, unlike the sized NVarChar fields, so
            // longer condition text can be sent.
            sqlParams[18] = new SqlParameter("@ConrtCond", SqlDbType.Text);
            sqlParams[18].Value = ConrtCond;

            // ContActive is sent as text of up to 100 characters, not as a Bit.
            sqlParams[19] = new SqlParameter("@ContActive", SqlDbType.NVarChar, 100);
            sqlParams[19].Value = ContActive;

            // IncomeAccID is a string of up to 50 characters. It is passed without an empty check,
            // so "" is sent as an empty string.
            sqlParams[20] = new SqlParameter("@IncomeAccID", SqlDbType.NVarChar, 50);
            sqlParams[20].Value = IncomeAccID;

            Conn1.ExecuteCommand("UpdateOwnerCotractNo", sqlParams);
            Conn1.close();


        }


        public void deleteOwnerCotractDeatlesUpdate(String ContID)
        {

            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[1];

            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            // ContID is converted to int at execution. Unlike the read methods, an empty value
            // here is not turned into NULL.
            sqlParams[0].Value = ContID;

            Conn1.ExecuteCommand("deleteOwnerCotractDeatlesUpdate", sqlParams);
            Conn1.close();

        }


        /// <summary>
        /// Inserts a single detail row keyed by ContID, ContNo and RowID. Several rows need several
        /// calls, each with its own connection.
        /// </summary>
        public void AddOwnerCotractDeatles(String ContID,String ContNo,String RowID,String WorkType,String Unit,String price,String Remarks)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[7];

            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            sqlParams[0].Value = ContID;

            sqlParams[1] = new SqlParameter("@ContNo", SqlDbType.Int);
            sqlParams[1].Value =ContNo;

            // RowID, like ContID and ContNo, is a string placed in an Int parameter and must hold
            // digits by the time the command runs.
            sqlParams[2] = new SqlParameter("@RowID", SqlDbType.Int);
            sqlParams[2].Value = RowID;

            // WorkType allows up to 900 characters, the widest text field in this class.
            sqlParams[3] = new SqlParameter("@WorkType", SqlDbType.NVarChar, 900);
            sqlParams[3].Value = WorkType;

            sqlParams[4] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            sqlParams[4].Value = Unit;

            sqlParams[5] = new SqlParameter("@price", SqlDbType.Money);
            // An empty price becomes NULL. Otherwise the text is converted to money, for example
            // "1200.50" becomes 1200.50.
            if (price != string.Empty)
                sqlParams[5].Value = price;
            else
                sqlParams[5].Value = DBNull.Value;


            sqlParams[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            sqlParams[6].Value = Remarks;


            Conn1.ExecuteCommand("AddOwnerCotractDeatles", sqlParams);
            Conn1.close();

        }




        /// <summary>
        /// Reads the extract setting with no arguments and returns the table.
        /// </summary>
        public DataTable getOwnerContractExtractSetting()
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();

            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("getOwnerContractExtractSetting", null);

            Conn1.close();
            return resultData;
        }

        /// <summary>
        /// Writes the two setting values. The procedure is given no key, so it decides which stored
        /// setting it updates.
        /// </summary>
        public void UpdateOwnerContractSetting(bool chkErasCon,string rtbDifCond)
        {

            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[2];

            sqlParams[0] = new SqlParameter("@chkErasCon", SqlDbType.Bit);
            sqlParams[0].Value = chkErasCon;

            // rtbDifCond is sent as unsized Text, like ConrtCond.
            sqlParams[1] = new SqlParameter("@rtbDifCond", SqlDbType.Text);
            sqlParams[1].Value = rtbDifCond;

            Conn1.ExecuteCommand("UpdateOwnerContractSetting", sqlParams);
            Conn1.close();

        }




        /// <summary>
        /// Looks up project dates by name, not by id. The name is sent as NVarChar of up to 100
        /// characters.
        /// </summary>
        public DataTable getPrjStartEndDtae(String ProjectName)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@ProjectName", SqlDbType.NVarChar, 100);
            sqlParams[0].Value = ProjectName;

          
            Conn1.open();
            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("getPrjStartEndDtae", sqlParams);

            Conn1.close();
            return resultData;
        }




        /// <summary>
        /// Returns the procedure's table without interpreting it. The caller reads the rows to
        /// decide whether the contract may be deleted or edited.
        /// </summary>
        public DataTable chkOwnerContractToDeleteOrEdit(String ContID)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            // Same empty-to-NULL rule as getOwnerCotractDeatles: "" sends NULL, and digits are
            // converted to int at execution.
            if (ContID != string.Empty)
                sqlParams[0].Value = ContID;
            else
                sqlParams[0].Value = DBNull.Value;

            Conn1.open();
            DataTable resultData = new DataTable();
            resultData = Conn1.SelectData("chkOwnerContractToDeleteOrEdit", sqlParams);

            Conn1.close();
            return resultData;
        }

        /// <summary>
        /// Runs the delete procedure for one contract id.
        /// </summary>
        public void DeleteOwenContractorNo(String ContID)
        {
            ALTENIX.DAL.DataAccessLayer Conn1 = new ALTENIX.DAL.DataAccessLayer();
            Conn1.open();
            SqlParameter[] sqlParams = new SqlParameter[1];

            sqlParams[0] = new SqlParameter("@ContID", SqlDbType.Int);
            // An empty or non-numeric ContID fails during conversion when the command runs. No
            // NULL substitution is done here.
            sqlParams[0].Value = ContID;

            Conn1.ExecuteCommand("DeleteOwenContractorNo", sqlParams);
            Conn1.close();


        }
    }

    
}
