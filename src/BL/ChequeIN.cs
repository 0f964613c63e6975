/*
 * Wraps the stored procedures for cheque-in books, their numbered entries and the detail lines of
 * each entry: creating and updating books, reading last numbers and IDs, adding, updating,
 * deleting, posting, recycling and renumbering. Each method creates its own DataAccessLayer, opens
 * it, builds a SqlParameter array whose names match the procedure's parameters, and then calls
 * ExecuteCommand for writes or SelectData for reads before closing it. The class keeps no fields,
 * so nothing is shared between calls, and callers must run related procedures in the order they
 * need. Several reads also send the current language setting, and a few optional text values
 * become DBNull when they are empty.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no state, so a fresh instance or a reused one behaves the same, and each method opens
    /// and closes its own connection.
    /// </summary>
    class ChequeIN
    {
       
       

      
        /// <summary>
        /// Registers a book: the number goes as Int, while the name and StartNo go as NVarChar(50),
        /// so the start number is text here even though Insert_chicIn_no and sort_checqueIn_no take
        /// it as int.
        /// </summary>
        public void create_new_checueIN_book(int checueINBookNo, string checueINBookName,string StartNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            
            // The connection is opened before the parameters are built here, while some other
            // methods build them first; the order makes no difference because the parameters are
            // plain objects until the command runs.
            DAL.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@checueINBookNo", SqlDbType.Int);
            param[0].Value = checueINBookNo;
            param[1] = new SqlParameter("@checueINBookName", SqlDbType.NVarChar, 50);
            param[1].Value = checueINBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value =StartNo;
           
          
            DAL.ExecuteCommand("create_new_checueIN_book", param);
            DAL.close();
        }



        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param1 = new SqlParameter[2];
            param1[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            param1[0].Value = Acc;
            param1[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // The setting is read on every call, so a language change shows up in the next lookup
            // without needing a new instance.
            param1[1].Value =Properties.Settings.Default.language ;
         
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_prj_Acc_in_Dely_in", param1);
            DAL.close();
            return Table;
        }


        public void update_chic_in_book(int EntBookNo, string EntBookName, string StartNo)

        {

            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            param[0].Value = EntBookNo;
            param[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            param[1].Value = EntBookName;
            param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[2].Value= StartNo;
           
            DAL.ExecuteCommand("update_chic_in_book", param);
            DAL.close();

        }

        /// <summary>
        /// Takes no filter, so null is passed as the parameter list to SelectData.
        /// </summary>
        public DataTable get_chqueIn_book()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_chqueIn_book", null);
            DAL.close();
            return Table;
        }


        /// <summary>
        /// The book number goes as Int, and the caller reads the last number out of the returned
        /// table, which may hold no rows if the book has no entries.
        /// </summary>
        public DataTable get_last_ChecueINNo_no(int CecqueINBookNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@CecqueINBookNo", SqlDbType.Int);
            param[0].Value = CecqueINBookNo;
           
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_last_ChecueINNo_no",param);
            DAL.close();
            return Table;
        }


        /// <summary>
        /// Takes no parameters; the caller reads the ID from the returned table.
        /// </summary>
        public DataTable get_last_cecqueINID()
        {
            

            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_last_cecqueINID", null);
            DAL.close();
            return Table;
        }


        public DataTable get_checque_no(int CecqueINBookNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@CecqueINBookNo", SqlDbType.Int);
            param[0].Value = CecqueINBookNo;
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_checque_no", param);
            DAL.close();
            return Table;
        }

        /// <summary>
        /// Writes an entry's header row with ten parameters; CecqueINID comes in from the caller
        /// and is not generated here, so two calls with the same ID give the procedure duplicate
        /// IDs.
        /// </summary>
        public void add_checqueINNo_no(int CecqueINNo,DateTime CecqueINDate,string Remarks,string CecqueINpost,
            string Doc,int CecqueINBookNo,string Inrecyle,int CecqueINID,string BookName,string StartNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
          
            DAL.open();
            SqlParameter[] param = new SqlParameter[10];
            param[0] = new SqlParameter("@CecqueINNo", SqlDbType.Int);
            param[0].Value = CecqueINNo;
            param[1] = new SqlParameter("@CecqueINDate", SqlDbType.Date);
            param[1].Value = CecqueINDate;

            // Remarks is declared as fixed-length NChar(200), unlike the NVarChar fields around
            // it.
            param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            param[2].Value = Remarks;
            param[3] = new SqlParameter("@CecqueINpost", SqlDbType.NVarChar, 50);
            param[3].Value = CecqueINpost;

            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;

            param[5] = new SqlParameter("@CecqueINBookNo", SqlDbType.Int);
            param[5].Value = CecqueINBookNo;

            param[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            param[6].Value = Inrecyle;
            param[7] = new SqlParameter("@CecqueINID", SqlDbType.Int);
            param[7].Value = CecqueINID;

            param[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            param[8].Value = BookName;

            param[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            param[9].Value = StartNo;
       
            DAL.ExecuteCommand("add_checqueINNo_no", param);
            DAL.close();

        }

        /// <summary>
        /// Writes one detail line through 27 parameters, with array slots 0 to 26 in the same order
        /// as the method's arguments; a header with many lines needs one call per line.
        /// </summary>
        public void add_chequeIN_deteles(string AccID, double Debit, double Credit,
            string Deteles, string Doc, DateTime AccDate, string post, int CecqueINNo, int CecqueINID,
            string InRecycle, string ChequeNO, DateTime ChequeDate, string OtherAccID, string Isbank, string chequeState,
            string IsChecque, string CastBank, string ChecqueType, string CostID, string Project, string AccBook,string OP,
            string chicDoc, string TaxType, string PrdTyp, string LoacalizationInEnt, string TaxNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[27];






            param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            param[0].Value = AccID;
            // Debit and Credit arrive as double and are declared as Money.
            param[1] = new SqlParameter("@Debit", SqlDbType.Money);
            param[1].Value = Debit;
            param[2] = new SqlParameter("@Credit", SqlDbType.Money);
            param[2].Value = Credit;
            param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            param[3].Value = Deteles;
            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            param[5].Value = AccDate;
            param[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            param[6].Value = post;
            param[7] = new SqlParameter("@CecqueINNo", SqlDbType.Int);
            param[7].Value = CecqueINNo;
            param[8] = new SqlParameter("@CecqueINID", SqlDbType.Int);
            param[8].Value = CecqueINID;
            param[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            param[9].Value = InRecycle;
            param[10] = new SqlParameter("@ChequeNO", SqlDbType.NVarChar, 50);
            param[10].Value = ChequeNO;
            param[11] = new SqlParameter("@ChequeDate", SqlDbType.Date);
            param[11].Value = ChequeDate;
            param[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            param[12].Value = OtherAccID;
            param[13] = new SqlParameter("@Isbank", SqlDbType.NVarChar, 50);
            param[13].Value = Isbank;
            param[14] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);
            param[14].Value = chequeState;
            param[15] = new SqlParameter("@IsChecque", SqlDbType.NVarChar, 50);
            param[15].Value = IsChecque;
            param[16] = new SqlParameter("@CastBank", SqlDbType.NVarChar, 50);
            param[16].Value = CastBank;
            param[17] = new SqlParameter("@ChecqueType", SqlDbType.NVarChar, 50);
            param[17].Value = ChecqueType;

            // Only an exactly empty CostID becomes DBNull; for example "" gives DBNull and "C7"
            // gives "C7", while a null string does not match string.Empty and is assigned as is.
            param[18] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty) 
            param[18].Value = CostID;
            else
                param[18].Value = DBNull.Value;

            // Project follows the same rule as CostID: an empty string becomes DBNull and any
            // other value is sent unchanged.
            param[19] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty)
            param[19].Value = Project;
            else
                param[19].Value = DBNull.Value;

            param[20] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            param[20].Value = AccBook;

            param[21] = new SqlParameter("@OP", SqlDbType.Money);
            param[21].Value = OP;

            param[22] = new SqlParameter("@chicDoc", SqlDbType.NVarChar, 50);
            param[22].Value = chicDoc;

            param[23] = new SqlParameter("@TaxType", SqlDbType.NVarChar,50);
            param[23].Value = TaxType;

            param[24] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50);
            param[24].Value = PrdTyp;

            param[25] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            param[25].Value = LoacalizationInEnt;

            param[26] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            param[26].Value = TaxNo;



            DAL.ExecuteCommand("add_chequeIN_deteles", param);
            DAL.close();

        }

        public void delete_checqueIn_for_update(string CecqueINID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@CecqueINID", SqlDbType.NVarChar, 50);
            param[0].Value = CecqueINID;
           
            DAL.ExecuteCommand("delete_checqueIn_for_update", param);
            DAL.close();

        }

        public void update_chequeIn_no(int CecqueINNo, DateTime CecqueINDate, string Remarks, string CecqueINpost, string Doc, 
                                        int CecqueINBookNo, string error)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            
            DAL.open();
            SqlParameter[] param = new SqlParameter[7];
            param[0] = new SqlParameter("@CecqueINNo", SqlDbType.Int);
            param[0].Value = CecqueINNo;
            param[1] = new SqlParameter("@CecqueINDate", SqlDbType.Date);
            param[1].Value = CecqueINDate;

            param[2] = new SqlParameter("@Remarks", SqlDbType.NChar,200);
            param[2].Value = Remarks;
            param[3] = new SqlParameter("@CecqueINpost", SqlDbType.NVarChar, 50);
            param[3].Value = CecqueINpost;

            param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[4].Value = Doc;

            param[5] = new SqlParameter("@CecqueINBookNo", SqlDbType.Int);
            param[5].Value = CecqueINBookNo;

            param[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            param[6].Value = error;
           
           
            DAL.ExecuteCommand("update_chequeIn_no", param);
            DAL.close();
        
        }

        public DataTable get_last_checquIn_deteles(string Doc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CecqueINID", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            param[1].Value = Properties.Settings.Default.language;
         
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_last_checquIn_deteles", param);
            DAL.close();
            return Table;
        }

        /// <summary>
        /// Same inputs as get_last_checquIn_deteles but a different procedure, with the ID passed
        /// as text.
        /// </summary>
        public DataTable get_last_checquIn_deteles1(string CecqueINID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@CecqueINID", SqlDbType.NVarChar, 50);
            param[0].Value = CecqueINID;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[1].Value = Properties.Settings.Default.language;
          
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_last_checquIn_deteles1", param);
            DAL.close();
            return Table;
        }

        /// <summary>
        /// Applies the post value to detail lines by Doc; post_chequeIn_no does the same for the
        /// header, and neither method calls the other.
        /// </summary>
        public void post_checqueIn_deteles(string Doc, string post)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
        
            DAL.ExecuteCommand("post_checqueIn_deteles",param);
            DAL.close();

        }

        /// <summary>
        /// Header counterpart of post_checqueIn_deteles, taking the same Doc and post pair, both as
        /// NVarChar(50).
        /// </summary>
        public void post_chequeIn_no(string Doc, string post)
         {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            param[1].Value = post;
            DAL.ExecuteCommand("post_chequeIn_no", param);
            DAL.close();

        }


        /// <summary>
        /// Sends the book and start number as Int to the renumbering procedure; chck_chkIn_sort
        /// sends its book as NVarChar(50) instead.
        /// </summary>
        public void sort_checqueIn_no(int book,int startBookNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@book", SqlDbType.Int);
            param[0].Value = book;
            param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            param[1].Value = startBookNo;
            DAL.ExecuteCommand("sort_checqueIn_no", param);
            DAL.close();
        
        }

        /// <summary>
        /// Takes the book as a string and returns the procedure's result table.
        /// </summary>
        public DataTable chck_chkIn_sort(string book)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar,50);
            param[0].Value = book;
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("chck_chkIn_sort", param);
            DAL.close();
            return Table;
        
        }

        /// <summary>
        /// The range bounds no1 and no2 are sent as NVarChar(50) text, not Int, together with the
        /// book.
        /// </summary>
        public DataTable get_chiIn_to_post(string book, string no1, string no2)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_chiIn_to_post", param);
            DAL.close();
            return Table;

        }

        /// <summary>
        /// Takes the same book and range inputs as get_chiIn_to_post but runs the unpost selection.
        /// </summary>
        public DataTable get_chiIn_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            param[0].Value = book;
            param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            param[1].Value = no1;
            param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            DAL.open();
            DataTable Table = new DataTable();
            Table = DAL.SelectData("get_chiIn_to_Unpost", param);
            DAL.close();
            return Table;

        }

        /// <summary>
        /// Moves detail lines to recycle by Doc; sent_chicIn_no_to_recycle does the same for the
        /// header, and this class does not link the two calls.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[1];
          
            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            DAL.ExecuteCommand("sent_ent_detles_to_recycle", param);
            DAL.close();
          
        }

        /// <summary>
        /// Header counterpart of sent_ent_detles_to_recycle, keyed by the same Doc value.
        /// </summary>
        public void sent_chicIn_no_to_recycle(string Doc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            DAL.ExecuteCommand("sent_chicIn_no_to_recycle", param);
            DAL.close();

        }


        /// <summary>
        /// Book and start number go as Int; startOP is a string placed into an Int parameter, for
        /// example "" gives DBNull and "100" gives the string "100".
        /// </summary>
        public void Insert_chicIn_no(int book, int startBookNo, string startOP)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@book", SqlDbType.Int);
            param[0].Value = book;
            param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            param[1].Value = startBookNo;
            param[2] = new SqlParameter("@startOP", SqlDbType.Int);
            if(startOP!=string.Empty)
            param[2].Value = startOP;
            else
            param[2].Value = DBNull.Value;

            DAL.ExecuteCommand("Insert_chicIn_no", param);
            DAL.close();
        }

        
    }
}
