-- Sales claims (frmClaims): the header Claim_tb and its lines ClaimDetail_tb (db/42-documents.sql); a
-- claim has no numbering of its own (its number is its id). Same conventions as 10-start.sql; a
-- document counts unless InRecycle is 'yes'.

-- A claims book's settings (GetClaimOption / UpdateClaimOption): percentage or fixed amount and its
-- value, the days to the due date, the details, the bank a cheque is drawn on, whether a cheque is made.
CREATE TABLE ClaimOption_tb (
    BookNo integer PRIMARY KEY,
    Caverge boolean, CavergeValue text, DayValue text, Detles text, BankID text, ChkGen boolean
);

-- ===== Sales claims =====

CREATE FUNCTION get_last_Claim_ID() RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM Claim_tb $$;

-- A new claim: its row, keyed by its id until Update_ClaimNo gives it its document.
CREATE FUNCTION add_Claim_no(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Claim_tb (ID, VoucherNo, Doc) VALUES ($1, $1, $1::text) $$;

CREATE FUNCTION Update_ClaimNo(ClaimID integer DEFAULT NULL, DateEntry date DEFAULT NULL, AccID text DEFAULT NULL,
    Remarks text DEFAULT NULL, DateExe date DEFAULT NULL, Sno text DEFAULT NULL, Doc text DEFAULT NULL,
    BookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Claim_tb SET VoucherDate = $2, AccID = $3, Remarks = $4, DateExe = $5, Sno = $6, Doc = $7, BookNo = $8
    WHERE ID = $1
$$;

-- The claims of a book: 0 id, 1 date, 2 due date, 3 customer, 4 its name, 5 remarks, 6 own number, 7 Doc.
CREATE FUNCTION get_last_Claim_no(BookNo integer DEFAULT NULL)
RETURNS TABLE("الرقم" integer, "التاريخ" date, "تاريخ التنفيذ" date, "رقم الحساب" text, "اسم الحساب" text,
    "البيان" text, "الرقم الخاص" text, "المستند" text)
LANGUAGE sql STABLE AS $$
    SELECT h.ID, h.VoucherDate, h.DateExe, h.AccID, t.AccName, h.Remarks, h.Sno, h.Doc
    FROM Claim_tb h LEFT JOIN AccountTree_tb t ON t.AccID = h.AccID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.ID
$$;

-- Rewriting a claim's lines: the old ones go first.
CREATE FUNCTION DeleteClaimUpdate(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM ClaimDetail_tb WHERE ClaimID = $1 $$;

CREATE FUNCTION Add_claimDetales(ClaimID integer DEFAULT NULL, AccID text DEFAULT NULL, Amount numeric DEFAULT NULL,
    CavergeType text DEFAULT NULL, PercentAmount numeric DEFAULT NULL, FixedAmount numeric DEFAULT NULL,
    GenAmount numeric DEFAULT NULL, Doc text DEFAULT NULL, SalesID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ClaimDetail_tb (ClaimID, AccID, Amount, CavergeType, PercentAmount, FixedAmount, GenAmount, Doc, SalesID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)
$$;

-- The grid: 0 row, 1 invoice number, 2 its remarks, 3 its amount, 4 percentage / fixed, 5 the
-- percentage, 6 the fixed amount, 7 the amount claimed, 8 the invoice's document, 9 its id.
CREATE FUNCTION get_last_Claim_deteles(ClaimID text DEFAULT NULL)
RETURNS TABLE("م" text, "رقم الفاتورة" text, "البيان" text, "المبلغ" text, "نوع التغطية" text, "النسبة" text,
    "مبلغ ثابت" text, "مبلغ المطالبة" text, "المستند" text, "ID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.LineID))::text, d.AccID, s.Remarks, d.Amount::text, d.CavergeType,
        d.PercentAmount::text, d.FixedAmount::text, d.GenAmount::text, d.Doc, d.SalesID::text
    FROM ClaimDetail_tb d LEFT JOIN Sales_tb s ON s.Doc = d.Doc
    WHERE d.ClaimID::text = $1
    ORDER BY d.LineID
$$;

-- Deleting a claim sends it and its entries (its Doc and its cheque's, Doc-شيك) to the recycle bin.
CREATE FUNCTION DeleteClaimNo(ClaimID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET InRecycle = 'yes'
    WHERE Doc IN (SELECT Doc FROM Claim_tb WHERE ID = $1 UNION SELECT Doc || '-شيك' FROM Claim_tb WHERE ID = $1);
    UPDATE Claim_tb SET InRecycle = 'yes' WHERE ID = $1;
$$;

-- 0 percentage (true) or fixed, 1 its value, 2 days to the due date, 3 details, 4 bank, 5 its name,
-- 6 make a cheque. A book not set yet has the form's own defaults (50 %, 45 days: txtValue_Leave,
-- txtDay_Leave).
CREATE FUNCTION GetClaimOption(BookNo integer DEFAULT NULL)
RETURNS TABLE(Caverge boolean, CavergeValue text, DayValue text, Detles text, BankID text, BankName text, ChkGen boolean)
LANGUAGE sql STABLE AS $$
    SELECT o.Caverge, o.CavergeValue, o.DayValue, o.Detles, o.BankID, t.AccName, o.ChkGen
    FROM ClaimOption_tb o LEFT JOIN AccountTree_tb t ON t.AccID = o.BankID WHERE o.BookNo = $1
    UNION ALL
    SELECT true, '50', '45', '', '', '', false WHERE NOT EXISTS (SELECT 1 FROM ClaimOption_tb WHERE BookNo = $1)
$$;

CREATE FUNCTION UpdateClaimOption(Caverge boolean DEFAULT NULL, CavergeValue text DEFAULT NULL, DayValue text DEFAULT NULL,
    Detles text DEFAULT NULL, BankID text DEFAULT NULL, ChkGen boolean DEFAULT NULL, BookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ClaimOption_tb VALUES ($7, $1, $2, $3, $4, $5, $6)
    ON CONFLICT (BookNo) DO UPDATE SET Caverge = $1, CavergeValue = $2, DayValue = $3, Detles = $4, BankID = $5, ChkGen = $6
$$;

-- Another claim holding own number Sno (0 its id); an empty number is never a duplicate.
CREATE FUNCTION chkClmSno(Sno text DEFAULT NULL, ClaimID text DEFAULT NULL) RETURNS TABLE(ID integer)
LANGUAGE sql STABLE AS $$
    SELECT ID FROM Claim_tb WHERE coalesce($1, '') <> '' AND Sno = $1 AND ID::text <> coalesce($2, '')
        AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The claim's cheque, when the book makes one (GenChk): under Doc-شيك, the amount claimed is a cheque
-- received on the bank AccID, due chkDate (a debit to the bank, a credit to the claim's customer).
CREATE FUNCTION InsertClmEntry(ClaimID integer DEFAULT NULL, Doc text DEFAULT NULL, OP integer DEFAULT NULL,
    Detles text DEFAULT NULL, CLMDate date DEFAULT NULL, chkDate date DEFAULT NULL, AccID text DEFAULT NULL,
    GenChk boolean DEFAULT NULL, chicDoc text DEFAULT NULL, Sno text DEFAULT NULL, AccBook text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, ChequeNO, ChequeDate, OtherAccID,
        Isbank, chequeState, IsChecque, ChecqueType, AccBook, OP, ChicDoc)
    SELECT x.acc, x.d, x.c, $4, $2 || '-شيك', $5, 'مرحل', 'no', $10, $6, x.other, x.bank, 'معلق', 'yes', 'شيك تحصيل',
        $11, $3, $9
    FROM (SELECT sum(GenAmount) AS amt FROM ClaimDetail_tb WHERE ClaimID = $1) s,
         Claim_tb h,
         LATERAL (VALUES ($7, s.amt, 0::numeric, h.AccID, 'yes'), (h.AccID, 0::numeric, s.amt, $7, 'no')) x(acc, d, c, other, bank)
    WHERE h.ID = $1 AND coalesce($8, false) AND coalesce(s.amt, 0) > 0
$$;

-- The sales invoices a claim can cover: 0 number, 1 remarks, 2 Doc, 3 total, 4 id; of book BookNo, dated
-- date1..date2, in month month, numbered no1..no2, of customer Accid, holding item Prd (each when given).
CREATE FUNCTION get_sales_Claims(BookNo text DEFAULT NULL, date1 timestamp DEFAULT NULL, date2 timestamp DEFAULT NULL,
    month text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL, Accid text DEFAULT NULL, Prd text DEFAULT NULL)
RETURNS TABLE("رقم الفاتورة" integer, "البيان" text, "المستند" text, "المبلغ" numeric, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT s.VoucherNo, s.Remarks, s.Doc, s.GenTotal, s.ID FROM Sales_tb s
    WHERE coalesce(s.InRecycle, 'no') <> 'yes'
      AND ($1 IS NULL OR s.BookNo::text = $1)
      AND ($2 IS NULL OR s.VoucherDate >= $2::date) AND ($3 IS NULL OR s.VoucherDate <= $3::date)
      AND ($4 IS NULL OR extract(month FROM s.VoucherDate)::text = $4)
      AND ($5 IS NULL OR s.VoucherNo >= $5::integer) AND ($6 IS NULL OR s.VoucherNo <= $6::integer)
      AND ($7 IS NULL OR s.AccID = $7)
      AND ($8 IS NULL OR EXISTS (SELECT 1 FROM AccEntrace e WHERE e.Doc = s.Doc AND e.PrdID = $8))
    ORDER BY s.BookNo, s.VoucherNo
$$;
