/*
 * Wraps a set of SQL Server stored procedures for StorOut books, document headers, detail rows and
 * account rows, including posting, renumbering and moving to recycle. Each method creates its own
 * DAL.DataAccessLayer and calls open. It then builds a SqlParameter array whose names match the
 * procedure's arguments, runs SelectData for reads (returning a DataTable) or ExecuteCommand for
 * writes, and calls close. The class has no fields, so no state carries over between calls, and
 * the order in which a document's header, details and account rows are written is left to the
 * caller. Several writers send DBNull instead of an empty string for optional columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX
{
    namespace BL
    {
        class StorOut
        {
            /// <summary>
            /// Reads every book row through get_StorOut_book, passing null as the parameter array
            /// because the procedure takes no arguments; the table comes back as SelectData returns
            /// it.
            /// </summary>
            public DataTable get_StorOut_book()
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_StorOut_book", null);
                MyConnection.close();
                return DT;
            }
            /// <summary>
            /// Creates a book from a numeric number, a name and a starting number; StartNo is sent
            /// as text, not Int, so any numeric meaning is applied by the procedure.
            /// </summary>
            public void create_StorOut_book(int PruchBookNo, string PruchBookName, string StartNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[3];
                // Typed as Int with no size, while the two text arguments below declare NVarChar
                // size 50.
                param[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
                param[0].Value = PruchBookNo;

                param[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
                param[1].Value = PruchBookName;

                param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
                param[2].Value = StartNo;
                MyConnection.ExecuteCommand("create_StorOut_book", param);
                MyConnection.close();
            }
            /// <summary>
            /// Updates a book by the same three-argument shape as create_StorOut_book, but the
            /// procedure's first two arguments are named EntBookNo and EntBookName, so the names
            /// here must stay in step with update_StorOut_book rather than with the create
            /// procedure.
            /// </summary>
            public void update_StorOut_book(int EntBookNo, string EntBookName, string StartNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[3];
                param[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
                param[0].Value = EntBookNo;

                param[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
                param[1].Value = EntBookName;

                param[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
                param[2].Value = StartNo;
                MyConnection.ExecuteCommand("update_StorOut_book", param);
                MyConnection.close();
            }
            
            /// <summary>
            /// Reads the detail rows for one document, identified by its Doc text, through
            /// get_last_storOut_deteles.
            /// </summary>
            public DataTable get_last_storOut_deteles(string Doc)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[1];

                // The parameter is built before open is called; only the SelectData call needs the
                // opened layer.
                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_last_storOut_deteles", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Sends a document's Doc key and a post value as two text arguments to
            /// post_ent_deteles; what values post accepts is decided by the procedure.
            /// </summary>
            public void post_ent_deteles(string Doc, string post)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
                param[1].Value = post;

                MyConnection.ExecuteCommand("post_ent_deteles", param);
                MyConnection.close();
            }

            /// <summary>
            /// Same two-argument shape as post_ent_deteles but aimed at post_StorOut_no; a caller
            /// that posts a whole document would pass the same Doc and post to both.
            /// </summary>
            public void post_StorOut_no(string Doc, string post)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
                param[1].Value = post;

                MyConnection.ExecuteCommand("post_StorOut_no", param);
                MyConnection.close();
            }

            /// <summary>
            /// Reads the documents selectable for posting in one book between no1 and no2; all
            /// three are sent as NVarChar 50, so numbers must be converted to text by the caller.
            /// </summary>
            public DataTable get_Storout_to_post(string book, string no1, string no2)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
                param[0].Value = book;

                param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
                param[1].Value = no1;

                param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
                param[2].Value = no2;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_Storout_to_post", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Mirror of get_Storout_to_post with identical arguments, calling get_storout_un_post
            /// instead; only the procedure name differs.
            /// </summary>
            public DataTable get_storout_un_post(string book, string no1, string no2)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
                param[0].Value = book;

                param[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
                param[1].Value = no1;

                param[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
                param[2].Value = no2;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_storout_un_post", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Posts detail rows of one document; RowNumCont is a third text argument passed
            /// alongside Doc and post.
            /// </summary>
            public void post_storOut_deteles(string Doc,string post,string RowNumCont)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                param[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
                param[1].Value = post;

                param[2] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
                param[2].Value = RowNumCont;

                MyConnection.ExecuteCommand("post_storOut_deteles", param);
                MyConnection.close();
            }

            /// <summary>
            /// Reads the latest StorOut ID with no arguments; callers take the value out of the
            /// returned table themselves.
            /// </summary>
            public DataTable get_last_storOut_ID()
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_last_storOut_ID", null);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Reads the latest document number within one book, identified by its Int book number.
            /// </summary>
            public DataTable get_last_StorOutNo(int PruchBookNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
                param[0].Value = PruchBookNo;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_last_StorOutNo", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Takes the same single Int argument as get_last_StorOutNo but runs get_storOut_no,
            /// returning whatever rows that procedure selects for the book.
            /// </summary>
            public DataTable get_storOut_no(int PruchBookNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
                param[0].Value = PruchBookNo;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("get_storOut_no", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Inserts a document header with ten arguments; unlike update_StorOut_no, PruchNo and
            /// PruchBookNo arrive here as int, so no text-to-number conversion happens at
            /// execution.
            /// </summary>
            public void add_storOut_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo,string Inrecyle,int PruchID,string BookName,string StartNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[10];

                param[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
                param[0].Value = PruchNo;

                // SqlDbType.Date keeps only the date part of the DateTime; any time of day in
                // PruchDate is not sent as such.
                param[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
                param[1].Value = PruchDate;
                
                // NChar is a fixed-length type, here declared with size 200, unlike the NVarChar
                // 50 used for most text arguments.
                param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
                param[2].Value = Remarks;

                param[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
                param[3].Value = Pruchpost;

                param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[4].Value = Doc;

                param[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
                param[5].Value = PruchBookNo;

                // Inrecyle is sent as plain text with no empty-to-DBNull mapping, so an empty
                // string reaches the procedure as an empty string.
                param[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
                param[6].Value = Inrecyle;

                param[7] = new SqlParameter("@PruchID", SqlDbType.Int);
                param[7].Value = PruchID;

                param[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
                param[8].Value = BookName;

                param[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
                param[9].Value = StartNo;

                MyConnection.ExecuteCommand("add_storOut_no", param);
                MyConnection.close();
            }

            /// <summary>
            /// Runs delete_ent_for_update for one Doc; the name suggests it clears rows before an
            /// update writes them again, but which rows it removes is defined only by the
            /// procedure.
            /// </summary>
            public void delete_ent_for_update(string Doc)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;
                MyConnection.ExecuteCommand("delete_ent_for_update", param);
                MyConnection.close();
            }

            /// <summary>
            /// Updates a document header with sixteen arguments, most of them passed as text even
            /// where the database type is numeric.
            /// </summary>
            public void update_StorOut_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo,string AccID,
                string AccID1,string storOut,string storIN,string RakOut,string RakIN,string error,string VoucherInfo,string CostID,string Project)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[16];

                // PruchNo is a string stored into an Int parameter; the conversion happens when
                // the command executes, so a value such as abc fails then rather than here.
                param[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
                param[0].Value = PruchNo;

                param[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
                param[1].Value = PruchDate;

                param[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
                param[2].Value = Remarks;

                param[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
                param[3].Value = Pruchpost;

                param[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[4].Value = Doc;

                // Same late conversion as PruchNo: PruchBookNo must be numeric text.
                param[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
                param[5].Value = PruchBookNo;

                param[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
                // Only the exact empty string becomes DBNull; a string of spaces is sent
                // unchanged. The same rule is applied to AccID1, CostID and Project below.
                if (AccID != string.Empty) param[6].Value = AccID; else param[6].Value = DBNull.Value; 

                param[7] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
                if (AccID1 != string.Empty) param[7].Value = AccID1; else param[7].Value = DBNull.Value; 
                
                // storOut, storIN, RakOut and RakIN are sent as given with no empty check, so an
                // empty value stays an empty string, not NULL.
                param[8] = new SqlParameter("@storOut", SqlDbType.NVarChar, 50);
                param[8].Value = storOut;

                param[9] = new SqlParameter("@storIN", SqlDbType.NVarChar, 50);
                param[9].Value = storIN;

                param[10] = new SqlParameter("@RakOut", SqlDbType.NVarChar, 50);
                param[10].Value = RakOut;

                param[11] = new SqlParameter("@RakIN", SqlDbType.NVarChar, 50);
                param[11].Value = RakIN;

                param[12] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
                param[12].Value = error;

                // VoucherInfo is the only argument in this method declared with NVarChar size 100.
                param[13] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 100);
                param[13].Value = VoucherInfo;
                
                param[14] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
                if (CostID != string.Empty) param[14].Value = CostID; else param[14].Value = DBNull.Value; 
                
                param[15] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
                if (Project != string.Empty) param[15].Value = Project; else param[15].Value = DBNull.Value; 

                MyConnection.ExecuteCommand("update_StorOut_no", param);
                MyConnection.close();
            }

            /// <summary>
            /// Updates one account row of a document. Debit and Credit are text converted to Money
            /// at execution, and only AccID, CostID and Project get the empty-to-DBNull mapping.
            /// </summary>
            public void update_StorOut_acc(string AccID,string Debit,string Credit,string Doc,DateTime AccDate,string Deteles,string PruchID,
                string RowNumCont, string OtherAccID,string CostID,string Project)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[11];

                param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
                if (AccID != string.Empty) param[0].Value = AccID; else param[0].Value = DBNull.Value; 

                // An empty Debit or Credit is not mapped to DBNull, so callers must pass a number
                // in text form, for example 0 rather than an empty string, or the Money conversion
                // fails at execution.
                param[1] = new SqlParameter("@Debit", SqlDbType.Money);
                param[1].Value = Debit;

                param[2] = new SqlParameter("@Credit", SqlDbType.Money);
                param[2].Value = Credit;

                param[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[3].Value = Doc;

                param[4] = new SqlParameter("@AccDate", SqlDbType.Date);
                param[4].Value = AccDate;

                param[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);

                param[5].Value = Deteles;

                param[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
                param[6].Value = PruchID;

                param[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
                param[7].Value = RowNumCont;

                // OtherAccID goes out as given; unlike AccID just above, an empty value is not
                // turned into NULL.
                param[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
                param[8].Value = OtherAccID;
                
                param[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
                if (CostID != string.Empty) param[9].Value = CostID; else param[9].Value = DBNull.Value; 
                
                param[10] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
                if (Project != string.Empty) param[10].Value = Project; else param[10].Value = DBNull.Value; 

                MyConnection.ExecuteCommand("update_StorOut_acc", param);
                MyConnection.close();
            }

            /// <summary>
            /// Inserts one detail row with twenty-three arguments, mapping empty optional fields to
            /// DBNull and checking the expiry date text before sending it.
            /// </summary>
            public void add_StorOut_deteles(string PrdID,string Unit,string Stor,string Qty11,string Qty22,string Qty33,string Price1,
                string StockBook,string Rak,DateTime AccDate,string OP,string PruchNo,string PruchID,string Doc,string Remarks,string AccID1,
                string Stor1,string Rak1,string AccID2,string CostID,string Project,string PrdExpiryDate,string SerialNumber)
            {
                // Used only as the out target of TryParse below; its parsed value is never sent.
                DateTime date;
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[23];

                param[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
                param[0].Value = PrdID;

                param[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
                param[1].Value = Unit;

                param[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
                // Store, the quantity fields, price and rack each follow the same rule: the exact
                // empty string becomes DBNull, anything else is passed to the server to convert.
                // For example, Qty11 of 5 is sent as text and converted to Money, and an empty
                // Qty22 stores NULL.
                if (Stor != string.Empty) param[2].Value = Stor; else param[2].Value = DBNull.Value; 
                
                param[3] = new SqlParameter("@Qty11", SqlDbType.Money);
                if (Qty11 != string.Empty) param[3].Value = Qty11; else param[3].Value = DBNull.Value; 

                param[4] = new SqlParameter("@Qty22", SqlDbType.Money);
                if (Qty22 != string.Empty) param[4].Value = Qty22; else param[4].Value = DBNull.Value; 

                param[5] = new SqlParameter("@Qty33", SqlDbType.Money);
                if (Qty33 != string.Empty) param[5].Value = Qty33; else param[5].Value = DBNull.Value; 

                param[6] = new SqlParameter("@Price1", SqlDbType.Money);
                if (Price1 != string.Empty) param[6].Value = Price1; else param[6].Value = DBNull.Value; 
                
                param[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
                param[7].Value = StockBook;

                param[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
                if (Rak != string.Empty) param[8].Value = Rak; else param[8].Value = DBNull.Value; 

                param[9] = new SqlParameter("@AccDate", SqlDbType.Date);
                param[9].Value = AccDate;

                // OP has no empty check, so it must hold convertible text for the Money type even
                // when no value applies.
                param[10] = new SqlParameter("@OP", SqlDbType.Money);
                param[10].Value = OP;

                // PruchNo and PruchID are strings fed into Int parameters, converted when the
                // command runs.
                param[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
                param[11].Value = PruchNo;

                param[12] = new SqlParameter("@PruchID", SqlDbType.Int);
                param[12].Value = PruchID;

                param[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[13].Value = Doc;

                // Remarks here is NVarChar size 50, smaller than the NChar 200 used for header
                // remarks in add_storOut_no and update_StorOut_no.
                param[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
                param[14].Value = Remarks;

                // AccID1 and AccID2 are sent as given, without the empty-to-DBNull mapping used
                // for CostID and Project.
                param[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
                param[15].Value = AccID1;

                param[16] = new SqlParameter("@Stor1", SqlDbType.NVarChar, 50);
                if (Stor1 != string.Empty) param[16].Value = Stor1; else param[16].Value = DBNull.Value; 

                param[17] = new SqlParameter("@Rak1", SqlDbType.NVarChar, 50);
                if (Rak1 != string.Empty) param[17].Value = Rak1; else param[17].Value = DBNull.Value; 

                param[18] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
                param[18].Value = AccID2;

                param[19] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
                if (CostID != string.Empty) param[19].Value = CostID; else param[19].Value = DBNull.Value; 
                
                param[20] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
                if (Project != string.Empty) param[20].Value = Project; else param[20].Value = DBNull.Value; 
                
                param[21] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);
                // TryParse decides whether a date is present: text that parses is sent, and
                // anything else, including an empty string or abc, becomes DBNull. When it parses,
                // the original string is sent and converted by the Date parameter at execution,
                // not the parsed date variable.
                bool chck = DateTime.TryParse(PrdExpiryDate, out date);
                if (chck) param[21].Value = PrdExpiryDate; else param[21].Value = DBNull.Value;

                param[22] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
                param[22].Value = SerialNumber;

                MyConnection.ExecuteCommand("add_StorOut_deteles", param);
                MyConnection.close();
            }

            /// <summary>
            /// Inserts account rows for a document from its header keys, row count and the OP
            /// amount; OP is converted to Money at execution, so it must be numeric text.
            /// </summary>
            public void add_StorOut_acc(string Doc,DateTime AccDate,string PruchNo, string PruchID, string RowNumCont,string OP,string StockBook)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[7];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                param[1] = new SqlParameter("@AccDate", SqlDbType.Date);
                param[1].Value = AccDate;

                // This parameter's name is written as PruchID without a leading at sign, unlike
                // every other name in the class, and it is placed before PruchNo in the array.
                param[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
                param[2].Value = PruchID;

                param[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
                param[3].Value = PruchNo;

                param[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
                param[4].Value = RowNumCont;

                param[5] = new SqlParameter("@OP", SqlDbType.Money);
                param[5].Value = OP;
               
                param[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
                param[6].Value = StockBook;

                MyConnection.ExecuteCommand("add_StorOut_acc", param);
                MyConnection.close();
            }
            
            /// <summary>
            /// Renumbers documents in a book starting from startBookNo; both arguments are Int
            /// here, while chck_StorOut_sort takes the book as text.
            /// </summary>
            public void sort_storOut_no(int book, int startBookNo)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@book", SqlDbType.Int);
                param[0].Value = book;

                param[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
                param[1].Value = startBookNo;


                MyConnection.ExecuteCommand("sort_storOut_no", param);
                MyConnection.close();
            }

            /// <summary>
            /// Reads sort-check rows for one book, with the book sent as NVarChar 50 rather than
            /// Int.
            /// </summary>
            public DataTable chck_StorOut_sort(string book)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
                param[0].Value = book;

                MyConnection.open();
                DataTable DT = new DataTable();
                DT = MyConnection.SelectData("chck_StorOut_sort", param);
                MyConnection.close();
                return DT;
            }

            /// <summary>
            /// Moves the detail rows of one document to recycle by its Doc key;
            /// sent_storOut_no_to_recycle does the same for the header, and this class does not
            /// call the two together.
            /// </summary>
            public void sent_ent_detles_to_recycle(string Doc)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                MyConnection.ExecuteCommand("sent_ent_detles_to_recycle", param);
                MyConnection.close();
            }

            /// <summary>
            /// Header counterpart of sent_ent_detles_to_recycle, taking the same single Doc
            /// argument.
            /// </summary>
            public void sent_storOut_no_to_recycle(string Doc)
            {
                DAL.DataAccessLayer MyConnection = new DAL.DataAccessLayer();
                MyConnection.open();
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
                param[0].Value = Doc;

                MyConnection.ExecuteCommand("sent_storOut_no_to_recycle", param);
                MyConnection.close();
            }
        }
    }
}
