-- The purchase documents: the purchase invoice (Pruch_tb, db/42; its item lines and its journal
-- lines are AccEntrace rows with PruchNo: the item lines carry PrdID, the journal slots
-- RowNumCont 0-16, the additional costs IsPurchaseSide), its book options, the landed-cost types,
-- and what its form reads on the way. Same conventions as 10-start.sql; a document counts unless
-- it is in the recycle bin (InRecycle 'yes').

-- The purchase invoice's settings per book (get_pruch_option / update_pruch_option).
CREATE TABLE PruchOption_tb (
    PruchBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, Detels text, ReportName text, chkDely boolean,
    sales_auto_discount text, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean,
    Detels1 text, Detels2 text, chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text,
    chkStor boolean, ChkExpiryDate boolean, SerialNo boolean, chkcrn boolean, cashPay boolean,
    TaxAccIDSide text, ChkAddTaxSide boolean, chkTaxTypeSide boolean, chkPrdTypeSide boolean,
    chkLocSide boolean, chkTaxNoSide boolean, chkCrnSide boolean, TaxPrcentSide numeric, DescEffect boolean,
    DescEffectValue boolean, chkSaveStor boolean, cmbDefultPrice text, ChkPartNum boolean, ChkSaveCast boolean
);
-- The accounts a document kind's book posts to (update_acc_setting_in_voucher): slot RowNum.
CREATE TABLE AccSettingInVoucher_tb (Vocher text, BookNo text, RowNum integer, AccID text, PRIMARY KEY (Vocher, BookNo, RowNum));
-- The landed-cost types and the account each is charged to (frmLoadingFactor).
CREATE TABLE LoadingFactor_tb (ID serial PRIMARY KEY, LoadType text, AccID text);
-- A document printed (set_Vocher_printed).
CREATE TABLE VocherPrinted_tb (Vocher text, ID integer, PRIMARY KEY (Vocher, ID));

-- ===== Purchase invoice: header =====
-- The next id and the next number of a book, the posting state of the header and of its journal lines
-- of slot RowNumCont, the recycle bin, renumbering and the book's numbers out of order (db/42).
SELECT document_functions('Pruch_tb', 'PruchNo', book_arg => 'PruchBookNo', next_id => 'get_last_pruch_ID',
    next_no => 'get_pruch_no', post => 'post_pruch_no', post_lines => 'post_pruch_deteles',
    recycle => 'sent_pruch_no_to_recycle', renumber => 'sort_pruch_no', out_of_order => 'chck_pruch_sort');

-- A new invoice's header (btnNew).
CREATE FUNCTION add_pruch_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    PruchID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL, AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Pruch_tb (VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, ID, BookName, StartNo, AccID)
    VALUES ($1, $2, rtrim($3), $4, $5, $6, coalesce($7, 'no'), $8, $9, $10, $11)
    ON CONFLICT (Doc) DO UPDATE SET VoucherNo = EXCLUDED.VoucherNo, VoucherDate = EXCLUDED.VoucherDate, ID = EXCLUDED.ID,
        BookNo = EXCLUDED.BookNo, InRecycle = EXCLUDED.InRecycle, Post = EXCLUDED.Post
$$;

-- The header as saved (error '1' while the lines are written, '0' once they all were).
CREATE FUNCTION update_pruch_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    WayOfPay text DEFAULT NULL, error text DEFAULT NULL, AccID text DEFAULT NULL, Descount numeric DEFAULT NULL,
    chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL, chkTax4 boolean DEFAULT NULL,
    chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL, lblTax1Value3 text DEFAULT NULL,
    lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL, lblTaxAmount text DEFAULT NULL, RDescount numeric DEFAULT NULL,
    VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL, Loacalization text DEFAULT NULL, TaxZeroAmt numeric DEFAULT NULL,
    cashPay numeric DEFAULT NULL, CashRet numeric DEFAULT NULL, CashDes numeric DEFAULT NULL, CurrencyID text DEFAULT NULL,
    CurrenctEq numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Pruch_tb SET VoucherNo = PruchNo, VoucherDate = PruchDate, Remarks = rtrim(update_pruch_no.Remarks), Post = Pruchpost,
        BookNo = PruchBookNo, Stor = stor, WayOfPay = update_pruch_no.WayOfPay, error = update_pruch_no.error,
        AccID = update_pruch_no.AccID, Descount = update_pruch_no.Descount, chkTax1 = update_pruch_no.chkTax1,
        chkTax2 = update_pruch_no.chkTax2, chkTax3 = update_pruch_no.chkTax3, chkTax4 = update_pruch_no.chkTax4,
        chkTax5 = update_pruch_no.chkTax5, lblTax1Value1 = update_pruch_no.lblTax1Value1, lblTax1Value2 = update_pruch_no.lblTax1Value2,
        lblTax1Value3 = update_pruch_no.lblTax1Value3, lblTax1Value4 = update_pruch_no.lblTax1Value4,
        lblTax1Value5 = update_pruch_no.lblTax1Value5, lblTaxAmount = update_pruch_no.lblTaxAmount,
        RDescount = update_pruch_no.RDescount, VoucherInfo = update_pruch_no.VoucherInfo, Sno = update_pruch_no.Sno,
        Loacalization = update_pruch_no.Loacalization, TaxZeroAmt = update_pruch_no.TaxZeroAmt, cashPay = update_pruch_no.cashPay,
        CashRet = update_pruch_no.CashRet, CashDes = update_pruch_no.CashDes, CurrencyID = update_pruch_no.CurrencyID,
        CurrenctEq = update_pruch_no.CurrenctEq
    WHERE Doc = update_pruch_no.Doc
$$;

-- The invoices of a book, as the form reads them: 0 number, 1 date,
-- 2 remarks, 3 posting state, 4 Doc, 5 id, 6 store, 7 way of pay, 8 supplier account, 9 its name,
-- 10-14 tax switches, 15-19 tax values, 20 tax total, 21 rounding discount, 22 voucher info, 23 serial,
-- 24 origin, 25 cash paid, 26 change, 27 cash discount, 28 currency, 29 rate, 30 place in the book
-- (1-based), 31 checked, 32 cost centre, 33 its name; the book dialogs read column 0 only.
CREATE FUNCTION get_last_pruch_no(PruchBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Pruchpost" text, "Doc" text, "PruchID" integer,
    "Stor" text, "WayOfPay" text, "AccID" text, "AccName" text, "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean,
    "chkTax4" boolean, "chkTax5" boolean, "Tax1" text, "Tax2" text, "Tax3" text, "Tax4" text, "Tax5" text, "TaxAmount" text,
    "RDescount" text, "VoucherInfo" text, "Sno" text, "Loacalization" text, "cashPay" text, "CashRet" text, "CashDes" text,
    "CurrencyID" text, "CurrenctEq" text, "Position" bigint, "Checked" boolean, "CostID" text, "CostName" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.ID, h.Stor, h.WayOfPay, h.AccID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
        h.lblTaxAmount, h.RDescount::text, h.VoucherInfo, h.Sno, h.Loacalization, h.cashPay::text, h.CashRet::text,
        h.CashDes::text, h.CurrencyID, h.CurrenctEq::text, row_number() OVER (ORDER BY h.VoucherNo, h.ID),
        coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = h.ID::text AND c.VocherName IN ('Purchase', 'pruch') LIMIT 1), false),
        (SELECT e.CostID FROM AccEntrace e WHERE e.Doc = h.Doc AND e.CostID IS NOT NULL LIMIT 1),
        (SELECT c.CostName FROM AccEntrace e JOIN Cost_tb c ON c.CostID = e.CostID WHERE e.Doc = h.Doc LIMIT 1)
    FROM Pruch_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- ===== Purchase invoice: lines =====
-- The item lines of invoice Doc (the form sends its id) in the grid's columns: 0 row, 1 item,
-- 2 its name, 3 unit, 4-6 quantities, 7 price, 8 value, 9 row discount, 10 tax factor, 11 tax,
-- 12 net with tax, 13 batch, 14 batch date, 15 project, 16 shelf, 17 remarks, 18 store, 19 expiry
-- date, 20 serial number, 21 price and 22 value in the invoice's currency; all as text, as the
-- form writes formatted figures and blanks into them.
CREATE FUNCTION get_last_pruch_deteles(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الخصم" text, "معامل الضريبة" text, "الضريبة" text,
    "الصافي" text, "رقم الدفعة" text, "تاريخ الدفعة" text, "المشروع" text, "الرف" text, "ملاحظات" text,
    "المستودع" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text, "السعر بالعملة" text, "القيمة بالعملة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END,
        e.Unit, e.QtyIn1::text, nullif(e.QtyIn2, 0)::text, nullif(e.QtyIn3, 0)::text, e.PriceIn1::text,
        (coalesce(e.QtyIn1, 0) * coalesce(e.PriceIn1, 0))::text, e.RowDescount::text, e.TaxFaxtor, e.TaxAmount::text,
        e.NetWTax::text, e.DelyNo, e.DelyDate, e.CasrPrj, e.Rak, e.Remarks, e.Stor, e.PrdExpiryDate, e.SerialNumber,
        nullif(e.DebitCurrency, 0)::text, nullif(e.CreditCurrency, 0)::text
    FROM Pruch_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.PruchNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;

-- An item line: it brings the quantities into the store at the price.
CREATE FUNCTION add_pruch_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP text DEFAULT NULL,
    PruchNo text DEFAULT NULL, PruchID text DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    DelyNo text DEFAULT NULL, DelyDate text DEFAULT NULL, CasrPrj text DEFAULT NULL, AccID1 text DEFAULT NULL,
    TaxFaxtor text DEFAULT NULL, TaxAmount text DEFAULT NULL, NetWTax text DEFAULT NULL, RowDescount text DEFAULT NULL,
    Loacalization text DEFAULT NULL, PrdExpiryDate text DEFAULT NULL, SerialNumber text DEFAULT NULL,
    DebitCurrency text DEFAULT NULL, CreditCurrency text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE q1 numeric := coalesce(nullif(replace(Qty11, ',', ''), '')::numeric, 0);
        pr numeric := coalesce(nullif(replace(Price1, ',', ''), '')::numeric, 0);
BEGIN
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyIn1, QtyIn2, QtyIn3, Qty1, Qty2, Qty3, PriceIn1, Price1, Total1,
        StockBook, Rak, AccDate, OP, PruchNo, Doc, Remarks, DelyNo, DelyDate, CasrPrj, AccID1, TaxFaxtor, TaxAmount,
        NetWTax, RowDescount, Loacalization, PrdExpiryDate, SerialNumber, DebitCurrency, CreditCurrency, Action, post, InRecycle)
    SELECT add_pruch_deteles.PrdID, add_pruch_deteles.Unit,
        CASE add_pruch_deteles.Unit WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END,
        add_pruch_deteles.Stor, q1, coalesce(nullif(replace(Qty22, ',', ''), '')::numeric, 0),
        coalesce(nullif(replace(Qty33, ',', ''), '')::numeric, 0), q1, coalesce(nullif(replace(Qty22, ',', ''), '')::numeric, 0),
        coalesce(nullif(replace(Qty33, ',', ''), '')::numeric, 0), pr, pr, q1 * pr, add_pruch_deteles.StockBook,
        add_pruch_deteles.Rak, add_pruch_deteles.AccDate, nullif(add_pruch_deteles.OP, '')::numeric,
        nullif(add_pruch_deteles.PruchNo, '')::integer, add_pruch_deteles.Doc, add_pruch_deteles.Remarks,
        add_pruch_deteles.DelyNo, add_pruch_deteles.DelyDate, add_pruch_deteles.CasrPrj, add_pruch_deteles.AccID1,
        add_pruch_deteles.TaxFaxtor, nullif(replace(add_pruch_deteles.TaxAmount, ',', ''), '')::numeric,
        nullif(replace(add_pruch_deteles.NetWTax, ',', ''), '')::numeric, nullif(replace(add_pruch_deteles.RowDescount, ',', ''), '')::numeric,
        coalesce(add_pruch_deteles.Loacalization, '1'), add_pruch_deteles.PrdExpiryDate, coalesce(add_pruch_deteles.SerialNumber, ''),
        coalesce(nullif(replace(add_pruch_deteles.DebitCurrency, ',', ''), '')::numeric, 0),
        coalesce(nullif(replace(add_pruch_deteles.CreditCurrency, ',', ''), '')::numeric, 0),
        'فاتورة شراء', (SELECT Post FROM Pruch_tb WHERE Pruch_tb.Doc = add_pruch_deteles.Doc), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = add_pruch_deteles.PrdID;
END $$;

-- The journal's empty slots (RowNumCont 0-16) of a save, filled by update_Pruch_acc.
CREATE FUNCTION add_Pruch_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo text DEFAULT NULL,
    PruchID text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP text DEFAULT NULL, StockBook text DEFAULT NULL,
    TaxNo text DEFAULT NULL, SNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, PruchNo, RowNumCont, OP, StockBook, TaxNo, SNo, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($3, '')::integer, nullif($5, '')::integer, nullif($6, '')::numeric, $7, $8, $9, 0, 0,
            (SELECT Post FROM Pruch_tb WHERE Pruch_tb.Doc = $1), 'no')
$$;
CREATE FUNCTION update_Pruch_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6, OtherAccID = $9
    WHERE Doc = $4 AND PruchNo IS NOT NULL AND RowNumCont::text = $8
$$;
-- The foreign-currency side of slot RowNumCont.
CREATE FUNCTION UpdateAccCrnPurchas(Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL, CrnID text DEFAULT NULL,
    CrnEq numeric DEFAULT NULL, PruchID text DEFAULT NULL, RowNumCont text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET DebitCurrency = coalesce($1, 0), CreditCurrency = coalesce($2, 0), CurrencyID = $3, CurrenctEq = $4
    FROM Pruch_tb h WHERE h.ID::text = $5 AND e.Doc = h.Doc AND e.RowNumCont::text = $6
$$;

-- ===== Purchase invoice: additional costs (landed cost) =====
-- The additional-cost lines of invoice PruchID: 0 row, 1 debit, 2 credit, 3 account, 4 its name,
-- 5 details, 6 tax type, 7 item type, 8 origin, 9 tax number, 10 currency, 11 rate,
-- 12 currency debit, 13 currency credit.
CREATE FUNCTION getPurshaseSideEntry(PruchID text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "نوع الضريبة" text, "نوع المادة" text, "المنشأ" text, "الرقم الضريبي" text, "العملة" text, "سعر الصرف" text,
    "مدين بالعملة" text, "دائن بالعملة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text,
        e.AccID, a.AccName, e.Deteles, e.TaxType, CASE e.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE e.PrdTyp END,
        e.LoacalizationInEnt, e.TaxNo, e.CurrencyID, e.CurrenctEq::text, nullif(e.DebitCurrency, 0)::text,
        nullif(e.CreditCurrency, 0)::text
    FROM Pruch_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.IsPurchaseSide AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;
CREATE FUNCTION add_PurchaseSideEntry(AccID text DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID integer DEFAULT NULL,
    PruchNo integer DEFAULT NULL, OtherAccID text DEFAULT NULL, OP text DEFAULT NULL, TaxType text DEFAULT NULL,
    PrdTyp text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL, TaxNo text DEFAULT NULL, StockBook text DEFAULT NULL,
    CurrencyID text DEFAULT NULL, DebitCurrency text DEFAULT NULL, CreditCurrency text DEFAULT NULL,
    CurrenctEq text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, PruchNo, OtherAccID, OP, TaxType, PrdTyp,
        LoacalizationInEnt, TaxNo, StockBook, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq, IsPurchaseSide, post, InRecycle)
    VALUES ($1, coalesce(nullif(replace($2, ',', ''), '')::numeric, 0), coalesce(nullif(replace($3, ',', ''), '')::numeric, 0),
        $4, $5, $6, $8, $9, nullif($10, '')::numeric, $11, $12, coalesce(nullif($13, ''), '1'), $14, $15, $16,
        coalesce(nullif(replace($17, ',', ''), '')::numeric, 0), coalesce(nullif(replace($18, ',', ''), '')::numeric, 0),
        nullif(replace($19, ',', ''), '')::numeric, true, (SELECT Post FROM Pruch_tb WHERE Pruch_tb.Doc = $5), 'no')
$$;
-- The additional costs (the debit side of their balanced entry) spread over the item lines as their
-- cost (PriceCostSide): by value, or by quantity when DescEffectValue is false; the invoice's discount
-- lowers the cost when DescEffect.
CREATE FUNCTION UpdateCostSedeEntry(Doc text DEFAULT NULL, DescEffect boolean DEFAULT NULL, DescEffectValue boolean DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE side numeric; total numeric; qty numeric; des numeric := 0;
BEGIN
    SELECT coalesce(sum(Debit), 0) INTO side FROM AccEntrace e WHERE e.Doc = $1 AND e.IsPurchaseSide;
    IF coalesce($2, false) THEN
        SELECT coalesce(h.Descount, 0) INTO des FROM Pruch_tb h WHERE h.Doc = $1;
    END IF;
    SELECT sum(QtyIn1 * PriceIn1), sum(QtyIn1) INTO total, qty FROM AccEntrace e WHERE e.Doc = $1 AND e.PrdID IS NOT NULL AND e.PruchNo IS NOT NULL;
    UPDATE AccEntrace e SET PriceCostSide = e.PriceIn1 + CASE
            WHEN coalesce($3, true) AND total <> 0 THEN (side - des) * e.PriceIn1 / total
            WHEN NOT coalesce($3, true) AND qty <> 0 THEN (side - des) / qty
            ELSE 0 END
    WHERE e.Doc = $1 AND e.PrdID IS NOT NULL AND e.PruchNo IS NOT NULL;
END $$;

-- ===== Book settings =====
CREATE FUNCTION get_pruch_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "chkRak" boolean, "chkRemarks" boolean, "Detels" text, "ReportName" text,
    "sales_auto_discount" text, "chkDely" boolean, "chkQty" boolean, "chkQty3" boolean, "chkDate" boolean,
    "CastPrj" boolean, "Detels1" text, "Detels2" text, "chkTaxFact" boolean, "chkTax" boolean, "chkNetWtax" boolean,
    "Detels3" text, "ReportName2" text, "chkStor" boolean, "ChkExpiryDate" boolean, "SerialNo" boolean, "chkcrn" boolean,
    "cashPay" boolean, "TaxAccIDSide" text, "ChkAddTaxSide" boolean, "chkTaxTypeSide" boolean, "chkPrdTypeSide" boolean,
    "chkLocSide" boolean, "chkTaxNoSide" boolean, "chkCrnSide" boolean, "TaxPrcentSide" numeric, "DescEffect" boolean,
    "DescEffectValue" boolean, "chkSaveStor" boolean, "cmbDefultPrice" text, "ChkPartNum" boolean, "ChkSaveCast" boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, coalesce(chkRak, false), coalesce(chkRemarks, false), Detels, ReportName, sales_auto_discount,
        coalesce(chkDely, false), coalesce(chkQty, false), coalesce(chkQty3, false), coalesce(chkDate, false),
        coalesce(CastPrj, false), Detels1, Detels2, coalesce(chkTaxFact, false), coalesce(chkTax, false),
        coalesce(chkNetWtax, false), Detels3, ReportName, coalesce(chkStor, false), coalesce(ChkExpiryDate, false),
        coalesce(SerialNo, false), coalesce(chkcrn, false), coalesce(cashPay, false), TaxAccIDSide,
        coalesce(ChkAddTaxSide, false), coalesce(chkTaxTypeSide, false), coalesce(chkPrdTypeSide, false),
        coalesce(chkLocSide, false), coalesce(chkTaxNoSide, false), coalesce(chkCrnSide, false), TaxPrcentSide,
        coalesce(DescEffect, false), coalesce(DescEffectValue, true), coalesce(chkSaveStor, false), cmbDefultPrice,
        coalesce(ChkPartNum, false), coalesce(ChkSaveCast, false)
    FROM PruchOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_pruch_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, Detels text DEFAULT NULL, ReportName text DEFAULT NULL, chkDely boolean DEFAULT NULL,
    sales_auto_discount text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL, chkDate boolean DEFAULT NULL,
    CastPrj boolean DEFAULT NULL, Detels1 text DEFAULT NULL, Detels2 text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL,
    chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL, Detels3 text DEFAULT NULL, chkStor boolean DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, SerialNo boolean DEFAULT NULL, chkcrn boolean DEFAULT NULL, cashPay boolean DEFAULT NULL,
    TaxAccIDSide text DEFAULT NULL, ChkAddTaxSide boolean DEFAULT NULL, chkTaxTypeSide boolean DEFAULT NULL,
    chkPrdTypeSide boolean DEFAULT NULL, chkLocSide boolean DEFAULT NULL, chkTaxNoSide boolean DEFAULT NULL,
    chkCrnSide boolean DEFAULT NULL, TaxPrcentSide numeric DEFAULT NULL, DescEffect boolean DEFAULT NULL,
    DescEffectValue boolean DEFAULT NULL, chkSaveStor boolean DEFAULT NULL, cmbDefultPrice text DEFAULT NULL,
    ChkPartNum boolean DEFAULT NULL, ChkSaveCast boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PruchOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $10, $9, $11, $12, $13, $14, $15, $17, $16, $18, $19,
        $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRak = EXCLUDED.chkRak, chkRemarks = EXCLUDED.chkRemarks,
        Detels = EXCLUDED.Detels, ReportName = EXCLUDED.ReportName, chkDely = EXCLUDED.chkDely,
        sales_auto_discount = EXCLUDED.sales_auto_discount, chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3,
        chkDate = EXCLUDED.chkDate, CastPrj = EXCLUDED.CastPrj, Detels1 = EXCLUDED.Detels1, Detels2 = EXCLUDED.Detels2,
        chkTaxFact = EXCLUDED.chkTaxFact, chkTax = EXCLUDED.chkTax, chkNetWtax = EXCLUDED.chkNetWtax, Detels3 = EXCLUDED.Detels3,
        chkStor = EXCLUDED.chkStor, ChkExpiryDate = EXCLUDED.ChkExpiryDate, SerialNo = EXCLUDED.SerialNo, chkcrn = EXCLUDED.chkcrn,
        cashPay = EXCLUDED.cashPay, TaxAccIDSide = EXCLUDED.TaxAccIDSide, ChkAddTaxSide = EXCLUDED.ChkAddTaxSide,
        chkTaxTypeSide = EXCLUDED.chkTaxTypeSide, chkPrdTypeSide = EXCLUDED.chkPrdTypeSide, chkLocSide = EXCLUDED.chkLocSide,
        chkTaxNoSide = EXCLUDED.chkTaxNoSide, chkCrnSide = EXCLUDED.chkCrnSide, TaxPrcentSide = EXCLUDED.TaxPrcentSide,
        DescEffect = EXCLUDED.DescEffect, DescEffectValue = EXCLUDED.DescEffectValue, chkSaveStor = EXCLUDED.chkSaveStor,
        cmbDefultPrice = EXCLUDED.cmbDefultPrice, ChkPartNum = EXCLUDED.ChkPartNum, ChkSaveCast = EXCLUDED.ChkSaveCast
$$;

-- The accounts of a document kind's book, slots 0-9 always (the sales invoice reads 7, the return 6): 0 account, 1 its name (empty when unset).
CREATE FUNCTION get_Acc_setting_in_vocher(Vocher text DEFAULT NULL, BookNo text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(s.AccID, ''), coalesce(CASE WHEN $3 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END, '')
    FROM generate_series(0, 9) n
    LEFT JOIN AccSettingInVoucher_tb s ON s.Vocher = $1 AND s.BookNo = $2 AND s.RowNum = n
    LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
    ORDER BY n
$$;
CREATE FUNCTION update_acc_setting_in_voucher(Vocher text DEFAULT NULL, BookNo text DEFAULT NULL, AccID text DEFAULT NULL,
    RowNum integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccSettingInVoucher_tb VALUES ($1, $2, $4, $3)
    ON CONFLICT (Vocher, BookNo, RowNum) DO UPDATE SET AccID = EXCLUDED.AccID
$$;

-- The payment-method accounts of a document kind and book, as their list edits them: 0 account, 1 name.
CREATE FUNCTION GetCashPayMethod(Voucher text DEFAULT NULL, Book text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT m.AccID, CASE WHEN $3 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END
    FROM CashPayMethod_tb m LEFT JOIN AccountTree_tb a ON a.AccID = m.AccID
    WHERE m.Voucher = $1 AND m.Book = $2 ORDER BY m.ID
$$;
CREATE FUNCTION DeleteCashPayMethodUpdate(Voucher text DEFAULT NULL, Book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM CashPayMethod_tb WHERE Voucher = $1 AND Book = $2 $$;
CREATE FUNCTION UpdateCashPayMethodUpdate(Voucher text DEFAULT NULL, Book text DEFAULT NULL, ID integer DEFAULT NULL,
    AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CashPayMethod_tb VALUES ($1, $2, $3, $4) ON CONFLICT (Voucher, Book, ID) DO UPDATE SET AccID = EXCLUDED.AccID
$$;

-- ===== Landed-cost types =====
CREATE FUNCTION getLoadingFactor(lang text DEFAULT NULL) RETURNS TABLE("LoadType" text, "AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT f.LoadType, f.AccID, CASE WHEN $1 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END
    FROM LoadingFactor_tb f LEFT JOIN AccountTree_tb a ON a.AccID = f.AccID ORDER BY f.ID
$$;
CREATE FUNCTION AddLoadingFacto(LoadType text DEFAULT NULL, AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO LoadingFactor_tb (LoadType, AccID) VALUES ($1, $2) $$;
CREATE FUNCTION DeleteLoadingFactor() RETURNS void
LANGUAGE sql AS $$ DELETE FROM LoadingFactor_tb $$;

-- ===== What the purchase invoice reads on the way =====
-- A purchases account of the invoice's items other than the book's (the item card's own), when any.
CREATE FUNCTION getOtherPurchasAccID(SalesID text DEFAULT NULL, Doc text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT e.AccID1 FROM AccEntrace e
    WHERE e.Doc = $2 AND e.PrdID IS NOT NULL AND coalesce(e.AccID1, '') <> '' AND e.AccID1 <> coalesce($1, '')
$$;
-- An item's quantity in stock: what came in less what went out, over the documents not in the recycle bin.
CREATE FUNCTION get_prd_qty(ProductCode text DEFAULT NULL) RETURNS TABLE("Qty" text)
LANGUAGE sql STABLE AS $$
    SELECT (sum(coalesce(QtyIn1, 0) - coalesce(QtyOut1, 0)))::text FROM AccEntrace
    WHERE PrdID = $1 AND coalesce(InRecycle, 'no') <> 'yes' HAVING count(*) > 0
$$;
-- The cost centre of the form given to every journal line of a document.
CREATE FUNCTION AppltCostCenterToTansAction(CostID text DEFAULT NULL, Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccEntrace SET CostID = nullif($1, '') WHERE Doc = $2 AND AccID IS NOT NULL $$;
-- A document printed once.
CREATE FUNCTION set_Vocher_printed(Vocher text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO VocherPrinted_tb VALUES ($1, $2) ON CONFLICT DO NOTHING $$;

-- The purchases side of invoice Doc: its items' value debited to each item's own purchases account
-- (AccIDPurchas on its card) or else to the book's purchases account SalesID, against OtherAccID.
CREATE FUNCTION PostSpecPrdAccPurchas(Doc text DEFAULT NULL, SalesID text DEFAULT NULL, Deteles text DEFAULT NULL,
    OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, PruchNo, OtherAccID, OP, StockBook, post, InRecycle)
    SELECT coalesce(nullif(p.AccIDPurchas, ''), $2), sum(coalesce(e.QtyIn1, 0) * coalesce(e.PriceIn1, 0)), 0, $3, $1,
        min(e.AccDate), min(e.PruchNo), $4, min(e.OP), min(e.StockBook), (SELECT Post FROM Pruch_tb h WHERE h.Doc = $1), 'no'
    FROM AccEntrace e LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE e.Doc = $1 AND e.PruchNo IS NOT NULL AND e.PrdID IS NOT NULL
    GROUP BY coalesce(nullif(p.AccIDPurchas, ''), $2)
$$;
-- The other documents of kind Voucher ('purch' purchase invoices, 'Preturn' returns, else receipt notes) that
-- carry the supplier's own number Sno: 0 number, 1 supplier.
CREATE FUNCTION chk_sNo_inDelyIn(Sno text DEFAULT NULL, ID integer DEFAULT NULL, Voucher text DEFAULT NULL)
RETURNS TABLE("No" integer, "AccName" text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    IF coalesce(Sno, '') = '' THEN RETURN; END IF;
    RETURN QUERY EXECUTE format('SELECT h.VoucherNo, a.AccName FROM %I h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID'
        ' WHERE h.Sno = $1 AND h.ID IS DISTINCT FROM $2 AND coalesce(h.InRecycle, ''no'') <> ''yes''',
        CASE Voucher WHEN 'purch' THEN 'pruch_tb' WHEN 'Preturn' THEN 'preturn_tb' ELSE 'delyin_tb' END) USING Sno, ID;
END $$;

-- ===== Purchase return (Preturn_tb; its item lines and journal slots are AccEntrace rows with PreturnNo) =====
CREATE TABLE PreturnOption_tb (
    PruchBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, Detels text, ReportName text, chkDely boolean,
    sales_auto_discount text, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean,
    Detels1 text, Detels2 text, chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text,
    chkStor boolean, ChkExpiryDate boolean, SerialNo boolean, cmbDefultPrice text, chkPartNum boolean,
    ChkSaveCast boolean, chkSaveStor boolean
);

-- As the purchase invoice's (db/42 document_functions), and the new return's header.
SELECT document_functions('Preturn_tb', 'PreturnNo', book_arg => 'PruchBookNo', next_id => 'get_last_Preturn_ID',
    next_no => 'get_Preturn_no', new_header => 'add_Preturn_no', resave => true, post => 'post_Preturn_no',
    post_lines => 'post_Preturn_deteles', recycle => 'sent_Preturn_no_to_recycle', renumber => 'sort_Preturn_no',
    out_of_order => 'chck_Preturn_sort');

CREATE FUNCTION update_Preturn_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    WayOfPay text DEFAULT NULL, error text DEFAULT NULL, AccID text DEFAULT NULL, Descount numeric DEFAULT NULL,
    chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL, chkTax4 boolean DEFAULT NULL,
    chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL, lblTax1Value3 text DEFAULT NULL,
    lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL, lblTaxAmount text DEFAULT NULL, RDescount numeric DEFAULT NULL,
    VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL, Loacalization text DEFAULT NULL, TaxZeroAmt numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Preturn_tb h SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, Stor = $7,
        WayOfPay = $8, error = $9, AccID = $10, Descount = $11, chkTax1 = $12, chkTax2 = $13, chkTax3 = $14, chkTax4 = $15,
        chkTax5 = $16, lblTax1Value1 = $17, lblTax1Value2 = $18, lblTax1Value3 = $19, lblTax1Value4 = $20, lblTax1Value5 = $21,
        lblTaxAmount = $22, RDescount = $23, VoucherInfo = $24, Sno = $25, Loacalization = $26, TaxZeroAmt = $27
    WHERE h.Doc = $5
$$;

-- The returns of a book, in the purchase invoice's columns (get_last_pruch_no); the currency
-- columns stay empty. The book dialogs read column 0 only.
CREATE FUNCTION get_last_Preturn_no(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Pruchpost" text, "Doc" text, "PruchID" integer,
    "Stor" text, "WayOfPay" text, "AccID" text, "AccName" text, "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean,
    "chkTax4" boolean, "chkTax5" boolean, "Tax1" text, "Tax2" text, "Tax3" text, "Tax4" text, "Tax5" text, "TaxAmount" text,
    "RDescount" text, "VoucherInfo" text, "Sno" text, "Loacalization" text, "cashPay" text, "CashRet" text, "CashDes" text,
    "CurrencyID" text, "CurrenctEq" text, "Position" bigint, "Checked" boolean, "CostID" text, "CostName" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.ID, h.Stor, h.WayOfPay, h.AccID, a.AccName,
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
        h.lblTaxAmount, h.RDescount::text, h.VoucherInfo, h.Sno, h.Loacalization, NULL::text, NULL::text, NULL::text,
        NULL::text, NULL::text, row_number() OVER (ORDER BY h.VoucherNo, h.ID),
        coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = h.ID::text AND c.VocherName IN ('RPurchase', 'pReturn') LIMIT 1), false),
        (SELECT e.CostID FROM AccEntrace e WHERE e.Doc = h.Doc AND e.CostID IS NOT NULL LIMIT 1),
        (SELECT c.CostName FROM AccEntrace e JOIN Cost_tb c ON c.CostID = e.CostID WHERE e.Doc = h.Doc LIMIT 1)
    FROM Preturn_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- The item lines of return Doc (its id) in the grid's columns: those of the purchase invoice's
-- lines up to 20 serial number, then 21 part number (filled from the item card on entry).
CREATE FUNCTION get_last_Preturn_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الخصم" text, "معامل الضريبة" text, "الضريبة" text,
    "الصافي" text, "رقم الدفعة" text, "تاريخ الدفعة" text, "المشروع" text, "الرف" text, "ملاحظات" text,
    "المستودع" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text, "رقم الجزء" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.QtyOut1::text,
        nullif(e.QtyOut2, 0)::text, nullif(e.QtyOut3, 0)::text, e.PriceOut1::text,
        (coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0))::text, e.RowDescount::text, e.TaxFaxtor, e.TaxAmount::text,
        e.NetWTax::text, e.DelyNo, e.DelyDate, e.CasrPrj, e.Rak, e.Remarks, e.Stor, e.PrdExpiryDate, e.SerialNumber, ''::text
    FROM Preturn_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.PreturnNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;
-- An item line: the quantities leave the store at the price.
CREATE FUNCTION add_Preturn_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    DelyNo text DEFAULT NULL, DelyDate text DEFAULT NULL, CasrPrj text DEFAULT NULL, AccID1 text DEFAULT NULL,
    TaxFaxtor text DEFAULT NULL, TaxAmount numeric DEFAULT NULL, NetWTax numeric DEFAULT NULL, RowDescount numeric DEFAULT NULL,
    Loacalization text DEFAULT NULL, PrdExpiryDate date DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyOut1, QtyOut2, QtyOut3, Qty1, Qty2, Qty3, PriceOut1, Price1, Total1,
        StockBook, Rak, AccDate, OP, PreturnNo, Doc, Remarks, DelyNo, DelyDate, CasrPrj, AccID1, TaxFaxtor, TaxAmount,
        NetWTax, RowDescount, Loacalization, PrdExpiryDate, SerialNumber, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3,
        coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), coalesce($4, 0), coalesce($5, 0), coalesce($6, 0),
        coalesce($7, 0), coalesce($7, 0), coalesce($4, 0) * coalesce($7, 0), $8, $9, $10, $11, $12, $14, $15, $16, $17,
        $18, $19, $20, $21, $22, $23, coalesce($24, '1'), $25::text, coalesce($26, ''), 'مرتجع شراء',
        (SELECT Post FROM Preturn_tb h WHERE h.Doc = $14), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;
-- The journal's empty slots of a save (0-15), filled by update_Preturn_acc.
CREATE FUNCTION add_Preturn_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL,
    TaxNo text DEFAULT NULL, SNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, PreturnNo, RowNumCont, OP, StockBook, TaxNo, SNo, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($4, '')::integer, nullif($5, '')::integer, $6, $7, $8, $9, 0, 0,
            (SELECT Post FROM Preturn_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_Preturn_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6, OtherAccID = $9
    WHERE Doc = $4 AND PreturnNo IS NOT NULL AND RowNumCont::text = $8
$$;

CREATE FUNCTION get_Preturn_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "chkRak" boolean, "chkRemarks" boolean, "Detels" text, "ReportName" text,
    "sales_auto_discount" text, "chkDely" boolean, "chkQty" boolean, "chkQty3" boolean, "chkDate" boolean,
    "CastPrj" boolean, "Detels1" text, "Detels2" text, "chkTaxFact" boolean, "chkTax" boolean, "chkNetWtax" boolean,
    "Detels3" text, "ReportName2" text, "chkStor" boolean, "ChkExpiryDate" boolean, "SerialNo" boolean,
    "cmbDefultPrice" text, "chkPartNum" boolean, "ChkSaveCast" boolean, "chkSaveStor" boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, coalesce(chkRak, false), coalesce(chkRemarks, false), Detels, ReportName, sales_auto_discount,
        coalesce(chkDely, false), coalesce(chkQty, false), coalesce(chkQty3, false), coalesce(chkDate, false),
        coalesce(CastPrj, false), Detels1, Detels2, coalesce(chkTaxFact, false), coalesce(chkTax, false),
        coalesce(chkNetWtax, false), Detels3, ReportName, coalesce(chkStor, false), coalesce(ChkExpiryDate, false),
        coalesce(SerialNo, false), cmbDefultPrice, coalesce(chkPartNum, false), coalesce(ChkSaveCast, false),
        coalesce(chkSaveStor, false)
    FROM PreturnOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_Preturn_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, Detels text DEFAULT NULL, ReportName text DEFAULT NULL, chkDely boolean DEFAULT NULL,
    sales_auto_discount text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL, chkDate boolean DEFAULT NULL,
    CastPrj boolean DEFAULT NULL, Detels1 text DEFAULT NULL, Detels2 text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL,
    chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL, Detels3 text DEFAULT NULL, chkStor boolean DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, SerialNo boolean DEFAULT NULL, cmbDefultPrice text DEFAULT NULL,
    chkPartNum boolean DEFAULT NULL, ChkSaveCast boolean DEFAULT NULL, chkSaveStor boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PreturnOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $10, $9, $11, $12, $13, $14, $15, $17, $16, $18, $19,
        $20, $21, $22, $23, $24, $25)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRak = EXCLUDED.chkRak, chkRemarks = EXCLUDED.chkRemarks,
        Detels = EXCLUDED.Detels, ReportName = EXCLUDED.ReportName, chkDely = EXCLUDED.chkDely,
        sales_auto_discount = EXCLUDED.sales_auto_discount, chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3,
        chkDate = EXCLUDED.chkDate, CastPrj = EXCLUDED.CastPrj, Detels1 = EXCLUDED.Detels1, Detels2 = EXCLUDED.Detels2,
        chkTaxFact = EXCLUDED.chkTaxFact, chkTax = EXCLUDED.chkTax, chkNetWtax = EXCLUDED.chkNetWtax, Detels3 = EXCLUDED.Detels3,
        chkStor = EXCLUDED.chkStor, ChkExpiryDate = EXCLUDED.ChkExpiryDate, SerialNo = EXCLUDED.SerialNo,
        cmbDefultPrice = EXCLUDED.cmbDefultPrice, chkPartNum = EXCLUDED.chkPartNum, ChkSaveCast = EXCLUDED.ChkSaveCast,
        chkSaveStor = EXCLUDED.chkSaveStor
$$;

-- ===== Internal supply request (PrdRequest_tb; lines PrdRequestDetail_tb, ID = the request's id) =====
CREATE TABLE PrdRequestOption_tb (
    PruchBookNo text PRIMARY KEY, Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean, cmbDefulPrice text
);
SELECT document_functions('PrdRequest_tb', book_arg => 'PruchBookNo', next_id => 'get_PrdRequestNo_ID',
    next_no => 'get_PrdRequestNo_no', out_of_order => 'chck_PrdRequestNo');
-- The requests of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 Doc, 4 book, 5 id,
-- 6 place in the book, 7 source store, 8 target store, 9 book name, 10 first number, 11 posting
-- state, 12 saved at, 13 printed.
CREATE FUNCTION getLastPrdRequestNo(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Doc" text, "BookNo" integer, "ID" integer,
    "Position" bigint, "SrcStor" text, "TrgStor" text, "BookName" text, "StartNo" text, "Post" text, "AddedDate" timestamp,
    "Printed" boolean)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Doc, h.BookNo, h.ID, row_number() OVER (ORDER BY h.VoucherNo, h.ID),
        h.SrcStor, h.TrgStor, h.BookName, h.StartNo, h.Post, h.AddedDate,
        EXISTS (SELECT 1 FROM VocherPrinted_tb p WHERE p.Vocher = 'PrdRecuest' AND p.ID = h.ID)
    FROM PrdRequest_tb h
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
CREATE FUNCTION AddPrdRequestNo(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, SrcStor text DEFAULT NULL,
    TrgStor text DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrdRequest_tb (VoucherNo, VoucherDate, Remarks, Doc, BookNo, ID, SrcStor, TrgStor, BookName, StartNo, InRecycle)
    VALUES ($1, $2, rtrim($3), $4, $5, $6, $7, $8, $9, $10, 'no')
$$;
CREATE FUNCTION UpdatePrdRequestNo(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, SrcStor text DEFAULT NULL,
    TrgStor text DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PrdRequest_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Doc = $4, BookNo = $5, SrcStor = $7,
        TrgStor = $8, BookName = $9, StartNo = $10
    WHERE ID = $6
$$;
CREATE FUNCTION sent_PrdRequestNo_to_recycle(Doc text DEFAULT NULL) RETURNS TABLE("Doc" text)
LANGUAGE sql AS $$ UPDATE PrdRequest_tb h SET InRecycle = 'yes' WHERE h.Doc = $1 RETURNING h.Doc $$;
CREATE FUNCTION sort_PrdRequestNo(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE r record; n integer := coalesce(startBookNo, 1) - 1; nd text;
BEGIN
    FOR r IN SELECT Doc FROM PrdRequest_tb WHERE BookNo = book AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID LOOP
        n := n + 1;
        nd := regexp_replace(r.Doc, '/[^/]*$', '/' || n);
        UPDATE PrdRequestDetail_tb SET Doc = nd WHERE Doc = r.Doc;
        UPDATE PrdRequest_tb SET VoucherNo = n, Doc = nd WHERE Doc = r.Doc;
    END LOOP;
END $$;
-- The lines of request Doc (its id), in the grid's columns: 0 row, 1 item, 2 its name, 3 unit,
-- 4-6 quantities, 7 price, 8 value, 9 remarks, 10 note (what was done with it), 11 done.
CREATE FUNCTION get_last_PrdRecuestDetales(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "البيان" text, "منفذ" boolean)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Remarks, l.Deteles, coalesce(l.Invoiced, false)
    FROM PrdRequestDetail_tb l LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE l.ID::text = $1
    ORDER BY l.LineID
$$;
CREATE FUNCTION deletePrdRecuestDetalesUpdate(RecuestNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM PrdRequestDetail_tb WHERE ID = $1 $$;
CREATE FUNCTION AddPrdRecuestDetales(RecuestNo integer DEFAULT NULL, PrdID text DEFAULT NULL, QtyOut1 numeric DEFAULT NULL,
    QtyOut2 numeric DEFAULT NULL, QtyOut3 numeric DEFAULT NULL, Price numeric DEFAULT NULL, StockBook text DEFAULT NULL,
    Doc text DEFAULT NULL, Remarks text DEFAULT NULL, Deteles text DEFAULT NULL, Unit text DEFAULT NULL,
    Invoiced boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrdRequestDetail_tb (ID, VoucherNo, PrdID, Qty1, Qty2, Qty3, Price, StockBook, Doc, Remarks, Deteles, Unit, Invoiced)
    VALUES ($1, (SELECT VoucherNo FROM PrdRequest_tb h WHERE h.ID = $1), $2, coalesce($3, 0), coalesce($4, 0), coalesce($5, 0),
        coalesce($6, 0), $7, $8, $9, $10, $11, coalesce($12, false))
$$;
CREATE FUNCTION get_PrdRequest_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "chkRemarks" boolean, "chkQty" boolean, "chkQty3" boolean, "cmbDefulPrice" text)
LANGUAGE sql STABLE AS $$
    SELECT Document, coalesce(chkRemarks, false), coalesce(chkQty, false), coalesce(chkQty3, false), cmbDefulPrice
    FROM PrdRequestOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_PrdReques_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkQty boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, cmbDefulPrice text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrdRequestOption_tb VALUES ($1, $2, $4, $3, $5, $6)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRemarks = EXCLUDED.chkRemarks,
        chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3, cmbDefulPrice = EXCLUDED.cmbDefulPrice
$$;

-- ===== Stock-out order (StorOut_tb; its item lines and journal slots are AccEntrace rows with StockOutNo) =====
CREATE TABLE StorOutOption_tb (
    PruchBookNo text PRIMARY KEY, Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean, SelectRdb text,
    Report text, ChkExpiryDate boolean, CmbDefultPrice text, chkSn boolean
);
SELECT document_functions('StorOut_tb', 'StockOutNo', book_arg => 'PruchBookNo', next_id => 'get_last_storOut_ID',
    next_no => 'get_storOut_no', new_header => 'add_storOut_no', post => 'post_StorOut_no', post_lines => 'post_storOut_deteles',
    recycle => 'sent_storOut_no_to_recycle', renumber => 'sort_storOut_no', out_of_order => 'chck_StorOut_sort');
-- The orders of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 posting state, 4 Doc,
-- 5 book, 6 id, 7 first number, 8 / 9 the two accounts, 10 / 11 their names, 12 store, 13 printed,
-- 14 shelf, 15 book name, 16 voucher info, 17 cost centre, 18 its name, 19 project, 20 place in the
-- book (the batch print finds its first order by PruchNo and starts there).
CREATE FUNCTION get_last_StorOutNo(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Pruchpost" text, "Doc" text, "BookNo" integer,
    "ID" integer, "StartNo" text, "AccID" text, "AccID1" text, "AccName" text, "AccName1" text, "storOut" text,
    "Printed" boolean, "RakOut" text, "BookName" text, "VoucherInfo" text, "CostID" text, "CostName" text, "Project" text,
    "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.StartNo,
        h.AccID, h.AccID1, a.AccName, a1.AccName, h.storOut,
        EXISTS (SELECT 1 FROM VocherPrinted_tb p WHERE p.Vocher IN ('StorOut', 'storOut') AND p.ID = h.ID),
        h.RakOut, h.BookName, h.VoucherInfo, h.CostID, c.CostName, h.Project, row_number() OVER (ORDER BY h.VoucherNo, h.ID)
    FROM StorOut_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID LEFT JOIN AccountTree_tb a1 ON a1.AccID = h.AccID1
    LEFT JOIN Cost_tb c ON c.CostID = h.CostID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
CREATE FUNCTION update_StorOut_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, AccID text DEFAULT NULL,
    AccID1 text DEFAULT NULL, storOut text DEFAULT NULL, storIN text DEFAULT NULL, RakOut text DEFAULT NULL,
    RakIN text DEFAULT NULL, error text DEFAULT NULL, VoucherInfo text DEFAULT NULL, CostID text DEFAULT NULL,
    Project text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE StorOut_tb h SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, AccID = $7,
        AccID1 = $8, storOut = $9, storIN = $10, RakOut = $11, RakIN = $12, error = $13, VoucherInfo = $14, CostID = $15,
        Project = $16
    WHERE h.Doc = $5
$$;
-- The item lines of order Doc (its id): 0 row, 1 item, 2 its name, 3 unit, 4-6 quantities, 7 price,
-- 8 value, 9 remarks, 10 expiry date, 11 serial number.
CREATE FUNCTION get_last_storOut_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.QtyOut1::text,
        nullif(e.QtyOut2, 0)::text, nullif(e.QtyOut3, 0)::text, e.PriceOut1::text,
        (coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0))::text, e.Remarks, e.PrdExpiryDate, e.SerialNumber
    FROM StorOut_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.StockOutNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;
-- An item line: the quantities leave the store at the price.
CREATE FUNCTION add_StorOut_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    AccID1 text DEFAULT NULL, Stor1 text DEFAULT NULL, Rak1 text DEFAULT NULL, AccID2 text DEFAULT NULL,
    CostID text DEFAULT NULL, Project text DEFAULT NULL, PrdExpiryDate date DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyOut1, QtyOut2, QtyOut3, Qty1, Qty2, Qty3, PriceOut1, Price1, Total1,
        StockBook, Rak, AccDate, OP, StockOutNo, Doc, Remarks, AccID1, CostID, Project, PrdExpiryDate, SerialNumber, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3,
        coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), coalesce($4, 0), coalesce($5, 0), coalesce($6, 0),
        coalesce($7, 0), coalesce($7, 0), coalesce($4, 0) * coalesce($7, 0), $8, $9, $10, $11, $12, $14, $15, $16,
        nullif($20, ''), $21, $22::text, coalesce($23, ''), 'أمر إخراج', (SELECT Post FROM StorOut_tb h WHERE h.Doc = $14), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;
CREATE FUNCTION add_StorOut_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, StockOutNo, RowNumCont, OP, StockBook, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($4, '')::integer, nullif($5, '')::integer, $6, $7, 0, 0, (SELECT Post FROM StorOut_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_StorOut_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL, CostID text DEFAULT NULL, Project text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6,
        OtherAccID = $9, CostID = nullif($10, ''), Project = nullif($11, '')
    WHERE Doc = $4 AND StockOutNo IS NOT NULL AND RowNumCont::text = $8
$$;
-- The book's options as the form reads them: 0 document name, 2 remarks column, 4 / 5 second and
-- third quantity, 6 costing choice, 7 report, 8 expiry column, 9 default price, 10 serial column.
CREATE FUNCTION get_StorOut_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "Book" text, "chkRemarks" boolean, "Unused" text, "chkQty" boolean, "chkQty3" boolean,
    "SelectRdb" text, "Report" text, "ChkExpiryDate" boolean, "CmbDefultPrice" text, "chkSn" boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, PruchBookNo, coalesce(chkRemarks, false), NULL::text, coalesce(chkQty, false), coalesce(chkQty3, false),
        SelectRdb, Report, coalesce(ChkExpiryDate, false), CmbDefultPrice, coalesce(chkSn, false)
    FROM StorOutOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_storOut_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkQty boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, SelectRdb text DEFAULT NULL, Report text DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, CmbDefultPrice text DEFAULT NULL, chkSn boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO StorOutOption_tb VALUES ($1, $2, $4, $3, $5, $6, $7, $8, $9, $10)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRemarks = EXCLUDED.chkRemarks,
        chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3, SelectRdb = EXCLUDED.SelectRdb, Report = EXCLUDED.Report,
        ChkExpiryDate = EXCLUDED.ChkExpiryDate, CmbDefultPrice = EXCLUDED.CmbDefultPrice, chkSn = EXCLUDED.chkSn
$$;

-- ===== Stock-in order (StorIn_tb; its item lines and journal slots are AccEntrace rows with StockInNo) =====
CREATE TABLE StorInOption_tb (
    PruchBookNo text PRIMARY KEY, Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean,
    Report text, ChkExpiryDate boolean, CmbDefultPrice text, chkSn boolean
);
SELECT document_functions('StorIn_tb', 'StockInNo', book_arg => 'PruchBookNo', next_id => 'get_last_StorIn_ID',
    next_no => 'get_storIn_no', new_header => 'add_StorIn_no', post => 'post_StorIn_no', post_lines => 'post_StorIn_deteles',
    recycle => 'sent_StorIn_no_to_recycle', renumber => 'sort_StorIn_no', out_of_order => 'chck_StorIn_sort');
-- The orders of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 posting state, 4 Doc,
-- 5 book, 6 id, 7 first number, 8 / 9 the two accounts, 10 / 11 their names, 12 store, 13 printed,
-- 14 shelf, 15 book name, 16 voucher info, 17 place in the book (the batch print finds its first order
-- by PruchNo and starts there), 18 cost centre, 19 its name, 20 project.
CREATE FUNCTION get_last_StorInNo(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Pruchpost" text, "Doc" text, "BookNo" integer,
    "ID" integer, "StartNo" text, "AccID" text, "AccID1" text, "AccName" text, "AccName1" text, "storIN" text,
    "Printed" boolean, "RakIN" text, "BookName" text, "VoucherInfo" text, "Position" bigint, "CostID" text, "CostName" text,
    "Project" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.StartNo,
        h.AccID, h.AccID1, a.AccName, a1.AccName, h.storIN,
        EXISTS (SELECT 1 FROM VocherPrinted_tb p WHERE p.Vocher IN ('StorIn', 'storIn') AND p.ID = h.ID),
        h.RakIN, h.BookName, h.VoucherInfo, row_number() OVER (ORDER BY h.VoucherNo, h.ID), h.CostID, c.CostName, h.Project
    FROM StorIn_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID LEFT JOIN AccountTree_tb a1 ON a1.AccID = h.AccID1
    LEFT JOIN Cost_tb c ON c.CostID = h.CostID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
CREATE FUNCTION update_storIn_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, AccID text DEFAULT NULL,
    AccID1 text DEFAULT NULL, storOut text DEFAULT NULL, storIN text DEFAULT NULL, RakOut text DEFAULT NULL,
    RakIN text DEFAULT NULL, error text DEFAULT NULL, VoucherInfo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE StorIn_tb h SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, AccID = $7,
        AccID1 = $8, storOut = $9, storIN = $10, RakOut = $11, RakIN = $12, error = $13, VoucherInfo = $14
    WHERE h.Doc = $5
$$;
-- The item lines of order Doc (its id): 0 row, 1 item, 2 its name, 3 unit, 4-6 quantities, 7 price,
-- 8 value, 9 remarks, 10 expiry date, 11 serial number.
CREATE FUNCTION get_last_StorIn_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.QtyIn1::text,
        nullif(e.QtyIn2, 0)::text, nullif(e.QtyIn3, 0)::text, e.PriceIn1::text,
        (coalesce(e.QtyIn1, 0) * coalesce(e.PriceIn1, 0))::text, e.Remarks, e.PrdExpiryDate, e.SerialNumber
    FROM StorIn_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.StockInNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;
-- An item line: the quantities enter the store at the price.
CREATE FUNCTION add_StorIn_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    AccID1 text DEFAULT NULL, Stor1 text DEFAULT NULL, Rak1 text DEFAULT NULL, AccID2 text DEFAULT NULL,
    PrdExpiryDate date DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyIn1, QtyIn2, QtyIn3, Qty1, Qty2, Qty3, PriceIn1, Price1, Total1,
        StockBook, Rak, AccDate, OP, StockInNo, Doc, Remarks, AccID1, CostID, Project, PrdExpiryDate, SerialNumber, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, coalesce($3, $17),
        coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), coalesce($4, 0), coalesce($5, 0), coalesce($6, 0),
        coalesce($7, 0), coalesce($7, 0), coalesce($4, 0) * coalesce($7, 0), $8, coalesce($9, $18), $10, $11, $12, $14, $15, $16,
        h.CostID, h.Project, $20::text, coalesce($21, ''), 'أمر إدخال', h.Post, 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1 LEFT JOIN StorIn_tb h ON h.Doc = $14
$$;
CREATE FUNCTION add_StorIn_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, StockInNo, RowNumCont, OP, StockBook, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($3, '')::integer, nullif($4, '')::integer, $5, $6, 0, 0, (SELECT Post FROM StorIn_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_StorIn_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6,
        OtherAccID = $9
    WHERE Doc = $4 AND StockInNo IS NOT NULL AND RowNumCont::text = $8
$$;
-- The orders numbered no1 to no2 of a book still to post / to unpost (0 Doc, 1 number), for frmPostEnt.
CREATE FUNCTION get_Storin_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM StorIn_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post IS DISTINCT FROM 'مرحل' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_storin_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM StorIn_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post = 'مرحل' ORDER BY VoucherNo
$$;
-- The book's options as the form reads them (the stock-out layout): 0 document name, 2 remarks column,
-- 4 / 5 second and third quantity, 6 (no costing choice here), 7 report, 8 expiry column, 9 default
-- price, 10 serial column.
CREATE FUNCTION get_StorIn_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "Book" text, "chkRemarks" boolean, "Unused" text, "chkQty" boolean, "chkQty3" boolean,
    "SelectRdb" text, "Report" text, "ChkExpiryDate" boolean, "CmbDefultPrice" text, "chkSn" boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, PruchBookNo, coalesce(chkRemarks, false), NULL::text, coalesce(chkQty, false), coalesce(chkQty3, false),
        NULL::text, Report, coalesce(ChkExpiryDate, false), CmbDefultPrice, coalesce(chkSn, false)
    FROM StorInOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_StorIn_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRemarks boolean DEFAULT NULL,
    chkQty boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, Report text DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, CmbDefultPrice text DEFAULT NULL, chkSn boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO StorInOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRemarks = EXCLUDED.chkRemarks,
        chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3, Report = EXCLUDED.Report,
        ChkExpiryDate = EXCLUDED.ChkExpiryDate, CmbDefultPrice = EXCLUDED.CmbDefultPrice, chkSn = EXCLUDED.chkSn
$$;

-- ===== Stock transfer order (STransfer_tb; each line is two AccEntrace rows with STransferNo: out of
-- the source store, and into the target store marked IsTransfer; journal slots with RowNumCont) =====
CREATE TABLE STransferOption_tb (
    PruchBookNo text PRIMARY KEY, Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean, Report text,
    ChkExpiryDate boolean, CmbDefultPrice text, SaveStor boolean, chkSn boolean
);
SELECT document_functions('STransfer_tb', 'STransferNo', book_arg => 'PruchBookNo', next_id => 'get_last_STransfer_ID',
    next_no => 'get_STransfer_no', new_header => 'add_STransfer_no', post => 'post_STransfer_no',
    post_lines => 'post_STransfer_deteles', recycle => 'sent_Strans_no_to_recycle', renumber => 'sort_Strans_no',
    out_of_order => 'chck_Strans_sort');
-- The orders of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 posting state, 4 Doc,
-- 5 book, 6 id, 7 printed, 8 / 9 the two accounts, 10 / 11 their names, 12 / 13 source and
-- target stores, 14 / 15 their shelves, 16 voucher info, 17 place in the book (the batch print finds
-- its first order by PruchNo and starts there), 18 / 19 source cost centre and name, 20 / 21 target
-- cost centre and name.
CREATE FUNCTION get_last_STransferNo(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "PruchDate" date, "Remarks" text, "Pruchpost" text, "Doc" text, "BookNo" integer,
    "ID" integer, "Printed" boolean, "AccID" text, "AccID1" text, "AccName" text, "AccName1" text, "storOut" text,
    "storIN" text, "RakOut" text, "RakIN" text, "VoucherInfo" text, "Position" bigint, "CostIDOut" text, "CostNameOut" text,
    "CostIDIn" text, "CostNameIn" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID,
        EXISTS (SELECT 1 FROM VocherPrinted_tb p WHERE p.Vocher IN ('STransfer', 'Stransfer') AND p.ID = h.ID),
        h.AccID, h.AccID1, a.AccName, a1.AccName, h.storOut, h.storIN, h.RakOut, h.RakIN, h.VoucherInfo,
        row_number() OVER (ORDER BY h.VoucherNo, h.ID), h.CostIDOut, co.CostName, h.CostIDIn, ci.CostName
    FROM STransfer_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID LEFT JOIN AccountTree_tb a1 ON a1.AccID = h.AccID1
    LEFT JOIN Cost_tb co ON co.CostID = h.CostIDOut LEFT JOIN Cost_tb ci ON ci.CostID = h.CostIDIn
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
CREATE FUNCTION update_STransfer_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, AccID text DEFAULT NULL,
    AccID1 text DEFAULT NULL, storOut text DEFAULT NULL, storIN text DEFAULT NULL, RakOut text DEFAULT NULL,
    RakIN text DEFAULT NULL, error text DEFAULT NULL, VoucherInfo text DEFAULT NULL, CostIDOut text DEFAULT NULL,
    CostIDIn text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE STransfer_tb h SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, AccID = $7,
        AccID1 = $8, storOut = $9, storIN = $10, RakOut = $11, RakIN = $12, error = $13, VoucherInfo = $14, CostIDOut = $15,
        CostIDIn = $16
    WHERE h.Doc = $5
$$;
-- The lines of order Doc (its id), from the source side: 0 row, 1 item, 2 its name, 3 unit,
-- 4-6 quantities, 7 price, 8 value, 9 remarks, 10 expiry date, 11 serial number.
CREATE FUNCTION get_last_STransfer_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.QtyOut1::text,
        nullif(e.QtyOut2, 0)::text, nullif(e.QtyOut3, 0)::text, e.PriceOut1::text,
        (coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0))::text, e.Remarks, e.PrdExpiryDate, e.SerialNumber
    FROM STransfer_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.STransferNo IS NOT NULL AND e.PrdID IS NOT NULL AND NOT coalesce(e.IsTransfer, false)
        AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;
-- A line: the quantities leave the source store (Stor, shelf Rak) and enter the target store (Stor1, Rak1).
CREATE FUNCTION add_Stransfer_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    AccID1 text DEFAULT NULL, Stor1 text DEFAULT NULL, Rak1 text DEFAULT NULL, AccID2 text DEFAULT NULL,
    PrdExpiryDate date DEFAULT NULL, CostIDOut text DEFAULT NULL, CostIDIn text DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, Rak, QtyOut1, QtyOut2, QtyOut3, QtyIn1, QtyIn2, QtyIn3, Qty1, Qty2, Qty3,
        PriceOut1, PriceIn1, Price1, Total1, StockBook, AccDate, OP, STransferNo, Doc, Remarks, AccID1, CostID, PrdExpiryDate,
        SerialNumber, IsTransfer, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, s.stor, s.rak,
        CASE WHEN s.isin THEN 0 ELSE coalesce($4, 0) END, CASE WHEN s.isin THEN 0 ELSE coalesce($5, 0) END,
        CASE WHEN s.isin THEN 0 ELSE coalesce($6, 0) END, CASE WHEN s.isin THEN coalesce($4, 0) ELSE 0 END,
        CASE WHEN s.isin THEN coalesce($5, 0) ELSE 0 END, CASE WHEN s.isin THEN coalesce($6, 0) ELSE 0 END,
        coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), CASE WHEN s.isin THEN 0 ELSE coalesce($7, 0) END,
        CASE WHEN s.isin THEN coalesce($7, 0) ELSE 0 END, coalesce($7, 0), coalesce($4, 0) * coalesce($7, 0), $8, $10, $11, $12,
        $14, $15, CASE WHEN s.isin THEN $19 ELSE $16 END, nullif(CASE WHEN s.isin THEN $22 ELSE $21 END, ''), $20::text,
        coalesce($23, ''), s.isin, 'أمر مناقلة', (SELECT Post FROM STransfer_tb h WHERE h.Doc = $14), 'no'
    FROM (VALUES ($3, $9, false), ($17, $18, true)) s(stor, rak, isin) LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;
CREATE FUNCTION add_STransfer_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, STransferNo, RowNumCont, OP, StockBook, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($4, '')::integer, nullif($5, '')::integer, $6, $7, 0, 0, (SELECT Post FROM STransfer_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_Stransfer_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6,
        OtherAccID = $9, CostID = nullif($10, '')
    WHERE Doc = $4 AND STransferNo IS NOT NULL AND RowNumCont::text = $8
$$;
-- The book's options as the form reads them: 0 document name, 2 remarks column, 4 / 5 second and
-- third quantity, 6 report, 7 expiry column, 8 default price, 9 keep the stores, 10 serial column.
CREATE FUNCTION get_Stransfer_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "Book" text, "chkRemarks" boolean, "Unused" text, "chkQty" boolean, "chkQty3" boolean,
    "Report" text, "ChkExpiryDate" boolean, "CmbDefultPrice" text, "SaveStor" boolean, "chkSn" boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, PruchBookNo, coalesce(chkRemarks, false), NULL::text, coalesce(chkQty, false), coalesce(chkQty3, false),
        Report, coalesce(ChkExpiryDate, false), CmbDefultPrice, coalesce(SaveStor, false), coalesce(chkSn, false)
    FROM STransferOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_Stransfer_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkQty boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, Report text DEFAULT NULL, ChkExpiryDate boolean DEFAULT NULL,
    CmbDefultPrice text DEFAULT NULL, SaveStor boolean DEFAULT NULL, chkSn boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO STransferOption_tb VALUES ($1, $2, $4, $3, $5, $6, $7, $8, $9, $10)
    ON CONFLICT (PruchBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRemarks = EXCLUDED.chkRemarks,
        chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3, Report = EXCLUDED.Report, ChkExpiryDate = EXCLUDED.ChkExpiryDate,
        CmbDefultPrice = EXCLUDED.CmbDefultPrice, SaveStor = EXCLUDED.SaveStor, chkSn = EXCLUDED.chkSn
$$;

-- ===== Purchase order (PurchasOrder_tb; lines PurchasOrderDetail_tb, ID = the order's id) =====
CREATE TABLE PurchasOrderOption_tb (
    DelyBookNo text PRIMARY KEY, Document text, chkRak boolean, chkRemarks boolean, DefultPrice text, chkQty boolean,
    chkQty3 boolean, RefPrice text, PrdID text, chkGetPrj boolean, chkGetStror boolean, chkGetSNo boolean, ReportName text,
    TaxPersent text
);
SELECT document_functions('PurchasOrder_tb', lines => 'PurchasOrderDetail_tb', book_arg => 'DelyBookNo',
    next_id => 'get_last_PurchasOrder_ID', next_no => 'get_PurchasOrder_no', new_header => 'add_PurchasOrder_no',
    recycle => 'sent_PurchasOrder_no_to_recycle', drop_lines => 'delete_PurchasOrder_for_update',
    out_of_order => 'chck_PurchasOrder_sort');
-- The orders of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 project, 4 Doc, 5 book,
-- 6 id, 7 book name, 8 supplier account, 9 its name, 10 discount, 11 supplier's number, 12 store,
-- 13 origin, 14 buyer, 15 his name, 16 invoiced, 17 origin's name, 18 place in the book (the batch print
-- finds its first order by DelyNo and starts there), 19 tax, 20 taxed.
CREATE FUNCTION get_last_PurchasOrder_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer, "ID" integer,
    "BookName" text, "AccID" text, "AccName" text, "Descount" numeric, "DelyNamber" text, "Stor" text, "Loacalization" text,
    "SalerID" text, "SalerName" text, "Invoiced" boolean, "Origin" text, "Position" bigint, "TaxAmount" numeric, "chkTax" boolean)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Project, h.Doc, h.BookNo, h.ID, h.BookName,
        h.AccID, a.AccName, h.Descount, h.DelyNamber, h.Stor, h.Loacalization, h.SalerID, s.AccName, coalesce(h.Invoiced, false),
        coalesce(o.Origin, h.Loacalization), row_number() OVER (ORDER BY h.VoucherNo, h.ID), h.TaxAmount, coalesce(h.chkTax, false)
    FROM PurchasOrder_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID LEFT JOIN AccountTree_tb s ON s.AccID = h.SalerID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
CREATE FUNCTION update_PurchasOrder_no(DelyNo integer DEFAULT NULL, DelyDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Project text DEFAULT NULL, Doc text DEFAULT NULL, DelyBookNo integer DEFAULT NULL, DelyNamber text DEFAULT NULL,
    Stor text DEFAULT NULL, AccID text DEFAULT NULL, Descount numeric DEFAULT NULL, Loacalization text DEFAULT NULL,
    SalerID text DEFAULT NULL, TaxAmount numeric DEFAULT NULL, chkTax boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PurchasOrder_tb h SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Project = $4, BookNo = $6,
        DelyNamber = $7, Stor = $8, AccID = $9, Descount = $10, Loacalization = $11, SalerID = $12, TaxAmount = $13, chkTax = $14
    WHERE h.Doc = $5
$$;
CREATE FUNCTION sent_PurchasOrder_deteles_to_recycle(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM PurchasOrderDetail_tb WHERE Doc = $1 $$;
-- The lines of order Doc (its id): 0 row, 1 item, 2 its name, 3 unit, 4-6 quantities, 7 price,
-- 8 value, 9 shelf, 10 remarks.
CREATE FUNCTION get_last_PurchasOrder_deteles(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "ملاحظات" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Rak, l.Remarks
    FROM PurchasOrderDetail_tb l LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE l.ID::text = $1
    ORDER BY l.LineID
$$;
CREATE FUNCTION add_PurchasOrder_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo integer DEFAULT NULL,
    PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL, Loacalization text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PurchasOrderDetail_tb (PrdID, Unit, Stor, Qty1, Qty2, Qty3, Price, StockBook, Rak, AccDate, VoucherNo, ID, Doc,
        Remarks, Loacalization)
    VALUES ($1, $2, $3, coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), coalesce($7, 0), $8, $9, $10, $11, $12, $13, $14, $15)
$$;
CREATE FUNCTION sort_PurchasOrder_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE r record; n integer := coalesce(startBookNo, 1) - 1; nd text;
BEGIN
    FOR r IN SELECT Doc FROM PurchasOrder_tb WHERE BookNo = book AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID LOOP
        n := n + 1;
        nd := regexp_replace(r.Doc, '/[^/]*$', '/' || n);
        UPDATE PurchasOrderDetail_tb SET Doc = nd, VoucherNo = n WHERE Doc = r.Doc;
        UPDATE PurchasOrder_tb SET VoucherNo = n, Doc = nd WHERE Doc = r.Doc;
    END LOOP;
END $$;
-- The book's options as the form reads them: 0 document name, 1 shelf column, 2 remarks column,
-- 3 default price, 4 / 5 second and third quantity, 6 reference price, 7 item, 8 unused,
-- 9-11 carry the project, store and supplier's number, 12 report, 13 tax percent.
CREATE FUNCTION get_PurchasOrder_option(DelyBookNo text DEFAULT NULL)
RETURNS TABLE("Document" text, "chkRak" boolean, "chkRemarks" boolean, "DefultPrice" text, "chkQty" boolean, "chkQty3" boolean,
    "RefPrice" text, "PrdID" text, "Unused" text, "chkGetPrj" boolean, "chkGetStror" boolean, "chkGetSNo" boolean,
    "ReportName" text, "TaxPersent" text)
LANGUAGE sql STABLE AS $$
    SELECT Document, coalesce(chkRak, false), coalesce(chkRemarks, false), DefultPrice, coalesce(chkQty, false),
        coalesce(chkQty3, false), RefPrice, PrdID, NULL::text, coalesce(chkGetPrj, false), coalesce(chkGetStror, false),
        coalesce(chkGetSNo, false), ReportName, TaxPersent
    FROM PurchasOrderOption_tb WHERE DelyBookNo = $1
$$;
CREATE FUNCTION updat_PurchasOrder_option(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL,
    RefPrice text DEFAULT NULL, PrdID text DEFAULT NULL, chkGetPrj boolean DEFAULT NULL, chkGetStror boolean DEFAULT NULL,
    chkGetSNo boolean DEFAULT NULL, ReportName text DEFAULT NULL, TaxPersent text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PurchasOrderOption_tb VALUES ($1, $2, $3, $4, $5, $7, $6, $8, $9, $10, $11, $12, $13, $14)
    ON CONFLICT (DelyBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRak = EXCLUDED.chkRak,
        chkRemarks = EXCLUDED.chkRemarks, DefultPrice = EXCLUDED.DefultPrice, chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3,
        RefPrice = EXCLUDED.RefPrice, PrdID = EXCLUDED.PrdID, chkGetPrj = EXCLUDED.chkGetPrj, chkGetStror = EXCLUDED.chkGetStror,
        chkGetSNo = EXCLUDED.chkGetSNo, ReportName = EXCLUDED.ReportName, TaxPersent = EXCLUDED.TaxPersent
$$;
