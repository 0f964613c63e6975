/*
 * Wraps database commands for CrnSales books, entry headers and entry detail lines. Every public
 * method creates its own DAL.DataAccessLayer, calls open, and builds a typed SqlParameter array.
 * It then runs the command whose name matches the method: ExecuteCommand for writes, or SelectData
 * for reads that return a DataTable. Finally it calls close. No state is kept between calls, so
 * callers tie related calls together themselves. Header and detail rows are matched by the same
 * Doc value, as in sent_CrnSales_to_recycle and sent_ent_detles_to_recycle.
 */
using System;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls in any order; each method works
    /// only with its own local DataAccessLayer instance.
    /// </summary>
    class CrnSales
    {
        /// <summary>
        /// Sends the book number as Int and the name and StartNo as NVarChar(50). With a fixed Size
        /// set, ADO.NET cuts a longer input string to 50 characters rather than rejecting it.
        /// </summary>
        public void update_CrnSales_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            // The connection is opened before the parameters are built and closed right after the
            // command runs, so it is held only for this one call.
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@EntBookNo",System.Data.SqlDbType.Int);
            param[0].Value = EntBookNo;

            param[1] = new System.Data.SqlClient.SqlParameter("@EntBookName", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = EntBookName;

            param[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            

            d1.ExecuteCommand("update_CrnSales_book", param);
            d1.close();
        }
        /// <summary>
        /// Reads the book list with no filter, which is why the command takes no parameters.
        /// </summary>
        public System.Data.DataTable get_CrnSales_book()
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            // The null argument here means the command is sent without any parameters.
            t = d1.SelectData("get_CrnSales_book", null);
            d1.close();
            return t;
        }
        public void create_new_CrnSales_book(int RecNotBookNo, string RecNotBookName, string StartNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@RecNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = RecNotBookNo;

            param[1] = new System.Data.SqlClient.SqlParameter("@RecNotBookName", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = RecNotBookName;

            param[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            
            d1.ExecuteCommand("create_new_CrnSales_book", param);
            d1.close();
        }
        /// <summary>
        /// Sends eight header values for an existing entry. Unlike add_CrnSales_no it carries error
        /// but not RecNotID, BookName or StartNo, so those columns are not passed by this call.
        /// </summary>
        public void updat_CrnSales_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string error, string Sno)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[8];
            param[0] = new System.Data.SqlClient.SqlParameter("@RecNotNo", System.Data.SqlDbType.Int);
            param[0].Value = RecNotNo;

            param[1] = new System.Data.SqlClient.SqlParameter("@RecNotDate", System.Data.SqlDbType.Date);
            param[1].Value = RecNotDate;

            // NChar is fixed-length, so SQL Server pads a short remark with trailing spaces up to
            // 200 characters; readers of this value may need to trim it.
            param[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            param[2].Value = Remarks;

            param[3] = new System.Data.SqlClient.SqlParameter("@RecNotpost", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = RecNotpost;

            param[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Doc;

            param[5] = new System.Data.SqlClient.SqlParameter("@RecNotBookNo", System.Data.SqlDbType.Int);
            param[5].Value = RecNotBookNo;

            param[6] = new System.Data.SqlClient.SqlParameter("@error", System.Data.SqlDbType.NVarChar, 50);
            param[6].Value = error;

            param[7] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            param[7].Value = Sno;

            d1.ExecuteCommand("updat_CrnSales_no", param);
            d1.close();
        }
        /// <summary>
        /// Both the book and the start number go as Int here, while chck_CrnSales_sort passes its
        /// book as NVarChar text. Callers convert accordingly.
        /// </summary>
        public void sort_CrnSales_no(int book,int startBookNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.Int);
            param[0].Value = book;

            param[1] = new System.Data.SqlClient.SqlParameter("@startBookNo", System.Data.SqlDbType.Int);
            param[1].Value = startBookNo;

            d1.ExecuteCommand("sort_CrnSales_no", param);
            d1.close();
        }
        /// <summary>
        /// Acts on header rows by Doc only. Detail rows with the same Doc are handled by the
        /// separate sent_ent_detles_to_recycle call, which runs on its own DataAccessLayer
        /// instance.
        /// </summary>
        public void sent_CrnSales_to_recycle(string Doc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            d1.ExecuteCommand("sent_CrnSales_to_recycle", param);
            d1.close();

        }
        /// <summary>
        /// Detail-line counterpart of sent_CrnSales_to_recycle, keyed by the same Doc value.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            d1.ExecuteCommand("sent_ent_detles_to_recycle", param);
            d1.close();

        }
        /// <summary>
        /// Sets the post value on the detail lines of one Doc. Its companion post_CrnSales_no takes
        /// the same two arguments for the header, so a full posting calls both.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            param[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = post;

            d1.ExecuteCommand("post_ent_deteles", param);

            d1.close();
        }
        /// <summary>
        /// Header half of posting; see post_ent_deteles for the detail lines.
        /// </summary>
        public void post_CrnSales_no(string Doc, string post)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;

            param[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = post;

            d1.ExecuteCommand("post_CrnSales_no", param);

            d1.close();
        }
        /// <summary>
        /// Takes an Int book number and returns whatever rows the command yields as a DataTable. An
        /// empty table comes back if there are none.
        /// </summary>
        public System.Data.DataTable get_last_CrnSales_no(int RecNotBookNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@RecNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = RecNotBookNo;



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_last_CrnSales_no", param);

            d1.close();
            return t;
        }
        public System.Data.DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Acc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Acc;
            param[1] = new System.Data.SqlClient.SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 50);
            // Read at call time from application settings, not passed in by the caller.
            param[1].Value = ALTENIX.Properties.Settings.Default.language;

            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_prj_Acc_in_Dely_in", param);

            d1.close();
            return t;
        }
        /// <summary>
        /// Parameters are built before open here, which makes no difference: open only needs to
        /// happen before SelectData.
        /// </summary>
        public System.Data.DataTable get_CrnSales_no(int RecNotBookNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@RecNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = RecNotBookNo;


            
            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_CrnSales_no", param);

            d1.close();
            return t;
        }
        public System.Data.DataTable get_last_CrnSales_ID(string Doc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar);
            param[0].Value = Doc;



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_last_CrnSales_ID", param);

            d1.close();
            return t;
        }



        /// <summary>
        /// Inserts a header with ten values. It includes RecNotID and the book's name and StartNo
        /// alongside the entry fields, so the caller must have these ready, for example from
        /// get_last_CrnSales_ID and get_CrnSales_book.
        /// </summary>
        public void add_CrnSales_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string Inrecyle, int RecNotID, string BookName, string StartNo)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[10];
            param[0] = new System.Data.SqlClient.SqlParameter("@RecNotNo", System.Data.SqlDbType.Int);
            param[0].Value = RecNotNo;

            param[1] = new System.Data.SqlClient.SqlParameter("@RecNotDate", System.Data.SqlDbType.Date);
            param[1].Value = RecNotDate;

            param[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            param[2].Value = Remarks;

            param[3] = new System.Data.SqlClient.SqlParameter("@RecNotpost", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = RecNotpost;

            param[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Doc;

            param[5] = new System.Data.SqlClient.SqlParameter("@RecNotBookNo", System.Data.SqlDbType.Int);
            param[5].Value = RecNotBookNo;

            param[6] = new System.Data.SqlClient.SqlParameter("@Inrecyle", System.Data.SqlDbType.NVarChar, 50);
            param[6].Value = Inrecyle;

            param[7] = new System.Data.SqlClient.SqlParameter("@RecNotID", System.Data.SqlDbType.Int);
            param[7].Value = RecNotID;

            param[8] = new System.Data.SqlClient.SqlParameter("@BookName", System.Data.SqlDbType.NVarChar, 50);
            param[8].Value = BookName;

            param[9] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            param[9].Value = StartNo;

            d1.ExecuteCommand("add_CrnSales_no", param);
            d1.close();

        }
        /// <summary>
        /// Returns the detail rows for one Doc as a DataTable, or an empty table if the command
        /// finds none.
        /// </summary>
        public System.Data.DataTable get_last_CrnSales_deteles(string Doc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_last_CrnSales_deteles", param);

            
             d1.close();
            return t;
        }
        /// <summary>
        /// Runs a command keyed only by Doc before new detail lines are added. Callers that rewrite
        /// an entry call it ahead of add_CrnSales_deteles so the old and new lines for that Doc are
        /// not both kept.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;




            d1.ExecuteCommand("delete_ent_for_update", param);
            d1.close();




        }
        /// <summary>
        /// Book is passed as NVarChar(50) text, so an Int book number must be turned into a string
        /// before calling.
        /// </summary>
        public System.Data.DataTable chck_CrnSales_sort(string book)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("chck_CrnSales_sort", param);


            
             d1.close();
            return t;
        }
        /// <summary>
        /// Adds one detail line; call once per line. Several optional text inputs are mapped to
        /// database defaults here, so callers can pass an empty string instead of building DBNull
        /// themselves. Only string.Empty is replaced: a null reference is assigned as it is.
        /// </summary>
        public void add_CrnSales_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string AccBook)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            d1.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[20];
            param[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar);
            // An empty account id becomes DBNull, so the row stores NULL rather than an empty
            // string.
            if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value;


            param[1] = new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money);
            param[1].Value = Debit;


            param[2] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);
            param[2].Value = Credit;


            param[3] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 200);
            param[3].Value = Deteles;


            param[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Doc;


            param[5] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            param[5].Value = AccDate;


            // post is sized 200 here, while the post parameters of post_ent_deteles and
            // post_CrnSales_no are sized 50.
            param[6] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 200);
            param[6].Value = post;


            param[7] = new System.Data.SqlClient.SqlParameter("@RecNotNo", System.Data.SqlDbType.Int);
            param[7].Value = RecNotNo;


            param[8] = new System.Data.SqlClient.SqlParameter("@RecNotID", System.Data.SqlDbType.Int);
            param[8].Value = RecNotID;


            param[9] = new System.Data.SqlClient.SqlParameter("@InRecycle", System.Data.SqlDbType.NVarChar, 50);
            param[9].Value = InRecycle;


            param[10] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // CostID, Prj and CurrencyID follow the same rule as AccID. For example, Prj = ""
            // reaches the database as NULL, while Prj = "A1" is sent as text.
            if (CostID != string.Empty)  param[10].Value = CostID; else param[10].Value = DBNull.Value;


            param[11] = new System.Data.SqlClient.SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 100);
            if (Prj != string.Empty) param[11].Value = Prj; else param[11].Value = DBNull.Value;
            


            param[12] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            param[12].Value = OtherAccID;


            // OP arrives as a string but is declared Money, so its text must be something the
            // provider can convert to a money value when the command runs.
            param[13] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money);
            param[13].Value = OP;

            param[14] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            param[14].Value = Sno;

            param[15] = new System.Data.SqlClient.SqlParameter("@CurrencyID", System.Data.SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty) param[15].Value = CurrencyID; else param[15].Value = DBNull.Value;


            param[16] = new System.Data.SqlClient.SqlParameter("@DebitCurrency", System.Data.SqlDbType.Money);
            // An empty amount becomes 0 rather than NULL. For example, DebitCurrency = "" and
            // CreditCurrency = "250" send 0 and 250.
            if (DebitCurrency != string.Empty) param[16].Value = DebitCurrency; else param[16].Value = 0;


            param[17] = new System.Data.SqlClient.SqlParameter("@CreditCurrency", System.Data.SqlDbType.Money);
            if (CreditCurrency != string.Empty) param[17].Value = CreditCurrency; else param[17].Value = 0;


            param[18] = new System.Data.SqlClient.SqlParameter("@CurrenctEq", System.Data.SqlDbType.Money);
            // An empty CurrenctEq defaults to 1, not 0. A line with no currency data is therefore
            // sent with a factor of 1 instead of zeroing any value derived from it.
            if (CurrenctEq != string.Empty) param[18].Value = CurrenctEq; else param[18].Value = 1;


            param[19] = new System.Data.SqlClient.SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            param[19].Value = AccBook;
            
            

            d1.ExecuteCommand("add_CrnSales_deteles", param);
             d1.close();
        }
        /// <summary>
        /// Sends book, no1 and no2 all as NVarChar(50) text and returns the rows the command
        /// selects. get_CrnSales_Unpost takes the same three inputs.
        /// </summary>
        public System.Data.DataTable get_CrnSales_post(string book, string no1, string no2)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;

            param[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = no1;

            param[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_CrnSales_post", param);

            d1.close();
            return t;
        }

        /// <summary>
        /// Same inputs as get_CrnSales_post but runs get_CrnSales_Unpost; the two differ only in
        /// the command name.
        /// </summary>
        public System.Data.DataTable get_CrnSales_Unpost(string book, string no1, string no2)
        {
            DAL.DataAccessLayer d1 = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;

            param[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = no1;

            param[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = no2;



            d1.open();
            System.Data.DataTable t = new System.Data.DataTable();
            t = d1.SelectData("get_CrnSales_Unpost", param);

            d1.close();
            return t;

        }
    }
}
