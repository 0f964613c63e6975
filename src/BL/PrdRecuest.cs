/*
 * Forwards product request operations to SQL Server stored procedures of the same names. These
 * cover request books, request headers with their numbering, and request detail lines. Every
 * method follows one pattern: create a DataAccessLayer, open it, fill a SqlParameter array, run
 * the procedure through ExecuteCommand for writes or SelectData for reads returning a DataTable,
 * then close it. Nothing is kept between calls, so each method stands alone and callers decide the
 * order. Several parameters are typed Int, Money or Bit while the matching arguments are strings,
 * so callers must pass text that converts to those types.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ALTENIX.DAL;
using System.Windows.Forms;
namespace ALTENIX.BL
{
   class PrdRecuest
    {



        /// <summary>
        /// Passes null instead of a parameter array because the procedure takes no arguments.
        /// </summary>
        public DataTable get_PrdRequestBook()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_PrdRequestBook", null);
            dal.close();
            return dt;

        }

       public void create_PrdRequestBook(int PruchBookNo, string PruchBookName, string StartNo)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[3];
            arrParam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            arrParam[0].Value = PruchBookNo;
            arrParam[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
            arrParam[1].Value = PruchBookName;
            arrParam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            arrParam[2].Value = StartNo;

            dal.ExecuteCommand("create_PrdRequestBook", arrParam);

            dal.close();

        }

       public void update_PrdRequestBook(int EntBookNo, string EntBookName, string StartNo)
       {

           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
           SqlParameter[] arrParam = new SqlParameter[3];
           arrParam[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
           arrParam[0].Value = EntBookNo;
           arrParam[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
           arrParam[1].Value = EntBookName;
           arrParam[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
           arrParam[2].Value = StartNo;

           dal.ExecuteCommand("update_PrdRequestBook", arrParam);

           dal.close();

       }

       public DataTable get_PrdRequestNo_ID()
       {
           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
           DataTable dt = new DataTable();
           dt = dal.SelectData("get_PrdRequestNo_ID", null);
           dal.close();
           return dt;

       }
       /// <summary>
       /// Filters by one book number sent as Int; the returned table holds whatever rows the
       /// procedure selects for that book.
       /// </summary>
       public DataTable get_PrdRequestNo_no(int PruchBookNo)
       {
           DataAccessLayer dal = new DataAccessLayer();
           SqlParameter[] arrParam = new SqlParameter[1];
           arrParam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           arrParam[0].Value = PruchBookNo;
           dal.open();
           DataTable dt = new DataTable();
           dt = dal.SelectData("get_PrdRequestNo_no", arrParam);
           dal.close();
           return dt;

       }

        /// <summary>
        /// Takes the same single Int book parameter as get_PrdRequestNo_no; only the procedure
        /// differs, and callers read the result from the returned DataTable's rows.
        /// </summary>
        public DataTable getLastPrdRequestNo(int PruchBookNo)
       {
           DataAccessLayer dal = new DataAccessLayer();
           SqlParameter[] arrParam = new SqlParameter[1];
           arrParam[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           arrParam[0].Value = PruchBookNo;
           dal.open();
           DataTable dt = new DataTable();
           dt = dal.SelectData("getLastPrdRequestNo", arrParam);
           dal.close();
           return dt;
       }




       /// <summary>
       /// PruchNo, PruchBookNo and PruchID are strings bound to Int parameters, so each must
       /// convert to an integer (for example "15") when the command runs.
       /// </summary>
       public void AddPrdRequestNo(string PruchNo, DateTime PruchDate, string Remarks, string Doc, string PruchBookNo, string PruchID, string SrcStor, string TrgStor, string BookName,
        string StartNo)
       {
           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
           SqlParameter[] arrParam = new SqlParameter[10];
           arrParam[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
           arrParam[0].Value = PruchNo;

           // SqlDbType.Date passes only the date part of PruchDate; any time of day is not sent.
           arrParam[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
           arrParam[1].Value = PruchDate;

           // Remarks is typed NChar(200), a fixed-length type, whereas the detail-line Remarks
           // below is NVarChar(50).
           arrParam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
           arrParam[2].Value = Remarks;

           arrParam[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           arrParam[3].Value = Doc;

           arrParam[4] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           arrParam[4].Value = PruchBookNo;

           arrParam[5] = new SqlParameter("@PruchID", SqlDbType.Int);
           arrParam[5].Value = PruchID;


           arrParam[6] = new SqlParameter("@SrcStor", SqlDbType.NVarChar, 50);
           arrParam[6].Value = SrcStor;

           arrParam[7] = new SqlParameter("@TrgStor", SqlDbType.NVarChar, 50);
           arrParam[7].Value = TrgStor;

           arrParam[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
           arrParam[8].Value = BookName;

           arrParam[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
           arrParam[9].Value = StartNo;
           // Runs the insert procedure with all ten values; nothing comes back to the caller.
           dal.ExecuteCommand("AddPrdRequestNo",arrParam);
           dal.close();

       }

       /// <summary>
       /// Takes the same ten values with the same names and types as AddPrdRequestNo, so the two
       /// parameter lists must be kept in step when either procedure changes.
       /// </summary>
       public void UpdatePrdRequestNo(string PruchNo, DateTime PruchDate, string Remarks, string Doc, string PruchBookNo, string PruchID, string SrcStor,
           string TrgStor, string BookName,string StartNo)
       {
           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
           SqlParameter[] arrParam = new SqlParameter[10];
           arrParam[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
           arrParam[0].Value = PruchNo;

           arrParam[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
           arrParam[1].Value = PruchDate;

           arrParam[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
           arrParam[2].Value = Remarks;

           arrParam[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           arrParam[3].Value = Doc;

           arrParam[4] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           arrParam[4].Value = PruchBookNo;

           arrParam[5] = new SqlParameter("@PruchID", SqlDbType.Int);
           arrParam[5].Value = PruchID;


           arrParam[6] = new SqlParameter("@SrcStor", SqlDbType.NVarChar, 50);
           arrParam[6].Value = SrcStor;

           arrParam[7] = new SqlParameter("@TrgStor", SqlDbType.NVarChar, 50);
           arrParam[7].Value = TrgStor;


           arrParam[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
           arrParam[8].Value = BookName;

           arrParam[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
           arrParam[9].Value = StartNo;
           dal.ExecuteCommand("UpdatePrdRequestNo", arrParam);
           dal.close();
       }

      


       /// <summary>
       /// Both the book and its starting number are sent as Int here, unlike the NVarChar StartNo
       /// used when a book is created or updated.
       /// </summary>
       public void sort_PrdRequestNo(int book, int startBookNo)
       {
           DataAccessLayer dal = new DataAccessLayer();
           dal.open();
           SqlParameter[] arrParam = new SqlParameter[2];

           arrParam[0] = new SqlParameter("@book", SqlDbType.Int);
           arrParam[0].Value = book;
           arrParam[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
           arrParam[1].Value = startBookNo;

           dal.ExecuteCommand("sort_PrdRequestNo", arrParam);
           dal.close();
       }


        /// <summary>
        /// The book is sent as NVarChar(50) text here, while sort_PrdRequestNo sends it as Int.
        /// </summary>
        public DataTable chck_PrdRequestNo(string book)
        {

            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];

            arrParam[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            arrParam[0].Value = book;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("chck_PrdRequestNo", arrParam);
            dal.close();
            return dt;

        }




        /// <summary>
        /// Reads detail lines by document key only; the request number is not part of the lookup.
        /// </summary>
        public DataTable get_last_PrdRecuestDetales(string Doc)
        {

            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[0].Value = Doc;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_PrdRecuestDetales", arrParam);
            dal.close();
            return dt;
        }



        /// <summary>
        /// RecuestNo is a string bound to an Int parameter, so it must hold integer text.
        /// </summary>
        public void deletePrdRecuestDetalesUpdate(string RecuestNo)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@RecuestNo", SqlDbType.Int);
            arrParam[0].Value = RecuestNo;

            dal.ExecuteCommand("deletePrdRecuestDetalesUpdate", arrParam);

            dal.close();

        }

        /// <summary>
        /// The array slots do not follow the argument order (Unit goes in slot 10 after Deteles).
        /// This is harmless because the parameters are matched by name, but all twelve slots must
        /// be filled.
        /// </summary>
        public void AddPrdRecuestDetales(string RecuestNo, string PrdID, string Unit, string QtyOut1, string QtyOut2, string QtyOut3,string Price, string StockBook, string Doc, string Remarks,
            string Deteles, Boolean Invoiced)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[12];
            arrParam[0] = new SqlParameter("@RecuestNo", SqlDbType.Int);
            arrParam[0].Value = RecuestNo;

            arrParam[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar,50);
            arrParam[1].Value = PrdID;


            // Each quantity and the price map an empty string to DBNull, so a blank field is
            // stored as NULL instead of failing the Money conversion. For example, QtyOut1 "" is
            // sent as DBNull, while "3.5" is sent as text and converted to money when the command
            // runs.
            arrParam[2] = new SqlParameter("@QtyOut1", SqlDbType.Money);
            if (QtyOut1 != string.Empty)arrParam[2].Value = QtyOut1; else arrParam[2].Value = DBNull.Value;

            arrParam[3] = new SqlParameter("@QtyOut2", SqlDbType.Money);
            if (QtyOut2 != string.Empty) arrParam[3].Value = QtyOut2; else arrParam[3].Value = DBNull.Value;

            arrParam[4] = new SqlParameter("@QtyOut3", SqlDbType.Money);
            if (QtyOut3 != string.Empty) arrParam[4].Value = QtyOut3; else arrParam[4].Value = DBNull.Value;

            arrParam[5] = new SqlParameter("@Price", SqlDbType.Money);
            if (Price != string.Empty) arrParam[5].Value = Price; else arrParam[5].Value = DBNull.Value;

            arrParam[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            arrParam[6].Value = StockBook;

            arrParam[7] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[7].Value = Doc;

            // Remarks and Deteles are limited to 50 characters on detail lines.
            arrParam[8] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            arrParam[8].Value = Remarks;

            arrParam[9] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50);
            arrParam[9].Value = Deteles;

            arrParam[10] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            arrParam[10].Value = Unit;

            arrParam[11] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            arrParam[11].Value = Invoiced;

            
            dal.ExecuteCommand("AddPrdRecuestDetales", arrParam);
            dal.close();



        }



        /// <summary>
        /// Although the call acts on a document, it runs through SelectData, so the caller receives
        /// whatever rows the procedure returns as a DataTable.
        /// </summary>
        public DataTable sent_PrdRequestNo_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[0].Value = Doc;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("sent_PrdRequestNo_to_recycle", arrParam);
            dal.close();
            return dt;
        }



        /// <summary>
        /// Builds a filter set in which each unused filter becomes DBNull. Text filters are treated
        /// as unused when they are empty strings, and date filters when their selecting flag is
        /// false. The three trailing flags are always sent as given.
        /// </summary>
        public DataTable get_PrdRecuestDetales_Browes(string BookNo, Boolean selPeriod, DateTime date1, DateTime date2, Boolean selDay, DateTime date,
            string month, string prd, string SrcStor, string TrgStor, Boolean IsNotSel, Boolean Invoiced, Boolean NotInvoiced)
        {

            DataAccessLayer dal = new DataAccessLayer();
            
            SqlParameter[] arrParam = new SqlParameter[12];
            // @Sel is always sent as false; no argument controls it.
            arrParam[0] = new SqlParameter("@Sel", SqlDbType.Bit);
            arrParam[0].Value = false;

            // Slot 6 is filled before slots 1–5. Because assignment is by index, the finished
            // array still runs from 0 to 11 with every slot set before SelectData is called.
            arrParam[6] = new SqlParameter("@BookNo", SqlDbType.NVarChar,50);
            if (BookNo != string.Empty) arrParam[6].Value = BookNo;  else arrParam[6].Value = DBNull.Value;;

            arrParam[1] = new SqlParameter("@date1", SqlDbType.Date);
            // selPeriod governs both ends of the range together. For example, with selPeriod true
            // and dates of 1st and 31st, both are sent; with selPeriod false, both become DBNull
            // whatever date1 and date2 hold.
            if (selPeriod) arrParam[1].Value = date1; else arrParam[1].Value = DBNull.Value;

            arrParam[2] = new SqlParameter("@date2", SqlDbType.Date);
            if (selPeriod) arrParam[2].Value = date2; else arrParam[2].Value = DBNull.Value;

            arrParam[3] = new SqlParameter("@date", SqlDbType.Date);
            // The single-day filter is independent of the period flags, so both a period and a day
            // can be sent in one call.
            if (selDay) arrParam[3].Value = date; else arrParam[3].Value = DBNull.Value;

            arrParam[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) arrParam[4].Value = month;  else arrParam[4].Value = DBNull.Value;

            arrParam[5] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            if (prd != string.Empty) arrParam[5].Value = prd; else arrParam[5].Value = DBNull.Value;


            arrParam[7] = new SqlParameter("@SrcStor", SqlDbType.NVarChar, 50);
            if (SrcStor != string.Empty) arrParam[7].Value = SrcStor; else arrParam[7].Value = DBNull.Value;

            arrParam[8] = new SqlParameter("@TrgStor", SqlDbType.NVarChar, 50);
            if (TrgStor != string.Empty) arrParam[8].Value = TrgStor; else arrParam[8].Value = DBNull.Value;


            // Unlike the filters above, these flags are never turned into DBNull; false is sent as
            // a real bit value.
            arrParam[9] = new SqlParameter("@IsNotSel", SqlDbType.Bit);
            arrParam[9].Value = IsNotSel;

            arrParam[10] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            arrParam[10].Value = Invoiced;

            arrParam[11] = new SqlParameter("@NotInvoiced", SqlDbType.Bit);
            arrParam[11].Value = NotInvoiced;



            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_PrdRecuestDetales_Browes", arrParam);
            dal.close();
            return dt;

        }


        /// <summary>
        /// ID is a string bound to Int, so it must hold integer text. Deteles here allows 200
        /// characters, against 50 in AddPrdRecuestDetales.
        /// </summary>
        public void setPrdRecuestWcecuted(string ID, Boolean Invoiced, string Deteles)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[3];

            arrParam[0] = new SqlParameter("@ID", SqlDbType.Int);
            arrParam[0].Value = ID;
            arrParam[1] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            arrParam[1].Value = Invoiced;
            arrParam[2] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            arrParam[2].Value = Deteles;

            dal.ExecuteCommand("setPrdRecuestWcecuted", arrParam);

            dal.close();
        }
    }
}
