/*
 * Sends purchase-order book, header and detail data to the database through one DataAccessLayer
 * call per public method, and reads back book, numbering, project and account data as DataTables.
 * Each method creates its own DataAccessLayer, opens it, and fills a SqlParameter array whose
 * names and SQL types follow its arguments. It then passes that array with a command name to
 * SelectData, which returns a DataTable, or to ExecuteCommand, which returns nothing. The class
 * has no fields, so calls share no state and can be made in any order the caller needs.
 */
#region using

using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Windows.Forms;
using System.Data.OleDb;


#endregion

namespace ALTENIX.BL
{
    /// <summary>
    /// Every member is an instance method with no fields behind it, so one PurchasOrder object can
    /// be reused or created per call without difference.
    /// </summary>
    class PurchasOrder
    {
        /// <summary>
        /// Passes null instead of a parameter array because the command takes no arguments; the
        /// DataTable created first is replaced by whatever SelectData returns.
        /// </summary>
        public DataTable get_PurchasOrder_book()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_PurchasOrder_book", null);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Book number goes as Int and both text values as NVarChar(50); for variable-length types
        /// ADO.NET sends at most Size characters of an input value.
        /// </summary>
        public void create_PurchasOrder_book(int DelyBookNo, string DelyBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            p[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar, 50);
            p[1].Value = DelyBookName;
             p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            dal.ExecuteCommand("create_PurchasOrder_book", p);
            dal.close();
        
        }
        public void update_PurchasOrder_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            p[0].Value = EntBookNo;
            p[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            p[1].Value = EntBookName;
            p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            dal.ExecuteCommand("update_PurchasOrder_book", p);
            dal.close();
        }

        /// <summary>
        /// Fills fifteen parameters in a fixed slot order. Optional text and money fields turn an
        /// empty string into DBNull, while PrdID, Unit, StockBook, Doc, Remarks and Loacalization
        /// are always sent as given.
        /// </summary>
        public void add_PurchasOrder_deteles(string PrdID, string Unit, string Stor,string Qty11,string Qty22,string Price1,string Qty33, string StockBook, string Rak,DateTime AccDate, string PruchNo, string PruchID,string Doc,string Remarks,string Loacalization)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[15];
            p[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            p[0].Value = PrdID;
            p[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            p[1].Value = Unit;
            p[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            // Only string.Empty maps to DBNull; a null Stor is not equal to string.Empty, so it is
            // assigned as is rather than converted.
            if (Stor != string.Empty) p[2].Value = Stor; else p[2].Value = DBNull.Value;
            p[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            // Quantities and price arrive as strings and are assigned to Money parameters, so
            // ADO.NET converts them to decimal when the command runs; a non-empty value such as
            // "2.5" goes as 2.5, while "abc" fails at that point.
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
            // SqlDbType.Date sends only the calendar part of AccDate, so a time of day on the
            // DateTime is not stored through this parameter.
            p[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            p[9].Value = AccDate;
            // PruchNo and PruchID are strings placed in Int parameters, so each must hold an
            // integer such as "17" when the command runs, with no empty-string fallback here.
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
            dal.ExecuteCommand("add_PurchasOrder_deteles", p);
            dal.close();
        }
        /// <summary>
        /// Takes no input and returns the table from the data layer unchanged, leaving callers to
        /// read the ID from its rows.
        /// </summary>
        public DataTable get_last_PurchasOrder_ID()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_PurchasOrder_ID", null);
            dal.close();
            return dt;
        }

        /// <summary>
        /// The parameter array is built before dal.open(); the order does not matter because the
        /// array is only used by SelectData afterwards.
        /// </summary>
        public DataTable get_PurchasOrder_no(int DelyBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_PurchasOrder_no", p);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Writes one header row with nine parameters; note that the array slot order (StartNo at
        /// index 3) differs from the argument order, and the command receives the values by
        /// parameter name.
        /// </summary>
        public void add_PurchasOrder_no(int PruchNo, DateTime PruchDate, string Remarks, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName ,string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[9];
            p[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            p[0].Value = PruchNo;
            p[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            p[1].Value = PruchDate;
            // NChar(200) is a fixed-length type, so SQL Server pads a shorter Remarks value with
            // spaces up to 200 characters.
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            p[2].Value = Remarks;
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
            dal.ExecuteCommand("add_PurchasOrder_no", p);
            dal.close();
        }

        public DataTable chck_PurchasOrder_sort(string book)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            p[0].Value = book;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("chck_PurchasOrder_sort", p);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Builds fourteen parameters; only DelyNamber and AccID fall back to DBNull on an empty
        /// string, and the rest are sent as given.
        /// </summary>
        public void update_PurchasOrder_no(int DelyNo, DateTime DelyDate, string Remarks,string Project , string Doc, int DelyBookNo,string DelyNamber,string stor,string  AccID , string Descount,string Loacalization,string SalerID,string TaxAmount, bool chkTax)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[14];
            p[0] = new SqlParameter("@DelyNo", SqlDbType.Int);
            p[0].Value = DelyNo;
            p[1] = new SqlParameter("@DelyDate", SqlDbType.Date);
            p[1].Value = DelyDate;
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar,200 );
            p[2].Value = Remarks;
            p[3] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[3].Value = Project;
            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;
            p[5] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[5].Value = DelyBookNo;
            p[6] = new SqlParameter("@DelyNamber", SqlDbType.NVarChar, 50);
            // An empty DelyNamber becomes DBNull, so the database receives NULL rather than an
            // empty text value.
            if (DelyNamber!=string.Empty)
             p[6].Value = DelyNamber;
            else
                 p[6].Value = DBNull.Value;
            p[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            p[7].Value = stor;
            p[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // Same empty-to-DBNull rule as DelyNamber, applied to the account ID.
            if (AccID!=string.Empty)
              p[8].Value = AccID;
            else p[8].Value = DBNull.Value;
            // Descount and TaxAmount go to Money parameters with no empty-string check, so callers
            // must pass numeric text such as "0" rather than "".
            p[9] = new SqlParameter("@Descount", SqlDbType.Money);
            p[9].Value = Descount;
            p[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            p[10].Value = Loacalization;
            p[11] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            p[11].Value = SalerID;
            p[12] = new SqlParameter("@TaxAmount", SqlDbType.Money);
            p[12].Value = TaxAmount;
            // chkTax is sent as a Bit, so true becomes 1 and false becomes 0.
            p[13] = new SqlParameter("@chkTax", SqlDbType.Bit);
            p[13].Value = chkTax;
            dal.ExecuteCommand("update_PurchasOrder_no", p);
            dal.close();
        }

        /// <summary>
        /// Sends only the Doc value, so the command identifies what to delete by that document key
        /// alone.
        /// </summary>
        public void delete_PurchasOrder_for_update(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
          dal.ExecuteCommand("delete_PurchasOrder_for_update", p);
        }

        public DataTable get_last_PurchasOrder_deteles(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
             p[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            p[1].Value = Properties.Settings.Default.language;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_PurchasOrder_deteles", p);
            dal.close();
            return dt;
        
        }
        public DataTable get_last_PurchasOrder_no(int DelyBookNo)
 {         DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            p[0].Value = DelyBookNo;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_PurchasOrder_no", p);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Looks up data by account ID as NVarChar(50) text and returns the resulting table without
        /// changes.
        /// </summary>
        public DataTable GetPrjAndOuner(string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[0].Value = AccID;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("GetPrjAndOuner", p);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Like get_PurchasOrder_book, runs a parameterless SelectData call and returns its table
        /// directly.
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

        public DataTable get_project_withName(string Project)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[0].Value = Project;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_project_withName", p);
            dal.close();
            return dt;
        }
        public DataTable GetPrjAndOunerWithPrj(string AccID, string Project)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[0].Value = AccID;
              p[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            p[1].Value = Project;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("GetPrjAndOunerWithPrj", p);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Passes the book and the starting number as two Int parameters to ExecuteCommand, so
        /// neither can be empty or non-numeric.
        /// </summary>
        public void sort_PurchasOrder_no(int book,int startBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@book", SqlDbType.Int);
            p[0].Value = book;
            p[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            p[1].Value = startBookNo;
            dal.ExecuteCommand("sort_PurchasOrder_no", p);
            dal.close();
        }

        /// <summary>
        /// DelyID is a string placed in an Int parameter, so it must parse as an integer such as
        /// "42" when SelectData runs.
        /// </summary>
        public DataTable Search_PurchasOrder_no_byID(string DelyID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@DelyID", SqlDbType.Int);
            p[0].Value = DelyID;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Search_PurchasOrder_no_byID", p);
            dal.close();
            return dt;
        }

        public DataTable Search_Qotation_deteles_byID(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("Search_Qotation_deteles_byID", p);
            dal.close();
            return dt;
        }
        /// <summary>
        /// Sends one Doc parameter to ExecuteCommand under a salesOrder command name.
        /// </summary>
        public void sent_salesOrder_no_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
           dal.ExecuteCommand("sent_salesOrder_no_to_recycle", p);
        }

        /// <summary>
        /// Same single-Doc pattern as the method above, targeting the detail-lines command.
        /// </summary>
        public void sent_salesOrder_deteles_to_recycle(string Doc)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dal.ExecuteCommand("sent_salesOrder_deteles_to_recycle", p);

        }

        /// <summary>
        /// Same single-Doc pattern, under the PurchasOrder header command name.
        /// </summary>
        public void sent_PurchasOrder_no_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dal.ExecuteCommand("sent_PurchasOrder_no_to_recycle", p);
        }

        /// <summary>
        /// Same single-Doc pattern, under the PurchasOrder detail-lines command name.
        /// </summary>
        public void sent_PurchasOrder_deteles_to_recycle(string Doc)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            dal.ExecuteCommand("sent_PurchasOrder_deteles_to_recycle", p);

        }

        /// <summary>
        /// Sends Remarks as NVarChar(100), wider than the 50 used elsewhere, together with the ID
        /// and a Bit flag.
        /// </summary>
        public void postQutaion(string Remarks,string DelyID ,bool Posted)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            p[0].Value = Remarks;
            // DelyID is a string placed in an Int parameter, so it must hold an integer value when
            // ExecuteCommand runs.
            p[1] = new SqlParameter("@DelyID", SqlDbType.Int);
            p[1].Value = DelyID;
            p[2] = new SqlParameter("@Posted", SqlDbType.Bit);
            p[2].Value = Posted;
           dal.ExecuteCommand("postQutaion", p);
        }

     

    }
}
