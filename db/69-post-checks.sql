-- The checks and fix-ups every posting form runs on a document before it posts it (BL/Gen.PostChecks.cs:
-- Gen.CalCardValidate, through crnSetup.AutoCrnDiffProcess1). Same conventions as 10-start.sql: a
-- document's lines are its AccEntrace rows (Doc), counted unless InRecycle is 'yes'; item lines carry
-- PrdID and move QtyIn1..3 / QtyOut1..3; the checks return no row when the document passes.
-- The quantity and price checks (chk_qty_to_sale, PriceOutWarning) are in 68, the receipt note's
-- card check (CheckCardValidateDelyIn) in 62, the unit numbers (updateUnitIndexInTable) in 45.

-- ===== Fix-ups =====

-- With the stock setting "fill expiry dates automatically" (chkAutoFillExpiryDate) on, each line of
-- Doc taking an item out with no expiry date gets the earliest expiry date of that item (in the line's
-- store, when it has one) of which stock is left.
CREATE FUNCTION AutoFillPrdExpiryDate(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET PrdExpiryDate = (
        SELECT min(b.day)::text FROM (
            SELECT x.day, sum(x.q) AS q FROM (
                SELECT CASE WHEN l.PrdExpiryDate ~ '^\d{4}-\d{1,2}-\d{1,2}' THEN to_date(split_part(l.PrdExpiryDate, ' ', 1), 'YYYY-MM-DD')
                            WHEN l.PrdExpiryDate ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(split_part(l.PrdExpiryDate, ' ', 1), 'DD/MM/YYYY') END AS day,
                       l.QtyIn1 - l.QtyOut1 AS q
                FROM AccEntrace l
                WHERE l.PrdID = e.PrdID AND coalesce(l.InRecycle, 'no') <> 'yes' AND coalesce(l.PrdExpiryDate, '') <> ''
                  AND (coalesce(e.Stor, '') = '' OR l.Stor = e.Stor)) x
            WHERE x.day IS NOT NULL GROUP BY x.day) b
        WHERE b.q > 0)
    WHERE e.Doc = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.PrdID, '') <> ''
      AND e.QtyOut1 + e.QtyOut2 + e.QtyOut3 > 0 AND coalesce(e.PrdExpiryDate, '') = ''
      AND (SELECT s.chkAutoFillExpiryDate FROM StorSetting_tb s ORDER BY s.ID LIMIT 1)
$$;

-- The item lines of Doc with no store take the document's store (its header's, for the documents of
-- one store), else the item card's; those with no shelf take the card's shelf when they are in the
-- card's store.
CREATE FUNCTION UpdateStorAndRakInVoucher(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET Stor = coalesce(nullif((
            SELECT h.Stor FROM (SELECT Doc, Stor FROM Sales_tb UNION ALL SELECT Doc, Stor FROM Sreturn_tb
                UNION ALL SELECT Doc, Stor FROM Pruch_tb UNION ALL SELECT Doc, Stor FROM Preturn_tb
                UNION ALL SELECT Doc, Stor FROM StorIn_tb UNION ALL SELECT Doc, Stor FROM StorOut_tb) h
            WHERE h.Doc = e.Doc AND coalesce(h.Stor, '') <> '' LIMIT 1), ''), nullif(p.Stor, ''))
    FROM Product_tb p
    WHERE p.ProductCode = e.PrdID AND e.Doc = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.Stor, '') = '';
    UPDATE AccEntrace e SET Rak = p.Rak
    FROM Product_tb p
    WHERE p.ProductCode = e.PrdID AND e.Doc = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.Rak, '') = ''
      AND coalesce(p.Rak, '') <> '' AND (coalesce(p.Stor, '') = '' OR p.Stor = e.Stor);
$$;

-- The lines of Doc name their project by its Arabic name (the project picker gives the English one
-- in English) and keep its English name (OwerPrjEnName).
CREATE FUNCTION AdjustPrjEnArbName(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET Project = p.ProjectName, OwerPrjEnName = p.PrjEnName
    FROM Project_gen_tb p
    WHERE e.Doc = $1 AND coalesce(e.Project, '') <> ''
      AND p.ProjectID = (SELECT q.ProjectID FROM Project_gen_tb q WHERE e.Project IN (q.ProjectName, q.PrjEnName)
                         ORDER BY (q.ProjectName = e.Project) DESC, q.ProjectID LIMIT 1)
$$;

-- ===== Checks =====

-- The exchange differences document Doc leaves (every document when Doc is NULL): DeffCrnProcess's
-- lines for the accounts and currencies Doc's lines move.
CREATE FUNCTION DeffCrnProcess1(AccID text DEFAULT NULL, AccName text DEFAULT NULL, Detales text DEFAULT NULL,
    Doc text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "المشروع" text, "مركز الكلفة" text, "سعر الصرف" numeric, "العملة" text)
LANGUAGE sql STABLE AS $$
    WITH live AS (
        SELECT e.AccID, e.CurrencyID AS crn, e.DebitCurrency - e.CreditCurrency AS cur, e.Debit - e.Credit AS booked, true AS own
        FROM AccEntrace e
        WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.CurrencyID, '') <> ''
        UNION ALL
        SELECT d.AccID, d.Crn, 0, d.Debit - d.Credit, false
        FROM CrnDiffProcess_tb d JOIN Ent_tb h ON h.Doc = d.Doc AND coalesce(h.InRecycle, 'no') <> 'yes'
    ), diff AS (
        SELECT l.AccID, l.crn, c.CurrenctEq AS rate, round(sum(l.cur) * c.CurrenctEq - sum(l.booked), 2) AS d
        FROM live l JOIN Currency_tb c ON c.Arabic1CurrencyName = l.crn AND NOT c.IsDefault
        WHERE $4 IS NULL OR EXISTS (SELECT 1 FROM AccEntrace m WHERE m.Doc = $4 AND coalesce(m.InRecycle, 'no') <> 'yes'
                                    AND m.AccID = l.AccID AND m.CurrencyID = l.crn)
        GROUP BY l.AccID, l.crn, c.CurrenctEq HAVING bool_or(l.own)
    )
    SELECT x.dr, x.cr, x.acc, a.AccName, $3, '', '', x.rate, x.crn
    FROM (
        SELECT 1 AS k, f.AccID AS sort, greatest(f.d, 0) AS dr, greatest(-f.d, 0) AS cr, f.AccID AS acc, f.rate, f.crn
        FROM diff f WHERE f.d <> 0
        UNION ALL
        SELECT 2, f.AccID, greatest(-f.d, 0), greatest(f.d, 0), $1, f.rate, f.crn
        FROM diff f WHERE f.d <> 0
    ) x LEFT JOIN AccountTree_tb a ON a.AccID = x.acc
    ORDER BY x.sort, x.crn, x.k
$$;

-- The first card document Doc names wrongly: 0 the card, 1 why (CalCardValidate's message number):
-- '1' no such account, '2' no such item, '3' no such cost centre, '4' no such project, '5' the account
-- belongs to another project, '6' a project's account with no project, '7' the account passes its
-- debit / credit limit, '8' a unit the item lacks, '9' a negative amount, '14' a main cost centre, '15' a
-- main account, '16' no such store, '17' no such shelf, '18' an item line with no store while the stock
-- settings require one. ('11', one account on both sides, is not given: the
-- forms write it themselves, a cash return passing through the customer's account.)
CREATE FUNCTION CheckCardValidate(Doc text DEFAULT NULL) RETURNS TABLE("Card" text, "Why" text)
LANGUAGE sql STABLE AS $$
    WITH l AS (SELECT * FROM AccEntrace WHERE Doc = $1 AND coalesce(InRecycle, 'no') <> 'yes')
    SELECT card, why FROM (
        SELECT l.AccEntraceID AS line, 1 AS k, l.AccID AS card, '1' AS why FROM l
            WHERE coalesce(l.AccID, '') <> '' AND NOT EXISTS (SELECT 1 FROM AccountTree_tb a WHERE a.AccID = l.AccID)
        UNION ALL SELECT l.AccEntraceID, 2, l.PrdID, '2' FROM l
            WHERE coalesce(l.PrdID, '') <> '' AND NOT EXISTS (SELECT 1 FROM Product_tb p WHERE p.ProductCode = l.PrdID)
        UNION ALL SELECT l.AccEntraceID, 3, l.CostID, '3' FROM l
            WHERE coalesce(l.CostID, '') <> '' AND NOT EXISTS (SELECT 1 FROM Cost_tb c WHERE c.CostID = l.CostID)
        UNION ALL SELECT l.AccEntraceID, 4, l.Project, '4' FROM l
            WHERE coalesce(l.Project, '') <> '' AND NOT EXISTS (SELECT 1 FROM Project_gen_tb p WHERE p.ProjectName = l.Project)
        UNION ALL SELECT l.AccEntraceID, 5, l.AccID, '5' FROM l
            WHERE coalesce(l.Project, '') <> '' AND EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.AccID)
              AND NOT EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.AccID AND p.Prj = l.Project)
        UNION ALL SELECT l.AccEntraceID, 6, l.AccID, '6' FROM l
            WHERE coalesce(l.Project, '') = '' AND coalesce(l.Debit, 0) + coalesce(l.Credit, 0) <> 0
              AND EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.AccID)
        UNION ALL SELECT l.AccEntraceID, 7, a.AccName, '7' FROM l JOIN AccountTree_tb a ON a.AccID = l.AccID
            CROSS JOIN LATERAL (SELECT coalesce(sum(e.Debit - e.Credit), 0) AS bal FROM AccEntrace e
                                WHERE e.AccID = a.AccID AND coalesce(e.InRecycle, 'no') <> 'yes') b
            WHERE (coalesce(a.DebitLimt, 0) > 0 AND l.Debit > 0 AND b.bal > a.DebitLimt)
               OR (coalesce(a.CreditLimt, 0) > 0 AND l.Credit > 0 AND -b.bal > a.CreditLimt)
        UNION ALL SELECT l.AccEntraceID, 8, l.PrdID, '8' FROM l JOIN Product_tb p ON p.ProductCode = l.PrdID
            WHERE coalesce(l.Unit, '') <> '' AND l.Unit IS DISTINCT FROM p.Unit1 AND l.Unit IS DISTINCT FROM p.Unit2
              AND l.Unit IS DISTINCT FROM p.Unit3
        UNION ALL SELECT l.AccEntraceID, 9, l.AccID, '9' FROM l WHERE l.Debit < 0 OR l.Credit < 0
        UNION ALL SELECT l.AccEntraceID, 14, l.CostID, '14' FROM l JOIN Cost_tb c ON c.CostID = l.CostID
            WHERE c.Type = 'حساب عام رئيسي'
        UNION ALL SELECT l.AccEntraceID, 15, l.AccID, '15' FROM l JOIN AccountTree_tb a ON a.AccID = l.AccID
            WHERE a.Type = 'حساب عام رئيسي' AND coalesce(l.Debit, 0) + coalesce(l.Credit, 0) <> 0
        UNION ALL SELECT l.AccEntraceID, 16, l.Stor, '16' FROM l
            WHERE coalesce(l.Stor, '') <> '' AND NOT EXISTS (SELECT 1 FROM Stor_tb s WHERE coalesce(s.StorName, '') <> ''
                                                             AND l.Stor IN (s.StorName, s.StorNo))
        UNION ALL SELECT l.AccEntraceID, 17, l.Rak, '17' FROM l
            WHERE coalesce(l.Rak, '') <> '' AND NOT EXISTS (SELECT 1 FROM Rak_tb r WHERE l.Rak IN (r.Rak, r.RakNo))
        UNION ALL SELECT l.AccEntraceID, 18, l.PrdID, '18' FROM l
            WHERE coalesce(l.PrdID, '') <> '' AND coalesce(l.Stor, '') = ''
              AND l.QtyIn1 + l.QtyIn2 + l.QtyIn3 + l.QtyOut1 + l.QtyOut2 + l.QtyOut3 <> 0
              AND (SELECT s.StorRecumet FROM StorSetting_tb s ORDER BY s.ID LIMIT 1) = 'True'
    ) t ORDER BY t.line, t.k LIMIT 1
$$;

-- With the stock setting "serial number required" (chkSnNes) on, the items document Doc moves on a
-- line with no serial number: 0 the item, 1 its name.
CREATE FUNCTION chkSnnes(Doc text DEFAULT NULL) RETURNS TABLE("PrdID" text, "ProductName" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, min(p.ProductName) FROM AccEntrace e LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE e.Doc = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.PrdID, '') <> ''
      AND e.QtyIn1 + e.QtyIn2 + e.QtyIn3 + e.QtyOut1 + e.QtyOut2 + e.QtyOut3 <> 0 AND coalesce(e.SerialNumber, '') = ''
      AND (SELECT s.chkSnNes FROM StorSetting_tb s ORDER BY s.ID LIMIT 1)
    GROUP BY e.PrdID ORDER BY min(e.AccEntraceID)
$$;

-- The difference between the debit and the credit of document Doc's journal lines (column 0), when
-- they do not balance.
CREATE FUNCTION ChkPostBalance(Doc text DEFAULT NULL) RETURNS TABLE("Difference" numeric)
LANGUAGE sql STABLE AS $$
    SELECT round(sum(coalesce(Debit, 0) - coalesce(Credit, 0)), 2) FROM AccEntrace
    WHERE Doc = $1 AND coalesce(InRecycle, 'no') <> 'yes'
    HAVING round(sum(coalesce(Debit, 0) - coalesce(Credit, 0)), 2) <> 0
$$;
