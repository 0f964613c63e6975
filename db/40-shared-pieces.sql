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

-- ===== Saving a generated journal entry =====
-- The payroll entry, the overheads' distribution to projects, the currency-difference settlement and
-- the point-of-sale entry save what frmSalaryEntry shows as a journal voucher, as the journal voucher
-- does (entvoucher): a header in Ent_tb (db/42-documents.sql, hence plpgsql: the table comes later)
-- and its lines in AccEntrace, tied by Doc, under one operation number (OP).

-- The next journal voucher id (column 0): the voucher's form asks for it while the voucher it
-- leaves is still shown, so the id of that Doc is not the answer.
CREATE FUNCTION get_last_entID(Doc text DEFAULT NULL) RETURNS TABLE("EntID" integer)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT coalesce(max(e.ID), 0) + 1 FROM Ent_tb e;
END $$;

-- The next number in journal voucher book EntBookNo (column 0): 1 for an empty book (the caller
-- then takes the book's first number).
CREATE FUNCTION get_ent_no(EntBookNo integer DEFAULT NULL) RETURNS TABLE("EntNo" integer)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT coalesce(max(e.VoucherNo), 0) + 1 FROM Ent_tb e WHERE e.BookNo = $1;
END $$;

-- A journal voucher's header.
CREATE FUNCTION add_ent_no(EntNo integer DEFAULT NULL, EntDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Entpost text DEFAULT NULL, Doc text DEFAULT NULL, EntBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    EntID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO Ent_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, $3, coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10);
END $$;

-- A journal voucher's line (its header's id goes with the header; the line is tied to it by Doc).
CREATE FUNCTION add_ent_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    EntNo integer DEFAULT NULL, EntID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
    Project text DEFAULT NULL, OtherAccID text DEFAULT NULL, PrdID text DEFAULT NULL, Unit text DEFAULT NULL,
    Stor text DEFAULT NULL, Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    AccBook text DEFAULT NULL, OP numeric DEFAULT NULL, Rak text DEFAULT NULL, Qty33 numeric DEFAULT NULL,
    TaxType text DEFAULT NULL, PrdTyp text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL, TaxNo text DEFAULT NULL,
    RowDescount numeric DEFAULT NULL, Sno text DEFAULT NULL, CurrencyID text DEFAULT NULL, DebitCurrency numeric DEFAULT NULL,
    CreditCurrency numeric DEFAULT NULL, CurrenctEq numeric DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, EntNo, InRecycle, CostID, Project,
        OtherAccID, PrdID, Unit, Stor, Qty1, Qty2, Price1, AccBook, OP, Rak, Qty3, TaxType, PrdTyp, LoacalizationInEnt,
        TaxNo, RowDescount, SNo, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq, SerialNumber)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12,
        $13, $14, $15, $16, coalesce($17, 0), coalesce($18, 0), coalesce($19, 0), $20, $21, $22, coalesce($23, 0), $24, $25,
        coalesce($26, '1'), $27, $28, $29, $30, coalesce($31, 0), coalesce($32, 0), $33, coalesce($34, ''))
$$;

-- The next operation number (column 0).
CREATE FUNCTION get_last_op() RETURNS TABLE("OP" numeric)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(OP) + 1, 1) FROM AccEntrace $$;

-- The operation number Doc's lines already have (no row when it has none).
CREATE FUNCTION Chech_op_exist(Doc text DEFAULT NULL) RETURNS TABLE("OP" numeric)
LANGUAGE sql STABLE AS $$ SELECT OP FROM AccEntrace WHERE Doc = $1 AND OP IS NOT NULL LIMIT 1 $$;
