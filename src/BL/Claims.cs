/*
 * Wraps the stored procedures behind sales claims: searching sales invoices for claims, handing
 * out and editing claim numbers, saving claim detail lines and entries, reading and saving
 * per-book claim options, and keeping claim books. Every method creates its own DataAccessLayer,
 * fills a SqlParameter array, runs the stored procedure whose name matches the method name, and
 * closes the connection before returning. Query methods return the DataTable from SelectData, and
 * command methods return nothing. No state is held between calls. The two search methods also read
 * a date checkbox on a static form instance to decide whether their date arguments are sent at
 * all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
namespace ALTENIX.BL
{
    /// <summary>
    /// Declared with no access modifier, so it is internal and only visible inside this assembly.
    /// </summary>
    class Claims
    {
        public DataTable get_sales_Claims(string BookNo, DateTime date1, DateTime date2, string month, string no1, string no2, string Accid, string PrdID)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            SqlParameter[] P = new SqlParameter[8];

            P[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            // Only an exact empty string becomes DBNull, so a null argument is passed on as null
            // rather than as DBNull.
            if (BookNo != string.Empty)
                P[0].Value = BookNo;
            else
                P[0].Value = DBNull.Value;

            P[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // The date arguments are ignored unless the sales-claims search form's checkbox is
            // ticked, so the static get_all_sales must already refer to a form instance when this
            // runs.
            if (PL.ClaimsFolder.FrmGetSalesInvClaims.get_all_sales.chkDate.Checked)
                P[1].Value = date1;
            else
                P[1].Value = DBNull.Value;

            P[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (PL.ClaimsFolder.FrmGetSalesInvClaims.get_all_sales.chkDate.Checked)
                P[2].Value = date2;
            else
                P[2].Value = DBNull.Value;

            P[3] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                P[3].Value = month;
            else
                P[3].Value = DBNull.Value;

            P[4] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
            if (no1 != string.Empty)
                P[4].Value = no1;
            else
                P[4].Value = DBNull.Value;

            P[5] = new SqlParameter("@no2", SqlDbType.NVarChar, 50);
            if (no2 != string.Empty)
                P[5].Value = no2;
            else
                P[5].Value = DBNull.Value;

            P[6] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                P[6].Value = Accid;
            else
                P[6].Value = DBNull.Value;

            // The procedure parameter is named @Prd even though the argument is PrdID, so the name
            // here must stay as it is.
            P[7] = new SqlParameter("@Prd", SqlDbType.NVarChar, 50);
            if (PrdID != string.Empty)
                P[7].Value = PrdID;
            else
                P[7].Value = DBNull.Value;

            DataTable dt = new DataTable();
            dt = DAO.SelectData("get_sales_Claims", P);

            DAO.close();
            return dt;
        }
        /// <summary>
        /// Takes no parameters, so null is handed to SelectData in place of a parameter array.
        /// </summary>
        public DataTable get_last_Claim_ID()
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("get_last_Claim_ID", null);
            DAO.close();
            return dt;
        }
        /// <summary>
        /// ClaimID arrives as text but is typed Int, so it must hold integer text; the conversion
        /// happens when the command runs, not when Value is set.
        /// </summary>
        public void add_Claim_no(string ClaimID)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[1];


            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;


            DAO.ExecuteCommand("add_Claim_no", P);

            DAO.close();

        }
        /// <summary>
        /// Every value is sent as given, with no empty-to-DBNull mapping, so callers must supply
        /// each field.
        /// </summary>
        public void Update_ClaimNo(string ClaimID, DateTime DateEntry, string AccID, string Remarks, DateTime DateExe, string Sno, string Doc, string BookNo)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[8];

            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;

            // SqlDbType.Date keeps only the calendar day, so any time part of DateEntry and
            // DateExe is dropped.
            P[1] = new SqlParameter("@DateEntry", SqlDbType.Date);
            P[1].Value = DateEntry;

            P[2] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            P[2].Value = AccID;

            // Remarks is sized at 200 characters, and a longer string is cut to that size when
            // sent.
            P[3] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            P[3].Value = Remarks;

            P[4] = new SqlParameter("@DateExe", SqlDbType.Date);
            P[4].Value = DateExe;

            P[5] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            P[5].Value = Sno;

            P[6] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            P[6].Value = Doc;

            // BookNo is text typed as Int here, while the sales search sends it as NVarChar, so it
            // must be numeric for this call.
            P[7] = new SqlParameter("@BookNo", SqlDbType.Int);
            P[7].Value = BookNo;

            DAO.ExecuteCommand("Update_ClaimNo", P);

            DAO.close();

        }
        /// <summary>
        /// Sends only the claim number, and the procedure decides what is deleted or reset for it.
        /// </summary>
        public void DeleteClaimUpdate(string ClaimID)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[1];

            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;


            DAO.ExecuteCommand("DeleteClaimUpdate", P);

            DAO.close();



        }
        /// <summary>
        /// ClaimID is typed NVarChar here, while the other claim calls type it as Int.
        /// </summary>
        public DataTable get_last_Claim_deteles(string ClaimID)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            SqlParameter[] P = new SqlParameter[1];
            P[0] = new SqlParameter("@ClaimID", SqlDbType.NVarChar, 50);
            P[0].Value = ClaimID;


            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("get_last_Claim_deteles", P);
            DAO.close();
            return dt;
        }
        /// <summary>
        /// BookNo is sent as an integer, so each claim book is asked for its own last claim number.
        /// </summary>
        public DataTable get_last_Claim_no(string BookNo)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            SqlParameter[] P = new SqlParameter[1];
            P[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            P[0].Value = BookNo;
            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("get_last_Claim_no", P);
            DAO.close();
            return dt;
        }
        /// <summary>
        /// Runs the DeleteClaimNo procedure with ClaimID typed as Int.
        /// </summary>
        public void DeleteClaimNo(string ClaimID)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[1];

            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;


            DAO.ExecuteCommand("DeleteClaimNo", P);

            DAO.close();

        }
        /// <summary>
        /// Amount is always sent, while PercentAmount, FixedAmount and GenAmount become DBNull when
        /// empty, so a line can carry any mix of these three amounts.
        /// </summary>
        public void Add_claimDetales(string ClaimID, string AccID, string Amount, string CavergeType, string PercentAmount, string FixedAmount, string GenAmount, string Doc, string SalesID)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[9];
            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;

            P[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            P[1].Value = AccID;

            // Money parameters get string values, so the text must convert to a money value when
            // the command runs.
            P[2] = new SqlParameter("@Amount", SqlDbType.Money);
            P[2].Value = Amount;

            P[3] = new SqlParameter("@CavergeType", SqlDbType.NVarChar, 50);
            P[3].Value = CavergeType;

            P[4] = new SqlParameter("@PercentAmount", SqlDbType.Money);
            if (PercentAmount != string.Empty)
                P[4].Value = PercentAmount;
            else
                P[4].Value = DBNull.Value;

            P[5] = new SqlParameter("@FixedAmount", SqlDbType.Money);
            if (FixedAmount != string.Empty)
                P[5].Value = FixedAmount;
            else
                P[5].Value = DBNull.Value;

            P[6] = new SqlParameter("@GenAmount", SqlDbType.Money);
            if (GenAmount != string.Empty)
                P[6].Value = GenAmount;
            else
                P[6].Value = DBNull.Value;

            P[7] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            P[7].Value = Doc;

            // SalesID is typed Int, so it must be integer text.
            P[8] = new SqlParameter("@SalesID", SqlDbType.Int);
            P[8].Value = SalesID;



            DAO.ExecuteCommand("Add_claimDetales", P);

            DAO.close();



        }
        /// <summary>
        /// Returns the option row or rows for one book, the same settings UpdateClaimOption writes.
        /// </summary>
        public DataTable GetClaimOption(string BookNo)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            SqlParameter[] P = new SqlParameter[1];

            P[0] = new SqlParameter("@BookNo", SqlDbType.Int);
            P[0].Value = BookNo;


            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("GetClaimOption", P);
            DAO.close();
            return dt;
        }
        /// <summary>
        /// Caverge and ChkGen are sent as Bit, and the other option values as text, with BookNo
        /// picking which book's options are stored.
        /// </summary>
        public void UpdateClaimOption(bool Caverge, string CavergeValue, string DayValue, string Detles, string BankID, bool ChkGen, string BookNo)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[7];
            P[0] = new SqlParameter("@Caverge", SqlDbType.Bit);
            P[0].Value = Caverge;

            P[1] = new SqlParameter("@CavergeValue", SqlDbType.NVarChar, 50);
            P[1].Value = CavergeValue;

            P[2] = new SqlParameter("@DayValue", SqlDbType.NVarChar, 50);
            P[2].Value = DayValue;


            P[3] = new SqlParameter("@Detles", SqlDbType.NVarChar, 200);
            P[3].Value = Detles;

            P[4] = new SqlParameter("@BankID", SqlDbType.NVarChar, 50);
            P[4].Value = BankID;

            P[5] = new SqlParameter("@ChkGen", SqlDbType.Bit);
            P[5].Value = ChkGen;

            P[6] = new SqlParameter("@BookNo", SqlDbType.Int);
            P[6].Value = BookNo;



            DAO.ExecuteCommand("UpdateClaimOption", P);

            DAO.close();


        }
        /// <summary>
        /// Takes only the document number, and the procedure decides which entries for that
        /// document are removed.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            DAO.open();
            SqlParameter[] P = new SqlParameter[1];
            P[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            P[0].Value = Doc;

            DAO.ExecuteCommand("delete_ent_for_update", P);
            DAO.close();
        }
        /// <summary>
        /// Takes eleven values, each sent as given with no DBNull mapping.
        /// </summary>
        public void InsertClmEntry(string ClaimID, string Doc, string OP, string Detles, DateTime CLMDate, DateTime chkDate, string AccID, bool GenChk, string chicDoc, string Sno, string AccBook)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            SqlParameter[] P = new SqlParameter[11];

            P[0] = new SqlParameter("@ClaimID", SqlDbType.Int);
            P[0].Value = ClaimID;

            P[1] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            P[1].Value = Doc;

            // OP is text typed as Int, so it must be numeric.
            P[2] = new SqlParameter("@OP", SqlDbType.Int);
            P[2].Value = OP;

            P[3] = new SqlParameter("@Detles", SqlDbType.NVarChar, 100);
            P[3].Value = Detles;

            // CLMDate and chkDate are typed Date, so only the day part reaches the procedure.
            P[4] = new SqlParameter("@CLMDate", SqlDbType.Date);
            P[4].Value = CLMDate;

            P[5] = new SqlParameter("@chkDate", SqlDbType.Date);
            P[5].Value = chkDate;

            P[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            P[6].Value = AccID;

            P[7] = new SqlParameter("@GenChk", SqlDbType.Bit);
            P[7].Value = GenChk;

            P[8] = new SqlParameter("@chicDoc", SqlDbType.NVarChar, 50);
            P[8].Value = chicDoc;

            P[9] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            P[9].Value = Sno;

            P[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            P[10].Value = AccBook;



            DAO.ExecuteCommand("InsertClmEntry", P);

            DAO.close();



        }
        /// <summary>
        /// Sends Sno and ClaimID as text and returns whatever rows the procedure finds for that
        /// pair.
        /// </summary>
        public DataTable chkClmSno(string Sno, string ClaimID)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            SqlParameter[] P = new SqlParameter[2];

            P[0] = new SqlParameter("@Sno", SqlDbType.NVarChar, 50);
            P[0].Value = Sno;

            P[1] = new SqlParameter("@ClaimID", SqlDbType.NVarChar, 50);
            P[1].Value = ClaimID;

            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("chkClmSno", P);

            DAO.close();

            return dt;
        }
        /// <summary>
        /// Takes no parameters and returns the claim books table from the procedure.
        /// </summary>
        public DataTable get_Clim_book()
        {
            DataAccessLayer DAO = new DataAccessLayer();

            DAO.open();
            DataTable dt = new DataTable();
            dt = DAO.SelectData("get_Clim_book", null);
            DAO.close();
            return dt;
        }
        public void create_Claims_book(int DelyBookNo, string DelyBookName)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            DAO.open();
            SqlParameter[] P = new SqlParameter[2];
            P[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            P[0].Value = DelyBookNo;

            P[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar, 50);
            P[1].Value = DelyBookName;

            DAO.ExecuteCommand("create_Claims_book", P);
            DAO.close();
        }
        public void update_Claims_book(int EntBookNo, string EntBookName)
        {
            DataAccessLayer DAO = new DataAccessLayer();
            DAO.open();
            SqlParameter[] P = new SqlParameter[2];
            P[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            P[0].Value = EntBookNo;

            P[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            P[1].Value = EntBookName;

            DAO.ExecuteCommand("update_Claims_book", P);
            DAO.close();
        }
        /// <summary>
        /// Follows the same pattern as get_sales_Claims: empty AccBook or Accid become DBNull, and
        /// both dates depend on a form checkbox.
        /// </summary>
        public DataTable Claims_list(string AccBook, DateTime date1, DateTime date2, string Accid)
        {
            DataAccessLayer DAO = new DataAccessLayer();

            SqlParameter[] P = new SqlParameter[4];

            P[0] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty)
                P[0].Value = AccBook;
            else
                P[0].Value = DBNull.Value;

            P[1] = new SqlParameter("@date1", SqlDbType.DateTime);
            // Reads the checkbox on the static get_all_dely instance of the all-claims form, not
            // the sales-claims form, so that instance must exist when this runs.
            if (PL.ClaimsFolder.frmAllClaims.get_all_dely.chkDate.Checked)
                P[1].Value = date1;
            else
                P[1].Value = DBNull.Value;

            P[2] = new SqlParameter("@date2", SqlDbType.DateTime);
            if (PL.ClaimsFolder.frmAllClaims.get_all_dely.chkDate.Checked)
                P[2].Value = date2;
            else
                P[2].Value = DBNull.Value;

            P[3] = new SqlParameter("@Accid", SqlDbType.NVarChar, 50);
            if (Accid != string.Empty)
                P[3].Value = Accid;
            else
                P[3].Value = DBNull.Value;
            DataTable dt = new DataTable();
            dt = DAO.SelectData("Claims_list", P);

            DAO.close();
            return dt;
        }

    }
}
