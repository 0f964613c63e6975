/*
 * Declares the fields of a partial Windows Forms form: seven boolean flags that all start false,
 * one tool strip, a set of drop-down buttons and menu items, a panel, a data grid, several buttons
 * and a tooltip component. No methods or event handlers are declared among these fields, so
 * nothing here reads or sets the flags or wires the menu items together. Because the class is
 * partial, its other parts see these fields as members of the same class, and any code that uses
 * them relies on the exact names and types declared here. Fourteen of the fields are public; the
 * others can only be reached from inside the class.
 */
using System.IO;
using System.Windows.Forms;
using ALTENIX.PL;
using ALTENIX.BL;
using Ionic.Zip;
using Aladdin.HASP;

namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// The seven flags that follow are private instance state, one copy per open form. A C#
        /// bool field already defaults to false, so the explicit initialisers change nothing at run
        /// time. Any code that tests them sees false until something inside the class assigns true.
        /// </summary>
        private bool AccCheck = false;
        private bool FileCheck = false;
        private bool StochCheck = false;
        private bool ContCheck = false;
        /// <summary>
        /// These three flags use the spelling "Chic" instead of "Check". C# matches identifiers
        /// exactly, so every use must keep the spelling declared here, and renaming one means
        /// updating every reference in each part of the partial class.
        /// </summary>
        private bool TaxChic = false;
        private bool SalaryChic = false;
        private bool otherChic = false;
        /// <summary>
        /// This field is public, so any code holding a form instance can read it. That code can
        /// also assign a different ToolStrip to it, because it is a plain field and not a read-only
        /// property. Swapping the reference does not move any control that is already on the form.
        /// </summary>
        public System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// This is one of exactly four ToolStripDropDownButton fields here, the others being Acc,
        /// Stock and cont. A drop-down button holds its menu items in its DropDownItems collection.
        /// Each ToolStripMenuItem can also hold its own DropDownItems, which is how nested menu
        /// levels are built from the fields below.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton File;
        /// <summary>
        /// Field names in this class mix Latin and Arabic letters. C# accepts any Unicode letter in
        /// an identifier, so these compile as ordinary names, but they must be typed exactly,
        /// including every letter, when referenced elsewhere.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem فتحمعلوماتOPenDataToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// A ToolStripSeparator is only a visual divider between items; it raises no click and
        /// carries no command, so it needs no permission handling of its own.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem النسخالاحتياطيToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem استعادةالنسخالاحتياطيToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem استيرادمناكسلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem المحاسبةالماليةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالحساباتToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem محاسبةالمخزونToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem2;
        /// <summary>
        /// Public like the items above it, so outside code can toggle properties such as Enabled or
        /// Visible on it directly, without going through a method of this form.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem تفريغالمعلوماتDataDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تفريغالمحاسبةالماليةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تفريغالمخزونToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem الخروجمنالبرنامجToolStripMenuItem;
        /// <summary>
        /// The name suggests a tab control, but the declared type is Panel. Only Panel members are
        /// available through this field, so code that expects TabControl members such as TabPages
        /// will not compile against it.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        /// <summary>
        /// The data grid is public, so code outside the form can reach its rows, columns and data
        /// source directly.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Five Button fields are declared in this class: btnEdit1, btnSave, button1 here, and
        /// btnPast and btnCopy further down. Their click behaviour is attached elsewhere, so these
        /// declarations alone give them no action.
        /// </summary>
        private System.Windows.Forms.Button btnEdit1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Acc is a private drop-down button. Unlike TaxList, SalaryList and OtherList, it cannot
        /// be reached from outside the form.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton Acc;
        private System.Windows.Forms.ToolStripMenuItem البطاقاتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالحساباتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem شجرةالحساباتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولادخالالحساباتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem القيدالافتتاحيToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سنةماليةجديدةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اعداداتالمحاسبةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem دليلالعملاءToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem القيودالمحاسبيةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سندالقيدToolStripMenuItem;
        /// <summary>
        /// This field and الحسابالختامي below drop the ToolStripMenuItem suffix carried by most
        /// other names. Their type is the same, so only references by name are affected.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem استعراضسنداتالقيد;
        private System.Windows.Forms.ToolStripMenuItem يوميةالصندوقToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem الاشعاراتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem إشعاراتالقبضToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولإشعاراتالقبضToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem إشعاراتالصرفToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولإشعاراتالصرفToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem الشيكاتالمؤجلةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سندتحريرشيكاتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولسنداتالتحريرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem استعراضالشيكاتالمؤجلةToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem التقاريرالتفصيليةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem كشفحسابToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اليوميةالمفصلةToolStripMenuItem;
        /// <summary>
        /// Numbered names such as toolStripMenuItem9 say nothing about their place in the menu.
        /// Their position in the tree is set only by which DropDownItems collection they are added
        /// to, not by the number in the name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem ميزانالمراجعةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem الحسابالختامي;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Stock is the third drop-down button field. Its menu items are declared as separate
        /// fields rather than as a collection, so adding an item means declaring a field and adding
        /// it to the matching DropDownItems collection.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton Stock;
        private System.Windows.Forms.ToolStripMenuItem البطاقاتToolStripMenuItem1;
        /// <summary>
        /// The next two fields differ only in their trailing digit, and a third name of the same
        /// stem with suffix 2 appears earlier. They are three separate objects, so a property set
        /// on one does not affect the others.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالموادToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اعدادتالمستودعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem أرصدةالبدايةToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem فواتيرالمبيعاتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem فواتيرالمبيعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولفواتيرالمبيعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem مرتجعاتالمبيعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولمرتجعاتالمبيعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem فواتيرالمشترياتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem فواتيرالشراءToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولفواتيرالشراءToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem مرتجعاتالشراءToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولمرتجاتالشراءToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem سندتسليمToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سندتسليمToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem فوترةسنداتالتسليمToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولسنداتالتسليمToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem استيرادسنداتالتسليممنالبازارToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem تقاريرالموادToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حركةمادةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تقاريرالعملاءToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem موادعميلمحددToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        /// <summary>
        /// cont is the fourth and last drop-down button field. Its name starts with a lowercase
        /// letter, unlike File, Acc and Stock, and references must match that case exactly.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton cont;
        private System.Windows.Forms.ToolStripMenuItem المشاريعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتالمشاريعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقةمشروعToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem استاذالمشاريعالتحليليToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem استاذالمشاريعالتجميعيToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem مركزالكلفةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتمركزالكلفةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بطاقةالمركزToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem كشفحركةمركزكلفةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدولمراكزالكلفةToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem بطاقاتمركزالكلفةToolStripMenuItem1;
        /// <summary>
        /// A single ToolTip component can hold tip text for many controls through SetToolTip. Items
        /// on a ToolStrip do not use it; they show their own ToolTipText property instead.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// From here on, declarations use the short type names that the System.Windows.Forms using
        /// directive brings into scope. ToolStripMenuItem and
        /// System.Windows.Forms.ToolStripMenuItem name the same type, so the two styles are
        /// interchangeable.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem78;
        /// <summary>
        /// Public, like the File-group items above, so outside code can change this item's state
        /// directly.
        /// </summary>
        public ToolStripMenuItem الجلبمنقاعدةبياناتأخرىToolStripMenuItem;
        private ToolStripMenuItem بياناتالماليةToolStripMenuItem;
        private ToolStripMenuItem جلببطاقاتالحساباتToolStripMenuItem;
        private ToolStripMenuItem بياناتالمخزونToolStripMenuItem;
        private ToolStripMenuItem جلببطاقاتالموادToolStripMenuItem;
        private ToolStripMenuItem وحداتالقياسToolStripMenuItem;
        private ToolStripMenuItem جلبمشاريعالعملاءToolStripMenuItem1;
        private ToolStripMenuItem شيكاتالبدايةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem83;
        private ToolStripMenuItem فاتورةخدميةToolStripMenuItem;
        private ToolStripMenuItem التسعيرالخاصToolStripMenuItem;
        private ToolStripMenuItem الموادالمكافئةToolStripMenuItem;
        private ToolStripMenuItem أوامرالخزونToolStripMenuItem;
        private ToolStripMenuItem أمرمناقلةموادToolStripMenuItem;
        private ToolStripMenuItem أمرادخالToolStripMenuItem;
        private ToolStripMenuItem أمراخراجToolStripMenuItem;
        private ToolStripMenuItem الانتاجالصناعيToolStripMenuItem;
        private ToolStripMenuItem أمرانتاجToolStripMenuItem;
        private ToolStripMenuItem تقاريرالمستودعاتToolStripMenuItem;
        private ToolStripMenuItem أرصدةمسنودعمحددToolStripMenuItem;
        private ToolStripMenuItem تقاريرالمبيعاتToolStripMenuItem;
        private ToolStripMenuItem مبيعاتالموادالشهريةToolStripMenuItem;
        private ToolStripMenuItem مبيعاتالموادالماليةالشهريةToolStripMenuItem;
        private ToolStripMenuItem نتيجةالمشاريهToolStripMenuItem;
        private ToolStripMenuItem أرصدةبندودالكلفةToolStripMenuItem;
        private ToolStripMenuItem استلامموادToolStripMenuItem;
        private ToolStripMenuItem سنداستلامToolStripMenuItem;
        private ToolStripMenuItem فوترةسنداتالاستلامToolStripMenuItem;
        private ToolStripMenuItem فواتيرالموردينToolStripMenuItem;
        private ToolStripMenuItem فواتيرالموردينToolStripMenuItem1;
        /// <summary>
        /// TaxList, SalaryList and OtherList are public menu items with short Latin names. Because
        /// they are ToolStripMenuItem, each can own its own DropDownItems, so outside code can
        /// reach a whole submenu through one field.
        /// </summary>
        public ToolStripMenuItem TaxList;
        private ToolStripMenuItem الاقرارالضريبيToolStripMenuItem;
        private ToolStripMenuItem الضريبةعلىالمدخلاتToolStripMenuItem;
        private ToolStripMenuItem الضريبةعلىالمخرجاتToolStripMenuItem;
        private ToolStripMenuItem جدولادخالالحساباتالتجميعيةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem86;
        private ToolStripMenuItem جردسنداتالتسليمToolStripMenuItem;
        private ToolStripMenuItem قسمالمطالباتToolStripMenuItem;
        private ToolStripMenuItem المطالباتToolStripMenuItem;
        private ToolStripMenuItem استعراضالمطالباتToolStripMenuItem;
        private ToolStripMenuItem اليوميةالرسميةالعامةToolStripMenuItem;
        private ToolStripMenuItem الميزانياتالمحفوظةToolStripMenuItem;
        private ToolStripMenuItem بطاقاتالأطقمالتجميعيةToolStripMenuItem;
        private ToolStripMenuItem عروضالأسعارToolStripMenuItem;
        private ToolStripMenuItem عرضسعرToolStripMenuItem;
        private ToolStripMenuItem طلبياتالمبيعToolStripMenuItem;
        private ToolStripMenuItem طلبيةمبيعToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem104;
        private ToolStripMenuItem بطاقاتالانتاجالمعياريةToolStripMenuItem;
        private ToolStripMenuItem تحليلالانتاجالصناعيToolStripMenuItem;
        private ToolStripMenuItem مبيعاتعملامحددينToolStripMenuItem;
        private ToolStripMenuItem تقاريرالمشترياتToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem95;
        private ToolStripMenuItem toolStripMenuItem96;
        private ToolStripMenuItem جدولالموادوالصلاحياتToolStripMenuItem;
        private ToolStripMenuItem تقاريرالأرباحToolStripMenuItem;
        private ToolStripMenuItem أرباحالموادToolStripMenuItem;
        private ToolStripMenuItem أرباحالفواتيرToolStripMenuItem;
        private ToolStripMenuItem قسمالاستعارةToolStripMenuItem;
        private ToolStripMenuItem بطاقاتالاستعارةToolStripMenuItem;
        private ToolStripMenuItem استعراضبطاقاتالاستعارةToolStripMenuItem;
        private ToolStripMenuItem فوترةبطاقاتالاستعارةToolStripMenuItem;
        private ToolStripMenuItem توزيعالمصاريفعلىالمشاريعToolStripMenuItem;
        private ToolStripMenuItem نموذجاستردادالضريبةToolStripMenuItem;
        private ToolStripMenuItem صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem;
        private ToolStripMenuItem اعدادالفتراتالضريبيةToolStripMenuItem;
        private ToolStripMenuItem جدولالأرقامالضريبيةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem101;
        private ToolStripMenuItem toolStripMenuItem102;
        private ToolStripMenuItem toolStripMenuItem103;
        private ToolStripMenuItem toolStripMenuItem100;
        private ToolStripMenuItem toolStripMenuItem97;
        private ToolStripMenuItem toolStripMenuItem98;
        private ToolStripMenuItem toolStripMenuItem99;
        private ToolStripMenuItem أعمارالأرصدةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// Code that holds the form can read or replace this public field directly; replacing the
        /// reference does not move the item that is already shown in the menu.
        /// </summary>
        public ToolStripMenuItem SalaryList;
        private ToolStripMenuItem جدولادخالالموطفينToolStripMenuItem;
        private ToolStripMenuItem بطاقاتالدوامToolStripMenuItem;
        private ToolStripMenuItem استعراضبطاقاتالدوامToolStripMenuItem;
        private ToolStripMenuItem بطاقاتالدوامالشهريةToolStripMenuItem;
        /// <summary>
        /// Separator fields after this point are declared with the short type name. They behave the
        /// same as the fully qualified separators above.
        /// </summary>
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem جدولدوامالموطفينToolStripMenuItem;
        private ToolStripMenuItem جدولالدواموالرواتبToolStripMenuItem;
        private ToolStripMenuItem جدولالمشاريعوالدوامToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem اعداداتمحاسبةالرواتبToolStripMenuItem;
        private ToolStripMenuItem توليدقيدالرواتبToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem105;
        private ToolStripMenuItem toolStripMenuItem106;
        private ToolStripMenuItem toolStripMenuItem107;
        private ToolStripMenuItem toolStripMenuItem108;
        private ToolStripMenuItem الاشعاراتالماليةToolStripMenuItem;
        private ToolStripMenuItem الاشعاراتالمدينةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem111;
        private ToolStripMenuItem الاشعاراتالدائنةToolStripMenuItem;
        private ToolStripMenuItem استعراضالاشعاراتالدائنةToolStripMenuItem;
        private ToolStripMenuItem دفعاتالمشاريعToolStripMenuItem;
        private ToolStripMenuItem الدفعاتToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem110;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem تسويةالمخزونToolStripMenuItem;
        private ToolStripMenuItem نظامنقاطالعملاءToolStripMenuItem;
        private ToolStripMenuItem اعداداتنظامالنقاطToolStripMenuItem;
        private ToolStripMenuItem حركةالنقاطToolStripMenuItem;
        private ToolStripMenuItem العملاتToolStripMenuItem;
        private ToolStripMenuItem تعريفالعملاتToolStripMenuItem;
        private ToolStripMenuItem كشفحسابعدةعملاتToolStripMenuItem;
        private ToolStripMenuItem أرصدوالعملاتToolStripMenuItem;
        private ToolStripMenuItem تسويةفروقاتسعرصرفالعملاتToolStripMenuItem;
        private ToolStripMenuItem اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem;
        /// <summary>
        /// Third of the public list items with a Latin name. As with the others, external code can
        /// set Enabled or Visible on it and on any item in its DropDownItems.
        /// </summary>
        public ToolStripMenuItem OtherList;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem اعداداتالبرنامجToolStripMenuItem1;
        private ToolStripMenuItem عرضجميعالمرفقاتToolStripMenuItem;
        private ToolStripMenuItem طباعةجماعيةللمرفقاتToolStripMenuItem;
        private ToolStripMenuItem كشفحسابتحليليToolStripMenuItem;
        private ToolStripMenuItem الفواتيرToolStripMenuItem;
        private ToolStripMenuItem فاتورةشراءعملاتأجنبيةToolStripMenuItem;
        private ToolStripMenuItem فاتورةمبيععملاتأجنبيةToolStripMenuItem;
        private ToolStripMenuItem النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem;
        /// <summary>
        /// btnPast and btnCopy are private, so only code inside the class can wire or trigger them.
        /// Their action is not given by these declarations.
        /// </summary>
        private Button btnPast;
        private Button btnCopy;
        private ToolStripMenuItem الفواتيرالمستحقةToolStripMenuItem;
        private ToolStripMenuItem جدولالفواتيرالمستحقةToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem115;
        private ToolStripMenuItem قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem;
        private ToolStripMenuItem صافيالأرباحالشهريةToolStripMenuItem;
        /// <summary>
        /// CoponMain is declared as a ToolStripMenuItem, not a drop-down button, so it can only
        /// appear on screen as an item inside another item's DropDownItems collection, or in a menu
        /// strip.
        /// </summary>
        private ToolStripMenuItem CoponMain;
        private ToolStripMenuItem صرفالكوبوناتToolStripMenuItem;
        private ToolStripMenuItem تقريرحركةالكوبوناتToolStripMenuItem;
        private ToolStripMenuItem ميزانمراجعةالكوبوناتToolStripMenuItem;
        private ToolStripMenuItem موادالكوبوناتToolStripMenuItem;
        /// <summary>
        /// Like every menu item here, this field is only an object reference; a click does nothing
        /// unless a Click handler is attached to it.
        /// </summary>
        private ToolStripMenuItem الغاءToolStripMenuItem;
        private ToolStripMenuItem اعداداتنظامالكوبوناتToolStripMenuItem;
        private ToolStripMenuItem نتيجةبعضالمشاريعToolStripMenuItem;
        private ToolStripMenuItem صرفالرواتبToolStripMenuItem;
        private ToolStripMenuItem جدولصرفالرواتبToolStripMenuItem;
        private ToolStripMenuItem توليدسنداتالصرفToolStripMenuItem;
        private ToolStripMenuItem الضريبةالمدفوعةToolStripMenuItem;
        private ToolStripMenuItem شجرةالموادToolStripMenuItem;
        private ToolStripMenuItem تسديداتالفواتيرToolStripMenuItem;
        private ToolStripMenuItem طلبتوريدداخليToolStripMenuItem;
        private ToolStripMenuItem استعراضطلبياتالتوريدToolStripMenuItem;
        private ToolStripMenuItem مقاوليالباطنToolStripMenuItem;
        private ToolStripMenuItem عقودمقاوليالباطنToolStripMenuItem;
        private ToolStripMenuItem استعراضالعقودToolStripMenuItem;
        private ToolStripMenuItem المستخلصاتToolStripMenuItem;
        private ToolStripMenuItem استعراضالمستخلصاتToolStripMenuItem;
        /// <summary>
        /// The last four fields use numbered names that are not declared in numeric order: 131, 132
        /// and 133 come before 130. Declaration order has no effect on where an item appears, which
        /// depends only on the order in which it is added to a collection.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem131;
        private ToolStripMenuItem toolStripMenuItem132;
        private ToolStripMenuItem toolStripMenuItem133;
        /// <summary>
        /// Last field of the class in this part. Any new menu item needs its own field here, or a
        /// local variable, before it can be added to a DropDownItems collection and referenced by
        /// name.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem130;

    }
}
