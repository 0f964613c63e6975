/*
 * Wraps a set of stored procedures behind plain methods, so that forms can read and write standard
 * production records, their detail lines and the cost account lines tied to a record. Each method
 * builds its own DataAccessLayer, opens it, runs one named procedure and closes it. No connection
 * or other state lives between calls, so callers may invoke the methods in any order. Queries
 * return the DataTable from SelectData, while writes go through ExecuteCommand and return nothing.
 * Arguments arrive as strings, are typed by their SqlParameter declarations, and empty optional
 * values become NULL or zero before sending.
 */
using System.Data;
namespace ALTENIX.BL
{
/// <summary>
/// Holds no fields and each method stands alone, so one instance can serve many calls or a new one
/// can be made per call.
/// </summary>
class StandaredProdection
{
 /// <summary>
 /// Passes null instead of a parameter array because the procedure takes no arguments, and returns
 /// whatever rows it yields, possibly none.
 /// </summary>
 public DataTable get_last_StnPR_ID()
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("get_last_StnPR_ID", null);
     AccDD.close();
     return dt;
 }
 public DataTable get_last_StnPR_no()
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("get_last_StnPR_no", null);
     AccDD.close();
     return dt;
 }
 public DataTable get_last_StnPR_deteles(string Doc, string lang)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[2];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.NVarChar, 50);
     prams[0].Value = Doc;
     prams[1] = new System.Data.SqlClient.SqlParameter("@lang", SqlDbType.NVarChar, 50);
     prams[1].Value = lang;
     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("get_last_StnPR_deteles", prams);
     AccDD.close();
     return dt;
 }

 public DataTable getSTRCostAcc(string STRNO)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];
     prams[0] = new System.Data.SqlClient.SqlParameter("@STRNO", SqlDbType.Int);
     prams[0].Value = STRNO;

     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("getSTRCostAcc", prams);
     AccDD.close();
     return dt;
 }

 /// <summary>
 /// ID follows the same int conversion rule, and the result of ExecuteCommand is not read, so the
 /// caller gets no row count or new key back.
 /// </summary>
 public void Add_StnPR_no(string ID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int);
     prams[0].Value = ID;
     AccDD.ExecuteCommand("Add_StnPR_no", prams);
     AccDD.close();
 }
 public void Delete_StnPR_update(string ID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int);
     prams[0].Value = ID;
     AccDD.ExecuteCommand("Delete_StnPR_update", prams);
     AccDD.close();
 }

 public void Delete_StnPR(string ID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int);
     prams[0].Value = ID;
     AccDD.ExecuteCommand("Delete_StnPR", prams);
     AccDD.close();
 }

 public void update_StnPR_no(string ID, string Name, string Remarks, string ProdactionStor, string PrdUnit)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[5];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int);
     prams[0].Value = ID;

     prams[1] = new System.Data.SqlClient.SqlParameter("@Name", SqlDbType.NVarChar, 100);
     prams[1].Value = Name;

     prams[2] = new System.Data.SqlClient.SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
     prams[2].Value = Remarks;

     prams[3] = new System.Data.SqlClient.SqlParameter("@ProdactionStor", SqlDbType.NVarChar, 100);
     prams[3].Value = ProdactionStor;
     prams[4] = new System.Data.SqlClient.SqlParameter("@PrdUnit", SqlDbType.NVarChar, 50);
     // An empty PrdUnit is sent as SQL NULL instead of an empty string, while any other text,
     // including spaces, is sent unchanged.
     if (PrdUnit != string.Empty) prams[4].Value = PrdUnit;
     else prams[4].Value = System.DBNull.Value;

     AccDD.ExecuteCommand("update_StnPR_no", prams);
     AccDD.close();
 }

 /// <summary>
 /// AssID goes as Int, PRDID, Unit and StorDetales go as text, and the four numeric fields go as
 /// Money, each string converted when the command executes.
 /// </summary>
 public void Add_StnPR_deteles(string AssID,string PRDID, string Unit, string Qty, string Qty1,string Qty2,string Price,string StorDetales)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[8];

     prams[0] = new System.Data.SqlClient.SqlParameter("@AssID", SqlDbType.Int);
     prams[0].Value = AssID;
     
     prams[1] = new System.Data.SqlClient.SqlParameter("@PRDID", SqlDbType.NVarChar,50);
     prams[1].Value = PRDID;
     
     prams[2] = new System.Data.SqlClient.SqlParameter("@Unit", SqlDbType.NVarChar,50);
     prams[2].Value = Unit;

     // Qty, Qty1, Qty2 and Price each become NULL when empty, so a line with Qty "5" and Price ""
     // stores quantity 5 and no price. A non-empty value must parse as money, e.g. "2.5".
     prams[3] = new System.Data.SqlClient.SqlParameter("@Qty", SqlDbType.Money);
     if (Qty != string.Empty) prams[3].Value = Qty;
     else prams[3].Value = System.DBNull.Value;

     prams[4] = new System.Data.SqlClient.SqlParameter("@Qty1", SqlDbType.Money);
     if (Qty1 != string.Empty) prams[4].Value = Qty1;
     else prams[4].Value = System.DBNull.Value;

     prams[5] = new System.Data.SqlClient.SqlParameter("@Qty2", SqlDbType.Money);
     if (Qty2 != string.Empty) prams[5].Value = Qty2;
     else prams[5].Value = System.DBNull.Value;

     prams[6] = new System.Data.SqlClient.SqlParameter("@Price", SqlDbType.Money);
     if (Price != string.Empty) prams[6].Value = Price;
     else prams[6].Value = System.DBNull.Value;
     
     prams[7] = new System.Data.SqlClient.SqlParameter("@StorDetales", SqlDbType.NVarChar, 100);
     prams[7].Value = StorDetales;

     AccDD.ExecuteCommand("Add_StnPR_deteles", prams);
     AccDD.close();
 }

 public void add_STRCostAcc_deteles(string AccID,string Debit, string Credit, 
     string Deteles, string STRNO,string PrdID,string CostID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[7];

     prams[0] = new System.Data.SqlClient.SqlParameter("@AccID", SqlDbType.NVarChar, 50);
     prams[0].Value = AccID;

     // Unlike the quantity fields, an empty Debit or Credit is sent as 0 rather than NULL, so
     // Debit "" with Credit "150" records Debit 0 and Credit 150.
     prams[1] = new System.Data.SqlClient.SqlParameter("@Debit", SqlDbType.Money);
     if (Debit != string.Empty) prams[1].Value = Debit;
     else prams[1].Value = 0;

     prams[2] = new System.Data.SqlClient.SqlParameter("@Credit", SqlDbType.Money);
     if (Credit != string.Empty) prams[2].Value = Credit;
         else prams[2].Value = 0;
     
     prams[3] = new System.Data.SqlClient.SqlParameter("@Deteles", SqlDbType.NVarChar,200);
     prams[3].Value = Deteles;

     // Here STRNO is declared NVarChar(50), whereas getSTRCostAcc and DeleteSTRCostAcc declare
     // @STRNO as Int.
     prams[4] = new System.Data.SqlClient.SqlParameter("@STRNO", SqlDbType.NVarChar, 50);
     prams[4].Value = STRNO;

     prams[5] = new System.Data.SqlClient.SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
     prams[5].Value = PrdID;

     prams[6] = new System.Data.SqlClient.SqlParameter("@CostID", SqlDbType.NVarChar,50);
     prams[6].Value = CostID;

     AccDD.ExecuteCommand("add_STRCostAcc_deteles", prams);
     AccDD.close();
 }

 public void DeleteSTRCostAcc(string ID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     AccDD.open();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];

     prams[0] = new System.Data.SqlClient.SqlParameter("@STRNO", SqlDbType.Int);
     prams[0].Value = ID;

     AccDD.ExecuteCommand("DeleteSTRCostAcc", prams);
     AccDD.close();
 }

 public DataTable get_StnPR_by_ID(string ID)
 {
     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[1];
     prams[0] = new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int);
     prams[0].Value = ID;

     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("get_StnPR_by_ID", prams);
     AccDD.close();
     return dt;
 }

 public DataTable SearchStnPrd(string name)
 {
     string allwords = name;
     string char1 = "";
     string char2 = "";
     string char3 = "";
     string char4 = "";
     char[] delimiterChars = { ' ' };
     // Splitting on a single space keeps empty entries, so "red  bar" with two spaces gives "red",
     // "", "bar" and pushes later words into later slots.
     string[] names = allwords.Split(delimiterChars);
     // Slots left unfilled stay "" rather than NULL, so the procedure always receives all four
     // parameters.
     if (0 < names.Length) char1 = names[0].ToString();
     if (1 < names.Length) char2 = names[1].ToString();
     if (2 < names.Length) char3 = names[2].ToString();
     if (3 < names.Length) char4 = names[3].ToString();

     ALTENIX.DAL.DataAccessLayer AccDD = new ALTENIX.DAL.DataAccessLayer();
     System.Data.SqlClient.SqlParameter[] prams = new System.Data.SqlClient.SqlParameter[4];
     prams[0] = new System.Data.SqlClient.SqlParameter("@name", SqlDbType.NVarChar, 50);
     prams[0].Value = char1;

     prams[1] = new System.Data.SqlClient.SqlParameter("@name1", SqlDbType.NVarChar, 50);
     prams[1].Value = char2;

     prams[2] = new System.Data.SqlClient.SqlParameter("@name2", SqlDbType.NVarChar, 50);
     prams[2].Value = char3;

     prams[3] = new System.Data.SqlClient.SqlParameter("@name3", SqlDbType.NVarChar, 50);
     prams[3].Value = char4;

     AccDD.open();
     DataTable dt = new DataTable();
     dt = AccDD.SelectData("SearchStnPrd", prams);
     AccDD.close();
     return dt;
 }
}
}
