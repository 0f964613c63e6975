/*
 * Forwards delivery posting and lookup calls to SQL Server stored procedures of the same names.
 * Each public method creates its own DataAccessLayer and opens it, then fills a SqlParameter array
 * whose names must match the procedure's declared parameters. It then runs the procedure by name,
 * through ExecuteCommand for writes or SelectData for reads that hand back a DataTable, and closes
 * it. The class holds no fields, so calls share no state and can be made in any order; any
 * ordering the posting steps need is left to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Windows.Forms;
namespace ALTENIX.BL
{
   class PostDely
    {


        /// <summary>
        /// Sends all fifteen values in one ExecuteCommand call. The balances, book name and start
        /// number travel as NVarChar(50) text exactly as the caller formatted them, not as numbers,
        /// and Remarks allows up to 200 characters.
        /// </summary>
        public void post_dely_no(int SalesNo, DateTime SalesDate, string Remarks, string Salespost,
           string Doc, int SalesBookNo, string Inrecyle, string AccID, string AccName, int SalesID, string stor, string LastBalnce, string NewBalance,
           string BookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[15];
            arrParam[0] = new SqlParameter("@SalesNo", SqlDbType.Int);
            arrParam[0].Value = SalesNo;

            // SqlDbType.Date carries only the calendar date, so any time-of-day part of SalesDate
            // is not passed to the procedure.
            arrParam[1] = new SqlParameter("@SalesDate", SqlDbType.Date);
            arrParam[1].Value = SalesDate;

            arrParam[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            arrParam[2].Value = Remarks;

            arrParam[3] = new SqlParameter("@Salespost", SqlDbType.NVarChar, 50);
            arrParam[3].Value = Salespost;

            arrParam[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[4].Value = Doc;

            arrParam[5] = new SqlParameter("@SalesBookNo", SqlDbType.Int);
            arrParam[5].Value = SalesBookNo;



            arrParam[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            arrParam[6].Value = Inrecyle;


            arrParam[7] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrParam[7].Value = AccID;

            arrParam[8] = new SqlParameter("@AccName", SqlDbType.NVarChar, 50);
            arrParam[8].Value = AccName;


            arrParam[9] = new SqlParameter("@SalesID", SqlDbType.Int);
            arrParam[9].Value = SalesID;


            arrParam[10] = new SqlParameter("@stor", SqlDbType.NVarChar, 50);
            arrParam[10].Value = stor;


            arrParam[11] = new SqlParameter("@LastBalnce", SqlDbType.NVarChar, 50);
            arrParam[11].Value = LastBalnce;

            arrParam[12] = new SqlParameter("@NewBalance", SqlDbType.NVarChar, 50);
            arrParam[12].Value = NewBalance;
            arrParam[13] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            arrParam[13].Value = BookName;
            arrParam[14] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            arrParam[14].Value = StartNo;

            // Write-only call: nothing from the procedure is returned to the caller.
            dal.ExecuteCommand("post_dely_no", arrParam);

            dal.close();

        }



        /// <summary>
        /// AccID arrives as a string but is bound to an Int parameter, so it must hold integer text
        /// such as "42"; the conversion happens when the command runs, not here.
        /// </summary>
        public void update_dely_poes(string AccID)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@AccID", SqlDbType.Int);
            arrParam[0].Value = AccID;

            dal.ExecuteCommand("update_dely_poes", arrParam);

            dal.close();

        }


        /// <summary>
        /// Same shape and the same Int binding of AccID as update_dely_poes; only the procedure
        /// name differs.
        /// </summary>
        public void update_dely_deteles_poest(string AccID)
        {

            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@AccID", SqlDbType.Int);
            arrParam[0].Value = AccID;

            dal.ExecuteCommand("update_dely_deteles_poest", arrParam);

            dal.close();

        }



        /// <summary>
        /// Unlike the two update methods above, AccID is sent here as NVarChar(50) text, so no
        /// integer conversion is involved.
        /// </summary>
        public DataTable post_dely_deteles(string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrParam[0].Value = AccID;
            // The connection is opened only after the parameters are built; SelectData returns the
            // table, which replaces the empty one created just before.
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("post_dely_deteles", arrParam);
            dal.close();
            return dt;
        }



        public DataTable get_name_unpost()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            DataTable dt = new DataTable();
            // The procedure takes no arguments, so null is passed in place of a parameter array.
            dt = dal.SelectData("get_name_unpost", null);
            dal.close();
            return dt;
        }


        public DataTable get_balance_with_out_post(string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            // The argument is AccID but the parameter name is @ID, which is the name the procedure
            // call is bound by.
            arrParam[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            arrParam[0].Value = AccID;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_balance_with_out_post", arrParam);
            dal.close();
            return dt;
        }




        public DataTable get_gen_sub_total_sales_invo(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[0].Value = Doc;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_gen_sub_total_sales_invo", arrParam);
            dal.close();
            return dt;
        }

        /// <summary>
        /// Both the document key and the new balance are sent as text of up to 50 characters; the
        /// balance is not formatted or validated here.
        /// </summary>
        public void update_new_balance(string Doc,string new_balance)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[0].Value = Doc;
            arrParam[1] = new SqlParameter("@new_balance", SqlDbType.NVarChar, 50);
            arrParam[1].Value = new_balance;

            dal.ExecuteCommand("update_new_balance", arrParam);

            dal.close();

        }



        public DataTable get_dely_doc(string AccID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] arrParam = new SqlParameter[1];
            arrParam[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrParam[0].Value = AccID;
            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_dely_doc", arrParam);
            dal.close();
            return dt;
        }




        public void update_dely_attach(string Doc, string Doc1)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            arrParam[0].Value = Doc;
            arrParam[1] = new SqlParameter("@Doc1", SqlDbType.NVarChar, 50);
            arrParam[1].Value = Doc1;

            dal.ExecuteCommand("update_dely_attach", arrParam);

            dal.close();

        }




    }
}
