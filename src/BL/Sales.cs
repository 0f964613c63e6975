/*
 * Sales invoices, their books, posting and recycling, attachments, a points scheme and invoice
 * side entries are read and written through named database commands. Every method follows the same
 * path: it builds a SqlParameter array from its arguments, creates a fresh DataAccessLayer, opens
 * it, and hands the command name and array to SelectData (for reads, returning a DataTable) or
 * ExecuteCommand (for writes). Apart from the DataAccessLayer each method creates for itself, the
 * only outside inputs are values from Properties.Settings.Default (language and DB) and, in
 * getPointAct, a checkbox on the static frmPointHistory.get_all_dely form. Text arguments bound to
 * Int, Money or Date parameters are not converted here; they are converted when the command runs,
 * so bad text fails at that point. Many writers map empty text to DBNull, to 0 or to 1, and which
 * one is chosen differs from method to method.
 */
using System;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Data;
using ALTENIX.PL.StockStatment;

namespace ALTENIX.BL
{
    /// <summary>
    /// The class declares no fields, so a new instance and a reused one behave the same. Each
    /// method creates its own DataAccessLayer, so no two calls share that object.
    /// </summary>
    class Sales
    {
        #region Sales Book No Table

        /// <summary>
        /// Adds a book through create_new_Sales_book. StartNo travels as NVarChar(50), not as an
        /// int, so a starting number with leading zeros or letters reaches the database exactly as
        /// typed.
        /// </summary>
        public void create_new_Sales_book(int SalesBookNo, string SalesBookName, string StartNo)
        {

            DataAccessLayer DB = new DataAccessLayer();
            // The connection is opened before the parameters are built; that order is harmless
            // because nothing runs against the database until ExecuteCommand.
            DB.open();

            // The array length must equal the number of slots filled below; a larger array would
            // pass a null entry on to ExecuteCommand.
            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@SalesBookNo", SqlDbType.Int);
            para[1] = new SqlParameter("@SalesBookName", SqlDbType.NVarChar, 50);
            para[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);

            para[0].Value = SalesBookNo;
            para[1].Value = SalesBookName;
            para[2].Value = StartNo;

            DB.ExecuteCommand("create_new_Sales_book", para);
            DB.close();

        }

        #region Rout_Dely_toSales
        /// <summary>
        /// Both arguments are strings but are bound to Int parameters, so they are converted only
        /// when SelectData runs; "12" becomes 12, while "" or "A12" raises an exception at that
        /// point rather than in this method.
        /// </summary>
        public DataTable Rout_Dely_toSales(string SalesNo, string SalesBookNo )
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];

            para[0] = new SqlParameter("@SalesNo", SqlDbType.Int);
            para[1] = new SqlParameter("@SalesBookNo", SqlDbType.Int);

            para[0].Value = SalesNo;
            para[1].Value = SalesBookNo;

            DB.open();
            // The empty DataTable made here is replaced by whatever SelectData returns; every
            // reader in this class repeats this step, so the caller always receives SelectData's
            // table, not this one.
            DataTable dt = new DataTable();
            dt = DB.SelectData("Rout_Dely_toSales", para);
            DB.close();
            return dt;

        }
        #endregion


        /// <summary>
        /// This two-argument method runs the command named get_sales_to_post1, while the
        /// three-argument method named get_sales_to_post1 runs get_sales_to_post; the method names
        /// and command names are crossed, so trace by the command string when changing either one.
        /// </summary>
        public DataTable get_sales_to_post(string book, string no1)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];

            // book and no1 are sent as text of up to 50 characters, so any numeric comparison of
            // invoice numbers is left to the command.
            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);


            para[0].Value = book;
            para[1].Value = no1;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_to_post1", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// Runs get_sales_to_post with a book and a no1 to no2 pair, all sent as NVarChar(50) text;
        /// this code does not check that no1 is below no2 or that either is numeric.
        /// </summary>
        public DataTable get_sales_to_post1(string book, string no1, string no2)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            para[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            para[0].Value = book;
            para[1].Value = no1;
            para[2].Value = no2;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_to_post", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// Same three text parameters as the method above, sent to get_sales_to_Unpost; keeping the
        /// shapes identical lets callers pass the same book and range to either.
        /// </summary>
        public DataTable get_sales_to_Unpost(string book, string no1, string no2)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            para[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            para[0].Value = book;
            para[1].Value = no1;
            para[2].Value = no2;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_to_Unpost", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// salesID is a string bound to an Int parameter; "57" becomes 57 when SelectData runs,
        /// while empty or non-numeric text raises an exception then.
        /// </summary>
        public DataTable print_all_sales(string salesID)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@salesID", SqlDbType.Int);

            para[0].Value = salesID;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("print_all_sales", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// Sends only the book as text to chck_sales_sort; the checking itself is done by the
        /// command and its rows are returned unchanged.
        /// </summary>
        public DataTable chck_sales_sort(string book)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[0].Value = book;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("chck_sales_sort", para);
            DB.close();
            return dt;

        }
        #endregion

        #region Sales Data Table
        public void update_sales_book(int EntBookNo, string EntBookName, string StartNo)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            para[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);

            para[0].Value = EntBookNo;
            para[1].Value = EntBookName;
            para[2].Value = StartNo;

            DB.ExecuteCommand("update_sales_book", para);
            DB.close();

        }
        /// <summary>
        /// Passes null instead of a parameter array because get_sales_book takes no inputs.
        /// </summary>
        public DataTable get_sales_book()
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_book", null);
            DB.close();
            return dt;
        }
        /// <summary>
        /// The book number is a typed int, so no text conversion can fail here; the command is
        /// get_Sales_no with a capital S.
        /// </summary>
        public DataTable get_sales_no(int SalesBookNo)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@SalesBookNo", SqlDbType.Int);

            para[0].Value = SalesBookNo;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_Sales_no", para);
            DB.close();
            return dt;

        }
        public DataTable get_last_sales_no(int SalesBookNo)
        {
            // Switches the UI to the wait cursor before the query starts.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];

            para[0] = new SqlParameter("@SalesBookNo", SqlDbType.Int);
            para[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);

            para[0].Value = SalesBookNo;
            para[1].Value = Properties.Settings.Default.language;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_last_Sales_no", para);
            DB.close();
            return dt;

        }
        /// <summary>
        /// Unlike get_last_sales_no, the language is supplied by the caller rather than read from
        /// settings, and the invoice is picked by its Doc text.
        /// </summary>
        public DataTable get_last_sales_deteles(string Doc, string lang)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);

            para[0].Value = Doc;
            para[1].Value = lang;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_last_sales_deteles", para);
            DB.close();
            return dt;

        }
        /// <summary>
        /// Inserts an invoice header through add_sales_no with ten parameters whose names keep the
        /// Pruch prefix. All numbers are typed ints and the date a DateTime, so only the text
        /// fields can carry empty values, and those are sent as empty text, not DBNull.
        /// </summary>
        public void add_sales_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc,
               int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[10];

            para[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            para[0].Value = PruchNo;
            para[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            para[1].Value = PruchDate;
            // Remarks is bound as fixed-length NChar(200), so SQL Server pads shorter text with
            // spaces to 200 characters.
            para[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            para[2].Value = Remarks;
            para[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            para[3].Value = Pruchpost;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            para[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            para[5].Value = PruchBookNo;
            para[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            para[6].Value = Inrecyle;
            para[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            para[7].Value = PruchID;
            para[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            para[8].Value = BookName;
            para[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            para[9].Value = StartNo;

            DB.ExecuteCommand("add_sales_no", para);
            DB.close();
        }
        public void add_sales_no1(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc,
        int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo, string AccID)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            // Eleven slots, indices 0 to 10; the count must grow with any new parameter.
            SqlParameter[] para = new SqlParameter[11];

            para[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            para[0].Value = PruchNo;
            para[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            para[1].Value = PruchDate;
            para[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            para[2].Value = Remarks;
            para[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            para[3].Value = Pruchpost;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            para[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            para[5].Value = PruchBookNo;
            para[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            para[6].Value = Inrecyle;
            para[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            para[7].Value = PruchID;
            para[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            para[8].Value = BookName;
            para[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            para[9].Value = StartNo;
            para[10] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            para[10].Value = AccID;
            DB.ExecuteCommand("add_sales_no1", para);
            DB.close();
        }

        /// <summary>
        /// Stores up to four account IDs and names, a discount and a payment way against the header
        /// whose Doc is given. No empty checks are made, so empty IDs are stored as empty text.
        /// </summary>
        public void add_accID_to_sales_no(string AccID, string AccID1, string AccID2, string AccID3, string AccName, string AccName1, string AccName2, string AccName3, double Descount, string Doc, string WayOfPay)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[11];
            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            para[0].Value = AccID;

            para[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            para[1].Value = AccID1;

            para[2] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
            para[2].Value = AccID2;

            para[3] = new SqlParameter("@AccID3", SqlDbType.NVarChar, 50);
            para[3].Value = AccID3;

            para[4] = new SqlParameter("@AccName", SqlDbType.NVarChar, 50);
            para[4].Value = AccName;

            para[5] = new SqlParameter("@AccName1", SqlDbType.NVarChar, 50);
            para[5].Value = AccName1;

            para[6] = new SqlParameter("@AccName2", SqlDbType.NVarChar, 50);
            para[6].Value = AccName2;

            para[7] = new SqlParameter("@AccName3", SqlDbType.NVarChar, 50);
            para[7].Value = AccName3;

            // The double discount is bound to Money, which keeps four decimal places, so 0.123456
            // reaches the database as a four-place value.
            para[8] = new SqlParameter("@Descount", SqlDbType.Money);
            para[8].Value = Descount;

            para[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[9].Value = Doc;

            para[10] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50);
            para[10].Value = WayOfPay;

            DB.ExecuteCommand("add_accID_to_sales_no", para);

        }


        /// <summary>
        /// Inserts one invoice detail row through add_seles_deteles with 29 parameters. Store, the
        /// three quantities, price, Rak, tax amount, net with tax, row discount, project and both
        /// currencies become DBNull when empty; StockBook, OP, PruchNo and PruchID are passed as
        /// they come, so empty text in the Int or Money ones fails conversion when the command
        /// runs. One call handles one row, so an invoice with n lines opens and closes the
        /// connection n times.
        /// </summary>
        public void add_seles_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1, string StockBook, string Rak, DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc
            , string Remarks, string DelyNo, string DelyDate, string CasrPrj, string AccID1, string TaxFaxtor, string TaxAmount, string NetWTax
            , string RowDescount, string Loacalization, string PrdExpiryDate, string SerialNumber, string project, string DebitCurrency, string CreditCurrency)
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            // Slot count 29 must match indices 0 to 28 filled below.
            SqlParameter[] para = new SqlParameter[29];

            para[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            para[0].Value = PrdID;

            para[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            para[1].Value = Unit;

            para[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            // Only the exact empty string maps to DBNull; null is not equal to string.Empty, so a
            // null argument is assigned as the parameter value unchanged. The same rule holds for
            // every empty check in this class.
            if (Stor != string.Empty)
                para[2].Value = Stor;
            else
                para[2].Value = DBNull.Value;

            // Quantity text goes to a Money parameter: "2.5" is converted to 2.5 when the command
            // runs, while "" becomes DBNull, so the row holds no quantity rather than zero.
            para[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty)
                para[3].Value = Qty11;
            else
                para[3].Value = DBNull.Value;

            para[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                para[4].Value = Qty22;
            else
                para[4].Value = DBNull.Value;

            para[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                para[5].Value = Qty33;
            else
                para[5].Value = DBNull.Value;


            // Price follows the same rule as the quantities: text is converted at execution, and
            // empty text becomes DBNull.
            para[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty)
                para[6].Value = Price1;
            else
                para[6].Value = DBNull.Value;

            para[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            para[7].Value = StockBook;

            para[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                para[8].Value = Rak;
            else
                para[8].Value = DBNull.Value;

            // AccDate is a typed DateTime, so it can never be empty here.
            para[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[9].Value = AccDate;

            // OP has no empty check, so "" here raises a conversion error when the command runs
            // rather than storing DBNull.
            para[10] = new SqlParameter("@OP", SqlDbType.Money);
            para[10].Value = OP;

            // PruchNo and PruchID arrive as strings and are bound to Int; "105" becomes 105 at
            // execution.
            para[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
            para[11].Value = PruchNo;

            para[12] = new SqlParameter("@PruchID", SqlDbType.Int);
            para[12].Value = PruchID;

            para[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[13].Value = Doc;

            para[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            para[14].Value = Remarks;

            para[15] = new SqlParameter("@DelyNo", SqlDbType.NVarChar, 50);
            para[15].Value = DelyNo;

            // DelyDate is sent as NVarChar text, not as a Date, so whatever format the caller uses
            // is stored as typed.
            para[16] = new SqlParameter("@DelyDate", SqlDbType.NVarChar, 50);
            para[16].Value = DelyDate;

            para[17] = new SqlParameter("@CasrPrj", SqlDbType.NVarChar, 50);
            para[17].Value = CasrPrj;

            para[18] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            para[18].Value = AccID1;

            // TaxFaxtor is bound as text with no empty check, while the tax amount beside it is
            // Money with one.
            para[19] = new SqlParameter("@TaxFaxtor", SqlDbType.NVarChar, 50);
            para[19].Value = TaxFaxtor;

            para[20] = new SqlParameter("@TaxAmount", SqlDbType.Money);
            if (TaxAmount != string.Empty)
                para[20].Value = TaxAmount;
            else
                para[20].Value = DBNull.Value;

            para[21] = new SqlParameter("@NetWTax", SqlDbType.Money);
            if (NetWTax != string.Empty)
                para[21].Value = NetWTax;
            else
                para[21].Value = DBNull.Value;

            para[22] = new SqlParameter("@RowDescount", SqlDbType.Money);
            if (RowDescount != string.Empty)
                para[22].Value = RowDescount;
            else
                para[22].Value = DBNull.Value;

            para[23] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            para[23].Value = Loacalization;

            // DateTime.TryParse uses the current culture and only decides between the text and
            // DBNull; its parsed value d is not used.
            para[24] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);
            DateTime d;
            bool theDay = DateTime.TryParse(PrdExpiryDate, out d);
            // When parsing succeeds, the original string, not d, is assigned, so the Date
            // parameter converts the text again when the command runs; empty, null or unparseable
            // text becomes DBNull.
            if (theDay)
                para[24].Value = PrdExpiryDate;
            else
                para[24].Value = DBNull.Value;



            para[25] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
            para[25].Value = SerialNumber;

            // The argument is project but the parameter is @Project; an empty project is sent as
            // DBNull.
            para[26] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (project != string.Empty)
                para[26].Value = project;
            else
                para[26].Value = DBNull.Value;

            para[27] = new SqlParameter("@DebitCurrency", SqlDbType.NVarChar, 50);
            if (DebitCurrency != string.Empty)
                para[27].Value = DebitCurrency;
            else
                para[27].Value = DBNull.Value;

            para[28] = new SqlParameter("@CreditCurrency", SqlDbType.NVarChar, 50);
            if (CreditCurrency != string.Empty)
                para[28].Value = CreditCurrency;
            else
                para[28].Value = DBNull.Value;

            // ExecuteCommand runs while the connection opened at the top is still open; close
            // follows only after it returns.
            DB.ExecuteCommand("add_seles_deteles", para);
            DB.close();
        }

        /// <summary>
        /// Writes one accounting line for an invoice through update_sales_acc. AccID, CostID and
        /// project become DBNull when empty; Debit and Credit have no check, so empty text there
        /// fails Money conversion at execution. PruchID is bound as NVarChar here, while
        /// add_seles_deteles binds it as Int.
        /// </summary>
        public void update_sales_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate,
            string Deteles, string PruchID, string RowNumCont, string OtherAccID, string CostID, string project)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[11];

            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                para[0].Value = AccID;
            else
                para[0].Value = DBNull.Value;

            // Debit and Credit must be numeric text; "150" becomes 150 at execution.
            para[1] = new SqlParameter("@Debit", SqlDbType.Money);
            para[1].Value = Debit;
            para[2] = new SqlParameter("@Credit", SqlDbType.Money);
            para[2].Value = Credit;
            para[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[3].Value = Doc;
            para[4] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[4].Value = AccDate;
            // Deteles allows 200 characters, wider than the 50 used for most text fields here.
            para[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            para[5].Value = Deteles;
            para[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            para[6].Value = PruchID;
            para[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            para[7].Value = RowNumCont;
            para[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            para[8].Value = OtherAccID;
            para[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                para[9].Value = CostID;
            else
                para[9].Value = DBNull.Value;
            para[10] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (project != string.Empty)
                para[10].Value = project;
            else
                para[10].Value = DBNull.Value;

            DB.ExecuteCommand("update_sales_acc", para);
            DB.close();
        }

        /// <summary>
        /// Updates currency values on an accounting line through UpdateAccCrnSales, matched by
        /// PruchID and RowNumCont. Debit and Credit are not checked for empty text.
        /// </summary>
        public void UpdateAccCrnSales(string Debit, string Credit, string CrnID, string CrnEq, string PruchID, string RowNumCont)
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[6];

            para[0] = new SqlParameter("@Debit", SqlDbType.Money);
            para[0].Value = Debit;
            para[1] = new SqlParameter("@CrnID", SqlDbType.NVarChar, 50);
            para[1].Value = CrnID;
            para[2] = new SqlParameter("@CrnEq", SqlDbType.Money);
            // An empty CrnEq is sent as the text "1", which the Money parameter converts to 1,
            // rather than as DBNull like other optional fields in this class.
            if (CrnEq != string.Empty)
                para[2].Value = CrnEq;
            else
                para[2].Value = "1";
            para[3] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            para[3].Value = PruchID;
            para[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            para[4].Value = RowNumCont;
            // Credit is the last slot even though it is the second argument; the slot order in the
            // array does not follow the argument list.
            para[5] = new SqlParameter("@Credit", SqlDbType.Money);
            para[5].Value = Credit;

            DB.ExecuteCommand("UpdateAccCrnSales", para);
            DB.close();
        }

        /// <summary>
        /// Takes no inputs, so null is passed for the parameter array.
        /// </summary>
        public DataTable get_last_salesID()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_last_sales_ID", null);
            DB.close();
            return dt;
        }
        /// <summary>
        /// هذا الداتا لحذف اخر نسخة من السجل التنفيذى لحفظ النسخة المعدلة
        /// </summary>
        public void delete_sales_for_update(string Doc)
        {

            // Only Doc is passed; no book number or invoice number narrows what the command
            // removes.
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            DB.ExecuteCommand("delete_sales_for_update", para);
            DB.close();
        }

        /// <summary>
        /// Same single-Doc shape as delete_sales_for_update, sent to deleteSalesInvRout.
        /// </summary>
        public void deleteSalesInvRout(string Doc)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            DB.ExecuteCommand("deleteSalesInvRout", para);
            DB.close();
        }

        /// <summary>
        /// Rewrites an invoice header through update_sales_no with 36 parameters. Store, AccID,
        /// discounts, the two TaxMetgaen values, the three cash fields, CurrencyID and salesman
        /// become DBNull when empty, CurrenctEq becomes 1, and PruchNo and PruchBookNo are strings
        /// bound to Int with no check.
        /// </summary>
        public void update_sales_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo,
          string stor, string WayOfPay, string AccID, string error, string Descount, string LastBalnce, bool chkTax1, bool chkTax2,
            bool chkTax3, bool chkTax4, bool chkTax5, string lblTax1Value1, string lblTax1Value2, string lblTax1Value3, string lblTax1Value4,
            string lblTax1Value5, string lblTaxAmount, string RDescount, string VoucherInfo, string Sno, string Loacalization,
          string TaxMetgaenPersent, string TaxMetgaenPersentTotal, string cashPay, string CashRet, string CashDes, string PointDesc,
             string CurrencyID, string CurrenctEq, string salesman)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            // The array holds 36 slots, indices 0 to 35; adding a field means raising this count
            // and filling the new slot.
            SqlParameter[] para = new SqlParameter[36];


            // PruchNo is text bound to Int; "34" becomes 34 at execution, "" raises a conversion
            // error.
            para[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            para[0].Value = PruchNo;
            para[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            para[1].Value = PruchDate;
            para[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            para[2].Value = Remarks;
            para[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            para[3].Value = Pruchpost;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            // PruchBookNo is also text bound to Int with no empty check.
            para[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            para[5].Value = PruchBookNo;
            para[6] = new SqlParameter("@stor", SqlDbType.NVarChar, 50);
            if (stor != string.Empty)
                para[6].Value = stor;
            else
                para[6].Value = DBNull.Value;
            para[7] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50);
            para[7].Value = WayOfPay;
            // error and LastBalnce are sent as plain text with no empty mapping, so "" is stored
            // as empty text.
            para[8] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            para[8].Value = error;
            para[9] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                para[9].Value = AccID;
            else
                para[9].Value = DBNull.Value;
            para[10] = new SqlParameter("@Descount", SqlDbType.Money);
            if (Descount != string.Empty)
                para[10].Value = Descount;
            else
                para[10].Value = DBNull.Value;
            para[11] = new SqlParameter("@LastBalnce", SqlDbType.NVarChar, 50);
            para[11].Value = LastBalnce;

            // The five tax switches are typed bools bound to Bit, so they cannot be empty.
            para[12] = new SqlParameter("@chkTax1", SqlDbType.Bit);
            para[12].Value = chkTax1;
            para[13] = new SqlParameter("@chkTax2", SqlDbType.Bit);
            para[13].Value = chkTax2;
            para[14] = new SqlParameter("@chkTax3", SqlDbType.Bit);
            para[14].Value = chkTax3;
            para[15] = new SqlParameter("@chkTax4", SqlDbType.Bit);
            para[15].Value = chkTax4;
            para[16] = new SqlParameter("@chkTax5", SqlDbType.Bit);
            para[16].Value = chkTax5;
            // The five lblTax1Value fields and lblTaxAmount are text parameters without empty
            // checks, unlike the Money fields around them.
            para[17] = new SqlParameter("@lblTax1Value1", SqlDbType.NVarChar, 50);
            para[17].Value = lblTax1Value1;
            para[18] = new SqlParameter("@lblTax1Value2", SqlDbType.NVarChar, 50);
            para[18].Value = lblTax1Value2;
            para[19] = new SqlParameter("@lblTax1Value3", SqlDbType.NVarChar, 50);
            para[19].Value = lblTax1Value3;
            para[20] = new SqlParameter("@lblTax1Value4", SqlDbType.NVarChar, 50);
            para[20].Value = lblTax1Value4;
            para[21] = new SqlParameter("@lblTax1Value5", SqlDbType.NVarChar, 50);
            para[21].Value = lblTax1Value5;
            para[22] = new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50);
            para[22].Value = lblTaxAmount;

            para[23] = new SqlParameter("@RDescount", SqlDbType.Money);
            if (RDescount != string.Empty)
                para[23].Value = RDescount;
            else
                para[23].Value = DBNull.Value;

            // VoucherInfo allows 100 characters, twice the 50 used for most text fields.
            para[24] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 100);
            para[24].Value = VoucherInfo;

            para[25] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            para[25].Value = Sno;

            para[26] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            para[26].Value = Loacalization;

            // Both TaxMetgaen values are Money and become DBNull when empty.
            para[27] = new SqlParameter("@TaxMetgaenPersent", SqlDbType.Money);
            if (TaxMetgaenPersent != string.Empty)
                para[27].Value = TaxMetgaenPersent;
            else
                para[27].Value = DBNull.Value;

            para[28] = new SqlParameter("@TaxMetgaenPersentTotal", SqlDbType.Money);
            if (TaxMetgaenPersentTotal != string.Empty)
                para[28].Value = TaxMetgaenPersentTotal;
            else
                para[28].Value = DBNull.Value;

            // cashPay, CashRet and CashDes are each mapped from empty text to DBNull, so an
            // unfilled cash box stores no value rather than zero.
            para[29] = new SqlParameter("@cashPay", SqlDbType.Money);
            if (cashPay != string.Empty)
                para[29].Value = cashPay;
            else
                para[29].Value = DBNull.Value;

            para[30] = new SqlParameter("@CashRet", SqlDbType.Money);
            if (CashRet != string.Empty)
                para[30].Value = CashRet;
            else
                para[30].Value = DBNull.Value;

            para[31] = new SqlParameter("@CashDes", SqlDbType.Money);
            if (CashDes != string.Empty)
                para[31].Value = CashDes;
            else
                para[31].Value = DBNull.Value;

            para[32] = new SqlParameter("@PointDesc", SqlDbType.NVarChar, 50);
            para[32].Value = PointDesc;

            para[33] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                para[33].Value = CurrencyID;
            else
                para[33].Value = DBNull.Value;

            // An empty CurrenctEq is sent as the integer 1, giving Money 1, the same result
            // UpdateAccCrnSales reaches with the text "1".
            para[34] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                para[34].Value = CurrenctEq;
            else
                para[34].Value = 1;

            para[35] = new SqlParameter("@salesman", SqlDbType.NVarChar, 50);
            if (salesman != string.Empty)
                para[35].Value = salesman;
            else
                para[35].Value = DBNull.Value;

            DB.ExecuteCommand("update_sales_no", para);
            DB.close();
        }
        /// <summary>
        /// Adds accounting rows for an invoice through add_sales_acc with nine parameters. PruchNo
        /// is text here though Int in the header methods, and OP is Money with no empty check, so
        /// "" fails at execution.
        /// </summary>
        public void add_sales_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook,
            string TaxNo, string SNo)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[9];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            para[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[1].Value = AccDate;
            para[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
            para[2].Value = PruchID;
            para[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
            para[3].Value = PruchNo;
            para[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            para[4].Value = RowNumCont;
            para[5] = new SqlParameter("@OP", SqlDbType.Money);
            para[5].Value = OP;
            para[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            para[6].Value = StockBook;
            para[7] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            para[7].Value = TaxNo;
            para[8] = new SqlParameter("@SNo", SqlDbType.NVarChar, 50);
            para[8].Value = SNo;
            DB.ExecuteCommand("add_sales_acc", para);
            DB.close();

        }
        /// <summary>
        /// هذا الداتا للتأكد من عدم وجود صف مشابه في جدول قيود القيود يكون له نفس نوع الوثيقة هاو نفس الرقم الداخلى للسجل
        /// </summary>
        public DataTable check_sales_no_to_Add(string Doc)
        {

            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            para[0].Value = Doc;
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("check_sales_no_to_Add", para);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Writes a ledger detail line through add_sales_acc_deteles. Debit, Credit, Discount,
        /// SalesNo and SalesID are typed double and int, so any text conversion happens in the
        /// caller before this method is reached.
        /// </summary>
        public void add_sales_acc_deteles(string AccID, double Debit, double Credit, string Deteles,
       string Doc, DateTime AccDate, string post, int SalesNo, int SalesID, string InRecycle, double Discount, string OtherAccID)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[12];

            // No size is given for @AccID, so SqlClient takes the size from the value's length.
            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            para[0].Value = AccID;
            para[1] = new SqlParameter("@Debit", SqlDbType.Money);
            para[1].Value = Debit;
            para[2] = new SqlParameter("@Credit", SqlDbType.Money);
            para[2].Value = Credit;
            para[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50);
            para[3].Value = Deteles;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            para[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[5].Value = AccDate;
            // post is allowed 200 characters here, while the post_ methods below bind it as 50.
            para[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            para[6].Value = post;
            para[7] = new SqlParameter("@SalesNo", SqlDbType.Int);
            para[7].Value = SalesNo;
            para[8] = new SqlParameter("@SalesID", SqlDbType.Int);
            para[8].Value = SalesID;
            para[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            para[9].Value = InRecycle;
            para[10] = new SqlParameter("@Discount", SqlDbType.Money);
            para[10].Value = Discount;
            para[11] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            para[11].Value = OtherAccID;
            DB.ExecuteCommand("add_sales_acc_deteles", para);
            DB.close();

        }

        /// <summary>
        /// Sends only Doc to delete_ent_for_update, the same single-key shape as the other delete
        /// methods.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            DB.ExecuteCommand("delete_ent_for_update", para);
            DB.close();
        }

        /// <summary>
        /// Returns the ledger lines for one Doc through get_last_sales_acc_deteles.
        /// </summary>
        public DataTable get_last_sales_acc_deteles(string Doc)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];

            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            para[0].Value = Doc;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_last_sales_acc_deteles", para);
            DB.close();
            return dt;

        }

        public void post_sales_no(string Doc, string post)
        {
            DataAccessLayer DB = new DataAccessLayer();

            // Three slots for Doc, post and the database name.
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;

            para[2] = new SqlParameter("@DBName", SqlDbType.NVarChar, 100);
            para[2].Value = Properties.Settings.Default.DB;
            DB.open();


            DB.ExecuteCommand("post_sales_no", para);
            DB.close();
        }

        /// <summary>
        /// Posts one detail row, picked by Doc and the row counter RowNumCont, which is sent as
        /// text.
        /// </summary>
        public void post_sales_deteles(string Doc, string post, string RowNumCont)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;

            para[2] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            para[2].Value = RowNumCont;

            DB.open();

            DB.ExecuteCommand("post_sales_deteles", para);
            DB.close();
        }

        /// <summary>
        /// Same Doc and post pair as post_sales_no, without the database name, sent to
        /// post_sales_acc_deteles.
        /// </summary>
        public void post_sales_acc_deteles(string Doc, string post)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;


            DB.open();

            DB.ExecuteCommand("post_sales_acc_deteles", para);
            DB.close();
        }

        /// <summary>
        /// No inputs; returns whatever rows get_sales_way_of_pay yields.
        /// </summary>
        public DataTable get_sales_way_of_pay()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_way_of_pay", null);
            DB.close();
            return dt;

        }
        /// <summary>
        /// تستعمل للترحيل من مبيعات للطرف المدين لكل فاتورة قيد منفصل
        /// </summary>
        public void add_sales_deteles_to_acc_entrace(string Doc, DateTime AccDate, string post, int SalesNo, int SalesID, string InRecycle)
        {
            // Posting to the ledger is driven by typed SalesNo and SalesID ints plus Doc, date and
            // recycle flag; post allows 200 characters here.
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] para = new SqlParameter[6];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            para[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[1].Value = AccDate;
            para[2] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            para[2].Value = post;
            para[3] = new SqlParameter("@SalesNo", SqlDbType.Int);
            para[3].Value = SalesNo;
            para[4] = new SqlParameter("@SalesID", SqlDbType.Int);
            para[4].Value = SalesID;
            para[5] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            para[5].Value = InRecycle;
            DB.ExecuteCommand("add_sales_deteles_to_acc_entrace", para);
            DB.close();
        }

        public void sent_ent_detles_to_recycle(string Doc)
        {
            // Marks ledger details for one Doc through sent_ent_detles_to_recycle; Doc is the only
            // key.
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            DB.ExecuteCommand("sent_ent_detles_to_recycle", para);

        }

        public void sent_sales_no_to_recycle(string Doc)
        {
            // Same single-Doc shape, applied to the header through sent_sales_no_to_recycle.
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            DB.ExecuteCommand("sent_sales_no_to_recycle", para);

        }

        public void sent_sales_deteles_to_recycle(string Doc)
        {
            // Same single-Doc shape, applied to the detail rows through
            // sent_sales_deteles_to_recycle.
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            DB.ExecuteCommand("sent_sales_deteles_to_recycle", para);

        }
        /// <summary>
        /// هذا الداتا تقوم بتغير قيمة حقل الترحيل الخاص ب جدول استلام مخازن تفاصيل القيود
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            // Doc and post are both sent as NVarChar(50) text.
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;


            DB.open();

            DB.ExecuteCommand("post_ent_deteles", para);
            DB.close();
        }
        /// <summary>
        /// Stores a file for a Doc. The whole byte array goes in one Image parameter with no size
        /// set, so its length follows the array.
        /// </summary>
        public void add_attach_to_sales(string Doc, byte[] Attach)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            para[1] = new SqlParameter("@Attach", SqlDbType.Image);
            para[1].Value = Attach;


            DB.open();

            DB.ExecuteCommand("add_attach_to_sales", para);
            DB.close();
        }

        public DataTable get_sales_attach(string Doc)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            para[0].Value = Doc;
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_attach", para);
            DB.close();
            return dt;
        }

        public DataTable get_sales_invo_un_post(int BookNo, int Strat, int End)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            para[0].Value = BookNo;
            para[1] = new SqlParameter("@Start", SqlDbType.Int);
            para[1].Value = Strat;
            para[2] = new SqlParameter("@End", SqlDbType.Int);
            para[2].Value = End;

            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_invo_un_post", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// Same book and range shape as get_sales_invo_un_post, sent to get_sales_invo_posted for
        /// the posted set.
        /// </summary>
        public DataTable get_sales_invo_posted(int BookNo, int Strat, int End)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            para[0].Value = BookNo;
            para[1] = new SqlParameter("@Start", SqlDbType.Int);
            para[1].Value = Strat;
            para[2] = new SqlParameter("@End", SqlDbType.Int);
            para[2].Value = End;

            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_invo_posted", para);
            DB.close();
            return dt;

        }

        /// <summary>
        /// Returns the totals for one invoice Doc through get_gen_sub_total_sales_invo.
        /// </summary>
        public DataTable get_gen_sub_total_sales_invo(string Doc)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_gen_sub_total_sales_invo", para);
            DB.close();
            return dt;
        }

        public DataTable get_balance_with_out_post(string AccID)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            para[0].Value = AccID;

            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_balance_with_out_post", para);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Reads an invoice's totals by book and invoice number, both typed ints.
        /// </summary>
        public DataTable get_sales_total_by_no(int BookNo, int no)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            para[0].Value = BookNo;
            para[1] = new SqlParameter("@no", SqlDbType.Int);
            para[1].Value = no;


            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_total_by_no", para);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Sets the discount of an invoice found by book and number; the double is bound to Money,
        /// which keeps four decimal places.
        /// </summary>
        public void update_sales_discount(int BookNo, int no, double Descount)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            para[0].Value = BookNo;
            para[1] = new SqlParameter("@no", SqlDbType.Int);
            para[1].Value = no;
            para[2] = new SqlParameter("@Descount", SqlDbType.Money);
            para[2].Value = Descount;

            DB.ExecuteCommand("update_sales_discount", para);
            DB.close();

        }

        /// <summary>
        /// Hands a book and a starting number to sort_sales_no; both are typed ints.
        /// </summary>
        public void sort_sales_no(int book, int startBookNo)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[2];

            para[0] = new SqlParameter("@book", SqlDbType.Int);
            para[0].Value = book;
            para[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            para[1].Value = startBookNo;

            DB.ExecuteCommand("sort_sales_no", para);
            DB.close();

        }

        /// <summary>
        /// Like sort_sales_no, with a third value startOP taken as text and bound to Int.
        /// </summary>
        public void Insert_sales_no(int book, int startBookNo, string startOP)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@book", SqlDbType.Int);
            para[0].Value = book;
            para[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            para[1].Value = startBookNo;
            para[2] = new SqlParameter("@startOP", SqlDbType.Int);
            // An empty startOP becomes DBNull; "7" becomes 7 at execution; other non-numeric text
            // fails then.
            if (startOP != string.Empty)
                para[2].Value = startOP;
            else
                para[2].Value = DBNull.Value;

            DB.ExecuteCommand("Insert_sales_no", para);
            DB.close();

        }

        /// <summary>
        /// Same book, no1 and no2 text shape as get_sales_to_post1, sent to get_sales_to_print.
        /// </summary>
        public DataTable get_sales_to_print(string book, string no1, string no2)
        {
            DataAccessLayer DB = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            para[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            para[0].Value = book;
            para[1].Value = no1;
            para[2].Value = no2;

            DB.open();
            DataTable dt = new DataTable();
            dt = DB.SelectData("get_sales_to_print", para);
            DB.close();
            return dt;
        }
        #endregion

        #region نظام النقاط

        /// <summary>
        /// Reads the points scheme settings; no inputs, so null is passed.
        /// </summary>
        public DataTable getPoinSysOptions()
        {
            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("getPoinSysOptions", null);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Saves the points scheme settings through UpdatePointSystenOpt. PointActive is a typed
        /// bool sent as Bit.
        /// </summary>
        public void UpdatePointSystenOpt(bool PointActive, string Amount, string Point)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[3];

            para[0] = new SqlParameter("@PointActive", SqlDbType.Bit);
            para[0].Value = PointActive;

            para[1] = new SqlParameter("@Amount", SqlDbType.Money);
            // Empty Amount or Point text is sent as 0, not DBNull, so a blank box stores zero.
            if (Amount != string.Empty)
                para[1].Value = Amount;
            else
                para[1].Value = 0;

            para[2] = new SqlParameter("@Point", SqlDbType.Money);
            if (Point != string.Empty)
                para[2].Value = Point;
            else
                para[2].Value = 0;

            DB.ExecuteCommand("UpdatePointSystenOpt", para);
            DB.close();

        }

        /// <summary>
        /// Records points gained or spent for an account through InsertCastPoint. Empty PointIn or
        /// PointOut becomes 0, SalesID text goes to Int with no check, and the database name is
        /// read from Properties.Settings.Default.DB.
        /// </summary>
        public void InsertCastPoint(string AccID, DateTime PointDate, string Doc, string PointIn, string SalesID, string PointOut)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();
            SqlParameter[] para = new SqlParameter[7];

            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            para[0].Value = AccID;

            para[1] = new SqlParameter("@PointDate", SqlDbType.Date);
            para[1].Value = PointDate;

            para[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[2].Value = Doc;

            // PointIn is bound to Int, so fractional text such as "2.5" cannot be converted when
            // the command runs.
            para[3] = new SqlParameter("@PointIn", SqlDbType.Int);
            if (PointIn != string.Empty)
                para[3].Value = PointIn;
            else
                para[3].Value = 0;

            para[4] = new SqlParameter("@SalesID", SqlDbType.Int);
            para[4].Value = SalesID;

            // The database name is sent here as NVarChar(50), while post_sales_no allows 100 for
            // the same setting.
            para[5] = new SqlParameter("@DB", SqlDbType.NVarChar, 50);
            para[5].Value = Properties.Settings.Default.DB;

            para[6] = new SqlParameter("@PointOut", SqlDbType.Int);
            if (PointOut != string.Empty)
                para[6].Value = PointOut;
            else
                para[6].Value = 0;

            DB.ExecuteCommand("InsertCastPoint", para);
            DB.close();

        }

        /// <summary>
        /// Returns points data for one account through getCastPointInInv.
        /// </summary>
        public DataTable getCastPointInInv(string AccID)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            para[0].Value = AccID;
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("getCastPointInInv", para);
            DB.close();
            return dt;
        }


          /// <summary>
          /// Reads point history through getPointAct. An empty AccID or month is sent as DBNull;
          /// the date range depends on a checkbox read from the static frmPointHistory.get_all_dely
          /// field, so that form instance must exist when this runs or a NullReferenceException is
          /// raised.
          /// </summary>
          public DataTable getPointAct(string AccID, DateTime Date1, DateTime Date2, string month)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[5];

            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            if (AccID != string.Empty)
                para[0].Value = AccID;
            else
                para[0].Value = DBNull.Value;

            para[1] = new SqlParameter("@Date1", SqlDbType.Date);
            // Date1 and Date2 follow the same checkbox: when it is unchecked, both go as DBNull
            // whatever dates were passed in.
            if (frmPointHistory.get_all_dely.chkDate.Checked)
                para[1].Value = Date1;
            else
                para[1].Value = DBNull.Value;

            para[2] = new SqlParameter("@Date2", SqlDbType.Date);
            if (frmPointHistory.get_all_dely.chkDate.Checked)
                para[2].Value = Date2;
            else
                para[2].Value = DBNull.Value;

            // month is text bound to Int; "3" becomes 3, "" becomes DBNull.
            para[3] = new SqlParameter("@month", SqlDbType.Int);
            if (month != string.Empty)
                para[3].Value = month;
            else
                para[3].Value = DBNull.Value;

            // The current language from settings is sent as @Lang, so the caller cannot choose it
            // here.
            para[4] = new SqlParameter("@Lang", SqlDbType.NVarChar,50);
            para[4].Value = Properties.Settings.Default.language;

            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("getPointAct", para);
            DB.close();
            return dt;
        }

        #endregion

        #region قيد فحص الفاتورة
        /// <summary>
        /// Returns the side entry lines for one PruchID, sent as text here.
        /// </summary>
        public DataTable getSalesSideEntry(string PruchID)
        {
            DataAccessLayer DB = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@PruchID", SqlDbType.NVarChar,50);
            para[0].Value = PruchID;
            DB.open();

            DataTable dt = new DataTable();
            dt = DB.SelectData("getSalesSideEntry", para);
            DB.close();
            return dt;
        }

        /// <summary>
        /// Writes one side entry line through add_SalesSideEntry with 19 parameters. Empty Debit,
        /// Credit, DebitCurrency and CreditCurrency become 0, while empty CurrencyID and CurrenctEq
        /// become DBNull; update_sales_no sends an empty CurrenctEq as 1 instead.
        /// </summary>
        public void add_SalesSideEntry(string AccID, string Debit, string Credit,
        string Deteles, string Doc, DateTime AccDate, string PruchID, string PruchNo,
        string OtherAccID, string OP, string TaxType, string PrdTyp, string LoacalizationInEnt, string TaxNo,
        string StockBook, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency)
        {

            DataAccessLayer DB = new DataAccessLayer();
            DB.open();

            SqlParameter[] para = new SqlParameter[19];
            para[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            para[0].Value = AccID;

            // Empty Debit or Credit text becomes 0, so one side of a line can be left blank and
            // still be stored as a number.
            para[1] = new SqlParameter("@Debit", SqlDbType.Money);
            if (Debit != string.Empty)
                para[1].Value = Debit;
            else
                para[1].Value = 0;

            para[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                para[2].Value = Credit;
            else
                para[2].Value = 0;

            para[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            para[3].Value = Deteles;

            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;

            para[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            para[5].Value = AccDate;

            // PruchID and PruchNo are strings bound to Int here, with no empty check.
            para[6] = new SqlParameter("@PruchID ", SqlDbType.Int);
            para[6].Value = PruchID;

            para[7] = new SqlParameter("@PruchNo ", SqlDbType.Int);
            para[7].Value = PruchNo;

            para[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            para[8].Value = OtherAccID;

            // OP is bound as NVarChar text in this method, while add_seles_deteles and
            // add_sales_acc bind it as Money.
            para[9] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            para[9].Value = OP;

            para[10] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            para[10].Value = TaxType;

            para[11] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50);
            para[11].Value = PrdTyp;

            para[12] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            para[12].Value = LoacalizationInEnt;

            para[13] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            para[13].Value = TaxNo;

            para[14] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            para[14].Value = StockBook;

            para[15] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                para[15].Value = CurrencyID;
            else
                para[15].Value = DBNull.Value;

            // Empty currency amounts become 0, matching Debit and Credit above.
            para[16] = new SqlParameter("@DebitCurrency", SqlDbType.Money);
            if (DebitCurrency != string.Empty)
                para[16].Value = DebitCurrency;
            else
                para[16].Value = 0;

            para[17] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                para[17].Value = CreditCurrency;
            else
                para[17].Value = 0;

            // An empty CurrenctEq becomes DBNull here, not 1.
            para[18] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                para[18].Value = CurrenctEq;
            else
                para[18].Value = DBNull.Value;

            DB.ExecuteCommand("add_SalesSideEntry", para);
            DB.close();

        }

        #endregion

    }
}
