/*
 * Wraps the purchase-return stored procedures: books, returns, their line items and account
 * entries, posting, moving to the recycle bin and renumbering. Each method builds its own
 * DAL.DataAccessLayer, opens it, and passes one procedure name and a SqlParameter array to
 * SelectData for reads or ExecuteCommand for writes. It then closes it, so no connection or state
 * is kept between calls. Most writers find their rows by a Doc string, the value the _no, _deteles
 * and _acc writers all take. Many numbers and dates arrive as strings and get their type only from
 * their parameter's SqlDbType.
 */
using System;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can create
    /// it; it has no fields, so any instance can serve any call.
    /// </summary>
    class Preturn
    {
        /// <summary>/// الدفاتر/// </summary>
        public DataTable get_Preturn_book()
        {
            // No parameters are sent, so null stands in for the array; the empty DataTable made
            // here is thrown away when SelectData's result is assigned to dt.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open(); DataTable dt = new DataTable();
            dt = d.SelectData("get_Preturn_book", null);
            d.close(); return dt;
        }

        /// <summary>/// اضافة دفتر جديد/// </summary>
        public void create_new_Preturn_book(int PruchBookNo,string PruchBookName, string StartNo)
        {
            // The name and StartNo go as NVarChar(50), and SqlClient cuts longer text to 50
            // characters. StartNo travels as text, though sort_Preturn_no takes its start number
            // as an int.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[3];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int); pr[0].Value = PruchBookNo;
            pr[1] = new System.Data.SqlClient.SqlParameter("@PruchBookName", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = PruchBookName;
            pr[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = StartNo;

            d.ExecuteCommand("create_new_Preturn_book", pr);            d.close();
        }
        /// <summary>/// كشف فاتورة المشتريات/// </summary>
        public DataTable get_Preturn_to_post(string book,string no1, string no2)
        {
            // This query and get_Preturn_to_un_post send the same three text parameters and differ
            // only in the procedure they call. book, no1 and no2 therefore reach the procedure as
            // NVarChar text, not as numbers.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
           
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[3];
            pr[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = book;
            pr[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = no1;
            pr[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = no2;
            // The connection is opened only after the parameters are built, so an exception while
            // building them leaves nothing open.
            d.open();
            DataTable dt = new DataTable(); dt = d.SelectData("get_Preturn_to_post", pr); d.close(); return dt;
        }
        /// <summary>/// كشف فاتورة المشتريات/// </summary>
        public DataTable get_Preturn_to_un_post(string book, string no1, string no2)
        {
            // The parameters match the posting query above name for name, so both procedures can
            // be fed from the same book and number inputs.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[3];
            pr[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = book;
            pr[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = no1;
            pr[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = no2;
            d.open();
            DataTable dt = new DataTable(); dt = d.SelectData("get_Preturn_to_un_post", pr); d.close(); return dt;
        }
        /// <summary>/// تعديل دفتر/// </summary>
        public void update_Preturn_book(int EntBookNo, string EntBookName, string StartNo)
        {
            // The parameters here are named @EntBookNo and @EntBookName, unlike the @PruchBookNo
            // and @PruchBookName sent by create_new_Preturn_book, so renaming either side needs
            // the matching procedure changed too.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[3];
            pr[0] = new System.Data.SqlClient.SqlParameter("@EntBookNo", System.Data.SqlDbType.Int); pr[0].Value = EntBookNo;
            pr[1] = new System.Data.SqlClient.SqlParameter("@EntBookName", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = EntBookName;
            pr[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = StartNo;

            d.ExecuteCommand("update_Preturn_book", pr); d.close();
        }
        /// <summary>/// اخر عمليات/// </summary>
        public DataTable get_last_Preturn_deteles(string Doc)
        {
            // Doc is the only filter sent, as NVarChar(50); which rows come back, and in what
            // order, is decided entirely by the procedure.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;
            d.open();
            DataTable dt = new DataTable();
            dt = d.SelectData("get_last_Preturn_deteles", pr);
            d.close(); return dt;
        }
        /// <summary>/// اخر فاتورة مشتريات/// </summary>
        public DataTable get_last_Preturn_no(int PruchBookNo)
        {
            // The book number goes as Int, and the result comes back as a DataTable rather than a
            // number, so the caller has to read the value out of the returned rows.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
           
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int); pr[0].Value = PruchBookNo;
            d.open();
            DataTable dt = new DataTable();
            dt = d.SelectData("get_last_Preturn_no", pr);
            d.close(); return dt;
        }

        /// <summary>/// ترحيل او الغاء ترحيل العمليات /// </summary>
        public void post_ent_deteles(string Doc,string post)
        {
            // post is passed through unchecked as NVarChar(50); this class gives it no meaning, so
            // whatever string the caller supplies reaches the procedure as is.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[2];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;
            pr[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = post;

            d.ExecuteCommand("post_ent_deteles", pr);
            d.close();
        }
        /// <summary>/// ترحيل او الغاء ترحيل فاتورة المشتريات /// </summary>
        public void post_Preturn_no(string Doc, string post)
        {
            // Takes the same Doc and post pair as post_ent_deteles and post_Preturn_deteles. No
            // method here calls the three together, so keeping their post values in step is up to
            // the caller.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[2];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;
            pr[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = post;

            d.ExecuteCommand("post_Preturn_no", pr);
            d.close();
        }
        /// <summary>/// ترحيل او الغاء ترحيل عمليات الفاتورة /// </summary>
        public void post_Preturn_deteles(string Doc, string post,string RowNumCont)
        {
            // Adds RowNumCont as a third text parameter on top of Doc and post; it is the same
            // kind of RowNumCont string that add_Preturn_acc and update_Preturn_acc send.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[3];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;
            pr[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = post;
            pr[2] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = RowNumCont;
            d.ExecuteCommand("post_Preturn_deteles", pr);
            d.close();
        }
        /// <summary>/// اخر ضيافة فاتورة مشتريات/// </summary>
        public DataTable get_last_Preturn_ID()
        {
            // No parameters are sent; like get_last_Preturn_no it returns a table rather than a
            // value, so callers read the ID from its rows.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            d.open();
            DataTable dt = new DataTable();
            dt = d.SelectData("get_last_Preturn_ID", null);
            d.close(); return dt;
        }
        /// <summary>/// نقل الفاتورة الى السلة/// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            // Only Doc is sent. This call targets the sent_ent_detles_to_recycle procedure and
            // sent_Preturn_no_to_recycle targets the other; neither calls the other, so moving
            // both sets of rows needs two calls from the caller.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;

            d.ExecuteCommand("sent_ent_detles_to_recycle", pr);
            d.close();
        }
        /// <summary>/// نقل الفاتورة الى السلة/// </summary>
        public void sent_Preturn_no_to_recycle(string Doc)
        {
            // Companion of sent_ent_detles_to_recycle above; it also sends Doc alone.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;

            d.ExecuteCommand("sent_Preturn_no_to_recycle", pr);
            d.close();
        }
        /// <summary>/// تحديث شجرة الحسابات/// </summary>
        public void update_Preturn_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles, string PruchID,string RowNumCont,string OtherAccID)
        {
            // An empty AccID is sent as SQL NULL rather than empty text: AccID = "" gives @AccID =
            // NULL, while "12" is sent as the text "12". OtherAccID has no such step, so an empty
            // string reaches the procedure as empty text.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[9];
            pr[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) pr[0].Value = AccID;
            else pr[0].Value = DBNull.Value;

            // Debit and Credit are strings typed as Money and have no empty-to-NULL step, so each
            // must hold numeric text that SqlClient can convert to a decimal when the command
            // runs.
            pr[1] = new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money); pr[1].Value = Debit;
            pr[2] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);pr[2].Value = Credit;
            pr[3] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[3].Value = Doc;
            // SqlDbType.Date holds only a date, so any time part of AccDate does not reach the
            // procedure.
            pr[4] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date); pr[4].Value = AccDate;
            // Deteles is the one text field here sized 200 rather than 50; longer text is cut to
            // 200 characters.
            pr[5] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar,200); pr[5].Value = Deteles;
            pr[6] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.NVarChar, 50); pr[6].Value = PruchID;
            pr[7] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50); pr[7].Value = RowNumCont;
            pr[8] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50); pr[8].Value = OtherAccID;
     

            d.ExecuteCommand("update_Preturn_acc", pr);
            d.close();
        }
        /// <summary>/// تحديث فاتورة مشتريات/// </summary>
        public void update_Preturn_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost,
            string Doc, string PruchBookNo, string stor,string WayOfPay, string AccID, string error, string Descount,
            bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5, string lblTax1Value1,
            string lblTax1Value2, string lblTax1Value3, string lblTax1Value4, string lblTax1Value5, 
            string lblTaxAmount, string RDescount, string VoucherInfo,string Sno, string Loacalization, string TaxZeroAmt)
        {
            // Fills a 27-slot array. PruchNo and PruchBookNo arrive as strings but go as Int, so
            // they must hold whole-number text. stor, AccID, RDescount and TaxZeroAmt become SQL
            // NULL when empty; every other string is sent as given.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[27];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int); pr[0].Value = PruchNo;
            pr[1] = new System.Data.SqlClient.SqlParameter("@PruchDate", System.Data.SqlDbType.Date); pr[1].Value = PruchDate;
            // Remarks uses NChar(200), a fixed-length type, unlike the NVarChar fields around it.
            pr[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar,200); pr[2].Value = Remarks;
            pr[3] = new System.Data.SqlClient.SqlParameter("@Pruchpost", System.Data.SqlDbType.NVarChar, 50); pr[3].Value = Pruchpost;
            pr[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[4].Value = Doc;
            pr[5] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int); pr[5].Value = PruchBookNo;

            // An empty stor becomes NULL, so "no store" reaches the procedure as NULL rather than
            // as an empty name.
            pr[6] = new System.Data.SqlClient.SqlParameter("@stor", System.Data.SqlDbType.NVarChar, 50);
            if (stor != string.Empty) pr[6].Value = stor;
            else pr[6].Value = DBNull.Value;

            pr[7] = new System.Data.SqlClient.SqlParameter("@WayOfPay", System.Data.SqlDbType.NVarChar, 50); pr[7].Value = WayOfPay;

            // error is sent as plain NVarChar(50) text with no empty check; an empty string
            // arrives as empty text, not NULL.
            pr[8] = new System.Data.SqlClient.SqlParameter("@error", System.Data.SqlDbType.NVarChar, 50); 
              pr[8].Value =error;

            // AccID gets the same rule as stor: "" becomes NULL, and any other text is sent as is.
            pr[9] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) pr[9].Value = AccID;
            else pr[9].Value = DBNull.Value;

            // Descount has no empty check, unlike RDescount and TaxZeroAmt below, so it must be
            // numeric text for the Money conversion to succeed.
            pr[10] = new System.Data.SqlClient.SqlParameter("@Descount", System.Data.SqlDbType.Money); pr[10].Value = Descount;

            // The five chkTaxN flags go as Bit, true as 1 and false as 0. Their lblTax1ValueN
            // amounts go as NVarChar(50) text, not Money, so they reach the procedure unconverted.
            pr[12] = new System.Data.SqlClient.SqlParameter("@chkTax1", System.Data.SqlDbType.Bit); pr[12].Value = chkTax1;
            pr[13] = new System.Data.SqlClient.SqlParameter("@chkTax2", System.Data.SqlDbType.Bit); pr[13].Value = chkTax2;
            pr[14] = new System.Data.SqlClient.SqlParameter("@chkTax3", System.Data.SqlDbType.Bit); pr[14].Value = chkTax3;
            pr[15] = new System.Data.SqlClient.SqlParameter("@chkTax4", System.Data.SqlDbType.Bit); pr[15].Value = chkTax4;
            pr[16] = new System.Data.SqlClient.SqlParameter("@chkTax5", System.Data.SqlDbType.Bit); pr[16].Value = chkTax5;

            pr[17] = new System.Data.SqlClient.SqlParameter("@lblTax1Value1", System.Data.SqlDbType.NVarChar, 50); pr[17].Value = lblTax1Value1;
            pr[18] = new System.Data.SqlClient.SqlParameter("@lblTax1Value2", System.Data.SqlDbType.NVarChar, 50); pr[18].Value = lblTax1Value2;
            pr[19] = new System.Data.SqlClient.SqlParameter("@lblTax1Value3", System.Data.SqlDbType.NVarChar, 50); pr[19].Value = lblTax1Value3;
            pr[20] = new System.Data.SqlClient.SqlParameter("@lblTax1Value4", System.Data.SqlDbType.NVarChar, 50); pr[20].Value = lblTax1Value4;
            pr[21] = new System.Data.SqlClient.SqlParameter("@lblTax1Value5", System.Data.SqlDbType.NVarChar, 50); pr[21].Value = lblTax1Value5;

            // Slot 11 is filled here, after slots 12 to 21, so all 27 slots hold a parameter by
            // the time the array reaches ExecuteCommand.
            pr[11] = new System.Data.SqlClient.SqlParameter("@lblTaxAmount", System.Data.SqlDbType.NVarChar, 50); pr[11].Value = lblTaxAmount;
            // Zero and blank are kept apart here: RDescount "0" sends the Money value 0, while ""
            // sends NULL. TaxZeroAmt below follows the same rule.
            pr[22] = new System.Data.SqlClient.SqlParameter("@RDescount", System.Data.SqlDbType.Money);
            if(RDescount!=string.Empty)pr[22].Value = RDescount;
            else pr[22].Value = DBNull.Value;

            pr[23] = new System.Data.SqlClient.SqlParameter("@VoucherInfo", System.Data.SqlDbType.NVarChar, 50); pr[23].Value = VoucherInfo;
            pr[24] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50); pr[24].Value = Sno;
           pr[25] = new System.Data.SqlClient.SqlParameter("@Loacalization", System.Data.SqlDbType.NVarChar, 50); pr[25].Value = Loacalization;
            pr[26] = new System.Data.SqlClient.SqlParameter("@TaxZeroAmt", System.Data.SqlDbType.Money);
            if(TaxZeroAmt!=string.Empty)pr[26].Value = TaxZeroAmt;
            else pr[26].Value = DBNull.Value;

            d.ExecuteCommand("update_Preturn_no", pr);
            d.close();
        }
        /// <summary>/// حذف قيد فاتورة مشتريات/// </summary>
        public void delete_ent_for_update(string Doc)
        {
            // The only input is Doc, so the procedure chooses the rows it removes from that value
            // alone.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;

            d.ExecuteCommand("delete_ent_for_update", pr);
            d.close();
        }

        /// <summary>
        /// فاتورة مشتريات/// </summary>        
        public DataTable get_Preturn_no(int PruchBookNo)
        {
            // Unlike get_Preturn_book, which lists every book, this returns rows for one book
            // whose number is passed as Int.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
           
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int); pr[0].Value = PruchBookNo;
            d.open();
            DataTable dt = new DataTable();
            dt = d.SelectData("get_Preturn_no", pr);
            d.close(); return dt;
        }
       

        /// <summary>/// فتح فاتورة مشتريات/// </summary>
        public void add_Preturn_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost,
            string Doc, int PruchBookNo,string Inrecyle,int PruchID,string BookName,string StartNo)
        {
            // PruchNo, PruchBookNo and PruchID are real ints here, whereas update_Preturn_no takes
            // PruchNo and PruchBookNo as strings. Inrecyle is sent as text that nothing in this
            // class sets, so the caller chooses its first value.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[10];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int);pr[0].Value = PruchNo;
            pr[1] = new System.Data.SqlClient.SqlParameter("@PruchDate", System.Data.SqlDbType.Date);pr[1].Value = PruchDate;
            // Remarks is NChar(200) here as in update_Preturn_no, whereas add_Preturn_deteles
            // sends its own Remarks as NVarChar(50).
            pr[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar,200);pr[2].Value = Remarks;
            pr[3] = new System.Data.SqlClient.SqlParameter("@Pruchpost", System.Data.SqlDbType.NVarChar, 50);pr[3].Value = Pruchpost;
            pr[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);pr[4].Value = Doc;
            pr[5] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);pr[5].Value = PruchBookNo;           
            pr[6] = new System.Data.SqlClient.SqlParameter("@Inrecyle", System.Data.SqlDbType.NVarChar, 50);pr[6].Value = Inrecyle;
            pr[7] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.Int); pr[7].Value = PruchID;
            pr[8] = new System.Data.SqlClient.SqlParameter("@BookName", System.Data.SqlDbType.NVarChar,50); pr[8].Value = BookName;
            pr[9] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50); pr[9].Value = StartNo;      

            d.ExecuteCommand("add_Preturn_no", pr);
            d.close();
        }
        /// <summary>/// اضافة للقيود/// </summary>
        public void add_Preturn_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID,string RowNumCont,string OP,string StockBook,string TaxNo,string SNo)
        {
            // OP is a string sent as Money with no empty-to-NULL step, so it must hold numeric
            // text. PruchNo and PruchID go as NVarChar(50) here, though add_Preturn_deteles sends
            // the same two values as Int.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer(); d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[9];
            pr[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = Doc;
            pr[1] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date); pr[1].Value = AccDate;
            pr[2] = new System.Data.SqlClient.SqlParameter("PruchID", System.Data.SqlDbType.NVarChar, 50); pr[2].Value = PruchID;
            pr[3] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.NVarChar, 50); pr[3].Value = PruchNo;
            pr[4] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50); pr[4].Value = RowNumCont;
            pr[5] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money); pr[5].Value = OP;
            pr[6] = new System.Data.SqlClient.SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50); pr[6].Value = StockBook;
            pr[7] = new System.Data.SqlClient.SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 50); pr[7].Value = TaxNo;
            pr[8] = new System.Data.SqlClient.SqlParameter("@SNo", System.Data.SqlDbType.NVarChar, 50); pr[8].Value = SNo;

            d.ExecuteCommand("add_Preturn_acc", pr);
            d.close();
        }
        /// <summary>/// اضافة الى عمليات فاتورة المشتريات/// </summary>
        public void add_Preturn_deteles(string PrdID, string Unit, string Stor, string Qty11, string Qty22, string Qty33, string Price1,
            string StockBook, string Rak, DateTime AccDate, string OP, string PruchNo,
            string PruchID, string Doc, string Remarks, string DelyNo, string DelyDate,
            string CasrPrj, string AccID1, string TaxFaxtor, string TaxAmount, string NetWTax, string RowDescount
            , string Loacalization,string PrdExpiryDate,string SerialNumber)
        {
            // Fills 26 slots. Ten inputs turn an empty string into SQL NULL: Stor, Qty11, Qty22,
            // Qty33, Price1, Rak, TaxAmount, NetWTax, RowDescount and PrdExpiryDate. OP, PruchNo
            // and PruchID have no such step and must convert as given.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[26];
            pr[0] = new System.Data.SqlClient.SqlParameter("@PrdID", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = PrdID;
            pr[1] = new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50); pr[1].Value = Unit;

            pr[2] = new System.Data.SqlClient.SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
                if (Stor != string.Empty) pr[2].Value =Stor;
            else pr[2].Value = DBNull.Value;

            // Quantities go as Money, which keeps four decimal places, so "2.5" keeps its
            // fraction; an empty box becomes NULL rather than 0.
            pr[3] = new System.Data.SqlClient.SqlParameter("@Qty11", System.Data.SqlDbType.Money);
            if (Qty11 != string.Empty) pr[3].Value = Qty11;
            else pr[3].Value = DBNull.Value;

            pr[4] = new System.Data.SqlClient.SqlParameter("@Qty22", System.Data.SqlDbType.Money);
            if (Qty22 != string.Empty) pr[4].Value = Qty22;
            else pr[4].Value = DBNull.Value;

            pr[5] = new System.Data.SqlClient.SqlParameter("@Qty33", System.Data.SqlDbType.Money);
            if (Qty33 != string.Empty) pr[5].Value = Qty33;
            else pr[5].Value =DBNull.Value;

            // Price1 follows the quantity rule: "" sends NULL, and any other text must be numeric
            // for the Money conversion.
            pr[6] = new System.Data.SqlClient.SqlParameter("@Price1", System.Data.SqlDbType.Money);
            if (Price1 != string.Empty) pr[6].Value = Price1;
            else pr[6].Value = DBNull.Value;

            pr[7] = new System.Data.SqlClient.SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50); pr[7].Value = StockBook;

            pr[8] = new System.Data.SqlClient.SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) pr[8].Value = Rak;
            else pr[8].Value = DBNull.Value;

            pr[9] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date); pr[9].Value = AccDate;
            pr[10] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money); pr[10].Value = OP;
            // PruchNo and PruchID are strings sent as Int, so they must be whole-number text; "15"
            // converts, while "" or "15.0" fails when the command runs.
            pr[11] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int); pr[11].Value = PruchNo;
            pr[12] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.Int); pr[12].Value = PruchID;
            pr[13] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50); pr[13].Value = Doc;
            pr[14] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 50); pr[14].Value = Remarks;
            pr[15] = new System.Data.SqlClient.SqlParameter("@DelyNo", System.Data.SqlDbType.NVarChar, 50); pr[15].Value = DelyNo;
            // DelyDate goes as plain NVarChar text, unlike AccDate and PrdExpiryDate, so its
            // format is whatever the caller supplies.
            pr[16] = new System.Data.SqlClient.SqlParameter("@DelyDate", System.Data.SqlDbType.NVarChar, 50); pr[16].Value = DelyDate;
            pr[17] = new System.Data.SqlClient.SqlParameter("@CasrPrj", System.Data.SqlDbType.NVarChar, 50); pr[17].Value = CasrPrj;
            pr[18] = new System.Data.SqlClient.SqlParameter("@AccID1", System.Data.SqlDbType.NVarChar, 50); pr[18].Value = AccID1;

            // TaxFaxtor is sent as text, while TaxAmount and NetWTax below are Money with the
            // empty-to-NULL rule.
            pr[19] = new System.Data.SqlClient.SqlParameter("@TaxFaxtor", System.Data.SqlDbType.NVarChar, 50); pr[19].Value = TaxFaxtor;
            pr[20] = new System.Data.SqlClient.SqlParameter("@TaxAmount", System.Data.SqlDbType.Money);
            if (TaxAmount != string.Empty) pr[20].Value = TaxAmount;
            else pr[20].Value = DBNull.Value;

            pr[21] = new System.Data.SqlClient.SqlParameter("@NetWTax", System.Data.SqlDbType.Money);
            if (NetWTax != string.Empty) pr[21].Value = NetWTax;
            else pr[21].Value = DBNull.Value;

            pr[22] = new System.Data.SqlClient.SqlParameter("@RowDescount", System.Data.SqlDbType.Money);
            if (RowDescount!= string.Empty) pr[22].Value = RowDescount;
            else pr[22].Value = DBNull.Value;

            pr[23] = new System.Data.SqlClient.SqlParameter("@Loacalization", System.Data.SqlDbType.NVarChar, 50); pr[23].Value = Loacalization;
            // PrdExpiryDate is a string typed as Date: "" sends NULL, and any other value must be
            // date text that SqlClient can convert.
            pr[24] = new System.Data.SqlClient.SqlParameter("@PrdExpiryDate", System.Data.SqlDbType.Date);
            if (PrdExpiryDate != string.Empty)pr[24].Value = PrdExpiryDate;
            else pr[24].Value = DBNull.Value;
            pr[25] = new System.Data.SqlClient.SqlParameter("@SerialNumber", System.Data.SqlDbType.NVarChar, 50); pr[25].Value = SerialNumber;

            d.ExecuteCommand("add_Preturn_deteles", pr);            d.close();
        }

        public void sort_Preturn_no(int book, int startBookNo)
        {
            // Both arguments go as Int, whereas chck_Preturn_sort below sends its book as NVarChar
            // text, so the same book number is an int here and a string there.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
            d.open();
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[2];
            pr[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.Int); pr[0].Value = book;
            pr[1] = new System.Data.SqlClient.SqlParameter("@startBookNo", System.Data.SqlDbType.Int); pr[1].Value = startBookNo;

            d.ExecuteCommand("sort_Preturn_no", pr); d.close();
        }

        public DataTable chck_Preturn_sort(string book)
        {
            // Sends one book as NVarChar(50) and returns the procedure's rows unchanged; this
            // class does nothing with them, so the caller reads and acts on the result.
            DAL.DataAccessLayer d = new DAL.DataAccessLayer();
       
            System.Data.SqlClient.SqlParameter[] pr = new System.Data.SqlClient.SqlParameter[1];
            pr[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50); pr[0].Value = book;

            d.open();
            DataTable dt = new DataTable(); dt = d.SelectData("chck_Preturn_sort", pr); d.close(); return dt;
        }

        
    }
}
