-- Functions of the start path and the main window: login, users and rights, admin options,
-- company row, the cached cards frmMain loads (Gen.loadCard), printing switches, sessions.
-- One function per stored procedure the program runs; arguments are the C# parameter names
-- without "@", all DEFAULT NULL; result columns in the order the callers read them.

-- ===== Compatibility for raw SQL the program sends as-is =====

-- T-SQL ISNULL(a, b) (DonglePermmision.Check_OP_count: select isnull(max(OP+1),1) from AccEntrace).
CREATE FUNCTION isnull(a anycompatible, b anycompatible) RETURNS anycompatible
LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(a, b)';

-- T-SQL sysobjects: the program's functions as procedures (Gen.UserTerminalStoredProcedureExists).
CREATE VIEW sysobjects AS
SELECT p.proname::text AS name, 'P'::text AS type FROM pg_proc p
WHERE p.pronamespace = 'public'::regnamespace;

-- ===== Login and users =====

-- One user row as the user procedures return it: 0 name, 1 password, 2 ID (1 = administrator),
-- 3 may unpost, 4 read only, 5 may post, 6 may set the "checked" mark, 7 sees cost prices, 8 may change the cash account.
CREATE VIEW UserRow_v AS
SELECT UserName AS "UserName", Password AS "Password", ID AS "ID", Unpost AS "Unpost", ReadOnly AS "ReadOnly",
       Post AS "Post", ChkCkecked AS "ChkCkecked", ShowCostPrice AS "ShowCostPrice", ModfiyCashAcc AS "ModfiyCashAcc"
FROM Users_tb;

-- Login: the user's row when name and encrypted password match, no row otherwise.
CREATE FUNCTION check_user(UserName text DEFAULT NULL, Password text DEFAULT NULL) RETURNS SETOF UserRow_v
LANGUAGE sql STABLE AS $$ SELECT * FROM UserRow_v WHERE "UserName" = $1 AND "Password" = $2 $$;

-- Login by password only (admin option 0): the row of the user with that encrypted password.
CREATE FUNCTION get_user_by_pass(Password text DEFAULT NULL) RETURNS SETOF UserRow_v
LANGUAGE sql STABLE AS $$ SELECT * FROM UserRow_v WHERE "Password" = $1 ORDER BY "ID" LIMIT 1 $$;

-- The user's row; callers test column 2 = "1" for the administrator and read the right flags 3..8.
CREATE FUNCTION chech_admin_user("user" text DEFAULT NULL) RETURNS SETOF UserRow_v
LANGUAGE sql STABLE AS $$ SELECT * FROM UserRow_v WHERE "UserName" = $1 $$;

-- All users with their rights.
CREATE FUNCTION get_user() RETURNS SETOF UserRow_v
LANGUAGE sql STABLE AS $$ SELECT * FROM UserRow_v ORDER BY "ID" $$;

-- User names for the permissions screen (column 0).
CREATE FUNCTION GetUserListForPermessions() RETURNS TABLE("UserName" text)
LANGUAGE sql STABLE AS $$ SELECT UserName FROM Users_tb ORDER BY ID $$;

-- A row when the name is already taken (checked before adding a user).
CREATE FUNCTION chech_user_add(UserName text DEFAULT NULL) RETURNS TABLE("UserName" text)
LANGUAGE sql STABLE AS $$ SELECT UserName FROM Users_tb WHERE UserName = $1 $$;

-- A row when another user (not ID) already has the name.
CREATE FUNCTION chech_user_Update(UserName text DEFAULT NULL, ID text DEFAULT NULL) RETURNS TABLE("UserName" text)
LANGUAGE sql STABLE AS $$ SELECT UserName FROM Users_tb WHERE UserName = $1 AND ID <> $2::integer $$;

-- Adds a user (password as sent: the encrypted form) with an empty menu-rights row.
CREATE FUNCTION add_user(UserName text DEFAULT NULL, Password text DEFAULT NULL, Unpost boolean DEFAULT NULL,
    ReadOnly boolean DEFAULT NULL, Post boolean DEFAULT NULL, ChkCkecked boolean DEFAULT NULL,
    ShowCostPrice boolean DEFAULT NULL, ModfiyCashAcc boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Users_tb (UserName, Password, Unpost, ReadOnly, Post, ChkCkecked, ShowCostPrice, ModfiyCashAcc)
    VALUES ($1, $2, coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false), coalesce($7, false), coalesce($8, false));
    INSERT INTO MenuPermission_tb (UserName) VALUES ($1) ON CONFLICT DO NOTHING;
$$;

-- Updates user ID; UserName1 is the old name, renamed in the rights tables too.
CREATE FUNCTION update_user(UserName text DEFAULT NULL, Password text DEFAULT NULL, ID text DEFAULT NULL,
    Unpost boolean DEFAULT NULL, ReadOnly boolean DEFAULT NULL, Post boolean DEFAULT NULL, UserName1 text DEFAULT NULL,
    ChkCkecked boolean DEFAULT NULL, ShowCostPrice boolean DEFAULT NULL, ModfiyCashAcc boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE Users_tb SET UserName = $1, Password = $2, Unpost = coalesce($4, false), ReadOnly = coalesce($5, false),
        Post = coalesce($6, false), ChkCkecked = coalesce($8, false), ShowCostPrice = coalesce($9, false),
        ModfiyCashAcc = coalesce($10, false)
    WHERE ID = $3::integer;
    UPDATE MenuPermission_tb SET UserName = $1 WHERE UserName = $7 AND $1 <> $7;
    UPDATE UserCmdSecure_tb SET UserName = $1 WHERE UserName = $7 AND $1 <> $7;
$$;

-- Deletes user ID (never the administrator, ID 1) and the rights of UserName1.
CREATE FUNCTION delete_user(ID text DEFAULT NULL, UserName1 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM MenuPermission_tb WHERE UserName = $2 AND $1::integer <> 1;
    DELETE FROM UserCmdSecure_tb WHERE UserName = $2 AND $1::integer <> 1;
    DELETE FROM Users_tb WHERE ID = $1::integer AND ID <> 1;
$$;

-- ===== Sessions =====

-- Signs the user in on CrrentPC for CurrentDB, or, with CrrentPC NULL (log-off), signs the user out of CurrentDB.
CREATE FUNCTION Coon_desCon_User(UserName text DEFAULT NULL, CurrentDB text DEFAULT NULL, CrrentPC text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM CurrentUser_tb WHERE UserName = $1 AND CurrentDB = $2 AND ($3 IS NULL OR CurrentPC = $3);
    INSERT INTO CurrentUser_tb (UserName, CurrentDB, CurrentPC) SELECT $1, $2, $3 WHERE $3 IS NOT NULL;
$$;

-- Users signed in to CurrentDB (backup/restore go on only when this is the one user).
CREATE FUNCTION get_current_user(CurrentDB text DEFAULT NULL)
RETURNS TABLE("UserName" text, "CurrentPC" text, "CurrentDB" text, "LoginTime" timestamp)
LANGUAGE sql STABLE AS $$ SELECT UserName, CurrentPC, CurrentDB, LoginTime FROM CurrentUser_tb WHERE CurrentDB = $1 ORDER BY LoginTime $$;

-- ===== Menu rights =====

-- The user's menu-rights row: column 0 user name, columns 1..228 the flags (no row: none stored yet).
CREATE FUNCTION get_menu_permmesions(userName text DEFAULT NULL) RETURNS SETOF MenuPermission_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM MenuPermission_tb WHERE UserName = $1 $$;

-- Creates an all-false rights row for a user who has none; returns the new row.
CREATE FUNCTION add_user_permissions_to_empty(UserName text DEFAULT NULL) RETURNS SETOF MenuPermission_tb
LANGUAGE sql AS $$ INSERT INTO MenuPermission_tb (UserName) VALUES ($1) ON CONFLICT DO NOTHING RETURNING * $$;

-- Sets every NULL flag of the user's rights row to false.
CREATE FUNCTION update_null_permmision(UserName text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE (SELECT 'UPDATE MenuPermission_tb SET ' || string_agg(format('%1$I = coalesce(%1$I, false)', column_name), ', ')
                    || ' WHERE UserName = $1'
             FROM information_schema.columns
             WHERE table_schema = 'public' AND table_name = 'menupermission_tb' AND data_type = 'boolean')
    USING $1;
END $$;

-- Stores a user's whole rights row. The call has 229 parameters, more than a PostgreSQL function
-- may declare (100), so it takes them as one JSON object {"UserName": ..., "Back_Up": true, ...}.
CREATE FUNCTION update_menu_permesion(params jsonb DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM MenuPermission_tb WHERE UserName = (SELECT value FROM jsonb_each_text($1) WHERE lower(key) = 'username');
    INSERT INTO MenuPermission_tb
    SELECT * FROM jsonb_populate_record(NULL::MenuPermission_tb, (SELECT jsonb_object_agg(lower(key), value) FROM jsonb_each($1)));
$$;

-- Copies the rights row of UserDestination (the source) onto UserTarget.
CREATE FUNCTION copyUserMenuePermmisions(UserTarget text DEFAULT NULL, UserDestination text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM MenuPermission_tb WHERE UserName = $1 AND EXISTS (SELECT 1 FROM MenuPermission_tb WHERE UserName = $2);
    INSERT INTO MenuPermission_tb
    SELECT (jsonb_populate_record(s, jsonb_build_object('username', $1))).* FROM MenuPermission_tb s WHERE s.UserName = $2;
$$;

-- ===== Document command rights (Gen.UserCmdMsg) =====

-- Rights of "user" on one document type: 0 Arabic name, 1 English name, 2 add, 3 edit, 4 delete,
-- 5 settings/options. Without a stored right the administrator (ID 1) may, others may not.
CREATE FUNCTION getUserSecureCmdPermission("user" text DEFAULT NULL, VocherID integer DEFAULT NULL)
RETURNS TABLE("VocherName" text, "VocherNameEn" text, "UserAdd" boolean, "UserEdit" boolean, "UserDelete" boolean, "SetAndOptiion" boolean)
LANGUAGE sql STABLE AS $$
    SELECT v.VocherName, v.VocherNameEn, coalesce(p.UserAdd, a.adm), coalesce(p.UserEdit, a.adm),
           coalesce(p.UserDelete, a.adm), coalesce(p.SetAndOptiion, a.adm)
    FROM VocherSecure_tb v
    CROSS JOIN (SELECT EXISTS (SELECT 1 FROM Users_tb WHERE UserName = $1 AND ID = 1) AS adm) a
    LEFT JOIN UserCmdSecure_tb p ON p.VocherID = v.VocherID AND p.UserName = $1
    WHERE v.VocherID = $2
$$;

-- The same rights for every document type, in VocherID order.
CREATE FUNCTION getUserSecureNenue("user" text DEFAULT NULL)
RETURNS TABLE("VocherName" text, "VocherNameEn" text, "UserAdd" boolean, "UserEdit" boolean, "UserDelete" boolean, "SetAndOptiion" boolean)
LANGUAGE sql STABLE AS $$
    SELECT r.* FROM VocherSecure_tb v, getUserSecureCmdPermission($1, v.VocherID) r ORDER BY v.VocherID
$$;

-- Stores the user's rights on the document type named VocherName (Arabic or English name).
CREATE FUNCTION UpdateCmdSecure(UserName text DEFAULT NULL, VocherName text DEFAULT NULL, UserAdd boolean DEFAULT NULL,
    UserEdit boolean DEFAULT NULL, UserDelete boolean DEFAULT NULL, SetAndOptiion boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO UserCmdSecure_tb
    SELECT $1, VocherID, coalesce($3, false), coalesce($4, false), coalesce($5, false), coalesce($6, false)
    FROM VocherSecure_tb WHERE $2 IN (VocherName, VocherNameEn)
    ON CONFLICT (UserName, VocherID) DO UPDATE
    SET UserAdd = EXCLUDED.UserAdd, UserEdit = EXCLUDED.UserEdit, UserDelete = EXCLUDED.UserDelete, SetAndOptiion = EXCLUDED.SetAndOptiion;
$$;

-- Gives the user a rights row for every document type that has none (all rights for the administrator, none otherwise).
CREATE FUNCTION UpdateEmptyCmdSecre("user" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO UserCmdSecure_tb
    SELECT $1, v.VocherID, a.adm, a.adm, a.adm, a.adm
    FROM VocherSecure_tb v CROSS JOIN (SELECT EXISTS (SELECT 1 FROM Users_tb WHERE UserName = $1 AND ID = 1) AS adm) a
    ON CONFLICT DO NOTHING;
$$;

-- Copies the document rights of UserDestination (the source) onto UserTarget.
CREATE FUNCTION copyUserCmdSecure(UserTarget text DEFAULT NULL, UserDestination text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM UserCmdSecure_tb WHERE UserName = $1 AND EXISTS (SELECT 1 FROM UserCmdSecure_tb WHERE UserName = $2);
    INSERT INTO UserCmdSecure_tb SELECT $1, VocherID, UserAdd, UserEdit, UserDelete, SetAndOptiion
    FROM UserCmdSecure_tb WHERE UserName = $2;
$$;

-- ===== Administrator options =====

-- The options row: 0 user by password, 1 back-dated documents, 2 print unposted, 3 print more than once,
-- 4 bind DB to licence, 5 licence text, 6 duplicate account names.
CREATE FUNCTION get_admin_option()
RETURNS TABLE("chkJunPass" boolean, "chkInsertDate" boolean, "chkPrintUnPost" boolean, "chkPrintMultiCopy" boolean,
              "chkJunkDB" boolean, "LNo" text, "chkAllowDupAcc" boolean)
LANGUAGE sql STABLE AS $$
    SELECT chkJunPass, chkInsertDate, chkPrintUnPost, chkPrintMultiCopy, chkJunkDB, LNo, chkAllowDupAcc FROM AdminOption_tb LIMIT 1
$$;

-- Stores the options row.
CREATE FUNCTION update_admin_option(chkJunPass boolean DEFAULT NULL, chkInsertDate boolean DEFAULT NULL,
    chkPrintUnPost boolean DEFAULT NULL, chkPrintMultiCopy boolean DEFAULT NULL, chkJunkDB boolean DEFAULT NULL,
    LNo text DEFAULT NULL, chkAllowDupAcc boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AdminOption_tb;
    INSERT INTO AdminOption_tb VALUES (coalesce($1, false), coalesce($2, false), coalesce($3, false),
        coalesce($4, false), coalesce($5, false), $6, coalesce($7, false));
$$;

-- ===== Company (owner) row =====

-- The company row; see Owner_tb for what each of the 28 columns means.
CREATE FUNCTION get_owner()
RETURNS TABLE("CoNameArb" text, "CoNameEn" text, "Tel" text, "Fax" text, "AddressArb" text, "AddressEn" text,
    "PoBox" text, "AlarmDay" text, "openBook" text, "ActiveChicqueAlarm" text, "ActiveBackUp" text,
    "chkHideSearch" boolean, "chkDateNow" boolean, "SharingFolder" text, "PrintAfterPost" boolean, "TaxNo" text,
    "digitAcc" text, "DigitStock" text, "AccDigitFormat" text, "StockDigitFormat" text, "PrevewDB" text,
    "ChkExpiryDateAlarm" boolean, "ExpiryDateAlarm" text, "DocPeriodAlarm" boolean, "TaxWeb" text,
    "chkStaementDefult" boolean, "chkUpdateOp" boolean, "chlLoadTraialBalance" boolean)
LANGUAGE sql STABLE AS $$
    SELECT CoNameArb, CoNameEn, Tel, Fax, AddressArb, AddressEn, PoBox, AlarmDay, openBook, ActiveChicqueAlarm,
        ActiveBackUp, chkHideSearch, chkDateNow, SharingFolder, PrintAfterPost, TaxNo, digitAcc, DigitStock,
        AccDigitFormat, StockDigitFormat, PrevewDB, ChkExpiryDateAlarm, ExpiryDateAlarm, DocPeriodAlarm, TaxWeb,
        chkStaementDefult, chkUpdateOp, chlLoadTraialBalance
    FROM Owner_tb ORDER BY ID LIMIT 1
$$;

-- Stores the company row and settings (creates it when missing).
CREATE FUNCTION add_owner(CoNameArb text DEFAULT NULL, CoNameEn text DEFAULT NULL, Tel text DEFAULT NULL,
    Fax text DEFAULT NULL, AddressArb text DEFAULT NULL, AddressEn text DEFAULT NULL, PoBox text DEFAULT NULL,
    ActiveChicqueAlarm text DEFAULT NULL, AlarmDay text DEFAULT NULL, openBook text DEFAULT NULL,
    ActiveBackUp text DEFAULT NULL, chkHideSearch boolean DEFAULT NULL, chkDateNow boolean DEFAULT NULL,
    PrintAfterPost boolean DEFAULT NULL, TaxNo text DEFAULT NULL, digitAcc text DEFAULT NULL, DigitStock text DEFAULT NULL,
    AccDigitFormat text DEFAULT NULL, StockDigitFormat text DEFAULT NULL, PrevewDB text DEFAULT NULL,
    ChkExpiryDateAlarm boolean DEFAULT NULL, ExpiryDateAlarm text DEFAULT NULL, DocPeriodAlarm boolean DEFAULT NULL,
    TaxWeb text DEFAULT NULL, chkStaementDefult boolean DEFAULT NULL, chkUpdateOp boolean DEFAULT NULL,
    chlLoadTraialBalance boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Owner_tb (ID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM Owner_tb);
    UPDATE Owner_tb SET CoNameArb = $1, CoNameEn = $2, Tel = $3, Fax = $4, AddressArb = $5, AddressEn = $6, PoBox = $7,
        ActiveChicqueAlarm = $8, AlarmDay = $9, openBook = $10, ActiveBackUp = $11, chkHideSearch = coalesce($12, false),
        chkDateNow = coalesce($13, false), PrintAfterPost = coalesce($14, false), TaxNo = $15, digitAcc = $16,
        DigitStock = $17, AccDigitFormat = $18, StockDigitFormat = $19, PrevewDB = $20,
        ChkExpiryDateAlarm = coalesce($21, false), ExpiryDateAlarm = $22, DocPeriodAlarm = coalesce($23, false),
        TaxWeb = $24, chkStaementDefult = coalesce($25, false), chkUpdateOp = coalesce($26, false),
        chlLoadTraialBalance = coalesce($27, false)
    WHERE ID = (SELECT min(ID) FROM Owner_tb);
$$;

-- Stores the company logo.
CREATE FUNCTION Add_logo(Logo bytea DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Owner_tb SET Logo = $1 WHERE ID = (SELECT min(ID) FROM Owner_tb) $$;

-- The company logo (column 0).
CREATE FUNCTION get_logo() RETURNS TABLE("Logo" bytea)
LANGUAGE sql STABLE AS $$ SELECT Logo FROM Owner_tb ORDER BY ID LIMIT 1 $$;

-- Stores the attachments folder (get_owner column 13).
CREATE FUNCTION update_sharing_folder(SharingFolder text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Owner_tb SET SharingFolder = $1 $$;

-- Stores the previous year's database name (get_owner column 20).
CREATE FUNCTION UpdatePrevewDB(PrevewDB text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Owner_tb SET PrevewDB = $1 $$;

-- ===== Cached cards (Gen.loadCard) =====

-- Account card for pickers (frmMain.AccCard): 0 code, 1 name (English name when Lang is 'en'),
-- 2 type, 3 balance (NULL when hidden from the user), 4 English name; accounts blocked for the user are left out.
CREATE FUNCTION get_acc_name(UserName text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("الرمز" text, "اسم الحساب" text, "النوع" text, "الرصيد" numeric, "الاسم الانكليزي" text)
LANGUAGE sql STABLE AS $$
    SELECT AccID, CASE WHEN $2 = 'en' THEN coalesce(nullif(EnName, ''), AccName) ELSE AccName END, Type,
           CASE WHEN $1 = ANY (string_to_array(UserBalanceBlock, ',')) THEN NULL ELSE coalesce(Balance, 0) END, EnName
    FROM AccountTree_tb
    WHERE NOT coalesce($1 = ANY (string_to_array(userBlocked, ',')), false)
    ORDER BY AccID
$$;

-- English account card (frmMain.AccCardEN): the same columns with English headers, 4 Arabic name.
CREATE FUNCTION get_acc_name_EN(UserName text DEFAULT NULL)
RETURNS TABLE("Account No" text, "Account Name" text, "Type" text, "Balance" numeric, "Arabic Name" text)
LANGUAGE sql STABLE AS $$ SELECT "الرمز", "اسم الحساب", "النوع", "الرصيد", AccName
    FROM get_acc_name($1, 'en') JOIN AccountTree_tb ON AccID = "الرمز" ORDER BY 1 $$;

-- Remembered remark texts (column 0), for autocomplete.
CREATE FUNCTION get_remarks() RETURNS TABLE("Remarks" text)
LANGUAGE sql STABLE AS $$ SELECT Remarks FROM Remarks_tb ORDER BY Remarks $$;

-- Remembers a remark text.
CREATE FUNCTION add_remarks(Remarks text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO Remarks_tb SELECT $1 WHERE coalesce(trim($1), '') <> '' ON CONFLICT DO NOTHING $$;

-- Projects whose name or number is (else contains) prj ('' = all), for pickers (frmMain.prjCard):
-- 0 name (English name when lang is 'en'), 1 number, 2 owner, 3 start, 4 end.
CREATE FUNCTION get_all_prj_gen_search(prj text DEFAULT NULL, lang text DEFAULT NULL)
RETURNS TABLE("اسم المشروع" text, "رقم المشروع" text, "المالك" text, "تاريخ البدء" date, "تاريخ الانتهاء" date)
LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN $2 = 'en' THEN coalesce(nullif(PrjEnName, ''), ProjectName) ELSE ProjectName END,
           PrjNo, Owner, StartDate, EndDate
    FROM Project_gen_tb
    WHERE CASE WHEN EXISTS (SELECT 1 FROM Project_gen_tb WHERE $1 IN (ProjectName, PrjEnName, PrjNo)) THEN $1 IN (ProjectName, PrjEnName, PrjNo)
               ELSE coalesce($1, '') = '' OR ProjectName ILIKE '%' || $1 || '%' OR PrjEnName ILIKE '%' || $1 || '%' OR PrjNo ILIKE '%' || $1 || '%' END
    ORDER BY ProjectID
$$;

-- Item card (frmMain.PrdCard): 0 code, 1 name (English name when Lang is 'en'), 2 unit, 3 balance,
-- 4 English name, 5 barcode.
CREATE FUNCTION get_prd(Lang text DEFAULT NULL)
RETURNS TABLE("رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الرصيد" numeric, "الاسم الانكليزي" text, "الباركود" text)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, CASE WHEN $1 = 'en' THEN coalesce(nullif(EnName, ''), ProductName) ELSE ProductName END,
           Unit1, coalesce(PrdBalance, 0), EnName, Parcode
    FROM Product_tb ORDER BY ProductCode
$$;

-- English item card (frmMain.PrdCardEN): the same columns with English headers, 4 Arabic name.
CREATE FUNCTION get_prd_en()
RETURNS TABLE("Item Code" text, "Item Name" text, "Unit" text, "Balance" numeric, "Arabic Name" text, "Barcode" text)
LANGUAGE sql STABLE AS $$
    SELECT ProductCode, coalesce(nullif(EnName, ''), ProductName), Unit1, coalesce(PrdBalance, 0), ProductName, Parcode
    FROM Product_tb ORDER BY ProductCode
$$;

-- Cost centres whose code is (else whose code or name contains) cost ('' = all), for pickers (frmMain.CostCard):
-- 0 code, 1 name (English name when Lang is 'en'), 2 balance, 3 type.
CREATE FUNCTION get_coast_search(cost text DEFAULT NULL, Lang text DEFAULT NULL)
RETURNS TABLE("رمز مركز الكلفة" text, "اسم مركز الكلفة" text, "الرصيد" numeric, "النوع" text)
LANGUAGE sql STABLE AS $$
    SELECT CostID, CASE WHEN $2 = 'en' THEN coalesce(nullif(EnName, ''), CostName) ELSE CostName END,
           coalesce(Balance, 0), Type
    FROM Cost_tb
    WHERE CASE WHEN EXISTS (SELECT 1 FROM Cost_tb WHERE CostID = $1) THEN CostID = $1
               ELSE coalesce($1, '') = '' OR CostID ILIKE '%' || $1 || '%' OR CostName ILIKE '%' || $1 || '%' OR EnName ILIKE '%' || $1 || '%' END
    ORDER BY CostID
$$;

-- Tax settings of every item (frmMain.taxDT, looked up by ProductCode): 0..4 exempt from tax 1..5,
-- 5 code, 6 tax on profit margin, 7 zero-rated, 8 own tax percentage, 9 price includes tax, 10 tax type,
-- 11 commission per quantity, 12 commission amount. Columns 0 and 8 are read by name as taxIncTax and
-- taxPercent (frmMKRPOSBrowse), the others by position.
CREATE FUNCTION get_prd_Tax_cheked()
RETURNS TABLE("taxIncTax" boolean, "WithOutTax1" boolean, "WithOutTax2" boolean, "WithOutTax3" boolean,
    "WithOutTax4" boolean, "ProductCode" text, "TaxProfitmargin" boolean, "ChkTaxZero" boolean, "taxPercent" integer,
    "priceIncTax" boolean, "TaxType" text, "chkQtyCom" boolean, "txtComAmt" numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(WithOutTax, false), coalesce(WithOutTax1, false), coalesce(WithOutTax2, false),
           coalesce(WithOutTax3, false), coalesce(WithOutTax4, false), ProductCode, coalesce(TaxProfitmargin, false),
           coalesce(ChkTaxZero, false), nullif(prdTax, 0), coalesce(priceIncTax, false), TaxType,
           coalesce(chkQtyCom, false), txtComAmt
    FROM Product_tb
$$;

-- Purchase cost of each serial-numbered item (frmMain.CostBySerialDT): 0 item code followed by the
-- serial number, 1 unit price of its latest purchase line.
CREATE FUNCTION getCostBySerial() RETURNS TABLE("PrdID" text, "Cost" numeric)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT ON (PrdID || SerialNumber) PrdID || SerialNumber, Price1
    FROM AccEntrace
    WHERE PruchNo IS NOT NULL AND PrdID IS NOT NULL AND coalesce(SerialNumber, '') <> ''
    ORDER BY PrdID || SerialNumber, AccDate DESC, AccEntraceID DESC
$$;

-- ===== Printing switches =====

-- The FastReport row: 0 use FastReport, 1..50 template per report (frmFastReport's order).
CREATE FUNCTION getFastReportRpt() RETURNS SETOF FastReportRpt_tb
LANGUAGE sql STABLE AS $$ SELECT * FROM FastReportRpt_tb LIMIT 1 $$;

-- Stores the FastReport row.
CREATE FUNCTION updateFastReportRpt(
    IsUseFastReport boolean DEFAULT NULL, SalesInvoice text DEFAULT NULL, PurchasesInvoice text DEFAULT NULL, RSalesInvoice text DEFAULT NULL,
    RPurchasesInvoice text DEFAULT NULL, Deliveryvoucher text DEFAULT NULL, TransferMaterials text DEFAULT NULL, MaterialsInput text DEFAULT NULL,
    MaterialsOutput text DEFAULT NULL, StartingBalances text DEFAULT NULL, Quotation text DEFAULT NULL, SalesOrder text DEFAULT NULL,
    PurchaseOrder text DEFAULT NULL, StockAdjustment text DEFAULT NULL, Production text DEFAULT NULL, OpeningEntry text DEFAULT NULL,
    EntryVoucher text DEFAULT NULL, JournalFund text DEFAULT NULL, RecCachReceipt text DEFAULT NULL, PayCachReceipt text DEFAULT NULL,
    RecChkReceipt text DEFAULT NULL, PayChkReceipt text DEFAULT NULL, AccountStatement text DEFAULT NULL, ServiceInvoice text DEFAULT NULL,
    ChkAccountStatement text DEFAULT NULL, chkList text DEFAULT NULL, AccountBalance text DEFAULT NULL, TrialBalance text DEFAULT NULL,
    AsmTrialBalance text DEFAULT NULL, FinalAcc text DEFAULT NULL, StartChic text DEFAULT NULL, MatchingBook text DEFAULT NULL,
    DebitNot text DEFAULT NULL, CreditNot text DEFAULT NULL, CrnPurchases text DEFAULT NULL, CrnSales text DEFAULT NULL,
    AnalyticalProjects text DEFAULT NULL, SynthesisProjects text DEFAULT NULL, ProjectsResult text DEFAULT NULL, CostCenterStatement text DEFAULT NULL,
    CostCenterBalance text DEFAULT NULL, ReceiptMaterials text DEFAULT NULL, SupInvoice text DEFAULT NULL, ProjectRec text DEFAULT NULL,
    Attach1 text DEFAULT NULL, Attach2 text DEFAULT NULL, Attach3 text DEFAULT NULL, Attach4 text DEFAULT NULL,
    Timecard text DEFAULT NULL, PrjOwnerInv text DEFAULT NULL, PrdRecuest text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM FastReportRpt_tb;
    INSERT INTO FastReportRpt_tb VALUES (coalesce($1, false),
    $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20,
    $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38, $39, $40,
    $41, $42, $43, $44, $45, $46, $47, $48, $49, $50, $51);
$$;

-- The three templates chosen for a document type in a book (one row, NULLs when none is chosen);
-- the first falls back to the FastReport row's template of that name (Attach1..4, TrialBalance, ...).
CREATE FUNCTION getFastReportVoucher(Vocher text DEFAULT NULL, book text DEFAULT NULL)
RETURNS TABLE("FastReportName1" text, "FastReportName2" text, "FastReportName3" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(f.FastReportName1, (SELECT to_jsonb(r) ->> lower($1) FROM FastReportRpt_tb r LIMIT 1)), f.FastReportName2, f.FastReportName3
    FROM (SELECT 1) one LEFT JOIN FastReportVoucher_tb f ON f.Vocher = $1 AND f.book = coalesce($2, '')
$$;

-- Stores the templates of a document type in a book.
CREATE FUNCTION updateFastReportVoucher(Vocher text DEFAULT NULL, FastReportName1 text DEFAULT NULL,
    FastReportName2 text DEFAULT NULL, FastReportName3 text DEFAULT NULL, book text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO FastReportVoucher_tb VALUES ($1, coalesce($5, ''), $2, $3, $4)
    ON CONFLICT (Vocher, book) DO UPDATE
    SET FastReportName1 = EXCLUDED.FastReportName1, FastReportName2 = EXCLUDED.FastReportName2, FastReportName3 = EXCLUDED.FastReportName3;
$$;
