/*
 * Builds parameter arrays for named stored procedures that look up document entries, and returns
 * each result set as a DataTable. Each method creates its own DataAccessLayer, calls open, passes
 * the procedure name and parameters to SelectData, calls close and returns the table. Empty text
 * filters are sent as DBNull. In get_all_doc_entry, the date-range filters depend on radio buttons
 * on the shared frmGetAllDoc.get_doc form instance.
 */
using System;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
namespace ALTENIX.BL
{
    class Docquerey
    {
        public DataTable get_all_doc_entry(string name, string Doc, DateTime date1, DateTime date2, DateTime date3, DateTime date4, string Doc_no)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] Parameters = new SqlParameter[7];
            Parameters[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);

            // The != string.Empty test sends an empty string as DBNull, so the procedure receives
            // a null filter for it; Doc and Doc_no use the same rule below.
            if (name != string.Empty)
                Parameters[0].Value = name;
            else Parameters[0].Value = DBNull.Value;

            Parameters[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                Parameters[1].Value = Doc;
            else Parameters[1].Value = DBNull.Value;

            
            Parameters[3] = new SqlParameter("@date1", SqlDbType.Date);
            // The issue-date range follows rdbIsuue on the static get_doc form, so that form must
            // exist when this runs. For example, with rdbIsuue checked and rdbExpiry unchecked,
            // date1 and date2 are sent and date3 and date4 go as DBNull.
            if (ALTENIX.PLDOC.frmGetAllDoc.get_doc.rdbIsuue.Checked == true)
                Parameters[3].Value = date1;
            else Parameters[3].Value = DBNull.Value;

            Parameters[4] = new SqlParameter("@date2", SqlDbType.Date);
            if (ALTENIX.PLDOC.frmGetAllDoc.get_doc.rdbIsuue.Checked == true)
                Parameters[4].Value = date2;
            else Parameters[4].Value = DBNull.Value;

            Parameters[5] = new SqlParameter("@date3", SqlDbType.Date);
            if (ALTENIX.PLDOC.frmGetAllDoc.get_doc.rdbExpiry.Checked == true)
                Parameters[5].Value = date3;
            else Parameters[5].Value = DBNull.Value;

            // Slot 2 holds @date4 and is filled after slots 3 to 5, so array positions do not
            // follow the order of the parameter names; all seven slots are set before the call.
            Parameters[2] = new SqlParameter("@date4", SqlDbType.Date);
            if (ALTENIX.PLDOC.frmGetAllDoc.get_doc.rdbExpiry.Checked == true)
                Parameters[2].Value = date4;
            else Parameters[2].Value = DBNull.Value;

            Parameters[6] = new SqlParameter("@Doc_no", SqlDbType.NVarChar, 50);
            if (Doc_no != string.Empty)
                Parameters[6].Value = Doc_no;
            else Parameters[6].Value = DBNull.Value;



            obj.open();
            DataTable oT = new DataTable();
            // The empty DataTable created above is replaced by whatever SelectData returns.
            oT = obj.SelectData("get_all_doc_entry", Parameters);
            obj.close();
            return oT;
        }

        public DataTable Doc_alarm(string alarmDay)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@alarmDay", SqlDbType.NVarChar, 50);
            // alarmDay is passed unchanged, so an empty string is sent as empty text rather than
            // DBNull.
            Parameters[0].Value = alarmDay;


            obj.open();
            DataTable oT = new DataTable();
            oT = obj.SelectData("Doc_alarm", Parameters);
            obj.close();
            return oT;
        }



        public DataTable search_doc_name_by_name(string name,string isemp)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] Parameters = new SqlParameter[2];
            Parameters[0] = new SqlParameter("@name", SqlDbType.NVarChar,50);
            Parameters[0].Value =name ;
            // A non-empty isemp string is given to the bit parameter as is and an empty one sends
            // DBNull, while name is always sent, even when empty.
            Parameters[1] = new SqlParameter("@isEmp", SqlDbType.Bit);
            if (isemp != string.Empty)
                Parameters[1].Value = isemp;
            else Parameters[1].Value = DBNull.Value;


            obj.open();
            DataTable oT = new DataTable();
            oT = obj.SelectData("search_doc_name_by_name", Parameters);
            obj.close();
            return oT;
        }

        public DataTable search_all_doc_name(string isemp)
        {
            DataAccessLayer obj = new DataAccessLayer();
            SqlParameter[] Parameters = new SqlParameter[1];
           
            // As in search_doc_name_by_name, an empty isemp sends DBNull to the bit filter.
            Parameters[0] = new SqlParameter("@isEmp", SqlDbType.Bit);
            if (isemp != string.Empty)
                Parameters[0].Value = isemp;
            else Parameters[0].Value = DBNull.Value;


            obj.open();
            DataTable oT = new DataTable();
            oT = obj.SelectData("search_all_doc_name", Parameters);
            obj.close();
            return oT;

        }
    }
}
