-- Contracting: project cards and their accounts, project groups, project payments, owner and
-- subcontractor contracts and extracts. Same conventions as 10-start.sql. Tables this area needs
-- that 00-schema.sql and 42-documents.sql lack come first.

-- A project's accounts by slot (Row '1'..'15', the card's account fields; see frmAddNewPrjGen).
CREATE TABLE PrjAcc_tb (
    Prj text NOT NULL,
    Row text NOT NULL,
    AccID text,
    PRIMARY KEY (Prj, Row)
);

-- The main accounts under which the project card makes each project's accounts (slot ID 1..9).
CREATE TABLE PrjAccSetup_tb (
    ID integer PRIMARY KEY,
    AccID text,
    rdbIrad boolean DEFAULT false
);

-- Which account groups the project card makes by default, and the accounts' layout.
CREATE TABLE PrjAccChecked_tb (
    chk boolean DEFAULT true, chk1 boolean DEFAULT true, chk2 boolean DEFAULT true, chk3 boolean DEFAULT true,
    chk4 boolean DEFAULT true, chk5 boolean DEFAULT true, chk6 boolean DEFAULT true, chk7 boolean DEFAULT true,
    rdb1 boolean DEFAULT true, rdb2 boolean DEFAULT false, rdb3 boolean DEFAULT false, chk8 boolean DEFAULT true
);
INSERT INTO PrjAccChecked_tb DEFAULT VALUES;

-- Project groups: a project's PrjAsmID is its group's ID (its row in the group list).
CREATE TABLE PrjAsmName_tb (
    ID integer PRIMARY KEY,
    AsmPrj text DEFAULT ''
);
INSERT INTO PrjAsmName_tb (ID) SELECT generate_series(0, 19);

-- Estimated project cost cards (frmprojectEstimatedCost): one card per project, an amount per cost centre.
CREATE TABLE projectEstimatedCost_tb (
    No integer PRIMARY KEY,
    Prj text,
    Remarks text
);
CREATE TABLE projectEstimatedCostDet_tb (
    LineID serial PRIMARY KEY,
    No integer,
    CostID text,
    Amount numeric
);

-- Owner contracts (frmOwnerContract): the header, its lines, and the contract/extract settings row.
CREATE TABLE OwnerContract_tb (
    ContID integer PRIMARY KEY,
    ContNo integer,
    ContractorID text, HajezID text, Prj text, WorType text, Remarks text,
    ContDate date, PrjStartDate date, PrjEndDate date,
    rdbQty boolean DEFAULT false, AmtIncTax boolean DEFAULT false, HajezPercent numeric,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text,
    ConrtCond text, ContActive text, IncomeAccID text
);
CREATE TABLE OwnerContractDet_tb (
    ContID integer, ContNo integer, RowID integer, WorkType text, Unit text, price numeric, Remarks text
);
-- 0 tax account, 1 its name, 2 tax rate, 3 item origin, 4 tax type, 5 erase the conditions on a new
-- contract, 6 default conditions (RTF), 7 English print, 8 tax on the incoming account, 9 erase posting info.
CREATE TABLE OwnerContractSetting_tb (
    TaxID text, Tax numeric, Orgin text, TaxType text, chkErasCon boolean DEFAULT false, rtbDifCond text DEFAULT '',
    chkEnglish boolean DEFAULT false, rdbTaxOnIncoming boolean DEFAULT true, chkErasPostInfo boolean DEFAULT false
);
INSERT INTO OwnerContractSetting_tb DEFAULT VALUES;

-- Owner extracts (frmOwnerExtractNo): progress bills on an owner contract; posted as journal lines
-- (AccEntrace with OwnerExtractID).
CREATE TABLE OwnerExtract_tb (
    extractID integer PRIMARY KEY,
    extractNo integer, ContID integer, extractDate date, StartDate date, EndDate date, Doc text,
    SubContExtractNo integer, ContractorID text, HajezID text, Prj text, Remarks text, Detales text,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text, CostID text,
    rdbQty boolean DEFAULT false, AmtIncTax boolean DEFAULT false, HajezPercent numeric, Net numeric, Total numeric,
    HajezTotal numeric, TaxTotal numeric, IsFree boolean DEFAULT false, IncomingAccID text, WithoutTax boolean DEFAULT false,
    DescAmt numeric, DescDetailes text, PayDown numeric, ContractorNet numeric, JournalVocherOP text,
    CostTaxAccID text, CostTaxID text, CostTaxDetales text, Post text DEFAULT 'غير مرحل'
);
CREATE TABLE OwnerExtractDet_tb (
    extractID integer, extractNo integer, WorkType text, Unit text, LastQty numeric, QtyInPeriod numeric, NetQty numeric,
    Price numeric, NetValue numeric, RowID integer, CurrentValue numeric, TaxFactor text, TaxValue numeric, TotalIncTax numeric
);
ALTER TABLE AccEntrace ADD COLUMN IF NOT EXISTS OwnerExtractID integer;

-- Subcontractor contracts (frmSubcontractorCont): the header, its lines, and the contract/extract
-- settings row.
CREATE TABLE SubContract_tb (
    ContID integer PRIMARY KEY,
    ContNo integer, ContractorID text, HajezID text, Prj text, WorType text, Remarks text,
    ContDate date, ContStartDate date, ContEndDate date, PrjStartDate date, PrjEndDate date,
    rdbQty boolean DEFAULT false, AmtIncTax boolean DEFAULT false, HajezPercent numeric,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text,
    ConrtCond text, ContLicNo text, ContFacilityNo text, ContLabNo text, ContLicExpire date, ContActive text
);
CREATE TABLE SubContractDet_tb (
    ContID integer, ContNo integer, RowID integer, WorkType text, Unit text, price numeric, Remarks text
);
CREATE TABLE SubContractSetting_tb (
    TaxID text, Tax numeric, Orgin text, TaxType text, MainSubAccID text, MainHajezAccID text,
    chkCreateHajezAcc boolean DEFAULT false, chkErasCon boolean DEFAULT false, OwnerLicNo text, OnerFacilityNo text,
    OwnerLabNo text, OwnerLicExpire date, rtbDifCond text DEFAULT '', OwnerActive text, chkEnglish boolean DEFAULT false
);
INSERT INTO SubContractSetting_tb DEFAULT VALUES;
-- Subcontractor extracts (frmExtractNo); posted as journal lines (AccEntrace with ExtractID).
CREATE TABLE Extract_tb (
    extractID integer PRIMARY KEY,
    extractNo integer, ContID integer, extractDate date, StartDate date, EndDate date, Doc text,
    SubContExtractNo integer, ContractorID text, HajezID text, Prj text, Remarks text, Detales text,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text, CostID text,
    rdbQty boolean DEFAULT false, AmtIncTax boolean DEFAULT false, HajezPercent numeric, Net numeric, Total numeric,
    HajezTotal numeric, TaxTotal numeric, IsFree boolean DEFAULT false, WithoutTax boolean DEFAULT false,
    DescAmt numeric, DescDetailes text, PayDown numeric, ContractorNet numeric, JournalVocherOP text,
    Post text DEFAULT 'غير مرحل'
);
CREATE TABLE ExtractDet_tb (
    extractID integer, extractNo integer, WorkType text, Unit text, LastQty numeric, QtyInPeriod numeric, NetQty numeric,
    Price numeric, NetValue numeric, RowID integer
);
ALTER TABLE AccEntrace ADD COLUMN IF NOT EXISTS ExtractID integer;

-- Project payments' settings per book (getPrjPaymentOption / setPrjPaymentOption).
CREATE TABLE PrjPaymentOption_tb (
    DelyBookNo text PRIMARY KEY,
    Document text, TaxID text, IncludeTax boolean DEFAULT false, Consut boolean DEFAULT false, Kafala text,
    ConsPerceSet text, superPerceSet text, AllconsPerecSet text, Orgin text, TaxType text, CostID text, PayReport text
);

-- The overheads distribution's accounts (getOutlatOption / UpdateUotlaySetting), one row.
CREATE TABLE OutlaySetting_tb (MangeOutlayAccID text, PrjOutlayAccID text, costID text);
INSERT INTO OutlaySetting_tb DEFAULT VALUES;

-- Tax invoices to the project owner (frmOwnerInv), their lines and settings.
CREATE TABLE OwnerInv_tb (
    SaleID integer PRIMARY KEY,
    SaleNo integer, SaleDate date, CompDate date, StageNo text, Project text, AccID text, SubTotal numeric, Tax numeric,
    Total numeric, chkTax boolean DEFAULT false, PayDown numeric, OurRef text, YouRef text
);
CREATE TABLE OwnerInvDet_tb (SaleID integer, SaleNo integer, Description text, Description1 text, Description2 text, Amount numeric);
CREATE TABLE OwnerInvOption_tb (
    ChkSerial boolean DEFAULT false, chk1 boolean DEFAULT false, chk2 boolean DEFAULT false, chkEn boolean DEFAULT false,
    Report text DEFAULT '', Detels1 text, Detels2 text, TaxPersent text DEFAULT '15'
);
INSERT INTO OwnerInvOption_tb DEFAULT VALUES;

-- ===== Project cards =====

CREATE FUNCTION add_new_prj_gen(ProjectName text DEFAULT NULL, Owner text DEFAULT NULL, StartDate date DEFAULT NULL,
    EndDate date DEFAULT NULL, Value numeric DEFAULT NULL, PayDown text DEFAULT NULL, hajz text DEFAULT NULL,
    Address text DEFAULT NULL, Eng text DEFAULT NULL, Forman text DEFAULT NULL, "Const" text DEFAULT NULL,
    Stat text DEFAULT NULL, Remarks text DEFAULT NULL, PrjManeger text DEFAULT NULL, PrjNo text DEFAULT NULL,
    PrjEnName text DEFAULT NULL, AdvPayment numeric DEFAULT NULL, txtStageNo text DEFAULT NULL,
    txtPrevPrec text DEFAULT NULL, PrjAsmID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Project_gen_tb (ProjectName, Owner, StartDate, EndDate, Value, PayDown, hajz, Address, Eng, Forman,
        Const, Stat, Remarks, PrjManeger, PrjNo, PrjEnName, AdvPayment, StageNo, PrevPrec, PrjAsmID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20)
$$;

-- Edits project prjID; its account slots and the documents' project follow a new name.
CREATE FUNCTION update_prj(ProjectName text DEFAULT NULL, Owner text DEFAULT NULL, StartDate date DEFAULT NULL,
    EndDate date DEFAULT NULL, Value numeric DEFAULT NULL, PayDown text DEFAULT NULL, hajz text DEFAULT NULL,
    Address text DEFAULT NULL, Eng text DEFAULT NULL, Forman text DEFAULT NULL, "Const" text DEFAULT NULL,
    Stat text DEFAULT NULL, Remarks text DEFAULT NULL, PrjManeger text DEFAULT NULL, prjID integer DEFAULT NULL,
    ProjectName1 text DEFAULT NULL, PrjNo text DEFAULT NULL, PrjEnName text DEFAULT NULL, AdvPayment numeric DEFAULT NULL,
    txtStageNo text DEFAULT NULL, txtPrevPrec text DEFAULT NULL, PrjEnName1 text DEFAULT NULL, PrjAsmID integer DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE Project_gen_tb SET ProjectName = $1, Owner = $2, StartDate = $3, EndDate = $4, Value = $5, PayDown = $6,
        hajz = $7, Address = $8, Eng = $9, Forman = $10, Const = $11, Stat = $12, Remarks = $13, PrjManeger = $14,
        PrjNo = $17, PrjEnName = $18, AdvPayment = $19, StageNo = $20, PrevPrec = $21, PrjAsmID = $23
    WHERE ProjectID = $15;
    UPDATE PrjAcc_tb SET Prj = $1 WHERE Prj = $16 AND $16 IS DISTINCT FROM $1;
    UPDATE AccEntrace SET Project = $1 WHERE Project = $16 AND $16 IS DISTINCT FROM $1;
$$;

-- The project named prj: 0 name, 1 owner, 2 start, 3 end, 4 value, 5 id, 6 address, 7 engineer,
-- 8 foreman, 9 contractor, 10 status, 11 remarks, 12 manager, 13 number, 14 foreign name,
-- 15 advance payment, 16 stage number, 17 previous percentage, 18 group id, 19 group name,
-- 20..34 the accounts of slots 1..15, 35..49 their names.
CREATE FUNCTION get__prj_gen_edit(prj text DEFAULT NULL)
RETURNS TABLE(ProjectName text, Owner text, StartDate date, EndDate date, Value numeric, ProjectID integer,
    Address text, Eng text, Forman text, "Const" text, Stat text, Remarks text, PrjManeger text, PrjNo text,
    PrjEnName text, AdvPayment numeric, StageNo text, PrevPrec text, PrjAsmID integer, AsmPrj text,
    Acc1 text, Acc2 text, Acc3 text, Acc4 text, Acc5 text, Acc6 text, Acc7 text, Acc8 text, Acc9 text, Acc10 text,
    Acc11 text, Acc12 text, Acc13 text, Acc14 text, Acc15 text,
    Name1 text, Name2 text, Name3 text, Name4 text, Name5 text, Name6 text, Name7 text, Name8 text, Name9 text,
    Name10 text, Name11 text, Name12 text, Name13 text, Name14 text, Name15 text)
LANGUAGE sql STABLE AS $$
    SELECT p.ProjectName, p.Owner, p.StartDate, p.EndDate, p.Value, p.ProjectID, p.Address, p.Eng, p.Forman, p.Const,
        p.Stat, p.Remarks, p.PrjManeger, p.PrjNo, p.PrjEnName, p.AdvPayment, p.StageNo, p.PrevPrec, p.PrjAsmID, g.AsmPrj,
        a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15],
        n[1], n[2], n[3], n[4], n[5], n[6], n[7], n[8], n[9], n[10], n[11], n[12], n[13], n[14], n[15]
    FROM Project_gen_tb p
    LEFT JOIN PrjAsmName_tb g ON g.ID = p.PrjAsmID
    CROSS JOIN LATERAL (
        SELECT array_agg(s.AccID ORDER BY r) AS a, array_agg(t.AccName ORDER BY r) AS n
        FROM generate_series(1, 15) r
        LEFT JOIN PrjAcc_tb s ON s.Prj = p.ProjectName AND s.Row = r::text
        LEFT JOIN AccountTree_tb t ON t.AccID = s.AccID) x
    WHERE p.ProjectName = $1
    ORDER BY p.ProjectID LIMIT 1
$$;

-- Another project (not prjID) already has this name / foreign name.
CREATE FUNCTION check_prjID_to_update(projectName text DEFAULT NULL, PrjID integer DEFAULT NULL) RETURNS TABLE(ProjectID integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectID FROM Project_gen_tb WHERE ProjectName = $1 AND ProjectID <> $2 $$;

CREATE FUNCTION check_prjID_to_update1(projectName text DEFAULT NULL) RETURNS TABLE(ProjectID integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectID FROM Project_gen_tb WHERE ProjectName = $1 $$;

CREATE FUNCTION check_prjIDForgin_to_update(projectName text DEFAULT NULL, PrjID integer DEFAULT NULL) RETURNS TABLE(ProjectID integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectID FROM Project_gen_tb WHERE coalesce($1, '') <> '' AND PrjEnName = $1 AND ProjectID <> $2 $$;

CREATE FUNCTION check_prjIDForgin_to_update1(projectName text DEFAULT NULL) RETURNS TABLE(ProjectID integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectID FROM Project_gen_tb WHERE coalesce($1, '') <> '' AND PrjEnName = $1 $$;

-- Writes (or rewrites) slot Row of project Prj.
CREATE FUNCTION Add_PrjAcc(Prj text DEFAULT NULL, Acc text DEFAULT NULL, "Row" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrjAcc_tb (Prj, Row, AccID) VALUES ($1, $3, $2)
    ON CONFLICT (Prj, Row) DO UPDATE SET AccID = EXCLUDED.AccID
$$;

CREATE FUNCTION Update_PrjAcc(Prj text DEFAULT NULL, Acc text DEFAULT NULL, "Row" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT Add_PrjAcc($1, $2, $3) $$;

-- Makes sure project Prj has its fifteen slots before they are updated.
CREATE FUNCTION AddPrjAccUpdate(Prj text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrjAcc_tb (Prj, Row) SELECT $1, r::text FROM generate_series(1, 15) r WHERE $1 IS NOT NULL
    ON CONFLICT DO NOTHING
$$;

CREATE FUNCTION Add_PrjAccEmpty(Prj text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT AddPrjAccUpdate($1) $$;

-- Journal lines that name the project (a used project is not deleted).
CREATE FUNCTION check_prj_delete(prj text DEFAULT NULL) RETURNS TABLE(Project text)
LANGUAGE sql STABLE AS $$ SELECT Project FROM AccEntrace WHERE Project = $1 AND coalesce(InRecycle, '') <> 'yes' LIMIT 1 $$;

CREATE FUNCTION delete_prg(prj text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM PrjAcc_tb WHERE Prj = $1;
    DELETE FROM Project_gen_tb WHERE ProjectName = $1;
$$;

-- The main accounts: 0 slot, 1 account, 2 its name (English name when Lang is 'en'), 3 layout switch.
CREATE FUNCTION getPrjAccSetup(Lang text DEFAULT NULL) RETURNS TABLE(ID integer, AccID text, AccName text, rdbIrad boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.ID, s.AccID, CASE WHEN $1 = 'en' THEN coalesce(nullif(t.EnName, ''), t.AccName) ELSE t.AccName END, s.rdbIrad
    FROM PrjAccSetup_tb s LEFT JOIN AccountTree_tb t ON t.AccID = s.AccID ORDER BY s.ID
$$;

CREATE FUNCTION UpdatePrjAccSetup(ID integer DEFAULT NULL, AccID text DEFAULT NULL, rdbIrad boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrjAccSetup_tb (ID, AccID, rdbIrad) VALUES ($1, $2, coalesce($3, false))
    ON CONFLICT (ID) DO UPDATE SET AccID = EXCLUDED.AccID, rdbIrad = EXCLUDED.rdbIrad
$$;

CREATE FUNCTION getPrjAccChecked() RETURNS TABLE(chk boolean, chk1 boolean, chk2 boolean, chk3 boolean, chk4 boolean,
    chk5 boolean, chk6 boolean, chk7 boolean, rdb1 boolean, rdb2 boolean, rdb3 boolean, chk8 boolean)
LANGUAGE sql STABLE AS $$ SELECT chk, chk1, chk2, chk3, chk4, chk5, chk6, chk7, rdb1, rdb2, rdb3, chk8 FROM PrjAccChecked_tb LIMIT 1 $$;

CREATE FUNCTION updatePrjAccChecked(chk boolean DEFAULT NULL, chk1 boolean DEFAULT NULL, chk2 boolean DEFAULT NULL,
    chk3 boolean DEFAULT NULL, chk4 boolean DEFAULT NULL, chk5 boolean DEFAULT NULL, chk6 boolean DEFAULT NULL,
    chk7 boolean DEFAULT NULL, rdb1 boolean DEFAULT NULL, rdb2 boolean DEFAULT NULL, rdb3 boolean DEFAULT NULL,
    chk8 boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PrjAccChecked_tb SET chk = $1, chk1 = $2, chk2 = $3, chk3 = $4, chk4 = $5, chk5 = $6, chk6 = $7, chk7 = $8,
        rdb1 = $9, rdb2 = $10, rdb3 = $11, chk8 = $12
$$;

-- Project groups: 0 name, 1 id (= the row's index).
CREATE FUNCTION getPrjAsmName() RETURNS TABLE("اسم المجموعة" text, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(AsmPrj, ''), ID FROM PrjAsmName_tb ORDER BY ID $$;

CREATE FUNCTION updatePrjAsmName(ID integer DEFAULT NULL, AsmPrj text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE PrjAsmName_tb SET AsmPrj = coalesce($2, '') WHERE ID = $1 $$;

-- A project's start and end dates.
CREATE FUNCTION getPrjStartEndDtae(ProjectName text DEFAULT NULL) RETURNS TABLE(StartDate date, EndDate date)
LANGUAGE sql STABLE AS $$ SELECT StartDate, EndDate FROM Project_gen_tb WHERE ProjectName = $1 $$;

-- The project named ProjectName (documents accept only a known project).
CREATE FUNCTION get_prj_in_voucher(ProjectName text DEFAULT NULL) RETURNS TABLE(ProjectName text, ProjectID integer)
LANGUAGE sql STABLE AS $$ SELECT ProjectName, ProjectID FROM Project_gen_tb WHERE ProjectName = $1 OR PrjEnName = $1 $$;

-- An account's details for printing: 0 telephone, 1 tax number, 2 address, 3 remarks, 4 e-mail,
-- 5 name, 6 English name.
CREATE FUNCTION get_cast_info_to_print(AccID text DEFAULT NULL)
RETURNS TABLE(Tel text, TaxNo text, Adrees text, Remarks text, Email text, AccName text, EnName text)
LANGUAGE sql STABLE AS $$ SELECT Tel, TaxNo, Adrees, Remarks, Email, AccName, EnName FROM AccountTree_tb WHERE AccID = $1 $$;

-- ===== What owner and subcontractor contracts and extracts share =====

-- The procedures the two kinds of contract and of extract repeat, made for each under the names its
-- forms call (names, and the finder's party column, as SQL spells them). con is the contracts' table,
-- con_lines their lines, ext the extracts on them, ext_lines the extracts' lines, numcol the column
-- that marks an extract's journal lines in AccEntrace.
-- next_id() / next_no(): the next contract id / number;
-- lines(ContID): a contract's lines: 0 line number (rewritten by the grid), 1 work, 2 unit, 3 price
--   (as the grid's text), 4 remarks; drop_lines(ContID): they go before they are written again;
--   add_line(ContID, ContNo, RowID, WorkType, Unit, price, Remarks): one of them;
-- drop_contract(ContID): the contract and its lines; extracts(ContID): the extracts made on it (such a
--   contract is neither edited nor deleted);
-- find(AccName1..4, Prj1..4, ContNo): the contracts whose party's name holds every word AccName1..4 and
--   whose project holds every word Prj1..4 (and numbered ContNo when given): 0 id, 1 number, 2 party,
--   3 project, 4 date; find_pos(Doc): the position (column 0, from 1) of the contract whose document is
--   Doc (doc_prefix and its number);
-- next_extract_id() / next_extract_no(): the next extract id / number; drop_extract_lines(extractID):
--   its lines go before they are written again; drop_extract(extractID): the extract, its lines and its
--   journal lines; post_extract(extractID, post): its posting state; later_extracts(SubContExtractNo,
--   ContID): the contract's extracts numbered SubContExtractNo or later (only the last one is edited or
--   deleted); extract_entry(extractID): its journal lines for printing: 0 account, 1 its name, 2 debit,
--   3 credit, 4 details.
CREATE FUNCTION contract_functions(con text, con_lines text, ext text, ext_lines text, numcol text, party text,
    doc_prefix text, next_id text, next_no text, lines text, drop_lines text, add_line text, drop_contract text,
    extracts text, find text, find_pos text, next_extract_id text, next_extract_no text, drop_extract_lines text,
    drop_extract text, post_extract text, later_extracts text, extract_entry text) RETURNS void
LANGUAGE plpgsql AS $f$
DECLARE
    c text := (parse_ident(con))[1];
    cl text := (parse_ident(con_lines))[1];
    x text := (parse_ident(ext))[1];
    xl text := (parse_ident(ext_lines))[1];
    f record;
BEGIN
    FOR f IN SELECT * FROM (VALUES
        (next_id, '() RETURNS TABLE(ContID integer)', 'STABLE', format('SELECT coalesce(max(ContID), 0) + 1 FROM %I', c)),
        (next_no, '() RETURNS TABLE(ContNo integer)', 'STABLE', format('SELECT coalesce(max(ContNo), 0) + 1 FROM %I', c)),
        (lines, '(ContID integer DEFAULT NULL) RETURNS TABLE("م" text, "البند" text, "الوحدة" text, "السعر" text, "ملاحظات" text)',
            'STABLE', format('SELECT (row_number() OVER (ORDER BY RowID))::text, WorkType, Unit, trim_scale(price)::text, Remarks'
                             ' FROM %I WHERE ContID = $1 ORDER BY RowID', cl)),
        (drop_lines, '(ContID integer DEFAULT NULL) RETURNS void', 'VOLATILE', format('DELETE FROM %I WHERE ContID = $1', cl)),
        (add_line, '(ContID integer DEFAULT NULL, ContNo integer DEFAULT NULL, RowID integer DEFAULT NULL, WorkType text DEFAULT NULL,
            Unit text DEFAULT NULL, price numeric DEFAULT NULL, Remarks text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('INSERT INTO %I VALUES ($1, $2, $3, $4, $5, $6, $7)', cl)),
        (drop_contract, '(ContID integer DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('DELETE FROM %I WHERE ContID = $1; DELETE FROM %I WHERE ContID = $1;', cl, c)),
        (extracts, '(ContID integer DEFAULT NULL) RETURNS TABLE(extractID integer)', 'STABLE',
            format('SELECT extractID FROM %I WHERE ContID = $1', x)),
        (find, format('(AccName1 text DEFAULT NULL, AccName2 text DEFAULT NULL, AccName3 text DEFAULT NULL,
            AccName4 text DEFAULT NULL, Prj1 text DEFAULT NULL, Prj2 text DEFAULT NULL, Prj3 text DEFAULT NULL, Prj4 text DEFAULT NULL,
            ContNo text DEFAULT NULL) RETURNS TABLE("رقم" integer, "رقم العقد" integer, %I text, "المشروع" text, "التاريخ" date)',
            (parse_ident(party))[1]), 'STABLE',
            format('SELECT c.ContID, c.ContNo, a.AccName, c.Prj, c.ContDate'
                ' FROM %I c LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID'
                ' WHERE coalesce(a.AccName, '''') ILIKE ''%%'' || coalesce($1, '''') || ''%%'' AND coalesce(a.AccName, '''') ILIKE ''%%'' || coalesce($2, '''') || ''%%'''
                ' AND coalesce(a.AccName, '''') ILIKE ''%%'' || coalesce($3, '''') || ''%%'' AND coalesce(a.AccName, '''') ILIKE ''%%'' || coalesce($4, '''') || ''%%'''
                ' AND coalesce(c.Prj, '''') ILIKE ''%%'' || coalesce($5, '''') || ''%%'' AND coalesce(c.Prj, '''') ILIKE ''%%'' || coalesce($6, '''') || ''%%'''
                ' AND coalesce(c.Prj, '''') ILIKE ''%%'' || coalesce($7, '''') || ''%%'' AND coalesce(c.Prj, '''') ILIKE ''%%'' || coalesce($8, '''') || ''%%'''
                ' AND ($9 IS NULL OR c.ContNo::text = $9)'
                ' ORDER BY c.ContID', c)),
        (find_pos, '(Doc text DEFAULT NULL) RETURNS TABLE(pos bigint)', 'STABLE',
            format('SELECT p.pos FROM (SELECT ContNo, row_number() OVER (ORDER BY ContID) AS pos FROM %I) p WHERE %L || p.ContNo = $1',
                   c, doc_prefix)),
        (next_extract_id, '() RETURNS TABLE(extractID integer)', 'STABLE', format('SELECT coalesce(max(extractID), 0) + 1 FROM %I', x)),
        (next_extract_no, '() RETURNS TABLE(extractNo integer)', 'STABLE', format('SELECT coalesce(max(extractNo), 0) + 1 FROM %I', x)),
        (drop_extract_lines, '(extractID integer DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('DELETE FROM %I WHERE extractID = $1', xl)),
        (drop_extract, '(extractID integer DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('DELETE FROM AccEntrace WHERE Doc = (SELECT Doc FROM %1$I WHERE extractID = $1);'
                   ' DELETE FROM %2$I WHERE extractID = $1; DELETE FROM %1$I WHERE extractID = $1;', x, xl)),
        (post_extract, '(extractID integer DEFAULT NULL, post text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('UPDATE %I SET Post = $2 WHERE extractID = $1', x)),
        (later_extracts, '(SubContExtractNo integer DEFAULT NULL, ContID integer DEFAULT NULL) RETURNS TABLE(extractID integer)', 'STABLE',
            format('SELECT extractID FROM %I WHERE ContID = $2 AND SubContExtractNo >= $1 AND NOT coalesce(IsFree, false)', x)),
        (extract_entry, '(extractID integer DEFAULT NULL) RETURNS TABLE(AccID text, AccName text, Debit numeric, Credit numeric, Deteles text)',
            'STABLE', format('SELECT e.AccID, a.AccName, e.Debit, e.Credit, e.Deteles FROM AccEntrace e'
                ' LEFT JOIN AccountTree_tb a ON a.AccID = e.AccID'
                ' WHERE e.%I = $1 AND coalesce(e.InRecycle, ''no'') <> ''yes'' ORDER BY e.AccEntraceID', (parse_ident(numcol))[1]))
    ) v(name, sig, vol, body) LOOP
        EXECUTE format('CREATE FUNCTION %I%s LANGUAGE sql %s AS %L', (parse_ident(f.name))[1], f.sig, f.vol, f.body);
    END LOOP;
END $f$;

-- ===== Owner contracts =====

-- The contracts in order: 0 id, 1 number, 2 owner account, 3 its name, 4 project, 5 work type,
-- 6 remarks, 7 date, 8 project start, 9 project end, 10 by quantity, 11 amounts include tax,
-- 12 retention %, 13 retention account, 14 its name, 15..19 print fields, 20 conditions (RTF),
-- 21 income account, 22 its name, 23 active.
CREATE FUNCTION getLastOwnerCotractNo()
RETURNS TABLE(ContID integer, ContNo integer, ContractorID text, ContractorName text, Prj text, WorType text, Remarks text,
    ContDate date, PrjStartDate date, PrjEndDate date, rdbQty boolean, AmtIncTax boolean, HajezPercent numeric,
    HajezID text, HajezName text, Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text,
    Printfieled5 text, ConrtCond text, IncomeAccID text, IncomeAccName text, ContActive text)
LANGUAGE sql STABLE AS $$
    SELECT c.ContID, c.ContNo, c.ContractorID, a.AccName, c.Prj, c.WorType, c.Remarks, c.ContDate, c.PrjStartDate,
        c.PrjEndDate, coalesce(c.rdbQty, false), coalesce(c.AmtIncTax, false), c.HajezPercent, c.HajezID, h.AccName,
        c.Printfieled1, c.Printfieled2, c.Printfieled3, c.Printfieled4, c.Printfieled5, c.ConrtCond, c.IncomeAccID,
        i.AccName, c.ContActive
    FROM OwnerContract_tb c
    LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    LEFT JOIN AccountTree_tb h ON h.AccID = c.HajezID
    LEFT JOIN AccountTree_tb i ON i.AccID = c.IncomeAccID
    ORDER BY c.ContID
$$;

-- The next id and number, a contract's lines (reading, dropping, adding), deleting a contract, the
-- extracts made on it, finding contracts; the same for the owner extracts (contract_functions above).
SELECT contract_functions('OwnerContract_tb', 'OwnerContractDet_tb', 'OwnerExtract_tb', 'OwnerExtractDet_tb', 'OwnerExtractID',
    party => 'المالك', doc_prefix => 'عقد مشروع', next_id => 'get_last_OwnerCotract_ID', next_no => 'get_last_OwnerCotractNo_No',
    lines => 'getOwnerCotractDeatles', drop_lines => 'deleteOwnerCotractDeatlesUpdate', add_line => 'AddOwnerCotractDeatles',
    drop_contract => 'DeleteOwenContractorNo', extracts => 'chkOwnerContractToDeleteOrEdit', find => 'SerchOwnerCotractNo',
    find_pos => 'search_OwnerContractor', next_extract_id => 'get_last_OwnerExtract_ID',
    next_extract_no => 'get_last_OwnerExtract_No', drop_extract_lines => 'deleteOwnerExtractDetalesUpdate',
    drop_extract => 'DeleteOwnerExtractNo', post_extract => 'postOwnerExtractNo',
    later_extracts => 'ChkOwnerExtractDeleteOrEdit', extract_entry => 'getOwnerExtractEntryToPrint');

CREATE FUNCTION AddOwnerCotractNo(ContID integer DEFAULT NULL, ContNo integer DEFAULT NULL, ContractorID text DEFAULT NULL,
    HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL, txtWorType text DEFAULT NULL, txtRemarks text DEFAULT NULL,
    dtpContDate date DEFAULT NULL, dtpPrjStartDate date DEFAULT NULL, dtpPrjEndDate date DEFAULT NULL,
    rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL, txtPrintfieled3 text DEFAULT NULL,
    txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO OwnerContract_tb (ContID, ContNo, ContractorID, HajezID, Prj, WorType, Remarks, ContDate, PrjStartDate,
        PrjEndDate, rdbQty, AmtIncTax, HajezPercent, Printfieled1, Printfieled2, Printfieled3, Printfieled4, Printfieled5)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18)
$$;

CREATE FUNCTION UpdateOwnerCotractNo(ContID integer DEFAULT NULL, ContNo integer DEFAULT NULL, ContractorID text DEFAULT NULL,
    HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL, txtWorType text DEFAULT NULL, txtRemarks text DEFAULT NULL,
    dtpContDate date DEFAULT NULL, dtpPrjStartDate date DEFAULT NULL, dtpPrjEndDate date DEFAULT NULL,
    rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL, txtPrintfieled3 text DEFAULT NULL,
    txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL, ConrtCond text DEFAULT NULL,
    ContActive text DEFAULT NULL, IncomeAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OwnerContract_tb SET ContNo = $2, ContractorID = $3, HajezID = $4, Prj = $5, WorType = $6, Remarks = $7,
        ContDate = $8, PrjStartDate = $9, PrjEndDate = $10, rdbQty = $11, AmtIncTax = $12, HajezPercent = $13,
        Printfieled1 = $14, Printfieled2 = $15, Printfieled3 = $16, Printfieled4 = $17, Printfieled5 = $18,
        ConrtCond = $19, ContActive = $20, IncomeAccID = $21
    WHERE ContID = $1
$$;

CREATE FUNCTION getOwnerContractExtractSetting()
RETURNS TABLE(TaxID text, TaxName text, Tax numeric, Orgin text, TaxType text, chkErasCon boolean, rtbDifCond text,
    chkEnglish boolean, rdbTaxOnIncoming boolean, chkErasPostInfo boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.TaxID, a.AccName, s.Tax, s.Orgin, s.TaxType, coalesce(s.chkErasCon, false), coalesce(s.rtbDifCond, ''),
        coalesce(s.chkEnglish, false), coalesce(s.rdbTaxOnIncoming, true), coalesce(s.chkErasPostInfo, false)
    FROM OwnerContractSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.TaxID LIMIT 1
$$;

CREATE FUNCTION UpdateOwnerContractSetting(chkErasCon boolean DEFAULT NULL, rtbDifCond text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OwnerContractSetting_tb SET chkErasCon = coalesce($1, false), rtbDifCond = $2 $$;

-- ===== Subcontractor contracts =====

-- The contracts in order: 0 id, 1 number, 2 subcontractor account, 3 its name, 4 retention account,
-- 5 project, 6 work type, 7 remarks, 8 date, 9 contract start, 10 contract end, 11 project start,
-- 12 project end, 13 by quantity, 14 amounts include tax, 15 retention %, 16 retention account's
-- name, 17..21 print fields, 22 conditions (RTF), 23 licence, 24 facility, 25 lab, 26 licence
-- expiry, 27 activity.
CREATE FUNCTION getLastSubContractorNo()
RETURNS TABLE(ContID integer, ContNo integer, ContractorID text, ContractorName text, HajezID text, Prj text, WorType text,
    Remarks text, ContDate date, ContStartDate date, ContEndDate date, PrjStartDate date, PrjEndDate date, rdbQty boolean,
    AmtIncTax boolean, HajezPercent numeric, HajezName text, Printfieled1 text, Printfieled2 text, Printfieled3 text,
    Printfieled4 text, Printfieled5 text, ConrtCond text, ContLicNo text, ContFacilityNo text, ContLabNo text,
    ContLicExpire date, ContActive text)
LANGUAGE sql STABLE AS $$
    SELECT c.ContID, c.ContNo, c.ContractorID, a.AccName, c.HajezID, c.Prj, c.WorType, c.Remarks, c.ContDate,
        c.ContStartDate, c.ContEndDate, c.PrjStartDate, c.PrjEndDate, coalesce(c.rdbQty, false), coalesce(c.AmtIncTax, false),
        c.HajezPercent, h.AccName, c.Printfieled1, c.Printfieled2, c.Printfieled3, c.Printfieled4, c.Printfieled5,
        c.ConrtCond, c.ContLicNo, c.ContFacilityNo, c.ContLabNo, c.ContLicExpire, c.ContActive
    FROM SubContract_tb c
    LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    LEFT JOIN AccountTree_tb h ON h.AccID = c.HajezID
    ORDER BY c.ContID
$$;

-- As the owner contracts' (contract_functions), with the subcontractor extracts'.
SELECT contract_functions('SubContract_tb', 'SubContractDet_tb', 'Extract_tb', 'ExtractDet_tb', 'ExtractID',
    party => 'المقاول', doc_prefix => 'عقد', next_id => 'get_last_SubContractor_ID', next_no => 'get_last_SubContractor_No',
    lines => 'getSupContractorDetales', drop_lines => 'deleteSupContractorDetalesUpdate', add_line => 'AddSupContractorDetales',
    drop_contract => 'DeleteSubContractorNo', extracts => 'chkContractToDeleteOrEdit', find => 'SerchSubContractorCont',
    find_pos => 'search_SubContractor', next_extract_id => 'get_last_Extract_ID', next_extract_no => 'get_last_Extract_No',
    drop_extract_lines => 'deleteExtractDetalesUpdate', drop_extract => 'DeleteExtractNo', post_extract => 'postExtractN',
    later_extracts => 'ChkExtractDeleteOrEdit', extract_entry => 'getExtractEntryToPrint');

CREATE FUNCTION AddSubContractorNo(ContID integer DEFAULT NULL, ContNo integer DEFAULT NULL, ContractorID text DEFAULT NULL,
    HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL, txtWorType text DEFAULT NULL, txtRemarks text DEFAULT NULL,
    dtpContDate date DEFAULT NULL, dtpContStartDate date DEFAULT NULL, dtpContEndDate date DEFAULT NULL,
    dtpPrjStartDate date DEFAULT NULL, dtpPrjEndDate date DEFAULT NULL, rdbQty boolean DEFAULT NULL,
    chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL,
    txtPrintfieled2 text DEFAULT NULL, txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL,
    txtPrintfieled5 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SubContract_tb (ContID, ContNo, ContractorID, HajezID, Prj, WorType, Remarks, ContDate, ContStartDate,
        ContEndDate, PrjStartDate, PrjEndDate, rdbQty, AmtIncTax, HajezPercent, Printfieled1, Printfieled2, Printfieled3,
        Printfieled4, Printfieled5)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20)
$$;

CREATE FUNCTION UpdateSubContractorNo(ContID integer DEFAULT NULL, ContNo integer DEFAULT NULL, ContractorID text DEFAULT NULL,
    HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL, txtWorType text DEFAULT NULL, txtRemarks text DEFAULT NULL,
    dtpContDate date DEFAULT NULL, dtpContStartDate date DEFAULT NULL, dtpContEndDate date DEFAULT NULL,
    dtpPrjStartDate date DEFAULT NULL, dtpPrjEndDate date DEFAULT NULL, rdbQty boolean DEFAULT NULL,
    chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL,
    txtPrintfieled2 text DEFAULT NULL, txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL,
    txtPrintfieled5 text DEFAULT NULL, ConrtCond text DEFAULT NULL, txtContLicNo text DEFAULT NULL,
    txtContFacilityNo text DEFAULT NULL, txtContLabNo text DEFAULT NULL, dtpContLicExpire date DEFAULT NULL,
    ContActive text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SubContract_tb SET ContNo = $2, ContractorID = $3, HajezID = $4, Prj = $5, WorType = $6, Remarks = $7,
        ContDate = $8, ContStartDate = $9, ContEndDate = $10, PrjStartDate = $11, PrjEndDate = $12, rdbQty = $13,
        AmtIncTax = $14, HajezPercent = $15, Printfieled1 = $16, Printfieled2 = $17, Printfieled3 = $18,
        Printfieled4 = $19, Printfieled5 = $20, ConrtCond = $21, ContLicNo = $22, ContFacilityNo = $23,
        ContLabNo = $24, ContLicExpire = $25, ContActive = $26
    WHERE ContID = $1
$$;

-- The subcontractor's latest contract: 0 retention account, 1 its name, 2 licence, 3 facility,
-- 4 lab, 5 licence expiry, 6 activity.
CREATE FUNCTION getHajezIDfromContractorID(ContractorID text DEFAULT NULL)
RETURNS TABLE(HajezID text, HajezName text, ContLicNo text, ContFacilityNo text, ContLabNo text, ContLicExpire date, ContActive text)
LANGUAGE sql STABLE AS $$
    SELECT c.HajezID, h.AccName, c.ContLicNo, c.ContFacilityNo, c.ContLabNo, c.ContLicExpire, c.ContActive
    FROM SubContract_tb c LEFT JOIN AccountTree_tb h ON h.AccID = c.HajezID
    WHERE c.ContractorID = $1 ORDER BY c.ContID DESC LIMIT 1
$$;

-- 0 tax account, 1 its name, 2 tax rate, 3 item origin, 4 tax type, 5 main subcontractors' account,
-- 6 its name, 7 main retention account, 8 its name, 9 make a retention account, 10 erase the
-- conditions, 11 owner's licence, 12 facility, 13 lab, 14 licence expiry, 15 default conditions (RTF),
-- 16 owner's activity, 17 English print.
CREATE FUNCTION getSubContractExtractSetting()
RETURNS TABLE(TaxID text, TaxName text, Tax numeric, Orgin text, TaxType text, MainSubAccID text, MainSubAccName text,
    MainHajezAccID text, MainHajezAccName text, chkCreateHajezAcc boolean, chkErasCon boolean, OwnerLicNo text,
    OnerFacilityNo text, OwnerLabNo text, OwnerLicExpire date, rtbDifCond text, OwnerActive text, chkEnglish boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.TaxID, t.AccName, s.Tax, s.Orgin, s.TaxType, s.MainSubAccID, m.AccName, s.MainHajezAccID, h.AccName,
        coalesce(s.chkCreateHajezAcc, false), coalesce(s.chkErasCon, false), s.OwnerLicNo, s.OnerFacilityNo, s.OwnerLabNo,
        s.OwnerLicExpire, coalesce(s.rtbDifCond, ''), s.OwnerActive, coalesce(s.chkEnglish, false)
    FROM SubContractSetting_tb s
    LEFT JOIN AccountTree_tb t ON t.AccID = s.TaxID
    LEFT JOIN AccountTree_tb m ON m.AccID = s.MainSubAccID
    LEFT JOIN AccountTree_tb h ON h.AccID = s.MainHajezAccID
    LIMIT 1
$$;

CREATE FUNCTION UpdateSubContractSetting(MainSubAccID text DEFAULT NULL, MainHajezAccID text DEFAULT NULL,
    chkCreateHajezAcc boolean DEFAULT NULL, chkErasCon boolean DEFAULT NULL, txtOwnerLicNo text DEFAULT NULL,
    txtOnerFacilityNo text DEFAULT NULL, txtOwnerLabNo text DEFAULT NULL, dtpOwnerLicExpire date DEFAULT NULL,
    rtbDifCond text DEFAULT NULL, OwnerActive text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SubContractSetting_tb SET MainSubAccID = $1, MainHajezAccID = $2, chkCreateHajezAcc = coalesce($3, false),
        chkErasCon = coalesce($4, false), OwnerLicNo = $5, OnerFacilityNo = $6, OwnerLabNo = $7, OwnerLicExpire = $8,
        rtbDifCond = $9, OwnerActive = $10
$$;

-- An account already named AccName (a new subcontractor's name must be new).
CREATE FUNCTION chkSubContractorNameExist(AccName text DEFAULT NULL) RETURNS TABLE(AccID text)
LANGUAGE sql STABLE AS $$ SELECT AccID FROM AccountTree_tb WHERE AccName = $1 $$;

-- ===== Shared by the contracting documents =====

-- A project's details and accounts for its documents: 0 name, 1 id, 2 owner, 3 start, 4 end, 5 value,
-- 6 address, 7 engineer, 8 foreman, 9 contractor, 10 status, 11 remarks, 12 manager, 13 number,
-- 14 foreign name; then the accounts of its slots (see PrjAcc_tb) as id / English name / name:
-- 15-17 slot 1 (the project), 18 slot 2, 19-22 slots 3 and 4 (retention, advance payment: ids, names),
-- 23 slot 2's name, 24-26 slot 5 (design), 27-29 slot 7 (accrued revenue), 30-36 slots 8, 9, 10, 11,
-- 12, 14, 15, 39-40 slot 13 (the owner), 41-42 slot 2 (revenue), 43-44 slot 8 (performance
-- guarantees), 45 advance payment, 46-47 slot 15 (tax provision).
CREATE FUNCTION getPrjDetalesPayment(Prj text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE(ProjectName text, ProjectID integer, Owner text, StartDate date, EndDate date, Value numeric, Address text,
    Eng text, Forman text, "Const" text, Stat text, Remarks text, PrjManeger text, PrjNo text, PrjEnName text,
    Acc1 text, AccEn1 text, AccName1 text, Acc2 text, Acc3 text, Acc4 text, AccName3 text, AccName4 text, AccName2 text,
    Acc5 text, AccEn5 text, AccName5 text, Acc7 text, AccEn7 text, AccName7 text,
    Acc8 text, Acc9 text, Acc10 text, Acc11 text, Acc12 text, Acc14 text, Acc15 text, Spare1 text, Spare2 text,
    Acc13 text, AccName13 text, AccRev text, AccNameRev text, AccG text, AccNameG text, AdvPayment numeric,
    AccTax text, AccNameTax text)
LANGUAGE sql STABLE AS $$
    WITH p AS (SELECT * FROM Project_gen_tb WHERE ProjectName = $1 OR PrjEnName = $1 ORDER BY ProjectID LIMIT 1),
    a AS (SELECT s.Row, s.AccID,
            CASE WHEN $2 = 'en' THEN coalesce(nullif(t.EnName, ''), t.AccName) ELSE t.AccName END AS nm, t.EnName AS en
          FROM PrjAcc_tb s JOIN p ON s.Prj = p.ProjectName LEFT JOIN AccountTree_tb t ON t.AccID = s.AccID)
    SELECT p.ProjectName, p.ProjectID, p.Owner, p.StartDate, p.EndDate, p.Value, p.Address, p.Eng, p.Forman, p.Const,
        p.Stat, p.Remarks, p.PrjManeger, p.PrjNo, p.PrjEnName,
        (SELECT AccID FROM a WHERE Row = '1'), (SELECT en FROM a WHERE Row = '1'), (SELECT nm FROM a WHERE Row = '1'),
        (SELECT AccID FROM a WHERE Row = '2'), (SELECT AccID FROM a WHERE Row = '3'), (SELECT AccID FROM a WHERE Row = '4'),
        (SELECT nm FROM a WHERE Row = '3'), (SELECT nm FROM a WHERE Row = '4'), (SELECT nm FROM a WHERE Row = '2'),
        (SELECT AccID FROM a WHERE Row = '5'), (SELECT en FROM a WHERE Row = '5'), (SELECT nm FROM a WHERE Row = '5'),
        (SELECT AccID FROM a WHERE Row = '7'), (SELECT en FROM a WHERE Row = '7'), (SELECT nm FROM a WHERE Row = '7'),
        (SELECT AccID FROM a WHERE Row = '8'), (SELECT AccID FROM a WHERE Row = '9'), (SELECT AccID FROM a WHERE Row = '10'),
        (SELECT AccID FROM a WHERE Row = '11'), (SELECT AccID FROM a WHERE Row = '12'), (SELECT AccID FROM a WHERE Row = '14'),
        (SELECT AccID FROM a WHERE Row = '15'), NULL::text, NULL::text,
        (SELECT AccID FROM a WHERE Row = '13'), (SELECT nm FROM a WHERE Row = '13'),
        (SELECT AccID FROM a WHERE Row = '2'), (SELECT nm FROM a WHERE Row = '2'),
        (SELECT AccID FROM a WHERE Row = '8'), (SELECT nm FROM a WHERE Row = '8'), p.AdvPayment,
        (SELECT AccID FROM a WHERE Row = '15'), (SELECT nm FROM a WHERE Row = '15')
    FROM p
$$;

-- An account's balance before journal operation OP (row 0) and the movement of OP itself (row 1).
CREATE FUNCTION getLastNewBalnceRec(AccID text DEFAULT NULL, OP integer DEFAULT NULL) RETURNS TABLE(Balance numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(Debit - Credit), 0) FROM AccEntrace
    WHERE AccID = $1 AND OP < $2 AND coalesce(InRecycle, 'no') <> 'yes'
    UNION ALL
    SELECT coalesce(sum(Debit - Credit), 0) FROM AccEntrace
    WHERE AccID = $1 AND OP = $2 AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- Drops the checked mark of the contracting document VocherDoc (the marks are kept by the
-- document's id and form: an owner extract, a subcontractor extract, a project payment).
CREATE FUNCTION deleteVocherChecked(VocherDoc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM VocherChecked_tb c
    WHERE (c.VocherName = 'frmOwnerExtractNo' AND c.voucherID IN (SELECT extractID::text FROM OwnerExtract_tb WHERE Doc = $1))
       OR (c.VocherName = 'frmExtractNo' AND c.voucherID IN (SELECT extractID::text FROM Extract_tb WHERE Doc = $1))
       OR (c.VocherName = 'frmPrjPayment' AND c.voucherID IN (SELECT ID::text FROM PrjPayment_tb WHERE Doc = $1))
$$;

-- ===== Owner extracts =====

-- The extracts in order: 0 id, 1 number, 2 contract id, 3 date, 4 from, 5 to, 6 Doc, 7 the contract's
-- extract number, 8 remarks, 9 details, 10 owner account, 11 its name, 12 retention account,
-- 13 project, 14..18 print fields, 19 cost centre, 20 its name, 21 posted, 22 by quantity,
-- 23 amounts include tax, 24 retention %, 25 net, 26 total, 27 retention, 28 tax, 29 without tax,
-- 30 discount, 31 its details, 32 advance payment, 33 the journal operation, 34 owner's net,
-- 35 journal voucher operation, 36 free extract, 37 income account, 38 tax-cost account, 39 its
-- name, 40 tax-cost centre, 41 its name, 42 tax-cost details.
CREATE FUNCTION getLastOwnerExtractNo()
RETURNS TABLE(extractID integer, extractNo integer, ContID integer, extractDate date, StartDate date, EndDate date, Doc text,
    SubContExtractNo integer, Remarks text, Detales text, ContractorID text, ContractorName text, HajezID text, Prj text,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text, CostID text,
    CostName text, Post text, rdbQty boolean, AmtIncTax boolean, HajezPercent numeric, Net numeric, Total numeric,
    HajezTotal numeric, TaxTotal numeric, WithoutTax boolean, DescAmt numeric, DescDetailes text, PayDown numeric,
    OP numeric, ContractorNet numeric, JournalVocherOP text, IsFree boolean, IncomingAccID text, CostTaxAccID text,
    CostTaxAccName text, CostTaxID text, CostTaxName text, CostTaxDetales text)
LANGUAGE sql STABLE AS $$
    SELECT x.extractID, x.extractNo, x.ContID, x.extractDate, x.StartDate, x.EndDate, x.Doc, x.SubContExtractNo, x.Remarks,
        x.Detales, x.ContractorID, a.AccName, x.HajezID, x.Prj, x.Printfieled1, x.Printfieled2, x.Printfieled3,
        x.Printfieled4, x.Printfieled5, x.CostID, c.CostName, coalesce(x.Post, 'غير مرحل'), coalesce(x.rdbQty, false),
        coalesce(x.AmtIncTax, false), x.HajezPercent, x.Net, x.Total, x.HajezTotal, x.TaxTotal, coalesce(x.WithoutTax, false),
        x.DescAmt, x.DescDetailes, x.PayDown,
        (SELECT e.OP FROM AccEntrace e WHERE e.Doc = x.Doc AND e.OP IS NOT NULL LIMIT 1),
        x.ContractorNet, x.JournalVocherOP, coalesce(x.IsFree, false), x.IncomingAccID, x.CostTaxAccID, t.AccName,
        x.CostTaxID, tc.CostName, x.CostTaxDetales
    FROM OwnerExtract_tb x
    LEFT JOIN AccountTree_tb a ON a.AccID = x.ContractorID
    LEFT JOIN Cost_tb c ON c.CostID = x.CostID
    LEFT JOIN AccountTree_tb t ON t.AccID = x.CostTaxAccID
    LEFT JOIN Cost_tb tc ON tc.CostID = x.CostTaxID
    ORDER BY x.extractID
$$;

-- The next id and number, dropping an extract's lines, deleting, posting, the later extracts of a
-- contract, the journal lines to print, finding contracts: made with the owner contracts' (contract_functions).

-- The contract a new extract is made on: 0 id, 1 owner account, 2 its name, 3 retention account,
-- 4 project, 5 by quantity, 6 amounts include tax, 7 retention %, 8 the contract's next extract
-- number, 9 the day after the last extract's period, 10 income account.
CREATE FUNCTION getOwnerCotractNoInExtract(ContID integer DEFAULT NULL)
RETURNS TABLE(ContID integer, ContractorID text, ContractorName text, HajezID text, Prj text, rdbQty boolean,
    AmtIncTax boolean, HajezPercent numeric, NextExtractNo integer, StartDate date, IncomeAccID text)
LANGUAGE sql STABLE AS $$
    SELECT c.ContID, c.ContractorID, a.AccName, c.HajezID, c.Prj, coalesce(c.rdbQty, false), coalesce(c.AmtIncTax, false),
        c.HajezPercent,
        (SELECT max(x.SubContExtractNo) + 1 FROM OwnerExtract_tb x WHERE x.ContID = c.ContID AND NOT coalesce(x.IsFree, false)),
        (SELECT max(x.EndDate) + 1 FROM OwnerExtract_tb x WHERE x.ContID = c.ContID), c.IncomeAccID
    FROM OwnerContract_tb c LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    WHERE c.ContID = $1
$$;

-- The contract's lines as a new extract's grid (all as the grid's text): 0 line number, 1 work,
-- 2 unit, 3 quantity done before (the contract's earlier extracts), 4 this period, 5 to date,
-- 6 price, 7 this period's value, 8 tax factor, 9 tax, 10 total with tax, 11 value to date, 12 line.
CREATE FUNCTION getOwnerCotractDeatlesInExtract(ContID integer DEFAULT NULL)
RETURNS TABLE("م" text, "البند" text, "الوحدة" text, "السابق" text, "الحالي" text, "الاجمالي" text, "السعر" text,
    "قيمة الحالي" text, "معامل الضريبة" text, "الضريبة" text, "الاجمالي مع الضريبة" text, "القيمة" text, "RowID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.RowID))::text, d.WorkType, d.Unit,
        trim_scale((SELECT sum(e.QtyInPeriod) FROM OwnerExtractDet_tb e JOIN OwnerExtract_tb x ON x.extractID = e.extractID
                    WHERE x.ContID = d.ContID AND e.RowID = d.RowID))::text,
        NULL::text, NULL::text, trim_scale(d.price)::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, d.RowID::text
    FROM OwnerContractDet_tb d WHERE d.ContID = $1 ORDER BY d.RowID
$$;

-- An extract's lines, in the grid's columns (see getOwnerCotractDeatlesInExtract).
CREATE FUNCTION getOwnerExtractDetales(extractID integer DEFAULT NULL)
RETURNS TABLE("م" text, "البند" text, "الوحدة" text, "السابق" text, "الحالي" text, "الاجمالي" text, "السعر" text,
    "قيمة الحالي" text, "معامل الضريبة" text, "الضريبة" text, "الاجمالي مع الضريبة" text, "القيمة" text, "RowID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY ctid))::text, WorkType, Unit, trim_scale(LastQty)::text, trim_scale(QtyInPeriod)::text,
        trim_scale(NetQty)::text, trim_scale(Price)::text, trim_scale(CurrentValue)::text, TaxFactor, trim_scale(TaxValue)::text,
        trim_scale(TotalIncTax)::text, trim_scale(NetValue)::text, RowID::text
    FROM OwnerExtractDet_tb WHERE extractID = $1 ORDER BY ctid
$$;

CREATE FUNCTION AddOwnerExtractNo(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, ContID integer DEFAULT NULL,
    extractDate date DEFAULT NULL, StartDate date DEFAULT NULL, EndDate date DEFAULT NULL, Doc text DEFAULT NULL,
    SubContExtractNo integer DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    txtRemarks text DEFAULT NULL, Detales text DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL,
    txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL,
    CostID text DEFAULT NULL, rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    lblNet numeric DEFAULT NULL, lblTotal numeric DEFAULT NULL, lblHajezTotal numeric DEFAULT NULL, lblTaxTotal numeric DEFAULT NULL,
    IsFree boolean DEFAULT NULL, IncomingAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO OwnerExtract_tb (extractID, extractNo, ContID, extractDate, StartDate, EndDate, Doc, SubContExtractNo,
        ContractorID, HajezID, Prj, Remarks, Detales, Printfieled1, Printfieled2, Printfieled3, Printfieled4, Printfieled5,
        CostID, rdbQty, AmtIncTax, HajezPercent, Net, Total, HajezTotal, TaxTotal, IsFree, IncomingAccID)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24,
        $25, $26, coalesce($27, false), $28)
$$;

CREATE FUNCTION UpdateOwnerExtractNo(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, ContID integer DEFAULT NULL,
    extractDate date DEFAULT NULL, StartDate date DEFAULT NULL, EndDate date DEFAULT NULL, Doc text DEFAULT NULL,
    SubContExtractNo integer DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    txtRemarks text DEFAULT NULL, Detales text DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL,
    txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL,
    CostID text DEFAULT NULL, rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    lblNet numeric DEFAULT NULL, lblTotal numeric DEFAULT NULL, lblHajezTotal numeric DEFAULT NULL, lblTaxTotal numeric DEFAULT NULL,
    chkWithoutTax boolean DEFAULT NULL, DescAmt numeric DEFAULT NULL, DescDetailes text DEFAULT NULL, PayDown numeric DEFAULT NULL,
    ContractorNet numeric DEFAULT NULL, JournalVocherOP text DEFAULT NULL, IncomingAccID text DEFAULT NULL,
    CostTaxAccID text DEFAULT NULL, CostTaxID text DEFAULT NULL, CostTaxDetales text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OwnerExtract_tb SET extractNo = $2, ContID = $3, extractDate = $4, StartDate = $5, EndDate = $6, Doc = $7,
        SubContExtractNo = $8, ContractorID = $9, HajezID = $10, Prj = $11, Remarks = $12, Detales = $13,
        Printfieled1 = $14, Printfieled2 = $15, Printfieled3 = $16, Printfieled4 = $17, Printfieled5 = $18, CostID = $19,
        rdbQty = $20, AmtIncTax = $21, HajezPercent = $22, Net = $23, Total = $24, HajezTotal = $25, TaxTotal = $26,
        WithoutTax = $27, DescAmt = $28, DescDetailes = $29, PayDown = $30, ContractorNet = $31, JournalVocherOP = $32,
        IncomingAccID = $33, CostTaxAccID = $34, CostTaxID = $35, CostTaxDetales = $36
    WHERE extractID = $1
$$;

CREATE FUNCTION addOwnerExtractDetales(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, WorkType text DEFAULT NULL,
    Unit text DEFAULT NULL, LastQty numeric DEFAULT NULL, QtyInPeriod numeric DEFAULT NULL, NetQty numeric DEFAULT NULL,
    Price numeric DEFAULT NULL, NetValue numeric DEFAULT NULL, RowID integer DEFAULT NULL, CurrentValue numeric DEFAULT NULL,
    TaxFactor text DEFAULT NULL, TaxValue numeric DEFAULT NULL, TotalIncTax numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO OwnerExtractDet_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14) $$;

-- The extract's journal lines: the owner is debited with what he owes (PrjDebit less the retention,
-- plus the tax unless the amounts include it: ContractorCredit), the retention account with the
-- retention, the income account (prjAccid) is credited with the extract's net and the tax account
-- with its tax; a discount (DescAmt, its tax DescTax) goes back to the owner; with amounts that
-- include tax, the tax is taken out of the income (TaxCostAccID, on TaxCostCenter).
CREATE FUNCTION PostOwnerExtractToJornal(Prj text DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL,
    TaxID text DEFAULT NULL, PrjDebit numeric DEFAULT NULL, ContractorCredit numeric DEFAULT NULL, TaxDebit numeric DEFAULT NULL,
    HajezCredit numeric DEFAULT NULL, Deteles text DEFAULT NULL, Doc text DEFAULT NULL, OP numeric DEFAULT NULL,
    AccDate date DEFAULT NULL, extractID integer DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL, TaxType text DEFAULT NULL,
    CostID text DEFAULT NULL, DescAmt numeric DEFAULT NULL, DescDetailes text DEFAULT NULL, DescTax numeric DEFAULT NULL,
    prjAccid text DEFAULT NULL, TaxCostAccID text DEFAULT NULL, TaxCostCenter text DEFAULT NULL, TaxCostAmt numeric DEFAULT NULL,
    TaxCostDeteles text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, OP, Project, CostID, OwnerExtractID,
        LoacalizationInEnt, TaxType, InRecycle)
    SELECT l.acc, l.d, l.c, l.det, $10, $12, 'غير مرحل', $11, $1, l.cost, $13, coalesce($14, '1'), $15, 'no'
    FROM (VALUES (1, $2, coalesce($6, 0), 0::numeric, $9, $16),
                 (2, $3, coalesce($8, 0), 0, $9, $16),
                 (3, $20, 0, coalesce($5, 0), $9, $16),
                 (4, $4, 0, coalesce($7, 0), $9, $16),
                 (5, $20, coalesce($17, 0), 0, $18, $16),
                 (6, $4, coalesce($19, 0), 0, $18, $16),
                 (7, $2, 0, coalesce($17, 0) + coalesce($19, 0), $18, $16),
                 (8, $21, coalesce($23, 0), 0, $24, $22)) AS l(n, acc, d, c, det, cost)
    WHERE coalesce(l.acc, '') <> '' AND (l.d <> 0 OR l.c <> 0)
    ORDER BY l.n
$$;

CREATE FUNCTION UpdateOwnerExtractSetting(TaxID text DEFAULT NULL, TaxPercent numeric DEFAULT NULL, Orgin text DEFAULT NULL,
    TaxType text DEFAULT NULL, chkEnglish boolean DEFAULT NULL, TaxOnIncoming boolean DEFAULT NULL,
    ErasPostInfo boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OwnerContractSetting_tb SET TaxID = $1, Tax = $2, Orgin = $3, TaxType = $4, chkEnglish = coalesce($5, false),
        rdbTaxOnIncoming = coalesce($6, true), chkErasPostInfo = coalesce($7, false)
$$;

-- ===== Subcontractor extracts =====

-- The extracts in order: 0 id, 1 number, 2 contract id, 3 date, 4 from, 5 to, 6 Doc, 7 the contract's
-- extract number, 8 remarks, 9 details, 10 subcontractor account, 11 its name, 12 retention account,
-- 13 project, 14..18 print fields, 19 cost centre, 20 its name, 21 posted, 22 by quantity,
-- 23 amounts include tax, 24 retention %, 25 net, 26 total, 27 retention, 28 tax, 29 without tax,
-- 30 discount, 31 its details, 32 advance payment, 33 the journal operation, 34 subcontractor's net,
-- 35 journal voucher operation, 36 free extract.
CREATE FUNCTION getLastExtractNo()
RETURNS TABLE(extractID integer, extractNo integer, ContID integer, extractDate date, StartDate date, EndDate date, Doc text,
    SubContExtractNo integer, Remarks text, Detales text, ContractorID text, ContractorName text, HajezID text, Prj text,
    Printfieled1 text, Printfieled2 text, Printfieled3 text, Printfieled4 text, Printfieled5 text, CostID text,
    CostName text, Post text, rdbQty boolean, AmtIncTax boolean, HajezPercent numeric, Net numeric, Total numeric,
    HajezTotal numeric, TaxTotal numeric, WithoutTax boolean, DescAmt numeric, DescDetailes text, PayDown numeric,
    OP numeric, ContractorNet numeric, JournalVocherOP text, IsFree boolean)
LANGUAGE sql STABLE AS $$
    SELECT x.extractID, x.extractNo, x.ContID, x.extractDate, x.StartDate, x.EndDate, x.Doc, x.SubContExtractNo, x.Remarks,
        x.Detales, x.ContractorID, a.AccName, x.HajezID, x.Prj, x.Printfieled1, x.Printfieled2, x.Printfieled3,
        x.Printfieled4, x.Printfieled5, x.CostID, c.CostName, coalesce(x.Post, 'غير مرحل'), coalesce(x.rdbQty, false),
        coalesce(x.AmtIncTax, false), x.HajezPercent, x.Net, x.Total, x.HajezTotal, x.TaxTotal, coalesce(x.WithoutTax, false),
        x.DescAmt, x.DescDetailes, x.PayDown,
        (SELECT e.OP FROM AccEntrace e WHERE e.Doc = x.Doc AND e.OP IS NOT NULL LIMIT 1),
        x.ContractorNet, x.JournalVocherOP, coalesce(x.IsFree, false)
    FROM Extract_tb x
    LEFT JOIN AccountTree_tb a ON a.AccID = x.ContractorID
    LEFT JOIN Cost_tb c ON c.CostID = x.CostID
    ORDER BY x.extractID
$$;

-- The next id and number, dropping an extract's lines, deleting, posting, the later extracts of a
-- contract, the journal lines to print, finding contracts: made with the subcontractor contracts' (contract_functions).

-- The contract a new extract is made on: 0 id, 1 subcontractor account, 2 its name, 3 retention
-- account, 4 project, 5 by quantity, 6 amounts include tax, 7 retention %, 8 the contract's next
-- extract number, 9 the day after the last extract's period.
CREATE FUNCTION getSubContractorNoInExtract(ContID integer DEFAULT NULL)
RETURNS TABLE(ContID integer, ContractorID text, ContractorName text, HajezID text, Prj text, rdbQty boolean,
    AmtIncTax boolean, HajezPercent numeric, NextExtractNo integer, StartDate date)
LANGUAGE sql STABLE AS $$
    SELECT c.ContID, c.ContractorID, a.AccName, c.HajezID, c.Prj, coalesce(c.rdbQty, false), coalesce(c.AmtIncTax, false),
        c.HajezPercent,
        (SELECT max(x.SubContExtractNo) + 1 FROM Extract_tb x WHERE x.ContID = c.ContID AND NOT coalesce(x.IsFree, false)),
        (SELECT max(x.EndDate) + 1 FROM Extract_tb x WHERE x.ContID = c.ContID)
    FROM SubContract_tb c LEFT JOIN AccountTree_tb a ON a.AccID = c.ContractorID
    WHERE c.ContID = $1
$$;

-- The contract's lines as a new extract's grid (as the grid's text): 0 line number, 1 work, 2 unit,
-- 3 done before (the contract's earlier extracts), 4 this period, 5 to date, 6 price, 7 value, 8 line.
CREATE FUNCTION getSubContractorDetalesInExtract(ContID integer DEFAULT NULL)
RETURNS TABLE("م" text, "البند" text, "الوحدة" text, "السابق" text, "الحالي" text, "الاجمالي" text, "السعر" text,
    "القيمة" text, "RowID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.RowID))::text, d.WorkType, d.Unit,
        trim_scale((SELECT sum(e.QtyInPeriod) FROM ExtractDet_tb e JOIN Extract_tb x ON x.extractID = e.extractID
                    WHERE x.ContID = d.ContID AND e.RowID = d.RowID))::text,
        NULL::text, NULL::text, trim_scale(d.price)::text, NULL::text, d.RowID::text
    FROM SubContractDet_tb d WHERE d.ContID = $1 ORDER BY d.RowID
$$;

-- An extract's lines, in the grid's columns (see getSubContractorDetalesInExtract).
CREATE FUNCTION getExtractDetales(extractID integer DEFAULT NULL)
RETURNS TABLE("م" text, "البند" text, "الوحدة" text, "السابق" text, "الحالي" text, "الاجمالي" text, "السعر" text,
    "القيمة" text, "RowID" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY ctid))::text, WorkType, Unit, trim_scale(LastQty)::text, trim_scale(QtyInPeriod)::text,
        trim_scale(NetQty)::text, trim_scale(Price)::text, trim_scale(NetValue)::text, RowID::text
    FROM ExtractDet_tb WHERE extractID = $1 ORDER BY ctid
$$;

CREATE FUNCTION AddExtractNo(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, ContID integer DEFAULT NULL,
    extractDate date DEFAULT NULL, StartDate date DEFAULT NULL, EndDate date DEFAULT NULL, Doc text DEFAULT NULL,
    SubContExtractNo integer DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    txtRemarks text DEFAULT NULL, Detales text DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL,
    txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL,
    CostID text DEFAULT NULL, rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    lblNet numeric DEFAULT NULL, lblTotal numeric DEFAULT NULL, lblHajezTotal numeric DEFAULT NULL, lblTaxTotal numeric DEFAULT NULL,
    IsFree boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Extract_tb (extractID, extractNo, ContID, extractDate, StartDate, EndDate, Doc, SubContExtractNo,
        ContractorID, HajezID, Prj, Remarks, Detales, Printfieled1, Printfieled2, Printfieled3, Printfieled4, Printfieled5,
        CostID, rdbQty, AmtIncTax, HajezPercent, Net, Total, HajezTotal, TaxTotal, IsFree)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24,
        $25, $26, coalesce($27, false))
$$;

CREATE FUNCTION UpdateExtractNo(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, ContID integer DEFAULT NULL,
    extractDate date DEFAULT NULL, StartDate date DEFAULT NULL, EndDate date DEFAULT NULL, Doc text DEFAULT NULL,
    SubContExtractNo integer DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL, txtPrj text DEFAULT NULL,
    txtRemarks text DEFAULT NULL, Detales text DEFAULT NULL, txtPrintfieled1 text DEFAULT NULL, txtPrintfieled2 text DEFAULT NULL,
    txtPrintfieled3 text DEFAULT NULL, txtPrintfieled4 text DEFAULT NULL, txtPrintfieled5 text DEFAULT NULL,
    CostID text DEFAULT NULL, rdbQty boolean DEFAULT NULL, chkAmtIncTax boolean DEFAULT NULL, txtHajezPercent numeric DEFAULT NULL,
    lblNet numeric DEFAULT NULL, lblTotal numeric DEFAULT NULL, lblHajezTotal numeric DEFAULT NULL, lblTaxTotal numeric DEFAULT NULL,
    chkWithoutTax boolean DEFAULT NULL, DescAmt numeric DEFAULT NULL, DescDetailes text DEFAULT NULL, PayDown numeric DEFAULT NULL,
    ContractorNet numeric DEFAULT NULL, JournalVocherOP text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Extract_tb SET extractNo = $2, ContID = $3, extractDate = $4, StartDate = $5, EndDate = $6, Doc = $7,
        SubContExtractNo = $8, ContractorID = $9, HajezID = $10, Prj = $11, Remarks = $12, Detales = $13,
        Printfieled1 = $14, Printfieled2 = $15, Printfieled3 = $16, Printfieled4 = $17, Printfieled5 = $18, CostID = $19,
        rdbQty = $20, AmtIncTax = $21, HajezPercent = $22, Net = $23, Total = $24, HajezTotal = $25, TaxTotal = $26,
        WithoutTax = $27, DescAmt = $28, DescDetailes = $29, PayDown = $30, ContractorNet = $31, JournalVocherOP = $32
    WHERE extractID = $1
$$;

CREATE FUNCTION addExtractDetales(extractID integer DEFAULT NULL, extractNo integer DEFAULT NULL, WorkType text DEFAULT NULL,
    Unit text DEFAULT NULL, LastQty numeric DEFAULT NULL, QtyInPeriod numeric DEFAULT NULL, NetQty numeric DEFAULT NULL,
    Price numeric DEFAULT NULL, NetValue numeric DEFAULT NULL, RowID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO ExtractDet_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10) $$;

-- The extract's journal lines: the project's account (slot 1 of the project) is debited with the
-- work's net (PrjDebit) and the tax account with its tax; the subcontractor is credited with what he
-- is owed (ContractorCredit) and the retention account with the retention; a discount (DescAmt, its
-- tax DescTax) is taken back from the subcontractor.
CREATE FUNCTION PostExtractToJornal(Prj text DEFAULT NULL, ContractorID text DEFAULT NULL, HajezID text DEFAULT NULL,
    TaxID text DEFAULT NULL, PrjDebit numeric DEFAULT NULL, ContractorCredit numeric DEFAULT NULL, TaxDebit numeric DEFAULT NULL,
    HajezCredit numeric DEFAULT NULL, Deteles text DEFAULT NULL, Doc text DEFAULT NULL, OP numeric DEFAULT NULL,
    AccDate date DEFAULT NULL, extractID integer DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL, TaxType text DEFAULT NULL,
    CostID text DEFAULT NULL, DescAmt numeric DEFAULT NULL, DescDetailes text DEFAULT NULL, DescTax numeric DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, OP, Project, CostID, ExtractID,
        LoacalizationInEnt, TaxType, InRecycle)
    SELECT l.acc, l.d, l.c, l.det, $10, $12, 'غير مرحل', $11, $1, $16, $13, coalesce($14, '1'), $15, 'no'
    FROM (SELECT (SELECT a.AccID FROM PrjAcc_tb a WHERE a.Prj = $1 AND a.Row = '1') AS prjacc) p,
         LATERAL (VALUES (1, p.prjacc, coalesce($5, 0), 0::numeric, $9),
                 (2, $4, coalesce($7, 0), 0, $9),
                 (3, $2, 0, coalesce($6, 0), $9),
                 (4, $3, 0, coalesce($8, 0), $9),
                 (5, $2, coalesce($17, 0) + coalesce($19, 0), 0, $18),
                 (6, p.prjacc, 0, coalesce($17, 0), $18),
                 (7, $4, 0, coalesce($19, 0), $18)) AS l(n, acc, d, c, det)
    WHERE coalesce(l.acc, '') <> '' AND (l.d <> 0 OR l.c <> 0)
    ORDER BY l.n
$$;

CREATE FUNCTION UpdateExtractSetting(TaxID text DEFAULT NULL, TaxPercent numeric DEFAULT NULL, Orgin text DEFAULT NULL,
    TaxType text DEFAULT NULL, chkEnglish boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SubContractSetting_tb SET TaxID = $1, Tax = $2, Orgin = $3, TaxType = $4, chkEnglish = coalesce($5, false)
$$;

-- An account's name (its English name when lang is 'en').
CREATE FUNCTION prj_payment_acc_name(acc text, lang text) RETURNS text
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $2 = 'en' THEN coalesce(nullif(EnName, ''), AccName) ELSE AccName END FROM AccountTree_tb WHERE AccID = $1
$$;

-- ===== Project payments (PrjPayment_tb in 42-documents.sql; lines: AccEntrace with PrjPaymentNo) =====

-- A book's payments in order: 0 number, 1 date, 2 remarks, 3 Doc, 4 id, 5 project, 6 owner,
-- 7 project value, 8 advance payment, 9 stage, 10 previous %, 11 current %, 12 net %, 13 consultant's
-- total %, 14 supervision %, 15 consultant's net, 16 consultant's %, 17 contractor's net,
-- 18..29 accounts 1..6 with their names, 30..35 amounts 1..6, 36 cost centre, 37 its name,
-- 38 details, 39 debit total, 40 credit total, 41 tax number, 42 posted, 43 account 7, 44 its name,
-- 45 amount 7.
CREATE FUNCTION getPrjPayment(PrjPaymentBookNo integer DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE(PaymentNo integer, PaymentDate date, Remarks text, Doc text, PaymentID integer, Project text, Owner text,
    PrjVal text, Adv text, StageNo text, PrevPrec text, CurentPrev text, NetPerce text, AllconsPerec text, superPerce text,
    consuNet text, ConsPerce text, ContraNet text, AccID1 text, AccName1 text, AccID2 text, AccName2 text, AccID3 text,
    AccName3 text, AccID4 text, AccName4 text, AccID5 text, AccName5 text, AccID6 text, AccName6 text, Amt1 text, Amt2 text,
    Amt3 text, Amt4 text, Amt5 text, Amt6 text, CostID text, CostName text, Deteles text, DebitTotal text, CreditTotal text,
    TaxNo text, Post text, AccID7 text, AccName7 text, Amt7 text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Doc, h.ID, h.Project, p.Owner, h.PrjVal, h.Adv, h.StageNo, h.PrevPrec,
        h.CurentPrev, h.NetPerce, h.AllconsPerec, h.superPerce, h.consuNet, h.ConsPerce, h.ContraNet,
        h.AccID1, prj_payment_acc_name(h.AccID1, $2), h.AccID2, prj_payment_acc_name(h.AccID2, $2), h.AccID3, prj_payment_acc_name(h.AccID3, $2), h.AccID4, prj_payment_acc_name(h.AccID4, $2),
        h.AccID5, prj_payment_acc_name(h.AccID5, $2), h.AccID6, prj_payment_acc_name(h.AccID6, $2), h.Amt1, h.Amt2, h.Amt3, h.Amt4, h.Amt5, h.Amt6,
        h.CostID, c.CostName, h.Deteles, h.DebitTotal, h.CreditTotal, h.TaxNo, coalesce(h.Post, 'غير مرحل'),
        h.AccID7, prj_payment_acc_name(h.AccID7, $2), h.Amt7
    FROM PrjPayment_tb h
    LEFT JOIN LATERAL (SELECT g.Owner FROM Project_gen_tb g WHERE g.ProjectName = h.Project ORDER BY g.ProjectID LIMIT 1) p ON true
    LEFT JOIN Cost_tb c ON c.CostID = h.CostID
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- The next id, the next number in book DelyBookNo (1 for an empty book: the form then takes the book's
-- first number), the posting state; a book's numbering: payments whose number is out of sequence (0
-- number, 1 the number it should have) and renumbering (db/42 document_functions).
SELECT document_functions('PrjPayment_tb', 'PrjPaymentNo', next_id => 'get_last_PrjPayment_ID() RETURNS TABLE(ID integer)',
    next_no => 'get_PrjPayment_no(DelyBookNo integer DEFAULT NULL) RETURNS TABLE(PrjPaymentNo integer)',
    post => 'post_PrjPayment_no', misnumbered => 'chck_prjpay_sort', renumber => 'sort_Prjpay_not_no');

-- The header of a new payment.
CREATE FUNCTION AddPrjPayment(PaymentNo integer DEFAULT NULL, PaymentDate date DEFAULT NULL, Doc text DEFAULT NULL,
    PaymentID integer DEFAULT NULL, PrjPaymentBookNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrjPayment_tb (VoucherNo, VoucherDate, Doc, ID, BookNo) VALUES ($1, $2, $3, $4, $5)
$$;

CREATE FUNCTION UpdatePrjPayment(PaymentNo integer DEFAULT NULL, PaymentDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Doc text DEFAULT NULL, PaymentID integer DEFAULT NULL, PrjPaymentBookNo integer DEFAULT NULL, BookName text DEFAULT NULL,
    StartNo integer DEFAULT NULL, Project text DEFAULT NULL, txtPrjVal text DEFAULT NULL, txtAdv text DEFAULT NULL,
    txtStageNo text DEFAULT NULL, txtPrevPrec text DEFAULT NULL, txtCurentPrev text DEFAULT NULL, txtNetPerce text DEFAULT NULL,
    txtAllconsPerec text DEFAULT NULL, txtsuperPerce text DEFAULT NULL, txtconsuNet text DEFAULT NULL,
    txtConsPerce text DEFAULT NULL, txtContraNet text DEFAULT NULL, txtAccID1 text DEFAULT NULL, txtAccID2 text DEFAULT NULL,
    txtAccID3 text DEFAULT NULL, txtAccID4 text DEFAULT NULL, txtAccID5 text DEFAULT NULL, txtAccID6 text DEFAULT NULL,
    txtAmt1 text DEFAULT NULL, txtAmt2 text DEFAULT NULL, txtAmt3 text DEFAULT NULL, txtAmt4 text DEFAULT NULL,
    txtAmt5 text DEFAULT NULL, txtAmt6 text DEFAULT NULL, txtCostID text DEFAULT NULL, txtDeteles text DEFAULT NULL,
    txtDebitTotal text DEFAULT NULL, txtCreditTotal text DEFAULT NULL, TaxNo text DEFAULT NULL, txtAccID7 text DEFAULT NULL,
    txtAmt7 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE PrjPayment_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = $3, Doc = $4, BookNo = $6, BookName = $7,
        StartNo = $8::text, Project = $9, PrjVal = $10, Adv = $11, StageNo = $12, PrevPrec = $13, CurentPrev = $14,
        NetPerce = $15, AllconsPerec = $16, superPerce = $17, consuNet = $18, ConsPerce = $19, ContraNet = $20,
        AccID1 = $21, AccID2 = $22, AccID3 = $23, AccID4 = $24, AccID5 = $25, AccID6 = $26, Amt1 = $27, Amt2 = $28,
        Amt3 = $29, Amt4 = $30, Amt5 = $31, Amt6 = $32, CostID = $33, Deteles = $34, DebitTotal = $35, CreditTotal = $36,
        TaxNo = $37, AccID7 = $38, Amt7 = $39
    WHERE ID = $5
$$;

-- A journal line of a payment (its fixed lines, and with IsPrjPaymentTable its table's lines).
CREATE FUNCTION add_PrjPaymentAcc_deteles(AccID text DEFAULT NULL, Debit numeric DEFAULT NULL, Credit numeric DEFAULT NULL,
    Deteles text DEFAULT NULL, Doc text DEFAULT NULL, AccDate date DEFAULT NULL, post text DEFAULT NULL,
    PrjPaymentID integer DEFAULT NULL, PrjPaymentNo integer DEFAULT NULL, TaxNo text DEFAULT NULL, CostID text DEFAULT NULL,
    Project text DEFAULT NULL, OP numeric DEFAULT NULL, TaxType text DEFAULT NULL, LoacalizationInEnt text DEFAULT NULL,
    AccBook integer DEFAULT NULL, IsPrjPaymentTable boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, PrjPaymentNo, TaxNo, CostID, Project, OP,
        TaxType, LoacalizationInEnt, AccBook, IsPrjPaymentTable, InRecycle)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, $9, nullif($10, ''), nullif($11, ''), nullif($12, ''), $13,
        nullif($14, ''), coalesce(nullif($15, ''), '1'), $16::text, coalesce($17, false), 'no')
$$;

-- A payment's table of further journal lines: 0 line number, 1 debit, 2 credit, 3 account, 4 its name,
-- 5 details (as the grid's text).
CREATE FUNCTION getPrjPaymentTable(PrjPaymentID text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("SN" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY e.AccEntraceID))::text, trim_scale(e.Debit)::text, trim_scale(e.Credit)::text,
        e.AccID, prj_payment_acc_name(e.AccID, $2), e.Deteles
    FROM AccEntrace e JOIN PrjPayment_tb h ON h.Doc = e.Doc
    WHERE h.ID::text = $1 AND e.IsPrjPaymentTable AND coalesce(e.InRecycle, 'no') <> 'yes'
    ORDER BY e.AccEntraceID
$$;

-- The payment and its journal lines.
CREATE FUNCTION DeletePrjPayment(PaymentID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AccEntrace WHERE Doc = (SELECT Doc FROM PrjPayment_tb WHERE ID::text = $1);
    DELETE FROM PrjPayment_tb WHERE ID::text = $1;
$$;

-- A project's next stage (0) and the completion its payments reached so far (1).
CREATE FUNCTION getPrjPaymentStageNo(Project text DEFAULT NULL) RETURNS TABLE(StageNo integer, PrevPrec numeric)
LANGUAGE sql STABLE AS $$
    SELECT (count(*) + 1)::integer,
        coalesce(max(CASE WHEN CurentPrev ~ '^-?[0-9.,]+$' THEN replace(CurentPrev, ',', '')::numeric END), 0)
    FROM PrjPayment_tb WHERE Project = $1 AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The book's settings: 0 tax account, 1 its name, 2 amounts include tax, 3 consultancy, 4 guarantee %,
-- 5 consultant's %, 6 supervision %, 7 consultant's total %, 8 item origin, 9 tax type, 10 document
-- name, 11 cost centre, 12 its name, 13 the payment's report (one row, empty for a new book).
CREATE FUNCTION getPrjPaymentOption(DelyBookNo text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE(TaxID text, TaxName text, IncludeTax boolean, Consut boolean, Kafala text, ConsPerceSet text,
    superPerceSet text, AllconsPerecSet text, Orgin text, TaxType text, Document text, CostID text, CostName text,
    PayReport text)
LANGUAGE sql STABLE AS $$
    SELECT o.TaxID, prj_payment_acc_name(o.TaxID, $2), coalesce(o.IncludeTax, false), coalesce(o.Consut, false), o.Kafala,
        o.ConsPerceSet, o.superPerceSet, o.AllconsPerecSet, o.Orgin, o.TaxType, o.Document, o.CostID, c.CostName, o.PayReport
    FROM (SELECT 1) one
    LEFT JOIN PrjPaymentOption_tb o ON o.DelyBookNo = $1
    LEFT JOIN Cost_tb c ON c.CostID = o.CostID
$$;

CREATE FUNCTION setPrjPaymentOption(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, txtTaxID text DEFAULT NULL,
    chkIncludeTax boolean DEFAULT NULL, rdbConsut boolean DEFAULT NULL, txtKafala text DEFAULT NULL,
    txtConsPerceSet text DEFAULT NULL, txtsuperPerceSet text DEFAULT NULL, txtAllconsPerecSet text DEFAULT NULL,
    txtOrgin text DEFAULT NULL, txtTaxType text DEFAULT NULL, CostID text DEFAULT NULL, PayReport text DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrjPaymentOption_tb VALUES ($1, $2, $3, coalesce($4, false), coalesce($5, false), $6, $7, $8, $9, $10, $11, $12, $13)
    ON CONFLICT (DelyBookNo) DO UPDATE SET Document = $2, TaxID = $3, IncludeTax = coalesce($4, false),
        Consut = coalesce($5, false), Kafala = $6, ConsPerceSet = $7, superPerceSet = $8, AllconsPerecSet = $9,
        Orgin = $10, TaxType = $11, CostID = $12, PayReport = $13
$$;

-- ===== Distributing overheads to projects =====

-- 0 overheads account, 1 its name, 2 the projects' overheads account, 3 its name, 4 cost centre, 5 its name.
CREATE FUNCTION getOutlatOption() RETURNS TABLE(MangeOutlayAccID text, MangeName text, PrjOutlayAccID text, PrjName text,
    costID text, CostName text)
LANGUAGE sql STABLE AS $$
    SELECT o.MangeOutlayAccID, a.AccName, o.PrjOutlayAccID, b.AccName, o.costID, c.CostName
    FROM OutlaySetting_tb o
    LEFT JOIN AccountTree_tb a ON a.AccID = o.MangeOutlayAccID
    LEFT JOIN AccountTree_tb b ON b.AccID = o.PrjOutlayAccID
    LEFT JOIN Cost_tb c ON c.CostID = o.costID
    LIMIT 1
$$;

CREATE FUNCTION UpdateUotlaySetting(MangeOutlayAccID text DEFAULT NULL, PrjOutlayAccID text DEFAULT NULL, costID text DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$ UPDATE OutlaySetting_tb SET MangeOutlayAccID = $1, PrjOutlayAccID = $2, costID = $3 $$;

-- The entry that moves the overheads of the period (the balance of MangeOutlayAccID from date1 to
-- date2, on cost centre costID when given) to the projects, in proportion to each project's costs
-- (the debits its journal lines carry) in the period: one debit line on PrjOutlayAccID per project
-- and the credit of the whole on the overheads account. Columns as the generated entry's lines:
-- 0 debit, 1 credit, 2 account, 3 its name, 4 details, 5 cost centre, 6 its name, 7 project.
CREATE FUNCTION InsertPrjOutlay(MangeOutlayAccID text DEFAULT NULL, PrjOutlayAccID text DEFAULT NULL, costID text DEFAULT NULL,
    Deteles text DEFAULT NULL, date1 date DEFAULT NULL, date2 date DEFAULT NULL)
RETURNS TABLE("مدين" numeric, "دائن" numeric, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "مركز الكلفة" text, "اسم المركز" text, "المشروع" text)
LANGUAGE sql STABLE AS $$
    WITH total AS (
        SELECT coalesce(sum(Debit - Credit), 0) AS amt FROM AccEntrace
        WHERE AccID = $1 AND AccDate BETWEEN $5 AND $6 AND coalesce(InRecycle, 'no') <> 'yes'
          AND (coalesce($3, '') = '' OR CostID = $3)),
    costs AS (
        SELECT Project, sum(Debit) AS c FROM AccEntrace
        WHERE coalesce(Project, '') <> '' AND AccDate BETWEEN $5 AND $6 AND coalesce(InRecycle, 'no') <> 'yes'
          AND AccID IS DISTINCT FROM $2 AND Debit > 0
        GROUP BY Project),
    shares AS (
        SELECT c.Project, round(t.amt * c.c / sum(c.c) OVER (), 2) AS amt
        FROM costs c, total t WHERE t.amt > 0)
    SELECT s.amt, 0::numeric, $2, a.AccName, $4, NULL::text, NULL::text, s.Project
    FROM shares s LEFT JOIN AccountTree_tb a ON a.AccID = $2 WHERE s.amt <> 0
    UNION ALL
    SELECT 0, sum(s.amt), $1, (SELECT AccName FROM AccountTree_tb WHERE AccID = $1), $4, nullif($3, ''),
        (SELECT CostName FROM Cost_tb WHERE CostID = $3), NULL
    FROM shares s HAVING sum(s.amt) <> 0
$$;

-- ===== Tax invoices to the project owner =====

-- The invoices in order: 0 id, 1 number, 2 date, 3 completion date, 4 stage, 5 project, 6 owner's
-- account, 7 its name, 8 subtotal, 9 tax, 10 total, 11 without tax, 12 advance payment, 13 our
-- reference, 14 your reference.
CREATE FUNCTION get_last_OwnerInv_no()
RETURNS TABLE(SaleID integer, SaleNo integer, SaleDate date, CompDate date, StageNo text, Project text, AccID text,
    AccName text, SubTotal numeric, Tax numeric, Total numeric, chkTax boolean, PayDown numeric, OurRef text, YouRef text)
LANGUAGE sql STABLE AS $$
    SELECT o.SaleID, o.SaleNo, o.SaleDate, o.CompDate, o.StageNo, o.Project, o.AccID, a.AccName, o.SubTotal, o.Tax, o.Total,
        coalesce(o.chkTax, false), o.PayDown, o.OurRef, o.YouRef
    FROM OwnerInv_tb o LEFT JOIN AccountTree_tb a ON a.AccID = o.AccID ORDER BY o.SaleID
$$;

CREATE FUNCTION get_last_OwnerInv_ID() RETURNS TABLE(SaleID integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(SaleID), 0) + 1 FROM OwnerInv_tb $$;

-- The next invoice number: of the project's invoices when numbered by project (chkSerial), else of all.
CREATE FUNCTION get_last_OwnerInv_number(Project text DEFAULT NULL, chkSerial boolean DEFAULT NULL) RETURNS TABLE(SaleNo integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(max(SaleNo), 0) + 1 FROM OwnerInv_tb WHERE NOT coalesce($2, false) OR Project = $1
$$;

CREATE FUNCTION Add_Owner_no(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO OwnerInv_tb (SaleID) VALUES ($1) ON CONFLICT DO NOTHING $$;

CREATE FUNCTION UpdateOwnerInvNo(SaleID integer DEFAULT NULL, SaleNo integer DEFAULT NULL, SaleDate date DEFAULT NULL,
    CompDate date DEFAULT NULL, StageNo text DEFAULT NULL, Project text DEFAULT NULL, AccID text DEFAULT NULL,
    SubTotal numeric DEFAULT NULL, Tax numeric DEFAULT NULL, Total numeric DEFAULT NULL, chkTax boolean DEFAULT NULL,
    PayDown numeric DEFAULT NULL, OurRef text DEFAULT NULL, YouRef text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OwnerInv_tb SET SaleNo = $2, SaleDate = $3, CompDate = $4, StageNo = $5, Project = $6, AccID = $7, SubTotal = $8,
        Tax = $9, Total = $10, chkTax = coalesce($11, false), PayDown = $12, OurRef = $13, YouRef = $14
    WHERE SaleID = $1
$$;

-- An invoice's lines (as the grid's text): 0 line number, 1..3 descriptions, 4 amount.
CREATE FUNCTION get_last_OwnerInv_deteles(ID text DEFAULT NULL)
RETURNS TABLE("م" text, "البيان" text, "البيان 1" text, "البيان 2" text, "المبلغ" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY ctid))::text, Description, Description1, Description2, trim_scale(Amount)::text
    FROM OwnerInvDet_tb WHERE SaleID::text = $1 ORDER BY ctid
$$;

CREATE FUNCTION Delete_OwnerInv_update(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM OwnerInvDet_tb WHERE SaleID = $1 $$;

CREATE FUNCTION AddOwnerInvDetales(SaleID integer DEFAULT NULL, SaleNo integer DEFAULT NULL, Description text DEFAULT NULL,
    Description1 text DEFAULT NULL, Description2 text DEFAULT NULL, Amount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO OwnerInvDet_tb VALUES ($1, $2, $3, $4, $5, $6) $$;

CREATE FUNCTION DeleteOwnerInv(SaleID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM OwnerInvDet_tb WHERE SaleID = $1;
    DELETE FROM OwnerInv_tb WHERE SaleID = $1;
$$;

-- 0 numbered by project, 1..2 print switches, 3 English, 4 report, 5..6 fixed details, 7 tax %.
CREATE FUNCTION getOwnerInvOption() RETURNS TABLE(ChkSerial boolean, chk1 boolean, chk2 boolean, chkEn boolean, Report text,
    Detels1 text, Detels2 text, TaxPersent text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(ChkSerial, false), coalesce(chk1, false), coalesce(chk2, false), coalesce(chkEn, false), Report, Detels1,
        Detels2, TaxPersent
    FROM OwnerInvOption_tb LIMIT 1
$$;

CREATE FUNCTION UpdateOnerInvOption(ChkSerial boolean DEFAULT NULL, chk1 boolean DEFAULT NULL, Report text DEFAULT NULL,
    chk2 boolean DEFAULT NULL, chkEn boolean DEFAULT NULL, Detels1 text DEFAULT NULL, Detels2 text DEFAULT NULL,
    TaxPersent text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE OwnerInvOption_tb SET ChkSerial = coalesce($1, false), chk1 = coalesce($2, false), Report = $3,
        chk2 = coalesce($4, false), chkEn = coalesce($5, false), Detels1 = $6, Detels2 = $7, TaxPersent = $8
$$;

-- A project's details for printing: 0 owner, 1 address, 2 end date.
CREATE FUNCTION getPrjDelToPrint(prj text DEFAULT NULL) RETURNS TABLE(Owner text, Address text, EndDate date)
LANGUAGE sql STABLE AS $$ SELECT Owner, Address, EndDate FROM Project_gen_tb WHERE ProjectName = $1 ORDER BY ProjectID LIMIT 1 $$;

-- Supplier invoices (frmSupVocher, BL/SupDely): one invoice gathers a supplier's receipt notes
-- (DelyIn_tb); SupVocherDely_tb holds which notes each invoice carries.
CREATE TABLE SupVocher_tb (
    SupVocherNo integer PRIMARY KEY,
    Doc text,
    Post text DEFAULT 'غير مرحل',
    VoucherDate date,
    Remarks text,
    AccID text,
    Descount numeric DEFAULT 0,
    TaxAmount text,
    VoucherInfo text,
    Sno text
);
CREATE TABLE SupVocherDely_tb (
    SupVocherNo integer,
    Doc text,
    PRIMARY KEY (SupVocherNo, Doc)
);
-- The supplier invoice a receipt note was put on; it stays while the note is off the invoice for an
-- edit, so saving the note can offer to put it back (frmDelyIn: column 13 of get_last_delyIn_no).
ALTER TABLE DelyIn_tb ADD COLUMN SupVocherNo integer;
ALTER TABLE DelyInDetail_tb ADD COLUMN InRecycle text DEFAULT 'no';

-- The receipt notes to invoice (Inv = false) or already invoiced (Inv = true), each filter left
-- NULL matching all; month is the note's month number.
CREATE FUNCTION get_sup_dely_to_invoice(AccID text DEFAULT NULL, date date DEFAULT NULL, date1 date DEFAULT NULL,
    date2 date DEFAULT NULL, delyNo text DEFAULT NULL, delySno text DEFAULT NULL, Book text DEFAULT NULL,
    month text DEFAULT NULL, Inv boolean DEFAULT NULL)
RETURNS TABLE("Doc" text, "Post" text, "Date" date, "AccID" text, "AccName" text, "Sno" text, "GenTotal" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.Doc, d.Post, d.VoucherDate, d.AccID, a.AccName, d.Sno, d.GenTotal FROM DelyIn_tb d
    LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE coalesce(d.InRecycle, 'no') = 'no' AND coalesce(d.Invoiced, false) = coalesce($9, false)
      AND ($1 IS NULL OR d.AccID = $1) AND ($2 IS NULL OR d.VoucherDate = $2)
      AND ($3 IS NULL OR d.VoucherDate >= $3) AND ($4 IS NULL OR d.VoucherDate <= $4)
      AND ($5 IS NULL OR d.VoucherNo::text = $5) AND ($6 IS NULL OR d.Sno = $6)
      AND ($7 IS NULL OR d.BookNo::text = $7) AND ($8 IS NULL OR extract(month FROM d.VoucherDate)::text = $8)
    ORDER BY d.VoucherDate, d.Doc
$$;

-- The number the next supplier invoice takes.
CREATE FUNCTION get_Sup_dely_ID() RETURNS TABLE(SupVocherNo integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(SupVocherNo), 0) + 1 FROM SupVocher_tb $$;

-- The suppliers with receipt notes not yet invoiced.
CREATE FUNCTION get_sup_to_invoice() RETURNS TABLE(AccID text, AccName text)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT d.AccID, a.AccName FROM DelyIn_tb d LEFT JOIN AccountTree_tb a ON a.AccID = d.AccID
    WHERE coalesce(d.InRecycle, 'no') = 'no' AND NOT coalesce(d.Invoiced, false) ORDER BY 1
$$;

-- Opens supplier invoice SupVocherNo (its Doc, state, date and supplier), once.
CREATE FUNCTION add_sup_dely_to_invoice(SupVocherNo integer DEFAULT NULL, Doc text DEFAULT NULL, Post text DEFAULT NULL,
    Date date DEFAULT NULL, AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SupVocher_tb (SupVocherNo, Doc, Post, VoucherDate, AccID) VALUES ($1, $2, coalesce($3, 'غير مرحل'), $4, $5)
    ON CONFLICT (SupVocherNo) DO NOTHING
$$;

-- Receipt note Doc goes on supplier invoice SupVocherNo and counts as invoiced.
CREATE FUNCTION update_dely_in_invoiced(SupVocherNo integer DEFAULT NULL, Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO SupVocherDely_tb VALUES ($1, $2) ON CONFLICT DO NOTHING;
    UPDATE DelyIn_tb SET Invoiced = true, SupVocherNo = $1 WHERE Doc = $2;
$$;

-- A receipt note taken off its supplier invoice is to invoice again.
CREATE FUNCTION Cancel_delyIn_invoiced(Doc text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM SupVocherDely_tb WHERE Doc = $1;
    UPDATE DelyIn_tb SET Invoiced = false, SupVocherNo = NULL WHERE Doc = $1;
$$;

-- Marks (selInv) or unmarks (Unsel) a receipt note in the list.
CREATE FUNCTION update_sup_dely_select(selInv boolean DEFAULT NULL, Doc text DEFAULT NULL, Unsel boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$ UPDATE DelyIn_tb SET RowCheck = coalesce($1, false) AND NOT coalesce($3, false) WHERE Doc = $2 $$;

CREATE FUNCTION update_tax_in_sup_voucher(SupVocherNo integer DEFAULT NULL, lblTaxAmount text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE SupVocher_tb SET TaxAmount = $2 WHERE SupVocherNo = $1 $$;

-- The supplier invoices as the form reads them: 0 number, 1 Doc, 2 state, 3 date, 4 remarks,
-- 5 supplier, 6 its name, 7 discount, 8 tax, 9 voucher info, 10 serial, 11 the invoice's place counted
-- from 1 (the batch print finds its first invoice by SupVocherNo and starts there).
CREATE FUNCTION get_last_sup_vocher_no()
RETURNS TABLE("SupVocherNo" integer, Doc text, "الحالة" text, "التاريخ" date, "البيان" text, AccID text, AccName text,
    Descount numeric, TaxAmount text, VoucherInfo text, Sno text, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT v.SupVocherNo, v.Doc, v.Post, v.VoucherDate, v.Remarks, v.AccID, a.AccName, v.Descount, v.TaxAmount,
        v.VoucherInfo, v.Sno, row_number() OVER (ORDER BY v.SupVocherNo)
    FROM SupVocher_tb v LEFT JOIN AccountTree_tb a ON a.AccID = v.AccID ORDER BY v.SupVocherNo
$$;

-- The receipt notes of an invoice: 0 date, 1 Doc, 2 the note's total with its tax (the invoice posts it
-- less the taxes, which go on their own lines), 3 remarks, 4 book, 5..9 taxes 1..5.
CREATE FUNCTION get_last_sup_Vocher_deteles(SupVocherNo integer DEFAULT NULL)
RETURNS TABLE("التاريخ" date, "المستند" text, "المبلغ" numeric, "البيان" text, "الدفتر" integer,
    "ضريبة1" numeric, "ضريبة2" numeric, "ضريبة3" numeric, "ضريبة4" numeric, "ضريبة5" numeric)
LANGUAGE sql STABLE AS $$
    SELECT d.VoucherDate, d.Doc,
        coalesce(d.GenTotal, (SELECT coalesce(sum(l.Qty1 * l.Price - coalesce(l.RowDescount, 0)), 0) FROM DelyInDetail_tb l
            WHERE l.Doc = d.Doc AND coalesce(l.InRecycle, 'no') <> 'yes') + coalesce(sales_num(d.lblTaxAmount), 0)),
        d.Remarks, d.BookNo,
        coalesce(NULLIF(d.lblTax1Value1, '')::numeric, 0), coalesce(NULLIF(d.lblTax1Value2, '')::numeric, 0),
        coalesce(NULLIF(d.lblTax1Value3, '')::numeric, 0), coalesce(NULLIF(d.lblTax1Value4, '')::numeric, 0),
        coalesce(NULLIF(d.lblTax1Value5, '')::numeric, 0)
    FROM SupVocherDely_tb s JOIN DelyIn_tb d ON d.Doc = s.Doc WHERE s.SupVocherNo = $1 ORDER BY d.VoucherDate, d.Doc
$$;

-- The invoices already carrying serial Sno: 0 number, 1 Doc.
CREATE FUNCTION chk_sNo_inSupVoucher(Sno text DEFAULT NULL) RETURNS TABLE(SupVocherNo integer, Doc text)
LANGUAGE sql STABLE AS $$ SELECT SupVocherNo, Doc FROM SupVocher_tb WHERE Sno = $1 $$;

-- Posting: the supplier is credited with the invoice's amount without tax; each line of its receipt
-- notes debits the line's account (with its cost centre and project) with its value before tax; the
-- invoice's discount is credited to the discount account (accounts setting '3'); the invoice is posted.
CREATE FUNCTION Post_sup_Vocher(SupVocherNo integer DEFAULT NULL, Doc text DEFAULT NULL, Date date DEFAULT NULL,
    OP integer DEFAULT NULL, Deteles text DEFAULT NULL, Credit numeric DEFAULT NULL, Sno text DEFAULT NULL,
    AccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, OP, SNo)
    VALUES (trim($8), 0, coalesce($6, 0), $5, $2, $3, 'مرحل', 'no', $4, trim($7));
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, OP, SNo, OtherAccID, CostID, Project)
    SELECT l.OtherAcc, sum(l.Qty1 * l.Price - coalesce(l.RowDescount, 0)), 0, $5, $2, $3, 'مرحل', 'no', $4, trim($7), trim($8),
        l.CostID, l.Project
    FROM SupVocherDely_tb s JOIN DelyInDetail_tb l ON l.Doc = s.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    WHERE s.SupVocherNo = $1 GROUP BY l.OtherAcc, l.CostID, l.Project;
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, OP, SNo, OtherAccID)
    SELECT (SELECT a.AccID FROM AccSetting_tb a WHERE a.ID = '3'), 0, v.Descount, $5, $2, $3, 'مرحل', 'no', $4, trim($7), trim($8)
    FROM SupVocher_tb v WHERE v.SupVocherNo = $1 AND coalesce(v.Descount, 0) <> 0;
    UPDATE SupVocher_tb SET Post = 'مرحل' WHERE SupVocherNo = $1;
$$;

-- One journal line of the invoice (a tax against the supplier, each side in its own call).
CREATE FUNCTION add_Debit_acc_to_sup_voucher(SupVocherNo integer DEFAULT NULL, Doc text DEFAULT NULL,
    Date date DEFAULT NULL, OP integer DEFAULT NULL, Deteles text DEFAULT NULL, Debit numeric DEFAULT NULL,
    AccID text DEFAULT NULL, Credit numeric DEFAULT NULL, OtherAccID text DEFAULT NULL, Sno text DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, OP, OtherAccID, SNo)
    VALUES ($7, coalesce($6, 0), coalesce($8, 0), $5, $2, $3, 'مرحل', 'no', $4, $9, trim($10))
$$;

CREATE FUNCTION Post_Tax_sup_Vocher(AccID text DEFAULT NULL, Doc text DEFAULT NULL, Date date DEFAULT NULL,
    OP integer DEFAULT NULL, Deteles text DEFAULT NULL, Credit numeric DEFAULT NULL, Debit numeric DEFAULT NULL,
    OtherAccID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccEntrace (AccID, Debit, Credit, Deteles, Doc, AccDate, post, InRecycle, OP, OtherAccID)
    VALUES ($1, coalesce($7, 0), coalesce($6, 0), $5, $2, $3, 'مرحل', 'no', $4, $8)
$$;

CREATE FUNCTION Update_SupVocher(SupVocherNo integer DEFAULT NULL, Descount numeric DEFAULT NULL, Date date DEFAULT NULL,
    Remarks text DEFAULT NULL, VoucherInfo text DEFAULT NULL, Sno text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE SupVocher_tb SET Descount = coalesce($2, 0), VoucherDate = $3, Remarks = trim($4), VoucherInfo = trim($5),
        Sno = trim($6) WHERE SupVocherNo = $1
$$;

CREATE FUNCTION cance_sup_vocher_Post(SupVocherNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE SupVocher_tb SET Post = 'غير مرحل' WHERE SupVocherNo::text = $1 $$;

-- Deleting an invoice sets its receipt notes free to invoice again.
CREATE FUNCTION delete_sup_vocher(SupVocherNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE DelyIn_tb SET Invoiced = false, SupVocherNo = NULL WHERE SupVocherNo::text = $1
        OR Doc IN (SELECT Doc FROM SupVocherDely_tb WHERE SupVocherNo::text = $1);
    DELETE FROM SupVocherDely_tb WHERE SupVocherNo::text = $1;
    DELETE FROM SupVocher_tb WHERE SupVocherNo::text = $1;
$$;
-- ===== Material receipt note (goods in, frmDelyIn) =====
-- The note (DelyIn_tb, db/42) and its lines (DelyInDetail_tb); the notes do not post.
-- The next id and the next number of a book, a new note's header, its lines dropped before they are
-- written again, the recycle bin, renumbering the book (the notes have no journal lines, so the number
-- column named for them there is the purchases' one and meets none), the book's numbers out of order (db/42).
SELECT document_functions('DelyIn_tb', 'PruchNo', lines => 'DelyInDetail_tb', book_arg => 'DelyBookNo',
    next_id => 'get_last_delyIn_ID', next_no => 'get_DelyIn_no', new_header => 'add_delyIn_no', resave => true,
    drop_lines => 'delete_delyIn_for_update', recycle => 'sent_delyIn_no_to_recycle',
    recycle_lines => 'sent_delyIn_deteles_to_recycle', renumber => 'sort_delyIn_no', out_of_order => 'chck_delyIn_sort');

-- The header as saved: error '1' while its lines are being written, '0' once they are.
CREATE FUNCTION update_delyIn_no(DelyNo integer DEFAULT NULL, DelyDate date DEFAULT NULL, Remarks text DEFAULT NULL,
    Doc text DEFAULT NULL, DelyBookNo integer DEFAULT NULL, DelyNamber text DEFAULT NULL, AccID text DEFAULT NULL,
    Descount text DEFAULT NULL, error text DEFAULT NULL, chkTax1 boolean DEFAULT NULL, chkTax2 boolean DEFAULT NULL,
    chkTax3 boolean DEFAULT NULL, chkTax4 boolean DEFAULT NULL, chkTax5 boolean DEFAULT NULL,
    lblTax1Value1 text DEFAULT NULL, lblTax1Value2 text DEFAULT NULL, lblTax1Value3 text DEFAULT NULL,
    lblTax1Value4 text DEFAULT NULL, lblTax1Value5 text DEFAULT NULL, lblTaxAmount text DEFAULT NULL,
    Loacalization text DEFAULT NULL, GenTotal text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE DelyIn_tb SET VoucherNo = $1, VoucherDate = $2, Remarks = rtrim($3), BookNo = $5, DelyNamber = $6, AccID = $7,
        Descount = coalesce(sales_num($8), 0), error = $9, chkTax1 = $10, chkTax2 = $11, chkTax3 = $12, chkTax4 = $13,
        chkTax5 = $14, lblTax1Value1 = $15, lblTax1Value2 = $16, lblTax1Value3 = $17, lblTax1Value4 = $18,
        lblTax1Value5 = $19, lblTaxAmount = $20, Loacalization = $21, GenTotal = sales_num($22),
        AccName = (SELECT a.AccName FROM AccountTree_tb a WHERE a.AccID = $7)
    WHERE Doc = $4
$$;

-- A line of note Doc (its id PruchID, its number PruchNo).
CREATE FUNCTION add_delyIn_deteles(PrdID text DEFAULT NULL, Unit text DEFAULT NULL, Qty11 text DEFAULT NULL,
    Qty22 text DEFAULT NULL, Qty33 text DEFAULT NULL, Price1 text DEFAULT NULL, StockBook text DEFAULT NULL,
    AccDate date DEFAULT NULL, PruchNo integer DEFAULT NULL, PruchID integer DEFAULT NULL, Doc text DEFAULT NULL,
    Remarks text DEFAULT NULL, Cost text DEFAULT NULL, Prj text DEFAULT NULL, OtherAcc text DEFAULT NULL,
    Line text DEFAULT NULL, TaxFaxtor text DEFAULT NULL, TaxAmount text DEFAULT NULL, NetWTax text DEFAULT NULL,
    RowDescount text DEFAULT NULL, Loacalization text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DelyInDetail_tb (PrdID, Unit, Qty1, Qty2, Qty3, Price, StockBook, AccDate, VoucherNo, ID, Doc, Remarks,
        CostID, Project, OtherAcc, Line, TaxFaxtor, TaxAmount, NetWTax, RowDescount, Loacalization)
    VALUES ($1, $2, coalesce(sales_num($3), 0), coalesce(sales_num($4), 0), coalesce(sales_num($5), 0),
        coalesce(sales_num($6), 0), $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, sales_num($18), sales_num($19),
        sales_num($20), coalesce($21, '1'))
$$;

-- The receipt notes of a book, as the form reads them: 0 number, 1 date, 2 remarks, 3 project,
-- 4 Doc, 5 book, 6 id, 7 book name, 8 supplier account, 9 its name, 10 discount, 11 delivery
-- number, 12 start number, 13 the supplier invoice it is on ('0' none), 14 save mark (0 saved whole), 15 invoiced, 16-20 the taxes
-- applied, 21-25 their amounts, 26 tax total, 27 origin, 28 its name; the book dialogs read column 0 only.
DROP FUNCTION get_last_delyIn_no(integer);
CREATE FUNCTION get_last_delyIn_no(DelyBookNo integer DEFAULT NULL)
RETURNS TABLE("DelyNo" integer, "DelyDate" date, "Remarks" text, "Project" text, "Doc" text, "BookNo" integer,
    "DelyID" integer, "BookName" text, "AccID" text, "AccName" text, "Descount" text, "DelyNamber" text, "StartNo" text,
    "SupVocherNo" text, "error" text, "Invoiced" boolean, "chkTax1" boolean, "chkTax2" boolean, "chkTax3" boolean,
    "chkTax4" boolean, "chkTax5" boolean, "lblTax1Value1" text, "lblTax1Value2" text, "lblTax1Value3" text,
    "lblTax1Value4" text, "lblTax1Value5" text, "lblTaxAmount" text, "Loacalization" text, "Origin" text)
LANGUAGE sql STABLE AS $$
    SELECT h.VoucherNo, h.VoucherDate, h.Remarks, h.Project, h.Doc, h.BookNo, h.ID, h.BookName, h.AccID, a.AccName,
        coalesce(h.Descount, 0)::text, h.DelyNamber, h.StartNo, coalesce(h.SupVocherNo, 0)::text, h.error, coalesce(h.Invoiced, false),
        coalesce(h.chkTax1, false), coalesce(h.chkTax2, false), coalesce(h.chkTax3, false), coalesce(h.chkTax4, false),
        coalesce(h.chkTax5, false), h.lblTax1Value1, h.lblTax1Value2, h.lblTax1Value3, h.lblTax1Value4, h.lblTax1Value5,
        h.lblTaxAmount, coalesce(h.Loacalization, '1'), o.Origin
    FROM DelyIn_tb h
    LEFT JOIN AccountTree_tb a ON a.AccID = h.AccID
    LEFT JOIN ItemOrigin_tb o ON o.ID::text = h.Loacalization
    WHERE h.BookNo = $1 AND coalesce(h.InRecycle, 'no') <> 'yes'
    ORDER BY h.VoucherNo, h.ID
$$;

-- The lines of note Doc (the form sends its id) in the grid's columns: 0 row, 1 item, 2 its name,
-- 3 unit, 4-6 quantities, 7 price, 8 value, 9 line, 10 other account, 11 its name, 12 cost
-- centre, 13 its name, 14 project, 15 remarks, 16 discount, 17 tax factor, 18 tax, 19 net with tax.
CREATE FUNCTION get_last_delyIn_deteles(Doc text DEFAULT NULL)
RETURNS TABLE("م" text, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية 1" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "السطر" text, "الحساب المقابل" text, "اسم الحساب" text,
    "مركز التكلفة" text, "اسم المركز" text, "المشروع" text, "ملاحظات" text, "الخصم" text, "معامل الضريبة" text,
    "الضريبة" text, "الصافي مع الضريبة" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY l.LineID))::text, l.PrdID, p.ProductName, l.Unit, l.Qty1::text,
        nullif(l.Qty2, 0)::text, nullif(l.Qty3, 0)::text, l.Price::text,
        (coalesce(l.Qty1, 0) * coalesce(l.Price, 0))::text, l.Line, l.OtherAcc, a.AccName, l.CostID, c.CostName,
        l.Project, l.Remarks, l.RowDescount::text, l.TaxFaxtor, l.TaxAmount::text, l.NetWTax::text
    FROM DelyIn_tb h
    JOIN DelyInDetail_tb l ON l.Doc = h.Doc AND coalesce(l.InRecycle, 'no') <> 'yes'
    LEFT JOIN Product_tb p ON p.ProductCode = l.PrdID
    LEFT JOIN AccountTree_tb a ON a.AccID = l.OtherAcc
    LEFT JOIN Cost_tb c ON c.CostID = l.CostID
    WHERE h.ID::text = $1
    ORDER BY l.LineID
$$;

-- ===== Estimated project cost (frmprojectEstimatedCost, BL/projectEstimatedCost) =====
CREATE FUNCTION projectEstimatedCostNo() RETURNS TABLE("No" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(No), 0) + 1 FROM projectEstimatedCost_tb $$;
CREATE FUNCTION projectEstimatedCost_no(No integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO projectEstimatedCost_tb (No) VALUES ($1) ON CONFLICT DO NOTHING $$;
-- The cards: 0 number, 1 project, 2 remarks.
CREATE FUNCTION get_last_projectEstimatedCostNo()
RETURNS TABLE("الرقم" integer, "المشروع" text, "البيان" text)
LANGUAGE sql STABLE AS $$ SELECT No, Prj, Remarks FROM projectEstimatedCost_tb ORDER BY No $$;
-- The items of card No in the grid's columns: 0 row, 1 cost centre, 2 its name, 3 amount.
CREATE FUNCTION getLast_projectEstimatedCostDetales(No integer DEFAULT NULL)
RETURNS TABLE("م" text, "مركز الكلفة" text, "اسم المركز" text, "المبلغ" text)
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER (ORDER BY d.LineID))::text, d.CostID, c.CostName, d.Amount::text
    FROM projectEstimatedCostDet_tb d LEFT JOIN Cost_tb c ON c.CostID = d.CostID
    WHERE d.No = $1 ORDER BY d.LineID
$$;
-- The other cards already holding project Prj: 0 their number.
CREATE FUNCTION chkPrjinprojectEstimatedCost(Prj text DEFAULT NULL, No integer DEFAULT NULL) RETURNS TABLE("No" integer)
LANGUAGE sql STABLE AS $$ SELECT No FROM projectEstimatedCost_tb WHERE Prj = $1 AND No IS DISTINCT FROM $2 ORDER BY No $$;
-- Every detail cost centre card No does not list yet is added to it, with no amount.
CREATE FUNCTION insertCosttoprojectEstimatedCostDetales(No integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO projectEstimatedCostDet_tb (No, CostID)
    SELECT $1, c.CostID FROM Cost_tb c
    WHERE c.Type = 'حساب تفصيلي' AND NOT EXISTS (SELECT 1 FROM projectEstimatedCostDet_tb d WHERE d.No = $1 AND d.CostID = c.CostID)
    ORDER BY c.CostID
$$;
CREATE FUNCTION deleteprojectEstimatedCostDetales(No integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM projectEstimatedCostDet_tb WHERE No = $1 $$;
-- One item of card No; the amount comes as the grid shows it (group separators, maybe empty).
CREATE FUNCTION insertprojectEstimatedCostDetales(No integer DEFAULT NULL, CostID text DEFAULT NULL, Amount text DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$ INSERT INTO projectEstimatedCostDet_tb (No, CostID, Amount) VALUES ($1, trim($2), sales_num($3)) $$;
CREATE FUNCTION UpdateprojectEstimatedCostNo(No integer DEFAULT NULL, Prj text DEFAULT NULL, Remarks text DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO projectEstimatedCost_tb (No, Prj, Remarks) VALUES ($1, trim($2), trim($3))
    ON CONFLICT (No) DO UPDATE SET Prj = EXCLUDED.Prj, Remarks = EXCLUDED.Remarks
$$;
CREATE FUNCTION DeleteprojectEstimatedCostNo(No integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM projectEstimatedCostDet_tb WHERE No = $1;
    DELETE FROM projectEstimatedCost_tb WHERE No = $1;
$$;
-- The card of project Prj: 0 its place among the cards (from 1), 1 its number.
CREATE FUNCTION search_projectEstimatedCostNo(Prj text DEFAULT NULL) RETURNS TABLE("Position" bigint, "No" integer)
LANGUAGE sql STABLE AS $$
    SELECT pos, No FROM (SELECT No, Prj, row_number() OVER (ORDER BY No) AS pos FROM projectEstimatedCost_tb) t
    WHERE Prj = $1 ORDER BY pos LIMIT 1
$$;

-- ===== Receipt notes on supplier invoices (frmDelyIn, frmSupVocher) =====
-- A receipt note on a posted supplier invoice can't be edited or deleted: 0 that invoice's number.
-- A note on an invoice not posted is taken off it for the edit (it keeps the invoice's number).
CREATE FUNCTION check_Cancel_delyIn_invoiced_to_edit(Doc text DEFAULT NULL) RETURNS TABLE("SupVocherNo" integer)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT v.SupVocherNo FROM SupVocherDely_tb s JOIN SupVocher_tb v ON v.SupVocherNo = s.SupVocherNo
        WHERE s.Doc = $1 AND v.Post = 'مرحل';
    IF NOT FOUND THEN
        DELETE FROM SupVocherDely_tb WHERE SupVocherDely_tb.Doc = $1;
        UPDATE DelyIn_tb SET Invoiced = false WHERE DelyIn_tb.Doc = $1;
    END IF;
END $$;
-- The state of supplier invoice SupVocherNo: 0 'مرحل' once posted.
CREATE FUNCTION chek_sup_vocher_post(SupVocherNo integer DEFAULT NULL) RETURNS TABLE("Post" text)
LANGUAGE sql STABLE AS $$ SELECT coalesce(Post, 'غير مرحل') FROM SupVocher_tb WHERE SupVocherNo = $1 $$;
-- Receipt note Doc goes back on supplier invoice SupVocherNo.
CREATE FUNCTION return_delyIn_to_supVocher(Doc text DEFAULT NULL, SupVocherNo integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT update_dely_in_invoiced($2, $1) $$;
-- The supplier invoice of Doc: 0 its number, 1 its place among the invoices (from 1).
CREATE FUNCTION search_Sup_vocher_doc(Doc text DEFAULT NULL) RETURNS TABLE("SupVocherNo" integer, "Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT SupVocherNo, pos FROM (SELECT SupVocherNo, Doc, row_number() OVER (ORDER BY SupVocherNo) AS pos FROM SupVocher_tb) t
    WHERE Doc = $1
$$;
-- Which of item PrdID's units (0-based) is called unit; no row when none is.
CREATE FUNCTION unit_index(PrdID text DEFAULT NULL, unit text DEFAULT NULL) RETURNS TABLE("UnitIndex" integer)
LANGUAGE sql STABLE AS $$
    SELECT CASE $2 WHEN p.Unit1 THEN 0 WHEN p.Unit2 THEN 1 ELSE 2 END FROM Product_tb p
    WHERE p.ProductCode = $1 AND $2 IN (p.Unit1, p.Unit2, p.Unit3)
$$;
-- The account Acc is one of a project's accounts (a receipt note's line on it needs a cost centre and a project).
CREATE FUNCTION CheckPrjSelectInDelyIN(Acc text DEFAULT NULL) RETURNS TABLE("Prj" text)
LANGUAGE sql STABLE AS $$ SELECT Prj FROM PrjAcc_tb WHERE AccID = $1 $$;

-- A receipt-note book's options: 0 document name, 1 remarks, 2 second quantity, 3 third quantity,
-- 4 cost centre, 5 project, 6 tax factor, 7 tax, 8 net with tax, 9 report, 10 default price.
CREATE TABLE DelyInOption_tb (
    DelyBookNo text PRIMARY KEY,
    Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean, Cost boolean, Prj text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, ReportName text, CmbDefultPrice text
);
CREATE FUNCTION get_delyIn_option(DelyBookNo text DEFAULT NULL)
RETURNS TABLE(Document text, chkRemarks boolean, chkQty boolean, chkQty3 boolean, Cost boolean, Prj text,
    chkTaxFact boolean, chkTax boolean, chkNetWtax boolean, ReportName text, CmbDefultPrice text)
LANGUAGE sql STABLE AS $$
    SELECT Document, chkRemarks, chkQty, chkQty3, Cost, Prj, chkTaxFact, chkTax, chkNetWtax, ReportName, CmbDefultPrice
    FROM DelyInOption_tb WHERE DelyBookNo = $1
$$;
CREATE FUNCTION updat_dllyIn_option(DelyBookNo text DEFAULT NULL, Document text DEFAULT NULL, Cost boolean DEFAULT NULL,
    chkRemarks boolean DEFAULT NULL, Prj text DEFAULT NULL, chkQty3 boolean DEFAULT NULL, chkQty boolean DEFAULT NULL,
    chkTaxFact boolean DEFAULT NULL, chkNetWtax boolean DEFAULT NULL, chkTax boolean DEFAULT NULL,
    ReportName text DEFAULT NULL, CmbDefultPrice text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO DelyInOption_tb VALUES ($1, $2, $4, $7, $6, $3, $5, $8, $10, $9, $11, $12)
    ON CONFLICT (DelyBookNo) DO UPDATE SET Document = EXCLUDED.Document, chkRemarks = EXCLUDED.chkRemarks,
        chkQty = EXCLUDED.chkQty, chkQty3 = EXCLUDED.chkQty3, Cost = EXCLUDED.Cost, Prj = EXCLUDED.Prj,
        chkTaxFact = EXCLUDED.chkTaxFact, chkTax = EXCLUDED.chkTax, chkNetWtax = EXCLUDED.chkNetWtax,
        ReportName = EXCLUDED.ReportName, CmbDefultPrice = EXCLUDED.CmbDefultPrice
$$;
-- The first card a receipt note's lines name wrongly: 0 the card, 1 why: '1' no such account,
-- '2' no such item, '3' no such cost centre, '4' no such project, '5' the account belongs to
-- another project, '6' a project's account with no project.
CREATE FUNCTION CheckCardValidateDelyIn(Doc text DEFAULT NULL) RETURNS TABLE("Card" text, "Why" text)
LANGUAGE sql STABLE AS $$
    WITH l AS (SELECT * FROM DelyInDetail_tb WHERE Doc = $1 AND coalesce(InRecycle, 'no') <> 'yes')
    SELECT card, why FROM (
        SELECT l.LineID, 1 AS k, l.OtherAcc AS card, '1' AS why FROM l
            WHERE nullif(l.OtherAcc, '') IS NOT NULL AND NOT EXISTS (SELECT 1 FROM AccountTree_tb a WHERE a.AccID = l.OtherAcc)
        UNION ALL SELECT l.LineID, 2, l.PrdID, '2' FROM l
            WHERE nullif(l.PrdID, '') IS NOT NULL AND NOT EXISTS (SELECT 1 FROM Product_tb p WHERE p.ProductCode = l.PrdID)
        UNION ALL SELECT l.LineID, 3, l.CostID, '3' FROM l
            WHERE nullif(l.CostID, '') IS NOT NULL AND NOT EXISTS (SELECT 1 FROM Cost_tb c WHERE c.CostID = l.CostID)
        UNION ALL SELECT l.LineID, 4, l.Project, '4' FROM l
            WHERE nullif(l.Project, '') IS NOT NULL AND NOT EXISTS (SELECT 1 FROM Project_gen_tb p WHERE p.ProjectName = l.Project)
        UNION ALL SELECT l.LineID, 5, l.OtherAcc, '5' FROM l
            WHERE nullif(l.Project, '') IS NOT NULL AND EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.OtherAcc)
              AND NOT EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.OtherAcc AND p.Prj = l.Project)
        UNION ALL SELECT l.LineID, 6, l.OtherAcc, '6' FROM l
            WHERE nullif(l.Project, '') IS NULL AND EXISTS (SELECT 1 FROM PrjAcc_tb p WHERE p.AccID = l.OtherAcc)
    ) t ORDER BY t.LineID, t.k LIMIT 1
$$;
