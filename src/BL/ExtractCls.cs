/*
 * Wraps a set of stored procedures for extract records, their detail rows, subcontractor lookups,
 * journal posting and extract settings, with one public method per procedure name. Every method
 * creates its own DataAccessLayer, opens it, and runs one procedure through either SelectData,
 * which returns a DataTable, or ExecuteCommand, which returns nothing, then closes it. No
 * connection or other state is kept in the class or shared between calls. Inputs arrive mostly as
 * strings and are placed in SqlParameter objects typed Int, Money, Date, Bit or NVarChar, and for
 * many optional fields an empty string becomes DBNull.Value. Name splitting in
 * SerchSubContractorCont is the only processing done in C# before the database is called.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields and only the default constructor, so every instance behaves the same and each
    /// method call stands on its own. With no access modifier the class is internal.
    /// </summary>
    class ExtractCls
    {
        /// <summary>
        /// Runs getLastExtractNo with no parameters and hands back the table the procedure returns.
        /// Its columns and row count are decided by the procedure alone. The DataTable created just
        /// before the call is replaced by the one SelectData returns.
        /// </summary>
        public DataTable getLastExtractNo()
        {
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("getLastExtractNo");
            objData.close();
            return dtTable;
        }
        //======================
        public DataTable get_last_Extract_ID()
        {
            // Same parameterless pattern as getLastExtractNo, but against get_last_Extract_ID,
            // which is a separate procedure name.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("get_last_Extract_ID");
            objData.close();
            return dtTable;
        }
        //=======================
        public DataTable get_last_Extract_No()
        {
            // Calls get_last_Extract_No, whose name differs from getLastExtractNo only in casing
            // and underscores. The exact string passed decides which procedure runs.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("get_last_Extract_No");
            objData.close();
            return dtTable;
        }
        //=========================
        public DataTable getExtractDetales(string extractID)
        {
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];

            
            // The id comes in as a string but goes into an Int parameter, so the text is converted
            // to an integer when the command is executed, for example "42" becomes 42. An empty
            // string is mapped to DBNull.Value, which sends SQL NULL. A null string is not equal
            // to string.Empty, so it takes the first branch and is assigned as is.
            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            if (extractID != string.Empty)
            objSQLParam[0].Value = extractID;
            else objSQLParam[0].Value = DBNull.Value;
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("getExtractDetales", objSQLParam);
            objData.close();
            return dtTable;
        }
        //==========================
        public void AddExtractNo(string extractID, string extractNo,
            string ContID, DateTime extractDate , DateTime StartDate
            , DateTime EndDate , string Doc , string SubContExtractNo,
            string ContractorID , string HajezID , string txtPrj, string txtRemarks
            , string Detales, string txtPrintfieled1, string txtPrintfieled2,
            string txtPrintfieled3, string txtPrintfieled4, string txtPrintfieled5,
            string CostID, bool rdbQty , bool chkAmtIncTax , string txtHajezPercent ,
            string lblNet , string lblTotal , string lblHajezTotal , string lblTaxTotal , bool IsFree)
        {
            // Opens the connection first, then fills a 27-slot array at indices 0 to 26. Adding a
            // field means raising the array length too, or assigning the next index throws
            // IndexOutOfRangeException.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[27];
            
            // extractID and extractNo have no empty check, unlike ContID below. An empty string
            // here is therefore passed on for Int conversion rather than sent as NULL.
            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value  = extractID;
            
            objSQLParam[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            objSQLParam[1].Value = extractNo;

            objSQLParam[2] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                objSQLParam[2].Value = ContID;
            else objSQLParam[2].Value = DBNull.Value;

            // The three dates are DateTime values sent as SqlDbType.Date, so only the calendar
            // date reaches the procedure. A time of day such as 14:30 on the caller's value is
            // dropped.
            objSQLParam[3] = new SqlParameter("@extractDate", SqlDbType.Date);
            objSQLParam[3].Value = extractDate;
            
            objSQLParam[4] = new SqlParameter("@StartDate", SqlDbType.Date);
            objSQLParam[4].Value = StartDate;

            objSQLParam[5] = new SqlParameter("@EndDate", SqlDbType.Date);
            objSQLParam[5].Value = EndDate;

            // Sizes are declared per text field: 50 for Doc, 100 for txtPrj, and 200 for the
            // remarks, the details and the five print fields.
            objSQLParam[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            objSQLParam[6].Value = Doc;

            // Optional sub-contract extract number. Empty text becomes SQL NULL, and anything else
            // must be integer text.
            objSQLParam[7] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            if (SubContExtractNo != string.Empty)
            objSQLParam[7].Value = SubContExtractNo;
            else objSQLParam[7].Value = DBNull.Value;

            // ContractorID and HajezID are typed NVarChar(50), not Int. They are sent as given
            // with no empty-to-NULL mapping, so an empty string arrives as an empty string.
            objSQLParam[8] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 50);
            objSQLParam[8].Value = ContractorID;
          
            objSQLParam[9] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 50);
            objSQLParam[9].Value = HajezID;

            objSQLParam[10] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            objSQLParam[10].Value = txtPrj;

            objSQLParam[11] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            objSQLParam[11].Value = txtRemarks;
           
            objSQLParam[12] = new SqlParameter("@Detales", SqlDbType.NVarChar, 200);
            objSQLParam[12].Value = Detales;

            objSQLParam[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar, 200);
            objSQLParam[13].Value = txtPrintfieled1;
            
            objSQLParam[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar, 200);
            objSQLParam[14].Value = txtPrintfieled2;
            
            objSQLParam[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar, 200);
            objSQLParam[15].Value = txtPrintfieled3;
            
            objSQLParam[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar, 200);
            objSQLParam[16].Value = txtPrintfieled4;

            objSQLParam[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar, 200);
            objSQLParam[17].Value = txtPrintfieled5;
            
            objSQLParam[18] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            objSQLParam[18].Value = CostID;

            // rdbQty and chkAmtIncTax are already bool, so they need no conversion and can never
            // be sent as NULL.
            objSQLParam[19] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            objSQLParam[19].Value = rdbQty;

            objSQLParam[20] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit);
            objSQLParam[20].Value = chkAmtIncTax;
            
            // From here to lblTaxTotal, each Money value arrives as text. Text such as "12.5" is
            // converted to a decimal when the command runs, while "" becomes NULL rather than
            // zero.
            objSQLParam[21] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                objSQLParam[21].Value = txtHajezPercent;
            else objSQLParam[21].Value = DBNull.Value;

            objSQLParam[22] = new SqlParameter("@lblNet", SqlDbType.Money);
            if (lblNet != string.Empty)
            objSQLParam[22].Value = lblNet;
            else objSQLParam[22].Value = DBNull.Value;

            objSQLParam[23] = new SqlParameter("@lblTotal", SqlDbType.Money);
            if (lblTotal != string.Empty)
            objSQLParam[23].Value = lblTotal;
            else objSQLParam[23].Value = DBNull.Value;

            objSQLParam[24] = new SqlParameter("@lblHajezTotal", SqlDbType.Money);
            if (lblHajezTotal != string.Empty)
            objSQLParam[24].Value = lblHajezTotal;
            else objSQLParam[24].Value = DBNull.Value;

            objSQLParam[25] = new SqlParameter("@lblTaxTotal", SqlDbType.Money);
            if (lblTaxTotal != string.Empty)
            objSQLParam[25].Value = lblTaxTotal;
            else objSQLParam[25].Value = DBNull.Value;

            // IsFree is the only field AddExtractNo sends that UpdateExtractNo does not. The
            // update sends chkWithoutTax, DescAmt, DescDetailes, PayDown, ContractorNet and
            // JournalVocherOP instead.
            objSQLParam[26] = new SqlParameter("@IsFree", SqlDbType.Bit);
            objSQLParam[26].Value = IsFree;

            // A single procedure call performs the insert. Nothing is returned to the caller, so
            // any value the database generates has to be read back with another call.
            objData.ExecuteCommand("AddExtractNo", objSQLParam);
            objData.close();
            
        }
        //=======================
        public void UpdateExtractNo(string extractID, string extractNo,
           string ContID, DateTime extractDate, DateTime StartDate
           , DateTime EndDate, string Doc, string SubContExtractNo,
           string ContractorID, string HajezID, string txtPrj, string txtRemarks
           , string Detales, string txtPrintfieled1, string txtPrintfieled2,
           string txtPrintfieled3, string txtPrintfieled4, string txtPrintfieled5,
           string CostID, bool rdbQty, bool chkAmtIncTax, string txtHajezPercent,
           string lblNet, string lblTotal, string lblHajezTotal, string lblTaxTotal,
         bool chkWithoutTax, string DescAmt, string DescDetailes, string PayDown,
         string ContractorNet, string JournalVocherOP)
        {
            // Matches AddExtractNo for indices 0 to 25, with the same names, types and NULL rules,
            // then appends six more fields at 26 to 31. The array is sized 32 to hold them.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[32];

            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value = extractID;

            objSQLParam[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            objSQLParam[1].Value = extractNo;

            objSQLParam[2] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                objSQLParam[2].Value = ContID;
            else objSQLParam[2].Value = DBNull.Value;

            objSQLParam[3] = new SqlParameter("@extractDate", SqlDbType.Date);
            objSQLParam[3].Value = extractDate;

            objSQLParam[4] = new SqlParameter("@StartDate", SqlDbType.Date);
            objSQLParam[4].Value = StartDate;

            objSQLParam[5] = new SqlParameter("@EndDate", SqlDbType.Date);
            objSQLParam[5].Value = EndDate;

            objSQLParam[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            objSQLParam[6].Value = Doc;

            objSQLParam[7] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            if (SubContExtractNo != string.Empty)
                objSQLParam[7].Value = SubContExtractNo;
            else objSQLParam[7].Value = DBNull.Value; ;

            objSQLParam[8] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 50);
            objSQLParam[8].Value = ContractorID;

            objSQLParam[9] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 50);
            objSQLParam[9].Value = HajezID;

            objSQLParam[10] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            objSQLParam[10].Value = txtPrj;

            objSQLParam[11] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            objSQLParam[11].Value = txtRemarks;

            objSQLParam[12] = new SqlParameter("@Detales", SqlDbType.NVarChar, 200);
            objSQLParam[12].Value = Detales;

            objSQLParam[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar, 200);
            objSQLParam[13].Value = txtPrintfieled1;

            objSQLParam[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar, 200);
            objSQLParam[14].Value = txtPrintfieled2;

            objSQLParam[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar, 200);
            objSQLParam[15].Value = txtPrintfieled3;

            objSQLParam[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar, 200);
            objSQLParam[16].Value = txtPrintfieled4;

            objSQLParam[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar, 200);
            objSQLParam[17].Value = txtPrintfieled5;

            objSQLParam[18] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            objSQLParam[18].Value = CostID;

            objSQLParam[19] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            objSQLParam[19].Value = rdbQty;

            objSQLParam[20] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit);
            objSQLParam[20].Value = chkAmtIncTax;

            objSQLParam[21] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
            objSQLParam[21].Value = txtHajezPercent;
            else objSQLParam[21].Value = DBNull.Value;
          
            objSQLParam[22] = new SqlParameter("@lblNet", SqlDbType.Money);
            if (lblNet != string.Empty)
            objSQLParam[22].Value = lblNet;
            else objSQLParam[22].Value = DBNull.Value;

            objSQLParam[23] = new SqlParameter("@lblTotal", SqlDbType.Money);
            if (lblTotal != string.Empty)
            objSQLParam[23].Value = lblTotal;
            else objSQLParam[23].Value = DBNull.Value;

            objSQLParam[24] = new SqlParameter("@lblHajezTotal", SqlDbType.Money);
            if (lblHajezTotal != string.Empty)
            objSQLParam[24].Value = lblHajezTotal;
            else objSQLParam[24].Value = DBNull.Value;

            objSQLParam[25] = new SqlParameter("@lblTaxTotal", SqlDbType.Money);
            if (lblTaxTotal != string.Empty)
            objSQLParam[25].Value = lblTaxTotal;
            else objSQLParam[25].Value = DBNull.Value;

            // chkWithoutTax sits at index 26, where AddExtractNo puts IsFree. Indices are local to
            // each array, so the two methods need not line up past 25.
            objSQLParam[26] = new SqlParameter("@chkWithoutTax", SqlDbType.Bit);
            objSQLParam[26].Value = chkWithoutTax;

            // DescAmt, PayDown and ContractorNet follow the Money rule: empty text becomes NULL,
            // and decimal text such as "250.00" is converted when the command runs.
            objSQLParam[27] = new SqlParameter("@DescAmt", SqlDbType.Money);
            if (DescAmt != string.Empty)
                objSQLParam[27].Value = DescAmt;
            else objSQLParam[27].Value = DBNull.Value; ;

            // DescDetailes, and JournalVocherOP below, are plain text and are passed on even when
            // empty.
            objSQLParam[28] = new SqlParameter("@DescDetailes", SqlDbType.NVarChar,200);
            objSQLParam[28].Value = DescDetailes;

            objSQLParam[29] = new SqlParameter("@PayDown", SqlDbType.Money);
            if (PayDown != string.Empty)
                objSQLParam[29].Value = PayDown;
            else objSQLParam[29].Value = DBNull.Value;

            objSQLParam[30] = new SqlParameter("@ContractorNet", SqlDbType.Money);
            if (ContractorNet != string.Empty)
                objSQLParam[30].Value = ContractorNet;
            else objSQLParam[30].Value = DBNull.Value;

            objSQLParam[31] = new SqlParameter("@JournalVocherOP", SqlDbType.NVarChar, 50);
            objSQLParam[31].Value = JournalVocherOP;

            // Like the insert, the update is one procedure call with no result. extractID at index
            // 0 has no empty check, so it must hold integer text.
            objData.ExecuteCommand("UpdateExtractNo", objSQLParam);
            objData.close();
        }
        //=====================
        public void deleteExtractDetalesUpdate(string extractID)
        {
            // Passes only the extract id, so what is removed is decided by the procedure. The id
            // is not checked for empty text, so "" goes on to Int conversion.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];
            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value = extractID;
            objData.ExecuteCommand("deleteExtractDetalesUpdate", objSQLParam);
            objData.close();
        }
        //========================
        public DataTable SerchSubContractorCont(string AccName, string prj, string ContNo)
        {
            // Splits the account name on single spaces and keeps at most the first four pieces.
            // For "alpha beta gamma delta epsilon", AccName1 to AccName4 become alpha, beta, gamma
            // and delta, and epsilon is ignored. Two spaces in a row yield an empty piece, so
            // "alpha  beta" gives alpha, "" and beta. A null AccName throws at Split.
            string[] AccNameSub = AccName.Split(' ');
            string AccName1 = "", AccName2 = "", AccName3 = "", AccName4 = "";

            // Each test keeps the index below Length, so a one-word name fills only AccName1 and
            // the other slots stay "". An empty AccName splits into one empty piece, so AccName1
            // is also "".
            if (0 < AccNameSub.Length)
                AccName1 = AccNameSub[0].ToString();
            if (1 < AccNameSub.Length)
                AccName2 = AccNameSub[1].ToString();
            if (2 < AccNameSub.Length)
                AccName3 = AccNameSub[2].ToString();
            if (3 < AccNameSub.Length)
                AccName4 = AccNameSub[3].ToString();

            // The project text goes through the same four-slot split as the name, filling Prj1 to
            // Prj4 and leaving unused slots as "".
            string[] prjNameSub = prj.Split(' ');
            string Prj1 = "", Prj2 = "", Prj3 = "", Prj4 = "";

            if (0 < prjNameSub.Length)
                Prj1 = prjNameSub[0].ToString();
            if (1 < prjNameSub.Length)
                Prj2 = prjNameSub[1].ToString();
            if (2 < prjNameSub.Length)
                Prj3 = prjNameSub[2].ToString();
            if (3 < prjNameSub.Length)
                Prj4 = prjNameSub[3].ToString();



            // Nine parameters are built. The eight name and project pieces are always sent as
            // strings, even when empty, while ContNo alone becomes NULL when empty.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[9];

            objSQLParam[0] = new SqlParameter("@AccName1", SqlDbType.NVarChar,100);
            objSQLParam[0].Value = AccName1;

            objSQLParam[1] = new SqlParameter("@AccName2", SqlDbType.NVarChar, 100);
            objSQLParam[1].Value = AccName2;

            objSQLParam[2] = new SqlParameter("@AccName3", SqlDbType.NVarChar, 100);
            objSQLParam[2].Value = AccName3;

            objSQLParam[3] = new SqlParameter("@AccName4", SqlDbType.NVarChar, 100);
            objSQLParam[3].Value = AccName4;

            objSQLParam[4] = new SqlParameter("@Prj1", SqlDbType.NVarChar, 100);
            objSQLParam[4].Value = Prj1;

            objSQLParam[5] = new SqlParameter("@Prj2", SqlDbType.NVarChar, 100);
            objSQLParam[5].Value = Prj2;

            objSQLParam[6] = new SqlParameter("@Prj3", SqlDbType.NVarChar, 100);
            objSQLParam[6].Value = Prj3;

            objSQLParam[7] = new SqlParameter("@Prj4", SqlDbType.NVarChar, 100);
            objSQLParam[7].Value = Prj4;

            // ContNo is typed NVarChar(50), not Int, so contract numbers that contain letters pass
            // through without numeric conversion.
            objSQLParam[8] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            if (ContNo != string.Empty)
            objSQLParam[8].Value = ContNo;
            else objSQLParam[8].Value = DBNull.Value;

            // The connection is opened only after every parameter is built, so a throw in the
            // splitting code above happens before anything is opened.
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("SerchSubContractorCont", objSQLParam);
            objData.close();
            return dtTable;
        }
        //============================================
        public DataTable getSubContractorNoInExtract(string ContID)
        {
            // ContID goes to an Int parameter with no empty check, unlike updatePrevSupCotractNo
            // and ChkExtractDeleteOrEdit. Empty text is not turned into NULL here.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];
            objSQLParam[0] = new SqlParameter("@ContID", SqlDbType.Int);
            objSQLParam[0].Value = ContID;

            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("getSubContractorNoInExtract", objSQLParam);
            objData.close();
            return dtTable;
        }
        //==========================
        public DataTable getSubContractorDetalesInExtract(string ContID)
        {
            // Builds ContID exactly as getSubContractorNoInExtract does, but runs the separate
            // procedure getSubContractorDetalesInExtract.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];
            objSQLParam[0] = new SqlParameter("@ContID", SqlDbType.Int);
            objSQLParam[0].Value = ContID;

            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("getSubContractorDetalesInExtract", objSQLParam);
            objData.close();
            return dtTable;
        }
        //=============================
        public void addExtractDetales(string extractID, string extractNo,
            string WorkType , string Unit , string LastQty , string QtyInPeriod,
            string NetQty , string Price , string NetValue , string RowID)
        {
            // Inserts the values for one detail row per call. Saving several rows means one call
            // per row, and each call opens and closes its own connection.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[10];

            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value = extractID;

            objSQLParam[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            objSQLParam[1].Value = extractNo;

            // WorkType allows up to 900 characters, far more than any other text field in this
            // class.
            objSQLParam[2] = new SqlParameter("@WorkType", SqlDbType.NVarChar, 900);
            objSQLParam[2].Value = WorkType;

            objSQLParam[3] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            objSQLParam[3].Value = Unit;

            // The quantities, price and value are all typed Money, so fractional text like "2.75"
            // keeps its decimals. Each empty string becomes NULL rather than zero.
            objSQLParam[4] = new SqlParameter("@LastQty", SqlDbType.Money);
            if (LastQty != string.Empty)
            objSQLParam[4].Value = LastQty;
            else objSQLParam[4].Value = DBNull.Value;

            objSQLParam[5] = new SqlParameter("@QtyInPeriod", SqlDbType.Money);
            if (QtyInPeriod != string.Empty)
                objSQLParam[5].Value = QtyInPeriod;
            else objSQLParam[5].Value = DBNull.Value;

            objSQLParam[6] = new SqlParameter("@NetQty", SqlDbType.Money);
            if (NetQty  != string.Empty)
                objSQLParam[6].Value = NetQty;
            else objSQLParam[6].Value = DBNull.Value;

            objSQLParam[7] = new SqlParameter("@Price", SqlDbType.Money);
            if (Price != string.Empty)
            objSQLParam[7].Value = Price;
            else objSQLParam[7].Value = DBNull.Value;

            objSQLParam[8] = new SqlParameter("@NetValue", SqlDbType.Money);
            if (NetValue != string.Empty)
            objSQLParam[8].Value = NetValue;
            else objSQLParam[8].Value = DBNull.Value;

            // RowID is optional: empty text sends NULL, and any other text must be an integer.
            objSQLParam[9] = new SqlParameter("@RowID", SqlDbType.Int);
            if (RowID != string.Empty)
            objSQLParam[9].Value = RowID;
            else objSQLParam[9].Value = DBNull.Value;

            objData.ExecuteCommand("addExtractDetales", objSQLParam);
            objData.close();

        }
        //============================
        public void postExtractN(string extractID, string post)
        {
            // post is sent as NVarChar(50), not Bit, so the text value reaches the procedure
            // unchanged.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[2];

            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value = extractID;

            objSQLParam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            objSQLParam[1].Value = post;

            objData.open();
            objData.ExecuteCommand("postExtractN", objSQLParam);
            objData.close();
        }
        //==========================
        public void PostExtractToJornal(string Prj, string ContractorID,
            string HajezID, string TaxID, string PrjDebit, string ContractorCredit
            , string TaxDebit ,string HajezCredit , string Deteles, string Doc
            , string OP, DateTime AccDate,string extractID ,string LoacalizationInEnt,
            string TaxType, string CostID,string DescAmt,string DescDetailes,string DescTax)
        {
            // Sends accounts, amounts and texts in a single call. Unlike AddExtractNo, the Money
            // fields here (PrjDebit, ContractorCredit, TaxDebit, HajezCredit, DescAmt and DescTax)
            // have no empty-to-NULL mapping, so an empty string reaches conversion as is.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[19];
            
            // Prj, ContractorID, HajezID and TaxID are NVarChar(100) here, wider than the 50 used
            // for ContractorID and HajezID in AddExtractNo and UpdateExtractNo.
            objSQLParam[0] = new SqlParameter("@Prj", SqlDbType.NVarChar,100);
            objSQLParam[0].Value = Prj;
          
            objSQLParam[1] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 100);
            objSQLParam[1].Value = ContractorID;

            objSQLParam[2] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 100);
            objSQLParam[2].Value = HajezID;

            objSQLParam[3] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 100);
            objSQLParam[3].Value = TaxID;

            objSQLParam[4] = new SqlParameter("@PrjDebit", SqlDbType.Money);
            objSQLParam[4].Value = PrjDebit;

            objSQLParam[5] = new SqlParameter("@ContractorCredit", SqlDbType.Money);
            objSQLParam[5].Value = ContractorCredit;

            objSQLParam[6] = new SqlParameter("@TaxDebit", SqlDbType.Money);
            objSQLParam[6].Value = TaxDebit;

            objSQLParam[7] = new SqlParameter("@HajezCredit", SqlDbType.Money);
            objSQLParam[7].Value = HajezCredit;

            objSQLParam[8] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            objSQLParam[8].Value = Deteles;

            objSQLParam[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            objSQLParam[9].Value = Doc;

            objSQLParam[10] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            objSQLParam[10].Value = OP;

            // AccDate is typed Date, so any time part of the DateTime is dropped.
            objSQLParam[11] = new SqlParameter("@AccDate", SqlDbType.Date);
            objSQLParam[11].Value = AccDate;

            // extractID goes to an Int parameter with no empty check, so it must hold integer
            // text.
            objSQLParam[12] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[12].Value = extractID;

            objSQLParam[13] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            objSQLParam[13].Value = LoacalizationInEnt;

            objSQLParam[14] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            objSQLParam[14].Value = TaxType;

            objSQLParam[15] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            objSQLParam[15].Value = CostID;

            objSQLParam[16] = new SqlParameter("@DescAmt", SqlDbType.Money);
            objSQLParam[16].Value = DescAmt;

            objSQLParam[17] = new SqlParameter("@DescDetailes", SqlDbType.NVarChar, 200);
            objSQLParam[17].Value = DescDetailes;

            objSQLParam[18] = new SqlParameter("@DescTax", SqlDbType.Money);
            objSQLParam[18].Value = DescTax;

            
            objData.ExecuteCommand("PostExtractToJornal", objSQLParam);
            objData.close();
        }
        //======================
        public void delete_ent_for_update(string Doc)
        {
            // Keyed only by Doc as NVarChar(50). PostExtractToJornal and post_ent_deteles use the
            // same parameter name and size, so one Doc value fits all three.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];
            objSQLParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            objSQLParam[0].Value = Doc;
 

            objData.open();
            objData.ExecuteCommand("delete_ent_for_update", objSQLParam);
            objData.close();
        }
        //=========================
        public void post_ent_deteles(string Doc,string post)
        {
            // Doc and post are both plain text and are passed as given. The connection is opened
            // only after both parameters are ready.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[2];

            objSQLParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            objSQLParam[0].Value = Doc;

            objSQLParam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            objSQLParam[1].Value = post;
            
            objData.open();
            objData.ExecuteCommand("post_ent_deteles", objSQLParam);
            objData.close();

        }
        //================
        public DataTable ChkExtractDeleteOrEdit(string SubContExtractNo, string ContID)
        {
            // Returns a table rather than a bool, so the caller decides from the rows it gets.
            // Both inputs map empty text to NULL, so two empty strings send two NULLs.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[2];

            objSQLParam[0] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            if (SubContExtractNo != string.Empty)
                objSQLParam[0].Value = SubContExtractNo;
            else objSQLParam[0].Value = DBNull.Value;

            objSQLParam[1] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                objSQLParam[1].Value = ContID;
            else objSQLParam[1].Value = DBNull.Value;

            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("ChkExtractDeleteOrEdit", objSQLParam);
            objData.close();
            return dtTable;
        }
        //==========================
        public void DeleteExtractNo(string extractID)
        {
            // Sends only the extract id, with no empty check, so "" is passed on for Int
            // conversion.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];

            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            objSQLParam[0].Value = extractID;

            objData.ExecuteCommand("DeleteExtractNo", objSQLParam);
            objData.close();

        }
        //============================
        public void UpdateExtractSetting(string TaxID,
           string TaxPercent, string Orgin, string TaxType, bool chkEnglish)
        {
            // No extract id is sent, so which rows the procedure changes is not chosen here.
            // TaxPercent is Money and becomes NULL when empty, while text such as "14" is sent as
            // 14.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[5];

            objSQLParam[0] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            objSQLParam[0].Value = TaxID;

            objSQLParam[1] = new SqlParameter("@TaxPercent", SqlDbType.Money);
            if (TaxPercent!= string.Empty)
            objSQLParam[1].Value = TaxPercent;
            else  objSQLParam[1].Value = DBNull.Value;

            objSQLParam[2] = new SqlParameter("@Orgin", SqlDbType.NVarChar, 100);
            objSQLParam[2].Value = Orgin;

            objSQLParam[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 100);
            objSQLParam[3].Value = TaxType;

            objSQLParam[4] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            objSQLParam[4].Value = chkEnglish;

            objData.ExecuteCommand("UpdateExtractSetting", objSQLParam);
            objData.close();

        }
        //===============================
        public DataTable getExtractEntryToPrint(string extractID)
        {
            // Handles the id the same way as getExtractDetales: empty text gives NULL, and any
            // other text must be an integer.
            DataAccessLayer objData = new DataAccessLayer();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];


            objSQLParam[0] = new SqlParameter("@extractID", SqlDbType.Int);
            if (extractID != string.Empty)
                objSQLParam[0].Value = extractID;
            else objSQLParam[0].Value = DBNull.Value;
            objData.open();
            DataTable dtTable = new DataTable();
            dtTable = objData.SelectData("getExtractEntryToPrint", objSQLParam);
            objData.close();
            return dtTable;
        }
        //============================

        public void updatePrevSupCotractNo(string ContID)
        {
            // Runs an update keyed by ContID. Empty text sends NULL, so calling it with "" still
            // executes the procedure, with a NULL argument.
            DataAccessLayer objData = new DataAccessLayer();
            objData.open();
            //==========================
            SqlParameter[] objSQLParam = new SqlParameter[1];

            objSQLParam[0] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
            objSQLParam[0].Value = ContID;
            else objSQLParam[0].Value = DBNull.Value;

            objData.ExecuteCommand("updatePrevSupCotractNo", objSQLParam);
            objData.close();

        }
    }
}
