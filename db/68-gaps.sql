-- Procedures the forms in the build reach that no other file defines: a document's attachment content
-- and its cash-journal / opening-cheque number, undoing a cheque's collection, the document finder's
-- salary-card and extract lookups, the documents of a book range to post or unpost (frmPostEnt), the
-- vouchers' lookups (prices, units, currencies, cost points, branch invoices), the accounts settings
-- (frmAccSetting), the point of sale's shifts, machines, permissions and cards. Same conventions as
-- 10-start.sql.

-- Cheques whose collection was undone (insertCanceledChic): the cheque document, by whom and when.
CREATE TABLE CanceledChic_tb (
    ID serial PRIMARY KEY,
    Doc text, userID integer, CanceledDate date DEFAULT current_date, CanceledTime time DEFAULT localtime
);

-- ===== Attachments =====

-- The content of the first attachment of document Doc of one kind that the server keeps
-- (AttachFile_tb, by the link's path): column 0; no row when none.
CREATE FUNCTION gaps_attach_content(Doc text, kind text) RETURNS TABLE("Image" bytea)
LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT f.Image FROM Attach_tb a JOIN AttachFile_tb f ON f.Path = a.Path
        WHERE a.Doc = $1 AND a.%I IS NOT NULL ORDER BY a.ID LIMIT 1 $q$, kind) USING Doc;
END $f$;

CREATE FUNCTION get_ent_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'entid') $$;
CREATE FUNCTION get_rec_not_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'recid') $$;
CREATE FUNCTION get_pay_not_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'payid') $$;
CREATE FUNCTION get_sales_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'salesid') $$;
CREATE FUNCTION get_pruch_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'pruchid') $$;
CREATE FUNCTION get_dely_attach(Doc text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_attach_content($1, 'delyid') $$;

-- The cash journal whose line carries document Doc (column 0 its id, as get_cash_attach_in_table
-- takes it); no row: Doc is not a cash journal's.
CREATE FUNCTION get_cash_Attach(Doc text DEFAULT NULL) RETURNS TABLE("CashID" integer)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT chachID FROM AccEntrace WHERE AccEntrace.Doc = $1 AND chachID IS NOT NULL
      AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- The opening-cheques batch whose cheque carries document Doc (column 0 its id, as
-- get_OpenChic_attach_in_table takes it); no row: Doc is not an opening cheque's.
CREATE FUNCTION get_open_chic_Attach(Doc text DEFAULT NULL) RETURNS TABLE("OpenChicID" integer)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT OpenChicID FROM AccEntrace WHERE AccEntrace.Doc = $1 AND OpenChicID IS NOT NULL
      AND coalesce(InRecycle, 'no') <> 'yes'
$$;

-- ===== Cheques: undoing a collection =====

-- Cheque document Doc's lines take state chequeState (back to 'معلق': pending); RDate, when sent,
-- is the returned-cheque remark the lines keep.
CREATE FUNCTION cancel_cheq(Doc text DEFAULT NULL, chequeState text DEFAULT NULL, RDate text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET chequeState = $2, Remarks = coalesce($3, Remarks) WHERE AccEntrace.Doc = $1 AND IsChecque = 'yes'
$$;

-- Records that user userID undid the collection of cheque document Doc.
CREATE FUNCTION insertCanceledChic(Doc text DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO CanceledChic_tb (Doc, userID) VALUES ($1, $2) $$;

-- ===== The document finder (searchDoc) =====

-- Salary card number Doc: 0 its position among the cards (get_last_Salary_no's order, from 1).
CREATE FUNCTION search_Salart_entrace(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT ID, row_number() OVER (ORDER BY ID) AS p FROM Salary_tb) s WHERE s.ID::text = trim($1)
$$;

-- Subcontractor extract of document Doc: 0 its position among the extracts (getLastExtractNo's order).
CREATE FUNCTION search_Extract(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT Doc, row_number() OVER (ORDER BY extractID) AS p FROM Extract_tb) x WHERE x.Doc = $1
$$;

-- Owner extract of document Doc: 0 its position among the extracts (getLastOwnerExtractNo's order).
CREATE FUNCTION search_OwnerExtract(Doc text DEFAULT NULL) RETURNS TABLE("Position" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p FROM (SELECT Doc, row_number() OVER (ORDER BY extractID) AS p FROM OwnerExtract_tb) x WHERE x.Doc = $1
$$;

-- ===== Posting a range of a book (frmPostEnt) =====

-- Documents of table tbl in book between numbers no1 and no2, outside the recycle bin, not yet posted
-- (posted false) or posted (true): 0 document, 1 number.
CREATE FUNCTION gaps_post_list(tbl text, book text, no1 text, no2 text, posted boolean)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE plpgsql STABLE AS $f$
BEGIN
    RETURN QUERY EXECUTE format($q$
        SELECT Doc, VoucherNo FROM %I WHERE BookNo::text = $1 AND VoucherNo BETWEEN $2::integer AND $3::integer
          AND coalesce(InRecycle, 'no') <> 'yes' AND (Post IS NOT DISTINCT FROM 'مرحل') = $4 ORDER BY VoucherNo $q$, tbl)
    USING book, nullif(trim(no1), ''), nullif(trim(no2), ''), posted;
END $f$;

CREATE FUNCTION get_ent_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('ent_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_ent_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('ent_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_sales_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sales_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_sales_to_Unpost(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sales_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_pruch_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('pruch_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_pruch_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('pruch_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Preturn_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('preturn_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Preturn_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('preturn_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Sreturn_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sreturn_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Sreturn_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('sreturn_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Prodection_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('prodection_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Prodection_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('prodection_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Storout_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('storout_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_storout_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('storout_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_Strans_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('stransfer_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_Strans_to_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('stransfer_tb', $1, $2, $3, true) $$;
CREATE FUNCTION get_InventorySettlement_to_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('inventorysettlement_tb', $1, $2, $3, false) $$;
CREATE FUNCTION get_InventorySettlement_un_post(book text DEFAULT NULL, no1 text DEFAULT NULL, no2 text DEFAULT NULL)
RETURNS TABLE(Doc text, "الرقم" integer) LANGUAGE sql STABLE AS $$ SELECT * FROM gaps_post_list('inventorysettlement_tb', $1, $2, $3, true) $$;
