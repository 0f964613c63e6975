/*
 * Builds typed SqlParameter arrays from method arguments and hands them, together with a command
 * name, to DataAccessLayer. Reader methods call SelectData and return its DataTable; they pass
 * null when the command needs no inputs. Writer methods call ExecuteCommand and return nothing. No
 * state is kept between calls: every method creates its own DataAccessLayer and opens and closes
 * it around a single call, so the methods can be called in any order. Several writers send
 * DBNull.Value for an empty string, so the database gets SQL NULL, while null and non-empty
 * strings are passed on as they are.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.Properties;


namespace ALTENIX.BL
{
    /// <summary>
    /// The class has no fields, so any instance serves equally well and the methods never depend on
    /// one another's earlier calls.
    /// </summary>
    class Sreturn
    {
        /// <summary>
        /// No inputs are needed, so null stands in for the parameter array.
        /// </summary>
        public DataTable get_Sreturn_book()
        {
          DataAccessLayer L = new DataAccessLayer();
          L.open();
          DataTable D = new DataTable();
          // The empty DataTable made on the previous line is replaced by the table SelectData
          // returns, so the result is whatever the data layer builds.
          D = L.SelectData("get_Sreturn_book", null);
          L.close();
          return D;
        }

        public DataTable get_Sreturn_to_post(string book, string no1, string no2)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
            {
         
             new SqlParameter("@book", SqlDbType.NVarChar, 50),
            new SqlParameter("@no1", SqlDbType.NVarChar, 50),
            new SqlParameter("@no2", SqlDbType.NVarChar, 50)

            };
            // A null argument is stored as a null Value, not as DBNull.Value; no empty-string
            // mapping is done in this method.
            Sparam[0].Value = book;
            Sparam[1].Value = no1;
            Sparam[2].Value = no2;
            // open is called before SelectData and close after it, so the caller never holds a
            // connection.
            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("get_Sreturn_to_post", Sparam);
            L.close();
            return D;
        }

      
        /// <summary>
        /// Has the same inputs and parameter layout as get_Sreturn_to_post and differs only in the
        /// command name passed to SelectData.
        /// </summary>
        public DataTable get_Sreturn_to_un_post(string book, string no1, string no2)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
            {
         
    new SqlParameter("@book", SqlDbType.NVarChar, 50),
            new SqlParameter("@no1", SqlDbType.NVarChar, 50),
            new SqlParameter("@no2", SqlDbType.NVarChar, 50)

            };
            Sparam[0].Value = book;
            Sparam[1].Value = no1;
            Sparam[2].Value = no2;
            L.open();
            DataTable D = new DataTable();
           
            D = L.SelectData("get_Sreturn_to_un_post", Sparam);
            L.close();
            return D;
        }

        

        /// <summary>
        /// The book number is typed Int, but the start number travels as NVarChar(50) text. A value
        /// such as "0001" therefore reaches the command with its leading zeros intact.
        /// </summary>
        public void create_new_Sreturn_book(int PruchBookNo, string PruchBookName, string StartNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            // Here the connection is opened before the parameters are built. Nothing is sent until
            // ExecuteCommand, so this order does not change what is sent.
            L.open();

            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
              new SqlParameter("@PruchBookNo", SqlDbType.Int),
				new SqlParameter("@PruchBookName", SqlDbType.NVarChar,50),
            new SqlParameter("@StartNo", SqlDbType.NVarChar,50)
           };

            Sparam[0].Value = PruchBookNo;
            Sparam[1].Value = PruchBookName;
            Sparam[2].Value = StartNo;




            // Any result ExecuteCommand may produce is ignored, and the method returns as soon as
            // the connection is closed.
            L.ExecuteCommand("create_new_Sreturn_book", Sparam);

            L.close();

        }
        public void update_Sreturn_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();

            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
            {
                 new SqlParameter("@EntBookNo", SqlDbType.Int),
				new SqlParameter("@EntBookName", SqlDbType.NVarChar,50),
            new SqlParameter("@StartNo", SqlDbType.NVarChar,50)
            };

            Sparam[0].Value = EntBookNo;
            Sparam[1].Value = EntBookName;
            Sparam[2].Value = StartNo;




            L.ExecuteCommand("update_Sreturn_book", Sparam);

            L.close();

        }

        public DataTable get_last_Sreturn_no(int PruchBookNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
               new SqlParameter("@PruchBookNo", SqlDbType.Int),
               new SqlParameter("@lang", SqlDbType.NVarChar, 50)
           };

            Sparam[0].Value = PruchBookNo;
            // Settings.Default.language is read on every call, so a change to the setting affects
            // the next query without recreating anything.
            Sparam[1].Value = Settings.Default.language;

            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("get_last_Sreturn_no", Sparam);

            L.close();
            return D;

        }

        public DataTable get_last_Sreturn_deteles(string Doc)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50),
                 new SqlParameter("@lang", SqlDbType.NVarChar, 50)
           };

            Sparam[0].Value = Doc;
            Sparam[1].Value = Settings.Default.language;

            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("get_last_Sreturn_deteles", Sparam);
            L.close();
            return D;

        }

        /// <summary>
        /// Both values are sent as text. The post value is not checked or converted, so the command
        /// receives exactly the string the caller passes.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50),
                  new SqlParameter("@post", SqlDbType.NVarChar,50)

           };

            Sparam[0].Value = Doc;
            Sparam[1].Value = post;
 


            L.ExecuteCommand("post_ent_deteles", Sparam);
            L.close();


        }
        /// <summary>
        /// Has the same two parameters as post_ent_deteles but a different command name. Each of
        /// these post methods is its own round trip with its own connection.
        /// </summary>
        public void post_Sreturn_no(string Doc, string post)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50),
                  new SqlParameter("@post", SqlDbType.NVarChar,50)

           };

            Sparam[0].Value = Doc;
            Sparam[1].Value = post;
 


            L.ExecuteCommand("post_Sreturn_no", Sparam);
            L.close();


        }
        /// <summary>
        /// Adds RowNumCont as a third NVarChar(50) value, passed as text even though its name
        /// suggests a count.
        /// </summary>
        public void post_Sreturn_deteles(string Doc, string post,string RowNumCont)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50),
                  new SqlParameter("@post", SqlDbType.NVarChar,50),
                   new SqlParameter("@RowNumCont", SqlDbType.NVarChar,50)

           };

            Sparam[0].Value = Doc;
            Sparam[1].Value = post;
            Sparam[2].Value = RowNumCont;

            L.ExecuteCommand("post_Sreturn_deteles", Sparam);
            L.close();


        }
        /// <summary>
        /// Takes no inputs and passes null to SelectData, as get_Sreturn_book does.
        /// </summary>
        public DataTable get_last_Sreturn_ID()
        {

            DataAccessLayer L = new DataAccessLayer();
            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("get_last_Sreturn_ID", null);
            L.close();
            return D;


        }

        /// <summary>
        /// Sends only the book number, typed Int.
        /// </summary>
        public DataTable get_Sreturn_no(int PruchBookNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@PruchBookNo", SqlDbType.Int)
           };

            Sparam[0].Value = PruchBookNo;


            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("get_Sreturn_no", Sparam);

            L.close();
            return D;

        }

        public void add_Sreturn_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost,
              string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@PruchNo", SqlDbType.Int),
				new SqlParameter("@PruchDate", SqlDbType.Date),
				new SqlParameter("@Remarks", SqlDbType.NChar,200),
                new SqlParameter("@Pruchpost", SqlDbType.NVarChar,50),
				new SqlParameter("@Doc", SqlDbType.NVarChar,50),
				new SqlParameter("@PruchBookNo", SqlDbType.Int),
                new SqlParameter("@Inrecyle", SqlDbType.NVarChar,50),
				new SqlParameter("@PruchID", SqlDbType.Int),
                new SqlParameter("@BookName", SqlDbType.NVarChar,50),
                  new SqlParameter("@StartNo", SqlDbType.NVarChar,50)
             
           };

            Sparam[0].Value = PruchNo;
            Sparam[1].Value = PruchDate;
            Sparam[2].Value = Remarks;
            Sparam[3].Value = Pruchpost;
            Sparam[4].Value = Doc;
            Sparam[5].Value = PruchBookNo;
            Sparam[6].Value = Inrecyle;
            Sparam[7].Value = PruchID;
            Sparam[8].Value = BookName;
            Sparam[9].Value = StartNo;

            L.ExecuteCommand("add_Sreturn_no", Sparam);
            L.close();


        }
        /// <summary>
        /// Debit and Credit arrive as strings but are declared Money, so the provider converts them
        /// when the command runs. Text such as "12.50" converts, but text that is not a number
        /// makes the call fail. Only AccID gets the empty-to-NULL mapping here.
        /// </summary>
        public void update_Sreturn_acc(string AccID, String Debit, String Credit, String Doc, DateTime AccDate, string Deteles, string PruchID, string RowNumCont,
            string OtherAccID)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@AccID", SqlDbType.NVarChar, 50),
				new SqlParameter("@Debit", SqlDbType.Money),
				new SqlParameter("@Credit", SqlDbType.Money),
                new SqlParameter("@Doc", SqlDbType.NVarChar,50),
				new SqlParameter("@AccDate", SqlDbType.Date),
                 new SqlParameter("@Deteles", SqlDbType.NVarChar,200),
                 new SqlParameter("@PruchID", SqlDbType.NVarChar,50),


                  new SqlParameter("@RowNumCont", SqlDbType.NVarChar,50),
                  new SqlParameter("@OtherAccID", SqlDbType.NVarChar,50)
           };

            // An empty AccID becomes DBNull.Value, so "" sends SQL NULL, while any other text,
            // such as "1201", is sent unchanged.
            if (AccID != string.Empty)

                Sparam[0].Value = AccID;         

            else

                Sparam[0].Value = System.DBNull.Value;


            Sparam[1].Value = Debit;
            Sparam[2].Value = Credit;
            Sparam[3].Value = Doc;
            Sparam[4].Value = AccDate;
            Sparam[5].Value = Deteles;
            Sparam[6].Value = PruchID;

            Sparam[7].Value = RowNumCont;
            Sparam[8].Value = OtherAccID;

            L.ExecuteCommand("update_Sreturn_acc", Sparam);
            L.close();


        }

        /// <summary>
        /// Sends 28 values at indexes 0 to 27, and each index is assigned exactly once, though not
        /// in array order. PruchNo and PruchBookNo come in as strings but are typed Int, so they
        /// must hold integer text when the command executes.
        /// </summary>
        public void update_Sreturn_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo
            , string stor, string WayOfPay, string AccID, string error
            , string Descount, bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5
            , string lblTax1Value1, string lblTax1Value2, string lblTax1Value3, string lblTax1Value4, string lblTax1Value5
            , string lblTaxAmount, string RDescount, string VoucherInfo, string Sno, string Loacalization, string TaxMetgaenPersent, string TaxMetgaenPersentTotal)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@PruchNo", SqlDbType.Int),
				new SqlParameter("@PruchDate", SqlDbType.Date),
				new SqlParameter("@Remarks", SqlDbType.NChar,200),
				new SqlParameter("@Pruchpost", SqlDbType.NVarChar,50),
				new SqlParameter("@Doc", SqlDbType.NVarChar, 50),
				new SqlParameter("@PruchBookNo", SqlDbType.Int),
                  new SqlParameter("@stor", SqlDbType.NVarChar, 50),
                 new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50),
                 new SqlParameter("@error", SqlDbType.NVarChar, 50),

                    new SqlParameter("@AccID", SqlDbType.NVarChar, 50),
                  new SqlParameter("@Descount", SqlDbType.Money),
                  new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50),
                new SqlParameter("@chkTax1", SqlDbType.Bit),
                new SqlParameter("@chkTax2", SqlDbType.Bit),
                new SqlParameter("@chkTax3", SqlDbType.Bit),
                new SqlParameter("@chkTax4", SqlDbType.Bit),
                new SqlParameter("@chkTax5", SqlDbType.Bit),
                new SqlParameter("@lblTax1Value1", SqlDbType.NVarChar, 50),
                new SqlParameter("@lblTax1Value2", SqlDbType.NVarChar, 50),
                new SqlParameter("@lblTax1Value3", SqlDbType.NVarChar, 50),
                new SqlParameter("@lblTax1Value4", SqlDbType.NVarChar, 50),
                new SqlParameter("@lblTax1Value5", SqlDbType.NVarChar, 50),
                
                new SqlParameter("@RDescount", SqlDbType.Money),
                new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 50),
                new SqlParameter("@Sno", SqlDbType.NVarChar, 50),
                new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50),
                 new SqlParameter("@TaxMetgaenPersent", SqlDbType.Money),
                  new SqlParameter("@TaxMetgaenPersentTotal", SqlDbType.Money)
           };

            Sparam[0].Value = PruchNo;
            Sparam[1].Value = PruchDate;
            Sparam[2].Value = Remarks;
            Sparam[3].Value = Pruchpost;
            Sparam[4].Value = Doc;
            Sparam[5].Value = PruchBookNo;
            // An empty store value is sent as SQL NULL instead of an empty string.
            if (stor != string.Empty)

                Sparam[6].Value = stor;

            else

                Sparam[6].Value = System.DBNull.Value;

            // The array puts @error at index 8 and @AccID at index 9, although the method
            // signature lists AccID first. The assignments follow the array, not the argument
            // order.
            Sparam[7].Value = WayOfPay;
            Sparam[8].Value = error;

            // As with stor, an empty AccID becomes SQL NULL.
            if (AccID != string.Empty)

                Sparam[9].Value = AccID;

            else

                Sparam[9].Value = System.DBNull.Value;

            // Descount has no empty check, so an empty string goes to a Money parameter as is.
            // RDescount and both TaxMetgaenPersent values below do get the NULL mapping.
            Sparam[10].Value = Descount;
            // The five checkbox flags map to Bit parameters at indexes 12 to 16; true and false
            // become 1 and 0.
            Sparam[12].Value = chkTax1;
            Sparam[13].Value = chkTax2;
            Sparam[14].Value = chkTax3;
            Sparam[15].Value = chkTax4;
            Sparam[16].Value = chkTax5;
            Sparam[17].Value = lblTax1Value1;
            Sparam[18].Value = lblTax1Value2;
            Sparam[19].Value = lblTax1Value3;
            Sparam[20].Value = lblTax1Value4;
            Sparam[21].Value = lblTax1Value5;
            // Index 11 is @lblTaxAmount, which sits between @Descount and @chkTax1 in the array,
            // so it is set here out of sequence. Adding or moving an array entry means renumbering
            // every index after it.
            Sparam[11].Value = lblTaxAmount;

            // An empty string sends NULL, while text such as "5" is converted to a Money value
            // when the command runs.
            if (RDescount != string.Empty)

                Sparam[22].Value = RDescount;

            else

                Sparam[22].Value = System.DBNull.Value;


            // VoucherInfo, Sno and Loacalization are sent as given, without the empty-to-NULL
            // mapping.
            Sparam[23].Value = VoucherInfo;
            Sparam[24].Value = Sno;
            Sparam[25].Value = Loacalization;

            // Each of the two Money tax values is checked separately, so one can be NULL while the
            // other carries a number.
            if (TaxMetgaenPersent != string.Empty)
                Sparam[26].Value = TaxMetgaenPersent;
            else
                Sparam[26].Value = System.DBNull.Value;

            if (TaxMetgaenPersentTotal != string.Empty)
                Sparam[27].Value = TaxMetgaenPersentTotal;
            else
                Sparam[27].Value = System.DBNull.Value;


            L.ExecuteCommand("update_Sreturn_no", Sparam);
            L.close();


        }
        /// <summary>
        /// Takes only the document key; the command chooses whatever rows it affects from that key
        /// alone.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
				new SqlParameter("@Doc", SqlDbType.NVarChar, 50),
           };

            Sparam[0].Value = Doc;

            L.ExecuteCommand("delete_ent_for_update", Sparam);
            L.close();


        }
        /// <summary>
        /// Sends nine values. Index 2 holds PruchID and index 3 holds PruchNo, the reverse of their
        /// order in the method signature, so the assignments below follow the array.
        /// </summary>
        public void add_Sreturn_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook, string TaxNo, string SNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
				new SqlParameter("@Doc", SqlDbType.NVarChar, 50),
                new SqlParameter("@AccDate", SqlDbType.Date),
                new SqlParameter("PruchID", SqlDbType.NVarChar, 50),
				new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50),
				new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50),
                new SqlParameter("@OP", SqlDbType.Money),
				new SqlParameter("@StockBook", SqlDbType.NVarChar, 50),
                  new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50),
                    new SqlParameter("@SNo", SqlDbType.NVarChar, 50)
           };

            // None of these arguments is mapped from empty to NULL; every value is sent as given.
            Sparam[0].Value = Doc;
            Sparam[1].Value = AccDate;
            Sparam[2].Value = PruchID;
            Sparam[3].Value = PruchNo;
            Sparam[4].Value = RowNumCont;
            // OP is a string declared Money. Like Debit and Credit in update_Sreturn_acc, it must
            // be numeric text when the command runs.
            Sparam[5].Value = OP;
            Sparam[6].Value = StockBook;
            Sparam[7].Value = TaxNo;
            Sparam[8].Value = SNo;
            L.ExecuteCommand("add_Sreturn_acc", Sparam);
            L.close();


        }
        /// <summary>
        /// Sends 26 values at indexes 0 to 25. Most numeric and date fields arrive as strings and
        /// are sent as SQL NULL when empty, while identifiers and text fields are passed through
        /// unchanged.
        /// </summary>
        public void add_Sreturn_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1
            , string StockBook, string Rak, DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc
            , string Remarks, string DelyNo, string DelyDate, string CasrPrj, string AccID1
            , string TaxFaxtor, string TaxAmount, string NetWTax, string RowDescount, string Loacalization, string PrdExpiryDate, string SerialNumber)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@PrdID", SqlDbType.NVarChar,50),
                new SqlParameter("@Unit", SqlDbType.NVarChar,50),
				new SqlParameter("@Stor", SqlDbType.NVarChar,50),
				new SqlParameter("@Qty11", SqlDbType.Money),
				new SqlParameter("@Qty22", SqlDbType.Money),
                 new SqlParameter("@Qty33", SqlDbType.Money),
                new SqlParameter("@Price1", SqlDbType.Money),
				new SqlParameter("@StockBook", SqlDbType.NVarChar,50),
				new SqlParameter("@Rak", SqlDbType.NVarChar,50),
                new SqlParameter("@AccDate", SqlDbType.Date),
                new SqlParameter("@OP", SqlDbType.Money),
                 new SqlParameter("@PruchNo", SqlDbType.Int),
                new SqlParameter("@PruchID", SqlDbType.Int),
                new SqlParameter("@Doc", SqlDbType.NVarChar,50),
                  new SqlParameter("@Remarks", SqlDbType.NVarChar,50),
                new SqlParameter("@DelyNo", SqlDbType.NVarChar,50),

                new SqlParameter("@DelyDate", SqlDbType.NVarChar,50),
                  new SqlParameter("@CasrPrj", SqlDbType.NVarChar,50),
                  new SqlParameter("@AccID1", SqlDbType.NVarChar,50),

                  new SqlParameter("@TaxFaxtor", SqlDbType.NVarChar, 50),
                  new SqlParameter("@TaxAmount", SqlDbType.Money),
                   new SqlParameter("@NetWTax", SqlDbType.Money),
                   new SqlParameter("@RowDescount", SqlDbType.Money),
                   new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50),

                    new SqlParameter("@PrdExpiryDate", SqlDbType.Date),
                     new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50)

           };

            Sparam[0].Value = PrdID;
            Sparam[1].Value = Unit;

            // An empty store value becomes SQL NULL, the same rule used for stor in
            // update_Sreturn_no.
            if (Stor != string.Empty)

                Sparam[2].Value = Stor;

            else

                Sparam[2].Value = System.DBNull.Value;



            // Each quantity and the price is checked on its own. For example, Qty11 "3" with Qty22
            // "" sends 3 and NULL.
            if (Qty11 != string.Empty)

                Sparam[3].Value = Qty11;

            else

                Sparam[3].Value = System.DBNull.Value;


            if (Qty22 != string.Empty)

                Sparam[4].Value = Qty22;

            else

                Sparam[4].Value = System.DBNull.Value;


            if (Qty33 != string.Empty)

                Sparam[5].Value = Qty33;

            else

                Sparam[5].Value = System.DBNull.Value;



            if (Price1 != string.Empty)

                Sparam[6].Value = Price1;

            else

                Sparam[6].Value = System.DBNull.Value;

            // StockBook is not checked, so an empty string is sent as empty text.
            Sparam[7].Value = StockBook;

            // An empty Rak value becomes SQL NULL.
            if (Rak != string.Empty)

                Sparam[8].Value = Rak;

            else

                Sparam[8].Value = System.DBNull.Value;


            // AccDate is a DateTime, so it always carries a value; the Date parameter keeps only
            // its date part.
            Sparam[9].Value = AccDate;
            Sparam[10].Value = OP;
            // PruchNo and PruchID are strings but typed Int here, so they must hold integer text.
            // In add_Sreturn_acc the same names are typed NVarChar.
            Sparam[11].Value = PruchNo;
            Sparam[12].Value = PruchID;

            Sparam[13].Value = Doc;
            Sparam[14].Value = Remarks;
            Sparam[15].Value = DelyNo;

            // DelyDate is typed NVarChar(50), unlike PrdExpiryDate, so it is sent as plain text
            // with no date conversion.
            Sparam[16].Value = DelyDate;
            Sparam[17].Value = CasrPrj;
            Sparam[18].Value = AccID1;

            Sparam[19].Value = TaxFaxtor;
            // TaxAmount, NetWTax and RowDescount are Money parameters, and each is sent as SQL
            // NULL when its string is empty.
            if (TaxAmount != string.Empty)

                Sparam[20].Value = TaxAmount;

            else

                Sparam[20].Value = System.DBNull.Value;


            if (NetWTax != string.Empty)

                Sparam[21].Value = NetWTax;

            else

                Sparam[21].Value = System.DBNull.Value;


            if (RowDescount != string.Empty)

                Sparam[22].Value = RowDescount;

            else

                Sparam[22].Value = System.DBNull.Value;



            // Loacalization is sent as given, with no empty check.
            Sparam[23].Value = Loacalization;


            // PrdExpiryDate is typed Date. An empty string becomes SQL NULL, and any other text
            // must be in a form the provider can convert to a date when the command executes.
            if (PrdExpiryDate != string.Empty)

                Sparam[24].Value = PrdExpiryDate;

            else

                Sparam[24].Value = System.DBNull.Value;

            // SerialNumber is sent as given, so an empty serial reaches the command as empty text,
            // not NULL.
            Sparam[25].Value = SerialNumber;

            L.ExecuteCommand("add_Sreturn_deteles", Sparam);
            L.close();
        }
        /// <summary>
        /// Sends only the document key to the recycle command.
        /// </summary>
        public void sent_Sreturn_no_to_recycle(string Doc)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50)
              

           };

            Sparam[0].Value = Doc;
            L.ExecuteCommand("sent_Sreturn_no_to_recycle", Sparam);
            L.close();
        }
        /// <summary>
        /// Has the same single-key shape as sent_Sreturn_no_to_recycle but a different command
        /// name. Each call is a separate round trip with its own connection.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
           {
             
				new SqlParameter("@Doc", SqlDbType.NVarChar,50)
              

           };

            Sparam[0].Value = Doc;
            L.ExecuteCommand("sent_ent_detles_to_recycle", Sparam);
            L.close();
        }

        /// <summary>
        /// Both the book and the start number are typed Int here, unlike the string book number in
        /// create_new_Sreturn_book.
        /// </summary>
        public void sort_Sreturn_no(int book, int startBookNo)
        {
            DataAccessLayer L = new DataAccessLayer();
            L.open();

            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
            {
            new SqlParameter("@book", SqlDbType.Int),
            new SqlParameter("@startBookNo", SqlDbType.Int)

            };
            Sparam[0].Value = book;
            Sparam[1].Value = startBookNo;
            L.ExecuteCommand("sort_Sreturn_no", Sparam);
            L.close();
        }


        /// <summary>
        /// Takes the book as NVarChar(50) text, whereas sort_Sreturn_no takes it as Int, so callers
        /// pass the string form here.
        /// </summary>
        public DataTable chck_Sreturn_sort(string book)
        {
            DataAccessLayer L = new DataAccessLayer();
            SqlParameter[] Sparam;
            Sparam = new SqlParameter[] 
            {
            new SqlParameter("@book", SqlDbType.NVarChar,50)
            };
            Sparam[0].Value = book;
            L.open();
            DataTable D = new DataTable();
            D = L.SelectData("chck_Sreturn_sort", Sparam);
            L.close();
            return D;
        }
    }
}
