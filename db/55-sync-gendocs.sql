-- Tables and functions of general documents (PLDOC), branch / head-office
-- synchronisation (PL/AltenixSync) and the data mirror (PL/ALTENIXDataMerror).
-- Same conventions as 10-start.sql.

-- ===== Tables =====

-- The names documents are kept for: employees (IsEmp true: birth date, nationality, job) and
-- general documents (IsEmp false: a description).
CREATE TABLE DocNames_tb (
    Name_ID serial PRIMARY KEY,
    Name text NOT NULL,
    DateBirth date,
    Nat text,
    Job text,
    description text,
    IsEmp boolean NOT NULL DEFAULT false
);

-- A recorded document of a name: number, issue and expiry dates, place, document type.
CREATE TABLE DocEntry_tb (
    Doc_ID serial PRIMARY KEY,
    name_ID integer NOT NULL REFERENCES DocNames_tb (Name_ID),
    Doc_no text,
    IsuueDate date,
    Expire_date date,
    Isuue_location text,
    Doc_Name_ID text
);

-- Branch / head-office synchronisation settings (one row): 0 head-office mode (a company never set up
-- as a branch is the head office), 1 head office's licence number, 2..5 automatic sync of the branch's
-- records to the head office / reading them at the head office and their minutes, 6 head office's
-- database, 7..8 branch records limited to one licence. The main window reads it at each login.
CREATE TABLE AltenixSyncSetup (
    ID integer PRIMARY KEY DEFAULT 1 CHECK (ID = 1),
    SyncType boolean NOT NULL DEFAULT true,
    MainLicNo text NOT NULL DEFAULT '',
    chkBrunchToCenter boolean NOT NULL DEFAULT false,
    txtBrunchTime text NOT NULL DEFAULT '',
    chkReadFromBrunch boolean NOT NULL DEFAULT false,
    txtCenterTime text NOT NULL DEFAULT '',
    CenterDbName text NOT NULL DEFAULT '',
    chkBrunchLicNo boolean NOT NULL DEFAULT false,
    txtBrunchLicNo text NOT NULL DEFAULT ''
);
INSERT INTO AltenixSyncSetup DEFAULT VALUES;

-- The branches' licences (ten rows to fill in); journal rows synchronised from an active branch
-- carry its licence (AccEntrace.LicSrcNo).
CREATE TABLE AltenixSyncBrunchLicNo (
    ID integer PRIMARY KEY,
    LicNo text NOT NULL DEFAULT '',
    BrunchName text NOT NULL DEFAULT '',
    IsActive boolean NOT NULL DEFAULT false
);
INSERT INTO AltenixSyncBrunchLicNo (ID) SELECT generate_series(1, 10);

-- Data mirror settings (one row): 0 sender mode, 1..2 sender and receiver databases for sending,
-- 3 receiver's licence number, 4..5 receiver and sender databases for receiving.
CREATE TABLE DataMerrorSet (
    ID integer PRIMARY KEY DEFAULT 1 CHECK (ID = 1),
    SenderMode boolean NOT NULL DEFAULT true,
    S_SenderDataeBase text NOT NULL DEFAULT '',
    S_ReceverDataBase text NOT NULL DEFAULT '',
    ReceverLicNo text NOT NULL DEFAULT '',
    R_ReceverDataBase text NOT NULL DEFAULT '',
    R_SenderDataeBase text NOT NULL DEFAULT ''
);
INSERT INTO DataMerrorSet DEFAULT VALUES;

-- ===== General documents =====

-- General documents in entry order: 0 id, 1 name, 2 description.
CREATE FUNCTION get_gen_doc() RETURNS TABLE("الرقم" integer, "اسم الوثيقة" text, "ملاحظات" text)
LANGUAGE sql STABLE AS $$ SELECT Name_ID, Name, description FROM DocNames_tb WHERE NOT IsEmp ORDER BY Name_ID $$;

CREATE FUNCTION add_gen_doc(Gen_doc_name text DEFAULT NULL, description text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO DocNames_tb (Name, description, IsEmp) VALUES ($1, $2, false) $$;

CREATE FUNCTION update_gen_doc(Gen_doc_name text DEFAULT NULL, description text DEFAULT NULL, gen_docID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE DocNames_tb SET Name = $1, description = $2 WHERE NOT IsEmp AND Name_ID::text = $3 $$;

-- ===== Names (employees and general documents) =====

-- A name already taken among the employees (isemp) or the general documents: 0 id, 1 name.
CREATE FUNCTION chek_name_add(Name text DEFAULT NULL, isemp boolean DEFAULT NULL)
RETURNS TABLE("Name_ID" integer, "Name" text)
LANGUAGE sql STABLE AS $$ SELECT Name_ID, Name FROM DocNames_tb WHERE Name = $1 AND IsEmp = coalesce($2, false) $$;

-- The same, leaving out the row Name_ID itself (keeping one's own name is no duplicate).
CREATE FUNCTION chek_name_update(Name text DEFAULT NULL, Name_ID text DEFAULT NULL, isemp boolean DEFAULT NULL)
RETURNS TABLE("Name_ID" integer, "Name" text)
LANGUAGE sql STABLE AS $$
    SELECT n.Name_ID, n.Name FROM DocNames_tb n
    WHERE n.Name = $1 AND n.IsEmp = coalesce($3, false) AND n.Name_ID::text IS DISTINCT FROM $2
$$;

-- A name and its record number (1-based, in entry order among the names of the same kind):
-- 0 name, 1 record number. isEmp NULL: either kind.
CREATE FUNCTION search_name_by_name(Name text DEFAULT NULL, isEmp boolean DEFAULT NULL)
RETURNS TABLE("Name" text, "RowNo" bigint)
LANGUAGE sql STABLE AS $$
    SELECT r.Name, r.n FROM (
        SELECT Name, row_number() OVER (PARTITION BY IsEmp ORDER BY Name_ID) AS n, IsEmp
        FROM DocNames_tb) r
    WHERE r.Name = $1 AND ($2 IS NULL OR r.IsEmp = $2)
$$;

-- Documents recorded for the name (a name with documents can't be deleted).
CREATE FUNCTION check_doc_to_delete(name_ID text DEFAULT NULL)
RETURNS TABLE("Doc_ID" integer, "Doc_no" text)
LANGUAGE sql STABLE AS $$ SELECT Doc_ID, Doc_no FROM DocEntry_tb WHERE DocEntry_tb.name_ID::text = $1 $$;

CREATE FUNCTION delete_name(Name_ID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM DocNames_tb WHERE DocNames_tb.Name_ID::text = $1 $$;

-- Names of one kind (isEmp; NULL: all) for the search list: 0 name.
CREATE FUNCTION search_all_doc_name(isEmp boolean DEFAULT NULL) RETURNS TABLE("الاسم" text)
LANGUAGE sql STABLE AS $$ SELECT Name FROM DocNames_tb WHERE $1 IS NULL OR IsEmp = $1 ORDER BY Name_ID $$;

-- The same, narrowed to the names containing name.
CREATE FUNCTION search_doc_name_by_name(name text DEFAULT NULL, isEmp boolean DEFAULT NULL) RETURNS TABLE("الاسم" text)
LANGUAGE sql STABLE AS $$
    SELECT n.Name FROM DocNames_tb n
    WHERE ($2 IS NULL OR n.IsEmp = $2) AND n.Name ILIKE '%' || coalesce($1, '') || '%' ORDER BY n.Name_ID
$$;

-- ===== Branch / head-office synchronisation =====

CREATE FUNCTION getAltenixSyncSetup()
RETURNS TABLE("SyncType" boolean, "MainLicNo" text, "chkBrunchToCenter" boolean, "txtBrunchTime" text,
    "chkReadFromBrunch" boolean, "txtCenterTime" text, "CenterDbName" text, "chkBrunchLicNo" boolean, "txtBrunchLicNo" text)
LANGUAGE sql STABLE AS $$
    SELECT SyncType, MainLicNo, chkBrunchToCenter, txtBrunchTime, chkReadFromBrunch, txtCenterTime, CenterDbName,
           chkBrunchLicNo, txtBrunchLicNo FROM AltenixSyncSetup
$$;

CREATE FUNCTION updateAltenixSyncSetup(SyncType boolean DEFAULT NULL, MainLicNo text DEFAULT NULL,
    chkBrunchToCenter boolean DEFAULT NULL, txtBrunchTime text DEFAULT NULL, chkReadFromBrunch boolean DEFAULT NULL,
    txtCenterTime text DEFAULT NULL, CenterDbName text DEFAULT NULL, chkBrunchLicNo boolean DEFAULT NULL,
    txtBrunchLicNo text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AltenixSyncSetup SET SyncType = coalesce($1, false), MainLicNo = coalesce($2, ''),
        chkBrunchToCenter = coalesce($3, false), txtBrunchTime = coalesce($4, ''), chkReadFromBrunch = coalesce($5, false),
        txtCenterTime = coalesce($6, ''), CenterDbName = coalesce($7, ''), chkBrunchLicNo = coalesce($8, false),
        txtBrunchLicNo = coalesce($9, '')
$$;

-- The branches: 0 licence number, 1 name, 2 active, 3 id.
CREATE FUNCTION getAltenixSyncBrunchLicNo()
RETURNS TABLE("LicNo" text, "BrunchName" text, "IsActive" boolean, "ID" integer)
LANGUAGE sql STABLE AS $$ SELECT LicNo, BrunchName, IsActive, ID FROM AltenixSyncBrunchLicNo ORDER BY ID $$;

CREATE FUNCTION updateAltenixSyncBrunchLicNo(ID integer DEFAULT NULL, LicNo text DEFAULT NULL, BrunchName text DEFAULT NULL,
    IsActive boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AltenixSyncBrunchLicNo (ID, LicNo, BrunchName, IsActive) VALUES ($1, coalesce($2, ''), coalesce($3, ''), coalesce($4, false))
    ON CONFLICT (ID) DO UPDATE SET LicNo = EXCLUDED.LicNo, BrunchName = EXCLUDED.BrunchName, IsActive = EXCLUDED.IsActive
$$;

-- Empties the journal rows received from the branches (the head office's synchronised records).
CREATE FUNCTION deleteAccEntraceAsync() RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccEntrace WHERE IsFromSync $$;

-- ===== Data mirror =====

CREATE FUNCTION getDataMerrorSet()
RETURNS TABLE("SenderMode" boolean, "S_SenderDataeBase" text, "S_ReceverDataBase" text, "ReceverLicNo" text,
    "R_ReceverDataBase" text, "R_SenderDataeBase" text)
LANGUAGE sql STABLE AS $$
    SELECT SenderMode, S_SenderDataeBase, S_ReceverDataBase, ReceverLicNo, R_ReceverDataBase, R_SenderDataeBase FROM DataMerrorSet
$$;

CREATE FUNCTION UpdateDataMerrorSet(SenderMode boolean DEFAULT NULL, S_SenderDataeBase text DEFAULT NULL,
    S_ReceverDataBase text DEFAULT NULL, ReceverLicNo text DEFAULT NULL, R_ReceverDataBase text DEFAULT NULL,
    R_SenderDataeBase text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE DataMerrorSet SET SenderMode = coalesce($1, true), S_SenderDataeBase = coalesce($2, ''),
        S_ReceverDataBase = coalesce($3, ''), ReceverLicNo = coalesce($4, ''), R_ReceverDataBase = coalesce($5, ''),
        R_SenderDataeBase = coalesce($6, '')
$$;
