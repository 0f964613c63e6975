/*
 * Wraps the currency setup stored procedures and the automatic journal entries for exchange-rate
 * differences. Every data method follows one pattern: it creates its own DataAccessLayer, opens
 * it, builds a SqlParameter array, calls SelectData for reads or ExecuteCommand for writes with
 * the procedure name, then closes it. Several inputs are sent as SQL NULL when they are an empty
 * string. The class has no fields, so methods share no state. AutoCrnDiffProcess1 combines
 * getCrnAccIDSeting and DeffCrnProcess1, asks the user through shared dialog forms, writes the
 * journal header and its lines, then either changes their status or recalculates balances.
 */
using System;
using ALTENIX.DAL;
using ALTENIX.PL;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
namespace ALTENIX.BL
{
    public class crnSetup
    {
        #region CrnToWord
        /// <summary>
        /// Runs the procedure with no parameters and returns whatever table it yields. The
        /// connection is opened just before the query and closed right after it, so nothing stays
        /// open between calls.
        /// </summary>
        public DataTable getCurrencyToWord()
        {
            DataAccessLayer dl = new DataAccessLayer();
            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("getCurrencyToWord", null);

            dl.close();
            return dt;
        }
        #endregion

        #region CrnList
        /// <summary>
        /// Same parameterless read pattern as getCurrencyToWord, against the currency list
        /// procedure.
        /// </summary>
        public DataTable getCurrencyList()
        {
            DataAccessLayer dl = new DataAccessLayer();
            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("getCurrencyList", null);

            dl.close();
            return dt;
        }
        #endregion

        #region setupCrn
        /// <summary>
        /// An empty string is sent as SQL NULL rather than as empty text, so passing "" stores no
        /// default currency instead of a blank one.
        /// </summary>
        public void UpdateDefultCrn(string DeffultCurrency)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[1];
            // SqlParameter sends at most Size characters for variable-length types, so names
            // longer than 50 characters are cut at 50 when sent.
            parameters[0] = new SqlParameter("@DeffultCurrency", SqlDbType.NVarChar, 50);
            if (DeffultCurrency != string.Empty)
                parameters[0].Value = DeffultCurrency;
            else
                parameters[0].Value = DBNull.Value;

            dl.ExecuteCommand("UpdateDefultCrn", parameters);
            dl.close();
        }
        #endregion
        #region DeffultCrn
        /// <summary>
        /// Parameterless read of the stored default currency, following the same open, select and
        /// close sequence.
        /// </summary>
        public DataTable getDeffultCrn()
        {
            DataAccessLayer dl = new DataAccessLayer();
            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("getDeffultCrn", null);

            dl.close();
            return dt;
        }
        #endregion

        #region CrnToWord
        /// <summary>
        /// Parameterless read of the default currency's wording data.
        /// </summary>
        public DataTable getDeffCrnToWord()
        {
            DataAccessLayer dl = new DataAccessLayer();
            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("getDeffCrnToWord", null);

            dl.close();
            return dt;
        }
        #endregion
        #region CrnEq
        /// <summary>
        /// The parameters are built before open(). The currency is passed through without an empty
        /// check, so "" is sent as empty text, not NULL.
        /// </summary>
        public DataTable getCurrencyEq(string Currency)
        {
            DataAccessLayer dl = new DataAccessLayer();
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@Currency", SqlDbType.NVarChar, 50);
            parameters[0].Value = Currency;

            dl.open();
            DataTable dt = new DataTable();
            dt = dl.SelectData("getCurrencyEq", parameters);

            dl.close();
            return dt;
        }
        #endregion
        #region updateCrruncySetup
        /// <summary>
        /// Sends all eighteen values positionally in the order of the signature. CurrencyID and
        /// PartPrecision arrive as strings but go into Int parameters, and CurrenctEq goes into a
        /// Money parameter. The text is converted when the command runs, so non-numeric text fails
        /// at ExecuteCommand and not here.
        /// </summary>
        public void updateCrruncySetup(string CurrencyID, string CurrencyCode, bool IsCurrencyNameFeminine, string EnglishCurrencyName, string EnglishPluralCurrencyName, string EnglishCurrencyPartName, string EnglishPluralCurrencyPartName, string Arabic1CurrencyName, string Arabic2CurrencyName, string Arabic310CurrencyName, string Arabic1199CurrencyName, string Arabic1CurrencyPartName, string Arabic2CurrencyPartName, string Arabic310CurrencyPartName, string Arabic1199CurrencyPartName, string PartPrecision, bool IsCurrencyPartNameFeminine, string CurrenctEq)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[18];
            parameters[0] = new SqlParameter("@CurrencyID", SqlDbType.Int);
            parameters[0].Value = CurrencyID;

            parameters[1] = new SqlParameter("@CurrencyCode", SqlDbType.NVarChar, 50);
            parameters[1].Value = CurrencyCode;

            parameters[2] = new SqlParameter("@IsCurrencyNameFeminine", SqlDbType.Bit);
            parameters[2].Value = IsCurrencyNameFeminine;

            parameters[3] = new SqlParameter("@EnglishCurrencyName", SqlDbType.NVarChar, 50);
            parameters[3].Value = EnglishCurrencyName;

            parameters[4] = new SqlParameter("@EnglishPluralCurrencyName", SqlDbType.NVarChar, 50);
            parameters[4].Value = EnglishPluralCurrencyName;

            parameters[5] = new SqlParameter("@EnglishCurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[5].Value = EnglishCurrencyPartName;

            parameters[6] = new SqlParameter("@EnglishPluralCurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[6].Value = EnglishPluralCurrencyPartName;

            parameters[7] = new SqlParameter("@Arabic1CurrencyName", SqlDbType.NVarChar, 50);
            parameters[7].Value = Arabic1CurrencyName;

            parameters[8] = new SqlParameter("@Arabic2CurrencyName", SqlDbType.NVarChar, 50);
            parameters[8].Value = Arabic2CurrencyName;

            parameters[9] = new SqlParameter("@Arabic310CurrencyName", SqlDbType.NVarChar, 50);
            parameters[9].Value = Arabic310CurrencyName;

            parameters[10] = new SqlParameter("@Arabic1199CurrencyName", SqlDbType.NVarChar, 50);
            parameters[10].Value = Arabic1199CurrencyName;

            parameters[11] = new SqlParameter("@Arabic1CurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[11].Value = Arabic1CurrencyPartName;

            parameters[12] = new SqlParameter("@Arabic2CurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[12].Value = Arabic2CurrencyPartName;

            parameters[13] = new SqlParameter("@Arabic310CurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[13].Value = Arabic310CurrencyPartName;

            parameters[14] = new SqlParameter("@Arabic1199CurrencyPartName", SqlDbType.NVarChar, 50);
            parameters[14].Value = Arabic1199CurrencyPartName;
            parameters[15] = new SqlParameter("@PartPrecision", SqlDbType.Int);
            // Only PartPrecision and CurrenctEq map "" to NULL. All other names are stored exactly
            // as given, including empty strings.
            if (PartPrecision != string.Empty)
                parameters[15].Value = PartPrecision;
            else
                parameters[15].Value = DBNull.Value;
            parameters[16] = new SqlParameter("@IsCurrencyPartNameFeminine", SqlDbType.Bit);
            parameters[16].Value = IsCurrencyPartNameFeminine;
            parameters[17] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                parameters[17].Value = CurrenctEq;
            else
                parameters[17].Value = DBNull.Value;

            dl.ExecuteCommand("updateCrruncySetup", parameters);
            dl.close();
        }
        #endregion
        #region updateCrruncySetup
        /// <summary>
        /// Updates only the equivalence value of one currency row. An empty CurrenctEq clears it to
        /// NULL.
        /// </summary>
        public void updateCrruncySetupInCrnList(string CurrencyID, string CurrenctEq)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@CurrencyID", SqlDbType.Int);
            parameters[0].Value = CurrencyID;

            parameters[1] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                parameters[1].Value = CurrenctEq;
            else
                parameters[1].Value = DBNull.Value;

            dl.ExecuteCommand("updateCrruncySetupInCrnList", parameters);
            dl.close();
        }
        #endregion

        #region updateeqCrruncySetupInEnt
        /// <summary>
        /// This update is keyed by the Arabic singular currency name rather than by CurrencyID.
        /// Either argument may become NULL when empty.
        /// </summary>
        public void updateCrruncyEqInEnt(string Arabic1CurrencyName, string CurrenctEq)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[2];

            parameters[0] = new SqlParameter("@Arabic1CurrencyName", SqlDbType.NVarChar, 50);
            if (Arabic1CurrencyName != string.Empty)
                parameters[0].Value = Arabic1CurrencyName;
            else
                parameters[0].Value = DBNull.Value;
            parameters[1] = new SqlParameter("@CurrenctEq", SqlDbType.Money);
            if (CurrenctEq != string.Empty)
                parameters[1].Value = CurrenctEq;
            else
                parameters[1].Value = DBNull.Value;

            dl.ExecuteCommand("updateCrruncyEqInEnt", parameters);
            dl.close();
        }
        #endregion
        #region updateSelCrnList
        /// <summary>
        /// Stores the selection flag for one currency. The bool maps directly to the Bit parameter.
        /// </summary>
        public void updateSelCrnList(string CurrencyID, bool sel)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@CurrencyID", SqlDbType.Int);
            parameters[0].Value = CurrencyID;

            parameters[1] = new SqlParameter("@sel", SqlDbType.Bit);
            parameters[1].Value = sel;

            dl.ExecuteCommand("updateSelCrnList", parameters);
            dl.close();
        }
        #endregion
        #region DeffCrnProcess
        /// <summary>
        /// Read that takes the account ID, name and details. All three are sent as given with no
        /// empty-to-NULL mapping.
        /// </summary>
        public DataTable DeffCrnProcess(string AccID, string AccName, string Detales)
        {
            DataAccessLayer dl = new DataAccessLayer();
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameters[0].Value = AccID;

            parameters[1] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
            parameters[1].Value = AccName;

            parameters[2] = new SqlParameter("@Detales", SqlDbType.NVarChar, 100);
            parameters[2].Value = Detales;

            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("DeffCrnProcess", parameters);

            dl.close();
            return dt;
        }
        #endregion

        #region DeffCrnProcess1
        /// <summary>
        /// Like DeffCrnProcess, plus a document filter where "" becomes NULL. AutoCrnDiffProcess1
        /// reads columns 0 and 1 of the result as debit and credit and column 2 as the account, and
        /// it also uses columns 4, 5, 6 and 8.
        /// </summary>
        public DataTable DeffCrnProcess1(string AccID, string AccName, string Detales, string Doc)
        {
            DataAccessLayer dl = new DataAccessLayer();
            SqlParameter[] parameters = new SqlParameter[4];

            parameters[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parameters[0].Value = AccID;

            parameters[1] = new SqlParameter("@AccName", SqlDbType.NVarChar, 100);
            parameters[1].Value = AccName;

            parameters[2] = new SqlParameter("@Detales", SqlDbType.NVarChar, 100);
            parameters[2].Value = Detales;

            parameters[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                parameters[3].Value = Doc;
            else
                parameters[3].Value = DBNull.Value;

            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("DeffCrnProcess1", parameters);

            dl.close();
            return dt;
        }
        #endregion
        #region CrnAccIDSeting
        /// <summary>
        /// Returns the difference-account settings. AutoCrnDiffProcess1 reads only row 0: column 0
        /// is the account ID, columns 1 and 2 are the name and details, column 3 is the book ID,
        /// column 4 is the book name, and columns 5 and 6 are the two fixed codes.
        /// </summary>
        public DataTable getCrnAccIDSeting()
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();

            DataTable dt = new DataTable();
            dt = dl.SelectData("getCrnAccIDSeting", null);

            dl.close();
            return dt;
        }
        #endregion


        #region Update AccID Crn
        /// <summary>
        /// AccID is sized 100 here but 50 in the DeffCrnProcess reads. An empty BookNo becomes
        /// NULL.
        /// </summary>
        public void UpdateCrnAccIDSeting(string AccID, string Detales, string BookNo)
        {
            DataAccessLayer dl = new DataAccessLayer();

            dl.open();
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 100);
            parameters[0].Value = AccID;

            parameters[1] = new SqlParameter("@Detales", SqlDbType.NVarChar, 100);
            parameters[1].Value = Detales;

            parameters[2] = new SqlParameter("@BookNo", SqlDbType.Int);
            if (BookNo != string.Empty)
                parameters[2].Value = BookNo;
            else
                parameters[2].Value = DBNull.Value;

            dl.ExecuteCommand("UpdateCrnAccIDSeting", parameters);
            dl.close();
        }
        #endregion
        #region AutoDiffProcess1
        /// <summary>
        /// Precondition: the settings table must have at least one row, because Rows[0] on an empty
        /// table throws before any prompt appears. The settings row supplies the arguments for
        /// DeffCrnProcess1 together with Doc1.
        /// </summary>
        public void AutoCrnDiffProcess1(string Doc1)
        {
            Gen ge = new Gen();
            records rr = new records();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt1 = getCrnAccIDSeting();
            string accid = dt1.Rows[0][0].ToString();
            dt = DeffCrnProcess1(dt1.Rows[0][0].ToString(), dt1.Rows[0][1].ToString(), dt1.Rows[0][2].ToString(), Doc1);
            // If there are no difference rows, the method returns silently and shows no dialog.
            if (dt.Rows.Count == 0)
                return;
            else
            {
                entvoucher ee = new entvoucher();
                Gen gen = new Gen();
                string BookNo;
                string Numbering;
                string opno1, voucher_no1;
                string BookName = dt1.Rows[0][4].ToString();
                string CrnFixedCode = dt1.Rows[0][5].ToString();
                string CrnFixedCode1 = dt1.Rows[0][6].ToString();
                string BookID = dt1.Rows[0][3].ToString();

                // An empty second fixed code is replaced by a fixed default prefix, so Numbering
                // always starts with some prefix.
                if (CrnFixedCode1 == string.Empty)
                    CrnFixedCode1 = "س/ق";
                // get_TowBtn is a shared form instance. After ShowDialog its select field is read;
                // only 1 continues, and any other value ends the method without writing anything.
                frmTowBtn.get_TowBtn.lblText.Text = "سأقوم بتوليد قيود تسوية فروقات سعر صرف العملات لهذه العملية";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // If any book setting is empty, the method shows an error dialog and writes
                    // nothing.
                    if (BookName == string.Empty || CrnFixedCode == string.Empty || BookID == string.Empty)
                    {
                        frmOK.get_Ok.lblText.Text = "دفتر سند القيد غير صالح من اعدادات حساب تسوية فروقات سعر صرف العملات ";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else if (rr.Search_acc_name(accid).Rows.Count == 0)
                    {

                        // Reached when Search_acc_name returns no rows for the configured account
                        // ID. The method shows an error and writes nothing.
                        frmOK.get_Ok.lblText.Text = "حـ/ تسوية فروقات اسعار صرف العملات غير صالح من اعدادات حساب تسوية فروقات سعر صرف العملات ";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                    else
                    {

                        string OpID = "";
                        string debit = "0";
                        string credit = "0";

                        // opno1 comes from the first cell of get_last_entID and is used for every
                        // line written below.
                        opno1 = ee.get_last_entID("").Rows[0][0].ToString();

                        // When get_ent_no for the book returns 1, CrnFixedCode is used as the
                        // entry number; otherwise the returned number is used. Either way, BookNo
                        // is later passed through Convert.ToInt32, so CrnFixedCode must be numeric
                        // text. The query is run again on the else branch.
                        if (Convert.ToInt32(ee.get_ent_no(Convert.ToInt32(BookID)).Rows[0][0]) == 1)
                            BookNo = CrnFixedCode;
                        else
                            BookNo = ee.get_ent_no(Convert.ToInt32(BookID)).Rows[0][0].ToString();

                        // Example: with prefix "X", BookID "7" and BookNo "12", Numbering becomes
                        // "X7/12". This string ties the header, the lines, the status change and
                        // validation together.
                        Numbering = CrnFixedCode1 + BookID + "/" + BookNo;
                        string CurrenctCardID = "";
                        
                        // The existing card ID for Numbering is captured before anything is
                        // inserted. It stays "" when there is none and is later passed to
                        // CalCardValidate.
                        if  (ge.getCurrentJournalVocherOP(Numbering).Rows.Count > 0)
                            CurrenctCardID = ge.getCurrentJournalVocherOP(Numbering).Rows[0][0].ToString();


                        // Writes the entry header with a fixed status text. Both BookNo and BookID
                        // are converted to int here, so non-numeric values throw before any line
                        // is written.
                        ee.add_ent_no(Convert.ToInt32(BookNo), DateTime.Now, dt1.Rows[0][2].ToString(),
                                                                "مرحل", Numbering, Convert.ToInt32(BookID), "no",
                                                                           Convert.ToInt32(opno1), BookName, CrnFixedCode);

                        // Runs after the header insert. An existing operation for Numbering is
                        // reused; otherwise the last operation ID is taken.
                        if (gen.Chech_op_exist(Numbering).Rows.Count > 0)
                            OpID = gen.Chech_op_exist(Numbering).Rows[0][0].ToString();
                        else
                            OpID = gen.get_last_op().Rows[0][0].ToString();
                        // Each result row becomes one journal line. All lines share Numbering,
                        // BookNo, opno1 and OpID.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                             debit = dt.Rows[i][0].ToString();
                            credit = dt.Rows[i][1].ToString();


                            if (debit == string.Empty)
                                debit = "0";
                            if(credit==string.Empty)
                                credit = "0";



                            // Every row is written twice. The first call records the difference
                            // line, including column 8. The second call adds the journal detail
                            // with columns 4, 6 and 5, and the trailing empty strings fill the
                            // unused arguments.
                            ee.AddCrnDiffProcessDebitCredit(dt.Rows[i][2].ToString(), Convert.ToDouble(debit),
                              Convert.ToDouble(credit), Numbering, "مرحل", opno1, dt.Rows[i][8].ToString());


                            ee.add_ent_deteles(dt.Rows[i][2].ToString(), Convert.ToDouble(debit),
                             Convert.ToDouble(credit), dt.Rows[i][4].ToString(), Numbering, DateTime.Now,
                             "مرحل", BookNo, opno1, "no", dt.Rows[i][6].ToString(), dt.Rows[i][5].ToString(), "", "", "", "", "", "", "", "",
                             BookID, OpID, "", "", "", "", "", "", "", "", "", "", "", "");
                        }

                        // After all lines are written, the method checks the entry against the
                        // earlier card ID. If the check passes, the header and the lines are both
                        // set to another fixed status text; if it fails, all balances are
                        // recalculated instead.
                        if (ge.CalCardValidate(Numbering, CurrenctCardID))
                        {

                            ee.post_ent_no(Convert.ToString(Numbering), "غير مرحل");
                            ee.post_ent_deteles(Convert.ToString(Numbering), "غير مرحل");
                        }
                        else
                            ge.update_all_balance();
                    }
                }
            }
        }
        #endregion
    }
}
