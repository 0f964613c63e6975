/*
 * Passes owner-extract data between callers and the database: every method creates its own
 * DataAccessLayer, opens it, runs exactly one named routine through SelectData (reads, returning a
 * DataTable) or ExecuteCommand (writes, returning nothing), then closes it. No state is kept
 * between calls; the class has no fields, so any order between calls, such as saving a header
 * before its rows or deleting old rows before re-adding them, is left to the caller. Most numeric
 * and date inputs arrive as strings and are turned into typed SqlParameter objects here. Many
 * optional ones map an empty string to DBNull, while others are passed through unchecked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;


namespace ALTENIX.BL
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. It holds no fields, so a single
    /// instance can be reused freely; each method builds and drops its own DataAccessLayer.
    /// </summary>
    class OwnerExtractCls
    {
        /// <summary>
        /// الاستخلاص
        /// </summary>
        public DataTable getLastOwnerExtractNo()
        {
            // Takes no input. SelectData is given null instead of a parameter array, so the named
            // routine must accept no arguments.
            DataAccessLayer AccessLayer = new DataAccessLayer();
            AccessLayer.open();
            DataTable getData = new DataTable();
            // The table returned by SelectData replaces the empty one created just above, so
            // callers get whatever columns the routine yields. An empty result comes back as a
            // table with no rows rather than null, as far as this method is concerned.
            getData = AccessLayer.SelectData("getLastOwnerExtractNo", null);
            AccessLayer.close();
            return getData;
        }

        /// <summary>
        /// Same no-argument read as the method above but runs a differently named routine. Callers
        /// pick the result column themselves, since nothing here reads or checks the returned rows.
        /// </summary>
        public DataTable get_last_OwnerExtract_ID()
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("get_last_OwnerExtract_ID", null);
            AccessLayer.close();
            return getData;
        }

        /// <summary>
        /// A third no-argument read, built in the same way. It is kept separate from
        /// getLastOwnerExtractNo because it calls a different routine name.
        /// </summary>
        public DataTable get_last_OwnerExtract_No()
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("get_last_OwnerExtract_No", null);
            AccessLayer.close();
            return getData;
        }
        /// <summary>
        /// Reads the stored rows for one extract ID. Unlike the write methods, it builds the
        /// parameter before opening the connection; either order works, as long as open comes
        /// before SelectData.
        /// </summary>
        public DataTable getOwnerExtractDetales(string extractID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            
            SqlParameter[] sqlParameter = new SqlParameter[1];

            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            // An empty ID is sent as DBNull rather than "", because "" cannot be converted to Int.
            // A null string is not equal to string.Empty, so null passes this check and is
            // assigned as-is.
            if (extractID != string.Empty)
                sqlParameter[0].Value = extractID;
            else
                sqlParameter[0].Value = DBNull.Value;

            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("getOwnerExtractDetales", sqlParameter);
            AccessLayer.close();
            return getData;
        }
        /// <summary>
        /// Writes one extract header from 28 values. Most are raw form text: the Int and Money ones
        /// are converted to SQL types when the command runs, so text that is not a number (for
        /// example "12,5a") fails at ExecuteCommand rather than here.
        /// </summary>
        public void AddOwnerExtractNo(string extractID, string extractNo, string ContID, DateTime extractDate,
      DateTime StartDate, DateTime EndDate, string Doc, string SubContExtractNo, string ContractorID, string HajezID, 
      string txtPrj, string txtRemarks, string Detales, string txtPrintfieled1, string txtPrintfieled2, 
      string txtPrintfieled3, string txtPrintfieled4, string txtPrintfieled5, string CostID, bool rdbQty,
            bool chkAmtIncTax,string txtHajezPercent,string lblNet,string lblTotal,string lblHajezTotal,string lblTaxTotal,
          bool IsFree,  string IncomingAccID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            // Unlike the read methods, the connection is opened before the parameters are built.
            // Nothing between here and ExecuteCommand touches the connection, so the order has no
            // effect on the result.
            AccessLayer.open();
                       
            // The array length must equal the number of slots filled below. If a parameter is
            // added without growing the array, assigning the new index throws
            // IndexOutOfRangeException; if the array is grown without filling the slot, a null
            // entry is passed on.
            SqlParameter[] sqlParameter = new SqlParameter[28]; 
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            // extractID and extractNo get no empty-string check, so both must already hold digits.
            // An empty value here only fails once the command executes.
            sqlParameter[0].Value = extractID;
            sqlParameter[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            sqlParameter[1].Value = extractNo;
            sqlParameter[2] = new SqlParameter("@ContID", SqlDbType.Int);
            // ContID is optional: "" becomes DBNull so the header can be saved with no contract
            // ID.
            if (ContID != string.Empty)
                sqlParameter[2].Value = ContID;
            else
                sqlParameter[2].Value = DBNull.Value;
            // The three DateTime values go in as SqlDbType.Date, which keeps only the calendar
            // date. For example 2:30 PM on a given day is stored as that day alone.
            sqlParameter[3] = new SqlParameter("@extractDate", SqlDbType.Date);
            sqlParameter[3].Value = extractDate;
            sqlParameter[4] = new SqlParameter("@StartDate", SqlDbType.Date);
            sqlParameter[4].Value = StartDate;
            sqlParameter[5] = new SqlParameter("@EndDate", SqlDbType.Date);
            sqlParameter[5].Value = EndDate;
            // Text fields declare a size such as 50, 100 or 200 characters. Keep these in step
            // with the routine's declared parameter sizes when changing either side.
            sqlParameter[6] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            sqlParameter[6].Value = Doc;
            sqlParameter[7] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            // Same empty-to-DBNull rule as ContID: an empty SubContExtractNo is stored as no value
            // instead of failing Int conversion.
            if (SubContExtractNo != string.Empty)
                sqlParameter[7].Value = SubContExtractNo;
            else
                sqlParameter[7].Value = DBNull.Value;
            // ContractorID and HajezID are declared as NVarChar although they are IDs, so any text
            // is accepted without numeric conversion.
            sqlParameter[8] = new SqlParameter("@ContractorID", SqlDbType.NVarChar,50);
            sqlParameter[8].Value = ContractorID;
            sqlParameter[9] = new SqlParameter("@HajezID", SqlDbType.NVarChar,50);
            sqlParameter[9].Value = HajezID;
            sqlParameter[10] = new SqlParameter("@txtPrj", SqlDbType.NVarChar,100);
            sqlParameter[10].Value = txtPrj;
            sqlParameter[11] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            sqlParameter[11].Value = txtRemarks;
            sqlParameter[12] = new SqlParameter("@Detales", SqlDbType.NVarChar,200);
            sqlParameter[12].Value = Detales;
            sqlParameter[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar,200);
            sqlParameter[13].Value = txtPrintfieled1;
            sqlParameter[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar,200);
            sqlParameter[14].Value = txtPrintfieled2;
            sqlParameter[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar,200);
            sqlParameter[15].Value = txtPrintfieled3;
            sqlParameter[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar,200);
            sqlParameter[16].Value = txtPrintfieled4;
            sqlParameter[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar,200);
            sqlParameter[17].Value = txtPrintfieled5;
            sqlParameter[18] = new SqlParameter("@CostID", SqlDbType.NVarChar,50);
            sqlParameter[18].Value = CostID;
            sqlParameter[19] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            sqlParameter[19].Value = rdbQty;
            sqlParameter[20] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit);
            sqlParameter[20].Value = chkAmtIncTax;
            // This block and the four after it (net, total, retention total, tax total) are Money
            // fields. Each sends "" as DBNull and passes other text, such as "12.5" for the
            // percent, for conversion at execution.
            sqlParameter[21] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                sqlParameter[21].Value = txtHajezPercent;
            else
                sqlParameter[21].Value = DBNull.Value;
            sqlParameter[22] = new SqlParameter("@lblNet", SqlDbType.Money);
            if (lblNet != string.Empty)
                sqlParameter[22].Value = lblNet;
            else
                sqlParameter[22].Value = DBNull.Value;
            sqlParameter[23] = new SqlParameter("@lblTotal", SqlDbType.Money);
            if (lblTotal != string.Empty)
                sqlParameter[23].Value = lblTotal;
            else
                sqlParameter[23].Value = DBNull.Value;
            sqlParameter[24] = new SqlParameter("@lblHajezTotal", SqlDbType.Money);
            if (lblHajezTotal != string.Empty)
                sqlParameter[24].Value = lblHajezTotal;
            else
                sqlParameter[24].Value = DBNull.Value;
            sqlParameter[25] = new SqlParameter("@lblTaxTotal", SqlDbType.Money);
            if (lblTaxTotal != string.Empty)
                sqlParameter[25].Value = lblTaxTotal;
            else
                sqlParameter[25].Value = DBNull.Value;
            // IsFree and IncomingAccID are the last two slots of the add call. The update method
            // puts different values at these positions, so slot numbers must not be copied between
            // the two methods.
            sqlParameter[26] = new SqlParameter("@IsFree",SqlDbType.Bit);
            sqlParameter[26].Value = IsFree;
            sqlParameter[27] = new SqlParameter("@IncomingAccID", SqlDbType.NVarChar, 50);
            sqlParameter[27].Value = IncomingAccID;

            // ExecuteCommand returns nothing to the caller, so the new header's ID is not known
            // here. The get_last_OwnerExtract_ID read exists for fetching it afterwards.
            AccessLayer.ExecuteCommand("AddOwnerExtractNo", sqlParameter);
            AccessLayer.close();
        }
        /// <summary>
        /// Rewrites an existing header. The first 26 values match AddOwnerExtractNo in name, type
        /// and slot, but IsFree is absent and ten values are added: discount, down payment,
        /// contractor net, journal and cost-tax fields.
        /// </summary>
        public void UpdateOwnerExtractNo(string extractID, string extractNo, string ContID, DateTime extractDate,
      DateTime StartDate, DateTime EndDate, string Doc, string SubContExtractNo, string ContractorID,
        string HajezID, string txtPrj, string txtRemarks, string Detales, string txtPrintfieled1, 
        string txtPrintfieled2, string txtPrintfieled3, string txtPrintfieled4, string txtPrintfieled5,
        string CostID, bool rdbQty, bool chkAmtIncTax, string txtHajezPercent, string lblNet, string lblTotal,
            string lblHajezTotal, string lblTaxTotal,bool chkWithoutTax, string DescAmt, string DescDetailes,
            string PayDown, string ContractorNet , string JournalVocherOP , string IncomingAccID,
            string CostTaxAccID,string CostTaxID,string CostTaxDetales)
       {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            AccessLayer.open();          
            // 36 slots, indices 0–35. The same length-versus-filled-slots rule as in the add
            // method applies.
            SqlParameter[] sqlParameter = new SqlParameter[36]; 
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            // extractID selects the row to update and is not checked for empty, so it must be a
            // real numeric ID.
            sqlParameter[0].Value = extractID;
            sqlParameter[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            sqlParameter[1].Value = extractNo;
            sqlParameter[2] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                sqlParameter[2].Value = ContID;
            else
                sqlParameter[2].Value = DBNull.Value;
            sqlParameter[3] = new SqlParameter("@extractDate", SqlDbType.Date);
            sqlParameter[3].Value = extractDate;
            sqlParameter[4] = new SqlParameter("@StartDate", SqlDbType.Date);
            sqlParameter[4].Value = StartDate;
            sqlParameter[5] = new SqlParameter("@EndDate", SqlDbType.Date);
            sqlParameter[5].Value = EndDate;
            sqlParameter[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[6].Value = Doc;
            sqlParameter[7] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            if (SubContExtractNo != string.Empty)
                sqlParameter[7].Value = SubContExtractNo;
            else
                sqlParameter[7].Value = DBNull.Value;
            sqlParameter[8] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 50);
            sqlParameter[8].Value = ContractorID;
            sqlParameter[9] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 50);
            sqlParameter[9].Value = HajezID;
            sqlParameter[10] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            sqlParameter[10].Value = txtPrj;
            sqlParameter[11] = new SqlParameter("@txtRemarks", SqlDbType.NVarChar, 200);
            sqlParameter[11].Value = txtRemarks;
            sqlParameter[12] = new SqlParameter("@Detales", SqlDbType.NVarChar, 200);
            sqlParameter[12].Value = Detales;
            sqlParameter[13] = new SqlParameter("@txtPrintfieled1", SqlDbType.NVarChar, 200);
            sqlParameter[13].Value = txtPrintfieled1;
            sqlParameter[14] = new SqlParameter("@txtPrintfieled2", SqlDbType.NVarChar, 200);
            sqlParameter[14].Value = txtPrintfieled2;
            sqlParameter[15] = new SqlParameter("@txtPrintfieled3", SqlDbType.NVarChar, 200);
            sqlParameter[15].Value = txtPrintfieled3;
            sqlParameter[16] = new SqlParameter("@txtPrintfieled4", SqlDbType.NVarChar, 200);
            sqlParameter[16].Value = txtPrintfieled4;
            sqlParameter[17] = new SqlParameter("@txtPrintfieled5", SqlDbType.NVarChar, 200);
            sqlParameter[17].Value = txtPrintfieled5;
            sqlParameter[18] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            sqlParameter[18].Value = CostID;
            sqlParameter[19] = new SqlParameter("@rdbQty", SqlDbType.Bit);
            sqlParameter[19].Value = rdbQty;
            sqlParameter[20] = new SqlParameter("@chkAmtIncTax", SqlDbType.Bit);
            sqlParameter[20].Value = chkAmtIncTax;
            sqlParameter[21] = new SqlParameter("@txtHajezPercent", SqlDbType.Money);
            if (txtHajezPercent != string.Empty)
                sqlParameter[21].Value = txtHajezPercent;
            else
                sqlParameter[21].Value = DBNull.Value;
            sqlParameter[22] = new SqlParameter("@lblNet", SqlDbType.Money);
            if (lblNet != string.Empty)
                sqlParameter[22].Value = lblNet;
            else
                sqlParameter[22].Value = DBNull.Value;
            sqlParameter[23] = new SqlParameter("@lblTotal", SqlDbType.Money);
            if (lblTotal != string.Empty)
                sqlParameter[23].Value = lblTotal;
            else
                sqlParameter[23].Value = DBNull.Value;
            sqlParameter[24] = new SqlParameter("@lblHajezTotal", SqlDbType.Money);
            if (lblHajezTotal != string.Empty)
                sqlParameter[24].Value = lblHajezTotal;
            else
                sqlParameter[24].Value = DBNull.Value;
            sqlParameter[25] = new SqlParameter("@lblTaxTotal", SqlDbType.Money);
            if (lblTaxTotal != string.Empty)
                sqlParameter[25].Value = lblTaxTotal;
            else
                sqlParameter[25].Value = DBNull.Value;
            // Slot 26 here is chkWithoutTax, whereas in the add method slot 26 holds IsFree. From
            // this point the two arrays differ.
            sqlParameter[26] = new SqlParameter("@chkWithoutTax", SqlDbType.Bit);
            sqlParameter[26].Value = chkWithoutTax;
            // DescAmt, PayDown and ContractorNet below are Money values that use the
            // empty-to-DBNull rule. DescDetailes between them is plain text and is passed through
            // unchanged, even when empty.
            sqlParameter[27] = new SqlParameter("@DescAmt", SqlDbType.Money);
            if (DescAmt != string.Empty)
                sqlParameter[27].Value = DescAmt;
            else
                sqlParameter[27].Value = DBNull.Value;
            sqlParameter[28] = new SqlParameter("@DescDetailes", SqlDbType.NVarChar, 200);
            sqlParameter[28].Value = DescDetailes;
            sqlParameter[29] = new SqlParameter("@PayDown", SqlDbType.Money);
            if (PayDown != string.Empty)
                sqlParameter[29].Value = PayDown;
            else
                sqlParameter[29].Value = DBNull.Value;
            sqlParameter[30] = new SqlParameter("@ContractorNet", SqlDbType.Money);
            if (ContractorNet != string.Empty)
                sqlParameter[30].Value = ContractorNet;
            else
                sqlParameter[30].Value = DBNull.Value;
            // JournalVocherOP and the cost-tax account, ID and detail fields are text, passed as
            // given with no empty check. An empty one is stored as "" rather than as no value.
            sqlParameter[31] = new SqlParameter("@JournalVocherOP", SqlDbType.NVarChar, 50);
            sqlParameter[31].Value = JournalVocherOP;
            sqlParameter[32] = new SqlParameter("@IncomingAccID", SqlDbType.NVarChar, 50);
            sqlParameter[32].Value = IncomingAccID;
            sqlParameter[33] = new SqlParameter("@CostTaxAccID", SqlDbType.NVarChar, 50);
            sqlParameter[33].Value = CostTaxAccID;
            sqlParameter[34] = new SqlParameter("@CostTaxID", SqlDbType.NVarChar, 50);
            sqlParameter[34].Value = CostTaxID;
            sqlParameter[35] = new SqlParameter("@CostTaxDetales", SqlDbType.NVarChar, 200);
            sqlParameter[35].Value = CostTaxDetales;
            // The routine name differs from the add call only in its first word. The parameter set
            // must match what this routine declares, not what AddOwnerExtractNo declares.
            AccessLayer.ExecuteCommand("UpdateOwnerExtractNo", sqlParameter);
            AccessLayer.close();
       }
        /// <summary>
        /// Runs a delete routine keyed by extract ID with no empty check. It takes no part in
        /// UpdateOwnerExtractNo itself, so a caller that replaces detail rows must call it, then
        /// addOwnerExtractDetales for each row.
        /// </summary>
        public void deleteOwnerExtractDetalesUpdate(string extractID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            sqlParameter[0].Value = extractID;
            AccessLayer.ExecuteCommand("deleteOwnerExtractDetalesUpdate", sqlParameter);
            AccessLayer.close();
        }

        /// <summary>
        /// Searches contracts by up to four words of an account name and four words of a project
        /// name, plus an optional contract number. AccName and prj must not be null, because Split
        /// is called on them directly.
        /// </summary>
        public DataTable SerchOwnerCotractNo(string AccName,string prj,string ContNo)
        {
            
            
            string val = AccName;
            // Splits on single spaces. For example "North Gate Tower" gives AccName1 "North",
            // AccName2 "Gate", AccName3 "Tower" and AccName4 "". Two spaces in a row produce an
            // empty word in between, and words after the fourth are dropped.
            string[] val1 = val.Split(' ');
            string AccName1 = "";
            string AccName2 = "";
            string AccName3 = "";
            string AccName4 = "";

            // Each index is guarded by the array length, so fewer than four words leaves the later
            // names as "". An empty input still yields one element, "", so AccName1 becomes "".
            if (0 < val1.Length)
                AccName1 = val1[0].ToString();
            if (1 < val1.Length)
                AccName2 = val1[1].ToString();
            if (2 < val1.Length)
                AccName3 = val1[2].ToString();
            if (3 < val1.Length)
                AccName4 = val1[3].ToString();

            // The project text goes through the same four-word split. For example "Phase Two"
            // fills Prj1 and Prj2 and leaves Prj3 and Prj4 empty.
            string val2 = prj;
            string[] val3 = val2.Split(' ');
            string Prj1 = "";
            string Prj2 = "";
            string Prj3 = "";
            string Prj4 = "";
            

            if (0 < val3.Length)
                Prj1 = val3[0].ToString();
            if (1 < val3.Length)
                Prj2 = val3[1].ToString();
            if (2 < val3.Length)
                Prj3 = val3[2].ToString();
            if (3 < val3.Length)
                Prj4 = val3[3].ToString();

            
            DataAccessLayer AccessLayer = new DataAccessLayer();
            
            // Nine slots: four name words, four project words and the contract number, in that
            // order.
            SqlParameter[] sqlParameter = new SqlParameter[9];

            sqlParameter[0] = new SqlParameter("@AccName1", SqlDbType.NVarChar, 100); 
            // The word slots are always sent as strings, possibly "", never DBNull. Only ContNo
            // gets the null mapping below.
            sqlParameter[0].Value = AccName1;
            sqlParameter[1] = new SqlParameter("@AccName2", SqlDbType.NVarChar, 100);
            sqlParameter[1].Value = AccName2;
            sqlParameter[2] = new SqlParameter("@AccName3", SqlDbType.NVarChar, 100);
            sqlParameter[2].Value = AccName3;
            sqlParameter[3] = new SqlParameter("@AccName4", SqlDbType.NVarChar, 100);
            sqlParameter[3].Value = AccName4;
            sqlParameter[4] = new SqlParameter("@Prj1", SqlDbType.NVarChar, 100); 
            sqlParameter[4].Value = Prj1;
            sqlParameter[5] = new SqlParameter("@Prj2", SqlDbType.NVarChar, 100);
            sqlParameter[5].Value = Prj2;
            sqlParameter[6] = new SqlParameter("@Prj3", SqlDbType.NVarChar, 100);
            sqlParameter[6].Value = Prj3;
            sqlParameter[7] = new SqlParameter("@Prj4", SqlDbType.NVarChar, 100);
            sqlParameter[7].Value = Prj4;
            sqlParameter[8] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            // An empty ContNo becomes DBNull, so a caller can search by name and project alone.
            if (ContNo != string.Empty)
                sqlParameter[8].Value = ContNo;
            else
                sqlParameter[8].Value = DBNull.Value;

            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("SerchOwnerCotractNo", sqlParameter);
            AccessLayer.close();
            return getData;         
         
        }
        /// <summary>
        /// Reads by contract ID. ContID is assigned without an empty check, so "" fails Int
        /// conversion when SelectData runs.
        /// </summary>
        public DataTable getOwnerCotractNoInExtract(string  ContID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            SqlParameter[] sqlParameter = new SqlParameter[1];

            sqlParameter[0] = new SqlParameter("@ContID", SqlDbType.Int);
            sqlParameter[0].Value = ContID;
          
            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("getOwnerCotractNoInExtract", sqlParameter);
            AccessLayer.close();
            return getData;
        }
        /// <summary>
        /// Same shape as the method above, with the same unchecked ContID, but calls the details
        /// routine for the contract.
        /// </summary>
        public DataTable getOwnerCotractDeatlesInExtract(string ContID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            SqlParameter[] sqlParameter = new SqlParameter[1];

            sqlParameter[0] = new SqlParameter("@ContID", SqlDbType.Int);
            sqlParameter[0].Value = ContID;

            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("getOwnerCotractDeatlesInExtract", sqlParameter);
            AccessLayer.close();
            return getData;
        }

     



        /// <summary>
        /// Inserts one detail row per call. A caller saving an extract with many rows calls this
        /// once per row, each time opening and closing a new DataAccessLayer.
        /// </summary>
        public void addOwnerExtractDetales(string extractID, string extractNo, string WorkType,
     string Unit, string LastQty, string QtyInPeriod, string NetQty, string Price, string NetValue,
     string RowID, string CurrentValue, string TaxFactor, string TaxValue,string TotalIncTax)
        {

            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();


            // 14 slots, indices 0–13, filled in order below.
            SqlParameter[] sqlParameter = new SqlParameter[14];
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            // extractID and extractNo are not checked for empty and link the row to its header, so
            // they must already be numeric.
            sqlParameter[0].Value = extractID;
            sqlParameter[1] = new SqlParameter("@extractNo", SqlDbType.Int);
            sqlParameter[1].Value = extractNo;
            // WorkType allows up to 900 characters, far more than the other text fields in this
            // class.
            sqlParameter[2] = new SqlParameter("@WorkType", SqlDbType.NVarChar, 900);
            sqlParameter[2].Value = WorkType;
            sqlParameter[3] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = Unit;
            sqlParameter[4] = new SqlParameter("@LastQty", SqlDbType.Money);
            // The quantity and amount fields from here on are Money and use the empty-to-DBNull
            // rule. A blank grid cell is stored as no value, not zero.
            if (LastQty != string.Empty)
                sqlParameter[4].Value = LastQty;
            else
                sqlParameter[4].Value = DBNull.Value;
            sqlParameter[5] = new SqlParameter("@QtyInPeriod", SqlDbType.Money);
            if (QtyInPeriod != string.Empty)
                sqlParameter[5].Value = QtyInPeriod;
            else
                sqlParameter[5].Value = DBNull.Value;
            sqlParameter[6] = new SqlParameter("@NetQty", SqlDbType.Money);
            if (NetQty != string.Empty)
                sqlParameter[6].Value = NetQty;
            else
                sqlParameter[6].Value = DBNull.Value;
            sqlParameter[7] = new SqlParameter("@Price", SqlDbType.Money);
            if (Price != string.Empty)
                sqlParameter[7].Value = Price;
            else
                sqlParameter[7].Value = DBNull.Value;
            sqlParameter[8] = new SqlParameter("@NetValue", SqlDbType.Money);
            if (NetValue != string.Empty)
                sqlParameter[8].Value = NetValue;
            else
                sqlParameter[8].Value = DBNull.Value;
            // RowID is an Int with the same empty rule, so a row without a number is saved with
            // DBNull.
            sqlParameter[9] = new SqlParameter("@RowID", SqlDbType.Int);
            if (RowID != string.Empty)
                sqlParameter[9].Value = RowID;
            else
                sqlParameter[9].Value = DBNull.Value;
            sqlParameter[10] = new SqlParameter("@CurrentValue", SqlDbType.Money);
            if (CurrentValue != string.Empty)
                sqlParameter[10].Value = CurrentValue;
            else
                sqlParameter[10].Value = DBNull.Value;
            // TaxFactor is text, unlike the Money fields around it, so it is passed as given,
            // including "", with no numeric conversion.
            sqlParameter[11] = new SqlParameter("@TaxFactor", SqlDbType.NVarChar, 50);
           sqlParameter[11].Value = TaxFactor;
            sqlParameter[12] = new SqlParameter("@TaxValue", SqlDbType.Money);
            if (TaxValue != string.Empty)
                sqlParameter[12].Value = TaxValue;
            else
                sqlParameter[12].Value = DBNull.Value;
            sqlParameter[13] = new SqlParameter("@TotalIncTax", SqlDbType.Money);
            if (TotalIncTax != string.Empty)
                sqlParameter[13].Value = TotalIncTax;
            else
                sqlParameter[13].Value = DBNull.Value;

            // Runs the insert. Nothing is returned, and any conversion error in the Money or Int
            // slots surfaces here.
            AccessLayer.ExecuteCommand("addOwnerExtractDetales", sqlParameter);
            AccessLayer.close();
        }
        /// <summary>
        /// Sends an extract ID and a post value as text. Both are passed without empty checks; what
        /// values post may take is decided by the routine.
        /// </summary>
        public void postOwnerExtractNo(string extractID, string post)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            sqlParameter[0].Value = extractID;
            sqlParameter[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = post;
            AccessLayer.ExecuteCommand("postOwnerExtractNo", sqlParameter);
            AccessLayer.close();
        }
        /// <summary>
        /// Runs a delete routine keyed by the Doc text rather than by extract ID.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            AccessLayer.ExecuteCommand("delete_ent_for_update", sqlParameter);
            AccessLayer.close();
        }

        /// <summary>
        /// Same Doc-plus-post pair as postOwnerExtractNo, but keyed by Doc and sent to a different
        /// routine.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = post;
            AccessLayer.ExecuteCommand("post_ent_deteles", sqlParameter);
            AccessLayer.close();
        }

        /// <summary>
        /// Sends one extract's account IDs, debit and credit amounts, tax and discount amounts, and
        /// tax-cost fields in one call of 24 values. How they become journal lines is up to the
        /// routine.
        /// </summary>
        public void PostOwnerExtractToJornal(string Prj, string ContractorID, string HajezID, string TaxID,
      string PrjDebit, string ContractorCredit, string TaxDebit, string HajezCredit, string Deteles, string Doc, string OP,
      DateTime AccDate, string extractID, string LoacalizationInEnt, string TaxType,string CostID,
            string DescAmt,string DescDetailes, string DescTax, string prjAccid,
            string TaxCostAccID, string TaxCostCenter,string TaxCostAmt, string TaxCostDeteles)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();


            SqlParameter[] sqlParameter = new SqlParameter[24];
            sqlParameter[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 100);
            sqlParameter[0].Value = Prj;
            sqlParameter[1] = new SqlParameter("@ContractorID", SqlDbType.NVarChar, 100);
            sqlParameter[1].Value = ContractorID;
            sqlParameter[2] = new SqlParameter("@HajezID", SqlDbType.NVarChar, 100);
            sqlParameter[2].Value = HajezID;
            sqlParameter[3] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 100);
            sqlParameter[3].Value = TaxID;
            // PrjDebit, ContractorCredit, TaxDebit and HajezCredit are Money values with no empty
            // check, so callers must supply numbers, e.g. "0" rather than "" for a zero amount.
            sqlParameter[4] = new SqlParameter("@PrjDebit", SqlDbType.Money);
            sqlParameter[4].Value = PrjDebit;
            sqlParameter[5] = new SqlParameter("@ContractorCredit", SqlDbType.Money);
            sqlParameter[5].Value = ContractorCredit;
            sqlParameter[6] = new SqlParameter("@TaxDebit", SqlDbType.Money);
            sqlParameter[6].Value = TaxDebit;
            sqlParameter[7] = new SqlParameter("@HajezCredit", SqlDbType.Money);
            sqlParameter[7].Value = HajezCredit;
            sqlParameter[8] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            sqlParameter[8].Value = Deteles;
            sqlParameter[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[9].Value = Doc;
            // OP and Doc are sent as text. LoacalizationInEnt and TaxType follow in the same way,
            // with no validation here.
            sqlParameter[10] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            sqlParameter[10].Value = OP;
            sqlParameter[11] = new SqlParameter("@AccDate", SqlDbType.Date);
            sqlParameter[11].Value = AccDate;
            // extractID is an Int with no empty check, as in the other write methods.
            sqlParameter[12] = new SqlParameter("@extractID", SqlDbType.Int);
            sqlParameter[12].Value = extractID;
            sqlParameter[13] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            sqlParameter[13].Value = LoacalizationInEnt;
            sqlParameter[14] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            sqlParameter[14].Value = TaxType;
            sqlParameter[15] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // CostID and the four tax-cost fields below use the empty-to-DBNull rule. DescAmt and
            // DescTax do not, so a blank discount must still be sent as a number.
            if (CostID != string.Empty)
                sqlParameter[15].Value = CostID;
            else
                sqlParameter[15].Value = DBNull.Value;
            sqlParameter[16] = new SqlParameter("@DescAmt", SqlDbType.Money);
            sqlParameter[16].Value = DescAmt;
            sqlParameter[17] = new SqlParameter("@DescDetailes", SqlDbType.NVarChar, 200);
            sqlParameter[17].Value = DescDetailes;
            sqlParameter[18] = new SqlParameter("@DescTax", SqlDbType.Money);
            sqlParameter[18].Value = DescTax;
            sqlParameter[19] = new SqlParameter("@prjAccid", SqlDbType.NVarChar, 50);
            if(prjAccid!=string.Empty)
                sqlParameter[19].Value = prjAccid;
            else
                sqlParameter[19].Value = DBNull.Value;
            sqlParameter[20] = new SqlParameter("@TaxCostAccID", SqlDbType.NVarChar, 50);
            if (TaxCostAccID != string.Empty)
                sqlParameter[20].Value = TaxCostAccID;
            else
                sqlParameter[20].Value = DBNull.Value;
            sqlParameter[21] = new SqlParameter("@TaxCostCenter", SqlDbType.NVarChar, 50);
            if (TaxCostCenter != string.Empty)
                sqlParameter[21].Value = TaxCostCenter;
            else
                sqlParameter[21].Value = DBNull.Value;
            // TaxCostAmt is the only Money value in this call that accepts "" and maps it to
            // DBNull.
            sqlParameter[22] = new SqlParameter("@TaxCostAmt", SqlDbType.Money);
            if (TaxCostAmt != string.Empty)
                sqlParameter[22].Value = TaxCostAmt;
            else
                sqlParameter[22].Value = DBNull.Value;
            sqlParameter[23] = new SqlParameter("@TaxCostDeteles", SqlDbType.NVarChar, 200);
            sqlParameter[23].Value = TaxCostDeteles;

            // All 24 slots are filled before this call. Adding a value means growing the array and
            // filling the new index, as in the other write methods.
            AccessLayer.ExecuteCommand("PostOwnerExtractToJornal", sqlParameter);
            AccessLayer.close();
        }
        /// <summary>
        /// Saves settings: a tax ID and percent, text fields, and three flags. It takes no extract
        /// or contract ID, so it does not target any one extract.
        /// </summary>
        public void UpdateOwnerExtractSetting(string TaxID, string TaxPercent, string Orgin, string TaxType,bool chkEnglish,
            bool TaxOnIncoming, bool ErasPostInfo)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            AccessLayer.open();        
            SqlParameter[] sqlParameter = new SqlParameter[7];
            sqlParameter[0] = new SqlParameter("@TaxID", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = TaxID;
            sqlParameter[1] = new SqlParameter("@TaxPercent", SqlDbType.Money);
            // An empty percent is stored as DBNull, not zero. Other text, such as "15", is
            // converted to Money when the command runs.
            if (TaxPercent != string.Empty)
                sqlParameter[1].Value = TaxPercent;
            else
                sqlParameter[1].Value = DBNull.Value;
            sqlParameter[2] = new SqlParameter("@Orgin", SqlDbType.NVarChar,100);
            sqlParameter[2].Value = Orgin;
            sqlParameter[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 100);
            sqlParameter[3].Value = TaxType;
            sqlParameter[4] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            sqlParameter[4].Value = chkEnglish;
            sqlParameter[5] = new SqlParameter("@TaxOnIncoming", SqlDbType.Bit);
            sqlParameter[5].Value = TaxOnIncoming;
            sqlParameter[6] = new SqlParameter("@ErasPostInfo", SqlDbType.Bit);
            sqlParameter[6].Value = ErasPostInfo;
         

            AccessLayer.ExecuteCommand("UpdateOwnerExtractSetting", sqlParameter);
            AccessLayer.close();

        }


       
        /// <summary>
        /// Reads by sub-contract extract number and contract ID, both optional. Either may be ""
        /// and is then sent as DBNull, so a caller can check with only one of them.
        /// </summary>
        public DataTable ChkOwnerExtractDeleteOrEdit(string SubContExtractNo, string ContID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@SubContExtractNo", SqlDbType.Int);
            if (SubContExtractNo != string.Empty)
                sqlParameter[0].Value = SubContExtractNo;
            else
                sqlParameter[0].Value = DBNull.Value;
            sqlParameter[1] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                sqlParameter[1].Value = ContID;
            else
                sqlParameter[1].Value = DBNull.Value;
            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("ChkOwnerExtractDeleteOrEdit", sqlParameter);
            AccessLayer.close();
            return getData;
        }
        /// <summary>
        /// Deletes by extract ID with no empty check. Calling ChkOwnerExtractDeleteOrEdit first,
        /// and deciding from its rows, is left to the caller.
        /// </summary>
        public void DeleteOwnerExtractNo(string extractID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            sqlParameter[0].Value = extractID;
            AccessLayer.ExecuteCommand("DeleteOwnerExtractNo", sqlParameter);
            AccessLayer.close();

        }
        /// <summary>
        /// Print read keyed by extract ID. An empty ID becomes DBNull instead of failing Int
        /// conversion, the same rule as getOwnerExtractDetales.
        /// </summary>
        public DataTable getOwnerExtractEntryToPrint(string extractID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            SqlParameter[] sqlParameter = new SqlParameter[1];

            sqlParameter[0] = new SqlParameter("@extractID", SqlDbType.Int);
            if (extractID != string.Empty)
                sqlParameter[0].Value = extractID;
            else
                sqlParameter[0].Value = DBNull.Value;

            AccessLayer.open();
            DataTable getData = new DataTable();
            getData = AccessLayer.SelectData("getOwnerExtractEntryToPrint", sqlParameter);
            AccessLayer.close();
            return getData;
        }

       

       
        /// <summary>
        /// Runs an update routine keyed by contract ID. An empty ContID is sent as DBNull, so the
        /// routine receives no value rather than a conversion error.
        /// </summary>
        public void updatePrevOwnerCotractNo(string ContID)
        {
            DataAccessLayer AccessLayer = new DataAccessLayer();

            AccessLayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@ContID", SqlDbType.Int);
            if (ContID != string.Empty)
                sqlParameter[0].Value = ContID;
            else
                sqlParameter[0].Value = DBNull.Value;
            AccessLayer.ExecuteCommand("updatePrevOwnerCotractNo", sqlParameter);
            AccessLayer.close();
        }








    }
}
