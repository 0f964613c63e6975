-- Procedures the forms in the build reach that no other file defines: a document's attachment content
-- and its cash-journal / opening-cheque number, undoing a cheque's collection, the document finder's
-- salary-card and extract lookups, the documents of a book range to post or unpost (frmPostEnt), the
-- vouchers' lookups (prices, units, cost centres, points, branch invoices, the checks before posting),
-- the accounts settings (frmAccSetting), the point of sale's rights, shifts, machines, cards, summary and
-- entry, the lists' kept sort, the subcontractor contracts list, clearing the supplier invoices. Same
-- conventions as 10-start.sql. (A currency's rate, getCurrencyEq, is in db/61; an account's balance,
-- update_Special_acc_balance, in db/65.)

-- Cheques whose collection was undone (insertCanceledChic): the cheque document, by whom and when.
CREATE TABLE CanceledChic_tb (
    ID serial PRIMARY KEY,
    Doc text, userID integer, CanceledDate date DEFAULT current_date, CanceledTime time DEFAULT localtime
);

-- Special prices per customer (and project) for items: the card (Add_SpecialPrice's parameters) and
-- its items' prices (add_SpecialPrice_deteles).
CREATE TABLE SpecialPrice_tb (
    ID integer PRIMARY KEY, AccID text, Remarks text, Active boolean DEFAULT true, persent numeric, project text
);
CREATE TABLE SpecialPriceDet_tb (
    LineID serial PRIMARY KEY, ID integer, PrdID text, Price numeric, Price1 numeric, Price2 numeric, Price3 numeric
);

-- Customers' points (InsertCastPoint's parameters): points earned (PointIn) and spent (PointOut) by
-- account, with the document and invoice they came with.
CREATE TABLE CastPoint_tb (
    ID serial PRIMARY KEY, AccID text, PointDate date, Doc text, PointIn integer DEFAULT 0, SalesID integer, DB text,
    PointOut integer DEFAULT 0
);

-- The final account the net profit is closed into (frmAccSetting's profit account, set_porfit_acc).
ALTER TABLE FinalAcc_tb ADD COLUMN IsProfit boolean NOT NULL DEFAULT false;

-- Point-of-sale rights per user (UpdatePosPermession's parameters) and the shifts each user may open
-- (UpdatePosUserWardia).
CREATE TABLE PosPermession_tb (
    UserName text PRIMARY KEY, PosMain boolean DEFAULT false, PrdSet boolean DEFAULT false, PosCard boolean DEFAULT false,
    PosList boolean DEFAULT false, AllowRePrice boolean DEFAULT false, AllowDesc boolean DEFAULT false,
    SuperUser boolean DEFAULT false, AllWardia boolean DEFAULT false, chkAll boolean DEFAULT false
);
CREATE TABLE PosUserWardia_tb (UserName text, WardiaNo text, PRIMARY KEY (UserName, WardiaNo));

-- The lists' kept sort choice (UpdateSortSettingTB): per list, options 0..2, the one chosen true;
-- the subcontractor contracts list's sort (updateContListOption).
CREATE TABLE SortSetting_tb (Vocher text, ID integer, SortID boolean DEFAULT false, PRIMARY KEY (Vocher, ID));
CREATE TABLE SupContListOption_tb (contSortBy text DEFAULT '0');

-- ===== Attachments =====

-- The content of the first attachment of document Doc of one kind that the server keeps
-- (AttachFile_tb, by the link's path): column 0; no row when none.
CREATE FUNCTION gaps_attach_content(Doc text, kind text) RETURNS TABLE("Image" bytea)
LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT f.Image FROM Attach_tb a JOIN AttachFile_tb f ON f.Path = a.Path
        WHERE a.Doc = $1 AND a.%I IS NOT NULL ORDER BY a.ID LIMIT 1 $q$, kind) USING Doc;
END $f$;

CREATE FUNCTION get_ent_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'entid') $$;
CREATE FUNCTION get_rec_not_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'recid') $$;
CREATE FUNCTION get_pay_not_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'payid') $$;
CREATE FUNCTION get_sales_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'salesid') $$;
CREATE FUNCTION get_pruch_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'pruchid') $$;
CREATE FUNCTION get_dely_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'delyid') $$;

-- The cash journal whose line carries document Doc (column 0 its id, as get_cash_attach_in_table
-- takes it); no row: Doc is not a cash journal's.
CREATE FUNCTION get_cash_Attach(Doc text DEFAULT NULL) RETURNS TABLE("CashID" integer)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT chachID FROM AccEntrace WHERE AccEntrace.Doc = $1 AND chachID IS NOT NULL
      AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The opening-cheques batch whose cheque carries document Doc (column 0 its id, as
-- get_OpenChic_attach_in_table takes it); no row: Doc is not an opening cheque's.
CREATE FUNCTION get_open_chic_Attach(Doc text DEFAULT NULL) RETURNS TABLE("OpenChicID" integer)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT OpenChicID FROM AccEntrace WHERE AccEntrace.Doc = $1 AND OpenChicID IS NOT NULL
      AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- ===== Cheques: undoing a collection =====

-- Cheque document Doc's lines take state chequeState (back to 'معلق': pending); RDate, when sent,
-- is the returned-cheque remark the lines keep.
CREATE FUNCTION cancel_cheq(Doc text DEFAULT NULL, chequeState text DEFAULT NULL, RDate text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET chequeState = $2, Remarks = coalesce($3, Remarks) WHERE AccEntrace.Doc = $1 AND IsChecque = 'yes'
$$;

-- Records that user userID undid the collection of cheque document Doc.
CREATE FUNCTION insertCanceledChic(Doc text DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO CanceledChic_tb (Doc, userID) VALUES ($1, $2) $$;

-- ===== The document finder (searchDoc) =====

-- Salary card number Doc: 0 its position among the cards (get_last_Salary_no's order, from 1).
CREATE FUNCTION search_Salart_entrace(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT ID, row_number() OVER (ORDER BY ID) AS p FROM Salary_tb) s WHERE s.ID::text = trim($1)
$$;

-- Subcontractor extract of document Doc: 0 its position among the extracts (getLastExtractNo's order).
CREATE FUNCTION search_Extract(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT Doc, row_number() OVER (ORDER BY extractID) AS p FROM Extract_tb) x WHERE x.Doc = $1
$$;

-- Owner extract of document Doc: 0 its position among the extracts (getLastOwnerExtractNo's order).
CREATE FUNCTION search_OwnerExtract(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT Doc, row_number() OVER (ORDER BY extractID) AS p FROM OwnerExtract_tb) x WHERE x.Doc = $1
$$;

-- ===== Posting a range of a book (frmPostEnt) =====

-- Documents of table tbl in book between numbers no1 and no2, outside the recycle bin, not yet posted
-- (posted false) or posted (true): 0 document, 1 number.
CREATE FUNCTION gaps_post_list(tbl text, book text, no1 text, no2 text, posted boolean)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT Doc, VoucherNo FROM %I WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
          AND coalesce(InRecycle, 'no') <> 'yes' AND (Post IS NOT DISTINCT FROM 'مرحل') = $4 ORDER BY VoucherNo $q$, tbl)
    USING book, nullif(trim(no1), ''), nullif(trim(no2), ''), posted;
END $f$;

CREATE FUNCTION get_ent_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('ent_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_ent_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('ent_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_sales_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sales_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_sales_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sales_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_pruch_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('pruch_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_pruch_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('pruch_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Preturn_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('preturn_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Preturn_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('preturn_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Sreturn_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sreturn_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Sreturn_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sreturn_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Prodection_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('prodection_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Prodection_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('prodection_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Storout_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('storout_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_storout_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('storout_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Strans_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('stransfer_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Strans_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('stransfer_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_InventorySettlement_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('inventorysettlement_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_InventorySettlement_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('inventorysettlement_tb', $1, $2, $3, true) $$;

-- ===== Vouchers' lookups =====

-- Cost centre cost (an exact code): 0 code, 1 name; no row: no such centre.
CREATE FUNCTION get_coast_search1(cost text DEFAULT NULL) RETURNS TABLE("CostID" text, "CostName" text)
LANGUAGE sql STABLE AS $$ SELECT CostID, CostName FROM Cost_tb WHERE CostID = trim($1) $$;

-- The cost centre document Doc's lines carry: 0 code, 1 name (English with lang 'en'); no row: none.
CREATE FUNCTION getCostCenterInVocher(Doc text DEFAULT NULL, lang text DEFAULT NULL) RETURNS TABLE("CostID" text, "CostName" text)
LANGUAGE sql STABLE AS $$
    SELECT e.CostID, CASE WHEN $2 = 'en' THEN coalesce(nullif(c.EnName, ''), c.CostName) ELSE c.CostName END
    FROM AccEntrace e LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = $1 AND coalesce(e.CostID, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID LIMIT 1
$$;

-- The item's unit layout (UnitRdb, column 0).
CREATE FUNCTION get_unist_rdb(ProductCode text DEFAULT NULL) RETURNS TABLE("UnitRdb" text)
LANGUAGE sql STABLE AS $$ SELECT coalesce(nullif(UnitRdb, ''), '1') FROM Product_tb WHERE ProductCode = $1 $$;

-- The item's unit number index (0-based; the first unit when not given): 0 its name, 1..3 how many of
-- units 1..3 one of it makes (its own column is 1). As getPrdUnits: one unit 1 is f2 of unit 2 (UnitVal23
-- with three units, else UnitVal1) and UnitVal33 of unit 3. (prdCode: the item, from the one-argument call.)
CREATE FUNCTION get_unit_value(ProductCode text DEFAULT NULL, index text DEFAULT NULL, UnitRdb text DEFAULT NULL,
    prdCode text DEFAULT NULL)
RETURNS TABLE("Unit" text, "Value1" numeric, "Value2" numeric, "Value3" numeric)
LANGUAGE sql STABLE AS $$
    SELECT CASE i.n WHEN 1 THEN p.Unit2 WHEN 2 THEN p.Unit3 ELSE p.Unit1 END,
           round(1 / f.c, 6), round(f.f2 / f.c, 6), round(f.f3 / f.c, 6)
    FROM Product_tb p
    CROSS JOIN LATERAL (SELECT coalesce(nullif(trim($2), '')::integer, 0) AS n) i
    CROSS JOIN LATERAL (SELECT fx.f2, fx.f3, CASE i.n WHEN 1 THEN fx.f2 WHEN 2 THEN fx.f3 ELSE 1 END AS c
        FROM (SELECT CASE WHEN p.UnitRdb = '3' THEN unit_factor(p.UnitVal23) ELSE unit_factor(p.UnitVal1) END AS f2,
                     unit_factor(p.UnitVal33) AS f3) fx) f
    WHERE p.ProductCode = coalesce($1, $4)
$$;

-- The item's size (column 0; no row when it has none).
CREATE FUNCTION GetItemsSize(ProductCode text DEFAULT NULL) RETURNS TABLE("ItmeSize" text)
LANGUAGE sql STABLE AS $$ SELECT ItmeSize FROM Product_tb WHERE ProductCode = $1 AND coalesce(ItmeSize, '') <> '' $$;

-- The tax type and the item type a service line takes from item prdID: 0 tax type, 1 item type; no row
-- when the item has no tax type.
CREATE FUNCTION getTaxTypeInServiceVoucher(prdID text DEFAULT NULL) RETURNS TABLE("TaxType" text, "PrdTyp" text)
LANGUAGE sql STABLE AS $$
    SELECT TaxType, CASE ItemType WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE ItemType END
    FROM Product_tb WHERE ProductCode = $1 AND coalesce(TaxType, '') <> ''
$$;

-- The special price of item Prd for customer AccID on an active card without a project: column 0;
-- no row: none.
CREATE FUNCTION get_special_price(AccID text DEFAULT NULL, Prd text DEFAULT NULL) RETURNS TABLE("Price" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.Price FROM SpecialPrice_tb h JOIN SpecialPriceDet_tb d ON d.ID = h.ID
    WHERE h.AccID = $1 AND d.PrdID = $2 AND coalesce(h.Active, true) AND coalesce(h.project, '') = '' AND d.Price IS NOT NULL
    ORDER BY h.ID DESC, d.LineID LIMIT 1
$$;

-- The same for project Prj (none: the customer's card without a project): 0 price, 1 the card's
-- reference price (Price1).
CREATE FUNCTION get_special_price_withPrj(AccID text DEFAULT NULL, Prd text DEFAULT NULL, Prj text DEFAULT NULL)
RETURNS TABLE("Price" numeric, "Price1" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.Price, d.Price1 FROM SpecialPrice_tb h JOIN SpecialPriceDet_tb d ON d.ID = h.ID
    WHERE h.AccID = $1 AND d.PrdID = $2 AND coalesce(h.Active, true) AND coalesce(h.project, '') = coalesce($3, '')
      AND d.Price IS NOT NULL
    ORDER BY h.ID DESC, d.LineID LIMIT 1
$$;

-- The same for project Prj on the card of the project's owner (the account whose code or name the
-- project card gives as owner), whoever the document's customer AccID is: column 0; no row: none.
CREATE FUNCTION get_special_price_withPrjAndOwner(AccID text DEFAULT NULL, Prd text DEFAULT NULL, Prj text DEFAULT NULL)
RETURNS TABLE("Price" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.Price FROM Project_gen_tb p
    JOIN AccountTree_tb a ON p.Owner IN (a.AccID, a.AccName, a.EnName)
    JOIN SpecialPrice_tb h ON h.AccID = a.AccID AND h.project = p.ProjectName
    JOIN SpecialPriceDet_tb d ON d.ID = h.ID
    WHERE p.ProjectName = $3 AND d.PrdID = $2 AND coalesce(h.Active, true) AND d.Price IS NOT NULL
    ORDER BY h.ID DESC, d.LineID LIMIT 1
$$;

-- The price item ProductCode had on the last delivery note of project Prj (none: of customer AccID):
-- column 0; no row: never delivered.
CREATE FUNCTION get_oter_price_in_dely(ProductCode text DEFAULT NULL, Prj text DEFAULT NULL, AccID text DEFAULT NULL)
RETURNS TABLE("Price" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.Price FROM DelyDetail_tb d JOIN Dely_tb h ON h.ID = d.ID
    WHERE d.PrdID = $1 AND coalesce(h.InRecycle, 'no') <> 'yes' AND d.Price <> 0
      AND CASE WHEN coalesce($2, '') <> '' THEN coalesce(d.Project, h.Project) = $2 ELSE h.AccID = $3 END
    ORDER BY h.VoucherDate DESC, d.LineID DESC LIMIT 1
$$;

-- The print layouts chosen on account AccID's card, always one row (empty without the account):
-- 0 statement, 1 sales, 2 purchases, 3..5 the same for FastReport.
CREATE FUNCTION getAccIDRPT(AccID text DEFAULT NULL)
RETURNS TABLE("StatementRpt" text, "SalesRpt" text, "PurshasRpt" text, "StatementRptFS" text, "SalesRptFS" text, "PurshasRptFS" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(a.StatementRpt, ''), coalesce(a.SalesRpt, ''), coalesce(a.PurshasRpt, ''), coalesce(a.StatementRptFS, ''),
           coalesce(a.SalesRptFS, ''), coalesce(a.PurshasRptFS, '')
    FROM (SELECT 1) one LEFT JOIN AccountTree_tb a ON a.AccID = $1
$$;

-- Account AccID's statement as printed after a note: 0 account name (English with lang 'en'), 1 debit,
-- 2 credit, 3 running balance, 4 date, 5 document, 6 details, 7 other account, 8 due date, 9 date (the
-- last two for the title's period).
CREATE FUNCTION getAccStatementPrint(AccID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("الحساب" text, "مدين" numeric, "دائن" numeric, "الرصيد" numeric, "التاريخ" text, "المستند" text,
    "البيان" text, "الحساب المقابل" text, "DueDate" date, "AccDate" date)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END, e.Debit, e.Credit,
           sum(e.Debit - e.Credit) OVER (ORDER BY e.AccDate, e.AccEntraceID), to_char(e.AccDate, 'YYYY/MM/DD'), e.Doc,
           e.Deteles, coalesce(o.AccName, e.OtherAcc), e.DueDate, e.AccDate
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN AccountTree_tb o ON o.AccID = e.OtherAccID
    WHERE e.AccID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND (e.Debit <> 0 OR e.Credit <> 0)
    ORDER BY e.AccDate, e.AccEntraceID
$$;

-- Cash journal Doc of book AccBook as printed: row 0 the debit and credit totals, then its lines as
-- entered: 0 debit, 1 credit, 2 account name, 3 other account name, 4 details, 5 the line's document,
-- 6 date, 7 cost centre, 8 its name, 9 project, 10 tax type, 11 item type, 12 origin, 13 tax number,
-- 14 currency, 15 rate, 16 currency debit, 17 currency credit, 18 journal operation.
CREATE FUNCTION get_cash_print(Doc text DEFAULT NULL, AccBook text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "اسم الحساب" text, "الحساب المقابل" text, "البيان" text, "المستند" text,
    "التاريخ" date, "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "نوع الضريبة" text, "نوع المادة" text,
    "المنشأ" text, "الرقم الضريبي" text, "العملة" text, "سعر الصرف" numeric, "مدين بالعملة" numeric,
    "دائن بالعملة" numeric, "JournalVocherOP" integer)
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT e.* FROM Cash_tb h JOIN AccEntrace e ON e.chachID = h.ID
        WHERE h.Doc = $1 AND h.BookNo::text = $2 AND coalesce(h.InRecycle, 'no') <> 'yes'
          AND coalesce(e.cash, 'no') = 'no' AND coalesce(e.InRecycle, 'no') <> 'yes')
    SELECT d, c, an, oa, de, dc, dt, ci, cn, pr, tt, pt, og, tn, cu, eq, dcu, ccu, op FROM (
        SELECT 0 AS k, 0 AS o1, 0 AS o2, coalesce(sum(Debit), 0), coalesce(sum(Credit), 0), NULL::text, NULL::text, NULL::text,
               NULL::text, NULL::date, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text,
               NULL::text, NULL::numeric, NULL::numeric, NULL::numeric, NULL::integer
        FROM l
        UNION ALL
        SELECT 1, coalesce(l.CashOrder, 0), l.AccEntraceID, l.Debit, l.Credit, a.AccName, coalesce(o.AccName, l.OtherAcc),
               l.Deteles, l.Doc, l.AccDate, l.CostID, c.CostName, l.Project, l.TaxType,
               CASE l.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE l.PrdTyp END,
               coalesce(g.Origin, l.LoacalizationInEnt), l.TaxNo, l.CurrencyID, l.CurrenctEq, l.DebitCurrency,
               l.CreditCurrency, l.JournalVocherOP
        FROM l
        LEFT JOIN AccountTree_tb a ON a.AccID = l.AccID
        LEFT JOIN AccountTree_tb o ON o.AccID = l.OtherAccID
        LEFT JOIN Cost_tb c ON c.CostID = l.CostID
        LEFT JOIN ItemOrigin_tb g ON g.ID::text = l.LoacalizationInEnt) t(k, o1, o2, d, c, an, oa, de, dc, dt, ci, cn, pr, tt,
            pt, og, tn, cu, eq, dcu, ccu, op)
    ORDER BY t.k, t.o1, t.o2
$$;

-- The cash journal cash_ID's lines keep the journal-voucher operation currentJournalVocherOP and who
-- edited them.
CREATE FUNCTION updateJournalOPCash(cash_ID integer DEFAULT NULL, currentJournalVocherOP integer DEFAULT NULL,
    userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET JournalVocherOP = $2, EditDate = current_date, EditTime = localtime, EditUser = $3 WHERE chachID = $1
$$;

-- Customer AccID's points (earned less spent): column 0; no row when the customer has none recorded.
CREATE FUNCTION getCastPointInInv(AccID text DEFAULT NULL) RETURNS TABLE("Points" bigint)
LANGUAGE sql STABLE AS $$
    SELECT sum(coalesce(PointIn, 0) - coalesce(PointOut, 0)) FROM CastPoint_tb WHERE CastPoint_tb.AccID = $1 HAVING count(*) > 0
$$;

-- The customers' points movement (frmPointHistory): each posted sales invoice's points earned and spent
-- (CastPoint_tb) with its customer's balance after it, of customer AccID, from Date1 to Date2, of month
-- (NULL: all); Lang is not read (the BL sends the month in it).
CREATE FUNCTION getPointAct(AccID text DEFAULT NULL, Date1 date DEFAULT NULL, Date2 date DEFAULT NULL, month integer DEFAULT NULL,
    Lang text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رمز العميل" text, "اسم العميل" text, "النقاط المكتسبة" integer,
    "النقاط المستخدمة" integer, "الرصيد" bigint)
LANGUAGE sql STABLE AS $$
    SELECT c.PointDate, c.Doc, c.AccID, a.AccName, c.PointIn, c.PointOut, c.bal
    FROM (SELECT c.*, sum(coalesce(c.PointIn, 0) - coalesce(c.PointOut, 0)) OVER (PARTITION BY c.AccID ORDER BY c.PointDate, c.ID) AS bal
          FROM CastPoint_tb c) c
    LEFT JOIN AccountTree_tb a ON a.AccID = c.AccID
    WHERE (coalesce($1, '') = '' OR c.AccID = $1) AND ($2 IS NULL OR c.PointDate >= $2) AND ($3 IS NULL OR c.PointDate <= $3)
      AND ($4 IS NULL OR extract(month FROM c.PointDate) = $4)
    ORDER BY c.AccID, c.PointDate, c.ID
$$;

-- The cost of one unit Unit of item prd (average cost with AVG, else the last purchase price), as the
-- branch's purchase invoice takes it: column 0.
CREATE FUNCTION get_last_avgPriceInvPrunch(prd text DEFAULT NULL, Unit text DEFAULT NULL, "AVG" boolean DEFAULT NULL)
RETURNS TABLE("Price" numeric)
LANGUAGE sql STABLE AS $$ SELECT item_unit_cost($1, coalesce($3, false), $2, NULL) WHERE EXISTS (SELECT 1 FROM Product_tb WHERE ProductCode = $1) $$;

-- ===== Invoices copied to a branch / the head office (frmSalesVoucher's branch invoicing) =====

-- The purchase (sales) book PruchBookNo: 0 name, 1 first number.
CREATE FUNCTION getPrushBookBrunchInv(PruchBookNo integer DEFAULT NULL) RETURNS TABLE("BookName" text, "StartNo" text)
LANGUAGE sql STABLE AS $$ SELECT BookName, StartNo FROM Book_tb WHERE Voucher = 'pruch' AND BookNo = $1 $$;
CREATE FUNCTION getSaleBookBrunchInv(PruchBookNo integer DEFAULT NULL) RETURNS TABLE("BookName" text, "StartNo" text)
LANGUAGE sql STABLE AS $$ SELECT BookName, StartNo FROM Book_tb WHERE Voucher = 'sales' AND BookNo = $1 $$;

-- The purchase (sales) invoice of id doc in book PruchBookNo, outside the recycle bin: 0 id, 1 book,
-- 2 its position in the book; no row: none (a new one is issued).
CREATE FUNCTION search_pruch_ID_brunch(doc integer DEFAULT NULL, PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("ID" integer, "BookNo" integer, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT ID, BookNo, p FROM (SELECT ID, BookNo, row_number() OVER (ORDER BY VoucherNo, ID) AS p FROM Pruch_tb
        WHERE BookNo = $2 AND coalesce(InRecycle, 'no') <> 'yes') x WHERE x.ID = $1
$$;
CREATE FUNCTION search_Sales_ID_brunch(doc integer DEFAULT NULL, PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("ID" integer, "BookNo" integer, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT ID, BookNo, p FROM (SELECT ID, BookNo, row_number() OVER (ORDER BY VoucherNo, ID) AS p FROM Sales_tb
        WHERE BookNo = $2 AND coalesce(InRecycle, 'no') <> 'yes') x WHERE x.ID = $1
$$;

-- Sales invoice SalesID is copied to the purchase invoice being issued now (the next purchase id).
CREATE FUNCTION updatePrushDocInv(SalesID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Sales_tb SET PrushDocInv = (SELECT (coalesce(max(ID), 0) + 1)::text FROM Pruch_tb) WHERE ID::text = $1
$$;

-- Sales invoice SalesID is copied to the head office's sales invoice SalesDocInv.
CREATE FUNCTION updateSalesDocInv(SalesID text DEFAULT NULL, SalesDocInv text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Sales_tb SET SalesDocInv = $2 WHERE ID::text = $1 $$;

-- ===== Perpetual inventory and the checks before posting =====

-- The items document Doc takes out of the stores (a sales return: brings back): 0 item, 1 quantity
-- in its first unit, 2 store.
CREATE FUNCTION get_qty_out_continue_jard(Doc text DEFAULT NULL) RETURNS TABLE("PrdID" text, "Qty" numeric, "Stor" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, sum(e.QtyOut1 - e.QtyIn1), e.Stor FROM AccEntrace e
    WHERE e.Doc = $1 AND coalesce(e.PrdID, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes'
    GROUP BY e.PrdID, e.Stor HAVING sum(e.QtyOut1 - e.QtyIn1) <> 0
$$;
CREATE FUNCTION get_qty_out_continue_jard_S_Return(Doc text DEFAULT NULL) RETURNS TABLE("PrdID" text, "Qty" numeric, "Stor" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, sum(e.QtyIn1 - e.QtyOut1), e.Stor FROM AccEntrace e
    WHERE e.Doc = $1 AND coalesce(e.PrdID, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes'
    GROUP BY e.PrdID, e.Stor HAVING sum(e.QtyIn1 - e.QtyOut1) <> 0
$$;

-- The cost of quantity Out of item prdID by the costing chosen (Select_coust 2: last purchase price,
-- else average cost; in store Stor when given): column 0.
CREATE FUNCTION get_pric_continue(Select_coust integer DEFAULT NULL, prdID text DEFAULT NULL, "Out" numeric DEFAULT NULL,
    CostID text DEFAULT NULL, Stor text DEFAULT NULL) RETURNS TABLE("Cost" numeric)
LANGUAGE sql STABLE AS $$ SELECT coalesce($3, 0) * item_unit_cost($2, coalesce($1, 1) <> 2, NULL, $5) $$;

-- The items document Doc takes out of a store beyond what the store holds without it: 0 item,
-- 1 quantity there, 2 store.
CREATE FUNCTION chk_qty_to_sale(Doc text DEFAULT NULL) RETURNS TABLE("PrdID" text, "Balance" numeric, "Stor" text)
LANGUAGE sql STABLE AS $$
    SELECT d.PrdID, coalesce(b.bal, 0), d.Stor
    FROM (SELECT PrdID, Stor, sum(QtyOut1 - QtyIn1) AS q FROM AccEntrace
          WHERE Doc = $1 AND coalesce(PrdID, '') <> '' AND coalesce(InRecycle, 'no') <> 'yes' GROUP BY PrdID, Stor) d
    LEFT JOIN LATERAL (SELECT sum(e.QtyIn1 - e.QtyOut1) AS bal FROM AccEntrace e
          WHERE e.PrdID = d.PrdID AND e.Stor IS NOT DISTINCT FROM d.Stor AND e.Doc IS DISTINCT FROM $1
            AND coalesce(e.InRecycle, 'no') <> 'yes') b ON true
    JOIN Product_tb p ON p.ProductCode = d.PrdID
    WHERE d.q > 0 AND d.q > coalesce(b.bal, 0)
    ORDER BY d.PrdID
$$;

-- The items document Doc sells below their last purchase price: 0 item, 1 that price (per the line's unit).
CREATE FUNCTION PriceOutWarning(Doc text DEFAULT NULL) RETURNS TABLE("PrdID" text, "LastPrice" numeric)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT ON (e.PrdID) e.PrdID, c.cost
    FROM AccEntrace e CROSS JOIN LATERAL (SELECT item_unit_cost(e.PrdID, false, e.Unit, NULL) AS cost) c
    WHERE e.Doc = $1 AND coalesce(e.PrdID, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes' AND e.QtyOut1 > 0
      AND c.cost > 0 AND e.PriceOut1 < c.cost
    ORDER BY e.PrdID, e.AccEntraceID
$$;

-- The items purchase invoice Doc buys dearer than their previous purchase: 0 item, 1 its name, 2 the
-- previous purchase's date, 3 its document, 4 its price.
CREATE FUNCTION ComparePrice("Doc " text DEFAULT NULL, Doc text DEFAULT NULL)
RETURNS TABLE("PrdID" text, "ProductName" text, "AccDate" date, "Doc" text, "Price" numeric)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT ON (e.PrdID) e.PrdID, p.ProductName, prev.AccDate, prev.Doc, prev.PriceIn1
    FROM AccEntrace e
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    CROSS JOIN LATERAL (SELECT x.AccDate, x.Doc, x.PriceIn1 FROM AccEntrace x
        WHERE x.PrdID = e.PrdID AND x.PruchNo IS NOT NULL AND x.Doc IS DISTINCT FROM coalesce($1, $2) AND x.QtyIn1 > 0
          AND x.PriceIn1 > 0 AND coalesce(x.InRecycle, 'no') <> 'yes'
        ORDER BY x.AccDate DESC, x.AccEntraceID DESC LIMIT 1) prev
    WHERE e.Doc = coalesce($1, $2) AND coalesce(e.PrdID, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes' AND e.QtyIn1 > 0
      AND e.PriceIn1 > prev.PriceIn1
    ORDER BY e.PrdID, e.AccEntraceID
$$;

-- ===== Accounts settings (frmAccSetting) =====

-- Adds account setting AccID (the setting's number) when missing.
CREATE FUNCTION add_acc_setting(AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO AccSetting_tb (ID) VALUES ($1) ON CONFLICT (ID) DO NOTHING $$;

-- Setting ID takes account AccID (NULL: none); an account that has no card is refused.
CREATE FUNCTION update_acc_setting(AccID text DEFAULT NULL, ID text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF $1 IS NOT NULL AND NOT EXISTS (SELECT 1 FROM AccountTree_tb a WHERE a.AccID = $1) THEN
        RAISE EXCEPTION 'no account %', $1;
    END IF;
    INSERT INTO AccSetting_tb (ID, AccID) VALUES ($2, $1) ON CONFLICT (ID) DO UPDATE SET AccID = EXCLUDED.AccID;
END $$;

-- The company row when the file has none, with banner colour color.
CREATE FUNCTION add_co_name(color integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO CoName_tb (CoName, color) SELECT '', $1 WHERE NOT EXISTS (SELECT 1 FROM CoName_tb) $$;

-- Adds final account number AccID (0 is the list's blank "none", never stored) when missing.
CREATE FUNCTION add_acc_closing(AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO FinalAcc_tb (AccID, AccClosing, AccClosingEn) SELECT $1::integer, '', '' WHERE $1::integer > 0
    ON CONFLICT (AccID) DO NOTHING
$$;

-- The final accounts as the settings grid edits them, numbers 1..20 (unnamed ones empty): 0 name,
-- 1 English name, 2 number.
CREATE FUNCTION get_acc_closingTable() RETURNS TABLE("AccClosing" text, "AccClosingEn" text, "AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(f.AccClosing, ''), coalesce(f.AccClosingEn, ''), n.k::text
    FROM generate_series(1, 20) n(k) LEFT JOIN FinalAcc_tb f ON f.AccID = n.k ORDER BY n.k
$$;

-- Final account number AccID takes the names AccClosing / AccClosingEn; a number never named stays
-- unstored while its names are empty.
CREATE FUNCTION update_acc_closing(AccID text DEFAULT NULL, AccClosing text DEFAULT NULL, AccClosingEn text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE FinalAcc_tb SET AccClosing = $2, AccClosingEn = $3 WHERE FinalAcc_tb.AccID::text = $1;
    INSERT INTO FinalAcc_tb (AccID, AccClosing, AccClosingEn)
    SELECT $1::integer, $2, $3 WHERE coalesce($2, '') <> '' AND CASE WHEN $1 ~ '^\d+$' THEN $1::integer > 0 ELSE false END
    ON CONFLICT (AccID) DO NOTHING;
$$;

-- The final account the profit is closed into, by name (column 0, one row; empty when none).
CREATE FUNCTION get_porfit_acc() RETURNS TABLE("AccClosing" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT AccClosing FROM FinalAcc_tb WHERE IsProfit ORDER BY AccID LIMIT 1), '')
$$;

CREATE FUNCTION set_porfit_acc_null() RETURNS void
LANGUAGE sql AS $$ UPDATE FinalAcc_tb SET IsProfit = false WHERE IsProfit $$;

-- The final account named AccClosing becomes the profit account.
CREATE FUNCTION set_porfit_acc(AccClosing text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE FinalAcc_tb SET IsProfit = true WHERE FinalAcc_tb.AccClosing = $1 AND coalesce($1, '') <> '' $$;

-- ===== Point of sale: rights, shifts, machines, cards =====

-- User UserName's point-of-sale rights, always one row: 0 point of sale, 1 items settings, 2 cards,
-- 3 invoice list, 4 changing a price, 5 discount, 6 supervisor, 7 every shift. A user never given rights
-- has none, except the administrator (user 1), who has them all.
CREATE FUNCTION getPosPermmession(UserName text DEFAULT NULL)
RETURNS TABLE("PosMain" boolean, "PrdSet" boolean, "PosCard" boolean, "PosList" boolean, "AllowRePrice" boolean,
    "AllowDesc" boolean, "SuperUser" boolean, "AllWardia" boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(p.PosMain, d.a), coalesce(p.PrdSet, d.a), coalesce(p.PosCard, d.a), coalesce(p.PosList, d.a),
           coalesce(p.AllowRePrice, d.a), coalesce(p.AllowDesc, d.a), coalesce(p.SuperUser, d.a), coalesce(p.AllWardia, d.a)
    FROM (SELECT EXISTS (SELECT 1 FROM Users_tb u WHERE u.UserName = $1 AND u.ID = 1) AS a) d
    LEFT JOIN PosPermession_tb p ON p.UserName = $1
$$;

-- The shifts user UserName may open (column 0).
CREATE FUNCTION AutogetUserWardia(UserName text DEFAULT NULL) RETURNS TABLE("WardiaNo" text)
LANGUAGE sql STABLE AS $$
    SELECT w.WardiaNo FROM PosUserWardia_tb w JOIN PosWardia_tb s ON s.WardiaNo = w.WardiaNo WHERE w.UserName = $1 ORDER BY w.WardiaNo
$$;

-- A row when user UserName may open shift WardiaNo.
CREATE FUNCTION getUserWardiaPermmession(WardiaNo text DEFAULT NULL, UserName text DEFAULT NULL) RETURNS TABLE("WardiaNo" text)
LANGUAGE sql STABLE AS $$ SELECT WardiaNo FROM PosUserWardia_tb w WHERE w.WardiaNo = $1 AND w.UserName = $2 $$;

-- The points of sale bound to machine MachineName (column 0 their id).
CREATE FUNCTION GetPosNoByMashineName(MachineName text DEFAULT NULL) RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$ SELECT PosID FROM PosCard_tb c WHERE c.MachineName = $1 ORDER BY PosID $$;

-- A row when point of sale PosNo (its id or number) is bound to machine MachineName.
CREATE FUNCTION chkPosNoByMashineName(MachineName text DEFAULT NULL, PosNo integer DEFAULT NULL) RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$
    SELECT PosID FROM PosCard_tb c WHERE (c.PosID = $2 OR c.PosNo = $2::text) AND c.MachineName = $1
$$;

-- The point-of-sale cards in the card's order: 0 id, 1 number, 2 remarks, 3 default price, 4 report,
-- 5 printer, 6 price index, 7 tax percent, 8 tax name, 9 price includes tax, 10 origin, 11 merge rows,
-- 12 product panel, 13 origin number, 14 largest discount, 15 goods or service, 16 tax type, 17 tax
-- column, 18 quantity in barcode, 19 cash to cash, 20 machine, 21 only on its machine, 22 costing.
CREATE FUNCTION getPosCard()
RETURNS TABLE("PosID" integer, "PosNo" text, "Remarks" text, "DefultPrice" text, "PosReport" text, "PosPrinter" text,
    "SelectedPriceIndex" integer, "TaxPercent" numeric, "TaxName" text, "PriceIncTax" boolean, "Origin" text,
    "MerageRows" boolean, "PnlPrd" boolean, "Loacalization" text, "MaxDesc" numeric, "GoodService" text, "TaxType" text,
    "TaxCol" boolean, "IsQtyinBarcode" boolean, "CashToCash" boolean, "MachineName" text, "PcEqualPosNo" boolean,
    "selectCost" text)
LANGUAGE sql STABLE AS $$
    SELECT c.PosID, c.PosNo, c.Remarks, c.DefultPrice, c.PosReport, c.PosPrinter, c.SelectedPriceIndex, c.TaxPercent, c.TaxName,
           coalesce(c.PriceIncTax, false), o.Origin, coalesce(c.MerageRows, false), coalesce(c.PnlPrd, false), c.Loacalization,
           c.MaxDesc, c.GoodService, c.TaxType, coalesce(c.TaxCol, false), coalesce(c.IsQtyinBarcode, false),
           coalesce(c.CashToCash, false), c.MachineName, coalesce(c.PcEqualPosNo, false), c.selectCost
    FROM PosCard_tb c LEFT JOIN ItemOrigin_tb o ON o.ID::text = c.Loacalization
    ORDER BY c.PosID
$$;

-- Another card (not ID) already has number PosNo: a row; check_PosCard_to_update1: any card has it.
CREATE FUNCTION check_PosCard_to_update(PosNo text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$ SELECT PosID FROM PosCard_tb c WHERE c.PosNo = $1 AND c.PosID IS DISTINCT FROM $2 $$;
CREATE FUNCTION check_PosCard_to_update1(PosNo text DEFAULT NULL) RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$ SELECT PosID FROM PosCard_tb c WHERE c.PosNo = $1 $$;

-- A row when point of sale PosID has invoices or openings (it cannot be deleted then).
CREATE FUNCTION ChkPosCardDelete(PosID text DEFAULT NULL) RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$
    SELECT v.PosID FROM PosVoucher_tb v WHERE v.PosID::text = $1
    UNION SELECT l.PosID FROM PosLog_tb l WHERE l.PosID::text = $1
$$;

-- Deletes point of sale PosID's card, its accounts and its open state.
CREATE FUNCTION DeletePosCardDelete(PosID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM PosAcc_tb WHERE PosID::text = $1;
    DELETE FROM PosOpen_tb WHERE PosID::text = $1;
    DELETE FROM PosCard_tb WHERE PosID::text = $1;
$$;

-- ===== Point of sale: an opening's invoices =====

-- The executed invoices of opening LogNo, one row each: 0 number, 1 date, 2 time, 3 point of sale,
-- 4 shift, 5 user, 6 state, 7 way of paying (0 cash, 1 card), 8 subtotal, 9 tax, 10 discount, 11 total,
-- 12 paid, 13 change, 14 discount when paying, 15 in cash, 16 by card, 17 returned.
CREATE FUNCTION PosSummery(LogNo text DEFAULT NULL)
RETURNS TABLE("رقم الفاتورة" integer, "التاريخ" date, "الوقت" text, "نقطة البيع" text, "الوردية" text, "المستخدم" text,
    "الحالة" text, "طريقة الدفع" text, "المجموع" numeric, "الضريبة" numeric, "الحسم" numeric, "الاجمالي" numeric,
    "المدفوع" numeric, "الباقي" numeric, "حسم الدفع" numeric, "نقدا" numeric, "شبكة" numeric, "مرتجع" numeric)
LANGUAGE sql STABLE AS $$
    SELECT v.VoucherNo, v.PosDate, v.ActTime, v.PosNo, v.Wardia, v.CurrentUser, v.VocherStatus,
           CASE WHEN coalesce(v.CashIndexNo, 0) = 1 THEN 'شبكة' ELSE 'نقدا' END,
           s * v.SubTotal, s * v.TaxTotal, s * v.Descount, s * v.GenTotal, v.CashPay, v.CashReturn, v.CashRetDiff,
           CASE WHEN coalesce(v.CashIndexNo, 0) = 0 THEN s * n END, CASE WHEN v.CashIndexNo = 1 THEN s * n END,
           CASE WHEN v.IsSalesReturn THEN v.GenTotal END
    FROM PosVoucher_tb v
    CROSS JOIN LATERAL (SELECT CASE WHEN v.IsSalesReturn THEN -1 ELSE 1 END AS s,
                               coalesce(v.GenTotal, 0) - coalesce(v.CashRetDiff, 0) AS n) x
    WHERE v.LogNo::text = $1 AND v.VocherStatus = 'منفذة' AND NOT coalesce(v.IsHold, false)
    ORDER BY v.VoucherNo
$$;

-- The journal entry of point of sale PosID's opening PosCardLog (shift Wardia when given) from its
-- executed invoices: the sales (returns) account credited (debited) per item, the tax account with the
-- lines' tax, the shift's cash account (else the card's cash account) and the card account with what was
-- paid, the discount account with the rest. 0 debit, 1 credit, 2 account, 3 its name, 4 item, 5 its name,
-- 6 unit, 7 quantity, 8 price, 9 value, 10 details, 11 origin, 12 tax type, 13 goods or service.
-- (fromList: the entry is shown from the openings list; the same entry.)
CREATE FUNCTION POSEntry(PosID text DEFAULT NULL, fromList boolean DEFAULT NULL, PosCardLog integer DEFAULT NULL,
    Wardia text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "رقم الحساب" text, "اسم الحساب" text, "رمز المادة" text, "اسم المادة" text,
    "الوحدة" text, "الكمية" numeric, "السعر" numeric, "القيمة" numeric, "البيان" text, "المنشأ" text, "نوع الضريبة" text,
    "نوع المادة" text)
LANGUAGE sql STABLE AS $$
    WITH v AS (
        SELECT * FROM PosVoucher_tb x WHERE x.PosID::text = $1 AND x.LogNo = $3 AND x.VocherStatus = 'منفذة'
          AND NOT coalesce(x.IsHold, false) AND (coalesce($4, '') = '' OR x.Wardia = $4)),
    l AS (SELECT d.*, v.IsSalesReturn AS ret FROM PosVoucherDetail_tb d JOIN v ON v.VoucherNo = d.VoucherNo),
    acc AS (SELECT RowsID, AccID FROM PosAcc_tb WHERE PosID::text = $1),
    card AS (SELECT c.*, o.Origin FROM PosCard_tb c LEFT JOIN ItemOrigin_tb o ON o.ID::text = c.Loacalization WHERE c.PosID::text = $1),
    pay AS (SELECT sum(CASE WHEN coalesce(v.CashIndexNo, 0) = 0 THEN s * n ELSE 0 END) AS cash,
                   sum(CASE WHEN v.CashIndexNo = 1 THEN s * n ELSE 0 END) AS cardpay
            FROM v CROSS JOIN LATERAL (SELECT CASE WHEN v.IsSalesReturn THEN -1 ELSE 1 END AS s,
                                              coalesce(v.GenTotal, 0) - coalesce(v.CashRetDiff, 0) AS n) k),
    items AS (
        SELECT l.ret, l.PrdID, l.Unit, sum(l.Qty) AS q, sum(l.Total) AS t, sum(coalesce(l.TaxAmt, 0)) AS tax
        FROM l GROUP BY l.ret, l.PrdID, l.Unit),
    lines AS (
        SELECT 1 AS k, CASE WHEN i.ret THEN i.t ELSE 0 END AS dr, CASE WHEN i.ret THEN 0 ELSE i.t END AS cr,
               (SELECT AccID FROM acc WHERE RowsID = CASE WHEN i.ret THEN 2 ELSE 1 END) AS a, i.PrdID, i.Unit, i.q,
               round(i.t / nullif(i.q, 0), 4) AS price, i.t,
               CASE WHEN i.ret THEN 'مرتجع مبيعات نقطة البيع' ELSE 'مبيعات نقطة البيع' END AS det
        FROM items i
        UNION ALL
        SELECT 2, greatest(-t, 0), greatest(t, 0), (SELECT AccID FROM acc WHERE RowsID = 7), NULL, NULL, NULL, NULL, NULL,
               'ضريبة مبيعات نقطة البيع'
        FROM (SELECT sum(CASE WHEN ret THEN -tax ELSE tax END) AS t FROM items) x WHERE t <> 0
        UNION ALL
        SELECT 3, greatest(pay.cash, 0), greatest(-pay.cash, 0),
               coalesce((SELECT nullif(w.CashAccID, '') FROM PosWardia_tb w WHERE w.WardiaNo = $4), (SELECT AccID FROM acc WHERE RowsID = 0)),
               NULL, NULL, NULL, NULL, NULL, 'نقدية نقطة البيع'
        FROM pay WHERE pay.cash <> 0
        UNION ALL
        SELECT 4, greatest(pay.cardpay, 0), greatest(-pay.cardpay, 0), (SELECT AccID FROM acc WHERE RowsID = 5),
               NULL, NULL, NULL, NULL, NULL, 'مقبوضات الشبكة نقطة البيع'
        FROM pay WHERE pay.cardpay <> 0
        UNION ALL
        SELECT 5, greatest(d, 0), greatest(-d, 0), (SELECT AccID FROM acc WHERE RowsID = 3), NULL, NULL, NULL, NULL, NULL,
               'حسم نقطة البيع'
        FROM (SELECT coalesce((SELECT sum(CASE WHEN ret THEN -(t + tax) ELSE t + tax END) FROM items), 0)
                     - coalesce(pay.cash, 0) - coalesce(pay.cardpay, 0) AS d FROM pay) x
        WHERE round(d, 4) <> 0)
    SELECT ln.dr, ln.cr, ln.a, t.AccName, ln.PrdID, p.ProductName, ln.Unit, ln.q, ln.price, ln.t, ln.det,
           (SELECT Origin FROM card), (SELECT TaxType FROM card), (SELECT GoodService FROM card)
    FROM lines ln
    LEFT JOIN AccountTree_tb t ON t.AccID = ln.a
    LEFT JOIN Product_tb p ON p.ProductCode = ln.PrdID
    ORDER BY ln.k, ln.PrdID
$$;

-- ===== Lists' kept options =====

-- getSortSettingTB: list Vocher's sort choice, one row per option 0..2 in order (column 0 whether it is
-- the one chosen; the first until a choice is kept). UpdateSortSettingTB keeps option ID's state.
CREATE FUNCTION getSortSettingTB(Vocher text DEFAULT NULL) RETURNS TABLE("SortID" boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(s.SortID, n.k = 0) FROM generate_series(0, 2) n(k)
    LEFT JOIN SortSetting_tb s ON s.Vocher = $1 AND s.ID = n.k ORDER BY n.k
$$;
CREATE FUNCTION UpdateSortSettingTB(SortID boolean DEFAULT NULL, ID integer DEFAULT NULL, Vocher text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SortSetting_tb VALUES ($3, $2, coalesce($1, false)) ON CONFLICT (Vocher, ID) DO UPDATE SET SortID = EXCLUDED.SortID
$$;

-- The subcontractor contracts list's sort (column 0: '0' by date, '1' by number, '2' by contractor).
CREATE FUNCTION getSupContExtractListOption() RETURNS TABLE("contSortBy" text)
LANGUAGE sql STABLE AS $$ SELECT coalesce((SELECT contSortBy FROM SupContListOption_tb LIMIT 1), '0') $$;
CREATE FUNCTION updateContListOption(contSortBy text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SupContListOption_tb;
    INSERT INTO SupContListOption_tb VALUES (coalesce($1, '0'));
$$;

-- ===== Subcontractor contracts list (frmContList) =====

-- The contracts passing the filters (NULL: any): dated date1..date2, on date, in month, number ContNo,
-- contractor AccID, project txtPrj; SortingBy 0 by date, 1 by number, 2 by contractor's name.
CREATE FUNCTION gaps_sub_contracts(date1 date, date2 date, "date" date, month integer, ContNo text, AccID text,
    txtPrj text, SortingBy integer)
RETURNS TABLE(ContID integer, ContNo integer, ContDate date, ContractorID text, ContractorName text, Prj text,
    WorType text, ContStartDate date, ContEndDate date, Remarks text, ContActive text, ord bigint)
LANGUAGE sql STABLE AS $$
    SELECT c.ContID, c.ContNo, c.ContDate, c.ContractorID, a.AccName, c.Prj, c.WorType, c.ContStartDate, c.ContEndDate,
           c.Remarks, c.ContActive,
           row_number() OVER (ORDER BY CASE coalesce($8, 0) WHEN 1 THEN NULL WHEN 2 THEN NULL ELSE c.ContDate END,
                                       CASE WHEN $8 = 2 THEN a.AccName END, c.ContNo, c.ContID)
    FROM SubContract_tb c LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    WHERE ($1 IS NULL OR c.ContDate >= $1) AND ($2 IS NULL OR c.ContDate <= $2) AND ($3 IS NULL OR c.ContDate = $3)
      AND ($4 IS NULL OR extract(month FROM c.ContDate) = $4) AND ($5 IS NULL OR c.ContNo::text = $5)
      AND ($6 IS NULL OR c.ContractorID = $6) AND ($7 IS NULL OR c.Prj = $7)
$$;

-- The contracts: 0 number, 1 date, 2 contractor, 3 its name, 4 project, 5 work, 6 start, 7 end, 8 remarks, 9 active.
CREATE FUNCTION gettSubContractorList(date1 date DEFAULT NULL, date2 date DEFAULT NULL, "date" date DEFAULT NULL,
    month integer DEFAULT NULL, ContNo text DEFAULT NULL, AccID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    SortingBy integer DEFAULT NULL)
RETURNS TABLE("رقم العقد" integer, "تاريخ العقد" date, "رمز المقاول" text, "اسم المقاول" text, "المشروع" text,
    "نوع العمل" text, "تاريخ البدء" date, "تاريخ الانتهاء" date, "ملاحظات" text, "الحالة" text)
LANGUAGE sql STABLE AS $$
    SELECT ContNo, ContDate, ContractorID, ContractorName, Prj, WorType, ContStartDate, ContEndDate, Remarks, ContActive
    FROM gaps_sub_contracts($1, $2, $3, $4, $5, $6, $7, $8) ORDER BY ord
$$;

-- Their lines: 0 contract number, 1 row, 2 work, 3 unit, 4 price, 5 remarks, 6 contractor's name, 7 project.
CREATE FUNCTION gettSubContractorList1(date1 date DEFAULT NULL, date2 date DEFAULT NULL, "date" date DEFAULT NULL,
    month integer DEFAULT NULL, ContNo text DEFAULT NULL, AccID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    SortingBy integer DEFAULT NULL)
RETURNS TABLE("رقم العقد" integer, "م" integer, "نوع العمل" text, "الوحدة" text, "السعر" numeric, "ملاحظات" text,
    "اسم المقاول" text, "المشروع" text)
LANGUAGE sql STABLE AS $$
    SELECT c.ContNo, d.RowID, d.WorkType, d.Unit, d.price, d.Remarks, c.ContractorName, c.Prj
    FROM gaps_sub_contracts($1, $2, $3, $4, $5, $6, $7, $8) c JOIN SubContractDet_tb d ON d.ContID = c.ContID
    ORDER BY c.ord, d.RowID
$$;

-- ===== Owner contracts, owner extracts and subcontractor extracts lists (browse lists) =====

-- The owner contracts passing the filters (NULL: any), as the subcontractor contracts': dated
-- date1..date2, on date, in month, number ContNo, owner AccID, project txtPrj; SortingBy 0 by date,
-- 1 by number, 2 by owner's name. Columns: number, date, owner, its name, project, work, project start
-- and end, remarks, active, document (the finder's 'عقد مشروع' and number).
CREATE FUNCTION getOwnerContractorList(date1 date DEFAULT NULL, date2 date DEFAULT NULL, "date" date DEFAULT NULL,
    month integer DEFAULT NULL, ContNo text DEFAULT NULL, AccID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    SortingBy integer DEFAULT NULL)
RETURNS TABLE("رقم العقد" integer, "التاريخ" date, "رمز المالك" text, "اسم المالك" text, "المشروع" text,
    "نوع العمل" text, "بدء المشروع" date, "انتهاء المشروع" date, "ملاحظات" text, "الحالة" text, "المستند" text)
LANGUAGE sql STABLE AS $$
    SELECT c.ContNo, c.ContDate, c.ContractorID, a.AccName, c.Prj, c.WorType, c.PrjStartDate, c.PrjEndDate, c.Remarks,
           c.ContActive, 'عقد مشروع' || c.ContNo
    FROM OwnerContract_tb c LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    WHERE ($1 IS NULL OR c.ContDate >= $1) AND ($2 IS NULL OR c.ContDate <= $2) AND ($3 IS NULL OR c.ContDate = $3)
      AND ($4 IS NULL OR extract(month FROM c.ContDate) = $4) AND ($5 IS NULL OR c.ContNo::text = $5)
      AND ($6 IS NULL OR c.ContractorID = $6) AND ($7 IS NULL OR c.Prj = $7)
    ORDER BY CASE coalesce($8, 0) WHEN 0 THEN c.ContDate END, CASE WHEN $8 = 2 THEN a.AccName END, c.ContNo, c.ContID
$$;

-- The extracts of the owner (owner true) or of the subcontractors passing the filters (NULL: any):
-- dated date1..date2, on date, in month, on contract number ContNo, of party AccID, project txtPrj,
-- numbered extractNo, the contract's extract number SubContExtractNo, cost centre CostID; posted ones
-- with Post, the others with UnPost; SortingBy 0 by date, 1 by number, 2 by party's name.
CREATE FUNCTION gaps_extracts(owner boolean, date1 date, date2 date, "date" date, month integer, ContNo text, AccID text,
    txtPrj text, SortingBy integer, extractNo text, SubContExtractNo text, CostID text, Post boolean, UnPost boolean)
RETURNS TABLE(extractNo integer, extractDate date, ContNo integer, SubContExtractNo integer, ContractorID text,
    AccName text, Prj text, CostName text, StartDate date, EndDate date, Total numeric, HajezTotal numeric,
    TaxTotal numeric, Net numeric, Post text, Doc text)
LANGUAGE sql STABLE AS $$
    SELECT x.extractNo, x.extractDate, x.ContNo, x.SubContExtractNo, x.ContractorID, a.AccName, x.Prj, k.CostName,
           x.StartDate, x.EndDate, x.Total, x.HajezTotal, x.TaxTotal, x.Net, x.Post, x.Doc
    FROM (SELECT e.extractID, e.extractNo, e.extractDate, c.ContNo, e.SubContExtractNo, e.ContractorID, e.Prj, e.CostID,
                 e.StartDate, e.EndDate, e.Total, e.HajezTotal, e.TaxTotal, e.Net, e.Post, e.Doc
          FROM Extract_tb e LEFT JOIN SubContract_tb c ON c.ContID = e.ContID WHERE NOT $1
          UNION ALL
          SELECT e.extractID, e.extractNo, e.extractDate, c.ContNo, e.SubContExtractNo, e.ContractorID, e.Prj, e.CostID,
                 e.StartDate, e.EndDate, e.Total, e.HajezTotal, e.TaxTotal, e.Net, e.Post, e.Doc
          FROM OwnerExtract_tb e LEFT JOIN OwnerContract_tb c ON c.ContID = e.ContID WHERE $1) x
    LEFT JOIN AccountTree_tb a ON a.AccID = x.ContractorID LEFT JOIN Cost_tb k ON k.CostID = x.CostID
    WHERE ($2 IS NULL OR x.extractDate >= $2) AND ($3 IS NULL OR x.extractDate <= $3) AND ($4 IS NULL OR x.extractDate = $4)
      AND ($5 IS NULL OR extract(month FROM x.extractDate) = $5) AND ($6 IS NULL OR x.ContNo::text = $6)
      AND ($7 IS NULL OR x.ContractorID = $7) AND ($8 IS NULL OR x.Prj = $8) AND ($10 IS NULL OR x.extractNo::text = $10)
      AND ($11 IS NULL OR x.SubContExtractNo::text = $11) AND ($12 IS NULL OR x.CostID = $12)
      AND CASE WHEN x.Post = 'مرحل' THEN coalesce($13, false) ELSE coalesce($14, false) END
    ORDER BY CASE coalesce($9, 0) WHEN 0 THEN x.extractDate END, CASE WHEN $9 = 2 THEN a.AccName END, x.extractNo, x.extractID
$$;

-- The subcontractor extracts / the owner extracts (gaps_extracts): 0 number, 1 date, 2 contract, 3 the
-- contract's extract number, 4 party, 5 its name, 6 project, 7 cost centre, 8 from, 9 to, 10 total,
-- 11 retention, 12 tax, 13 net, 14 posted, 15 document.
CREATE FUNCTION getLastExtractList(date1 date DEFAULT NULL, date2 date DEFAULT NULL, "date" date DEFAULT NULL,
    month integer DEFAULT NULL, ContNo text DEFAULT NULL, AccID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, extractNo text DEFAULT NULL, SubContExtractNo text DEFAULT NULL,
    CostID text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL)
RETURNS TABLE("رقم المستخلص" integer, "التاريخ" date, "رقم العقد" integer, "مستخلص العقد" integer, "رمز المقاول" text,
    "اسم المقاول" text, "المشروع" text, "مركز الكلفة" text, "من تاريخ" date, "لغاية تاريخ" date, "الاجمالي" numeric,
    "المحجوز" numeric, "الضريبة" numeric, "الصافي" numeric, "الترحيل" text, "المستند" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_extracts(false, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) $$;

CREATE FUNCTION getLastOwnerExtractList(date1 date DEFAULT NULL, date2 date DEFAULT NULL, "date" date DEFAULT NULL,
    month integer DEFAULT NULL, ContNo text DEFAULT NULL, AccID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, extractNo text DEFAULT NULL, SubContExtractNo text DEFAULT NULL,
    CostID text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL)
RETURNS TABLE("رقم المستخلص" integer, "التاريخ" date, "رقم العقد" integer, "مستخلص العقد" integer, "رمز المالك" text,
    "اسم المالك" text, "المشروع" text, "مركز الكلفة" text, "من تاريخ" date, "لغاية تاريخ" date, "الاجمالي" numeric,
    "المحجوز" numeric, "الضريبة" numeric, "الصافي" numeric, "الترحيل" text, "المستند" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_extracts(true, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) $$;

-- ===== Clearing the supplier invoices (frmDeleteCont) =====

-- Every supplier invoice goes, with its journal lines; their receipt notes are to invoice again.
CREATE FUNCTION delete_SupInvo() RETURNS void
LANGUAGE sql AS $$
    UPDATE DelyIn_tb SET Invoiced = false WHERE Doc IN (SELECT Doc FROM SupVocherDely_tb);
    DELETE FROM AccEntrace WHERE Doc IN (SELECT Doc FROM SupVocher_tb WHERE Doc IS NOT NULL);
    DELETE FROM SupVocherDely_tb;
    DELETE FROM SupVocher_tb;
$$;

-- ===== The sales return's book (frmSalesReturn), the sales invoice's import of a quotation, an item's
-- part number on a line =====

-- The returns whose number is not the book's next in sequence: 0 number, 1 the number it should have
-- (no row when the book runs on unbroken); renumbering the book in the returns' order, their lines and
-- Docs with them; the form sends the first number less one (a book starting at 1 sends 0). As the
-- sales invoice's (db/42 document_functions).
SELECT document_functions('Sreturn_tb', 'SreturnNo', misnumbered => 'chck_Sreturn_sort', renumber => 'sort_Sreturn_no');

-- The quotation's lines (the form sends its id) in the sales invoice's grid columns (get_last_sales_deteles):
-- the form puts the quotation's project into column 15 itself.
CREATE FUNCTION Qotation_deteles_import_salesVoucher(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الخصم" text, "معامل الضريبة" text, "الضريبة" text,
    "الصافي" text, "رقم سند التسليم" text, "تاريخ التسليم" text, "المشروع" text, "الرف" text, "ملاحظات" text,
    "المستودع" text, "تاريخ الانتهاء" text, "الرقم التسلسلي" text, "السعر بالعملة" text, "القيمة بالعملة" text,
    "رقم القطعة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID,
        CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END,
        l.Unit, l.Qty1::text, nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text,
        (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text, l.RowDescount::text, l.TaxFaxtor, l.TaxAmount::text,
        l.NetWTax::text, NULL, NULL, h.Project, l.Rak, l.Remarks, l.Stor, NULL, NULL, NULL, NULL, p.PartNamber
    FROM Qutation_tb h
    JOIN QutationDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;

-- The item's part number (column 0), for a voucher line's part-number column.
CREATE FUNCTION getPartNumInVocher(ProductCode text DEFAULT NULL) RETURNS TABLE("PartNamber" text)
LANGUAGE sql STABLE AS $$ SELECT PartNamber FROM Product_tb WHERE ProductCode = $1 $$;

-- ===== The columns a grid prints (PrintDGV.DirectPrint) =====
-- Per form and language, each column (by header) and whether it prints; the grid's visible columns are
-- put in the work table first (AddTableColPrintCheckedTemp), then the stored list follows them
-- (updatTableColPrintCheckedDiff: new columns print, columns gone are dropped).
CREATE TABLE TableColPrintChecked_tb (
    FrmName text, Lang text, ColName text, ID integer, ColChecked boolean DEFAULT true, PRIMARY KEY (FrmName, Lang, ColName)
);
CREATE TABLE TableColPrintCheckedTemp_tb (FrmName text, ColName text, Lang text, ID integer);

CREATE FUNCTION DeleteTableColPrintCheckedTemp() RETURNS void
LANGUAGE sql AS $$ DELETE FROM TableColPrintCheckedTemp_tb $$;
CREATE FUNCTION AddTableColPrintCheckedTemp(FrmName text DEFAULT NULL, ColName text DEFAULT NULL, Lang text DEFAULT NULL,
    ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO TableColPrintCheckedTemp_tb VALUES ($1, $2, coalesce($3, ''), $4) $$;
-- The stored columns of the form after following the work table: 0 header, 1 printed.
CREATE FUNCTION updatTableColPrintCheckedDiff(FrmName text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("ColName" text, "ColChecked" boolean)
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM TableColPrintChecked_tb c WHERE c.FrmName = $1 AND c.Lang = coalesce($2, '')
        AND NOT EXISTS (SELECT 1 FROM TableColPrintCheckedTemp_tb t WHERE t.FrmName = c.FrmName AND t.Lang = c.Lang AND t.ColName = c.ColName);
    INSERT INTO TableColPrintChecked_tb (FrmName, Lang, ColName, ID)
    SELECT DISTINCT ON (t.ColName) t.FrmName, t.Lang, t.ColName, t.ID FROM TableColPrintCheckedTemp_tb t
    WHERE t.FrmName = $1 AND t.Lang = coalesce($2, '') ORDER BY t.ColName, t.ID
    ON CONFLICT ON CONSTRAINT tablecolprintchecked_tb_pkey DO UPDATE SET ID = EXCLUDED.ID;
    RETURN QUERY SELECT c.ColName, c.ColChecked FROM TableColPrintChecked_tb c
        WHERE c.FrmName = $1 AND c.Lang = coalesce($2, '') ORDER BY c.ID;
END $$;
-- The form's columns in grid order: 0 header, 1 printed.
CREATE FUNCTION GetTableColPrintChecked(FrmName text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("ColName" text, "ColChecked" boolean)
LANGUAGE sql STABLE AS $$
    SELECT c.ColName, c.ColChecked FROM TableColPrintChecked_tb c WHERE c.FrmName = $1 AND c.Lang = coalesce($2, '') ORDER BY c.ID
$$;

-- ===== A document's lines as they stood when it was read back for saving again =====
-- (Gen.getCurrentJournalVocherOP and its cash-journal / opening-cheque siblings): a copy of its journal
-- lines, by Doc, cash journal or opening-cheque batch; each read replaces the copy before.
CREATE TABLE DocTemp_tb (Doc text, chachID integer, OpenChicID integer, Line jsonb, TempDate timestamp DEFAULT localtimestamp);

CREATE FUNCTION IsertDocTemp(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DocTemp_tb WHERE DocTemp_tb.Doc = $1;
    INSERT INTO DocTemp_tb (Doc, Line) SELECT $1, to_jsonb(e) FROM AccEntrace e WHERE e.Doc = $1;
$$;
CREATE FUNCTION IsertDocTempCash(cash_ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DocTemp_tb WHERE chachID = $1;
    INSERT INTO DocTemp_tb (chachID, Line) SELECT $1, to_jsonb(e) FROM AccEntrace e WHERE e.chachID = $1;
$$;
CREATE FUNCTION IsertDocTempOpenChic(OpenChicID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DocTemp_tb WHERE DocTemp_tb.OpenChicID = $1;
    INSERT INTO DocTemp_tb (OpenChicID, Line) SELECT $1, to_jsonb(e) FROM AccEntrace e WHERE e.OpenChicID = $1;
$$;
