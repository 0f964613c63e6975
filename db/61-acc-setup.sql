-- Accounts setup: the exchange-difference settlement entry (frmCrnDiffProcess), opening cheques
-- (frmOpenChic), journal-voucher templates (frmVocherGenRec / frmVocherGenAplycs), the credit and debit
-- notes (frmCreditNote / frmDebitNote, BL/CreditNote and BL/DebitNot). The shared document procedures
-- are in 48-vouchers.sql, the books in 43-books.sql.

-- ===== Exchange-difference settlement (frmCrnDiffProcess) =====

-- The adjustments the settlement entries made, per account and currency (AddCrnDiffProcessDebitCredit):
-- the entry's lines carry no currency, so these rows tell the next settlement what was already settled.
CREATE TABLE CrnDiffProcess_tb (
    ID serial PRIMARY KEY, AccID text, Debit numeric DEFAULT 0, Credit numeric DEFAULT 0, Doc text, post text,
    EntID integer, Crn text
);

CREATE FUNCTION AddCrnDiffProcessDebitCredit(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Doc text DEFAULT NULL, post text DEFAULT NULL, EntID integer DEFAULT NULL, Crn text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CrnDiffProcess_tb (AccID, Debit, Credit, Doc, post, EntID, Crn)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7)
$$;

-- The settlement entry's lines: for each account holding a foreign currency, the difference between
-- its currency balance at today's rate (Currency_tb.CurrenctEq) and what its lines in that currency
-- and the earlier settlements booked (the settlement account's own rows aside); the account takes the difference and the settlement account
-- AccID the opposite side. Columns: 0 debit, 1 credit, 2 account, 3 its name (empty when the card is
-- missing), 4 details, 5 project, 6 cost centre, 7 rate, 8 currency.
CREATE FUNCTION DeffCrnProcess(AccID text DEFAULT NULL, AccName text DEFAULT NULL, Detales text DEFAULT NULL)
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

-- ===== Opening cheques (frmOpenChic, BL/OpenChic) =====
-- A batch's header is an OpenChic_tb row (ID, number, date, remarks, Doc, Post); its cheques are
-- AccEntrace lines marked with the batch's id (OpenChicID) and number (OpenChicNo).
ALTER TABLE AccEntrace ADD COLUMN OpenChicID integer;

-- The list's options, one row: 0 show the cheque number, 1 the bank, 2 the document name, 3 the cost
-- centre columns, 4 the project column.
CREATE TABLE OpenChicOption_tb (ID integer PRIMARY KEY DEFAULT 1, ChkChicNo boolean DEFAULT true,
    ChkBank boolean DEFAULT true, Doc text, CostCol boolean DEFAULT false, PrjCol boolean DEFAULT false);
INSERT INTO OpenChicOption_tb (ID) VALUES (1);

CREATE FUNCTION get_open_chic_option() RETURNS TABLE(ChkChicNo boolean, ChkBank boolean, Doc text, CostCol boolean, PrjCol boolean)
LANGUAGE sql STABLE AS $$ SELECT ChkChicNo, ChkBank, Doc, CostCol, PrjCol FROM OpenChicOption_tb $$;

CREATE FUNCTION update_open_chic_option(ChkChicNo boolean DEFAULT NULL, ChkBank boolean DEFAULT NULL, Doc text DEFAULT NULL,
    CostCol boolean DEFAULT NULL, PrjCol boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenChicOption_tb SET ChkChicNo = $1, ChkBank = $2, Doc = $3, CostCol = $4, PrjCol = $5 $$;

-- The id and the number a new batch takes.
CREATE FUNCTION get_last_openChicID() RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM OpenChic_tb $$;
CREATE FUNCTION get_last_openChicNo() RETURNS TABLE(No integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM OpenChic_tb WHERE coalesce(InRecycle, 'no') <> 'yes' $$;

CREATE FUNCTION add_open_Chic_no(OpenChicID integer DEFAULT NULL, "Date" date DEFAULT NULL, Remarks text DEFAULT NULL,
    OpenChicNo integer DEFAULT NULL, Doc text DEFAULT NULL, Inrecycle text DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO OpenChic_tb (ID, VoucherDate, Remarks, VoucherNo, Doc, InRecycle, Post)
    VALUES ($1, $2, rtrim($3), $4, $5, coalesce($6, 'no'), $7)
$$;

CREATE FUNCTION update_open_chic("Date" date DEFAULT NULL, Remarks text DEFAULT NULL, Doc text DEFAULT NULL,
    OpenChicID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenChic_tb SET VoucherDate = $1, Remarks = rtrim($2), Doc = $3 WHERE ID = $4 $$;

-- The batches in order: 0 date, 1 remarks, 2 post, 3 id, 4 number, 5 Doc.
CREATE FUNCTION get_Chic_no() RETURNS TABLE("التاريخ" date, "البيان" text, "الحالة" text, ID integer, "الرقم" integer, Doc text)
LANGUAGE sql STABLE AS $$
    SELECT VoucherDate, Remarks, Post, ID, VoucherNo, Doc FROM OpenChic_tb
    WHERE coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo, ID
$$;

-- A batch's cheques as the grid shows them (the amounts as text, which the grid's checks may clear):
-- 0 line number, 1 debit, 2 credit, 3 account, 4 its name,
-- 5 details, 6 cheque number, 7 cheque type, 8 bank, 9 state, 10 cheque date, 11 Doc, 12 the cheque's
-- document, 13 date, 14 cost centre, 15 its name, 16 project.
CREATE FUNCTION get_open_chic(OpenChicID integer DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "رقم الشيك" text, "نوع الشيك" text, "البنك" text, "حالة الشيك" text, "تاريخ الاستحقاق" date, Doc text,
    "مستند الشيك" text, "التاريخ" date, "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text)
LANGUAGE sql STABLE AS $$
    SELECT NULL::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text, e.AccID, a.AccName, e.Deteles, e.ChequeNO, e.ChecqueType,
        e.CastBank, e.chequeState, e.ChequeDate, e.Doc, e.ChicDoc, e.AccDate, e.CostID, c.CostName, e.Project
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.OpenChicID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- A cheque line of the batch.
CREATE FUNCTION add_open_chic_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, ChequeNO text DEFAULT NULL, ChecqueType text DEFAULT NULL,
    CastBank text DEFAULT NULL, chequeState text DEFAULT NULL, ChequeDate date DEFAULT NULL, OpenChicID integer DEFAULT NULL,
    OpenChicNo integer DEFAULT NULL, chicDoc text DEFAULT NULL, CostID text DEFAULT NULL, Project text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, OtherAccID, OP, ChequeNO, ChecqueType, CastBank,
        chequeState, ChequeDate, OpenChicID, OpenChicNo, ChicDoc, CostID, Project, IsChecque, InRecycle)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, nullif($8, ''), $9, $10, $11, $12, $13, $14, $15, $16, $17,
        $18, $19, 'yes', 'no')
$$;

-- The batch's lines take the batch's Doc.
CREATE FUNCTION UpdateOpenChicDoc(OpenChicID integer DEFAULT NULL, DocName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccEntrace SET Doc = $2 WHERE OpenChicID = $1 $$;

-- Each cheque line of document doc names as its other account the first account on the other side.
CREATE FUNCTION Add_other_acc_open_chic(doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace e SET OtherAccID = (
        SELECT o.AccID FROM AccEntrace o
        WHERE o.OpenChicID = e.OpenChicID AND coalesce(o.InRecycle, 'no') <> 'yes' AND (o.Debit <> 0) <> (e.Debit <> 0)
        ORDER BY o.AccEntraceID LIMIT 1)
    WHERE e.Doc = $1 AND e.OpenChicID IS NOT NULL
$$;

-- Saving again rewrites the lines.
CREATE FUNCTION delete_OpenChic_for_update(OpenChicID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccEntrace WHERE OpenChicID::text = $1 $$;

-- Posting state of the batch's header and of its lines.
CREATE FUNCTION post_open_chic(post text DEFAULT NULL, OpenChicID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenChic_tb SET Post = $1 WHERE ID = $2 $$;
CREATE FUNCTION post_Chic_open_deteles(OpenChicID integer DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccEntrace SET post = $2 WHERE OpenChicID = $1 $$;

-- Deleting a batch sends it and its lines to the recycle bin; its documents are stamped as deleted first.
CREATE FUNCTION delete_Open_chic(CachID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET InRecycle = 'yes' WHERE OpenChicID = $1;
    UPDATE OpenChic_tb SET InRecycle = 'yes' WHERE ID = $1;
$$;
CREATE FUNCTION getOpenChicDocToDelete(OpenChicID integer DEFAULT NULL) RETURNS TABLE(Doc text)
LANGUAGE sql STABLE AS $$ SELECT DISTINCT Doc FROM AccEntrace WHERE OpenChicID = $1 AND coalesce(Doc, '') <> '' $$;
-- A deleted document's lines keep when and by whom it was deleted.
CREATE FUNCTION insertDeletedDoc(Doc text DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccEntrace SET DeletedDate = current_date, DeletedTime = localtime, DeletedUser = $2 WHERE Doc = $1 $$;

-- The operation number and the journal-voucher operation the batch's lines already have (the form
-- passes the batch's id).
CREATE FUNCTION Chech_op_exist_OpenChic(Doc text DEFAULT NULL) RETURNS TABLE("OP" numeric)
LANGUAGE sql STABLE AS $$ SELECT OP FROM AccEntrace WHERE OpenChicID::text = $1 AND OP IS NOT NULL LIMIT 1 $$;
CREATE FUNCTION getCurrentJournalVocherOPOpenChic(OpenChicID integer DEFAULT NULL) RETURNS TABLE(JournalVocherOP integer)
LANGUAGE sql STABLE AS $$
    SELECT JournalVocherOP FROM AccEntrace WHERE OpenChicID = $1 AND JournalVocherOP IS NOT NULL LIMIT 1
$$;
-- The lines saved again keep the batch's journal-voucher operation and who edited them.
CREATE FUNCTION updateJournalOPOpenChic(OpenChicID integer DEFAULT NULL, currentJournalVocherOP integer DEFAULT NULL,
    userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET JournalVocherOP = $2, EditDate = current_date, EditTime = localtime, EditUser = $3
    WHERE OpenChicID = $1
$$;

-- ===== Journal-voucher templates (frmVocherGenRec defines them, frmVocherGenAplycs applies one) =====
CREATE TABLE VoucherGenRec_tb (
    ID integer PRIMARY KEY, FormName text, DebitName text, CreditName text, DebitAccID text, CreditAccID text,
    AplyTax boolean DEFAULT false, DebitCreditTax boolean DEFAULT false, AplyCost boolean DEFAULT false,
    DebitCredtCost boolean DEFAULT false, AmountIncTax boolean DEFAULT false, Prj boolean DEFAULT false,
    PrjDebit boolean DEFAULT false, PrjCredit boolean DEFAULT false
);

CREATE FUNCTION getLastVoucherGenRecID() RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM VoucherGenRec_tb $$;

CREATE FUNCTION AddVoucherGenRec(ID integer DEFAULT NULL, FormName text DEFAULT NULL, DebitName text DEFAULT NULL,
    CreditName text DEFAULT NULL, DebitAccID text DEFAULT NULL, CreditAccID text DEFAULT NULL, AplyTax boolean DEFAULT NULL,
    DebitCreditTax boolean DEFAULT NULL, AplyCost boolean DEFAULT NULL, DebitCredtCost boolean DEFAULT NULL,
    AmountIncTax boolean DEFAULT NULL, Prj boolean DEFAULT NULL, PrjDebit boolean DEFAULT NULL, PrjCredit boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO VoucherGenRec_tb VALUES ($1, rtrim($2), $3, $4, nullif($5, ''), nullif($6, ''), coalesce($7, false),
        coalesce($8, false), coalesce($9, false), coalesce($10, false), coalesce($11, false), coalesce($12, false),
        coalesce($13, false), coalesce($14, false))
$$;

CREATE FUNCTION UpdateVoucherGenRec(ID integer DEFAULT NULL, FormName text DEFAULT NULL, DebitName text DEFAULT NULL,
    CreditName text DEFAULT NULL, DebitAccID text DEFAULT NULL, CreditAccID text DEFAULT NULL, AplyTax boolean DEFAULT NULL,
    DebitCreditTax boolean DEFAULT NULL, AplyCost boolean DEFAULT NULL, DebitCredtCost boolean DEFAULT NULL,
    AmountIncTax boolean DEFAULT NULL, Prj boolean DEFAULT NULL, PrjDebit boolean DEFAULT NULL, PrjCredit boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE VoucherGenRec_tb SET FormName = rtrim($2), DebitName = $3, CreditName = $4, DebitAccID = nullif($5, ''),
        CreditAccID = nullif($6, ''), AplyTax = coalesce($7, false), DebitCreditTax = coalesce($8, false),
        AplyCost = coalesce($9, false), DebitCredtCost = coalesce($10, false), AmountIncTax = coalesce($11, false),
        Prj = coalesce($12, false), PrjDebit = coalesce($13, false), PrjCredit = coalesce($14, false)
    WHERE ID = $1
$$;

CREATE FUNCTION DeleteVoucherGenRec(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM VoucherGenRec_tb WHERE ID = $1 $$;

-- The templates in order: 0 id, 1 name, 2 debit caption, 3 credit caption, 4 debit account, 5 its name,
-- 6 credit account, 7 its name, 8 tax applies, 9 tax on the debit side, 10 cost centre applies, 11 cost
-- centre on the debit side, 12 amount includes tax, 13 project applies, 14 on the debit, 15 on the credit.
CREATE FUNCTION getVoucherGenRec()
RETURNS TABLE(ID integer, "اسم النموذج" text, DebitName text, CreditName text, DebitAccID text, DebitAccName text,
    CreditAccID text, CreditAccName text, AplyTax boolean, DebitCreditTax boolean, AplyCost boolean, DebitCredtCost boolean,
    AmountIncTax boolean, Prj boolean, PrjDebit boolean, PrjCredit boolean)
LANGUAGE sql STABLE AS $$
    SELECT g.ID, g.FormName, g.DebitName, g.CreditName, g.DebitAccID, d.AccName, g.CreditAccID, c.AccName, g.AplyTax,
        g.DebitCreditTax, g.AplyCost, g.DebitCredtCost, g.AmountIncTax, g.Prj, g.PrjDebit, g.PrjCredit
    FROM VoucherGenRec_tb g
    LEFT JOIN AccountTree_tb d ON d.AccID = g.DebitAccID
    LEFT JOIN AccountTree_tb c ON c.AccID = g.CreditAccID
    ORDER BY g.ID
$$;

-- The template named FormName, as getVoucherGenRec gives it.
CREATE FUNCTION getVoucherGenRecToAply(FormName text DEFAULT NULL)
RETURNS TABLE(ID integer, "اسم النموذج" text, DebitName text, CreditName text, DebitAccID text, DebitAccName text,
    CreditAccID text, CreditAccName text, AplyTax boolean, DebitCreditTax boolean, AplyCost boolean, DebitCredtCost boolean,
    AmountIncTax boolean, Prj boolean, PrjDebit boolean, PrjCredit boolean)
LANGUAGE sql STABLE AS $$ SELECT * FROM getVoucherGenRec() WHERE "اسم النموذج" = $1 $$;

-- The templates' names (the picker frmVoucherGenFormName).
CREATE FUNCTION getVoucherGenRecList() RETURNS TABLE("اسم النموذج" text)
LANGUAGE sql STABLE AS $$ SELECT FormName FROM VoucherGenRec_tb ORDER BY ID $$;

-- Where the template named Name stands in getVoucherGenRec's order: 0 id, 1 position (1-based).
CREATE FUNCTION search_VoucherGenRec_name(Name text DEFAULT NULL) RETURNS TABLE(ID integer, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT ID, pos FROM (SELECT ID, FormName, row_number() OVER (ORDER BY ID) AS pos FROM VoucherGenRec_tb) t WHERE FormName = $1
$$;

-- Another template already named FormName (a new one / one other than ID).
CREATE FUNCTION VoucherGenRecAdd(FormName text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT ID FROM VoucherGenRec_tb WHERE FormName = rtrim($1) $$;
CREATE FUNCTION VoucherGenRecAdd1(FormName text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT g.ID FROM VoucherGenRec_tb g WHERE g.FormName = rtrim($1) AND g.ID <> $2 $$;

-- The projects whose owner is the account (an account a template's project side may take).
CREATE FUNCTION ChkAccIdIsPrj(AccID text DEFAULT NULL) RETURNS TABLE(PrjNo text)
LANGUAGE sql STABLE AS $$
    SELECT p.PrjNo FROM Project_gen_tb p WHERE p.Owner = $1 OR p.Owner IN (SELECT AccName FROM AccountTree_tb WHERE AccID = $1)
$$;


-- ===== Credit notes (CreditNot_tb, their lines AccEntrace rows with CreditNotNo; frmCreditNote, BL/CreditNote) =====
-- The note's settings per book (get_Credit_not_option / updat_credit_not_option).
CREATE TABLE CreditNotOption_tb (
    RecNotBookNo text PRIMARY KEY, Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text,
    TaxID text, TaxPercent integer, InckudeTax boolean, TaxType text, Loc text, chkOnAcc boolean
);

CREATE FUNCTION updat_credit_not_option(RecNotBookNo text DEFAULT NULL, Document text DEFAULT NULL, Cost boolean DEFAULT NULL,
    Prj boolean DEFAULT NULL, chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, TaxID text DEFAULT NULL,
    TaxPercent integer DEFAULT NULL, InckudeTax boolean DEFAULT NULL, TaxType text DEFAULT NULL, Loc text DEFAULT NULL,
    chkOnAcc boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CreditNotOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT (RecNotBookNo) DO UPDATE SET Document = $2, Cost = $3, Prj = $4, chkGetDeteles = $5, ReportName = $6,
        TaxID = $7, TaxPercent = $8, InckudeTax = $9, TaxType = $10, Loc = $11, chkOnAcc = $12
$$;

-- 0 name, 1 cost, 2 project, 3 details, 4 report, 5 tax account, 6 its name, 7 tax rate, 8 amount includes
-- tax, 9 tax type, 10 origin, 11 on account.
CREATE FUNCTION get_Credit_not_option(RecNotBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text, TaxID text, TaxName text,
    TaxPercent integer, InckudeTax boolean, TaxType text, Loc text, chkOnAcc boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.Cost, o.Prj, o.chkGetDeteles, o.ReportName, o.TaxID, a.AccName, o.TaxPercent, o.InckudeTax, o.TaxType,
        o.Loc, o.chkOnAcc
    FROM CreditNotOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID
    WHERE o.RecNotBookNo = $1
$$;

-- As the receipt note's (db/49, db/42 document_functions): the id a new note takes, the number the next
-- note of a book takes (1 for an empty book), the header of a new note, its posting state, the recycle
-- bin, and a book's numbering: notes whose number is out of sequence, and renumbering the book.
SELECT document_functions('CreditNot_tb', 'CreditNotNo', prefix => 'RecNot',
    next_id => 'get_last_Credit_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)',
    next_no => 'get_CreditNot_no(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(CreditNotNo integer)',
    new_header => 'add_Credit_not_no', post => 'post_Credit_not_no', recycle => 'sent_Credit_not_no_to_recycle',
    misnumbered => 'chck_credit_sort', renumber => 'sort_Credit_not_no');

CREATE FUNCTION updat_Credit_not_no(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, error text DEFAULT NULL,
    Sno text DEFAULT NULL, TaxAmount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE CreditNot_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, error = $7, Sno = $8,
        TaxAmount = $9
    WHERE Doc = $5
$$;

-- A line of a note (an AccEntrace row marked with the note's number).
CREATE FUNCTION add_Credit_not_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    RecNotNo integer DEFAULT NULL, RecNotID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
    Prj text DEFAULT NULL, OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, Sno text DEFAULT NULL, TaxType text DEFAULT NULL,
    LoacalizationInEnt text DEFAULT NULL, TaxNo text DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, CreditNotNo, InRecycle, CostID, Project,
        OtherAccID, OP, SNo, TaxType, LoacalizationInEnt, TaxNo, AccBook)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12, $13, $14, $15,
        nullif($16, ''), coalesce(nullif($17, ''), '1'), nullif($18, ''), $19)
$$;

-- A note's lines in the order saved (0 the account credited, 1 the other account, 2 the tax): 0 debit,
-- 1 account, 2 its name, 3 details, 4 credit, 5 cost centre, 6 its name, 7 project, 8 the line's amount,
-- then the note's 9 remarks, 10 posting state and 11 special number.
CREATE FUNCTION get_last_credit_not_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "دائن" numeric,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "المبلغ" numeric, "ملاحظات" text, "الحالة" text, Sno text)
LANGUAGE sql STABLE AS $$
    SELECT e.Debit, e.AccID, a.AccName, e.Deteles, e.Credit, e.CostID, c.CostName, e.Project, greatest(e.Debit, e.Credit),
        h.Remarks, h.Post, h.Sno
    FROM AccEntrace e
    JOIN CreditNot_tb h ON h.Doc = e.Doc
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = $1 AND e.CreditNotNo IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The notes numbered no1 to no2 of a book still to post / to unpost (0 Doc, 1 number).
CREATE FUNCTION get_credit_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM CreditNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post IS DISTINCT FROM 'مرحل' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_Credit_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM CreditNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post = 'مرحل' ORDER BY VoucherNo
$$;

-- ===== Debit notes (DebitNot_tb, their lines AccEntrace rows with DebitNotNo; frmDebitNote, BL/DebitNot) =====
-- The note's settings per book (get_Debit_not_option / updat_Debit_not_option).
CREATE TABLE DebitNotOption_tb (
    RecNotBookNo text PRIMARY KEY, Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text,
    TaxID text, TaxPercent integer, InckudeTax boolean, TaxType text, Loc text, chkOnAcc boolean
);

CREATE FUNCTION updat_Debit_not_option(RecNotBookNo text DEFAULT NULL, Document text DEFAULT NULL, Cost boolean DEFAULT NULL,
    Prj boolean DEFAULT NULL, chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, TaxID text DEFAULT NULL,
    TaxPercent integer DEFAULT NULL, InckudeTax boolean DEFAULT NULL, TaxType text DEFAULT NULL, Loc text DEFAULT NULL,
    chkOnAcc boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DebitNotOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT (RecNotBookNo) DO UPDATE SET Document = $2, Cost = $3, Prj = $4, chkGetDeteles = $5, ReportName = $6,
        TaxID = $7, TaxPercent = $8, InckudeTax = $9, TaxType = $10, Loc = $11, chkOnAcc = $12
$$;

-- 0 name, 1 cost, 2 project, 3 details, 4 report, 5 tax account, 6 its name, 7 tax rate, 8 amount includes
-- tax, 9 tax type, 10 origin, 11 on account.
CREATE FUNCTION get_Debit_not_option(RecNotBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text, TaxID text, TaxName text,
    TaxPercent integer, InckudeTax boolean, TaxType text, Loc text, chkOnAcc boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.Cost, o.Prj, o.chkGetDeteles, o.ReportName, o.TaxID, a.AccName, o.TaxPercent, o.InckudeTax, o.TaxType,
        o.Loc, o.chkOnAcc
    FROM DebitNotOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID
    WHERE o.RecNotBookNo = $1
$$;

-- As the credit note's.
SELECT document_functions('DebitNot_tb', 'DebitNotNo', prefix => 'RecNot',
    next_id => 'get_last_Debit_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)',
    next_no => 'get_DebitNot_no(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(DebitNotNo integer)',
    new_header => 'add_Debit_not_no', post => 'post_Debit_not_no', recycle => 'sent_Debit_not_no_to_recycle',
    misnumbered => 'chck_Debit_sort', renumber => 'sort_Debit_not_no');

CREATE FUNCTION updat_Debit_not_no(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, error text DEFAULT NULL,
    Sno text DEFAULT NULL, TaxAmount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE DebitNot_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, error = $7, Sno = $8,
        TaxAmount = $9
    WHERE Doc = $5
$$;

-- A line of a note (an AccEntrace row marked with the note's number).
CREATE FUNCTION add_Debit_not_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    RecNotNo integer DEFAULT NULL, RecNotID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
    Prj text DEFAULT NULL, OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, Sno text DEFAULT NULL, TaxType text DEFAULT NULL,
    LoacalizationInEnt text DEFAULT NULL, TaxNo text DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, DebitNotNo, InRecycle, CostID, Project,
        OtherAccID, OP, SNo, TaxType, LoacalizationInEnt, TaxNo, AccBook)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12, $13, $14, $15,
        nullif($16, ''), coalesce(nullif($17, ''), '1'), nullif($18, ''), $19)
$$;

-- A note's lines in the order saved (0 the account debited, 1 the other account, 2 the tax): 0 debit,
-- 1 account, 2 its name, 3 details, 4 credit, 5 cost centre, 6 its name, 7 project, 8 the line's amount,
-- then the note's 9 remarks, 10 posting state and 11 special number.
CREATE FUNCTION get_last_Debit_not_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "دائن" numeric,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "المبلغ" numeric, "ملاحظات" text, "الحالة" text, Sno text)
LANGUAGE sql STABLE AS $$
    SELECT e.Debit, e.AccID, a.AccName, e.Deteles, e.Credit, e.CostID, c.CostName, e.Project, greatest(e.Debit, e.Credit),
        h.Remarks, h.Post, h.Sno
    FROM AccEntrace e
    JOIN DebitNot_tb h ON h.Doc = e.Doc
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = $1 AND e.DebitNotNo IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The notes numbered no1 to no2 of a book still to post / to unpost (0 Doc, 1 number).
CREATE FUNCTION get_Debit_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM DebitNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post IS DISTINCT FROM 'مرحل' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_Debit_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM DebitNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post = 'مرحل' ORDER BY VoucherNo
$$;

-- ===== Opening entry (frmOpenEntry; its header OpenEnt_tb and get_open_ent_no are in 64-final-accounts.sql) =====

-- The opening entry's lines (the AccEntrace rows of Doc 'القيد الافتتاحي', one per debit or credit
-- side saved), in the grid's columns as the form saves them: 0 row, 1 debit, 2 credit, 3 account,
-- 4 its name (English with lang 'en'), 5 details, 6 document, 7-8 cost centre and its name, 9 project,
-- 10-11 item and its name, 12 unit, 13-15 quantities, 16 price, 17 total, 18 shelf, 19 store,
-- 20 currency, 21 its rate, 22-23 debit and credit in it; as text, the grid writes formatted amounts.
CREATE FUNCTION get_open_entry(lang text DEFAULT NULL)
RETURNS TABLE("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "المستند" text, "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "رمز المادة" text, "اسم المادة" text,
    "الوحدة" text, "الكمية" text, "الكمية 2" text, "الكمية 3" text, "السعر" text, "الاجمالي" text, "الرف" text,
    "المستودع" text, "العملة" text, "سعر التعادل" text, "مدين بالعملة" text, "دائن بالعملة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, nullif(e.Debit, 0)::text, nullif(e.Credit, 0)::text,
        e.AccID, CASE WHEN $1 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles, e.Doc,
        e.CostID, c.CostName, e.Project, e.PrdID, p.ProductName, e.Unit, nullif(e.Qty1, 0)::text, nullif(e.Qty2, 0)::text,
        nullif(e.Qty3, 0)::text, nullif(e.Price1, 0)::text, nullif(coalesce(e.Qty1, 0) * coalesce(e.Price1, 0), 0)::text,
        e.Rak, e.Stor, e.CurrencyID, e.CurrenctEq::text, nullif(e.DebitCurrency, 0)::text, nullif(e.CreditCurrency, 0)::text
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE e.Doc = 'القيد الافتتاحي' AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The header's state (posted or not) and date.
CREATE FUNCTION post_open_ent(post text DEFAULT NULL, AccDate date DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$ BEGIN UPDATE OpenEnt_tb SET Post = $1, AccDate = $2; END $$;   -- OpenEnt_tb: loaded later (64)

-- The opening entry's grid options, one row, read by position: 0 cost centre, 1 project, 2 document,
-- 3 item card, 4 store, 5 quantity, 6 unit, 7 default price, 8 shelf, 9 third quantity, 10 currency.
CREATE TABLE OpenEntOption_tb (
    CostHide text DEFAULT 'False', PrjHide text DEFAULT 'False', Doc text DEFAULT 'False', chkOrdCard boolean DEFAULT false,
    chkStor boolean DEFAULT false, ChkQty boolean DEFAULT false, chkUnit boolean DEFAULT false, DefultPrice text DEFAULT '',
    chkRak boolean DEFAULT false, ChkQty1 boolean DEFAULT false, chkCrn boolean DEFAULT false
);
INSERT INTO OpenEntOption_tb DEFAULT VALUES;

CREATE FUNCTION get_open_ent_option() RETURNS SETOF OpenEntOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM OpenEntOption_tb LIMIT 1 $$;

CREATE FUNCTION update_open_ent_option(chkUnit boolean DEFAULT NULL, DefultPrice text DEFAULT NULL, CostHide text DEFAULT NULL,
    PrjHide text DEFAULT NULL, Doc text DEFAULT NULL, chkOrdCard boolean DEFAULT NULL, chkStor boolean DEFAULT NULL,
    ChkQty boolean DEFAULT NULL, chkRak boolean DEFAULT NULL, ChkQty1 boolean DEFAULT NULL, chkCrn boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OpenEntOption_tb SET chkUnit = $1, DefultPrice = $2, CostHide = $3, PrjHide = $4, Doc = $5, chkOrdCard = $6,
        chkStor = $7, ChkQty = $8, chkRak = $9, ChkQty1 = $10, chkCrn = $11
$$;

-- A currency (by its name or code) and its rate; no row for a currency not defined.
CREATE FUNCTION getCurrencyEq(Currency text DEFAULT NULL) RETURNS TABLE("CurrenctEq" numeric)
LANGUAGE sql STABLE AS $$
    SELECT CurrenctEq FROM Currency_tb WHERE Arabic1CurrencyName = $1 OR CurrencyCode = $1 ORDER BY CurrencyID LIMIT 1
$$;

-- ===== Accounts table (frmAccountsList; its save is the bulk update of BL.Tree.UpdateData) =====

-- The accounts with their balances, in the columns the grid and its save read: 0 code, 1 name,
-- 2 English name, 3 type, 4 parent, 5 final account's name, 6 category, 7 nature, 8 remarks, 9 phone,
-- 10 address, 11 tax number, 12 balance, 13 cheques not yet collected, 14 balance without them,
-- 15 final account, 16 tree id, 17-18 debit / credit limits, 19 days due (as text: the grid blanks a
-- cell that is no whole number, and its save stores a blank as none), 20 second remarks, 21 tick,
-- 22 last matching date, 23 next final account. A balance is the account's journal lines and those of
-- the accounts under it, within the line filters given (NULL or '' = none: period date1..date2, up to
-- date, month, document, details, item prdID..prdID1, book, project, the ticked cost centres (CostID '1'),
-- amounts, operations OpMin..OpMax, store, shelf; guarantee cheques ChecqueType left out of the cheques);
-- a line filter other than the dates lists only the accounts having such lines. Account filters: code
-- AccID (to OtherAccID), phone, remarks, final account Closing ('0': any), Tax: no tax number,
-- NonRoutToFinal: no final account, Check / UnCheck: ticked / unticked, onlyDebit / onlyCredit.
CREATE FUNCTION Acc_list(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, prdID text DEFAULT NULL,
    AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL, "date" date DEFAULT NULL,
    Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL,
    Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    ChecqueType text DEFAULT NULL, Tax boolean DEFAULT NULL, Closing text DEFAULT NULL, NonRoutToFinal boolean DEFAULT NULL,
    Remarks text DEFAULT NULL, "Check" boolean DEFAULT NULL, UnCheck boolean DEFAULT NULL, Reject boolean DEFAULT NULL,
    "Return" boolean DEFAULT NULL, Shekaya boolean DEFAULT NULL, onlyDebit boolean DEFAULT NULL,
    onlyCredit boolean DEFAULT NULL, Remarks2 text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "الاسم الانكليزي" text, "نوع الحساب" text, "الحساب الأب" text,
    "الحساب الختامي" text, "التصنيف" text, "الطبيعة" text, "ملاحظات" text, "الهاتف" text, "العنوان" text,
    "الرقم الضريبي" text, "الرصيد" numeric, "رصيد الشيكات" numeric, "الرصيد بعد الشيكات" numeric, "Closing" integer,
    "TreeID" integer, "حد المدين" numeric, "حد الدائن" numeric, "أيام الاستحقاق" text, "ملاحظات 2" text,
    "تحديد" boolean, "تاريخ المطابقة" text, "NextFinal" integer)
LANGUAGE plpgsql STABLE AS $$   -- plpgsql: FinalAcc_tb is loaded later (64-final-accounts.sql)
#variable_conflict use_column
BEGIN
    RETURN QUERY WITH RECURSIVE under(top, AccID) AS (
        SELECT AccID, AccID FROM AccountTree_tb
        UNION ALL
        SELECT u.top, a.AccID FROM under u JOIN AccountTree_tb a ON a.AccRoot = u.AccID AND a.AccID <> u.AccID
    ), lines AS (
        SELECT e.AccID, e.Debit - e.Credit AS bal,
            CASE WHEN e.IsChecque = 'yes' AND coalesce(e.chequeState, '') <> 'حصّل'
                      AND ($22 IS NULL OR e.ChecqueType IS DISTINCT FROM $22) THEN e.Debit - e.Credit ELSE 0 END AS chq
        FROM AccEntrace e
        WHERE coalesce(e.InRecycle, 'no') <> 'yes'
          AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
          AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
          AND (coalesce($4, '') = '' OR e.Doc = $4)
          AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
          AND (coalesce($16, '') = '' OR e.Deteles ILIKE '%' || $16 || '%')
          AND (coalesce($8, '') = '' OR CASE WHEN coalesce($15, '') = '' THEN e.PrdID = $8 ELSE e.PrdID BETWEEN $8 AND $15 END)
          AND (coalesce($9, '') = '' OR e.AccBook = $9)
          AND (coalesce($10, '') = '' OR e.Project = $10)
          AND (coalesce($11, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
          AND (coalesce($13, '') = '' OR e.Debit = $13::numeric)
          AND (coalesce($14, '') = '' OR e.Credit = $14::numeric)
          AND (coalesce($19, '') = '' OR e.OP >= $19::numeric) AND (coalesce($18, '') = '' OR e.OP <= $18::numeric)
          AND (coalesce($20, '') = '' OR e.Stor = $20)
          AND (coalesce($21, '') = '' OR e.Rak = $21)
    ), sums AS (
        SELECT u.top, sum(l.bal) AS bal, sum(l.chq) AS chq, count(l.AccID) AS n
        FROM under u LEFT JOIN lines l ON l.AccID = u.AccID GROUP BY u.top
    )
    SELECT a.AccID, a.AccName, a.EnName, a.Type, a.AccRoot, f.AccClosing, a.AccCat, a.Nature, a.Remarks, a.Tel, a.Adrees,
        a.TaxNo, coalesce(s.bal, 0), coalesce(s.chq, 0), coalesce(s.bal, 0) - coalesce(s.chq, 0), a.Closing, a.TreeID,
        a.DebitLimt, a.CreditLimt, a.DueDayValue::text, a.Remarks2, coalesce(a.AccEntCheck, false), a.MaxAccDate, a.NextFinal
    FROM AccountTree_tb a
    JOIN sums s ON s.top = a.AccID
    LEFT JOIN FinalAcc_tb f ON f.AccID = a.Closing
    WHERE (coalesce($1, '') = '' OR CASE WHEN coalesce($6, '') = '' THEN a.AccID = $1 ELSE a.AccID BETWEEN $1 AND $6 END)
      AND (coalesce($17, '') = '' OR a.Tel ILIKE '%' || $17 || '%')
      AND (coalesce($26, '') = '' OR a.Remarks ILIKE '%' || $26 || '%')
      AND (coalesce($34, '') = '' OR a.Remarks2 ILIKE '%' || $34 || '%')
      AND (coalesce($24, '') IN ('', '0', '-1') OR a.Closing = $24::integer)
      AND (NOT coalesce($23, false) OR coalesce(a.TaxNo, '') = '')
      AND (NOT coalesce($25, false) OR a.Closing IS NULL OR a.Closing NOT IN (SELECT AccID FROM FinalAcc_tb))
      AND (NOT coalesce($27, false) OR coalesce(a.AccEntCheck, false))
      AND (NOT coalesce($28, false) OR NOT coalesce(a.AccEntCheck, false))
      AND (NOT coalesce($32, false) OR s.bal > 0)
      AND (NOT coalesce($33, false) OR s.bal < 0)
      AND (s.n > 0 OR coalesce($4, '') || coalesce($5, '') || coalesce($16, '') || coalesce($8, '') || coalesce($9, '')
           || coalesce($10, '') || coalesce($13, '') || coalesce($14, '') || coalesce($19, '') || coalesce($18, '')
           || coalesce($20, '') || coalesce($21, '') || coalesce($7, '') = '' AND coalesce($11, '0') <> '1')
    ORDER BY a.AccID;
END $$;

-- The accounts having journal lines (a type change to a main account is refused for them).
CREATE FUNCTION check_accID_chnge_type1() RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$ SELECT DISTINCT AccID FROM AccEntrace WHERE coalesce(InRecycle, 'no') <> 'yes' AND AccID IS NOT NULL $$;

-- The accounts other accounts are under (a change to a detail account is refused for them).
CREATE FUNCTION check_ParentChnge() RETURNS TABLE("AccRoot" text)
LANGUAGE sql STABLE AS $$ SELECT DISTINCT AccRoot FROM AccountTree_tb WHERE coalesce(AccRoot, '') NOT IN ('', '0') $$;

-- The accounts table's options (columns shown and filters), one row read by position 0..28, 29 the report.
CREATE TABLE AccTableOption_tb (
    chkName boolean DEFAULT true, chkType boolean DEFAULT true, chkRoot boolean DEFAULT false, chkFinal boolean DEFAULT true,
    chkCat boolean DEFAULT false, chkNat boolean DEFAULT false, chkReamrks boolean DEFAULT false, chkTel boolean DEFAULT false,
    chkAddress boolean DEFAULT false, chkTax boolean DEFAULT false, chkBalance boolean DEFAULT true,
    chkchqBalance boolean DEFAULT false, chkAftrechqBalance boolean DEFAULT false, chkDaman boolean DEFAULT false,
    chkTaxNo boolean DEFAULT false, chksel boolean DEFAULT true, DebitLimt boolean DEFAULT false, CrditLimt boolean DEFAULT false,
    NonRoutToFinal boolean DEFAULT false, chkRows boolean DEFAULT false, UnchkRows boolean DEFAULT false,
    chkReject boolean DEFAULT false, chkReturn boolean DEFAULT false, chkShekaya boolean DEFAULT false,
    chkEnName boolean DEFAULT false, DebitOnly boolean DEFAULT false, CreditOnly boolean DEFAULT false,
    dueCheck boolean DEFAULT false, Remarks2 boolean DEFAULT false, printReport text DEFAULT ''
);
INSERT INTO AccTableOption_tb DEFAULT VALUES;

CREATE FUNCTION get_Acc_table_list_opt() RETURNS SETOF AccTableOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM AccTableOption_tb LIMIT 1 $$;

CREATE FUNCTION update_acc_list_opt(chkName boolean DEFAULT NULL, chkType boolean DEFAULT NULL, chkRoot boolean DEFAULT NULL,
    chkFinal boolean DEFAULT NULL, chkCat boolean DEFAULT NULL, chkNat boolean DEFAULT NULL, chkReamrks boolean DEFAULT NULL,
    chkTel boolean DEFAULT NULL, chkAddress boolean DEFAULT NULL, chkTax boolean DEFAULT NULL, chkBalance boolean DEFAULT NULL,
    chkchqBalance boolean DEFAULT NULL, chkAftrechqBalance boolean DEFAULT NULL, chkDaman boolean DEFAULT NULL,
    chkTaxNo boolean DEFAULT NULL, chksel boolean DEFAULT NULL, DebitLimt boolean DEFAULT NULL, CrditLimt boolean DEFAULT NULL,
    NonRoutToFinal boolean DEFAULT NULL, chkRows boolean DEFAULT NULL, UnchkRows boolean DEFAULT NULL,
    chkReject boolean DEFAULT NULL, chkReturn boolean DEFAULT NULL, chkShekaya boolean DEFAULT NULL,
    chkEnName boolean DEFAULT NULL, DebitOnly boolean DEFAULT NULL, CreditOnly boolean DEFAULT NULL,
    dueCheck boolean DEFAULT NULL, Remarks2 boolean DEFAULT NULL, printReport text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccTableOption_tb SET chkName = $1, chkType = $2, chkRoot = $3, chkFinal = $4, chkCat = $5, chkNat = $6,
        chkReamrks = $7, chkTel = $8, chkAddress = $9, chkTax = $10, chkBalance = $11, chkchqBalance = $12,
        chkAftrechqBalance = $13, chkDaman = $14, chkTaxNo = $15, chksel = $16, DebitLimt = $17, CrditLimt = $18,
        NonRoutToFinal = $19, chkRows = $20, UnchkRows = $21, chkReject = $22, chkReturn = $23, chkShekaya = $24,
        chkEnName = $25, DebitOnly = $26, CreditOnly = $27, dueCheck = $28, Remarks2 = $29, printReport = $30
$$;

-- The account types the grid's F12 steps through (column 0), and a type's place in that list
-- (1-based, column 1).
CREATE FUNCTION get_acc_type() RETURNS TABLE("Type" text)
LANGUAGE sql STABLE AS $$ VALUES ('حساب تفصيلي'), ('حساب عام رئيسي') $$;

CREATE FUNCTION searach_Type_by_ID(accID text DEFAULT NULL) RETURNS TABLE("Type" text, "Row" bigint)
LANGUAGE sql STABLE AS $$
    SELECT t."Type", t.n FROM (SELECT "Type", row_number() OVER () AS n FROM get_acc_type()) t WHERE t."Type" = $1
$$;

-- A final account's (by its name) place in the final accounts' list, the blank first (1-based, column 1).
CREATE FUNCTION searach_Closing_by_ID(accID text DEFAULT NULL) RETURNS TABLE("AccClosing" text, "Row" bigint)
LANGUAGE plpgsql STABLE AS $$   -- plpgsql: FinalAcc_tb is loaded later (64-final-accounts.sql)
BEGIN
    RETURN QUERY SELECT t.name, t.n
        FROM (SELECT '' AS name, 1::bigint AS n
              UNION ALL SELECT f.AccClosing, 1 + row_number() OVER (ORDER BY f.AccID) FROM FinalAcc_tb f) t
        WHERE t.name = coalesce($1, '');
END $$;

-- Deleting the ticked accounts of the table: an account (by its tree id) having journal lines is kept
-- (a row when it has), the others are deleted.
CREATE FUNCTION check_accID_delete(ID text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT e.AccID FROM AccEntrace e JOIN AccountTree_tb a ON a.AccID = e.AccID WHERE a.TreeID::text = $1 LIMIT 1
$$;

CREATE FUNCTION delete_record(AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccountTree_tb WHERE AccID = $1 $$;
