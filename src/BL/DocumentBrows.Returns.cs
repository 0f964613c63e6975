/*
 * Builds filter parameter sets for browsing sales returns, purchase returns and deliveries, plus a
 * single-value contract document lookup, and runs each set through DataAccessLayer.SelectData to
 * get back a DataTable. Each method creates its own DataAccessLayer, fills a fixed-size
 * SqlParameter array slot by slot, and passes it with a command name equal to the method's name.
 * It then calls close and returns the table. Text filters passed as empty strings become
 * DBNull.Value. The date range and the @Check flag are read from checkboxes on static form
 * instances rather than from the arguments, and so are the posted/unposted bits of the return
 * browses. Those form instances must therefore exist before any browse method runs.
 */
using ALTENIX.DAL;
using ALTENIX.PL;
using ALTENIX.PL.AllDocument;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    partial class DocumentBrows
    {
        /// <summary>
        /// Sales-return browse with a sort order. It fills seventeen parameters and sends the date
        /// range only when frmAllSreturn.get_all_sales.chkDate is ticked. It reads the posting and
        /// row-check flags from that same form, so get_all_sales must refer to an existing form or
        /// the first checkbox read throws a NullReferenceException. Returns the table SelectData
        /// yields for the command all_Sreturn_selected.
        /// </summary>
        public DataTable all_Sreturn_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string InvoType, string Prd, int SortingBy, bool chkFreez)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            // Seventeen slots, indexes 0 to 16, and each one is filled below; adding a filter
            // means enlarging this size and giving it a new index.
            SqlParameter[] PARA = new SqlParameter[17];

            PARA[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // Only an exact empty string maps to DBNull.Value. A null BookNo is not equal to
            // string.Empty, so it is assigned unchanged, and a single space is sent as text. For
            // example, BookNo "" sends DBNull, while BookNo "7" sends "7".
            if (BookNo != string.Empty)
                PARA[0].Value = BookNo;
            else
                PARA[0].Value = DBNull.Value;

            PARA[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            
            // The date1 argument is ignored whenever chkDate is unticked, and both bounds then go
            // as DBNull.Value. The switch for the range is the form's checkbox, not the caller's
            // values.
            if (frmAllSreturn.get_all_sales.chkDate.Checked == true)
                PARA[1].Value = date1;
            else
                PARA[1].Value = DBNull.Value;

            PARA[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            // Reads the same checkbox as @date1, so the two bounds are either both set or both
            // DBNull.
            if (frmAllSreturn.get_all_sales.chkDate.Checked == true)
                PARA[2].Value = date2;
            else
                PARA[2].Value = DBNull.Value;

            PARA[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            
            if (deteles != string.Empty)
                PARA[3].Value = deteles;
            else
                PARA[3].Value = DBNull.Value;

            PARA[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            
            if (month != string.Empty)
                PARA[4].Value = month;
            else
                PARA[4].Value = DBNull.Value;

            PARA[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            // @no1 and @no2 are nulled independently, so one end of the range can be sent while
            // the other is DBNull.
            if (no1 != string.Empty)
                PARA[5].Value = no1;
            else
                PARA[5].Value = DBNull.Value;

            PARA[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                PARA[6].Value = no2;
            else
                PARA[6].Value = DBNull.Value;

            PARA[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);

            if (Accid != string.Empty)
                PARA[7].Value = Accid;
            else
                PARA[7].Value = DBNull.Value;

            PARA[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            if (Doc != string.Empty)
                PARA[8].Value = Doc;
            else
                PARA[8].Value = DBNull.Value;

            PARA[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // Posted and unposted are sent as two separate bits copied from checkboxes, so both,
            // either or neither may be true; no combination is rejected here.
            PARA[9].Value = frmAllSreturn.get_all_sales.ChkPost.Checked;

            PARA[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            PARA[10].Value = frmAllSreturn.get_all_sales.ChkUnPost.Checked;

            PARA[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
           
            // Amount stays text: nothing parses or checks it before it is sent, so "12.5" goes as
            // the string "12.5".
            if (Amount != string.Empty)
                PARA[11].Value = Amount;
            else
                PARA[11].Value = DBNull.Value;

            PARA[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);

            // @Check carries the literal string "True" when chkRows is ticked and DBNull
            // otherwise, never "False".
            if (frmAllSreturn.get_all_sales.chkRows.Checked == true)
                PARA[12].Value = "True";
            else
                PARA[12].Value = DBNull.Value;

            PARA[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);

            if (InvoType != string.Empty)
                PARA[13].Value = InvoType;
            else
                PARA[13].Value = DBNull.Value;

            PARA[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            
            if (Prd != string.Empty)
                PARA[14].Value = Prd;
            else
                PARA[14].Value = DBNull.Value;

            PARA[15] = new SqlParameter("@SortingBy", SqlDbType.Int);
            // SortingBy is sent as given with no range check, zero and negative values included.
            PARA[15].Value = SortingBy;

            PARA[16] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            // Unlike the posting, date and row flags, chkFreez comes from the caller rather than
            // from the form.
            PARA[16].Value = chkFreez;

            DataTable SID = new DataTable();
            // SelectData receives the whole array, and its result replaces the empty table created
            // on the line above.
            SID = MyOBJ.SelectData("all_Sreturn_selected", PARA);
            // Releases the DataAccessLayer created at the top once the table is in hand.
            MyOBJ.close();
            return SID;
        }

        public DataTable all_Sreturn_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string InvoType, string Prd, bool chkFreez)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            // Sixteen slots, 0 to 15; keep this size in step with the last index used below.
            SqlParameter[] PARA = new SqlParameter[16];

            PARA[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                PARA[0].Value = BookNo;
            else
                PARA[0].Value = DBNull.Value;

            PARA[1] = new SqlParameter("@date1", SqlDbType.DateTime);

            // The date range again depends on get_all_sales.chkDate, so this variant also needs
            // the sales-return form instance to exist.
            if (frmAllSreturn.get_all_sales.chkDate.Checked == true)
                PARA[1].Value = date1;
            else
                PARA[1].Value = DBNull.Value;

            PARA[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            if (frmAllSreturn.get_all_sales.chkDate.Checked == true)
                PARA[2].Value = date2;
            else
                PARA[2].Value = DBNull.Value;

            PARA[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);

            if (deteles != string.Empty)
                PARA[3].Value = deteles;
            else
                PARA[3].Value = DBNull.Value;

            PARA[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);

            if (month != string.Empty)
                PARA[4].Value = month;
            else
                PARA[4].Value = DBNull.Value;

            PARA[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                PARA[5].Value = no1;
            else
                PARA[5].Value = DBNull.Value;

            PARA[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                PARA[6].Value = no2;
            else
                PARA[6].Value = DBNull.Value;

            PARA[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);

            if (Accid != string.Empty)
                PARA[7].Value = Accid;
            else
                PARA[7].Value = DBNull.Value;

            PARA[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            if (Doc != string.Empty)
                PARA[8].Value = Doc;
            else
                PARA[8].Value = DBNull.Value;

            PARA[9] = new SqlParameter("@Post", SqlDbType.Bit);
            PARA[9].Value = frmAllSreturn.get_all_sales.ChkPost.Checked;

            PARA[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            PARA[10].Value = frmAllSreturn.get_all_sales.ChkUnPost.Checked;

            PARA[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);

            if (Amount != string.Empty)
                PARA[11].Value = Amount;
            else
                PARA[11].Value = DBNull.Value;

            PARA[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);

            // As in the sorted variant, the row-check flag is either the text "True" or DBNull.
            if (frmAllSreturn.get_all_sales.chkRows.Checked == true)
                PARA[12].Value = "True";
            else
                PARA[12].Value = DBNull.Value;

            PARA[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);

            if (InvoType != string.Empty)
                PARA[13].Value = InvoType;
            else
                PARA[13].Value = DBNull.Value;

            PARA[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (Prd != string.Empty)
                PARA[14].Value = Prd;
            else
                PARA[14].Value = DBNull.Value;

            // Index 15 here, not 16, because this variant has no @SortingBy slot.
            PARA[15] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            PARA[15].Value = chkFreez;
            DataTable SID = new DataTable();
            SID = MyOBJ.SelectData("all_Sreturn_selected1", PARA);
            MyOBJ.close();
            return SID;
        }

        /// <summary>
        /// Purchase-return counterpart of all_Sreturn_selected, with identical parameter names,
        /// types and slot order. Every checkbox read goes to frmAllPreturn.get_all_pruch instead,
        /// so that form instance must exist. Returns the table from the all_Preturn_selected
        /// command.
        /// </summary>
        public DataTable all_Preturn_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string InvoType, string Prd, int SortingBy, bool chkFreez)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            SqlParameter[] PARA = new SqlParameter[17];

            PARA[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                PARA[0].Value = BookNo;
            else
                PARA[0].Value = DBNull.Value;

            PARA[1] = new SqlParameter("@date1", SqlDbType.DateTime);

            // The purchase-return form's chkDate controls both bounds; an unticked box discards
            // date1 and date2.
            if (frmAllPreturn.get_all_pruch.chkDate.Checked == true)
                PARA[1].Value = date1;
            else
                PARA[1].Value = DBNull.Value;

            PARA[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            if (frmAllPreturn.get_all_pruch.chkDate.Checked == true)
                PARA[2].Value = date2;
            else
                PARA[2].Value = DBNull.Value;


            PARA[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);

            if (deteles != string.Empty)
                PARA[3].Value = deteles;
            else
                PARA[3].Value = DBNull.Value;

            PARA[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);

            if (month != string.Empty)
                PARA[4].Value = month;
            else
                PARA[4].Value = DBNull.Value;

            PARA[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                PARA[5].Value = no1;
            else
                PARA[5].Value = DBNull.Value;

            PARA[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                PARA[6].Value = no2;
            else
                PARA[6].Value = DBNull.Value;

            PARA[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);

            if (Accid != string.Empty)
                PARA[7].Value = Accid;
            else
                PARA[7].Value = DBNull.Value;

            PARA[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            if (Doc != string.Empty)
                PARA[8].Value = Doc;
            else
                PARA[8].Value = DBNull.Value;

            PARA[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The posting bits come from the purchase-return form's ChkPost and ChkUnPost,
            // independently of each other.
            PARA[9].Value = frmAllPreturn.get_all_pruch.ChkPost.Checked;

            PARA[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            PARA[10].Value = frmAllPreturn.get_all_pruch.ChkUnPost.Checked;


            PARA[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);

            if (Amount != string.Empty)
                PARA[11].Value = Amount;
            else
                PARA[11].Value = DBNull.Value;

            PARA[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);

            // Sends "True" or DBNull depending on the purchase-return form's chkRows.
            if (frmAllPreturn.get_all_pruch.chkRows.Checked == true)
                PARA[12].Value = "True";
            else
                PARA[12].Value = DBNull.Value;

            PARA[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);

            if (InvoType != string.Empty)
                PARA[13].Value = InvoType;
            else
                PARA[13].Value = DBNull.Value;

            PARA[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (Prd != string.Empty)
                PARA[14].Value = Prd;
            else
                PARA[14].Value = DBNull.Value;


            // @SortingBy at 15 and @chkFreez at 16 fill the last two of the seventeen slots.
            PARA[15] = new SqlParameter("@SortingBy", SqlDbType.Int);
            PARA[15].Value = SortingBy;
            PARA[16] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            PARA[16].Value = chkFreez;

            DataTable SID = new DataTable();
            SID = MyOBJ.SelectData("all_Preturn_selected", PARA);
            MyOBJ.close();
            return SID;
        }

        /// <summary>
        /// Purchase-return browse without sorting. It mirrors all_Sreturn_selected1 but reads
        /// frmAllPreturn.get_all_pruch, and sends sixteen parameters to the all_Preturn_selected1
        /// command.
        /// </summary>
        public DataTable all_Preturn_selected1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string InvoType, string Prd, bool chkFreez)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            SqlParameter[] PARA = new SqlParameter[16];

            PARA[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            if (BookNo != string.Empty)
                PARA[0].Value = BookNo;
            else
                PARA[0].Value = DBNull.Value;

            PARA[1] = new SqlParameter("@date1", SqlDbType.DateTime);

            // When the purchase-return form's chkDate is unticked, the caller's dates are dropped
            // here as well.
            if (frmAllPreturn.get_all_pruch.chkDate.Checked == true)
                PARA[1].Value = date1;
            else
                PARA[1].Value = DBNull.Value;

            PARA[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            if (frmAllPreturn.get_all_pruch.chkDate.Checked == true)
                PARA[2].Value = date2;
            else
                PARA[2].Value = DBNull.Value;


            PARA[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);

            if (deteles != string.Empty)
                PARA[3].Value = deteles;
            else
                PARA[3].Value = DBNull.Value;

            PARA[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);

            if (month != string.Empty)
                PARA[4].Value = month;
            else
                PARA[4].Value = DBNull.Value;

            PARA[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                PARA[5].Value = no1;
            else
                PARA[5].Value = DBNull.Value;

            PARA[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                PARA[6].Value = no2;
            else
                PARA[6].Value = DBNull.Value;

            PARA[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);

            if (Accid != string.Empty)
                PARA[7].Value = Accid;
            else
                PARA[7].Value = DBNull.Value;

            PARA[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            if (Doc != string.Empty)
                PARA[8].Value = Doc;
            else
                PARA[8].Value = DBNull.Value;

            PARA[9] = new SqlParameter("@Post", SqlDbType.Bit);
            PARA[9].Value = frmAllPreturn.get_all_pruch.ChkPost.Checked;

            PARA[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            PARA[10].Value = frmAllPreturn.get_all_pruch.ChkUnPost.Checked;


            PARA[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);

            if (Amount != string.Empty)
                PARA[11].Value = Amount;
            else
                PARA[11].Value = DBNull.Value;

            PARA[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);

            if (frmAllPreturn.get_all_pruch.chkRows.Checked == true)
                PARA[12].Value = "True";
            else
                PARA[12].Value = DBNull.Value;

            PARA[13] = new SqlParameter("@InvoType", SqlDbType.NVarChar, 50);

            if (InvoType != string.Empty)
                PARA[13].Value = InvoType;
            else
                PARA[13].Value = DBNull.Value;

            PARA[14] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            if (Prd != string.Empty)
                PARA[14].Value = Prd;
            else
                PARA[14].Value = DBNull.Value;
            // Last of the sixteen slots, since this variant has no @SortingBy.
            PARA[15] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            PARA[15].Value = chkFreez;

            DataTable SID = new DataTable();
            SID = MyOBJ.SelectData("all_Preturn_selected1", PARA);
            MyOBJ.close();
            return SID;
        }

       

        /// <summary>
        /// Looks up by one document value and returns the table from the search_contract_doc
        /// command, with no form state involved.
        /// </summary>
        public DataTable search_contract_doc(string doc)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            SqlParameter[] PARA = new SqlParameter[1];

            PARA[0] = new SqlParameter("@doc", SqlDbType.NVarChar, 50);
            // Unlike the browse methods, there is no empty-string check here: "" is sent as an
            // empty string, not as DBNull.Value.
            PARA[0].Value = doc;


            DataTable SID = new DataTable();
            SID = MyOBJ.SelectData("search_contract_doc", PARA);
            MyOBJ.close();
            return SID;
        }
        public DataTable all_dely_selected(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, string Prj, string Sno1, string Sno2, bool Checked, string prd, string SalerID, int SortingBy, string Tab1Name1, string Tab1Name2, string Tab1Name3, string Tab1Name4, string Tab1Name5, bool Tab1Sel, bool Tab2Sel, bool Tab3Sel, bool Tab4Sel, bool Tab5Sel)
        {
            DataAccessLayer MyOBJ = new DataAccessLayer();
            // Twenty-eight slots, 0 to 27. Slot order differs from argument order: Sno1 and Sno2
            // take slots 9 and 10, ahead of Amount and Prj.
            SqlParameter[] PARA = new SqlParameter[28];

            PARA[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);

            if (BookNo != string.Empty)
                PARA[0].Value = BookNo;
            else
                PARA[0].Value = DBNull.Value;


            PARA[1] = new SqlParameter("@date1", SqlDbType.DateTime);

            // The dates hinge on the delivery form's chkDate, so get_all_dely must be set before
            // this method is called.
            if (frmAllDely.get_all_dely.chkDate.Checked == true)
                PARA[1].Value = date1;
            else
                PARA[1].Value = DBNull.Value;

            PARA[2] = new SqlParameter("@date2", SqlDbType.DateTime);

            if (frmAllDely.get_all_dely.chkDate.Checked == true)
                PARA[2].Value = date2;
            else
                PARA[2].Value = DBNull.Value;

            PARA[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);

            if (deteles != string.Empty)
                PARA[3].Value = deteles;
            else
                PARA[3].Value = DBNull.Value;

            PARA[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);

            if (month != string.Empty)
                PARA[4].Value = month;
            else
                PARA[4].Value = DBNull.Value;

            PARA[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);

            if (no1 != string.Empty)
                PARA[5].Value = no1;
            else
                PARA[5].Value = DBNull.Value;

            PARA[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);

            if (no2 != string.Empty)
                PARA[6].Value = no2;
            else
                PARA[6].Value = DBNull.Value;

            PARA[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);

            if (Accid != string.Empty)
                PARA[7].Value = Accid;
            else
                PARA[7].Value = DBNull.Value;

            PARA[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);

            if (Doc != string.Empty)
                PARA[8].Value = Doc;
            else
                PARA[8].Value = DBNull.Value;


            PARA[9] = new SqlParameter("@Sno1", SqlDbType.NVarChar, 50);
            // In the second number range, each end is nulled on its own when empty.
            if (Sno1 != string.Empty)
                PARA[9].Value = Sno1;
            else
                PARA[9].Value = DBNull.Value;

            PARA[10] = new SqlParameter("@Sno2", SqlDbType.NVarChar, 50);
            if (Sno2 != string.Empty)
                PARA[10].Value = Sno2;
            else
                PARA[10].Value = DBNull.Value;

            PARA[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);

            if (Amount != string.Empty)
                PARA[11].Value = Amount;
            else
                PARA[11].Value = DBNull.Value;

            PARA[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);

            // The form-driven @Check, text "True" or DBNull, is separate from @Checked at slot 14,
            // which is a bit taken from the Checked argument.
            if (frmAllDely.get_all_dely.chkRows.Checked == true)
                PARA[12].Value = "True";
            else
                PARA[12].Value = DBNull.Value;




            PARA[13] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);

            if (Prj != string.Empty)
                PARA[13].Value = Prj;
            else
                PARA[13].Value = DBNull.Value;


            PARA[14] = new SqlParameter("@Checked", SqlDbType.Bit);
            // Sent as a bit whether true or false; it is never replaced by DBNull.
            PARA[14].Value = Checked;

            PARA[15] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);

            // The lowercase prd argument feeds the @Prd parameter, following the same
            // empty-to-DBNull rule.
            if (prd != string.Empty)
                PARA[15].Value = prd;
            else
                PARA[15].Value = DBNull.Value;



            PARA[16] = new SqlParameter("@SalerID", SqlDbType.NVarChar, 50);

            if (SalerID != string.Empty)
                PARA[16].Value = SalerID;
            else
                PARA[16].Value = DBNull.Value;

            // As in the return browses, the sort value goes through unchecked.
            PARA[17] = new SqlParameter("@SortingBy", SqlDbType.Int);
            PARA[17].Value = SortingBy;

            PARA[18] = new SqlParameter("@Tab1Name1", SqlDbType.NVarChar, 50);
            // Each of the five Tab1Name texts is nulled separately. For example, Tab1Name1 "A"
            // with the other four empty sends one value and four DBNulls.
            if (Tab1Name1 != string.Empty)
                PARA[18].Value = Tab1Name1;
            else
                PARA[18].Value = DBNull.Value;

            PARA[19] = new SqlParameter("@Tab1Name2", SqlDbType.NVarChar, 50);
            if (Tab1Name2 != string.Empty)
                PARA[19].Value = Tab1Name2;
            else
                PARA[19].Value = DBNull.Value;

            PARA[20] = new SqlParameter("@Tab1Name3", SqlDbType.NVarChar, 50);
            if (Tab1Name3 != string.Empty)
                PARA[20].Value = Tab1Name3;
            else
                PARA[20].Value = DBNull.Value;

            PARA[21] = new SqlParameter("@Tab1Name4", SqlDbType.NVarChar, 50);
            if (Tab1Name4 != string.Empty)
                PARA[21].Value = Tab1Name4;
            else
                PARA[21].Value = DBNull.Value;

            PARA[22] = new SqlParameter("@Tab1Name5", SqlDbType.NVarChar, 50);
            if (Tab1Name5 != string.Empty)
                PARA[22].Value = Tab1Name5;
            else
                PARA[22].Value = DBNull.Value;

            PARA[23] = new SqlParameter("@Tab1Sel", SqlDbType.Bit);
            // The five selection bits are sent as given, whether or not the matching Tab1Name text
            // is empty.
            PARA[23].Value = Tab1Sel;

            PARA[24] = new SqlParameter("@Tab2Sel", SqlDbType.Bit);
            PARA[24].Value = Tab2Sel;

            PARA[25] = new SqlParameter("@Tab3Sel", SqlDbType.Bit);
            PARA[25].Value = Tab3Sel;

            PARA[26] = new SqlParameter("@Tab4Sel", SqlDbType.Bit);
            PARA[26].Value = Tab4Sel;

            PARA[27] = new SqlParameter("@Tab5Sel", SqlDbType.Bit);
            PARA[27].Value = Tab5Sel;
            DataTable SID = new DataTable();
            // Hands all twenty-eight parameters to SelectData under the command name
            // all_dely_selected.
            SID = MyOBJ.SelectData("all_dely_selected", PARA);
            MyOBJ.close();
            return SID;
        }


    }
}
