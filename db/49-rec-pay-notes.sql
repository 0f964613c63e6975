-- Receipt notes (RecNot_tb, their lines AccEntrace rows with RecNotNo): what frmRecNote and
-- BL/RecNotVoucher call. The shared document procedures are in 48-vouchers.sql; the book list in
-- 43-books.sql. A note counts unless it is in the recycle bin (InRecycle 'yes').

-- The receipt note's settings per book (get_rec_not_option / updat_rec_not_option).
CREATE TABLE RecNotOption_tb (
    RecNotBookNo text PRIMARY KEY,
    Document text, Cost text, Prj text, chkGetDeteles boolean, ReportName text, chkShowDesc boolean,
    CashAccID text, chkPrintStatement boolean, chkEnglish boolean
);

CREATE FUNCTION get_rec_not_option(RecNotBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, Cost text, Prj text, chkGetDeteles boolean, ReportName text, chkShowDesc boolean,
    CashAccID text, CashName text, chkPrintStatement boolean, chkEnglish boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.Cost, o.Prj, o.chkGetDeteles, o.ReportName, o.chkShowDesc, o.CashAccID, a.AccName,
        o.chkPrintStatement, o.chkEnglish
    FROM RecNotOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.CashAccID
    WHERE o.RecNotBookNo = $1
$$;

CREATE FUNCTION updat_rec_not_option(RecNotBookNo text DEFAULT NULL, Document text DEFAULT NULL, Cost text DEFAULT NULL,
    Prj text DEFAULT NULL, chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, chkShowDesc boolean DEFAULT NULL,
    CashAccID text DEFAULT NULL, chkPrintStatement boolean DEFAULT NULL, chkEnglish boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO RecNotOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)
    ON CONFLICT (RecNotBookNo) DO UPDATE SET Document = $2, Cost = $3, Prj = $4, chkGetDeteles = $5, ReportName = $6,
        chkShowDesc = $7, CashAccID = $8, chkPrintStatement = $9, chkEnglish = $10
$$;

-- Made by db/42 document_functions: the id a new note takes (the last id + 1; Doc is
-- not needed), the number the next note of a book takes (1 for an empty book), the header of a new note,
-- its posting state ('مرحل' posted, 'غير مرحل' not), deleting a note (its header to the recycle bin),
-- and a book's numbering: notes whose number is out of sequence, renumbering the book from startBookNo
-- in the notes' order, their lines and keys with them.
SELECT document_functions('RecNot_tb', 'RecNotNo', prefix => 'RecNot',
    next_id => 'get_last_rec_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)',
    next_no => 'get_RecNot_no(RecNotBookNo integer DEFAULT NULL) RETURNS TABLE(RecNotNo integer)',
    new_header => 'add_rec_not_no', post => 'post_rec_not_no', recycle => 'sent_rec_not_no_to_recycle',
    misnumbered => 'chck_rec_sort', renumber => 'sort_rec_not_no');

-- The header as saved again.
CREATE FUNCTION updat_rec_not_no(RecNotNo integer DEFAULT NULL, RecNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    RecNotpost text DEFAULT NULL, Doc text DEFAULT NULL, RecNotBookNo integer DEFAULT NULL, error text DEFAULT NULL,
    Sno text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE RecNot_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, error = $7, Sno = $8
    WHERE Doc = $5
$$;

-- A line of a note (an AccEntrace row marked with the note's number).
CREATE FUNCTION add_rec_not_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    RecNotNo integer DEFAULT NULL, RecNotID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
    Prj text DEFAULT NULL, OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, Sno text DEFAULT NULL,
    CurrencyID text DEFAULT NULL, DebitCurrency numeric DEFAULT NULL, CreditCurrency numeric DEFAULT NULL,
    CurrenctEq numeric DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, RecNotNo, InRecycle, CostID, Project,
        OtherAccID, OP, SNo, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq, AccBook)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12, $13, $14, $15, $16,
        coalesce($17, 0), coalesce($18, 0), $19, $20)
$$;

-- A note's lines in the order saved: 0 debit, 1 account, 2 its name, 3 details, 4 credit,
-- 5 cost centre, 6 its name, 7 project, 8 the line's amount, 9 currency.
CREATE FUNCTION get_last_rec_not_deteles(Doc text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "دائن" numeric,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "المبلغ" numeric, "العملة" text)
LANGUAGE sql STABLE AS $$
    SELECT e.Debit, e.AccID, CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles,
        e.Credit, e.CostID, c.CostName, e.Project, greatest(e.Debit, e.Credit), e.CurrencyID
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = $1 AND e.RecNotNo IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The notes numbered no1 to no2 of a book still to post / to unpost (0 Doc, 1 number).
CREATE FUNCTION get_rec_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM RecNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post IS DISTINCT FROM 'مرحل' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_rec_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM RecNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post = 'مرحل' ORDER BY VoucherNo
$$;

-- ===== Payment notes (PayNot_tb, their lines AccEntrace rows with PayNotNo) =====

CREATE TABLE PayNotOption_tb (
    PayNotBookNo text PRIMARY KEY,
    Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text, chkShowDesc boolean,
    CashAccID text, chkEnglish boolean
);

-- The book's settings (one row, empty for a new book).
CREATE FUNCTION get_pay_not_option(PayNotBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, Cost boolean, Prj boolean, chkGetDeteles boolean, ReportName text, chkShowDesc boolean,
    CashAccID text, CashName text, chkEnglish boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Document, o.Cost, o.Prj, o.chkGetDeteles, o.ReportName, o.chkShowDesc, o.CashAccID, a.AccName, o.chkEnglish
    FROM (SELECT 1) one LEFT JOIN PayNotOption_tb o ON o.PayNotBookNo = $1 LEFT JOIN AccountTree_tb a ON a.AccID = o.CashAccID
$$;

CREATE FUNCTION updat_pay_not_option(PayNotBookNo text DEFAULT NULL, Document text DEFAULT NULL, Cost boolean DEFAULT NULL,
    Prj boolean DEFAULT NULL, chkGetDeteles boolean DEFAULT NULL, ReportName text DEFAULT NULL, chkShowDesc boolean DEFAULT NULL,
    CashAccID text DEFAULT NULL, chkEnglish boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PayNotOption_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)
    ON CONFLICT (PayNotBookNo) DO UPDATE SET Document = $2, Cost = $3, Prj = $4, chkGetDeteles = $5, ReportName = $6,
        chkShowDesc = $7, CashAccID = $8, chkEnglish = $9
$$;

-- As the receipt note's.
SELECT document_functions('PayNot_tb', 'PayNotNo', prefix => 'PayNot',
    next_id => 'get_last_pay_no_ID(Doc text DEFAULT NULL) RETURNS TABLE(ID integer)',
    next_no => 'get_payNot_no(PayNotBookNo integer DEFAULT NULL) RETURNS TABLE(PayNotNo integer)',
    new_header => 'add_pay_not_no', post => 'post_pay_not_no', recycle => 'sent_pay_not_no_to_recycle',
    misnumbered => 'chck_pay_sort', renumber => 'sort_pay_not_no');

-- A payment note's lines in the order saved (0 debit and 1 credit, 2 and 3 the discount pair): 0 credit,
-- 1 account, 2 its name, 3 details, 4 debit, 5 cost centre, 6 its name, 7 project, 8 the amount as entered
-- (the currency amount, else the credit), 9 currency, 10 rate.
CREATE FUNCTION get_last_pay_not_deteles(Doc text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("دائن" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "مدين" numeric,
    "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "المبلغ" numeric, "العملة" text, "سعر الصرف" numeric)
LANGUAGE sql STABLE AS $$
    SELECT nullif(e.Credit, 0), e.AccID, CASE WHEN $2 = 'en' THEN coalesce(a.EnName, a.AccName) ELSE a.AccName END, e.Deteles,
        e.Debit, e.CostID, c.CostName, e.Project,
        CASE WHEN coalesce(e.CreditCurrency, 0) <> 0 THEN e.CreditCurrency ELSE nullif(e.Credit, 0) END,
        e.CurrencyID, e.CurrenctEq
    FROM AccEntrace e
    LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    LEFT JOIN Cost_tb c ON c.CostID = e.CostID
    WHERE e.Doc = $1 AND e.PayNotNo IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The header as saved again.
CREATE FUNCTION updat_pay_not_no(PayNotNo integer DEFAULT NULL, PayNotDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    PayNotpost text DEFAULT NULL, Doc text DEFAULT NULL, PayNotBookNo integer DEFAULT NULL, error text DEFAULT NULL,
    Sno text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PayNot_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), Post = $4, BookNo = $6, error = $7, Sno = $8
    WHERE Doc = $5
$$;

-- A line of a note (an AccEntrace row marked with the note's number).
CREATE FUNCTION add_pay_not_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    PayNotNo integer DEFAULT NULL, PayNotID integer DEFAULT NULL, InRecycle text DEFAULT NULL, CostID text DEFAULT NULL,
    Prj text DEFAULT NULL, OtherAccID text DEFAULT NULL, OP numeric DEFAULT NULL, Sno text DEFAULT NULL,
    CurrencyID text DEFAULT NULL, DebitCurrency numeric DEFAULT NULL, CreditCurrency numeric DEFAULT NULL,
    CurrenctEq numeric DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, PayNotNo, InRecycle, CostID, Project,
        OtherAccID, OP, SNo, CurrencyID, DebitCurrency, CreditCurrency, CurrenctEq, AccBook)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $8, coalesce($10, 'no'), $11, $12, $13, $14, $15, $16,
        coalesce($17, 0), coalesce($18, 0), $19, $20)
$$;

-- The notes numbered no1 to no2 of a book still to post / to unpost (0 Doc, 1 number).
CREATE FUNCTION get_pay_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM PayNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post IS DISTINCT FROM 'مرحل' ORDER BY VoucherNo
$$;
CREATE FUNCTION get_pay_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer)
LANGUAGE sql STABLE AS $$
    SELECT Doc, VoucherNo FROM PayNot_tb WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
        AND coalesce(InRecycle, 'no') <> 'yes' AND Post = 'مرحل' ORDER BY VoucherNo
$$;


-- A sales invoice (Sales_tb.ID) linked to a receipt note (RecNot_tb.ID when IsfromRec) by the
-- invoice picker; the invoice settlements read it.
CREATE TABLE SalesInvLinked_tb (SalesID integer, RecIDLinked text, IsfromRec boolean, PRIMARY KEY (SalesID, RecIDLinked, IsfromRec));

-- Every sales invoice of an account (closed or not), to link a receipt to (frmSearchSalesInvToConnect):
-- 0 linked to the receipt VoucherID, 1 number, 2 date, 3 Doc, 4 book, 5 remarks, 6 total, 7 ID.
CREATE FUNCTION getSalesInvToConnect(AccID text DEFAULT NULL, VoucherID text DEFAULT NULL, IsfromRec boolean DEFAULT NULL,
    IsClosed boolean DEFAULT NULL)
RETURNS TABLE("اختيار" boolean, "الرقم" integer, "التاريخ" date, "المستند" text, "الدفتر" text, "البيان" text, "المبلغ" numeric, ID integer)
LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM SalesInvLinked_tb l WHERE l.SalesID = s.ID AND l.RecIDLinked = $2 AND l.IsfromRec = $3),
        s.VoucherNo, s.VoucherDate, s.Doc, s.BookName, s.Remarks, s.GenTotal, s.ID FROM Sales_tb s
    WHERE s.AccID = $1 AND coalesce(s.InRecycle, 'no') <> 'yes' ORDER BY s.VoucherDate, s.VoucherNo
$$;

-- A tick (selToPay) links sales invoice SalesID to the receipt RecIDLinked, no tick unlinks it.
CREATE FUNCTION setSalesInvLinked(selToPay boolean DEFAULT NULL, RecIDLinked text DEFAULT NULL, SalesID integer DEFAULT NULL,
    IsfromRec boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SalesInvLinked_tb WHERE SalesID = $3 AND RecIDLinked = $2 AND IsfromRec = $4;
    INSERT INTO SalesInvLinked_tb SELECT $3, $2, $4 WHERE $1
$$;
