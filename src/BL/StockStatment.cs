/*
 * Wraps a set of named database commands for stock and sales reports and their saved options,
 * turning each method's arguments into a SqlParameter array. Every method creates its own
 * DataAccessLayer, passes a command name and the array to SelectData or ExecuteCommand, closes it,
 * and returns the DataTable or nothing. Most text filters follow one rule: an empty string becomes
 * DBNull and any other value, null included, goes through as given. Whether date filters are sent
 * depends on checkboxes read from static instances of forms under ALTENIX.PL, so the matching form
 * instance must exist before a report method runs. The co field is read only by the two year-end
 * methods.
 */
using System;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.DAL;
using ALTENIX.BL;

namespace ALTENIX.BL
{
  /// <summary>
  /// Groups the report and option calls for the stock statements. Apart from co it keeps no fields,
  /// so one instance can serve any number of calls in any order. Each call builds, uses and closes
  /// its own DataAccessLayer.
  /// </summary>
  internal class StockStatment
    {
      /// <summary>
      /// Read only by insert_qty_in_inventory_for_balance_sheet and
      /// insert_qty_in_inventory_for_New_year. They use it for a fallback date: the third column
      /// (index 2) of the first row that get_co_name() returns.
      /// </summary>
      Gen co = new Gen();
      #region get_dely_project list
       /// <summary>
       /// Runs get_dely_project with a null parameter array and returns the rows SelectData gives
       /// back. Nothing on this side filters, sorts or checks the result.
       /// </summary>
       public DataTable get_dely_project()
      {
          DataAccessLayer dl = new DataAccessLayer();
          dl.open();
          // This empty table is thrown away when the next line assigns SelectData's result. The
          // same two-step pattern recurs in every method below, and only the returned table
          // matters.
          DataTable dt = new DataTable();
          dt = dl.SelectData("get_dely_project", null);
          dl.close();
          return dt;
      }
       #endregion
       #region insert_dely_out_jard
       /// <summary>
       /// Returns the rows of DellyOutJard for up to 25 filter values. These are fifteen text
       /// filters, a date range, five Tab names and five Tab flags. Text filters left empty reach
       /// the command as DBNull rather than as empty strings. The date range is sent or withheld
       /// according to a checkbox on frmDelyyOutJard, not according to the date arguments
       /// themselves.
       /// </summary>
       public DataTable DellyOutJard(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd,string SalerID,string Tab1Name1 ,string Tab1Name2 ,string Tab1Name3,
          string Tab1Name4 ,string Tab1Name5,bool Tab1Sel,bool Tab2Sel,bool Tab3Sel ,bool Tab4Sel ,bool Tab5Sel)
       {
           DataAccessLayer dl = new DataAccessLayer();
           // Each slot is filled by a fixed index, from 0 to 24, so the length must match the
           // highest index plus one. Adding a filter means enlarging the array and taking index
           // 25. Removing one means renumbering every later slot.
           SqlParameter[] pr = new SqlParameter[25];
           pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
           // Only the empty string is tested. BookNo = "" sends DBNull and BookNo = "B-3" sends
           // "B-3". A null BookNo passes the test and is assigned as null, not DBNull.
           if (BookNo != string.Empty) pr[0].Value = BookNo;
           else pr[0].Value = DBNull.Value;

           pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
           // The range is read from chkDate on the static get_all_dely instance of
           // frmDelyyOutJard. When it is unchecked, DBNull is sent whatever date1 holds. This
           // business method therefore only works while that form instance is set.
           if (ALTENIX.PL.StockStatment.frmDelyyOutJard.get_all_dely.chkDate.Checked) pr[1].Value = date1;
           else pr[1].Value = DBNull.Value;

           pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
           // Uses the same checkbox as @date1, so the two ends of the range are always sent
           // together or both as DBNull, never one without the other.
           if (ALTENIX.PL.StockStatment.frmDelyyOutJard.get_all_dely.chkDate.Checked) pr[2].Value = date2;
           else pr[2].Value = DBNull.Value;

           // The deteles text filter is present here but absent from DellyIn_jard, which has no
           // slot for it.
           pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
           if (deteles != string.Empty) pr[3].Value = deteles;
           else pr[3].Value = DBNull.Value;

           pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
           if (month != string.Empty) pr[4].Value = month;
           else pr[4].Value = DBNull.Value;

           pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           if (no1 != string.Empty) pr[5].Value = no1;
           else pr[5].Value = DBNull.Value;

           pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           if (no2 != string.Empty) pr[6].Value = no2;
           else pr[6].Value = DBNull.Value;

           // The argument is called Accid and the parameter @Accid. DellyIn_jard has no @Accid and
           // sends @CostID at its own slot 6 instead.
           pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
           if (Accid != string.Empty) pr[7].Value = Accid;
           else pr[7].Value = DBNull.Value;


           pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           if (Doc != string.Empty) pr[8].Value = Doc;
           else pr[8].Value = DBNull.Value;

           pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
           if (Sno1 != string.Empty) pr[9].Value = Sno1;
           else pr[9].Value = DBNull.Value;

           pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
           if (Sno2 != string.Empty) pr[10].Value = Sno2;
           else pr[10].Value = DBNull.Value;

           // Amount arrives as text but is bound as Money, so a non-empty value must be numeric
           // text such as "150.25". The conversion happens when the command runs, so bad text
           // fails there rather than on this line. An empty string avoids conversion by sending
           // DBNull.
           pr[11] = new SqlParameter("@Amount", SqlDbType.Money);
           if (Amount != string.Empty) pr[11].Value = Amount;
           else pr[11].Value = DBNull.Value;

           pr[12] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
           if (Prj != string.Empty) pr[12].Value = Prj;
           else pr[12].Value = DBNull.Value;

           // The argument is the lower-case prd while the parameter is @Prd. The same pairing
           // appears in DellyIn_jard.
           pr[13] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
           if (prd != string.Empty) pr[13].Value = prd;
           else pr[13].Value = DBNull.Value;

           // SalerID exists only in this method of the two delivery queries. It follows the same
           // empty-to-DBNull rule.
           pr[14] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
           if (SalerID != string.Empty) pr[14].Value = SalerID;
           else pr[14].Value = DBNull.Value;

           // The five Tab names (slots 15 to 19) and the five Tab flags (slots 20 to 24) form one
           // block that recurs in most report methods below. The names follow the empty-to-DBNull
           // rule, and the flags are always sent.
           pr[15] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar,50);
           if (Tab1Name1 != string.Empty) pr[15].Value = Tab1Name1;
           else pr[15].Value = DBNull.Value;

           pr[16] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
           if (Tab1Name2 != string.Empty) pr[16].Value = Tab1Name2;
           else pr[16].Value = DBNull.Value;

           pr[17] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
           if (Tab1Name3 != string.Empty) pr[17].Value = Tab1Name3;
           else pr[17].Value = DBNull.Value;

           pr[18] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
           if (Tab1Name4 != string.Empty) pr[18].Value = Tab1Name4;
           else pr[18].Value = DBNull.Value;

           pr[19] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
           if (Tab1Name5 != string.Empty) pr[19].Value = Tab1Name5;
           else pr[19].Value = DBNull.Value;

           // Booleans need no empty test. false is sent as bit 0 and true as bit 1, so every Tab
           // flag reaches the command with a definite value.
           pr[20] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
           pr[20].Value = Tab1Sel;

           pr[21] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
           pr[21].Value = Tab2Sel;

           pr[22] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
           pr[22].Value = Tab3Sel;

           pr[23] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
           pr[23].Value = Tab4Sel;

           pr[24] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
           pr[24].Value = Tab5Sel;

           DataTable dt = new DataTable();
           // The rows come straight from DellyOutJard. The caller receives exactly what the
           // command selected with these 25 values.
           dt = dl.SelectData("DellyOutJard", pr);
           dl.close();
           return dt;
       }
       #endregion
       #region insert_dely_in_jard
       public DataTable DellyIn_jard(string BookNo, DateTime date1, DateTime date2, string month, string no1, string no2, string CostID, string Doc, string Prj, string Sno1, string Sno2, string prd, string Tab1Name1, string Tab1Name2, string Tab1Name3,
           string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
       {
           DataAccessLayer dl = new DataAccessLayer();
           // Indices differ from DellyOutJard: @month is slot 3 here against 4 there, and @Tab1Sel
           // is 17 against 20. A line copied between the two methods needs its index corrected, or
           // it overwrites another slot and leaves one null.
           SqlParameter[] pr = new SqlParameter[22];
           pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
           if (BookNo != string.Empty) pr[0].Value = BookNo;
           else pr[0].Value = DBNull.Value;

           pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
           // The date switch here is chkDate on frmDelyInJard.get_all_dely, a different form from
           // DellyOutJard's. Each delivery query follows its own screen's checkbox.
           if (ALTENIX.PL.StockStatment.frmDelyInJard.get_all_dely.chkDate.Checked) pr[1].Value = date1;
           else pr[1].Value = DBNull.Value;

           pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
           if (ALTENIX.PL.StockStatment.frmDelyInJard.get_all_dely.chkDate.Checked) pr[2].Value = date2;
           else pr[2].Value = DBNull.Value;

           pr[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
           if (month != string.Empty) pr[3].Value = month;
           else pr[3].Value = DBNull.Value;

           pr[4] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           if (no1 != string.Empty) pr[4].Value = no1;
           else pr[4].Value = DBNull.Value;

           pr[5] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           if (no2 != string.Empty) pr[5].Value = no2;
           else pr[5].Value = DBNull.Value;

           // Here @CostID carries the caller's text, or DBNull when empty. In the report methods
           // further down, a parameter with the same name carries only a "1" or "0" flag.
           pr[6] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
           if (CostID != string.Empty) pr[6].Value = CostID;
           else pr[6].Value = DBNull.Value;


           pr[7] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           if (Doc != string.Empty) pr[7].Value = Doc;
           else pr[7].Value = DBNull.Value;

           pr[8] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
           if (Sno1 != string.Empty) pr[8].Value = Sno1;
           else pr[8].Value = DBNull.Value;

           pr[9] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
           if (Sno2 != string.Empty) pr[9].Value = Sno2;
           else pr[9].Value = DBNull.Value;

           pr[10] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
           if (Prj != string.Empty) pr[10].Value = Prj;
           else pr[10].Value = DBNull.Value;

           pr[11] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
           if (prd != string.Empty) pr[11].Value = prd;
           else pr[11].Value = DBNull.Value;



           pr[12] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
           if (Tab1Name1 != string.Empty) pr[12].Value = Tab1Name1;
           else pr[12].Value = DBNull.Value;

           pr[13] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
           if (Tab1Name2 != string.Empty) pr[13].Value = Tab1Name2;
           else pr[13].Value = DBNull.Value;

           pr[14] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
           if (Tab1Name3 != string.Empty) pr[14].Value = Tab1Name3;
           else pr[14].Value = DBNull.Value;

           pr[15] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
           if (Tab1Name4 != string.Empty) pr[15].Value = Tab1Name4;
           else pr[15].Value = DBNull.Value;

           pr[16] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
           if (Tab1Name5 != string.Empty) pr[16].Value = Tab1Name5;
           else pr[16].Value = DBNull.Value;

           pr[17] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
           pr[17].Value = Tab1Sel;

           pr[18] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
           pr[18].Value = Tab2Sel;

           pr[19] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
           pr[19].Value = Tab3Sel;

           pr[20] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
           pr[20].Value = Tab4Sel;

           pr[21] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
           pr[21].Value = Tab5Sel;

           DataTable dt = new DataTable();
           // Returns the DellyIn_jard rows unchanged. Like DellyOutJard, it sends every slot on
           // every call, including DBNull ones.
           dt = dl.SelectData("DellyIn_jard", pr);
           dl.close();
           return dt;
       }
       #endregion
       #region cast_report_gen
           /// <summary>
           /// Parameterless read of cast_report_gen. A null parameter array is passed, so the
           /// command runs with no inputs from this side.
           /// </summary>
           public DataTable cast_report_gen()
      {
          DataAccessLayer dl = new DataAccessLayer();
          dl.open();
          DataTable dt = new DataTable();
          dt = dl.SelectData("cast_report_gen", null);
          dl.close();
          return dt;
      }
           #endregion

           #region  item_history_option
           /// <summary>
           /// Returns the rows of get_item_history_option with no filter. Any option values the
           /// caller needs are read from the returned table's columns.
           /// </summary>
           public DataTable get_item_history_option()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_item_history_option", null);
               dl.close();
               return dt;

           }
           #endregion

           #region WareHouseListingOptions

           /// <summary>
           /// Parameterless read of get_WareHouseListingOptions. It opens, selects and closes in
           /// one call, like the other getters.
           /// </summary>
           public DataTable get_WareHouseListingOptions()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_WareHouseListingOptions", null);
               dl.close();
               return dt;

           }

           #endregion

           #region CustomerListItemOption

           /// <summary>
           /// Returns get_CustomerListItemOption_option with a null parameter array. No state from
           /// this class or from any form affects the call.
           /// </summary>
           public DataTable get_CustomerListItemOption_option()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_CustomerListItemOption_option", null);
               dl.close();
               return dt;

           }

           #endregion 
           #region sup_report_gen

           /// <summary>
           /// Parameterless read of sup_report_gen. The table returned is whatever SelectData
           /// produced for that command name.
           /// </summary>
           public DataTable sup_report_gen()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("sup_report_gen", null);
               dl.close();
               return dt;

           }
           #endregion
           #region stock_action_gen
         /// <summary>
         /// Parameterless read of stock_action_gen. Nothing is checked, so an empty result reaches
         /// the caller as a table with no rows.
         /// </summary>
         public DataTable stock_action_gen()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("stock_action_gen", null);
               dl.close();
               return dt;

           }
           #endregion


          /// <summary>
          /// Unlike most filters in this class, prj skips the empty test. An empty search text
          /// reaches get_dely_project_search as an empty string, not DBNull, and a null prj is
          /// assigned as null.
          /// </summary>
          public DataTable get_dely_project_search( string prj)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
               pr[0].Value = prj;
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_dely_project_search", pr);
               dl.close();
               return dt;

           }
    
          
           #region dely_analays_gen
           /// <summary>
           /// Parameterless read of dely_analays_gen, using the same open, select and close
           /// sequence as the other getters.
           /// </summary>
           public DataTable dely_analays_gen()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("dely_analays_gen", null);
               dl.close();
               return dt;

           }

           #endregion  
           #region Inventory_Balance
           public DataTable insert_qty_in_inventory(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string  prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1,string Tel,string OpMin,string OpMax , string Stor , string Rak)
           {
               DataAccessLayer dl = new DataAccessLayer();
               // The slot order does not follow the argument order. Stor and Rak are the last
               // arguments but fill slots 7 and 8, and OpMax (19) comes before OpMin (20). Slots 0
               // to 20 here match slots 0 to 20 of the wider report methods below.
               SqlParameter[] pr = new SqlParameter[21];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               // These date parameters are SqlDbType.Date, so only the calendar date of date1 and
               // date2 is sent and any time of day is dropped. The delivery methods above use
               // DateTime and keep it.
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // chkSp on frmInventoryBalance.get_statment.search decides whether the range is
               // sent. Unchecked, both slots carry DBNull even though date1 and date2 are always
               // supplied by the caller.
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;
               
               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;
               
               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // @CostID never carries an identifier here. It gets the literal "1" when
               // chkSelectedCost is checked and "0" otherwise, and it is never DBNull, so the
               // command always sees one of those two values.
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // @date is a third, single date governed by chkDate, separate from the chkSp range.
               // For example, with chkSp checked and chkDate unchecked, date1 and date2 are sent
               // and @date goes as DBNull.
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               // Debit and Credit are sent as text of up to 50 characters, not as numbers, so no
               // numeric conversion happens on this side. Each becomes DBNull only when it is
               // exactly the empty string.
               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               // OpMax and OpMin are assigned without the empty test. An empty string reaches the
               // command as an empty string, not DBNull, so the caller decides what text stands
               // for "no bound".
               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;
              

               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;
               
               
               // The connection is opened only after all 21 slots are set. Building the parameters
               // touches the form checkboxes but not the database.
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("insert_qty_in_inventory", pr);
               dl.close();
               return dt;
           }

           #endregion

           #region get_prd
           /// <summary>
           /// Parameterless read of get_prd, following the same open, select and close sequence as
           /// the other getters.
           /// </summary>
           public DataTable get_prd()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_prd", null);
               dl.close();
               return dt;
           }
           #endregion
           #region get_qtOut_inventory
           /// <summary>
           /// Sends one value, prd, as text of up to 50 characters, with no empty test. The
           /// returned table is whatever get_qtOut_inventory selects for that value.
           /// </summary>
           public DataTable get_qtOut_inventory(string prd)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
               pr[0].Value = prd;
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_qtOut_inventory", pr);
               dl.close();
               return dt;
           }
           #endregion
           #region cal_inventory_FIFO
           public void cal_inventory_FIFO(string prd, string Out,string Out1)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[5];
               pr[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
               pr[0].Value = prd;

               // Out is text bound to Money, so it must be numeric text such as "12.5". An empty
               // or non-numeric string fails when the command runs, because this method has no
               // DBNull fallback.
               pr[1] = new SqlParameter("@Out", SqlDbType.Money);
               pr[1].Value = Out;

               pr[2] = new SqlParameter("@Out1", SqlDbType.Money);
               // Receives Out, the same value as @Out, rather than the Out1 argument.
               pr[2].Value = Out;
               
               pr[3] = new SqlParameter("@Out2", SqlDbType.Money);
               // From here the Out1 argument is used, for both @Out2 and @Out3.
               pr[3].Value = Out1;

               pr[4] = new SqlParameter("@Out3", SqlDbType.Money);
               pr[4].Value = Out1;

               dl.ExecuteCommand("cal_inventory_FIFO", pr);
               dl.close();
           }
           #endregion

           #region  Update_Item_history_option

           /// <summary>
           /// Writes nine option values with ExecuteCommand. Eight are bits and rdb is text of up
           /// to 50 characters. rdb has no empty test, so an empty selection is stored as an empty
           /// string by whatever the command does with it.
           /// </summary>
           public void  Update_Item_history_option(bool chkUnit1,bool chkUnit2,bool chkUnit3,bool chkStor,bool chkSno,string rdb ,bool ExpiryDate , bool PartNum , bool chkExPrvBalance)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[9];
               pr[0] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
               pr[0].Value = chkUnit1;
               pr[1] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
               pr[1].Value = chkUnit2;
               pr[2] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
               pr[2].Value = chkUnit3;
               pr[3] = new SqlParameter("@chkStor", SqlDbType.Bit);
               pr[3].Value = chkStor;
               pr[4] = new SqlParameter("@chkSno", SqlDbType.Bit);
               pr[4].Value = chkSno;

               // rdb is the only text value among the nine. Every other argument here is a bool
               // and is always sent as bit 0 or 1.
               pr[5] = new SqlParameter("@rdb", SqlDbType.NVarChar, 50);
               pr[5].Value = rdb;

               pr[6] = new SqlParameter("@ExpiryDate", SqlDbType.Bit);
               pr[6].Value = ExpiryDate;

               pr[7] = new SqlParameter("@PartNum", SqlDbType.Bit);
               pr[7].Value = PartNum;

               pr[8] = new SqlParameter("@chkExPrvBalance", SqlDbType.Bit);
               pr[8].Value = chkExPrvBalance;

               dl.ExecuteCommand("Update_Item_history_option", pr);
               dl.close();

           }

           #endregion
           #region  Update_WareHous_history_option

           /// <summary>
           /// Writes six option values to Update_WareHous_history_option. They are the same first
           /// six as Update_Item_history_option, without ExpiryDate, PartNum and chkExPrvBalance.
           /// All values pass unchanged.
           /// </summary>
           public void Update_WareHous_history_option(bool chkUnit1, bool chkUnit2, bool chkUnit3, bool chkStor, bool chkSno,string rdb )
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[6];
               pr[0] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
               pr[0].Value = chkUnit1;
               pr[1] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
               pr[1].Value = chkUnit2;
               pr[2] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
               pr[2].Value = chkUnit3;
               pr[3] = new SqlParameter("@chkStor", SqlDbType.Bit);
               pr[3].Value = chkStor;
               pr[4] = new SqlParameter("@chkSno", SqlDbType.Bit);
               pr[4].Value = chkSno;

               pr[5] = new SqlParameter("@rdb", SqlDbType.NVarChar, 50);
               pr[5].Value = rdb;


               dl.ExecuteCommand("Update_WareHous_history_option", pr);
               dl.close();

           }

           #endregion


           #region  Update_WareHouseListingOptions

           /// <summary>
           /// Writes six values to Update_WareHouseListingOptions. Next to the three unit flags it
           /// sends CBalance, Rdb and chkBegestUnit. Rdb sits in slot 4, between two bits, and is
           /// sent without an empty test.
           /// </summary>
           public void Update_WareHouseListingOptions(bool chkUnit1, bool chkUnit2, bool chkUnit3, bool CBalance, string Rdb ,bool chkBegestUnit)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[6];
               pr[0] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
               pr[0].Value = chkUnit1;
               pr[1] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
               pr[1].Value = chkUnit2;
               pr[2] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
               pr[2].Value = chkUnit3;
               pr[3] = new SqlParameter("@CBalance", SqlDbType.Bit);
               pr[3].Value = CBalance;
               // The text parameter here is spelled @Rdb with a capital R, unlike @rdb in the two
               // history-option methods.
               pr[4] = new SqlParameter("@Rdb", SqlDbType.NVarChar,50);
               pr[4].Value = Rdb;
               pr[5] = new SqlParameter("@chkBegestUnit", SqlDbType.Bit);
               pr[5].Value = chkBegestUnit;
               dl.ExecuteCommand("Update_WareHouseListingOptions", pr);
               dl.close();

           }
           #endregion



           #region Update_CustomerListItemOption

           /// <summary>
           /// Writes four bit values to Update_CustomerListItemOption. Each bool is sent as it
           /// arrives, so the call never sends DBNull.
           /// </summary>
           public void Update_CustomerListItemOption(bool chkUnit1, bool chkUnit2, bool chkUnit3, bool chkStor)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[4];
               pr[0] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
               pr[0].Value = chkUnit1;
               pr[1] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
               pr[1].Value = chkUnit2;
               pr[2] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
               pr[2].Value = chkUnit3;
               pr[3] = new SqlParameter("@chkStor", SqlDbType.Bit);
               pr[3].Value = chkStor;
               dl.ExecuteCommand("Update_CustomerListItemOption", pr);
               dl.close();

           }

           #endregion


           #region cal_inventory_LIFO
           public void cal_inventory_LIFO(string prd, string Out, string Out1)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[5];
               pr[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
               pr[0].Value = prd;

               pr[1] = new SqlParameter("@Out", SqlDbType.Money);
               pr[1].Value = Out;

               pr[2] = new SqlParameter("@Out1", SqlDbType.Money);
               // As in cal_inventory_FIFO, this slot repeats Out instead of taking Out1.
               pr[2].Value = Out;

               pr[3] = new SqlParameter("@Out2", SqlDbType.Money);
               pr[3].Value = Out1;

               pr[4] = new SqlParameter("@Out3", SqlDbType.Money);
               pr[4].Value = Out1;

               dl.ExecuteCommand("cal_inventory_LIFO", pr);
               dl.close();
           }
           #endregion
           #region Update_inv_setting
           /// <summary>
           /// Writes fourteen inventory-balance settings to Update_inv_setting. Nine string
           /// arguments, chkID through ChkUnit2, are bound to Bit parameters. SelCost is the only
           /// text parameter, and the last four settings arrive as bools.
           /// </summary>
           public void Update_inv_setting(string chkID, string chkQtyIn, string chkMonyIn, string chkQtyOut, string chkMonyOut, string chkQty, string chkQtyBalance, string ChkUnit1, string ChkUnit2, string SelCost,bool ChkUnit3,bool chkclosedBalance
               ,bool chkRevGood , bool chkBigestUnit)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[14];
               // chkID is a string bound to Bit, so it must be text the provider can convert to a
               // bit when the command runs. The same applies to the next eight string flags, which
               // get no empty test or DBNull fallback.
               pr[0] = new SqlParameter("@chkID", SqlDbType.Bit);
               pr[0].Value = chkID;
               pr[1] = new SqlParameter("@chkQtyIn", SqlDbType.Bit);
               pr[1].Value = chkQtyIn;
               pr[2] = new SqlParameter("@chkMonyIn", SqlDbType.Bit);
               pr[2].Value = chkMonyIn;
               pr[3] = new SqlParameter("@chkQtyOut", SqlDbType.Bit);
               pr[3].Value = chkQtyOut;
               pr[4] = new SqlParameter("@chkMonyOut", SqlDbType.Bit);
               pr[4].Value = chkMonyOut;
               pr[5] = new SqlParameter("@chkQty", SqlDbType.Bit);
               pr[5].Value = chkQty;
               
               pr[6] = new SqlParameter("@chkQtyBalance", SqlDbType.Bit);
               pr[6].Value = chkQtyBalance;
               pr[7] = new SqlParameter("@ChkUnit1", SqlDbType.Bit);
               pr[7].Value = ChkUnit1;

               pr[8] = new SqlParameter("@ChkUnit2", SqlDbType.Bit);
               pr[8].Value = ChkUnit2;

               // SelCost is sent as text of up to 50 characters without the empty test, so an
               // empty selection is written as an empty string.
               pr[9] = new SqlParameter("@SelCost", SqlDbType.NVarChar, 50);
               pr[9].Value = SelCost;

               // From ChkUnit3 onward the arguments are bools, which always convert to bits
               // without any text conversion.
               pr[10] = new SqlParameter("@ChkUnit3", SqlDbType.Bit);
               pr[10].Value = ChkUnit3;


               pr[11] = new SqlParameter("@chkclosedBalance", SqlDbType.Bit);
               pr[11].Value = chkclosedBalance;

               pr[12] = new SqlParameter("@chkRevGood", SqlDbType.Bit);
               pr[12].Value = chkRevGood;

               pr[13] = new SqlParameter("@chkBigestUnit", SqlDbType.Bit);
               pr[13].Value = chkBigestUnit;


               dl.ExecuteCommand("Update_inv_setting", pr);
               dl.close();
           }
           #endregion


           #region Inventory_Balance
           /// <summary>
           /// Returns the rows of Inventory_Balance for 35 values, the widest report call here.
           /// Slots 0 to 20 match insert_qty_in_inventory, slot 21 adds Select_coust, slots 22 to
           /// 31 hold the Tab block, and slots 32 to 34 hold closedBalance, StockBook and
           /// bigestUinit. The switches are read from frmInventoryBalance.get_statment.search.
           /// </summary>
           public DataTable Inventory_Balance(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               bool closedBalance , string StockBook ,bool bigestUinit)
           {
               DataAccessLayer dl = new DataAccessLayer();
               // Thirty-five slots, indices 0 to 34. Several later report methods repeat this
               // layout with fewer slots, so an index copied from here may not fit them.
               SqlParameter[] pr = new SqlParameter[35];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Reads the same frmInventoryBalance checkboxes as insert_qty_in_inventory, so both
               // calls see one switch state when run from that screen.
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;
               
               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;
               
               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Again a flag rather than an identifier: "1" when chkSelectedCost is checked,
               // otherwise "0".
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // The single @date follows chkDate independently of the chkSp range. Both, one or
               // neither date group may be sent.
               if (PL.StockStatment.frmInventoryBalance.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);
              
               // No empty test here either. OpMax = "" is sent as "", and OpMax = "100" is sent as
               // the text "100", since the parameter is NVarChar.
               pr[19].Value = OpMax;
              

               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);
              
               pr[20].Value = OpMin;
               
               // Select_coust is the first argument but fills slot 21. It is text bound to Int
               // without an empty test, so "2" is sent as 2, and an empty or non-numeric string
               // fails when the command runs.
               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               pr[21].Value = Select_coust;


               // The Tab block starts at slot 22 here. The five names become DBNull when empty,
               // and the five flags that follow are always sent.
               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar,50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // closedBalance is a bool and is always sent. It is one of three trailing values
               // that ItemProfit partly shares; ItemProfit has no bigestUinit.
               pr[32] = new SqlParameter("@closedBalance", SqlDbType.Bit);
               pr[32].Value = closedBalance;

               // StockBook follows the empty-to-DBNull rule. It occupies slot 33 here and slot 32
               // in the 33-slot methods that have no closedBalance.
               pr[33] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[33].Value = StockBook;
               else pr[33].Value = DBNull.Value;

               // bigestUinit appears only here and in WareHouseListing1. Like the other bools, it
               // is sent as bit 0 or 1.
               pr[34] = new SqlParameter("@bigestUinit", SqlDbType.Bit);
               pr[34].Value = bigestUinit;
               
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("Inventory_Balance", pr);
               dl.close();
               return dt;
           }

            #endregion

            #region ItemProfit
           public DataTable ItemProfit(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               bool closedBalance, string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               // Thirty-four slots, one fewer than Inventory_Balance because @bigestUinit is
               // dropped.
               SqlParameter[] pr = new SqlParameter[34];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
                // chkSp on frmItemProfit.get_statment.search governs the range here. Unchecked,
                // both dates are sent as DBNull.
                if (PL.StockStatment.frmItemProfit.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmItemProfit.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // The cost flag here comes from frmItemProfit's chkSelectedCost, "1" or "0", never
               // DBNull.
               if (PL.StockStatment.frmItemProfit.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // chkDate on the same frmItemProfit search control decides whether @date carries
               // the date or DBNull.
               if (PL.StockStatment.frmItemProfit.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               // Select_coust must be numeric text for this Int parameter. Nothing here
               // substitutes DBNull for an empty value.
               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;

               // closedBalance is slot 32 in this 34-slot layout. It is a bool, so it always
               // carries a value.
               pr[32] = new SqlParameter("@closedBalance", SqlDbType.Bit);
               pr[32].Value = closedBalance;

               // StockBook in slot 33 closes the array. Empty text becomes DBNull, and any other
               // text is sent unchanged.
               pr[33] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[33].Value = StockBook;
               else pr[33].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("ItemProfit", pr);
               dl.close();
               return dt;
           }
           #endregion
            #region salesInvProfit

           /// <summary>
           /// Returns the rows of salesInvProfit for 34 values. The layout is identical to
           /// ItemProfit's, and only the command name and the form change. All three switches are
           /// read from frmSalesInvProfit.get_statment.search.
           /// </summary>
           public DataTable salesInvProfit(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               bool closedBalance, string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[34];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Range switch from frmSalesInvProfit's chkSp. It is the only thing that decides
               // whether date1 and date2 reach the command.
               if (PL.StockStatment.frmSalesInvProfit.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmSalesInvProfit.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frmSalesInvProfit's chkSelectedCost. Checked sends "1", and
               // unchecked sends "0".
               if (PL.StockStatment.frmSalesInvProfit.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // Single-date switch from frmSalesInvProfit's chkDate. It is independent of the
               // range switch two slots earlier.
               if (PL.StockStatment.frmSalesInvProfit.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Text bound to Int, as in every report method. For example, "0" is sent as 0,
               // while "" fails at execution.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;

               pr[32] = new SqlParameter("@closedBalance", SqlDbType.Bit);
               pr[32].Value = closedBalance;

               // StockBook ends the array at slot 33, after closedBalance, exactly as in
               // ItemProfit.
               pr[33] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[33].Value = StockBook;
               else pr[33].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("salesInvProfit", pr);
               dl.close();
               return dt;
           }
           #endregion
            #region Item_monthly_movment
           /// <summary>
           /// Returns the rows of Item_monthly_movment for 33 values. It has the ItemProfit layout
           /// without closedBalance, so StockBook moves to slot 32. The switches are read from
           /// frm_Item_monthly_movment.get_statment.search.
           /// </summary>
           public DataTable Item_monthly_movment(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel
               , string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               // Thirty-three slots: slots 0 to 31 as in Inventory_Balance, then StockBook at 32.
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // The range follows chkSp on frm_Item_monthly_movment. The two dates are sent only
               // together.
               if (PL.StockStatment.frm_Item_monthly_movment.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frm_Item_monthly_movment.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frm_Item_monthly_movment's chkSelectedCost. It is a fixed "1" or
               // "0".
               if (PL.StockStatment.frm_Item_monthly_movment.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // The single @date follows this form's chkDate. With it unchecked, @date is DBNull
               // even when the range is sent.
               if (PL.StockStatment.frm_Item_monthly_movment.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is bound to Int, so it must be numeric text.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // StockBook is slot 32 here because this method has no closedBalance slot. Copying
               // the Inventory_Balance line would put it at 33, past the array's end.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("Item_monthly_movment", pr);
               dl.close();
               return dt;
           }

           #endregion
            #region MultyStorBalance
           /// <summary>
           /// Returns the rows of MultyStorBalance for 33 values. The layout is slot for slot the
           /// same as Item_monthly_movment's, and only the command name and the form change. The
           /// switches are read from frmMultyStorBalance.get_statment.search.
           /// </summary>
           public DataTable MultyStorBalance(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // chkSp on frmMultyStorBalance decides whether the date range is sent.
               if (PL.StockStatment.frmMultyStorBalance.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmMultyStorBalance.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frmMultyStorBalance's chkSelectedCost. It is either "1" or "0".
               if (PL.StockStatment.frmMultyStorBalance.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // chkDate on frmMultyStorBalance governs the single @date independently of the
               // range.
               if (PL.StockStatment.frmMultyStorBalance.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Numeric text is required for this Int slot. No DBNull fallback exists.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // StockBook fills slot 32, the last one, and is sent as DBNull when empty.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


                 
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("MultyStorBalance", pr);
               dl.close();
               return dt;
           }

           #endregion
            #region MultyPrdBalance
           /// <summary>
           /// Returns the rows of MultyPrdBalance with the same 33-slot layout as MultyStorBalance.
           /// Its date and cost switches are read from frmMultyPrdBalance.get_statment.search
           /// instead.
           /// </summary>
           public DataTable MultyPrdBalance(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // The range follows frmMultyPrdBalance's chkSp.
               if (PL.StockStatment.frmMultyPrdBalance.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmMultyPrdBalance.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // "1" or "0" from frmMultyPrdBalance's chkSelectedCost, rather than an identifier.
               if (PL.StockStatment.frmMultyPrdBalance.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // frmMultyPrdBalance's chkDate decides whether @date is the date or DBNull.
               if (PL.StockStatment.frmMultyPrdBalance.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is converted to Int when the command runs, so only numeric text
               // works.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // The last slot, 32, is StockBook, with the empty-to-DBNull rule.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


                 
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("MultyPrdBalance", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region Item_monthly_movment_in
           /// <summary>
           /// Returns the rows of Item_monthly_movment_in with the same 33-slot layout as
           /// Item_monthly_movment. Its switches are read from
           /// frm_Item_monthly_movment_In.get_statment.search, a separate form from the one the
           /// other monthly method reads.
           /// </summary>
           public DataTable Item_monthly_movment_in(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel
               ,string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Range switch from frm_Item_monthly_movment_In's chkSp.
               if (PL.StockStatment.frm_Item_monthly_movment_In.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frm_Item_monthly_movment_In.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frm_Item_monthly_movment_In's chkSelectedCost. It is a fixed "1"
               // or "0".
               if (PL.StockStatment.frm_Item_monthly_movment_In.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // Single-date switch from frm_Item_monthly_movment_In's chkDate.
               if (PL.StockStatment.frm_Item_monthly_movment_In.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is bound to Int and must be numeric text.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // StockBook at slot 32 ends the array, as in the other 33-slot methods.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("Item_monthly_movment_in", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region Item_monthly_movment_qty
           /// <summary>
           /// Returns the rows of Item_monthly_movment_qty with the 33-slot layout. Its switches
           /// are read from frmItemMonthlyQty.get_statment.search. Its argument list matches
           /// Item_monthly_movment's, with StockBook last.
           /// </summary>
           public DataTable Item_monthly_movment_qty(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Range switch from frmItemMonthlyQty's chkSp. Unchecked, both dates are DBNull.
               if (PL.StockStatment.frmItemMonthlyQty.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmItemMonthlyQty.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // frmItemMonthlyQty's chkSelectedCost sets this flag to "1" or "0".
               if (PL.StockStatment.frmItemMonthlyQty.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // frmItemMonthlyQty's chkDate controls @date separately from the range.
               if (PL.StockStatment.frmItemMonthlyQty.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;
              

               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is bound to Int without an empty test.
               pr[21].Value = Select_coust;
               

               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // StockBook closes the array at slot 32.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("Item_monthly_movment_qty", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region Item_monthly_movment_qty_in
           /// <summary>
           /// Returns the rows of Item_monthly_movment_qty_in with the 33-slot layout. Its switches
           /// are read from frmItemMonthlyQty_in.get_statment.search, a different form from
           /// Item_monthly_movment_qty's.
           /// </summary>
           public DataTable Item_monthly_movment_qty_in(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[33];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Range switch from frmItemMonthlyQty_in's chkSp.
               if (PL.StockStatment.frmItemMonthlyQty_in.get_statment.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmItemMonthlyQty_in.get_statment.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frmItemMonthlyQty_in's chkSelectedCost. It is a fixed "1" or "0".
               if (PL.StockStatment.frmItemMonthlyQty_in.get_statment.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // Single-date switch from frmItemMonthlyQty_in's chkDate.
               if (PL.StockStatment.frmItemMonthlyQty_in.get_statment.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust must be numeric text for this Int slot.
               pr[21].Value = Select_coust;


               pr[22] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[22].Value = Tab1Name1;
               else pr[22].Value = DBNull.Value;

               pr[23] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[23].Value = Tab1Name2;
               else pr[23].Value = DBNull.Value;

               pr[24] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[24].Value = Tab1Name3;
               else pr[24].Value = DBNull.Value;

               pr[25] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[25].Value = Tab1Name4;
               else pr[25].Value = DBNull.Value;

               pr[26] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[26].Value = Tab1Name5;
               else pr[26].Value = DBNull.Value;

               pr[27] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[27].Value = Tab1Sel;

               pr[28] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[28].Value = Tab2Sel;

               pr[29] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[29].Value = Tab3Sel;

               pr[30] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[30].Value = Tab4Sel;

               pr[31] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[31].Value = Tab5Sel;



               // StockBook at slot 32, sent as DBNull when empty.
               pr[32] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[32].Value = StockBook;
               else pr[32].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("Item_monthly_movment_qty_in", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region ItemHistory
           /// <summary>
           /// Returns the rows of ItemHistory for 24 values. It has no Tab block: slots 0 to 21
           /// follow the common report layout, then StockBook at 22 and ExPrvBalance at 23. Its
           /// switches are read from frmPrdAcion.get_prd_act.search rather than a get_statment
           /// instance.
           /// </summary>
           public DataTable ItemHistory(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak  ,string StockBook,bool ExPrvBalance)
           {
               DataAccessLayer dl = new DataAccessLayer();
               // Twenty-four slots. Because the Tab block is absent, StockBook sits at 22 here,
               // not at 32 or 33 as in the wider reports.
               SqlParameter[] pr = new SqlParameter[24];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // chkSp on frmPrdAcion.get_prd_act.search decides whether the range is sent.
               if (PL.StockStatment.frmPrdAcion.get_prd_act.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmPrdAcion.get_prd_act.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
              
               // prdID is the one common filter sent here without the empty test. An empty product
               // id reaches ItemHistory as an empty string rather than DBNull, unlike in the other
               // report methods.
               pr[9].Value = prdID;
             

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frmPrdAcion's chkSelectedCost. It is "1" or "0".
               if (PL.StockStatment.frmPrdAcion.get_prd_act.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // frmPrdAcion's chkDate governs the single @date.
               if (PL.StockStatment.frmPrdAcion.get_prd_act.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is bound to Int without an empty test.
               pr[21].Value = Select_coust;

               pr[22] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[22].Value = StockBook;
               else pr[22].Value = DBNull.Value;


               // ExPrvBalance is a bool and is always sent. It appears only in this method, and a
               // flag with a similar name is written by Update_Item_history_option.
               pr[23] = new SqlParameter("@ExPrvBalance", SqlDbType.Bit);
               pr[23].Value = ExPrvBalance;


               
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("ItemHistory", pr);
               dl.close();
               return dt;
           }

           #endregion
            #region WareHoseHistory
           /// <summary>
           /// Returns the rows of WareHoseHistory for 23 values. The layout is ItemHistory's
           /// without ExPrvBalance, and prdID here does follow the empty-to-DBNull rule. Its
           /// switches are read from frmWareHouseHestory.get_prd_act.search.
           /// </summary>
           public DataTable WareHoseHistory(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak ,string StockBook)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[23];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
               if (AccID != string.Empty) pr[0].Value = AccID;
               else pr[0].Value = DBNull.Value;
               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // Range switch from frmWareHouseHestory's chkSp.
               if (PL.StockStatment.frmWareHouseHestory.get_prd_act.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmWareHouseHestory.get_prd_act.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               // Unlike ItemHistory, this method sends DBNull for an empty prdID.
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // frmWareHouseHestory's chkSelectedCost sets this flag to "1" or "0".
               if (PL.StockStatment.frmWareHouseHestory.get_prd_act.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // frmWareHouseHestory's chkDate controls @date.
               if (PL.StockStatment.frmWareHouseHestory.get_prd_act.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               pr[21].Value = Select_coust;
               // StockBook is the 23rd and last value, at slot 22.
               pr[22] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
               if (StockBook != string.Empty) pr[22].Value = StockBook;
               else pr[22].Value = DBNull.Value;
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("WareHoseHistory", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region CustomerListItem
           /// <summary>
           /// Returns the rows of CustomerListItem for 22 values: the common slots 0 to 21 with no
           /// StockBook and no Tab block. Its switches are read from
           /// frmCastReport.get_cast_rep.search.
           /// </summary>
           public DataTable CustomerListItem(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
               string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
               string Stor, string Rak)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[22];
               pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);

               // AccID is sent as given, with no empty test. Every other report method turns an
               // empty AccID into DBNull, but here an empty string reaches the command as an empty
               // string.
               pr[0].Value = AccID;
              


               pr[1] = new SqlParameter("@date1", SqlDbType.Date);
               // chkSp on frmCastReport.get_cast_rep.search decides whether the range is sent.
               if (PL.StockStatment.frmCastReport.get_cast_rep.search.chkSp.Checked) pr[1].Value = date1;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmCastReport.get_cast_rep.search.chkSp.Checked) pr[2].Value = date2;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
               if (Doc != string.Empty) pr[3].Value = Doc;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
               if (deteles != string.Empty) pr[4].Value = deteles;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
               if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
               if (month != string.Empty) pr[6].Value = month;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[7].Value = Stor;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[8].Value = Rak;
               else pr[8].Value = DBNull.Value;

               pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
               if (prdID != string.Empty) pr[9].Value = prdID;
               else pr[9].Value = DBNull.Value;

               pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
               if (AccBook != string.Empty) pr[10].Value = AccBook;
               else pr[10].Value = DBNull.Value;

               pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
               if (Prj != string.Empty) pr[11].Value = Prj;
               else pr[11].Value = DBNull.Value;

               pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
               // Cost flag from frmCastReport's chkSelectedCost. It is a fixed "1" or "0".
               if (PL.StockStatment.frmCastReport.get_cast_rep.search.chkSelectedCost.Checked) pr[12].Value = "1";
               else pr[12].Value = "0";

               pr[13] = new SqlParameter("@date", SqlDbType.Date);
               // frmCastReport's chkDate controls the single @date.
               if (PL.StockStatment.frmCastReport.get_cast_rep.search.chkDate.Checked) pr[13].Value = date;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
               if (Debit != string.Empty) pr[14].Value = Debit;
               else pr[14].Value = DBNull.Value;

               pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
               if (Credit != string.Empty) pr[15].Value = Credit;
               else pr[15].Value = DBNull.Value;

               pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
               if (prdID1 != string.Empty) pr[16].Value = prdID1;
               else pr[16].Value = DBNull.Value;

               pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
               if (deteles1 != string.Empty) pr[17].Value = deteles1;
               else pr[17].Value = DBNull.Value;

               pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
               if (Tel != string.Empty) pr[18].Value = Tel;
               else pr[18].Value = DBNull.Value;

               pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

               pr[19].Value = OpMax;


               pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

               pr[20].Value = OpMin;

               pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust ends the array at slot 21. It is bound to Int and must be numeric
               // text.
               pr[21].Value = Select_coust;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("CustomerListItem", pr);
               dl.close();
               return dt;
           }

           #endregion

          

            #region  insert_qty_in_inventory_for_balance_sheet
           /// <summary>
           /// Sends one date to insert_qty_in_inventory_for_balance_sheet and returns the resulting
           /// rows. The rdbSelectedDuty radio button on frmFinalAcc.get_wizard decides the source
           /// of that date. When it is checked, date1 is used. Otherwise the date comes from co, so
           /// the account form must be set up either way.
           /// </summary>
           public DataTable insert_qty_in_inventory_for_balance_sheet(DateTime date1)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@date1", SqlDbType.Date);
               // The fallback is the third column (index 2) of the first row of co.get_co_name(),
               // turned into text and bound to a Date parameter. That text must parse as a date
               // when the command runs. If get_co_name() returns no rows, Rows[0] throws before
               // any database call is made.
               if (PL.Account.AccStatment.frmFinalAcc.get_wizard.rdbSelectedDuty.Checked) pr[0].Value = date1;
               else pr[0].Value = co.get_co_name().Rows[0][2].ToString();

              
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("insert_qty_in_inventory_for_balance_sheet", pr);
               dl.close();
               return dt;
           }

           #endregion
           #region  get_unit_Name_in_Statment
           /// <summary>
           /// Sends ProductCode unchanged, with no empty test, and returns the rows of
           /// get_unit_Name_in_Statment.
           /// </summary>
           public DataTable get_unit_Name_in_Statment(string ProductCode)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
               pr[0].Value = ProductCode;
              
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_unit_Name_in_Statment", pr);
               dl.close();
               return dt;
           }

           #endregion


           #region  insert_qty_in_inventory_for_New_year
           /// <summary>
           /// Has the same body as insert_qty_in_inventory_for_balance_sheet, except that the radio
           /// button is read from frm3.get_wizard under PL.NewYear. The same co fallback applies
           /// when it is unchecked, so get_co_name() must return at least one row.
           /// </summary>
           public DataTable insert_qty_in_inventory_for_New_year(DateTime date1)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@date1", SqlDbType.Date);
               if (PL.NewYear.frm3.get_wizard.rdbSelectedDuty.Checked) pr[0].Value = date1;
               else pr[0].Value = co.get_co_name().Rows[0][2].ToString();


               dl.open();
               DataTable dt = new DataTable();
               // The command run here is insert_qty_in_inventory_for_balance_sheet, the same one
               // as in the balance-sheet method, so both year-end paths reach one command.
               dt = dl.SelectData("insert_qty_in_inventory_for_balance_sheet", pr);
               dl.close();
               return dt;
           }

           #endregion

           #region get_inv_Balance_setting
           /// <summary>
           /// Parameterless read of get_inv_Balance_setting. The settings written by
           /// Update_inv_setting travel through a different command name.
           /// </summary>
           public DataTable get_inv_Balance_setting()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_inv_Balance_setting", null);
               dl.close();
               return dt;
           }
           #endregion

           #region WareHouseListing
           /// <summary>
           /// Runs the command WareHouseListing, without the trailing 1 in the method name, with 15
           /// values. This report has no date or cost filters, so it reads no form checkboxes and
           /// depends only on its arguments.
           /// </summary>
           public DataTable WareHouseListing1(string Select_coust, string Stor, string Rak,
               string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
               bool CBalance ,bool bigestUinit)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[15];

               pr[0] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               
               // Stor skips the empty test, so an empty store reaches the command as an empty
               // string. Rak, just below, falls back to DBNull.
               pr[0].Value = Stor;

               pr[1] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[1].Value = Rak;
               else pr[1].Value = DBNull.Value;

               pr[2] = new SqlParameter("@Select_coust", SqlDbType.Int);

               // Select_coust is slot 2 here. It is bound to Int and must be numeric text.
               pr[2].Value = Select_coust;


               pr[3] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[3].Value = Tab1Name1;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[4].Value = Tab1Name2;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[5].Value = Tab1Name3;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[6].Value = Tab1Name4;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[7].Value = Tab1Name5;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[8].Value = Tab1Sel;

               pr[9] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[9].Value = Tab2Sel;

               pr[10] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[10].Value = Tab3Sel;

               pr[11] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[11].Value = Tab4Sel;

               pr[12] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[12].Value = Tab5Sel;

               // CBalance and bigestUinit are the trailing bools, slots 13 and 14. Both are always
               // sent.
               pr[13] = new SqlParameter("@CBalance", SqlDbType.Bit);
               pr[13].Value =CBalance;

               
               pr[14] = new SqlParameter("@bigestUinit", SqlDbType.Bit);
               pr[14].Value = bigestUinit;
               

               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("WareHouseListing", pr);
               dl.close();
               return dt;
           }

           #endregion

           #region ExpiryDate_list
           /// <summary>
           /// Returns the rows of ExpiryDate_list for 15 values: store, rack, product, the Tab
           /// block and a date range. The range switch is chkDate directly on
           /// frmExpiryDateList.get_statment, not on a nested search control.
           /// </summary>
           public DataTable ExpiryDate_list(string prdID,string Stor, string Rak,
               string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
                DateTime date1, DateTime date2)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[15];


               pr[0] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
               if (Stor != string.Empty) pr[0].Value = Stor;
               else pr[0].Value = DBNull.Value;

               pr[1] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
               if (Rak != string.Empty) pr[1].Value = Rak;
               else pr[1].Value = DBNull.Value;

               // prdID is bound to Int. Empty sends DBNull, and otherwise the text must be a whole
               // number such as "42", or the call fails when the command runs.
               pr[2] = new SqlParameter("@prdID", SqlDbType.Int);
               if (prdID != string.Empty) pr[2].Value = prdID;
               else pr[2].Value = DBNull.Value;


               pr[3] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[3].Value = Tab1Name1;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[4].Value = Tab1Name2;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[5].Value = Tab1Name3;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[6].Value = Tab1Name4;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[7].Value = Tab1Name5;
               else pr[7].Value = DBNull.Value;

               pr[8] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[8].Value = Tab1Sel;

               pr[9] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[9].Value = Tab2Sel;

               pr[10] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[10].Value = Tab3Sel;

               pr[11] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[11].Value = Tab4Sel;

               pr[12] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[12].Value = Tab5Sel;

               pr[13] = new SqlParameter("@date1", SqlDbType.Date);
               // The range sits in the last two slots here. chkDate on
               // frmExpiryDateList.get_statment decides whether both dates or two DBNulls are
               // sent.
               if (PL.StockStatment.frmExpiryDateList.get_statment.chkDate.Checked) pr[13].Value = date1;
               else pr[13].Value = DBNull.Value;

               pr[14] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmExpiryDateList.get_statment.chkDate.Checked) pr[14].Value = date2;
               else pr[14].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("ExpiryDate_list", pr);
               dl.close();
               return dt;
           }

           #endregion


            #region PrdSerial_list
           /// <summary>
           /// Returns the rows of PrdSerial_list for 14 values: SerialNumber, prdID, the Tab block
           /// and a date range. The range follows chkDate on frmPrdSerialList.get_statment.
           /// </summary>
           public DataTable PrdSerial_list(string prdID, string SerialNumber
               , string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
                DateTime date1, DateTime date2)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[14];


               pr[0] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
               if (SerialNumber != string.Empty) pr[0].Value = SerialNumber;
               else pr[0].Value = DBNull.Value;

               // prdID is an Int parameter, as in ExpiryDate_list. Empty becomes DBNull, and any
               // other text must be a whole number.
               pr[1] = new SqlParameter("@prdID", SqlDbType.Int);
               if (prdID != string.Empty) pr[1].Value = prdID;
               else pr[1].Value = DBNull.Value;


               pr[2] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[2].Value = Tab1Name1;
               else pr[2].Value = DBNull.Value;

               pr[3] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[3].Value = Tab1Name2;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[4].Value = Tab1Name3;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[5].Value = Tab1Name4;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[6].Value = Tab1Name5;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[7].Value = Tab1Sel;

               pr[8] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[8].Value = Tab2Sel;

               pr[9] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[9].Value = Tab3Sel;

               pr[10] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[10].Value = Tab4Sel;

               pr[11] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[11].Value = Tab5Sel;

               pr[12] = new SqlParameter("@date1", SqlDbType.Date);
               // frmPrdSerialList's chkDate controls both ends of the range.
               if (PL.StockStatment.frmPrdSerialList.get_statment.chkDate.Checked) pr[12].Value = date1;
               else pr[12].Value = DBNull.Value;

               pr[13] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmPrdSerialList.get_statment.chkDate.Checked) pr[13].Value = date2;
               else pr[13].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("PrdSerial_list", pr);
               dl.close();
               return dt;
           }

           #endregion
          
            #region PrdSerial_list
           /// <summary>
           /// Has the same 14 parameters, in the same order, as PrdSerial_list and runs
           /// PrdSerial_list1. Its date range also follows frmPrdSerialList's chkDate, so both
           /// serial lists read one checkbox.
           /// </summary>
           public DataTable PrdSerial_list1(string prdID, string SerialNumber
               , string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,
                DateTime date1, DateTime date2)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[14];


               pr[0] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
               if (SerialNumber != string.Empty) pr[0].Value = SerialNumber;
               else pr[0].Value = DBNull.Value;

               pr[1] = new SqlParameter("@prdID", SqlDbType.Int);
               if (prdID != string.Empty) pr[1].Value = prdID;
               else pr[1].Value = DBNull.Value;


               pr[2] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
               if (Tab1Name1 != string.Empty) pr[2].Value = Tab1Name1;
               else pr[2].Value = DBNull.Value;

               pr[3] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
               if (Tab1Name2 != string.Empty) pr[3].Value = Tab1Name2;
               else pr[3].Value = DBNull.Value;

               pr[4] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
               if (Tab1Name3 != string.Empty) pr[4].Value = Tab1Name3;
               else pr[4].Value = DBNull.Value;

               pr[5] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
               if (Tab1Name4 != string.Empty) pr[5].Value = Tab1Name4;
               else pr[5].Value = DBNull.Value;

               pr[6] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
               if (Tab1Name5 != string.Empty) pr[6].Value = Tab1Name5;
               else pr[6].Value = DBNull.Value;

               pr[7] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
               pr[7].Value = Tab1Sel;

               pr[8] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
               pr[8].Value = Tab2Sel;

               pr[9] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
               pr[9].Value = Tab3Sel;

               pr[10] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
               pr[10].Value = Tab4Sel;

               pr[11] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
               pr[11].Value = Tab5Sel;

               pr[12] = new SqlParameter("@date1", SqlDbType.Date);
               // This checkbox is the same one PrdSerial_list reads, on
               // frmPrdSerialList.get_statment.
               if (PL.StockStatment.frmPrdSerialList.get_statment.chkDate.Checked) pr[12].Value = date1;
               else pr[12].Value = DBNull.Value;

               pr[13] = new SqlParameter("@date2", SqlDbType.Date);
               if (PL.StockStatment.frmPrdSerialList.get_statment.chkDate.Checked) pr[13].Value = date2;
               else pr[13].Value = DBNull.Value;


               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("PrdSerial_list1", pr);
               dl.close();
               return dt;
           }

           #endregion
          
            #region  expiryDateOption
           /// <summary>
           /// Parameterless read of get_expiryDateOption.
           /// </summary>
           public DataTable get_expiryDateOption()
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("get_expiryDateOption", null);
               dl.close();
               return dt;

           }
          #endregion

            #region  expiryDateOption

           /// <summary>
           /// Writes five bit values to update_expiryDateOption. It has the shape of the
           /// history-option writers, with chkRak where they have chkSno and no text value at all.
           /// </summary>
           public void update_expiryDateOption(bool chkUnit1, bool chkUnit2, bool chkUnit3, bool chkStor, bool chkRak)
           {
               DataAccessLayer dl = new DataAccessLayer();
               dl.open();
               SqlParameter[] pr = new SqlParameter[5];
               pr[0] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
               pr[0].Value = chkUnit1;
               pr[1] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
               pr[1].Value = chkUnit2;
               pr[2] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
               pr[2].Value = chkUnit3;
               pr[3] = new SqlParameter("@chkStor", SqlDbType.Bit);
               pr[3].Value = chkStor;
               pr[4] = new SqlParameter("@chkRak", SqlDbType.Bit);
               pr[4].Value = chkRak;
                dl.ExecuteCommand("update_expiryDateOption", pr);
               dl.close();
           }
          #endregion
         
            #region ExpiryDate listAlarm
           /// <summary>
           /// Sends alarmDay as text of up to 50 characters, without the empty test, and returns
           /// the rows of ExpiryDate_list_alarm.
           /// </summary>
           public DataTable ExpiryDate_list_alarm(string alarmDay)
           {
               DataAccessLayer dl = new DataAccessLayer();
               SqlParameter[] pr = new SqlParameter[1];
               pr[0] = new SqlParameter("@alarmDay", SqlDbType.NVarChar,50);
               pr[0].Value=alarmDay;
               dl.open();
               DataTable dt = new DataTable();
               dt = dl.SelectData("ExpiryDate_list_alarm", pr);
               dl.close();
               return dt;
           }

           #endregion

          #region

           /// <summary>
           /// Parameterless read of getCastoumerListInSalesReport.
           /// </summary>
           public DataTable getCastoumerListInSalesReport()
           {
                 DataAccessLayer dl = new DataAccessLayer();
                 dl.open();
                 DataTable dt = new DataTable();
                 dt = dl.SelectData("getCastoumerListInSalesReport", null);
                 dl.close();
                 return dt;
           }

         #endregion

          #region ---------------------------------------------------------------------AddCastListSalesReport---------------------------------------------------------------
           /// <summary>
           /// Runs AddCastListSalesReport with one AccID through ExecuteCommand. The AccID is sent
           /// unchanged, even when empty, and no result is returned.
           /// </summary>
           public void AddCastListSalesReport(string AccID)
            {
                 DataAccessLayer dl = new DataAccessLayer();
                 dl.open();
                 SqlParameter[] pr = new SqlParameter[1];
                 pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
                 pr[0].Value = AccID;
                 dl.ExecuteCommand("AddCastListSalesReport", pr);
                 dl.close();
            }
            #endregion

            #region ---------------------------------------------------------------------EraseListInSalesReport---------------------------------------------------------------
             /// <summary>
             /// Runs EraseListInSalesReport with five values, all sent unchanged with no DBNull
             /// fallback. IsEmptyAll and IsSinglAdd are sent as bits. ID is a string bound to Int,
             /// so it must be numeric text whichever flags are set. AccName allows 100 characters,
             /// the only size other than 50 used in this class.
             /// </summary>
             public void EraseListInSalesReport(bool IsEmptyAll,string ID,bool IsSinglAdd,string AccID,string AccName)
              {
                 DataAccessLayer dl = new DataAccessLayer();
                 dl.open();
                 SqlParameter[] pr = new SqlParameter[5];
                  pr[0] = new SqlParameter("@IsEmptyAll", SqlDbType.Bit);
                  pr[0].Value = IsEmptyAll;
                  pr[1] = new SqlParameter("@ID", SqlDbType.Int);
                  pr[1].Value = ID;
                  pr[2] = new SqlParameter("@IsSinglAdd", SqlDbType.Bit);
                  pr[2].Value = IsSinglAdd;
                  pr[3] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
                  pr[3].Value = AccID;
                  pr[4] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
                  pr[4].Value = AccName;
                  dl.ExecuteCommand("EraseListInSalesReport", pr);
                  dl.close();
                 
             }

        #endregion
             #region-------------------------------------------------------------------SpecCastSalesList--------------------------------------------------------------
             /// <summary>
             /// Returns the rows of SpecCastSalesList for 35 values. After the common slots 0 to 21
             /// come StockBook (22) and isQty (23), then the Tab block (24 to 33) and CosedBalance
             /// (34). Its switches are read from frmSpecCastSalesList.get_prd_act.search.
             /// </summary>
             public DataTable SpecCastSalesList(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
                 string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
                 string Stor, string Rak,string StockBook, bool isQty, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel,bool CosedBalance)
             {
                 DataAccessLayer dl = new DataAccessLayer();
                 // The count matches Inventory_Balance, but the order differs: here the Tab block
                 // starts at 24, not 22. Indices cannot be copied between the two methods.
                 SqlParameter[] pr = new SqlParameter[35];

                 pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
                 if (AccID != string.Empty) pr[0].Value = AccID;
                 else pr[0].Value = DBNull.Value;

                 pr[1] = new SqlParameter("@date1", SqlDbType.Date);
                 // Range switch from frmSpecCastSalesList's chkSp.
                 if (PL.StockStatment.frmSpecCastSalesList.get_prd_act.search.chkSp.Checked) pr[1].Value = date1;
                 else pr[1].Value = DBNull.Value;

                 pr[2] = new SqlParameter("@date2", SqlDbType.Date);
                 if (PL.StockStatment.frmSpecCastSalesList.get_prd_act.search.chkSp.Checked) pr[2].Value = date2;
                 else pr[2].Value = DBNull.Value;


                 pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                 if (Doc != string.Empty) pr[3].Value = Doc;
                 else pr[3].Value = DBNull.Value;

                 pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
                 if (deteles != string.Empty) pr[4].Value = deteles;
                 else pr[4].Value = DBNull.Value;

                 pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
                 if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
                 else pr[5].Value = DBNull.Value;

                 pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
                 if (month != string.Empty) pr[6].Value = month;
                 else pr[6].Value = DBNull.Value;

                 pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
                 if (Stor != string.Empty) pr[7].Value = Stor;
                 else pr[7].Value = DBNull.Value;

                 pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
                 if (Rak != string.Empty) pr[8].Value = Rak;
                 else pr[8].Value = DBNull.Value;

                 pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
                 if (prdID != string.Empty) pr[9].Value = prdID;
                 else pr[9].Value = DBNull.Value;

                 pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
                 if (AccBook != string.Empty) pr[10].Value = AccBook;
                 else pr[10].Value = DBNull.Value;

                 pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
                 if (Prj != string.Empty) pr[11].Value = Prj;
                 else pr[11].Value = DBNull.Value;

                 pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
                 // Cost flag from frmSpecCastSalesList's chkSelectedCost. It is "1" or "0".
                 if (PL.StockStatment.frmSpecCastSalesList.get_prd_act.search.chkSelectedCost.Checked) pr[12].Value = "1";
                 else pr[12].Value = "0";

                 pr[13] = new SqlParameter("@date", SqlDbType.Date);
                 // frmSpecCastSalesList's chkDate governs the single @date.
                 if (PL.StockStatment.frmSpecCastSalesList.get_prd_act.search.chkDate.Checked) pr[13].Value = date;
                 else pr[13].Value = DBNull.Value;

                 pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
                 if (Debit != string.Empty) pr[14].Value = Debit;
                 else pr[14].Value = DBNull.Value;

                 pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
                 if (Credit != string.Empty) pr[15].Value = Credit;
                 else pr[15].Value = DBNull.Value;

                 pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
                 if (prdID1 != string.Empty) pr[16].Value = prdID1;
                 else pr[16].Value = DBNull.Value;

                 pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
                 if (deteles1 != string.Empty) pr[17].Value = deteles1;
                 else pr[17].Value = DBNull.Value;

                 pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
                 if (Tel != string.Empty) pr[18].Value = Tel;
                 else pr[18].Value = DBNull.Value;

                 pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

                 pr[19].Value = OpMax;


                 pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

                 pr[20].Value = OpMin;

                 pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

                 // Select_coust is bound to Int and must be numeric text.
                 pr[21].Value = Select_coust;

                 pr[22] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
                 if (StockBook != string.Empty) pr[22].Value = StockBook;
                 else pr[22].Value = DBNull.Value;

                 // isQty is a bool in slot 23, placed before the Tab block. Like every bool here
                 // it is always sent.
                 pr[23] = new SqlParameter("@isQty", SqlDbType.Bit);
                 pr[23].Value = isQty;



                 pr[24] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
                 if (Tab1Name1 != string.Empty) pr[24].Value = Tab1Name1;
                 else pr[24].Value = DBNull.Value;

                 pr[25] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
                 if (Tab1Name2 != string.Empty) pr[25].Value = Tab1Name2;
                 else pr[25].Value = DBNull.Value;

                 pr[26] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
                 if (Tab1Name3 != string.Empty) pr[26].Value = Tab1Name3;
                 else pr[26].Value = DBNull.Value;

                 pr[27] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
                 if (Tab1Name4 != string.Empty) pr[27].Value = Tab1Name4;
                 else pr[27].Value = DBNull.Value;

                 pr[28] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
                 if (Tab1Name5 != string.Empty) pr[28].Value = Tab1Name5;
                 else pr[28].Value = DBNull.Value;

                 pr[29] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
                 pr[29].Value = Tab1Sel;

                 pr[30] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
                 pr[30].Value = Tab2Sel;

                 pr[31] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
                 pr[31].Value = Tab3Sel;

                 pr[32] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
                 pr[32].Value = Tab4Sel;

                 pr[33] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
                 pr[33].Value = Tab5Sel;

                 
                 // The parameter is spelled @CosedBalance, not @closedBalance as in
                 // Inventory_Balance. Each name has to match its own command.
                 pr[34] = new SqlParameter("@CosedBalance", SqlDbType.Bit);
                 pr[34].Value = CosedBalance;

                 dl.open();
                 DataTable dt = new DataTable();
                 dt = dl.SelectData("SpecCastSalesList", pr);
                 dl.close();
                 return dt;
             }

             #endregion

             #region--------------------------------------------------------------------SpecCastSalesListPercent---------------------------------------------------------
             public DataTable SpecCastSalesListPercent(string Select_coust, string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string prdID, string AccBook,
                 string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin, string OpMax,
                 string Stor, string Rak, string StockBook, bool isQty, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, bool CosedBalance)
             {
                 DataAccessLayer dl = new DataAccessLayer();
                 SqlParameter[] pr = new SqlParameter[35];

                 pr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
                 if (AccID != string.Empty) pr[0].Value = AccID;
                 else pr[0].Value = DBNull.Value;

                 pr[1] = new SqlParameter("@date1", SqlDbType.Date);
                 // Range switch from frmSpecCastSalesListPercent's chkSp.
                 if (PL.StockStatment.frmSpecCastSalesListPercent.get_prd_act.search.chkSp.Checked) pr[1].Value = date1;
                 else pr[1].Value = DBNull.Value;

                 pr[2] = new SqlParameter("@date2", SqlDbType.Date);
                 if (PL.StockStatment.frmSpecCastSalesListPercent.get_prd_act.search.chkSp.Checked) pr[2].Value = date2;
                 else pr[2].Value = DBNull.Value;


                 pr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                 if (Doc != string.Empty) pr[3].Value = Doc;
                 else pr[3].Value = DBNull.Value;

                 pr[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
                 if (deteles != string.Empty) pr[4].Value = deteles;
                 else pr[4].Value = DBNull.Value;

                 pr[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
                 if (OtherAccID != string.Empty) pr[5].Value = OtherAccID;
                 else pr[5].Value = DBNull.Value;

                 pr[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
                 if (month != string.Empty) pr[6].Value = month;
                 else pr[6].Value = DBNull.Value;

                 pr[7] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
                 if (Stor != string.Empty) pr[7].Value = Stor;
                 else pr[7].Value = DBNull.Value;

                 pr[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
                 if (Rak != string.Empty) pr[8].Value = Rak;
                 else pr[8].Value = DBNull.Value;

                 pr[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
                 if (prdID != string.Empty) pr[9].Value = prdID;
                 else pr[9].Value = DBNull.Value;

                 pr[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
                 if (AccBook != string.Empty) pr[10].Value = AccBook;
                 else pr[10].Value = DBNull.Value;

                 pr[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
                 if (Prj != string.Empty) pr[11].Value = Prj;
                 else pr[11].Value = DBNull.Value;

                 pr[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
                 // frmSpecCastSalesListPercent's chkSelectedCost yields "1" or "0".
                 if (PL.StockStatment.frmSpecCastSalesListPercent.get_prd_act.search.chkSelectedCost.Checked) pr[12].Value = "1";
                 else pr[12].Value = "0";

                 pr[13] = new SqlParameter("@date", SqlDbType.Date);
                 // frmSpecCastSalesListPercent's chkDate controls @date.
                 if (PL.StockStatment.frmSpecCastSalesListPercent.get_prd_act.search.chkDate.Checked) pr[13].Value = date;
                 else pr[13].Value = DBNull.Value;

                 pr[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
                 if (Debit != string.Empty) pr[14].Value = Debit;
                 else pr[14].Value = DBNull.Value;

                 pr[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
                 if (Credit != string.Empty) pr[15].Value = Credit;
                 else pr[15].Value = DBNull.Value;

                 pr[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
                 if (prdID1 != string.Empty) pr[16].Value = prdID1;
                 else pr[16].Value = DBNull.Value;

                 pr[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
                 if (deteles1 != string.Empty) pr[17].Value = deteles1;
                 else pr[17].Value = DBNull.Value;

                 pr[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
                 if (Tel != string.Empty) pr[18].Value = Tel;
                 else pr[18].Value = DBNull.Value;

                 pr[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);

                 pr[19].Value = OpMax;


                 pr[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);

                 pr[20].Value = OpMin;

                 pr[21] = new SqlParameter("@Select_coust", SqlDbType.Int);

                 pr[21].Value = Select_coust;

                 pr[22] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
                 if (StockBook != string.Empty) pr[22].Value = StockBook;
                 else pr[22].Value = DBNull.Value;

                 // isQty in slot 23, sent as bit 0 or 1, exactly as in SpecCastSalesList.
                 pr[23] = new SqlParameter("@isQty", SqlDbType.Bit);
                 pr[23].Value = isQty;



                 pr[24] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
                 if (Tab1Name1 != string.Empty) pr[24].Value = Tab1Name1;
                 else pr[24].Value = DBNull.Value;

                 pr[25] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
                 if (Tab1Name2 != string.Empty) pr[25].Value = Tab1Name2;
                 else pr[25].Value = DBNull.Value;

                 pr[26] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
                 if (Tab1Name3 != string.Empty) pr[26].Value = Tab1Name3;
                 else pr[26].Value = DBNull.Value;

                 pr[27] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
                 if (Tab1Name4 != string.Empty) pr[27].Value = Tab1Name4;
                 else pr[27].Value = DBNull.Value;

                 pr[28] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
                 if (Tab1Name5 != string.Empty) pr[28].Value = Tab1Name5;
                 else pr[28].Value = DBNull.Value;

                 pr[29] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
                 pr[29].Value = Tab1Sel;

                 pr[30] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
                 pr[30].Value = Tab2Sel;

                 pr[31] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
                 pr[31].Value = Tab3Sel;

                 pr[32] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
                 pr[32].Value = Tab4Sel;

                 pr[33] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
                 pr[33].Value = Tab5Sel;


                 // CosedBalance fills slot 34, the last one.
                 pr[34] = new SqlParameter("@CosedBalance", SqlDbType.Bit);
                 pr[34].Value = CosedBalance;
                 dl.open();
                 DataTable dt = new DataTable();
                 dt = dl.SelectData("SpecCastSalesListPercent", pr);
                 dl.close();
                 return dt;
             }

             #endregion
             #region getCastListOnlyHaveAct
             /// <summary>
             /// Runs getCastListOnlyHaveAct through ExecuteCommand with no parameters and returns
             /// nothing. Any rows the command might produce are not passed back to the caller.
             /// </summary>
             public void getCastListOnlyHaveAct()
             {

                 DataAccessLayer dl = new DataAccessLayer();
                 dl.open();
                 dl.ExecuteCommand("getCastListOnlyHaveAct", null);
                 dl.close();
             }
             #endregion

             #region prdBalanceInSearch
             /// <summary>
             /// Sends PrdID unchanged, with no empty test, and returns the rows of
             /// prdBalanceInSearch.
             /// </summary>
             public DataTable prdBalanceInSearch(string PrdID)
             {
                 DataAccessLayer dl = new DataAccessLayer();
                 SqlParameter[] pr = new SqlParameter[1];
                
                  pr[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
                  pr[0].Value = PrdID;

                  dl.open();
                  DataTable dt = new DataTable();
                  dt = dl.SelectData("prdBalanceInSearch", pr);
                  dl.close();
                  return dt;
             }

             #endregion
    }
}
