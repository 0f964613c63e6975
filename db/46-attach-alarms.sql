-- Functions of the alarms: the post-dated cheque alarm (frmChequeAlarm: cheques due, extending a
-- cheque's alarm date, moving its bank side), the periodic documents (DocPeriodAcive on the
-- documents, DocPeriodAlarm), and the expiring documents and items of the start-up alarms panel.
-- Same conventions as 10-start.sql.

-- A cheque's alarm date when it was put off (ExtendChkDate), by cheque document.
CREATE TABLE ChequeAlarm_tb (
    Doc text PRIMARY KEY,
    AlarmDate date NOT NULL,
    Remarks text
);

-- Documents saved as periodic (the document's ChkPeriod box) and their dates (DocPeriodAcive).
CREATE TABLE DocPeriod_tb (
    Doc text PRIMARY KEY,
    DocDate date,
    ChkPeriod boolean NOT NULL DEFAULT false
);

-- ===== Post-dated cheques =====

-- Pending cheques (state 'معلق', not in the recycle bin) due within alarmDay days from today, by their
-- alarm date (the due date, or the date it was put off to). UserName is the caller's, not a filter.
CREATE FUNCTION checque_alarm(alarmDay text DEFAULT NULL, UserName text DEFAULT NULL)
RETURNS TABLE("المستند" text, "رقم الشيك" text, "تاريخ الاستحقاق" date, "تاريخ التنبيه" date, "الحساب" text,
    "اسم الحساب" text, "مدين" numeric, "دائن" numeric, "البنك" text, "نوع الشيك" text, "البيان" text, "ملاحظات" text)
LANGUAGE sql STABLE AS $$
    SELECT e.Doc, e.ChequeNO, e.ChequeDate, coalesce(x.AlarmDate, e.ChequeDate), e.AccID, t.AccName, e.Debit, e.Credit,
        e.CastBank, e.ChecqueType, e.Deteles, x.Remarks
    FROM AccEntrace e
    LEFT JOIN ChequeAlarm_tb x ON x.Doc = e.Doc
    LEFT JOIN AccountTree_tb t ON t.AccID = e.AccID
    WHERE e.IsChecque = 'yes' AND e.chequeState = 'معلق' AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND coalesce(x.AlarmDate, e.ChequeDate) <= current_date + coalesce(nullif(trim($1), '')::integer, 0)
    ORDER BY coalesce(x.AlarmDate, e.ChequeDate), e.Doc
$$;

-- Puts the alarm of cheque document Doc off to ExtenCheqDate, with a remark.
CREATE FUNCTION ExtendChkDate(ExtenCheqDate date DEFAULT NULL, Remarks text DEFAULT NULL, Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ChequeAlarm_tb VALUES ($3, $1, $2)
    ON CONFLICT (Doc) DO UPDATE SET AlarmDate = EXCLUDED.AlarmDate, Remarks = EXCLUDED.Remarks
$$;

-- The cheque of document Doc (no row when Doc holds none): 0 cheque number, 1 due date, 2 state,
-- 3 cheque type, 4 account, 5 bank.
CREATE FUNCTION getCheqToExcute(Doc text DEFAULT NULL)
RETURNS TABLE("ChequeNO" text, "ChequeDate" date, "chequeState" text, "ChecqueType" text, "AccID" text, "CastBank" text)
LANGUAGE sql STABLE AS $$
    SELECT ChequeNO, ChequeDate, chequeState, ChecqueType, AccID, CastBank
    FROM AccEntrace WHERE AccEntrace.Doc = $1 AND IsChecque = 'yes' ORDER BY AccEntraceID LIMIT 1
$$;

-- The bank side of cheque document Doc: 0 its account, 1 the account's name (no row: Doc has none).
CREATE FUNCTION get_Acc_chic_update_bank(Doc text DEFAULT NULL) RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT e.AccID, t.AccName FROM AccEntrace e LEFT JOIN AccountTree_tb t ON t.AccID = e.AccID
    WHERE e.Doc = $1 AND e.Isbank = 'yes' ORDER BY e.AccEntraceID LIMIT 1
$$;

-- Moves the bank side of cheque document Doc from account AccID1 to account AccID.
CREATE FUNCTION Update_AccBank(AccID text DEFAULT NULL, Doc text DEFAULT NULL, AccID1 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET AccID = $1 WHERE AccEntrace.Doc = $2 AND AccEntrace.AccID = $3 AND Isbank = 'yes'
$$;

-- ===== Periodic documents =====

-- Records whether document Doc (dated DocDate) is periodic.
CREATE FUNCTION DocPeriodAcive(Doc text DEFAULT NULL, DocDate date DEFAULT NULL, ChkPeriod boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DocPeriod_tb VALUES ($1, $2, coalesce($3, false))
    ON CONFLICT (Doc) DO UPDATE SET DocDate = EXCLUDED.DocDate, ChkPeriod = EXCLUDED.ChkPeriod
$$;

-- Whether document Doc is periodic (column 0; no row when never saved).
CREATE FUNCTION getDocPeriodChecked(Doc text DEFAULT NULL) RETURNS TABLE("ChkPeriod" boolean)
LANGUAGE sql STABLE AS $$ SELECT ChkPeriod FROM DocPeriod_tb WHERE DocPeriod_tb.Doc = $1 $$;

-- Periodic documents whose next period (a month after their date) has come.
CREATE FUNCTION DocPeriodAlarm() RETURNS TABLE("المستند" text, "تاريخ المستند" date, "الفترة التالية" date)
LANGUAGE sql STABLE AS $$
    SELECT Doc, DocDate, (DocDate + interval '1 month')::date FROM DocPeriod_tb
    WHERE ChkPeriod AND DocDate + interval '1 month' <= current_date ORDER BY DocDate, Doc
$$;

-- ===== Expiring documents and items =====

-- Recorded documents of names and general documents (DocEntry_tb, db/55-sync-gendocs.sql) that expire
-- within alarmDay days from today (or have expired), soonest first.
CREATE FUNCTION Doc_alarm(alarmDay text DEFAULT NULL)
RETURNS TABLE("الاسم" text, "الوثيقة" text, "رقم الوثيقة" text, "تاريخ الاصدار" date, "تاريخ الانتهاء" date, "مكان الاصدار" text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY
    SELECT n.Name, d.Doc_Name_ID, d.Doc_no, d.IsuueDate, d.Expire_date, d.Isuue_location
    FROM DocEntry_tb d JOIN DocNames_tb n ON n.Name_ID = d.name_ID
    WHERE d.Expire_date <= current_date + coalesce(nullif(trim(alarmDay), '')::integer, 0)
    ORDER BY d.Expire_date, n.Name;
END $$;

-- Items still in stock (more in than out on the journal) per expiry date and store, whose expiry date
-- falls within alarmDay days from today (or has passed), soonest first. The lines keep the expiry
-- date as text: yyyy-mm-dd or dd/mm/yyyy.
CREATE FUNCTION ExpiryDate_list_alarm(alarmDay text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "المستودع" text, "تاريخ الانتهاء" date, "الكمية" numeric)
LANGUAGE sql STABLE AS $$
    SELECT e.PrdID, p.ProductName, e.Stor, x.day, sum(e.QtyIn1 - e.QtyOut1)
    FROM AccEntrace e
    CROSS JOIN LATERAL (SELECT CASE
        WHEN e.PrdExpiryDate ~ '^\d{4}-\d{1,2}-\d{1,2}' THEN to_date(split_part(e.PrdExpiryDate, ' ', 1), 'YYYY-MM-DD')
        WHEN e.PrdExpiryDate ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(split_part(e.PrdExpiryDate, ' ', 1), 'DD/MM/YYYY') END AS day) x
    LEFT JOIN Product_tb p ON p.ProductCode = e.PrdID
    WHERE x.day IS NOT NULL AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND x.day <= current_date + coalesce(nullif(trim($1), '')::integer, 0)
    GROUP BY e.PrdID, p.ProductName, e.Stor, x.day
    HAVING sum(e.QtyIn1 - e.QtyOut1) > 0
    ORDER BY x.day, e.PrdID
$$;
