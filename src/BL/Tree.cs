/*
 * Wraps the stored procedures behind the account tree: reading roots, account IDs, the per-user
 * tree, account details, balances and a heavily filtered account list, and writing imported
 * accounts, cost selections and deletions. Almost every method creates its own DataAccessLayer,
 * opens it, runs one procedure and closes it, so no connection or state is shared between calls
 * and they can be made in any order. Acc_list mixes its arguments with checkbox state read from
 * frmAccountsList at call time. UpdateData bypasses DataAccessLayer and uses one raw SqlConnection
 * to stage rows in a temporary table and then update AccountTree_tb from it.
 */
using System;
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ALTENIX.BL
{
    class Tree
    {
        /// <summary>
        /// Runs get_tree_root with no parameters and returns the table SelectData produces
        /// unchanged.
        /// </summary>
        public DataTable get_tree_root()
        {
            // Each call gets a fresh DataAccessLayer and brackets a single procedure call with
            // open and close, so methods never share a connection.
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DataTable dt=new DataTable();
            dt = DAL.SelectData("get_tree_root", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Builds the 34 named parameters of the Acc_list procedure and returns its rows. Some
        /// filters come from form checkboxes rather than from the arguments, so the same arguments
        /// can give different results depending on the current state of
        /// frmAccountsList.get_c_balance.
        /// </summary>
        public DataTable Acc_list(
                 string AccID, DateTime date1, DateTime date2, string Doc
            , string deteles, string OtherAccID
            , string month, string prdID, string AccBook, string Prj
            , DateTime date, string Debit, string Credit, string prdID1
            , string deteles1, string Tel,
            string OpMin, string OpMax, string Stor, string Rak, bool Tax, string Closing,
                bool NonRoutToFinal, string Remarks,
                bool Check, bool UnCheck, bool Reject, bool Return, bool Shekaya
            , bool onlyDebit, bool onlyCredit, string Remarks2
            )
        {
            DataAccessLayer DAL = new DataAccessLayer();
            // Every index from 0 to 33 is filled below, so adding a filter means enlarging this
            // array and filling the new slot.
            SqlParameter[] arParam = new SqlParameter[34];

            arParam[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            // Only the exact empty string becomes DBNull.Value. For example, AccID "" is sent as
            // SQL NULL and "1201" is sent as "1201"; most of the optional text filters below
            // follow the same rule.
            if (AccID != string.Empty) arParam[0].Value = AccID; else arParam[0].Value = DBNull.Value;

            arParam[1] = new SqlParameter("@date1", System.Data.SqlDbType.Date);
            // date1 and date2 are used only when chkSp on the search panel is checked. Otherwise
            // both go as NULL, whatever dates were passed in.
            if (frmAccountsList.get_c_balance.search.chkSp.Checked) arParam[1].Value = date1; else arParam[1].Value = DBNull.Value;

            arParam[2] = new SqlParameter("@date2", System.Data.SqlDbType.Date);
            if (frmAccountsList.get_c_balance.search.chkSp.Checked) arParam[2].Value = date2; else arParam[2].Value = DBNull.Value;

            arParam[3] = new SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            if (Doc != string.Empty) arParam[3].Value = Doc; else arParam[3].Value = DBNull.Value;

            arParam[4] = new SqlParameter("@deteles", System.Data.SqlDbType.NVarChar, 50);
            if (deteles != string.Empty) arParam[4].Value = deteles; else arParam[4].Value = DBNull.Value;

            arParam[5] = new SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            if (OtherAccID != string.Empty) arParam[5].Value = OtherAccID; else arParam[5].Value = DBNull.Value;

            arParam[6] = new SqlParameter("@month", System.Data.SqlDbType.NVarChar, 50);
            if (month != string.Empty) arParam[6].Value = month; else arParam[6].Value = DBNull.Value;

            arParam[7] = new SqlParameter("@prdID", System.Data.SqlDbType.NVarChar, 50);
            if (prdID != string.Empty) arParam[7].Value = prdID; else arParam[7].Value = DBNull.Value;

            arParam[8] = new SqlParameter("@AccBook", System.Data.SqlDbType.NVarChar, 50);
            if (AccBook != string.Empty) arParam[8].Value = AccBook; else arParam[8].Value = DBNull.Value;

            arParam[9] = new SqlParameter("@Prj", System.Data.SqlDbType.NVarChar, 50);
            if (Prj != string.Empty) arParam[9].Value = Prj; else arParam[9].Value = DBNull.Value;

            arParam[10] = new SqlParameter("@CostID", System.Data.SqlDbType.NVarChar, 50);
            // @CostID carries the text "1" or "0" depending on chkSelectedCost. It is never NULL
            // and never taken from an argument.
            if (frmAccountsList.get_c_balance.search.chkSelectedCost.Checked) arParam[10].Value = "1"; else arParam[10].Value = "0";

            arParam[11] = new SqlParameter("@date", System.Data.SqlDbType.Date);
            // The single date is used only when chkDate is checked, independently of chkSp.
            if (frmAccountsList.get_c_balance.search.chkDate.Checked) arParam[11].Value = date; else arParam[11].Value = DBNull.Value;

            arParam[12] = new SqlParameter("@Debit", System.Data.SqlDbType.NVarChar, 50);
            if (Debit != string.Empty) arParam[12].Value = Debit; else arParam[12].Value = DBNull.Value;

            arParam[13] = new SqlParameter("@Credit", System.Data.SqlDbType.NVarChar, 50);
            if (Credit != string.Empty) arParam[13].Value = Credit; else arParam[13].Value = DBNull.Value;

            arParam[14] = new SqlParameter("@prdID1", System.Data.SqlDbType.NVarChar, 50);
            if (prdID1 != string.Empty) arParam[14].Value = prdID1; else arParam[14].Value = DBNull.Value;

            arParam[15] = new SqlParameter("@deteles1", System.Data.SqlDbType.NVarChar, 50);
            if (deteles1 != string.Empty) arParam[15].Value = deteles1; else arParam[15].Value = DBNull.Value;

            arParam[16] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            if (Tel != string.Empty) arParam[16].Value = Tel; else arParam[16].Value = DBNull.Value;

            // OpMax and OpMin are sent exactly as given, without the empty-to-NULL mapping, so ""
            // arrives as an empty string. They sit in the array in the opposite order to the
            // method's arguments, which is harmless because each parameter carries its name.
            arParam[17] = new SqlParameter("@OpMax", System.Data.SqlDbType.NVarChar, 50);
            arParam[17].Value = OpMax;

            arParam[18] = new SqlParameter("@OpMin", System.Data.SqlDbType.NVarChar, 50);
            arParam[18].Value = OpMin;

            arParam[19] = new SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            if (Stor != string.Empty) arParam[19].Value = Stor; else arParam[19].Value = DBNull.Value;

            arParam[20] = new SqlParameter("@Rak", System.Data.SqlDbType.NVarChar, 50);
            if (Rak != string.Empty) arParam[20].Value = Rak; else arParam[20].Value = DBNull.Value;

            // This flag is read from chkDaman on get_c_balance itself rather than from its search
            // panel. When checked it sends a fixed literal cheque type, otherwise NULL.
            arParam[21] = new SqlParameter("@ChecqueType", System.Data.SqlDbType.NVarChar, 50);
            if (frmAccountsList.get_c_balance.chkDaman.Checked) arParam[21].Value = "شيك ضمان"; else arParam[21].Value = DBNull.Value;


            DAL.open();


            // The Bit flags are sent straight from the bools, so false arrives as 0 and never as
            // NULL.
            arParam[22] = new SqlParameter("@Tax", System.Data.SqlDbType.Bit);
            arParam[22].Value = Tax;
            // Closing has no empty check, so an empty string is sent as is.
            arParam[23] = new SqlParameter("@Closing", System.Data.SqlDbType.NVarChar, 50);
            arParam[23].Value = Closing;
            arParam[24] = new SqlParameter("@NonRoutToFinal", System.Data.SqlDbType.Bit);
            arParam[24].Value = NonRoutToFinal;
            arParam[25] = new SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 50);
            if (Remarks != string.Empty) arParam[25].Value = Remarks; else arParam[25].Value = DBNull.Value;
            arParam[26] = new SqlParameter("@Check", System.Data.SqlDbType.Bit);
            arParam[26].Value = Check;
            arParam[27] = new SqlParameter("@UnCheck", System.Data.SqlDbType.Bit);
            arParam[27].Value = UnCheck;
            arParam[28] = new SqlParameter("@Reject", System.Data.SqlDbType.Bit);
            arParam[28].Value = Reject;
            arParam[29] = new SqlParameter("@Return", System.Data.SqlDbType.Bit);
            arParam[29].Value = Return;
            arParam[30] = new SqlParameter("@Shekaya", System.Data.SqlDbType.Bit);
            arParam[30].Value = Shekaya;

            arParam[31] = new SqlParameter("@onlyDebit", System.Data.SqlDbType.Bit);
            arParam[31].Value = onlyDebit;
            arParam[32] = new SqlParameter("@onlyCredit", System.Data.SqlDbType.Bit);
            arParam[32].Value = onlyCredit;
            // Remarks2 is declared with size 200, while the other text filters use 50. SqlClient
            // cuts input strings longer than the declared size when it sends them.
            arParam[33] = new SqlParameter("@Remarks2", System.Data.SqlDbType.NVarChar,200);
            if (Remarks2 != string.Empty) arParam[33].Value = Remarks2; else arParam[33].Value = DBNull.Value;


            DAL.open();
            DataTable dt = new DataTable();
            // The rows from Acc_list are returned as produced; no filtering happens on the client
            // side.
            dt = DAL.SelectData("Acc_list", arParam);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Runs get_acc_ID with no parameters and returns its rows.
        /// </summary>
        public DataTable get_acc_ID()
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DataTable dt=new DataTable();
            dt = DAL.SelectData("get_acc_ID", null);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// The user name and language come from the application settings, not from arguments, so
        /// the same call returns a tree that depends on who is logged in and which language is
        /// selected.
        /// </summary>
        public DataTable load_tree()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] arParam = new SqlParameter[2];

            arParam[0] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar,50);
            arParam[0].Value = Properties.Settings.Default.User;

            arParam[1] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar,50);
            arParam[1].Value = Properties.Settings.Default.language;
            

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("load_tree",arParam);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Writes one account record through import_recerd. All text fields except Remarks and
        /// Remarks2 are passed as given, so empty strings are stored as empty strings rather than
        /// NULL.
        /// </summary>
        public void import_recerd(string AccID, string AccName, string Type, string AccRoot, string Closing, string AccCat, string EnName, string TaxNo, string AccBarcode, string Tel, string Remarks, string Remarks2)
        {
            int val;
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();

            SqlParameter[] arParam = new SqlParameter[12];
            arParam[0] = new SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            arParam[0].Value = AccID;
            arParam[1] = new SqlParameter("@AccName", System.Data.SqlDbType.NVarChar, 100);
            arParam[1].Value = AccName;
            arParam[2] = new SqlParameter("@Type", System.Data.SqlDbType.NVarChar, 50);
            arParam[2].Value = Type;
            arParam[3] = new SqlParameter("@AccRoot", System.Data.SqlDbType.NVarChar, 50);
            arParam[3].Value = AccRoot;
            arParam[4] = new SqlParameter("@Closing", System.Data.SqlDbType.NVarChar, 50);
            arParam[4].Value = Closing;
            arParam[5] = new SqlParameter("@AccCat", System.Data.SqlDbType.NVarChar, 50);
            arParam[5].Value = AccCat;

            arParam[6] = new SqlParameter("@EnName", System.Data.SqlDbType.NVarChar, 100);
            arParam[6].Value = EnName;
            arParam[7] = new SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 50);
            arParam[7].Value = TaxNo;
            arParam[8] = new SqlParameter("@AccBarcode", System.Data.SqlDbType.NVarChar, 50);
            arParam[8].Value = AccBarcode;
            arParam[9] = new SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 50);
            arParam[9].Value = Tel;

            // @Remarks is typed Int, and the text is sent only when it parses as an Int32. For
            // example, "15" is sent as 15, while "", "abc" or "3.5" become NULL.
            arParam[10] = new SqlParameter("@Remarks", System.Data.SqlDbType.Int);
            bool ok = int.TryParse(Remarks, out val);
            if (ok) arParam[10].Value = Remarks; else arParam[10].Value = DBNull.Value;

            arParam[11] = new SqlParameter("@Remarks2", System.Data.SqlDbType.Int);
            // Applies the same integer gate to Remarks2, reusing val.
            ok = int.TryParse(Remarks2, out val);
            if (ok) arParam[11].Value = Remarks2; else arParam[11].Value = DBNull.Value;
            // The procedure is run through ExecuteCommand because it returns no rows to the
            // caller.
            DAL.ExecuteCommand("import_recerd", arParam);
            DAL.close();
        }
        /// <summary>
        /// Passes ID to delete_empty_ID. The parameter is declared NVarChar with no explicit size.
        /// </summary>
        public void delete_empty_ID(string ID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();

            SqlParameter[] arParam = new SqlParameter[1];

            arParam[0] = new SqlParameter("@ID", System.Data.SqlDbType.NVarChar);
            arParam[0].Value = ID;
            DAL.ExecuteCommand("delete_empty_ID", arParam);
        }
        /// <summary>
        /// Looks up account details by AccName, scoped by the language and user name from the
        /// settings.
        /// </summary>
        public DataTable get_all_acc_deteles(string AccName)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] arParam = new SqlParameter[3];
            arParam[0] = new SqlParameter("@AccName", System.Data.SqlDbType.NVarChar, 100);
            arParam[0].Value = AccName;

            arParam[1] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            arParam[1].Value = Properties.Settings.Default.language;

            arParam[2] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            arParam[2].Value = Properties.Settings.Default.User;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_all_acc_deteles", arParam);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Takes the same three parameters as get_all_acc_deteles but calls the InTree procedure,
        /// so the two parameter lists must be kept in step.
        /// </summary>
        public DataTable get_all_acc_detelesInTree(string AccName)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] arParam = new SqlParameter[3];
            arParam[0] = new SqlParameter("@AccName", System.Data.SqlDbType.NVarChar, 100);
            arParam[0].Value = AccName;

            arParam[1] = new SqlParameter("@lang", System.Data.SqlDbType.NVarChar, 50);
            arParam[1].Value = Properties.Settings.Default.language;

            arParam[2] = new SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            arParam[2].Value = Properties.Settings.Default.User;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_all_acc_detelesInTree", arParam);
            DAL.close();
            return dt;
        }
        public DataTable get_balance(string AccID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] arParam = new SqlParameter[1];
            arParam[0] = new SqlParameter("@ID", System.Data.SqlDbType.NVarChar, 50);
            arParam[0].Value = AccID;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_balance", arParam);
            DAL.close();
            return dt;
        }
        public DataTable load_castoumer_tree(string root)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] arParam = new SqlParameter[2];
            arParam[0] = new SqlParameter("@root", System.Data.SqlDbType.Money);
            arParam[0].Value = root;

            arParam[1] = new SqlParameter("@ID", System.Data.SqlDbType.Money);
            arParam[1].Value = root;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("load_castoumer_tree", arParam);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Uses the SelectData overload that takes only a procedure name, with no parameter array.
        /// </summary>
        public DataTable check_accID_chnge_type1()
        {
            DataAccessLayer DAL = new DataAccessLayer();

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("check_accID_chnge_type1");
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Runs check_ParentChnge with no parameters and returns its rows.
        /// </summary>
        public DataTable check_ParentChnge()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("check_ParentChnge");
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Sends the select and cost strings unchanged to update_selected_cost_list.
        /// </summary>
        public void update_selected_cost_list(string select,string cost)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] arParam = new SqlParameter[2];
            arParam[0] = new SqlParameter("@select", System.Data.SqlDbType.NVarChar, 50);
            arParam[0].Value = select;

            arParam[1] = new SqlParameter("@cost", System.Data.SqlDbType.NVarChar, 50);
            arParam[1].Value = cost;
            DAL.ExecuteCommand("update_selected_cost_list",arParam);
            DAL.close();
        }
        /// <summary>
        /// Pushes the rows of dt into AccountTree_tb. It bulk-copies them into a session temporary
        /// table, then updates the matching accounts from it by AccID. It writes nothing back into
        /// dt.
        /// </summary>
        public void UpdateData(DataTable dt)
        {
            // Builds its own connection string from the server, database and credential settings.
            // A Connect Timeout of 0 makes opening wait without a time limit.
            SqlConnection cnn = new SqlConnection("Server=" + Properties.Settings.Default.server +
                ";Database= " + Properties.Settings.Default.DB +
                ";User Id=" + Properties.Settings.Default.DbUser +
                ";Password=" + Properties.Settings.Default.DbPassword +
                ";Connect Timeout=0;");

            SqlCommand cmd = new SqlCommand("", cnn);
            try
            {

                cnn.Open();
                // #TmpTable exists only in this connection's session, so the create, the bulk copy
                // and the update must all run on this same open cnn, in this order. Every text
                // column is given an explicit Arabic_CI_AS collation (case-insensitive,
                // accent-sensitive) instead of tempdb's default.
                cmd.CommandText = "CREATE TABLE #TmpTable\r\n" +
                    @"                                               (
                                                  AccID nvarchar(50)COLLATE Arabic_CI_AS
                                                 ,AccName nvarchar(100)COLLATE Arabic_CI_AS
                                                  ,EnName nvarchar(100)COLLATE Arabic_CI_AS
                                                  ,Type nvarchar(50)COLLATE Arabic_CI_AS
                                                  ,AccRoot nvarchar(50)COLLATE Arabic_CI_AS
                                                  ,AccClosing nvarchar(50)COLLATE Arabic_CI_AS
                                                 ,AccCat nvarchar(50)COLLATE Arabic_CI_AS
                                                 ,Nature nvarchar(50)COLLATE Arabic_CI_AS
                                                 ,Remarks nvarchar(200)COLLATE Arabic_CI_AS 
                                                 ,Tel nvarchar(50)COLLATE Arabic_CI_AS 
                                                 ,Adrees nvarchar(100)COLLATE Arabic_CI_AS 
                                                 ,TaxNo nvarchar(50)COLLATE Arabic_CI_AS 
                                                 ,Balance nvarchar(100)COLLATE Arabic_CI_AS 
                                                ,ChkBalance nvarchar(100)COLLATE Arabic_CI_AS 
                                                ,AfterChkBalance nvarchar(100)COLLATE Arabic_CI_AS 
                                                ,Closing nvarchar(50)COLLATE Arabic_CI_AS 
                                                ,TreeID nvarchar(50)COLLATE Arabic_CI_AS 
                                                ,DebitLimt nvarchar(100)COLLATE Arabic_CI_AS 
                                                ,CreditLimt nvarchar(100)COLLATE Arabic_CI_AS 
                                                ,DueDayValue nvarchar(50)COLLATE Arabic_CI_AS
                                                ,Remarks2 nvarchar(200)COLLATE Arabic_CI_AS
                                                ,AccEntCheck bit
                                                ,MaxAccDate nvarchar(50)COLLATE Arabic_CI_AS 
                                                 ,NextFinal nvarchar(50)COLLATE Arabic_CI_AS
                                                

                                                  

                                                ) ";

                cmd.ExecuteNonQuery();

                // No ColumnMappings are set, so SqlBulkCopy maps columns by position. dt must
                // therefore supply its columns in the temp table's order, with AccID first,
                // AccEntCheck as the bit column in 22nd place and NextFinal last.
                SqlBulkCopy SBC = new SqlBulkCopy(cnn);

                using (SBC)
                {
                    // A BulkCopyTimeout of 0 lets large tables copy without a time limit.
                    SBC.BulkCopyTimeout = 0; //seconds                   
                    SBC.DestinationTableName = "#TmpTable";
                    SBC.WriteToServer(dt);
                    SBC.Close();
                }

                // A CommandTimeout of 0 removes the time limit on the update batch as well.
                cmd.CommandTimeout = 0;
                // The inner join means only accounts already in AccountTree_tb change; rows of dt
                // with an unknown AccID are ignored and nothing is inserted. AccName, EnName and
                // Remarks2 are trimmed, and an empty DueDayValue becomes NULL. AccClosing,
                // Balance, ChkBalance, AfterChkBalance, TreeID, AccEntCheck and MaxAccDate are
                // staged but not copied. If one AccID appears more than once in dt, SQL Server
                // applies one of those rows with no defined choice. The temp table is dropped in
                // the same batch.
                cmd.CommandText = @"UPDATE AccountTree_tb SET AccountTree_tb.AccName=LTRIM(RTRIM(#TmpTable.AccName))
                                                ,AccountTree_tb.Type=#TmpTable.Type
                                                 ,AccountTree_tb.Closing=#TmpTable.Closing
                                                 ,AccountTree_tb.AccCat=#TmpTable.AccCat
                                                  ,AccountTree_tb.Nature=#TmpTable.Nature
                                                 ,AccountTree_tb.Remarks=#TmpTable.Remarks
                                                 ,AccountTree_tb.Tel=#TmpTable.Tel
                                                  ,AccountTree_tb.Adrees=#TmpTable.Adrees
                                                  ,AccountTree_tb.AccRoot=#TmpTable.AccRoot
                                                  ,AccountTree_tb.NextFinal=#TmpTable.NextFinal
                                                  ,AccountTree_tb.TaxNo=#TmpTable.TaxNo
                                                 ,AccountTree_tb.DebitLimt=#TmpTable.DebitLimt
                                                  ,AccountTree_tb.CreditLimt=#TmpTable.CreditLimt
                                                  ,AccountTree_tb.EnName=LTRIM(RTRIM(#TmpTable.EnName))
                                                  ,AccountTree_tb.Remarks2=LTRIM(RTRIM(#TmpTable.Remarks2))
                                                  ,AccountTree_tb.DueDayValue=iif(#TmpTable.DueDayValue<>'',#TmpTable.DueDayValue,null)


                                              FROM  AccountTree_tb INNER JOIN #TmpTable  ON  #TmpTable.AccID=AccountTree_tb.AccID; DROP TABLE #TmpTable;";

                cmd.ExecuteNonQuery();
                cnn.Close();

            }
            finally
            {
                // The command is disposed whether or not the steps above succeeded.
                cmd.Dispose();
            }
        }
    }
}
