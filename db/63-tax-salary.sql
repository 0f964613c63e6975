-- Tax and salaries: the documents' tax settings, the VAT return and the input / output /
-- paid tax reports, tax periods and the reminder, tax numbers; attendance cards, the payroll journal
-- entry, the salary payment table and its vouchers. Same conventions as 10-start.sql; journal lines
-- (AccEntrace) count unless InRecycle is 'yes'.

-- ===== Tables =====

-- The taxes of a document type (Vocher: 'Sales', 'pruch', ...) and book, one row per tax (Row '0'..'4',
-- Add_tax / Update_tax): name, account, percentage or fixed amount (PorFix), adding or deducting the
-- tax (TaxType), active; Total / SubTotal: the tax is worked on the total or on each line.
CREATE TABLE Tax_tb (
    Vocher text NOT NULL, BookNo text NOT NULL DEFAULT '', Row text NOT NULL,
    TaxName text DEFAULT '', AccID text, PercentValue text, FixValue text,
    PorFix text DEFAULT 'نسبة مئوية', TaxType text DEFAULT 'اضافة الضريبة', Active boolean DEFAULT false,
    Total boolean DEFAULT true, SubTotal boolean DEFAULT false,
    PRIMARY KEY (Vocher, BookNo, Row)
);

-- The VAT return's options (one row, Update_tax_option_in_tax_list): the tax account, the rate, the
-- period kind chosen (chk1..chk4, chk5; chk: without a period), the tax authority's account.
CREATE TABLE TaxOption_tb (
    TaxID text, Persent numeric DEFAULT 15, chk boolean DEFAULT false, chk1 boolean DEFAULT true,
    chk2 boolean DEFAULT false, chk3 boolean DEFAULT false, chk4 boolean DEFAULT false,
    TaxburdenID text, chk5 boolean DEFAULT false
);
INSERT INTO TaxOption_tb DEFAULT VALUES;

-- The tax periods of the year (update_tax_period), by kind: 1 monthly (12), 2 quarterly (4),
-- 3 four-monthly (3), 4 yearly (1); Selected: the kind the company files by.
CREATE TABLE TaxPeriod_tb (Kind integer, PeriodNo integer, DateFrom date, DateTo date, PRIMARY KEY (Kind, PeriodNo));
CREATE TABLE TaxPeriodKind_tb (Selected integer DEFAULT 1);
INSERT INTO TaxPeriodKind_tb DEFAULT VALUES;

-- The reminder of the VAT return (set_tax_alarm_setting): days before and after a period's end.
CREATE TABLE TaxAlarm_tb (DayBefor integer DEFAULT 10, DayAfter integer DEFAULT 30, AlarmActive boolean DEFAULT false);
INSERT INTO TaxAlarm_tb DEFAULT VALUES;

-- The VAT returns filed (Tax_alarm_presnt): the period (its start and end as text), its kind, the
-- filing date and the net tax.
CREATE TABLE TaxReturnPresent_tb (
    ID serial PRIMARY KEY, tax1Period text, tax1PeriodNumber text, DateRet date, TaxReturnValue text,
    AddedDate timestamp DEFAULT now()
);

-- Attendance cards (Add_Salary_no / update_Salary_no) and their lines (Add_Salary_deteles; the
-- licence's trial counts these lines).
CREATE TABLE Salary_tb (ID integer PRIMARY KEY, SalaryDate date DEFAULT current_date, Remarks text, UserName text,
    AddedDate timestamp DEFAULT now());
CREATE TABLE SalaryDetales_tb (
    ID serial PRIMARY KEY, SalaryID integer, AccID text, Morning numeric, Evening numeric, OverTime numeric,
    Project text, SalaryDate date, Actions text, DescountType text, DescountHoure numeric, WorkType text,
    OverTimeAmt numeric
);

-- The employees (UpdateEmpTable): salary, start of work, salary type ('شهري', 'يومي', 'ساعة'), allowances.
CREATE TABLE Emp_tb (AccID text PRIMARY KEY, Salary numeric, DateOfWork date, salaryType text DEFAULT 'شهري', Badalat numeric);

-- The salary settings (one row, UpdateSalarySetting / UpdateSalarayAcc): days a month, hours a day,
-- overtime factors, the salaries account, its cost centre, the deductions account.
CREATE TABLE SalarySetting_tb (
    MonthCount numeric DEFAULT 12, DayCount numeric DEFAULT 30, HourDay numeric DEFAULT 8,
    BasicOverTime numeric DEFAULT 1.5, HolidayOverTime numeric DEFAULT 2, HolidayBasicTime numeric DEFAULT 1,
    Holiday integer DEFAULT 5, IsSanctions boolean DEFAULT false, ManualCalHolDay boolean DEFAULT false,
    DayDalary boolean DEFAULT false, chkRoundAmt boolean DEFAULT false,
    AccID text, CostID text, SanctionsAcc text
);
INSERT INTO SalarySetting_tb DEFAULT VALUES;

-- Work types and deduction types of the attendance lines: fixed slots, named in their settings.
CREATE TABLE WorkType_tb (ID integer PRIMARY KEY, workType text DEFAULT '');
INSERT INTO WorkType_tb (ID) SELECT generate_series(1, 10);
CREATE TABLE SalaryDescount_tb (ID integer PRIMARY KEY, DescountType text DEFAULT '', HourDescount numeric);
INSERT INTO SalaryDescount_tb (ID) SELECT generate_series(1, 10);
CREATE TABLE DayStateShortCut_tb (ID integer PRIMARY KEY, StateShortCut text DEFAULT '');
INSERT INTO DayStateShortCut_tb (ID) SELECT generate_series(1, 5);

-- Salary payment tables (Add_SalaryPay_no / update_SalaryPayNo_no) and their lines: what is paid to
-- each employee (Add_SalaryPayDetales); Executed once its payment vouchers are made.
CREATE TABLE SalaryPay_tb (ID integer PRIMARY KEY, SalaryPayDate date DEFAULT current_date, Remarks text,
    Executed boolean DEFAULT false, AddedDate timestamp DEFAULT now());
CREATE TABLE SalaryPayDetales_tb (ID serial PRIMARY KEY, SalarPayNo integer, AccID text, Amount numeric);
-- The payment vouchers' settings (UpdateSalaryPayAccSet): book, card (payment account), details.
CREATE TABLE SalaryPayAccSet_tb (BookNo text, CardNo text, AccID text, Detales text, StartNo text, BookName text, DocName text);
INSERT INTO SalaryPayAccSet_tb DEFAULT VALUES;

-- ===== Document tax settings (frmTaxSetUP and the voucher forms) =====

-- A tax row of a document type and book: 0 name, 1 account, 2 its name, 3 percentage or fixed,
-- 4 percentage, 5 fixed amount, 6 adding or deducting, 7 active, 8 on the total, 9 on each line.
CREATE FUNCTION get_tax(Vocher text DEFAULT NULL, BookNo text DEFAULT NULL)
RETURNS TABLE("اسم الضريبة" text, "رمز الحساب" text, "اسم الحساب" text, "طريقة الاحتساب" text, "النسبة" text,
    "المبلغ الثابت" text, "نوع الضريبة" text, "فعالة" boolean, "Total" boolean, "SubTotal" boolean)
LANGUAGE sql STABLE AS $$
    SELECT t.TaxName, t.AccID, a.AccName, t.PorFix, t.PercentValue, t.FixValue, t.TaxType, coalesce(t.Active, false),
        coalesce(t.Total, true), coalesce(t.SubTotal, false)
    FROM Tax_tb t LEFT JOIN AccountTree_tb a ON a.AccID = t.AccID
    WHERE t.Vocher = $1 AND t.BookNo = coalesce($2, '') ORDER BY t.Row::integer
$$;

-- The voucher forms read the same rows.
CREATE FUNCTION get_tax_setting(Vocher text DEFAULT NULL, BookNo text DEFAULT NULL)
RETURNS TABLE("اسم الضريبة" text, "رمز الحساب" text, "اسم الحساب" text, "طريقة الاحتساب" text, "النسبة" text,
    "المبلغ الثابت" text, "نوع الضريبة" text, "فعالة" boolean, "Total" boolean, "SubTotal" boolean)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_tax($1, $2) $$;

-- An empty tax row (the setup opens a book without taxes on five of them).
CREATE FUNCTION Add_tax("row" text DEFAULT NULL, Vocher text DEFAULT NULL, BookNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Tax_tb (Vocher, BookNo, Row) VALUES ($2, coalesce($3, ''), $1) ON CONFLICT DO NOTHING $$;

CREATE FUNCTION Update_tax(TaxName text DEFAULT NULL, AccID text DEFAULT NULL, PercentValue text DEFAULT NULL,
    FixValue text DEFAULT NULL, TaxType text DEFAULT NULL, PorFix text DEFAULT NULL, Active boolean DEFAULT NULL,
    "Row" text DEFAULT NULL, Vocher text DEFAULT NULL, BookNo text DEFAULT NULL, Total boolean DEFAULT NULL,
    SubTotal boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Tax_tb (Vocher, BookNo, Row, TaxName, AccID, PercentValue, FixValue, TaxType, PorFix, Active, Total, SubTotal)
    VALUES ($9, coalesce($10, ''), $8, $1, nullif($2, ''), nullif($3, ''), nullif($4, ''), $5, $6, coalesce($7, false),
        coalesce($11, true), coalesce($12, false))
    ON CONFLICT (Vocher, BookNo, Row) DO UPDATE SET TaxName = EXCLUDED.TaxName, AccID = EXCLUDED.AccID,
        PercentValue = EXCLUDED.PercentValue, FixValue = EXCLUDED.FixValue, TaxType = EXCLUDED.TaxType,
        PorFix = EXCLUDED.PorFix, Active = EXCLUDED.Active, Total = EXCLUDED.Total, SubTotal = EXCLUDED.SubTotal
$$;

-- ===== Tax types, numbers, item origins =====

CREATE FUNCTION updat_tax_type(TaxID integer DEFAULT NULL, TaxType text DEFAULT NULL, ZeroTaxType boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO TaxType_tb VALUES ($1, $2, coalesce($3, false))
    ON CONFLICT (TaxID) DO UPDATE SET TaxType = EXCLUDED.TaxType, ZeroTaxType = EXCLUDED.ZeroTaxType
$$;

-- A name and tax number of the tax-number table (a new ID adds a row).
CREATE FUNCTION update_tax_list_no(Name text DEFAULT NULL, TaxNo text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO TaxNo_tb VALUES ($3, $1, $2) ON CONFLICT (ID) DO UPDATE SET Name = EXCLUDED.Name, TaxNo = EXCLUDED.TaxNo
$$;

CREATE FUNCTION update_item_orgin(ID integer DEFAULT NULL, Origin text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO ItemOrigin_tb VALUES ($1, $2) ON CONFLICT (ID) DO UPDATE SET Origin = EXCLUDED.Origin $$;

-- ===== VAT return options, periods and reminder =====

-- 0 tax account, 1 its name, 2 rate, 3 without a period, 4..7 period kinds 1..4, 8 the tax
-- authority's account, 9 its name, 10 half-yearly.
CREATE FUNCTION get_Tax_option_in_tax_list()
RETURNS TABLE("TaxID" text, "AccName" text, "Persent" numeric, chk boolean, chk1 boolean, chk2 boolean, chk3 boolean,
    chk4 boolean, "TaxburdenID" text, "TaxburdenName" text, chk5 boolean)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(o.TaxID, ''), a.AccName, coalesce(o.Persent, 0), coalesce(o.chk, false), coalesce(o.chk1, false),
        coalesce(o.chk2, false), coalesce(o.chk3, false), coalesce(o.chk4, false), coalesce(o.TaxburdenID, ''), b.AccName,
        coalesce(o.chk5, false)
    FROM TaxOption_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.TaxID LEFT JOIN AccountTree_tb b ON b.AccID = o.TaxburdenID
    LIMIT 1
$$;

CREATE FUNCTION Update_tax_option_in_tax_list(TaxID text DEFAULT NULL, Persent numeric DEFAULT NULL, chk boolean DEFAULT NULL,
    chk1 boolean DEFAULT NULL, chk2 boolean DEFAULT NULL, chk3 boolean DEFAULT NULL, chk4 boolean DEFAULT NULL,
    TaxburdenID text DEFAULT NULL, chk5 boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE TaxOption_tb SET TaxID = $1, Persent = coalesce($2, 0), chk = coalesce($3, false), chk1 = coalesce($4, false),
        chk2 = coalesce($5, false), chk3 = coalesce($6, false), chk4 = coalesce($7, false), TaxburdenID = $8,
        chk5 = coalesce($9, false)
$$;

-- The year's periods: Date0..Date023 the twelve months (start, end of each), Date024..Date031 the
-- quarters, Date032..Date037 the four-month periods, Date038..Date039 the year; chkSel1..4 the kind
-- filed by.
CREATE FUNCTION update_tax_period(Date0 date DEFAULT NULL, Date01 date DEFAULT NULL, Date02 date DEFAULT NULL,
    Date03 date DEFAULT NULL, Date04 date DEFAULT NULL, Date05 date DEFAULT NULL, Date06 date DEFAULT NULL,
    Date07 date DEFAULT NULL, Date08 date DEFAULT NULL, Date09 date DEFAULT NULL, Date010 date DEFAULT NULL,
    Date011 date DEFAULT NULL, Date012 date DEFAULT NULL, Date013 date DEFAULT NULL, Date014 date DEFAULT NULL,
    Date015 date DEFAULT NULL, Date016 date DEFAULT NULL, Date017 date DEFAULT NULL, Date018 date DEFAULT NULL,
    Date019 date DEFAULT NULL, Date020 date DEFAULT NULL, Date021 date DEFAULT NULL, Date022 date DEFAULT NULL,
    Date023 date DEFAULT NULL, Date024 date DEFAULT NULL, Date025 date DEFAULT NULL, Date026 date DEFAULT NULL,
    Date027 date DEFAULT NULL, Date028 date DEFAULT NULL, Date029 date DEFAULT NULL, Date030 date DEFAULT NULL,
    Date031 date DEFAULT NULL, chkSel1 boolean DEFAULT NULL, chkSel2 boolean DEFAULT NULL,
    chkSel3 boolean DEFAULT NULL, chkSel4 boolean DEFAULT NULL, Date032 date DEFAULT NULL, Date033 date DEFAULT NULL,
    Date034 date DEFAULT NULL, Date035 date DEFAULT NULL, Date036 date DEFAULT NULL, Date037 date DEFAULT NULL,
    Date038 date DEFAULT NULL, Date039 date DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    d date[] := ARRAY[Date0, Date01, Date02, Date03, Date04, Date05, Date06, Date07, Date08, Date09, Date010, Date011, Date012, Date013,
        Date014, Date015, Date016, Date017, Date018, Date019, Date020, Date021, Date022, Date023, Date024, Date025, Date026, Date027,
        Date028, Date029, Date030, Date031, Date032, Date033, Date034, Date035, Date036, Date037, Date038, Date039];
    i integer;
BEGIN
    DELETE FROM TaxPeriod_tb;
    FOR i IN 0..11 LOOP INSERT INTO TaxPeriod_tb VALUES (1, i + 1, d[2 * i + 1], d[2 * i + 2]); END LOOP;
    FOR i IN 0..3 LOOP INSERT INTO TaxPeriod_tb VALUES (2, i + 1, d[25 + 2 * i], d[26 + 2 * i]); END LOOP;
    FOR i IN 0..2 LOOP INSERT INTO TaxPeriod_tb VALUES (3, i + 1, d[33 + 2 * i], d[34 + 2 * i]); END LOOP;
    INSERT INTO TaxPeriod_tb VALUES (4, 1, d[39], d[40]);
    DELETE FROM TaxPeriod_tb WHERE DateFrom IS NULL OR DateTo IS NULL;
    UPDATE TaxPeriodKind_tb SET Selected = CASE WHEN chkSel2 THEN 2 WHEN chkSel3 THEN 3 WHEN chkSel4 THEN 4 ELSE 1 END;
END $$;

-- The periods set: 0 kind, 1 number, 2 start, 3 end, 4 the kind filed by.
CREATE FUNCTION get_tax_period()
RETURNS TABLE("Kind" integer, "PeriodNo" integer, "DateFrom" date, "DateTo" date, "Selected" integer)
LANGUAGE sql STABLE AS $$
    SELECT p.Kind, p.PeriodNo, p.DateFrom, p.DateTo, k.Selected FROM TaxPeriod_tb p, TaxPeriodKind_tb k ORDER BY p.Kind, p.PeriodNo
$$;

-- The period of kind k (1 monthly, 2 quarterly, 3 four-monthly, 4 yearly, 5 half-yearly) that holds
-- day d: the one set for the year, else the calendar one.
CREATE FUNCTION tax_period_of(k integer, d date, OUT date1 date, OUT date2 date)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(p.DateFrom, c.f::date), coalesce(p.DateTo, c.t::date)
    FROM (SELECT date_trunc('year', d)::date + make_interval(months => m * ((extract(month FROM d)::integer - 1) / m)) AS f,
                 (date_trunc('year', d)::date + make_interval(months => m * ((extract(month FROM d)::integer - 1) / m + 1)))::date - 1 AS t
          FROM (SELECT CASE k WHEN 2 THEN 3 WHEN 3 THEN 4 WHEN 4 THEN 12 WHEN 5 THEN 6 ELSE 1 END AS m) mm) c
    LEFT JOIN TaxPeriod_tb p ON p.Kind = k AND d BETWEEN p.DateFrom AND p.DateTo
    LIMIT 1
$$;

-- The period of kind k due around day d: the one that ends within the reminder's days before /
-- after d, else the one that holds d.
CREATE FUNCTION tax_due_period(k integer, d date, OUT date1 date, OUT date2 date)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(p.date1, c.date1), coalesce(p.date2, c.date2)
    FROM tax_period_of(k, d) c
    LEFT JOIN LATERAL (
        SELECT q.date1, q.date2 FROM TaxAlarm_tb a,
            LATERAL (SELECT x.date1, x.date2 FROM generate_series(d - a.DayAfter, d + a.DayBefor, interval '1 day') g,
                     LATERAL tax_period_of(k, g::date) x) q
        WHERE q.date2 BETWEEN d - a.DayAfter AND d + a.DayBefor
        ORDER BY q.date2 DESC LIMIT 1) p ON true
$$;

-- The kind of period the flags name: rdb1..rdb4 kinds 1..4, rdb6 kind 5; NULL without one.
CREATE FUNCTION tax_kind(rdb1 boolean, rdb2 boolean, rdb3 boolean, rdb4 boolean, rdb6 boolean) RETURNS integer
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN rdb1 THEN 1 WHEN rdb2 THEN 2 WHEN rdb3 THEN 3 WHEN rdb4 THEN 4 WHEN rdb6 THEN 5 END
$$;

-- The title of the return's period: 0 its start, 1 its end, 2 its kind's name (the due one).
CREATE FUNCTION TaxReturnDateTitle(rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL,
    rdb4 boolean DEFAULT NULL, rdb6 boolean DEFAULT NULL)
RETURNS TABLE(date1 date, date2 date, "الفترة" text)
LANGUAGE sql STABLE AS $$
    SELECT p.date1, p.date2, CASE k.k WHEN 1 THEN 'شهرية' WHEN 2 THEN 'ربع سنوية' WHEN 3 THEN 'ثلث سنوية' WHEN 4 THEN 'سنوية' ELSE 'نصف سنوية' END
    FROM (SELECT tax_kind($1, $2, $3, $4, $5) AS k) k, tax_due_period(k.k, current_date) p WHERE k.k IS NOT NULL
$$;

-- 0 days before, 1 days after, 2 active.
CREATE FUNCTION get_tax_alarm_setting() RETURNS TABLE("DayBefor" integer, "DayAfter" integer, "AlarmActive" boolean)
LANGUAGE sql STABLE AS $$ SELECT DayBefor, DayAfter, coalesce(AlarmActive, false) FROM TaxAlarm_tb LIMIT 1 $$;

CREATE FUNCTION set_tax_alarm_setting(DayBefor integer DEFAULT NULL, DayAfter integer DEFAULT NULL, AlarmActive boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE TaxAlarm_tb SET DayBefor = coalesce($1, 0), DayAfter = coalesce($2, 0), AlarmActive = coalesce($3, false) $$;

-- The VAT return due and not filed, while the reminder is on: 0 its start, 1 its end (yyyy-mm-dd),
-- 2 the kind filed by (1..4).
CREATE FUNCTION Tax_alarm() RETURNS TABLE(date1 text, date2 text, "Kind" text)
LANGUAGE sql STABLE AS $$
    SELECT p.date1::text, p.date2::text, k.Selected::text
    FROM TaxAlarm_tb a, TaxPeriodKind_tb k, tax_due_period(k.Selected, current_date) p
    WHERE coalesce(a.AlarmActive, false)
      AND p.date2 BETWEEN current_date - a.DayAfter AND current_date + a.DayBefor
      AND NOT EXISTS (SELECT 1 FROM TaxReturnPresent_tb r WHERE r.tax1Period = p.date1::text || p.date2::text)
$$;

CREATE FUNCTION Tax_alarm_presnt(tax1Period text DEFAULT NULL, tax1PeriodNumber text DEFAULT NULL, DateRet date DEFAULT NULL,
    TaxReturnValue text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO TaxReturnPresent_tb (tax1Period, tax1PeriodNumber, DateRet, TaxReturnValue) VALUES ($1, $2, $3, $4) $$;

-- ===== The tax lines and the reports =====

-- The journal lines on tax account TaxID (the options' one when empty) passing the filters given
-- (NULL = none): period date1..date2, else with a period flag (and not rdb5: without a period) the
-- period of that kind holding day Date (without one, the period due today), else up to day Date; month; tax type;
-- origin (Loc); counter account AccID; project; book; document; and the document kinds' books.
-- dir: 'in' (debit: input tax), 'out' (credit: output tax); amt the tax; net the taxable amount at
-- rate Persent; party the document's other account (the customer / supplier).
CREATE FUNCTION tax_lines(date1 date, date2 date, month text, TaxType text, "Date" date, Loc text, TaxID text,
    Persent numeric, AccID text, rdb1 boolean, rdb2 boolean, rdb3 boolean, rdb4 boolean, rdb5 boolean, prj text,
    book text, voucher text, rdb6 boolean, Preturnbook text, Salesbook text, Sreturnbook text, StockAdjBook text,
    ServiceBook text, Entbook text, Cashbook text, chicInbook text, chicOutbook text, DebitNotbook text,
    CreditNotbook text, PrjPaymentBook text)
RETURNS TABLE(AccDate date, Doc text, dir text, amt numeric, net numeric, party text, TaxNo text, TaxType text,
    Deteles text, LineID integer)
LANGUAGE sql STABLE AS $$
    WITH o AS (
        SELECT coalesce(nullif($7, ''), (SELECT t.TaxID FROM TaxOption_tb t LIMIT 1)) AS acc,
               coalesce(nullif($8, 0), (SELECT t.Persent FROM TaxOption_tb t LIMIT 1)) AS rate,
               CASE WHEN coalesce($14, false) THEN NULL ELSE tax_kind($10, $11, $12, $13, $18) END AS kind
    ), per AS (
        SELECT coalesce($1, p.date1) AS d1, coalesce($2, p.date2) AS d2
        FROM o LEFT JOIN LATERAL (SELECT * FROM tax_period_of(o.kind, $5) WHERE $5 IS NOT NULL
            UNION ALL SELECT * FROM tax_due_period(o.kind, current_date) WHERE $5 IS NULL) p ON o.kind IS NOT NULL AND $1 IS NULL
    )
    SELECT e.AccDate, e.Doc, CASE WHEN coalesce(e.Debit, 0) <> 0 THEN 'in' ELSE 'out' END,
        coalesce(nullif(e.Debit, 0), e.Credit),
        round(coalesce(nullif(e.Debit, 0), e.Credit) * 100 / nullif(o.rate, 0), 2),
        coalesce(nullif(e.OtherAccID, ''),
            (SELECT x.AccID FROM AccEntrace x WHERE x.Doc = e.Doc AND x.AccID <> e.AccID AND coalesce(x.InRecycle, 'no') <> 'yes'
             ORDER BY x.AccEntraceID LIMIT 1)),
        e.TaxNo, e.TaxType, e.Deteles, e.AccEntraceID
    FROM AccEntrace e, o, per
    WHERE e.AccID = o.acc AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
      AND (per.d1 IS NULL OR e.AccDate >= per.d1) AND (per.d2 IS NULL OR e.AccDate <= per.d2)
      AND (o.kind IS NOT NULL OR $1 IS NOT NULL OR $5 IS NULL OR e.AccDate <= $5)
      AND (coalesce($3, '') = '' OR extract(month FROM e.AccDate) = $3::integer)
      AND (coalesce($4, '') = '' OR e.TaxType = $4)
      AND (coalesce($6, '') = '' OR coalesce(e.LoacalizationInEnt, e.Loacalization) = $6)
      AND (coalesce($15, '') = '' OR e.Project = $15)
      AND (coalesce($16, '') = '' OR e.AccBook = $16)
      AND (coalesce($17, '') = '' OR e.Doc = $17)
      AND ($19 IS NULL OR e.PreturnNo IS NULL OR e.AccBook = $19)
      AND ($20 IS NULL OR e.SalesNo IS NULL OR e.AccBook = $20)
      AND ($21 IS NULL OR e.SreturnNo IS NULL OR e.AccBook = $21)
      AND ($22 IS NULL OR e.InventorySettlemenNo IS NULL OR e.AccBook = $22)
      AND ($23 IS NULL OR e.ServiceVoucheNo IS NULL OR e.AccBook = $23)
      AND ($24 IS NULL OR e.EntNo IS NULL OR e.AccBook = $24)
      AND ($25 IS NULL OR e.cash_no IS NULL OR e.AccBook = $25)
      AND ($26 IS NULL OR e.CecqueINNo IS NULL OR e.AccBook = $26)
      AND ($27 IS NULL OR e.CecqueOutNo IS NULL OR e.AccBook = $27)
      AND ($28 IS NULL OR e.DebitNotNo IS NULL OR e.AccBook = $28)
      AND ($29 IS NULL OR e.CreditNotNo IS NULL OR e.AccBook = $29)
      AND ($30 IS NULL OR e.PrjPaymentNo IS NULL OR e.AccBook = $30)
$$;

-- The rows of the input / output / paid tax reports: 0 date, 1 document, 2 account (the customer /
-- supplier), 3 its name, 4 tax number, 5 tax, 6 taxable amount, 7 total with the tax, 8 tax type, 9 details.
CREATE FUNCTION TaxIn_Report(date1 date DEFAULT NULL, date2 date DEFAULT NULL, month text DEFAULT NULL, TaxType text DEFAULT NULL,
    "Date" date DEFAULT NULL, Loc text DEFAULT NULL, TaxID text DEFAULT NULL, Persent numeric DEFAULT NULL, AccID text DEFAULT NULL,
    rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL, rdb4 boolean DEFAULT NULL, rdb5 boolean DEFAULT NULL,
    prj text DEFAULT NULL, book text DEFAULT NULL, voucher text DEFAULT NULL, rdb6 boolean DEFAULT NULL, Preturnbook text DEFAULT NULL,
    Salesbook text DEFAULT NULL, Sreturnbook text DEFAULT NULL, StockAdjBook text DEFAULT NULL, ServiceBook text DEFAULT NULL,
    SupDelyBook text DEFAULT NULL, Entbook text DEFAULT NULL, Cashbook text DEFAULT NULL, chicInbook text DEFAULT NULL,
    chicOutbook text DEFAULT NULL, DebitNotbook text DEFAULT NULL, CreditNotbook text DEFAULT NULL, PrjPaymentBook text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رمز الحساب" text, "اسم الحساب" text, "الرقم الضريبي" text,
    "الضريبة" numeric, "المبلغ الخاضع" numeric, "المبلغ مع الضريبة" numeric, "نوع الضريبة" text, "البيان" text)
LANGUAGE sql STABLE AS $$
    SELECT l.AccDate, l.Doc, l.party, a.AccName, coalesce(nullif(l.TaxNo, ''), a.TaxNo), l.amt, l.net, l.amt + coalesce(l.net, 0),
        l.TaxType, l.Deteles
    FROM tax_lines($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21,
        $22, $23, $25, $26, $27, $28, $29, $30, $31) l LEFT JOIN AccountTree_tb a ON a.AccID = l.party
    WHERE l.dir = 'in' AND (coalesce($9, '') = '' OR l.party = $9)
    ORDER BY l.AccDate, l.LineID
$$;

CREATE FUNCTION TaxOut_Report(date1 date DEFAULT NULL, date2 date DEFAULT NULL, month text DEFAULT NULL, TaxType text DEFAULT NULL,
    "Date" date DEFAULT NULL, Loc text DEFAULT NULL, TaxID text DEFAULT NULL, Persent numeric DEFAULT NULL, AccID text DEFAULT NULL,
    rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL, rdb4 boolean DEFAULT NULL, rdb5 boolean DEFAULT NULL,
    prj text DEFAULT NULL, book text DEFAULT NULL, voucher text DEFAULT NULL, rdb6 boolean DEFAULT NULL, Preturnbook text DEFAULT NULL,
    Salesbook text DEFAULT NULL, Sreturnbook text DEFAULT NULL, StockAdjBook text DEFAULT NULL, ServiceBook text DEFAULT NULL,
    SupDelyBook text DEFAULT NULL, Entbook text DEFAULT NULL, Cashbook text DEFAULT NULL, chicInbook text DEFAULT NULL,
    chicOutbook text DEFAULT NULL, DebitNotbook text DEFAULT NULL, CreditNotbook text DEFAULT NULL, PrjPaymentBook text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رمز الحساب" text, "اسم الحساب" text, "الرقم الضريبي" text,
    "الضريبة" numeric, "المبلغ الخاضع" numeric, "المبلغ مع الضريبة" numeric, "نوع الضريبة" text, "البيان" text)
LANGUAGE sql STABLE AS $$
    SELECT l.AccDate, l.Doc, l.party, a.AccName, coalesce(nullif(l.TaxNo, ''), a.TaxNo), l.amt, l.net, l.amt + coalesce(l.net, 0),
        l.TaxType, l.Deteles
    FROM tax_lines($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21,
        $22, $23, $25, $26, $27, $28, $29, $30, $31) l LEFT JOIN AccountTree_tb a ON a.AccID = l.party
    WHERE l.dir = 'out' AND (coalesce($9, '') = '' OR l.party = $9)
    ORDER BY l.AccDate, l.LineID
$$;

-- The VAT paid: the payments on the tax authority's account (its debit lines), same filters and rows
-- (a payment has no taxable amount: the amount is the tax paid).
CREATE FUNCTION Tax_returnPaied(date1 date DEFAULT NULL, date2 date DEFAULT NULL, month text DEFAULT NULL, TaxType text DEFAULT NULL,
    "Date" date DEFAULT NULL, Loc text DEFAULT NULL, TaxID text DEFAULT NULL, Persent numeric DEFAULT NULL, AccID text DEFAULT NULL,
    rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL, rdb4 boolean DEFAULT NULL, rdb5 boolean DEFAULT NULL,
    prj text DEFAULT NULL, book text DEFAULT NULL, voucher text DEFAULT NULL, rdb6 boolean DEFAULT NULL, Preturnbook text DEFAULT NULL,
    Salesbook text DEFAULT NULL, Sreturnbook text DEFAULT NULL, StockAdjBook text DEFAULT NULL, ServiceBook text DEFAULT NULL,
    SupDelyBook text DEFAULT NULL, Entbook text DEFAULT NULL, Cashbook text DEFAULT NULL, chicInbook text DEFAULT NULL,
    chicOutbook text DEFAULT NULL, DebitNotbook text DEFAULT NULL, CreditNotbook text DEFAULT NULL, PrjPaymentBook text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رمز الحساب" text, "اسم الحساب" text, "الرقم الضريبي" text,
    "الضريبة" numeric, "المبلغ الخاضع" numeric, "المبلغ مع الضريبة" numeric, "نوع الضريبة" text, "البيان" text)
LANGUAGE sql STABLE AS $$
    SELECT l.AccDate, l.Doc, l.party, a.AccName, coalesce(nullif(l.TaxNo, ''), a.TaxNo), l.amt, NULL::numeric, l.amt,
        l.TaxType, l.Deteles
    FROM tax_lines($1, $2, $3, $4, $5, $6, (SELECT t.TaxburdenID FROM TaxOption_tb t LIMIT 1), $8, $9, $10, $11,
        $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $25, $26, $27, $28, $29, $30, $31) l
        LEFT JOIN AccountTree_tb a ON a.AccID = l.party
    WHERE coalesce((SELECT t.TaxburdenID FROM TaxOption_tb t LIMIT 1), '') <> ''
      AND l.dir = 'in' AND (coalesce($9, '') = '' OR l.party = $9)
    ORDER BY l.AccDate, l.LineID
$$;

-- The VAT return: per tax type, the output tax (sales) then the input tax (purchases), each with its
-- taxable amount, then the net tax due (output less input): 0 item, 1 tax type, 2 taxable amount, 3 tax.
CREATE FUNCTION Tax_list(date1 date DEFAULT NULL, date2 date DEFAULT NULL, month text DEFAULT NULL, TaxType text DEFAULT NULL,
    "Date" date DEFAULT NULL, Loc text DEFAULT NULL, rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL,
    rdb4 boolean DEFAULT NULL, rdb5 boolean DEFAULT NULL, TaxID text DEFAULT NULL, Persent numeric DEFAULT NULL, prj text DEFAULT NULL,
    book text DEFAULT NULL, voucher text DEFAULT NULL, rdb6 boolean DEFAULT NULL, Preturnbook text DEFAULT NULL,
    Salesbook text DEFAULT NULL, Sreturnbook text DEFAULT NULL, StockAdjBook text DEFAULT NULL, ServiceBook text DEFAULT NULL,
    SupDelyBook text DEFAULT NULL, Entbook text DEFAULT NULL, Cashbook text DEFAULT NULL, chicInbook text DEFAULT NULL,
    chicOutbook text DEFAULT NULL, DebitNotbook text DEFAULT NULL, CreditNotbook text DEFAULT NULL, PrjPaymentBook text DEFAULT NULL)
RETURNS TABLE("البند" text, "نوع الضريبة" text, "المبلغ الخاضع" numeric, "الضريبة" numeric)
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT * FROM tax_lines($1, $2, $3, $4, $5, $6, $12, $13, NULL, $7, $8, $9, $10, $11, $14, $15, $16, $17, $18, $19,
            $20, $21, $22, $24, $25, $26, $27, $28, $29, $30)
    )
    SELECT item, tt, net, tax FROM (
        SELECT CASE l.dir WHEN 'out' THEN 1 ELSE 2 END AS k,
            CASE l.dir WHEN 'out' THEN 'ضريبة المخرجات (المبيعات)' ELSE 'ضريبة المدخلات (المشتريات)' END AS item,
            coalesce(l.TaxType, '') AS tt, sum(l.net) AS net, sum(l.amt) AS tax
        FROM l GROUP BY l.dir, coalesce(l.TaxType, '')
        UNION ALL
        SELECT 3, 'صافي الضريبة المستحقة', NULL, NULL,
            coalesce(sum(l.amt) FILTER (WHERE l.dir = 'out'), 0) - coalesce(sum(l.amt) FILTER (WHERE l.dir = 'in'), 0)
        FROM l
    ) r ORDER BY k, tt
$$;

-- ===== Attendance cards (frmSalaryEntrace) =====

-- The next card's id.
CREATE FUNCTION get_last_Salary_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM Salary_tb $$;

CREATE FUNCTION Add_Salary_no(ID integer DEFAULT NULL, UserName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Salary_tb (ID, UserName) VALUES ($1, $2) ON CONFLICT (ID) DO NOTHING $$;

-- The cards in order: 0 id, 1 date, 2 remarks.
CREATE FUNCTION get_last_Salary_no() RETURNS TABLE("الرقم" integer, "التاريخ" date, "ملاحظات" text)
LANGUAGE sql STABLE AS $$ SELECT ID, SalaryDate, Remarks FROM Salary_tb ORDER BY ID $$;

CREATE FUNCTION update_Salary_no(ID integer DEFAULT NULL, SalaryDate date DEFAULT NULL, Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Salary_tb SET SalaryDate = $2, Remarks = $3 WHERE ID = $1 $$;

-- Empties a card's lines before they are written again.
CREATE FUNCTION Delete_Salary_update(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM SalaryDetales_tb WHERE SalaryID = $1 $$;

CREATE FUNCTION Delete_Salary(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM SalaryDetales_tb WHERE SalaryID = $1; DELETE FROM Salary_tb WHERE ID = $1 $$;

CREATE FUNCTION Add_Salary_deteles(SalaryID integer DEFAULT NULL, AccID text DEFAULT NULL, Morning text DEFAULT NULL,
    Evening text DEFAULT NULL, OverTime text DEFAULT NULL, Project text DEFAULT NULL, SalaryDate date DEFAULT NULL,
    Actions text DEFAULT NULL, DescountType text DEFAULT NULL, DescountHoure text DEFAULT NULL, WorkType text DEFAULT NULL,
    OverTimeAmt numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SalaryDetales_tb (SalaryID, AccID, Morning, Evening, OverTime, Project, SalaryDate, Actions, DescountType,
        DescountHoure, WorkType, OverTimeAmt)
    VALUES ($1, $2, nullif($3, '')::numeric, nullif($4, '')::numeric, nullif($5, '')::numeric, nullif($6, ''), $7, nullif($8, ''),
        nullif($9, ''), nullif($10, '')::numeric, nullif($11, ''), $12)
$$;

-- A card's lines: 0 row number (the form writes it), 1 employee, 2 name, 3 morning hours, 4 evening
-- hours, 5 overtime hours, 6 project, 7 status, 8 deduction type, 9 deduction hours, 10 date, 11 work
-- type, 12 overtime amount.
CREATE FUNCTION get_last_Salary_deteles(ID text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز الموظف" text, "اسم الموظف" text, "صباحي" text, "مسائي" text, "اضافي" text, "المشروع" text,
    "الحالة" text, "نوع الخصم" text, "ساعات الخصم" text, "التاريخ" date, "طبيعة العمل" text, "مبلغ الاضافي" text)
LANGUAGE sql STABLE AS $$
    SELECT NULL::text, d.AccID, a.AccName, d.Morning::text, d.Evening::text, d.OverTime::text, d.Project, d.Actions,
        d.DescountType, d.DescountHoure::text, d.SalaryDate, d.WorkType, d.OverTimeAmt::text
    FROM SalaryDetales_tb d LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE d.SalaryID::text = $1 ORDER BY d.ID
$$;

-- The attendance lines of every card passing the filters given (NULL = none): month, employee,
-- project, period date1..date2, one day Date, card NO, work type; with any of the flags, only the
-- lines of those kinds: A absences, M paid absences, H public holidays, F leaves, OH overtime.
-- 0 card, 1 date, 2 employee, 3 name, 4 morning, 5 evening, 6 overtime, 7 project, 8 status,
-- 9 deduction type, 10 deduction hours, 11 work type, 12 overtime amount.
CREATE FUNCTION get_all_last_Salary_deteles(month integer DEFAULT NULL, AccID text DEFAULT NULL, Prj text DEFAULT NULL,
    date1 date DEFAULT NULL, date2 date DEFAULT NULL, "Date" date DEFAULT NULL, "NO" integer DEFAULT NULL,
    WorkType text DEFAULT NULL, "A" boolean DEFAULT NULL, "M" boolean DEFAULT NULL, "H" boolean DEFAULT NULL,
    "F" boolean DEFAULT NULL, "OH" boolean DEFAULT NULL)
RETURNS TABLE("رقم البطاقة" integer, "التاريخ" date, "رمز الموظف" text, "اسم الموظف" text, "صباحي" numeric, "مسائي" numeric,
    "اضافي" numeric, "المشروع" text, "الحالة" text, "نوع الخصم" text, "ساعات الخصم" numeric, "طبيعة العمل" text,
    "مبلغ الاضافي" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.SalaryID, d.SalaryDate, d.AccID, a.AccName, d.Morning, d.Evening, d.OverTime, d.Project, d.Actions, d.DescountType,
        d.DescountHoure, d.WorkType, d.OverTimeAmt
    FROM SalaryDetales_tb d LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE ($1 IS NULL OR extract(month FROM d.SalaryDate) = $1) AND (coalesce($2, '') = '' OR d.AccID = $2)
      AND (coalesce($3, '') = '' OR d.Project = $3) AND ($4 IS NULL OR d.SalaryDate >= $4) AND ($5 IS NULL OR d.SalaryDate <= $5)
      AND ($6 IS NULL OR d.SalaryDate = $6) AND ($7 IS NULL OR d.SalaryID = $7) AND (coalesce($8, '') = '' OR d.WorkType = $8)
      AND (NOT (coalesce($9, false) OR coalesce($10, false) OR coalesce($11, false) OR coalesce($12, false) OR coalesce($13, false))
           OR ($9 AND d.Actions = 'غياب') OR ($10 AND d.Actions = 'غياب مأجور') OR ($11 AND d.Actions = 'عطلة رسمية')
           OR ($12 AND d.Actions = 'اجازة') OR ($13 AND coalesce(d.OverTime, 0) > 0))
    ORDER BY d.SalaryDate, d.SalaryID, d.ID
$$;

-- The employees whose basic hours on a day of the card's month exceed the hours of a day: 0 name, 1 date.
CREATE FUNCTION checkHourCountSalary(SalaryDate date DEFAULT NULL) RETURNS TABLE("الموظف" text, "التاريخ" date)
LANGUAGE sql STABLE AS $$
    SELECT a.AccName, d.SalaryDate FROM SalaryDetales_tb d LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID, SalarySetting_tb s
    WHERE date_trunc('month', d.SalaryDate) = date_trunc('month', $1)
    GROUP BY a.AccName, d.AccID, d.SalaryDate, s.HourDay
    HAVING sum(coalesce(d.Morning, 0) + coalesce(d.Evening, 0)) > s.HourDay
    ORDER BY d.SalaryDate, a.AccName
$$;

-- The status problems of a card's lines: 0 date, 1 employee, 2 '1' the status is given twice that
-- day, '2' a status on a day the employee also has working hours (any card).
CREATE FUNCTION checkActionSalaryCount(SalaryID integer DEFAULT NULL) RETURNS TABLE("التاريخ" date, "الموظف" text, "Code" text)
LANGUAGE sql STABLE AS $$
    SELECT d.SalaryDate, a.AccName, CASE WHEN count(*) FILTER (WHERE x.Actions IS NOT NULL) > 1 THEN '1' ELSE '2' END
    FROM SalaryDetales_tb d JOIN SalaryDetales_tb x ON x.AccID = d.AccID AND x.SalaryDate = d.SalaryDate
        LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE d.SalaryID = $1 AND d.Actions IS NOT NULL
    GROUP BY d.ID, d.SalaryDate, a.AccName
    HAVING count(*) FILTER (WHERE x.Actions IS NOT NULL) > 1
        OR count(*) FILTER (WHERE coalesce(x.Morning, 0) + coalesce(x.Evening, 0) + coalesce(x.OverTime, 0) > 0) > 0
    ORDER BY d.SalaryDate
$$;

-- Deduction types (0 type, named ones only), the slots (0 id, 1 type, 2 hours) and their update.
CREATE FUNCTION getSalaryDescount_type() RETURNS TABLE("نوع الخصم" text)
LANGUAGE sql STABLE AS $$ SELECT DescountType FROM SalaryDescount_tb WHERE coalesce(DescountType, '') <> '' ORDER BY ID $$;

CREATE FUNCTION getSalaryDescount() RETURNS TABLE("ID" integer, "نوع الخصم" text, "ساعات الخصم" numeric)
LANGUAGE sql STABLE AS $$ SELECT ID, DescountType, HourDescount FROM SalaryDescount_tb ORDER BY ID $$;

CREATE FUNCTION updateSalaryDescount(ID integer DEFAULT NULL, DescountType text DEFAULT NULL, HourDescount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE SalaryDescount_tb SET DescountType = $2, HourDescount = $3 WHERE ID = $1 $$;

-- Work types: 0 type, 1 id (every slot, for editing).
CREATE FUNCTION getWorkType() RETURNS TABLE("طبيعة العمل" text, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT workType, ID FROM WorkType_tb ORDER BY ID $$;

CREATE FUNCTION UpdateWorkingType(ID integer DEFAULT NULL, workType text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO WorkType_tb VALUES ($1, $2) ON CONFLICT (ID) DO UPDATE SET workType = EXCLUDED.workType $$;

CREATE FUNCTION getDayStateShortCut() RETURNS TABLE("ID" integer, "الاختصار" text)
LANGUAGE sql STABLE AS $$ SELECT ID, StateShortCut FROM DayStateShortCut_tb ORDER BY ID $$;

CREATE FUNCTION UpdateDayStateShortCut(ID integer DEFAULT NULL, StateShortCut text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE DayStateShortCut_tb SET StateShortCut = $2 WHERE ID = $1 $$;

-- ===== Employees and salary settings =====

-- The employees whose account or name holds the text given: 0 account, 1 name, 2 salary, 3 salary type,
-- 4 start of work, 5 allowances (the employees table reads them back).
CREATE FUNCTION get_em_list(AccID text DEFAULT NULL) RETURNS TABLE("رمز الموظف" text, "اسم الموظف" text, "الراتب" numeric,
    "نوع الراتب" text, "تاريخ التعيين" date, "البدلات" numeric)
LANGUAGE sql STABLE AS $$
    SELECT e.AccID, a.AccName, e.Salary, e.salaryType, e.DateOfWork, e.Badalat FROM Emp_tb e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID
    WHERE coalesce($1, '') = '' OR e.AccID LIKE $1 || '%' OR a.AccName ILIKE '%' || $1 || '%'
    ORDER BY e.AccID
$$;

CREATE FUNCTION UpdateEmpTable(AccID text DEFAULT NULL, Salary numeric DEFAULT NULL, DateOfWork date DEFAULT NULL,
    salaryType text DEFAULT NULL, Badalat numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Emp_tb VALUES ($1, $2, $3, coalesce(nullif($4, ''), 'شهري'), $5)
    ON CONFLICT (AccID) DO UPDATE SET Salary = EXCLUDED.Salary, DateOfWork = EXCLUDED.DateOfWork,
        salaryType = EXCLUDED.salaryType, Badalat = EXCLUDED.Badalat
$$;

-- 0 months a year, 1 days a month, 2 hours a day, 3 overtime factor, 4 holiday overtime factor,
-- 5 holiday basic factor, 6 weekly holiday, 7 salaries account, 8 its name, 9 cost centre, 10 its
-- name, 11 deductions account, 12 its name, 13 deductions posted apart, 14 holidays counted by hand,
-- 15 daily salary, 16 amounts rounded.
CREATE FUNCTION get_salarySetting()
RETURNS TABLE("MonthCount" numeric, "DayCount" numeric, "HourDay" numeric, "BasicOverTime" numeric, "HolidayOverTime" numeric,
    "HolidayBasicTime" numeric, "Holiday" integer, "AccID" text, "AccName" text, "CostID" text, "CostName" text,
    "SanctionsAcc" text, "SanctionsName" text, "IsSanctions" boolean, "ManualCalHolDay" boolean, "DayDalary" boolean,
    "chkRoundAmt" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.MonthCount, s.DayCount, s.HourDay, s.BasicOverTime, s.HolidayOverTime, s.HolidayBasicTime, s.Holiday,
        s.AccID, a.AccName, s.CostID, c.CostName, s.SanctionsAcc, b.AccName, coalesce(s.IsSanctions, false),
        coalesce(s.ManualCalHolDay, false), coalesce(s.DayDalary, false), coalesce(s.chkRoundAmt, false)
    FROM SalarySetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID LEFT JOIN Cost_tb c ON c.CostID = s.CostID
        LEFT JOIN AccountTree_tb b ON b.AccID = s.SanctionsAcc
    LIMIT 1
$$;

CREATE FUNCTION UpdateSalarySetting(MonthCount numeric DEFAULT NULL, DayCount numeric DEFAULT NULL, HourDay numeric DEFAULT NULL,
    BasicOverTime numeric DEFAULT NULL, HolidayOverTime numeric DEFAULT NULL, HolidayBasicTime numeric DEFAULT NULL,
    Holiday integer DEFAULT NULL, IsSanctions boolean DEFAULT NULL, ManualCalHolDay boolean DEFAULT NULL,
    DayDalary boolean DEFAULT NULL, chkRoundAmt boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SalarySetting_tb SET MonthCount = $1, DayCount = $2, HourDay = $3, BasicOverTime = $4, HolidayOverTime = $5,
        HolidayBasicTime = $6, Holiday = $7, IsSanctions = coalesce($8, false), ManualCalHolDay = coalesce($9, false),
        DayDalary = coalesce($10, false), chkRoundAmt = coalesce($11, false)
$$;

-- The payroll entry's accounts, kept when its form closes.
CREATE FUNCTION UpdateSalarayAcc(AccID text DEFAULT NULL, CostID text DEFAULT NULL, SanctionsAcc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE SalarySetting_tb SET AccID = nullif($1, ''), CostID = nullif($2, ''), SanctionsAcc = nullif($3, '') $$;

-- ===== Salaries of a month (the payroll entry) =====

-- Each employee's month mont of year d from the attendance lines (employee AccID, or all):
-- 0 account, 1 name, 2 salary, 3 salary type, 4 allowances, 5 days worked, 6 basic hours,
-- 7 overtime hours, 8 absences, 9 paid absences, 10 leaves, 11 public holidays, 12 deduction hours,
-- 13 day rate, 14 hour rate, 15 basic earned, 16 overtime amount, 17 absence deduction, 18 hours
-- deduction, 19 deductions (17 + 18), 20 gross (15 + 16 + allowances), 21 start of work,
-- 22 hours due in the month, 23 net salary (20 - 19). A monthly salary is earned whole, less the
-- absences and deduction hours; a daily one by the days worked, an hourly one by the hours. An
-- employee with a salary and no attendance lines in the month is listed with none.
-- WithOutOverTime leaves the overtime out.
CREATE FUNCTION Day_salary_count(mont integer DEFAULT NULL, AccID text DEFAULT NULL, d text DEFAULT NULL, d1 text DEFAULT NULL,
    WithOutOverTime boolean DEFAULT NULL)
RETURNS TABLE("رمز الموظف" text, "اسم الموظف" text, "الراتب" numeric, "نوع الراتب" text, "البدلات" numeric,
    "أيام العمل" bigint, "الساعات الأساسية" numeric, "ساعات الاضافي" numeric, "الغياب" bigint, "غياب مأجور" bigint,
    "الاجازات" bigint, "العطل الرسمية" bigint, "ساعات الخصم" numeric, "أجر اليوم" numeric, "أجر الساعة" numeric,
    "الأجر الأساسي" numeric, "مبلغ الاضافي" numeric, "خصم الغياب" numeric, "خصم الساعات" numeric, "الخصومات" numeric,
    "الاجمالي" numeric, "تاريخ التعيين" date, "الساعات المطلوبة" numeric, "صافي الراتب" numeric)
LANGUAGE sql STABLE AS $$
    WITH s AS (SELECT coalesce(nullif(DayCount, 0), 30) AS dc, coalesce(nullif(HourDay, 0), 8) AS hd,
                      coalesce(BasicOverTime, 1) AS ot FROM SalarySetting_tb LIMIT 1),
    l AS (
        SELECT x.AccID, count(DISTINCT x.SalaryDate) FILTER (WHERE coalesce(x.Morning, 0) + coalesce(x.Evening, 0) > 0) AS days,
            sum(coalesce(x.Morning, 0) + coalesce(x.Evening, 0)) AS hrs, sum(coalesce(x.OverTime, 0)) AS oth,
            sum(coalesce(x.OverTimeAmt, 0)) AS otamt,
            count(*) FILTER (WHERE x.Actions = 'غياب') AS absn, count(*) FILTER (WHERE x.Actions = 'غياب مأجور') AS paid,
            count(*) FILTER (WHERE x.Actions = 'اجازة') AS lv, count(*) FILTER (WHERE x.Actions = 'عطلة رسمية') AS hol,
            sum(coalesce(x.DescountHoure, 0)) AS dh
        FROM SalaryDetales_tb x
        WHERE ($1 IS NULL OR extract(month FROM x.SalaryDate) = $1)
          AND (coalesce($3, '') = '' OR extract(year FROM x.SalaryDate) = $3::integer)
        GROUP BY x.AccID
    ), r AS (
        SELECT e.AccID, a.AccName, coalesce(e.Salary, 0) AS sal, coalesce(e.salaryType, 'شهري') AS st, coalesce(e.Badalat, 0) AS bd,
            coalesce(l.days, 0) AS days, coalesce(l.hrs, 0) AS hrs, CASE WHEN coalesce($5, false) THEN 0 ELSE coalesce(l.oth, 0) END AS oth,
            CASE WHEN coalesce($5, false) THEN 0 ELSE coalesce(l.otamt, 0) END AS otamt, coalesce(l.absn, 0) AS absn,
            coalesce(l.paid, 0) AS paid, coalesce(l.lv, 0) AS lv, coalesce(l.hol, 0) AS hol, coalesce(l.dh, 0) AS dh, e.DateOfWork,
            CASE coalesce(e.salaryType, 'شهري') WHEN 'ساعة' THEN coalesce(e.Salary, 0) * s.hd WHEN 'يومي' THEN coalesce(e.Salary, 0)
                ELSE coalesce(e.Salary, 0) / s.dc END AS dayrate,
            s.dc, s.hd, s.ot
        FROM Emp_tb e LEFT JOIN l ON l.AccID = e.AccID LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID, s
        WHERE (coalesce($2, '') = '' OR e.AccID = $2) AND (l.AccID IS NOT NULL OR coalesce(e.Salary, 0) <> 0)
    ), c AS (
        SELECT r.*, round(r.dayrate / r.hd, 4) AS hourrate,
            CASE r.st WHEN 'ساعة' THEN r.sal * r.hrs WHEN 'يومي' THEN r.sal * (r.days + r.paid + r.lv + r.hol) ELSE r.sal END AS basic,
            CASE WHEN r.st IN ('ساعة', 'يومي') THEN 0 ELSE r.absn * r.dayrate END AS absded
        FROM r
    ), t AS (
        SELECT c.*, round(c.oth * c.hourrate * c.ot + c.otamt, 2) AS otval, round(c.dh * c.hourrate, 2) AS hded FROM c
    )
    SELECT t.AccID, t.AccName, t.sal, t.st, t.bd, t.days, t.hrs, t.oth, t.absn, t.paid, t.lv, t.hol, t.dh, round(t.dayrate, 2),
        t.hourrate, round(t.basic, 2), t.otval, round(t.absded, 2), t.hded, round(t.absded, 2) + t.hded,
        round(t.basic, 2) + t.otval + t.bd, t.DateOfWork, t.dc * t.hd,
        round(t.basic, 2) + t.otval + t.bd - round(t.absded, 2) - t.hded
    FROM t ORDER BY t.AccID
$$;

-- The salaries charged to each project in month mont of year d: the hours worked on it at each
-- employee's hour rate: 0 project, 1 amount, 2 the salaries account, 3 its name.
CREATE FUNCTION ProjectAndSalary(mont integer DEFAULT NULL, project text DEFAULT NULL, d text DEFAULT NULL)
RETURNS TABLE("المشروع" text, "المبلغ" numeric, "رمز الحساب" text, "اسم الحساب" text)
LANGUAGE sql STABLE AS $$
    SELECT x.Project, round(sum((coalesce(x.Morning, 0) + coalesce(x.Evening, 0)) * r."أجر الساعة"), 2), s.AccID, a.AccName
    FROM SalaryDetales_tb x JOIN Day_salary_count($1, NULL, $3, $3, false) r ON r."رمز الموظف" = x.AccID,
        SalarySetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
    WHERE coalesce(x.Project, '') <> '' AND ($1 IS NULL OR extract(month FROM x.SalaryDate) = $1)
      AND (coalesce($3, '') = '' OR extract(year FROM x.SalaryDate) = $3::integer)
      AND (coalesce($2, '') = '' OR x.Project = $2)
    GROUP BY x.Project, s.AccID, a.AccName
    ORDER BY x.Project
$$;

-- ===== Salary payment tables (frmSalarPaySetting) and their vouchers (frmExeSalary) =====

CREATE FUNCTION get_last_SalaryPay_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM SalaryPay_tb $$;

CREATE FUNCTION Add_SalaryPay_no(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO SalaryPay_tb (ID) VALUES ($1) ON CONFLICT (ID) DO NOTHING $$;

-- The tables in order: 0 id, 1 remarks, 2 date.
CREATE FUNCTION get_last_SalaryPayNo_no() RETURNS TABLE("الرقم" integer, "ملاحظات" text, "التاريخ" date)
LANGUAGE sql STABLE AS $$ SELECT ID, Remarks, SalaryPayDate FROM SalaryPay_tb ORDER BY ID $$;

CREATE FUNCTION update_SalaryPayNo_no(ID integer DEFAULT NULL, Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE SalaryPay_tb SET Remarks = $2 WHERE ID = $1 $$;

CREATE FUNCTION Delete_SalarPayNo_update(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM SalaryPayDetales_tb WHERE SalarPayNo = $1 $$;

CREATE FUNCTION Delete_SalaryPayNo(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM SalaryPayDetales_tb WHERE SalarPayNo = $1; DELETE FROM SalaryPay_tb WHERE ID = $1 $$;

CREATE FUNCTION Add_SalaryPayDetales(SalarPayNo integer DEFAULT NULL, AccID text DEFAULT NULL, Amount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO SalaryPayDetales_tb (SalarPayNo, AccID, Amount) VALUES ($1, $2, $3) $$;

-- A table's lines: 0 row number, 1 employee, 2 name, 3 amount.
CREATE FUNCTION get_last_SalaryPayDetales(ID text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز الموظف" text, "اسم الموظف" text, "المبلغ" text)
LANGUAGE sql STABLE AS $$
    SELECT NULL::text, d.AccID, a.AccName, d.Amount::text FROM SalaryPayDetales_tb d LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE d.SalarPayNo::text = $1 ORDER BY d.ID
$$;

-- An employee's balance: what the company owes (credit less debit).
CREATE FUNCTION get_emp_salarPay_Balance(AccID text DEFAULT NULL) RETURNS TABLE("الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(coalesce(e.Credit, 0) - coalesce(e.Debit, 0)), 0) FROM AccEntrace e
    WHERE e.AccID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes'
$$;

-- The employees (those under account AccID, else every employee) with a credit balance (Credit), a
-- debit one (Debit) or any not settled (NotClosed): 0 account, 1 name, 2 balance (credit less debit).
CREATE FUNCTION get_emp_salarPay_list(AccID text DEFAULT NULL, Debit boolean DEFAULT NULL, Credit boolean DEFAULT NULL,
    NotClosed boolean DEFAULT NULL)
RETURNS TABLE("رمز الموظف" text, "اسم الموظف" text, "الرصيد" numeric)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, a.AccName, b.bal
    FROM AccountTree_tb a, LATERAL get_emp_salarPay_Balance(a.AccID) b(bal)
    WHERE CASE WHEN coalesce($1, '') = '' THEN a.AccID IN (SELECT e.AccID FROM Emp_tb e)
               ELSE a.AccID IN (SELECT u.AccID FROM acc_and_under($1) u) AND a.AccID <> $1 END
      AND ((coalesce($3, false) AND b.bal > 0) OR (coalesce($2, false) AND b.bal < 0) OR (coalesce($4, false) AND b.bal <> 0))
    ORDER BY a.AccID
$$;

-- The payment vouchers' settings: 0 book, 1 payment table, 2 paying account, 3 its name, 4 details,
-- 5 first number, 6 book name, 7 document name.
CREATE FUNCTION getSalaryPayAccSet()
RETURNS TABLE("BookNo" text, "CardNo" text, "AccID" text, "AccName" text, "Detales" text, "StartNo" text, "BookName" text, "DocName" text)
LANGUAGE sql STABLE AS $$
    SELECT s.BookNo, s.CardNo, s.AccID, a.AccName, s.Detales, s.StartNo, s.BookName, s.DocName
    FROM SalaryPayAccSet_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID LIMIT 1
$$;

CREATE FUNCTION UpdateSalaryPayAccSet(BookNo text DEFAULT NULL, CardNo text DEFAULT NULL, AccID text DEFAULT NULL,
    Detales text DEFAULT NULL, StartNo text DEFAULT NULL, BookName text DEFAULT NULL, DocName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SalaryPayAccSet_tb SET BookNo = $1, CardNo = $2, AccID = $3, Detales = $4, StartNo = $5, BookName = $6, DocName = $7
$$;

-- The tax balance an opening entry carries (frmTaxProcess): the tax account TaxID's balance up to
-- EntDate, on its side: 0 debit, 1 credit.
CREATE FUNCTION TaxTotalProcess(date1 timestamp DEFAULT NULL, date2 timestamp DEFAULT NULL, month text DEFAULT NULL,
    TaxType text DEFAULT NULL, Date timestamp DEFAULT NULL, Loc text DEFAULT NULL, TaxID text DEFAULT NULL,
    Persent numeric DEFAULT NULL, AccID text DEFAULT NULL, rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL,
    rdb3 boolean DEFAULT NULL, rdb4 boolean DEFAULT NULL, rdb5 boolean DEFAULT NULL, prj text DEFAULT NULL,
    book text DEFAULT NULL, voucher text DEFAULT NULL, EntDate timestamp DEFAULT NULL, DatabaseName text DEFAULT NULL,
    rdb6 boolean DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT greatest(b.bal, 0), greatest(-b.bal, 0)
    FROM (SELECT coalesce(sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)), 0) AS bal FROM AccEntrace e
          WHERE e.AccID = $7 AND coalesce(e.InRecycle, 'no') <> 'yes' AND ($18 IS NULL OR e.AccDate <= $18::date)) b
$$;
