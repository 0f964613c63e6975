namespace ALTENIX.PL
{
    partial class frmMenuPermissions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuPermissions));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.File = new System.Windows.Forms.ToolStripDropDownButton();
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
            this.Acc = new System.Windows.Forms.ToolStripDropDownButton();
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
            this.Stock = new System.Windows.Forms.ToolStripDropDownButton();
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
            this.cont = new System.Windows.Forms.ToolStripDropDownButton();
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
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnEdit1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPast = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.toolStrip2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File,
            this.Acc,
            this.Stock,
            this.cont,
            this.TaxList,
            this.SalaryList,
            this.OtherList});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // File
            // 
            this.File.DoubleClickEnabled = true;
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
            resources.ApplyResources(this.File, "File");
            this.File.Name = "File";
            this.File.ShowDropDownArrow = false;
            this.File.DoubleClick += new System.EventHandler(this.File_DoubleClick);
            this.File.MouseDown += new System.Windows.Forms.MouseEventHandler(this.File_MouseDown);
            // 
            // فتحمعلوماتOPenDataToolStripMenuItem
            // 
            this.فتحمعلوماتOPenDataToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.فتحمعلوماتOPenDataToolStripMenuItem, "فتحمعلوماتOPenDataToolStripMenuItem");
            this.فتحمعلوماتOPenDataToolStripMenuItem.Name = "فتحمعلوماتOPenDataToolStripMenuItem";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // النسخالاحتياطيToolStripMenuItem
            // 
            this.النسخالاحتياطيToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.النسخالاحتياطيToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.النسخالاحتياطيToolStripMenuItem, "النسخالاحتياطيToolStripMenuItem");
            this.النسخالاحتياطيToolStripMenuItem.Name = "النسخالاحتياطيToolStripMenuItem";
            this.النسخالاحتياطيToolStripMenuItem.DoubleClick += new System.EventHandler(this.النسخالاحتياطيToolStripMenuItem_DoubleClick);
            // 
            // استعادةالنسخالاحتياطيToolStripMenuItem
            // 
            this.استعادةالنسخالاحتياطيToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.استعادةالنسخالاحتياطيToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعادةالنسخالاحتياطيToolStripMenuItem, "استعادةالنسخالاحتياطيToolStripMenuItem");
            this.استعادةالنسخالاحتياطيToolStripMenuItem.Name = "استعادةالنسخالاحتياطيToolStripMenuItem";
            this.استعادةالنسخالاحتياطيToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعادةالنسخالاحتياطيToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // استيرادمناكسلToolStripMenuItem
            // 
            this.استيرادمناكسلToolStripMenuItem.DoubleClickEnabled = true;
            this.استيرادمناكسلToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المحاسبةالماليةToolStripMenuItem,
            this.محاسبةالمخزونToolStripMenuItem1,
            this.toolStripMenuItem1});
            resources.ApplyResources(this.استيرادمناكسلToolStripMenuItem, "استيرادمناكسلToolStripMenuItem");
            this.استيرادمناكسلToolStripMenuItem.Name = "استيرادمناكسلToolStripMenuItem";
            this.استيرادمناكسلToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.استيرادمناكسلToolStripMenuItem_MouseDown);
            // 
            // المحاسبةالماليةToolStripMenuItem
            // 
            this.المحاسبةالماليةToolStripMenuItem.DoubleClickEnabled = true;
            this.المحاسبةالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالحساباتToolStripMenuItem1});
            resources.ApplyResources(this.المحاسبةالماليةToolStripMenuItem, "المحاسبةالماليةToolStripMenuItem");
            this.المحاسبةالماليةToolStripMenuItem.Name = "المحاسبةالماليةToolStripMenuItem";
            this.المحاسبةالماليةToolStripMenuItem.DoubleClick += new System.EventHandler(this.المحاسبةالماليةToolStripMenuItem_DoubleClick);
            this.المحاسبةالماليةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.المحاسبةالماليةToolStripMenuItem_MouseDown);
            // 
            // بطاقاتالحساباتToolStripMenuItem1
            // 
            this.بطاقاتالحساباتToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالحساباتToolStripMenuItem1, "بطاقاتالحساباتToolStripMenuItem1");
            this.بطاقاتالحساباتToolStripMenuItem1.Name = "بطاقاتالحساباتToolStripMenuItem1";
            this.بطاقاتالحساباتToolStripMenuItem1.DoubleClick += new System.EventHandler(this.بطاقاتالحساباتToolStripMenuItem1_DoubleClick);
            // 
            // محاسبةالمخزونToolStripMenuItem1
            // 
            this.محاسبةالمخزونToolStripMenuItem1.DoubleClickEnabled = true;
            this.محاسبةالمخزونToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالموادToolStripMenuItem2});
            resources.ApplyResources(this.محاسبةالمخزونToolStripMenuItem1, "محاسبةالمخزونToolStripMenuItem1");
            this.محاسبةالمخزونToolStripMenuItem1.Name = "محاسبةالمخزونToolStripMenuItem1";
            this.محاسبةالمخزونToolStripMenuItem1.DoubleClick += new System.EventHandler(this.محاسبةالمخزونToolStripMenuItem1_DoubleClick);
            this.محاسبةالمخزونToolStripMenuItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.محاسبةالمخزونToolStripMenuItem1_MouseDown);
            // 
            // بطاقاتالموادToolStripMenuItem2
            // 
            this.بطاقاتالموادToolStripMenuItem2.CheckOnClick = true;
            this.بطاقاتالموادToolStripMenuItem2.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالموادToolStripMenuItem2, "بطاقاتالموادToolStripMenuItem2");
            this.بطاقاتالموادToolStripMenuItem2.Name = "بطاقاتالموادToolStripMenuItem2";
            this.بطاقاتالموادToolStripMenuItem2.DoubleClick += new System.EventHandler(this.بطاقاتالموادToolStripMenuItem2_DoubleClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DoubleClickEnabled = true;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتمركزالكلفةToolStripMenuItem1});
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.DoubleClick += new System.EventHandler(this.toolStripMenuItem1_DoubleClick_1);
            this.toolStripMenuItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem1_MouseDown_1);
            // 
            // بطاقاتمركزالكلفةToolStripMenuItem1
            // 
            this.بطاقاتمركزالكلفةToolStripMenuItem1.CheckOnClick = true;
            this.بطاقاتمركزالكلفةToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتمركزالكلفةToolStripMenuItem1, "بطاقاتمركزالكلفةToolStripMenuItem1");
            this.بطاقاتمركزالكلفةToolStripMenuItem1.Name = "بطاقاتمركزالكلفةToolStripMenuItem1";
            this.بطاقاتمركزالكلفةToolStripMenuItem1.DoubleClick += new System.EventHandler(this.toolStripMenuItem3_DoubleClick_1);
            // 
            // الجلبمنقاعدةبياناتأخرىToolStripMenuItem
            // 
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بياناتالماليةToolStripMenuItem,
            this.بياناتالمخزونToolStripMenuItem,
            this.toolStripMenuItem97});
            resources.ApplyResources(this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem, "الجلبمنقاعدةبياناتأخرىToolStripMenuItem");
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.Name = "الجلبمنقاعدةبياناتأخرىToolStripMenuItem";
            this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem_MouseDown);
            // 
            // بياناتالماليةToolStripMenuItem
            // 
            this.بياناتالماليةToolStripMenuItem.DoubleClickEnabled = true;
            this.بياناتالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جلببطاقاتالحساباتToolStripMenuItem,
            this.toolStripMenuItem101,
            this.toolStripMenuItem102,
            this.toolStripMenuItem103});
            resources.ApplyResources(this.بياناتالماليةToolStripMenuItem, "بياناتالماليةToolStripMenuItem");
            this.بياناتالماليةToolStripMenuItem.Name = "بياناتالماليةToolStripMenuItem";
            this.بياناتالماليةToolStripMenuItem.DoubleClick += new System.EventHandler(this.بياناتالماليةToolStripMenuItem_DoubleClick);
            this.بياناتالماليةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.بياناتالماليةToolStripMenuItem_MouseDown);
            // 
            // جلببطاقاتالحساباتToolStripMenuItem
            // 
            this.جلببطاقاتالحساباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جلببطاقاتالحساباتToolStripMenuItem, "جلببطاقاتالحساباتToolStripMenuItem");
            this.جلببطاقاتالحساباتToolStripMenuItem.Name = "جلببطاقاتالحساباتToolStripMenuItem";
            this.جلببطاقاتالحساباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.جلببطاقاتالحساباتToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem101
            // 
            this.toolStripMenuItem101.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem101.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem101, "toolStripMenuItem101");
            this.toolStripMenuItem101.Name = "toolStripMenuItem101";
            this.toolStripMenuItem101.DoubleClick += new System.EventHandler(this.toolStripMenuItem101_DoubleClick);
            // 
            // toolStripMenuItem102
            // 
            this.toolStripMenuItem102.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem102.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem102, "toolStripMenuItem102");
            this.toolStripMenuItem102.Name = "toolStripMenuItem102";
            this.toolStripMenuItem102.DoubleClick += new System.EventHandler(this.toolStripMenuItem102_DoubleClick);
            // 
            // toolStripMenuItem103
            // 
            this.toolStripMenuItem103.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem103.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem103, "toolStripMenuItem103");
            this.toolStripMenuItem103.Name = "toolStripMenuItem103";
            this.toolStripMenuItem103.DoubleClick += new System.EventHandler(this.toolStripMenuItem103_DoubleClick);
            // 
            // بياناتالمخزونToolStripMenuItem
            // 
            this.بياناتالمخزونToolStripMenuItem.DoubleClickEnabled = true;
            this.بياناتالمخزونToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جلببطاقاتالموادToolStripMenuItem,
            this.وحداتالقياسToolStripMenuItem,
            this.جلبمشاريعالعملاءToolStripMenuItem1,
            this.toolStripMenuItem100});
            resources.ApplyResources(this.بياناتالمخزونToolStripMenuItem, "بياناتالمخزونToolStripMenuItem");
            this.بياناتالمخزونToolStripMenuItem.Name = "بياناتالمخزونToolStripMenuItem";
            this.بياناتالمخزونToolStripMenuItem.DoubleClick += new System.EventHandler(this.بياناتالمخزونToolStripMenuItem_DoubleClick);
            this.بياناتالمخزونToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.بياناتالمخزونToolStripMenuItem_MouseDown);
            // 
            // جلببطاقاتالموادToolStripMenuItem
            // 
            this.جلببطاقاتالموادToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جلببطاقاتالموادToolStripMenuItem, "جلببطاقاتالموادToolStripMenuItem");
            this.جلببطاقاتالموادToolStripMenuItem.Name = "جلببطاقاتالموادToolStripMenuItem";
            this.جلببطاقاتالموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.جلببطاقاتالموادToolStripMenuItem_DoubleClick);
            // 
            // وحداتالقياسToolStripMenuItem
            // 
            this.وحداتالقياسToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.وحداتالقياسToolStripMenuItem, "وحداتالقياسToolStripMenuItem");
            this.وحداتالقياسToolStripMenuItem.Name = "وحداتالقياسToolStripMenuItem";
            this.وحداتالقياسToolStripMenuItem.DoubleClick += new System.EventHandler(this.وحداتالقياسToolStripMenuItem_DoubleClick);
            // 
            // جلبمشاريعالعملاءToolStripMenuItem1
            // 
            this.جلبمشاريعالعملاءToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.جلبمشاريعالعملاءToolStripMenuItem1, "جلبمشاريعالعملاءToolStripMenuItem1");
            this.جلبمشاريعالعملاءToolStripMenuItem1.Name = "جلبمشاريعالعملاءToolStripMenuItem1";
            this.جلبمشاريعالعملاءToolStripMenuItem1.DoubleClick += new System.EventHandler(this.جلبمشاريعالعملاءToolStripMenuItem1_DoubleClick);
            // 
            // toolStripMenuItem100
            // 
            this.toolStripMenuItem100.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem100.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem100, "toolStripMenuItem100");
            this.toolStripMenuItem100.Name = "toolStripMenuItem100";
            this.toolStripMenuItem100.DoubleClick += new System.EventHandler(this.toolStripMenuItem100_DoubleClick);
            // 
            // toolStripMenuItem97
            // 
            this.toolStripMenuItem97.DoubleClickEnabled = true;
            this.toolStripMenuItem97.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem98,
            this.toolStripMenuItem99});
            resources.ApplyResources(this.toolStripMenuItem97, "toolStripMenuItem97");
            this.toolStripMenuItem97.Name = "toolStripMenuItem97";
            this.toolStripMenuItem97.DoubleClick += new System.EventHandler(this.toolStripMenuItem97_DoubleClick);
            this.toolStripMenuItem97.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem97_MouseDown);
            // 
            // toolStripMenuItem98
            // 
            this.toolStripMenuItem98.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem98, "toolStripMenuItem98");
            this.toolStripMenuItem98.Name = "toolStripMenuItem98";
            this.toolStripMenuItem98.DoubleClick += new System.EventHandler(this.toolStripMenuItem98_DoubleClick);
            // 
            // toolStripMenuItem99
            // 
            this.toolStripMenuItem99.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem99, "toolStripMenuItem99");
            this.toolStripMenuItem99.Name = "toolStripMenuItem99";
            this.toolStripMenuItem99.DoubleClick += new System.EventHandler(this.toolStripMenuItem99_DoubleClick);
            // 
            // تفريغالمعلوماتDataDeleteToolStripMenuItem
            // 
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DoubleClickEnabled = true;
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تفريغالمحاسبةالماليةToolStripMenuItem,
            this.تفريغالمخزونToolStripMenuItem,
            this.toolStripMenuItem78});
            resources.ApplyResources(this.تفريغالمعلوماتDataDeleteToolStripMenuItem, "تفريغالمعلوماتDataDeleteToolStripMenuItem");
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Name = "تفريغالمعلوماتDataDeleteToolStripMenuItem";
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DoubleClick += new System.EventHandler(this.تفريغالمعلوماتDataDeleteToolStripMenuItem_DoubleClick);
            this.تفريغالمعلوماتDataDeleteToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تفريغالمعلوماتDataDeleteToolStripMenuItem_MouseDown);
            // 
            // تفريغالمحاسبةالماليةToolStripMenuItem
            // 
            this.تفريغالمحاسبةالماليةToolStripMenuItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.تفريغالمحاسبةالماليةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تفريغالمحاسبةالماليةToolStripMenuItem, "تفريغالمحاسبةالماليةToolStripMenuItem");
            this.تفريغالمحاسبةالماليةToolStripMenuItem.Name = "تفريغالمحاسبةالماليةToolStripMenuItem";
            this.تفريغالمحاسبةالماليةToolStripMenuItem.DoubleClick += new System.EventHandler(this.تفريغالمحاسبةالماليةToolStripMenuItem_DoubleClick);
            // 
            // تفريغالمخزونToolStripMenuItem
            // 
            this.تفريغالمخزونToolStripMenuItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.تفريغالمخزونToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تفريغالمخزونToolStripMenuItem, "تفريغالمخزونToolStripMenuItem");
            this.تفريغالمخزونToolStripMenuItem.Name = "تفريغالمخزونToolStripMenuItem";
            this.تفريغالمخزونToolStripMenuItem.DoubleClick += new System.EventHandler(this.تفريغالمخزونToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem78
            // 
            this.toolStripMenuItem78.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripMenuItem78.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem78, "toolStripMenuItem78");
            this.toolStripMenuItem78.Name = "toolStripMenuItem78";
            this.toolStripMenuItem78.DoubleClick += new System.EventHandler(this.toolStripMenuItem78_DoubleClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // الخروجمنالبرنامجToolStripMenuItem
            // 
            this.الخروجمنالبرنامجToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.الخروجمنالبرنامجToolStripMenuItem, "الخروجمنالبرنامجToolStripMenuItem");
            this.الخروجمنالبرنامجToolStripMenuItem.Name = "الخروجمنالبرنامجToolStripMenuItem";
            // 
            // Acc
            // 
            this.Acc.DoubleClickEnabled = true;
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
            resources.ApplyResources(this.Acc, "Acc");
            this.Acc.Name = "Acc";
            this.Acc.ShowDropDownArrow = false;
            this.Acc.DoubleClick += new System.EventHandler(this.Acc_DoubleClick);
            this.Acc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Acc_MouseDown);
            // 
            // البطاقاتToolStripMenuItem
            // 
            this.البطاقاتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.البطاقاتToolStripMenuItem.DoubleClickEnabled = true;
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
            resources.ApplyResources(this.البطاقاتToolStripMenuItem, "البطاقاتToolStripMenuItem");
            this.البطاقاتToolStripMenuItem.Name = "البطاقاتToolStripMenuItem";
            this.البطاقاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.البطاقاتToolStripMenuItem_DoubleClick);
            this.البطاقاتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.البطاقاتToolStripMenuItem_MouseDown);
            // 
            // بطاقاتالحساباتToolStripMenuItem
            // 
            this.بطاقاتالحساباتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.بطاقاتالحساباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالحساباتToolStripMenuItem, "بطاقاتالحساباتToolStripMenuItem");
            this.بطاقاتالحساباتToolStripMenuItem.Name = "بطاقاتالحساباتToolStripMenuItem";
            this.بطاقاتالحساباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالحساباتToolStripMenuItem_DoubleClick);
            // 
            // شجرةالحساباتToolStripMenuItem
            // 
            this.شجرةالحساباتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.شجرةالحساباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.شجرةالحساباتToolStripMenuItem, "شجرةالحساباتToolStripMenuItem");
            this.شجرةالحساباتToolStripMenuItem.Name = "شجرةالحساباتToolStripMenuItem";
            this.شجرةالحساباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.شجرةالحساباتToolStripMenuItem_DoubleClick);
            // 
            // جدولادخالالحساباتToolStripMenuItem
            // 
            this.جدولادخالالحساباتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولادخالالحساباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولادخالالحساباتToolStripMenuItem, "جدولادخالالحساباتToolStripMenuItem");
            this.جدولادخالالحساباتToolStripMenuItem.Name = "جدولادخالالحساباتToolStripMenuItem";
            this.جدولادخالالحساباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولادخالالحساباتToolStripMenuItem_DoubleClick);
            // 
            // جدولادخالالحساباتالتجميعيةToolStripMenuItem
            // 
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولادخالالحساباتالتجميعيةToolStripMenuItem, "جدولادخالالحساباتالتجميعيةToolStripMenuItem");
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem.Name = "جدولادخالالحساباتالتجميعيةToolStripMenuItem";
            this.جدولادخالالحساباتالتجميعيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولادخالالحساباتالتجميعيةToolStripMenuItem_DoubleClick);
            // 
            // القيدالافتتاحيToolStripMenuItem
            // 
            this.القيدالافتتاحيToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.القيدالافتتاحيToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.القيدالافتتاحيToolStripMenuItem, "القيدالافتتاحيToolStripMenuItem");
            this.القيدالافتتاحيToolStripMenuItem.Name = "القيدالافتتاحيToolStripMenuItem";
            this.القيدالافتتاحيToolStripMenuItem.DoubleClick += new System.EventHandler(this.القيدالافتتاحيToolStripMenuItem_DoubleClick);
            // 
            // شيكاتالبدايةToolStripMenuItem
            // 
            this.شيكاتالبدايةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.شيكاتالبدايةToolStripMenuItem, "شيكاتالبدايةToolStripMenuItem");
            this.شيكاتالبدايةToolStripMenuItem.Name = "شيكاتالبدايةToolStripMenuItem";
            this.شيكاتالبدايةToolStripMenuItem.DoubleClick += new System.EventHandler(this.شيكاتالبدايةToolStripMenuItem_DoubleClick);
            // 
            // سنةماليةجديدةToolStripMenuItem
            // 
            this.سنةماليةجديدةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.سنةماليةجديدةToolStripMenuItem, "سنةماليةجديدةToolStripMenuItem");
            this.سنةماليةجديدةToolStripMenuItem.Name = "سنةماليةجديدةToolStripMenuItem";
            this.سنةماليةجديدةToolStripMenuItem.DoubleClick += new System.EventHandler(this.سنةماليةجديدةToolStripMenuItem_DoubleClick);
            // 
            // اعداداتالمحاسبةToolStripMenuItem
            // 
            this.اعداداتالمحاسبةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.اعداداتالمحاسبةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتالمحاسبةToolStripMenuItem, "اعداداتالمحاسبةToolStripMenuItem");
            this.اعداداتالمحاسبةToolStripMenuItem.Name = "اعداداتالمحاسبةToolStripMenuItem";
            this.اعداداتالمحاسبةToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعداداتالمحاسبةToolStripMenuItem_DoubleClick);
            // 
            // دليلالعملاءToolStripMenuItem
            // 
            this.دليلالعملاءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.دليلالعملاءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.دليلالعملاءToolStripMenuItem, "دليلالعملاءToolStripMenuItem");
            this.دليلالعملاءToolStripMenuItem.Name = "دليلالعملاءToolStripMenuItem";
            this.دليلالعملاءToolStripMenuItem.DoubleClick += new System.EventHandler(this.دليلالعملاءToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // القيودالمحاسبيةToolStripMenuItem
            // 
            this.القيودالمحاسبيةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.القيودالمحاسبيةToolStripMenuItem.DoubleClickEnabled = true;
            this.القيودالمحاسبيةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندالقيدToolStripMenuItem,
            this.استعراضسنداتالقيد,
            this.يوميةالصندوقToolStripMenuItem,
            this.toolStripMenuItem83});
            resources.ApplyResources(this.القيودالمحاسبيةToolStripMenuItem, "القيودالمحاسبيةToolStripMenuItem");
            this.القيودالمحاسبيةToolStripMenuItem.Name = "القيودالمحاسبيةToolStripMenuItem";
            this.القيودالمحاسبيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.القيودالمحاسبيةToolStripMenuItem_DoubleClick);
            this.القيودالمحاسبيةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.القيودالمحاسبيةToolStripMenuItem_MouseDown);
            // 
            // سندالقيدToolStripMenuItem
            // 
            this.سندالقيدToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.سندالقيدToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.سندالقيدToolStripMenuItem, "سندالقيدToolStripMenuItem");
            this.سندالقيدToolStripMenuItem.Name = "سندالقيدToolStripMenuItem";
            this.سندالقيدToolStripMenuItem.DoubleClick += new System.EventHandler(this.سندالقيدToolStripMenuItem_DoubleClick);
            // 
            // استعراضسنداتالقيد
            // 
            this.استعراضسنداتالقيد.BackColor = System.Drawing.Color.White;
            this.استعراضسنداتالقيد.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضسنداتالقيد, "استعراضسنداتالقيد");
            this.استعراضسنداتالقيد.Name = "استعراضسنداتالقيد";
            this.استعراضسنداتالقيد.DoubleClick += new System.EventHandler(this.استعراضسنداتالقيد_DoubleClick);
            // 
            // يوميةالصندوقToolStripMenuItem
            // 
            this.يوميةالصندوقToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.يوميةالصندوقToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.يوميةالصندوقToolStripMenuItem, "يوميةالصندوقToolStripMenuItem");
            this.يوميةالصندوقToolStripMenuItem.Name = "يوميةالصندوقToolStripMenuItem";
            this.يوميةالصندوقToolStripMenuItem.Click += new System.EventHandler(this.يوميةالصندوقToolStripMenuItem_Click);
            this.يوميةالصندوقToolStripMenuItem.DoubleClick += new System.EventHandler(this.يوميةالصندوقToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem83
            // 
            this.toolStripMenuItem83.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem83, "toolStripMenuItem83");
            this.toolStripMenuItem83.Name = "toolStripMenuItem83";
            this.toolStripMenuItem83.DoubleClick += new System.EventHandler(this.toolStripMenuItem83_DoubleClick);
            // 
            // الاشعاراتToolStripMenuItem
            // 
            this.الاشعاراتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.الاشعاراتToolStripMenuItem.DoubleClickEnabled = true;
            this.الاشعاراتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.إشعاراتالقبضToolStripMenuItem,
            this.جدولإشعاراتالقبضToolStripMenuItem,
            this.إشعاراتالصرفToolStripMenuItem,
            this.جدولإشعاراتالصرفToolStripMenuItem});
            resources.ApplyResources(this.الاشعاراتToolStripMenuItem, "الاشعاراتToolStripMenuItem");
            this.الاشعاراتToolStripMenuItem.Name = "الاشعاراتToolStripMenuItem";
            this.الاشعاراتToolStripMenuItem.DoubleClick += new System.EventHandler(this.الاشعاراتToolStripMenuItem_DoubleClick);
            this.الاشعاراتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الاشعاراتToolStripMenuItem_MouseDown);
            // 
            // إشعاراتالقبضToolStripMenuItem
            // 
            this.إشعاراتالقبضToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.إشعاراتالقبضToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.إشعاراتالقبضToolStripMenuItem, "إشعاراتالقبضToolStripMenuItem");
            this.إشعاراتالقبضToolStripMenuItem.Name = "إشعاراتالقبضToolStripMenuItem";
            this.إشعاراتالقبضToolStripMenuItem.DoubleClick += new System.EventHandler(this.إشعاراتالقبضToolStripMenuItem_DoubleClick);
            // 
            // جدولإشعاراتالقبضToolStripMenuItem
            // 
            this.جدولإشعاراتالقبضToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولإشعاراتالقبضToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولإشعاراتالقبضToolStripMenuItem, "جدولإشعاراتالقبضToolStripMenuItem");
            this.جدولإشعاراتالقبضToolStripMenuItem.Name = "جدولإشعاراتالقبضToolStripMenuItem";
            this.جدولإشعاراتالقبضToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولإشعاراتالقبضToolStripMenuItem_DoubleClick);
            // 
            // إشعاراتالصرفToolStripMenuItem
            // 
            this.إشعاراتالصرفToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.إشعاراتالصرفToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.إشعاراتالصرفToolStripMenuItem, "إشعاراتالصرفToolStripMenuItem");
            this.إشعاراتالصرفToolStripMenuItem.Name = "إشعاراتالصرفToolStripMenuItem";
            this.إشعاراتالصرفToolStripMenuItem.DoubleClick += new System.EventHandler(this.إشعاراتالصرفToolStripMenuItem_DoubleClick);
            // 
            // جدولإشعاراتالصرفToolStripMenuItem
            // 
            this.جدولإشعاراتالصرفToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولإشعاراتالصرفToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولإشعاراتالصرفToolStripMenuItem, "جدولإشعاراتالصرفToolStripMenuItem");
            this.جدولإشعاراتالصرفToolStripMenuItem.Name = "جدولإشعاراتالصرفToolStripMenuItem";
            this.جدولإشعاراتالصرفToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولإشعاراتالصرفToolStripMenuItem_DoubleClick);
            // 
            // الاشعاراتالماليةToolStripMenuItem
            // 
            this.الاشعاراتالماليةToolStripMenuItem.DoubleClickEnabled = true;
            this.الاشعاراتالماليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الاشعاراتالمدينةToolStripMenuItem,
            this.toolStripMenuItem111,
            this.الاشعاراتالدائنةToolStripMenuItem,
            this.استعراضالاشعاراتالدائنةToolStripMenuItem});
            resources.ApplyResources(this.الاشعاراتالماليةToolStripMenuItem, "الاشعاراتالماليةToolStripMenuItem");
            this.الاشعاراتالماليةToolStripMenuItem.Name = "الاشعاراتالماليةToolStripMenuItem";
            this.الاشعاراتالماليةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الاشعاراتالماليةToolStripMenuItem_DoubleClick);
            this.الاشعاراتالماليةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الاشعاراتالماليةToolStripMenuItem_MouseDown);
            // 
            // الاشعاراتالمدينةToolStripMenuItem
            // 
            this.الاشعاراتالمدينةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الاشعاراتالمدينةToolStripMenuItem, "الاشعاراتالمدينةToolStripMenuItem");
            this.الاشعاراتالمدينةToolStripMenuItem.Name = "الاشعاراتالمدينةToolStripMenuItem";
            this.الاشعاراتالمدينةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الاشعاراتالمدينةToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem111
            // 
            this.toolStripMenuItem111.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem111, "toolStripMenuItem111");
            this.toolStripMenuItem111.Name = "toolStripMenuItem111";
            this.toolStripMenuItem111.DoubleClick += new System.EventHandler(this.toolStripMenuItem111_DoubleClick);
            // 
            // الاشعاراتالدائنةToolStripMenuItem
            // 
            this.الاشعاراتالدائنةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الاشعاراتالدائنةToolStripMenuItem, "الاشعاراتالدائنةToolStripMenuItem");
            this.الاشعاراتالدائنةToolStripMenuItem.Name = "الاشعاراتالدائنةToolStripMenuItem";
            this.الاشعاراتالدائنةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الاشعاراتالدائنةToolStripMenuItem_DoubleClick);
            // 
            // استعراضالاشعاراتالدائنةToolStripMenuItem
            // 
            this.استعراضالاشعاراتالدائنةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضالاشعاراتالدائنةToolStripMenuItem, "استعراضالاشعاراتالدائنةToolStripMenuItem");
            this.استعراضالاشعاراتالدائنةToolStripMenuItem.Name = "استعراضالاشعاراتالدائنةToolStripMenuItem";
            this.استعراضالاشعاراتالدائنةToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضالاشعاراتالدائنةToolStripMenuItem_DoubleClick);
            // 
            // الشيكاتالمؤجلةToolStripMenuItem
            // 
            this.الشيكاتالمؤجلةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.الشيكاتالمؤجلةToolStripMenuItem.DoubleClickEnabled = true;
            this.الشيكاتالمؤجلةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندتحريرشيكاتToolStripMenuItem,
            this.جدولسنداتالتحريرToolStripMenuItem,
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem});
            resources.ApplyResources(this.الشيكاتالمؤجلةToolStripMenuItem, "الشيكاتالمؤجلةToolStripMenuItem");
            this.الشيكاتالمؤجلةToolStripMenuItem.Name = "الشيكاتالمؤجلةToolStripMenuItem";
            this.الشيكاتالمؤجلةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الشيكاتالمؤجلةToolStripMenuItem_DoubleClick);
            this.الشيكاتالمؤجلةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الشيكاتالمؤجلةToolStripMenuItem_MouseDown);
            // 
            // سندتحريرشيكاتToolStripMenuItem
            // 
            this.سندتحريرشيكاتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.سندتحريرشيكاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.سندتحريرشيكاتToolStripMenuItem, "سندتحريرشيكاتToolStripMenuItem");
            this.سندتحريرشيكاتToolStripMenuItem.Name = "سندتحريرشيكاتToolStripMenuItem";
            this.سندتحريرشيكاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.سندتحريرشيكاتToolStripMenuItem_DoubleClick);
            // 
            // جدولسنداتالتحريرToolStripMenuItem
            // 
            this.جدولسنداتالتحريرToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولسنداتالتحريرToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولسنداتالتحريرToolStripMenuItem, "جدولسنداتالتحريرToolStripMenuItem");
            this.جدولسنداتالتحريرToolStripMenuItem.Name = "جدولسنداتالتحريرToolStripMenuItem";
            this.جدولسنداتالتحريرToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولسنداتالتحريرToolStripMenuItem_DoubleClick);
            // 
            // استعراضالشيكاتالمؤجلةToolStripMenuItem
            // 
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضالشيكاتالمؤجلةToolStripMenuItem, "استعراضالشيكاتالمؤجلةToolStripMenuItem");
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem.Name = "استعراضالشيكاتالمؤجلةToolStripMenuItem";
            this.استعراضالشيكاتالمؤجلةToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضالشيكاتالمؤجلةToolStripMenuItem_DoubleClick);
            // 
            // فاتورةخدميةToolStripMenuItem
            // 
            this.فاتورةخدميةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فاتورةخدميةToolStripMenuItem, "فاتورةخدميةToolStripMenuItem");
            this.فاتورةخدميةToolStripMenuItem.Name = "فاتورةخدميةToolStripMenuItem";
            this.فاتورةخدميةToolStripMenuItem.DoubleClick += new System.EventHandler(this.فاتورةخدميةToolStripMenuItem_DoubleClick);
            // 
            // قسمالمطالباتToolStripMenuItem
            // 
            this.قسمالمطالباتToolStripMenuItem.DoubleClickEnabled = true;
            this.قسمالمطالباتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المطالباتToolStripMenuItem,
            this.استعراضالمطالباتToolStripMenuItem});
            resources.ApplyResources(this.قسمالمطالباتToolStripMenuItem, "قسمالمطالباتToolStripMenuItem");
            this.قسمالمطالباتToolStripMenuItem.Name = "قسمالمطالباتToolStripMenuItem";
            this.قسمالمطالباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.قسمالمطالباتToolStripMenuItem_DoubleClick);
            this.قسمالمطالباتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.قسمالمطالباتToolStripMenuItem_MouseDown);
            // 
            // المطالباتToolStripMenuItem
            // 
            this.المطالباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.المطالباتToolStripMenuItem, "المطالباتToolStripMenuItem");
            this.المطالباتToolStripMenuItem.Name = "المطالباتToolStripMenuItem";
            this.المطالباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.المطالباتToolStripMenuItem_DoubleClick);
            // 
            // استعراضالمطالباتToolStripMenuItem
            // 
            this.استعراضالمطالباتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضالمطالباتToolStripMenuItem, "استعراضالمطالباتToolStripMenuItem");
            this.استعراضالمطالباتToolStripMenuItem.Name = "استعراضالمطالباتToolStripMenuItem";
            this.استعراضالمطالباتToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضالمطالباتToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // التقاريرالتفصيليةToolStripMenuItem
            // 
            this.التقاريرالتفصيليةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.التقاريرالتفصيليةToolStripMenuItem.DoubleClickEnabled = true;
            this.التقاريرالتفصيليةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.كشفحسابToolStripMenuItem,
            this.اليوميةالمفصلةToolStripMenuItem,
            this.اليوميةالرسميةالعامةToolStripMenuItem,
            this.كشفحسابتحليليToolStripMenuItem});
            resources.ApplyResources(this.التقاريرالتفصيليةToolStripMenuItem, "التقاريرالتفصيليةToolStripMenuItem");
            this.التقاريرالتفصيليةToolStripMenuItem.Name = "التقاريرالتفصيليةToolStripMenuItem";
            this.التقاريرالتفصيليةToolStripMenuItem.DoubleClick += new System.EventHandler(this.التقاريرالتفصيليةToolStripMenuItem_DoubleClick);
            this.التقاريرالتفصيليةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.التقاريرالتفصيليةToolStripMenuItem_MouseDown);
            // 
            // كشفحسابToolStripMenuItem
            // 
            this.كشفحسابToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.كشفحسابToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.كشفحسابToolStripMenuItem, "كشفحسابToolStripMenuItem");
            this.كشفحسابToolStripMenuItem.Name = "كشفحسابToolStripMenuItem";
            this.كشفحسابToolStripMenuItem.DoubleClick += new System.EventHandler(this.كشفحسابToolStripMenuItem_DoubleClick);
            // 
            // اليوميةالمفصلةToolStripMenuItem
            // 
            this.اليوميةالمفصلةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.اليوميةالمفصلةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اليوميةالمفصلةToolStripMenuItem, "اليوميةالمفصلةToolStripMenuItem");
            this.اليوميةالمفصلةToolStripMenuItem.Name = "اليوميةالمفصلةToolStripMenuItem";
            this.اليوميةالمفصلةToolStripMenuItem.DoubleClick += new System.EventHandler(this.اليوميةالمفصلةToolStripMenuItem_DoubleClick);
            // 
            // اليوميةالرسميةالعامةToolStripMenuItem
            // 
            this.اليوميةالرسميةالعامةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اليوميةالرسميةالعامةToolStripMenuItem, "اليوميةالرسميةالعامةToolStripMenuItem");
            this.اليوميةالرسميةالعامةToolStripMenuItem.Name = "اليوميةالرسميةالعامةToolStripMenuItem";
            this.اليوميةالرسميةالعامةToolStripMenuItem.DoubleClick += new System.EventHandler(this.اليوميةالرسميةالعامةToolStripMenuItem_DoubleClick);
            // 
            // كشفحسابتحليليToolStripMenuItem
            // 
            this.كشفحسابتحليليToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.كشفحسابتحليليToolStripMenuItem, "كشفحسابتحليليToolStripMenuItem");
            this.كشفحسابتحليليToolStripMenuItem.Name = "كشفحسابتحليليToolStripMenuItem";
            this.كشفحسابتحليليToolStripMenuItem.DoubleClick += new System.EventHandler(this.كشفحسابتحليليToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem9.DoubleClickEnabled = true;
            this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.ميزانالمراجعةToolStripMenuItem,
            this.toolStripMenuItem86,
            this.أعمارالأرصدةToolStripMenuItem,
            this.الفواتيرالمستحقةToolStripMenuItem,
            this.جدولالفواتيرالمستحقةToolStripMenuItem});
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.DoubleClick += new System.EventHandler(this.toolStripMenuItem9_DoubleClick);
            this.toolStripMenuItem9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem9_MouseDown);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem14.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.DoubleClick += new System.EventHandler(this.toolStripMenuItem14_DoubleClick);
            // 
            // ميزانالمراجعةToolStripMenuItem
            // 
            this.ميزانالمراجعةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.ميزانالمراجعةToolStripMenuItem, "ميزانالمراجعةToolStripMenuItem");
            this.ميزانالمراجعةToolStripMenuItem.Name = "ميزانالمراجعةToolStripMenuItem";
            this.ميزانالمراجعةToolStripMenuItem.DoubleClick += new System.EventHandler(this.ميزانالمراجعةToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem86
            // 
            this.toolStripMenuItem86.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem86, "toolStripMenuItem86");
            this.toolStripMenuItem86.Name = "toolStripMenuItem86";
            this.toolStripMenuItem86.DoubleClick += new System.EventHandler(this.toolStripMenuItem86_DoubleClick);
            // 
            // أعمارالأرصدةToolStripMenuItem
            // 
            this.أعمارالأرصدةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أعمارالأرصدةToolStripMenuItem, "أعمارالأرصدةToolStripMenuItem");
            this.أعمارالأرصدةToolStripMenuItem.Name = "أعمارالأرصدةToolStripMenuItem";
            this.أعمارالأرصدةToolStripMenuItem.DoubleClick += new System.EventHandler(this.أعمارالأرصدةToolStripMenuItem_DoubleClick);
            // 
            // الفواتيرالمستحقةToolStripMenuItem
            // 
            this.الفواتيرالمستحقةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الفواتيرالمستحقةToolStripMenuItem, "الفواتيرالمستحقةToolStripMenuItem");
            this.الفواتيرالمستحقةToolStripMenuItem.Name = "الفواتيرالمستحقةToolStripMenuItem";
            this.الفواتيرالمستحقةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الفواتيرالمستحقةToolStripMenuItem_DoubleClick);
            // 
            // جدولالفواتيرالمستحقةToolStripMenuItem
            // 
            this.جدولالفواتيرالمستحقةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولالفواتيرالمستحقةToolStripMenuItem, "جدولالفواتيرالمستحقةToolStripMenuItem");
            this.جدولالفواتيرالمستحقةToolStripMenuItem.Name = "جدولالفواتيرالمستحقةToolStripMenuItem";
            this.جدولالفواتيرالمستحقةToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولالفواتيرالمستحقةToolStripMenuItem_DoubleClick);
            // 
            // الحسابالختامي
            // 
            this.الحسابالختامي.BackColor = System.Drawing.Color.White;
            this.الحسابالختامي.DoubleClickEnabled = true;
            resources.ApplyResources(this.الحسابالختامي, "الحسابالختامي");
            this.الحسابالختامي.Name = "الحسابالختامي";
            this.الحسابالختامي.DoubleClick += new System.EventHandler(this.الحسابالختامي_DoubleClick);
            // 
            // قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem
            // 
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem, "قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem");
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Name = "قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem";
            this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.DoubleClick += new System.EventHandler(this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem_DoubleClick);
            // 
            // صافيالأرباحالشهريةToolStripMenuItem
            // 
            this.صافيالأرباحالشهريةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.صافيالأرباحالشهريةToolStripMenuItem, "صافيالأرباحالشهريةToolStripMenuItem");
            this.صافيالأرباحالشهريةToolStripMenuItem.Name = "صافيالأرباحالشهريةToolStripMenuItem";
            this.صافيالأرباحالشهريةToolStripMenuItem.DoubleClick += new System.EventHandler(this.صافيالأرباحالشهريةToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // الميزانياتالمحفوظةToolStripMenuItem
            // 
            this.الميزانياتالمحفوظةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الميزانياتالمحفوظةToolStripMenuItem, "الميزانياتالمحفوظةToolStripMenuItem");
            this.الميزانياتالمحفوظةToolStripMenuItem.Name = "الميزانياتالمحفوظةToolStripMenuItem";
            this.الميزانياتالمحفوظةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الميزانياتالمحفوظةToolStripMenuItem_DoubleClick);
            // 
            // العملاتToolStripMenuItem
            // 
            this.العملاتToolStripMenuItem.DoubleClickEnabled = true;
            this.العملاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تعريفالعملاتToolStripMenuItem,
            this.الفواتيرToolStripMenuItem,
            this.كشفحسابعدةعملاتToolStripMenuItem,
            this.أرصدوالعملاتToolStripMenuItem,
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem,
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem});
            resources.ApplyResources(this.العملاتToolStripMenuItem, "العملاتToolStripMenuItem");
            this.العملاتToolStripMenuItem.Name = "العملاتToolStripMenuItem";
            this.العملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.العملاتToolStripMenuItem_DoubleClick);
            this.العملاتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.العملاتToolStripMenuItem_MouseDown);
            // 
            // تعريفالعملاتToolStripMenuItem
            // 
            this.تعريفالعملاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تعريفالعملاتToolStripMenuItem, "تعريفالعملاتToolStripMenuItem");
            this.تعريفالعملاتToolStripMenuItem.Name = "تعريفالعملاتToolStripMenuItem";
            this.تعريفالعملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تعريفالعملاتToolStripMenuItem_DoubleClick);
            // 
            // الفواتيرToolStripMenuItem
            // 
            this.الفواتيرToolStripMenuItem.DoubleClickEnabled = true;
            this.الفواتيرToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem,
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem});
            resources.ApplyResources(this.الفواتيرToolStripMenuItem, "الفواتيرToolStripMenuItem");
            this.الفواتيرToolStripMenuItem.Name = "الفواتيرToolStripMenuItem";
            this.الفواتيرToolStripMenuItem.DoubleClick += new System.EventHandler(this.الفواتيرToolStripMenuItem_DoubleClick);
            this.الفواتيرToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الفواتيرToolStripMenuItem_MouseDown);
            // 
            // فاتورةشراءعملاتأجنبيةToolStripMenuItem
            // 
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فاتورةشراءعملاتأجنبيةToolStripMenuItem, "فاتورةشراءعملاتأجنبيةToolStripMenuItem");
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem.Name = "فاتورةشراءعملاتأجنبيةToolStripMenuItem";
            this.فاتورةشراءعملاتأجنبيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.فاتورةشراءعملاتأجنبيةToolStripMenuItem_DoubleClick);
            // 
            // فاتورةمبيععملاتأجنبيةToolStripMenuItem
            // 
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فاتورةمبيععملاتأجنبيةToolStripMenuItem, "فاتورةمبيععملاتأجنبيةToolStripMenuItem");
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem.Name = "فاتورةمبيععملاتأجنبيةToolStripMenuItem";
            this.فاتورةمبيععملاتأجنبيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.فاتورةمبيععملاتأجنبيةToolStripMenuItem_DoubleClick);
            // 
            // كشفحسابعدةعملاتToolStripMenuItem
            // 
            this.كشفحسابعدةعملاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.كشفحسابعدةعملاتToolStripMenuItem, "كشفحسابعدةعملاتToolStripMenuItem");
            this.كشفحسابعدةعملاتToolStripMenuItem.Name = "كشفحسابعدةعملاتToolStripMenuItem";
            this.كشفحسابعدةعملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.كشفحسابعدةعملاتToolStripMenuItem_DoubleClick);
            // 
            // أرصدوالعملاتToolStripMenuItem
            // 
            this.أرصدوالعملاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرصدوالعملاتToolStripMenuItem, "أرصدوالعملاتToolStripMenuItem");
            this.أرصدوالعملاتToolStripMenuItem.Name = "أرصدوالعملاتToolStripMenuItem";
            this.أرصدوالعملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرصدوالعملاتToolStripMenuItem_DoubleClick);
            // 
            // تسويةفروقاتسعرصرفالعملاتToolStripMenuItem
            // 
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem, "تسويةفروقاتسعرصرفالعملاتToolStripMenuItem");
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Name = "تسويةفروقاتسعرصرفالعملاتToolStripMenuItem";
            this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تسويةفروقاتسعرصرفالعملاتToolStripMenuItem_DoubleClick);
            // 
            // اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem
            // 
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem, "اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem");
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Name = "اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem";
            this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem_DoubleClick);
            // 
            // Stock
            // 
            this.Stock.DoubleClickEnabled = true;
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
            resources.ApplyResources(this.Stock, "Stock");
            this.Stock.Name = "Stock";
            this.Stock.ShowDropDownArrow = false;
            this.Stock.DoubleClick += new System.EventHandler(this.Stock_DoubleClick);
            this.Stock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Stock_MouseDown);
            // 
            // البطاقاتToolStripMenuItem1
            // 
            this.البطاقاتToolStripMenuItem1.BackColor = System.Drawing.Color.White;
            this.البطاقاتToolStripMenuItem1.DoubleClickEnabled = true;
            this.البطاقاتToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالموادToolStripMenuItem1,
            this.شجرةالموادToolStripMenuItem,
            this.بطاقاتالموادToolStripMenuItem,
            this.أرصدةالبدايةToolStripMenuItem,
            this.الموادالمكافئةToolStripMenuItem,
            this.التسعيرالخاصToolStripMenuItem,
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem,
            this.اعدادتالمستودعToolStripMenuItem});
            resources.ApplyResources(this.البطاقاتToolStripMenuItem1, "البطاقاتToolStripMenuItem1");
            this.البطاقاتToolStripMenuItem1.Name = "البطاقاتToolStripMenuItem1";
            this.البطاقاتToolStripMenuItem1.DoubleClick += new System.EventHandler(this.البطاقاتToolStripMenuItem1_DoubleClick);
            this.البطاقاتToolStripMenuItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.البطاقاتToolStripMenuItem1_MouseDown);
            // 
            // بطاقاتالموادToolStripMenuItem1
            // 
            this.بطاقاتالموادToolStripMenuItem1.BackColor = System.Drawing.Color.White;
            this.بطاقاتالموادToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالموادToolStripMenuItem1, "بطاقاتالموادToolStripMenuItem1");
            this.بطاقاتالموادToolStripMenuItem1.Name = "بطاقاتالموادToolStripMenuItem1";
            this.بطاقاتالموادToolStripMenuItem1.DoubleClick += new System.EventHandler(this.بطاقاتالموادToolStripMenuItem1_DoubleClick);
            // 
            // شجرةالموادToolStripMenuItem
            // 
            this.شجرةالموادToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.شجرةالموادToolStripMenuItem, "شجرةالموادToolStripMenuItem");
            this.شجرةالموادToolStripMenuItem.Name = "شجرةالموادToolStripMenuItem";
            this.شجرةالموادToolStripMenuItem.Click += new System.EventHandler(this.شجرةالموادToolStripMenuItem_Click);
            // 
            // بطاقاتالموادToolStripMenuItem
            // 
            this.بطاقاتالموادToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.بطاقاتالموادToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالموادToolStripMenuItem, "بطاقاتالموادToolStripMenuItem");
            this.بطاقاتالموادToolStripMenuItem.Name = "بطاقاتالموادToolStripMenuItem";
            this.بطاقاتالموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالموادToolStripMenuItem_DoubleClick);
            // 
            // أرصدةالبدايةToolStripMenuItem
            // 
            this.أرصدةالبدايةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرصدةالبدايةToolStripMenuItem, "أرصدةالبدايةToolStripMenuItem");
            this.أرصدةالبدايةToolStripMenuItem.Name = "أرصدةالبدايةToolStripMenuItem";
            this.أرصدةالبدايةToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرصدةالبدايةToolStripMenuItem_DoubleClick);
            // 
            // الموادالمكافئةToolStripMenuItem
            // 
            this.الموادالمكافئةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الموادالمكافئةToolStripMenuItem, "الموادالمكافئةToolStripMenuItem");
            this.الموادالمكافئةToolStripMenuItem.Name = "الموادالمكافئةToolStripMenuItem";
            this.الموادالمكافئةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الموادالمكافئةToolStripMenuItem_DoubleClick);
            // 
            // التسعيرالخاصToolStripMenuItem
            // 
            this.التسعيرالخاصToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.التسعيرالخاصToolStripMenuItem, "التسعيرالخاصToolStripMenuItem");
            this.التسعيرالخاصToolStripMenuItem.Name = "التسعيرالخاصToolStripMenuItem";
            this.التسعيرالخاصToolStripMenuItem.DoubleClick += new System.EventHandler(this.التسعيرالخاصToolStripMenuItem_DoubleClick);
            // 
            // بطاقاتالأطقمالتجميعيةToolStripMenuItem
            // 
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالأطقمالتجميعيةToolStripMenuItem, "بطاقاتالأطقمالتجميعيةToolStripMenuItem");
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem.Name = "بطاقاتالأطقمالتجميعيةToolStripMenuItem";
            this.بطاقاتالأطقمالتجميعيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالأطقمالتجميعيةToolStripMenuItem_DoubleClick);
            // 
            // اعدادتالمستودعToolStripMenuItem
            // 
            this.اعدادتالمستودعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.اعدادتالمستودعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعدادتالمستودعToolStripMenuItem, "اعدادتالمستودعToolStripMenuItem");
            this.اعدادتالمستودعToolStripMenuItem.Name = "اعدادتالمستودعToolStripMenuItem";
            this.اعدادتالمستودعToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعدادتالمستودعToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // فواتيرالمبيعاتToolStripMenuItem
            // 
            this.فواتيرالمبيعاتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.فواتيرالمبيعاتToolStripMenuItem.DoubleClickEnabled = true;
            this.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالمبيعToolStripMenuItem,
            this.جدولفواتيرالمبيعToolStripMenuItem,
            this.مرتجعاتالمبيعToolStripMenuItem,
            this.جدولمرتجعاتالمبيعToolStripMenuItem});
            resources.ApplyResources(this.فواتيرالمبيعاتToolStripMenuItem, "فواتيرالمبيعاتToolStripMenuItem");
            this.فواتيرالمبيعاتToolStripMenuItem.Name = "فواتيرالمبيعاتToolStripMenuItem";
            this.فواتيرالمبيعاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.فواتيرالمبيعاتToolStripMenuItem_DoubleClick);
            this.فواتيرالمبيعاتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.فواتيرالمبيعاتToolStripMenuItem_MouseDown);
            // 
            // فواتيرالمبيعToolStripMenuItem
            // 
            this.فواتيرالمبيعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.فواتيرالمبيعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فواتيرالمبيعToolStripMenuItem, "فواتيرالمبيعToolStripMenuItem");
            this.فواتيرالمبيعToolStripMenuItem.Name = "فواتيرالمبيعToolStripMenuItem";
            this.فواتيرالمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.فواتيرالمبيعToolStripMenuItem_DoubleClick);
            // 
            // جدولفواتيرالمبيعToolStripMenuItem
            // 
            this.جدولفواتيرالمبيعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولفواتيرالمبيعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولفواتيرالمبيعToolStripMenuItem, "جدولفواتيرالمبيعToolStripMenuItem");
            this.جدولفواتيرالمبيعToolStripMenuItem.Name = "جدولفواتيرالمبيعToolStripMenuItem";
            this.جدولفواتيرالمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولفواتيرالمبيعToolStripMenuItem_DoubleClick);
            // 
            // مرتجعاتالمبيعToolStripMenuItem
            // 
            this.مرتجعاتالمبيعToolStripMenuItem.AutoToolTip = true;
            this.مرتجعاتالمبيعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.مرتجعاتالمبيعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.مرتجعاتالمبيعToolStripMenuItem, "مرتجعاتالمبيعToolStripMenuItem");
            this.مرتجعاتالمبيعToolStripMenuItem.Name = "مرتجعاتالمبيعToolStripMenuItem";
            this.مرتجعاتالمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.مرتجعاتالمبيعToolStripMenuItem_DoubleClick);
            // 
            // جدولمرتجعاتالمبيعToolStripMenuItem
            // 
            this.جدولمرتجعاتالمبيعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولمرتجعاتالمبيعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولمرتجعاتالمبيعToolStripMenuItem, "جدولمرتجعاتالمبيعToolStripMenuItem");
            this.جدولمرتجعاتالمبيعToolStripMenuItem.Name = "جدولمرتجعاتالمبيعToolStripMenuItem";
            this.جدولمرتجعاتالمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولمرتجعاتالمبيعToolStripMenuItem_DoubleClick);
            // 
            // فواتيرالمشترياتToolStripMenuItem
            // 
            this.فواتيرالمشترياتToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.فواتيرالمشترياتToolStripMenuItem.DoubleClickEnabled = true;
            this.فواتيرالمشترياتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالشراءToolStripMenuItem,
            this.جدولفواتيرالشراءToolStripMenuItem,
            this.مرتجعاتالشراءToolStripMenuItem,
            this.جدولمرتجاتالشراءToolStripMenuItem});
            resources.ApplyResources(this.فواتيرالمشترياتToolStripMenuItem, "فواتيرالمشترياتToolStripMenuItem");
            this.فواتيرالمشترياتToolStripMenuItem.Name = "فواتيرالمشترياتToolStripMenuItem";
            this.فواتيرالمشترياتToolStripMenuItem.DoubleClick += new System.EventHandler(this.فواتيرالمشترياتToolStripMenuItem_DoubleClick);
            this.فواتيرالمشترياتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.فواتيرالمشترياتToolStripMenuItem_MouseDown);
            // 
            // فواتيرالشراءToolStripMenuItem
            // 
            this.فواتيرالشراءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.فواتيرالشراءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فواتيرالشراءToolStripMenuItem, "فواتيرالشراءToolStripMenuItem");
            this.فواتيرالشراءToolStripMenuItem.Name = "فواتيرالشراءToolStripMenuItem";
            this.فواتيرالشراءToolStripMenuItem.DoubleClick += new System.EventHandler(this.فواتيرالشراءToolStripMenuItem_DoubleClick);
            // 
            // جدولفواتيرالشراءToolStripMenuItem
            // 
            this.جدولفواتيرالشراءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولفواتيرالشراءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولفواتيرالشراءToolStripMenuItem, "جدولفواتيرالشراءToolStripMenuItem");
            this.جدولفواتيرالشراءToolStripMenuItem.Name = "جدولفواتيرالشراءToolStripMenuItem";
            this.جدولفواتيرالشراءToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولفواتيرالشراءToolStripMenuItem_DoubleClick);
            // 
            // مرتجعاتالشراءToolStripMenuItem
            // 
            this.مرتجعاتالشراءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.مرتجعاتالشراءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.مرتجعاتالشراءToolStripMenuItem, "مرتجعاتالشراءToolStripMenuItem");
            this.مرتجعاتالشراءToolStripMenuItem.Name = "مرتجعاتالشراءToolStripMenuItem";
            this.مرتجعاتالشراءToolStripMenuItem.DoubleClick += new System.EventHandler(this.مرتجعاتالشراءToolStripMenuItem_DoubleClick);
            // 
            // جدولمرتجاتالشراءToolStripMenuItem
            // 
            this.جدولمرتجاتالشراءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولمرتجاتالشراءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولمرتجاتالشراءToolStripMenuItem, "جدولمرتجاتالشراءToolStripMenuItem");
            this.جدولمرتجاتالشراءToolStripMenuItem.Name = "جدولمرتجاتالشراءToolStripMenuItem";
            this.جدولمرتجاتالشراءToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولمرتجاتالشراءToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // سندتسليمToolStripMenuItem
            // 
            this.سندتسليمToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.سندتسليمToolStripMenuItem.DoubleClickEnabled = true;
            this.سندتسليمToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سندتسليمToolStripMenuItem1,
            this.فوترةسنداتالتسليمToolStripMenuItem,
            this.جدولسنداتالتسليمToolStripMenuItem,
            this.جردسنداتالتسليمToolStripMenuItem,
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem});
            resources.ApplyResources(this.سندتسليمToolStripMenuItem, "سندتسليمToolStripMenuItem");
            this.سندتسليمToolStripMenuItem.Name = "سندتسليمToolStripMenuItem";
            this.سندتسليمToolStripMenuItem.DoubleClick += new System.EventHandler(this.سندتسليمToolStripMenuItem_DoubleClick);
            this.سندتسليمToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.سندتسليمToolStripMenuItem_MouseDown);
            // 
            // سندتسليمToolStripMenuItem1
            // 
            this.سندتسليمToolStripMenuItem1.BackColor = System.Drawing.Color.White;
            this.سندتسليمToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.سندتسليمToolStripMenuItem1, "سندتسليمToolStripMenuItem1");
            this.سندتسليمToolStripMenuItem1.Name = "سندتسليمToolStripMenuItem1";
            this.سندتسليمToolStripMenuItem1.DoubleClick += new System.EventHandler(this.سندتسليمToolStripMenuItem1_DoubleClick);
            // 
            // فوترةسنداتالتسليمToolStripMenuItem
            // 
            this.فوترةسنداتالتسليمToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.فوترةسنداتالتسليمToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فوترةسنداتالتسليمToolStripMenuItem, "فوترةسنداتالتسليمToolStripMenuItem");
            this.فوترةسنداتالتسليمToolStripMenuItem.Name = "فوترةسنداتالتسليمToolStripMenuItem";
            this.فوترةسنداتالتسليمToolStripMenuItem.DoubleClick += new System.EventHandler(this.فوترةسنداتالتسليمToolStripMenuItem_DoubleClick);
            // 
            // جدولسنداتالتسليمToolStripMenuItem
            // 
            this.جدولسنداتالتسليمToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولسنداتالتسليمToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولسنداتالتسليمToolStripMenuItem, "جدولسنداتالتسليمToolStripMenuItem");
            this.جدولسنداتالتسليمToolStripMenuItem.Name = "جدولسنداتالتسليمToolStripMenuItem";
            this.جدولسنداتالتسليمToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولسنداتالتسليمToolStripMenuItem_DoubleClick);
            // 
            // جردسنداتالتسليمToolStripMenuItem
            // 
            this.جردسنداتالتسليمToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جردسنداتالتسليمToolStripMenuItem, "جردسنداتالتسليمToolStripMenuItem");
            this.جردسنداتالتسليمToolStripMenuItem.Name = "جردسنداتالتسليمToolStripMenuItem";
            this.جردسنداتالتسليمToolStripMenuItem.DoubleClick += new System.EventHandler(this.جردسنداتالتسليمToolStripMenuItem_DoubleClick);
            // 
            // استيرادسنداتالتسليممنالبازارToolStripMenuItem
            // 
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استيرادسنداتالتسليممنالبازارToolStripMenuItem, "استيرادسنداتالتسليممنالبازارToolStripMenuItem");
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Name = "استيرادسنداتالتسليممنالبازارToolStripMenuItem";
            this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.DoubleClick += new System.EventHandler(this.استيرادسنداتالتسليممنالبازارToolStripMenuItem_DoubleClick);
            // 
            // عروضالأسعارToolStripMenuItem
            // 
            this.عروضالأسعارToolStripMenuItem.DoubleClickEnabled = true;
            this.عروضالأسعارToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.عرضسعرToolStripMenuItem,
            this.toolStripMenuItem3});
            resources.ApplyResources(this.عروضالأسعارToolStripMenuItem, "عروضالأسعارToolStripMenuItem");
            this.عروضالأسعارToolStripMenuItem.Name = "عروضالأسعارToolStripMenuItem";
            this.عروضالأسعارToolStripMenuItem.DoubleClick += new System.EventHandler(this.عروضالأسعارToolStripMenuItem_DoubleClick);
            this.عروضالأسعارToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.عروضالأسعارToolStripMenuItem_MouseDown);
            // 
            // عرضسعرToolStripMenuItem
            // 
            this.عرضسعرToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.عرضسعرToolStripMenuItem, "عرضسعرToolStripMenuItem");
            this.عرضسعرToolStripMenuItem.Name = "عرضسعرToolStripMenuItem";
            this.عرضسعرToolStripMenuItem.DoubleClick += new System.EventHandler(this.عرضسعرToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem3.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.DoubleClick += new System.EventHandler(this.toolStripMenuItem3_DoubleClick_2);
            // 
            // طلبياتالمبيعToolStripMenuItem
            // 
            this.طلبياتالمبيعToolStripMenuItem.DoubleClickEnabled = true;
            this.طلبياتالمبيعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.طلبيةمبيعToolStripMenuItem,
            this.toolStripMenuItem104});
            resources.ApplyResources(this.طلبياتالمبيعToolStripMenuItem, "طلبياتالمبيعToolStripMenuItem");
            this.طلبياتالمبيعToolStripMenuItem.Name = "طلبياتالمبيعToolStripMenuItem";
            this.طلبياتالمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.طلبياتالمبيعToolStripMenuItem_DoubleClick);
            this.طلبياتالمبيعToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.طلبياتالمبيعToolStripMenuItem_MouseDown);
            // 
            // طلبيةمبيعToolStripMenuItem
            // 
            this.طلبيةمبيعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.طلبيةمبيعToolStripMenuItem, "طلبيةمبيعToolStripMenuItem");
            this.طلبيةمبيعToolStripMenuItem.Name = "طلبيةمبيعToolStripMenuItem";
            this.طلبيةمبيعToolStripMenuItem.DoubleClick += new System.EventHandler(this.طلبيةمبيعToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem104
            // 
            this.toolStripMenuItem104.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem104.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem104, "toolStripMenuItem104");
            this.toolStripMenuItem104.Name = "toolStripMenuItem104";
            this.toolStripMenuItem104.DoubleClick += new System.EventHandler(this.toolStripMenuItem104_DoubleClick);
            // 
            // toolStripMenuItem106
            // 
            this.toolStripMenuItem106.DoubleClickEnabled = true;
            this.toolStripMenuItem106.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem107,
            this.toolStripMenuItem108});
            resources.ApplyResources(this.toolStripMenuItem106, "toolStripMenuItem106");
            this.toolStripMenuItem106.Name = "toolStripMenuItem106";
            this.toolStripMenuItem106.DoubleClick += new System.EventHandler(this.toolStripMenuItem106_DoubleClick);
            this.toolStripMenuItem106.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem106_MouseDown);
            // 
            // toolStripMenuItem107
            // 
            this.toolStripMenuItem107.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem107, "toolStripMenuItem107");
            this.toolStripMenuItem107.Name = "toolStripMenuItem107";
            this.toolStripMenuItem107.DoubleClick += new System.EventHandler(this.toolStripMenuItem107_DoubleClick);
            // 
            // toolStripMenuItem108
            // 
            this.toolStripMenuItem108.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem108.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem108, "toolStripMenuItem108");
            this.toolStripMenuItem108.Name = "toolStripMenuItem108";
            this.toolStripMenuItem108.DoubleClick += new System.EventHandler(this.toolStripMenuItem108_DoubleClick);
            // 
            // أوامرالخزونToolStripMenuItem
            // 
            this.أوامرالخزونToolStripMenuItem.DoubleClickEnabled = true;
            this.أوامرالخزونToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أمرمناقلةموادToolStripMenuItem,
            this.أمرادخالToolStripMenuItem,
            this.أمراخراجToolStripMenuItem,
            this.طلبتوريدداخليToolStripMenuItem,
            this.استعراضطلبياتالتوريدToolStripMenuItem});
            resources.ApplyResources(this.أوامرالخزونToolStripMenuItem, "أوامرالخزونToolStripMenuItem");
            this.أوامرالخزونToolStripMenuItem.Name = "أوامرالخزونToolStripMenuItem";
            this.أوامرالخزونToolStripMenuItem.DoubleClick += new System.EventHandler(this.أوامرالخزونToolStripMenuItem_DoubleClick);
            this.أوامرالخزونToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.أوامرالخزونToolStripMenuItem_MouseDown);
            // 
            // أمرمناقلةموادToolStripMenuItem
            // 
            this.أمرمناقلةموادToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أمرمناقلةموادToolStripMenuItem, "أمرمناقلةموادToolStripMenuItem");
            this.أمرمناقلةموادToolStripMenuItem.Name = "أمرمناقلةموادToolStripMenuItem";
            this.أمرمناقلةموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.أمرمناقلةموادToolStripMenuItem_DoubleClick);
            // 
            // أمرادخالToolStripMenuItem
            // 
            this.أمرادخالToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أمرادخالToolStripMenuItem, "أمرادخالToolStripMenuItem");
            this.أمرادخالToolStripMenuItem.Name = "أمرادخالToolStripMenuItem";
            this.أمرادخالToolStripMenuItem.DoubleClick += new System.EventHandler(this.أمرادخالToolStripMenuItem_DoubleClick);
            // 
            // أمراخراجToolStripMenuItem
            // 
            this.أمراخراجToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أمراخراجToolStripMenuItem, "أمراخراجToolStripMenuItem");
            this.أمراخراجToolStripMenuItem.Name = "أمراخراجToolStripMenuItem";
            this.أمراخراجToolStripMenuItem.DoubleClick += new System.EventHandler(this.أمراخراجToolStripMenuItem_DoubleClick);
            // 
            // طلبتوريدداخليToolStripMenuItem
            // 
            this.طلبتوريدداخليToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.طلبتوريدداخليToolStripMenuItem, "طلبتوريدداخليToolStripMenuItem");
            this.طلبتوريدداخليToolStripMenuItem.Name = "طلبتوريدداخليToolStripMenuItem";
            this.طلبتوريدداخليToolStripMenuItem.DoubleClick += new System.EventHandler(this.طلبتوريدداخليToolStripMenuItem_DoubleClick);
            // 
            // استعراضطلبياتالتوريدToolStripMenuItem
            // 
            this.استعراضطلبياتالتوريدToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضطلبياتالتوريدToolStripMenuItem, "استعراضطلبياتالتوريدToolStripMenuItem");
            this.استعراضطلبياتالتوريدToolStripMenuItem.Name = "استعراضطلبياتالتوريدToolStripMenuItem";
            this.استعراضطلبياتالتوريدToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضطلبياتالتوريدToolStripMenuItem_DoubleClick);
            // 
            // الانتاجالصناعيToolStripMenuItem
            // 
            this.الانتاجالصناعيToolStripMenuItem.DoubleClickEnabled = true;
            this.الانتاجالصناعيToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem,
            this.أمرانتاجToolStripMenuItem,
            this.تحليلالانتاجالصناعيToolStripMenuItem});
            resources.ApplyResources(this.الانتاجالصناعيToolStripMenuItem, "الانتاجالصناعيToolStripMenuItem");
            this.الانتاجالصناعيToolStripMenuItem.Name = "الانتاجالصناعيToolStripMenuItem";
            this.الانتاجالصناعيToolStripMenuItem.DoubleClick += new System.EventHandler(this.الانتاجالصناعيToolStripMenuItem_DoubleClick);
            this.الانتاجالصناعيToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.الانتاجالصناعيToolStripMenuItem_MouseDown);
            // 
            // بطاقاتالانتاجالمعياريةToolStripMenuItem
            // 
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالانتاجالمعياريةToolStripMenuItem, "بطاقاتالانتاجالمعياريةToolStripMenuItem");
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem.Name = "بطاقاتالانتاجالمعياريةToolStripMenuItem";
            this.بطاقاتالانتاجالمعياريةToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالانتاجالمعياريةToolStripMenuItem_DoubleClick);
            // 
            // أمرانتاجToolStripMenuItem
            // 
            this.أمرانتاجToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أمرانتاجToolStripMenuItem, "أمرانتاجToolStripMenuItem");
            this.أمرانتاجToolStripMenuItem.Name = "أمرانتاجToolStripMenuItem";
            this.أمرانتاجToolStripMenuItem.Tag = "";
            this.أمرانتاجToolStripMenuItem.DoubleClick += new System.EventHandler(this.أمرانتاجToolStripMenuItem_DoubleClick);
            // 
            // تحليلالانتاجالصناعيToolStripMenuItem
            // 
            this.تحليلالانتاجالصناعيToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تحليلالانتاجالصناعيToolStripMenuItem, "تحليلالانتاجالصناعيToolStripMenuItem");
            this.تحليلالانتاجالصناعيToolStripMenuItem.Name = "تحليلالانتاجالصناعيToolStripMenuItem";
            this.تحليلالانتاجالصناعيToolStripMenuItem.DoubleClick += new System.EventHandler(this.تحليلالانتاجالصناعيToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.DoubleClickEnabled = true;
            this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تسويةالمخزونToolStripMenuItem});
            resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.DoubleClick += new System.EventHandler(this.toolStripMenuItem17_DoubleClick);
            this.toolStripMenuItem17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem17_MouseDown);
            // 
            // تسويةالمخزونToolStripMenuItem
            // 
            this.تسويةالمخزونToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تسويةالمخزونToolStripMenuItem, "تسويةالمخزونToolStripMenuItem");
            this.تسويةالمخزونToolStripMenuItem.Name = "تسويةالمخزونToolStripMenuItem";
            this.تسويةالمخزونToolStripMenuItem.DoubleClick += new System.EventHandler(this.تسويةالمخزونToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // تقاريرالموادToolStripMenuItem
            // 
            this.تقاريرالموادToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.تقاريرالموادToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالموادToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.حركةمادةToolStripMenuItem});
            resources.ApplyResources(this.تقاريرالموادToolStripMenuItem, "تقاريرالموادToolStripMenuItem");
            this.تقاريرالموادToolStripMenuItem.Name = "تقاريرالموادToolStripMenuItem";
            this.تقاريرالموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالموادToolStripMenuItem_DoubleClick);
            this.تقاريرالموادToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالموادToolStripMenuItem_MouseDown);
            // 
            // حركةمادةToolStripMenuItem
            // 
            this.حركةمادةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.حركةمادةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.حركةمادةToolStripMenuItem, "حركةمادةToolStripMenuItem");
            this.حركةمادةToolStripMenuItem.Name = "حركةمادةToolStripMenuItem";
            this.حركةمادةToolStripMenuItem.DoubleClick += new System.EventHandler(this.حركةمادةToolStripMenuItem_DoubleClick);
            // 
            // تقاريرالعملاءToolStripMenuItem
            // 
            this.تقاريرالعملاءToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.تقاريرالعملاءToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالعملاءToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.موادعميلمحددToolStripMenuItem,
            this.مبيعاتعملامحددينToolStripMenuItem,
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem,
            this.تسديداتالفواتيرToolStripMenuItem});
            resources.ApplyResources(this.تقاريرالعملاءToolStripMenuItem, "تقاريرالعملاءToolStripMenuItem");
            this.تقاريرالعملاءToolStripMenuItem.Name = "تقاريرالعملاءToolStripMenuItem";
            this.تقاريرالعملاءToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالعملاءToolStripMenuItem_DoubleClick);
            this.تقاريرالعملاءToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالعملاءToolStripMenuItem_MouseDown);
            // 
            // موادعميلمحددToolStripMenuItem
            // 
            this.موادعميلمحددToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.موادعميلمحددToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.موادعميلمحددToolStripMenuItem, "موادعميلمحددToolStripMenuItem");
            this.موادعميلمحددToolStripMenuItem.Name = "موادعميلمحددToolStripMenuItem";
            this.موادعميلمحددToolStripMenuItem.DoubleClick += new System.EventHandler(this.موادعميلمحددToolStripMenuItem_DoubleClick);
            // 
            // مبيعاتعملامحددينToolStripMenuItem
            // 
            this.مبيعاتعملامحددينToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.مبيعاتعملامحددينToolStripMenuItem, "مبيعاتعملامحددينToolStripMenuItem");
            this.مبيعاتعملامحددينToolStripMenuItem.Name = "مبيعاتعملامحددينToolStripMenuItem";
            this.مبيعاتعملامحددينToolStripMenuItem.DoubleClick += new System.EventHandler(this.مبيعاتعملامحددينToolStripMenuItem_DoubleClick);
            // 
            // النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem
            // 
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem, "النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem");
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Name = "النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem";
            this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.DoubleClick += new System.EventHandler(this.النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem_DoubleClick);
            // 
            // تسديداتالفواتيرToolStripMenuItem
            // 
            this.تسديداتالفواتيرToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تسديداتالفواتيرToolStripMenuItem, "تسديداتالفواتيرToolStripMenuItem");
            this.تسديداتالفواتيرToolStripMenuItem.Name = "تسديداتالفواتيرToolStripMenuItem";
            this.تسديداتالفواتيرToolStripMenuItem.DoubleClick += new System.EventHandler(this.تسديداتالفواتيرToolStripMenuItem_DoubleClick);
            // 
            // تقاريرالمستودعاتToolStripMenuItem
            // 
            this.تقاريرالمستودعاتToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالمستودعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أرصدةمسنودعمحددToolStripMenuItem,
            this.toolStripMenuItem115});
            resources.ApplyResources(this.تقاريرالمستودعاتToolStripMenuItem, "تقاريرالمستودعاتToolStripMenuItem");
            this.تقاريرالمستودعاتToolStripMenuItem.Name = "تقاريرالمستودعاتToolStripMenuItem";
            this.تقاريرالمستودعاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالمستودعاتToolStripMenuItem_DoubleClick);
            this.تقاريرالمستودعاتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالمستودعاتToolStripMenuItem_MouseDown);
            // 
            // أرصدةمسنودعمحددToolStripMenuItem
            // 
            this.أرصدةمسنودعمحددToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرصدةمسنودعمحددToolStripMenuItem, "أرصدةمسنودعمحددToolStripMenuItem");
            this.أرصدةمسنودعمحددToolStripMenuItem.Name = "أرصدةمسنودعمحددToolStripMenuItem";
            this.أرصدةمسنودعمحددToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرصدةمسنودعمحددToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem115
            // 
            this.toolStripMenuItem115.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem115.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem115, "toolStripMenuItem115");
            this.toolStripMenuItem115.Name = "toolStripMenuItem115";
            this.toolStripMenuItem115.DoubleClick += new System.EventHandler(this.toolStripMenuItem115_DoubleClick);
            // 
            // تقاريرالمبيعاتToolStripMenuItem
            // 
            this.تقاريرالمبيعاتToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالمبيعاتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.مبيعاتالموادالشهريةToolStripMenuItem,
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem});
            resources.ApplyResources(this.تقاريرالمبيعاتToolStripMenuItem, "تقاريرالمبيعاتToolStripMenuItem");
            this.تقاريرالمبيعاتToolStripMenuItem.Name = "تقاريرالمبيعاتToolStripMenuItem";
            this.تقاريرالمبيعاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالمبيعاتToolStripMenuItem_DoubleClick);
            this.تقاريرالمبيعاتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالمبيعاتToolStripMenuItem_MouseDown);
            // 
            // مبيعاتالموادالشهريةToolStripMenuItem
            // 
            this.مبيعاتالموادالشهريةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.مبيعاتالموادالشهريةToolStripMenuItem, "مبيعاتالموادالشهريةToolStripMenuItem");
            this.مبيعاتالموادالشهريةToolStripMenuItem.Name = "مبيعاتالموادالشهريةToolStripMenuItem";
            this.مبيعاتالموادالشهريةToolStripMenuItem.DoubleClick += new System.EventHandler(this.مبيعاتالموادالشهريةToolStripMenuItem_DoubleClick);
            // 
            // مبيعاتالموادالماليةالشهريةToolStripMenuItem
            // 
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.مبيعاتالموادالماليةالشهريةToolStripMenuItem, "مبيعاتالموادالماليةالشهريةToolStripMenuItem");
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem.Name = "مبيعاتالموادالماليةالشهريةToolStripMenuItem";
            this.مبيعاتالموادالماليةالشهريةToolStripMenuItem.DoubleClick += new System.EventHandler(this.مبيعاتالموادالماليةالشهريةToolStripMenuItem_DoubleClick);
            // 
            // تقاريرالمشترياتToolStripMenuItem
            // 
            this.تقاريرالمشترياتToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالمشترياتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem95,
            this.toolStripMenuItem96});
            resources.ApplyResources(this.تقاريرالمشترياتToolStripMenuItem, "تقاريرالمشترياتToolStripMenuItem");
            this.تقاريرالمشترياتToolStripMenuItem.Name = "تقاريرالمشترياتToolStripMenuItem";
            this.تقاريرالمشترياتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالمشترياتToolStripMenuItem_DoubleClick);
            this.تقاريرالمشترياتToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالمشترياتToolStripMenuItem_MouseDown);
            // 
            // toolStripMenuItem95
            // 
            this.toolStripMenuItem95.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem95, "toolStripMenuItem95");
            this.toolStripMenuItem95.Name = "toolStripMenuItem95";
            this.toolStripMenuItem95.DoubleClick += new System.EventHandler(this.toolStripMenuItem95_DoubleClick);
            // 
            // toolStripMenuItem96
            // 
            this.toolStripMenuItem96.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem96, "toolStripMenuItem96");
            this.toolStripMenuItem96.Name = "toolStripMenuItem96";
            this.toolStripMenuItem96.DoubleClick += new System.EventHandler(this.toolStripMenuItem96_DoubleClick);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem26.DoubleClickEnabled = true;
            this.toolStripMenuItem26.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem27,
            this.جدولالموادوالصلاحياتToolStripMenuItem});
            resources.ApplyResources(this.toolStripMenuItem26, "toolStripMenuItem26");
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.DoubleClick += new System.EventHandler(this.toolStripMenuItem26_DoubleClick);
            this.toolStripMenuItem26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem26_MouseDown);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem27, "toolStripMenuItem27");
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.DoubleClick += new System.EventHandler(this.toolStripMenuItem27_DoubleClick);
            // 
            // جدولالموادوالصلاحياتToolStripMenuItem
            // 
            this.جدولالموادوالصلاحياتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولالموادوالصلاحياتToolStripMenuItem, "جدولالموادوالصلاحياتToolStripMenuItem");
            this.جدولالموادوالصلاحياتToolStripMenuItem.Name = "جدولالموادوالصلاحياتToolStripMenuItem";
            this.جدولالموادوالصلاحياتToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولالموادوالصلاحياتToolStripMenuItem_DoubleClick);
            // 
            // تقاريرالأرباحToolStripMenuItem
            // 
            this.تقاريرالأرباحToolStripMenuItem.DoubleClickEnabled = true;
            this.تقاريرالأرباحToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.أرباحالموادToolStripMenuItem,
            this.أرباحالفواتيرToolStripMenuItem});
            resources.ApplyResources(this.تقاريرالأرباحToolStripMenuItem, "تقاريرالأرباحToolStripMenuItem");
            this.تقاريرالأرباحToolStripMenuItem.Name = "تقاريرالأرباحToolStripMenuItem";
            this.تقاريرالأرباحToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقاريرالأرباحToolStripMenuItem_DoubleClick);
            this.تقاريرالأرباحToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.تقاريرالأرباحToolStripMenuItem_MouseDown);
            // 
            // أرباحالموادToolStripMenuItem
            // 
            this.أرباحالموادToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرباحالموادToolStripMenuItem, "أرباحالموادToolStripMenuItem");
            this.أرباحالموادToolStripMenuItem.Name = "أرباحالموادToolStripMenuItem";
            this.أرباحالموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرباحالموادToolStripMenuItem_DoubleClick);
            // 
            // أرباحالفواتيرToolStripMenuItem
            // 
            this.أرباحالفواتيرToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرباحالفواتيرToolStripMenuItem, "أرباحالفواتيرToolStripMenuItem");
            this.أرباحالفواتيرToolStripMenuItem.Name = "أرباحالفواتيرToolStripMenuItem";
            this.أرباحالفواتيرToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرباحالفواتيرToolStripMenuItem_DoubleClick);
            // 
            // قسمالاستعارةToolStripMenuItem
            // 
            this.قسمالاستعارةToolStripMenuItem.DoubleClickEnabled = true;
            this.قسمالاستعارةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالاستعارةToolStripMenuItem,
            this.استعراضبطاقاتالاستعارةToolStripMenuItem,
            this.فوترةبطاقاتالاستعارةToolStripMenuItem});
            resources.ApplyResources(this.قسمالاستعارةToolStripMenuItem, "قسمالاستعارةToolStripMenuItem");
            this.قسمالاستعارةToolStripMenuItem.Name = "قسمالاستعارةToolStripMenuItem";
            this.قسمالاستعارةToolStripMenuItem.DoubleClick += new System.EventHandler(this.قسمالاستعارةToolStripMenuItem_DoubleClick);
            this.قسمالاستعارةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.قسمالاستعارةToolStripMenuItem_MouseDown);
            // 
            // بطاقاتالاستعارةToolStripMenuItem
            // 
            this.بطاقاتالاستعارةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالاستعارةToolStripMenuItem, "بطاقاتالاستعارةToolStripMenuItem");
            this.بطاقاتالاستعارةToolStripMenuItem.Name = "بطاقاتالاستعارةToolStripMenuItem";
            this.بطاقاتالاستعارةToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالاستعارةToolStripMenuItem_DoubleClick);
            // 
            // استعراضبطاقاتالاستعارةToolStripMenuItem
            // 
            this.استعراضبطاقاتالاستعارةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضبطاقاتالاستعارةToolStripMenuItem, "استعراضبطاقاتالاستعارةToolStripMenuItem");
            this.استعراضبطاقاتالاستعارةToolStripMenuItem.Name = "استعراضبطاقاتالاستعارةToolStripMenuItem";
            this.استعراضبطاقاتالاستعارةToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضبطاقاتالاستعارةToolStripMenuItem_DoubleClick);
            // 
            // فوترةبطاقاتالاستعارةToolStripMenuItem
            // 
            this.فوترةبطاقاتالاستعارةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فوترةبطاقاتالاستعارةToolStripMenuItem, "فوترةبطاقاتالاستعارةToolStripMenuItem");
            this.فوترةبطاقاتالاستعارةToolStripMenuItem.Name = "فوترةبطاقاتالاستعارةToolStripMenuItem";
            this.فوترةبطاقاتالاستعارةToolStripMenuItem.DoubleClick += new System.EventHandler(this.فوترةبطاقاتالاستعارةToolStripMenuItem_DoubleClick);
            // 
            // نظامنقاطالعملاءToolStripMenuItem
            // 
            this.نظامنقاطالعملاءToolStripMenuItem.DoubleClickEnabled = true;
            this.نظامنقاطالعملاءToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.اعداداتنظامالنقاطToolStripMenuItem,
            this.حركةالنقاطToolStripMenuItem});
            resources.ApplyResources(this.نظامنقاطالعملاءToolStripMenuItem, "نظامنقاطالعملاءToolStripMenuItem");
            this.نظامنقاطالعملاءToolStripMenuItem.Name = "نظامنقاطالعملاءToolStripMenuItem";
            this.نظامنقاطالعملاءToolStripMenuItem.DoubleClick += new System.EventHandler(this.نظامنقاطالعملاءToolStripMenuItem_DoubleClick);
            this.نظامنقاطالعملاءToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.نظامنقاطالعملاءToolStripMenuItem_MouseDown);
            // 
            // اعداداتنظامالنقاطToolStripMenuItem
            // 
            this.اعداداتنظامالنقاطToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتنظامالنقاطToolStripMenuItem, "اعداداتنظامالنقاطToolStripMenuItem");
            this.اعداداتنظامالنقاطToolStripMenuItem.Name = "اعداداتنظامالنقاطToolStripMenuItem";
            this.اعداداتنظامالنقاطToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعداداتنظامالنقاطToolStripMenuItem_DoubleClick);
            // 
            // حركةالنقاطToolStripMenuItem
            // 
            this.حركةالنقاطToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.حركةالنقاطToolStripMenuItem, "حركةالنقاطToolStripMenuItem");
            this.حركةالنقاطToolStripMenuItem.Name = "حركةالنقاطToolStripMenuItem";
            this.حركةالنقاطToolStripMenuItem.DoubleClick += new System.EventHandler(this.حركةالنقاطToolStripMenuItem_DoubleClick);
            // 
            // CoponMain
            // 
            this.CoponMain.DoubleClickEnabled = true;
            this.CoponMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.صرفالكوبوناتToolStripMenuItem,
            this.تقريرحركةالكوبوناتToolStripMenuItem,
            this.ميزانمراجعةالكوبوناتToolStripMenuItem,
            this.موادالكوبوناتToolStripMenuItem,
            this.الغاءToolStripMenuItem,
            this.اعداداتنظامالكوبوناتToolStripMenuItem});
            resources.ApplyResources(this.CoponMain, "CoponMain");
            this.CoponMain.Name = "CoponMain";
            this.CoponMain.DoubleClick += new System.EventHandler(this.CoponMain_DoubleClick);
            this.CoponMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CoponMain_MouseDown);
            // 
            // صرفالكوبوناتToolStripMenuItem
            // 
            this.صرفالكوبوناتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.صرفالكوبوناتToolStripMenuItem, "صرفالكوبوناتToolStripMenuItem");
            this.صرفالكوبوناتToolStripMenuItem.Name = "صرفالكوبوناتToolStripMenuItem";
            this.صرفالكوبوناتToolStripMenuItem.DoubleClick += new System.EventHandler(this.صرفالكوبوناتToolStripMenuItem_DoubleClick);
            // 
            // تقريرحركةالكوبوناتToolStripMenuItem
            // 
            this.تقريرحركةالكوبوناتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.تقريرحركةالكوبوناتToolStripMenuItem, "تقريرحركةالكوبوناتToolStripMenuItem");
            this.تقريرحركةالكوبوناتToolStripMenuItem.Name = "تقريرحركةالكوبوناتToolStripMenuItem";
            this.تقريرحركةالكوبوناتToolStripMenuItem.DoubleClick += new System.EventHandler(this.تقريرحركةالكوبوناتToolStripMenuItem_DoubleClick);
            // 
            // ميزانمراجعةالكوبوناتToolStripMenuItem
            // 
            this.ميزانمراجعةالكوبوناتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.ميزانمراجعةالكوبوناتToolStripMenuItem, "ميزانمراجعةالكوبوناتToolStripMenuItem");
            this.ميزانمراجعةالكوبوناتToolStripMenuItem.Name = "ميزانمراجعةالكوبوناتToolStripMenuItem";
            this.ميزانمراجعةالكوبوناتToolStripMenuItem.DoubleClick += new System.EventHandler(this.ميزانمراجعةالكوبوناتToolStripMenuItem_DoubleClick);
            // 
            // موادالكوبوناتToolStripMenuItem
            // 
            this.موادالكوبوناتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.موادالكوبوناتToolStripMenuItem, "موادالكوبوناتToolStripMenuItem");
            this.موادالكوبوناتToolStripMenuItem.Name = "موادالكوبوناتToolStripMenuItem";
            this.موادالكوبوناتToolStripMenuItem.DoubleClick += new System.EventHandler(this.موادالكوبوناتToolStripMenuItem_DoubleClick);
            // 
            // الغاءToolStripMenuItem
            // 
            this.الغاءToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الغاءToolStripMenuItem, "الغاءToolStripMenuItem");
            this.الغاءToolStripMenuItem.Name = "الغاءToolStripMenuItem";
            this.الغاءToolStripMenuItem.DoubleClick += new System.EventHandler(this.الغاءToolStripMenuItem_DoubleClick);
            // 
            // اعداداتنظامالكوبوناتToolStripMenuItem
            // 
            this.اعداداتنظامالكوبوناتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتنظامالكوبوناتToolStripMenuItem, "اعداداتنظامالكوبوناتToolStripMenuItem");
            this.اعداداتنظامالكوبوناتToolStripMenuItem.Name = "اعداداتنظامالكوبوناتToolStripMenuItem";
            this.اعداداتنظامالكوبوناتToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعداداتنظامالكوبوناتToolStripMenuItem_DoubleClick);
            // 
            // cont
            // 
            this.cont.DoubleClickEnabled = true;
            this.cont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.المشاريعToolStripMenuItem,
            this.مركزالكلفةToolStripMenuItem,
            this.استلامموادToolStripMenuItem,
            this.فواتيرالموردينToolStripMenuItem,
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem,
            this.نموذجاستردادالضريبةToolStripMenuItem,
            this.دفعاتالمشاريعToolStripMenuItem,
            this.مقاوليالباطنToolStripMenuItem});
            resources.ApplyResources(this.cont, "cont");
            this.cont.Name = "cont";
            this.cont.ShowDropDownArrow = false;
            this.cont.DoubleClick += new System.EventHandler(this.cont_DoubleClick);
            this.cont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cont_MouseDown);
            // 
            // المشاريعToolStripMenuItem
            // 
            this.المشاريعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.المشاريعToolStripMenuItem.DoubleClickEnabled = true;
            this.المشاريعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتالمشاريعToolStripMenuItem,
            this.بطاقةمشروعToolStripMenuItem,
            this.استاذالمشاريعالتحليليToolStripMenuItem1,
            this.استاذالمشاريعالتجميعيToolStripMenuItem1,
            this.نتيجةالمشاريهToolStripMenuItem,
            this.نتيجةبعضالمشاريعToolStripMenuItem,
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem});
            resources.ApplyResources(this.المشاريعToolStripMenuItem, "المشاريعToolStripMenuItem");
            this.المشاريعToolStripMenuItem.Name = "المشاريعToolStripMenuItem";
            this.المشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem1_DoubleClick);
            this.المشاريعToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem1_MouseDown);
            // 
            // بطاقاتالمشاريعToolStripMenuItem
            // 
            this.بطاقاتالمشاريعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالمشاريعToolStripMenuItem, "بطاقاتالمشاريعToolStripMenuItem");
            this.بطاقاتالمشاريعToolStripMenuItem.Name = "بطاقاتالمشاريعToolStripMenuItem";
            this.بطاقاتالمشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem3_DoubleClick);
            // 
            // بطاقةمشروعToolStripMenuItem
            // 
            this.بطاقةمشروعToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.بطاقةمشروعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقةمشروعToolStripMenuItem, "بطاقةمشروعToolStripMenuItem");
            this.بطاقةمشروعToolStripMenuItem.Name = "بطاقةمشروعToolStripMenuItem";
            this.بطاقةمشروعToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem4_DoubleClick);
            // 
            // استاذالمشاريعالتحليليToolStripMenuItem1
            // 
            this.استاذالمشاريعالتحليليToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.استاذالمشاريعالتحليليToolStripMenuItem1, "استاذالمشاريعالتحليليToolStripMenuItem1");
            this.استاذالمشاريعالتحليليToolStripMenuItem1.Name = "استاذالمشاريعالتحليليToolStripMenuItem1";
            this.استاذالمشاريعالتحليليToolStripMenuItem1.DoubleClick += new System.EventHandler(this.toolStripMenuItem5_DoubleClick);
            // 
            // استاذالمشاريعالتجميعيToolStripMenuItem1
            // 
            this.استاذالمشاريعالتجميعيToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.استاذالمشاريعالتجميعيToolStripMenuItem1, "استاذالمشاريعالتجميعيToolStripMenuItem1");
            this.استاذالمشاريعالتجميعيToolStripMenuItem1.Name = "استاذالمشاريعالتجميعيToolStripMenuItem1";
            this.استاذالمشاريعالتجميعيToolStripMenuItem1.DoubleClick += new System.EventHandler(this.toolStripMenuItem6_DoubleClick);
            // 
            // نتيجةالمشاريهToolStripMenuItem
            // 
            this.نتيجةالمشاريهToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.نتيجةالمشاريهToolStripMenuItem, "نتيجةالمشاريهToolStripMenuItem");
            this.نتيجةالمشاريهToolStripMenuItem.Name = "نتيجةالمشاريهToolStripMenuItem";
            this.نتيجةالمشاريهToolStripMenuItem.DoubleClick += new System.EventHandler(this.نتيجةالمشاريهToolStripMenuItem_DoubleClick);
            // 
            // نتيجةبعضالمشاريعToolStripMenuItem
            // 
            this.نتيجةبعضالمشاريعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.نتيجةبعضالمشاريعToolStripMenuItem, "نتيجةبعضالمشاريعToolStripMenuItem");
            this.نتيجةبعضالمشاريعToolStripMenuItem.Name = "نتيجةبعضالمشاريعToolStripMenuItem";
            this.نتيجةبعضالمشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.نتيجةبعضالمشاريعToolStripMenuItem_DoubleClick);
            // 
            // صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem
            // 
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem, "صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem");
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Name = "صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem";
            this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem_DoubleClick);
            // 
            // مركزالكلفةToolStripMenuItem
            // 
            this.مركزالكلفةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.مركزالكلفةToolStripMenuItem.DoubleClickEnabled = true;
            this.مركزالكلفةToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.بطاقاتمركزالكلفةToolStripMenuItem,
            this.بطاقةالمركزToolStripMenuItem,
            this.كشفحركةمركزكلفةToolStripMenuItem,
            this.جدولمراكزالكلفةToolStripMenuItem,
            this.أرصدةبندودالكلفةToolStripMenuItem});
            resources.ApplyResources(this.مركزالكلفةToolStripMenuItem, "مركزالكلفةToolStripMenuItem");
            this.مركزالكلفةToolStripMenuItem.Name = "مركزالكلفةToolStripMenuItem";
            this.مركزالكلفةToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem7_DoubleClick);
            this.مركزالكلفةToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem7_MouseDown);
            // 
            // بطاقاتمركزالكلفةToolStripMenuItem
            // 
            this.بطاقاتمركزالكلفةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.بطاقاتمركزالكلفةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتمركزالكلفةToolStripMenuItem, "بطاقاتمركزالكلفةToolStripMenuItem");
            this.بطاقاتمركزالكلفةToolStripMenuItem.Name = "بطاقاتمركزالكلفةToolStripMenuItem";
            this.بطاقاتمركزالكلفةToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem8_DoubleClick);
            // 
            // بطاقةالمركزToolStripMenuItem
            // 
            this.بطاقةالمركزToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.بطاقةالمركزToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقةالمركزToolStripMenuItem, "بطاقةالمركزToolStripMenuItem");
            this.بطاقةالمركزToolStripMenuItem.Name = "بطاقةالمركزToolStripMenuItem";
            this.بطاقةالمركزToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem10_DoubleClick);
            // 
            // كشفحركةمركزكلفةToolStripMenuItem
            // 
            this.كشفحركةمركزكلفةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.كشفحركةمركزكلفةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.كشفحركةمركزكلفةToolStripMenuItem, "كشفحركةمركزكلفةToolStripMenuItem");
            this.كشفحركةمركزكلفةToolStripMenuItem.Name = "كشفحركةمركزكلفةToolStripMenuItem";
            this.كشفحركةمركزكلفةToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem11_DoubleClick);
            // 
            // جدولمراكزالكلفةToolStripMenuItem
            // 
            this.جدولمراكزالكلفةToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.جدولمراكزالكلفةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولمراكزالكلفةToolStripMenuItem, "جدولمراكزالكلفةToolStripMenuItem");
            this.جدولمراكزالكلفةToolStripMenuItem.Name = "جدولمراكزالكلفةToolStripMenuItem";
            this.جدولمراكزالكلفةToolStripMenuItem.DoubleClick += new System.EventHandler(this.toolStripMenuItem12_DoubleClick);
            // 
            // أرصدةبندودالكلفةToolStripMenuItem
            // 
            this.أرصدةبندودالكلفةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.أرصدةبندودالكلفةToolStripMenuItem, "أرصدةبندودالكلفةToolStripMenuItem");
            this.أرصدةبندودالكلفةToolStripMenuItem.Name = "أرصدةبندودالكلفةToolStripMenuItem";
            this.أرصدةبندودالكلفةToolStripMenuItem.DoubleClick += new System.EventHandler(this.أرصدةبندودالكلفةToolStripMenuItem_DoubleClick);
            // 
            // استلامموادToolStripMenuItem
            // 
            this.استلامموادToolStripMenuItem.DoubleClickEnabled = true;
            this.استلامموادToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.سنداستلامToolStripMenuItem,
            this.فوترةسنداتالاستلامToolStripMenuItem});
            resources.ApplyResources(this.استلامموادToolStripMenuItem, "استلامموادToolStripMenuItem");
            this.استلامموادToolStripMenuItem.Name = "استلامموادToolStripMenuItem";
            this.استلامموادToolStripMenuItem.DoubleClick += new System.EventHandler(this.استلامموادToolStripMenuItem_DoubleClick);
            this.استلامموادToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.استلامموادToolStripMenuItem_MouseDown);
            // 
            // سنداستلامToolStripMenuItem
            // 
            this.سنداستلامToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.سنداستلامToolStripMenuItem, "سنداستلامToolStripMenuItem");
            this.سنداستلامToolStripMenuItem.Name = "سنداستلامToolStripMenuItem";
            this.سنداستلامToolStripMenuItem.DoubleClick += new System.EventHandler(this.سنداستلامToolStripMenuItem_DoubleClick);
            // 
            // فوترةسنداتالاستلامToolStripMenuItem
            // 
            this.فوترةسنداتالاستلامToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.فوترةسنداتالاستلامToolStripMenuItem, "فوترةسنداتالاستلامToolStripMenuItem");
            this.فوترةسنداتالاستلامToolStripMenuItem.Name = "فوترةسنداتالاستلامToolStripMenuItem";
            this.فوترةسنداتالاستلامToolStripMenuItem.DoubleClick += new System.EventHandler(this.فوترةسنداتالاستلامToolStripMenuItem_DoubleClick);
            // 
            // فواتيرالموردينToolStripMenuItem
            // 
            this.فواتيرالموردينToolStripMenuItem.DoubleClickEnabled = true;
            this.فواتيرالموردينToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فواتيرالموردينToolStripMenuItem1,
            this.toolStripMenuItem105});
            resources.ApplyResources(this.فواتيرالموردينToolStripMenuItem, "فواتيرالموردينToolStripMenuItem");
            this.فواتيرالموردينToolStripMenuItem.Name = "فواتيرالموردينToolStripMenuItem";
            this.فواتيرالموردينToolStripMenuItem.DoubleClick += new System.EventHandler(this.فواتيرالموردينToolStripMenuItem_DoubleClick);
            this.فواتيرالموردينToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.فواتيرالموردينToolStripMenuItem_MouseDown);
            // 
            // فواتيرالموردينToolStripMenuItem1
            // 
            this.فواتيرالموردينToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.فواتيرالموردينToolStripMenuItem1, "فواتيرالموردينToolStripMenuItem1");
            this.فواتيرالموردينToolStripMenuItem1.Name = "فواتيرالموردينToolStripMenuItem1";
            this.فواتيرالموردينToolStripMenuItem1.DoubleClick += new System.EventHandler(this.فواتيرالموردينToolStripMenuItem1_DoubleClick);
            // 
            // toolStripMenuItem105
            // 
            this.toolStripMenuItem105.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem105.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem105, "toolStripMenuItem105");
            this.toolStripMenuItem105.Name = "toolStripMenuItem105";
            this.toolStripMenuItem105.DoubleClick += new System.EventHandler(this.toolStripMenuItem105_DoubleClick);
            // 
            // توزيعالمصاريفعلىالمشاريعToolStripMenuItem
            // 
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem, "توزيعالمصاريفعلىالمشاريعToolStripMenuItem");
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Name = "توزيعالمصاريفعلىالمشاريعToolStripMenuItem";
            this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.توزيعالمصاريفعلىالمشاريعToolStripMenuItem_DoubleClick);
            // 
            // نموذجاستردادالضريبةToolStripMenuItem
            // 
            this.نموذجاستردادالضريبةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.نموذجاستردادالضريبةToolStripMenuItem, "نموذجاستردادالضريبةToolStripMenuItem");
            this.نموذجاستردادالضريبةToolStripMenuItem.Name = "نموذجاستردادالضريبةToolStripMenuItem";
            this.نموذجاستردادالضريبةToolStripMenuItem.DoubleClick += new System.EventHandler(this.نموذجاستردادالضريبةToolStripMenuItem_DoubleClick);
            // 
            // دفعاتالمشاريعToolStripMenuItem
            // 
            this.دفعاتالمشاريعToolStripMenuItem.DoubleClickEnabled = true;
            this.دفعاتالمشاريعToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الدفعاتToolStripMenuItem,
            this.toolStripMenuItem110,
            this.toolStripMenuItem130,
            this.toolStripMenuItem131,
            this.toolStripMenuItem132,
            this.toolStripMenuItem133});
            resources.ApplyResources(this.دفعاتالمشاريعToolStripMenuItem, "دفعاتالمشاريعToolStripMenuItem");
            this.دفعاتالمشاريعToolStripMenuItem.Name = "دفعاتالمشاريعToolStripMenuItem";
            this.دفعاتالمشاريعToolStripMenuItem.DoubleClick += new System.EventHandler(this.دفعاتالمشاريعToolStripMenuItem_DoubleClick);
            this.دفعاتالمشاريعToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.دفعاتالمشاريعToolStripMenuItem_MouseDown);
            // 
            // الدفعاتToolStripMenuItem
            // 
            this.الدفعاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الدفعاتToolStripMenuItem, "الدفعاتToolStripMenuItem");
            this.الدفعاتToolStripMenuItem.Name = "الدفعاتToolStripMenuItem";
            this.الدفعاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.الدفعاتToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem110
            // 
            this.toolStripMenuItem110.BackColor = System.Drawing.Color.White;
            this.toolStripMenuItem110.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem110, "toolStripMenuItem110");
            this.toolStripMenuItem110.Name = "toolStripMenuItem110";
            this.toolStripMenuItem110.DoubleClick += new System.EventHandler(this.toolStripMenuItem110_DoubleClick);
            // 
            // toolStripMenuItem130
            // 
            this.toolStripMenuItem130.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem130, "toolStripMenuItem130");
            this.toolStripMenuItem130.Name = "toolStripMenuItem130";
            this.toolStripMenuItem130.DoubleClick += new System.EventHandler(this.toolStripMenuItem130_DoubleClick);
            // 
            // toolStripMenuItem131
            // 
            this.toolStripMenuItem131.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem131, "toolStripMenuItem131");
            this.toolStripMenuItem131.Name = "toolStripMenuItem131";
            this.toolStripMenuItem131.DoubleClick += new System.EventHandler(this.toolStripMenuItem131_DoubleClick);
            // 
            // toolStripMenuItem132
            // 
            this.toolStripMenuItem132.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem132, "toolStripMenuItem132");
            this.toolStripMenuItem132.Name = "toolStripMenuItem132";
            this.toolStripMenuItem132.DoubleClick += new System.EventHandler(this.toolStripMenuItem132_DoubleClick);
            // 
            // toolStripMenuItem133
            // 
            this.toolStripMenuItem133.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem133, "toolStripMenuItem133");
            this.toolStripMenuItem133.Name = "toolStripMenuItem133";
            this.toolStripMenuItem133.DoubleClick += new System.EventHandler(this.toolStripMenuItem133_DoubleClick);
            // 
            // مقاوليالباطنToolStripMenuItem
            // 
            this.مقاوليالباطنToolStripMenuItem.DoubleClickEnabled = true;
            this.مقاوليالباطنToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.عقودمقاوليالباطنToolStripMenuItem,
            this.استعراضالعقودToolStripMenuItem,
            this.المستخلصاتToolStripMenuItem,
            this.استعراضالمستخلصاتToolStripMenuItem});
            resources.ApplyResources(this.مقاوليالباطنToolStripMenuItem, "مقاوليالباطنToolStripMenuItem");
            this.مقاوليالباطنToolStripMenuItem.Name = "مقاوليالباطنToolStripMenuItem";
            this.مقاوليالباطنToolStripMenuItem.DoubleClick += new System.EventHandler(this.مقاوليالباطنToolStripMenuItem_DoubleClick);
            this.مقاوليالباطنToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.مقاوليالباطنToolStripMenuItem_MouseDown);
            // 
            // عقودمقاوليالباطنToolStripMenuItem
            // 
            this.عقودمقاوليالباطنToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.عقودمقاوليالباطنToolStripMenuItem, "عقودمقاوليالباطنToolStripMenuItem");
            this.عقودمقاوليالباطنToolStripMenuItem.Name = "عقودمقاوليالباطنToolStripMenuItem";
            this.عقودمقاوليالباطنToolStripMenuItem.DoubleClick += new System.EventHandler(this.عقودمقاوليالباطنToolStripMenuItem_DoubleClick);
            // 
            // استعراضالعقودToolStripMenuItem
            // 
            this.استعراضالعقودToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضالعقودToolStripMenuItem, "استعراضالعقودToolStripMenuItem");
            this.استعراضالعقودToolStripMenuItem.Name = "استعراضالعقودToolStripMenuItem";
            this.استعراضالعقودToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضالعقودToolStripMenuItem_DoubleClick);
            // 
            // المستخلصاتToolStripMenuItem
            // 
            this.المستخلصاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.المستخلصاتToolStripMenuItem, "المستخلصاتToolStripMenuItem");
            this.المستخلصاتToolStripMenuItem.Name = "المستخلصاتToolStripMenuItem";
            this.المستخلصاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.المستخلصاتToolStripMenuItem_DoubleClick);
            // 
            // استعراضالمستخلصاتToolStripMenuItem
            // 
            this.استعراضالمستخلصاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضالمستخلصاتToolStripMenuItem, "استعراضالمستخلصاتToolStripMenuItem");
            this.استعراضالمستخلصاتToolStripMenuItem.Name = "استعراضالمستخلصاتToolStripMenuItem";
            this.استعراضالمستخلصاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضالمستخلصاتToolStripMenuItem_DoubleClick);
            // 
            // TaxList
            // 
            this.TaxList.DoubleClickEnabled = true;
            this.TaxList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.الاقرارالضريبيToolStripMenuItem,
            this.الضريبةعلىالمدخلاتToolStripMenuItem,
            this.الضريبةعلىالمخرجاتToolStripMenuItem,
            this.الضريبةالمدفوعةToolStripMenuItem,
            this.اعدادالفتراتالضريبيةToolStripMenuItem,
            this.جدولالأرقامالضريبيةToolStripMenuItem});
            resources.ApplyResources(this.TaxList, "TaxList");
            this.TaxList.Name = "TaxList";
            this.TaxList.DoubleClick += new System.EventHandler(this.TaxList_DoubleClick);
            this.TaxList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TaxList_MouseDown);
            // 
            // الاقرارالضريبيToolStripMenuItem
            // 
            this.الاقرارالضريبيToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الاقرارالضريبيToolStripMenuItem, "الاقرارالضريبيToolStripMenuItem");
            this.الاقرارالضريبيToolStripMenuItem.Name = "الاقرارالضريبيToolStripMenuItem";
            this.الاقرارالضريبيToolStripMenuItem.DoubleClick += new System.EventHandler(this.الاقرارالضريبيToolStripMenuItem_DoubleClick);
            // 
            // الضريبةعلىالمدخلاتToolStripMenuItem
            // 
            this.الضريبةعلىالمدخلاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الضريبةعلىالمدخلاتToolStripMenuItem, "الضريبةعلىالمدخلاتToolStripMenuItem");
            this.الضريبةعلىالمدخلاتToolStripMenuItem.Name = "الضريبةعلىالمدخلاتToolStripMenuItem";
            this.الضريبةعلىالمدخلاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.الضريبةعلىالمدخلاتToolStripMenuItem_DoubleClick);
            // 
            // الضريبةعلىالمخرجاتToolStripMenuItem
            // 
            this.الضريبةعلىالمخرجاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الضريبةعلىالمخرجاتToolStripMenuItem, "الضريبةعلىالمخرجاتToolStripMenuItem");
            this.الضريبةعلىالمخرجاتToolStripMenuItem.Name = "الضريبةعلىالمخرجاتToolStripMenuItem";
            this.الضريبةعلىالمخرجاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.الضريبةعلىالمخرجاتToolStripMenuItem_DoubleClick);
            // 
            // الضريبةالمدفوعةToolStripMenuItem
            // 
            this.الضريبةالمدفوعةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.الضريبةالمدفوعةToolStripMenuItem, "الضريبةالمدفوعةToolStripMenuItem");
            this.الضريبةالمدفوعةToolStripMenuItem.Name = "الضريبةالمدفوعةToolStripMenuItem";
            this.الضريبةالمدفوعةToolStripMenuItem.DoubleClick += new System.EventHandler(this.الضريبةالمدفوعةToolStripMenuItem_DoubleClick);
            // 
            // اعدادالفتراتالضريبيةToolStripMenuItem
            // 
            this.اعدادالفتراتالضريبيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعدادالفتراتالضريبيةToolStripMenuItem, "اعدادالفتراتالضريبيةToolStripMenuItem");
            this.اعدادالفتراتالضريبيةToolStripMenuItem.Name = "اعدادالفتراتالضريبيةToolStripMenuItem";
            this.اعدادالفتراتالضريبيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعدادالفتراتالضريبيةToolStripMenuItem_DoubleClick);
            // 
            // جدولالأرقامالضريبيةToolStripMenuItem
            // 
            this.جدولالأرقامالضريبيةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولالأرقامالضريبيةToolStripMenuItem, "جدولالأرقامالضريبيةToolStripMenuItem");
            this.جدولالأرقامالضريبيةToolStripMenuItem.Name = "جدولالأرقامالضريبيةToolStripMenuItem";
            this.جدولالأرقامالضريبيةToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولالأرقامالضريبيةToolStripMenuItem_DoubleClick);
            // 
            // SalaryList
            // 
            this.SalaryList.DoubleClickEnabled = true;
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
            resources.ApplyResources(this.SalaryList, "SalaryList");
            this.SalaryList.Name = "SalaryList";
            this.SalaryList.DoubleClick += new System.EventHandler(this.SalaryList_DoubleClick);
            this.SalaryList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SalaryList_MouseDown);
            // 
            // جدولادخالالموطفينToolStripMenuItem
            // 
            this.جدولادخالالموطفينToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولادخالالموطفينToolStripMenuItem, "جدولادخالالموطفينToolStripMenuItem");
            this.جدولادخالالموطفينToolStripMenuItem.Name = "جدولادخالالموطفينToolStripMenuItem";
            this.جدولادخالالموطفينToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولادخالالموطفينToolStripMenuItem_DoubleClick);
            // 
            // بطاقاتالدوامToolStripMenuItem
            // 
            this.بطاقاتالدوامToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالدوامToolStripMenuItem, "بطاقاتالدوامToolStripMenuItem");
            this.بطاقاتالدوامToolStripMenuItem.Name = "بطاقاتالدوامToolStripMenuItem";
            this.بطاقاتالدوامToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالدوامToolStripMenuItem_DoubleClick);
            // 
            // استعراضبطاقاتالدوامToolStripMenuItem
            // 
            this.استعراضبطاقاتالدوامToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.استعراضبطاقاتالدوامToolStripMenuItem, "استعراضبطاقاتالدوامToolStripMenuItem");
            this.استعراضبطاقاتالدوامToolStripMenuItem.Name = "استعراضبطاقاتالدوامToolStripMenuItem";
            this.استعراضبطاقاتالدوامToolStripMenuItem.DoubleClick += new System.EventHandler(this.استعراضبطاقاتالدوامToolStripMenuItem_DoubleClick);
            // 
            // بطاقاتالدوامالشهريةToolStripMenuItem
            // 
            this.بطاقاتالدوامالشهريةToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.بطاقاتالدوامالشهريةToolStripMenuItem, "بطاقاتالدوامالشهريةToolStripMenuItem");
            this.بطاقاتالدوامالشهريةToolStripMenuItem.Name = "بطاقاتالدوامالشهريةToolStripMenuItem";
            this.بطاقاتالدوامالشهريةToolStripMenuItem.DoubleClick += new System.EventHandler(this.بطاقاتالدوامالشهريةToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // جدولدوامالموطفينToolStripMenuItem
            // 
            this.جدولدوامالموطفينToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولدوامالموطفينToolStripMenuItem, "جدولدوامالموطفينToolStripMenuItem");
            this.جدولدوامالموطفينToolStripMenuItem.Name = "جدولدوامالموطفينToolStripMenuItem";
            this.جدولدوامالموطفينToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولدوامالموطفينToolStripMenuItem_DoubleClick);
            // 
            // جدولالدواموالرواتبToolStripMenuItem
            // 
            this.جدولالدواموالرواتبToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولالدواموالرواتبToolStripMenuItem, "جدولالدواموالرواتبToolStripMenuItem");
            this.جدولالدواموالرواتبToolStripMenuItem.Name = "جدولالدواموالرواتبToolStripMenuItem";
            this.جدولالدواموالرواتبToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولالدواموالرواتبToolStripMenuItem_DoubleClick);
            // 
            // جدولالمشاريعوالدوامToolStripMenuItem
            // 
            this.جدولالمشاريعوالدوامToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولالمشاريعوالدوامToolStripMenuItem, "جدولالمشاريعوالدوامToolStripMenuItem");
            this.جدولالمشاريعوالدوامToolStripMenuItem.Name = "جدولالمشاريعوالدوامToolStripMenuItem";
            this.جدولالمشاريعوالدوامToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولالمشاريعوالدوامToolStripMenuItem_DoubleClick);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // اعداداتمحاسبةالرواتبToolStripMenuItem
            // 
            this.اعداداتمحاسبةالرواتبToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتمحاسبةالرواتبToolStripMenuItem, "اعداداتمحاسبةالرواتبToolStripMenuItem");
            this.اعداداتمحاسبةالرواتبToolStripMenuItem.Name = "اعداداتمحاسبةالرواتبToolStripMenuItem";
            this.اعداداتمحاسبةالرواتبToolStripMenuItem.DoubleClick += new System.EventHandler(this.اعداداتمحاسبةالرواتبToolStripMenuItem_DoubleClick);
            // 
            // توليدقيدالرواتبToolStripMenuItem
            // 
            this.توليدقيدالرواتبToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.توليدقيدالرواتبToolStripMenuItem, "توليدقيدالرواتبToolStripMenuItem");
            this.توليدقيدالرواتبToolStripMenuItem.Name = "توليدقيدالرواتبToolStripMenuItem";
            this.توليدقيدالرواتبToolStripMenuItem.DoubleClick += new System.EventHandler(this.توليدقيدالرواتبToolStripMenuItem_DoubleClick);
            // 
            // صرفالرواتبToolStripMenuItem
            // 
            this.صرفالرواتبToolStripMenuItem.DoubleClickEnabled = true;
            this.صرفالرواتبToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جدولصرفالرواتبToolStripMenuItem,
            this.توليدسنداتالصرفToolStripMenuItem});
            resources.ApplyResources(this.صرفالرواتبToolStripMenuItem, "صرفالرواتبToolStripMenuItem");
            this.صرفالرواتبToolStripMenuItem.Name = "صرفالرواتبToolStripMenuItem";
            this.صرفالرواتبToolStripMenuItem.DoubleClick += new System.EventHandler(this.صرفالرواتبToolStripMenuItem_DoubleClick);
            this.صرفالرواتبToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.صرفالرواتبToolStripMenuItem_MouseDown);
            // 
            // جدولصرفالرواتبToolStripMenuItem
            // 
            this.جدولصرفالرواتبToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.جدولصرفالرواتبToolStripMenuItem, "جدولصرفالرواتبToolStripMenuItem");
            this.جدولصرفالرواتبToolStripMenuItem.Name = "جدولصرفالرواتبToolStripMenuItem";
            this.جدولصرفالرواتبToolStripMenuItem.DoubleClick += new System.EventHandler(this.جدولصرفالرواتبToolStripMenuItem_DoubleClick);
            // 
            // توليدسنداتالصرفToolStripMenuItem
            // 
            this.توليدسنداتالصرفToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.توليدسنداتالصرفToolStripMenuItem, "توليدسنداتالصرفToolStripMenuItem");
            this.توليدسنداتالصرفToolStripMenuItem.Name = "توليدسنداتالصرفToolStripMenuItem";
            this.توليدسنداتالصرفToolStripMenuItem.DoubleClick += new System.EventHandler(this.توليدسنداتالصرفToolStripMenuItem_DoubleClick);
            // 
            // OtherList
            // 
            this.OtherList.DoubleClickEnabled = true;
            this.OtherList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.اعداداتالبرنامجToolStripMenuItem1,
            this.عرضجميعالمرفقاتToolStripMenuItem,
            this.طباعةجماعيةللمرفقاتToolStripMenuItem,
            this.toolStripMenuItem5});
            resources.ApplyResources(this.OtherList, "OtherList");
            this.OtherList.Name = "OtherList";
            this.OtherList.DoubleClick += new System.EventHandler(this.Other_DoubleClick);
            this.OtherList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OtherList_MouseDown);
            // 
            // اعداداتالبرنامجToolStripMenuItem1
            // 
            this.اعداداتالبرنامجToolStripMenuItem1.BackColor = System.Drawing.Color.White;
            this.اعداداتالبرنامجToolStripMenuItem1.DoubleClickEnabled = true;
            resources.ApplyResources(this.اعداداتالبرنامجToolStripMenuItem1, "اعداداتالبرنامجToolStripMenuItem1");
            this.اعداداتالبرنامجToolStripMenuItem1.Name = "اعداداتالبرنامجToolStripMenuItem1";
            this.اعداداتالبرنامجToolStripMenuItem1.DoubleClick += new System.EventHandler(this.اعداداتالبرنامجToolStripMenuItem1_DoubleClick);
            // 
            // عرضجميعالمرفقاتToolStripMenuItem
            // 
            this.عرضجميعالمرفقاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.عرضجميعالمرفقاتToolStripMenuItem, "عرضجميعالمرفقاتToolStripMenuItem");
            this.عرضجميعالمرفقاتToolStripMenuItem.Name = "عرضجميعالمرفقاتToolStripMenuItem";
            this.عرضجميعالمرفقاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.عرضجميعالمرفقاتToolStripMenuItem_DoubleClick);
            // 
            // طباعةجماعيةللمرفقاتToolStripMenuItem
            // 
            this.طباعةجماعيةللمرفقاتToolStripMenuItem.DoubleClickEnabled = true;
            resources.ApplyResources(this.طباعةجماعيةللمرفقاتToolStripMenuItem, "طباعةجماعيةللمرفقاتToolStripMenuItem");
            this.طباعةجماعيةللمرفقاتToolStripMenuItem.Name = "طباعةجماعيةللمرفقاتToolStripMenuItem";
            this.طباعةجماعيةللمرفقاتToolStripMenuItem.DoubleClick += new System.EventHandler(this.طباعةجماعيةللمرفقاتToolStripMenuItem_DoubleClick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DoubleClickEnabled = true;
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.DoubleClick += new System.EventHandler(this.toolStripMenuItem5_DoubleClick_1);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabControl2.Controls.Add(this.dataGridView1);
            this.tabControl2.Name = "tabControl2";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // btnEdit1
            // 
            resources.ApplyResources(this.btnEdit1, "btnEdit1");
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.TabStop = false;
            this.btnEdit1.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit1, resources.GetString("btnEdit1.ToolTip"));
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.Tag = "";
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPast
            // 
            resources.ApplyResources(this.btnPast, "btnPast");
            this.btnPast.Name = "btnPast";
            this.btnPast.TabStop = false;
            this.btnPast.Tag = "";
            this.toolTip1.SetToolTip(this.btnPast, resources.GetString("btnPast.ToolTip"));
            this.btnPast.UseVisualStyleBackColor = true;
            this.btnPast.Click += new System.EventHandler(this.btnPast_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.TabStop = false;
            this.btnCopy.Tag = "";
            this.toolTip1.SetToolTip(this.btnCopy, resources.GetString("btnCopy.ToolTip"));
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // frmMenuPermissions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPast);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnEdit1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmMenuPermissions";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenuPermissions_FormClosing);
            this.Load += new System.EventHandler(this.frmMenuPermissions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMenuPermissions_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmMenuPermissions_MouseClick);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
