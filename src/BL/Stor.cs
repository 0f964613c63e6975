/*
 * Wraps stored procedures behind plain method calls for a business layer: reading and maintaining
 * stores, racks, item-code key categories, units, price names, preview prices and stock settings,
 * plus a few stock and cost lookups. Most methods follow one sequence: create a fresh
 * DataAccessLayer, build a SqlParameter array, open, call SelectData for queries or ExecuteCommand
 * for changes, close, and return the table. The class keeps no state between calls, so the
 * database is the only thing calls share. A handful of helpers near the end run one of these
 * queries and copy the first result row into a WinForms grid cell or button, so they need a UI
 * control from the caller. Optional text arguments are often mapped from an empty string to SQL
 * NULL, while the settings methods map empty text to the literal "False" instead.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.Properties;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields or constructor logic, so any instance works the same as any other and separate
    /// calls share no in-memory state; every method builds its own DataAccessLayer and parameter
    /// array from scratch.
    /// </summary>
    public class Stor
    {
        /// <summary>
        /// Runs get_stor with no parameters on a freshly opened DataAccessLayer and returns the
        /// resulting table; it is the read side of the add_stor, update_stor_name and delete_stor
        /// calls.
        /// </summary>
        public DataTable get_stor()
        {
            DataAccessLayer obj = new DataAccessLayer();

            obj.open();
            // The empty table made here is replaced by whatever SelectData returns, so the caller
            // gets SelectData's table and not this one; the same two-step assignment recurs in
            // every query method below.
            DataTable data = new DataTable();
            data = obj.SelectData("get_stor", null);
            obj.close();
            return data;
        }
        
        /// <summary>
        /// Same open, select, close sequence as get_stor, for the get_rak procedure; it lists what
        /// add_rak and update_rak write.
        /// </summary>
        public DataTable get_rak()
        {
            DataAccessLayer obj = new DataAccessLayer();

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_rak", null);
            obj.close();
            return data;
        }


        /// <summary>
        /// Sends five values to get_pric_continue; Select_coust and Out arrive as text but are
        /// declared Int and Money, so they must be numeric text (for example "1" and "12.50") or
        /// the conversion fails when the query runs.
        /// </summary>
        public DataTable get_pric_continue(string Select_coust, string prdID, string Out, string CostID, string Stor)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[5];
            // The string is converted to the declared SQL type only when the command executes, so
            // a bad value surfaces as an error from SelectData and not at this assignment.
            para[0] = new SqlParameter("@Select_coust", SqlDbType.Int);
            para[0].Value = Select_coust;

            para[1] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            para[1].Value = prdID;

            para[2] = new SqlParameter("@Out", SqlDbType.Money);
            para[2].Value = Out;

            para[3] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // An empty CostID is sent as DBNull so the procedure sees SQL NULL; only string.Empty
            // triggers this, so text such as " " is passed through unchanged.
            if (CostID != string.Empty) para[3].Value = CostID; else para[3].Value = DBNull.Value;

            para[4] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            // Stor follows the same empty-to-NULL rule as CostID, letting the caller leave either
            // filter blank independently.
            if (Stor != string.Empty) para[4].Value = Stor; else para[4].Value = DBNull.Value;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_pric_continue", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Same shape as get_pric_continue with two extra values, MatAccID and Vocher, which are
        /// always passed exactly as given; only CostID and Stor become NULL when empty, making
        /// seven parameters in all.
        /// </summary>
        public DataTable get_Cost_accProdection(string Select_coust, string prdID, string Out, string MatAccID, string Vocher, string CostID, string Stor)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[7];
            para[0] = new SqlParameter("@Select_coust", SqlDbType.Int);
            para[0].Value = Select_coust;

            para[1] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            para[1].Value = prdID;

            para[2] = new SqlParameter("@Out", SqlDbType.Money);
            para[2].Value = Out;

            para[3] = new SqlParameter("@MatAccID", SqlDbType.NVarChar, 50);
            para[3].Value = MatAccID;

            para[4] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            para[4].Value = Vocher;

            para[5] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty) para[5].Value = CostID; else para[5].Value = DBNull.Value;

            para[6] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) para[6].Value = Stor; else para[6].Value = DBNull.Value;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_Cost_accProdection", para);
            obj.close();
            return data;
        }

        public DataTable get_stock_Acc_final()
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            para[0].Value = Settings.Default.language;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_stock_Acc_final", para);
            obj.close();
            return data;
        }


        /// <summary>
        /// Passes both account values and the item ID unchanged; unlike many methods here, an empty
        /// string is sent as an empty string rather than NULL.
        /// </summary>
        public void Update_Stock_acc_final(string FirstFinalAcc, string LastFinalAcc ,string ItemID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@FirstFinalAcc", SqlDbType.NVarChar, 50);
            para[0].Value = FirstFinalAcc;

            para[1] = new SqlParameter("@LastFinalAcc", SqlDbType.NVarChar, 50);
            para[1].Value = LastFinalAcc;

            para[2] = new SqlParameter("@ItemID", SqlDbType.NVarChar, 50);
            para[2].Value = ItemID;

            obj.ExecuteCommand("Update_Stock_acc_final", para);
        }

        /// <summary>
        /// Queries get_qty_out_continue_jard for one document number and returns its rows.
        /// </summary>
        public DataTable get_qty_out_continue_jard(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_qty_out_continue_jard", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Like get_qty_out_continue_jard but also narrows by a second key, ProdecicionSessionID,
        /// sent as text alongside the document number.
        /// </summary>
        public DataTable get_qty_out_Prodecion(string Doc ,string ProdecicionSessionID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@ProdecicionSessionID", SqlDbType.NVarChar, 50);
            para[1].Value = ProdecicionSessionID;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_qty_out_Prodecion", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Same single-document lookup as get_qty_out_continue_jard, routed to the _S_Return
        /// procedure.
        /// </summary>
        public DataTable get_qty_out_continue_jard_S_Return(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_qty_out_continue_jard_S_Return", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Takes no arguments, so which store rows are removed is decided entirely by the
        /// delete_stor procedure.
        /// </summary>
        public void delete_stor()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_stor", null);
            obj.close();
        }

        public void delete_rak()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_rak", null);
            obj.close();
        }

        /// <summary>
        /// An empty StorName becomes NULL while StorNo is always sent as given.
        /// </summary>
        public void add_stor(string StorName, string StorNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@StorName", SqlDbType.NVarChar, 50);
            // update_stor_name does not apply this rule, so clearing a name through update sends
            // an empty string where add sends NULL.
            if (StorName != string.Empty) para[0].Value = StorName; else para[0].Value = DBNull.Value;

            para[1] = new SqlParameter("@StorNo", SqlDbType.NVarChar, 50);
            para[1].Value = StorNo;

            obj.ExecuteCommand("add_stor", para);
            obj.close();
        }

        /// <summary>
        /// Renames the store identified by StorNo; both values go through unchanged, including
        /// empty strings.
        /// </summary>
        public void update_stor_name(string StorName, string StorNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@StorName", SqlDbType.NVarChar, 50);
            para[0].Value = StorName;

            para[1] = new SqlParameter("@StorNo", SqlDbType.NVarChar, 50);
            para[1].Value = StorNo;

            obj.ExecuteCommand("update_stor_name", para);
            obj.close();
        }
        
        
        /// <summary>
        /// Inserts a rack from two text values passed unchanged; empty strings are not converted to
        /// NULL.
        /// </summary>
        public void add_rak(string Rak, string RakNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            para[0].Value = Rak;

            para[1] = new SqlParameter("@RakNo", SqlDbType.NVarChar, 50);
            para[1].Value = RakNo;

            obj.ExecuteCommand("add_rak", para);
            obj.close();
        }

        /// <summary>
        /// Mirror of add_rak for the update_rak procedure, with the same two parameters and no
        /// empty-to-NULL handling.
        /// </summary>
        public void update_rak(string Rak, string RakNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            para[0].Value = Rak;

            para[1] = new SqlParameter("@RakNo", SqlDbType.NVarChar, 50);
            para[1].Value = RakNo;

            obj.ExecuteCommand("update_rak", para);
            obj.close();
        }

        /// <summary>
        /// ID is a string but bound to an Int parameter, so it must hold integer text such as "7";
        /// Selected goes as a Bit, true becoming 1 and false 0.
        /// </summary>
        public void Update_key_kat_Selectes(bool Selected, string ID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Selected", SqlDbType.Bit);
            para[0].Value = Selected;

            para[1] = new SqlParameter("@ID", SqlDbType.Int);
            para[1].Value = ID;

            obj.ExecuteCommand("Update_key_kat_Selectes", para);
            obj.close();
        }

        /// <summary>
        /// Returns the key category rows matching one KeyNo value.
        /// </summary>
        public DataTable get_key_cat(string KeyNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@KeyNo", SqlDbType.NVarChar, 50);
            para[0].Value = KeyNo;
     

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_key_cat", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Looks up by KeyNo and KeyName together; both are passed as given, so an empty name is
        /// matched as an empty string, not as NULL.
        /// </summary>
        public DataTable get_key_index(string KeyNo, string KeyName)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@KeyNo", SqlDbType.NVarChar, 50);
            para[0].Value = KeyNo;

            para[1] = new SqlParameter("@KeyName", SqlDbType.NVarChar, 50);
            para[1].Value = KeyName;


            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_key_index", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Returns what get_prd_qty yields for one product code.
        /// </summary>
        public DataTable get_prd_qty(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_prd_qty", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Runs the procedure named chk_qty_to_sale, not one named after this method, so search the
        /// database for that name when tracing it.
        /// </summary>
        public DataTable chk_qty_to_Out(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("chk_qty_to_sale", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Document-level check against the chk_qty_to_Rev procedure, shaped like chk_qty_to_Out.
        /// </summary>
        public DataTable chk_qty_to_Rev(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            obj.open();
             DataTable data = new DataTable();
            data = obj.SelectData("chk_qty_to_Rev", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Passes the document number to PriceOutWarning and returns the rows it yields.
        /// </summary>
        public DataTable PriceOutWarning(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
          
            DataTable data = new DataTable();
            data = obj.SelectData("PriceOutWarning", para);
            obj.close();
            return data;
        }

      
        /// <summary>
        /// Builds fifteen parameters: five name filters that become NULL when empty, five selection
        /// flags, a sort flag, an optional date range, an optional store and a closed-balance flag.
        /// </summary>
        public DataTable get_prd_load_grp(string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5,
        bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, bool SortingBy, DateTime date1, DateTime date2, bool selDate
            , string Stor, bool ClosedBalace)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[15];
            // Slots 1 to 14 are filled here in order and slot 0 is filled with @Stor further down,
            // so every slot from 0 to 14 is assigned before SelectData is called.
            para[1] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty) para[1].Value = Tab1Name1; else para[1].Value = DBNull.Value;

            para[2] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty) para[2].Value = Tab1Name2; else para[2].Value = DBNull.Value;

            para[3] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty) para[3].Value = Tab1Name3; else para[3].Value = DBNull.Value;

            para[4] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty) para[4].Value = Tab1Name4; else para[4].Value = DBNull.Value;

            para[5] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty) para[5].Value = Tab1Name5; else para[5].Value = DBNull.Value;

            // The five Tab flags are sent as Bit values independent of whether the matching name
            // filter was empty.
            para[6] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            para[6].Value = Tab1Sel;

            para[7] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            para[7].Value = Tab2Sel;

            para[8] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            para[8].Value = Tab3Sel;

            para[9] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            para[9].Value = Tab4Sel;

            para[10] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            para[10].Value = Tab5Sel;

            // SortingBy is a single Bit, so the procedure chooses between two orderings only.
            para[11] = new SqlParameter("@SortingBy", SqlDbType.Bit);
            para[11].Value = SortingBy;


            // When selDate is false both dates go as NULL whatever date1 and date2 hold; when true
            // both are sent, and SqlDbType.Date keeps only the calendar day, dropping any time of
            // day.
            para[12] = new SqlParameter("@date1", SqlDbType.Date);
            if (selDate) para[12].Value = date1; else para[12].Value = DBNull.Value;

            para[13] = new SqlParameter("@date2", SqlDbType.Date);
            if (selDate) para[13].Value = date2; else para[13].Value = DBNull.Value;

            // The store filter lives in slot 0 although it is set last; an empty Stor becomes NULL
            // like the name filters.
            para[0] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) para[0].Value = Stor; else para[0].Value = DBNull.Value;


            // Flag for closed balances, sent as Bit with no NULL option.
            para[14] = new SqlParameter("@ClosedBalace", SqlDbType.Bit);
            para[14].Value =  ClosedBalace;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_prd_load_grp", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Returns the stored key-name configuration read by get_key_name.
        /// </summary>
        public DataTable get_key_name()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_key_name", null);
            obj.close();
            return data;
        }

        /// <summary>
        /// Parameterless delete; the procedure alone decides which key-name rows are removed.
        /// </summary>
        public void delete_key_name()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_key_name", null);
            obj.close();
        }

        /// <summary>
        /// Sends twelve text values, five keys, six Dgt values and char1, all unchanged, so empty
        /// strings are stored as empty strings rather than NULL.
        /// </summary>
        public void add_KeyName(string Key1, string Key2, string Key3, string Key4, string Key5,string Dgt1,string Dgt2, string Dgt3, string Dgt4
            , string Dgt5,string Dgt6, string char1)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[12];
            para[0] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            para[0].Value = Key1;

            para[1] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            para[1].Value = Key2;

            para[2] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            para[2].Value = Key3;

            para[3] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            para[3].Value = Key4;

            para[4] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            para[4].Value = Key5;

            para[5] = new SqlParameter("@Dgt1", SqlDbType.NVarChar, 50);
            para[5].Value = Dgt1;

            para[6] = new SqlParameter("@Dgt2", SqlDbType.NVarChar, 50);
            para[6].Value = Dgt2;

            para[7] = new SqlParameter("@Dgt3", SqlDbType.NVarChar, 50);
            para[7].Value = Dgt3;

            para[8] = new SqlParameter("@Dgt4", SqlDbType.NVarChar, 50);
            para[8].Value = Dgt4;

            para[9] = new SqlParameter("@Dgt5", SqlDbType.NVarChar, 50);
            para[9].Value = Dgt5;

            para[10] = new SqlParameter("@Dgt6", SqlDbType.NVarChar, 50);
            para[10].Value = Dgt6;

            // The argument char1 binds to the procedure parameter @char.
            para[11] = new SqlParameter("@char", SqlDbType.NVarChar, 50);
            para[11].Value = char1;

            obj.ExecuteCommand("add_KeyName", para);
          
        }

        /// <summary>
        /// Same twelve parameters in the same order as add_KeyName, routed to update_key_name.
        /// </summary>
        public void update_key_name(string Key1, string Key2, string Key3, string Key4, string Key5, string Dgt1, string Dgt2, string Dgt3, string Dgt4
            , string Dgt5, string Dgt6, string char1)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[12];
            para[0] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            para[0].Value = Key1;

            para[1] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            para[1].Value = Key2;

            para[2] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            para[2].Value = Key3;

            para[3] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            para[3].Value = Key4;

            para[4] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            para[4].Value = Key5;

            para[5] = new SqlParameter("@Dgt1", SqlDbType.NVarChar, 50);
            para[5].Value = Dgt1;

            para[6] = new SqlParameter("@Dgt2", SqlDbType.NVarChar, 50);
            para[6].Value = Dgt2;

            para[7] = new SqlParameter("@Dgt3", SqlDbType.NVarChar, 50);
            para[7].Value = Dgt3;

            para[8] = new SqlParameter("@Dgt4", SqlDbType.NVarChar, 50);
            para[8].Value = Dgt4;

            para[9] = new SqlParameter("@Dgt5", SqlDbType.NVarChar, 50);
            para[9].Value = Dgt5;

            para[10] = new SqlParameter("@Dgt6", SqlDbType.NVarChar, 50);
            para[10].Value = Dgt6;

            para[11] = new SqlParameter("@char", SqlDbType.NVarChar, 50);
            para[11].Value = char1;

            obj.ExecuteCommand("update_key_name", para);
            
        }

        /// <summary>
        /// Inserts a key category from KeyNo, KeyName and KeyIndex, all sent as given.
        /// </summary>
        public void add_key_cat(string KeyNo, string KeyName, string KeyIndex)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@KeyNo", SqlDbType.NVarChar, 50);
            para[0].Value = KeyNo;

            para[1] = new SqlParameter("@KeyName", SqlDbType.NVarChar, 50);
            para[1].Value = KeyName;

            para[2] = new SqlParameter("@KeyIndex", SqlDbType.NVarChar, 50);
            para[2].Value = KeyIndex;


            obj.ExecuteCommand("add_key_cat", para);
            
        }
        /// <summary>
        /// Same three parameters as add_key_cat, routed to update_keyCat.
        /// </summary>
        public void update_keyCat(string KeyNo, string KeyName, string KeyIndex)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@KeyNo", SqlDbType.NVarChar, 50);
            para[0].Value = KeyNo;

            para[1] = new SqlParameter("@KeyName", SqlDbType.NVarChar, 50);
            para[1].Value = KeyName;

            para[2] = new SqlParameter("@KeyIndex", SqlDbType.NVarChar, 50);
            para[2].Value = KeyIndex;


            obj.ExecuteCommand("update_keyCat", para);
           
        }

        /// <summary>
        /// Deletes by KeyNo alone, so every key_cat row the procedure matches on that number is
        /// affected.
        /// </summary>
        public void delete_key_cat(string KeyNo)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@KeyNo", SqlDbType.NVarChar, 50);
            para[0].Value = KeyNo;
          
            obj.ExecuteCommand("delete_key_cat", para);
        }

        /// <summary>
        /// Returns the get_dgt_value rows with no filter.
        /// </summary>
        public DataTable get_dgt_value()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_dgt_value", null);
            obj.close();
            return data;
        }

        public DataTable get_last_key(string Key1, string Key2, string Key3, string Key4, string Key5)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[5];

            para[0] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            if (Key1 != string.Empty) para[0].Value = Key1; else para[0].Value = DBNull.Value;

            para[1] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            if (Key2 != string.Empty) para[1].Value = Key2; else para[1].Value = DBNull.Value;

            para[2] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            if (Key3 != string.Empty) para[2].Value = Key3; else para[2].Value = DBNull.Value;

            para[3] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            if (Key4 != string.Empty) para[3].Value = Key4; else para[3].Value = DBNull.Value;

            para[4] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            if (Key5 != string.Empty) para[4].Value = Key5; else para[4].Value = DBNull.Value;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_last_key", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Parameterless delete of stock settings, handled entirely inside delete_stor_setting.
        /// </summary>
        public void delete_stor_setting()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_stor_setting", null);
            obj.close();
        }

        /// <summary>
        /// Returns the stored stock settings written by stor_setting and update_stor_setting.
        /// </summary>
        public DataTable get_storSetting()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_storSetting", null);
            obj.close();
            return data;
        }
        /// <summary>
        /// Unlike most methods, empty text here becomes the string "False" rather than NULL, so a
        /// blank Key3 is stored as 'False' and the column never receives NULL from this call.
        /// </summary>
        public void stor_setting(string Key1, string Key2, string Key3, string Key4, string Key5,string AutoName,string StorRecumet)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[7];
            para[0] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            if (Key1 != string.Empty) para[0].Value = Key1; else para[0].Value = "False";

            para[1] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            if (Key2 != string.Empty) para[1].Value = Key2; else para[1].Value = "False";

            para[2] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            if (Key3 != string.Empty) para[2].Value = Key3; else para[2].Value = "False";

            para[3] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            if (Key4 != string.Empty) para[3].Value = Key4; else para[3].Value = "False";

            para[4] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            if (Key5 != string.Empty) para[4].Value = Key5; else para[4].Value = "False";

            para[5] = new SqlParameter("@AutoName", SqlDbType.NVarChar, 50);
            if (AutoName != string.Empty) para[5].Value = AutoName; else para[5].Value = "False";

            para[6] = new SqlParameter("@StorRecumet", SqlDbType.NVarChar, 50);
            if (StorRecumet != string.Empty) para[6].Value = StorRecumet; else para[6].Value = "False";

            obj.ExecuteCommand("stor_setting", para);
        }
        /// <summary>
        /// Sends thirty parameters: the first seven text settings use the same empty-to-"False"
        /// rule as stor_setting, DefultPric and SelectCostPolicy go as given, AutoPrice1 to
        /// AutoPrice5 go as Money or NULL, and the remaining flags go as Bit values.
        /// </summary>
        public void update_stor_setting(string Key1, string Key2, string Key3, string Key4, string Key5, string AutoName, string StorRecumet
            , string DefultPric ,bool QtyAlarm, bool chkContenueJard, bool chkStorLimt,  bool PriceWarnning,bool chkSnNes
            , bool chkAutoPrice, bool SelectCost, string AutoPrice1, string AutoPrice2
            , string AutoPrice3, string AutoPrice4, string AutoPrice5, bool chkAutoPriceCardLevel,bool CostingPolicy
            , bool PriceWarnningBlock,bool QtyAlarmBalance,string SelectCostPolicy,bool ForceCostPolice,bool QtyAlarmStorLevel,bool ForceCardPrice
            , bool chkAutoFillExpiryDate, bool IsShowBirUnit)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[30];
            para[0] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            // Same "False" fallback as stor_setting, keeping the first seven settings consistent
            // between insert and update.
            if (Key1 != string.Empty) para[0].Value = Key1; else para[0].Value = "False";

            para[1] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            if (Key2 != string.Empty) para[1].Value = Key2; else para[1].Value = "False";

            para[2] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            if (Key3 != string.Empty) para[2].Value = Key3; else para[2].Value = "False";

            para[3] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            if (Key4 != string.Empty) para[3].Value = Key4; else para[3].Value = "False";

            para[4] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            if (Key5 != string.Empty) para[4].Value = Key5; else para[4].Value = "False";

            para[5] = new SqlParameter("@AutoName", SqlDbType.NVarChar, 50);
            if (AutoName != string.Empty) para[5].Value = AutoName; else para[5].Value = "False";

            para[6] = new SqlParameter("@StorRecumet", SqlDbType.NVarChar, 50);
            if (StorRecumet != string.Empty) para[6].Value = StorRecumet; else para[6].Value = "False";

            para[7] = new SqlParameter("@DefultPric", SqlDbType.NVarChar, 50);
            // Sent unchanged, so an empty DefultPric is stored as an empty string rather than
            // "False" or NULL.
            para[7].Value = DefultPric;

            para[8] = new SqlParameter("@QtyAlarm", SqlDbType.Bit);
            para[8].Value = QtyAlarm;


            para[9] = new SqlParameter("@chkContenueJard", SqlDbType.Bit);
            para[9].Value = chkContenueJard;

            para[10] = new SqlParameter("@chkStorLimt", SqlDbType.Bit);
            para[10].Value = chkStorLimt;


            para[11] = new SqlParameter("@PriceWarnning", SqlDbType.Bit);
            para[11].Value = PriceWarnning;

            para[12] = new SqlParameter("@chkSnNes", SqlDbType.Bit);
            para[12].Value = chkSnNes;

            para[13] = new SqlParameter("@chkAutoPrice", SqlDbType.Bit);
            para[13].Value = chkAutoPrice;

            para[14] = new SqlParameter("@SelectCost", SqlDbType.Bit);
            para[14].Value = SelectCost;

            // Each AutoPrice text is converted to Money at execution, so "2.5" is sent as 2.5000
            // and an empty value becomes NULL instead of zero.
            para[15] = new SqlParameter("@AutoPrice1", SqlDbType.Money);
            if (AutoPrice1 != string.Empty) para[15].Value = AutoPrice1; else para[15].Value = DBNull.Value;

            para[16] = new SqlParameter("@AutoPrice2", SqlDbType.Money);
            if (AutoPrice2 != string.Empty) para[16].Value = AutoPrice2; else para[16].Value = DBNull.Value;

            para[17] = new SqlParameter("@AutoPrice3", SqlDbType.Money);
            if (AutoPrice3 != string.Empty) para[17].Value = AutoPrice3; else para[17].Value = DBNull.Value;

            para[18] = new SqlParameter("@AutoPrice4", SqlDbType.Money);
            if (AutoPrice4 != string.Empty) para[18].Value = AutoPrice4; else para[18].Value = DBNull.Value;

            para[19] = new SqlParameter("@AutoPrice5", SqlDbType.Money);
            if (AutoPrice5 != string.Empty) para[19].Value = AutoPrice5; else para[19].Value = DBNull.Value;

            para[20] = new SqlParameter("@chkAutoPriceCardLevel", SqlDbType.Bit);
            para[20].Value = chkAutoPriceCardLevel;


            para[21] = new SqlParameter("@CostingPolicy", SqlDbType.Bit);
            para[21].Value = CostingPolicy;

            para[22] = new SqlParameter("@PriceWarnningBlock", SqlDbType.Bit);
            para[22].Value = PriceWarnningBlock;

            para[23] = new SqlParameter("@QtyAlarmBalance", SqlDbType.Bit);
            para[23].Value = QtyAlarmBalance;

            // SelectCostPolicy is text and gets no fallback, unlike the Bit flags around it.
            para[24] = new SqlParameter("@SelectCostPolicy", SqlDbType.NVarChar, 50);
            para[24].Value = SelectCostPolicy;

            para[25] = new SqlParameter("@ForceCostPolice", SqlDbType.Bit);
            para[25].Value = ForceCostPolice;

            para[26] = new SqlParameter("@QtyAlarmStorLevel", SqlDbType.Bit);
            para[26].Value = QtyAlarmStorLevel;


            para[27] = new SqlParameter("@ForceCardPrice", SqlDbType.Bit);
            para[27].Value = ForceCardPrice;

            para[28] = new SqlParameter("@chkAutoFillExpiryDate", SqlDbType.Bit);
            para[28].Value = chkAutoFillExpiryDate;

            para[29] = new SqlParameter("@IsShowBirUnit", SqlDbType.Bit);
            para[29].Value = IsShowBirUnit;
            

            obj.ExecuteCommand("update_stor_setting", para);
            obj.close();
        }

        /// <summary>
        /// Returns the unit list; pairs with add_unit, update_units and delete_unit.
        /// </summary>
        public DataTable get_unit() 
        {
           DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit", null);
            obj.close();
            return data;
        }

        /// <summary>
        /// Parameterless delete; the delete_unit procedure decides the scope.
        /// </summary>
        public void delete_unit()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            obj.ExecuteCommand("delete_unit", null);
            obj.close();
        }

        /// <summary>
        /// UntitID is a real int here, so no string conversion happens at execution; UnitName is
        /// sent unchanged.
        /// </summary>
        public void add_unit(string UnitName, int UntitID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@UnitName", SqlDbType.NVarChar, 50);
            para[0].Value = UnitName;

            para[1] = new SqlParameter("@UntitID", SqlDbType.Int);
            para[1].Value = UntitID;

            obj.ExecuteCommand("add_unit", para);
            obj.close();
        }

        /// <summary>
        /// Same two parameters as add_unit, routed to update_units.
        /// </summary>
        public void update_units(string UnitName, int UntitID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@UnitName", SqlDbType.NVarChar, 50);
            para[0].Value = UnitName;

            para[1] = new SqlParameter("@UntitID", SqlDbType.Int);
            para[1].Value = UntitID;

            obj.ExecuteCommand("update_units", para);
            obj.close();
        }

        /// <summary>
        /// Writes one Dgt6 value for one product code, both as given.
        /// </summary>
        public void update_prd_dgt6(string ProductCode, string Dgt6)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@Dgt6", SqlDbType.NVarChar, 50);
            para[1].Value = Dgt6;

            obj.ExecuteCommand("update_prd_dgt6", para);
            obj.close();
        }

        /// <summary>
        /// Returns the price-name rows with no filter.
        /// </summary>
        public DataTable get_price_name()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_price_name", null);
            obj.close();
            return data;
        }

        /// <summary>
        /// An empty PriceName is sent as NULL here, while add_price_name sends it as an empty
        /// string, so the two paths can store different values for a blank name.
        /// </summary>
        public void update_price_name(string PriceName, string PriceID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@PriceName", SqlDbType.NVarChar, 50);
            if (PriceName != string.Empty) para[0].Value = PriceName; else para[0].Value = DBNull.Value;

            para[1] = new SqlParameter("@PriceID", SqlDbType.NVarChar, 50);
            para[1].Value = PriceID;

            obj.ExecuteCommand("update_price_name", para);
            obj.close();
        }

        /// <summary>
        /// Sends one Bit flag together with the PriceID it applies to.
        /// </summary>
        public void update_selecedOuter_price(bool rdb, string PriceID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@rdb", SqlDbType.Bit);
            para[0].Value = rdb;

            para[1] = new SqlParameter("@PriceID", SqlDbType.NVarChar, 50);
            para[1].Value = PriceID;

            obj.ExecuteCommand("update_selecedOuter_price", para);
            obj.close();
        }

        /// <summary>
        /// Inserts a price name and ID, both unchanged.
        /// </summary>
        public void add_price_name(string PriceName, string PriceID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@PriceName", SqlDbType.NVarChar, 50);
            para[0].Value = PriceName;

            para[1] = new SqlParameter("@PriceID", SqlDbType.NVarChar, 50);
            para[1].Value = PriceID;

            obj.ExecuteCommand("add_price_name", para);
            obj.close();
        }

        /// <summary>
        /// Records a preview price entry: Prd, AccID, the three prices and the three quantities
        /// become NULL when empty, while Date and Doc are always sent as given.
        /// </summary>
        public void Add_prevew_price(string Prd,string AccID ,DateTime Date,string Doc, string Price1, string Price2, string Price3 , string Qty1 ,string Qty2 ,string Qty3 )
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[10];
            para[0] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (Prd != string.Empty) para[0].Value = Prd; else para[0].Value = DBNull.Value;

            para[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) para[1].Value = AccID; else para[1].Value = DBNull.Value;

            para[2] = new SqlParameter("@Date", SqlDbType.Date);
            para[2].Value = Date;


            para[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[3].Value = Doc;

            para[4] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty) para[4].Value = Price1; else para[4].Value = DBNull.Value;

            para[5] = new SqlParameter("@Price2", SqlDbType.Money);
            if (Price2 != string.Empty) para[5].Value = Price2; else para[5].Value = DBNull.Value;

            para[6] = new SqlParameter("@Price3", SqlDbType.Money);
            if (Price3 != string.Empty) para[6].Value = Price3; else para[6].Value = DBNull.Value;

            // Quantities are declared Money, so fractional text such as "1.5" is kept with its
            // decimals rather than rounded to a whole number.
            para[7] = new SqlParameter("@Qty1", SqlDbType.Money);
            if (Qty1 != string.Empty) para[7].Value = Qty1; else para[7].Value = DBNull.Value;

            para[8] = new SqlParameter("@Qty2", SqlDbType.Money);
            if (Qty2 != string.Empty) para[8].Value = Qty2; else para[8].Value = DBNull.Value;

            para[9] = new SqlParameter("@Qty3", SqlDbType.Money);
            if (Qty3 != string.Empty) para[9].Value = Qty3; else para[9].Value = DBNull.Value;


            obj.ExecuteCommand("Add_prevew_price", para);
            obj.close();
        }

        /// <summary>
        /// Returns the unit and price rows for one product code.
        /// </summary>
        public DataTable get_unit_and_price(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_and_price", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Looks up by product, Prj and AccID, all passed as given, so empty values are matched as
        /// empty strings.
        /// </summary>
        public DataTable get_oter_price_in_dely(string ProductCode, string Prj ,string AccID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            para[1].Value = Prj;

            para[2] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            para[2].Value = AccID;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_oter_price_in_dely", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// DelyID is text bound to an Int parameter, so it must be integer text such as "42".
        /// </summary>
        public DataTable get_Dely_IN_prevew_Price(string DelyID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@DelyID", SqlDbType.Int);
            para[0].Value = DelyID;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_Dely_IN_prevew_Price", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Takes the same integer DelyID as get_Dely_IN_prevew_Price plus a product ID, and returns
        /// the comparison rows.
        /// </summary>
        public DataTable Compare_Dely_IN_prevew_Price(string DelyID, string PrdID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@DelyID", SqlDbType.Int);
            para[0].Value = DelyID;

            para[1] = new SqlParameter("@PrdID ", SqlDbType.NVarChar, 50);
            para[1].Value = PrdID;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("Compare_Dely_IN_prevew_Price", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Returns the get_unit_rdb_prevew_Price rows for one product.
        /// </summary>
        public DataTable get_unit_rdb_prevew_Price(string Prd)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Prd ", SqlDbType.NVarChar, 50);
            para[0].Value = Prd;
           
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_rdb_prevew_Price", para);
            obj.close();
            return data;
        }


        /// <summary>
        /// Same single-product lookup, routed to get_unit_Name_prevew_Price.
        /// </summary>
        public DataTable get_unit_Name_prevew_Price(string Prd)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Prd ", SqlDbType.NVarChar, 50);
            para[0].Value = Prd;
          

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_Name_prevew_Price", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Sends product, optional account, unit, direction flag and the current language; an empty
        /// AccID becomes NULL, and Unit must be integer text because it is bound as Int.
        /// </summary>
        public DataTable get_prevew_price(string Prd, string AccID, string Unit,bool InOut )
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[5];
            para[0] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            para[0].Value = Prd;


            para[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) para[1].Value = AccID; else para[1].Value = DBNull.Value;

            para[2] = new SqlParameter("@Unit ", SqlDbType.Int);
            para[2].Value = Unit;

            // InOut is a Bit, so the procedure gets 1 for true and 0 for false.
            para[3] = new SqlParameter("@InOut ", SqlDbType.Bit);
            para[3].Value = InOut;

            para[4] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // Like get_stock_Acc_final, the language setting read at call time shapes the returned
            // text.
            para[4].Value =Settings.Default.language ;
          
           

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_prevew_price", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// An empty Price1 becomes NULL; otherwise it must parse as Money, for example "10.75".
        /// </summary>
        public DataTable compare_prevew_price_to_add(string Prd, string Price1)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            para[0].Value = Prd;


            para[1] = new SqlParameter("@Price1", SqlDbType.Money);

            if (Price1 != string.Empty) para[1].Value = Price1; else para[1].Value = DBNull.Value;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("compare_prevew_price_to_add", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// All three values go as text, including index and UnitRdb, so no numeric conversion
        /// occurs in this call.
        /// </summary>
        public DataTable get_unit_value(string ProductCode, string index , string UnitRdb)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@index", SqlDbType.NVarChar, 50);
            para[1].Value = index;

            para[2] = new SqlParameter("@UnitRdb", SqlDbType.NVarChar, 50);
            para[2].Value = UnitRdb;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_value", para);
            obj.close();
            return data;
        }
        /// <summary>
        /// Returns the getUnitInPosVocher rows for one product code.
        /// </summary>
        public DataTable getUnitInPosVocher(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getUnitInPosVocher", para);
            obj.close();
            return data;
        }


        /// <summary>
        /// Returns the GetItemsSize rows for one product code.
        /// </summary>
        public DataTable GetItemsSize(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("GetItemsSize", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// ID is bound as Int, so it must be integer text such as "3".
        /// </summary>
        public DataTable get_unit_name_from_ID(string ID)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ID", SqlDbType.Int);
            para[0].Value = ID;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_name_from_ID", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Parameterless query returning what get_unitID_to_import yields.
        /// </summary>
        public DataTable get_unitID_to_import()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unitID_to_import", null);
            obj.close();
            return data;
        }


        /// <summary>
        /// Returns the get_unist_rdb rows for one product code.
        /// </summary>
        public DataTable get_unist_rdb(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unist_rdb", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Takes the product code and unit in this order; getUnitIndex takes the same two values
        /// the other way round and calls a different procedure.
        /// </summary>
        public DataTable get_unit_index(string ProductCode ,string unit)
        {
            DataAccessLayer obj = new DataAccessLayer();
           
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@unit", SqlDbType.NVarChar, 50);
            para[1].Value = unit;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_index", para);
            obj.close();
            return data;
        }
        public DataTable unit_index(string PrdID, string unit)
        {
            DataAccessLayer obj = new DataAccessLayer();
           
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            para[0].Value = PrdID;

            para[1] = new SqlParameter("@unit", SqlDbType.NVarChar, 50);
            para[1].Value = unit;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("unit_index", para);
            obj.close();
            return data;
        }

        public DataTable get_price_in_buy(string ProductCode ,bool Avg ,bool Last)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@Avg", SqlDbType.Bit);
            para[1].Value = Avg;

            para[2] = new SqlParameter("@Last", SqlDbType.Bit);
            para[2].Value = Last;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_price_in_buy", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Returns the ComparePrice rows for one document.
        /// </summary>
        public DataTable ComparePrice(string Doc)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc ", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("ComparePrice", para);
            obj.close();
            return data;
        }


        /// <summary>
        /// Returns the getPrdEnamePrint rows for one product code.
        /// </summary>
        public DataTable getPrdEnamePrint(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode ", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getPrdEnamePrint", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Parameterless query returning the getProductsTree rows.
        /// </summary>
        public DataTable getProductsTree()
        {
            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getProductsTree", null);
            obj.close();
            return data;
        }

        /// <summary>
        /// The name parameter allows 100 characters, wider than the 50 used elsewhere, and the
        /// current language setting is sent alongside it.
        /// </summary>
        public DataTable get_PrdByName(string ProductName)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@ProductName", SqlDbType.NVarChar, 100);
            para[0].Value = ProductName;

            para[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            para[1].Value = ALTENIX.Properties.Settings.Default.language;
            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_PrdByName", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Passes the old and new store names as given, leaving the procedure to apply the rename.
        /// </summary>
        public void UpdateStorName(string OldStor, string NewStor)
        {

            DataAccessLayer obj = new DataAccessLayer();
            obj.open();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@OldStor", SqlDbType.NVarChar, 50);
            para[0].Value = OldStor;


            para[1] = new SqlParameter("@NewStor", SqlDbType.NVarChar, 50);
            para[1].Value = NewStor;

            obj.ExecuteCommand("UpdateStorName", para);
            obj.close();
        }

        /// <summary>
        /// Returns the get_unit_NameInVocher rows for one product code.
        /// </summary>
        public DataTable get_unit_NameInVocher(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_unit_NameInVocher", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// UnitIndex is a real int, so only the product code travels as text.
        /// </summary>
        public DataTable get_Price_For_Multi_Units(string ProductCode, int UnitIndex)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@UnitIndex", SqlDbType.Int);
            para[1].Value = UnitIndex;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("get_Price_For_Multi_Units", para);
            obj.close();
            return data;

        }

        /// <summary>
        /// Core query for the two FNgetPrdUnits helpers; QtyValue becomes NULL when empty and
        /// otherwise must parse as Money, while UnitIndex and SelectedCol are ints.
        /// </summary>
        public DataTable getPrdUnits(string ProductCode, int UnitIndex, string QtyValue,int SelectedCol)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[4];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            para[1] = new SqlParameter("@UnitIndex", SqlDbType.Int);
            para[1].Value = UnitIndex;

            para[2] = new SqlParameter("@QtyValue", SqlDbType.Money);
            if(QtyValue!=string.Empty)para[2].Value = QtyValue;else para[2].Value = DBNull.Value;

            para[3] = new SqlParameter("@SelectedCol", SqlDbType.Int);
            para[3].Value = SelectedCol;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getPrdUnits", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Runs getPrdUnits and, if any row comes back, writes its first column into the unit cell
        /// of row rowIdex; nothing is written when the result is empty, so the grid keeps its old
        /// values.
        /// </summary>
        public void FNgetPrdUnits(string ProductCode, int UnitIndex, string QtyValue, DataGridView DGV, int rowIdex, int UnitColIndex, int Qty1ColIndex, int Qty2ColIndex, int Qty3ColIndex ,int SelectedCol)
        {
            DataTable get_prd = new DataTable();
            get_prd = getPrdUnits(ProductCode, UnitIndex, QtyValue,SelectedCol);
            if (get_prd.Rows.Count > 0)
            {
                DGV.Rows[rowIdex].Cells[UnitColIndex].Value = get_prd.Rows[0][0].ToString();
                // Column 4 of the first row acts as a selector: for "2" or "3", columns 1 to 3 are
                // copied into the three quantity cells, while any other value leaves those cells
                // untouched, so the result must carry at least five columns.
                if (get_prd.Rows[0][4].ToString() == "2" || get_prd.Rows[0][4].ToString() == "3")
                {
                    DGV.Rows[rowIdex].Cells[Qty1ColIndex].Value = get_prd.Rows[0][1].ToString();
                    DGV.Rows[rowIdex].Cells[Qty2ColIndex].Value = get_prd.Rows[0][2].ToString();
                    DGV.Rows[rowIdex].Cells[Qty3ColIndex].Value = get_prd.Rows[0][3].ToString();
                }

            }
        }

        /// <summary>
        /// Runs getPrdUnits with SelectedCol fixed at 1 and puts the first column of the first row
        /// on the button's text; with no rows the button text stays as it was.
        /// </summary>
        public void FNgetPrdUnitsInStrProduction(string ProductCode, int UnitIndex, string QtyValue, Button btn)
        {
            DataTable get_prd = new DataTable();
            get_prd = getPrdUnits(ProductCode, UnitIndex, QtyValue, 1);
            if (get_prd.Rows.Count > 0)
            {
                btn.Text= get_prd.Rows[0][0].ToString();                
            }
        }

        /// <summary>
        /// Takes the unit first and the product code second, the reverse of get_unit_index.
        /// </summary>
        public DataTable getUnitIndex(string unit, string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@unit", SqlDbType.NVarChar, 50);
            para[0].Value = unit;

            para[1] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[1].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getUnitIndex", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Fills UnitIndex and UnitRdb from the first row of getUnitIndex; each ref value is left
        /// unchanged when no row comes back or when its column is empty.
        /// </summary>
        public void FNgetUnitIndex(string unit, string ProductCode ,ref int UnitIndex ,ref int UnitRdb)
        {
            DataTable get_prd = new DataTable();
            get_prd = getUnitIndex(unit, ProductCode);
            if (get_prd.Rows.Count > 0)
            {                
                // Column 0 goes to UnitIndex and column 1 to UnitRdb, so a row ("2", "") sets
                // UnitIndex to 2 and keeps the caller's UnitRdb; non-numeric text makes
                // Convert.ToInt32 throw.
                if(get_prd.Rows[0][0].ToString()!= string.Empty)UnitIndex = Convert.ToInt32(get_prd.Rows[0][0].ToString());
                if(get_prd.Rows[0][1].ToString()!= string.Empty)UnitRdb = Convert.ToInt32(get_prd.Rows[0][1].ToString());
            }
        }

        /// <summary>
        /// Returns the getPartNumInVocher rows for one product code.
        /// </summary>
        public DataTable getPartNumInVocher(string ProductCode)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            para[0].Value = ProductCode;

            obj.open();
            DataTable data = new DataTable();
            data = obj.SelectData("getPartNumInVocher", para);
            obj.close();
            return data;
        }

        /// <summary>
        /// Writes the first column of the first result row into column col of the grid's current
        /// row, or an empty string when nothing is found, so it needs DGV.CurrentRow to be set.
        /// </summary>
        public void ApplyPartNum(string ProductCode, DataGridView DGV, int col)
        {
            DataTable get_prd = new DataTable();
            get_prd = getPartNumInVocher(ProductCode);
            if (get_prd.Rows.Count > 0) DGV.CurrentRow.Cells[col].Value = get_prd.Rows[0][0].ToString(); else DGV.CurrentRow.Cells[col].Value = "";
        }

    }
}
