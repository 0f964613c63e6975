/*
 * Wraps a set of named database procedures for the document browsing screens: each method packs
 * its arguments into a SqlParameter array, hands it with a procedure name to a fresh
 * DataAccessLayer through SelectData or ExecuteCommand, closes it, and returns the resulting
 * DataTable or nothing. In the filter methods, an empty-string argument is sent as DBNull, so a
 * blank search box leaves that criterion unset. Several filters do not come from the arguments at
 * all but from checkboxes on form objects reached through frmAllDely.get_all_dely,
 * frmAllCash.get_c_balance and frmAllPrjPayment.get_all_sales. Those objects must exist and hold
 * the user's current choices before the matching method is called. The methods share no fields, so
 * they can be called in any order.
 */
using System;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
using ALTENIX.PL.AllDocument;

namespace ALTENIX.BL
{
    partial class DocumentBrows
    {
        /// <summary>
        /// Builds the sixteen filters for the all_Qutation_selected1 procedure. Most come from the
        /// string arguments, but the date range and the row check are read from the
        /// frmAllDely.get_all_dely form, so that form's state decides whether date1 and date2 are
        /// used at all.
        /// </summary>
        public DataTable all_Qutation_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj,
            string Sno1, string Sno2,string prd,string SalerID)
        {
            DataAccessLayer dt = new DataAccessLayer();
            // 12 + 4 gives 16 slots, indexes 0 to 15, and every slot is filled below. Adding a
            // filter means enlarging this count, or the new index falls outside the array.
            SqlParameter[] sql = new SqlParameter[12 + 4];
            sql[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // Only an exact empty string becomes DBNull. A null argument is not equal to
            // string.Empty, so it is assigned as null rather than DBNull.
            if (BookNo != string.Empty) sql[0].Value = BookNo; else sql[0].Value = System.DBNull.Value;

            sql[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // date1 and date2 are used only together and only when chkDate is ticked. For example,
            // a caller passing 1 to 31 March with the box clear sends DBNull for both dates, and
            // the passed dates are ignored.
            if (frmAllDely.get_all_dely.chkDate.Checked == true) sql[1].Value = date1; else sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked == true) sql[2].Value = date2; else sql[2].Value = System.DBNull.Value;

            sql[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) sql[3].Value = deteles; else sql[3].Value = System.DBNull.Value;

            sql[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) sql[4].Value = month; else sql[4].Value = System.DBNull.Value;

            sql[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) sql[5].Value = no1; else sql[5].Value = System.DBNull.Value;

            sql[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) sql[6].Value = no2; else sql[6].Value = System.DBNull.Value;

            sql[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty) sql[7].Value = Accid; else sql[7].Value = System.DBNull.Value;


            sql[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) sql[8].Value = Doc; else sql[8].Value = System.DBNull.Value;

            sql[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty) sql[9].Value = Sno1; else sql[9].Value = System.DBNull.Value;

            sql[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty) sql[10].Value = Sno2; else sql[10].Value = System.DBNull.Value;

            sql[11] = new SqlParameter("@Amount", SqlDbType.Money);
            // The parameter is typed Money but given the text argument. The text is converted when
            // the command runs, so Amount must be empty or numeric text such as "150.75".
            if (Amount != string.Empty) sql[11].Value = Amount; else sql[11].Value = System.DBNull.Value;

            sql[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // @Check is either the text "True" or DBNull, never "False". An unticked chkRows
            // therefore means "not set" rather than an explicit false.
            if (frmAllDely.get_all_dely.chkRows.Checked == true) sql[12].Value = "True"; else sql[12].Value = System.DBNull.Value;

            sql[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) sql[13].Value = Prj; else sql[13].Value = System.DBNull.Value;

            sql[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (prd != string.Empty) sql[14].Value = prd; else sql[14].Value = System.DBNull.Value;

            sql[15] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty) sql[15].Value = SalerID; else sql[15].Value = System.DBNull.Value;
            DataTable dtt = new DataTable();
            // The empty DataTable created above is replaced by whatever SelectData returns, so the
            // returned table is the procedure's result.
            dtt = dt.SelectData("all_Qutation_selected1", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Sends both values unchanged to update_selected_cost_list, with no empty-to-DBNull
        /// mapping, so an empty string arrives as empty text. The connection is opened before
        /// ExecuteCommand and closed after, and nothing is returned.
        /// </summary>
        public void update_selected_cost_list(string select, string cost)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] sql = new SqlParameter[2];
            sql[0] = new SqlParameter("@select", SqlDbType.NVarChar, 50);
            sql[0].Value = select;
            sql[1] = new SqlParameter("@cost", SqlDbType.NVarChar, 50);
            sql[1].Value = cost;
            DAL.ExecuteCommand("update_selected_cost_list", sql);
            DAL.close();
        }

        /// <summary>
        /// Gathers twenty filters for the all_cash procedure from the arguments and from
        /// frmAllCash.get_c_balance, including its search panel. The argument order differs from
        /// the slot order: OpMin comes before OpMax in the signature but after it in the array.
        /// </summary>
        public DataTable all_cash(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month, string Prj, DateTime date, string Debit,
            string Credit, string deteles1, string OpMin, string OpMax, string AccBook, int SortingBy)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[20];
            sql[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) sql[0].Value = AccID; else sql[0].Value = System.DBNull.Value;

            sql[1] = new SqlParameter("@date1", SqlDbType.Date);
            // The date1 and date2 range is gated by search.chkSp, while the single @date further
            // down is gated by the separate search.chkDate. Either, both or neither can be active.
            if (frmAllCash.get_c_balance.search.chkSp.Checked == true) sql[1].Value = date1; else sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date2", SqlDbType.Date);
            if (frmAllCash.get_c_balance.search.chkSp.Checked == true) sql[2].Value = date2; else sql[2].Value = System.DBNull.Value;

            sql[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) sql[3].Value = Doc; else sql[3].Value = System.DBNull.Value;

            sql[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) sql[4].Value = deteles; else sql[4].Value = System.DBNull.Value;

            sql[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) sql[5].Value = OtherAccID; else sql[5].Value = System.DBNull.Value;

            sql[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) sql[6].Value = month; else sql[6].Value = System.DBNull.Value;

            sql[7] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // Like the other @Check filters, this is "True" or DBNull and is taken from the form's
            // chkRows, not from an argument.
            if (frmAllCash.get_c_balance.chkRows.Checked == true) sql[7].Value = "True"; else sql[7].Value = System.DBNull.Value;

            sql[8] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) sql[8].Value = Prj; else sql[8].Value = System.DBNull.Value;

            sql[9] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // Unlike most filters, @CostID always carries a value. It is "1" when chkSelectedCost
            // is ticked and "0" otherwise, so it is never DBNull.
            if (frmAllCash.get_c_balance.search.chkSelectedCost.Checked == true) sql[9].Value = "1"; else sql[9].Value = "0";

            sql[10] = new SqlParameter("@date", SqlDbType.Date);
            if (frmAllCash.get_c_balance.search.chkDate.Checked == true) sql[10].Value = date; else sql[10].Value = System.DBNull.Value;

            sql[11] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) sql[11].Value = Debit; else sql[11].Value = System.DBNull.Value;

            sql[12] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) sql[12].Value = Credit; else sql[12].Value = System.DBNull.Value;

            sql[13] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) sql[13].Value = deteles1; else sql[13].Value = System.DBNull.Value;

            sql[14] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);
            // OpMax and OpMin are passed unchanged with no empty check. A blank bound is sent as
            // empty text, and a null argument is sent as null.
            sql[14].Value = OpMax;

            sql[15] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);
            sql[15].Value = OpMin;

            sql[16] = new SqlParameter("@Post", SqlDbType.Bit);
            // Post and UnPost are copied straight from two independent checkboxes, so all four
            // true/false combinations can reach the procedure.
            sql[16].Value = frmAllCash.get_c_balance.ChkPost.Checked;

            sql[17] = new SqlParameter("@UnPost", SqlDbType.Bit);
            sql[17].Value = frmAllCash.get_c_balance.ChkUnPost.Checked;

            sql[18] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) sql[18].Value = AccBook; else sql[18].Value = System.DBNull.Value;

            sql[19] = new SqlParameter("@SortingBy", SqlDbType.Int);
            // SortingBy is sent as given. No range is checked here, so the procedure decides what
            // each number means.
            sql[19].Value = SortingBy;

            // The connection is opened only after all twenty parameters are built, right before
            // SelectData.
            dt.open();
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("all_cash", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Single-value lookup: doc is passed unchanged to search_Prodection_doc, so an empty
        /// string is sent as empty text rather than DBNull.
        /// </summary>
        public DataTable search_Prodection_doc(string doc)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
            sql[0].Value = doc;
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("search_Prodection_doc", sql);
            dt.close();
            return dtt;
        }

        public DataTable search_Salart_entrace(string doc)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sql[0].Value = doc;
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("search_Salart_entrace", sql);
            dt.close();
            return dtt;
        }

        public DataTable search_Borrow_entrace(string doc)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sql[0].Value = doc;
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("search_Borrow_entrace", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Same pattern for search_clm, with the result held in dtl instead of dtt.
        /// </summary>
        public DataTable search_clm(string doc)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sql[0].Value = doc;
            DataTable dtl = new DataTable();
            dtl = dt.SelectData("search_clm", sql);
            dt.close();
            return dtl;
        }

        #region Fillter Options
        /// <summary>
        /// Stores five filter checkbox states for the sales-order browse screen. Each flag becomes
        /// a Bit parameter and goes to updateAllSalesOrderOption through ExecuteCommand, so nothing
        /// is returned.
        /// </summary>
        public void updateAllSalesOrderOption(bool chkselect, bool chkRows, bool chkChecked, bool chkChecked1, bool chkCast)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] sql = new SqlParameter[5];

            sql[0] = new SqlParameter("@chkselect", SqlDbType.Bit);
            sql[0].Value = chkselect;

            sql[1] = new SqlParameter("@chkRows", SqlDbType.Bit);
            sql[1].Value = chkRows;

            sql[2] = new SqlParameter("@chkChecked", SqlDbType.Bit);
            sql[2].Value = chkChecked;

            sql[3] = new SqlParameter("@chkChecked1", SqlDbType.Bit);
            sql[3].Value = chkChecked1;

            sql[4] = new SqlParameter("@chkCast", SqlDbType.Bit);
            sql[4].Value = chkCast;

            DAL.ExecuteCommand("updateAllSalesOrderOption", sql);
            DAL.close();
        }

        /// <summary>
        /// Three-flag version of the option save for purchase orders. It has no chkChecked pair, so
        /// only select, rows and cast states are written.
        /// </summary>
        public void updateAllPurchasOrderOption(bool chkselect, bool chkRows, bool chkCast)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] sql = new SqlParameter[3];

            sql[0] = new SqlParameter("@chkselect", SqlDbType.Bit);
            sql[0].Value = chkselect;

            sql[1] = new SqlParameter("@chkRows", SqlDbType.Bit);
            sql[1].Value = chkRows;

            sql[2] = new SqlParameter("@chkCast", SqlDbType.Bit);
            sql[2].Value = chkCast;

            DAL.ExecuteCommand("updateAllPurchasOrderOption", sql);
            DAL.close();
        }

        /// <summary>
        /// Same three flags as the purchase-order save, sent to updateAllQutationOption for the
        /// quotation screen.
        /// </summary>
        public void updateAllQutationOption(bool chkselect, bool chkRows, bool chkCast)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] sql = new SqlParameter[3];

            sql[0] = new SqlParameter("@chkselect", SqlDbType.Bit);
            sql[0].Value = chkselect;

            sql[1] = new SqlParameter("@chkRows", SqlDbType.Bit);
            sql[1].Value = chkRows;

            sql[2] = new SqlParameter("@chkCast", SqlDbType.Bit);
            sql[2].Value = chkCast;

            DAL.ExecuteCommand("updateAllQutationOption", sql);
            DAL.close();
        }
        #endregion

        /// <summary>
        /// Builds the thirteen filters for AllPrjPayment. The date range, post states and both row
        /// checks come from frmAllPrjPayment.get_all_sales, and the remaining filters come from the
        /// arguments.
        /// </summary>
        public DataTable AllPrjPayment(string BookNo, DateTime date1, DateTime date2, string month, string no1, string no2, string Doc, string Project, int SortingBy)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[13];
            sql[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty) sql[0].Value = BookNo; else sql[0].Value = System.DBNull.Value;

            sql[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            if (frmAllPrjPayment.get_all_sales.chkDate.Checked == true) sql[1].Value = date1; else sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllPrjPayment.get_all_sales.chkDate.Checked == true) sql[2].Value = date2; else sql[2].Value = System.DBNull.Value;

            sql[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) sql[3].Value = month; else sql[3].Value = System.DBNull.Value;

            sql[4] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) sql[4].Value = no1; else sql[4].Value = System.DBNull.Value;

            sql[5] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) sql[5].Value = no2; else sql[5].Value = System.DBNull.Value;

            sql[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) sql[6].Value = Doc; else sql[6].Value = System.DBNull.Value;

            sql[7] = new SqlParameter("@Post", SqlDbType.Bit);
            sql[7].Value = frmAllPrjPayment.get_all_sales.ChkPost.Checked;

            sql[8] = new SqlParameter("@UnPost", SqlDbType.Bit);
            sql[8].Value = frmAllPrjPayment.get_all_sales.ChkUnPost.Checked;

            sql[9] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // Two independent row checks: chkRows feeds @Check and chkRows1 feeds @Check1. Each is
            // "True" or DBNull.
            if (frmAllPrjPayment.get_all_sales.chkRows.Checked == true) sql[9].Value = "True"; else sql[9].Value = System.DBNull.Value;

            sql[10] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty) sql[10].Value = Project; else sql[10].Value = System.DBNull.Value;

            sql[11] = new SqlParameter("@Check1", SqlDbType.NVarChar, 50);
            if (frmAllPrjPayment.get_all_sales.chkRows1.Checked == true) sql[11].Value = "True"; else sql[11].Value = System.DBNull.Value;

            sql[12] = new SqlParameter("@SortingBy", SqlDbType.Int);
            // SortingBy fills the last slot, index 12. It is the only parameter this method has
            // beyond those of AllPrjPayment1.
            sql[12].Value = SortingBy;

            DataTable dtt = new DataTable();
            dtt = dt.SelectData("AllPrjPayment", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Sends the same first twelve parameters as AllPrjPayment, in the same slots and from the
        /// same form, but without SortingBy and to AllPrjPayment1. A change to one filter set
        /// likely needs the same change in the other.
        /// </summary>
        public DataTable AllPrjPayment1(string BookNo, DateTime date1, DateTime date2, string month, string no1, string no2, string Doc, string Project)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[12];
            sql[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty) sql[0].Value = BookNo; else sql[0].Value = System.DBNull.Value;

            sql[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            if (frmAllPrjPayment.get_all_sales.chkDate.Checked == true) sql[1].Value = date1; else sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllPrjPayment.get_all_sales.chkDate.Checked == true) sql[2].Value = date2; else sql[2].Value = System.DBNull.Value;

            sql[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty) sql[3].Value = month; else sql[3].Value = System.DBNull.Value;

            sql[4] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty) sql[4].Value = no1; else sql[4].Value = System.DBNull.Value;

            sql[5] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty) sql[5].Value = no2; else sql[5].Value = System.DBNull.Value;

            sql[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) sql[6].Value = Doc; else sql[6].Value = System.DBNull.Value;

            sql[7] = new SqlParameter("@Post", SqlDbType.Bit);
            sql[7].Value = frmAllPrjPayment.get_all_sales.ChkPost.Checked;

            sql[8] = new SqlParameter("@UnPost", SqlDbType.Bit);
            sql[8].Value = frmAllPrjPayment.get_all_sales.ChkUnPost.Checked;

            sql[9] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (frmAllPrjPayment.get_all_sales.chkRows.Checked == true) sql[9].Value = "True"; else sql[9].Value = System.DBNull.Value;

            sql[10] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty) sql[10].Value = Project; else sql[10].Value = System.DBNull.Value;

            sql[11] = new SqlParameter("@Check1", SqlDbType.NVarChar, 50);
            if (frmAllPrjPayment.get_all_sales.chkRows1.Checked == true) sql[11].Value = "True"; else sql[11].Value = System.DBNull.Value;

            DataTable dtt = new DataTable();
            dtt = dt.SelectData("AllPrjPayment1", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Reads saved options for the project payment screen. Takes no arguments and passes null
        /// in place of a parameter array.
        /// </summary>
        public DataTable getAllPrjPaymentOption()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            DataTable dtt = new DataTable();
            dtt = DAL.SelectData("getAllPrjPaymentOption", null);
            DAL.close();
            return dtt;
        }

        /// <summary>
        /// Looks up rows for a project by sending Prj unchanged to search_projectEstimatedCostNo.
        /// An empty string is not mapped to DBNull here.
        /// </summary>
        public DataTable search_projectEstimatedCostNo(string Prj)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            sql[0].Value = Prj;
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("search_projectEstimatedCostNo", sql);
            dt.close();
            return dtt;

        }

        /// <summary>
        /// Searches invoices by voucher and book. Both are passed unchanged, together with the
        /// application's language setting, to SearchInv.
        /// </summary>
        public DataTable SearchInv(string Voucher, string BookNo)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[3];
            sql[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sql[0].Value = Voucher;

            sql[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            // The language comes from Properties.Settings.Default.language at call time, so the
            // same voucher can return different text after the setting changes.
            sql[1].Value = Properties.Settings.Default.language;


            sql[2] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            sql[2].Value = BookNo;


            dt.open();
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("SearchInv", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Builds the salesperson report filters for getSalerRPT. Unlike the browse filters, date1
        /// and date2 are always sent with no checkbox gating, and only InvoType and AccID turn
        /// empty into DBNull.
        /// </summary>
        public DataTable getSalerRPT(string Salerman, string InvoType, DateTime date1, DateTime date2, bool SortByCast, string AccID)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[7];
            sql[0] = new SqlParameter("@Salerman", SqlDbType.NVarChar, 50);
            // Salerman is not mapped to DBNull, so an empty name is sent as empty text.
            sql[0].Value = Salerman;

            sql[1] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty)
                sql[1].Value = InvoType;
            else
                sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date1", SqlDbType.Date);
            sql[2].Value = date1;
            sql[3] = new SqlParameter("@date2", SqlDbType.Date);
            sql[3].Value = date2;

            sql[4] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sql[4].Value = Properties.Settings.Default.language;

            sql[5] = new SqlParameter("@SortByCast", SqlDbType.Bit);
            // SortByCast is a caller-supplied bool sent as a Bit, not read from a form.
            sql[5].Value = SortByCast;

            sql[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) sql[6].Value = AccID; else sql[6].Value = System.DBNull.Value;

            dt.open();
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("getSalerRPT", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// Takes exactly the same seven parameters as getSalerRPT, built the same way, but runs
        /// getSalerRPT1. Keep the two in step when changing either.
        /// </summary>
        public DataTable getSalerRPT1(string Salerman, string InvoType, DateTime date1, DateTime date2, bool SortByCast, string AccID)
        {
            DataAccessLayer dt = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[7];
            sql[0] = new SqlParameter("@Salerman", SqlDbType.NVarChar, 50);
            sql[0].Value = Salerman;

            sql[1] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);
            if (InvoType != string.Empty) sql[1].Value = InvoType;
            else sql[1].Value = System.DBNull.Value;

            sql[2] = new SqlParameter("@date1", SqlDbType.Date);
            sql[2].Value = date1;

            sql[3] = new SqlParameter("@date2", SqlDbType.Date);
            sql[3].Value = date2;

            sql[4] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sql[4].Value = Properties.Settings.Default.language;

            sql[5] = new SqlParameter("@SortByCast", SqlDbType.Bit);
            sql[5].Value = SortByCast;

            sql[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty) sql[6].Value = AccID; else sql[6].Value = System.DBNull.Value;

            dt.open();
            DataTable dtt = new DataTable();
            dtt = dt.SelectData("getSalerRPT1", sql);
            dt.close();
            return dtt;
        }

        /// <summary>
        /// The C# method name differs from the procedure it runs,
        /// getALTENIXPosInvoiceHeaderSearched, so search for the procedure name when tracing it.
        /// </summary>
        public DataTable SearchMKRPOSInvoice(string Doc)
        {
            // Doc is the only filter and is sent unchanged. The connection is opened just before
            // the query and closed right after.
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sql[0].Value = Doc;

            DAL.open();
            DataTable Tbl1 = new DataTable();
            Tbl1 = DAL.SelectData("getALTENIXPosInvoiceHeaderSearched", sql);
            DAL.close();
            return Tbl1;
        }

        public DataTable search_PrdRequestNo_doc(string doc)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[1];
            sql[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sql[0].Value = doc;
            DataTable Tbl = new DataTable();
            Tbl = DAL.SelectData("search_PrdRequestNo_doc", sql);
            DAL.close();
            return Tbl;
        }

        /// <summary>
        /// Fetches sales invoices for linking, filtered by account and voucher, which are both sent
        /// unchanged, and by two flags.
        /// </summary>
        public DataTable getSalesInvToConnect(string AccID, string VoucherID, bool IsfromRec, bool IsClosed)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] sql = new SqlParameter[4];
            sql[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sql[0].Value = AccID;

            sql[1] = new SqlParameter("@VoucherID", SqlDbType.NVarChar, 50);
            sql[1].Value = VoucherID;

            sql[2] = new SqlParameter("@IsfromRec", SqlDbType.NVarChar, 50);
            // IsfromRec is a bool placed in a text-typed parameter, so the procedure receives its
            // text form. IsClosed below is sent as a Bit.
            sql[2].Value = IsfromRec;

            sql[3] = new SqlParameter("@IsClosed", SqlDbType.Bit);
            sql[3].Value = IsClosed;

            // The connection is opened after all four parameters are set and closed once the table
            // has been read.
            DAL.open();
            DataTable dtt = new DataTable();
            dtt = DAL.SelectData("getSalesInvToConnect", sql);
            DAL.close();
            return dtt;

        }
    }
}
