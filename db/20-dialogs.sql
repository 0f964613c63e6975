-- Functions of the shared dialogs (pickers and searches) and the settings forms in the build:
-- stores, shelves, units, item categories, currencies, item origins, tax types and numbers, projects,
-- document books, account summary, item / serial / assembly-kit searches, cost centre and payment
-- accounts per document book, print options, database maintenance and balance recalculation.
-- Same conventions as 10-start.sql. Journal lines (AccEntrace) count unless InRecycle is 'yes';
-- item quantities are QtyIn1..3 - QtyOut1..3 (units 1..3).

-- ===== Stores, shelves, units =====

-- Stores: 0 name, 1 number (the settings' unnamed rows included; the picker hides them).
CREATE FUNCTION get_stor() RETURNS TABLE("اسم المستودع" text, "رقم المستودع" text)
LANGUAGE sql STABLE AS $$ SELECT StorName, StorNo FROM Stor_tb ORDER BY length(StorNo), StorNo $$;

-- Shelves: 0 name, 1 number.
CREATE FUNCTION get_rak() RETURNS TABLE("اسم الرف" text, "رقم الرف" text)
LANGUAGE sql STABLE AS $$ SELECT Rak, RakNo FROM Rak_tb ORDER BY length(RakNo), RakNo $$;

-- Empties the shelf list before it is written again (add_rak per row).
CREATE FUNCTION delete_rak() RETURNS void
LANGUAGE sql AS $$ DELETE FROM Rak_tb $$;

CREATE FUNCTION add_rak(Rak text DEFAULT NULL, RakNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Rak_tb (RakNo, Rak) VALUES ($2, $1) $$;

-- Units: 0 name, 1 number.
CREATE FUNCTION get_unit() RETURNS TABLE("اسم الوحدة" text, "رقم الوحدة" integer)
LANGUAGE sql STABLE AS $$ SELECT UnitName, UntitID FROM Unit_tb ORDER BY UntitID $$;

-- Empties the unit list before it is written again (add_unit per row).
CREATE FUNCTION delete_unit() RETURNS void
LANGUAGE sql AS $$ DELETE FROM Unit_tb $$;

CREATE FUNCTION add_unit(UnitName text DEFAULT NULL, UntitID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Unit_tb VALUES ($2, $1) ON CONFLICT (UntitID) DO UPDATE SET UnitName = EXCLUDED.UnitName $$;

-- ===== Item categories =====

-- The key captions and code settings: 0..4 captions of keys 1..5, 5..10 digits, 11 separator.
CREATE FUNCTION get_key_name()
RETURNS TABLE("Key1" text, "Key2" text, "Key3" text, "Key4" text, "Key5" text, "Dgt1" text, "Dgt2" text,
    "Dgt3" text, "Dgt4" text, "Dgt5" text, "Dgt6" text, "char" text)
LANGUAGE sql STABLE AS $$ SELECT Key1, Key2, Key3, Key4, Key5, Dgt1, Dgt2, Dgt3, Dgt4, Dgt5, Dgt6, KeyChar FROM KeyName_tb LIMIT 1 $$;

-- Categories of key KeyNo: 0 name, 1 code, 2 ticked for a multiple choice, 3 id.
CREATE FUNCTION get_key_cat(KeyNo text DEFAULT NULL)
RETURNS TABLE("اسم التصنيف" text, "رمز التصنيف" text, "تحديد" boolean, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT KeyName, KeyIndex, Selected, ID FROM KeyCat_tb WHERE KeyNo = $1 ORDER BY ID $$;

-- Empties key KeyNo's categories before they are written again (add_key_cat per row).
CREATE FUNCTION delete_key_cat(KeyNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM KeyCat_tb WHERE KeyNo = $1 $$;

CREATE FUNCTION add_key_cat(KeyNo text DEFAULT NULL, KeyName text DEFAULT NULL, KeyIndex text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO KeyCat_tb (KeyNo, KeyName, KeyIndex) VALUES ($1, $2, $3) $$;

-- Ticks or unticks category ID for a multiple choice.
CREATE FUNCTION Update_key_kat_Selectes(Selected boolean DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE KeyCat_tb SET Selected = coalesce($1, false) WHERE ID = $2 $$;

-- Whether an item's category val of key k passes the filter: with multi, one of the ticked categories;
-- otherwise the category pick, or any when pick is empty.
CREATE FUNCTION prd_key_match(k integer, val text, pick text, multi boolean) RETURNS boolean
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN coalesce($4, false) THEN $2 IN (SELECT KeyName FROM KeyCat_tb WHERE KeyNo = $1::text AND Selected)
                ELSE coalesce($3, '') = '' OR $2 = $3 END
$$;

-- Items of the chosen categories (Tab1NameN / TabNSel for key N), optionally moved in store Stor and
-- between date1 and date2 (NULL: any time); ClosedBalace leaves out items whose balance is zero;
-- SortingBy sorts by name instead of code. 0 code, 1 name, 2 unit, 3 balance (in Stor when given).
CREATE FUNCTION get_prd_load_grp(Stor text DEFAULT NULL, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL,
    Tab1Name3 text DEFAULT NULL, Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL,
    Tab2Sel boolean DEFAULT NULL, Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL,
    SortingBy boolean DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, ClosedBalace boolean DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    SELECT p.ProductCode, p.ProductName, p.Unit1, m.bal
    FROM Product_tb p
    CROSS JOIN LATERAL (SELECT coalesce(sum(e.QtyIn1 - e.QtyOut1), 0) AS bal, count(*) AS n,
                               count(*) FILTER (WHERE e.AccDate BETWEEN $13 AND $14) AS n_period
                        FROM AccEntrace e
                        WHERE e.PrdID = p.ProductCode AND coalesce(e.InRecycle, 'no') <> 'yes' AND ($1 IS NULL OR e.Stor = $1)) m
    WHERE prd_key_match(1, p.Key1, $2, $7) AND prd_key_match(2, p.Key2, $3, $8) AND prd_key_match(3, p.Key3, $4, $9)
      AND prd_key_match(4, p.Key4, $5, $10) AND prd_key_match(5, p.Key5, $6, $11)
      AND ($1 IS NULL OR m.n > 0)
      AND ($13 IS NULL OR m.n_period > 0)
      AND NOT (coalesce($15, false) AND m.bal = 0)
    ORDER BY CASE WHEN $12 THEN p.ProductName END, p.ProductCode
$$;

-- Items of the chosen categories with their coupon flag: 0 coupon item, 1 code, 2 name (the form saves
-- the three columns back into Product_tb by code).
CREATE FUNCTION getPrdCopon(Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL)
RETURNS TABLE("تحديد" boolean, "رمز المادة" text, "اسم المادة" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(IsCopon, false), ProductCode, ProductName FROM Product_tb
    WHERE prd_key_match(1, Key1, $1, $6) AND prd_key_match(2, Key2, $2, $7) AND prd_key_match(3, Key3, $3, $8)
      AND prd_key_match(4, Key4, $4, $9) AND prd_key_match(5, Key5, $5, $10)
    ORDER BY ProductCode
$$;

-- ===== Currencies =====

-- Currencies: 0 name, 1 code, 2 rate to the default currency, 3 ticked for multi-currency reports, 4 id.
CREATE FUNCTION getCurrencyList()
RETURNS TABLE("العملة" text, "الرمز" text, "سعر التعادل" numeric, "تحديد" boolean, "CurrencyID" integer)
LANGUAGE sql STABLE AS $$ SELECT Arabic1CurrencyName, CurrencyCode, CurrenctEq, Selected, CurrencyID FROM Currency_tb ORDER BY CurrencyID $$;

-- Ticks or unticks currency CurrencyID for the multi-currency reports.
CREATE FUNCTION updateSelCrnList(CurrencyID integer DEFAULT NULL, sel boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Currency_tb SET Selected = coalesce($2, false) WHERE CurrencyID = $1 $$;

-- The default currency, always one row (empty when none is set): 0 Arabic name, 1 English name, 2 code, 3 id.
CREATE FUNCTION getDeffultCrn()
RETURNS TABLE("Arabic1CurrencyName" text, "EnglishCurrencyName" text, "CurrencyCode" text, "CurrencyID" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(c.Arabic1CurrencyName, ''), coalesce(c.EnglishCurrencyName, ''), c.CurrencyCode, c.CurrencyID
    FROM (SELECT 1) one LEFT JOIN (SELECT * FROM Currency_tb WHERE IsDefault ORDER BY CurrencyID LIMIT 1) c ON true
$$;

-- ===== Item origins, tax types, tax numbers =====

-- Item origins: 0 code, 1 name.
CREATE FUNCTION get_item_Origin() RETURNS TABLE("الرمز" integer, "المنشأ" text)
LANGUAGE sql STABLE AS $$ SELECT ID, Origin FROM ItemOrigin_tb WHERE coalesce(Origin, '') <> '' ORDER BY ID $$;

-- Tax types: 0 type, 1 zero-rated, 2 id.
CREATE FUNCTION get_tax_type() RETURNS TABLE("نوع الضريبة" text, "ضريبة صفرية" boolean, "TaxID" integer)
LANGUAGE sql STABLE AS $$ SELECT TaxType, coalesce(ZeroTaxType, false), TaxID FROM TaxType_tb WHERE coalesce(TaxType, '') <> '' ORDER BY TaxID $$;

-- Tax numbers: 0 name, 1 tax number, 2 id.
CREATE FUNCTION get_tax_co_no() RETURNS TABLE("الاسم" text, "الرقم الضريبي" text, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT Name, TaxNo, ID FROM TaxNo_tb WHERE coalesce(TaxNo, '') <> '' ORDER BY ID $$;

-- ===== Projects =====

-- All projects: 0 name, 1 number, 2 owner.
CREATE FUNCTION get_project() RETURNS TABLE("اسم المشروع" text, "رقم المشروع" text, "المالك" text)
LANGUAGE sql STABLE AS $$ SELECT ProjectName, PrjNo, Owner FROM Project_gen_tb ORDER BY ProjectID $$;

-- Projects of customer AccID: owned by it (its code or name as owner) or used on its journal lines.
CREATE FUNCTION GetPrjAndOuner(AccID text DEFAULT NULL) RETURNS TABLE("اسم المشروع" text, "رقم المشروع" text, "المالك" text)
LANGUAGE sql STABLE AS $$
    SELECT ProjectName, PrjNo, Owner FROM Project_gen_tb p
    WHERE p.Owner = $1 OR p.Owner IN (SELECT AccName FROM AccountTree_tb WHERE AccID = $1 UNION SELECT EnName FROM AccountTree_tb WHERE AccID = $1)
       OR EXISTS (SELECT 1 FROM AccEntrace e WHERE e.AccID = $1 AND e.Project = p.ProjectName AND coalesce(e.InRecycle, 'no') <> 'yes')
    ORDER BY ProjectID
$$;

-- All projects for the project search (columns of get_all_prj_gen_search).
CREATE FUNCTION search_gen_prj(Lang text DEFAULT NULL)
RETURNS TABLE("اسم المشروع" text, "رقم المشروع" text, "المالك" text, "تاريخ البدء" date, "تاريخ الانتهاء" date)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_all_prj_gen_search('', $1) $$;

-- The project named (or numbered) PrjID: 0 name, 1 its one-based position in the project card's order, 2 id.
CREATE FUNCTION searach_Prj_by_ID(PrjID text DEFAULT NULL) RETURNS TABLE("اسم المشروع" text, "الترتيب" bigint, "ProjectID" integer)
LANGUAGE sql STABLE AS $$
    SELECT ProjectName, pos, ProjectID
    FROM (SELECT *, row_number() OVER (ORDER BY ProjectID) AS pos FROM Project_gen_tb) p
    WHERE $1 IN (ProjectName, PrjEnName, PrjNo)
    ORDER BY ProjectID LIMIT 1
$$;

-- ===== Accounts =====

-- Summary of account AccID, always one row: 0 balance, 1 total debit, 2 total credit, 3 lines, 4 last date;
-- the amounts are NULL for a user the account's balance is hidden from.
CREATE FUNCTION Get_Acc_Summry(AccID text DEFAULT NULL, Lang text DEFAULT NULL, UserName text DEFAULT NULL)
RETURNS TABLE("الرصيد" numeric, "مجموع المدين" numeric, "مجموع الدائن" numeric, "عدد الحركات" bigint, "آخر حركة" date)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN h THEN NULL ELSE d - c END, CASE WHEN h THEN NULL ELSE d END, CASE WHEN h THEN NULL ELSE c END, n, last
    FROM (SELECT coalesce(sum(Debit), 0) AS d, coalesce(sum(Credit), 0) AS c, count(*) AS n, max(AccDate) AS last
          FROM AccEntrace WHERE AccID = $1 AND coalesce(InRecycle, 'no') <> 'yes') s,
         (SELECT coalesce(bool_or($3 = ANY (string_to_array(UserBalanceBlock, ','))), false) AS h
          FROM AccountTree_tb WHERE AccID = $1) b
$$;

-- Accounts whose code, name or barcode is name (else contains it), none for an empty name: 0 code, 1 name (English name when Lang is 'en').
CREATE FUNCTION Search_acc_name(name text DEFAULT NULL, Lang text DEFAULT NULL) RETURNS TABLE("الرمز" text, "اسم الحساب" text)
LANGUAGE sql STABLE AS $$
    SELECT AccID, CASE WHEN $2 = 'en' THEN coalesce(nullif(EnName, ''), AccName) ELSE AccName END
    FROM AccountTree_tb
    WHERE $1 <> '' AND CASE WHEN EXISTS (SELECT 1 FROM AccountTree_tb WHERE $1 IN (AccID, AccName, EnName, AccBarcode)) THEN $1 IN (AccID, AccName, EnName, AccBarcode)
               ELSE AccID ILIKE '%' || $1 || '%' OR AccName ILIKE '%' || $1 || '%' OR EnName ILIKE '%' || $1 || '%' END
    ORDER BY AccID
$$;

-- A row when account code AccID exists (the program names the parameter "@AccID " with a space).
CREATE FUNCTION check_accID_to_update1(AccID text DEFAULT NULL, "AccID " text DEFAULT NULL) RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$ SELECT AccID, AccName FROM AccountTree_tb WHERE AccID = coalesce($1, $2) $$;

-- A row when an account already has the name AccName (also sent as "@AccName ").
CREATE FUNCTION check_accname_to_update1(AccName text DEFAULT NULL, "AccName " text DEFAULT NULL) RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$ SELECT AccID, AccName FROM AccountTree_tb WHERE AccName = coalesce($1, $2) $$;

-- ===== Items =====

-- Items whose code or barcode is prd (else whose code, name or barcode contains it): 0 code,
-- 1 name (English name when lang is 'en'), 2 first unit, 3 default unit (1..3).
CREATE FUNCTION Prd_list_in_voucher(prd text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "UnitIndex" integer)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, CASE WHEN $2 = 'en' THEN coalesce(nullif(EnName, ''), ProductName) ELSE ProductName END, Unit1,
           coalesce(nullif(UnitRdb, ''), '1')::integer
    FROM Product_tb
    WHERE CASE WHEN EXISTS (SELECT 1 FROM Product_tb WHERE $1 IN (ProductCode, Parcode, Parcode1, Parcode2)) THEN $1 IN (ProductCode, Parcode, Parcode1, Parcode2)
               ELSE ProductCode ILIKE '%' || $1 || '%' OR ProductName ILIKE '%' || $1 || '%' OR EnName ILIKE '%' || $1 || '%' OR Parcode ILIKE '%' || $1 || '%' END
    ORDER BY ProductCode
$$;

-- Whether code / item name nm contain every non-empty word of w: by code (byID), by name (byName) or by either.
CREATE FUNCTION prd_words_match(code text, nm text, w text[], byID boolean, byName boolean) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
    SELECT NOT EXISTS (SELECT 1 FROM unnest($3) x WHERE coalesce(x, '') <> '' AND NOT CASE
        WHEN $4 THEN coalesce($1, '') ILIKE '%' || x || '%'
        WHEN $5 THEN coalesce($2, '') ILIKE '%' || x || '%'
        ELSE coalesce($1, '') ILIKE '%' || x || '%' OR coalesce($2, '') ILIKE '%' || x || '%' END)
$$;

-- Item search: the items matching every word (name, name2..name4) by code (ID), name (name1) or both (NameID):
-- 0 code, 1 name, 2 unit, 3 balance, 4 barcode.
CREATE FUNCTION get_prd_table(name text DEFAULT NULL, ID boolean DEFAULT NULL, name1 boolean DEFAULT NULL,
    NameID boolean DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL, name4 text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الرصيد" numeric, "الباركود" text)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, ProductName, Unit1, coalesce(PrdBalance, 0), Parcode FROM Product_tb
    WHERE prd_words_match(ProductCode, ProductName, ARRAY[$1, $5, $6, $7], coalesce($2, false), coalesce($3, false))
    ORDER BY ProductCode
$$;

-- The same in English (names are the English ones where given).
CREATE FUNCTION get_prd_table_EN(name text DEFAULT NULL, ID boolean DEFAULT NULL, name1 boolean DEFAULT NULL,
    NameID boolean DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL, name4 text DEFAULT NULL)
RETURNS TABLE("Item Code" text, "Item Name" text, "Unit" text, "Balance" numeric, "Barcode" text)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, coalesce(nullif(EnName, ''), ProductName), Unit1, coalesce(PrdBalance, 0), Parcode FROM Product_tb
    WHERE prd_words_match(ProductCode, coalesce(nullif(EnName, ''), ProductName), ARRAY[$1, $5, $6, $7], coalesce($2, false), coalesce($3, false))
    ORDER BY ProductCode
$$;

-- Serial numbers in stock (more in than out on the journal) whose item code, item name or serial
-- contains every word: 0 item code, 1 item name, 2 serial.
CREATE FUNCTION getPrdSerialInVocher(name text DEFAULT NULL, name1 text DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, p.ProductName, e.SerialNumber
    FROM AccEntrace e LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE coalesce(e.SerialNumber, '') <> '' AND coalesce(e.InRecycle, 'no') <> 'yes'
    GROUP BY e.PrdID, p.ProductName, e.SerialNumber
    HAVING sum(e.QtyIn1 - e.QtyOut1) > 0
       AND prd_words_match(e.PrdID || ' ' || e.SerialNumber, p.ProductName, ARRAY[$1, $2, $3, $4], false, false)
    ORDER BY e.PrdID, e.SerialNumber
$$;

-- Items of document Doc whose stock is now below their minimum or above their maximum (unit 1; 0 = none).
CREATE FUNCTION get_min_max_qty(Doc text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الرصيد" numeric, "الحد الأدنى" numeric, "الحد الأعلى" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, ProductName, bal, mn, mx
    FROM (SELECT p.ProductCode, p.ProductName, coalesce(nullif(p.MinQty1, ''), '0')::numeric AS mn,
                 coalesce(nullif(p.MaxQty1, ''), '0')::numeric AS mx,
                 (SELECT coalesce(sum(QtyIn1 - QtyOut1), 0) FROM AccEntrace
                  WHERE PrdID = p.ProductCode AND coalesce(InRecycle, 'no') <> 'yes') AS bal
          FROM Product_tb p
          WHERE p.ProductCode IN (SELECT PrdID FROM AccEntrace WHERE Doc = $1)) x
    WHERE (mn > 0 AND bal < mn) OR (mx > 0 AND bal > mx)
    ORDER BY ProductCode
$$;

-- An item's units, prices, costs and balances, by position: 0 code, 1 unit 1, 2 unit 2, 3..4 unit factors,
-- 5..9 prices 1..5 of unit 1, 10..14 of unit 2, 15 name, 16..17 average cost and 18..19 last price of
-- units 1..2, 20 default unit, 21 weight, 22..26 prices of unit 3, 27 average cost and 28 last price of
-- unit 3, 29 unit 3, 30..32 balances in units 1..3.
CREATE FUNCTION get_unit_and_price(ProductCode text DEFAULT NULL)
RETURNS TABLE("ProductCode" text, "Unit1" text, "Unit2" text, "UnitVal1" text, "UnitVal2" text,
    "Unit1Price" text, "Unit1Price1" text, "Unit1Price2" text, "Unit1Price3" text, "Unit1Price4" text,
    "Unit2Price" text, "Unit2Price1" text, "Unit2Price2" text, "Unit2Price3" text, "Unit2Price4" text,
    "ProductName" text, "Avg_Cost1" numeric, "Avg_Cost2" numeric, "Last_price1" numeric, "Last_price2" numeric,
    "UnitRdb" text, "PRDweight" numeric,
    "Unit3Price" text, "Unit3Price1" text, "Unit3Price2" text, "Unit3Price3" text, "Unit3Price4" text,
    "Avg_Cost3" numeric, "Last_price3" numeric, "Unit3" text, "PrdBalance" numeric, "PrdBalance1" numeric, "PrdBalance2" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, Unit1, Unit2, UnitVal1, UnitVal2,
           Unit1Price, Unit1Price1, Unit1Price2, Unit1Price3, Unit1Price4,
           Unit2Price, Unit2Price1, Unit2Price2, Unit2Price3, Unit2Price4,
           ProductName, Avg_Cost1, Avg_Cost2, Last_price1, Last_price2, UnitRdb, PRDweight,
           Unit3Price, Unit3Price1, Unit3Price2, Unit3Price3, Unit3Price4,
           Avg_Cost3, Last_price3, Unit3, coalesce(PrdBalance, 0), coalesce(PrdBalance1, 0), coalesce(PrdBalance2, 0)
    FROM Product_tb WHERE ProductCode = $1
$$;

-- ===== Assembly kits =====

-- Kits: 0 id, 1 name, 2 remarks.
CREATE FUNCTION get_last_Assembly_kt_no() RETURNS TABLE("الرقم" integer, "الاسم" text, "ملاحظات" text)
LANGUAGE sql STABLE AS $$ SELECT ID, Name, Remarks FROM AssemblyKit_tb ORDER BY ID $$;

-- Lines of kit ID laid out like a document line: 0 line, 1 item code, 2 name (English when lang is 'en'),
-- 3 unit, 4..6 quantities, 7 price, 8 value; the figures as text, since the kit's grid edits them as
-- text (an emptied cell is "").
CREATE FUNCTION get_last_assembly_kit_deteles(ID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" bigint, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY d.DetID), d.PRDID,
           CASE WHEN $2 = 'en' THEN coalesce(nullif(p.EnName, ''), p.ProductName) ELSE p.ProductName END,
           d.Unit, d.Qty::text, d.Qty1::text, d.Qty2::text, d.Price::text, (d.Qty * d.Price)::text
    FROM AssemblyKitDetail_tb d LEFT JOIN Product_tb p ON p.ProductCode = d.PRDID
    WHERE d.AssID::text = $1
    ORDER BY d.DetID
$$;

-- ===== Document books =====

-- Books of one kind: 0 number, 1 name, 2 first document number.
CREATE FUNCTION books_of(Voucher text) RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT BookNo, BookName, StartNo FROM Book_tb WHERE Voucher = $1 ORDER BY BookNo $$;

-- Stores a book of one kind (created when missing).
CREATE FUNCTION set_book(Voucher text, BookNo integer, BookName text, StartNo text) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Book_tb VALUES ($1, $2, $3, $4)
    ON CONFLICT (Voucher, BookNo) DO UPDATE SET BookName = EXCLUDED.BookName, StartNo = EXCLUDED.StartNo
$$;

-- Journal entry books.
CREATE FUNCTION get_ent_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('ent') $$;
CREATE FUNCTION create_new_ent_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('ent', $1, $2, $3) $$;
CREATE FUNCTION update_ent_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('ent', $1, $2, $3) $$;

-- Payment voucher books.
CREATE FUNCTION get_pay_not_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('pay') $$;
CREATE FUNCTION create_new_pay_note_book(PayNotBookNo integer DEFAULT NULL, PayNotBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('pay', $1, $2, $3) $$;
CREATE FUNCTION update_pay_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('pay', $1, $2, $3) $$;

-- Sales return books.
CREATE FUNCTION get_Sreturn_book() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text, "الرقم الأول" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM books_of('Sreturn') $$;
CREATE FUNCTION create_new_Sreturn_book(PruchBookNo integer DEFAULT NULL, PruchBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Sreturn', $1, $2, $3) $$;
CREATE FUNCTION update_Sreturn_book(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('Sreturn', $1, $2, $3) $$;

-- Cash journal books 1..256 (unnamed ones empty): 0 number, 1 name.
CREATE FUNCTION getCashBookSerial() RETURNS TABLE("رقم الدفتر" integer, "اسم الدفتر" text)
LANGUAGE sql STABLE AS $$
    SELECT n, b.BookName FROM generate_series(1, 256) n LEFT JOIN Book_tb b ON b.Voucher = 'cash' AND b.BookNo = n ORDER BY n
$$;
CREATE FUNCTION update_Cash_book_serial(EntBookNo integer DEFAULT NULL, EntBookName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT set_book('cash', $1, $2, '1') $$;

-- Remembers the book chosen for document kind VBook.
CREATE FUNCTION select_books(VBook text DEFAULT NULL, BookNo integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SelectedBook_tb VALUES ($1, $2, $3, $4)
    ON CONFLICT (VBook) DO UPDATE SET BookNo = EXCLUDED.BookNo, BookName = EXCLUDED.BookName, StartNo = EXCLUDED.StartNo
$$;

-- Sets (or, when empty, removes) the password of book BookNo of document kind Vocher.
CREATE FUNCTION SetBookPassword(BookNo text DEFAULT NULL, BookPassword text DEFAULT NULL, Vocher text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM BookPassword_tb WHERE Vocher = $3 AND BookNo = $1;
    INSERT INTO BookPassword_tb SELECT $3, $1, $2 WHERE coalesce($2, '') <> '';
$$;

-- Gives book TargetBook of document kind Voucher the per-book settings of book SourceBook:
-- default cost centre, payment accounts and report templates.
CREATE FUNCTION get_book_from_another(SourceBook integer DEFAULT NULL, TargetBook integer DEFAULT NULL, Voucher text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM CostSettingInVoucher_tb WHERE VocherName = $3 AND BookNo = $2::text;
    INSERT INTO CostSettingInVoucher_tb SELECT VocherName, $2::text, CostID, ForceCostCenter
    FROM CostSettingInVoucher_tb WHERE VocherName = $3 AND BookNo = $1::text;
    DELETE FROM CashPayMethod_tb WHERE Voucher = $3 AND Book = $2::text;
    INSERT INTO CashPayMethod_tb SELECT Voucher, $2::text, ID, AccID FROM CashPayMethod_tb WHERE Voucher = $3 AND Book = $1::text;
    DELETE FROM FastReportVoucher_tb WHERE Vocher = $3 AND book = $2::text;
    INSERT INTO FastReportVoucher_tb SELECT Vocher, $2::text, FastReportName1, FastReportName2, FastReportName3
    FROM FastReportVoucher_tb WHERE Vocher = $3 AND book = $1::text;
$$;

-- ===== Per-book settings of the documents =====

-- Default cost centre of a document kind and book, always one row: 0 code, 1 name, 2 required ('True'/'False').
CREATE FUNCTION getCostSettingInVoucher(VocherName text DEFAULT NULL, BookNo text DEFAULT NULL)
RETURNS TABLE("CostID" text, "CostName" text, "ForceCostCenter" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(s.CostID, ''), coalesce(c.CostName, ''), coalesce(s.ForceCostCenter, 'False')
    FROM (SELECT 1) one
    LEFT JOIN CostSettingInVoucher_tb s ON s.VocherName = $1 AND s.BookNo = $2
    LEFT JOIN Cost_tb c ON c.CostID = s.CostID
$$;

-- Stores the default cost centre of a document kind and book and whether one is required.
CREATE FUNCTION UpdateCostSettingInVoucher(VocherName text DEFAULT NULL, BookNo text DEFAULT NULL, CostID text DEFAULT NULL,
    ForceCostCenter text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CostSettingInVoucher_tb VALUES ($1, $2, $3, coalesce($4, 'False'))
    ON CONFLICT (VocherName, BookNo) DO UPDATE SET CostID = EXCLUDED.CostID, ForceCostCenter = EXCLUDED.ForceCostCenter
$$;

-- Payment accounts of a document kind and book, in order: 0 account code, 1 name (English when Lang is 'en').
CREATE FUNCTION GetCashPayMethodtoApplyPay(Voucher text DEFAULT NULL, Book text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT m.AccID, CASE WHEN $3 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END
    FROM CashPayMethod_tb m LEFT JOIN AccountTree_tb a ON a.AccID = m.AccID
    WHERE m.Voucher = $1 AND m.Book = $2 AND coalesce(m.AccID, '') <> ''
    ORDER BY m.ID
$$;

-- ===== Printing =====

-- Letterhead switches of grid printing: 0 phone, 1 fax, 2 P.O. box, 3 address, 4 tax number,
-- 5 letterhead on the first page only, 6 logo, 7 logo height, 8 logo width.
CREATE FUNCTION get_print_option()
RETURNS TABLE("chkTel" boolean, "chkFax" boolean, "chkBox" boolean, "chkAddress" boolean, "chkTax" boolean,
    "chkFirstPage" boolean, "printLogo" boolean, "LogoHight" integer, "LogoWidth" integer)
LANGUAGE sql STABLE AS $$
    SELECT chkTel, chkFax, chkBox, chkAddress, chkTax, chkFirstPage, printLogo, LogoHight, LogoWidth FROM PrintOption_tb LIMIT 1
$$;

-- Back to the default FastReport row (no templates chosen), keeping the on/off switch.
CREATE FUNCTION deleteFastReportRpt() RETURNS void
LANGUAGE sql AS $$
    WITH old AS (DELETE FROM FastReportRpt_tb RETURNING IsUseFastReport)
    INSERT INTO FastReportRpt_tb (IsUseFastReport) SELECT coalesce(bool_or(IsUseFastReport), false) FROM old;
$$;

-- ===== Maintenance and balances =====

-- Database maintenance: every user's menu-rights flags set (NULL -> false), rights of removed users
-- dropped, planner statistics refreshed.
CREATE FUNCTION aaaaaamaintanance1(DB text DEFAULT NULL, lang text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM update_null_permmision(UserName) FROM MenuPermission_tb;
    DELETE FROM MenuPermission_tb m WHERE NOT EXISTS (SELECT 1 FROM Users_tb u WHERE u.UserName = m.UserName);
    DELETE FROM UserCmdSecure_tb m WHERE NOT EXISTS (SELECT 1 FROM Users_tb u WHERE u.UserName = m.UserName);
    ANALYZE;
END $$;

-- Recalculates every account's balance (debit - credit of its journal lines and those of the accounts
-- under it); returns the accounts with their new balances.
CREATE FUNCTION update_all_balance() RETURNS TABLE("AccID" text, "Balance" numeric)
LANGUAGE sql AS $$
    WITH RECURSIVE sub(top, acc) AS (
        SELECT AccID, AccID FROM AccountTree_tb
        UNION SELECT s.top, a.AccID FROM sub s JOIN AccountTree_tb a ON a.AccRoot = s.acc),
    mv AS (SELECT AccID, sum(coalesce(Debit, 0) - coalesce(Credit, 0)) AS b FROM AccEntrace
           WHERE AccID IS NOT NULL AND coalesce(InRecycle, 'no') <> 'yes' GROUP BY AccID),
    tot AS (SELECT top, coalesce(sum(mv.b), 0) AS b FROM sub LEFT JOIN mv ON mv.AccID = sub.acc GROUP BY top)
    UPDATE AccountTree_tb t SET Balance = tot.b FROM tot WHERE t.AccID = tot.top
    RETURNING t.AccID, t.Balance
$$;

-- The same for the cost centres (journal lines by CostID, centres under CostRoot).
CREATE FUNCTION update_Cost_balance() RETURNS void
LANGUAGE sql AS $$
    WITH RECURSIVE sub(top, cst) AS (
        SELECT CostID, CostID FROM Cost_tb
        UNION SELECT s.top, c.CostID FROM sub s JOIN Cost_tb c ON c.CostRoot = s.cst),
    mv AS (SELECT CostID, sum(coalesce(Debit, 0) - coalesce(Credit, 0)) AS b FROM AccEntrace
           WHERE CostID IS NOT NULL AND coalesce(InRecycle, 'no') <> 'yes' GROUP BY CostID),
    tot AS (SELECT top, coalesce(sum(mv.b), 0) AS b FROM sub LEFT JOIN mv ON mv.CostID = sub.cst GROUP BY top)
    UPDATE Cost_tb t SET Balance = tot.b FROM tot WHERE t.CostID = tot.top
$$;

-- Recalculates every item's balance in units 1..3 from the journal's quantities in and out.
CREATE FUNCTION update_prd_balance() RETURNS void
LANGUAGE sql AS $$
    UPDATE Product_tb p SET PrdBalance = coalesce(m.b1, 0), PrdBalance1 = coalesce(m.b2, 0), PrdBalance2 = coalesce(m.b3, 0)
    FROM Product_tb q LEFT JOIN (SELECT PrdID, sum(QtyIn1 - QtyOut1) AS b1, sum(QtyIn2 - QtyOut2) AS b2, sum(QtyIn3 - QtyOut3) AS b3
                                 FROM AccEntrace WHERE PrdID IS NOT NULL AND coalesce(InRecycle, 'no') <> 'yes' GROUP BY PrdID) m
                      ON m.PrdID = q.ProductCode
    WHERE p.PrdID = q.PrdID
$$;
