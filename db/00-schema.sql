-- Schema of the program's own database (PostgreSQL 15). Table and column names follow the
-- parameters of the procedures that write them and the names the program's raw SQL uses
-- (AccEntrace.OP, AccountTree_tb, Cost_tb, Product_tb, Project_gen_tb); unquoted, so lower case.

-- Program users. ID 1 is the administrator: callers test chech_admin_user column 2 (ID) = "1"
-- and pass the same column as @userID.
CREATE TABLE Users_tb (
    ID serial PRIMARY KEY,
    UserName text NOT NULL UNIQUE,
    Password text,                      -- Base64(SHA-256(UTF-8 password)), the form ALTENIXLicense.Encrypt sends
    Unpost boolean NOT NULL DEFAULT false,
    ReadOnly boolean NOT NULL DEFAULT false,
    Post boolean NOT NULL DEFAULT false,
    ChkCkecked boolean NOT NULL DEFAULT false,
    ShowCostPrice boolean NOT NULL DEFAULT false,
    ModfiyCashAcc boolean NOT NULL DEFAULT false,
    Logo bytea
);

-- Menu rights, one row per user: UserName, then 228 flags in the order of update_menu_permesion's
-- parameters, which is the column order frmMenuPermissions reads from get_menu_permmesions.
CREATE TABLE MenuPermission_tb (
    UserName text PRIMARY KEY,
    Back_Up boolean DEFAULT false, Recovery boolean DEFAULT false, ImportAcc boolean DEFAULT false, ImportCost boolean DEFAULT false, ImportStock boolean DEFAULT false,
    DeleteAcc boolean DEFAULT false, DeleteStock boolean DEFAULT false, AccRecord boolean DEFAULT false, AccTree boolean DEFAULT false, AccTable boolean DEFAULT false,
    OpenEnt boolean DEFAULT false, NewYear boolean DEFAULT false, AccSetting boolean DEFAULT false, Ent boolean DEFAULT false, AllEnt boolean DEFAULT false,
    Cash boolean DEFAULT false, RecNot boolean DEFAULT false, AllRecNot boolean DEFAULT false, PayNot boolean DEFAULT false, AllPayNot boolean DEFAULT false,
    ChicIn boolean DEFAULT false, ChicOut boolean DEFAULT false, AllChic boolean DEFAULT false, AccStatment boolean DEFAULT false, JournalRpt boolean DEFAULT false,
    AccBalance boolean DEFAULT false, AccMizan boolean DEFAULT false, FinalBalance boolean DEFAULT false, PrjRecord boolean DEFAULT false, PrjTable boolean DEFAULT false,
    PrjAnalayse boolean DEFAULT false, PrjAsem boolean DEFAULT false, CostRecord boolean DEFAULT false, CostTree boolean DEFAULT false, CostTeacher boolean DEFAULT false,
    CostTable boolean DEFAULT false, CastTree boolean DEFAULT false, File boolean DEFAULT false, ImortAccMain boolean DEFAULT false, ImortStockMain boolean DEFAULT false,
    DeleteMain boolean DEFAULT false, Acc boolean DEFAULT false, AccRecordMain boolean DEFAULT false, EntMain boolean DEFAULT false, ChicMain boolean DEFAULT false,
    NotMain boolean DEFAULT false, RepMain boolean DEFAULT false, RepAsmMain boolean DEFAULT false, PrjMain boolean DEFAULT false, CostMain boolean DEFAULT false,
    Stock boolean DEFAULT false, StockRecordMain boolean DEFAULT false, SalesMain boolean DEFAULT false, PruchMain boolean DEFAULT false, DelMain boolean DEFAULT false,
    PrdRepMain boolean DEFAULT false, CastSupRepMain boolean DEFAULT false, StockRepAsmMain boolean DEFAULT false, StockRecord boolean DEFAULT false, StockTree boolean DEFAULT false,
    StockSetting boolean DEFAULT false, StockOpen boolean DEFAULT false, SalesInvo boolean DEFAULT false, SalesList boolean DEFAULT false, SReturn boolean DEFAULT false,
    SReturnList boolean DEFAULT false, PruchInvo boolean DEFAULT false, PruchList boolean DEFAULT false, PReturn boolean DEFAULT false, PReturnList boolean DEFAULT false,
    Dely boolean DEFAULT false, DelyInvoice boolean DEFAULT false, DelyList boolean DEFAULT false, DelyImport boolean DEFAULT false, StockMizan boolean DEFAULT false,
    cont boolean DEFAULT false, contImport boolean DEFAULT false, ContDelete boolean DEFAULT false, OpenChic boolean DEFAULT false, ImportAccDB boolean DEFAULT false,
    ImportAccCardDB boolean DEFAULT false, ImportStockDB boolean DEFAULT false, ImportStockCard boolean DEFAULT false, ImportUnitDB boolean DEFAULT false, ImportCastPrjDB boolean DEFAULT false,
    CashList boolean DEFAULT false, ServiceVoucher boolean DEFAULT false, SpecialPrice boolean DEFAULT false, EqItems boolean DEFAULT false, StockOrder boolean DEFAULT false,
    StockTrans boolean DEFAULT false, StockIn boolean DEFAULT false, StockOut boolean DEFAULT false, Prodection boolean DEFAULT false, ProdectionOrder boolean DEFAULT false,
    PrdHistory boolean DEFAULT false, CastItems boolean DEFAULT false, StorReport boolean DEFAULT false, StorBalance boolean DEFAULT false, SalesReport boolean DEFAULT false,
    SalesMoney boolean DEFAULT false, SalesQty boolean DEFAULT false, PrjResult boolean DEFAULT false, CostBalance boolean DEFAULT false, ItemReceve boolean DEFAULT false,
    DelyIn boolean DEFAULT false, SuoVocher boolean DEFAULT false, DelyInInvoiced boolean DEFAULT false, SupInvoice boolean DEFAULT false, TaxReturn boolean DEFAULT false,
    TaxOut boolean DEFAULT false, TaxIn boolean DEFAULT false, TaxList boolean DEFAULT false, AccAsmTable boolean DEFAULT false, MizanAsm boolean DEFAULT false,
    DellyOutjrd boolean DEFAULT false, GetEntDB boolean DEFAULT false, GetRecDB boolean DEFAULT false, GetPayDB boolean DEFAULT false, GetSalesDb boolean DEFAULT false,
    BalanceAge boolean DEFAULT false, AsmKit boolean DEFAULT false, QotationMain boolean DEFAULT false, Qotation boolean DEFAULT false, AllQotation boolean DEFAULT false,
    SalesOrderMain boolean DEFAULT false, SalesOrder boolean DEFAULT false, AllSalesOrder boolean DEFAULT false, ProdectionCard boolean DEFAULT false, ProdectionAnalyes boolean DEFAULT false,
    SelCastSales boolean DEFAULT false, PurchasRptMain boolean DEFAULT false, PurchasRptMoney boolean DEFAULT false, PurchasRptQty boolean DEFAULT false, PrdExpiry boolean DEFAULT false,
    ProfitRptMain boolean DEFAULT false, PrdProfit boolean DEFAULT false, SalesProfit boolean DEFAULT false, BorrowMain boolean DEFAULT false, BorrowCard boolean DEFAULT false,
    AllBorrow boolean DEFAULT false, BorrowInv boolean DEFAULT false, PrjPostMaintance boolean DEFAULT false, PrjMasareef boolean DEFAULT false, PrgTaxReturn boolean DEFAULT false,
    TaxNoList boolean DEFAULT false, TaxPeriodSetup boolean DEFAULT false, OfficialJournal boolean DEFAULT false, CalimsMain boolean DEFAULT false, Claims boolean DEFAULT false,
    AllCalims boolean DEFAULT false, GetContDb boolean DEFAULT false, GetPrjCardDB boolean DEFAULT false, fetCostCardDB boolean DEFAULT false, PurchasOrderMain boolean DEFAULT false,
    PurchasOrder boolean DEFAULT false, AllPurchasOrder boolean DEFAULT false, OwnerInv boolean DEFAULT false, SalaryMain boolean DEFAULT false, EmpEntrace boolean DEFAULT false,
    salaryEntrace boolean DEFAULT false, GetAllAttendece boolean DEFAULT false, TimeNovigate boolean DEFAULT false, TimeAttendace boolean DEFAULT false, TimeAndSalary boolean DEFAULT false,
    ProjectAnaSalary boolean DEFAULT false, SalarySetting boolean DEFAULT false, InsertSalaryEntry boolean DEFAULT false, AccNot boolean DEFAULT false, DebitNot boolean DEFAULT false,
    AllDebitNot boolean DEFAULT false, CreditNot boolean DEFAULT false, AllCreditNot boolean DEFAULT false, PrjPayMain boolean DEFAULT false, PtjPay boolean DEFAULT false,
    AllPrjPay boolean DEFAULT false, SavedFinalAcc boolean DEFAULT false, AnalysStat boolean DEFAULT false, CrnMain boolean DEFAULT false, CrnSet boolean DEFAULT false,
    CrnStat boolean DEFAULT false, CrnBalance boolean DEFAULT false, CrnAdj boolean DEFAULT false, CrnAdjSet boolean DEFAULT false, OtherMain boolean DEFAULT false,
    ProgramSet boolean DEFAULT false, PrintAllAttash boolean DEFAULT false, ChicAlarm boolean DEFAULT false, StockAdjaMain boolean DEFAULT false, StockAdja boolean DEFAULT false,
    ShowAllAttach boolean DEFAULT false, PointSystem boolean DEFAULT false, PointSystemSetting boolean DEFAULT false, PointSta boolean DEFAULT false, CrnVoucher boolean DEFAULT false,
    CrnPurshase boolean DEFAULT false, CrnSales boolean DEFAULT false, CastPersentSales boolean DEFAULT false, dueInvoice boolean DEFAULT false, dueInvoiceList boolean DEFAULT false,
    WareHoseHistory boolean DEFAULT false, FinalChange boolean DEFAULT false, MonthlyProfit boolean DEFAULT false, CoponMain boolean DEFAULT false, CopomExe boolean DEFAULT false,
    CoponStatement boolean DEFAULT false, CoponTrialBalance boolean DEFAULT false, CoponPrd boolean DEFAULT false, CoponCancel boolean DEFAULT false, CoponSet boolean DEFAULT false,
    SomePrjResult boolean DEFAULT false, PaiedTax boolean DEFAULT false, SalaryPaiedMain boolean DEFAULT false, SalaryTable boolean DEFAULT false, SalaryExe boolean DEFAULT false,
    ProductsTree boolean DEFAULT false, PrdRequest boolean DEFAULT false, PrdRequestTable boolean DEFAULT false, CustPayInv boolean DEFAULT false, OwnerContract boolean DEFAULT false,
    OwnerContractList boolean DEFAULT false, OwnerExtract boolean DEFAULT false, OwnerExtractList boolean DEFAULT false, SubContMain boolean DEFAULT false, SubCont boolean DEFAULT false,
    SubContList boolean DEFAULT false, Extraxt boolean DEFAULT false, ExtraxtList boolean DEFAULT false
);

-- Document types that have add/edit/delete/settings rights (VocherID as the forms pass it to
-- Gen.UserCmdMsg / getUserSecureCmdPermission; the IDs are the ones the forms use).
CREATE TABLE VocherSecure_tb (
    VocherID integer PRIMARY KEY,
    VocherName text NOT NULL UNIQUE,
    VocherNameEn text
);
INSERT INTO VocherSecure_tb VALUES
    (1, 'سند قيد', 'Journal Voucher'), (2, 'يومية الصندوق', 'Cash Journal'),
    (3, 'إشعار قبض', 'Receipt Voucher'), (4, 'إشعار صرف', 'Payment Voucher'),
    (5, 'القيد الافتتاحي', 'Opening Entry'), (6, 'شيكات البداية', 'Opening Cheques'),
    (8, 'إشعار دائن', 'Credit Note'), (9, 'فاتورة خدمات', 'Service Invoice'),
    (10, 'المطالبات', 'Claims'), (11, 'بضاعة أول المدة', 'Opening Stock'),
    (12, 'فاتورة مبيعات', 'Sales Invoice'), (13, 'مردود مبيعات', 'Sales Return'),
    (14, 'فاتورة مشتريات', 'Purchase Invoice'), (15, 'مردود مشتريات', 'Purchase Return'),
    (16, 'سند تسليم', 'Delivery Voucher'), (17, 'عرض سعر', 'Quotation'),
    (18, 'طلب مبيعات', 'Sales Order'), (19, 'طلب شراء', 'Purchase Order'),
    (20, 'مناقلة مواد', 'Stock Transfer'), (21, 'إدخال مواد', 'Stock In'),
    (22, 'إخراج مواد', 'Stock Out'), (23, 'الإنتاج', 'Production'),
    (24, 'سند استلام', 'Receipt Note'), (25, 'فاتورة مورد', 'Supplier Invoice'),
    (26, 'فاتورة مالك المشروع', 'Owner Invoice'), (28, 'دوام الموظفين', 'Attendance'),
    (29, 'شيك وارد', 'Cheque In'), (30, 'شيك صادر', 'Cheque Out'),
    (31, 'تسوية جردية', 'Inventory Settlement'), (32, 'طلب مواد', 'Material Request'),
    (35, 'دفعات المشاريع', 'Project Payment'), (36, 'مستخلص المالك', 'Owner Extract'),
    (37, 'مستخلص مقاول الباطن', 'Subcontractor Extract');

-- Per-user rights on each document type.
CREATE TABLE UserCmdSecure_tb (
    UserName text NOT NULL,
    VocherID integer NOT NULL REFERENCES VocherSecure_tb,
    UserAdd boolean NOT NULL DEFAULT false,
    UserEdit boolean NOT NULL DEFAULT false,
    UserDelete boolean NOT NULL DEFAULT false,
    SetAndOptiion boolean NOT NULL DEFAULT false,
    PRIMARY KEY (UserName, VocherID)
);

-- Users currently signed in (written by Coon_desCon_User, read by get_current_user).
CREATE TABLE CurrentUser_tb (
    UserName text NOT NULL,
    CurrentDB text NOT NULL,
    CurrentPC text,
    LoginTime timestamp NOT NULL DEFAULT now()
);

-- Administrator options, a single row (frmAdminOption; get_admin_option's column order).
CREATE TABLE AdminOption_tb (
    chkJunPass boolean NOT NULL DEFAULT false,        -- identify the user by password only
    chkInsertDate boolean NOT NULL DEFAULT true,      -- allow back-dated / out-of-period documents
    chkPrintUnPost boolean NOT NULL DEFAULT true,     -- allow printing unposted documents
    chkPrintMultiCopy boolean NOT NULL DEFAULT true,  -- allow printing an invoice more than once
    chkJunkDB boolean NOT NULL DEFAULT false,         -- bind the database to the licence number
    LNo text,                                         -- licence number text
    chkAllowDupAcc boolean NOT NULL DEFAULT false     -- allow duplicate account names
);

-- The company (owner) row and general settings; the columns after ID are get_owner's, in order.
CREATE TABLE Owner_tb (
    ID serial PRIMARY KEY,
    CoNameArb text, CoNameEn text, Tel text, Fax text, AddressArb text, AddressEn text, PoBox text,
    AlarmDay text DEFAULT '7',                   -- 7: days ahead for the cheque alarm
    openBook text DEFAULT 'False',               -- 8: 'True' = choose the book when a new document opens
    ActiveChicqueAlarm text DEFAULT 'False',     -- 9
    ActiveBackUp text DEFAULT 'False',           -- 10
    chkHideSearch boolean NOT NULL DEFAULT false,     -- 11: reports start with the search panel hidden
    chkDateNow boolean NOT NULL DEFAULT false,        -- 12: new documents take today's date
    SharingFolder text DEFAULT '',               -- 13: attachments folder (update_sharing_folder)
    PrintAfterPost boolean NOT NULL DEFAULT false,    -- 14
    TaxNo text,                                  -- 15: company tax number
    digitAcc text DEFAULT '2', DigitStock text DEFAULT '2',                  -- 16, 17
    AccDigitFormat text DEFAULT '00', StockDigitFormat text DEFAULT '00',    -- 18, 19: decimals "{0:#,0.XX}"
    PrevewDB text DEFAULT '',                    -- 20: previous year's database
    ChkExpiryDateAlarm boolean NOT NULL DEFAULT false, ExpiryDateAlarm text,  -- 21, 22
    DocPeriodAlarm boolean NOT NULL DEFAULT false,    -- 23
    TaxWeb text,                                 -- 24
    chkStaementDefult boolean NOT NULL DEFAULT false, -- 25
    chkUpdateOp boolean NOT NULL DEFAULT false,       -- 26: reports fill the OP range by default
    chlLoadTraialBalance boolean NOT NULL DEFAULT false, -- 27: trial balance runs when shown
    Logo bytea
);

-- FastReport switch and the report templates, a single row (frmFastReport; getFastReportRpt's order).
CREATE TABLE FastReportRpt_tb (
    IsUseFastReport boolean NOT NULL DEFAULT false,
    SalesInvoice text, PurchasesInvoice text, RSalesInvoice text, RPurchasesInvoice text, Deliveryvoucher text, TransferMaterials text, MaterialsInput text, MaterialsOutput text,
    StartingBalances text, Quotation text, SalesOrder text, PurchaseOrder text, StockAdjustment text, Production text, OpeningEntry text, EntryVoucher text,
    JournalFund text, RecCachReceipt text, PayCachReceipt text, RecChkReceipt text, PayChkReceipt text, AccountStatement text, ServiceInvoice text, ChkAccountStatement text,
    chkList text, AccountBalance text, TrialBalance text, AsmTrialBalance text, FinalAcc text, StartChic text, MatchingBook text, DebitNot text,
    CreditNot text, CrnPurchases text, CrnSales text, AnalyticalProjects text, SynthesisProjects text, ProjectsResult text, CostCenterStatement text, CostCenterBalance text,
    ReceiptMaterials text, SupInvoice text, ProjectRec text, Attach1 text, Attach2 text, Attach3 text, Attach4 text, Timecard text,
    PrjOwnerInv text, PrdRecuest text
);

-- FastReport templates per document type and book (frmFastReportVoucher).
CREATE TABLE FastReportVoucher_tb (
    Vocher text NOT NULL,
    book text NOT NULL,
    FastReportName1 text, FastReportName2 text, FastReportName3 text,
    PRIMARY KEY (Vocher, book)
);

-- Chart of accounts. Type is 'حساب تفصيلي' (detail account) or 'حساب عام رئيسي' (main account);
-- userBlocked / UserBalanceBlock: comma-separated user names the account / its balance is hidden from.
CREATE TABLE AccountTree_tb (
    TreeID serial PRIMARY KEY,
    AccID text NOT NULL UNIQUE,
    AccName text,
    Type text,
    Closing integer,
    AccCat text,
    Nature text,
    AccRoot text,
    Tel text,
    Remarks text,
    Email text,
    Adrees text,
    NextFinal integer,
    final text,
    Balance numeric,
    ChkBalance numeric,
    AfterChkBalance numeric,
    Selcted boolean,
    Debit1 numeric,
    Credit1 numeric,
    chkAlarm boolean DEFAULT false,
    Debit2 numeric,
    Credit2 numeric,
    Debit3 numeric,
    Credit3 numeric,
    BankNo text,
    BankNo1 text,
    TaxNo text,
    userBlocked text,
    EnName text,
    AccGroup text,
    IncludeTax boolean DEFAULT false,
    AccEntCheck boolean DEFAULT false,
    Salary numeric,
    DateOfWork date,
    salaryType text,
    MaxAccDate text,
    Badalat numeric,
    DebitLimt numeric DEFAULT 0,
    CreditLimt numeric DEFAULT 0,
    AccBarcode text,
    AccBarcode1 text,
    StatementRpt text,
    SalesRpt text,
    PurshasRpt text,
    DueDayValue integer,
    Remarks2 text,
    StatementRptFS text,
    SalesRptFS text,
    PurshasRptFS text,
    UserBalanceBlock text,
    Beneficiary text
);

-- Cost centres (Type as in AccountTree_tb).
CREATE TABLE Cost_tb (
    TreeID serial PRIMARY KEY,
    CostID text NOT NULL UNIQUE,
    CostName text,
    CostRoot text,
    Type text,
    selCol boolean,
    Balance numeric,
    ChkBalance numeric,
    AfterChkBalance numeric,
    Debit1 numeric,
    Credit1 numeric,
    Balance1 numeric,
    selCost boolean,
    Debit2 numeric,
    Debit3 numeric,
    Credit2 numeric,
    Credit3 numeric,
    EnName text
);

-- Projects (add_new_prj_gen / update_prj).
CREATE TABLE Project_gen_tb (
    ProjectID serial PRIMARY KEY,
    ProjectName text NOT NULL,
    Owner text, StartDate date, EndDate date, Value numeric, PayDown text, hajz text, Address text,
    Eng text, Forman text, Const text, Stat text, Remarks text, PrjManeger text, PrjNo text,
    PrjEnName text, AdvPayment numeric, StageNo text, PrevPrec text, PrjAsmID integer
);

-- Items (add_product / updat_prd). Units are the item's own Unit1..Unit3 with the UnitVal* factors;
-- prdTax is the item's own tax percentage (NULL: the document's rate applies).
CREATE TABLE Product_tb (
    PrdID serial PRIMARY KEY,
    ProductCode text NOT NULL UNIQUE,
    ProductName text,
    Des text,
    Remarks text,
    Key1 text,
    Key2 text,
    Key3 text,
    Key4 text,
    Key5 text,
    Dgt1 integer DEFAULT 0,
    Dgt2 integer DEFAULT 0,
    Dgt3 integer DEFAULT 0,
    Dgt4 integer DEFAULT 0,
    Dgt5 integer DEFAULT 0,
    Dgt6 integer DEFAULT 0,
    Unit1 text,
    Unit2 text,
    UnitVal1 text DEFAULT '1',
    UnitVal2 text DEFAULT '1',
    PakegeType text,
    Unit1Price text DEFAULT '0',
    Unit1Price1 text DEFAULT '0',
    Unit1Price2 text DEFAULT '0',
    Unit1Price3 text DEFAULT '0',
    Unit1Price4 text DEFAULT '0',
    Unit2Price text DEFAULT '0',
    Unit2Price1 text DEFAULT '0',
    Unit2Price2 text DEFAULT '0',
    Unit2Price3 text DEFAULT '0',
    Unit2Price4 text DEFAULT '0',
    Stor text,
    Rak text,
    ItemType text,
    Unit3 text,
    UnitVal23 text DEFAULT '1',
    UnitVal33 text DEFAULT '1',
    UnitRdb text DEFAULT '1',
    Unit3Price text DEFAULT '0',
    Unit3Price1 text DEFAULT '0',
    Unit3Price2 text DEFAULT '0',
    Unit3Price3 text DEFAULT '0',
    Unit3Price4 text DEFAULT '0',
    MinQty1 text DEFAULT '0',
    MinQty2 text DEFAULT '0',
    MinQty3 text DEFAULT '0',
    MaxQty1 text DEFAULT '0',
    MaxQty2 text DEFAULT '0',
    MaxQty3 text DEFAULT '0',
    EQID integer,
    WithOutTax boolean DEFAULT false,
    WithOutTax1 boolean DEFAULT false,
    WithOutTax2 boolean DEFAULT false,
    WithOutTax3 boolean DEFAULT false,
    WithOutTax4 boolean DEFAULT false,
    PrdBalance numeric DEFAULT 0,
    TaxType text,
    Loacalization text DEFAULT '1',
    EnName text,
    Parcode text,
    PrdBalance1 numeric DEFAULT 0,
    PrdBalance2 numeric DEFAULT 0,
    ItmeSize text,
    TaxProfitmargin boolean DEFAULT false,
    AccIDSales text,
    AccIDPurchas text,
    ChkTaxZero boolean DEFAULT false,
    RestGrpID text,
    POSGrpID text,
    PRDLength numeric,
    Width numeric,
    Height numeric,
    PRDweight numeric,
    txtArea numeric,
    txtVolume numeric,
    Price1CostAvg numeric,
    Price2CostAvg numeric,
    Price3CostAvg numeric,
    Price1CostLast numeric,
    Price2CostLast numeric,
    Price3CostLast numeric,
    lastPriceDate date,
    AutoPrice1 numeric,
    AutoPrice2 numeric,
    AutoPrice3 numeric,
    AutoPrice4 numeric,
    AutoPrice5 numeric,
    prdTax integer,
    priceIncTax boolean DEFAULT false,
    MatAccID text,
    GoodCostAccID text,
    IsCopon boolean DEFAULT false,
    Avg_Cost1 numeric,
    Avg_Cost2 numeric,
    Avg_Cost3 numeric,
    Last_price1 numeric,
    Last_price2 numeric,
    Last_price3 numeric,
    Parcode1 text,
    Parcode2 text,
    PartNamber text,
    chkQtyCom boolean,
    txtComAmt numeric
);

-- Remembered remark texts offered for autocomplete (add_remarks).
CREATE TABLE Remarks_tb (
    Remarks text PRIMARY KEY
);

-- The journal: every line of every document (accounts, stock, cheques), grouped by Doc and OP.
CREATE TABLE AccEntrace (
    AccEntraceID serial PRIMARY KEY,
    InRecycle text,
    AccID text,
    Debit numeric DEFAULT 0,
    Credit numeric DEFAULT 0,
    Deteles text,
    Doc text,
    AccDate date,
    post text,
    EntNo integer,
    RecNotNo integer,
    SalesNo integer,
    Discount numeric,
    PruchNo integer,
    CostID text,
    Project text,
    PayNotNo integer,
    OtherAcc text,
    Action text,
    cash_no integer,
    cash text,
    CashOrder integer,
    CecqueINNo integer,
    ChequeNO text,
    ChequeDate date,
    OtherAccID text,
    Isbank text DEFAULT 'no',
    chequeState text DEFAULT 'حصّل',
    IsChecque text DEFAULT 'no',
    CecqueOutNo integer,
    CastBank text,
    ChecqueType text,
    AccstatmentCheck boolean DEFAULT false,
    FinalID text,
    isFinal text DEFAULT 'No',
    isNextFinal text DEFAULT 'No',
    Final text DEFAULT 'not',
    ContNo integer,
    ContID integer,
    RowNumCont integer,
    PrdID text,
    QtyIn1 numeric DEFAULT 0,
    QtyIn2 numeric DEFAULT 0,
    QtyOut1 numeric DEFAULT 0,
    QtyOut2 numeric DEFAULT 0,
    PriceIn1 numeric DEFAULT 0,
    PriceIn2 numeric DEFAULT 0,
    PriceOut1 numeric DEFAULT 0,
    PriceOut2 numeric DEFAULT 0,
    Unit text,
    Stor text,
    Qty1 numeric DEFAULT 0,
    Qty2 numeric DEFAULT 0,
    Price1 numeric DEFAULT 0,
    Price2 numeric DEFAULT 0,
    Total1 numeric DEFAULT 0,
    Total2 numeric DEFAULT 0,
    UnitIndex integer DEFAULT 0,
    AccBook text,
    StockBook text,
    journal_reprtCheck boolean DEFAULT false,
    OP numeric,
    Rak text,
    PrjCheck boolean DEFAULT false,
    CostCheck boolean DEFAULT false,
    CheqCheck boolean DEFAULT false,
    CheqCheck1 boolean DEFAULT false,
    Remarks text,
    DelyNo text,
    DelyDate text,
    CasrPrj text,
    AccID1 text,
    openStockID integer,
    SreturnNo integer,
    PreturnNo integer,
    AllEntCheck boolean DEFAULT false,
    AllRecCheck boolean DEFAULT false,
    AllPayCheck boolean DEFAULT false,
    AllSalesCheck boolean DEFAULT false,
    AlPruchCheck boolean,
    AllSreturnCheck boolean,
    AlPReturnCheck boolean,
    Qty3 numeric DEFAULT 0,
    QtyIn3 numeric DEFAULT 0,
    PriceIn3 numeric DEFAULT 0,
    QtyOut3 numeric DEFAULT 0,
    PriceOut3 numeric DEFAULT 0,
    OpenChicNo integer,
    ChicDoc text,
    AlCashCheck boolean,
    STransferNo integer,
    IsTransfer boolean DEFAULT false,
    TaxFaxtor text,
    TaxAmount numeric,
    NetWTax numeric,
    RowDescount numeric,
    SNo text,
    TaxNo text,
    Loacalization text DEFAULT '1',
    TaxType text,
    PrdTyp text,
    LoacalizationInEnt text DEFAULT '1',
    DebitNotNo integer,
    CreditNotNo integer,
    StockInNo integer,
    StockOutNo integer,
    ServiceVoucheNo integer,
    ProdectionNo integer,
    AllChicInCheck boolean DEFAULT false,
    AllChicOutCheck boolean DEFAULT false,
    Apply text,
    PrdExpiryDate text,
    otherJournalID integer,
    PrjPaymentNo integer,
    AllCreditChk boolean,
    AllDebitChk boolean,
    SerialNumber text DEFAULT '',
    IsPrjPaymentTable boolean DEFAULT false,
    CurrencyID text,
    DebitCurrency numeric DEFAULT 0,
    CreditCurrency numeric DEFAULT 0,
    CurrenctEq numeric,
    InventorySettlemenNo integer,
    thQty numeric,
    ActQty numeric,
    thAmt numeric,
    ActAmt numeric,
    InventorySettlementQty2 numeric,
    InventorySettlementQty3 numeric,
    IsPurchaseSide boolean DEFAULT false,
    IsSalesSide boolean DEFAULT false,
    LoadType text,
    PriceCostSide numeric,
    CrnPurchaseNo integer,
    CrnSalesNo integer,
    IsProdectionEnt boolean DEFAULT false,
    DueDate date,
    JournalVocherOP integer,
    AddedDate date,
    AddedTime time,
    AddedUser integer,
    EditDate date,
    EditTime time,
    EditUser integer,
    DeletedDate date,
    DeletedTime time,
    DeletedUser integer,
    RemarksExtendChicDate text,
    DateExtendChicDate date,
    PosVocherNo integer,
    OwerPrjEnName text,
    PrdPurchaseAmount double precision,
    PrdPurchaseAmount1 double precision,
    PrdPurchaseAmount2 double precision,
    PrdCostAmount double precision,
    PrdCostAmount1 double precision,
    PrdCostAmount2 double precision,
    InventoryValueBalance double precision,
    InventoryValueBalance1 double precision,
    InventoryValueBalance2 double precision,
    IsFromSync boolean DEFAULT false,
    LicSrcNo text,
    IsRecSync boolean DEFAULT false,
    DocSynIcD text
);
CREATE INDEX ON AccEntrace (Doc);
CREATE INDEX ON AccEntrace (AccID);
CREATE INDEX ON AccEntrace (PrdID);

-- ===== Lists the shared dialogs pick from and their settings (db/20-dialogs.sql) =====

-- Stores (add_stor / update_stor_name); the store settings keep numbered rows whose name may still be empty.
CREATE TABLE Stor_tb (
    StorNo text PRIMARY KEY,
    StorName text
);

-- Shelves (add_rak), rewritten as a whole list.
CREATE TABLE Rak_tb (
    RakNo text,
    Rak text NOT NULL
);

-- Units (add_unit), rewritten as a whole list.
CREATE TABLE Unit_tb (
    UntitID integer PRIMARY KEY,
    UnitName text NOT NULL
);

-- Captions of the five item category keys (Product_tb.Key1..Key5) and the item-code digit settings,
-- a single row (update_key_name's parameters; KeyChar is its @char).
CREATE TABLE KeyName_tb (
    Key1 text DEFAULT 'التصنيف 1', Key2 text DEFAULT 'التصنيف 2', Key3 text DEFAULT 'التصنيف 3',
    Key4 text DEFAULT 'التصنيف 4', Key5 text DEFAULT 'التصنيف 5',
    Dgt1 text DEFAULT '0', Dgt2 text DEFAULT '0', Dgt3 text DEFAULT '0', Dgt4 text DEFAULT '0', Dgt5 text DEFAULT '0', Dgt6 text DEFAULT '0',
    KeyChar text DEFAULT ''
);

-- Item categories of each key (KeyNo '1'..'5'); an item's KeyN holds the category's KeyName.
-- Selected marks the categories ticked for a multiple choice in the reports.
CREATE TABLE KeyCat_tb (
    ID serial PRIMARY KEY,
    KeyNo text NOT NULL,
    KeyName text NOT NULL,
    KeyIndex text,
    Selected boolean NOT NULL DEFAULT false
);

-- Currencies (updateCrruncySetup): names for amounts in words, rate to the default currency (CurrenctEq),
-- Selected for multi-currency reports, IsDefault for the one UpdateDefultCrn names.
CREATE TABLE Currency_tb (
    CurrencyID serial PRIMARY KEY,
    CurrencyCode text, IsCurrencyNameFeminine boolean DEFAULT false,
    EnglishCurrencyName text, EnglishPluralCurrencyName text, EnglishCurrencyPartName text, EnglishPluralCurrencyPartName text,
    Arabic1CurrencyName text, Arabic2CurrencyName text, Arabic310CurrencyName text, Arabic1199CurrencyName text,
    Arabic1CurrencyPartName text, Arabic2CurrencyPartName text, Arabic310CurrencyPartName text, Arabic1199CurrencyPartName text,
    PartPrecision integer, IsCurrencyPartNameFeminine boolean DEFAULT false,
    CurrenctEq numeric DEFAULT 1,
    Selected boolean NOT NULL DEFAULT false,
    IsDefault boolean NOT NULL DEFAULT false
);

-- Item origins (update_item_orgin), tax types (updat_tax_type), tax numbers (update_tax_list_no).
CREATE TABLE ItemOrigin_tb (ID integer PRIMARY KEY, Origin text);
CREATE TABLE TaxType_tb (TaxID integer PRIMARY KEY, TaxType text, ZeroTaxType boolean DEFAULT false);
CREATE TABLE TaxNo_tb (ID integer PRIMARY KEY, Name text, TaxNo text);

-- Document books of every kind (Voucher: 'ent' journal entries, 'pay' payment vouchers, 'Sreturn' sales
-- returns, 'cash' cash journal): number, name, first document number.
CREATE TABLE Book_tb (
    Voucher text NOT NULL,
    BookNo integer NOT NULL,
    BookName text,
    StartNo text,
    PRIMARY KEY (Voucher, BookNo)
);

-- The book last chosen for each document kind (select_books; VBook is the kind's number as the forms send it).
CREATE TABLE SelectedBook_tb (
    VBook text PRIMARY KEY,
    BookNo integer,
    BookName text,
    StartNo integer
);

-- Book passwords (SetBookPassword), per document kind and book.
CREATE TABLE BookPassword_tb (
    Vocher text NOT NULL,
    BookNo text NOT NULL,
    BookPassword text,
    PRIMARY KEY (Vocher, BookNo)
);

-- Default cost centre per document kind and book; ForceCostCenter 'True' = the document must have one.
CREATE TABLE CostSettingInVoucher_tb (
    VocherName text NOT NULL,
    BookNo text NOT NULL,
    CostID text,
    ForceCostCenter text DEFAULT 'False',
    PRIMARY KEY (VocherName, BookNo)
);

-- Payment-method accounts offered when a document of a kind and book is paid (UpdateCashPayMethodUpdate).
CREATE TABLE CashPayMethod_tb (
    Voucher text NOT NULL,
    Book text NOT NULL,
    ID integer NOT NULL,
    AccID text,
    PRIMARY KEY (Voucher, Book, ID)
);

-- Letterhead switches of grid printing, a single row (update_print_option's parameters, get_print_option's order).
CREATE TABLE PrintOption_tb (
    chkTel boolean NOT NULL DEFAULT true, chkFax boolean NOT NULL DEFAULT true, chkBox boolean NOT NULL DEFAULT true,
    chkAddress boolean NOT NULL DEFAULT true, chkTax boolean NOT NULL DEFAULT true,
    chkFirstPage boolean NOT NULL DEFAULT true,       -- letterhead on the first page only
    printLogo boolean NOT NULL DEFAULT false,
    LogoHight integer NOT NULL DEFAULT 100, LogoWidth integer NOT NULL DEFAULT 100
);

-- Assembly kits (update_assembly_kit_no) and their lines (Add_assembly_kit_deteles).
CREATE TABLE AssemblyKit_tb (
    ID integer PRIMARY KEY,
    Name text,
    Remarks text
);
CREATE TABLE AssemblyKitDetail_tb (
    DetID serial PRIMARY KEY,
    AssID integer NOT NULL,
    PRDID text,
    Unit text,
    Qty numeric, Qty1 numeric, Qty2 numeric,
    Price numeric
);

-- ===== Attachments and customer points (db/30-attach-points.sql) =====

-- Attachment links (add_attach_to_doc's parameters): ID is the attachment number users type to link a
-- file again; Doc the document, Path the file's full path, AttachName its file name in the sharing
-- folder. Exactly one of the document-kind columns after ID holds the document's own number
-- (CashID: cash journal, OpenChicID: opening cheques, ...); the rest are NULL.
CREATE TABLE Attach_tb (
    Doc text, Path text, AttachName text NOT NULL, ID integer PRIMARY KEY,
    EntID integer, RecID integer, PayID integer, ChicINID integer, ChicOutID integer, SalesID integer, PruchID integer,
    DelyID integer, CashID integer, SreturnID integer, PreturnID integer, DelyInID integer, DocID integer, OpenChicID integer,
    AccID integer, PRDID integer, PRJID integer, Strans integer, StorIn integer, StorOut integer, ServiceVoucheID integer,
    UserName integer, Qutation integer, SalesOrder integer, PurchasOrder integer, prjPayment integer, CreditNot integer,
    DebitNot integer, SupVoucher integer, InventorySettlemenNo integer, CrnPurchaseNo integer, CrnSalesNo integer,
    CoponID integer, PrdRecuest integer, ContID integer, ExtractID integer, OwnerContID integer, OwnerExtractID integer
);
CREATE INDEX ON Attach_tb (Doc);

-- Attachment files kept by the server for clients that reach it over the network
-- (Add_attach_over_net): the content under the full path the clients name it by (folder\file).
CREATE TABLE AttachFile_tb (
    Path text PRIMARY KEY,
    Image bytea
);

-- Documents whose attachments are to be printed together (Add_DocToPrint), in the order added.
-- isCash / isChic: Doc is a cash journal / opening cheques number rather than a document.
CREATE TABLE DocToPrint_tb (
    Seq serial PRIMARY KEY,
    Doc text,
    isChic boolean NOT NULL DEFAULT false,
    isCash boolean NOT NULL DEFAULT false
);

-- Access report names by position (get_report): row N holds the report a form prints (8..11 the
-- attachment pages with 1, 2, 4 and 9 images a page).
CREATE TABLE Report_tb (
    ID integer PRIMARY KEY,
    Report text
);

-- Customer points scheme, a single row (UpdatePointSystenOpt): switched on, the sales amount and the
-- points the settings form pairs; a sales voucher takes redeemed points x Point off as a discount.
CREATE TABLE PointSystem_tb (
    PointActive boolean NOT NULL DEFAULT false,
    Amount numeric NOT NULL DEFAULT 0,
    Point numeric NOT NULL DEFAULT 0
);
