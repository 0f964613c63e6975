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

-- The number the next note of a book takes (1 for an empty book) and the id a new note takes.
CREATE FUNCTION get_CreditNot_no(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(CreditNotNo integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(max(VoucherNo), 0) + 1 FROM CreditNot_tb WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes'
$$;
CREATE FUNCTION get_last_Credit_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM CreditNot_tb $$;

CREATE FUNCTION add_Credit_not_no(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    RecNotID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO CreditNot_tb (VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, ID, BookName, StartNo)
    VALUES ($1, $2, rtrim($3), $4, $5, $6, coalesce($7, 'no'), $8, $9, $10)
$$;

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

CREATE FUNCTION post_Credit_not_no(Doc text DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE CreditNot_tb SET Post = $2 WHERE Doc = $1 $$;
CREATE FUNCTION sent_Credit_not_no_to_recycle(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE CreditNot_tb SET InRecycle = 'yes' WHERE Doc = $1 $$;

-- A book's numbering: notes whose number is out of sequence (0 number, 1 the number it should have).
CREATE FUNCTION chck_credit_sort(book text DEFAULT NULL) RETURNS TABLE("الرقم" integer, "الترتيب" integer)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, n FROM (
        SELECT h.VoucherNo, (min(h.VoucherNo) OVER () + row_number() OVER (ORDER BY h.VoucherNo, h.ID) - 1)::integer AS n
        FROM CreditNot_tb h WHERE h.BookNo::text = $1 AND coalesce(h.InRecycle, 'no') <> 'yes') s
    WHERE VoucherNo <> n
$$;
CREATE FUNCTION sort_Credit_not_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_documents('CreditNot_tb', 'CreditNotNo', $1, $2) $$;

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

-- The number the next note of a book takes (1 for an empty book) and the id a new note takes.
CREATE FUNCTION get_DebitNot_no(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(DebitNotNo integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(max(VoucherNo), 0) + 1 FROM DebitNot_tb WHERE BookNo = $1 AND coalesce(InRecycle, 'no') <> 'yes'
$$;
CREATE FUNCTION get_last_Debit_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM DebitNot_tb $$;

CREATE FUNCTION add_Debit_not_no(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL,
    RecNotID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DebitNot_tb (VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, ID, BookName, StartNo)
    VALUES ($1, $2, rtrim($3), $4, $5, $6, coalesce($7, 'no'), $8, $9, $10)
$$;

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

CREATE FUNCTION post_Debit_not_no(Doc text DEFAULT NULL, post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE DebitNot_tb SET Post = $2 WHERE Doc = $1 $$;
CREATE FUNCTION sent_Debit_not_no_to_recycle(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE DebitNot_tb SET InRecycle = 'yes' WHERE Doc = $1 $$;

-- A book's numbering: notes whose number is out of sequence (0 number, 1 the number it should have).
CREATE FUNCTION chck_Debit_sort(book text DEFAULT NULL) RETURNS TABLE("الرقم" integer, "الترتيب" integer)
LANGUAGE sql STABLE AS $$
    SELECT VoucherNo, n FROM (
        SELECT h.VoucherNo, (min(h.VoucherNo) OVER () + row_number() OVER (ORDER BY h.VoucherNo, h.ID) - 1)::integer AS n
        FROM DebitNot_tb h WHERE h.BookNo::text = $1 AND coalesce(h.InRecycle, 'no') <> 'yes') s
    WHERE VoucherNo <> n
$$;
CREATE FUNCTION sort_Debit_not_no(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT renumber_documents('DebitNot_tb', 'DebitNotNo', $1, $2) $$;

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
