-- Invoicing delivery notes (frmDelyInInvoiced): the delivery lines to invoice and their customers,
-- a line marked invoiced or taken back, the lines added to an open sales invoice (btnRout), and what
-- the invoices' journal needs on the way (the sales side per item, the customer's due date, one
-- account's balance). Same conventions as 10-start.sql and 57-sales.sql (sales_num).

-- The form's kept display switches (second and third quantities, details, store, shelf) and whether
-- the run's settings open with it.
CREATE TABLE DelyOutInvOption_tb (
    Qty2 boolean, Qty3 boolean, Deteles boolean, Stor boolean, Rak boolean, chkOpenInvSet boolean
);

CREATE FUNCTION getDelyOutInvOption()
RETURNS TABLE(Qty2 boolean, Qty3 boolean, Deteles boolean, Stor boolean, Rak boolean, chkOpenInvSet boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(o.Qty2, false), coalesce(o.Qty3, false), coalesce(o.Deteles, false), coalesce(o.Stor, false),
        coalesce(o.Rak, false), coalesce(o.chkOpenInvSet, false)
    FROM (SELECT 1) one LEFT JOIN (SELECT * FROM DelyOutInvOption_tb LIMIT 1) o ON true
$$;

CREATE FUNCTION UpdateDelyOutInvOption(Qty2 boolean DEFAULT NULL, Qty3 boolean DEFAULT NULL, Deteles boolean DEFAULT NULL,
    Stor boolean DEFAULT NULL, Rak boolean DEFAULT NULL, chkOpenInvSet boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DelyOutInvOption_tb;
    INSERT INTO DelyOutInvOption_tb VALUES ($1, $2, $3, $4, $5, $6);
$$;

-- The lines of the delivery notes with a customer, invoiced (Invoiced) or not, of customer AccID but
-- not of AccID1, of the day Date or between date1 and date2, of note number DelyNo, own number Sno,
-- book Book, month, item PrdID and project Prj, in the grid's columns: 0 item, 1 name, 2 unit,
-- 3-5 quantities, 6 price, 7 value, 8 the note's own number, 9 customer's name, 10 note number,
-- 11 project, 12 date, 13 remarks, 14 store, 15 shelf, 16 details, 17 customer, 18 line id, 19 the
-- note, 20 origin, 21 chosen; then a totals row (the value's sum).
CREATE FUNCTION get_dely_to_invoice(AccID text DEFAULT NULL, AccID1 text DEFAULT NULL, "Date" date DEFAULT NULL,
    date1 date DEFAULT NULL, date2 date DEFAULT NULL, DelyNo text DEFAULT NULL, Sno text DEFAULT NULL, Book text DEFAULT NULL,
    month text DEFAULT NULL, PrdID text DEFAULT NULL, Prj text DEFAULT NULL, Invoiced boolean DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية1" numeric, "الكمية2" numeric, "الكمية3" numeric,
    "السعر" numeric, "القيمة" numeric, "الرقم الخاص" text, "اسم العميل" text, "رقم السند" integer, "المشروع" text,
    "تاريخ السند" text, "ملاحظات" text, "المستودع" text, "الرف" text, "البيان" text, "رمز العميل" text, "ID" integer,
    "المستند" text, "المنشأ" text, "تحديد" boolean)
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT l.PrdID, p.ProductName, l.Unit, l.Qty1, nullif(l.Qty2, 0) AS Qty2, nullif(l.Qty3, 0) AS Qty3, l.Price,
            coalesce(l.Qty1, 0) * coalesce(l.Price, 0) AS Value, h.DelyNamber, a.AccName, h.VoucherNo,
            coalesce(h.Project, '') AS Project, to_char(h.VoucherDate, 'DD/MM/YYYY') AS DelyDate, l.Remarks,
            coalesce(l.Stor, h.Stor) AS Stor, l.Rak, l.Deteles, h.AccID, l.LineID, h.Doc,
            coalesce(l.Loacalization, '1') AS Loacalization, h.VoucherDate
        FROM Dely_tb h
        JOIN DelyDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
        LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
        LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
        WHERE coalesce(h.InRecycle, 'no') <> 'yes' AND coalesce(h.AccID, '') <> ''
          AND coalesce(l.Invoiced, false) = coalesce($12, false)
          AND ($1 IS NULL OR h.AccID = $1) AND ($2 IS NULL OR h.AccID <> $2)
          AND ($3 IS NULL OR h.VoucherDate = $3) AND ($4 IS NULL OR h.VoucherDate >= $4) AND ($5 IS NULL OR h.VoucherDate <= $5)
          AND ($6 IS NULL OR h.VoucherNo::text = $6) AND ($7 IS NULL OR h.DelyNamber = $7) AND ($8 IS NULL OR h.BookNo::text = $8)
          AND ($9 IS NULL OR extract(month FROM h.VoucherDate)::text = $9) AND ($10 IS NULL OR l.PrdID = $10)
          AND ($11 IS NULL OR h.Project = $11))
    SELECT PrdID, ProductName, Unit, Qty1, Qty2, Qty3, Price, Value, DelyNamber, AccName, VoucherNo, Project, DelyDate,
        Remarks, Stor, Rak, Deteles, AccID, LineID, Doc, Loacalization, false
    FROM (SELECT l.*, 0 AS k FROM l
          UNION ALL
          SELECT NULL, 'المجموع', NULL, NULL, NULL, NULL, NULL, coalesce(sum(Value), 0), NULL, NULL, NULL, NULL, NULL, NULL,
              NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1 FROM l) s
    ORDER BY k, AccID, VoucherDate, Doc, LineID
$$;

-- Their customers: 0 account, 1 name, 2 project (per project with ByPrj, else empty), 3 chosen, 4 value.
CREATE FUNCTION get_cast_dely_to_invoice(AccID text DEFAULT NULL, AccID1 text DEFAULT NULL, "Date" date DEFAULT NULL,
    date1 date DEFAULT NULL, date2 date DEFAULT NULL, DelyNo text DEFAULT NULL, Sno text DEFAULT NULL, Book text DEFAULT NULL,
    month text DEFAULT NULL, PrdID text DEFAULT NULL, Prj text DEFAULT NULL, Invoiced boolean DEFAULT NULL,
    ByPrj boolean DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "المشروع" text, "تحديد" boolean, "القيمة" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d."رمز العميل", min(d."اسم العميل"), CASE WHEN coalesce($13, false) THEN d."المشروع" ELSE '' END, false, sum(d."القيمة")
    FROM get_dely_to_invoice($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12) d
    WHERE d."ID" IS NOT NULL
    GROUP BY 1, 3
    ORDER BY 1, 3
$$;

-- Delivery line ID invoiced (or taken back), with Deteles as its note; its note counts as invoiced
-- once all its lines are.
CREATE FUNCTION invoice_dely(ID integer DEFAULT NULL, Deteles text DEFAULT NULL, Invoiced boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE DelyDetail_tb SET Deteles = $2, Invoiced = coalesce($3, false) WHERE LineID = $1;
    UPDATE Dely_tb h SET Invoiced = NOT EXISTS (SELECT 1 FROM DelyDetail_tb l WHERE l.Doc = h.Doc
            AND coalesce(l.InRecycle, 'no') <> 'yes' AND NOT coalesce(l.Invoiced, false))
    WHERE h.Doc = (SELECT Doc FROM DelyDetail_tb WHERE LineID = $1);
$$;

-- Sales invoice number SalesNo of book SalesBookNo as btnRout reads it: 0 number, 1 date, 2 posted,
-- 3 Doc, 4 book, 5 id, 6 customer, 7 value of its items, 8 discount, 9 last balance, 10-14 its five
-- taxes, 15 their total, 16 way of payment.
CREATE FUNCTION Rout_Dely_toSales(SalesNo integer DEFAULT NULL, SalesBookNo integer DEFAULT NULL)
RETURNS TABLE("SalesNo" integer, "SalesDate" date, "Salespost" text, "Doc" text, "SalesBookNo" integer, "SalesID" integer,
    "AccID" text, "SubTotal" numeric, "Descount" numeric, "LastBalnce" text, "Tax1" numeric, "Tax2" numeric, "Tax3" numeric,
    "Tax4" numeric, "Tax5" numeric, "TaxAmount" numeric, "WayOfPay" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Post, h.Doc, h.BookNo, h.ID, h.AccID,
        (SELECT coalesce(sum(coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0)), 0) FROM AccEntrace e
         WHERE e.Doc = h.Doc AND e.SalesNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'),
        coalesce(h.Descount, 0), coalesce(h.LastBalnce, ''),
        coalesce(sales_num(h.lblTax1Value1), 0), coalesce(sales_num(h.lblTax1Value2), 0), coalesce(sales_num(h.lblTax1Value3), 0),
        coalesce(sales_num(h.lblTax1Value4), 0), coalesce(sales_num(h.lblTax1Value5), 0), coalesce(sales_num(h.lblTaxAmount), 0),
        coalesce(h.WayOfPay, 'على الحساب')
    FROM Sales_tb h
    WHERE h.VoucherNo = $1 AND h.BookNo = $2 AND coalesce(h.InRecycle, 'no') <> 'yes'
$$;

-- Invoice Doc's journal lines (not its item lines), dropped before they are written again.
CREATE FUNCTION deleteSalesInvRout(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccEntrace WHERE Doc = $1 AND SalesNo IS NOT NULL AND PrdID IS NULL $$;

-- The sales side of invoice Doc: its items' value credited to each item's own sales account
-- (AccIDSales on its card) or else to the book's sales account SalesID, against OtherAccID.
CREATE FUNCTION PostSpecPrdAccSales(Doc text DEFAULT NULL, SalesID text DEFAULT NULL, Deteles text DEFAULT NULL,
    OtherAccID text DEFAULT NULL, Project text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, SalesNo, OtherAccID, OP, StockBook, Project, CostID, post, InRecycle)
    SELECT coalesce(nullif(p.AccIDSales, ''), $2), 0, sum(coalesce(e.QtyOut1, 0) * coalesce(e.PriceOut1, 0)), $3, $1,
        min(e.AccDate), min(e.SalesNo), $4, min(e.OP), min(e.StockBook), $5, $6, (SELECT Post FROM Sales_tb h WHERE h.Doc = $1), 'no'
    FROM AccEntrace e LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE e.Doc = $1 AND e.SalesNo IS NOT NULL AND e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    GROUP BY coalesce(nullif(p.AccIDSales, ''), $2)
$$;

-- A sales account of the invoice's items other than the book's (the item card's own), when any.
CREATE FUNCTION getOtherSalesAccID(SalesID text DEFAULT NULL, Doc text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT p.AccIDSales FROM AccEntrace e JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE e.Doc = $2 AND e.SalesNo IS NOT NULL AND coalesce(p.AccIDSales, '') <> '' AND p.AccIDSales <> coalesce($1, '')
$$;

-- Document Doc's journal lines fall due their account's due days (DueDayValue) after their date.
CREATE FUNCTION UpadteDueDateDelevry(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET DueDate = e.AccDate + a.DueDayValue
    FROM AccountTree_tb a WHERE e.Doc = $1 AND a.AccID = e.AccID AND coalesce(a.DueDayValue, 0) > 0
$$;

-- The balance of account AccID and of the accounts above it, as update_all_balance works it out.
CREATE FUNCTION update_Special_acc_balance(AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    WITH RECURSIVE up(acc) AS (
        SELECT $1
        UNION SELECT a.AccRoot FROM up JOIN AccountTree_tb a ON a.AccID = up.acc WHERE coalesce(a.AccRoot, '') <> ''),
    sub(top, acc) AS (
        SELECT acc, acc FROM up
        UNION SELECT s.top, a.AccID FROM sub s JOIN AccountTree_tb a ON a.AccRoot = s.acc),
    tot AS (SELECT sub.top, coalesce(sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)), 0) AS b
            FROM sub LEFT JOIN AccEntrace e ON e.AccID = sub.acc AND coalesce(e.InRecycle, 'no') <> 'yes'
            GROUP BY sub.top)
    UPDATE AccountTree_tb t SET Balance = tot.b FROM tot WHERE t.AccID = tot.top
$$;

-- Document Doc's attachment named AttachName, when it has one: 0 file name, 1 path.
CREATE FUNCTION get_doc_attach_FileName(Doc text DEFAULT NULL, AttachName text DEFAULT NULL)
RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT AttachName, Path FROM Attach_tb WHERE Doc = $1 AND AttachName = $2 $$;
