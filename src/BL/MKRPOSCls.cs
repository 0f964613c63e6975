/*
 * Wraps the stored procedures behind a point-of-sale module: cashier profiles, invoice headers and
 * item lines, account postings, filtered invoice reports and scale-print records. Each method
 * creates its own DataAccessLayer, opens it and builds a fixed SqlParameter array whose names must
 * match the procedure's parameters. It then calls ExecuteCommand for writes or SelectData for
 * reads, closes, and returns any DataTable as is. No state is shared between calls, so methods can
 * be called in any order. Numbers and IDs arrive mostly as strings and are converted to the
 * declared SqlDbType only when the command runs; many money and filter values map an empty string
 * to DBNull.
 */
using System;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, so an instance carries nothing between calls. Every connection is opened and
    /// closed inside the method that uses it, through a new DataAccessLayer each time.
    /// </summary>
    public class MKRPOSCls
    {
        /// <summary>
        /// Inserts one cashier profile in a single procedure call: identity and name, account IDs,
        /// price and tax options, report and printer names, and the permission flags. Nothing is
        /// returned, so a caller that needs the stored row must read it back with one of the read
        /// methods below.
        /// </summary>
        public void AddAltenixPosUser(string ID, string PosUserName, string CashID, string SalesID, string RSalesID, string DescounID, string CashCastID, string CostAccID, string StockAccID, string TaxID, string SelectedCost, bool MarginClol, string PriceOut, string ReportName, string PrinterName, string TaxOrgin, string TaxType, string ItemType, bool PriceIncTax, bool ShowTaxCol, bool PrdPnl, string PriceOutIndex, string TaxPersent, bool chkPOS, bool chkPrd, bool chkSet, bool chkInvoiceSet, bool chkPrdSet, bool chkRsale, bool chkCredt, bool chkDescount, bool chkReprice, bool chkEdit, bool chkMizan,string CostID,bool chkRestOpt)
        {
            // A fresh data-access object per call, so no connection is kept on the instance and
            // nothing leaks from one call into the next.
            DataAccessLayer ClsData = new DataAccessLayer();
            // Opened before the parameters are built. The read methods below open after building
            // them; either order works because SqlParameter objects are not bound to a connection
            // until the command runs.
            ClsData.open();

            // The length must equal the number of slots filled, here indexes 0 to 35. Adding a
            // field means growing the array and giving the new parameter its own index, or a null
            // slot is left behind.
            SqlParameter[] p = new SqlParameter[36];

            // ID is a string sent as Int, so it is converted when the command runs. "7" becomes 7,
            // while an empty or non-numeric string fails at that point rather than here.
            p[0] = new SqlParameter("@ID", SqlDbType.Int);
            p[0].Value = ID;

            // Size 50 is the most that is sent for this NVarChar, so a longer name is cut to 50
            // characters before it reaches the procedure. The other 50-wide text fields below
            // follow the same limit.
            p[1] = new SqlParameter("@PosUserName", SqlDbType.NVarChar, 50);
            p[1].Value = PosUserName;

            p[2] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            p[2].Value = CashID;

            p[3] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[3].Value = SalesID;

            p[4] = new SqlParameter("@RSalesID", SqlDbType.NVarChar, 50);
            p[4].Value = RSalesID;

            p[5] = new SqlParameter("@DescounID", SqlDbType.NVarChar, 50);
            p[5].Value = DescounID;

            p[6] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            p[6].Value = CashCastID;

            p[7] = new SqlParameter("@CostAccID", SqlDbType.NVarChar, 50);
            p[7].Value = CostAccID;

            p[8] = new SqlParameter("@StockAccID", SqlDbType.NVarChar, 50);
            p[8].Value = StockAccID;

            p[9] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            p[9].Value = TaxID;

            p[10] = new SqlParameter("@SelectedCost", SqlDbType.NVarChar, 50);
            p[10].Value = SelectedCost;

            // Plain bools map straight to Bit, so true and false go through with no empty-string
            // handling needed.
            p[11] = new SqlParameter("@MarginClol", SqlDbType.Bit);
            p[11].Value = MarginClol;

            p[12] = new SqlParameter("@PriceOut", SqlDbType.NVarChar, 50);
            p[12].Value = PriceOut;

            p[13] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            p[13].Value = ReportName;

            p[14] = new SqlParameter("@PrinterName", SqlDbType.NVarChar, 50);
            p[14].Value = PrinterName;

            p[15] = new SqlParameter("@TaxOrgin", SqlDbType.NVarChar, 50);
            p[15].Value = TaxOrgin;

            p[16] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            p[16].Value = TaxType;

            p[17] = new SqlParameter("@ItemType", SqlDbType.NVarChar, 50);
            p[17].Value = ItemType;

            p[18] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            p[18].Value = PriceIncTax;

            p[19] = new SqlParameter("@ShowTaxCol", SqlDbType.Bit);
            p[19].Value = ShowTaxCol;

            p[20] = new SqlParameter("@PrdPnl", SqlDbType.Bit);
            p[20].Value = PrdPnl;

            // Like ID, the index arrives as text and is sent as Int, but it has no empty check. An
            // empty string is not turned into NULL and fails conversion when the command executes.
            p[21] = new SqlParameter("@PriceOutIndex", SqlDbType.Int);
            p[21].Value = PriceOutIndex;

            // Money parameter fed from text. A value such as "15" is converted to 15 when the
            // command runs.
            p[22] = new SqlParameter("@TaxPersent", SqlDbType.Money);
            // Only the empty string is mapped to DBNull, so a blank tax box is stored as NULL
            // instead of failing money conversion. A null reference passes this check and is
            // assigned to Value as is.
            if (TaxPersent != string.Empty)
                p[22].Value = TaxPersent;
            else
                p[22].Value = DBNull.Value;

            // Slots 23 to 32 carry the permission check flags in a fixed block. The update method
            // uses the same indexes for this block.
            p[23] = new SqlParameter("@chkPOS", SqlDbType.Bit);
            p[23].Value = chkPOS;

            p[24] = new SqlParameter("@chkPrd", SqlDbType.Bit);
            p[24].Value = chkPrd;

            p[25] = new SqlParameter("@chkSet", SqlDbType.Bit);
            p[25].Value = chkSet;

            p[26] = new SqlParameter("@chkInvoiceSet", SqlDbType.Bit);
            p[26].Value = chkInvoiceSet;

            p[27] = new SqlParameter("@chkPrdSet", SqlDbType.Bit);
            p[27].Value = chkPrdSet;

            p[28] = new SqlParameter("@chkRsale", SqlDbType.Bit);
            p[28].Value = chkRsale;

            p[29] = new SqlParameter("@chkCredt", SqlDbType.Bit);
            p[29].Value = chkCredt;

            p[30] = new SqlParameter("@chkDescount", SqlDbType.Bit);
            p[30].Value = chkDescount;

            p[31] = new SqlParameter("@chkReprice", SqlDbType.Bit);
            p[31].Value = chkReprice;

            p[32] = new SqlParameter("@chkEdit", SqlDbType.Bit);
            p[32].Value = chkEdit;

            p[33] = new SqlParameter("@chkMizan", SqlDbType.Bit);
            p[33].Value = chkMizan;

            // CostID is text here, while SelectedCost at p[10] is a separate parameter; both are
            // sent.
            p[34] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            p[34].Value = CostID;

            p[35] = new SqlParameter("@chkRestOpt", SqlDbType.Bit);
            p[35].Value = chkRestOpt;


            // The procedure name matches the method name. Every parameter above is passed in one
            // call, so the insert either receives all 36 values or none.
            ClsData.ExecuteCommand("AddAltenixPosUser", p);
            // Closed only after ExecuteCommand returns, so the connection spans the whole
            // parameter build and the call.
            ClsData.close();
        }

        /// <summary>
        /// Updates a cashier profile through UpdateAltenixPosUser. It takes the same fields as
        /// AddAltenixPosUser, and PosUserName1 is sent in addition to PosUserName.
        /// </summary>
        public void UpdateAltenixPosUser(string ID, string PosUserName, string CashID, string SalesID, string RSalesID, string DescounID, string CashCastID, string CostAccID, string StockAccID, string TaxID, string SelectedCost, bool MarginClol, string PriceOut, string ReportName, string PrinterName, string TaxOrgin, string TaxType, string ItemType, bool PriceIncTax, bool ShowTaxCol, bool PrdPnl, string PriceOutIndex, string TaxPersent, bool chkPOS, bool chkPrd, bool chkSet, bool chkInvoiceSet, bool chkPrdSet, bool chkRsale, bool chkCredt, bool chkDescount, bool chkReprice, bool chkEdit, string PosUserName1,bool chkMizan,string CostID,bool chkRestOpt)
        {
            // Same per-call data-access object as the insert. The profile row it changes is picked
            // by the procedure from the parameters, not by any state here.
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            // Thirty-seven slots, one more than AddAltenixPosUser. PosUserName1 sits at p[33],
            // which moves chkMizan, CostID and chkRestOpt up one index compared with the insert.
            // Copying blocks between the two methods needs the indexes adjusted.
            SqlParameter[] p = new SqlParameter[37];

            // ID is converted to Int when the command runs, as in the insert. Non-numeric text
            // fails at execution.
            p[0] = new SqlParameter("@ID", SqlDbType.Int);
            p[0].Value = ID;

            p[1] = new SqlParameter("@PosUserName", SqlDbType.NVarChar, 50);
            p[1].Value = PosUserName;

            p[2] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            p[2].Value = CashID;

            p[3] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[3].Value = SalesID;

            p[4] = new SqlParameter("@RSalesID", SqlDbType.NVarChar, 50);
            p[4].Value = RSalesID;

            p[5] = new SqlParameter("@DescounID", SqlDbType.NVarChar, 50);
            p[5].Value = DescounID;

            p[6] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            p[6].Value = CashCastID;

            p[7] = new SqlParameter("@CostAccID", SqlDbType.NVarChar, 50);
            p[7].Value = CostAccID;

            p[8] = new SqlParameter("@StockAccID", SqlDbType.NVarChar, 50);
            p[8].Value = StockAccID;

            p[9] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            p[9].Value = TaxID;

            p[10] = new SqlParameter("@SelectedCost", SqlDbType.NVarChar, 50);
            p[10].Value = SelectedCost;

            p[11] = new SqlParameter("@MarginClol", SqlDbType.Bit);
            p[11].Value = MarginClol;

            p[12] = new SqlParameter("@PriceOut", SqlDbType.NVarChar, 50);
            p[12].Value = PriceOut;

            p[13] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            p[13].Value = ReportName;

            p[14] = new SqlParameter("@PrinterName", SqlDbType.NVarChar, 50);
            p[14].Value = PrinterName;

            p[15] = new SqlParameter("@TaxOrgin", SqlDbType.NVarChar, 50);
            p[15].Value = TaxOrgin;

            p[16] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            p[16].Value = TaxType;

            p[17] = new SqlParameter("@ItemType", SqlDbType.NVarChar, 50);
            p[17].Value = ItemType;

            p[18] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            p[18].Value = PriceIncTax;

            p[19] = new SqlParameter("@ShowTaxCol", SqlDbType.Bit);
            p[19].Value = ShowTaxCol;

            p[20] = new SqlParameter("@PrdPnl", SqlDbType.Bit);
            p[20].Value = PrdPnl;

            p[21] = new SqlParameter("@PriceOutIndex", SqlDbType.Int);
            p[21].Value = PriceOutIndex;

            p[22] = new SqlParameter("@TaxPersent", SqlDbType.Money);
            // Same empty-to-NULL rule as the insert, so clearing the tax box on edit stores NULL.
            if (TaxPersent != string.Empty)
                p[22].Value = TaxPersent;
            else
                p[22].Value = DBNull.Value;

            p[23] = new SqlParameter("@chkPOS", SqlDbType.Bit);
            p[23].Value = chkPOS;

            p[24] = new SqlParameter("@chkPrd", SqlDbType.Bit);
            p[24].Value = chkPrd;

            p[25] = new SqlParameter("@chkSet", SqlDbType.Bit);
            p[25].Value = chkSet;

            p[26] = new SqlParameter("@chkInvoiceSet", SqlDbType.Bit);
            p[26].Value = chkInvoiceSet;

            p[27] = new SqlParameter("@chkPrdSet", SqlDbType.Bit);
            p[27].Value = chkPrdSet;

            p[28] = new SqlParameter("@chkRsale", SqlDbType.Bit);
            p[28].Value = chkRsale;

            p[29] = new SqlParameter("@chkCredt", SqlDbType.Bit);
            p[29].Value = chkCredt;

            p[30] = new SqlParameter("@chkDescount", SqlDbType.Bit);
            p[30].Value = chkDescount;

            p[31] = new SqlParameter("@chkReprice", SqlDbType.Bit);
            p[31].Value = chkReprice;

            p[32] = new SqlParameter("@chkEdit", SqlDbType.Bit);
            p[32].Value = chkEdit;


            p[33] = new SqlParameter("@PosUserName1", SqlDbType.NVarChar, 50);
            p[33].Value = PosUserName1;

            p[34] = new SqlParameter("@chkMizan", SqlDbType.Bit);
            p[34].Value = chkMizan;

            p[35] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            p[35].Value = CostID;

            p[36] = new SqlParameter("@chkRestOpt", SqlDbType.Bit);
            p[36].Value = chkRestOpt;

            // A single call sends all 37 values. There is no partial update from this side, so
            // every field must be filled from the current form values even if unchanged.
            ClsData.ExecuteCommand("UpdateAltenixPosUser", p);
            ClsData.close();
        }

        /// <summary>
        /// Runs a parameterless read, shown by the null parameter array, and returns whatever table
        /// the procedure yields. The caller reads the value it needs from that table.
        /// </summary>
        public DataTable getMaxAltenixPosUser()
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            DataTable dt = new DataTable();

            // The DataTable created above is replaced by the one SelectData returns, so the
            // earlier empty instance is never what the caller receives.
            dt = ClsData.SelectData("getMaxAltenixPosUser", null);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Sends a name and an ID together and returns the matching rows for the caller to inspect.
        /// PosNo is declared 100 wide here, while the profile methods send the name at 50.
        /// </summary>
        public DataTable check_PosUserName_to_update(string PosNo, string ID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 100);
            p[0].Value = PosNo;

            // ID is converted to Int at execution, so it must be numeric text.
            p[1] = new SqlParameter("@ID", SqlDbType.Int);
            p[1].Value = ID;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("check_PosUserName_to_update", p);

            ClsData.close();
            return dt;

        }

        /// <summary>
        /// Same check as the two-argument form but without an ID, so the procedure receives only
        /// the name to look up.
        /// </summary>
        public DataTable check_PosUserName_to_update1(string PosNo)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 100);
            p[0].Value = PosNo;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("check_PosUserName_to_update1", p);

            ClsData.close();
            return dt;

        }

        /// <summary>
        /// Reads all profile rows with no filter and no parameters.
        /// </summary>
        public DataTable getAltenixPosUser()
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getAltenixPosUser", null);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Takes no argument. The user whose settings are read is whatever
        /// Properties.Settings.Default.User holds at the moment of the call.
        /// </summary>
        public DataTable getAltenixPosUserSetting()
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@PosUserName", SqlDbType.NVarChar, 50);
            // Read at call time, so if the settings value changes between calls, the next call
            // follows the new user.
            p[0].Value = Properties.Settings.Default.User;


            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getAltenixPosUserSetting", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Inserts one invoice header with totals, account IDs, payment amounts and display options
        /// in one call. Item lines are written separately, one call each, through the line insert
        /// below, and account postings through the posting methods. Nothing here orders those
        /// calls.
        /// </summary>
        public void AddALTENIXPosInvoiceHeader(string InvoiceNo, string PosUser, string Remarks, string InvoiceStatus, string Descount, string QtyTotal, string SubTotal, string Tax, string GenTotal, string CashID, string SalesID, string RSalesID, string DescounID, string CashCastID, string CostAccID, string StockAccID, bool IsSale, string Doc, string TaxID, string PayAmt, string RetAmt, bool IsCashPay,string selectCost,string DefultPrice, string TaxPercent,bool MerageRows,bool PriceIncTax,bool PnlPrd,bool TaxCol, string UserCardNo, string CostID, string TableID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            // Thirty-two slots, indexes 0 to 31. The update adds RerurnAccID and OrderStatus and
            // shifts the tail, so copied blocks need their indexes checked.
            SqlParameter[] p = new SqlParameter[32];


            // InvoiceNo goes as Int, so "105" becomes 105. An empty string has no DBNull fallback
            // here and fails when the command runs.
            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            p[0].Value = InvoiceNo;


            p[1] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            p[1].Value = PosUser;

            p[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            p[2].Value = Remarks;

            // InvoiceStatus is text converted to Int with no empty check, so the caller must
            // always pass a number.
            p[3] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            p[3].Value = InvoiceStatus;

            // Discount and quantity total are money; an empty string becomes NULL. For example
            // "2.5" is sent as 2.5, and "" as NULL.
            p[4] = new SqlParameter("@Descount", SqlDbType.Money);
            if (Descount != string.Empty)
                p[4].Value = Descount;
            else
                p[4].Value = DBNull.Value;

            p[5] = new SqlParameter("@QtyTotal", SqlDbType.Money);
            if (QtyTotal != string.Empty)
                p[5].Value = QtyTotal;
            else
                p[5].Value = DBNull.Value;

            // SubTotal, Tax and GenTotal are sent as text of up to 50 characters, not as money.
            // Whatever formatting the caller uses reaches the procedure unchanged, and an empty
            // string becomes NULL.
            p[6] = new SqlParameter("@SubTotal", SqlDbType.NVarChar, 50);
            if (SubTotal != string.Empty)
                p[6].Value = SubTotal;
            else
                p[6].Value = DBNull.Value;

            p[7] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            if (Tax != string.Empty)
                p[7].Value = Tax;
            else
                p[7].Value = DBNull.Value;

            p[8] = new SqlParameter("@GenTotal", SqlDbType.NVarChar, 50);
            if (GenTotal != string.Empty)
                p[8].Value = GenTotal;
            else
                p[8].Value = DBNull.Value;

            // Slots 9 to 15 repeat the account IDs kept on the cashier profile. Here they are
            // taken from the arguments, so the caller decides which values each invoice records.
            p[9] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            p[9].Value = CashID;

            p[10] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[10].Value = SalesID;

            p[11] = new SqlParameter("@RSalesID", SqlDbType.NVarChar, 50);
            p[11].Value = RSalesID;

            p[12] = new SqlParameter("@DescounID", SqlDbType.NVarChar, 50);
            p[12].Value = DescounID;

            p[13] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            p[13].Value = CashCastID;

            p[14] = new SqlParameter("@CostAccID", SqlDbType.NVarChar, 50);
            p[14].Value = CostAccID;

            p[15] = new SqlParameter("@StockAccID", SqlDbType.NVarChar, 50);
            p[15].Value = StockAccID;

            // IsSale is a Bit here, while IsCashPay at p[21] is a separate flag, so the two are
            // independent choices.
            p[16] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[16].Value = IsSale;

            p[17] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[17].Value = Doc;

            p[18] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            p[18].Value = TaxID;


            // Paid and returned amounts are money with the empty-to-NULL rule. For example PayAmt
            // "50" and RetAmt "" send 50 and NULL.
            p[19] = new SqlParameter("@PayAmt", SqlDbType.Money);
            if (PayAmt != string.Empty)
                p[19].Value = PayAmt;
            else
                p[19].Value = DBNull.Value;

            p[20] = new SqlParameter("@RetAmt", SqlDbType.Money);
            if (RetAmt != string.Empty)
                p[20].Value = RetAmt;
            else
                p[20].Value = DBNull.Value;

            p[21] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[21].Value = IsCashPay;

            p[22] = new SqlParameter("@selectCost", SqlDbType.NVarChar, 50);
            p[22].Value = selectCost;

            p[23] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            p[23].Value = DefultPrice;

            // TaxPercent is also sent as text here, while the per-line taxPercent in
            // AddALTENIXPosDetales is money.
            p[24] = new SqlParameter("@TaxPercent", SqlDbType.NVarChar, 50);
            if (TaxPercent != string.Empty)
                p[24].Value = TaxPercent;
            else
                p[24].Value = DBNull.Value;

            p[25] = new SqlParameter("@MerageRows", SqlDbType.Bit);
            p[25].Value = MerageRows;

            p[26] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            p[26].Value = PriceIncTax;

            p[27] = new SqlParameter("@PnlPrd", SqlDbType.Bit);
            p[27].Value = PnlPrd;

            p[28] = new SqlParameter("@TaxCol", SqlDbType.Bit);
            p[28].Value = TaxCol; 

            p[29] = new SqlParameter("@UserCardNo", SqlDbType.NVarChar, 50);
            p[29].Value = UserCardNo;

            p[30] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            p[30].Value = CostID;

            // TableID is an Int that may be absent. An empty string becomes NULL and "4" becomes
            // 4, but non-numeric text fails at execution.
            p[31] = new SqlParameter("@TableID", SqlDbType.Int);
            if (TableID != string.Empty)
                p[31].Value = TableID;
            else
                p[31].Value = DBNull.Value;

            // One call stores the header; the invoice's lines are not touched by it.
            ClsData.ExecuteCommand("AddALTENIXPosInvoiceHeader", p);
            ClsData.close();
        }

        /// <summary>
        /// Updates an invoice header. It takes the insert's fields plus RerurnAccID and
        /// OrderStatus, for thirty-four parameters. Up to p[29] the indexes match
        /// AddALTENIXPosInvoiceHeader. After that, RerurnAccID takes p[30] and shifts CostID and
        /// TableID up by one.
        /// </summary>
        public void UpdateALTENIXPosInvoiceHeader(string InvoiceNo, string PosUser, string Remarks, string InvoiceStatus, string Descount, string QtyTotal, string SubTotal, string Tax, string GenTotal, string CashID, string SalesID, string RSalesID, string DescounID, string CashCastID, string CostAccID, string StockAccID, bool IsSale, string Doc, string TaxID, string PayAmt, string RetAmt, bool IsCashPay, string selectCost, string DefultPrice, string TaxPercent, bool MerageRows, bool PriceIncTax, bool PnlPrd, bool TaxCol, string UserCardNo, string RerurnAccID,string CostID,string TableID,string OrderStatus)
        {
            // Built the same way as the insert above. The update does not read the existing header
            // first, so every argument replaces what the procedure stores.
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[34];


            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            p[0].Value = InvoiceNo;


            p[1] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            p[1].Value = PosUser;

            p[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            p[2].Value = Remarks;

            p[3] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            p[3].Value = InvoiceStatus;

            p[4] = new SqlParameter("@Descount", SqlDbType.Money);
            if (Descount != string.Empty)
                p[4].Value = Descount;
            else
                p[4].Value = DBNull.Value;

            p[5] = new SqlParameter("@QtyTotal", SqlDbType.Money);
            if (QtyTotal != string.Empty)
                p[5].Value = QtyTotal;
            else
                p[5].Value = DBNull.Value;

            p[6] = new SqlParameter("@SubTotal", SqlDbType.NVarChar, 50);
            if (SubTotal != string.Empty)
                p[6].Value = SubTotal;
            else
                p[6].Value = DBNull.Value;

            p[7] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            if (Tax != string.Empty)
                p[7].Value = Tax;
            else
                p[7].Value = DBNull.Value;

            p[8] = new SqlParameter("@GenTotal", SqlDbType.NVarChar, 50);
            if (GenTotal != string.Empty)
                p[8].Value = GenTotal;
            else
                p[8].Value = DBNull.Value;

            p[9] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            p[9].Value = CashID;

            p[10] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[10].Value = SalesID;

            p[11] = new SqlParameter("@RSalesID", SqlDbType.NVarChar, 50);
            p[11].Value = RSalesID;

            p[12] = new SqlParameter("@DescounID", SqlDbType.NVarChar, 50);
            p[12].Value = DescounID;

            p[13] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            p[13].Value = CashCastID;

            p[14] = new SqlParameter("@CostAccID", SqlDbType.NVarChar, 50);
            p[14].Value = CostAccID;

            p[15] = new SqlParameter("@StockAccID", SqlDbType.NVarChar, 50);
            p[15].Value = StockAccID;

            p[16] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[16].Value = IsSale;

            p[17] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[17].Value = Doc;

            p[18] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            p[18].Value = TaxID;


            p[19] = new SqlParameter("@PayAmt", SqlDbType.Money);
            if (PayAmt != string.Empty)
                p[19].Value = PayAmt;
            else
                p[19].Value = DBNull.Value;

            p[20] = new SqlParameter("@RetAmt", SqlDbType.Money);
            if (RetAmt != string.Empty)
                p[20].Value = RetAmt;
            else
                p[20].Value = DBNull.Value;

            p[21] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[21].Value = IsCashPay;

            p[22] = new SqlParameter("@selectCost", SqlDbType.NVarChar, 50);
            p[22].Value = selectCost;

            p[23] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            p[23].Value = DefultPrice;

            p[24] = new SqlParameter("@TaxPercent", SqlDbType.NVarChar, 50);
            if (TaxPercent != string.Empty)
                p[24].Value = TaxPercent;
            else
                p[24].Value = DBNull.Value;

            p[25] = new SqlParameter("@MerageRows", SqlDbType.Bit);
            p[25].Value = MerageRows;

            p[26] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            p[26].Value = PriceIncTax;

            p[27] = new SqlParameter("@PnlPrd", SqlDbType.Bit);
            p[27].Value = PnlPrd;

            p[28] = new SqlParameter("@TaxCol", SqlDbType.Bit);
            p[28].Value = TaxCol;

            p[29] = new SqlParameter("@UserCardNo", SqlDbType.NVarChar, 50);
            p[29].Value = UserCardNo;

            // The extra account ID is sent as given, with no empty check, so an empty string
            // reaches the procedure as an empty string and not NULL.
            p[30] = new SqlParameter("@RerurnAccID", SqlDbType.NVarChar, 50);
            p[30].Value = RerurnAccID;

            p[31] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            p[31].Value = CostID;

            p[32] = new SqlParameter("@TableID", SqlDbType.Int);
            if (TableID != string.Empty)
                p[32].Value = TableID;
            else
                p[32].Value = DBNull.Value;

            // OrderStatus is text up to 100 characters; an empty string becomes NULL, so clearing
            // it stores NULL rather than "".
            p[33] = new SqlParameter("@OrderStatus", SqlDbType.NVarChar,100);
            if (OrderStatus != string.Empty)
                p[33].Value = OrderStatus;
            else
                p[33].Value = DBNull.Value;

            // A single call sends all 34 values. The line items are not updated here, so changed
            // lines need their own calls.
            ClsData.ExecuteCommand("UpdateALTENIXPosInvoiceHeader", p);
            ClsData.close();
        }

        /// <summary>
        /// Parameterless read of the header table's top value, returned as the raw DataTable for
        /// the caller to read.
        /// </summary>
        public DataTable getMaxALTENIXPosInvoiceHeader()
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            DataTable dt = new DataTable();
            dt = ClsData.SelectData("getMaxALTENIXPosInvoiceHeader", null);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Writes one item line per call, so an invoice with n lines needs n calls. Total, Tax and
        /// taxPercent are taken from the arguments and not recomputed. For example, with Qty "2"
        /// and Price "5.5" the code sends whatever Total the caller passes, such as "11", without
        /// checking it.
        /// </summary>
        public void AddALTENIXPosDetales(string VoucherNo, string PrdID, string Qty, string Price, string Total, string Unit, string Tax, string taxPercent, string Doc, string OP, string AccID,string Stor,bool IsSale,bool IsRowPrint)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[14];

                  
            // VoucherNo is converted to Int when the command runs, so it must be numeric text.
            p[0] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            p[0].Value = VoucherNo;

            p[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            p[1].Value = PrdID;

            // Qty, Price, Total, Tax and taxPercent all use the same rule: money when filled, NULL
            // when the string is empty.
            p[2] = new SqlParameter("@Qty", SqlDbType.Money);
            if (Qty != string.Empty)
                p[2].Value = Qty;
            else
                p[2].Value = DBNull.Value;


            p[3] = new SqlParameter("@Price", SqlDbType.Money);
            if (Price != string.Empty)
                p[3].Value = Price;
            else
                p[3].Value = DBNull.Value;

            p[4] = new SqlParameter("@Total", SqlDbType.Money);
            if (Total != string.Empty)
                p[4].Value = Total;
            else
                p[4].Value = DBNull.Value;


            p[5] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            p[5].Value = Unit;

            p[6] = new SqlParameter("@Tax", SqlDbType.Money);
            if (Tax != string.Empty)
                p[6].Value = Tax;
            else
                p[6].Value = DBNull.Value;

            p[7] = new SqlParameter("@taxPercent", SqlDbType.Money);
            if (taxPercent != string.Empty)
                p[7].Value = taxPercent;
            else
                p[7].Value = DBNull.Value;


            // Doc, OP, AccID and Stor are sent as text of up to 50 characters with no empty
            // handling, so "" stays "".
            p[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[8].Value = Doc;


            p[9] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            p[9].Value = OP;

            p[10] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[10].Value = AccID;


            p[11] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            p[11].Value = Stor;

            p[12] = new SqlParameter("@IsSale", SqlDbType.NVarChar, 50);
            p[12].Value = IsSale;


            // IsRowPrint is a Bit taken straight from the bool.
            p[13] = new SqlParameter("@IsRowPrint", SqlDbType.Bit);
            p[13].Value = IsRowPrint;


            // Each line is a separate ExecuteCommand on its own connection, so lines written
            // before a failing one stay written.
            ClsData.ExecuteCommand("AddALTENIXPosDetales", p);

            ClsData.close();
        }

        /// <summary>
        /// Sends a posting request with the sales account, document, description and other account.
        /// Deteles is 100 wide here, half the 200 used by the ledger-line posting further down.
        /// </summary>
        public void PostGoodsAccPOS(string SalesID, string Doc, string Deteles, string OtherAccID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[4];

            // The array order, Doc first, differs from the argument order, SalesID first. Each
            // value is still attached to its named parameter.
            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;

            p[1] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[1].Value = SalesID;


            p[2] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 100);
            p[2].Value = Deteles;


            p[3] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            p[3].Value = OtherAccID;


            ClsData.ExecuteCommand("PostGoodsAccPOS", p);
            ClsData.close();
        }

        /// <summary>
        /// Posts a whole invoice to the accounts through PostAccAltenixPos. InvoiceNo must be
        /// integer text. The cash, sales, return, discount and tax account IDs are passed on as
        /// given.
        /// </summary>
        public void PostAccAltenixPos(string InvoiceNo, bool IsCashPay, string CashCastID, string SalesID, string RSalesID, string CashID, string DescounID, string TaxID, string Doc, string OP, string ReturnAccID)
        {
            // Opens its own connection, separate from the header and line inserts, so posting runs
            // as an independent call after those writes.
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[11];


            // Converted to Int at execution; an empty InvoiceNo has no NULL fallback and fails
            // there.
            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            p[0].Value = InvoiceNo;

            p[1] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[1].Value = IsCashPay;

            p[2] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            p[2].Value = CashCastID;

            p[3] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            p[3].Value = SalesID;

            p[4] = new SqlParameter("@RSalesID", SqlDbType.NVarChar, 50);
            p[4].Value = RSalesID;

            p[5] = new SqlParameter("@CashID", SqlDbType.NVarChar, 50);
            p[5].Value = CashID;

            p[6] = new SqlParameter("@DescounID", SqlDbType.NVarChar, 50);
            p[6].Value = DescounID;

            p[7] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            p[7].Value = TaxID;

            p[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[8].Value = Doc;

            p[9] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            p[9].Value = OP;

            // ReturnAccID goes last and is sent as given, including an empty string.
            p[10] = new SqlParameter("@ReturnAccID", SqlDbType.NVarChar, 50);
            p[10].Value = ReturnAccID;

            // One call covers the whole invoice posting. The per-line ledger posting is a separate
            // method.
            ClsData.ExecuteCommand("PostAccAltenixPos", p);
            ClsData.close();
        }

        /// <summary>
        /// Sends a document key and a post value, both as text. post is not a Bit, so the exact
        /// string the caller passes is what the procedure receives.
        /// </summary>
        public void post_ent_deteles(string Doc,string post)
        { 

            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;

            p[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            p[1].Value = post;      

            ClsData.ExecuteCommand("post_ent_deteles", p);
            ClsData.close(); 
        }

        /// <summary>
        /// Runs a delete keyed only by Doc. No row count or result comes back to the caller, so a
        /// Doc that matches nothing looks the same as one that matched.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;


            ClsData.ExecuteCommand("delete_ent_for_update", p);
            ClsData.close();
        }

        /// <summary>
        /// Reads invoices for the current settings user only, through the same settings value used
        /// for the cashier's own settings.
        /// </summary>
        public DataTable getHangedALTENIXPos()
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            // Like getAltenixPosUserSetting, this is scoped to the user stored in settings. A
            // caller cannot ask for another user's invoices through this method.
            p[0].Value = Properties.Settings.Default.User;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getHangedALTENIXPos", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Looks up headers by the document key as text, and returns the rows for the caller to
        /// use.
        /// </summary>
        public DataTable getALTENIXPosInvoiceHeaderSearched(string Doc)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[0].Value = Doc;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getALTENIXPosInvoiceHeaderSearched", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Reads the lines of one invoice. VoucherNo is sent as Int, so it must be numeric text; it
        /// is the same key the line insert writes.
        /// </summary>
        public DataTable getALTENIXPosDetalesSearched(string VoucherNo)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            p[0].Value = VoucherNo;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getALTENIXPosDetalesSearched", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Lists invoice headers that match the filter. getALTENIXPosDetaleslist,
        /// getALTENIXPosSummeryAmt and getPosInvoiceSummery take the same fifteen arguments and
        /// build the same thirteen parameters, so a change to one filter needs the same change in
        /// all four.
        /// </summary>
        public DataTable getALTENIXPosInvoiceHeaderList(string InvoiceNo, DateTime Date1, DateTime Date2, DateTime Date, string PosUser, bool IsCashPaySel, bool IsCashPay, bool IsSalesel,bool IsSale, bool InvoiceStatusSel, string CashCastID, bool selPeriod, bool selDate,bool Ispodted,string PrdID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[13];


            // An empty invoice number becomes NULL, so the filter is left open; otherwise the text
            // must convert to Int.
            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            if(InvoiceNo!=string.Empty)
                p[0].Value = InvoiceNo;
            else
                p[0].Value = DBNull.Value;

            // selPeriod controls both ends of the range together. When it is false, Date1 and
            // Date2 go as NULL whatever dates were passed, and SqlDbType.Date sends only the date
            // part.
            p[1] = new SqlParameter("@Date1", SqlDbType.Date);
            if(selPeriod)
                p[1].Value = Date1;
            else
                p[1].Value = DBNull.Value;

            p[2] = new SqlParameter("@Date2", SqlDbType.Date);
            if (selPeriod)
                p[2].Value = Date2;
            else
                p[2].Value = DBNull.Value;

            // selDate is separate from selPeriod. With selPeriod false and selDate true, only the
            // single date is sent and both range ends are NULL.
            p[3] = new SqlParameter("@Date", SqlDbType.Date);
            if (selDate)
            p[3].Value = Date;
            else
                p[3].Value = DBNull.Value;

            // An empty user name becomes NULL, leaving the user filter open; any other name is
            // sent as typed.
            p[4] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            if(PosUser!=string.Empty)
                p[4].Value = PosUser;
            else
                p[4].Value = DBNull.Value;


            // Each yes/no filter comes as a pair: a Sel flag and a value, both always sent as Bit.
            // The procedure gets both and decides how to use the pair.
            p[5] = new SqlParameter("@IsCashPaySel", SqlDbType.Bit);
            p[5].Value = IsCashPaySel;

            p[6] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[6].Value = IsCashPay;


            p[7] = new SqlParameter("@IsSalesel", SqlDbType.Bit);
            p[7].Value = IsSalesel;

            p[8] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[8].Value = IsSale;


            p[9] = new SqlParameter("@InvoiceStatusSel", SqlDbType.Bit);
            p[9].Value = InvoiceStatusSel;

            // Ispodted picks the status number sent: true gives 2, false gives 1. It is never
            // NULL, so a status always reaches the procedure alongside InvoiceStatusSel.
            p[10] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            if(Ispodted)
              p[10].Value = 2;
            else
                p[10].Value = 1;


            // Empty CashCastID and PrdID become NULL, so those filters stay open unless a value is
            // given.
            p[11] = new SqlParameter("@CashCastID", SqlDbType.NVarChar,50);
            if (CashCastID != string.Empty)
                p[11].Value = CashCastID;
            else
                p[11].Value = DBNull.Value;

            p[12] = new SqlParameter("@PrdID", SqlDbType.NVarChar,50);
            if (PrdID != string.Empty)
                p[12].Value = PrdID;
            else
                p[12].Value = DBNull.Value;
            // The connection is opened only after all 13 parameters are built, so building them
            // needs no open connection.
            ClsData.open();

            DataTable dt = new DataTable();

            // Returns the header rows exactly as the procedure produces them.
            dt = ClsData.SelectData("getALTENIXPosInvoiceHeaderList", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Returns item lines for invoices that match the shared filter. Its parameters are built
        /// exactly as in getALTENIXPosInvoiceHeaderList.
        /// </summary>
        public DataTable getALTENIXPosDetaleslist(string InvoiceNo, DateTime Date1, DateTime Date2, DateTime Date, string PosUser, bool IsCashPaySel, bool IsCashPay, bool IsSalesel,bool IsSale, bool InvoiceStatusSel, string CashCastID, bool selPeriod, bool selDate, bool Ispodted, string PrdID)
        {
            // A new data-access object for this report call; nothing from the header list call is
            // reused.
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[13];


            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            if (InvoiceNo != string.Empty)
                p[0].Value = InvoiceNo;
            else
                p[0].Value = DBNull.Value;

            // Same period rule: both range ends are NULL unless selPeriod is true.
            p[1] = new SqlParameter("@Date1", SqlDbType.Date);
            if (selPeriod)
                p[1].Value = Date1;
            else
                p[1].Value = DBNull.Value;

            p[2] = new SqlParameter("@Date2", SqlDbType.Date);
            if (selPeriod)
                p[2].Value = Date2;
            else
                p[2].Value = DBNull.Value;

            p[3] = new SqlParameter("@Date", SqlDbType.Date);
            if (selDate)
                p[3].Value = Date;
            else
                p[3].Value = DBNull.Value;

            p[4] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            if (PosUser != string.Empty)
                p[4].Value = PosUser;
            else
                p[4].Value = DBNull.Value;


            p[5] = new SqlParameter("@IsCashPaySel", SqlDbType.Bit);
            p[5].Value = IsCashPaySel;

            p[6] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[6].Value = IsCashPay;


            p[7] = new SqlParameter("@IsSalesel", SqlDbType.Bit);
            p[7].Value = IsSalesel;

            p[8] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[8].Value = IsSale;


            p[9] = new SqlParameter("@InvoiceStatusSel", SqlDbType.Bit);
            p[9].Value = InvoiceStatusSel;

            // Same 2-or-1 mapping as in getALTENIXPosInvoiceHeaderList.
            p[10] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            if (Ispodted)
                p[10].Value = 2;
            else
                p[10].Value = 1;


            p[11] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            if (CashCastID != string.Empty)
                p[11].Value = CashCastID;
            else
                p[11].Value = DBNull.Value;

            p[12] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                p[12].Value = PrdID;
            else
                p[12].Value = DBNull.Value;
            
            ClsData.open();

            DataTable dt = new DataTable();

            // Returns the line rows for the filtered invoices as the procedure produces them.
            dt = ClsData.SelectData("getALTENIXPosDetaleslist", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Returns amount totals for the shared invoice filter. Its parameters are built exactly as
        /// in getALTENIXPosInvoiceHeaderList.
        /// </summary>
        public DataTable getALTENIXPosSummeryAmt(string InvoiceNo, DateTime Date1, DateTime Date2, DateTime Date, string PosUser, bool IsCashPaySel, bool IsCashPay, bool IsSalesel,bool IsSale, bool InvoiceStatusSel, string CashCastID, bool selPeriod, bool selDate, bool Ispodted, string PrdID)
        {
            // Fresh data-access object; this call is independent of the header and line list
            // calls.
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[13];


            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            if (InvoiceNo != string.Empty)
                p[0].Value = InvoiceNo;
            else
                p[0].Value = DBNull.Value;

            p[1] = new SqlParameter("@Date1", SqlDbType.Date);
            if (selPeriod)
                p[1].Value = Date1;
            else
                p[1].Value = DBNull.Value;

            p[2] = new SqlParameter("@Date2", SqlDbType.Date);
            if (selPeriod)
                p[2].Value = Date2;
            else
                p[2].Value = DBNull.Value;

            p[3] = new SqlParameter("@Date", SqlDbType.Date);
            if (selDate)
                p[3].Value = Date;
            else
                p[3].Value = DBNull.Value;

            p[4] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            if (PosUser != string.Empty)
                p[4].Value = PosUser;
            else
                p[4].Value = DBNull.Value;


            p[5] = new SqlParameter("@IsCashPaySel", SqlDbType.Bit);
            p[5].Value = IsCashPaySel;

            p[6] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[6].Value = IsCashPay;


            p[7] = new SqlParameter("@IsSalesel", SqlDbType.Bit);
            p[7].Value = IsSalesel;

            p[8] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[8].Value = IsSale;


            p[9] = new SqlParameter("@InvoiceStatusSel", SqlDbType.Bit);
            p[9].Value = InvoiceStatusSel;

            // Same 2-or-1 mapping as in getALTENIXPosInvoiceHeaderList.
            p[10] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            if (Ispodted)
                p[10].Value = 2;
            else
                p[10].Value = 1;


            p[11] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            if (CashCastID != string.Empty)
                p[11].Value = CashCastID;
            else
                p[11].Value = DBNull.Value;

            p[12] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                p[12].Value = PrdID;
            else
                p[12].Value = DBNull.Value;
            
            ClsData.open();

            DataTable dt = new DataTable();

            // Returns the totals table as is. Any sums come from the procedure, not from code
            // here.
            dt = ClsData.SelectData("getALTENIXPosSummeryAmt", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Returns the invoice summary for the shared filter. Its parameters are built exactly as
        /// in getALTENIXPosInvoiceHeaderList.
        /// </summary>
        public DataTable getPosInvoiceSummery(string InvoiceNo, DateTime Date1, DateTime Date2, DateTime Date, string PosUser, bool IsCashPaySel, bool IsCashPay, bool IsSalesel, bool IsSale, bool InvoiceStatusSel, string CashCastID, bool selPeriod, bool selDate, bool Ispodted, string PrdID)
        {
            // Fresh data-access object for the summary call.
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[13];


            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            if (InvoiceNo != string.Empty)
                p[0].Value = InvoiceNo;
            else
                p[0].Value = DBNull.Value;

            p[1] = new SqlParameter("@Date1", SqlDbType.Date);
            if (selPeriod)
                p[1].Value = Date1;
            else
                p[1].Value = DBNull.Value;

            p[2] = new SqlParameter("@Date2", SqlDbType.Date);
            if (selPeriod)
                p[2].Value = Date2;
            else
                p[2].Value = DBNull.Value;

            p[3] = new SqlParameter("@Date", SqlDbType.Date);
            if (selDate)
                p[3].Value = Date;
            else
                p[3].Value = DBNull.Value;

            p[4] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
            if (PosUser != string.Empty)
                p[4].Value = PosUser;
            else
                p[4].Value = DBNull.Value;


            p[5] = new SqlParameter("@IsCashPaySel", SqlDbType.Bit);
            p[5].Value = IsCashPaySel;

            p[6] = new SqlParameter("@IsCashPay", SqlDbType.Bit);
            p[6].Value = IsCashPay;


            p[7] = new SqlParameter("@IsSalesel", SqlDbType.Bit);
            p[7].Value = IsSalesel;

            p[8] = new SqlParameter("@IsSale", SqlDbType.Bit);
            p[8].Value = IsSale;


            p[9] = new SqlParameter("@InvoiceStatusSel", SqlDbType.Bit);
            p[9].Value = InvoiceStatusSel;

            // Same 2-or-1 mapping as in getALTENIXPosInvoiceHeaderList.
            p[10] = new SqlParameter("@InvoiceStatus", SqlDbType.Int);
            if (Ispodted)
                p[10].Value = 2;
            else
                p[10].Value = 1;


            p[11] = new SqlParameter("@CashCastID", SqlDbType.NVarChar, 50);
            if (CashCastID != string.Empty)
                p[11].Value = CashCastID;
            else
                p[11].Value = DBNull.Value;

            p[12] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                p[12].Value = PrdID;
            else
                p[12].Value = DBNull.Value;

            ClsData.open();

            DataTable dt = new DataTable();

            // Returns the summary table unchanged for the caller to display or read.
            dt = ClsData.SelectData("getPosInvoiceSummery", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Returns permission rows for the named user. Unlike getAltenixPosUserSetting, the name
        /// here comes from the argument, not from settings.
        /// </summary>
        public DataTable getAltenixPosUserPermissioms(string PosUserName)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@PosUserName", SqlDbType.NVarChar, 50);
            p[0].Value = PosUserName;

            ClsData.open();

            DataTable dt = new DataTable();

            // Returns the permission rows as the procedure yields them; the caller reads the flags
            // it needs.
            dt = ClsData.SelectData("getAltenixPosUserPermissioms", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Posts one ledger line with account, debit, credit, description, document, date and a
        /// voucher reference. A full entry needs one call per line, each on its own connection.
        /// </summary>
        public void postConenueJardPOS(string AccID, string Debit, string Credit, string Deteles, string Doc, DateTime AccDate, string OP, string OtherAccID, string PosVocherNo)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[9];


            p[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            p[0].Value = AccID;


            // Unlike every other money field in this class, an empty debit or credit becomes 0,
            // not NULL. For example Debit "250" with Credit "" sends 250 and 0.
            p[1] = new SqlParameter("@Debit", SqlDbType.Money);
            if (Debit != string.Empty)
                p[1].Value = Debit;
            else
                p[1].Value = 0;

            p[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                p[2].Value = Credit;
            else
                p[2].Value = 0;


            // The description may be up to 200 characters here.
            p[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            p[3].Value = Deteles;

            p[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            p[4].Value = Doc;


            // Sent as SqlDbType.Date, so only the date part of AccDate reaches the procedure.
            p[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            p[5].Value = AccDate;


            p[6] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            p[6].Value = OP;

            p[7] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            p[7].Value = OtherAccID;

            // The voucher reference is text here, while invoice numbers elsewhere in this class go
            // as Int.
            p[8] = new SqlParameter("@PosVocherNo", SqlDbType.NVarChar, 50);
            p[8].Value = PosVocherNo;

            ClsData.ExecuteCommand("postConenueJardPOS", p);
            ClsData.close();
        }

        /// <summary>
        /// Sends a card number and returns the matching rows, which the caller reads before
        /// deciding what to do next.
        /// </summary>
        public DataTable chjUserPosDelete(string UserCardNo)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@UserCardNo", SqlDbType.NVarChar,50);
            p[0].Value = UserCardNo;


            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("chjUserPosDelete", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Deletes by an ID converted to Int at execution; non-numeric text fails there. Nothing is
        /// returned to report whether a row was removed.
        /// </summary>
        public void deleteAltenixPosUser(string ID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
                ClsData.open();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@ID", SqlDbType.Int);
            p[0].Value = ID;

            ClsData.ExecuteCommand("deleteAltenixPosUser", p);

            ClsData.close();
        }

        /// <summary>
        /// ID is sent as NVarChar here, while the other ID parameters in this class mostly go as
        /// Int, so any text passes through unconverted.
        /// </summary>
        public DataTable GetPosCashAccID(string ID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            p[0].Value = ID;


            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("GetPosCashAccID", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Looks up by product code as text, and returns the rows as the procedure yields them.
        /// </summary>
        public DataTable getPrdParcode(string ProductCode)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            p[0].Value = ProductCode;


            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getPrdParcode", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// InvoiceNo is converted to Int when the command runs; the rows returned are left for the
        /// caller to inspect.
        /// </summary>
        public DataTable chkIvnTableToEdit(string InvoiceNo)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            p[0].Value = InvoiceNo;


            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("chkIvnTableToEdit", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Parameterless read that returns the procedure's table as is.
        /// </summary>
        public DataTable getMizanPrinterHeaderID()
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            DataTable dt = new DataTable();
            dt = ClsData.SelectData("getMizanPrinterHeaderID", null);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Writes one detail row per call. MizanID is converted to Int, while Qty is sent as text,
        /// not money as in the invoice line insert.
        /// </summary>
        public void addMizanPrinterDetales(string MizanID, string PrdID, string Qty)
        {
            DataAccessLayer ClsData = new DataAccessLayer();
            ClsData.open();

            SqlParameter[] p = new SqlParameter[3];


            p[0] = new SqlParameter("@MizanID", SqlDbType.Int);
            p[0].Value = MizanID;


            p[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            p[1].Value = PrdID;

            p[2] = new SqlParameter("@Qty", SqlDbType.NVarChar, 50);
            p[2].Value = Qty;

            ClsData.ExecuteCommand("addMizanPrinterDetales", p);
            ClsData.close();
        }

        /// <summary>
        /// Looks up detail rows by the given text key, and returns them unchanged.
        /// </summary>
        public DataTable getMizanPrinterDetales(string MizanBarcod)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@MizanBarcod ", SqlDbType.NVarChar, 50);
            p[0].Value = MizanBarcod;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getMizanPrinterDetales", p);

            ClsData.close();
            return dt;
        }

        /// <summary>
        /// Reads a header by ID, which is converted to Int when the command runs, so it must be
        /// numeric text.
        /// </summary>
        public DataTable getMizanPrinterHeader(string ID)
        {
            DataAccessLayer ClsData = new DataAccessLayer();

            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@ID ", SqlDbType.Int);
            p[0].Value = ID;

            ClsData.open();

            DataTable dt = new DataTable();

            dt = ClsData.SelectData("getMizanPrinterHeader", p);

            ClsData.close();
            return dt;
        }
    }
}
