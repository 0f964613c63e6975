/*
 * The main window is the MDI parent that every other form opens inside, and one shared instance is
 * reachable through get_main. The constructor wires the whole menu, attaching click handlers that
 * create or reuse a form and pass it to open. On Load, Call_LoginDB sets the title, connects the
 * user, enables menu items from the user's permission row, shows Admin only to admin users, reads
 * the sync options, settles the attachments folder and loads the cached cards; the alarms start
 * after that. Logging in again and switching database both end in Call_LoginDB, which rebuilds the
 * window for the new user without restarting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL
{
    /// <summary>
    /// Main window: the MDI parent of every form, its menu, the cached lookup tables that
    /// Gen.loadCard fills, and the flags and progress controls other classes use.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shared instance, used through get_main (frm is the MDI parent children attach to).
        /// </summary>
        public static frmMain frm;

        /// <summary>
        /// Lazily creates the shared window and hands it out. A window that has been closed and
        /// disposed is replaced, so callers never get a dead form back.
        /// </summary>
        public static frmMain get_main
        {
            get
            {
                // After the main window is closed, frm still points at it but IsDisposed is true,
                // so a fresh frmMain is built. That constructor's own null check does nothing
                // because frm is not null, and this assignment is what replaces the disposed
                // window.
                if (frm == null || frm.IsDisposed) { frm = new frmMain(); }
                return frm;
            }
        }

        /// <summary>
        /// The data-layer object behind every query here: the login, permission, admin and owner
        /// lookups and the card load. There is one instance per window.
        /// </summary>
        Gen gen = new Gen();

        // Cached lookup tables, filled on a worker thread by Gen.loadCard.
        public DataTable AccCard = new DataTable();
        /// <summary>
        /// Every table starts empty rather than null. Code that reads one before the load fills it
        /// gets zero rows instead of a null reference.
        /// </summary>
        public DataTable AccCardEN = new DataTable();
        public DataTable Remarks = new DataTable();
        public DataTable prjCard = new DataTable();
        public DataTable PrdCard = new DataTable();
        public DataTable PrdCardEN = new DataTable();
        public DataTable CostCard = new DataTable();
        public DataTable taxDT = new DataTable();
        public DataTable CostBySerialDT = new DataTable();

        // Flags read and set by the data layer, the licence checks, POS mode and data sync.
        public bool AllowFeatureCall = true;
        /// <summary>
        /// These flags start with the values shown until something else changes them.
        /// AllowFeatureCall, contPermmision and CostPermission start true, and the POS and sync
        /// flags start false or empty.
        /// </summary>
        public bool NetPermmesionFalg = false;
        public bool IsfromPOS = false;
        public bool IsDatabasefromPOS = false;
        public string PosLang = "";
        /// <summary>
        /// IsCenterMode, the two branch/center checkboxes and the two time strings hold the sync
        /// state as plain values. Nothing in this window sets them after construction.
        /// </summary>
        public bool IsCenterMode = false;
        public bool chkBrunchToCenter = false;
        public bool chkReadFromBrunch = false;
        public string txtBrunchTime = "";
        public string txtCenterTime = "";
        /// <summary>
        /// These two permissions start allowed. A check elsewhere has to turn them off explicitly.
        /// </summary>
        public bool contPermmision = true;
        public bool CostPermission = true;

        // Document and report windows, one open at a time each; the opener fills the slot.
        public AllDocument.frmMKRPOSBrowse MKRPOSBrowse;
        public Account.AccStatment.frmTaxList tax;
        /// <summary>
        /// journal, Accstatment and cstStatment are never reused. Each menu click closes the one
        /// held here and puts a new one in its place, so only one of each kind is ever open.
        /// </summary>
        public Account.AccStatment.frmJournalReprt journal;
        public Account.AccStatment.frmAccStatmentGen Accstatment;
        public Account.AccStatment.frmCostStatment cstStatment;

        // Stock › cards: each wired by the frmMain piece that comes into the build with its form.
        partial void StockRecordMenu(); partial void StorSettingMenu(); partial void AssemblyKitMenu(); partial void OpenStockMenu();
        partial void StockReportsMenu(); // Stock › reports and the new-year wizard, wired in frmMain.StockReports.cs
        /// <summary>
        /// The voucher slots work the other way. A form is reused while it is still alive, so a
        /// second click brings the same window forward with whatever it already holds. A new one is
        /// made only when the slot is null or the form has been closed and disposed.
        /// </summary>
        public Voucher.frmEntVoucher1 EntVoucher;
        public Voucher.frmRecNote recNot;
        public Voucher.frmPayNot paynot;
        public Voucher.chash cash;
        public Voucher.ChicOut ChicOut;

        // The administrator's tools, which have no permission flag of their own.
        ToolStripMenuItem Admin = new ToolStripMenuItem("ادارة النظام");

        /// <summary>
        /// Builds the window and wires every menu handler. The handlers run after
        /// InitializeComponent because they attach to items the designer creates, and Admin's items
        /// are added last.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Maximized, and as large as the screen also where no window manager maximizes it (a bare X display).
            StartPosition = FormStartPosition.Manual;
            // WorkingArea excludes the taskbar, so the window fills the usable part of the primary
            // screen instead of covering it.
            Bounds = Screen.PrimaryScreen.WorkingArea;
            // Only the first window claims the shared slot. A later instance made while an older
            // one is still held leaves frm alone, and get_main does its own assignment when it
            // replaces a disposed window.
            if (frm == null) frm = this;
            الخروجمنالبرنامجToolStripMenuItem.Click += delegate { Close(); };
            النسخالاحتياطيToolStripMenuItem.Click += delegate { new frmBackUP().ShowDialog(); };
            استعادةالنسخالاحتياطيToolStripMenuItem.Click += delegate { new frmRecovery().ShowDialog(); };
            فتحمعلوماتOPenDataToolStripMenuItem.Click += delegate { open_DB(); };
            // Inserting at index 0 puts the new-file wizard at the top of the File menu, ahead of
            // the designer's items. It runs modally, like backup and restore.
            File.DropDownItems.Insert(0, new ToolStripMenuItem("ملف محاسبي جديد", null, delegate { new NewFile.frmParent().ShowDialog(); }));
            موادالكوبوناتToolStripMenuItem.Click += delegate { open(new CoponFolder.frmPrdCopon()); };
            // The menu-group calls from here down wire whole sections, interleaved with single
            // handlers in the order the menus are built.
            CoponMenu();
            BorrowMenu();
            اعداداتنظامالنقاطToolStripMenuItem.Click += delegate { open(new Stock.frmPointSettings()); };
            عرضجميعالمرفقاتToolStripMenuItem.Click += delegate { open(new frmGetAttach()); };
            // The stock card menus are declared above as partial methods and called here, followed
            // by the stock reports.
            StockRecordMenu(); StorSettingMenu(); AssemblyKitMenu(); OpenStockMenu();
            StockReportsMenu();
            FinalAccountsMenu();
            TaxSalaryMenu();
            SalesInvoiceMenu(); SalesReturnMenu(); SalesDocsMenu();
            استيرادسنداتالتسليممنالبازارToolStripMenuItem.Click += delegate { open(new Stock.frmImportDelyFromBazar1()); };
            فوترةسنداتالتسليمToolStripMenuItem.Click += delegate { open(new Stock.frmDelyInInvoiced()); };
            ProductionMenu(); PosMenu();
            // These three entries are appended to the end of OtherList's dropdown, so column 185
            // of the permission row, which enables OtherList, also governs them.
            OtherList.DropDownItems.Add("الوثائق العامة", null, delegate { open(new PLDOC.frmAddGenDoc()); });
            // Sync setup and data mirror come from static getters, so repeated clicks show the
            // same form instead of stacking copies.
            OtherList.DropDownItems.Add("مزامنة الفروع والمركز", null, delegate { open(AltenixSync.frmAltenixSyncSetup.getAltenixSyncSetup); });
            OtherList.DropDownItems.Add("مرآة البيانات", null, delegate { open(ALTENIXDataMerror.frmDataMerrorSet.get_DBMerror); });
            // Every get_all_* getter returns a shared list form. Because open calls BringToFront,
            // a second click surfaces the open list rather than making another.
            استعراضسنداتالقيد.Click += delegate { open(AllDocument.frmAllEnt.get_all_ent); };
            جدولإشعاراتالقبضToolStripMenuItem.Click += delegate { open(AllDocument.frmAllRecNot.get_all_rec); };
            جدولإشعاراتالصرفToolStripMenuItem.Click += delegate { open(AllDocument.frmAllPayNot.get_all_pay); };
            toolStripMenuItem111.Click += delegate { open(AllDocument.frmAllDebitNot.get_all_rec); };
            toolStripMenuItem110.Click += delegate { open(AllDocument.frmAllPrjPayment.get_all_sales); };
            استعراضالاشعاراتالدائنةToolStripMenuItem.Click += delegate { open(AllDocument.frmAllCreditNot.get_all_rec); };
            جدولسنداتالتحريرToolStripMenuItem.Click += delegate { open(AllDocument.frmAllChicOut.get_all_rec); };
            جدولفواتيرالمبيعToolStripMenuItem.Click += delegate { open(AllDocument.frmAllSalesInvo.get_all_sales); };
            جدولمرتجعاتالمبيعToolStripMenuItem.Click += delegate { open(AllDocument.frmAllSreturn.get_all_sales); };
            جدولفواتيرالشراءToolStripMenuItem.Click += delegate { open(AllDocument.frmAllPruchInvo.get_all_pruch); };
            جدولمرتجاتالشراءToolStripMenuItem.Click += delegate { open(AllDocument.frmAllPreturn.get_all_pruch); };
            PurchasesMenu();
            // One list form class serves four document kinds. The first argument is the type key
            // and the second the window title, so delivery notes, quotations, sales orders and
            // purchase orders each get their own list from get_list.
            جدولسنداتالتسليمToolStripMenuItem.Click += delegate { open(AllDocument.frmAllDely.get_list("Dely", "جدول سندات التسليم")); };
            toolStripMenuItem3.Click += delegate { open(AllDocument.frmAllDely.get_list("Qutation", "استعراض عروض الأسعار")); };
            toolStripMenuItem104.Click += delegate { open(AllDocument.frmAllDely.get_list("SalesOrder", "استعراض طلبيات المبيع")); };
            toolStripMenuItem108.Click += delegate { open(AllDocument.frmAllDely.get_list("PurchasOrder", "استعراض طلبيات الشراء")); };
            // The data-clearing forms are new on every click, so they never reuse state from an
            // earlier run.
            تفريغالمحاسبةالماليةToolStripMenuItem.Click += delegate { open(new frmDeleteAcc()); };
            تفريغالمخزونToolStripMenuItem.Click += delegate { open(new frmDeleteStock()); };
            toolStripMenuItem78.Click += delegate { open(new frmDeleteCont()); };
            طباعةجماعيةللمرفقاتToolStripMenuItem.Click += delegate { open(new frmPrintAttachGroup()); };
            بطاقاتالحساباتToolStripMenuItem.Click += delegate { open(new Account.frmAccountRecords()); };
            بطاقاتمركزالكلفةToolStripMenuItem.Click += delegate { open(new Account.frmCostEdit()); };
            // Close the previous report, clear frmSearchOption.frm, create a new report and set
            // stat, in that order. stat is set before open because Show raises Load on the first
            // show, and the value must already be there. Accstatment, cstStatment and
            // AccstatmentCrn follow the same close-clear-create steps without stat.
            اليوميةالمفصلةToolStripMenuItem.Click += delegate { if (journal != null) journal.Close(); frmSearchOption.frm = null; journal = new Account.AccStatment.frmJournalReprt(); journal.stat = 1; open(journal); };
            AlarmMenu();
            ChequesMenu();
            كشفحسابToolStripMenuItem.Click += delegate { if (Accstatment != null) Accstatment.Close(); frmSearchOption.frm = null; Accstatment = new Account.AccStatment.frmAccStatmentGen(); open(Accstatment); };
            كشفحسابتحليليToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmAccStatement_prd.get_prd_act); };
            اليوميةالرسميةالعامةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmJornalOffical.get_jornal); };
            toolStripMenuItem14.Click += delegate { open(Account.AccStatment.frmCurrentBalance.get_c_balance); };
            ميزانالمراجعةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmAccBalance.get_c_balance); };
            toolStripMenuItem86.Click += delegate { open(Account.AccStatment.frmAccMizanAssembly.get_c_balance); };
            استعراضالشيكاتالمؤجلةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmAllCheque.get_statment); };
            كشفحركةمركزكلفةToolStripMenuItem.Click += delegate { if (cstStatment != null) cstStatment.Close(); frmSearchOption.frm = null; cstStatment = new Account.AccStatment.frmCostStatment(); open(cstStatment); };
            أرصدوالعملاتToolStripMenuItem.Click += delegate { open(new Account.AccStatment.frmAccMultiCuurncyBalance()); };
            // The same replace-on-click pattern, applied to the multi-currency statement held in
            // AccstatmentCrn.
            كشفحسابعدةعملاتToolStripMenuItem.Click += delegate { if (AccstatmentCrn != null) AccstatmentCrn.Close(); frmSearchOption.frm = null; AccstatmentCrn = new Account.AccStatment.frmAccStatementMultiCrn(); open(AccstatmentCrn); };
            أرصدةبندودالكلفةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmCostCurrentBalance.get_c_balance); };
            استاذالمشاريعالتحليليToolStripMenuItem1.Click += delegate { open(Account.AccStatment.frmPrjStatment.get_prj); };
            استاذالمشاريعالتجميعيToolStripMenuItem1.Click += delegate { open(Account.AccStatment.frmPrjStatmentAssembly.get_prj); };
            نموذجاستردادالضريبةToolStripMenuItem.Click += delegate { open(Account.AccStatment.frmPrjTaxReturn.get_Tax); };
            // Reuse pattern: a form shown with Show is disposed when the user closes it. The
            // IsDisposed check therefore catches a closed voucher and builds a new one, while an
            // open one is simply brought forward.
            سندالقيدToolStripMenuItem.Click += delegate { if (EntVoucher == null || EntVoucher.IsDisposed) EntVoucher = new Voucher.frmEntVoucher1(); open(EntVoucher); };
            إشعاراتالقبضToolStripMenuItem.Click += delegate { if (recNot == null || recNot.IsDisposed) recNot = new Voucher.frmRecNote(); open(recNot); };
            إشعاراتالصرفToolStripMenuItem.Click += delegate { if (paynot == null || paynot.IsDisposed) paynot = new Voucher.frmPayNot(); open(paynot); };
            بطاقاتالمشاريعToolStripMenuItem.Click += delegate { open(new Account.frmAddNewPrjGen()); };
            توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Click += delegate { open(new Account.frmInsertPrjOutlay()); };
            جدولمراكزالكلفةToolStripMenuItem.Click += delegate { open(Account.frmCoastList.get_c_balance); };
            جدولادخالالحساباتToolStripMenuItem.Click += delegate { open(Account.frmAccountsList.get_c_balance); };
            جدولادخالالحساباتالتجميعيةToolStripMenuItem.Click += delegate { open(new Account.frmAccAsmTable()); };
            // The opening-entry, owner, subcontractor, payment, opening-cheque and debit/credit
            // note slots all use the same null-or-disposed test as the vouchers above.
            القيدالافتتاحيToolStripMenuItem.Click += delegate { if (openEnt == null || openEnt.IsDisposed) openEnt = new Voucher.frmOpenEntry(); open(openEnt); };
            toolStripMenuItem105.Click += delegate { open(new Stock.frmOwnerInv()); };
            toolStripMenuItem130.Click += delegate { if (OwnerContract == null || OwnerContract.IsDisposed) OwnerContract = new OwnerExtract.frmOwnerContract(); open(OwnerContract); };
            toolStripMenuItem132.Click += delegate { if (OwnerExtractNo == null || OwnerExtractNo.IsDisposed) OwnerExtractNo = new OwnerExtract.frmOwnerExtractNo(); open(OwnerExtractNo); };
            عقودمقاوليالباطنToolStripMenuItem.Click += delegate { if (SubcontractorCont == null || SubcontractorCont.IsDisposed) SubcontractorCont = new Subcontractor.frmSubcontractorCont(); open(SubcontractorCont); };
            المستخلصاتToolStripMenuItem.Click += delegate { if (ExtractNo == null || ExtractNo.IsDisposed) ExtractNo = new Subcontractor.frmExtractNo(); open(ExtractNo); };
            الدفعاتToolStripMenuItem.Click += delegate { if (prjPayment == null || prjPayment.IsDisposed) prjPayment = new Voucher.frmPrjPayment(); open(prjPayment); };
            // The project, contracting and accounts menus are wired here, between the
            // project-document handlers and the cash book.
            ProjectDocsMenu(); ContractingMenu(); AccountsMenu();
            يوميةالصندوقToolStripMenuItem.Click += delegate { if (cash == null || cash.IsDisposed) cash = new Voucher.chash(); open(cash); };
            شيكاتالبدايةToolStripMenuItem.Click += delegate { if (openChic == null || openChic.IsDisposed) openChic = new Voucher.frmOpenChic(); open(openChic); };
            الاشعاراتالمدينةToolStripMenuItem.Click += delegate { if (DebitNot == null || DebitNot.IsDisposed) DebitNot = new Voucher.frmDebitNote(); open(DebitNot); };
            الاشعاراتالدائنةToolStripMenuItem.Click += delegate { if (CreditNot == null || CreditNot.IsDisposed) CreditNot = new Voucher.frmCreditNote(); open(CreditNot); };
            تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Click += delegate { open(new Account.frmCrnDiffProcess()); };
            // Admin's items have no column in the permission row. The whole menu is shown or
            // hidden by Call_LoginDB from chech_admin_user instead.
            Admin.DropDownItems.Add("صلاحيات المستخدمين", null, delegate { open(new frmMenuPermissions()); });
            Admin.DropDownItems.Add("خيارات المدير", null, delegate { open(new frmAdminOption()); });
            Admin.DropDownItems.Add("صيانة قاعدة البيانات", null, delegate { open(new frmDBMaintenance()); });
            // The current-users item fills its panel before showing it, so the list is refreshed
            // on every click.
            Admin.DropDownItems.Add("المستخدمون الحاليون", null, delegate { ShowCurrentUsers(); });
            Admin.DropDownItems.Add("قوالب فاست ريبورت", null, delegate { open(new frmFastReport()); });
            Admin.DropDownItems.Add("ما الجديد في البرنامج", null, delegate { open(new frmALTENIXEvelution()); });
            // Admin goes on the strip after all designer items. Load runs before the window is
            // first shown, so Call_LoginDB hides it for a non-admin before they can see it.
            menuStrip1.Items.Add(Admin);
        }

        /// <summary>
        /// Shows a form inside the main window.
        /// </summary>
        void open(Form form)
        {
            // MdiParent must be set before Show so the form opens inside this window rather than
            // as a separate top-level window. BringToFront matters for the shared and reused
            // forms: Show on an already visible form does not raise it above other children.
            form.MdiParent = this;
            form.Show();
            form.BringToFront();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Login setup runs before the alarms so that StartAlarm works against the database and
            // user that Call_LoginDB has just established.
            Call_LoginDB();
            StartAlarm();
        }

        // The alarms (frmMain.Alarm.cs): the cheque alarm item; the panel, filled and shown at start, shown or hidden by btnShowAlarm.
        partial void AlarmMenu();
        partial void StartAlarm();
        partial void ShowAlarm();

        /// <summary>
        /// Sets up the window for the logged-in user and database: title, menu rights, the branch /
        /// head-office sync settings and the cached cards. Called again after a new login.
        /// </summary>
        public void Call_LoginDB()
        {
            // The title first, then the user connection, then anything that queries for that user:
            // the permission row, admin check, sync options, owner row and cards.
            modify_name();
            // Runs Coon_desCon_User for the user named in the settings. This comes before the
            // permission and admin queries that follow.
            gen.Coon_desCon_User(Settings.Default.User);
            menu_permissions();
            DataTable admin = gen.chech_admin_user(Settings.Default.User);
            // Admin is shown only when a row comes back and its column 2 reads exactly "1". No
            // rows, "0", an empty value or "True" all hide it.
            Admin.Visible = admin.Rows.Count > 0 && admin.Rows[0][2].ToString() == "1";
            // Sync options are read on each login, so switching database picks up that database's
            // branch and center settings.
            new AltenixSync.AltenixSyncCls().readAutoSyncOption();
            // Settles the attachments folder before the cards load.
            SharingFolderDefault();
            // The cards load last, once the connection, rights and folder for this user and
            // database are in place.
            gen.call_Load_card();
        }

        /// <summary>
        /// A company without an attachments folder gets one on this machine, in the user's data folder
        /// (ALTENIX/[database]SharingFolder, named as the new-file wizard names its folder), kept in the
        /// company row; this machine's setting takes the company's folder when it names none. That
        /// folder is made when missing.
        /// </summary>
        void SharingFolderDefault()
        {
            // Example: with database Shop the path is the local application data folder, then
            // ALTENIX, then ShopSharingFolder. The database name and the suffix are joined with no
            // separator.
            string own = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "ALTENIX", Settings.Default.DB + "SharingFolder");
            // Column 13 of the owner row holds the company's folder. The code expects get_owner to
            // return at least one row.
            string folder = gen.get_owner().Rows[0][13].ToString();
            // A company with no folder gets this machine's default written into its row. Later
            // logins, from any machine, then read that path instead of an empty value.
            if (folder == string.Empty)
            {
                folder = own;
                gen.update_sharing_folder(folder);
            }
            // The machine setting is filled only when it is blank, so a folder this machine
            // already names is kept even if the company's folder differs.
            if (Settings.Default.SharingFolder == string.Empty)
            {
                Settings.Default.SharingFolder = folder;
                Settings.Default.Save();
            }
            // The folder is created only when it is this machine's own default. A different folder
            // named by the company or the settings is left as it is. CreateDirectory does nothing
            // if the folder already exists.
            if (folder == own || Settings.Default.SharingFolder == own)
                System.IO.Directory.CreateDirectory(own);
        }

        /// <summary>
        /// The current users panel: one item per user signed in to this database (get_current_user),
        /// the user and the machine, and their count.
        /// </summary>
        void ShowCurrentUsers()
        {
            // get_User hands out a shared panel, so the list is cleared before refilling. Without
            // that, each click would append the same users again.
            frmCurrentUser users = frmCurrentUser.get_User;
            DataTable dt = gen.get_current_user(Settings.Default.DB);
            users.listView1.Items.Clear();
            foreach (DataRow r in dt.Rows)
                users.listView1.Items.Add(r[0] + " - " + r[1], 0);
            // The count is the number of rows returned, so a user signed in from two machines
            // counts twice.
            users.lblUserCount.Text = dt.Rows.Count.ToString();
            open(users);
        }

        /// <summary>
        /// Shows the database and the user in the title bar.
        /// </summary>
        public void modify_name()
        {
            // The title reads ProductName - database - user, and is rebuilt on every login, so
            // switching database updates it.
            Text = Application.ProductName + " - " + Settings.Default.DB + " - " + Settings.Default.User;
        }

        /// <summary>
        /// Enables each menu item from the user's row of get_menu_permmesions, by the same column
        /// positions frmMenuPermissions edits. A user without a row gets the empty one.
        /// </summary>
        void menu_permissions()
        {
            // Fetches the user's row of menu flags; each column position maps to one menu item
            // below.
            DataTable dt = gen.get_menu_permmesions(Settings.Default.User);
            // A user with no row gets one added and its null flags filled, and then it is read
            // again. This lets a newly created user log in without a manual rights setup.
            if (dt.Rows.Count == 0)
            {
                gen.add_user_permissions_to_empty(Settings.Default.User);
                gen.update_null_permmision(Settings.Default.User);
                dt = gen.get_menu_permmesions(Settings.Default.User);
            }
            // If the row still cannot be found, every item keeps the state the designer gave it.
            if (dt.Rows.Count == 0)
                return;
            // Column 0 is not read; the flags start at column 1. Each value goes through ToString
            // and Convert.ToBoolean, so it must read True or False (case-insensitive). Any other
            // text, such as "1" or an empty string, throws a FormatException.
            النسخالاحتياطيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][1].ToString());
            استعادةالنسخالاحتياطيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][2].ToString());
            بطاقاتالحساباتToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][3].ToString());
            بطاقاتمركزالكلفةToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][4].ToString());
            بطاقاتالموادToolStripMenuItem2.Enabled = Convert.ToBoolean(dt.Rows[0][5].ToString());
            تفريغالمحاسبةالماليةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][6].ToString());
            تفريغالمخزونToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][7].ToString());
            بطاقاتالحساباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][8].ToString());
            شجرةالحساباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][9].ToString());
            جدولادخالالحساباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][10].ToString());
            القيدالافتتاحيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][11].ToString());
            سنةماليةجديدةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][12].ToString());
            اعداداتالمحاسبةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][13].ToString());
            سندالقيدToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][14].ToString());
            استعراضسنداتالقيد.Enabled = Convert.ToBoolean(dt.Rows[0][15].ToString());
            يوميةالصندوقToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][16].ToString());
            إشعاراتالقبضToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][17].ToString());
            جدولإشعاراتالقبضToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][18].ToString());
            إشعاراتالصرفToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][19].ToString());
            جدولإشعاراتالصرفToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][20].ToString());
            سندتحريرشيكاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][21].ToString());
            جدولسنداتالتحريرToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][22].ToString());
            استعراضالشيكاتالمؤجلةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][23].ToString());
            كشفحسابToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][24].ToString());
            اليوميةالمفصلةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][25].ToString());
            toolStripMenuItem14.Enabled = Convert.ToBoolean(dt.Rows[0][26].ToString());
            ميزانالمراجعةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][27].ToString());
            الحسابالختامي.Enabled = Convert.ToBoolean(dt.Rows[0][28].ToString());
            بطاقاتالمشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][29].ToString());
            بطاقةمشروعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][30].ToString());
            استاذالمشاريعالتحليليToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][31].ToString());
            استاذالمشاريعالتجميعيToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][32].ToString());
            بطاقاتمركزالكلفةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][33].ToString());
            بطاقةالمركزToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][34].ToString());
            كشفحركةمركزكلفةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][35].ToString());
            جدولمراكزالكلفةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][36].ToString());
            دليلالعملاءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][37].ToString());
            // File uses column 38, Acc column 42 and Stock column 51. When a top menu is disabled
            // its dropdown cannot open, whatever its items' own columns say.
            File.Enabled = Convert.ToBoolean(dt.Rows[0][38].ToString());
            المحاسبةالماليةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][39].ToString());
            محاسبةالمخزونToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][40].ToString());
            تفريغالمعلوماتDataDeleteToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][41].ToString());
            Acc.Enabled = Convert.ToBoolean(dt.Rows[0][42].ToString());
            البطاقاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][43].ToString());
            القيودالمحاسبيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][44].ToString());
            الشيكاتالمؤجلةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][45].ToString());
            الاشعاراتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][46].ToString());
            التقاريرالتفصيليةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][47].ToString());
            toolStripMenuItem9.Enabled = Convert.ToBoolean(dt.Rows[0][48].ToString());
            المشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][49].ToString());
            مركزالكلفةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][50].ToString());
            Stock.Enabled = Convert.ToBoolean(dt.Rows[0][51].ToString());
            البطاقاتToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][52].ToString());
            فواتيرالمبيعاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][53].ToString());
            فواتيرالمشترياتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][54].ToString());
            سندتسليمToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][55].ToString());
            تقاريرالموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][56].ToString());
            تقاريرالعملاءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][57].ToString());
            toolStripMenuItem26.Enabled = Convert.ToBoolean(dt.Rows[0][58].ToString());
            بطاقاتالموادToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][59].ToString());
            بطاقاتالموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][60].ToString());
            اعدادتالمستودعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][61].ToString());
            أرصدةالبدايةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][62].ToString());
            فواتيرالمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][63].ToString());
            جدولفواتيرالمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][64].ToString());
            مرتجعاتالمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][65].ToString());
            جدولمرتجعاتالمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][66].ToString());
            فواتيرالشراءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][67].ToString());
            جدولفواتيرالشراءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][68].ToString());
            مرتجعاتالشراءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][69].ToString());
            جدولمرتجاتالشراءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][70].ToString());
            سندتسليمToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][71].ToString());
            فوترةسنداتالتسليمToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][72].ToString());
            جدولسنداتالتسليمToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][73].ToString());
            استيرادسنداتالتسليممنالبازارToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][74].ToString());
            toolStripMenuItem27.Enabled = Convert.ToBoolean(dt.Rows[0][75].ToString());
            // cont uses column 76. Its children's columns only matter while it is enabled.
            cont.Enabled = Convert.ToBoolean(dt.Rows[0][76].ToString());
            toolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][77].ToString());
            toolStripMenuItem78.Enabled = Convert.ToBoolean(dt.Rows[0][78].ToString());
            شيكاتالبدايةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][79].ToString());
            بياناتالماليةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][80].ToString());
            جلببطاقاتالحساباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][81].ToString());
            بياناتالمخزونToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][82].ToString());
            جلببطاقاتالموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][83].ToString());
            وحداتالقياسToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][84].ToString());
            جلبمشاريعالعملاءToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][85].ToString());
            toolStripMenuItem83.Enabled = Convert.ToBoolean(dt.Rows[0][86].ToString());
            فاتورةخدميةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][87].ToString());
            التسعيرالخاصToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][88].ToString());
            الموادالمكافئةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][89].ToString());
            أوامرالخزونToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][90].ToString());
            أمرمناقلةموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][91].ToString());
            أمرادخالToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][92].ToString());
            أمراخراجToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][93].ToString());
            الانتاجالصناعيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][94].ToString());
            أمرانتاجToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][95].ToString());
            حركةمادةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][96].ToString());
            موادعميلمحددToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][97].ToString());
            تقاريرالمستودعاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][98].ToString());
            أرصدةمسنودعمحددToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][99].ToString());
            تقاريرالمبيعاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][100].ToString());
            مبيعاتالموادالشهريةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][101].ToString());
            مبيعاتالموادالماليةالشهريةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][102].ToString());
            نتيجةالمشاريهToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][103].ToString());
            أرصدةبندودالكلفةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][104].ToString());
            استلامموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][105].ToString());
            سنداستلامToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][106].ToString());
            فواتيرالموردينToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][107].ToString());
            فوترةسنداتالاستلامToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][108].ToString());
            فواتيرالموردينToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][109].ToString());
            الاقرارالضريبيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][110].ToString());
            الضريبةعلىالمدخلاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][111].ToString());
            الضريبةعلىالمخرجاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][112].ToString());
            // TaxList uses column 113 and only governs the tax-list menu item itself. The tax
            // report window is held separately in the tax field.
            TaxList.Enabled = Convert.ToBoolean(dt.Rows[0][113].ToString());
            جدولادخالالحساباتالتجميعيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][114].ToString());
            toolStripMenuItem86.Enabled = Convert.ToBoolean(dt.Rows[0][115].ToString());
            جردسنداتالتسليمToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][116].ToString());
            toolStripMenuItem101.Enabled = Convert.ToBoolean(dt.Rows[0][117].ToString());
            toolStripMenuItem102.Enabled = Convert.ToBoolean(dt.Rows[0][118].ToString());
            toolStripMenuItem103.Enabled = Convert.ToBoolean(dt.Rows[0][119].ToString());
            toolStripMenuItem100.Enabled = Convert.ToBoolean(dt.Rows[0][120].ToString());
            أعمارالأرصدةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][121].ToString());
            بطاقاتالأطقمالتجميعيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][122].ToString());
            عروضالأسعارToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][123].ToString());
            عرضسعرToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][124].ToString());
            toolStripMenuItem3.Enabled = Convert.ToBoolean(dt.Rows[0][125].ToString());
            طلبياتالمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][126].ToString());
            طلبيةمبيعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][127].ToString());
            toolStripMenuItem104.Enabled = Convert.ToBoolean(dt.Rows[0][128].ToString());
            بطاقاتالانتاجالمعياريةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][129].ToString());
            تحليلالانتاجالصناعيToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][130].ToString());
            مبيعاتعملامحددينToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][131].ToString());
            تقاريرالمشترياتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][132].ToString());
            toolStripMenuItem95.Enabled = Convert.ToBoolean(dt.Rows[0][133].ToString());
            toolStripMenuItem96.Enabled = Convert.ToBoolean(dt.Rows[0][134].ToString());
            جدولالموادوالصلاحياتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][135].ToString());
            تقاريرالأرباحToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][136].ToString());
            أرباحالموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][137].ToString());
            أرباحالفواتيرToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][138].ToString());
            قسمالاستعارةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][139].ToString());
            بطاقاتالاستعارةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][140].ToString());
            استعراضبطاقاتالاستعارةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][141].ToString());
            فوترةبطاقاتالاستعارةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][142].ToString());
            صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][143].ToString());
            توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][144].ToString());
            نموذجاستردادالضريبةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][145].ToString());
            جدولالأرقامالضريبيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][146].ToString());
            اعدادالفتراتالضريبيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][147].ToString());
            اليوميةالرسميةالعامةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][148].ToString());
            قسمالمطالباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][149].ToString());
            المطالباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][150].ToString());
            استعراضالمطالباتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][151].ToString());
            toolStripMenuItem97.Enabled = Convert.ToBoolean(dt.Rows[0][152].ToString());
            toolStripMenuItem98.Enabled = Convert.ToBoolean(dt.Rows[0][153].ToString());
            toolStripMenuItem99.Enabled = Convert.ToBoolean(dt.Rows[0][154].ToString());
            toolStripMenuItem106.Enabled = Convert.ToBoolean(dt.Rows[0][155].ToString());
            toolStripMenuItem107.Enabled = Convert.ToBoolean(dt.Rows[0][156].ToString());
            toolStripMenuItem108.Enabled = Convert.ToBoolean(dt.Rows[0][157].ToString());
            toolStripMenuItem105.Enabled = Convert.ToBoolean(dt.Rows[0][158].ToString());
            // SalaryList uses column 159. The salary and attendance items under it are set
            // individually from columns 160 to 168.
            SalaryList.Enabled = Convert.ToBoolean(dt.Rows[0][159].ToString());
            جدولادخالالموطفينToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][160].ToString());
            بطاقاتالدوامToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][161].ToString());
            استعراضبطاقاتالدوامToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][162].ToString());
            بطاقاتالدوامالشهريةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][163].ToString());
            جدولدوامالموطفينToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][164].ToString());
            جدولالدواموالرواتبToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][165].ToString());
            جدولالمشاريعوالدوامToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][166].ToString());
            اعداداتمحاسبةالرواتبToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][167].ToString());
            توليدقيدالرواتبToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][168].ToString());
            الاشعاراتالماليةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][169].ToString());
            الاشعاراتالمدينةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][170].ToString());
            toolStripMenuItem111.Enabled = Convert.ToBoolean(dt.Rows[0][171].ToString());
            الاشعاراتالدائنةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][172].ToString());
            استعراضالاشعاراتالدائنةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][173].ToString());
            دفعاتالمشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][174].ToString());
            الدفعاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][175].ToString());
            toolStripMenuItem110.Enabled = Convert.ToBoolean(dt.Rows[0][176].ToString());
            الميزانياتالمحفوظةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][177].ToString());
            كشفحسابتحليليToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][178].ToString());
            العملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][179].ToString());
            تعريفالعملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][180].ToString());
            كشفحسابعدةعملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][181].ToString());
            أرصدوالعملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][182].ToString());
            تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][183].ToString());
            اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][184].ToString());
            // OtherList uses column 185. Because the general documents, sync and mirror entries
            // were added to its dropdown in the constructor, this one flag governs them too.
            OtherList.Enabled = Convert.ToBoolean(dt.Rows[0][185].ToString());
            اعداداتالبرنامجToolStripMenuItem1.Enabled = Convert.ToBoolean(dt.Rows[0][186].ToString());
            عرضجميعالمرفقاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][187].ToString());
            طباعةجماعيةللمرفقاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][188].ToString());
            toolStripMenuItem5.Enabled = Convert.ToBoolean(dt.Rows[0][189].ToString());
            toolStripMenuItem17.Enabled = Convert.ToBoolean(dt.Rows[0][190].ToString());
            تسويةالمخزونToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][191].ToString());
            نظامنقاطالعملاءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][192].ToString());
            اعداداتنظامالنقاطToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][193].ToString());
            حركةالنقاطToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][194].ToString());
            الفواتيرToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][195].ToString());
            فاتورةشراءعملاتأجنبيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][196].ToString());
            فاتورةمبيععملاتأجنبيةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][197].ToString());
            النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][198].ToString());
            الفواتيرالمستحقةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][199].ToString());
            جدولالفواتيرالمستحقةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][200].ToString());
            toolStripMenuItem115.Enabled = Convert.ToBoolean(dt.Rows[0][201].ToString());
            قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][202].ToString());
            صافيالأرباحالشهريةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][203].ToString());
            // CoponMain uses column 204, and the coupon items beneath it use columns 205 to 210.
            CoponMain.Enabled = Convert.ToBoolean(dt.Rows[0][204].ToString());
            صرفالكوبوناتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][205].ToString());
            تقريرحركةالكوبوناتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][206].ToString());
            ميزانمراجعةالكوبوناتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][207].ToString());
            موادالكوبوناتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][208].ToString());
            الغاءToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][209].ToString());
            اعداداتنظامالكوبوناتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][210].ToString());
            نتيجةبعضالمشاريعToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][211].ToString());
            الضريبةالمدفوعةToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][212].ToString());
            صرفالرواتبToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][213].ToString());
            جدولصرفالرواتبToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][214].ToString());
            توليدسنداتالصرفToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][215].ToString());
            شجرةالموادToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][216].ToString());
            طلبتوريدداخليToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][217].ToString());
            استعراضطلبياتالتوريدToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][218].ToString());
            تسديداتالفواتيرToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][219].ToString());
            toolStripMenuItem130.Enabled = Convert.ToBoolean(dt.Rows[0][220].ToString());
            toolStripMenuItem131.Enabled = Convert.ToBoolean(dt.Rows[0][221].ToString());
            toolStripMenuItem132.Enabled = Convert.ToBoolean(dt.Rows[0][222].ToString());
            toolStripMenuItem133.Enabled = Convert.ToBoolean(dt.Rows[0][223].ToString());
            مقاوليالباطنToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][224].ToString());
            عقودمقاوليالباطنToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][225].ToString());
            استعراضالعقودToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][226].ToString());
            المستخلصاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][227].ToString());
            // The last flag read is column 228, so the row needs at least 229 columns. Positions
            // must stay aligned with frmMenuPermissions, and a new item belongs at a new column
            // rather than a shifted one.
            استعراضالمستخلصاتToolStripMenuItem.Enabled = Convert.ToBoolean(dt.Rows[0][228].ToString());
        }

        /// <summary>
        /// Logs in again (to the database in the settings) and reloads the window for that user.
        /// </summary>
        public void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The login runs as a modal dialog, so the window waits here until it closes.
            frmLogin login = new frmLogin();
            login.ShowDialog();
            // Only a successful login rebuilds the window. If the dialog closes without Logged,
            // the current title, rights and cards stay as they were.
            if (login.Logged)
                Call_LoginDB();
        }

        /// <summary>
        /// Opens another company database: the one picked becomes the settings' database, then the
        /// login runs again for it.
        /// </summary>
        void open_DB()
        {
            frmGetDB db = new frmGetDB();
            db.ShowDialog();
            // Any result other than 1 leaves the settings untouched and returns without logging
            // in.
            if (db.select != 1)
                return;
            // The picked name is saved before the login runs, because the login works against the
            // database in the settings. It stays saved whether or not that login succeeds.
            Settings.Default.DB = db.databases.SelectedItem.ToString();
            Settings.Default.Save();
            toolStripMenuItem2_Click(this, EventArgs.Empty);
        }

        private void btnShowAlarm_Click(object sender, EventArgs e)
        {
            // The alarm button only shows or hides the panel that StartAlarm filled at load.
            ShowAlarm();
        }
    }
}
