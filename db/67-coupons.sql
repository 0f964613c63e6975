-- Coupons (PL/CoponFolder, CoponCls): coupon books sold on a sales invoice (frmSaleCopon: one row per
-- coupon of the range, tied to the invoice by SalesID / Doc), a coupon disbursed (frmDeleverCopon:
-- EXEcuteCopon, one row per disbursement under its own document CoponDoc), cancelled, listed and put
-- on the coupon statement and trial balance. Same conventions as 10-start.sql.
--
-- A coupon is known by CoponNo, the item's code and its printed number (RealCoponNo) joined by '-':
-- numbers repeat from item to item (chkCoponSale checks a range per item), the pair does not.

-- ===== Tables =====

-- Every movement of a coupon: Kind 'S' sold on a sales invoice (SalesID, SalesNo, Doc, SalesBook),
-- Kind 'E' disbursed under the document CoponDoc (CoponBalance: the customer's coupons left when it
-- was disbursed, as the form sends it).
CREATE TABLE Copon_tb (
    CoponID serial PRIMARY KEY,
    Kind char(1) NOT NULL,
    CoponNo text NOT NULL,
    RealCoponNo text,
    CoponDate date DEFAULT current_date,
    CoponTime time(0) DEFAULT localtime,
    AccID text,
    PrdID text,
    PrdName text,
    Price numeric,
    CoponRemarks text,
    UserID integer,
    SalesID integer, SalesNo integer, Doc text, SalesBook text,
    CoponDoc text,
    CoponBalance text
);
CREATE INDEX Copon_tb_no ON Copon_tb (CoponNo);

-- The coupon system's settings (one row): a journal on disbursement (ChkGenJor) from AccID to AccID1,
-- printing the coupon.
CREATE TABLE CoponSetting_tb (
    ID integer PRIMARY KEY DEFAULT 1, ChkGenJor boolean DEFAULT false, AccID text, AccID1 text,
    PrintCopon boolean DEFAULT false
);
INSERT INTO CoponSetting_tb (ID) VALUES (1);

-- ===== Selling (frmSaleCopon) =====

-- The item is a coupon item: 0 code, 1 name.
CREATE FUNCTION getCoponIsCopon(ProductCode text DEFAULT NULL) RETURNS TABLE("رمز المادة" text, "اسم المادة" text)
LANGUAGE sql STABLE AS $$ SELECT ProductCode, ProductName FROM Product_tb WHERE ProductCode = $1 AND IsCopon $$;

-- The coupons of the range already sold for the item (by its name): 0 the date they were sold, 1 number.
CREATE FUNCTION chkCoponSale(CoponRangeStart integer DEFAULT NULL, CoponRangeEnd integer DEFAULT NULL,
    PrdName text DEFAULT NULL) RETURNS TABLE("التاريخ" date, "رقم الكوبون" text)
LANGUAGE sql STABLE AS $$
    SELECT CoponDate, RealCoponNo FROM Copon_tb
    WHERE Kind = 'S' AND PrdName = $3 AND RealCoponNo ~ '^[0-9]+$' AND RealCoponNo::bigint BETWEEN $1 AND $2
    ORDER BY CoponID
$$;

-- Records the sale of the coupons CoponRangeStart..CoponRangeEnd of an item on a sales invoice.
CREATE FUNCTION AddCoponSale(SalesID integer DEFAULT NULL, SalesNo integer DEFAULT NULL, Doc text DEFAULT NULL,
    CoponDate date DEFAULT NULL, AccID text DEFAULT NULL, CoponRangeStart integer DEFAULT NULL,
    CoponRangeEnd integer DEFAULT NULL, SalesBook text DEFAULT NULL, UserID integer DEFAULT NULL,
    CoponRemarks text DEFAULT NULL, Price numeric DEFAULT NULL, PrdID text DEFAULT NULL, PrdName text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO Copon_tb (Kind, CoponNo, RealCoponNo, CoponDate, AccID, PrdID, PrdName, Price, CoponRemarks, UserID,
        SalesID, SalesNo, Doc, SalesBook)
    SELECT 'S', $12 || '-' || n, n::text, coalesce($4, current_date), $5, $12, $13, $11, $10, $9, $1, $2, $3, $8
    FROM generate_series($6, $7) AS n
$$;

-- The invoice is saved again: the coupons it sold are recorded anew, so the old ones go.
CREATE FUNCTION DeleteCoponUpdate(SalesID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM Copon_tb WHERE Kind = 'S' AND SalesID = $1 $$;

-- Coupons sold on the invoice Doc that have been disbursed: 0 coupon, 1 disbursement document.
CREATE FUNCTION ChkCoponIsDeleverd(Doc text DEFAULT NULL) RETURNS TABLE("رقم الكوبون" text, "مستند الصرف" text)
LANGUAGE sql STABLE AS $$
    SELECT e.CoponNo, e.CoponDoc FROM Copon_tb s JOIN Copon_tb e ON e.CoponNo = s.CoponNo AND e.Kind = 'E'
    WHERE s.Kind = 'S' AND s.Doc = $1 ORDER BY e.CoponID
$$;

-- ===== Disbursing (frmDeleverCopon) =====

-- A customer's coupons not yet disbursed.
CREATE FUNCTION copon_balance(acc text) RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT count(*) FILTER (WHERE Kind = 'S') - count(*) FILTER (WHERE Kind = 'E') FROM Copon_tb WHERE AccID = acc
$$;

-- The coupons by that number (the coupon's key, or its printed number) not yet disbursed: 0 coupon,
-- 1 printed number, 2 item code, 3 item, 4 price, 5 customer, 6 customer name, 7 sales invoice, 8 date
-- sold, 9 the customer's coupons left, 10 the document the disbursement will take.
CREATE FUNCTION getCoponToDelevery(CoponNo text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رقم الكوبون" text, "الرقم" text, "رمز المادة" text, "المادة" text, "السعر" numeric,
    "رمز الحساب" text, "اسم الحساب" text, "فاتورة المبيع" text, "تاريخ البيع" date, "رصيد الكوبونات" bigint,
    "مستند الصرف" text)
LANGUAGE sql STABLE AS $$
    SELECT s.CoponNo, s.RealCoponNo, s.PrdID, s.PrdName, s.Price, s.AccID, a.AccName, s.Doc, s.CoponDate,
        copon_balance(s.AccID),
        'كوبون/' || (SELECT coalesce(max(substring(CoponDoc FROM '/([0-9]+)$')::int), 0) + 1 FROM Copon_tb WHERE Kind = 'E')
    FROM Copon_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
    WHERE s.Kind = 'S' AND (s.CoponNo = $1 OR s.RealCoponNo = $1)
      AND NOT EXISTS (SELECT 1 FROM Copon_tb e WHERE e.Kind = 'E' AND e.CoponNo = s.CoponNo)
    ORDER BY s.CoponID
$$;

-- Disburses a coupon under the document CoponDoc.
CREATE FUNCTION EXEcuteCopon(AccID text DEFAULT NULL, CoponNo text DEFAULT NULL, UserID integer DEFAULT NULL,
    CoponRemarks text DEFAULT NULL, PrdID text DEFAULT NULL, Price numeric DEFAULT NULL, RealCoponNo text DEFAULT NULL,
    CoponDoc text DEFAULT NULL, PrdName text DEFAULT NULL, CoponBalance text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Copon_tb (Kind, CoponNo, RealCoponNo, AccID, PrdID, PrdName, Price, CoponRemarks, UserID, CoponDoc, CoponBalance)
    VALUES ('E', $2, $7, $1, $5, $9, $6, $4, $3, $8, $10)
$$;

-- The disbursement CoponDoc of the coupon CoponNo is cancelled (the coupon can be disbursed again).
CREATE FUNCTION DeleteCopon(CoponNo text DEFAULT NULL, CoponDoc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM Copon_tb WHERE Kind = 'E' AND CoponNo = $1 AND CoponDoc = $2 $$;

-- A coupon cancelled altogether: its sale and any disbursement.
CREATE FUNCTION MultiCoponDelete(CoponNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM Copon_tb WHERE CoponNo = $1 $$;

-- The document finder: the coupon disbursed under the document CoponDoc (0 coupon).
CREATE FUNCTION getCoponToBrows(CoponDoc text DEFAULT NULL) RETURNS TABLE("رقم الكوبون" text)
LANGUAGE sql STABLE AS $$ SELECT CoponNo FROM Copon_tb WHERE Kind = 'E' AND CoponDoc = $1 ORDER BY CoponID $$;

-- A coupon's movements: 0 coupon, 1 printed number, 2 movement, 3 date, 4 time, 5 customer, 6 customer name,
-- 7 sales invoice, 8 disbursement document, 9 item code, 10 item, 11 price, 12 remarks, 13 user.
CREATE FUNCTION getCoponToBrowsList(CoponNo text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رقم الكوبون" text, "الرقم" text, "الحركة" text, "التاريخ" date, "الوقت" text, "رمز الحساب" text,
    "اسم الحساب" text, "فاتورة المبيع" text, "مستند الصرف" text, "رمز المادة" text, "المادة" text, "السعر" numeric,
    "البيان" text, "المستخدم" text)
LANGUAGE sql STABLE AS $$
    SELECT c.CoponNo, c.RealCoponNo,
        CASE WHEN c.Kind = 'S' THEN CASE WHEN $2 = 'en' THEN 'Sold' ELSE 'بيع' END
             ELSE CASE WHEN $2 = 'en' THEN 'Disbursed' ELSE 'صرف' END END,
        c.CoponDate, c.CoponTime::text, c.AccID, a.AccName, c.Doc, c.CoponDoc, c.PrdID, c.PrdName, c.Price,
        c.CoponRemarks, u.UserName
    FROM Copon_tb c LEFT JOIN AccountTree_tb a ON a.AccID = c.AccID LEFT JOIN Users_tb u ON u.ID = c.UserID
    WHERE c.CoponNo = $1 OR (c.RealCoponNo = $1 AND NOT EXISTS (SELECT 1 FROM Copon_tb k WHERE k.CoponNo = $1))
    ORDER BY c.CoponNo, c.CoponDate, c.CoponTime, c.CoponID
$$;

-- ===== Statement, trial balance, cancelling =====

-- The coupon movements the filters keep. Executed / UnExecuted keep only the coupons disbursed / not yet
-- disbursed (both false: every coupon); the dates, the month (of the year) and remarks apply to the
-- movement, the customer, item and coupon (its key or printed number) to the coupon.
CREATE FUNCTION copon_moves(acc text, d1 date, d2 date, mon text, exe boolean, unexe boolean, rem text,
    prd text, cpn text) RETURNS SETOF Copon_tb LANGUAGE sql STABLE AS $$
    SELECT c.* FROM Copon_tb c
    WHERE (acc IS NULL OR c.AccID = acc) AND (prd IS NULL OR c.PrdID = prd)
      AND (cpn IS NULL OR c.CoponNo = cpn OR c.RealCoponNo = cpn)
      AND (rem IS NULL OR c.CoponRemarks LIKE '%' || rem || '%')
      AND (mon IS NULL OR extract(month FROM c.CoponDate) = mon::int)
      AND (NOT coalesce(exe, false) OR EXISTS (SELECT 1 FROM Copon_tb e WHERE e.Kind = 'E' AND e.CoponNo = c.CoponNo))
      AND (NOT coalesce(unexe, false) OR NOT EXISTS (SELECT 1 FROM Copon_tb e WHERE e.Kind = 'E' AND e.CoponNo = c.CoponNo))
$$;

-- The coupon statement: 0 customer, 1 name, 2 coupons in (sold), 3 coupons out (disbursed), 4 running
-- balance, 5 coupon, 6 date, 7 time, 8 details, 9 sales invoice, 10 disbursement document, 11 item, 12 price,
-- 13 remarks, 14 user, 15 '1' on a disbursement (the form colours the row). WB: the balance carries what
-- the same filters give before date1.
CREATE FUNCTION CoponStatement(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    month text DEFAULT NULL, Executed boolean DEFAULT NULL, UnExecuted boolean DEFAULT NULL, Remarks text DEFAULT NULL,
    WB boolean DEFAULT NULL, PrdID text DEFAULT NULL, CoponNo text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "كوبونات واردة" numeric, "كوبونات صادرة" numeric,
    "رصيد الكوبونات" numeric, "رقم الكوبون" text, "التاريخ" date, "الوقت" text, "البيان" text, "فاتورة المبيع" text,
    "مستند الصرف" text, "المادة" text, "السعر" numeric, "ملاحظات" text, "المستخدم" text, "Flag" text)
LANGUAGE sql STABLE AS $$
    WITH m AS (SELECT * FROM copon_moves($1, $2, $3, $4, $5, $6, $7, $9, $10)),
    opening AS (SELECT count(*) FILTER (WHERE Kind = 'S') - count(*) FILTER (WHERE Kind = 'E') AS bal
                FROM m WHERE coalesce($8, false) AND $2 IS NOT NULL AND CoponDate < $2)
    SELECT m.AccID, a.AccName,
        CASE WHEN m.Kind = 'S' THEN 1 ELSE 0 END::numeric, CASE WHEN m.Kind = 'E' THEN 1 ELSE 0 END::numeric,
        (SELECT bal FROM opening) + sum(CASE WHEN m.Kind = 'S' THEN 1 ELSE -1 END)
            OVER (ORDER BY m.CoponDate, m.CoponTime, m.CoponID),
        m.CoponNo, m.CoponDate, m.CoponTime::text,
        CASE WHEN m.Kind = 'S' THEN CASE WHEN $11 = 'en' THEN 'Coupon sold' ELSE 'بيع كوبون' END
             ELSE CASE WHEN $11 = 'en' THEN 'Coupon disbursed' ELSE 'صرف كوبون' END END,
        m.Doc, m.CoponDoc, m.PrdName, m.Price, m.CoponRemarks, u.UserName,
        CASE WHEN m.Kind = 'E' THEN '1' ELSE '0' END
    FROM m LEFT JOIN AccountTree_tb a ON a.AccID = m.AccID LEFT JOIN Users_tb u ON u.ID = m.UserID
    WHERE ($2 IS NULL OR m.CoponDate BETWEEN $2 AND $3)
    ORDER BY m.CoponDate, m.CoponTime, m.CoponID
$$;

-- The coupon trial balance: per customer and item, 0 customer, 1 name, 2 item code, 3 item, 4 coupons sold,
-- 5 disbursed, 6 balance (IgColsedBalance: customers and items with nothing left are left out).
CREATE FUNCTION CoponTrialBalance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    month text DEFAULT NULL, Executed boolean DEFAULT NULL, UnExecuted boolean DEFAULT NULL, Remarks text DEFAULT NULL,
    WB boolean DEFAULT NULL, PrdID text DEFAULT NULL, Lang text DEFAULT NULL, IgColsedBalance boolean DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "رمز المادة" text, "المادة" text, "كوبونات واردة" bigint,
    "كوبونات صادرة" bigint, "رصيد الكوبونات" bigint)
LANGUAGE sql STABLE AS $$
    SELECT m.AccID, a.AccName, m.PrdID, max(m.PrdName), count(*) FILTER (WHERE m.Kind = 'S'),
        count(*) FILTER (WHERE m.Kind = 'E'), count(*) FILTER (WHERE m.Kind = 'S') - count(*) FILTER (WHERE m.Kind = 'E')
    FROM copon_moves($1, NULL, NULL, $4, $5, $6, $7, $9, NULL) m LEFT JOIN AccountTree_tb a ON a.AccID = m.AccID
    WHERE ($2 IS NULL OR m.CoponDate BETWEEN $2 AND $3) OR (coalesce($8, false) AND m.CoponDate < $2)
    GROUP BY m.AccID, a.AccName, m.PrdID
    HAVING NOT (coalesce($11, false) AND count(*) FILTER (WHERE m.Kind = 'S') = count(*) FILTER (WHERE m.Kind = 'E'))
    ORDER BY m.AccID, m.PrdID
$$;

-- Coupons sold and not disbursed, to be cancelled: 0 coupon, 1 printed number, 2 customer, 3 name, 4 item,
-- 5 date sold, 6 sales invoice.
CREATE FUNCTION getCoponToCancel(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    month text DEFAULT NULL, PDRID text DEFAULT NULL)
RETURNS TABLE("رقم الكوبون" text, "الرقم" text, "رمز الحساب" text, "اسم الحساب" text, "المادة" text,
    "التاريخ" date, "فاتورة المبيع" text)
LANGUAGE sql STABLE AS $$
    SELECT m.CoponNo, m.RealCoponNo, m.AccID, a.AccName, m.PrdName, m.CoponDate, m.Doc
    FROM copon_moves($1, NULL, NULL, $4, false, true, NULL, $5, NULL) m LEFT JOIN AccountTree_tb a ON a.AccID = m.AccID
    WHERE m.Kind = 'S' AND ($2 IS NULL OR m.CoponDate BETWEEN $2 AND $3)
    ORDER BY m.CoponID
$$;

-- ===== Settings =====

-- 0 journal on disbursement, 1 account, 2 its name, 3 other account, 4 its name, 5 print the coupon.
CREATE FUNCTION getCoponSetting(lang text DEFAULT NULL)
RETURNS TABLE("ChkGenJor" boolean, "AccID" text, "AccName" text, "AccID1" text, "AccName1" text, "PrintCopon" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.ChkGenJor, s.AccID, a.AccName, s.AccID1, b.AccName, s.PrintCopon
    FROM CoponSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID LEFT JOIN AccountTree_tb b ON b.AccID = s.AccID1
$$;
CREATE FUNCTION updateCoponSetting(ChkGenJor boolean DEFAULT NULL, AccID text DEFAULT NULL, AccID1 text DEFAULT NULL,
    PrintCopon boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE CoponSetting_tb SET ChkGenJor = $1, AccID = $2, AccID1 = $3, PrintCopon = $4 $$;

-- One journal line of a disbursement (document Doc), posted.
CREATE FUNCTION add_Copon_Journal(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, OtherAccID text DEFAULT NULL,
    OP numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, OtherAccID, OP, post, InRecycle)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, 'مرحل', 'no')
$$;

-- No item is a coupon item any more.
CREATE FUNCTION updateCoponNoPrd() RETURNS void LANGUAGE sql AS $$ UPDATE Product_tb SET IsCopon = false $$;
