/*
 * Sends voucher settings between the application and the database through stored procedures, one
 * procedure call per method. Each method creates its own DataAccessLayer and opens it. It fills a
 * SqlParameter array whose names and SQL types must agree with the procedure, then either executes
 * a command (the update, delete and add methods, which return nothing) or selects into a DataTable
 * (the get and check methods) before closing the layer. The class keeps no fields, so nothing
 * carries over between calls. Most settings kinds come as a pair: a get method keyed by book
 * number, and an update method that sends the edited values for that book.
 */
namespace ALTENIX.BL
{
    using ALTENIX.DAL;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Stateless service class: every member is an instance method with no shared fields, so one
    /// instance can be reused or a new one created per call. Each method passes a procedure name
    /// equal to its own name. Renaming a method therefore does not rename the procedure, and
    /// renaming a procedure means editing the string literal in the matching method.
    /// </summary>
    public class VoucherSetting
    {
        /// <summary>
        /// Sends the sales voucher options for one sales book as 60 named parameters to the
        /// procedure of the same name. Several check-box flags arrive as strings (chkRak,
        /// chkRemarks, chkDely), while the rest arrive as bool. All of them are bound as Bit, so
        /// the string ones are converted only when the command runs, and text the conversion cannot
        /// read makes the call fail there. Text values are bound as NVarChar(50), apart from the
        /// footer.
        /// </summary>
        public void updat_sales_setting(string SalesBookNo, string Document, string chkRak, string chkRemarks, string Detels, string DefultPrice, string chkDely, string sales_auto_discount, bool chkQty, bool chkQty3, bool chkDate, bool CastPrj, string Detels1, string Detels2, bool chkTaxFact, bool chkTax, bool chkNetWtax, string Detels3, string ReportName, string Detels4, string Detels5, string SelectRdb, bool CommType, string CommAmount, string Detels6, bool chkStor, bool PayMethode, bool ChkExpiryDate, string Footer, bool chkIssuInv, string BrunchDB, string BrunchBook, string BrunchSup, string CenterBook, string BrunchCast, bool AvgCost, bool SaveStor, bool SerialNo, bool VeiwPayMoth, string Detels7, bool chkEnglish, string CostID, string Prj, bool OtherCrn, string TaxAccIDSide, bool ChkAddTaxSide, bool chkTaxTypeSide, bool chkPrdTypeSide, bool chkLocSide, bool chkTaxNoSide, bool chkCrnSide, string TaxPrcentSide, string ReportName1, bool chkPrintAddiRpt, string AddiRptPrinter, bool chkSalesMan, bool ChkSaveCast,bool chkCopon,bool chkPartNum,bool chkComQty)
        {
            // The layer is opened before the parameters are built. Any exception while building
            // them, such as an index outside the array, leaves this freshly opened layer without
            // the close call at the end of the method.
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // The array is sized to exactly 60 and every index from 0 to 59 is assigned below.
            // Adding a parameter means raising this size and using the next free index (60).
            // Reusing an index overwrites the earlier parameter, and the procedure would then
            // never receive it.
            SqlParameter[] parameterValues = new SqlParameter[60];
            parameterValues[0] = new SqlParameter("@SalesBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            // chkRak is a string bound to a Bit parameter. The conversion happens inside SqlClient
            // at execution, not here, so a value such as "True" or "False" is sent as a bit. An
            // empty string gets no DBNull substitution in this method.
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Detels", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Detels;
            parameterValues[5] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = DefultPrice;
            parameterValues[6] = new SqlParameter("@chkDely", SqlDbType.Bit);
            parameterValues[6].Value = chkDely;
            parameterValues[7] = new SqlParameter("@sales_auto_discount", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = sales_auto_discount;
            // Slot 8 carries chkQty3 and slot 9 carries chkQty, the reverse of their order in the
            // signature. Each SqlParameter holds its own name, so the pairing of value to name is
            // set here and not by position. Keep name and value together when moving lines.
            parameterValues[8] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[8].Value = chkQty3;
            parameterValues[9] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[9].Value = chkQty;
            parameterValues[10] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[10].Value = chkDate;
            parameterValues[11] = new SqlParameter("@CastPrj", SqlDbType.Bit);
            parameterValues[11].Value = CastPrj;
            parameterValues[12] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = Detels1;
            parameterValues[13] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Detels2;
            parameterValues[14] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxFact;
            parameterValues[15] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[15].Value = chkNetWtax;
            // Indices from here on are written partly in hexadecimal, partly in decimal. 0x10 is
            // 16, 0x11 is 17, and so on, with 20, 30 and 40 written in decimal. The sequence is
            // still contiguous, so read each hex index as its decimal value when checking for gaps
            // or duplicates.
            parameterValues[0x10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkTax;
            parameterValues[0x11] = new SqlParameter("@Detels3", SqlDbType.NVarChar, 50);
            parameterValues[0x11].Value = Detels3;
            parameterValues[0x12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[0x12].Value = ReportName;
            parameterValues[0x13] = new SqlParameter("@Detels4", SqlDbType.NVarChar, 50);
            parameterValues[0x13].Value = Detels4;
            parameterValues[20] = new SqlParameter("@Detels5", SqlDbType.NVarChar, 50);
            parameterValues[20].Value = Detels5;
            parameterValues[0x15] = new SqlParameter("@SelectRdb", SqlDbType.NVarChar, 50);
            parameterValues[0x15].Value = SelectRdb;
            parameterValues[0x16] = new SqlParameter("@CommType", SqlDbType.Bit);
            parameterValues[0x16].Value = CommType;
            parameterValues[0x17] = new SqlParameter("@CommAmount", SqlDbType.NVarChar, 50);
            parameterValues[0x17].Value = CommAmount;
            parameterValues[0x18] = new SqlParameter("@Detels6", SqlDbType.NVarChar, 50);
            parameterValues[0x18].Value = Detels6;
            parameterValues[0x19] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[0x19].Value = chkStor;
            parameterValues[0x1a] = new SqlParameter("@PayMethode", SqlDbType.Bit);
            parameterValues[0x1a].Value = PayMethode;
            parameterValues[0x1b] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[0x1b].Value = ChkExpiryDate;
            // The footer is the one text parameter here with a larger size: 0x3e7 is 999
            // characters instead of 50. SqlParameter cuts longer input text to its declared Size,
            // so a footer of 1,200 characters would reach the procedure as its first 999.
            parameterValues[0x1c] = new SqlParameter("@Footer", SqlDbType.NVarChar, 0x3e7);
            parameterValues[0x1c].Value = Footer;
            parameterValues[0x1d] = new SqlParameter("@chkIssuInv", SqlDbType.Bit);
            parameterValues[0x1d].Value = chkIssuInv;
            parameterValues[30] = new SqlParameter("@BrunchDB", SqlDbType.NVarChar, 50);
            parameterValues[30].Value = BrunchDB;
            parameterValues[0x1f] = new SqlParameter("@BrunchBook", SqlDbType.NVarChar, 50);
            parameterValues[0x1f].Value = BrunchBook;
            parameterValues[0x20] = new SqlParameter("@BrunchSup", SqlDbType.NVarChar, 50);
            parameterValues[0x20].Value = BrunchSup;
            parameterValues[0x21] = new SqlParameter("@CenterBook", SqlDbType.NVarChar, 50);
            parameterValues[0x21].Value = CenterBook;
            parameterValues[0x22] = new SqlParameter("@BrunchCast", SqlDbType.NVarChar, 50);
            parameterValues[0x22].Value = BrunchCast;
            parameterValues[0x23] = new SqlParameter("@AvgCost", SqlDbType.Bit);
            parameterValues[0x23].Value = AvgCost;
            parameterValues[0x24] = new SqlParameter("@SaveStor", SqlDbType.Bit);
            parameterValues[0x24].Value = SaveStor;
            parameterValues[0x25] = new SqlParameter("@SerialNo", SqlDbType.Bit);
            parameterValues[0x25].Value = SerialNo;
            parameterValues[0x26] = new SqlParameter("@VeiwPayMoth", SqlDbType.Bit);
            parameterValues[0x26].Value = VeiwPayMoth;
            parameterValues[0x27] = new SqlParameter("@Detels7", SqlDbType.NVarChar, 50);
            parameterValues[0x27].Value = Detels7;
            parameterValues[40] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            parameterValues[40].Value = chkEnglish;
            parameterValues[0x29] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            parameterValues[0x29].Value = CostID;
            parameterValues[0x2a] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            parameterValues[0x2a].Value = Prj;
            parameterValues[0x2b] = new SqlParameter("@OtherCrn", SqlDbType.Bit);
            parameterValues[0x2b].Value = OtherCrn;
            parameterValues[0x2c] = new SqlParameter("@TaxAccIDSide", SqlDbType.NVarChar, 50);
            parameterValues[0x2c].Value = TaxAccIDSide;
            parameterValues[0x2d] = new SqlParameter("@ChkAddTaxSide", SqlDbType.Bit);
            parameterValues[0x2d].Value = ChkAddTaxSide;
            parameterValues[0x2e] = new SqlParameter("@chkTaxTypeSide", SqlDbType.Bit);
            parameterValues[0x2e].Value = chkTaxTypeSide;
            parameterValues[0x2f] = new SqlParameter("@chkPrdTypeSide", SqlDbType.Bit);
            parameterValues[0x2f].Value = chkPrdTypeSide;
            parameterValues[0x30] = new SqlParameter("@chkLocSide", SqlDbType.Bit);
            parameterValues[0x30].Value = chkLocSide;
            parameterValues[0x31] = new SqlParameter("@chkTaxNoSide", SqlDbType.Bit);
            parameterValues[0x31].Value = chkTaxNoSide;
            parameterValues[0x32] = new SqlParameter("@chkCrnSide", SqlDbType.Bit);
            parameterValues[0x32].Value = chkCrnSide;
            parameterValues[0x33] = new SqlParameter("@TaxPrcentSide", SqlDbType.Money);
            // TaxPrcentSide is bound as Money but arrives as text. An exact empty string becomes
            // DBNull, so a blank field is stored as NULL rather than failing conversion. For
            // example "" gives DBNull and "15" is converted to 15.00 when the command runs. A null
            // string is not equal to string.Empty and passes through unchanged.
            parameterValues[0x33].Value = (TaxPrcentSide != string.Empty) ? TaxPrcentSide : ((object) DBNull.Value);
            parameterValues[0x34] = new SqlParameter("@ReportName1", SqlDbType.NVarChar, 50);
            parameterValues[0x34].Value = ReportName1;
            parameterValues[0x35] = new SqlParameter("@chkPrintAddiRpt", SqlDbType.Bit);
            parameterValues[0x35].Value = chkPrintAddiRpt;
            parameterValues[0x36] = new SqlParameter("@AddiRptPrinter", SqlDbType.NVarChar, 50);
            parameterValues[0x36].Value = AddiRptPrinter;
            parameterValues[0x37] = new SqlParameter("@chkSalesMan", SqlDbType.Bit);
            parameterValues[0x37].Value = chkSalesMan;
            parameterValues[0x38] = new SqlParameter("@ChkSaveCast", SqlDbType.Bit);
            parameterValues[0x38].Value = ChkSaveCast;
            parameterValues[0x39] = new SqlParameter("@chkCopon", SqlDbType.Bit);
            parameterValues[0x39].Value = chkCopon;
            parameterValues[0x3a] = new SqlParameter("@chkPartNum", SqlDbType.Bit);
            parameterValues[0x3a].Value = chkPartNum;
            parameterValues[0x3b] = new SqlParameter("@chkComQty", SqlDbType.Bit);
            parameterValues[0x3b].Value = chkComQty;
            // The single write happens here, after all 60 slots are set. The layer is closed only
            // after ExecuteCommand returns. Nothing is returned to the caller, so a caller learns
            // of failure only through an exception from the data layer.
            layer.ExecuteCommand("updat_sales_setting", parameterValues);
            layer.close();
        }
        /// <summary>
        /// Sends service voucher options for one book, with 28 parameters, to its procedure. The
        /// first 22 slots (0 to 21) use the same names and types as updat_sales_setting, so the two
        /// share their common fields. The last six carry options that only this voucher has.
        /// chkRak, chkRemarks and chkDely again come in as strings bound to Bit.
        /// </summary>
        public void updat_service_voucher_setting(string SalesBookNo, string Document, string chkRak, string chkRemarks, string Detels, string DefultPrice, string chkDely, string sales_auto_discount, bool chkQty, bool chkQty3, bool chkDate, bool CastPrj, string Detels1, string Detels2, bool chkTaxFact, bool chkTax, bool chkNetWtax, string Detels3, string ReportName, string Detels4, string Detels5, string SelectRdb, bool chkTaxType, bool chkPrdType, string OutputPrice, bool EnSpilling, bool PayMethOpt, bool chkPrdNes)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // Exactly 28 slots (0 to 27) are filled below; 0x1b is 27, the last one.
            SqlParameter[] parameterValues = new SqlParameter[28];
            parameterValues[0] = new SqlParameter("@SalesBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Detels", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Detels;
            parameterValues[5] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = DefultPrice;
            parameterValues[6] = new SqlParameter("@chkDely", SqlDbType.Bit);
            parameterValues[6].Value = chkDely;
            parameterValues[7] = new SqlParameter("@sales_auto_discount", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = sales_auto_discount;
            parameterValues[8] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[8].Value = chkQty3;
            parameterValues[9] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[9].Value = chkQty;
            parameterValues[10] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[10].Value = chkDate;
            parameterValues[11] = new SqlParameter("@CastPrj", SqlDbType.Bit);
            parameterValues[11].Value = CastPrj;
            parameterValues[12] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = Detels1;
            parameterValues[13] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Detels2;
            parameterValues[14] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxFact;
            parameterValues[15] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[15].Value = chkNetWtax;
            parameterValues[0x10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkTax;
            parameterValues[0x11] = new SqlParameter("@Detels3", SqlDbType.NVarChar, 50);
            parameterValues[0x11].Value = Detels3;
            parameterValues[0x12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[0x12].Value = ReportName;
            parameterValues[0x13] = new SqlParameter("@Detels4", SqlDbType.NVarChar, 50);
            parameterValues[0x13].Value = Detels4;
            parameterValues[20] = new SqlParameter("@Detels5", SqlDbType.NVarChar, 50);
            parameterValues[20].Value = Detels5;
            parameterValues[0x15] = new SqlParameter("@SelectRdb", SqlDbType.NVarChar, 50);
            parameterValues[0x15].Value = SelectRdb;
            // From slot 22 (0x16) on, the layout differs from the sales method: here slot 22 is
            // @chkTaxType where sales has @CommType. Copying lines between the two methods needs
            // the names checked, not just the indices.
            parameterValues[0x16] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parameterValues[0x16].Value = chkTaxType;
            parameterValues[0x17] = new SqlParameter("@chkPrdType", SqlDbType.Bit);
            parameterValues[0x17].Value = chkPrdType;
            parameterValues[0x18] = new SqlParameter("@OutputPrice", SqlDbType.NVarChar, 50);
            parameterValues[0x18].Value = OutputPrice;
            parameterValues[0x19] = new SqlParameter("@EnSpilling", SqlDbType.Bit);
            parameterValues[0x19].Value = EnSpilling;
            parameterValues[0x1a] = new SqlParameter("@PayMethOpt", SqlDbType.Bit);
            parameterValues[0x1a].Value = PayMethOpt;
            parameterValues[0x1b] = new SqlParameter("@chkPrdNes", SqlDbType.Bit);
            parameterValues[0x1b].Value = chkPrdNes;
            // Executes the command, then closes the layer. No result is read back.
            layer.ExecuteCommand("updat_service_voucher_setting", parameterValues);
            layer.close();
        }
        public DataTable get_sales_setting(string SalesBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@SalesBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = SalesBookNo;
            layer.open();
            DataTable table = new DataTable();
            // The DataTable created on the previous line is replaced by the one SelectData
            // returns. The returned table is what the caller gets.
            table = layer.SelectData("get_sales_setting", sqlParam);
            layer.close();
            return table;
        }

        public DataTable GetCashPayMethod(string Voucher, string Book)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[3];
            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = Voucher;
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            sqlParam[1].Value = Book;
            sqlParam[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            // The language comes from the application settings at call time, not from an argument.
            // Changing the setting between two calls changes what the procedure receives.
            sqlParam[2].Value = Properties.Settings.Default.language;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("GetCashPayMethod", sqlParam);
            layer.close();
            return table;
        }

        public DataTable GetCashPayMethodtoApplyPay(string Voucher, string Book)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[3];
            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = Voucher;
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            sqlParam[1].Value = Book;

            sqlParam[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            sqlParam[2].Value = Properties.Settings.Default.language;

            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("GetCashPayMethodtoApplyPay", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Sends a voucher type and book to the delete procedure and returns nothing. No language
        /// parameter is sent here, unlike the two read methods above.
        /// </summary>
        public void DeleteCashPayMethodUpdate(string Voucher, string Book)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] sqlParam = new SqlParameter[2];
            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value =Voucher;
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            sqlParam[1].Value =Book;
  
            layer.ExecuteCommand("DeleteCashPayMethodUpdate", sqlParam);
            layer.close();
        }

        public void UpdateCashPayMethodUpdate(string Voucher, string Book, string ID, string AccID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] sqlParam = new SqlParameter[4];
            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = Voucher;
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            sqlParam[1].Value = Book;

            sqlParam[2] = new SqlParameter("@ID", SqlDbType.Int);
            // ID is a string bound to Int. "12" is converted to 12 when the command runs. An empty
            // or non-numeric string is passed through without a DBNull check, so its handling
            // rests on the conversion at execution.
            sqlParam[2].Value = ID;
            sqlParam[3] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sqlParam[3].Value = AccID;
            

            layer.ExecuteCommand("UpdateCashPayMethodUpdate", sqlParam);
            layer.close();
        }

        public DataTable get_Service_voucher_setting(string SalesBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@SalesBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = SalesBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Service_voucher_setting", sqlParam);
            layer.close();
            return table;
        }


        /// <summary>
        /// Sends cash voucher options, 18 parameters (0x12), to update_cash_option. Three optional
        /// numeric fields (CashInc, TaxID, DayDate) turn an empty string into DBNull. StartNo and
        /// BookNo are Int with no such guard. Flags here all arrive as bool.
        /// </summary>
        public void update_cash_option(string Document, string CashInc, bool CostHide, bool PrjHide, bool Doc, string TaxID, string Tax, bool RdbInc, string DayDate, bool chkTaxType, bool chkPrdType, bool chkLoc, bool chkTaxNo, string StartNo, bool chkAddTax, string CashAccID, string BookNo, bool chkCrn)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[0x12];
            // The parameter name is @Documnt, spelled differently from the @Document used by the
            // other methods. It must match the procedure's own parameter name exactly, so do not
            // correct it on this side alone.
            parameterValues[0] = new SqlParameter("@Documnt", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = Document;
            parameterValues[1] = new SqlParameter("@CashInc", SqlDbType.Int);
            // CashInc is Int. For example "" becomes DBNull (NULL in the database), and "3" is
            // converted to 3 when the command runs. Only the exact empty string is replaced; " "
            // or null pass through unchanged.
            parameterValues[1].Value = (CashInc != string.Empty) ? CashInc : ((object) DBNull.Value);
            parameterValues[2] = new SqlParameter("@CostHide", SqlDbType.Bit);
            parameterValues[2].Value = CostHide;
            parameterValues[3] = new SqlParameter("@PrjHide", SqlDbType.Bit);
            parameterValues[3].Value = PrjHide;
            parameterValues[4] = new SqlParameter("@Doc", SqlDbType.Bit);
            parameterValues[4].Value = Doc;
            parameterValues[5] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // TaxID is NVarChar, yet an empty string is still turned into DBNull, so a blank tax
            // account is stored as NULL rather than as an empty string.
            parameterValues[5].Value = (TaxID != string.Empty) ? TaxID : ((object) DBNull.Value);
            parameterValues[6] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            parameterValues[6].Value = Tax;
            parameterValues[7] = new SqlParameter("@DayDate", SqlDbType.Int);
            // DayDate is bound as Int, not a date type, and uses the same empty-to-DBNull rule as
            // CashInc.
            parameterValues[7].Value = (DayDate != string.Empty) ? DayDate : ((object) DBNull.Value);
            parameterValues[8] = new SqlParameter("@RdbInc", SqlDbType.Bit);
            parameterValues[8].Value = RdbInc;
            parameterValues[9] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parameterValues[9].Value = chkTaxType;
            parameterValues[10] = new SqlParameter("@chkPrdType", SqlDbType.Bit);
            parameterValues[10].Value = chkPrdType;
            parameterValues[11] = new SqlParameter("@chkLoc", SqlDbType.Bit);
            parameterValues[11].Value = chkLoc;
            parameterValues[12] = new SqlParameter("@chkTaxNo", SqlDbType.Bit);
            parameterValues[12].Value = chkTaxNo;
            parameterValues[13] = new SqlParameter("@StartNo", SqlDbType.Int);
            // StartNo has no empty-string guard, unlike CashInc and DayDate. Its text goes to the
            // Int conversion as it is.
            parameterValues[13].Value = StartNo;
            parameterValues[14] = new SqlParameter("@chkAddTax", SqlDbType.Bit);
            parameterValues[14].Value = chkAddTax;
            parameterValues[15] = new SqlParameter("@CashAccID", SqlDbType.NVarChar, 50);
            parameterValues[15].Value = CashAccID;
            parameterValues[0x10] = new SqlParameter("@BookNo", SqlDbType.Int);
            // The book number is bound as Int here, while most other methods send their book
            // number as NVarChar(50). A non-numeric book string cannot be converted at execution.
            parameterValues[0x10].Value = BookNo;
            parameterValues[0x11] = new SqlParameter("@chkCrn", SqlDbType.Bit);
            parameterValues[0x11].Value = chkCrn;
            layer.ExecuteCommand("update_cash_option", parameterValues);
            layer.close();
        }

        public DataTable get_chash_option(string CashBook)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@CashBook", SqlDbType.Int) };
            sqlParam[0].Value = CashBook;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_chash_option", sqlParam);
            layer.close();
            return table;
        }

        public void update_pruch_option(string PruchBookNo, string Document, string chkRak, string chkRemarks, string Detels, string chkDely, string sales_auto_discount, bool chkQty, bool chkQty3, bool chkDate, bool CastPrj, string Detels1, string Detels2, bool chkTaxFact, bool chkTax, bool chkNetWtax, string Detels3, string ReportName, bool chkStor, bool ChkExpiryDate, bool SerialNo, bool chkcrn, bool cashPay, string TaxAccIDSide, bool ChkAddTaxSide, bool chkTaxTypeSide, bool chkPrdTypeSide, bool chkLocSide, bool chkTaxNoSide, bool chkCrnSide, string TaxPrcentSide, bool DescEffect, bool DescEffectValue, bool chkSaveStor, string cmbDefultPrice, bool ChkPartNum, bool ChkSaveCast)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // 0x25 is 37. Slots 0 to 36 are all assigned, though not in index order.
            SqlParameter[] parameterValues = new SqlParameter[0x25];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Detels", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Detels;
            // Slot 5 is skipped here and filled further down with @ReportName. Removing that later
            // assignment would leave slot 5 null in the array.
            parameterValues[6] = new SqlParameter("@chkDely", SqlDbType.Bit);
            parameterValues[6].Value = chkDely;
            parameterValues[7] = new SqlParameter("@sales_auto_discount", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = sales_auto_discount;
            parameterValues[8] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[8].Value = chkQty3;
            parameterValues[9] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[9].Value = chkQty;
            parameterValues[10] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[10].Value = chkDate;
            parameterValues[11] = new SqlParameter("@CastPrj", SqlDbType.Bit);
            parameterValues[11].Value = CastPrj;
            parameterValues[12] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = Detels1;
            parameterValues[13] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Detels2;
            parameterValues[14] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxFact;
            parameterValues[15] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[15].Value = chkNetWtax;
            parameterValues[0x10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkTax;
            parameterValues[0x11] = new SqlParameter("@Detels3", SqlDbType.NVarChar, 50);
            parameterValues[0x11].Value = Detels3;
            // This is where slot 5 is filled, out of index order, with the report name. Slot 18
            // (0x12), which holds ReportName in the sales method, carries @chkStor in this one.
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[0x12] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[0x12].Value = chkStor;
            parameterValues[0x13] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[0x13].Value = ChkExpiryDate;
            parameterValues[20] = new SqlParameter("@SerialNo", SqlDbType.Bit);
            parameterValues[20].Value = SerialNo;
            parameterValues[0x15] = new SqlParameter("@chkcrn", SqlDbType.Bit);
            parameterValues[0x15].Value = chkcrn;
            parameterValues[0x16] = new SqlParameter("@cashPay", SqlDbType.Bit);
            parameterValues[0x16].Value = cashPay;

            parameterValues[0x17] = new SqlParameter("@TaxAccIDSide", SqlDbType.NVarChar, 50);
            parameterValues[0x17].Value = TaxAccIDSide;
            parameterValues[0x18] = new SqlParameter("@ChkAddTaxSide", SqlDbType.Bit);
            parameterValues[0x18].Value = ChkAddTaxSide;
            parameterValues[0x19] = new SqlParameter("@chkTaxTypeSide", SqlDbType.Bit);
            parameterValues[0x19].Value = chkTaxTypeSide;
            parameterValues[0x1a] = new SqlParameter("@chkPrdTypeSide", SqlDbType.Bit);
            parameterValues[0x1a].Value = chkPrdTypeSide;
            parameterValues[0x1b] = new SqlParameter("@chkLocSide", SqlDbType.Bit);
            parameterValues[0x1b].Value = chkLocSide;
            parameterValues[0x1c] = new SqlParameter("@chkTaxNoSide", SqlDbType.Bit);
            parameterValues[0x1c].Value = chkTaxNoSide;
            parameterValues[0x1d] = new SqlParameter("@chkCrnSide", SqlDbType.Bit);
            parameterValues[0x1d].Value = chkCrnSide;
            parameterValues[30] = new SqlParameter("@TaxPrcentSide", SqlDbType.Money);
            // Same rule as in the sales method: "" becomes DBNull and "15" is converted to Money
            // at execution.
            parameterValues[30].Value = (TaxPrcentSide != string.Empty) ? TaxPrcentSide : ((object) DBNull.Value);
            parameterValues[0x1f] = new SqlParameter("@DescEffect", SqlDbType.Bit);
            parameterValues[0x1f].Value = DescEffect;
            parameterValues[0x20] = new SqlParameter("@DescEffectValue", SqlDbType.Bit);
            parameterValues[0x20].Value = DescEffectValue;
            parameterValues[0x21] = new SqlParameter("@chkSaveStor", SqlDbType.Bit);
            parameterValues[0x21].Value = chkSaveStor;
            parameterValues[0x22] = new SqlParameter("@cmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[0x22].Value = cmbDefultPrice;
            parameterValues[0x23] = new SqlParameter("@ChkPartNum", SqlDbType.Bit);
            parameterValues[0x23].Value = ChkPartNum;
            parameterValues[0x24] = new SqlParameter("@ChkSaveCast", SqlDbType.Bit);
            parameterValues[0x24].Value = ChkSaveCast;
            // Executes once with all 37 slots set, then closes the layer.
            layer.ExecuteCommand("update_pruch_option", parameterValues);
            layer.close();
        }

        public void update_Sreturn_option(string PruchBookNo, string Document, string chkRak, string chkRemarks, string Detels, string chkDely, string sales_auto_discount, bool chkQty, bool chkQty3, bool chkDate, bool CastPrj, string Detels1, string Detels2, bool chkTaxFact, bool chkTax, bool chkNetWtax, string Detels3, string ReportName, bool chkStor, bool ChkExpiryDate, bool SerialNo, string Detels4, string Detels5, string selectCost, string selectPrice,bool chkPartNum,bool ChkSaveCast,bool chkSaveStor)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // 0x1c is 28; slots 0 to 27 are filled, with slot 5 assigned later.
            SqlParameter[] parameterValues = new SqlParameter[0x1c];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Detels", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Detels;
            parameterValues[6] = new SqlParameter("@chkDely", SqlDbType.Bit);
            parameterValues[6].Value = chkDely;
            parameterValues[7] = new SqlParameter("@sales_auto_discount", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = sales_auto_discount;
            parameterValues[8] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[8].Value = chkQty3;
            parameterValues[9] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[9].Value = chkQty;
            parameterValues[10] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[10].Value = chkDate;
            parameterValues[11] = new SqlParameter("@CastPrj", SqlDbType.Bit);
            parameterValues[11].Value = CastPrj;
            parameterValues[12] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = Detels1;
            parameterValues[13] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Detels2;
            parameterValues[14] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxFact;
            parameterValues[15] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[15].Value = chkNetWtax;
            parameterValues[0x10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkTax;
            parameterValues[0x11] = new SqlParameter("@Detels3", SqlDbType.NVarChar, 50);
            parameterValues[0x11].Value = Detels3;
            // Slot 5 is filled here, after slot 17, with the report name. This keeps the array
            // without gaps.
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[0x12] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[0x12].Value = chkStor;
            parameterValues[0x13] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[0x13].Value = ChkExpiryDate;
            parameterValues[20] = new SqlParameter("@SerialNo", SqlDbType.Bit);
            parameterValues[20].Value = SerialNo;
            parameterValues[0x15] = new SqlParameter("@Detels4", SqlDbType.NVarChar, 50);
            parameterValues[0x15].Value = Detels4;
            parameterValues[0x16] = new SqlParameter("@Detels5", SqlDbType.NVarChar, 50);
            parameterValues[0x16].Value = Detels5;
            parameterValues[0x17] = new SqlParameter("@selectCost", SqlDbType.NVarChar, 50);
            parameterValues[0x17].Value = selectCost;
            parameterValues[0x18] = new SqlParameter("@selectPrice", SqlDbType.NVarChar, 50);
            parameterValues[0x18].Value = selectPrice;
            parameterValues[0x19] = new SqlParameter("@chkPartNum", SqlDbType.Bit);
            parameterValues[0x19].Value = chkPartNum;
            parameterValues[0x1a] = new SqlParameter("@ChkSaveCast", SqlDbType.Bit);
            parameterValues[0x1a].Value = ChkSaveCast;
            parameterValues[0x1b] = new SqlParameter("@chkSaveStor", SqlDbType.Bit);
            parameterValues[0x1b].Value = chkSaveStor;
            layer.ExecuteCommand("update_Sreturn_option", parameterValues);
            layer.close();
        }

        public DataTable get_pruch_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_pruch_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_Sreturn_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Sreturn_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_Preturn_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Preturn_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads stock-transfer options for one book, the counterpart of update_Stransfer_option.
        /// </summary>
        public DataTable get_Stransfer_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Stransfer_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads production options for one book, the counterpart of update_Prodection_option.
        /// </summary>
        public DataTable get_Prodection_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Prodection_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads store-out options for one book, the counterpart of update_storOut_option.
        /// </summary>
        public DataTable get_StorOut_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_StorOut_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads store-in options for one book, the counterpart of update_StorIn_option.
        /// </summary>
        public DataTable get_StorIn_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_StorIn_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable chek_Acc_to_import_voucher(string ID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ID;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("chek_Acc_to_import_voucher", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Same shape as chek_Acc_to_import_voucher, with its own procedure, for a product
        /// identifier.
        /// </summary>
        public DataTable chek_Prd_to_import_voucher(string ID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ID;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("chek_Prd_to_import_voucher", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Same shape again, with its own procedure, for a cost identifier.
        /// </summary>
        public DataTable chek_Cost_to_import_voucher(string ID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ID;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("chek_Cost_to_import_voucher", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Same shape again, with its own procedure, for a project identifier.
        /// </summary>
        public DataTable chek_Prj_to_import_voucher(string ID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ID;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("chek_Prj_to_import_voucher", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Sends entry voucher options, 24 parameters (0x18), for one entry book. CostHide, PrjHide
        /// and Doc are strings bound as NVarChar, while chkOrdCard, chkStor, ChkQty, chkUnit and
        /// chkRak are strings bound as Bit. Only TaxID gets the empty-to-DBNull rule.
        /// </summary>
        public void update_ent_option(string EntBookNo, string Document, string CostHide, string PrjHide, string Doc, string chkOrdCard, string chkStor, string ChkQty, string chkUnit, string DefultPrice, string chkRak, bool ChkQty1, string TaxID, string Tax, bool chkTaxType, bool chkPrdType, bool chkLoc, bool chkTaxNo, bool chkDes, string ReportName, bool chkAddTax, bool chkDate, bool chkCrn,bool ChkSerialNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[0x18];
            parameterValues[0] = new SqlParameter("@EntBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = EntBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            // CostHide is NVarChar(50) here but Bit in update_cash_option, so each procedure's own
            // column type decides how the same-named value is stored.
            parameterValues[2] = new SqlParameter("@CostHide", SqlDbType.NVarChar, 50);
            parameterValues[2].Value = CostHide;
            parameterValues[3] = new SqlParameter("@PrjHide", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = PrjHide;
            parameterValues[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Doc;
            parameterValues[5] = new SqlParameter("@chkOrdCard", SqlDbType.Bit);
            parameterValues[5].Value = chkOrdCard;
            parameterValues[6] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[6].Value = chkStor;
            parameterValues[7] = new SqlParameter("@ChkQty", SqlDbType.Bit);
            parameterValues[7].Value = ChkQty;
            parameterValues[8] = new SqlParameter("@chkUnit", SqlDbType.Bit);
            parameterValues[8].Value = chkUnit;
            parameterValues[9] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[9].Value = DefultPrice;
            parameterValues[10] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[10].Value = chkRak;
            parameterValues[11] = new SqlParameter("@ChkQty1", SqlDbType.Bit);
            parameterValues[11].Value = ChkQty1;
            parameterValues[12] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // A blank tax account is stored as NULL rather than as an empty string. Tax, on the
            // next slot, has no such rule.
            parameterValues[12].Value = (TaxID != string.Empty) ? TaxID : ((object) DBNull.Value);
            parameterValues[13] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Tax;
            parameterValues[14] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxType;
            parameterValues[15] = new SqlParameter("@chkPrdType", SqlDbType.Bit);
            parameterValues[15].Value = chkPrdType;
            parameterValues[0x10] = new SqlParameter("@chkLoc", SqlDbType.Bit);
            parameterValues[0x10].Value = chkLoc;
            parameterValues[0x11] = new SqlParameter("@chkTaxNo", SqlDbType.Bit);
            parameterValues[0x11].Value = chkTaxNo;
            parameterValues[0x12] = new SqlParameter("@chkDes", SqlDbType.Bit);
            parameterValues[0x12].Value = chkDes;
            parameterValues[0x13] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[0x13].Value = ReportName;
            parameterValues[0x14] = new SqlParameter("@chkAddTax", SqlDbType.Bit);
            parameterValues[0x14].Value = chkAddTax;
            parameterValues[0x15] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[0x15].Value = chkDate;
            parameterValues[0x16] = new SqlParameter("@chkCrn", SqlDbType.Bit);
            parameterValues[0x16].Value = chkCrn;
            parameterValues[0x17] = new SqlParameter("@ChkSerialNo", SqlDbType.Bit);
            parameterValues[0x17].Value = ChkSerialNo;
            layer.ExecuteCommand("update_ent_option", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Sends opening-entry options with 11 parameters and no book number, so there is a single
        /// set of values, not one per book. Its read side, get_open_ent_option, likewise sends no
        /// key.
        /// </summary>
        public void update_open_ent_option(string CostHide, string PrjHide, string Doc, string chkOrdCard, string chkStor, string ChkQty, string chkUnit, string DefultPrice, string chkRak, bool ChkQty1, bool chkCrn)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // Eleven slots, 0 to 10. Slots 2 to 7 are filled first, then 0 and 1 (@chkUnit and
            // @DefultPrice), then 8 to 10, so no index is left empty.
            SqlParameter[] parameterValues = new SqlParameter[11];
            parameterValues[2] = new SqlParameter("@CostHide", SqlDbType.NVarChar, 50);
            parameterValues[2].Value = CostHide;
            parameterValues[3] = new SqlParameter("@PrjHide", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = PrjHide;
            parameterValues[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Doc;
            parameterValues[5] = new SqlParameter("@chkOrdCard", SqlDbType.Bit);
            parameterValues[5].Value = chkOrdCard;
            parameterValues[6] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[6].Value = chkStor;
            parameterValues[7] = new SqlParameter("@ChkQty", SqlDbType.Bit);
            parameterValues[7].Value = ChkQty;
            // Slot 0 holds @chkUnit and slot 1 holds @DefultPrice, even though both are declared
            // later in the signature. The values still match their names.
            parameterValues[0] = new SqlParameter("@chkUnit", SqlDbType.Bit);
            parameterValues[0].Value = chkUnit;
            parameterValues[1] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = DefultPrice;
            parameterValues[8] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[8].Value = chkRak;
            parameterValues[9] = new SqlParameter("@ChkQty1", SqlDbType.Bit);
            parameterValues[9].Value = ChkQty1;
            parameterValues[10] = new SqlParameter("@chkCrn", SqlDbType.Bit);
            parameterValues[10].Value = chkCrn;
            layer.ExecuteCommand("update_open_ent_option", parameterValues);
            layer.close();
        }

        public DataTable get_ent_option(string EntBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@EntBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = EntBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_ent_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Passes null instead of a parameter array because the procedure takes no arguments. How
        /// SelectData treats null is decided inside the data layer.
        /// </summary>
        public DataTable get_open_ent_option()
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_open_ent_option", null);
            layer.close();
            return table;
        }

        public void updat_dlly_option(string SalesBookNo, string Document, string chkRak, string chkRemarks, string DefultPrice, bool chkQty, bool chkQty3, string RefPrice, string PrdID, bool chkGetPrj, bool chkGetStror, bool chkGetSNo, string ReportName)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[13];
            // SalesBookNo is the caller's delivery book number and is bound as @DelyBookNo. The
            // argument name and the parameter name differ, but they carry the same value.
            parameterValues[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = DefultPrice;
            parameterValues[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[5].Value = chkQty3;
            parameterValues[6] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[6].Value = chkQty;
            parameterValues[7] = new SqlParameter("@RefPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = RefPrice;
            parameterValues[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            // PrdID is optional: "" becomes DBNull, so a delivery book with no default product is
            // stored as NULL.
            parameterValues[8].Value = (PrdID != string.Empty) ? PrdID : ((object) DBNull.Value);
            parameterValues[9] = new SqlParameter("@chkGetPrj", SqlDbType.Bit);
            parameterValues[9].Value = chkGetPrj;
            parameterValues[10] = new SqlParameter("@chkGetStror", SqlDbType.Bit);
            parameterValues[10].Value = chkGetStror;
            parameterValues[11] = new SqlParameter("@chkGetSNo", SqlDbType.Bit);
            parameterValues[11].Value = chkGetSNo;
            parameterValues[12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = ReportName;
            layer.ExecuteCommand("updat_dlly_option", parameterValues);
            layer.close();
        }

        public void updat_dllyIn_option(string SalesBookNo, string Document, string Cost, string chkRemarks, string Prj, bool chkQty, bool chkQty3, bool chkTaxFact, bool chkTax, bool chkNetWtax, string ReportName, string CmbDefultPrice)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[12];
            parameterValues[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            // Cost is a string sent as Bit here, whereas Prj two slots later stays NVarChar(50).
            // The two similar-looking arguments are converted differently.
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Prj;
            parameterValues[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[5].Value = chkQty3;
            parameterValues[6] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[6].Value = chkQty;
            parameterValues[7] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[7].Value = chkTaxFact;
            parameterValues[8] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[8].Value = chkNetWtax;
            parameterValues[9] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[9].Value = chkTax;
            parameterValues[10] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[10].Value = ReportName;
            parameterValues[11] = new SqlParameter("@CmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[11].Value = CmbDefultPrice;
            layer.ExecuteCommand("updat_dllyIn_option", parameterValues);
            layer.close();
        }

        public void update_Preturn_option(string PruchBookNo, string Document, string chkRak, string chkRemarks, string Detels, string chkDely, string sales_auto_discount, bool chkQty, bool chkQty3, bool chkDate, bool CastPrj, string Detels1, string Detels2, bool chkTaxFact, bool chkTax, bool chkNetWtax, string Detels3, string ReportName, bool chkStor, bool ChkExpiryDate, bool SerialNo, string cmbDefultPrice,bool chkPartNum ,bool ChkSaveCast,bool chkSaveStor)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[0x19];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@Detels", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Detels;
            parameterValues[6] = new SqlParameter("@chkDely", SqlDbType.Bit);
            parameterValues[6].Value = chkDely;
            parameterValues[7] = new SqlParameter("@sales_auto_discount", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = sales_auto_discount;
            parameterValues[8] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[8].Value = chkQty3;
            parameterValues[9] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[9].Value = chkQty;
            parameterValues[10] = new SqlParameter("@chkDate", SqlDbType.Bit);
            parameterValues[10].Value = chkDate;
            parameterValues[11] = new SqlParameter("@CastPrj", SqlDbType.Bit);
            parameterValues[11].Value = CastPrj;
            parameterValues[12] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = Detels1;
            parameterValues[13] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = Detels2;
            parameterValues[14] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[14].Value = chkTaxFact;
            parameterValues[15] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[15].Value = chkNetWtax;
            parameterValues[0x10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkTax;
            parameterValues[0x11] = new SqlParameter("@Detels3", SqlDbType.NVarChar, 50);
            parameterValues[0x11].Value = Detels3;
            // Slot 5 is filled here, out of order, with the report name, so the array has no gap.
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[0x12] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[0x12].Value = chkStor;
            parameterValues[0x13] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[0x13].Value = ChkExpiryDate;
            parameterValues[20] = new SqlParameter("@SerialNo", SqlDbType.Bit);
            parameterValues[20].Value = SerialNo;
            parameterValues[0x15] = new SqlParameter("@cmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[0x15].Value = cmbDefultPrice;
            parameterValues[0x16] = new SqlParameter("@chkPartNum", SqlDbType.Bit);
            parameterValues[0x16].Value = chkPartNum;
            parameterValues[0x17] = new SqlParameter("@ChkSaveCast", SqlDbType.Bit);
            parameterValues[0x17].Value = ChkSaveCast;
            parameterValues[0x18] = new SqlParameter("@chkSaveStor", SqlDbType.Bit);
            parameterValues[0x18].Value = chkSaveStor;
            layer.ExecuteCommand("update_Preturn_option", parameterValues);
            layer.close();
        }

        public void update_Stransfer_option(string PruchBookNo, string Document, string chkRemarks, bool chkQty, bool chkQty3, string Report ,bool ChkExpiryDate,string CmbDefultPrice,bool SaveStor,bool chkSn)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[10];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[4].Value = chkQty3;
            // Slot 2 is filled after slots 3 and 4. The assignment order differs from the index
            // order, but each index 0 to 9 is set once.
            parameterValues[2] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[2].Value = chkQty;
            parameterValues[5] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = Report;
            parameterValues[6] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[6].Value = ChkExpiryDate;
            parameterValues[7] = new SqlParameter("@CmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = CmbDefultPrice;
            parameterValues[8] = new SqlParameter("@SaveStor", SqlDbType.Bit);
            parameterValues[8].Value = SaveStor;
            parameterValues[9] = new SqlParameter("@chkSn", SqlDbType.Bit);
            parameterValues[9].Value = chkSn;
            layer.ExecuteCommand("update_Stransfer_option", parameterValues);
            layer.close();
        }

        public void update_Prodection_option(string PruchBookNo, string Document, string chkRemarks, bool chkQty, bool chkQty3, string Report, string AccID1, string AccID, string SelectRDB, bool chkStor, string CmbDefultPrice, bool chkSerialNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[12];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[2].Value = chkQty;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[4].Value = chkQty3;
            parameterValues[5] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = Report;
            parameterValues[6] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            parameterValues[6].Value = AccID1;
            parameterValues[7] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = AccID;
            parameterValues[8] = new SqlParameter("@SelectRDB", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = SelectRDB;
            parameterValues[9] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parameterValues[9].Value = chkStor;
            parameterValues[10] = new SqlParameter("@CmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[10].Value = CmbDefultPrice;
            parameterValues[11] = new SqlParameter("@chkSerialNo", SqlDbType.Bit);
            parameterValues[11].Value = chkSerialNo;
            layer.ExecuteCommand("update_Prodection_option", parameterValues);
            layer.close();
        }

        public void update_storOut_option(string PruchBookNo, string Document, string chkRemarks, bool chkQty, bool chkQty3, string SelectRdb, string Report ,bool ChkExpiryDate,string CmbDefultPrice,bool chkSn)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[10];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[4].Value = chkQty3;
            parameterValues[2] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[2].Value = chkQty;
            parameterValues[5] = new SqlParameter("@SelectRdb", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = SelectRdb;
            parameterValues[6] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parameterValues[6].Value = Report;
            parameterValues[7] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[7].Value = ChkExpiryDate;
            parameterValues[8] = new SqlParameter("@CmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = CmbDefultPrice;
            parameterValues[9] = new SqlParameter("@chkSn", SqlDbType.Bit);
            parameterValues[9].Value = chkSn;
            layer.ExecuteCommand("update_storOut_option", parameterValues);
            layer.close();


        }

        /// <summary>
        /// Sends store-in options, 9 parameters, indices 0 to 8. Slot 2 is again filled after slots
        /// 3 and 4, and chkRemarks is a string bound to Bit.
        /// </summary>
        public void update_StorIn_option(string PruchBookNo, string Document, string chkRemarks, bool chkQty, bool chkQty3, string Report, bool ChkExpiryDate, string CmbDefultPrice,bool chkSn)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[9];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[4].Value = chkQty3;
            parameterValues[2] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[2].Value = chkQty;
            parameterValues[5] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = Report;
            parameterValues[6] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[6].Value = ChkExpiryDate;
            parameterValues[7] = new SqlParameter("@CmbDefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = CmbDefultPrice;
            parameterValues[8] = new SqlParameter("@chkSn", SqlDbType.Bit);
            parameterValues[8].Value = chkSn;
            layer.ExecuteCommand("update_StorIn_option", parameterValues);
            layer.close();
        }

        public DataTable get_dely_option(string DelyBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = DelyBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_dely_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_delyIn_option(string DelyBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = DelyBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_delyIn_option", sqlParam);
            layer.close();
            return table;
        }

        public void updat_pay_not_option(string PayNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName, bool chkShowDesc, string CashAccID, bool chkEnglish)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[9];
            parameterValues[0] = new SqlParameter("@PayNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PayNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            // Cost and Prj are converted to bits at execution, so the caller must pass text the
            // Bit conversion accepts.
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[6] = new SqlParameter("@chkShowDesc", SqlDbType.Bit);
            parameterValues[6].Value = chkShowDesc;
            parameterValues[7] = new SqlParameter("@CashAccID", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = CashAccID;
            parameterValues[8] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            parameterValues[8].Value = chkEnglish;
            layer.ExecuteCommand("updat_pay_not_option", parameterValues);
            layer.close();
        }

        public DataTable get_pay_not_option(string PayNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PayNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PayNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_pay_not_option", sqlParam);
            layer.close();
            return table;
        }

        public void updat_rec_not_option(string RecNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName, bool chkShowDesc, string CashAccID, bool chkPrintStatement, bool chkEnglish)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[10];
            parameterValues[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = RecNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[6] = new SqlParameter("@chkShowDesc", SqlDbType.Bit);
            parameterValues[6].Value = chkShowDesc;
            parameterValues[7] = new SqlParameter("@CashAccID", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = CashAccID;
            parameterValues[8] = new SqlParameter("@chkPrintStatement", SqlDbType.Bit);
            parameterValues[8].Value = chkPrintStatement;
            parameterValues[9] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            parameterValues[9].Value = chkEnglish;
            layer.ExecuteCommand("updat_rec_not_option", parameterValues);
            layer.close();
        }

        public void updat_CrnPurchase_option(string RecNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[6];
            parameterValues[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = RecNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            layer.ExecuteCommand("updat_CrnPurchase_option", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Same six parameters as updat_CrnPurchase_option, sent to the sales credit-note
        /// procedure. The two methods differ only in the procedure name.
        /// </summary>
        public void updat_CrnSales_option(string RecNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[6];
            parameterValues[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = RecNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            layer.ExecuteCommand("updat_CrnSales_option", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Sends credit-note options, 12 parameters: the six shared note fields plus tax settings
        /// and an on-account flag. TaxID is sent as text, even when empty; only TaxPercent gets the
        /// empty-to-DBNull rule.
        /// </summary>
        public void updat_credit_not_option(string RecNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName, string TaxID, string TaxPercent, bool InckudeTax, string TaxType, string Loc, bool chkOnAcc)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[12];
            parameterValues[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = RecNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // No empty check here, unlike the cash and entry methods, so an empty TaxID reaches
            // the procedure as an empty string, not as NULL.
            parameterValues[6].Value = TaxID;
            parameterValues[7] = new SqlParameter("@TaxPercent", SqlDbType.Int);
            // TaxPercent is bound as Int, so a fractional percentage string cannot be converted.
            // For example "" becomes DBNull and "5" becomes 5.
            parameterValues[7].Value = (TaxPercent != string.Empty) ? TaxPercent : ((object) DBNull.Value);
            parameterValues[8] = new SqlParameter("@InckudeTax", SqlDbType.Bit);
            parameterValues[8].Value = InckudeTax;
            parameterValues[9] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parameterValues[9].Value = TaxType;
            parameterValues[10] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            parameterValues[10].Value = Loc;
            parameterValues[11] = new SqlParameter("@chkOnAcc", SqlDbType.Bit);
            parameterValues[11].Value = chkOnAcc;
            layer.ExecuteCommand("updat_credit_not_option", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Same 12 parameters and rules as updat_credit_not_option, sent to the debit-note
        /// procedure. Only the procedure name differs.
        /// </summary>
        public void updat_Debit_not_option(string RecNotBookNo, string Document, string Cost, string Prj, bool chkGetDeteles, string ReportName, string TaxID, string TaxPercent, bool InckudeTax, string TaxType, string Loc, bool chkOnAcc)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[12];
            parameterValues[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = RecNotBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@Cost", SqlDbType.Bit);
            parameterValues[2].Value = Cost;
            parameterValues[3] = new SqlParameter("@Prj", SqlDbType.Bit);
            parameterValues[3].Value = Prj;
            parameterValues[4] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[4].Value = chkGetDeteles;
            parameterValues[5] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = ReportName;
            parameterValues[6] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            parameterValues[6].Value = TaxID;
            parameterValues[7] = new SqlParameter("@TaxPercent", SqlDbType.Int);
            parameterValues[7].Value = (TaxPercent != string.Empty) ? TaxPercent : ((object) DBNull.Value);
            parameterValues[8] = new SqlParameter("@InckudeTax", SqlDbType.Bit);
            parameterValues[8].Value = InckudeTax;
            parameterValues[9] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parameterValues[9].Value = TaxType;
            parameterValues[10] = new SqlParameter("@Loc", SqlDbType.NVarChar, 50);
            parameterValues[10].Value = Loc;
            parameterValues[11] = new SqlParameter("@chkOnAcc", SqlDbType.Bit);
            parameterValues[11].Value = chkOnAcc;
            layer.ExecuteCommand("updat_Debit_not_option", parameterValues);
            layer.close();
        }

        public DataTable get_rec_not_option(string RecNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = RecNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_rec_not_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_CrnPurchase_option(string RecNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = RecNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_CrnPurchase_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads sales credit-note options with the same key name.
        /// </summary>
        public DataTable get_CrnSales_option(string RecNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = RecNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_CrnSales_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads credit-note options; the procedure name uses a capital C.
        /// </summary>
        public DataTable get_Credit_not_option(string RecNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = RecNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Credit_not_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads debit-note options with the same key name.
        /// </summary>
        public DataTable get_Debit_not_option(string RecNotBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = RecNotBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Debit_not_option", sqlParam);
            layer.close();
            return table;
        }

        public void updat_checque_in_option(string ChequeINBookNo, string Document, string CostHide, string PrjHide, string Doc, bool chkImagePrint, bool chkGetDeteles, string ReportName, bool chkEXE, bool chkMultiChic, string TaxID, string Tax, bool chkTaxType, bool chkPrdType, bool chkLoc, bool chkTaxNo, bool chkAddTax, bool chkPrintStatement, bool IsTableRpt, bool chkEnglish)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[20];
            parameterValues[0] = new SqlParameter("@ChequeINBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = ChequeINBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@CostHide", SqlDbType.NVarChar, 50);
            parameterValues[2].Value = CostHide;
            parameterValues[3] = new SqlParameter("@PrjHide", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = PrjHide;
            parameterValues[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Doc;
            parameterValues[5] = new SqlParameter("@chkImagePrint", SqlDbType.Bit);
            parameterValues[5].Value = chkImagePrint;
            parameterValues[6] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[6].Value = chkGetDeteles;
            parameterValues[7] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = ReportName;
            parameterValues[8] = new SqlParameter("@chkEXE", SqlDbType.Bit);
            parameterValues[8].Value = chkEXE;
            parameterValues[9] = new SqlParameter("@chkMultiChic", SqlDbType.Bit);
            parameterValues[9].Value = chkMultiChic;
            parameterValues[10] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            // A blank tax account becomes NULL, the same rule as in update_cash_option and
            // update_ent_option.
            parameterValues[10].Value = (TaxID != string.Empty) ? TaxID : ((object) DBNull.Value);
            parameterValues[11] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            parameterValues[11].Value = Tax;
            parameterValues[12] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parameterValues[12].Value = chkTaxType;
            parameterValues[13] = new SqlParameter("@chkPrdType", SqlDbType.Bit);
            parameterValues[13].Value = chkPrdType;
            parameterValues[14] = new SqlParameter("@chkLoc", SqlDbType.Bit);
            parameterValues[14].Value = chkLoc;
            parameterValues[15] = new SqlParameter("@chkTaxNo", SqlDbType.Bit);
            parameterValues[15].Value = chkTaxNo;
            parameterValues[0x10] = new SqlParameter("@chkAddTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkAddTax;
            parameterValues[0x11] = new SqlParameter("@chkPrintStatement", SqlDbType.Bit);
            parameterValues[0x11].Value = chkPrintStatement;
            parameterValues[0x12] = new SqlParameter("@IsTableRpt", SqlDbType.Bit);
            parameterValues[0x12].Value = IsTableRpt;
            parameterValues[0x13] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            parameterValues[0x13].Value = chkEnglish;
            layer.ExecuteCommand("updat_checque_in_option", parameterValues);
            layer.close();
        }

        public void updat_checque_Out_option(string ChequeOutBookNo, string Document, string CostHide, string PrjHide, bool chkImagePrint, string chkReport, bool chkGetDeteles, string ReportName, bool chkEXE, bool chkMultiChic, string TaxID, string Tax, bool chkTaxType, bool chkPrdType, bool chkLoc, bool chkTaxNo, bool chkAddTax, bool IsTableRpt, bool chkEnglish, bool chkPayOnly, string PayOnlyText)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[0x15];
            parameterValues[0] = new SqlParameter("@ChequeOutBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = ChequeOutBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@CostHide", SqlDbType.NVarChar, 50);
            parameterValues[2].Value = CostHide;
            parameterValues[3] = new SqlParameter("@PrjHide", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = PrjHide;
            parameterValues[4] = new SqlParameter("@chkImagePrint", SqlDbType.Bit);
            parameterValues[4].Value = chkImagePrint;
            // chkReport is bound as NVarChar(50), not Bit, despite the chk prefix, so its string
            // is stored as text.
            parameterValues[5] = new SqlParameter("@chkReport", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = chkReport;
            parameterValues[6] = new SqlParameter("@chkGetDeteles", SqlDbType.Bit);
            parameterValues[6].Value = chkGetDeteles;
            parameterValues[7] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = ReportName;
            parameterValues[8] = new SqlParameter("@chkEXE", SqlDbType.Bit);
            parameterValues[8].Value = chkEXE;
            parameterValues[9] = new SqlParameter("@chkMultiChic", SqlDbType.Bit);
            parameterValues[9].Value = chkMultiChic;
            parameterValues[10] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            parameterValues[10].Value = (TaxID != string.Empty) ? TaxID : ((object) DBNull.Value);
            parameterValues[11] = new SqlParameter("@Tax", SqlDbType.NVarChar, 50);
            parameterValues[11].Value = Tax;
            parameterValues[12] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parameterValues[12].Value = chkTaxType;
            parameterValues[13] = new SqlParameter("@chkPrdType", SqlDbType.Bit);
            parameterValues[13].Value = chkPrdType;
            parameterValues[14] = new SqlParameter("@chkLoc", SqlDbType.Bit);
            parameterValues[14].Value = chkLoc;
            parameterValues[15] = new SqlParameter("@chkTaxNo", SqlDbType.Bit);
            parameterValues[15].Value = chkTaxNo;
            parameterValues[0x10] = new SqlParameter("@chkAddTax", SqlDbType.Bit);
            parameterValues[0x10].Value = chkAddTax;
            parameterValues[0x11] = new SqlParameter("@IsTableRpt", SqlDbType.Bit);
            parameterValues[0x11].Value = IsTableRpt;
            parameterValues[0x12] = new SqlParameter("@chkEnglish", SqlDbType.Bit);
            parameterValues[0x12].Value = chkEnglish;
            parameterValues[0x13] = new SqlParameter("@chkPayOnly", SqlDbType.Bit);
            parameterValues[0x13].Value = chkPayOnly;
            // PayOnlyText is limited to 50 characters by its parameter size. A longer string is
            // cut to 50 when sent.
            parameterValues[20] = new SqlParameter("@PayOnlyText", SqlDbType.NVarChar, 50);
            parameterValues[20].Value = PayOnlyText;
            layer.ExecuteCommand("updat_checque_Out_option", parameterValues);
            layer.close();
        }

        public DataTable get_checque_in_option(string ChequeINBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ChequeINBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ChequeINBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_checque_in_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_checque_Out_option(string ChequeOutBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@ChequeOutBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = ChequeOutBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_checque_Out_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Reads the column captions set for a voucher type and book in the current UI language.
        /// Together with AddColName and UpdateColName, it lets the grid headers be renamed per book
        /// and per language.
        /// </summary>
        public DataTable GetColName(string Voucher, string Book)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[3];

            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = Voucher;
            // Book is bound as Int here, while the cash payment methods send it as NVarChar(50). A
            // book string such as "3" is converted to 3 when the command runs.
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.Int);
            sqlParam[1].Value = Book;
            sqlParam[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            sqlParam[2].Value = Properties.Settings.Default.language;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("GetColName", sqlParam);
            layer.close();
            return table;
        }
        /// <summary>
        /// Reads the column order for a voucher type and book, with the same three parameters as
        /// GetColName. UpdateColOrder writes the order and AddColName sets it for a new row.
        /// </summary>
        public DataTable GetColOrer(string Voucher, string Book)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[3];

            sqlParam[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = Voucher;
            sqlParam[1] = new SqlParameter("@Book", SqlDbType.Int);
            sqlParam[1].Value = Book;
            sqlParam[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            sqlParam[2].Value = Properties.Settings.Default.language;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("GetColOrer", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Adds a column caption row for a voucher, book and UI language: the original name, the
        /// new name, a row ID and a display order. ID and ColOrder are strings bound to Int and are
        /// converted at execution.
        /// </summary>
        public void AddColName(string Voucher , string Book , string ColName , string NewColName ,string ID, string ColOrder)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[7];

            parameterValues[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = Voucher;

            parameterValues[1] = new SqlParameter("@Book", SqlDbType.Int);
            parameterValues[1].Value = Book;

            // Column names may be up to 100 characters, twice the usual size of 50. Longer text is
            // cut to 100 when sent.
            parameterValues[2] = new SqlParameter("@ColName", SqlDbType.NVarChar, 100);
            parameterValues[2].Value = ColName;

            parameterValues[3] = new SqlParameter("@NewColName", SqlDbType.NVarChar, 100);
            parameterValues[3].Value = NewColName;

            parameterValues[4] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Properties.Settings.Default.language;
            parameterValues[5] = new SqlParameter("@ID", SqlDbType.Int);
            parameterValues[5].Value = ID;

            parameterValues[6] = new SqlParameter("@ColOrder", SqlDbType.Int);
            parameterValues[6].Value = ColOrder;
            layer.ExecuteCommand("AddColName", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Renames a column caption for a voucher, book, language and row ID. It sends no column
        /// order, so the order set by AddColName or UpdateColOrder is left to the procedure.
        /// </summary>
        public void UpdateColName(string Voucher, string Book, string ColName, string NewColName, string ID)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[6];

            parameterValues[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = Voucher;

            parameterValues[1] = new SqlParameter("@Book", SqlDbType.Int);
            parameterValues[1].Value = Book;
            parameterValues[2] = new SqlParameter("@ColName", SqlDbType.NVarChar, 100);
            parameterValues[2].Value = ColName;
            parameterValues[3] = new SqlParameter("@NewColName", SqlDbType.NVarChar, 100);
            parameterValues[3].Value = NewColName;
            parameterValues[4] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = Properties.Settings.Default.language;
            parameterValues[5] = new SqlParameter("@ID", SqlDbType.Int);
            parameterValues[5].Value = ID;
            layer.ExecuteCommand("UpdateColName", parameterValues);
            layer.close();
        }
        /// <summary>
        /// Changes only the display order of one column row, identified by ID within the voucher,
        /// book and language. ColOrder goes to slot 2 and ID to slot 4.
        /// </summary>
        public void UpdateColOrder(string Voucher, string Book,  string ID, string ColOrder)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[5];

            parameterValues[0] = new SqlParameter("@Voucher", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = Voucher;

            parameterValues[1] = new SqlParameter("@Book", SqlDbType.Int);
            parameterValues[1].Value = Book;
            parameterValues[2] = new SqlParameter("@ColOrder", SqlDbType.Int);
            parameterValues[2].Value = ColOrder;
            parameterValues[3] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = Properties.Settings.Default.language;
            parameterValues[4] = new SqlParameter("@ID", SqlDbType.Int);
            parameterValues[4].Value = ID;
            layer.ExecuteCommand("UpdateColOrder", parameterValues);
            layer.close();
        }


        /// <summary>
        /// Reads the open-invoice options for delivery-out with no parameters; null is passed in
        /// place of a parameter array.
        /// </summary>
        public DataTable getDelyOutInvOption()
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("getDelyOutInvOption", null);
            layer.close();
            return table;
        }

        /// <summary>
        /// Sends six flags for delivery-out invoice options, with no book number, so there is a
        /// single set of values. It pairs with getDelyOutInvOption.
        /// </summary>
        public void UpdateDelyOutInvOption(bool Qty2, bool Qty3, bool Deteles, bool Stor, bool Rak, bool chkOpenInvSet)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[6];

            parameterValues[0] = new SqlParameter("@Qty2", SqlDbType.Bit);
            parameterValues[0].Value = Qty2;

            parameterValues[1] = new SqlParameter("@Qty3", SqlDbType.Bit);
            parameterValues[1].Value = Qty3;

            parameterValues[2] = new SqlParameter("@Deteles", SqlDbType.Bit);
            parameterValues[2].Value = Deteles;

            parameterValues[3] = new SqlParameter("@Stor", SqlDbType.Bit);
            parameterValues[3].Value = Stor;

            parameterValues[4] = new SqlParameter("@Rak", SqlDbType.Bit);
            parameterValues[4].Value = Rak;
            
            parameterValues[5] = new SqlParameter("@chkOpenInvSet", SqlDbType.Bit);
            parameterValues[5].Value = chkOpenInvSet;
            layer.ExecuteCommand("UpdateDelyOutInvOption", parameterValues);
            layer.close();
        }


        public DataTable get_Qutation_option(string DelyBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = DelyBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_Qutation_option", sqlParam);
            layer.close();
            return table;
        }


        /// <summary>
        /// Sends quotation options, 16 parameters (0x10). The first 13 have the same layout as
        /// updat_dlly_option, and three tax flags follow. PrdID uses the empty-to-DBNull rule.
        /// </summary>
        public void updat_Qutation_option(string SalesBookNo, string Document, string chkRak, string chkRemarks, string DefultPrice, bool chkQty, bool chkQty3, string RefPrice, string PrdID, bool chkGetPrj, bool chkGetStror, bool chkGetSNo, string ReportName, bool chkTaxFact, bool chkTax, bool chkNetWtax)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            // 0x10 is 16, so slots 0 to 15. Slot 14 is @chkNetWtax and slot 15 is @chkTax, which
            // is the reverse of their order in the signature.
            SqlParameter[] parameterValues = new SqlParameter[0x10];
            parameterValues[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = DefultPrice;
            parameterValues[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[5].Value = chkQty3;
            parameterValues[6] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[6].Value = chkQty;
            parameterValues[7] = new SqlParameter("@RefPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = RefPrice;
            parameterValues[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = (PrdID != string.Empty) ? PrdID : ((object) DBNull.Value);
            parameterValues[9] = new SqlParameter("@chkGetPrj", SqlDbType.Bit);
            parameterValues[9].Value = chkGetPrj;
            parameterValues[10] = new SqlParameter("@chkGetStror", SqlDbType.Bit);
            parameterValues[10].Value = chkGetStror;
            parameterValues[11] = new SqlParameter("@chkGetSNo", SqlDbType.Bit);
            parameterValues[11].Value = chkGetSNo;
            parameterValues[12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = ReportName;
            parameterValues[13] = new SqlParameter("@chkTaxFact", SqlDbType.Bit);
            parameterValues[13].Value = chkTaxFact;
            parameterValues[14] = new SqlParameter("@chkNetWtax", SqlDbType.Bit);
            parameterValues[14].Value = chkNetWtax;
            parameterValues[15] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parameterValues[15].Value = chkTax;
            layer.ExecuteCommand("updat_Qutation_option", parameterValues);
            layer.close();
        }

        public DataTable get_SalesOrder_option(string DelyBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = DelyBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_SalesOrder_option", sqlParam);
            layer.close();
            return table;
        }

        public DataTable get_PurchasOrder_option(string DelyBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = DelyBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_PurchasOrder_option", sqlParam);
            layer.close();
            return table;
        }



        /// <summary>
        /// Sends sales-order options with the same 13 parameters as updat_dlly_option, to the
        /// sales-order procedure.
        /// </summary>
        public void updat_SalesOrder_option(string SalesBookNo, string Document, string chkRak, string chkRemarks, string DefultPrice, bool chkQty, bool chkQty3, string RefPrice, string PrdID, bool chkGetPrj, bool chkGetStror, bool chkGetSNo, string ReportName)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[13];
            parameterValues[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = DefultPrice;
            parameterValues[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[5].Value = chkQty3;
            parameterValues[6] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[6].Value = chkQty;
            parameterValues[7] = new SqlParameter("@RefPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = RefPrice;
            parameterValues[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = (PrdID != string.Empty) ? PrdID : ((object) DBNull.Value);
            parameterValues[9] = new SqlParameter("@chkGetPrj", SqlDbType.Bit);
            parameterValues[9].Value = chkGetPrj;
            parameterValues[10] = new SqlParameter("@chkGetStror", SqlDbType.Bit);
            parameterValues[10].Value = chkGetStror;
            parameterValues[11] = new SqlParameter("@chkGetSNo", SqlDbType.Bit);
            parameterValues[11].Value = chkGetSNo;
            parameterValues[12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = ReportName;
            layer.ExecuteCommand("updat_SalesOrder_option", parameterValues);
            layer.close();
        }

        public void updat_PurchasOrder_option(string SalesBookNo, string Document, string chkRak, string chkRemarks, string DefultPrice, bool chkQty, bool chkQty3, string RefPrice, string PrdID, bool chkGetPrj, bool chkGetStror, bool chkGetSNo, string ReportName, string TaxPersent)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[14];
            parameterValues[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = SalesBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parameterValues[2].Value = chkRak;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            parameterValues[4].Value = DefultPrice;
            parameterValues[5] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[5].Value = chkQty3;
            parameterValues[6] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[6].Value = chkQty;
            parameterValues[7] = new SqlParameter("@RefPrice", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = RefPrice;
            parameterValues[8] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = (PrdID != string.Empty) ? PrdID : ((object) DBNull.Value);
            parameterValues[9] = new SqlParameter("@chkGetPrj", SqlDbType.Bit);
            parameterValues[9].Value = chkGetPrj;
            parameterValues[10] = new SqlParameter("@chkGetStror", SqlDbType.Bit);
            parameterValues[10].Value = chkGetStror;
            parameterValues[11] = new SqlParameter("@chkGetSNo", SqlDbType.Bit);
            parameterValues[11].Value = chkGetSNo;
            parameterValues[12] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = ReportName;
            // TaxPersent is sent as NVarChar(50) text with no empty check. This differs from
            // TaxPrcentSide, which is bound as Money with the empty-to-DBNull rule.
            parameterValues[13] = new SqlParameter("@TaxPersent", SqlDbType.NVarChar, 50);
            parameterValues[13].Value = TaxPersent;
            layer.ExecuteCommand("updat_PurchasOrder_option", parameterValues);
            layer.close();
        }

        public DataTable get_InventorySettlemen_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_InventorySettlemen_option", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Sends inventory settlement options, 17 parameters. There are seven account identifiers
        /// (AccID and AccID1 to AccID6), plus flags for serial number, tax and average or last
        /// price. chkRemarks is a string bound to Bit. The account arguments are not in slot order:
        /// AccID4 is at slot 12 and AccID5 and AccID6 at slots 15 and 16.
        /// </summary>
        public void updateInventorySettlement(string PruchBookNo, string Document, string chkRemarks, string Report, bool ChkExpiryDate, string AccID, string AccID1, string AccID2, string AccID3,bool SN,bool taxFact,bool tac,string AccID4, bool AvgPrice, bool lastPrice,string AccID5, string AccID6)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[17];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[2].Value = chkRemarks;
            parameterValues[3] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parameterValues[3].Value = Report;
            parameterValues[4] = new SqlParameter("@ChkExpiryDate", SqlDbType.Bit);
            parameterValues[4].Value = ChkExpiryDate;
            parameterValues[5] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = AccID;
            parameterValues[6] = new SqlParameter("@AccID1", SqlDbType.NVarChar, 50);
            parameterValues[6].Value = AccID1;
            parameterValues[7] = new SqlParameter("@AccID2", SqlDbType.NVarChar, 50);
            parameterValues[7].Value = AccID2;
            parameterValues[8] = new SqlParameter("@AccID3", SqlDbType.NVarChar, 50);
            parameterValues[8].Value = AccID3;
            parameterValues[9] = new SqlParameter("@SN", SqlDbType.Bit);
            parameterValues[9].Value = SN;
             parameterValues[10] = new SqlParameter("@taxFact", SqlDbType.Bit);
            parameterValues[10].Value = taxFact;
            parameterValues[11] = new SqlParameter("@tac", SqlDbType.Bit);
            parameterValues[11].Value = tac;
             parameterValues[12] = new SqlParameter("@AccID4", SqlDbType.NVarChar, 50);
            parameterValues[12].Value = AccID4;
            parameterValues[13] = new SqlParameter("@AvgPrice", SqlDbType.Bit);
            parameterValues[13].Value = AvgPrice;
            parameterValues[14] = new SqlParameter("@lastPrice", SqlDbType.Bit);
            parameterValues[14].Value = lastPrice;
            parameterValues[15] = new SqlParameter("@AccID5", SqlDbType.NVarChar, 50);
            parameterValues[15].Value = AccID5;
            parameterValues[16] = new SqlParameter("@AccID6", SqlDbType.NVarChar, 50);
            parameterValues[16].Value = AccID6;
            layer.ExecuteCommand("updateInventorySettlement", parameterValues);
            layer.close();
        }

        /// <summary>
        /// Looks up an ID from a name read during an Excel import by splitting the name into at
        /// most four words. Each word goes to its own parameter, together with the card type and
        /// the UI language. For example "Ali Hassan Omar" sends name="Ali", name2="Hassan",
        /// name3="Omar", name4="". A null name throws at Split before the layer is created.
        /// </summary>
        public DataTable convertNameToIDimportExel(string name, string CardType)
        {
            // قسمة العناصر حسب الفراغ
            string inputString_2 = name;
            // Only the plain space is a delimiter. Tabs and other whitespace stay inside words, so
            // "Ali\tHassan" is sent as one word.
            char[] delimiterChars = { ' ' };
            // Split keeps empty entries. "Ali  Hassan" with two spaces gives ["Ali", "",
            // "Hassan"], so name2 is "" and Hassan lands in name3. A leading space likewise makes
            // name1 "".
            string[] words = inputString_2.Split(delimiterChars);

            // Missing words stay as empty strings, not DBNull, so the procedure always receives
            // four values.
            string name1 = "", name2 = "", name3 = "", name4 = "";
            // Each guard checks that the word exists before reading it. A one-word name sets only
            // name1. Words beyond the fourth are dropped: "A B C D E" sends "A" to "D" and loses
            // "E".
            if (0 < words.Length)
                name1 = words[0].ToString();

            if (1 < words.Length)
                name2 = words[1].ToString();

            if (2 < words.Length)
                name3 = words[2].ToString();

            if (3 < words.Length)
                name4 = words[3].ToString();

            // The layer is created only after the split, so a null name throws before any database
            // object exists.
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[6];
            sqlParam[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            sqlParam[0].Value = name1;
            sqlParam[1] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            sqlParam[1].Value = name2;
            sqlParam[2] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            sqlParam[2].Value = name3;
            sqlParam[3] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            sqlParam[3].Value = name4;
            sqlParam[4] = new SqlParameter("@CardType", SqlDbType.NVarChar, 50);
            sqlParam[4].Value = CardType;
            // The language parameter is named @lang in lower case here, while the other methods
            // use @Lang.
            sqlParam[5] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sqlParam[5].Value = Properties.Settings.Default.language;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("convertNameToIDimportExel", sqlParam);
            layer.close();
            return table;
        }

        /// <summary>
        /// Sends product-request options, 6 parameters. chkQty is at slot 2 and chkRemarks, a
        /// string bound to Bit, at slot 3.
        /// </summary>
        public void update_PrdReques_option(string PruchBookNo, string Document, string chkRemarks, bool chkQty, bool chkQty3, string cmbDefulPrice)
        {
            DataAccessLayer layer = new DataAccessLayer();
            layer.open();
            SqlParameter[] parameterValues = new SqlParameter[6];
            parameterValues[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameterValues[0].Value = PruchBookNo;
            parameterValues[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            parameterValues[1].Value = Document;
            parameterValues[2] = new SqlParameter("@chkQty", SqlDbType.Bit);
            parameterValues[2].Value = chkQty;
            parameterValues[3] = new SqlParameter("@chkRemarks", SqlDbType.Bit);
            parameterValues[3].Value = chkRemarks;
            parameterValues[4] = new SqlParameter("@chkQty3", SqlDbType.Bit);
            parameterValues[4].Value = chkQty3;
            // The parameter is named @cmbDefulPrice, spelled differently from @CmbDefultPrice and
            // @cmbDefultPrice in other methods. It must match this procedure's own parameter.
            parameterValues[5] = new SqlParameter("@cmbDefulPrice", SqlDbType.NVarChar, 50);
            parameterValues[5].Value = cmbDefulPrice;
            layer.ExecuteCommand("update_PrdReques_option", parameterValues);
            layer.close();
        }

        public DataTable get_PrdRequest_option(string PruchBookNo)
        {
            DataAccessLayer layer = new DataAccessLayer();
            SqlParameter[] sqlParam = new SqlParameter[] { new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50) };
            sqlParam[0].Value = PruchBookNo;
            layer.open();
            DataTable table = new DataTable();
            table = layer.SelectData("get_PrdRequest_option", sqlParam);
            layer.close();
            return table;
        }



    }
}
