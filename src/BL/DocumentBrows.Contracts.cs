/*
 * Wraps the application's stored procedures so that each method returns a DataTable from a query
 * or carries out a write. Each method creates its own DataAccessLayer and fills a SqlParameter
 * array whose names and SQL types line up with one procedure. It then opens the layer, calls
 * SelectData for reads or ExecuteCommand for writes, and closes it. The list methods share one
 * filter convention: a text filter that is exactly empty, or a date whose bool flag is false, is
 * sent as DBNull instead of a value. No fields are kept, so calls share no state and need no
 * particular order.
 */
using System;
using System.Windows.Forms;
using ALTENIX.DAL;
using System.Data;
using System.Data.SqlClient;


namespace ALTENIX.BL
{
   partial class DocumentBrows
    {

       /// <summary>
       /// Fetches rows for one document key through getSalesPaidDoc, sending Doc as nvarchar(50).
       /// Unlike the list filters further down, an empty or null Doc is passed as it is rather than
       /// swapped for DBNull.
       /// </summary>
       public DataTable getSalesPaidDoc(string Doc) 
       {
           // A fresh DataAccessLayer per call means this method holds no connection between calls
           // and depends on no other method having run first.
           DataAccessLayer dal = new DataAccessLayer();
           SqlParameter[] param = new SqlParameter[1];
           param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           param[0].Value = Doc;        
           // Open and close bracket the single SelectData call, so only the returned table is
           // handed back to the caller.
           dal.open();
           DataTable dt = new DataTable();
           dt = dal.SelectData("getSalesPaidDoc", param);
           dal.close();
           return dt;    
       }
       /// <summary>
       /// Writes the link state of one sales invoice through setSalesInvLinked and returns nothing.
       /// selToPay and IsfromRec go as bits and RecIDLinked as nvarchar(200).
       /// </summary>
       public void setSalesInvLinked(bool selToPay, string RecIDLinked,string SalesID,bool IsfromRec)
       {
           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
          
           SqlParameter[] param = new SqlParameter[4];
           param[0] = new SqlParameter("@selToPay", SqlDbType.Bit);
           param[0].Value = selToPay;
           param[1] = new SqlParameter("@RecIDLinked", SqlDbType.NVarChar, 200);
           param[1].Value = RecIDLinked;
           // SalesID arrives as a string but the parameter is typed Int, so the value is converted
           // when the command runs. "125" becomes 125, while "" or "12a" makes the conversion
           // fail.
           param[2] = new SqlParameter("@SalesID", SqlDbType.Int);
           param[2].Value = SalesID;
           param[3] = new SqlParameter("@IsfromRec", SqlDbType.Bit);
           param[3].Value = IsfromRec;
           dal.ExecuteCommand("setSalesInvLinked", param);
           dal.close();
       }
        

       
       public DataTable search_Extract(string doc)
         {
           DataAccessLayer dal = new DataAccessLayer();

           SqlParameter[] param = new SqlParameter[1];
           param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           param[0].Value = doc;
           DataTable dt = new DataTable();
           dt = dal.SelectData("search_Extract", param);
           dal.close();
           return dt;
        }

         public DataTable search_OwnerExtract(string doc)
         {
           DataAccessLayer dal = new DataAccessLayer();

           SqlParameter[] param = new SqlParameter[1];
           param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           param[0].Value = doc;
           DataTable dt = new DataTable();
           dt = dal.SelectData("search_OwnerExtract", param);
           dal.close();
           return dt;
        }

         public DataTable search_SubContractor(string doc)
         {
             DataAccessLayer dal = new DataAccessLayer();

             SqlParameter[] param = new SqlParameter[1];
             param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             param[0].Value = doc;
             DataTable dt = new DataTable();
             dt = dal.SelectData("search_SubContractor", param);
             dal.close();
             return dt;
         }

             
           public DataTable search_OwnerContractor(string doc)
         {
           DataAccessLayer dal = new DataAccessLayer();

           SqlParameter[] param = new SqlParameter[1];
           param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           param[0].Value = doc;
           DataTable dt = new DataTable();
           dt = dal.SelectData("search_OwnerContractor", param);
           dal.close();
           return dt;
        }
        
        /// <summary>
        /// Builds eight filter parameters for gettSubContractorList. The bool arguments do not
        /// become parameters themselves. They only decide whether the date arguments are sent:
        /// period governs date1 and date2, and Isdate governs date. The DateTime arguments must
        /// always be supplied, but they are replaced by DBNull when their flag is false.
        /// </summary>
        public DataTable gettSubContractorList(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[8];
            param[0] = new SqlParameter("@date1", SqlDbType.Date);
            // Both ends of the range hang on the same period flag, so the range is sent whole or
            // not at all. For example, period=false with date1 and date2 set still sends two
            // DBNulls.
            if (period)
                param[0].Value = date1;
            else
                param[0].Value = System.DBNull.Value;

            param[1] = new SqlParameter("@date2", SqlDbType.Date);
            if (period )
                param[1].Value = date2;
            else
                param[1].Value = System.DBNull.Value;

                 
            // The single date is independent of the range, so period and Isdate may both be true
            // and all three dates are then sent.
            param[2] = new SqlParameter("@date", SqlDbType.Date);
            if (Isdate)
                param[2].Value = date;
            else
                param[2].Value = System.DBNull.Value;

            // month is a string bound to an Int parameter. "7" is converted to 7 when the command
            // runs, exactly "" becomes DBNull, and any other non-numeric text such as " " or
            // "July" makes the conversion fail.
            param[3] = new SqlParameter("@month", SqlDbType.Int);
            // The test is against string.Empty only, so a null month does not take the DBNull
            // branch.
            if (month != string .Empty )
                param[3].Value = month;
            else
                param[3].Value = System.DBNull.Value;

            // ContNo, AccID and txtPrj follow the same rule: exactly empty becomes DBNull and
            // anything else is sent as text. txtPrj is declared with room for 100 characters, the
            // other two for 50.
            param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            if (ContNo != string .Empty )
                param[4].Value = ContNo;
            else
                param[4].Value = System.DBNull.Value;

            param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string .Empty)
                param[5].Value = AccID;
            else
                param[5].Value = System.DBNull.Value;
            
            param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            if (txtPrj != string .Empty )
                param[6].Value = txtPrj;
            else
                param[6].Value = System.DBNull.Value;

            // SortingBy has no empty-string branch, so callers must always pass a whole-number
            // string; "" would fail the Int conversion when the command runs.
            param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
            param[7].Value = SortingBy;
            
            // The layer is opened only once all eight slots are filled, just before the select.
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("gettSubContractorList", param);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Takes the same ten arguments and builds the same eight parameters by the same rules as
        /// gettSubContractorList; only the procedure name differs. A change to a filter rule
        /// therefore has to be made in both methods to keep them matching.
        /// </summary>
        public DataTable gettSubContractorList1(DateTime date1, DateTime date2, DateTime date, string month,string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[8];
            param[0] = new SqlParameter("@date1", SqlDbType.Date);
            if (period)
                param[0].Value = date1;
            else
                param[0].Value = System.DBNull.Value;

            param[1] = new SqlParameter("@date2", SqlDbType.Date);
            if (period)
                param[1].Value = date2;
            else
                param[1].Value = System.DBNull.Value;


            param[2] = new SqlParameter("@date", SqlDbType.Date);
            if (Isdate)
                param[2].Value = date;
            else
                param[2].Value = System.DBNull.Value;

            param[3] = new SqlParameter("@month", SqlDbType.Int);
            // Same month rule as above: exactly "" gives DBNull, and other text must convert to an
            // int.
            if (month != string.Empty)
                param[3].Value = month;
            else
                param[3].Value = System.DBNull.Value;

            param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            if (ContNo != string.Empty)
                param[4].Value = ContNo;
            else
                param[4].Value = System.DBNull.Value;

            param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                param[5].Value = AccID;
            else
                param[5].Value = System.DBNull.Value;

            param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            if (txtPrj != string.Empty)
                param[6].Value = txtPrj;
            else
                param[6].Value = System.DBNull.Value;

            // SortingBy again has no DBNull case.
            param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
            param[7].Value = SortingBy;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("gettSubContractorList1", param);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Extends the eight contract-list filters with five more for getLastExtractList, giving
        /// thirteen parameters. The first eight, indexes 0 to 7, are built exactly as in
        /// gettSubContractorList. The extra three text filters and two flags fill indexes 8 to 12.
        /// </summary>
        public DataTable getLastExtractList(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate, string extractNo, string SubContExtractNo, string CostID,bool Post,bool UnPost)
        {
            DataAccessLayer dal = new DataAccessLayer();

            // The array length has to equal the number of slots filled. Adding a filter means
            // enlarging the array and using the next free index, or an unfilled null slot is
            // handed to SelectData.
            SqlParameter[] param = new SqlParameter[13];
            param[0] = new SqlParameter("@date1", SqlDbType.Date);
            if (period)
                param[0].Value = date1;
            else
                param[0].Value = System.DBNull.Value;

            param[1] = new SqlParameter("@date2", SqlDbType.Date);
            if (period)
                param[1].Value = date2;
            else
                param[1].Value = System.DBNull.Value;

            param[2] = new SqlParameter("@date", SqlDbType.Date);
            if (Isdate)
                param[2].Value = date;
            else
                param[2].Value = System.DBNull.Value;

            param[3] = new SqlParameter("@month", SqlDbType.Int);
            if (month != string.Empty)
                param[3].Value = month;
            else
                param[3].Value = System.DBNull.Value;

            param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            if (ContNo != string.Empty)
                param[4].Value = ContNo;
            else
                param[4].Value = System.DBNull.Value;

            param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                param[5].Value = AccID;
            else
                param[5].Value = System.DBNull.Value;

            param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            if (txtPrj != string.Empty)
                param[6].Value = txtPrj;
            else
                param[6].Value = System.DBNull.Value;

            param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
            param[7].Value = SortingBy;

            // extractNo, SubContExtractNo and CostID use the exactly-empty-to-DBNull rule, each
            // declared with room for 50 characters.
            param[8] = new SqlParameter("@extractNo", SqlDbType.NVarChar, 50);
            if (extractNo != string.Empty)
                param[8].Value = extractNo;
            else
                param[8].Value = System.DBNull.Value;

            param[9] = new SqlParameter("@SubContExtractNo", SqlDbType.NVarChar, 50);
            if (SubContExtractNo != string.Empty)
                param[9].Value = SubContExtractNo;
            else
                param[9].Value = System.DBNull.Value;

            param[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                param[10].Value = CostID;
            else
                param[10].Value = System.DBNull.Value;

            // Post and UnPost are plain bits with no DBNull case, so both are always sent. Any of
            // the four true/false pairings reaches the procedure unchanged.
            param[11] = new SqlParameter("@Post", SqlDbType.Bit);
            param[11].Value = Post;

            param[12] = new SqlParameter("@UnPost", SqlDbType.Bit);
            param[12].Value = UnPost;

           
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("getLastExtractList", param);
            dal.close();
            return dt;
        }

        
        /// <summary>
        /// Same fifteen arguments and thirteen parameters as getLastExtractList, built by identical
        /// rules, with only the procedure name getLastExtractList1 differing.
        /// </summary>
        public DataTable getLastExtractList1(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate, string extractNo, string SubContExtractNo, string CostID,bool Post,bool UnPost )
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] param = new SqlParameter[13];
            param[0] = new SqlParameter("@date1", SqlDbType.Date);
            if (period)
                param[0].Value = date1;
            else
                param[0].Value = System.DBNull.Value;

            param[1] = new SqlParameter("@date2", SqlDbType.Date);
            if (period)
                param[1].Value = date2;
            else
                param[1].Value = System.DBNull.Value;

            param[2] = new SqlParameter("@date", SqlDbType.Date);
            if (Isdate)
                param[2].Value = date;
            else
                param[2].Value = System.DBNull.Value;

            param[3] = new SqlParameter("@month", SqlDbType.Int);
            if (month != string.Empty)
                param[3].Value = month;
            else
                param[3].Value = System.DBNull.Value;

            param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
            if (ContNo != string.Empty)
                param[4].Value = ContNo;
            else
                param[4].Value = System.DBNull.Value;

            param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                param[5].Value = AccID;
            else
                param[5].Value = System.DBNull.Value;

            param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
            if (txtPrj != string.Empty)
                param[6].Value = txtPrj;
            else
                param[6].Value = System.DBNull.Value;

            // SortingBy must again be a whole-number string, since it has no empty check.
            param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
            param[7].Value = SortingBy;

            param[8] = new SqlParameter("@extractNo", SqlDbType.NVarChar, 50);
            if (extractNo != string.Empty)
                param[8].Value = extractNo;
            else
                param[8].Value = System.DBNull.Value;

            param[9] = new SqlParameter("@SubContExtractNo", SqlDbType.NVarChar, 50);
            if (SubContExtractNo != string.Empty)
                param[9].Value = SubContExtractNo;
            else
                param[9].Value = System.DBNull.Value;


            param[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                param[10].Value = CostID;
            else
                param[10].Value = System.DBNull.Value;

            // The Post/UnPost pair is sent as given, exactly as in getLastExtractList.
            param[11] = new SqlParameter("@Post", SqlDbType.Bit);
            param[11].Value = Post;

            param[12] = new SqlParameter("@UnPost", SqlDbType.Bit);
            param[12].Value = UnPost;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("getLastExtractList1", param);
            dal.close();
            return dt;
        }
        
         /// <summary>
         /// Reads the stored list options through getSupContExtractListOption, which takes no
         /// parameters, so null is passed in place of a parameter array.
         /// </summary>
         public DataTable getSupContExtractListOption()
         {
             DataAccessLayer dal = new DataAccessLayer();
            
             DataTable dt = new DataTable();
             dt = dal.SelectData("getSupContExtractListOption", null);
             dal.close();
             return dt;
         }

         /// <summary>
         /// Saves the extract list options: the sort choice as nvarchar(50) text together with the
         /// Post and UnPost bits. These are the same flag pair the extract list methods send. The
         /// sort choice is stored as text here, while the list methods send SortingBy typed as Int.
         /// </summary>
         public void updateExtractListOption(string ExtractSortBy, bool Post, bool UnPost)
         {
             DataAccessLayer dal = new DataAccessLayer();
             dal.open();
             SqlParameter[] param = new SqlParameter[3];
             param[0] = new SqlParameter("@ExtractSortBy", SqlDbType.NVarChar,50);
             param[0].Value = ExtractSortBy;
             param[1] = new SqlParameter("@Post", SqlDbType.Bit);
             param[1].Value = Post;
             param[2] = new SqlParameter("@UnPost", SqlDbType.Bit);
             param[2].Value = UnPost;

             // ExecuteCommand is used because this call writes and returns no table.
             dal.ExecuteCommand("updateExtractListOption", param);
             dal.close();         
         }

         /// <summary>
         /// Saves only the contract list sort choice, as nvarchar(50) text, through
         /// updateContListOption. There is no Post or UnPost pair as in updateExtractListOption.
         /// </summary>
         public void updateContListOption(string contSortBy)
         {
             DataAccessLayer dal = new DataAccessLayer();
             dal.open();
             SqlParameter[] param = new SqlParameter[1];
             param[0] = new SqlParameter("@contSortBy", SqlDbType.NVarChar,50);
             param[0].Value = contSortBy;
             dal.ExecuteCommand("updateContListOption", param);
             dal.close();
         }

         /// <summary>
         /// Takes the same fifteen arguments and builds the same thirteen parameters by the same
         /// rules as getLastExtractList, sending them to getLastOwnerExtractList.
         /// </summary>
         public DataTable getLastOwnerExtractList(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate, string extractNo, string SubContExtractNo, string CostID,bool Post,bool UnPost)
         {
             DataAccessLayer dal = new DataAccessLayer();

             SqlParameter[] param = new SqlParameter[13];
             param[0] = new SqlParameter("@date1", SqlDbType.Date);
             // As in every list method here, period alone decides whether date1 and date2 are sent
             // or both replaced by DBNull.
             if (period)
                 param[0].Value = date1;
             else
                 param[0].Value = System.DBNull.Value;

             param[1] = new SqlParameter("@date2", SqlDbType.Date);
             if (period)
                 param[1].Value = date2;
             else
                 param[1].Value = System.DBNull.Value;

             param[2] = new SqlParameter("@date", SqlDbType.Date);
             if (Isdate)
                 param[2].Value = date;
             else
                 param[2].Value = System.DBNull.Value;

             param[3] = new SqlParameter("@month", SqlDbType.Int);
             if (month != string.Empty)
                 param[3].Value = month;
             else
                 param[3].Value = System.DBNull.Value;

             param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
             if (ContNo != string.Empty)
                 param[4].Value = ContNo;
             else
                 param[4].Value = System.DBNull.Value;

             param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             if (AccID != string.Empty)
                 param[5].Value = AccID;
             else
                 param[5].Value = System.DBNull.Value;

             param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
             if (txtPrj != string.Empty)
                 param[6].Value = txtPrj;
             else
                 param[6].Value = System.DBNull.Value;

             param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
             param[7].Value = SortingBy;

             param[8] = new SqlParameter("@extractNo", SqlDbType.NVarChar, 50);
             if (extractNo != string.Empty)
                 param[8].Value = extractNo;
             else
                 param[8].Value = System.DBNull.Value;

             // The parameter keeps the name @SubContExtractNo here as well, so the name must match
             // what getLastOwnerExtractList declares.
             param[9] = new SqlParameter("@SubContExtractNo", SqlDbType.NVarChar, 50);
             if (SubContExtractNo != string.Empty)
                 param[9].Value = SubContExtractNo;
             else
                 param[9].Value = System.DBNull.Value;

             param[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
             if (CostID != string.Empty)
                 param[10].Value = CostID;
             else
                 param[10].Value = System.DBNull.Value;

             // The Post/UnPost bits are always sent, with no DBNull case.
             param[11] = new SqlParameter("@Post", SqlDbType.Bit);
             param[11].Value = Post;

             param[12] = new SqlParameter("@UnPost", SqlDbType.Bit);
             param[12].Value = UnPost;

             dal.open();
             DataTable dt = new DataTable();
             dt = dal.SelectData("getLastOwnerExtractList", param);
             dal.close();
             return dt;
         }

         /// <summary>
         /// Same argument list and thirteen parameters as getLastOwnerExtractList, sent to
         /// getLastOwnerExtractList1; only the procedure name differs.
         /// </summary>
         public DataTable getLastOwnerExtractList1(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate, string extractNo, string SubContExtractNo, string CostID,bool Post,bool UnPost)
         {
             DataAccessLayer dal = new DataAccessLayer();

             SqlParameter[] param = new SqlParameter[13];
             param[0] = new SqlParameter("@date1", SqlDbType.Date);
             if (period)
                 param[0].Value = date1;
             else
                 param[0].Value = System.DBNull.Value;

             param[1] = new SqlParameter("@date2", SqlDbType.Date);
             if (period)
                 param[1].Value = date2;
             else
                 param[1].Value = System.DBNull.Value;

             param[2] = new SqlParameter("@date", SqlDbType.Date);
             if (Isdate)
                 param[2].Value = date;
             else
                 param[2].Value = System.DBNull.Value;

             // month follows the usual rule: "" gives DBNull, and any other value must convert to
             // an int when the command runs.
             param[3] = new SqlParameter("@month", SqlDbType.Int);
             if (month != string.Empty)
                 param[3].Value = month;
             else
                 param[3].Value = System.DBNull.Value;

             param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
             if (ContNo != string.Empty)
                 param[4].Value = ContNo;
             else
                 param[4].Value = System.DBNull.Value;

             param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             if (AccID != string.Empty)
                 param[5].Value = AccID;
             else
                 param[5].Value = System.DBNull.Value;

             param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
             if (txtPrj != string.Empty)
                 param[6].Value = txtPrj;
             else
                 param[6].Value = System.DBNull.Value;

             param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
             param[7].Value = SortingBy;

             param[8] = new SqlParameter("@extractNo", SqlDbType.NVarChar, 50);
             if (extractNo != string.Empty)
                 param[8].Value = extractNo;
             else
                 param[8].Value = System.DBNull.Value;

             param[9] = new SqlParameter("@SubContExtractNo", SqlDbType.NVarChar, 50);
             if (SubContExtractNo != string.Empty)
                 param[9].Value = SubContExtractNo;
             else
                 param[9].Value = System.DBNull.Value;


             param[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
             if (CostID != string.Empty)
                 param[10].Value = CostID;
             else
                 param[10].Value = System.DBNull.Value;


             // Post and UnPost close the array at indexes 11 and 12, filling all thirteen slots.
             param[11] = new SqlParameter("@Post", SqlDbType.Bit);
             param[11].Value = Post;

             param[12] = new SqlParameter("@UnPost", SqlDbType.Bit);
             param[12].Value = UnPost;

             dal.open();
             DataTable dt = new DataTable();
             dt = dal.SelectData("getLastOwnerExtractList1", param);
             dal.close();
             return dt;
         }
         
         /// <summary>
         /// Builds the same eight contract-list parameters as gettSubContractorList, by the same
         /// flag and empty-string rules, for getOwnerContractorList.
         /// </summary>
         public DataTable getOwnerContractorList(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate)
         {
             DataAccessLayer dal = new DataAccessLayer();

             SqlParameter[] param = new SqlParameter[8];
             param[0] = new SqlParameter("@date1", SqlDbType.Date);
             // Both range ends depend on period, so the range is sent whole or replaced by two
             // DBNulls.
             if (period)
                 param[0].Value = date1;
             else
                 param[0].Value = System.DBNull.Value;

             param[1] = new SqlParameter("@date2", SqlDbType.Date);
             if (period)
                 param[1].Value = date2;
             else
                 param[1].Value = System.DBNull.Value;


             param[2] = new SqlParameter("@date", SqlDbType.Date);
             if (Isdate)
                 param[2].Value = date;
             else
                 param[2].Value = System.DBNull.Value;

             param[3] = new SqlParameter("@month", SqlDbType.Int);
             if (month != string.Empty)
                 param[3].Value = month;
             else
                 param[3].Value = System.DBNull.Value;

             param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
             if (ContNo != string.Empty)
                 param[4].Value = ContNo;
             else
                 param[4].Value = System.DBNull.Value;

             param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             if (AccID != string.Empty)
                 param[5].Value = AccID;
             else
                 param[5].Value = System.DBNull.Value;

             param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
             if (txtPrj != string.Empty)
                 param[6].Value = txtPrj;
             else
                 param[6].Value = System.DBNull.Value;

             // SortingBy has no empty check, so it must always carry a whole-number string.
             param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
             param[7].Value = SortingBy;

             dal.open();
             DataTable dt = new DataTable();
             dt = dal.SelectData("getOwnerContractorList", param);
             dal.close();
             return dt;
         }

         /// <summary>
         /// Identical to getOwnerContractorList except for the procedure name
         /// getOwnerContractorList1, so filter changes belong in both.
         /// </summary>
         public DataTable getOwnerContractorList1(DateTime date1, DateTime date2, DateTime date, string month, string ContNo, string AccID, string txtPrj, string SortingBy, bool period, bool Isdate)
         {
             DataAccessLayer dal = new DataAccessLayer();

             SqlParameter[] param = new SqlParameter[8];
             param[0] = new SqlParameter("@date1", SqlDbType.Date);
             if (period)
                 param[0].Value = date1;
             else
                 param[0].Value = System.DBNull.Value;

             param[1] = new SqlParameter("@date2", SqlDbType.Date);
             if (period)
                 param[1].Value = date2;
             else
                 param[1].Value = System.DBNull.Value;


             param[2] = new SqlParameter("@date", SqlDbType.Date);
             if (Isdate)
                 param[2].Value = date;
             else
                 param[2].Value = System.DBNull.Value;

             param[3] = new SqlParameter("@month", SqlDbType.Int);
             // Only an exactly empty month becomes DBNull. A null month is not caught by this
             // test, and whitespace fails the Int conversion.
             if (month != string.Empty)
                 param[3].Value = month;
             else
                 param[3].Value = System.DBNull.Value;

             param[4] = new SqlParameter("@ContNo", SqlDbType.NVarChar, 50);
             if (ContNo != string.Empty)
                 param[4].Value = ContNo;
             else
                 param[4].Value = System.DBNull.Value;

             param[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             if (AccID != string.Empty)
                 param[5].Value = AccID;
             else
                 param[5].Value = System.DBNull.Value;

             param[6] = new SqlParameter("@txtPrj", SqlDbType.NVarChar, 100);
             if (txtPrj != string.Empty)
                 param[6].Value = txtPrj;
             else
                 param[6].Value = System.DBNull.Value;

             param[7] = new SqlParameter("@SortingBy", SqlDbType.Int);
             param[7].Value = SortingBy;

             // As in the other list methods, the layer is opened after all eight parameters are
             // set and closed straight after the select.
             dal.open();
             DataTable dt = new DataTable();
             dt = dal.SelectData("getOwnerContractorList1", param);
             dal.close();
             return dt;
         }

       


        

       
    }
}
