/*
 * Wraps database reads for document browse and search screens, each returning a DataTable from
 * DataAccessLayer.SelectData. Each method creates its own DataAccessLayer, builds a SqlParameter
 * array when it takes inputs, passes a command name with that array (or null) to SelectData, then
 * calls close and returns the table. The three list filters turn empty text arguments into
 * DBNull.Value. They also read checkbox state directly from static form instances, so their
 * results depend on what those forms show at call time. The single-parameter lookups pass their
 * value straight through, with no empty-to-null conversion.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ALTENIX.DAL;
using ALTENIX.PL.AllDocument;

namespace ALTENIX.BL
{
   internal partial class DocumentBrows
    {
       /// <summary>
       /// Builds fourteen filter parameters for all_Debit_not_gen_gen1. Text arguments become
       /// filters only when non-empty. The date range, the posting flags and the row check come
       /// from the checkboxes of frmAllDebitNot.get_all_rec instead of from arguments. chkFreez is
       /// the only flag the caller supplies.
       /// </summary>
       public DataTable all_Debit_not_gen_gen1(string BookNo , DateTime date1 , DateTime date2 , string deteles , string month , string no1 , string no2 , string Accid , string Doc, string Amount, bool chkFreez)
       {
           // A fresh DataAccessLayer is created per call, and this method keeps no reference to it
           // after returning.
           DataAccessLayer objclass = new DataAccessLayer();

           // Indices 0 to 13 are each filled below, in order. Adding a filter means enlarging this
           // array and using the next index, because the whole array is handed to SelectData.
           SqlParameter[] Param = new SqlParameter[14];

           Param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
           // An empty string means no filter and is sent as DBNull.Value. A null BookNo is not
           // equal to string.Empty, so it takes the first branch and is assigned as null, not
           // DBNull.Value. Example: "" sends DBNull.Value, and "7" sends "7".
           if (BookNo != string.Empty)
               Param[0].Value = BookNo;
           else
               Param[0].Value = DBNull.Value;

           Param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
           // date1 is used only while the form's chkDate box is ticked. Otherwise it goes as
           // DBNull.Value, whatever the caller passed.
           if (frmAllDebitNot.get_all_rec.chkDate.Checked)
               Param[1].Value = date1;
           else
               Param[1].Value = DBNull.Value;

           Param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
           // Same chkDate test as date1, so the two bounds are always sent together or dropped
           // together.
           if (frmAllDebitNot.get_all_rec.chkDate.Checked)
               Param[2].Value = date2;
           else
               Param[2].Value = DBNull.Value;

  
           // Same empty-to-DBNull rule. The name @deteles is kept exactly as written because
           // parameters are matched by name.
           Param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
           if (deteles != string.Empty)
               Param[3].Value = deteles;
           else
               Param[3].Value = DBNull.Value;


           // month travels as text (NVarChar 50), not as a number, and an empty month drops the
           // filter.
           Param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
           if (month != string.Empty)
               Param[4].Value = month;
           else
               Param[4].Value = DBNull.Value;

           Param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           // no1 and no2 are converted independently, so one bound can be sent while the other is
           // DBNull.Value.
           if (no1 != string.Empty)
               Param[5].Value = no1;
           else
               Param[5].Value = DBNull.Value;

           Param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           if (no2 != string.Empty)
               Param[6].Value = no2;
           else
               Param[6].Value = DBNull.Value;

           Param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
           // Accid is also sent as text, even if it holds digits.
           if (Accid != string.Empty)
               Param[7].Value = Accid;
           else
               Param[7].Value = DBNull.Value;


           Param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           // Doc filters the list by document value. An empty Doc sends DBNull.Value.
           if (Doc != string.Empty)
               Param[8].Value = Doc;
           else
               Param[8].Value = DBNull.Value;



           // @Post and @UnPost are always sent as true or false, never DBNull.Value. They are read
           // from ChkPost and ChkUnPost, so with both boxes unticked the query still receives two
           // false bits.
           Param[9] = new SqlParameter("@Post", SqlDbType.Bit  );           
               Param[9].Value = frmAllDebitNot.get_all_rec.ChkPost.Checked ;


               Param[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
               Param[10].Value = frmAllDebitNot.get_all_rec.ChkUnPost.Checked;


           Param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
           // Amount stays text here. Any numeric comparison is left to the receiving side.
           if (Amount != string.Empty)
               Param[11].Value = Amount;
           else
               Param[11].Value = DBNull.Value;

          

           Param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
           // @Check carries the literal text "True" when chkRows is ticked and DBNull.Value
           // otherwise, so it is never "False".
           if (frmAllDebitNot.get_all_rec.chkRows.Checked)
               Param[12].Value = "True";
           else
               Param[12].Value = DBNull.Value;

           Param[13] = new SqlParameter("@chkFreez", SqlDbType.Bit);
           // Unlike the other flags, chkFreez comes from the caller rather than the form, and it
           // is always sent as a bit.
           Param[13].Value = chkFreez;


           DataTable dtbl = new DataTable();
           // SelectData receives the name and the filled array, and its table replaces the empty
           // one created above.
           dtbl = objclass.SelectData("all_Debit_not_gen_gen1", Param);
           // close runs only after SelectData returns. If SelectData throws, this line is skipped.
           objclass.close();
           return dtbl;
       }


       /// <summary>
       /// Same fourteen-parameter layout, names and rules as all_Debit_not_gen_gen1. Here checkbox
       /// state is read from frmAllRecNot.get_all_rec, and the name sent is all_rec_not_gen_gen1.
       /// </summary>
       public DataTable all_rec_not_gen_gen1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFreez)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[14];

           Param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
           // Empty BookNo becomes DBNull.Value. A null BookNo is assigned as null, as in the debit
           // filter.
           if (BookNo != string.Empty)
               Param[0].Value = BookNo;
           else
               Param[0].Value = DBNull.Value;

           Param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
           // This chkDate belongs to frmAllRecNot, so each list obeys its own form's date box.
           // Unticked, both dates are sent as DBNull.Value.
           if (frmAllRecNot.get_all_rec.chkDate.Checked)
               Param[1].Value = date1;
           else
               Param[1].Value = DBNull.Value;          

           Param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
           if (frmAllRecNot.get_all_rec.chkDate.Checked)
               Param[2].Value = date2;
           else
               Param[2].Value = DBNull.Value;          

           Param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
           if (deteles != string.Empty)
               Param[3].Value = deteles;
           else
               Param[3].Value = DBNull.Value;

           Param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
           if (month != string.Empty)
               Param[4].Value = month;
           else
               Param[4].Value = DBNull.Value;

           Param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           if (no1 != string.Empty)
               Param[5].Value = no1;
           else
               Param[5].Value = DBNull.Value;

           Param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           // no2 is handled separately from no1, so an open-ended range such as no1 "10" with no2
           // "" sends "10" and DBNull.Value.
           if (no2 != string.Empty)
               Param[6].Value = no2;
           else
               Param[6].Value = DBNull.Value;

           Param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
           if (Accid != string.Empty)
               Param[7].Value = Accid;
           else
               Param[7].Value = DBNull.Value;


           Param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           if (Doc != string.Empty)
               Param[8].Value = Doc;
           else
               Param[8].Value = DBNull.Value;



           Param[9] = new SqlParameter("@Post", SqlDbType.Bit  );           
               // Post and UnPost bits mirror frmAllRecNot's ChkPost and ChkUnPost and are always
               // true or false.
               Param[9].Value = frmAllRecNot.get_all_rec.ChkPost.Checked ;


               Param[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
               Param[10].Value = frmAllRecNot.get_all_rec.ChkUnPost.Checked;


           Param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
           if (Amount != string.Empty)
               Param[11].Value = Amount;
           else
               Param[11].Value = DBNull.Value;

           Param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
           // "True" or DBNull.Value, depending on frmAllRecNot's chkRows box.
           if (frmAllRecNot.get_all_rec.chkRows.Checked)
               Param[12].Value = "True";
           else
               Param[12].Value = DBNull.Value;
           Param[13] = new SqlParameter("@chkFreez", SqlDbType.Bit);
           // The caller's chkFreez fills the last slot, index 13.
           Param[13].Value = chkFreez;


           DataTable dtbl = new DataTable();
           // The command name differs from the debit version, while the parameter array has the
           // same shape.
           dtbl = objclass.SelectData("all_rec_not_gen_gen1", Param);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Parameterless read. It opens the connection explicitly, passes null instead of a
       /// parameter array, and closes afterwards.
       /// </summary>
       public DataTable all_rec_not_gen()
       {
           DataAccessLayer objclass = new DataAccessLayer();          

           DataTable dtbl = new DataTable();
           objclass.open();
           // null tells SelectData there are no parameters for all_rec_not_gen.
           dtbl = objclass.SelectData("all_rec_not_gen", null);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Same open, SelectData-with-null, close sequence, for get_all_Vocher_setting.
       /// </summary>
       public DataTable get_all_Vocher_setting()
       {
           DataAccessLayer objclass = new DataAccessLayer();
          
           DataTable dtbl = new DataTable();
           objclass.open();
           // The name is passed exactly as spelled, since it must match what the database side
           // defines.
           dtbl = objclass.SelectData("get_all_Vocher_setting", null);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Parameterless read of getallCreditNotOption, following the same open, null, close
       /// pattern.
       /// </summary>
       public DataTable getallCreditNotOption()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("getallCreditNotOption", null);
           objclass.close();
           return dtbl;
       }
       /// <summary>
       /// Parameterless read of getallDebitNotOption.
       /// </summary>
       public DataTable getallDebitNotOption()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("getallDebitNotOption", null);
           objclass.close();
           return dtbl;
       }
       /// <summary>
       /// Parameterless read of GetAllSalesOrderOPtion. The mixed casing in the name is sent
       /// unchanged.
       /// </summary>
       public DataTable GetAllSalesOrderOPtion()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("GetAllSalesOrderOPtion", null);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Parameterless read of GetAllQutationOPtion.
       /// </summary>
       public DataTable GetAllQutationOPtion()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("GetAllQutationOPtion", null);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Parameterless read of GetAllPurchasOrderOPtion.
       /// </summary>
       public DataTable GetAllPurchasOrderOPtion()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("GetAllPurchasOrderOPtion", null);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Parameterless read of get_chicInOutOption.
       /// </summary>
       public DataTable get_chicInOutOption()
       {
           DataAccessLayer objclass = new DataAccessLayer();

           DataTable dtbl = new DataTable();
           objclass.open();
           dtbl = objclass.SelectData("get_chicInOutOption", null);
           objclass.close();
           return dtbl;
       }       

       public DataTable search_rec_not_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           // No empty-to-null conversion here, unlike the list filters. The receiving side decides
           // what an empty value matches.
           Param[0].Value =doc;
          

           DataTable dtbl = new DataTable();          
          dtbl = objclass.SelectData("search_rec_not_doc", Param);               
           objclass.close();
           return dtbl;
       }

       public DataTable search_Credit_not_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Credit_not_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_CrnSales_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_CrnSales_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_CrnPurchase_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_CrnPurchase_doc", Param);
           objclass.close();
           return dtbl;
       }


       public DataTable search_Debit_not_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Debit_not_doc", Param);
           objclass.close();
           return dtbl;
       }



       public DataTable search_pay_not_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           SqlParameter[] Param = new SqlParameter[1];

           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_pay_not_doc", Param);
           objclass.close();
           return dtbl;
       }



       public DataTable serach_sales_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("serach_sales_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable serach_service_voucher_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("serach_service_voucher_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_dely_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_dely_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_SalesOrder_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_SalesOrder_doc", Param);
           objclass.close();
           return dtbl;
       }


       public DataTable search_PrjPayment_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_PrjPayment_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_PurchasOrder_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_PurchasOrder_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_Qutation_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Qutation_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_delyIN_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_delyIN_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_Sup_vocher_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Sup_vocher_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_pruch_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_pruch_doc", Param);
           objclass.close();
           return dtbl;
       }

       /// <summary>
       /// Two-parameter lookup. Both parameters are typed Int while the arguments are strings, so
       /// they are expected to hold integer text such as "12".
       /// </summary>
       public DataTable search_pruch_ID_brunch(string   doc, string    PruchBookNo)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[2];
           Param[0] = new SqlParameter("@doc", SqlDbType.Int );
           // Only doc gets the empty-to-DBNull rule. "" sends DBNull.Value, and "12" sends "12".
           if (doc != string.Empty)
               Param[0].Value = doc;
           else
               Param[0].Value = DBNull.Value;

           Param[1] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           // PruchBookNo is assigned unconditionally, so an empty string is not turned into
           // DBNull.Value.
           Param[1].Value = PruchBookNo;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_pruch_ID_brunch", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_Sales_ID_brunch(string doc, string PruchBookNo)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[2];
           Param[0] = new SqlParameter("@doc", SqlDbType.Int);
           // Empty doc becomes DBNull.Value. Any other text goes as given.
           if (doc != string.Empty)
               Param[0].Value = doc;
           else
               Param[0].Value = DBNull.Value;

           Param[1] = new SqlParameter("@PruchBookNo", SqlDbType.Int);
           // No empty check on this argument, as in the purchase variant.
           Param[1].Value = PruchBookNo;


           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Sales_ID_brunch", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_Sreturn_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Sreturn_doc", Param);
           objclass.close();
           return dtbl;
       }


       public DataTable search_Preturn_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Preturn_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_Strans_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_Strans_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_StorIn_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_StorIn_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_StorOut_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_StorOut_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_InventorySettlement_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_InventorySettlement_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_checqueIn_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_checqueIn_doc", Param);
           objclass.close();
           return dtbl;
       }



       public DataTable search_checqueOut_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_checqueOut_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_cash_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_cash_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable search_openChic_doc(string doc)
       {
           DataAccessLayer objclass = new DataAccessLayer();
           SqlParameter[] Param = new SqlParameter[1];
           Param[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
           Param[0].Value = doc;
           DataTable dtbl = new DataTable();
           dtbl = objclass.SelectData("search_openChic_doc", Param);
           objclass.close();
           return dtbl;
       }

       public DataTable all_pay_not_gen(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, int SortingBy, bool chkFreez)
       {
           DataAccessLayer objclass = new DataAccessLayer();

           // Fifteen slots. Inserting a parameter anywhere means renumbering every index after it.
           SqlParameter[] Param = new SqlParameter[15];

           Param[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
           // Same empty-to-DBNull rule as the other list filters. A null BookNo is assigned as
           // null.
           if (BookNo != string.Empty)
               Param[0].Value = BookNo;
           else
               Param[0].Value = DBNull.Value;

           Param[1] = new SqlParameter("@date1", SqlDbType.DateTime);
           // Dates are sent only while frmAllPayNot's chkDate is ticked, and both are dropped
           // together otherwise.
           if (frmAllPayNot.get_all_pay.chkDate.Checked)
               Param[1].Value = date1;
           else
               Param[1].Value = DBNull.Value;

           Param[2] = new SqlParameter("@date2", SqlDbType.DateTime);
           if (frmAllPayNot.get_all_pay.chkDate.Checked)
               Param[2].Value = date2;
           else
               Param[2].Value = DBNull.Value;


           Param[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
           if (deteles != string.Empty)
               Param[3].Value = deteles;
           else
               Param[3].Value = DBNull.Value;


           Param[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
           if (month != string.Empty)
               Param[4].Value = month;
           else
               Param[4].Value = DBNull.Value;

           Param[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           if (no1 != string.Empty)
               Param[5].Value = no1;
           else
               Param[5].Value = DBNull.Value;

           Param[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           // no2 is independent of no1. Example: no1 "" with no2 "30" sends DBNull.Value and "30".
           if (no2 != string.Empty)
               Param[6].Value = no2;
           else
               Param[6].Value = DBNull.Value;

           Param[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
           if (Accid != string.Empty)
               Param[7].Value = Accid;
           else
               Param[7].Value = DBNull.Value;


           Param[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           if (Doc != string.Empty)
               Param[8].Value = Doc;
           else
               Param[8].Value = DBNull.Value;



           Param[9] = new SqlParameter("@Post", SqlDbType.Bit);
           // Always a bit from frmAllPayNot's ChkPost, never DBNull.Value.
           Param[9].Value = frmAllPayNot.get_all_pay.ChkPost.Checked;


           Param[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
           // Always a bit from frmAllPayNot's ChkUnPost, so both false is a valid combination that
           // is still sent.
           Param[10].Value = frmAllPayNot.get_all_pay.ChkUnPost.Checked;


           Param[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
           if (Amount != string.Empty)
               Param[11].Value = Amount;
           else
               Param[11].Value = DBNull.Value;



           Param[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
           // "True" when frmAllPayNot's chkRows is ticked, otherwise DBNull.Value.
           if (frmAllPayNot.get_all_pay.chkRows.Checked)
               Param[12].Value = "True";
           else
               Param[12].Value = DBNull.Value;

           Param[13] = new SqlParameter("@SortingBy", SqlDbType.Int);
           // SortingBy is passed straight through as an int with no range check here. What each
           // value means is decided by the receiving side.
           Param[13].Value = SortingBy;
           
           Param[14] = new SqlParameter("@chkFreez", SqlDbType.Bit);
           // chkFreez keeps the same role as in the other filters but sits one index later because
           // of @SortingBy.
           Param[14].Value = chkFreez; 


           DataTable dtbl = new DataTable();
           // The filled fifteen-slot array goes to SelectData under the name all_pay_not_gen.
           dtbl = objclass.SelectData("all_pay_not_gen", Param);
           // close follows SelectData, and it is skipped if SelectData throws.
           objclass.close();
           return dtbl;
       }

        
   }
}
