/*
 * Wraps each database call in one method, and every method works the same way: it creates its own
 * DataAccessLayer, builds an SqlParameter array and calls open. Reads then call SelectData and
 * return the DataTable it produces; writes call ExecuteCommand and return nothing. Each method
 * calls close before it returns. The parameter names, SQL types and sizes must match the named
 * command. No field or instance state is shared between calls, so methods can be called in any
 * order, and any sequencing between related calls is left to the caller. Several writers turn an
 * exact empty string into DBNull so that optional fields reach the database as nulls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
  internal partial class DelyOrder
    {
      /// <summary>
      /// Takes no parameters, so null is passed in place of the parameter array. The table
      /// SelectData builds is returned as it is, after the connection is closed.
      /// </summary>
      public DataTable get_project()
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_project", null);
          db.close();
          return dt;
      }
      public DataTable chck_dely_sort(string book)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
          param[0].Value = book;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("chck_dely_sort", param);
          db.close();
          return dt;
      
      }
  
      /// <summary>
      /// Sends the ID as Int and the project text as NVarChar(50). No result comes back to the
      /// caller.
      /// </summary>
      public void add_cast_prj(int ID,string Project)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[] 
              param = new SqlParameter[2];
          param[0] = new SqlParameter("@ID", SqlDbType.Int);
          param[0].Value = ID;
          param[1] = new SqlParameter("@Project", SqlDbType.NVarChar,50);
          param[1].Value = Project;
          db.ExecuteCommand("add_cast_prj", param);
          db.close();
      }
      public void update_cast_prj(int ID, string Project, bool LocaPrice)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[3];
          param[0] = new SqlParameter("@ID", SqlDbType.Int);
          param[0].Value = ID;
          param[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
          param[1].Value = Project;
          param[2] = new SqlParameter("@LocaPrice", SqlDbType.Bit);
          param[2].Value = LocaPrice;
          db.ExecuteCommand("update_cast_prj", param);
          db.close();
      }
      
      /// <summary>
      /// StartNo is sent as NVarChar(50) text even though DelyBookNo is an Int. The starting number
      /// therefore goes to the database exactly as typed, including any leading zeros.
      /// </summary>
      public void create_dely_book(int DelyBookNo, string DelyBookName, string StartNo)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[3];
          param[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
          param[0].Value = DelyBookNo;
          param[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar,50);
          param[1].Value = DelyBookName;
          param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
          param[2].Value = StartNo;
          db.ExecuteCommand("create_dely_book", param);
          db.close();
      }
      public void update_dely_book(int EntBookNo, string EntBookName, string StartNo)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[3];
          param[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
          param[0].Value = EntBookNo;
          param[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
          param[1].Value = EntBookName;
          param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
          param[2].Value = StartNo;
          db.ExecuteCommand("update_dely_book", param);
          db.close();
      }
      /// <summary>
      /// Takes no parameters; the columns of the returned table come entirely from the command.
      /// </summary>
      public DataTable get_dely_book()
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_dely_book", null);
          db.close();
          return dt;
      }
      /// <summary>
      /// Filters by the book number, sent as Int. The returned table's shape is whatever the
      /// command selects.
      /// </summary>
      public DataTable get_Dely_no(int DelyBookNo)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
          param[0].Value = DelyBookNo;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_Dely_no", param);
          db.close();
          return dt;
      }
      public void add_dely_no(int PruchNo, DateTime PruchDate, string Remarks, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName,string StartNo)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[9];
          param[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
          param[0].Value = PruchNo;
          param[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
          param[1].Value = PruchDate;
          param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
          param[2].Value = Remarks;
          param[3] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
          param[3].Value = StartNo;
          param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[4].Value = Doc;
          param[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
          param[5].Value = PruchBookNo;
          param[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
          param[6].Value = Inrecyle;
          param[7] = new SqlParameter("@PruchID", SqlDbType.Int);
          param[7].Value = PruchID;
          param[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
          param[8].Value = BookName;
          db.ExecuteCommand("add_dely_no", param);
          db.close();
      }
      /// <summary>
      /// Sends DelyNamber as Int. update_dely_no sends a parameter of the same name as NVarChar(50)
      /// text and maps an empty string to DBNull.
      /// </summary>
      public void add_prj_dely_no(string Doc, string Project, int DelyNamber, string AccID, string AccName)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[5];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          param[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
          param[1].Value = Project;
          param[2] = new SqlParameter("@DelyNamber", SqlDbType.Int);
          param[2].Value = DelyNamber;
          param[3] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[3].Value = AccID;
          param[4] = new SqlParameter("@AccName", SqlDbType.NVarChar, 50);
          param[4].Value = AccName;
          db.ExecuteCommand("add_prj_dely_no", param);
          db.close();
      
      }
      /// <summary>
      /// Takes no parameters, so null is passed to SelectData as the parameter array.
      /// </summary>
      public DataTable get_last_dely_ID()
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_last_dely_ID", null);
          db.close();
          return dt;
      }
      /// <summary>
      /// Sets Cursor.Current to the WinForms wait cursor before the query is built and run.
      /// </summary>
      public DataTable get_last_dely_no(int DelyBookNo)
      {
          Cursor.Current = Cursors.WaitCursor;
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
          param[0].Value = DelyBookNo;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_last_dely_no", param);
          db.close();
          return dt;
      }
      /// <summary>
      /// Takes every value as a string, numeric ones included. Conversion to Money, Int or Bit
      /// happens in SqlClient when ExecuteCommand runs, not here. Stor, the three quantities,
      /// Price1 and Rak are the optional fields: an empty string for any of them is sent as DBNull.
      /// </summary>
      public void add_dely_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Price1, string Qty33, string StockBook,
         string Rak, DateTime AccDate, string PruchNo, string PruchID, string Doc, string Remarks, string Deteles,
         string Invoiced, string Loacalization)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[17];
          param[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
          param[0].Value = PrdID;
          param[1] = new SqlParameter("@Unit", SqlDbType.NVarChar,50);
          param[1].Value = Unit;
          param[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
          // Only an exact empty string becomes DBNull. A null string is not equal to string.Empty,
          // so it is assigned as the value unchanged, and whitespace such as " " is sent as text.
          if (Stor != string.Empty)
              param[2].Value = Stor;
          else
              param[2].Value = DBNull.Value;
          // The quantity text goes into a Money parameter, which has four decimal places. The text
          // "2.5" reaches the database as 2.5000, and "" becomes DBNull here. Text that cannot be
          // read as a number fails when the command executes, not in this method.
          param[3] = new SqlParameter("@Qty11", SqlDbType.Money);
          if (Qty11 != string.Empty)
              param[3].Value = Qty11;
          else
              param[3].Value = DBNull.Value;
          param[4] = new SqlParameter("@Qty22", SqlDbType.Money);
          if (Qty22 != string.Empty)
              param[4].Value = Qty22;
          else
              param[4].Value = DBNull.Value;
          // Slot 5 holds Qty33 and slot 6 holds Price1, the reverse of their order in the argument
          // list. Each value still stays with its own @name.
          param[5] = new SqlParameter("@Qty33", SqlDbType.Money);
          if (Qty33 != string.Empty)
              param[5].Value = Qty33;
          else
              param[5].Value = DBNull.Value;
          param[6] = new SqlParameter("@Price1", SqlDbType.Money);
          if (Price1 != string.Empty)
              param[6].Value = Price1;
          else
              param[6].Value = DBNull.Value;
          // StockBook has no empty check, so an empty string is sent as empty text rather than as
          // NULL.
          param[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar,50);
          param[7].Value = StockBook;
          param[8] = new SqlParameter("@Rak", SqlDbType.NVarChar,50);
          if (Rak != string.Empty)
              param[8].Value = Rak;
          else
              param[8].Value = DBNull.Value;
          param[9] = new SqlParameter("@AccDate", SqlDbType.Date);
          param[9].Value = AccDate;
          // PruchNo and PruchID arrive as strings but are typed Int. They must be whole-number
          // text such as "15" to convert when the command runs.
          param[10] = new SqlParameter("@PruchNo", SqlDbType.Int);
          param[10].Value = PruchNo;
          param[11] = new SqlParameter("@PruchID", SqlDbType.Int);
          param[11].Value = PruchID;
          param[12] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[12].Value = Doc;
          param[13] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
          param[13].Value = Remarks;
          param[14] = new SqlParameter("@Deteles", SqlDbType.NVarChar,50);
          param[14].Value = Deteles;
          // Invoiced is a string sent as Bit, so it must convert to a boolean, for example "True"
          // or "False".
          param[15] = new SqlParameter("@Invoiced", SqlDbType.Bit);
          param[15].Value = Invoiced;
          param[16] = new SqlParameter("@Loacalization", SqlDbType.NVarChar,50);
          param[16].Value = Loacalization;
          db.ExecuteCommand("add_dely_deteles", param);
          db.close();
      }
      /// <summary>
      /// Sends every value as given, with no empty-to-DBNull mapping. DelyNo arrives as a double
      /// but is typed Int. QtyOut, QtyOut1 and UnitPrice are doubles sent as Money, a fixed
      /// four-decimal type.
      /// </summary>
      public void updat_dely_fromBazar(string ProductCode, double QtyOut, double UnitPrice, double DelyNo, DateTime DelyDate, int DelyID, string Inrecyle, string Doc,
          string AccID, double QtyOut1, string stor, string Unit, string number)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[13];
          param[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar,50);
          param[0].Value = ProductCode;
          param[1] = new SqlParameter("@QtyOut", SqlDbType.Money);
          param[1].Value = QtyOut;
          param[2] = new SqlParameter("@UnitPrice", SqlDbType.Money);
          param[2].Value = UnitPrice;
          param[3] = new SqlParameter("@DelyNo", SqlDbType.Int);
          param[3].Value = DelyNo;
          param[4] = new SqlParameter("@DelyDate", SqlDbType.Date);
          param[4].Value = DelyDate;
          param[5] = new SqlParameter("@DelyID", SqlDbType.Int);
          param[5].Value = DelyID;
          param[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar,50);
          param[6].Value = Inrecyle;
          param[7] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[7].Value = Doc;
          param[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[8].Value = AccID;
          param[9] = new SqlParameter("@QtyOut1", SqlDbType.Money);
          param[9].Value = QtyOut1;
          param[10] = new SqlParameter("@Stor",SqlDbType.NVarChar,50);
          param[10].Value = stor;
          param[11] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
          param[11].Value = Unit;
          param[12] = new SqlParameter("@number", SqlDbType.NVarChar, 50);
          param[12].Value = number;
          db.ExecuteCommand("updat_dely_fromBazar", param);
          db.close();
      
      }
      /// <summary>
      /// Sends only the Doc key; which rows are removed for that Doc is decided by the command.
      /// </summary>
      public void delete_dely_for_update(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
          param[0].Value = Doc;
         
          db.ExecuteCommand("delete_dely_for_update", param);
          db.close();
      }
      /// <summary>
      /// Columns[12] picks the thirteenth column by position, so reordering the command's result
      /// columns changes which column gets the default. A DefaultValue applies only to rows added
      /// to this DataTable afterwards, not to the rows already loaded.
      /// </summary>
      public DataTable get_last_dely_deteles(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_last_dely_deteles", param);
          // A line added on the form is not invoiced (save reads the box as true or false; Mono gives an empty box no text).
          dt.Columns[12].DefaultValue = false;
          db.close();
          return dt;
      }
      public DataTable check_dely_no_to_Add(string Doc)
      {


          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
          param[0].Value = Doc;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("check_dely_no_to_Add", param);
          db.close();
          return dt;
      }
      /// <summary>
      /// Sends thirteen parameters. DelyNamber, AccID and SalesOrderID map an empty string to
      /// DBNull; Descount, stor and the rest are sent as given. SalesOrderID is text typed Int and
      /// Descount is text typed Money, so any non-empty value must be numeric text, such as "3" or
      /// "12.75".
      /// </summary>
      public void update_dely_no(int DelyNo, DateTime DelyDate, string Remarks, string Project,string Doc, int DelyBookNo, string DelyNamber, string stor, string AccID, string Descount, 
          string Loacalization, string SalerID, string SalesOrderID)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[13];
          param[0] = new SqlParameter("@DelyNo", SqlDbType.Int);
          param[0].Value = DelyNo;
          param[1] = new SqlParameter("@DelyDate", SqlDbType.Date);
          param[1].Value = DelyDate;
          param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
          param[2].Value = Remarks;
          param[3] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
          param[3].Value = Project;
          param[4] = new SqlParameter("@Doc",SqlDbType.NVarChar,50);
          param[4].Value = Doc;
          param[5] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
          param[5].Value = DelyBookNo;
          param[6] = new SqlParameter("@DelyNamber",SqlDbType.NVarChar,50);
          if (DelyNamber != string.Empty)
              param[6].Value = DelyNamber;
          else
              param[6].Value = DBNull.Value;
          param[7] = new SqlParameter("@Stor",SqlDbType.NVarChar,50);
          param[7].Value = stor;
          param[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          if (AccID != string.Empty)
              param[8].Value = AccID;
          else
              param[8].Value = DBNull.Value;
          param[9] = new SqlParameter("@Descount", SqlDbType.Money);
          param[9].Value = Descount;
          param[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar,50);
          param[10].Value = Loacalization;
          param[11] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
          param[11].Value = SalerID;
          param[12] = new SqlParameter("@SalesOrderID", SqlDbType.Int);
          if (SalesOrderID != string.Empty)
              param[12].Value = SalesOrderID;
          else
              param[12].Value = DBNull.Value;
          db.ExecuteCommand("update_dely_no", param);
          db.close();

      }
      public void add_dely_deteles_to_acc_entrace(string Doc, DateTime AccDate, string post, int DelyNo,
          int DelyID, string InRecycle)
      {

          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[6];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          param[1] = new SqlParameter("@AccDate", SqlDbType.Date);
          param[1].Value = AccDate;
          param[2] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
          param[2].Value = post;
          param[3] = new SqlParameter("@DelyNo", SqlDbType.Int);
          param[3].Value = DelyNo;
          param[4] = new SqlParameter("@DelyID", SqlDbType.Int);
          param[4].Value = DelyID;
          param[5] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
          param[5].Value = InRecycle;
          db.ExecuteCommand("add_dely_deteles_to_acc_entrace", param);
          db.close();
      }
      public void sent_ent_detles_to_recycle(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          db.ExecuteCommand("sent_ent_detles_to_recycle", param);      
          db.close();
      }
      public void sent_dely_no_to_recycle(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          db.ExecuteCommand("sent_dely_no_to_recycle", param);
          db.close();
      }
      /// <summary>
      /// Passes the Doc key alone; the command decides what happens to the matching detail rows.
      /// </summary>
      public void sent_dely_deteles_to_recycle(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          db.ExecuteCommand("sent_dely_deteles_to_recycle", param);
          db.close();
      }
      /// <summary>
      /// Puts the byte array in an Image parameter, the legacy SQL Server binary type, so the whole
      /// attachment goes in one value.
      /// </summary>
      public void add_attach_to_dely(string Doc, byte[] Attach)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[2];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          param[0].Value = Doc;
          param[1] = new SqlParameter("@Attach", SqlDbType.Image);
          param[1].Value = Attach;
          db.ExecuteCommand("add_attach_to_dely", param);
          db.close();
      }
      public DataTable get_dely_attach(string Doc)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
          param[0].Value = Doc;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_dely_attach", param);
          db.close();
          return dt;
      }
      public void sort_dell_no(int book,int startBookNo)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[2];
          param[0] = new SqlParameter("@book", SqlDbType.Int);
          param[0].Value = book;
          param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
          param[1].Value = startBookNo;
          db.ExecuteCommand("sort_dell_no", param);
          db.close();
      }
      /// <summary>
      /// Pairs the Doc key with a Bit flag, so Checked is sent as 1 or 0.
      /// </summary>
      public void dely_out_checked(string Doc, bool Checked)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[2];
          param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
          param[0].Value = Doc;
          param[1] = new SqlParameter("@Checked", SqlDbType.Bit);
          param[1].Value = Checked;
          db.ExecuteCommand("dely_out_checked", param);
          db.close();
      }
      /// <summary>
      /// Reads by AccID, sent as NVarChar(50); the returned columns are set by the command.
      /// </summary>
      public DataTable GetPrjAndOuner(string AccID)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[0].Value = AccID;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("GetPrjAndOuner", param);
          db.close();
          return dt;
      }
      public DataTable get_project_withName(string Project)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
          param[0].Value = Project;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("get_project_withName", param);
          db.close();
          return dt;
      }
      public DataTable GetPrjAndOunerWithPrj(string AccID, string Project)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[0].Value = AccID;
          param[1] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
          param[1].Value = Project;
          db.open();
          DataTable dt = new DataTable();
          dt = db.SelectData("GetPrjAndOunerWithPrj", param);
          db.close();
          return dt;
      }

      /// <summary>
      /// QtyDele is text typed Money and DelyID is text typed Int, with no empty-to-DBNull mapping,
      /// so both must be numeric text. IsEdit travels as a Bit.
      /// </summary>
      public void SalesOrderQtyDel(string QtyDele, string DelyID, bool IsEdit)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[3];
          param[0] = new SqlParameter("@QtyDele", SqlDbType.Money);
          param[0].Value = QtyDele;
          param[1] = new SqlParameter("@DelyID", SqlDbType.Int);
          param[1].Value = DelyID;
          param[2] = new SqlParameter("@IsEdit", SqlDbType.Bit);
          param[2].Value = IsEdit;
          db.ExecuteCommand("SalesOrderQtyDel", param);
          db.close();
      }
      public void Insert_Dely_no(int book, int startBookNo, string startOP)
      {
          ALTENIX.DAL.DataAccessLayer db = new ALTENIX.DAL.DataAccessLayer();
          db.open();
          SqlParameter[]
              param = new SqlParameter[3];
          param[0] = new SqlParameter("@book", SqlDbType.Int);
          param[0].Value = book;
          param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
          param[1].Value = startBookNo;
          param[2] = new SqlParameter("@startOP", SqlDbType.Int);
          // Although startOP is text, @startOP is typed Int. An empty string becomes DBNull;
          // anything else must be whole-number text such as "100".
          if (startOP != string.Empty)
              param[2].Value = startOP;
          else
              param[2].Value = DBNull.Value;
          db.ExecuteCommand("Insert_Dely_no", param);
          db.close();
      }
      
      

    }
}
