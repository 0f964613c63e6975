-- The documents' own tables: one header table per document type, and a lines table for the documents
-- whose lines are not journal lines. The lines of every document that posts (journal voucher, receipt /
-- payment notes, debit / credit notes, cheques, cash journal, sales / purchase invoices and returns,
-- service invoice, stock in / out / transfer, production, inventory settlement, project payments,
-- currency differences) are AccEntrace rows (db/00-schema.sql), tied to their header by Doc and
-- numbered by the document's own column there (EntNo, RecNotNo, SalesNo, ...).
--
-- Every header has the same first columns, filled from the document's add_X_no / update_X_no
-- parameters under one name for all documents:
--   ID          XID / PruchID / PaymentID / ClaimID      (the document's running id)
--   VoucherNo   XNo / PruchNo / DelyNo / PaymentNo       (its number in its book)
--   VoucherDate XDate / PruchDate / DelyDate / PaymentDate / DateEntry
--   BookNo      XBookNo / PruchBookNo / DelyBookNo / PrjPaymentBookNo / CashBook
--   BookName, StartNo (the book's name and first number when the document was saved)
--   Doc         the document key its journal lines carry (AccEntrace.Doc)
--   Post        Xpost / Pruchpost / post: 'مرحل' posted, 'غير مرحل' not posted
--   InRecycle   Inrecyle / Inrecycle: 'no', or 'yes' once sent to the recycle bin
-- and the rest under the parameter's own name (txtX / lblX without the prefix where the form sends one).

-- Columns every header has.
CREATE TABLE DocHeader_tpl (
    ID integer,
    VoucherNo integer,
    VoucherDate date,
    BookNo integer,
    BookName text,
    StartNo text,
    Doc text NOT NULL,
    Remarks text,
    Post text DEFAULT 'غير مرحل',
    InRecycle text DEFAULT 'no',
    Sno text,
    error text,
    AccID text,
    CostID text,
    Project text,
    VoucherInfo text,
    TaxAmount numeric,
    RowCheck boolean DEFAULT false,     -- the browse list's mark (update_acc_check)
    AddedDate timestamp DEFAULT now()
);

-- Columns of the stock and sales documents (invoices, returns, delivery notes, orders, quotation,
-- stock in / out / transfer, production, inventory settlement, production request), as their
-- update_X_no and add_accID_to_X_no procedures send them.
CREATE TABLE StockHeader_tpl (
    LIKE DocHeader_tpl INCLUDING ALL,
    Stor text, WayOfPay text, LastBalnce text,
    AccID1 text, AccID2 text, AccID3 text,
    AccName text, AccName1 text, AccName2 text, AccName3 text,
    Descount numeric DEFAULT 0, RDescount numeric DEFAULT 0,
    chkTax boolean, chkTax1 boolean, chkTax2 boolean, chkTax3 boolean, chkTax4 boolean, chkTax5 boolean,
    lblTax1Value1 text, lblTax1Value2 text, lblTax1Value3 text, lblTax1Value4 text, lblTax1Value5 text,
    lblTaxAmount text, TaxZeroAmt numeric, TaxMetgaenPersent numeric, TaxMetgaenPersentTotal numeric,
    GenTotal numeric,
    Loacalization text,
    cashPay numeric, CashRet numeric, CashDes numeric, PointDesc text,
    CurrencyID text, CurrenctEq numeric,
    salesman text, SalerID text,
    DelyNamber text, SalesOrderID integer, SalesID integer, Invoiced boolean DEFAULT false,
    datePeriod date,
    storOut text, storIN text, RakOut text, RakIN text, CostIDOut text, CostIDIn text,
    SrcStor text, TrgStor text
);

-- Lines of the documents that keep them outside the journal (add_X_deteles of delivery notes,
-- quotation, orders, production request, service invoice).
CREATE TABLE DocLine_tpl (
    LineID serial,
    ID integer,              -- the header's ID (PruchID / RecuestNo / ServiceVoucheID)
    VoucherNo integer,       -- PruchNo / SalesNo / ServiceVoucheNo
    Doc text,
    PrdID text, Item text, Unit text, Stor text, Rak text,
    Qty1 numeric DEFAULT 0, Qty2 numeric DEFAULT 0, Qty3 numeric DEFAULT 0,   -- Qty11..Qty33 / QtyOut1..3 / Qty
    Price numeric DEFAULT 0,                                                  -- Price1 / Price
    StockBook text, AccDate date, Remarks text, Deteles text,
    Invoiced boolean DEFAULT false,
    Loacalization text, TaxFaxtor text, TaxAmount numeric, NetWTax numeric, RowDescount numeric,
    TaxType text, PrdTyp text, ItemOrgin text,
    RevGood boolean, DateRevGood date,
    CostID text, Project text, OtherAcc text, Line text, AccID1 text, OP numeric,
    RowCheck boolean DEFAULT false                                            -- the browse list's mark
);

-- ===== Accounts documents (lines: AccEntrace) =====
CREATE TABLE Ent_tb        (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- journal voucher (add_ent_no)
CREATE TABLE RecNot_tb     (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- receipt note (add_rec_not_no)
CREATE TABLE PayNot_tb     (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- payment note (add_pay_not_no)
CREATE TABLE DebitNot_tb   (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- debit note (add_Debit_not_no)
CREATE TABLE CreditNot_tb  (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- credit note (add_Credit_not_no)
CREATE TABLE CrnPurchase_tb (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc)); -- purchase currency difference
CREATE TABLE CrnSales_tb   (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- sales currency difference
CREATE TABLE ChequeIn_tb   (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- cheques in (add_checqueINNo_no)
CREATE TABLE ChequeOut_tb  (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- cheques out (add_checqueOutNo_no)
CREATE TABLE OpenChic_tb   (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- opening cheques (add_open_Chic_no)
CREATE TABLE Cash_tb       (LIKE DocHeader_tpl INCLUDING ALL, PRIMARY KEY (ID));   -- cash journal (add_cach_no: CachID, CashNo, CashBook; the journals of a day share their Doc)
-- A cash journal's lines carry its id (each line has a Doc of its own).
ALTER TABLE AccEntrace ADD COLUMN chachID integer;

-- Project payment (AddPrjPayment / UpdatePrjPayment, txtX sent as X; lines: AccEntrace with IsPrjPaymentTable).
CREATE TABLE PrjPayment_tb (
    LIKE DocHeader_tpl INCLUDING ALL,
    PrjVal text, Adv text, StageNo text, PrevPrec text, CurentPrev text, NetPerce text, AllconsPerec text,
    superPerce text, consuNet text, ConsPerce text, ContraNet text,
    AccID1 text, AccID2 text, AccID3 text, AccID4 text, AccID5 text, AccID6 text, AccID7 text,
    Amt1 text, Amt2 text, Amt3 text, Amt4 text, Amt5 text, Amt6 text, Amt7 text,
    Deteles text, DebitTotal text, CreditTotal text, TaxNo text,
    PRIMARY KEY (Doc)
);

-- Claims on sales invoices (add_Claim_no / Update_ClaimNo: DateEntry is VoucherDate), and their lines.
CREATE TABLE Claim_tb (LIKE DocHeader_tpl INCLUDING ALL, DateExe date, PRIMARY KEY (Doc));
CREATE TABLE ClaimDetail_tb (
    LineID serial PRIMARY KEY,
    ClaimID integer,
    AccID text, Amount numeric, CavergeType text, PercentAmount numeric, FixedAmount numeric,
    GenAmount numeric, Doc text, SalesID integer
);

-- ===== Stock and sales documents =====
-- Lines in AccEntrace (SalesNo, PruchNo, SreturnNo, PreturnNo, StockInNo, StockOutNo, STransferNo,
-- ProdectionNo, InventorySettlemenNo):
CREATE TABLE Sales_tb       (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- sales invoice
CREATE TABLE Sreturn_tb     (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- sales return
CREATE TABLE Pruch_tb       (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- purchase invoice
CREATE TABLE Preturn_tb     (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- purchase return
CREATE TABLE StorIn_tb      (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- stock in
CREATE TABLE StorOut_tb     (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- stock out
CREATE TABLE STransfer_tb   (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- stock transfer
CREATE TABLE Prodection_tb  (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- production
CREATE TABLE InventorySettlement_tb (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));
-- Service invoice: header, its lines (add_service_voucher_deteles) in ServiceVoucherDetail_tb and
-- its journal in AccEntrace (ServiceVoucheNo).
CREATE TABLE ServiceVoucher_tb (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));
CREATE TABLE ServiceVoucherDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
-- Documents that do not post: their lines have tables of their own.
CREATE TABLE Dely_tb        (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- delivery note out
CREATE TABLE DelyDetail_tb  (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
CREATE TABLE DelyIn_tb      (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- delivery note in
CREATE TABLE DelyInDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
CREATE TABLE Qutation_tb    (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- quotation
CREATE TABLE QutationDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
CREATE TABLE SalesOrder_tb  (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- sales order
CREATE TABLE SalesOrderDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
CREATE TABLE PurchasOrder_tb (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc)); -- purchase order
CREATE TABLE PurchasOrderDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));
CREATE TABLE PrdRequest_tb  (LIKE StockHeader_tpl INCLUDING ALL, PRIMARY KEY (Doc));  -- production request
CREATE TABLE PrdRequestDetail_tb (LIKE DocLine_tpl INCLUDING ALL, PRIMARY KEY (LineID));

-- Documents are found by book and number.
DO $$
DECLARE t text;
BEGIN
    FOREACH t IN ARRAY ARRAY['ent_tb','recnot_tb','paynot_tb','debitnot_tb','creditnot_tb','crnpurchase_tb',
        'crnsales_tb','chequein_tb','chequeout_tb','openchic_tb','cash_tb','prjpayment_tb','claim_tb','sales_tb',
        'sreturn_tb','pruch_tb','preturn_tb','storin_tb','storout_tb','stransfer_tb','prodection_tb',
        'inventorysettlement_tb','servicevoucher_tb','dely_tb','delyin_tb','qutation_tb','salesorder_tb',
        'purchasorder_tb','prdrequest_tb']
    LOOP
        EXECUTE format('CREATE INDEX ON %I (BookNo, VoucherNo)', t);
    END LOOP;
END $$;

-- Renumbering a book (the sort_X_no procedures): the forms send the first number less one, so the
-- documents are numbered from startBookNo + 1 on, in their order; each
-- document's number, the number in its Doc and the number column (numcol) of its AccEntrace lines.
CREATE FUNCTION renumber_documents(hdr text, numcol text, book integer, startBookNo integer) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE r record; n integer := coalesce(startBookNo, 0); nd text;
BEGIN
    FOR r IN EXECUTE format('SELECT Doc FROM %I WHERE BookNo = $1 AND coalesce(InRecycle, ''no'') <> ''yes'''
                            ' ORDER BY VoucherNo, ID', lower(hdr)) USING book LOOP
        n := n + 1;
        nd := regexp_replace(r.Doc, '/[^/]*$', '/' || n);
        EXECUTE format('UPDATE AccEntrace SET %1$I = $1, Doc = $2 WHERE Doc = $3 AND %1$I IS NOT NULL', lower(numcol)) USING n, nd, r.Doc;
        EXECUTE format('UPDATE %I SET VoucherNo = $1, Doc = $2 WHERE Doc = $3', lower(hdr)) USING n, nd, r.Doc;
    END LOOP;
END $$;

-- A document inserted at number startBookNo (the Insert_X_no procedures): the book's documents from
-- there move up by one, their Docs and lines with them.
CREATE FUNCTION shift_documents(hdr text, numcol text, book integer, startBookNo integer) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE r record; nd text;
BEGIN
    FOR r IN EXECUTE format('SELECT Doc, VoucherNo FROM %I WHERE BookNo = $1 AND VoucherNo >= $2 ORDER BY VoucherNo DESC',
                            lower(hdr)) USING book, startBookNo LOOP
        nd := regexp_replace(r.Doc, '/[^/]*$', '/' || (r.VoucherNo + 1));
        EXECUTE format('UPDATE AccEntrace SET %1$I = $1, Doc = $2 WHERE Doc = $3 AND %1$I IS NOT NULL', lower(numcol)) USING r.VoucherNo + 1, nd, r.Doc;
        EXECUTE format('UPDATE %I SET VoucherNo = $1, Doc = $2 WHERE Doc = $3', lower(hdr)) USING r.VoucherNo + 1, nd, r.Doc;
    END LOOP;
END $$;

-- The small procedures a numbered document repeats, made for header table hdr under the names the
-- forms call them by (names, argument and result columns as SQL spells them; a name left NULL is not
-- made; a name may carry its own arguments and result, "name(...) RETURNS ...", where the document's
-- differ from the usual ones). The document's lines are its own table lines, or else its AccEntrace
-- rows marked by numcol.
-- next_id(): the next id ("ID"); next_no(book_arg): the next number of a book ("No", 1 for an empty
-- book: the form then takes the book's first number); new_header(...): a new document's header (the
-- posting documents' arguments, or those of the documents with a lines table, named after prefix:
-- PruchNo, PruchDate...; with resave a header saved again under its Doc is rewritten); post(Doc, post)
-- the header's posting state, post_lines(Doc, post, RowNumCont) that of its journal slot and
-- post_all_lines(Doc, post) that of all its lines; recycle(Doc) / recycle_lines(Doc) the recycle bin;
-- drop_lines(Doc) the lines dropped before they are written again; renumber(book, startBookNo)
-- (renumber_documents); shift(book, startBookNo, startOP) (shift_documents); out_of_order(book) the
-- book's numbers out of order (0 number, 1 id) and misnumbered(book) those not where the book's
-- sequence puts them (0 number, 1 the number it should have).
CREATE FUNCTION document_functions(hdr text, numcol text DEFAULT NULL, lines text DEFAULT NULL, book_arg text DEFAULT NULL,
    next_id text DEFAULT NULL, next_no text DEFAULT NULL, new_header text DEFAULT NULL, resave boolean DEFAULT false,
    post text DEFAULT NULL, post_lines text DEFAULT NULL, recycle text DEFAULT NULL, recycle_lines text DEFAULT NULL,
    drop_lines text DEFAULT NULL, renumber text DEFAULT NULL, out_of_order text DEFAULT NULL, prefix text DEFAULT 'Pruch',
    post_all_lines text DEFAULT NULL, shift text DEFAULT NULL, misnumbered text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $f$
DECLARE
    h text := (parse_ident(hdr))[1];
    n text := (parse_ident(coalesce(numcol, '_')))[1];
    -- the document's lines: those of table lt where Doc = $1, and lw
    lt text := CASE WHEN lines IS NULL THEN 'accentrace' ELSE (parse_ident(lines))[1] END;
    lw text := CASE WHEN lines IS NULL THEN format(' AND %I IS NOT NULL', n) ELSE '' END;
    f record;
BEGIN
    FOR f IN SELECT * FROM (VALUES
        (next_id, '() RETURNS TABLE("ID" integer)', 'STABLE', format('SELECT coalesce(max(ID), 0) + 1 FROM %I', h)),
        (next_no, format('(%I integer DEFAULT NULL) RETURNS TABLE("No" integer)', (parse_ident(coalesce(book_arg, '_')))[1]), 'STABLE',
            format('SELECT coalesce(max(VoucherNo), 0) + 1 FROM %I WHERE BookNo = $1 AND coalesce(InRecycle, ''no'') <> ''yes''', h)),
        (new_header, format(CASE WHEN lines IS NULL THEN
            '(%1$sNo integer DEFAULT NULL, %1$sDate date DEFAULT NULL, Remarks text DEFAULT NULL, %1$spost text DEFAULT NULL,
            Doc text DEFAULT NULL, %1$sBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL, %1$sID integer DEFAULT NULL,
            BookName text DEFAULT NULL, StartNo text DEFAULT NULL) RETURNS void' ELSE
            '(%1$sNo integer DEFAULT NULL, %1$sDate date DEFAULT NULL, Remarks text DEFAULT NULL, StartNo text DEFAULT NULL,
            Doc text DEFAULT NULL, %1$sBookNo integer DEFAULT NULL, Inrecyle text DEFAULT NULL, %1$sID integer DEFAULT NULL,
            BookName text DEFAULT NULL) RETURNS void' END, prefix), 'VOLATILE',
            CASE WHEN lines IS NULL THEN
                format('INSERT INTO %I (VoucherNo, VoucherDate, Remarks, Post, Doc, BookNo, InRecycle, ID, BookName, StartNo)'
                       ' VALUES ($1, $2, rtrim($3), $4, $5, $6, coalesce($7, ''no''), $8, $9, $10)', h) ELSE
                format('INSERT INTO %I (VoucherNo, VoucherDate, Remarks, StartNo, Doc, BookNo, InRecycle, ID, BookName)'
                       ' VALUES ($1, $2, rtrim($3), $4, $5, $6, coalesce($7, ''no''), $8, $9)', h) END
            || CASE WHEN resave THEN ' ON CONFLICT (Doc) DO UPDATE SET VoucherNo = EXCLUDED.VoucherNo, VoucherDate = EXCLUDED.VoucherDate,'
                   ' ID = EXCLUDED.ID, BookNo = EXCLUDED.BookNo, InRecycle = EXCLUDED.InRecycle'
                   || CASE WHEN lines IS NULL THEN ', Post = EXCLUDED.Post' ELSE '' END ELSE '' END),
        (post, '(Doc text DEFAULT NULL, post text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('UPDATE %I SET Post = $2 WHERE Doc = $1', h)),
        (post_lines, '(Doc text DEFAULT NULL, post text DEFAULT NULL, RowNumCont text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('UPDATE AccEntrace SET post = $2 WHERE Doc = $1 AND %I IS NOT NULL AND RowNumCont::text = $3', n)),
        (post_all_lines, '(Doc text DEFAULT NULL, post text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('UPDATE %I SET post = $2 WHERE Doc = $1', lt) || lw),
        (recycle, '(Doc text DEFAULT NULL) RETURNS void', 'VOLATILE', format('UPDATE %I SET InRecycle = ''yes'' WHERE Doc = $1', h)),
        (recycle_lines, '(Doc text DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('UPDATE %I SET InRecycle = ''yes'' WHERE Doc = $1', lt) || lw),
        (drop_lines, '(Doc text DEFAULT NULL) RETURNS void', 'VOLATILE', format('DELETE FROM %I WHERE Doc = $1', lt) || lw),
        (renumber, '(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL) RETURNS void', 'VOLATILE',
            format('SELECT renumber_documents(%L, %L, $1, $2)', hdr, numcol)),
        (shift, '(book integer DEFAULT NULL, startBookNo integer DEFAULT NULL, startOP integer DEFAULT NULL) RETURNS void',
            'VOLATILE', format('SELECT shift_documents(%L, %L, $1, $2)', hdr, numcol)),
        (out_of_order, '(book text DEFAULT NULL) RETURNS TABLE("No" integer, "ID" integer)', 'STABLE',
            format('SELECT VoucherNo, ID FROM (SELECT VoucherNo, ID, lag(VoucherNo) OVER (ORDER BY VoucherNo, ID) AS prev FROM %I'
                   ' WHERE BookNo::text = $1 AND coalesce(InRecycle, ''no'') <> ''yes'') s WHERE prev IS NOT NULL AND VoucherNo <> prev + 1', h)),
        (misnumbered, '(book text DEFAULT NULL) RETURNS TABLE("الرقم" integer, "الترتيب" integer)', 'STABLE',
            format('SELECT VoucherNo, n FROM (SELECT h.VoucherNo, (min(h.VoucherNo) OVER () + row_number() OVER'
                   ' (ORDER BY h.VoucherNo, h.ID) - 1)::integer AS n FROM %I h WHERE h.BookNo::text = $1'
                   ' AND coalesce(h.InRecycle, ''no'') <> ''yes'') s WHERE VoucherNo <> n', h))
    ) v(name, sig, vol, body) WHERE name IS NOT NULL LOOP
        EXECUTE format('CREATE FUNCTION %s LANGUAGE sql %s AS %L', CASE WHEN strpos(f.name, '(') > 0 THEN f.name
            ELSE quote_ident((parse_ident(f.name))[1]) || f.sig END, f.vol, f.body);
    END LOOP;
END $f$;
