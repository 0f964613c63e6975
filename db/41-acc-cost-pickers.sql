-- Functions of the account and cost-centre pickers (frmAccNameSearch, frmSearchCoast), their cards
-- (frmAccountRecords, frmCostEdit), the price picker (frmSelectPrice) and the detailed journal report
-- (frmJournalReprt). Same conventions as 10-start.sql. Journal lines (AccEntrace) count unless
-- InRecycle is 'yes'; an account (cost centre) stands for itself and every one under it (AccRoot).

-- ===== Tables =====

-- The search options of the account and item searches, a single row (get_search_optins' order).
CREATE TABLE SearchOption_tb (
    AccNameID boolean NOT NULL DEFAULT true, AccName boolean NOT NULL DEFAULT false,
    AccID boolean NOT NULL DEFAULT false, Tel boolean NOT NULL DEFAULT false,      -- 0..3
    PrdNameID boolean NOT NULL DEFAULT true, PrdName boolean NOT NULL DEFAULT false,
    PrdID boolean NOT NULL DEFAULT false,                                          -- 4..6
    BankNo boolean NOT NULL DEFAULT false, TaxNo boolean NOT NULL DEFAULT false,   -- 7, 8
    PrdEnName boolean NOT NULL DEFAULT false, AccEnName boolean NOT NULL DEFAULT false, -- 9, 10
    ShowQty boolean NOT NULL DEFAULT false                                         -- 11
);
INSERT INTO SearchOption_tb DEFAULT VALUES;

-- The account settings (frmAccSetting): setting ID -> account; 8 is the customers' main account,
-- 9 the suppliers'. Rows 1..19 exist from the start (frmAccSetting adds them when missing).
CREATE TABLE AccSetting_tb (
    ID text PRIMARY KEY,
    AccID text
);
INSERT INTO AccSetting_tb (ID) SELECT g::text FROM generate_series(1, 19) g;

-- The accounts under the main account a user's search is limited to (GetAccNameMainAccID).
CREATE TABLE AccMainSearch_tb (
    UserName text,
    AccID text
);

-- The price names: row 0 the plain price, rows 1..5 the price tiers (frmStorSetting adds them).
CREATE TABLE PriceName_tb (
    ID integer PRIMARY KEY,
    PriceID text,
    PriceName text,
    SelectedOuter boolean NOT NULL DEFAULT false
);
INSERT INTO PriceName_tb (ID, PriceID, PriceName) SELECT g, g::text, '' FROM generate_series(0, 5) g;

-- The stock settings (frmStorSetting), a single row in get_storSetting's order (0 id, 1..5 key names,
-- 6 automatic item names, 7 store required, 8 default price, 9.. the switches: 14 automatic pricing).
CREATE TABLE StorSetting_tb (
    ID serial PRIMARY KEY,
    Key1 text DEFAULT '', Key2 text DEFAULT '', Key3 text DEFAULT '', Key4 text DEFAULT '', Key5 text DEFAULT '',
    AutoName text DEFAULT 'False', StorRecumet text DEFAULT 'False', DefultPric text DEFAULT '',
    QtyAlarm boolean NOT NULL DEFAULT false, chkContenueJard boolean NOT NULL DEFAULT false,
    chkStorLimt boolean NOT NULL DEFAULT false, PriceWarnning boolean NOT NULL DEFAULT false,
    chkSnNes boolean NOT NULL DEFAULT false, chkAutoPrice boolean NOT NULL DEFAULT false,
    SelectCost boolean NOT NULL DEFAULT false,
    AutoPrice1 numeric DEFAULT 0, AutoPrice2 numeric DEFAULT 0, AutoPrice3 numeric DEFAULT 0,
    AutoPrice4 numeric DEFAULT 0, AutoPrice5 numeric DEFAULT 0,
    chkAutoPriceCardLevel boolean NOT NULL DEFAULT false, CostingPolicy boolean NOT NULL DEFAULT false,
    PriceWarnningBlock boolean NOT NULL DEFAULT false, QtyAlarmBalance boolean NOT NULL DEFAULT false,
    SelectCostPolicy text DEFAULT '', ForceCostPolice boolean NOT NULL DEFAULT false,
    QtyAlarmStorLevel boolean NOT NULL DEFAULT false, ForceCardPrice boolean NOT NULL DEFAULT false,
    chkAutoFillExpiryDate boolean NOT NULL DEFAULT false, IsShowBirUnit boolean NOT NULL DEFAULT false
);
INSERT INTO StorSetting_tb DEFAULT VALUES;

-- ===== Helpers =====

-- Account root and every account under it.
CREATE FUNCTION acc_and_under(root text) RETURNS TABLE(AccID text)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE sub(acc) AS (SELECT $1 UNION SELECT a.AccID FROM sub JOIN AccountTree_tb a ON a.AccRoot = sub.acc)
    SELECT acc FROM sub
$$;

-- Cost centre root and every centre under it.
CREATE FUNCTION cost_and_under(root text) RETURNS TABLE(CostID text)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE sub(cst) AS (SELECT $1 UNION SELECT c.CostID FROM sub JOIN Cost_tb c ON c.CostRoot = sub.cst)
    SELECT cst FROM sub
$$;

-- Whether account a matches search word w (empty: always) in the fields the options choose:
-- code (byID), name (byName), code or name (byNameID), phone, bank numbers, tax number.
CREATE FUNCTION acc_word_match(a AccountTree_tb, w text, byID boolean, byName boolean, byTel boolean,
    byNameID boolean, byBank boolean, byTax boolean) RETURNS boolean
LANGUAGE sql STABLE AS $$
    SELECT coalesce($2, '') = ''
        OR (($3 OR $6) AND a.AccID ILIKE '%' || $2 || '%')
        OR (($4 OR $6) AND (a.AccName ILIKE '%' || $2 || '%' OR a.EnName ILIKE '%' || $2 || '%'))
        OR ($5 AND a.Tel ILIKE '%' || $2 || '%')
        OR ($7 AND (a.BankNo ILIKE '%' || $2 || '%' OR a.BankNo1 ILIKE '%' || $2 || '%'))
        OR ($8 AND a.TaxNo ILIKE '%' || $2 || '%')
$$;

-- The accounts whose fields hold every word (name, name2..name4) the user may see: 0 code,
-- 1 name (English name when en), 2 type, 3 balance (empty when the user's balances are hidden),
-- 4 the other-language name. in_main limits them to the user's AccMainSearch_tb list.
CREATE FUNCTION acc_search(name text, ID boolean, name1 boolean, tel boolean, NameID boolean, BankNo boolean,
    Tax boolean, UserName text, name2 text, name3 text, name4 text, en boolean, in_main boolean)
RETURNS TABLE(AccID text, AccName text, Type text, Balance numeric, Other text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, CASE WHEN $12 THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END, a.Type,
           CASE WHEN $8 = ANY (string_to_array(a.UserBalanceBlock, ',')) THEN NULL ELSE coalesce(a.Balance, 0) END,
           CASE WHEN $12 THEN a.AccName ELSE a.EnName END
    FROM AccountTree_tb a
    WHERE NOT coalesce($8 = ANY (string_to_array(a.userBlocked, ',')), false)
      AND (NOT $13 OR a.AccID IN (SELECT m.AccID FROM AccMainSearch_tb m WHERE m.UserName IS NOT DISTINCT FROM $8))
      AND acc_word_match(a, $1, coalesce($2, false), coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
      AND acc_word_match(a, $9, coalesce($2, false), coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
      AND acc_word_match(a, $10, coalesce($2, false), coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
      AND acc_word_match(a, $11, coalesce($2, false), coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false))
    ORDER BY a.AccID
$$;

-- ===== Account search (frmAccNameSearch) =====

CREATE FUNCTION Search_acc_name_table(name text DEFAULT NULL, ID boolean DEFAULT NULL, name1 boolean DEFAULT NULL,
    tel boolean DEFAULT NULL, NameID boolean DEFAULT NULL, BankNo boolean DEFAULT NULL, Tax boolean DEFAULT NULL,
    UserName text DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL, name4 text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "اسم الحساب" text, "النوع" text, "الرصيد" numeric, "الاسم الانكليزي" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM acc_search($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, false, false) $$;

CREATE FUNCTION Search_acc_name_table_en(name text DEFAULT NULL, ID boolean DEFAULT NULL, name1 boolean DEFAULT NULL,
    tel boolean DEFAULT NULL, NameID boolean DEFAULT NULL, BankNo boolean DEFAULT NULL, Tax boolean DEFAULT NULL,
    UserName text DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL, name4 text DEFAULT NULL)
RETURNS TABLE("Account No" text, "Account Name" text, "Type" text, "Balance" numeric, "Arabic Name" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM acc_search($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, true, false) $$;

-- The same, limited to the accounts under the main account GetAccNameMainAccID chose for the user.
CREATE FUNCTION Search_acc_name_table_main_acc(name text DEFAULT NULL, ID boolean DEFAULT NULL, name1 boolean DEFAULT NULL,
    tel boolean DEFAULT NULL, NameID boolean DEFAULT NULL, BankNo boolean DEFAULT NULL, Tax boolean DEFAULT NULL,
    UserName text DEFAULT NULL, name2 text DEFAULT NULL, name3 text DEFAULT NULL, name4 text DEFAULT NULL,
    MainAcc text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "اسم الحساب" text, "النوع" text, "الرصيد" numeric, "الاسم الانكليزي" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM acc_search($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $13 = 'en', true) $$;

-- Chooses the accounts under main account MainAcc (itself included) for UserName's searches.
CREATE FUNCTION GetAccNameMainAccID(MainAcc text DEFAULT NULL, UserName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AccMainSearch_tb WHERE UserName IS NOT DISTINCT FROM $2;
    INSERT INTO AccMainSearch_tb SELECT $2, AccID FROM acc_and_under($1);
$$;

-- The accounts under root (the customers' or suppliers' main account), as get_acc_name.
CREATE FUNCTION get_acc_name_selected(root text DEFAULT NULL, UserName text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "اسم الحساب" text, "النوع" text, "الرصيد" numeric, "الاسم الانكليزي" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_acc_name($2, 'ar') WHERE "الرمز" IN (SELECT AccID FROM acc_and_under($1)) $$;

CREATE FUNCTION get_acc_name_selected_en(root text DEFAULT NULL, UserName text DEFAULT NULL)
RETURNS TABLE("Account No" text, "Account Name" text, "Type" text, "Balance" numeric, "Arabic Name" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_acc_name_EN($2) WHERE "Account No" IN (SELECT AccID FROM acc_and_under($1)) $$;

-- Search options: 0 name or code, 1 name, 2 code, 3 phone, 4..6 the item search's, 7 bank numbers,
-- 8 tax number, 9 the item search's English name, 10 English name, 11 the item search's quantities.
CREATE FUNCTION get_search_optins()
RETURNS TABLE("AccNameID" boolean, "AccName" boolean, "AccID" boolean, "Tel" boolean, "PrdNameID" boolean,
    "PrdName" boolean, "PrdID" boolean, "BankNo" boolean, "TaxNo" boolean, "PrdEnName" boolean,
    "AccEnName" boolean, "ShowQty" boolean)
LANGUAGE sql STABLE AS $$ SELECT * FROM SearchOption_tb LIMIT 1 $$;

CREATE FUNCTION update_acc_search_options(AccNameID boolean DEFAULT NULL, AccName boolean DEFAULT NULL,
    AccID boolean DEFAULT NULL, Tel boolean DEFAULT NULL, BankNo boolean DEFAULT NULL, TaxNo boolean DEFAULT NULL,
    AccEnName boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SearchOption_tb SET AccNameID = coalesce($1, false), AccName = coalesce($2, false), AccID = coalesce($3, false),
        Tel = coalesce($4, false), BankNo = coalesce($5, false), TaxNo = coalesce($6, false), AccEnName = coalesce($7, false)
$$;

-- Setting ID's account (all settings when ID is NULL): 0 code, 1 name.
CREATE FUNCTION get_acc_setting(ID text DEFAULT NULL, lang text DEFAULT NULL) RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT s.AccID, CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END
    FROM AccSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID
    WHERE $1 IS NULL OR s.ID = $1 ORDER BY s.ID::integer
$$;

-- The account's remark, when it is marked to be shown on use (chkAlarm).
CREATE FUNCTION Get_remark_alarm(AccID text DEFAULT NULL) RETURNS TABLE("Remarks" text)
LANGUAGE sql STABLE AS $$
    SELECT Remarks FROM AccountTree_tb WHERE AccID = $1 AND chkAlarm AND coalesce(Remarks, '') <> ''
$$;

-- One account's settings, for a new account under it: 0 type, 1 nature, 2 category, 3 closing
-- (final) account, 4 parent code, 5 parent name, 6 name, 7 closing account (the wizard reads it here),
-- 8 closing flag, 9 type (frmAccNameSearch reads it here), 10 account group.
CREATE FUNCTION get_record_setting(ID text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("Type" text, "Nature" text, "AccCat" text, "final" text, "AccRoot" text, "RootName" text,
    "AccName" text, "final1" text, "Closing" integer, "Type1" text, "AccGroup" text)
LANGUAGE sql STABLE AS $$
    SELECT a.Type, a.Nature, a.AccCat, a.final, a.AccRoot,
           CASE WHEN $2 = 'en' THEN coalesce(nullif(r.EnName, ''), r.AccName) ELSE r.AccName END,
           CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END,
           a.final, a.Closing, a.Type, a.AccGroup
    FROM AccountTree_tb a LEFT JOIN AccountTree_tb r ON r.AccID = a.AccRoot
    WHERE a.AccID = $1
$$;

-- The account's place among the user's accounts in code order (the card's position, from 1), when
-- under root (any root when NULL): 0 name, 1 position, 2 type.
CREATE FUNCTION searach_acc_by_ID(accID text DEFAULT NULL, root text DEFAULT NULL, UserName text DEFAULT NULL)
RETURNS TABLE("AccName" text, "Position" bigint, "Type" text)
LANGUAGE sql STABLE AS $$
    SELECT AccName, pos, Type FROM (
        SELECT a.AccID, a.AccName, a.Type, row_number() OVER (ORDER BY a.AccID) AS pos
        FROM AccountTree_tb a WHERE NOT coalesce($3 = ANY (string_to_array(a.userBlocked, ',')), false)) t
    WHERE t.AccID = $1 AND ($2 IS NULL OR t.AccID IN (SELECT AccID FROM acc_and_under($2)))
$$;

-- ===== Account card (frmAccountRecords) =====

-- The user's accounts in code order (the card's positions): 0 tree id, 1 code, 2 name, 3 English name,
-- 4 type, 5 parent, 6 nature, 7 category, 8 closing account, 9 phone, 10 e-mail, 11 address, 12 tax number,
-- 13 bank number, 14 remarks, 15 balance; then the other fields the card saves back unchanged.
CREATE FUNCTION Search_acc_record(UserName text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("TreeID" integer, "AccID" text, "AccName" text, "EnName" text, "Type" text, "AccRoot" text,
    "Nature" text, "AccCat" text, "final" text, "Tel" text, "Email" text, "Adrees" text, "TaxNo" text,
    "BankNo" text, "Remarks" text, "Balance" numeric, "Closing" integer, "NextFinal" integer, "chkAlarm" boolean,
    "BankNo1" text, "IncludeTax" boolean, "DebitLimt" numeric, "CreditLimt" numeric, "AccGroup" text,
    "AccBarcode" text, "AccBarcode1" text, "StatementRpt" text, "SalesRpt" text, "PurshasRpt" text,
    "DueDayValue" integer, "Remarks2" text, "StatementRptFS" text, "SalesRptFS" text, "PurshasRptFS" text,
    "Beneficiary" text)
LANGUAGE sql STABLE AS $$
    SELECT TreeID, AccID, AccName, EnName, Type, AccRoot, Nature, AccCat, final, Tel, Email, Adrees, TaxNo, BankNo,
           Remarks, CASE WHEN $1 = ANY (string_to_array(UserBalanceBlock, ',')) THEN NULL ELSE coalesce(Balance, 0) END,
           Closing, NextFinal, chkAlarm, BankNo1, IncludeTax, DebitLimt, CreditLimt, AccGroup, AccBarcode, AccBarcode1,
           StatementRpt, SalesRpt, PurshasRpt, DueDayValue, Remarks2, StatementRptFS, SalesRptFS, PurshasRptFS, Beneficiary
    FROM AccountTree_tb WHERE NOT coalesce($1 = ANY (string_to_array(userBlocked, ',')), false)
    ORDER BY AccID
$$;

-- Saves account TreeID's card; a changed code (AccID1 the old one) moves its journal lines and the
-- accounts under it along.
CREATE FUNCTION Update_record(AccID text DEFAULT NULL, AccName text DEFAULT NULL, Type text DEFAULT NULL,
    Closing text DEFAULT NULL, AccCat text DEFAULT NULL, Nature text DEFAULT NULL, Remarks text DEFAULT NULL,
    Tel text DEFAULT NULL, Email text DEFAULT NULL, Address text DEFAULT NULL, TreeID integer DEFAULT NULL,
    root text DEFAULT NULL, NextFinal text DEFAULT NULL, chkAlarm text DEFAULT NULL, AccID1 text DEFAULT NULL,
    BankNo text DEFAULT NULL, BankNo1 text DEFAULT NULL, TaxNo text DEFAULT NULL, EnName text DEFAULT NULL,
    IncludeTax boolean DEFAULT NULL, DebitLimt numeric DEFAULT NULL, CreditLimt numeric DEFAULT NULL,
    AccGroup text DEFAULT NULL, AccBarcode text DEFAULT NULL, AccBarcode1 text DEFAULT NULL,
    StatementRpt text DEFAULT NULL, SalesRpt text DEFAULT NULL, PurshasRpt text DEFAULT NULL,
    DueDayValue integer DEFAULT NULL, Remarks2 text DEFAULT NULL, StatementRptFS text DEFAULT NULL,
    SalesRptFS text DEFAULT NULL, PurshasRptFS text DEFAULT NULL, Beneficiary text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccountTree_tb SET AccID = trim($1), AccName = trim($2), Type = trim($3), Closing = nullif($4, '')::integer,
        AccCat = $5, Nature = $6, Remarks = $7, Tel = $8, Email = $9, Adrees = $10, AccRoot = nullif($12, ''),
        NextFinal = nullif($13, '')::integer, chkAlarm = coalesce(nullif($14, '')::boolean, false), BankNo = $16, BankNo1 = $17,
        TaxNo = $18, EnName = $19, IncludeTax = coalesce($20, false), DebitLimt = coalesce($21, 0),
        CreditLimt = coalesce($22, 0), AccGroup = $23, AccBarcode = $24, AccBarcode1 = $25, StatementRpt = $26,
        SalesRpt = $27, PurshasRpt = $28, DueDayValue = $29, Remarks2 = $30, StatementRptFS = $31,
        SalesRptFS = $32, PurshasRptFS = $33, Beneficiary = $34
    WHERE TreeID = $11;
    UPDATE AccEntrace SET AccID = trim($1) WHERE AccID = $15 AND $15 <> trim($1);
    UPDATE AccEntrace SET OtherAccID = trim($1) WHERE OtherAccID = $15 AND $15 <> trim($1);
    UPDATE AccountTree_tb SET AccRoot = trim($1) WHERE AccRoot = $15 AND $15 <> trim($1);
$$;

-- A row when another account (not TreeID) already has the name (sent as "@AccName ", "@TreeID ").
CREATE FUNCTION check_accname_to_update("AccName " text DEFAULT NULL, "TreeID " integer DEFAULT NULL,
    AccName text DEFAULT NULL, TreeID integer DEFAULT NULL) RETURNS TABLE("AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccName FROM AccountTree_tb a WHERE a.AccName = trim(coalesce($1, $3)) AND a.TreeID <> coalesce($2, $4)
$$;

-- ===== Account statement in the search (AccStatment.All_Acc_statment_gen) =====

-- The journal lines of account AccID and the accounts under it, by date: 0 debit, 1 credit, 2 running
-- balance, 3 other account, 4 details, 5 date, 6 document.
CREATE FUNCTION All_Acc_statment_gen(AccID text DEFAULT NULL, ID text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "الرصيد" numeric, "الحساب المقابل" text, "البيان" text,
    "التاريخ" date, "المستند" text)
LANGUAGE sql STABLE AS $$
    SELECT e.Debit, e.Credit,
           sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)) OVER (ORDER BY e.AccDate, e.OP, e.AccEntraceID),
           coalesce(CASE WHEN $3 = 'en' THEN nullif(o.EnName, '') END, o.AccName, e.OtherAcc), e.Deteles, e.AccDate, e.Doc
    FROM AccEntrace e LEFT JOIN AccountTree_tb o ON o.AccID = e.OtherAccID
    WHERE e.AccID IN (SELECT AccID FROM acc_and_under(coalesce($1, $2))) AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
    ORDER BY e.AccDate, e.OP, e.AccEntraceID
$$;

-- ===== Cost-centre search and card (frmSearchCoast, frmCostEdit) =====

-- The centre's place in code order (the card's position, from 1): 0 name, 1 position, 2 type.
CREATE FUNCTION searach_coast_by_ID(accID text DEFAULT NULL) RETURNS TABLE("CostName" text, "Position" bigint, "Type" text)
LANGUAGE sql STABLE AS $$
    SELECT CostName, pos, Type FROM (SELECT CostID, CostName, Type, row_number() OVER (ORDER BY CostID) AS pos FROM Cost_tb) t
    WHERE CostID = $1
$$;

-- One centre: 0 code, 1 name, 2 parent, 3 type, 4 the parent's name.
CREATE FUNCTION get_cost_setting(ID text DEFAULT NULL)
RETURNS TABLE("CostID" text, "CostName" text, "CostRoot" text, "Type" text, "RootName" text)
LANGUAGE sql STABLE AS $$
    SELECT c.CostID, c.CostName, c.CostRoot, c.Type, r.CostName FROM Cost_tb c LEFT JOIN Cost_tb r ON r.CostID = c.CostRoot
    WHERE c.CostID = $1
$$;

-- Adds a centre under CoastRoot (0: a top-level one).
CREATE FUNCTION add_new_coast(CoastID text DEFAULT NULL, CoastName text DEFAULT NULL, CoastRoot integer DEFAULT NULL,
    Type text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Cost_tb (CostID, CostName, CostRoot, Type, Balance) VALUES (trim($1), trim($2), nullif($3, 0)::text, trim($4), 0)
$$;

-- A row when a centre has the code / the name (check_name gets the name as CostID).
CREATE FUNCTION check_costID(CostID text DEFAULT NULL) RETURNS TABLE("CostID" text)
LANGUAGE sql STABLE AS $$ SELECT c.CostID FROM Cost_tb c WHERE c.CostID = trim($1) $$;

CREATE FUNCTION check_name(CostID text DEFAULT NULL) RETURNS TABLE("CostName" text)
LANGUAGE sql STABLE AS $$ SELECT c.CostName FROM Cost_tb c WHERE c.CostName = trim($1) $$;

-- The centres in code order (the card's positions): 0 code, 1 name, 2 parent, 3 type, 4 English name,
-- 5 tree id, 6 balance.
CREATE FUNCTION get_coast()
RETURNS TABLE("رمز المركز" text, "اسم المركز" text, "CostRoot" text, "Type" text, "EnName" text, "TreeID" integer, "Balance" numeric)
LANGUAGE sql STABLE AS $$ SELECT CostID, CostName, CostRoot, Type, EnName, TreeID, coalesce(Balance, 0) FROM Cost_tb ORDER BY CostID $$;

-- Saves centre TreeID's card (its code stays).
CREATE FUNCTION update_cost1(CostID text DEFAULT NULL, CostName text DEFAULT NULL, TreeID integer DEFAULT NULL,
    Type text DEFAULT NULL, Root text DEFAULT NULL, EnName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Cost_tb SET CostName = trim($2), Type = trim($4), CostRoot = nullif($5, ''), EnName = $6 WHERE TreeID = $3
$$;

-- A row when another centre (not TreeID) already has the name.
CREATE FUNCTION check_name1(CostID text DEFAULT NULL, TreeID text DEFAULT NULL) RETURNS TABLE("CostName" text)
LANGUAGE sql STABLE AS $$ SELECT CostName FROM Cost_tb WHERE CostName = trim($1) AND TreeID <> $2::integer $$;

-- Deleting a centre from its card: a row for each centre under ID and for its journal lines (such a
-- centre stays); delete_coast removes centre CostID.
CREATE FUNCTION check_costID_delete(ID text DEFAULT NULL) RETURNS TABLE("CostID" text)
LANGUAGE sql STABLE AS $$
    SELECT c.CostID FROM Cost_tb c WHERE c.CostRoot = $1
    UNION ALL (SELECT e.CostID FROM AccEntrace e WHERE e.CostID = $1 LIMIT 1)
$$;
CREATE FUNCTION delete_coast(CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM Cost_tb WHERE CostID = $1 $$;

-- The journal lines of centre CostID and the centres under it, by date: 0 debit, 1 credit, 2 running
-- balance, 3 account, 4 other account, 5 details, 6 date, 7 document.
CREATE FUNCTION All_cost_statment_gen(CostID text DEFAULT NULL, ID text DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "الرصيد" numeric, "الحساب" text, "الحساب المقابل" text,
    "البيان" text, "التاريخ" date, "المستند" text)
LANGUAGE sql STABLE AS $$
    SELECT e.Debit, e.Credit,
           sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)) OVER (ORDER BY e.AccDate, e.OP, e.AccEntraceID),
           a.AccName, coalesce(o.AccName, e.OtherAcc), e.Deteles, e.AccDate, e.Doc
    FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID LEFT JOIN AccountTree_tb o ON o.AccID = e.OtherAccID
    WHERE e.CostID IN (SELECT CostID FROM cost_and_under(coalesce($1, $2))) AND coalesce(e.InRecycle, 'no') <> 'yes'
      AND (coalesce(e.Debit, 0) <> 0 OR coalesce(e.Credit, 0) <> 0)
    ORDER BY e.AccDate, e.OP, e.AccEntraceID
$$;

-- ===== Price picker (frmSelectPrice) =====

-- The price names: 0 name, 1 id, 2 row, 3 chosen as the outer price.
CREATE FUNCTION get_price_name() RETURNS TABLE("PriceName" text, "PriceID" text, "ID" integer, "SelectedOuter" boolean)
LANGUAGE sql STABLE AS $$ SELECT PriceName, PriceID, ID, SelectedOuter FROM PriceName_tb ORDER BY ID $$;

-- How many units the item has (its default unit count, 1..3), column 0 ("@Prd " is sent with a space).
CREATE FUNCTION get_unit_rdb_prevew_Price(Prd text DEFAULT NULL, "Prd " text DEFAULT NULL) RETURNS TABLE("UnitRdb" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(nullif(UnitRdb, ''), '1')::integer FROM Product_tb WHERE ProductCode = coalesce($1, $2) $$;

-- The item's unit names: 1..3 units 1..3 (column n is unit n).
CREATE FUNCTION get_unit_Name_prevew_Price(Prd text DEFAULT NULL, "Prd " text DEFAULT NULL)
RETURNS TABLE("ProductCode" text, "Unit1" text, "Unit2" text, "Unit3" text)
LANGUAGE sql STABLE AS $$ SELECT ProductCode, Unit1, Unit2, Unit3 FROM Product_tb WHERE ProductCode = coalesce($1, $2) $$;

-- The prices the item was bought (InOut) or sold at in unit Unit (1..3), to account AccID or anyone
-- (empty), latest first ("@Unit ", "@InOut " are sent with a space): 0 date, 1 account, 2 document, 3 price, 4 quantity.
CREATE FUNCTION get_prevew_price(Prd text DEFAULT NULL, AccID text DEFAULT NULL, "Unit " integer DEFAULT NULL,
    "InOut " boolean DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "الاسم" text, "المستند" text, "السعر" numeric, "الكمية" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d, nm, doc, price, qty FROM (
        SELECT e.AccDate AS d, CASE WHEN $5 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END AS nm,
               e.Doc AS doc, e.AccEntraceID AS id,
               CASE WHEN $4 THEN CASE $3 WHEN 2 THEN e.PriceIn2 WHEN 3 THEN e.PriceIn3 ELSE e.PriceIn1 END
                    ELSE CASE $3 WHEN 2 THEN e.PriceOut2 WHEN 3 THEN e.PriceOut3 ELSE e.PriceOut1 END END AS price,
               CASE WHEN $4 THEN CASE $3 WHEN 2 THEN e.QtyIn2 WHEN 3 THEN e.QtyIn3 ELSE e.QtyIn1 END
                    ELSE CASE $3 WHEN 2 THEN e.QtyOut2 WHEN 3 THEN e.QtyOut3 ELSE e.QtyOut1 END END AS qty
        FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = coalesce(e.OtherAccID, e.AccID)
        WHERE e.PrdID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes'
          AND (coalesce($2, '') = '' OR e.AccID = $2 OR e.OtherAccID = $2)) t
    WHERE coalesce(qty, 0) <> 0
    ORDER BY d DESC, id DESC
$$;

-- The stock settings row (the price picker reads 14, whether automatic pricing is on).
CREATE FUNCTION get_storSetting() RETURNS SETOF StorSetting_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM StorSetting_tb ORDER BY ID LIMIT 1 $$;

-- ===== Detailed journal report (frmJournalReprt, AccStatment.journal_reprt) =====

-- The journal lines passing every filter given (NULL or '' = no filter): account AccID (to OtherAccID
-- when both), period date1..date2, day date, month (1..12), document, details (both texts), item prdID
-- (to prdID1), books, project, amounts, phone, operations OpMin..OpMax, store, shelf, the ticked
-- centres (CostID '1') and the rows ticked for the report (Check 'True'); the user's hidden accounts
-- left out. 0 date, 1 document, 2 operation, 3 account code, 4 account, 5 debit, 6 credit, 7 details,
-- 8 other account, 9 cost centre, 10 project, 11 item, 12 line id.
CREATE FUNCTION journal_reprt(AccID text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL,
    Doc text DEFAULT NULL, deteles text DEFAULT NULL, OtherAccID text DEFAULT NULL, month text DEFAULT NULL,
    Rak text DEFAULT NULL, "Check" text DEFAULT NULL, prdID text DEFAULT NULL, AccBook text DEFAULT NULL,
    Prj text DEFAULT NULL, CostID text DEFAULT NULL, date date DEFAULT NULL, Debit text DEFAULT NULL,
    Credit text DEFAULT NULL, prdID1 text DEFAULT NULL, deteles1 text DEFAULT NULL, Tel text DEFAULT NULL,
    OpMax text DEFAULT NULL, OpMin text DEFAULT NULL, Stor text DEFAULT NULL, StockBook text DEFAULT NULL,
    UserName text DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "رقم العملية" numeric, "رمز الحساب" text, "اسم الحساب" text,
    "مدين" numeric, "دائن" numeric, "البيان" text, "الحساب المقابل" text, "مركز الكلفة" text, "المشروع" text,
    "المادة" text, "ID" integer)
LANGUAGE sql STABLE AS $$
    SELECT e.AccDate, e.Doc, e.OP, e.AccID, a.AccName, e.Debit, e.Credit, e.Deteles, coalesce(o.AccName, e.OtherAcc),
           e.CostID, e.Project, e.PrdID, e.AccEntraceID
    FROM AccEntrace e LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID LEFT JOIN AccountTree_tb o ON o.AccID = e.OtherAccID
    WHERE coalesce(e.InRecycle, 'no') <> 'yes'
      AND NOT coalesce($24 = ANY (string_to_array(a.userBlocked, ',')), false)
      AND (coalesce($1, '') = '' OR CASE WHEN coalesce($6, '') = '' THEN e.AccID = $1 ELSE e.AccID BETWEEN $1 AND $6 END)
      AND ($2 IS NULL OR e.AccDate >= $2) AND ($3 IS NULL OR e.AccDate <= $3)
      AND ($14 IS NULL OR e.AccDate = $14)
      AND (coalesce($7, '') = '' OR extract(month FROM e.AccDate) = $7::integer)
      AND (coalesce($4, '') = '' OR e.Doc = $4)
      AND (coalesce($5, '') = '' OR e.Deteles ILIKE '%' || $5 || '%')
      AND (coalesce($18, '') = '' OR e.Deteles ILIKE '%' || $18 || '%')
      AND (coalesce($10, '') = '' OR CASE WHEN coalesce($17, '') = '' THEN e.PrdID = $10 ELSE e.PrdID BETWEEN $10 AND $17 END)
      AND (coalesce($11, '') = '' OR e.AccBook = $11)
      AND (coalesce($23, '') = '' OR e.StockBook = $23)
      AND (coalesce($12, '') = '' OR e.Project = $12)
      AND (coalesce($15, '') = '' OR e.Debit = $15::numeric)
      AND (coalesce($16, '') = '' OR e.Credit = $16::numeric)
      AND (coalesce($19, '') = '' OR a.Tel ILIKE '%' || $19 || '%')
      AND (coalesce($21, '') = '' OR e.OP >= $21::numeric) AND (coalesce($20, '') = '' OR e.OP <= $20::numeric)
      AND (coalesce($22, '') = '' OR e.Stor = $22)
      AND (coalesce($8, '') = '' OR e.Rak = $8)
      AND (coalesce($13, '0') <> '1' OR e.CostID IN (SELECT c.CostID FROM Cost_tb c WHERE c.selCost))
      AND ($9 IS NULL OR e.journal_reprtCheck)
    ORDER BY e.AccDate, e.OP, e.AccEntraceID
$$;

-- ===== New account wizard (AddNewAcc.frmParent, which the account search opens) =====

-- The parent's code the new account goes under ('0': top level), column 0.
CREATE FUNCTION search_acc_root(root text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$ SELECT coalesce((SELECT a.AccID FROM AccountTree_tb a WHERE a.AccID = $1), '0') $$;

-- The accounts directly under root ('0': the top-level ones).
CREATE FUNCTION check_Parent(root text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$ SELECT a.AccID FROM AccountTree_tb a WHERE coalesce(a.AccRoot, '0') = $1 $$;

-- The highest code directly under root by its value ("0001" is below "2"; the next new code follows
-- it), column 0; one row, empty when root has none.
CREATE FUNCTION check_Parent1(root text DEFAULT NULL) RETURNS TABLE("AccID" text)
LANGUAGE sql STABLE AS $$
    SELECT (SELECT a.AccID FROM AccountTree_tb a WHERE coalesce(a.AccRoot, '0') = $1
            ORDER BY length(ltrim(a.AccID, '0')) DESC, ltrim(a.AccID, '0') DESC LIMIT 1)
$$;

-- The accounts directly under ID: 0 code, 1 name (English name when en).
CREATE FUNCTION get_child(ID text DEFAULT NULL, Lang text DEFAULT NULL) RETURNS TABLE("الرمز" text, "اسم الحساب" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, CASE WHEN $2 = 'en' THEN coalesce(nullif(a.EnName, ''), a.AccName) ELSE a.AccName END
    FROM AccountTree_tb a WHERE coalesce(a.AccRoot, '0') = coalesce(nullif($1, ''), '0') ORDER BY length(a.AccID), a.AccID
$$;

-- Adds an account under AccRoot ('0': top level).
CREATE FUNCTION add_new_acc(AccID text DEFAULT NULL, AccName text DEFAULT NULL, Type text DEFAULT NULL,
    AccRoot text DEFAULT NULL, EnName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccountTree_tb (AccID, AccName, Type, AccRoot, EnName, Balance)
    VALUES (trim($1), trim($2), trim($3), nullif(nullif($4, ''), '0'), $5, 0)
$$;

-- The new account ID takes its parent's settings: type, closing account, category, nature, group.
CREATE FUNCTION Update_add_record(Type text DEFAULT NULL, Closing text DEFAULT NULL, AccCat text DEFAULT NULL,
    Nature text DEFAULT NULL, ID text DEFAULT NULL, AccGroup text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccountTree_tb SET Type = trim($1), final = $2, AccCat = $3, Nature = $4, AccGroup = nullif($6, '') WHERE AccID = $5
$$;
