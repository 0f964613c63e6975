/*
 * Wraps the database calls for inventory settlement documents: their books, header rows, detail
 * lines, account lines, posting flags and recycling. Form values arrive as strings, ints, dates
 * and bools, and each method turns them into typed SqlParameters. Every method creates its own
 * DataAccessLayer and opens it. It then passes a routine name identical to its own method name,
 * plus its parameter array or null, and closes the layer afterwards. The class itself keeps no
 * fields. Methods that return a DataTable go through SelectData, and the rest go through
 * ExecuteCommand and return nothing. Several methods map an exactly empty string to DBNull before
 * a numeric, date or text parameter is sent.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly. It holds no state, so any
    /// instance can serve any call, and calls carry nothing over from one to the next.
    /// </summary>
    class InventorySettlement
    {

        /// <summary>
        /// Passes null instead of a parameter array, so the routine runs unfiltered. The table
        /// SelectData produces is returned as is.
        /// </summary>
        public System.Data.DataTable get_InventorySettlement_book()
        {
            // A new DataAccessLayer is opened for this call alone and closed before returning, so
            // callers read the returned DataTable after the connection has been closed.
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_InventorySettlement_book", null);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Sends the book number as Int, while the name and the starting number go as NVarChar(50).
        /// StartNo is therefore text here, although sort_InventorySettlement_no takes its start
        /// number as an int. Strings longer than 50 characters are cut to the parameter size when
        /// sent.
        /// </summary>
        public void create_InventorySettlement_book(int PruchBookNo, string PruchBookName, string StartNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[3];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = PruchBookNo;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@PruchBookName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = PruchBookName;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = StartNo;
            DAL.ExecuteCommand("create_InventorySettlement_book", sqlParameter);
            DAL.close();
        }

        public void update_InventorySettlement_book(int EntBookNo, string EntBookName, string StartNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[3];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@EntBookNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = EntBookNo;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@EntBookName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = EntBookName;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = StartNo;
            DAL.ExecuteCommand("update_InventorySettlement_book", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Filters by book number sent as Int. The parameter array is built before open is called,
        /// while the write methods open first. Either order works, because building SqlParameter
        /// objects does not touch the database.
        /// </summary>
        public System.Data.DataTable get_last_InventorySettlement(int PruchBookNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = PruchBookNo;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_last_InventorySettlement", sqlParameter);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Doc and post both go as NVarChar(50), so the posting flag is passed as text, not as a
        /// bool. An empty post is sent as an empty string, not as NULL.
        /// </summary>
        public void post_ent_deteles(string Doc, string post)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[2];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = post;
            DAL.ExecuteCommand("post_ent_deteles", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Takes the same Doc and post pair as post_ent_deteles and differs only in the routine it
        /// runs. Callers pick between the two by which method they call.
        /// </summary>
        public void post_InventorySettlement(string Doc, string post)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[2];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = post;
            DAL.ExecuteCommand("post_InventorySettlement", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Sends RowNumCont as a third value beside Doc and post. It is text, NVarChar(50), even
        /// though it holds a row count or number chosen by the caller.
        /// </summary>
        public void post_InventorySettlement_deteles(string Doc, string post, string RowNumCont)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[3];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@post", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = post;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = RowNumCont;
            DAL.ExecuteCommand("post_InventorySettlement_deteles", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Identifies its target only by the Doc text. Which rows move is decided entirely by the
        /// routine that runs.
        /// </summary>
        public void sent_ent_detles_to_recycle(string Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            DAL.ExecuteCommand("sent_ent_detles_to_recycle", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Takes the same single Doc key as sent_ent_detles_to_recycle and runs a different
        /// routine.
        /// </summary>
        public void sent_InventorySettlement_no_to_recycle(string Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            DAL.ExecuteCommand("sent_InventorySettlement_no_to_recycle", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Sends both book and startBookNo as Int. chck_InventorySettlement_sort takes book as
        /// NVarChar(50) instead. A caller that checks and then sorts the same book passes it once
        /// as text, such as "3", and once as a number, such as 3.
        /// </summary>
        public void sort_InventorySettlement_no(int book, int startBookNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[2];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = book;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@startBookNo", System.Data.SqlDbType.Int);
            sqlParameter[1].Value = startBookNo;
            DAL.ExecuteCommand("sort_InventorySettlement_no", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Returns the table produced by chck_InventorySettlement_sort for one book, given as text.
        /// Callers read the outcome of the check from its rows.
        /// </summary>
        public System.Data.DataTable chck_InventorySettlement_sort(string book)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = book;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("chck_InventorySettlement_sort", sqlParameter);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Sends only the Doc key as NVarChar(50), like the recycle methods. Nothing else narrows
        /// what the routine acts on.
        /// </summary>
        public void delete_ent_for_update(string Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            DAL.ExecuteCommand("delete_ent_for_update", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Runs without parameters, passing null, and returns the resulting table unchanged.
        /// Callers read the value they need from its rows.
        /// </summary>
        public System.Data.DataTable get_last_InventorySettlement_ID()
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_last_InventorySettlement_ID", null);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Filters by book number as Int, the same way get_last_InventorySettlement does. The two
        /// differ only in the routine name.
        /// </summary>
        public System.Data.DataTable get_InventorySettlementNo_no(int PruchBookNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = PruchBookNo;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_InventorySettlementNo_no", sqlParameter);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Fills exactly seven slots. PruchNo and PruchID arrive as strings and are sent as
        /// NVarChar(50). OP is a string placed in a Money parameter, so it must hold text that
        /// converts to a money amount, such as "125.50"; the conversion happens when the command
        /// executes. Unlike the detail method, no empty-string check is applied here.
        /// </summary>
        public void add_InventorySettlement_acc(string Doc, DateTime AccDate, string PruchNo, string PruchID, string RowNumCont, string OP, string StockBook)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[7];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            sqlParameter[1].Value = AccDate;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("PruchID", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = PruchID;
            sqlParameter[3] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = PruchNo;
            sqlParameter[4] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[4].Value = RowNumCont;
            sqlParameter[5] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money);
            sqlParameter[5].Value = OP;
            sqlParameter[6] = new System.Data.SqlClient.SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[6].Value = StockBook;
            DAL.ExecuteCommand("add_InventorySettlement_acc", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Sends ten parameters. The number, book number and ID go as Int. The date goes as Date,
        /// so any time part of PruchDate is dropped. Remarks goes as NChar(200), and the remaining
        /// text goes as NVarChar(50). Inrecyle is a text flag set by the caller, and BookName and
        /// StartNo are sent alongside the numeric book number.
        /// </summary>
        public void add_InventorySettlement_no(int PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, int PruchBookNo, string Inrecyle, int PruchID,string BookName,string StartNo)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[10];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = PruchNo;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@PruchDate", System.Data.SqlDbType.Date);
            sqlParameter[1].Value = PruchDate;
            // NChar is a fixed-length type, so a shorter Remarks value is padded with spaces to
            // 200 characters as an nchar value. addInventorySettlementDetales sends its Remarks as
            // NVarChar(50) instead.
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            sqlParameter[2].Value = Remarks;
            sqlParameter[3] = new System.Data.SqlClient.SqlParameter("@Pruchpost", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = Pruchpost;
            sqlParameter[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[4].Value = Doc;
            sqlParameter[5] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);
            sqlParameter[5].Value = PruchBookNo;
            sqlParameter[6] = new System.Data.SqlClient.SqlParameter("@Inrecyle", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[6].Value = Inrecyle;
            sqlParameter[7] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.Int);
            sqlParameter[7].Value = PruchID;
            sqlParameter[8] = new System.Data.SqlClient.SqlParameter("@BookName", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[8].Value = BookName;
            sqlParameter[9] = new System.Data.SqlClient.SqlParameter("@StartNo", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[9].Value = StartNo;

            DAL.ExecuteCommand("add_InventorySettlement_no", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Sends 23 parameters in one call: the header fields, the store, the error and voucher
        /// texts, five tax flags with their five value texts, the tax amount, the localization text
        /// and two Money percentages. Apart from the two percentages, every string is sent exactly
        /// as given, with no empty-string check.
        /// </summary>
        public void update_InventorySettlement_no(string PruchNo, DateTime PruchDate, string Remarks, string Pruchpost, string Doc, string PruchBookNo, string error, string VoucherInfo, string stor, bool chkTax1, bool chkTax2, bool chkTax3, bool chkTax4, bool chkTax5, string lblTax1Value1, string lblTax1Value2, string lblTax1Value3, string lblTax1Value4, string lblTax1Value5, string lblTaxAmount, string TaxMetgaenPersent, string TaxMetgaenPersentTotal, string Loacalization)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[23];
            // PruchNo arrives as a string but goes into an Int parameter, and PruchBookNo does the
            // same further down. Text such as "12" converts when the command runs, but "12a" or an
            // empty string cannot convert.
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int);
            sqlParameter[0].Value = PruchNo;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@PruchDate", System.Data.SqlDbType.Date);
            sqlParameter[1].Value = PruchDate;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NChar, 200);
            sqlParameter[2].Value = Remarks;
            sqlParameter[3] = new System.Data.SqlClient.SqlParameter("@Pruchpost", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = Pruchpost;
            sqlParameter[4] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[4].Value = Doc;
            sqlParameter[5] = new System.Data.SqlClient.SqlParameter("@PruchBookNo", System.Data.SqlDbType.Int);
            sqlParameter[5].Value = PruchBookNo;
            // @stor fills slot 6 and @error fills slot 7, although error comes before stor in the
            // argument list. Array position and argument order are independent in this method.
            sqlParameter[6] = new System.Data.SqlClient.SqlParameter("@stor", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[6].Value = stor;
            sqlParameter[7] = new System.Data.SqlClient.SqlParameter("@error", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[7].Value = error;

            sqlParameter[8] = new System.Data.SqlClient.SqlParameter("@VoucherInfo", System.Data.SqlDbType.NVarChar, 100);
            sqlParameter[8].Value = VoucherInfo;
            // The five chkTax bools go as Bit, true as 1 and false as 0. The five lblTax1Value
            // texts that follow stay NVarChar(50) rather than Money, so any numeric meaning in
            // them is left to the routine.
            sqlParameter[9] = new System.Data.SqlClient.SqlParameter("@chkTax1", System.Data.SqlDbType.Bit);
            sqlParameter[9].Value = chkTax1;
            sqlParameter[10] = new System.Data.SqlClient.SqlParameter("@chkTax2", System.Data.SqlDbType.Bit);
            sqlParameter[10].Value = chkTax2;
            sqlParameter[11] = new System.Data.SqlClient.SqlParameter("@chkTax3", System.Data.SqlDbType.Bit);
            sqlParameter[11].Value = chkTax3;
            sqlParameter[12] = new System.Data.SqlClient.SqlParameter("@chkTax4", System.Data.SqlDbType.Bit);
            sqlParameter[12].Value = chkTax4;
            sqlParameter[13] = new System.Data.SqlClient.SqlParameter("@chkTax5", System.Data.SqlDbType.Bit);
            sqlParameter[13].Value = chkTax5;
            sqlParameter[14] = new System.Data.SqlClient.SqlParameter("@lblTax1Value1", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[14].Value = lblTax1Value1;
            sqlParameter[15] = new System.Data.SqlClient.SqlParameter("@lblTax1Value2", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[15].Value = lblTax1Value2;
            sqlParameter[16] = new System.Data.SqlClient.SqlParameter("@lblTax1Value3", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[16].Value = lblTax1Value3;
            sqlParameter[17] = new System.Data.SqlClient.SqlParameter("@lblTax1Value4", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[17].Value = lblTax1Value4;
            sqlParameter[18] = new System.Data.SqlClient.SqlParameter("@lblTax1Value5", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[18].Value = lblTax1Value5;
            sqlParameter[19] = new System.Data.SqlClient.SqlParameter("@lblTaxAmount", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[19].Value = lblTaxAmount;
            sqlParameter[20] = new System.Data.SqlClient.SqlParameter("@Loacalization", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[20].Value = Loacalization;

            // Only the two TaxMetgaenPersent values get the empty-to-NULL treatment in this
            // method. "" becomes DBNull, while "2.5" is sent as text and converted to Money at
            // execution. A string of spaces is not equal to string.Empty, so it is sent unchanged.
            sqlParameter[21] = new System.Data.SqlClient.SqlParameter("@TaxMetgaenPersent", System.Data.SqlDbType.Money);
            if (TaxMetgaenPersent != string.Empty)
                sqlParameter[21].Value = TaxMetgaenPersent;
            else
                sqlParameter[21].Value = System.DBNull.Value;

            sqlParameter[22] = new System.Data.SqlClient.SqlParameter("@TaxMetgaenPersentTotal", System.Data.SqlDbType.Money);
            if (TaxMetgaenPersentTotal != string.Empty)
                sqlParameter[22].Value = TaxMetgaenPersentTotal;
            else
                sqlParameter[22].Value = System.DBNull.Value;

            DAL.ExecuteCommand("update_InventorySettlement_no", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Returns the rows the routine yields for one document, keyed only by the Doc text sent as
        /// NVarChar(50).
        /// </summary>
        public System.Data.DataTable get_last_InventorySettlement_deteles(string Doc)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[1];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = Doc;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_last_InventorySettlement_deteles", sqlParameter);
            DAL.close();
            return dt;
        }

        /// <summary>
        /// Sends one detail line of a document as 24 parameters. Numeric fields arrive as form
        /// text. Qty11, Qty22, Qty33, Qty2, Price1, Price2, thQty, ActQty, thAmt, ActAmt and
        /// TaxAmount become DBNull when empty and are otherwise converted to Money at execution.
        /// OP, PruchNo and PruchID are sent as given with no empty check.
        /// </summary>
        public void addInventorySettlementDetales(string PruchNo, string PruchID, string Doc, string Stor, string StockBook, string OP, DateTime AccDate,

            string PrdID, string Unit, string Qty11, string Price2, string Qty2, string Price1, string thQty, string ActQty, string thAmt, string ActAmt,

            string Remarks, string PrdExpiryDate, string Qty22, string Qty33, string TaxFaxtor, string TaxAmount, string SerialNumber)
        {
            DateTime dt;
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            // Exactly 24 slots are created and every index from 0 to 23 is assigned below. Adding
            // a parameter therefore means enlarging this array as well as assigning the new slot.
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[24];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@PrdID", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = PrdID;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@Unit", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = Unit;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@Stor", System.Data.SqlDbType.NVarChar, 50);
            // Stor is a text field, but an empty store is still sent as DBNull, so it is stored as
            // NULL rather than as an empty string.
            if (Stor != string.Empty)
                sqlParameter[2].Value = Stor;
            else
                sqlParameter[2].Value = DBNull.Value;
            // Traced: Qty11 "" becomes DBNull, and Qty11 "4" is sent as "4" and converted to the
            // Money value 4 when the command runs. The same test repeats for each Money field
            // below except OP.
            sqlParameter[3] = new System.Data.SqlClient.SqlParameter("@Qty11", System.Data.SqlDbType.Money);
            if (Qty11 != string.Empty)
                sqlParameter[3].Value = Qty11;
            else
                sqlParameter[3].Value = DBNull.Value;
            sqlParameter[4] = new System.Data.SqlClient.SqlParameter("@Qty22", System.Data.SqlDbType.Money);
            if (Qty22 != string.Empty)
                sqlParameter[4].Value = Qty22;
            else
                sqlParameter[4].Value = DBNull.Value;
            sqlParameter[5] = new System.Data.SqlClient.SqlParameter("@Qty33", System.Data.SqlDbType.Money);
            if (Qty33 != string.Empty)
                sqlParameter[5].Value = Qty33;
            else
                sqlParameter[5].Value = DBNull.Value;

            sqlParameter[6] = new System.Data.SqlClient.SqlParameter("@Price1", System.Data.SqlDbType.Money);
            if (Price1 != string.Empty)
                sqlParameter[6].Value = Price1;
            else
                sqlParameter[6].Value = DBNull.Value;
            // StockBook gets no empty check, so an empty book is sent as an empty NVarChar value.
            sqlParameter[7] = new System.Data.SqlClient.SqlParameter("@StockBook", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[7].Value = StockBook;
            sqlParameter[8] = new System.Data.SqlClient.SqlParameter("@Qty2", System.Data.SqlDbType.Money);
            if (Qty2 != string.Empty)
                sqlParameter[8].Value = Qty2;
            else
                sqlParameter[8].Value = DBNull.Value;
            // Date type: only the calendar day of AccDate reaches the routine, and the time of day
            // is discarded.
            sqlParameter[9] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            sqlParameter[9].Value = AccDate;
            // OP has no empty check, unlike its Money neighbours, so callers must always supply
            // money text for it, for example "0".
            sqlParameter[10] = new System.Data.SqlClient.SqlParameter("@OP", System.Data.SqlDbType.Money);
            sqlParameter[10].Value = OP;
            // PruchNo and PruchID are strings sent as Int here, while add_InventorySettlement_acc
            // sends the same values as NVarChar(50). In this method they must hold integer text
            // such as "7".
            sqlParameter[11] = new System.Data.SqlClient.SqlParameter("@PruchNo", System.Data.SqlDbType.Int);
            sqlParameter[11].Value = PruchNo;
            sqlParameter[12] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.Int);
            sqlParameter[12].Value = PruchID;
            sqlParameter[13] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[13].Value = Doc;
            sqlParameter[14] = new System.Data.SqlClient.SqlParameter("@Remarks", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[14].Value = Remarks;
            sqlParameter[15] = new System.Data.SqlClient.SqlParameter("@thQty", System.Data.SqlDbType.Money);
            if (thQty != string.Empty)
                sqlParameter[15].Value = thQty;
            else
                sqlParameter[15].Value = DBNull.Value;
            sqlParameter[16] = new System.Data.SqlClient.SqlParameter("@ActQty", System.Data.SqlDbType.Money);
            if (ActQty != string.Empty)
                sqlParameter[16].Value = ActQty;
            else
                sqlParameter[16].Value = DBNull.Value;
            sqlParameter[17] = new System.Data.SqlClient.SqlParameter("@thAmt", System.Data.SqlDbType.Money);
            if (thAmt != string.Empty)
                sqlParameter[17].Value = thAmt;
            else
                sqlParameter[17].Value = DBNull.Value;
            sqlParameter[18] = new System.Data.SqlClient.SqlParameter("@ActAmt", System.Data.SqlDbType.Money);
            if (ActAmt != string.Empty)
                sqlParameter[18].Value = ActAmt;
            else
                sqlParameter[18].Value = DBNull.Value;
            sqlParameter[19] = new System.Data.SqlClient.SqlParameter("@Price2", System.Data.SqlDbType.Money);
            if (Price2 != string.Empty)
                sqlParameter[19].Value = Price2;
            else
                sqlParameter[19].Value = DBNull.Value;

            // The expiry date is optional. An empty or unparsable value becomes NULL instead of
            // making the Date conversion fail.
            sqlParameter[20] = new System.Data.SqlClient.SqlParameter("@PrdExpiryDate", System.Data.SqlDbType.Date);

            // DateTime.TryParse checks the text under the current culture. On success the original
            // string, not the parsed dt, is placed in the Date parameter. On failure, for example
            // with "" or "n/a", DBNull is sent.
            bool fd = DateTime.TryParse(PrdExpiryDate, out dt);
            if (fd)
                sqlParameter[20].Value = PrdExpiryDate;
            else
                sqlParameter[20].Value = DBNull.Value;

            // TaxFaxtor is text and is sent unchanged. TaxAmount is Money and follows the
            // empty-to-DBNull rule.
            sqlParameter[21] = new System.Data.SqlClient.SqlParameter("@TaxFaxtor", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[21].Value = TaxFaxtor;
            sqlParameter[22] = new System.Data.SqlClient.SqlParameter("@TaxAmount", System.Data.SqlDbType.Money);

            if (TaxAmount != string.Empty)
                sqlParameter[22].Value = TaxAmount;
            else
                sqlParameter[22].Value = DBNull.Value;

            // SerialNumber is sent as given, cut to 50 characters if it is longer.
            sqlParameter[23] = new System.Data.SqlClient.SqlParameter("@SerialNumber", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[23].Value = SerialNumber;

            DAL.ExecuteCommand("addInventorySettlementDetales", sqlParameter);
            DAL.close();
        }

        /// <summary>
        /// Sends one account line of a document. Debit and Credit go as Money with no empty check,
        /// so both need money text such as "0" and "150". PruchID and RowNumCont are text here, and
        /// Deteles allows up to 200 characters.
        /// </summary>
        public void update_InventorySettlement_acc(string AccID, string Debit, string Credit, string Doc, DateTime AccDate, string Deteles, string PruchID, string RowNumCont, string OtherAccID)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            DAL.open();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[9];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            // Only AccID, among these nine values, maps an empty string to DBNull. A line with no
            // account therefore stores NULL, while OtherAccID is sent as given.
            if (AccID != string.Empty)
                sqlParameter[0].Value = AccID;
            else
                sqlParameter[0].Value = System.DBNull.Value;

            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money);
            sqlParameter[1].Value = Debit;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money);
            sqlParameter[2].Value = Credit;
            sqlParameter[3] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[3].Value = Doc;
            sqlParameter[4] = new System.Data.SqlClient.SqlParameter("@AccDate", System.Data.SqlDbType.Date);
            sqlParameter[4].Value = AccDate;
            sqlParameter[5] = new System.Data.SqlClient.SqlParameter("@Deteles", System.Data.SqlDbType.NVarChar, 200);
            sqlParameter[5].Value = Deteles;
            sqlParameter[6] = new System.Data.SqlClient.SqlParameter("@PruchID", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[6].Value = PruchID;
            sqlParameter[7] = new System.Data.SqlClient.SqlParameter("@RowNumCont", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[7].Value = RowNumCont;
            sqlParameter[8] = new System.Data.SqlClient.SqlParameter("@OtherAccID", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[8].Value = OtherAccID;
            DAL.ExecuteCommand("update_InventorySettlement_acc", sqlParameter);
            DAL.close();

        }

        /// <summary>
        /// Selects the documents of one book between two bounds, no1 and no2. All three values go
        /// as NVarChar(50), so how the range is compared, as text or as numbers, is decided by the
        /// routine.
        /// </summary>
        public System.Data.DataTable get_InventorySettlement_to_post(string book, string no1, string no2)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[3];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = book;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = no1;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = no2;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_InventorySettlement_to_post", sqlParameter);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Takes the same book and two text bounds as get_InventorySettlement_to_post and differs
        /// only in the routine it runs.
        /// </summary>
        public System.Data.DataTable get_InventorySettlement_un_post(string book, string no1, string no2)
        {
            DAL.DataAccessLayer DAL = new DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] sqlParameter = new System.Data.SqlClient.SqlParameter[3];
            sqlParameter[0] = new System.Data.SqlClient.SqlParameter("@book", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[0].Value = book;
            sqlParameter[1] = new System.Data.SqlClient.SqlParameter("@no1", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[1].Value = no1;
            sqlParameter[2] = new System.Data.SqlClient.SqlParameter("@no2", System.Data.SqlDbType.NVarChar, 50);
            sqlParameter[2].Value = no2;
            DAL.open();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = DAL.SelectData("get_InventorySettlement_un_post", sqlParameter);
            DAL.close();
            return dt;
        }
    }
}
