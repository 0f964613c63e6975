-- Functions of the File menu and the administrator's screens: company databases, backup and restore,
-- clearing data. Same conventions as 10-start.sql. A backup file is a pg_dump archive (the SQL Server
-- stand-in writes it for BACKUP DATABASE); a database's data file is <data directory>/<name>.mdf,
-- as the stand-in's sys.master_files shows it.

-- The company file's own row: name, financial year, colour (new-file wizard), opening date.
CREATE TABLE CoName_tb (CoName text, StartDate date, EndDate date, color integer, OpeningDate date);

-- ===== Company databases, backup, restore =====

-- The database and its data file (column 1): its folder takes the server's temporary backup.
CREATE FUNCTION get_DB_name(DB text DEFAULT NULL) RETURNS TABLE(name text, filename text)
LANGUAGE sql STABLE AS $$
    SELECT datname::text, current_setting('data_directory') || '/' || datname || '.mdf'
    FROM pg_database WHERE datname = lower($1)
$$;

-- Signs the user out of CurrentDB (on every machine), as before a backup.
CREATE FUNCTION user_logOff(UserName text DEFAULT NULL, CurrentDB text DEFAULT NULL, CrrentPC text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM CurrentUser_tb WHERE UserName = $1 AND CurrentDB = $2 $$;

-- The name of the database a backup file was made of (column 0), read from the archive's header:
-- "PGDMP", version, int and offset sizes, format, compression, the 7 date fields, then the name.
-- No row when the file can't be read or is no backup.
CREATE FUNCTION Get_DB_name_from_Backup(Path text DEFAULT NULL) RETURNS TABLE("DatabaseName" text)
LANGUAGE plpgsql AS $$
DECLARE b bytea; isz int; o int; n int := 0;
BEGIN
    b := pg_read_binary_file(replace($1, '\', '/'));
    IF substring(b FROM 1 FOR 5) <> 'PGDMP'::bytea THEN RETURN; END IF;
    isz := get_byte(b, 8);
    o := 11 + CASE WHEN get_byte(b, 6) >= 15 THEN 1 ELSE 1 + isz END + 7 * (1 + isz);
    FOR i IN REVERSE isz..1 LOOP n := n * 256 + get_byte(b, o + i); END LOOP;
    RETURN QUERY SELECT convert_from(substring(b FROM o + isz + 2 FOR n), 'UTF8');
EXCEPTION WHEN OTHERS THEN RETURN;
END $$;

-- ===== New company file (wizard, after the chart-of-accounts template is restored) =====

CREATE FUNCTION update_co_name(CoName text DEFAULT NULL, StartDate date DEFAULT NULL, EndDate date DEFAULT NULL, color integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM CoName_tb;
    INSERT INTO CoName_tb (CoName, StartDate, EndDate, color) VALUES ($1, $2, $3, $4);
    UPDATE Owner_tb SET CoNameArb = $1;
$$;

CREATE FUNCTION get_co_name() RETURNS TABLE("CoName" text, "StartDate" date, "EndDate" date, "color" integer)
LANGUAGE sql STABLE AS $$ SELECT CoName, StartDate, EndDate, color FROM CoName_tb $$;

CREATE FUNCTION UpdateOpeningDate("Date" date DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE CoName_tb SET OpeningDate = $1 $$;

-- The currency named (Arabic name or code) becomes the default one.
CREATE FUNCTION UpdateDefultCrn(DeffultCurrency text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE Currency_tb SET IsDefault = ($1 IN (Arabic1CurrencyName, CurrencyCode)) WHERE EXISTS (SELECT 1 FROM Currency_tb WHERE $1 IN (Arabic1CurrencyName, CurrencyCode)) $$;
