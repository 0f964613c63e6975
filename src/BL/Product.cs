/*
 * Wraps the product database operations as one public method per task. Most methods build a
 * SqlParameter array from their arguments, create and open a fresh DAL.DataAccessLayer, and pass a
 * fixed routine name with that array to SelectData or ExecuteCommand before closing. SelectData
 * returns a DataTable; ExecuteCommand returns nothing. The class has no fields, so calls share no
 * state and need no set order on this side. Optional text and numeric arguments are usually turned
 * from the empty string into DBNull before sending. UpdateData is the exception: it opens its own
 * SqlConnection, bulk-loads a DataTable into a session temp table and applies it to Product_tb
 * with inline SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no fields, and each method creates, opens and closes its own DataAccessLayer or
    /// SqlConnection. One instance can therefore be shared, or a new one made per call, with the
    /// same result.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Inserts a product by sending its 82 arguments as named parameters to the add_product
        /// routine through ExecuteCommand. Nothing is returned, so a failure reaches the caller
        /// only as an exception. Prices, quantities and unit values go as NVarChar text, so any
        /// numeric conversion is left to the routine. The measurement, auto-price, tax and
        /// txtComAmt fields are typed Money or Int and take the empty string as "no value".
        /// </summary>
        public void add_product(string ProductCode, string ProductName, string Des, string Remarks, string Key1, string Key2, string Key3, string Key4, string Key5, string Dgt1, string Dgt2, string Dgt3, string Dgt4, string Dgt5, string Dgt6, string Unit1, string Unit2, string UnitVal1, string UnitVal2, string PakegeType, string Unit1Price,
                       string Unit1Price1, string Unit1Price2, string Unit1Price3, string Unit1Price4, string Unit2Price, string Unit2Price1, string Unit2Price2, string Unit2Price3, string Unit2Price4, string Stor, string Rak, string ItemType, string Unit3, string UnitVal23, string UnitVal33, string UnitRdb, string Unit3Price, string Unit3Price1, string Unit3Price2, string Unit3Price3, string Unit3Price4,
                         string MinQty1, string MinQty2, string MinQty3, string MaxQty1, string MaxQty2, string MaxQty3, bool WithOutTax, bool WithOutTax1, bool WithOutTax2, bool WithOutTax3, bool WithOutTax4, string TaxType, string Loacalization, string EnName, string Parcode, string ItmeSize, bool TaxProfitmargin, string AccIDSales, string AccIDPurchas, bool ChkTaxZero, string Length, string Width, string Height, string weight, string txtArea, string txtVolume,
                         string AutoPrice1, string AutoPrice2, string AutoPrice3, string AutoPrice4, string AutoPrice5, string prdTax, bool priceIncTax, string MatAccID, string GoodCostAccID, string Parcode1, string Parcode2, string PartNamber, bool chkQtyCom, string txtComAmt)
        {
            // A new data-access object for this call alone; open must come before ExecuteCommand,
            // and close is the final step.
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            // The array size must equal the number of slots filled below, indices 0 to 81, so that
            // every element holds a parameter when the array is handed on.
            SqlParameter[] parm = new SqlParameter[82];
            // Each NVarChar size caps the text sent: ADO.NET cuts a longer input value to the
            // declared length. A 60-character product code would reach the routine as its first 50
            // characters.
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;
            parm[1] = new SqlParameter("@ProductName", SqlDbType.NVarChar, 100);
            parm[1].Value = ProductName;
            // Des and Remarks allow 200 characters, the widest text fields in this call;
            // ProductName and EnName allow 100.
            parm[2] = new SqlParameter("@Des", SqlDbType.NVarChar,200);
            parm[2].Value = Des;
            parm[3] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            parm[3].Value = Remarks;
            parm[4] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            parm[4].Value = Key1;
            parm[5] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            parm[5].Value = Key2;
            parm[6] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            parm[6].Value = Key3;
            parm[7] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            parm[7].Value = Key4;
            parm[8] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            parm[8].Value = Key5;
            parm[9] = new SqlParameter("@Dgt1", SqlDbType.NVarChar, 50);
            parm[9].Value = Dgt1;
            parm[10] = new SqlParameter("@Dgt2", SqlDbType.NVarChar, 50);
            parm[10].Value = Dgt2;
            parm[11] = new SqlParameter("@Dgt3", SqlDbType.NVarChar, 50);
            parm[11].Value = Dgt3;
            parm[12] = new SqlParameter("@Dgt4", SqlDbType.NVarChar, 50);
            parm[12].Value = Dgt4;
            parm[13] = new SqlParameter("@Dgt5", SqlDbType.NVarChar, 50);
            parm[13].Value = Dgt5;
            parm[14] = new SqlParameter("@Dgt6", SqlDbType.NVarChar, 50);
            parm[14].Value = Dgt6;
            parm[15] = new SqlParameter("@Unit1", SqlDbType.NVarChar, 50);
            parm[15].Value = Unit1;
            parm[16] = new SqlParameter("@Unit2", SqlDbType.NVarChar, 50);
            parm[16].Value = Unit2;
            parm[17] = new SqlParameter("@UnitVal1", SqlDbType.NVarChar, 50);
            parm[17].Value = UnitVal1;
            parm[18] = new SqlParameter("@UnitVal2", SqlDbType.NVarChar, 50);
            parm[18].Value = UnitVal2;
            parm[19] = new SqlParameter("@PakegeType", SqlDbType.NVarChar, 50);
            parm[19].Value = PakegeType;
            // The first unit's price and its four variants go as text, not Money, so no numeric
            // check happens on this side. The same holds for the second and third unit price
            // blocks.
            parm[20] = new SqlParameter("@Unit1Price", SqlDbType.NVarChar, 50);
            parm[20].Value = Unit1Price;
            parm[21] = new SqlParameter("@Unit1Price1", SqlDbType.NVarChar, 50);
            parm[21].Value = Unit1Price1;
            parm[22] = new SqlParameter("@Unit1Price2", SqlDbType.NVarChar, 50);
            parm[22].Value = Unit1Price2;
            parm[23] = new SqlParameter("@Unit1Price3", SqlDbType.NVarChar, 50);
            parm[23].Value = Unit1Price3;
            parm[24] = new SqlParameter("@Unit1Price4", SqlDbType.NVarChar, 50);
            parm[24].Value = Unit1Price4;
            parm[25] = new SqlParameter("@Unit2Price", SqlDbType.NVarChar, 50);
            parm[25].Value = Unit2Price;
            parm[26] = new SqlParameter("@Unit2Price1", SqlDbType.NVarChar, 50);
            parm[26].Value = Unit2Price1;
            parm[27] = new SqlParameter("@Unit2Price2", SqlDbType.NVarChar, 50);
            parm[27].Value = Unit2Price2;
            parm[28] = new SqlParameter("@Unit2Price3", SqlDbType.NVarChar, 50);
            parm[28].Value = Unit2Price3;
            parm[29] = new SqlParameter("@Unit2Price4", SqlDbType.NVarChar, 50);
            parm[29].Value = Unit2Price4;
            parm[30] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            parm[30].Value = Stor;
            parm[31] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            parm[31].Value = Rak;
            parm[32] = new SqlParameter("@ItemType", SqlDbType.NVarChar, 50);
            parm[32].Value = ItemType;
            parm[33] = new SqlParameter("@Unit3", SqlDbType.NVarChar, 50);
            parm[33].Value = Unit3;
            parm[34] = new SqlParameter("@UnitVal23", SqlDbType.NVarChar, 50);
            parm[34].Value = UnitVal23;
            parm[35] = new SqlParameter("@UnitVal33", SqlDbType.NVarChar, 50);
            parm[35].Value = UnitVal33;
            parm[36] = new SqlParameter("@UnitRdb", SqlDbType.NVarChar, 50);
            parm[36].Value = UnitRdb;
            // Third-unit block: Unit3, UnitVal23, UnitVal33 and UnitRdb precede its five prices,
            // each sent as text up to 50 characters.
            parm[37] = new SqlParameter("@Unit3Price", SqlDbType.NVarChar, 50);
        	parm[37].Value = Unit3Price;
            parm[38] = new SqlParameter("@Unit3Price1", SqlDbType.NVarChar, 50);
            parm[38].Value = Unit3Price1;
            parm[39] = new SqlParameter("@Unit3Price2", SqlDbType.NVarChar, 50);
            parm[39].Value = Unit3Price2;
            parm[40] = new SqlParameter("@Unit3Price3", SqlDbType.NVarChar, 50);
            parm[40].Value = Unit3Price3;
            parm[41] = new SqlParameter("@Unit3Price4", SqlDbType.NVarChar, 50);
            parm[41].Value = Unit3Price4;
            // The minimum and maximum quantities are text as well. Nothing here compares a minimum
            // with its maximum.
            parm[42] = new SqlParameter("@MinQty1", SqlDbType.NVarChar, 50);
            parm[42].Value = MinQty1;
            parm[43] = new SqlParameter("@MinQty2", SqlDbType.NVarChar, 50);
            parm[43].Value = MinQty2;
            parm[44] = new SqlParameter("@MinQty3", SqlDbType.NVarChar, 50);
            parm[44].Value = MinQty3;
            parm[45] = new SqlParameter("@MaxQty1", SqlDbType.NVarChar, 50);
            parm[45].Value = MaxQty1;
            parm[46] = new SqlParameter("@MaxQty2", SqlDbType.NVarChar, 50);
            parm[46].Value = MaxQty2;
            parm[47] = new SqlParameter("@MaxQty3", SqlDbType.NVarChar, 50);
            parm[47].Value = MaxQty3;
            // The five WithOutTax flags are real booleans in this method and go out as Bit.
            // update_prd_table receives the same flags as strings instead.
            parm[48] = new SqlParameter("@WithOutTax", SqlDbType.Bit);
            parm[48].Value = WithOutTax;
            parm[49] = new SqlParameter("@WithOutTax1", SqlDbType.Bit);
            parm[49].Value = WithOutTax1;
            parm[50] = new SqlParameter("@WithOutTax2", SqlDbType.Bit);
            parm[50].Value = WithOutTax2;
            parm[51] = new SqlParameter("@WithOutTax3", SqlDbType.Bit);
            parm[51].Value = WithOutTax3;
            parm[52] = new SqlParameter("@WithOutTax4", SqlDbType.Bit);
            parm[52].Value = WithOutTax4;
            parm[53] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parm[53].Value = TaxType;
            parm[54] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            parm[54].Value = Loacalization;
            parm[55] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
            parm[55].Value = EnName;
            parm[56] = new SqlParameter("@Parcode", SqlDbType.NVarChar, 50);
            parm[56].Value = Parcode;
            parm[57] = new SqlParameter("@ItmeSize", SqlDbType.NVarChar, 50);
            parm[57].Value = ItmeSize;
            parm[58] = new SqlParameter("@TaxProfitmargin", SqlDbType.Bit);
            parm[58].Value = TaxProfitmargin;


            parm[59] = new SqlParameter("@AccIDSales", SqlDbType.NVarChar, 50);
            parm[59].Value = AccIDSales;
            parm[60] = new SqlParameter("@AccIDPurchas", SqlDbType.NVarChar, 50);
            parm[60].Value = AccIDPurchas;

            parm[61] = new SqlParameter("@ChkTaxZero", SqlDbType.Bit);
            parm[61].Value = ChkTaxZero;

            // From here on the numeric fields use Money and treat the empty string as missing. A
            // blank Length is sent as DBNull, while text such as "12.5" is converted to a decimal
            // when the command runs. Non-numeric text fails at that point.
            parm[62] = new SqlParameter("@Length", SqlDbType.Money);

            // Only the exact empty string counts as missing. A value of spaces such as " " is
            // passed on and must then convert to Money, and a null reference is assigned
            // unchanged.
            if (Length != string.Empty)
                parm[62].Value = Length;
            else
                parm[62].Value = DBNull.Value;
                
            

            parm[63] = new SqlParameter("@Width", SqlDbType.Money);
            if (Width != string.Empty)
                parm[63].Value = Width;
            else
                parm[63].Value = DBNull.Value;

            parm[64] = new SqlParameter("@Height", SqlDbType.Money);
            if (Height != string.Empty)
                parm[64].Value = Height;
            else
                parm[64].Value = DBNull.Value;

            parm[65] = new SqlParameter("@weight", SqlDbType.Money);
            if (weight != string.Empty)
                parm[65].Value = weight;
            else
                parm[65].Value = DBNull.Value;

            parm[66] = new SqlParameter("@txtArea", SqlDbType.Money);
            if (txtArea != string.Empty)
                parm[66].Value = txtArea;
            else
                parm[66].Value = DBNull.Value;

            parm[67] = new SqlParameter("@txtVolume", SqlDbType.Money);
            if (txtVolume != string.Empty)
                parm[67].Value = txtVolume;
            else
                parm[67].Value = DBNull.Value;

            // AutoPrice5 takes slot 68, ahead of AutoPrice1 to 4 in slots 69 to 72. Each value is
            // still tied to its own parameter name.
            parm[68] = new SqlParameter("@AutoPrice5", SqlDbType.Money);
            if (AutoPrice5 != string.Empty)
                parm[68].Value = AutoPrice5;
            else
                parm[68].Value = DBNull.Value;


            parm[69] = new SqlParameter("@AutoPrice1", SqlDbType.Money);
            if (AutoPrice1 != string.Empty)
                parm[69].Value = AutoPrice1;
            else
                parm[69].Value = DBNull.Value;


            parm[70] = new SqlParameter("@AutoPrice2", SqlDbType.Money);
            if (AutoPrice2 != string.Empty)
                parm[70].Value = AutoPrice2;
            else
                parm[70].Value = DBNull.Value;


           
            parm[71] = new SqlParameter("@AutoPrice3", SqlDbType.Money);
            if (AutoPrice3 != string.Empty)
                parm[71].Value = AutoPrice3;
            else
                parm[71].Value = DBNull.Value;


            parm[72] = new SqlParameter("@AutoPrice4", SqlDbType.Money);
            if (AutoPrice4 != string.Empty)
                parm[72].Value = AutoPrice4;
            else
                parm[72].Value = DBNull.Value;

            // prdTax is declared Int, so it must be whole-number text. "15" converts, "15.5" does
            // not, and a blank is sent as DBNull.
            parm[73] = new SqlParameter("@prdTax", SqlDbType.Int);
            if (prdTax != string.Empty)
                parm[73].Value = prdTax;
            else
                parm[73].Value = DBNull.Value;


            parm[74] = new SqlParameter("@priceIncTax", SqlDbType.Bit);
            parm[74].Value = priceIncTax;


            parm[75] = new SqlParameter("@MatAccID", SqlDbType.NVarChar, 50);
            parm[75].Value = MatAccID;


            parm[76] = new SqlParameter("@GoodCostAccID", SqlDbType.NVarChar, 50);
            parm[76].Value = GoodCostAccID;


            // Parcode1, Parcode2 and PartNamber allow 100 characters, double the 50 given to
            // Parcode in this method.
            parm[77] = new SqlParameter("@Parcode1", SqlDbType.NVarChar, 100);
            parm[77].Value = Parcode1;

            parm[78] = new SqlParameter("@Parcode2", SqlDbType.NVarChar, 100);
            parm[78].Value = Parcode2;

            parm[79] = new SqlParameter("@PartNamber", SqlDbType.NVarChar, 100);
            parm[79].Value = PartNamber;

            parm[80] = new SqlParameter("@chkQtyCom", SqlDbType.Bit);
            parm[80].Value = chkQtyCom;

            // txtComAmt follows the same blank-to-DBNull rule as the other Money fields, while
            // chkQtyCom above goes as a plain Bit.
            parm[81] = new SqlParameter("@txtComAmt", SqlDbType.Money);
            if (txtComAmt != string.Empty)
                parm[81].Value = txtComAmt;
            else
                parm[81].Value = DBNull.Value;
            
            // Only this call touches the database. Conversion errors from the Money and Int
            // parameters and errors raised by the routine surface here.
            conn.ExecuteCommand("add_product", parm);
            conn.close();
        }

        /// <summary>
        /// Reads the get_prd_tabel_option result with no arguments. null is passed in place of a
        /// parameter array.
        /// </summary>
        public DataTable get_prd_tabel_option()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            
            // The empty DataTable created here is replaced by the one SelectData returns; the same
            // pattern recurs in every read method below.
            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_tabel_option", null);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Parameterless read of the get_prd_Tax_cheked result, returned to the caller as-is.
        /// </summary>
        public DataTable get_prd_Tax_cheked()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_Tax_cheked", null);
            conn.close();
            return dt;
        }

		    /// <summary>
		    /// Parameterless read of the getCostBySerial result, returned unchanged.
		    /// </summary>
		    public DataTable getCostBySerial()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("getCostBySerial", null);
            conn.close();
            return dt;
        }
  /// <summary>
  /// Reads get_avg_last_price rows for one product code. The parameter is built before the
  /// connection opens, so the connection is held only around SelectData.
  /// </summary>
  public DataTable get_avg_last_price(string prd)
   {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[1];

        parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
        parm[0].Value =prd;

        // Opening after the parameters are ready is the order used by most read methods here; the
        // write methods open first instead, which gives the same outcome.
        conn.open();
        DataTable dt = new DataTable();
        dt = conn.SelectData("get_avg_last_price", parm);
        conn.close();
        return dt;
    }

  public DataTable get_min_max_qtyInVoucher(string Doc)
{
 DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
    SqlParameter[] parm = new SqlParameter[1];

    parm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
    parm[0].Value = Doc;

    conn.open();
    DataTable dt = new DataTable();
    dt = conn.SelectData("get_min_max_qty", parm);
    conn.close();
    return dt;
}


  /// <summary>
  /// Reads get_special_price for an account ID and a product code, both sent as text up to 50
  /// characters. Neither is checked for blanks.
  /// </summary>
  public DataTable get_special_price(string AccID, string Prd)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[2];

        parm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
        parm[0].Value = AccID;

        parm[1] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
        parm[1].Value = Prd;

        conn.open();
        DataTable dt = new DataTable();
        dt = conn.SelectData("get_special_price", parm);
        conn.close();
        return dt;
    }

  /// <summary>
  /// Same lookup with an added project argument, sent to get_special_price_withPrj.
  /// </summary>
  public DataTable get_special_price_withPrj(string AccID, string Prd, string Prj)
  {
      DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
      SqlParameter[] parm = new SqlParameter[3];

      parm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
      parm[0].Value = AccID;

      parm[1] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
      parm[1].Value = Prd;

      parm[2] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
      // An empty Prj becomes DBNull, so the routine receives NULL rather than '' when no project
      // is given. AccID and Prd have no such mapping.
      if (Prj != string.Empty)
          parm[2].Value = Prj;
      else
          parm[2].Value = DBNull.Value;

      conn.open();
      DataTable dt = new DataTable();
      dt = conn.SelectData("get_special_price_withPrj", parm);
      conn.close();
      return dt;
  }

  /// <summary>
  /// Takes the same arguments and applies the same blank-project rule as get_special_price_withPrj.
  /// The only difference is the routine called, get_special_price_withPrjAndOwner.
  /// </summary>
  public DataTable get_special_price_withPrjAndOwner(string AccID, string Prd, string Prj)
  {
      DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
      SqlParameter[] parm = new SqlParameter[3];

      parm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
      parm[0].Value = AccID;

      parm[1] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
      parm[1].Value = Prd;

      parm[2] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
      if (Prj != string.Empty)
          parm[2].Value = Prj;
      else
          parm[2].Value = DBNull.Value;

      conn.open();
      DataTable dt = new DataTable();
      dt = conn.SelectData("get_special_price_withPrjAndOwner", parm);
      conn.close();
      return dt;
  }

        /// <summary>
        /// Updates an existing product through the updat_prd routine with 84 parameters: the
        /// add_product set plus PrdID and ProductCode1. PrdID goes as Int and must be whole-number
        /// text. Because of the two extra parameters, slots from Stor onward sit one higher than in
        /// add_product, and two higher from Parcode onward.
        /// </summary>
        public void updat_prd(string ProductCode, string ProductName, string Des, string Remarks, string Key1, string Key2, string Key3, string Key4, string Key5, string Dgt1, string Dgt2, string Dgt3, string Dgt4, string Dgt5, string Dgt6, string Unit1, string Unit2, string UnitVal1, string UnitVal2, string PakegeType, string Unit1Price,
            string Unit1Price1, string Unit1Price2, string Unit1Price3, string Unit1Price4, string Unit2Price, string Unit2Price1, string Unit2Price2, string Unit2Price3, string Unit2Price4, string PrdID, string Stor, string Rak, string ItemType, string Unit3, string UnitVal23, string UnitVal33, string UnitRdb, string Unit3Price, string Unit3Price1, string Unit3Price2, string Unit3Price3, string Unit3Price4,
              string MinQty1, string MinQty2, string MinQty3, string MaxQty1, string MaxQty2, string MaxQty3, bool WithOutTax, bool WithOutTax1, bool WithOutTax2, bool WithOutTax3, bool WithOutTax4, string TaxType, string Loacalization, string EnName, string ProductCode1, string Parcode, string ItmeSize, bool TaxProfitmargin, string AccIDSales, string AccIDPurchas, bool ChkTaxZero, string Length, string Width, string Height, string weight, string txtArea, string txtVolume,
              string AutoPrice1, string AutoPrice2, string AutoPrice3, string AutoPrice4, string AutoPrice5, string prdTax, bool priceIncTax, string MatAccID, string GoodCostAccID, string Parcode1, string Parcode2, string PartNamber, bool chkQtyCom, string txtComAmt)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            // 84 slots, indices 0 to 83, all filled before ExecuteCommand.
            SqlParameter[] parm = new SqlParameter[84];
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar ,50);
            parm[0].Value = ProductCode;
            parm[1] = new SqlParameter("@ProductName",SqlDbType.NVarChar, 100);
            parm[1].Value = ProductName;
            parm[2] = new SqlParameter("@Des", SqlDbType.NVarChar,200);
            parm[2].Value = Des;
            parm[3] = new SqlParameter("@Remarks", SqlDbType.NVarChar,200);
            parm[3].Value = Remarks;
            parm[4] = new SqlParameter("@Key1", SqlDbType.NVarChar,50);
            parm[4].Value = Key1;
            parm[5] = new SqlParameter("@Key2", SqlDbType.NVarChar,50);
            parm[5].Value = Key2;
            parm[6] = new SqlParameter("@Key3", SqlDbType.NVarChar,50);
            parm[6].Value = Key3;
            parm[7] = new SqlParameter("@Key4", SqlDbType.NVarChar,50);
            parm[7].Value = Key4;
            parm[8] = new SqlParameter("@Key5", SqlDbType.NVarChar,50);
            parm[8].Value = Key5;
            parm[9] = new SqlParameter("@Dgt1", SqlDbType.NVarChar,50);
            parm[9].Value = Dgt1;
            parm[10] = new SqlParameter("@Dgt2", SqlDbType.NVarChar, 50);
            parm[10].Value = Dgt2;
            parm[11] = new SqlParameter("@Dgt3", SqlDbType.NVarChar, 50);
            parm[11].Value = Dgt3;
            parm[12] = new SqlParameter("@Dgt4", SqlDbType.NVarChar, 50);
            parm[12].Value = Dgt4;
            parm[13] = new SqlParameter("@Dgt5", SqlDbType.NVarChar, 50);
            parm[13].Value = Dgt5;
            parm[14] = new SqlParameter("@Dgt6", SqlDbType.NVarChar, 50);
            parm[14].Value = Dgt6;
            parm[15] = new SqlParameter("@Unit1", SqlDbType.NVarChar, 50);
            parm[15].Value = Unit1;
            parm[16] = new SqlParameter("@Unit2", SqlDbType.NVarChar, 50);
            parm[16].Value = Unit2;
            parm[17] = new SqlParameter("@UnitVal1", SqlDbType.NVarChar, 50);
            parm[17].Value = UnitVal1;
            parm[18] = new SqlParameter("@UnitVal2", SqlDbType.NVarChar, 50);
            parm[18].Value = UnitVal2;
            parm[19] = new SqlParameter("@PakegeType", SqlDbType.NVarChar, 50);
            parm[19].Value = PakegeType;
            parm[20] = new SqlParameter("@Unit1Price", SqlDbType.NVarChar, 50);
            parm[20].Value = Unit1Price;
            parm[21] = new SqlParameter("@Unit1Price1", SqlDbType.NVarChar, 50);
            parm[21].Value = Unit1Price1;
            parm[22] = new SqlParameter("@Unit1Price2", SqlDbType.NVarChar, 50);
            parm[22].Value = Unit1Price2;
            parm[23] = new SqlParameter("@Unit1Price3", SqlDbType.NVarChar, 50);
            parm[23].Value = Unit1Price3;
            parm[24] = new SqlParameter("@Unit1Price4", SqlDbType.NVarChar, 50);
            parm[24].Value = Unit1Price4;
            parm[25] = new SqlParameter("@Unit2Price", SqlDbType.NVarChar, 50);
            parm[25].Value = Unit2Price;
            parm[26] = new SqlParameter("@Unit2Price1", SqlDbType.NVarChar, 50);
            parm[26].Value = Unit2Price1;
            parm[27] = new SqlParameter("@Unit2Price2", SqlDbType.NVarChar, 50);
            parm[27].Value = Unit2Price2;
            parm[28] = new SqlParameter("@Unit2Price3", SqlDbType.NVarChar, 50);
            parm[28].Value = Unit2Price3;
            parm[29] = new SqlParameter("@Unit2Price4", SqlDbType.NVarChar, 50);
            parm[29].Value = Unit2Price4;
            // PrdID is the only Int in the first block. Text such as "42" converts; "" or "abc"
            // fails when the command runs.
            parm[30] = new SqlParameter("@PrdID", SqlDbType.Int);
            parm[30].Value = PrdID;
            parm[31] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            parm[31].Value = Stor;
            parm[32] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            parm[32].Value = Rak;
            parm[33] = new SqlParameter("@ItemType", SqlDbType.NVarChar, 50);
            parm[33].Value = ItemType;
            parm[34] = new SqlParameter("@Unit3", SqlDbType.NVarChar, 50);
            parm[34].Value = Unit3;
            parm[35] = new SqlParameter("@UnitVal23", SqlDbType.NVarChar, 50);
            parm[35].Value = UnitVal23;
            parm[36] = new SqlParameter("@UnitVal33", SqlDbType.NVarChar, 50);
            parm[36].Value = UnitVal33;
            parm[37] = new SqlParameter("@UnitRdb", SqlDbType.NVarChar, 50);
            parm[37].Value = UnitRdb;
            parm[38] = new SqlParameter("@Unit3Price", SqlDbType.NVarChar, 50);
            parm[38].Value = Unit3Price;
            parm[39] = new SqlParameter("@Unit3Price1", SqlDbType.NVarChar, 50);
            parm[39].Value = Unit3Price1;
            parm[40] = new SqlParameter("@Unit3Price2", SqlDbType.NVarChar, 50);
            parm[40].Value = Unit3Price2;
            parm[41] = new SqlParameter("@Unit3Price3", SqlDbType.NVarChar, 50);
            parm[41].Value = Unit3Price3;
            parm[42] = new SqlParameter("@Unit3Price4", SqlDbType.NVarChar, 50);
            parm[42].Value = Unit3Price4;
            parm[43] = new SqlParameter("@MinQty1", SqlDbType.NVarChar, 50);
            parm[43].Value = MinQty1;
            parm[44] = new SqlParameter("@MinQty2", SqlDbType.NVarChar, 50);
            parm[44].Value = MinQty2;
            parm[45] = new SqlParameter("@MinQty3", SqlDbType.NVarChar, 50);
            parm[45].Value = MinQty3;
            parm[46] = new SqlParameter("@MaxQty1", SqlDbType.NVarChar, 50);
            parm[46].Value = MaxQty1;
            parm[47] = new SqlParameter("@MaxQty2", SqlDbType.NVarChar, 50);
            parm[47].Value = MaxQty2;
            parm[48] = new SqlParameter("@MaxQty3", SqlDbType.NVarChar, 50);
            parm[48].Value = MaxQty3;
            parm[49] = new SqlParameter("@WithOutTax", SqlDbType.Bit);
            parm[49].Value = WithOutTax;
            parm[50] = new SqlParameter("@WithOutTax1", SqlDbType.Bit);
            parm[50].Value = WithOutTax1;
            parm[51] = new SqlParameter("@WithOutTax2", SqlDbType.Bit);
            parm[51].Value = WithOutTax2;
            parm[52] = new SqlParameter("@WithOutTax3", SqlDbType.Bit);
            parm[52].Value = WithOutTax3;
            parm[53] = new SqlParameter("@WithOutTax4", SqlDbType.Bit);
            parm[53].Value = WithOutTax4;
            parm[54] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parm[54].Value = TaxType;
            parm[55] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            parm[55].Value = Loacalization;
            // EnName is capped at 50 characters here, while add_product and import_stock_record
            // allow 100. A 60-character English name is sent whole on insert but cut to 50 by this
            // update.
            parm[56] = new SqlParameter("@EnName", SqlDbType.NVarChar, 50);
            parm[56].Value = EnName;
            // ProductCode1 is sent beside ProductCode; this method does nothing else with it.
            parm[57] = new SqlParameter("@ProductCode1", SqlDbType.NVarChar, 50);
            parm[57].Value = ProductCode1;
            // Parcode is sized 100 here, versus 50 in add_product.
            parm[58] = new SqlParameter("@Parcode", SqlDbType.NVarChar, 100);
            parm[58].Value = Parcode;
            parm[59] = new SqlParameter("@ItmeSize", SqlDbType.NVarChar, 50);
            parm[59].Value = ItmeSize;
            parm[60] = new SqlParameter("@TaxProfitmargin", SqlDbType.Bit);
            parm[60].Value = TaxProfitmargin;



            parm[61] = new SqlParameter("@AccIDSales", SqlDbType.NVarChar, 50);
            parm[61].Value = AccIDSales;
            parm[62] = new SqlParameter("@AccIDPurchas", SqlDbType.NVarChar, 50);
            parm[62].Value = AccIDPurchas;

            parm[63] = new SqlParameter("@ChkTaxZero", SqlDbType.Bit);
            parm[63].Value = ChkTaxZero;

            // From Length onward, the Money and Int fields follow the same blank-to-DBNull rule as
            // in add_product, at slots 64 to 83.
            parm[64] = new SqlParameter("@Length", SqlDbType.Money);

            if (Length != string.Empty)
                parm[64].Value = Length;
            else
                parm[64].Value = DBNull.Value;



            parm[65] = new SqlParameter("@Width", SqlDbType.Money);
            if (Width != string.Empty)
                parm[65].Value = Width;
            else
                parm[65].Value = DBNull.Value;

            parm[66] = new SqlParameter("@Height", SqlDbType.Money);
            if (Height != string.Empty)
                parm[66].Value = Height;
            else
                parm[66].Value = DBNull.Value;

            parm[67] = new SqlParameter("@weight", SqlDbType.Money);
            if (weight != string.Empty)
                parm[67].Value = weight;
            else
                parm[67].Value = DBNull.Value;

            parm[68] = new SqlParameter("@txtArea", SqlDbType.Money);
            if (txtArea != string.Empty)
                parm[68].Value = txtArea;
            else
                parm[68].Value = DBNull.Value;

            parm[69] = new SqlParameter("@txtVolume", SqlDbType.Money);
            if (txtVolume != string.Empty)
                parm[69].Value = txtVolume;
            else
                parm[69].Value = DBNull.Value;

            parm[70] = new SqlParameter("@AutoPrice5", SqlDbType.Money);
            if (AutoPrice5 != string.Empty)
                parm[70].Value = AutoPrice5;
            else
                parm[70].Value = DBNull.Value;


            parm[71] = new SqlParameter("@AutoPrice1", SqlDbType.Money);
            if (AutoPrice1 != string.Empty)
                parm[71].Value = AutoPrice1;
            else
                parm[71].Value = DBNull.Value;


            parm[72] = new SqlParameter("@AutoPrice2", SqlDbType.Money);
            if (AutoPrice2 != string.Empty)
                parm[72].Value = AutoPrice2;
            else
                parm[72].Value = DBNull.Value;



            parm[73] = new SqlParameter("@AutoPrice3", SqlDbType.Money);
            if (AutoPrice3 != string.Empty)
                parm[73].Value = AutoPrice3;
            else
                parm[73].Value = DBNull.Value;


            parm[74] = new SqlParameter("@AutoPrice4", SqlDbType.Money);
            if (AutoPrice4 != string.Empty)
                parm[74].Value = AutoPrice4;
            else
                parm[74].Value = DBNull.Value;

            // prdTax is again Int here: whole-number text or blank only.
            parm[75] = new SqlParameter("@prdTax", SqlDbType.Int);
            if (prdTax != string.Empty)
                parm[75].Value = prdTax;
            else
                parm[75].Value = DBNull.Value;



            parm[76] = new SqlParameter("@priceIncTax", SqlDbType.Bit);
            parm[76].Value = priceIncTax;



            parm[77] = new SqlParameter("@MatAccID", SqlDbType.NVarChar, 50);
            parm[77].Value = MatAccID;


            parm[78] = new SqlParameter("@GoodCostAccID", SqlDbType.NVarChar, 50);
            parm[78].Value = GoodCostAccID;


            parm[79] = new SqlParameter("@Parcode1", SqlDbType.NVarChar, 100);
            parm[79].Value = Parcode1;

            parm[80] = new SqlParameter("@Parcode2", SqlDbType.NVarChar, 100);
            parm[80].Value = Parcode2;

            parm[81] = new SqlParameter("@PartNamber", SqlDbType.NVarChar, 100);
            parm[81].Value = PartNamber;

            parm[82] = new SqlParameter("@chkQtyCom", SqlDbType.Bit);
            parm[82].Value = chkQtyCom;

            parm[83] = new SqlParameter("@txtComAmt", SqlDbType.Money);
            if (txtComAmt != string.Empty)
                parm[83].Value = txtComAmt;
            else
                parm[83].Value = DBNull.Value;



            // As in add_product, errors from conversion or from the routine appear only at this
            // call.
            conn.ExecuteCommand("updat_prd", parm);
            conn.close();
        }

        /// <summary>
        /// Writes a narrower product edit through the update_prd_table routine. It covers the name,
        /// keys, units, store and rack, the three price blocks, localization, tax type, the five
        /// WithOutTax values and item type, selected by PrdID. All 35 arguments are strings,
        /// including PrdID and the flags.
        /// </summary>
        public void update_prd_table(string ProductName, string Unit1Price, string Unit1Price1, string Unit1Price2, string Unit1Price3,
                         string Unit1Price4, string Unit2Price, string Unit2Price1, string Unit2Price2,
                         string Unit2Price3, string Unit2Price4, string Unit3Price, string Unit3Price1,
                         string Unit3Price2, string Unit3Price3, string Unit3Price4, string Key1, string Key2, string Key3,
                         string Key4, string Key5, string Unit1, string Unit2, string Unit3, string Stor, string Rak,
                         string PrdID, string Loacalization, string TaxType, string WithOutTax, string WithOutTax1,
                         string WithOutTax2, string WithOutTax3, string WithOutTax4, string ItemType)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            // 35 slots, filled in an order that differs from the argument list. Each value is
            // bound to its own parameter name.
            SqlParameter[] parm = new SqlParameter[35];

            // ProductName is capped at 50 here, narrower than the 100 used by add_product and
            // updat_prd.
            parm[0] = new SqlParameter("@ProductName", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductName;
            parm[1] = new SqlParameter("@Key1", SqlDbType.NVarChar, 50);
            parm[1].Value = Key1;
            parm[2] = new SqlParameter("@Key2", SqlDbType.NVarChar, 50);
            parm[2].Value = Key2;
            parm[3] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            parm[3].Value = Key3;
            parm[4] = new SqlParameter("@Key4", SqlDbType.NVarChar, 50);
            parm[4].Value = Key4;
            parm[5] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            parm[5].Value = Key5;
            parm[6] = new SqlParameter("@Unit1", SqlDbType.NVarChar, 50);
            parm[6].Value = Unit1;
            parm[7] = new SqlParameter("@Unit2", SqlDbType.NVarChar, 50);
            parm[7].Value = Unit2;

            parm[8] = new SqlParameter("@Unit1Price", SqlDbType.NVarChar, 50);
            parm[8].Value = Unit1Price;
            parm[9] = new SqlParameter("@Unit1Price1", SqlDbType.NVarChar, 50);
            parm[9].Value = Unit1Price1;
            parm[10] = new SqlParameter("@Unit1Price2", SqlDbType.NVarChar, 50);
            parm[10].Value = Unit1Price2;
            parm[11] = new SqlParameter("@Unit1Price3", SqlDbType.NVarChar, 50);
            parm[11].Value = Unit1Price3;
            parm[12] = new SqlParameter("@Unit1Price4", SqlDbType.NVarChar, 50);
            parm[12].Value = Unit1Price4;
            parm[13] = new SqlParameter("@Unit2Price", SqlDbType.NVarChar, 50);
            parm[13].Value = Unit2Price;
           
            parm[14] = new SqlParameter("@Unit2Price1", SqlDbType.NVarChar, 50);
            parm[14].Value = Unit2Price1;
            parm[15] = new SqlParameter("@Unit2Price2", SqlDbType.NVarChar, 50);
            parm[15].Value = Unit2Price2;
            parm[16] = new SqlParameter("@Unit2Price3", SqlDbType.NVarChar, 50);
            parm[16].Value = Unit2Price3;
            parm[17] = new SqlParameter("@Unit2Price4", SqlDbType.NVarChar, 50);
            parm[17].Value = Unit2Price4;
          
            // PrdID is a string argument sent as Int, so it must be whole-number text.
            parm[18] = new SqlParameter("@PrdID", SqlDbType.Int);
            parm[18].Value = PrdID;

            parm[19] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            parm[19].Value = Stor;
            parm[20] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
            parm[20].Value = Rak;
        
            parm[21] = new SqlParameter("@Unit3", SqlDbType.NVarChar, 50);
            parm[21].Value = Unit3;
            parm[22] = new SqlParameter("@Unit3Price", SqlDbType.NVarChar, 50);
            parm[22].Value = Unit3Price;
            parm[23] = new SqlParameter("@Unit3Price1", SqlDbType.NVarChar, 50);
            parm[23].Value = Unit3Price1;
            parm[24] = new SqlParameter("@Unit3Price2", SqlDbType.NVarChar, 50);
            parm[24].Value = Unit3Price2;
            parm[25] = new SqlParameter("@Unit3Price3", SqlDbType.NVarChar, 50);
            parm[25].Value = Unit3Price3;
            parm[26] = new SqlParameter("@Unit3Price4", SqlDbType.NVarChar, 50);
            parm[26].Value = Unit3Price4;

            parm[27] = new SqlParameter("@Loacalization", SqlDbType.NVarChar, 50);
            parm[27].Value = Loacalization;
            parm[28] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            parm[28].Value = TaxType;
            // These values arrive as strings but are declared Bit. Each must be text that converts
            // to a boolean, such as "True" or "False", when the command runs.
            parm[29] = new SqlParameter("@WithOutTax", SqlDbType.Bit);
            parm[29].Value = WithOutTax;
            parm[30] = new SqlParameter("@WithOutTax1", SqlDbType.Bit);
            parm[30].Value = WithOutTax1;
            parm[31] = new SqlParameter("@WithOutTax2", SqlDbType.Bit );
            parm[31].Value = WithOutTax2;
            parm[32] = new SqlParameter("@WithOutTax3", SqlDbType.Bit);
            parm[32].Value = WithOutTax3;
            parm[33] = new SqlParameter("@WithOutTax4", SqlDbType.Bit);
            parm[33].Value = WithOutTax4;

            parm[34] = new SqlParameter("@ItemType", SqlDbType.NVarChar, 50);
            parm[34].Value = ItemType;
          

            conn.ExecuteCommand("update_prd_table", parm);
            conn.close();
        }

        /// <summary>
        /// Deletes by product code through the delete_prd routine. check_prd_delete is a separate
        /// method that this one does not call.
        /// </summary>
        public void delete_prd(string prd)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar,50);
            parm[0].Value = prd;
            
            conn.ExecuteCommand("delete_prd", parm);
            conn.close();
        }

        /// <summary>
        /// Sends a product ID and a unit, both as NVarChar text, to Update_Unit_in_table. Other
        /// methods such as updat_prd send a product ID as Int instead.
        /// </summary>
        public void Update_Unit_in_table(string PRDID, string UNIT)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[2];

            parm[0] = new SqlParameter("@PRDID", SqlDbType.NVarChar, 50);
            parm[0].Value = PRDID;
            parm[1] = new SqlParameter("@UNIT", SqlDbType.NVarChar, 50);
            parm[1].Value = UNIT;
            

            conn.ExecuteCommand("Update_Unit_in_table", parm);
            conn.close();
        }

        /// <summary>
        /// Saves 30 boolean options through update_prd_table_option, one Bit parameter per
        /// argument.
        /// </summary>
        public void update_prd_table_option(bool chkTab1, bool chkTab2, bool chkTab3, bool chkTab4, bool chkTab5,
                                      bool chkStor, bool chkRak, bool chkPrice1, bool chkPrice2, bool chkPrice3,
                                      bool chkPrice4, bool chkPrice5, bool chkUnit1, bool chkUnit2, bool chkUnit3,
                                      bool chkName, bool chkWithOutTax, bool chkWithOutTax1, bool chkWithOutTax2,
                                      bool chkWithOutTax3, bool chkWithOutTax4, bool chkTaxType, bool chkItemType,
                                      bool chkItemType1, bool chkAvg, bool chkLast, bool chkEnName, bool chkAutoPrice,
             bool chkPrdTax, bool chkTaxNum)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            // 30 slots, indices 0 to 29, in the same order as the arguments.
            SqlParameter[] parm = new SqlParameter[30];

            

            parm[0] = new SqlParameter("@chkTab1", SqlDbType.Bit);
            parm[0].Value = chkTab1;

            parm[1] = new SqlParameter("@chkTab2", SqlDbType.Bit);
            parm[1].Value = chkTab2;

            parm[2] = new SqlParameter("@chkTab3", SqlDbType.Bit);
            parm[2].Value = chkTab3;

            parm[3] = new SqlParameter("@chkTab4", SqlDbType.Bit);
            parm[3].Value = chkTab4;

            parm[4] = new SqlParameter("@chkTab5", SqlDbType.Bit);
            parm[4].Value = chkTab5;

            parm[5] = new SqlParameter("@chkStor", SqlDbType.Bit);
            parm[5].Value = chkStor;

            parm[6] = new SqlParameter("@chkRak", SqlDbType.Bit);
            parm[6].Value = chkRak;

            parm[7] = new SqlParameter("@chkPrice1", SqlDbType.Bit);
            parm[7].Value = chkPrice1;

            parm[8] = new SqlParameter("@chkPrice2", SqlDbType.Bit);
            parm[8].Value = chkPrice2;

            parm[9] = new SqlParameter("@chkPrice3", SqlDbType.Bit);
            parm[9].Value = chkPrice3;

            parm[10] = new SqlParameter("@chkPrice4", SqlDbType.Bit);
            parm[10].Value = chkPrice4;

            parm[11] = new SqlParameter("@chkPrice5", SqlDbType.Bit);
            parm[11].Value = chkPrice5;

            parm[12] = new SqlParameter("@chkUnit1", SqlDbType.Bit);
            parm[12].Value = chkUnit1;

            parm[13] = new SqlParameter("@chkUnit2", SqlDbType.Bit);
            parm[13].Value = chkUnit2;

            parm[14] = new SqlParameter("@chkUnit3", SqlDbType.Bit);
            parm[14].Value = chkUnit3;

            parm[15] = new SqlParameter("@chkName", SqlDbType.Bit);
            parm[15].Value = chkName;

            parm[16] = new SqlParameter("@chkWithOutTax", SqlDbType.Bit);
            parm[16].Value = chkWithOutTax;

            parm[17] = new SqlParameter("@chkWithOutTax1", SqlDbType.Bit);
            parm[17].Value = chkWithOutTax1;

            parm[18] = new SqlParameter("@chkWithOutTax2", SqlDbType.Bit);
            parm[18].Value = chkWithOutTax2;

            parm[19] = new SqlParameter("@chkWithOutTax3", SqlDbType.Bit);
            parm[19].Value = chkWithOutTax3;

            parm[20] = new SqlParameter("@chkWithOutTax4", SqlDbType.Bit);
            parm[20].Value = chkWithOutTax4;

            parm[21] = new SqlParameter("@chkTaxType", SqlDbType.Bit);
            parm[21].Value = chkTaxType;

            parm[22] = new SqlParameter("@chkItemType", SqlDbType.Bit);
            parm[22].Value = chkItemType;

            parm[23] = new SqlParameter("@chkItemType1", SqlDbType.Bit);
            parm[23].Value = chkItemType1;

            parm[24] = new SqlParameter("@chkAvg", SqlDbType.Bit);
            parm[24].Value = chkAvg;

            parm[25] = new SqlParameter("@chkLast", SqlDbType.Bit);
            parm[25].Value = chkLast;


            parm[26] = new SqlParameter("@chkEnName", SqlDbType.Bit);
            parm[26].Value = chkEnName;

            parm[27] = new SqlParameter("@chkAutoPrice", SqlDbType.Bit);
            parm[27].Value = chkAutoPrice;

		        parm[28] = new SqlParameter("@chkPrdTax", SqlDbType.Bit);
            parm[28].Value = chkPrdTax;

		         parm[29] = new SqlParameter("@chkTaxNum", SqlDbType.Bit);
            parm[29].Value = chkTaxNum;

            conn.ExecuteCommand("update_prd_table_option", parm);
            conn.close();
        }

        /// <summary>
        /// Parameterless read of get_prd_en, returned unchanged.
        /// </summary>
        public DataTable get_prd_en()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
          


            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_en",null);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Lists products through get_prd for the language held in the application settings.
        /// </summary>
        public DataTable get_prd()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm=new SqlParameter[1];

            parm[0]=new SqlParameter("@Lang",SqlDbType.NVarChar,50);
            // The setting is read on each call, so a changed language applies to the next call
            // without recreating this object.
            parm[0].Value = Properties.Settings.Default.language;

            conn.open();

       

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd",parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Filters products by up to five tab names, five selection flags and the current language.
        /// Each empty name becomes DBNull, so an unused tab reaches the routine as NULL rather than
        /// ''.
        /// </summary>
        public DataTable prd_list(string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5,
                                  bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            // 11 slots: the five names, the five flags and the language.
            SqlParameter[] parm = new SqlParameter[11];


            parm[1] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty)
                parm[1].Value = Tab1Name1;
            else
                parm[1].Value = DBNull.Value;

            parm[2] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                parm[2].Value = Tab1Name2;
            else
                parm[2].Value = DBNull.Value;

            parm[3] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                parm[3].Value = Tab1Name3;
            else
                parm[3].Value = DBNull.Value;

            parm[4] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                parm[4].Value = Tab1Name4;
            else
                parm[4].Value = DBNull.Value;

            // Slot 0 is filled last, with Tab1Name5, after slots 1 to 4 hold Tab1Name1 to 4. All
            // 11 slots are assigned before SelectData.
            parm[0] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                parm[0].Value = Tab1Name5;
            else
                parm[0].Value = DBNull.Value;

            parm[5] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            parm[5].Value = Tab1Sel;

            parm[6] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            parm[6].Value = Tab2Sel;

            parm[7] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            parm[7].Value = Tab3Sel;

            parm[8] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            parm[8].Value = Tab4Sel;

            parm[9] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            parm[9].Value = Tab5Sel;


            // This method spells the parameter @lang in lower case, while get_prd and novigate_prd
            // use @Lang. The value is the same setting in each.
            parm[10] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            parm[10].Value = Properties.Settings.Default.language;


            conn.open();



            DataTable dt = new DataTable();
            dt = conn.SelectData("prd_list",parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// The method name differs from the routine it calls: it sends the search text and current
        /// language to Prd_list_in_voucher.
        /// </summary>
        public DataTable search_get_prd(string prd)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[2];

            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            parm[0].Value = prd;

            parm[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            parm[1].Value = Properties.Settings.Default.language;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("Prd_list_in_voucher", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Sends only the search text, without a language, to search_get_prd1.
        /// </summary>
        public DataTable search_get_prd1(string prd)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            parm[0].Value = prd;
            

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("search_get_prd1", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Splits the search text on spaces into at most four words and sends them with three Bit
        /// switches to get_prd_table. For "steel pipe 20 mm long" the words are "steel", "pipe",
        /// "20" and "mm"; "long" is dropped. Missing words are sent as '' rather than DBNull. name
        /// must not be null, because Split is called on it directly.
        /// </summary>
        public DataTable get_prd_table(string name,bool ID, bool name1, bool NameID)
        {
            string mystr = name;

            string data = "";
            string data1 = "";
            string data2 = "";
            string data3 = "";

            char[] delimiters = new char[] {' ' };
            // Split on a single space keeps empty entries: "a  b" with two spaces gives "a", ""
            // and "b". In that case @name2 is sent as ''.
            string[] parts = mystr.Split(delimiters);

            // Each guard takes a word only if that many parts exist. For a single word, only data
            // is set and the other three keep their '' start value.
            if (0 < parts.Length)
                data = parts[0].ToString();

            if (1 < parts.Length)
                data1 = parts[1].ToString();

            if (2 < parts.Length)
                data2 = parts[2].ToString();

            if (3 < parts.Length)
                data3 = parts[3].ToString();


            DAL.DataAccessLayer conn=new DAL.DataAccessLayer();
            SqlParameter[] parm=new SqlParameter[7];
            // @name gets the first word and @name2 to @name4 the rest. @name1 is one of the Bit
            // switches, not a word slot.
            parm[0]=new SqlParameter("@name",SqlDbType.NVarChar,50);
            parm[0].Value = data;


            parm[1] = new SqlParameter("@ID", SqlDbType.Bit);
            parm[1].Value =ID;

            parm[2] = new SqlParameter("@name1", SqlDbType.Bit);
            parm[2].Value = name1;

            parm[3] = new SqlParameter("@NameID", SqlDbType.Bit);
            parm[3].Value = NameID;

            parm[4] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            parm[4].Value = data1;

            parm[5] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            parm[5].Value = data2;

            parm[6] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            parm[6].Value = data3;


            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_table",parm);
            conn.close();
            return dt;
        }
        /// <summary>
        /// Splits the text and builds the parameters exactly as get_prd_table does, then sends them
        /// to get_prd_table_EN.
        /// </summary>
        public DataTable get_prd_table_EN(string name, bool ID, bool name1, bool NameID)
        {
            string mystr = name;

            string data = "";
            string data1 = "";
            string data2 = "";
            string data3 = "";

            char[] delimiters = new char[] { ' ' };
            string[] parts = mystr.Split(delimiters);

            if (0 < parts.Length)
                data = parts[0].ToString();

            if (1 < parts.Length)
                data1 = parts[1].ToString();

            if (2 < parts.Length)
                data2 = parts[2].ToString();

            if (3 < parts.Length)
                data3 = parts[3].ToString();


            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[7];
            parm[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
            parm[0].Value = data;


            parm[1] = new SqlParameter("@ID", SqlDbType.Bit);
            parm[1].Value = ID;

            parm[2] = new SqlParameter("@name1", SqlDbType.Bit);
            parm[2].Value = name1;

            parm[3] = new SqlParameter("@NameID", SqlDbType.Bit);
            parm[3].Value = NameID;

            parm[4] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
            parm[4].Value = data1;

            parm[5] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
            parm[5].Value = data2;

            parm[6] = new SqlParameter("@name4", SqlDbType.NVarChar, 50);
            parm[6].Value = data3;


            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_table_EN", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Reads stock_balance for one product code sent as text.
        /// </summary>
        public DataTable stock_balance(string prd)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            parm[0].Value = prd;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("stock_balance", parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Returns whatever rows check_prd_delete produces for the product code. This method does
        /// not interpret them, and delete_prd does not call it.
        /// </summary>
        public DataTable check_prd_delete(string prd)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            parm[0].Value = prd;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_delete", parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Sends one product code to check_prd_ID and returns the rows. Reading them, for example
        /// treating an empty table as "not found", is left to the caller.
        /// </summary>
        public DataTable check_prd_ID(string ProductCode)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_ID", parm);
            conn.close();
            return dt;
        }

        public DataTable check_prd_BarCode(string ProductCode)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_BarCode", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Variant of check_prd_ID that also sends prdID to check_prd_ID1.
        /// </summary>
        public DataTable check_prd_ID1(string ProductCode, int prdID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;
            // prdID is an int but is declared NVarChar, so 42 is sent as the text "42".
            parm[1] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            parm[1].Value = prdID;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_ID1", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Same pair of parameters as check_prd_ID1, with prdID again sent as text, passed to
        /// check_prd_BarCode1.
        /// </summary>
        public DataTable check_prd_BarCode1(string ProductCode, int prdID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;
            parm[1] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            parm[1].Value = prdID;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_BarCode1", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// ProductName is capped at 50 here, so a longer name is sent cut to its first 50
        /// characters.
        /// </summary>
        public DataTable check_prd_name(string ProductName)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@ProductName", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductName;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_name",parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Both parameters are sized 100, so names up to 100 characters pass whole. prdID is again
        /// an int sent as text.
        /// </summary>
        public DataTable check_prd_name1(string ProductName, int prdID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@ProductName", SqlDbType.NVarChar, 100);
            parm[0].Value = ProductName;
            parm[1] = new SqlParameter("@prdID", SqlDbType.NVarChar, 100);
            parm[1].Value = prdID;

            conn.open();
            DataTable dt = new DataTable();
            dt = conn.SelectData("check_prd_name1", parm);
            conn.close();
            return dt;
        }
    

        /// <summary>
        /// Reads get_prd_edit for one product code.
        /// </summary>
        public DataTable get_prd_edit(string ProductCode)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ProductCode",SqlDbType.NVarChar,50);
            parm[0].Value = ProductCode;

            conn.open();

         

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_edit",parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Parameterless read of export_prd. The returned columns are whatever the routine selects.
        /// </summary>
        public DataTable export_prd()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
         

            DataTable dt = new DataTable();
            dt = conn.SelectData("export_prd",null);
            conn.close();
            return dt;
        }



        /// <summary>
        /// chk_StockName_to_import and chk_Stock_to_import below each take one text ID and differ
        /// only in the routine they call.
        /// </summary>
        public DataTable chk_StockName_to_import(string ID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            parm[0].Value = ID;

            conn.open();

         

            DataTable dt = new DataTable();
            dt = conn.SelectData("chk_StockName_to_import",parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Same shape as chk_StockName_to_import, sent to chk_Stock_to_import.
        /// </summary>
        public DataTable chk_Stock_to_import(string ID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            parm[0].Value = ID;

            conn.open();



            DataTable dt = new DataTable();
            dt = conn.SelectData("chk_Stock_to_import", parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Sends one imported record's 21 text fields to import_stock_record. No field is converted
        /// or mapped to DBNull here, so blanks arrive as ''.
        /// </summary>
        public void import_stock_record(string ProductCode, string ProductName, string Unit1Price, string Unit1Price1,
                                string Unit1Price2, string Unit1Price3, string Unit1Price4, string Key1, string Key2, string Key3,
                                string Key4, string Key5, string Unit1, string Unit2, string Unit3, string Loacalization, string TaxType,
                                 string EnName, string ItmeSize, string Parcode, string PartNamber)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[21];
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar,50);
            parm[0].Value = ProductCode;
            // ProductName is capped at 50 on this path, while EnName, Parcode and PartNamber allow
            // 100.
            parm[1] = new SqlParameter("@ProductName", SqlDbType.NVarChar,50);
            parm[1].Value = ProductName;
            parm[2] = new SqlParameter("@Unit1Price", SqlDbType.NVarChar,50);
            parm[2].Value = Unit1Price;
            parm[3] = new SqlParameter("@Unit1Price1", SqlDbType.NVarChar,50);
            parm[3].Value = Unit1Price1;
            parm[4] = new SqlParameter("@Unit1Price2", SqlDbType.NVarChar,50);
            parm[4].Value = Unit1Price2;
            parm[5] = new SqlParameter("@Unit1Price3", SqlDbType.NVarChar,50);
            parm[5].Value = Unit1Price3;
            parm[6] = new SqlParameter("@Unit1Price4", SqlDbType.NVarChar,50);
            parm[6].Value = Unit1Price4;
            parm[7] = new SqlParameter("@Key1", SqlDbType.NVarChar,50);
            parm[7].Value = Key1;
            parm[8] = new SqlParameter("@Key2", SqlDbType.NVarChar,50);
            parm[8].Value = Key2;
            parm[9] = new SqlParameter("@Key3", SqlDbType.NVarChar, 50);
            parm[9].Value = Key3;
            parm[10] = new SqlParameter("@Key4", SqlDbType.NVarChar,50);
            parm[10].Value = Key4;
            parm[11] = new SqlParameter("@Key5", SqlDbType.NVarChar, 50);
            parm[11].Value = Key5;
            parm[12] = new SqlParameter("@Unit1", SqlDbType.NVarChar, 50);
            parm[12].Value = Unit1;
            parm[13] = new SqlParameter("@Unit2", SqlDbType.NVarChar, 50);
            parm[13].Value = Unit2;
            parm[14] = new SqlParameter("@Unit3", SqlDbType.NVarChar,50);
            parm[14].Value = Unit3;
            parm[15] = new SqlParameter("@Loacalization", SqlDbType.NVarChar,50);
            parm[15].Value = Loacalization;
            parm[16] = new SqlParameter("@TaxType", SqlDbType.NVarChar,50);
            parm[16].Value = TaxType;
            parm[17] = new SqlParameter("@EnName", SqlDbType.NVarChar,100);
            parm[17].Value = EnName;
            parm[18] = new SqlParameter("@ItmeSize", SqlDbType.NVarChar,50);
            parm[18].Value = ItmeSize;


            parm[19] = new SqlParameter("@Parcode", SqlDbType.NVarChar,100);
            parm[19].Value = Parcode;

            parm[20] = new SqlParameter("@PartNamber", SqlDbType.NVarChar, 100);
            parm[20].Value = PartNamber;

            conn.ExecuteCommand("import_stock_record", parm);

            conn.close();


        }

        /// <summary>
        /// Reads get_unit_value for one product code.
        /// </summary>
        public DataTable get_unit_value(string prdCode)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@prdCode", SqlDbType.NVarChar, 50);
            parm[0].Value = prdCode;
            
            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_unit_value", parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Reads get_prd_card for one product code.
        /// </summary>
        public DataTable get_prd_card(string ProductCode)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ProductCode", SqlDbType.NVarChar, 50);
            parm[0].Value = ProductCode;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_prd_card", parm);
            conn.close();
            return dt;
        }


        /// <summary>
        /// Reads novigate_prd for the language in the application settings, with no other filter.
        /// </summary>
        public DataTable novigate_prd()
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            parm[0].Value = Properties.Settings.Default.language;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("novigate_prd", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Looks up a product by ID through searach_Prd_by_ID, sending the ID as NVarChar text
        /// rather than Int.
        /// </summary>
        public DataTable searach_Prd_by_ID(string PrdID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            parm[0].Value = PrdID;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("searach_Prd_by_ID", parm);
            conn.close();
            return dt;
        }

        /// <summary>
        /// Sends a product, a unit and the AVG switch to get_last_avgPriceInvPrunch. Which price is
        /// returned for true or false is decided by the routine.
        /// </summary>
        public DataTable get_last_avgPriceInvPrunch(string prd,string Unit, bool AVG)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[3];
            parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
            parm[0].Value = prd;

            parm[1] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            parm[1].Value = Unit;

            parm[2] = new SqlParameter("@AVG", SqlDbType.Bit);
            parm[2].Value = AVG;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("get_last_avgPriceInvPrunch", parm);
            conn.close();
            return dt;
        }


        public DataTable getPrushBookBrunchInv(string PruchBookNo)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
          
            parm[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            parm[0].Value = PruchBookNo;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("getPrushBookBrunchInv", parm);
            conn.close();
            return dt;
        }


        public DataTable getSaleBookBrunchInv(string PruchBookNo)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];

            parm[0] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
            parm[0].Value = PruchBookNo;

            conn.open();

            DataTable dt = new DataTable();
            dt = conn.SelectData("getSaleBookBrunchInv", parm);
            conn.close();
            return dt;
        }

        public void updatePrushDocInv(string SalesID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            parm[0].Value = SalesID;
            
         
           
            conn.ExecuteCommand("updatePrushDocInv", parm);
            conn.close();
        }


        public void updateSalesDocInv(string SalesID, string SalesDocInv)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            parm[0].Value = SalesID;
            parm[1] = new SqlParameter("@SalesDocInv", SqlDbType.NVarChar, 50); 
            parm[1].Value = SalesDocInv;



            conn.ExecuteCommand("updateSalesDocInv", parm);
            conn.close();
        }


    /// <summary>
    /// Sends a document, the isSales and Return flags, a Taxburden amount and an optional TaxID to
    /// postSpecPrdAccID.
    /// </summary>
    public void postSpecPrdAccID(string Doc,bool isSales,string Taxburden,bool Return,string TaxID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[5];
            parm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parm[0].Value = Doc;
            parm[1] = new SqlParameter("@isSales", SqlDbType.Bit);
            parm[1].Value = isSales;
            parm[2] = new SqlParameter("@Taxburden", SqlDbType.Money);
            // Taxburden has no blank check, so it is converted to Money as given and must be
            // numeric text. Only TaxID below maps '' to DBNull.
            parm[2].Value = Taxburden;
            parm[3] = new SqlParameter("@Return", SqlDbType.Bit);
            parm[3].Value = Return;

            parm[4] = new SqlParameter("@TaxID", SqlDbType.NVarChar, 50);
            if (TaxID != string.Empty)
                parm[4].Value = TaxID;
            else
                parm[4].Value = DBNull.Value;


            conn.ExecuteCommand("postSpecPrdAccID", parm);
            conn.close();
        }


    /// <summary>
    /// Sends sales ID, document, Deteles text, another account ID and optional project and CostID
    /// to PostSpecPrdAccSales. Project and CostID become DBNull when blank.
    /// </summary>
    public void PostSpecPrdAccSales(string SalesID,string Doc,string Deteles, string OtherAccID, string Project, string CostID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[6];
            parm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parm[0].Value = Doc;
            parm[1] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            parm[1].Value = SalesID;

            // Deteles allows 100 characters here, but only 50 in PostSpecPrdAccPurchas.
            parm[2] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 100);
            parm[2].Value = Deteles;

            parm[3] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50); 
            parm[3].Value = OtherAccID;

            parm[4] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty)
                parm[4].Value = Project;
            else
                parm[4].Value = DBNull.Value;

            parm[5] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            if (CostID != string.Empty)
                parm[5].Value = CostID;
            else
                parm[5].Value = DBNull.Value;





            conn.ExecuteCommand("PostSpecPrdAccSales", parm);
            conn.close();
        }

    /// <summary>
    /// Purchase counterpart with four text parameters. There is no project or CostID, and no
    /// blank-to-DBNull mapping.
    /// </summary>
    public void PostSpecPrdAccPurchas(string SalesID, string Doc, string Deteles, string OtherAccID)
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();
            SqlParameter[] parm = new SqlParameter[4];
            parm[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parm[0].Value = Doc;
            parm[1] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
            parm[1].Value = SalesID;

            parm[2] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50);
            parm[2].Value = Deteles;

            parm[3] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
            parm[3].Value = OtherAccID;

            



            conn.ExecuteCommand("PostSpecPrdAccPurchas", parm);
            conn.close();
        }

     /// <summary>
     /// Reads getOtherSalesAccID for a sales ID and a document.
     /// </summary>
     public DataTable getOtherSalesAccID(string SalesID,string Doc)
     {
         DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
         SqlParameter[] parm = new SqlParameter[2];
         parm[0] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
         parm[0].Value = SalesID;
         parm[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
         parm[1].Value = Doc;
         conn.open();

         DataTable dt = new DataTable();
         dt = conn.SelectData("getOtherSalesAccID", parm);
         conn.close();
         return dt;
     }

     /// <summary>
     /// Same two parameters, sent to getOtherPurchasAccID.
     /// </summary>
     public DataTable getOtherPurchasAccID(string SalesID, string Doc)
     {
         DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
         SqlParameter[] parm = new SqlParameter[2];
         parm[0] = new SqlParameter("@SalesID", SqlDbType.NVarChar, 50);
         parm[0].Value = SalesID;
         parm[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
         parm[1].Value = Doc;
         conn.open();

         DataTable dt = new DataTable();
         dt = conn.SelectData("getOtherPurchasAccID", parm);
         conn.close();
         return dt;
     }

    /// <summary>
    /// Applies a DataTable of product rows to Product_tb over one connection. It creates #TmpTable,
    /// bulk-copies dt into it, updates matching rows by prdID and drops the temp table. It then
    /// turns zero AutoPrice1 to 5 and prdTax values into NULL across the whole table. The steps
    /// must run in this order, because the UPDATE reads a table that exists only after the copy.
    /// </summary>
    public void UpdateData(DataTable dt)
    {
        // Built directly from the server, database, user and password settings, without
        // DataAccessLayer. Connect Timeout=0 lets the open wait with no time limit.
        String connectionString = @"Server=" + Properties.Settings.Default.server + ";Database= " + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";


        SqlConnection connection = new SqlConnection(connectionString);
        // One command object serves every SQL step, with only CommandText changing, so all steps
        // run in the same session.
        SqlCommand cmd = new SqlCommand("", connection);


        try
        {
            // A # table is private to the session that creates it. The CREATE, the bulk copy and
            // the UPDATE must therefore all use this one open connection.
            connection.Open();


            // Column order matters: with no column mappings, SqlBulkCopy matches dt's columns to
            // these 62 columns by position, from ProductCode to PartNamber. Each text column
            // states its collation instead of taking the temp database's default.
            cmd.CommandText = @"CREATE TABLE #TmpTable
                                               (
                                                 
	ProductCode  nvarchar(50)COLLATE Arabic_CI_AS
	,ProductName  nvarchar(100)COLLATE Arabic_CI_AS
  ,EnName  nvarchar(100)COLLATE Arabic_CI_AS
	,Unit1Price  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit1Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit1Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit1Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit1Price4  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2Price  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2Price4 nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3Price  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3Price4  nvarchar(50)COLLATE Arabic_CI_AS
	,Key1  nvarchar(50)COLLATE Arabic_CI_AS
	,Key2  nvarchar(50)COLLATE Arabic_CI_AS
	,Key3  nvarchar(50)COLLATE Arabic_CI_AS
	,Key4  nvarchar(50)COLLATE Arabic_CI_AS
	,Key5  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit1  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit2  nvarchar(50)COLLATE Arabic_CI_AS
	,Unit3  nvarchar(50)COLLATE Arabic_CI_AS
	,Stor  nvarchar(50)COLLATE Arabic_CI_AS
	,Rak  nvarchar(50)COLLATE Arabic_CI_AS
	,Loacalization  nvarchar(50)COLLATE Arabic_CI_AS
	,TaxType  nvarchar(50)COLLATE Arabic_CI_AS
	,WithOutTax  bit
	,WithOutTax1  bit 
	,WithOutTax2  bit
	,WithOutTax3  bit
	,WithOutTax4  bit
	,prdID  int 
	,UnitRdb  nvarchar(50)COLLATE Arabic_CI_AS
	,ItemType  nvarchar(50)COLLATE Arabic_CI_AS
    ,AvgPrice  nvarchar(50)COLLATE Arabic_CI_AS
	,LastPrice  nvarchar(50)COLLATE Arabic_CI_AS
    ,AutoPrice1 nvarchar(50)COLLATE Arabic_CI_AS
    ,AutoPrice2 nvarchar(50)COLLATE Arabic_CI_AS
    ,AutoPrice3 nvarchar(50)COLLATE Arabic_CI_AS
    ,AutoPrice4 nvarchar(50)COLLATE Arabic_CI_AS
    ,AutoPrice5 nvarchar(50)COLLATE Arabic_CI_AS

    ,AutoUnit1Price  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit1Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit1Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit1Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit1Price4  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit2Price  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit2Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit2Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit2Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit2Price4 nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit3Price  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit3Price1  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit3Price2  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit3Price3  nvarchar(50)COLLATE Arabic_CI_AS
	,AutoUnit3Price4  nvarchar(50)COLLATE Arabic_CI_AS
    ,prdTax  nvarchar(50)COLLATE Arabic_CI_AS
    ,PartNamber  nvarchar(100)COLLATE Arabic_CI_AS
  

                                                ) ";
            // Runs only the CREATE; no data has been copied yet.
            cmd.ExecuteNonQuery();

            using (SqlBulkCopy copy = new SqlBulkCopy(connection))
            {
                // 0 removes the bulk-copy time limit, so a large table is not cut off by the
                // default 30 seconds.
                copy.BulkCopyTimeout = 0;
                copy.DestinationTableName = "#TmpTable";
                copy.WriteToServer(dt);
                // SqlBulkCopy was given an existing connection, so closing it leaves that
                // connection open for the UPDATE.
                copy.Close();

            }
            // 0 means no command time limit. The value stays on cmd for the UPDATE and every
            // clean-up statement after it.
            cmd.CommandTimeout = 0;

            // Only rows whose prdID is in both tables change; a dt row with an unknown or NULL
            // prdID is ignored, not inserted. ProductCode, UnitRdb, AvgPrice, LastPrice and the
            // AutoUnit columns are loaded but never copied. ProductName is trimmed on both sides.
            // Loacalization becomes 1 when the incoming text equals the fixed literal and 2
            // otherwise, NULL included.
            cmd.CommandText = @" UPDATE Product_tb SET ProductName = LTRIM(RTRIM(#TmpTable.ProductName))
	   ,Unit1Price = #TmpTable.Unit1Price
       ,Unit1Price1 = #TmpTable.Unit1Price1
	   ,Unit1Price2 = #TmpTable.Unit1Price2
	   ,Unit1Price3 = #TmpTable.Unit1Price3
	   ,Unit1Price4 = #TmpTable.Unit1Price4
       ,Unit2Price = #TmpTable.Unit2Price
	   ,Unit2Price1 = #TmpTable.Unit2Price1
	   ,Unit2Price2 = #TmpTable.Unit2Price2
	   ,Unit2Price3 = #TmpTable.Unit2Price3
       ,Unit2Price4 = #TmpTable.Unit2Price4
	   ,Unit3Price = #TmpTable.Unit3Price
	   ,Unit3Price1 = #TmpTable.Unit3Price1
	   ,Unit3Price2 = #TmpTable.Unit3Price2
       ,Unit3Price3 = #TmpTable.Unit3Price3
	   ,Unit3Price4 = #TmpTable.Unit3Price4
	   ,Key1 = #TmpTable.Key1
	   ,Key2 = #TmpTable.Key2
       ,Key3 = #TmpTable.Key3
	   ,Key4 = #TmpTable.Key4
	   ,Key5 = #TmpTable.Key5
	   ,Unit1 = #TmpTable.Unit1
       ,Unit2 = #TmpTable.Unit2
	   ,Unit3 = #TmpTable.Unit3
	     ,Stor = #TmpTable.Stor
	   ,Rak = #TmpTable.Rak
         ,Loacalization=iif(#TmpTable.Loacalization='سلعة',1	,2 ) 
	   ,TaxType = #TmpTable.TaxType
	   ,WithOutTax = #TmpTable.WithOutTax
	   ,WithOutTax1 = #TmpTable.WithOutTax1
       ,WithOutTax2 = #TmpTable.WithOutTax2
	   ,WithOutTax3 = #TmpTable.WithOutTax3
	   ,WithOutTax4 = #TmpTable.WithOutTax4
       ,ItemType = #TmpTable.ItemType
      ,EnName=#TmpTable.EnName
      ,AutoPrice1=#TmpTable.AutoPrice1
       ,AutoPrice2=#TmpTable.AutoPrice2
       ,AutoPrice3=#TmpTable.AutoPrice3
       ,AutoPrice4=#TmpTable.AutoPrice4
        ,AutoPrice5=#TmpTable.AutoPrice5
        ,prdTax=#TmpTable.prdTax
       ,PartNamber=#TmpTable.PartNamber
    FROM  Product_tb INNER JOIN #TmpTable  ON  #TmpTable.prdID=Product_tb.prdID; DROP TABLE #TmpTable;";
            // After this statement #TmpTable no longer exists, because the DROP ran in the same
            // batch as the UPDATE.
            cmd.ExecuteNonQuery();



            cmd.CommandTimeout = 0;
            // These statements cover all of Product_tb, not only the imported rows. Any AutoPrice1
            // equal to 0, including one just written by the UPDATE above, becomes NULL.
            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [AutoPrice1] = null
               WHERE AutoPrice1=0";
            cmd.ExecuteNonQuery();


            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [AutoPrice2] = null
               WHERE AutoPrice2=0";
            cmd.ExecuteNonQuery();

            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [AutoPrice3] = null
               WHERE AutoPrice3=0";
            cmd.ExecuteNonQuery();

            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [AutoPrice4] = null
               WHERE AutoPrice4=0";
            cmd.ExecuteNonQuery();
            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [AutoPrice5] = null
               WHERE AutoPrice5=0";
            cmd.ExecuteNonQuery();

            // prdTax gets the same zero-to-NULL pass, matching the blank-to-DBNull handling of
            // prdTax in add_product and updat_prd.
            cmd.CommandText = @" UPDATE [dbo].[Product_tb]
                SET 
               [prdTax] = null
               WHERE prdTax=0";
            cmd.ExecuteNonQuery();
 


            connection.Close();
        }
        finally
        {
            // cmd is disposed whether the steps succeeded or threw. Exceptions are not caught here
            // and reach the caller.
            cmd.Dispose();
        }
    }




    /// <summary>
    /// Runs UpdatePrdUnitInTable with no parameters and no return value.
    /// </summary>
    public void UpdatePrdUnitInTable()
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        conn.open();


        conn.ExecuteCommand("UpdatePrdUnitInTable", null);
        conn.close();
    }

    /// <summary>
    /// Sends avg and last as separate Bit switches to get_avg_last_price_InventorySettlement. Stor
    /// and CostID become DBNull when blank, while Unit is always sent as given.
    /// </summary>
    public DataTable get_avg_last_price_InventorySettlement(string prd,bool avg, bool last,string Stor,string Unit,string CostID)
  {
      DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
      SqlParameter[] parm = new SqlParameter[6];

      parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
      parm[0].Value = prd;
      parm[1] = new SqlParameter("@avg", SqlDbType.Bit);
      parm[1].Value = avg;

      parm[2] = new SqlParameter("@last", SqlDbType.Bit);
      parm[2].Value = last;

      parm[3] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
      if (Stor != string.Empty)
          parm[3].Value = Stor;
      else
          parm[3].Value = DBNull.Value;

      parm[4] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
      parm[4].Value = Unit;


      parm[5] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
      if (CostID != string.Empty)
          parm[5].Value = CostID;
      else
          parm[5].Value = DBNull.Value;
      
      conn.open();
      DataTable dt = new DataTable();
      dt = conn.SelectData("get_avg_last_price_InventorySettlement", parm);
      conn.close();
      return dt;
  }
    /// <summary>
    /// Runs updateCoponNoPrd with no parameters.
    /// </summary>
    public void updateCoponNoPrd()
    {
        // The empty catch discards any exception from creating, opening, executing or closing, so
        // the caller cannot tell whether the routine ran.
        try
        {
            DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
            conn.open();


            conn.ExecuteCommand("updateCoponNoPrd", null);
            conn.close();
        }
        catch
        {
        }
    }





    /// <summary>
    /// Takes the same inputs as the InventorySettlement lookup but calls
    /// get_avg_last_price_Prodection, and its parameter positions differ, with Unit at slot 3 and
    /// Stor at 5. The blank-to-DBNull rule for Stor and CostID is the same.
    /// </summary>
    public DataTable get_avg_last_price_Prodection(string prd, bool avg, bool last, string Unit, string CostID, string Stor)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[6];

        parm[0] = new SqlParameter("@prd", SqlDbType.NVarChar, 50);
        parm[0].Value = prd;
        parm[1] = new SqlParameter("@avg", SqlDbType.Bit);
        parm[1].Value = avg;

        parm[2] = new SqlParameter("@last", SqlDbType.Bit);
        parm[2].Value = last; 


        parm[3] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
        parm[3].Value = Unit;


        parm[4] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
        if (CostID != string.Empty)
        parm[4].Value = CostID;
        else
        parm[4].Value = DBNull.Value;


        parm[5] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
        if (Stor != string.Empty)
            parm[5].Value = Stor;
        else
            parm[5].Value = DBNull.Value;
        
        
        conn.open();



        DataTable dt = new DataTable();
        dt = conn.SelectData("get_avg_last_price_Prodection", parm);
        conn.close();
        return dt;
    }
    /// <summary>
    /// Passes two product IDs as text to PrdTransAction. PrdTransActionChk takes the same pair and
    /// returns rows, and this method does not call it.
    /// </summary>
    public void PrdTransAction(string PrdID, string PrdID1)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        conn.open();
        SqlParameter[] parm = new SqlParameter[2];
        parm[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
        parm[0].Value = PrdID;
        parm[1] = new SqlParameter("@PrdID1", SqlDbType.NVarChar, 50);
        parm[1].Value = PrdID1;
        conn.ExecuteCommand("PrdTransAction", parm);
        conn.close();

    }
    /// <summary>
    /// Sends the same two IDs as PrdTransAction to PrdTransActionChk and returns its rows.
    /// </summary>
    public DataTable PrdTransActionChk(string PrdID, string PrdID1)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();

        SqlParameter[] parm = new SqlParameter[2];
        parm[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
        parm[0].Value = PrdID;
        parm[1] = new SqlParameter("@PrdID1", SqlDbType.NVarChar, 50);
        parm[1].Value = PrdID1;

        conn.open();
        DataTable dt = new DataTable();
        dt = conn.SelectData("PrdTransActionChk", parm);
        conn.close();
        return dt;
    }

    /// <summary>
    /// PriceIndex is a string sent as Int, so it must be whole-number text such as "2".
    /// </summary>
    public DataTable getUnitPriceOutput(string Prd,string PriceIndex)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[2];

        parm[0] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
        parm[0].Value = Prd;
        parm[1] = new SqlParameter("@PriceIndex", SqlDbType.Int);
        parm[1].Value = PriceIndex;
        conn.open();

        DataTable dt = new DataTable();
        dt = conn.SelectData("getUnitPriceOutput", parm);
        conn.close();
        return dt;
    }

    /// <summary>
    /// Parameterless read of get_price_name_output.
    /// </summary>
    public DataTable get_price_name_output()
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        conn.open();


        DataTable dt = new DataTable();
        dt = conn.SelectData("get_price_name_output", null);
        conn.close();
        return dt;
    }

    /// <summary>
    /// Reads getAvfLastPriceInPrdCard for a product ID sent as text.
    /// </summary>
    public DataTable getAvfLastPriceInPrdCard(string PrdID)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[1];
        parm[0] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
        parm[0].Value = PrdID;
        
        conn.open();

        DataTable dt = new DataTable();
        dt = conn.SelectData("getAvfLastPriceInPrdCard", parm);
        conn.close();
        return dt;
    }

    /// <summary>
    /// Reads GetPrdBalanceInStockAdg for a date, product, unit index and optional store.
    /// </summary>
    public DataTable GetPrdBalanceInStockAdg(DateTime AccDate, string PrdID, string UnitIndex,string stor)
    {
        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[4];
        // SqlDbType.Date carries only the calendar day, so a value holding 17:40 on some day
        // reaches the routine as that day with no time. UnitIndex goes as Int, and a blank stor
        // becomes DBNull.
        parm[0] = new SqlParameter("@AccDate", SqlDbType.Date);
        parm[0].Value = AccDate;

        parm[1] = new SqlParameter("@PrdID", SqlDbType.NVarChar,50);
        parm[1].Value = PrdID;

        parm[2] = new SqlParameter("@UnitIndex", SqlDbType.Int);
        parm[2].Value = UnitIndex;

        parm[3] = new SqlParameter("@stor", SqlDbType.NVarChar,100);
        if (stor != string.Empty)
        parm[3].Value = stor;
        else
        parm[3].Value = DBNull.Value;



        conn.open();

        DataTable dt = new DataTable();
        dt = conn.SelectData("GetPrdBalanceInStockAdg",parm);
        conn.close();
        return dt;

    }

    public DataTable getPrdSerialInVocher(string name)
    {
        string mystr = name;

        string data = "";
        string data1 = "";
        string data2 = "";
        string data3 = "";

        char[] delimiters = new char[] { ' ' };
        // Words past the fourth are dropped, and consecutive spaces yield empty words, as in
        // get_prd_table.
        string[] parts = mystr.Split(delimiters);

        if (0 < parts.Length)
            data = parts[0].ToString();

        if (1 < parts.Length)
            data1 = parts[1].ToString();

        if (2 < parts.Length)
            data2 = parts[2].ToString();

        if (3 < parts.Length)
            data3 = parts[3].ToString();


        DAL.DataAccessLayer conn = new DAL.DataAccessLayer();
        SqlParameter[] parm = new SqlParameter[4];
        parm[0] = new SqlParameter("@name", SqlDbType.NVarChar, 50);
        parm[0].Value = data;

        parm[1] = new SqlParameter("@name1", SqlDbType.NVarChar, 50);
        parm[1].Value = data1;

        parm[2] = new SqlParameter("@name2", SqlDbType.NVarChar, 50);
        parm[2].Value = data2;

        parm[3] = new SqlParameter("@name3", SqlDbType.NVarChar, 50);
        parm[3].Value = data3;

        conn.open();
        DataTable dt = new DataTable();
        dt = conn.SelectData("getPrdSerialInVocher", parm);
        conn.close();
        return dt;
    }

    }
}
