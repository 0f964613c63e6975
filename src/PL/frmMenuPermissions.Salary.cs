/*
 * Handles double-clicks and right-clicks on a menu tree whose check marks are edited in place,
 * plus two buttons that pass a pair of user names from dataGridView1 to
 * gen.copyUserMenuePermmisions. Each double-click handler reads the clicked entry's Checked value
 * and writes the opposite. Parent entries then push that value to every direct sub-entry, while
 * leaf entries change only themselves and never update their parent. SalaryList and OtherList are
 * group entries whose state lives in the fields SalaryChic and otherChic and is shown by swapping
 * the entry image between the Erase and check_box resources. btnCopy_Click is the handler here
 * that enables btnPast, and btnPast_Click disables it after a confirmed paste; both share the
 * dialog btn and the fields UserDestination and UserTarget.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Security.Cryptography;

namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Double-click flips this entry and then forces every direct sub-entry to the same state,
        /// so parent and children leave this handler agreeing. Only one level is touched: a
        /// sub-entry with its own drop-down keeps whatever its children held. ToolStripItem raises
        /// DoubleClick only when DoubleClickEnabled is set on the item.
        /// </summary>
        private void طلبياتالمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            // The direction comes from the parent's own check, not from its children. With the
            // parent clear and two of four children ticked, one double-click ticks all four, and
            // the next clears all four.
            if (طلبياتالمبيعToolStripMenuItem.Checked == false)
            {
                طلبياتالمبيعToolStripMenuItem.Checked = true;
                // The foreach casts each drop-down entry to ToolStripMenuItem, so this submenu is
                // expected to hold menu items only; a separator or other ToolStripItem type here
                // would throw InvalidCastException.
                foreach (ToolStripMenuItem A in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                // Clearing the parent clears all children, including ones that were ticked
                // individually before.
                طلبياتالمبيعToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in طلبياتالمبيعToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same one-level cascade as the طلبياتالمبيع handler, applied to تقاريرالأرباح and its
        /// direct sub-entries. An empty drop-down makes the loop run zero times, so only the parent
        /// flips.
        /// </summary>
        private void تقاريرالأرباحToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تقاريرالأرباحToolStripMenuItem.Checked == false)
            {
                تقاريرالأرباحToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in تقاريرالأرباحToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                تقاريرالأرباحToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in تقاريرالأرباحToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-click closes this entry's submenu; other buttons fall through to the default
        /// handling, so a left press still opens it. The check state is not touched here.
        /// </summary>
        private void تقاريرالأرباحToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only this entry's DropDown is closed here; SalaryList_MouseDown is the handler that
            // also closes a nested drop-down by name.
            if (e.Button == MouseButtons.Right)
                تقاريرالأرباحToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// قسمالاستعارة follows the flip-then-cascade rule. Its children are overwritten whatever
        /// their own handlers set before, so individual ticks made earlier are lost on the next
        /// parent double-click.
        /// </summary>
        private void قسمالاستعارةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (قسمالاستعارةToolStripMenuItem.Checked == false)
            {
                قسمالاستعارةToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in قسمالاستعارةToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                قسمالاستعارةToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in قسمالاستعارةToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Paired with the double-click handler above. MouseDown only closes the submenu and leaves
        /// Checked to the DoubleClick handler, so a right press never changes a tick.
        /// </summary>
        private void قسمالاستعارةToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                قسمالاستعارةToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Cascade for تقاريرالمشتريات. A sub-entry that is itself a parent has its own Checked
        /// set, but its grandchildren keep their state.
        /// </summary>
        private void تقاريرالمشترياتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تقاريرالمشترياتToolStripMenuItem.Checked == false)
            {
                تقاريرالمشترياتToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in تقاريرالمشترياتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                تقاريرالمشترياتToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in تقاريرالمشترياتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button guard as in the other parents; a left press reaches the default handling
        /// and the submenu can open.
        /// </summary>
        private void تقاريرالمشترياتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                تقاريرالمشترياتToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Leaf entries only flip their own check. The parent's check is never recalculated, so
        /// ticking every child one at a time does not tick the parent, and clearing one child
        /// leaves the parent ticked.
        /// </summary>
        private void جدولادخالالموطفينToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {

            // Equivalent to Checked = !Checked: false becomes true and true becomes false, and
            // nothing else is read or written.
            if (جدولادخالالموطفينToolStripMenuItem.Checked == false)
            {
                جدولادخالالموطفينToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولادخالالموطفينToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// One of the entries that SalaryList_DoubleClick sets by name. Toggling it here leaves
        /// SalaryChic and the SalaryList image unchanged, so the group icon can show check_box
        /// while this entry is clear.
        /// </summary>
        private void بطاقاتالدوامToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقاتالدوامToolStripMenuItem.Checked == false)
            {
                بطاقاتالدوامToolStripMenuItem.Checked = true;
            }
            else
            {
                بطاقاتالدوامToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Plain leaf toggle and a member of the SalaryList list. A later group double-click
        /// overwrites whatever this sets.
        /// </summary>
        private void استعراضبطاقاتالدوامToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (استعراضبطاقاتالدوامToolStripMenuItem.Checked == false)
            {
                استعراضبطاقاتالدوامToolStripMenuItem.Checked = true;
            }
            else
            {
                استعراضبطاقاتالدوامToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle. SalaryList_DoubleClick sets this entry in both of its branches, so the
        /// group toggle always decides its state after this handler.
        /// </summary>
        private void بطاقاتالدوامالشهريةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (بطاقاتالدوامالشهريةToolStripMenuItem.Checked == false)
            {
                بطاقاتالدوامالشهريةToolStripMenuItem.Checked = true;
            }
            else
            {
                بطاقاتالدوامالشهريةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle inside the SalaryList group; it reads only its own check to pick the new
        /// value.
        /// </summary>
        private void جدولدوامالموطفينToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جدولدوامالموطفينToolStripMenuItem.Checked == false)
            {
                جدولدوامالموطفينToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولدوامالموطفينToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle in the SalaryList group. Like the others, it has no MouseDown handler here
        /// because it is handled as an entry without its own submenu.
        /// </summary>
        private void جدولالدواموالرواتبToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جدولالدواموالرواتبToolStripMenuItem.Checked == false)
            {
                جدولالدواموالرواتبToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولالدواموالرواتبToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle listed in SalaryList_DoubleClick; clearing it here does not clear
        /// SalaryChic.
        /// </summary>
        private void جدولالمشاريعوالدوامToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جدولالمشاريعوالدوامToolStripMenuItem.Checked == false)
            {
                جدولالمشاريعوالدوامToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولالمشاريعوالدوامToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle in the SalaryList group; the group flag is unaware of changes made here.
        /// </summary>
        private void اعداداتمحاسبةالرواتبToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (اعداداتمحاسبةالرواتبToolStripMenuItem.Checked == false)
            {
                اعداداتمحاسبةالرواتبToolStripMenuItem.Checked = true;
            }
            else
            {
                اعداداتمحاسبةالرواتبToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Last of the SalaryList leaf entries toggled singly; SalaryList_DoubleClick sets it just
        /// before صرفالرواتب.
        /// </summary>
        private void توليدقيدالرواتبToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (توليدقيدالرواتبToolStripMenuItem.Checked == false)
            {
                توليدقيدالرواتبToolStripMenuItem.Checked = true;
            }
            else
            {
                توليدقيدالرواتبToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// SalaryList's group state lives in SalaryChic, not in a Checked property, and the image
        /// is the only visible sign of it. The flag is changed only here, so after the entries are
        /// ticked one by one the next double-click still goes by the flag: if SalaryChic is false,
        /// every salary entry is ticked even when all were already ticked.
        /// </summary>
        private void SalaryList_DoubleClick(object sender, EventArgs e)
        {
            // The branch is chosen from SalaryChic alone. The entries' current checks are not
            // read, so however they are mixed at this moment has no effect on the direction.
            if (SalaryChic)
            {
                SalaryChic = false;
                // Image and flag change together so the icon always shows the state the next
                // double-click will reverse.
                SalaryList.Image = ALTENIX.Properties.Resources.Erase;
                // The salary entries are listed one by one rather than looped over; an entry added
                // to this group must be added to both branches or it will not follow the group
                // toggle.
                جدولادخالالموطفينToolStripMenuItem.Checked = false;
                بطاقاتالدوامToolStripMenuItem.Checked = false;
                استعراضبطاقاتالدوامToolStripMenuItem.Checked = false;
                بطاقاتالدوامالشهريةToolStripMenuItem.Checked = false;
                جدولدوامالموطفينToolStripMenuItem.Checked = false;
                جدولالدواموالرواتبToolStripMenuItem.Checked = false;
                جدولالمشاريعوالدوامToolStripMenuItem.Checked = false;
                اعداداتمحاسبةالرواتبToolStripMenuItem.Checked = false;
                توليدقيدالرواتبToolStripMenuItem.Checked = false;
                // صرفالرواتب is the only entry in this group whose own sub-entries are cascaded,
                // one level further down.
                صرفالرواتبToolStripMenuItem.Checked = false;
                // Worked through: with SalaryChic true, one double-click leaves the ten named
                // entries and every direct sub-entry of صرفالرواتب clear, and sets the icon to
                // Erase. The next double-click sets them all and shows check_box.
                foreach (ToolStripMenuItem A in صرفالرواتبToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
            else
            {
                // Mirror of the branch above with every value inverted. Keeping the two lists
                // identical in content is what makes the toggle symmetric.
                SalaryChic = true;
                SalaryList.Image = ALTENIX.Properties.Resources.check_box;
                جدولادخالالموطفينToolStripMenuItem.Checked = true;
                بطاقاتالدوامToolStripMenuItem.Checked = true;
                استعراضبطاقاتالدوامToolStripMenuItem.Checked = true;
                بطاقاتالدوامالشهريةToolStripMenuItem.Checked = true;
                جدولدوامالموطفينToolStripMenuItem.Checked = true;
                جدولالدواموالرواتبToolStripMenuItem.Checked = true;
                جدولالمشاريعوالدوامToolStripMenuItem.Checked = true;
                اعداداتمحاسبةالرواتبToolStripMenuItem.Checked = true;
                توليدقيدالرواتبToolStripMenuItem.Checked = true;
                صرفالرواتبToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in صرفالرواتبToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
        }

        /// <summary>
        /// Closes the nested صرفالرواتب drop-down as well as the group's own, so a right-click on
        /// the group shuts both.
        /// </summary>
        private void SalaryList_MouseDown(object sender, MouseEventArgs e)
        {
            // Both Close calls run on every right press, even when neither drop-down is open at
            // the time.
            if (e.Button == MouseButtons.Right)
            {
                SalaryList.DropDown.Close();
                صرفالرواتبToolStripMenuItem.DropDown.Close();
            }
        }

        /// <summary>
        /// Plain toggle like the leaf handlers above. It touches no other entry and no group flag.
        /// </summary>
        private void toolStripMenuItem105_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem105.Checked == false)
            {
                toolStripMenuItem105.Checked = true;
            }
            else
            {
                toolStripMenuItem105.Checked = false;
            }
        }

        /// <summary>
        /// toolStripMenuItem106 cascades to its direct sub-entries with the same one-level rule as
        /// the named parents.
        /// </summary>
        private void toolStripMenuItem106_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem106.Checked == false)
            {
                toolStripMenuItem106.Checked = true;
                foreach (ToolStripMenuItem A in toolStripMenuItem106.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                toolStripMenuItem106.Checked = false;
                foreach (ToolStripMenuItem A in toolStripMenuItem106.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for toolStripMenuItem106's submenu; Checked is left alone.
        /// </summary>
        private void toolStripMenuItem106_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                toolStripMenuItem106.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem107; only its own check is flipped.
        /// </summary>
        private void toolStripMenuItem107_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem107.Checked == false)
            {
                toolStripMenuItem107.Checked = true;
            }
            else
            {
                toolStripMenuItem107.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem108; only its own check is flipped.
        /// </summary>
        private void toolStripMenuItem108_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem108.Checked == false)
            {
                toolStripMenuItem108.Checked = true;
            }
            else
            {
                toolStripMenuItem108.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for الاشعاراتالمدينة. If it sits under a cascading parent, that parent's
        /// next double-click overwrites this value.
        /// </summary>
        private void الاشعاراتالمدينةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (الاشعاراتالمدينةToolStripMenuItem.Checked == false)
            {
                الاشعاراتالمدينةToolStripMenuItem.Checked = true;
            }
            else
            {
                الاشعاراتالمدينةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem111.
        /// </summary>
        private void toolStripMenuItem111_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem111.Checked == false)
            {
                toolStripMenuItem111.Checked = true;
            }
            else
            {
                toolStripMenuItem111.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for الاشعاراتالدائنة; no parent check is recalculated afterwards.
        /// </summary>
        private void الاشعاراتالدائنةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (الاشعاراتالدائنةToolStripMenuItem.Checked == false)
            {
                الاشعاراتالدائنةToolStripMenuItem.Checked = true;
            }
            else
            {
                الاشعاراتالدائنةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for استعراضالاشعاراتالدائنة.
        /// </summary>
        private void استعراضالاشعاراتالدائنةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (استعراضالاشعاراتالدائنةToolStripMenuItem.Checked == false)
            {
                استعراضالاشعاراتالدائنةToolStripMenuItem.Checked = true;
            }
            else
            {
                استعراضالاشعاراتالدائنةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Cascade for الاشعاراتالمالية. Its direct sub-entries end up equal to the parent's new
        /// check, whatever they held before.
        /// </summary>
        private void الاشعاراتالماليةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (الاشعاراتالماليةToolStripMenuItem.Checked == false)
            {
                الاشعاراتالماليةToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in الاشعاراتالماليةToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                الاشعاراتالماليةToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in الاشعاراتالماليةToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for الاشعاراتالمالية's submenu.
        /// </summary>
        private void الاشعاراتالماليةToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                الاشعاراتالماليةToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Cascade for دفعاتالمشاريع, one level deep like the other parent handlers.
        /// </summary>
        private void دفعاتالمشاريعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (دفعاتالمشاريعToolStripMenuItem.Checked == false)
            {
                دفعاتالمشاريعToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in دفعاتالمشاريعToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                دفعاتالمشاريعToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in دفعاتالمشاريعToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for دفعاتالمشاريع's submenu.
        /// </summary>
        private void دفعاتالمشاريعToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                دفعاتالمشاريعToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for الدفعات.
        /// </summary>
        private void الدفعاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (الدفعاتToolStripMenuItem.Checked == false)
            {
                الدفعاتToolStripMenuItem.Checked = true;
            }
            else
            {
                الدفعاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem110.
        /// </summary>
        private void toolStripMenuItem110_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem110.Checked == false)
            {
                toolStripMenuItem110.Checked = true;
            }
            else
            {
                toolStripMenuItem110.Checked = false;
            }
        }

        /// <summary>
        /// Cascade for قسمالمطالبات; its children follow the parent's new value.
        /// </summary>
        private void قسمالمطالباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (قسمالمطالباتToolStripMenuItem.Checked == false)
            {
                قسمالمطالباتToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in قسمالمطالباتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                قسمالمطالباتToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in قسمالمطالباتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for قسمالمطالبات's submenu.
        /// </summary>
        private void قسمالمطالباتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                قسمالمطالباتToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// toolStripMenuItem17 is handled as a parent: its direct sub-entries are set to its new
        /// check.
        /// </summary>
        private void toolStripMenuItem17_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem17.Checked == false)
            {
                toolStripMenuItem17.Checked = true;
                foreach (ToolStripMenuItem A in toolStripMenuItem17.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                toolStripMenuItem17.Checked = false;
                foreach (ToolStripMenuItem A in toolStripMenuItem17.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for toolStripMenuItem17's submenu.
        /// </summary>
        private void toolStripMenuItem17_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                toolStripMenuItem17.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for تسويةالمخزون.
        /// </summary>
        private void تسويةالمخزونToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تسويةالمخزونToolStripMenuItem.Checked == false)
            {
                تسويةالمخزونToolStripMenuItem.Checked = true;
            }
            else
            {
                تسويةالمخزونToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Cascade for نظامنقاطالعملاء; اعداداتنظامالنقاط and حركةالنقاط have their own leaf
        /// handlers below as well.
        /// </summary>
        private void نظامنقاطالعملاءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (نظامنقاطالعملاءToolStripMenuItem.Checked == false)
            {
                نظامنقاطالعملاءToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in نظامنقاطالعملاءToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                نظامنقاطالعملاءToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in نظامنقاطالعملاءToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for نظامنقاطالعملاء's submenu.
        /// </summary>
        private void نظامنقاطالعملاءToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                نظامنقاطالعملاءToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for اعداداتنظامالنقاط; the parent نظامنقاطالعملاء keeps its check.
        /// </summary>
        private void اعداداتنظامالنقاطToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (اعداداتنظامالنقاطToolStripMenuItem.Checked == false)
            {
                اعداداتنظامالنقاطToolStripMenuItem.Checked = true;
            }
            else
            {
                اعداداتنظامالنقاطToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for حركةالنقاط.
        /// </summary>
        private void حركةالنقاطToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (حركةالنقاطToolStripMenuItem.Checked == false)
            {
                حركةالنقاطToolStripMenuItem.Checked = true;
            }
            else
            {
                حركةالنقاطToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// One toggle drives two drop-downs, العملات's own and الفواتير's, both from العملات's
        /// check. Example: with العملات clear and الفواتير and its children ticked, one
        /// double-click ticks العملات and its children and sets الفواتير's children true again. The
        /// next double-click clears both sets of children while الفواتير itself stays ticked.
        /// </summary>
        private void العملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (العملاتToolStripMenuItem.Checked == false)
            {
                العملاتToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in العملاتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
                // Toggling العملات also sets every sub-entry of الفواتير to the same state.
                // الفواتير's own Checked is not changed here, so afterwards it can disagree with
                // its children until it is double-clicked itself.
                foreach (ToolStripMenuItem A in الفواتيرToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                // Clearing branch: the same two loops as above with false.
                العملاتToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in العملاتToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
                foreach (ToolStripMenuItem A in الفواتيرToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Closes only العملات's submenu; الفواتير's drop-down has its own MouseDown handler.
        /// </summary>
        private void العملاتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                العملاتToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for تعريفالعملات.
        /// </summary>
        private void تعريفالعملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تعريفالعملاتToolStripMenuItem.Checked == false)
            {
                تعريفالعملاتToolStripMenuItem.Checked = true;
            }
            else
            {
                تعريفالعملاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for كشفحسابعدةعملات.
        /// </summary>
        private void كشفحسابعدةعملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (كشفحسابعدةعملاتToolStripMenuItem.Checked == false)
            {
                كشفحسابعدةعملاتToolStripMenuItem.Checked = true;
            }
            else
            {
                كشفحسابعدةعملاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for أرصدوالعملات.
        /// </summary>
        private void أرصدوالعملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (أرصدوالعملاتToolStripMenuItem.Checked == false)
            {
                أرصدوالعملاتToolStripMenuItem.Checked = true;
            }
            else
            {
                أرصدوالعملاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for تسويةفروقاتسعرصرفالعملات.
        /// </summary>
        private void تسويةفروقاتسعرصرفالعملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked == false)
            {
                تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = true;
            }
            else
            {
                تسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for the exchange-difference settings entry; it touches only its own check.
        /// </summary>
        private void اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked == false)
            {
                اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = true;
            }
            else
            {
                اعداداتحسابنسويةفروقاتسعرصرفالعملاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// One of the four entries Other_DoubleClick sets. Toggling it here leaves otherChic and
        /// OtherList's image as they were.
        /// </summary>
        private void اعداداتالبرنامجToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (اعداداتالبرنامجToolStripMenuItem1.Checked == false)
            {
                اعداداتالبرنامجToolStripMenuItem1.Checked = true;
            }
            else
            {
                اعداداتالبرنامجToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle in the OtherList group; the next Other_DoubleClick overwrites it.
        /// </summary>
        private void عرضجميعالمرفقاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (عرضجميعالمرفقاتToolStripMenuItem.Checked == false)
            {
                عرضجميعالمرفقاتToolStripMenuItem.Checked = true;
            }
            else
            {
                عرضجميعالمرفقاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle in the OtherList group.
        /// </summary>
        private void طباعةجماعيةللمرفقاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (طباعةجماعيةللمرفقاتToolStripMenuItem.Checked == false)
            {
                طباعةجماعيةللمرفقاتToolStripMenuItem.Checked = true;
            }
            else
            {
                طباعةجماعيةللمرفقاتToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem5, the fourth entry Other_DoubleClick sets.
        /// </summary>
        private void toolStripMenuItem5_DoubleClick_1(object sender, EventArgs e)
        {
            if (toolStripMenuItem5.Checked == false)
            {
                toolStripMenuItem5.Checked = true;
            }
            else
            {
                toolStripMenuItem5.Checked = false;
            }
        }

        /// <summary>
        /// Same pattern as SalaryList: otherChic holds the group state and OtherList's image shows
        /// it. The four entries are set individually, so a new entry in this group needs adding to
        /// both branches.
        /// </summary>
        private void Other_DoubleClick(object sender, EventArgs e)
        {
            // The direction comes from otherChic only, so ticking all four entries one by one does
            // not stop the next group double-click from ticking them again if otherChic is false.
            if (otherChic)
            {
                otherChic = false;
                OtherList.Image = ALTENIX.Properties.Resources.Erase;
                اعداداتالبرنامجToolStripMenuItem1.Checked = false;
                عرضجميعالمرفقاتToolStripMenuItem.Checked = false;
                طباعةجماعيةللمرفقاتToolStripMenuItem.Checked = false;
                toolStripMenuItem5.Checked = false;
            }
            else
            {
                otherChic = true;
                OtherList.Image = ALTENIX.Properties.Resources.check_box;
                اعداداتالبرنامجToolStripMenuItem1.Checked = true;
                عرضجميعالمرفقاتToolStripMenuItem.Checked = true;
                طباعةجماعيةللمرفقاتToolStripMenuItem.Checked = true;
                toolStripMenuItem5.Checked = true;
            }
        }

        /// <summary>
        /// Closes OtherList's submenu on a right press; the group flag and the checks are
        /// untouched.
        /// </summary>
        private void OtherList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                OtherList.DropDown.Close();
            }
        }

        /// <summary>
        /// Leaf toggle for كشفحسابتحليلي.
        /// </summary>
        private void كشفحسابتحليليToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (كشفحسابتحليليToolStripMenuItem.Checked == false)
            {
                كشفحسابتحليليToolStripMenuItem.Checked = true;
            }
            else
            {
                كشفحسابتحليليToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// الفواتير's sub-entries are also set by the العملات handler, so whichever of the two
        /// handlers ran last decides their state.
        /// </summary>
        private void الفواتيرToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            // The direction is read from الفواتير's own check, which the العملات handler never
            // changes.
            if (الفواتيرToolStripMenuItem.Checked == false)
            {
                الفواتيرToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem A in الفواتيرToolStripMenuItem.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                الفواتيرToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem A in الفواتيرToolStripMenuItem.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Leaf toggle for one الفواتير sub-entry. Both the الفواتير and العملات cascades can
        /// overwrite it.
        /// </summary>
        private void فاتورةشراءعملاتأجنبيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (فاتورةشراءعملاتأجنبيةToolStripMenuItem.Checked == false)
            {
                فاتورةشراءعملاتأجنبيةToolStripMenuItem.Checked = true;
            }
            else
            {
                فاتورةشراءعملاتأجنبيةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for the other الفواتير sub-entry, with the same two cascades able to
        /// overwrite it.
        /// </summary>
        private void فاتورةمبيععملاتأجنبيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (فاتورةمبيععملاتأجنبيةToolStripMenuItem.Checked == false)
            {
                فاتورةمبيععملاتأجنبيةToolStripMenuItem.Checked = true;
            }
            else
            {
                فاتورةمبيععملاتأجنبيةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Right-button close for الفواتير's submenu.
        /// </summary>
        private void الفواتيرToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                الفواتيرToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for النسبةالمئويةلمبيعاتالعملاء.
        /// </summary>
        private void النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Checked == false)
            {
                النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Checked = true;
            }
            else
            {
                النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// First half of a copy and paste: picks the user to copy from. A row must be current in
        /// dataGridView1. The user is read from the first cell's formatted value, so the text shown
        /// in the grid is what gets stored.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // btn is one dialog reused for both steps, so its message and colours are set again
            // before each ShowDialog.
            btn.lblText.Text = "نسخ بيانات المستخدم " + dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            // The colours are reset on every call, so the label looks the same for both steps
            // whatever was set on it before.
            btn.lblText.ForeColor = System.Drawing.Color.Black;
            btn.lblText.BackColor = SystemColors.ButtonFace;
            // ShowDialog blocks until the dialog closes, so btn.select below already holds the
            // answer.
            btn.ShowDialog();
            // select == 1 is taken as confirmation; any other value leaves UserDestination and
            // btnPast unchanged, so an earlier copy stays pending.
            if (btn.select == 1)
            {
                // Despite its name, UserDestination holds the user copied from; btnPast_Click
                // passes it as the second argument.
                UserDestination = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                // Paste becomes available only once a source user has been confirmed.
                btnPast.Enabled = true;
            }
        }

        /// <summary>
        /// Second half: whichever row is current now is the user that receives the permissions,
        /// while the source is the one stored by btnCopy_Click.
        /// </summary>
        private void btnPast_Click(object sender, EventArgs e)
        {
            // UserTarget is assigned before the dialog, so it changes even when the paste is then
            // declined.
            UserTarget = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            // The message names the current row's user as the one pasted to and UserDestination as
            // the one pasted from.
            btn.lblText.Text = "لصق الى بيانات المستخدم " + dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString() + " من بيانات المستخدم " + UserDestination;
            // The same colour reset as in btnCopy_Click, since the dialog object is shared.
            btn.lblText.ForeColor = System.Drawing.Color.Black;
            btn.lblText.BackColor = SystemColors.ButtonFace;
            btn.ShowDialog();
            // This confirmation test matches btnCopy_Click. Any other select value skips the copy
            // call and leaves btnPast enabled, so the user can pick another target row and try
            // again.
            if (btn.select == 1)
            {

                // Argument order is the receiving user first, the copied-from user second.
                gen.copyUserMenuePermmisions(UserTarget, UserDestination);
                // Runs only after the copy call returns, so each completed paste needs a fresh
                // copy confirmation, and if the call throws, paste stays enabled with the same
                // source.
                btnPast.Enabled = false;
            }
        }

        /// <summary>
        /// Leaf toggle for الفواتيرالمستحقة.
        /// </summary>
        private void الفواتيرالمستحقةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (الفواتيرالمستحقةToolStripMenuItem.Checked == false)
            {
                الفواتيرالمستحقةToolStripMenuItem.Checked = true;
            }
            else
            {
                الفواتيرالمستحقةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for جدولالفواتيرالمستحقة.
        /// </summary>
        private void جدولالفواتيرالمستحقةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (جدولالفواتيرالمستحقةToolStripMenuItem.Checked == false)
            {
                جدولالفواتيرالمستحقةToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولالفواتيرالمستحقةToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Leaf toggle for toolStripMenuItem115.
        /// </summary>
        private void toolStripMenuItem115_DoubleClick(object sender, EventArgs e)
        {
            if (toolStripMenuItem115.Checked == false)
            {
                toolStripMenuItem115.Checked = true;
            }
            else
            {
                toolStripMenuItem115.Checked = false;
            }
        }

        /// <summary>
        /// Cascade for CoponMain. Its direct sub-entries are set to its new check, one level deep.
        /// </summary>
        private void CoponMain_DoubleClick(object sender, EventArgs e)
        {
            if (CoponMain.Checked == false)
            {
                CoponMain.Checked = true;
                foreach (ToolStripMenuItem A in CoponMain.DropDownItems)
                {
                    A.Checked = true;
                }
            }
            else
            {
                CoponMain.Checked = false;
                foreach (ToolStripMenuItem A in CoponMain.DropDownItems)
                {
                    A.Checked = false;
                }
            }
        }

        /// <summary>
        /// Right-button close for CoponMain's submenu.
        /// </summary>
        private void CoponMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                CoponMain.DropDown.Close();
        }

        /// <summary>
        /// Leaf toggle for the last entry handled in this part of the form; only its own check is
        /// flipped.
        /// </summary>
        private void قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked == false)
            {
                قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked = true;
            }
            else
            {
                قوائمالتغيرفيالحساباتالختاميةخلالفترToolStripMenuItem.Checked = false;
            }
        }



    }
}
