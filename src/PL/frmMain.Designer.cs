namespace ALTENIX.PL
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu mirrors frmMenuPermissions.toolStrip2: the same seven sections and item names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.btnRecycle = new System.Windows.Forms.Button();
            this.btnShowAlarm = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProcess = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.LblFile = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.Load1 = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tlsIDs = new System.Windows.Forms.ComboBox();
            this.SynTimer = new System.Windows.Forms.Timer(this.components);
            this.File = new System.Windows.Forms.ToolStripMenuItem();
            this.فتحمعلوماتOPenDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.النسخالاحتياطيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعادةالنسخالاحتياطيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.استيرادمناكسلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.المحاسبةالماليةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالحساباتToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.محاسبةالمخزونToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالموادToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتمركزالكلفةToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بياناتالماليةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جلببطاقاتالحساباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem101 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem102 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem103 = new System.Windows.Forms.ToolStripMenuItem();
            this.بياناتالمخزونToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جلببطاقاتالموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.وحداتالقياسToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جلبمشاريعالعملاءToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem97 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem98 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem99 = new System.Windows.Forms.ToolStripMenuItem();
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تفريغالمحاسبةالماليةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تفريغالمخزونToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem78 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.الخروجمنالبرنامجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Acc = new System.Windows.Forms.ToolStripMenuItem();
            this.البطاقاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالحساباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.شجرةالحساباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولادخالالحساباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.القيدالافتتاحيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.شيكاتالبدايةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سنةماليةجديدةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعداداتالمحاسبةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دليلالعملاءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.القيودالمحاسبيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سندالقيدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضسنداتالقيد = new System.Windows.Forms.ToolStripMenuItem();
            this.يوميةالصندوقToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem83 = new System.Windows.Forms.ToolStripMenuItem();
            this.الاشعاراتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.إشعاراتالقبضToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولإشعاراتالقبضToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.إشعاراتالصرفToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولإشعاراتالصرفToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الاشعاراتالماليةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الاشعاراتالمدينةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem111 = new System.Windows.Forms.ToolStripMenuItem();
            this.الاشعاراتالدائنةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضالاشعاراتالدائنةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الشيكاتالمؤجلةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سندتحريرشيكاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولسنداتالتحريرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فاتورةخدميةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.قسمالمطالباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.المطالباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضالمطالباتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.التقاريرالتفصيليةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.كشفحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اليوميةالمفصلةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اليوميةالرسميةالعامةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.كشفحسابتحليليToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.ميزانالمراجعةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem86 = new System.Windows.Forms.ToolStripMenuItem();
            this.أعمارالأرصدةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الفواتيرالمستحقةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولالفواتيرالمستحقةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الحسابالختامي = new System.Windows.Forms.ToolStripMenuItem();
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.صافيالأرباحالشهريةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.الميزانياتالمحفوظةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.العملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تعريفالعملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الفواتيرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.كشفحسابعدةعملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرصدوالعملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Stock = new System.Windows.Forms.ToolStripMenuItem();
            this.البطاقاتToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالموادToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.شجرةالموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرصدةالبدايةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الموادالمكافئةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.التسعيرالخاصToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعدادتالمستودعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.فواتيرالمبيعاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فواتيرالمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولفواتيرالمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مرتجعاتالمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولمرتجعاتالمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فواتيرالمشترياتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فواتيرالشراءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولفواتيرالشراءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مرتجعاتالشراءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولمرتجاتالشراءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.سندتسليمToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سندتسليمToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.فوترةسنداتالتسليمToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولسنداتالتسليمToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جردسنداتالتسليمToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.عروضالأسعارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.عرضسعرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.طلبياتالمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.طلبيةمبيعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem104 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem106 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem107 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem108 = new System.Windows.Forms.ToolStripMenuItem();
            this.أوامرالخزونToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أمرمناقلةموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أمرادخالToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أمراخراجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.طلبتوريدداخليToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضطلبياتالتوريدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الانتاجالصناعيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أمرانتاجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تحليلالانتاجالصناعيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.تسويةالمخزونToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.تقاريرالموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حركةمادةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقاريرالعملاءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.موادعميلمحددToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مبيعاتعملامحددينToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تسديداتالفواتيرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقاريرالمستودعاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرصدةمسنودعمحددToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem115 = new System.Windows.Forms.ToolStripMenuItem();
            this.تقاريرالمبيعاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مبيعاتالموادالشهريةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقاريرالمشترياتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem95 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem96 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولالموادوالصلاحياتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقاريرالأرباحToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرباحالموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرباحالفواتيرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.قسمالاستعارةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالاستعارةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضبطاقاتالاستعارةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فوترةبطاقاتالاستعارةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نظامنقاطالعملاءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعداداتنظامالنقاطToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حركةالنقاطToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CoponMain = new System.Windows.Forms.ToolStripMenuItem();
            this.صرفالكوبوناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقريرحركةالكوبوناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ميزانمراجعةالكوبوناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.موادالكوبوناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الغاءToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعداداتنظامالكوبوناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cont = new System.Windows.Forms.ToolStripMenuItem();
            this.المشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالمشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقةمشروعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استاذالمشاريعالتحليليToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.استاذالمشاريعالتجميعيToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.نتيجةالمشاريهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نتيجةبعضالمشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.مركزالكلفةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتمركزالكلفةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقةالمركزToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.كشفحركةمركزكلفةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولمراكزالكلفةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.أرصدةبندودالكلفةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استلامموادToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سنداستلامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فوترةسنداتالاستلامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فواتيرالموردينToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.فواتيرالموردينToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem105 = new System.Windows.Forms.ToolStripMenuItem();
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نموذجاستردادالضريبةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دفعاتالمشاريعToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الدفعاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem110 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem130 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem131 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem132 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem133 = new System.Windows.Forms.ToolStripMenuItem();
            this.مقاوليالباطنToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.عقودمقاوليالباطنToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضالعقودToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.المستخلصاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضالمستخلصاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TaxList = new System.Windows.Forms.ToolStripMenuItem();
            this.الاقرارالضريبيToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الضريبةعلىالمدخلاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الضريبةعلىالمخرجاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.الضريبةالمدفوعةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اعدادالفتراتالضريبيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولالأرقامالضريبيةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SalaryList = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولادخالالموطفينToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالدوامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.استعراضبطاقاتالدوامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بطاقاتالدوامالشهريةToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.جدولدوامالموطفينToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولالدواموالرواتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولالمشاريعوالدوامToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.اعداداتمحاسبةالرواتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.توليدقيدالرواتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.صرفالرواتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدولصرفالرواتبToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.توليدسنداتالصرفToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OtherList = new System.Windows.Forms.ToolStripMenuItem();
            this.اعداداتالبرنامجToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.عرضجميعالمرفقاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.طباعةجماعيةللمرفقاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فتحمعلوماتOPenDataToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.النسخالاحتياطيToolStripMenuItem,
            this.استعادةالنسخالاحتياطيToolStripMenuItem,
            this.toolStripSeparator2,
            this.استيرادمناكسلToolStripMenuItem,
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem,
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.الخروجمنالبرنامجToolStripMenuItem});
            this.File.Name = "File";
            this.File.Text = "ملف";
            this.فتحمعلوماتOPenDataToolStripMenuItem.Name = "فتحمعلوماتOPenDataToolStripMenuItem";
            this.فتحمعلوماتOPenDataToolStripMenuItem.Text = "فتحمعلوماتOPenData";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem2.Text = "تسجيل الدخول";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.النسخالاحتياطيToolStripMenuItem.Name = "النسخالاحتياطيToolStripMenuItem";
            this.النسخالاحتياطيToolStripMenuItem.Text = "النسخالاحتياطي";
            this.استعادةالنسخالاحتياطيToolStripMenuItem.Name = "استعادةالنسخالاحتياطيToolStripMenuItem";
            this.استعادةالنسخالاحتياطيToolStripMenuItem.Text = "استعادةالنسخالاحتياطي";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.استيرادمناكسلToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المحاسبةالماليةToolStripMenuItem,
            this.محاسبةالمخزونToolStripMenuItem1,
            this.toolStripMenuItem1});
            this.استيرادمناكسلToolStripMenuItem.Name = "استيرادمناكسلToolStripMenuItem";
            this.استيرادمناكسلToolStripMenuItem.Text = "استيرادمناكسل";
            this.المحاسبةالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالحساباتToolStripMenuItem1});
            this.المحاسبةالماليةToolStripMenuItem.Name = "المحاسبةالماليةToolStripMenuItem";
            this.المحاسبةالماليةToolStripMenuItem.Text = "المحاسبةالمالية";
            this.بطاقاتالحساباتToolStripMenuItem1.Name = "بطاقاتالحساباتToolStripMenuItem1";
            this.بطاقاتالحساباتToolStripMenuItem1.Text = "بطاقاتالحسابات";
            this.محاسبةالمخزونToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالموادToolStripMenuItem2});
            this.محاسبةالمخزونToolStripMenuItem1.Name = "محاسبةالمخزونToolStripMenuItem1";
            this.محاسبةالمخزونToolStripMenuItem1.Text = "محاسبةالمخزون";
            this.بطاقاتالموادToolStripMenuItem2.Name = "بطاقاتالموادToolStripMenuItem2";
            this.بطاقاتالموادToolStripMenuItem2.Text = "بطاقاتالمواد";
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتمركزالكلفةToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "المقاولات";
            this.بطاقاتمركزالكلفةToolStripMenuItem1.Name = "بطاقاتمركزالكلفةToolStripMenuItem1";
            this.بطاقاتمركزالكلفةToolStripMenuItem1.Text = "بطاقاتمركزالكلفة";
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بياناتالماليةToolStripMenuItem,
            this.بياناتالمخزونToolStripMenuItem,
            this.toolStripMenuItem97});
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.Name = "الجلبمنقاعدةبياناتأخرىToolStripMenuItem";
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.Text = "الجلبمنقاعدةبياناتأخرى";
            this.بياناتالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جلببطاقاتالحساباتToolStripMenuItem,
            this.toolStripMenuItem101,
            this.toolStripMenuItem102,
            this.toolStripMenuItem103});
            this.بياناتالماليةToolStripMenuItem.Name = "بياناتالماليةToolStripMenuItem";
            this.بياناتالماليةToolStripMenuItem.Text = "بياناتالمالية";
            this.جلببطاقاتالحساباتToolStripMenuItem.Name = "جلببطاقاتالحساباتToolStripMenuItem";
            this.جلببطاقاتالحساباتToolStripMenuItem.Text = "جلببطاقاتالحسابات";
            this.toolStripMenuItem101.Name = "toolStripMenuItem101";
            this.toolStripMenuItem101.Text = "جلب سندات القيد";
            this.toolStripMenuItem102.Name = "toolStripMenuItem102";
            this.toolStripMenuItem102.Text = "جلب إشعارات القبض";
            this.toolStripMenuItem103.Name = "toolStripMenuItem103";
            this.toolStripMenuItem103.Text = "جلب إشعارات الصرف";
            this.بياناتالمخزونToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جلببطاقاتالموادToolStripMenuItem,
            this.وحداتالقياسToolStripMenuItem,
            this.جلبمشاريعالعملاءToolStripMenuItem1,
            this.toolStripMenuItem100});
            this.بياناتالمخزونToolStripMenuItem.Name = "بياناتالمخزونToolStripMenuItem";
            this.بياناتالمخزونToolStripMenuItem.Text = "بياناتالمخزون";
            this.جلببطاقاتالموادToolStripMenuItem.Name = "جلببطاقاتالموادToolStripMenuItem";
            this.جلببطاقاتالموادToolStripMenuItem.Text = "جلببطاقاتالمواد";
            this.وحداتالقياسToolStripMenuItem.Name = "وحداتالقياسToolStripMenuItem";
            this.وحداتالقياسToolStripMenuItem.Text = "وحداتالقياس";
            this.جلبمشاريعالعملاءToolStripMenuItem1.Name = "جلبمشاريعالعملاءToolStripMenuItem1";
            this.جلبمشاريعالعملاءToolStripMenuItem1.Text = "جلبمشاريعالعملاء";
            this.toolStripMenuItem100.Name = "toolStripMenuItem100";
            this.toolStripMenuItem100.Text = "جلب فواتير المبيع";
            this.toolStripMenuItem97.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem98,
            this.toolStripMenuItem99});
            this.toolStripMenuItem97.Name = "toolStripMenuItem97";
            this.toolStripMenuItem97.Text = "بيانات المقاولات";
            this.toolStripMenuItem98.Name = "toolStripMenuItem98";
            this.toolStripMenuItem98.Text = "جلب بطاقات المشاريع";
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.Text = "جلب بطاقات مراكز الكلفة";
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تفريغالمحاسبةالماليةToolStripMenuItem,
            this.تفريغالمخزونToolStripMenuItem,
            this.toolStripMenuItem78});
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Name = "تفريغالمعلوماتDataDeleteToolStripMenuItem";
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Text = "تفريغالمعلوماتDataDelete";
            this.تفريغالمحاسبةالماليةToolStripMenuItem.Name = "تفريغالمحاسبةالماليةToolStripMenuItem";
            this.تفريغالمحاسبةالماليةToolStripMenuItem.Text = "تفريغالمحاسبةالمالية";
            this.تفريغالمخزونToolStripMenuItem.Name = "تفريغالمخزونToolStripMenuItem";
            this.تفريغالمخزونToolStripMenuItem.Text = "تفريغالمخزون";
            this.toolStripMenuItem78.Name = "toolStripMenuItem78";
            this.toolStripMenuItem78.Text = "تفريغ محاسبة المقاولات";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.الخروجمنالبرنامجToolStripMenuItem.Name = "الخروجمنالبرنامجToolStripMenuItem";
            this.الخروجمنالبرنامجToolStripMenuItem.Text = "الخروجمنالبرنامج";
            this.Acc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.البطاقاتToolStripMenuItem,
            this.toolStripSeparator7,
            this.القيودالمحاسبيةToolStripMenuItem,
            this.الاشعاراتToolStripMenuItem,
            this.الاشعاراتالماليةToolStripMenuItem,
            this.الشيكاتالمؤجلةToolStripMenuItem,
            this.فاتورةخدميةToolStripMenuItem,
            this.قسمالمطالباتToolStripMenuItem,
            this.toolStripSeparator8,
            this.التقاريرالتفصيليةToolStripMenuItem,
            this.toolStripMenuItem9,
            this.الحسابالختامي,
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem,
            this.صافيالأرباحالشهريةToolStripMenuItem,
            this.toolStripSeparator9,
            this.الميزانياتالمحفوظةToolStripMenuItem,
            this.العملاتToolStripMenuItem});
            this.Acc.Name = "Acc";
            this.Acc.Text = "الحسابات";
            this.البطاقاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالحساباتToolStripMenuItem,
            this.شجرةالحساباتToolStripMenuItem,
            this.جدولادخالالحساباتToolStripMenuItem,
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem,
            this.القيدالافتتاحيToolStripMenuItem,
            this.شيكاتالبدايةToolStripMenuItem,
            this.سنةماليةجديدةToolStripMenuItem,
            this.اعداداتالمحاسبةToolStripMenuItem,
            this.دليلالعملاءToolStripMenuItem});
            this.البطاقاتToolStripMenuItem.Name = "البطاقاتToolStripMenuItem";
            this.البطاقاتToolStripMenuItem.Text = "البطاقات";
            this.بطاقاتالحساباتToolStripMenuItem.Name = "بطاقاتالحساباتToolStripMenuItem";
            this.بطاقاتالحساباتToolStripMenuItem.Text = "بطاقاتالحسابات";
            this.شجرةالحساباتToolStripMenuItem.Name = "شجرةالحساباتToolStripMenuItem";
            this.شجرةالحساباتToolStripMenuItem.Text = "شجرةالحسابات";
            this.جدولادخالالحساباتToolStripMenuItem.Name = "جدولادخالالحساباتToolStripMenuItem";
            this.جدولادخالالحساباتToolStripMenuItem.Text = "جدولادخالالحسابات";
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem.Name = "جدولادخالالحساباتالتجميعيةToolStripMenuItem";
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem.Text = "جدولادخالالحساباتالتجميعية";
            this.القيدالافتتاحيToolStripMenuItem.Name = "القيدالافتتاحيToolStripMenuItem";
            this.القيدالافتتاحيToolStripMenuItem.Text = "القيدالافتتاحي";
            this.شيكاتالبدايةToolStripMenuItem.Name = "شيكاتالبدايةToolStripMenuItem";
            this.شيكاتالبدايةToolStripMenuItem.Text = "شيكاتالبداية";
            this.سنةماليةجديدةToolStripMenuItem.Name = "سنةماليةجديدةToolStripMenuItem";
            this.سنةماليةجديدةToolStripMenuItem.Text = "سنةماليةجديدة";
            this.اعداداتالمحاسبةToolStripMenuItem.Name = "اعداداتالمحاسبةToolStripMenuItem";
            this.اعداداتالمحاسبةToolStripMenuItem.Text = "اعداداتالمحاسبة";
            this.دليلالعملاءToolStripMenuItem.Name = "دليلالعملاءToolStripMenuItem";
            this.دليلالعملاءToolStripMenuItem.Text = "دليلالعملاء";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.القيودالمحاسبيةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندالقيدToolStripMenuItem,
            this.استعراضسنداتالقيد,
            this.يوميةالصندوقToolStripMenuItem,
            this.toolStripMenuItem83});
            this.القيودالمحاسبيةToolStripMenuItem.Name = "القيودالمحاسبيةToolStripMenuItem";
            this.القيودالمحاسبيةToolStripMenuItem.Text = "القيودالمحاسبية";
            this.سندالقيدToolStripMenuItem.Name = "سندالقيدToolStripMenuItem";
            this.سندالقيدToolStripMenuItem.Text = "سندالقيد";
            this.استعراضسنداتالقيد.Name = "استعراضسنداتالقيد";
            this.استعراضسنداتالقيد.Text = "استعراضسنداتالقيد";
            this.يوميةالصندوقToolStripMenuItem.Name = "يوميةالصندوقToolStripMenuItem";
            this.يوميةالصندوقToolStripMenuItem.Text = "يوميةالصندوق";
            this.toolStripMenuItem83.Name = "toolStripMenuItem83";
            this.toolStripMenuItem83.Text = "استعراض يومية الصندوق";
            this.الاشعاراتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.إشعاراتالقبضToolStripMenuItem,
            this.جدولإشعاراتالقبضToolStripMenuItem,
            this.إشعاراتالصرفToolStripMenuItem,
            this.جدولإشعاراتالصرفToolStripMenuItem});
            this.الاشعاراتToolStripMenuItem.Name = "الاشعاراتToolStripMenuItem";
            this.الاشعاراتToolStripMenuItem.Text = "الاشعارات";
            this.إشعاراتالقبضToolStripMenuItem.Name = "إشعاراتالقبضToolStripMenuItem";
            this.إشعاراتالقبضToolStripMenuItem.Text = "إشعاراتالقبض";
            this.جدولإشعاراتالقبضToolStripMenuItem.Name = "جدولإشعاراتالقبضToolStripMenuItem";
            this.جدولإشعاراتالقبضToolStripMenuItem.Text = "جدولإشعاراتالقبض";
            this.إشعاراتالصرفToolStripMenuItem.Name = "إشعاراتالصرفToolStripMenuItem";
            this.إشعاراتالصرفToolStripMenuItem.Text = "إشعاراتالصرف";
            this.جدولإشعاراتالصرفToolStripMenuItem.Name = "جدولإشعاراتالصرفToolStripMenuItem";
            this.جدولإشعاراتالصرفToolStripMenuItem.Text = "جدولإشعاراتالصرف";
            this.الاشعاراتالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الاشعاراتالمدينةToolStripMenuItem,
            this.toolStripMenuItem111,
            this.الاشعاراتالدائنةToolStripMenuItem,
            this.استعراضالاشعاراتالدائنةToolStripMenuItem});
            this.الاشعاراتالماليةToolStripMenuItem.Name = "الاشعاراتالماليةToolStripMenuItem";
            this.الاشعاراتالماليةToolStripMenuItem.Text = "الاشعاراتالمالية";
            this.الاشعاراتالمدينةToolStripMenuItem.Name = "الاشعاراتالمدينةToolStripMenuItem";
            this.الاشعاراتالمدينةToolStripMenuItem.Text = "الاشعاراتالمدينة";
            this.toolStripMenuItem111.Name = "toolStripMenuItem111";
            this.toolStripMenuItem111.Text = "استعراض الاشعارات المدينة";
            this.الاشعاراتالدائنةToolStripMenuItem.Name = "الاشعاراتالدائنةToolStripMenuItem";
            this.الاشعاراتالدائنةToolStripMenuItem.Text = "الاشعاراتالدائنة";
            this.استعراضالاشعاراتالدائنةToolStripMenuItem.Name = "استعراضالاشعاراتالدائنةToolStripMenuItem";
            this.استعراضالاشعاراتالدائنةToolStripMenuItem.Text = "استعراضالاشعاراتالدائنة";
            this.الشيكاتالمؤجلةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندتحريرشيكاتToolStripMenuItem,
            this.جدولسنداتالتحريرToolStripMenuItem,
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem});
            this.الشيكاتالمؤجلةToolStripMenuItem.Name = "الشيكاتالمؤجلةToolStripMenuItem";
            this.الشيكاتالمؤجلةToolStripMenuItem.Text = "الشيكاتالمؤجلة";
            this.سندتحريرشيكاتToolStripMenuItem.Name = "سندتحريرشيكاتToolStripMenuItem";
            this.سندتحريرشيكاتToolStripMenuItem.Text = "سندتحريرشيكات";
            this.جدولسنداتالتحريرToolStripMenuItem.Name = "جدولسنداتالتحريرToolStripMenuItem";
            this.جدولسنداتالتحريرToolStripMenuItem.Text = "جدولسنداتالتحرير";
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem.Name = "استعراضالشيكاتالمؤجلةToolStripMenuItem";
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem.Text = "استعراضالشيكاتالمؤجلة";
            this.فاتورةخدميةToolStripMenuItem.Name = "فاتورةخدميةToolStripMenuItem";
            this.فاتورةخدميةToolStripMenuItem.Text = "فاتورةخدمية";
            this.قسمالمطالباتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المطالباتToolStripMenuItem,
            this.استعراضالمطالباتToolStripMenuItem});
            this.قسمالمطالباتToolStripMenuItem.Name = "قسمالمطالباتToolStripMenuItem";
            this.قسمالمطالباتToolStripMenuItem.Text = "قسمالمطالبات";
            this.المطالباتToolStripMenuItem.Name = "المطالباتToolStripMenuItem";
            this.المطالباتToolStripMenuItem.Text = "المطالبات";
            this.استعراضالمطالباتToolStripMenuItem.Name = "استعراضالمطالباتToolStripMenuItem";
            this.استعراضالمطالباتToolStripMenuItem.Text = "استعراضالمطالبات";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.التقاريرالتفصيليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.كشفحسابToolStripMenuItem,
            this.اليوميةالمفصلةToolStripMenuItem,
            this.اليوميةالرسميةالعامةToolStripMenuItem,
            this.كشفحسابتحليليToolStripMenuItem});
            this.التقاريرالتفصيليةToolStripMenuItem.Name = "التقاريرالتفصيليةToolStripMenuItem";
            this.التقاريرالتفصيليةToolStripMenuItem.Text = "التقاريرالتفصيلية";
            this.كشفحسابToolStripMenuItem.Name = "كشفحسابToolStripMenuItem";
            this.كشفحسابToolStripMenuItem.Text = "كشفحساب";
            this.اليوميةالمفصلةToolStripMenuItem.Name = "اليوميةالمفصلةToolStripMenuItem";
            this.اليوميةالمفصلةToolStripMenuItem.Text = "اليوميةالمفصلة";
            this.اليوميةالرسميةالعامةToolStripMenuItem.Name = "اليوميةالرسميةالعامةToolStripMenuItem";
            this.اليوميةالرسميةالعامةToolStripMenuItem.Text = "اليوميةالرسميةالعامة";
            this.كشفحسابتحليليToolStripMenuItem.Name = "كشفحسابتحليليToolStripMenuItem";
            this.كشفحسابتحليليToolStripMenuItem.Text = "كشفحسابتحليلي";
            this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.ميزانالمراجعةToolStripMenuItem,
            this.toolStripMenuItem86,
            this.أعمارالأرصدةToolStripMenuItem,
            this.الفواتيرالمستحقةToolStripMenuItem,
            this.جدولالفواتيرالمستحقةToolStripMenuItem});
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "التقارير الاجمالية المالية";
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Text = "أرصدة الحسابات";
            this.ميزانالمراجعةToolStripMenuItem.Name = "ميزانالمراجعةToolStripMenuItem";
            this.ميزانالمراجعةToolStripMenuItem.Text = "ميزانالمراجعة";
            this.toolStripMenuItem86.Name = "toolStripMenuItem86";
            this.toolStripMenuItem86.Text = "ميزان المراجعة التجميعي";
            this.أعمارالأرصدةToolStripMenuItem.Name = "أعمارالأرصدةToolStripMenuItem";
            this.أعمارالأرصدةToolStripMenuItem.Text = "أعمارالأرصدة";
            this.الفواتيرالمستحقةToolStripMenuItem.Name = "الفواتيرالمستحقةToolStripMenuItem";
            this.الفواتيرالمستحقةToolStripMenuItem.Text = "الفواتيرالمستحقة";
            this.جدولالفواتيرالمستحقةToolStripMenuItem.Name = "جدولالفواتيرالمستحقةToolStripMenuItem";
            this.جدولالفواتيرالمستحقةToolStripMenuItem.Text = "جدولالفواتيرالمستحقة";
            this.الحسابالختامي.Name = "الحسابالختامي";
            this.الحسابالختامي.Text = "الحسابالختامي";
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Name = "قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem";
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Text = "قوائمالتغيرفيالحساباتالختاميةخلالفتر";
            this.صافيالأرباحالشهريةToolStripMenuItem.Name = "صافيالأرباحالشهريةToolStripMenuItem";
            this.صافيالأرباحالشهريةToolStripMenuItem.Text = "صافيالأرباحالشهرية";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.الميزانياتالمحفوظةToolStripMenuItem.Name = "الميزانياتالمحفوظةToolStripMenuItem";
            this.الميزانياتالمحفوظةToolStripMenuItem.Text = "الميزانياتالمحفوظة";
            this.العملاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تعريفالعملاتToolStripMenuItem,
            this.الفواتيرToolStripMenuItem,
            this.كشفحسابعدةعملاتToolStripMenuItem,
            this.أرصدوالعملاتToolStripMenuItem,
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem,
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem});
            this.العملاتToolStripMenuItem.Name = "العملاتToolStripMenuItem";
            this.العملاتToolStripMenuItem.Text = "العملات";
            this.تعريفالعملاتToolStripMenuItem.Name = "تعريفالعملاتToolStripMenuItem";
            this.تعريفالعملاتToolStripMenuItem.Text = "تعريفالعملات";
            this.الفواتيرToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem,
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem});
            this.الفواتيرToolStripMenuItem.Name = "الفواتيرToolStripMenuItem";
            this.الفواتيرToolStripMenuItem.Text = "الفواتير";
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem.Name = "فاتورةشراءعملاتأجنبيةToolStripMenuItem";
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem.Text = "فاتورةشراءعملاتأجنبية";
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem.Name = "فاتورةمبيععملاتأجنبيةToolStripMenuItem";
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem.Text = "فاتورةمبيععملاتأجنبية";
            this.كشفحسابعدةعملاتToolStripMenuItem.Name = "كشفحسابعدةعملاتToolStripMenuItem";
            this.كشفحسابعدةعملاتToolStripMenuItem.Text = "كشفحسابعدةعملات";
            this.أرصدوالعملاتToolStripMenuItem.Name = "أرصدوالعملاتToolStripMenuItem";
            this.أرصدوالعملاتToolStripMenuItem.Text = "أرصدوالعملات";
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Name = "تسويةفروقاتسعرصرفالعملاتToolStripMenuItem";
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Text = "تسويةفروقاتسعرصرفالعملات";
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Name = "اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem";
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Text = "اعداداتحسابنسويةفروقاتسعرصرفالعملات";
            this.Stock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.البطاقاتToolStripMenuItem1,
            this.toolStripSeparator11,
            this.فواتيرالمبيعاتToolStripMenuItem,
            this.فواتيرالمشترياتToolStripMenuItem,
            this.toolStripSeparator12,
            this.سندتسليمToolStripMenuItem,
            this.عروضالأسعارToolStripMenuItem,
            this.طلبياتالمبيعToolStripMenuItem,
            this.toolStripMenuItem106,
            this.أوامرالخزونToolStripMenuItem,
            this.الانتاجالصناعيToolStripMenuItem,
            this.toolStripMenuItem17,
            this.toolStripSeparator13,
            this.تقاريرالموادToolStripMenuItem,
            this.تقاريرالعملاءToolStripMenuItem,
            this.تقاريرالمستودعاتToolStripMenuItem,
            this.تقاريرالمبيعاتToolStripMenuItem,
            this.تقاريرالمشترياتToolStripMenuItem,
            this.toolStripMenuItem26,
            this.تقاريرالأرباحToolStripMenuItem,
            this.قسمالاستعارةToolStripMenuItem,
            this.نظامنقاطالعملاءToolStripMenuItem,
            this.CoponMain});
            this.Stock.Name = "Stock";
            this.Stock.Text = "المخزون";
            this.البطاقاتToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالموادToolStripMenuItem1,
            this.شجرةالموادToolStripMenuItem,
            this.بطاقاتالموادToolStripMenuItem,
            this.أرصدةالبدايةToolStripMenuItem,
            this.الموادالمكافئةToolStripMenuItem,
            this.التسعيرالخاصToolStripMenuItem,
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem,
            this.اعدادتالمستودعToolStripMenuItem});
            this.البطاقاتToolStripMenuItem1.Name = "البطاقاتToolStripMenuItem1";
            this.البطاقاتToolStripMenuItem1.Text = "البطاقات";
            this.بطاقاتالموادToolStripMenuItem1.Name = "بطاقاتالموادToolStripMenuItem1";
            this.بطاقاتالموادToolStripMenuItem1.Text = "بطاقاتالمواد";
            this.شجرةالموادToolStripMenuItem.Name = "شجرةالموادToolStripMenuItem";
            this.شجرةالموادToolStripMenuItem.Text = "شجرةالمواد";
            this.بطاقاتالموادToolStripMenuItem.Name = "بطاقاتالموادToolStripMenuItem";
            this.بطاقاتالموادToolStripMenuItem.Text = "بطاقاتالمواد";
            this.أرصدةالبدايةToolStripMenuItem.Name = "أرصدةالبدايةToolStripMenuItem";
            this.أرصدةالبدايةToolStripMenuItem.Text = "أرصدةالبداية";
            this.الموادالمكافئةToolStripMenuItem.Name = "الموادالمكافئةToolStripMenuItem";
            this.الموادالمكافئةToolStripMenuItem.Text = "الموادالمكافئة";
            this.التسعيرالخاصToolStripMenuItem.Name = "التسعيرالخاصToolStripMenuItem";
            this.التسعيرالخاصToolStripMenuItem.Text = "التسعيرالخاص";
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem.Name = "بطاقاتالأطقمالتجميعيةToolStripMenuItem";
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem.Text = "بطاقاتالأطقمالتجميعية";
            this.اعدادتالمستودعToolStripMenuItem.Name = "اعدادتالمستودعToolStripMenuItem";
            this.اعدادتالمستودعToolStripMenuItem.Text = "اعدادتالمستودع";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالمبيعToolStripMenuItem,
            this.جدولفواتيرالمبيعToolStripMenuItem,
            this.مرتجعاتالمبيعToolStripMenuItem,
            this.جدولمرتجعاتالمبيعToolStripMenuItem});
            this.فواتيرالمبيعاتToolStripMenuItem.Name = "فواتيرالمبيعاتToolStripMenuItem";
            this.فواتيرالمبيعاتToolStripMenuItem.Text = "فواتيرالمبيعات";
            this.فواتيرالمبيعToolStripMenuItem.Name = "فواتيرالمبيعToolStripMenuItem";
            this.فواتيرالمبيعToolStripMenuItem.Text = "فواتيرالمبيع";
            this.جدولفواتيرالمبيعToolStripMenuItem.Name = "جدولفواتيرالمبيعToolStripMenuItem";
            this.جدولفواتيرالمبيعToolStripMenuItem.Text = "جدولفواتيرالمبيع";
            this.مرتجعاتالمبيعToolStripMenuItem.Name = "مرتجعاتالمبيعToolStripMenuItem";
            this.مرتجعاتالمبيعToolStripMenuItem.Text = "مرتجعاتالمبيع";
            this.جدولمرتجعاتالمبيعToolStripMenuItem.Name = "جدولمرتجعاتالمبيعToolStripMenuItem";
            this.جدولمرتجعاتالمبيعToolStripMenuItem.Text = "جدولمرتجعاتالمبيع";
            this.فواتيرالمشترياتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالشراءToolStripMenuItem,
            this.جدولفواتيرالشراءToolStripMenuItem,
            this.مرتجعاتالشراءToolStripMenuItem,
            this.جدولمرتجاتالشراءToolStripMenuItem});
            this.فواتيرالمشترياتToolStripMenuItem.Name = "فواتيرالمشترياتToolStripMenuItem";
            this.فواتيرالمشترياتToolStripMenuItem.Text = "فواتيرالمشتريات";
            this.فواتيرالشراءToolStripMenuItem.Name = "فواتيرالشراءToolStripMenuItem";
            this.فواتيرالشراءToolStripMenuItem.Text = "فواتيرالشراء";
            this.جدولفواتيرالشراءToolStripMenuItem.Name = "جدولفواتيرالشراءToolStripMenuItem";
            this.جدولفواتيرالشراءToolStripMenuItem.Text = "جدولفواتيرالشراء";
            this.مرتجعاتالشراءToolStripMenuItem.Name = "مرتجعاتالشراءToolStripMenuItem";
            this.مرتجعاتالشراءToolStripMenuItem.Text = "مرتجعاتالشراء";
            this.جدولمرتجاتالشراءToolStripMenuItem.Name = "جدولمرتجاتالشراءToolStripMenuItem";
            this.جدولمرتجاتالشراءToolStripMenuItem.Text = "جدولمرتجاتالشراء";
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.سندتسليمToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندتسليمToolStripMenuItem1,
            this.فوترةسنداتالتسليمToolStripMenuItem,
            this.جدولسنداتالتسليمToolStripMenuItem,
            this.جردسنداتالتسليمToolStripMenuItem,
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem});
            this.سندتسليمToolStripMenuItem.Name = "سندتسليمToolStripMenuItem";
            this.سندتسليمToolStripMenuItem.Text = "سندتسليم";
            this.سندتسليمToolStripMenuItem1.Name = "سندتسليمToolStripMenuItem1";
            this.سندتسليمToolStripMenuItem1.Text = "سندتسليم";
            this.فوترةسنداتالتسليمToolStripMenuItem.Name = "فوترةسنداتالتسليمToolStripMenuItem";
            this.فوترةسنداتالتسليمToolStripMenuItem.Text = "فوترةسنداتالتسليم";
            this.جدولسنداتالتسليمToolStripMenuItem.Name = "جدولسنداتالتسليمToolStripMenuItem";
            this.جدولسنداتالتسليمToolStripMenuItem.Text = "جدولسنداتالتسليم";
            this.جردسنداتالتسليمToolStripMenuItem.Name = "جردسنداتالتسليمToolStripMenuItem";
            this.جردسنداتالتسليمToolStripMenuItem.Text = "جردسنداتالتسليم";
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Name = "استيرادسنداتالتسليممنالبازارToolStripMenuItem";
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Text = "استيرادسنداتالتسليممنالبازار";
            this.عروضالأسعارToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.عرضسعرToolStripMenuItem,
            this.toolStripMenuItem3});
            this.عروضالأسعارToolStripMenuItem.Name = "عروضالأسعارToolStripMenuItem";
            this.عروضالأسعارToolStripMenuItem.Text = "عروضالأسعار";
            this.عرضسعرToolStripMenuItem.Name = "عرضسعرToolStripMenuItem";
            this.عرضسعرToolStripMenuItem.Text = "عرضسعر";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "استعراض عروض الأسعار";
            this.طلبياتالمبيعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.طلبيةمبيعToolStripMenuItem,
            this.toolStripMenuItem104});
            this.طلبياتالمبيعToolStripMenuItem.Name = "طلبياتالمبيعToolStripMenuItem";
            this.طلبياتالمبيعToolStripMenuItem.Text = "طلبياتالمبيع";
            this.طلبيةمبيعToolStripMenuItem.Name = "طلبيةمبيعToolStripMenuItem";
            this.طلبيةمبيعToolStripMenuItem.Text = "طلبيةمبيع";
            this.toolStripMenuItem104.Name = "toolStripMenuItem104";
            this.toolStripMenuItem104.Text = "استعراض طلبيات المبيع";
            this.toolStripMenuItem106.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem107,
            this.toolStripMenuItem108});
            this.toolStripMenuItem106.Name = "toolStripMenuItem106";
            this.toolStripMenuItem106.Text = "طلبيات الشراء";
            this.toolStripMenuItem107.Name = "toolStripMenuItem107";
            this.toolStripMenuItem107.Text = "طلبية شراء";
            this.toolStripMenuItem108.Name = "toolStripMenuItem108";
            this.toolStripMenuItem108.Text = "استعراض طلبيات الشراء";
            this.أوامرالخزونToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أمرمناقلةموادToolStripMenuItem,
            this.أمرادخالToolStripMenuItem,
            this.أمراخراجToolStripMenuItem,
            this.طلبتوريدداخليToolStripMenuItem,
            this.استعراضطلبياتالتوريدToolStripMenuItem});
            this.أوامرالخزونToolStripMenuItem.Name = "أوامرالخزونToolStripMenuItem";
            this.أوامرالخزونToolStripMenuItem.Text = "أوامرالخزون";
            this.أمرمناقلةموادToolStripMenuItem.Name = "أمرمناقلةموادToolStripMenuItem";
            this.أمرمناقلةموادToolStripMenuItem.Text = "أمرمناقلةمواد";
            this.أمرادخالToolStripMenuItem.Name = "أمرادخالToolStripMenuItem";
            this.أمرادخالToolStripMenuItem.Text = "أمرادخال";
            this.أمراخراجToolStripMenuItem.Name = "أمراخراجToolStripMenuItem";
            this.أمراخراجToolStripMenuItem.Text = "أمراخراج";
            this.طلبتوريدداخليToolStripMenuItem.Name = "طلبتوريدداخليToolStripMenuItem";
            this.طلبتوريدداخليToolStripMenuItem.Text = "طلبتوريدداخلي";
            this.استعراضطلبياتالتوريدToolStripMenuItem.Name = "استعراضطلبياتالتوريدToolStripMenuItem";
            this.استعراضطلبياتالتوريدToolStripMenuItem.Text = "استعراضطلبياتالتوريد";
            this.الانتاجالصناعيToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem,
            this.أمرانتاجToolStripMenuItem,
            this.تحليلالانتاجالصناعيToolStripMenuItem});
            this.الانتاجالصناعيToolStripMenuItem.Name = "الانتاجالصناعيToolStripMenuItem";
            this.الانتاجالصناعيToolStripMenuItem.Text = "الانتاجالصناعي";
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem.Name = "بطاقاتالانتاجالمعياريةToolStripMenuItem";
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem.Text = "بطاقاتالانتاجالمعيارية";
            this.أمرانتاجToolStripMenuItem.Name = "أمرانتاجToolStripMenuItem";
            this.أمرانتاجToolStripMenuItem.Text = "أمرانتاج";
            this.تحليلالانتاجالصناعيToolStripMenuItem.Name = "تحليلالانتاجالصناعيToolStripMenuItem";
            this.تحليلالانتاجالصناعيToolStripMenuItem.Text = "تحليلالانتاجالصناعي";
            this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تسويةالمخزونToolStripMenuItem});
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "التسويات الجردية";
            this.تسويةالمخزونToolStripMenuItem.Name = "تسويةالمخزونToolStripMenuItem";
            this.تسويةالمخزونToolStripMenuItem.Text = "تسويةالمخزون";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.تقاريرالموادToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.حركةمادةToolStripMenuItem});
            this.تقاريرالموادToolStripMenuItem.Name = "تقاريرالموادToolStripMenuItem";
            this.تقاريرالموادToolStripMenuItem.Text = "تقاريرالمواد";
            this.حركةمادةToolStripMenuItem.Name = "حركةمادةToolStripMenuItem";
            this.حركةمادةToolStripMenuItem.Text = "حركةمادة";
            this.تقاريرالعملاءToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.موادعميلمحددToolStripMenuItem,
            this.مبيعاتعملامحددينToolStripMenuItem,
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem,
            this.تسديداتالفواتيرToolStripMenuItem});
            this.تقاريرالعملاءToolStripMenuItem.Name = "تقاريرالعملاءToolStripMenuItem";
            this.تقاريرالعملاءToolStripMenuItem.Text = "تقاريرالعملاء";
            this.موادعميلمحددToolStripMenuItem.Name = "موادعميلمحددToolStripMenuItem";
            this.موادعميلمحددToolStripMenuItem.Text = "موادعميلمحدد";
            this.مبيعاتعملامحددينToolStripMenuItem.Name = "مبيعاتعملامحددينToolStripMenuItem";
            this.مبيعاتعملامحددينToolStripMenuItem.Text = "مبيعاتعملامحددين";
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Name = "النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem";
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Text = "النسبةالمئويةلمبيعاتالعملاء";
            this.تسديداتالفواتيرToolStripMenuItem.Name = "تسديداتالفواتيرToolStripMenuItem";
            this.تسديداتالفواتيرToolStripMenuItem.Text = "تسديداتالفواتير";
            this.تقاريرالمستودعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أرصدةمسنودعمحددToolStripMenuItem,
            this.toolStripMenuItem115});
            this.تقاريرالمستودعاتToolStripMenuItem.Name = "تقاريرالمستودعاتToolStripMenuItem";
            this.تقاريرالمستودعاتToolStripMenuItem.Text = "تقاريرالمستودعات";
            this.أرصدةمسنودعمحددToolStripMenuItem.Name = "أرصدةمسنودعمحددToolStripMenuItem";
            this.أرصدةمسنودعمحددToolStripMenuItem.Text = "أرصدةمسنودعمحدد";
            this.toolStripMenuItem115.Name = "toolStripMenuItem115";
            this.toolStripMenuItem115.Text = "حركة المستودعات";
            this.تقاريرالمبيعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.مبيعاتالموادالشهريةToolStripMenuItem,
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem});
            this.تقاريرالمبيعاتToolStripMenuItem.Name = "تقاريرالمبيعاتToolStripMenuItem";
            this.تقاريرالمبيعاتToolStripMenuItem.Text = "تقاريرالمبيعات";
            this.مبيعاتالموادالشهريةToolStripMenuItem.Name = "مبيعاتالموادالشهريةToolStripMenuItem";
            this.مبيعاتالموادالشهريةToolStripMenuItem.Text = "مبيعاتالموادالشهرية";
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem.Name = "مبيعاتالموادالماليةالشهريةToolStripMenuItem";
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem.Text = "مبيعاتالموادالماليةالشهرية";
            this.تقاريرالمشترياتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem95,
            this.toolStripMenuItem96});
            this.تقاريرالمشترياتToolStripMenuItem.Name = "تقاريرالمشترياتToolStripMenuItem";
            this.تقاريرالمشترياتToolStripMenuItem.Text = "تقاريرالمشتريات";
            this.toolStripMenuItem95.Name = "toolStripMenuItem95";
            this.toolStripMenuItem95.Text = "مشتريات المواد المالية الشهرية";
            this.toolStripMenuItem96.Name = "toolStripMenuItem96";
            this.toolStripMenuItem96.Text = "مشتريات المواد الكمّية الشهرية";
            this.toolStripMenuItem26.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem27,
            this.جدولالموادوالصلاحياتToolStripMenuItem});
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Text = "تقارير المخزون";
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Text = "ميزان المخزون (جرد المواد)";
            this.جدولالموادوالصلاحياتToolStripMenuItem.Name = "جدولالموادوالصلاحياتToolStripMenuItem";
            this.جدولالموادوالصلاحياتToolStripMenuItem.Text = "جدولالموادوالصلاحيات";
            this.تقاريرالأرباحToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أرباحالموادToolStripMenuItem,
            this.أرباحالفواتيرToolStripMenuItem});
            this.تقاريرالأرباحToolStripMenuItem.Name = "تقاريرالأرباحToolStripMenuItem";
            this.تقاريرالأرباحToolStripMenuItem.Text = "تقاريرالأرباح";
            this.أرباحالموادToolStripMenuItem.Name = "أرباحالموادToolStripMenuItem";
            this.أرباحالموادToolStripMenuItem.Text = "أرباحالمواد";
            this.أرباحالفواتيرToolStripMenuItem.Name = "أرباحالفواتيرToolStripMenuItem";
            this.أرباحالفواتيرToolStripMenuItem.Text = "أرباحالفواتير";
            this.قسمالاستعارةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالاستعارةToolStripMenuItem,
            this.استعراضبطاقاتالاستعارةToolStripMenuItem,
            this.فوترةبطاقاتالاستعارةToolStripMenuItem});
            this.قسمالاستعارةToolStripMenuItem.Name = "قسمالاستعارةToolStripMenuItem";
            this.قسمالاستعارةToolStripMenuItem.Text = "قسمالاستعارة";
            this.بطاقاتالاستعارةToolStripMenuItem.Name = "بطاقاتالاستعارةToolStripMenuItem";
            this.بطاقاتالاستعارةToolStripMenuItem.Text = "بطاقاتالاستعارة";
            this.استعراضبطاقاتالاستعارةToolStripMenuItem.Name = "استعراضبطاقاتالاستعارةToolStripMenuItem";
            this.استعراضبطاقاتالاستعارةToolStripMenuItem.Text = "استعراضبطاقاتالاستعارة";
            this.فوترةبطاقاتالاستعارةToolStripMenuItem.Name = "فوترةبطاقاتالاستعارةToolStripMenuItem";
            this.فوترةبطاقاتالاستعارةToolStripMenuItem.Text = "فوترةبطاقاتالاستعارة";
            this.نظامنقاطالعملاءToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.اعداداتنظامالنقاطToolStripMenuItem,
            this.حركةالنقاطToolStripMenuItem});
            this.نظامنقاطالعملاءToolStripMenuItem.Name = "نظامنقاطالعملاءToolStripMenuItem";
            this.نظامنقاطالعملاءToolStripMenuItem.Text = "نظامنقاطالعملاء";
            this.اعداداتنظامالنقاطToolStripMenuItem.Name = "اعداداتنظامالنقاطToolStripMenuItem";
            this.اعداداتنظامالنقاطToolStripMenuItem.Text = "اعداداتنظامالنقاط";
            this.حركةالنقاطToolStripMenuItem.Name = "حركةالنقاطToolStripMenuItem";
            this.حركةالنقاطToolStripMenuItem.Text = "حركةالنقاط";
            this.CoponMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.صرفالكوبوناتToolStripMenuItem,
            this.تقريرحركةالكوبوناتToolStripMenuItem,
            this.ميزانمراجعةالكوبوناتToolStripMenuItem,
            this.موادالكوبوناتToolStripMenuItem,
            this.الغاءToolStripMenuItem,
            this.اعداداتنظامالكوبوناتToolStripMenuItem});
            this.CoponMain.Name = "CoponMain";
            this.CoponMain.Text = "الكوبونات";
            this.صرفالكوبوناتToolStripMenuItem.Name = "صرفالكوبوناتToolStripMenuItem";
            this.صرفالكوبوناتToolStripMenuItem.Text = "صرفالكوبونات";
            this.تقريرحركةالكوبوناتToolStripMenuItem.Name = "تقريرحركةالكوبوناتToolStripMenuItem";
            this.تقريرحركةالكوبوناتToolStripMenuItem.Text = "تقريرحركةالكوبونات";
            this.ميزانمراجعةالكوبوناتToolStripMenuItem.Name = "ميزانمراجعةالكوبوناتToolStripMenuItem";
            this.ميزانمراجعةالكوبوناتToolStripMenuItem.Text = "ميزانمراجعةالكوبونات";
            this.موادالكوبوناتToolStripMenuItem.Name = "موادالكوبوناتToolStripMenuItem";
            this.موادالكوبوناتToolStripMenuItem.Text = "موادالكوبونات";
            this.الغاءToolStripMenuItem.Name = "الغاءToolStripMenuItem";
            this.الغاءToolStripMenuItem.Text = "الغاء";
            this.اعداداتنظامالكوبوناتToolStripMenuItem.Name = "اعداداتنظامالكوبوناتToolStripMenuItem";
            this.اعداداتنظامالكوبوناتToolStripMenuItem.Text = "اعداداتنظامالكوبونات";
            this.cont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المشاريعToolStripMenuItem,
            this.مركزالكلفةToolStripMenuItem,
            this.استلامموادToolStripMenuItem,
            this.فواتيرالموردينToolStripMenuItem,
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem,
            this.نموذجاستردادالضريبةToolStripMenuItem,
            this.دفعاتالمشاريعToolStripMenuItem,
            this.مقاوليالباطنToolStripMenuItem});
            this.cont.Name = "cont";
            this.cont.Text = "المقاولات";
            this.المشاريعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالمشاريعToolStripMenuItem,
            this.بطاقةمشروعToolStripMenuItem,
            this.استاذالمشاريعالتحليليToolStripMenuItem1,
            this.استاذالمشاريعالتجميعيToolStripMenuItem1,
            this.نتيجةالمشاريهToolStripMenuItem,
            this.نتيجةبعضالمشاريعToolStripMenuItem,
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem});
            this.المشاريعToolStripMenuItem.Name = "المشاريعToolStripMenuItem";
            this.المشاريعToolStripMenuItem.Text = "المشاريع";
            this.بطاقاتالمشاريعToolStripMenuItem.Name = "بطاقاتالمشاريعToolStripMenuItem";
            this.بطاقاتالمشاريعToolStripMenuItem.Text = "بطاقاتالمشاريع";
            this.بطاقةمشروعToolStripMenuItem.Name = "بطاقةمشروعToolStripMenuItem";
            this.بطاقةمشروعToolStripMenuItem.Text = "بطاقةمشروع";
            this.استاذالمشاريعالتحليليToolStripMenuItem1.Name = "استاذالمشاريعالتحليليToolStripMenuItem1";
            this.استاذالمشاريعالتحليليToolStripMenuItem1.Text = "استاذالمشاريعالتحليلي";
            this.استاذالمشاريعالتجميعيToolStripMenuItem1.Name = "استاذالمشاريعالتجميعيToolStripMenuItem1";
            this.استاذالمشاريعالتجميعيToolStripMenuItem1.Text = "استاذالمشاريعالتجميعي";
            this.نتيجةالمشاريهToolStripMenuItem.Name = "نتيجةالمشاريهToolStripMenuItem";
            this.نتيجةالمشاريهToolStripMenuItem.Text = "نتيجةالمشاريه";
            this.نتيجةبعضالمشاريعToolStripMenuItem.Name = "نتيجةبعضالمشاريعToolStripMenuItem";
            this.نتيجةبعضالمشاريعToolStripMenuItem.Text = "نتيجةبعضالمشاريع";
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Name = "صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem";
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Text = "صيانةترحيلاتبطاقاتالمشاريع";
            this.مركزالكلفةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتمركزالكلفةToolStripMenuItem,
            this.بطاقةالمركزToolStripMenuItem,
            this.كشفحركةمركزكلفةToolStripMenuItem,
            this.جدولمراكزالكلفةToolStripMenuItem,
            this.أرصدةبندودالكلفةToolStripMenuItem});
            this.مركزالكلفةToolStripMenuItem.Name = "مركزالكلفةToolStripMenuItem";
            this.مركزالكلفةToolStripMenuItem.Text = "مركزالكلفة";
            this.بطاقاتمركزالكلفةToolStripMenuItem.Name = "بطاقاتمركزالكلفةToolStripMenuItem";
            this.بطاقاتمركزالكلفةToolStripMenuItem.Text = "بطاقاتمركزالكلفة";
            this.بطاقةالمركزToolStripMenuItem.Name = "بطاقةالمركزToolStripMenuItem";
            this.بطاقةالمركزToolStripMenuItem.Text = "بطاقةالمركز";
            this.كشفحركةمركزكلفةToolStripMenuItem.Name = "كشفحركةمركزكلفةToolStripMenuItem";
            this.كشفحركةمركزكلفةToolStripMenuItem.Text = "كشفحركةمركزكلفة";
            this.جدولمراكزالكلفةToolStripMenuItem.Name = "جدولمراكزالكلفةToolStripMenuItem";
            this.جدولمراكزالكلفةToolStripMenuItem.Text = "جدولمراكزالكلفة";
            this.أرصدةبندودالكلفةToolStripMenuItem.Name = "أرصدةبندودالكلفةToolStripMenuItem";
            this.أرصدةبندودالكلفةToolStripMenuItem.Text = "أرصدةبندودالكلفة";
            this.استلامموادToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سنداستلامToolStripMenuItem,
            this.فوترةسنداتالاستلامToolStripMenuItem});
            this.استلامموادToolStripMenuItem.Name = "استلامموادToolStripMenuItem";
            this.استلامموادToolStripMenuItem.Text = "استلاممواد";
            this.سنداستلامToolStripMenuItem.Name = "سنداستلامToolStripMenuItem";
            this.سنداستلامToolStripMenuItem.Text = "سنداستلام";
            this.فوترةسنداتالاستلامToolStripMenuItem.Name = "فوترةسنداتالاستلامToolStripMenuItem";
            this.فوترةسنداتالاستلامToolStripMenuItem.Text = "فوترةسنداتالاستلام";
            this.فواتيرالموردينToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالموردينToolStripMenuItem1,
            this.toolStripMenuItem105});
            this.فواتيرالموردينToolStripMenuItem.Name = "فواتيرالموردينToolStripMenuItem";
            this.فواتيرالموردينToolStripMenuItem.Text = "فواتيرالموردين";
            this.فواتيرالموردينToolStripMenuItem1.Name = "فواتيرالموردينToolStripMenuItem1";
            this.فواتيرالموردينToolStripMenuItem1.Text = "فواتيرالموردين";
            this.toolStripMenuItem105.Name = "toolStripMenuItem105";
            this.toolStripMenuItem105.Text = "فاتورة ضريبية";
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Name = "توزيعالمصاريفعلىالمشاريعToolStripMenuItem";
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Text = "توزيعالمصاريفعلىالمشاريع";
            this.نموذجاستردادالضريبةToolStripMenuItem.Name = "نموذجاستردادالضريبةToolStripMenuItem";
            this.نموذجاستردادالضريبةToolStripMenuItem.Text = "نموذجاستردادالضريبة";
            this.دفعاتالمشاريعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الدفعاتToolStripMenuItem,
            this.toolStripMenuItem110,
            this.toolStripMenuItem130,
            this.toolStripMenuItem131,
            this.toolStripMenuItem132,
            this.toolStripMenuItem133});
            this.دفعاتالمشاريعToolStripMenuItem.Name = "دفعاتالمشاريعToolStripMenuItem";
            this.دفعاتالمشاريعToolStripMenuItem.Text = "دفعاتالمشاريع";
            this.الدفعاتToolStripMenuItem.Name = "الدفعاتToolStripMenuItem";
            this.الدفعاتToolStripMenuItem.Text = "الدفعات";
            this.toolStripMenuItem110.Name = "toolStripMenuItem110";
            this.toolStripMenuItem110.Text = "استعراض دفعات المشاريع";
            this.toolStripMenuItem130.Name = "toolStripMenuItem130";
            this.toolStripMenuItem130.Text = "عقود المالكين";
            this.toolStripMenuItem131.Name = "toolStripMenuItem131";
            this.toolStripMenuItem131.Text = "استعراض عقود المالكين";
            this.toolStripMenuItem132.Name = "toolStripMenuItem132";
            this.toolStripMenuItem132.Text = "مستخلصات المالك";
            this.toolStripMenuItem133.Name = "toolStripMenuItem133";
            this.toolStripMenuItem133.Text = "استعراض مستخلصات المالكين";
            this.مقاوليالباطنToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.عقودمقاوليالباطنToolStripMenuItem,
            this.استعراضالعقودToolStripMenuItem,
            this.المستخلصاتToolStripMenuItem,
            this.استعراضالمستخلصاتToolStripMenuItem});
            this.مقاوليالباطنToolStripMenuItem.Name = "مقاوليالباطنToolStripMenuItem";
            this.مقاوليالباطنToolStripMenuItem.Text = "مقاوليالباطن";
            this.عقودمقاوليالباطنToolStripMenuItem.Name = "عقودمقاوليالباطنToolStripMenuItem";
            this.عقودمقاوليالباطنToolStripMenuItem.Text = "عقودمقاوليالباطن";
            this.استعراضالعقودToolStripMenuItem.Name = "استعراضالعقودToolStripMenuItem";
            this.استعراضالعقودToolStripMenuItem.Text = "استعراضالعقود";
            this.المستخلصاتToolStripMenuItem.Name = "المستخلصاتToolStripMenuItem";
            this.المستخلصاتToolStripMenuItem.Text = "المستخلصات";
            this.استعراضالمستخلصاتToolStripMenuItem.Name = "استعراضالمستخلصاتToolStripMenuItem";
            this.استعراضالمستخلصاتToolStripMenuItem.Text = "استعراضالمستخلصات";
            this.TaxList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الاقرارالضريبيToolStripMenuItem,
            this.الضريبةعلىالمدخلاتToolStripMenuItem,
            this.الضريبةعلىالمخرجاتToolStripMenuItem,
            this.الضريبةالمدفوعةToolStripMenuItem,
            this.اعدادالفتراتالضريبيةToolStripMenuItem,
            this.جدولالأرقامالضريبيةToolStripMenuItem});
            this.TaxList.Name = "TaxList";
            this.TaxList.Text = "الضرائب";
            this.الاقرارالضريبيToolStripMenuItem.Name = "الاقرارالضريبيToolStripMenuItem";
            this.الاقرارالضريبيToolStripMenuItem.Text = "الاقرارالضريبي";
            this.الضريبةعلىالمدخلاتToolStripMenuItem.Name = "الضريبةعلىالمدخلاتToolStripMenuItem";
            this.الضريبةعلىالمدخلاتToolStripMenuItem.Text = "الضريبةعلىالمدخلات";
            this.الضريبةعلىالمخرجاتToolStripMenuItem.Name = "الضريبةعلىالمخرجاتToolStripMenuItem";
            this.الضريبةعلىالمخرجاتToolStripMenuItem.Text = "الضريبةعلىالمخرجات";
            this.الضريبةالمدفوعةToolStripMenuItem.Name = "الضريبةالمدفوعةToolStripMenuItem";
            this.الضريبةالمدفوعةToolStripMenuItem.Text = "الضريبةالمدفوعة";
            this.اعدادالفتراتالضريبيةToolStripMenuItem.Name = "اعدادالفتراتالضريبيةToolStripMenuItem";
            this.اعدادالفتراتالضريبيةToolStripMenuItem.Text = "اعدادالفتراتالضريبية";
            this.جدولالأرقامالضريبيةToolStripMenuItem.Name = "جدولالأرقامالضريبيةToolStripMenuItem";
            this.جدولالأرقامالضريبيةToolStripMenuItem.Text = "جدولالأرقامالضريبية";
            this.SalaryList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جدولادخالالموطفينToolStripMenuItem,
            this.بطاقاتالدوامToolStripMenuItem,
            this.استعراضبطاقاتالدوامToolStripMenuItem,
            this.بطاقاتالدوامالشهريةToolStripMenuItem,
            this.toolStripSeparator3,
            this.جدولدوامالموطفينToolStripMenuItem,
            this.جدولالدواموالرواتبToolStripMenuItem,
            this.جدولالمشاريعوالدوامToolStripMenuItem,
            this.toolStripSeparator14,
            this.اعداداتمحاسبةالرواتبToolStripMenuItem,
            this.توليدقيدالرواتبToolStripMenuItem,
            this.صرفالرواتبToolStripMenuItem});
            this.SalaryList.Name = "SalaryList";
            this.SalaryList.Text = "الرواتب";
            this.جدولادخالالموطفينToolStripMenuItem.Name = "جدولادخالالموطفينToolStripMenuItem";
            this.جدولادخالالموطفينToolStripMenuItem.Text = "جدولادخالالموطفين";
            this.بطاقاتالدوامToolStripMenuItem.Name = "بطاقاتالدوامToolStripMenuItem";
            this.بطاقاتالدوامToolStripMenuItem.Text = "بطاقاتالدوام";
            this.استعراضبطاقاتالدوامToolStripMenuItem.Name = "استعراضبطاقاتالدوامToolStripMenuItem";
            this.استعراضبطاقاتالدوامToolStripMenuItem.Text = "استعراضبطاقاتالدوام";
            this.بطاقاتالدوامالشهريةToolStripMenuItem.Name = "بطاقاتالدوامالشهريةToolStripMenuItem";
            this.بطاقاتالدوامالشهريةToolStripMenuItem.Text = "بطاقاتالدوامالشهرية";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.جدولدوامالموطفينToolStripMenuItem.Name = "جدولدوامالموطفينToolStripMenuItem";
            this.جدولدوامالموطفينToolStripMenuItem.Text = "جدولدوامالموطفين";
            this.جدولالدواموالرواتبToolStripMenuItem.Name = "جدولالدواموالرواتبToolStripMenuItem";
            this.جدولالدواموالرواتبToolStripMenuItem.Text = "جدولالدواموالرواتب";
            this.جدولالمشاريعوالدوامToolStripMenuItem.Name = "جدولالمشاريعوالدوامToolStripMenuItem";
            this.جدولالمشاريعوالدوامToolStripMenuItem.Text = "جدولالمشاريعوالدوام";
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.اعداداتمحاسبةالرواتبToolStripMenuItem.Name = "اعداداتمحاسبةالرواتبToolStripMenuItem";
            this.اعداداتمحاسبةالرواتبToolStripMenuItem.Text = "اعداداتمحاسبةالرواتب";
            this.توليدقيدالرواتبToolStripMenuItem.Name = "توليدقيدالرواتبToolStripMenuItem";
            this.توليدقيدالرواتبToolStripMenuItem.Text = "توليدقيدالرواتب";
            this.صرفالرواتبToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جدولصرفالرواتبToolStripMenuItem,
            this.توليدسنداتالصرفToolStripMenuItem});
            this.صرفالرواتبToolStripMenuItem.Name = "صرفالرواتبToolStripMenuItem";
            this.صرفالرواتبToolStripMenuItem.Text = "صرفالرواتب";
            this.جدولصرفالرواتبToolStripMenuItem.Name = "جدولصرفالرواتبToolStripMenuItem";
            this.جدولصرفالرواتبToolStripMenuItem.Text = "جدولصرفالرواتب";
            this.توليدسنداتالصرفToolStripMenuItem.Name = "توليدسنداتالصرفToolStripMenuItem";
            this.توليدسنداتالصرفToolStripMenuItem.Text = "توليدسنداتالصرف";
            this.OtherList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.اعداداتالبرنامجToolStripMenuItem1,
            this.عرضجميعالمرفقاتToolStripMenuItem,
            this.طباعةجماعيةللمرفقاتToolStripMenuItem,
            this.toolStripMenuItem5});
            this.OtherList.Name = "OtherList";
            this.OtherList.Text = "أخرى";
            this.اعداداتالبرنامجToolStripMenuItem1.Name = "اعداداتالبرنامجToolStripMenuItem1";
            this.اعداداتالبرنامجToolStripMenuItem1.Text = "اعداداتالبرنامج";
            this.عرضجميعالمرفقاتToolStripMenuItem.Name = "عرضجميعالمرفقاتToolStripMenuItem";
            this.عرضجميعالمرفقاتToolStripMenuItem.Text = "عرضجميعالمرفقات";
            this.طباعةجماعيةللمرفقاتToolStripMenuItem.Name = "طباعةجماعيةللمرفقاتToolStripMenuItem";
            this.طباعةجماعيةللمرفقاتToolStripMenuItem.Text = "طباعةجماعيةللمرفقات";
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "الشيكات المؤجلة";
            this.menuStrip1.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File,
            this.Acc,
            this.Stock,
            this.cont,
            this.TaxList,
            this.SalaryList,
            this.OtherList});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // statusPanel: the progress of background work and the alarm and recycle-bin buttons
            // 
            this.statusPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnRecycle, this.btnShowAlarm, this.lblSubject, this.lblAction, this.lblFileName, this.LblFile,
            this.lblProcess, this.lblCounter, this.lblFrom, this.lblMax, this.progressBar1, this.tlsIDs});
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Height = 30;
            this.statusPanel.Name = "statusPanel";
            this.btnRecycle.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRecycle.Name = "btnRecycle";
            this.btnRecycle.Text = "سلة المحذوفات";
            this.btnRecycle.Width = 110;
            this.btnShowAlarm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShowAlarm.Name = "btnShowAlarm";
            this.btnShowAlarm.Text = "التنبيهات";
            this.btnShowAlarm.Width = 90;
            this.btnShowAlarm.Click += new System.EventHandler(this.btnShowAlarm_Click);
            this.lblSubject.AutoSize = true;
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubject.Name = "lblSubject";
            this.lblAction.AutoSize = true;
            this.lblAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAction.Name = "lblAction";
            this.lblFileName.AutoSize = true;
            this.lblFileName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFileName.Name = "lblFileName";
            this.LblFile.AutoSize = true;
            this.LblFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.LblFile.Name = "LblFile";
            this.lblProcess.AutoSize = true;
            this.lblProcess.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Visible = false;
            this.lblCounter.AutoSize = true;
            this.lblCounter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Visible = false;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "/";
            this.lblFrom.Visible = false;
            this.lblMax.AutoSize = true;
            this.lblMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMax.Name = "lblMax";
            this.lblMax.Visible = false;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Visible = false;
            this.progressBar1.Width = 200;
            this.tlsIDs.Dock = System.Windows.Forms.DockStyle.Left;
            this.tlsIDs.Name = "tlsIDs";
            this.tlsIDs.Visible = false;
            // 
            // Load1: the "working" notice shown over the main window during a backup
            // 
            this.Load1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Load1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.Load1.Name = "Load1";
            this.Load1.ReadOnly = true;
            this.Load1.Text = "الرجاء الانتظار ...";
            this.Load1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1.Visible = false;
            this.Load1.Width = 300;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Visible = false;
            this.SynTimer.Interval = 60000;
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.Load1);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Panel statusPanel;
        public System.Windows.Forms.Button btnRecycle;
        public System.Windows.Forms.Button btnShowAlarm;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label lblProcess;
        public System.Windows.Forms.Label lblCounter;
        public System.Windows.Forms.Label lblFrom;
        public System.Windows.Forms.Label lblMax;
        public System.Windows.Forms.Label lblFileName;
        public System.Windows.Forms.Label LblFile;
        public System.Windows.Forms.Label lblSubject;
        public System.Windows.Forms.Label lblAction;
        public System.Windows.Forms.TextBox Load1;
        public System.Windows.Forms.TabControl tabControl2;
        public System.Windows.Forms.ComboBox tlsIDs;
        public System.Windows.Forms.Timer SynTimer;
        public System.Windows.Forms.ToolStripMenuItem File;
        public System.Windows.Forms.ToolStripMenuItem فتحمعلوماتOPenDataToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem النسخالاحتياطيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعادةالنسخالاحتياطيToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem استيرادمناكسلToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem المحاسبةالماليةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالحساباتToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem محاسبةالمخزونToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتمركزالكلفةToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem الجلبمنقاعدةبياناتأخرىToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بياناتالماليةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جلببطاقاتالحساباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem101;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem102;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem103;
        public System.Windows.Forms.ToolStripMenuItem بياناتالمخزونToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جلببطاقاتالموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem وحداتالقياسToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جلبمشاريعالعملاءToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem100;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem97;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem98;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem99;
        public System.Windows.Forms.ToolStripMenuItem تفريغالمعلوماتDataDeleteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تفريغالمحاسبةالماليةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تفريغالمخزونToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem78;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem الخروجمنالبرنامجToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem Acc;
        public System.Windows.Forms.ToolStripMenuItem البطاقاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالحساباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem شجرةالحساباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولادخالالحساباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولادخالالحساباتالتجميعيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem القيدالافتتاحيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem شيكاتالبدايةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem سنةماليةجديدةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعداداتالمحاسبةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem دليلالعملاءToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        public System.Windows.Forms.ToolStripMenuItem القيودالمحاسبيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem سندالقيدToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضسنداتالقيد;
        public System.Windows.Forms.ToolStripMenuItem يوميةالصندوقToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem83;
        public System.Windows.Forms.ToolStripMenuItem الاشعاراتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem إشعاراتالقبضToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولإشعاراتالقبضToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem إشعاراتالصرفToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولإشعاراتالصرفToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الاشعاراتالماليةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الاشعاراتالمدينةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem111;
        public System.Windows.Forms.ToolStripMenuItem الاشعاراتالدائنةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضالاشعاراتالدائنةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الشيكاتالمؤجلةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem سندتحريرشيكاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولسنداتالتحريرToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضالشيكاتالمؤجلةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فاتورةخدميةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem قسمالمطالباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem المطالباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضالمطالباتToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripMenuItem التقاريرالتفصيليةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem كشفحسابToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اليوميةالمفصلةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اليوميةالرسميةالعامةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem كشفحسابتحليليToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        public System.Windows.Forms.ToolStripMenuItem ميزانالمراجعةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem86;
        public System.Windows.Forms.ToolStripMenuItem أعمارالأرصدةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الفواتيرالمستحقةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولالفواتيرالمستحقةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الحسابالختامي;
        public System.Windows.Forms.ToolStripMenuItem قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem صافيالأرباحالشهريةToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ToolStripMenuItem الميزانياتالمحفوظةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem العملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تعريفالعملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الفواتيرToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فاتورةشراءعملاتأجنبيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فاتورةمبيععملاتأجنبيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem كشفحسابعدةعملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرصدوالعملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تسويةفروقاتسعرصرفالعملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem Stock;
        public System.Windows.Forms.ToolStripMenuItem البطاقاتToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem شجرةالموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرصدةالبدايةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الموادالمكافئةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem التسعيرالخاصToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالأطقمالتجميعيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعدادتالمستودعToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالمبيعاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولفواتيرالمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مرتجعاتالمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولمرتجعاتالمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالمشترياتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالشراءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولفواتيرالشراءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مرتجعاتالشراءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولمرتجاتالشراءToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        public System.Windows.Forms.ToolStripMenuItem سندتسليمToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem سندتسليمToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem فوترةسنداتالتسليمToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولسنداتالتسليمToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جردسنداتالتسليمToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استيرادسنداتالتسليممنالبازارToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem عروضالأسعارToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem عرضسعرToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem طلبياتالمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem طلبيةمبيعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem104;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem106;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem107;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem108;
        public System.Windows.Forms.ToolStripMenuItem أوامرالخزونToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أمرمناقلةموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أمرادخالToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أمراخراجToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem طلبتوريدداخليToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضطلبياتالتوريدToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الانتاجالصناعيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالانتاجالمعياريةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أمرانتاجToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تحليلالانتاجالصناعيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        public System.Windows.Forms.ToolStripMenuItem تسويةالمخزونToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem حركةمادةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالعملاءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem موادعميلمحددToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مبيعاتعملامحددينToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تسديداتالفواتيرToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالمستودعاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرصدةمسنودعمحددToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem115;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالمبيعاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مبيعاتالموادالشهريةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مبيعاتالموادالماليةالشهريةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالمشترياتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem95;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem96;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        public System.Windows.Forms.ToolStripMenuItem جدولالموادوالصلاحياتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تقاريرالأرباحToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرباحالموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرباحالفواتيرToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem قسمالاستعارةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالاستعارةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضبطاقاتالاستعارةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فوترةبطاقاتالاستعارةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem نظامنقاطالعملاءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعداداتنظامالنقاطToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem حركةالنقاطToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CoponMain;
        public System.Windows.Forms.ToolStripMenuItem صرفالكوبوناتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem تقريرحركةالكوبوناتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ميزانمراجعةالكوبوناتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem موادالكوبوناتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الغاءToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعداداتنظامالكوبوناتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cont;
        public System.Windows.Forms.ToolStripMenuItem المشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالمشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقةمشروعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استاذالمشاريعالتحليليToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem استاذالمشاريعالتجميعيToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem نتيجةالمشاريهToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem نتيجةبعضالمشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem مركزالكلفةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتمركزالكلفةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقةالمركزToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem كشفحركةمركزكلفةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولمراكزالكلفةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem أرصدةبندودالكلفةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استلامموادToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem سنداستلامToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فوترةسنداتالاستلامToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالموردينToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem فواتيرالموردينToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem105;
        public System.Windows.Forms.ToolStripMenuItem توزيعالمصاريفعلىالمشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem نموذجاستردادالضريبةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem دفعاتالمشاريعToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الدفعاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem110;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem130;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem131;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem132;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem133;
        public System.Windows.Forms.ToolStripMenuItem مقاوليالباطنToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem عقودمقاوليالباطنToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضالعقودToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem المستخلصاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضالمستخلصاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem TaxList;
        public System.Windows.Forms.ToolStripMenuItem الاقرارالضريبيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الضريبةعلىالمدخلاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الضريبةعلىالمخرجاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem الضريبةالمدفوعةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem اعدادالفتراتالضريبيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولالأرقامالضريبيةToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem SalaryList;
        public System.Windows.Forms.ToolStripMenuItem جدولادخالالموطفينToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالدوامToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعراضبطاقاتالدوامToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem بطاقاتالدوامالشهريةToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem جدولدوامالموطفينToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولالدواموالرواتبToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولالمشاريعوالدوامToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        public System.Windows.Forms.ToolStripMenuItem اعداداتمحاسبةالرواتبToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem توليدقيدالرواتبToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem صرفالرواتبToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem جدولصرفالرواتبToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem توليدسنداتالصرفToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem OtherList;
        public System.Windows.Forms.ToolStripMenuItem اعداداتالبرنامجToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem عرضجميعالمرفقاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem طباعةجماعيةللمرفقاتToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
