/*
 * Wraps stored procedures that store and read quotation books, quotation headers and quotation
 * line items. Each method creates its own DataAccessLayer, opens it, fills an array of typed
 * SqlParameter objects, then calls either SelectData to return a DataTable or ExecuteCommand to
 * change data, and closes it before returning. No state is kept between calls, so any link between
 * methods, such as moving both a quotation's header and its lines to recycle, is left to the
 * caller making each call in turn. Several optional inputs arrive as strings, and an empty string
 * is sent to the database as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so separate instances behave the same and each method is a single open, call
    /// and close against a new DataAccessLayer.
    /// </summary>
    class Qutation
    {

        /// <summary>
        /// Runs get_Qutation_book with a null parameter list and returns whatever table SelectData
        /// gives back.
        /// </summary>
        public DataTable get_Qutation_book()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_Qutation_book", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends the book number, name and starting number to create_Qutation_booK. StartNo is text
        /// in NVarChar(50), so nothing here checks that it is numeric.
        /// </summary>
        public void create_Qutation_booK(int DelyBookNo, string DelyBookName,string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[3];

            arrPrm[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            arrPrm[0].Value = DelyBookNo;

            arrPrm[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar,50);
            arrPrm[1].Value = DelyBookName;
            arrPrm[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = StartNo;
            dal.ExecuteCommand("create_Qutation_booK", arrPrm);
            dal.close();
        }
        public void update_Qutation_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[3];

            arrPrm[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            arrPrm[0].Value = EntBookNo;

            arrPrm[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = EntBookName;
            arrPrm[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = StartNo;
            dal.ExecuteCommand("update_Qutation_book", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Inserts one quotation line through 20 named parameters. Quantities, price and purchase
        /// numbers arrive as strings and are typed Money or Int, so the values that are sent must
        /// convert to those types. Stor, Qty11, Qty22, Qty33, Price1, Rak, TaxAmount and NetWTax
        /// send DBNull when empty. The remaining strings are sent as given, empty or not.
        /// </summary>
        public void add_Qutation_deteles(string  PrdID, string Unit, string Stor, string Qty11, string Qty22, string Price1, string Qty33, string StockBook, string Rak, DateTime AccDate, string PruchNo, string PruchID, string Doc, string Remarks, string Loacalization, bool RevGood, string TaxFaxtor, string TaxAmount, string NetWTax, DateTime DateRevGood)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            // Each index from 0 to 19 is filled below. Adding a parameter means raising this size,
            // because an index past it throws IndexOutOfRangeException.
            SqlParameter[] arrPrm = new SqlParameter[20];

            arrPrm[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar,50);
            arrPrm[0].Value = PrdID;
            arrPrm[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = Unit;
            arrPrm[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            // The check compares only with string.Empty. For example, "" becomes DBNull and "A1"
            // stays "A1", but a null string does not match and is assigned unchanged.
            if (Stor != string.Empty) arrPrm[2].Value = Stor; else arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty) arrPrm[3].Value = Qty11; else arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty) arrPrm[4].Value = Qty22; else arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty) arrPrm[5].Value = Qty33; else arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty) arrPrm[6].Value = Price1; else arrPrm[6].Value = DBNull.Value;
            arrPrm[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            arrPrm[7].Value = StockBook;
            arrPrm[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)arrPrm[8].Value = Rak; else arrPrm[8].Value = DBNull.Value;
            // SqlDbType.Date keeps only the calendar date, so any time of day in AccDate is lost.
            arrPrm[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            arrPrm[9].Value = AccDate;
            // PruchNo and PruchID are strings here but typed Int. Unlike the optional fields, they
            // have no empty check, so an empty string is sent as it is.
            arrPrm[10] = new SqlParameter("@PruchNo", SqlDbType.Int);
            arrPrm[10].Value = PruchNo;
            arrPrm[11] = new SqlParameter("@PruchID", SqlDbType.Int);
            arrPrm[11].Value = PruchID;
            arrPrm[12] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrPrm[12].Value = Doc;
            arrPrm[13] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            arrPrm[13].Value = Remarks;
            arrPrm[14] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            arrPrm[14].Value = Loacalization;
            arrPrm[15] = new SqlParameter("@RevGood", SqlDbType.Bit);
            arrPrm[15].Value = RevGood;
            arrPrm[16] = new SqlParameter("@TaxFaxtor", SqlDbType.NVarChar, 50);
            arrPrm[16].Value = TaxFaxtor;
            arrPrm[17] = new SqlParameter("@TaxAmount", SqlDbType.NVarChar, 50);
            // TaxAmount and NetWTax are typed NVarChar, not Money, so a non-empty value goes as
            // text and any numeric handling happens in the procedure.
            if (TaxAmount != string.Empty) arrPrm[17].Value = TaxAmount; else arrPrm[17].Value = DBNull.Value;
            arrPrm[18] = new SqlParameter("@NetWTax", SqlDbType.NVarChar, 50);
            if (NetWTax != string.Empty) arrPrm[18].Value = NetWTax; else arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@DateRevGood", SqlDbType.Date);
            // DateRevGood is a non-nullable DateTime and is sent even when RevGood is false. No
            // DBNull path exists for it.
            arrPrm[19].Value = DateRevGood;
            dal.ExecuteCommand("add_Qutation_deteles", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Takes no parameters and returns the table from get_last_Qution_ID as is.
        /// </summary>
        public DataTable get_last_Qution_ID()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_Qution_ID", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Returns the rows of get_Qutaion_no for one book number. The parameter is built before
        /// open, which is harmless because SqlParameter objects need no connection.
        /// </summary>
        public DataTable get_Qutaion_no(int DelyBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];

            arrPrm[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            arrPrm[0].Value = DelyBookNo;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_Qutaion_no", arrPrm);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Saves a quotation header. The parameter names still use the Pruch prefix, and they are
        /// what the procedure receives, whatever the C# argument names say.
        /// </summary>
        public void add_Qutation_no(int PruchNo, DateTime PruchDate, string Remarks, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            // Indexes 0 to 8 are filled in a different order from the argument list, with StartNo
            // at index 3. A new parameter needs the next free index and a larger size here.
            SqlParameter[] arrPrm = new SqlParameter[9];

            arrPrm[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            arrPrm[0].Value = PruchNo;

            arrPrm[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            arrPrm[1].Value = PruchDate;

            // Remarks is fixed-length NChar(200), so the server pads shorter text with spaces when
            // storing it in an nchar column.
            arrPrm[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            arrPrm[2].Value = Remarks;
            arrPrm[3] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = StartNo;

            arrPrm[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrPrm[4].Value = Doc;

            arrPrm[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            arrPrm[5].Value = PruchBookNo;
            arrPrm[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = Inrecyle;
            arrPrm[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            arrPrm[7].Value = PruchID;
            arrPrm[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            arrPrm[8].Value = BookName;


            dal.ExecuteCommand("add_Qutation_no", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Same parameter as get_Qutaion_no but calls get_last_Qutation_no, and returns its table
        /// unchanged.
        /// </summary>
        public DataTable get_last_Qutation_no(int DelyBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];

            arrPrm[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            arrPrm[0].Value = DelyBookNo;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_Qutation_no", arrPrm);
            dal.close();
            return dt;

        }
        /// <summary>
        /// Passes the book as NVarChar text, while sort_Qotation_no takes the book as an Int.
        /// Callers holding a number must convert it to a string for this check.
        /// </summary>
        public DataTable chck_Qutation_sort(string book)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = book;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("chck_Qutation_sort", arrPrm);
            dal.close();
            return dt;

        }
        /// <summary>
        /// Updates a quotation header through 18 parameters, including five separate tax flags sent
        /// as bits. Only DelyNamber and AccID map an empty string to DBNull.
        /// </summary>
        public void update_Qotation_no(int  DelyNo, DateTime DelyDate, string Remarks, string Project, string Doc, int  DelyBookNo, string DelyNamber, string stor, string AccID, string Descount, string Loacalization, string SalerID, bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5, DateTime datePeriod)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[18];

            arrPrm[0] = new SqlParameter("@DelyNo", SqlDbType.Int);
            arrPrm[0].Value = DelyNo;

            arrPrm[1] = new SqlParameter("@DelyDate", SqlDbType.Date);
            arrPrm[1].Value = DelyDate;
            arrPrm[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            arrPrm[2].Value = Remarks;
            arrPrm[3] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = Project;
            arrPrm[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrPrm[4].Value = Doc;

            arrPrm[5] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            arrPrm[5].Value = DelyBookNo;
            arrPrm[6] = new SqlParameter("@DelyNamber", SqlDbType.NVarChar, 50);
            // For example, DelyNamber "" is sent as DBNull and "15" as "15". Descount at index 9
            // has no such check and goes into a Money parameter as given.
            if (DelyNamber != string.Empty) arrPrm[6].Value = DelyNamber; else arrPrm[6].Value = DBNull.Value;
            arrPrm[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            arrPrm[7].Value = stor;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) arrPrm[8].Value = AccID; else arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@Descount", SqlDbType.Money);
            arrPrm[9].Value = Descount;

            arrPrm[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            arrPrm[10].Value = Loacalization;
            arrPrm[11] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            arrPrm[11].Value = SalerID;

            arrPrm[12] = new SqlParameter("@chkTax1", SqlDbType.Bit);
            arrPrm[12].Value = chkTax1;
            arrPrm[13] = new SqlParameter("@chkTax2", SqlDbType.Bit);
            arrPrm[13].Value = chkTax2;
            arrPrm[14] = new SqlParameter("@chkTax3", SqlDbType.Bit);
            arrPrm[14].Value = chkTax3;
            arrPrm[15] = new SqlParameter("@chkTax4", SqlDbType.Bit);
            arrPrm[15].Value = chkTax4;
            arrPrm[16] = new SqlParameter("@chkTax5", SqlDbType.Bit);
            arrPrm[16].Value = chkTax5;
            arrPrm[17] = new SqlParameter("@datePeriod", SqlDbType.Date);
            arrPrm[17].Value = datePeriod;

            dal.ExecuteCommand("update_Qotation_no", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Runs delete_Qotation_for_update for one Doc value. Whatever rows the procedure removes
        /// are chosen on the server from that key alone.
        /// </summary>
        public void delete_Qotation_for_update(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            dal.ExecuteCommand("delete_Qotation_for_update", arrPrm);
            dal.close();
            
        }
        
        /// <summary>
        /// Returns the rows of get_last_Qotation_deteles that the procedure selects for the given
        /// Doc.
        /// </summary>
        public DataTable get_last_Qotation_deteles(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_Qotation_deteles", arrPrm);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Same input as get_last_Qotation_deteles but calls Qotation_deteles_import, which may
        /// shape its columns differently.
        /// </summary>
        public DataTable Qotation_deteles_import(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Qotation_deteles_import", arrPrm);
            dal.close();
            return dt;
        }
        public DataTable Qotation_deteles_import_salesVoucher(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[2];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            arrPrm[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            // If the setting is null, the value is null rather than DBNull, since it is assigned
            // without a check.
            arrPrm[1].Value =Properties.Settings.Default.language ;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Qotation_deteles_import_salesVoucher", arrPrm);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Looks up projects and owners for one AccID. The value is passed as given, even when
        /// empty.
        /// </summary>
        public DataTable GetPrjAndOuner(string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];

            arrPrm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = AccID;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("GetPrjAndOuner", arrPrm);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Takes no parameters, like get_Qutation_book, and returns the full result of get_project.
        /// </summary>
        public DataTable get_project()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_project", null);
            dal.close();
            return dt;

        }
        /// <summary>
        /// Sends the book and a starting number as Int values to sort_Qotation_no. The renumbering
        /// itself is done by the procedure, and the method returns nothing to show how many rows
        /// changed.
        /// </summary>
        public void sort_Qotation_no(int book, int  startBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[2];
            arrPrm[0] = new SqlParameter("@book", SqlDbType.Int);
            arrPrm[0].Value = book;
            arrPrm[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            arrPrm[1].Value = startBookNo;

            dal.ExecuteCommand("sort_Qotation_no", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Filters get_project_withName by a project name of up to 50 characters in NVarChar.
        /// </summary>
        public DataTable get_project_withName(string Project)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Project;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_project_withName", arrPrm);
            dal.close();
            return dt;

        }
        /// <summary>
        /// Combines the AccID filter of GetPrjAndOuner with a project name, sending both as
        /// NVarChar(50).
        /// </summary>
        public DataTable GetPrjAndOunerWithPrj(string AccID, string Project)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[2];

            arrPrm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = AccID;

            arrPrm[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = Project;


            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("GetPrjAndOunerWithPrj", arrPrm);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Searches quotations with optional filters. An empty DelyBookNo, AccID or DelyNo becomes
        /// DBNull, so the procedure receives no value for that filter. Both dates are always sent,
        /// and chkDate is passed to the procedure next to them.
        /// </summary>
        public DataTable Search_Qutation_ToSalesOrder( string DelyBookNo, string AccID, DateTime date1, DateTime date2, bool chkDate, string DelyNo,  bool IsQoutation,bool Isexecuted)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[8];

            arrPrm[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            // DelyBookNo is a string typed Int. For example, "" becomes DBNull and "3" is sent as
            // "3", which must convert to an integer when the command runs.
            if (DelyBookNo != string.Empty) arrPrm[0].Value = DelyBookNo; else arrPrm[0].Value = DBNull.Value;

            // No size is given, so SqlParameter takes the size from the length of the value
            // assigned.
            arrPrm[1] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            if (AccID != string.Empty) arrPrm[1].Value = AccID; else arrPrm[1].Value = DBNull.Value;

            arrPrm[2] = new SqlParameter("@date1", SqlDbType.Date);
            arrPrm[2].Value = date1;

            arrPrm[3] = new SqlParameter("@date2", SqlDbType.Date);
            arrPrm[3].Value = date2;

            arrPrm[4] = new SqlParameter("@chkDate", SqlDbType.Bit);
            arrPrm[4].Value = chkDate;


            arrPrm[5] = new SqlParameter("@DelyNo", SqlDbType.Int);
            // Uses the same empty-to-DBNull rule as DelyBookNo. For example, "" leaves the
            // quotation number unfiltered.
            if (DelyNo != string.Empty) arrPrm[5].Value = DelyNo; else arrPrm[5].Value = DBNull.Value;

            

            arrPrm[6] = new SqlParameter("@IsQoutation", SqlDbType.Bit);
            arrPrm[6].Value = IsQoutation;

            arrPrm[7] = new SqlParameter("@Isexecuted", SqlDbType.Bit);
            arrPrm[7].Value = Isexecuted;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Search_Qutation_ToSalesOrder", arrPrm);
            dal.close();
            return dt;

        }
        /// <summary>
        /// DelyID is a string sent as Int with no empty check, so the caller must supply a value
        /// that converts to an integer.
        /// </summary>
        public DataTable search_Qutation_no_byID(string DelyID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];

            arrPrm[0] = new SqlParameter("@DelyID", SqlDbType.Int);
            arrPrm[0].Value = DelyID;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("search_Qutation_no_byID", arrPrm);
            dal.close();
            return dt;

        }
        /// <summary>
        /// Sends one Doc to sent_Qotaion_no_to_recycle. The lines sharing that Doc are moved by a
        /// separate call to sent_Qotaion_deteles_to_recycle, which opens its own DataAccessLayer.
        /// </summary>
        public void sent_Qotaion_no_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            dal.ExecuteCommand("sent_Qotaion_no_to_recycle", arrPrm);
            dal.close();

        }
        /// <summary>
        /// The detail-line counterpart of sent_Qotaion_no_to_recycle, keyed on the same Doc value.
        /// </summary>
        public void sent_Qotaion_deteles_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            arrPrm[0].Value = Doc;
            dal.ExecuteCommand("sent_Qotaion_deteles_to_recycle", arrPrm);
            dal.close();

        }
        /// <summary>
        /// Runs UnRevGoodQutation for the given Doc. Which rows and columns change is set only by
        /// that procedure.
        /// </summary>
        public void UnRevGoodQutation(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Doc;
            dal.ExecuteCommand("UnRevGoodQutation", arrPrm);
            dal.close();
        }
        /// <summary>
        /// Calls setQutationIsExecuted with the Doc key. The Isexecuted flag in
        /// Search_Qutation_ToSalesOrder is how callers can filter on this state afterwards.
        /// </summary>
        public void setQutationIsExecuted(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Doc;
            dal.ExecuteCommand("setQutationIsExecuted", arrPrm);
            dal.close();
        }

    }
}
