/*
 * Each method here wraps one stored procedure for the voucher records described in the summaries:
 * voucher books, voucher headers, detail lines, posting, recycle and attachments. Every method
 * creates its own DataAccessLayer, opens it, builds a SqlParameter array naming the procedure's
 * parameters, and calls SelectData (queries that return a DataTable) or ExecuteCommand (actions
 * that return nothing) with the procedure name. It then closes the connection after that call
 * returns. No state is kept between methods, so each call runs on a separate connection and
 * nothing here groups several calls into one transaction.
 */
using System;

namespace ALTENIX.BL
{
    class PayNotVoucher
    {

        /// <summary>
        /// Sends the book number as an Int and returns whatever table the procedure produces;
        /// building the parameters before or after open() makes no difference because nothing is
        /// sent until SelectData.
        /// </summary>
        public System.Data.DataTable get_payNot_no(int PayNotBookNo)
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@PayNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = PayNotBookNo;
            con.open();
            // The empty table created here is replaced by the one SelectData returns, so callers
            // receive that table.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = con.SelectData("get_payNot_no", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Besides Acc, this query sends the application's language setting, so the same Acc can
        /// return different text depending on the current language.
        /// </summary>
        public System.Data.DataTable get_prj_Acc_in_Dely_in(String Acc)
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Acc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Acc;

            param[1] = new System.Data.SqlClient.SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 50);
            // The setting is read on every call, so a language change takes effect on the next
            // query without any reset.
            param[1].Value = ALTENIX.Properties.Settings.Default.language;


            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_prj_Acc_in_Dely_in", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// The three values are passed through unchanged as NVarChar(50) text; any numeric meaning
        /// or range test on no1 and no2 is left to the procedure.
        /// </summary>
        public System.Data.DataTable get_pay_to_post(String book, String no1, String no2)
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;

            param[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = no1;

            param[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_pay_to_post", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Takes the same three parameters as get_pay_to_post and differs only in the procedure it
        /// calls.
        /// </summary>
        public System.Data.DataTable get_pay_to_Unpost(String book, String no1, String no2)
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;

            param[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = no1;

            param[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = no2;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_pay_to_Unpost", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// The book key is sent as text here, while sort_pay_not_no sends its book as an Int.
        /// </summary>
        public System.Data.DataTable chck_pay_sort(string book)
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = book;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("chck_pay_sort", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// Runs through ExecuteCommand, so the caller gets no result or row count back. The book
        /// number is an Int while the start number travels as NVarChar(50) text.
        /// </summary>
        public void create_new_pay_note_book(int PayNotBookNo, string PayNotBookName, string StartNo)
        {
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@PayNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = PayNotBookNo;
            param[1] = new System.Data.SqlClient.SqlParameter("@PayNotBookName", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = PayNotBookName;
            param[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            param[2].Value = StartNo;
            con.ExecuteCommand("create_new_pay_note_book", param);
            con.close();


        }

        /// <summary>
        /// استعلام الاستعلام عن كل دفاتر سندات الصرف
        /// </summary>
        public System.Data.DataTable get_pay_not_book()
        {
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();

            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            // The procedure takes no parameters, so null is passed in place of a parameter array.
            dt = con.SelectData("get_pay_not_book", null);
            con.close();
            return dt;
        }

        /// <summary>
        /// اجراء اضافة سند صرف تسجيل اولي
        /// </summary>
        public void add_pay_not_no(int PayNotNo, DateTime PayNotDate, string Remarks, string PayNotpost, string Doc, int PayNotBookNo, string Inrecyle, int PayNotID, string BookName, string StartNo)
        {
            // Takes ten values for one header row. It sends the book name and start number along
            // with the voucher's own fields, so the procedure receives the book details together
            // with the header.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[10];
            param[0] = new System.Data.SqlClient.SqlParameter("@PayNotNo", System.Data.SqlDbType.Int);
            param[0].Value = PayNotNo;
            param[1] = new System.Data.SqlClient.SqlParameter("@PayNotDate", System.Data.SqlDbType.Date);
            param[1].Value = PayNotDate;
            // Remarks uses NChar, a fixed-length type of 200 characters, whereas every other text
            // field in this method is NVarChar(50).
            param[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            param[2].Value = Remarks;
            param[3] = new System.Data.SqlClient.SqlParameter("@PayNotpost", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = PayNotpost;
            param[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new System.Data.SqlClient.SqlParameter("@PayNotBookNo", System.Data.SqlDbType.Int);
            param[5].Value = PayNotBookNo;
            param[6] = new System.Data.SqlClient.SqlParameter("@Inrecyle", System.Data.SqlDbType.NVarChar, 50);
            param[6].Value = Inrecyle;
            param[7] = new System.Data.SqlClient.SqlParameter("@PayNotID", System.Data.SqlDbType.Int);
            param[7].Value = PayNotID;
            param[8] = new System.Data.SqlClient.SqlParameter("@BookName", System.Data.SqlDbType.NVarChar, 50);
            param[8].Value = BookName;
            param[9] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            param[9].Value = StartNo;



            con.ExecuteCommand("add_pay_not_no", param);
            con.close();

        }

        /// <summary>
        /// اجراء ترحيل سند الصرف
        /// </summary>
        /// <param name="Doc">رقم السند</param>
        /// <param name="post">حالة الترحيل</param>
        public void post_pay_not_no(String Doc, string post)
        {
            // The post value is free text (NVarChar(50)); this method adds no check on it, and
            // which values mean posted or unposted is decided in the procedure.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = post;



            con.ExecuteCommand("post_pay_not_no", param);
            con.close();
        }


        /// <summary>
        ///  اجراء لترحيل تفاصيل سند الصرف الى قيود اليومية
        /// </summary>
        /// <param name="Doc">رقم السند</param>
        /// <param name="post">حالة الترحيل</param>
        public void post_ent_deteles(String Doc, string post)
        {
            // Same two parameters as post_pay_not_no but a different procedure. When a voucher's
            // header and details are both posted, that takes two separate calls on two
            // connections, and nothing in this class links their outcomes.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = post;



            con.ExecuteCommand("post_ent_deteles", param);
            con.close();
        }

        /// <summary>
        /// اجراء اضافة تفاصيل سند الصرف التسجيل الاولي للتفاصيل
        /// </summary>
        public void add_pay_not_deteles(string AccID, double Debit, double Credit, string Deteles, string Doc, DateTime AccDate, string post, int PayNotNo, int PayNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string CurrencyID, string CurrenctEq, string DebitCurrency, string CreditCurrency, string AccBook)
        {
            // Sends one detail line with twenty parameters. Empty strings are replaced before
            // sending: AccID, CostID, Prj, OP and CurrencyID become DBNull, DebitCurrency and
            // CreditCurrency become 0, and CurrenctEq becomes 1. A null string is not equal to
            // string.Empty, so it takes the first branch and is assigned unchanged.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[20];
            // No size is given for AccID, so SqlClient sizes the parameter from the value sent.
            param[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar);
            if (AccID != string.Empty)
                param[0].Value = AccID;
            else
                param[0].Value = DBNull.Value;
            // Debit and Credit are doubles sent as Money, a type that keeps four decimal places.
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
            // The post flag here is NVarChar(200), while post_pay_not_no sends it as NVarChar(50).
            param[6] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 200);
            param[6].Value = post;
            param[7] = new System.Data.SqlClient.SqlParameter("@PayNotNo", System.Data.SqlDbType.Int);
            param[7].Value = PayNotNo;
            param[8] = new System.Data.SqlClient.SqlParameter("@PayNotID", System.Data.SqlDbType.Int);
            param[8].Value = PayNotID;
            param[9] = new System.Data.SqlClient.SqlParameter("@InRecycle", System.Data.SqlDbType.NVarChar, 50);
            param[9].Value = InRecycle;
            param[10] = new System.Data.SqlClient.SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                param[10].Value = CostID;
            else
                param[10].Value = DBNull.Value;
            param[11] = new System.Data.SqlClient.SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 100);
            if (Prj != string.Empty)
                param[11].Value = Prj;
            else
                param[11].Value = DBNull.Value;
            param[12] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            // Unlike AccID, OtherAccID gets no empty-string check, so an empty value reaches the
            // procedure as an empty string rather than DBNull.
            param[12].Value = OtherAccID;
            // OP is a string bound to a Money parameter, so its text must convert to a number when
            // the command runs. Like CostID and Prj, an empty OP is sent as DBNull.
            param[13] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money);
            if (OP != string.Empty)
                param[13].Value = OP;
            else
                param[13].Value = DBNull.Value;
            // Sno is passed as given, with no empty-string replacement.
            param[14] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            param[14].Value = Sno;

            // An empty currency ID becomes DBNull, while the currency amounts below fall back to
            // numbers rather than null.
            param[15] = new System.Data.SqlClient.SqlParameter("@CurrencyID", System.Data.SqlDbType.NVarChar, 50);
            if (CurrencyID != string.Empty)
                param[15].Value = CurrencyID;
            else
                param[15].Value = DBNull.Value;
            // Example: a line entered with no foreign-currency fields arrives as CurrencyID =
            // DBNull, DebitCurrency = 0, CreditCurrency = 0 and CurrenctEq = 1. Non-empty text is
            // sent as a string into a Money parameter and must convert to a number when the
            // command runs.
            param[16] = new System.Data.SqlClient.SqlParameter("@DebitCurrency", System.Data.SqlDbType.Money);
            if (DebitCurrency != string.Empty)
                param[16].Value = DebitCurrency;
            else
                param[16].Value = 0;
            param[17] = new System.Data.SqlClient.SqlParameter("@CreditCurrency", System.Data.SqlDbType.Money);
            if (CreditCurrency != string.Empty)
                param[17].Value = CreditCurrency;
            else
                param[17].Value = 0;
            // CurrenctEq falls back to 1, not 0 like the two amounts above. It is filled at
            // position 18 even though it comes before DebitCurrency in the argument list.
            param[18] = new System.Data.SqlClient.SqlParameter("@CurrenctEq", System.Data.SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                param[18].Value = CurrenctEq;
            else
                param[18].Value = 1;
            // AccBook is passed unchanged with no empty-string check.
            param[19] = new System.Data.SqlClient.SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            param[19].Value = AccBook;
            con.ExecuteCommand("add_pay_not_deteles", param);
            con.close();

        }

        /// <summary>
        /// استعلام لتحديد رقم السند الاخير التفاصيل
        /// </summary>
        public System.Data.DataTable get_last_pay_no_ID(string Doc)
        {
            // Doc is sent as NVarChar without a size, unlike most Doc parameters in this class,
            // which are NVarChar(50); the size is taken from the value.
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar);
            param[0].Value = Doc;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_last_pay_no_ID", param);
            con.close();
            return dt;
        }

        /// <summary>
        /// استعلام لتحديد اخر سند في الدفتر المحدد
        /// </summary>
        public System.Data.DataTable get_last_pay_not_no(int PayNotBookNo)
        {
            // Keyed by the book number (Int). get_last_pay_no_ID and get_last_pay_not_deteles are
            // keyed by the Doc text instead.
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@PayNotBookNo", System.Data.SqlDbType.Int);
            param[0].Value = PayNotBookNo;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_last_pay_not_no", param);
            con.close();
            return dt;

        }

        /// <summary>
        /// استعلام لتحديد اخر سند صرف في التفاصيل
        /// </summary>
        public System.Data.DataTable get_last_pay_not_deteles(string Doc)
        {
            // Like get_prj_Acc_in_Dely_in, this sends the current language setting with the key,
            // so the returned text can vary with the language.
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new System.Data.SqlClient.SqlParameter("@Lang", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = ALTENIX.Properties.Settings.Default.language;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = con.SelectData("get_last_pay_not_deteles", param);
            con.close();
            return dt;

        }

        /// <summary>
        /// اجراء لتحديث سند الصرف
        /// </summary>
        public void updat_pay_not_no(int PayNotNo, DateTime PayNotDate, string Remarks, string PayNotpost, string Doc, int PayNotBookNo, string error, string Sno)
        {
            // Takes eight values. Compared with add_pay_not_no, it drops Inrecyle, PayNotID,
            // BookName and StartNo and adds error and Sno; Remarks again uses NChar(200).
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[8];
            param[0] = new System.Data.SqlClient.SqlParameter("@PayNotNo", System.Data.SqlDbType.Int);
            param[0].Value = PayNotNo;
            param[1] = new System.Data.SqlClient.SqlParameter("@PayNotDate", System.Data.SqlDbType.Date);
            param[1].Value = PayNotDate;
            param[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            param[2].Value = Remarks;
            param[3] = new System.Data.SqlClient.SqlParameter("@PayNotpost", System.Data.SqlDbType.NVarChar, 50);
            param[3].Value = PayNotpost;
            param[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[4].Value = Doc;
            param[5] = new System.Data.SqlClient.SqlParameter("@PayNotBookNo", System.Data.SqlDbType.Int);
            param[5].Value = PayNotBookNo;
            param[6] = new System.Data.SqlClient.SqlParameter("@error", System.Data.SqlDbType.NVarChar, 50);
            param[6].Value = error;
            param[7] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            param[7].Value = Sno;

            con.ExecuteCommand("updat_pay_not_no", param);
            con.close();

        }

        /// <summary>
        /// اجراء هو حذف تفاصيل سند الصرف الاولي لحين اعادة التسجيل من جديد 
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            // Only Doc is sent, so the procedure decides by that key which detail rows to delete.
            // Callers that re-add details afterwards do so through separate calls on separate
            // connections.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.ExecuteCommand("delete_ent_for_update", param);
            con.close();
        }

        public void add_pay_not_deteles_to_acc_entrace(string Doc, DateTime AccDate, string post, int PayNotNo, int PayNotID, string InRecycle)
        {
            // No account, amount or currency values are passed, only the document keys, date, post
            // flag and recycle flag. Any journal lines this procedure writes must therefore come
            // from data already stored for that Doc, for example lines sent earlier through
            // add_pay_not_deteles.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[6];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            param[1].Value = AccDate;
            param[2] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 200);
            param[2].Value = post;
            param[3] = new System.Data.SqlClient.SqlParameter("@PayNotNo", System.Data.SqlDbType.Int);
            param[3].Value = PayNotNo;
            param[4] = new System.Data.SqlClient.SqlParameter("@PayNotID", System.Data.SqlDbType.Int);
            param[4].Value = PayNotID;
            param[5] = new System.Data.SqlClient.SqlParameter("@InRecycle", System.Data.SqlDbType.NVarChar, 50);
            param[5].Value = InRecycle;
            con.ExecuteCommand("add_pay_not_deteles_to_acc_entrace", param);
            con.close();
        }
        /// <summary>
        /// اجراء حذف بشكل نهائي لتفاصيل سند الصرف
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            // Keyed only by Doc. The header counterpart, sent_pay_not_no_to_recycle, is a separate
            // call, and this class enforces no order between the two.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.ExecuteCommand("sent_ent_detles_to_recycle", param);
            con.close();
        }

        /// <summary>
        /// اجراء لحذف بشكل نهائي لسند الصرف
        /// </summary>
        public void sent_pay_not_no_to_recycle(string Doc)
        {
            // Keyed only by Doc, like the detail version above; each runs on its own connection.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            con.ExecuteCommand("sent_pay_not_no_to_recycle", param);
            con.close();
        }

        /// <summary>
        /// اجراء اضافة الصور الملحقة بسند صرف
        /// </summary>
        public void add_attach_to_pay_not(string Doc, byte[] Attach)
        {
            // The byte array goes into an Image parameter, SQL Server's older large-binary type,
            // so the file content is stored as raw bytes with no size limit set here.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            param[0].Value = Doc;
            param[1] = new System.Data.SqlClient.SqlParameter("@Attach", System.Data.SqlDbType.Image);
            // If Attach is null, the parameter Value is null, and no DBNull replacement is made as
            // there is in add_pay_not_deteles.
            param[1].Value = Attach;
            con.ExecuteCommand("add_attach_to_pay_not", param);
            con.close();
        }


        /// <summary>
        /// استعلام لجلب الصور الملحقة بسند الصرف
        /// </summary>
        public System.Data.DataTable get_pay_not_attach(string Doc)
        {
            // Doc is sent here as NVarChar without a size, while add_attach_to_pay_not declares
            // NVarChar(50); the unsized parameter takes its length from the value.
            ALTENIX.DAL.DataAccessLayer con = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[1];
            param[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar);
            param[0].Value = Doc;
            con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            // The returned table holds whatever attachment rows the procedure selects for the Doc.
            dt = con.SelectData("get_pay_not_attach", param);
            con.close();
            return dt;
        }
        /// <summary>
        /// Both the book and the starting number are sent as Int, whereas chck_pay_sort takes its
        /// book as NVarChar text and the book-creation methods keep StartNo as text.
        /// </summary>
        public void sort_pay_not_no(int book, int startBookNo)
        {
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            // Runs through ExecuteCommand, so the caller gets no report of how many rows the
            // procedure changed.
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[2];
            param[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.Int);
            param[0].Value = book;
            param[1] = new System.Data.SqlClient.SqlParameter("@startBookNo", System.Data.SqlDbType.Int);
            param[1].Value = startBookNo;
            con.ExecuteCommand("sort_pay_not_no", param);
            con.close();
        }
        /// <summary>
        /// اتجراء لتحديث معلومات دفتر سند الصرف
        /// </summary>
        public void update_pay_book(int EntBookNo, string EntBookName, string StartNo)
        {
            // The parameters are named EntBookNo and EntBookName, not the PayNotBook names used by
            // create_new_pay_note_book. The names must match what the update_pay_book procedure
            // declares, since they are sent as written.
            ALTENIX.DAL.DataAccessLayer con = new ALTENIX.DAL.DataAccessLayer();
            con.open();
            System.Data.SqlClient.SqlParameter[] param = new System.Data.SqlClient.SqlParameter[3];
            param[0] = new System.Data.SqlClient.SqlParameter("@EntBookNo", System.Data.SqlDbType.Int);
            param[0].Value = EntBookNo;
            param[1] = new System.Data.SqlClient.SqlParameter("@EntBookName", System.Data.SqlDbType.NVarChar, 50);
            param[1].Value = EntBookName;
            param[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            // StartNo is text (NVarChar(50)) here as well, as in create_new_pay_note_book.
            param[2].Value = StartNo;
            con.ExecuteCommand("update_pay_book", param);
            con.close();
        }
    }
}
