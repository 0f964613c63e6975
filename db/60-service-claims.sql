-- Sales claims (frmClaims): the header Claim_tb and its lines ClaimDetail_tb (db/42-documents.sql); a
-- claim has no numbering of its own (its number is its id). Same conventions as 10-start.sql; a
-- document counts unless InRecycle is 'yes'.

-- A claims book's settings (GetClaimOption / UpdateClaimOption): percentage or fixed amount and its
-- value, the days to the due date, the details, the bank a cheque is drawn on, whether a cheque is made.
CREATE TABLE ClaimOption_tb (
    BookNo integer PRIMARY KEY,
    Caverge boolean, CavergeValue text, DayValue text, Detles text, BankID text, ChkGen boolean
);

-- ===== Sales claims =====

CREATE FUNCTION get_last_Claim_ID() RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM Claim_tb $$;

-- A new claim: its row, keyed by its id until Update_ClaimNo gives it its document.
CREATE FUNCTION add_Claim_no(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Claim_tb (ID, VoucherNo, Doc) VALUES ($1, $1, $1::text) $$;

CREATE FUNCTION Update_ClaimNo(ClaimID integer DEFAULT NULL, DateEntry date DEFAULT NULL, AccID text DEFAULT NULL,
    Remarks text DEFAULT NULL, DateExe date DEFAULT NULL, Sno text DEFAULT NULL, Doc text DEFAULT NULL,
    BookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Claim_tb SET VoucherDate = $2, AccID = $3, Remarks = $4, DateExe = $5, Sno = $6, Doc = $7, BookNo = $8
    WHERE ID = $1
$$;

-- The claims of a book: 0 id, 1 date, 2 due date, 3 customer, 4 its name, 5 remarks, 6 own number, 7 Doc.
CREATE FUNCTION get_last_Claim_no(BookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "التاريخ" date, "تاريخ التنفيذ" date, "رقم الحساب" text, "اسم الحساب" text,
    "البيان" text, "الرقم الخاص" text, "المستند" text)
LANGUAGE sql STABLE AS $$
    SELECT h.ID, h.VoucherDate, h.DateExe, h.AccID, t.AccName, h.Remarks, h.Sno, h.Doc
    FROM Claim_tb h LEFT JOIN AccountTree_tb t ON t.AccID = h.AccID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.ID
$$;

-- Rewriting a claim's lines: the old ones go first.
CREATE FUNCTION DeleteClaimUpdate(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM ClaimDetail_tb WHERE ClaimID = $1 $$;

CREATE FUNCTION Add_claimDetales(ClaimID integer DEFAULT NULL, AccID text DEFAULT NULL, Amount numeric DEFAULT NULL,
    CavergeType text DEFAULT NULL, PercentAmount numeric DEFAULT NULL, FixedAmount numeric DEFAULT NULL,
    GenAmount numeric DEFAULT NULL, Doc text DEFAULT NULL, SalesID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ClaimDetail_tb (ClaimID, AccID, Amount, CavergeType, PercentAmount, FixedAmount, GenAmount, Doc, SalesID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)
$$;

-- The grid: 0 row, 1 invoice number, 2 its remarks, 3 its amount, 4 percentage / fixed, 5 the
-- percentage, 6 the fixed amount, 7 the amount claimed, 8 the invoice's document, 9 its id.
CREATE FUNCTION get_last_Claim_deteles(ClaimID text DEFAULT NULL)
RETURNS TABLE("م" text, "رقم الفاتورة" text, "البيان" text, "المبلغ" text, "نوع التغطية" text, "النسبة" text,
    "مبلغ ثابت" text, "مبلغ المطالبة" text, "المستند" text, "ID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.LineID))::text, d.AccID, s.Remarks, d.Amount::text, d.CavergeType,
        d.PercentAmount::text, d.FixedAmount::text, d.GenAmount::text, d.Doc, d.SalesID::text
    FROM ClaimDetail_tb d LEFT JOIN Sales_tb s ON s.Doc = d.Doc
    WHERE d.ClaimID::text = $1
    ORDER BY d.LineID
$$;

-- Deleting a claim sends it and its entries (its Doc and its cheque's, Doc-شيك) to the recycle bin.
CREATE FUNCTION DeleteClaimNo(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET InRecycle = 'yes'
    WHERE Doc IN (SELECT Doc FROM Claim_tb WHERE ID = $1 UNION SELECT Doc || '-شيك' FROM Claim_tb WHERE ID = $1);
    UPDATE Claim_tb SET InRecycle = 'yes' WHERE ID = $1;
$$;

-- 0 percentage (true) or fixed, 1 its value, 2 days to the due date, 3 details, 4 bank, 5 its name,
-- 6 make a cheque. A book not set yet has the form's own defaults (50 %, 45 days: txtValue_Leave,
-- txtDay_Leave).
CREATE FUNCTION GetClaimOption(BookNo integer DEFAULT NULL)
RETURNS TABLE(Caverge boolean, CavergeValue text, DayValue text, Detles text, BankID text, BankName text, ChkGen boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Caverge, o.CavergeValue, o.DayValue, o.Detles, o.BankID, t.AccName, o.ChkGen
    FROM ClaimOption_tb o LEFT JOIN AccountTree_tb t ON t.AccID = o.BankID WHERE o.BookNo = $1
    UNION ALL
    SELECT true, '50', '45', '', '', '', false WHERE NOT EXISTS (SELECT 1 FROM ClaimOption_tb WHERE BookNo = $1)
$$;

CREATE FUNCTION UpdateClaimOption(Caverge boolean DEFAULT NULL, CavergeValue text DEFAULT NULL, DayValue text DEFAULT NULL,
    Detles text DEFAULT NULL, BankID text DEFAULT NULL, ChkGen boolean DEFAULT NULL, BookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ClaimOption_tb VALUES ($7, $1, $2, $3, $4, $5, $6)
    ON CONFLICT (BookNo) DO UPDATE SET Caverge = $1, CavergeValue = $2, DayValue = $3, Detles = $4, BankID = $5, ChkGen = $6
$$;

-- Another claim holding own number Sno (0 its id); an empty number is never a duplicate.
CREATE FUNCTION chkClmSno(Sno text DEFAULT NULL, ClaimID text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$
    SELECT ID FROM Claim_tb WHERE coalesce($1, '') <> '' AND Sno = $1 AND ID::text <> coalesce($2, '')
        AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The claim's cheque, when the book makes one (GenChk): under Doc-شيك, the amount claimed is a cheque
-- received on the bank AccID, due chkDate (a debit to the bank, a credit to the claim's customer).
CREATE FUNCTION InsertClmEntry(ClaimID integer DEFAULT NULL, Doc text DEFAULT NULL, OP integer DEFAULT NULL,
    Detles text DEFAULT NULL, CLMDate date DEFAULT NULL, chkDate date DEFAULT NULL, AccID text DEFAULT NULL,
    GenChk boolean DEFAULT NULL, chicDoc text DEFAULT NULL, Sno text DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, ChequeNO, ChequeDate, OtherAccID,
        Isbank, chequeState, IsChecque, ChecqueType, AccBook, OP, ChicDoc)
    SELECT x.acc, x.d, x.c, $4, $2 || '-شيك', $5, 'مرحل', 'no', $10, $6, x.other, x.bank, 'معلق', 'yes', 'شيك تحصيل',
        $11, $3, $9
    FROM (SELECT sum(GenAmount) AS amt FROM ClaimDetail_tb WHERE ClaimID = $1) s,
         Claim_tb h,
         LATERAL (VALUES ($7, s.amt, 0::numeric, h.AccID, 'yes'), (h.AccID, 0::numeric, s.amt, $7, 'no')) x(acc, d, c, other, bank)
    WHERE h.ID = $1 AND coalesce($8, false) AND coalesce(s.amt, 0) > 0
$$;

-- The sales invoices a claim can cover: 0 number, 1 remarks, 2 Doc, 3 total, 4 id; of book BookNo, dated
-- date1..date2, in month month, numbered no1..no2, of customer Accid, holding item Prd (each when given).
CREATE FUNCTION get_sales_Claims(BookNo text DEFAULT NULL, date1 timestamp DEFAULT NULL, date2 timestamp DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Prd text DEFAULT NULL)
RETURNS TABLE("رقم الفاتورة" integer, "البيان" text, "المستند" text, "المبلغ" numeric, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT s.VoucherNo, s.Remarks, s.Doc, s.GenTotal, s.ID FROM Sales_tb s
    WHERE coalesce(s.InRecycle, 'no') <> 'yes'
      AND ($1 IS NULL OR s.BookNo::text = $1)
      AND ($2 IS NULL OR s.VoucherDate >= $2::date) AND ($3 IS NULL OR s.VoucherDate <= $3::date)
      AND ($4 IS NULL OR extract(month FROM s.VoucherDate)::text = $4)
      AND ($5 IS NULL OR s.VoucherNo >= $5::integer) AND ($6 IS NULL OR s.VoucherNo <= $6::integer)
      AND ($7 IS NULL OR s.AccID = $7)
      AND ($8 IS NULL OR EXISTS (SELECT 1 FROM AccEntrace e WHERE e.Doc = s.Doc AND e.PrdID = $8))
    ORDER BY s.BookNo, s.VoucherNo
$$;

-- ===== Service invoices (frmServiceVocher) =====
-- The header ServiceVoucher_tb, its lines ServiceVoucherDetail_tb (db/42-documents.sql) and its journal:
-- AccEntrace rows with ServiceVoucheNo, one per slot (RowNumCont) that save writes empty
-- (add_serviceVoucher_acc) and then fills (update_service_voucher_acc): 0 sales, 2 discount, 3-7 taxes,
-- 8-12 taxes added to the total, 13 rounding discount, 14/15 payment, 18/19 payment returned.

-- A service invoice book's settings (get_Service_voucher_setting / updat_service_voucher_setting).
CREATE TABLE ServiceVoucherOption_tb (
    SalesBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, Detels text, DefultPrice text, chkDely boolean,
    sales_auto_discount text, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean, Detels1 text,
    Detels2 text, chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text, ReportName text, Detels4 text,
    Detels5 text, SelectRdb text, chkTaxType boolean, chkPrdType boolean, OutputPrice text, EnSpilling boolean,
    PayMethOpt boolean, chkPrdNes boolean
);

-- The book's next invoice number (1 for an empty book, which then starts at its start number).
CREATE FUNCTION get_service_voucher_no(SalesBookNo integer DEFAULT NULL) RETURNS TABLE(VoucherNo integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM ServiceVoucher_tb WHERE BookNo = $1 $$;

CREATE FUNCTION add_Service_voucher_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    PruchID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ServiceVoucher_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, $3, coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
$$;

CREATE FUNCTION update_Service_voucher_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    WayOfPay text DEFAULT NULL, error text DEFAULT NULL, AccID text DEFAULT NULL, Descount numeric DEFAULT NULL,
    LastBalnce text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL,
    chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL,
    lblTax1Value3 text DEFAULT NULL, lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL,
    lblTaxAmount text DEFAULT NULL, RDescount numeric DEFAULT NULL, VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL,
    Loacalization text DEFAULT NULL, CashPay numeric DEFAULT NULL, CashDesc numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ServiceVoucher_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Post = $4, BookNo = $6, Stor = $7,
        WayOfPay = $8, error = $9, AccID = $10, Descount = $11, LastBalnce = $12, chkTax1 = $13, chkTax2 = $14,
        chkTax3 = $15, chkTax4 = $16, chkTax5 = $17, lblTax1Value1 = $18, lblTax1Value2 = $19, lblTax1Value3 = $20,
        lblTax1Value4 = $21, lblTax1Value5 = $22, lblTaxAmount = $23, RDescount = $24, VoucherInfo = $25, Sno = $26,
        Loacalization = $27, cashPay = $28, CashDes = $29
    WHERE Doc = $5
$$;

-- The next invoice id, the header's posting state, the recycle bin, the invoice's lines dropped before
-- they are written again, the book's numbers out of sequence and renumbering the book (db/42).
SELECT document_functions('ServiceVoucher_tb', 'ServiceVoucheNo', lines => 'ServiceVoucherDetail_tb',
    next_id => 'get_last_service_voucher_ID() RETURNS TABLE(ID integer)', post => 'post_service_voucher_no',
    recycle => 'sent_serviceVoucher_no_to_recycle', drop_lines => 'delete_Service_voucher_for_update',
    misnumbered => 'chck_Service_voucher_sort', renumber => 'sort_serviceVoucher_no');

CREATE FUNCTION add_service_voucher_deteles(Item text DEFAULT NULL, Qty numeric DEFAULT NULL, Price numeric DEFAULT NULL,
    RowDescount numeric DEFAULT NULL, TaxFaxtor text DEFAULT NULL, TaxAmount numeric DEFAULT NULL, NetWTax numeric DEFAULT NULL,
    Remarks text DEFAULT NULL, SalesNo integer DEFAULT NULL, SalesID integer DEFAULT NULL, Doc text DEFAULT NULL,
    AccDate date DEFAULT NULL, ItemOrgin text DEFAULT NULL, TaxType text DEFAULT NULL, PrdTyp text DEFAULT NULL,
    PRDID text DEFAULT NULL, ServiceVoucheID integer DEFAULT NULL, ServiceVoucheNo integer DEFAULT NULL,
    AccID1 text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL, Stor text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ServiceVoucherDetail_tb (Item, Qty1, Price, RowDescount, TaxFaxtor, TaxAmount, NetWTax, Remarks, VoucherNo, ID,
        Doc, AccDate, ItemOrgin, TaxType, PrdTyp, PrdID, AccID1, OP, StockBook, Stor)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($18, $9), coalesce($17, $10), $11, $12, $13,
        $14, CASE $15 WHEN 'سلعة' THEN '1' WHEN 'خدمة' THEN '2' ELSE $15 END, $16, $19, $20, $21, $22)
$$;

-- The grid (see the form's column numbers): 0 row, 1 item, 2 quantity, 3 price, 4 value, 5 row discount,
-- 6 tax factor, 7 tax amount, 8 net with tax, 9 remarks, 10 tax type, 11 item type, 12 item id; as text.
CREATE FUNCTION get_last_service_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "البيان" text, "الكمية" text, "السعر" text, "القيمة" text, "الخصم" text, "نسبة الضريبة" text,
    "الضريبة" text, "الصافي" text, "ملاحظات" text, "نوع الضريبة" text, "نوع المادة" text, "رمز المادة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.LineID))::text, d.Item, d.Qty1::text, d.Price::text, (d.Qty1 * d.Price)::text,
        d.RowDescount::text, d.TaxFaxtor, d.TaxAmount::text, d.NetWTax::text, d.Remarks, d.TaxType,
        CASE d.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE d.PrdTyp END, d.PrdID
    FROM ServiceVoucherDetail_tb d
    WHERE d.ID::text = $1
    ORDER BY d.LineID
$$;

-- One empty journal slot of the invoice (RowNumCont), filled by update_service_voucher_acc.
CREATE FUNCTION add_serviceVoucher_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL,
    TaxNo text DEFAULT NULL, SNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, ServiceVoucheNo, RowNumCont, OP, AccBook, TaxNo, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($3, '')::integer, nullif($5, '')::integer, $6, $7, $8, 0, 0, 'غير مرحل', 'no')
$$;

CREATE FUNCTION update_service_voucher_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = nullif($1, ''), Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5,
        Deteles = $6, OtherAccID = $9
    WHERE AccEntrace.Doc = $4 AND AccEntrace.RowNumCont::text = $8
$$;

-- The sales line's counter account: the invoice's customer (one row when it has one).
CREATE FUNCTION getOtherSerciceVoucherAccID(SalesID text DEFAULT NULL, Doc text DEFAULT NULL) RETURNS TABLE(AccID text)
LANGUAGE sql STABLE AS $$ SELECT AccID FROM ServiceVoucher_tb WHERE ServiceVoucher_tb.Doc = $2 AND coalesce(AccID, '') <> '' $$;

CREATE FUNCTION get_service_voucher_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ServiceVoucher_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post <> 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_serviceVoucher_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ServiceVoucher_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post = 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;

-- The settings in the columns read_option reads: 0 document name, 1 store, 2 remarks, 3 details, 4 price,
-- 5 rounding, 6-10 deliveries / quantities / date / cost centre, 11-12 details of the sales and the
-- discount, 13-15 tax factor / tax / net columns, 16 rounding details, 17 report, 18-20 more details and
-- the chosen button, 21-22 tax type / item type columns, 23 the default price, 24 English, 25 the way of
-- payment shown, 26 an item required.
CREATE FUNCTION get_Service_voucher_setting(SalesBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, Detels text, DefultPrice text, sales_auto_discount text,
    chkDely boolean, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean, Detels1 text, Detels2 text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text, ReportName text, Detels4 text, Detels5 text,
    SelectRdb text, chkTaxType boolean, chkPrdType boolean, OutputPrice text, EnSpilling boolean, PayMethOpt boolean,
    chkPrdNes boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, chkRak, chkRemarks, Detels, DefultPrice, sales_auto_discount, chkDely, chkQty, chkQty3, chkDate,
        CastPrj, Detels1, Detels2, chkTaxFact, chkTax, chkNetWtax, Detels3, ReportName, Detels4, Detels5, SelectRdb,
        chkTaxType, chkPrdType, OutputPrice, EnSpilling, PayMethOpt, chkPrdNes
    FROM ServiceVoucherOption_tb WHERE SalesBookNo = $1
$$;

CREATE FUNCTION updat_service_voucher_setting(SalesBookNo text DEFAULT NULL, Document text DEFAULT NULL,
    chkRak boolean DEFAULT NULL, chkRemarks boolean DEFAULT NULL, Detels text DEFAULT NULL, DefultPrice text DEFAULT NULL,
    chkDely boolean DEFAULT NULL, sales_auto_discount text DEFAULT NULL, chkQty3 boolean DEFAULT NULL,
    chkQty boolean DEFAULT NULL, chkDate boolean DEFAULT NULL, CastPrj boolean DEFAULT NULL, Detels1 text DEFAULT NULL,
    Detels2 text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL, chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL,
    Detels3 text DEFAULT NULL, ReportName text DEFAULT NULL, Detels4 text DEFAULT NULL, Detels5 text DEFAULT NULL,
    SelectRdb text DEFAULT NULL, chkTaxType boolean DEFAULT NULL, chkPrdType boolean DEFAULT NULL,
    OutputPrice text DEFAULT NULL, EnSpilling boolean DEFAULT NULL, PayMethOpt boolean DEFAULT NULL,
    chkPrdNes boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ServiceVoucherOption_tb (SalesBookNo, Document, chkRak, chkRemarks, Detels, DefultPrice, chkDely,
        sales_auto_discount, chkQty, chkQty3, chkDate, CastPrj, Detels1, Detels2, chkTaxFact, chkTax, chkNetWtax, Detels3,
        ReportName, Detels4, Detels5, SelectRdb, chkTaxType, chkPrdType, OutputPrice, EnSpilling, PayMethOpt, chkPrdNes)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $10, $9, $11, $12, $13, $14, $15, $17, $16, $18, $19, $20, $21, $22, $23, $24,
        $25, $26, $27, $28)
    ON CONFLICT (SalesBookNo) DO UPDATE SET Document = $2, chkRak = $3, chkRemarks = $4, Detels = $5, DefultPrice = $6,
        chkDely = $7, sales_auto_discount = $8, chkQty3 = $9, chkQty = $10, chkDate = $11, CastPrj = $12, Detels1 = $13,
        Detels2 = $14, chkTaxFact = $15, chkNetWtax = $16, chkTax = $17, Detels3 = $18, ReportName = $19, Detels4 = $20,
        Detels5 = $21, SelectRdb = $22, chkTaxType = $23, chkPrdType = $24, OutputPrice = $25, EnSpilling = $26,
        PayMethOpt = $27, chkPrdNes = $28
$$;

-- The invoice's sales side: each line's value (quantity x price) credited to the sales account SalesID
-- (no item carries a sales account of its own here), against OtherAccID; the discounts and taxes have
-- slots of their own.
CREATE FUNCTION PostSpecPrdAccServiceVocher(Doc text DEFAULT NULL, SalesID text DEFAULT NULL, Deteles text DEFAULT NULL,
    OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, OtherAccID, ServiceVoucheNo, post, InRecycle, OP, AccBook)
    SELECT $2, 0, d.Qty1 * d.Price, $3, $1, h.VoucherDate, $4, h.VoucherNo, h.Post, 'no', d.OP, d.StockBook
    FROM ServiceVoucherDetail_tb d JOIN ServiceVoucher_tb h ON h.Doc = d.Doc
    WHERE d.Doc = $1 AND d.Qty1 * d.Price <> 0
    ORDER BY d.LineID
$$;

-- ===== Foreign-currency invoices (frmCrnSales, frmCrnPurchase) =====
-- Headers CrnSales_tb / CrnPurchase_tb (db/42-documents.sql); their lines are AccEntrace rows with
-- CrnSalesNo / CrnPurchaseNo, each with its currency, the amounts in it and its rate (CurrenctEq).
-- Both have the same procedures, made here for each (X: CrnSales, CrnPurchase), each below as
-- format(its text, its name, the header table, the lines' number column).
DO $do$
DECLARE k text; t text; n text;
BEGIN
FOREACH k IN ARRAY ARRAY['crnsales', 'crnpurchase'] LOOP
    t := k || '_tb'; n := k || 'no';
    -- get_last_X_ID: the next voucher id; post_X_no, sent_X_to_recycle: the header's posting state and
    -- the recycle bin; chck_X_sort: the book's numbers out of order (0 number, 1 the number it should
    -- have); sort_X_no: renumbering (db/42 document_functions).
    PERFORM document_functions(t, n, next_id => 'get_last_' || k || '_id(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)',
        post => 'post_' || k || '_no', recycle => 'sent_' || k || '_to_recycle', misnumbered => 'chck_' || k || '_sort',
        renumber => 'sort_' || k || '_no');

    -- get_X_no: the book's next number.
    EXECUTE format($f$CREATE FUNCTION %1$I(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(VoucherNo integer)
        LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM %2$I WHERE BookNo = $1 $$ $f$, 'get_' || k || '_no', t);

    -- add_X_no, updat_X_no: the header.
    EXECUTE format($f$CREATE FUNCTION %1$I(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
        RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
        RecNotID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
    LANGUAGE sql AS $$
        INSERT INTO %2$I (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
        VALUES ($8, $1, $2, $3, coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
    $$ $f$, 'add_' || k || '_no', t);
    EXECUTE format($f$CREATE FUNCTION %1$I(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
        RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, error text DEFAULT NULL,
        Sno text DEFAULT NULL) RETURNS void
    LANGUAGE sql AS $$
        UPDATE %2$I SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Post = $4, BookNo = $6, error = $7, Sno = $8 WHERE Doc = $5
    $$ $f$, 'updat_' || k || '_no', t);

    -- add_X_deteles: a line.
    EXECUTE format($f$CREATE FUNCTION %1$I(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
        Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
        RecNotNo integer DEFAULT NULL, RecNotID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
        Prj text DEFAULT NULL, OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, Sno text DEFAULT NULL,
        CurrencyID text DEFAULT NULL, DebitCurrency numeric DEFAULT NULL, CreditCurrency numeric DEFAULT NULL,
        CurrenctEq numeric DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
    LANGUAGE sql AS $$
        INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, %3$I, InRecycle, CostID, Project, OtherAccID,
            OP, SNo, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq, AccBook)
        VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), nullif($11, ''), nullif($12, ''),
            nullif($13, ''), $14, $15, nullif($16, ''), coalesce($17, 0), coalesce($18, 0), coalesce($19, 1), $20)
    $$ $f$, 'add_' || k || '_deteles', t, n);

    -- get_last_X_deteles, the grid: 0 row, 1 account, 2 its name, 3 debit in the currency, 4 credit in the
    -- currency, 5 currency, 6 rate, 7 local debit, 8 local credit, 9 details, 10 cost centre, 11 project; as text.
    EXECUTE format($f$CREATE FUNCTION %1$I(Doc text DEFAULT NULL)
    RETURNS TABLE("م" text, "رقم الحساب" text, "اسم الحساب" text, "مدين بالعملة" text, "دائن بالعملة" text, "العملة" text,
        "سعر الصرف" text, "مدين" text, "دائن" text, "البيان" text, "مركز الكلفة" text, "المشروع" text)
    LANGUAGE sql STABLE AS $$
        SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.AccID, a.AccName, e.DebitCurrency::text,
            e.CreditCurrency::text, e.CurrencyID, e.CurrenctEq::text, e.Debit::text, e.Credit::text, e.Deteles, e.CostID, e.Project
        FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
        WHERE e.Doc = $1 AND e.%3$I IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
        ORDER BY e.AccEntraceID
    $$ $f$, 'get_last_' || k || '_deteles', t, n);

    -- get_X_post / get_X_Unpost: the book's vouchers numbered no1 to no2 to post / to unpost.
    EXECUTE format($f$CREATE FUNCTION %1$I(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
    RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
        SELECT Doc FROM %2$I WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
            AND Post <> 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
    $$ $f$, 'get_' || k || '_post', t);
    EXECUTE format($f$CREATE FUNCTION %1$I(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
    RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
        SELECT Doc FROM %2$I WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
            AND Post = 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
    $$ $f$, 'get_' || k || '_unpost', t);
END LOOP;
END $do$;
