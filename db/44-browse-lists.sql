-- The documents' browse lists (BL/DocumentBrows*, PL/AllDocument/frmAll*): each lists the lines of
-- its document type for the filter boxes, over the tables of db/42-documents.sql. Same conventions as
-- 10-start.sql. A document counts unless its header (and line) is in the recycle bin (InRecycle 'yes').
-- Common filters (NULL: any): BookNo; date1..date2 (VoucherDate); month (its month number); no1..no2
-- (VoucherNo); Doc; deteles (part of a line's detail or the remarks); Amount (a line's amount);
-- Post / UnPost / chkFreez: the posted ('مرحل'), unposted ('غير مرحل', or none) and frozen ('مجمّد')
-- documents; "Check" 'True': only the lines marked in the list (update_acc_check).
-- SortingBy: 0 by date, 1 by number, 2 by account name; then by number and line.
-- The posting documents' item lines are AccEntrace rows with a PrdID: quantity QtyIn1 + QtyOut1,
-- price Price1 (else PriceOut1 / PriceIn1).

-- Whether a document header passes the common filters.
CREATE FUNCTION doc_list_match(h_book integer, h_no integer, h_date date, h_post text, BookNo text, date1 date,
    date2 date, month text, no1 text, no2 text, Post boolean, UnPost boolean, chkFreez boolean)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
    SELECT ($5 IS NULL OR $1 = $5::integer)
       AND ($6 IS NULL OR $3 >= $6) AND ($7 IS NULL OR $3 <= $7)
       AND ($8 IS NULL OR extract(month FROM $3) = $8::integer)
       AND ($9 IS NULL OR $2 >= $9::integer) AND ($10 IS NULL OR $2 <= $10::integer)
       AND CASE coalesce($4, 'غير مرحل') WHEN 'مرحل' THEN coalesce($11, false)
                                         WHEN 'مجمّد' THEN coalesce($13, false)
                                         ELSE coalesce($12, false) END
$$;

-- ===== Accounts documents: their journal lines =====
CREATE TYPE doc_list_acc_row AS ("تحديد" boolean, "الرقم" integer, "التاريخ" date, "الدفتر" integer, "المستند" text,
    "رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "دائن" numeric, "البيان" text, "الحالة" text, "ID" integer);

-- Lines of the documents of header table tbl; mark is the AccEntrace column of the list's marks.
CREATE FUNCTION doc_list_acc(tbl text, mark text, BookNo text, date1 date, date2 date, deteles text, month text,
    no1 text, no2 text, Accid text, Doc text, Post boolean, UnPost boolean, Amount text, "Check" text,
    SortingBy integer, chkFreez boolean)
RETURNS SETOF doc_list_acc_row LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT coalesce(a.%2$I, false), h.VoucherNo, h.VoucherDate, h.BookNo, h.Doc, a.AccID, t.AccName,
               a.Debit, a.Credit, a.Deteles, coalesce(h.Post, 'غير مرحل'), a.AccEntraceID
        FROM %1$I h
        JOIN AccEntrace a ON a.Doc = h.Doc AND coalesce(a.InRecycle, 'no') <> 'yes'
        LEFT JOIN AccountTree_tb t ON t.AccID = a.AccID
        WHERE coalesce(h.InRecycle, 'no') <> 'yes'
          AND doc_list_match(h.BookNo, h.VoucherNo, h.VoucherDate, h.Post, $1, $2, $3, $5, $6, $7, $10, $11, $15)
          AND ($4 IS NULL OR a.Deteles ILIKE '%%' || $4 || '%%' OR h.Remarks ILIKE '%%' || $4 || '%%')
          AND ($8 IS NULL OR a.AccID = $8)
          AND ($9 IS NULL OR h.Doc = $9)
          AND ($12 IS NULL OR a.Debit = $12::numeric OR a.Credit = $12::numeric)
          AND ($13 IS NULL OR coalesce(a.%2$I, false))
        ORDER BY CASE WHEN $14 = 0 THEN h.VoucherDate END, CASE WHEN $14 = 2 THEN t.AccName END,
                 h.BookNo, h.VoucherNo, a.AccEntraceID
    $q$, tbl, mark)
    USING BookNo, date1, date2, deteles, month, no1, no2, Accid, Doc, Post, UnPost, Amount, "Check", SortingBy, chkFreez;
END $f$;

CREATE FUNCTION all_ent_gen(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('ent_tb', 'allentcheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)
$$;

CREATE FUNCTION all_rec_not_gen_gen(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('recnot_tb', 'allreccheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)
$$;

CREATE FUNCTION all_pay_not_gen(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('paynot_tb', 'allpaycheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)
$$;

CREATE FUNCTION all_Debit_not_gen_gen(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('debitnot_tb', 'alldebitchk', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)
$$;

CREATE FUNCTION all_Credit_not_gen_gen(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('creditnot_tb', 'allcreditchk', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)
$$;

-- Cheques in / out: the lines of the cheque documents. The cheque-state boxes (chkFree .. chkReturn)
-- and getOpenchic are taken but do not narrow the list.
CREATE FUNCTION all_CheckIn(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    chkFree boolean DEFAULT NULL, chkBalnced boolean DEFAULT NULL, chkDaman boolean DEFAULT NULL, chkReject boolean DEFAULT NULL,
    chkReturn boolean DEFAULT NULL, getOpenchic boolean DEFAULT NULL, SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('chequein_tb', 'allchicincheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $20, $21)
$$;

CREATE FUNCTION all_CheckOut(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, deteles text DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Doc text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    chkFree boolean DEFAULT NULL, chkBalnced boolean DEFAULT NULL, chkDaman boolean DEFAULT NULL, chkReject boolean DEFAULT NULL,
    chkReturn boolean DEFAULT NULL, getOpenchic boolean DEFAULT NULL, SortingBy integer DEFAULT NULL, chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_acc_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_acc('chequeout_tb', 'allchicoutcheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $20, $21)
$$;

-- ===== Invoices and returns: their item lines =====
CREATE TYPE doc_list_item_row AS ("تحديد" boolean, "الرقم" integer, "التاريخ" date, "الدفتر" integer, "المستند" text,
    "رقم الحساب" text, "اسم الحساب" text, "رمز المادة" text, "اسم المادة" text, "الكمية" numeric, "السعر" numeric,
    "المبلغ" numeric, "البيان" text, "الحالة" text, "ID" integer);

-- Item lines of the documents of header table tbl (Accid: the document's account; InvoType: its way of
-- payment; Prd: the item; TabNameN / TabNSel: the item categories, as get_prd_load_grp; Salesman: the
-- header's salesman).
CREATE FUNCTION doc_list_items(tbl text, mark text, BookNo text, date1 date, date2 date, deteles text, month text,
    no1 text, no2 text, Accid text, Doc text, Post boolean, UnPost boolean, Amount text, "Check" text, InvoType text,
    Prd text, SortingBy integer, chkFreez boolean, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL,
    Tab1Name3 text DEFAULT NULL, Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL,
    Tab2Sel boolean DEFAULT NULL, Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL,
    Salesman text DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT coalesce(a.%2$I, false), h.VoucherNo, h.VoucherDate, h.BookNo, h.Doc, h.AccID, t.AccName,
               a.PrdID, p.ProductName, q.qty, q.price, q.qty * q.price, coalesce(a.Deteles, h.Remarks),
               coalesce(h.Post, 'غير مرحل'), a.AccEntraceID
        FROM %1$I h
        JOIN AccEntrace a ON a.Doc = h.Doc AND coalesce(a.InRecycle, 'no') <> 'yes' AND coalesce(a.PrdID, '') <> ''
        CROSS JOIN LATERAL (SELECT coalesce(a.QtyIn1, 0) + coalesce(a.QtyOut1, 0) AS qty,
                                   coalesce(nullif(a.Price1, 0), nullif(a.PriceOut1, 0), a.PriceIn1, 0) AS price) q
        LEFT JOIN AccountTree_tb t ON t.AccID = h.AccID
        LEFT JOIN Product_tb p ON p.ProductCode = a.PrdID
        WHERE coalesce(h.InRecycle, 'no') <> 'yes'
          AND doc_list_match(h.BookNo, h.VoucherNo, h.VoucherDate, h.Post, $1, $2, $3, $5, $6, $7, $10, $11, $17)
          AND ($4 IS NULL OR a.Deteles ILIKE '%%' || $4 || '%%' OR h.Remarks ILIKE '%%' || $4 || '%%')
          AND ($8 IS NULL OR h.AccID = $8)
          AND ($9 IS NULL OR h.Doc = $9)
          AND ($12 IS NULL OR q.qty * q.price = $12::numeric)
          AND ($13 IS NULL OR coalesce(a.%2$I, false))
          AND ($14 IS NULL OR h.WayOfPay = $14)
          AND ($15 IS NULL OR a.PrdID = $15)
          AND ($28 IS NULL OR h.salesman = $28)
          AND (p.ProductCode IS NULL OR (prd_key_match(1, p.Key1, $18, $23) AND prd_key_match(2, p.Key2, $19, $24)
               AND prd_key_match(3, p.Key3, $20, $25) AND prd_key_match(4, p.Key4, $21, $26) AND prd_key_match(5, p.Key5, $22, $27)))
        ORDER BY CASE WHEN $16 = 0 THEN h.VoucherDate END, CASE WHEN $16 = 2 THEN t.AccName END,
                 h.BookNo, h.VoucherNo, a.AccEntraceID
    $q$, tbl, mark)
    USING BookNo, date1, date2, deteles, month, no1, no2, Accid, Doc, Post, UnPost, Amount, "Check", InvoType, Prd,
          SortingBy, chkFreez, Tab1Name1, Tab1Name2, Tab1Name3, Tab1Name4, Tab1Name5, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel,
          Tab5Sel, Salesman;
END $f$;

-- Sales invoices (Check1, the second mark box, does not narrow the list).
CREATE FUNCTION all_sales_invo_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL,
    "Check" text DEFAULT NULL, InvoType text DEFAULT NULL, Prd text DEFAULT NULL, Check1 text DEFAULT NULL,
    Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL, Tab1Name4 text DEFAULT NULL,
    Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL, Tab3Sel boolean DEFAULT NULL,
    Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL, lang text DEFAULT NULL, SortingBy integer DEFAULT NULL,
    chkFreez boolean DEFAULT NULL, SalesmanAccId text DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_items('sales_tb', 'allsalescheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15,
        $28, $29, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $30)
$$;

CREATE FUNCTION all_Sreturn_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL,
    "Check" text DEFAULT NULL, InvoType text DEFAULT NULL, Prd text DEFAULT NULL, SortingBy integer DEFAULT NULL,
    chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_items('sreturn_tb', 'allsreturncheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17)
$$;

CREATE FUNCTION all_pruch_invo_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL,
    "Check" text DEFAULT NULL, InvoType text DEFAULT NULL, Prd text DEFAULT NULL, SortingBy integer DEFAULT NULL,
    chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_items('pruch_tb', 'alpruchcheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17)
$$;

CREATE FUNCTION all_Preturn_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, Amount text DEFAULT NULL,
    "Check" text DEFAULT NULL, InvoType text DEFAULT NULL, Prd text DEFAULT NULL, SortingBy integer DEFAULT NULL,
    chkFreez boolean DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_items('preturn_tb', 'alpreturncheck', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17)
$$;

-- ===== Delivery notes, sales / purchase orders, quotations: their lines (XDetail_tb); they do not post =====
-- Checked: only the documents already invoiced (executed); Prj: the document's project; Sno1..Sno2: its
-- serial; SalerID: its salesman; Prd and the categories: the line's item.
CREATE FUNCTION doc_list_lines(tbl text, lines text, BookNo text, date1 date, date2 date, deteles text, month text,
    no1 text, no2 text, Accid text, Doc text, Sno1 text, Sno2 text, Amount text, "Check" text, Prj text, Checked boolean,
    Prd text, SalerID text, SortingBy integer, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL,
    Tab1Name3 text DEFAULT NULL, Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL,
    Tab2Sel boolean DEFAULT NULL, Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT coalesce(l.RowCheck, false), h.VoucherNo, h.VoucherDate, h.BookNo, h.Doc, h.AccID, t.AccName, l.PrdID,
               p.ProductName, l.Qty1, l.Price, l.Qty1 * l.Price, coalesce(l.Deteles, l.Remarks, h.Remarks),
               CASE WHEN h.Invoiced THEN 'مفوتر' ELSE 'غير مفوتر' END, l.LineID
        FROM %1$I h
        JOIN %2$I l ON l.Doc = h.Doc
        LEFT JOIN AccountTree_tb t ON t.AccID = h.AccID
        LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
        WHERE coalesce(h.InRecycle, 'no') <> 'yes'
          AND doc_list_match(h.BookNo, h.VoucherNo, h.VoucherDate, NULL, $1, $2, $3, $5, $6, $7, false, true, false)
          AND ($4 IS NULL OR l.Deteles ILIKE '%%' || $4 || '%%' OR h.Remarks ILIKE '%%' || $4 || '%%')
          AND ($8 IS NULL OR h.AccID = $8)
          AND ($9 IS NULL OR h.Doc = $9)
          AND ($10 IS NULL OR h.Sno >= $10) AND ($11 IS NULL OR h.Sno <= $11)
          AND ($12 IS NULL OR l.Qty1 * l.Price = $12::numeric)
          AND ($13 IS NULL OR coalesce(l.RowCheck, false))
          AND ($14 IS NULL OR h.Project = $14)
          AND (NOT coalesce($15, false) OR coalesce(h.Invoiced, false))
          AND ($16 IS NULL OR l.PrdID = $16)
          AND ($17 IS NULL OR h.SalerID = $17)
          AND (p.ProductCode IS NULL OR (prd_key_match(1, p.Key1, $19, $24) AND prd_key_match(2, p.Key2, $20, $25)
               AND prd_key_match(3, p.Key3, $21, $26) AND prd_key_match(4, p.Key4, $22, $27) AND prd_key_match(5, p.Key5, $23, $28)))
        ORDER BY CASE WHEN $18 = 0 THEN h.VoucherDate END, CASE WHEN $18 = 2 THEN t.AccName END, h.BookNo, h.VoucherNo, l.LineID
    $q$, tbl, lines)
    USING BookNo, date1, date2, deteles, month, no1, no2, Accid, Doc, Sno1, Sno2, Amount, "Check", Prj, Checked, Prd, SalerID,
          SortingBy, Tab1Name1, Tab1Name2, Tab1Name3, Tab1Name4, Tab1Name5, Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel;
END $f$;

CREATE FUNCTION all_dely_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Sno1 text DEFAULT NULL, Sno2 text DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    Prj text DEFAULT NULL, Checked boolean DEFAULT NULL, Prd text DEFAULT NULL, SalerID text DEFAULT NULL,
    SortingBy integer DEFAULT NULL, Tab1Name1 text DEFAULT NULL, Tab1Name2 text DEFAULT NULL, Tab1Name3 text DEFAULT NULL,
    Tab1Name4 text DEFAULT NULL, Tab1Name5 text DEFAULT NULL, Tab1Sel boolean DEFAULT NULL, Tab2Sel boolean DEFAULT NULL,
    Tab3Sel boolean DEFAULT NULL, Tab4Sel boolean DEFAULT NULL, Tab5Sel boolean DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_lines('dely_tb', 'delydetail_tb', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14,
        $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28)
$$;

-- Sales orders (Checked1 does not narrow the list).
CREATE FUNCTION all_SalesOrder_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Sno1 text DEFAULT NULL, Sno2 text DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    Prj text DEFAULT NULL, Checked boolean DEFAULT NULL, Prd text DEFAULT NULL, SalerID text DEFAULT NULL,
    Checked1 boolean DEFAULT NULL, SortingBy integer DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_lines('salesorder_tb', 'salesorderdetail_tb', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12,
        $13, $14, $15, $16, $17, $19)
$$;

CREATE FUNCTION all_PurchasOrder_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Sno1 text DEFAULT NULL, Sno2 text DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    Prj text DEFAULT NULL, Prd text DEFAULT NULL, SalerID text DEFAULT NULL, SortingBy integer DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_lines('purchasorder_tb', 'purchasorderdetail_tb', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11,
        $12, $13, $14, false, $15, $16, $17)
$$;

CREATE FUNCTION all_Qutation_selected(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    deteles text DEFAULT NULL, month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL,
    Doc text DEFAULT NULL, Sno1 text DEFAULT NULL, Sno2 text DEFAULT NULL, Amount text DEFAULT NULL, "Check" text DEFAULT NULL,
    Prj text DEFAULT NULL, Prd text DEFAULT NULL, SalerID text DEFAULT NULL, SortingBy integer DEFAULT NULL)
RETURNS SETOF doc_list_item_row LANGUAGE sql STABLE AS $$
    SELECT * FROM doc_list_lines('qutation_tb', 'qutationdetail_tb', $1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11,
        $12, $13, $14, false, $15, $16, $17)
$$;

-- ===== Project payments: one row per payment (Check1 does not narrow the list) =====
CREATE FUNCTION AllPrjPayment(BookNo text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, month text DEFAULT NULL,
    no1 text DEFAULT NULL, no2 text DEFAULT NULL, Doc text DEFAULT NULL, Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL,
    "Check" text DEFAULT NULL, Project text DEFAULT NULL, Check1 text DEFAULT NULL, SortingBy integer DEFAULT NULL)
RETURNS TABLE("تحديد" boolean, "الرقم" integer, "التاريخ" date, "الدفتر" integer, "المستند" text, "المشروع" text,
    "مدين" text, "دائن" text, "البيان" text, "الحالة" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(h.RowCheck, false), h.VoucherNo, h.VoucherDate, h.BookNo, h.Doc, h.Project, h.DebitTotal, h.CreditTotal,
           coalesce(h.Deteles, h.Remarks), coalesce(h.Post, 'غير مرحل'), h.ID
    FROM PrjPayment_tb h
    WHERE coalesce(h.InRecycle, 'no') <> 'yes'
      AND doc_list_match(h.BookNo, h.VoucherNo, h.VoucherDate, h.Post, $1, $2, $3, $4, $5, $6, $8, $9, false)
      AND ($7 IS NULL OR h.Doc = $7)
      AND ($10 IS NULL OR coalesce(h.RowCheck, false))
      AND ($11 IS NULL OR h.Project = $11)
    ORDER BY CASE WHEN $13 = 0 THEN h.VoucherDate END, CASE WHEN $13 = 2 THEN h.Project END, h.BookNo, h.VoucherNo
$$;

-- ===== Marks =====
-- Marks or unmarks a line of list tab: a journal line (AccEntraceID) in the column of that list, a
-- line of a delivery note, order or quotation (its LineID) or a project payment (its ID).
CREATE FUNCTION update_acc_check(AccstatmentCheck boolean DEFAULT NULL, AccEntraceID text DEFAULT NULL, tab text DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $f$
DECLARE col text := CASE $3
    WHEN 'AllCash' THEN 'alcashcheck' WHEN 'AllEnt' THEN 'allentcheck' WHEN 'AllRecNot' THEN 'allreccheck'
    WHEN 'AllPayNot' THEN 'allpaycheck' WHEN 'AllDebitNot' THEN 'alldebitchk' WHEN 'AllCreditNot' THEN 'allcreditchk'
    WHEN 'AllChicIn' THEN 'allchicincheck' WHEN 'AllChicOut' THEN 'allchicoutcheck' WHEN 'AllSales' THEN 'allsalescheck'
    WHEN 'AllSreturn' THEN 'allsreturncheck' WHEN 'AllPruch' THEN 'alpruchcheck' WHEN 'AllPreturn' THEN 'alpreturncheck' END;
BEGIN
    IF $3 = 'AllDely' THEN   -- the lines of delivery notes, orders and quotations share LineID's numbering
        UPDATE DelyDetail_tb SET RowCheck = coalesce($1, false) WHERE LineID = $2::integer;
        UPDATE SalesOrderDetail_tb SET RowCheck = coalesce($1, false) WHERE LineID = $2::integer;
        UPDATE PurchasOrderDetail_tb SET RowCheck = coalesce($1, false) WHERE LineID = $2::integer;
        UPDATE QutationDetail_tb SET RowCheck = coalesce($1, false) WHERE LineID = $2::integer;
    ELSIF $3 = 'AllPrjPayment' THEN
        UPDATE PrjPayment_tb SET RowCheck = coalesce($1, false) WHERE ID = $2::integer;
    ELSIF col IS NOT NULL THEN
        EXECUTE format('UPDATE AccEntrace SET %I = $1 WHERE AccEntraceID = $2::integer', col) USING coalesce($1, false), $2;
    END IF;
END $f$;

-- ===== Finding a document (searchDoc): where document Doc stands in its book =====
-- 0 its ID, 1 its book, 2 its position in the book (1 for the book's first document by number, the
-- recycle bin left out), 3 the book's name, 4 its first number. No row: no such document.
CREATE TYPE doc_find_row AS ("ID" integer, "BookNo" integer, "Position" bigint, "BookName" text, "StartNo" text);

CREATE FUNCTION doc_find(tbl text, doc text) RETURNS SETOF doc_find_row LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT ID, BookNo, Position, BookName, StartNo
        FROM (SELECT ID, BookNo, BookName, StartNo, Doc,
                     row_number() OVER (PARTITION BY BookNo ORDER BY VoucherNo) AS Position
              FROM %I WHERE coalesce(InRecycle, 'no') <> 'yes') d
        WHERE Doc = $1
    $q$, tbl) USING doc;
END $f$;

CREATE FUNCTION search_ent_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('ent_tb', $1) $$;
CREATE FUNCTION search_rec_not_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('recnot_tb', $1) $$;
CREATE FUNCTION search_pay_not_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('paynot_tb', $1) $$;
CREATE FUNCTION search_Debit_not_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('debitnot_tb', $1) $$;
CREATE FUNCTION search_Credit_not_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('creditnot_tb', $1) $$;
CREATE FUNCTION search_CrnSales_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('crnsales_tb', $1) $$;
CREATE FUNCTION search_CrnPurchase_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('crnpurchase_tb', $1) $$;
CREATE FUNCTION serach_sales_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('sales_tb', $1) $$;
CREATE FUNCTION serach_service_voucher_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('servicevoucher_tb', $1) $$;
CREATE FUNCTION search_dely_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('dely_tb', $1) $$;
CREATE FUNCTION search_SalesOrder_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('salesorder_tb', $1) $$;
CREATE FUNCTION search_PrjPayment_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('prjpayment_tb', $1) $$;
CREATE FUNCTION search_PurchasOrder_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('purchasorder_tb', $1) $$;
CREATE FUNCTION search_Qutation_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('qutation_tb', $1) $$;
CREATE FUNCTION search_delyIN_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('delyin_tb', $1) $$;
CREATE FUNCTION search_pruch_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('pruch_tb', $1) $$;
CREATE FUNCTION search_Sreturn_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('sreturn_tb', $1) $$;
CREATE FUNCTION search_Preturn_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('preturn_tb', $1) $$;
CREATE FUNCTION search_Strans_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('stransfer_tb', $1) $$;
CREATE FUNCTION search_StorIn_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('storin_tb', $1) $$;
CREATE FUNCTION search_StorOut_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('storout_tb', $1) $$;
CREATE FUNCTION search_InventorySettlement_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('inventorysettlement_tb', $1) $$;
CREATE FUNCTION search_checqueIn_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('chequein_tb', $1) $$;
CREATE FUNCTION search_checqueOut_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('chequeout_tb', $1) $$;
CREATE FUNCTION search_Prodection_doc(doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('prodection_tb', $1) $$;
CREATE FUNCTION search_PrdRequestNo_doc(Doc text DEFAULT NULL) RETURNS SETOF doc_find_row LANGUAGE sql STABLE AS $$ SELECT * FROM doc_find('prdrequest_tb', $1) $$;

-- Cash journal of document doc, or of the line whose own document is doc (the cash journal list and
-- the statements show the lines' documents): 0 its position in its book, 1 the book.
CREATE FUNCTION search_cash_doc(doc text DEFAULT NULL) RETURNS TABLE("Position" bigint, "BookNo" integer)
LANGUAGE sql STABLE AS $$
    SELECT "Position", "BookNo" FROM doc_find('cash_tb', $1)
    UNION ALL
    SELECT p.pos, p.BookNo
    FROM (SELECT ID, BookNo, row_number() OVER (PARTITION BY BookNo ORDER BY VoucherNo) AS pos
          FROM Cash_tb WHERE coalesce(InRecycle, 'no') <> 'yes') p
    WHERE p.ID = (SELECT a.chachID FROM AccEntrace a WHERE a.Doc = $1 AND a.chachID IS NOT NULL LIMIT 1)
    LIMIT 1
$$;

-- Opening cheques: 0 the position.
CREATE FUNCTION search_openChic_doc(doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$ SELECT "Position" FROM doc_find('openchic_tb', $1) $$;

-- Claims: 0 the position, 1 the ID, 2 the date, 3 the book's name, 4 the book.
CREATE FUNCTION search_clm(Doc text DEFAULT NULL)
RETURNS TABLE("Position" bigint, "ID" integer, "DateEntry" date, "BookName" text, "BookNo" integer)
LANGUAGE sql STABLE AS $$
    SELECT f."Position", f."ID", c.VoucherDate, f."BookName", f."BookNo" FROM doc_find('claim_tb', $1) f JOIN Claim_tb c ON c.Doc = $1
$$;


-- ===== Cash journal list (frmAllCash) =====
-- Lines of the cash journals: AccID / OtherAccID the line's account / other account, date1..date2 its
-- date, date: up to that day, Doc, deteles and deteles1 (both parts of the detail), month, Prj, CostID
-- '1': only the cost centres selected (update_selected_cost_list), Debit / Credit amounts, OpMin..OpMax
-- the operation numbers, AccBook the journal's book, Post / UnPost, "Check" 'True' only marked lines.
-- 0 debit, 1 credit, 2 account, 3 its name, 4 detail, 5 date, 6 document, 7 book, 8 project, 9 cost
-- centre, 10 mark, 11 line id.
CREATE FUNCTION all_cash(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Doc text DEFAULT NULL,
    deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL, "Check" text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    deteles1 text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Post boolean DEFAULT NULL,
    UnPost boolean DEFAULT NULL, AccBook text DEFAULT NULL, SortingBy integer DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text, "التاريخ" date,
    "المستند" text, "الدفتر" integer, "المشروع" text, "مركز الكلفة" text, "تحديد" boolean, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT a.Debit, a.Credit, a.AccID, t.AccName, a.Deteles, a.AccDate, a.Doc, h.BookNo, a.Project, a.CostID,
           coalesce(a.AlCashCheck, false), a.AccEntraceID
    FROM Cash_tb h
    JOIN AccEntrace a ON a.chachID = h.ID AND coalesce(a.InRecycle, 'no') <> 'yes'
    LEFT JOIN AccountTree_tb t ON t.AccID = a.AccID
    WHERE coalesce(h.InRecycle, 'no') <> 'yes'
      AND doc_list_match(h.BookNo, NULL, a.AccDate, h.Post, $19, $2, $3, $7, NULL, NULL, $17, $18, false)
      AND ($1 IS NULL OR a.AccID = $1)
      AND ($4 IS NULL OR h.Doc = $4)
      AND ($5 IS NULL OR a.Deteles ILIKE '%' || $5 || '%')
      AND ($14 IS NULL OR a.Deteles ILIKE '%' || $14 || '%')
      AND ($6 IS NULL OR a.OtherAccID = $6)
      AND ($8 IS NULL OR coalesce(a.AlCashCheck, false))
      AND ($9 IS NULL OR a.Project = $9)
      AND (coalesce($10, '0') <> '1' OR a.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
      AND ($11 IS NULL OR a.AccDate <= $11)
      AND ($12 IS NULL OR a.Debit = $12::numeric)
      AND ($13 IS NULL OR a.Credit = $13::numeric)
      AND (coalesce($16, '') = '' OR a.OP >= $16::numeric)
      AND (coalesce($15, '') = '' OR a.OP <= $15::numeric)
    ORDER BY CASE WHEN $20 = 0 THEN a.AccDate END, CASE WHEN $20 = 2 THEN t.AccName END, h.VoucherNo, a.AccEntraceID
$$;

-- Selects or unselects cost centre cost for the lists' "selected cost centres" filter.
CREATE FUNCTION update_selected_cost_list("select" text DEFAULT NULL, cost text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Cost_tb SET selCost = (lower($1) = 'true') WHERE CostID = $2 $$;

-- ===== Claims list (frmAllClaims): one row per claim of book AccBook, dated date1..date2, on account Accid =====
CREATE FUNCTION Claims_list(AccBook text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL, Accid text DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "التاريخ" date, "الدفتر" integer, "المستند" text, "رقم الحساب" text, "اسم الحساب" text,
    "تاريخ التنفيذ" date, "المبلغ" numeric, "البيان" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.BookNo, h.Doc, h.AccID, t.AccName, h.DateExe,
           (SELECT sum(d.Amount) FROM ClaimDetail_tb d WHERE d.ClaimID = h.ID), h.Remarks, h.ID
    FROM Claim_tb h
    LEFT JOIN AccountTree_tb t ON t.AccID = h.AccID
    WHERE coalesce(h.InRecycle, 'no') <> 'yes'
      AND doc_list_match(h.BookNo, h.VoucherNo, h.VoucherDate, NULL, $1, $2, $3, NULL, NULL, NULL, false, true, false)
      AND ($4 IS NULL OR h.AccID = $4)
    ORDER BY h.BookNo, h.VoucherNo
$$;

-- ===== Post-dated cheques (frmAllCheque) =====
-- The cheque lines (a cheque number) of the cheques-in (ChicIn), cheques-out (chicOut) and opening
-- cheques (StartChic) documents. Filters as all_cash, and chkdate1..chkdate2 the due date; the
-- collected cheques ('حصّل') only with chequeState. The other state boxes (ChecqueType, Tahseel, Sadad,
-- Reject, Return, Shekaya, Holded) and the stock filters do not narrow the list.
CREATE FUNCTION All_checque_statment(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    chkdate2 date DEFAULT NULL, "Check" text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, chequeState boolean DEFAULT NULL, ChecqueType boolean DEFAULT NULL,
    chkdate1 date DEFAULT NULL, Tahseel boolean DEFAULT NULL, Sadad boolean DEFAULT NULL, StockBook text DEFAULT NULL,
    Reject boolean DEFAULT NULL, "Return" boolean DEFAULT NULL, UserName text DEFAULT NULL, StartChic boolean DEFAULT NULL,
    ChicIn boolean DEFAULT NULL, chicOut boolean DEFAULT NULL, SortingBy integer DEFAULT NULL, Shekaya boolean DEFAULT NULL,
    Holded boolean DEFAULT NULL)
RETURNS TABLE("المستند" text, "رقم الشيك" text, "تاريخ الاستحقاق" date, "البنك" text, "رقم الحساب" text, "اسم الحساب" text,
    "مدين" numeric, "دائن" numeric, "البيان" text, "حالة الشيك" text, "التاريخ" date, "تحديد" boolean, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT a.Doc, a.ChequeNO, a.ChequeDate, a.CastBank, a.AccID, t.AccName, a.Debit, a.Credit, a.Deteles, a.chequeState,
           a.AccDate, coalesce(a.CheqCheck, false), a.AccEntraceID
    FROM AccEntrace a
    LEFT JOIN AccountTree_tb t ON t.AccID = a.AccID
    WHERE coalesce(a.InRecycle, 'no') <> 'yes' AND coalesce(a.ChequeNO, '') <> ''
      AND ((coalesce($34, false) AND a.Doc IN (SELECT Doc FROM ChequeIn_tb WHERE coalesce(InRecycle, 'no') <> 'yes'))
        OR (coalesce($35, false) AND a.Doc IN (SELECT Doc FROM ChequeOut_tb WHERE coalesce(InRecycle, 'no') <> 'yes'))
        OR (coalesce($33, false) AND a.Doc IN (SELECT Doc FROM OpenChic_tb WHERE coalesce(InRecycle, 'no') <> 'yes')))
      AND (coalesce($24, false) OR coalesce(a.chequeState, '') <> 'حصّل')
      AND ($1 IS NULL OR a.AccID = $1)
      AND ($2 IS NULL OR a.AccDate >= $2) AND ($3 IS NULL OR a.AccDate <= $3)
      AND ($4 IS NULL OR a.Doc = $4)
      AND ($5 IS NULL OR a.Deteles ILIKE '%' || $5 || '%')
      AND ($18 IS NULL OR a.Deteles ILIKE '%' || $18 || '%')
      AND ($6 IS NULL OR a.OtherAccID = $6)
      AND ($7 IS NULL OR extract(month FROM a.AccDate) = $7::integer)
      AND ($26 IS NULL OR a.ChequeDate >= $26) AND ($8 IS NULL OR a.ChequeDate <= $8)
      AND ($9 IS NULL OR coalesce(a.CheqCheck, false))
      AND ($11 IS NULL OR a.AccBook = $11)
      AND ($12 IS NULL OR a.Project = $12)
      AND (coalesce($13, '0') <> '1' OR a.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
      AND ($14 IS NULL OR a.AccDate <= $14)
      AND ($15 IS NULL OR a.Debit = $15::numeric)
      AND ($16 IS NULL OR a.Credit = $16::numeric)
      AND (coalesce($21, '') = '' OR a.OP >= $21::numeric)
      AND (coalesce($20, '') = '' OR a.OP <= $20::numeric)
    ORDER BY CASE WHEN $36 = 0 THEN a.ChequeDate END, CASE WHEN $36 = 2 THEN t.AccName END, a.Doc, a.AccEntraceID
$$;

-- The document finder's first check: in the simplified edition (IsSimplifiedEddition) a document of
-- a book other than the first is refused (one row); otherwise no row.
CREATE FUNCTION getDocIsSimplifiedEddition(Doc text DEFAULT NULL, IsSimplifiedEddition boolean DEFAULT NULL)
RETURNS TABLE(Doc text)
LANGUAGE sql STABLE AS $$
    SELECT $1 WHERE coalesce($2, false)
        AND EXISTS (SELECT 1 FROM AccEntrace e WHERE e.Doc = $1 AND coalesce(e.AccBook, '1') NOT IN ('', '1'))
$$;
