-- Document books (frmDocBook and its books, frmSelectBook), the range deletes of frmDeleteGroup, the
-- clearing of books and cards (frmDeleteAcc, frmDeleteStock, frmDeleteCont) and the print ranges of
-- frmPrintAll / frmSelectRangeToPrintGroup. Books live in Book_tb (db/00-schema.sql) under the kind
-- named below (the kind frmDeleteGroup names the document type by); documents in the tables of
-- db/42-documents.sql, their lines in AccEntrace or their own lines table, tied by Doc.

-- Attachment counts that pick each page layout of the group print of attachments (frmPrintAttachGroup):
-- one, two, four and nine attachments a page; one row.
CREATE TABLE PrintAttachGroupOption_tb (
    Rang1 text, Rang2 text, Rang3 text, Rang4 text, Rang5 text, Rang6 text, Rang7 text, Rang8 text
);
INSERT INTO PrintAttachGroupOption_tb VALUES ('1', '1', '2', '2', '3', '4', '5', '9');

-- ===== Books of each document type: 0 number, 1 name, 2 first document number =====

-- Receipt note books.
CREATE FUNCTION get_rec_not_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('rec') $$;
CREATE FUNCTION create_new_rec_note_book(RecNotBookNo integer DEFAULT NULL, RecNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('rec', $1, $2, $3) $$;
CREATE FUNCTION update_rec_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('rec', $1, $2, $3) $$;

-- Debit note books.
CREATE FUNCTION get_Debit_not_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('debit') $$;
CREATE FUNCTION create_new_Debit_note_book(RecNotBookNo integer DEFAULT NULL, RecNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('debit', $1, $2, $3) $$;
CREATE FUNCTION update_Debit_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('debit', $1, $2, $3) $$;

-- Credit note books.
CREATE FUNCTION get_Credit_not_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('credit') $$;
CREATE FUNCTION create_new_Credit_note_book(RecNotBookNo integer DEFAULT NULL, RecNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('credit', $1, $2, $3) $$;
CREATE FUNCTION update_Credit_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('credit', $1, $2, $3) $$;

-- Cheque-in books.
CREATE FUNCTION get_chqueIn_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('chicin') $$;
CREATE FUNCTION create_new_checueIN_book(checueINBookNo integer DEFAULT NULL, checueINBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('chicin', $1, $2, $3) $$;
CREATE FUNCTION update_chic_in_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('chicin', $1, $2, $3) $$;

-- Cheque-out books.
CREATE FUNCTION get_chqueOut_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('chicout') $$;
CREATE FUNCTION create_new_checueOut_book(checueOutBookNo integer DEFAULT NULL, checueOutBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('chicout', $1, $2, $3) $$;
CREATE FUNCTION update_chic_Out_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('chicout', $1, $2, $3) $$;

-- Purchase currency difference books.
CREATE FUNCTION get_CrnPurchase_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('CrnPurchase') $$;
CREATE FUNCTION create_new_CrnPurchase_book(RecNotBookNo integer DEFAULT NULL, RecNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('CrnPurchase', $1, $2, $3) $$;
CREATE FUNCTION update_CrnPurchase_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('CrnPurchase', $1, $2, $3) $$;

-- Sales currency difference books.
CREATE FUNCTION get_CrnSales_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('CrnSales') $$;
CREATE FUNCTION create_new_CrnSales_book(RecNotBookNo integer DEFAULT NULL, RecNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('CrnSales', $1, $2, $3) $$;
CREATE FUNCTION update_CrnSales_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('CrnSales', $1, $2, $3) $$;

-- Project payment books.
CREATE FUNCTION get_PrjPaymentr_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('PrjPayment') $$;
CREATE FUNCTION create_PrjPayment_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PrjPayment', $1, $2, $3) $$;
CREATE FUNCTION update_PrjPayment_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PrjPayment', $1, $2, $3) $$;

-- Service invoice books.
CREATE FUNCTION get_ServiceVoucher_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('ServiceVoucher') $$;
CREATE FUNCTION create_ServiceVoucher_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('ServiceVoucher', $1, $2, $3) $$;
CREATE FUNCTION update_ServiceVoucher_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('ServiceVoucher', $1, $2, $3) $$;

-- Sales invoice books.
CREATE FUNCTION get_sales_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('sales') $$;
CREATE FUNCTION create_new_Sales_book(SalesBookNo integer DEFAULT NULL, SalesBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('sales', $1, $2, $3) $$;
CREATE FUNCTION update_sales_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('sales', $1, $2, $3) $$;

-- Sales order books.
CREATE FUNCTION get_SalesOrder_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('SalesOrder') $$;
CREATE FUNCTION create_SalesOrder_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('SalesOrder', $1, $2, $3) $$;
CREATE FUNCTION update_SalesOrder_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('SalesOrder', $1, $2, $3) $$;

-- Quotation books.
CREATE FUNCTION get_Qutation_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Qutation') $$;
CREATE FUNCTION create_Qutation_booK(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Qutation', $1, $2, $3) $$;
CREATE FUNCTION update_Qutation_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Qutation', $1, $2, $3) $$;

-- Delivery note books.
CREATE FUNCTION get_dely_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('dely') $$;
CREATE FUNCTION create_dely_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('dely', $1, $2, $3) $$;
CREATE FUNCTION update_dely_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('dely', $1, $2, $3) $$;

-- Receipt (delivery in) note books.
CREATE FUNCTION get_delyIn_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('DelyIn') $$;
CREATE FUNCTION create_delyIn_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('DelyIn', $1, $2, $3) $$;
CREATE FUNCTION update_delyIn_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('DelyIn', $1, $2, $3) $$;

-- Purchase invoice books.
CREATE FUNCTION get_pruch_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('pruch') $$;
CREATE FUNCTION create_new_pruch_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('pruch', $1, $2, $3) $$;
CREATE FUNCTION update_pruch_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('pruch', $1, $2, $3) $$;

-- Purchase return books.
CREATE FUNCTION get_Preturn_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Preturn') $$;
CREATE FUNCTION create_new_Preturn_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Preturn', $1, $2, $3) $$;
CREATE FUNCTION update_Preturn_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Preturn', $1, $2, $3) $$;

-- Purchase order books.
CREATE FUNCTION get_PurchasOrder_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('PurchasOrder') $$;
CREATE FUNCTION create_PurchasOrder_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PurchasOrder', $1, $2, $3) $$;
CREATE FUNCTION update_PurchasOrder_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PurchasOrder', $1, $2, $3) $$;

-- Stock transfer books.
CREATE FUNCTION get_Stransfer_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Strans') $$;
CREATE FUNCTION create_new_STransfer_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Strans', $1, $2, $3) $$;
CREATE FUNCTION update_STransfer_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Strans', $1, $2, $3) $$;

-- Stock-in books.
CREATE FUNCTION get_StorIn_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Storin') $$;
CREATE FUNCTION create_StorIN_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Storin', $1, $2, $3) $$;
CREATE FUNCTION update_StorIn_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Storin', $1, $2, $3) $$;

-- Stock-out books.
CREATE FUNCTION get_StorOut_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Storout') $$;
CREATE FUNCTION create_StorOut_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Storout', $1, $2, $3) $$;
CREATE FUNCTION update_StorOut_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Storout', $1, $2, $3) $$;

-- Production request books.
CREATE FUNCTION get_PrdRequestBook() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('PrdRequest') $$;
CREATE FUNCTION create_PrdRequestBook(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PrdRequest', $1, $2, $3) $$;
CREATE FUNCTION update_PrdRequestBook(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('PrdRequest', $1, $2, $3) $$;

-- Production order books.
CREATE FUNCTION get_Prodection_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Prodection') $$;
CREATE FUNCTION create_new_Prodection_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Prodection', $1, $2, $3) $$;
CREATE FUNCTION update_Prodection_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Prodection', $1, $2, $3) $$;

-- Inventory settlement books.
CREATE FUNCTION get_InventorySettlement_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('InventorySettlement') $$;
CREATE FUNCTION create_InventorySettlement_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('InventorySettlement', $1, $2, $3) $$;
CREATE FUNCTION update_InventorySettlement_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('InventorySettlement', $1, $2, $3) $$;

-- Claims books (no numbering): 0 number, 1 name.
CREATE FUNCTION get_Clim_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text)
LANGUAGE sql STABLE AS $$ SELECT BookNo, BookName FROM Book_tb WHERE Voucher = 'claims' ORDER BY BookNo $$;
CREATE FUNCTION create_Claims_book(DelyBookNo integer DEFAULT NULL, DelyBookName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('claims', $1, $2, '1') $$;
CREATE FUNCTION update_Claims_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('claims', $1, $2, '1') $$;

-- The book last chosen for document kind VBook (select_books), always one row: 0 number, 1 name
-- (empty when none was chosen yet), 2 first document number.
CREATE FUNCTION get_books(VBook text DEFAULT NULL) RETURNS TABLE(BookNo integer, BookName text, StartNo integer)
LANGUAGE sql STABLE AS $$
    SELECT s.BookNo, coalesce(s.BookName, ''), s.StartNo
    FROM (SELECT 1) one LEFT JOIN SelectedBook_tb s ON s.VBook = $1
$$;

-- ===== Deleting documents =====

-- Deletes the documents of header table hdr (with their journal lines in AccEntrace and their lines in
-- table lines, when given) in book BookNo numbered no1 to no2; a NULL book or bound takes them all.
CREATE FUNCTION delete_documents(hdr text, lines text, BookNo integer, no1 integer, no2 integer) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE docs text := format('SELECT Doc FROM %I WHERE ($1 IS NULL OR BookNo = $1) AND ($2 IS NULL OR VoucherNo >= $2)'
                            ' AND ($3 IS NULL OR VoucherNo <= $3)', lower(hdr));
BEGIN
    EXECUTE 'DELETE FROM AccEntrace WHERE Doc IN (' || docs || ')' USING BookNo, no1, no2;
    IF lines IS NOT NULL THEN
        EXECUTE format('DELETE FROM %I WHERE Doc IN (', lower(lines)) || docs || ')' USING BookNo, no1, no2;
    END IF;
    EXECUTE format('DELETE FROM %I WHERE Doc IN (', lower(hdr)) || docs || ')' USING BookNo, no1, no2;
END $$;

-- frmDeleteGroup: the documents numbered no1 to no2 of book book (userID, where sent, is the deleting user).

CREATE FUNCTION Delete_ent_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Ent_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_chicIn_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('ChequeIn_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_chicOut_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('ChequeOut_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_CreditNot_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('CreditNot_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_CrnPurchase_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('CrnPurchase_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_CrnSales_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('CrnSales_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_DebitNot_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('DebitNot_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_dely_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Dely_tb', 'DelyDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_DelyIn_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('DelyIn_tb', 'DelyInDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_InventorySettlement_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('InventorySettlement_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_PayNot_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('PayNot_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_PrdRequestNo_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('PrdRequest_tb', 'PrdRequestDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_Preturn_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Preturn_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_Prodection_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Prodection_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_Prush_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Pruch_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_PurchasOrder_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('PurchasOrder_tb', 'PurchasOrderDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_Qutaion_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Qutation_tb', 'QutationDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_RecNot_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('RecNot_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_Sales_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Sales_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_SalesOrder_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('SalesOrder_tb', 'SalesOrderDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_ServiceVoucher_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('ServiceVoucher_tb', 'ServiceVoucherDetail_tb', $3, $1, $2) $$;
CREATE FUNCTION Delete_Sreturn_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Sreturn_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_Storin_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('StorIn_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_Storout_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('StorOut_tb', NULL, $3, $1, $2) $$;
CREATE FUNCTION Delete_STrans_selected(no1 integer DEFAULT NULL, no2 integer DEFAULT NULL, book integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('STransfer_tb', NULL, $3, $1, $2) $$;

-- Emptying a book (frmSelectBook) or, with no book, every book of the type (frmDeleteAcc, frmDeleteStock,
-- frmDeleteCont): all its documents go.
CREATE FUNCTION delete_ent_book(EntBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Ent_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_pay_not_Book(PayNotBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('PayNot_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_rec_not_book(RecNotBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('RecNot_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_ChicIn_Book(Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('ChequeIn_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_ChicOut_Book(Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('ChequeOut_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_dely_book(DelyBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Dely_tb', 'DelyDetail_tb', nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_pruch_book(PruchBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Pruch_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
-- Gen.delete_sales_book names its parameter "@SalesBookNo " (a trailing space): both spellings are taken.
CREATE FUNCTION delete_sales_book("SalesBookNo " text DEFAULT NULL, SalesBookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Sales_tb', NULL, nullif(coalesce($1, $2), '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_Sreturn_Book(Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Sreturn_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_Preturn_Book(Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Preturn_tb', NULL, nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_DelyIn_Book(Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('DelyIn_tb', 'DelyInDetail_tb', nullif($1, '')::integer, NULL, NULL) $$;
CREATE FUNCTION delete_all_cash_no() RETURNS void
LANGUAGE sql AS $$ SELECT delete_documents('Cash_tb', NULL, NULL, NULL, NULL) $$;

-- ===== Clearing the cards (frmDeleteAcc, frmDeleteStock, frmDeleteCont) =====

-- A row while the journal holds any line: the cards may then not be cleared.
CREATE FUNCTION Chek_journal_to_delete() RETURNS TABLE(AccEntraceID integer)
LANGUAGE sql STABLE AS $$ SELECT AccEntraceID FROM AccEntrace LIMIT 1 $$;
CREATE FUNCTION delete_acc_tree() RETURNS void LANGUAGE sql AS $$ DELETE FROM AccountTree_tb $$;
CREATE FUNCTION delete_cost_tree() RETURNS void LANGUAGE sql AS $$ DELETE FROM Cost_tb $$;
CREATE FUNCTION delete_prj_tree() RETURNS void LANGUAGE sql AS $$ DELETE FROM Project_gen_tb $$;
CREATE FUNCTION delete_all_prd() RETURNS void LANGUAGE sql AS $$ DELETE FROM Product_tb $$;

-- ===== The documents of a book =====

-- The documents of book BookNo in header table hdr, by number: 0 number, 1 id, 2 Doc, 3 date. The last
-- row holds the book's last number (the range of frmDeleteGroup, frmSelectRangeToPrintGroup, frmPrintAll).
CREATE FUNCTION doc_numbers(hdr text, BookNo integer)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE format('SELECT VoucherNo, ID, Doc, VoucherDate FROM %I WHERE BookNo = $1 ORDER BY VoucherNo',
                                lower(hdr)) USING BookNo;
END $$;

-- The cheque-in vouchers of a book, as the voucher's form reads them: 0 number, 1 date, 2 remarks,
-- 3 posting state, 4 Doc, 5 book, 6 id, 7 position in the book (the book dialogs read column 0 only).
CREATE FUNCTION get_last_ChecueINNo_no(CecqueINBookNo integer DEFAULT NULL)
RETURNS TABLE("CecqueINNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, ID integer, row_pos integer)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, ID, (row_number() OVER (ORDER BY VoucherNo, ID))::integer
    FROM ChequeIn_tb WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
-- The cheque-out vouchers of a book, as the voucher's form reads them: 0 number, 1 date, 2 remarks,
-- 3 posting state, 4 Doc, 5 book, 6 id, 7 book name, 8 the voucher's place in the book counted from 1
-- (the batch print finds its first voucher by CecqueOutNo; the book dialogs read column 0 only).
CREATE FUNCTION get_last_ChecueOutNo_no(CecqueOutBookNo integer DEFAULT NULL)
RETURNS TABLE("CecqueOutNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, ID integer,
    BookName text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, ID, BookName, row_number() OVER (ORDER BY VoucherNo, ID)
    FROM ChequeOut_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
-- The credit (and below the debit) notes of a book: 0 number, 1 id, 2 Doc, 3 date, as the note's form
-- reads them, 4 remarks, 5 posting state, 6 book, 7 book name, 8 first number, 9 serial, 10 the note's
-- place in the book counted from 1 (the batch print finds its first note by RecNotNo).
CREATE FUNCTION get_last_Credit_not_no(RecNotBookNo integer DEFAULT NULL)
RETURNS TABLE("RecNotNo" integer, ID integer, Doc text, "التاريخ" date, "البيان" text, "الحالة" text, BookNo integer,
    BookName text, StartNo text, Sno text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, ID, Doc, VoucherDate, Remarks, Post, BookNo, BookName, StartNo, Sno,
        row_number() OVER (ORDER BY VoucherNo, ID) FROM CreditNot_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
-- The book's vouchers (0 number, 1 id, 2 Doc, 3 date, as doc_numbers) with 4 remarks, 5 posting state,
-- 6 own number, as the currency invoice's form reads them.
CREATE FUNCTION get_last_CrnPurchase_no(RecNotBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date, "البيان" text, "الحالة" text, Sno text)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, ID, Doc, VoucherDate, Remarks, Post, Sno FROM CrnPurchase_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
-- The book's vouchers (0 number, 1 id, 2 Doc, 3 date, as doc_numbers) with 4 remarks, 5 posting state,
-- 6 own number, as the currency invoice's form reads them.
CREATE FUNCTION get_last_CrnSales_no(RecNotBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date, "البيان" text, "الحالة" text, Sno text)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, ID, Doc, VoucherDate, Remarks, Post, Sno FROM CrnSales_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
CREATE FUNCTION get_last_Debit_not_no(RecNotBookNo integer DEFAULT NULL)
RETURNS TABLE("RecNotNo" integer, ID integer, Doc text, "التاريخ" date, "البيان" text, "الحالة" text, BookNo integer,
    BookName text, StartNo text, Sno text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, ID, Doc, VoucherDate, Remarks, Post, BookNo, BookName, StartNo, Sno,
        row_number() OVER (ORDER BY VoucherNo, ID) FROM DebitNot_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
CREATE FUNCTION get_last_InventorySettlement(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('InventorySettlement_tb', $1) $$;
-- The purchase returns of a book (get_last_Preturn_no): db/58-purchases.sql.
-- The purchase orders of a book (get_last_PurchasOrder_no): db/58-purchases.sql.
CREATE FUNCTION get_last_Qutation_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('Qutation_tb', $1) $$;
-- The stock transfer orders of a book (get_last_STransferNo): db/58-purchases.sql.
CREATE FUNCTION get_last_SalesOrder_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('SalesOrder_tb', $1) $$;
CREATE FUNCTION get_last_Sreturn_no(PruchBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('Sreturn_tb', $1) $$;
-- The stock-in orders of a book (get_last_StorInNo): db/58-purchases.sql.
-- The stock-out orders of a book (get_last_StorOutNo): db/58-purchases.sql.
CREATE FUNCTION get_last_delyIn_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('DelyIn_tb', $1) $$;
CREATE FUNCTION get_last_dely_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('Dely_tb', $1) $$;
-- The journal vouchers of a book, as the voucher's form reads them: 0 number, 1 date, 2 remarks,
-- 3 posting state, 4 Doc, 5 book, 6 book name, 7 first number, 8 id, 9 serial, 10 the voucher's place
-- in the book counted from 1 (the batch print finds its first voucher by EntNo and starts there).
CREATE FUNCTION get_last_ent_no(EntBookNo integer DEFAULT NULL)
RETURNS TABLE("EntNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, BookName text,
    StartNo text, ID integer, Sno text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, BookName, StartNo, ID, Sno,
        row_number() OVER (ORDER BY VoucherNo, ID) FROM Ent_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
-- The payment notes of a book, as the note's form reads them (the columns of get_last_ent_no, 0 named
-- PayNotNo, with 10 the note's place in the book, then 11 the journal operation number of its lines).
CREATE FUNCTION get_last_pay_not_no(PayNotBookNo integer DEFAULT NULL)
RETURNS TABLE("PayNotNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, BookName text,
    StartNo text, ID integer, Sno text, "Position" bigint, "OP" numeric)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.BookName, h.StartNo, h.ID, h.Sno,
        row_number() OVER (ORDER BY h.VoucherNo, h.ID),
        (SELECT max(e.OP) FROM AccEntrace e WHERE e.Doc = h.Doc AND e.PayNotNo IS NOT NULL)
    FROM PayNot_tb h
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes' ORDER BY h.VoucherNo, h.ID
$$;
-- The purchase invoices of a book (get_last_pruch_no): db/58-purchases.sql.
-- The receipt notes of a book, as the note's form reads them: 0 number, 1 date, 2 remarks,
-- 3 posting state, 4 Doc, 5 book, 6 book name, 7 first number, 8 id, 9 serial, 10 the note's place
-- in the book counted from 1 (the batch print finds its first note by RecNotNo and starts there).
CREATE FUNCTION get_last_rec_not_no(RecNotBookNo integer DEFAULT NULL)
RETURNS TABLE("RecNotNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, BookName text,
    StartNo text, ID integer, Sno text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, BookName, StartNo, ID, Sno,
        row_number() OVER (ORDER BY VoucherNo, ID) FROM RecNot_tb
    WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;
CREATE FUNCTION get_last_Sales_no(SalesBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("الرقم" integer, ID integer, Doc text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM doc_numbers('Sales_tb', $1) $$;
-- The service invoices of a book, as the invoice's form reads them: 0 number, 1 date, 2 remarks,
-- 3 posting state, 4 Doc, 5 book, 6 id, 7 book name, 8 customer, 9 its name, 10 discount, 11 way of
-- payment, 12 start number, 13 last balance, 14-18 the taxes applied, 19-23 their amounts, 24 the tax
-- total, 25 printed, 26 the rounding discount, 27 info, 28 own number, 29 origin, 30 its id, 31 the
-- invoice's place in the book counted from 1 (the batch print finds its first invoice by SalesNo),
-- 32 paid in cash, 33 cash discount, 34 store (the book dialogs read column 0 only).
CREATE FUNCTION get_last_service_voucher_no(SalesBookNo integer DEFAULT NULL)
RETURNS TABLE("SalesNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, ID integer,
    BookName text, AccID text, AccName text, Descount numeric, WayOfPay text, StartNo text, LastBalnce text,
    chkTax1 boolean, chkTax2 boolean, chkTax3 boolean, chkTax4 boolean, chkTax5 boolean, lblTax1Value1 text,
    lblTax1Value2 text, lblTax1Value3 text, lblTax1Value4 text, lblTax1Value5 text, lblTaxAmount text, printed boolean,
    RDescount numeric, VoucherInfo text, Sno text, Origin text, Loacalization text, "Position" bigint, cashPay numeric,
    CashDes numeric, Stor text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID, a.AccName,
        h.Descount, h.WayOfPay, h.StartNo, h.LastBalnce, coalesce(h.chkTax1, false), coalesce(h.chkTax2, false),
        coalesce(h.chkTax3, false), coalesce(h.chkTax4, false), coalesce(h.chkTax5, false), h.lblTax1Value1,
        h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5, h.lblTaxAmount, false, h.RDescount,
        h.VoucherInfo, h.Sno, o.Origin, h.Loacalization, row_number() OVER (ORDER BY h.VoucherNo, h.ID), h.cashPay,
        h.CashDes, h.Stor
    FROM ServiceVoucher_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- Sales invoices numbered no1 to no2 of book book, to print (frmPrintAll): 0 number, 1 remarks, 2 discount,
-- 3 points discount, 4 date, 5 customer account, 6 its name, 7 way of payment, 8 salesman, 9 tax amount,
-- 10 document information, 11 total before tax, 12 Doc (its lines: get_last_sales_deteles), 13 currency.
CREATE FUNCTION get_sales_to_print(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(VoucherNo integer, Remarks text, Descount numeric, PointDesc text, VoucherDate date, AccID text,
    AccName text, WayOfPay text, salesman text, TaxAmount numeric, VoucherInfo text, Total numeric, Doc text, CurrencyID text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT s.VoucherNo, s.Remarks, s.Descount, s.PointDesc, s.VoucherDate, s.AccID, s.AccName, s.WayOfPay,
        s.salesman, coalesce(s.TaxAmount, 0), s.VoucherInfo, coalesce(s.GenTotal, 0) - coalesce(s.TaxAmount, 0), s.Doc, s.CurrencyID
    FROM Sales_tb s
    WHERE s.BookNo = book::integer AND s.VoucherNo BETWEEN no1::integer AND no2::integer AND s.InRecycle = 'no'
    ORDER BY s.VoucherNo;
END $$;

-- ===== Group print of attachments (frmPrintAttachGroup) =====

-- The layouts' attachment counts: 0..7 from and to of layouts 1 to 4.
CREATE FUNCTION get_PrintAttachGroupOption()
RETURNS TABLE(Rang1 text, Rang2 text, Rang3 text, Rang4 text, Rang5 text, Rang6 text, Rang7 text, Rang8 text)
LANGUAGE sql STABLE AS $$ SELECT * FROM PrintAttachGroupOption_tb $$;
CREATE FUNCTION Update_PrintAttachGroupOption(Rang1 text DEFAULT NULL, Rang2 text DEFAULT NULL, Rang3 text DEFAULT NULL,
    Rang4 text DEFAULT NULL, Rang5 text DEFAULT NULL, Rang6 text DEFAULT NULL, Rang7 text DEFAULT NULL, Rang8 text DEFAULT NULL)
RETURNS TABLE(Rang1 text, Rang2 text, Rang3 text, Rang4 text, Rang5 text, Rang6 text, Rang7 text, Rang8 text)
LANGUAGE sql AS $$
    UPDATE PrintAttachGroupOption_tb SET Rang1 = $1, Rang2 = $2, Rang3 = $3, Rang4 = $4, Rang5 = $5, Rang6 = $6, Rang7 = $7, Rang8 = $8
    RETURNING *
$$;

-- Attachments of document number no1 of book book of kind Doc (frmPrintAttachGroup's keys: sales, prush,
-- Sreturn, Preturn, ent, chicin, chicout, rec, pay, Strans, Storin, Storout, ServiceVoucher, DelyIn, dely):
-- 0 file name, 1 path.
CREATE FUNCTION get_attach_print_group(Doc text DEFAULT NULL, book text DEFAULT NULL, no1 text DEFAULT NULL)
RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE plpgsql STABLE AS $$
DECLARE hdr text := CASE Doc WHEN 'sales' THEN 'sales_tb' WHEN 'prush' THEN 'pruch_tb' WHEN 'Sreturn' THEN 'sreturn_tb'
    WHEN 'Preturn' THEN 'preturn_tb' WHEN 'ent' THEN 'ent_tb' WHEN 'chicin' THEN 'chequein_tb' WHEN 'chicout' THEN 'chequeout_tb'
    WHEN 'rec' THEN 'recnot_tb' WHEN 'pay' THEN 'paynot_tb' WHEN 'Strans' THEN 'stransfer_tb' WHEN 'Storin' THEN 'storin_tb'
    WHEN 'Storout' THEN 'storout_tb' WHEN 'ServiceVoucher' THEN 'servicevoucher_tb' WHEN 'DelyIn' THEN 'delyin_tb'
    WHEN 'dely' THEN 'dely_tb' END;
BEGIN
    RETURN QUERY EXECUTE format('SELECT a.AttachName, a.Path FROM Attach_tb a JOIN %I d ON d.Doc = a.Doc'
        ' WHERE d.BookNo = $1::integer AND d.VoucherNo = $2::integer ORDER BY a.ID', hdr) USING book, no1;
END $$;
