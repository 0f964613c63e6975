/*
 * Wraps calls for stock transfer books, transfer headers, their detail lines and their account
 * entries in a thin class that keeps no state of its own. Each method creates its own
 * DataAccessLayer, opens it, builds typed SqlParameter objects from its arguments, and sends one
 * named command whose name matches the method's own name. The method then closes the access object
 * and either returns the DataTable from SelectData or returns nothing after ExecuteCommand. No
 * field or connection is shared between methods, so nothing in this class ties calls together or
 * forces an order among them. Several methods send DBNull for an optional text argument only when
 * that argument is exactly an empty string.
 */
using System;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so any instance is interchangeable with another and one instance can serve
    /// any number of calls.
    /// </summary>
    class STransfer
    {

        /// <summary>
        /// Passes null as the parameter array, so this lookup takes no arguments;
        /// get_last_STransfer_ID uses the same shape.
        /// </summary>
        public DataTable get_Stransfer_book()
        {

            // Each call gets a fresh access object. open has to precede SelectData, and close
            // follows once the result is in hand.
            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            // The empty table made here is replaced by the object SelectData returns, and that
            // returned table is what the caller receives.
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_Stransfer_book", null);
            OB.close();
            return Dt;
        }

        public void sort_Strans_no(int book, int startBookNo)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[2];
            _parameters[0] = new SqlParameter("@book", SqlDbType.Int);
            _parameters[0].Value = book;

            _parameters[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            _parameters[1].Value = startBookNo;

            OB.ExecuteCommand("sort_Strans_no", _parameters);
            OB.close();


        }

        /// <summary>
        /// Doc is sent as NVarChar with size 50. A longer string is cut to its first 50 characters
        /// by the parameter size before it reaches the server.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {


            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            OB.ExecuteCommand("sent_ent_detles_to_recycle", _parameters);
            OB.close();

        }

        public void sent_Strans_no_to_recycle(string Doc)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            OB.ExecuteCommand("sent_Strans_no_to_recycle", _parameters);
            OB.close();


        }

        /// <summary>
        /// Unlike sort_Strans_no, the book goes out here as NVarChar(50) text rather than Int, so
        /// callers pass it as a string.
        /// </summary>
        public DataTable chck_Strans_sort(string book)
        {

            DataAccessLayer OB = new DataAccessLayer();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            _parameters[0].Value = book;

            // Building the parameters before open makes no difference, because that work never
            // touches OB; open only has to come before SelectData.
            OB.open();

            DataTable Dt = new DataTable();
            Dt = OB.SelectData("chck_Strans_sort", _parameters);
            OB.close();
            return Dt;

        }

        /// <summary>
        /// The book number is sent as Int, while the name and StartNo are sent as NVarChar(50)
        /// text, so StartNo reaches the command as a string.
        /// </summary>
        public void create_new_STransfer_book(int PruchBookNo, string PruchBookName, string StartNo)
        {


            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[3];
            _parameters[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            _parameters[0].Value = PruchBookNo;


            _parameters[1] = new SqlParameter("@PruchBookName", SqlDbType.NVarChar, 50);
            _parameters[1].Value = PruchBookName;


            _parameters[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            _parameters[2].Value = StartNo;


            OB.ExecuteCommand("create_new_STransfer_book", _parameters);
            OB.close();

        }

        public void update_STransfer_book(int EntBookNo, string EntBookName, string StartNo)
        {


            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[3];
            _parameters[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            _parameters[0].Value = EntBookNo;


            _parameters[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            _parameters[1].Value = EntBookName;


            _parameters[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            _parameters[2].Value = StartNo;


            OB.ExecuteCommand("update_STransfer_book", _parameters);
            OB.close();
        }

        /// <summary>
        /// Looks up by document key, sent as NVarChar(50), and returns the table SelectData
        /// produces for it.
        /// </summary>
        public DataTable get_last_STransfer_deteles(string Doc)
        {

            DataAccessLayer OB = new DataAccessLayer();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            OB.open();

            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_last_STransfer_deteles", _parameters);
            OB.close();
            return Dt;


        }

        public void delete_ent_for_update(string Doc)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            OB.ExecuteCommand("delete_ent_for_update", _parameters);
            OB.close();
        }

        public DataTable get_last_STransferNo(int PruchBookNo)
        {

            DataAccessLayer OB = new DataAccessLayer();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            _parameters[0].Value = PruchBookNo;

            OB.open();
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_last_STransferNo", _parameters);
            OB.close();
            return Dt;


        }

        /// <summary>
        /// The book and the no1/no2 pair all travel as NVarChar(50) text, so nothing here parses or
        /// orders the two bounds; the command alone interprets them.
        /// </summary>
        public DataTable get_Strans_to_post(string book, string no1, string no2)
        {
            DataAccessLayer OB = new DataAccessLayer();
            SqlParameter[] _parameters = new SqlParameter[3];
            _parameters[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            _parameters[0].Value = book;

            _parameters[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            _parameters[1].Value = no1;

            _parameters[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            _parameters[2].Value = no2;

            OB.open();
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_Strans_to_post", _parameters);
            OB.close();
            return Dt;
        }

        /// <summary>
        /// Takes the same three parameters as get_Strans_to_post; only the command name differs.
        /// </summary>
        public DataTable get_Strans_to_un_post(string book, string no1, string no2)
        {
            DataAccessLayer OB = new DataAccessLayer();
            SqlParameter[] _parameters = new SqlParameter[3];
            _parameters[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            _parameters[0].Value = book;

            _parameters[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            _parameters[1].Value = no1;

            _parameters[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            _parameters[2].Value = no2;

            OB.open();
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_Strans_to_un_post", _parameters);
            OB.close();
            return Dt;
        }

        public DataTable get_last_STransfer_ID()
        {

            DataAccessLayer OB = new DataAccessLayer();

            OB.open();
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_last_STransfer_ID", null);
            OB.close();
            return Dt;


        }

        public DataTable get_STransfer_no(int PruchBookNo)
        {

            DataAccessLayer OB = new DataAccessLayer();

            SqlParameter[] _parameters = new SqlParameter[1];
            _parameters[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            _parameters[0].Value = PruchBookNo;

            OB.open();
            DataTable Dt = new DataTable();
            Dt = OB.SelectData("get_STransfer_no", _parameters);
            OB.close();
            return Dt;


        }

        /// <summary>
        /// Builds ten parameters for one transfer header. The int and DateTime arguments map
        /// directly onto Int and Date parameters, so no text conversion is involved for them.
        /// </summary>
        public void add_STransfer_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[10];
            _parameters[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            _parameters[0].Value = PruchNo;


            // SqlDbType.Date carries only the calendar day, so any time of day in PruchDate is not
            // kept.
            _parameters[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            _parameters[1].Value = PruchDate;


            // Remarks uses fixed-length NChar(200). Text longer than 200 characters is cut, and an
            // nchar(200) value is padded with trailing spaces to that length.
            _parameters[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            _parameters[2].Value = Remarks;

            _parameters[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            _parameters[3].Value = Pruchpost;

            _parameters[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[4].Value = Doc;


            _parameters[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            _parameters[5].Value = PruchBookNo;

            _parameters[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            _parameters[6].Value = Inrecyle;

            _parameters[7] = new SqlParameter("@PruchID", SqlDbType.Int);
            _parameters[7].Value = PruchID;

            _parameters[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            _parameters[8].Value = BookName;

            _parameters[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            _parameters[9].Value = StartNo;


            OB.ExecuteCommand("add_STransfer_no", _parameters);
            OB.close();


        }

        public void post_ent_deteles(string Doc, string post)
        {
            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[2];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            _parameters[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            _parameters[1].Value = post;

            OB.ExecuteCommand("post_ent_deteles", _parameters);
            OB.close();
        }

        public void post_STransfer_no(string Doc, string post)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[2];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            _parameters[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            _parameters[1].Value = post;

            OB.ExecuteCommand("post_STransfer_no", _parameters);
            OB.close();
        }

        /// <summary>
        /// RowNumCont arrives as a string and is sent unchanged as NVarChar(50) text.
        /// </summary>
        public void post_STransfer_deteles(string Doc, string post, string RowNumCont)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[3];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            _parameters[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            _parameters[1].Value = post;

            _parameters[2] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            _parameters[2].Value = RowNumCont;

            OB.ExecuteCommand("post_STransfer_deteles", _parameters);
            OB.close();


        }

        /// <summary>
        /// Builds seven parameters for one account entry. AccDate is sent as Date, dropping any
        /// time part. OP is declared Money but holds the string argument, so the provider converts
        /// that text when the command runs: "150.25" converts, while non-numeric text makes the
        /// call fail at execution.
        /// </summary>
        public void add_STransfer_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[7];
            _parameters[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[0].Value = Doc;

            _parameters[1] = new SqlParameter("@AccDate", SqlDbType.Date);
            _parameters[1].Value = AccDate;

            _parameters[2] = new SqlParameter("PruchID", SqlDbType.NVarChar, 50);
            _parameters[2].Value = PruchID;

            _parameters[3] = new SqlParameter("@PruchNo", SqlDbType.NVarChar, 50);
            _parameters[3].Value = PruchNo;

            _parameters[4] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            _parameters[4].Value = RowNumCont;

            _parameters[5] = new SqlParameter("@OP", SqlDbType.Money);
            _parameters[5].Value = OP;

            _parameters[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            _parameters[6].Value = StockBook;

            OB.ExecuteCommand("add_STransfer_acc", _parameters);
            OB.close();
        }

        /// <summary>
        /// Sends sixteen values for editing a header, covering the storOut/storIN and RakOut/RakIN
        /// pairs, the AccID/AccID1 and CostIDOut/CostIDIn pairs, error and VoucherInfo. PruchNo and
        /// PruchBookNo are strings placed in Int parameters, so text such as "42" is converted when
        /// the command executes.
        /// </summary>
        public void update_STransfer_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo, string AccID, string AccID1, string storOut, string storIN, string RakOut, string RakIN, string error, string VoucherInfo, string CostIDOut, string CostIDIn)
        {


            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[16];
            _parameters[0] = new SqlParameter("@PruchNo", SqlDbType.Int);
            _parameters[0].Value = PruchNo;


            _parameters[1] = new SqlParameter("@PruchDate", SqlDbType.Date);
            _parameters[1].Value = PruchDate;


            _parameters[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            _parameters[2].Value = Remarks;

            _parameters[3] = new SqlParameter("@Pruchpost", SqlDbType.NVarChar, 50);
            _parameters[3].Value = Pruchpost;

            _parameters[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[4].Value = Doc;

            _parameters[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            _parameters[5].Value = PruchBookNo;

            _parameters[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // Only an exact empty string becomes DBNull, so passing "" sends NULL. A null argument
            // does not match this test and is assigned as is, and a single space " " is sent as
            // that text.
            if (AccID != string.Empty)
                _parameters[6].Value = AccID;
            else
                _parameters[6].Value = DBNull.Value;


            // AccID1 follows the same empty-to-DBNull rule as AccID.
            _parameters[7] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            if (AccID1 != string.Empty)
                _parameters[7].Value = AccID1;
            else
                _parameters[7].Value = DBNull.Value;


            // Unlike the id pairs, storOut, storIN, RakOut and RakIN get no empty check, so ""
            // reaches the command as empty text rather than NULL.
            _parameters[8] = new SqlParameter("@storOut", SqlDbType.NVarChar, 50);
            _parameters[8].Value = storOut;

            _parameters[9] = new SqlParameter("@storIN", SqlDbType.NVarChar, 50);
            _parameters[9].Value = storIN;

            _parameters[10] = new SqlParameter("@RakOut", SqlDbType.NVarChar, 50);
            _parameters[10].Value = RakOut;

            _parameters[11] = new SqlParameter("@RakIN", SqlDbType.NVarChar, 50);
            _parameters[11].Value = RakIN;

            // error and VoucherInfo are likewise sent as given, each limited to 50 characters.
            _parameters[12] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            _parameters[12].Value = error;


            _parameters[13] = new SqlParameter("@VoucherInfo", SqlDbType.NVarChar, 50);
            _parameters[13].Value = VoucherInfo;

            // Both cost ids follow the AccID rule; for example, CostIDOut "" and CostIDIn "7" are
            // sent as DBNull and "7".
            _parameters[14] = new SqlParameter("@CostIDOut", SqlDbType.NVarChar, 50);
            if (CostIDOut != string.Empty)
                _parameters[14].Value = CostIDOut;
            else
                _parameters[14].Value = DBNull.Value;

            _parameters[15] = new SqlParameter("@CostIDIn", SqlDbType.NVarChar, 50);
            if (CostIDIn != string.Empty)
                _parameters[15].Value = CostIDIn;
            else
                _parameters[15].Value = DBNull.Value;

            OB.ExecuteCommand("update_STransfer_no", _parameters);
            OB.close();

        }

        /// <summary>
        /// AccID and CostID get the empty-to-DBNull rule, but OtherAccID does not, so an empty
        /// OtherAccID is sent as empty text. Deteles allows 200 characters, against 50 for the
        /// other text values.
        /// </summary>
        public void update_Stransfer_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles, string PruchID, string RowNumCont, string OtherAccID, string CostID)
        {

            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[10];
            _parameters[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                _parameters[0].Value = AccID;
            else
                _parameters[0].Value = DBNull.Value;

            // Debit and Credit are Money parameters that receive strings, so values such as "250"
            // and "0" are converted to numbers when the command runs.
            _parameters[1] = new SqlParameter("@Debit", SqlDbType.Money);
            _parameters[1].Value = Debit;

            _parameters[2] = new SqlParameter("@Credit", SqlDbType.Money);
            _parameters[2].Value = Credit;

            _parameters[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[3].Value = Doc;

            _parameters[4] = new SqlParameter("@AccDate", SqlDbType.Date);
            _parameters[4].Value = AccDate;

            _parameters[5] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            _parameters[5].Value = Deteles;

            _parameters[6] = new SqlParameter("@PruchID", SqlDbType.NVarChar, 50);
            _parameters[6].Value = PruchID;

            _parameters[7] = new SqlParameter("@RowNumCont", SqlDbType.NVarChar, 50);
            _parameters[7].Value = RowNumCont;

            _parameters[8] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            _parameters[8].Value = OtherAccID;

            _parameters[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                _parameters[9].Value = CostID;
            else
                _parameters[9].Value = DBNull.Value;

            OB.ExecuteCommand("update_Stransfer_acc", _parameters);
            OB.close();


        }

        /// <summary>
        /// Builds all 23 parameters for one transfer detail line. Stor, Rak, Stor1, Rak1, the four
        /// Money amounts and both cost ids become DBNull when empty. PrdID, Unit, StockBook,
        /// Remarks, AccID1, AccID2 and SerialNumber are sent as given.
        /// </summary>
        public void add_Stransfer_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1, string StockBook, string Rak, DateTime AccDate, string OP, string PruchNo, string PruchID, string Doc, string Remarks, string AccID1, string Stor1, string Rak1, string AccID2, string PrdExpiryDate, string CostIDOut, string CostIDIn, string SerialNumber)
        {
            DateTime parsedValue;
            DataAccessLayer OB = new DataAccessLayer();
            OB.open();

            SqlParameter[] _parameters = new SqlParameter[23];
            _parameters[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            _parameters[0].Value = PrdID;

            _parameters[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            _parameters[1].Value = Unit;

            _parameters[2] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            if (Stor != string.Empty)
                _parameters[2].Value = Stor;
            else
                _parameters[2].Value = DBNull.Value;

            // Each of Qty11, Qty22, Qty33 and Price1 becomes DBNull when empty. Any other text is
            // left for the provider to convert to Money at execution.
            _parameters[3] = new SqlParameter("@Qty11", SqlDbType.Money);
            if (Qty11 != string.Empty)
                _parameters[3].Value = Qty11;
            else
                _parameters[3].Value = DBNull.Value;

            _parameters[4] = new SqlParameter("@Qty22", SqlDbType.Money);
            if (Qty22 != string.Empty)
                _parameters[4].Value = Qty22;
            else
                _parameters[4].Value = DBNull.Value;

            _parameters[5] = new SqlParameter("@Qty33", SqlDbType.Money);
            if (Qty33 != string.Empty)
                _parameters[5].Value = Qty33;
            else
                _parameters[5].Value = DBNull.Value;

            _parameters[6] = new SqlParameter("@Price1", SqlDbType.Money);
            if (Price1 != string.Empty)
                _parameters[6].Value = Price1;
            else
                _parameters[6].Value = DBNull.Value;

            _parameters[7] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
            _parameters[7].Value = StockBook;

            _parameters[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            if (Rak != string.Empty)
                _parameters[8].Value = Rak;
            else
                _parameters[8].Value = DBNull.Value;

            _parameters[9] = new SqlParameter("@AccDate", SqlDbType.Date);
            _parameters[9].Value = AccDate;

            // OP gets no empty check here, unlike the quantities, so its string goes straight to
            // the Money parameter.
            _parameters[10] = new SqlParameter("@OP", SqlDbType.Money);
            _parameters[10].Value = OP;

            // PruchNo and PruchID are strings placed in Int parameters, so text such as "15" is
            // converted when the command executes.
            _parameters[11] = new SqlParameter("@PruchNo", SqlDbType.Int);
            _parameters[11].Value = PruchNo;

            _parameters[12] = new SqlParameter("@PruchID", SqlDbType.Int);
            _parameters[12].Value = PruchID;

            _parameters[13] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            _parameters[13].Value = Doc;

            // Detail remarks are NVarChar(50), not the NChar(200) used for headers, so text beyond
            // 50 characters is cut.
            _parameters[14] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            _parameters[14].Value = Remarks;

            _parameters[15] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            _parameters[15].Value = AccID1;

            _parameters[16] = new SqlParameter("@Stor1", SqlDbType.NVarChar, 50);
            if (Stor1 != string.Empty)
                _parameters[16].Value = Stor1;
            else
                _parameters[16].Value = DBNull.Value;

            _parameters[17] = new SqlParameter("@Rak1", SqlDbType.NVarChar, 50);
            if (Rak1 != string.Empty)
                _parameters[17].Value = Rak1;
            else
                _parameters[17].Value = DBNull.Value;

            _parameters[18] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
            _parameters[18].Value = AccID2;

            _parameters[19] = new SqlParameter("@PrdExpiryDate", SqlDbType.Date);

            // TryParse, which uses the current culture, only decides between sending a value and
            // sending DBNull. parsedValue is not used afterwards, and the original string is what
            // gets assigned. Blank text, or a word such as "none", fails the check and is sent as
            // DBNull.
            bool ExpiryUpdate1 = DateTime.TryParse(PrdExpiryDate, out parsedValue);
            if (ExpiryUpdate1 == true)
                _parameters[19].Value = PrdExpiryDate;
            else
                _parameters[19].Value = DBNull.Value;

            _parameters[20] = new SqlParameter("@CostIDOut", SqlDbType.NVarChar, 50);
            if (CostIDOut != string.Empty)
                _parameters[20].Value = CostIDOut;
            else
                _parameters[20].Value = DBNull.Value;

            _parameters[21] = new SqlParameter("@CostIDIn", SqlDbType.NVarChar, 50);
            if (CostIDIn != string.Empty)
                _parameters[21].Value = CostIDIn;
            else
                _parameters[21].Value = DBNull.Value;

            // SerialNumber has no empty check, so an empty serial is sent as empty text.
            _parameters[22] = new SqlParameter("@SerialNumber", SqlDbType.NVarChar, 50);
            _parameters[22].Value = SerialNumber;

            OB.ExecuteCommand("add_Stransfer_deteles", _parameters);
            OB.close();




        }


    }
}
