/*
 * Wraps the stored procedures for opening cheque records: reading headers, numbers and IDs,
 * inserting and updating a header, adding its detail lines, posting, deleting and saving the
 * screen's column options. Every method builds its own DataAccessLayer and opens it. It then fills
 * a fixed-size SqlParameter array whose names and SqlDbTypes line up with one procedure, and calls
 * SelectData for reads, returning the DataTable, or ExecuteCommand for writes. The class has no
 * fields, so calls share nothing but the database, and any order between header and detail writes
 * rests with the caller.
 */
using System;




using System.Data;

using System.Data.SqlClient;

using ALTENIX.DAL;

using ALTENIX.Properties;




using System.Windows.Forms;





namespace ALTENIX.BL

{
class OpenChic    {



/// <summary>
/// Returns what get_open_chic yields for one header. OpenChicID is a string bound to an Int
/// parameter, so SqlClient converts it when the command runs: "12" works, while "" or "abc" makes
/// the call throw.
/// </summary>
public  DataTable get_open_chic(string OpenChicID)

{

DataAccessLayer S = new DataAccessLayer();

S.open();

 SqlParameter[] parameters = new SqlParameter[1];

parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[0].Value = OpenChicID;



            



// The empty DataTable made here is replaced by the one SelectData returns.
DataTable dt = new DataTable();

 dt = S.SelectData("get_open_chic", parameters);

S.close();

return (dt);

}







 /// <summary>
 /// Reads with a null parameter array, the form this class uses for each parameterless read; the
 /// returned table holds whatever get_last_openChicNo selects.
 /// </summary>
 public  DataTable get_last_openChicNo()

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();

    

     DataTable dt = new DataTable();

     dt = S.SelectData("get_last_openChicNo",null);

     S.close();

     return (dt);

 }



 /// <summary>
 /// Same parameterless read pattern, against get_last_openChicID.
 /// </summary>
 public DataTable get_last_openChicID()

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();

    

     DataTable dt = new DataTable();

     dt = S.SelectData("get_last_openChicID", null);

     S.close();

     return (dt);



 }



 /// <summary>
 /// Same parameterless read pattern, against get_Chic_no.
 /// </summary>
 public DataTable get_Chic_no()

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



     DataTable dt = new DataTable();

     dt = S.SelectData("get_Chic_no", null);

     S.close();

     return (dt);

 }





 /// <summary>
 /// Reads the saved column options that update_open_chic_option writes.
 /// </summary>
 public DataTable get_open_chic_option()

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



     DataTable dt = new DataTable();

     dt = S.SelectData("get_open_chic_option", null);

     S.close();

     return (dt);



 }



 /// <summary>
 /// Sends a post marker for one header to post_Chic_open_deteles; OpenChicID must be integer text
 /// for its Int parameter.
 /// </summary>
 public  void post_ent_deteles(string OpenChicID,string post)

 {

 DataAccessLayer S = new DataAccessLayer();

S.open();

 SqlParameter[] parameters = new SqlParameter[2];

parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[0].Value = OpenChicID;



             // @post is NVarChar(50); SqlClient cuts a longer string to that size when sending.
             parameters[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);

            parameters[1].Value = post;

            S.ExecuteCommand("post_Chic_open_deteles", parameters);



 }





 /// <summary>
 /// Inserts a header through add_open_Chic_no. OpenChicID and OpenChicNo are both strings bound to
 /// Int parameters, so each must be integer text or ExecuteCommand throws; Date goes as SQL Date,
 /// which keeps the day only.
 /// </summary>
 public void add_open_Chic_no(string OpenChicID, DateTime Date, string Remarks, string OpenChicNo, string Doc, string Inrecycle, string post)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();

     SqlParameter[] parameters = new SqlParameter[7];



parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[0].Value = OpenChicID;



            parameters[1] = new SqlParameter("@Date", SqlDbType.Date);

            parameters[1].Value = Date;



            // Remarks is limited to 50 characters here, while update_open_chic binds the same name
            // as NVarChar(200).
            parameters[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar,50);

            parameters[2].Value = Remarks;





            parameters[3] = new SqlParameter("@OpenChicNo", SqlDbType.Int);

            parameters[3].Value = OpenChicNo;



            parameters[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            parameters[4].Value = Doc;



            parameters[5] = new SqlParameter("@Inrecycle", SqlDbType.NVarChar, 50);

            parameters[5].Value = Inrecycle;



            parameters[6] = new SqlParameter("@post", SqlDbType.NVarChar, 50);

            parameters[6].Value = post;



            S.ExecuteCommand("add_open_Chic_no", parameters);



 }





 /// <summary>
 /// Sets the post value of one header by ID through post_open_chic.
 /// </summary>
 public void post_open_chic(string post, string OpenChicID)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



      SqlParameter[] parameters = new SqlParameter[2];

parameters[0] = new SqlParameter("@post", SqlDbType.NVarChar,50);

            parameters[0].Value = post;



             parameters[1] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[1].Value = OpenChicID;



           



            S.ExecuteCommand("post_open_chic", parameters);



 }







 /// <summary>
 /// Saves the cheque screen options: four flags as Bit and the Doc text, in one call to
 /// update_open_chic_option.
 /// </summary>
 public void update_open_chic_option(bool ChkChicNo, bool ChkBank, string Doc, bool CostCol, bool PrjCol)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



     SqlParameter[] parameters = new SqlParameter[5];





   parameters[0] = new SqlParameter("@ChkChicNo", SqlDbType.Bit);

            parameters[0].Value = ChkChicNo;

            parameters[1] = new SqlParameter("@ChkBank", SqlDbType.Bit);

            parameters[1].Value = ChkBank;



            parameters[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            parameters[2].Value = Doc;



            parameters[3] = new SqlParameter("@CostCol", SqlDbType.Bit);

            parameters[3].Value = CostCol;



            parameters[4] = new SqlParameter("@PrjCol", SqlDbType.Bit);

            parameters[4].Value = PrjCol;





            S.ExecuteCommand("update_open_chic_option", parameters);



            S.close();

 }





 public  void delete_cash_ID(string CachID)

 {

 DataAccessLayer S = new DataAccessLayer();

       S.open();

     SqlParameter[] parameters = new SqlParameter[1];

parameters[0] = new SqlParameter("@CachID", SqlDbType.Int);

            parameters[0].Value = CachID;

            S.ExecuteCommand("delete_Open_chic", parameters);

            S.close();

 }



 /// <summary>
 /// Runs Add_other_acc_open_chic for one document string, with nothing read back.
 /// </summary>
 public void Add_other_acc_open_chic(string doc)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();

    SqlParameter[] parameters = new SqlParameter[1];



            parameters[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);

            parameters[0].Value = doc;



            S.ExecuteCommand("Add_other_acc_open_chic", parameters);

            S.close();

 }



 /// <summary>
 /// Inserts one detail line of a header in a single call to add_open_chic_deteles with 19
 /// parameters. AccID, ChequeDate, CostID and Project turn an exact empty string into DBNull so
 /// NULL is stored. A null argument does not equal string.Empty and is assigned as is. Strings
 /// bound to Money, Int or Date (OP, OpenChicID, OpenChicNo, ChequeDate) are converted by SqlClient
 /// at execution, so text that does not parse makes ExecuteCommand throw.
 /// </summary>
 public void add_open_chic_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post,string OtherAccID, string OP,

            string ChequeNO, string ChecqueType,  string CastBank,string chequeState, string ChequeDate,string OpenChicID, string OpenChicNo,string chicDoc, string CostID, string Project)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



   SqlParameter[] parameters = new SqlParameter[19];



  parameters[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);

    // Example: AccID "" stores NULL, while "1101" is sent unchanged; whitespace such as " " is not
    // treated as empty.
    if (AccID != string.Empty)

     parameters[0].Value = AccID;

    else

        parameters[0].Value = DBNull.Value;







            // Debit and Credit are doubles into Money, which keeps four decimal places.
            parameters[1] = new SqlParameter("@Debit", SqlDbType.Money);

            parameters[1].Value = Debit;



            parameters[2] = new SqlParameter("@Credit", SqlDbType.Money);

            parameters[2].Value = Credit;



            parameters[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar,200);

            parameters[3].Value = Deteles;



            parameters[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            parameters[4].Value = Doc;



            parameters[5] = new SqlParameter("@AccDate", SqlDbType.Date);

            parameters[5].Value = AccDate;



            parameters[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);

            parameters[6].Value = post;



            parameters[7] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);

            parameters[7].Value = OtherAccID;



            // OP comes in as text but is typed Money, e.g. "0" or "1.5"; there is no empty-string
            // check for it.
            parameters[8] = new SqlParameter("@OP", SqlDbType.Money);

            parameters[8].Value = OP;



   parameters[9] = new SqlParameter("@ChequeNO", SqlDbType.NVarChar, 50);

            parameters[9].Value = ChequeNO;



            parameters[10] = new SqlParameter("@ChecqueType", SqlDbType.NVarChar,50);

            parameters[10].Value = ChecqueType;



            parameters[11] = new SqlParameter("@CastBank", SqlDbType.NVarChar, 50);

            parameters[11].Value = CastBank;



           parameters[12] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);

            parameters[12].Value = chequeState;



     parameters[13] = new SqlParameter("@ChequeDate", SqlDbType.Date);

      // Only an exact "" becomes NULL; any other text must convert to a date when the command is
      // sent.
      if (ChequeDate != string.Empty)

           parameters[13].Value = ChequeDate;

     else

      parameters[13].Value = DBNull.Value;



     parameters[14] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[14].Value = OpenChicID;

            parameters[15] = new SqlParameter("@OpenChicNo", SqlDbType.Int);

            parameters[15].Value = OpenChicNo;

            parameters[16] = new SqlParameter("@chicDoc", SqlDbType.NVarChar, 50);

            parameters[16].Value = chicDoc;

            // CostID and Project below follow the same empty-to-NULL rule as AccID.
            parameters[17] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);

            if (CostID != string.Empty)

                parameters[17].Value = CostID;

            else

                parameters[17].Value = DBNull.Value;


            parameters[18] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);

            if (Project != string.Empty)

                parameters[18].Value = Project;

            else

                parameters[18].Value = DBNull.Value;





            S.ExecuteCommand("add_open_chic_deteles", parameters);

            S.close();

 }



 /// <summary>
 /// Runs delete_OpenChic_for_update for one header. Unlike the rest of this class, the ID is bound
 /// as NVarChar(50), so SqlClient passes the text without converting it to a number.
 /// </summary>
 public void delete_ent_for_update(string OpenChicID)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



  SqlParameter[] parameters = new SqlParameter[1];



            parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.NVarChar, 50);

            parameters[0].Value = OpenChicID;



             S.ExecuteCommand("delete_OpenChic_for_update", parameters);

 }





 public void update_open_chic( string OpenChicID, DateTime Date,string Remarks,string Doc)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



 SqlParameter[] parameters = new SqlParameter[4];



            parameters[0] = new SqlParameter("@Date", SqlDbType.Date);

            parameters[0].Value = Date;



             parameters[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);

            parameters[1].Value = Remarks;



            parameters[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            parameters[2].Value = Doc;





            parameters[3] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[3].Value = OpenChicID;



            S.ExecuteCommand("update_open_chic", parameters);

            S.close();



 }





 /// <summary>
 /// Stores a document name against one header through UpdateOpenChicDoc.
 /// </summary>
 public void UpdateOpenChicDoc(string OpenChicID, string DocName)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



      SqlParameter[] parameters = new SqlParameter[2];



            parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.Int);

            parameters[0].Value = OpenChicID;



             parameters[1] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);

            parameters[1].Value = DocName;





            S.ExecuteCommand("UpdateOpenChicDoc", parameters);

            S.close();



 }



 /// <summary>
 /// Returns the document rows getOpenChicDocToDelete gives for a header ID.
 /// </summary>
 public DataTable getOpenChicDocToDelete(string OpenChicID)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



     SqlParameter[] parameters = new SqlParameter[1];



     parameters[0] = new SqlParameter("@OpenChicID", SqlDbType.Int);

     parameters[0].Value = OpenChicID;



     DataTable dt = new DataTable();

     dt = S.SelectData("getOpenChicDocToDelete", parameters);



     S.close();

     return (dt);



 }




 public DataTable get_prj_Acc_in_Dely_in(string Acc)

 {

     DataAccessLayer S = new DataAccessLayer();

     S.open();



     SqlParameter[] parameters = new SqlParameter[2];



             parameters[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);

     parameters[0].Value = Acc;



     parameters[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);

     parameters[1].Value = Settings.Default.language;







     DataTable dt = new DataTable();

     dt = S.SelectData("get_prj_Acc_in_Dely_in", parameters);



     S.close();

     return (dt);



 }



}

}
