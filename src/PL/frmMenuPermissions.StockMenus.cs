using System;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    partial class frmMenuPermissions
    {
        private void التقاريرالتفصيليةToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.التقاريرالتفصيليةToolStripMenuItem.DropDown.Close();
        }
        private void toolStripMenuItem9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.toolStripMenuItem9.DropDown.Close();
        }

        private void Acc_DoubleClick(object sender, EventArgs e)
        {
            if (AccCheck == true)
            {
                AccCheck = false;
                Acc.Image = ALTENIX.Properties.Resources.Erase;
                this.البطاقاتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.البطاقاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.القيودالمحاسبيةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.القيودالمحاسبيةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.الشيكاتالمؤجلةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.الشيكاتالمؤجلةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.الاشعاراتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.الاشعاراتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.التقاريرالتفصيليةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.التقاريرالتفصيليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.toolStripMenuItem9.Checked = false;
                foreach (var toolStripMenu in this.toolStripMenuItem9.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.المشاريعToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.المشاريعToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.مركزالكلفةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.مركزالكلفةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.قسمالمطالباتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.قسمالمطالباتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.الاشعاراتالماليةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.الاشعاراتالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.العملاتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.العملاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.الفواتيرToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.الفواتيرToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.فاتورةخدميةToolStripMenuItem.Checked = false;
                this.الحسابالختامي.Checked = false;
                this.الميزانياتالمحفوظةToolStripMenuItem.Checked = false;
                this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked = false;
                this.صافيالأرباحالشهريةToolStripMenuItem.Checked = false;
            }
            else
            {
                AccCheck = true;
                Acc.Image = ALTENIX.Properties.Resources.check_box;
                this.البطاقاتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.البطاقاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.القيودالمحاسبيةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.القيودالمحاسبيةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.الشيكاتالمؤجلةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.الشيكاتالمؤجلةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.الاشعاراتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.الاشعاراتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.التقاريرالتفصيليةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.التقاريرالتفصيليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.toolStripMenuItem9.Checked = true;
                foreach (var toolStripMenu in this.toolStripMenuItem9.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.المشاريعToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.المشاريعToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.مركزالكلفةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.مركزالكلفةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.قسمالمطالباتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.قسمالمطالباتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.الاشعاراتالماليةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.الاشعاراتالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.العملاتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.العملاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.الفواتيرToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.الفواتيرToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.فاتورةخدميةToolStripMenuItem.Checked = true;
                this.الحسابالختامي.Checked = true;
                this.الميزانياتالمحفوظةToolStripMenuItem.Checked = true;
                this.قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked = true;
                this.صافيالأرباحالشهريةToolStripMenuItem.Checked = true;
            }
        }

        private void النسخالاحتياطيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.النسخالاحتياطيToolStripMenuItem.Checked == false)
            {
                this.النسخالاحتياطيToolStripMenuItem.Checked = true;
            }
            else
            {
                this.النسخالاحتياطيToolStripMenuItem.Checked = false;
            }
        }

        private void استعادةالنسخالاحتياطيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.استعادةالنسخالاحتياطيToolStripMenuItem.Checked == false)
            {
                this.استعادةالنسخالاحتياطيToolStripMenuItem.Checked = true;
            }
            else
            {
                this.استعادةالنسخالاحتياطيToolStripMenuItem.Checked = false;
            }
        }
        private void بطاقاتالحساباتToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (this.بطاقاتالحساباتToolStripMenuItem1.Checked == false)
            {
                this.بطاقاتالحساباتToolStripMenuItem1.Checked = true;
            }
            else
            {
                this.بطاقاتالحساباتToolStripMenuItem1.Checked = false;
            }
        }
        private void بطاقاتالموادToolStripMenuItem2_DoubleClick(object sender, EventArgs e)
        {
            if (this.بطاقاتالموادToolStripMenuItem2.Checked == false)
            {
                this.بطاقاتالموادToolStripMenuItem2.Checked = true;
            }
            else
            {
                this.بطاقاتالموادToolStripMenuItem2.Checked = false;
            }
        }
        private void استيرادمناكسلToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.استيرادمناكسلToolStripMenuItem.DropDown.Close();
                this.المحاسبةالماليةToolStripMenuItem.DropDown.Close();
                this.محاسبةالمخزونToolStripMenuItem1.DropDown.Close();
            }
        }
        private void المحاسبةالماليةToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.المحاسبةالماليةToolStripMenuItem.DropDown.Close();
        }
        private void محاسبةالمخزونToolStripMenuItem1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.محاسبةالمخزونToolStripMenuItem1.DropDown.Close();
        }
        private void تفريغالمعلوماتDataDeleteToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown.Close();
        }
        private void File_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.File.DropDown.Close();
                this.استيرادمناكسلToolStripMenuItem.DropDown.Close();
                this.المحاسبةالماليةToolStripMenuItem.DropDown.Close();
                this.محاسبةالمخزونToolStripMenuItem1.DropDown.Close();
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown.Close();
                this.الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown.Close();
                this.بياناتالماليةToolStripMenuItem.DropDown.Close();
                this.بياناتالمخزونToolStripMenuItem.DropDown.Close();
                this.toolStripMenuItem97.DropDown.Close();
            }
        }
        private void المحاسبةالماليةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.المحاسبةالماليةToolStripMenuItem.Checked == false)
            {
                this.المحاسبةالماليةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.المحاسبةالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.المحاسبةالماليةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.المحاسبةالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void محاسبةالمخزونToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (this.محاسبةالمخزونToolStripMenuItem1.Checked == false)
            {
                this.محاسبةالمخزونToolStripMenuItem1.Checked = true;
                foreach (var toolStripMenu in this.محاسبةالمخزونToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.محاسبةالمخزونToolStripMenuItem1.Checked = false;
                foreach (var toolStripMenu in this.محاسبةالمخزونToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void تفريغالمعلوماتDataDeleteToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked == false)
            {
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void File_DoubleClick(object sender, EventArgs e)
        {
            if (FileCheck == true)
            {
                this.File.Image = ALTENIX.Properties.Resources.Erase;
                FileCheck = false;
                this.المحاسبةالماليةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.المحاسبةالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.محاسبةالمخزونToolStripMenuItem1.Checked = false;
                foreach (var toolStripMenu in this.محاسبةالمخزونToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.toolStripMenuItem1.Checked = false;
                foreach (var toolStripMenu in this.toolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.النسخالاحتياطيToolStripMenuItem.Checked = false;
                this.استعادةالنسخالاحتياطيToolStripMenuItem.Checked = false;
                this.بياناتالماليةToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.بياناتالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.بياناتالمخزونToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.بياناتالمخزونToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
                this.toolStripMenuItem97.Checked = false;
                foreach (var toolStripMenu in this.toolStripMenuItem97.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
            else
            {
                this.File.Image = ALTENIX.Properties.Resources.check_box;
                FileCheck = true;
                this.المحاسبةالماليةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.المحاسبةالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.محاسبةالمخزونToolStripMenuItem1.Checked = true;
                foreach (var toolStripMenu in this.محاسبةالمخزونToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.toolStripMenuItem1.Checked = true;
                foreach (var toolStripMenu in this.toolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.تفريغالمعلوماتDataDeleteToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.النسخالاحتياطيToolStripMenuItem.Checked = true;
                this.استعادةالنسخالاحتياطيToolStripMenuItem.Checked = true;
                this.بياناتالماليةToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.بياناتالماليةToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.بياناتالمخزونToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.بياناتالمخزونToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
                this.toolStripMenuItem97.Checked = true;
                foreach (var toolStripMenu in this.toolStripMenuItem97.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
        }

        private void بطاقاتالموادToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (this.بطاقاتالموادToolStripMenuItem1.Checked == false)
            {
                this.بطاقاتالموادToolStripMenuItem1.Checked = true;
            }
            else
            {
                this.بطاقاتالموادToolStripMenuItem1.Checked = false;
            }
        }
        private void بطاقاتالموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.بطاقاتالموادToolStripMenuItem.Checked == false)
            {
                this.بطاقاتالموادToolStripMenuItem.Checked = true;
            }
            else
            {
                this.بطاقاتالموادToolStripMenuItem.Checked = false;
            }
        }
        private void اعدادتالمستودعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.اعدادتالمستودعToolStripMenuItem.Checked == false)
            {
                this.اعدادتالمستودعToolStripMenuItem.Checked = true;
            }
            else
            {
                this.اعدادتالمستودعToolStripMenuItem.Checked = false;
            }
        }
        private void أرصدةالبدايةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.أرصدةالبدايةToolStripMenuItem.Checked == false)
            {
                this.أرصدةالبدايةToolStripMenuItem.Checked = true;
            }
            else
            {
                this.أرصدةالبدايةToolStripMenuItem.Checked = false;
            }
        }

        private void فواتيرالمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.فواتيرالمبيعToolStripMenuItem.Checked == false)
            {
                this.فواتيرالمبيعToolStripMenuItem.Checked = true;
            }
            else
            {
                this.فواتيرالمبيعToolStripMenuItem.Checked = false;
            }
        }

        private void جدولفواتيرالمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.جدولفواتيرالمبيعToolStripMenuItem.Checked == false)
            {
                this.جدولفواتيرالمبيعToolStripMenuItem.Checked = true;
            }
            else
            {
                this.جدولفواتيرالمبيعToolStripMenuItem.Checked = false;
            }
        }
        private void مرتجعاتالمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.مرتجعاتالمبيعToolStripMenuItem.Checked == false)
            {
                this.مرتجعاتالمبيعToolStripMenuItem.Checked = true;
            }
            else
            {
                this.مرتجعاتالمبيعToolStripMenuItem.Checked = false;
            }
        }
        private void جدولمرتجعاتالمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.جدولمرتجعاتالمبيعToolStripMenuItem.Checked == false)
            {
                this.جدولمرتجعاتالمبيعToolStripMenuItem.Checked = true;
            }
            else
            {
                this.جدولمرتجعاتالمبيعToolStripMenuItem.Checked = false;
            }
        }

        private void فواتيرالشراءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.فواتيرالشراءToolStripMenuItem.Checked == false)
            {
                this.فواتيرالشراءToolStripMenuItem.Checked = true;
            }
            else
            {
                this.فواتيرالشراءToolStripMenuItem.Checked = false;
            }
        }

        private void جدولفواتيرالشراءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.جدولفواتيرالشراءToolStripMenuItem.Checked == false)
            {
                this.جدولفواتيرالشراءToolStripMenuItem.Checked = true;
            }
            else
            {
                this.جدولفواتيرالشراءToolStripMenuItem.Checked = false;
            }
        }
        private void مرتجعاتالشراءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.مرتجعاتالشراءToolStripMenuItem.Checked == false)
            {
                this.مرتجعاتالشراءToolStripMenuItem.Checked = true;
            }
            else
            {
                this.مرتجعاتالشراءToolStripMenuItem.Checked = false;
            }
        }
        private void جدولمرتجاتالشراءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.جدولمرتجاتالشراءToolStripMenuItem.Checked == false)
            {
                this.جدولمرتجاتالشراءToolStripMenuItem.Checked = true;
            }
            else
            {
                this.جدولمرتجاتالشراءToolStripMenuItem.Checked = false;
            }
        }

        private void سندتسليمToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (this.سندتسليمToolStripMenuItem1.Checked == false)
            {
                this.سندتسليمToolStripMenuItem1.Checked = true;
            }
            else
            {
                this.سندتسليمToolStripMenuItem1.Checked = false;
            }
        }

        private void فوترةسنداتالتسليمToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.فوترةسنداتالتسليمToolStripMenuItem.Checked == false)
            {
                this.فوترةسنداتالتسليمToolStripMenuItem.Checked = true;
            }
            else
            {
                this.فوترةسنداتالتسليمToolStripMenuItem.Checked = false;
            }
        }
        private void جدولسنداتالتسليمToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.جدولسنداتالتسليمToolStripMenuItem.Checked == false)
            {
                this.جدولسنداتالتسليمToolStripMenuItem.Checked = true;
            }
            else
            {
                this.جدولسنداتالتسليمToolStripMenuItem.Checked = false;
            }
        }

        private void استيرادسنداتالتسليممنالبازارToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Checked == false)
            {
                this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Checked = true;
            }
            else
            {
                this.استيرادسنداتالتسليممنالبازارToolStripMenuItem.Checked = false;
            }
        }

        private void toolStripMenuItem27_DoubleClick(object sender, EventArgs e)
        {
            if (this.toolStripMenuItem27.Checked == false)
            {
                this.toolStripMenuItem27.Checked = true;
            }
            else
            {
                this.toolStripMenuItem27.Checked = false;
            }
        }
        private void البطاقاتToolStripMenuItem1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.البطاقاتToolStripMenuItem1.DropDown.Close();
        }

        private void فواتيرالمبيعاتToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.فواتيرالمبيعاتToolStripMenuItem.DropDown.Close();
        }

        private void فواتيرالمشترياتToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.فواتيرالمشترياتToolStripMenuItem.DropDown.Close();
        }

        private void سندتسليمToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.سندتسليمToolStripMenuItem.DropDown.Close();
        }

        private void تقاريرالموادToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.تقاريرالموادToolStripMenuItem.DropDown.Close();
        }

        private void تقاريرالعملاءToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.تقاريرالعملاءToolStripMenuItem.DropDown.Close();
        }

        private void toolStripMenuItem26_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                this.toolStripMenuItem26.DropDown.Close();
        }
        private void البطاقاتToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (this.البطاقاتToolStripMenuItem1.Checked == false)
            {
                this.البطاقاتToolStripMenuItem1.Checked = true;
                foreach (var toolStripMenu in this.البطاقاتToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.البطاقاتToolStripMenuItem1.Checked = false;
                foreach (var toolStripMenu in this.البطاقاتToolStripMenuItem1.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void فواتيرالمبيعاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.فواتيرالمبيعاتToolStripMenuItem.Checked == false)
            {
                this.فواتيرالمبيعاتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.فواتيرالمبيعاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.فواتيرالمبيعاتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.فواتيرالمبيعاتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void فواتيرالمشترياتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.فواتيرالمشترياتToolStripMenuItem.Checked == false)
            {
                this.فواتيرالمشترياتToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.فواتيرالمشترياتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.فواتيرالمشترياتToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.فواتيرالمشترياتToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void سندتسليمToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.سندتسليمToolStripMenuItem.Checked == false)
            {
                this.سندتسليمToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.سندتسليمToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.سندتسليمToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.سندتسليمToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void تقاريرالموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.تقاريرالموادToolStripMenuItem.Checked == false)
            {
                this.تقاريرالموادToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.تقاريرالموادToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.تقاريرالموادToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.تقاريرالموادToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void تقاريرالعملاءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.تقاريرالعملاءToolStripMenuItem.Checked == false)
            {
                this.تقاريرالعملاءToolStripMenuItem.Checked = true;
                foreach (var toolStripMenu in this.تقاريرالعملاءToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.تقاريرالعملاءToolStripMenuItem.Checked = false;
                foreach (var toolStripMenu in this.تقاريرالعملاءToolStripMenuItem.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }
        private void toolStripMenuItem26_DoubleClick(object sender, EventArgs e)
        {
            if (this.toolStripMenuItem26.Checked == false)
            {
                this.toolStripMenuItem26.Checked = true;
                foreach (var toolStripMenu in this.toolStripMenuItem26.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = true;
                }
            }
            else
            {
                this.toolStripMenuItem26.Checked = false;
                foreach (var toolStripMenu in this.toolStripMenuItem26.DropDownItems)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripMenu;
                    menuItem.Checked = false;
                }
            }
        }

        private void Stock_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.Stock.DropDown.Close();
                this.البطاقاتToolStripMenuItem1.DropDown.Close();
                this.فواتيرالمبيعاتToolStripMenuItem.DropDown.Close();
                this.فواتيرالمشترياتToolStripMenuItem.DropDown.Close();
                this.سندتسليمToolStripMenuItem.DropDown.Close();
                this.تقاريرالموادToolStripMenuItem.DropDown.Close();
                this.تقاريرالعملاءToolStripMenuItem.DropDown.Close();
                this.toolStripMenuItem26.DropDown.Close();
                this.أوامرالخزونToolStripMenuItem.DropDown.Close();
                this.الانتاجالصناعيToolStripMenuItem.DropDown.Close();
                this.تقاريرالمستودعاتToolStripMenuItem.DropDown.Close();
                this.تقاريرالمبيعاتToolStripMenuItem.DropDown.Close();
                this.عروضالأسعارToolStripMenuItem.DropDown.Close();
                this.طلبياتالمبيعToolStripMenuItem.DropDown.Close();
                this.تقاريرالأرباحToolStripMenuItem.DropDown.Close();
                this.قسمالاستعارةToolStripMenuItem.DropDown.Close();
                this.تقاريرالمشترياتToolStripMenuItem.DropDown.Close();
                this.CoponMain.DropDown.Close();
            }
        }
    }
}
