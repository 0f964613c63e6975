/*
 * Builds the filter parameters for the cheque and note browsing screens, runs each filter set
 * against the database through DataAccessLayer, and returns the rows as a DataTable. Every method
 * follows the same path: create a new DataAccessLayer, fill a fixed-size SqlParameter array slot
 * by slot, pass it to SelectData under a command name identical to the method's own name, call
 * close, and return the table. Text filters turn an empty string into DBNull. The date range, the
 * posted/unposted flags and the row-check flag are read straight from the static get_all_rec
 * instance of a matching form, so that form instance must be set before a call. The methods share
 * no fields; only that form state links them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    partial class DocumentBrows
    {

        

        /// <summary>
        /// Fetches the outgoing-cheque rows for the filters of frmAllChicOut.get_all_rec. The
        /// filter set is the same as all_CheckIn1, but the date, post and row flags come from this
        /// form instead of frmAllchicIn, and the command name is all_CheckOut1.
        /// </summary>
        public DataTable all_CheckOut1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFree, bool chkBalnced, bool chkDaman, bool chkReject, bool chkReturn, bool chkFreez)
        {
            // Each call opens its own DataAccessLayer and closes it before returning, so no
            // connection is kept between calls.
            DataAccessLayer dc = new DataAccessLayer();

            // The size must equal the number of slots filled below, 0 through 18. Adding a
            // parameter means raising this count; any slot left unset would stay null in the
            // array.
            SqlParameter[] paramArray = new SqlParameter[19];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // Only an exact empty string becomes DBNull, which lets the database treat this filter
            // as absent. A null argument is not converted here; it is assigned as it stands.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;


            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date1 argument is ignored unless the form's chkDate box is ticked. With the box
            // clear, both range ends go out as DBNull, whatever dates the caller passed.
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // This uses the same checkbox as date1, so the two range ends are either both sent or
            // both DBNull, never just one.
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            // Same empty-to-DBNull rule as BookNo. The NVarChar size of 50 caps the declared
            // length of this text filter.
            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            // The month filter is passed as text, not as a number or a date, so no conversion or
            // range check happens on the client.
            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            // no1 and no2 are separate text parameters. Either may be DBNull on its own, so one
            // end of the pair can be open.
            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            // Accid is sent as NVarChar text, even when the caller holds a numeric account value.
            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            // Doc follows the same empty-to-DBNull rule as the other text filters.
            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value = System.DBNull.Value;

            // Post and UnPost do not come from method arguments; they are read from the form's
            // checkboxes at call time. Both can be true or both false together, and what that
            // combination means is decided by the database.
            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            paramArray[9].Value = PL.AllDocument.frmAllChicOut.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllChicOut.get_all_rec.ChkUnPost.Checked;

            // Amount travels as a string, so a value such as "1500" is not parsed or validated
            // before it reaches the database.
            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value = System.DBNull.Value;


            // @Check is text, not a bit. A ticked chkRows sends the literal "True", and a clear
            // box sends DBNull rather than "False".
            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (PL.AllDocument.frmAllChicOut.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;


            // The six status flags, from chkFree through chkFreez, come from the caller's
            // arguments. Unlike the text filters, a false flag is sent as bit 0, not DBNull.
            paramArray[13] = new SqlParameter("@chkFree", SqlDbType.Bit);
            paramArray[13].Value = chkFree;

            paramArray[14] = new SqlParameter("@chkBalnced", SqlDbType.Bit);
            paramArray[14].Value = chkBalnced;

            paramArray[15] = new SqlParameter("@chkDaman", SqlDbType.Bit);
            paramArray[15].Value = chkDaman;

            paramArray[16] = new SqlParameter("@chkReject", SqlDbType.Bit);
            paramArray[16].Value = chkReject;

            paramArray[17] = new SqlParameter("@chkReturn", SqlDbType.Bit);
            paramArray[17].Value = chkReturn;

            paramArray[18] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[18].Value = chkFreez;


            // This empty table is replaced by the table SelectData returns on the next line.
            DataTable dt = new DataTable();
            // The command name passed here matches the method name; renaming one without the other
            // points the call at a different database object.
            dt = dc.SelectData("all_CheckOut1", paramArray);
            // close runs only after SelectData has produced its table.
            dc.close();
            return dt;
        }



        /// <summary>
        /// Fetches the incoming-cheque rows using the frmAllchicIn.get_all_rec form state. It has
        /// the same filters as all_CheckIn1 plus getOpenchic and a SortingBy order code, which is
        /// why it needs two more slots.
        /// </summary>
        public DataTable all_CheckIn(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFree, bool chkBalnced, bool chkDaman, bool chkReject, bool chkReturn, bool getOpenchic, int SortingBy, bool chkFreez)
        {
            // A fresh DataAccessLayer is used per call; it is closed after the select.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 21 slots, 0 through 20. The two extra slots hold getOpenchic and
            // SortingBy, and they push chkFreez from index 18 to 20.
            SqlParameter[] paramArray = new SqlParameter[21];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull; a null argument is not converted here.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;

            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range is gated by frmAllchicIn's chkDate. This is the same form that
            // all_CheckIn1 reads, so both methods see the same range setting.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Shares the chkDate check with date1, so the range is sent whole or not at all.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            // Same empty-to-DBNull rule as the other text filters.
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            // The no1/no2 text pair follows the same rule, and each end can be null independently.
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value = System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // Post and UnPost mirror frmAllchicIn's checkboxes at the moment of the call.
            paramArray[9].Value = PL.AllDocument.frmAllchicIn.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllchicIn.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            // Amount is sent as text, without parsing.
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value =System.DBNull.Value;
           

            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // Sends the text "True" when chkRows is ticked, otherwise DBNull.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;


            // Status bits come from the arguments, and false is sent as 0.
            paramArray[13] = new SqlParameter("@chkFree", SqlDbType.Bit);
            paramArray[13].Value = chkFree;

            paramArray[14] = new SqlParameter("@chkBalnced", SqlDbType.Bit);
            paramArray[14].Value = chkBalnced;

            paramArray[15] = new SqlParameter("@chkDaman", SqlDbType.Bit);
            paramArray[15].Value = chkDaman;

            paramArray[16] = new SqlParameter("@chkReject", SqlDbType.Bit);
            paramArray[16].Value = chkReject;

            paramArray[17] = new SqlParameter("@chkReturn", SqlDbType.Bit);
            paramArray[17].Value = chkReturn;

            // getOpenchic is passed only by this method among the cheque queries in this class.
            paramArray[18] = new SqlParameter("@getOpenchic", SqlDbType.Bit);
            paramArray[18].Value = getOpenchic;


            // SortingBy is forwarded as an int without checks here, so any value, including zero
            // or a negative number, reaches the database unchanged.
            paramArray[19] = new SqlParameter("@SortingBy", SqlDbType.Int);
            paramArray[19].Value = SortingBy;

            // chkFreez occupies the last slot, 20, in this method.
            paramArray[20] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[20].Value = chkFreez;

            DataTable dt = new DataTable();
            // Runs the command named all_CheckIn with all 21 parameters.
            dt = dc.SelectData("all_CheckIn", paramArray);
            dc.close();
            return dt;
        }

        /// <summary>
        /// Fetches incoming-cheque rows with the 19-parameter filter set, without getOpenchic or
        /// SortingBy. It reads the same frmAllchicIn form state as all_CheckIn.
        /// </summary>
        public DataTable all_CheckIn1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFree, bool chkBalnced, bool chkDaman, bool chkReject, bool chkReturn, bool chkFreez)
        {
            // Opens its own DataAccessLayer; it is closed after the select.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 19 slots, 0 through 18, the same layout as all_CheckOut1.
            SqlParameter[] paramArray = new SqlParameter[19];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull; null is passed through as it stands.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;


            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range applies only when frmAllchicIn's chkDate is ticked; otherwise date1
            // is ignored.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Tied to the same checkbox as date1.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value = System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The Post and UnPost bits are taken from the form, not from the arguments.
            paramArray[9].Value = PL.AllDocument.frmAllchicIn.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllchicIn.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value = System.DBNull.Value;


            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // The @Check text is either "True" or DBNull.
            if (PL.AllDocument.frmAllchicIn.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;


            // The status flags are sent as bits, and false is sent as 0.
            paramArray[13] = new SqlParameter("@chkFree", SqlDbType.Bit);
            paramArray[13].Value = chkFree;

            paramArray[14] = new SqlParameter("@chkBalnced", SqlDbType.Bit);
            paramArray[14].Value = chkBalnced;

            paramArray[15] = new SqlParameter("@chkDaman", SqlDbType.Bit);
            paramArray[15].Value = chkDaman;

            paramArray[16] = new SqlParameter("@chkReject", SqlDbType.Bit);
            paramArray[16].Value = chkReject;

            paramArray[17] = new SqlParameter("@chkReturn", SqlDbType.Bit);
            paramArray[17].Value = chkReturn;

            paramArray[18] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            // chkFreez sits at index 18 here, as in all_CheckOut1.
            paramArray[18].Value = chkFreez;

            DataTable dt = new DataTable();
            // Calls the command named all_CheckIn1.
            dt = dc.SelectData("all_CheckIn1", paramArray);
            dc.close();
            return dt;
        }
        // برای اسناد واصله: برای دریافت جزئیات و اطلاعات هرسند واصله
        public DataTable all_rec_not_gen_gen(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount,int SortingBy,bool chkFreez)
        {
            // Reads filters for received notes from frmAllRecNot.get_all_rec and uses a new
            // DataAccessLayer that is closed before returning. This set has no status bits beyond
            // chkFreez.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 15 slots. Indices 0 through 12 match the cheque queries, 13 is SortingBy
            // and 14 is chkFreez.
            SqlParameter[] paramArray = new SqlParameter[15];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull; null is not converted.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;

            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range depends on frmAllRecNot's chkDate. If it is unticked, date1 and date2
            // both go as DBNull.
            if (PL.AllDocument.frmAllRecNot.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Uses the same checkbox as date1, so the two ends stay consistent.
            if (PL.AllDocument.frmAllRecNot.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            // Text filter with the empty-to-DBNull rule, as above.
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            // no1 and no2 can each be open, so the range can be bounded on one side only.
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            // Account filter sent as text.
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value = System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // Post and UnPost are read from frmAllRecNot's checkboxes, and both combinations are
            // passed through unchanged.
            paramArray[9].Value = PL.AllDocument.frmAllRecNot.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllRecNot.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            // Amount goes to the database as text.
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value =System.DBNull.Value;
            // "True" when chkRows is ticked, DBNull otherwise.
            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            if (PL.AllDocument.frmAllRecNot.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;
            // The sort code is forwarded as an int without checks.
            paramArray[13] = new SqlParameter("@SortingBy", SqlDbType.Int);
            paramArray[13].Value = SortingBy;
            // chkFreez sits at index 14 in this layout.
            paramArray[14] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[14].Value = chkFreez;


            DataTable dt = new DataTable();
             // Calls the command named all_rec_not_gen_gen.
             dt= dc.SelectData("all_rec_not_gen_gen", paramArray);
             dc.close();
             return dt;
        }

        // برای  اسناد پرداختي
        public DataTable all_Credit_not_gen_gen(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, int SortingBy, bool chkFreez)
        {
            // Reads filters for payment notes from frmAllCreditNot.get_all_rec, which it shares
            // with all_Credit_not_gen_gen1, so both methods see the same dates, post flags and row
            // check.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 15 slots: SortingBy at 13 and chkFreez at 14, matching
            // all_rec_not_gen_gen.
            SqlParameter[] paramArray = new SqlParameter[15];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;

            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Dates are sent only when frmAllCreditNot's chkDate is ticked.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Same checkbox gate as date1.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value =System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value =System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The post flags come from frmAllCreditNot.
            paramArray[9].Value = PL.AllDocument.frmAllCreditNot.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllCreditNot.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            // Amount is sent as unparsed text.
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value = System.DBNull.Value;
            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // The row-check text is "True" or DBNull.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;

            // The sort code is passed through without checks.
            paramArray[13] = new SqlParameter("@SortingBy", SqlDbType.Int);
            paramArray[13].Value = SortingBy;
            paramArray[14] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[14].Value = chkFreez;

            
            DataTable dt = new DataTable();
            // Calls the command named all_Credit_not_gen_gen.
            dt= dc.SelectData("all_Credit_not_gen_gen", paramArray);
            dc.close();
            return dt;
        }
        /// <summary>
        /// Same payment-note filters as all_Credit_not_gen_gen but with no SortingBy parameter. It
        /// calls all_Credit_not_gen_gen1 and shares frmAllCreditNot's form state with that method.
        /// </summary>
        public DataTable all_Credit_not_gen_gen1(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, bool chkFreez)
        {
            // Opens its own DataAccessLayer per call.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 14 slots. Dropping SortingBy moves chkFreez down to index 13.
            SqlParameter[] paramArray = new SqlParameter[14];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull; null is passed through.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;

            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date range is gated by frmAllCreditNot's chkDate.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Tied to the same checkbox as date1.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value =System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // Post and UnPost are read from the shared form.
            paramArray[9].Value = PL.AllDocument.frmAllCreditNot.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllCreditNot.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value = System.DBNull.Value;
            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // The row-check text is "True" or DBNull.
            if (PL.AllDocument.frmAllCreditNot.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;

            // The last slot is index 13 here, so the array size above must stay at 14.
            paramArray[13] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[13].Value =chkFreez;


            DataTable dt = new DataTable();
            // Calls the command named all_Credit_not_gen_gen1.
            dt = dc.SelectData("all_Credit_not_gen_gen1", paramArray);
            dc.close();
            return dt;
        }
        /// <summary>
        /// Reads filters for debit notes from frmAllDebitNot.get_all_rec, with the same 15-slot
        /// layout as all_rec_not_gen_gen, and calls all_Debit_not_gen_gen.
        /// </summary>
        public DataTable all_Debit_not_gen_gen(string BookNo, DateTime date1, DateTime date2, string deteles, string month, string no1, string no2, string Accid, string Doc, string Amount, int SortingBy, bool chkFreez)
        {
            // Opens its own DataAccessLayer per call; it is closed after the select.
            DataAccessLayer dc = new DataAccessLayer();

            // There are 15 slots: SortingBy at 13 and chkFreez at 14.
            SqlParameter[] paramArray = new SqlParameter[15];

            paramArray[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // An empty string becomes DBNull.
            if (BookNo != string.Empty)
                paramArray[0].Value = BookNo;
            else
                paramArray[0].Value = System.DBNull.Value;

            paramArray[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Dates are sent only when frmAllDebitNot's chkDate is ticked; otherwise both ends are
            // DBNull.
            if (PL.AllDocument.frmAllDebitNot.get_all_rec.chkDate.Checked == true)
                paramArray[1].Value = date1;
            else
                paramArray[1].Value = System.DBNull.Value;


            paramArray[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            // Uses the same checkbox as date1.
            if (PL.AllDocument.frmAllDebitNot.get_all_rec.chkDate.Checked == true)
                paramArray[2].Value = date2;
            else
                paramArray[2].Value = System.DBNull.Value;

            paramArray[3] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
            if (deteles != string.Empty)
                paramArray[3].Value = deteles;
            else
                paramArray[3].Value = System.DBNull.Value;

            paramArray[4] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                paramArray[4].Value = month;
            else
                paramArray[4].Value = System.DBNull.Value;

            paramArray[5] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                paramArray[5].Value = no1;
            else
                paramArray[5].Value = System.DBNull.Value;

            paramArray[6] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                paramArray[6].Value = no2;
            else
                paramArray[6].Value = System.DBNull.Value;

            paramArray[7] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                paramArray[7].Value = Accid;
            else
                paramArray[7].Value = System.DBNull.Value;

            paramArray[8] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                paramArray[8].Value = Doc;
            else
                paramArray[8].Value = System.DBNull.Value;

            paramArray[9] = new SqlParameter("@Post", SqlDbType.Bit);
            // The post flags mirror frmAllDebitNot's checkboxes at call time.
            paramArray[9].Value = PL.AllDocument.frmAllDebitNot.get_all_rec.ChkPost.Checked;

            paramArray[10] = new SqlParameter("@UnPost", SqlDbType.Bit);
            paramArray[10].Value = PL.AllDocument.frmAllDebitNot.get_all_rec.ChkUnPost.Checked;

            paramArray[11] = new SqlParameter("@Amount", SqlDbType.NVarChar, 50);
            // Amount travels as text.
            if (Amount != string.Empty)
                paramArray[11].Value = Amount;
            else
                paramArray[11].Value =System.DBNull.Value;
            paramArray[12] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
            // The row-check text is "True" or DBNull.
            if (PL.AllDocument.frmAllDebitNot.get_all_rec.chkRows.Checked == true)
                paramArray[12].Value = "True";
            else
                paramArray[12].Value = System.DBNull.Value;
            // The sort code is forwarded unchanged.
            paramArray[13] = new SqlParameter("@SortingBy", SqlDbType.Int);
            paramArray[13].Value = SortingBy;

            // chkFreez fills the final slot, 14.
            paramArray[14] = new SqlParameter("@chkFreez", SqlDbType.Bit);
            paramArray[14].Value = chkFreez;

            DataTable dt = new DataTable();
            // Calls the command named all_Debit_not_gen_gen; close follows once the table is
            // returned.
            dt = dc.SelectData("all_Debit_not_gen_gen", paramArray);
            dc.close();
            return dt;
        }
    }
}
