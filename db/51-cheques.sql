-- Cheques received (ChicIn) and issued (ChicOut). Cheques issued: the header ChequeOut_tb (db/42-documents.sql), its lines AccEntrace rows
-- with CecqueOutNo, tied to the header by Doc: each line of the grid is a debit to its account and, as
-- the form writes them, a credit to the bank (Isbank 'yes', the line's account as OtherAccID).
-- Same conventions as 10-start.sql; a document counts unless InRecycle is 'yes'.

-- The cheque-out voucher's settings per book (get_checque_Out_option / updat_checque_Out_option).
CREATE TABLE ChequeOutOption_tb (
    ChequeOutBookNo text PRIMARY KEY,
    Document text, CostHide text, PrjHide text, chkImagePrint boolean, chkReport text, chkGetDeteles boolean,
    ReportName text, chkEXE boolean, chkMultiChic boolean, TaxID text, Tax text, chkTaxType boolean,
    chkPrdType boolean, chkLoc boolean, chkTaxNo boolean, chkAddTax boolean, IsTableRpt boolean,
    chkEnglish boolean, chkPayOnly boolean, PayOnlyText text
);

-- The cheque-in voucher's settings per book (get_checque_in_option / updat_checque_in_option).
CREATE TABLE ChequeInOption_tb (
    ChequeINBookNo text PRIMARY KEY,
    Document text, CostHide text, PrjHide text, Doc text, chkImagePrint boolean, chkGetDeteles boolean, ReportName text,
    chkEXE boolean, chkMultiChic boolean, TaxID text, Tax text, chkTaxType boolean, chkPrdType boolean, chkLoc boolean,
    chkTaxNo boolean, chkAddTax boolean, chkPrintStatement boolean, IsTableRpt boolean, chkEnglish boolean
);

-- A customer's banks (get_cast_bank / add_cast_bank: the cheque's bank on the multi-cheque entry).
CREATE TABLE CastBank_tb (ID serial PRIMARY KEY, AccID text, Number text);

-- The beneficiary printed on an account's cheques (getBeneficiary / UpdateBeneficiary).
CREATE TABLE Beneficiary_tb (AccID text PRIMARY KEY, Beneficiary text);

-- ===== Header =====

-- As the journal voucher's (db/48, db/42 document_functions): the next voucher id (column 0), the
-- header's posting state and that of the voucher's lines, a book's numbering: rows whose number is out
-- of sequence, renumbering the book from startBookNo in the vouchers' order, their lines and keys with
-- them, and a voucher inserted at number startBookNo (the book's vouchers from there move up by one).
SELECT document_functions('ChequeOut_tb', 'CecqueOutNo', next_id => 'get_last_cecqueOutID() RETURNS TABLE(ID integer)',
    post => 'post_chequeOut_no', post_all_lines => 'post_checqueOut_deteles', misnumbered => 'chck_chkOut_sort',
    renumber => 'sort_checqueOut_no', shift => 'Insert_chicOut_no');

-- The book's next voucher number (column 0; 1 for an empty book, which then starts at its start number).
CREATE FUNCTION get_checque_no1(CecqueOutBookNo integer DEFAULT NULL) RETURNS TABLE(VoucherNo integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM ChequeOut_tb WHERE BookNo = $1 $$;

-- A new voucher's header, written when the voucher is created.
CREATE FUNCTION add_checqueOutNo_no(CecqueOutNo integer DEFAULT NULL, CecqueOutDate date DEFAULT NULL,
    Remarks text DEFAULT NULL, CecqueOutpost text DEFAULT NULL, Doc text DEFAULT NULL, CecqueOutBookNo integer DEFAULT NULL,
    Inrecyle text DEFAULT NULL, CecqueOutID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ChequeOut_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, $3, coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
$$;

-- The header as saved again (error '1' while its lines are being written, '0' once they are).
CREATE FUNCTION update_chequeOut_no(CecqueOutNo integer DEFAULT NULL, CecqueOutDate date DEFAULT NULL,
    Remarks text DEFAULT NULL, CecqueOutpost text DEFAULT NULL, Doc text DEFAULT NULL, CecqueOutBookNo integer DEFAULT NULL,
    error text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ChequeOut_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Post = $4, BookNo = $6, error = $7
    WHERE Doc = $5
$$;

-- Deleting a voucher sends its header to the recycle bin (its lines: sent_ent_detles_to_recycle and
-- the lines of CecqueOutNo below).
CREATE FUNCTION sent_chicOut_no_to_recycle(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ChequeOut_tb SET InRecycle = 'yes' WHERE Doc = $1;
    UPDATE AccEntrace SET InRecycle = 'yes' WHERE Doc = $1 AND CecqueOutNo IS NOT NULL;
$$;

-- ===== Lines =====

CREATE FUNCTION add_chequeOut_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    CecqueOutNo integer DEFAULT NULL, CecqueOutID integer DEFAULT NULL, InRecycle text DEFAULT NULL,
    ChequeNO text DEFAULT NULL, ChequeDate date DEFAULT NULL, OtherAccID text DEFAULT NULL, Isbank text DEFAULT NULL,
    chequeState text DEFAULT NULL, IsChecque text DEFAULT NULL, ChecqueType text DEFAULT NULL, CostID text DEFAULT NULL,
    Project text DEFAULT NULL, AccBook text DEFAULT NULL, OP numeric DEFAULT NULL, chicDoc text DEFAULT NULL,
    TaxType text DEFAULT NULL, PrdTyp text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL, TaxNo text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, CecqueOutNo, InRecycle, ChequeNO, ChequeDate,
        OtherAccID, Isbank, chequeState, IsChecque, ChecqueType, CostID, Project, AccBook, OP, ChicDoc, TaxType, PrdTyp,
        LoacalizationInEnt, TaxNo)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12,
        $13, coalesce($14, 'no'), $15, coalesce($16, 'no'), $17, $18, $19, $20, $21, $22, $23, $24, coalesce($25, '1'), $26)
$$;

-- Rewriting a voucher's lines: the old ones go first (save writes every grid row again).
CREATE FUNCTION delete_checqueOut_for_update(CecqueOutID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AccEntrace WHERE CecqueOutNo IS NOT NULL AND Doc = (SELECT h.Doc FROM ChequeOut_tb h WHERE h.ID::text = $1)
$$;

-- The grid: the voucher's account lines (not the bank's), in the columns the form indexes: 0 row,
-- 1 amount, 2 account, 3 its name, 4 details, 5 cost centre, 6 its name, 7 project, 8 reference,
-- 9 tax type, 10 item type, 11 origin, 12 tax number; as text, since the form edits them as text.
CREATE FUNCTION get_last_checquOut_deteles(CecqueOutID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "المبلغ" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "ر/مـ/ الكلفة" text,
    "مركز الكلفة" text, "المشروع" text, "المرجع" text, "نوع الضريبة" text, "نوع المادة" text, "المنشأ" text,
    "الرقم الضريبي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.Debit::text, e.AccID,
        CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles, e.CostID, c.CostName,
        e.Project, e.ChicDoc, e.TaxType, CASE e.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE e.PrdTyp END,
        coalesce(o.Origin, e.LoacalizationInEnt), e.TaxNo
    FROM ChequeOut_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.CecqueOutNo IS NOT NULL AND coalesce(e.Isbank, 'no') <> 'yes'
        AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = e.LoacalizationInEnt
    WHERE h.ID::text = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The cheque: 0 amount (the bank's credits), 1 bank account, 2 its name, 3 cheque number, 4 its date,
-- 5 details, 6 cheque type.
CREATE FUNCTION get_last_checquOut_deteles1(CecqueOutID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("المبلغ" numeric, "البنك" text, "اسم البنك" text, "رقم الشيك" text, "تاريخ الشيك" date,
    "البيان" text, "نوع الشيك" text)
LANGUAGE sql STABLE AS $$
    SELECT sum(e.Credit), e.AccID, min(CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END),
        e.ChequeNO, e.ChequeDate, min(e.Deteles), e.ChecqueType
    FROM ChequeOut_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.CecqueOutNo IS NOT NULL AND e.Isbank = 'yes' AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE h.ID::text = $1
    GROUP BY e.AccID, e.ChequeNO, e.ChequeDate, e.ChecqueType
$$;

-- ===== Posting a range =====

-- The vouchers of a book between two numbers that are not posted / posted (0 Doc).
CREATE FUNCTION get_chiOut_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ChequeOut_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post <> 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_chiOut_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ChequeOut_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post = 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;

-- ===== Settings, banks, beneficiary =====

CREATE FUNCTION get_checque_Out_option(ChequeOutBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, CostHide text, PrjHide text, chkImagePrint boolean, chkReport text, chkGetDeteles boolean,
    ReportName text, chkEXE boolean, chkMultiChic boolean, chkTaxType boolean, chkPrdType boolean, chkLoc boolean,
    chkTaxNo boolean, chkAddTax boolean, TaxID text, TaxName text, Tax text, IsTableRpt boolean, chkEnglish boolean,
    chkPayOnly boolean, PayOnlyText text)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.CostHide, o.PrjHide, o.chkImagePrint, o.chkReport, o.chkGetDeteles, o.ReportName, o.chkEXE,
        o.chkMultiChic, o.chkTaxType, o.chkPrdType, o.chkLoc, o.chkTaxNo, o.chkAddTax, o.TaxID, a.AccName, o.Tax,
        o.IsTableRpt, o.chkEnglish, o.chkPayOnly, o.PayOnlyText
    FROM ChequeOutOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID
    WHERE o.ChequeOutBookNo = $1
$$;

CREATE FUNCTION updat_checque_Out_option(ChequeOutBookNo text DEFAULT NULL, Document text DEFAULT NULL,
    CostHide text DEFAULT NULL, PrjHide text DEFAULT NULL, chkImagePrint boolean DEFAULT NULL, chkReport text DEFAULT NULL,
    chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, chkEXE boolean DEFAULT NULL,
    chkMultiChic boolean DEFAULT NULL, TaxID text DEFAULT NULL, Tax text DEFAULT NULL, chkTaxType boolean DEFAULT NULL,
    chkPrdType boolean DEFAULT NULL, chkLoc boolean DEFAULT NULL, chkTaxNo boolean DEFAULT NULL,
    chkAddTax boolean DEFAULT NULL, IsTableRpt boolean DEFAULT NULL, chkEnglish boolean DEFAULT NULL,
    chkPayOnly boolean DEFAULT NULL, PayOnlyText text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ChequeOutOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17,
        $18, $19, $20, $21)
    ON CONFLICT (ChequeOutBookNo) DO UPDATE SET Document = $2, CostHide = $3, PrjHide = $4, chkImagePrint = $5,
        chkReport = $6, chkGetDeteles = $7, ReportName = $8, chkEXE = $9, chkMultiChic = $10, TaxID = $11, Tax = $12,
        chkTaxType = $13, chkPrdType = $14, chkLoc = $15, chkTaxNo = $16, chkAddTax = $17, IsTableRpt = $18,
        chkEnglish = $19, chkPayOnly = $20, PayOnlyText = $21
$$;

-- A customer's banks (0 the bank).
CREATE FUNCTION get_cast_bank(ID text DEFAULT NULL) RETURNS TABLE("البنك" text)
LANGUAGE sql STABLE AS $$ SELECT Number FROM CastBank_tb WHERE AccID = $1 ORDER BY ID $$;
CREATE FUNCTION add_cast_bank(Number text DEFAULT NULL, ID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO CastBank_tb (AccID, Number) VALUES ($2, $1) $$;

CREATE FUNCTION getBeneficiary(AccID text DEFAULT NULL) RETURNS TABLE(Beneficiary text)
LANGUAGE sql STABLE AS $$ SELECT Beneficiary FROM Beneficiary_tb WHERE AccID = $1 $$;
CREATE FUNCTION UpdateBeneficiary(AccID text DEFAULT NULL, Beneficiary text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Beneficiary_tb VALUES ($1, $2) ON CONFLICT (AccID) DO UPDATE SET Beneficiary = $2
$$;

-- ===== Cheques received (ChicIn) =====
-- The header ChequeIn_tb (db/42-documents.sql), its lines AccEntrace rows with CecqueINNo, tied to the
-- header by Doc: each line of the grid is a credit to the customer's account (its bank in CastBank,
-- the voucher's bank as OtherAccID) and, as the form writes them, a debit to the bank (Isbank 'yes').

-- As the cheque-out voucher's.
SELECT document_functions('ChequeIn_tb', 'CecqueINNo', next_id => 'get_last_cecqueINID() RETURNS TABLE(ID integer)',
    post => 'post_chequeIn_no', post_all_lines => 'post_checqueIn_deteles', misnumbered => 'chck_chkIn_sort',
    renumber => 'sort_checqueIn_no', shift => 'Insert_chicIn_no');

-- The book's next voucher number (1 for an empty book, which then starts at its start number).
CREATE FUNCTION get_checque_no(CecqueINBookNo integer DEFAULT NULL) RETURNS TABLE(VoucherNo integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(VoucherNo), 0) + 1 FROM ChequeIn_tb WHERE BookNo = $1 $$;

CREATE FUNCTION add_checqueINNo_no(CecqueINNo integer DEFAULT NULL, CecqueINDate date DEFAULT NULL,
    Remarks text DEFAULT NULL, CecqueINpost text DEFAULT NULL, Doc text DEFAULT NULL, CecqueINBookNo integer DEFAULT NULL,
    Inrecyle text DEFAULT NULL, CecqueINID integer DEFAULT NULL, BookName text DEFAULT NULL, StartNo text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ChequeIn_tb (ID, VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, BookName, StartNo)
    VALUES ($8, $1, $2, $3, coalesce($4, 'غير مرحل'), $5, $6, coalesce($7, 'no'), $9, $10)
$$;

CREATE FUNCTION update_chequeIn_no(CecqueINNo integer DEFAULT NULL, CecqueINDate date DEFAULT NULL,
    Remarks text DEFAULT NULL, CecqueINpost text DEFAULT NULL, Doc text DEFAULT NULL, CecqueINBookNo integer DEFAULT NULL,
    error text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ChequeIn_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Post = $4, BookNo = $6, error = $7
    WHERE Doc = $5
$$;

CREATE FUNCTION sent_chicIn_no_to_recycle(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE ChequeIn_tb SET InRecycle = 'yes' WHERE Doc = $1;
    UPDATE AccEntrace SET InRecycle = 'yes' WHERE Doc = $1 AND CecqueINNo IS NOT NULL;
$$;

CREATE FUNCTION add_chequeIN_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    CecqueINNo integer DEFAULT NULL, CecqueINID integer DEFAULT NULL, InRecycle text DEFAULT NULL,
    ChequeNO text DEFAULT NULL, ChequeDate date DEFAULT NULL, OtherAccID text DEFAULT NULL, Isbank text DEFAULT NULL,
    chequeState text DEFAULT NULL, IsChecque text DEFAULT NULL, CastBank text DEFAULT NULL, ChecqueType text DEFAULT NULL,
    CostID text DEFAULT NULL, Project text DEFAULT NULL, AccBook text DEFAULT NULL, OP numeric DEFAULT NULL,
    chicDoc text DEFAULT NULL, TaxType text DEFAULT NULL, PrdTyp text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL,
    TaxNo text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, CecqueINNo, InRecycle, ChequeNO, ChequeDate,
        OtherAccID, Isbank, chequeState, IsChecque, CastBank, ChecqueType, CostID, Project, AccBook, OP, ChicDoc, TaxType,
        PrdTyp, LoacalizationInEnt, TaxNo)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12,
        $13, coalesce($14, 'no'), $15, coalesce($16, 'no'), $17, $18, $19, $20, $21, $22, $23, $24, $25, coalesce($26, '1'), $27)
$$;

CREATE FUNCTION delete_checqueIn_for_update(CecqueINID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AccEntrace WHERE CecqueINNo IS NOT NULL AND Doc = (SELECT h.Doc FROM ChequeIn_tb h WHERE h.ID::text = $1)
$$;

-- The grid: the customers' lines (not the bank's), in the columns the form indexes: 0 row, 1 amount,
-- 2 account, 3 its name, 4 details, 5 the customer's bank, 6 cost centre, 7 its name, 8 project,
-- 9 reference, 10 tax type, 11 item type, 12 origin, 13 tax number; as text, edited as text.
CREATE FUNCTION get_last_checquIn_deteles(CecqueINID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("م" text, "المبلغ" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "بنك العميل" text,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "المرجع" text, "نوع الضريبة" text, "نوع المادة" text,
    "المنشأ" text, "الرقم الضريبي" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, e.Credit::text, e.AccID,
        CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles, e.CastBank, e.CostID,
        c.CostName, e.Project, e.ChicDoc, e.TaxType, CASE e.PrdTyp WHEN '1' THEN 'سلعة' WHEN '2' THEN 'خدمة' ELSE e.PrdTyp END,
        coalesce(o.Origin, e.LoacalizationInEnt), e.TaxNo
    FROM ChequeIn_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.CecqueINNo IS NOT NULL AND coalesce(e.Isbank, 'no') <> 'yes'
        AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = e.LoacalizationInEnt
    WHERE h.ID::text = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The cheque: 0 amount (the bank's debits), 1 bank account, 2 its name, 3 cheque number, 4 its date,
-- 5 details, 6 cheque type.
CREATE FUNCTION get_last_checquIn_deteles1(CecqueINID text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("المبلغ" numeric, "البنك" text, "اسم البنك" text, "رقم الشيك" text, "تاريخ الشيك" date,
    "البيان" text, "نوع الشيك" text)
LANGUAGE sql STABLE AS $$
    SELECT sum(e.Debit), e.AccID, min(CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END),
        e.ChequeNO, e.ChequeDate, min(e.Deteles), e.ChecqueType
    FROM ChequeIn_tb h
    JOIN AccEntrace e ON e.Doc = h.Doc AND e.CecqueINNo IS NOT NULL AND e.Isbank = 'yes' AND coalesce(e.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE h.ID::text = $1
    GROUP BY e.AccID, e.ChequeNO, e.ChequeDate, e.ChecqueType
$$;

CREATE FUNCTION get_chiIn_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ChequeIn_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post <> 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_chiIn_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text) LANGUAGE sql STABLE AS $$
    SELECT Doc FROM ChequeIn_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND Post = 'مرحل' AND coalesce(InRecycle, 'no') <> 'yes' ORDER BY VoucherNo
$$;

-- 0 document name, 1 hide cost centre, 2 hide project, 3 show the reference, 4 print images, 5 keep the
-- details, 6 report, 7 collected at once, 8 one bank line, 9 VAT account, 10 its name, 11 rate, 12-15 the
-- tax type / item type / origin / tax number columns, 16 add tax, 17 print the statement, 18 table
-- report, 19 English.
CREATE FUNCTION get_checque_in_option(ChequeINBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, CostHide text, PrjHide text, Doc text, chkImagePrint boolean, chkGetDeteles boolean,
    ReportName text, chkEXE boolean, chkMultiChic boolean, TaxID text, TaxName text, Tax text, chkTaxType boolean,
    chkPrdType boolean, chkLoc boolean, chkTaxNo boolean, chkAddTax boolean, chkPrintStatement boolean,
    IsTableRpt boolean, chkEnglish boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.CostHide, o.PrjHide, o.Doc, o.chkImagePrint, o.chkGetDeteles, o.ReportName, o.chkEXE,
        o.chkMultiChic, o.TaxID, a.AccName, o.Tax, o.chkTaxType, o.chkPrdType, o.chkLoc, o.chkTaxNo, o.chkAddTax,
        o.chkPrintStatement, o.IsTableRpt, o.chkEnglish
    FROM ChequeInOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID
    WHERE o.ChequeINBookNo = $1
$$;

CREATE FUNCTION updat_checque_in_option(ChequeINBookNo text DEFAULT NULL, Document text DEFAULT NULL,
    CostHide text DEFAULT NULL, PrjHide text DEFAULT NULL, Doc text DEFAULT NULL, chkImagePrint boolean DEFAULT NULL,
    chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, chkEXE boolean DEFAULT NULL,
    chkMultiChic boolean DEFAULT NULL, TaxID text DEFAULT NULL, Tax text DEFAULT NULL, chkTaxType boolean DEFAULT NULL,
    chkPrdType boolean DEFAULT NULL, chkLoc boolean DEFAULT NULL, chkTaxNo boolean DEFAULT NULL,
    chkAddTax boolean DEFAULT NULL, chkPrintStatement boolean DEFAULT NULL, IsTableRpt boolean DEFAULT NULL,
    chkEnglish boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ChequeInOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17,
        $18, $19, $20)
    ON CONFLICT (ChequeINBookNo) DO UPDATE SET Document = $2, CostHide = $3, PrjHide = $4, Doc = $5, chkImagePrint = $6,
        chkGetDeteles = $7, ReportName = $8, chkEXE = $9, chkMultiChic = $10, TaxID = $11, Tax = $12, chkTaxType = $13,
        chkPrdType = $14, chkLoc = $15, chkTaxNo = $16, chkAddTax = $17, chkPrintStatement = $18, IsTableRpt = $19,
        chkEnglish = $20
$$;

-- ===== Both directions =====

-- Other cheque documents holding cheque number ChequeNO (0 the number, 1 the document, 2 its date).
CREATE FUNCTION ChicChequeNODuplicate(ChequeNO text DEFAULT NULL, Doc text DEFAULT NULL)
RETURNS TABLE("ChequeNO" text, "Doc" text, "ChequeDate" date)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT e.ChequeNO, e.Doc, e.ChequeDate FROM AccEntrace e
    WHERE coalesce($1, '') <> '' AND e.ChequeNO = $1 AND e.Doc <> coalesce($2, '') AND e.IsChecque = 'yes'
        AND coalesce(e.InRecycle, 'no') <> 'yes'
$$;

-- Collecting (executing) cheque document Doc on AccDate: its cheque lines take the state and the date.
CREATE FUNCTION execute_cheq(Doc text DEFAULT NULL, chequeState text DEFAULT NULL, AccDate date DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET chequeState = $2, AccDate = $3 WHERE AccEntrace.Doc = $1 AND IsChecque = 'yes'
$$;

-- The projects of account Acc (owned by it, by its code or its name): 0 number, 1 name.
CREATE FUNCTION get_prj_Acc_in_Dely_in(Acc text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رقم المشروع" text, "اسم المشروع" text)
LANGUAGE sql STABLE AS $$
    SELECT p.PrjNo, p.ProjectName FROM Project_gen_tb p
    WHERE p.Owner = $1 OR p.Owner IN (SELECT AccName FROM AccountTree_tb WHERE AccID = $1)
    ORDER BY p.ProjectID
$$;
