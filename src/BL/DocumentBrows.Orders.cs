/*
 * Five near-identical search methods each turn a set of filter values into SQL parameters, run a
 * named query through DataAccessLayer.SelectData, close the connection and return the rows as a
 * DataTable. Each optional text filter follows one rule: an empty string becomes DBNull.Value and
 * any other value is passed through. The two dates and the @Check flag do not come from the
 * arguments alone; they depend on the chkDate and chkRows check boxes of the form reached through
 * frmAllDely.get_all_dely, read at the moment of the call. The methods differ only in which extra
 * bit or sort parameters they add, how @Amount is typed, and which query name they pass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.PL.AllDocument;

namespace ALTENIX.BL
{
    partial class DocumentBrows
    {
        #region DA_AllDocument
       //Select information
        public DataTable all_dely_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd, bool Checked, string SalerID, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
        {
            // A new DataAccessLayer is made per call and closed before returning, so no connection
            // state is shared between these methods or between calls.
            DataAccessLayer DA = new DataAccessLayer();
            // The array length must equal the number of parameters set below (27 here, indexes 0
            // to 26); adding a filter means raising this size as well, or the new index assignment
            // throws IndexOutOfRangeException.
            SqlParameter[] pr = new SqlParameter[27];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // The test compares only against string.Empty, so "" becomes DBNull.Value, while null
            // or a string of spaces such as " " is not converted and goes through as it is; for
            // example BookNo "" sends DBNull and BookNo "12" sends "12".
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;   
            // date1 is sent only when the form's chkDate box is ticked; otherwise the argument is
            // ignored and DBNull is sent, whatever date the caller passed.
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);      
            if(frmAllDely.get_all_dely.chkDate.Checked) 
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // The same check box is read again, so both dates are always sent together or both are
            // DBNull; a caller cannot set only one end of the range.
            if(frmAllDely.get_all_dely.chkDate.Checked) 
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            // Like every NVarChar(50) parameter here, longer text is cut to 50 characters when the
            // parameter is sent.
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;           
            // month is passed as text with no parsing here, so any string the caller supplies
            // reaches the query unchanged.
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);      
            if( month != string.Empty)           
                pr[4].Value = month;            
            else
                pr[4].Value=DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
          
            // no1 and no2 are handled independently, so either one alone may be DBNull while the
            // other carries a value.
            if(no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value= DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
           
            if(no2 != string.Empty)
                pr[6].Value = no2;                     
            else
                pr[6].Value= DBNull.Value;
            // The remaining text filters from here on repeat the same empty-to-DBNull rule, each
            // at its own fixed index.
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if(Accid != string.Empty)
                pr[7].Value = Accid;              
            else
                pr[7].Value= DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if(Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value= DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if(Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value= DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if(Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value= DBNull.Value;
            // @Amount is typed Money but given the caller's string, so any non-empty Amount must
            // be text that converts to a decimal number, or the conversion fails when the command
            // runs.
            pr[11] = new SqlParameter("@Amount", SqlDbType.Money);
            if(Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value= DBNull.Value;
            // @Check is driven by the chkRows check box, not by an argument; it carries the text
            // "True" when ticked and DBNull otherwise, never "False".
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);        
            if(frmAllDely.get_all_dely.chkRows.Checked)                
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if(Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value= DBNull.Value;
            pr[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if ( prd != string.Empty)
                pr[14].Value = prd;
            else
                pr[14].Value = DBNull.Value;
            // The Checked argument is a bool, so @Checked is always sent as 0 or 1 and is never
            // DBNull, unlike the text filters.
            pr[15] = new SqlParameter("@Checked", SqlDbType.Bit);
            pr[15].Value = Checked;

            pr[16] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[16].Value = SalerID;
            else
                pr[16].Value = DBNull.Value;
            // The five Tab1Name values follow the same empty-to-DBNull rule, each in its own slot
            // from 17 to 21.
            pr[17] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            if (Tab1Name1 != string.Empty)
                pr[17].Value = Tab1Name1;
            else
                pr[17].Value = DBNull.Value;

            pr[18] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                pr[18].Value = Tab1Name2;
            else
                pr[18].Value = DBNull.Value;
            pr[19] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                pr[19].Value = Tab1Name3;
            else
                pr[19].Value = DBNull.Value;
            pr[20] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                pr[20].Value = Tab1Name4;
            else
                pr[20].Value = DBNull.Value;
            pr[21] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                pr[21].Value = Tab1Name5;
            else
                pr[21].Value = DBNull.Value;
            // The five TabNSel flags are bools sent straight as Bit values, so each is always 0 or
            // 1; there is no null state for them.
            pr[22] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);            
            pr[22].Value = Tab1Sel;
            pr[23] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);           
            pr[23].Value = Tab2Sel;
            pr[24] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            pr[24].Value = Tab3Sel;
            pr[25] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            pr[25].Value = Tab4Sel;
            pr[26] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            pr[26].Value = Tab5Sel;

            // The table created here is replaced by the one SelectData returns, so the method
            // returns whatever SelectData produces for "all_dely_selected1" with these 27
            // parameters.
            DataTable dt = new DataTable();
            dt = DA.SelectData("all_dely_selected1", pr);
            // close is called only after SelectData has returned, so the connection is released
            // before the rows go back to the caller.
            DA.close();
            return dt;


        }

        /// <summary>
        /// Takes the same filters as all_dely_selected1 minus the Tab fields, and adds Checked1 and
        /// SortingBy; note that here Checked comes before prd in the argument list, the reverse of
        /// the other methods.
        /// </summary>
        public DataTable all_SalesOrder_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, bool Checked, string prd, string SalerID, bool Checked1, int SortingBy)
        {
            DataAccessLayer DA = new DataAccessLayer();
            // Nineteen slots, indexes 0 to 18, all of them filled below.
            SqlParameter[] pr = new SqlParameter[19];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range again depends on the chkDate check box of the same form, so this
            // sales-order search also reads that form's state.
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                pr[4].Value = month;
            else
                pr[4].Value = DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value = DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                pr[6].Value = no2;
            else
                pr[6].Value = DBNull.Value;
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                pr[7].Value = Accid;
            else
                pr[7].Value = DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value = DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value = DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value = DBNull.Value;
            // In this method @Amount is NVarChar(50), so the Amount text is sent as text without
            // any numeric conversion, unlike the Money typing in all_dely_selected1.
            pr[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value = DBNull.Value;
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // Same rule as the other methods: "True" when chkRows is ticked, DBNull otherwise.
            if (frmAllDely.get_all_dely.chkRows.Checked)
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value = DBNull.Value;
            
            // @Checked sits at index 14 and @Prd at 15 here, matching this method's argument order
            // rather than the order used in all_dely_selected1 and all_SalesOrder_selected1.
            pr[14] = new SqlParameter("@Checked", SqlDbType.Bit);
            pr[14].Value = Checked;
            pr[15] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (prd != string.Empty)
                pr[15].Value = prd;
            else
                pr[15].Value = DBNull.Value;
            pr[16] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[16].Value = SalerID;
            else
                pr[16].Value = DBNull.Value;

            // Checked1 is a bool, so @Checked1 is always 0 or 1.
            pr[17] = new SqlParameter("@Checked1", SqlDbType.Bit);
            pr[17].Value = Checked1;

            // SortingBy is passed as an Int with no range check here; whatever integer the caller
            // gives reaches the query as is.
            pr[18] = new SqlParameter("@SortingBy", SqlDbType.Int);
            pr[18].Value =  SortingBy;
            DataTable dt = new DataTable();
            // The query name "all_SalesOrder_selected" is the only place this method is tied to
            // its database-side query.
            dt = DA.SelectData("all_SalesOrder_selected", pr);
            DA.close();
            return dt;


        }
        public DataTable all_SalesOrder_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd, bool Checked, string SalerID, bool Checked1)
        {
            DataAccessLayer DA = new DataAccessLayer();
            // Eighteen slots, indexes 0 to 17; there is no sort parameter in this variant.
            SqlParameter[] pr = new SqlParameter[18];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The dates are sent only when chkDate on the form is ticked.
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                pr[4].Value = month;
            else
                pr[4].Value = DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value = DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                pr[6].Value = no2;
            else
                pr[6].Value = DBNull.Value;
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                pr[7].Value = Accid;
            else
                pr[7].Value = DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value = DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value = DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value = DBNull.Value;
            // @Amount is Money in this variant, so a non-empty Amount must be convertible to a
            // decimal number.
            pr[11] = new SqlParameter("@Amount", SqlDbType.Money);
            if (Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value = DBNull.Value;
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // "True" or DBNull, read from chkRows.
            if (frmAllDely.get_all_dely.chkRows.Checked)
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value = DBNull.Value;
            pr[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (prd != string.Empty)
                pr[14].Value = prd;
            else
                pr[14].Value = DBNull.Value;
            // @Checked is placed at index 15, after @Prd, as in all_dely_selected1.
            pr[15] = new SqlParameter("@Checked", SqlDbType.Bit);
            pr[15].Value = Checked;

            pr[16] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[16].Value = SalerID;
            else
                pr[16].Value = DBNull.Value;

            // Checked1 is always sent as 0 or 1, never DBNull.
            pr[17] = new SqlParameter("@Checked1", SqlDbType.Bit);
            pr[17].Value = Checked1;

            DataTable dt = new DataTable();
            // Results come from "all_SalesOrder_selected1" with these 18 parameters.
            dt = DA.SelectData("all_SalesOrder_selected1", pr);
            DA.close();
            return dt;


        }

        /// <summary>
        /// The purchase-order search has no Checked flags at all; its only non-text extra is
        /// SortingBy.
        /// </summary>
        public DataTable all_PurchasOrder_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd, string SalerID, int SortingBy)
        {
            DataAccessLayer DA = new DataAccessLayer();
            // Seventeen slots, indexes 0 to 16, all filled below.
            SqlParameter[] pr = new SqlParameter[17];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The purchase-order search also takes its date range only when chkDate on that form
            // is ticked.
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                pr[4].Value = month;
            else
                pr[4].Value = DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value = DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                pr[6].Value = no2;
            else
                pr[6].Value = DBNull.Value;
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                pr[7].Value = Accid;
            else
                pr[7].Value = DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value = DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value = DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value = DBNull.Value;
            // @Amount is NVarChar(50) here, so the Amount text is sent unconverted.
            pr[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value = DBNull.Value;
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // "True" when chkRows is ticked, DBNull otherwise.
            if (frmAllDely.get_all_dely.chkRows.Checked)
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value = DBNull.Value;
            pr[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (prd != string.Empty)
                pr[14].Value = prd;
            else
                pr[14].Value = DBNull.Value;
            // SalerID follows the empty-to-DBNull rule like the other text filters.
            pr[15] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[15].Value = SalerID;
            else
                pr[15].Value = DBNull.Value;
            
            // SortingBy takes the last index, 16, and is always sent as an Int, never DBNull.
            pr[16] = new SqlParameter("@SortingBy", SqlDbType.Int);
            pr[16].Value = SortingBy;
            DataTable dt = new DataTable();
            // Results come from "all_PurchasOrder_selected".
            dt = DA.SelectData("all_PurchasOrder_selected", pr);
            DA.close();
            return dt;


        }

        public DataTable all_PurchasOrder_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd, string SalerID)
        {
            DataAccessLayer DA = new DataAccessLayer();
            // Sixteen slots, indexes 0 to 15; SalerID is the last one.
            SqlParameter[] pr = new SqlParameter[16];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Dates are gated by chkDate as in every method here.
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                pr[4].Value = month;
            else
                pr[4].Value = DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value = DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                pr[6].Value = no2;
            else
                pr[6].Value = DBNull.Value;
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                pr[7].Value = Accid;
            else
                pr[7].Value = DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value = DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value = DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value = DBNull.Value;
            // @Amount is Money here, so non-empty Amount text must convert to a decimal number.
            pr[11] = new SqlParameter("@Amount", SqlDbType.Money);
            if (Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value = DBNull.Value;
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // "True" or DBNull, read from chkRows.
            if (frmAllDely.get_all_dely.chkRows.Checked)
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value = DBNull.Value;
            pr[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (prd != string.Empty)
                pr[14].Value = prd;
            else
                pr[14].Value = DBNull.Value;
            // SalerID is the final parameter; any new one must go at index 16 with the array size
            // raised to 17.
            pr[15] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[15].Value = SalerID;
            else
                pr[15].Value = DBNull.Value;
           

            DataTable dt = new DataTable();
            // Results come from "all_PurchasOrder_selected1".
            dt = DA.SelectData("all_PurchasOrder_selected1", pr);
            DA.close();
            return dt;


        }


        /// <summary>
        /// The quotation search takes exactly the same arguments as all_PurchasOrder_selected and
        /// builds the same 17 parameters with the same types; only the query name differs.
        /// </summary>
        public DataTable all_Qutation_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, string prd, string SalerID, int SortingBy)
        {
            DataAccessLayer DA = new DataAccessLayer();
            // Seventeen slots, indexes 0 to 16.
            SqlParameter[] pr = new SqlParameter[17];
            pr[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                pr[0].Value = BookNo;
            else
                pr[0].Value = DBNull.Value;
            pr[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The quotation dates likewise depend on chkDate of the frmAllDely form reached
            // through get_all_dely.
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[1].Value = date1;
            else
                pr[1].Value = DBNull.Value;
            pr[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (frmAllDely.get_all_dely.chkDate.Checked)
                pr[2].Value = date2;
            else
                pr[2].Value = DBNull.Value;
            pr[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                pr[3].Value = deteles;
            else
                pr[3].Value = DBNull.Value;
            pr[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                pr[4].Value = month;
            else
                pr[4].Value = DBNull.Value;
            pr[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                pr[5].Value = no1;
            else
                pr[5].Value = DBNull.Value;
            pr[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                pr[6].Value = no2;
            else
                pr[6].Value = DBNull.Value;
            pr[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                pr[7].Value = Accid;
            else
                pr[7].Value = DBNull.Value;
            pr[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                pr[8].Value = Doc;
            else
                pr[8].Value = DBNull.Value;
            pr[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            if (Sno1 != string.Empty)
                pr[9].Value = Sno1;
            else
                pr[9].Value = DBNull.Value;
            pr[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                pr[10].Value = Sno2;
            else
                pr[10].Value = DBNull.Value;
            // @Amount is NVarChar(50) here, so the text is passed unconverted.
            pr[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                pr[11].Value = Amount;
            else
                pr[11].Value = DBNull.Value;
            pr[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // "True" when chkRows is ticked, DBNull otherwise.
            if (frmAllDely.get_all_dely.chkRows.Checked)
                pr[12].Value = "True";
            else
                pr[12].Value = DBNull.Value;
            pr[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            if (Prj != string.Empty)
                pr[13].Value = Prj;
            else
                pr[13].Value = DBNull.Value;
            pr[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (prd != string.Empty)
                pr[14].Value = prd;
            else
                pr[14].Value = DBNull.Value;
            pr[15] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);
            if (SalerID != string.Empty)
                pr[15].Value = SalerID;
            else
                pr[15].Value = DBNull.Value;
            
            // SortingBy is sent as an Int at the last index, never DBNull.
            pr[16] = new SqlParameter("@SortingBy", SqlDbType.Int);
            pr[16].Value = SortingBy;
            DataTable dt = new DataTable();
            // Results come from "all_Qutation_selected"; the connection is closed on the next line
            // before the table is returned.
            dt = DA.SelectData("all_Qutation_selected", pr);
            DA.close();
            return dt;
        }

        #endregion
       
    }
}
