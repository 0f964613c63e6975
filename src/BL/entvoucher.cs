/*
 * Wraps the database calls for entry vouchers, opening entries, entry books, posting, recycling
 * and attachments in one class of thin methods. Each method builds an SqlParameter array from its
 * arguments, creates its own DataAccessLayer and opens it. It then passes a command name identical
 * to the method's own name, to SelectData when rows come back or to ExecuteCommand when nothing
 * does, and closes the layer. Readers that return rows for display add the language saved in
 * application settings as @lang. No method here calls another, so any order between saving a
 * header, its lines and posting them is set by the callers.
 */
using ALTENIX.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Keeps no data between calls apart from the field created at construction; two method calls
    /// never share a DataAccessLayer, because each one makes, opens and closes its own.
    /// </summary>
    class entvoucher
    {
        /// <summary>
        /// Returns opening-entry rows for the language saved in user settings; the setting is read
        /// on every call, so a changed language takes effect on the next call.
        /// </summary>
        public DataTable get_open_entry()
        {
            DataAccessLayer dal = new DataAccessLayer();

            // A one-slot array is enough because the command receives only the language value.
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            para[0].Value = Properties.Settings.Default.language;

            dal.open();
            DataTable dt = new DataTable();
            // The empty table made on the line above is replaced by the table SelectData returns;
            // it only serves as a starting value.
            dt = dal.SelectData("get_open_entry", para);
            dal.close();

            return dt;                           
        }

        /// <summary>
        /// Sends a document key and an entry id to the command of the same name and returns
        /// nothing, so callers get no count of affected rows.
        /// </summary>
        public void Add_other_acc_ent_voucher(string doc, string EntID)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 200);
            para[0].Value = doc;
            para[1] = new SqlParameter("@EntID", SqlDbType.Int);
            // EntID arrives as a string but the parameter is typed Int, so ADO.NET converts it
            // when the command runs; "42" goes out as 42, while text that is not a whole number
            // makes the call throw instead of sending anything.
            para[1].Value = EntID;
            dal.ExecuteCommand("Add_other_acc_ent_voucher", para);

            dal.close();
        }

        /// <summary>
        /// Looks up rows for one account code, sending both the code and the saved UI language.
        /// </summary>
        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            // Acc is cut to 50 characters by the parameter size; a longer code would not reach the
            // database whole.
            SqlParameter[] parameter = new SqlParameter[2];
            parameter[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Acc;
            parameter[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            parameter[1].Value = Properties.Settings.Default.language;

            DataTable project = new DataTable();
            project = dal.SelectData("get_prj_Acc_in_Dely_in", parameter);
            dal.close();

            return project;
        }

        /// <summary>
        /// Takes no arguments and passes null instead of a parameter array, so the command is run
        /// without parameters.
        /// </summary>
        public DataTable get_open_ent_no()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            DataTable dtopen = new DataTable();
            dtopen = dal.SelectData("get_open_ent_no", null);                        
            dal.close();

            return dtopen;
        }

        Gen co = new Gen();
        /// <summary>
        /// Sends a post value and an accounting date for opening entries; the date goes out as SQL
        /// Date, so any time part of AccDate is dropped.
        /// </summary>
        public void post_open_ent(string post, DateTime AccDate)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] parameter = new SqlParameter[2];
            parameter[0] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            parameter[0].Value = post;
            parameter[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            parameter[1].Value = AccDate;
            dal.ExecuteCommand("post_open_ent", parameter);

            dal.close();
        }

        /// <summary>
        /// Updates the opening entry's date, remarks and post value in one call; text longer than a
        /// parameter's size (200 for Remarks, 50 for Post) is not sent past that length.
        /// </summary>
        public void update_open_ent(DateTime Date, string Remarks, string Post)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@Date", SqlDbType.Date);
            para[0].Value = Date;
            para[1] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            para[1].Value = Remarks;
            para[2] = new SqlParameter("@Post", SqlDbType.NVarChar, 50);
            para[2].Value = Post;
            dal.ExecuteCommand("update_open_ent", para);

            dal.close();
        }

        /// <summary>
        /// Fetches entry-number rows for one entry book, keyed by the integer book number.
        /// </summary>
        public DataTable get_ent_no(int EntBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[0].Value = EntBookNo;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_ent_no", para);
            dal.close();           

            return dt;
        }

        /// <summary>
        /// Reads rows for one document key and also sends the saved language; the method below
        /// sends the same key without it.
        /// </summary>
        public DataTable get_last_ent_deteles(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            para[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            para[1].Value = Properties.Settings.Default.language;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_ent_deteles", para);
            dal.close();

            return dt;
        }

        public DataTable get_last_ent_deteles1(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_ent_deteles1", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Switches the Windows Forms cursor to the wait cursor before querying the last entry
        /// number of a book; this method does not set it back, so when the cursor returns to normal
        /// depends on the caller.
        /// </summary>
        public DataTable get_last_ent_no(int EntBookNo)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[0].Value = EntBookNo;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_ent_no", para);
            dal.close();
                      

            return dt;            
        }

        /// <summary>
        /// Checks a document key before an entry is added; the table is returned as is, so the
        /// caller decides what an empty or non-empty result means.
        /// </summary>
        public DataTable check_ent_no_to_Add(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            // No size is given for this NVarChar parameter, so its size is taken from the value; a
            // 10-character Doc goes out with length 10, and unlike the 50-character parameters
            // elsewhere no text is cut off.
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            para[0].Value = Doc;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("check_ent_no_to_Add", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Inserts one voucher header with ten values: number, date, remarks, post value, document
        /// key, book, recycle value, id, book name and the book's start number.
        /// </summary>
        public void add_ent_no(int EntNo, DateTime EntDate, string Remarks, string Entpost, string Doc, int EntBookNo, string Inrecyle, int EntID, string BookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            // Every value here is sent as given; unlike the line methods further down there is no
            // empty-to-NULL handling, so an empty Remarks is stored as an empty string.
            SqlParameter[] para = new SqlParameter[10];
            para[0] = new SqlParameter("@EntNo", SqlDbType.Int);
            para[0].Value = EntNo;
            para[1] = new SqlParameter("@EntDate", SqlDbType.Date);
            para[1].Value = EntDate;
            para[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            para[2].Value = Remarks;
            para[3] = new SqlParameter("@Entpost", SqlDbType.NVarChar, 50);
            para[3].Value = Entpost;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            para[5] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[5].Value = EntBookNo;
            para[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            para[6].Value = Inrecyle;
            para[7] = new SqlParameter("@EntID", SqlDbType.Int);
            para[7].Value = EntID;
            para[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            para[8].Value = BookName;
            para[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            // StartNo is sent as text even though the book number itself is an Int.
            para[9].Value = StartNo;

            dal.ExecuteCommand("add_ent_no", para);
            dal.close();
            
        }

        /// <summary>
        /// Creates an entry book; it sends the same three values as update_ent_book and differs
        /// only in the command name, so adding a field means changing both.
        /// </summary>
        public void create_new_ent_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[0].Value = EntBookNo;
            para[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            para[1].Value = EntBookName;
            para[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            para[2].Value = StartNo;

            dal.ExecuteCommand("create_new_ent_book", para);
            dal.close();
        }

        /// <summary>
        /// Sends the same three values as create_new_ent_book to the update command; the book
        /// number is the only Int among them.
        /// </summary>
        public void update_ent_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[0].Value = EntBookNo;
            para[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            para[1].Value = EntBookName;
            para[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            para[2].Value = StartNo;

            dal.ExecuteCommand("update_ent_book", para);
            dal.close();
        }

        /// <summary>
        /// Lists entry books; like get_open_ent_no it runs its command with no parameters.
        /// </summary>
        public DataTable get_ent_book()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            DataTable dt = new DataTable();
            dt = dal.SelectData("get_ent_book", null);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Reads the last entry id for one document key; Doc is sized from its value as in
        /// check_ent_no_to_Add.
        /// </summary>
        public DataTable get_last_entID(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            para[0].Value = Doc;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_last_entID", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Returns the attachment rows for a document key, the same key that add_attach_to_ent
        /// writes under.
        /// </summary>
        public DataTable get_ent_attach(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            para[0].Value = Doc;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_ent_attach", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Updates a voucher header; it sends eight values where add_ent_no sends ten, with error
        /// and Sno in place of the recycle value, entry id, book name and start number.
        /// </summary>
        public void update_ent_no(int EntNo, DateTime EntDate, string Remarks, string Entpost, string Doc, int EntBookNo, string error, string Sno)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            // As in add_ent_no, none of these values is swapped for NULL when empty.
            SqlParameter[] para = new SqlParameter[8];
            para[0] = new SqlParameter("@EntNo", SqlDbType.Int);
            para[0].Value = EntNo;
            para[1] = new SqlParameter("@EntDate", SqlDbType.Date);
            para[1].Value = EntDate;
            para[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            para[2].Value = Remarks;
            para[3] = new SqlParameter("@Entpost", SqlDbType.NVarChar, 50);
            para[3].Value = Entpost;
            para[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[4].Value = Doc;
            para[5] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            para[5].Value = EntBookNo;
            para[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            para[6].Value = error;
            para[7] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            para[7].Value = Sno;

            dal.ExecuteCommand("update_ent_no", para);
            dal.close();
        }

        /// <summary>
        /// Sends the document key to the recycle command for entry lines; the header has its own
        /// command in sent_ent_no_to_recycle, and the two calls run on separate DataAccessLayer
        /// instances.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            dal.ExecuteCommand("sent_ent_detles_to_recycle", para);
            dal.close();
        }

        public void sent_ent_no_to_recycle(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            dal.ExecuteCommand("sent_ent_no_to_recycle", para);
            dal.close();
        }

        /// <summary>
        /// Inserts one voucher line with 34 parameters. Most optional fields arrive as strings: an
        /// exact empty string is sent as DBNull so the column gets NULL, while a null string is not
        /// caught by the test and is assigned as is. Numeric strings such as Qty11 or Price1 are
        /// converted to money by ADO.NET when the command runs, so "2.5" goes out as 2.50 and
        /// non-numeric text makes the call throw.
        /// </summary>
        public void add_ent_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, string EntNo, string EntID, string InRecycle, string CostID, string Project, string OtherAccID,
            string PrdID, string Unit, string Stor, string Price1, string Qty11, string Qty22, string Qty33, string AccBook, string OP, string Rak, string TaxType, string PrdTyp, string LoacalizationInEnt, string TaxNo, string RowDescount,
            string Sno, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string SerialNumber)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            // The array length must match the number of slots filled below; a new field means
            // raising 34 and adding the next index.
            SqlParameter[] parameter = new SqlParameter[34];
            parameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // A blank AccID becomes NULL rather than an empty account code.
            if (AccID != string.Empty)
                parameter[0].Value = AccID;
            else
                parameter[0].Value = DBNull.Value;
            // Debit and Credit are doubles sent as money, which holds four decimal places, so
            // finer fractions of a double do not reach the database.
            parameter[1] = new SqlParameter("@Debit", SqlDbType.Money);
            parameter[1].Value = Debit;
            parameter[2] = new SqlParameter("@Credit", SqlDbType.Money);
            parameter[2].Value = Credit;
            parameter[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            parameter[3].Value = Deteles;
            parameter[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[4].Value = Doc;
            parameter[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            parameter[5].Value = AccDate;
            parameter[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            parameter[6].Value = post;
            // EntNo and EntID are strings mapped to Int parameters: "15" is sent as 15 and an
            // empty string as NULL.
            parameter[7] = new SqlParameter("@EntNo", SqlDbType.Int);
            if (EntNo != string.Empty)
                parameter[7].Value = EntNo;
            else
                parameter[7].Value = DBNull.Value;
            parameter[8] = new SqlParameter("@EntID", SqlDbType.Int);
            if (EntID != string.Empty)
                parameter[8].Value = EntID;
            else
                parameter[8].Value = DBNull.Value;
            parameter[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            parameter[9].Value = InRecycle;
            parameter[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                parameter[10].Value = CostID;
            else
                parameter[10].Value = DBNull.Value;
            parameter[11] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty)
                parameter[11].Value = Project;
            else
                parameter[11].Value = DBNull.Value;
            parameter[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            // OtherAccID, unlike AccID, has no empty-string test, so an empty value is sent as an
            // empty string rather than NULL.
            parameter[12].Value = OtherAccID;
            parameter[13] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                parameter[13].Value = PrdID;
            else
                parameter[13].Value = DBNull.Value;
            parameter[14] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            if (Unit != string.Empty)
                parameter[14].Value = Unit;
            else
                parameter[14].Value = DBNull.Value;
            parameter[15] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty)
                parameter[15].Value = Stor;
            else
                parameter[15].Value = DBNull.Value;
            // The array order differs from the argument order (Qty11 and Qty22 in slots 16 and 17,
            // Price1 in 18, Qty33 in 22); each value still carries its own parameter name.
            parameter[16] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty)
                parameter[16].Value = Qty11;
            else
                parameter[16].Value = DBNull.Value;
            parameter[17] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                parameter[17].Value = Qty22;
            else
                parameter[17].Value = DBNull.Value;
            parameter[18] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty)
                parameter[18].Value = Price1;
            else
                parameter[18].Value = DBNull.Value;
            parameter[19] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            parameter[19].Value = AccBook;
            // OP is a string sent as money with no empty-string test, so an empty OP is not
            // swapped for NULL.
            parameter[20] = new SqlParameter("@OP", SqlDbType.Money);
            parameter[20].Value = OP;
            parameter[21] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            parameter[21].Value = Rak;
            parameter[22] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                parameter[22].Value = Qty33;
            else
                parameter[22].Value = DBNull.Value;
            parameter[23] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parameter[23].Value = TaxType;
            parameter[24] = new SqlParameter("@PrdTyp", SqlDbType.NVarChar, 50);
            parameter[24].Value = PrdTyp;
            parameter[25] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            parameter[25].Value = LoacalizationInEnt;
            parameter[26] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            parameter[26].Value = TaxNo;
            // An empty discount is stored as NULL, not as a zero discount.
            parameter[27] = new SqlParameter("@RowDescount", SqlDbType.Money);
            if (RowDescount != string.Empty)
                parameter[27].Value = RowDescount;
            else
                parameter[27].Value = DBNull.Value;
            parameter[28] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            parameter[28].Value = Sno;

            parameter[29] = new SqlParameter("@CurrencyID", SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                parameter[29].Value = CurrencyID;
            else
                parameter[29].Value = DBNull.Value;

            // The two currency amounts fall back to 0, not NULL, when empty: DebitCurrency "" goes
            // out as 0 and "7.5" as 7.50, so an empty input still stores a number.
            parameter[30] = new SqlParameter("@DebitCurrency", SqlDbType.Money);
            if (DebitCurrency != string.Empty)
                parameter[30].Value = DebitCurrency;
            else
                parameter[30].Value = 0;

            parameter[31] = new SqlParameter("@CreditCurrency", SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                parameter[31].Value = CreditCurrency;
            else
                parameter[31].Value = 0;

            // CurrenctEq falls back to NULL like the other optional amounts, unlike the two
            // currency sides just above.
            parameter[32] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                parameter[32].Value = CurrenctEq;
            else
                parameter[32].Value = DBNull.Value;

            // SerialNumber has no empty-string test and is sent as given.
            parameter[33] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
            parameter[33].Value = SerialNumber;

            dal.ExecuteCommand("add_ent_deteles", parameter);
            dal.close();
        }

        /// <summary>
        /// Sends an account, debit, credit, document key, post value, entry id and Crn to its
        /// command; AccID and EntID follow the same empty-to-NULL rule as add_ent_deteles, and Crn
        /// is sent as given.
        /// </summary>
        public void AddCrnDiffProcessDebitCredit(string AccID, double Debit, double Credit, string Doc, string post, string EntID, string Crn)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            // Seven parameters, one per argument, in the same order as the signature.
            SqlParameter[] parameter = new SqlParameter[7];
            parameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                parameter[0].Value = AccID;
            else
                parameter[0].Value = DBNull.Value;
            parameter[1] = new SqlParameter("@Debit", SqlDbType.Money);
            parameter[1].Value = Debit;
            parameter[2] = new SqlParameter("@Credit", SqlDbType.Money);
            parameter[2].Value = Credit;
            parameter[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[3].Value = Doc;
            parameter[4] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            parameter[4].Value = post;
            parameter[5] = new SqlParameter("@EntID", SqlDbType.Int);
            if (EntID != string.Empty)
                parameter[5].Value = EntID;
            else
                parameter[5].Value = DBNull.Value;
            parameter[6] = new SqlParameter("@Crn", SqlDbType.NVarChar, 50);
            parameter[6].Value = Crn;

            dal.ExecuteCommand("AddCrnDiffProcessDebitCredit", parameter);
            dal.close();
        }

        public void add_open_ent(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, string OtherAccID, string OP, string ID, string qty1, string qty2, string PriceIn1, string PriceIn2, string Stor, string Rak, string Unit)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] parameter = new SqlParameter[17];
            parameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameter[0].Value = AccID;
            parameter[1] = new SqlParameter("@Debit", SqlDbType.Money);
            parameter[1].Value = Debit;
            parameter[2] = new SqlParameter("@Credit", SqlDbType.Money);
            parameter[2].Value = Credit;
            parameter[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            parameter[3].Value = Deteles;
            parameter[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[4].Value = Doc;
            parameter[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            parameter[5].Value = AccDate;
            // post is sized 50 here, while add_ent_deteles sizes it 200; longer values are cut at
            // 50 characters.
            parameter[6] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            parameter[6].Value = post;
            parameter[7] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            parameter[7].Value = OtherAccID;
            parameter[8] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            parameter[8].Value = OP;
            parameter[9] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            if (ID != string.Empty)
                parameter[9].Value = ID;
            else
                parameter[9].Value = DBNull.Value;
            // qty1 "3" is sent as money 3.00; an empty qty1 is stored as NULL rather than 0.
            parameter[10] = new SqlParameter("@qty1", SqlDbType.Money);
            if (qty1 != string.Empty)
                 parameter[10].Value = qty1;
            else
                parameter[10].Value = DBNull.Value;
            parameter[11] = new SqlParameter("@qty2", SqlDbType.Money);
            if (qty2 != string.Empty)
                parameter[11].Value = qty2;
            else
                parameter[11].Value = DBNull.Value;
            parameter[12] = new SqlParameter("@PriceIn1", SqlDbType.Money);
            if (PriceIn1 != string.Empty)
                parameter[12].Value = PriceIn1;
            else
                parameter[12].Value = DBNull.Value;
            parameter[13] = new SqlParameter("@PriceIn2", SqlDbType.Money);
            if (PriceIn2 != string.Empty)
                parameter[13].Value = PriceIn2;
            else
                parameter[13].Value = DBNull.Value;
            parameter[14] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty)
                parameter[14].Value = Stor;
            else
                parameter[14].Value = DBNull.Value;
            parameter[15] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                parameter[15].Value = Rak;
            else
                parameter[15].Value = DBNull.Value;
            parameter[16] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            if (Unit != string.Empty)
                parameter[16].Value = Unit;
           else
                parameter[16].Value = DBNull.Value;

            dal.ExecuteCommand("add_open_ent", parameter);
            dal.close();
        }

        /// <summary>
        /// Runs its command with no parameters and returns nothing, so the caller passes in no data
        /// and gets no result back.
        /// </summary>
        public void Update_inentory_name()
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();
            dal.ExecuteCommand("Update_inentory_name", null);
            dal.close();
        }

        /// <summary>
        /// Sends a document's key, date, post value, entry number, id and recycle value; unlike
        /// add_ent_deteles, EntNo and EntID are already ints here, so no text conversion or
        /// empty-to-NULL handling applies.
        /// </summary>
        public void add_ent_deteles_to_acc_entrace(string Doc, DateTime AccDate, string post, int EntNo, int EntID, string InRecycle)
        {
            DataAccessLayer dal = new DataAccessLayer();

            dal.open();

            SqlParameter[] parameter = new SqlParameter[6];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            parameter[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            parameter[1].Value = AccDate;
            parameter[2] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            parameter[2].Value = post;
            parameter[3] = new SqlParameter("@EntNo", SqlDbType.Int);
            parameter[3].Value = EntNo;
            parameter[4] = new SqlParameter("@EntID", SqlDbType.Int);
            parameter[4].Value = EntID;
            parameter[5] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            parameter[5].Value = InRecycle;

            dal.ExecuteCommand("add_ent_deteles_to_acc_entrace", parameter);
            dal.close();
        }

        /// <summary>
        /// Sends one document key to the delete command and returns nothing, so callers cannot see
        /// how many rows were affected.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;

            dal.ExecuteCommand("delete_ent_for_update", parameter);
            dal.close();
        }

        /// <summary>
        /// Sends a byte array for a document key as an Image parameter; the whole array travels in
        /// one call, and get_ent_attach reads rows for the same key.
        /// </summary>
        public void add_attach_to_ent(string Doc, byte[] Attach)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;
            para[1] = new SqlParameter("@Attach", SqlDbType.Image);
            para[1].Value = Attach;
            dal.ExecuteCommand("add_attach_to_ent", para);
            dal.close();
        }

        /// <summary>
        /// Sends a post value for a voucher header by document key; post_ent_deteles sends the same
        /// pair for the lines, and the two are separate calls.
        /// </summary>
        public void post_ent_no(string Doc, string post)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;

            dal.ExecuteCommand("post_ent_no", para);
            dal.close();
        }

        /// <summary>
        /// Line counterpart of post_ent_no with the same two 50-character parameters.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            para[0].Value = Doc;

            para[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            para[1].Value = post;

            dal.ExecuteCommand("post_ent_deteles", para);
            dal.close();
        }

        /// <summary>
        /// Sends a book number and a starting number, both ints, to the sort command; chck_ent_sort
        /// takes the book as text instead.
        /// </summary>
        public void sort_ent_no(int book, int startBookNo)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[2];
            para[0] = new SqlParameter("@book", SqlDbType.Int);
            para[0].Value = book;

            para[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            para[1].Value = startBookNo;

            dal.ExecuteCommand("sort_ent_no", para);
            dal.close();
        }

        /// <summary>
        /// Passes a book and two numbers, all as text, to the query for posting; get_ent_to_Unpost
        /// sends the same three values to a different command.
        /// </summary>
        public DataTable get_ent_to_post(string book, string no1 , string no2)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[0].Value = book;
            // Because the bounds are NVarChar, "3" is sent as the string 3; any numeric comparison
            // is left to the command.
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            para[1].Value = no1;
            para[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            para[2].Value = no2;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_ent_to_post", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Mirror of get_ent_to_post with an identical parameter set; changing one usually means
        /// changing the other.
        /// </summary>
        public DataTable get_ent_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[0].Value = book;
            para[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            para[1].Value = no1;
            para[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            para[2].Value = no2;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("get_ent_to_Unpost", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Checks one book given as text and returns the rows unchanged for the caller to read.
        /// </summary>
        public DataTable chck_ent_sort(string book)
        {
            DataAccessLayer dal = new DataAccessLayer();

            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            para[0].Value = book;

            dal.open();
            DataTable dt = new DataTable();
            dt = dal.SelectData("chck_ent_sort", para);
            dal.close();

            return dt;
        }

        /// <summary>
        /// Sends thirteen cheque values, all as strings; the money and date parameters rely on
        /// ADO.NET converting that text when the command runs, so Debit "100" goes out as 100.00
        /// and openEntDate must be text that parses as a date.
        /// </summary>
        public void post_cheq_new_year(string AccID, string Debit, string Credit, string openEntDate, string ChequeNO, string ChequeDate, string Isbank, string chequeState, string IsChecque, string CastBank, string ChecqueType, string Doc, string OtherAcc)
        {
            DataAccessLayer dal = new DataAccessLayer();

            dal.open();

            // None of these thirteen values has an empty-to-NULL fallback, so an empty Debit or
            // ChequeDate reaches the conversion as an empty string.
            SqlParameter[] parameter = new SqlParameter[13];
            parameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameter[0].Value = AccID;
            parameter[1] = new SqlParameter("@Debit", SqlDbType.Money);
            parameter[1].Value = Debit;
            parameter[2] = new SqlParameter("@Credit", SqlDbType.Money);
            parameter[2].Value = Credit;
            parameter[3] = new SqlParameter("@openEntDate", SqlDbType.Date);
            parameter[3].Value = openEntDate;
            parameter[4] = new SqlParameter("@ChequeNO", SqlDbType.NVarChar, 50);
            parameter[4].Value = ChequeNO;
            parameter[5] = new SqlParameter("@ChequeDate", SqlDbType.Date);
            parameter[5].Value = ChequeDate;
            parameter[6] = new SqlParameter("@Isbank", SqlDbType.NVarChar, 50);
            parameter[6].Value = Isbank;
            parameter[7] = new SqlParameter("@chequeState", SqlDbType.NVarChar, 50);
            parameter[7].Value = chequeState;
            parameter[8] = new SqlParameter("@IsChecque", SqlDbType.NVarChar, 50);
            parameter[8].Value = IsChecque;
            parameter[9] = new SqlParameter("@CastBank", SqlDbType.NVarChar, 50);
            parameter[9].Value = CastBank;
            parameter[10] = new SqlParameter("@ChecqueType", SqlDbType.NVarChar, 50);
            parameter[10].Value = ChecqueType;
            parameter[11] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[11].Value = Doc;
            parameter[12] = new SqlParameter("@OtherAcc", SqlDbType.NVarChar, 50);
            parameter[12].Value = OtherAcc;


            dal.ExecuteCommand("post_cheq_new_year", parameter);
            dal.close();
        }

        /// <summary>
        /// Sends one product's quantities, prices, Stor, Rak and date as strings; QtyIn1, QtyIn2,
        /// PriceIn1 and PriceIn2 are converted to money and AccDate to date at execution, and
        /// unlike add_open_ent none has an empty-to-NULL fallback.
        /// </summary>
        public void insert_inv_to_new_year(string PrdID, string QtyIn1, string QtyIn2, string PriceIn1, string PriceIn2,
                                           string Stor, string Rak, string AccDate)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] parameter = new SqlParameter[8];
            parameter[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            parameter[0].Value = PrdID;
            parameter[1] = new SqlParameter("@QtyIn1", SqlDbType.Money);
            parameter[1].Value = QtyIn1;
            parameter[2] = new SqlParameter("@QtyIn2", SqlDbType.Money);
            parameter[2].Value = QtyIn2;
            parameter[3] = new SqlParameter("@PriceIn1", SqlDbType.Money);
            parameter[3].Value = PriceIn1;
            parameter[4] = new SqlParameter("@PriceIn2", SqlDbType.Money);
            parameter[4].Value = PriceIn2;
            parameter[5] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            parameter[5].Value = Stor;
            parameter[6] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            parameter[6].Value = Rak;
            parameter[7] = new SqlParameter("@AccDate", SqlDbType.Date);
            parameter[7].Value = AccDate;

            dal.ExecuteCommand("insert_inv_to_new_year", parameter);
            dal.close(); 
        }

        /// <summary>
        /// Sends a book, a start number and an optional startOP; startOP is text mapped to an Int,
        /// so "5" goes out as 5 and an empty string as NULL.
        /// </summary>
        public void Insert_Ent_no(int book, int startBookNo, string startOP)
        {
            DataAccessLayer dal = new DataAccessLayer();
            dal.open();

            SqlParameter[] para = new SqlParameter[3];
            para[0] = new SqlParameter("@book", SqlDbType.Int);
            para[0].Value = book;

            para[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            para[1].Value = startBookNo;

            para[2] = new SqlParameter("@startOP", SqlDbType.Int);
            if (startOP != string.Empty)
                para[2].Value = startOP;
            else
                para[2].Value = DBNull.Value;

            dal.ExecuteCommand("Insert_Ent_no", para);
            dal.close();
        }
    }
}
