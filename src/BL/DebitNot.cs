/*
 * Wraps SQL Server stored procedures for debit-note books, the vouchers written in them, and each
 * voucher's detail lines. Every method builds its own DataAccessLayer, opens it, sends one
 * procedure name with an SqlParameter array, then closes it, so no connection or state is shared
 * between calls. Reads return the DataTable produced by SelectData, and writes go through
 * ExecuteCommand with no return value. A voucher and its detail lines share the Doc string, which
 * is the key the posting, recycle and detail-delete methods use. A book's number and name are the
 * key for its vouchers and for renumbering.
 */
using System;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
using ALTENIX.Properties;
using ALTENIX.BL;
namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and the calls do not depend
    /// on each other's state.
    /// </summary>
    class DebitNot
    {
        #region get
        //عرض دفتر القيد
        public DataTable get_Debit_not_book()
        {
            // A fresh access object per call means each method opens and closes its own connection
            // rather than reusing one held by the class.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            // Passes null instead of a parameter array because this procedure takes no arguments.
            dt = DAL.SelectData("get_Debit_not_book", null);
            DAL.close();
            return dt;
        }
        //عرض بيانات سند القيد بواسطة رقم الدفتر
        public DataTable get_DebitNot_no(int RecNotBookNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            // The array length must match the number of entries filled in, since every slot is
            // sent to the procedure.
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            p[0].Value = RecNotBookNo;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_DebitNot_no", p);
            DAL.close();
            return dt;
        }
        //عرض اخر سند قيد بواسطة الايدي
        public DataTable get_last_Debit_no_ID(string Doc)
        {
            // Looks up by the Doc string, unlike get_last_Debit_not_no further down, which looks
            // up by the integer book number.
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar);
            p[0].Value = Doc;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Debit_no_ID", p);
            DAL.close();
            return dt;
        }
        //اضافة عملية جديدة في دفتر القيد
        public void add_Debit_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string Inrecyle, int RecNotID, string BookName, string StartNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            // The ten slots follow the method's argument order. RecNotID and BookName travel with
            // the voucher row alongside its own number and date.
            SqlParameter[] p = new SqlParameter[10];
            p[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            p[0].Value = RecNotNo;
            p[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            p[1].Value = RecNotDate;
            // NChar is a fixed-length type, so SQL Server pads Remarks with spaces up to 200
            // characters, unlike the NVarChar fields beside it.
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            p[2].Value = Remarks;
            p[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            p[3].Value = RecNotpost;
            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;
            p[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            p[5].Value = RecNotBookNo;
            p[6] = new SqlParameter("@Inrecyle", SqlDbType.NVarChar, 50);
            p[6].Value = Inrecyle;
            p[7] = new SqlParameter("@RecNotID", SqlDbType.Int);
            p[7].Value = RecNotID;
            p[8] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            p[8].Value = BookName;
            p[9] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[9].Value = StartNo;
            DAL.ExecuteCommand("add_Debit_not_no", p);
            DAL.close();
        }
        //عرض اخر سند قيد بواسطة الرقم
        public DataTable get_last_Debit_not_no(int RecNotBookNo)
        {
            // Takes the book number as an int, so it finds the last voucher of a book rather than
            // of one document.
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            p[0].Value = RecNotBookNo;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Debit_not_no", p);
            DAL.close();
            return dt;
        }
        //عرض هل الدفتر رتب بواسطة رقم الدفتر
        public DataTable chck_Debit_sort(string book)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            // The book is sent as NVarChar here, while sort_Debit_not_no takes its book as an int,
            // so callers convert between the two forms.
            p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            p[0].Value = book;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("chck_Debit_sort", p);
            DAL.close();
            return dt;
        }
        //اخر تفاصيل سند القيد
        public DataTable get_last_Debit_not_deteles(string Doc)
        {
            // Returns the detail lines stored under one Doc, the same key add_Debit_not_deteles
            // writes them with.
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Debit_not_deteles", p);
            DAL.close();
            return dt;
        }
        //عرض حسابات المشروعات
        public DataTable get_prj_Acc_in_Dely_in(string Acc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
            p[0].Value = Acc;
            p[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // The language comes from the saved application setting rather than from a caller
            // argument, so the same account code can return different rows after the user switches
            // language.
            p[1].Value = Settings.Default.language;
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_prj_Acc_in_Dely_in", p);
            DAL.close();
            return dt;
        }
        //عرض عمليات الترحيل
        public DataTable get_Debit_to_Unpost(string book, string no1, string no2)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            // no1 and no2 are sent as text, not numbers, and mark the two ends of the range of
            // voucher numbers inside the given book.
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@book", SqlDbType.NVarChar,50);
            p[0].Value = book;
            p[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            p[1].Value = no1;
            p[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            p[2].Value = no2;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_Debit_to_Unpost", p);
            DAL.close();
            return dt;
        }
        //عرض عمليات الترحيل
        public DataTable get_Debit_to_post(string book, string no1, string no2)
        {
            // Takes the same book and number range as get_Debit_to_Unpost but calls the
            // posting-side procedure instead.
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            p[0].Value = book;
            p[1] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            p[1].Value = no1;
            p[2] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            p[2].Value = no2;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_Debit_to_post", p);
            DAL.close();
            return dt;
        }
        #endregion
        #region add
        //اضافة دفتر قيد
        public void create_new_Debit_note_book(int RecNotBookNo, string RecNotBookName, string StartNo)
        {
            // StartNo is stored with the new book and is also passed to add_Debit_not_no, tying
            // each voucher to its book's starting number.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[3];
            p[0] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            p[0].Value = RecNotBookNo;
            p[1] = new SqlParameter("@RecNotBookName", SqlDbType.NVarChar, 50);
            p[1].Value = RecNotBookName;
            p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            DAL.ExecuteCommand("create_new_Debit_note_book", p);
            DAL.close();
        }
        //تعديل دفتر قيد
        public void update_Debit_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[3];
            // The parameter names here begin with Ent rather than RecNot as in
            // create_new_Debit_note_book, so they must match what update_Debit_book declares.
            p[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            p[0].Value = EntBookNo;
            p[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            p[1].Value = EntBookName;
            p[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            p[2].Value = StartNo;
            DAL.ExecuteCommand("update_Debit_book", p);
            DAL.close();
        }
        //تعديل عملية في دفتر القيد
        public void updat_Debit_not_no(int RecNotNo, DateTime RecNotDate, string Remarks, string RecNotpost, string Doc, int RecNotBookNo, string error, string Sno, string TaxAmount)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            // Differs from add_Debit_not_no by sending error, Sno and TaxAmount in place of
            // Inrecyle, RecNotID, BookName and StartNo.
            SqlParameter[] p = new SqlParameter[9];
            p[0] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            p[0].Value = RecNotNo;
            p[1] = new SqlParameter("@RecNotDate", SqlDbType.Date);
            p[1].Value = RecNotDate;
            p[2] = new SqlParameter("@Remarks", SqlDbType.NChar, 200);
            p[2].Value = Remarks;
            p[3] = new SqlParameter("@RecNotpost", SqlDbType.NVarChar, 50);
            p[3].Value = RecNotpost;
            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;
            p[5] = new SqlParameter("@RecNotBookNo", SqlDbType.Int);
            p[5].Value = RecNotBookNo;
            p[6] = new SqlParameter("@error", SqlDbType.NVarChar, 50);
            p[6].Value = error;
            p[7] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            p[7].Value = Sno;
            p[8] = new SqlParameter("@TaxAmount", SqlDbType.Money);
            // An empty string becomes SQL NULL, so a blank tax field clears the amount instead of
            // failing the Money conversion. A null string is not caught by this test and is
            // assigned as is.
            if (TaxAmount != string.Empty)
                p[8].Value = TaxAmount;
            else
                p[8].Value = System.DBNull.Value;
            DAL.ExecuteCommand("updat_Debit_not_no", p);
            DAL.close();
        }
        //حذف تفاصيل العملية بواسطة الرقم
        public void delete_ent_for_update(string Doc)
        {
            // Removes every detail line stored under the Doc, so a voucher's lines can be written
            // afresh through add_Debit_not_deteles with the same key.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            DAL.ExecuteCommand("delete_ent_for_update", p);
            DAL.close();
        }
        //اضافة تفاصيل العملية في اليوميه
        public void add_Debit_not_deteles(string AccID, Double Debit, Double Credit, string Deteles, string Doc, DateTime AccDate, string post, int RecNotNo, int RecNotID, string InRecycle, string CostID, string Prj, string OtherAccID, string OP, string Sno, string TaxType, string LoacalizationInEnt, string TaxNo, string AccBook)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            // One slot for each of the 19 arguments, in their order. Each line carries a debit and
            // a credit amount, plus the voucher's number and ID linking it back to its header.
            SqlParameter[] p = new SqlParameter[19];
            // No size is given, so the parameter's length is taken from the value assigned below.
            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar);
            // Empty AccID, CostID and Prj are sent as NULL, for example CostID "" gives NULL while
            // "5" gives "5". All other strings, empty ones included, are sent unchanged.
            if (AccID != string.Empty)
                p[0].Value = AccID;
            else
                p[0].Value = System.DBNull.Value;
            p[1] = new SqlParameter("@Debit", SqlDbType.Money);
            p[1].Value = Debit;
            p[2] = new SqlParameter("@Credit", SqlDbType.Money);
            p[2].Value = Credit;
            p[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            p[3].Value = Deteles;
            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;
            p[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            p[5].Value = AccDate;
            p[6] = new SqlParameter("@post", SqlDbType.NVarChar, 200);
            p[6].Value = post;
            p[7] = new SqlParameter("@RecNotNo", SqlDbType.Int);
            p[7].Value = RecNotNo;
            p[8] = new SqlParameter("@RecNotID", SqlDbType.Int);
            p[8].Value = RecNotID;
            p[9] = new SqlParameter("@InRecycle", SqlDbType.NVarChar, 50);
            p[9].Value = InRecycle;
            p[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                p[10].Value = CostID;
            else
                p[10].Value = System.DBNull.Value;
            p[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 100);
            if (Prj != string.Empty)
                p[11].Value = Prj;
            else
                p[11].Value = System.DBNull.Value;
            p[12] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            p[12].Value = OtherAccID;
            // OP arrives as a string but is typed as Money, so it must hold text that converts to
            // a money amount when the command runs.
            p[13] = new SqlParameter("@OP", SqlDbType.Money);
            p[13].Value = OP;
            p[14] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            p[14].Value = Sno;
            p[15] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            p[15].Value = TaxType;
            p[16] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            p[16].Value = LoacalizationInEnt;
            p[17] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            p[17].Value = TaxNo;
            p[18] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            p[18].Value = AccBook;
            DAL.ExecuteCommand("add_Debit_not_deteles", p);
            DAL.close();
        }
        #endregion
        #region post Debit not
        //ترحيل اليوميه الاساسيه
        public void post_ent_deteles(string Doc, string post)
        {
            // Sets the post value on the detail lines of one Doc, while post_Debit_not_no sets it
            // on the voucher itself. Nothing here runs the two together, so a caller that runs
            // only one leaves lines and header with different post values.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            p[1].Value = post;
            DAL.ExecuteCommand("post_ent_deteles", p);
            DAL.close();
        }
        //ترحيل سند القيد
        public void post_Debit_not_no(string Doc, string post)
        {
            // Uses the same Doc and post pair as post_ent_deteles, but targets the voucher row.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            p[1].Value = post;
            DAL.ExecuteCommand("post_Debit_not_no", p);
            DAL.close();
        }
        #endregion
        #region sort
        //دالة لتنظيم السند حسب النموذج
        public void sort_Debit_not_no(int book, int startBookNo)
        {
            // Passes the book and its start number, both as ints, so the procedure can renumber
            // that book's vouchers. chck_Debit_sort reads back whether the book has been
            // renumbered.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@book", SqlDbType.Int);
            p[0].Value = book;
            p[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            p[1].Value = startBookNo;
            DAL.ExecuteCommand("sort_Debit_not_no", p);
            DAL.close();
        }
        #endregion
        #region delete all that about recip not
        //تفاصيل العملية
        public void sent_ent_detles_to_recycle(string Doc)
        {
            // Moves the detail lines of one Doc to the recycle area, while
            // sent_Debit_not_no_to_recycle does the same for the voucher row. The two are separate
            // calls, each opening its own connection.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            DAL.ExecuteCommand("sent_ent_detles_to_recycle", p);
            DAL.close();
        }

        //سند القيد
        public void sent_Debit_not_no_to_recycle(string Doc)
        {
            // Recycles only the voucher row for the Doc, and leaves its detail lines to
            // sent_ent_detles_to_recycle.
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;
            DAL.ExecuteCommand("sent_Debit_not_no_to_recycle", p);
            DAL.close();
        }
        #endregion
    }
}
