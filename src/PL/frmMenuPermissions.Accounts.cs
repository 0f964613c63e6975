/*
 * Edits and stores which menu commands are enabled for the record selected in dataGridView1. Each
 * checkable ToolStripMenuItem on the form's menu strip stands for one command. Double-clicking a
 * leaf item flips its Checked flag. Double-clicking a group header sets the header and its direct
 * children to the same new state. Right-clicking a header closes its drop-down. btnSave_Click
 * sends the selected row's key and every flag, in a fixed order, to gen.update_menu_permesion and
 * returns the form to view mode. The edit field is the shared mode flag: button1_Click reads it to
 * decide between leaving edit mode and closing the form, and close_menu tidies any open drop-downs
 * after each mode change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Saves the flags shown on the menu strip for the selected grid row, then switches back to
        /// view mode by resetting the same controls that the confirmed branch of button1_Click
        /// resets.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Arguments are positional, so their order must match the parameter list of
            // update_menu_permesion; inserting or removing one item shifts every argument after it
            // onto the wrong parameter. The first argument is the formatted text of cell 0 of
            // dataGridView1.CurrentRow, so a current row must exist. Along with the Checked
            // values, the list carries FileCheck, AccCheck, StochCheck, ContCheck, TaxChic,
            // SalaryChic and otherChic. This method reads those seven values but never assigns
            // them.
            gen.update_menu_permesion(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(), النسخالاحتياطيToolStripMenuItem.Checked, استعادةالنسخالاحتياطيToolStripMenuItem.Checked,
            بطاقاتالحساباتToolStripMenuItem1.Checked, بطاقاتمركزالكلفةToolStripMenuItem1.Checked, بطاقاتالموادToolStripMenuItem2.Checked,
            تفريغالمحاسبةالماليةToolStripMenuItem.Checked, تفريغالمخزونToolStripMenuItem.Checked, بطاقاتالحساباتToolStripMenuItem.Checked, شجرةالحساباتToolStripMenuItem.Checked,
            جدولادخالالحساباتToolStripMenuItem.Checked, القيدالافتتاحيToolStripMenuItem.Checked, سنةماليةجديدةToolStripMenuItem.Checked, اعداداتالمحاسبةToolStripMenuItem.Checked,
            سندالقيدToolStripMenuItem.Checked, استعراضسنداتالقيد.Checked, يوميةالصندوقToolStripMenuItem.Checked, إشعاراتالقبضToolStripMenuItem.Checked,
            جدولإشعاراتالقبضToolStripMenuItem.Checked, إشعاراتالصرفToolStripMenuItem.Checked, جدولإشعاراتالصرفToolStripMenuItem.Checked, سندتحريرشيكاتToolStripMenuItem.Checked,
            جدولسنداتالتحريرToolStripMenuItem.Checked, استعراضالشيكاتالمؤجلةToolStripMenuItem.Checked, كشفحسابToolStripMenuItem.Checked, اليوميةالمفصلةToolStripMenuItem.Checked, toolStripMenuItem14.Checked,
            ميزانالمراجعةToolStripMenuItem.Checked, الحسابالختامي.Checked, بطاقاتالمشاريعToolStripMenuItem.Checked, بطاقةمشروعToolStripMenuItem.Checked, استاذالمشاريعالتحليليToolStripMenuItem1.Checked, استاذالمشاريعالتجميعيToolStripMenuItem1.Checked,
            بطاقاتمركزالكلفةToolStripMenuItem.Checked, بطاقةالمركزToolStripMenuItem.Checked, كشفحركةمركزكلفةToolStripMenuItem.Checked, جدولمراكزالكلفةToolStripMenuItem.Checked,
            دليلالعملاءToolStripMenuItem.Checked, FileCheck, المحاسبةالماليةToolStripMenuItem.Checked, محاسبةالمخزونToolStripMenuItem1.Checked, تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked,
            AccCheck, البطاقاتToolStripMenuItem.Checked, القيودالمحاسبيةToolStripMenuItem.Checked, الشيكاتالمؤجلةToolStripMenuItem.Checked, الاشعاراتToolStripMenuItem.Checked,
            التقاريرالتفصيليةToolStripMenuItem.Checked, toolStripMenuItem9.Checked, المشاريعToolStripMenuItem.Checked, مركزالكلفةToolStripMenuItem.Checked, StochCheck,
            البطاقاتToolStripMenuItem1.Checked, فواتيرالمبيعاتToolStripMenuItem.Checked, فواتيرالمشترياتToolStripMenuItem.Checked, سندتسليمToolStripMenuItem.Checked, تقاريرالموادToolStripMenuItem.Checked,
            تقاريرالعملاءToolStripMenuItem.Checked, toolStripMenuItem26.Checked, بطاقاتالموادToolStripMenuItem1.Checked, بطاقاتالموادToolStripMenuItem.Checked, اعدادتالمستودعToolStripMenuItem.Checked, أرصدةالبدايةToolStripMenuItem.Checked,
            فواتيرالمبيعToolStripMenuItem.Checked, جدولفواتيرالمبيعToolStripMenuItem.Checked, مرتجعاتالمبيعToolStripMenuItem.Checked, جدولمرتجعاتالمبيعToolStripMenuItem.Checked,
            فواتيرالشراءToolStripMenuItem.Checked, جدولفواتيرالشراءToolStripMenuItem.Checked, مرتجعاتالشراءToolStripMenuItem.Checked, جدولمرتجاتالشراءToolStripMenuItem.Checked,
            سندتسليمToolStripMenuItem1.Checked, فوترةسنداتالتسليمToolStripMenuItem.Checked, جدولسنداتالتسليمToolStripMenuItem.Checked, استيرادسنداتالتسليممنالبازارToolStripMenuItem.Checked, toolStripMenuItem27.Checked, ContCheck, toolStripMenuItem1.Checked,
            toolStripMenuItem78.Checked, شيكاتالبدايةToolStripMenuItem.Checked, بياناتالماليةToolStripMenuItem.Checked, جلببطاقاتالحساباتToolStripMenuItem.Checked, بياناتالمخزونToolStripMenuItem.Checked,
            جلببطاقاتالموادToolStripMenuItem.Checked, وحداتالقياسToolStripMenuItem.Checked, جلبمشاريعالعملاءToolStripMenuItem1.Checked, toolStripMenuItem83.Checked, فاتورةخدميةToolStripMenuItem.Checked, التسعيرالخاصToolStripMenuItem.Checked,
            الموادالمكافئةToolStripMenuItem.Checked, أوامرالخزونToolStripMenuItem.Checked, أمرمناقلةموادToolStripMenuItem.Checked, أمرادخالToolStripMenuItem.Checked, أمراخراجToolStripMenuItem.Checked,
            الانتاجالصناعيToolStripMenuItem.Checked, أمرانتاجToolStripMenuItem.Checked,
            حركةمادةToolStripMenuItem.Checked, موادعميلمحددToolStripMenuItem.Checked, تقاريرالمستودعاتToolStripMenuItem.Checked, أرصدةمسنودعمحددToolStripMenuItem.Checked, تقاريرالمبيعاتToolStripMenuItem.Checked, مبيعاتالموادالشهريةToolStripMenuItem.Checked,
            مبيعاتالموادالماليةالشهريةToolStripMenuItem.Checked, نتيجةالمشاريهToolStripMenuItem.Checked, أرصدةبندودالكلفةToolStripMenuItem.Checked, استلامموادToolStripMenuItem.Checked, سنداستلامToolStripMenuItem.Checked,
            فواتيرالموردينToolStripMenuItem.Checked, فوترةسنداتالاستلامToolStripMenuItem.Checked, فواتيرالموردينToolStripMenuItem1.Checked, الاقرارالضريبيToolStripMenuItem.Checked,
            الضريبةعلىالمدخلاتToolStripMenuItem.Checked, الضريبةعلىالمخرجاتToolStripMenuItem.Checked, TaxChic, جدولادخالالحساباتالتجميعيةToolStripMenuItem.Checked, toolStripMenuItem86.Checked,
            جردسنداتالتسليمToolStripMenuItem.Checked, toolStripMenuItem101.Checked, toolStripMenuItem102.Checked, toolStripMenuItem103.Checked, toolStripMenuItem100.Checked, أعمارالأرصدةToolStripMenuItem.Checked,
            بطاقاتالأطقمالتجميعيةToolStripMenuItem.Checked, عروضالأسعارToolStripMenuItem.Checked, عرضسعرToolStripMenuItem.Checked, toolStripMenuItem3.Checked,
            طلبياتالمبيعToolStripMenuItem.Checked, طلبيةمبيعToolStripMenuItem.Checked, toolStripMenuItem104.Checked, بطاقاتالانتاجالمعياريةToolStripMenuItem.Checked, 
            تحليلالانتاجالصناعيToolStripMenuItem.Checked, مبيعاتعملامحددينToolStripMenuItem.Checked, تقاريرالمشترياتToolStripMenuItem.Checked,
            toolStripMenuItem95.Checked, toolStripMenuItem96.Checked, جدولالموادوالصلاحياتToolStripMenuItem.Checked, تقاريرالأرباحToolStripMenuItem.Checked, أرباحالموادToolStripMenuItem.Checked,
            أرباحالفواتيرToolStripMenuItem.Checked, قسمالاستعارةToolStripMenuItem.Checked, بطاقاتالاستعارةToolStripMenuItem.Checked, استعراضبطاقاتالاستعارةToolStripMenuItem.Checked,
            فوترةبطاقاتالاستعارةToolStripMenuItem.Checked, صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Checked,
            توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked, نموذجاستردادالضريبةToolStripMenuItem.Checked, جدولالأرقامالضريبيةToolStripMenuItem.Checked, اعدادالفتراتالضريبيةToolStripMenuItem.Checked,
            اليوميةالرسميةالعامةToolStripMenuItem.Checked, قسمالمطالباتToolStripMenuItem.Checked, المطالباتToolStripMenuItem.Checked, استعراضالمطالباتToolStripMenuItem.Checked,
            toolStripMenuItem97.Checked, toolStripMenuItem98.Checked, toolStripMenuItem99.Checked, toolStripMenuItem106.Checked, toolStripMenuItem107.Checked,
            toolStripMenuItem108.Checked, toolStripMenuItem105.Checked, SalaryChic, جدولادخالالموطفينToolStripMenuItem.Checked, بطاقاتالدوامToolStripMenuItem.Checked, استعراضبطاقاتالدوامToolStripMenuItem.Checked,
            بطاقاتالدوامالشهريةToolStripMenuItem.Checked, جدولدوامالموطفينToolStripMenuItem.Checked, جدولالدواموالرواتبToolStripMenuItem.Checked, جدولالمشاريعوالدوامToolStripMenuItem.Checked, 
            اعداداتمحاسبةالرواتبToolStripMenuItem.Checked, توليدقيدالرواتبToolStripMenuItem.Checked, الاشعاراتالماليةToolStripMenuItem.Checked, الاشعاراتالمدينةToolStripMenuItem.Checked, toolStripMenuItem111.Checked,
            الاشعاراتالدائنةToolStripMenuItem.Checked, استعراضالاشعاراتالدائنةToolStripMenuItem.Checked, دفعاتالمشاريعToolStripMenuItem.Checked, الدفعاتToolStripMenuItem.Checked,
            toolStripMenuItem110.Checked, الميزانياتالمحفوظةToolStripMenuItem.Checked, كشفحسابتحليليToolStripMenuItem.Checked, العملاتToolStripMenuItem.Checked, تعريفالعملاتToolStripMenuItem.Checked,
            كشفحسابعدةعملاتToolStripMenuItem.Checked, أرصدوالعملاتToolStripMenuItem.Checked, تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked, اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked, otherChic,
            اعداداتالبرنامجToolStripMenuItem1.Checked, عرضجميعالمرفقاتToolStripMenuItem.Checked, طباعةجماعيةللمرفقاتToolStripMenuItem.Checked, toolStripMenuItem5.Checked, toolStripMenuItem17.Checked, تسويةالمخزونToolStripMenuItem.Checked,
            نظامنقاطالعملاءToolStripMenuItem.Checked, اعداداتنظامالنقاطToolStripMenuItem.Checked, حركةالنقاطToolStripMenuItem.Checked, الفواتيرToolStripMenuItem.Checked, فاتورةشراءعملاتأجنبيةToolStripMenuItem.Checked,
            فاتورةمبيععملاتأجنبيةToolStripMenuItem.Checked, النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Checked, الفواتيرالمستحقةToolStripMenuItem.Checked, جدولالفواتيرالمستحقةToolStripMenuItem.Checked, toolStripMenuItem115.Checked, 
            قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked, صافيالأرباحالشهريةToolStripMenuItem.Checked, CoponMain.Checked, صرفالكوبوناتToolStripMenuItem.Checked, تقريرحركةالكوبوناتToolStripMenuItem.Checked, 
            ميزانمراجعةالكوبوناتToolStripMenuItem.Checked, موادالكوبوناتToolStripMenuItem.Checked, الغاءToolStripMenuItem.Checked, اعداداتنظامالكوبوناتToolStripMenuItem.Checked, 
            نتيجةبعضالمشاريعToolStripMenuItem.Checked, الضريبةالمدفوعةToolStripMenuItem.Checked, صرفالرواتبToolStripMenuItem.Checked, جدولصرفالرواتبToolStripMenuItem.Checked, توليدسنداتالصرفToolStripMenuItem.Checked, 
            شجرةالموادToolStripMenuItem.Checked, طلبتوريدداخليToolStripMenuItem.Checked, استعراضطلبياتالتوريدToolStripMenuItem.Checked, تسديداتالفواتيرToolStripMenuItem.Checked, toolStripMenuItem130.Checked, 
            toolStripMenuItem131.Checked, toolStripMenuItem132.Checked, toolStripMenuItem133.Checked, مقاوليالباطنToolStripMenuItem.Checked, عقودمقاوليالباطنToolStripMenuItem.Checked, 
            استعراضالعقودToolStripMenuItem.Checked, المستخلصاتToolStripMenuItem.Checked, استعراضالمستخلصاتToolStripMenuItem.Checked
            );
            // Clearing edit to 0 after the save makes button1_Click close the form directly next
            // time instead of asking to discard changes.
            edit = 0;
            // The edit button becomes available again and save is turned off, so the form cannot
            // save twice without a new edit.
            btnEdit1.Enabled = true;
            btnSave.Enabled = false;
            // The grid is enabled again so another row can be picked; while editing it stays
            // disabled, which keeps CurrentRow fixed on the row being saved.
            dataGridView1.Enabled = true;
            // toolStrip2 is hidden in view mode, matching the state set by frmMenuPermissions_Load
            // and by the discard path in button1_Click.
            toolStrip2.Visible = false;
            // Copy and paste are offered only outside edit mode; this line restores them.
            btnCopy.Visible = true; btnPast.Visible = true;
            // Closes any drop-down still open from editing, so the menu strip is left collapsed.
            close_menu();
        }

        /// <summary>
        /// A click on the form surface outside the menu collapses all drop-downs through
        /// close_menu.
        /// </summary>
        private void frmMenuPermissions_MouseClick(object sender, MouseEventArgs e)
        {
            close_menu();
        }

        /// <summary>
        /// Closes the drop-down of each top-level menu and each group item by name. A new submenu
        /// must be added to this list, or it can stay open after saving, discarding or clicking the
        /// form.
        /// </summary>
        void close_menu()
        {
            //الملف
            File.DropDown.Close();
            // The first lines close the top-level File menu and the submenus under it, such as the
            // import, data-deletion and tax groups, before moving on to the accounts tree.
            SalaryList.DropDown.Close();
            استيرادمناكسلToolStripMenuItem.DropDown.Close();
            المحاسبةالماليةToolStripMenuItem.DropDown.Close(); 
            محاسبةالمخزونToolStripMenuItem1.DropDown.Close(); 
            تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown.Close();
            TaxList.DropDown.Close();
            //الحسابات
            Acc.DropDown.Close();

            //بطاقات الحسابات
            البطاقاتToolStripMenuItem.DropDown.Close();

            //القيود المحاسبية
            القيودالمحاسبيةToolStripMenuItem.DropDown.Close();

            //الشيكات المؤجلة
            الشيكاتالمؤجلةToolStripMenuItem.DropDown.Close();

            //الاشعارات
            الاشعاراتToolStripMenuItem.DropDown.Close();

            //تقارير التفاصيل
            التقاريرالتفصيليةToolStripMenuItem.DropDown.Close();
            // toolStripMenuItem9 has no descriptive name but is a group with its own drop-down, so
            // it is closed here and also in Acc_MouseDown.
            toolStripMenuItem9.DropDown.Close();

            //بطاقة المشاريع
            المشاريعToolStripMenuItem.DropDown.Close();

            //بطاقة مركز الكلفة
            مركزالكلفةToolStripMenuItem.DropDown.Close();



            //بطاقات المشاريع
            cont.DropDown.Close();
            //قائمة المساخزن
            Stock.DropDown.Close();

            //بطاقات المواد
            البطاقاتToolStripMenuItem1.DropDown.Close();

            //فواتير المبيعات
            فواتيرالمبيعاتToolStripMenuItem.DropDown.Close();

            //فواتير الشراء
            فواتيرالمشترياتToolStripMenuItem.DropDown.Close();

            //سند تسليم
            سندتسليمToolStripMenuItem.DropDown.Close();

            //تقارير المواد
            تقاريرالموادToolStripMenuItem.DropDown.Close();

            //تقارير العملاء
            تقاريرالعملاءToolStripMenuItem.DropDown.Close();

            //تفريغ المعلومات
            toolStripMenuItem26.DropDown.Close();
            // toolStripMenuItem1 is closed next to the data-deletion group; it is another
            // generically named group that needs explicit closing.
            toolStripMenuItem1.DropDown.Close();
            //الجلب من قاعدة بيانات أخرى
            الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown.Close();
            // Both data groups under the fetch-from-another-database menu are closed after their
            // parent.
            بياناتالماليةToolStripMenuItem.DropDown.Close();

            // This closes the second data group under the same parent menu.
            بياناتالمخزونToolStripMenuItem.DropDown.Close();

            //أوامر الخزون
            أوامرالخزونToolStripMenuItem.DropDown.Close();
            //الانتاج الصناعي
            الانتاجالصناعيToolStripMenuItem.DropDown.Close();

            //تقارير المستودعات
            تقاريرالمستودعاتToolStripMenuItem.DropDown.Close();
            //تقارير المبيعات
            تقاريرالمبيعاتToolStripMenuItem.DropDown.Close();

            //استلام مواد
            استلامموادToolStripMenuItem.DropDown.Close();

            //فواتير الموردين
            فواتيرالموردينToolStripMenuItem.DropDown.Close(); 

            // toolStripMenuItem97 is a generically named group whose Checked value is also sent by
            // btnSave_Click, so it is both a permission and a container.
            toolStripMenuItem97.DropDown.Close();
            //عروض الاسعار
            عروضالأسعارToolStripMenuItem.DropDown.Close();
            //طلبيات المبيع
            طلبياتالمبيعToolStripMenuItem.DropDown.Close();
            //تقارير الارباح
            تقاريرالأرباحToolStripMenuItem.DropDown.Close();
            //قسم الاستعارة
            قسمالاستعارةToolStripMenuItem.DropDown.Close();
            //تقارير المشتريات
            تقاريرالمشترياتToolStripMenuItem.DropDown.Close();

            // toolStripMenuItem106 is closed here as its own group; it is likewise one of the
            // flags passed to update_menu_permesion.
            toolStripMenuItem106.DropDown.Close();

            //الاشعارات المالية
            الاشعاراتالماليةToolStripMenuItem.DropDown.Close();

            //دفعات المشاريع
            دفعاتالمشاريعToolStripMenuItem.DropDown.Close();

            //قسم المطالبات
            قسمالمطالباتToolStripMenuItem.DropDown.Close();

            // toolStripMenuItem17 is closed individually; its Checked state is passed in the save
            // call next to the other settings items.
            toolStripMenuItem17.DropDown.Close();

            //نظام نقاط العملاء
            نظامنقاطالعملاءToolStripMenuItem.DropDown.Close();

            //العملات
            العملاتToolStripMenuItem.DropDown.Close();

            //أعمال أخرى
            OtherList.DropDown.Close();

            //الفواتير الأجنبية
            الفواتيرToolStripMenuItem.DropDown.Close();

            // CoponMain is the coupon group's header; its Checked value is saved, and its
            // drop-down must be closed like the other named groups.
            CoponMain.DropDown.Close();
            
            //صرف الرواتب
            صرفالرواتبToolStripMenuItem.DropDown.Close();

            //مقاولي الباطن
            مقاوليالباطنToolStripMenuItem.DropDown.Close(); 
        }

        /// <summary>
        /// Exit button with two modes. In edit mode (edit == 1) it asks before throwing away the
        /// session. Otherwise it closes the form at once.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {

                // Bilingual prompt, shown in the dialog held in btn with black text on the system
                // button-face color.
                btn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                // ShowDialog blocks until the prompt is dismissed; btn.select is read only after
                // it returns.
                btn.ShowDialog();
                // A select value of 1 leaves edit mode without calling update_menu_permesion. The
                // Checked flags remain as they are on screen. Any other value keeps the user in
                // edit mode with nothing changed.
                if (btn.select == 1)
                {
                    edit = 0;
                    btnEdit1.Enabled = true;
                    btnSave.Enabled = false;
                    dataGridView1.Enabled = true;
                    toolStrip2.Visible = false;
                    btnCopy.Visible = true; btnPast.Visible = true;
                    close_menu();
                }
                else
                { }
            }
            else Close();
        }

        /// <summary>
        /// Runs once when the form loads. It brings the window forward, maximises it, lets the form
        /// see key presses first, fills the data through load(), and then hides the editing
        /// toolbar.
        /// </summary>
        private void frmMenuPermissions_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's own key handlers receive keystrokes before the focused
            // child control does.
            KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // The Acc header gets the check_box image from the project resources.
            Acc.Image = global::ALTENIX.Properties.Resources.check_box;
            // load() runs before toolStrip2 is hidden, so the form opens in view mode whatever
            // load() leaves visible.
            load();
            toolStrip2.Visible = false;
        }

        /// <summary>
        /// Group toggle. If the header is unchecked, the header and each direct child become
        /// checked. Otherwise all of them become unchecked. Example: header off with children on,
        /// off, on → after a double-click, all four are on; after another, all four are off.
        /// </summary>
        private void البطاقاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!البطاقاتToolStripMenuItem.Checked)
            {
                البطاقاتToolStripMenuItem.Checked = true;
                // Each entry in DropDownItems is cast to ToolStripMenuItem. A separator or any
                // other item type in this drop-down would throw InvalidCastException.
                foreach (object i in البطاقاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    // Only direct children change; items inside a nested submenu keep their own
                    // flags.
                    item.Checked = true;

                }
            }
            else
            {
                البطاقاتToolStripMenuItem.Checked = false;
                foreach (object i in البطاقاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// Leaf toggle. Double-clicking flips this item's Checked flag; the parent header's flag is
        /// not recalculated.
        /// </summary>
        private void بطاقاتالحساباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!بطاقاتالحساباتToolStripMenuItem.Checked)
            {
                بطاقاتالحساباتToolStripMenuItem.Checked = true;

            }
            else
            {
                بطاقاتالحساباتToolStripMenuItem.Checked = false;


            }
        }

        /// <summary>
        /// A right-click on this group header closes its drop-down, so right-clicking does not
        /// leave the submenu open.
        /// </summary>
        private void البطاقاتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                البطاقاتToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Right-clicking the Acc header collapses Acc and each accounts-related group listed
        /// below. This is a subset of close_menu that leaves the other top-level menus alone.
        /// </summary>
        private void Acc_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Acc.DropDown.Close();
                البطاقاتToolStripMenuItem.DropDown.Close();
                القيودالمحاسبيةToolStripMenuItem.DropDown.Close();
                الشيكاتالمؤجلةToolStripMenuItem.DropDown.Close();
                الاشعاراتToolStripMenuItem.DropDown.Close();
                التقاريرالتفصيليةToolStripMenuItem.DropDown.Close();
                toolStripMenuItem9.DropDown.Close();
                المشاريعToolStripMenuItem.DropDown.Close();
                مركزالكلفةToolStripMenuItem.DropDown.Close();
                قسمالمطالباتToolStripMenuItem.DropDown.Close();
                الفواتيرToolStripMenuItem.DropDown.Close();
            }
        }

        /// <summary>
        /// Double-click flips this item only; like the other leaf toggles, nothing else on the menu
        /// is touched.
        /// </summary>
        private void شجرةالحساباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!شجرةالحساباتToolStripMenuItem.Checked)
            {
                شجرةالحساباتToolStripMenuItem.Checked = true;

            }
            else
            {
                شجرةالحساباتToolStripMenuItem.Checked = false;


            }
        }

        /// <summary>
        /// Same one-item flip; the new state reaches storage only when btnSave_Click runs.
        /// </summary>
        private void جدولادخالالحساباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولادخالالحساباتToolStripMenuItem.Checked)
            {
                جدولادخالالحساباتToolStripMenuItem.Checked = true;

            }
            else
            {
                جدولادخالالحساباتToolStripMenuItem.Checked = false;


            }
        }

        /// <summary>
        /// Flips this item's flag; its Checked value is one of the positional arguments in the save
        /// call.
        /// </summary>
        private void القيدالافتتاحيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!القيدالافتتاحيToolStripMenuItem.Checked)
            {
                القيدالافتتاحيToolStripMenuItem.Checked = true;

            }
            else
            {
                القيدالافتتاحيToolStripMenuItem.Checked = false;


            }
        }

        /// <summary>
        /// One-item toggle; changing it has no effect on the group it sits in.
        /// </summary>
        private void سنةماليةجديدةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!سنةماليةجديدةToolStripMenuItem.Checked)
            {
                سنةماليةجديدةToolStripMenuItem.Checked = true;

            }
            else
            {
                سنةماليةجديدةToolStripMenuItem.Checked = false;


            }
        }

        /// <summary>
        /// Flips this item; an if/else on Checked gives the same result as negating the flag.
        /// </summary>
        private void اعداداتالمحاسبةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!اعداداتالمحاسبةToolStripMenuItem.Checked)
            {
                اعداداتالمحاسبةToolStripMenuItem.Checked = true;

            }
            else
            {
                اعداداتالمحاسبةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// One-item toggle for this directory item.
        /// </summary>
        private void دليلالعملاءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!دليلالعملاءToolStripMenuItem.Checked)
            {
                دليلالعملاءToolStripMenuItem.Checked = true;

            }
            else
            {
                دليلالعملاءToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// One-item toggle; it is independent of the group toggle for its parent, which overwrites
        /// it when that runs.
        /// </summary>
        private void سندالقيدToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!سندالقيدToolStripMenuItem.Checked)
            {
                سندالقيدToolStripMenuItem.Checked = true;

            }
            else
            {
                سندالقيدToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// This item has no ToolStripMenuItem suffix, but it toggles the same way and is sent by
        /// name in the save call.
        /// </summary>
        private void استعراضسنداتالقيد_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضسنداتالقيد.Checked)
            {
                استعراضسنداتالقيد.Checked = true;

            }
            else
            {
                استعراضسنداتالقيد.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void يوميةالصندوقToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!يوميةالصندوقToolStripMenuItem.Checked)
            {
                يوميةالصندوقToolStripMenuItem.Checked = true;

            }
            else
            {
                يوميةالصندوقToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item; the deferred-cheque group toggle below resets it to match the
        /// header if it is one of that group's direct children.
        /// </summary>
        private void سندتحريرشيكاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!سندتحريرشيكاتToolStripMenuItem.Checked)
            {
                سندتحريرشيكاتToolStripMenuItem.Checked = true;

            }
            else
            {
                سندتحريرشيكاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void جدولسنداتالتحريرToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولسنداتالتحريرToolStripMenuItem.Checked)
            {
                جدولسنداتالتحريرToolStripMenuItem.Checked = true;

            }
            else
            {
                جدولسنداتالتحريرToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void استعراضالشيكاتالمؤجلةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضالشيكاتالمؤجلةToolStripMenuItem.Checked)
            {
                استعراضالشيكاتالمؤجلةToolStripMenuItem.Checked = true;

            }
            else
            {
                استعراضالشيكاتالمؤجلةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item; a group double-click on its parent sets it back to the header's
        /// new state.
        /// </summary>
        private void إشعاراتالقبضToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!إشعاراتالقبضToolStripMenuItem.Checked)
            {
                إشعاراتالقبضToolStripMenuItem.Checked = true;

            }
            else
            {
                إشعاراتالقبضToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void جدولإشعاراتالقبضToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولإشعاراتالقبضToolStripMenuItem.Checked)
            {
                جدولإشعاراتالقبضToolStripMenuItem.Checked = true;

            }
            else
            {
                جدولإشعاراتالقبضToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void إشعاراتالصرفToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!إشعاراتالصرفToolStripMenuItem.Checked)
            {
                إشعاراتالصرفToolStripMenuItem.Checked = true;

            }
            else
            {
                إشعاراتالصرفToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void جدولإشعاراتالصرفToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولإشعاراتالصرفToolStripMenuItem.Checked)
            {
                جدولإشعاراتالصرفToolStripMenuItem.Checked = true;

            }
            else
            {
                جدولإشعاراتالصرفToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void كشفحسابToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!كشفحسابToolStripMenuItem.Checked)
            {
                كشفحسابToolStripMenuItem.Checked = true;

            }
            else
            {
                كشفحسابToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void اليوميةالمفصلةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!اليوميةالمفصلةToolStripMenuItem.Checked)
            {
                اليوميةالمفصلةToolStripMenuItem.Checked = true;

            }
            else
            {
                اليوميةالمفصلةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// toolStripMenuItem14 has no descriptive name and is toggled and saved like the named
        /// leaves.
        /// </summary>
        private void toolStripMenuItem14_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem14.Checked)
            {
                toolStripMenuItem14.Checked = true;

            }
            else
            {
                toolStripMenuItem14.Checked = false;
            }
        }

        /// <summary>
        /// Flips only this item.
        /// </summary>
        private void ميزانالمراجعةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!ميزانالمراجعةToolStripMenuItem.Checked)
            {
                ميزانالمراجعةToolStripMenuItem.Checked = true;

            }
            else
            {
                ميزانالمراجعةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Like استعراضسنداتالقيد, this item lacks the usual suffix but follows the same one-item
        /// toggle.
        /// </summary>
        private void الحسابالختامي_DoubleClick(object sender, EventArgs e)
        {
            if (!الحسابالختامي.Checked)
            {
                الحسابالختامي.Checked = true;

            }
            else
            {
                الحسابالختامي.Checked = false;
            }
        }

        /// <summary>
        /// Group toggle for this header. The header and its direct children all take the opposite
        /// of the header's current state. A non-menu item among the children would fail the cast.
        /// </summary>
        private void القيودالمحاسبيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!القيودالمحاسبيةToolStripMenuItem.Checked)
            {
                القيودالمحاسبيةToolStripMenuItem.Checked = true;
                // The children are set after the header, so the header's old value picks the
                // direction for the whole group.
                foreach (object i in القيودالمحاسبيةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;
                    item.Checked = true;

                }
            }
            else
            {
                القيودالمحاسبيةToolStripMenuItem.Checked = false;
                foreach (object i in القيودالمحاسبيةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// Group toggle using the same rule: the header's old Checked value decides whether every
        /// direct child is checked or cleared.
        /// </summary>
        private void الشيكاتالمؤجلةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الشيكاتالمؤجلةToolStripMenuItem.Checked)
            {
                الشيكاتالمؤجلةToolStripMenuItem.Checked = true;
                // Children follow the header regardless of their own earlier state, so a partly
                // checked group becomes uniform.
                foreach (object i in الشيكاتالمؤجلةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;
                    item.Checked = true;

                }
            }
            else
            {
                الشيكاتالمؤجلةToolStripMenuItem.Checked = false;
                foreach (object i in الشيكاتالمؤجلةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// Group toggle for this header; only its direct children are changed.
        /// </summary>
        private void الاشعاراتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الاشعاراتToolStripMenuItem.Checked)
            {
                الاشعاراتToolStripMenuItem.Checked = true;
                // The loop changes only the Checked flags; the menu state is stored when
                // btnSave_Click runs.
                foreach (object i in الاشعاراتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;
                    item.Checked = true;

                }
            }
            else
            {
                الاشعاراتToolStripMenuItem.Checked = false;
                foreach (object i in الاشعاراتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// Group toggle for this header; direct children take the header's new state.
        /// </summary>
        private void التقاريرالتفصيليةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!التقاريرالتفصيليةToolStripMenuItem.Checked)
            {
                التقاريرالتفصيليةToolStripMenuItem.Checked = true;
                foreach (object i in التقاريرالتفصيليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;
                    item.Checked = true;

                }
            }
            else
            {
                التقاريرالتفصيليةToolStripMenuItem.Checked = false;
                foreach (object i in التقاريرالتفصيليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// Group toggle for the generically named toolStripMenuItem9, following the same
        /// header-then-children order.
        /// </summary>
        private void toolStripMenuItem9_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem9.Checked)
            {
                toolStripMenuItem9.Checked = true;
                // Each entry in DropDownItems must be a ToolStripMenuItem for the cast to succeed.
                foreach (object i in toolStripMenuItem9.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;
                    item.Checked = true;

                }
            }
            else
            {
                toolStripMenuItem9.Checked = false;
                foreach (object i in toolStripMenuItem9.DropDownItems)
                {
                    ToolStripMenuItem item;
                    item = (ToolStripMenuItem)i;

                    item.Checked = false;

                }
            }
        }

        /// <summary>
        /// A right-click on this header closes only its own drop-down; a left-click keeps the
        /// normal open behaviour.
        /// </summary>
        private void القيودالمحاسبيةToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                القيودالمحاسبيةToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Same right-click rule for this group header.
        /// </summary>
        private void الشيكاتالمؤجلةToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                الشيكاتالمؤجلةToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Same right-click rule for this group header; no other menus are affected.
        /// </summary>
        private void الاشعاراتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                الاشعاراتToolStripMenuItem.DropDown.Close();
        }
    }
}
