-- Functions of the attachment viewers and lists (frmGetAttachVoucher, frmDocNovigatAttach, frmDocNovigate,
-- frmGetAttach, frmPrintAttachInReport) with the writers that fill their tables, the Access report
-- names, and the customer points settings (frmPointSettings). Same conventions as 10-start.sql.
-- Attachment files: a client with a local sharing folder keeps the files there itself; a client that
-- reaches the server over the network hands the files to the server, which keeps them in AttachFile_tb
-- under the full path (sharing folder\file name) the clients name them by.

-- ===== Attachment links =====

-- Links an attachment (file AttachName at Path, number ID) to a document; the one non-NULL
-- document-kind argument carries the document's own number.
CREATE FUNCTION add_attach_to_doc(Doc text DEFAULT NULL, Path text DEFAULT NULL, AttachName text DEFAULT NULL, ID integer DEFAULT NULL,
    EntID integer DEFAULT NULL, RecID integer DEFAULT NULL, PayID integer DEFAULT NULL, ChicINID integer DEFAULT NULL,
    ChicOutID integer DEFAULT NULL, SalesID integer DEFAULT NULL, PruchID integer DEFAULT NULL, DelyID integer DEFAULT NULL,
    CashID integer DEFAULT NULL, SreturnID integer DEFAULT NULL, PreturnID integer DEFAULT NULL, DelyInID integer DEFAULT NULL,
    DocID integer DEFAULT NULL, OpenChicID integer DEFAULT NULL, AccID integer DEFAULT NULL, PRDID integer DEFAULT NULL,
    PRJID integer DEFAULT NULL, Strans integer DEFAULT NULL, StorIn integer DEFAULT NULL, StorOut integer DEFAULT NULL,
    ServiceVoucheID integer DEFAULT NULL, UserName integer DEFAULT NULL, Qutation integer DEFAULT NULL, SalesOrder integer DEFAULT NULL,
    PurchasOrder integer DEFAULT NULL, prjPayment integer DEFAULT NULL, CreditNot integer DEFAULT NULL, DebitNot integer DEFAULT NULL,
    SupVoucher integer DEFAULT NULL, InventorySettlemenNo integer DEFAULT NULL, CrnPurchaseNo integer DEFAULT NULL,
    CrnSalesNo integer DEFAULT NULL, CoponID integer DEFAULT NULL, PrdRecuest integer DEFAULT NULL, ContID integer DEFAULT NULL,
    ExtractID integer DEFAULT NULL, OwnerContID integer DEFAULT NULL, OwnerExtractID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO Attach_tb VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20,
        $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38, $39, $40, $41, $42)
$$;

-- The number the next attachment gets (column 0).
CREATE FUNCTION get_attach_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM Attach_tb $$;

-- Attachment number ID: 0 file name, 1 path.
CREATE FUNCTION get_Attach_from_ID(ID text DEFAULT NULL) RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT AttachName, Path FROM Attach_tb WHERE ID::text = trim($1) $$;

-- Attachments of document Doc, in the order added: 0 file name, 1 path.
CREATE FUNCTION get_doc_attach(Doc text DEFAULT NULL) RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT AttachName, Path FROM Attach_tb WHERE Doc = $1 ORDER BY ID $$;

-- Attachments of cash journal number Doc (same columns).
CREATE FUNCTION get_cash_attach_in_table(Doc text DEFAULT NULL) RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT AttachName, Path FROM Attach_tb WHERE CashID::text = $1 ORDER BY ID $$;

-- Attachments of opening cheques number Doc (same columns).
CREATE FUNCTION get_OpenChic_attach_in_table(Doc text DEFAULT NULL) RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT AttachName, Path FROM Attach_tb WHERE OpenChicID::text = $1 ORDER BY ID $$;

-- Unlinks file AttachName from document Doc (a document, or a cash journal / opening cheques number);
-- Doc NULL: from every document.
CREATE FUNCTION Delete_attach(Doc text DEFAULT NULL, AttachName text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM Attach_tb WHERE AttachName = $2 AND ($1 IS NULL OR $1 IN (Doc, CashID::text, OpenChicID::text))
$$;

-- ===== Attachment files kept by the server =====

-- Stores file Filename of folder ImageFolderPath (replacing one of the same path).
CREATE FUNCTION Add_attach_over_net(Image bytea DEFAULT NULL, ImageFolderPath text DEFAULT NULL, Filename text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AttachFile_tb VALUES ($2 || '\' || $3, $1) ON CONFLICT (Path) DO UPDATE SET Image = EXCLUDED.Image
$$;

-- The content of the file at path (column 0; no row when there is none).
CREATE FUNCTION get_attach_over_net(path text DEFAULT NULL) RETURNS TABLE("Image" bytea)
LANGUAGE sql STABLE AS $$ SELECT Image FROM AttachFile_tb WHERE AttachFile_tb.Path = $1 $$;

-- Removes the file at path. (LicNo and ID belong to another server's call of the same name.)
CREATE FUNCTION Delete_attach_over_net(path text DEFAULT NULL, LicNo text DEFAULT NULL, ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM AttachFile_tb WHERE AttachFile_tb.Path = $1 $$;

-- Whether path can take files, in the layout of a file-existence check: 0 a file is stored at path,
-- 1 path is a folder (1: any folder name is usable, 0: none given), 2 its parent exists (as 1).
CREATE FUNCTION chkFolderOverNet(path text DEFAULT NULL)
RETURNS TABLE("File Exists" integer, "File is a Directory" integer, "Parent Directory Exists" integer)
LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM AttachFile_tb WHERE AttachFile_tb.Path = $1)::integer,
           (coalesce(trim($1), '') <> '')::integer, (coalesce(trim($1), '') <> '')::integer
$$;

-- ===== Printing the attachments of several documents =====

-- Empties the list of documents whose attachments are to be printed.
CREATE FUNCTION RemoveDocAttach() RETURNS void
LANGUAGE sql AS $$ DELETE FROM DocToPrint_tb $$;

-- Adds document Doc (with isCash / isChic: a cash journal / opening cheques number) to the list.
CREATE FUNCTION Add_DocToPrint(Doc text DEFAULT NULL, isChic boolean DEFAULT NULL, isCash boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO DocToPrint_tb (Doc, isChic, isCash) VALUES ($1, coalesce($2, false), coalesce($3, false)) $$;

-- Attachments of the listed documents, in list order: 0 file name, 1 path.
CREATE FUNCTION get_attach_from_report() RETURNS TABLE("AttachName" text, "Path" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AttachName, a.Path
    FROM DocToPrint_tb d
    JOIN Attach_tb a ON d.Doc = CASE WHEN d.isCash THEN a.CashID::text WHEN d.isChic THEN a.OpenChicID::text ELSE a.Doc END
    ORDER BY d.Seq, a.ID
$$;

-- Access report names by position: 0 position, 1 report name.
CREATE FUNCTION get_report() RETURNS TABLE("ID" integer, "Report" text)
LANGUAGE sql STABLE AS $$ SELECT ID, Report FROM Report_tb ORDER BY ID $$;

-- ===== Customer points =====

-- The points scheme, always one row (defaults when never saved): 0 switched on, 1 amount, 2 point value.
CREATE FUNCTION getPoinSysOptions() RETURNS TABLE("PointActive" boolean, "Amount" numeric, "Point" numeric)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(p.PointActive, false), coalesce(p.Amount, 0), coalesce(p.Point, 0)
    FROM (SELECT 1) one LEFT JOIN (SELECT * FROM PointSystem_tb LIMIT 1) p ON true
$$;

-- Stores the points scheme.
CREATE FUNCTION UpdatePointSystenOpt(PointActive boolean DEFAULT NULL, Amount numeric DEFAULT NULL, Point numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM PointSystem_tb;
    INSERT INTO PointSystem_tb VALUES (coalesce($1, false), coalesce($2, 0), coalesce($3, 0));
$$;
