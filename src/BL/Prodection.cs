/*
 * Wraps a set of SQL Server stored procedures for production books, production documents, their
 * detail lines, accounting and expense entries, and production analysis. Each public method calls
 * the procedure with the same name. It creates its own DataAccessLayer, opens it, fills a
 * SqlParameter array whose names and SQL types match that procedure, and calls SelectData (for a
 * DataTable) or ExecuteCommand (for no result) before closing it. No state is kept between calls.
 * Selected optional text inputs are compared with string.Empty and replaced by DBNull, or by zero
 * for debit and credit amounts.
 */
using System;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
using ALTENIX.PL.StockStatment;


namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields. Each method builds and closes its own DataAccessLayer, so no connection
    /// object is shared between calls or kept by an instance.
    /// </summary>
    class Prodection
    {
        /// <summary>
        /// Reads the list of production books. The procedure takes no parameters, so null is passed
        /// where other methods pass their parameter array.
        /// </summary>
        public DataTable get_Prodection_book()
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            DataTable DT = new DataTable();

            // The empty DataTable created above is discarded and replaced by the one SelectData
            // returns. The same happens in every query method here.
            DT = DAC.SelectData("get_Prodection_book", null);
            DAC.close();

            return DT;

        }

        /// <summary>
        /// Renumbers production documents of one book, starting from startBookNo. Both values are
        /// typed Int here, and nothing is returned to the caller.
        /// </summary>
        public void sort_Prodection_no(int book,int startBookNo)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();

            SqlParameter[] prdparam = new SqlParameter[2];

            prdparam[0] = new SqlParameter("@book", SqlDbType.Int);
            prdparam[0].Value = book;
             prdparam[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            prdparam[1].Value = startBookNo;

            DAC.ExecuteCommand("sort_Prodection_no", prdparam);
            DAC.close();
        }


        /// <summary>
        /// Checks the numbering of one book. Unlike sort_Prodection_no, the book is sent as
        /// NVarChar(50) text, so a caller holding the number as an int must convert it to a string
        /// first.
        /// </summary>
        public DataTable chck_prodection_sort(string book )
        {
            // In the query methods the parameters are built first and DAC.open() comes right
            // before SelectData, so the connection is opened only once everything it needs is
            // ready.
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];
            

            // A declared Size of 50 limits the text sent for this parameter to 50 characters.
            prdparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            prdparam[0].Value = book;
           

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("chck_prodection_sort", prdparam);
            DAC.close();

            return DT;
        }

        /// <summary>
        /// Moves the detail rows of document Doc to the recycle state.
        /// sent_Prodection_no_to_recycle below takes the same Doc key, so one Doc value selects
        /// rows for both procedures.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;
            DAC.ExecuteCommand("sent_ent_detles_to_recycle", prdparam);
            DAC.close();
        }



        public void sent_Prodection_no_to_recycle(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[1];


            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;
            DAC.ExecuteCommand("sent_Prodection_no_to_recycle", prdparam);
            DAC.close();
        }










        /// <summary>
        /// Creates a production book from its number (Int), name and start number (both
        /// NVarChar(50)). StartNo is text here, while sort_Prodection_no takes its starting number
        /// as an Int.
        /// </summary>
        public void create_new_Prodection_book(int PruchBookNo, string PruchBookName, string StartNo)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[3];

            prdparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            prdparam[0].Value = PruchBookNo;

            prdparam[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
            prdparam[1].Value = PruchBookName;

            prdparam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prdparam[2].Value = StartNo;

            DAC.ExecuteCommand("create_new_Prodection_book", prdparam);
            DAC.close();

        }


        public void update_Prodection_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[3];

            prdparam[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            prdparam[0].Value = EntBookNo;

            prdparam[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            prdparam[1].Value = EntBookName;

            prdparam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prdparam[2].Value = StartNo;

            DAC.ExecuteCommand("update_Prodection_book", prdparam);
            DAC.close();
        }




        /// <summary>
        /// Returns the last document number recorded for one book, which is passed as an Int.
        /// </summary>
        public DataTable get_last_ProdectionNo(int PruchBookNo)
        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];
            prdparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            prdparam[0].Value = PruchBookNo;

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_last_ProdectionNo", prdparam);
            DAC.close();

            return DT;

        }


        /// <summary>
        /// Returns the detail rows of one document, found by its Doc key.
        /// </summary>
        public DataTable get_last_Prodection_deteles(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;


            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_last_Prodection_deteles", prdparam);
            DAC.close();

            return DT;
        }





        /// <summary>
        /// Returns the expense rows of one document, found by the same Doc key used for its detail
        /// rows.
        /// </summary>
        public DataTable getProdectionExpeice(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;


            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("getProdectionExpeice", prdparam);
            DAC.close();

            return DT;
        }



        public DataTable get_last_Prodection_deteles1(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;


            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_last_Prodection_deteles1", prdparam);
            DAC.close();

            return DT;
        }







        /// <summary>
        /// Returns the last production ID. It takes no parameters, so null replaces the parameter
        /// array.
        /// </summary>
        public DataTable get_last_prodection_ID()
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_last_prodection_ID", null);
            DAC.close();

            return DT;

        }






        /// <summary>
        /// Returns the document numbers of one book, which is passed as an Int.
        /// </summary>
        public DataTable get_Prodection_no(int PruchBookNo)
        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            prdparam[0].Value = PruchBookNo;

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_Prodection_no", prdparam);
            DAC.close();

            return DT;

        }



        /// <summary>
        /// Adds a production document header with ten parameters. PruchNo, PruchBookNo and PruchID
        /// are typed Int, and the date is typed Date. Remarks is fixed-length NChar(200), while the
        /// other text values are NVarChar(50). No empty-string replacement is done here, so every
        /// argument is sent as given.
        /// </summary>
        public void add_Prodection_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)

        {
            

            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();

            // The array size must equal the number of filled slots. A slot left unset would stay
            // null in the array passed to ExecuteCommand.
            SqlParameter[] prdparam = new SqlParameter[10];

            prdparam[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            prdparam[0].Value = PruchNo;

            // SqlDbType.Date carries only the date part, so any time of day in PruchDate is
            // dropped.
            prdparam[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            prdparam[1].Value = PruchDate;

            // NChar is a fixed-length type, unlike the NVarChar(50) Remarks used for detail rows
            // in add_Prodection_deteles.
            prdparam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            prdparam[2].Value = Remarks;

            prdparam[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            prdparam[3].Value = Pruchpost;

            prdparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[4].Value = Doc;

            prdparam[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            prdparam[5].Value = PruchBookNo;


            prdparam[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            prdparam[6].Value = Inrecyle;

            prdparam[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            prdparam[7].Value = PruchID;


            prdparam[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            prdparam[8].Value = BookName;

            prdparam[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            prdparam[9].Value = StartNo;

            DAC.ExecuteCommand("add_Prodection_no", prdparam);
            DAC.close();
        }


        /// <summary>
        /// Sets the posting value of the detail rows of document Doc. The post text is passed as
        /// NVarChar(50) with no check.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[2];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;

            prdparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            prdparam[1].Value = post;



            DAC.ExecuteCommand("post_ent_deteles", prdparam);

            DAC.close();
        }


        /// <summary>
        /// Header counterpart of post_ent_deteles. It takes the same Doc and post pair, so one call
        /// of each posts a document's header and detail rows with one value.
        /// </summary>
        public void post_Prodection_no(string Doc, string post)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[2];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;

            prdparam[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            prdparam[1].Value = post;



            DAC.ExecuteCommand("post_Prodection_no", prdparam);

            DAC.close();
        }




        public void add_Prodection_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1, string StockBook, string Rak,
                                           DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc, string Remarks, string AccID1, string Stor1, string Rak1, string AccID2, string ProdecicionSessionID, string SerialNumber)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[21];

            prdparam[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            prdparam[0].Value = PrdID;

            prdparam[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            prdparam[1].Value = Unit;

            prdparam[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty)
                prdparam[2].Value = Stor;
            else prdparam[2].Value = DBNull.Value;

            // The quantity arrives as a string but is declared Money, so the provider converts it
            // when the command runs. A string that is not a number, such as "abc", fails at that
            // point rather than here.
            prdparam[3] = new SqlParameter("@Qty11", SqlDbType.Money);

            if (Qty11 != string.Empty)
                prdparam[3].Value = Qty11;
            else prdparam[3].Value = DBNull.Value;


            prdparam[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                prdparam[4].Value = Qty22;
            else prdparam[4].Value = DBNull.Value;


            prdparam[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                prdparam[5].Value = Qty33;
            else prdparam[5].Value = DBNull.Value;


            prdparam[6] = new SqlParameter("@Price1", SqlDbType.Money);

            if (Price1 != string.Empty)
                prdparam[6].Value = Price1;
            else prdparam[6].Value = DBNull.Value;


            prdparam[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            prdparam[7].Value = StockBook;

            prdparam[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                prdparam[8].Value = Rak;
            else prdparam[8].Value = DBNull.Value;


            // AccDate is sent as Date, dropping any time of day.
            prdparam[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            prdparam[9].Value = AccDate;


            // OP, PruchNo and PruchID are strings sent as Money and Int without the empty-string
            // check applied to the quantities above, so their text is converted exactly as given.
            prdparam[10] = new SqlParameter("@OP", SqlDbType.Money);
            prdparam[10].Value = OP;

            prdparam[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
            prdparam[11].Value = PruchNo;

            prdparam[12] = new SqlParameter("@PruchID", SqlDbType.Int);
            prdparam[12].Value = PruchID;

            prdparam[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[13].Value = Doc;

            prdparam[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            prdparam[14].Value = Remarks;

            prdparam[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            prdparam[15].Value = AccID1;


            prdparam[16] = new SqlParameter("@Stor1", SqlDbType.NVarChar, 50);
            if (Stor1 != string.Empty)
                prdparam[16].Value = Stor1;
            else prdparam[16].Value = DBNull.Value;


            prdparam[17] = new SqlParameter("@Rak1", SqlDbType.NVarChar, 50);
            if (Rak1 != string.Empty)
                prdparam[17].Value = Rak1;
            else prdparam[17].Value = DBNull.Value;


            prdparam[18] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
            prdparam[18].Value = AccID2;

            // This session parameter is the only one add_Prodection_deteles1 lacks, which is why
            // this array has 21 slots and that one has 20.
            prdparam[19] = new SqlParameter("@ProdecicionSessionID", SqlDbType.NVarChar, 50);
            prdparam[19].Value = ProdecicionSessionID;


            prdparam[20] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
            prdparam[20].Value = SerialNumber;

            DAC.ExecuteCommand("add_Prodection_deteles", prdparam);
            DAC.close();

        }



        public void add_Prodection_deteles1(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1, string StockBook, string Rak,
                                           DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc, string Remarks, string AccID1, string Stor1, string Rak1, string AccID2,string SerialNumber)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[20];

            prdparam[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            prdparam[0].Value = PrdID;

            prdparam[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            prdparam[1].Value = Unit;

            prdparam[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty)
                prdparam[2].Value = Stor;
            else prdparam[2].Value = DBNull.Value;

            prdparam[3] = new SqlParameter("@Qty11", SqlDbType.Money);

            if (Qty11 != string.Empty)
                prdparam[3].Value = Qty11;
            else prdparam[3].Value = DBNull.Value;


            prdparam[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                prdparam[4].Value = Qty22;
            else prdparam[4].Value = DBNull.Value;


            prdparam[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                prdparam[5].Value = Qty33;
            else prdparam[5].Value = DBNull.Value;


            prdparam[6] = new SqlParameter("@Price1", SqlDbType.Money);

            if (Price1 != string.Empty)
                prdparam[6].Value = Price1;
            else prdparam[6].Value = DBNull.Value;


            prdparam[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            prdparam[7].Value = StockBook;

            prdparam[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                prdparam[8].Value = Rak;
            else prdparam[8].Value = DBNull.Value;


            prdparam[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            prdparam[9].Value = AccDate;


            prdparam[10] = new SqlParameter("@OP", SqlDbType.Money);
            prdparam[10].Value = OP;

            prdparam[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
            prdparam[11].Value = PruchNo;

            prdparam[12] = new SqlParameter("@PruchID", SqlDbType.Int);
            prdparam[12].Value = PruchID;

            prdparam[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[13].Value = Doc;

            prdparam[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            prdparam[14].Value = Remarks;

            prdparam[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            prdparam[15].Value = AccID1;


            prdparam[16] = new SqlParameter("@Stor1", SqlDbType.NVarChar, 50);
            if (Stor1 != string.Empty)
                prdparam[16].Value = Stor1;
            else prdparam[16].Value = DBNull.Value;


            prdparam[17] = new SqlParameter("@Rak1", SqlDbType.NVarChar, 50);
            if (Rak1 != string.Empty)
                prdparam[17].Value = Rak1;
            else prdparam[17].Value = DBNull.Value;


            prdparam[18] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
            prdparam[18].Value = AccID2;

            prdparam[19] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
            prdparam[19].Value = SerialNumber;

            DAC.ExecuteCommand("add_Prodection_deteles1", prdparam);
            DAC.close();

        }




        /// <summary>
        /// Deletes the rows of document Doc through delete_ent_for_update. Only the Doc key is
        /// passed, so every row that procedure matches for that key is affected.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[1];

            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;

            DAC.ExecuteCommand("delete_ent_for_update", prdparam);
            DAC.close();
        }




        /// <summary>
        /// Updates a production document header with 15 parameters. PruchNo and PruchBookNo arrive
        /// as strings but are declared Int and converted when the command runs. Empty AccID and
        /// AccID1 become DBNull, while the store, rack, error, voucher and cost values are sent as
        /// given, empty strings included.
        /// </summary>
        public void update_Prodection_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo, string AccID, string AccID1, string storOut, string storIN, string RakOut, string RakIN,string error, string VoucherInfo, string CostID)
        {
           

            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();

            SqlParameter[] prdparam = new SqlParameter[15];

            prdparam[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            prdparam[0].Value = PruchNo;

            prdparam[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            prdparam[1].Value = PruchDate;

            // Remarks uses the same fixed-length NChar(200) type as in add_Prodection_no.
            prdparam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            prdparam[2].Value = Remarks;

            prdparam[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            prdparam[3].Value = Pruchpost;

            prdparam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[4].Value = Doc;

            prdparam[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            prdparam[5].Value = PruchBookNo;

            prdparam[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // Only the two account IDs get the empty-to-DBNull replacement in this method. An
            // empty AccID sends NULL, while an empty storOut sends an empty string.
            if (AccID != string.Empty)
                prdparam[6].Value = AccID;
            else
                prdparam[6].Value = DBNull.Value;

            prdparam[7] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            if (AccID1 != string.Empty)
                prdparam[7].Value = AccID1;
            else
                prdparam[7].Value = DBNull.Value;

            prdparam[8] = new SqlParameter("@storOut", SqlDbType.NVarChar, 50);
            prdparam[8].Value = storOut;

            prdparam[9] = new SqlParameter("@storIN", SqlDbType.NVarChar, 50);
            prdparam[9].Value = storIN;

            prdparam[10] = new SqlParameter("@RakOut", SqlDbType.NVarChar, 50);
            prdparam[10].Value = RakOut;

            prdparam[11] = new SqlParameter("@RakIN", SqlDbType.NVarChar, 50);
            prdparam[11].Value = RakIN;

            // @error keeps the default input direction, and its value is not read back after
            // ExecuteCommand.
            prdparam[12] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            prdparam[12].Value = error;

          
            prdparam[13] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 50);
            prdparam[13].Value = VoucherInfo;

            prdparam[14] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            prdparam[14].Value =CostID;

            DAC.ExecuteCommand("update_Prodection_no", prdparam);
            DAC.close();

        }



        public void update_Prodectoin_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles, string PruchID, string RowNumCont, string OtherAccID, string CostID)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[10];
            prdparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                prdparam[0].Value = AccID;
            else prdparam[0].Value = DBNull.Value;

            prdparam[1] = new SqlParameter("@Debit", SqlDbType.Money);
            // Replacing an empty amount with 0 rather than DBNull means the procedure always
            // receives a number for both sides of the entry.
            if (Debit != string.Empty)
                prdparam[1].Value = Debit;
            else prdparam[1].Value = 0;


            prdparam[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                prdparam[2].Value = Credit;
            else prdparam[2].Value = 0;


            prdparam[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[3].Value = Doc;


            prdparam[4] = new SqlParameter("@AccDate", SqlDbType.Date);
            prdparam[4].Value = AccDate;


            // The row description allows up to 200 characters, wider than the 50 used for most
            // text parameters.
            prdparam[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            prdparam[5].Value = Deteles;


            prdparam[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            prdparam[6].Value = PruchID;


            prdparam[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            prdparam[7].Value = RowNumCont;

            prdparam[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            prdparam[8].Value = OtherAccID;

            prdparam[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                prdparam[9].Value = CostID;
            else prdparam[9].Value = DBNull.Value;


            DAC.ExecuteCommand("update_Prodectoin_acc", prdparam);
            DAC.close();
        }

        /// <summary>
        /// Adds the accounting rows for a document from its Doc key, date, numbers, row count, OP
        /// amount and stock book. PruchNo is NVarChar(50) here, not Int as in the header methods,
        /// and OP is declared Money and converted from its string.
        /// </summary>
        public void add_Prodection_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook)
        {

            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[7];


            prdparam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[0].Value = Doc;


            prdparam[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            prdparam[1].Value = AccDate;


            prdparam[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
            prdparam[2].Value = PruchID;


            prdparam[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
            prdparam[3].Value = PruchNo;

            prdparam[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            prdparam[4].Value = RowNumCont;

            prdparam[5] = new SqlParameter("@OP", SqlDbType.Money);
            prdparam[5].Value = OP;

            prdparam[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            prdparam[6].Value = StockBook;

            DAC.ExecuteCommand("add_Prodection_acc", prdparam);
            DAC.close();

            
        }

        /// <summary>
        /// Returns the documents of one book selected by no1 and no2, for posting. The book and
        /// both numbers are sent as NVarChar(50) text, not as Int.
        /// </summary>
        public DataTable get_Prodection_to_post(string book, string no1, string no2)

        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[3];

            prdparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            prdparam[0].Value = book;

            prdparam[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            prdparam[1].Value = no1;

            prdparam[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            prdparam[2].Value = no2;

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_Prodection_to_post", prdparam);
            DAC.close();

            return DT;

        }


        /// <summary>
        /// Counterpart of get_Prodection_to_post that calls get_Prodection_un_post with the same
        /// three text parameters.
        /// </summary>
        public DataTable get_Prodection_un_post(string book, string no1, string no2)

        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[3];

            prdparam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            prdparam[0].Value = book;

            prdparam[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            prdparam[1].Value = no1;

            prdparam[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            prdparam[2].Value = no2;

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_Prodection_un_post", prdparam);
            DAC.close();

            return DT;

        }





        /// <summary>
        /// Runs the production analysis with optional filters. Empty BookNo, month, PrdID and
        /// PrdID1 become DBNull, and SelectedPrice is sent as Int and Isdetales as Bit. The date
        /// range is controlled by a form checkbox rather than by the arguments, so a caller cannot
        /// turn date filtering on or off through this method alone.
        /// </summary>
        public DataTable ProdecionAnalysis(string BookNo, DateTime date1, DateTime date2, string month, string PrdID, string PrdID1, Int32 SelectedPrice, bool Isdetales)

        {
            DataAccessLayer DAC = new DataAccessLayer();

            SqlParameter[] prdparam = new SqlParameter[8];

            prdparam[0] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prdparam[0].Value = BookNo;
            else prdparam[0].Value = DBNull.Value;

            // DateTime is used here, so unlike the Date parameters elsewhere the time of day in
            // date1 and date2 is kept.
            prdparam[1] = new SqlParameter("@date1", SqlDbType.DateTime);

            // Reads the chkDate checkbox of the static frmProdectonAnalysis.get_all_dely form.
            // When it is unchecked, both @date1 and @date2 are DBNull whatever dates the caller
            // passed, and the result depends on that checkbox at the moment of the call.
            if (frmProdectonAnalysis.get_all_dely.chkDate.Checked)
                prdparam[1].Value = date1;
            else prdparam[1].Value = DBNull.Value;

            prdparam[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            if (frmProdectonAnalysis.get_all_dely.chkDate.Checked)
                prdparam[2].Value = date2;
            else prdparam[2].Value = DBNull.Value;

            prdparam[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prdparam[3].Value = month;
            else prdparam[3].Value = DBNull.Value;

            prdparam[4] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                prdparam[4].Value = PrdID;
            else prdparam[4].Value = DBNull.Value;

            prdparam[5] = new SqlParameter("@PrdID1", SqlDbType.NVarChar, 50);
            if (PrdID1 != string.Empty)
                prdparam[5].Value = PrdID1;
            else prdparam[5].Value = DBNull.Value;

            // SelectedPrice is passed as is, with no range check, and Isdetales maps to a Bit of 1
            // for true and 0 for false.
            prdparam[6] = new SqlParameter("@SelectedPrice", SqlDbType.Int);
            prdparam[6].Value = SelectedPrice;

            prdparam[7] = new SqlParameter("@Isdetales", SqlDbType.Bit);
            prdparam[7].Value = Isdetales;



            DataTable DT = new DataTable();

            DT = DAC.SelectData("ProdecionAnalysis", prdparam);
            DAC.close();

            return DT;
        }





        /// <summary>
        /// Reads the stored analysis options. It takes no parameters, so null is passed instead of
        /// an array.
        /// </summary>
        public DataTable get_prodecion_analysisOption()

        {
            DataAccessLayer DAC = new DataAccessLayer();

            DAC.open();

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_prodecion_analysisOption", null);
            DAC.close();

            return DT;
        }





        /// <summary>
        /// Saves the analysis options: two unit flags and a value flag as Bit, and priceOutput as
        /// NVarChar(50) text. Every value is sent as given, with no empty-string replacement.
        /// </summary>
        public void update_prodection_analysisOption(bool  Unit1,bool Unit2,bool ChkValue, string priceOutput)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[4];
            prdparam[0] = new SqlParameter("@Unit1", SqlDbType.Bit);
            prdparam[0].Value =Unit1;

            prdparam[1] = new SqlParameter("@Unit2", SqlDbType.Bit);
            prdparam[1].Value = Unit2;

            prdparam[2] = new SqlParameter("@ChkValue", SqlDbType.Bit);
            prdparam[2].Value = ChkValue;

            prdparam[3] = new SqlParameter("@priceOutput", SqlDbType.NVarChar, 50);
            prdparam[3].Value = priceOutput;


            DAC.ExecuteCommand("update_prodection_analysisOption", prdparam);
            DAC.close();
        }





        public void add_Expenis_deteles(string AccID,string Debit, string Credit,string   Deteles,string StockBook,DateTime AccDate,string OP,string PruchNo,string PruchID,string Doc,string CostID)
        {
            DataAccessLayer DAC = new DataAccessLayer();
            DAC.open();
            SqlParameter[] prdparam = new SqlParameter[11];

            prdparam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            prdparam[0].Value = AccID;

            prdparam[1] = new SqlParameter("@Debit", SqlDbType.Money);
            if (Debit != string.Empty)
                prdparam[1].Value = Debit;
            else prdparam[1].Value =0;

            prdparam[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                prdparam[2].Value = Credit;
            else prdparam[2].Value = 0;

            prdparam[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            prdparam[3].Value = Deteles;

            prdparam[4] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            prdparam[4].Value = StockBook;

            prdparam[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            prdparam[5].Value = AccDate;

            // OP is NVarChar(50) text in this procedure, while add_Prodection_deteles and
            // add_Prodection_acc declare it as Money.
            prdparam[6] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            prdparam[6].Value = OP;

            prdparam[7] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
            prdparam[7].Value = PruchNo;

            prdparam[8] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            prdparam[8].Value = PruchID;

            prdparam[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            prdparam[9].Value = Doc;

            prdparam[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                prdparam[10].Value = CostID;
            else prdparam[10].Value = DBNull.Value;

            DAC.ExecuteCommand("add_Expenis_deteles", prdparam);
            DAC.close();
        }




        /// <summary>
        /// Returns the price names used by the production analysis. The procedure takes no
        /// parameters, so null replaces the parameter array.
        /// </summary>
        public DataTable get_price_name_ProductionAnly()

        {
            DataAccessLayer DAC = new DataAccessLayer();

            DAC.open();
         

            DataTable DT = new DataTable();

            DT = DAC.SelectData("get_price_name_ProductionAnly", null);
            DAC.close();

            return DT;
        }
    }
}
