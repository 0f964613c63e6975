/*
 * Wraps named database commands for voucher generation records, each public method creating its
 * own DataAccessLayer, opening it, running one command whose name matches the method's name, and
 * closing it again, so no connection or state is shared between calls. Read methods return the
 * DataTable produced by SelectData, while the add, update and delete methods pass parameters to
 * ExecuteCommand and return nothing. Add and update send the same fourteen parameters and differ
 * only in the command they run. Only the full listing read switches the mouse cursor to a wait
 * cursor while it runs.
 */
using System.Data;
using System.Windows.Forms;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Business logic for voucher generation records.
    /// </summary>
    internal class VoucherGenRecCLS
    {
        /// <summary>
        /// Returns the last inserted VoucherGenRec ID.
        /// </summary>
        public System.Data.DataTable getLastVoucherGenRecID()
        {
            // A fresh DataAccessLayer serves this one call and is closed before returning; no
            // parameters are sent, so null is passed in place of a parameter array.
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            // No row or column is picked here; the whole table is returned and the caller must
            // read the ID out of it.
            dt = L.SelectData("getLastVoucherGenRecID", null);
            L.close();
            return dt;
        }

        /// <summary>
        /// Adds a new VoucherGenRec record.
        /// </summary>
        public void AddVoucherGenRec(string ID, string FormName, string DebitName, string CreditName,
            string DebitAccID, string CreditAccID, bool AplyTax, bool DebitCreditTax, bool AplyCost,
            bool DebitCredtCost, bool AmountIncTax, bool Prj, bool PrjDebit, bool PrjCredit)
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            // The array length of 14 must match the slots filled below, since any slot left
            // unfilled would stay null inside the array handed to ExecuteCommand.
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[14];
            p[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            // ID arrives as a string but the parameter is typed Int, so SqlClient converts it when
            // the command runs; "12" becomes 12, while a non-numeric string makes the call throw
            // at that point.
            p[0].Value = ID;
            // NVarChar sizes cap what is sent: the form and account names allow 100 characters and
            // the two account IDs below allow 50.
            p[1] = new System.Data.SqlClient.SqlParameter("@FormName", System.Data.SqlDbType.NVarChar, 100);
            p[1].Value = FormName;
            p[2] = new System.Data.SqlClient.SqlParameter("@DebitName", System.Data.SqlDbType.NVarChar, 100);
            p[2].Value = DebitName;
            p[3] = new System.Data.SqlClient.SqlParameter("@CreditName", System.Data.SqlDbType.NVarChar, 100);
            p[3].Value = CreditName;
            p[4] = new System.Data.SqlClient.SqlParameter("@DebitAccID", System.Data.SqlDbType.NVarChar, 50);
            p[4].Value = DebitAccID;
            p[5] = new System.Data.SqlClient.SqlParameter("@CreditAccID", System.Data.SqlDbType.NVarChar, 50);
            p[5].Value = CreditAccID;
            // The eight flags from here through @PrjCredit are Bit parameters, so true is sent as
            // 1 and false as 0.
            p[6] = new System.Data.SqlClient.SqlParameter("@AplyTax", System.Data.SqlDbType.Bit);
            p[6].Value = AplyTax;
            p[7] = new System.Data.SqlClient.SqlParameter("@DebitCreditTax", System.Data.SqlDbType.Bit);
            p[7].Value = DebitCreditTax;
            p[8] = new System.Data.SqlClient.SqlParameter("@AplyCost", System.Data.SqlDbType.Bit);
            p[8].Value = AplyCost;
            p[9] = new System.Data.SqlClient.SqlParameter("@DebitCredtCost", System.Data.SqlDbType.Bit);
            p[9].Value = DebitCredtCost;
            p[10] = new System.Data.SqlClient.SqlParameter("@AmountIncTax", System.Data.SqlDbType.Bit);
            p[10].Value = AmountIncTax;
            p[11] = new System.Data.SqlClient.SqlParameter("@Prj", System.Data.SqlDbType.Bit);
            p[11].Value = Prj;
            p[12] = new System.Data.SqlClient.SqlParameter("@PrjDebit", System.Data.SqlDbType.Bit);
            p[12].Value = PrjDebit;
            p[13] = new System.Data.SqlClient.SqlParameter("@PrjCredit", System.Data.SqlDbType.Bit);
            p[13].Value = PrjCredit;
            // No row count or new key comes back; getLastVoucherGenRecID is the separate call that
            // reads the last ID afterwards.
            L.ExecuteCommand("AddVoucherGenRec", p);
            L.close();
        }

        /// <summary>
        /// Updates an existing VoucherGenRec record.
        /// </summary>
        public void UpdateVoucherGenRec(string ID, string FormName, string DebitName, string CreditName,
            string DebitAccID, string CreditAccID, bool AplyTax, bool DebitCreditTax, bool AplyCost,
            bool DebitCredtCost, bool AmountIncTax, bool Prj, bool PrjDebit, bool PrjCredit)
        {
            // Builds the same fourteen parameters as AddVoucherGenRec, with the same names, types,
            // sizes and order; only the command name differs, so a field added to or removed from
            // one method has to be changed in the other too.
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[14];
            p[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            // @ID selects the record to update and is converted from string to int exactly as in
            // AddVoucherGenRec.
            p[0].Value = ID;
            p[1] = new System.Data.SqlClient.SqlParameter("@FormName", System.Data.SqlDbType.NVarChar, 100);
            p[1].Value = FormName;
            p[2] = new System.Data.SqlClient.SqlParameter("@DebitName", System.Data.SqlDbType.NVarChar, 100);
            p[2].Value = DebitName;
            p[3] = new System.Data.SqlClient.SqlParameter("@CreditName", System.Data.SqlDbType.NVarChar, 100);
            p[3].Value = CreditName;
            p[4] = new System.Data.SqlClient.SqlParameter("@DebitAccID", System.Data.SqlDbType.NVarChar, 50);
            p[4].Value = DebitAccID;
            p[5] = new System.Data.SqlClient.SqlParameter("@CreditAccID", System.Data.SqlDbType.NVarChar, 50);
            p[5].Value = CreditAccID;
            p[6] = new System.Data.SqlClient.SqlParameter("@AplyTax", System.Data.SqlDbType.Bit);
            p[6].Value = AplyTax;
            p[7] = new System.Data.SqlClient.SqlParameter("@DebitCreditTax", System.Data.SqlDbType.Bit);
            p[7].Value = DebitCreditTax;
            p[8] = new System.Data.SqlClient.SqlParameter("@AplyCost", System.Data.SqlDbType.Bit);
            p[8].Value = AplyCost;
            p[9] = new System.Data.SqlClient.SqlParameter("@DebitCredtCost", System.Data.SqlDbType.Bit);
            p[9].Value = DebitCredtCost;
            p[10] = new System.Data.SqlClient.SqlParameter("@AmountIncTax", System.Data.SqlDbType.Bit);
            p[10].Value = AmountIncTax;
            p[11] = new System.Data.SqlClient.SqlParameter("@Prj", System.Data.SqlDbType.Bit);
            p[11].Value = Prj;
            p[12] = new System.Data.SqlClient.SqlParameter("@PrjDebit", System.Data.SqlDbType.Bit);
            p[12].Value = PrjDebit;
            p[13] = new System.Data.SqlClient.SqlParameter("@PrjCredit", System.Data.SqlDbType.Bit);
            p[13].Value = PrjCredit;
            // As with the add, nothing is returned, so an ID that matches no record is not
            // reported back to the caller.
            L.ExecuteCommand("UpdateVoucherGenRec", p);
            L.close();
        }

        /// <summary>
        /// Returns all VoucherGenRec records.
        /// </summary>
        public System.Data.DataTable getVoucherGenRec()
        {
            // The wait cursor covers the open, select and close sequence; no other method in this
            // class changes the cursor.
            Cursor.Current = Cursors.WaitCursor;
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = L.SelectData("getVoucherGenRec", null);
            L.close();
            // The cursor is set to Arrow, not back to whatever it was before the call began.
            Cursor.Current = Cursors.Arrow;
            return dt;
        }

        /// <summary>
        /// Returns VoucherGenRec records for a specific form.
        /// </summary>
        public System.Data.DataTable VoucherGenRecAdd(string FormName)
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            // The parameter array is built before open here, unlike the writes; the order makes no
            // difference because nothing is sent until SelectData runs.
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[1];
            p[0] = new System.Data.SqlClient.SqlParameter("@FormName", System.Data.SqlDbType.NVarChar, 100);
            p[0].Value = FormName;
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Rows for the given FormName are returned as one table, which may be empty when
            // nothing matches.
            dt = L.SelectData("VoucherGenRecAdd", p);
            L.close();
            return dt;
        }

        /// <summary>
        /// Returns VoucherGenRec records for a specific form and ID.
        /// </summary>
        public System.Data.DataTable VoucherGenRecAdd1(string FormName, string ID)
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            // Two filters are sent, FormName and ID, and the ID string is converted to int when
            // the command runs.
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[2];
            p[0] = new System.Data.SqlClient.SqlParameter("@FormName", System.Data.SqlDbType.NVarChar, 100);
            p[0].Value = FormName;
            p[1] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            p[1].Value = ID;
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Narrows VoucherGenRecAdd's lookup by the extra ID, through a separate command name.
            dt = L.SelectData("VoucherGenRecAdd1", p);
            L.close();
            return dt;
        }

        /// <summary>
        /// Deletes a VoucherGenRec record by ID.
        /// </summary>
        public void DeleteVoucherGenRec(string ID)
        {
            // Only the ID is sent, so which rows are removed depends entirely on the
            // DeleteVoucherGenRec command; no result is returned to show whether anything was
            // deleted.
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[1];
            p[0] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            p[0].Value = ID;
            L.ExecuteCommand("DeleteVoucherGenRec", p);
            L.close();
        }

        /// <summary>
        /// Returns the list of VoucherGenRec records.
        /// </summary>
        public System.Data.DataTable getVoucherGenRecList()
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Same shape as getVoucherGenRec but runs a different command and leaves the cursor
            // unchanged.
            dt = L.SelectData("getVoucherGenRecList", null);
            L.close();
            return dt;
        }

        /// <summary>
        /// Searches VoucherGenRec records by name.
        /// </summary>
        public System.Data.DataTable search_VoucherGenRec_name(string Name)
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[1];
            // Name is passed through as given, so any partial or wildcard matching is decided by
            // the search_VoucherGenRec_name command, not by this method.
            p[0] = new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 100);
            p[0].Value = Name;
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = L.SelectData("search_VoucherGenRec_name", p);
            L.close();
            return dt;
        }

        /// <summary>
        /// Returns VoucherGenRec records to apply for a specific form.
        /// </summary>
        public System.Data.DataTable getVoucherGenRecToAply(string FormName)
        {
            ALTENIX.DAL.DataAccessLayer L = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] p = new System.Data.SqlClient.SqlParameter[1];
            // Same single FormName parameter as VoucherGenRecAdd, sent to the
            // getVoucherGenRecToAply command instead.
            p[0] = new System.Data.SqlClient.SqlParameter("@FormName", System.Data.SqlDbType.NVarChar, 100);
            p[0].Value = FormName;
            L.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            // The returned table holds whatever rows that command yields for the form; this method
            // neither filters nor reshapes them.
            dt = L.SelectData("getVoucherGenRecToAply", p);
            L.close();
            return dt;
        }
    }
}
