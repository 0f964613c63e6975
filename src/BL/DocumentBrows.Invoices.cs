/*
 * Five query methods each gather filter values from their arguments and from check boxes on a form
 * instance held in a static member, pack them into a SqlParameter array, and pass that array with
 * a command name to DAL.DataAccessLayer.SelectData, returning the DataTable it produces. Every
 * method follows the same steps: create a data-access object, fill the parameters in fixed index
 * order, make one SelectData call, close the object and return the table. Text filters share one
 * rule: an empty string becomes DBNull, and any other string, including null, is passed unchanged.
 * The date range, the @Post/@UnPost bits and the @Check markers are not taken from arguments; they
 * are read from the form's controls at call time. The sales pair reads
 * frmAllSalesInvo.get_all_sales, the purchase pair reads frmAllPruchInvo.get_all_pruch, and
 * all_pay_not_gen1 reads frmAllPayNot.get_all_pay, so that static member must refer to a live form
 * before the matching method runs.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.BL      //DocumentBrows
{
    partial class DocumentBrows
    {
        /// <summary>
        /// Sends 14 parameters to the command named all_pay_not_gen1. Only the text filters, Amount
        /// and chkFreez come from the arguments; the dates, the post flags and the row check come
        /// from controls on frmAllPayNot.get_all_pay.
        /// </summary>
        public DataTable all_pay_not_gen1(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
                                        string no1, string no2, string Accid, string Doc, string Amount, bool chkFreez)
        {
            // A new data-access object is created for each call and closed once the query has
            // returned, so nothing is shared between calls of these methods.
            DAL.DataAccessLayer oDAL = new DAL.DataAccessLayer();
            // The array length must equal the last index filled below plus one, here slots 0 to
            // 13. Adding a parameter means growing this size, and a slot that is never assigned
            // stays null in the array.
            SqlParameter[] prams = new SqlParameter[14];
            // Each text filter is declared NVarChar(50). The empty-string test turns a blank
            // filter into NULL: BookNo "" sends NULL, while "12" sends '12'. A null BookNo does
            // not equal string.Empty, so it is assigned as null rather than DBNull.
            prams[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prams[0].Value = BookNo;
            else
                prams[0].Value = DBNull.Value;
            // The lower date bound depends only on chkDate, not on the caller. When the box is
            // unchecked, the date1 argument is ignored and NULL is sent in its place.
            prams[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllPayNot.get_all_pay.chkDate.Checked)
                prams[1].Value = date1;
            else
                prams[1].Value = DBNull.Value;
            // The same chkDate box controls the upper bound, so @date1 and @date2 are either both
            // set from the arguments or both NULL.
            prams[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllPayNot.get_all_pay.chkDate.Checked)
                prams[2].Value = date2;
            else
                prams[2].Value = DBNull.Value;
            // deteles, month, no1 and no2 all use the same blank-to-NULL rule. no1 and no2 are
            // typed as NVarChar here, so a number such as 5 reaches the query as the text '5'.
            prams[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                prams[3].Value = deteles;
            else
                prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prams[4].Value = month;
            else
                prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                prams[5].Value = no1;
            else
                prams[5].Value = DBNull.Value;
            prams[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                prams[6].Value = no2;
            else
                prams[6].Value = DBNull.Value;
            prams[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                prams[7].Value = Accid;
            else
                prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                prams[8].Value = Doc;
            else
                prams[8].Value = DBNull.Value;
            // @Post and @UnPost are plain bits copied from two separate check boxes, with no NULL
            // case. Both can be true, or both false, at the same time, because nothing here ties
            // them together.
            prams[9] = new SqlParameter("@Post", SqlDbType.Bit);
            prams[9].Value = ALTENIX.PL.AllDocument.frmAllPayNot.get_all_pay.ChkPost.Checked;
            prams[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            prams[10].Value = ALTENIX.PL.AllDocument.frmAllPayNot.get_all_pay.ChkUnPost.Checked;
            // Amount is sent as NVarChar text rather than a numeric type. A blank Amount becomes
            // NULL, and "150.5" is sent as the string '150.5'.
            prams[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                prams[11].Value = Amount;
            else
                prams[11].Value = DBNull.Value;
            // @Check receives the literal string "True" when chkRows is ticked and NULL otherwise;
            // it is never sent as "False".
            prams[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.AllDocument.frmAllPayNot.get_all_pay.chkRows.Checked)
                prams[12].Value = "True";
            else
                prams[12].Value = DBNull.Value;
            // Unlike @Post and @UnPost, chkFreez comes from the caller and is not read from the
            // form.
            prams[13] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            prams[13].Value = chkFreez;
            System.Data.DataTable ds = new DataTable();
            // The table returned is whatever SelectData produces for this command name and
            // parameter array; the empty DataTable created on the line above is replaced by that
            // result.
            ds = oDAL.SelectData("all_pay_not_gen1", prams);
            // close runs after the result table is in hand, so this order of SelectData, then
            // close, then return must be kept.
            oDAL.close();
            return ds;
        }
        /// <summary>
        /// The widest query, sending 30 parameters to all_sales_invo_selected. Beyond the shared
        /// filters it adds an invoice type, a product, a second row check from chkRows1, five
        /// Tab1Name text filters, five Tab?Sel flags, the language setting, a sort code, chkFreez
        /// and a salesman account. Every value bound to the form is read from
        /// frmAllSalesInvo.get_all_sales.
        /// </summary>
        public DataTable all_sales_invo_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
                                        string no1, string no2, string Accid, string Doc, string Amount, string InvoType,
                                        string PrdID, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5,
                                        bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, int SortingBy, bool chkFreez,
                                        string SalesmanAccId)
        {
            DAL.DataAccessLayer oDAL = new DAL.DataAccessLayer();
            // Slots 0 to 29. Compared with all_sales_invo_selected1, this list has @SortingBy at
            // 27, which moves @chkFreez to 28 and @SalesmanAccId to 29.
            SqlParameter[] prams = new SqlParameter[30];
            prams[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prams[0].Value = BookNo;
            else
                prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Both date bounds follow get_all_sales.chkDate. If it is unchecked, NULL replaces
            // whatever date1 and date2 the caller passed.
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkDate.Checked)
                prams[1].Value = date1;
            else
                prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkDate.Checked)
                prams[2].Value = date2;
            else
                prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                prams[3].Value = deteles;
            else
                prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prams[4].Value = month;
            else
                prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                prams[5].Value = no1;
            else
                prams[5].Value = DBNull.Value;
            prams[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                prams[6].Value = no2;
            else
                prams[6].Value = DBNull.Value;
            prams[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                prams[7].Value = Accid;
            else
                prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                prams[8].Value = Doc;
            else
                prams[8].Value = DBNull.Value;
            prams[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The posted and unposted bits are copied directly from the sales form's ChkPost and
            // ChkUnPost boxes.
            prams[9].Value = ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.ChkPost.Checked;
            prams[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            prams[10].Value = ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.ChkUnPost.Checked;
            prams[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                prams[11].Value = Amount;
            else
                prams[11].Value = DBNull.Value;
            prams[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // chkRows drives @Check here, and chkRows1 drives @Check1 below. Each sends either
            // "True" or NULL, independently of the other.
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkRows.Checked)
                prams[12].Value = "True";
            else
                prams[12].Value = DBNull.Value;
            // A blank InvoType becomes NULL; any other text is passed as given.
            prams[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty)
                prams[13].Value = InvoType;
            else
                prams[13].Value = DBNull.Value;
            // The argument is named PrdID, but it fills @Prd, the same parameter name that
            // all_sales_invo_selected1 fills from its Prd argument.
            prams[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                prams[14].Value = PrdID;
            else
                prams[14].Value = DBNull.Value;
            // @Check1 follows the same "True"-or-NULL rule as @Check, using the sales form's
            // chkRows1 box.
            prams[15] = new SqlParameter("@Check1", SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkRows1.Checked)
                prams[15].Value = "True";
            else
                prams[15].Value = DBNull.Value;
            // Each of the five Tab1Name texts is mapped to NULL separately when blank. For
            // example, if only Tab1Name2 is "A", then @Tab1Name1 through @Tab1Name5 are sent as
            // NULL, 'A', NULL, NULL, NULL.
            prams[16] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty)
                prams[16].Value = Tab1Name1;
            else
                prams[16].Value = DBNull.Value;
            prams[17] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                prams[17].Value = Tab1Name2;
            else
                prams[17].Value = DBNull.Value;
            prams[18] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                prams[18].Value = Tab1Name3;
            else
                prams[18].Value = DBNull.Value;
            prams[19] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                prams[19].Value = Tab1Name4;
            else
                prams[19].Value = DBNull.Value;
            prams[20] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                prams[20].Value = Tab1Name5;
            else
                prams[20].Value = DBNull.Value;
            // The five selection flags in slots 21 to 25 are plain bits taken from the arguments,
            // with no NULL case.
            prams[21] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            prams[21].Value = Tab1Sel;
            prams[22] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            prams[22].Value = Tab2Sel;
            prams[23] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            prams[23].Value = Tab3Sel;
            prams[24] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            prams[24].Value = Tab4Sel;
            prams[25] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            prams[25].Value = Tab5Sel;
            // @lang is read from Settings.Default.language on every call, so a change to that
            // setting affects the next query without being passed in.
            prams[26] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            prams[26].Value = ALTENIX.Properties.Settings.Default.language;
            // SortingBy is sent as an int with no range check here, so any value the caller gives
            // reaches the query unchanged.
            prams[27] = new SqlParameter("@SortingBy", SqlDbType.Int);
            prams[27].Value = SortingBy;
            prams[28] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            prams[28].Value = chkFreez;
            // The last slot, 29, uses the blank-to-NULL rule for the salesman account.
            prams[29] = new SqlParameter("@SalesmanAccId", SqlDbType.NVarChar, 50);
            if (SalesmanAccId != string.Empty)
                prams[29].Value = SalesmanAccId;
            else
                prams[29].Value = DBNull.Value;
            System.Data.DataTable ds = new DataTable();
            // The returned DataTable is the result of SelectData for all_sales_invo_selected with
            // all 30 parameters.
            ds = oDAL.SelectData("all_sales_invo_selected", prams);
            oDAL.close();
            return ds;
        }
        /// <summary>
        /// Takes the same filters and reads the same form as all_sales_invo_selected, but has no
        /// SortingBy argument, so it sends 29 parameters to all_sales_invo_selected1. When
        /// switching a caller between the two methods, add or drop the sort code.
        /// </summary>
        public DataTable all_sales_invo_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
                                        string no1, string no2, string Accid, string Doc, string Amount, string InvoType,
                                        string Prd, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5,
                                        bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel, bool chkFreez,
                                        string SalesmanAccId)
        {
            DAL.DataAccessLayer oDAL = new DAL.DataAccessLayer();
            // Slots 0 to 28. Because there is no sort code, @chkFreez sits at 27 and
            // @SalesmanAccId at 28, one lower than in the sorted version.
            SqlParameter[] prams = new SqlParameter[29];
            prams[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prams[0].Value = BookNo;
            else
                prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // As in the sorted version, get_all_sales.chkDate alone decides whether the caller's
            // dates are sent or both bounds become NULL.
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkDate.Checked)
                prams[1].Value = date1;
            else
                prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkDate.Checked)
                prams[2].Value = date2;
            else
                prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                prams[3].Value = deteles;
            else
                prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prams[4].Value = month;
            else
                prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                prams[5].Value = no1;
            else
                prams[5].Value = DBNull.Value;
            prams[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                prams[6].Value = no2;
            else
                prams[6].Value = DBNull.Value;
            prams[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                prams[7].Value = Accid;
            else
                prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                prams[8].Value = Doc;
            else
                prams[8].Value = DBNull.Value;
            prams[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The post flags come from the sales form's ChkPost and ChkUnPost, the same controls
            // the sorted version reads.
            prams[9].Value = ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.ChkPost.Checked;
            prams[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            prams[10].Value = ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.ChkUnPost.Checked;
            prams[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                prams[11].Value = Amount;
            else
                prams[11].Value = DBNull.Value;
            prams[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkRows.Checked)
                prams[12].Value = "True";
            else
                prams[12].Value = DBNull.Value;
            prams[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty)
                prams[13].Value = InvoType;
            else
                prams[13].Value = DBNull.Value;
            // Here the product filter arrives as Prd, but it goes to the same @Prd parameter with
            // the blank-to-NULL rule.
            prams[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (Prd != string.Empty)
                prams[14].Value = Prd;
            else
                prams[14].Value = DBNull.Value;
            // @Check1 comes from chkRows1 on the sales form, giving "True" or NULL.
            prams[15] = new SqlParameter("@Check1", SqlDbType.NVarChar, 50);
            if (ALTENIX.PL.AllDocument.frmAllSalesInvo.get_all_sales.chkRows1.Checked)
                prams[15].Value = "True";
            else
                prams[15].Value = DBNull.Value;
            // The five Tab1Name filters are handled exactly as in the sorted version: each blank
            // one becomes NULL on its own.
            prams[16] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty)
                prams[16].Value = Tab1Name1;
            else
                prams[16].Value = DBNull.Value;
            prams[17] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                prams[17].Value = Tab1Name2;
            else
                prams[17].Value = DBNull.Value;
            prams[18] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                prams[18].Value = Tab1Name3;
            else
                prams[18].Value = DBNull.Value;
            prams[19] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                prams[19].Value = Tab1Name4;
            else
                prams[19].Value = DBNull.Value;
            prams[20] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                prams[20].Value = Tab1Name5;
            else
                prams[20].Value = DBNull.Value;
            prams[21] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            prams[21].Value = Tab1Sel;
            prams[22] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            prams[22].Value = Tab2Sel;
            prams[23] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            prams[23].Value = Tab3Sel;
            prams[24] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            prams[24].Value = Tab4Sel;
            prams[25] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            prams[25].Value = Tab5Sel;
            // The language is taken from the application settings at call time rather than from an
            // argument.
            prams[26] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            prams[26].Value = ALTENIX.Properties.Settings.Default.language;
            prams[27] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            prams[27].Value = chkFreez;
            // The salesman account in the final slot, 28, becomes NULL when blank.
            prams[28] = new SqlParameter("@SalesmanAccId", SqlDbType.NVarChar, 50);
            if (SalesmanAccId != string.Empty)
                prams[28].Value = SalesmanAccId;
            else
                prams[28].Value = DBNull.Value;
            System.Data.DataTable ds = new DataTable();
            // The command name differs from the sorted version only by the trailing 1, and the
            // parameter list differs only by the missing @SortingBy.
            ds = oDAL.SelectData("all_sales_invo_selected1", prams);
            oDAL.close();
            return ds;
        }
        public DataTable all_pruch_invo_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
                                        string no1, string no2, string Accid, string Doc, string Amount, string InvoType,
                                        string Prd, int SortingBy, bool chkFreez)
        {
            DAL.DataAccessLayer oDAL = new DAL.DataAccessLayer();
            // Slots 0 to 16, with @SortingBy at 15 and @chkFreez at 16.
            SqlParameter[] prams = new SqlParameter[17];
            prams[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prams[0].Value = BookNo;
            else
                prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date bounds depend on the purchase form's chkDate. When it is unchecked, both
            // are NULL regardless of the arguments.
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkDate.Checked)
                prams[1].Value = date1;
            else
                prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkDate.Checked)
                prams[2].Value = date2;
            else
                prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                prams[3].Value = deteles;
            else
                prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prams[4].Value = month;
            else
                prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                prams[5].Value = no1;
            else
                prams[5].Value = DBNull.Value;
            prams[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                prams[6].Value = no2;
            else
                prams[6].Value = DBNull.Value;
            prams[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                prams[7].Value = Accid;
            else
                prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                prams[8].Value = Doc;
            else
                prams[8].Value = DBNull.Value;
            prams[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // @Post and @UnPost are copied from the purchase form's check boxes as independent
            // bits.
            prams[9].Value = ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.ChkPost.Checked;
            prams[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            prams[10].Value = ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.ChkUnPost.Checked;
            prams[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                prams[11].Value = Amount;
            else
                prams[11].Value = DBNull.Value;
            prams[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // @Check becomes "True" when the purchase form's chkRows is ticked, and NULL
            // otherwise.
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkRows.Checked)
                prams[12].Value = "True";
            else
                prams[12].Value = DBNull.Value;
            prams[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty)
                prams[13].Value = InvoType;
            else
                prams[13].Value = DBNull.Value;
            // The product filter uses the blank-to-NULL rule, as in the sales queries.
            prams[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (Prd != string.Empty)
                prams[14].Value = Prd;
            else
                prams[14].Value = DBNull.Value;
            // The sort code is passed through as an int with no check here.
            prams[15] = new SqlParameter("@SortingBy", SqlDbType.Int);
            prams[15].Value = SortingBy;
            prams[16] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            prams[16].Value = chkFreez;
            System.Data.DataTable ds = new DataTable();
            // The result is the DataTable that SelectData returns for all_pruch_invo_selected.
            ds = oDAL.SelectData("all_pruch_invo_selected", prams);
            oDAL.close();
            return ds;
        }
        public DataTable all_pruch_invo_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month,
                                        string no1, string no2, string Accid, string Doc, string Amount, string InvoType,
                                        string Prd, bool chkFreez)
        {
            DAL.DataAccessLayer oDAL = new DAL.DataAccessLayer();
            // Slots 0 to 15. Slots 0 to 14 match the sorted purchase version position for
            // position.
            SqlParameter[] prams = new SqlParameter[16];
            prams[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                prams[0].Value = BookNo;
            else
                prams[0].Value = DBNull.Value;
            prams[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The dates are taken only when the purchase form's chkDate is ticked; otherwise both
            // bounds are NULL.
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkDate.Checked)
                prams[1].Value = date1;
            else
                prams[1].Value = DBNull.Value;
            prams[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkDate.Checked)
                prams[2].Value = date2;
            else
                prams[2].Value = DBNull.Value;
            prams[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                prams[3].Value = deteles;
            else
                prams[3].Value = DBNull.Value;
            prams[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                prams[4].Value = month;
            else
                prams[4].Value = DBNull.Value;
            prams[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                prams[5].Value = no1;
            else
                prams[5].Value = DBNull.Value;
            prams[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                prams[6].Value = no2;
            else
                prams[6].Value = DBNull.Value;
            prams[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                prams[7].Value = Accid;
            else
                prams[7].Value = DBNull.Value;
            prams[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                prams[8].Value = Doc;
            else
                prams[8].Value = DBNull.Value;
            prams[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The post flags are copied from the purchase form, with no NULL case.
            prams[9].Value = ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.ChkPost.Checked;
            prams[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            prams[10].Value = ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.ChkUnPost.Checked;
            prams[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                prams[11].Value = Amount;
            else
                prams[11].Value = DBNull.Value;
            prams[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // @Check is "True" or NULL, depending on the purchase form's chkRows.
            if (ALTENIX.PL.AllDocument.frmAllPruchInvo.get_all_pruch.chkRows.Checked)
                prams[12].Value = "True";
            else
                prams[12].Value = DBNull.Value;
            prams[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty)
                prams[13].Value = InvoType;
            else
                prams[13].Value = DBNull.Value;
            prams[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (Prd != string.Empty)
                prams[14].Value = Prd;
            else
                prams[14].Value = DBNull.Value;
            // chkFreez comes from the caller and fills the last slot.
            prams[15] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            prams[15].Value = chkFreez;
            System.Data.DataTable ds = new DataTable();
            // The DataTable returned by SelectData for all_pruch_invo_selected1 is passed back
            // after close runs.
            ds = oDAL.SelectData("all_pruch_invo_selected1", prams);
            oDAL.close();
            return ds;
        }
    }
}
