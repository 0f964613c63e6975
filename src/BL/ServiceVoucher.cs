/*
 * Wraps a set of named service-voucher database commands. Each public method creates its own
 * DataAccessLayer and opens it, then fills a SqlParameter array whose names, SQL types and sizes
 * are fixed in code. It then calls either SelectData, which returns a DataTable, or
 * ExecuteCommand, which returns nothing, and closes the connection. The class has no fields, so no
 * state passes from one call to the next. Several methods share the NVarChar(50) Doc key for
 * posting, deleting before an update and recycling, but the class itself never chains calls or
 * enforces their order.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields, so instances carry no state; any method can be called on any instance in
    /// any order, each using a fresh DataAccessLayer that it opens and closes itself.
    /// </summary>
    class ServiceVoucher
    {
        /// <summary>
        /// Runs get_ServiceVoucher_book with no parameters, passing null rather than an empty
        /// array, and hands the resulting DataTable to the caller after the connection is closed,
        /// so the caller works with in-memory rows.
        /// </summary>
        public DataTable get_ServiceVoucher_book()
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            DataTable d = new DataTable();
            d = c.SelectData("get_ServiceVoucher_book", null);
            c.close();
            return d;
        }

        /// <summary>
        /// Sends three values: the book number as Int, and the name and start number as
        /// NVarChar(50); StartNo is text here, while sort_serviceVoucher_no takes its start number
        /// as an Int.
        /// </summary>
        public void create_ServiceVoucher_book(int PruchBookNo, String PruchBookName, String StartNo)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            // The array length must equal the number of slots filled below, because every entry of
            // the array is handed on to ExecuteCommand.
            SqlParameter[] d = new SqlParameter[3];
            d[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            d[0].Value = PruchBookNo;

            // With a declared size of 50, a longer string is cut to 50 characters when the command
            // is sent rather than rejected.
            d[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
            d[1].Value = PruchBookName;

            d[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            d[2].Value = StartNo;

            c.ExecuteCommand("create_ServiceVoucher_book", d);
            c.close();
        }

        public void update_ServiceVoucher_book(int EntBookNo, String EntBookName, String StartNo)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[3];
            d[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            d[0].Value = EntBookNo;

            d[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            d[1].Value = EntBookName;

            d[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            d[2].Value = StartNo;

            c.ExecuteCommand("update_ServiceVoucher_book", d);
            c.close();
        }

        public DataTable get_last_service_voucher_no(int SalesBookNo)
        {
            // Here the parameters are built before open(), unlike the create and update methods;
            // the order has no effect because the array is used only when SelectData runs.
            DataAccessLayer c = new DataAccessLayer();
            SqlParameter[] d = new SqlParameter[1];
            d[0] = new SqlParameter("@SalesBookNo", SqlDbType.Int);
            d[0].Value = SalesBookNo;
            c.open();
            DataTable dt = new DataTable();
            dt = c.SelectData("get_last_service_voucher_no", d);
            c.close();
            return dt;
        }

        /// <summary>
        /// Fetches rows for one document; Doc is the NVarChar(50) key also taken by the post,
        /// delete-for-update and recycle methods below.
        /// </summary>
        public DataTable get_last_service_deteles(String Doc)
        {
            DataAccessLayer c = new DataAccessLayer();
            SqlParameter[] d = new SqlParameter[1];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            c.open();
            DataTable dt = new DataTable();
            dt = c.SelectData("get_last_service_deteles", d);
            c.close();
            return dt;
        }

        /// <summary>
        /// Parameterless counterpart of get_last_service_voucher_no: it passes null for the
        /// parameter array and returns the query's table.
        /// </summary>
        public DataTable get_last_service_voucher_ID()
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            DataTable d = new DataTable();
            d = c.SelectData("get_last_service_voucher_ID", null);
            c.close();
            return d;
        }

        public DataTable get_service_voucher_no(int SalesBookNo)
        {
            DataAccessLayer c = new DataAccessLayer();
            SqlParameter[] d = new SqlParameter[1];
            d[0] = new SqlParameter("@SalesBookNo", SqlDbType.Int);
            d[0].Value = SalesBookNo;
            c.open();
            DataTable dt = new DataTable();
            dt = c.SelectData("get_service_voucher_no", d);
            c.close();
            return dt;
        }

        /// <summary>
        /// Sends ten header values; parameters are matched by name, so the slot order is free, but
        /// each name must be one the command expects.
        /// </summary>
        public void add_Service_voucher_no(int PruchNo, DateTime PruchDate, String Remarks, String Pruchpost, String Doc, int PruchBookNo, String Inrecyle, int PruchID, String BookName, String StartNo)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[10];
            d[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            d[0].Value = PruchNo;
            // SqlDbType.Date carries only the date part, so any time of day held in PruchDate is
            // not sent.
            d[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            d[1].Value = PruchDate;
            // Remarks is declared as fixed-length NChar(200), unlike the variable-length NVarChar
            // fields around it.
            d[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            d[2].Value = Remarks;
            d[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            d[3].Value = Pruchpost;
            d[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[4].Value = Doc;
            d[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            d[5].Value = PruchBookNo;
            d[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            d[6].Value = Inrecyle;
            d[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            d[7].Value = PruchID;
            d[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            d[8].Value = BookName;
            d[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            d[9].Value = StartNo;
            c.ExecuteCommand("add_Service_voucher_no", d);
            c.close();
        }
    
        /// <summary>
        /// Sends the Doc key and a post value as two NVarChar(50) strings; post is not checked
        /// here, so whatever text the caller passes reaches the command.
        /// </summary>
        public void post_ent_deteles(String Doc,String post)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[2];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            d[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            d[1].Value = post;
            c.ExecuteCommand("post_ent_deteles", d);
            c.close();
        }

        public void post_service_voucher_no(String Doc, String post)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[2];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            d[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            d[1].Value = post;
            c.ExecuteCommand("post_service_voucher_no", d);
            c.close();
        }

        /// <summary>
        /// Rewrites a voucher header from 29 values, most of them strings that ADO.NET converts to
        /// the declared SqlDbType when the command runs. A string that does not parse as the
        /// declared number type makes the call throw at that point, not when the parameter is
        /// built.
        /// </summary>
        public void update_Service_voucher_no(String PruchNo, DateTime PruchDate, String Remarks, String Pruchpost, String Doc, String PruchBookNo, String stor,String WayOfPay,String AccID,String error,String Descount,String LastBalnce,bool chkTax1,bool chkTax2,bool chkTax3,bool chkTax4,bool chkTax5,String lblTax1Value1,String lblTax1Value2,String lblTax1Value3,String lblTax1Value4,String lblTax1Value5,String lblTaxAmount,String RDescount,String VoucherInfo,String Sno,String Loacalization,String CashPay,String CashDesc)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[29];
            // PruchNo arrives as a string here, unlike the int in add_Service_voucher_no, so it
            // must hold digits to fit the Int parameter.
            d[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            d[0].Value = PruchNo;
            d[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            d[1].Value = PruchDate;
            d[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            d[2].Value = Remarks;
            d[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            d[3].Value = Pruchpost;
            d[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[4].Value = Doc;
            d[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            d[5].Value = PruchBookNo;
            d[6] = new SqlParameter("@stor", SqlDbType.NVarChar, 50);
            // Empty-string rule: exactly string.Empty becomes DBNull, so SQL NULL is sent, while a
            // null string does not equal string.Empty and is assigned as null. Example: stor = ""
            // sends NULL, stor = "3" sends "3".
            if (stor != string.Empty) d[6].Value = stor;
            else d[6].Value = System.DBNull.Value;
            d[7] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50);
            d[7].Value = WayOfPay;
            d[8] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            d[8].Value = error;
            d[9] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // AccID follows the same empty-to-NULL rule as stor, whereas WayOfPay and error above
            // have no such rule, so an empty string there is sent as an empty string.
            if (AccID != string.Empty) d[9].Value = AccID;
            else d[9].Value = System.DBNull.Value;
            d[10] = new SqlParameter("@Descount", SqlDbType.Money);
            // For Money fields the empty check matters because an empty string cannot convert to a
            // number: Descount = "12.50" is sent as 12.50, and Descount = "" as NULL.
            if (Descount != string.Empty) d[10].Value = Descount;
            else d[10].Value = System.DBNull.Value;
            d[11] = new SqlParameter("@LastBalnce", SqlDbType.NVarChar, 50);
            d[11].Value = LastBalnce;
            // The five tax flags are real bools sent as Bit, so they need no empty check; their
            // matching values lblTax1Value1 to lblTax1Value5 stay as text of up to 50 characters.
            d[12] = new SqlParameter("@chkTax1", SqlDbType.Bit);
            d[12].Value = chkTax1;
            d[13] = new SqlParameter("@chkTax2", SqlDbType.Bit);
            d[13].Value = chkTax2;
            d[14] = new SqlParameter("@chkTax3", SqlDbType.Bit);
            d[14].Value = chkTax3;
            d[15] = new SqlParameter("@chkTax4", SqlDbType.Bit);
            d[15].Value = chkTax4;
            d[16] = new SqlParameter("@chkTax5", SqlDbType.Bit);
            d[16].Value = chkTax5;
            d[17] = new SqlParameter("@lblTax1Value1", SqlDbType.NVarChar, 50);
            d[17].Value = lblTax1Value1;
            d[18] = new SqlParameter("@lblTax1Value2", SqlDbType.NVarChar, 50);
            d[18].Value = lblTax1Value2;
            d[19] = new SqlParameter("@lblTax1Value3", SqlDbType.NVarChar, 50);
            d[19].Value = lblTax1Value3;
            d[20] = new SqlParameter("@lblTax1Value4", SqlDbType.NVarChar, 50);
            d[20].Value = lblTax1Value4;
            d[21] = new SqlParameter("@lblTax1Value5", SqlDbType.NVarChar, 50);
            d[21].Value = lblTax1Value5;
            d[22] = new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50);
            d[22].Value = lblTaxAmount;
            d[23] = new SqlParameter("@RDescount", SqlDbType.Money);
            // RDescount, CashPay and CashDesc are Money values with the same empty-to-NULL rule as
            // Descount; LastBalnce and lblTaxAmount are text and are sent even when empty.
            if (RDescount != string.Empty) d[23].Value = RDescount;
            else d[23].Value = System.DBNull.Value;
            d[24] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 50);
            d[24].Value = VoucherInfo;
            d[25] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            d[25].Value = Sno;
            d[26] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            d[26].Value = Loacalization;
            d[27] = new SqlParameter("@CashPay", SqlDbType.Money);
            if (CashPay != string.Empty) d[27].Value = CashPay;
            else d[27].Value = System.DBNull.Value;
            d[28] = new SqlParameter("@CashDesc", SqlDbType.Money);
            if (CashDesc != string.Empty) d[28].Value = CashDesc;
            else d[28].Value = System.DBNull.Value;
            // All 29 slots are filled above, so the array handed on has no null entries.
            c.ExecuteCommand("update_Service_voucher_no", d);
            c.close();
        }

        /// <summary>
        /// Sends only the Doc key; delete_Service_voucher_for_update takes the same NVarChar(50)
        /// key, and this class does not run the two together or fix their order.
        /// </summary>
        public void delete_ent_for_update(String Doc)
        {

            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[1];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            c.ExecuteCommand("delete_ent_for_update", d);
            c.close();
        }

        public void delete_Service_voucher_for_update(String Doc)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[1];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            c.ExecuteCommand("delete_Service_voucher_for_update", d);
            c.close();
        }

        

        /// <summary>
        /// Adds an entry from nine values keyed by Doc. PruchNo and PruchID arrive as strings and
        /// go out as NVarChar(50). OP is a string sent as Money, so it must hold a number, and
        /// unlike the Money fields in update_Service_voucher_no an empty OP is not turned into
        /// NULL.
        /// </summary>
        public void add_serviceVoucher_acc(String Doc, DateTime AccDate,String PruchNo,String PruchID,String RowNumCont,String OP, String StockBook,String TaxNo,String SNo)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[9];
            d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[0].Value = Doc;
            d[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            d[1].Value = AccDate;
            d[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
            d[2].Value = PruchID;
            d[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
            d[3].Value = PruchNo;
            d[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            d[4].Value = RowNumCont;
            d[5] = new SqlParameter("@OP", SqlDbType.Money);
            d[5].Value = OP;
            d[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            d[6].Value = StockBook;
            d[7] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            d[7].Value = TaxNo;
            d[8] = new SqlParameter("@SNo", SqlDbType.NVarChar, 50);
            d[8].Value = SNo;
            c.ExecuteCommand("add_serviceVoucher_acc", d);
            c.close();
        }

        /// <summary>
        /// Writes one account row for a document. Only AccID gets the empty-to-NULL rule, while
        /// Debit and Credit are Money values passed straight through, so both must hold numbers,
        /// for example Debit = "100" with Credit = "0".
        /// </summary>
        public void update_service_voucher_acc(String AccID, String Debit, String Credit, String Doc, DateTime AccDate, String Deteles, String PruchID, String RowNumCont, String OtherAccID)
        {
            DataAccessLayer c = new DataAccessLayer();
            c.open();
            SqlParameter[] d = new SqlParameter[9];
            d[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) d[0].Value = AccID;
            else d[0].Value = System.DBNull.Value;
            d[1] = new SqlParameter("@Debit", SqlDbType.Money);
            d[1].Value = Debit;
            d[2] = new SqlParameter("@Credit", SqlDbType.Money);
            d[2].Value = Credit;
            d[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            d[3].Value = Doc;
            d[4] = new SqlParameter("@AccDate", SqlDbType.Date);
            d[4].Value = AccDate;
            // Deteles is NVarChar(200) here, four times the width used for the same name in
            // PostSpecPrdAccServiceVocher.
            d[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            d[5].Value = Deteles;
            d[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            d[6].Value = PruchID;
            d[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            d[7].Value = RowNumCont;
            d[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            d[8].Value = OtherAccID;
            c.ExecuteCommand("update_service_voucher_acc", d);
            c.close();
        }

        /// <summary>
        /// Adds one detail line from 22 values. Qty, Price, RowDescount, TaxAmount and NetWTax are
        /// Money with the empty-to-NULL rule, while SalesNo and SalesID go out as Int with no such
        /// rule, so they must hold whole numbers.
        /// </summary>
        public void add_service_voucher_deteles(String Item, String Qty, String Price, String RowDescount, String TaxFaxtor, String TaxAmount, String NetWTax, String Remarks, String SalesNo, String SalesID, String Doc, DateTime AccDate, String ItemOrgin, String TaxType, String PrdTyp, String PRDID,String ServiceVoucheID,String ServiceVoucheNo,String AccID1,String OP,String StockBook,String Stor)
            {
                DataAccessLayer c=new DataAccessLayer();
                c.open();
                SqlParameter[] d=new SqlParameter[22];
                // Item is the only NVarChar(100) parameter in the class; the other text fields in
                // this method are 50 wide.
                d[0]= new SqlParameter("@Item",SqlDbType.NVarChar,100);
                d[0].Value=Item;
                d[1]= new SqlParameter("@Qty",SqlDbType.Money);
                if(Qty!=string.Empty)d[1].Value=Qty;
                else d[1].Value=System.DBNull.Value;
                d[2]= new SqlParameter("@Price",SqlDbType.Money);
                if(Price!=string.Empty)d[2].Value=Price;
                else d[2].Value=System.DBNull.Value;
                d[3]= new SqlParameter("@RowDescount",SqlDbType.Money);
                if(RowDescount!=string.Empty)d[3].Value=RowDescount;
                else d[3].Value=System.DBNull.Value;
                d[4]= new SqlParameter("TaxFaxtor",SqlDbType.NVarChar,50);
                d[4].Value=TaxFaxtor;
                d[5]=new SqlParameter("@TaxAmount",SqlDbType.Money);
                if(TaxAmount!=string.Empty)d[5].Value=TaxAmount;
                else d[5].Value=System.DBNull.Value;
                d[6]= new SqlParameter("@NetWTax",SqlDbType.Money);
                if(NetWTax!=string.Empty)d[6].Value=NetWTax;
                else d[6].Value=System.DBNull.Value;
                d[7]= new SqlParameter("@Remarks",SqlDbType.NVarChar,50);
                d[7].Value=Remarks;
                d[8]= new SqlParameter("@SalesNo",SqlDbType.Int);
                d[8].Value=SalesNo;
                d[9]=new SqlParameter("@SalesID",SqlDbType.Int);
                d[9].Value=SalesID; 
                d[10]=new SqlParameter("@Doc",SqlDbType.NVarChar,50);
                d[10].Value=Doc;
                d[11]= new SqlParameter("@AccDate",SqlDbType.Date);
                d[11].Value=AccDate;
                d[12]= new SqlParameter("@ItemOrgin",SqlDbType.NVarChar,50);
                d[12].Value=ItemOrgin;
                d[13]=new SqlParameter("@TaxType",SqlDbType.NVarChar,50);
                d[13].Value=TaxType;
                d[14]= new SqlParameter("@PrdTyp",SqlDbType.NVarChar,50);
                d[14].Value=PrdTyp;
                d[15]=new SqlParameter("@PRDID",SqlDbType.NVarChar,50);
                // PRDID is text yet still follows the empty-to-NULL rule, so an empty PRDID is
                // sent as NULL rather than as an empty string.
                if(PRDID!=string.Empty)d[15].Value=PRDID;
                else d[15].Value=System.DBNull.Value;
                d[16]=new SqlParameter("@ServiceVoucheID",SqlDbType.NVarChar,50);
                d[16].Value=ServiceVoucheID;
                d[17]=new SqlParameter("@ServiceVoucheNo",SqlDbType.NVarChar,50);
                d[17].Value=ServiceVoucheNo;
                d[18]=new SqlParameter("@AccID1",SqlDbType.NVarChar,50);
                d[18].Value=AccID1;
                // OP is NVarChar(50) here but Money in add_serviceVoucher_acc, so the same value
                // travels as text in this call.
                d[19]=new SqlParameter("@OP",SqlDbType.NVarChar,50);
                d[19].Value=OP;
                d[20]=new SqlParameter("@StockBook",SqlDbType.NVarChar,50);
                d[20].Value=StockBook;
                d[21]= new SqlParameter("@Stor",SqlDbType.NVarChar,50);
                d[21].Value=Stor;
                c.ExecuteCommand("add_service_voucher_deteles",d);
                c.close();
        }

         /// <summary>
         /// Sends the book and a starting number, both as Int, and returns nothing, so a caller has
         /// to query again, for example with get_service_voucher_no, to see the outcome.
         /// </summary>
         public void sort_serviceVoucher_no(Int32 book, Int32 startBookNo)
        {
            DataAccessLayer c=new DataAccessLayer();
            c.open();
            SqlParameter[] d=new SqlParameter[2];            
            d[0]=new SqlParameter("@book",SqlDbType.Int);
            d[0].Value= book;            
            d[1]=new SqlParameter("@startBookNo",SqlDbType.Int);
            d[1].Value= startBookNo;
            c.ExecuteCommand("sort_serviceVoucher_no",d);
            c.close();
        
        }

         /// <summary>
         /// Takes the book as NVarChar(50) text, whereas sort_serviceVoucher_no takes it as an Int;
         /// a caller holding an int must format it, so book 3 is passed as "3".
         /// </summary>
         public DataTable chck_Service_voucher_sort(String book)
         {
             DataAccessLayer c = new DataAccessLayer();
             SqlParameter[] d = new SqlParameter[1];
             d[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
             d[0].Value = book;
             c.open();
             DataTable dt = new DataTable();
             dt = c.SelectData("chck_Service_voucher_sort", d);
             c.close();
             return dt;
         }

         /// <summary>
         /// Selects by book and the pair no1 and no2, all sent as NVarChar(50) text; nothing here
         /// orders or validates the pair, so no1 greater than no2 reaches the query as given.
         /// </summary>
         public DataTable get_service_voucher_to_post(String book,String no1,String no2)
         {
         DataAccessLayer c=new DataAccessLayer();
         SqlParameter[] d=new SqlParameter[3];
         d[0]=new SqlParameter("@book",SqlDbType.NVarChar,50);
         d[0].Value=book;
         d[1]=new SqlParameter("@no1",SqlDbType.NVarChar,50);
         d[1].Value=no1;
         d[2]=new SqlParameter("@no2",SqlDbType.NVarChar,50);
         d[2].Value=no2;
             c.open();
             DataTable dt=new DataTable();
             dt=c.SelectData("get_service_voucher_to_post",d);
             c.close();
             return dt;
         }
         
         /// <summary>
         /// Takes the same three inputs and types as get_service_voucher_to_post, passed to the
         /// unpost query instead.
         /// </summary>
         public DataTable get_serviceVoucher_to_Unpost(String book, String no1, String no2)
         {
             DataAccessLayer c = new DataAccessLayer();
             SqlParameter[] d = new SqlParameter[3];
             d[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
             d[0].Value = book;
             d[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
             d[1].Value = no1;
             d[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
             d[2].Value = no2;
             c.open();
             DataTable dt = new DataTable();
             dt = c.SelectData("get_serviceVoucher_to_Unpost", d);
             c.close();
             return dt;
         }

         /// <summary>
         /// Passes only the Doc key, which it shares with sent_serviceVoucher_no_to_recycle below;
         /// nothing in this class runs the two together.
         /// </summary>
         public void sent_ent_detles_to_recycle(String Doc)
         {
             DataAccessLayer c = new DataAccessLayer();
             c.open();
             SqlParameter[] d = new SqlParameter[1];
             d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             d[0].Value = Doc;
             c.ExecuteCommand("sent_ent_detles_to_recycle", d);
             c.close();
         }
         
         public void sent_serviceVoucher_no_to_recycle(String Doc)
         {
             DataAccessLayer c = new DataAccessLayer();
             c.open();
             SqlParameter[] d = new SqlParameter[1];
             d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             d[0].Value = Doc;
             c.ExecuteCommand("sent_serviceVoucher_no_to_recycle", d);
             c.close();
         }



         /// <summary>
         /// Looks up by product id sent as NVarChar(50) text and returns the query's table
         /// unchanged.
         /// </summary>
         public DataTable getTaxTypeInServiceVoucher(String prdID)
         {
             DataAccessLayer c = new DataAccessLayer();
             SqlParameter[] d = new SqlParameter[1];
             d[0] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
             d[0].Value = prdID;
             c.open();
             DataTable dt = new DataTable();
             dt = c.SelectData("getTaxTypeInServiceVoucher", d);
             c.close();
             return dt;
         }

         /// <summary>
         /// Sends SalesID, Doc, Deteles and OtherAccID, all as NVarChar(50); the array order
         /// differs from the argument order, which has no effect because values are matched by
         /// parameter name.
         /// </summary>
         public void PostSpecPrdAccServiceVocher(String SalesID,String Doc,String Deteles,String OtherAccID)
         {
             DataAccessLayer c = new DataAccessLayer();
             c.open();
             SqlParameter[] d = new SqlParameter[4];
             d[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             d[0].Value = Doc;
             d[1] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
             d[1].Value = SalesID;
             d[2] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50);
             d[2].Value = Deteles;
             d[3] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
             d[3].Value = OtherAccID;
             c.ExecuteCommand("PostSpecPrdAccServiceVocher", d);
             c.close();
         }

         /// <summary>
         /// Takes the same SalesID and Doc pair as PostSpecPrdAccServiceVocher and returns the
         /// query's table, so the lookup and the posting call can be given the same two keys.
         /// </summary>
         public DataTable getOtherSerciceVoucherAccID(String SalesID, String Doc)
         {
             DataAccessLayer c = new DataAccessLayer();
             SqlParameter[] d = new SqlParameter[2];
             d[0] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
             d[0].Value = SalesID;
             d[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             d[1].Value = Doc;
             c.open();
             DataTable dt = new DataTable();
             dt = c.SelectData("getOtherSerciceVoucherAccID", d);
             c.close();
             return dt;
         }
    }
}
