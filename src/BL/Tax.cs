/*
 * Runs a set of SQL Server stored procedures for tax settings, tax periods, alarms and tax
 * reports, turning C# arguments into SqlParameter arrays that it hands to DataAccessLayer. Every
 * public method creates its own DataAccessLayer and fills a fixed-size parameter array whose names
 * must match the procedure. Reads go through SelectData and writes through open then
 * ExecuteCommand, and each method calls close before returning. The class keeps no state between
 * calls. The report methods instead read live checkbox and flag controls through frmTaxList,
 * frmTaxIn, frmTaxInPaied, frmTaxOutReport and frmPrjTaxReturn, or the flags stored in the first
 * row returned by get_Tax_option_in_tax_list. Optional filters go out as DBNull.Value when their
 * text is empty or their gating checkbox is clear, so the procedure receives SQL NULL for them.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.DAL;
namespace ALTENIX.BL
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to its assembly. It has no fields, so
    /// any instance works the same as any other, and every method depends only on its arguments,
    /// the database and, for the report methods, the current state of the screens it reads.
    /// </summary>
    class Tax
    {
        /// <summary>
        /// Runs get_tax with two text keys, each declared NVarChar(50). Both values are passed as
        /// given, with no empty-to-NULL mapping, so an empty Vocher or BookNo reaches the procedure
        /// as an empty string and not as NULL, unlike the optional report filters further down.
        /// </summary>
        public DataTable get_tax(string Vocher, string BookNo)
        {
            // A fresh DataAccessLayer for each call, so no connection or command is shared between
            // methods. The close at the end applies only to this instance.
            DataAccessLayer objDLayer = new DataAccessLayer();
            // Two slots, indexes 0 and 1. Both are filled below, so no element of the array is
            // left null when it is passed on.
            SqlParameter[] arrPrm = new SqlParameter[2];
            arrPrm[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Vocher;
            arrPrm[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = BookNo;
            DataTable dt = new DataTable();
            // dt ends up holding whatever SelectData returns for this procedure. The empty
            // DataTable built on the line before is replaced, not filled.
            dt = objDLayer.SelectData("get_tax", arrPrm);
            // Read methods here call close without calling open first. If SelectData throws, the
            // exception leaves the method before this line runs and propagates to the caller.
            objDLayer.close();
            return dt;
        }

        /// <summary>
        /// Same single-query shape as get_tax but keyed by one text value. An empty Origin is sent
        /// as an empty string, not as NULL, because there is no empty check.
        /// </summary>
        public DataTable get_item_orgin_inEnt(string Origin)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Origin", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Origin;
            DataTable dt = new DataTable();
            // The procedure name is passed as a plain string and must match the database object
            // exactly. Its spelling differs from get_item_Origin below, and the two are distinct
            // procedures.
            dt = objDLayer.SelectData("get_item_orgin_inEnt", arrPrm);
            objDLayer.close();
            return dt;
        }


        public DataTable get_tax_setting(string Vocher, string BookNo)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[2];
            arrPrm[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = Vocher;
            arrPrm[1] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = BookNo;
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_tax_setting", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read. null is passed in place of a parameter array, and the rows returned
        /// are whatever the procedure selects, with no filtering on this side.
        /// </summary>
        public DataTable get_tax_period()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            // update_tax_period further down is the write that sends forty dates and four flags to
            // a procedure of the matching name.
            dt = objDLayer.SelectData("get_tax_period", null);
            objDLayer.close();
            return dt;
        }
        public DataTable get_tax_alarm_setting()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_tax_alarm_setting", null);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read. The procedure alone decides which rows come back, and nothing here
        /// reshapes the table.
        /// </summary>
        public DataTable Tax_alarm()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("Tax_alarm", null);
            objDLayer.close();
            return dt;
        }
        public DataTable get_Tax_option_in_tax_list()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            // Every call opens its own DataAccessLayer and runs the procedure again. Nothing is
            // cached, so each caller sees the option values current at the moment of its call.
            dt = objDLayer.SelectData("get_Tax_option_in_tax_list", null);
            objDLayer.close();
            return dt;
        }
        public DataTable get_item_Origin()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_item_Origin", null);
            objDLayer.close();
            return dt;
        }
        public DataTable Tax_list(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            // Size must equal the number of slots filled below. Indexes 0 to 29 are each assigned
            // exactly once, so adding a parameter means raising this size and giving the new one
            // an unused index.
            SqlParameter[] arrPrm = new SqlParameter[30];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range is sent only when chkSp on the list screen is ticked. Otherwise
            // @date1 becomes DBNull.Value and the date1 argument is ignored. Example: with chkSp
            // clear, any two dates passed in still produce NULL for both ends.
            if (ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            // Reads chkSp again, so within one call @date1 and @date2 are either both set or both
            // NULL.
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            // Empty text becomes NULL. A null string is not equal to string.Empty, so it passes
            // this test and is assigned as a plain null. ADO.NET treats a null Value as "use the
            // procedure's default", not as SQL NULL the way DBNull.Value is.
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            // TaxType follows the same empty-to-NULL rule as month. Example: "" gives NULL, and
            // any non-empty text up to 50 characters is sent as is.
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            // The single @Date is gated by its own checkbox, chkDate, independent of chkSp. The
            // screen can therefore send a range, a single date, both or neither.
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            // An empty Loc means no location value, sent as NULL.
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            // @rdb1 to @rdb4, and @rdb6 further down, copy the Checked state of same-named
            // controls on the list screen. No argument feeds them, so a caller cannot set these
            // flags except by changing the screen.
            arrPrm[6] = new SqlParameter("@rdb1", SqlDbType.Bit);
            arrPrm[6].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.rdb1.Checked;
            arrPrm[7] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[7].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.rdb2.Checked;
            arrPrm[8] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[8].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.rdb3.Checked;
            arrPrm[9] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[9].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.rdb4.Checked;
            arrPrm[10] = new SqlParameter("@rdb5", SqlDbType.Bit);
            // @rdb5 is filled from chkWithOut rather than from a control named rdb5, so its value
            // tracks that checkbox.
            arrPrm[10].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.chkWithOut.Checked;
            // TaxID has no empty check. An empty string arrives as an empty string rather than
            // NULL.
            arrPrm[11] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[11].Value = TaxID;
            // Persent arrives as text but is declared Money. The text is converted when the
            // command runs, so a value that is not a number fails at execution inside SelectData,
            // not here.
            arrPrm[12] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[12].Value = Persent;
            // prj is optional in the same way as Loc: empty text sends NULL.
            arrPrm[13] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[13].Value = prj;
            else
                arrPrm[13].Value = DBNull.Value;
            // In this method the main book filter needs both non-empty text and WithOutChk true.
            // The 31-parameter report methods below send book and voucher whenever they are
            // non-empty, regardless of WithOutChk.
            arrPrm[14] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty && WithOutChk == true)
                arrPrm[14].Value = book;
            else
                arrPrm[14].Value = DBNull.Value;
            // @voucher is the one filter sized 100 instead of 50. Text longer than a parameter's
            // Size is cut to that many characters when sent.
            arrPrm[15] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty && WithOutChk == true)
                arrPrm[15].Value = voucher;
            else
                arrPrm[15].Value = DBNull.Value;
            // @rdb6 sits at index 16, after the book and voucher slots, not next to the other
            // flags. Name-based matching means its position only matters for keeping indexes
            // unique.
            arrPrm[16] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[16].Value = ALTENIX.PL.Account.AccStatment.frmTaxList.get_Tax.rdb6.Checked;
            // From here to index 29, thirteen book parameters share one rule: text is sent only
            // when it is non-empty and WithOutChk is true. Example: WithOutChk false with
            // Preturnbook "P1" sends NULL, WithOutChk true with Preturnbook "" sends NULL, and
            // only true with "P1" sends "P1".
            arrPrm[17] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[17].Value = Preturnbook;
            else
                arrPrm[17].Value = DBNull.Value;
            // Same rule as Preturnbook. With WithOutChk false, all thirteen of these book slots
            // are NULL whatever text the caller passes.
            arrPrm[18] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Salesbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Sreturnbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = StockAdjBook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = ServiceBook;
            else
                arrPrm[21].Value = DBNull.Value;
            // SupDelyBook follows the same WithOutChk gate, so filling the text alone does nothing
            // unless the flag is also true.
            arrPrm[22] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = SupDelyBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = Entbook;
            else
                arrPrm[23].Value = DBNull.Value;
            // WithOutChk arrives as an argument, separate from the chkWithOut control that feeds
            // @rdb5. If a caller passes a value that differs from the checkbox, the flag bit and
            // the book gating disagree in the same call.
            arrPrm[24] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Cashbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = chicInbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicOutbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = DebitNotbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = CreditNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            // Last slot, index 29. After it every element of the 30-slot array has been set.
            arrPrm[29] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = PrjPaymentBook;
            else
                arrPrm[29].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // The control states read above are captured at this point. A later change on the list
            // screen needs a new call to take effect.
            dt = objDLayer.SelectData("Tax_list", arrPrm);
            objDLayer.close();
            return dt;
        }
        public DataTable TaxIn_Report(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            // This 31-slot layout is shared by Tax_returnPaied, TaxIn_Pros, TaxOut_Pros,
            // TaxOut_Report, TaxIn_Alarm and TaxOut_Alarm. They differ only in where dates and
            // flags come from and in which procedure runs, so a layout change has to be made in
            // all of them.
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Dates are gated by chkSp on the frmTaxIn screen. TaxIn_Pros and TaxIn_Alarm read
            // this same checkbox for their own date ranges.
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            // chkDate on frmTaxIn gates @Date, independently of the range.
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            // TaxID and Persent again pass without an empty check. Persent is converted to Money
            // at execution time.
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            // AccID follows the empty-to-NULL rule. Tax_list has no account parameter at all.
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            // Flags come from frmTaxIn controls rdb1 to rdb4, with rdb6 at index 17 and chkWithOut
            // feeding @rdb5 at index 13.
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            arrPrm[9].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.rdb1.Checked;
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.rdb2.Checked;
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.rdb3.Checked;
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.rdb4.Checked;
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            arrPrm[13].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkWithOut.Checked;
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            // Unlike Tax_list, book here depends only on being non-empty, and WithOutChk does not
            // gate it. Example: WithOutChk false with book "B2" sends "B2".
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            // voucher follows the same non-empty rule as book, with a 100-character size.
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[17].Value = ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.rdb6.Checked;
            // The thirteen book filters still need WithOutChk true. With WithOutChk false, only
            // the main book and voucher can carry text to the procedure.
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            // Final slot, index 30, filling all 31 elements.
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Runs TaxIn_Report. TaxIn_Pros and TaxIn_Alarm run this same procedure name with the
            // flags taken from other sources.
            dt = objDLayer.SelectData("TaxIn_Report", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Identical parameter build to TaxIn_Report, but dates and flags are read through
        /// frmTaxInPaied.get_Tax and the Tax_returnPaied procedure runs.
        /// </summary>
        public DataTable Tax_returnPaied(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The range is gated by chkSp on frmTaxInPaied, not on frmTaxIn. The two screens'
            // checkboxes are separate.
            if (ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            // chkDate on frmTaxInPaied gates the single date here.
            if (ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            // All five named flags and chkWithOut are read from frmTaxInPaied controls, in the
            // same slot order as TaxIn_Report.
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            arrPrm[9].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.rdb1.Checked;
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.rdb2.Checked;
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.rdb3.Checked;
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.rdb4.Checked;
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            arrPrm[13].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.chkWithOut.Checked;
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            // book and voucher only need to be non-empty, as in TaxIn_Report.
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[17].Value = ALTENIX.PL.Account.AccStatment.frmTaxInPaied.get_Tax.rdb6.Checked;
            // The thirteen book slots keep the WithOutChk gate.
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // The only method that runs the Tax_returnPaied procedure.
            dt = objDLayer.SelectData("Tax_returnPaied", arrPrm);
            objDLayer.close();
            return dt;
        }

        /// <summary>
        /// Builds the same 31 parameters and runs the TaxIn_Report procedure, but takes the six
        /// flag bits from the stored tax options instead of screen controls. The date range and
        /// single date are still gated by frmTaxIn checkboxes.
        /// </summary>
        public DataTable TaxIn_Pros(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Date gating still reads frmTaxIn, so that screen's chkSp and chkDate matter even
            // though the flags no longer come from it.
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            // chkDate on frmTaxIn, as in TaxIn_Report.
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // Each flag calls get_Tax_option_in_tax_list afresh, takes Rows[0] by column position
            // and parses the cell's text with Convert.ToBoolean. A bit cell prints as True or
            // False and parses. A NULL cell prints as an empty string and makes Convert.ToBoolean
            // throw FormatException. An empty table makes Rows[0] throw. Example: column 4 holding
            // true gives @rdb1 = true.
            arrPrm[9].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][4].ToString());
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            // Column 5 feeds @rdb2. Column positions, not names, tie these flags to the
            // procedure's select list.
            arrPrm[10].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][5].ToString());
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            // Column 6 feeds @rdb3, in a separate database round trip from the previous flag.
            arrPrm[11].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][6].ToString());
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            // Column 7 feeds @rdb4.
            arrPrm[12].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][7].ToString());
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            // @rdb5 comes from column 3, which comes before the columns used for @rdb1 to @rdb4.
            arrPrm[13].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][3].ToString());
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            // book and voucher need only non-empty text. WithOutChk plays no part for them.
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            // Column 10 feeds @rdb6. Columns 0 to 2, 8 and 9 of the options row are not read by
            // this method.
            arrPrm[17].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][10].ToString());
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            // The book filters from here still require WithOutChk true.
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Executes the TaxIn_Report procedure, the same name used by TaxIn_Report above, so
            // the two methods differ only in the flag values they send.
            dt = objDLayer.SelectData("TaxIn_Report", arrPrm);
            objDLayer.close();
            return dt;
        }

        /// <summary>
        /// Counterpart of TaxIn_Pros: dates are gated by frmTaxOutReport checkboxes, the flags come
        /// from the stored options row, and the TaxOut_Report procedure runs.
        /// </summary>
        public DataTable TaxOut_Pros(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // chkSp on frmTaxOutReport gates the range, the same checkbox that TaxOut_Report and
            // TaxOut_Alarm read.
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            // chkDate on frmTaxOutReport gates @Date.
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // Stored option columns 4, 5, 6 and 7 feed @rdb1 to @rdb4, using the same positions
            // and parsing rules as TaxIn_Pros.
            arrPrm[9].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][4].ToString());
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][5].ToString());
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][6].ToString());
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][7].ToString());
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            // Column 3 feeds @rdb5. A NULL there throws before the report procedure is reached.
            arrPrm[13].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][3].ToString());
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            // Column 10 feeds @rdb6. This is the sixth options query in this call.
            arrPrm[17].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][10].ToString());
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            // The thirteen book filters keep the WithOutChk gate.
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Runs the TaxOut_Report procedure, shared with TaxOut_Report and TaxOut_Alarm.
            dt = objDLayer.SelectData("TaxOut_Report", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Makes a 20-parameter call to TaxZeroProcess. date1, date2, month, TaxType, Date, Loc,
        /// AccID, prj, book and voucher are accepted but ignored, and each goes out as NULL. Only
        /// TaxID, Persent, EntDate, DatabaseName and the six stored option flags carry values.
        /// </summary>
        public DataTable TaxZeroProcess(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string DatabaseName, DateTime EntDate)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            // Twenty slots. Indexes 0 to 16 hold the first seventeen names of the report layout,
            // @EntDate and @DatabaseName take 17 and 18, and @rdb6 is last at 19.
            SqlParameter[] arrPrm = new SqlParameter[20];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Always NULL whatever date1 holds, and no screen checkbox is consulted. The same
            // holds for @date2, @month, @TaxType, @Date and @Loc.
            arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // TaxID and Persent are the only filter arguments passed through, both without an
            // empty check.
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            // @AccID is NULL even when an AccID is passed.
            arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // Flags come from the stored options row as in TaxIn_Pros: one
            // get_Tax_option_in_tax_list call each, six in all.
            arrPrm[9].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][4].ToString());
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][5].ToString());
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][6].ToString());
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][7].ToString());
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);             
            arrPrm[13].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][3].ToString());
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            // The prj, book and voucher arguments are ignored, and all three slots are NULL.
            arrPrm[14].Value = DBNull.Value;
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@EntDate", SqlDbType.DateTime);
            // EntDate is sent as DateTime and keeps its time of day, unlike the Date-typed
            // parameters of update_tax_period.
            arrPrm[17].Value = EntDate;
            arrPrm[18] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 100);
            // DatabaseName is text of up to 100 characters, passed as given.
            arrPrm[18].Value = DatabaseName;
            arrPrm[19] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[19].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][10].ToString());
            DataTable dt = new DataTable();
            // No screen is read anywhere in this method, so it depends only on its arguments and
            // the stored options.
            dt = objDLayer.SelectData("TaxZeroProcess", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Same parameters and values as TaxZeroProcess, built the same way. Only the procedure
        /// name differs, so a change to one parameter list needs the same change in the other.
        /// </summary>
        public DataTable TaxTotalProcess(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string DatabaseName, DateTime EntDate)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[20];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Like TaxZeroProcess, every date, text filter and account slot is sent as NULL
            // regardless of the arguments.
            arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // TaxID and Persent pass as given.
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // The six flags come from stored option columns 4, 5, 6, 7, 3 and 10, each fetched by
            // its own query.
            arrPrm[9].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][4].ToString());
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][5].ToString());
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][6].ToString());
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][7].ToString());
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            arrPrm[13].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][3].ToString());
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            arrPrm[14].Value = DBNull.Value;
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@EntDate", SqlDbType.DateTime);
            // @EntDate and @DatabaseName sit at 17 and 18, as in TaxZeroProcess.
            arrPrm[17].Value = EntDate;
            arrPrm[18] = new SqlParameter("@DatabaseName", SqlDbType.NVarChar, 100);
            arrPrm[18].Value = DatabaseName;
            arrPrm[19] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[19].Value = Convert.ToBoolean(get_Tax_option_in_tax_list().Rows[0][10].ToString());
            DataTable dt = new DataTable();
            // Runs TaxTotalProcess, the only method that calls this procedure.
            dt = objDLayer.SelectData("TaxTotalProcess", arrPrm);
            objDLayer.close();
            return dt;
        }

        /// <summary>
        /// Five-parameter call. The date range is gated by chkSp on frmPrjTaxReturn, TaxID and
        /// Persent pass as given, and prj is the one optional text filter. Example: chkSp clear and
        /// prj empty sends NULL, NULL, TaxID, Persent, NULL.
        /// </summary>
        public DataTable prjTaxReturn(DateTime date1, DateTime date2, string TaxID, string Persent, string prj)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[5];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Reads chkSp from frmPrjTaxReturn, a separate screen from the tax report screens.
            if (ALTENIX.PL.Account.AccStatment.frmPrjTaxReturn.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmPrjTaxReturn.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = TaxID;
            arrPrm[3] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[3].Value = Persent;
            arrPrm[4] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            // An empty prj becomes NULL. Any other text is sent up to 50 characters.
            if (prj != string.Empty)
                arrPrm[4].Value = prj;
            else
                arrPrm[4].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // No @Date, location, account or book filters are sent to this procedure.
            dt = objDLayer.SelectData("prjTaxReturn", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Screen-driven counterpart of TaxOut_Pros. It uses the same 31-slot layout and the
        /// TaxOut_Report procedure, but reads its flags from frmTaxOutReport controls.
        /// </summary>
        public DataTable TaxOut_Report(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Range gated by chkSp on frmTaxOutReport.
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            // @Date gated by chkDate on frmTaxOutReport.
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            // Flags are taken from frmTaxOutReport controls rdb1 to rdb4 here, and from rdb6 at
            // index 17.
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            arrPrm[9].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.rdb1.Checked;
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.rdb2.Checked;
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.rdb3.Checked;
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.rdb4.Checked;
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            // @rdb5 takes chkWithOut on frmTaxOutReport, as the other screen-driven methods do on
            // their own screens.
            arrPrm[13].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkWithOut.Checked;
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            // book and voucher depend only on being non-empty.
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[17].Value = ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.rdb6.Checked;
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            // The book filters require WithOutChk true.
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Same procedure as TaxOut_Pros and TaxOut_Alarm. Only the flag values differ between
            // the three.
            dt = objDLayer.SelectData("TaxOut_Report", arrPrm);
            objDLayer.close();
            return dt;
        }
        public DataTable get_tax_type()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_tax_type", null);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Parameterless read that returns the procedure's rows unchanged.
        /// </summary>
        public DataTable get_tax_co_no()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_tax_co_no", null);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Write path: opens the layer, runs ExecuteCommand, then closes. All three keys go as text
        /// of up to 50 characters with no empty-to-NULL mapping.
        /// </summary>
        public void Add_tax(string row, string Vocher, string BookNo)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            // Every write method in this class calls open before ExecuteCommand. The reads do not,
            // apart from get_TaxNoID_to_import.
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@row", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = row;
            arrPrm[1] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = Vocher;
            arrPrm[2] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = BookNo;
            // Nothing from ExecuteCommand is kept, and the method returns no status. A failure
            // shows up only as an exception, which skips the close call.
            objDLayer.ExecuteCommand("Add_tax", arrPrm);
            objDLayer.close();
        }

        /// <summary>
        /// Sends forty date values and four flags to update_tax_period in one call. Date0 to
        /// Date031 fill slots 0 to 31, chkSel1 to chkSel4 fill 32 to 35, and Date032 to Date039
        /// fill 36 to 43, so the signature order follows the slot order.
        /// </summary>
        public void update_tax_period(DateTime Date0, DateTime Date01, DateTime Date02, DateTime Date03, DateTime Date04, DateTime Date05, DateTime Date06, DateTime Date07, DateTime Date08, DateTime Date09,
            DateTime Date010, DateTime Date011, DateTime Date012, DateTime Date013, DateTime Date014, DateTime Date015, DateTime Date016, DateTime Date017, DateTime Date018, DateTime Date019,
            DateTime Date020, DateTime Date021, DateTime Date022, DateTime Date023, DateTime Date024, DateTime Date025, DateTime Date026, DateTime Date027, DateTime Date028, DateTime Date029,
            DateTime Date030, DateTime Date031, bool chkSel1, bool chkSel2, bool chkSel3, bool chkSel4, DateTime Date032, DateTime Date033, DateTime Date034, DateTime Date035, DateTime Date036, DateTime Date037, DateTime Date038, DateTime Date039)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            // 44 slots: 32 dates, then 4 flags, then 8 more dates.
            SqlParameter[] arrPrm = new SqlParameter[44];
            // Declared SqlDbType.Date, so only the calendar day is sent and any time part of the
            // DateTime is dropped. Because DateTime is a value type, no slot can be null, and each
            // one always carries a date.
            arrPrm[0] = new SqlParameter("@Date0", SqlDbType.Date);
            arrPrm[0].Value = Date0;
            arrPrm[1] = new SqlParameter("@Date01", SqlDbType.Date);
            arrPrm[1].Value = Date01;
            arrPrm[2] = new SqlParameter("@Date02", SqlDbType.Date);
            arrPrm[2].Value = Date02;
            arrPrm[3] = new SqlParameter("@Date03", SqlDbType.Date);
            arrPrm[3].Value = Date03;
            arrPrm[4] = new SqlParameter("@Date04", SqlDbType.Date);
            arrPrm[4].Value = Date04;
            arrPrm[5] = new SqlParameter("@Date05", SqlDbType.Date);
            arrPrm[5].Value = Date05;
            arrPrm[6] = new SqlParameter("@Date06", SqlDbType.Date);
            arrPrm[6].Value = Date06;
            arrPrm[7] = new SqlParameter("@Date07", SqlDbType.Date);
            arrPrm[7].Value = Date07;
            arrPrm[8] = new SqlParameter("@Date08", SqlDbType.Date);
            arrPrm[8].Value = Date08;
            arrPrm[9] = new SqlParameter("@Date09", SqlDbType.Date);
            arrPrm[9].Value = Date09;
            arrPrm[10] = new SqlParameter("@Date010", SqlDbType.Date);
            arrPrm[10].Value = Date010;
            arrPrm[11] = new SqlParameter("@Date011", SqlDbType.Date);
            arrPrm[11].Value = Date011;
            arrPrm[12] = new SqlParameter("@Date012", SqlDbType.Date);
            arrPrm[12].Value = Date012;
            arrPrm[13] = new SqlParameter("@Date013", SqlDbType.Date);
            arrPrm[13].Value = Date013;
            arrPrm[14] = new SqlParameter("@Date014", SqlDbType.Date);
            arrPrm[14].Value = Date014;
            arrPrm[15] = new SqlParameter("@Date015", SqlDbType.Date);
            arrPrm[15].Value = Date015;
            arrPrm[16] = new SqlParameter("@Date016", SqlDbType.Date);
            arrPrm[16].Value = Date016;
            arrPrm[17] = new SqlParameter("@Date017", SqlDbType.Date);
            arrPrm[17].Value = Date017;
            arrPrm[18] = new SqlParameter("@Date018", SqlDbType.Date);
            arrPrm[18].Value = Date018;
            arrPrm[19] = new SqlParameter("@Date019", SqlDbType.Date);
            arrPrm[19].Value = Date019;
            arrPrm[20] = new SqlParameter("@Date020", SqlDbType.Date);
            arrPrm[20].Value = Date020;
            arrPrm[21] = new SqlParameter("@Date021", SqlDbType.Date);
            arrPrm[21].Value = Date021;
            arrPrm[22] = new SqlParameter("@Date022", SqlDbType.Date);
            arrPrm[22].Value = Date022;
            arrPrm[23] = new SqlParameter("@Date023", SqlDbType.Date);
            arrPrm[23].Value = Date023;
            arrPrm[24] = new SqlParameter("@Date024", SqlDbType.Date);
            arrPrm[24].Value = Date024;
            arrPrm[25] = new SqlParameter("@Date025", SqlDbType.Date);
            arrPrm[25].Value = Date025;
            arrPrm[26] = new SqlParameter("@Date026", SqlDbType.Date);
            arrPrm[26].Value = Date026;
            arrPrm[27] = new SqlParameter("@Date027", SqlDbType.Date);
            arrPrm[27].Value = Date027;
            arrPrm[28] = new SqlParameter("@Date028", SqlDbType.Date);
            arrPrm[28].Value = Date028;
            arrPrm[29] = new SqlParameter("@Date029", SqlDbType.Date);
            arrPrm[29].Value = Date029;
            arrPrm[30] = new SqlParameter("@Date030", SqlDbType.Date);
            arrPrm[30].Value = Date030;
            arrPrm[31] = new SqlParameter("@Date031", SqlDbType.Date);
            arrPrm[31].Value = Date031;
            // The four flags sit between Date031 and Date032 in both the signature and the array.
            // Inserting a date before them shifts every later index.
            arrPrm[32] = new SqlParameter("@chkSel1", SqlDbType.Bit);
            arrPrm[32].Value = chkSel1;
            arrPrm[33] = new SqlParameter("@chkSel2", SqlDbType.Bit);
            arrPrm[33].Value = chkSel2;
            arrPrm[34] = new SqlParameter("@chkSel3", SqlDbType.Bit);
            arrPrm[34].Value = chkSel3;
            arrPrm[35] = new SqlParameter("@chkSel4", SqlDbType.Bit);
            arrPrm[35].Value = chkSel4;
            // The second block of dates resumes at index 36, right after chkSel4.
            arrPrm[36] = new SqlParameter("@Date032", SqlDbType.Date);
            arrPrm[36].Value = Date032;
            arrPrm[37] = new SqlParameter("@Date033", SqlDbType.Date);
            arrPrm[37].Value = Date033;
            arrPrm[38] = new SqlParameter("@Date034", SqlDbType.Date);
            arrPrm[38].Value = Date034;
            arrPrm[39] = new SqlParameter("@Date035", SqlDbType.Date);
            arrPrm[39].Value = Date035;
            arrPrm[40] = new SqlParameter("@Date036", SqlDbType.Date);
            arrPrm[40].Value = Date036;
            arrPrm[41] = new SqlParameter("@Date037", SqlDbType.Date);
            arrPrm[41].Value = Date037;
            arrPrm[42] = new SqlParameter("@Date038", SqlDbType.Date);
            arrPrm[42].Value = Date038;
            arrPrm[43] = new SqlParameter("@Date039", SqlDbType.Date);
            arrPrm[43].Value = Date039;
            // One call updates all forty-four values together, with no partial update path.
            objDLayer.ExecuteCommand("update_tax_period", arrPrm);
            objDLayer.close();
        }


        /// <summary>
        /// Sends nine values to Update_tax_option_in_tax_list. TaxID and TaxburdenID become NULL
        /// when empty, Persent is text converted to Money at execution, and six booleans go as
        /// bits.
        /// </summary>
        public void Update_tax_option_in_tax_list(string TaxID, string Persent, bool chk, bool chk1, bool chk2, bool chk3, bool chk4, string TaxburdenID, bool chk5)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[9];
            arrPrm[0] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // An empty TaxID becomes NULL here, unlike the report methods, which pass TaxID
            // through unchecked.
            if (TaxID != string.Empty)
                arrPrm[0].Value = TaxID;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[1].Value = Persent;
            // chk and chk1 to chk4 pass straight through as bits at indexes 2 to 6.
            arrPrm[2] = new SqlParameter("@chk", SqlDbType.Bit);
            arrPrm[2].Value = chk;
            arrPrm[3] = new SqlParameter("@chk1", SqlDbType.Bit);
            arrPrm[3].Value = chk1;
            arrPrm[4] = new SqlParameter("@chk2", SqlDbType.Bit);
            arrPrm[4].Value = chk2;
            arrPrm[5] = new SqlParameter("@chk3", SqlDbType.Bit);
            arrPrm[5].Value = chk3;
            arrPrm[6] = new SqlParameter("@chk4", SqlDbType.Bit);
            arrPrm[6].Value = chk4;
            arrPrm[7] = new SqlParameter("@TaxburdenID", SqlDbType.NVarChar, 50);
            // An empty TaxburdenID becomes NULL.
            if (TaxburdenID != string.Empty)
                arrPrm[7].Value = TaxburdenID;
            else
                arrPrm[7].Value = DBNull.Value;
            // chk5 is last at index 8, after TaxburdenID rather than after chk4.
            arrPrm[8] = new SqlParameter("@chk5", SqlDbType.Bit);
            arrPrm[8].Value = chk5; 

            objDLayer.ExecuteCommand("Update_tax_option_in_tax_list", arrPrm);
            objDLayer.close();
        }

        public void update_item_orgin(string ID, string Origin)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[2];
            arrPrm[0] = new SqlParameter("@ID", SqlDbType.Int);
            arrPrm[0].Value = ID;
            // Origin is sent as given, with no empty-to-NULL mapping.
            arrPrm[1] = new SqlParameter("@Origin", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = Origin;
            objDLayer.ExecuteCommand("update_item_orgin", arrPrm);
            objDLayer.close();
        }

        /// <summary>
        /// TaxName and AccID pass as given. Only Tax maps empty text to NULL. Example: TaxName
        /// "VAT", AccID "101", Tax "" sends "VAT", "101", NULL.
        /// </summary>
        public void Add_tax_Out_gen(string TaxName, string AccID, string Tax)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@TaxName", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = TaxName;
            arrPrm[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = AccID;
            arrPrm[2] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            if (Tax != string.Empty)
                arrPrm[2].Value = Tax;
            else
                arrPrm[2].Value = DBNull.Value;

            objDLayer.ExecuteCommand("Add_tax_Out_gen", arrPrm);
            objDLayer.close();
        }
        /// <summary>
        /// Same three parameters and empty-Tax rule as Add_tax_Out_gen, sent to Add_tax_in_gen.
        /// </summary>
        public void Add_tax_in_gen(string TaxName, string AccID, string Tax)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@TaxName", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = TaxName;
            arrPrm[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = AccID;
            arrPrm[2] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            if (Tax != string.Empty)
                arrPrm[2].Value = Tax;
            else
                arrPrm[2].Value = DBNull.Value;
            objDLayer.ExecuteCommand("Add_tax_in_gen", arrPrm);
            objDLayer.close();
        }
        public void delete_tax_gen_update(bool Tax_in)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Tax_in", SqlDbType.Bit);
            arrPrm[0].Value = Tax_in;
            objDLayer.ExecuteCommand("delete_tax_gen_update", arrPrm);
            objDLayer.close();
        }
        public DataTable get_tax_gen(bool Tax_in)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[1];
            arrPrm[0] = new SqlParameter("@Tax_in", SqlDbType.Bit);
            arrPrm[0].Value = Tax_in;
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_tax_gen", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// TaxID is text bound to an Int parameter, so the same execution-time conversion as
        /// update_item_orgin applies. ZeroTaxType goes as a bit.
        /// </summary>
        public void updat_tax_type(string TaxID, string TaxType, bool ZeroTaxType)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@TaxID", SqlDbType.Int);
            arrPrm[0].Value = TaxID;
            arrPrm[1] = new SqlParameter("@TaxType", SqlDbType.NVarChar,50);
            arrPrm[1].Value = TaxType;
            arrPrm[2] = new SqlParameter("@ZeroTaxType", SqlDbType.Bit);
            arrPrm[2].Value = ZeroTaxType;
            objDLayer.ExecuteCommand("updat_tax_type", arrPrm);
            objDLayer.close();
        }
        /// <summary>
        /// Name is sized 100 and TaxNo 50. ID is text converted to Int at execution.
        /// </summary>
        public void update_tax_list_no(string Name, string TaxNo, string ID)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 100);
            arrPrm[0].Value = Name;
            arrPrm[1] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = TaxNo;
            arrPrm[2] = new SqlParameter("@ID", SqlDbType.Int);
            arrPrm[2].Value = ID;
            objDLayer.ExecuteCommand("update_tax_list_no", arrPrm);
            objDLayer.close();
        }
        /// <summary>
        /// Sends twelve parameters to Update_tax. Only AccID maps empty text to NULL, and every
        /// other value passes as given.
        /// </summary>
        public void Update_tax(string TaxName, string AccID, string PercentValue, string FixValue, string TaxType, string PorFix, string Active, string Row, string Vocher, string BookNo, bool Total, bool SubTotal)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[12];
            arrPrm[0] = new SqlParameter("@TaxName", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = TaxName;
            arrPrm[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[1].Value = AccID;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("PercentValue", SqlDbType.NVarChar, 50);
            arrPrm[2].Value = PercentValue;
            // FixValue and PercentValue are declared as text, not as numbers, so their formatting
            // reaches the procedure unchanged.
            arrPrm[3] = new SqlParameter("@FixValue", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = FixValue;
            arrPrm[4] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            arrPrm[4].Value = TaxType;
            arrPrm[5] = new SqlParameter("@PorFix", SqlDbType.NVarChar, 50);
            arrPrm[5].Value = PorFix;
            // Active is a string bound to a Bit parameter. It is converted when the command runs,
            // so it must be text readable as a boolean, such as True or False.
            arrPrm[6] = new SqlParameter("@Active", SqlDbType.Bit);
            arrPrm[6].Value = Active;
            arrPrm[7] = new SqlParameter("@Row", SqlDbType.NVarChar, 50);
            arrPrm[7].Value = Row;
            arrPrm[8] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            arrPrm[8].Value = Vocher;
            arrPrm[9] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            arrPrm[9].Value = BookNo;
            // Total and SubTotal are real booleans and go as bits at indexes 10 and 11.
            arrPrm[10] = new SqlParameter("@Total", SqlDbType.Bit);
            arrPrm[10].Value = Total;
            arrPrm[11] = new SqlParameter("@SubTotal", SqlDbType.Bit);
            arrPrm[11].Value = SubTotal;
            objDLayer.ExecuteCommand("Update_tax", arrPrm);
            objDLayer.close();
        }
        public DataTable TaxReturnDateTitle(bool rdb1,bool rdb2,bool rdb3,bool rdb4,bool rdb6)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[5];
            arrPrm[0] = new SqlParameter("@rdb1", SqlDbType.Bit);
            arrPrm[0].Value = rdb1;
            arrPrm[1] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[1].Value = rdb2;
            arrPrm[2] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[2].Value = rdb3;
            arrPrm[3] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[3].Value = rdb4;
            arrPrm[4] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[4].Value = rdb6;
            DataTable dt = new DataTable();
            // The flags are passed in argument order to slots 0 to 4.
            dt = objDLayer.SelectData("TaxReturnDateTitle", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// DayBefor and DayAfter are strings bound to Int parameters and converted at execution.
        /// "3" works, while empty or non-numeric text fails inside ExecuteCommand.
        /// </summary>
        public void set_tax_alarm_setting(string DayBefor, string DayAfter, bool AlarmActive)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[3];
            arrPrm[0] = new SqlParameter("@DayBefor", SqlDbType.Int);
            arrPrm[0].Value = DayBefor;
            arrPrm[1] = new SqlParameter("@DayAfter", SqlDbType.Int);
            arrPrm[1].Value = DayAfter;
            arrPrm[2] = new SqlParameter("@AlarmActive", SqlDbType.Bit);
            arrPrm[2].Value = AlarmActive;
            objDLayer.ExecuteCommand("set_tax_alarm_setting", arrPrm);
            objDLayer.close();
        }
        /// <summary>
        /// Sends four values to Tax_alarm_presnt. tax1Period, tax1PeriodNumber and TaxReturnValue
        /// go as text.
        /// </summary>
        public void Tax_alarm_presnt(string tax1Period, string tax1PeriodNumber, string DateRet, string TaxReturnValue)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            SqlParameter[] arrPrm = new SqlParameter[4];
            arrPrm[0] = new SqlParameter("@tax1Period", SqlDbType.NVarChar, 50);
            arrPrm[0].Value = tax1Period;
            arrPrm[1] = new SqlParameter("@tax1PeriodNumber", SqlDbType.NVarChar, 50);
            arrPrm[1].Value = tax1PeriodNumber;
            arrPrm[2] = new SqlParameter("@DateRet", SqlDbType.Date);
            // An empty DateRet becomes NULL. Any other text is converted to a date when the
            // command runs, so it must parse as a date there.
            if (DateRet != string.Empty)
                arrPrm[2].Value = DateRet;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxReturnValue", SqlDbType.NVarChar, 50);
            arrPrm[3].Value = TaxReturnValue;
            objDLayer.ExecuteCommand("Tax_alarm_presnt", arrPrm);
            objDLayer.close();
        }
        /// <summary>
        /// The one read in this class that calls open before SelectData.
        /// </summary>
        public DataTable get_TaxNoID_to_import()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            DataTable dt = new DataTable();
            dt = objDLayer.SelectData("get_TaxNoID_to_import", null);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Builds the TaxIn_Report call like TaxIn_Pros, but the six flags come from the rdb1 to
        /// rdb6 arguments. The date range and single date are still gated by frmTaxIn checkboxes,
        /// so this method also depends on that screen's state.
        /// </summary>
        public DataTable TaxIn_Alarm(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk, bool rdb1, bool rdb2, bool rdb3, bool rdb4, bool rdb5, bool rdb6)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Dates depend on chkSp on frmTaxIn even though every flag is an argument.
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxIn.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // @rdb1 takes the rdb1 argument directly, with no screen or options query involved.
            arrPrm[9].Value = rdb1;
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = rdb2;
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = rdb3;
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = rdb4;
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            // @rdb5 takes the rdb5 argument here, not chkWithOut. Separately, WithOutChk still
            // gates the book filters.
            arrPrm[13].Value = rdb5;
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            // @rdb6 takes the rdb6 argument.
            arrPrm[17].Value = rdb6;
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            // The book filters keep the WithOutChk gate.
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Runs TaxIn_Report, the procedure shared with TaxIn_Report and TaxIn_Pros.
            dt = objDLayer.SelectData("TaxIn_Report", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Counterpart of TaxIn_Alarm that runs TaxOut_Report. Its dates are gated by
        /// frmTaxOutReport checkboxes, and its flags come from the arguments.
        /// </summary>
        public DataTable TaxOut_Alarm(DateTime date1, DateTime date2, string month, string TaxType, DateTime Date, string TaxID, string Persent, string Loc, string AccID, string prj, string book, string voucher, string Preturnbook, string Salesbook, string Sreturnbook, string StockAdjBook, string ServiceBook, string SupDelyBook, string Entbook, string Cashbook, string chicInbook, string chicOutbook, string DebitNotbook, string CreditNotbook, string PrjPaymentBook, bool WithOutChk, bool rdb1, bool rdb2, bool rdb3, bool rdb4, bool rdb5, bool rdb6)
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            SqlParameter[] arrPrm = new SqlParameter[31];
            arrPrm[0] = new SqlParameter("@date1", SqlDbType.DateTime);
            // chkSp on frmTaxOutReport gates the range.
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[0].Value = date1;
            else
                arrPrm[0].Value = DBNull.Value;
            arrPrm[1] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkSp.Checked == true)
                arrPrm[1].Value = date2;
            else
                arrPrm[1].Value = DBNull.Value;
            arrPrm[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                arrPrm[2].Value = month;
            else
                arrPrm[2].Value = DBNull.Value;
            arrPrm[3] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            if (TaxType != string.Empty)
                arrPrm[3].Value = TaxType;
            else
                arrPrm[3].Value = DBNull.Value;
            arrPrm[4] = new SqlParameter("@Date", SqlDbType.DateTime);
            if (ALTENIX.PL.Account.AccStatment.frmTaxOutReport.get_Tax.chkDate.Checked == true)
                arrPrm[4].Value = Date;
            else
                arrPrm[4].Value = DBNull.Value;
            arrPrm[5] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            if (Loc != string.Empty)
                arrPrm[5].Value = Loc;
            else
                arrPrm[5].Value = DBNull.Value;
            arrPrm[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            arrPrm[6].Value = TaxID;
            arrPrm[7] = new SqlParameter("@Persent", SqlDbType.Money);
            arrPrm[7].Value = Persent;
            arrPrm[8] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                arrPrm[8].Value = AccID;
            else
                arrPrm[8].Value = DBNull.Value;
            arrPrm[9] = new SqlParameter("@rdb1", SqlDbType.Bit);
            // Flags are copied from the rdb1 to rdb6 arguments in the same slot order as the other
            // report methods.
            arrPrm[9].Value = rdb1;
            arrPrm[10] = new SqlParameter("@rdb2", SqlDbType.Bit);
            arrPrm[10].Value = rdb2;
            arrPrm[11] = new SqlParameter("@rdb3", SqlDbType.Bit);
            arrPrm[11].Value = rdb3;
            arrPrm[12] = new SqlParameter("@rdb4", SqlDbType.Bit);
            arrPrm[12].Value = rdb4;
            arrPrm[13] = new SqlParameter("@rdb5", SqlDbType.Bit);
            arrPrm[13].Value = rdb5;
            arrPrm[14] = new SqlParameter("@prj", SqlDbType.NVarChar, 50);
            if (prj != string.Empty)
                arrPrm[14].Value = prj;
            else
                arrPrm[14].Value = DBNull.Value;
            arrPrm[15] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            if (book != string.Empty)
                arrPrm[15].Value = book;
            else
                arrPrm[15].Value = DBNull.Value;
            arrPrm[16] = new SqlParameter("@voucher", SqlDbType.NVarChar, 100);
            if (voucher != string.Empty)
                arrPrm[16].Value = voucher;
            else
                arrPrm[16].Value = DBNull.Value;
            arrPrm[17] = new SqlParameter("@rdb6", SqlDbType.Bit);
            arrPrm[17].Value = rdb6;
            arrPrm[18] = new SqlParameter("@Preturnbook", SqlDbType.NVarChar, 50);
            // The book filters need WithOutChk true.
            if (Preturnbook != string.Empty && WithOutChk == true)
                arrPrm[18].Value = Preturnbook;
            else
                arrPrm[18].Value = DBNull.Value;
            arrPrm[19] = new SqlParameter("@Salesbook", SqlDbType.NVarChar, 50);
            if (Salesbook != string.Empty && WithOutChk == true)
                arrPrm[19].Value = Salesbook;
            else
                arrPrm[19].Value = DBNull.Value;
            arrPrm[20] = new SqlParameter("@Sreturnbook", SqlDbType.NVarChar, 50);
            if (Sreturnbook != string.Empty && WithOutChk == true)
                arrPrm[20].Value = Sreturnbook;
            else
                arrPrm[20].Value = DBNull.Value;
            arrPrm[21] = new SqlParameter("@StockAdjBook", SqlDbType.NVarChar, 50);
            if (StockAdjBook != string.Empty && WithOutChk == true)
                arrPrm[21].Value = StockAdjBook;
            else
                arrPrm[21].Value = DBNull.Value;
            arrPrm[22] = new SqlParameter("@ServiceBook", SqlDbType.NVarChar, 50);
            if (ServiceBook != string.Empty && WithOutChk == true)
                arrPrm[22].Value = ServiceBook;
            else
                arrPrm[22].Value = DBNull.Value;
            arrPrm[23] = new SqlParameter("@SupDelyBook", SqlDbType.NVarChar, 50);
            if (SupDelyBook != string.Empty && WithOutChk == true)
                arrPrm[23].Value = SupDelyBook;
            else
                arrPrm[23].Value = DBNull.Value;
            arrPrm[24] = new SqlParameter("@Entbook", SqlDbType.NVarChar, 50);
            if (Entbook != string.Empty && WithOutChk == true)
                arrPrm[24].Value = Entbook;
            else
                arrPrm[24].Value = DBNull.Value;
            arrPrm[25] = new SqlParameter("@Cashbook", SqlDbType.NVarChar, 50);
            if (Cashbook != string.Empty && WithOutChk == true)
                arrPrm[25].Value = Cashbook;
            else
                arrPrm[25].Value = DBNull.Value;
            arrPrm[26] = new SqlParameter("@chicInbook", SqlDbType.NVarChar, 50);
            if (chicInbook != string.Empty && WithOutChk == true)
                arrPrm[26].Value = chicInbook;
            else
                arrPrm[26].Value = DBNull.Value;
            arrPrm[27] = new SqlParameter("@chicOutbook", SqlDbType.NVarChar, 50);
            if (chicOutbook != string.Empty && WithOutChk == true)
                arrPrm[27].Value = chicOutbook;
            else
                arrPrm[27].Value = DBNull.Value;
            arrPrm[28] = new SqlParameter("@DebitNotbook", SqlDbType.NVarChar, 50);
            if (DebitNotbook != string.Empty && WithOutChk == true)
                arrPrm[28].Value = DebitNotbook;
            else
                arrPrm[28].Value = DBNull.Value;
            arrPrm[29] = new SqlParameter("@CreditNotbook", SqlDbType.NVarChar, 50);
            if (CreditNotbook != string.Empty && WithOutChk == true)
                arrPrm[29].Value = CreditNotbook;
            else
                arrPrm[29].Value = DBNull.Value;
            arrPrm[30] = new SqlParameter("@PrjPaymentBook", SqlDbType.NVarChar, 50);
            if (PrjPaymentBook != string.Empty && WithOutChk == true)
                arrPrm[30].Value = PrjPaymentBook;
            else
                arrPrm[30].Value = DBNull.Value;
            DataTable dt = new DataTable();
            // Runs TaxOut_Report with argument-supplied flags.
            dt = objDLayer.SelectData("TaxOut_Report", arrPrm);
            objDLayer.close();
            return dt;
        }
        /// <summary>
        /// Runs a parameterless write. null is passed in place of an array, as in the parameterless
        /// reads.
        /// </summary>
        public void DeleteTaxTransFromPrevYear()
        {
            DataAccessLayer objDLayer = new DataAccessLayer();
            objDLayer.open();
            objDLayer.ExecuteCommand("DeleteTaxTransFromPrevYear", null);
            objDLayer.close();
        }

    }
}
