/*
 * Wraps the payment-book and project-payment database calls behind plain .NET arguments. Each
 * method creates its own DataAccessLayer and opens it. It fills a fixed-size SqlParameter array,
 * runs one named routine through SelectData (which returns a DataTable) or ExecuteCommand (which
 * returns nothing to the caller), then closes it. The class has no fields, so no state carries
 * from one call to the next, and any required order of calls lives in the routines or the callers.
 * The Doc text is the key passed to the add, update, detail-line, delete-lines and posting
 * methods. Four of the read methods also send the current application language setting.
 */
using System;
using ALTENIX.Properties;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;

namespace ALTENIX.BL
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to its assembly. With no fields and no
    /// constructor, every instance behaves the same and can be created just for one call.
    /// </summary>
    class PrjPayment
    {
        //**************************************************************
        // الحصول على تفاصيل صرف المشروع
        //**************************************************************
        public DataTable getPrjDetalesPayment(String Prj)
        {
            // A fresh DataAccessLayer per call keeps each method self-contained. Here open is
            // called before SelectData and close after it, the same pattern every method in the
            // class repeats.
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();

            // Two slots, for the project key and the language. The array length must equal the
            // number of slots filled, since an unset index would pass a null element on to
            // SelectData.
            SqlParameter[] paramArr = new SqlParameter[2];

            // Size 50 bounds the project text; SqlClient cuts input values longer than a
            // parameter's Size down to that Size.
            paramArr[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
            paramArr[0].Value = Prj;

            paramArr[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            // Read at call time, so a change to Settings.Default.language affects the next call of
            // this and the other language-aware reads.
            paramArr[1].Value = Settings.Default.language;

            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            // The empty DataTable made on the line above is replaced by the one SelectData
            // returns. The caller gets that table with the columns the routine produces.
            dt = OBJdatabaseOBJ.SelectData("getPrjDetalesPayment", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }

        //**************************************************************
        // الحصول على دفاتر ان
        //**************************************************************
        public DataTable get_PrjPaymentr_book()
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            // Passes null for the parameter list since this routine gets no arguments;
            // get_last_PrjPayment_ID does the same.
            dt = OBJdatabaseOBJ.SelectData("get_PrjPaymentr_book", null);
            OBJdatabaseOBJ.close();
            return dt;
        }


        //**************************************************************
        // اضافه دفتر
        //**************************************************************
        public void create_PrjPayment_book(int DelyBookNo, String DelyBookName, String StartNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            // Write methods open the connection before building parameters, unlike the reads. The
            // order makes no difference, because the SqlParameter objects are plain objects until
            // ExecuteCommand uses them.
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[3];

            // The book number travels as Int, while its name and start number are text of up to 50
            // characters. StartNo is text here but Int in UpdatePrjPayment.
            paramArr[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            paramArr[0].Value = DelyBookNo;
            paramArr[1] = new SqlParameter("@DelyBookName", SqlDbType.NVarChar, 50);
            paramArr[1].Value = DelyBookName;
            paramArr[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            paramArr[2].Value = StartNo;

            // The method returns nothing, so a caller learns of a failure only through an
            // exception that escapes this call.
            OBJdatabaseOBJ.ExecuteCommand("create_PrjPayment_book", paramArr);
            OBJdatabaseOBJ.close();
        }

        //**************************************************************
        // تعديل دفتر
        //**************************************************************
        public void update_PrjPayment_book(int EntBookNo, String EntBookName, String StartNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[3];

            // Same shape as create_PrjPayment_book, but the parameter names are @EntBookNo and
            // @EntBookName. They must match this routine's own parameter names, not the create
            // method's.
            paramArr[0] = new SqlParameter("@EntBookNo", SqlDbType.Int);
            paramArr[0].Value = EntBookNo;
            paramArr[1] = new SqlParameter("@EntBookName", SqlDbType.NVarChar, 50);
            paramArr[1].Value = EntBookName;
            paramArr[2] = new SqlParameter("@StartNo", SqlDbType.NVarChar, 50);
            paramArr[2].Value = StartNo;

            OBJdatabaseOBJ.ExecuteCommand("update_PrjPayment_book", paramArr);
            OBJdatabaseOBJ.close();
        }



        //**************************************************************
        // الحصول على الرقم التسلسلي لآخر ادخال
        //**************************************************************

        public DataTable get_last_PrjPayment_ID()
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            // The ID comes back inside a DataTable rather than as a scalar, so callers read it
            // from a row and column of the result.
            dt = OBJdatabaseOBJ.SelectData("get_last_PrjPayment_ID", null);
            OBJdatabaseOBJ.close();
            return dt;
        }

        //**************************************************************
        // الحصول على الرقم التسلسلي للفاتورة المسلسلة
        //**************************************************************

        public DataTable get_PrjPayment_no(int DelyBookNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            SqlParameter[] paramArr = new SqlParameter[1];
            // The book number is an int argument here, so its type is checked at compile time.
            // This differs from AddPrjPayment, which takes text for its Int parameters.
            paramArr[0] = new SqlParameter("@DelyBookNo", SqlDbType.Int);
            paramArr[0].Value = DelyBookNo;

            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("get_PrjPayment_no", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }
        //**************************************************************
        // اضافه دفعة
        //**************************************************************
        public void AddPrjPayment(String PaymentNo, DateTime PaymentDate, String Doc, String PaymentID, String PrjPaymentBookNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[5];

            // PaymentNo arrives as a string but the parameter is Int, so SqlClient converts it
            // when the command runs. "42" works, while "42a" or an empty string makes the call
            // throw.
            paramArr[0] = new SqlParameter("@PaymentNo", SqlDbType.Int);
            paramArr[0].Value = PaymentNo;
            // SqlDbType.Date keeps only the calendar day of PaymentDate. A value of 15:30 on a
            // given day is sent as that day alone.
            paramArr[1] = new SqlParameter("@PaymentDate", SqlDbType.Date);
            paramArr[1].Value = PaymentDate;
            paramArr[2] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[2].Value = Doc;
            // PaymentID and PrjPaymentBookNo follow the same string-to-Int rule as PaymentNo: each
            // must be text that parses as a whole number.
            paramArr[3] = new SqlParameter("@PaymentID", SqlDbType.Int);
            paramArr[3].Value = PaymentID;
            paramArr[4] = new SqlParameter("@PrjPaymentBookNo", SqlDbType.Int);
            paramArr[4].Value = PrjPaymentBookNo;

            // Add sends only these five values. Remarks, project figures, accounts and amounts are
            // sent by UpdatePrjPayment, which uses the same PaymentNo, Doc, PaymentID and book
            // keys.
            OBJdatabaseOBJ.ExecuteCommand("AddPrjPayment", paramArr);
            OBJdatabaseOBJ.close();
        }
        //**************************************************************
        // تعديل دفعة
        //**************************************************************
        public void UpdatePrjPayment(String PaymentNo, DateTime PaymentDate, String Remarks, String Doc, String PaymentID, String PrjPaymentBookNo, String BookName, String StartNo,
            String Project, String txtPrjVal, String txtAdv, String txtStageNo, String txtPrevPrec, String txtCurentPrev, String txtNetPerce, String txtAllconsPerec, String txtsuperPerce,
            String txtconsuNet, String txtConsPerce, String txtContraNet, String txtAccID1, String txtAccID2, String txtAccID3, String txtAccID4, String txtAccID5, String txtAccID6,
            String txtAmt1, String txtAmt2, String txtAmt3, String txtAmt4, String txtAmt5, String txtAmt6, String txtCostID, String txtDeteles, String txtDebitTotal, String txtCreditTotal, String TaxNo,
             String txtAccID7, String txtAmt7)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            // 39 slots, indices 0 to 38, each filled exactly once below. Adding an argument means
            // raising this size and filling the new index, or a null element reaches
            // ExecuteCommand.
            SqlParameter[] paramArr = new SqlParameter[39];

            // The header values (number, date, remarks, document, IDs, book name, start number)
            // take slots 0 to 7. Remarks allows 200 characters, the widest field in this call.
            paramArr[0] = new SqlParameter("@PaymentNo", SqlDbType.Int);
            paramArr[0].Value = PaymentNo;
            paramArr[1] = new SqlParameter("@PaymentDate", SqlDbType.Date);
            paramArr[1].Value = PaymentDate;
            paramArr[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            paramArr[2].Value = Remarks;
            paramArr[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[3].Value = Doc;
            paramArr[4] = new SqlParameter("@PaymentID", SqlDbType.Int);
            paramArr[4].Value = PaymentID;
            paramArr[5] = new SqlParameter("@PrjPaymentBookNo", SqlDbType.Int);
            paramArr[5].Value = PrjPaymentBookNo;
            paramArr[6] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            paramArr[6].Value = BookName;
            // StartNo is typed Int here, though the book methods send it as text, so a non-numeric
            // StartNo makes this call fail at execution.
            paramArr[7] = new SqlParameter("@StartNo", SqlDbType.Int);
            paramArr[7].Value = StartNo;
            paramArr[8] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            paramArr[8].Value = Project;
            // Project value, advance, stage and the percentage and net fields go as NVarChar(50)
            // text exactly as given. For example, "12.5" and "12,5" both reach the routine
            // unchanged.
            paramArr[9] = new SqlParameter("@txtPrjVal", SqlDbType.NVarChar, 50);
            paramArr[9].Value = txtPrjVal;
            paramArr[10] = new SqlParameter("@txtAdv", SqlDbType.NVarChar, 50);
            paramArr[10].Value = txtAdv;
            paramArr[11] = new SqlParameter("@txtStageNo", SqlDbType.NVarChar, 50);
            paramArr[11].Value = txtStageNo;
            paramArr[12] = new SqlParameter("@txtPrevPrec", SqlDbType.NVarChar, 50);
            paramArr[12].Value = txtPrevPrec;
            paramArr[13] = new SqlParameter("@txtCurentPrev", SqlDbType.NVarChar, 50);
            paramArr[13].Value = txtCurentPrev;
            paramArr[14] = new SqlParameter("@txtNetPerce", SqlDbType.NVarChar, 50);
            paramArr[14].Value = txtNetPerce;
            paramArr[15] = new SqlParameter("@txtAllconsPerec", SqlDbType.NVarChar, 50);
            paramArr[15].Value = txtAllconsPerec;
            paramArr[16] = new SqlParameter("@txtsuperPerce", SqlDbType.NVarChar, 50);
            paramArr[16].Value = txtsuperPerce;
            paramArr[17] = new SqlParameter("@txtconsuNet", SqlDbType.NVarChar, 50);
            paramArr[17].Value = txtconsuNet;
            paramArr[18] = new SqlParameter("@txtConsPerce", SqlDbType.NVarChar, 50);
            paramArr[18].Value = txtConsPerce;
            paramArr[19] = new SqlParameter("@txtContraNet", SqlDbType.NVarChar, 50);
            paramArr[19].Value = txtContraNet;
            // Six numbered account/amount pairs fill slots 20 to 31, with accounts at 20–25 and
            // amounts at 26–31. The seventh pair sits at 37–38, after TaxNo.
            paramArr[20] = new SqlParameter("@txtAccID1", SqlDbType.NVarChar, 50);
            paramArr[20].Value = txtAccID1;
            paramArr[21] = new SqlParameter("@txtAccID2", SqlDbType.NVarChar, 50);
            paramArr[21].Value = txtAccID2;
            paramArr[22] = new SqlParameter("@txtAccID3", SqlDbType.NVarChar, 50);
            paramArr[22].Value = txtAccID3;
            paramArr[23] = new SqlParameter("@txtAccID4", SqlDbType.NVarChar, 50);
            paramArr[23].Value = txtAccID4;
            paramArr[24] = new SqlParameter("@txtAccID5", SqlDbType.NVarChar, 50);
            paramArr[24].Value = txtAccID5;
            paramArr[25] = new SqlParameter("@txtAccID6", SqlDbType.NVarChar, 50);
            paramArr[25].Value = txtAccID6;
            paramArr[26] = new SqlParameter("@txtAmt1", SqlDbType.NVarChar, 50);
            paramArr[26].Value = txtAmt1;
            paramArr[27] = new SqlParameter("@txtAmt2", SqlDbType.NVarChar, 50);
            paramArr[27].Value = txtAmt2;
            paramArr[28] = new SqlParameter("@txtAmt3", SqlDbType.NVarChar, 50);
            paramArr[28].Value = txtAmt3;
            paramArr[29] = new SqlParameter("@txtAmt4", SqlDbType.NVarChar, 50);
            paramArr[29].Value = txtAmt4;
            paramArr[30] = new SqlParameter("@txtAmt5", SqlDbType.NVarChar, 50);
            paramArr[30].Value = txtAmt5;
            paramArr[31] = new SqlParameter("@txtAmt6", SqlDbType.NVarChar, 50);
            paramArr[31].Value = txtAmt6;
            paramArr[32] = new SqlParameter("@txtCostID", SqlDbType.NVarChar, 50);
            // In this method only the cost ID maps an empty string to DBNull, so "" becomes SQL
            // NULL while any other text, even a space, is sent as is. A null argument is not equal
            // to string.Empty, so it is assigned directly rather than turned into DBNull.
            if (txtCostID != string.Empty)
                paramArr[32].Value = txtCostID;
            else
                paramArr[32].Value = System.DBNull.Value;
            // Details allow 100 characters, double the 50 used by most text fields in this call.
            paramArr[33] = new SqlParameter("@txtDeteles", SqlDbType.NVarChar, 100);
            paramArr[33].Value = txtDeteles;
            paramArr[34] = new SqlParameter("@txtDebitTotal", SqlDbType.NVarChar, 50);
            paramArr[34].Value = txtDebitTotal;
            // The debit and credit totals are passed through as two separate text values; this
            // method does not compare them.
            paramArr[35] = new SqlParameter("@txtCreditTotal", SqlDbType.NVarChar, 50);
            paramArr[35].Value = txtCreditTotal;
            paramArr[36] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            paramArr[36].Value = TaxNo;
            paramArr[37] = new SqlParameter("@txtAccID7", SqlDbType.NVarChar, 50);
            paramArr[37].Value = txtAccID7;
            paramArr[38] = new SqlParameter("@txtAmt7", SqlDbType.NVarChar, 50);
            paramArr[38].Value = txtAmt7;

            OBJdatabaseOBJ.ExecuteCommand("UpdatePrjPayment", paramArr);
            OBJdatabaseOBJ.close();
        }

        public DataTable getPrjPayment(int PrjPaymentBookNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();

            SqlParameter[] paramArr = new SqlParameter[2];

            paramArr[0] = new SqlParameter("@PrjPaymentBookNo", SqlDbType.Int);
            // Selects payments by the book number, sent as Int, together with the language
            // setting.
            paramArr[0].Value = PrjPaymentBookNo;
            paramArr[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Settings.Default.language;

            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("getPrjPayment", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }

        //**************************************************************
        // الحصول الاعدادات
        //**************************************************************
        public DataTable getPrjPaymentOption(String DelyBookNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();

            SqlParameter[] paramArr = new SqlParameter[2];

            // Here the book number is text (NVarChar 50), while get_PrjPayment_no sends the same
            // @DelyBookNo name as Int. Callers pass the number in its text form.
            paramArr[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            paramArr[0].Value = DelyBookNo;
            paramArr[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Settings.Default.language;

            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("getPrjPaymentOption", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }


        /// <summary>
        /// Writes one book's settings in a single call. All 13 values are sent together, so a
        /// caller changing one setting still supplies every other one.
        /// </summary>
        public void setPrjPaymentOption(String DelyBookNo, String txtTaxID, Boolean chkIncludeTax, Boolean rdbConsut, String txtKafala, String txtConsPerceSet,
            String txtsuperPerceSet, String txtAllconsPerecSet, String txtOrgin, String txtTaxType, String Document, String CostID, String PayReport)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();

            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[13];

            // The slot order differs from the argument order; for example, Document is the
            // eleventh argument but goes in slot 1. Each parameter carries its own name, so only
            // the name and the slot being filled matter.
            paramArr[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            paramArr[0].Value = DelyBookNo;
            paramArr[1] = new SqlParameter("@Document", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Document;
            paramArr[2] = new SqlParameter("@txtTaxID", SqlDbType.NVarChar, 50);
            paramArr[2].Value = txtTaxID;
            // The two Boolean flags are sent as SQL bit values, where true becomes 1 and false
            // becomes 0.
            paramArr[3] = new SqlParameter("@chkIncludeTax", SqlDbType.Bit);
            paramArr[3].Value = chkIncludeTax;
            paramArr[4] = new SqlParameter("@rdbConsut", SqlDbType.Bit);
            paramArr[4].Value = rdbConsut;
            paramArr[5] = new SqlParameter("@txtKafala", SqlDbType.NVarChar, 50);
            paramArr[5].Value = txtKafala;
            paramArr[6] = new SqlParameter("@txtConsPerceSet", SqlDbType.NVarChar, 50);
            paramArr[6].Value = txtConsPerceSet;
            paramArr[7] = new SqlParameter("@txtsuperPerceSet", SqlDbType.NVarChar, 50);
            paramArr[7].Value = txtsuperPerceSet;
            paramArr[8] = new SqlParameter("@txtAllconsPerecSet", SqlDbType.NVarChar, 50);
            paramArr[8].Value = txtAllconsPerecSet;
            paramArr[9] = new SqlParameter("@txtOrgin", SqlDbType.NVarChar, 50);
            paramArr[9].Value = txtOrgin;
            paramArr[10] = new SqlParameter("@txtTaxType", SqlDbType.NVarChar, 50);
            paramArr[10].Value = txtTaxType;
            paramArr[11] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            paramArr[11].Value = CostID;
            paramArr[12] = new SqlParameter("@PayReport", SqlDbType.NVarChar, 50);
            paramArr[12].Value = PayReport;

            OBJdatabaseOBJ.ExecuteCommand("setPrjPaymentOption", paramArr);
            OBJdatabaseOBJ.close();
        }

        //**************************************************************
        // اضافه  تفاصيل القيد
        //**************************************************************
        public void add_PrjPaymentAcc_deteles(String AccID, String Debit, String Credit, String Deteles, String Doc, DateTime AccDate, String post,
              String PrjPaymentID, String PrjPaymentNo, String CostID, String Project, String OP, String TaxType, String LoacalizationInEnt, String TaxNo, String AccBook, Boolean IsPrjPaymentTable)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            // Sends one entry detail line per call. All 17 slots are filled, but not in index
            // order: index 9 is set last.
            SqlParameter[] paramArr = new SqlParameter[17];

            paramArr[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            paramArr[0].Value = AccID;
            paramArr[1] = new SqlParameter("@Debit", SqlDbType.Money);
            // Debit and Credit are Money, and an empty string becomes 0. So Debit "" with Credit
            // "250" sends 0 and 250. A null string is not string.Empty and goes through as null.
            if (Debit != string.Empty)
                paramArr[1].Value = Debit;
            else
                paramArr[1].Value = 0;
            paramArr[2] = new SqlParameter("@Credit", SqlDbType.Money);
            if (Credit != string.Empty)
                paramArr[2].Value = Credit;
            else
                paramArr[2].Value = 0;
            paramArr[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 200);
            paramArr[3].Value = Deteles;
            paramArr[4] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[4].Value = Doc;
            paramArr[5] = new SqlParameter("@AccDate", SqlDbType.Date);
            paramArr[5].Value = AccDate;
            paramArr[6] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            paramArr[6].Value = post;
            // PrjPaymentID and PrjPaymentNo are strings bound to Int, so each must parse as a
            // whole number when the command runs.
            paramArr[7] = new SqlParameter("@PrjPaymentID", SqlDbType.Int);
            paramArr[7].Value = PrjPaymentID;
            paramArr[8] = new SqlParameter("@PrjPaymentNo", SqlDbType.Int);
            paramArr[8].Value = PrjPaymentNo;
            paramArr[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
            // Unlike Debit and Credit, an empty CostID or Project becomes DBNull rather than a
            // default value, so blanks are stored as SQL NULL.
            if (CostID != string.Empty)
                paramArr[10].Value = CostID;
            else
                paramArr[10].Value = System.DBNull.Value;
            paramArr[11] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            if (Project != string.Empty)
                paramArr[11].Value = Project;
            else
                paramArr[11].Value = System.DBNull.Value;
            paramArr[12] = new SqlParameter("@OP", SqlDbType.NVarChar, 50);
            paramArr[12].Value = OP;
            paramArr[13] = new SqlParameter("@TaxType", SqlDbType.NVarChar, 50);
            paramArr[13].Value = TaxType;
            paramArr[14] = new SqlParameter("@LoacalizationInEnt", SqlDbType.NVarChar, 50);
            paramArr[14].Value = LoacalizationInEnt;
            // Slot 9 is filled here, after slots 10 to 14. Any index left unset would leave a null
            // element in the array handed to ExecuteCommand.
            paramArr[9] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            paramArr[9].Value = TaxNo;
            // AccBook is text bound to Int and follows the same parse rule. IsPrjPaymentTable
            // below is sent as a bit.
            paramArr[15] = new SqlParameter("@AccBook", SqlDbType.Int);
            paramArr[15].Value = AccBook;
            paramArr[16] = new SqlParameter("@IsPrjPaymentTable", SqlDbType.Bit);
            paramArr[16].Value = IsPrjPaymentTable;

            OBJdatabaseOBJ.ExecuteCommand("add_PrjPaymentAcc_deteles", paramArr);
            OBJdatabaseOBJ.close();
        }

        //**************************************************************
        // حذف تفاصيل القيد
        //**************************************************************
        public void delete_ent_for_update(String Doc)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[1];

            // Only the Doc text identifies what this routine acts on; no ID or book number is
            // sent.
            paramArr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[0].Value = Doc;

            OBJdatabaseOBJ.ExecuteCommand("delete_ent_for_update", paramArr);
            OBJdatabaseOBJ.close();
        }
        //**************************************************************
        // ترحيل الفاتوره
        //**************************************************************
        public void post_PrjPayment_no(String Doc, String post)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[2];

            // post_PrjPayment_no and post_ent_deteles take the same Doc and post pair and call
            // different routines. Here post is text, not a bit.
            paramArr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[0].Value = Doc;
            paramArr[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            paramArr[1].Value = post;

            OBJdatabaseOBJ.ExecuteCommand("post_PrjPayment_no", paramArr);
            OBJdatabaseOBJ.close();
        }
        //**************************************************************
        // ترحيل القيد
        //**************************************************************
        public void post_ent_deteles(String Doc, String post)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[2];

            // Mirrors post_PrjPayment_no with the same two parameters, sending them to
            // post_ent_deteles.
            paramArr[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            paramArr[0].Value = Doc;
            paramArr[1] = new SqlParameter("@post", SqlDbType.NVarChar, 50);
            paramArr[1].Value = post;
            OBJdatabaseOBJ.ExecuteCommand("post_ent_deteles", paramArr);
            OBJdatabaseOBJ.close();
        }


        //**************************************************************
        // الغاء الفاتوره
        //**************************************************************
        public void DeletePrjPayment(String PaymentID)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[1];
            // @PaymentID is NVarChar(50) here, although AddPrjPayment and UpdatePrjPayment send a
            // parameter of that name as Int. The given text is passed without conversion.
            paramArr[0] = new SqlParameter("@PaymentID", SqlDbType.NVarChar, 50);
            paramArr[0].Value = PaymentID;

            OBJdatabaseOBJ.ExecuteCommand("DeletePrjPayment", paramArr);
            OBJdatabaseOBJ.close();
        }

        //**************************************************************
        // الحصول على دفعات المشروع
        //**************************************************************
        public DataTable getPrjPaymentStageNo(String Project)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();

            SqlParameter[] paramArr = new SqlParameter[1];

            // Filters by the project text alone, and no language setting is sent, unlike
            // getPrjDetalesPayment, which takes the same kind of project key.
            paramArr[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            paramArr[0].Value = Project;
            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("getPrjPaymentStageNo", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }

        public DataTable getPrjPaymentTable(String PrjPaymentID)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            SqlParameter[] paramArr = new SqlParameter[2];

            // PrjPaymentID is sent as text here, and the language slot in this method is named
            // @Lang.
            paramArr[0] = new SqlParameter("@PrjPaymentID", SqlDbType.NVarChar, 50);
            paramArr[0].Value = PrjPaymentID;

            paramArr[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            paramArr[1].Value = Settings.Default.language;

            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("getPrjPaymentTable", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }

        public DataTable chck_prjpay_sort(String book)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            SqlParameter[] paramArr = new SqlParameter[1];

            // The book goes as text here, while sort_Prjpay_not_no sends @book as Int. The result
            // table is returned unchanged for the caller to inspect.
            paramArr[0] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
            paramArr[0].Value = book;
           
            OBJdatabaseOBJ.open();
            DataTable dt = new DataTable();
            dt = OBJdatabaseOBJ.SelectData("chck_prjpay_sort", paramArr);
            OBJdatabaseOBJ.close();
            return dt;
        }



        //**************************************************************
        // ترتيب الفاتوره الغير مسلسلة
        //**************************************************************
        public void sort_Prjpay_not_no(int book,int startBookNo)
        {
            DataAccessLayer OBJdatabaseOBJ = new DataAccessLayer();
            OBJdatabaseOBJ.open();

            SqlParameter[] paramArr = new SqlParameter[2];

            // Both values are int arguments bound to Int parameters, so no text conversion can
            // fail inside SqlClient. The book and its start number are handed straight to the
            // routine.
            paramArr[0] = new SqlParameter("@book", SqlDbType.Int);
            paramArr[0].Value = book;
            paramArr[1] = new SqlParameter("@startBookNo", SqlDbType.Int);
            paramArr[1].Value = startBookNo;

            OBJdatabaseOBJ.ExecuteCommand("sort_Prjpay_not_no", paramArr);
            OBJdatabaseOBJ.close();
        }

    }
}
