-- The stock reports: item movement, a customer's items, sales of selected customers and
-- their percentages, warehouse balances and history, monthly sales and purchases (quantity and value),
-- stock balance, expiry dates, item and invoice profit; the options each report keeps. An item's
-- movements are its journal lines (AccEntrace.PrdID, as db/45): QtyIn1..3 / QtyOut1..3 in its units 1..3,
-- PriceIn1 / PriceOut1 per unit 1; lines in the recycle bin do not count. The customer or supplier of a
-- line is the AccID of its invoice or return header (db/42).

-- ===== Tables =====

-- The options each report keeps between openings (one row each), read back in the order written; the
-- warehouse history shares the item movement's.
CREATE TABLE ItemHistoryOption_tb (chkUnit1 boolean DEFAULT true, chkUnit2 boolean DEFAULT false, chkUnit3 boolean DEFAULT false,
    chkStor boolean DEFAULT true, chkSno boolean DEFAULT true, rdb text DEFAULT '1', ExpiryDate boolean DEFAULT false,
    PartNum boolean DEFAULT false, chkExPrvBalance boolean DEFAULT false);
INSERT INTO ItemHistoryOption_tb DEFAULT VALUES;
CREATE TABLE WareHouseListingOption_tb (chkUnit1 boolean DEFAULT true, chkUnit2 boolean DEFAULT false, chkUnit3 boolean DEFAULT false,
    CBalance boolean DEFAULT false, Rdb text DEFAULT '1', chkBegestUnit boolean DEFAULT false);
INSERT INTO WareHouseListingOption_tb DEFAULT VALUES;
CREATE TABLE CustomerListItemOption_tb (chkUnit1 boolean DEFAULT true, chkUnit2 boolean DEFAULT false, chkUnit3 boolean DEFAULT false,
    chkStor boolean DEFAULT false);
INSERT INTO CustomerListItemOption_tb DEFAULT VALUES;
CREATE TABLE ExpiryDateOption_tb (chkUnit1 boolean DEFAULT true, chkUnit2 boolean DEFAULT false, chkUnit3 boolean DEFAULT false,
    chkStor boolean DEFAULT true, chkRak boolean DEFAULT false);
INSERT INTO ExpiryDateOption_tb DEFAULT VALUES;
CREATE TABLE InvBalanceSetting_tb (chkID boolean DEFAULT true, chkQtyIn boolean DEFAULT true, chkMonyIn boolean DEFAULT true,
    chkQtyOut boolean DEFAULT true, chkMonyOut boolean DEFAULT true, chkQty boolean DEFAULT true, chkQtyBalance boolean DEFAULT true,
    ChkUnit1 boolean DEFAULT true, ChkUnit2 boolean DEFAULT false, SelCost text DEFAULT '1', ChkUnit3 boolean DEFAULT false,
    chkclosedBalance boolean DEFAULT false, chkRevGood boolean DEFAULT false, chkBigestUnit boolean DEFAULT false);
INSERT INTO InvBalanceSetting_tb DEFAULT VALUES;

-- The customers picked for "sales of selected customers" (getCastoumerListInSalesReport: 0 id, 1 name, 2 account).
CREATE TABLE CastListSalesReport_tb (ID serial PRIMARY KEY, AccName text, AccID text);

-- ===== The item lines =====

-- Every item line of the journal, with the kind of document it belongs to (S sales, SR sales return,
-- P purchase, PR purchase return, I stock in, O stock out, T transfer, M production, J inventory
-- settlement, B opening stock or other), the customer or supplier of its invoice and the cost of a unit 1
-- that came in (a purchase's landed cost, its price raised by its share of the additional costs).
CREATE VIEW StockLine_v AS
    SELECT e.AccEntraceID, e.PrdID, e.Unit, e.Stor, e.Rak, e.AccDate, e.Doc, coalesce(e.Remarks, e.Deteles) AS Remarks,
           e.OP, e.StockBook, e.Project, e.CostID, coalesce(e.SNo, e.OP::text) AS SNo, e.SerialNumber, e.PrdExpiryDate,
           coalesce(e.QtyIn1, 0) AS QtyIn1, coalesce(e.QtyIn2, 0) AS QtyIn2, coalesce(e.QtyIn3, 0) AS QtyIn3,
           coalesce(e.QtyOut1, 0) AS QtyOut1, coalesce(e.QtyOut2, 0) AS QtyOut2, coalesce(e.QtyOut3, 0) AS QtyOut3,
           coalesce(e.PriceIn1, 0) AS PriceIn1, coalesce(e.PriceOut1, 0) AS PriceOut1,
           CASE WHEN e.SalesNo IS NOT NULL THEN 'S' WHEN e.SreturnNo IS NOT NULL THEN 'SR' WHEN e.PruchNo IS NOT NULL THEN 'P'
                WHEN e.PreturnNo IS NOT NULL THEN 'PR' WHEN e.StockInNo IS NOT NULL THEN 'I' WHEN e.StockOutNo IS NOT NULL THEN 'O'
                WHEN e.STransferNo IS NOT NULL THEN 'T' WHEN e.ProdectionNo IS NOT NULL THEN 'M'
                WHEN e.InventorySettlemenNo IS NOT NULL THEN 'J' ELSE 'B' END AS Kind,
           h.AccID AS PartyID, coalesce(e.PriceCostSide, e.PriceIn1, 0) AS CostIn1
    FROM AccEntrace e
    LEFT JOIN (SELECT Doc, AccID FROM Sales_tb UNION ALL SELECT Doc, AccID FROM Sreturn_tb
               UNION ALL SELECT Doc, AccID FROM Pruch_tb UNION ALL SELECT Doc, AccID FROM Preturn_tb) h ON h.Doc = e.Doc
    WHERE e.PrdID IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes';

-- The item lines the report's search options leave: period (d1..d2, or up to dto), store, shelf, item
-- (prd, or the range prd..prd1), customer / supplier (acc, or acc..acc1), document, month, stock book,
-- operation numbers, project and remarks. An empty option leaves everything.
CREATE FUNCTION stockrep_lines(d1 date, d2 date, dto date, stor text, rak text, prd text, prd1 text, acc text, acc1 text,
    doc text, mon text, book text, opmin text, opmax text, prj text, det text) RETURNS SETOF StockLine_v
LANGUAGE sql STABLE AS $$
    SELECT * FROM StockLine_v l
    WHERE ($1 IS NULL OR l.AccDate >= $1) AND ($2 IS NULL OR l.AccDate <= $2) AND ($3 IS NULL OR l.AccDate <= $3)
      AND (coalesce($4, '') = '' OR l.Stor = $4) AND (coalesce($5, '') = '' OR l.Rak = $5)
      AND (coalesce($6, '') = '' OR CASE WHEN coalesce($7, '') = '' THEN l.PrdID = $6 ELSE l.PrdID BETWEEN $6 AND $7 END)
      AND (coalesce($8, '') = '' OR CASE WHEN coalesce($9, '') = '' THEN l.PartyID = $8 ELSE l.PartyID BETWEEN $8 AND $9 END)
      AND (coalesce($10, '') = '' OR l.Doc = $10)
      AND (coalesce($11, '') !~ '^\d+$' OR extract(month FROM l.AccDate) = $11::integer)
      AND (coalesce($12, '') = '' OR l.StockBook = $12)
      AND (coalesce($13, '') !~ '^\d+(\.\d+)?$' OR l.OP >= $13::numeric)
      AND (coalesce($14, '') !~ '^\d+(\.\d+)?$' OR l.OP <= $14::numeric)
      AND (coalesce($15, '') = '' OR l.Project = $15)
      AND (coalesce($16, '') = '' OR l.Remarks ILIKE '%' || $16 || '%')
$$;

-- Whether an item passes the report's category keys 1..5: with key N's multiple choice (selN), its
-- KeyN is one of the categories marked in KeyCat_tb; otherwise it equals the chosen category nameN
-- (an empty name, or the multiple-choice caption, chooses none).
CREATE FUNCTION stockrep_keys_ok(code text, n1 text, n2 text, n3 text, n4 text, n5 text,
    s1 boolean, s2 boolean, s3 boolean, s4 boolean, s5 boolean) RETURNS boolean
LANGUAGE sql STABLE AS $$
    SELECT coalesce(bool_and(CASE WHEN k.sel THEN k.val IN (SELECT c.KeyName FROM KeyCat_tb c WHERE c.KeyNo = k.no AND c.Selected)
                                  WHEN coalesce(k.name, '') IN ('', 'تحديد جماعي') THEN true
                                  ELSE k.val = k.name END), true)
    FROM Product_tb p
    CROSS JOIN LATERAL (VALUES ('1', p.Key1, $2, coalesce($7, false)), ('2', p.Key2, $3, coalesce($8, false)),
                               ('3', p.Key3, $4, coalesce($9, false)), ('4', p.Key4, $5, coalesce($10, false)),
                               ('5', p.Key5, $6, coalesce($11, false))) k(no, val, name, sel)
    WHERE p.ProductCode = $1
$$;

-- The cost of one unit 1 of an item up to a date: the last purchase cost (sel 2) or the average
-- cost of what came in bought, produced (at the order's cost, as the production analysis) or as
-- opening stock (otherwise).
CREATE FUNCTION stockrep_cost(prd text, upto date, sel integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $3 = 2 THEN
        (SELECT l.CostIn1 FROM StockLine_v l WHERE l.PrdID = $1 AND l.QtyIn1 > 0 AND l.PriceIn1 > 0 AND l.Kind IN ('P', 'B', 'I', 'M')
            AND ($2 IS NULL OR l.AccDate <= $2) ORDER BY l.AccDate DESC, l.AccEntraceID DESC LIMIT 1)
    ELSE
        (SELECT round(sum(l.QtyIn1 * l.CostIn1) / nullif(sum(l.QtyIn1), 0), 4) FROM StockLine_v l
         WHERE l.PrdID = $1 AND l.QtyIn1 > 0 AND l.PriceIn1 > 0 AND l.Kind IN ('P', 'B', 'I', 'M') AND ($2 IS NULL OR l.AccDate <= $2))
    END
$$;

-- How many units 1 one unit k of an item holds, from its lines (1 when they do not say).
CREATE FUNCTION stockrep_unit(prd text, k integer) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(l.QtyIn1 + l.QtyOut1) / nullif(sum(CASE $2 WHEN 2 THEN l.QtyIn2 + l.QtyOut2 WHEN 3 THEN l.QtyIn3 + l.QtyOut3
                                                                 ELSE l.QtyIn1 + l.QtyOut1 END), 0), 1)
    FROM StockLine_v l WHERE l.PrdID = $1
$$;

-- ===== Item movement and warehouse history =====

-- The movement of the items the options leave, line by line in date order per item (byStor: per store
-- and item): 0..2 in, 3..5 out, 6..8 running balance, 9..11 the line's price, 12..14 cost, 15..17
-- balance value, 18..20 value of what went out, in units 1..3; 21 date, 22 store, 23 document, 24
-- remarks, 25 number, 26 serial number, 27 expiry date, 28 part number, 29 line. With a start date and
-- prev, the balance before it comes first as one line.
CREATE TYPE StockHistory_t AS ("دخول 1" numeric, "دخول 2" numeric, "دخول 3" numeric, "خروج 1" numeric, "خروج 2" numeric, "خروج 3" numeric,
    "الرصيد 1" numeric, "الرصيد 2" numeric, "الرصيد 3" numeric, "السعر 1" numeric, "السعر 2" numeric, "السعر 3" numeric,
    "التكلفة 1" numeric, "التكلفة 2" numeric, "التكلفة 3" numeric, "رصيد مالي 1" numeric, "رصيد مالي 2" numeric,
    "رصيد مالي 3" numeric, "قيمة الاخراج 1" numeric, "قيمة الاخراج 2" numeric, "قيمة الاخراج 3" numeric,
    "التاريخ" date, "المستودع" text, "المستند" text, "البيان" text, "الرقم" text, "الرقم التسلسلي" text,
    "تاريخ انتهاء الصلاحية" text, "رقم القطعة" text, "ID" integer);

CREATE FUNCTION stockrep_history(d1 date, d2 date, dto date, stor text, rak text, prd text, prd1 text, acc text, acc1 text,
    doc text, mon text, book text, opmin text, opmax text, prj text, det text, sel integer, prev boolean, byStor boolean)
RETURNS SETOF StockHistory_t
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT * FROM stockrep_lines(NULL, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16)),
    rows AS (
        SELECT l.PrdID, CASE WHEN $19 THEN l.Stor END AS grp, ($1 IS NOT NULL AND l.AccDate < $1) AS before,
               l.AccDate, l.AccEntraceID, l.Stor, l.Doc, l.Remarks, l.SNo, l.SerialNumber, l.PrdExpiryDate,
               l.QtyIn1, l.QtyIn2, l.QtyIn3, l.QtyOut1, l.QtyOut2, l.QtyOut3,
               CASE WHEN l.QtyIn1 <> 0 THEN l.PriceIn1 ELSE l.PriceOut1 END AS price1
        FROM l),
    prevrows AS (
        SELECT r.PrdID, r.grp, ($1 - 1) AS AccDate, 0 AS AccEntraceID, CASE WHEN $19 THEN r.grp END AS Stor, NULL::text AS Doc,
               'رصيد سابق'::text AS Remarks, NULL::text AS SNo, NULL::text AS SerialNumber, NULL::text AS PrdExpiryDate,
               sum(r.QtyIn1 - r.QtyOut1) AS QtyIn1, sum(r.QtyIn2 - r.QtyOut2) AS QtyIn2, sum(r.QtyIn3 - r.QtyOut3) AS QtyIn3,
               0::numeric AS QtyOut1, 0::numeric AS QtyOut2, 0::numeric AS QtyOut3, NULL::numeric AS price1
        FROM rows r WHERE r.before AND NOT coalesce($18, false) GROUP BY r.PrdID, r.grp),
    shown AS (
        SELECT PrdID, grp, AccDate, AccEntraceID, Stor, Doc, Remarks, SNo, SerialNumber, PrdExpiryDate,
               QtyIn1, QtyIn2, QtyIn3, QtyOut1, QtyOut2, QtyOut3, price1 FROM rows WHERE NOT before
        UNION ALL SELECT * FROM prevrows),
    run AS (
        SELECT s.*, sum(s.QtyIn1 - s.QtyOut1) OVER w AS b1, sum(s.QtyIn2 - s.QtyOut2) OVER w AS b2,
               sum(s.QtyIn3 - s.QtyOut3) OVER w AS b3,
               stockrep_cost(s.PrdID, s.AccDate, $17) AS c1, stockrep_unit(s.PrdID, 2) AS u2, stockrep_unit(s.PrdID, 3) AS u3
        FROM shown s
        WINDOW w AS (PARTITION BY s.PrdID, s.grp ORDER BY s.AccDate, s.AccEntraceID ROWS UNBOUNDED PRECEDING))
    SELECT r.QtyIn1, r.QtyIn2, r.QtyIn3, r.QtyOut1, r.QtyOut2, r.QtyOut3, r.b1, r.b2, r.b3,
           r.price1, round(r.price1 * r.u2, 4), round(r.price1 * r.u3, 4),
           r.c1, round(r.c1 * r.u2, 4), round(r.c1 * r.u3, 4),
           round(r.b1 * r.c1, 4), round(r.b2 * r.c1 * r.u2, 4), round(r.b3 * r.c1 * r.u3, 4),
           round(r.QtyOut1 * r.c1, 4), round(r.QtyOut2 * r.c1 * r.u2, 4), round(r.QtyOut3 * r.c1 * r.u3, 4),
           r.AccDate, r.Stor, r.Doc, r.Remarks, r.SNo, r.SerialNumber, r.PrdExpiryDate, p.PartNamber, r.AccEntraceID
    FROM run r LEFT JOIN Product_tb p ON p.ProductCode = r.PrdID
    ORDER BY r.grp NULLS FIRST, r.PrdID, r.AccDate, r.AccEntraceID
$$;


CREATE FUNCTION ItemHistory(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL, StockBook text DEFAULT NULL,
    ExPrvBalance boolean DEFAULT NULL) RETURNS SETOF StockHistory_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_history($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $23, $21, $20, $12, $5, $22, $24, false)
$$;

-- The same movement per store: each store's items with their balance in that store.
CREATE FUNCTION WareHoseHistory(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF StockHistory_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_history($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $23, $21, $20, $12, $5, $22, false, true)
$$;

-- ===== Options =====

CREATE FUNCTION get_item_history_option() RETURNS SETOF ItemHistoryOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM ItemHistoryOption_tb LIMIT 1 $$;
CREATE FUNCTION Update_Item_history_option(chkUnit1 boolean DEFAULT NULL, chkUnit2 boolean DEFAULT NULL, chkUnit3 boolean DEFAULT NULL,
    chkStor boolean DEFAULT NULL, chkSno boolean DEFAULT NULL, rdb text DEFAULT NULL, ExpiryDate boolean DEFAULT NULL,
    PartNum boolean DEFAULT NULL, chkExPrvBalance boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ItemHistoryOption_tb SET chkUnit1 = coalesce($1, false), chkUnit2 = coalesce($2, false), chkUnit3 = coalesce($3, false),
        chkStor = coalesce($4, false), chkSno = coalesce($5, false), rdb = $6, ExpiryDate = coalesce($7, false),
        PartNum = coalesce($8, false), chkExPrvBalance = coalesce($9, false)
$$;
CREATE FUNCTION Update_WareHous_history_option(chkUnit1 boolean DEFAULT NULL, chkUnit2 boolean DEFAULT NULL, chkUnit3 boolean DEFAULT NULL,
    chkStor boolean DEFAULT NULL, chkSno boolean DEFAULT NULL, rdb text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ItemHistoryOption_tb SET chkUnit1 = coalesce($1, false), chkUnit2 = coalesce($2, false), chkUnit3 = coalesce($3, false),
        chkStor = coalesce($4, false), chkSno = coalesce($5, false), rdb = $6
$$;
CREATE FUNCTION get_WareHouseListingOptions() RETURNS SETOF WareHouseListingOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM WareHouseListingOption_tb LIMIT 1 $$;
CREATE FUNCTION Update_WareHouseListingOptions(chkUnit1 boolean DEFAULT NULL, chkUnit2 boolean DEFAULT NULL, chkUnit3 boolean DEFAULT NULL,
    CBalance boolean DEFAULT NULL, Rdb text DEFAULT NULL, chkBegestUnit boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE WareHouseListingOption_tb SET chkUnit1 = coalesce($1, false), chkUnit2 = coalesce($2, false), chkUnit3 = coalesce($3, false),
        CBalance = coalesce($4, false), Rdb = $5, chkBegestUnit = coalesce($6, false)
$$;
CREATE FUNCTION get_CustomerListItemOption_option() RETURNS SETOF CustomerListItemOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM CustomerListItemOption_tb LIMIT 1 $$;
CREATE FUNCTION Update_CustomerListItemOption(chkUnit1 boolean DEFAULT NULL, chkUnit2 boolean DEFAULT NULL, chkUnit3 boolean DEFAULT NULL,
    chkStor boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE CustomerListItemOption_tb SET chkUnit1 = coalesce($1, false), chkUnit2 = coalesce($2, false), chkUnit3 = coalesce($3, false),
        chkStor = coalesce($4, false)
$$;
CREATE FUNCTION get_expiryDateOption() RETURNS SETOF ExpiryDateOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM ExpiryDateOption_tb LIMIT 1 $$;
CREATE FUNCTION update_expiryDateOption(chkUnit1 boolean DEFAULT NULL, chkUnit2 boolean DEFAULT NULL, chkUnit3 boolean DEFAULT NULL,
    chkStor boolean DEFAULT NULL, chkRak boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ExpiryDateOption_tb SET chkUnit1 = coalesce($1, false), chkUnit2 = coalesce($2, false), chkUnit3 = coalesce($3, false),
        chkStor = coalesce($4, false), chkRak = coalesce($5, false)
$$;
CREATE FUNCTION get_inv_Balance_setting() RETURNS SETOF InvBalanceSetting_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM InvBalanceSetting_tb LIMIT 1 $$;
CREATE FUNCTION Update_inv_setting(chkID boolean DEFAULT NULL, chkQtyIn boolean DEFAULT NULL, chkMonyIn boolean DEFAULT NULL,
    chkQtyOut boolean DEFAULT NULL, chkMonyOut boolean DEFAULT NULL, chkQty boolean DEFAULT NULL, chkQtyBalance boolean DEFAULT NULL,
    ChkUnit1 boolean DEFAULT NULL, ChkUnit2 boolean DEFAULT NULL, SelCost text DEFAULT NULL, ChkUnit3 boolean DEFAULT NULL,
    chkclosedBalance boolean DEFAULT NULL, chkRevGood boolean DEFAULT NULL, chkBigestUnit boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE InvBalanceSetting_tb SET chkID = coalesce($1, false), chkQtyIn = coalesce($2, false), chkMonyIn = coalesce($3, false),
        chkQtyOut = coalesce($4, false), chkMonyOut = coalesce($5, false), chkQty = coalesce($6, false),
        chkQtyBalance = coalesce($7, false), ChkUnit1 = coalesce($8, false), ChkUnit2 = coalesce($9, false), SelCost = $10,
        ChkUnit3 = coalesce($11, false), chkclosedBalance = coalesce($12, false), chkRevGood = coalesce($13, false),
        chkBigestUnit = coalesce($14, false)
$$;

-- The names of an item's units 1..3, for the reports' headers.
CREATE FUNCTION get_unit_Name_in_Statment(ProductCode text DEFAULT NULL)
RETURNS TABLE("Unit1" text, "Unit2" text, "Unit3" text)
LANGUAGE sql STABLE AS $$ SELECT p.Unit1, p.Unit2, p.Unit3 FROM Product_tb p WHERE p.ProductCode = $1 $$;

-- An item's balance in each store (for the item search): store, its name, quantities in units 1..3.
CREATE FUNCTION prdBalanceInSearch(PrdID text DEFAULT NULL)
RETURNS TABLE("المستودع" text, "اسم المستودع" text, "الرصيد" numeric, "الرصيد 2" numeric, "الرصيد 3" numeric)
LANGUAGE sql STABLE AS $$
    SELECT l.Stor, s.StorName, sum(l.QtyIn1 - l.QtyOut1), sum(l.QtyIn2 - l.QtyOut2), sum(l.QtyIn3 - l.QtyOut3)
    FROM StockLine_v l LEFT JOIN Stor_tb s ON s.StorNo = l.Stor WHERE l.PrdID = $1 GROUP BY l.Stor, s.StorName ORDER BY l.Stor
$$;

-- ===== A customer's items =====

-- The items sold to the customers the options leave (sales and their returns): 0 code, 1 name, then
-- per unit 1..3 the quantity sold and returned (2..7) and their value (8..13), 14 store.
CREATE FUNCTION CustomerListItem(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "كمية المبيع 1" numeric, "كمية المرتجع 1" numeric,
    "كمية المبيع 2" numeric, "كمية المرتجع 2" numeric, "كمية المبيع 3" numeric, "كمية المرتجع 3" numeric,
    "قيمة المبيع 1" numeric, "قيمة المرتجع 1" numeric, "قيمة المبيع 2" numeric, "قيمة المرتجع 2" numeric,
    "قيمة المبيع 3" numeric, "قيمة المرتجع 3" numeric, "المستودع" text)
LANGUAGE sql STABLE AS $$
    SELECT l.PrdID, p.ProductName,
           sum(l.QtyOut1) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn1) FILTER (WHERE l.Kind = 'SR'),
           sum(l.QtyOut2) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn2) FILTER (WHERE l.Kind = 'SR'),
           sum(l.QtyOut3) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn3) FILTER (WHERE l.Kind = 'SR'),
           sum(l.QtyOut1 * l.PriceOut1) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn1 * l.PriceIn1) FILTER (WHERE l.Kind = 'SR'),
           sum(l.QtyOut1 * l.PriceOut1) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn1 * l.PriceIn1) FILTER (WHERE l.Kind = 'SR'),
           sum(l.QtyOut1 * l.PriceOut1) FILTER (WHERE l.Kind = 'S'), sum(l.QtyIn1 * l.PriceIn1) FILTER (WHERE l.Kind = 'SR'),
           l.Stor
    FROM stockrep_lines($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, NULL, $21, $20, $12, $5) l LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE l.Kind IN ('S', 'SR')
    GROUP BY l.PrdID, p.ProductName, l.Stor ORDER BY l.PrdID, l.Stor
$$;

-- ===== Monthly sales and purchases =====

-- One row per item and unit 1 of what the kinds k moved in each month of the period (qty: quantity,
-- else value; sales net of returns, purchases net of returns): 0 code, 1 name, 2 unit, 3..14 months
-- 1..12, 15 total; the last row holds the totals.
CREATE TYPE StockMonthly_t AS ("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "كانون الثاني" numeric, "شباط" numeric,
    "آذار" numeric, "نيسان" numeric, "أيار" numeric, "حزيران" numeric, "تموز" numeric, "آب" numeric, "أيلول" numeric,
    "تشرين الأول" numeric, "تشرين الثاني" numeric, "كانون الأول" numeric, "المجموع" numeric);
CREATE FUNCTION stockrep_monthly(d1 date, d2 date, dto date, stor text, rak text, prd text, prd1 text, acc text, acc1 text,
    doc text, mon text, book text, opmin text, opmax text, prj text, det text,
    n1 text, n2 text, n3 text, n4 text, n5 text, s1 boolean, s2 boolean, s3 boolean, s4 boolean, s5 boolean,
    sales boolean, qty boolean) RETURNS SETOF StockMonthly_t
LANGUAGE sql STABLE AS $$
    WITH v AS (
        SELECT l.PrdID, extract(month FROM l.AccDate)::integer AS m,
               CASE WHEN $27 THEN CASE WHEN $28 THEN l.QtyOut1 - l.QtyIn1 ELSE l.QtyOut1 * l.PriceOut1 - l.QtyIn1 * l.PriceIn1 END
                    ELSE CASE WHEN $28 THEN l.QtyIn1 - l.QtyOut1 ELSE l.QtyIn1 * l.PriceIn1 - l.QtyOut1 * l.PriceOut1 END END AS x
        FROM stockrep_lines($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16) l
        WHERE l.Kind = ANY (CASE WHEN $27 THEN ARRAY['S', 'SR'] ELSE ARRAY['P', 'PR'] END)
          AND stockrep_keys_ok(l.PrdID, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26)),
    t AS (
        SELECT v.PrdID, 0 AS last, sum(x) FILTER (WHERE m = 1) AS m1, sum(x) FILTER (WHERE m = 2) AS m2, sum(x) FILTER (WHERE m = 3) AS m3,
               sum(x) FILTER (WHERE m = 4) AS m4, sum(x) FILTER (WHERE m = 5) AS m5, sum(x) FILTER (WHERE m = 6) AS m6,
               sum(x) FILTER (WHERE m = 7) AS m7, sum(x) FILTER (WHERE m = 8) AS m8, sum(x) FILTER (WHERE m = 9) AS m9,
               sum(x) FILTER (WHERE m = 10) AS m10, sum(x) FILTER (WHERE m = 11) AS m11, sum(x) FILTER (WHERE m = 12) AS m12,
               sum(x) AS total
        FROM v GROUP BY v.PrdID)
    SELECT * FROM (
        SELECT t.PrdID, p.ProductName, p.Unit1, t.m1, t.m2, t.m3, t.m4, t.m5, t.m6, t.m7, t.m8, t.m9, t.m10, t.m11, t.m12, t.total
        FROM t LEFT JOIN Product_tb p ON p.ProductCode = t.PrdID
        UNION ALL
        SELECT NULL, 'المجموع', NULL, sum(m1), sum(m2), sum(m3), sum(m4), sum(m5), sum(m6), sum(m7), sum(m8), sum(m9), sum(m10),
               sum(m11), sum(m12), sum(total) FROM t) r
    ORDER BY 1 NULLS LAST
$$;

-- Monthly sales value of each item.
CREATE FUNCTION Item_monthly_movment(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF StockMonthly_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_monthly($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
        $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, true, false)
$$;

-- Monthly sales quantity of each item.
CREATE FUNCTION Item_monthly_movment_qty(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF StockMonthly_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_monthly($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
        $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, true, true)
$$;

-- Monthly purchases value of each item.
CREATE FUNCTION Item_monthly_movment_in(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF StockMonthly_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_monthly($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
        $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, false, false)
$$;

-- Monthly purchases quantity of each item.
CREATE FUNCTION Item_monthly_movment_qty_in(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF StockMonthly_t
LANGUAGE sql STABLE AS $$
    SELECT * FROM stockrep_monthly($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
        $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, false, true)
$$;

-- ===== Reports with a column per store or customer =====
-- Their columns are known only when they run: each function declares a cursor WITH HOLD over the
-- report and returns its name (the SQL Server stand-in sends the cursor's rows as the result set).

-- The item lines the options leave, as a FROM item (alias l) for the reports built as text; keys as
-- stockrep_keys_ok.
CREATE FUNCTION stockrep_lines_sql(d1 date, d2 date, dto date, stor text, rak text, prd text, prd1 text, acc text, acc1 text,
    doc text, mon text, book text, opmin text, opmax text, prj text, det text,
    n1 text, n2 text, n3 text, n4 text, n5 text, s1 boolean, s2 boolean, s3 boolean, s4 boolean, s5 boolean) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT format('(SELECT * FROM stockrep_lines(%L::date, %L::date, %L::date, %L, %L, %L, %L, %L, %L, %L, %L, %L, %L, %L, %L, %L) x'
                  ' WHERE stockrep_keys_ok(x.PrdID, %L, %L, %L, %L, %L, %L::boolean, %L::boolean, %L::boolean, %L::boolean, %L::boolean)) l',
                  $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26)
$$;

-- Declares cursor c (closing one of that name left open) over query q and returns it.
CREATE FUNCTION stockrep_open(c text, q text) RETURNS refcursor
LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM pg_cursors WHERE name = c) THEN EXECUTE format('CLOSE %I', c); END IF;
    EXECUTE format('DECLARE %I CURSOR WITH HOLD FOR %s', c, q);
    RETURN c::refcursor;
END $$;

-- Quantities in unit 1 of each item (rows: 0 code, 1 name, 2 unit) in each store (a column each,
-- named after the store); the last row holds the totals.
CREATE FUNCTION MultyStorBalance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF refcursor
LANGUAGE plpgsql AS $$
DECLARE
    src text := stockrep_lines_sql($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
                                   $23, $24, $25, $26, $27, $28, $29, $30, $31, $32);
    cols text := '';
    st record;
BEGIN
    FOR st IN EXECUTE 'SELECT DISTINCT l.Stor AS no, coalesce(s.StorName, l.Stor, ''-'') AS name FROM ' || src
                      || ' LEFT JOIN Stor_tb s ON s.StorNo = l.Stor ORDER BY 1' LOOP
        cols := cols || format(', sum(l.QtyIn1 - l.QtyOut1) FILTER (WHERE l.Stor IS NOT DISTINCT FROM %L) AS %I', st.no, st.name);
    END LOOP;
    RETURN NEXT stockrep_open('MultyStorBalance', format(
        'SELECT * FROM (SELECT l.PrdID AS "رمز المادة", p.ProductName AS "اسم المادة", p.Unit1 AS "الوحدة"%1$s FROM %2$s'
        ' LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID GROUP BY l.PrdID, p.ProductName, p.Unit1'
        ' UNION ALL SELECT NULL, ''المجموع'', NULL%1$s FROM %2$s) r ORDER BY 1 NULLS LAST', cols, src));
END $$;

-- Each store (rows: 0 store, 1 name, 2 quantity of all the items) with the quantity in unit 1 of each
-- item (a column each, named after the item); the last row holds the totals.
CREATE FUNCTION MultyPrdBalance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS SETOF refcursor
LANGUAGE plpgsql AS $$
DECLARE
    src text := stockrep_lines_sql($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $33, $21, $20, $12, $5,
                                   $23, $24, $25, $26, $27, $28, $29, $30, $31, $32);
    cols text := '';
    it record;
BEGIN
    FOR it IN EXECUTE 'SELECT DISTINCT l.PrdID AS no, coalesce(p.ProductName, l.PrdID) AS name FROM ' || src
                      || ' LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID ORDER BY 1' LOOP
        cols := cols || format(', sum(l.QtyIn1 - l.QtyOut1) FILTER (WHERE l.PrdID = %L) AS %I', it.no, it.name);
    END LOOP;
    RETURN NEXT stockrep_open('MultyPrdBalance', format(
        'SELECT * FROM (SELECT l.Stor AS "المستودع", s.StorName AS "اسم المستودع", sum(l.QtyIn1 - l.QtyOut1) AS "الكمية"%1$s'
        ' FROM %2$s LEFT JOIN Stor_tb s ON s.StorNo = l.Stor GROUP BY l.Stor, s.StorName'
        ' UNION ALL SELECT NULL, ''المجموع'', sum(l.QtyIn1 - l.QtyOut1)%1$s FROM %2$s) r ORDER BY 1 NULLS LAST', cols, src));
END $$;

-- Sales (net of returns) of each item (rows: 0 code, 1 name, 2 its sales to them all) to each customer
-- of the list (a column each, named after the customer), in quantity of unit 1 (isQty) or value; with
-- percent, each customer's share of the item's sales to them all (the form adds the "%"). The last row
-- holds the totals.
CREATE FUNCTION stockrep_cast_sales(src text, isQty boolean, percent boolean) RETURNS refcursor
LANGUAGE plpgsql AS $$
DECLARE
    x text := CASE WHEN isQty THEN '(l.QtyOut1 - l.QtyIn1)' ELSE '(l.QtyOut1 * l.PriceOut1 - l.QtyIn1 * l.PriceIn1)' END;
    cols text := '';
    c record;
BEGIN
    FOR c IN SELECT AccID, coalesce(nullif(AccName, ''), AccID) AS name FROM CastListSalesReport_tb WHERE coalesce(AccID, '') <> '' ORDER BY ID LOOP
        cols := cols || CASE WHEN percent
            THEN format(', round(100 * sum(%1$s) FILTER (WHERE l.PartyID = %2$L) / nullif(sum(%1$s), 0), 2)::text AS %3$I', x, c.AccID, c.name)
            ELSE format(', sum(%s) FILTER (WHERE l.PartyID = %L) AS %I', x, c.AccID, c.name) END;
    END LOOP;
    src := format('(SELECT * FROM %s WHERE l.Kind IN (''S'', ''SR'') AND l.PartyID IN (SELECT AccID FROM CastListSalesReport_tb)) l', src);
    RETURN stockrep_open(CASE WHEN percent THEN 'SpecCastSalesListPercent' ELSE 'SpecCastSalesList' END, format(
        'SELECT * FROM (SELECT l.PrdID AS "رمز المادة", p.ProductName AS "اسم المادة", sum(%3$s) AS "الاجمالي"%1$s FROM %2$s'
        ' LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID GROUP BY l.PrdID, p.ProductName'
        ' UNION ALL SELECT NULL, ''المجموع'', sum(%3$s)%1$s FROM %2$s) r ORDER BY 1 NULLS LAST', cols, src, x));
END $$;

CREATE FUNCTION SpecCastSalesList(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL, StockBook text DEFAULT NULL,
    isQty boolean DEFAULT NULL, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, CosedBalance boolean DEFAULT NULL) RETURNS SETOF refcursor
LANGUAGE plpgsql AS $$
BEGIN
    RETURN NEXT stockrep_cast_sales(stockrep_lines_sql($2, $3, $14, $8, $9, $10, $17, NULL, NULL, $4, $7, $23, $21, $20, $12, $5,
        $25, $26, $27, $28, $29, $30, $31, $32, $33, $34), coalesce($24, false), false);
END $$;

CREATE FUNCTION SpecCastSalesListPercent(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL, StockBook text DEFAULT NULL,
    isQty boolean DEFAULT NULL, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, CosedBalance boolean DEFAULT NULL) RETURNS SETOF refcursor
LANGUAGE plpgsql AS $$
BEGIN
    RETURN NEXT stockrep_cast_sales(stockrep_lines_sql($2, $3, $14, $8, $9, $10, $17, NULL, NULL, $4, $7, $23, $21, $20, $12, $5,
        $25, $26, $27, $28, $29, $30, $31, $32, $33, $34), coalesce($24, false), true);
END $$;

-- The customers' list of those reports: 0 account, 1 name, 2 id.
CREATE FUNCTION getCastoumerListInSalesReport() RETURNS TABLE("AccID" text, "AccName" text, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT AccID, AccName, ID FROM CastListSalesReport_tb ORDER BY ID $$;
CREATE FUNCTION AddCastListSalesReport(AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CastListSalesReport_tb (AccID, AccName)
    SELECT $1, (SELECT t.AccName FROM AccountTree_tb t WHERE t.AccID = $1)
    WHERE coalesce($1, '') <> '' AND NOT EXISTS (SELECT 1 FROM CastListSalesReport_tb c WHERE c.AccID = $1)
$$;
-- Empties the list (IsEmptyAll), puts AccID / AccName on line ID or adds them when there is no such
-- line (IsSinglAdd), or takes line ID out.
CREATE FUNCTION EraseListInSalesReport(IsEmptyAll boolean DEFAULT NULL, ID integer DEFAULT NULL, IsSinglAdd boolean DEFAULT NULL,
    AccID text DEFAULT NULL, AccName text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce(IsEmptyAll, false) THEN DELETE FROM CastListSalesReport_tb;
    ELSIF coalesce(IsSinglAdd, false) THEN
        UPDATE CastListSalesReport_tb c SET AccID = $4, AccName = $5 WHERE c.ID = $2;
        IF NOT FOUND THEN INSERT INTO CastListSalesReport_tb (AccID, AccName) VALUES ($4, $5); END IF;
    ELSE DELETE FROM CastListSalesReport_tb c WHERE c.ID = $2;
    END IF;
END $$;
-- The list becomes the customers who have bought items.
CREATE FUNCTION getCastListOnlyHaveAct() RETURNS void
LANGUAGE sql AS $$
    DELETE FROM CastListSalesReport_tb;
    INSERT INTO CastListSalesReport_tb (AccID, AccName)
    SELECT l.PartyID, t.AccName FROM StockLine_v l LEFT JOIN AccountTree_tb t ON t.AccID = l.PartyID
    WHERE l.Kind = 'S' AND l.PartyID IS NOT NULL GROUP BY l.PartyID, t.AccName ORDER BY l.PartyID;
$$;

-- ===== Stock balance, profit, expiry =====

-- Each item's movement in the period and its balance, valued at its cost (Select_coust: 1 average, 2
-- last purchase price) at the period's end: 0 code, 1 name, 2 unit, 3 quantity in, 4 value in (each
-- line at its cost, a transfer's at the item's), 5 quantity out, 6 cost of what went out, 7 balance, 8
-- unit cost, 9 balance value; the last row holds the totals.
CREATE FUNCTION Inventory_Balance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, closedBalance boolean DEFAULT NULL, StockBook text DEFAULT NULL, bigestUinit boolean DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "كمية الدخول" numeric, "قيمة الدخول" numeric,
    "كمية الخروج" numeric, "قيمة الخروج" numeric, "الرصيد" numeric, "التكلفة" numeric, "قيمة الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    WITH t AS (
        SELECT l.PrdID, sum(l.QtyIn1) AS qin, sum(l.QtyIn1 * CASE WHEN l.Kind = 'T' THEN stockrep_cost(l.PrdID, coalesce($3, $14), $22) ELSE l.CostIn1 END) AS vin,
               sum(l.QtyOut1) AS qout, stockrep_cost(l.PrdID, coalesce($3, $14), $22) AS cost
        FROM stockrep_lines($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $34, $21, $20, $12, $5) l
        WHERE stockrep_keys_ok(l.PrdID, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32)
        GROUP BY l.PrdID)
    SELECT * FROM (
        SELECT t.PrdID, p.ProductName, p.Unit1, t.qin, round(t.vin, 4), t.qout, round(t.qout * t.cost, 4), t.qin - t.qout, t.cost,
               round((t.qin - t.qout) * t.cost, 4)
        FROM t LEFT JOIN Product_tb p ON p.ProductCode = t.PrdID
        UNION ALL
        SELECT NULL, 'المجموع', NULL, sum(qin), round(sum(vin), 4), sum(qout), round(sum(qout * cost), 4), sum(qin - qout), NULL,
               round(sum((qin - qout) * cost), 4) FROM t) r
    ORDER BY 1 NULLS LAST
$$;

-- Each item's sales net of returns, their cost (Select_coust as Inventory_Balance, at the period's
-- end) and profit: 0 code, 1 name, 2 sales, 3..4 quantity sold in units 2..3, 5 cost, 6..7 cost of one
-- unit 2..3, 8 profit, 9..10 profit on one unit 2..3.
CREATE FUNCTION ItemProfit(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, closedBalance boolean DEFAULT NULL, StockBook text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "المبيعات" numeric, "الكمية المباعة 2" numeric, "الكمية المباعة 3" numeric,
    "التكلفة" numeric, "تكلفة الوحدة 2" numeric, "تكلفة الوحدة 3" numeric, "الربح" numeric, "ربح الوحدة 2" numeric,
    "ربح الوحدة 3" numeric)
LANGUAGE sql STABLE AS $$
    WITH t AS (
        SELECT l.PrdID, sum(l.QtyOut1 * l.PriceOut1 - l.QtyIn1 * l.PriceIn1) AS sales, sum(l.QtyOut1 - l.QtyIn1) AS q1,
               sum(l.QtyOut2 - l.QtyIn2) AS q2, sum(l.QtyOut3 - l.QtyIn3) AS q3, stockrep_cost(l.PrdID, coalesce($3, $14), $22) AS cost
        FROM stockrep_lines($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $34, $21, $20, $12, $5) l
        WHERE l.Kind IN ('S', 'SR') AND stockrep_keys_ok(l.PrdID, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32)
        GROUP BY l.PrdID),
    v AS (SELECT t.*, round(t.q1 * coalesce(t.cost, 0), 4) AS costv FROM t)
    SELECT v.PrdID, p.ProductName, v.sales, v.q2, v.q3, v.costv,
           round(v.costv / nullif(v.q2, 0), 4), round(v.costv / nullif(v.q3, 0), 4), v.sales - v.costv,
           round((v.sales - v.costv) / nullif(v.q2, 0), 4), round((v.sales - v.costv) / nullif(v.q3, 0), 4)
    FROM v LEFT JOIN Product_tb p ON p.ProductCode = v.PrdID ORDER BY v.PrdID
$$;

-- Each sales invoice's value, the cost of its items (at its date, Select_coust as Inventory_Balance)
-- and its profit: 0 document, 1 number, 2 date, 3 customer, 4 name, 5 sales, 6 cost, 7 profit, 8
-- profit percent; the last row holds the totals.
CREATE FUNCTION salesInvProfit(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Select_coust integer DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, closedBalance boolean DEFAULT NULL, StockBook text DEFAULT NULL)
RETURNS TABLE("المستند" text, "رقم الفاتورة" integer, "التاريخ" date, "العميل" text, "اسم العميل" text, "المبيعات" numeric,
    "التكلفة" numeric, "الربح" numeric, "نسبة الربح" numeric)
LANGUAGE sql STABLE AS $$
    WITH t AS (
        SELECT l.Doc, sum(l.QtyOut1 * l.PriceOut1) AS sales, round(sum(l.QtyOut1 * coalesce(stockrep_cost(l.PrdID, l.AccDate, $22), 0)), 4) AS cost
        FROM stockrep_lines($2, $3, $14, $8, $9, $10, $17, $1, $6, $4, $7, $34, $21, $20, $12, $5) l
        WHERE l.Kind = 'S' AND stockrep_keys_ok(l.PrdID, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32)
        GROUP BY l.Doc)
    SELECT * FROM (
        SELECT t.Doc, s.VoucherNo, s.VoucherDate, s.AccID, a.AccName, t.sales, t.cost, t.sales - t.cost,
               round(100 * (t.sales - t.cost) / nullif(t.sales, 0), 2)
        FROM t LEFT JOIN Sales_tb s ON s.Doc = t.Doc LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
        UNION ALL
        SELECT NULL, NULL, NULL, NULL, 'المجموع', sum(sales), sum(cost), sum(sales - cost),
               round(100 * sum(sales - cost) / nullif(sum(sales), 0), 2) FROM t) r
    ORDER BY 3 NULLS LAST, 2
$$;

-- The items still in stock per expiry date, store and shelf, soonest first, whose expiry date falls
-- between date1 and date2 (when sent): 0 code, 1 name, 2 store, 3 shelf, 4 expiry date, 5..7 quantity
-- in units 1..3. The lines keep the expiry date as text (yyyy-mm-dd or dd/mm/yyyy).
CREATE FUNCTION ExpiryDate_list(Stor text DEFAULT NULL, Rak text DEFAULT NULL, prdID text DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "المستودع" text, "الرف" text, "تاريخ الانتهاء" date, "الكمية" numeric,
    "الكمية 2" numeric, "الكمية 3" numeric)
LANGUAGE sql STABLE AS $$
    SELECT l.PrdID, p.ProductName, l.Stor, l.Rak, x.day, sum(l.QtyIn1 - l.QtyOut1), sum(l.QtyIn2 - l.QtyOut2), sum(l.QtyIn3 - l.QtyOut3)
    FROM StockLine_v l
    CROSS JOIN LATERAL (SELECT CASE
        WHEN l.PrdExpiryDate ~ '^\d{4}-\d{1,2}-\d{1,2}' THEN to_date(split_part(l.PrdExpiryDate, ' ', 1), 'YYYY-MM-DD')
        WHEN l.PrdExpiryDate ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(split_part(l.PrdExpiryDate, ' ', 1), 'DD/MM/YYYY') END AS day) x
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE x.day IS NOT NULL AND (coalesce($1, '') = '' OR l.Stor = $1) AND (coalesce($2, '') = '' OR l.Rak = $2)
      AND (coalesce($3, '') = '' OR l.PrdID = $3) AND ($14 IS NULL OR x.day >= $14) AND ($15 IS NULL OR x.day <= $15)
      AND stockrep_keys_ok(l.PrdID, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13)
    GROUP BY l.PrdID, p.ProductName, l.Stor, l.Rak, x.day
    HAVING sum(l.QtyIn1 - l.QtyOut1) > 0
    ORDER BY x.day, l.PrdID
$$;

-- ===== Invoice settlements =====

-- The receipts linked to sales invoice Doc (every sales invoice when Doc is empty; SalesInvLinked_tb,
-- db/49): 0 invoice, 1 receipt, 2 its date, 3 amount paid by the customer, 4 details.
CREATE FUNCTION getSalesPaidDoc(Doc text DEFAULT NULL)
RETURNS TABLE("الفاتورة" text, "المستند" text, "التاريخ" date, "المبلغ" numeric, "البيان" text)
LANGUAGE sql STABLE AS $$
    SELECT s.Doc, e.Doc, e.AccDate, e.Credit - e.Debit, e.Deteles
    FROM Sales_tb s
    JOIN SalesInvLinked_tb l ON l.SalesID = s.ID AND l.IsfromRec
    JOIN RecNot_tb r ON r.ID::text = l.RecIDLinked
    JOIN AccEntrace e ON e.Doc = r.Doc AND e.AccID = s.AccID AND coalesce(e.InRecycle, 'no') <> 'yes' AND e.Credit > e.Debit
    WHERE (coalesce($1, '') = '' OR s.Doc = $1) AND coalesce(s.InRecycle, 'no') <> 'yes'
    ORDER BY s.Doc, e.AccDate, e.AccEntraceID
$$;

-- ===== Delivery notes' stock count =====

-- Per item, what the delivery notes gave out (frmDelyyOutJard): 0 code, 1 name, 2 unit, 3 quantity, 4
-- of it invoiced, 5 not invoiced yet, 6 value, 7 the notes it is on; of the notes of book BookNo, from
-- date1 to date2, of month, numbered no1 to no2, of customer Accid, note Doc, own number (DelyNamber)
-- Sno1 to Sno2, whose lines' value comes to Amount, of project Prj and seller SalerID; lines of item Prd
-- and of the categories (as the delivery notes' list), whose remarks or the note's hold deteles.
CREATE FUNCTION DellyOutJard(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Sno1 text DEFAULT NULL, Sno2 text DEFAULT NULL, Amount numeric DEFAULT NULL, Prj text DEFAULT NULL, Prd text DEFAULT NULL,
    SalerID text DEFAULT NULL, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" numeric, "المفوتر" numeric, "غير المفوتر" numeric,
    "القيمة" numeric, "عدد السندات" bigint)
LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY
    WITH h AS (
        SELECT d.Doc FROM Dely_tb d
        WHERE coalesce(d.InRecycle, 'no') <> 'yes'
          AND doc_list_match(d.BookNo, d.VoucherNo, d.VoucherDate, NULL, $1, $2, $3, $5, $6, $7, false, true, false)
          AND ($8 IS NULL OR d.AccID = $8) AND ($9 IS NULL OR d.Doc = $9)
          AND ($10 IS NULL OR lpad(d.DelyNamber, 20, '0') >= lpad($10, 20, '0'))
          AND ($11 IS NULL OR lpad(d.DelyNamber, 20, '0') <= lpad($11, 20, '0'))
          AND ($12 IS NULL OR (SELECT sum(coalesce(x.Qty1, 0) * coalesce(x.Price, 0)) FROM DelyDetail_tb x
                               WHERE x.Doc = d.Doc AND coalesce(x.InRecycle, 'no') <> 'yes') = $12)
          AND ($13 IS NULL OR d.Project = $13) AND ($15 IS NULL OR d.SalerID = $15)
          AND ($4 IS NULL OR d.Remarks ILIKE '%' || $4 || '%'
               OR EXISTS (SELECT 1 FROM DelyDetail_tb x WHERE x.Doc = d.Doc AND (x.Remarks ILIKE '%' || $4 || '%' OR x.Deteles ILIKE '%' || $4 || '%'))))
    SELECT l.PrdID, p.ProductName, coalesce(p.Unit1, min(l.Unit)), sum(coalesce(l.Qty1, 0)),
        coalesce(sum(l.Qty1) FILTER (WHERE coalesce(l.Invoiced, false)), 0),
        coalesce(sum(l.Qty1) FILTER (WHERE NOT coalesce(l.Invoiced, false)), 0),
        sum(coalesce(l.Qty1, 0) * coalesce(l.Price, 0)), count(DISTINCT l.Doc)
    FROM h JOIN DelyDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE ($14 IS NULL OR l.PrdID = $14)
      AND (p.ProductCode IS NULL OR (prd_key_match(1, p.Key1, $16, $21) AND prd_key_match(2, p.Key2, $17, $22)
           AND prd_key_match(3, p.Key3, $18, $23) AND prd_key_match(4, p.Key4, $19, $24) AND prd_key_match(5, p.Key5, $20, $25)))
    GROUP BY l.PrdID, p.ProductName, p.Unit1
    ORDER BY l.PrdID;
END $f$;
