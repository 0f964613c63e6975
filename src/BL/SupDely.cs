/*
 * Wraps a set of stored procedures for supplier deliveries and supplier vouchers. Each method
 * builds its own SqlParameter array, creates a fresh DataAccessLayer, opens it, calls SelectData
 * (returning a DataTable) or ExecuteCommand with the procedure name, then closes it. No state is
 * held between calls, so callers can use the methods in any order the procedures themselves allow.
 * Several inputs turn an empty string into DBNull so the procedure receives "no value" rather than
 * "". The delivery search also reads checkbox states from the static get_dely form reference, so
 * that form must exist when it runs.
 */
using System;
using System.Data;

namespace ALTENIX.BL
{
    class SupDely
    {
        public DataTable get_sup_dely_to_invoice(String AccID,DateTime date,DateTime date1,DateTime date2,String delyNo, String delySno,String Book,String month)
        {
            // The local variable shares its name with the DAL namespace; after this declaration,
            // DAL.open and the other calls in this method resolve to the instance, not the
            // namespace.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            // The array length must match the slots filled below. A shorter array throws
            // IndexOutOfRangeException, and a longer one would hand SelectData an unfilled null
            // entry.
            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[9];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            // Only an exact empty string maps to DBNull; any other text, including spaces, is sent
            // as given.
            if (AccID != String.Empty)
                sqlPar[0].Value = AccID;
            else
                sqlPar[0].Value = DBNull.Value;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.Date);
            // Reads the static get_dely form reference; if it is null this throws before any
            // connection is opened. The date argument is ignored unless chkDate is checked.
            if(PL.Stock.frmSupDelyInvoiced.get_dely.chkDate.Checked)
                sqlPar[1].Value = date;
            else
                sqlPar[1].Value = DBNull.Value;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            // chkSp controls both @date1 and @date2 (here and in the next block), so the two range
            // ends are always sent together or both as DBNull.
            if (PL.Stock.frmSupDelyInvoiced.get_dely.chkSp.Checked)
                sqlPar[2].Value = date1;
            else
                sqlPar[2].Value = DBNull.Value;

            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (PL.Stock.frmSupDelyInvoiced.get_dely.chkSp.Checked)
                sqlPar[3].Value = date2;
            else
                sqlPar[3].Value = DBNull.Value;


            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@delyNo", System.Data.SqlDbType.NVarChar, 50);
            if (delyNo != String.Empty)
                sqlPar[4].Value = delyNo;
            else
                sqlPar[4].Value = DBNull.Value;

            sqlPar[5] = new System.Data.SqlClient.SqlParameter("@delySno", System.Data.SqlDbType.NVarChar, 50);
            if (delySno != String.Empty)
                sqlPar[5].Value = delySno;
            else
                sqlPar[5].Value = DBNull.Value;

            sqlPar[6] = new System.Data.SqlClient.SqlParameter("@Book", System.Data.SqlDbType.NVarChar, 50);
            if (Book != String.Empty)
                sqlPar[6].Value = Book;
            else
                sqlPar[6].Value = DBNull.Value;

            // The month is sent as text, not as a number or date, and an empty string becomes
            // DBNull like the other text filters.
            sqlPar[7] = new System.Data.SqlClient.SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != String.Empty)
                sqlPar[7].Value = month;
            else
                sqlPar[7].Value = DBNull.Value;

            sqlPar[8] = new System.Data.SqlClient.SqlParameter("@Inv", System.Data.SqlDbType.Bit);
            // Unlike the other filters, @Inv is never DBNull: a checked chkShowInv sends 1 and an
            // unchecked one sends 0.
            if (PL.Stock.frmSupDelyInvoiced.get_dely.chkShowInv.Checked)
                sqlPar[8].Value = 1;
            else
                sqlPar[8].Value = 0;
            
            // The connection is opened only after every parameter is built, so a failure while
            // reading the form happens before open is called.
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_sup_dely_to_invoice", sqlPar);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Runs a parameterless selection, passing null instead of a parameter array, and returns
        /// its rows.
        /// </summary>
        public DataTable get_Sup_dely_ID()
        {

            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_Sup_dely_ID", null);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Same pattern as get_Sup_dely_ID: no parameters, and the procedure's rows are returned
        /// unchanged.
        /// </summary>
        public DataTable get_sup_to_invoice()
        {

            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_sup_to_invoice", null);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Records a delivery document against a voucher. Doc, Post and Date are sent as given;
        /// only AccID gets the empty-to-DBNull mapping.
        /// </summary>
        public void add_sup_dely_to_invoice(string SupVocherNo, string  Doc,string Post,DateTime Date, string AccID)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[5];

            // SupVocherNo arrives as a string but is typed Int. It must hold integer text such as
            // "15"; the conversion happens when the command executes, not here.
            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = Doc;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Post", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[2].Value = Post;

            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.Date);
            sqlPar[3].Value = Date;

            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            if (AccID != String.Empty)
                sqlPar[4].Value = AccID;
            else
                sqlPar[4].Value = DBNull.Value;

            DAL.ExecuteCommand("add_sup_dely_to_invoice", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Sends the voucher number as Int and the tax amount as plain NVarChar text, so the
        /// procedure receives the amount string exactly as the caller formatted it.
        /// </summary>
        public void update_tax_in_sup_voucher(string SupVocherNo, string lblTaxAmount)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[2];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@lblTaxAmount", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = lblTaxAmount;

            DAL.ExecuteCommand("update_tax_in_sup_voucher", sqlPar);
            DAL.close();
            
        }

        /// <summary>
        /// Links a delivery document to a voucher number. No empty-to-DBNull mapping is applied, so
        /// an empty Doc is sent as "".
        /// </summary>
        public void update_dely_in_invoiced(string SupVocherNo, string Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[2];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = Doc;

            DAL.ExecuteCommand("update_dely_in_invoiced", sqlPar);
            DAL.close();

        }


        /// <summary>
        /// Passes the document and two separate bit flags. selInv and Unsel are sent independently,
        /// and nothing here stops both from being true.
        /// </summary>
        public void update_sup_dely_select(string Doc, bool selInv, bool Unsel)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[3];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@selInv", System.Data.SqlDbType.Bit);
            sqlPar[0].Value = selInv;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = Doc;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Unsel", System.Data.SqlDbType.Bit);
            sqlPar[2].Value = Unsel;

            DAL.ExecuteCommand("update_sup_dely_select", sqlPar);
            DAL.close();

        }

        /// <summary>
        /// Runs a parameterless selection and returns its rows; callers read the number from the
        /// table.
        /// </summary>
        public DataTable get_last_sup_vocher_no()
        {

            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_sup_vocher_no", null);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Looks up rows for one voucher number, sent as Int, so the string must be integer text.
        /// </summary>
        public DataTable get_last_sup_Vocher_deteles(string SupVocherNo)
        {

            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_sup_Vocher_deteles", sqlPar);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Returns the procedure's rows for a given Sno; callers decide from the returned table
        /// whether the number is present. An empty Sno is sent as "", not DBNull.
        /// </summary>
        public DataTable chk_sNo_inSupVoucher(String Sno)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = Sno;

            DataTable dt = new DataTable();
            dt = DAL.SelectData("chk_sNo_inSupVoucher", sqlPar);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Passes only the document number to the cancelling procedure and returns nothing, so the
        /// caller cannot see how many rows changed.
        /// </summary>
        public void Cancel_delyIn_invoiced(String Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = Doc;

            DAL.ExecuteCommand("Cancel_delyIn_invoiced", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Posts one voucher entry. OP (Int) and Credit (Money) are strings converted at execution,
        /// so Credit must be numeric text such as "150.75".
        /// </summary>
        public void Post_sup_Vocher(string SupVocherNo, string Doc, DateTime Date, String OP, String Deteles, String Credit, String Sno, string AccID)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[8];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar,50);
            sqlPar[1].Value = Doc;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.Date);
            sqlPar[2].Value = Date;

            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Int);
            sqlPar[3].Value = OP;

            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[4].Value = Deteles;

            sqlPar[5] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);
            sqlPar[5].Value = Credit;

            
            // Sno and AccID use fixed-length NChar(50), unlike the NVarChar used elsewhere. Here
            // AccID is sent as given, so "" reaches the procedure as an empty value rather than
            // DBNull.
            sqlPar[6] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NChar,50);
            sqlPar[6].Value = Sno;
            
            sqlPar[7] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NChar, 50);
            sqlPar[7].Value = AccID;
            

            DAL.ExecuteCommand("Post_sup_Vocher", sqlPar);
            DAL.close();
        }


        /// <summary>
        /// Adds a debit and credit line to a voucher. It takes ten values, with Debit and Credit as
        /// Money strings converted when the command runs.
        /// </summary>
        public void add_Debit_acc_to_sup_voucher(String SupVocherNo, String Doc, DateTime Date, String OP, String Deteles, String AccID, String OtherAccID, String Debit,String Credit, String Sno)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[10];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar,50);
            sqlPar[1].Value = Doc;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.Date);
            sqlPar[2].Value = Date;

            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Int);
            sqlPar[3].Value = OP;

            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[4].Value = Deteles;

            sqlPar[5] = new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money);
            sqlPar[5].Value = Debit;

            sqlPar[6] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            // AccID and OtherAccID, the latter further down, both turn "" into DBNull, so a line
            // can be posted with either account left empty.
            if (AccID != String.Empty)
                sqlPar[6].Value = AccID;
            else
                sqlPar[6].Value = DBNull.Value;

            sqlPar[7] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);
            sqlPar[7].Value = Credit;

            sqlPar[8] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != String.Empty)
                sqlPar[8].Value = OtherAccID;
            else
                sqlPar[8].Value = DBNull.Value;

            // Sno uses fixed-length NChar(50), the same as in Post_sup_Vocher.
            sqlPar[9] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NChar, 50);
            sqlPar[9].Value = Sno;

            DAL.ExecuteCommand("add_Debit_acc_to_sup_voucher", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Posts the tax entry. AccID and OtherAccID are sent as given without the DBNull mapping,
        /// and OP, Debit and Credit must be numeric text.
        /// </summary>
        public void Post_Tax_sup_Vocher(String AccID, String Doc, DateTime Date, String OP, String Deteles, String Debit, String Credit, String OtherAccID)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[8];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = AccID;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = Doc;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.Date);
            sqlPar[2].Value = Date;

            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Int);
            sqlPar[3].Value = OP;

            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[4].Value = Deteles;

            sqlPar[5] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);
            sqlPar[5].Value = Credit;

            sqlPar[6] = new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money);
            sqlPar[6].Value = Debit;

            sqlPar[7] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[7].Value = OtherAccID;

            DAL.ExecuteCommand("Post_Tax_sup_Vocher", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Updates a voucher's header values. Descount is a Money string, and SupVocherNo must be
        /// integer text.
        /// </summary>
        public void Update_SupVocher(string SupVocherNo,DateTime Date, string Descount, String Remarks, String VoucherInfo,String Sno)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[6];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.Int);
            sqlPar[0].Value = SupVocherNo;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@Descount", System.Data.SqlDbType.Money);
            sqlPar[1].Value = Descount;

            sqlPar[2] = new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.Date);
            sqlPar[2].Value = Date;

            // Remarks is NChar(200), while VoucherInfo and Sno below are NChar(50), so each is
            // sized separately.
            sqlPar[3] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            sqlPar[3].Value = Remarks;


            sqlPar[4] = new System.Data.SqlClient.SqlParameter("@VoucherInfo", System.Data.SqlDbType.NChar, 50);
            sqlPar[4].Value = VoucherInfo;

            
            sqlPar[5] = new System.Data.SqlClient.SqlParameter("@Sno", System.Data.SqlDbType.NChar, 50);
            sqlPar[5].Value = Sno;

            DAL.ExecuteCommand("Update_SupVocher", sqlPar);
            DAL.close();
        }


        /// <summary>
        /// Sends only the document number to the delete procedure.
        /// </summary>
        public void delete_ent_for_update(String Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = Doc;
            DAL.ExecuteCommand("delete_ent_for_update", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Unlike most methods here, SupVocherNo is sent as NVarChar(50) rather than Int, so no
        /// numeric conversion happens on the client side.
        /// </summary>
        public void cance_sup_vocher_Post(String SupVocherNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = SupVocherNo;
            DAL.ExecuteCommand("cance_sup_vocher_Post", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Passes the document number and a post value, both as text, to the posting procedure.
        /// </summary>
        public void post_ent_deteles(String Doc, String post)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[2];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = Doc;

            sqlPar[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[1].Value = post;

            DAL.ExecuteCommand("post_ent_deteles", sqlPar);
            DAL.close();
        }

        /// <summary>
        /// Deletes by voucher number, which is sent as NVarChar(50) as in cance_sup_vocher_Post,
        /// not as Int.
        /// </summary>
        public void delete_sup_vocher(String SupVocherNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();

            System.Data.SqlClient.SqlParameter[] sqlPar = new System.Data.SqlClient.SqlParameter[1];

            sqlPar[0] = new System.Data.SqlClient.SqlParameter("@SupVocherNo", System.Data.SqlDbType.NVarChar, 50);
            sqlPar[0].Value = SupVocherNo;
            DAL.ExecuteCommand("delete_sup_vocher", sqlPar);
            DAL.close();
        }
    }
}
