/*
 * Wraps point-of-sale data operations so that each method calls one named database command. Each
 * method turns its C# arguments into a typed SqlParameter array and hands it to DataAccessLayer.
 * Every call builds its own DataAccessLayer, opens it, runs SelectData (which returns a DataTable)
 * or ExecuteCommand (which returns nothing), closes it and returns. No connection or transaction
 * is kept between calls, so a save that takes several steps must be ordered by the caller. Many
 * optional text arguments are sent as DBNull when they equal string.Empty. Some calls also read
 * shared state (the signed-in user and language from application settings, the machine name from
 * Environment), and two methods check admin rights through Gen, showing dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using ALTENIX.BL;
using ALTENIX.DAL;
using System.Data.OleDb;
using ALTENIX.PL;
using System.Drawing.Drawing2D;

namespace ALTENIX.BL
{
    /// <summary>
    /// Holds no state except the Gen helper, so instances are cheap and interchangeable. Each
    /// method stands alone and can be called in any order; any ordering between calls is kept by
    /// the caller and the database, not here.
    /// </summary>
    public class POScls
    {
        /// <summary>
        /// Gen instance used only by superUser and IsSuperUser, to read a user's admin flag and to
        /// check a typed user name and password.
        /// </summary>
        Gen gen = new Gen();

        #region CreatePOSGrpPrdBtn
        /// <summary>
        /// Runs the parameterless CreatePOSGrpPrdBtn command and returns its rows unchanged. The
        /// open, SelectData, close sequence here repeats through the class. If SelectData throws,
        /// close is not reached and the exception passes straight to the caller.
        /// </summary>
        public DataTable CreatePOSGrpPrdBtn()
        {
            DataAccessLayer objDB=new DataAccessLayer();
          objDB.open();
          // The new DataTable is replaced on the next line by whatever SelectData returns, so
          // callers get the table DataAccessLayer produced, not this one.
          DataTable dt = new DataTable();
          dt = objDB.SelectData("CreatePOSGrpPrdBtn", null);  
          objDB.close();
          return dt;
        }

        #endregion CreatePOSGrpPrdBtn

        #region getPOSPrdGroup(string POSGrpID)

        public DataTable getPOSPrdGroup(string POSGrpID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            // The array length must equal the number of slots filled below; a slot left unset
            // stays null inside the array passed to SelectData.
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@POSGrpID", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = POSGrpID;
            _arrPara[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Properties.Settings.Default.language;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPOSPrdGroup", _arrPara);
            objDB.close();
            return dt;
        }
        #endregion getPOSPrdGroup(string POSGrpID)

        #region get_POS_PrdGrp()

        /// <summary>
        /// Lists POS product groups with no filter and, unlike getPOSPrdGroup, without sending a
        /// language.
        /// </summary>
        public DataTable get_POS_PrdGrp()
        {

            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("get_POS_PrdGrp", null);
            objDB.close();
            return dt;
        }
        #endregion get_POS_PrdGrp()

        #region Update Pos Grp

        /// <summary>
        /// Sends a group ID and new name to UpdatePOSPrdGrp, both as NVarChar(50). ADO.NET
        /// truncates an input string longer than a parameter's declared Size, so a 60-character
        /// name would reach the database cut to 50.
        /// </summary>
        public void UpdatePOSPrdGrp(string ID, string GroupName)
        {
            DataAccessLayer objDB = new DataAccessLayer();

            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = ID;
            _arrPara[1] = new SqlParameter("@GroupName", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = GroupName;
            objDB.ExecuteCommand("UpdatePOSPrdGrp", _arrPara);
            objDB.close();
        }

        #endregion Update Pos Grp 

        #region set POS Product Grp ID

        /// <summary>
        /// Assigns a product code to a POS group, with an optional section name of up to 100
        /// characters. A null SecName does not equal string.Empty, so it is assigned as null rather
        /// than DBNull.
        /// </summary>
        public void setPOSPrdGrpID(string ProductCode, string POSGrpID, string SecName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[3];
            _arrPara[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = ProductCode;
            _arrPara[1] = new SqlParameter("@POSGrpID", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = POSGrpID;
            _arrPara[2] = new SqlParameter("@SecName", SqlDbType.NVarChar, 100);
            // Example: SecName "" is sent as DBNull, while any non-empty text is sent as written.
            if (SecName != string.Empty)
                _arrPara[2].Value = SecName;
            else _arrPara[2].Value = System.DBNull.Value;
            objDB.ExecuteCommand("setPOSPrdGrpID", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Takes only the group ID; what UpdateSetPOSPrdGrpID changes for that group is decided
        /// entirely by the database command.
        /// </summary>
        public void UpdateSetPOSPrdGrpID(string POSGrpID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();

            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@POSGrpID", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = POSGrpID;

            objDB.ExecuteCommand("UpdateSetPOSPrdGrpID", _arrPara);
            objDB.close();
        }


        #endregion set POS Product Grp ID

        #region Pos Card

        /// <summary>
        /// Returns the rows of get_last_Pos_card_ID with no parameters. Which row and column hold
        /// the value is up to the caller reading the table.
        /// </summary>
        public DataTable get_last_Pos_card_ID()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("get_last_Pos_card_ID", null);
            objDB.close();
            return dt;
        }
        /// <summary>
        /// Returns POS card rows with no filter.
        /// </summary>
        public DataTable getPosCard()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosCard", null);
            objDB.close();
            return dt;
        }
        /// <summary>
        /// Sends PosNo and ID to check_PosCard_to_update. ID is a string bound to an Int parameter,
        /// so it must be integer text or the conversion fails when the command runs.
        /// </summary>
        public DataTable check_PosCard_to_update(string PosNo, string ID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = PosNo;
            _arrPara[1] = new SqlParameter("@ID", SqlDbType.Int);
            _arrPara[1].Value = ID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("check_PosCard_to_update", _arrPara);
            objDB.close();
            return dt;
        }
        /// <summary>
        /// Runs check_PosCard_to_update1 with PosNo alone, without the ID that the two-argument
        /// version above sends.
        /// </summary>
        public DataTable check_PosCard_to_update1(string PosNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = PosNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("check_PosCard_to_update1", _arrPara);
            objDB.close();
            return dt;
        }
                 
        /// <summary>
        /// Saves a POS card's settings through Update_pos_card with 22 parameters. Add_pos_card
        /// takes the same argument list and builds the same parameters in the same order, so a new
        /// setting has to be added to both methods and both commands. PosID and SelectedPriceIndex
        /// feed Int parameters, and TaxPercent and MaxDesc feed Money parameters, so all four need
        /// numeric text.
        /// </summary>
        public void Update_pos_card(string PosID, string PosNo, string DefultPrice, string PosReport, string PosPrinter, string Remarks, string SelectedPriceIndex,
                                   string TaxPercent, string TaxName, bool PriceIncTax,
                                   string Loacalization, bool MerageRows, bool PnlPrd, string MaxDesc, string GoodService, string TaxType, bool TaxCol, bool IsQtyinBarcode,
                                   bool CashToCash, string MachineName, bool PcEqualPosNo, string selectCost)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[22];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = PosNo;
            _arrPara[2] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = DefultPrice;
            _arrPara[3] = new SqlParameter("@PosReport", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = PosReport;
            _arrPara[4] = new SqlParameter("@PosPrinter", SqlDbType.NVarChar, 50);
            _arrPara[4].Value = PosPrinter;
            _arrPara[5] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            _arrPara[5].Value = Remarks;
            _arrPara[6] = new SqlParameter("@SelectedPriceIndex", SqlDbType.Int);
            // SelectedPriceIndex has no empty-to-DBNull branch, unlike TaxPercent and MaxDesc, so
            // an empty string is passed to the Int parameter as is.
            _arrPara[6].Value = SelectedPriceIndex;
            _arrPara[7] = new SqlParameter("@TaxPercent", SqlDbType.Money);
            // An empty TaxPercent is stored as DBNull; text such as "15" is sent as the Money
            // value 15.
            if (TaxPercent != string.Empty) _arrPara[7].Value = TaxPercent;
            else _arrPara[7].Value = System.DBNull.Value;
            _arrPara[8] = new SqlParameter("@TaxName", SqlDbType.NVarChar, 100);
            _arrPara[8].Value = TaxName;
            _arrPara[9] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            _arrPara[9].Value = PriceIncTax;
            _arrPara[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            _arrPara[10].Value = Loacalization;
            _arrPara[11] = new SqlParameter("@MerageRows", SqlDbType.Bit);
            _arrPara[11].Value = MerageRows;
            _arrPara[12] = new SqlParameter("@PnlPrd", SqlDbType.Bit);
            _arrPara[12].Value = PnlPrd;
            _arrPara[13] = new SqlParameter("@MaxDesc", SqlDbType.Money);
            // MaxDesc follows the TaxPercent rule: empty text becomes DBNull, and numeric text
            // becomes a Money value.
            if (MaxDesc != string.Empty) _arrPara[13].Value = MaxDesc;
            else _arrPara[13].Value = System.DBNull.Value;
            _arrPara[14] = new SqlParameter("@GoodService", SqlDbType.NVarChar, 50);
            _arrPara[14].Value = GoodService;
            _arrPara[15] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            _arrPara[15].Value = TaxType;
            _arrPara[16] = new SqlParameter("@TaxCol", SqlDbType.Bit);
            _arrPara[16].Value = TaxCol;
            _arrPara[17] = new SqlParameter("@IsQtyinBarcode", SqlDbType.Bit);
            _arrPara[17].Value = IsQtyinBarcode;
            _arrPara[18] = new SqlParameter("@CashToCash", SqlDbType.Bit);
            _arrPara[18].Value = CashToCash;
            _arrPara[19] = new SqlParameter("@MachineName", SqlDbType.NVarChar, 100);
            _arrPara[19].Value = MachineName;
            _arrPara[20] = new SqlParameter("@PcEqualPosNo", SqlDbType.Bit);
            _arrPara[20].Value = PcEqualPosNo;
            _arrPara[21] = new SqlParameter("@selectCost", SqlDbType.NVarChar, 50);
            _arrPara[21].Value = selectCost;
            
            // The bool arguments go straight into Bit parameters, so there is no empty or null
            // case for them; only the string arguments need these checks.
            objDB.ExecuteCommand("Update_pos_card", _arrPara);
            objDB.close();
        }
        /// <summary>
        /// Creates a POS card through Add_pos_card. Its parameters mirror Update_pos_card one for
        /// one, including PosID, so the caller supplies the card ID here instead of receiving one
        /// back.
        /// </summary>
        public void Add_pos_card(string PosID, string PosNo, string DefultPrice, string PosReport, string PosPrinter, string Remarks, string SelectedPriceIndex,
                               string TaxPercent, string TaxName, bool PriceIncTax,
                               string Loacalization, bool MerageRows, bool PnlPrd, string MaxDesc, string GoodService, string TaxType, bool TaxCol, bool IsQtyinBarcode,
                               bool CashToCash, string MachineName, bool PcEqualPosNo, string selectCost)
        {
                    
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[22];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = PosNo;
            _arrPara[1].Value = PosNo;
            _arrPara[2] = new SqlParameter("@DefultPrice", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = DefultPrice;
            _arrPara[3] = new SqlParameter("@PosReport", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = PosReport;
            _arrPara[4] = new SqlParameter("@PosPrinter", SqlDbType.NVarChar, 50);
            _arrPara[4].Value = PosPrinter;
            _arrPara[5] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
            _arrPara[5].Value = Remarks;
            _arrPara[6] = new SqlParameter("@SelectedPriceIndex", SqlDbType.Int);
            _arrPara[6].Value = SelectedPriceIndex;
            _arrPara[7] = new SqlParameter("@TaxPercent", SqlDbType.Money);
            // Same empty-to-DBNull rule as in Update_pos_card; keep both methods' optional-value
            // handling identical so add and update store matching values.
            if (TaxPercent != string.Empty) _arrPara[7].Value = TaxPercent;
            else _arrPara[7].Value = System.DBNull.Value;
            _arrPara[8] = new SqlParameter("@TaxName", SqlDbType.NVarChar, 100);
            _arrPara[8].Value = TaxName;
            _arrPara[9] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            _arrPara[9].Value = PriceIncTax;
            _arrPara[10] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            _arrPara[10].Value = Loacalization;
            _arrPara[11] = new SqlParameter("@MerageRows", SqlDbType.Bit);
            _arrPara[11].Value = MerageRows;
            _arrPara[12] = new SqlParameter("@PnlPrd", SqlDbType.Bit);
            _arrPara[12].Value = PnlPrd;
            _arrPara[13] = new SqlParameter("@MaxDesc", SqlDbType.Money);
            if (MaxDesc != string.Empty) _arrPara[13].Value = MaxDesc;
            else _arrPara[13].Value = System.DBNull.Value;
            _arrPara[14] = new SqlParameter("@GoodService", SqlDbType.NVarChar, 50);
            _arrPara[14].Value = GoodService;
            _arrPara[15] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            _arrPara[15].Value = TaxType;
            _arrPara[16] = new SqlParameter("@TaxCol", SqlDbType.Bit);
            _arrPara[16].Value = TaxCol;
            _arrPara[17] = new SqlParameter("@IsQtyinBarcode", SqlDbType.Bit);
            _arrPara[17].Value = IsQtyinBarcode;
            _arrPara[18] = new SqlParameter("@CashToCash", SqlDbType.Bit);
            _arrPara[18].Value = CashToCash;
            _arrPara[19] = new SqlParameter("@MachineName", SqlDbType.NVarChar, 100);
            _arrPara[19].Value = MachineName;
            _arrPara[20] = new SqlParameter("@PcEqualPosNo", SqlDbType.Bit);
            _arrPara[20].Value = PcEqualPosNo;
            _arrPara[21] = new SqlParameter("@selectCost", SqlDbType.NVarChar, 50);
            _arrPara[21].Value = selectCost;

            objDB.ExecuteCommand("Add_pos_card", _arrPara);
            objDB.close();
        }
        #endregion Pos Card

        #region getPosAccID(string PosID)

        public DataTable getPosAccID(string PosID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Properties.Settings.Default.language;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosAccID", _arrPara);
            objDB.close();
            return dt;
        }
        #endregion getPosAccID(string PosID) 

        #region getWardiaAccCash(string WardiaNo)

        public DataTable getWardiaAccCash(string WardiaNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@WardiaNo", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = WardiaNo;
            _arrPara[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Properties.Settings.Default.language;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getWardiaAccCash", _arrPara);
            objDB.close();
            return dt;
        }
        #endregion getWardiaAccCash(string WardiaNo)

        #region Update Pos ACC ID


        /// <summary>
        /// Updates one account row of a POS card. PosID and RowsID are strings bound to Int, so
        /// they need integer text. Detales is capped at 100 characters and AccID at 50.
        /// </summary>
        public void UpdatePosAccID(string PosID, string AccID, string Detales, string RowsID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[4];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = AccID;
            _arrPara[2] = new SqlParameter("@Detales", SqlDbType.NVarChar, 100);
            _arrPara[2].Value = Detales;
            _arrPara[3] = new SqlParameter("@RowsID", SqlDbType.Int);
            _arrPara[3].Value = RowsID;
            objDB.ExecuteCommand("UpdatePosAccID", _arrPara);
            objDB.close();
        }
        #endregion Update Pos ACC ID 

        #region getPosCardSetting(string PosID)

        /// <summary>
        /// Reads settings for one POS card. Here PosID is sent as NVarChar(50), while most other
        /// methods in this class send PosID as Int, so this command receives it as text.
        /// </summary>
        public DataTable getPosCardSetting(string PosID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.NVarChar,50);
            _arrPara[0].Value = PosID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosCardSetting",_arrPara);
            objDB.close();
            return dt;
        }
        #endregion getPosCardSetting(string PosID) 

        #region get_PosVocherNo


        /// <summary>
        /// Returns get_PosVocherNo with no arguments; the caller reads the voucher number out of
        /// the returned table.
        /// </summary>
        public DataTable get_PosVocherNo()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("get_PosVocherNo", null);
            objDB.close();
            return dt;
        }
        #endregion get_PosVocherNo 


        #region get_PosLogNo

        /// <summary>
        /// Same shape as get_PosVocherNo, but for the log number.
        /// </summary>
        public DataTable get_PosLogNo()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("get_PosLogNo", null);
            objDB.close();
            return dt;
        }        
        #endregion get_PosLogNo 

        #region AddPosDetales

        /// <summary>
        /// Writes one sale line through AddPosDetales with 16 parameters. VoucherNo, PosID and
        /// PosLogDetales bind to Int, and Qty, Price and Total bind to Money, so all must be
        /// numeric text. Nothing here derives Total from Qty and Price. For example, Qty "2", Price
        /// "5" and Total "10" are each sent exactly as given, so the caller keeps them consistent.
        /// </summary>
        public void AddPosDetales(string VoucherNo, string PosID, string PosNo, string PrdID, string Qty, string Price,
            string Total, string Unit, string TaxAmt, bool PriceIncTax, int CashIndex
            , string WayOfPay, bool IsHold, string PriceIncTaxAmt, bool IsSalesReturn, string PosLogDetales)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[16];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            _arrPara[0].Value = VoucherNo;
            _arrPara[1] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[1].Value = PosID;
            _arrPara[2] = new SqlParameter("@PosNo", SqlDbType.NVarChar,100);
            _arrPara[2].Value = PosNo;
            _arrPara[3] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = PrdID;
            _arrPara[4] = new SqlParameter("@Qty", SqlDbType.Money);
            _arrPara[4].Value = Qty;
            _arrPara[5] = new SqlParameter("@Price", SqlDbType.Money);
            _arrPara[5].Value = Price;
            _arrPara[6] = new SqlParameter("@Total", SqlDbType.Money);
            _arrPara[6].Value = Total;
            _arrPara[7] = new SqlParameter("@Unit", SqlDbType.NVarChar,50);
            _arrPara[7].Value = Unit;
            _arrPara[8] = new SqlParameter("@TaxAmt", SqlDbType.Money);
            // TaxAmt and PriceIncTaxAmt are the only optional values on a sale line: empty text
            // becomes DBNull, while "0" is sent as a real zero.
            if (TaxAmt != string.Empty) _arrPara[8].Value = TaxAmt;
            else _arrPara[8].Value = System.DBNull.Value;
            _arrPara[9] = new SqlParameter("@PriceIncTax", SqlDbType.Bit);
            _arrPara[9].Value = PriceIncTax;
            _arrPara[10] = new SqlParameter("@CashIndex", SqlDbType.Int);
            // CashIndex is already an int, so unlike the string-backed Int parameters it cannot
            // fail conversion.
            _arrPara[10].Value = CashIndex;
            _arrPara[11] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50);
            _arrPara[11].Value = WayOfPay;
            _arrPara[12] = new SqlParameter("@IsHold", SqlDbType.Bit);
            _arrPara[12].Value = IsHold;
            _arrPara[13] = new SqlParameter("@PriceIncTaxAmt", SqlDbType.Money);
            if (PriceIncTaxAmt != string.Empty) _arrPara[13].Value = PriceIncTaxAmt;
            else _arrPara[13].Value = System.DBNull.Value;
            _arrPara[14] = new SqlParameter("@IsSalesReturn", SqlDbType.Bit);
            _arrPara[14].Value = IsSalesReturn;
            _arrPara[15] = new SqlParameter("@PosLogDetales", SqlDbType.Int);
            _arrPara[15].Value = PosLogDetales;

            objDB.ExecuteCommand("AddPosDetales", _arrPara);
            objDB.close();
        }                
        #endregion AddPosDetales

        #region POScls

        /// <summary>
        /// Loads POS entry data for one card. fromList is sent as a Bit, PosCardLog as Int (so
        /// integer text), and PosID and Wardia as text. How the flag changes the result is decided
        /// by the POSEntry command.
        /// </summary>
        public DataTable POSEntry(string PosID, bool fromList, string PosCardLog, string Wardia) 
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[4];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.NVarChar,50);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@fromList", SqlDbType.Bit);
            _arrPara[1].Value = fromList;
            _arrPara[2] = new SqlParameter("@PosCardLog", SqlDbType.Int);
            _arrPara[2].Value = PosCardLog;
            _arrPara[3] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = Wardia;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("POSEntry",_arrPara);
            objDB.close();
            return dt;
        }      
        #endregion POScls
        #region AddPosLog

        public void addPosNo(string PosID, string PosNo, string VoucherNo)
        {

            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[5];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = PosNo;
            _arrPara[2] = new SqlParameter("@CurrentUser", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = Properties.Settings.Default.User;
            _arrPara[3] = new SqlParameter("@CurrentPC", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = Environment.MachineName;
            _arrPara[4] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            _arrPara[4].Value = VoucherNo;

            objDB.ExecuteCommand("addPosNo", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Saves a voucher header through UpdatePosNo with 24 parameters. As in addPosNo, the user
        /// and machine come from settings and Environment. Descount, CashPay, CashReturn and
        /// CashRetDiff become DBNull when empty. SubTotal, QtyTotal, TaxTotal and GenTotal have no
        /// such branch and must hold numeric text.
        /// </summary>
        public void UpdatePosNo(string PosID, string PosNo, string VoucherNo, DateTime PosDate, string Remarks, string VocherStatus,
            string SubTotal, string QtyTotal, string TaxTotal, string GenTotal, string Descount, string WayOfPay,
            bool IsHold, string ActTime, string CashPay, string CashReturn, string CashIndexNo, string Wardia, string CreditAcc, bool IsSalesReturn
            ,string CashRetDiff, string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[24];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = PosNo;
            _arrPara[2] = new SqlParameter("@CurrentUser", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = Properties.Settings.Default.User;
            _arrPara[3] = new SqlParameter("@CurrentPC", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = Environment.MachineName;
            _arrPara[4] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            _arrPara[4].Value = VoucherNo; 
            // PosDate is a DateTime bound to SqlDbType.Date, so only its date part is sent; the
            // time of the sale travels separately, as text in ActTime.
            _arrPara[5] = new SqlParameter("@PosDate", SqlDbType.Date);
            _arrPara[5].Value = PosDate; 
            _arrPara[6] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            _arrPara[6].Value = Remarks; 
            _arrPara[7] = new SqlParameter("@VocherStatus", SqlDbType.NVarChar, 50);
            _arrPara[7].Value = VocherStatus; 
            _arrPara[8] = new SqlParameter("@SubTotal", SqlDbType.Money);
            _arrPara[8].Value = SubTotal;
            _arrPara[9] = new SqlParameter("@QtyTotal", SqlDbType.Money);
            _arrPara[9].Value = QtyTotal;
            _arrPara[10] = new SqlParameter("@TaxTotal", SqlDbType.Money);
            _arrPara[10].Value = TaxTotal;
            _arrPara[11] = new SqlParameter("@GenTotal", SqlDbType.Money);
            _arrPara[11].Value = GenTotal;
            _arrPara[12] = new SqlParameter("@Descount", SqlDbType.Money);
            // Example: a sale with no discount entered passes Descount "" and sends DBNull, while
            // "0" sends the Money value 0, so the database can tell the two cases apart.
            if (Descount != string.Empty)
                _arrPara[12].Value = Descount;
            else _arrPara[12].Value = System.DBNull.Value;
            _arrPara[13] = new SqlParameter("@WayOfPay", SqlDbType.NVarChar, 50);
            _arrPara[13].Value = WayOfPay;
            _arrPara[14] = new SqlParameter("@IsHold", SqlDbType.Bit);
            _arrPara[14].Value = IsHold;
            _arrPara[15] = new SqlParameter("@ActTime", SqlDbType.NVarChar, 50);
            _arrPara[15].Value = ActTime;
            _arrPara[16] = new SqlParameter("@CashPay", SqlDbType.Money);
            if (CashPay != string.Empty)
                _arrPara[16].Value = CashPay;
            else _arrPara[16].Value = System.DBNull.Value;
            _arrPara[17] = new SqlParameter("@CashReturn", SqlDbType.Money);
            if (CashReturn != string.Empty)
                _arrPara[17].Value = CashReturn;
            else _arrPara[17].Value = System.DBNull.Value;
            _arrPara[18] = new SqlParameter("@CashIndexNo", SqlDbType.Int);
            // CashIndexNo has no empty branch, so it needs integer text, just like LogNo below.
            _arrPara[18].Value = CashIndexNo;
            _arrPara[19] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            _arrPara[19].Value = Wardia;
            _arrPara[20] = new SqlParameter("@CreditAcc", SqlDbType.NVarChar, 50);
            _arrPara[20].Value = CreditAcc;
            _arrPara[21] = new SqlParameter("@IsSalesReturn", SqlDbType.Bit);
            _arrPara[21].Value = IsSalesReturn;
            _arrPara[22] = new SqlParameter("@CashRetDiff", SqlDbType.Money);
            if (CashRetDiff != string.Empty)
                _arrPara[22].Value = CashRetDiff;
            else _arrPara[22].Value = System.DBNull.Value;
            _arrPara[23] = new SqlParameter("@LogNo", SqlDbType.Int);
            _arrPara[23].Value = LogNo;
            objDB.ExecuteCommand("UpdatePosNo", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Records a POS card being opened or closed; the Isopend flag carries which. OpenCashAmt
        /// becomes DBNull when empty. PosCardLog is bound as NVarChar(50) here, while POSEntry
        /// binds the same name as Int.
        /// </summary>
        public void SetPosOpen_close(string PosID, bool Isopend, string OpenCashAmt, string Wardia,
            string OpenTime, string PosCardLog)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[8];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@CurrentPc", SqlDbType.NVarChar, 50);
               // The same Environment.MachineName value is sent as @CurrentPc by
               // getOpenPosCardSetting and chkIfPosOpendOtherUser, so all three pass the same PC
               // identity to their commands.
               _arrPara[1].Value = Environment.MachineName;
            _arrPara[2] = new SqlParameter("@OpenCashAmt", SqlDbType.Money);
            if (OpenCashAmt != string.Empty)
                _arrPara[2].Value = OpenCashAmt;
            else _arrPara[2].Value = System.DBNull.Value;
            _arrPara[3] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            _arrPara[3].Value = Wardia;
            _arrPara[4] = new SqlParameter("@Isopend", SqlDbType.Bit);
            _arrPara[4].Value = Isopend;
            _arrPara[5] = new SqlParameter("@CurrentUser", SqlDbType.NVarChar, 50);
            _arrPara[5].Value =Properties.Settings.Default.User;
            _arrPara[6] = new SqlParameter("@OpenTime", SqlDbType.NVarChar, 50);
            _arrPara[6].Value = OpenTime;
            _arrPara[7] = new SqlParameter("@PosCardLog", SqlDbType.NVarChar, 50);
            _arrPara[7].Value = PosCardLog;
            objDB.ExecuteCommand("SetPosOpen_close", _arrPara);
            objDB.close();
        }


        /// <summary>
        /// Takes no arguments, yet its inputs are this PC's name and the settings user. The same
        /// call can therefore send different values on another computer or after a different user
        /// signs in.
        /// </summary>
        public DataTable getOpenPosCardSetting()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@CurrentPc", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = Environment.MachineName;
            _arrPara[1] = new SqlParameter("@CurrentUser", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Properties.Settings.Default.User;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getOpenPosCardSetting", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Sends PosNo together with this PC and the settings user to chkIfPosOpendOtherUser. Any
        /// comparison with other users' sessions is done by the database command.
        /// </summary>
        public DataTable chkIfPosOpendOtherUser(string PosNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[3];
            _arrPara[0] = new SqlParameter("@CurrentPc", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = Environment.MachineName;
            _arrPara[1] = new SqlParameter("@CurrentUser", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Properties.Settings.Default.User;
            _arrPara[2] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = PosNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("chkIfPosOpendOtherUser", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Sets the posted flag for one POS card, with PosID bound as Int.
        /// </summary>
        public void setPosVosherPosted(string PosID, bool IsPosted)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@IsPosted", SqlDbType.Bit);
            _arrPara[1].Value = IsPosted;
            objDB.ExecuteCommand("setPosVosherPosted", _arrPara);
            objDB.close();
        }
        #endregion AddPosLog

        #region
        /// <summary>
        /// Queries voucher headers with optional filters. PosID, PosNo, VoucherNo, Wardia and LogNo
        /// each become DBNull when empty, while IsHold and GetALL are always sent. Example: ("",
        /// "3", true, false, "", "", "") sends PosNo "3", IsHold true and GetALL false, with the
        /// other five values as DBNull.
        /// </summary>
        public DataTable getPosVocherHeader(string PosID,string PosNo,bool IsHold,bool GetALL,string VoucherNo,string Wardia,string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[7];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            if (PosID != string.Empty)
                _arrPara[0].Value = PosID;
            else _arrPara[0].Value = System.DBNull.Value;
            _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            if (PosNo != string.Empty)
                _arrPara[1].Value = PosNo;
            else _arrPara[1].Value = System.DBNull.Value;
            _arrPara[2] = new SqlParameter("@IsHold", SqlDbType.Bit);
            _arrPara[2].Value = IsHold;
            _arrPara[3] = new SqlParameter("@GetALL", SqlDbType.Bit);
            _arrPara[3].Value = GetALL;
            _arrPara[4] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar, 50);
            if (VoucherNo != string.Empty)
                _arrPara[4].Value = VoucherNo;
            else _arrPara[4].Value = System.DBNull.Value;
            _arrPara[5] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            if (Wardia != string.Empty)
                _arrPara[5].Value = Wardia;
            else _arrPara[5].Value = System.DBNull.Value;
            _arrPara[6] = new SqlParameter("@LogNo", SqlDbType.Int);
            if (LogNo != string.Empty)
                _arrPara[6].Value = LogNo;
            else _arrPara[6].Value = System.DBNull.Value;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosVocherHeader",_arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Returns the sale lines for one voucher. VoucherNo is sent as NVarChar here, whereas
        /// deletePosDetalesUpdate binds the same value as Int.
        /// </summary>
        public DataTable getPosDetales(string VoucherNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar,50);
            _arrPara[0].Value = VoucherNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosDetales", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs deletePosDetalesUpdate for one voucher; VoucherNo must be integer text for the Int
        /// parameter.
        /// </summary>
        public void deletePosDetalesUpdate(string VoucherNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            _arrPara[0].Value = VoucherNo;
            objDB.ExecuteCommand("deletePosDetalesUpdate", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Runs DeletePosVosher for one voucher number, sent as text up to 50 characters.
        /// </summary>
        public void DeletePosVosher(string VoucherNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar,50);
            _arrPara[0].Value = VoucherNo;
            objDB.ExecuteCommand("DeletePosVosher", _arrPara);
            objDB.close();
        }
        /// <summary>
        /// Runs ChkPosCardDelete for one POS card and returns its rows for the caller to inspect;
        /// the deletion itself is done by DeletePosCardDelete below.
        /// </summary>
        public DataTable ChkPosCardDelete(string PosID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = PosID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("ChkPosCardDelete",_arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs DeletePosCardDelete with PosID sent as text. It does not call ChkPosCardDelete, so
        /// any pre-delete check is the caller's job.
        /// </summary>
        public void DeletePosCardDelete(string PosID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = PosID;
            objDB.ExecuteCommand("DeletePosCardDelete", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Returns true when the settings user is an admin, or when someone signs in through
        /// frmLogin as an admin user; in every other path it returns false. A user counts as admin
        /// when column 2 of row 0 from gen.chech_admin_user equals "1". If that lookup returns no
        /// rows, Rows[0] throws instead of returning false. The dialogs are modal WinForms forms,
        /// so this has to run on the UI thread.
        /// </summary>
        public bool superUser()
        {
            if (gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString() != "1")
            {
                frmLogin frml = new frmLogin();
                frml = new frmLogin();
                // The login form gets enter = 1 before it is shown. After the modal dialog
                // returns, any select value other than 1 makes the method return false without a
                // message.
                frml.enter = 1;
                frml.ShowDialog();
                if (frml.select == 1)
                {
                    // Credentials count as valid when gen.check_user returns at least one row for
                    // the typed name and password.
                    if (gen.check_user(frml.txtUser.Text, frml.txtPassword.Text).Rows.Count > 0)
                    {
                        // The form is closed once the credentials are accepted. The admin check
                        // that follows still reads the typed user name from the form's text box.
                        frml.Close();
                        // Valid credentials alone are not enough: the typed user must also have
                        // the admin flag "1". An admin passes this test and falls through to
                        // return true at the end.
                        if (gen.chech_admin_user(frml.txtUser.Text).Rows[0][2].ToString() != "1")
                        {

                            // frmOK.get_Ok is one shared form instance. Its label text and colours
                            // are set right before each ShowDialog, so whatever the last caller
                            // set stays on it until changed.
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحية لتنفيذ هذا الاجراء ,راجع مدير النظام\n" +
                            " Security error. You do not have permission to perform this action, Call System Administrator";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return false;
                        }
                    }
                    else
                    {
                        // Reached when check_user finds no matching row. The shared frmOK shows a
                        // red two-language message, and the method returns false.
                        frmOK.get_Ok.lblText.Text = "اسم المستخدم او كلمة المرور غير صالحين" +
                            "\nUsername or password is invalid";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return false;
                    }

                }
                else return false;

            }
            // Reached in two cases: the settings user already had the admin flag, or a typed user
            // passed both the credential check and the admin check.
            return true;
        }

        /// <summary>
        /// Same admin test as superUser but with no dialog. It also throws when the lookup returns
        /// no rows.
        /// </summary>
        public bool IsSuperUser()
        {
            if (gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString() == "1")
                return true;
            else return false;
        }

        public DataTable getPosCardWardia()
        {
            DataAccessLayer objDB = new DataAccessLayer();            
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = Properties.Settings.Default.language;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosCardWardia", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs deleteWardiaTbUpdate with no parameters, so nothing from the caller limits what the
        /// command affects.
        /// </summary>
        public void deleteWardiaTbUpdate()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();

            objDB.ExecuteCommand("deleteWardiaTbUpdate", null);
            objDB.close();
        }

        /// <summary>
        /// Adds one Wardia number with its cash account ID, both sent as NVarChar(50).
        /// </summary>
        public void AddPosWardia(string WardiaNo, string CashAccID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@WardiaNo", SqlDbType.NVarChar,50);
             _arrPara[0].Value =WardiaNo;
             _arrPara[1] = new SqlParameter("@CashAccID", SqlDbType.NVarChar, 50);
             _arrPara[1].Value = CashAccID;
            objDB.ExecuteCommand("AddPosWardia",_arrPara);
            objDB.close();
        }

        /// <summary>
        /// Lists Wardia entries with no filter and no language.
        /// </summary>
        public DataTable getWardiaList()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getWardiaList", null);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Starts a POS log row through AddPosLog with 13 parameters, filling user and PC from
        /// settings and Environment. PosDate is a string bound to a Date parameter, so it must be
        /// date text the conversion accepts; StartTime and EndTime stay plain text. CashOpenBalance
        /// becomes DBNull when empty. PosID and LogNo must be integer text.
        /// </summary>
        public void AddPosLog(string PosID, string PosNo, string PosDate,
            string Wardia, string StartTime, string EndTime,bool Isopen
            ,string EntryDoc,bool IsPosted, string CashOpenBalance,string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[13];
             _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value =PosID;
             _arrPara[1] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
               _arrPara[1].Value =PosNo;
             _arrPara[2] = new SqlParameter("@PosUser", SqlDbType.NVarChar, 50);
               _arrPara[2].Value =Properties.Settings.Default.User;
              _arrPara[3] = new SqlParameter("@PosPC", SqlDbType.NVarChar, 50);
               _arrPara[3].Value =Environment.MachineName;
              _arrPara[4] = new SqlParameter("@PosDate", SqlDbType.Date);
               _arrPara[4].Value =PosDate;
             _arrPara[5] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
               _arrPara[5].Value =Wardia;
             _arrPara[6] = new SqlParameter("@StartTime", SqlDbType.NVarChar, 50);
               _arrPara[6].Value =StartTime;
             _arrPara[7] = new SqlParameter("@EndTime", SqlDbType.NVarChar, 50);
               _arrPara[7].Value =EndTime;
             _arrPara[8] = new SqlParameter("@Isopen", SqlDbType.Bit);
               _arrPara[8].Value =Isopen;
             _arrPara[9] = new SqlParameter("@EntryDoc", SqlDbType.NVarChar, 50);
               _arrPara[9].Value =EntryDoc;
             _arrPara[10] = new SqlParameter("@IsPosted", SqlDbType.Bit);
               _arrPara[10].Value =IsPosted;
              _arrPara[11] = new SqlParameter("@CashOpenBalance", SqlDbType.Money);
               // Example: an empty opening cash balance sends DBNull, while "0" sends a Money
               // zero.
               if (CashOpenBalance != string.Empty)
               _arrPara[11].Value = CashOpenBalance;
               else _arrPara[11].Value = System.DBNull.Value;
             _arrPara[12] = new SqlParameter("@LogNo", SqlDbType.Int);
              _arrPara[12].Value =LogNo;
            objDB.ExecuteCommand("AddPosLog",_arrPara);
            objDB.close();
        }

        /// <summary>
        /// Sends PosID and LogNo as Int, together with Wardia, end time, open flag, entry document
        /// and posted flag, to UpdatePosLog. None of these values is optional.
        /// </summary>
        public void UpdatePosLog(string PosID, string Wardia, string EndTime, bool Isopen
            , string EntryDoc, bool IsPosted, string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[7];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            _arrPara[1] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            _arrPara[1].Value = Wardia;
            _arrPara[2] = new SqlParameter("@EndTime", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = EndTime;
            _arrPara[3] = new SqlParameter("@Isopen", SqlDbType.Bit);
            _arrPara[3].Value = Isopen;
            _arrPara[4] = new SqlParameter("@EntryDoc", SqlDbType.NVarChar, 50);
            _arrPara[4].Value = EntryDoc;
            _arrPara[5] = new SqlParameter("@IsPosted", SqlDbType.Bit);
            _arrPara[5].Value = IsPosted;
            _arrPara[6] = new SqlParameter("@LogNo", SqlDbType.Int);
            _arrPara[6].Value = LogNo;
            objDB.ExecuteCommand("UpdatePosLog", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Sends the open and posted flags, entry document, end time and LogNo to
        /// UpdatePosLogClosed. Unlike UpdatePosLog, it carries no Wardia.
        /// </summary>
        public void UpdatePosLogClosed(string PosID, bool Isopen
            , string EntryDoc, bool IsPosted,string EndTime,string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[6];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;     
            _arrPara[1] = new SqlParameter("@Isopen", SqlDbType.Bit);
            _arrPara[1].Value = Isopen;
            _arrPara[2] = new SqlParameter("@EntryDoc", SqlDbType.NVarChar, 50);
            _arrPara[2].Value = EntryDoc;
            _arrPara[3] = new SqlParameter("@IsPosted", SqlDbType.Bit);
            _arrPara[3].Value = IsPosted;
            _arrPara[4] = new SqlParameter("@EndTime", SqlDbType.NVarChar, 50);
            _arrPara[4].Value = EndTime;
            _arrPara[5] = new SqlParameter("@LogNo", SqlDbType.Int);
            _arrPara[5].Value = LogNo;
            objDB.ExecuteCommand("UpdatePosLogClosed", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Searches log rows with optional filters. PosNo, Wardia and month become DBNull when
        /// empty. date1 and date2 are sent only together, and only when DateChk is true; otherwise
        /// both are DBNull whatever dates are passed. Example: DateChk false with any two dates
        /// sends neither, while DateChk true sends both, date part only.
        /// </summary>
        public DataTable PosLogMain(string PosNo, string Wardia, string month, DateTime date1,
            DateTime date2, bool DateChk)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[5];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            if (PosNo != string.Empty)
            _arrPara[0].Value = PosNo;
            else _arrPara[0].Value = System.DBNull.Value;
            _arrPara[1] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            if (Wardia != string.Empty)
            _arrPara[1].Value = Wardia;
            else _arrPara[1].Value = System.DBNull.Value;
            _arrPara[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                _arrPara[2].Value = month;
            else _arrPara[2].Value = System.DBNull.Value;
            _arrPara[3] = new SqlParameter("@date1", SqlDbType.Date);
            // One flag gates both ends of the range, so neither date can be sent without the
            // other.
            if (DateChk)
            _arrPara[3].Value = date1;
            else _arrPara[3].Value = System.DBNull.Value;
            _arrPara[4] = new SqlParameter("@date2", SqlDbType.Date);
            if (DateChk)
            _arrPara[4].Value = date2;
            else _arrPara[4].Value = System.DBNull.Value;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("PosLogMain",_arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Returns the summary for one log number, sent as NVarChar(50), while most other methods
        /// bind LogNo as Int.
        /// </summary>
        public DataTable PosSummery(string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@LogNo", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = LogNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("PosSummery", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Searches the invoice list with the same filter rules as PosLogMain, plus an optional
        /// VoucherNo that becomes DBNull when empty.
        /// </summary>
        public DataTable getPosInvoiceList(string PosNo, string Wardia, string month, DateTime date1,
            DateTime date2, bool DateChk,string VoucherNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[6];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            if (PosNo != string.Empty)
                _arrPara[0].Value = PosNo;
            else _arrPara[0].Value = System.DBNull.Value;
            _arrPara[1] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            if (Wardia != string.Empty)
                _arrPara[1].Value = Wardia;
            else _arrPara[1].Value = System.DBNull.Value;
            _arrPara[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                _arrPara[2].Value = month;
            else _arrPara[2].Value = System.DBNull.Value;
            _arrPara[3] = new SqlParameter("@date1", SqlDbType.Date);
            if (DateChk)
                _arrPara[3].Value = date1;
            else _arrPara[3].Value = System.DBNull.Value;
            _arrPara[4] = new SqlParameter("@date2", SqlDbType.Date);
            if (DateChk)
                _arrPara[4].Value = date2;
            else _arrPara[4].Value = System.DBNull.Value;
            _arrPara[5] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar, 50);
            if (VoucherNo != string.Empty)
                _arrPara[5].Value = VoucherNo;
            else _arrPara[5].Value = System.DBNull.Value;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosInvoiceList", _arrPara);
            objDB.close();
            return dt;
        }


        /// <summary>
        /// Builds the product-level invoice list. The first six filters behave as in
        /// getPosInvoiceList. Tab1Name1 to Tab1Name5 are five optional names, each DBNull when
        /// empty, and Tab1Sel to Tab5Sel are five flags that are always sent. The 16 slots are
        /// filled in argument order, so adding a filter means growing the array and shifting the
        /// index sequence together.
        /// </summary>
        public DataTable getPosInvoiceListPrd(string PosNo, string Wardia, string month, DateTime date1,
            DateTime date2, bool DateChk, string VoucherNo, string Tab1Name1, string Tab1Name2
            , string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel,
            bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[16];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            if (PosNo != string.Empty)
                _arrPara[0].Value = PosNo;
            else _arrPara[0].Value = System.DBNull.Value;
            _arrPara[1] = new SqlParameter("@Wardia", SqlDbType.NVarChar, 50);
            if (Wardia != string.Empty)
                _arrPara[1].Value = Wardia;
            else _arrPara[1].Value = System.DBNull.Value;
            _arrPara[2] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                _arrPara[2].Value = month;
            else _arrPara[2].Value = System.DBNull.Value;
            _arrPara[3] = new SqlParameter("@date1", SqlDbType.Date);
            if (DateChk)
                _arrPara[3].Value = date1;
            else _arrPara[3].Value = System.DBNull.Value;
            _arrPara[4] = new SqlParameter("@date2", SqlDbType.Date);
            if (DateChk)
                _arrPara[4].Value = date2;
            else _arrPara[4].Value = System.DBNull.Value;
            _arrPara[5] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar, 50);
            if (VoucherNo != string.Empty)
                _arrPara[5].Value = VoucherNo;
            else _arrPara[5].Value = System.DBNull.Value;
            // Example: passing only Tab1Name1 "A" sends "A" in slot 6 and DBNull in slots 7 to 10.
            _arrPara[6] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty)
                _arrPara[6].Value = Tab1Name1;
            else _arrPara[6].Value = System.DBNull.Value;
            _arrPara[7] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                _arrPara[7].Value = Tab1Name2;
            else _arrPara[7].Value = System.DBNull.Value;
            _arrPara[8] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                _arrPara[8].Value = Tab1Name3;
            else _arrPara[8].Value = System.DBNull.Value;
            _arrPara[9] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                _arrPara[9].Value = Tab1Name4;
            else _arrPara[9].Value = System.DBNull.Value;
            _arrPara[10] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                _arrPara[10].Value = Tab1Name5;
            else _arrPara[10].Value = System.DBNull.Value;
            _arrPara[11] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            _arrPara[11].Value = Tab1Sel;
            _arrPara[12] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            _arrPara[12].Value = Tab2Sel;
            _arrPara[13] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            _arrPara[13].Value = Tab3Sel;
            _arrPara[14] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            _arrPara[14].Value = Tab4Sel;
            _arrPara[15] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            _arrPara[15].Value = Tab5Sel;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosInvoiceListPrd", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Checks one PosNo and LogNo pair through checkIfPosClosed_Poasted; LogNo must be integer
        /// text for its Int parameter.
        /// </summary>
        public DataTable checkIfPosClosed_Poasted(string PosNo,string LogNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@PosNo", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = PosNo;
            _arrPara[1] = new SqlParameter("@LogNo", SqlDbType.Int);
            _arrPara[1].Value = LogNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("checkIfPosClosed_Poasted", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Returns the POS column option rows with no filter.
        /// </summary>
        public DataTable getPosColOption()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosColOption", null);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Sets one column's visibility by index. ColIndex and IsVisible are already typed values,
        /// so no text conversion can fail here.
        /// </summary>
        public void UpdatePosColOpt(int ColIndex,bool IsVisible)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@ColIndex", SqlDbType.Int);
            _arrPara[0].Value = ColIndex;
            _arrPara[1] = new SqlParameter("@IsVisible", SqlDbType.Bit);
            _arrPara[1].Value = IsVisible;
            objDB.ExecuteCommand("UpdatePosColOpt", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Looks up a voucher by barcode text of up to 50 characters.
        /// </summary>
        public DataTable getPosVocherByBarcode(string Barcode)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@Barcode", SqlDbType.NVarChar, 50);
            _arrPara[0].Value = Barcode;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getPosVocherByBarcode", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Changes the cash index of one voucher. Both arguments are strings bound to Int, so both
        /// need integer text.
        /// </summary>
        public void ChangeCashPosVoucher(string VoucherNo, string CashIndexNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.Int);
            _arrPara[0].Value = VoucherNo;
            _arrPara[1] = new SqlParameter("@CashIndexNo", SqlDbType.Int);
            _arrPara[1].Value = CashIndexNo;

            objDB.ExecuteCommand("ChangeCashPosVoucher", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Returns getContnueJardSetPos rows for one POS card, with PosID bound as Int.
        /// </summary>
        public DataTable getContnueJardSetPos(string PosID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@PosID", SqlDbType.Int);
            _arrPara[0].Value = PosID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getContnueJardSetPos",_arrPara);
            objDB.close();
            return dt;
        }
        #endregion

        #region get Altenix rest Printer And Report
        /// <summary>
        /// Lists printer-and-report rows with no filter.
        /// </summary>
        public DataTable getAltenixRestPrinterAndReport()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getAltenixRestPrinterAndReport", null);
            objDB.close();
            return dt;
        }
        #endregion getAltenixRestPrinterAndReport

        #region updateAltenixRestPrinterAndReport

        /// <summary>
        /// Updates one printer-and-report row: ID as Int; section, printer and report names up to
        /// 100 characters each; and an active flag.
        /// </summary>
        public void updateAltenixRestPrinterAndReport(string ID, string SecName, string PrinterName
            , string ReportName, bool IsActive)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[5];
            _arrPara[0] = new SqlParameter("@ID", SqlDbType.Int);
            _arrPara[0].Value = ID;
            _arrPara[1] = new SqlParameter("@SecName", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = SecName;
            _arrPara[2] = new SqlParameter("@PrinterName", SqlDbType.NVarChar, 100);
            _arrPara[2].Value = PrinterName;
            _arrPara[3] = new SqlParameter("@ReportName", SqlDbType.NVarChar, 100);
            _arrPara[3].Value = ReportName;
            _arrPara[4] = new SqlParameter("@IsActive", SqlDbType.Bit);
            _arrPara[4].Value = IsActive;
            objDB.ExecuteCommand("updateAltenixRestPrinterAndReport", _arrPara);
            objDB.close();
        }

        #endregion updateAltenixRestPrinterAndReport

        #region get And Update Altenix rest order options
        /// <summary>
        /// Returns the order option rows with no filter.
        /// </summary>
        public DataTable getAltenixPosOrderOptions()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getAltenixPosOrderOptions", null);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Updates one order option: ID as Int, status text up to 100 characters, and an IsTable
        /// flag.
        /// </summary>
        public void UpdateAltenixPosOrderOptions(string ID, string OrderStatus, bool IsTable)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[3];
            _arrPara[0] = new SqlParameter("@ID", SqlDbType.Int);
            _arrPara[0].Value = ID;
            _arrPara[1] = new SqlParameter("@OrderStatus", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = OrderStatus;
            _arrPara[2] = new SqlParameter("@IsTable", SqlDbType.Bit);
            _arrPara[2].Value = IsTable;
            objDB.ExecuteCommand("UpdateAltenixPosOrderOptions", _arrPara);
            objDB.close();
        }
        #endregion get And Update Altenix rest order options

        #region POS Order
        
        /// <summary>
        /// Returns printer-and-report rows from a separate parameterless command, not the one that
        /// fills the editing list above.
        /// </summary>
        public DataTable getAltenixRestPrinterAndReportToPrint()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getAltenixRestPrinterAndReportToPrint", null);
            objDB.close();
            return dt;
        }       
      
        /// <summary>
        /// Reads the option rows; the update below sends two flags.
        /// </summary>
        public DataTable getAltenixPosRestOptions()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getAltenixPosRestOptions", null);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Saves the print-report and show-order choices as two Bit parameters.
        /// </summary>
        public void UpdateAltenixPosRestOptions(bool chkPrintReport, bool chkShowOrder)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
             _arrPara[0] = new SqlParameter("@chkPrintReport", SqlDbType.Bit);
            _arrPara[0].Value = chkPrintReport;
            _arrPara[1] = new SqlParameter("@chkShowOrder", SqlDbType.Bit);
            _arrPara[1].Value =chkShowOrder;
            objDB.ExecuteCommand("UpdateAltenixPosRestOptions", _arrPara);
            objDB.close();
        }
        
        /// <summary>
        /// Fetches order lines to print. An empty VoucherNo and an empty printer-and-report ID each
        /// become DBNull, while PrintAll is always sent. Example: ("125", "", true) sends voucher
        /// 125, a DBNull printer ID and PrintAll true.
        /// </summary>
        public DataTable PosInvoiceOrderToPrint(string VoucherNo, string PosPrinterAndReportID,bool PrintAll)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[3];
            _arrPara[0] = new SqlParameter("@VoucherNo", SqlDbType.NVarChar, 100);
            if (VoucherNo != string.Empty) _arrPara[0].Value = VoucherNo;
            else _arrPara[0].Value = System.DBNull.Value;
            _arrPara[1] = new SqlParameter("@PosPrinterAndReportID", SqlDbType.Int);
            if (PosPrinterAndReportID != string.Empty) _arrPara[1].Value = PosPrinterAndReportID;
            else _arrPara[1].Value = System.DBNull.Value;       
            _arrPara[2] = new SqlParameter("@PrintAll", SqlDbType.Bit);
            _arrPara[2].Value = PrintAll;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("PosInvoiceOrderToPrint", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Lists table groups with no filter.
        /// </summary>
        public DataTable getALTENIXPosTableGroup()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getALTENIXPosTableGroup", null);
            objDB.close();
            return dt;
        }
        
        /// <summary>
        /// Lists the table names in one group. GrpID has no empty-to-DBNull branch, so it must be
        /// integer text.
        /// </summary>
        public DataTable getALTENIXPosTableName(string GrpID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@GrpID", SqlDbType.Int);
            _arrPara[0].Value = GrpID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getALTENIXPosTableName", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Searches table names. An empty TableName is sent as DBNull, leaving it to the database
        /// what an empty search returns.
        /// </summary>
        public DataTable getALTENIXPosTableNameSearch(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            if (TableName != string.Empty) _arrPara[0].Value = TableName;
            else _arrPara[0].Value = System.DBNull.Value;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getALTENIXPosTableNameSearch", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs chkTableToDelete for a table name. DeleteTable does not call it, so the caller runs
        /// this check first when it is needed.
        /// </summary>
        public DataTable chkTableToDelete(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("chkTableToDelete", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Adds a table name to a group, with GrpID as Int and the name up to 100 characters.
        /// </summary>
        public void AddALTENIXPosTableName(string GrpID, string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@GrpID", SqlDbType.Int);
            _arrPara[0].Value = GrpID;
            _arrPara[1] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = TableName;
            objDB.ExecuteCommand("AddALTENIXPosTableName", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Renames one table by TableID, bound as Int.
        /// </summary>
        public void updateALTENIXPosTableName(string TableID, string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@TableID", SqlDbType.Int);
            _arrPara[0].Value = TableID;
            _arrPara[1] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = TableName;
            objDB.ExecuteCommand("updateALTENIXPosTableName", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Looks up table rows by the given name text.
        /// </summary>
        public DataTable getALTENIXPosTableNameByTableName(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getALTENIXPosTableNameByTableName", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Sends a table name and TableID to the table-name update check; the one-argument variant
        /// below sends the name alone.
        /// </summary>
        public DataTable check_ALTENIXPosTableName_to_update(string TableName, string TableID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@TableName ", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            _arrPara[1] = new SqlParameter("@TableID ", SqlDbType.Int);
            _arrPara[1].Value = TableID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("check_ALTENIXPosTableName_to_update", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Name-only variant of the table-name check above.
        /// </summary>
        public DataTable check_ALTENIXPosTableName_to_update1(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName ", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("check_ALTENIXPosTableName_to_update1", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Renames one table group by GrpID, bound as Int.
        /// </summary>
        public void UpdateALTENIXPosTableGroup(string GrpID, string GrpName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@GrpID", SqlDbType.Int);
            _arrPara[0].Value = GrpID;
            _arrPara[1] = new SqlParameter("@GrpName", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = GrpName;
            objDB.ExecuteCommand("UpdateALTENIXPosTableGroup", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Sends a group name and GrpID to the group-name update check.
        /// </summary>
        public DataTable check_ALTENIXPosTableGroup_to_update(string GrpName, string GrpID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@GrpName ", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = GrpName;
            _arrPara[1] = new SqlParameter("@GrpID ", SqlDbType.Int);
            _arrPara[1].Value = GrpID;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("check_ALTENIXPosTableGroup_to_update", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Returns table count status for one group. An empty GrpID sends DBNull, leaving the
        /// no-group case to the database.
        /// </summary>
        public DataTable getTableCountStatus(string GrpID)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@GrpID ", SqlDbType.Int);
            if (GrpID != string.Empty)
            _arrPara[0].Value = GrpID;
            else _arrPara[0].Value = System.DBNull.Value;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getTableCountStatus", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs CancelTablefromInvoice for one invoice number, bound as Int.
        /// </summary>
        public void CancelTablefromInvoice(string InvoiceNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            _arrPara[0].Value = InvoiceNo;
            objDB.ExecuteCommand("CancelTablefromInvoice", _arrPara);
            objDB.close();
        }
        
        /// <summary>
        /// Returns status rows for one invoice, with InvoiceNo bound as Int.
        /// </summary>
        public DataTable chkPosInvStatus(string InvoiceNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            _arrPara[0].Value = InvoiceNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("chkPosInvStatus", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Returns reservation rows for one table name.
        /// </summary>
        public DataTable getTableRes(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getTableRes", _arrPara);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Saves a reservation for a table. ComeDate is bound as DateTime, so its time of day is
        /// kept, unlike the Date parameters elsewhere in the class. PersCount is sent as text, not
        /// as a number.
        /// </summary>
        public void UpdateTableRes(string TableName, string ResName, DateTime ComeDate, string PersCount
            , string Remarks)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[5];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            _arrPara[1] = new SqlParameter("@ResName", SqlDbType.NVarChar, 100);
            _arrPara[1].Value = ResName;
            _arrPara[2] = new SqlParameter("@ComeDate", SqlDbType.DateTime);
            _arrPara[2].Value = ComeDate;
            _arrPara[3] = new SqlParameter("@PersCount", SqlDbType.NVarChar, 100);
            _arrPara[3].Value = PersCount;
            _arrPara[4] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            _arrPara[4].Value = Remarks;
            objDB.ExecuteCommand("UpdateTableRes", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Runs CancelTableRes for one table name.
        /// </summary>
        public void CancelTableRes(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.ExecuteCommand("CancelTableRes", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Lists reservations with no filter.
        /// </summary>
        public DataTable getTableResList()
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getTableResList", null);
            objDB.close();
            return dt;
        }

        /// <summary>
        /// Runs DeleteTable for a table name without calling chkTableToDelete first.
        /// </summary>
        public void DeleteTable(string TableName)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@TableName", SqlDbType.NVarChar, 100);
            _arrPara[0].Value = TableName;
            objDB.ExecuteCommand("DeleteTable", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Saves order remarks of up to 200 characters, the longest text parameter in the class,
        /// for an invoice bound as Int.
        /// </summary>
        public void UpdateOrderRemarks(string InvoiceNo, string OrderRemarks)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            objDB.open();
            SqlParameter[] _arrPara = new SqlParameter[2];
            _arrPara[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            _arrPara[0].Value = InvoiceNo;
            _arrPara[1] = new SqlParameter("@OrderRemarks", SqlDbType.NVarChar, 200);
            _arrPara[1].Value = OrderRemarks;
            objDB.ExecuteCommand("UpdateOrderRemarks", _arrPara);
            objDB.close();
        }

        /// <summary>
        /// Reads the order remarks for one invoice number, bound as Int.
        /// </summary>
        public DataTable getOrderRemarks(string InvoiceNo)
        {
            DataAccessLayer objDB = new DataAccessLayer();
            SqlParameter[] _arrPara = new SqlParameter[1];
            _arrPara[0] = new SqlParameter("@InvoiceNo", SqlDbType.Int);
            _arrPara[0].Value = InvoiceNo;
            objDB.open();
            DataTable dt = new DataTable();
            dt = objDB.SelectData("getOrderRemarks", _arrPara);
            objDB.close();
            return dt;
        }
        #endregion POS Order
    }
}
