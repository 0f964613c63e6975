-- Borrowing (BL.Borrow; PL/Stock frmBorrow, borrowList, BorrowInvoiced): a borrow card lends items to a
-- customer and takes them back (each line's quantities out and in, in the item's three units); the
-- lines are listed and marked invoiced. Same conventions as 10-start.sql.

-- ===== Tables =====

-- A card: its number, date, customer and remarks.
CREATE TABLE Borrow_tb (
    BorrowID integer PRIMARY KEY,
    BorrowDate date DEFAULT current_date,
    AccID text,
    Remarks text
);

-- Its lines, with the card's date and customer; ID stays the line's own when the card is saved again.
CREATE TABLE BorrowDetail_tb (
    ID integer PRIMARY KEY,
    BorrowID integer NOT NULL,
    BorrowDate date,
    PrdID text, Unit text,
    QtyIn1 numeric, QtyIn2 numeric, QtyIn3 numeric,
    QtyOut1 numeric, QtyOut2 numeric, QtyOut3 numeric,
    Detles text, Stor text, AccID text,
    Invoiced boolean DEFAULT false
);
CREATE INDEX BorrowDetail_tb_card ON BorrowDetail_tb (BorrowID);
CREATE SEQUENCE BorrowDetail_seq;

-- The card's kept display switches: the second and third quantities, the store.
CREATE TABLE BorrowOption_tb (qty1 boolean, qty2 boolean, Stor boolean);

-- ===== The card (frmBorrow) =====

-- The next card number.
CREATE FUNCTION get_last_Borrow_ID() RETURNS TABLE("BorrowID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(BorrowID), 0) + 1 FROM Borrow_tb $$;

-- A new card numbered BorrowID, dated today.
CREATE FUNCTION add_Borrow_no(BorrowID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Borrow_tb (BorrowID) VALUES ($1) $$;

CREATE FUNCTION Update_BorrowNo(BorrowID integer DEFAULT NULL, BorrowDate date DEFAULT NULL, AccID text DEFAULT NULL,
    Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Borrow_tb SET BorrowDate = $2, AccID = $3, Remarks = rtrim($4) WHERE Borrow_tb.BorrowID = $1 $$;

-- The cards in number order: 0 number, 1 date, 2 customer, 3 its name, 4 remarks.
CREATE FUNCTION get_last_Borrow_no()
RETURNS TABLE("BorrowID" integer, "BorrowDate" date, "AccID" text, "AccName" text, "Remarks" text)
LANGUAGE sql STABLE AS $$
    SELECT h.BorrowID, h.BorrowDate, h.AccID, a.AccName, h.Remarks
    FROM Borrow_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    ORDER BY h.BorrowID
$$;

-- The next line ID (never given twice, so a line saved again keeps its own).
CREATE FUNCTION get_last_BorrowDeteles_ID() RETURNS TABLE("ID" bigint)
LANGUAGE sql AS $$ SELECT nextval('BorrowDetail_seq') $$;

CREATE FUNCTION Add_borrowDeteles(BorrowID integer DEFAULT NULL, BorrowDate date DEFAULT NULL, PrdID text DEFAULT NULL,
    Unit text DEFAULT NULL, QtyIn1 numeric DEFAULT NULL, QtyIn2 numeric DEFAULT NULL, QtyIn3 numeric DEFAULT NULL,
    QtyOut1 numeric DEFAULT NULL, QtyOut2 numeric DEFAULT NULL, QtyOut3 numeric DEFAULT NULL, Detles text DEFAULT NULL,
    Stor text DEFAULT NULL, AccID text DEFAULT NULL, Invoiced boolean DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO BorrowDetail_tb (BorrowID, BorrowDate, PrdID, Unit, QtyIn1, QtyIn2, QtyIn3, QtyOut1, QtyOut2, QtyOut3,
        Detles, Stor, AccID, Invoiced, ID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, coalesce($14, false), $15)
$$;

-- The card's lines dropped before they are written again.
CREATE FUNCTION DeleteBorrowUpdate(BorrowID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM BorrowDetail_tb WHERE BorrowDetail_tb.BorrowID = $1 $$;

CREATE FUNCTION DeleteBorrowNo(BorrowID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM BorrowDetail_tb WHERE BorrowDetail_tb.BorrowID = $1;
    DELETE FROM Borrow_tb WHERE Borrow_tb.BorrowID = $1;
$$;

-- Card BorrowID's lines in the grid's columns: 0 row, 1 item, 2 name, 3 unit, 4-6 quantity out in the
-- three units, 7-9 quantity back, 10 details, 11 store, 12 invoiced, 13 line ID.
CREATE FUNCTION get_last_Borrow_deteles(BorrowID text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "معار 1" text, "معار 2" text,
    "معار 3" text, "مرتجع 1" text, "مرتجع 2" text, "مرتجع 3" text, "البيان" text, "المستودع" text, "مفوتر" boolean,
    "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.ID))::text, l.PrdID, p.ProductName, l.Unit, l.QtyOut1::text, l.QtyOut2::text,
        l.QtyOut3::text, l.QtyIn1::text, l.QtyIn2::text, l.QtyIn3::text, l.Detles, l.Stor, coalesce(l.Invoiced, false), l.ID
    FROM BorrowDetail_tb l LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE l.BorrowID::text = trim($1)
    ORDER BY l.ID
$$;

CREATE FUNCTION getBorrowOption() RETURNS TABLE(qty1 boolean, qty2 boolean, "Stor" boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(o.qty1, false), coalesce(o.qty2, false), coalesce(o.Stor, false)
    FROM (SELECT 1) one LEFT JOIN (SELECT * FROM BorrowOption_tb LIMIT 1) o ON true
$$;

CREATE FUNCTION setBorrowOption(qty1 boolean DEFAULT NULL, qty2 boolean DEFAULT NULL, Stor boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM BorrowOption_tb;
    INSERT INTO BorrowOption_tb VALUES ($1, $2, $3);
$$;

-- Card number Doc for the document finder: 0 its position among the cards (get_last_Borrow_no's order, from 1).
CREATE FUNCTION search_Borrow_entrace(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT BorrowID, row_number() OVER (ORDER BY BorrowID) AS p FROM Borrow_tb) s WHERE s.BorrowID::text = trim($1)
$$;

-- ===== The list (borrowList) and the invoicing (BorrowInvoiced) =====

-- The lines of customer AccID, between date1 and date2, of the day Date, of month (its number) and
-- item prdID, invoiced or not (Invoiced; either when NULL): 0 card, 1 date, 2 customer, 3 its name,
-- 4 item, 5 name, 6 unit, 7 out, 8 back, 9 still out, 10 details, 11 store, 12 invoiced.
CREATE TYPE borrow_line AS ("رقم البطاقة" integer, "التاريخ" date, "رمز العميل" text, "اسم العميل" text,
    "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "معار" numeric, "مرتجع" numeric, "الباقي" numeric, "البيان" text,
    "المستودع" text, "مفوتر" boolean);

CREATE FUNCTION borrow_lines(AccID text, date1 date, date2 date, "Date" date, prdID text, month text, Invoiced boolean)
RETURNS SETOF borrow_line
LANGUAGE sql STABLE AS $$
    SELECT l.BorrowID, l.BorrowDate, l.AccID, a.AccName, l.PrdID, p.ProductName, l.Unit, l.QtyOut1, l.QtyIn1,
        coalesce(l.QtyOut1, 0) - coalesce(l.QtyIn1, 0), l.Detles, l.Stor, coalesce(l.Invoiced, false)
    FROM BorrowDetail_tb l
    LEFT JOIN AccountTree_tb a ON a.AccID = l.AccID
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    WHERE ($1 IS NULL OR l.AccID = $1) AND ($2 IS NULL OR l.BorrowDate >= $2) AND ($3 IS NULL OR l.BorrowDate <= $3)
      AND ($4 IS NULL OR l.BorrowDate = $4) AND ($5 IS NULL OR l.PrdID = $5)
      AND ($6 IS NULL OR extract(month FROM l.BorrowDate)::text = trim($6))
      AND ($7 IS NULL OR coalesce(l.Invoiced, false) = $7)
    ORDER BY l.BorrowDate, l.BorrowID, l.ID
$$;

CREATE FUNCTION get_last_Borrow_List(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    "Date" date DEFAULT NULL, prdID text DEFAULT NULL, month text DEFAULT NULL)
RETURNS SETOF borrow_line LANGUAGE sql STABLE AS $$ SELECT * FROM borrow_lines($1, $2, $3, $4, $5, $6, NULL) $$;

CREATE FUNCTION BorrowInvoiced(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    "Date" date DEFAULT NULL, prdID text DEFAULT NULL, month text DEFAULT NULL, Invoiced boolean DEFAULT NULL)
RETURNS SETOF borrow_line LANGUAGE sql STABLE AS $$ SELECT * FROM borrow_lines($1, $2, $3, $4, $5, $6, coalesce($7, false)) $$;

-- Invoiced or not.
CREATE FUNCTION BorrowInvoiced1(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    "Date" date DEFAULT NULL, prdID text DEFAULT NULL, month text DEFAULT NULL)
RETURNS SETOF borrow_line LANGUAGE sql STABLE AS $$ SELECT * FROM borrow_lines($1, $2, $3, $4, $5, $6, NULL) $$;

-- The lines not invoiced yet that the same filters find are marked invoiced, Detles their details.
CREATE FUNCTION SetBorrowInvoiced(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    "Date" date DEFAULT NULL, prdID text DEFAULT NULL, month text DEFAULT NULL, Detles text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE BorrowDetail_tb l SET Invoiced = true, Detles = $7
    WHERE NOT coalesce(l.Invoiced, false)
      AND ($1 IS NULL OR l.AccID = $1) AND ($2 IS NULL OR l.BorrowDate >= $2) AND ($3 IS NULL OR l.BorrowDate <= $3)
      AND ($4 IS NULL OR l.BorrowDate = $4) AND ($5 IS NULL OR l.PrdID = $5)
      AND ($6 IS NULL OR extract(month FROM l.BorrowDate)::text = trim($6))
$$;
