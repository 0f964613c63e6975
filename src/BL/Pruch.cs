/*
 * Wraps the purchase-invoice stored procedures of the database. Every public method builds an
 * array of typed SqlParameter objects and opens its own DAL.DataAccessLayer. It then runs one
 * named procedure, through ExecuteCommand for writes or SelectData for reads that return a
 * DataTable, and closes the layer again. The class keeps no state between calls, so each method
 * stands alone and the caller decides the order of calls. Empty optional text inputs are turned
 * into DBNull, 0 or 1 depending on the method. Three reads also send the language held in the
 * application settings.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// The class has no fields, so any instance behaves like any other. Each call creates and
    /// closes its own data access object, and nothing is carried over to the next call.
    /// </summary>
    class Pruch
    {
        /// <summary>
        /// Sends a book number (Int), a book name (NVarChar 50) and a start number to
        /// create_new_pruch_book. The start number is passed as text, not as an Int, so it is not
        /// checked as a number on this side.
        /// </summary>
        public void create_new_pruch_book(int PruchBookNo,string PruchBookName,string StartNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[3];
            sqlparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int); sqlparam[0].Value = PruchBookNo;
            sqlparam[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50); sqlparam[1].Value = PruchBookName;
            sqlparam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); sqlparam[2].Value = StartNo;


            // Any value ExecuteCommand might return is discarded, so the caller learns nothing
            // about the write except through an exception.
            dal.ExecuteCommand("create_new_pruch_book", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Returns the rows that get_pruch_to_post selects for a book and two bounds, no1 and no2.
        /// All three are sent as NVarChar(50) text, so numeric bounds must be given as strings.
        /// get_pruch_to_un_post below takes the same parameters and differs only in the procedure
        /// it calls.
        /// </summary>
        public DataTable get_pruch_to_post(string book, string no1, string no2)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[3];
            sqlparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50); sqlparam[0].Value = book;
            sqlparam[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50); sqlparam[1].Value = no1;
            sqlparam[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50); sqlparam[2].Value = no2;

            dal.open();
            // This empty DataTable is never used, because the next line replaces it with whatever
            // SelectData returns. If SelectData returned null, the caller would get null, not an
            // empty table.
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_to_post", sqlparam);
            dal.close();
            return result;

        }
        /// <summary>
        /// Mirrors get_pruch_to_post with the same three text parameters and the same open, select
        /// and close order, but it reads through get_pruch_to_un_post.
        /// </summary>
        public DataTable get_pruch_to_un_post(string book, string no1, string no2)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[3];
            sqlparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50); sqlparam[0].Value = book;
            sqlparam[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50); sqlparam[1].Value = no1;
            sqlparam[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50); sqlparam[2].Value = no2;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_to_un_post", sqlparam);
            dal.close();
            return result;

        }
        /// <summary>
        /// Passes only the book, as NVarChar(50), to chck_pruch_sort and returns its result table.
        /// Note that sort_pruch_no further down takes its book as an Int.
        /// </summary>
        public DataTable chck_pruch_sort(string book)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50); sqlparam[0].Value = book;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("chck_pruch_sort", sqlparam);
            dal.close();
            return result;

        }
        /// <summary>
        /// get_pruch_book takes no inputs, so null is handed to SelectData in place of a parameter
        /// array.
        /// </summary>
        public DataTable get_pruch_book()
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_book", null);
            dal.close();
            return result;

        }
        /// <summary>
        /// Looks up purchase numbers for a book. Here the book number is typed Int, unlike the text
        /// book parameters of get_pruch_to_post and chck_pruch_sort.
        /// </summary>
        public DataTable get_pruch_no(int PruchBookNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int); sqlparam[0].Value = PruchBookNo;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_no", sqlparam);
            dal.close();
            return result;

        }
        public void update_pruch_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();

            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[3];
            sqlparam[0] = new SqlParameter("@EntBookNo", SqlDbType.Int); sqlparam[0].Value = EntBookNo;
            sqlparam[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50); sqlparam[1].Value = EntBookName;
            sqlparam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); sqlparam[2].Value = StartNo;

            dal.ExecuteCommand("update_pruch_book", sqlparam);
            dal.close();

        }

        /// <summary>
        /// Returns the last purchase number for a book. It also sends the language setting so that
        /// get_last_pruch_no can choose language-dependent output.
        /// </summary>
        public DataTable get_last_pruch_no(int PruchBookNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int); sqlparam[0].Value = PruchBookNo;
            // The setting is read at each call, so changing Properties.Settings.Default.language
            // affects the very next query without creating a new object.
            sqlparam[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50); sqlparam[1].Value = Properties.Settings.Default.language;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_last_pruch_no", sqlparam);
            dal.close();
            return result;


        }

       
        /// <summary>
        /// Reads the detail rows of one document, keyed by Doc, and sends the same language setting
        /// as get_last_pruch_no.
        /// </summary>
        public DataTable get_last_pruch_deteles(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50); sqlparam[1].Value = Properties.Settings.Default.language;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_last_pruch_deteles", sqlparam);
            dal.close();
            return result;


        }
      

        /// <summary>
        /// Writes one accounting line for a purchase document through add_Pruch_acc, using nine
        /// parameters. The ids, the row counter and the tax and serial numbers are all passed as
        /// NVarChar(50).
        /// </summary>
        public void add_Pruch_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook, string TaxNo, string SNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[9];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[1].Value = AccDate;
            sqlparam[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50); sqlparam[2].Value = PruchID;
            sqlparam[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50); sqlparam[3].Value = PruchNo;
            sqlparam[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50); sqlparam[4].Value = RowNumCont;
            // OP arrives as a string but is bound as Money, so it must be numeric text. The text
            // is converted only when the command executes, and this method has no empty-string
            // check for it.
            sqlparam[5] = new SqlParameter("@OP", SqlDbType.Money); sqlparam[5].Value = OP;
            sqlparam[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50); sqlparam[6].Value = StockBook;
            sqlparam[7] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50); sqlparam[7].Value = TaxNo;
            sqlparam[8] = new SqlParameter("@SNo", SqlDbType.NVarChar, 50); sqlparam[8].Value = SNo;
            dal.ExecuteCommand("add_Pruch_acc", sqlparam);
            dal.close();

        }
        /// <summary>
        /// Updates one accounting line of a purchase. Debit and Credit arrive as text and are bound
        /// as Money. Deteles allows up to 200 characters, and the other text fields allow 50.
        /// </summary>
        public void update_Pruch_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles,
            string PruchID, string RowNumCont, string OtherAccID)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[9];

            sqlparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // An empty AccID is stored as DBNull, meaning NULL in SQL. A null AccID passes this
            // test, because null is not equal to string.Empty, and it is then assigned as null,
            // which ADO.NET does not treat the same as DBNull.Value.
            if (AccID != string.Empty)
                sqlparam[0].Value = AccID;
            else
                sqlparam[0].Value = DBNull.Value;
            sqlparam[1] = new SqlParameter("@Debit", SqlDbType.Money); sqlparam[1].Value = Debit;
            sqlparam[2] = new SqlParameter("@Credit", SqlDbType.Money); sqlparam[2].Value = Credit;
            sqlparam[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[3].Value = Doc;
            sqlparam[4] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[4].Value = AccDate;
            sqlparam[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200); sqlparam[5].Value = Deteles;
            sqlparam[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50); sqlparam[6].Value = PruchID;
            sqlparam[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50); sqlparam[7].Value = RowNumCont;
            sqlparam[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50); sqlparam[8].Value = OtherAccID;
            dal.ExecuteCommand("update_Pruch_acc", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Updates debit, credit and CrnID for one purchase row, identified by PruchID and
        /// RowNumCont. The array order does not follow the signature, because Credit is placed last
        /// at index 5.
        /// </summary>
        public void UpdateAccCrnPurchas(string Debit, string Credit, string CrnID, string CrnEq, string PruchID, string RowNumCont)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[6];
            sqlparam[0] = new SqlParameter("@Debit", SqlDbType.Money); sqlparam[0].Value = Debit;
            sqlparam[1] = new SqlParameter("@CrnID", SqlDbType.NVarChar, 50); sqlparam[1].Value = CrnID;
            sqlparam[2] = new SqlParameter("@CrnEq", SqlDbType.Money);

            // An empty CrnEq becomes the text "1", so the procedure receives Money 1 instead of
            // NULL. For example, CrnEq "" is sent as 1, and "3.75" is sent as 3.75.
            if (CrnEq != string.Empty)
                sqlparam[2].Value = CrnEq;
            else
                sqlparam[2].Value = "1";

            sqlparam[3] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50); sqlparam[3].Value = PruchID;
            sqlparam[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50); sqlparam[4].Value = RowNumCont;
            sqlparam[5] = new SqlParameter("@Credit", SqlDbType.Money); sqlparam[5].Value = Credit;
            dal.ExecuteCommand("UpdateAccCrnPurchas", sqlparam);
            dal.close();
        }

        /// <summary>
        /// Inserts the header of a purchase document through add_pruch_no, with eleven parameters.
        /// PruchNo, PruchBookNo and PruchID are true ints here, while AccID, BookName and StartNo
        /// are text. Remarks is bound as fixed-length NChar(200), not NVarChar.
        /// </summary>
        public void add_pruch_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo, string Inrecyle,
            int PruchID,string BookName,string StartNo,string AccID)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[11];
            sqlparam[0] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[0].Value = PruchNo;
            sqlparam[1] = new SqlParameter("@PruchDate", SqlDbType.Date); sqlparam[1].Value = PruchDate;
            sqlparam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200); sqlparam[2].Value = Remarks;
            sqlparam[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50); sqlparam[3].Value = Pruchpost;
            sqlparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[4].Value = Doc;
            sqlparam[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int); sqlparam[5].Value = PruchBookNo;
            sqlparam[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50); sqlparam[6].Value = Inrecyle;
            sqlparam[7] = new SqlParameter("@PruchID", SqlDbType.Int); sqlparam[7].Value = PruchID;
            sqlparam[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50); sqlparam[8].Value = BookName;
            sqlparam[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); sqlparam[9].Value = StartNo;
            sqlparam[10] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); sqlparam[10].Value = AccID;

            dal.ExecuteCommand("add_pruch_no", sqlparam);
            dal.close();

        }
        /// <summary>
        /// Attaches four account ids and their four names to a document, along with a discount and
        /// a way of paying. Descount is a double bound as Money. The procedure name is written in
        /// lower case, although the method name uses a capital P.
        /// </summary>
        public void add_accID_to_Pruch_no(string AccID, string AccID1, string AccID2, string AccID3, string AccName, string AccName1, string AccName2, string AccName3, double Descount, string Doc, string WayOfPay)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[11];
            sqlparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); sqlparam[0].Value = AccID;
            sqlparam[1] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50); sqlparam[1].Value = AccID1;
            sqlparam[2] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50); sqlparam[2].Value = AccID2;
            sqlparam[3] = new SqlParameter("@AccID3", SqlDbType.NVarChar, 50); sqlparam[3].Value = AccID3;
            sqlparam[4] = new SqlParameter("@AccName", SqlDbType.NVarChar, 50); sqlparam[4].Value = AccName;
            sqlparam[5] = new SqlParameter("@AccName1", SqlDbType.NVarChar, 50); sqlparam[5].Value = AccName1;
            sqlparam[6] = new SqlParameter("@AccName2", SqlDbType.NVarChar, 50); sqlparam[6].Value = AccName2;
            sqlparam[7] = new SqlParameter("@AccName3", SqlDbType.NVarChar, 50); sqlparam[7].Value = AccName3;
            sqlparam[8] = new SqlParameter("@Descount", SqlDbType.Money); sqlparam[8].Value = Descount;
            sqlparam[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[9].Value = Doc;
            sqlparam[10] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50); sqlparam[10].Value = WayOfPay;



            dal.ExecuteCommand("add_accID_to_pruch_no", sqlparam);
            dal.close();
        }

        /// <summary>
        /// Inserts one product line of a purchase through add_pruch_deteles, with twenty-eight
        /// parameters. Most numeric values arrive as strings and are bound to Money or Int.
        /// Optional ones are set to DBNull when empty, so a blank grid cell stays NULL instead of
        /// failing conversion.
        /// </summary>
        public void add_pruch_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22,
            string Qty33, string Price1, string StockBook, string Rak, DateTime AccDate, string OP,
            string PruchNo, string PruchID, string Doc, string Remarks, string DelyNo, string DelyDate,
            string CasrPrj, string AccID1, string TaxFaxtor, string TaxAmount, string NetWTax,
            string RowDescount, string Loacalization, string PrdExpiryDate, string SerialNumber,
            string DebitCurrency, string CreditCurrency)
        {


            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[28];
            sqlparam[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50); sqlparam[0].Value = PrdID;
            sqlparam[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50); sqlparam[1].Value = Unit;
            sqlparam[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);

            // A blank store is sent as NULL. A null Stor is not caught by this comparison.
            if (Stor != string.Empty)
                sqlparam[2].Value = Stor;
            else
                sqlparam[2].Value = DBNull.Value;
            // The three quantities and the price follow the same rule: an empty string becomes
            // DBNull. This differs from add_PurchaseSideEntry, where empty amounts become 0.
            sqlparam[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty) sqlparam[3].Value = Qty11; else sqlparam[3].Value = DBNull.Value;
            sqlparam[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty) sqlparam[4].Value = Qty22; else sqlparam[4].Value = DBNull.Value;
            sqlparam[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty) sqlparam[5].Value = Qty33; else sqlparam[5].Value = DBNull.Value;
            sqlparam[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty) sqlparam[6].Value = Price1; else sqlparam[6].Value = DBNull.Value;
            sqlparam[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50); sqlparam[7].Value = StockBook;
            sqlparam[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) sqlparam[8].Value = Rak; else sqlparam[8].Value = DBNull.Value;
            sqlparam[9] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[9].Value = AccDate;
            // OP, PruchNo and PruchID have no empty-string check. They must hold convertible text:
            // Money for OP, and Int for the two ids on the next lines.
            sqlparam[10] = new SqlParameter("@OP", SqlDbType.Money); sqlparam[10].Value = OP;
            // PruchNo and PruchID are strings here but are bound as Int, so text such as "12"
            // works, while "" or "12a" fails when the command executes.
            sqlparam[11] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[11].Value = PruchNo;
            sqlparam[12] = new SqlParameter("@PruchID", SqlDbType.Int); sqlparam[12].Value = PruchID;
            sqlparam[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[13].Value = Doc;
            sqlparam[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50); sqlparam[14].Value = Remarks;
            sqlparam[15] = new SqlParameter("@DelyNo", SqlDbType.NVarChar, 50); sqlparam[15].Value = DelyNo;
            // DelyDate is bound as NVarChar, not Date, so any delivery date text is passed through
            // unchecked. PrdExpiryDate below is handled differently.
            sqlparam[16] = new SqlParameter("@DelyDate", SqlDbType.NVarChar, 50); sqlparam[16].Value = DelyDate;
            sqlparam[17] = new SqlParameter("@CasrPrj", SqlDbType.NVarChar, 50); sqlparam[17].Value = CasrPrj;
            sqlparam[18] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50); sqlparam[18].Value = AccID1;
            sqlparam[19] = new SqlParameter("@TaxFaxtor", SqlDbType.NVarChar, 50); sqlparam[19].Value = TaxFaxtor;
            sqlparam[20] = new SqlParameter("@TaxAmount", SqlDbType.Money);
            if (TaxAmount != string.Empty) sqlparam[20].Value = TaxAmount; else sqlparam[20].Value = DBNull.Value;
            sqlparam[21] = new SqlParameter("@NetWTax", SqlDbType.Money);

            if (NetWTax != string.Empty)
                sqlparam[21].Value = NetWTax;
            else
                sqlparam[21].Value = DBNull.Value;

            sqlparam[22] = new SqlParameter("@RowDescount", SqlDbType.Money);
            if (RowDescount != string.Empty) sqlparam[22].Value = RowDescount; else sqlparam[22].Value = DBNull.Value;
            sqlparam[23] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50); sqlparam[23].Value = Loacalization;
            sqlparam[24] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);
            // TryParse only checks the expiry date. The value actually sent is the original
            // string, not the parsed test value. An empty, null or unparsable string such as "n/a"
            // becomes DBNull, so a bad date leads to NULL and not to an error.
            DateTime test;
            bool b3 = DateTime.TryParse(PrdExpiryDate, out test);
            if (b3) sqlparam[24].Value = PrdExpiryDate; else sqlparam[24].Value = DBNull.Value;
            sqlparam[25] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50); sqlparam[25].Value = SerialNumber;
            sqlparam[26] = new SqlParameter("@DebitCurrency", SqlDbType.NVarChar, 50);
            // Both currency fields are text here and become NULL when empty, whereas
            // add_PurchaseSideEntry binds them as Money with 0 as the default.
            if (DebitCurrency != string.Empty) sqlparam[26].Value = DebitCurrency; else sqlparam[26].Value = DBNull.Value;

            sqlparam[27] = new SqlParameter("@CreditCurrency", SqlDbType.NVarChar, 50);
            if (CreditCurrency != string.Empty) sqlparam[27].Value = CreditCurrency; else sqlparam[27].Value = DBNull.Value;

            dal.ExecuteCommand("add_pruch_deteles", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Builds a shorter, sixteen-parameter version of the product-line insert. Its parameters 0
        /// to 14 are the same as in add_pruch_deteles, and AccID1 sits at index 15 instead of 18.
        /// The same empty-to-DBNull rules apply to Stor, the quantities, Price1 and Rak.
        /// </summary>
        public void add_pruch_deteles11(string PrdID, string Unit, string Stor, string Qty11, string Qty22,
            string Qty33, string Price1, string StockBook, string Rak, DateTime AccDate, string OP,
            string PruchNo, string PruchID, string Doc, string Remarks, string AccID1)
        {


            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[16];
            sqlparam[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50); sqlparam[0].Value = PrdID;
            sqlparam[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50); sqlparam[1].Value = Unit;
            sqlparam[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);

            if (Stor != string.Empty)
                sqlparam[2].Value = Stor;
            else
                sqlparam[2].Value = DBNull.Value;
            sqlparam[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty) sqlparam[3].Value = Qty11; else sqlparam[3].Value = DBNull.Value;

            sqlparam[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty) sqlparam[4].Value = Qty22; else sqlparam[4].Value = DBNull.Value;
            sqlparam[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty) sqlparam[5].Value = Qty33; else sqlparam[5].Value = DBNull.Value;
            sqlparam[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty) sqlparam[6].Value = Price1; else sqlparam[6].Value = DBNull.Value;
            sqlparam[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50); sqlparam[7].Value = StockBook;
            sqlparam[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) sqlparam[8].Value = Rak; else sqlparam[8].Value = DBNull.Value;
            sqlparam[9] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[9].Value = AccDate;
            sqlparam[10] = new SqlParameter("@OP", SqlDbType.Money); sqlparam[10].Value = OP;
            sqlparam[11] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[11].Value = PruchNo;
            sqlparam[12] = new SqlParameter("@PruchID", SqlDbType.Int); sqlparam[12].Value = PruchID;
            sqlparam[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[13].Value = Doc;
            sqlparam[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50); sqlparam[14].Value = Remarks;
            sqlparam[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50); sqlparam[15].Value = AccID1;

            // Runs the same add_pruch_deteles procedure as the twenty-eight-parameter method, but
            // sends only the sixteen parameters built above.
            dal.ExecuteCommand("add_pruch_deteles", sqlparam);
            dal.close();
        }
        /// <summary>
        /// get_last_pruch_ID takes no inputs, so null is passed as the parameter array and the
        /// whole result table is returned.
        /// </summary>
        public DataTable get_last_pruch_ID()
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_last_pruch_ID", null);
            dal.close();
            return result;

        }
        /// <summary>
        /// Passes only the document key to delete_pruch_for_update. Which rows this removes is
        /// decided by the procedure.
        /// </summary>
        public void delete_pruch_for_update(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.ExecuteCommand("delete_pruch_for_update", sqlparam);
            dal.close();
        }

        /// <summary>
        /// Rewrites a purchase header with thirty-two values: totals, tax flags and labels, voucher
        /// data, cash figures and currency. PruchNo and PruchBookNo arrive as strings but are bound
        /// as Int, so they must be digit text.
        /// </summary>
        public void update_pruch_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc
            , string PruchBookNo, string stor, string WayOfPay, string AccID, string error, string Descount
            , bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5, string lblTax1Value1, string lblTax1Value2, string lblTax1Value3, string lblTax1Value4, string lblTax1Value5, string lblTaxAmount,
            string RDescount, string VoucherInfo, string Sno, string Loacalization, string TaxZeroAmt
            , string cashPay, string CashRet, string CashDes, string CurrencyID, string CurrenctEq)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[32];
            sqlparam[0] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[0].Value = PruchNo;
            sqlparam[1] = new SqlParameter("@PruchDate", SqlDbType.Date); sqlparam[1].Value = PruchDate;
            sqlparam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200); sqlparam[2].Value = Remarks;
            sqlparam[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50); sqlparam[3].Value = Pruchpost;
            sqlparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[4].Value = Doc;
            sqlparam[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int); sqlparam[5].Value = PruchBookNo;
            sqlparam[6] = new SqlParameter("@stor", SqlDbType.NVarChar, 50);
            if (stor != string.Empty) sqlparam[6].Value = stor; else sqlparam[6].Value = DBNull.Value;
            sqlparam[7] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50); sqlparam[7].Value = WayOfPay;
            sqlparam[8] = new SqlParameter("@error", SqlDbType.NVarChar, 50); sqlparam[8].Value = error;
            sqlparam[9] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) sqlparam[9].Value = AccID; else sqlparam[9].Value = DBNull.Value;
            // Descount is bound as Money with no empty-string check. RDescount, TaxZeroAmt and the
            // cash fields further down are turned into DBNull when empty.
            sqlparam[10] = new SqlParameter("@Descount", SqlDbType.Money); sqlparam[10].Value = Descount;

            // Indices 12 to 21 are filled before index 11. Index 11 is set to @lblTaxAmount after
            // them, so all 32 slots are filled before the call. Adding a parameter needs a larger
            // array and a free index.
            sqlparam[12] = new SqlParameter("@chkTax1", SqlDbType.Bit); sqlparam[12].Value = chkTax1;
            sqlparam[13] = new SqlParameter("@chkTax2", SqlDbType.Bit); sqlparam[13].Value = chkTax2;
            sqlparam[14] = new SqlParameter("@chkTax3", SqlDbType.Bit); sqlparam[14].Value = chkTax3;
            sqlparam[15] = new SqlParameter("@chkTax4", SqlDbType.Bit); sqlparam[15].Value = chkTax4;
            sqlparam[16] = new SqlParameter("@chkTax5", SqlDbType.Bit); sqlparam[16].Value = chkTax5;
            sqlparam[17] = new SqlParameter("@lblTax1Value1", SqlDbType.NVarChar, 50); sqlparam[17].Value = lblTax1Value1;
            sqlparam[18] = new SqlParameter("@lblTax1Value2", SqlDbType.NVarChar, 50); sqlparam[18].Value = lblTax1Value2;
            sqlparam[19] = new SqlParameter("@lblTax1Value3", SqlDbType.NVarChar, 50); sqlparam[19].Value = lblTax1Value3;
            sqlparam[20] = new SqlParameter("@lblTax1Value4", SqlDbType.NVarChar, 50); sqlparam[20].Value = lblTax1Value4;
            sqlparam[21] = new SqlParameter("@lblTax1Value5", SqlDbType.NVarChar, 50); sqlparam[21].Value = lblTax1Value5;
            sqlparam[11] = new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50); sqlparam[11].Value = lblTaxAmount;
            sqlparam[22] = new SqlParameter("@RDescount", SqlDbType.Money);
            if (RDescount != string.Empty)
                sqlparam[22].Value = RDescount;
            else
                sqlparam[22].Value = DBNull.Value;
            sqlparam[23] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 50); sqlparam[23].Value = VoucherInfo;
            sqlparam[24] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50); sqlparam[24].Value = Sno;
            sqlparam[25] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50); sqlparam[25].Value = Loacalization;
            sqlparam[26] = new SqlParameter("@TaxZeroAmt", SqlDbType.Money);
            if (TaxZeroAmt != string.Empty)
                sqlparam[26].Value = TaxZeroAmt;
            else
                sqlparam[26].Value = DBNull.Value;
            sqlparam[27] = new SqlParameter("@cashPay", SqlDbType.Money);
            if (cashPay != string.Empty)
                sqlparam[27].Value = cashPay;
            else
                sqlparam[27].Value = DBNull.Value;

            sqlparam[28] = new SqlParameter("@CashRet", SqlDbType.Money);
            if (CashRet != string.Empty)
                sqlparam[28].Value = CashRet;
            else
                sqlparam[28].Value = DBNull.Value;

            sqlparam[29] = new SqlParameter("@CashDes", SqlDbType.Money);
            if (CashDes != string.Empty)
                sqlparam[29].Value = CashDes;
            else
                sqlparam[29].Value = DBNull.Value;

            sqlparam[30] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                sqlparam[30].Value = CurrencyID;
            else
                sqlparam[30].Value = DBNull.Value;
            
            sqlparam[31] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            // An empty CurrenctEq is sent as the integer 1, which becomes Money 1. This matches
            // UpdateAccCrnPurchas, while add_PurchaseSideEntry sends NULL in the same case.
            if (CurrenctEq != string.Empty)
                sqlparam[31].Value = CurrenctEq;
            else
                sqlparam[31].Value = 1;

            dal.ExecuteCommand("update_pruch_no", sqlparam);
            dal.close();

        }


        public System.Data.DataTable check_pruch_no_to_Add(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar); sqlparam[0].Value = Doc;
            dal.open();

            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("check_pruch_no_to_Add", sqlparam);
            dal.close();

            return result;
        }

        public void add_pruch_acc_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int PruchNo,
            int PruchID, string InRecycle,double Discount,string OtherAccID)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[12];
            // AccID has no declared size, so its length is taken from the value, unlike the
            // 50-character limit on OtherAccID.
            sqlparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar); sqlparam[0].Value = AccID;
            sqlparam[1] = new SqlParameter("@Debit", SqlDbType.Money); sqlparam[1].Value = Debit;
            sqlparam[2] = new SqlParameter("@Credit", SqlDbType.Money); sqlparam[2].Value = Credit;
            sqlparam[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50); sqlparam[3].Value = Deteles;
            sqlparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[4].Value = Doc;
            sqlparam[5] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[5].Value = AccDate;
            sqlparam[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200); sqlparam[6].Value = post;
            sqlparam[7] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[7].Value = PruchNo;
            sqlparam[8] = new SqlParameter("@PruchID", SqlDbType.Int); sqlparam[8].Value = PruchID;
            sqlparam[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50); sqlparam[9].Value = InRecycle;
            sqlparam[10] = new SqlParameter("@Discount", SqlDbType.Money); sqlparam[10].Value = Discount;
            sqlparam[11] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50); sqlparam[11].Value = OtherAccID;
            


            dal.ExecuteCommand("add_pruch_acc_deteles", sqlparam);
            dal.close();

        }
        /// <summary>
        /// Passes the document key to delete_ent_for_update, with the same single-parameter shape
        /// as delete_pruch_for_update.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.ExecuteCommand("delete_ent_for_update", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Reads the accounting detail lines stored for one document. No language is sent here,
        /// unlike get_last_pruch_deteles.
        /// </summary>
        public DataTable get_last_pruch_acc_deteles(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_last_pruch_acc_deteles", sqlparam);
            dal.close();
            return result;


        }

        /// <summary>
        /// Sets the post value of a document header. The value is plain NVarChar(50) text, so the
        /// caller picks whatever marker the procedure expects.
        /// </summary>
        public void post_pruch_no(string Doc, string post)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50); sqlparam[1].Value = post;
            dal.ExecuteCommand("post_pruch_no", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Posts detail rows of a document. RowNumCont is sent as an extra key, and the procedure
        /// name is written with a lower-case p.
        /// </summary>
        public void post_Pruch_deteles(string Doc, string post,string RowNumCont)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[3];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50); sqlparam[1].Value = post;
            sqlparam[2] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50); sqlparam[2].Value = RowNumCont;
            dal.ExecuteCommand("post_pruch_deteles", sqlparam);
            dal.close();
        }


        /// <summary>
        /// Applies the same Doc and post pair to post_pruch_acc_deteles, which covers the
        /// accounting detail lines instead of the header or product rows.
        /// </summary>
        public void post_Pruch_acc_deteles(string Doc, string post)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50); sqlparam[1].Value = post;
            dal.ExecuteCommand("post_pruch_acc_deteles", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Fetches the ways of paying with no inputs. The layer is opened first, and null is passed
        /// as the parameter array.
        /// </summary>
        public DataTable get_Pruch_way_of_pay()
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_way_of_pay", null);

            dal.close();
            return result;
        }

        /// <summary>
        /// Calls add_pruch_deteles_to_acc_entrace for a whole document, using its date, post value,
        /// purchase number and id, and recycle flag. No per-row amounts are passed.
        /// </summary>
        public void add_pruch_deteles_to_acc_entrace(string Doc, DateTime AccDate, string post, int PruchNo,
            int PruchID, string InRecycle)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[6];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[1].Value = AccDate;
            sqlparam[2] = new SqlParameter("@post", SqlDbType.NVarChar, 200); sqlparam[2].Value = post;
            sqlparam[3] = new SqlParameter("@PruchNo", SqlDbType.Int); sqlparam[3].Value = PruchNo;
            sqlparam[4] = new SqlParameter("@PruchID", SqlDbType.Int); sqlparam[4].Value = PruchID;
            sqlparam[5] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50); sqlparam[5].Value = InRecycle;

            dal.ExecuteCommand("add_pruch_deteles_to_acc_entrace", sqlparam);
            dal.close();

        }
        /// <summary>
        /// Each recycle method below sends only the document key to its own procedure, and the
        /// procedure decides which rows move.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.ExecuteCommand("sent_ent_detles_to_recycle", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Same single-key pattern, for the header of a purchase document.
        /// </summary>
        public void sent_pruch_no_to_recycle(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.ExecuteCommand("sent_pruch_no_to_recycle", sqlparam);
            dal.close();
        }

        /// <summary>
        /// Same single-key pattern, but it runs the procedure named for sales details, not purchase
        /// details.
        /// </summary>
        public void sent_sales_deteles_to_recycle(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            dal.ExecuteCommand("sent_sales_deteles_to_recycle", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Posts entry details for a document with a text post value, using the same shape as
        /// post_pruch_no.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50); sqlparam[1].Value = post;
            dal.ExecuteCommand("post_ent_deteles", sqlparam);
            dal.close();
        }

        /// <summary>
        /// Stores a file for a document as binary data. The byte array is bound as SqlDbType.Image,
        /// so its full content goes in one call. A null array is assigned as null, not as
        /// DBNull.Value.
        /// </summary>
        public void add_attach_to_pruch(string Doc, byte[] Attach)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[0].Value = Doc;
            sqlparam[1] = new SqlParameter("@Attach", SqlDbType.Image);
            sqlparam[1].Value = Attach;
            dal.ExecuteCommand("add_attach_to_pruch", sqlparam);
            dal.close();


        }

        public DataTable get_pruch_attach(string Doc)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar); sqlparam[0].Value = Doc;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("get_pruch_attach", sqlparam);
            dal.close();

            return result;
        }

        /// <summary>
        /// Renumbers the purchases of a book from a given start number. Both values are Int here,
        /// while chck_pruch_sort takes the book as text.
        /// </summary>
        public void sort_pruch_no(int book, int startBookNo)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@book", SqlDbType.Int); sqlparam[0].Value = book;
            sqlparam[1] = new SqlParameter("@startBookNo", SqlDbType.Int); sqlparam[1].Value = startBookNo;
            dal.ExecuteCommand("sort_pruch_no", sqlparam);

            dal.close();

        }
        /// <summary>
        /// Reads the side-entry lines of one purchase. PruchID is sent as NVarChar(50) here,
        /// although add_PurchaseSideEntry binds it as Int.
        /// </summary>
        public DataTable getPurshaseSideEntry(string PruchID)
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@PruchID", SqlDbType.NVarChar,50); sqlparam[0].Value = PruchID;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("getPurshaseSideEntry", sqlparam);
            dal.close();

            return result;
        }
        /// <summary>
        /// Inserts one side-entry accounting line for a purchase, with nineteen parameters. It
        /// covers the account pair, amounts, tax and product type, stock book and currency data.
        /// Amounts arrive as text and are bound to Money.
        /// </summary>
        public void add_PurchaseSideEntry(string AccID, string Debit, string Credit, string Deteles, string Doc, DateTime AccDate,
            string PruchID, string PruchNo, string OtherAccID, string OP, string TaxType, string PrdTyp, string LoacalizationInEnt,
            string TaxNo, string StockBook,string CurrencyID,string CurrenctEq,string DebitCurrency,string CreditCurrency)
        {

            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();

           SqlParameter[] sqlparam = new SqlParameter[19];
            sqlparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); sqlparam[0].Value = AccID;
            sqlparam[1] = new SqlParameter("@Debit", SqlDbType.Money);
            // An empty Debit or Credit becomes 0, not NULL, so one side of the line is always a
            // number. For example, Debit "250" with Credit "" is sent as 250 and 0.
            if (Debit != string.Empty)
                sqlparam[1].Value = Debit;
            else sqlparam[1].Value = 0;
            sqlparam[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                sqlparam[2].Value = Credit;
            else sqlparam[2].Value = 0;
            sqlparam[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200); sqlparam[3].Value = Deteles;
            sqlparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); sqlparam[4].Value = Doc;
            sqlparam[5] = new SqlParameter("@AccDate", SqlDbType.Date); sqlparam[5].Value = AccDate;
            // PruchID and PruchNo are strings bound as Int, so they must be digit text. An empty
            // value fails when the command executes.
            sqlparam[6] = new SqlParameter("@PruchID ", SqlDbType.Int); sqlparam[6].Value = PruchID;
            sqlparam[7] = new SqlParameter("@PruchNo ", SqlDbType.Int); sqlparam[7].Value = PruchNo;
            sqlparam[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50); sqlparam[8].Value = OtherAccID;
            // OP is text here, whereas add_Pruch_acc and add_pruch_deteles bind OP as Money.
            sqlparam[9] = new SqlParameter("@OP", SqlDbType.NVarChar, 50); sqlparam[9].Value = OP;
            sqlparam[10] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50); sqlparam[10].Value = TaxType;
            sqlparam[11] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50); sqlparam[11].Value = PrdTyp;
            sqlparam[12] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50); sqlparam[12].Value = LoacalizationInEnt;
            sqlparam[13] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50); sqlparam[13].Value = TaxNo;
            sqlparam[14] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50); sqlparam[14].Value = StockBook;
            // A missing currency id is sent as NULL, while the currency amounts below default to
            // 0.
            sqlparam[15] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50); 
            if (CurrencyID != string.Empty)
                sqlparam[15].Value = CurrencyID;
            else
                sqlparam[15].Value = DBNull.Value;
            // DebitCurrency and CreditCurrency are Money here, and an empty value becomes 0. In
            // add_pruch_deteles the same names are text that becomes NULL when empty.
            sqlparam[16] = new SqlParameter("@DebitCurrency", SqlDbType.Money);
            if (DebitCurrency != string.Empty)
                sqlparam[16].Value = DebitCurrency;
            else
                sqlparam[16].Value = 0;

            sqlparam[17] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                sqlparam[17].Value = CreditCurrency;
            else
                sqlparam[17].Value = 0;



            // An empty CurrenctEq is sent as NULL here. update_pruch_no sends 1 in the same case.
            sqlparam[18] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                sqlparam[18].Value = CurrenctEq;
            else
                sqlparam[18].Value = DBNull.Value;
            


            dal.ExecuteCommand("add_PurchaseSideEntry", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Returns the loading-factor rows, passing the language from the application settings read
        /// at call time.
        /// </summary>
        public DataTable getLoadingFactor()
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter("@lang", SqlDbType.NVarChar, 50); sqlparam[0].Value = Properties.Settings.Default.language;

            dal.open();
            System.Data.DataTable result = new DataTable();
            result = dal.SelectData("getLoadingFactor", sqlparam);
            dal.close();

            return result;
        }
        /// <summary>
        /// Adds one load type and account pair per call, both as NVarChar(50). Several entries need
        /// several calls.
        /// </summary>
        public void AddLoadingFacto(string LoadType, string AccID)
        {

            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@LoadType", SqlDbType.NVarChar, 50); sqlparam[0].Value = LoadType ;
            sqlparam[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); sqlparam[1].Value = AccID;

            dal.ExecuteCommand("AddLoadingFacto", sqlparam);
            dal.close();
        }
        /// <summary>
        /// Runs DeleteLoadingFactor with no parameters. Which rows it removes is decided by the
        /// procedure and not limited by anything sent from here.
        /// </summary>
        public void DeleteLoadingFactor()
        {
            DAL.DataAccessLayer dal = new DAL.DataAccessLayer();
            dal.open();
            dal.ExecuteCommand("DeleteLoadingFactor", null);
            dal.close();
        }
        }
}
