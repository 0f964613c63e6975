/*
 * Runs the checks that decide whether a voucher document may be posted, and wraps many single
 * stored-procedure calls used around vouchers, books, users and reports. CalCardValidate is the
 * central path: it runs several preparatory updates on the document, tests the user's posting
 * permission, then gathers result tables from stored procedures and walks them in a fixed order.
 * At each failing check it shows the shared frmOK or frmTowBtn dialog and returns true, meaning
 * posting must stop; false means every check passed. The other methods each create their own
 * DataAccessLayer, open it, run one named procedure with typed parameters and close it: read
 * methods return the resulting DataTable and write methods return nothing. BookPasswordRequr
 * combines ChkBookHasPassword, ChkBookPassword and a prompt to guard a password-protected book.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using System.Drawing;
using System.Windows.Forms;


namespace ALTENIX.BL
{
    public partial class Gen
    {
        /// <summary>
        /// Runs the AutoFillPrdExpiryDate procedure for one document key; CalCardValidate calls it
        /// as one of its preparatory steps, before any check is made.
        /// </summary>
        public void AutoFillPrdExpiryDate(string Doc)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] obj = new SqlParameter[1];
            obj[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50) { Value = Doc };
            dataaccesslayer.ExecuteCommand("AutoFillPrdExpiryDate", obj);
            dataaccesslayer.close();
        }

        public void updateUnitIndexInTable(string Doc)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] obj = new SqlParameter[1];
            obj[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            if (Doc != string.Empty)
                obj[0].Value = Doc;
            else
                obj[0].Value = DBNull.Value;

            dataaccesslayer.ExecuteCommand("updateUnitIndexInTable", obj);
            dataaccesslayer.close();
        }

        /// <summary>
        /// Returns true when posting of the document must stop and false when every check passes;
        /// each failing check shows a modal message first. currentJournalVocherOP is written to the
        /// document through updateJournalOP unless it equals "fromChic", in which case that update
        /// is skipped.
        /// </summary>
        public bool CalCardValidate(string Doc, string currentJournalVocherOP)
        {
            // These preparatory updates always run in this order, before the permission test
            // below. They therefore change the document even when the user is then refused
            // posting.
            updateUnitIndexInTable(Doc);
            AutoFillPrdExpiryDate(Doc);
            UpdateStorAndRakInVoucher(Doc);
            AdjustPrjEnArbName(Doc);
            generateVoucherBarcode(Doc).Rows[0][0].ToString();
            // crn is created here but used only after the permission test passes, for
            // AutoCrnDiffProcess1.
            crnSetup crn = new crnSetup();
            if (currentJournalVocherOP != "fromChic")
                updateJournalOP(Doc, currentJournalVocherOP);
            // Column 5 of the current user's chech_admin_user row is read as a boolean, and
            // posting goes on only if it is true or the PostOn flag is already set. For example, a
            // user row holding False with PostOn false stops here with the security message and
            // returns true.
            if (!Convert.ToBoolean(chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()) && PostOn == false)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            // Runs only for users who passed the permission test, and before CheckCardValidate and
            // the other validation queries below.
            crn.AutoCrnDiffProcess1(Doc);
            DataTable dt = new DataTable();

            DataTable dtt = new DataTable();
            // Both tables are fetched up front. dtt is examined next, while dt is examined only at
            // the very end, after the balance, quantity, price and min/max checks.
            dt = CheckCardValidate(Doc);
            dtt = chkSnnes(Doc);

            // Any row means a product that needs a serial number lacks one. Only the first row's
            // name is shown, and posting stops.
            if (dtt.Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "الرقم التسلسلي الزامي للمادة " + dtt.Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }

            Stor st = new Stor();
            Product pr = new Product();
            DataTable unitINdex = new DataTable();
            DataTable priceout = new DataTable();
            DataTable MaxAlarm = new DataTable();
            DataTable balance = new DataTable();
            DataTable dtbalance = new DataTable();
            // All remaining result tables are queried before any of them is examined, so every one
            // of these procedures runs even when an earlier check then stops posting.
            balance = ChkPostBalance(Doc);

            MaxAlarm = pr.get_min_max_qtyInVoucher(Doc);
            priceout = st.PriceOutWarning(Doc);

            unitINdex = st.chk_qty_to_Out(Doc);

            // A row here reports an unbalanced journal entry, with the difference in its first
            // cell. This blocks posting at once, without asking the user.
            if (balance.Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "عدم توازن قيد اليومية الفارق " + balance.Rows[0][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }


            // Each row is a product whose outgoing quantity exceeds stock: column 0 is the
            // product, column 1 the available quantity and column 2 the store, as the prompt text
            // assembles them.
            if (unitINdex.Rows.Count > 0)
            {
                for (int i = 0; i < unitINdex.Rows.Count; i++)
                {
                    // The prompt appears only if store setting 24 or 10 is true; if both are
                    // false, shortfall rows are passed over and posting goes on. For example, with
                    // setting 24 true and settings 10 and 11 false, the user is asked once per
                    // row, and continuing on every row lets posting proceed.
                    if (Convert.ToBoolean(st.get_storSetting().Rows[0][24].ToString()) || Convert.ToBoolean(st.get_storSetting().Rows[0][10].ToString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "كمية المادة " + unitINdex.Rows[i][0].ToString() + "  اعلى من الكمية المتوفرة في المستودع " + unitINdex.Rows[i][2].ToString() + "\nالكمية المتوفرة " + unitINdex.Rows[i][1].ToString() + "\nمتابعــــة؟";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // select == 1 means the user chose to continue. Any other value returns
                        // true at once, so one refusal stops posting for the whole document.
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            // Even after the user agrees, setting 10, or setting 11 while the
                            // prompt is enabled, turns the warning into a hard stop. With either
                            // in force, the first shortfall row always ends posting, whichever
                            // button is pressed.
                            if (Convert.ToBoolean(st.get_storSetting().Rows[0][10].ToString()))
                            {
                                frmOK.get_Ok.lblText.Text = "تعذر تحوًل رصيد المادة الى سالب في حالة اعتماد الجرد المستمر";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                            if (Convert.ToBoolean(st.get_storSetting().Rows[0][11].ToString()))
                            {
                                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بتحوًل رصيد المادة الى سالب";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                            if (Convert.ToBoolean(st.get_storSetting().Rows[0][10].ToString()))
                            {
                                frmOK.get_Ok.lblText.Text = "تعذر تحوًل رصيد المادة الى سالب في اعتماد الجرد المستمر";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }
                        else
                            return true;
                    }
                }
            }


            // Each row is a product sold below its last purchase price, with the product in column
            // 0 and that price in column 1. Store setting 12 enables the prompt; when it is false
            // these rows are ignored.
            if (priceout.Rows.Count > 0)
            {
                for (int i = 0; i < priceout.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(st.get_storSetting().Rows[0][12].ToString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "سعر بيع المادة " + priceout.Rows[i][0].ToString() + " أقل من سعر اخر سعر شراء\nاخر سعر شراء " + priceout.Rows[i][1].ToString() + "\nمتابعــــة؟";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                        frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // Agreeing moves on to the next row unless setting 23 is true, in which
                        // case selling below the last purchase price is forbidden and posting
                        // stops. Declining stops posting immediately.
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            if (Convert.ToBoolean(st.get_storSetting().Rows[0][23].ToString()))
                            {
                                frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بالبيع بأقل من سعر أخر شراء";
                                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return true;
                            }
                        }
                        else
                            return true;
                    }
                }
            }


            // Any row means a quantity in the document crosses a product's minimum or maximum. The
            // rows are not read here; the dialog is given Doc instead, and any result other than
            // select == 1 stops posting.
            if (MaxAlarm.Rows.Count > 0)
            {

                frmMinMaxAlarm.get_MinMaxAlarm.Doc = Doc;
                frmMinMaxAlarm.get_MinMaxAlarm.ShowDialog();
                if (frmMinMaxAlarm.get_MinMaxAlarm.select != 1)
                    return true;
            }


            // Only the first row is used: column 1 holds a numeric code as text, and column 0
            // holds the card or account name placed in the message. Each if tests one code value,
            // so at most one text is set; for example, a row ("A100", "7") reports that account
            // A100 exceeded its allocations.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][1].ToString() == "1")
                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "2")
                    frmOK.get_Ok.lblText.Text = "بطاقة المادة " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "3")
                    frmOK.get_Ok.lblText.Text = "بطاقة مركز الكلفة " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "4")
                    frmOK.get_Ok.lblText.Text = "بطاقة المشروع " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "5")
                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب والمشروع " + dt.Rows[0][0].ToString() + " غير تابعين لبعضهما في بطاقة المشروع";
                if (dt.Rows[0][1].ToString() == "6")
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد المشروع لبطاقة الحساب " + dt.Rows[0][0].ToString();
                if (dt.Rows[0][1].ToString() == "7")
                    frmOK.get_Ok.lblText.Text = "الحساب " + dt.Rows[0][0].ToString() + " تجاوز مخصصاته";
                if (dt.Rows[0][1].ToString() == "8")
                    frmOK.get_Ok.lblText.Text = "وحدة القياس للمادة  " + dt.Rows[0][0].ToString() + " غير صالحة";
                if (dt.Rows[0][1].ToString() == "9")
                    frmOK.get_Ok.lblText.Text = "حركة سالبة على بطاقة الحساب " + dt.Rows[0][0].ToString();
                if (dt.Rows[0][1].ToString() == "10")
                    frmOK.get_Ok.lblText.Text = "غير مسموح اختيار مركز كلفة لبطاقة الحساب " + dt.Rows[0][0].ToString();
                if (dt.Rows[0][1].ToString() == "11")
                    frmOK.get_Ok.lblText.Text = " بطاقة الحساب " + dt.Rows[0][0].ToString() + " مكررة في طرفي المدين والدائن";
                if (dt.Rows[0][1].ToString() == "12")
                    frmOK.get_Ok.lblText.Text = " يجب تحديد الرقم التسلسلي لبطاقة المادة  " + dt.Rows[0][0].ToString();
                if (dt.Rows[0][1].ToString() == "13")
                    frmOK.get_Ok.lblText.Text = " كمية المادة  " + dt.Rows[0][0].ToString() + " غير كافية";
                if (dt.Rows[0][1].ToString() == "14")
                    frmOK.get_Ok.lblText.Text = " حركة على مركز الكلفة  " + dt.Rows[0][0].ToString() + " من نوع حساب رئيسي";
                if (dt.Rows[0][1].ToString() == "15")
                    frmOK.get_Ok.lblText.Text = " حركة على الحساب  " + dt.Rows[0][0].ToString() + " من نوع حساب رئيسي";
                if (dt.Rows[0][1].ToString() == "16")
                    frmOK.get_Ok.lblText.Text = " اسم المستودع  " + dt.Rows[0][0].ToString() + " غير معرف";
                if (dt.Rows[0][1].ToString() == "17")
                    frmOK.get_Ok.lblText.Text = " الرف  " + dt.Rows[0][0].ToString() + " غير معرف";
                if (dt.Rows[0][1].ToString() == "18")
                    frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
                if (dt.Rows[0][1].ToString() == "19")
                    frmOK.get_Ok.lblText.Text = "تعذر اختيار بطاقة مشروع للحساب  " + dt.Rows[0][0].ToString();

                // Whatever the code, any row in dt blocks posting. This is the last check, so
                // reaching the final return means every check passed.
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;

            }
            return false;

        }



        /// <summary>
        /// Same contract as CalCardValidate, where true means stop, but with none of the
        /// preparatory updates, permission test or stock and price prompts. Only the first row of
        /// CheckCardValidateDelyIn is read, and only codes 1 to 6 and 10 have messages here.
        /// </summary>
        public bool CalCardValidateDElyIn(string Doc)
        {
            DataTable dt = new DataTable();
            dt = CheckCardValidateDelyIn(Doc);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][1].ToString() == "1")
                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "2")
                    frmOK.get_Ok.lblText.Text = "بطاقة المادة " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "3")
                    frmOK.get_Ok.lblText.Text = "بطاقة مركز الكلفة " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "4")
                    frmOK.get_Ok.lblText.Text = "بطاقة المشروع " + dt.Rows[0][0].ToString() + " غير معرفة";
                if (dt.Rows[0][1].ToString() == "5")
                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب والمشروع " + dt.Rows[0][0].ToString() + " غير تابعين لبعضهما في بطاقة المشروع";
                if (dt.Rows[0][1].ToString() == "6")
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد المشروع لبطاقة الحساب " + dt.Rows[0][0].ToString();
                if (dt.Rows[0][1].ToString() == "10")
                    frmOK.get_Ok.lblText.Text = "غير مسموح اختيار مركز كلفة لبطاقة الحساب " + dt.Rows[0][0].ToString();
                
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;

            }
            return false;

        }

        /// <summary>
        /// Returns true and shows the allocation-exceeded message when CheckDelyOutBalanceLimt
        /// returns any row for the given account and balance. The first cell of the first row
        /// supplies the account name shown, and ActBalance is passed on as text.
        /// </summary>
        public bool CalDelyOutBalanceLimt(string AccID,string ActBalance)
        {
            DataTable dt = new DataTable();
            dt = CheckDelyOutBalanceLimt(AccID,ActBalance);
            if (dt.Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "الحساب " + dt.Rows[0][0].ToString() + " تجاوز مخصصاته";

                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;

            }
            return false;
        }


        /// <summary>
        /// DelyID arrives as a string but is bound to an Int parameter, so it must hold an integer
        /// such as "42"; the conversion happens when the command executes.
        /// </summary>
        public void SetSalesOrderEnd(bool IsEnd ,string DelyID)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];

            sqlParameter[0] = new SqlParameter("@IsEnd", SqlDbType.Bit);
            sqlParameter[0].Value = IsEnd;
            sqlParameter[1] = new SqlParameter("@DelyID", SqlDbType.Int);
            sqlParameter[1].Value = DelyID;
            dataaccesslayer.ExecuteCommand("SetSalesOrderEnd", sqlParameter);
            dataaccesslayer.close();
        }


        /// <summary>
        /// Returns whatever the generateVoucherBarcode procedure selects for the document.
        /// CalCardValidate calls it during its preparatory steps and reads the first cell of the
        /// first row.
        /// </summary>
        public DataTable generateVoucherBarcode(string Doc)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = Doc;
            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("generateVoucherBarcode", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// Looks up a voucher by its barcode text; the shape of the result is set by the
        /// SearchVoucherBarcode procedure.
        /// </summary>
        public DataTable SearchVoucherBarcode(string BarCode)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@BarCode", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = BarCode;
            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("SearchVoucherBarcode", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        public DataTable getAccIDRPT(string AccID)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = AccID;
            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("getAccIDRPT", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        public DataTable getDetalesFromOtherDoc(string Doc,string DocName,string BookNo,string VocherNo,bool IsBarcodeSearch)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[6];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new SqlParameter("@lang", SqlDbType.NVarChar,50);
            sqlParameter[1].Value = Properties.Settings.Default.language;
            sqlParameter[2] = new SqlParameter("@DocName", SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = DocName;
            sqlParameter[3] = new SqlParameter("@VocherNo", SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = VocherNo;
            sqlParameter[4] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            sqlParameter[4].Value = BookNo;
            sqlParameter[5] = new SqlParameter("@IsBarcodeSearch", SqlDbType.Bit);
            sqlParameter[5].Value = IsBarcodeSearch;

            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("getDetalesFromOtherDoc", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }


        public DataTable getSortSettingTB(string Vocher)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@Vocher", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = Vocher;
            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("getSortSettingTB", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }


        /// <summary>
        /// Parameters are added in a different order from the method signature, which is harmless
        /// because they are matched by name.
        /// </summary>
        public void UpdateSortSettingTB(string Vocher, bool SortID, int ID)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[3];

            sqlParameter[0] = new SqlParameter("@SortID", SqlDbType.Bit);
            sqlParameter[0].Value = SortID;
            sqlParameter[1] = new SqlParameter("@ID", SqlDbType.Int);
            sqlParameter[1].Value = ID;
            sqlParameter[2] = new SqlParameter("@Vocher", SqlDbType.NVarChar,50);
            sqlParameter[2].Value = Vocher;
            dataaccesslayer.ExecuteCommand("UpdateSortSettingTB", sqlParameter);
            dataaccesslayer.close();
        }


        /// <summary>
        /// Sends the password text to SetBookPassword as given; how it is stored is up to that
        /// procedure. ChkBookHasPassword and ChkBookPassword read it back through their own
        /// procedures.
        /// </summary>
        public void SetBookPassword(string BookNo, string BookPassword,string Vocher)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[3];

            sqlParameter[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = BookNo;
            sqlParameter[1] = new SqlParameter("@BookPassword", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = BookPassword;
            sqlParameter[2] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = Vocher;
            dataaccesslayer.ExecuteCommand("SetBookPassword", sqlParameter);
            dataaccesslayer.close();
        }

        /// <summary>
        /// BookPasswordRequr treats any returned row as a correct password and an empty table as a
        /// wrong one.
        /// </summary>
        public DataTable ChkBookPassword(string BookNo, string BookPassword, string Vocher)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[3];
            sqlParameter[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = BookNo;
            sqlParameter[1] = new SqlParameter("@BookPassword", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = BookPassword;
            sqlParameter[2] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = Vocher;
            dataaccesslayer.open();
            DataTable dt = new DataTable();
            dt = dataaccesslayer.SelectData("ChkBookPassword", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// BookPasswordRequr reads the stored password from the first cell of the first row; no
        /// row, or an empty cell, means the book has no password.
        /// </summary>
        public DataTable ChkBookHasPassword(string BookNo, string Vocher)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = BookNo;
            sqlParameter[1] = new SqlParameter("@Vocher", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = Vocher;
            dataaccesslayer.open();
            DataTable dt = new DataTable();
            dt = dataaccesslayer.SelectData("ChkBookHasPassword", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// Both copy methods take the user names in the same order, UserTarget then
        /// UserDestination. The direction of the copy is decided by the procedures.
        /// </summary>
        public void copyUserCmdSecure(string UserTarget, string UserDestination)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@UserTarget", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = UserTarget;
            sqlParameter[1] = new SqlParameter("@UserDestination", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = UserDestination;
            dataaccesslayer.ExecuteCommand("copyUserCmdSecure", sqlParameter);
            dataaccesslayer.close();
        }


        public void copyUserMenuePermmisions(string UserTarget, string UserDestination)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@UserTarget", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = UserTarget;
            sqlParameter[1] = new SqlParameter("@UserDestination", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = UserDestination;
            dataaccesslayer.ExecuteCommand("copyUserMenuePermmisions", sqlParameter);
            dataaccesslayer.close();
        }


        /// <summary>
        /// Returns true when the caller may open the book and false otherwise. Any one of four
        /// conditions grants access: no password row, an empty stored password, a stored password
        /// equal to the current user's saved login password, or column 2 of the user's row equal to
        /// "1". Only when all four fail is the password dialog shown.
        /// </summary>
        public bool BookPasswordRequr(string BookNo, string Vocher)
        {
            DataTable dtPass = new DataTable();
            dtPass = ChkBookHasPassword(BookNo, Vocher);
            if (dtPass.Rows.Count == 0) return true;
            if (dtPass.Rows[0][0].ToString() == string.Empty) return true;
            if (dtPass.Rows[0][0].ToString() == Properties.Settings.Default.password) return true;
            if (chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString() == "1") return true;

            DataTable dt = new DataTable();
            frmBookPassword frm = new frmBookPassword();
            frm.SetPassord = false;
            frm.BookNo = BookNo;
            frm.ShowDialog();
            // select == 1 means the user confirmed the dialog, and the typed text is then checked
            // with ChkBookPassword. Cancelling returns false without a message, while a wrong
            // password shows one before returning false.
            if (frm.select == 1)
            {
                dt = ChkBookPassword(BookNo, frm.txt.Text, Vocher);
                if (dt.Rows.Count > 0)
                    return true;
                frmOK.get_Ok.lblText.Text = "كلمة مرور الدفتر غير صحيحة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return false;
            }
            else
            {
                return false;
            }
        }

        public DataTable getAccStatementPrint(string AccID)
            {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@AccID", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = AccID;
            sqlParameter[1] = new SqlParameter("@lang", SqlDbType.NVarChar,50);
            sqlParameter[1].Value = Properties.Settings.Default.language;
            dataaccesslayer.open();
            DataTable dt= new DataTable();
            dt= dataaccesslayer.SelectData("getAccStatementPrint", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// Passes null instead of a parameter array, as the parameterless calls in this class do.
        /// </summary>
        public DataTable PrdNewCoding()
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            DataTable dt = new DataTable();
            dt = dataaccesslayer.SelectData("PrdNewCoding", null);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// Only the document key is sent; no dates are passed from here.
        /// </summary>
        public void UpadteDueDateDelevry(string Doc)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
            sqlParameter[0].Value = Doc;
            dataaccesslayer.ExecuteCommand("UpadteDueDateDelevry", sqlParameter);
            dataaccesslayer.close();
        }




        /// <summary>
        /// The acting user is taken from column 2 of the current user's chech_admin_user row, the
        /// same column BookPasswordRequr compares with "1". Its text is bound to an Int parameter,
        /// so it must be numeric. The same call serves both deleting and restoring, chosen by
        /// IsDeleted.
        /// </summary>
        public void setDocDeleted(string Doc, bool IsDeleted)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[3];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;

            sqlParameter[1] = new SqlParameter("@IsDeleted", SqlDbType.Bit);
            sqlParameter[1].Value = IsDeleted;

            sqlParameter[2] = new SqlParameter("@userID", SqlDbType.Int);
            sqlParameter[2].Value = chech_admin_user(Properties.Settings.Default.User).Rows[0][2].ToString();

            dataaccesslayer.ExecuteCommand("setDocDeleted", sqlParameter);
            dataaccesslayer.close();
        }


        /// <summary>
        /// True only when both don checks return true; getDocIsSimplifiedEddition sends this result
        /// to the database as a bit.
        /// </summary>
        public bool IsSimpyfiedEddition()
        {
            if(don.Don_active() && don.ALTENIXVer())
                return true;
            return false;
        }

        /// <summary>
        /// The edition flag is recomputed through IsSimpyfiedEddition on every call and sent next
        /// to the document key.
        /// </summary>
        public DataTable getDocIsSimplifiedEddition(string Doc)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new SqlParameter("@IsSimplifiedEddition", SqlDbType.Bit);
            sqlParameter[1].Value= IsSimpyfiedEddition();
            dataaccesslayer.open();
            DataTable dt = new DataTable();
            dt = dataaccesslayer.SelectData("getDocIsSimplifiedEddition", sqlParameter);
            dataaccesslayer.close();
            return dt;
        }

        /// <summary>
        /// Sends the given password text to the UpdatePassword procedure for the named user.
        /// </summary>
        public void UpdatePassword(string UserName, string Password)
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@UserName", SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = UserName;
            sqlParameter[1] = new SqlParameter("@Password", SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = Password;
            dataaccesslayer.ExecuteCommand("UpdatePassword", sqlParameter);
            dataaccesslayer.close();
        }

        /// <summary>
        /// Another parameterless read, returning the rows selected by getFastReportRpt.
        /// </summary>
        public DataTable getFastReportRpt()
        {
            DataAccessLayer dataaccesslayer = new DataAccessLayer();
            dataaccesslayer.open();
            DataTable dt = new DataTable();
            dt = dataaccesslayer.SelectData("getFastReportRpt", null);
            dataaccesslayer.close();
            return dt;
        }

    }
}
