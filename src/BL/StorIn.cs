/*
 * Passes store-in data to and from SQL Server stored procedures. It covers books and their start
 * numbers, document headers, detail rows, account lines, posting, renumbering and the recycle
 * step. Each method creates its own DataAccessLayer, opens it, fills a SqlParameter array, calls
 * SelectData or ExecuteCommand with a procedure name equal to the method's name, closes it, and
 * returns the table if it has one. The class keeps no fields, so no state is shared between calls.
 * Any order of calls comes from the stored procedures and the callers, not from this class.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ALTENIX.DAL;
namespace ALTENIX.BL
{
   /// <summary>
   /// Has no fields or constructor logic, so one instance can be reused for any number of calls.
   /// Each call opens and closes its own connection wrapper.
   /// </summary>
   internal class StorIn
    {

       /// <summary>
       /// Passes null instead of a parameter array, so the procedure runs with no arguments. The
       /// empty DataTable made on the next lines is replaced by whatever SelectData returns.
       /// </summary>
       public DataTable get_StorIn_book()
       {
           DataAccessLayer DL = new DataAccessLayer();
           DL.open();
           DataTable dt = new DataTable();
           dt = DL.SelectData("get_StorIn_book", null);
           DL.close();
           return dt;
       }


        /// <summary>
        /// Sends only the document key as NVarChar(50). The command's result is not read, so the
        /// caller gets no count of what was removed.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer DL = new DataAccessLayer();
            DL.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;

            DL.ExecuteCommand("delete_ent_for_update", p);
            DL.close();
        }

       public void create_StorIN_book(int PruchBookNo,string PruchBookName,string StartNo)
       {
           DataAccessLayer DL = new DataAccessLayer();
           DL.open();
           SqlParameter[] p = new SqlParameter[3];
           p[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           p[0].Value = PruchBookNo;
           p[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
           p[1].Value = PruchBookName;
           p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
           p[2].Value = StartNo;
          

           DL.ExecuteCommand("create_StorIN_book", p);
           DL.close();
       }

         /// <summary>
         /// Has the same three-value shape as create_StorIN_book but different parameter names. The
         /// book number is the Int key and the name and start number are NVarChar(50).
         /// </summary>
         public void update_StorIn_book(int EntBookNo, string EntBookName, string StartNo)
       {
           DataAccessLayer DL = new DataAccessLayer();
           DL.open();
           SqlParameter[] p = new SqlParameter[3];
           p[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
           p[0].Value = EntBookNo;
           p[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
           p[1].Value = EntBookName;
           p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
           p[2].Value = StartNo;
          

           DL.ExecuteCommand("update_StorIn_book", p);
           DL.close();
       }



         /// <summary>
         /// The parameter array is built before open is called. The parameters are plain objects
         /// until SelectData uses them, so this order works the same as the other methods.
         /// </summary>
         public DataTable get_last_StorIn_deteles(string Doc)
         {
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
            
             DL.open();
             DataTable dt = new DataTable();
             dt = DL.SelectData("get_last_StorIn_deteles", p);
             DL.close();
             return dt;

         }

         /// <summary>
         /// Takes the book number as an Int and returns the procedure's rows unchanged. Reading a
         /// value from the table is left to the caller.
         /// </summary>
         public DataTable get_last_StorInNo(int PruchBookNo)
         {
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
             p[0].Value = PruchBookNo;
             DL.open();
             DataTable dt = new DataTable();
             dt = DL.SelectData("get_last_StorInNo", p);
             DL.close();
             return dt;

         }

         /// <summary>
         /// Runs without parameters, like get_StorIn_book, and returns the raw table.
         /// </summary>
         public DataTable get_last_StorIn_ID()
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             DataTable dt = new DataTable();

             dt = DL.SelectData("get_last_StorIn_ID", null);

             DL.close();
             return dt;

         }

         /// <summary>
         /// Has the same parameter shape as get_last_StorInNo but calls a different procedure. The
         /// two are kept apart only by the procedure name.
         /// </summary>
         public DataTable get_storIn_no(int PruchBookNo)
         {
           
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
             p[0].Value=PruchBookNo;
             DL.open();
             DataTable dt = new DataTable();
             dt = DL.SelectData("get_storIn_no", p);
             DL.close();
             return dt;

         }


         /// <summary>
         /// Sends ten values with no empty-string handling, so "" is stored as an empty string, not
         /// NULL. Remarks is typed NChar(200), a fixed-length type that SQL Server pads with
         /// spaces. The integer arguments go in as Int and the date as Date.
         /// </summary>
         public void add_StorIn_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[10];
             p[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
             p[0].Value = PruchNo;
             p[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
             p[1].Value = PruchDate;
             p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
             p[2].Value = Remarks;
             p[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
             p[3].Value = Pruchpost;
             p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[4].Value = Doc;
             p[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
             p[5].Value = PruchBookNo;
             p[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
             p[6].Value = Inrecyle;
             p[7] = new SqlParameter("@PruchID", SqlDbType.Int);
             p[7].Value = PruchID;
             p[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
             p[8].Value = BookName;
             p[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
             p[9].Value = StartNo;
            
             DL.ExecuteCommand("add_StorIn_no", p);
             DL.close();
           

         }


         /// <summary>
         /// Sends the document key and a posting marker, both as NVarChar(50). post_StorIn_no and
         /// post_StorIn_deteles below build the same two values.
         /// </summary>
         public void post_ent_deteles(string Doc,string post)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[2];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
             p[1].Value = post;
             DL.ExecuteCommand("post_ent_deteles", p);
             DL.close();
         }

         /// <summary>
         /// Has the same parameters as post_ent_deteles and differs only in the procedure it runs.
         /// </summary>
         public void post_StorIn_no(string Doc, string post)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[2];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
             p[1].Value = post;
             DL.ExecuteCommand("post_StorIn_no", p);
             DL.close();
         }

         /// <summary>
         /// Adds RowNumCont as a third NVarChar(50) value on top of the document key and marker.
         /// </summary>
         public void post_StorIn_deteles(string Doc, string post,string RowNumCont)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[3];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
             p[1].Value = post;
             p[2] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
             p[2].Value = RowNumCont;
             DL.ExecuteCommand("post_StorIn_deteles", p);
             DL.close();
            
         }


     /// <summary>
     /// PruchNo and PruchBookNo arrive as strings but are typed Int. They are converted when the
     /// command runs, so they must hold integer text such as "12", or the call throws inside
     /// ExecuteCommand.
     /// </summary>
     public void update_storIn_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo,string AccID, string AccID1,string storOut,string storIN,string RakOut,string RakIN,string error,string VoucherInfo)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[14];
             p[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
             p[0].Value = PruchNo;
             p[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
             p[1].Value = PruchDate;
             p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
             p[2].Value = Remarks;
             p[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
             p[3].Value = Pruchpost;
             p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[4].Value = Doc;
             p[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
             p[5].Value = PruchBookNo;
             p[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             // Only an exactly empty AccID is replaced by SQL NULL. For example, "" becomes NULL,
             // while " " or "A1" is sent as written. AccID1 follows the same rule.
             if (AccID != string.Empty) p[6].Value = AccID; else p[6].Value = DBNull.Value;
             p[7] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
             if (AccID1 != string.Empty) p[7].Value = AccID1; else p[7].Value = DBNull.Value;
             // Store, rack and error values have no empty-string check, so "" reaches the
             // procedure as an empty string rather than NULL.
             p[8] = new SqlParameter("@storOut", SqlDbType.NVarChar, 50);
             p[8].Value = storOut;
             p[9] = new SqlParameter("@storIN", SqlDbType.NVarChar, 50);
             p[9].Value = storIN;
             p[10] = new SqlParameter("@RakOut", SqlDbType.NVarChar, 50);
             p[10].Value = RakOut;
             p[11] = new SqlParameter("@RakIN", SqlDbType.NVarChar, 50);
             p[11].Value = RakIN;
             p[12] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
             p[12].Value = error;

             // VoucherInfo allows up to 100 characters, the only NVarChar(100) in the class.
             p[13] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 100);
             p[13].Value = VoucherInfo;
             DL.ExecuteCommand("update_storIn_no", p);
             DL.close();

         }


         /// <summary>
         /// PruchNo and PruchID are sent here as text, where add_StorIn_deteles types them as Int.
         /// </summary>
         public void add_StorIn_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont,string OP,string StockBook)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[7];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             p[1] = new SqlParameter("@AccDate", SqlDbType.Date);
             p[1].Value = AccDate;
             p[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
             p[2].Value = PruchID;
              p[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
             p[3].Value = PruchNo;
              p[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
             p[4].Value = RowNumCont;
              // OP is a string sent as Money, so it must be numeric text such as "150.25" by the
              // time the command converts it.
              p[5] = new SqlParameter("@OP", SqlDbType.Money);
             p[5].Value = OP;
               p[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
             p[6].Value = StockBook;

             DL.ExecuteCommand("add_StorIn_acc", p);
             DL.close();

         }


       /// <summary>
       /// Builds 21 parameters for one detail row. Stor, Qty11, Qty22, Qty33, Price1, Rak, Stor1
       /// and Rak1 become SQL NULL when exactly empty. All other strings, including AccID1 and
       /// AccID2, are sent as given.
       /// </summary>
       public void add_StorIn_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1, string StockBook, string Rak
         , DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc, string Remarks, string AccID1, string Stor1, string Rak1, string AccID2
         , string PrdExpiryDate, string SerialNumber)
         {
             // Serves only as the out target of TryParse below. The parsed value is never used.
             DateTime date;
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[21];
             p[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
             p[0].Value = PrdID;
             p[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
             p[1].Value = Unit;
             p[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
             if (Stor != string.Empty) p[2].Value = Stor; else p[2].Value = DBNull.Value;
             p[3] = new SqlParameter("@Qty11", SqlDbType.Money);
             // Quantities and price are strings typed as Money. "" becomes NULL, and "5" is
             // converted to 5 at execution. Text that is not numeric fails when the command runs.
             if (Qty11 != string.Empty) p[3].Value = Qty11; else p[3].Value = DBNull.Value;
             p[4] = new SqlParameter("@Qty22", SqlDbType.Money);
             if (Qty22 != string.Empty) p[4].Value = Qty22; else p[4].Value = DBNull.Value;
             p[5] = new SqlParameter("@Qty33", SqlDbType.Money);
             if (Qty33 != string.Empty) p[5].Value = Qty33; else p[5].Value = DBNull.Value;
             p[6] = new SqlParameter("@Price1", SqlDbType.Money);
             if (Price1 != string.Empty) p[6].Value = Price1; else p[6].Value = DBNull.Value;
             p[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
             p[7].Value = StockBook;
             p[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
             if (Rak != string.Empty) p[8].Value = Rak; else p[8].Value = DBNull.Value;
             p[9] = new SqlParameter("@AccDate", SqlDbType.Date);
             p[9].Value = AccDate;
             p[10] = new SqlParameter("@OP", SqlDbType.Money);
             p[10].Value = OP;
             // PruchNo and PruchID are strings typed as Int, so they must hold integer text.
             p[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
             p[11].Value = PruchNo;
             p[12] = new SqlParameter("@PruchID", SqlDbType.Int);
             p[12].Value = PruchID;
             p[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[13].Value = Doc;
             p[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
             p[14].Value = Remarks;
             p[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
             p[15].Value = AccID1;
             p[16] = new SqlParameter("@Stor1", SqlDbType.NVarChar, 50);
             if (Stor1 != string.Empty) p[16].Value = Stor1; else p[16].Value = DBNull.Value;
             p[17] = new SqlParameter("@Rak1", SqlDbType.NVarChar, 50);
             if (Rak1 != string.Empty) p[17].Value = Rak1; else p[17].Value = DBNull.Value;
             p[18] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
             p[18].Value = AccID2;
             p[19] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);
             // TryParse only checks whether the text reads as a date in the current culture. If it
             // does, the original string is sent, not the parsed DateTime. Otherwise NULL is sent.
             // For example, "abc", "" and null all give false, so each becomes NULL.
             bool testDate1 = DateTime.TryParse(PrdExpiryDate, out date);
             if (testDate1) p[19].Value = PrdExpiryDate; else p[19].Value = DBNull.Value;

             // SerialNumber is sent as given with no empty check, so "" stays an empty string.
             p[20] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
               p[20].Value = SerialNumber;
               
             DL.ExecuteCommand("add_StorIn_deteles", p);
           
            
             DL.close();

         }



         /// <summary>
         /// Only AccID gets the empty-to-NULL rule. Debit and Credit are strings typed as Money, so
         /// each must be numeric text; "" is not turned into NULL or zero here. PruchID and
         /// RowNumCont stay as text.
         /// </summary>
         public void update_StorIn_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles, string PruchID, string RowNumCont,string OtherAccID)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[9];
             p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
             if (AccID !=string.Empty)  p[0].Value = AccID;else   p[0].Value = DBNull.Value;  
             p[1] = new SqlParameter("@Debit", SqlDbType.Money);
             p[1].Value = Debit;
             p[2] = new SqlParameter("@Credit", SqlDbType.Money);
             p[2].Value = Credit;
             p[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[3].Value = Doc;
             p[4] = new SqlParameter("@AccDate", SqlDbType.Date);
             p[4].Value = AccDate;
             p[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
             p[5].Value = Deteles;
             p[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
             p[6].Value = PruchID;
             p[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
             p[7].Value = RowNumCont;
             p[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
             p[8].Value = OtherAccID;

             DL.ExecuteCommand("update_StorIn_acc", p);
             DL.close();

         }

         /// <summary>
         /// Both values are Int. What the renumbering does with the book number and start number
         /// happens inside the procedure.
         /// </summary>
         public void sort_StorIn_no(int book,int startBookNo)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[2];
             p[0] = new SqlParameter("@book", SqlDbType.Int);
             p[0].Value = book;
             p[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
             p[1].Value = startBookNo;
            
             DL.ExecuteCommand("sort_StorIn_no", p);
             DL.close();
         }

         /// <summary>
         /// Takes the book as NVarChar(50) text, while sort_StorIn_no takes it as an Int. Callers
         /// need to pass a string here.
         /// </summary>
         public DataTable chck_StorIn_sort(string book)
         {
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
             p[0].Value = book;

             DL.open();
             DataTable dt = new DataTable();
             dt = DL.SelectData("chck_StorIn_sort", p);
             DL.close();
             return dt;
         }

         /// <summary>
         /// The book and the two bounds no1 and no2 all go as NVarChar(50). Any range comparison
         /// happens in the procedure on whatever types it declares.
         /// </summary>
         public DataTable get_Storin_to_post(string book, string no1, string no2)
         {
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[3];
             p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
             p[0].Value = book;
             p[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
             p[1].Value = no1;
             p[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
             p[2].Value = no2;
             DL.open();
             DataTable dt = new DataTable();
            

             dt = DL.SelectData("get_Storin_to_post", p);
             DL.close();
             return dt;

         }


         /// <summary>
         /// Has the same three parameters as get_Storin_to_post and differs only in the procedure
         /// name.
         /// </summary>
         public DataTable get_storin_un_post(string book, string no1, string no2)
         {
             DataAccessLayer DL = new DataAccessLayer();
             SqlParameter[] p = new SqlParameter[3];
             p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
             p[0].Value = book;
             p[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
             p[1].Value = no1;
             p[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
             p[2].Value = no2;
             DL.open();
             DataTable dt = new DataTable();


             dt = DL.SelectData("get_storin_un_post", p);
             DL.close();
             return dt;

         }

         /// <summary>
         /// Acts on the header for the given document key. The matching detail rows are handled by
         /// a separate call, sent_ent_detles_to_recycle.
         /// </summary>
         public void sent_StorIn_no_to_recycle(string Doc)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             DL.ExecuteCommand("sent_StorIn_no_to_recycle", p);
             DL.close();
         }


         /// <summary>
         /// Has the same one-parameter shape as sent_StorIn_no_to_recycle but runs the detail-level
         /// procedure.
         /// </summary>
         public void sent_ent_detles_to_recycle(string Doc)
         {
             DataAccessLayer DL = new DataAccessLayer();
             DL.open();
             SqlParameter[] p = new SqlParameter[1];
             p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
             p[0].Value = Doc;
             DL.ExecuteCommand("sent_ent_detles_to_recycle", p);
             DL.close();
         }


    }
}
