/*
 * Wraps sales-order database work behind one method per named database routine: each method builds
 * a fresh DataAccessLayer, opens it, passes the routine name with an optional SqlParameter array,
 * closes it, and either returns the DataTable from SelectData or returns nothing after
 * ExecuteCommand. The calls cover order books, order headers, line details, projects with their
 * account links, renumbering, moving documents to a recycle state and posting. No connection or
 * data is kept between calls, so callers decide the order, for example writing a header and then
 * its detail lines under the same Doc value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so an instance carries no state and any method can be called alone on any
    /// instance.
    /// </summary>
    class SalesOrder
    {
        /// <summary>
        /// Reads order books with no filter; null is passed in place of a parameter array.
        /// </summary>
        public DataTable get_SalesOrder_book()
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            DataTable dt = new DataTable();
            // The empty DataTable made on the line above is discarded and replaced by whatever
            // SelectData returns.
            dt = dc.SelectData("get_SalesOrder_book", null);
            dc.close();
            return dt;


        }


        /// <summary>
        /// Sends the book number and two text values of up to 50 characters; none is mapped to
        /// NULL, so an empty StartNo goes to the database as empty text.
        /// </summary>
        public void create_SalesOrder_book(int DelyBookNo, string DelyBookName, string StartNo)
                     {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            p[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar, 50);
            p[1].Value = DelyBookName;
            p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            dc.ExecuteCommand("create_SalesOrder_book", p);
            dc.close();

        }


        public void update_SalesOrder_book(int EntBookNo, string EntBookName, string StartNo)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            p[0].Value = EntBookNo;
            p[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            p[1].Value = EntBookName;
            p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            dc.ExecuteCommand("update_SalesOrder_book", p);
            dc.close();

        }




        /// <summary>
        /// Sends one detail line with 15 values in a single ExecuteCommand, so a document with
        /// several lines needs one call per line.
        /// </summary>
        public void add_SalesOrder_deteles(string PrdID, string Unit, string Stor,
            string Qty11, string Qty22, string Price1, string Qty33, string StockBook,
            string Rak, DateTime AccDate, string PruchNo, string PruchID, string Doc, string Remarks, string Loacalization)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[15];
            p[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            p[0].Value = PrdID;
            p[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            p[1].Value = Unit;
            p[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            // Only an exactly empty string becomes DBNull; for example Stor "" is sent as NULL and
            // Stor "A1" as "A1". A null or blank-space string does not match string.Empty and is
            // passed on unchanged.
            if (Stor != string.Empty)
                p[2].Value = Stor;
            else
                p[2].Value = System.DBNull.Value;
            // The quantity and price values arrive as text but are sent as Money parameters, so
            // the text has to convert to a number when the command runs; "12.5" is sent as 12.5,
            // while "" takes the DBNull branch.
            p[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty)
                p[3].Value = Qty11;
            else
                p[3].Value = System.DBNull.Value;
            p[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                p[4].Value = Qty22;
            else
                p[4].Value = System.DBNull.Value;
            p[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                p[5].Value = Qty33;
            else
                p[5].Value = System.DBNull.Value;
            p[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty)
                p[6].Value = Price1;
            else
                p[6].Value = System.DBNull.Value;
            // StockBook has no empty check, so an empty value is sent as empty text rather than
            // NULL.
            p[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            p[7].Value = StockBook;
            p[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                p[8].Value = Rak;
            else
                p[8].Value = System.DBNull.Value;
            p[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            p[9].Value = AccDate;
            // PruchNo and PruchID are strings placed in Int parameters with no empty check, so
            // they must hold whole-number text such as "7", which is sent as 7.
            p[10] = new SqlParameter("@PruchNo", SqlDbType.Int);
            p[10].Value = PruchNo;
            p[11] = new SqlParameter("@PruchID", SqlDbType.Int);
            p[11].Value = PruchID;
            p[12] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[12].Value = Doc;
            p[13] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            p[13].Value = Remarks;
            p[14] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            p[14].Value = Loacalization;
            dc.ExecuteCommand("add_SalesOrder_deteles", p);
            dc.close();

        }


        /// <summary>
        /// Reads with no parameters; the shape of the returned table is set by the database
        /// routine.
        /// </summary>
        public DataTable get_last_SalesOrder_ID()
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_last_SalesOrder_ID", null);
            dc.close();
            return dt;

        }





        /// <summary>
        /// Filters order headers by the numeric book number.
        /// </summary>
        public DataTable get_SalesOrder_no(int DelyBookNo)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_SalesOrder_no", p);
            dc.close();
            return dt;
        }



        /// <summary>
        /// Writes one order header with nine values; StartNo and BookName travel with it as text.
        /// </summary>
        public void add_SalesOrder_no(int PruchNo,DateTime PruchDate,string Remarks
             , string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[9];

            p[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            p[0].Value = PruchNo;
            p[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            p[1].Value = PruchDate;


            // Remarks is declared as fixed-length NChar with size 200 here, while postQutaion
            // declares it as NVarChar with size 100.
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            p[2].Value = Remarks;



            // The array is filled in a different order from the argument list (StartNo is last as
            // an argument but sits at index 3); each value is tied to its slot by the name given
            // here.
            p[3] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[3].Value = StartNo;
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
            dc.ExecuteCommand("add_SalesOrder_no", p);
            dc.close();

        }




        /// <summary>
        /// Takes the book as text (NVarChar 50), while sort_SalesOrder_no takes it as an int.
        /// </summary>
        public DataTable chck_SalesOrder_sort(string book)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            p[0].Value = book;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("chck_SalesOrder_sort", p);
            dc.close();
            return dt;
          
             }




        /// <summary>
        /// Rewrites an order header with 12 values; only DelyNamber and AccID turn an empty string
        /// into NULL, and stor, Project and the rest are sent as given.
        /// </summary>
        public void update_SalesOrder_no(int DelyNo, DateTime DelyDate, string Remarks, string Project, string Doc
            , int DelyBookNo, string DelyNamber, string stor,  string AccID, string Descount, string Loacalization
            , string SalerID)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[12];

            p[0] = new SqlParameter("@DelyNo", SqlDbType.Int);
            p[0].Value = DelyNo;
            p[1] = new SqlParameter("@DelyDate", SqlDbType.Date);
            p[1].Value = DelyDate;
            // Fixed-length NChar of size 200, the same as in add_SalesOrder_no.
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            p[2].Value = Remarks;
            p[3] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[3].Value = Project;
            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;
            p[5] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[5].Value = DelyBookNo;
            p[6] = new SqlParameter("@DelyNamber", SqlDbType.NVarChar, 50);
            if (DelyNamber != string.Empty)
                p[6].Value = DelyNamber;
            else
                p[6].Value = System.DBNull.Value;
            p[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            p[7].Value = stor;
            p[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                p[8].Value = AccID;
            else
                p[8].Value = System.DBNull.Value;
            // Descount is text sent as Money with no empty check, so it must be numeric text; "5"
            // is sent as 5.
            p[9] = new SqlParameter("@Descount", SqlDbType.Money);
            p[9].Value = Descount;
            p[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            p[10].Value = Loacalization;
            p[11] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            p[11].Value = SalerID;
            dc.ExecuteCommand("update_SalesOrder_no", p);
            dc.close();

        }


        /// <summary>
        /// Sends only the Doc key; which rows are removed is decided by the database routine.
        /// </summary>
        public void delete_SalesOrder_for_update(string Doc)

        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dc.ExecuteCommand("delete_SalesOrder_for_update", p);
            dc.close();

        }


        /// <summary>
        /// Reads by the Doc text key, limited to 50 characters by the parameter size.
        /// </summary>
        public DataTable get_last_SalesOrder_deteles(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_last_SalesOrder_deteles", p);
            dc.close();
            return dt;


        }

        /// <summary>
        /// Same pattern as get_SalesOrder_no, keyed by the numeric book number but calling a
        /// different routine.
        /// </summary>
        public DataTable get_last_SalesOrder_no(int DelyBookNo)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_last_SalesOrder_no", p);
            dc.close();
            return dt;

        }


        /// <summary>
        /// Looks up by account id text, up to 50 characters.
        /// </summary>
        public DataTable GetPrjAndOuner(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[0].Value = AccID;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("GetPrjAndOuner", p);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Reads all projects with no parameters.
        /// </summary>
        public DataTable get_project()
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_project", null);
            dc.close();
            return dt;

        }





        /// <summary>
        /// Filters by project name text, up to 50 characters.
        /// </summary>
        public DataTable get_project_withName(string Project)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[0].Value = Project;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("get_project_withName", p);
            dc.close();
            return dt;
        }


        /// <summary>
        /// Narrows the GetPrjAndOuner lookup by also passing the project name; both values are
        /// NVarChar 50.
        /// </summary>
        public DataTable GetPrjAndOunerWithPrj(string AccID , string Project)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[0].Value = AccID;
            p[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[1].Value = Project;


            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("GetPrjAndOunerWithPrj", p);
            dc.close();
            return dt;
        }



        /// <summary>
        /// Passes two ints, the book and the starting number; the renumbering itself happens in the
        /// database routine, and this method returns nothing to confirm it.
        /// </summary>
        public void sort_SalesOrder_no( int book, int startBookNo)
               
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[2];
        
            p[0] = new SqlParameter("@book", SqlDbType.Int);
            p[0].Value = book;
            
             p[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            p[1].Value = startBookNo;

            dc.ExecuteCommand("sort_SalesOrder_no", p);
            dc.close();

        }


       
        


        /// <summary>
        /// DelyID is a string sent as an Int parameter, so it must hold whole-number text such as
        /// "15", which is sent as 15.
        /// </summary>
        public DataTable Search_SalesOrder_no_byID(string DelyID)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyID", SqlDbType.Int);
            p[0].Value = DelyID;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("Search_SalesOrder_no_byID", p);
            dc.close();
            return dt;





        }


        /// <summary>
        /// Keyed by Doc text even though the name ends in byID.
        /// </summary>
        public DataTable Search_Qotation_deteles_byID(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dc.open();
            DataTable dt = new DataTable();
            dt = dc.SelectData("Search_Qotation_deteles_byID", p);
            dc.close();
            return dt;
        }




        /// <summary>
        /// Marks the header by Doc; the matching detail lines need a separate call to
        /// sent_salesOrder_deteles_to_recycle.
        /// </summary>
        public void sent_salesOrder_no_to_recycle(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value =Doc;
            dc.ExecuteCommand("sent_salesOrder_no_to_recycle", p);
            dc.close();

        }

        /// <summary>
        /// Runs on its own DataAccessLayer, so nothing in this class groups it with the header call
        /// into one unit.
        /// </summary>
        public void sent_salesOrder_deteles_to_recycle(string Doc)
        {

            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dc.ExecuteCommand("sent_salesOrder_deteles_to_recycle", p);
            dc.close();

        }



        /// <summary>
        /// Sends Remarks, the order id and a flag; DelyID is text that must convert to an int, and
        /// Posted maps to Bit as true to 1 and false to 0.
        /// </summary>
        public void postQutaion(string Remarks,string DelyID , bool Posted)
        {
            ALTENIX.DAL.DataAccessLayer dc = new ALTENIX.DAL.DataAccessLayer();
            dc.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            p[0].Value = Remarks;
            p[1] = new SqlParameter("@DelyID", SqlDbType.Int);
            p[1].Value = DelyID;
            // The flag is passed as given, so the same method can both set and clear Posted.
            p[2] = new SqlParameter("@Posted", SqlDbType.Bit);
            p[2].Value = Posted;

            dc.ExecuteCommand("postQutaion", p);
            dc.close();


        }

    }
}
