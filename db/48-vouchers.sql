-- The accounting vouchers: the journal voucher (Ent_tb, its lines AccEntrace rows with EntNo), and
-- what its form reads on the way: the book's settings, the document marks (checked, reserved,
-- deleted), the voucher barcode and the journal operation number. Same conventions as 10-start.sql.
-- A document counts unless it is in the recycle bin (InRecycle 'yes').

-- The journal voucher's settings per book (get_ent_option / update_ent_option).
CREATE TABLE EntOption_tb (
    EntBookNo text PRIMARY KEY,
    Document text, CostHide text, PrjHide text, Doc text,
    chkOrdCard boolean, chkStor boolean, ChkQty boolean, chkUnit boolean, DefultPrice text, chkRak boolean,
    ChkQty1 boolean, TaxID text, Tax text, chkTaxType boolean, chkPrdType boolean, chkLoc boolean,
    chkTaxNo boolean, chkDes boolean, ReportName text, chkAddTax boolean, chkDate boolean, chkCrn boolean,
    ChkSerialNo boolean
);

-- The checked (audited) mark of a document (getVocherChecked / UpdateVocherChecked).
CREATE TABLE VocherChecked_tb (
    voucherID text, VocherName text, IsChecked boolean NOT NULL DEFAULT false,
    PRIMARY KEY (voucherID, VocherName)
);

-- Which machine has a document open for editing (DocRes / ChkDocRes).
CREATE TABLE DocRes_tb (
    ID integer, Voucher text, CrrentPC text,
    PRIMARY KEY (ID, Voucher)
);

-- Documents marked deleted (setDocDeleted) and the voucher barcodes (generateVoucherBarcode).
CREATE TABLE DocDeleted_tb (Doc text PRIMARY KEY, IsDeleted boolean, userID integer, DeletedAt timestamp DEFAULT now());
CREATE TABLE VoucherBarcode_tb (Doc text PRIMARY KEY, BarCode text UNIQUE);

-- Where the currency-difference entries a posting makes go (UpdateCrnAccIDSeting): one row.
CREATE TABLE CrnAccIDSeting_tb (ID integer PRIMARY KEY DEFAULT 1, AccID text, Detales text, BookNo integer);
INSERT INTO CrnAccIDSeting_tb (ID) VALUES (1);

-- The cash journal's settings per book (get_chash_option / update_cash_option), the day its daily
-- numbering counts from (add_cash_date), and the cash journal each line belongs to: a line's Doc is its
-- own key (the journal's Doc, number, line and book), so the lines carry their journal's id.
CREATE TABLE CashOption_tb (
    BookNo integer PRIMARY KEY,
    Documnt text, CashInc integer, CostHide boolean, PrjHide boolean, Doc boolean, TaxID text, Tax text,
    DayDate integer, RdbInc boolean, chkTaxType boolean, chkPrdType boolean, chkLoc boolean, chkTaxNo boolean,
    StartNo integer, chkAddTax boolean, CashAccID text, chkCrn boolean
);
CREATE TABLE CashDate_tb (CashDate date);

-- ===== Journal voucher =====

-- A journal voucher's lines (Doc is the voucher's id, as the form sends txtLastIntID), in the
-- columns the form indexes: 0 row, 1 debit, 2 credit, 3 account, 4 its name, 5 details, 6 doc,
-- 7 cost centre, 8 its name, 9 project, 10 item, 11 its name, 12 unit, 13-15 quantities, 16 price,
-- 17 total, 18 shelf, 19 store, 20 tax type, 21 item type, 22 origin, 23 tax number, 24 discount,
-- 25 date, 26 currency, 27 rate, 28 currency debit, 29 currency credit, 30 serial number; all
-- as text, since the form writes formatted amounts and blanks into them.
CREATE FUNCTION get_last_ent_deteles(Doc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "المستند" text, "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "رمز المادة" text, "اسم المادة" text,
    "الوحدة" text, "الكمية 1" text, "الكمية 2" text, "الكمية 3" text, "السعر" text, "الاجمالي" text,
    "الرف" text, "المستودع" text, "نوع الضريبة" text, "نوع المادة" text, "المنشأ" text, "الرقم الضريبي" text,
    "الخصم" text, "التاريخ" text, "العملة" text, "سعر الصرف" text, "مدين بالعملة" text,
    "دائن بالعملة" text, "الرقم التسلسلي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text,
        e.AccID, CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles, e.Doc,
        e.CostID, c.CostName, e.Project, e.PrdID, p.ProductName, e.Unit, e.Qty1::text, e.Qty2::text, e.Qty3::text,
        e.Price1::text, ((coalesce(e.Qty1, 0) + coalesce(e.Qty2, 0) + coalesce(e.Qty3, 0)) * coalesce(e.Price1, 0))::text,
        e.Rak, e.Stor, e.TaxType, CASE e.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE e.PrdTyp END,
        coalesce(o.Origin, e.LoacalizationInEnt), e.TaxNo, e.RowDescount::text, e.AccDate::text, e.CurrencyID,
        e.CurrenctEq::text, nullif(e.DebitCurrency, 0)::text, nullif(e.CreditCurrency, 0)::text, e.SerialNumber
    FROM Ent_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.EntNo IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = e.LoacalizationInEnt
    WHERE h.ID::text = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- Made by db/42 document_functions; the voucher's lines are all the AccEntrace
-- rows of its Doc. Rewriting a voucher's lines: the old ones go first (save writes every grid row
-- again); posting state of the header and of its lines ('مرحل' posted, 'غير مرحل' not); deleting a
-- voucher sends its header and lines to the recycle bin; a book's numbering: rows whose number is out
-- of sequence, renumbering the book from startBookNo in the vouchers' order, their lines and keys with
-- them, and a voucher inserted at number startBookNo (the book's vouchers from there move up by one).
SELECT document_functions('Ent_tb', 'EntNo', lines => 'AccEntrace', drop_lines => 'delete_ent_for_update',
    post => 'post_ent_no', post_all_lines => 'post_ent_deteles', recycle => 'sent_ent_no_to_recycle',
    recycle_lines => 'sent_ent_detles_to_recycle', misnumbered => 'chck_ent_sort', renumber => 'sort_ent_no',
    shift => 'Insert_Ent_no');

-- The header as saved again (error '1' while its lines are being written, '0' once posted).
CREATE FUNCTION update_ent_no(EntNo integer DEFAULT NULL, EntDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Entpost text DEFAULT NULL, Doc text DEFAULT NULL, EntBookNo integer DEFAULT NULL, error text DEFAULT NULL,
    Sno text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Ent_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Post = $4, BookNo = $6, error = $7, Sno = $8
    WHERE Doc = $5
$$;

-- Each line's counter account: the other accounts of the voucher (the voucher's id is EntID).
CREATE FUNCTION Add_other_acc_ent_voucher(doc text DEFAULT NULL, EntID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET OtherAcc = (SELECT string_agg(DISTINCT o.AccID, ' , ') FROM AccEntrace o
                                        WHERE o.Doc = e.Doc AND o.EntNo IS NOT NULL AND o.AccID <> e.AccID)
    WHERE e.Doc = (SELECT h.Doc FROM Ent_tb h WHERE h.ID = $2) AND e.EntNo IS NOT NULL
$$;

-- The book's settings (columns as get_ent_option's callers read them; one row, empty for a new book).
CREATE FUNCTION get_ent_option(EntBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, CostHide text, PrjHide text, Doc text, chkOrdCard boolean, chkStor boolean, ChkQty boolean,
    chkUnit boolean, DefultPrice text, chkRak boolean, ChkQty1 boolean, TaxID text, TaxName text, Tax text,
    chkTaxType boolean, chkPrdType boolean, chkLoc boolean, chkTaxNo boolean, chkDes boolean, ReportName text,
    chkAddTax boolean, chkDate boolean, chkCrn boolean, ChkSerialNo boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.CostHide, o.PrjHide, o.Doc, o.chkOrdCard, o.chkStor, o.ChkQty, o.chkUnit, o.DefultPrice, o.chkRak,
        o.ChkQty1, o.TaxID, a.AccName, o.Tax, o.chkTaxType, o.chkPrdType, o.chkLoc, o.chkTaxNo, o.chkDes, o.ReportName,
        o.chkAddTax, o.chkDate, o.chkCrn, o.ChkSerialNo
    FROM (SELECT 1) one LEFT JOIN EntOption_tb o ON o.EntBookNo = $1 LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID
$$;

CREATE FUNCTION update_ent_option(EntBookNo text DEFAULT NULL, Document text DEFAULT NULL, CostHide text DEFAULT NULL,
    PrjHide text DEFAULT NULL, Doc text DEFAULT NULL, chkOrdCard boolean DEFAULT NULL, chkStor boolean DEFAULT NULL,
    ChkQty boolean DEFAULT NULL, chkUnit boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, chkRak boolean DEFAULT NULL,
    ChkQty1 boolean DEFAULT NULL, TaxID text DEFAULT NULL, Tax text DEFAULT NULL, chkTaxType boolean DEFAULT NULL,
    chkPrdType boolean DEFAULT NULL, chkLoc boolean DEFAULT NULL, chkTaxNo boolean DEFAULT NULL, chkDes boolean DEFAULT NULL,
    ReportName text DEFAULT NULL, chkAddTax boolean DEFAULT NULL, chkDate boolean DEFAULT NULL, chkCrn boolean DEFAULT NULL,
    ChkSerialNo boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO EntOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18,
        $19, $20, $21, $22, $23, $24)
    ON CONFLICT (EntBookNo) DO UPDATE SET Document = $2, CostHide = $3, PrjHide = $4, Doc = $5, chkOrdCard = $6,
        chkStor = $7, ChkQty = $8, chkUnit = $9, DefultPrice = $10, chkRak = $11, ChkQty1 = $12, TaxID = $13, Tax = $14,
        chkTaxType = $15, chkPrdType = $16, chkLoc = $17, chkTaxNo = $18, chkDes = $19, ReportName = $20,
        chkAddTax = $21, chkDate = $22, chkCrn = $23, ChkSerialNo = $24
$$;

-- ===== What the documents share =====

-- The checked mark of a document (column 0; false when never set).
CREATE FUNCTION getVocherChecked(voucherID integer DEFAULT NULL, VocherName text DEFAULT NULL, VocherDoc text DEFAULT NULL,
    VocherNo integer DEFAULT NULL, VocherBook integer DEFAULT NULL) RETURNS TABLE(IsChecked boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT c.IsChecked FROM VocherChecked_tb c WHERE c.voucherID = $1::text AND c.VocherName = $2), false)
$$;
CREATE FUNCTION UpdateVocherChecked(voucherID text DEFAULT NULL, VocherName text DEFAULT NULL, IsChecked boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO VocherChecked_tb VALUES ($1, $2, coalesce($3, false))
    ON CONFLICT (voucherID, VocherName) DO UPDATE SET IsChecked = coalesce($3, false)
$$;

-- A document held for editing by machine CrrentPC (NULL frees it); ChkDocRes gives the other
-- machine that holds it (column 0), no row when it is free or held by this one.
CREATE FUNCTION DocRes(ID integer DEFAULT NULL, Voucher text DEFAULT NULL, CrrentPC text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM DocRes_tb r WHERE r.ID = $1 AND r.Voucher = $2 AND $3 IS NULL;
    INSERT INTO DocRes_tb SELECT $1, $2, $3 WHERE $3 IS NOT NULL
    ON CONFLICT ON CONSTRAINT docres_tb_pkey DO UPDATE SET CrrentPC = EXCLUDED.CrrentPC;
$$;
CREATE FUNCTION ChkDocRes(ID integer DEFAULT NULL, Voucher text DEFAULT NULL, CrrentPC text DEFAULT NULL)
RETURNS TABLE(CrrentPC text)
LANGUAGE sql STABLE AS $$
    SELECT r.CrrentPC FROM DocRes_tb r WHERE r.ID = $1 AND r.Voucher = $2 AND r.CrrentPC IS DISTINCT FROM $3
$$;

-- A deleted document's mark (who and when).
CREATE FUNCTION setDocDeleted(Doc text DEFAULT NULL, IsDeleted boolean DEFAULT NULL, userID integer DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO DocDeleted_tb VALUES ($1, $2, $3, now())
    ON CONFLICT (Doc) DO UPDATE SET IsDeleted = $2, userID = $3, DeletedAt = now()
$$;

-- The recycle bin's documents (any row means it is not empty): 0 Doc.
CREATE FUNCTION recycle() RETURNS TABLE(Doc text)
LANGUAGE sql STABLE AS $$ SELECT DISTINCT e.Doc FROM AccEntrace e WHERE e.InRecycle = 'yes' $$;

-- The voucher's barcode (column 0), made on first use: a number of its own for each Doc.
CREATE FUNCTION generateVoucherBarcode(Doc text DEFAULT NULL) RETURNS TABLE(BarCode text)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO VoucherBarcode_tb
    SELECT $1, lpad((coalesce(max(b.BarCode::bigint), 0) + 1)::text, 12, '0') FROM VoucherBarcode_tb b
    ON CONFLICT ON CONSTRAINT voucherbarcode_tb_pkey DO NOTHING;
    RETURN QUERY SELECT b.BarCode FROM VoucherBarcode_tb b WHERE b.Doc = $1;
END $$;

-- The journal operation number a document's lines carry (column 0), and setting it on all of them.
CREATE FUNCTION getCurrentJournalVocherOP(Doc text DEFAULT NULL) RETURNS TABLE(JournalVocherOP integer)
LANGUAGE sql STABLE AS $$
    SELECT e.JournalVocherOP FROM AccEntrace e WHERE e.Doc = $1 AND e.JournalVocherOP IS NOT NULL LIMIT 1
$$;

-- An account's tax number (column 0), for the line's tax number.
CREATE FUNCTION get_Acc_Tax_no(AccID text DEFAULT NULL) RETURNS TABLE(TaxNo text)
LANGUAGE sql STABLE AS $$ SELECT t.TaxNo FROM AccountTree_tb t WHERE t.AccID = $1 AND coalesce(t.TaxNo, '') <> '' $$;

-- The projects: 0 name, 1 id.
CREATE FUNCTION get_all_prj_gen() RETURNS TABLE("اسم المشروع" text, "رقم المشروع" integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectName, ProjectID FROM Project_gen_tb ORDER BY ProjectID $$;

-- An item origin's code (column 0) by its name, as the lines store it.
CREATE FUNCTION get_item_orgin_inEnt(Origin text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT o.ID FROM ItemOrigin_tb o WHERE o.Origin = $1 $$;

-- A line's exchange rate becomes the currency's current rate.
CREATE FUNCTION updateCrruncyEqInEnt(Arabic1CurrencyName text DEFAULT NULL, CurrenctEq numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Currency_tb SET CurrenctEq = $2 WHERE Arabic1CurrencyName = $1 AND $2 IS NOT NULL AND $2 <> 0
$$;

-- The currency-difference entries' settings, always one row: 0 account, 1 its name, 2 details,
-- 3 journal voucher book, 4 its name, 5 its first number, 6 the book's document name.
CREATE FUNCTION getCrnAccIDSeting() RETURNS TABLE(AccID text, AccName text, Detales text, BookNo integer,
    BookName text, StartNo text, Document text)
LANGUAGE sql STABLE AS $$
    SELECT s.AccID, a.AccName, s.Detales, s.BookNo, b.BookName, b.StartNo, o.Document
    FROM CrnAccIDSeting_tb s
    LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
    LEFT JOIN Book_tb b ON b.Voucher = '1' AND b.BookNo = s.BookNo
    LEFT JOIN EntOption_tb o ON o.EntBookNo = s.BookNo::text
$$;
CREATE FUNCTION UpdateCrnAccIDSeting(AccID text DEFAULT NULL, Detales text DEFAULT NULL, BookNo integer DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ UPDATE CrnAccIDSeting_tb SET AccID = $1, Detales = $2, BookNo = $3 $$;

-- ===== Cash journal =====

-- The next cash journal id (column 0) and the next number in book CashBook (column 0).
CREATE FUNCTION get_last_cach_ID() RETURNS TABLE(CachID integer)
LANGUAGE plpgsql STABLE AS $$ BEGIN RETURN QUERY SELECT coalesce(max(h.ID), 0) + 1 FROM Cash_tb h; END $$;
CREATE FUNCTION get_cach_no(CashBook integer DEFAULT NULL) RETURNS TABLE(CashNo integer)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT coalesce(max(h.VoucherNo), coalesce((SELECT o.StartNo FROM CashOption_tb o WHERE o.BookNo = $1), 1) - 1) + 1
    FROM Cash_tb h WHERE h.BookNo = $1;
END $$;

-- A cash journal's header, saved when New is pressed, and as saved again.
CREATE FUNCTION add_cach_no(CachID integer DEFAULT NULL, CachDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    post text DEFAULT NULL, Doc text DEFAULT NULL, Inrecycle text DEFAULT NULL, CashNo integer DEFAULT NULL,
    CashBook integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Cash_tb (ID, VoucherDate, Remarks, Post, Doc, InRecycle, VoucherNo, BookNo)
    VALUES ($1, $2, trim($3), coalesce($4, 'غير مرحل'), $5, coalesce($6, 'no'), $7, $8)
$$;
CREATE FUNCTION update_cash_no(CachDate date DEFAULT NULL, Remarks text DEFAULT NULL, Doc text DEFAULT NULL,
    cashID text DEFAULT NULL, AccID text DEFAULT NULL, CashBook integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Cash_tb SET VoucherDate = $1, Remarks = trim($2), Doc = $3, AccID = $5, BookNo = $6 WHERE ID::text = $4
$$;

-- The journals of book CashBook: 0 id, 1 number, 2 Doc, 3 date, 4 remarks, 5 book, 6 book name,
-- 7 first number, 8 posting state, 9 serial, 10 cash account, 11 its name, 12 the book as shown.
CREATE FUNCTION get_last_cash_no(CashBook integer DEFAULT NULL)
RETURNS TABLE(ID integer, "الرقم" integer, Doc text, "التاريخ" date, "البيان" text, BookNo integer, BookName text,
    StartNo text, "الحالة" text, Sno text, AccID text, AccName text, "الدفتر" text)
LANGUAGE sql STABLE AS $$
    SELECT h.ID, h.VoucherNo, h.Doc, h.VoucherDate, h.Remarks, h.BookNo, b.BookName, b.StartNo, h.Post, h.Sno,
        h.AccID, a.AccName, 'دفتر :' || h.BookNo || coalesce(' - ' || b.BookName, '')
    FROM Cash_tb h
    LEFT JOIN Book_tb b ON b.Voucher = 'cash' AND b.BookNo = h.BookNo
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- A journal's lines as entered (not the cash account's counter lines), all text as the grid edits
-- them: 0 row, 1 debit, 2 credit, 3 account, 4 its name, 5 detail, 6 the line's Doc, 7 cost centre,
-- 8 its name, 9 project, 10 tax type, 11 item type, 12 origin, 13 tax number, 14 currency, 15 rate,
-- 16 currency debit, 17 currency credit.
CREATE FUNCTION get_last_cash_deteles(cashID text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "المستند" text,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "نوع الضريبة" text, "نوع المادة" text, "المنشأ" text,
    "الرقم الضريبي" text, "العملة" text, "سعر الصرف" text, "مدين بالعملة" text, "دائن بالعملة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.CashOrder, e.AccEntraceID))::text, nullif(e.Debit, 0)::text,
        nullif(e.Credit, 0)::text, e.AccID, a.AccName, e.Deteles, e.Doc, e.CostID, c.CostName, e.Project, e.TaxType,
        CASE e.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE e.PrdTyp END,
        coalesce(o.Origin, e.LoacalizationInEnt), e.TaxNo, e.CurrencyID, e.CurrenctEq::text, e.DebitCurrency::text,
        e.CreditCurrency::text
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = e.LoacalizationInEnt
    WHERE e.chachID::text = $1 AND coalesce(e.cash, 'no') = 'no' AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.CashOrder, e.AccEntraceID
$$;

-- A journal line, or the cash account's counter line (cash 'yes').
CREATE FUNCTION add_cash_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    "chachID " integer DEFAULT NULL, inrecycle text DEFAULT NULL, "cash_no " integer DEFAULT NULL, cash text DEFAULT NULL,
    "CashOrder " integer DEFAULT NULL, OtherAccID text DEFAULT NULL, CostID text DEFAULT NULL, Project text DEFAULT NULL,
    OP text DEFAULT NULL, TaxType text DEFAULT NULL, PrdTyp text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL,
    TaxNo text DEFAULT NULL, AccBook text DEFAULT NULL, CurrencyID text DEFAULT NULL, DebitCurrency numeric DEFAULT NULL,
    CreditCurrency numeric DEFAULT NULL, CurrenctEq numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, chachID, InRecycle, cash_no, cash, CashOrder,
        OtherAccID, CostID, Project, OP, TaxType, PrdTyp, LoacalizationInEnt, TaxNo, AccBook, CurrencyID, DebitCurrency,
        CreditCurrency, CurrenctEq)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($9, 'no'), $10, $11, $12, $13,
        nullif($14, ''), nullif($15, ''), nullif($16, '')::numeric, $17, $18, coalesce(nullif($19, ''), '1'), $20, $21, $22,
        coalesce($23, 0), coalesce($24, 0), $25)
$$;

-- Rewriting a journal's lines; deleting a journal (its header and lines to the recycle bin).
CREATE FUNCTION delete_cash_for_update(cashID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccEntrace WHERE chachID = $1 $$;
CREATE FUNCTION delete_cash_ID(CachID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET InRecycle = 'yes' WHERE chachID = $1;
    UPDATE Cash_tb SET InRecycle = 'yes' WHERE ID = $1;
$$;

-- Posting state of a journal and of its lines.
CREATE FUNCTION post_cash_no(CashID text DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Cash_tb SET Post = $2 WHERE ID::text = $1 $$;
CREATE FUNCTION post_cash_deteles(cashID text DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccEntrace SET post = $2 WHERE chachID::text = $1 $$;

-- The operation number a journal's lines have (no row when none) and their journal operation.
CREATE FUNCTION Chech_op_exist_cash(Doc text DEFAULT NULL) RETURNS TABLE("OP" numeric)
LANGUAGE sql STABLE AS $$ SELECT OP FROM AccEntrace WHERE chachID::text = $1 AND OP IS NOT NULL LIMIT 1 $$;
CREATE FUNCTION getCurrentJournalVocherOPCash(cash_ID integer DEFAULT NULL) RETURNS TABLE(JournalVocherOP integer)
LANGUAGE sql STABLE AS $$
    SELECT e.JournalVocherOP FROM AccEntrace e WHERE e.chachID = $1 AND e.JournalVocherOP IS NOT NULL LIMIT 1
$$;

-- The day the daily numbering counts from (column 0; NULL when none).
CREATE FUNCTION add_cash_date(date date DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM CashDate_tb; INSERT INTO CashDate_tb VALUES ($1); $$;
CREATE FUNCTION delete_cash_date() RETURNS void LANGUAGE sql AS $$ DELETE FROM CashDate_tb $$;
CREATE FUNCTION get_cash_date() RETURNS TABLE(CashDate date)
LANGUAGE sql STABLE AS $$ SELECT (SELECT max(d.CashDate) FROM CashDate_tb d) $$;

-- The book's settings: 0 book, 1 document name, 2 days per number, 3-5 hidden columns, 6 tax account,
-- 7 its name, 8 tax rate, 9 numbered by day, 10 operation, 11-14 tax columns, 15 first number,
-- 16 add tax, 17 cash account, 18 its name, 19 currencies.
CREATE FUNCTION get_chash_option(CashBook integer DEFAULT NULL)
RETURNS TABLE(BookNo integer, Documnt text, CashInc integer, CostHide boolean, PrjHide boolean, Doc boolean, TaxID text,
    TaxName text, Tax text, RdbInc boolean, DayDate integer, chkTaxType boolean, chkPrdType boolean, chkLoc boolean,
    chkTaxNo boolean, StartNo integer, chkAddTax boolean, CashAccID text, CashAccName text, chkCrn boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.BookNo, o.Documnt, o.CashInc, o.CostHide, o.PrjHide, o.Doc, o.TaxID, t.AccName, o.Tax, o.RdbInc, o.DayDate,
        o.chkTaxType, o.chkPrdType, o.chkLoc, o.chkTaxNo, o.StartNo, o.chkAddTax, o.CashAccID, c.AccName, o.chkCrn
    FROM CashOption_tb o
    LEFT JOIN AccountTree_tb t ON t.AccID = o.TaxID
    LEFT JOIN AccountTree_tb c ON c.AccID = o.CashAccID
    WHERE o.BookNo = $1
$$;
CREATE FUNCTION update_cash_option(Documnt text DEFAULT NULL, CashInc integer DEFAULT NULL, CostHide boolean DEFAULT NULL,
    PrjHide boolean DEFAULT NULL, Doc boolean DEFAULT NULL, TaxID text DEFAULT NULL, Tax text DEFAULT NULL,
    DayDate integer DEFAULT NULL, RdbInc boolean DEFAULT NULL, chkTaxType boolean DEFAULT NULL, chkPrdType boolean DEFAULT NULL,
    chkLoc boolean DEFAULT NULL, chkTaxNo boolean DEFAULT NULL, StartNo integer DEFAULT NULL, chkAddTax boolean DEFAULT NULL,
    CashAccID text DEFAULT NULL, BookNo integer DEFAULT NULL, chkCrn boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CashOption_tb VALUES ($17, $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $18)
    ON CONFLICT (BookNo) DO UPDATE SET Documnt = $1, CashInc = $2, CostHide = $3, PrjHide = $4, Doc = $5, TaxID = $6,
        Tax = $7, DayDate = $8, RdbInc = $9, chkTaxType = $10, chkPrdType = $11, chkLoc = $12, chkTaxNo = $13,
        StartNo = $14, chkAddTax = $15, CashAccID = $16, chkCrn = $18
$$;
