-- The sales documents: the sales invoice (Sales_tb, db/42; its item lines and its journal lines are
-- AccEntrace rows with SalesNo: the item lines carry PrdID and take the quantities out of the store
-- (QtyOut1..3), the journal slots RowNumCont 0-19 (add_sales_acc, filled by update_sales_acc)), its
-- book settings, and what its form reads on the way. Same conventions as 10-start.sql; a document
-- counts unless it is in the recycle bin (InRecycle 'yes'). The accounts and taxes of a book
-- (get_Acc_setting_in_vocher, get_tax_setting) are in db/58-purchases.sql.

-- The invoice copied to a branch's purchase invoice and to the head office's sales invoice
-- (updatePrushDocInv / updateSalesDocInv).
ALTER TABLE Sales_tb ADD COLUMN PrushDocInv text, ADD COLUMN SalesDocInv text;

-- The sales invoice's settings per book (get_sales_setting / updat_sales_setting).
CREATE TABLE SalesSetting_tb (
    SalesBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, Detels text, DefultPrice text, sales_auto_discount text,
    chkDely boolean, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean, Detels1 text, Detels2 text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text, ReportName text, Detels4 text, Detels5 text,
    SelectRdb text, CommType boolean, CommAmount text, Detels6 text, chkStor boolean, PayMethode boolean,
    ChkExpiryDate boolean, Footer text, chkIssuInv boolean, BrunchDB text, BrunchBook text, BrunchSup text,
    CenterBook text, BrunchCast text, AvgCost boolean, SaveStor boolean, SerialNo boolean, VeiwPayMoth boolean,
    Detels7 text, chkEnglish boolean, CostID text, Prj text, OtherCrn boolean, TaxAccIDSide text, ChkAddTaxSide boolean,
    chkTaxTypeSide boolean, chkPrdTypeSide boolean, chkLocSide boolean, chkTaxNoSide boolean, chkCrnSide boolean,
    TaxPrcentSide numeric, ReportName1 text, chkPrintAddiRpt boolean, AddiRptPrinter text, chkSalesMan boolean,
    ChkSaveCast boolean, chkCopon boolean, chkPartNum boolean, chkComQty boolean
);

-- A figure as the forms send it (formatted text, or empty for none).
CREATE FUNCTION sales_num(t text) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$ SELECT nullif(replace(trim(t), ',', ''), '')::numeric $$;

-- ===== Sales invoice: header =====
-- The next id and the next number of a book, a new invoice's header (btnNew), the posting state of
-- its journal lines of slot RowNumCont, the recycle bin, its lines dropped before they are written
-- again, renumbering and the book's numbers out of order (db/42).
SELECT document_functions('Sales_tb', 'SalesNo', book_arg => 'SalesBookNo', next_id => 'get_last_sales_ID',
    next_no => 'get_Sales_no', new_header => 'add_sales_no', resave => true, post_lines => 'post_sales_deteles',
    recycle => 'sent_sales_no_to_recycle', recycle_lines => 'sent_sales_deteles_to_recycle',
    drop_lines => 'delete_sales_for_update', renumber => 'sort_sales_no', out_of_order => 'chck_sales_sort',
    shift => 'Insert_sales_no');

-- The header as saved (error '1' while the lines are written, '0' once they all were).
CREATE FUNCTION update_sales_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    WayOfPay text DEFAULT NULL, error text DEFAULT NULL, AccID text DEFAULT NULL, Descount text DEFAULT NULL,
    LastBalnce text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL,
    chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL,
    lblTax1Value3 text DEFAULT NULL, lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL,
    lblTaxAmount text DEFAULT NULL, RDescount text DEFAULT NULL, VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL,
    Loacalization text DEFAULT NULL, TaxMetgaenPersent text DEFAULT NULL, TaxMetgaenPersentTotal text DEFAULT NULL,
    cashPay text DEFAULT NULL, CashRet text DEFAULT NULL, CashDes text DEFAULT NULL, PointDesc text DEFAULT NULL,
    CurrencyID text DEFAULT NULL, CurrenctEq text DEFAULT NULL, salesman text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Sales_tb s SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, Stor = $7,
        WayOfPay = $8, error = $9, AccID = $10, Descount = coalesce(sales_num($11), 0), LastBalnce = $12,
        chkTax1 = $13, chkTax2 = $14, chkTax3 = $15, chkTax4 = $16, chkTax5 = $17,
        lblTax1Value1 = $18, lblTax1Value2 = $19, lblTax1Value3 = $20, lblTax1Value4 = $21, lblTax1Value5 = $22,
        lblTaxAmount = $23, TaxAmount = sales_num($23), RDescount = coalesce(sales_num($24), 0), VoucherInfo = $25, Sno = $26,
        Loacalization = $27, TaxMetgaenPersent = sales_num($28), TaxMetgaenPersentTotal = sales_num($29),
        cashPay = sales_num($30), CashRet = sales_num($31), CashDes = sales_num($32), PointDesc = $33,
        CurrencyID = $34, CurrenctEq = sales_num($35), SalerID = $36,
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $10),
        GenTotal = coalesce((SELECT sum(e.Total1) FROM AccEntrace e WHERE e.Doc = $5 AND e.SalesNo IS NOT NULL AND e.PrdID IS NOT NULL
            AND coalesce(e.InRecycle, 'no') <> 'yes'), 0) - coalesce(sales_num($11), 0) + coalesce(sales_num($23), 0)
    WHERE s.Doc = $5
$$;

-- Posting state of the header. With the customer points on (PointSystem_tb), a posted invoice earns
-- its customer a point for each Amount of its total and spends the points it took off (PointDesc):
-- its row of CastPoint_tb (db/68), which unposting or freezing drops.
CREATE FUNCTION post_sales_no(Doc text DEFAULT NULL, post text DEFAULT NULL, DBName text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE Sales_tb s SET Post = $2 WHERE s.Doc = $1;
    DELETE FROM CastPoint_tb c WHERE c.Doc = $1;
    IF $2 = 'مرحل' THEN
        INSERT INTO CastPoint_tb (AccID, PointDate, Doc, PointIn, SalesID, DB, PointOut)
        SELECT s.AccID, s.VoucherDate, s.Doc, floor(coalesce(s.GenTotal, 0) / p.Amount), s.ID, $3, coalesce(sales_num(s.PointDesc), 0)
        FROM Sales_tb s, PointSystem_tb p
        WHERE s.Doc = $1 AND p.PointActive AND p.Amount > 0 AND coalesce(s.AccID, '') <> '';
    END IF;
END $$;

-- The invoices of a book, as the form reads them (get_last_pruch_no in frmSalesVoucher): 0 number,
-- 1 date, 2 remarks, 3 posting state, 4 Doc, 5 book, 6 id, 7 book name, 8 customer account, 9 its
-- name, 10 discount, 11 way of pay, 12 store, 13 last balance, 14-18 tax switches, 19-23 tax values,
-- 24 tax total, 25 tax share total, 26 rounding discount, 27 voucher info, 28 serial, 29 origin,
-- 30 its name, 31 place in the book (1-based), 32-33 the branch purchase and head-office sales
-- invoices it was copied to, 34 tax share, 35 cash paid, 36 change, 37 cash discount, 38 points
-- discount, 39 currency, 40 rate, 41-42 salesman and name, 43 commission, 44-45 seller and name;
-- the book dialogs read column 0 only.
DROP FUNCTION get_last_Sales_no(integer, text);
CREATE FUNCTION get_last_Sales_no(SalesBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("SalesNo" integer, "SalesDate" date, "Remarks" text, "Salespost" text, "Doc" text, "SalesBookNo" integer,
    "SalesID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "WayOfPay" text, "Stor" text,
    "LastBalnce" text, "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean, "chkTax4" boolean, "chkTax5" boolean,
    "Tax1" text, "Tax2" text, "Tax3" text, "Tax4" text, "Tax5" text, "TaxAmount" text, "TaxMetgaenPersentTotal" text,
    "RDescount" text, "VoucherInfo" text, "Sno" text, "Loacalization" text, "Origin" text, "Position" bigint,
    "PrushDocInv" text, "SalesDocInv" text, "TaxMetgaenPersent" text, "cashPay" text, "CashRet" text, "CashDes" text,
    "PointDesc" text, "CurrencyID" text, "CurrenctEq" text, "salesman" text, "SalesmanName" text, "CommAmount" text,
    "SalerID" text, "SalerName" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
        coalesce(h.Descount, 0)::text, h.WayOfPay, h.Stor, h.LastBalnce,
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
        h.lblTaxAmount, h.TaxMetgaenPersentTotal::text, coalesce(h.RDescount, 0)::text, h.VoucherInfo, h.Sno,
        coalesce(h.Loacalization, '1'), o.Origin, row_number() OVER (ORDER BY h.VoucherNo, h.ID), h.PrushDocInv, h.SalesDocInv,
        coalesce(h.TaxMetgaenPersent, 0)::text, h.cashPay::text, h.CashRet::text, h.CashDes::text, h.PointDesc, h.CurrencyID,
        h.CurrenctEq::text, h.salesman, m.AccName, NULL::text, h.SalerID, r.AccName
    FROM Sales_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN AccountTree_tb m ON m.AccID = h.salesman
    LEFT JOIN AccountTree_tb r ON r.AccID = h.SalerID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- ===== Sales invoice: lines =====
-- The item lines of invoice Doc (the form sends its id) in the grid's columns: 0 row, 1 item,
-- 2 its name, 3 unit, 4-6 quantities, 7 price, 8 value, 9 row discount, 10 tax factor, 11 tax,
-- 12 net with tax, 13 delivery note, 14 its date, 15 project, 16 shelf, 17 remarks, 18 store,
-- 19 expiry date, 20 serial number, 21 price and 22 value in the second currency, 23 part number;
-- all as text, as the form writes formatted figures and blanks into them.
CREATE FUNCTION get_last_sales_deteles(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الخصم" text, "معامل الضريبة" text, "الضريبة" text,
    "الصافي" text, "رقم سند التسليم" text, "تاريخ التسليم" text, "المشروع" text, "الرف" text, "ملاحظات" text,
    "المستودع" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text, "السعر بالعملة" text, "القيمة بالعملة" text,
    "رقم القطعة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END,
        e.Unit, e.QtyOut1::text, nullif(e.QtyOut2, 0)::text, nullif(e.QtyOut3, 0)::text, e.PriceOut1::text,
        (coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0))::text, e.RowDescount::text, e.TaxFaxtor, e.TaxAmount::text,
        e.NetWTax::text, e.DelyNo, e.DelyDate, e.CasrPrj, e.Rak, e.Remarks, e.Stor, e.PrdExpiryDate, e.SerialNumber,
        nullif(e.DebitCurrency, 0)::text, nullif(e.CreditCurrency, 0)::text, p.PartNamber
    FROM Sales_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.SalesNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;

-- An item line: it takes the quantities out of the store at the price.
CREATE FUNCTION add_seles_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP text DEFAULT NULL,
    PruchNo text DEFAULT NULL, PruchID text DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    DelyNo text DEFAULT NULL, DelyDate text DEFAULT NULL, CasrPrj text DEFAULT NULL, AccID1 text DEFAULT NULL,
    TaxFaxtor text DEFAULT NULL, TaxAmount text DEFAULT NULL, NetWTax text DEFAULT NULL, RowDescount text DEFAULT NULL,
    Loacalization text DEFAULT NULL, PrdExpiryDate text DEFAULT NULL, SerialNumber text DEFAULT NULL,
    Project text DEFAULT NULL, DebitCurrency text DEFAULT NULL, CreditCurrency text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyOut1, QtyOut2, QtyOut3, Qty1, Qty2, Qty3, PriceOut1, Price1, Total1,
        StockBook, Rak, AccDate, OP, SalesNo, Doc, Remarks, DelyNo, DelyDate, CasrPrj, AccID1, TaxFaxtor, TaxAmount,
        NetWTax, RowDescount, Loacalization, PrdExpiryDate, SerialNumber, Project, DebitCurrency, CreditCurrency, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3,
        coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($7), 0), coalesce(sales_num($7), 0), coalesce(sales_num($4), 0) * coalesce(sales_num($7), 0),
        $8, $9, $10, sales_num($11), nullif($12, '')::integer, $14, $15, $16, $17, $18, $19, $20, sales_num($21),
        sales_num($22), sales_num($23), coalesce($24, '1'), nullif($25, ''), coalesce($26, ''), nullif($27, ''),
        coalesce(sales_num($28), 0), coalesce(sales_num($29), 0),
        'فاتورة مبيع', (SELECT s.Post FROM Sales_tb s WHERE s.Doc = $14), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;

-- The journal's empty slots (RowNumCont 0-19) of a save, filled by update_sales_acc.
CREATE FUNCTION add_sales_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP text DEFAULT NULL, StockBook text DEFAULT NULL,
    TaxNo text DEFAULT NULL, SNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, SalesNo, RowNumCont, OP, StockBook, TaxNo, SNo, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($4, '')::integer, nullif($5, '')::integer, sales_num($6), $7, $8, $9, 0, 0,
            (SELECT s.Post FROM Sales_tb s WHERE s.Doc = $1), 'no')
$$;
CREATE FUNCTION update_sales_acc(AccID text DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL, CostID text DEFAULT NULL, Project text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce(sales_num($2), 0), Credit = coalesce(sales_num($3), 0), AccDate = $5,
        Deteles = $6, OtherAccID = $9, CostID = nullif($10, ''), Project = nullif($11, '')
    WHERE Doc = $4 AND SalesNo IS NOT NULL AND PrdID IS NULL AND RowNumCont::text = $8
$$;

-- The additional entries of invoice PruchID (lines of the form's side grid): 0 row, 1 debit,
-- 2 credit, 3 account, 4 its name, 5 details, 6 tax type, 7 item type, 8 origin, 9 tax number,
-- 10 currency, 11 rate, 12 currency debit, 13 currency credit.
CREATE FUNCTION getSalesSideEntry(PruchID text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "نوع الضريبة" text, "نوع المادة" text, "المنشأ" text, "الرقم الضريبي" text, "العملة" text, "سعر الصرف" text,
    "مدين بالعملة" text, "دائن بالعملة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text,
        e.AccID, a.AccName, e.Deteles, e.TaxType, e.PrdTyp, e.LoacalizationInEnt, e.TaxNo, e.CurrencyID, e.CurrenctEq::text,
        nullif(e.DebitCurrency, 0)::text, nullif(e.CreditCurrency, 0)::text
    FROM Sales_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.IsSalesSide AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;

-- ===== Sales invoice: the book's settings =====
-- Columns in updat_sales_setting's order without the book, the rounding unit (5) before the
-- delivery-number switch (6): other forms read 3, 11, 12, 16, 18 and 19 as the journal lines'
-- descriptions and 5 as the rounding unit, and 44 and 45 as the book's first number and name
-- (frmDelyInInvoiced), so the two side-tax switches come last (59, 60).
CREATE FUNCTION get_sales_setting(SalesBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, Detels text, DefultPrice text, sales_auto_discount text,
    chkDely boolean, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean, Detels1 text, Detels2 text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text, ReportName text, Detels4 text, Detels5 text,
    SelectRdb text, CommType boolean, CommAmount text, Detels6 text, chkStor boolean, PayMethode boolean,
    ChkExpiryDate boolean, Footer text, chkIssuInv boolean, BrunchDB text, BrunchBook text, BrunchSup text,
    CenterBook text, BrunchCast text, AvgCost boolean, SaveStor boolean, SerialNo boolean, VeiwPayMoth boolean,
    Detels7 text, chkEnglish boolean, CostID text, Prj text, OtherCrn boolean, TaxAccIDSide text, StartNo text,
    BookName text, chkPrdTypeSide boolean, chkLocSide boolean, chkTaxNoSide boolean, chkCrnSide boolean,
    TaxPrcentSide numeric, ReportName1 text, chkPrintAddiRpt boolean, AddiRptPrinter text, chkSalesMan boolean,
    ChkSaveCast boolean, chkCopon boolean, chkPartNum boolean, chkComQty boolean, ChkAddTaxSide boolean, chkTaxTypeSide boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, chkRak, chkRemarks, Detels, DefultPrice, sales_auto_discount, chkDely, chkQty, chkQty3, chkDate,
        CastPrj, Detels1, Detels2, chkTaxFact, chkTax, chkNetWtax, Detels3, ReportName, Detels4, Detels5, SelectRdb,
        CommType, CommAmount, Detels6, chkStor, PayMethode, ChkExpiryDate, Footer, chkIssuInv, BrunchDB, BrunchBook,
        BrunchSup, CenterBook, BrunchCast, AvgCost, SaveStor, SerialNo, VeiwPayMoth, Detels7, chkEnglish, CostID, Prj,
        OtherCrn, TaxAccIDSide, b.StartNo, b.BookName, chkPrdTypeSide, chkLocSide, chkTaxNoSide, chkCrnSide,
        TaxPrcentSide, ReportName1, chkPrintAddiRpt, AddiRptPrinter, chkSalesMan, ChkSaveCast, chkCopon, chkPartNum, chkComQty,
        ChkAddTaxSide, chkTaxTypeSide
    FROM SalesSetting_tb LEFT JOIN Book_tb b ON b.Voucher = 'sales' AND b.BookNo::text = SalesBookNo WHERE SalesBookNo = $1
$$;
CREATE FUNCTION updat_sales_setting(SalesBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, Detels text DEFAULT NULL, DefultPrice text DEFAULT NULL, chkDely boolean DEFAULT NULL,
    sales_auto_discount text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL, chkDate boolean DEFAULT NULL,
    CastPrj boolean DEFAULT NULL, Detels1 text DEFAULT NULL, Detels2 text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL,
    chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL, Detels3 text DEFAULT NULL, ReportName text DEFAULT NULL,
    Detels4 text DEFAULT NULL, Detels5 text DEFAULT NULL, SelectRdb text DEFAULT NULL, CommType boolean DEFAULT NULL,
    CommAmount text DEFAULT NULL, Detels6 text DEFAULT NULL, chkStor boolean DEFAULT NULL, PayMethode boolean DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, Footer text DEFAULT NULL, chkIssuInv boolean DEFAULT NULL, BrunchDB text DEFAULT NULL,
    BrunchBook text DEFAULT NULL, BrunchSup text DEFAULT NULL, CenterBook text DEFAULT NULL, BrunchCast text DEFAULT NULL,
    AvgCost boolean DEFAULT NULL, SaveStor boolean DEFAULT NULL, SerialNo boolean DEFAULT NULL, VeiwPayMoth boolean DEFAULT NULL,
    Detels7 text DEFAULT NULL, chkEnglish boolean DEFAULT NULL, CostID text DEFAULT NULL, Prj text DEFAULT NULL,
    OtherCrn boolean DEFAULT NULL, TaxAccIDSide text DEFAULT NULL, ChkAddTaxSide boolean DEFAULT NULL,
    chkTaxTypeSide boolean DEFAULT NULL, chkPrdTypeSide boolean DEFAULT NULL, chkLocSide boolean DEFAULT NULL,
    chkTaxNoSide boolean DEFAULT NULL, chkCrnSide boolean DEFAULT NULL, TaxPrcentSide numeric DEFAULT NULL,
    ReportName1 text DEFAULT NULL, chkPrintAddiRpt boolean DEFAULT NULL, AddiRptPrinter text DEFAULT NULL,
    chkSalesMan boolean DEFAULT NULL, ChkSaveCast boolean DEFAULT NULL, chkCopon boolean DEFAULT NULL,
    chkPartNum boolean DEFAULT NULL, chkComQty boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SalesSetting_tb WHERE SalesBookNo = $1;
    INSERT INTO SalesSetting_tb (SalesBookNo, Document, chkRak, chkRemarks, Detels, DefultPrice, chkDely, sales_auto_discount,
        chkQty3, chkQty, chkDate, CastPrj, Detels1, Detels2, chkTaxFact, chkNetWtax, chkTax, Detels3, ReportName, Detels4,
        Detels5, SelectRdb, CommType, CommAmount, Detels6, chkStor, PayMethode, ChkExpiryDate, Footer, chkIssuInv, BrunchDB,
        BrunchBook, BrunchSup, CenterBook, BrunchCast, AvgCost, SaveStor, SerialNo, VeiwPayMoth, Detels7, chkEnglish, CostID,
        Prj, OtherCrn, TaxAccIDSide, ChkAddTaxSide, chkTaxTypeSide, chkPrdTypeSide, chkLocSide, chkTaxNoSide, chkCrnSide,
        TaxPrcentSide, ReportName1, chkPrintAddiRpt, AddiRptPrinter, chkSalesMan, ChkSaveCast, chkCopon, chkPartNum, chkComQty)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24,
        $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38, $39, $40, $41, $42, $43, $44, $45, $46, $47,
        $48, $49, $50, $51, $52, $53, $54, $55, $56, $57, $58, $59, $60)
$$;

-- ===== What the sales invoice reads on the way =====
-- ===== Sales return =====
-- The return (Sreturn_tb, db/42): its item lines bring the quantities back into the store (QtyIn1..3),
-- its journal slots are RowNumCont 0-15 (add_Sreturn_acc, filled by update_Sreturn_acc).
CREATE TABLE SreturnOption_tb (
    PruchBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, Detels text, ReportName text, chkDely boolean,
    sales_auto_discount text, chkQty3 boolean, chkQty boolean, chkDate boolean, CastPrj boolean, Detels1 text, Detels2 text,
    chkTaxFact boolean, chkNetWtax boolean, chkTax boolean, Detels3 text, chkStor boolean, ChkExpiryDate boolean,
    SerialNo boolean, Detels4 text, Detels5 text, selectCost text, selectPrice text, chkPartNum boolean,
    ChkSaveCast boolean, chkSaveStor boolean
);

-- As the sales invoice's (db/42 document_functions).
SELECT document_functions('Sreturn_tb', 'SreturnNo', book_arg => 'PruchBookNo', next_id => 'get_last_Sreturn_ID',
    next_no => 'get_Sreturn_no', new_header => 'add_Sreturn_no', resave => true, post => 'post_Sreturn_no',
    post_lines => 'post_Sreturn_deteles', recycle => 'sent_Sreturn_no_to_recycle');

CREATE FUNCTION update_Sreturn_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    WayOfPay text DEFAULT NULL, error text DEFAULT NULL, AccID text DEFAULT NULL, Descount text DEFAULT NULL,
    lblTaxAmount text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL,
    chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL,
    lblTax1Value3 text DEFAULT NULL, lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL,
    RDescount text DEFAULT NULL, VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL, Loacalization text DEFAULT NULL,
    TaxMetgaenPersent text DEFAULT NULL, TaxMetgaenPersentTotal text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Sreturn_tb s SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, Stor = $7,
        WayOfPay = $8, error = $9, AccID = $10, Descount = coalesce(sales_num($11), 0), lblTaxAmount = $12,
        TaxAmount = sales_num($12), chkTax1 = $13, chkTax2 = $14, chkTax3 = $15, chkTax4 = $16, chkTax5 = $17,
        lblTax1Value1 = $18, lblTax1Value2 = $19, lblTax1Value3 = $20, lblTax1Value4 = $21, lblTax1Value5 = $22,
        RDescount = coalesce(sales_num($23), 0), VoucherInfo = $24, Sno = $25, Loacalization = $26,
        TaxMetgaenPersent = sales_num($27), TaxMetgaenPersentTotal = sales_num($28),
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $10),
        GenTotal = coalesce((SELECT sum(e.Total1) FROM AccEntrace e WHERE e.Doc = $5 AND e.SreturnNo IS NOT NULL AND e.PrdID IS NOT NULL
            AND coalesce(e.InRecycle, 'no') <> 'yes'), 0) - coalesce(sales_num($11), 0) + coalesce(sales_num($12), 0)
    WHERE s.Doc = $5
$$;

-- The returns of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 posting state, 4 Doc,
-- 5 book, 6 id, 7 book name, 8 customer account, 9 its name, 10 discount, 11 way of pay, 12 store,
-- 13 printed, 14-18 tax switches, 19-23 tax values, 24 tax total, 25 rounding discount, 26 voucher
-- info, 27 serial, 28 origin, 29 its name, 30 place in the book (1-based), 31 tax share; the book
-- dialogs read column 0 only.
DROP FUNCTION get_last_Sreturn_no(integer, text);
CREATE FUNCTION get_last_Sreturn_no(PruchBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "SreturnDate" date, "Remarks" text, "Sreturnpost" text, "Doc" text, "BookNo" integer,
    "SreturnID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "WayOfPay" text, "Stor" text,
    "Printed" boolean, "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean, "chkTax4" boolean, "chkTax5" boolean,
    "Tax1" text, "Tax2" text, "Tax3" text, "Tax4" text, "Tax5" text, "TaxAmount" text, "RDescount" text,
    "VoucherInfo" text, "Sno" text, "Loacalization" text, "Origin" text, "Position" bigint, "TaxMetgaenPersent" text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
        coalesce(h.Descount, 0)::text, h.WayOfPay, h.Stor,
        EXISTS (SELECT 1 FROM VocherPrinted_tb v WHERE v.Vocher = 'SReturn' AND v.ID = h.ID),
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
        coalesce(h.lblTaxAmount, '0'), coalesce(h.RDescount, 0)::text, h.VoucherInfo, h.Sno, coalesce(h.Loacalization, '1'), o.Origin,
        row_number() OVER (ORDER BY h.VoucherNo, h.ID), coalesce(h.TaxMetgaenPersent, 0)::text
    FROM Sreturn_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID;
END $$;

-- The item lines of return Doc (the form sends its id), in the sales invoice's grid columns 0-20.
CREATE FUNCTION get_last_Sreturn_deteles(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الخصم" text, "معامل الضريبة" text, "الضريبة" text,
    "الصافي" text, "رقم سند التسليم" text, "تاريخ التسليم" text, "المشروع" text, "الرف" text, "ملاحظات" text,
    "المستودع" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text, "رقم القطعة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END,
        e.Unit, e.QtyIn1::text, nullif(e.QtyIn2, 0)::text, nullif(e.QtyIn3, 0)::text, e.PriceIn1::text,
        (coalesce(e.QtyIn1, 0) * coalesce(e.PriceIn1, 0))::text, e.RowDescount::text, e.TaxFaxtor, e.TaxAmount::text,
        e.NetWTax::text, e.DelyNo, e.DelyDate, e.CasrPrj, e.Rak, e.Remarks, e.Stor, e.PrdExpiryDate, e.SerialNumber, p.PartNamber
    FROM Sreturn_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.SreturnNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1
    ORDER BY e.AccEntraceID
$$;

-- An item line: the quantities come back into the store at the price.
CREATE FUNCTION add_Sreturn_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP text DEFAULT NULL,
    PruchNo text DEFAULT NULL, PruchID text DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    DelyNo text DEFAULT NULL, DelyDate text DEFAULT NULL, CasrPrj text DEFAULT NULL, AccID1 text DEFAULT NULL,
    TaxFaxtor text DEFAULT NULL, TaxAmount text DEFAULT NULL, NetWTax text DEFAULT NULL, RowDescount text DEFAULT NULL,
    Loacalization text DEFAULT NULL, PrdExpiryDate text DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyIn1, QtyIn2, QtyIn3, Qty1, Qty2, Qty3, PriceIn1, Price1, Total1,
        StockBook, Rak, AccDate, OP, SreturnNo, Doc, Remarks, DelyNo, DelyDate, CasrPrj, AccID1, TaxFaxtor, TaxAmount,
        NetWTax, RowDescount, Loacalization, PrdExpiryDate, SerialNumber, Action, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3,
        coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($7), 0), coalesce(sales_num($7), 0), coalesce(sales_num($4), 0) * coalesce(sales_num($7), 0),
        $8, $9, $10, sales_num($11), nullif($12, '')::integer, $14, $15, $16, $17, $18, $19, $20, sales_num($21),
        sales_num($22), sales_num($23), coalesce($24, '1'), nullif($25, ''), coalesce($26, ''),
        'مرتجع مبيع', (SELECT s.Post FROM Sreturn_tb s WHERE s.Doc = $14), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;
CREATE FUNCTION add_Sreturn_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP text DEFAULT NULL, StockBook text DEFAULT NULL,
    TaxNo text DEFAULT NULL, SNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (Doc, AccDate, SreturnNo, RowNumCont, OP, StockBook, TaxNo, SNo, Debit, Credit, post, InRecycle)
    VALUES ($1, $2, nullif($4, '')::integer, nullif($5, '')::integer, sales_num($6), $7, $8, $9, 0, 0,
            (SELECT s.Post FROM Sreturn_tb s WHERE s.Doc = $1), 'no')
$$;
CREATE FUNCTION update_Sreturn_acc(AccID text DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce(sales_num($2), 0), Credit = coalesce(sales_num($3), 0), AccDate = $5,
        Deteles = $6, OtherAccID = $9
    WHERE Doc = $4 AND SreturnNo IS NOT NULL AND PrdID IS NULL AND RowNumCont::text = $8
$$;

-- The return's settings per book, in the columns read_option reads: 0 document name, 1 shelf,
-- 2 remarks, 3 details, 4 report, 5 rounding unit, 6 delivery number, 7-8 second and third
-- quantities, 9 delivery date, 10 project, 11-12 details, 13 tax factor, 14 tax, 15 net with tax,
-- 16 details, 17 report, 18 store, 19 expiry date, 20 serial number, 21-22 details, 23 costing,
-- 24 default price, 25 part number, 26 keep the customer, 27 keep the store.
CREATE FUNCTION get_Sreturn_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, Detels text, ReportName text, sales_auto_discount text,
    chkDely boolean, chkQty boolean, chkQty3 boolean, chkDate boolean, CastPrj boolean, Detels1 text, Detels2 text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, Detels3 text, ReportName2 text, chkStor boolean,
    ChkExpiryDate boolean, SerialNo boolean, Detels4 text, Detels5 text, selectCost text, selectPrice text,
    chkPartNum boolean, ChkSaveCast boolean, chkSaveStor boolean)
LANGUAGE sql STABLE AS $$
    SELECT Document, chkRak, chkRemarks, Detels, ReportName, sales_auto_discount, chkDely, chkQty, chkQty3, chkDate, CastPrj,
        Detels1, Detels2, chkTaxFact, chkTax, chkNetWtax, Detels3, ReportName, chkStor, ChkExpiryDate, SerialNo, Detels4,
        Detels5, selectCost, selectPrice, chkPartNum, ChkSaveCast, chkSaveStor
    FROM SreturnOption_tb WHERE PruchBookNo = $1
$$;
CREATE FUNCTION update_Sreturn_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, Detels text DEFAULT NULL, ReportName text DEFAULT NULL, chkDely boolean DEFAULT NULL,
    sales_auto_discount text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL, chkDate boolean DEFAULT NULL,
    CastPrj boolean DEFAULT NULL, Detels1 text DEFAULT NULL, Detels2 text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL,
    chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL, Detels3 text DEFAULT NULL, chkStor boolean DEFAULT NULL,
    ChkExpiryDate boolean DEFAULT NULL, SerialNo boolean DEFAULT NULL, Detels4 text DEFAULT NULL, Detels5 text DEFAULT NULL,
    selectCost text DEFAULT NULL, selectPrice text DEFAULT NULL, chkPartNum boolean DEFAULT NULL,
    ChkSaveCast boolean DEFAULT NULL, chkSaveStor boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SreturnOption_tb WHERE PruchBookNo = $1;
    INSERT INTO SreturnOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19,
        $20, $21, $22, $23, $24, $25, $26, $27, $28)
$$;

-- ===== Delivery note (goods out) =====
-- The note (Dely_tb, db/42) and its lines (DelyDetail_tb); the notes do not post.
ALTER TABLE DelyDetail_tb ADD COLUMN InRecycle text DEFAULT 'no';
CREATE TABLE DelyOption_tb (
    DelyBookNo text PRIMARY KEY,
    Document text, chkRak boolean, chkRemarks boolean, DefultPrice text, chkQty boolean, chkQty3 boolean, RefPrice text,
    PrdID text, chkGetPrj boolean, chkGetStror boolean, chkGetSNo boolean, ReportName text
);

-- The next id and the next number of a book, a new note's header, its lines dropped before they are
-- written again, the recycle bin, the book's numbers out of order (db/42).
SELECT document_functions('Dely_tb', lines => 'DelyDetail_tb', book_arg => 'DelyBookNo', next_id => 'get_last_dely_ID',
    next_no => 'get_Dely_no', new_header => 'add_dely_no', resave => true, drop_lines => 'delete_dely_for_update',
    recycle => 'sent_dely_no_to_recycle', recycle_lines => 'sent_dely_deteles_to_recycle', out_of_order => 'chck_dely_sort');

CREATE FUNCTION update_dely_no(DelyNo integer DEFAULT NULL, DelyDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Project text DEFAULT NULL, Doc text DEFAULT NULL, DelyBookNo integer DEFAULT NULL, DelyNamber text DEFAULT NULL,
    Stor text DEFAULT NULL, AccID text DEFAULT NULL, Descount text DEFAULT NULL, Loacalization text DEFAULT NULL,
    SalerID text DEFAULT NULL, SalesOrderID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Dely_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Project = $4, BookNo = $6, DelyNamber = $7,
        Stor = $8, AccID = $9, Descount = coalesce(sales_num($10), 0), Loacalization = $11, SalerID = $12, SalesOrderID = nullif($13, 0),
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $9)
    WHERE Doc = $5
$$;

-- A line of note Doc (its id PruchID, its number PruchNo).
CREATE FUNCTION add_dely_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo integer DEFAULT NULL,
    PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL, Deteles text DEFAULT NULL,
    Invoiced boolean DEFAULT NULL, Loacalization text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DelyDetail_tb (PrdID, Unit, Stor, Qty1, Qty2, Qty3, Price, StockBook, Rak, AccDate, VoucherNo, ID, Doc,
        Remarks, Deteles, Invoiced, Loacalization)
    VALUES ($1, $2, $3, coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($7), 0), $8, $9, $10, $11, $12, $13, $14, $15, coalesce($16, false), coalesce($17, '1'))
$$;

-- The book's settings in the columns read_option reads: 0 document name, 1 shelf, 2 remarks,
-- 3 default price, 4-5 second and third quantities, 6 reference price, 7 item, 8 its name,
-- 9-11 keep the project, the store and the serial, 12 report; a book not set yet gives a row of blanks
-- (the sheet import then takes the default document name).
CREATE FUNCTION get_dely_option(DelyBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, DefultPrice text, chkQty boolean, chkQty3 boolean,
    RefPrice text, PrdID text, PrdName text, chkGetPrj boolean, chkGetStror boolean, chkGetSNo boolean, ReportName text)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.chkRak, o.chkRemarks, o.DefultPrice, o.chkQty, o.chkQty3, o.RefPrice, o.PrdID, p.ProductName,
        o.chkGetPrj, o.chkGetStror, o.chkGetSNo, o.ReportName
    FROM (VALUES ($1)) k(b) LEFT JOIN DelyOption_tb o ON o.DelyBookNo = k.b LEFT JOIN Product_tb p ON p.ProductCode = o.PrdID
$$;
CREATE FUNCTION updat_dlly_option(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL,
    RefPrice text DEFAULT NULL, PrdID text DEFAULT NULL, chkGetPrj boolean DEFAULT NULL, chkGetStror boolean DEFAULT NULL,
    chkGetSNo boolean DEFAULT NULL, ReportName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DelyOption_tb WHERE DelyBookNo = $1;
    INSERT INTO DelyOption_tb (DelyBookNo, Document, chkRak, chkRemarks, DefultPrice, chkQty, chkQty3, RefPrice, PrdID,
        chkGetPrj, chkGetStror, chkGetSNo, ReportName)
    VALUES ($1, $2, $3, $4, $5, $7, $6, $8, $9, $10, $11, $12, $13)
$$;

-- The account card / item card of code ID, when there is one (the Excel import checks each row's codes).
CREATE FUNCTION chek_Acc_to_import_voucher(ID text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$ SELECT AccID FROM AccountTree_tb WHERE AccID = $1 $$;
CREATE FUNCTION chek_Prd_to_import_voucher(ID text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT ProductCode FROM Product_tb WHERE ProductCode = $1 $$;
-- The delivery notes of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 project,
-- 4 Doc, 5 book, 6 id, 7 book name, 8 customer account, 9 its name, 10 discount, 11 delivery
-- number, 12 store, 13 origin, 14-15 seller and name, 16 checked, 17 origin's name, 18 place in
-- the book (1-based), 19 the sales order it came from (0 none); the book dialogs read column 0 only.
DROP FUNCTION get_last_dely_no(integer);
CREATE FUNCTION get_last_dely_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "Stor" text,
    "Loacalization" text, "SalerID" text, "SalerName" text, "Checked" boolean, "Origin" text, "Position" bigint,
    "SalesOrderID" integer)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Project, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID, a.AccName,
        coalesce(h.Descount, 0)::text, h.DelyNamber, h.Stor, coalesce(h.Loacalization, '1'), h.SalerID, r.AccName,
        coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = h.ID::text AND c.VocherName = 'Dely' LIMIT 1), false),
        o.Origin, row_number() OVER (ORDER BY h.VoucherNo, h.ID), coalesce(h.SalesOrderID, 0)
    FROM Dely_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN AccountTree_tb r ON r.AccID = h.SalerID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- The lines of note Doc (the form sends its id) in the grid's columns: 0 row, 1 item, 2 its name,
-- 3 unit, 4-6 quantities, 7 price, 8 value, 9 shelf, 10 remarks, 11 details, 12 invoiced.
CREATE FUNCTION get_last_dely_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "ملاحظات" text, "التفاصيل" text, "مفوتر" boolean)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Rak, l.Remarks, l.Deteles, coalesce(l.Invoiced, false)
    FROM Dely_tb h
    JOIN DelyDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;

-- ===== What the delivery note, the quotation and the orders read on the way =====
-- The project named Project, when there is one.
CREATE FUNCTION get_project_withName(Project text DEFAULT NULL) RETURNS TABLE("ProjectName" text, "Owner" text)
LANGUAGE sql STABLE AS $$ SELECT ProjectName, Owner FROM Project_gen_tb WHERE ProjectName = $1 $$;
-- The project Project of owner AccID; a document with no project needs none.
CREATE FUNCTION GetPrjAndOunerWithPrj(AccID text DEFAULT NULL, Project text DEFAULT NULL) RETURNS TABLE("ProjectName" text)
LANGUAGE sql STABLE AS $$
    SELECT ProjectName FROM Project_gen_tb WHERE Owner = $1 AND ProjectName = $2
    UNION ALL SELECT '' WHERE coalesce($2, '') = ''
$$;
-- The account (0 its name) whose balance with ActBalance more would pass its debit limit (a limit of 0: none).
CREATE FUNCTION CheckDelyOutBalanceLimt(AccID text DEFAULT NULL, ActBalance text DEFAULT NULL) RETURNS TABLE("AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccName FROM AccountTree_tb a
    WHERE a.AccID = $1 AND coalesce(a.DebitLimt, 0) > 0
      AND (SELECT coalesce(sum(e.Debit - e.Credit), 0) FROM AccEntrace e
           WHERE e.AccID = a.AccID AND coalesce(e.InRecycle, 'no') <> 'yes') + coalesce(sales_num($2), 0) > a.DebitLimt
$$;

-- ===== Book passwords, as the documents check them on opening a book (Gen.BookPasswordRequr) =====
-- The password of book BookNo of document kind Vocher (no row: the book has none).
CREATE FUNCTION ChkBookHasPassword(BookNo text DEFAULT NULL, Vocher text DEFAULT NULL) RETURNS TABLE("BookPassword" text)
LANGUAGE sql STABLE AS $$ SELECT BookPassword FROM BookPassword_tb WHERE BookNo = $1 AND Vocher = $2 $$;
-- The book's row when BookPassword is its password.
CREATE FUNCTION ChkBookPassword(BookNo text DEFAULT NULL, BookPassword text DEFAULT NULL, Vocher text DEFAULT NULL)
RETURNS TABLE("BookNo" text)
LANGUAGE sql STABLE AS $$ SELECT BookNo FROM BookPassword_tb WHERE BookNo = $1 AND BookPassword = $2 AND Vocher = $3 $$;

-- ===== Quotation (Qutation_tb / QutationDetail_tb, db/42) and sales order (SalesOrder_tb / SalesOrderDetail_tb) =====
-- Neither posts. A quotation's lines may reserve their goods until a date (RevGood, DateRevGood);
-- a quotation taken into a sales order is marked executed.
ALTER TABLE QutationDetail_tb ADD COLUMN InRecycle text DEFAULT 'no';
ALTER TABLE SalesOrderDetail_tb ADD COLUMN InRecycle text DEFAULT 'no';
ALTER TABLE Qutation_tb ADD COLUMN IsExecuted boolean DEFAULT false;
-- Each book's settings (get_Qutation_option / get_SalesOrder_option; the form's defaults where none).
CREATE TABLE QutationOption_tb (LIKE DelyOption_tb INCLUDING ALL, chkTaxFact boolean, chkTax boolean, chkNetWtax boolean);
CREATE TABLE SalesOrderOption_tb (LIKE DelyOption_tb INCLUDING ALL);

-- The next id and the next number of a book, a new document's header (btnNew), the lines dropped before
-- they are written again, the recycle bin, the book's numbers out of order (db/42).
SELECT document_functions('Qutation_tb', lines => 'QutationDetail_tb', book_arg => 'DelyBookNo',
    next_id => 'get_last_Qution_ID', next_no => 'get_Qutaion_no', new_header => 'add_Qutation_no', resave => true,
    drop_lines => 'delete_Qotation_for_update', recycle => 'sent_Qotaion_no_to_recycle',
    recycle_lines => 'sent_Qotaion_deteles_to_recycle', out_of_order => 'chck_Qutation_sort');
SELECT document_functions('SalesOrder_tb', lines => 'SalesOrderDetail_tb', book_arg => 'DelyBookNo',
    next_id => 'get_last_SalesOrder_ID', next_no => 'get_SalesOrder_no', new_header => 'add_SalesOrder_no', resave => true,
    drop_lines => 'delete_SalesOrder_for_update', recycle => 'sent_salesOrder_no_to_recycle',
    recycle_lines => 'sent_salesOrder_deteles_to_recycle', out_of_order => 'chck_SalesOrder_sort');

-- The header as saved (datePeriod: the date the quotation's goods are reserved until).
CREATE FUNCTION update_Qotation_no(DelyNo integer DEFAULT NULL, DelyDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Project text DEFAULT NULL, Doc text DEFAULT NULL, DelyBookNo integer DEFAULT NULL, DelyNamber text DEFAULT NULL,
    Stor text DEFAULT NULL, AccID text DEFAULT NULL, Descount text DEFAULT NULL, Loacalization text DEFAULT NULL,
    SalerID text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL, chkTax3 boolean DEFAULT NULL,
    chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL, datePeriod date DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Qutation_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Project = $4, BookNo = $6, DelyNamber = $7,
        Stor = $8, AccID = $9, Descount = coalesce(sales_num($10), 0), Loacalization = $11, SalerID = $12,
        chkTax1 = $13, chkTax2 = $14, chkTax3 = $15, chkTax4 = $16, chkTax5 = $17, datePeriod = $18,
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $9)
    WHERE Doc = $5
$$;
CREATE FUNCTION update_SalesOrder_no(DelyNo integer DEFAULT NULL, DelyDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Project text DEFAULT NULL, Doc text DEFAULT NULL, DelyBookNo integer DEFAULT NULL, DelyNamber text DEFAULT NULL,
    Stor text DEFAULT NULL, AccID text DEFAULT NULL, Descount text DEFAULT NULL, Loacalization text DEFAULT NULL,
    SalerID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SalesOrder_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Project = $4, BookNo = $6, DelyNamber = $7,
        Stor = $8, AccID = $9, Descount = coalesce(sales_num($10), 0), Loacalization = $11, SalerID = $12,
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $9)
    WHERE Doc = $5
$$;

-- A line of document Doc (its id PruchID, its number PruchNo).
CREATE FUNCTION add_Qutation_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo integer DEFAULT NULL,
    PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL, Loacalization text DEFAULT NULL,
    RevGood boolean DEFAULT NULL, TaxFaxtor text DEFAULT NULL, TaxAmount text DEFAULT NULL, NetWTax text DEFAULT NULL,
    DateRevGood date DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO QutationDetail_tb (PrdID, Unit, Stor, Qty1, Qty2, Qty3, Price, StockBook, Rak, AccDate, VoucherNo, ID, Doc,
        Remarks, Loacalization, RevGood, TaxFaxtor, TaxAmount, NetWTax, DateRevGood)
    VALUES ($1, $2, $3, coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($7), 0), $8, $9, $10, $11, $12, $13, $14, coalesce($15, '1'), coalesce($16, false), $17,
        sales_num($18), sales_num($19), $20)
$$;
CREATE FUNCTION add_SalesOrder_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 text DEFAULT NULL, Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, PruchNo integer DEFAULT NULL,
    PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL, Loacalization text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SalesOrderDetail_tb (PrdID, Unit, Stor, Qty1, Qty2, Qty3, Price, StockBook, Rak, AccDate, VoucherNo, ID, Doc,
        Remarks, Loacalization)
    VALUES ($1, $2, $3, coalesce(sales_num($4), 0), coalesce(sales_num($5), 0), coalesce(sales_num($6), 0),
        coalesce(sales_num($7), 0), $8, $9, $10, $11, $12, $13, $14, coalesce($15, '1'))
$$;

-- The documents of a book, as the forms read them: 0 number, 1 date, 2 remarks, 3 project, 4 Doc,
-- 5 book, 6 id, 7 book name, 8 customer account, 9 its name, 10 discount, 11 delivery number,
-- 12 store, 13 origin, 14-15 seller and name, 16 checked, 17 origin's name, 18 place in the book
-- (1-based); the quotation also 19-23 its tax switches and 24 the date its goods are reserved until.
-- The book dialogs read column 0 only.
DROP FUNCTION get_last_Qutation_no(integer);
CREATE FUNCTION get_last_Qutation_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "Stor" text,
    "Loacalization" text, "SalerID" text, "SalerName" text, "Checked" boolean, "Origin" text, "Position" bigint,
    "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean, "chkTax4" boolean, "chkTax5" boolean, "datePeriod" date)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Project, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID, a.AccName,
        coalesce(h.Descount, 0)::text, h.DelyNamber, h.Stor, coalesce(h.Loacalization, '1'), h.SalerID, r.AccName,
        coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = h.ID::text AND c.VocherName = 'Qutation' LIMIT 1), false),
        o.Origin, row_number() OVER (ORDER BY h.VoucherNo, h.ID),
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), coalesce(h.datePeriod, h.VoucherDate)
    FROM Qutation_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN AccountTree_tb r ON r.AccID = h.SalerID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;
DROP FUNCTION get_last_SalesOrder_no(integer);
CREATE FUNCTION get_last_SalesOrder_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "Stor" text,
    "Loacalization" text, "SalerID" text, "SalerName" text, "Checked" boolean, "Origin" text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Project, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID, a.AccName,
        coalesce(h.Descount, 0)::text, h.DelyNamber, h.Stor, coalesce(h.Loacalization, '1'), h.SalerID, r.AccName,
        coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = h.ID::text AND c.VocherName = 'SalesOrder' LIMIT 1), false),
        o.Origin, row_number() OVER (ORDER BY h.VoucherNo, h.ID)
    FROM SalesOrder_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN AccountTree_tb r ON r.AccID = h.SalerID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- The lines of document Doc (the form sends its id) in the grid's columns: 0 row, 1 item, 2 its name,
-- 3 unit, 4-6 quantities, 7 price, 8 value, then for the quotation 9 tax factor, 10 tax, 11 value
-- with tax, 12 shelf, 13 remarks, and for the order 9 shelf, 10 remarks, 11 details, 12 invoiced.
CREATE FUNCTION get_last_Qotation_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "معامل الضريبة" text, "الضريبة" text, "القيمة مع الضريبة" text,
    "الرف" text, "ملاحظات" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.TaxFaxtor, l.TaxAmount::text, l.NetWTax::text, l.Rak, l.Remarks
    FROM Qutation_tb h
    JOIN QutationDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;
CREATE FUNCTION get_last_SalesOrder_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "ملاحظات" text, "التفاصيل" text, "مفوتر" boolean)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Rak, l.Remarks, l.Deteles, coalesce(l.Invoiced, false)
    FROM SalesOrder_tb h
    JOIN SalesOrderDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;

-- The reserved items of quotation Doc (0 their name) asked for in more than the stock holds;
-- the reservation released; the quotation taken into a sales order.
CREATE FUNCTION chk_qty_to_Rev(Doc text DEFAULT NULL) RETURNS TABLE("ProductName" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(p.ProductName, l.PrdID) FROM QutationDetail_tb l LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE l.Doc = $1 AND coalesce(l.RevGood, false)
    GROUP BY l.PrdID, p.ProductName
    HAVING sum(l.Qty1) > (SELECT coalesce(sum(e.QtyIn1 - e.QtyOut1), 0) FROM AccEntrace e
                          WHERE e.PrdID = l.PrdID AND coalesce(e.InRecycle, 'no') <> 'yes')
$$;
CREATE FUNCTION UnRevGoodQutation(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE QutationDetail_tb SET RevGood = false WHERE Doc = $1 $$;
CREATE FUNCTION setQutationIsExecuted(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Qutation_tb SET IsExecuted = true WHERE Doc = $1 $$;

-- Each book's settings, in the columns read_option reads (those of get_dely_option; the quotation
-- then 13 tax factor, 14 tax, 15 value with tax).
CREATE FUNCTION get_Qutation_option(DelyBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, DefultPrice text, chkQty boolean, chkQty3 boolean,
    RefPrice text, PrdID text, PrdName text, chkGetPrj boolean, chkGetStror boolean, chkGetSNo boolean, ReportName text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.chkRak, o.chkRemarks, o.DefultPrice, o.chkQty, o.chkQty3, o.RefPrice, o.PrdID, p.ProductName,
        o.chkGetPrj, o.chkGetStror, o.chkGetSNo, o.ReportName, o.chkTaxFact, o.chkTax, o.chkNetWtax
    FROM QutationOption_tb o LEFT JOIN Product_tb p ON p.ProductCode = o.PrdID
    WHERE o.DelyBookNo = $1
$$;
CREATE FUNCTION updat_Qutation_option(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL,
    RefPrice text DEFAULT NULL, PrdID text DEFAULT NULL, chkGetPrj boolean DEFAULT NULL, chkGetStror boolean DEFAULT NULL,
    chkGetSNo boolean DEFAULT NULL, ReportName text DEFAULT NULL, chkTaxFact boolean DEFAULT NULL,
    chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM QutationOption_tb WHERE DelyBookNo = $1;
    INSERT INTO QutationOption_tb (DelyBookNo, Document, chkRak, chkRemarks, DefultPrice, chkQty, chkQty3, RefPrice, PrdID,
        chkGetPrj, chkGetStror, chkGetSNo, ReportName, chkTaxFact, chkTax, chkNetWtax)
    VALUES ($1, $2, $3, $4, $5, $7, $6, $8, $9, $10, $11, $12, $13, $14, $16, $15)
$$;
CREATE FUNCTION get_SalesOrder_option(DelyBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRak boolean, chkRemarks boolean, DefultPrice text, chkQty boolean, chkQty3 boolean,
    RefPrice text, PrdID text, PrdName text, chkGetPrj boolean, chkGetStror boolean, chkGetSNo boolean, ReportName text)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.chkRak, o.chkRemarks, o.DefultPrice, o.chkQty, o.chkQty3, o.RefPrice, o.PrdID, p.ProductName,
        o.chkGetPrj, o.chkGetStror, o.chkGetSNo, o.ReportName
    FROM SalesOrderOption_tb o LEFT JOIN Product_tb p ON p.ProductCode = o.PrdID
    WHERE o.DelyBookNo = $1
$$;
CREATE FUNCTION updat_SalesOrder_option(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL,
    RefPrice text DEFAULT NULL, PrdID text DEFAULT NULL, chkGetPrj boolean DEFAULT NULL, chkGetStror boolean DEFAULT NULL,
    chkGetSNo boolean DEFAULT NULL, ReportName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SalesOrderOption_tb WHERE DelyBookNo = $1;
    INSERT INTO SalesOrderOption_tb (DelyBookNo, Document, chkRak, chkRemarks, DefultPrice, chkQty, chkQty3, RefPrice, PrdID,
        chkGetPrj, chkGetStror, chkGetSNo, ReportName)
    VALUES ($1, $2, $3, $4, $5, $7, $6, $8, $9, $10, $11, $12, $13)
$$;

-- ===== A quotation taken into a sales order or a sales invoice, a sales order into a delivery note =====
-- The quotations (IsQoutation) or the sales orders to pick from: 0 book, 1 date, 2 Doc, 3 account,
-- 4 its name, 5 id; narrowed by book, number, account and (chkDate) period; only those not carried
-- out yet (a quotation marked executed, an order some delivery note was made from) unless Isexecuted.
CREATE FUNCTION Search_Qutation_ToSalesOrder(DelyBookNo integer DEFAULT NULL, AccID text DEFAULT NULL, date1 date DEFAULT NULL,
    date2 date DEFAULT NULL, chkDate boolean DEFAULT NULL, DelyNo integer DEFAULT NULL, IsQoutation boolean DEFAULT NULL,
    Isexecuted boolean DEFAULT NULL)
RETURNS TABLE("الدفتر" integer, "التاريخ" date, "المستند" text, "الحساب" text, "اسم الحساب" text, "المعرف" integer)
LANGUAGE sql STABLE AS $$
    SELECT h.BookNo, h.VoucherDate, h.Doc, h.AccID, a.AccName, h.ID
    FROM (SELECT q.BookNo, q.VoucherNo, q.VoucherDate, q.Doc, q.AccID, q.ID, q.InRecycle, coalesce(q.IsExecuted, false) AS done,
              true AS isq FROM Qutation_tb q
          UNION ALL
          SELECT o.BookNo, o.VoucherNo, o.VoucherDate, o.Doc, o.AccID, o.ID, o.InRecycle,
              EXISTS (SELECT 1 FROM Dely_tb d WHERE d.SalesOrderID = o.ID AND coalesce(d.InRecycle, 'no') <> 'yes'), false
          FROM SalesOrder_tb o) h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    WHERE h.isq = coalesce($7, true) AND coalesce(h.InRecycle, 'no') <> 'yes'
      AND ($1 IS NULL OR h.BookNo = $1) AND ($2 IS NULL OR h.AccID = $2) AND ($6 IS NULL OR h.VoucherNo = $6)
      AND (NOT coalesce($5, false) OR h.VoucherDate BETWEEN $3 AND $4)
      AND (coalesce($8, false) OR NOT h.done)
    ORDER BY h.VoucherDate, h.ID
$$;
-- The header of quotation / sales order DelyID in the columns of get_last_Qutation_no.
CREATE FUNCTION search_Qutation_no_byID(DelyID integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "Stor" text,
    "Loacalization" text, "SalerID" text, "SalerName" text, "Checked" boolean, "Origin" text, "Position" bigint,
    "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean, "chkTax4" boolean, "chkTax5" boolean, "datePeriod" date)
LANGUAGE sql STABLE AS $$
    SELECT l.* FROM Qutation_tb h, get_last_Qutation_no(h.BookNo) l WHERE h.ID = $1 AND l."DelyID" = h.ID
$$;
CREATE FUNCTION Search_SalesOrder_no_byID(DelyID integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "Stor" text,
    "Loacalization" text, "SalerID" text, "SalerName" text, "Checked" boolean, "Origin" text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT l.* FROM SalesOrder_tb h, get_last_SalesOrder_no(h.BookNo) l WHERE h.ID = $1 AND l."DelyID" = h.ID
$$;
-- The quotation's lines (the form sends its id) as a sales order's lines, and the sales order's lines
-- (the delivery note sends the order's id) as a delivery note's (both in get_last_dely_deteles' columns).
CREATE FUNCTION Qotation_deteles_import(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "ملاحظات" text, "التفاصيل" text, "مفوتر" boolean)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Rak, l.Remarks, NULL::text, false
    FROM Qutation_tb h
    JOIN QutationDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;
CREATE FUNCTION Search_Qotation_deteles_byID(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "ملاحظات" text, "التفاصيل" text, "مفوتر" boolean)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text, (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text,
        l.Rak, l.Remarks, NULL::text, false
    FROM SalesOrder_tb h
    JOIN SalesOrderDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;

-- ===== Numbering of the delivery notes, quotations and sales orders (their lines in tables of their own) =====
-- Renumbering a book from startBookNo + 1 on (the forms send the first number less one; in the
-- documents' order), or moving its documents from number
-- startBookNo up by one (a document inserted there): each header's number and Doc, and its lines' with it.
CREATE FUNCTION renumber_line_documents(hdr text, lines text, book integer, startBookNo integer, shift boolean) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE r record; n integer := coalesce(startBookNo, 0); nd text;
BEGIN
    FOR r IN EXECUTE format('SELECT Doc, VoucherNo FROM %I WHERE BookNo = $1 AND coalesce(InRecycle, ''no'') <> ''yes'''
                            ' AND (NOT $2 OR VoucherNo >= $3) ORDER BY VoucherNo %2$s, ID %2$s', lower(hdr),
                            CASE WHEN shift THEN 'DESC' ELSE '' END) USING book, shift, startBookNo LOOP
        n := CASE WHEN shift THEN r.VoucherNo + 1 ELSE n + 1 END;
        nd := regexp_replace(r.Doc, '/[^/]*$', '/' || n);
        EXECUTE format('UPDATE %I SET VoucherNo = $1, Doc = $2 WHERE Doc = $3', lower(lines)) USING n, nd, r.Doc;
        EXECUTE format('UPDATE %I SET VoucherNo = $1, Doc = $2 WHERE Doc = $3', lower(hdr)) USING n, nd, r.Doc;
    END LOOP;
END $$;
CREATE FUNCTION sort_dell_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_line_documents('Dely_tb', 'DelyDetail_tb', $1, $2, false) $$;
CREATE FUNCTION Insert_Dely_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL, startOP integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_line_documents('Dely_tb', 'DelyDetail_tb', $1, $2, true) $$;
CREATE FUNCTION sort_Qotation_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_line_documents('Qutation_tb', 'QutationDetail_tb', $1, $2, false) $$;
CREATE FUNCTION sort_SalesOrder_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_line_documents('SalesOrder_tb', 'SalesOrderDetail_tb', $1, $2, false) $$;

-- A delivery note marked checked or not (the browse list and the finder read VocherChecked_tb, 'Dely').
CREATE FUNCTION dely_out_checked(Doc text DEFAULT NULL, Checked boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM VocherChecked_tb c USING Dely_tb h WHERE h.Doc = $1 AND c.voucherID = h.ID::text AND c.VocherName = 'Dely';
    INSERT INTO VocherChecked_tb (voucherID, VocherName, IsChecked) SELECT ID::text, 'Dely', coalesce($2, false) FROM Dely_tb WHERE Doc = $1;
$$;
