/*
 * Saves one user's menu and screen permissions by turning a user name and 228 bool flags into
 * named SqlParameter objects and running them as a single command through the data-access layer.
 * Control runs straight down one method: a fresh DataAccessLayer is opened, a 229-slot array is
 * filled slot by slot, ExecuteCommand receives the whole array, and the layer is closed. Nothing
 * is kept on the Gen instance between calls, so two calls share no parameter objects here. Because
 * every flag has the same type, a caller who swaps two arguments still compiles and sends each
 * value under the other's name.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;

namespace ALTENIX.BL
{
    public partial class Gen 
    {
        /// <summary>
        /// Sends one user's full set of menu and screen permissions to the database in a single
        /// command. The caller supplies every flag on every call, so a flag passed as false is
        /// written as false; no flag is left as it was. The argument list, the parameter names and
        /// the array below have to change together.
        /// </summary>
        public void update_menu_permesion(string UserName,    bool Back_Up, bool Recovery,  bool ImportAcc,  bool ImportCost,  bool ImportStock,  bool DeleteAcc,  bool DeleteStock,                                bool AccRecord, bool AccTree, bool AccTable,  bool OpenEnt, bool NewYear,  bool AccSetting,                                 bool Ent, bool AllEnt,  bool Cash,  bool RecNot,   bool AllRecNot,  bool PayNot,  bool AllPayNot,  bool ChicIn,  bool ChicOut,  bool AllChic,  bool AccStatment, bool JournalRpt,          bool AccBalance,     bool AccMizan,   bool FinalBalance,    bool PrjRecord ,  bool PrjTable,  bool PrjAnalayse,  bool PrjAsem,                          bool CostRecord, bool CostTree ,  bool CostTeacher,  bool CostTable,  bool CastTree,      bool File,  bool ImortAccMain,  bool ImortStockMain,  bool DeleteMain,     bool Acc,  bool AccRecordMain, bool EntMain, bool ChicMain,  bool NotMain,  bool RepMain,  bool RepAsmMain,  bool PrjMain,  bool CostMain,    bool Stock,  bool StockRecordMain,  bool SalesMain,  bool PruchMain,  bool DelMain,     bool PrdRepMain,   bool CastSupRepMain,  bool StockRepAsmMain,  bool StockRecord,  bool StockTree,  bool StockSetting,  bool StockOpen,     bool SalesInvo,  bool SalesList ,  bool SReturn,   bool SReturnList,   bool PruchInvo,  bool PruchList,   bool PReturn,   bool PReturnList,   bool Dely,         bool DelyInvoice,  bool DelyList,          bool DelyImport,     bool StockMizan,  bool cont,         bool contImport,  bool ContDelete,  bool OpenChic,  bool ImportAccDB,    bool ImportAccCardDB,  bool ImportStockDB,  bool ImportStockCard,  bool ImportUnitDB,    bool ImportCastPrjDB,    bool CashList,  bool ServiceVoucher,  bool SpecialPrice,  bool EqItems,  bool StockOrder,  bool StockTrans,  bool StockIn,  bool StockOut,  bool Prodection,  bool ProdectionOrder,  bool PrdHistory,  bool CastItems,  bool StorReport,  bool StorBalance,  bool SalesReport,      bool SalesMoney,  bool SalesQty,           bool PrjResult,  bool CostBalance,   bool ItemReceve,      bool DelyIn,   bool SuoVocher,  bool DelyInInvoiced,  bool SupInvoice,   bool TaxReturn,  bool TaxOut,  bool TaxIn ,  bool TaxList,   bool AccAsmTable,    bool MizanAsm,  bool DellyOutjrd,  bool GetEntDB,  bool GetRecDB,  bool GetPayDB,  bool GetSalesDb,  bool BalanceAge,  bool AsmKit ,  bool QotationMain,  bool Qotation,  bool AllQotation,  bool SalesOrderMain,  bool SalesOrder,  bool AllSalesOrder,  bool ProdectionCard,  bool ProdectionAnalyes,  bool SelCastSales,  bool PurchasRptMain,  bool PurchasRptMoney,  bool PurchasRptQty,  bool PrdExpiry,  bool ProfitRptMain,  bool PrdProfit,  bool SalesProfit,  bool BorrowMain,  bool BorrowCard,  bool AllBorrow,  bool BorrowInv,  bool PrjPostMaintance,  bool PrjMasareef,  bool PrgTaxReturn,  bool TaxNoList,  bool TaxPeriodSetup,  bool OfficialJournal,  bool CalimsMain,  bool Claims,  bool AllCalims,  bool  GetContDb,  bool GetPrjCardDB,  bool fetCostCardDB,  bool PurchasOrderMain,  bool PurchasOrder,    bool AllPurchasOrder,  bool OwnerInv,  bool SalaryMain,  bool EmpEntrace,  bool  salaryEntrace,  bool GetAllAttendece,  bool TimeNovigate,  bool TimeAttendace,  bool TimeAndSalary,  bool ProjectAnaSalary,  bool SalarySetting,  bool InsertSalaryEntry,  bool AccNot,  bool DebitNot,  bool AllDebitNot,  bool CreditNot,  bool AllCreditNot,  bool PrjPayMain,  bool PtjPay,  bool AllPrjPay,  bool SavedFinalAcc,  bool AnalysStat,   bool CrnMain,   bool CrnSet,   bool CrnStat,   bool CrnBalance,   bool CrnAdj,   bool CrnAdjSet,   bool OtherMain,   bool ProgramSet,   bool ShowAllAttach,  bool PrintAllAttash,  bool ChicAlarm,  bool StockAdjaMain,  bool StockAdja,  bool PointSystem,  bool PointSystemSetting,  bool PointSta,  bool CrnVoucher,  bool CrnPurshase,  bool CrnSales,  bool CastPersentSales,  bool dueInvoice,  bool dueInvoiceList,  bool WareHoseHistory,  bool FinalChange,  bool MonthlyProfit,   bool  CoponMain,   bool CopomExe,    bool  CoponStatement,   bool CoponTrialBalance,   bool CoponPrd,   bool CoponCancel,    bool CoponSet,    bool SomePrjResult,    bool PaiedTax,  bool SalaryPaiedMain,  bool SalaryTable,  bool SalaryExe,   bool ProductsTree,  bool PrdRequest,  bool PrdRequestTable, bool  CustPayInv  ,bool OwnerContract,  bool OwnerContractList,  bool OwnerExtract,  bool OwnerExtractList    ,bool SubContMain,  bool SubCont,  bool SubContList,bool Extraxt,  bool ExtraxtList)
        {
            
            // A new data-access object is made on each call. The connection it opens serves only
            // the one command below and is closed right after it.
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            // The open call comes before the array only by placement: none of the parameter lines
            // below touch DAL, so what the code needs is open before ExecuteCommand and close
            // after it. If ExecuteCommand throws, control leaves the method at that call and the
            // close at the end does not run.
            DAL.open();
            // There are 229 slots: one for the user name and 228 for the flags, at indexes 0 to
            // 228. A new flag needs a larger array as well as a new index. Writing to param[229]
            // while the size is still 229 throws IndexOutOfRangeException before anything is sent.
            SqlParameter[] param = new SqlParameter[229];
            // The size of 50 limits what is sent. SqlClient cuts a longer string to the
            // parameter's Size, so a 60-character name goes out as its first 50 characters. This
            // value chooses whose permissions are written, so it goes first and is the only field
            // that is not a flag.
            param[0] = new SqlParameter("@UserName"                     , SqlDbType.NVarChar,50); param[0].Value = UserName;
            // The name strings are what the database receives, spelled exactly as written here.
            // Changing one, even to fix its spelling, changes the name sent to
            // "update_menu_permesion" unless the database side changes with it. Each index must be
            // used only once: reusing an index replaces the earlier parameter and leaves another
            // slot null. As a Bit, a bool is sent as 1 for true and 0 for false.
            param[1] = new SqlParameter("@Back_Up"                      , SqlDbType.Bit); param[1].Value = Back_Up;
            // From index 1 through 186 a slot's index equals its argument's position in the
            // signature, counting UserName as 0. Back_Up is the first flag and takes 1, Recovery
            // the second and takes 2, and TaxReturn, the 110th flag, takes 110. Counting arguments
            // is therefore a way to find a flag's slot, except across 187 to 191, where the order
            // is rearranged.
            param[2] = new SqlParameter("@Recovery"                     , SqlDbType.Bit); param[2].Value = Recovery;
            // Each line does two things: the constructor fixes the name and type, and the second
            // statement sets Value. The constructors used here take no value, so a line that loses
            // its second statement leaves that parameter's Value at null rather than false.
            param[3] = new SqlParameter("@ImportAcc"                    , SqlDbType.Bit); param[3].Value = ImportAcc;
            // Every name string is the argument's own name with "@" in front, letter for letter,
            // including spellings such as ImortAccMain, Prodection or fetCostCardDB. The compiler
            // checks neither the string nor which argument goes with it, so a line pairing
            // "@ImportCost" with ImportStock would still compile; comparing the string to the
            // variable on the same line is the only check.
            param[4] = new SqlParameter("@ImportCost"                   , SqlDbType.Bit); param[4].Value = ImportCost;
            param[5] = new SqlParameter("@ImportStock"                  , SqlDbType.Bit); param[5].Value = ImportStock;
            // The flags are bool, a value type, so every flag slot always gets true or false and
            // never null; UserName is the only argument that can arrive as null. No argument is
            // checked or changed before it is stored.
            param[6] = new SqlParameter("@DeleteAcc"                    , SqlDbType.Bit); param[6].Value = DeleteAcc;
            param[7] = new SqlParameter("@DeleteStock"                  , SqlDbType.Bit); param[7].Value = DeleteStock;
            param[8] = new SqlParameter("@AccRecord"                    , SqlDbType.Bit); param[8].Value = AccRecord;
            param[9] = new SqlParameter("@AccTree"                      , SqlDbType.Bit); param[9].Value = AccTree;
            param[10] = new SqlParameter("@AccTable"                    , SqlDbType.Bit); param[10].Value = AccTable;
            param[11] = new SqlParameter("@OpenEnt"                     , SqlDbType.Bit); param[11].Value = OpenEnt;
            param[12] = new SqlParameter("@NewYear"                     , SqlDbType.Bit); param[12].Value = NewYear;
            // A caller filling this method from a form has to list its 228 flags in signature
            // order, not in slot order. The two orders agree everywhere except 187 to 191, so a
            // call written by reading the array below would send ShowAllAttach, PrintAllAttash,
            // ChicAlarm, StockAdjaMain and StockAdja under names that are not theirs.
            param[13] = new SqlParameter("@AccSetting"                  , SqlDbType.Bit); param[13].Value = AccSetting;
            param[14] = new SqlParameter("@Ent"                         , SqlDbType.Bit); param[14].Value = Ent;
            param[15] = new SqlParameter("@AllEnt"                      , SqlDbType.Bit); param[15].Value = AllEnt;
            param[16] = new SqlParameter("@Cash"                        , SqlDbType.Bit); param[16].Value = Cash;
            param[17] = new SqlParameter("@RecNot"                      , SqlDbType.Bit); param[17].Value = RecNot;
            param[18] = new SqlParameter("@AllRecNot"                   , SqlDbType.Bit); param[18].Value = AllRecNot;
            param[19] = new SqlParameter("@PayNot"                      , SqlDbType.Bit); param[19].Value = PayNot;
            param[20] = new SqlParameter("@AllPayNot"                   , SqlDbType.Bit); param[20].Value = AllPayNot;
            param[21] = new SqlParameter("@ChicIn"                      , SqlDbType.Bit); param[21].Value = ChicIn;
            param[22] = new SqlParameter("@ChicOut"                     , SqlDbType.Bit); param[22].Value = ChicOut;
            param[23] = new SqlParameter("@AllChic"                     , SqlDbType.Bit); param[23].Value = AllChic;
            param[24] = new SqlParameter("@AccStatment"                 , SqlDbType.Bit); param[24].Value = AccStatment;
            param[25] = new SqlParameter("@JournalRpt"                  , SqlDbType.Bit); param[25].Value = JournalRpt;
            param[26] = new SqlParameter("@AccBalance"                  , SqlDbType.Bit); param[26].Value = AccBalance;
            param[27] = new SqlParameter("@AccMizan"                    , SqlDbType.Bit); param[27].Value = AccMizan;
            param[28] = new SqlParameter("@FinalBalance"                , SqlDbType.Bit); param[28].Value = FinalBalance;
            param[29] = new SqlParameter("@PrjRecord"                   , SqlDbType.Bit); param[29].Value = PrjRecord;
            param[30] = new SqlParameter("@PrjTable"                    , SqlDbType.Bit); param[30].Value = PrjTable;
            param[31] = new SqlParameter("@PrjAnalayse"                 , SqlDbType.Bit); param[31].Value = PrjAnalayse;
            // Renaming a C# argument does not rename its string: the two are separate text and
            // must be kept in step by hand, and only the string is sent. A caller that passes
            // arguments by name, such as PrjAsem: true, also stops compiling when the argument is
            // renamed.
            param[32] = new SqlParameter("@PrjAsem"                     , SqlDbType.Bit); param[32].Value = PrjAsem;
            param[33] = new SqlParameter("@CostRecord"                  , SqlDbType.Bit); param[33].Value = CostRecord;
            param[34] = new SqlParameter("@CostTree"                    , SqlDbType.Bit); param[34].Value = CostTree;
            param[35] = new SqlParameter("@CostTeacher"                 , SqlDbType.Bit); param[35].Value = CostTeacher;
            param[36] = new SqlParameter("@CostTable"                   , SqlDbType.Bit); param[36].Value = CostTable;
            // CastTree at 37 ends the first run of Bit slots, 1 to 37 inclusive, thirty-seven
            // flags in all; File at 38 starts a run declared differently.
            param[37] = new SqlParameter("@CastTree"                    , SqlDbType.Bit); param[37].Value = CastTree;
            // Slots 38 to 77 are declared SqlDbType.NVarChar with size 50, the same declaration as
            // @UserName, yet each value is still one of the bool arguments. The rule above about
            // sending a bool as 1 or 0 is a rule about Bit slots, so it does not describe these
            // forty. The type is chosen on each line by itself, so changing one slot's type means
            // editing only that line.
            param[38] = new SqlParameter("@File"                        , SqlDbType.NVarChar,50); param[38].Value = File;
            param[39] = new SqlParameter("@ImortAccMain"                , SqlDbType.NVarChar,50); param[39].Value = ImortAccMain;
            param[40] = new SqlParameter("@ImortStockMain"              , SqlDbType.NVarChar,50); param[40].Value = ImortStockMain;
            param[41] = new SqlParameter("@DeleteMain"                  , SqlDbType.NVarChar,50); param[41].Value = DeleteMain;
            param[42] = new SqlParameter("@Acc"                         , SqlDbType.NVarChar,50); param[42].Value = Acc;
            // The index rule holds inside this run too: AccRecordMain is the 43rd flag and sits at
            // 43, EntMain the 44th at 44. Only the declared type sets slots 38 to 77 apart from
            // their neighbours.
            param[43] = new SqlParameter("@AccRecordMain"               , SqlDbType.NVarChar,50); param[43].Value = AccRecordMain;
            param[44] = new SqlParameter("@EntMain"                     , SqlDbType.NVarChar,50); param[44].Value = EntMain;
            param[45] = new SqlParameter("@ChicMain"                    , SqlDbType.NVarChar,50); param[45].Value = ChicMain;
            param[46] = new SqlParameter("@NotMain"                     , SqlDbType.NVarChar,50); param[46].Value = NotMain;
            param[47] = new SqlParameter("@RepMain"                     , SqlDbType.NVarChar,50); param[47].Value = RepMain;
            param[48] = new SqlParameter("@RepAsmMain"                  , SqlDbType.NVarChar,50); param[48].Value = RepAsmMain;
            param[49] = new SqlParameter("@PrjMain"                     , SqlDbType.NVarChar,50); param[49].Value = PrjMain;
            param[50] = new SqlParameter("@CostMain"                    , SqlDbType.NVarChar,50); param[50].Value = CostMain;
            param[51] = new SqlParameter("@Stock"                       , SqlDbType.NVarChar,50); param[51].Value = Stock;
            param[52] = new SqlParameter("@StockRecordMain"             , SqlDbType.NVarChar,50); param[52].Value = StockRecordMain;
            param[53] = new SqlParameter("@SalesMain"                   , SqlDbType.NVarChar,50); param[53].Value = SalesMain;
            param[54] = new SqlParameter("@PruchMain"                   , SqlDbType.NVarChar,50); param[54].Value = PruchMain;
            param[55] = new SqlParameter("@DelMain"                     , SqlDbType.NVarChar,50); param[55].Value = DelMain;
            // The Bit flags pick up again here and run without a break to the last slot at 228.
            param[56] = new SqlParameter("@PrdRepMain"                  , SqlDbType.NVarChar,50); param[56].Value = PrdRepMain;
            // Slots 56 to 77 are declared the same way as 38 to 55, NVarChar with size 50, and
            // CastSupRepMain here at 57 is one of them. SqlDbType.Bit does not return until
            // ContDelete at 78.
            param[57] = new SqlParameter("@CastSupRepMain"              , SqlDbType.NVarChar,50); param[57].Value = CastSupRepMain;
            param[58] = new SqlParameter("@StockRepAsmMain"             , SqlDbType.NVarChar,50); param[58].Value = StockRepAsmMain;
            param[59] = new SqlParameter("@StockRecord"                 , SqlDbType.NVarChar,50); param[59].Value = StockRecord;
            param[60] = new SqlParameter("@StockTree"                   , SqlDbType.NVarChar,50); param[60].Value = StockTree;
            param[61] = new SqlParameter("@StockSetting"                , SqlDbType.NVarChar,50); param[61].Value = StockSetting;
            param[62] = new SqlParameter("@StockOpen"                   , SqlDbType.NVarChar,50); param[62].Value = StockOpen;
            param[63] = new SqlParameter("@SalesInvo"                   , SqlDbType.NVarChar,50); param[63].Value = SalesInvo;
            param[64] = new SqlParameter("@SalesList"                   , SqlDbType.NVarChar,50); param[64].Value = SalesList;
            param[65] = new SqlParameter("@SReturn"                     , SqlDbType.NVarChar,50); param[65].Value = SReturn;
            param[66] = new SqlParameter("@SReturnList"                 , SqlDbType.NVarChar,50); param[66].Value = SReturnList;
            param[67] = new SqlParameter("@PruchInvo"                   , SqlDbType.NVarChar,50); param[67].Value = PruchInvo;
            param[68] = new SqlParameter("@PruchList"                   , SqlDbType.NVarChar,50); param[68].Value = PruchList;
            param[69] = new SqlParameter("@PReturn"                     , SqlDbType.NVarChar,50); param[69].Value = PReturn;
            param[70] = new SqlParameter("@PReturnList"                 , SqlDbType.NVarChar,50); param[70].Value = PReturnList;
            param[71] = new SqlParameter("@Dely"                        , SqlDbType.NVarChar,50); param[71].Value = Dely;
            param[72] = new SqlParameter("@DelyInvoice"                 , SqlDbType.NVarChar,50); param[72].Value = DelyInvoice;
            param[73] = new SqlParameter("@DelyList"                    , SqlDbType.NVarChar,50); param[73].Value = DelyList;
            param[74] = new SqlParameter("@DelyImport"                  , SqlDbType.NVarChar,50); param[74].Value = DelyImport;
            param[75] = new SqlParameter("@StockMizan"                  , SqlDbType.NVarChar,50); param[75].Value = StockMizan;
            param[76] = new SqlParameter("@cont"                        , SqlDbType.NVarChar,50); param[76].Value = cont;
            // contImport at 77 is the last NVarChar slot. Its name keeps the lowercase first
            // letter of the argument, as cont at 76 does, so the string and the variable still
            // match letter for letter.
            param[77] = new SqlParameter("@contImport"                  , SqlDbType.NVarChar,50); param[77].Value = contImport;
            // ContDelete at 78 is the first slot declared Bit again, with no size, and every slot
            // after it through 228 is declared the same way: 151 slots, since 228 minus 78 plus 1
            // is 151. Added to the 37 Bit slots at the start and the 40 NVarChar slots between,
            // that accounts for all 228 flags.
            param[78] = new SqlParameter("@ContDelete"                  , SqlDbType.Bit); param[78].Value = ContDelete;
            // Because SqlDbType is set explicitly, the parameter keeps type Bit whatever is later
            // put in Value; SqlClient does not infer the type again from the value.
            param[79] = new SqlParameter("@OpenChic"                    , SqlDbType.Bit); param[79].Value = OpenChic;
            param[80] = new SqlParameter("@ImportAccDB"                 , SqlDbType.Bit); param[80].Value = ImportAccDB;
            param[81] = new SqlParameter("@ImportAccCardDB"             , SqlDbType.Bit); param[81].Value = ImportAccCardDB;
            param[82] = new SqlParameter("@ImportStockDB"               , SqlDbType.Bit); param[82].Value = ImportStockDB;
            param[83] = new SqlParameter("@ImportStockCard"             , SqlDbType.Bit); param[83].Value = ImportStockCard;
            param[84] = new SqlParameter("@ImportUnitDB"                , SqlDbType.Bit); param[84].Value = ImportUnitDB;
            param[85] = new SqlParameter("@ImportCastPrjDB"             , SqlDbType.Bit); param[85].Value = ImportCastPrjDB;
            param[86] = new SqlParameter("@CashList"                    , SqlDbType.Bit); param[86].Value = CashList;
            param[87] = new SqlParameter("@ServiceVoucher"              , SqlDbType.Bit); param[87].Value = ServiceVoucher;
            param[88] = new SqlParameter("@SpecialPrice"                , SqlDbType.Bit); param[88].Value = SpecialPrice;
            param[89] = new SqlParameter("@EqItems"                     , SqlDbType.Bit); param[89].Value = EqItems;
            param[90] = new SqlParameter("@StockOrder"                  , SqlDbType.Bit); param[90].Value = StockOrder;
            param[91] = new SqlParameter("@StockTrans"                  , SqlDbType.Bit); param[91].Value = StockTrans;
            param[92] = new SqlParameter("@StockIn"                     , SqlDbType.Bit); param[92].Value = StockIn;
            param[93] = new SqlParameter("@StockOut"                    , SqlDbType.Bit); param[93].Value = StockOut;
            param[94] = new SqlParameter("@Prodection"                  , SqlDbType.Bit); param[94].Value = Prodection;
            param[95] = new SqlParameter("@ProdectionOrder"             , SqlDbType.Bit); param[95].Value = ProdectionOrder;
            param[96] = new SqlParameter("@PrdHistory"                  , SqlDbType.Bit); param[96].Value = PrdHistory;
            param[97] = new SqlParameter("@CastItems"                   , SqlDbType.Bit); param[97].Value = CastItems;
            param[98] = new SqlParameter("@StorReport"                  , SqlDbType.Bit); param[98].Value = StorReport;
            param[99] = new SqlParameter("@StorBalance"                 , SqlDbType.Bit); param[99].Value = StorBalance;
            param[100] = new SqlParameter("@SalesReport"                , SqlDbType.Bit); param[100].Value = SalesReport;
            param[101] = new SqlParameter("@SalesMoney"                 , SqlDbType.Bit); param[101].Value = SalesMoney;
            param[102] = new SqlParameter("@SalesQty"                   , SqlDbType.Bit); param[102].Value = SalesQty;
            param[103] = new SqlParameter("@PrjResult"                  , SqlDbType.Bit); param[103].Value = PrjResult;
            param[104] = new SqlParameter("@CostBalance"                , SqlDbType.Bit); param[104].Value = CostBalance;
            param[105] = new SqlParameter("@ItemReceve"                 , SqlDbType.Bit); param[105].Value = ItemReceve;
            param[106] = new SqlParameter("@DelyIn"                     , SqlDbType.Bit); param[106].Value = DelyIn;
            param[107] = new SqlParameter("@SuoVocher"                  , SqlDbType.Bit); param[107].Value = SuoVocher;
            param[108] = new SqlParameter("@DelyInInvoiced"             , SqlDbType.Bit); param[108].Value = DelyInInvoiced;
            param[109] = new SqlParameter("@SupInvoice"                 , SqlDbType.Bit); param[109].Value = SupInvoice;
            param[110] = new SqlParameter("@TaxReturn"                  , SqlDbType.Bit); param[110].Value = TaxReturn;
            param[111] = new SqlParameter("@TaxOut"                     , SqlDbType.Bit); param[111].Value = TaxOut;
            param[112] = new SqlParameter("@TaxIn"                      , SqlDbType.Bit); param[112].Value = TaxIn;
            param[113] = new SqlParameter("@TaxList"                    , SqlDbType.Bit); param[113].Value = TaxList;
            param[114] = new SqlParameter("@AccAsmTable"                , SqlDbType.Bit); param[114].Value = AccAsmTable;
            param[115] = new SqlParameter("@MizanAsm"                   , SqlDbType.Bit); param[115].Value = MizanAsm;
            param[116] = new SqlParameter("@DellyOutjrd"                , SqlDbType.Bit); param[116].Value = DellyOutjrd;
            param[117] = new SqlParameter("@GetEntDB"                   , SqlDbType.Bit); param[117].Value = GetEntDB;
            param[118] = new SqlParameter("@GetRecDB"                   , SqlDbType.Bit); param[118].Value = GetRecDB;
            param[119] = new SqlParameter("@GetPayDB"                   , SqlDbType.Bit); param[119].Value = GetPayDB;
            param[120] = new SqlParameter("@GetSalesDb"                 , SqlDbType.Bit); param[120].Value = GetSalesDb;
            param[121] = new SqlParameter("@BalanceAge"                 , SqlDbType.Bit); param[121].Value = BalanceAge;
            param[122] = new SqlParameter("@AsmKit"                     , SqlDbType.Bit); param[122].Value = AsmKit;
            // The declared type follows the index range, not the name: QotationMain here at 123 is
            // Bit, while SalesMain at 53 and CostMain at 50 are NVarChar. A name ending in Main
            // says nothing about how its slot is declared.
            param[123] = new SqlParameter("@QotationMain"               , SqlDbType.Bit); param[123].Value = QotationMain;
            param[124] = new SqlParameter("@Qotation"                   , SqlDbType.Bit); param[124].Value = Qotation;
            param[125] = new SqlParameter("@AllQotation"                , SqlDbType.Bit); param[125].Value = AllQotation;
            param[126] = new SqlParameter("@SalesOrderMain"             , SqlDbType.Bit); param[126].Value = SalesOrderMain;
            param[127] = new SqlParameter("@SalesOrder"                 , SqlDbType.Bit); param[127].Value = SalesOrder;
            param[128] = new SqlParameter("@AllSalesOrder"              , SqlDbType.Bit); param[128].Value = AllSalesOrder;
            param[129] = new SqlParameter("@ProdectionCard"             , SqlDbType.Bit); param[129].Value = ProdectionCard;
            param[130] = new SqlParameter("@ProdectionAnalyes"          , SqlDbType.Bit); param[130].Value = ProdectionAnalyes;
            param[131] = new SqlParameter("@SelCastSales"               , SqlDbType.Bit); param[131].Value = SelCastSales;
            param[132] = new SqlParameter("@PurchasRptMain"             , SqlDbType.Bit); param[132].Value = PurchasRptMain;
            // Index numbers are written out on every line; nothing computes them from the position
            // of the line. A line moved elsewhere keeps its old number until both of its indexes
            // are edited.
            param[133] = new SqlParameter("@PurchasRptMoney"            , SqlDbType.Bit); param[133].Value = PurchasRptMoney;
            param[134] = new SqlParameter("@PurchasRptQty"              , SqlDbType.Bit); param[134].Value = PurchasRptQty;
            param[135] = new SqlParameter("@PrdExpiry"                  , SqlDbType.Bit); param[135].Value = PrdExpiry;
            param[136] = new SqlParameter("@ProfitRptMain"              , SqlDbType.Bit); param[136].Value = ProfitRptMain;
            param[137] = new SqlParameter("@PrdProfit"                  , SqlDbType.Bit); param[137].Value = PrdProfit;
            param[138] = new SqlParameter("@SalesProfit"                , SqlDbType.Bit); param[138].Value = SalesProfit;
            param[139] = new SqlParameter("@BorrowMain"                 , SqlDbType.Bit); param[139].Value = BorrowMain;
            param[140] = new SqlParameter("@BorrowCard"                 , SqlDbType.Bit); param[140].Value = BorrowCard;
            param[141] = new SqlParameter("@AllBorrow"                  , SqlDbType.Bit); param[141].Value = AllBorrow;
            param[142] = new SqlParameter("@BorrowInv"                  , SqlDbType.Bit); param[142].Value = BorrowInv;
            param[143] = new SqlParameter("@PrjPostMaintance"           , SqlDbType.Bit); param[143].Value = PrjPostMaintance;
            param[144] = new SqlParameter("@PrjMasareef"                , SqlDbType.Bit); param[144].Value = PrjMasareef;
            param[145] = new SqlParameter("@PrgTaxReturn"               , SqlDbType.Bit); param[145].Value = PrgTaxReturn;
            param[146] = new SqlParameter("@TaxNoList"                  , SqlDbType.Bit); param[146].Value = TaxNoList;
            param[147] = new SqlParameter("@TaxPeriodSetup"             , SqlDbType.Bit); param[147].Value = TaxPeriodSetup;
            param[148] = new SqlParameter("@OfficialJournal"            , SqlDbType.Bit); param[148].Value = OfficialJournal;
            param[149] = new SqlParameter("@CalimsMain"                 , SqlDbType.Bit); param[149].Value = CalimsMain;
            // Both indexes on a line must be the same number. Array elements start as null, so a
            // line that built param[150] but then set param[151].Value would throw
            // NullReferenceException, because slot 151 is not built until the next line; a smaller
            // second index would instead overwrite the value of a slot already filled.
            param[150] = new SqlParameter("@Claims"                     , SqlDbType.Bit); param[150].Value = Claims;
            param[151] = new SqlParameter("@AllCalims"                  , SqlDbType.Bit); param[151].Value = AllCalims;
            param[152] = new SqlParameter("@GetContDb"                  , SqlDbType.Bit); param[152].Value = GetContDb;
            param[153] = new SqlParameter("@GetPrjCardDB"               , SqlDbType.Bit); param[153].Value = GetPrjCardDB;
            param[154] = new SqlParameter("@fetCostCardDB"              , SqlDbType.Bit); param[154].Value = fetCostCardDB;
            param[155] = new SqlParameter("@PurchasOrderMain"           , SqlDbType.Bit); param[155].Value = PurchasOrderMain;
            param[156] = new SqlParameter("@PurchasOrder"               , SqlDbType.Bit); param[156].Value = PurchasOrder;
            param[157] = new SqlParameter("@AllPurchasOrder"            , SqlDbType.Bit); param[157].Value = AllPurchasOrder;
            param[158] = new SqlParameter("@OwnerInv"                   , SqlDbType.Bit); param[158].Value = OwnerInv;
            param[159] = new SqlParameter("@SalaryMain"                 , SqlDbType.Bit); param[159].Value = SalaryMain;
            param[160] = new SqlParameter("@EmpEntrace"                 , SqlDbType.Bit); param[160].Value = EmpEntrace;
            param[161] = new SqlParameter("@salaryEntrace"              , SqlDbType.Bit); param[161].Value = salaryEntrace;
            param[162] = new SqlParameter("@GetAllAttendece"            , SqlDbType.Bit); param[162].Value = GetAllAttendece;
            param[163] = new SqlParameter("@TimeNovigate"               , SqlDbType.Bit); param[163].Value = TimeNovigate;
            param[164] = new SqlParameter("@TimeAttendace"              , SqlDbType.Bit); param[164].Value = TimeAttendace;
            param[165] = new SqlParameter("@TimeAndSalary"              , SqlDbType.Bit); param[165].Value = TimeAndSalary;
            param[166] = new SqlParameter("@ProjectAnaSalary"           , SqlDbType.Bit); param[166].Value = ProjectAnaSalary;
            param[167] = new SqlParameter("@SalarySetting"              , SqlDbType.Bit); param[167].Value = SalarySetting;
            param[168] = new SqlParameter("@InsertSalaryEntry"          , SqlDbType.Bit); param[168].Value = InsertSalaryEntry;
            param[169] = new SqlParameter("@AccNot"                     , SqlDbType.Bit); param[169].Value = AccNot;
            param[170] = new SqlParameter("@DebitNot"                   , SqlDbType.Bit); param[170].Value = DebitNot;
            param[171] = new SqlParameter("@AllDebitNot"                , SqlDbType.Bit); param[171].Value = AllDebitNot;
            param[172] = new SqlParameter("@CreditNot"                  , SqlDbType.Bit); param[172].Value = CreditNot;
            param[173] = new SqlParameter("@AllCreditNot"               , SqlDbType.Bit); param[173].Value = AllCreditNot;
            param[174] = new SqlParameter("@PrjPayMain"                 , SqlDbType.Bit); param[174].Value = PrjPayMain;
            param[175] = new SqlParameter("@PtjPay"                     , SqlDbType.Bit); param[175].Value = PtjPay;
            param[176] = new SqlParameter("@AllPrjPay"                  , SqlDbType.Bit); param[176].Value = AllPrjPay;
            param[177] = new SqlParameter("@SavedFinalAcc"              , SqlDbType.Bit); param[177].Value = SavedFinalAcc;
            param[178] = new SqlParameter("@AnalysStat"                 , SqlDbType.Bit); param[178].Value = AnalysStat;
            param[179] = new SqlParameter("@CrnMain"                    , SqlDbType.Bit); param[179].Value = CrnMain;
            param[180] = new SqlParameter("@CrnSet"                     , SqlDbType.Bit); param[180].Value = CrnSet;
            param[181] = new SqlParameter("@CrnStat"                    , SqlDbType.Bit); param[181].Value = CrnStat;
            param[182] = new SqlParameter("@CrnBalance"                 , SqlDbType.Bit); param[182].Value = CrnBalance;
            param[183] = new SqlParameter("@CrnAdj"                     , SqlDbType.Bit); param[183].Value = CrnAdj;
            param[184] = new SqlParameter("@CrnAdjSet"                  , SqlDbType.Bit); param[184].Value = CrnAdjSet;
            param[185] = new SqlParameter("@OtherMain"                  , SqlDbType.Bit); param[185].Value = OtherMain;
            // ProgramSet at 186 is the last slot whose index equals its argument position before
            // the reordered stretch. The next argument, ShowAllAttach, is the 187th flag but is
            // not stored at 187.
            param[186] = new SqlParameter("@ProgramSet"                 , SqlDbType.Bit); param[186].Value = ProgramSet;
            // From here the slots no longer follow the argument list. PrintAllAttash takes 187,
            // and ShowAllAttach, which comes before it among the arguments, sits at 191 after
            // StockAdja. A value is tied to its name only by the assignment on the same line. When
            // reordering, move the name and the value together, and check that every index from 0
            // to 228 is still used exactly once.
            param[187] = new SqlParameter("@PrintAllAttash"             , SqlDbType.Bit); param[187].Value = PrintAllAttash;
            // Counting arguments, ChicAlarm is the 189th flag yet sits at 188; StockAdjaMain, the
            // 190th, and StockAdja, the 191st, sit at 189 and 190. Each of these three, like
            // PrintAllAttash, is one slot lower than its position, and the slot left at 191 holds
            // ShowAllAttach.
            param[188] = new SqlParameter("@ChicAlarm"                  , SqlDbType.Bit); param[188].Value = ChicAlarm;
            param[189] = new SqlParameter("@StockAdjaMain"              , SqlDbType.Bit); param[189].Value = StockAdjaMain;
            param[190] = new SqlParameter("@StockAdja"                  , SqlDbType.Bit); param[190].Value = StockAdja;
            // This entry is out of step with the argument order on purpose (see the note at 187).
            // Indexes 188 to 190 are ChicAlarm, StockAdjaMain and StockAdja.
            param[191] = new SqlParameter("@ShowAllAttach"              , SqlDbType.Bit); param[191].Value = ShowAllAttach;
            // PointSystem, the 192nd flag, sits at 192, so from here to 228 index and argument
            // position agree again. Slots 187 to 191 hold the same five flags as argument
            // positions 187 to 191, only in a different order, which is why no slot is empty or
            // doubled.
            param[192] = new SqlParameter("@PointSystem"                , SqlDbType.Bit); param[192].Value = PointSystem;
            param[193] = new SqlParameter("@PointSystemSetting"         , SqlDbType.Bit); param[193].Value = PointSystemSetting;
            param[194] = new SqlParameter("@PointSta"                   , SqlDbType.Bit); param[194].Value = PointSta;
            param[195] = new SqlParameter("@CrnVoucher"                 , SqlDbType.Bit); param[195].Value = CrnVoucher;
            param[196] = new SqlParameter("@CrnPurshase"                , SqlDbType.Bit); param[196].Value = CrnPurshase;
            param[197] = new SqlParameter("@CrnSales"                   , SqlDbType.Bit); param[197].Value = CrnSales;
            param[198] = new SqlParameter("@CastPersentSales"           , SqlDbType.Bit); param[198].Value = CastPersentSales;
            param[199] = new SqlParameter("@dueInvoice"                 , SqlDbType.Bit); param[199].Value = dueInvoice;
            param[200] = new SqlParameter("@dueInvoiceList"             , SqlDbType.Bit); param[200].Value = dueInvoiceList;
            param[201] = new SqlParameter("@WareHoseHistory"            , SqlDbType.Bit); param[201].Value = WareHoseHistory;
            param[202] = new SqlParameter("@FinalChange"                , SqlDbType.Bit); param[202].Value = FinalChange;
            param[203] = new SqlParameter("@MonthlyProfit"              , SqlDbType.Bit); param[203].Value = MonthlyProfit;
            param[204] = new SqlParameter("@CoponMain"                  , SqlDbType.Bit); param[204].Value = CoponMain;
            // CopomExe is spelled with an m in both the argument and the string, unlike CoponMain,
            // CoponStatement and the other Copon names around it. The string has to match the
            // argument on its own line, not the neighbouring names.
            param[205] = new SqlParameter("@CopomExe"                   , SqlDbType.Bit); param[205].Value = CopomExe;
            param[206] = new SqlParameter("@CoponStatement"             , SqlDbType.Bit); param[206].Value = CoponStatement;
            param[207] = new SqlParameter("@CoponTrialBalance"          , SqlDbType.Bit); param[207].Value = CoponTrialBalance;
            param[208] = new SqlParameter("@CoponPrd"                   , SqlDbType.Bit); param[208].Value = CoponPrd;
            // Inserting a new flag in the middle means renumbering every later slot by one and
            // growing the array to 230; appending it after ExtraxtList needs only slot 229 and the
            // larger array. Removing a flag likewise needs every later index and the array size to
            // drop by one, or the array keeps a null element at its end.
            param[209] = new SqlParameter("@CoponCancel"                , SqlDbType.Bit); param[209].Value = CoponCancel;
            param[210] = new SqlParameter("@CoponSet"                   , SqlDbType.Bit); param[210].Value = CoponSet;
            param[211] = new SqlParameter("@SomePrjResult"              , SqlDbType.Bit); param[211].Value = SomePrjResult;
            param[212] = new SqlParameter("@PaiedTax"                   , SqlDbType.Bit); param[212].Value = PaiedTax;
            param[213] = new SqlParameter("@SalaryPaiedMain"            , SqlDbType.Bit); param[213].Value = SalaryPaiedMain;
            param[214] = new SqlParameter("@SalaryTable"                , SqlDbType.Bit); param[214].Value = SalaryTable;
            param[215] = new SqlParameter("@SalaryExe"                  , SqlDbType.Bit); param[215].Value = SalaryExe;
            param[216] = new SqlParameter("@ProductsTree"               , SqlDbType.Bit); param[216].Value = ProductsTree;
            param[217] = new SqlParameter("@PrdRequest"                 , SqlDbType.Bit); param[217].Value = PrdRequest;
            param[218] = new SqlParameter("@PrdRequestTable"            , SqlDbType.Bit); param[218].Value = PrdRequestTable;
            // The flags from CustPayInv at 219 to ExtraxtList at 228 follow the index rule as
            // well: OwnerExtractList is the 223rd flag and sits at 223, SubContList the 226th at
            // 226.
            param[219] = new SqlParameter("@CustPayInv"                 , SqlDbType.Bit); param[219].Value = CustPayInv;
            param[220] = new SqlParameter("@OwnerContract"              , SqlDbType.Bit); param[220].Value = OwnerContract;
            param[221] = new SqlParameter("@OwnerContractList"          , SqlDbType.Bit); param[221].Value = OwnerContractList;
            param[222] = new SqlParameter("@OwnerExtract"               , SqlDbType.Bit); param[222].Value = OwnerExtract;
            param[223] = new SqlParameter("@OwnerExtractList"           , SqlDbType.Bit); param[223].Value = OwnerExtractList;
            param[224] = new SqlParameter("@SubContMain"                , SqlDbType.Bit); param[224].Value = SubContMain;
            param[225] = new SqlParameter("@SubCont"                    , SqlDbType.Bit); param[225].Value = SubCont;
            param[226] = new SqlParameter("@SubContList"                , SqlDbType.Bit); param[226].Value = SubContList;
            // After this line every slot from 0 to 227 has been built, and the next line fills
            // 228. If each index has appeared exactly once, no element of the array is null when
            // it reaches ExecuteCommand. Every parameter keeps the default Input direction, and
            // nothing is read back from the array afterwards.
            param[227] = new SqlParameter("@Extraxt"                    , SqlDbType.Bit); param[227].Value = Extraxt;
            // This is the last slot, 228, which equals the array length 229 minus one. A new flag
            // goes at 229 only after the array size above becomes 230.
            param[228] = new SqlParameter("@ExtraxtList"                , SqlDbType.Bit); param[228].Value = ExtraxtList;
            // All 229 values go to the database in one command, not one command per flag. The
            // command name matches this method's name and is the text the data layer runs.
            DAL.ExecuteCommand("update_menu_permesion", param);
            // This closes the connection opened before the parameters were built. Nothing in this
            // method runs after it, and no value is returned to the caller.
            DAL.close();
        }
    }
}
