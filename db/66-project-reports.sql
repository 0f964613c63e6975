-- Project reports: the project ledger, analytical (each journal line of the projects) and
-- aggregate (each project's totals), and the project tax-refund form. A journal line (AccEntrace)
-- belongs to the project named in its Project column and counts unless InRecycle is 'yes'.

-- The projects a report covers: project Prj (every project when empty), only the ticked ones when
-- prjSelected is '0' (frmSelectedPrj), only group PrjAsmID's when given.
CREATE FUNCTION prj_report_projects(Prj text, prjSelected text, PrjAsmID integer)
RETURNS TABLE(ProjectName text, PrjEnName text, ProjectID integer)
LANGUAGE sql STABLE AS $$
    SELECT p.ProjectName, p.PrjEnName, p.ProjectID FROM Project_gen_tb p
    WHERE (coalesce($1, '') = '' OR p.ProjectName = $1 OR p.ProjectID::text = $1)
      AND (coalesce($2, '1') <> '0' OR coalesce(p.Selcted, false))
      AND ($3 IS NULL OR p.PrjAsmID = $3)
$$;

-- The project lines passing the filters the project reports share (NULL or '' = no filter): account
-- AccID and those under it, counter account, month, document, details, item prdID (to prdID1),
-- books, amounts, phone, operations OpMin..OpMax, store, shelf, centre CostRoot and those under it,
-- the ticked centres (CostID '1'); the period is applied by each report.
CREATE FUNCTION prj_report_lines(AccID text, Doc text, deteles text, OtherAccID text, month text, prdID text,
    AccBook text, Prj text, CostID text, Debit text, Credit text, prdID1 text, deteles1 text, Tel text,
    OpMax text, OpMin text, Stor text, Rak text, CostRoot text, prjSelected text, StockBook text, PrjAsmID integer)
RETURNS SETOF AccEntrace
LANGUAGE sql STABLE AS $$
    SELECT e.* FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.Project, '') <> ''
      AND e.Project IN (SELECT p.ProjectName FROM prj_report_projects($8, $20, $22) p)
      AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
      AND (coalesce($1, '') = '' OR e.AccID IN (SELECT u.AccID FROM acc_and_under($1) u))
      AND (coalesce($4, '') = '' OR e.OtherAccID = $4)
      AND (coalesce($5, '') = '' OR extract(month FROM e.AccDate) = $5::integer)
      AND (coalesce($2, '') = '' OR e.Doc = $2)
      AND (coalesce($3, '') = '' OR e.Deteles ILIKE '%' || $3 || '%')
      AND (coalesce($13, '') = '' OR e.Deteles ILIKE '%' || $13 || '%')
      AND (coalesce($6, '') = '' OR CASE WHEN coalesce($12, '') = '' THEN e.PrdID = $6 ELSE e.PrdID BETWEEN $6 AND $12 END)
      AND (coalesce($7, '') = '' OR e.AccBook = $7)
      AND (coalesce($21, '') = '' OR e.StockBook = $21)
      AND (coalesce($10, '') = '' OR e.Debit = $10::numeric)
      AND (coalesce($11, '') = '' OR e.Credit = $11::numeric)
      AND (coalesce($14, '') = '' OR a.Tel ILIKE '%' || $14 || '%')
      AND (coalesce($16, '') = '' OR e.OP >= $16::numeric) AND (coalesce($15, '') = '' OR e.OP <= $15::numeric)
      AND (coalesce($17, '') = '' OR e.Stor = $17)
      AND (coalesce($18, '') = '' OR e.Rak = $18)
      AND (coalesce($19, '') = '' OR e.CostID IN (SELECT u.CostID FROM cost_and_under($19) u))
      AND (coalesce($9, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
$$;

-- ===== Analytical project ledger (frmPrjStatment, Project.prj_statment_selected) =====

-- The project lines in the period date1..date2 (up to day date), after the balance brought forward
-- (the lines before date1) when date1 is given and WB is '1'; Check 'True': only the lines ticked on
-- the project statement. 0 date, 1 document, 2 project, 3 account, 4 details, 5 debit, 6 credit,
-- 7 running balance, 8 cost centre, 9 line id.
CREATE FUNCTION prj_statment_selected(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    WB text DEFAULT NULL, "Check" text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, Rak text DEFAULT NULL,
    CostRoot text DEFAULT NULL, prjSelected text DEFAULT NULL, StockBook text DEFAULT NULL, Lang text DEFAULT NULL,
    PrjAsmID integer DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "المشروع" text, "الحساب" text, "البيان" text, "مدين" numeric,
    "دائن" numeric, "الرصيد" numeric, "مركز الكلفة" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    WITH lines AS (
        SELECT * FROM prj_report_lines($1, $4, $5, $6, $7, $10, $11, $12, $13, $15, $16, $17, $18, $19, $20, $21,
            $22, $23, $24, $25, $26, $28)
    ), opening AS (
        SELECT sum(coalesce(l.Debit, 0) - coalesce(l.Credit, 0)) AS bal FROM lines l
        WHERE $2 IS NOT NULL AND coalesce($8, '1') = '1' AND l.AccDate < $2
    ), r_all AS (
        SELECT 0 AS k, $2 AS d, NULL::text AS doc, NULL::text AS prj, NULL::text AS acc, 'رصيد سابق'::text AS det,
               CASE WHEN o.bal > 0 THEN o.bal ELSE 0 END AS dr, CASE WHEN o.bal < 0 THEN -o.bal ELSE 0 END AS cr,
               NULL::text AS cost, NULL::integer AS id, NULL::numeric AS op
        FROM opening o WHERE o.bal IS NOT NULL
        UNION ALL
        SELECT 1, l.AccDate, l.Doc, l.Project,
               CASE WHEN $27 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
               l.Deteles, coalesce(l.Debit, 0), coalesce(l.Credit, 0),
               CASE WHEN $27 = 'en' THEN coalesce(nullif(c.EnName, ''), c.CostName) ELSE c.CostName END,
               l.AccEntraceID, l.OP
        FROM lines l LEFT JOIN AccountTree_tb a ON a.AccID = l.AccID LEFT JOIN Cost_tb c ON c.CostID = l.CostID
        WHERE ($2 IS NULL OR l.AccDate >= $2) AND ($3 IS NULL OR l.AccDate <= $3) AND ($14 IS NULL OR l.AccDate <= $14)
          AND ($9 IS NULL OR l.PrjCheck)
    )
    SELECT r.d, r.doc, r.prj, r.acc, r.det, r.dr, r.cr, sum(r.dr - r.cr) OVER (ORDER BY r.k, r.d, r.op, r.id), r.cost, r.id
    FROM r_all r ORDER BY r.k, r.d, r.op, r.id
$$;

-- ===== Aggregate project ledger (frmPrjStatmentAssembly, Project.prj_statment_selected_Assembly) =====

-- One row per project with lines: 0 number, 1 name (English name when en), 2 debit, 3 credit in the
-- period date1..date2 (up to day date) and filters, 4 balance.
CREATE FUNCTION prj_statment_selected_Assembly(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    CostRoot text DEFAULT NULL, Rak text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, prjSelected text DEFAULT NULL,
    StockBook text DEFAULT NULL, Lang text DEFAULT NULL, PrjAsmID integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "المشروع" text, "مدين" numeric, "دائن" numeric, "الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    SELECT p.ProjectID, CASE WHEN $25 = 'en' THEN coalesce(nullif(p.PrjEnName, ''), p.ProjectName) ELSE p.ProjectName END,
           sum(coalesce(l.Debit, 0)), sum(coalesce(l.Credit, 0)), sum(coalesce(l.Debit, 0) - coalesce(l.Credit, 0))
    FROM prj_report_lines($1, $4, $5, $6, $7, $10, $11, $12, $13, $15, $16, $17, $18, $19, $20, $21, $22, $9, $8, $23,
        $24, $26) l
    JOIN Project_gen_tb p ON p.ProjectName = l.Project
    WHERE ($2 IS NULL OR l.AccDate >= $2) AND ($3 IS NULL OR l.AccDate <= $3) AND ($14 IS NULL OR l.AccDate <= $14)
    GROUP BY p.ProjectID, p.ProjectName, p.PrjEnName
    ORDER BY p.ProjectID
$$;

-- ===== Project tax-refund form (frmPrjTaxReturn, Tax.prjTaxReturn) =====

-- The tax the projects paid: the project lines on tax account TaxID (the VAT return's account when
-- empty) in date1..date2, project prj (every project when empty), one row per line: 0 date,
-- 1 document, 2 project, 3 the document's account on the other side (the supplier), 4 its name, 5 its tax
-- number, 6 taxable amount at rate Persent (the return's rate when empty), 7 tax (debit less
-- credit), 8 total with the tax, 9 details.
CREATE FUNCTION prjTaxReturn(date1 timestamp DEFAULT NULL, date2 timestamp DEFAULT NULL, TaxID text DEFAULT NULL,
    Persent numeric DEFAULT NULL, prj text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "المشروع" text, "رمز الحساب" text, "اسم الحساب" text,
    "الرقم الضريبي" text, "المبلغ الخاضع" numeric, "الضريبة" numeric, "المبلغ مع الضريبة" numeric, "البيان" text)
LANGUAGE sql STABLE AS $$
    WITH o AS (
        SELECT coalesce(nullif($3, ''), (SELECT t.TaxID FROM TaxOption_tb t LIMIT 1)) AS acc,
               coalesce(nullif($4, 0), (SELECT t.Persent FROM TaxOption_tb t LIMIT 1)) AS rate
    ), l AS (
        SELECT e.*, coalesce(e.Debit, 0) - coalesce(e.Credit, 0) AS tax,
               coalesce(nullif(e.OtherAccID, ''),
                   (SELECT x.AccID FROM AccEntrace x WHERE x.Doc = e.Doc AND x.AccID <> e.AccID
                      AND coalesce(x.InRecycle, 'no') <> 'yes'
                      AND CASE WHEN coalesce(e.Debit, 0) <> 0 THEN coalesce(x.Credit, 0) <> 0 ELSE coalesce(x.Debit, 0) <> 0 END
                    ORDER BY x.AccEntraceID LIMIT 1)) AS party
        FROM AccEntrace e, o
        WHERE e.AccID = o.acc AND coalesce(e.InRecycle, 'no') <> 'yes' AND coalesce(e.Project, '') <> ''
          AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
          AND ($1 IS NULL OR e.AccDate >= $1::date) AND ($2 IS NULL OR e.AccDate <= $2::date)
          AND (coalesce($5, '') = '' OR e.Project = $5)
    )
    SELECT l.AccDate, l.Doc, l.Project, l.party, a.AccName, coalesce(nullif(l.TaxNo, ''), a.TaxNo),
           round(l.tax * 100 / nullif(o.rate, 0), 2), l.tax, l.tax + coalesce(round(l.tax * 100 / nullif(o.rate, 0), 2), 0),
           l.Deteles
    FROM l CROSS JOIN o LEFT JOIN AccountTree_tb a ON a.AccID = l.party
    ORDER BY l.AccDate, l.AccEntraceID
$$;
