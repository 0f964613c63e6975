-- Pieces many documents share: the general currency's names for amounts in words (BL.CurrencyInfo),
-- the second list of stored remarks (frmRemarks2), and the names and order of a document book's grid
-- columns (getColName of the documents, frmColName, frmColOrder). Same conventions as 10-start.sql.

-- The second list of remembered remark texts (add_remarks1), as Remarks_tb is for the first.
CREATE TABLE Remarks1_tb (
    Remarks text PRIMARY KEY
);

-- A document book's grid columns, per document (Voucher), book and language: the column's own
-- name, the user's name for it (empty: the own name), and its display position.
CREATE TABLE ColName_tb (
    Voucher text NOT NULL,
    Book integer NOT NULL,
    Lang text NOT NULL DEFAULT '',
    ID integer NOT NULL,
    ColName text,
    NewColName text DEFAULT '',
    ColOrder integer,
    PRIMARY KEY (Voucher, Book, Lang, ID)
);

-- ===== Amount in words =====

-- The default currency's names for amounts in words (CurrencyInfo.Currencies1.Gencurrency); no row
-- when no default currency is set.
CREATE FUNCTION getDeffCrnToWord()
RETURNS TABLE("CurrencyID" integer, "CurrencyCode" text, "IsCurrencyNameFeminine" boolean,
    "EnglishCurrencyName" text, "EnglishPluralCurrencyName" text, "EnglishCurrencyPartName" text, "EnglishPluralCurrencyPartName" text,
    "Arabic1CurrencyName" text, "Arabic2CurrencyName" text, "Arabic310CurrencyName" text, "Arabic1199CurrencyName" text,
    "Arabic1CurrencyPartName" text, "Arabic2CurrencyPartName" text, "Arabic310CurrencyPartName" text, "Arabic1199CurrencyPartName" text,
    "PartPrecision" integer, "IsCurrencyPartNameFeminine" boolean)
LANGUAGE sql STABLE AS $$
    SELECT CurrencyID, CurrencyCode, coalesce(IsCurrencyNameFeminine, false),
        EnglishCurrencyName, EnglishPluralCurrencyName, EnglishCurrencyPartName, EnglishPluralCurrencyPartName,
        Arabic1CurrencyName, Arabic2CurrencyName, Arabic310CurrencyName, Arabic1199CurrencyName,
        Arabic1CurrencyPartName, Arabic2CurrencyPartName, Arabic310CurrencyPartName, Arabic1199CurrencyPartName,
        PartPrecision, coalesce(IsCurrencyPartNameFeminine, false)
    FROM Currency_tb WHERE IsDefault ORDER BY CurrencyID LIMIT 1
$$;

-- ===== Remarks, second list =====

-- Remembered remark texts of the second list (column 0).
CREATE FUNCTION get_remarks1() RETURNS TABLE("Remarks" text)
LANGUAGE sql STABLE AS $$ SELECT Remarks FROM Remarks1_tb ORDER BY Remarks $$;

-- Remembers a remark text in the second list.
CREATE FUNCTION add_remarks1(Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Remarks1_tb SELECT $1 WHERE coalesce(trim($1), '') <> '' ON CONFLICT DO NOTHING $$;

-- ===== Grid columns of a document book =====

-- Column names, one row per grid column index: 0 own name, 1 user's name ('' = none), 2 index.
CREATE FUNCTION GetColName(Voucher text DEFAULT NULL, Book integer DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("اسم العمود" text, "الاسم الجديد" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT ColName, coalesce(NewColName, ''), ID FROM ColName_tb
    WHERE Voucher = $1 AND Book = $2 AND Lang = coalesce($3, '') ORDER BY ID
$$;

-- Column order, in display order: 0 name shown, 1 display position, 2 index.
CREATE FUNCTION GetColOrer(Voucher text DEFAULT NULL, Book integer DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("اسم العمود" text, "الترتيب" integer, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(nullif(NewColName, ''), ColName), ColOrder, ID FROM ColName_tb
    WHERE Voucher = $1 AND Book = $2 AND Lang = coalesce($3, '') ORDER BY ColOrder, ID
$$;

-- Stores grid column ID of a book with its own name and display position (kept if already stored).
CREATE FUNCTION AddColName(Voucher text DEFAULT NULL, Book integer DEFAULT NULL, ColName text DEFAULT NULL,
    NewColName text DEFAULT NULL, Lang text DEFAULT NULL, ID integer DEFAULT NULL, ColOrder integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ColName_tb (Voucher, Book, Lang, ID, ColName, NewColName, ColOrder)
    VALUES ($1, $2, coalesce($5, ''), $6, $3, coalesce($4, ''), $7)
    ON CONFLICT (Voucher, Book, Lang, ID) DO NOTHING
$$;

-- The user's name for grid column ID ('' goes back to the own name).
CREATE FUNCTION UpdateColName(Voucher text DEFAULT NULL, Book integer DEFAULT NULL, ColName text DEFAULT NULL,
    NewColName text DEFAULT NULL, Lang text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ColName_tb SET NewColName = coalesce($4, '')
    WHERE Voucher = $1 AND Book = $2 AND Lang = coalesce($5, '') AND ID = $6
$$;

-- The display position of grid column ID.
CREATE FUNCTION UpdateColOrder(Voucher text DEFAULT NULL, Book integer DEFAULT NULL, ColOrder integer DEFAULT NULL,
    Lang text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ColName_tb SET ColOrder = $3
    WHERE Voucher = $1 AND Book = $2 AND Lang = coalesce($4, '') AND ID = $5
$$;
