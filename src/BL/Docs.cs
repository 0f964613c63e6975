/*
 * Gives the rest of the program one method per named database command for document kinds, document
 * types, people, per-person and general document entries, alert options and renewals. Every method
 * follows the same path: create a new DataAccessLayer, build a fixed-size SqlParameter array from
 * its arguments, open, hand the command name and parameters over, then close. Void methods send
 * writes through ExecuteCommand; the others read through SelectData and return the resulting
 * DataTable unchanged. No instance fields exist, so calls share no state and need no order beyond
 * open before the call and close after it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ALTENIX.BL
{
    /// <summary>
    /// Stateless wrapper: every method builds its own DataAccessLayer, so one instance can be used
    /// for any number of calls in any order.
    /// </summary>
    class Docs
    {
        //----------------------------------
        public void add_doc(string DocName, string TYPE)
        {
            // Writes open the connection object before building parameters; only the
            // open-before-execute order matters, since the parameters are plain objects until
            // ExecuteCommand receives them.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[2];
            // Text parameters in this class are declared NVarChar with size 50; with an explicit
            // size, ADO.NET sends at most 50 characters, so longer input is cut to that length
            // rather than rejected.
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;
            parms[1] = new SqlParameter("@TYPE", SqlDbType.NVarChar, 50);
            parms[1].Value = TYPE;
            // The array order does not matter to SQL Server because parameters are matched by
            // name, but every name here must match one the command declares.
            DAL.ExecuteCommand("add_doc", parms);
            DAL.close();
        }
        //----------------------------------
        public DataTable chech_doc_to_update(string DocName, string DocID)
        {
            // Sends the name together with the ID of the record being edited, where
            // chech_doc_to_add sends the name alone; the rows returned are whatever the command
            // selects for that pair.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
           
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;
            parms[1] = new SqlParameter("@DocID", SqlDbType.NVarChar, 50);
            parms[1].Value = DocID;
            DAL.open();
            DataTable dt = new DataTable();
            // The DataTable created on the line above is replaced by the one SelectData returns,
            // so the method returns exactly what the data layer produced.
            dt = DAL.SelectData("chech_doc_to_update",parms);
            DAL.close();
            return dt;


        }
        //----------------------------------
        public DataTable chech_doc_to_add(string DocName)
        {
            // Read-only lookup by document name alone, the add-time counterpart of
            // chech_doc_to_update; nothing is written.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("chech_doc_to_add", parms);
            DAL.close();
            return dt;
        }
        //----------------------------------
        public DataTable seachDocType(string name)
        {
            // Passes the search text under @name; how it is matched, exact or partial, is decided
            // by the seachDocType command, not here.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            parms[0].Value = name;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("seachDocType", parms);
            DAL.close();
            return dt;
        }
        //----------------------------------
        public DataTable get_doc_entry_search(string name)
        {
            // Same shape as seachDocType but runs get_doc_entry_search, so the text is matched
            // against document entries rather than document types.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            parms[0].Value = name;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_doc_entry_search", parms);
            DAL.close();
            return dt;
        }
        //----------------------------------
        public DataTable get_doc()
        {
            // Takes no arguments, so SelectData is given null instead of an empty array for the
            // parameter list.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            // Passing null here relies on the data layer accepting a command without parameters;
            // the other list queries in this class pass null the same way.
            dt = DAL.SelectData("get_doc", null);
            DAL.close();
            return dt;
        }
        //----------------------------------
        public DataTable Get_doc_option()
        {
            // Reads the stored alert settings that Update_Doc_option writes; no parameters are
            // sent.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("Get_doc_option", null);
            DAL.close();
            return dt;
        }
        //-----------------------------------
        public void uodate_doc(string DocName, string TYPE,string DocID)
        {
            // Updates a document kind in place; the ID in the third parameter picks the row, and
            // name and type carry the new values.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;
            parms[1] = new SqlParameter("@TYPE", SqlDbType.NVarChar, 50);
            parms[1].Value = TYPE;
            // The ID is sent as NVarChar text like the other keys in this class, so callers pass
            // it as a string even if the column is numeric.
            parms[2] = new SqlParameter("@DocID", SqlDbType.NVarChar, 50);
            parms[2].Value = DocID;
            DAL.ExecuteCommand("uodate_doc", parms);
            DAL.close();
        }
        //------------------------------------
        public void Update_Doc_option(bool ActiveAlarm,string AlarmDay)
        {
            // Saves the alert settings read back by Get_doc_option: an on/off flag and a day count
            // that may be left empty.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[2];

            // A bool bound to SqlDbType.Bit is sent as 1 for true and 0 for false.
            parms[0] = new SqlParameter("@ActiveAlarm", SqlDbType.Bit);
            parms[0].Value = ActiveAlarm;

            // AlarmDay arrives as text but is declared Int, so a non-empty value is converted when
            // the command runs; "7" becomes 7.
            parms[1] = new SqlParameter("@AlarmDay", SqlDbType.Int);
            // Only an exact empty string becomes DBNull, storing no day count; any other text,
            // including spaces, is passed on for conversion to Int.
            if (AlarmDay != string.Empty)
                parms[1].Value = AlarmDay;
            else
                parms[1].Value = DBNull.Value;

            DAL.ExecuteCommand("Update_Doc_option", parms);
            DAL.close();
        }
        //------------------------------------------
        public DataTable search_doc_by_name(string DocName)
        {
            // Looks up document kinds by the given name and returns the matching rows for display
            // or selection.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("search_doc_by_name", parms);
            DAL.close();
            return dt;
        }
        //--------------------------------------------
        public void delete_doc(string DocID)
        {
            // Removes one document kind by its ID; whether dependent entries block or follow the
            // delete is up to the delete_doc command.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@DocID", SqlDbType.NVarChar, 50);
            parms[0].Value = DocID;
            DAL.ExecuteCommand("delete_doc", parms);
            DAL.close();
        }
        //------------------------------------------
        public void add_doc_type(string Doc_type,string Doc_typeID)
        {
            // Creates a document type from its name and an ID supplied by the caller, so the
            // caller chooses the key instead of the database.
            DAL.DataAccessLayer DAL=new DAL.DataAccessLayer ();
            DAL.open();
            SqlParameter[] parms=new SqlParameter[2];
            parms[0]=new SqlParameter ("@Doc_type",SqlDbType .NVarChar ,50);
            parms[0].Value=Doc_type ;

            parms[1]=new SqlParameter ("Doc_typeID",SqlDbType .NVarChar ,50);
            parms[1].Value=Doc_typeID ;
            DAL.ExecuteCommand("add_doc_type", parms);
            DAL.close();
        }
        //-----------------------------------------
        public DataTable get_doc_type()
        {
            // Returns every document type; no filter is applied here.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
           
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_doc_type", null);
            DAL.close();
            return dt;
        }
        //------------------------------------------
        public void update_doc_type(string Doc_type, string Doc_typeID)
        {
            // Renames the document type whose ID is given; parameters are built after open, as in
            // the other write methods.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@Doc_type", SqlDbType.NVarChar, 50);
            parms[0].Value = Doc_type;

            // The ID travels under the name @ID rather than @Doc_typeID, so the update_doc_type
            // command must declare a parameter with exactly that name.
            parms[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            parms[1].Value = Doc_typeID;
            DAL.ExecuteCommand("update_doc_type", parms);
            DAL.close();
        }
        //------------------------------------------
        public void add_name(string Name,DateTime DateBirth,string Nat,string Job)
        {
            // Adds a person record with name, birth date, nationality and job, running the command
            // named _add_name, with a leading underscore, where other commands in this class have
            // none.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms=new SqlParameter[4];
            parms[0]= new SqlParameter ("@Name",SqlDbType .NVarChar ,50);
            parms[0].Value=Name ;

            // SqlDbType.Date keeps only the calendar date, so any time part of DateBirth is
            // dropped; 1990-05-01 14:30 is stored as 1990-05-01.
            parms[1] = new SqlParameter("@DateBirth", SqlDbType.Date);
            parms[1].Value = DateBirth;

            parms[2] = new SqlParameter("@Nat", SqlDbType.NVarChar, 50);
            parms[2].Value = Nat;

            parms[3] = new SqlParameter("@Job", SqlDbType.NVarChar, 50);
            parms[3].Value = Job;

            DAL.ExecuteCommand("_add_name", parms);
            DAL.close();
        }
        //-------------------------------------
        public void update_name(string Name, DateTime DateBirth, string Nat, string Job, string Name_ID)
        {
            // Same four fields as add_name plus Name_ID, which picks the person to overwrite;
            // every field is sent, so callers must pass unchanged values as well as changed ones.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[5];
            parms[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
            parms[0].Value = Name;

            parms[1] = new SqlParameter("@DateBirth", SqlDbType.Date);
            parms[1].Value = DateBirth;

            parms[2] = new SqlParameter("@Nat", SqlDbType.NVarChar, 50);
            parms[2].Value = Nat;

            parms[3] = new SqlParameter("@Job", SqlDbType.NVarChar, 50);
            parms[3].Value = Job;

            // Name_ID is sent as text under @Name_ID; delete_name and check_doc_to_delete use the
            // same ID type.
            parms[4] = new SqlParameter("@Name_ID", SqlDbType.NVarChar, 50);
            parms[4].Value = Name_ID;

            DAL.ExecuteCommand("update_name", parms);
            DAL.close();
        }
        //----------------------------------
        public DataTable Search_EmpRecord()
        {
            // Returns the full result of Search_EmpRecord with no filter; any narrowing happens in
            // the command or in the caller.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            
            dt = DAL.SelectData("Search_EmpRecord", null);

            DAL.close();
            return dt;
        }
        //--------------------------------------
        public DataTable chek_name_update(string Name,string Name_ID,bool isemp)
        {
            // Update-time lookup for a person: name, the person's own ID and the isemp flag, so
            // the same name can be checked separately in each isemp group.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
             SqlParameter[] parms=new SqlParameter[3];
             parms[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
             parms[0].Value = Name;

             parms[1] = new SqlParameter("@Name_ID", SqlDbType.NVarChar, 50);
             parms[1].Value = Name_ID;

             // isemp is sent as a bit, 1 for true and 0 for false, the same flag chek_name_add and
             // search_name_by_name send.
             parms[2] = new SqlParameter("@isemp", SqlDbType.Bit);
             parms[2].Value = isemp;
             DAL.open();
             DataTable dt = new DataTable();
             dt = DAL.SelectData("chek_name_update", parms);
             
             DAL.close();
            return dt;
        }
        //--------------------------------------
        public DataTable chek_name_add(string Name, bool isemp)
        {
            // Add-time counterpart of chek_name_update: sends only the name and the isemp flag,
            // since a new person has no ID yet.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
            parms[0].Value = Name;

            parms[1] = new SqlParameter("@isemp", SqlDbType.Bit);
            parms[1].Value = isemp;
            DAL.open();
             
            DataTable dt = new DataTable();
            dt = DAL.SelectData("chek_name_add", parms);
             
                DAL.close();
            
            return dt;
        }
        //----------------------------------------------
        public DataTable search_name_by_name(string Name,string IsEmp)
        {
            // Searches people by name; unlike the two check methods, the flag arrives as a string
            // so that it can also be left out.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 50);
            parms[0].Value = Name;

            parms[1] = new SqlParameter("@isEmp", SqlDbType.Bit);
            // An empty IsEmp becomes DBNull, so the flag is sent as NULL; any other text is passed
            // to the Bit parameter unchanged and must convert to a bit when the command runs.
            if (IsEmp != string.Empty)
                parms[1].Value = IsEmp;
            else
                parms[1].Value = DBNull.Value;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("search_name_by_name", parms);
            DAL.close();
            return dt;
        }
        //------------------------------------
        public DataTable check_doc_to_delete(string name_ID)
        {
            // Read-only query keyed by a person's ID; it changes nothing, and the rows it returns
            // are for the caller to inspect before delete_name.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = name_ID;
            DAL.open();

            DataTable dt = new DataTable();
            dt = DAL.SelectData("check_doc_to_delete", parms);

            DAL.close();
            return dt;
        }
        //-----------------------------------
        public void delete_name(string Name_ID)
        {
            // Removes a person by Name_ID; this method itself checks nothing about entries that
            // may still refer to the person.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@Name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = Name_ID;
            DAL.ExecuteCommand("delete_name", parms);
            DAL.close();
        }
        //-------------------------------------
        public void add_doc_entry(string name_ID, string Doc_no, DateTime IsuueDate,
            DateTime Expire_date, string Isuue_location, string Doc_Name_ID)
        {
            // Records one document for a person: holder ID, document number, issue and expiry
            // dates, issue place and the document kind ID.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[6];
            parms[0] = new SqlParameter("@name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = name_ID;
            parms[1] = new SqlParameter("@Doc_no", SqlDbType.NVarChar, 50);
            parms[1].Value = Doc_no;
            // Both dates use SqlDbType.Date, so only the day is stored; the expiry date is the
            // value renew_emp_doc later works on.
            parms[2] = new SqlParameter("@IsuueDate", SqlDbType.Date);
            parms[2].Value = IsuueDate;
            parms[3] = new SqlParameter("@Expire_date", SqlDbType.Date);
            parms[3].Value = Expire_date;
            parms[4] = new SqlParameter("@Isuue_location", SqlDbType.NVarChar, 50);
            parms[4].Value = Isuue_location;
            parms[5] = new SqlParameter("@Doc_Name_ID",SqlDbType.NVarChar,50);
            // An empty Doc_Name_ID is stored as NULL, so an entry can be saved without a document
            // kind; an empty string never reaches the database.
            if (Doc_Name_ID != string.Empty)
                parms[5].Value = Doc_Name_ID;
            else
                parms[5].Value = DBNull.Value;
            DAL.ExecuteCommand("add_doc_entry", parms);
            DAL.close();


        }
        //-------------------------------------
        public DataTable get_doc_entry()
        {
            // Returns all per-person document entries with no parameters.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_doc_entry", null);
            DAL.close();
            return dt;
        }
        //-------------------------------------
        public void update_doc_Entry(string name_ID, string Doc_no, DateTime IsuueDate,
           DateTime Expire_date, string Isuue_location, string Doc_Name_ID,string Doc_ID)
        {
            // Rewrites every field of the entry chosen by Doc_ID, so callers pass unchanged values
            // as well as new ones.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[7];
            parms[0] = new SqlParameter("@name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = name_ID;
            parms[1] = new SqlParameter("@Doc_no", SqlDbType.NVarChar, 50);
            parms[1].Value = Doc_no;
            parms[2] = new SqlParameter("@IsuueDate", SqlDbType.Date);
            parms[2].Value = IsuueDate;
            parms[3] = new SqlParameter("@Expire_date", SqlDbType.Date);
            parms[3].Value = Expire_date;
            parms[4] = new SqlParameter("@Isuue_location", SqlDbType.NVarChar, 50);
            parms[4].Value = Isuue_location;
            parms[5] = new SqlParameter("@Doc_Name_ID", SqlDbType.NVarChar, 50);
            // Here Doc_Name_ID is sent as given, so an empty string stays an empty string instead
            // of becoming NULL as it does in add_doc_entry.
            parms[5].Value = Doc_Name_ID;
            parms[6] = new SqlParameter("@Doc_ID", SqlDbType.NVarChar, 50);
            parms[6].Value = Doc_ID;
            DAL.ExecuteCommand("update_doc_Entry", parms);
            DAL.close();
        }
        //------------------------------------
        public DataTable search_doc_entry_by_name(string DocName)
        {
            // Finds per-person document entries by the DocName text; which column that text is
            // compared with is set inside the command.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("search_doc_entry_by_name", parms);
            DAL.close();
            return dt;
        }
        //----------------------------------
        public void delete_doc_entry(string Doc_ID)
        {
            // Deletes one per-person document entry by its Doc_ID; people and document kinds stay
            // untouched.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@Doc_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = Doc_ID;
            DAL.ExecuteCommand("delete_doc_entry", parms);
            DAL.close();
        }
        //----------------------------------
        public void add_gen_doc(string Gen_doc_name, string description)
        {
            // Adds a general document kind with a name and a description, each limited to 50
            // characters by its parameter size.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@Gen_doc_name", SqlDbType.NVarChar, 50);
            parms[0].Value = Gen_doc_name;

            parms[1] = new SqlParameter("@description", SqlDbType.NVarChar, 50);
            parms[1].Value = description;

            DAL.ExecuteCommand("add_gen_doc", parms);
            DAL.close();


        }
        //-----------------------------------
        public DataTable get_gen_doc()
        {
            // Returns all general document kinds; no parameters are sent.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_gen_doc", null);
            DAL.close();
            return dt;
        }
        //-----------------------------------
        public DataTable check_genDoc_update(string Gen_doc_name,string gen_docID)
        {
            // Update-time lookup for a general document kind: the new name plus the kind's own ID,
            // mirroring chech_doc_to_update for document kinds.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            SqlParameter[] parms=new SqlParameter[2];
            parms[0]=new SqlParameter ("@Gen_doc_name",SqlDbType .NVarChar ,50);
            parms[0].Value=Gen_doc_name ;

            parms[1]=new SqlParameter ("@gen_docID",SqlDbType .NVarChar ,50);
            parms[1].Value=gen_docID ;
            DAL.open();

            DataTable dt = new DataTable();
            dt = DAL.SelectData("check_genDoc_update", parms);

            DAL.close();
            return dt;
        }
        //---------------------------------------
        public DataTable check_genDoc_add(string Gen_doc_name)
        {
            // Add-time counterpart of check_genDoc_update, sending only the proposed name.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@Gen_doc_name", SqlDbType.NVarChar, 50);
            parms[0].Value = Gen_doc_name;
            DAL.open();

            DataTable dt = new DataTable();
            dt = DAL.SelectData("check_genDoc_add", parms);

            DAL.close();
            return dt;
        }
        //-----------------------------------------------
        public void update_gen_doc(string Gen_doc_name, string description,string gen_docID)
        {
            // Overwrites name and description of the general document kind picked by gen_docID;
            // both values are always sent.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

          
            DAL.open();
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = new SqlParameter("@Gen_doc_name", SqlDbType.NVarChar, 50);
            parms[0].Value = Gen_doc_name;
             
            parms[1] = new SqlParameter("@description", SqlDbType.NVarChar, 50);
            parms[1].Value = description;

            parms[2] = new SqlParameter("@gen_docID", SqlDbType.NVarChar, 50);
            parms[2].Value = gen_docID;
            DAL.ExecuteCommand("update_gen_doc", parms);
            DAL.close();
        }
        //------------------------------
        public DataTable search_gen_doc_by_name(string DocName)
        {
            // Searches general document kinds by DocName and returns the matching rows.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            parms[0].Value = DocName;

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("search_gen_doc_by_name", parms);
            DAL.close();
            return dt;
        }
        //--------------------------------
        public void delete_gen_doc(string gen_docID)
        {
            // Removes one general document kind by gen_docID; the method only sends the ID,
            // leaving any related entries to the command.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@gen_docID", SqlDbType.NVarChar, 50);
            parms[0].Value = gen_docID;
            DAL.ExecuteCommand("delete_gen_doc",parms);
            DAL.close();
        }
        //-------------------------------
        public void add_gen_doc_entry(string name_ID, string Doc_no, DateTime IsuueDate,
            DateTime Expire_date, string Isuue_location, string Doc_Name_ID)
        {
            // Same six fields and parameter types as add_doc_entry, but sent to add_gen_doc_entry,
            // so the row goes to the general document entries.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[6];
            parms[0] = new SqlParameter("@name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = name_ID;
            parms[1] = new SqlParameter("@Doc_no", SqlDbType.NVarChar, 50);
            parms[1].Value = Doc_no;
            parms[2] = new SqlParameter("@IsuueDate", SqlDbType.Date);
            parms[2].Value = IsuueDate;
            parms[3] = new SqlParameter("@Expire_date", SqlDbType.Date);
            parms[3].Value = Expire_date;
            parms[4] = new SqlParameter("@Isuue_location", SqlDbType.NVarChar, 50);
            parms[4].Value = Isuue_location;
            parms[5] = new SqlParameter("@Doc_Name_ID", SqlDbType.NVarChar, 50);
            // Doc_Name_ID is sent as given, so an empty string is stored as an empty string,
            // unlike add_doc_entry where it becomes NULL.
            parms[5].Value = Doc_Name_ID;
            DAL.ExecuteCommand("add_gen_doc_entry", parms);
            DAL.close();


        }
        //------------------------------
        public DataTable get_gen_doc_entry()
        {
            // Returns all general document entries with no filter.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_gen_doc_entry", null);
            DAL.close();
            return dt;
        }
        //---------------------------------
        public void update_gen_doc_Entry(string name_ID, string Doc_no, DateTime IsuueDate, DateTime Expire_date, string Isuue_location, string Doc_Name_ID, string Doc_ID)
        {
            // Rewrites every field of the general document entry chosen by Doc_ID, matching
            // update_doc_Entry's parameter layout.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] parms = new SqlParameter[7];
            parms[0] = new SqlParameter("@name_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = name_ID;
            parms[1] = new SqlParameter("@Doc_no", SqlDbType.NVarChar, 50);
            parms[1].Value = Doc_no;
            parms[2] = new SqlParameter("@IsuueDate", SqlDbType.Date);
            parms[2].Value = IsuueDate;
            parms[3] = new SqlParameter("@Expire_date", SqlDbType.Date);
            parms[3].Value = Expire_date;
            parms[4] = new SqlParameter("@Isuue_location", SqlDbType.NVarChar, 50);
            parms[4].Value = Isuue_location;
            parms[5] = new SqlParameter("@Doc_Name_ID", SqlDbType.NVarChar, 50);
            parms[5].Value = Doc_Name_ID;
            parms[6] = new SqlParameter("@Doc_ID", SqlDbType.NVarChar, 50);
            parms[6].Value = Doc_ID;
            DAL.ExecuteCommand("update_gen_doc_Entry", parms);
            DAL.close();
        }
        //----------------------------------
        public DataTable search_gen_doc_entry_by_name(string Name)
        {
            // Searches general document entries by name text; the argument is called Name but is
            // sent under the parameter @docName.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();

            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@docName", SqlDbType.NVarChar, 50);
            parms[0].Value = Name;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("search_gen_doc_entry_by_name", parms);
            DAL.close();
            return dt;
        }
        //----------------------------
        public void renew_emp_doc(string Doc_ID,string year)
        {
            // Renews a per-person document entry: Doc_ID picks the entry and year is passed on as
            // text; how it is applied to the dates is decided by renew_emp_doc.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter("@Doc_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = Doc_ID;

            // year is declared NVarChar, so a value like "2" is sent as text and any conversion to
            // a number happens in the command.
            parms[1] = new SqlParameter("@year", SqlDbType.NVarChar, 50);
            parms[1].Value = year;

            DAL.ExecuteCommand("renew_emp_doc", parms);
            DAL.close();
        }
        //----------------
        public void renew_gen_doc(string Doc_ID, string year)
        {
            // Same two parameters as renew_emp_doc, sent to renew_gen_doc so the general document
            // entry with this Doc_ID is renewed instead.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter("@Doc_ID", SqlDbType.NVarChar, 50);
            parms[0].Value = Doc_ID;

            parms[1] = new SqlParameter("@year", SqlDbType.NVarChar, 50);
            parms[1].Value = year;

            DAL.ExecuteCommand("renew_gen_doc", parms);
        }

    }
}
