/*
 * Wraps the stored procedures for opening stock entries: reading detail rows and the entry number,
 * inserting detail lines, deleting and posting by document, updating the header and saving the
 * screen's column options. Every method makes a new DataAccessLayer, opens it and binds a
 * SqlParameter array sized to its procedure. It calls SelectData or ExecuteCommand and closes the
 * connection before returning. The class keeps no fields, so calls share only the database; the
 * Doc and post strings are the keys the delete and post procedures receive.
 */
using System;




using System.Data;

using System.Data.SqlClient;

using ALTENIX.DAL;

using ALTENIX.Properties;




using System.Windows.Forms;





namespace ALTENIX.BL

{
class OpenStock    {



    /// <summary>
    /// Parameterless read of get_stock_open_detels; the table is returned as SelectData built it.
    /// </summary>
    public DataTable get_stock_open_detels()

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        DataTable dt = new DataTable();

        dt = S.SelectData("get_stock_open_detels", null);

        S.close();

        return (dt);

    }







    /// <summary>
    /// Parameterless read of get_open_Stock_no.
    /// </summary>
    public DataTable get_open_Stock_no()

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        DataTable dt = new DataTable();

        dt = S.SelectData("get_open_Stock_no", null);

        S.close();

        return (dt);

    }



    /// <summary>
    /// Inserts one stock detail line. PrdID, Stor, the three quantities, Price1, Rak and CostID map
    /// an exact empty string to DBNull, while Unit, Doc, Remarks and SerialNumber are sent as
    /// given. Quantities and Price1 are strings typed Money, so "2.5" converts at execution and
    /// unparseable text makes ExecuteCommand throw.
    /// </summary>
    public void add_open_stock_deteles(

           string PrdID, string Unit,string Stor,

           string Qty11,string Qty22, string Qty33,

           string Price1, string Rak, DateTime AccDate, string Doc,

           string Remarks, string op, string PrdExpiryDate, string SerialNumber, string CostID)

    {

        // Receives the TryParse result only; the parameter itself is filled from the original
        // string.
        DateTime expiryDate;



        DataAccessLayer S = new DataAccessLayer();

        S.open();

        SqlParameter[] parameters = new SqlParameter[15];



        parameters[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);

        if (PrdID != string.Empty)

            parameters[0].Value = PrdID;

        else

            parameters[0].Value = DBNull.Value;



        parameters[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);

        parameters[1].Value = Unit;



        parameters[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);

        if (Stor != string.Empty)

            parameters[2].Value = Stor;

        else

            parameters[2].Value = DBNull.Value;



        // Example: Qty11 "" stores NULL, while Qty11 "3" is sent as 3 in the Money column.
        parameters[3] = new SqlParameter("@Qty11", SqlDbType.Money);

        if (Qty11 != string.Empty)

            parameters[3].Value = Qty11;

        else

            parameters[3].Value = DBNull.Value;





        parameters[4] = new SqlParameter("@Qty22", SqlDbType.Money);

        if (Qty22 != string.Empty)

            parameters[4].Value = Qty22;

        else

            parameters[4].Value = DBNull.Value;





        parameters[5] = new SqlParameter("@Qty33", SqlDbType.Money);

        if (Qty33 != string.Empty)

            parameters[5].Value = Qty33;

        else

            parameters[5].Value = DBNull.Value;





        parameters[6] = new SqlParameter("@Price1", SqlDbType.Money);

        if (Price1 != string.Empty)

            parameters[6].Value = Price1;

        else

            parameters[6].Value = DBNull.Value;





        parameters[7] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);

        if (Rak != string.Empty)

            parameters[7].Value = Rak;

        else

            parameters[7].Value = DBNull.Value;





        parameters[8] = new SqlParameter("@AccDate", SqlDbType.Date);

        parameters[8].Value = AccDate;



        parameters[9] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

        parameters[9].Value = Doc;



        parameters[10] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);

        parameters[10].Value = Remarks;



        // op is text bound to Int with no empty check, so it must be integer text.
        parameters[11] = new SqlParameter("@op", SqlDbType.Int);

        parameters[11].Value = op;



        parameters[12] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);

        // The expiry date is checked with TryParse under the current culture instead of an empty
        // test. "" or "n/a" parse as false and NULL is stored. Parseable text is sent as the
        // string itself and converted again by SqlClient.
        bool dateValue = DateTime.TryParse(PrdExpiryDate, out expiryDate);

        if (dateValue == true)

            parameters[12].Value = PrdExpiryDate;

        else

            parameters[12].Value = DBNull.Value;





        parameters[13] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);

        parameters[13].Value = SerialNumber;



        parameters[14] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);

        if (CostID != string.Empty)

            parameters[14].Value = CostID;

        else

            parameters[14].Value = DBNull.Value;



        S.ExecuteCommand("add_open_stock_deteles", parameters);

        S.close();

    }





    /// <summary>
    /// Deletes entries for one document through delete_ent_for_update; OpenChic has a method of the
    /// same name keyed by header ID instead.
    /// </summary>
    public void delete_ent_for_update(string Doc)

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        SqlParameter[] parameters = new SqlParameter[1];



        parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

        parameters[0].Value = Doc;



        S.ExecuteCommand("delete_ent_for_update", parameters);

        S.close();

    }





    /// <summary>
    /// Marks the detail rows of a document with a post value through post_ent_deteles.
    /// </summary>
    public void post_ent_deteles(string Doc, string post)

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();

        SqlParameter[] parameters = new SqlParameter[2];



        parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

        parameters[0].Value = Doc;



        parameters[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);

        parameters[1].Value = post;



        S.ExecuteCommand("post_ent_deteles", parameters);

        S.close();



    }



    /// <summary>
    /// Runs post_open_Stock with only the post value as input.
    /// </summary>
    public void post_open_Stock(string post)

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        SqlParameter[] parameters = new SqlParameter[1];



        parameters[0] = new SqlParameter("@post", SqlDbType.NVarChar, 50);

        parameters[0].Value = post;

        S.ExecuteCommand("post_open_Stock", parameters);

        S.close();

    }



    /// <summary>
    /// Sends Date, Remarks (up to 200 characters) and Post to update_open_Stock.
    /// </summary>
    public void update_open_Stock(DateTime Date, string Remarks, string Post)

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        SqlParameter[] parameters = new SqlParameter[3];



        parameters[0] = new SqlParameter("@Date", SqlDbType.Date);

        parameters[0].Value = Date;



        parameters[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);

        parameters[1].Value = Remarks;



        parameters[2] = new SqlParameter("@Post", SqlDbType.NVarChar, 50);

        parameters[2].Value = Post;

        S.ExecuteCommand("update_open_Stock", parameters);

        S.close();

    }



    /// <summary>
    /// Saves eleven option values in one call: ten flags as Bit and CmbDefulPrice as NVarChar(50)
    /// text.
    /// </summary>
    public void update_open_Stock_option(bool chkStor,

        bool ChkQty, bool chkUnit, bool chkRemarks, bool chkRak,

        bool chkQty3, bool chkExpiryDate, bool SerialNo, bool CostCol, string CmbDefulPrice, bool chkPartNum)

    {

        DataAccessLayer S = new DataAccessLayer();

        S.open();



        SqlParameter[] parameters = new SqlParameter[11];



        parameters[0] = new SqlParameter("@chkStor", SqlDbType.Bit);

        parameters[0].Value = chkStor;



        parameters[1] = new SqlParameter("@ChkQty", SqlDbType.Bit);

        parameters[1].Value = ChkQty;



        parameters[2] = new SqlParameter("@chkUnit", SqlDbType.Bit);

        parameters[2].Value = chkUnit;



        parameters[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);

        parameters[3].Value = chkRemarks;



        parameters[4] = new SqlParameter("@chkRak", SqlDbType.Bit);

        parameters[4].Value = chkRak;



        parameters[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);

        parameters[5].Value = chkQty3;



        parameters[6] = new SqlParameter("@chkExpiryDate", SqlDbType.Bit);

        parameters[6].Value = chkExpiryDate;



        parameters[7] = new SqlParameter("@SerialNo", SqlDbType.Bit);

        parameters[7].Value = SerialNo;



        parameters[8] = new SqlParameter("@CostCol", SqlDbType.Bit);

        parameters[8].Value = CostCol;



        parameters[9] = new SqlParameter("@CmbDefulPrice", SqlDbType.NVarChar,50);

        parameters[9].Value = CmbDefulPrice;



        parameters[10] = new SqlParameter("@chkPartNum", SqlDbType.Bit);

        parameters[10].Value = chkPartNum;



        S.ExecuteCommand("update_open_Stock_option", parameters);

        S.close();

    }







}

}
