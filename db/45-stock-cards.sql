-- Functions of the item cards (frmStockRecord, the item transfer dialog), the warehouse settings
-- (frmStorSetting, the unit import), the assembly kits and the unit and price lookups of their lines
-- (frmAssemblyKit). Same
-- conventions as 10-start.sql. An item's movements are its journal lines (AccEntrace.PrdID is the
-- item code; lines in the recycle bin, InRecycle 'yes', do not count); quantities QtyIn1..3 - QtyOut1..3.

-- ===== Tables =====

-- The final accounts of the stock of each item type (ItemID 1..8, the item card's types): opening
-- stock (FirstFinalAcc) and closing stock (LastFinalAcc).
CREATE TABLE StockAccFinal_tb (
    ItemID integer PRIMARY KEY,
    ItemType text,
    EnItemType text,
    FirstFinalAcc text,
    LastFinalAcc text
);
INSERT INTO StockAccFinal_tb (ItemID, ItemType, EnItemType) VALUES
    (1, 'مادة تجارية', 'Commercial Item'), (2, 'مادة تامة التصنيع', 'Finshed Product'), (3, 'مادة أوليًة', 'Raw Matirial'),
    (4, 'مادة قيد التشغيل', 'Under Process Item'), (5, 'مادة نصف مصنًعة', 'Semi Finished Product'),
    (6, 'مادة خدميًة', 'Service Item'), (7, 'بدون رصيد', 'Without Balance'), (8, 'مادة أخرى', 'Other Item');

-- The opening stock document (frmOpenStock), a single one: its date, remarks, posting state and the
-- grid's column switches (update_open_Stock_option's parameters); its lines are the journal lines of
-- Doc 'الأرصدة الافتتاحية'.
CREATE TABLE OpenStock_tb (
    ID integer PRIMARY KEY DEFAULT 1,
    AccDate date,
    Remarks text DEFAULT '',
    Post text DEFAULT 'غير مرحل',
    chkStor boolean NOT NULL DEFAULT true, ChkQty boolean NOT NULL DEFAULT false, chkRak boolean NOT NULL DEFAULT false,
    chkRemarks boolean NOT NULL DEFAULT false, chkUnit boolean NOT NULL DEFAULT true, chkQty3 boolean NOT NULL DEFAULT false,
    chkExpiryDate boolean NOT NULL DEFAULT false, SerialNo boolean NOT NULL DEFAULT false, CostCol boolean NOT NULL DEFAULT false,
    CmbDefulPrice text DEFAULT '', chkPartNum boolean NOT NULL DEFAULT false
);
INSERT INTO OpenStock_tb DEFAULT VALUES;

-- ===== Item card =====

-- Every item in the order the card moves through them (creation order), one row as the card reads it:
-- 0 code, 1 name, 2 description, 3 remarks, 4..5 code digits 1..2, 6 id, 7..11 category keys 1..5,
-- 12..13 units 1..2, 14..15 their factors, 16 package type, 17..21 five prices of unit 1, 22..26 of
-- unit 2, 27 store, 28 shelf, 29..32 code digits 3..6, 33 item type, 34 unit 3, 35..36 unit factors
-- 2-3 and 3-3, 37 unit layout, 38..42 prices of unit 3, 43..45 minimum and 46..48 maximum quantities,
-- 49..53 price without tax flags, 54 tax type, 55 origin, 56 English name, 57 barcode, 58..60 balance
-- in units 1..3, 61 size, 62 tax on profit margin, 63..66 sales and purchase accounts with names,
-- 67 zero tax, 68..73 width, length, height, weight, area, volume, 74..79 average and last cost,
-- 80..84 automatic prices, 85 tax percentage, 86 price includes tax, 87..90 stock and cost-of-goods
-- accounts with names, 91..92 barcodes of units 2..3, 93 part number, 94..95 quantity commission.
CREATE FUNCTION novigate_prd(Lang text DEFAULT NULL)
RETURNS TABLE("ProductCode" text, "ProductName" text, "Des" text, "Remarks" text, "Dgt1" integer, "Dgt2" integer,
    "PrdID" integer, "Key1" text, "Key2" text, "Key3" text, "Key4" text, "Key5" text, "Unit1" text, "Unit2" text,
    "UnitVal1" text, "UnitVal2" text, "PakegeType" text, "Unit1Price" text, "Unit1Price1" text, "Unit1Price2" text,
    "Unit1Price3" text, "Unit1Price4" text, "Unit2Price" text, "Unit2Price1" text, "Unit2Price2" text,
    "Unit2Price3" text, "Unit2Price4" text, "Stor" text, "Rak" text, "Dgt3" integer, "Dgt4" integer, "Dgt5" integer,
    "Dgt6" integer, "ItemType" text, "Unit3" text, "UnitVal23" text, "UnitVal33" text, "UnitRdb" text,
    "Unit3Price" text, "Unit3Price1" text, "Unit3Price2" text, "Unit3Price3" text, "Unit3Price4" text,
    "MinQty1" text, "MinQty2" text, "MinQty3" text, "MaxQty1" text, "MaxQty2" text, "MaxQty3" text,
    "WithOutTax" boolean, "WithOutTax1" boolean, "WithOutTax2" boolean, "WithOutTax3" boolean, "WithOutTax4" boolean,
    "TaxType" text, "Loacalization" text, "EnName" text, "Parcode" text, "Balance1" numeric, "Balance2" numeric,
    "Balance3" numeric, "ItmeSize" text, "TaxProfitmargin" boolean, "AccIDSales" text, "AccNameSales" text,
    "AccIDPurchas" text, "AccNamePurchas" text, "ChkTaxZero" boolean, "Width" numeric, "Length" numeric,
    "Height" numeric, "weight" numeric, "txtArea" numeric, "txtVolume" numeric, "Price1CostAvg" numeric,
    "Price2CostAvg" numeric, "Price3CostAvg" numeric, "Price1CostLast" numeric, "Price2CostLast" numeric,
    "Price3CostLast" numeric, "AutoPrice1" numeric, "AutoPrice2" numeric, "AutoPrice3" numeric, "AutoPrice4" numeric,
    "AutoPrice5" numeric, "prdTax" integer, "priceIncTax" boolean, "MatAccID" text, "MatAccName" text,
    "GoodCostAccID" text, "GoodCostAccName" text, "Parcode1" text, "Parcode2" text, "PartNamber" text,
    "chkQtyCom" boolean, "txtComAmt" numeric)
LANGUAGE sql STABLE AS $$
    SELECT p.ProductCode, p.ProductName, p.Des, p.Remarks, p.Dgt1, p.Dgt2, p.PrdID, p.Key1, p.Key2, p.Key3, p.Key4,
        p.Key5, p.Unit1, p.Unit2, p.UnitVal1, p.UnitVal2, p.PakegeType, p.Unit1Price, p.Unit1Price1, p.Unit1Price2,
        p.Unit1Price3, p.Unit1Price4, p.Unit2Price, p.Unit2Price1, p.Unit2Price2, p.Unit2Price3, p.Unit2Price4,
        p.Stor, p.Rak, p.Dgt3, p.Dgt4, p.Dgt5, p.Dgt6, p.ItemType, p.Unit3, p.UnitVal23, p.UnitVal33, p.UnitRdb,
        p.Unit3Price, p.Unit3Price1, p.Unit3Price2, p.Unit3Price3, p.Unit3Price4, p.MinQty1, p.MinQty2, p.MinQty3,
        p.MaxQty1, p.MaxQty2, p.MaxQty3, coalesce(p.WithOutTax, false), coalesce(p.WithOutTax1, false),
        coalesce(p.WithOutTax2, false), coalesce(p.WithOutTax3, false), coalesce(p.WithOutTax4, false), p.TaxType,
        p.Loacalization, p.EnName, p.Parcode, b.q1, b.q2, b.q3, p.ItmeSize, coalesce(p.TaxProfitmargin, false),
        p.AccIDSales, (SELECT AccName FROM AccountTree_tb WHERE AccID = p.AccIDSales),
        p.AccIDPurchas, (SELECT AccName FROM AccountTree_tb WHERE AccID = p.AccIDPurchas),
        coalesce(p.ChkTaxZero, false), p.Width, p.PRDLength, p.Height, p.PRDweight, p.txtArea, p.txtVolume,
        p.Price1CostAvg, p.Price2CostAvg, p.Price3CostAvg, p.Price1CostLast, p.Price2CostLast, p.Price3CostLast,
        p.AutoPrice1, p.AutoPrice2, p.AutoPrice3, p.AutoPrice4, p.AutoPrice5, p.prdTax, coalesce(p.priceIncTax, false),
        p.MatAccID, (SELECT AccName FROM AccountTree_tb WHERE AccID = p.MatAccID),
        p.GoodCostAccID, (SELECT AccName FROM AccountTree_tb WHERE AccID = p.GoodCostAccID),
        p.Parcode1, p.Parcode2, p.PartNamber, coalesce(p.chkQtyCom, false), p.txtComAmt
    FROM Product_tb p
    CROSS JOIN LATERAL (SELECT coalesce(sum(e.QtyIn1 - e.QtyOut1), 0) AS q1, coalesce(sum(e.QtyIn2 - e.QtyOut2), 0) AS q2,
                               coalesce(sum(e.QtyIn3 - e.QtyOut3), 0) AS q3
                        FROM AccEntrace e WHERE e.PrdID = p.ProductCode AND coalesce(e.InRecycle, 'no') <> 'yes') b
    ORDER BY p.PrdID
$$;

-- The item with code PrdID: 0 code, 1 its place (1-based) in novigate_prd's order.
CREATE FUNCTION searach_Prd_by_ID(PrdID text DEFAULT NULL) RETURNS TABLE("ProductCode" text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, n FROM (SELECT ProductCode, row_number() OVER (ORDER BY PrdID) AS n FROM Product_tb) p
    WHERE ProductCode = $1
$$;

-- Average (0..2) and last (3..5) cost of the item's units 1..3, as the purchases recorded them.
CREATE FUNCTION getAvfLastPriceInPrdCard(PrdID text DEFAULT NULL)
RETURNS TABLE("Avg1" numeric, "Avg2" numeric, "Avg3" numeric, "Last1" numeric, "Last2" numeric, "Last3" numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(Avg_Cost1, Price1CostAvg), coalesce(Avg_Cost2, Price2CostAvg), coalesce(Avg_Cost3, Price3CostAvg),
           coalesce(Last_price1, Price1CostLast), coalesce(Last_price2, Price2CostLast), coalesce(Last_price3, Price3CostLast)
    FROM Product_tb WHERE ProductCode = $1
$$;

-- Code checks before a save: a row when another item already has the code, name or barcode
-- (the ...1 forms leave out the item being edited, id prdID).
CREATE FUNCTION check_prd_ID(ProductCode text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode FROM Product_tb p WHERE p.ProductCode = $1 $$;

CREATE FUNCTION check_prd_ID1(ProductCode text DEFAULT NULL, prdID text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode FROM Product_tb p WHERE p.ProductCode = $1 AND p.PrdID::text <> $2 $$;

CREATE FUNCTION check_prd_name(ProductName text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode FROM Product_tb p WHERE p.ProductName = $1 $$;

CREATE FUNCTION check_prd_name1(ProductName text DEFAULT NULL, prdID text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode FROM Product_tb p WHERE p.ProductName = $1 AND p.PrdID::text <> $2 $$;

-- The barcode is looked up among the three units' barcodes.
CREATE FUNCTION check_prd_BarCode(ProductCode text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode FROM Product_tb p WHERE $1 IN (p.Parcode, p.Parcode1, p.Parcode2) $$;

CREATE FUNCTION check_prd_BarCode1(ProductCode text DEFAULT NULL, prdID text DEFAULT NULL) RETURNS TABLE("ProductCode" text)
LANGUAGE sql STABLE AS $$
    SELECT p.ProductCode FROM Product_tb p WHERE $1 IN (p.Parcode, p.Parcode1, p.Parcode2) AND p.PrdID::text <> $2
$$;

-- A row per movement of the item: an item with movements is not deleted.
CREATE FUNCTION check_prd_delete(prd text DEFAULT NULL) RETURNS TABLE("PrdID" text, "Doc" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, e.Doc FROM AccEntrace e WHERE e.PrdID = $1
    UNION ALL SELECT d.PRDID, 'AssemblyKit' FROM AssemblyKitDetail_tb d WHERE d.PRDID = $1
$$;

CREATE FUNCTION delete_prd(prd text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM Product_tb WHERE ProductCode = $1 $$;

-- The category's number within key KeyNo (its code when that is a number, else its place in the list),
-- which AutoCoding adds to the key's part of the item code.
CREATE FUNCTION get_key_index(KeyNo text DEFAULT NULL, KeyName text DEFAULT NULL) RETURNS TABLE("KeyIndex" integer)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN KeyIndex ~ '^[0-9]+$' THEN KeyIndex::integer ELSE n::integer END
    FROM (SELECT k.KeyName, k.KeyIndex, row_number() OVER (ORDER BY k.ID) AS n FROM KeyCat_tb k WHERE k.KeyNo = $1) c
    WHERE c.KeyName = $2
$$;

-- For the five categories chosen: 0..4 the categories, 5 the next serial (items with the same
-- categories + 1), the last part of an automatic item code.
CREATE FUNCTION get_last_key(Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL,
    Key4 text DEFAULT NULL, Key5 text DEFAULT NULL)
RETURNS TABLE("Key1" text, "Key2" text, "Key3" text, "Key4" text, "Key5" text, "Serial" bigint)
LANGUAGE sql STABLE AS $$
    SELECT $1, $2, $3, $4, $5, count(*) + 1 FROM Product_tb p
    WHERE coalesce(p.Key1, '') = coalesce($1, '') AND coalesce(p.Key2, '') = coalesce($2, '')
      AND coalesce(p.Key3, '') = coalesce($3, '') AND coalesce(p.Key4, '') = coalesce($4, '')
      AND coalesce(p.Key5, '') = coalesce($5, '')
$$;

-- Saving the card: add_product inserts, updat_prd updates the item with id PrdID; when its code
-- changes (ProductCode1 the old code) its movements and kit lines follow the new code. Empty code
-- digits are NULL; an empty origin is local ('1').
CREATE FUNCTION add_product(
    ProductCode text DEFAULT NULL, ProductName text DEFAULT NULL, Des text DEFAULT NULL, Remarks text DEFAULT NULL,
    Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL, Key4 text DEFAULT NULL,
    Key5 text DEFAULT NULL, Dgt1 text DEFAULT NULL, Dgt2 text DEFAULT NULL, Dgt3 text DEFAULT NULL,
    Dgt4 text DEFAULT NULL, Dgt5 text DEFAULT NULL, Dgt6 text DEFAULT NULL, Unit1 text DEFAULT NULL,
    Unit2 text DEFAULT NULL, UnitVal1 text DEFAULT NULL, UnitVal2 text DEFAULT NULL, PakegeType text DEFAULT NULL,
    Unit1Price text DEFAULT NULL, Unit1Price1 text DEFAULT NULL, Unit1Price2 text DEFAULT NULL,
    Unit1Price3 text DEFAULT NULL, Unit1Price4 text DEFAULT NULL, Unit2Price text DEFAULT NULL,
    Unit2Price1 text DEFAULT NULL, Unit2Price2 text DEFAULT NULL, Unit2Price3 text DEFAULT NULL,
    Unit2Price4 text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL, ItemType text DEFAULT NULL,
    Unit3 text DEFAULT NULL, UnitVal23 text DEFAULT NULL, UnitVal33 text DEFAULT NULL, UnitRdb text DEFAULT NULL,
    Unit3Price text DEFAULT NULL, Unit3Price1 text DEFAULT NULL, Unit3Price2 text DEFAULT NULL,
    Unit3Price3 text DEFAULT NULL, Unit3Price4 text DEFAULT NULL, MinQty1 text DEFAULT NULL,
    MinQty2 text DEFAULT NULL, MinQty3 text DEFAULT NULL, MaxQty1 text DEFAULT NULL, MaxQty2 text DEFAULT NULL,
    MaxQty3 text DEFAULT NULL, WithOutTax boolean DEFAULT NULL, WithOutTax1 boolean DEFAULT NULL,
    WithOutTax2 boolean DEFAULT NULL, WithOutTax3 boolean DEFAULT NULL, WithOutTax4 boolean DEFAULT NULL,
    TaxType text DEFAULT NULL, Loacalization text DEFAULT NULL, EnName text DEFAULT NULL,
    Parcode text DEFAULT NULL, ItmeSize text DEFAULT NULL, TaxProfitmargin boolean DEFAULT NULL,
    AccIDSales text DEFAULT NULL, AccIDPurchas text DEFAULT NULL, ChkTaxZero boolean DEFAULT NULL,
    Length numeric DEFAULT NULL, Width numeric DEFAULT NULL, Height numeric DEFAULT NULL,
    weight numeric DEFAULT NULL, txtArea numeric DEFAULT NULL, txtVolume numeric DEFAULT NULL,
    AutoPrice5 numeric DEFAULT NULL, AutoPrice1 numeric DEFAULT NULL, AutoPrice2 numeric DEFAULT NULL,
    AutoPrice3 numeric DEFAULT NULL, AutoPrice4 numeric DEFAULT NULL, prdTax integer DEFAULT NULL,
    priceIncTax boolean DEFAULT NULL, MatAccID text DEFAULT NULL, GoodCostAccID text DEFAULT NULL,
    Parcode1 text DEFAULT NULL, Parcode2 text DEFAULT NULL, PartNamber text DEFAULT NULL,
    chkQtyCom boolean DEFAULT NULL, txtComAmt numeric DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO Product_tb (ProductCode, ProductName, Des, Remarks, Key1, Key2, Key3, Key4, Key5, Dgt1, Dgt2, Dgt3, Dgt4, Dgt5, Dgt6,
        Unit1, Unit2, UnitVal1, UnitVal2, PakegeType, Unit1Price, Unit1Price1, Unit1Price2, Unit1Price3, Unit1Price4,
        Unit2Price, Unit2Price1, Unit2Price2, Unit2Price3, Unit2Price4, Stor, Rak, ItemType, Unit3, UnitVal23,
        UnitVal33, UnitRdb, Unit3Price, Unit3Price1, Unit3Price2, Unit3Price3, Unit3Price4, MinQty1, MinQty2, MinQty3,
        MaxQty1, MaxQty2, MaxQty3, WithOutTax, WithOutTax1, WithOutTax2, WithOutTax3, WithOutTax4, TaxType,
        Loacalization, EnName, Parcode, ItmeSize, TaxProfitmargin, AccIDSales, AccIDPurchas, ChkTaxZero, PRDLength,
        Width, Height, PRDweight, txtArea, txtVolume, AutoPrice5, AutoPrice1, AutoPrice2, AutoPrice3, AutoPrice4,
        prdTax, priceIncTax, MatAccID, GoodCostAccID, Parcode1, Parcode2, PartNamber, chkQtyCom, txtComAmt)
    VALUES (add_product.ProductCode, add_product.ProductName, add_product.Des, add_product.Remarks, add_product.Key1,
        add_product.Key2, add_product.Key3, add_product.Key4, add_product.Key5, nullif(add_product.Dgt1, '')::integer,
        nullif(add_product.Dgt2, '')::integer, nullif(add_product.Dgt3, '')::integer, nullif(add_product.Dgt4, '')::integer, nullif(add_product.Dgt5, '')::integer, nullif(add_product.Dgt6, '')::integer, add_product.Unit1,
        add_product.Unit2, add_product.UnitVal1, add_product.UnitVal2, add_product.PakegeType, add_product.Unit1Price,
        add_product.Unit1Price1, add_product.Unit1Price2, add_product.Unit1Price3, add_product.Unit1Price4,
        add_product.Unit2Price, add_product.Unit2Price1, add_product.Unit2Price2, add_product.Unit2Price3,
        add_product.Unit2Price4, add_product.Stor, add_product.Rak, add_product.ItemType, add_product.Unit3,
        add_product.UnitVal23, add_product.UnitVal33, add_product.UnitRdb, add_product.Unit3Price,
        add_product.Unit3Price1, add_product.Unit3Price2, add_product.Unit3Price3, add_product.Unit3Price4,
        add_product.MinQty1, add_product.MinQty2, add_product.MinQty3, add_product.MaxQty1, add_product.MaxQty2,
        add_product.MaxQty3, add_product.WithOutTax, add_product.WithOutTax1, add_product.WithOutTax2,
        add_product.WithOutTax3, add_product.WithOutTax4, add_product.TaxType,
        coalesce(nullif(add_product.Loacalization, ''), '1'), add_product.EnName, add_product.Parcode,
        add_product.ItmeSize, add_product.TaxProfitmargin, add_product.AccIDSales, add_product.AccIDPurchas,
        add_product.ChkTaxZero, add_product.Length, add_product.Width, add_product.Height, add_product.weight,
        add_product.txtArea, add_product.txtVolume, add_product.AutoPrice5, add_product.AutoPrice1,
        add_product.AutoPrice2, add_product.AutoPrice3, add_product.AutoPrice4, add_product.prdTax,
        add_product.priceIncTax, add_product.MatAccID, add_product.GoodCostAccID, add_product.Parcode1,
        add_product.Parcode2, add_product.PartNamber, add_product.chkQtyCom, add_product.txtComAmt)
$$;

CREATE FUNCTION updat_prd(
    ProductCode text DEFAULT NULL, ProductName text DEFAULT NULL, Des text DEFAULT NULL, Remarks text DEFAULT NULL,
    Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL, Key4 text DEFAULT NULL,
    Key5 text DEFAULT NULL, Dgt1 text DEFAULT NULL, Dgt2 text DEFAULT NULL, Dgt3 text DEFAULT NULL,
    Dgt4 text DEFAULT NULL, Dgt5 text DEFAULT NULL, Dgt6 text DEFAULT NULL, Unit1 text DEFAULT NULL,
    Unit2 text DEFAULT NULL, UnitVal1 text DEFAULT NULL, UnitVal2 text DEFAULT NULL, PakegeType text DEFAULT NULL,
    Unit1Price text DEFAULT NULL, Unit1Price1 text DEFAULT NULL, Unit1Price2 text DEFAULT NULL,
    Unit1Price3 text DEFAULT NULL, Unit1Price4 text DEFAULT NULL, Unit2Price text DEFAULT NULL,
    Unit2Price1 text DEFAULT NULL, Unit2Price2 text DEFAULT NULL, Unit2Price3 text DEFAULT NULL,
    Unit2Price4 text DEFAULT NULL, PrdID integer DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    ItemType text DEFAULT NULL, Unit3 text DEFAULT NULL, UnitVal23 text DEFAULT NULL, UnitVal33 text DEFAULT NULL,
    UnitRdb text DEFAULT NULL, Unit3Price text DEFAULT NULL, Unit3Price1 text DEFAULT NULL,
    Unit3Price2 text DEFAULT NULL, Unit3Price3 text DEFAULT NULL, Unit3Price4 text DEFAULT NULL,
    MinQty1 text DEFAULT NULL, MinQty2 text DEFAULT NULL, MinQty3 text DEFAULT NULL, MaxQty1 text DEFAULT NULL,
    MaxQty2 text DEFAULT NULL, MaxQty3 text DEFAULT NULL, WithOutTax boolean DEFAULT NULL,
    WithOutTax1 boolean DEFAULT NULL, WithOutTax2 boolean DEFAULT NULL, WithOutTax3 boolean DEFAULT NULL,
    WithOutTax4 boolean DEFAULT NULL, TaxType text DEFAULT NULL, Loacalization text DEFAULT NULL,
    EnName text DEFAULT NULL, ProductCode1 text DEFAULT NULL, Parcode text DEFAULT NULL,
    ItmeSize text DEFAULT NULL, TaxProfitmargin boolean DEFAULT NULL, AccIDSales text DEFAULT NULL,
    AccIDPurchas text DEFAULT NULL, ChkTaxZero boolean DEFAULT NULL, Length numeric DEFAULT NULL,
    Width numeric DEFAULT NULL, Height numeric DEFAULT NULL, weight numeric DEFAULT NULL,
    txtArea numeric DEFAULT NULL, txtVolume numeric DEFAULT NULL, AutoPrice5 numeric DEFAULT NULL,
    AutoPrice1 numeric DEFAULT NULL, AutoPrice2 numeric DEFAULT NULL, AutoPrice3 numeric DEFAULT NULL,
    AutoPrice4 numeric DEFAULT NULL, prdTax integer DEFAULT NULL, priceIncTax boolean DEFAULT NULL,
    MatAccID text DEFAULT NULL, GoodCostAccID text DEFAULT NULL, Parcode1 text DEFAULT NULL,
    Parcode2 text DEFAULT NULL, PartNamber text DEFAULT NULL, chkQtyCom boolean DEFAULT NULL,
    txtComAmt numeric DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE AccEntrace SET PrdID = updat_prd.ProductCode
    WHERE PrdID = updat_prd.ProductCode1 AND updat_prd.ProductCode1 <> updat_prd.ProductCode;
    UPDATE AssemblyKitDetail_tb SET PRDID = updat_prd.ProductCode
    WHERE PRDID = updat_prd.ProductCode1 AND updat_prd.ProductCode1 <> updat_prd.ProductCode;
    UPDATE Product_tb SET
        ProductCode = updat_prd.ProductCode,
        ProductName = updat_prd.ProductName,
        Des = updat_prd.Des,
        Remarks = updat_prd.Remarks,
        Key1 = updat_prd.Key1,
        Key2 = updat_prd.Key2,
        Key3 = updat_prd.Key3,
        Key4 = updat_prd.Key4,
        Key5 = updat_prd.Key5,
        Dgt1 = nullif(updat_prd.Dgt1, '')::integer,
        Dgt2 = nullif(updat_prd.Dgt2, '')::integer,
        Dgt3 = nullif(updat_prd.Dgt3, '')::integer,
        Dgt4 = nullif(updat_prd.Dgt4, '')::integer,
        Dgt5 = nullif(updat_prd.Dgt5, '')::integer,
        Dgt6 = nullif(updat_prd.Dgt6, '')::integer,
        Unit1 = updat_prd.Unit1,
        Unit2 = updat_prd.Unit2,
        UnitVal1 = updat_prd.UnitVal1,
        UnitVal2 = updat_prd.UnitVal2,
        PakegeType = updat_prd.PakegeType,
        Unit1Price = updat_prd.Unit1Price,
        Unit1Price1 = updat_prd.Unit1Price1,
        Unit1Price2 = updat_prd.Unit1Price2,
        Unit1Price3 = updat_prd.Unit1Price3,
        Unit1Price4 = updat_prd.Unit1Price4,
        Unit2Price = updat_prd.Unit2Price,
        Unit2Price1 = updat_prd.Unit2Price1,
        Unit2Price2 = updat_prd.Unit2Price2,
        Unit2Price3 = updat_prd.Unit2Price3,
        Unit2Price4 = updat_prd.Unit2Price4,
        Stor = updat_prd.Stor,
        Rak = updat_prd.Rak,
        ItemType = updat_prd.ItemType,
        Unit3 = updat_prd.Unit3,
        UnitVal23 = updat_prd.UnitVal23,
        UnitVal33 = updat_prd.UnitVal33,
        UnitRdb = updat_prd.UnitRdb,
        Unit3Price = updat_prd.Unit3Price,
        Unit3Price1 = updat_prd.Unit3Price1,
        Unit3Price2 = updat_prd.Unit3Price2,
        Unit3Price3 = updat_prd.Unit3Price3,
        Unit3Price4 = updat_prd.Unit3Price4,
        MinQty1 = updat_prd.MinQty1,
        MinQty2 = updat_prd.MinQty2,
        MinQty3 = updat_prd.MinQty3,
        MaxQty1 = updat_prd.MaxQty1,
        MaxQty2 = updat_prd.MaxQty2,
        MaxQty3 = updat_prd.MaxQty3,
        WithOutTax = updat_prd.WithOutTax,
        WithOutTax1 = updat_prd.WithOutTax1,
        WithOutTax2 = updat_prd.WithOutTax2,
        WithOutTax3 = updat_prd.WithOutTax3,
        WithOutTax4 = updat_prd.WithOutTax4,
        TaxType = updat_prd.TaxType,
        Loacalization = coalesce(nullif(updat_prd.Loacalization, ''), '1'),
        EnName = updat_prd.EnName,
        Parcode = updat_prd.Parcode,
        ItmeSize = updat_prd.ItmeSize,
        TaxProfitmargin = updat_prd.TaxProfitmargin,
        AccIDSales = updat_prd.AccIDSales,
        AccIDPurchas = updat_prd.AccIDPurchas,
        ChkTaxZero = updat_prd.ChkTaxZero,
        PRDLength = updat_prd.Length,
        Width = updat_prd.Width,
        Height = updat_prd.Height,
        PRDweight = updat_prd.weight,
        txtArea = updat_prd.txtArea,
        txtVolume = updat_prd.txtVolume,
        AutoPrice5 = updat_prd.AutoPrice5,
        AutoPrice1 = updat_prd.AutoPrice1,
        AutoPrice2 = updat_prd.AutoPrice2,
        AutoPrice3 = updat_prd.AutoPrice3,
        AutoPrice4 = updat_prd.AutoPrice4,
        prdTax = updat_prd.prdTax,
        priceIncTax = updat_prd.priceIncTax,
        MatAccID = updat_prd.MatAccID,
        GoodCostAccID = updat_prd.GoodCostAccID,
        Parcode1 = updat_prd.Parcode1,
        Parcode2 = updat_prd.Parcode2,
        PartNamber = updat_prd.PartNamber,
        chkQtyCom = updat_prd.chkQtyCom,
        txtComAmt = updat_prd.txtComAmt
    WHERE Product_tb.PrdID = updat_prd.PrdID
$$;

-- ===== Moving an item's transactions to another item (frmPrdTransAction) =====

-- The target item PrdID1 (0 code, 1 name) when it exists and is not the item PrdID itself.
CREATE FUNCTION PrdTransActionChk(PrdID text DEFAULT NULL, PrdID1 text DEFAULT NULL)
RETURNS TABLE("ProductCode" text, "ProductName" text)
LANGUAGE sql STABLE AS $$ SELECT ProductCode, ProductName FROM Product_tb WHERE ProductCode = $2 AND $2 <> $1 $$;

-- Every movement and kit line of item PrdID becomes item PrdID1's.
CREATE FUNCTION PrdTransAction(PrdID text DEFAULT NULL, PrdID1 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET PrdID = $2 WHERE PrdID = $1;
    UPDATE AssemblyKitDetail_tb SET PRDID = $2 WHERE PRDID = $1
$$;

-- ===== Warehouse settings (frmStorSetting) =====

-- StorSetting_tb (the settings row get_storSetting reads) and PriceName_tb (the price names) come from
-- db/41-acc-cost-pickers.sql. Makes the settings row (the first seven flags kept as the "True" /
-- "False" text the form sends, empty for false).
CREATE FUNCTION stor_setting(Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL, Key4 text DEFAULT NULL,
    Key5 text DEFAULT NULL, AutoName text DEFAULT NULL, StorRecumet text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO StorSetting_tb (Key1, Key2, Key3, Key4, Key5, AutoName, StorRecumet)
    SELECT coalesce(nullif($1, ''), 'False'), coalesce(nullif($2, ''), 'False'),
           coalesce(nullif($3, ''), 'False'), coalesce(nullif($4, ''), 'False'),
           coalesce(nullif($5, ''), 'False'), coalesce(nullif($6, ''), 'False'),
           coalesce(nullif($7, ''), 'False')
$$;

CREATE FUNCTION update_stor_setting(Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL,
    Key4 text DEFAULT NULL, Key5 text DEFAULT NULL, AutoName text DEFAULT NULL, StorRecumet text DEFAULT NULL,
    DefultPric text DEFAULT NULL, QtyAlarm boolean DEFAULT NULL, chkContenueJard boolean DEFAULT NULL,
    chkStorLimt boolean DEFAULT NULL, PriceWarnning boolean DEFAULT NULL, chkSnNes boolean DEFAULT NULL,
    chkAutoPrice boolean DEFAULT NULL, SelectCost boolean DEFAULT NULL, AutoPrice1 numeric DEFAULT NULL,
    AutoPrice2 numeric DEFAULT NULL, AutoPrice3 numeric DEFAULT NULL, AutoPrice4 numeric DEFAULT NULL,
    AutoPrice5 numeric DEFAULT NULL, chkAutoPriceCardLevel boolean DEFAULT NULL, CostingPolicy boolean DEFAULT NULL,
    PriceWarnningBlock boolean DEFAULT NULL, QtyAlarmBalance boolean DEFAULT NULL, SelectCostPolicy text DEFAULT NULL,
    ForceCostPolice boolean DEFAULT NULL, QtyAlarmStorLevel boolean DEFAULT NULL, ForceCardPrice boolean DEFAULT NULL,
    chkAutoFillExpiryDate boolean DEFAULT NULL, IsShowBirUnit boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE StorSetting_tb SET
        Key1 = coalesce(nullif($1, ''), 'False'), Key2 = coalesce(nullif($2, ''), 'False'),
        Key3 = coalesce(nullif($3, ''), 'False'), Key4 = coalesce(nullif($4, ''), 'False'),
        Key5 = coalesce(nullif($5, ''), 'False'), AutoName = coalesce(nullif($6, ''), 'False'),
        StorRecumet = coalesce(nullif($7, ''), 'False'), DefultPric = $8,
        QtyAlarm = coalesce($9, false), chkContenueJard = coalesce($10, false), chkStorLimt = coalesce($11, false),
        PriceWarnning = coalesce($12, false), chkSnNes = coalesce($13, false), chkAutoPrice = coalesce($14, false),
        SelectCost = coalesce($15, false), AutoPrice1 = $16, AutoPrice2 = $17, AutoPrice3 = $18, AutoPrice4 = $19,
        AutoPrice5 = $20, chkAutoPriceCardLevel = coalesce($21, false), CostingPolicy = coalesce($22, false),
        PriceWarnningBlock = coalesce($23, false), QtyAlarmBalance = coalesce($24, false),
        SelectCostPolicy = $25, ForceCostPolice = coalesce($26, false), QtyAlarmStorLevel = coalesce($27, false),
        ForceCardPrice = coalesce($28, false), chkAutoFillExpiryDate = coalesce($29, false),
        IsShowBirUnit = coalesce($30, false)
$$;

-- The item category key captions and the item-code digits and separator (get_key_name reads them).
CREATE FUNCTION add_KeyName(Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL, Key4 text DEFAULT NULL,
    Key5 text DEFAULT NULL, Dgt1 text DEFAULT NULL, Dgt2 text DEFAULT NULL, Dgt3 text DEFAULT NULL, Dgt4 text DEFAULT NULL,
    Dgt5 text DEFAULT NULL, Dgt6 text DEFAULT NULL, "char" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO KeyName_tb (Key1, Key2, Key3, Key4, Key5, Dgt1, Dgt2, Dgt3, Dgt4, Dgt5, Dgt6, KeyChar)
    VALUES ($1, $2, $3, $4, $5, coalesce(nullif($6, ''), '0'), coalesce(nullif($7, ''), '0'), coalesce(nullif($8, ''), '0'),
            coalesce(nullif($9, ''), '0'), coalesce(nullif($10, ''), '0'), coalesce(nullif($11, ''), '0'), coalesce($12, ''))
$$;

CREATE FUNCTION update_key_name(Key1 text DEFAULT NULL, Key2 text DEFAULT NULL, Key3 text DEFAULT NULL, Key4 text DEFAULT NULL,
    Key5 text DEFAULT NULL, Dgt1 text DEFAULT NULL, Dgt2 text DEFAULT NULL, Dgt3 text DEFAULT NULL, Dgt4 text DEFAULT NULL,
    Dgt5 text DEFAULT NULL, Dgt6 text DEFAULT NULL, "char" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE KeyName_tb SET Key1 = $1, Key2 = $2, Key3 = $3, Key4 = $4, Key5 = $5, Dgt1 = $6, Dgt2 = $7, Dgt3 = $8,
        Dgt4 = $9, Dgt5 = $10, Dgt6 = $11, KeyChar = coalesce($12, '')
$$;

-- Price names: rows 0..5 by PriceID; SelectedOuter marks the price tier chosen as the outer price.
CREATE FUNCTION add_price_name(PriceName text DEFAULT NULL, PriceID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PriceName_tb (ID, PriceID, PriceName) VALUES ($2::integer, $2, $1) ON CONFLICT (ID) DO NOTHING
$$;

CREATE FUNCTION update_price_name(PriceName text DEFAULT NULL, PriceID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE PriceName_tb SET PriceName = $1 WHERE PriceID = $2 $$;

CREATE FUNCTION update_selecedOuter_price(rdb boolean DEFAULT NULL, PriceID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE PriceName_tb SET SelectedOuter = coalesce($1, false) WHERE PriceID = $2 $$;

-- Stores: the settings keep 50 numbered rows (add_stor) and write each one's name (update_stor_name).
CREATE FUNCTION add_stor(StorName text DEFAULT NULL, StorNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Stor_tb (StorNo, StorName) VALUES ($2, $1) ON CONFLICT (StorNo) DO NOTHING $$;

CREATE FUNCTION update_stor_name(StorName text DEFAULT NULL, StorNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Stor_tb SET StorName = $1 WHERE StorNo = $2 $$;

-- A renamed store: the items and the journal lines that name the old store take the new name.
CREATE FUNCTION UpdateStorName(OldStor text DEFAULT NULL, NewStor text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Product_tb SET Stor = $2 WHERE Stor = $1 AND $1 <> '';
    UPDATE AccEntrace SET Stor = $2 WHERE Stor = $1 AND $1 <> ''
$$;

-- Final accounts of the stock per item type: 0 the type (English with Lang 'en'), 1 opening, 2 closing.
CREATE FUNCTION get_stock_Acc_final(Lang text DEFAULT NULL)
RETURNS TABLE("نوع المادة" text, "حساب بضاعة أول المدة" text, "حساب بضاعة آخر المدة" text)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $1 = 'en' THEN EnItemType ELSE ItemType END, FirstFinalAcc, LastFinalAcc
    FROM StockAccFinal_tb ORDER BY ItemID
$$;

CREATE FUNCTION Update_Stock_acc_final(FirstFinalAcc text DEFAULT NULL, LastFinalAcc text DEFAULT NULL,
    ItemID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE StockAccFinal_tb SET FirstFinalAcc = $1, LastFinalAcc = $2 WHERE ItemID = $3::integer $$;

-- The unit list of another company database of this server (frmImportUnits): 0 name, 1 number.
-- User and Pass are the program's own login, which the stand-in's PostgreSQL does not need.
CREATE EXTENSION IF NOT EXISTS dblink;
CREATE FUNCTION Import_Units_from_DB(DatabaseName text DEFAULT NULL, "User" text DEFAULT NULL, Pass text DEFAULT NULL)
RETURNS TABLE("اسم الوحدة" text, "رقم الوحدة" integer)
LANGUAGE sql AS $$
    SELECT u.UnitName, u.UntitID
    FROM dblink(format('host=127.0.0.1 port=%s dbname=%s user=%s', inet_server_port(), $1, current_user),
                'SELECT UnitName, UntitID FROM Unit_tb ORDER BY UntitID') AS u(UnitName text, UntitID integer)
$$;

-- ===== Assembly kits (frmAssemblyKit) =====

-- The number a new kit takes.
CREATE FUNCTION get_last_Assembly_Kit_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(k.ID), 0) + 1 FROM AssemblyKit_tb k $$;

-- A new kit's header is written at once (the kit's name and remarks come with the save).
CREATE FUNCTION Add_assembly_kit_no(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO AssemblyKit_tb (ID) VALUES ($1) ON CONFLICT DO NOTHING $$;

CREATE FUNCTION update_assembly_kit_no(ID integer DEFAULT NULL, Name text DEFAULT NULL, Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AssemblyKit_tb (ID, Name, Remarks) VALUES ($1, $2, $3)
    ON CONFLICT (ID) DO UPDATE SET Name = EXCLUDED.Name, Remarks = EXCLUDED.Remarks
$$;

-- The save rewrites the kit's lines: the old ones go first.
CREATE FUNCTION Delete_Assembly_kit_update(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AssemblyKitDetail_tb WHERE AssID = $1 $$;

CREATE FUNCTION Add_assembly_kit_deteles(AssID integer DEFAULT NULL, PRDID text DEFAULT NULL, Unit text DEFAULT NULL,
    Qty numeric DEFAULT NULL, Qty1 numeric DEFAULT NULL, Qty2 numeric DEFAULT NULL, Price numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AssemblyKitDetail_tb (AssID, PRDID, Unit, Qty, Qty1, Qty2, Price) VALUES ($1, $2, $3, $4, $5, $6, $7)
$$;

CREATE FUNCTION Delete_assembly_kit(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AssemblyKitDetail_tb WHERE AssID = $1;
    DELETE FROM AssemblyKit_tb WHERE AssemblyKit_tb.ID = $1
$$;

-- ===== An item's units and prices in document lines =====

-- An item's unit factor as a number (an empty or unreadable factor counts as 1).
CREATE FUNCTION unit_factor(v text) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN replace(v, ',', '') ~ '^\s*[0-9]*\.?[0-9]+\s*$' AND replace(v, ',', '')::numeric > 0
                THEN replace(v, ',', '')::numeric ELSE 1 END
$$;

-- The item exists (a typed code is checked before the line takes it): 0 code, 1 name.
CREATE FUNCTION search_get_prd1(prd text DEFAULT NULL) RETURNS TABLE("ProductCode" text, "ProductName" text)
LANGUAGE sql STABLE AS $$ SELECT p.ProductCode, p.ProductName FROM Product_tb p WHERE p.ProductCode = $1 $$;

-- Which of the item's units (1..3) is called unit, and the item's unit layout (UnitRdb).
CREATE FUNCTION getUnitIndex(unit text DEFAULT NULL, ProductCode text DEFAULT NULL)
RETURNS TABLE("UnitIndex" integer, "UnitRdb" integer)
LANGUAGE sql STABLE AS $$
    SELECT CASE $1 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END,
           coalesce(nullif(p.UnitRdb, ''), '1')::integer
    FROM Product_tb p WHERE p.ProductCode = $2
$$;

-- A line's unit and quantities: 0 the name of unit UnitIndex, 1..3 the quantity QtyValue typed in
-- quantity column SelectedCol (1..3) expressed in units 1..3, 4 the item's unit layout. Related units:
-- with two (layout 2) one unit 1 is UnitVal1 of unit 2; with three (layout 3) one unit 1 is UnitVal23
-- of unit 2 and UnitVal33 of unit 3.
CREATE FUNCTION getPrdUnits(ProductCode text DEFAULT NULL, UnitIndex integer DEFAULT NULL, QtyValue numeric DEFAULT NULL,
    SelectedCol integer DEFAULT NULL)
RETURNS TABLE("Unit" text, "Qty1" numeric, "Qty2" numeric, "Qty3" numeric, "UnitRdb" text)
LANGUAGE sql STABLE AS $$
    SELECT CASE $2 WHEN 2 THEN p.Unit2 WHEN 3 THEN p.Unit3 ELSE p.Unit1 END,
           round(q.q1, 4), round(q.q1 * f.f2, 4), CASE WHEN p.UnitRdb = '3' THEN round(q.q1 * f.f3, 4) END,
           coalesce(nullif(p.UnitRdb, ''), '1')
    FROM Product_tb p
    CROSS JOIN LATERAL (SELECT CASE WHEN p.UnitRdb = '3' THEN unit_factor(p.UnitVal23) ELSE unit_factor(p.UnitVal1) END AS f2,
                               unit_factor(p.UnitVal33) AS f3) f
    CROSS JOIN LATERAL (SELECT CASE coalesce($4, 1) WHEN 2 THEN $3 / f.f2 WHEN 3 THEN $3 / f.f3 ELSE $3 END AS q1) q
    WHERE p.ProductCode = $1
$$;

-- The five prices of the item's unit UnitIndex (1..3), columns 0..4.
CREATE FUNCTION get_Price_For_Multi_Units(ProductCode text DEFAULT NULL, UnitIndex integer DEFAULT NULL)
RETURNS TABLE("Price1" text, "Price2" text, "Price3" text, "Price4" text, "Price5" text)
LANGUAGE sql STABLE AS $$
    SELECT CASE $2 WHEN 2 THEN p.Unit2Price WHEN 3 THEN p.Unit3Price ELSE p.Unit1Price END,
           CASE $2 WHEN 2 THEN p.Unit2Price1 WHEN 3 THEN p.Unit3Price1 ELSE p.Unit1Price1 END,
           CASE $2 WHEN 2 THEN p.Unit2Price2 WHEN 3 THEN p.Unit3Price2 ELSE p.Unit1Price2 END,
           CASE $2 WHEN 2 THEN p.Unit2Price3 WHEN 3 THEN p.Unit3Price3 ELSE p.Unit1Price3 END,
           CASE $2 WHEN 2 THEN p.Unit2Price4 WHEN 3 THEN p.Unit3Price4 ELSE p.Unit1Price4 END
    FROM Product_tb p WHERE p.ProductCode = $1
$$;

-- The price names a line's price is chosen from (the price picker's combo): 0 name, 1 id.
CREATE FUNCTION get_price_name_output() RETURNS TABLE("PriceName" text, "PriceID" text)
LANGUAGE sql STABLE AS $$ SELECT PriceName, PriceID FROM PriceName_tb ORDER BY ID $$;

-- The unit number (1..3) of each journal line of document Doc (every document without Doc), from its
-- unit's name on the item.
CREATE FUNCTION updateUnitIndexInTable(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET UnitIndex = CASE e.Unit WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END
    FROM Product_tb p WHERE p.ProductCode = e.PrdID AND ($1 IS NULL OR e.Doc = $1)
$$;

-- ===== Opening stock balances (frmOpenStock) =====

-- The document: 0 id, 1 date (as the form's date box shows it, dd/MM/yyyy), 2 remarks, 3 posting
-- state, 4..14 the grid's column switches and price in read_option's order.
CREATE FUNCTION get_open_Stock_no()
RETURNS TABLE("ID" integer, "التاريخ" text, "ملاحظات" text, "الحالة" text, "chkStor" boolean, "ChkQty" boolean,
    "chkRak" boolean, "chkRemarks" boolean, "chkUnit" boolean, "chkQty3" boolean, "chkExpiryDate" boolean,
    "SerialNo" boolean, "CostCol" boolean, "CmbDefulPrice" text, "chkPartNum" boolean)
LANGUAGE sql STABLE AS $$
    SELECT ID, to_char(AccDate, 'DD/MM/YYYY'), Remarks, Post, chkStor, ChkQty, chkRak, chkRemarks, chkUnit, chkQty3, chkExpiryDate, SerialNo,
           CostCol, CmbDefulPrice, chkPartNum
    FROM OpenStock_tb ORDER BY ID LIMIT 1
$$;

CREATE FUNCTION update_open_Stock("Date" date DEFAULT NULL, Remarks text DEFAULT NULL, Post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenStock_tb SET AccDate = $1, Remarks = $2, Post = $3 $$;

-- Posting the document (its lines follow through post_ent_deteles).
CREATE FUNCTION post_open_Stock(post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenStock_tb SET Post = $1 $$;

CREATE FUNCTION update_open_Stock_option(chkStor boolean DEFAULT NULL, ChkQty boolean DEFAULT NULL, chkUnit boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, chkRak boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkExpiryDate boolean DEFAULT NULL,
    SerialNo boolean DEFAULT NULL, CostCol boolean DEFAULT NULL, CmbDefulPrice text DEFAULT NULL, chkPartNum boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    UPDATE OpenStock_tb SET chkStor = coalesce($1, false), ChkQty = coalesce($2, false), chkUnit = coalesce($3, false),
        chkRemarks = coalesce($4, false), chkRak = coalesce($5, false), chkQty3 = coalesce($6, false),
        chkExpiryDate = coalesce($7, false), SerialNo = coalesce($8, false), CostCol = coalesce($9, false),
        CmbDefulPrice = $10, chkPartNum = coalesce($11, false)
$$;

-- One line of opening stock: the item's quantity in its units 1..3 comes in at price Price1 (per unit
-- 1), in store Stor, as a journal line of Doc, operation op, with the document's posting state.
CREATE FUNCTION add_open_stock_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    Rak text DEFAULT NULL, AccDate date DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL, op integer DEFAULT NULL,
    PrdExpiryDate date DEFAULT NULL, SerialNumber text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (PrdID, Unit, UnitIndex, Stor, QtyIn1, QtyIn2, QtyIn3, Qty1, PriceIn1, Price1, Total1, Rak, AccDate,
        Doc, Action, Remarks, OP, PrdExpiryDate, SerialNumber, CostID, post, InRecycle)
    SELECT $1, $2, CASE $2 WHEN p.Unit1 THEN 1 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3,
           coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), coalesce($4, 0), coalesce($7, 0), coalesce($7, 0),
           coalesce($4, 0) * coalesce($7, 0), $8, $9, $10, $10, $11, $12, $13::text, coalesce($14, ''), $15,
           (SELECT Post FROM OpenStock_tb ORDER BY ID LIMIT 1), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;

-- The document's lines as the grid shows them: 0 line, 1 code, 2 name, 3 unit, 4..6 quantities in
-- units 1..3, 7 price, 8 value, 9 shelf, 10 store, 11 remarks, 12 expiry date, 13 serial number,
-- 14..15 cost centre code and name, 16 part number; the figures as text, as the grid edits them.
CREATE FUNCTION get_stock_open_detels()
RETURNS TABLE("م" bigint, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "المستودع" text, "ملاحظات" text,
    "تاريخ انتهاء الصلاحية" text, "الرقم التسلسلي" text, "رمز مركز الكلفة" text, "اسم مركز الكلفة" text,
    "رقم القطعة" text)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY e.AccEntraceID), e.PrdID, p.ProductName, e.Unit, e.QtyIn1::text, e.QtyIn2::text,
           e.QtyIn3::text, e.PriceIn1::text, (e.QtyIn1 * e.PriceIn1)::text, e.Rak, e.Stor, e.Remarks, e.PrdExpiryDate,
           e.SerialNumber, e.CostID, c.CostName, p.PartNamber
    FROM AccEntrace e
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = 'الأرصدة الافتتاحية' AND coalesce(e.InRecycle, 'no') <> 'yes' AND e.PrdID IS NOT NULL
    ORDER BY e.AccEntraceID
$$;

-- The item's English name for printing ("@ProductCode " is sent with a space).
CREATE FUNCTION getPrdEnamePrint(ProductCode text DEFAULT NULL, "ProductCode " text DEFAULT NULL) RETURNS TABLE("EnName" text)
LANGUAGE sql STABLE AS $$ SELECT p.EnName FROM Product_tb p WHERE p.ProductCode = coalesce($1, $2) $$;
