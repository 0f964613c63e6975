-- Account reports and the cost-centre statement forms: the account statement, the trial
-- balance, the report options, the account / centre / project selections.

-- The switches the trial balance and the current balances keep between openings (one row):
-- get_mizan_current_option reads them in this order, udate_mizan_opt and udate_Current_opt write them.
CREATE TABLE AccReportOption_tb (
    MizanchkDaman boolean DEFAULT false,
    MizanchkAct boolean DEFAULT false,
    CurrentchkDaman boolean DEFAULT false,
    CurrentchkBalanced boolean DEFAULT false,
    mizanchkBalanced boolean DEFAULT false,
    minanchkBalanced1 boolean DEFAULT false,
    chkMainAcc boolean DEFAULT false,
    chkClosedAcc boolean DEFAULT false,
    onlyDebit boolean DEFAULT false,
    onlyCredit boolean DEFAULT false,
    chkReject boolean DEFAULT false,
    chkReturn boolean DEFAULT false,
    chkShekaya boolean DEFAULT false,
    dateled boolean DEFAULT false
);
INSERT INTO AccReportOption_tb DEFAULT VALUES;

-- The projects ticked for the centres' reports (frmSelectedPrj).
ALTER TABLE Project_gen_tb ADD COLUMN Selcted boolean DEFAULT false;

-- ===== Account statement (frmAccStatmentGen, AccStatment.All_Acc_statment_selected) =====

-- The journal lines of account AccID and the accounts under it passing every filter given (NULL or
-- '' = no filter): period date1..date2, up to day date, month, document, details, counter account
-- OtherAccID, item prdID (to prdID1), books, project, amounts, operations OpMin..OpMax, store, shelf,
-- the ticked centres (CostID '1'), the lines ticked (Check 'True') or not ticked (UnCheck 'False'),
-- debit or credit lines only; the user's hidden accounts left out. With a start date and WB '1' the
-- first row carries the balance brought forward (the lines before date1). 0 date, 1 document,
-- 2 details (with the date in front when dateWithDetales), 3 debit, 4 credit, 5 running balance,
-- 6 counter account, 7 cost centre, 8 project, 9 line id.
CREATE FUNCTION All_Acc_statment_selected(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    WB text DEFAULT NULL, "Check" text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    StockBook text DEFAULT NULL, UserName text DEFAULT NULL, chkDebit boolean DEFAULT NULL,
    chkCredit boolean DEFAULT NULL, OtherAccID1 text DEFAULT NULL, TaxNo text DEFAULT NULL,
    UnCheck text DEFAULT NULL, lang text DEFAULT NULL, dateWithDetales boolean DEFAULT NULL,
    rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL, rdb4 boolean DEFAULT NULL,
    rdb5 boolean DEFAULT NULL, rdb6 boolean DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "البيان" text, "مدين" numeric, "دائن" numeric, "الرصيد" numeric,
    "الحساب المقابل" text, "مركز الكلفة" text, "المشروع" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    WITH acc AS (
        SELECT a.AccID FROM AccountTree_tb a
        WHERE (coalesce($1, '') = '' OR a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u))
          AND NOT coalesce($25 = ANY (string_to_array(a.userBlocked, ',')), false)
    ), lines AS (
        SELECT e.* FROM AccEntrace e
        WHERE e.AccID IN (SELECT AccID FROM acc) AND coalesce(e.InRecycle, 'no') <> 'yes'
          AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
    ), opening AS (
        SELECT sum(coalesce(l.Debit, 0) - coalesce(l.Credit, 0)) AS bal FROM lines l
        WHERE $2 IS NOT NULL AND coalesce($8, '1') = '1' AND l.AccDate < $2
    ), picked AS (
        SELECT l.* FROM lines l LEFT JOIN AccountTree_tb a ON a.AccID = l.AccID
        WHERE ($2 IS NULL OR l.AccDate >= $2) AND ($3 IS NULL OR l.AccDate <= $3)
          AND ($14 IS NULL OR l.AccDate <= $14)
          AND (coalesce($7, '') = '' OR extract(month FROM l.AccDate) = $7::integer)
          AND (coalesce($4, '') = '' OR l.Doc = $4)
          AND (coalesce($5, '') = '' OR l.Deteles ILIKE '%' || $5 || '%')
          AND (coalesce($18, '') = '' OR l.Deteles ILIKE '%' || $18 || '%')
          AND (coalesce($6, '') = '' OR l.OtherAccID = $6)
          AND (coalesce($10, '') = '' OR CASE WHEN coalesce($17, '') = '' THEN l.PrdID = $10 ELSE l.PrdID BETWEEN $10 AND $17 END)
          AND (coalesce($11, '') = '' OR l.AccBook = $11)
          AND (coalesce($24, '') = '' OR l.StockBook = $24)
          AND (coalesce($12, '') = '' OR l.Project = $12)
          AND (coalesce($15, '') = '' OR l.Debit = $15::numeric)
          AND (coalesce($16, '') = '' OR l.Credit = $16::numeric)
          AND (coalesce($19, '') = '' OR a.Tel ILIKE '%' || $19 || '%')
          AND (coalesce($21, '') = '' OR l.OP >= $21::numeric) AND (coalesce($20, '') = '' OR l.OP <= $20::numeric)
          AND (coalesce($22, '') = '' OR l.Stor = $22)
          AND (coalesce($23, '') = '' OR l.Rak = $23)
          AND (coalesce($13, '0') <> '1' OR l.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
          AND ($9 IS NULL OR l.AccstatmentCheck)
          AND ($30 IS NULL OR NOT coalesce(l.AccstatmentCheck, false))
          AND (NOT coalesce($26, false) OR coalesce(l.Debit, 0) <> 0)
          AND (NOT coalesce($27, false) OR coalesce(l.Credit, 0) <> 0)
    ), r_all AS (
        SELECT 0 AS k, $2 AS d, NULL::text AS doc, 'رصيد سابق'::text AS det,
               CASE WHEN o.bal > 0 THEN o.bal ELSE 0 END AS dr, CASE WHEN o.bal < 0 THEN -o.bal ELSE 0 END AS cr,
               NULL::text AS other, NULL::text AS cost, NULL::text AS prj, NULL::integer AS id, NULL::numeric AS op
        FROM opening o WHERE o.bal IS NOT NULL
        UNION ALL
        SELECT 1, p.AccDate, p.Doc,
               CASE WHEN $32 THEN to_char(p.AccDate, 'YYYY/MM/DD') || ' ' || coalesce(p.Deteles, '') ELSE p.Deteles END,
               coalesce(p.Debit, 0), coalesce(p.Credit, 0),
               coalesce(CASE WHEN $31 = 'en' THEN nullif(o.EnName, '') END, o.AccName, p.OtherAcc), p.CostID, p.Project,
               p.AccEntraceID, p.OP
        FROM picked p LEFT JOIN AccountTree_tb o ON o.AccID = p.OtherAccID
    )
    SELECT r.d, r.doc, r.det, r.dr, r.cr, sum(r.dr - r.cr) OVER (ORDER BY r.k, r.d, r.op, r.id), r.other, r.cost, r.prj, r.id
    FROM r_all r ORDER BY r.k, r.d, r.op, r.id
$$;

-- ===== Trial balance (frmAccBalance, AccStatment.acc_balance) =====

-- One row per account (the detail accounts; the main accounts too, with their sub-accounts' sums,
-- when Type): 0 code, 1 name, 2/3 debit/credit brought forward (before date1), 4/5 debit/credit
-- movement in the period and filters, 6/7 debit/credit balance (2-7 without the lines of cheque type
-- ChecqueType when given), 8 the balance of those guarantee cheques (their lines within the period and
-- before it), 9 the account's type ('حساب تفصيلي' for a detail account). Accounts AccID to OtherAccID
-- (AccID and those under it when alone), Selected '0': only the ticked accounts; Balanced: only accounts
-- with a movement; Balanced1: without the accounts whose balance is nil; Balanced2: only those. The
-- user's hidden accounts are left out.
CREATE FUNCTION acc_balance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, UserName text DEFAULT NULL, Balanced boolean DEFAULT NULL,
    Balanced1 boolean DEFAULT NULL, Balanced2 boolean DEFAULT NULL, Type boolean DEFAULT NULL,
    ClosedAcc boolean DEFAULT NULL, dateled boolean DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "مدين سابق" numeric, "دائن سابق" numeric,
    "حركة مدينة" numeric, "حركة دائنة" numeric, "رصيد مدين" numeric, "رصيد دائن" numeric,
    "رصيد شيكات الضمان" numeric, "النوع" text)
LANGUAGE sql STABLE AS $$
    WITH lines AS (
        SELECT e.AccID,
               CASE WHEN $2 IS NOT NULL AND e.AccDate < $2 AND NOT coalesce(e.ChecqueType = $22, false)
                    THEN coalesce(e.Debit, 0) - coalesce(e.Credit, 0) ELSE 0 END AS prev,
               CASE WHEN ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
                         AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
                         AND NOT coalesce(e.ChecqueType = $22, false)
                    THEN coalesce(e.Debit, 0) ELSE 0 END AS dr,
               CASE WHEN ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
                         AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
                         AND NOT coalesce(e.ChecqueType = $22, false)
                    THEN coalesce(e.Credit, 0) ELSE 0 END AS cr,
               CASE WHEN e.ChecqueType = $22 AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
                         AND (coalesce($7, '') = '' OR e.AccDate < $2 OR extract(month FROM e.AccDate) = $7::integer)
                    THEN coalesce(e.Debit, 0) - coalesce(e.Credit, 0) ELSE 0 END AS chq
        FROM AccEntrace e
        WHERE coalesce(e.InRecycle, 'no') <> 'yes'
          AND (coalesce($4, '') = '' OR e.Doc = $4)
          AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
          AND (coalesce($16, '') = '' OR e.Deteles ILIKE '%' || $16 || '%')
          AND (coalesce($8, '') = '' OR CASE WHEN coalesce($15, '') = '' THEN e.PrdID = $8 ELSE e.PrdID BETWEEN $8 AND $15 END)
          AND (coalesce($9, '') = '' OR e.AccBook = $9)
          AND (coalesce($24, '') = '' OR e.StockBook = $24)
          AND (coalesce($10, '') = '' OR e.Project = $10)
          AND (coalesce($13, '') = '' OR e.Debit = $13::numeric)
          AND (coalesce($14, '') = '' OR e.Credit = $14::numeric)
          AND (coalesce($19, '') = '' OR e.OP >= $19::numeric) AND (coalesce($18, '') = '' OR e.OP <= $18::numeric)
          AND (coalesce($20, '') = '' OR e.Stor = $20)
          AND (coalesce($21, '') = '' OR e.Rak = $21)
          AND (coalesce($11, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
    ), accounts AS (
        SELECT a.AccID, CASE WHEN $32 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END AS name,
               a.Type, a.Tel
        FROM AccountTree_tb a
        WHERE (a.Type = 'حساب تفصيلي' OR coalesce($29, false))
          AND (coalesce($1, '') = '' OR CASE WHEN coalesce($6, '') = '' THEN a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u)
                                            ELSE a.AccID BETWEEN $1 AND $6 END)
          AND (coalesce($23, '1') <> '0' OR coalesce(a.Selcted, false))
          AND (coalesce($17, '') = '' OR a.Tel ILIKE '%' || $17 || '%')
          AND NOT coalesce($25 = ANY (string_to_array(a.userBlocked, ',')), false)
    ), sums AS (
        SELECT ac.AccID, ac.name, ac.Type, coalesce(sum(l.prev), 0) AS prev, coalesce(sum(l.dr), 0) AS dr,
               coalesce(sum(l.cr), 0) AS cr, coalesce(sum(l.chq), 0) AS chq, count(l.AccID) AS n
        FROM accounts ac
        LEFT JOIN lines l ON l.AccID IN (SELECT u.AccID FROM acc_and_under(ac.AccID) u)
        GROUP BY ac.AccID, ac.name, ac.Type
    )
    SELECT s.AccID, s.name,
           CASE WHEN s.prev > 0 THEN s.prev ELSE 0 END, CASE WHEN s.prev < 0 THEN -s.prev ELSE 0 END,
           s.dr, s.cr,
           CASE WHEN s.prev + s.dr - s.cr > 0 THEN s.prev + s.dr - s.cr ELSE 0 END,
           CASE WHEN s.prev + s.dr - s.cr < 0 THEN s.cr - s.dr - s.prev ELSE 0 END,
           s.chq, s.Type
    FROM sums s
    WHERE (NOT coalesce($26, false) OR s.prev <> 0 OR s.dr <> 0 OR s.cr <> 0)
      AND (NOT coalesce($27, false) OR s.prev + s.dr - s.cr <> 0)
      AND (NOT coalesce($28, false) OR s.prev + s.dr - s.cr = 0)
    ORDER BY s.AccID
$$;

-- ===== Report options and ranges =====

-- The kept switches, one row: 0 MizanchkDaman .. 13 dateled (the order of AccReportOption_tb).
CREATE FUNCTION get_mizan_current_option() RETURNS SETOF AccReportOption_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM AccReportOption_tb LIMIT 1 $$;

CREATE FUNCTION udate_mizan_opt(MizanchkDaman boolean DEFAULT NULL, MizanchkAct boolean DEFAULT NULL,
    mizanchkBalanced boolean DEFAULT NULL, minanchkBalanced1 boolean DEFAULT NULL, chkMainAcc boolean DEFAULT NULL,
    chkClosedAcc boolean DEFAULT NULL, dateled boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccReportOption_tb SET MizanchkDaman = $1, MizanchkAct = $2, mizanchkBalanced = $3, minanchkBalanced1 = $4,
        chkMainAcc = $5, chkClosedAcc = $6, dateled = $7
$$;

CREATE FUNCTION udate_Current_opt(CurrentchkDaman boolean DEFAULT NULL, CurrentchkBalanced boolean DEFAULT NULL,
    onlyDebit boolean DEFAULT NULL, onlyCredit boolean DEFAULT NULL, chkReject boolean DEFAULT NULL,
    chkReturn boolean DEFAULT NULL, chkShekaya boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccReportOption_tb SET CurrentchkDaman = $1, CurrentchkBalanced = $2, onlyDebit = $3, onlyCredit = $4,
        chkReject = $5, chkReturn = $6, chkShekaya = $7
$$;

-- The first and last operation numbers of the journal: 0 lowest, 1 highest.
CREATE FUNCTION get_max_min_op() RETURNS TABLE("MinOP" numeric, "MaxOP" numeric)
LANGUAGE sql STABLE AS $$
    SELECT min(OP), max(OP) FROM AccEntrace WHERE coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The first and last dates of the journal: 0 first, 1 last, 2 the number of lines.
CREATE FUNCTION get_min_max_op_date() RETURNS TABLE("MinDate" text, "MaxDate" text, "Lines" bigint)
LANGUAGE sql STABLE AS $$
    SELECT to_char(min(AccDate), 'YYYY/MM/DD'), to_char(max(AccDate), 'YYYY/MM/DD'), count(*)
    FROM AccEntrace WHERE coalesce(InRecycle, 'no') <> 'yes'
$$;

-- ===== Selections (frmSelectedAcc, frmSelectedCost, frmSelectedPrj) =====

-- The accounts (those under AccID when given) with their tick: 0 ticked, 1 code, 2 name, 3 group.
CREATE FUNCTION acc_list_selected(AccID text DEFAULT NULL)
RETURNS TABLE("تحديد" boolean, "رمز الحساب" text, "اسم الحساب" text, "AccGroup" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(a.Selcted, false), a.AccID, a.AccName, a.AccGroup FROM AccountTree_tb a
    WHERE coalesce($1, '') = '' OR a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u)
    ORDER BY a.AccID
$$;

CREATE FUNCTION Update_Acc_tree_selected(Selcted boolean DEFAULT NULL, AccID text DEFAULT NULL, List text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE AccountTree_tb a SET Selcted = CASE WHEN $3 = 'AccTable' THEN a.Selcted ELSE $1 END,
        AccEntCheck = CASE WHEN $3 = 'AccTable' THEN $1 ELSE a.AccEntCheck END WHERE a.AccID = $2
$$;

-- The cost centres with their tick: 0 ticked, 1 code, 2 name.
CREATE FUNCTION Cost_list_selected() RETURNS TABLE("تحديد" boolean, "الرمز" text, "مركز الكلفة" text)
LANGUAGE sql STABLE AS $$ SELECT coalesce(selCost, false), CostID, CostName FROM Cost_tb ORDER BY CostID $$;

CREATE FUNCTION Update_Cost_tree_selected(Selcted boolean DEFAULT NULL, AccID text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ UPDATE Cost_tb SET selCost = $1 WHERE CostID = $2 $$;

-- The projects with their tick: 0 ticked, 1 number, 2 name (English name when en).
CREATE FUNCTION prj_list_selected(lang text DEFAULT NULL) RETURNS TABLE("تحديد" boolean, "الرقم" text, "المشروع" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(Selcted, false), ProjectID::text,
           CASE WHEN $1 = 'en' THEN coalesce(nullif(PrjEnName, ''), ProjectName) ELSE ProjectName END
    FROM Project_gen_tb ORDER BY ProjectID
$$;

CREATE FUNCTION Update_prj_selected(Selcted boolean DEFAULT NULL, AccID text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ UPDATE Project_gen_tb SET Selcted = $1 WHERE ProjectID::text = $2 $$;

-- ===== Official general journal (frmJornalOffical, frmJornalOfficalOP) =====

-- The detailed journal's lines (journal_reprt, same filters) in date and operation order.
CREATE FUNCTION journal_reprt_offical(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    Rak text DEFAULT NULL, UserName text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, StockBook text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رقم العملية" numeric, "رمز الحساب" text, "اسم الحساب" text,
    "مدين" numeric, "دائن" numeric, "البيان" text, "الحساب المقابل" text, "مركز الكلفة" text, "المشروع" text,
    "المادة" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT * FROM journal_reprt(AccID => $1, date1 => $2, date2 => $3, Doc => $4, deteles => $5, OtherAccID => $6,
        month => $7, Rak => $8, prdID => $10, AccBook => $11, Prj => $12, CostID => $13, date => $14, Debit => $15,
        Credit => $16, prdID1 => $17, deteles1 => $18, Tel => $19, OpMax => $20, OpMin => $21, Stor => $22,
        StockBook => $23, UserName => $9)
$$;

-- As journal_reprt_offical, within the journal's operations JournalVocherOPMin..JournalVocherOPMax.
CREATE FUNCTION journal_reprt_officalOP(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    Rak text DEFAULT NULL, UserName text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, StockBook text DEFAULT NULL,
    Post boolean DEFAULT NULL, UnPost boolean DEFAULT NULL, chkFreez boolean DEFAULT NULL, Deleted boolean DEFAULT NULL,
    JournalVocherOPMin integer DEFAULT NULL, JournalVocherOPMax integer DEFAULT NULL, CanceledChic boolean DEFAULT NULL,
    userName1 text DEFAULT NULL, AddUser boolean DEFAULT NULL, EditUser boolean DEFAULT NULL, deleteUser boolean DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رقم العملية" numeric, "رمز الحساب" text, "اسم الحساب" text,
    "مدين" numeric, "دائن" numeric, "البيان" text, "الحساب المقابل" text, "مركز الكلفة" text, "المشروع" text,
    "المادة" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT j.* FROM journal_reprt_offical($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17,
        $18, $19, $20, $21, $22, $23) j
    WHERE ($28 IS NULL OR j."رقم العملية" >= $28) AND ($29 IS NULL OR j."رقم العملية" <= $29)
$$;

-- ===== Multi-year statement (frmMultiYearStatment) =====

-- The account statement over the years this database holds: the period when given, the balance
-- brought forward when PrevBalance.
CREATE FUNCTION Multi_year_statement(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    "User" text DEFAULT NULL, Pass text DEFAULT NULL, OpenEnt boolean DEFAULT NULL, dateWithDetales boolean DEFAULT NULL,
    PrevBalance boolean DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "البيان" text, "مدين" numeric, "دائن" numeric, "الرصيد" numeric,
    "الحساب المقابل" text, "مركز الكلفة" text, "المشروع" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT * FROM All_Acc_statment_selected(AccID => $1, date1 => $2, date2 => $3,
        WB => CASE WHEN coalesce($8, false) THEN '1' ELSE '0' END, UserName => $4, dateWithDetales => $7)
$$;

-- ===== Current balances (frmCurrentBalance, AccStatment.acc_table) =====

-- Each detail account's balance in the period and filters (Balanced: without the nil ones; onlyDebit /
-- onlyCredit: the debit / credit balances only; Selected '0': the ticked accounts only): 0 code,
-- 1 name, 2 balance, 3 the balance of the cheque lines of type ChecqueType (guarantee cheques),
-- 4 the balance with them, 5 the type.
CREATE FUNCTION acc_table(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, Balanced boolean DEFAULT NULL, onlyDebit boolean DEFAULT NULL,
    onlyCredit boolean DEFAULT NULL, Remarks text DEFAULT NULL, Reject boolean DEFAULT NULL, "Return" boolean DEFAULT NULL,
    Shekaya boolean DEFAULT NULL, Remarks2 text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "الرصيد" numeric, "رصيد الشيكات" numeric,
    "الرصيد بعد الشيكات" numeric, "النوع" text)
LANGUAGE sql STABLE AS $$
    SELECT b."رمز الحساب", b."اسم الحساب", b."رصيد مدين" - b."رصيد دائن", b."رصيد شيكات الضمان",
           b."رصيد مدين" - b."رصيد دائن" + b."رصيد شيكات الضمان", b."النوع"
    FROM acc_balance(AccID => $1, date1 => $2, date2 => $3, Doc => $4, deteles => $5, OtherAccID => $6, month => $7,
        prdID => $8, AccBook => $9, Prj => $10, CostID => $11, date => $12, Debit => $13, Credit => $14, prdID1 => $15,
        deteles1 => $16, Tel => $17, OpMax => $18, OpMin => $19, Stor => $20, Rak => $21, ChecqueType => $22,
        Selected => $23, StockBook => $24, Balanced1 => $25, Lang => $33) b
    WHERE (NOT coalesce($26, false) OR b."رصيد مدين" > 0) AND (NOT coalesce($27, false) OR b."رصيد دائن" > 0)
$$;

-- ===== Cost-centre statement and balances (frmCostStatment, frmCostBalance, frmCostCurrentBalance) =====

-- The journal lines of centre CostRoot and the centres under it (every centre when empty) passing the
-- filters (the period, up to day date, month, document, details, account AccID, project, the ticked
-- projects when prjSelected is '0'), after the balance brought forward when date1 is given and WB is
-- '1', with the running balance.
CREATE FUNCTION All_cost_statment_selected(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    WB text DEFAULT NULL, "Check" text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    CostRoot text DEFAULT NULL, prjSelected text DEFAULT NULL, StockBook text DEFAULT NULL, Lang text DEFAULT NULL,
    PrjAsmID integer DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "مركز الكلفة" text, "الحساب" text, "البيان" text, "مدين" numeric,
    "دائن" numeric, "الرصيد" numeric, "ID" integer)
LANGUAGE sql STABLE AS $$
    WITH lines AS (
        SELECT e.* FROM AccEntrace e
        WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.CostID, '') <> ''
          AND (coalesce($24, '') = '' OR e.CostID IN (SELECT u.CostID FROM cost_and_under($24) u))
          AND (coalesce($1, '') = '' OR e.AccID = $1)
          AND (coalesce($12, '') = '' OR e.Project = $12)
          AND (coalesce($25, '1') <> '0' OR e.Project IN (SELECT p.ProjectName FROM Project_gen_tb p WHERE p.Selcted))
          AND (coalesce($13, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
          AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
    ), opening AS (
        SELECT sum(coalesce(l.Debit, 0) - coalesce(l.Credit, 0)) AS bal FROM lines l
        WHERE $2 IS NOT NULL AND coalesce($8, '1') = '1' AND l.AccDate < $2
    ), r_all AS (
        SELECT 0 AS k, $2 AS d, NULL::text AS doc, NULL::text AS cost, NULL::text AS acc, 'رصيد سابق'::text AS det,
               CASE WHEN o.bal > 0 THEN o.bal ELSE 0 END AS dr, CASE WHEN o.bal < 0 THEN -o.bal ELSE 0 END AS cr,
               NULL::integer AS id, NULL::numeric AS op
        FROM opening o WHERE o.bal IS NOT NULL
        UNION ALL
        SELECT 1, l.AccDate, l.Doc, c.CostName, a.AccName, l.Deteles, coalesce(l.Debit, 0), coalesce(l.Credit, 0),
               l.AccEntraceID, l.OP
        FROM lines l LEFT JOIN Cost_tb c ON c.CostID = l.CostID LEFT JOIN AccountTree_tb a ON a.AccID = l.AccID
        WHERE ($2 IS NULL OR l.AccDate >= $2) AND ($3 IS NULL OR l.AccDate <= $3) AND ($14 IS NULL OR l.AccDate <= $14)
          AND (coalesce($7, '') = '' OR extract(month FROM l.AccDate) = $7::integer)
          AND (coalesce($4, '') = '' OR l.Doc = $4)
          AND (coalesce($5, '') = '' OR l.Deteles ILIKE '%' || $5 || '%')
          AND ($9 IS NULL OR l.CostCheck)
    )
    SELECT r.d, r.doc, r.cost, r.acc, r.det, r.dr, r.cr, sum(r.dr - r.cr) OVER (ORDER BY r.k, r.d, r.op, r.id), r.id
    FROM r_all r ORDER BY r.k, r.d, r.op, r.id
$$;

-- Each centre's debit, credit and balance over its own lines and those of the centres under it, in
-- the period and filters (Selected '0': the ticked centres only; SelectedCost: that centre and those
-- under it; prjSelected '0': the ticked projects' lines only; Balnced: without the nil ones).
CREATE FUNCTION Cost_balance1(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, "SelectedCost " text DEFAULT NULL, prjSelected text DEFAULT NULL,
    "Balnced " boolean DEFAULT NULL, "Lang " text DEFAULT NULL, PrjAsmID integer DEFAULT NULL,
    SelectedCost text DEFAULT NULL, Balnced boolean DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "مركز الكلفة" text, "مدين" numeric, "دائن" numeric, "الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.CostID, CASE WHEN coalesce($28, $32) = 'en' THEN coalesce(nullif(c.EnName, ''), c.CostName) ELSE c.CostName END,
           coalesce(sum(e.Debit), 0), coalesce(sum(e.Credit), 0), coalesce(sum(e.Debit), 0) - coalesce(sum(e.Credit), 0)
    FROM Cost_tb c
    LEFT JOIN AccEntrace e ON e.CostID IN (SELECT u.CostID FROM cost_and_under(c.CostID) u)
         AND coalesce(e.InRecycle, 'no') <> 'yes'
         AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
         AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
         AND (coalesce($1, '') = '' OR e.AccID = $1)
         AND (coalesce($10, '') = '' OR e.Project = $10)
         AND (coalesce($26, '1') <> '0' OR e.Project IN (SELECT p.ProjectName FROM Project_gen_tb p WHERE p.Selcted))
    WHERE (coalesce($23, '1') <> '0' OR coalesce(c.selCost, false))
      AND (coalesce($25, $30, '') = '' OR c.CostID IN (SELECT u.CostID FROM cost_and_under(coalesce($25, $30)) u))
    GROUP BY c.CostID, c.CostName, c.EnName
    HAVING NOT coalesce($27, $31, false) OR coalesce(sum(e.Debit), 0) <> coalesce(sum(e.Credit), 0)
    ORDER BY c.CostID
$$;

-- The centres' balances of the current-balances list (centre SelectedCost and those under it when
-- given; the ticked projects' lines when prjSelected is '0'): 0 code, 1 name, 2 balance, 3 the
-- centre's type (the list totals the detail centres), 4 debit, 5 credit.
CREATE FUNCTION Cost_table(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, "SelectedCost " text DEFAULT NULL, prjSelected text DEFAULT NULL,
    SelectedCost text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "مركز الكلفة" text, "الرصيد" numeric, "النوع" text, "مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT b."الرمز", b."مركز الكلفة", b."الرصيد", c.Type, b."مدين", b."دائن"
    FROM Cost_balance1(AccID => $1, date1 => $2, date2 => $3, month => $7, Prj => $10, date => $12, Selected => $23,
        SelectedCost => coalesce($25, $27), prjSelected => $26) b JOIN Cost_tb c ON c.CostID = b."الرمز"
$$;

-- The cost-centres table (frmCoastList): every centre (centre SelectedCost and those under it when
-- given; only the ticked centres when CostID is '1') with 0 code, 1 name, 2 English name, 3 type,
-- 4 parent, 5 debit, 6 credit, 7 balance of its journal lines and those of the centres under it that
-- pass the filters given (NULL or '' = none: period date1..date2, up to date, month, account AccID
-- (to OtherAccID), document, details, item prdID (to prdID1), book, stock book, project, amounts,
-- operations OpMin..OpMax, store, shelf, the account's phone; the ticked accounts when Selected is
-- '0', the ticked projects when prjSelected is '0'; guarantee cheques ChecqueType left out).
CREATE FUNCTION cost_list(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, "SelectedCost " text DEFAULT NULL, prjSelected text DEFAULT NULL,
    SelectedCost text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "مركز الكلفة" text, "الاسم الانكليزي" text, "النوع" text, "المركز الأب" text,
    "مدين" numeric, "دائن" numeric, "الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    WITH lines AS (
        SELECT e.CostID, coalesce(e.Debit, 0) AS debit, coalesce(e.Credit, 0) AS credit
        FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
        WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.CostID, '') <> ''
          AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
          AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
          AND (coalesce($1, '') = '' OR CASE WHEN coalesce($6, '') = '' THEN e.AccID = $1 ELSE e.AccID BETWEEN $1 AND $6 END)
          AND (coalesce($4, '') = '' OR e.Doc = $4)
          AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
          AND (coalesce($16, '') = '' OR e.Deteles ILIKE '%' || $16 || '%')
          AND (coalesce($8, '') = '' OR CASE WHEN coalesce($15, '') = '' THEN e.PrdID = $8 ELSE e.PrdID BETWEEN $8 AND $15 END)
          AND (coalesce($9, '') = '' OR e.AccBook = $9)
          AND (coalesce($24, '') = '' OR e.StockBook = $24)
          AND (coalesce($10, '') = '' OR e.Project = $10)
          AND (coalesce($13, '') = '' OR e.Debit = $13::numeric)
          AND (coalesce($14, '') = '' OR e.Credit = $14::numeric)
          AND (coalesce($19, '') = '' OR e.OP >= $19::numeric) AND (coalesce($18, '') = '' OR e.OP <= $18::numeric)
          AND (coalesce($20, '') = '' OR e.Stor = $20)
          AND (coalesce($21, '') = '' OR e.Rak = $21)
          AND (coalesce($17, '') = '' OR a.Tel = $17)
          AND ($22 IS NULL OR e.ChecqueType IS DISTINCT FROM $22)
          AND (coalesce($23, '1') <> '0' OR coalesce(a.Selcted, false))
          AND (coalesce($26, '1') <> '0' OR e.Project IN (SELECT p.ProjectName FROM Project_gen_tb p WHERE p.Selcted))
    )
    SELECT c.CostID, c.CostName, c.EnName, c.Type, c.CostRoot, coalesce(sum(l.debit), 0), coalesce(sum(l.credit), 0),
        coalesce(sum(l.debit), 0) - coalesce(sum(l.credit), 0)
    FROM Cost_tb c
    LEFT JOIN lines l ON l.CostID IN (SELECT u.CostID FROM cost_and_under(c.CostID) u)
    WHERE (coalesce($11, '0') <> '1' OR coalesce(c.selCost, false))
      AND (coalesce($25, $27, '') = '' OR c.CostID IN (SELECT u.CostID FROM cost_and_under(coalesce($25, $27)) u))
    GROUP BY c.CostID, c.CostName, c.EnName, c.Type, c.CostRoot
    ORDER BY c.CostID
$$;

-- ===== Aggregate accounts table (frmAccAsmTable) =====

-- The aggregate accounts (groups) by number; an account names its group in AccountTree_tb.AccGroup.
CREATE TABLE AccGroup_tb (ID integer PRIMARY KEY, AccGroup text);

-- 0 number, 1 name.
CREATE FUNCTION get_Acc_group() RETURNS TABLE("الرقم" integer, "الحساب التجميعي" text)
LANGUAGE sql STABLE AS $$ SELECT ID, AccGroup FROM AccGroup_tb ORDER BY ID $$;

-- A group's name under its number (a new number adds it).
CREATE FUNCTION Update_Acc_group(ID integer DEFAULT NULL, AccGroup text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccGroup_tb VALUES ($1, nullif(trim($2), '')) ON CONFLICT (ID) DO UPDATE SET AccGroup = EXCLUDED.AccGroup
$$;

-- The detail accounts (AccID and those under it; chkNonAsm: those without a group; Closing: those of
-- that final account, '' or '0' any) with their group: 0 code, 1 name, 2 group.
CREATE FUNCTION Acc_group_edit(AccID text DEFAULT NULL, chkNonAsm boolean DEFAULT NULL, Closing text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "الحساب التجميعي" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, a.AccName, a.AccGroup FROM AccountTree_tb a
    WHERE a.Type = 'حساب تفصيلي'
      AND (coalesce($1, '') = '' OR a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u))
      AND (NOT coalesce($2, false) OR coalesce(a.AccGroup, '') = '')
      AND (coalesce($3, '') IN ('', '0') OR a.Closing = $3::integer)
    ORDER BY a.AccID
$$;

CREATE FUNCTION Update_Acc_group_edit(AccID text DEFAULT NULL, AccGroup text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccountTree_tb SET AccGroup = nullif(trim($2), '') WHERE AccID = $1 $$;

-- ===== Aggregate trial balance (frmAccMizanAssembly, frmMizanAsseblyDetels) =====

-- The groups of the aggregate accounts table in the order frmAccGroup lists them (1: the first named).
CREATE FUNCTION acc_groups() RETURNS TABLE(n bigint, grp text)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY min(ID)), AccGroup FROM AccGroup_tb WHERE coalesce(AccGroup, '') <> '' GROUP BY AccGroup
$$;

-- The detail accounts that belong to no aggregate account (group) of the table: 0 code, 1 name.
CREATE FUNCTION chk_acc_asm_empty() RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text)
LANGUAGE sql STABLE AS $$
    SELECT AccID, AccName FROM AccountTree_tb
    WHERE Type = 'حساب تفصيلي' AND coalesce(AccGroup, '') NOT IN (SELECT grp FROM acc_groups()) ORDER BY AccID
$$;

-- The trial balance (acc_balance, same filters) summed by aggregate account: 0 aggregate account,
-- 1/2 brought forward, 3/4 movement, 5/6 balance, 7 the guarantee cheques' balance, 8 the group;
-- AccGroup (a number from frmAccGroup, empty or 0: every group) keeps one.
CREATE FUNCTION acc_Mizan_Accembly(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, ChecqueType text DEFAULT NULL, Selected text DEFAULT NULL,
    StockBook text DEFAULT NULL, UserName text DEFAULT NULL, AccGroup text DEFAULT NULL)
RETURNS TABLE("الحساب التجميعي" text, "مدين سابق" numeric, "دائن سابق" numeric, "حركة مدينة" numeric,
    "حركة دائنة" numeric, "رصيد مدين" numeric, "رصيد دائن" numeric, "رصيد شيكات الضمان" numeric, "المجموعة" text)
LANGUAGE sql STABLE AS $$
    SELECT g.grp, sum(b."مدين سابق"), sum(b."دائن سابق"), sum(b."حركة مدينة"), sum(b."حركة دائنة"),
           CASE WHEN sum(b."رصيد مدين" - b."رصيد دائن") > 0 THEN sum(b."رصيد مدين" - b."رصيد دائن") ELSE 0 END,
           CASE WHEN sum(b."رصيد مدين" - b."رصيد دائن") < 0 THEN -sum(b."رصيد مدين" - b."رصيد دائن") ELSE 0 END,
           sum(b."رصيد شيكات الضمان"), g.grp
    FROM acc_balance(AccID => $1, date1 => $2, date2 => $3, Doc => $4, deteles => $5, OtherAccID => $6, month => $7,
        prdID => $8, AccBook => $9, Prj => $10, CostID => $11, date => $12, Debit => $13, Credit => $14, prdID1 => $15,
        deteles1 => $16, Tel => $17, OpMax => $18, OpMin => $19, Stor => $20, Rak => $21, ChecqueType => $22,
        Selected => $23, StockBook => $24, UserName => $25) b
    JOIN AccountTree_tb a ON a.AccID = b."رمز الحساب"
    JOIN acc_groups() g ON g.grp = a.AccGroup
    WHERE coalesce(nullif($26, ''), '0') = '0' OR g.n = $26::bigint
    GROUP BY g.n, g.grp ORDER BY g.n
$$;

-- The accounts of aggregate account AccGroup with their trial-balance figures (the whole journal;
-- Selected '0': the ticked accounts only).
CREATE FUNCTION Mizan_assembly_deteles(Selected text DEFAULT NULL, UserName text DEFAULT NULL, AccGroup text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "مدين سابق" numeric, "دائن سابق" numeric,
    "حركة مدينة" numeric, "حركة دائنة" numeric, "رصيد مدين" numeric, "رصيد دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT b."رمز الحساب", b."اسم الحساب", b."مدين سابق", b."دائن سابق", b."حركة مدينة", b."حركة دائنة",
           b."رصيد مدين", b."رصيد دائن"
    FROM acc_balance(Selected => $1, UserName => $2) b JOIN AccountTree_tb a ON a.AccID = b."رمز الحساب"
    WHERE a.AccGroup = $3
$$;

-- ===== Monthly account movements (frmMonthlyBalance, AccStatment.MonthlyBalance) =====

-- Each detail account's debit (DebitCredit) or credit movements month by month in the filters of
-- acc_balance: 0 code, 1 name, 2..13 January..December, 14 the total.
CREATE FUNCTION MonthlyBalance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL, CostID text DEFAULT NULL,
    date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL, prdID1 text DEFAULT NULL,
    deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    Stor text DEFAULT NULL, Rak text DEFAULT NULL, StockBook text DEFAULT NULL, UserName text DEFAULT NULL,
    lang text DEFAULT NULL, DebitCredit boolean DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "1" numeric, "2" numeric, "3" numeric, "4" numeric,
    "5" numeric, "6" numeric, "7" numeric, "8" numeric, "9" numeric, "10" numeric, "11" numeric, "12" numeric,
    "المجموع" numeric)
LANGUAGE sql STABLE AS $$
    WITH m AS (
        SELECT e.AccID, extract(month FROM e.AccDate)::int AS mo,
               CASE WHEN coalesce($25, true) THEN coalesce(e.Debit, 0) ELSE coalesce(e.Credit, 0) END AS amt
        FROM AccEntrace e
        WHERE coalesce(e.InRecycle, 'no') <> 'yes'
          AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
          AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
          AND (coalesce($4, '') = '' OR e.Doc = $4)
          AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
          AND (coalesce($16, '') = '' OR e.Deteles ILIKE '%' || $16 || '%')
          AND (coalesce($8, '') = '' OR CASE WHEN coalesce($15, '') = '' THEN e.PrdID = $8 ELSE e.PrdID BETWEEN $8 AND $15 END)
          AND (coalesce($9, '') = '' OR e.AccBook = $9)
          AND (coalesce($22, '') = '' OR e.StockBook = $22)
          AND (coalesce($10, '') = '' OR e.Project = $10)
          AND (coalesce($13, '') = '' OR e.Debit = $13::numeric)
          AND (coalesce($14, '') = '' OR e.Credit = $14::numeric)
          AND (coalesce($19, '') = '' OR e.OP >= $19::numeric) AND (coalesce($18, '') = '' OR e.OP <= $18::numeric)
          AND (coalesce($20, '') = '' OR e.Stor = $20)
          AND (coalesce($21, '') = '' OR e.Rak = $21)
          AND (coalesce($11, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
    )
    SELECT a.AccID, CASE WHEN $24 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
           sum(amt) FILTER (WHERE mo = 1), sum(amt) FILTER (WHERE mo = 2), sum(amt) FILTER (WHERE mo = 3),
           sum(amt) FILTER (WHERE mo = 4), sum(amt) FILTER (WHERE mo = 5), sum(amt) FILTER (WHERE mo = 6),
           sum(amt) FILTER (WHERE mo = 7), sum(amt) FILTER (WHERE mo = 8), sum(amt) FILTER (WHERE mo = 9),
           sum(amt) FILTER (WHERE mo = 10), sum(amt) FILTER (WHERE mo = 11), sum(amt) FILTER (WHERE mo = 12), sum(amt)
    FROM AccountTree_tb a JOIN m ON m.AccID = a.AccID
    WHERE a.Type = 'حساب تفصيلي'
      AND (coalesce($1, '') = '' OR CASE WHEN coalesce($6, '') = '' THEN a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u)
                                        ELSE a.AccID BETWEEN $1 AND $6 END)
      AND (coalesce($17, '') = '' OR a.Tel ILIKE '%' || $17 || '%')
      AND NOT coalesce($23 = ANY (string_to_array(a.userBlocked, ',')), false)
    GROUP BY a.AccID, a.AccName, a.EnName HAVING sum(amt) <> 0 ORDER BY a.AccID
$$;

-- ===== Analytical account statement (frmAccStatement_prd, AccStatment.AccStatement_prd) =====

-- The lines of account AccID and the accounts under it with their items, in the filters given
-- (period, up to day date, month, document, details, item prdID to prdID1, book, project, store,
-- operations): 0 account, 1 date, 2 document, 3 details, 4 item, 5 debit, 6 credit, 7 running
-- balance, 8 quantity, 9 price. The items are the item lines of the account's documents (sales,
-- purchases, their returns, stock orders), which name the account in AccID1 and carry no amount;
-- each follows its document's journal lines (same OP, saved after them).
CREATE FUNCTION AccStatement_prd(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, month text DEFAULT NULL, prdID text DEFAULT NULL,
    AccBook text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, OpMax text DEFAULT NULL, OpMin text DEFAULT NULL,
    StockBook text DEFAULT NULL, PRJ text DEFAULT NULL, Stor text DEFAULT NULL)
RETURNS TABLE("الحساب" text, "التاريخ" date, "المستند" text, "البيان" text, "المادة" text, "مدين" numeric,
    "دائن" numeric, "الرصيد" numeric, "الكمية" numeric, "السعر" numeric)
LANGUAGE sql STABLE AS $$
    SELECT a.AccName, e.AccDate, e.Doc, e.Deteles, coalesce(p.ProductName, e.PrdID), e.Debit, e.Credit,
           sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)) OVER (ORDER BY e.AccDate, e.OP, e.AccEntraceID),
           nullif(e.Qty1, 0), nullif(e.Price1, 0)
    FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = coalesce(e.AccID, e.AccID1) LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE coalesce(e.InRecycle, 'no') <> 'yes'
      AND (e.AccID IN (SELECT u.AccID FROM acc_and_under(coalesce($1, '')) u) AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
           OR e.PrdID IS NOT NULL AND e.AccID1 IN (SELECT u.AccID FROM acc_and_under(coalesce($1, '')) u))
      AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3) AND ($9 IS NULL OR e.AccDate <= $9)
      AND (coalesce($6, '') = '' OR extract(month FROM e.AccDate) = $6::integer)
      AND (coalesce($4, '') = '' OR e.Doc = $4)
      AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
      AND (coalesce($13, '') = '' OR e.Deteles ILIKE '%' || $13 || '%')
      AND (coalesce($7, '') = '' OR CASE WHEN coalesce($12, '') = '' THEN e.PrdID = $7 ELSE e.PrdID BETWEEN $7 AND $12 END)
      AND (coalesce($8, '') = '' OR e.AccBook = $8)
      AND (coalesce($16, '') = '' OR e.StockBook = $16)
      AND (coalesce($17, '') = '' OR e.Project = $17)
      AND (coalesce($18, '') = '' OR e.Stor = $18)
      AND (coalesce($10, '') = '' OR e.Debit = $10::numeric)
      AND (coalesce($11, '') = '' OR e.Credit = $11::numeric)
      AND (coalesce($15, '') = '' OR e.OP >= $15::numeric) AND (coalesce($14, '') = '' OR e.OP <= $14::numeric)
    ORDER BY e.AccDate, e.OP, e.AccEntraceID
$$;

-- ===== Currency balances and multi-currency statement (frmAccMultiCuurncyBalance, frmAccStatementMultiCrn) =====

-- The journal lines in a currency (the voucher's currency column holds the currency's name) with the
-- statements' filters: account AccID and those under it, OtherAccID, Doc, deteles, month, dates
-- (date1..date2, up to date), book, project, selected cost centres, items, stores, operation numbers.
-- CurrencyID: that currency alone; MultiCrn 'True': the currencies ticked in the currency list.
CREATE FUNCTION crn_lines(AccID text, date1 date, date2 date, Doc text, deteles text, OtherAccID text, month text,
    prdID text, AccBook text, Prj text, CostID text, date date, Debit text, Credit text, prdID1 text, deteles1 text,
    OpMax text, OpMin text, Stor text, Rak text, StockBook text, CurrencyID text, MultiCrn text, UserName text)
RETURNS SETOF AccEntrace
LANGUAGE sql STABLE AS $$
    SELECT e.* FROM AccEntrace e JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.CurrencyID, '') <> ''
      AND (coalesce(e.DebitCurrency, 0) <> 0 OR coalesce(e.CreditCurrency, 0) <> 0)
      AND (coalesce($1, '') = '' OR e.AccID IN (SELECT u.AccID FROM acc_and_under($1) u))
      AND NOT coalesce($24 = ANY (string_to_array(a.userBlocked, ',')), false)
      AND CASE WHEN $23 = 'True' THEN e.CurrencyID IN (SELECT c.Arabic1CurrencyName FROM Currency_tb c WHERE c.Selected)
               ELSE coalesce($22, '') = '' OR e.CurrencyID = $22 END
      AND ($3 IS NULL OR e.AccDate <= $3) AND ($12 IS NULL OR e.AccDate <= $12)
      AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
      AND (coalesce($4, '') = '' OR e.Doc = $4)
      AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
      AND (coalesce($16, '') = '' OR e.Deteles ILIKE '%' || $16 || '%')
      AND (coalesce($6, '') = '' OR e.OtherAccID = $6)
      AND (coalesce($8, '') = '' OR CASE WHEN coalesce($15, '') = '' THEN e.PrdID = $8 ELSE e.PrdID BETWEEN $8 AND $15 END)
      AND (coalesce($9, '') = '' OR e.AccBook = $9)
      AND (coalesce($21, '') = '' OR e.StockBook = $21)
      AND (coalesce($10, '') = '' OR e.Project = $10)
      AND (coalesce($11, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
      AND (coalesce($13, '') = '' OR e.Debit = $13::numeric)
      AND (coalesce($14, '') = '' OR e.Credit = $14::numeric)
      AND (coalesce($18, '') = '' OR e.OP >= $18::numeric) AND (coalesce($17, '') = '' OR e.OP <= $17::numeric)
      AND (coalesce($19, '') = '' OR e.Stor = $19)
      AND (coalesce($20, '') = '' OR e.Rak = $20)
$$;

-- One row per account and currency: 0 code, 1 name, 2/3 debit/credit in the currency, 4 the balance in
-- the currency, 5 the currency, 6 the balance in the local currency. With date1, the lines before it
-- count as brought forward unless WB is '0' (without the previous balance).
CREATE FUNCTION AccMultiCrnBalance(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    WB text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL,
    CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL,
    OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL, StockBook text DEFAULT NULL,
    UserName text DEFAULT NULL, lang text DEFAULT NULL, CurrencyID text DEFAULT NULL, MultiCrn text DEFAULT NULL)
RETURNS TABLE("رمز الحساب" text, "اسم الحساب" text, "مدين بالعملة" numeric, "دائن بالعملة" numeric,
    "الرصيد بالعملة" numeric, "العملة" text, "الرصيد المحلي" numeric)
LANGUAGE sql STABLE AS $$
    SELECT l.AccID, coalesce(CASE WHEN $25 = 'en' THEN nullif(a.EnName, '') END, a.AccName), sum(coalesce(l.DebitCurrency, 0)),
           sum(coalesce(l.CreditCurrency, 0)), sum(coalesce(l.DebitCurrency, 0) - coalesce(l.CreditCurrency, 0)), l.CurrencyID,
           sum(coalesce(l.Debit, 0) - coalesce(l.Credit, 0))
    FROM crn_lines($1, $2, $3, $4, $5, $6, $7, $9, $10, $11, $12, $13, $14, $15, $16, $17, $19, $20, $21, $22, $23,
                   $26, $27, $24) l
    JOIN AccountTree_tb a ON a.AccID = l.AccID
    WHERE $2 IS NULL OR l.AccDate >= $2 OR coalesce($8, '1') = '1'
    GROUP BY l.AccID, a.AccName, a.EnName, l.CurrencyID
    ORDER BY l.AccID, l.CurrencyID
$$;

-- The account's lines in each currency, after the balance brought forward in that currency (unless
-- WB is '0'), with the running balance per currency; ID hidden.
CREATE FUNCTION AccStatementMultiCrn(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    WB text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL, Prj text DEFAULT NULL,
    CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL, Credit text DEFAULT NULL,
    prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL, OpMax text DEFAULT NULL,
    OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL, StockBook text DEFAULT NULL,
    UserName text DEFAULT NULL, lang text DEFAULT NULL, CurrencyID text DEFAULT NULL, MultiCrn text DEFAULT NULL)
RETURNS TABLE("العملة" text, "التاريخ" date, "المستند" text, "البيان" text, "مدين" numeric, "دائن" numeric,
    "الرصيد" numeric, "سعر التعادل" numeric, "ID" integer)
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT * FROM crn_lines($1, $2, $3, $4, $5, $6, $7, $9, $10, $11, $12, $13, $14, $15, $16, $17, $19, $20, $21,
                                $22, $23, $26, $27, $24)
    ), r AS (
        SELECT l.CurrencyID AS crn, 0 AS k, $2 AS d, NULL::text AS doc, 'رصيد سابق'::text AS det,
               greatest(sum(coalesce(l.DebitCurrency, 0) - coalesce(l.CreditCurrency, 0)), 0) AS dr,
               greatest(sum(coalesce(l.CreditCurrency, 0) - coalesce(l.DebitCurrency, 0)), 0) AS cr,
               NULL::numeric AS eq, NULL::integer AS id, NULL::numeric AS op
        FROM l WHERE $2 IS NOT NULL AND l.AccDate < $2 AND coalesce($8, '1') = '1' GROUP BY l.CurrencyID
        UNION ALL
        SELECT l.CurrencyID, 1, l.AccDate, l.Doc, l.Deteles, coalesce(l.DebitCurrency, 0), coalesce(l.CreditCurrency, 0),
               l.CurrenctEq, l.AccEntraceID, l.OP
        FROM l WHERE $2 IS NULL OR l.AccDate >= $2
    )
    SELECT r.crn, r.d, r.doc, r.det, r.dr, r.cr, sum(r.dr - r.cr) OVER (PARTITION BY r.crn ORDER BY r.k, r.d, r.op, r.id),
           r.eq, r.id
    FROM r ORDER BY r.crn, r.k, r.d, r.op, r.id
$$;
