-- Production: the standard production cards (bill of materials, frmStandardProdection and its picker
-- frmStnPR), the production order (frmProdections: materials issued, products received, overhead
-- lines and its journal), the production analysis (frmProdectonAnalysis) and the inventory
-- settlement (frmInventorySettlement). Same conventions as 10-start.sql. A document's lines are
-- AccEntrace rows tied to its header (Prodection_tb, InventorySettlement_tb of db/42) by Doc; they
-- count unless InRecycle is 'yes'. Item quantities are QtyIn1..3 - QtyOut1..3 (units 1..3).

-- ===== Tables =====

-- A standard production card: the product (PrdID) it makes one unit of, in unit PrdUnit, into
-- store ProdactionStor; its materials (StnPRDetail_tb, AssID the card) and its overhead lines
-- (STRCostAcc_tb, STRNO the card).
CREATE TABLE StnPR_tb (
    ID integer PRIMARY KEY,
    PrdID text, Remarks text, ProdactionStor text, PrdUnit text
);
CREATE TABLE StnPRDetail_tb (
    LineID serial PRIMARY KEY,
    AssID integer, PRDID text, Unit text,
    Qty numeric, Qty1 numeric, Qty2 numeric, Price numeric, StorDetales text
);
CREATE TABLE STRCostAcc_tb (
    LineID serial PRIMARY KEY,
    STRNO integer, AccID text, Debit numeric DEFAULT 0, Credit numeric DEFAULT 0, Deteles text,
    PrdID text, CostID text
);

-- The production order's settings per book (get_Prodection_option / update_Prodection_option).
CREATE TABLE ProdectionOption_tb (
    BookNo text PRIMARY KEY,
    Document text, chkQty boolean, chkRemarks boolean, chkQty3 boolean, Report text, AccID1 text, AccID text,
    SelectRDB text, chkStor boolean, CmbDefultPrice text, chkSerialNo boolean
);

-- A production order's lines: which part of the order a line is (LoadType 'Material' issued,
-- 'Product' received, 'Expense' an overhead line, 'Journal' a line of its journal, numbered by
-- RowNumCont), and the bill of materials a material line came from (ProdecicionSessionID).
ALTER TABLE AccEntrace ADD COLUMN ProdecicionSessionID text;

-- ===== Standard production cards =====

-- The id a new card takes.
CREATE FUNCTION get_last_StnPR_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM StnPR_tb $$;

-- The cards in the order the card form moves through them: 0 id, 1 product code, 2 its name,
-- 3 remarks, 4 production store, 5 unit.
CREATE FUNCTION get_last_StnPR_no()
RETURNS TABLE("الرقم" integer, "رمز المنتج" text, "اسم المنتج" text, "ملاحظات" text, "المستودع" text, "الوحدة" text)
LANGUAGE sql STABLE AS $$
    SELECT s.ID, s.PrdID, p.ProductName, s.Remarks, s.ProdactionStor, s.PrdUnit
    FROM StnPR_tb s LEFT JOIN Product_tb p ON p.ProductCode = s.PrdID ORDER BY s.ID
$$;

-- The card's place (1-based) in get_last_StnPR_no's order.
CREATE FUNCTION get_StnPR_by_ID(ID integer DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT n FROM (SELECT s.ID, row_number() OVER (ORDER BY s.ID) AS n FROM StnPR_tb s) t WHERE t.ID = $1
$$;

-- The cards whose product name holds every word given (the picker's search).
CREATE FUNCTION SearchStnPrd(name text DEFAULT NULL, name1 text DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "رمز المنتج" text, "اسم المنتج" text, "ملاحظات" text, "المستودع" text, "الوحدة" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM get_last_StnPR_no() c
    WHERE coalesce(c."اسم المنتج", '') || ' ' || coalesce(c."رمز المنتج", '') ILIKE '%' || coalesce($1, '') || '%'
      AND coalesce(c."اسم المنتج", '') ILIKE '%' || coalesce($2, '') || '%'
      AND coalesce(c."اسم المنتج", '') ILIKE '%' || coalesce($3, '') || '%'
      AND coalesce(c."اسم المنتج", '') ILIKE '%' || coalesce($4, '') || '%'
$$;

-- A new (empty) card, and saving its header.
CREATE FUNCTION Add_StnPR_no(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO StnPR_tb (ID) VALUES ($1) ON CONFLICT (ID) DO NOTHING $$;
CREATE FUNCTION update_StnPR_no(ID integer DEFAULT NULL, Name text DEFAULT NULL, Remarks text DEFAULT NULL,
    ProdactionStor text DEFAULT NULL, PrdUnit text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE StnPR_tb SET PrdID = $2, Remarks = $3, ProdactionStor = $4, PrdUnit = $5 WHERE ID = $1 $$;

-- The card's materials are written again on each save: the old ones go first.
CREATE FUNCTION Delete_StnPR_update(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM StnPRDetail_tb WHERE AssID = $1 $$;
CREATE FUNCTION Add_StnPR_deteles(AssID integer DEFAULT NULL, PRDID text DEFAULT NULL, Unit text DEFAULT NULL,
    Qty numeric DEFAULT NULL, Qty1 numeric DEFAULT NULL, Qty2 numeric DEFAULT NULL, Price numeric DEFAULT NULL,
    StorDetales text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO StnPRDetail_tb (AssID, PRDID, Unit, Qty, Qty1, Qty2, Price, StorDetales) VALUES ($1, $2, $3, $4, $5, $6, $7, $8)
$$;

-- Deleting a card takes its materials and overhead lines with it.
CREATE FUNCTION Delete_StnPR(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM StnPRDetail_tb WHERE AssID = $1;
    DELETE FROM STRCostAcc_tb WHERE STRNO = $1;
    DELETE FROM StnPR_tb WHERE ID = $1;
$$;

-- The card's materials as its grid shows them: 0 line, 1 code, 2 name (English with lang 'en'),
-- 3 unit, 4..6 quantities in units 1..3, 7 price, 8 value, 9 store; figures as text, as the grid edits them.
CREATE FUNCTION get_last_StnPR_deteles(ID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "المستودع" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.LineID))::text, d.PRDID,
           CASE WHEN $2 = 'en' THEN coalesce(p.EnName, p.ProductName) ELSE p.ProductName END, d.Unit,
           d.Qty::text, d.Qty1::text, d.Qty2::text, d.Price::text, (coalesce(d.Qty, 0) * coalesce(d.Price, 0))::text, d.StorDetales
    FROM StnPRDetail_tb d LEFT JOIN Product_tb p ON p.ProductCode = d.PRDID
    WHERE d.AssID::text = $1 ORDER BY d.LineID
$$;

-- The card's overhead lines: 0 line, 1 debit, 2 credit, 3 account, 4 its name, 5 details,
-- 6 cost centre, 7 its name.
CREATE FUNCTION getSTRCostAcc(STRNO integer DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY s.LineID))::text, nullif(s.Debit, 0)::text, nullif(s.Credit, 0)::text, s.AccID,
           a.AccName, s.Deteles, s.CostID, c.CostName
    FROM STRCostAcc_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID LEFT JOIN Cost_tb c ON c.CostID = s.CostID
    WHERE s.STRNO = $1 ORDER BY s.LineID
$$;
CREATE FUNCTION DeleteSTRCostAcc(STRNO integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM STRCostAcc_tb WHERE STRNO = $1 $$;
CREATE FUNCTION add_STRCostAcc_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, STRNO text DEFAULT NULL, PrdID text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO STRCostAcc_tb (STRNO, AccID, Debit, Credit, Deteles, PrdID, CostID)
    VALUES ($5::integer, $1, coalesce($2, 0), coalesce($3, 0), $4, $6, nullif($7, ''))
$$;

-- ===== Production order =====

-- The id a new order takes, and the next number in book PruchBookNo (1 when the book is empty: the
-- form then takes the book's first number). Posting state of the order (its lines follow through
-- post_ent_deteles) and the recycle bin; a book's numbering: rows out of sequence (0 number, 1 the
-- number it should have), and renumbering (db/42 document_functions).
SELECT document_functions('Prodection_tb', 'ProdectionNo', next_id => 'get_last_prodection_ID', post => 'post_Prodection_no',
    recycle => 'sent_Prodection_no_to_recycle', misnumbered => 'chck_prodection_sort', renumber => 'sort_Prodection_no');
CREATE FUNCTION get_Prodection_no(PruchBookNo integer DEFAULT NULL) RETURNS TABLE("No" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM Prodection_tb WHERE BookNo = $1 $$;

-- The orders of a book as the form reads them: 0 number, 1 date, 2 remarks, 3 posting state, 4 Doc,
-- 5 book, 6 id, 7..8 products and materials accounts, 9 book name, 10 first number, 11 save mark,
-- 12 store issued from, 13 store received into, 14..15 their shelves, 16 document info, 17..18 cost
-- centre and its name.
CREATE FUNCTION get_last_ProdectionNo(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, ID integer,
    AccID text, AccID1 text, BookName text, StartNo text, error text, storOut text, storIN text, RakOut text,
    RakIN text, VoucherInfo text, CostID text, CostName text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.AccID, h.AccID1, h.BookName, h.StartNo,
           h.error, h.storOut, h.storIN, h.RakOut, h.RakIN, h.VoucherInfo, h.CostID, c.CostName
    FROM Prodection_tb h LEFT JOIN Cost_tb c ON c.CostID = h.CostID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes' ORDER BY h.VoucherNo, h.ID
$$;

-- The header, written when a new order starts and again on each save (error '1' while its lines
-- are being written).
CREATE FUNCTION add_Prodection_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    PruchID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Prodection_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, rtrim($3), coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
$$;
CREATE FUNCTION update_Prodection_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, AccID text DEFAULT NULL,
    AccID1 text DEFAULT NULL, storOut text DEFAULT NULL, storIN text DEFAULT NULL, RakOut text DEFAULT NULL,
    RakIN text DEFAULT NULL, error text DEFAULT NULL, VoucherInfo text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Prodection_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, AccID = $7,
        AccID1 = $8, storOut = $9, storIN = $10, RakOut = $11, RakIN = $12, error = $13, VoucherInfo = $14, CostID = nullif($15, '')
    WHERE Doc = $5
$$;

-- A line of the order: a material issued (add_Prodection_deteles, out of store Stor) or a product
-- received (add_Prodection_deteles1, into store Stor), its quantities in units 1..3 and price per unit.
CREATE FUNCTION prodection_line(kind text, PrdID text, Unit text, Stor text, Qty11 numeric, Qty22 numeric,
    Qty33 numeric, Price1 numeric, StockBook text, Rak text, AccDate date, OP numeric, PruchNo integer, Doc text,
    Remarks text, SessionID text, SerialNumber text) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (LoadType, PrdID, Unit, UnitIndex, Stor, QtyOut1, QtyOut2, QtyOut3, PriceOut1, QtyIn1, QtyIn2,
        QtyIn3, PriceIn1, Qty1, Qty2, Qty3, Price1, Total1, StockBook, Rak, AccDate, OP, ProdectionNo, Doc, Remarks,
        ProdecicionSessionID, SerialNumber, post, InRecycle)
    SELECT $1, $2, $3, CASE $3 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $4,
           o * coalesce($5, 0), o * coalesce($6, 0), o * coalesce($7, 0), o * coalesce($8, 0),
           i * coalesce($5, 0), i * coalesce($6, 0), i * coalesce($7, 0), i * coalesce($8, 0),
           coalesce($5, 0), coalesce($6, 0), coalesce($7, 0), coalesce($8, 0), coalesce($5, 0) * coalesce($8, 0),
           $9, nullif($10, ''), $11, $12, $13, $14, $15, nullif($16, ''), coalesce($17, ''),
           (SELECT h.Post FROM Prodection_tb h WHERE h.Doc = $14), 'no'
    FROM (SELECT CASE WHEN $1 = 'Material' THEN 1 ELSE 0 END AS o, CASE WHEN $1 = 'Product' THEN 1 ELSE 0 END AS i) k
    LEFT JOIN Product_tb p ON p.ProductCode = $2
$$;
CREATE FUNCTION add_Prodection_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    AccID1 text DEFAULT NULL, Stor1 text DEFAULT NULL, Rak1 text DEFAULT NULL, AccID2 text DEFAULT NULL,
    ProdecicionSessionID text DEFAULT NULL, SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT prodection_line('Material', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $14, $15, $20, $21) $$;
CREATE FUNCTION add_Prodection_deteles1(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Rak text DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    AccID1 text DEFAULT NULL, Stor1 text DEFAULT NULL, Rak1 text DEFAULT NULL, AccID2 text DEFAULT NULL,
    SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT prodection_line('Product', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $14, $15, NULL, $20) $$;

-- The order's lines of one kind as its grids show them: 0 line, 1 code, 2 name, 3 unit, 4..6
-- quantities in units 1..3, 7 price, 8 value, 9 remarks, 10 store, then for the materials 11 the
-- bill of materials they came from; last the serial number; figures as text, as the grids edit them.
CREATE FUNCTION prodection_lines(id text, kind text)
RETURNS TABLE(n text, code text, name text, unit text, q1 text, q2 text, q3 text, price text, amount text,
    remarks text, stor text, session text, serial text, entid integer)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.Qty1::text, e.Qty2::text,
           e.Qty3::text, e.Price1::text, e.Total1::text, e.Remarks, e.Stor, e.ProdecicionSessionID, e.SerialNumber, e.AccEntraceID
    FROM Prodection_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.LoadType = $2 AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1 ORDER BY e.AccEntraceID
$$;
CREATE FUNCTION get_last_Prodection_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "المستودع" text, "رقم البطاقة" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT n, code, name, unit, q1, q2, q3, price, amount, remarks, stor, session, serial FROM prodection_lines($1, 'Material')
$$;
CREATE FUNCTION get_last_Prodection_deteles1(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "ملاحظات" text, "المستودع" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT n, code, name, unit, q1, q2, q3, price, amount, remarks, stor, serial FROM prodection_lines($1, 'Product')
$$;

-- An overhead line of the order (its expense account, debit or credit) and the order's overhead
-- lines as the side grid shows them (as getSTRCostAcc; Doc is the order's id).
CREATE FUNCTION add_Expenis_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, StockBook text DEFAULT NULL, AccDate date DEFAULT NULL, OP text DEFAULT NULL,
    PruchNo text DEFAULT NULL, PruchID text DEFAULT NULL, Doc text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (LoadType, AccID, Debit, Credit, Deteles, StockBook, AccDate, OP, ProdectionNo, Doc, CostID, post, InRecycle)
    VALUES ('Expense', $1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, nullif($7, '')::numeric, nullif($8, '')::integer, $10,
            nullif($11, ''), (SELECT h.Post FROM Prodection_tb h WHERE h.Doc = $10), 'no')
$$;
CREATE FUNCTION getProdectionExpeice(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text, e.AccID,
           a.AccName, e.Deteles, e.CostID, c.CostName
    FROM Prodection_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.LoadType = 'Expense' AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE h.ID::text = $1 ORDER BY e.AccEntraceID
$$;

-- The order's journal: a line is opened at RowNumCont (add_Prodection_acc) and then given its account
-- and amounts (update_Prodectoin_acc; OtherAccID is its counter account).
CREATE FUNCTION add_Prodection_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (LoadType, IsProdectionEnt, Doc, AccDate, ProdectionNo, RowNumCont, OP, StockBook, post, InRecycle)
    VALUES ('Journal', true, $1, $2, nullif($4, '')::integer, nullif($5, '')::integer, $6, $7,
            (SELECT h.Post FROM Prodection_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_Prodectoin_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1, Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6,
        OtherAccID = $9, CostID = $10
    WHERE Doc = $4 AND LoadType = 'Journal' AND RowNumCont::text = $8
$$;

-- The materials of one bill of materials of the order (ProdecicionSessionID): 0 item, 1 quantity
-- issued in unit 1, 2 store.
CREATE FUNCTION get_qty_out_Prodecion(Doc text DEFAULT NULL, ProdecicionSessionID text DEFAULT NULL)
RETURNS TABLE("PrdID" text, "Qty" numeric, "Stor" text)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, sum(e.QtyOut1), e.Stor FROM AccEntrace e
    WHERE e.Doc = $1 AND e.LoadType = 'Material' AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND coalesce(e.ProdecicionSessionID, '') = coalesce($2, '')
    GROUP BY e.PrdID, e.Stor
$$;

-- An item's cost per unit Unit: its average cost (avg) or its last purchase price (last) from the
-- movements that brought it in (a purchase at its landed cost; in store Stor when one is given), else
-- from its card.
CREATE FUNCTION item_unit_cost(prd text, avg boolean, Unit text, Stor text) RETURNS numeric
LANGUAGE sql STABLE AS $$
    WITH ins AS (
        SELECT e.QtyIn1, coalesce(e.PriceCostSide, e.PriceIn1) AS PriceIn1, e.AccEntraceID FROM AccEntrace e
        WHERE e.PrdID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND e.QtyIn1 > 0 AND e.PriceIn1 > 0
          AND (coalesce($4, '') = '' OR e.Stor = $4)),
    u1 AS (
        SELECT CASE WHEN $2 THEN (SELECT sum(QtyIn1 * PriceIn1) / nullif(sum(QtyIn1), 0) FROM ins)
                    ELSE (SELECT PriceIn1 FROM ins ORDER BY AccEntraceID DESC LIMIT 1) END AS c)
    SELECT round(coalesce(CASE WHEN $3 = p.Unit2 THEN CASE WHEN $2 THEN p.Avg_Cost2 ELSE p.Last_price2 END
                               WHEN $3 = p.Unit3 THEN CASE WHEN $2 THEN p.Avg_Cost3 ELSE p.Last_price3 END END,
                          (SELECT c FROM u1),
                          CASE WHEN $2 THEN coalesce(p.Avg_Cost1, p.Price1CostAvg) ELSE coalesce(p.Last_price1, p.Price1CostLast) END,
                          0), 4)
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;

-- The price of a material line of the order (column 0).
CREATE FUNCTION get_avg_last_price_Prodection(prd text DEFAULT NULL, avg boolean DEFAULT NULL, last boolean DEFAULT NULL,
    Unit text DEFAULT NULL, CostID text DEFAULT NULL, Stor text DEFAULT NULL) RETURNS TABLE("Price" numeric)
LANGUAGE sql STABLE AS $$ SELECT item_unit_cost($1, coalesce($2, true), $4, $6) $$;

-- The cost of Out units of item prdID issued from store Stor (0 the cost, 1 the stock account it
-- leaves: the item's own, else MatAccID).
CREATE FUNCTION get_Cost_accProdection(Select_coust integer DEFAULT NULL, prdID text DEFAULT NULL, "Out" numeric DEFAULT NULL,
    MatAccID text DEFAULT NULL, Vocher text DEFAULT NULL, CostID text DEFAULT NULL, Stor text DEFAULT NULL)
RETURNS TABLE("Cost" numeric, "AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce($3, 0) * item_unit_cost($2, coalesce($1, 1) <> 2, NULL, $7), coalesce(nullif(p.MatAccID, ''), $4)
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $2
$$;

-- The order's settings per book: 0 document name, 1 book, 2 remarks column, 3 unused, 4 quantity
-- columns, 5 third quantity, 6 report, 7..8 products account and name, 9..10 materials account and
-- name, 11 costing method, 12 store column, 13 default price, 14 serial number column.
CREATE FUNCTION get_Prodection_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, BookNo text, chkRemarks boolean, unused text, chkQty boolean, chkQty3 boolean, Report text,
    AccID1 text, AccName1 text, AccID text, AccName text, SelectRDB text, chkStor boolean, CmbDefultPrice text, chkSerialNo boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.BookNo, coalesce(o.chkRemarks, false), NULL::text, coalesce(o.chkQty, false), coalesce(o.chkQty3, false),
           o.Report, o.AccID1, a1.AccName, o.AccID, a.AccName, o.SelectRDB, coalesce(o.chkStor, false), o.CmbDefultPrice,
           coalesce(o.chkSerialNo, false)
    FROM ProdectionOption_tb o LEFT JOIN AccountTree_tb a1 ON a1.AccID = o.AccID1 LEFT JOIN AccountTree_tb a ON a.AccID = o.AccID
    WHERE o.BookNo = $1
$$;
CREATE FUNCTION update_Prodection_option(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkQty boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, chkQty3 boolean DEFAULT NULL, Report text DEFAULT NULL, AccID1 text DEFAULT NULL,
    AccID text DEFAULT NULL, SelectRDB text DEFAULT NULL, chkStor boolean DEFAULT NULL, CmbDefultPrice text DEFAULT NULL,
    chkSerialNo boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ProdectionOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT (BookNo) DO UPDATE SET Document = $2, chkQty = $3, chkRemarks = $4, chkQty3 = $5, Report = $6, AccID1 = $7,
        AccID = $8, SelectRDB = $9, chkStor = $10, CmbDefultPrice = $11, chkSerialNo = $12
$$;

-- ===== Inventory settlement =====

-- The settlement's settings per book (get_InventorySettlemen_option / updateInventorySettlement):
-- its stock, surplus, goods, shortage, tax, damaged and extra accounts and how it prices lines.
CREATE TABLE InventorySettlementOption_tb (
    BookNo text PRIMARY KEY,
    Document text, chkRemarks boolean, Report text, ChkExpiryDate boolean, AccID text, AccID1 text, AccID2 text,
    AccID3 text, SN boolean, taxFact boolean, tac boolean, AccID4 text, AvgPrice boolean, lastPrice boolean,
    AccID5 text, AccID6 text
);

-- The id a new settlement takes, and the next number in book PruchBookNo (1 when the book is empty);
-- its posting state, the recycle bin and the book's numbering (db/42 document_functions).
SELECT document_functions('InventorySettlement_tb', 'InventorySettlemenNo', next_id => 'get_last_InventorySettlement_ID',
    post => 'post_InventorySettlement', recycle => 'sent_InventorySettlement_no_to_recycle',
    misnumbered => 'chck_InventorySettlement_sort', renumber => 'sort_InventorySettlement_no');
CREATE FUNCTION get_InventorySettlementNo_no(PruchBookNo integer DEFAULT NULL) RETURNS TABLE("No" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM InventorySettlement_tb WHERE BookNo = $1 $$;

-- db/43 gives the settlements of a book as the book dialogs read them (the number first); the
-- settlement's own form reads the whole header, in the columns of its get_last_pruch_no: 0 number,
-- 1 date, 2 remarks, 3 posting state, 4 Doc, 5 book, 6 id, 7 save mark, 8 store, 9 document info,
-- 10..14 taxes 1..5 applied, 15..19 their amounts, 20 tax total, 21 origin, 22 its name, 23 the
-- tax on margin, 24 the settlement's place in the book counted from 1 (the batch print finds its first
-- settlement by PruchNo and starts there).
DROP FUNCTION get_last_InventorySettlement(integer);
CREATE FUNCTION get_last_InventorySettlement(PruchBookNo integer DEFAULT NULL)
RETURNS TABLE("PruchNo" integer, "التاريخ" date, "البيان" text, "الحالة" text, Doc text, BookNo integer, ID integer,
    error text, Stor text, VoucherInfo text, chkTax1 boolean, chkTax2 boolean, chkTax3 boolean, chkTax4 boolean,
    chkTax5 boolean, lblTax1Value1 text, lblTax1Value2 text, lblTax1Value3 text, lblTax1Value4 text, lblTax1Value5 text,
    lblTaxAmount text, Loacalization text, Origin text, TaxMetgaenPersent numeric, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Post, h.Doc, h.BookNo, h.ID, h.error, h.Stor, h.VoucherInfo,
           coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
           coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
           h.lblTaxAmount, h.Loacalization, o.Origin, coalesce(h.TaxMetgaenPersent, 0),
           row_number() OVER (ORDER BY h.VoucherNo, h.ID)
    FROM InventorySettlement_tb h LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes' ORDER BY h.VoucherNo, h.ID
$$;

-- The header, written when a new settlement starts and again on each save (error '1' while its
-- lines are being written).
CREATE FUNCTION add_InventorySettlement_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    PruchID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO InventorySettlement_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, rtrim($3), coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
$$;
CREATE FUNCTION update_InventorySettlement_no(PruchNo integer DEFAULT NULL, PruchDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Pruchpost text DEFAULT NULL, Doc text DEFAULT NULL, PruchBookNo integer DEFAULT NULL, stor text DEFAULT NULL,
    error text DEFAULT NULL, VoucherInfo text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL,
    chkTax3 boolean DEFAULT NULL, chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL, lblTax1Value1 text DEFAULT NULL,
    lblTax1Value2 text DEFAULT NULL, lblTax1Value3 text DEFAULT NULL, lblTax1Value4 text DEFAULT NULL,
    lblTax1Value5 text DEFAULT NULL, lblTaxAmount text DEFAULT NULL, Loacalization text DEFAULT NULL,
    TaxMetgaenPersent numeric DEFAULT NULL, TaxMetgaenPersentTotal numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE InventorySettlement_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, Stor = $7,
        error = $8, VoucherInfo = $9, chkTax1 = $10, chkTax2 = $11, chkTax3 = $12, chkTax4 = $13, chkTax5 = $14,
        lblTax1Value1 = $15, lblTax1Value2 = $16, lblTax1Value3 = $17, lblTax1Value4 = $18, lblTax1Value5 = $19,
        lblTaxAmount = $20, Loacalization = $21, TaxMetgaenPersent = $22, TaxMetgaenPersentTotal = $23
    WHERE Doc = $5
$$;

-- Posting state of the settlement's item lines (RowNumCont '0') or its journal lines ('1').
CREATE FUNCTION post_InventorySettlement_deteles(Doc text DEFAULT NULL, post text DEFAULT NULL, RowNumCont text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET post = $2 WHERE Doc = $1 AND (LoadType = 'Journal') = (coalesce($3, '0') = '1')
$$;

-- A line of the settlement: the item's book quantity Qty11 at Price2 and the counted quantity Qty2
-- at Price1; the surplus thQty comes into store Stor and the shortage ActQty leaves it, at Price1.
CREATE FUNCTION addInventorySettlementDetales(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Stor text DEFAULT NULL,
    Qty11 numeric DEFAULT NULL, Qty22 numeric DEFAULT NULL, Qty33 numeric DEFAULT NULL, Price1 numeric DEFAULT NULL,
    StockBook text DEFAULT NULL, Qty2 numeric DEFAULT NULL, AccDate date DEFAULT NULL, OP numeric DEFAULT NULL,
    PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL, Remarks text DEFAULT NULL,
    thQty numeric DEFAULT NULL, ActQty numeric DEFAULT NULL, thAmt numeric DEFAULT NULL, ActAmt numeric DEFAULT NULL,
    Price2 numeric DEFAULT NULL, PrdExpiryDate date DEFAULT NULL, TaxFaxtor text DEFAULT NULL, TaxAmount numeric DEFAULT NULL,
    SerialNumber text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (LoadType, PrdID, Unit, UnitIndex, Stor, Qty1, InventorySettlementQty2, InventorySettlementQty3,
        Price1, Qty2, Price2, QtyIn1, PriceIn1, QtyOut1, PriceOut1, thQty, ActQty, thAmt, ActAmt, StockBook, AccDate, OP,
        InventorySettlemenNo, Doc, Remarks, PrdExpiryDate, TaxFaxtor, TaxAmount, SerialNumber, post, InRecycle)
    SELECT 'Item', $1, $2, CASE $2 WHEN p.Unit2 THEN 2 WHEN p.Unit3 THEN 3 ELSE 1 END, $3, $4, $5, $6,
           coalesce($7, 0), $9, coalesce($20, 0), coalesce($16, 0), coalesce($7, 0), coalesce($17, 0), coalesce($7, 0),
           $16, $17, $18, $19, $8, $10, $11, $12, $14, $15, $21::text, $22, $23, coalesce($24, ''),
           (SELECT h.Post FROM InventorySettlement_tb h WHERE h.Doc = $14), 'no'
    FROM (SELECT 1) one LEFT JOIN Product_tb p ON p.ProductCode = $1
$$;

-- The settlement's lines as its grid shows them: 0 line, 1 code, 2 name, 3 unit, 4..6 book quantity,
-- price and value, 7..9 counted quantity, price and value, 10..11 surplus and shortage quantities,
-- 12..13 their values, 14 remarks, 15 expiry date, 16..17 quantities in units 2..3, 18 tax factor,
-- 19 tax amount, 20 serial number; figures as text, as the grid edits them (Doc is the settlement's id).
CREATE FUNCTION get_last_InventorySettlement_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية الدفترية" text, "السعر الدفتري" text,
    "القيمة الدفترية" text, "الكمية الفعلية" text, "السعر الفعلي" text, "القيمة الفعلية" text, "كمية الزيادة" text,
    "كمية العجز" text, "قيمة الزيادة" text, "قيمة العجز" text, "ملاحظات" text, "تاريخ انتهاء الصلاحية" text,
    "الكمية 2" text, "الكمية 3" text, "عامل الضريبة" text, "مبلغ الضريبة" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.PrdID, p.ProductName, e.Unit, e.Qty1::text, e.Price2::text,
           (coalesce(e.Qty1, 0) * coalesce(e.Price2, 0))::text, e.Qty2::text, e.Price1::text,
           (coalesce(e.Qty2, 0) * coalesce(e.Price1, 0))::text, nullif(e.thQty, 0)::text, nullif(e.ActQty, 0)::text,
           nullif(e.thAmt, 0)::text, nullif(e.ActAmt, 0)::text, e.Remarks, e.PrdExpiryDate,
           e.InventorySettlementQty2::text, e.InventorySettlementQty3::text, e.TaxFaxtor, e.TaxAmount::text, e.SerialNumber
    FROM InventorySettlement_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.LoadType = 'Item' AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE h.ID::text = $1 ORDER BY e.AccEntraceID
$$;

-- The settlement's journal: a line is opened at RowNumCont (add_InventorySettlement_acc) and then
-- given its account and amounts (update_InventorySettlement_acc; OtherAccID its counter account).
CREATE FUNCTION add_InventorySettlement_acc(Doc text DEFAULT NULL, AccDate date DEFAULT NULL, PruchID text DEFAULT NULL,
    PruchNo text DEFAULT NULL, RowNumCont text DEFAULT NULL, OP numeric DEFAULT NULL, StockBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (LoadType, Doc, AccDate, InventorySettlemenNo, RowNumCont, OP, StockBook, post, InRecycle)
    VALUES ('Journal', $1, $2, nullif($3, '')::integer, nullif($5, '')::integer, $6, $7,
            (SELECT h.Post FROM InventorySettlement_tb h WHERE h.Doc = $1), 'no')
$$;
CREATE FUNCTION update_InventorySettlement_acc(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, AccDate date DEFAULT NULL, Deteles text DEFAULT NULL, PruchID text DEFAULT NULL,
    RowNumCont text DEFAULT NULL, OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = nullif($1, ''), Debit = coalesce($2, 0), Credit = coalesce($3, 0), AccDate = $5, Deteles = $6,
        OtherAccID = $9
    WHERE Doc = $4 AND LoadType = 'Journal' AND RowNumCont::text = $8
$$;

-- A line's price (column 0): the item's average cost (avg) or last purchase price, in unit Unit.
CREATE FUNCTION get_avg_last_price_InventorySettlement(prd text DEFAULT NULL, avg boolean DEFAULT NULL, last boolean DEFAULT NULL,
    Stor text DEFAULT NULL, Unit text DEFAULT NULL, CostID text DEFAULT NULL) RETURNS TABLE("Price" numeric, "PrdID" text)
LANGUAGE sql STABLE AS $$ SELECT item_unit_cost($1, coalesce($2, true) OR NOT coalesce($3, false), $5, $4), $1 $$;

-- The item's quantity in store stor at the end of AccDate, in its unit UnitIndex (1..3).
CREATE FUNCTION GetPrdBalanceInStockAdg(AccDate date DEFAULT NULL, PrdID text DEFAULT NULL, UnitIndex integer DEFAULT NULL,
    stor text DEFAULT NULL) RETURNS TABLE("Balance" numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(CASE coalesce($3, 1) WHEN 2 THEN e.QtyIn2 - e.QtyOut2 WHEN 3 THEN e.QtyIn3 - e.QtyOut3
                                              ELSE e.QtyIn1 - e.QtyOut1 END), 0)
    FROM AccEntrace e
    WHERE e.PrdID = $2 AND coalesce(e.InRecycle, 'no') <> 'yes' AND (coalesce($4, '') = '' OR e.Stor = $4)
      AND ($1 IS NULL OR e.AccDate <= $1)
$$;

-- The settlement's settings per book: 0 document name, 1 remarks column, 2 report, 3 expiry column,
-- 4..11 stock, surplus, goods and shortage accounts with their names, 12 serial number column,
-- 13 tax factor, 14 tax, 15..16 tax account and name, 17..18 average / last price, 19..22 damaged and
-- extra accounts with their names.
CREATE FUNCTION get_InventorySettlemen_option(PruchBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRemarks boolean, Report text, ChkExpiryDate boolean, AccID text, AccName text,
    AccID1 text, AccName1 text, AccID2 text, AccName2 text, AccID3 text, AccName3 text, SN boolean, taxFact boolean,
    tac boolean, AccID4 text, AccName4 text, AvgPrice boolean, lastPrice boolean, AccID5 text, AccName5 text,
    AccID6 text, AccName6 text)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, coalesce(o.chkRemarks, false), o.Report, coalesce(o.ChkExpiryDate, false),
           o.AccID, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID),
           o.AccID1, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID1),
           o.AccID2, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID2),
           o.AccID3, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID3),
           coalesce(o.SN, false), coalesce(o.taxFact, false), coalesce(o.tac, false),
           o.AccID4, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID4),
           coalesce(o.AvgPrice, true), coalesce(o.lastPrice, false),
           o.AccID5, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID5),
           o.AccID6, (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = o.AccID6)
    FROM InventorySettlementOption_tb o WHERE o.BookNo = $1
$$;
CREATE FUNCTION updateInventorySettlement(PruchBookNo text DEFAULT NULL, Document text DEFAULT NULL, chkRemarks boolean DEFAULT NULL,
    Report text DEFAULT NULL, ChkExpiryDate boolean DEFAULT NULL, AccID text DEFAULT NULL, AccID1 text DEFAULT NULL,
    AccID2 text DEFAULT NULL, AccID3 text DEFAULT NULL, SN boolean DEFAULT NULL, taxFact boolean DEFAULT NULL,
    tac boolean DEFAULT NULL, AccID4 text DEFAULT NULL, AvgPrice boolean DEFAULT NULL, lastPrice boolean DEFAULT NULL,
    AccID5 text DEFAULT NULL, AccID6 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO InventorySettlementOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17)
    ON CONFLICT (BookNo) DO UPDATE SET Document = $2, chkRemarks = $3, Report = $4, ChkExpiryDate = $5, AccID = $6, AccID1 = $7,
        AccID2 = $8, AccID3 = $9, SN = $10, taxFact = $11, tac = $12, AccID4 = $13, AvgPrice = $14, lastPrice = $15,
        AccID5 = $16, AccID6 = $17
$$;

-- ===== Production analysis =====

-- The analysis' kept switches (one row): quantities in unit 1, in unit 2, values, and the sale price
-- the products are valued at.
CREATE TABLE ProdecionAnalysisOption_tb (ID integer PRIMARY KEY DEFAULT 1, Unit1 boolean DEFAULT true,
    Unit2 boolean DEFAULT false, ChkValue boolean DEFAULT true, priceOutput text);
INSERT INTO ProdecionAnalysisOption_tb (ID) VALUES (1);

CREATE FUNCTION get_prodecion_analysisOption()
RETURNS TABLE("Unit1" boolean, "Unit2" boolean, "ChkValue" boolean, "priceOutput" text)
LANGUAGE sql STABLE AS $$ SELECT Unit1, Unit2, ChkValue, priceOutput FROM ProdecionAnalysisOption_tb WHERE ID = 1 $$;
CREATE FUNCTION update_prodection_analysisOption(Unit1 boolean DEFAULT NULL, Unit2 boolean DEFAULT NULL,
    ChkValue boolean DEFAULT NULL, priceOutput text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE ProdecionAnalysisOption_tb SET Unit1 = $1, Unit2 = $2, ChkValue = $3, priceOutput = $4 WHERE ID = 1 $$;

-- The sale prices a product can be valued at: 0 name, 1 number (1..5, the card's prices of unit 1).
CREATE FUNCTION get_price_name_ProductionAnly() RETURNS TABLE("PriceName" text, "PriceID" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(nullif(PriceName, ''), 'السعر ' || ID), ID FROM PriceName_tb WHERE ID BETWEEN 1 AND 5 ORDER BY ID
$$;

-- What the production orders made: per product (per order line with Isdetales) the quantity received
-- in units 1 and 2, its production cost, the cost of one unit, the sale price SelectedPrice (1..5 of
-- the card) and the value and margin at that price. Orders in book Book, between date1 and date2, in
-- month month (1..12), of products PrdID..PrdID1; a filter left NULL takes everything.
CREATE FUNCTION ProdecionAnalysis(Book text DEFAULT NULL, date1 timestamp DEFAULT NULL, date2 timestamp DEFAULT NULL,
    month text DEFAULT NULL, PrdID text DEFAULT NULL, PrdID1 text DEFAULT NULL, SelectedPrice integer DEFAULT NULL,
    Isdetales boolean DEFAULT NULL)
RETURNS TABLE("رمز المنتج" text, "اسم المنتج" text, "المستند" text, "التاريخ" date, "الكمية" numeric, "الكمية 2" numeric,
    "كلفة الانتاج" numeric, "كلفة الوحدة" numeric, "سعر البيع" numeric, "قيمة البيع" numeric, "الربح" numeric)
LANGUAGE sql STABLE AS $$
    WITH lines AS (
        SELECT e.PrdID, p.ProductName, CASE WHEN coalesce($8, false) THEN h.Doc END AS Doc,
               CASE WHEN coalesce($8, false) THEN h.VoucherDate END AS VoucherDate, e.QtyIn1, e.QtyIn2, e.QtyIn1 * e.PriceIn1 AS Cost,
               coalesce(nullif(CASE coalesce($7, 1) WHEN 2 THEN p.Unit1Price1 WHEN 3 THEN p.Unit1Price2 WHEN 4 THEN p.Unit1Price3
                                    WHEN 5 THEN p.Unit1Price4 ELSE p.Unit1Price END, ''), '0')::numeric AS SalePrice
        FROM Prodection_tb h
        JOIN AccEntrace e ON e.Doc = h.Doc AND e.LoadType = 'Product' AND coalesce(e.InRecycle, 'no') <> 'yes'
        LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
        WHERE coalesce(h.InRecycle, 'no') <> 'yes'
          AND ($1 IS NULL OR h.BookNo::text = $1)
          AND ($2 IS NULL OR h.VoucherDate >= $2::date) AND ($3 IS NULL OR h.VoucherDate <= $3::date)
          AND ($4 IS NULL OR extract(month FROM h.VoucherDate)::text = $4)
          AND ($5 IS NULL OR e.PrdID >= $5) AND ($6 IS NULL OR e.PrdID <= $6))
    SELECT PrdID, ProductName, Doc, VoucherDate, sum(QtyIn1), sum(QtyIn2), sum(Cost),
           round(sum(Cost) / nullif(sum(QtyIn1), 0), 4), SalePrice, sum(QtyIn1) * SalePrice, sum(QtyIn1) * SalePrice - sum(Cost)
    FROM lines GROUP BY PrdID, ProductName, Doc, VoucherDate, SalePrice
    ORDER BY PrdID, VoucherDate, Doc
$$;

-- ===== Point of sale =====

-- A point of sale's card (Add_pos_card / Update_pos_card), its accounts (UpdatePosAccID: RowsID 1 the
-- cash account), the shifts with their cash accounts (AddPosWardia), who has a point of sale open on
-- which machine (SetPosOpen_close), its openings (PosLog_tb, numbered LogNo), its invoices and their lines.
CREATE TABLE PosCard_tb (
    PosID integer PRIMARY KEY, PosNo text, DefultPrice text, PosReport text, PosPrinter text, Remarks text,
    SelectedPriceIndex integer, TaxPercent numeric, TaxName text, PriceIncTax boolean, Loacalization text,
    MerageRows boolean, PnlPrd boolean, MaxDesc numeric, GoodService text, TaxType text, TaxCol boolean,
    IsQtyinBarcode boolean, CashToCash boolean, MachineName text, PcEqualPosNo boolean, selectCost text
);
CREATE TABLE PosAcc_tb (PosID integer, RowsID integer, AccID text, Detales text, PRIMARY KEY (PosID, RowsID));
CREATE TABLE PosWardia_tb (WardiaNo text PRIMARY KEY, CashAccID text);
CREATE TABLE PosOpen_tb (
    PosID integer PRIMARY KEY, CurrentPc text, CurrentUser text, OpenCashAmt numeric, Wardia text, Isopend boolean,
    OpenTime text, PosCardLog text
);
CREATE TABLE PosLog_tb (
    LogNo integer PRIMARY KEY, PosID integer, PosNo text, PosUser text, PosPC text, PosDate date, Wardia text,
    StartTime text, EndTime text, Isopen boolean, EntryDoc text, IsPosted boolean, CashOpenBalance numeric
);
CREATE TABLE PosVoucher_tb (
    VoucherNo integer PRIMARY KEY, PosID integer, PosNo text, CurrentUser text, CurrentPC text, PosDate date,
    Remarks text, VocherStatus text DEFAULT 'مفتوحة', SubTotal numeric, QtyTotal numeric, TaxTotal numeric,
    GenTotal numeric, Descount numeric, WayOfPay text, IsHold boolean DEFAULT false, ActTime text, CashPay numeric,
    CashReturn numeric, CashIndexNo integer, Wardia text, CreditAcc text, IsSalesReturn boolean DEFAULT false,
    CashRetDiff numeric, LogNo integer, IsPosted boolean DEFAULT false
);
CREATE TABLE PosVoucherDetail_tb (
    LineID serial PRIMARY KEY, VoucherNo integer, PosID integer, PosNo text, PrdID text, Qty numeric, Price numeric,
    Total numeric, Unit text, TaxAmt numeric, PriceIncTax boolean, CashIndex integer, WayOfPay text, IsHold boolean,
    PriceIncTaxAmt numeric, IsSalesReturn boolean, PosLogDetales integer
);

-- The point-of-sale cards.
CREATE FUNCTION get_last_Pos_card_ID() RETURNS TABLE("PosID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(PosID), 0) + 1 FROM PosCard_tb $$;
CREATE FUNCTION Add_pos_card(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, DefultPrice text DEFAULT NULL,
    PosReport text DEFAULT NULL, PosPrinter text DEFAULT NULL, Remarks text DEFAULT NULL, SelectedPriceIndex integer DEFAULT NULL,
    TaxPercent numeric DEFAULT NULL, TaxName text DEFAULT NULL, PriceIncTax boolean DEFAULT NULL, Loacalization text DEFAULT NULL,
    MerageRows boolean DEFAULT NULL, PnlPrd boolean DEFAULT NULL, MaxDesc numeric DEFAULT NULL, GoodService text DEFAULT NULL,
    TaxType text DEFAULT NULL, TaxCol boolean DEFAULT NULL, IsQtyinBarcode boolean DEFAULT NULL, CashToCash boolean DEFAULT NULL,
    MachineName text DEFAULT NULL, PcEqualPosNo boolean DEFAULT NULL, selectCost text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PosCard_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, coalesce($10, false), $11, coalesce($12, false),
        coalesce($13, false), coalesce($14, 0), $15, $16, coalesce($17, false), coalesce($18, false), coalesce($19, false), $20,
        coalesce($21, false), $22)
$$;
CREATE FUNCTION Update_pos_card(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, DefultPrice text DEFAULT NULL,
    PosReport text DEFAULT NULL, PosPrinter text DEFAULT NULL, Remarks text DEFAULT NULL, SelectedPriceIndex integer DEFAULT NULL,
    TaxPercent numeric DEFAULT NULL, TaxName text DEFAULT NULL, PriceIncTax boolean DEFAULT NULL, Loacalization text DEFAULT NULL,
    MerageRows boolean DEFAULT NULL, PnlPrd boolean DEFAULT NULL, MaxDesc numeric DEFAULT NULL, GoodService text DEFAULT NULL,
    TaxType text DEFAULT NULL, TaxCol boolean DEFAULT NULL, IsQtyinBarcode boolean DEFAULT NULL, CashToCash boolean DEFAULT NULL,
    MachineName text DEFAULT NULL, PcEqualPosNo boolean DEFAULT NULL, selectCost text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM PosCard_tb WHERE PosID = $1;
    SELECT Add_pos_card($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22);
$$;
CREATE FUNCTION UpdatePosAccID(PosID integer DEFAULT NULL, AccID text DEFAULT NULL, Detales text DEFAULT NULL, RowsID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PosAcc_tb VALUES ($1, $4, $2, $3) ON CONFLICT (PosID, RowsID) DO UPDATE SET AccID = $2, Detales = $3
$$;
CREATE FUNCTION AddPosWardia(WardiaNo text DEFAULT NULL, CashAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO PosWardia_tb VALUES ($1, $2) ON CONFLICT (WardiaNo) DO UPDATE SET CashAccID = $2 $$;
-- The shifts' list is saved whole: emptied, then each shift added again.
CREATE FUNCTION deleteWardiaTbUpdate() RETURNS void
LANGUAGE sql AS $$ DELETE FROM PosWardia_tb $$;

-- The shifts: 0 number, 1 cash account, 2 its name.
CREATE FUNCTION getPosCardWardia(lang text DEFAULT NULL)
RETURNS TABLE("الوردية" text, "حساب الصندوق" text, "اسم الحساب" text)
LANGUAGE sql STABLE AS $$
    SELECT w.WardiaNo, w.CashAccID, a.AccName FROM PosWardia_tb w LEFT JOIN AccountTree_tb a ON a.AccID = w.CashAccID ORDER BY w.WardiaNo
$$;

-- An account's balance (its posted and unposted lines).
CREATE FUNCTION pos_acc_balance(acc text) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(Debit - Credit), 0) FROM AccEntrace WHERE AccID = $1 AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- A shift's cash account (0), its balance (1) and name (2); one row, empty when the shift has none.
CREATE FUNCTION getWardiaAccCash(WardiaNo text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("AccID" text, "Balance" numeric, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(w.CashAccID, ''), pos_acc_balance(w.CashAccID), a.AccName
    FROM (SELECT 1) one LEFT JOIN PosWardia_tb w ON w.WardiaNo = $1 LEFT JOIN AccountTree_tb a ON a.AccID = w.CashAccID
$$;

-- A point of sale's accounts (the cash account first): 0 account, 1 its name, 2 what it is for,
-- 3 its balance; one row, empty, when it has none.
CREATE FUNCTION getPosAccID(PosID integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("AccID" text, "AccName" text, "Detales" text, "Balance" numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM (
        SELECT p.AccID, a.AccName, p.Detales, pos_acc_balance(p.AccID) FROM PosAcc_tb p LEFT JOIN AccountTree_tb a ON a.AccID = p.AccID
        WHERE p.PosID = $1 ORDER BY p.RowsID) r
    UNION ALL SELECT '', '', '', 0 WHERE NOT EXISTS (SELECT 1 FROM PosAcc_tb WHERE PosID = $1)
$$;

-- A card's settings as the opening reads them: 0 report, 1 printer, 2 the default price's index, 3 id, 4 price includes
-- tax, 5 merge rows, 6 tax percent, 7 product panel, 8 number, 9 default price, 10 largest discount,
-- 11 tax column, 12 default price, 13 quantity in barcode, 14 only on its own machine (PosID is the
-- point of sale's number or id).
CREATE FUNCTION getPosCardSetting(PosID text DEFAULT NULL)
RETURNS TABLE(PosReport text, PosPrinter text, SelectedPriceIndex integer, "PosID" integer, PriceIncTax boolean, MerageRows boolean,
    TaxPercent numeric, PnlPrd boolean, PosNo text, DefultPrice text, MaxDesc numeric, TaxCol boolean, DefultPrice1 text,
    IsQtyinBarcode boolean, PcEqualPosNo boolean)
LANGUAGE sql STABLE AS $$
    SELECT c.PosReport, c.PosPrinter, c.SelectedPriceIndex, c.PosID, c.PriceIncTax, c.MerageRows, c.TaxPercent, c.PnlPrd, c.PosNo,
           c.DefultPrice, c.MaxDesc, c.TaxCol, c.DefultPrice, c.IsQtyinBarcode, c.PcEqualPosNo
    FROM PosCard_tb c WHERE c.PosNo = $1 OR c.PosID::text = $1 ORDER BY c.PosID LIMIT 1
$$;

-- The point of sale open on this machine for this user: 0..8 as getPosCardSetting, 9 shift, 10
-- largest discount, 11 its opening (LogNo), 12 tax column, 13 default price, 14 quantity in barcode.
CREATE FUNCTION getOpenPosCardSetting(CurrentPc text DEFAULT NULL, CurrentUser text DEFAULT NULL)
RETURNS TABLE(PosReport text, PosPrinter text, SelectedPriceIndex integer, "PosID" integer, PriceIncTax boolean, MerageRows boolean,
    TaxPercent numeric, PnlPrd boolean, PosNo text, Wardia text, MaxDesc numeric, LogNo text, TaxCol boolean,
    DefultPrice text, IsQtyinBarcode boolean)
LANGUAGE sql STABLE AS $$
    SELECT c.PosReport, c.PosPrinter, c.SelectedPriceIndex, c.PosID, c.PriceIncTax, c.MerageRows, c.TaxPercent, c.PnlPrd, c.PosNo,
           o.Wardia, c.MaxDesc, o.PosCardLog, c.TaxCol, c.DefultPrice, c.IsQtyinBarcode
    FROM PosOpen_tb o JOIN PosCard_tb c ON c.PosID = o.PosID
    WHERE o.Isopend AND o.CurrentPc = $1 AND o.CurrentUser = $2
$$;

-- The machine and user that have point of sale PosNo open, when it is not this machine and user.
CREATE FUNCTION chkIfPosOpendOtherUser(CurrentPc text DEFAULT NULL, CurrentUser text DEFAULT NULL, PosNo text DEFAULT NULL)
RETURNS TABLE("CurrentPc" text, "CurrentUser" text)
LANGUAGE sql STABLE AS $$
    SELECT o.CurrentPc, o.CurrentUser FROM PosOpen_tb o JOIN PosCard_tb c ON c.PosID = o.PosID
    WHERE o.Isopend AND c.PosNo = $3 AND (o.CurrentPc <> $1 OR o.CurrentUser <> $2)
$$;

-- Opening (Isopend) or closing a point of sale on this machine.
CREATE FUNCTION SetPosOpen_close(PosID integer DEFAULT NULL, CurrentPc text DEFAULT NULL, OpenCashAmt numeric DEFAULT NULL,
    Wardia text DEFAULT NULL, Isopend boolean DEFAULT NULL, CurrentUser text DEFAULT NULL, OpenTime text DEFAULT NULL,
    PosCardLog text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PosOpen_tb VALUES ($1, $2, $6, $3, $4, coalesce($5, false), $7, $8)
    ON CONFLICT (PosID) DO UPDATE SET CurrentPc = $2, CurrentUser = $6, OpenCashAmt = $3, Wardia = $4, Isopend = coalesce($5, false),
        OpenTime = $7, PosCardLog = $8
$$;

-- The openings of the points of sale.
CREATE FUNCTION get_PosLogNo() RETURNS TABLE("LogNo" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(LogNo), 0) + 1 FROM PosLog_tb $$;
CREATE FUNCTION AddPosLog(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, PosUser text DEFAULT NULL, PosPC text DEFAULT NULL,
    PosDate date DEFAULT NULL, Wardia text DEFAULT NULL, StartTime text DEFAULT NULL, EndTime text DEFAULT NULL,
    Isopen boolean DEFAULT NULL, EntryDoc text DEFAULT NULL, IsPosted boolean DEFAULT NULL, CashOpenBalance numeric DEFAULT NULL,
    LogNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PosLog_tb VALUES ($13, $1, $2, $3, $4, $5, $6, $7, nullif($8, ''), $9, nullif($10, ''), coalesce($11, false), $12)
$$;
CREATE FUNCTION UpdatePosLog(PosID integer DEFAULT NULL, Wardia text DEFAULT NULL, EndTime text DEFAULT NULL, Isopen boolean DEFAULT NULL,
    EntryDoc text DEFAULT NULL, IsPosted boolean DEFAULT NULL, LogNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PosLog_tb SET Wardia = coalesce($2, Wardia), EndTime = $3, Isopen = $4, EntryDoc = nullif($5, ''), IsPosted = $6 WHERE LogNo = $7
$$;
CREATE FUNCTION UpdatePosLogClosed(PosID integer DEFAULT NULL, Isopen boolean DEFAULT NULL, EntryDoc text DEFAULT NULL,
    IsPosted boolean DEFAULT NULL, EndTime text DEFAULT NULL, LogNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE PosLog_tb SET Isopen = $2, EntryDoc = nullif($3, ''), IsPosted = $4, EndTime = $5 WHERE LogNo = $6 $$;
-- One row: whether the opening LogNo of point of sale PosNo is still open, neither closed nor its entry posted.
CREATE FUNCTION checkIfPosClosed_Poasted(PosNo text DEFAULT NULL, LogNo integer DEFAULT NULL) RETURNS TABLE("IsOpen" boolean)
LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM PosLog_tb WHERE PosNo = $1 AND LogNo = $2 AND coalesce(Isopen, false) AND NOT coalesce(IsPosted, false))
$$;

-- Invoices: the next number, a new (open) invoice, and the invoice as paid, held or returned.
CREATE FUNCTION get_PosVocherNo() RETURNS TABLE("VoucherNo" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM PosVoucher_tb $$;
CREATE FUNCTION addPosNo(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, CurrentUser text DEFAULT NULL, CurrentPC text DEFAULT NULL,
    VoucherNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO PosVoucher_tb (VoucherNo, PosID, PosNo, CurrentUser, CurrentPC, PosDate) VALUES ($5, $1, $2, $3, $4, current_date) $$;
CREATE FUNCTION UpdatePosNo(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, CurrentUser text DEFAULT NULL, CurrentPC text DEFAULT NULL,
    VoucherNo integer DEFAULT NULL, PosDate date DEFAULT NULL, Remarks text DEFAULT NULL, VocherStatus text DEFAULT NULL,
    SubTotal numeric DEFAULT NULL, QtyTotal numeric DEFAULT NULL, TaxTotal numeric DEFAULT NULL, GenTotal numeric DEFAULT NULL,
    Descount numeric DEFAULT NULL, WayOfPay text DEFAULT NULL, IsHold boolean DEFAULT NULL, ActTime text DEFAULT NULL,
    CashPay numeric DEFAULT NULL, CashReturn numeric DEFAULT NULL, CashIndexNo integer DEFAULT NULL, Wardia text DEFAULT NULL,
    CreditAcc text DEFAULT NULL, IsSalesReturn boolean DEFAULT NULL, CashRetDiff numeric DEFAULT NULL, LogNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PosVoucher_tb SET PosID = $1, PosNo = $2, CurrentUser = coalesce($3, CurrentUser), CurrentPC = coalesce($4, CurrentPC),
        PosDate = $6, Remarks = $7, VocherStatus = $8, SubTotal = $9, QtyTotal = $10, TaxTotal = $11, GenTotal = $12, Descount = $13,
        WayOfPay = $14, IsHold = coalesce($15, false), ActTime = $16, CashPay = $17, CashReturn = $18, CashIndexNo = $19, Wardia = $20,
        CreditAcc = $21, IsSalesReturn = coalesce($22, false), CashRetDiff = $23, LogNo = $24
    WHERE VoucherNo = $5
$$;
CREATE FUNCTION setPosVosherPosted(PosID integer DEFAULT NULL, IsPosted boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE PosVoucher_tb SET IsPosted = $2 WHERE PosID = $1 AND NOT coalesce(IsHold, false) $$;

-- An invoice's lines are written again on each save: the old ones go first.
CREATE FUNCTION deletePosDetalesUpdate(VoucherNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM PosVoucherDetail_tb WHERE VoucherNo = $1 $$;
CREATE FUNCTION AddPosDetales(VoucherNo integer DEFAULT NULL, PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, PrdID text DEFAULT NULL,
    Qty numeric DEFAULT NULL, Price numeric DEFAULT NULL, Total numeric DEFAULT NULL, Unit text DEFAULT NULL, TaxAmt numeric DEFAULT NULL,
    PriceIncTax boolean DEFAULT NULL, CashIndex integer DEFAULT NULL, WayOfPay text DEFAULT NULL, IsHold boolean DEFAULT NULL,
    PriceIncTaxAmt numeric DEFAULT NULL, IsSalesReturn boolean DEFAULT NULL, PosLogDetales integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PosVoucherDetail_tb (VoucherNo, PosID, PosNo, PrdID, Qty, Price, Total, Unit, TaxAmt, PriceIncTax, CashIndex, WayOfPay,
        IsHold, PriceIncTaxAmt, IsSalesReturn, PosLogDetales)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16)
$$;
-- An invoice's lines as the sale grid takes them: 3 item, 4 name, 5 quantity, 6 price, 7 total, 8 unit, 9 tax.
CREATE FUNCTION getPosDetales(VoucherNo text DEFAULT NULL)
RETURNS TABLE("LineID" integer, "VoucherNo" integer, "PosNo" text, "PrdID" text, "ProductName" text, "Qty" numeric,
    "Price" numeric, "Total" numeric, "Unit" text, "TaxAmt" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.LineID, d.VoucherNo, d.PosNo, d.PrdID, p.ProductName, d.Qty, d.Price, d.Total, d.Unit, d.TaxAmt
    FROM PosVoucherDetail_tb d LEFT JOIN Product_tb p ON p.ProductCode = d.PrdID
    WHERE d.VoucherNo::text = $1 ORDER BY d.LineID
$$;
-- The invoices of a point of sale's opening: one (VoucherNo), the held ones (IsHold) or all (GetALL):
-- 0 number, 1 date, 2 status, 3 remarks, 4 total, 5 total with tax, 6 discount.
CREATE FUNCTION getPosVocherHeader(PosID integer DEFAULT NULL, PosNo text DEFAULT NULL, IsHold boolean DEFAULT NULL,
    GetALL boolean DEFAULT NULL, VoucherNo text DEFAULT NULL, Wardia text DEFAULT NULL, LogNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "التاريخ" date, "الحالة" text, "ملاحظات" text, "المجموع" numeric, "الاجمالي" numeric, "الخصم" numeric)
LANGUAGE sql STABLE AS $$
    SELECT v.VoucherNo, v.PosDate, v.VocherStatus, v.Remarks, v.SubTotal, v.GenTotal, v.Descount
    FROM PosVoucher_tb v
    WHERE v.PosID = $1
      AND CASE WHEN coalesce($5, '') <> '' THEN v.VoucherNo::text = $5
               WHEN coalesce($4, false) THEN v.LogNo = $7
               ELSE coalesce(v.IsHold, false) = coalesce($3, false) AND (v.LogNo = $7 OR v.LogNo IS NULL) AND v.VocherStatus <> 'منفذة' END
    ORDER BY v.VoucherNo
$$;

-- The item groups shown as buttons (0 group, 1 its name) and a group's items (0 name, 1 code).
CREATE FUNCTION CreatePOSGrpPrdBtn() RETURNS TABLE("POSGrpID" text, "GrpName" text)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT POSGrpID, POSGrpID FROM Product_tb WHERE coalesce(POSGrpID, '') <> '' ORDER BY 1
$$;
CREATE FUNCTION getPOSPrdGroup(POSGrpID text DEFAULT NULL, lang text DEFAULT NULL) RETURNS TABLE("ProductName" text, "ProductCode" text)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $2 = 'en' THEN coalesce(EnName, ProductName) ELSE ProductName END, ProductCode FROM Product_tb
    WHERE POSGrpID = $1 ORDER BY ProductCode
$$;
-- The accounts a point of sale's perpetual stock entries use (frmPosCard's slots 10 and 11): row 0 the
-- cost of goods, row 1 the stock; 0 account, 1 details, 2 the card's costing method.
CREATE FUNCTION getContnueJardSetPos(PosID integer DEFAULT NULL) RETURNS TABLE("AccID" text, "Detales" text, "selectCost" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, a.Detales, c.selectCost FROM (VALUES (10), (11)) r(RowsID)
    LEFT JOIN PosAcc_tb a ON a.PosID = $1 AND a.RowsID = r.RowsID LEFT JOIN PosCard_tb c ON c.PosID = $1
    ORDER BY r.RowsID
$$;

-- ===== The MKR point of sale (MKRPOSCls): its users and the invoices it sells, browsed by their
-- document (frmMKRPOSBrowse, opened by the document finder) =====

-- A point-of-sale user (AddAltenixPosUser): its accounts and switches.
CREATE TABLE AltenixPosUser_tb (
    ID integer PRIMARY KEY, PosUserName text, CashID text, SalesID text, RSalesID text, DescounID text, CashCastID text,
    CostAccID text, StockAccID text, TaxID text, SelectedCost text, MarginClol boolean, PriceOut text, ReportName text,
    PrinterName text, TaxOrgin text, TaxType text, ItemType text, PriceIncTax boolean, ShowTaxCol boolean, PrdPnl boolean,
    PriceOutIndex integer, TaxPersent numeric, chkPOS boolean, chkPrd boolean, chkSet boolean, chkInvoiceSet boolean,
    chkPrdSet boolean, chkRsale boolean, chkCredt boolean, chkDescount boolean, chkReprice boolean, chkEdit boolean,
    chkMizan boolean, CostID text, chkRestOpt boolean
);
-- An invoice of the point of sale (AddALTENIXPosInvoiceHeader), dated when it is recorded; its lines.
CREATE TABLE ALTENIXPosInvoiceHeader_tb (
    InvoiceNo integer PRIMARY KEY, InvoiceDate date DEFAULT current_date, InvoiceTime text DEFAULT to_char(localtime, 'HH24:MI'),
    PosUser text, Remarks text, InvoiceStatus integer, Descount numeric, QtyTotal numeric, SubTotal text, Tax text, GenTotal text,
    CashID text, SalesID text, RSalesID text, DescounID text, CashCastID text, CostAccID text, StockAccID text, TaxID text,
    IsSale boolean, Doc text, PayAmt numeric, RetAmt numeric, IsCashPay boolean, selectCost text, DefultPrice text,
    TaxPercent text, MerageRows boolean, PriceIncTax boolean, PnlPrd boolean, TaxCol boolean, UserCardNo text, CostID text,
    TableID integer
);
CREATE TABLE ALTENIXPosDetales_tb (
    LineID serial PRIMARY KEY, VoucherNo integer, PrdID text, Qty numeric, Price numeric, Total numeric, Unit text, Tax numeric,
    taxPercent numeric, Doc text, OP text, AccID text, Stor text, IsSale text, IsRowPrint boolean
);

CREATE FUNCTION getMaxALTENIXPosInvoiceHeader() RETURNS TABLE("InvoiceNo" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(InvoiceNo), 0) + 1 FROM ALTENIXPosInvoiceHeader_tb $$;

CREATE FUNCTION AddALTENIXPosInvoiceHeader(InvoiceNo integer DEFAULT NULL, PosUser text DEFAULT NULL, Remarks text DEFAULT NULL,
    InvoiceStatus integer DEFAULT NULL, Descount numeric DEFAULT NULL, QtyTotal numeric DEFAULT NULL, SubTotal text DEFAULT NULL,
    Tax text DEFAULT NULL, GenTotal text DEFAULT NULL, CashID text DEFAULT NULL, SalesID text DEFAULT NULL, RSalesID text DEFAULT NULL,
    DescounID text DEFAULT NULL, CashCastID text DEFAULT NULL, CostAccID text DEFAULT NULL, StockAccID text DEFAULT NULL,
    IsSale boolean DEFAULT NULL, Doc text DEFAULT NULL, TaxID text DEFAULT NULL, PayAmt numeric DEFAULT NULL, RetAmt numeric DEFAULT NULL,
    IsCashPay boolean DEFAULT NULL, selectCost text DEFAULT NULL, DefultPrice text DEFAULT NULL, TaxPercent text DEFAULT NULL,
    MerageRows boolean DEFAULT NULL, PriceIncTax boolean DEFAULT NULL, PnlPrd boolean DEFAULT NULL, TaxCol boolean DEFAULT NULL,
    UserCardNo text DEFAULT NULL, CostID text DEFAULT NULL, TableID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ALTENIXPosInvoiceHeader_tb (InvoiceNo, PosUser, Remarks, InvoiceStatus, Descount, QtyTotal, SubTotal, Tax, GenTotal,
        CashID, SalesID, RSalesID, DescounID, CashCastID, CostAccID, StockAccID, IsSale, Doc, TaxID, PayAmt, RetAmt, IsCashPay,
        selectCost, DefultPrice, TaxPercent, MerageRows, PriceIncTax, PnlPrd, TaxCol, UserCardNo, CostID, TableID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25,
        $26, $27, $28, $29, $30, $31, $32)
$$;

CREATE FUNCTION AddALTENIXPosDetales(VoucherNo integer DEFAULT NULL, PrdID text DEFAULT NULL, Qty numeric DEFAULT NULL,
    Price numeric DEFAULT NULL, Total numeric DEFAULT NULL, Unit text DEFAULT NULL, Tax numeric DEFAULT NULL,
    taxPercent numeric DEFAULT NULL, Doc text DEFAULT NULL, OP text DEFAULT NULL, AccID text DEFAULT NULL, Stor text DEFAULT NULL,
    IsSale text DEFAULT NULL, IsRowPrint boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ALTENIXPosDetales_tb (VoucherNo, PrdID, Qty, Price, Total, Unit, Tax, taxPercent, Doc, OP, AccID, Stor, IsSale, IsRowPrint)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14)
$$;

-- The invoice of the document Doc: 0 number, 1 date, 2 time, 3 user, 4 remarks, 5 status, 6 discount, 7 quantity,
-- 8 subtotal, 9 tax, 10 total, 11 cash, 12 sales, 13 sales return, 14 discount, 15 cash cost, 16 cost, 17 stock and
-- 18 tax accounts, 19 a sale, 20 document, 21 paid, 22 change, 23 paid in cash, 24 cost selection, 25 default
-- price, 26 tax percent, 27 merged rows, 28 price with tax, 29 item panel, 30 tax column, 31 user card, 32 cash
-- account's name, 33 status.
CREATE FUNCTION getALTENIXPosInvoiceHeaderSearched(Doc text DEFAULT NULL)
RETURNS TABLE("InvoiceNo" integer, "InvoiceDate" date, "InvoiceTime" text, "PosUser" text, "Remarks" text, "InvoiceStatus" integer,
    "Descount" numeric, "QtyTotal" numeric, "SubTotal" text, "Tax" text, "GenTotal" text, "CashID" text, "SalesID" text,
    "RSalesID" text, "DescounID" text, "CashCastID" text, "CostAccID" text, "StockAccID" text, "TaxID" text, "IsSale" boolean,
    "Doc" text, "PayAmt" numeric, "RetAmt" numeric, "IsCashPay" boolean, "selectCost" text, "DefultPrice" text,
    "TaxPercent" text, "MerageRows" boolean, "PriceIncTax" boolean, "PnlPrd" boolean, "TaxCol" boolean, "UserCardNo" text,
    "CashName" text, "Status" text)
LANGUAGE sql STABLE AS $$
    SELECT h.InvoiceNo, h.InvoiceDate, h.InvoiceTime, h.PosUser, h.Remarks, h.InvoiceStatus, h.Descount, h.QtyTotal, h.SubTotal,
        h.Tax, h.GenTotal, h.CashID, h.SalesID, h.RSalesID, h.DescounID, h.CashCastID, h.CostAccID, h.StockAccID, h.TaxID,
        h.IsSale, h.Doc, h.PayAmt, h.RetAmt, h.IsCashPay, h.selectCost, h.DefultPrice, h.TaxPercent,
        coalesce(h.MerageRows, false), coalesce(h.PriceIncTax, false), coalesce(h.PnlPrd, false), coalesce(h.TaxCol, false),
        h.UserCardNo, a.AccName, h.InvoiceStatus::text
    FROM ALTENIXPosInvoiceHeader_tb h LEFT JOIN AccountTree_tb a ON a.AccID = h.CashID
    WHERE h.Doc = $1
$$;

-- The invoice's lines: 0 item code, 1 name, 2 quantity, 3 price, 4 value, 5 unit, 6 tax.
CREATE FUNCTION getALTENIXPosDetalesSearched(VoucherNo integer DEFAULT NULL)
RETURNS TABLE("PrdID" text, "ProductName" text, "Qty" numeric, "Price" numeric, "Total" numeric, "Unit" text, "Tax" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.PrdID, p.ProductName, d.Qty, d.Price, d.Total, d.Unit, d.Tax
    FROM ALTENIXPosDetales_tb d LEFT JOIN Product_tb p ON p.ProductCode = d.PrdID
    WHERE d.VoucherNo = $1 ORDER BY d.LineID
$$;

-- The cash account of the point-of-sale user (by its card number): 0 account, 1 name.
CREATE FUNCTION GetPosCashAccID(ID text DEFAULT NULL) RETURNS TABLE("CashID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT u.CashID, a.AccName FROM AltenixPosUser_tb u LEFT JOIN AccountTree_tb a ON a.AccID = u.CashID WHERE u.ID::text = $1
$$;
