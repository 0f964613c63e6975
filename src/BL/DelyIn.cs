/*
 * Forwards calls to SQL Server stored procedures, one per public method, covering delivery books,
 * document headers, detail lines, a recycle step and a link to supplier vouchers. Every method
 * creates its own DataAccessLayer, opens it, fills a SqlParameter array whose names and SQL types
 * match the procedure, then calls SelectData to get a DataTable back or ExecuteCommand for a
 * write. No field or connection outlives a call, so the methods share no state and none needs
 * another to run first; any sequence across a save belongs to the caller. In the two widest write
 * methods, several text arguments become DBNull when they are empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.Data.SqlClient;
using ALTENIX.Properties;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so every method is independent and builds all it needs on each call; one
    /// instance can be reused or a new one made per call with the same effect.
    /// </summary>
    class DelyIn
    {
        /// <summary>
        /// Reads every row that get_delyIn_book returns; null stands in for the parameter array
        /// because this procedure is called without arguments.
        /// </summary>
        public DataTable get_delyIn_book()
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_delyIn_book", null);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// Returns the rows the check procedure yields for one Doc value, sent as nvarchar(50); the
        /// method draws no conclusion from them, so the caller must read the table to decide
        /// whether editing may go ahead.
        /// </summary>
        public DataTable check_Cancel_delyIn_invoiced_to_edit(string Doc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("check_Cancel_delyIn_invoiced_to_edit", Params);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// SupVocherNo arrives as text but is bound to an int parameter, so the string is converted
        /// when the command runs and must hold a whole number: "1042" works, while "" or "A1" makes
        /// the call throw. The tax amount is passed on as text unchanged.
        /// </summary>
        public void update_tax_in_sup_voucher(string SupVocherNo, string lblTaxAmount)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = new SqlParameter("@SupVocherNo", SqlDbType.Int); Params[0].Value = SupVocherNo;
            Params[1] = new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50); Params[1].Value = lblTaxAmount;
            MyDAL.ExecuteCommand("update_tax_in_sup_voucher", Params);
        }

        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50); Params[0].Value = Acc;
            Params[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50); Params[1].Value = Settings.Default.language;
            
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_prj_Acc_in_Dely_in", Params);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// Inserts a book from its number, name and starting number; the starting number travels as
        /// nvarchar(50) even though the book number is an int.
        /// </summary>
        public void create_delyIn_book(int DelyBookNo, string DelyBookName, string StartNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[3];
            Params[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int); Params[0].Value = DelyBookNo;
            Params[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar, 50); Params[1].Value = DelyBookName;
            Params[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); Params[2].Value = StartNo;
            MyDAL.ExecuteCommand("create_delyIn_book", Params);
            MyDAL.close();
        }

        public void update_delyIn_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[3];
            Params[0] = new SqlParameter("@EntBookNo", SqlDbType.Int); Params[0].Value = EntBookNo;
            Params[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50); Params[1].Value = EntBookName;
            Params[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); Params[2].Value = StartNo;
            MyDAL.ExecuteCommand("update_delyIn_book", Params);
            MyDAL.close();
        }

        public DataTable get_last_delyIn_no(int DelyBookNo)
        {
            // Switches the current cursor to the wait cursor before the query.
            Cursor.Current = Cursors.WaitCursor;
            DataAccessLayer MyDAL = new DataAccessLayer();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int); Params[0].Value = DelyBookNo;
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_last_delyIn_no", Params);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// Fetches the detail rows stored under one Doc value.
        /// </summary>
        public DataTable get_last_delyIn_deteles(string Doc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_last_delyIn_deteles", Params);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// Takes no arguments; the result depends only on what the database currently holds.
        /// </summary>
        public DataTable get_last_delyIn_ID()
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_last_delyIn_ID", null);
            MyDAL.close();
            return (dt);
        }

        public DataTable get_DelyIn_no(int DelyBookNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int); Params[0].Value = DelyBookNo;
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("get_DelyIn_no", Params);
            MyDAL.close();
            return (dt);
        }


        public void add_delyIn_no(int PruchNo, DateTime PruchDate, string Remarks, string Doc, int PruchBookNo, string Inrecyle, int PruchID, string BookName, string StartNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[9];
            Params[0] = new SqlParameter("@PruchNo", SqlDbType.Int); Params[0].Value = PruchNo;
            Params[1] = new SqlParameter("@PruchDate", SqlDbType.Date); Params[1].Value = PruchDate;
            // Remarks uses the fixed-length nchar(200) type here, unlike the nvarchar(50) used for
            // remarks on detail lines.
            Params[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200); Params[2].Value = Remarks;
            Params[3] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50); Params[3].Value = StartNo;
            Params[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[4].Value = Doc;
            Params[5] = new SqlParameter("@PruchBookNo", SqlDbType.Int); Params[5].Value = PruchBookNo;
            Params[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50); Params[6].Value = Inrecyle;
            Params[7] = new SqlParameter("@PruchID", SqlDbType.Int); Params[7].Value = PruchID;
            Params[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50); Params[8].Value = BookName;
            MyDAL.ExecuteCommand("add_delyIn_no", Params);
            MyDAL.close();
        }

        /// <summary>
        /// Rewrites a header with 22 values: identity fields, optional number and account,
        /// discount, an error text, five tax on/off flags, five tax value texts, the tax amount, a
        /// localization text and the grand total.
        /// </summary>
        public void update_delyIn_no(int DelyNo, DateTime DelyDate, string Remarks, string Doc, int DelyBookNo, string DelyNamber, string AccID, string Descount, string error, bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5, string lblTax1Value1, string lblTax1Value2, string lblTax1Value3, string lblTax1Value4, string lblTax1Value5, string lblTaxAmount, string GenTotal, string Loacalization)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[22];
            Params[0] = new SqlParameter("@DelyNo", SqlDbType.Int); Params[0].Value = DelyNo;
            Params[1] = new SqlParameter("@DelyDate", SqlDbType.Date); Params[1].Value = DelyDate;
            Params[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200); Params[2].Value = Remarks;
            Params[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[3].Value = Doc;
            Params[4] = new SqlParameter("@DelyBookNo", SqlDbType.Int); Params[4].Value = DelyBookNo;
            // An empty DelyNamber is sent as DBNull, so the procedure receives SQL NULL; for
            // example "" becomes NULL while "15" is sent as "15". The same test is used for AccID
            // on the next line.
            Params[5] = new SqlParameter("@DelyNamber", SqlDbType.NVarChar, 50); if (DelyNamber != string.Empty) Params[5].Value = DelyNamber; else Params[5].Value = DBNull.Value;
            Params[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50); if (AccID != string.Empty) Params[6].Value = AccID; else Params[6].Value = DBNull.Value;
            // Descount is bound as money; text like "12.50" is converted when the command runs,
            // while "" could not convert, which is why an empty value is replaced with DBNull
            // instead. A null string is not caught by this test.
            Params[7] = new SqlParameter("@Descount", SqlDbType.Money); if (Descount != string.Empty) Params[7].Value = Descount; else Params[7].Value = DBNull.Value;
            Params[8] = new SqlParameter("@error", SqlDbType.NVarChar, 50); Params[8].Value = error;
            // Each bool maps to a bit parameter, so true is sent as 1 and false as 0 for the five
            // tax flags.
            Params[9] = new SqlParameter("@chkTax1", SqlDbType.Bit); Params[9].Value = chkTax1;
            Params[10] = new SqlParameter("@chkTax2", SqlDbType.Bit); Params[10].Value = chkTax2;
            Params[11] = new SqlParameter("@chkTax3", SqlDbType.Bit); Params[11].Value = chkTax3;
            Params[12] = new SqlParameter("@chkTax4", SqlDbType.Bit); Params[12].Value = chkTax4;
            Params[13] = new SqlParameter("@chkTax5", SqlDbType.Bit); Params[13].Value = chkTax5;
            // The five tax values and the tax amount are sent as text with no empty check, so ""
            // reaches the procedure as an empty string, not NULL.
            Params[14] = new SqlParameter("@lblTax1Value1", SqlDbType.NVarChar, 50); Params[14].Value = lblTax1Value1;
            Params[15] = new SqlParameter("@lblTax1Value2", SqlDbType.NVarChar, 50); Params[15].Value = lblTax1Value2;
            Params[16] = new SqlParameter("@lblTax1Value3", SqlDbType.NVarChar, 50); Params[16].Value = lblTax1Value3;
            Params[17] = new SqlParameter("@lblTax1Value4", SqlDbType.NVarChar, 50); Params[17].Value = lblTax1Value4;
            Params[18] = new SqlParameter("@lblTax1Value5", SqlDbType.NVarChar, 50); Params[18].Value = lblTax1Value5;
            Params[19] = new SqlParameter("@lblTaxAmount", SqlDbType.NVarChar, 50); Params[19].Value = lblTaxAmount;
            Params[20] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50); Params[20].Value = Loacalization;
            // GenTotal follows the same money-or-NULL rule as Descount; it sits after
            // Loacalization in the array though it comes before it in the argument list.
            Params[21] = new SqlParameter("@GenTotal", SqlDbType.Money); if (GenTotal != string.Empty) Params[21].Value = GenTotal; else Params[21].Value = DBNull.Value;

            MyDAL.ExecuteCommand("update_delyIn_no", Params);
            MyDAL.close();
        }

        /// <summary>
        /// Runs the delete procedure for every record the procedure matches by Doc.
        /// </summary>
        public void delete_delyIn_for_update(string Doc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            MyDAL.ExecuteCommand("delete_delyIn_for_update", Params);
        }


        /// <summary>
        /// Inserts one detail line with 21 values; quantities, price, cost, project, other account,
        /// tax amount, net with tax and row discount fall back to NULL when empty, while the rest
        /// are passed through as given.
        /// </summary>
        public void add_delyIn_deteles(string PrdID, string Unit, string Qty11, string Qty22, string Price1, string Qty33, string StockBook, DateTime AccDate, string PruchNo, string PruchID, string Doc, string Remarks, string Cost, string Prj, string OtherAcc, string Line, string TaxFaxtor, string TaxAmount, string NetWTax, string RowDescount, string Loacalization)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[21];
            Params[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50); Params[0].Value = PrdID;
            Params[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50); Params[1].Value = Unit;
            // The three quantities and the price are money parameters fed from text: "3" is
            // converted to 3.00 when the command runs, and "" becomes NULL instead of failing to
            // convert.
            Params[2] = new SqlParameter("@Qty11", SqlDbType.Money); if (Qty11 != string.Empty) Params[2].Value = Qty11; else Params[2].Value = DBNull.Value;
            Params[3] = new SqlParameter("@Qty22", SqlDbType.Money); if (Qty22 != string.Empty) Params[3].Value = Qty22; else Params[3].Value = DBNull.Value;
            Params[4] = new SqlParameter("@Qty33", SqlDbType.Money); if (Qty33 != string.Empty) Params[4].Value = Qty33; else Params[4].Value = DBNull.Value;
            Params[5] = new SqlParameter("@Price1", SqlDbType.Money); if (Price1 != string.Empty) Params[5].Value = Price1; else Params[5].Value = DBNull.Value;
            Params[6] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50); Params[6].Value = StockBook;
            Params[7] = new SqlParameter("@AccDate", SqlDbType.Date); Params[7].Value = AccDate;
            // PruchNo and PruchID come in as strings but are bound as int and have no empty check,
            // unlike the quantities, so "7" works while "" makes the call throw.
            Params[8] = new SqlParameter("@PruchNo", SqlDbType.Int); Params[8].Value = PruchNo;
            Params[9] = new SqlParameter("@PruchID", SqlDbType.Int); Params[9].Value = PruchID;
            Params[10] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[10].Value = Doc;
            Params[11] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50); Params[11].Value = Remarks;
            // Cost is nvarchar, not money, yet it still turns into NULL when empty, so the stored
            // column sees NULL instead of "".
            Params[12] = new SqlParameter("@Cost", SqlDbType.NVarChar, 50); if (Cost != string.Empty) Params[12].Value = Cost; else Params[12].Value = DBNull.Value;
            Params[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50); if (Prj != string.Empty) Params[13].Value = Prj; else Params[13].Value = DBNull.Value;
            Params[14] = new SqlParameter("@OtherAcc", SqlDbType.NVarChar, 50); if (OtherAcc != string.Empty) Params[14].Value = OtherAcc; else Params[14].Value = DBNull.Value;
            Params[15] = new SqlParameter("@Line", SqlDbType.NVarChar, 50); Params[15].Value = Line;
            // TaxFaxtor and Line are sent as text with no empty check.
            Params[16] = new SqlParameter("@TaxFaxtor", SqlDbType.NVarChar, 50); Params[16].Value = TaxFaxtor;
            Params[17] = new SqlParameter("@TaxAmount", SqlDbType.Money); if (TaxAmount != string.Empty) Params[17].Value = TaxAmount; else Params[17].Value = DBNull.Value;
            Params[18] = new SqlParameter("@NetWTax", SqlDbType.Money); if (NetWTax != string.Empty) Params[18].Value = NetWTax; else Params[18].Value = DBNull.Value;
            Params[19] = new SqlParameter("@RowDescount", SqlDbType.Money); if (RowDescount != string.Empty) Params[19].Value = RowDescount; else Params[19].Value = DBNull.Value;
            Params[20] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50); Params[20].Value = Loacalization;

            MyDAL.ExecuteCommand("add_delyIn_deteles", Params);
            MyDAL.close();
        }

        /// <summary>
        /// Hands a header's Doc to the recycle procedure; what is moved is decided by the
        /// procedure.
        /// </summary>
        public void sent_delyIn_no_to_recycle(string Doc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            MyDAL.ExecuteCommand("sent_delyIn_no_to_recycle", Params);
        }

        /// <summary>
        /// Does the same for the detail lines sharing the Doc; this method and
        /// sent_delyIn_no_to_recycle run as separate calls on separate DataAccessLayer objects.
        /// </summary>
        public void sent_delyIn_deteles_to_recycle(string Doc)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            MyDAL.ExecuteCommand("sent_delyIn_deteles_to_recycle", Params);
        }

        /// <summary>
        /// Passes the voucher number as int converted from text, so it must be numeric, and returns
        /// whatever rows the procedure reports for that voucher.
        /// </summary>
        public DataTable chek_sup_vocher_post(string SupVocherNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@SupVocherNo", SqlDbType.Int); Params[0].Value = SupVocherNo;
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("chek_sup_vocher_post", Params);
            MyDAL.close();
            return (dt);
        }

        /// <summary>
        /// Sends a Doc together with a voucher number; the voucher is bound as int, so non-numeric
        /// text makes the command throw when it executes.
        /// </summary>
        public void return_delyIn_to_supVocher(string Doc, string SupVocherNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50); Params[0].Value = Doc;
            Params[1] = new SqlParameter("@SupVocherNo", SqlDbType.Int); Params[1].Value = SupVocherNo;
            MyDAL.ExecuteCommand("return_delyIn_to_supVocher", Params);
        }


        /// <summary>
        /// Both values are plain ints, so no conversion can fail here; the renumbering itself is
        /// done by the procedure from the given starting number.
        /// </summary>
        public void sort_delyIn_no(int book, int startBookNo)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            MyDAL.open();
            SqlParameter[] Params = new SqlParameter[2];
            Params[0] = new SqlParameter("@book", SqlDbType.Int); Params[0].Value = book;
            Params[1] = new SqlParameter("@startBookNo", SqlDbType.Int); Params[1].Value = startBookNo;
            MyDAL.ExecuteCommand("sort_delyIn_no", Params);
            MyDAL.close();
        }


        public DataTable chck_delyIn_sort(string book)
        {
            DataAccessLayer MyDAL = new DataAccessLayer();
            SqlParameter[] Params = new SqlParameter[1];
            Params[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50); Params[0].Value = book;
            MyDAL.open();
            DataTable dt = new DataTable();
            dt = MyDAL.SelectData("chck_delyIn_sort", Params);
            MyDAL.close();
            return (dt);
        }

    }
}
