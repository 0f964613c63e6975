/*
 * Loads the stored permission flags of the user selected in dataGridView1 into this form's menu
 * items, and switches the form into edit mode, when btnEdit1 is clicked. The same two gen calls
 * run first for the logged-in user from Settings.Default.User and then for the selected user. The
 * selected user's permissions are then read again, and columns 1 to 228 of the first row are
 * copied by position: 221 of them set a menu item's Checked state and seven set boolean fields.
 * Those seven fields then choose a check_box or Erase image for seven other items. The buttons and
 * the grid change state only after every value has loaded, so the selection cannot change while
 * btnSave is enabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using ALTENIX.Properties;

namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// The steps run in a fixed order: prepare the logged-in user's permissions, prepare the
        /// selected user's, read the selected row, fill the items, then set images and controls.
        /// Every value comes from the database, so clicking Edit again on the same row shows the
        /// stored state and discards any unsaved ticks.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            // This step runs for the logged-in user, not the selected one. A count of zero means
            // gen.get_menu_permmesions returned no rows for that name, and only then is
            // gen.add_user_permissions_to_empty called. When one or more rows exist, nothing is
            // added, so repeated clicks do not call the add method again for that user.
            if (gen.get_menu_permmesions(Settings.Default.User).Rows.Count == 0)
                gen.add_user_permissions_to_empty(Settings.Default.User);
            
            // This call runs on every click, whether or not a row was just added, and it runs
            // after the add call so that a freshly added row is also covered. The same
            // add-then-update pair is repeated below for the selected user.
            gen.update_null_permmision(Settings.Default.User);

            // The edit field is set before any of the reads below. If a later read or conversion
            // throws, edit stays 1 while btnEdit1, btnSave and the grid keep the states they had
            // before the click.
            edit = 1;
            // This table is replaced by the query result on the next statement.
            DataTable dt = new DataTable();

            // The user key is the formatted text of the first cell of the grid's current row, read
            // again in each of the following calls. CurrentRow must not be null here; with no
            // current row, the property access throws NullReferenceException before any database
            // call for the selected user.
            dt = gen.get_menu_permmesions(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString());

            // An empty result means no stored row exists for the selected user yet. Without the
            // add call, the later dt.Rows[0] access would throw IndexOutOfRangeException, because
            // the row collection would still be empty.
            if (dt.Rows.Count == 0)
            {
                // The user is keyed by the same cell text used in the query above, so a user shown
                // in the grid but missing from the permissions table gets a row here before it is
                // read.
                gen.add_user_permissions_to_empty(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString());
            }
            // This runs for every selected user, including one that already had a row. It must
            // come before the second query so that the values read below reflect the update.
            gen.update_null_permmision(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString());


            // The query is run again because the table from the first query can be out of date.
            // After an add, that table had zero rows. After the update, its cells may differ from
            // what is now stored. Reading again means Rows[0] reflects both calls.
            dt = gen.get_menu_permmesions(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString());

            // Mapping is purely by position: column n of the first row feeds exactly one target.
            // Column 0 is not read. Columns 1 through 228 are consumed in order, one per
            // statement. Inserting, removing or reordering a column in the query's result shifts
            // every later assignment onto the wrong item. The row needs at least 229 columns, or
            // the first missing index throws. Convert.ToBoolean on a string accepts only True or
            // False in any letter case, ignoring surrounding spaces. For example, "true" gives
            // true, while "1" or "0" throws FormatException. Any extra rows after the first are
            // ignored.
            النسخالاحتياطيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
            استعادةالنسخالاحتياطيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            بطاقاتالحساباتToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            بطاقاتمركزالكلفةToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
            بطاقاتالموادToolStripMenuItem2.Checked = Convert.ToBoolean(dt.Rows[0][5].ToString());
            تفريغالمحاسبةالماليةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][6].ToString());
            تفريغالمخزونToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][7].ToString());
            بطاقاتالحساباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
            شجرةالحساباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
            جدولادخالالحساباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][10].ToString());
            القيدالافتتاحيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][11].ToString());
            سنةماليةجديدةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][12].ToString());
            اعداداتالمحاسبةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][13].ToString());
            سندالقيدToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][14].ToString());
            استعراضسنداتالقيد.Checked = Convert.ToBoolean(dt.Rows[0][15].ToString());
            يوميةالصندوقToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][16].ToString());
            إشعاراتالقبضToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][17].ToString());
            جدولإشعاراتالقبضToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][18].ToString());
            إشعاراتالصرفToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][19].ToString());
            جدولإشعاراتالصرفToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][20].ToString());
            سندتحريرشيكاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][21].ToString());
            جدولسنداتالتحريرToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][22].ToString());
            استعراضالشيكاتالمؤجلةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][23].ToString());
            كشفحسابToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][24].ToString());
            اليوميةالمفصلةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][25].ToString());
            toolStripMenuItem14.Checked = Convert.ToBoolean(dt.Rows[0][26].ToString());
            ميزانالمراجعةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][27].ToString());
            الحسابالختامي.Checked = Convert.ToBoolean(dt.Rows[0][28].ToString());
            بطاقاتالمشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][29].ToString());
            بطاقةمشروعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][30].ToString());
            استاذالمشاريعالتحليليToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][31].ToString());
            استاذالمشاريعالتجميعيToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][32].ToString());
            بطاقاتمركزالكلفةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][33].ToString());
            بطاقةالمركزToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][34].ToString());
            كشفحركةمركزكلفةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][35].ToString());
            جدولمراكزالكلفةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][36].ToString());
            دليلالعملاءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][37].ToString());
            // Index 38 is the first of seven columns stored in a boolean field instead of a
            // Checked property. This value does not show on any menu item directly; it is used
            // below to pick the image for File.
            FileCheck = Convert.ToBoolean(dt.Rows[0][38].ToString());
            المحاسبةالماليةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][39].ToString());
            محاسبةالمخزونToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][40].ToString());
            تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][41].ToString());
            // Index 42 goes into the AccCheck field, which selects the Acc image further down,
            // rather than ticking a menu item.
            AccCheck = Convert.ToBoolean(dt.Rows[0][42].ToString());
            البطاقاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][43].ToString());
            القيودالمحاسبيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][44].ToString());
            الشيكاتالمؤجلةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][45].ToString());
            الاشعاراتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][46].ToString());
            التقاريرالتفصيليةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][47].ToString());
            toolStripMenuItem9.Checked = Convert.ToBoolean(dt.Rows[0][48].ToString());
            المشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][49].ToString());
            مركزالكلفةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][50].ToString());
            // Index 51 fills StochCheck, which later decides the Stock image. Note the field's
            // spelling when matching it to the image block below.
            StochCheck = Convert.ToBoolean(dt.Rows[0][51].ToString());
            البطاقاتToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][52].ToString());
            فواتيرالمبيعاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][53].ToString());
            فواتيرالمشترياتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][54].ToString());
            سندتسليمToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][55].ToString());
            تقاريرالموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][56].ToString());
            تقاريرالعملاءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][57].ToString());
            toolStripMenuItem26.Checked = Convert.ToBoolean(dt.Rows[0][58].ToString());
            بطاقاتالموادToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][59].ToString());
            بطاقاتالموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][60].ToString());
            اعدادتالمستودعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][61].ToString());
            أرصدةالبدايةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][62].ToString());
            فواتيرالمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][63].ToString());
            جدولفواتيرالمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][64].ToString());
            مرتجعاتالمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][65].ToString());
            جدولمرتجعاتالمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][66].ToString());
            فواتيرالشراءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][67].ToString());
            جدولفواتيرالشراءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][68].ToString());
            مرتجعاتالشراءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][69].ToString());
            جدولمرتجاتالشراءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][70].ToString());
            سندتسليمToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][71].ToString());
            فوترةسنداتالتسليمToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][72].ToString());
            جدولسنداتالتسليمToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][73].ToString());
            استيرادسنداتالتسليممنالبازارToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][74].ToString());
            toolStripMenuItem27.Checked = Convert.ToBoolean(dt.Rows[0][75].ToString());
            // Index 76 fills ContCheck, which drives the image of the cont item below.
            ContCheck = Convert.ToBoolean(dt.Rows[0][76].ToString());
            toolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][77].ToString());
            toolStripMenuItem78.Checked = Convert.ToBoolean(dt.Rows[0][78].ToString());
            شيكاتالبدايةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][79].ToString());
            بياناتالماليةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][80].ToString());
            جلببطاقاتالحساباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][81].ToString());
            بياناتالمخزونToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][82].ToString());
            جلببطاقاتالموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][83].ToString());
            وحداتالقياسToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][84].ToString());
            جلبمشاريعالعملاءToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][85].ToString());
            toolStripMenuItem83.Checked = Convert.ToBoolean(dt.Rows[0][86].ToString());
            فاتورةخدميةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][87].ToString());
            التسعيرالخاصToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][88].ToString());
            الموادالمكافئةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][89].ToString());
            أوامرالخزونToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][90].ToString());
            أمرمناقلةموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][91].ToString());
            أمرادخالToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][92].ToString());
            أمراخراجToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][93].ToString());
            الانتاجالصناعيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][94].ToString());
            أمرانتاجToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][95].ToString());
            حركةمادةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][96].ToString());
            موادعميلمحددToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][97].ToString());
            تقاريرالمستودعاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][98].ToString());
            أرصدةمسنودعمحددToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][99].ToString());
            تقاريرالمبيعاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][100].ToString());
            مبيعاتالموادالشهريةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][101].ToString());
            مبيعاتالموادالماليةالشهريةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][102].ToString());
            نتيجةالمشاريهToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][103].ToString());
            أرصدةبندودالكلفةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][104].ToString());
            استلامموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][105].ToString());
            سنداستلامToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][106].ToString());
            فواتيرالموردينToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][107].ToString());
            فوترةسنداتالاستلامToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][108].ToString());
            فواتيرالموردينToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][109].ToString());
            الاقرارالضريبيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][110].ToString());
            الضريبةعلىالمدخلاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][111].ToString());
            الضريبةعلىالمخرجاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][112].ToString());
            // Index 113 fills TaxChic, used for the TaxList image. Items after this point keep the
            // one-column-per-statement order, so column 114 maps to the following line.
            TaxChic = Convert.ToBoolean(dt.Rows[0][113].ToString());
            جدولادخالالحساباتالتجميعيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][114].ToString());
            toolStripMenuItem86.Checked = Convert.ToBoolean(dt.Rows[0][115].ToString());
            جردسنداتالتسليمToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][116].ToString());
            toolStripMenuItem101.Checked = Convert.ToBoolean(dt.Rows[0][117].ToString());
            toolStripMenuItem102.Checked = Convert.ToBoolean(dt.Rows[0][118].ToString());
            toolStripMenuItem103.Checked = Convert.ToBoolean(dt.Rows[0][119].ToString());
            toolStripMenuItem100.Checked = Convert.ToBoolean(dt.Rows[0][120].ToString());
            أعمارالأرصدةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][121].ToString());
            بطاقاتالأطقمالتجميعيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][122].ToString());
            عروضالأسعارToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][123].ToString());
            عرضسعرToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][124].ToString());
            toolStripMenuItem3.Checked = Convert.ToBoolean(dt.Rows[0][125].ToString());
            طلبياتالمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][126].ToString());
            طلبيةمبيعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][127].ToString());
            toolStripMenuItem104.Checked = Convert.ToBoolean(dt.Rows[0][128].ToString());
            بطاقاتالانتاجالمعياريةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][129].ToString());
            تحليلالانتاجالصناعيToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][130].ToString());
            مبيعاتعملامحددينToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][131].ToString());
            تقاريرالمشترياتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][132].ToString());
            toolStripMenuItem95.Checked = Convert.ToBoolean(dt.Rows[0][133].ToString());
            toolStripMenuItem96.Checked = Convert.ToBoolean(dt.Rows[0][134].ToString());
            جدولالموادوالصلاحياتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][135].ToString());
            تقاريرالأرباحToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][136].ToString());
            أرباحالموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][137].ToString());
            أرباحالفواتيرToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][138].ToString());
            قسمالاستعارةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][139].ToString());
            بطاقاتالاستعارةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][140].ToString());
            استعراضبطاقاتالاستعارةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][141].ToString());
            فوترةبطاقاتالاستعارةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][142].ToString());
            صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][143].ToString());
            توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][144].ToString());
            نموذجاستردادالضريبةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][145].ToString());
            جدولالأرقامالضريبيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][146].ToString());
            اعدادالفتراتالضريبيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][147].ToString());
            اليوميةالرسميةالعامةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][148].ToString());
            قسمالمطالباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][149].ToString());
            المطالباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][150].ToString());
            استعراضالمطالباتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][151].ToString());
            toolStripMenuItem97.Checked = Convert.ToBoolean(dt.Rows[0][152].ToString());
            toolStripMenuItem98.Checked = Convert.ToBoolean(dt.Rows[0][153].ToString());
            toolStripMenuItem99.Checked = Convert.ToBoolean(dt.Rows[0][154].ToString());
            toolStripMenuItem106.Checked = Convert.ToBoolean(dt.Rows[0][155].ToString());
            toolStripMenuItem107.Checked = Convert.ToBoolean(dt.Rows[0][156].ToString());
            toolStripMenuItem108.Checked = Convert.ToBoolean(dt.Rows[0][157].ToString());
            toolStripMenuItem105.Checked = Convert.ToBoolean(dt.Rows[0][158].ToString());
            // Index 159 fills SalaryChic, which later selects the SalaryList image.
            SalaryChic = Convert.ToBoolean(dt.Rows[0][159].ToString());
            جدولادخالالموطفينToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][160].ToString());
            بطاقاتالدوامToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][161].ToString());
            استعراضبطاقاتالدوامToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][162].ToString());
            بطاقاتالدوامالشهريةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][163].ToString());
            جدولدوامالموطفينToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][164].ToString());
            جدولالدواموالرواتبToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][165].ToString());
            جدولالمشاريعوالدوامToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][166].ToString());
            اعداداتمحاسبةالرواتبToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][167].ToString());
            توليدقيدالرواتبToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][168].ToString());
            الاشعاراتالماليةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][169].ToString());
            الاشعاراتالمدينةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][170].ToString());
            toolStripMenuItem111.Checked = Convert.ToBoolean(dt.Rows[0][171].ToString());
            الاشعاراتالدائنةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][172].ToString());
            استعراضالاشعاراتالدائنةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][173].ToString());
            دفعاتالمشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][174].ToString());
            الدفعاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][175].ToString());
            toolStripMenuItem110.Checked = Convert.ToBoolean(dt.Rows[0][176].ToString());
            الميزانياتالمحفوظةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][177].ToString());
            كشفحسابتحليليToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][178].ToString());
            العملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][179].ToString());
            تعريفالعملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][180].ToString());
            كشفحسابعدةعملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][181].ToString());
            أرصدوالعملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][182].ToString());
            تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][183].ToString());
            اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][184].ToString());
            // Index 185 fills otherChic, the last of the seven field columns. It drives the
            // OtherList image. From here to the end, every column again sets a Checked property.
            otherChic = Convert.ToBoolean(dt.Rows[0][185].ToString());
            اعداداتالبرنامجToolStripMenuItem1.Checked = Convert.ToBoolean(dt.Rows[0][186].ToString());
            عرضجميعالمرفقاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][187].ToString());
            طباعةجماعيةللمرفقاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][188].ToString());
            toolStripMenuItem5.Checked = Convert.ToBoolean(dt.Rows[0][189].ToString());
            toolStripMenuItem17.Checked = Convert.ToBoolean(dt.Rows[0][190].ToString());
            تسويةالمخزونToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][191].ToString());
            نظامنقاطالعملاءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][192].ToString());
            اعداداتنظامالنقاطToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][193].ToString());
            حركةالنقاطToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][194].ToString());
            الفواتيرToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][195].ToString());
            فاتورةشراءعملاتأجنبيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][196].ToString());
            فاتورةمبيععملاتأجنبيةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][197].ToString());
            النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][198].ToString());
            الفواتيرالمستحقةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][199].ToString());
            جدولالفواتيرالمستحقةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][200].ToString());
            toolStripMenuItem115.Checked = Convert.ToBoolean(dt.Rows[0][201].ToString());
            قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][202].ToString());
            صافيالأرباحالشهريةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][203].ToString());
            // Index 204 targets CoponMain. It is still a positional Checked assignment like its
            // neighbours, despite the different naming pattern.
            CoponMain.Checked = Convert.ToBoolean(dt.Rows[0][204].ToString());
            صرفالكوبوناتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][205].ToString());
            تقريرحركةالكوبوناتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][206].ToString());
            ميزانمراجعةالكوبوناتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][207].ToString());
            موادالكوبوناتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][208].ToString());
            الغاءToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][209].ToString());
            اعداداتنظامالكوبوناتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][210].ToString());
            نتيجةبعضالمشاريعToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][211].ToString());
            الضريبةالمدفوعةToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][212].ToString());
            صرفالرواتبToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][213].ToString());
            جدولصرفالرواتبToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][214].ToString());
            توليدسنداتالصرفToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][215].ToString());
            شجرةالموادToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][216].ToString());
            طلبتوريدداخليToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][217].ToString());
            استعراضطلبياتالتوريدToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][218].ToString());
            تسديداتالفواتيرToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][219].ToString());
            toolStripMenuItem130.Checked = Convert.ToBoolean(dt.Rows[0][220].ToString());
            toolStripMenuItem131.Checked = Convert.ToBoolean(dt.Rows[0][221].ToString());
            toolStripMenuItem132.Checked = Convert.ToBoolean(dt.Rows[0][222].ToString());
            toolStripMenuItem133.Checked = Convert.ToBoolean(dt.Rows[0][223].ToString());
            مقاوليالباطنToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][224].ToString());
            عقودمقاوليالباطنToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][225].ToString());
            استعراضالعقودToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][226].ToString());
            المستخلصاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][227].ToString());
            // Index 228 is the last column read. A column added after it in the result would be
            // ignored here until a matching statement is added at index 229.
            استعراضالمستخلصاتToolStripMenuItem.Checked = Convert.ToBoolean(dt.Rows[0][228].ToString());

            // Each of the seven fields read above picks between two resources: check_box when
            // true, Erase when false. For example, a stored True at index 42 shows check_box on
            // Acc. These images are reassigned on every Edit click, so they always match the row
            // just read.
            if (AccCheck)
                Acc.Image = Properties.Resources.check_box;
            else
                Acc.Image = Properties.Resources.Erase;
            // File here is the form's own member, not System.IO.File. C# name lookup finds a
            // member of the enclosing class before a type imported through a using directive, so
            // .Image resolves against the form's item. The image follows the value read from
            // column 38.
            if (FileCheck)
                File.Image = Properties.Resources.check_box;
            else
                File.Image = Properties.Resources.Erase;
            // The Stock image follows StochCheck from column 51, using the same true-to-check_box
            // rule.
            if (StochCheck)
                Stock.Image = Properties.Resources.check_box;
            else
                Stock.Image = Properties.Resources.Erase;
            // The cont image follows ContCheck from column 76. The this qualifier has no effect on
            // lookup here; cont is a member of the form either way.
            if (ContCheck)
                this.cont.Image = Properties.Resources.check_box;
            else
                this.cont.Image = Properties.Resources.Erase;
            // TaxList shows check_box only when column 113 held True; otherwise it shows Erase.
            if (TaxChic)
                this.TaxList.Image = Properties.Resources.check_box;
            else
                this.TaxList.Image = Properties.Resources.Erase;
            // SalaryList reflects column 159 through SalaryChic.
            if (SalaryChic)
                this.SalaryList.Image = Properties.Resources.check_box;
            else
                this.SalaryList.Image = Properties.Resources.Erase;
            // OtherList reflects column 185 through otherChic, which is the last of the seven
            // image choices.
            if (otherChic)
                this.OtherList.Image = Properties.Resources.check_box;
            else
                this.OtherList.Image = Properties.Resources.Erase;
            // The control changes come after all reads and conversions. If an exception occurs
            // above, none of them happen and the form keeps its previous layout.
            toolStrip2.Visible = true;
            // Disabling btnEdit1 stops a second load from running over the values the user is now
            // editing.
            btnEdit1.Enabled = false;
            // btnSave is enabled only at this point, after the permission row has fully loaded
            // into the items and fields.
            btnSave.Enabled = true;
            // Disabling the grid keeps its current row fixed. The first cell of that row is the
            // only user key this handler used, so any code that reads the grid while editing still
            // sees the same user.
            dataGridView1.Enabled = false;
            // btnCopy is hidden for the duration of edit mode, together with btnPast on the next
            // statement. Both return only through code that shows them again.
            btnCopy.Visible = false;
            // btnPast is hidden together with btnCopy, so neither is available while edit mode is
            // on.
            btnPast.Visible = false;
        }
    }
}
