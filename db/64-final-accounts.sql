-- The final accounts (BL.AccFinal, BL.FinalAccCompare): trading, profit and loss and balance sheet,
-- the closing stock's valuation by the chosen costing method (or typed by hand per item type), the
-- monthly net profit, saved balance sheets, and what the new-year wizard and the opening-entry import
-- carry into the next year. Same conventions as 20-dialogs.sql: journal lines (AccEntrace) count unless
-- InRecycle is 'yes'; item lines are StockLine_v (56-stock-reports.sql), valued in unit 1.
--
-- An account closes into the final account numbered in its Closing column (AccountTree_tb); each final
-- account hands its result on to its NextFinal (the trading account's gross profit into profit and
-- loss, the net profit into the balance sheet, under the profit account of setting 10). The work table
-- AccFinal_tb holds one closing's rows: each account's balance (debit positive) in its final account,
-- the stock rows and the results handed on.

-- ===== Tables =====

-- The final accounts, in get_acc_closing's order (row 0 is the blank "none"; Closing = AccID).
CREATE TABLE FinalAcc_tb (AccID integer PRIMARY KEY, AccClosing text, AccClosingEn text, NextFinal integer);
INSERT INTO FinalAcc_tb VALUES (1, 'الميزانية العمومية', 'Balance sheet', NULL),
    (2, 'الأرباح والخسائر', 'Profit and loss', 1), (3, 'المتاجرة', 'Trading', 2);

-- One closing's rows (delete_acc_final_tb empties it): Kind 'acc' an account's balance, 'stock' the
-- opening or closing stock, 'final' the result a final account handed on.
CREATE TABLE AccFinal_tb (ID serial PRIMARY KEY, FinalID integer, AccID text, AccName text, Balance numeric, Kind text);

-- The costing method (1 average, 2 last price, 3 FIFO, 4 LIFO) and whether the closing stock is priced by hand.
CREATE TABLE AccFinalResulSetting_tb (SelectInvCost text DEFAULT '1', ManualCost boolean DEFAULT false);
INSERT INTO AccFinalResulSetting_tb DEFAULT VALUES;

-- The items' quantity and unit cost at the end (Side 'end') and start ('start') of the period closed.
CREATE TABLE ItemCost_tb (PrdID text, Side text, Qty numeric, Cost numeric);

-- The closing stock's value typed by hand per item type (frmMunualInvPricing).
CREATE TABLE ManualInvCost_tb (ItemType text PRIMARY KEY, Balance numeric, AccID text, AccID1 text);

-- Saved balance sheets: a heading per save and its lines per final account.
CREATE TABLE PrevSheetSummery_tb (ID integer PRIMARY KEY, Name text, Period text, EntryDate date, ProfitLoss text);
CREATE TABLE PrevSheet_tb (Row serial PRIMARY KEY, ID integer, FinalAccID text, DebitAccID text, DebitAccName text,
    DebitAmount numeric, CreditAccID text, CreditAccName text, CreditAmount numeric);

-- ===== Helpers =====

-- The unit cost of an item's stock of qty units up to a date: what the last lines in cost (FIFO keeps
-- the newest purchases in stock) or the first (LIFO keeps the oldest).
CREATE FUNCTION finals_layer_cost(prd text, upto date, qty numeric, newest boolean) RETURNS numeric
LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT l.QtyIn1 AS q, l.CostIn1 AS p,
               CASE WHEN $4 THEN sum(l.QtyIn1) OVER (ORDER BY l.AccDate DESC, l.AccEntraceID DESC)
                    ELSE sum(l.QtyIn1) OVER (ORDER BY l.AccDate, l.AccEntraceID) END AS cum
        FROM StockLine_v l
        WHERE l.PrdID = $1 AND l.QtyIn1 > 0 AND l.PriceIn1 > 0 AND l.Kind IN ('P', 'B', 'I') AND ($2 IS NULL OR l.AccDate <= $2))
    SELECT round(sum(least(q, greatest($3 - (cum - q), 0)) * p) / nullif(sum(least(q, greatest($3 - (cum - q), 0))), 0), 4) FROM l
$$;

-- Each item's quantity on hand (unit 1) up to a date and its unit cost by the method sel; cost centre
-- root: its lines only.
CREATE FUNCTION finals_stock(upto date, sel text, cost text) RETURNS TABLE(PrdID text, Qty numeric, Cost numeric)
LANGUAGE sql STABLE AS $$
    SELECT q.PrdID, q.Qty,
           coalesce(CASE coalesce($2, '1') WHEN '2' THEN stockrep_cost(q.PrdID, $1, 2)
                         WHEN '3' THEN finals_layer_cost(q.PrdID, $1, q.Qty, true)
                         WHEN '4' THEN finals_layer_cost(q.PrdID, $1, q.Qty, false)
                         ELSE stockrep_cost(q.PrdID, $1, 1) END, 0)
    FROM (SELECT l.PrdID, sum(l.QtyIn1 - l.QtyOut1) AS Qty FROM StockLine_v l
          WHERE ($1 IS NULL OR l.AccDate <= $1) AND (coalesce($3, '') = '' OR l.CostID LIKE $3 || '%')
          GROUP BY l.PrdID) q
    WHERE q.Qty <> 0
$$;

-- The stock's value by item type from ItemCost_tb's side; manual: a type's typed value instead.
CREATE FUNCTION finals_stock_value(side text, manual boolean) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(CASE WHEN coalesce($2, false) AND m.Balance IS NOT NULL THEN m.Balance ELSE t.v END), 0)
    FROM (SELECT coalesce(p.ItemType, '') AS ItemType, sum(c.Qty * c.Cost) AS v
          FROM ItemCost_tb c LEFT JOIN Product_tb p ON p.ProductCode = c.PrdID WHERE c.Side = $1
          GROUP BY coalesce(p.ItemType, '')) t
    LEFT JOIN ManualInvCost_tb m ON m.ItemType = t.ItemType
$$;

-- An account's balance (debit - credit) after d1 (when given) up to d2, of a cost centre root's lines.
CREATE FUNCTION finals_balance(acc text, d1 date, d2 date, cost text) RETURNS numeric
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(coalesce(e.Debit, 0) - coalesce(e.Credit, 0)), 0) FROM AccEntrace e
    WHERE e.AccID = $1 AND coalesce(e.InRecycle, 'no') <> 'yes' AND ($2 IS NULL OR e.AccDate > $2)
      AND ($3 IS NULL OR e.AccDate <= $3) AND (coalesce($4, '') = '' OR e.CostID LIKE $4 || '%')
$$;

-- Writes every account of a final account with its balance: the balance sheet's up to d2, the others'
-- after d1 (when given) up to d2.
CREATE FUNCTION finals_fill(d1 date, d2 date, cost text) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO AccFinal_tb (FinalID, AccID, AccName, Balance, Kind)
    SELECT b.Closing, b.AccID, b.AccName, b.bal, 'acc'
    FROM (SELECT a.Closing, a.AccID, a.AccName,
                 finals_balance(a.AccID, CASE WHEN f.NextFinal IS NULL THEN NULL ELSE $1 END, $2, $3) AS bal
          FROM AccountTree_tb a JOIN FinalAcc_tb f ON f.AccID = a.Closing
          WHERE a.AccID IN (SELECT AccID FROM AccEntrace)) b
    WHERE b.bal <> 0
$$;

-- Books the stock into the closing: the closing stock (side 'end') to the credit of the trading account
-- and the debit of the balance sheet, under setting 12's account; with opening (a period's start) the
-- stock at the start to the debit of the trading account, under setting 11's.
CREATE FUNCTION finals_book_stock(manual boolean, opening boolean) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE v numeric; acc text; nm text;
BEGIN
    SELECT s.AccID, a.AccName INTO acc, nm FROM AccSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID WHERE s.ID = '12';
    v := finals_stock_value('end', $1);
    IF v <> 0 THEN
        INSERT INTO AccFinal_tb (FinalID, AccID, AccName, Balance, Kind) VALUES
            (3, acc, coalesce(nm, 'بضاعة آخر المدة'), -v, 'stock'), (1, acc, coalesce(nm, 'بضاعة آخر المدة'), v, 'stock');
    END IF;
    IF $2 THEN
        SELECT s.AccID, a.AccName INTO acc, nm FROM AccSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID WHERE s.ID = '11';
        v := finals_stock_value('start', $1);
        IF v <> 0 THEN
            INSERT INTO AccFinal_tb (FinalID, AccID, AccName, Balance, Kind) VALUES (3, acc, coalesce(nm, 'بضاعة أول المدة'), v, 'stock');
        END IF;
    END IF;
    -- Booked after the results were handed on (the opening-entry import does so): handed on again.
    IF EXISTS (SELECT 1 FROM AccFinal_tb WHERE Kind = 'final') THEN PERFORM CloseBalanceFinal(); END IF;
END $$;

-- The lines of final account id: 0 account, 1 name, 2 debit, 3 credit; asm: the accounts summed under
-- their main accounts.
CREATE FUNCTION finals_lines(id text, asm boolean)
    RETURNS TABLE("رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT x.AccID, x.AccName, CASE WHEN x.bal > 0 THEN x.bal END, CASE WHEN x.bal < 0 THEN -x.bal END
    FROM (SELECT CASE WHEN coalesce($2, false) AND f.Kind = 'acc' THEN coalesce(a.AccRoot, f.AccID) ELSE f.AccID END AS AccID,
                 CASE WHEN coalesce($2, false) AND f.Kind = 'acc' THEN coalesce(r.AccName, f.AccName) ELSE f.AccName END AS AccName,
                 sum(f.Balance) AS bal, min(f.ID) AS ord
          FROM AccFinal_tb f LEFT JOIN AccountTree_tb a ON a.AccID = f.AccID LEFT JOIN AccountTree_tb r ON r.AccID = a.AccRoot
          WHERE f.FinalID::text = $1
          GROUP BY 1, 2) x
    WHERE x.bal <> 0
    ORDER BY x.ord
$$;

-- ===== The closing =====

-- Empties the closing and the item costs of the last one.
CREATE FUNCTION delete_acc_final_tb() RETURNS void
LANGUAGE sql AS $$ DELETE FROM AccFinal_tb; DELETE FROM ItemCost_tb $$;

-- The whole period's balances up to "date" (of a cost centre root when given) into the closing.
CREATE FUNCTION get_balance_to_close1("date" date DEFAULT NULL, CostID text DEFAULT NULL)
    RETURNS TABLE("AccID" text, "AccName" text, "FinalID" integer, "Balance" numeric)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM finals_fill(NULL, $1, $2);
    RETURN QUERY SELECT f.AccID, f.AccName, f.FinalID, f.Balance FROM AccFinal_tb f WHERE f.Kind = 'acc' ORDER BY f.ID;
END $$;

-- One window's balances: the trading and profit accounts' after date1 up to date2, the balance
-- sheet's up to date2.
CREATE FUNCTION get_balance_to_closeCompare(date1 date DEFAULT NULL, date2 date DEFAULT NULL, CostID text DEFAULT NULL)
    RETURNS TABLE("AccID" text, "AccName" text, "FinalID" integer, "Balance" numeric)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM finals_fill($1, $2, $3);
    RETURN QUERY SELECT f.AccID, f.AccName, f.FinalID, f.Balance FROM AccFinal_tb f WHERE f.Kind = 'acc' ORDER BY f.ID;
END $$;

-- One account's balance up to "date" (0 balance).
CREATE FUNCTION get_balance_to_close(ID text DEFAULT NULL, "date" date DEFAULT NULL) RETURNS TABLE("Balance" numeric)
LANGUAGE sql STABLE AS $$ SELECT finals_balance($1, NULL, $2, NULL) $$;

-- The accounts at level ID of the tree (1 the main accounts): 0 account, 1 the final account it closes into.
CREATE FUNCTION get_ID_to_close(ID text DEFAULT NULL) RETURNS TABLE("AccID" text, "NextFinal" integer)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE t(AccID, lvl) AS (
        SELECT AccID, 1 FROM AccountTree_tb WHERE coalesce(AccRoot, '') IN ('', '0') OR AccRoot NOT IN (SELECT AccID FROM AccountTree_tb)
        UNION ALL SELECT a.AccID, t.lvl + 1 FROM AccountTree_tb a JOIN t ON a.AccRoot = t.AccID WHERE t.lvl < 20)
    SELECT t.AccID, a.Closing FROM t JOIN AccountTree_tb a ON a.AccID = t.AccID
    WHERE t.lvl::text = $1 AND a.Closing IN (SELECT AccID FROM FinalAcc_tb) ORDER BY t.AccID
$$;

-- Every account that closes into a final account: 0 account, 1 its final account.
CREATE FUNCTION get_ID_to_close1() RETURNS TABLE("AccID" text, "NextFinal" integer)
LANGUAGE sql STABLE AS $$
    SELECT AccID, Closing FROM AccountTree_tb WHERE Closing IN (SELECT AccID FROM FinalAcc_tb) ORDER BY AccID
$$;

-- An account's balance into final account NextFinal (written again when the account is there already).
CREATE FUNCTION close_final(FinalID text DEFAULT NULL, NextFinal text DEFAULT NULL, Balance numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM AccFinal_tb WHERE AccID = $1 AND Kind = 'acc';
    INSERT INTO AccFinal_tb (FinalID, AccID, AccName, Balance, Kind)
    SELECT nullif($2, '')::integer, $1, (SELECT AccName FROM AccountTree_tb WHERE AccID = $1), coalesce($3, 0), 'acc'
$$;

-- As close_final; IsprevBalance 'True': added to what the account has there.
CREATE FUNCTION close_finalCompare(FinalID text DEFAULT NULL, NextFinal text DEFAULT NULL, Balance numeric DEFAULT NULL,
    IsprevBalance text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE prev numeric := 0;
BEGIN
    IF $4 = 'True' THEN SELECT coalesce(sum(f.Balance), 0) INTO prev FROM AccFinal_tb f WHERE f.AccID = $1 AND f.Kind = 'acc'; END IF;
    PERFORM close_final($1, $2, prev + coalesce($3, 0));
END $$;

-- The items' costs at "date" by the method Select_coust (of a cost centre root when given).
CREATE FUNCTION update_costing("date" date DEFAULT NULL, Select_coust text DEFAULT NULL, CostRoot text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM ItemCost_tb;
    INSERT INTO ItemCost_tb (PrdID, Side, Qty, Cost) SELECT s.PrdID, 'end', s.Qty, s.Cost FROM finals_stock($1, $2, $3) s;
$$;

-- The items' costs at a window's start ("date") and end (date1); with Select_coust alone, the whole period.
CREATE FUNCTION update_costingCompare("date" date DEFAULT NULL, date1 date DEFAULT NULL, Select_coust text DEFAULT NULL,
    CostRoot text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    DELETE FROM ItemCost_tb;
    INSERT INTO ItemCost_tb (PrdID, Side, Qty, Cost) SELECT s.PrdID, 'end', s.Qty, s.Cost FROM finals_stock($2, $3, $4) s;
    INSERT INTO ItemCost_tb (PrdID, Side, Qty, Cost) SELECT s.PrdID, 'start', s.Qty, s.Cost FROM finals_stock($1, $3, $4) s WHERE $1 IS NOT NULL;
$$;

-- The closing stock into the closing (the costs update_costing left).
CREATE FUNCTION close_inentory_cost(Select_coust text DEFAULT NULL, "date" date DEFAULT NULL, ManualPrice boolean DEFAULT NULL,
    CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT finals_book_stock($3, false) $$;

-- A window's closing stock and, for a window after the first day, its opening stock.
CREATE FUNCTION close_inentory_costCompare(Select_coust text DEFAULT NULL, date1 date DEFAULT NULL, ManualPrice boolean DEFAULT NULL,
    date2 date DEFAULT NULL, CostID text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ SELECT finals_book_stock($3, $2 IS NOT NULL) $$;

-- Hands each final account's result on to its next one, the deepest first; the net profit goes into the
-- balance sheet under the profit account (setting 10).
CREATE FUNCTION CloseBalanceFinal() RETURNS void
LANGUAGE plpgsql AS $$
DECLARE f record; r numeric; prof text; pname text;
BEGIN
    DELETE FROM AccFinal_tb WHERE Kind = 'final';
    SELECT s.AccID, a.AccName INTO prof, pname FROM AccSetting_tb s LEFT JOIN AccountTree_tb a ON a.AccID = s.AccID WHERE s.ID = '10';
    FOR f IN WITH RECURSIVE d(id, nxt, depth) AS (
                 SELECT AccID, NextFinal, 0 FROM FinalAcc_tb WHERE NextFinal IS NULL
                 UNION ALL SELECT c.AccID, c.NextFinal, d.depth + 1 FROM FinalAcc_tb c JOIN d ON c.NextFinal = d.id WHERE d.depth < 20)
             SELECT d.id, d.nxt, n.NextFinal IS NULL AS last, fa.AccClosing FROM d
             JOIN FinalAcc_tb fa ON fa.AccID = d.id JOIN FinalAcc_tb n ON n.AccID = d.nxt ORDER BY d.depth DESC LOOP
        SELECT coalesce(sum(a.Balance), 0) INTO r FROM AccFinal_tb a WHERE a.FinalID = f.id;
        INSERT INTO AccFinal_tb (FinalID, AccID, AccName, Balance, Kind)
        VALUES (f.nxt, CASE WHEN f.last THEN prof ELSE f.id::text END,
                CASE WHEN f.last AND pname IS NOT NULL THEN pname ELSE (CASE WHEN r <= 0 THEN 'ربح ' ELSE 'خسارة ' END) || f.AccClosing END,
                r, 'final');
    END LOOP;
END $$;

CREATE FUNCTION CloseBalanceFinalCompare() RETURNS void
LANGUAGE sql AS $$ SELECT CloseBalanceFinal() $$;

-- ===== The report =====

-- Final account ID's lines (0 account, 1 name, 2 debit, 3 credit) and, but for the balance sheet, the
-- result it hands on as its last line.
CREATE FUNCTION finals_report(id text, asm boolean)
    RETURNS TABLE("رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT * FROM finals_lines($1, $2)
    UNION ALL
    SELECT NULL, CASE WHEN r.bal <= 0 THEN 'ربح ' ELSE 'خسارة ' END || fa.AccClosing,
           CASE WHEN r.bal < 0 THEN -r.bal END, CASE WHEN r.bal > 0 THEN r.bal END
    FROM FinalAcc_tb fa CROSS JOIN (SELECT coalesce(sum(Balance), 0) AS bal FROM AccFinal_tb WHERE FinalID::text = $1) r
    WHERE fa.AccID::text = $1 AND fa.NextFinal IS NOT NULL AND r.bal <> 0
$$;

CREATE FUNCTION Fill_final(ID text DEFAULT NULL, "date" date DEFAULT NULL, Select_coust text DEFAULT NULL, UserName text DEFAULT NULL,
    lang text DEFAULT NULL, ManualPrice boolean DEFAULT NULL, RdbAsmAcc boolean DEFAULT NULL, CrnName text DEFAULT NULL,
    CostID text DEFAULT NULL) RETURNS TABLE("رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_report($1, $7) $$;

CREATE FUNCTION Fill_finalCompare(ID text DEFAULT NULL, date1 date DEFAULT NULL, Select_coust text DEFAULT NULL, UserName text DEFAULT NULL,
    lang text DEFAULT NULL, ManualPrice boolean DEFAULT NULL, RdbAsmAcc boolean DEFAULT NULL, CrnName text DEFAULT NULL,
    date2 date DEFAULT NULL, CostID text DEFAULT NULL) RETURNS TABLE("رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "دائن" numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_report($1, $7) $$;

-- Final account ID's totals: 0 name, 1 debit, 2 credit, 3 result (credit - debit: profit positive).
CREATE FUNCTION finals_totals(id text) RETURNS TABLE("الحساب الختامي" text, "مدين" numeric, "دائن" numeric, "النتيجة" numeric)
LANGUAGE sql STABLE AS $$
    SELECT fa.AccClosing, coalesce(sum(f.Balance) FILTER (WHERE f.Balance > 0), 0),
           coalesce(-sum(f.Balance) FILTER (WHERE f.Balance < 0), 0), -coalesce(sum(f.Balance), 0)
    FROM FinalAcc_tb fa LEFT JOIN AccFinal_tb f ON f.FinalID = fa.AccID WHERE fa.AccID::text = $1 GROUP BY fa.AccClosing
$$;

CREATE FUNCTION Fill_final1(ID text DEFAULT NULL, "date" date DEFAULT NULL, Select_coust text DEFAULT NULL, UserName text DEFAULT NULL,
    ManualPrice boolean DEFAULT NULL, RdbAsmAcc boolean DEFAULT NULL, lang text DEFAULT NULL, CrnName text DEFAULT NULL,
    CostID text DEFAULT NULL) RETURNS TABLE("الحساب الختامي" text, "مدين" numeric, "دائن" numeric, "النتيجة" numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_totals($1) $$;

CREATE FUNCTION Fill_finalCompare1(ID text DEFAULT NULL, date1 date DEFAULT NULL, Select_coust text DEFAULT NULL, UserName text DEFAULT NULL,
    ManualPrice boolean DEFAULT NULL, RdbAsmAcc boolean DEFAULT NULL, lang text DEFAULT NULL, CrnName text DEFAULT NULL,
    date2 date DEFAULT NULL, CostID text DEFAULT NULL) RETURNS TABLE("الحساب الختامي" text, "مدين" numeric, "دائن" numeric, "النتيجة" numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_totals($1) $$;

-- A window's net profit (column 4): what the profit and loss account handed into final account ID;
-- no row when nothing moved in the window.
CREATE FUNCTION MonthlyProfitAndLost(ID text DEFAULT NULL, date1 date DEFAULT NULL, Select_coust text DEFAULT NULL,
    UserName text DEFAULT NULL, ManualPrice boolean DEFAULT NULL, RdbAsmAcc boolean DEFAULT NULL, lang text DEFAULT NULL,
    CrnName text DEFAULT NULL, date2 date DEFAULT NULL, CostID text DEFAULT NULL)
    RETURNS TABLE("الحساب الختامي" text, "من" date, "الى" date, "المصدر" text, "صافي الربح" numeric)
LANGUAGE sql STABLE AS $$
    SELECT fa.AccClosing, $2, $9, 'AccFinal_tb', -sum(f.Balance)
    FROM AccFinal_tb f JOIN FinalAcc_tb fa ON fa.AccID = f.FinalID
    WHERE f.FinalID::text = $1 AND f.Kind = 'final'
      AND EXISTS (SELECT 1 FROM AccFinal_tb x JOIN FinalAcc_tb y ON y.AccID = x.FinalID WHERE y.NextFinal IS NOT NULL AND x.Kind = 'acc')
    GROUP BY fa.AccClosing
$$;

-- ===== Checks before a closing =====

-- Detail accounts with lines that close into no final account: 0 account, 1 name.
CREATE FUNCTION AccIDNoFinal() RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT a.AccID, a.AccName FROM AccountTree_tb a
    WHERE a.Type = 'حساب تفصيلي' AND coalesce(a.Closing, 0) NOT IN (SELECT AccID FROM FinalAcc_tb)
      AND EXISTS (SELECT 1 FROM AccEntrace e WHERE e.AccID = a.AccID AND coalesce(e.InRecycle, 'no') <> 'yes')
    ORDER BY a.AccID
$$;

-- Items with lines whose type is not set: 0 code, 1 name.
CREATE FUNCTION PrdNoItemType() RETURNS TABLE("ProductCode" text, "ProductName" text)
LANGUAGE sql STABLE AS $$
    SELECT p.ProductCode, p.ProductName FROM Product_tb p
    WHERE coalesce(p.ItemType, '') = '' AND EXISTS (SELECT 1 FROM StockLine_v l WHERE l.PrdID = p.ProductCode)
    ORDER BY p.ProductCode
$$;

-- ===== Settings, the final accounts' list =====

CREATE FUNCTION get_AccFinalResulSetting() RETURNS TABLE("SelectInvCost" text, "ManualCost" boolean)
LANGUAGE sql STABLE AS $$ SELECT SelectInvCost, ManualCost FROM AccFinalResulSetting_tb LIMIT 1 $$;

CREATE FUNCTION updateAccFinalResulSetting(SelectInvCost text DEFAULT NULL, ManualCost boolean DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccFinalResulSetting_tb SET SelectInvCost = $1, ManualCost = coalesce($2, false) $$;

-- The final accounts for the accounts' Closing list: 0 name, 1 number; row 0 the blank "none".
CREATE FUNCTION get_acc_closing(Lang text DEFAULT NULL) RETURNS TABLE("AccClosing" text, "AccID" integer)
LANGUAGE sql STABLE AS $$
    SELECT '', 0
    UNION ALL (SELECT CASE WHEN $1 = 'en' THEN AccClosingEn ELSE AccClosing END, AccID FROM FinalAcc_tb ORDER BY AccID)
$$;

CREATE FUNCTION get_acc_closing1() RETURNS TABLE("AccClosing" text, "AccClosingEn" text, "AccID" integer)
LANGUAGE sql STABLE AS $$
    SELECT '', '', 0 UNION ALL (SELECT AccClosing, AccClosingEn, AccID FROM FinalAcc_tb ORDER BY AccID)
$$;

-- The final account final account AccID hands its result on to.
CREATE FUNCTION get_netx_final(AccID text DEFAULT NULL) RETURNS TABLE("NextFinal" integer)
LANGUAGE sql STABLE AS $$ SELECT NextFinal FROM FinalAcc_tb WHERE AccID::text = $1 $$;

-- The final accounts (frmFinal): 0 number, 1 the final account it hands on to, 2 name.
CREATE FUNCTION get_final_record(lang text DEFAULT NULL) RETURNS TABLE("AccID" integer, "NextFinal" text, "AccName" text)
LANGUAGE sql STABLE AS $$
    SELECT f.AccID, CASE WHEN $1 = 'en' THEN n.AccClosingEn ELSE n.AccClosing END,
           CASE WHEN $1 = 'en' THEN f.AccClosingEn ELSE f.AccClosing END
    FROM FinalAcc_tb f LEFT JOIN FinalAcc_tb n ON n.AccID = f.NextFinal ORDER BY f.AccID
$$;

-- Final_ID: the number (AccID) of the final account picked in get_acc_closing1's list (0 none).
CREATE FUNCTION update_final_record(AccID text DEFAULT NULL, Final_ID text DEFAULT NULL, lang text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE FinalAcc_tb SET NextFinal = nullif(nullif($2, ''), '0')::integer WHERE AccID::text = $1 $$;

CREATE FUNCTION update_next_final_tree(NextFinal text DEFAULT NULL, Closing text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE AccountTree_tb SET NextFinal = nullif($1, '')::integer WHERE Closing::text = $2 $$;

-- The detail accounts of final account AccClosing: 0 account, 1 name.
CREATE FUNCTION final_acc(AccClosing text DEFAULT NULL) RETURNS TABLE("AccID" text, "AccName" text)
LANGUAGE sql STABLE AS $$ SELECT AccID, AccName FROM AccountTree_tb WHERE Closing::text = $1 ORDER BY AccID $$;

-- ===== Pricing the closing stock by hand =====

-- The closing stock per item type at "date": 0 stock account (setting 12), 1 item type, 2 value (the
-- typed one when there is one), 3 the opening stock account (setting 11).
CREATE FUNCTION manual_inv_Cousting("date" date DEFAULT NULL, Select_coust text DEFAULT NULL, CostRoot text DEFAULT NULL)
    RETURNS TABLE("الحساب" text, "نوع المادة" text, "القيمة" numeric, "الحساب 2" text)
LANGUAGE sql AS $$
    SELECT (SELECT AccID FROM AccSetting_tb WHERE ID = '12'), t.ItemType, coalesce(m.Balance, t.v),
           (SELECT AccID FROM AccSetting_tb WHERE ID = '11')
    FROM (SELECT coalesce(p.ItemType, '') AS ItemType, round(sum(s.Qty * s.Cost), 2) AS v
          FROM finals_stock($1, $2, $3) s LEFT JOIN Product_tb p ON p.ProductCode = s.PrdID GROUP BY 1) t
    LEFT JOIN ManualInvCost_tb m ON m.ItemType = t.ItemType
    ORDER BY t.ItemType
$$;

CREATE FUNCTION Update_Stock_Cost_manual(Balance numeric DEFAULT NULL, ItemName text DEFAULT NULL, Accid text DEFAULT NULL,
    Accid1 text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO ManualInvCost_tb (ItemType, Balance, AccID, AccID1) VALUES (coalesce($2, ''), $1, $3, $4)
    ON CONFLICT (ItemType) DO UPDATE SET Balance = EXCLUDED.Balance, AccID = EXCLUDED.AccID, AccID1 = EXCLUDED.AccID1
$$;

-- ===== Saved balance sheets =====

CREATE FUNCTION get_PrevSheetSummery_ID() RETURNS TABLE("ID" integer)
LANGUAGE sql STABLE AS $$ SELECT coalesce(max(ID), 0) + 1 FROM PrevSheetSummery_tb $$;

CREATE FUNCTION AddPrevSheetSummery(ID integer DEFAULT NULL, Name text DEFAULT NULL, Period text DEFAULT NULL,
    EntryDate date DEFAULT NULL, ProfitLoss text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ INSERT INTO PrevSheetSummery_tb VALUES ($1, $2, $3, $4, $5) $$;

CREATE FUNCTION save_prevSheet(ID integer DEFAULT NULL, FinalAccID text DEFAULT NULL, DebitAccID text DEFAULT NULL,
    DebitAccName text DEFAULT NULL, DebitAmount numeric DEFAULT NULL, CreditAccID text DEFAULT NULL, CreditAccName text DEFAULT NULL,
    CreditAmount numeric DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO PrevSheet_tb (ID, FinalAccID, DebitAccID, DebitAccName, DebitAmount, CreditAccID, CreditAccName, CreditAmount)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8)
$$;

-- The saved sheets: 0 number, 1 name, 2 period, 3 date saved, 4 profit or loss.
CREATE FUNCTION getPrevSheetSummery() RETURNS TABLE("الرقم" integer, "الاسم" text, "الفترة" text, "تاريخ الحفظ" date, "الربح / الخسارة" text)
LANGUAGE sql STABLE AS $$ SELECT ID, Name, Period, EntryDate, ProfitLoss FROM PrevSheetSummery_tb ORDER BY ID $$;

-- A saved sheet's lines of one final account.
CREATE FUNCTION getPrevSheet(ID integer DEFAULT NULL, FinalAccID text DEFAULT NULL)
    RETURNS TABLE("رقم الحساب" text, "اسم الحساب" text, "مدين" numeric, "رقم الحساب " text, "اسم الحساب " text, "دائن" numeric)
LANGUAGE sql STABLE AS $$
    SELECT DebitAccID, DebitAccName, DebitAmount, CreditAccID, CreditAccName, CreditAmount FROM PrevSheet_tb
    WHERE ID = $1 AND FinalAccID = $2 ORDER BY Row
$$;

CREATE FUNCTION Delete_prvSheet(ID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ DELETE FROM PrevSheet_tb WHERE ID = $1; DELETE FROM PrevSheetSummery_tb WHERE ID = $1 $$;

-- ===== The new year and the opening entry brought from the previous year =====

-- The balance sheet's lines of the closing (final account ID), summed per account, as the opening
-- entry's lines: 0 account, 1 debit, 2 credit, 3 cost centre, 4 project, 5 currency, 6 its rate,
-- 7 debit and 8 credit in it.
CREATE FUNCTION finals_open_ent(id text)
    RETURNS TABLE("AccID" text, "Debit" numeric, "Credit" numeric, "CostID" text, "Project" text, "CurrencyID" text,
                  "CurrenctEq" text, "DebitCurrency" text, "CreditCurrency" text)
LANGUAGE sql STABLE AS $$
    SELECT x.AccID, CASE WHEN x.bal > 0 THEN x.bal ELSE 0 END, CASE WHEN x.bal < 0 THEN -x.bal ELSE 0 END,
           NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text
    FROM (SELECT f.AccID, sum(f.Balance) AS bal, min(f.ID) AS ord FROM AccFinal_tb f
          WHERE f.FinalID::text = $1 AND coalesce(f.AccID, '') <> '' GROUP BY f.AccID) x
    WHERE x.bal <> 0 ORDER BY x.ord
$$;

CREATE FUNCTION Fill_final1_new_year(ID text DEFAULT NULL, "date" date DEFAULT NULL, Select_coust text DEFAULT NULL,
    ManualPrice boolean DEFAULT NULL)
    RETURNS TABLE("AccID" text, "Debit" numeric, "Credit" numeric, "CostID" text, "Project" text, "CurrencyID" text,
                  "CurrenctEq" text, "DebitCurrency" text, "CreditCurrency" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_open_ent($1) $$;

-- The opening entry's grid (frmOpenEntry) from the balance sheet's lines of the closing: 0 row, 1 debit,
-- 2 credit, 3 account, 4 name, 5 details, 6 document, 7-8 cost centre, 9 project, 10-19 item columns
-- (empty), 20-23 currency.
CREATE TYPE OpenEntGrid_t AS ("م" text, "مدين" text, "دائن" text, "رقم الحساب" text, "اسم الحساب" text, "البيان" text,
    "المستند" text, "ر/مـ/ الكلفة" text, "مركز الكلفة" text, "المشروع" text, "رمز المادة" text, "اسم المادة" text,
    "الوحدة" text, "الكمية" text, "الكمية 2" text, "الكمية 3" text, "السعر" text, "الاجمالي" text, "الرف" text,
    "المستودع" text, "العملة" text, "سعر التعادل" text, "مدين بالعملة" text, "دائن بالعملة" text);

CREATE FUNCTION finals_open_ent_grid(id text) RETURNS SETOF OpenEntGrid_t
LANGUAGE sql STABLE AS $$
    SELECT (row_number() OVER ())::text, nullif(o."Debit", 0)::text, nullif(o."Credit", 0)::text, o."AccID", a.AccName,
           'الأرصدة الافتتاحية', 'القيد الافتتاحي', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           NULL, NULL, NULL, NULL, NULL
    FROM finals_open_ent($1) o LEFT JOIN AccountTree_tb a ON a.AccID = o."AccID"
$$;

CREATE FUNCTION get_open_ent_in_OpenEnt(ID text DEFAULT NULL, "date" date DEFAULT NULL, Select_coust text DEFAULT NULL,
    ManualPrice boolean DEFAULT NULL) RETURNS SETOF OpenEntGrid_t
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_open_ent_grid($1) $$;

CREATE FUNCTION get_open_ent_in_AccFinal(ID text DEFAULT NULL, "date" date DEFAULT NULL, Select_coust text DEFAULT NULL,
    ManualPrice boolean DEFAULT NULL, CostID text DEFAULT NULL) RETURNS SETOF OpenEntGrid_t
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_open_ent_grid($1) $$;

-- The items in stock at "date" with their cost by the method Select_coust, as the opening stock's lines
-- (add_open_stock_deteles): 0 item, 1 unit, 2 store, 3-5 quantities in units 1..3, 6 price, 7 shelf,
-- 8 expiry date, 9 serial number, 10 cost centre; per store.
CREATE FUNCTION get_inventory_for_new_Year(Select_coust text DEFAULT NULL, "date" date DEFAULT NULL)
    RETURNS TABLE("PrdID" text, "Unit" text, "Stor" text, "Qty1" numeric, "Qty2" numeric, "Qty3" numeric, "Price" numeric,
                  "Rak" text, "PrdExpiryDate" text, "SerialNumber" text, "CostID" text)
LANGUAGE sql STABLE AS $$
    SELECT q.PrdID, '1', q.Stor, q.Qty, 0::numeric, 0::numeric, s.Cost, NULL, NULL, NULL, NULL
    FROM (SELECT l.PrdID, l.Stor, sum(l.QtyIn1 - l.QtyOut1) AS Qty FROM StockLine_v l
          WHERE ($2 IS NULL OR l.AccDate <= $2) GROUP BY l.PrdID, l.Stor) q
    JOIN finals_stock($2, $1, NULL) s ON s.PrdID = q.PrdID
    WHERE q.Qty > 0 ORDER BY q.PrdID, q.Stor
$$;

-- The same items in the opening stock's grid (get_stock_open_detels' columns).
CREATE FUNCTION finals_open_inv(sel text, upto date)
    RETURNS TABLE("م" bigint, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "المستودع" text, "ملاحظات" text,
    "تاريخ انتهاء الصلاحية" text, "الرقم التسلسلي" text, "رمز مركز الكلفة" text, "اسم مركز الكلفة" text, "رقم القطعة" text)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (), i."PrdID", p.ProductName, p.Unit1, i."Qty1"::text, NULL, NULL, i."Price"::text,
           round(i."Qty1" * i."Price", 2)::text, NULL, i."Stor", 'الأرصدة الافتتاحية', NULL, NULL, NULL, NULL, p.PartNamber
    FROM get_inventory_for_new_Year($1, $2) i LEFT JOIN Product_tb p ON p.ProductCode = i."PrdID"
$$;

CREATE FUNCTION get_inventory_In_openInv(Select_coust text DEFAULT NULL, "date" date DEFAULT NULL)
    RETURNS TABLE("م" bigint, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "المستودع" text, "ملاحظات" text,
    "تاريخ انتهاء الصلاحية" text, "الرقم التسلسلي" text, "رمز مركز الكلفة" text, "اسم مركز الكلفة" text, "رقم القطعة" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_open_inv($1, $2) $$;

CREATE FUNCTION get_inventory_In_AccFinal(Select_coust text DEFAULT NULL, "date" date DEFAULT NULL, CostID text DEFAULT NULL)
    RETURNS TABLE("م" bigint, "رمز المادة" text, "اسم المادة" text, "الوحدة" text, "الكمية" text, "الكمية 2" text,
    "الكمية 3" text, "السعر" text, "القيمة" text, "الرف" text, "المستودع" text, "ملاحظات" text,
    "تاريخ انتهاء الصلاحية" text, "الرقم التسلسلي" text, "رمز مركز الكلفة" text, "اسم مركز الكلفة" text, "رقم القطعة" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM finals_open_inv($1, $2) $$;

CREATE FUNCTION get_inventory_new_year(Select_coust text DEFAULT NULL, "date" date DEFAULT NULL, AccDate date DEFAULT NULL)
    RETURNS TABLE("PrdID" text, "Unit" text, "Stor" text, "Qty1" numeric, "Qty2" numeric, "Qty3" numeric, "Price" numeric,
                  "Rak" text, "PrdExpiryDate" text, "SerialNumber" text, "CostID" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_inventory_for_new_Year($1, $2) $$;

-- The cheques still open at "date" (received or issued, not collected), carried into the new year
-- (openEntDate): 0 account, 1 cheque number, 2 cheque date, 3 debit, 4 credit, 5 bank, 6 state.
CREATE FUNCTION get_chq_for_new_year("date" date DEFAULT NULL, openEntDate date DEFAULT NULL)
    RETURNS TABLE("AccID" text, "ChequeNO" text, "ChequeDate" date, "Debit" numeric, "Credit" numeric, "CastBank" text, "chequeState" text)
LANGUAGE sql STABLE AS $$
    SELECT e.AccID, e.ChequeNO, e.ChequeDate, e.Debit, e.Credit, e.CastBank, e.chequeState FROM AccEntrace e
    WHERE coalesce(e.InRecycle, 'no') <> 'yes' AND e.IsChecque = 'yes' AND coalesce(e.chequeState, '') <> 'حصّل'
      AND ($1 IS NULL OR e.AccDate <= $1) ORDER BY e.ChequeDate, e.AccEntraceID
$$;

CREATE FUNCTION get_chq_In_AccFinal("date" date DEFAULT NULL, openEntDate date DEFAULT NULL)
    RETURNS TABLE("AccID" text, "ChequeNO" text, "ChequeDate" date, "Debit" numeric, "Credit" numeric, "CastBank" text, "chequeState" text)
LANGUAGE sql STABLE AS $$ SELECT * FROM get_chq_for_new_year($1, $2) $$;

-- The attachments copied into the new year's shared folder: 0 number, 1 file name.
CREATE FUNCTION get_attach_new_year() RETURNS TABLE("ID" integer, "Path" text)
LANGUAGE sql STABLE AS $$ SELECT ID, Path FROM Attach_tb WHERE coalesce(Path, '') <> '' ORDER BY ID $$;

-- ===== The new year's file: emptied of the year's documents, opened with the balances carried =====

-- The opening entry's header (one row; its lines are the AccEntrace rows of Doc 'القيد الافتتاحي'),
-- as the opening stock's (45-stock-cards.sql): 0 id, 1 date, 2 remarks, 3 state.
CREATE TABLE OpenEnt_tb (ID integer PRIMARY KEY DEFAULT 1, AccDate date, Remarks text DEFAULT '', Post text DEFAULT 'غير مرحل');
INSERT INTO OpenEnt_tb DEFAULT VALUES;

CREATE FUNCTION get_open_ent_no() RETURNS TABLE("ID" integer, "التاريخ" text, "ملاحظات" text, "الحالة" text)
LANGUAGE sql STABLE AS $$ SELECT ID, to_char(AccDate, 'DD/MM/YYYY'), Remarks, Post FROM OpenEnt_tb ORDER BY ID LIMIT 1 $$;

CREATE FUNCTION update_open_ent("Date" date DEFAULT NULL, Remarks text DEFAULT NULL, Post text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$ UPDATE OpenEnt_tb SET AccDate = $1, Remarks = $2, Post = $3 $$;

-- The lines of document Doc keep the journal-voucher operation and who wrote them.
CREATE FUNCTION updateJournalOP(Doc text DEFAULT NULL, currentJournalVocherOP integer DEFAULT NULL, userID integer DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE AccEntrace SET JournalVocherOP = $2, EditDate = current_date, EditTime = localtime, EditUser = $3 WHERE Doc = $1
$$;

-- Empties the new year's file of the closed year's documents: every journal line but the cheques
-- still open (add_openCheckNewYear carries them), the documents' headers, the closing.
CREATE FUNCTION delete_all() RETURNS void
LANGUAGE plpgsql AS $$
DECLARE t text;
BEGIN
    DELETE FROM AccEntrace WHERE NOT (coalesce(IsChecque, 'no') = 'yes' AND coalesce(chequeState, '') <> 'حصّل'
                                      AND coalesce(InRecycle, 'no') <> 'yes');
    FOREACH t IN ARRAY ARRAY['Ent_tb', 'RecNot_tb', 'PayNot_tb', 'DebitNot_tb', 'CreditNot_tb', 'CrnPurchase_tb', 'CrnSales_tb',
        'ChequeIn_tb', 'ChequeOut_tb', 'OpenChic_tb', 'Cash_tb', 'PrjPayment_tb', 'Claim_tb', 'ClaimDetail_tb', 'Sales_tb',
        'Sreturn_tb', 'Pruch_tb', 'Preturn_tb', 'StorIn_tb', 'StorOut_tb', 'STransfer_tb', 'Prodection_tb', 'InventorySettlement_tb',
        'ServiceVoucher_tb', 'ServiceVoucherDetail_tb', 'Dely_tb', 'DelyDetail_tb', 'DelyIn_tb', 'DelyInDetail_tb', 'Qutation_tb',
        'QutationDetail_tb', 'SalesOrder_tb', 'SalesOrderDetail_tb', 'PurchasOrder_tb', 'PurchasOrderDetail_tb', 'PrdRequest_tb',
        'PrdRequestDetail_tb', 'AccFinal_tb', 'ItemCost_tb'] LOOP
        EXECUTE format('DELETE FROM %I', lower(t));
    END LOOP;
END $$;

-- The opening cheques of the new year ("date"): one batch holding the cheques still open.
CREATE FUNCTION add_openCheckNewYear("date" date DEFAULT NULL, Remarks text DEFAULT NULL) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM AccEntrace WHERE coalesce(IsChecque, 'no') = 'yes' AND OpenChicID IS NULL) THEN RETURN; END IF;
    SELECT coalesce(max(ID), 0) + 1 INTO n FROM OpenChic_tb;
    INSERT INTO OpenChic_tb (ID, VoucherNo, VoucherDate, Remarks, Doc, InRecycle, Post)
    VALUES (n, n, $1, rtrim($2), 'شيكات البداية ' || n, 'no', 'غير مرحل');
    UPDATE AccEntrace SET OpenChicID = n, OpenChicNo = n, Doc = 'شيكات البداية ' || n, AccDate = $1
    WHERE coalesce(IsChecque, 'no') = 'yes' AND OpenChicID IS NULL;
END $$;
